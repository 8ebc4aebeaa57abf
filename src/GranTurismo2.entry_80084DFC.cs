/*
 * Decodes the header of a DEFLATE dynamic Huffman block and then hands over to the symbol decoder.
 * It reads 3-bit code-length-code lengths in a permuted order, builds a lookup table from them,
 * and uses that table to decode the run-length coded lengths of two further codes. It then builds
 * the tables for those two codes and calls InflateCodeDecoder. The bit reader lives in registers:
 * S3 holds the bits, S1 the bit count less 16, S4 the next input halfword and S5 the input end.
 * Whenever a struct callback has to run, these registers are written into the state struct at S0
 * and reloaded from the struct pointer the callback returns. Afterwards the word at SP+2584
 * chooses between jumping to another routine and returning through a 2664-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    // function entry_80084dfc @ 80084DFC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084DFC(CpuContext c, IMemory m)
    {
        // S2 is the read position in the permuted order; it stays live after the read loop so the
        // zero fill below resumes exactly where reading stopped.
        c.S2 = 0u; /* addu zero + zero → 0 */
        // Copies the struct word at offset 44 into offset 52; the same copy is repeated before the
        // literal table build further down.
        c.V0 = m.ReadU32(c.S0 + 44u); /* lw */
        // A1 = S6 + 4 is how many 3-bit lengths to read, with S6 arriving from the caller; e.g. S6
        // = 14 gives 18 reads, leaving one of the 19 slots for the zero fill.
        c.A1 = c.S6 + 4u; /* addiu */
        // With a count of zero or less nothing is read and S2 stays 0, so the fill loop below
        // zeroes all 19 slots.
        if ((int)c.A1 <= 0)
        {
            m.WriteU32(c.S0 + 52u, c.V0); /* sw */
        }
        else
        {
            m.WriteU32(c.S0 + 52u, c.V0); /* sw */
            while (true)
            {
                // The low 3 bits are taken before they are shifted out; because the reader keeps
                // at least 16 bits buffered, 3 bits are always present here.
                c.S6 = (c.S3 & 7u); /* andi */
                // S1 is the number of buffered bits minus 16, so it goes negative exactly when
                // fewer than 16 bits remain after this read.
                c.S1 = c.S1 - 3u; /* addiu */
                // Forms the address of the byte table that maps read position S2 to the slot this
                // length belongs in.
                c.T1 = 2148139008u; /* lui */
                c.T1 = c.T1 + 28856u; /* addiu */
                c.V0 = c.S2 + c.T1; /* addu */
                c.S3 = c.S3 >> 3; /* srl */
                c.V0 = (uint)m.ReadU8(c.V0); /* lbu */
                // The word at SP+2604 is the base of the array of 32-bit lengths; the slot number
                // is shifted left by 2 because each entry is 4 bytes wide.
                c.T0 = m.ReadU32(c.SP + 2604u); /* lw */
                c.V0 = c.V0 << 2; /* sll */
                // A non-negative S1 means at least 16 bits are still buffered, so no refill is
                // needed.
                if ((int)c.S1 >= 0)
                {
                    c.V1 = c.T0 + c.V0;
                }
                else
                {
                    c.V1 = c.T0 + c.V0;
                    // S4 equal to S5 means the input halfwords are used up, so the callback stored
                    // at struct offset 4 must supply more before the refill read.
                    if (c.S4 == c.S5)
                    {
                        // The 16 is added before the state is saved, so the stored count already
                        // allows for the halfword read right after the callback returns.
                        c.S1 = c.S1 + 16u; /* addiu */
                        c.V0 = m.ReadU32(c.S0 + 4u); /* lw */
                        c.A0 = c.S0;
                        // Spills the reader into the struct: 12 and 16 get the input position and
                        // end (both S5 here, as they are equal), 20 the bits, 24 the count, and
                        // 36, 40 and 72 the values of S7, FP and S6.
                        m.WriteU32(c.A0 + 12u, c.S5); /* sw */
                        m.WriteU32(c.A0 + 16u, c.S5); /* sw */
                        m.WriteU32(c.A0 + 20u, c.S3); /* sw */
                        m.WriteU32(c.A0 + 24u, c.S1); /* sw */
                        m.WriteU32(c.A0 + 36u, c.S7); /* sw */
                        m.WriteU32(c.A0 + 40u, c.FP); /* sw */
                        m.WriteU32(c.A0 + 72u, c.S6); /* sw */
                        // V1 (the destination slot) and A1 (the read count) are not kept in struct
                        // fields, so they go to frame slots around the call.
                        m.WriteU32(c.SP + 2608u, c.V1); /* sw */
                        m.WriteU32(c.SP + 2612u, c.A1); /* sw */
                        c.RA = 2148028020u;
                        // The callback returns a state pointer in V0 that replaces S0; every
                        // register is reloaded from it, so it may hand back a new input range at
                        // offsets 12 and 16.
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
                        c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
                        c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
                        c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
                        c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
                        c.FP = m.ReadU32(c.S0 + 40u); /* lw */
                        c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
                        c.A1 = m.ReadU32(c.SP + 2612u); /* lw */
                        c.V1 = m.ReadU32(c.SP + 2608u); /* lw */
                    }
                    else
                    {
                        c.S1 = c.S1 + 16u; /* addiu */
                    }
                    // The refill reads the next little-endian halfword and ORs it in just above
                    // the remaining bits; e.g. S1 = 1 (17 bits held) minus 3 gives -2, i.e. 14
                    // bits left, and +16 makes 14, so the halfword fills bits 14 to 29.
                    c.V0 = m.ReadU16(c.S4); /* lhu */
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)c.S1 & 31); /* sllv */
                    c.S3 = c.S3 | c.V0; /* or */
                }
                // The store for this read runs only if another read follows; the last length is
                // stored after the loop, so each of the A1 reads writes its slot exactly once.
                c.S2 = c.S2 + 1u; /* addiu */
                c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u; /* slt */
                if (c.V0 == 0u) break;
                m.WriteU32(c.V1, c.S6); /* sw */
                // Polls for pending interrupts once per iteration; every loop in this routine does
                // the same.
                Irq.Poll(c, m);
            }
            m.WriteU32(c.V1, c.S6); /* sw */
        }
        // Zeroes the slots not yet read, still following the permuted order from position S2 up to
        // 18, so unsent lengths count as unused.
        c.V0 = ((int)c.S2 < 19) ? 1u : 0u; /* slti */
        while (c.V0 != 0u)
        {
            c.T1 = 2148139008u; /* lui */
            Irq.Poll(c, m);
            c.T1 = c.T1 + 28856u; /* addiu */
            c.V0 = c.S2 + c.T1; /* addu */
            c.S2 = c.S2 + 1u; /* addiu */
            c.V0 = (uint)m.ReadU8(c.V0); /* lbu */
            c.T0 = m.ReadU32(c.SP + 2604u); /* lw */
            c.V0 = c.V0 << 2; /* sll */
            c.V0 = c.T0 + c.V0; /* addu */
            m.WriteU32(c.V0, 0u); /* sw */
            c.V0 = ((int)c.S2 < 19) ? 1u : 0u; /* slti */
        }
        // Arguments for the first table build: A1 points at SP+40, A2 and A3 are both 19, and
        // stack words 16 to 32 carry two zero pointers, the output locations S0+56 and S0+64, and
        // the value 7.
        c.T1 = 2148139008u; /* lui */
        c.A0 = c.S0;
        c.A1 = c.SP + 40u; /* addiu */
        c.A2 = 19u;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56u; /* addiu */
        m.WriteU32(c.SP + 24u, c.V0); /* sw */
        c.V0 = c.S0 + 64u; /* addiu */
        m.WriteU32(c.SP + 28u, c.V0); /* sw */
        c.V0 = 7u;
        m.WriteU32(c.SP + 16u, 0u); /* sw */
        m.WriteU32(c.SP + 20u, 0u); /* sw */
        m.WriteU32(c.SP + 32u, c.V0); /* sw */
        c.RA = 2148028196u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        // A nonzero word at struct offset 0 is called after each table build, with the reader
        // saved to and reloaded from the struct in the same way as for the refill callback.
        c.V0 = m.ReadU32(c.S0); /* lw */
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4); /* sw */
            m.WriteU32(c.A0 + 16u, c.S5); /* sw */
            m.WriteU32(c.A0 + 20u, c.S3); /* sw */
            m.WriteU32(c.A0 + 24u, c.S1); /* sw */
            m.WriteU32(c.A0 + 36u, c.S7); /* sw */
            m.WriteU32(c.A0 + 40u, c.FP); /* sw */
            m.WriteU32(c.A0 + 72u, c.S6); /* sw */
            c.RA = 2148028244u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
            c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
            c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
            c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
            c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
            c.FP = m.ReadU32(c.S0 + 40u); /* lw */
            c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
        }
        // A3 holds the last literal length; clearing it means a repeat code that comes before any
        // literal length copies zeros.
        c.A3 = 0u;
        // The total to decode is the sum of the counts at SP+2600 and SP+2596; it is kept at
        // SP+2592 because the loop rereads it after each symbol.
        c.T1 = m.ReadU32(c.SP + 2600u); /* lw */
        c.T0 = m.ReadU32(c.SP + 2596u);
        c.V0 = 1u;
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 2592u, c.T1); /* sw */
        // The table width comes back from struct offset 64; e.g. a width of 7 gives the mask 1 <<
        // 7 - 1 = 127, kept at SP+2588.
        c.V1 = m.ReadU32(c.S0 + 64u); /* lw */
        c.T0 = m.ReadU32(c.SP + 2592u); /* lw */
        c.V0 = c.V0 << ((int)c.V1 & 31); /* sllv */
        c.V0 = c.V0 - 1u;
        m.WriteU32(c.SP + 2588u, c.V0); /* sw */
        // The table base comes back from struct offset 56 and is kept at SP+2580, since the
        // callbacks inside the loop may change the registers.
        c.T1 = m.ReadU32(c.S0 + 56u); /* lw */
        c.S2 = c.A3;
        // With a total of zero or less the decode loop is skipped and no lengths are written.
        if ((int)c.T0 <= 0)
        {
            m.WriteU32(c.SP + 2580u, c.T1); /* sw */
        }
        else
        {
            m.WriteU32(c.SP + 2580u, c.T1); /* sw */
            // A1 is the output pointer into the length array; it starts at the same base that S2 *
            // 4 is added to, so both mark the same slot throughout.
            c.A1 = m.ReadU32(c.SP + 2604u);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 2588u); /* lw */
                c.T0 = m.ReadU32(c.SP + 2580u); /* lw */
                // The low bits of the buffer index the table directly; entries are 8 bytes, so the
                // index is shifted by 3.
                c.V0 = c.S3 & c.T1; /* and */
                c.V0 = c.V0 << 3; /* sll */
                c.A2 = c.T0 + c.V0; /* addu */
                // Byte 6 of the entry is how many bits the code used; they are removed before the
                // symbol is acted on, refilling if fewer than 16 remain.
                c.V1 = m.ReadU8(c.A2 + 6u); /* lb */
                c.S1 = c.S1 - c.V1; /* subu */
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> ((int)c.V1 & 31);
                }
                else
                {
                    c.S3 = c.S3 >> ((int)c.V1 & 31);
                    if (c.S4 == c.S5)
                    {
                        c.S1 = c.S1 + 16u; /* addiu */
                        c.V0 = m.ReadU32(c.S0 + 4u); /* lw */
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5); /* sw */
                        m.WriteU32(c.A0 + 16u, c.S5); /* sw */
                        m.WriteU32(c.A0 + 20u, c.S3); /* sw */
                        m.WriteU32(c.A0 + 24u, c.S1); /* sw */
                        m.WriteU32(c.A0 + 36u, c.S7); /* sw */
                        m.WriteU32(c.A0 + 40u, c.FP); /* sw */
                        m.WriteU32(c.A0 + 72u, c.S6); /* sw */
                        m.WriteU32(c.SP + 2612u, c.A1); /* sw */
                        m.WriteU32(c.SP + 2616u, c.A2); /* sw */
                        m.WriteU32(c.SP + 2620u, c.A3); /* sw */
                        c.RA = 2148028440u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
                        c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
                        c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
                        c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
                        c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
                        c.FP = m.ReadU32(c.S0 + 40u); /* lw */
                        c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
                        c.A3 = m.ReadU32(c.SP + 2620u); /* lw */
                        c.A2 = m.ReadU32(c.SP + 2616u); /* lw */
                        c.A1 = m.ReadU32(c.SP + 2612u); /* lw */
                    }
                    else
                    {
                        c.S1 = c.S1 + 16u; /* addiu */
                    }
                    c.V0 = m.ReadU16(c.S4); /* lhu */
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)c.S1 & 31); /* sllv */
                    c.S3 = c.S3 | c.V0; /* or */
                }
                // The halfword at entry offset 4 is the decoded symbol.
                c.V1 = m.ReadU16(c.A2 + 4u); /* lhu */
                c.V0 = ((int)c.V1 < 16) ? 1u : 0u; /* slti */
                // Symbols below 16 are literal lengths: each is stored directly and remembered in
                // A3 for later repeat codes.
                if (c.V0 != 0u)
                {
                    c.V0 = 16u;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1); /* sw */
                    c.A1 = c.A1 + 4u; /* addiu */
                    c.S2 = c.S2 + 1u; /* addiu */
                }
                else
                {
                    c.V0 = 16u;
                    // Symbol 16 repeats the previous length, with 2 extra bits giving the repeat
                    // count.
                    if (c.V1 == c.V0)
                    {
                        c.S6 = (c.S3 & 3u); /* andi */
                        c.S1 = c.S1 - 2u; /* addiu */
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 2; /* srl */
                        }
                        else
                        {
                            c.S3 = c.S3 >> 2;
                            if (c.S4 == c.S5)
                            {
                                c.S1 = c.S1 + 16u; /* addiu */
                                c.V0 = m.ReadU32(c.S0 + 4u); /* lw */
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5); /* sw */
                                m.WriteU32(c.A0 + 16u, c.S5); /* sw */
                                m.WriteU32(c.A0 + 20u, c.S3); /* sw */
                                m.WriteU32(c.A0 + 24u, c.S1); /* sw */
                                m.WriteU32(c.A0 + 36u, c.S7); /* sw */
                                m.WriteU32(c.A0 + 40u, c.FP); /* sw */
                                m.WriteU32(c.A0 + 72u, c.S6); /* sw */
                                m.WriteU32(c.SP + 2612u, c.A1); /* sw */
                                m.WriteU32(c.SP + 2620u, c.A3); /* sw */
                                c.RA = 2148028616u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
                                c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
                                c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
                                c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
                                c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
                                c.FP = m.ReadU32(c.S0 + 40u); /* lw */
                                c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
                                c.A3 = m.ReadU32(c.SP + 2620u); /* lw */
                                c.A1 = m.ReadU32(c.SP + 2612u); /* lw */
                            }
                            else
                            {
                                c.S1 = c.S1 + 16u; /* addiu */
                            }
                            c.V0 = m.ReadU16(c.S4); /* lhu */
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)c.S1 & 31); /* sllv */
                            c.S3 = c.S3 | c.V0; /* or */
                        }
                        // V1 = extra + 2 and the loop stores until V1 passes zero to -1, i.e.
                        // extra + 3 times; e.g. 2 extra bits of value 2 store the previous length
                        // 5 times.
                        c.V1 = c.S6 + 2u; /* addiu */
                        c.T1 = 0xFFFFFFFFu;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2; /* sll */
                        }
                        else
                        {
                            // Repeats are written through base + S2 * 4 while A1 is advanced
                            // alongside, so A1 stays on the next free slot for later literal
                            // stores.
                            c.V0 = c.S2 << 2; /* sll */
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u); /* lw */
                            c.V0 = c.V0 + c.T0; /* addu */
                            while (true)
                            {
                                m.WriteU32(c.V0, c.A3); /* sw */
                                c.V0 = c.V0 + 4u; /* addiu */
                                c.A1 = c.A1 + 4u; /* addiu */
                                c.V1 = c.V1 - 1u; /* addiu */
                                if (c.V1 == c.A0) break;
                                // S2 is bumped only when another store follows; the bump after the
                                // loop covers the final store, so S2 grows by exactly the number
                                // of slots written.
                                c.S2 = c.S2 + 1u;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1u; /* addiu */
                        }
                    }
                    else
                    {
                        // Any other symbol means a run of zeros: 17 reads 3 extra bits, and
                        // anything above 17 reads 7.
                        c.S6 = (c.S3 & 3u); /* andi */
                        c.V0 = 17u;
                        if (c.V1 == c.V0)
                        {
                            c.S6 = (c.S3 & 127u); /* andi */
                            c.S6 = (c.S3 & 7u); /* andi */
                            c.S1 = c.S1 - 3u; /* addiu */
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> 3; /* srl */
                            }
                            else
                            {
                                c.S3 = c.S3 >> 3;
                                if (c.S4 == c.S5)
                                {
                                    c.S1 = c.S1 + 16u; /* addiu */
                                    c.V0 = m.ReadU32(c.S0 + 4u); /* lw */
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5); /* sw */
                                    m.WriteU32(c.A0 + 16u, c.S5); /* sw */
                                    m.WriteU32(c.A0 + 20u, c.S3); /* sw */
                                    m.WriteU32(c.A0 + 24u, c.S1); /* sw */
                                    m.WriteU32(c.A0 + 36u, c.S7); /* sw */
                                    m.WriteU32(c.A0 + 40u, c.FP); /* sw */
                                    m.WriteU32(c.A0 + 72u, c.S6); /* sw */
                                    m.WriteU32(c.SP + 2612u, c.A1); /* sw */
                                    c.RA = 2148028816u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
                                    c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
                                    c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
                                    c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
                                    c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
                                    c.FP = m.ReadU32(c.S0 + 40u); /* lw */
                                    c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
                                    c.A1 = m.ReadU32(c.SP + 2612u); /* lw */
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16u; /* addiu */
                                }
                                c.V0 = m.ReadU16(c.S4); /* lhu */
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31); /* sllv */
                                c.S3 = c.S3 | c.V0; /* or */
                            }
                            // Same count rule as for 16: 3 extra bits of value v give v + 3 zeros,
                            // from 3 to 10.
                            c.V1 = c.S6 + 2u; /* addiu */
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2; /* sll */
                            }
                            else
                            {
                                c.V0 = c.S2 << 2; /* sll */
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u); /* lw */
                                c.V0 = c.V0 + c.T0; /* addu */
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0u); /* sw */
                                    c.V0 = c.V0 + 4u; /* addiu */
                                    c.A1 = c.A1 + 4u; /* addiu */
                                    c.V1 = c.V1 - 1u; /* addiu */
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 1u;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1u; /* addiu */
                            }
                            // After a zero run the remembered length is 0, so a following 16
                            // repeats zeros.
                            c.A3 = 0u;
                        }
                        else
                        {
                            // The 7-bit field is taken before the shift and can be anywhere from 0
                            // to 127.
                            c.S6 = (c.S3 & 127u); /* andi */
                            c.S1 = c.S1 - 7u; /* addiu */
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> 7; /* srl */
                            }
                            else
                            {
                                c.S3 = c.S3 >> 7;
                                if (c.S4 == c.S5)
                                {
                                    c.S1 = c.S1 + 16u; /* addiu */
                                    c.V0 = m.ReadU32(c.S0 + 4u); /* lw */
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5); /* sw */
                                    m.WriteU32(c.A0 + 16u, c.S5); /* sw */
                                    m.WriteU32(c.A0 + 20u, c.S3); /* sw */
                                    m.WriteU32(c.A0 + 24u, c.S1); /* sw */
                                    m.WriteU32(c.A0 + 36u, c.S7); /* sw */
                                    m.WriteU32(c.A0 + 40u, c.FP); /* sw */
                                    m.WriteU32(c.A0 + 72u, c.S6); /* sw */
                                    m.WriteU32(c.SP + 2612u, c.A1); /* sw */
                                    c.RA = 2148028996u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
                                    c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
                                    c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
                                    c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
                                    c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
                                    c.FP = m.ReadU32(c.S0 + 40u); /* lw */
                                    c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
                                    c.A1 = m.ReadU32(c.SP + 2612u); /* lw */
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16u; /* addiu */
                                }
                                c.V0 = m.ReadU16(c.S4); /* lhu */
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31); /* sllv */
                                c.S3 = c.S3 | c.V0; /* or */
                            }
                            // V1 = v + 10 gives v + 11 zeros; e.g. v = 0 writes 11 and v = 127
                            // writes 138.
                            c.V1 = c.S6 + 10u; /* addiu */
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2; /* sll */
                            }
                            else
                            {
                                c.V0 = c.S2 << 2; /* sll */
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u); /* lw */
                                c.V0 = c.V0 + c.T0; /* addu */
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0u); /* sw */
                                    c.V0 = c.V0 + 4u; /* addiu */
                                    c.A1 = c.A1 + 4u; /* addiu */
                                    c.V1 = c.V1 - 1u; /* addiu */
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 1u;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1u; /* addiu */
                            }
                            c.A3 = 0u;
                        }
                    }
                }
                // The loop ends once S2 is no longer below the total at SP+2592; a repeat can move
                // S2 by several slots in a single step.
                c.T1 = m.ReadU32(c.SP + 2592u); /* lw */
                c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u; /* slt */
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
        }
        c.V0 = m.ReadU32(c.S0); /* lw */
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4); /* sw */
            m.WriteU32(c.A0 + 16u, c.S5); /* sw */
            m.WriteU32(c.A0 + 20u, c.S3); /* sw */
            m.WriteU32(c.A0 + 24u, c.S1); /* sw */
            m.WriteU32(c.A0 + 36u, c.S7); /* sw */
            m.WriteU32(c.A0 + 40u, c.FP); /* sw */
            m.WriteU32(c.A0 + 72u, c.S6); /* sw */
            c.RA = 2148029176u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
            c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
            c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
            c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
            c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
            c.FP = m.ReadU32(c.S0 + 40u); /* lw */
            c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
        }
        // Builds the literal/length table from the first count-at-SP+2600 entries starting at
        // SP+40, with A3 = 257, two fixed tables in the 0x800A6FC0 area, the outputs at S0+56 and
        // S0+64, and 9 in the last stack argument.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u; /* addiu */
        c.A2 = m.ReadU32(c.SP + 2600u); /* lw */
        c.V0 = m.ReadU32(c.S0 + 44u); /* lw */
        c.A3 = 257u;
        // Repeats the copy of offset 44 into offset 52 made at entry, after the hook has had a
        // chance to run.
        m.WriteU32(c.S0 + 52u, c.V0); /* sw */
        c.V0 = 2148139008u; /* lui */
        c.V0 = c.V0 + 28608u; /* addiu */
        m.WriteU32(c.SP + 16u, c.V0); /* sw */
        c.V0 = 2148139008u; /* lui */
        c.V0 = c.V0 + 28672u; /* addiu */
        m.WriteU32(c.SP + 20u, c.V0); /* sw */
        c.V0 = c.S0 + 56u; /* addiu */
        m.WriteU32(c.SP + 24u, c.V0); /* sw */
        c.V0 = c.S0 + 64u; /* addiu */
        m.WriteU32(c.SP + 28u, c.V0); /* sw */
        c.V0 = 9u;
        m.WriteU32(c.SP + 32u, c.V0); /* sw */
        c.RA = 2148029284u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0); /* lw */
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4); /* sw */
            m.WriteU32(c.A0 + 16u, c.S5); /* sw */
            m.WriteU32(c.A0 + 20u, c.S3); /* sw */
            m.WriteU32(c.A0 + 24u, c.S1); /* sw */
            m.WriteU32(c.A0 + 36u, c.S7); /* sw */
            m.WriteU32(c.A0 + 40u, c.FP); /* sw */
            m.WriteU32(c.A0 + 72u, c.S6); /* sw */
            c.RA = 2148029332u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
            c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
            c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
            c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
            c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
            c.FP = m.ReadU32(c.S0 + 40u); /* lw */
            c.S6 = m.ReadU32(c.S0 + 72u); /* lw */
        }
        // The distance table build takes the count at SP+2596, A3 = 0, two other fixed tables, the
        // outputs at S0+60 and S0+68, and 6 in the last stack argument.
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 2148139008u; /* lui */
        c.V0 = c.V0 + 28736u; /* addiu */
        m.WriteU32(c.SP + 16u, c.V0); /* sw */
        c.V0 = 2148139008u; /* lui */
        c.T0 = m.ReadU32(c.SP + 2600u); /* lw */
        c.T1 = m.ReadU32(c.SP + 2604u); /* lw */
        c.A2 = m.ReadU32(c.SP + 2596u); /* lw */
        c.V0 = c.V0 + 28796u; /* addiu */
        m.WriteU32(c.SP + 20u, c.V0); /* sw */
        c.V0 = c.S0 + 60u; /* addiu */
        m.WriteU32(c.SP + 24u, c.V0); /* sw */
        c.V0 = c.S0 + 68u; /* addiu */
        m.WriteU32(c.SP + 28u, c.V0); /* sw */
        c.V0 = 6u;
        m.WriteU32(c.SP + 32u, c.V0); /* sw */
        // The distance lengths begin right after the literal ones, so A1 is the array base plus
        // the literal count times 4; e.g. a literal count of 260 puts it 1040 bytes into the
        // array.
        c.A1 = c.T0 << 2; /* sll */
        c.A1 = c.T1 + c.A1; /* addu */
        c.RA = 2148030356u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0); /* lw */
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4); /* sw */
            m.WriteU32(c.A0 + 16u, c.S5); /* sw */
            m.WriteU32(c.A0 + 20u, c.S3); /* sw */
            m.WriteU32(c.A0 + 24u, c.S1); /* sw */
            m.WriteU32(c.A0 + 36u, c.S7); /* sw */
            m.WriteU32(c.A0 + 40u, c.FP); /* sw */
            m.WriteU32(c.A0 + 72u, c.S6); /* sw */
            c.RA = 2148030404u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
            c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
            c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
            c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
            c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
            c.FP = m.ReadU32(c.S0 + 40u); /* lw */
        }
        // InflateCodeDecoder works on the struct, so the reader fields are written out before the
        // call and read back afterwards.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36u, c.S7); /* sw */
        m.WriteU32(c.S0 + 40u, c.FP); /* sw */
        m.WriteU32(c.S0 + 12u, c.S4); /* sw */
        m.WriteU32(c.S0 + 16u, c.S5); /* sw */
        m.WriteU32(c.S0 + 20u, c.S3); /* sw */
        m.WriteU32(c.S0 + 24u, c.S1); /* sw */
        c.RA = 2148030464u;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36u); /* lw */
        c.FP = m.ReadU32(c.S0 + 40u); /* lw */
        c.S4 = m.ReadU32(c.S0 + 12u); /* lw */
        c.S5 = m.ReadU32(c.S0 + 16u); /* lw */
        c.S3 = m.ReadU32(c.S0 + 20u); /* lw */
        c.S1 = m.ReadU32(c.S0 + 24u); /* lw */
        // A zero word at SP+2584 continues with another block: the next bit is placed in S6 and
        // control jumps to the code at 2148027228 without popping this frame.
        c.T1 = m.ReadU32(c.SP + 2584u); /* lw */
        if (c.T1 == 0u)
        {
            c.S6 = (c.S3 & 1u); /* andi */
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228u);
            return;
        }
        c.S6 = (c.S3 & 1u); /* andi */
        // Otherwise the saved registers are restored from the top of the 2664-byte frame, which is
        // then popped.
        c.RA = m.ReadU32(c.SP + 2660u); /* lw */
        c.FP = m.ReadU32(c.SP + 2656u); /* lw */
        c.S7 = m.ReadU32(c.SP + 2652u); /* lw */
        c.S6 = m.ReadU32(c.SP + 2648u); /* lw */
        c.S5 = m.ReadU32(c.SP + 2644u); /* lw */
        c.S4 = m.ReadU32(c.SP + 2640u); /* lw */
        c.S3 = m.ReadU32(c.SP + 2636u); /* lw */
        c.S2 = m.ReadU32(c.SP + 2632u); /* lw */
        c.S1 = m.ReadU32(c.SP + 2628u); /* lw */
        c.S0 = m.ReadU32(c.SP + 2624u); /* lw */
        c.SP = c.SP + 2664u;
        return;
    }
}
