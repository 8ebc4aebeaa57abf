/*
 * Decodes the header of a compressed block whose layout matches the dynamic Huffman header of
 * deflate. It reads 3-bit lengths through a byte order table and builds a 7-bit lookup table from
 * them. It then decodes the literal/length and distance code lengths, expanding the run symbols
 * 16, 17 and 18, builds a 9-bit and a 6-bit table and runs the symbol decoder. The bit reader
 * lives in registers: S3 is the bit buffer, S1 the bit count, and S4 and S5 the input cursor and
 * end. Before each call into another routine these registers are spilled into the structure at S0
 * at fixed offsets and reloaded afterwards, because a callee may hand back a different structure
 * pointer. Counts and the length array pointer sit in the stack frame, and interrupts are polled
 * on loop back edges.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Entered partway through a larger routine and shares its 2664-byte frame, which is released
    /// at the end. On entry S2 is the index of the next 3-bit length, A1 is how many such lengths
    /// the input holds, S0 is the state structure and S1, S3, S4 and S5 hold the bit reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084E10(CpuContext c, IMemory m)
    {
        while (true)
        {
            // Peeks the low 3 bits as this entry's length; S3 is shifted past them a few lines
            // later.
            c.S6 = (c.S3 & 7u);
            // S1 holds the valid bits in S3 minus 16, so it goes negative exactly when fewer than
            // 16 bits remain after consuming. For example, S1 = 1 means 17 bits; taking 3 leaves
            // -2, which is 14 bits.
            c.S1 = (c.S1 - 3u);
            c.T1 = 2148139008u;
            // Base of a byte table; entry S2 gives the slot, in the length array, that the S2-th
            // length is stored in.
            c.T1 = (c.T1 + 28856u);
            c.V0 = (c.S2 + c.T1);
            c.S3 = (c.S3 >> 3);
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604u);
            // Each slot is a 32-bit word, so the byte is scaled by 4 and added to the array base
            // kept at SP+2604 to form the target address V1.
            c.V0 = (c.V0 << 2);

            // The refill branch keeps at least 16 bits in S3, enough for any later peek of up to 7
            // bits or a table index.
            if (unchecked((int)c.S1) >= 0)
            {
                c.V1 = (c.T0 + c.V0);
            }
            else
            {
                c.V1 = (c.T0 + c.V0);
                // While S4 differs from S5 input remains; when they meet, the callback at S0+4
                // must supply more before the halfword read below.
                if (c.S4 != c.S5) { c.S1 = (c.S1 + 16u); }
                else
                {
                    c.S1 = (c.S1 + 16u);
                    // The callback receives the spilled bit state and the already-adjusted S1, and
                    // A1 and V1 are parked on the stack around it. The pointer it returns becomes
                    // S0 and all registers are reloaded from it, so the callback can move or
                    // replace the input.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    m.WriteU32(c.SP + 2608u, c.V1);
                    m.WriteU32(c.SP + 2612u, c.A1);
                    // RA is loaded with the return address before each dispatched call, so the
                    // callee sees the same return point as a linked jump would give it.
                    c.RA = 2148028020u;
                    Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                    c.A1 = m.ReadU32(c.SP + 2612u);
                    c.V1 = m.ReadU32(c.SP + 2608u);
                }
                // Appends 16 new bits above the valid ones: with S1 at -2, it becomes 14 and the
                // halfword is shifted left 14 places.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = (c.S4 + 2u);
                c.V0 = (c.V0 << (int)((c.S1 & 31u)));
                c.S3 = (c.S3 | c.V0);
            }

            // The store of V1 is deferred past the count check, so the final length is written
            // after the loop instead; together this gives exactly one store per entry.
            c.S2 = (c.S2 + 1u);
            c.V0 = ((int)c.S2 < (int)c.A1 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                break;
            }
            m.WriteU32(c.V1, c.S6);
            // Polled on each back edge so long loops still let pending interrupts run.
            Irq.Poll(c, m);
        }
        m.WriteU32(c.V1, c.S6);
        // Every slot not covered by the input count, up to 19, is cleared through the same order
        // table. If S2 is already 19 or more, the loop does not run.
        c.V0 = ((int)c.S2 < 19 ? 1u : 0u);
        while (c.V0 != 0u)
        {
            c.T1 = 2148139008u;
            Irq.Poll(c, m);
            c.T1 = (c.T1 + 28856u);
            c.V0 = (c.S2 + c.T1);
            c.S2 = (c.S2 + 1u);
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.T0 + c.V0);
            m.WriteU32(c.V0, 0u);
            c.V0 = ((int)c.S2 < 19 ? 1u : 0u);
        }
        // Builds the first table from 19 lengths with a 7-bit index. The table pointer and index
        // width are returned through S0+56 and S0+64, and the two zero stack arguments mean no
        // base or extra tables.
        c.T1 = 2148139008u;
        c.A0 = c.S0;
        c.A1 = (c.SP + 40u);
        c.A2 = 19u;
        c.A3 = c.A2;
        c.V0 = (c.S0 + 56u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = (c.S0 + 64u);
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 7u;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2148028196u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        // A nonzero word at S0+0 is treated as a function to call with the spilled state; its
        // return value becomes the new S0.
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148028244u;
            Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.A3 = 0u;
        // The total number of lengths to decode is the sum of the two counts at SP+2600 and
        // SP+2596, cached at SP+2592.
        c.T1 = m.ReadU32(c.SP + 2600u);
        c.T0 = m.ReadU32(c.SP + 2596u);
        c.V0 = 1u;
        c.T1 = (c.T1 + c.T0);
        m.WriteU32(c.SP + 2592u, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64u);
        c.T0 = m.ReadU32(c.SP + 2592u);
        // Mask for peeking one table index: if S0+64 holds 7, the mask is (1<<7)-1 = 127.
        c.V0 = (c.V0 << (int)((c.V1 & 31u)));
        c.V0 = (c.V0 - 1u);
        m.WriteU32(c.SP + 2588u, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56u);
        // S2 restarts at 0 as the output index, and A3, the last plain length, starts at 0.
        c.S2 = c.A3;
        // With a total of zero or less the decode loop is skipped entirely, but the later table
        // builds still run.
        if (unchecked((int)c.T0) <= 0)
        {
            m.WriteU32(c.SP + 2580u, c.T1);
        }
        else
        {
            m.WriteU32(c.SP + 2580u, c.T1);
            // A1 is a write cursor that moves in step with S2, four bytes per stored entry.
            c.A1 = m.ReadU32(c.SP + 2604u);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 2588u);
                c.T0 = m.ReadU32(c.SP + 2580u);
                // Table entries are 8 bytes: the byte at offset 6 is how many bits the code uses
                // and the halfword at offset 4 is the decoded symbol.
                c.V0 = (c.S3 & c.T1);
                c.V0 = (c.V0 << 3);
                c.A2 = (c.T0 + c.V0);
                c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                c.S1 = (c.S1 - c.V1);

                if (unchecked((int)c.S1) >= 0)
                {
                    // The code's bits are dropped before the symbol is acted on, so any extra bits
                    // that follow start at bit 0.
                    c.S3 = (c.S3 >> (int)((c.V1 & 31u)));
                }
                else
                {
                    c.S3 = (c.S3 >> (int)((c.V1 & 31u)));
                    if (c.S4 != c.S5) { c.S1 = (c.S1 + 16u); }
                    else
                    {
                        c.S1 = (c.S1 + 16u);
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        m.WriteU32(c.SP + 2612u, c.A1);
                        m.WriteU32(c.SP + 2616u, c.A2);
                        m.WriteU32(c.SP + 2620u, c.A3);
                        c.RA = 2148028440u;
                        Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                        c.S6 = m.ReadU32(c.S0 + 72u);
                        c.A3 = m.ReadU32(c.SP + 2620u);
                        c.A2 = m.ReadU32(c.SP + 2616u);
                        c.A1 = m.ReadU32(c.SP + 2612u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = (c.S4 + 2u);
                    c.V0 = (c.V0 << (int)((c.S1 & 31u)));
                    c.S3 = (c.S3 | c.V0);
                }

                // Symbols below 16 are plain lengths, 16 repeats the previous length, 17 writes a
                // short run of zeros, and any other value writes a long run of zeros.
                c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                c.V0 = (uint)((int)c.V1 < 16 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.V0 = 16u;
                    if (c.V1 != c.V0)
                    {
                        c.S6 = (c.S3 & 3u);
                        c.V0 = 17u;
                        if (c.V1 != c.V0)
                        {
                            // Long zero run: 7 extra bits give a count of 11 to 138; for example,
                            // 127 sets V1 to 137, and the loop writes 138 zeros.
                            c.S6 = (c.S3 & 127u);
                            c.S1 = (c.S1 - 7u);

                            if (unchecked((int)c.S1) >= 0)
                            {
                                c.S3 = (c.S3 >> 7);
                            }
                            else
                            {
                                c.S3 = (c.S3 >> 7);
                                if (c.S4 != c.S5) { c.S1 = (c.S1 + 16u); }
                                else
                                {
                                    c.S1 = (c.S1 + 16u);
                                    c.V0 = m.ReadU32(c.S0 + 4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5);
                                    m.WriteU32(c.A0 + 16u, c.S5);
                                    m.WriteU32(c.A0 + 20u, c.S3);
                                    m.WriteU32(c.A0 + 24u, c.S1);
                                    m.WriteU32(c.A0 + 36u, c.S7);
                                    m.WriteU32(c.A0 + 40u, c.FP);
                                    m.WriteU32(c.A0 + 72u, c.S6);
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    c.RA = 2148028996u;
                                    Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u);
                                    c.S5 = m.ReadU32(c.S0 + 16u);
                                    c.S3 = m.ReadU32(c.S0 + 20u);
                                    c.S1 = m.ReadU32(c.S0 + 24u);
                                    c.S7 = m.ReadU32(c.S0 + 36u);
                                    c.FP = m.ReadU32(c.S0 + 40u);
                                    c.S6 = m.ReadU32(c.S0 + 72u);
                                    c.A1 = m.ReadU32(c.SP + 2612u);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = (c.S4 + 2u);
                                c.V0 = (c.V0 << (int)((c.S1 & 31u)));
                                c.S3 = (c.S3 | c.V0);
                            }

                            // V1 is one less than the run length because the fill loop below stops
                            // only after V1 wraps to 0xFFFFFFFF.
                            c.V1 = (c.S6 + 10u);
                            c.T1 = 4294967295u;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = (c.S2 << 2);
                            }
                            else
                            {
                                c.V0 = (c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 = (c.V0 + c.T0);
                                while (true)
                                {
                                    // Each pass writes one zero and advances both the address and
                                    // A1. S2 is bumped between passes and once after the loop, so
                                    // it grows by the full run length.
                                    m.WriteU32(c.V0, 0u);
                                    c.V0 = (c.V0 + 4u);
                                    c.A1 = (c.A1 + 4u);
                                    c.V1 = (c.V1 - 1u);
                                    if (c.V1 == c.A0) break;
                                    c.S2 = (c.S2 + 1u);
                                    Irq.Poll(c, m);
                                }
                                c.S2 = (c.S2 + 1u);
                            }
                        }
                        else
                        {
                            c.S6 = (c.S3 & 127u);
                            // Short zero run: 3 extra bits give a count of 3 to 10.
                            c.S6 = (c.S3 & 7u);
                            c.S1 = (c.S1 - 3u);

                            if (unchecked((int)c.S1) >= 0)
                            {
                                c.S3 = (c.S3 >> 3);
                            }
                            else
                            {
                                c.S3 = (c.S3 >> 3);
                                if (c.S4 != c.S5) { c.S1 = (c.S1 + 16u); }
                                else
                                {
                                    c.S1 = (c.S1 + 16u);
                                    c.V0 = m.ReadU32(c.S0 + 4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5);
                                    m.WriteU32(c.A0 + 16u, c.S5);
                                    m.WriteU32(c.A0 + 20u, c.S3);
                                    m.WriteU32(c.A0 + 24u, c.S1);
                                    m.WriteU32(c.A0 + 36u, c.S7);
                                    m.WriteU32(c.A0 + 40u, c.FP);
                                    m.WriteU32(c.A0 + 72u, c.S6);
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    c.RA = 2148028816u;
                                    Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u);
                                    c.S5 = m.ReadU32(c.S0 + 16u);
                                    c.S3 = m.ReadU32(c.S0 + 20u);
                                    c.S1 = m.ReadU32(c.S0 + 24u);
                                    c.S7 = m.ReadU32(c.S0 + 36u);
                                    c.FP = m.ReadU32(c.S0 + 40u);
                                    c.S6 = m.ReadU32(c.S0 + 72u);
                                    c.A1 = m.ReadU32(c.SP + 2612u);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = (c.S4 + 2u);
                                c.V0 = (c.V0 << (int)((c.S1 & 31u)));
                                c.S3 = (c.S3 | c.V0);
                            }

                            // With S6 = 0, V1 = 2 and the loop writes three zeros.
                            c.V1 = (c.S6 + 2u);
                            c.T1 = 4294967295u;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = (c.S2 << 2);
                            }
                            else
                            {
                                c.V0 = (c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 = (c.V0 + c.T0);
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0u);
                                    c.V0 = (c.V0 + 4u);
                                    c.A1 = (c.A1 + 4u);
                                    c.V1 = (c.V1 - 1u);
                                    if (c.V1 == c.A0) break;
                                    c.S2 = (c.S2 + 1u);
                                    Irq.Poll(c, m);
                                }
                                c.S2 = (c.S2 + 1u);
                            }
                        }
                        // After a zero run the previous length counts as 0, so a following symbol
                        // 16 repeats zeros.
                        c.A3 = 0u;
                    }
                    else
                    {
                        // Repeat symbol: 2 extra bits give 3 to 6 copies of A3, the last plain
                        // length or 0.
                        c.S6 = (c.S3 & 3u);
                        c.S1 = (c.S1 - 2u);

                        if (unchecked((int)c.S1) >= 0)
                        {
                            c.S3 = (c.S3 >> 2);
                        }
                        else
                        {
                            c.S3 = (c.S3 >> 2);
                            // V0 still holds the 16 loaded at the dispatch above, so this is the
                            // same +16 adjustment as the other refills.
                            if (c.S4 != c.S5) { c.S1 = (c.S1 + c.V0); }
                            else
                            {
                                c.S1 = (c.S1 + c.V0);
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                m.WriteU32(c.SP + 2612u, c.A1);
                                m.WriteU32(c.SP + 2620u, c.A3);
                                c.RA = 2148028616u;
                                Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                                c.S6 = m.ReadU32(c.S0 + 72u);
                                c.A3 = m.ReadU32(c.SP + 2620u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = (c.S4 + 2u);
                            c.V0 = (c.V0 << (int)((c.S1 & 31u)));
                            c.S3 = (c.S3 | c.V0);
                        }

                        c.V1 = (c.S6 + 2u);
                        c.T1 = 4294967295u;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = (c.S2 << 2);
                        }
                        else
                        {
                            c.V0 = (c.S2 << 2);
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = (c.V0 + c.T0);
                            while (true)
                            {
                                // Copies are of A3, unlike the zero runs above.
                                m.WriteU32(c.V0, c.A3);
                                c.V0 = (c.V0 + 4u);
                                c.A1 = (c.A1 + 4u);
                                c.V1 = (c.V1 - 1u);
                                if (c.V1 == c.A0) break;
                                c.S2 = (c.S2 + 1u);
                                Irq.Poll(c, m);
                            }
                            c.S2 = (c.S2 + 1u);
                        }
                    }
                }
                else
                {
                    // A plain length is stored at the cursor and also remembered in A3 for a later
                    // repeat symbol.
                    c.V0 = 16u;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = (c.A1 + 4u);
                    c.S2 = (c.S2 + 1u);
                }

                c.T1 = m.ReadU32(c.SP + 2592u);
                // Runs can push S2 past the total; the signed compare still ends the loop, but the
                // stores have already happened.
                c.V0 = ((int)c.S2 < (int)c.T1 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }

        // Same optional hook as after the first table build, checked again before the second.
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148029176u;
            Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.A0 = c.S0;
        c.A1 = (c.SP + 40u);
        // Second build: the first SP+2600 lengths with a 9-bit index and 257 as the count passed
        // in A3. Two fixed-address tables are passed on the stack, and the results go to S0+56 and
        // S0+64.
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        // Copies the word at S0+44 into S0+52 before the build.
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = (c.V0 + 28608u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = (c.V0 + 28672u);
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = (c.S0 + 56u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = (c.S0 + 64u);
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 9u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2148029284u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148029332u;
            Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        // Third build takes the lengths that follow the first group: A1 is the array base plus
        // SP+2600 times 4, so a count of 257 starts 1028 bytes in. Its results go to S0+60 and
        // S0+68 with a 6-bit index, and A3 is 0.
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 2148139008u;
        c.V0 = (c.V0 + 28736u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
        c.T0 = m.ReadU32(c.SP + 2600u);
        c.T1 = m.ReadU32(c.SP + 2604u);
        c.A2 = m.ReadU32(c.SP + 2596u);
        c.V0 = (c.V0 + 28796u);
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = (c.S0 + 60u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = (c.S0 + 68u);
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 6u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.A1 = (c.T0 << 2);
        c.A1 = (c.T1 + c.A1);
        c.RA = 2148030356u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0 + 0u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148030404u;
            Dispatcher.Call(c, m, c.V0); c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
        }
        // The symbol decoder reads and updates the bit state through the structure, so it is
        // spilled first and reloaded after the call.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36u, c.S7);
        m.WriteU32(c.S0 + 40u, c.FP);
        m.WriteU32(c.S0 + 12u, c.S4);
        m.WriteU32(c.S0 + 16u, c.S5);
        m.WriteU32(c.S0 + 20u, c.S3);
        m.WriteU32(c.S0 + 24u, c.S1);
        c.RA = 2148030464u;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        // If the frame word at SP+2584 is zero, control tail-dispatches to a fixed address with
        // the frame still live, and this method returns without releasing it.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = (c.S3 & 1u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228u);
            return;
        }
        c.S6 = (c.S3 & 1u);
        // Otherwise the callee-saved registers and RA are restored from the top of the frame and
        // the 2664 bytes are released.
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = (c.SP + 2664u);
    }
}
