/*
 * Decodes the block headers of a DEFLATE stream and passes each compressed block to
 * InflateCodeDecoder, looping until it has handled a block whose final-block bit is set. Decoder
 * state lives in a structure at S0: input cursor and end, bit buffer and bit count, output cursor
 * and end, table pointers, and three callbacks. The busiest fields are cached in S1, S3, S4, S5,
 * S7 and FP, and they are written back before any call and reloaded after it. Stored blocks are
 * copied byte by byte here. For fixed and dynamic blocks, this code builds code lengths in the
 * stack frame, has InflateTableBuilder turn them into literal/length and distance tables, and then
 * runs the decoder. Bits are consumed from the low end of a buffer that is refilled 16 bits at a
 * time, and a callback fetches more input when the cursor reaches its end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// On entry S6 must hold the final-block bit, which is the lowest bit of S3, because the first
    /// step drops that bit from S3 and then stores S6 as the flag; the end of each pass repeats
    /// this peek for the next block. The method works in a 2664-byte frame above SP.
    /// [SP+2580]..[SP+2604] hold per-block values, [SP+2608]..[SP+2620] hold A1, V1, A2 and A3
    /// across callbacks, SP+16..SP+32 carry the builder's stack arguments, and SP+40, SP+1304 and
    /// SP+2456 hold length arrays.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084B5C(CpuContext c, IMemory m)
    {
        // Each pass handles one block: its final-block bit, its 2-bit type, its header or fixed
        // lengths, and its data. A pass ends by testing the saved final-block bit.
        while (true)
        {
            // final block flag
            c.S1 = (uint)((c.S1 - 1));
            c.S3 = (uint)(c.S3 >> 1);
            // A negative S1 means fewer than 16 valid bits remain. Adding 16 turns S1 into the
            // count still valid, and a new halfword is ORed in just above those bits. Example: S1
            // = 0, one bit dropped gives -1, which becomes 15; the halfword is shifted left 15,
            // giving 31 valid bits, which is S1 + 16.
            if ((int)(c.S1) < 0)
            {
                c.S1 = c.S1 + 16;
                // If the input cursor S4 has reached the end S5, the cached fields are written
                // into the state and the callback at [S0+4] is called with A0 = S0. Its V0 result
                // becomes the new S0 and every cached field, including S6, is reloaded from it.
                // The callback can therefore supply a new input range or even a different state
                // block.
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    // Offsets in the state: +12 input cursor (here set to S5, which equals it),
                    // +16 input end, +20 bit buffer, +24 bit count, +36 output cursor, +40 output
                    // end, +72 the value of S6.
                    m.WriteU32((uint)((c.A0 + 12)), c.S5);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x80084B98;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // Reads the next 16 input bits and places them directly above the S1 bits already
                // held, then moves the cursor past them.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                c.S3 = (uint)(c.S3 | c.V0);
            }
            // Saves the final-block bit before S6 is reused for the block type; the test at the
            // end of the pass reads it back from [SP+2584].
            m.WriteU32(c.SP + 2584, c.S6);

            // block type
            c.S6 = (uint)(c.S3 & 3);
            // Two bits give the block type: 0 stored, 1 fixed codes, 2 dynamic codes. S2 keeps the
            // type for the branches below.
            c.S1 = c.S1 - 2;
            c.S3 = (uint)(c.S3 >> 2);
            if ((int)(c.S1) < 0)
            {
                c.S1 = c.S1 + 16;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32((uint)((c.A0 + 12)), c.S5);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x80084C0C;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                c.S3 = (uint)(c.S3 | c.V0);
            }
            // A nonzero word at [S0] is a hook. It is called the same way as the input callback,
            // with the state synced out and reloaded from the V0 it returns. It is tested here,
            // after the dynamic length loop, and after each table build except the fixed
            // literal/length one.
            c.V0 = m.ReadU32(c.S0);
            c.S2 = c.S6;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                m.WriteU32((uint)((c.A0 + 12)), c.S4);
                m.WriteU32((uint)((c.A0 + 16)), c.S5);
                m.WriteU32((uint)((c.A0 + 20)), c.S3);
                m.WriteU32((uint)((c.A0 + 24)), c.S1);
                m.WriteU32((uint)((c.A0 + 36)), c.S7);
                m.WriteU32((uint)((c.A0 + 40)), c.FP);
                m.WriteU32((uint)((c.A0 + 72)), c.S6);
                c.RA = 0x80084C70;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }

            // The fixed and dynamic branches set decodeBlock once the distance-table arguments are
            // in place, so the shared code at the end builds that table and runs the code decoder.
            // Stored blocks and any other type leave it false.
            bool decodeBlock = false;
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                // literal/length code count
                c.S6 = (uint)(c.S3 & 31);
                c.S1 = c.S1 - 5;
                c.S3 = (uint)(c.S3 >> 5);
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x80084CDC;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }
                // The 5-bit field 0..31 plus 257 gives 257..288 literal/length lengths to read
                // (for example 29 gives 286). The count is kept at [SP+2600].
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);

                // distance code count
                c.S6 = (uint)(c.S3 & 31);
                c.S1 = c.S1 - 5;
                c.S3 = (uint)(c.S3 >> 5);
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x80084D54;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }
                // The 5-bit field plus 1 gives 1..32 distance lengths, kept at [SP+2596].
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);

                // code length code count
                c.S6 = (uint)(c.S3 & 15);
                // Four bits here, and A1 = field + 4 below gives 4..19 code-length lengths of 3
                // bits each; a field of 15 reads all 19.
                c.S1 = c.S1 - 4;
                c.S3 = (uint)(c.S3 >> 4);
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x80084DCC;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }
                c.S2 = 0;
                // [S0+44] is copied to [S0+52] before the first table build of the block. The
                // literal/length build copies it again, so both builds start from the same value.
                // The distance build does not reset [S0+52].
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                m.WriteU32(c.S0 + 52, c.V0);

                // code length code lengths, in permuted order
                if ((int)(c.A1) > 0)
                {
                    // Each pass takes 3 bits and finds its slot through a fixed byte table indexed
                    // by S2. The lengths therefore land in permuted positions of the array whose
                    // address is at [SP+2604], with 4 bytes per slot.
                    while (true)
                    {
                        c.S6 = (uint)(c.S3 & 7);
                        c.S1 = c.S1 - 3;
                        c.T1 = 2148139008u;
                        c.T1 = c.T1 + 28856u;
                        c.V0 = (uint)(c.S2 + c.T1);
                        c.S3 = (uint)(c.S3 >> 3);
                        c.V0 = (uint)m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = (uint)(c.V0 << 2);
                        c.V1 = (uint)(c.T0 + c.V0);
                        // V1 (the target slot) and A1 (the entry count) live only in the context,
                        // so the refill path spills them to [SP+2608] and [SP+2612] around the
                        // callback and restores them afterwards.
                        if ((int)(c.S1) < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                m.WriteU32(c.SP + 2608, c.V1);
                                m.WriteU32(c.SP + 2612, c.A1);
                                c.RA = 0x80084E74;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A1 = m.ReadU32(c.SP + 2612);
                                c.V1 = m.ReadU32(c.SP + 2608);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                            c.S3 = (uint)(c.S3 | c.V0);
                        }
                        // The store for each entry comes after the count test, so the last entry
                        // is written after the loop. Each of the A1 entries is written exactly
                        // once, with S2 equal to A1 at exit.
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)(c.S2) < (int)(c.A1) ? 1 : 0);
                        if ((c.V0 == 0)) break;
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }

                // the remaining code length code lengths are zero
                c.V0 = (uint)((int)(c.S2) < 19 ? 1 : 0);
                while (c.V0 != 0)
                {
                    c.T1 = 2148139008u;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 28856u;
                    c.V0 = (uint)(c.S2 + c.T1);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = (uint)(c.T0 + c.V0);
                    m.WriteU32(c.V0, 0);
                    c.V0 = (uint)((int)(c.S2) < 19 ? 1 : 0);
                }
                c.T1 = 2148139008u;
                // Arguments for the code-length table: A0 = state, A1 = SP+40, 19 in both A2 and
                // A3, zero words at [SP+16] and [SP+20], result addresses S0+56 and S0+64 at
                // [SP+24] and [SP+28], and 7 at [SP+32]. The loop below reads a table base back
                // from [S0+56] and a bit width from [S0+64].
                c.A0 = c.S0;
                c.A1 = c.SP + 40;
                c.A2 = 19;
                c.A3 = c.A2;
                c.V0 = c.S0 + 56;
                m.WriteU32((uint)((c.SP + 24)), c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32((uint)((c.SP + 28)), c.V0);
                c.V0 = 7;
                m.WriteU32((uint)((c.SP + 16)), 0);
                m.WriteU32((uint)((c.SP + 20)), 0);
                m.WriteU32((uint)((c.SP + 32)), c.V0);
                c.RA = 0x80084F24;
                Dispatcher.Call(c, m, InflateTableBuilder);
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0)
                {
                    m.WriteU32((uint)((c.A0 + 12)), c.S4);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x80084F54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }

                // literal/length and distance code lengths
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                // Both length sets are read as one run of [SP+2600] + [SP+2596] entries, kept at
                // [SP+2592]. A repeat code can therefore carry on from the last literal/length
                // slots into the distance slots; for example 286 + 30 gives 316 entries.
                c.T1 = (uint)(c.T1 + c.T0);
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                // The lookup mask is (1 << width) - 1, with the width taken from [S0+64]; a width
                // of 7 gives 127. The mask is kept at [SP+2588] and the table base at [SP+2580],
                // because the callbacks may change S0.
                c.V0 = (uint)(c.V0 << ((int)(c.V1) & 31));
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 2588, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56);
                // S2 counts entries written and A3 holds the last plain length for code 16; both
                // start at 0.
                c.S2 = c.A3;
                m.WriteU32(c.SP + 2580, c.T1);
                if ((int)(c.T0) > 0)
                {
                    c.A1 = m.ReadU32(c.SP + 2604);
                    while (true)
                    {
                        // Each lookup indexes 8-byte entries with the low bits of S3. The byte at
                        // +6 is the number of bits the code takes, and those bits are dropped
                        // before the refill. The halfword at +4 is the decoded symbol and is read
                        // afterwards.
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = (uint)(c.S3 & c.T1);
                        c.V0 = (uint)(c.V0 << 3);
                        c.A2 = (uint)(c.T0 + c.V0);
                        c.V1 = (uint)m.ReadU8((uint)((c.A2 + 6)));
                        c.S1 = (uint)(c.S1 - c.V1);
                        c.S3 = (uint)(c.S3 >> ((int)(c.V1) & 31));
                        // A2 points into the table and is still needed for the symbol read, so it
                        // is spilled with A1 and A3 across the refill callback.
                        if ((int)(c.S1) < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                m.WriteU32(c.SP + 2612, c.A1);
                                m.WriteU32(c.SP + 2616, c.A2);
                                m.WriteU32(c.SP + 2620, c.A3);
                                c.RA = 0x80085018;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A3 = m.ReadU32(c.SP + 2620);
                                c.A2 = m.ReadU32(c.SP + 2616);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                            c.S3 = (uint)(c.S3 | c.V0);
                        }
                        c.V1 = (uint)m.ReadU16((uint)((c.A2 + 4)));
                        c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                        // Symbols 0..15 are lengths. Each is written at the cursor A1 and
                        // remembered in A3 for a later code 16.
                        if (c.V0 != 0)
                        {
                            // plain code length
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4;
                            c.S2 = c.S2 + 1;
                        }
                        else
                        {
                            c.V0 = 16;
                            // S6 takes 2 bits here, before the symbol test. The code-17 and
                            // code-18 paths replace it with their own field width.
                            c.S6 = (uint)(c.S3 & 3);
                            if (c.V1 == c.V0)
                            {
                                // repeat previous length 3-6 times
                                c.S1 = c.S1 - 2;
                                c.S3 = (uint)(c.S3 >> 2);
                                if ((int)(c.S1) < 0)
                                {
                                    c.S1 = (uint)(c.S1 + c.V0);
                                    if (c.S4 == c.S5)
                                    {
                                        c.V0 = m.ReadU32(c.S0 + 4);
                                        c.A0 = c.S0;
                                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                        m.WriteU32(c.SP + 2612, c.A1);
                                        m.WriteU32(c.SP + 2620, c.A3);
                                        c.RA = 0x800850C8;
                                        Dispatcher.Call(c, m, c.V0);
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32(c.S0 + 12);
                                        c.S5 = m.ReadU32(c.S0 + 16);
                                        c.S3 = m.ReadU32(c.S0 + 20);
                                        c.S1 = m.ReadU32(c.S0 + 24);
                                        c.S7 = m.ReadU32(c.S0 + 36);
                                        c.FP = m.ReadU32(c.S0 + 40);
                                        c.S6 = m.ReadU32(c.S0 + 72);
                                        c.A3 = m.ReadU32(c.SP + 2620);
                                        c.A1 = m.ReadU32(c.SP + 2612);
                                    }
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                                    c.S3 = (uint)(c.S3 | c.V0);
                                }
                                // The repeat count is the 2-bit field + 3. V1 starts one lower and
                                // counts down until it wraps to uint.MaxValue, so the loop writes
                                // V1 + 1 copies. Example: field 2 gives V1 = 4, which writes five
                                // copies of A3, and S2 advances by 5.
                                c.V1 = c.S6 + 2;
                                c.T1 = uint.MaxValue;
                                c.V0 = (uint)(c.S2 << 2);
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    // Repeated values are stored by index S2 into the array at
                                    // [SP+2604], and A1 is advanced in step so that later plain
                                    // lengths continue after the run.
                                    c.V0 = (uint)(c.V0 + c.T0);
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 4;
                                        c.A1 = c.A1 + 4;
                                        c.V1 = c.V1 - 1;
                                        if ((c.V1 == c.A0)) break;
                                        c.S2 = c.S2 + 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1;
                                }
                            }
                            else
                            {
                                c.V0 = 17;
                                c.S6 = (uint)(c.S3 & 127);
                                if (c.V1 == c.V0)
                                {
                                    // repeat zero 3-10 times
                                    c.S6 = (uint)(c.S3 & 7);
                                    c.S1 = c.S1 - 3;
                                    c.S3 = (uint)(c.S3 >> 3);
                                    if ((int)(c.S1) < 0)
                                    {
                                        c.S1 = c.S1 + 16;
                                        if (c.S4 == c.S5)
                                        {
                                            c.V0 = m.ReadU32(c.S0 + 4);
                                            c.A0 = c.S0;
                                            m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                            m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                            m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                            m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                            m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                            m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                            m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                            m.WriteU32(c.SP + 2612, c.A1);
                                            c.RA = 0x80085190;
                                            Dispatcher.Call(c, m, c.V0);
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 12);
                                            c.S5 = m.ReadU32(c.S0 + 16);
                                            c.S3 = m.ReadU32(c.S0 + 20);
                                            c.S1 = m.ReadU32(c.S0 + 24);
                                            c.S7 = m.ReadU32(c.S0 + 36);
                                            c.FP = m.ReadU32(c.S0 + 40);
                                            c.S6 = m.ReadU32(c.S0 + 72);
                                            c.A1 = m.ReadU32(c.SP + 2612);
                                        }
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2;
                                        c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                                        c.S3 = (uint)(c.S3 | c.V0);
                                    }
                                    // A zero run of the 3-bit field + 3, which is 3..10. Example:
                                    // field 7 gives V1 = 9, which writes 10 zeros.
                                    c.V1 = c.S6 + 2;
                                    c.T1 = uint.MaxValue;
                                    c.V0 = (uint)(c.S2 << 2);
                                    if (c.V1 != c.T1)
                                    {
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604);
                                        c.V0 = (uint)(c.V0 + c.T0);
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0);
                                            c.V0 = c.V0 + 4;
                                            c.A1 = c.A1 + 4;
                                            c.V1 = c.V1 - 1;
                                            if ((c.V1 == c.A0)) break;
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                }
                                else
                                {
                                    // repeat zero 11-138 times
                                    c.S1 = c.S1 - 7;
                                    c.S3 = (uint)(c.S3 >> 7);
                                    if ((int)(c.S1) < 0)
                                    {
                                        c.S1 = c.S1 + 16;
                                        if (c.S4 == c.S5)
                                        {
                                            c.V0 = m.ReadU32(c.S0 + 4);
                                            c.A0 = c.S0;
                                            m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                            m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                            m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                            m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                            m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                            m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                            m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                            m.WriteU32(c.SP + 2612, c.A1);
                                            c.RA = 0x80085244;
                                            Dispatcher.Call(c, m, c.V0);
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 12);
                                            c.S5 = m.ReadU32(c.S0 + 16);
                                            c.S3 = m.ReadU32(c.S0 + 20);
                                            c.S1 = m.ReadU32(c.S0 + 24);
                                            c.S7 = m.ReadU32(c.S0 + 36);
                                            c.FP = m.ReadU32(c.S0 + 40);
                                            c.S6 = m.ReadU32(c.S0 + 72);
                                            c.A1 = m.ReadU32(c.SP + 2612);
                                        }
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2;
                                        c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                                        c.S3 = (uint)(c.S3 | c.V0);
                                    }
                                    // A zero run of the 7-bit field + 11, which is 11..138. Field
                                    // 0 gives V1 = 10 and 11 zeros; field 127 gives 138 zeros.
                                    c.V1 = c.S6 + 10;
                                    c.T1 = uint.MaxValue;
                                    c.V0 = (uint)(c.S2 << 2);
                                    if (c.V1 != c.T1)
                                    {
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604);
                                        c.V0 = (uint)(c.V0 + c.T0);
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0);
                                            c.V0 = c.V0 + 4;
                                            c.A1 = c.A1 + 4;
                                            c.V1 = c.V1 - 1;
                                            if ((c.V1 == c.A0)) break;
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                }
                                // After either zero run the remembered length becomes 0, so a
                                // following code 16 repeats zero.
                                c.A3 = 0;
                            }
                        }
                        // The loop continues until S2 is no longer below the total at [SP+2592]; a
                        // run can raise S2 by several entries in one pass.
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = (uint)((int)(c.S2) < (int)(c.T1) ? 1 : 0);
                        if ((c.V0 == 0)) break;
                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0)
                {
                    m.WriteU32((uint)((c.A0 + 12)), c.S4);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x800852F8;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }

                // literal/length tree
                c.A0 = c.S0;
                // Literal/length table from the first [SP+2600] lengths at SP+40. A3 is 257,
                // [SP+16] and [SP+20] hold two fixed table addresses, results go to S0+56 and
                // S0+64, and [SP+32] is 9. [S0+52] is reset from [S0+44] again before this build.
                c.A1 = c.SP + 40;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = (uint)(257);
                m.WriteU32((uint)((c.S0 + 52)), c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32((uint)((c.SP + 16)), c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28672u;
                m.WriteU32((uint)((c.SP + 20)), c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32((uint)((c.SP + 24)), c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32((uint)((c.SP + 28)), c.V0);
                c.V0 = 9;
                m.WriteU32((uint)((c.SP + 32)), c.V0);
                c.RA = 0x80085364;
                Dispatcher.Call(c, m, InflateTableBuilder);
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0)
                {
                    m.WriteU32((uint)((c.A0 + 12)), c.S4);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x80085394;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }

                // distance tree arguments
                c.A0 = c.S0;
                // Distance-table arguments: A2 is the [SP+2596] count, A3 is 0, [SP+16] and
                // [SP+20] hold two other fixed addresses, results go to S0+60 and S0+68, and
                // [SP+32] is 6. The call itself is in the shared code at the end.
                c.A3 = 0;
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32((uint)((c.SP + 16)), c.V0);
                c.V0 = 2148139008u;
                c.T0 = m.ReadU32(c.SP + 2600);
                c.T1 = m.ReadU32(c.SP + 2604);
                c.A2 = m.ReadU32(c.SP + 2596);
                c.V0 = c.V0 + 28796u;
                m.WriteU32((uint)((c.SP + 20)), c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32((uint)((c.SP + 24)), c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32((uint)((c.SP + 28)), c.V0);
                c.V0 = 6;
                m.WriteU32((uint)((c.SP + 32)), c.V0);
                // The distance lengths follow the literal/length lengths in the array at
                // [SP+2604], so their start is that address + 4 * [SP+2600]; 286 literal/length
                // lengths put it 1144 bytes in.
                c.A1 = (uint)(c.T0 << 2);
                c.A1 = (uint)(c.T1 + c.A1);
                decodeBlock = true;
            }
            else if (c.S2 == 0)
            {
                // stored block: skip to byte boundary
                c.V0 = (uint)(c.S1 & 7);
                // Dropping S1 & 7 bits leaves S1 + 16 valid bits that are a multiple of 8, since
                // 16 is one, so the next reads fall on input byte boundaries. Example: S1 = 13
                // means 29 bits; dropping 5 leaves S1 = 8 and 24 bits, three whole bytes.
                c.S1 = (uint)(c.S1 - c.V0);
                c.S3 = (uint)(c.S3 >> ((int)(c.V0) & 31));
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x8008544C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }

                // length
                c.S6 = (uint)(c.S3 & 65535);
                // Sixteen bits is the most that can be taken between refills. Since S1 is at most
                // 15, it always goes negative here and a halfword is read.
                c.S1 = c.S1 - 16;
                c.S3 = (uint)(c.S3 >> 16);
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x800854B8;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }
                // The 16-bit length is kept at [SP+2592] and becomes the copy counter below.
                m.WriteU32(c.SP + 2592, c.S6);

                // one's complement of the length
                c.S6 = (uint)(c.S3 & 65535);
                // These 16 bits are taken from the stream so that the copy starts after them. S6
                // holding them is overwritten by the first copied byte.
                c.S1 = c.S1 - 16;
                c.S3 = (uint)(c.S3 >> 16);
                if ((int)(c.S1) < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32((uint)((c.A0 + 12)), c.S5);
                        m.WriteU32((uint)((c.A0 + 16)), c.S5);
                        m.WriteU32((uint)((c.A0 + 20)), c.S3);
                        m.WriteU32((uint)((c.A0 + 24)), c.S1);
                        m.WriteU32((uint)((c.A0 + 36)), c.S7);
                        m.WriteU32((uint)((c.A0 + 40)), c.FP);
                        m.WriteU32((uint)((c.A0 + 72)), c.S6);
                        c.RA = 0x8008552C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }

                // copy the raw bytes
                c.T0 = m.ReadU32(c.SP + 2592);
                c.T1 = uint.MaxValue;
                // The counter is stored as length - 1, and the loop stops when it wraps to
                // uint.MaxValue. Exactly length bytes are copied, and a length of 0 skips the
                // loop. Example: length 2 gives counter 1, then 0, then a break after the second
                // byte.
                c.T0 = c.T0 - 1;
                m.WriteU32(c.SP + 2592, c.T0);
                if (c.T0 != c.T1)
                {
                    c.S2 = c.T1;
                    while (true)
                    {
                        c.A0 = c.S0;
                        // When the output cursor S7 reaches the output end FP, the state is synced
                        // and the callback at [S0+28] is called. The next output cursor and end
                        // are then taken from the state it returns.
                        if (c.S7 == c.FP)
                        {
                            c.V0 = m.ReadU32(c.S0 + 28);
                            m.WriteU32((uint)((c.A0 + 12)), c.S4);
                            m.WriteU32((uint)((c.A0 + 16)), c.S5);
                            m.WriteU32((uint)((c.A0 + 20)), c.S3);
                            m.WriteU32((uint)((c.A0 + 24)), c.S1);
                            m.WriteU32((uint)((c.A0 + 36)), c.FP);
                            m.WriteU32((uint)((c.A0 + 40)), c.FP);
                            m.WriteU32((uint)((c.A0 + 72)), c.S6);
                            c.RA = 0x800855A0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        // Bytes come through the bit buffer 8 bits at a time, because after
                        // alignment the buffer already holds the next input bytes and S4 points
                        // past them.
                        c.S6 = (uint)(c.S3 & 255);
                        c.S1 = c.S1 - 8;
                        c.S3 = (uint)(c.S3 >> 8);
                        if ((int)(c.S1) < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32((uint)((c.A0 + 12)), c.S5);
                                m.WriteU32((uint)((c.A0 + 16)), c.S5);
                                m.WriteU32((uint)((c.A0 + 20)), c.S3);
                                m.WriteU32((uint)((c.A0 + 24)), c.S1);
                                m.WriteU32((uint)((c.A0 + 36)), c.S7);
                                m.WriteU32((uint)((c.A0 + 40)), c.FP);
                                m.WriteU32((uint)((c.A0 + 72)), c.S6);
                                c.RA = 0x800855FC;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = (uint)(c.V0 << ((int)(c.S1) & 31));
                            c.S3 = (uint)(c.S3 | c.V0);
                        }
                        m.WriteU8(c.S7, (byte)c.S6);
                        // The counter lives in [SP+2592] rather than in the context, so it is
                        // reread each pass and written back only when the loop goes on.
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 1;
                        c.T0 = c.T0 - 1;
                        if ((c.T0 == c.S2)) break;
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                }
            }
            else
            {
                c.V0 = 1;
                c.A0 = 8;
                // Type 1 is handled below. A type of 3 matches no branch, so nothing is read or
                // decoded for it and the pass goes straight to the final-flag test.
                if (c.S2 == c.V0)
                {
                    // fixed code lengths
                    c.S2 = 143;
                    // Fixed literal/length lengths fill 288 words at SP+1304. Entries 0..143 are
                    // 8, written downward from SP+1876 (SP+1304 + 143*4) while S2 counts from 143
                    // to -1, which is 144 writes. Entries 144..255 are 9, starting at SP+1880.
                    c.V0 = m.ReadU32(c.S0 + 44);
                    c.V1 = c.SP + 1876;
                    m.WriteU32(c.S0 + 52, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1;
                        if ((int)(c.S2) < 0) break;
                        c.V1 = c.V1 - 4;
                        Irq.Poll(c, m);
                    }
                    c.S2 = 144;
                    c.A0 = 9;
                    c.V1 = c.SP + 1880;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)(c.S2) < 256 ? 1 : 0);
                        if ((c.V0 == 0)) break;
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    // S2 is 256 here, so this guard and the next always pass. Entries 256..279 get
                    // 7 and 280..287 get 8, with each index scaled by 4 onto SP+1304.
                    c.V0 = (uint)((int)(c.S2) < 280 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(c.S2 << 2);
                        c.A0 = 7;
                        c.V1 = c.SP + 1304;
                        c.V1 = (uint)(c.V0 + c.V1);
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)(c.S2) < 280 ? 1 : 0);
                            if ((c.V0 == 0)) break;
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                    }
                    c.V0 = (uint)((int)(c.S2) < 288 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V1 = c.SP + 1304;
                        c.A0 = 8;
                        c.V0 = (uint)(c.S2 << 2);
                        c.V1 = (uint)(c.V0 + c.V1);
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)(c.S2) < 288 ? 1 : 0);
                            if ((c.V0 == 0)) break;
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                    }
                    // Thirty distance lengths of 5 are written downward from SP+2572 to SP+2456
                    // (29*4 below it), which is the base passed for the fixed distance table.
                    c.V1 = 5;
                    c.S2 = 29;
                    c.V0 = c.SP + 2572;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1;
                        if ((int)(c.S2) < 0) break;
                        c.V0 = c.V0 - 4;
                        Irq.Poll(c, m);
                    }

                    // fixed literal/length tree
                    c.A0 = c.S0;
                    // Fixed literal/length table: the same argument layout as the dynamic build,
                    // with lengths at SP+1304, a count of 288, 257 in A3, and 7 at [SP+32].
                    // [S0+52] was set from [S0+44] above.
                    c.A1 = c.SP + 1304;
                    c.A2 = 288;
                    c.A3 = (uint)(257);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28608u;
                    m.WriteU32((uint)((c.SP + 16)), c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28672u;
                    m.WriteU32((uint)((c.SP + 20)), c.V0);
                    c.V0 = c.S0 + 56;
                    m.WriteU32((uint)((c.SP + 24)), c.V0);
                    c.V0 = c.S0 + 64;
                    m.WriteU32((uint)((c.SP + 28)), c.V0);
                    c.V0 = 7;
                    m.WriteU32((uint)((c.SP + 32)), c.V0);
                    c.RA = 0x8008574C;
                    Dispatcher.Call(c, m, InflateTableBuilder);

                    // fixed distance tree arguments
                    c.A0 = c.S0;
                    // Fixed distance-table arguments: 30 lengths at SP+2456, A3 = 0, results at
                    // S0+60 and S0+68, and 5 at [SP+32]. The build runs in the shared code.
                    c.A1 = c.SP + 2456;
                    c.A2 = 30;
                    c.A3 = 0;
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28736u;
                    m.WriteU32((uint)((c.SP + 16)), c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28796u;
                    m.WriteU32((uint)((c.SP + 20)), c.V0);
                    c.V0 = c.S0 + 60;
                    m.WriteU32((uint)((c.SP + 24)), c.V0);
                    c.V0 = c.S0 + 68;
                    m.WriteU32((uint)((c.SP + 28)), c.V0);
                    c.V0 = 5;
                    m.WriteU32((uint)((c.SP + 32)), c.V0);
                    decodeBlock = true;
                }
            }

            if (decodeBlock)
            {
                // distance tree
                c.RA = 0x80085794;
                // The distance table is built from the arguments that the fixed or dynamic branch
                // left in A0..A3 and [SP+16]..[SP+32]. Nothing may change them between that setup
                // and this call.
                Dispatcher.Call(c, m, InflateTableBuilder);
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0)
                {
                    m.WriteU32((uint)((c.A0 + 12)), c.S4);
                    m.WriteU32((uint)((c.A0 + 16)), c.S5);
                    m.WriteU32((uint)((c.A0 + 20)), c.S3);
                    m.WriteU32((uint)((c.A0 + 24)), c.S1);
                    m.WriteU32((uint)((c.A0 + 36)), c.S7);
                    m.WriteU32((uint)((c.A0 + 40)), c.FP);
                    m.WriteU32((uint)((c.A0 + 72)), c.S6);
                    c.RA = 0x800857C4;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }

                // decode the block's codes
                c.A0 = c.S0;
                // InflateCodeDecoder works on the fields in the state rather than the cached
                // copies, so they are written out first and read back afterwards. S0 itself is
                // kept as is across this call.
                m.WriteU32((uint)((c.S0 + 36)), c.S7);
                m.WriteU32((uint)((c.S0 + 40)), c.FP);
                m.WriteU32((uint)((c.S0 + 12)), c.S4);
                m.WriteU32((uint)((c.S0 + 16)), c.S5);
                m.WriteU32((uint)((c.S0 + 20)), c.S3);
                m.WriteU32((uint)((c.S0 + 24)), c.S1);
                c.RA = 0x80085800;
                Dispatcher.Call(c, m, InflateCodeDecoder);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
            }

            // A set final-block flag ends the loop after this block. Otherwise the lowest bit of
            // S3 is copied into S6 as the next block's flag, and the top of the loop drops that
            // bit.
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0) break;
            c.S6 = (uint)(c.S3 & 1);
            Irq.Poll(c, m);
        }

        // Reloads RA, FP and S7..S0 from [SP+2624]..[SP+2660] and releases the 2664-byte frame by
        // moving SP up.
        c.RA = m.ReadU32(c.SP + 2660);
        c.FP = m.ReadU32(c.SP + 2656);
        c.S7 = m.ReadU32(c.SP + 2652);
        c.S6 = m.ReadU32(c.SP + 2648);
        c.S5 = m.ReadU32(c.SP + 2644);
        c.S4 = m.ReadU32(c.SP + 2640);
        c.S3 = m.ReadU32(c.SP + 2636);
        c.S2 = m.ReadU32(c.SP + 2632);
        c.S1 = m.ReadU32(c.SP + 2628);
        c.S0 = m.ReadU32(c.SP + 2624);
        c.SP = c.SP + 2664;
    }
}
