/*
 * Reads a run of code lengths using a small prefix-code table, then builds two more tables from
 * those lengths and hands off to a symbol decoder. It follows the DEFLATE dynamic-block layout.
 * InflateTableBuilder is first called on 19 code-length codes with a 7-bit lookup. The loop then
 * expands symbols 0–15 and the repeat codes 16, 17 and the others into an array of 32-bit lengths.
 * That array feeds a 257-entry build with a 9-bit lookup and a distance build with a 6-bit lookup,
 * and InflateCodeDecoder runs last. All of these calls share the record at S0 and the 2664-byte
 * stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Inputs are V0 as a branch flag, S0 as the state record and SP as the caller's frame. The
        /// record fields used are: +0 and +4 optional hooks, +12 input pointer, +16 input end, +20
        /// bit buffer, +24 bit count, +36/+40/+72 spilled registers, and +56/+60/+64/+68 table
        /// bases and lookup widths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084EE8(CpuContext c, IMemory m)
        {
            // block main__entry_80084EE8 @ 0x80084EE8
            if (c.V0 != 0u)
            {
                // A nonzero V0 skips all table work. After an interrupt poll, control jumps to
                // another block and does not come back here.
                c.T1 = 2148139008u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148028100u); return;
            }
            c.T1 = 2148139008u;
            // First build: the length array at SP+40 and a count of 19 go in A2. A3 gets the same
            // 19.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = 19u;
            c.A3 = c.A2;
            c.V0 = c.S0 + 56u;
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 7u;
            // Words at SP+16..SP+32 are stack arguments to the builder. Two zero words are passed,
            // then the addresses of record fields +56 and +64, then the width 7. The decode loop
            // below reads its table base and width back from +56 and +64.
            m.WriteU32((c.SP + 16u), 0u);
            m.WriteU32((c.SP + 20u), 0u);
            m.WriteU32((c.SP + 32u), c.V0);
            // RA is set to the address just after the call so that the dispatched routine returns
            // into the next step.
            c.RA = 2148028196u;
            Dispatcher.Call(c, m, InflateTableBuilder); // jal
            // A nonzero word at record +0 is called as a hook after each build. Live registers are
            // first spilled into the record and reloaded afterwards from whatever record the hook
            // returns in V0.
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148028244u;
                Dispatcher.Call(c, m, c.V0); // jalr $v0
                // The hook's return value becomes the new S0, so every later record access uses
                // the returned pointer.
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // A3 holds the last literal length for repeat code 16. S2 counts the lengths written
            // so far, and both start at zero.
            c.A3 = 0u;
            c.T1 = m.ReadU32((c.SP + 2600u));
            c.T0 = m.ReadU32((c.SP + 2596u));
            c.V0 = 1u;
            // The total number of lengths to decode is the sum of the words at SP+2600 and
            // SP+2596. It is kept at SP+2592 for the loop test.
            c.T1 = c.T1 + c.T0;
            m.WriteU32((c.SP + 2592u), c.T1);
            c.V1 = m.ReadU32((c.S0 + 64u));
            c.T0 = m.ReadU32((c.SP + 2592u));
            // The lookup mask is (1 << width) - 1. A width of 7 at +64 gives 128 - 1 = 127, so the
            // low 7 bits of the bit buffer index the table.
            c.V0 = c.V0 << (((int)(c.V1)) & 31);
            c.V0 = c.V0 - 1u;
            m.WriteU32((c.SP + 2588u), c.V0);
            c.T1 = m.ReadU32((c.S0 + 56u));
            c.S2 = c.A3;
            m.WriteU32((c.SP + 2580u), c.T1);
            // A signed test: a total of zero or less skips the loop, and no lengths are written.
            if ((int)c.T0 > 0)
            {
                // A1 is an output cursor starting at the array base stored at SP+2604. Literal
                // lengths are written through it.
                c.A1 = m.ReadU32((c.SP + 2604u));
                while (true)
                {
                    c.T1 = m.ReadU32((c.SP + 2588u));
                    c.T0 = m.ReadU32((c.SP + 2580u));
                    // Each table entry is 8 bytes, so the masked bits are scaled by 8. Byte +6 of
                    // an entry is the bit count to consume, and halfword +4 is the decoded symbol.
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8((c.A2 + 6u));
                    // Bits are taken from the low end of S3 and S1 is decremented. If S1 goes
                    // negative, the buffer ran short and must be refilled.
                    c.S1 = c.S1 - c.V1;
                    c.S3 = c.S3 >> (((int)(c.V1)) & 31);
                    if ((int)c.S1 < 0)
                    {
                        // Adding 16 accounts for the halfword about to be loaded. For example, S1
                        // = -3 becomes 13, and the new halfword is shifted left 13 places to sit
                        // above the bits already in S3.
                        c.S1 = c.S1 + 16u;
                        // The input pointer has reached the end, so the refill hook at record +4
                        // is called first. It must leave fresh input at +12/+16 in the record it
                        // returns.
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32((c.S0 + 4u));
                            c.A0 = c.S0;
                            m.WriteU32((c.A0 + 12u), c.S5);
                            m.WriteU32((c.A0 + 16u), c.S5);
                            m.WriteU32((c.A0 + 20u), c.S3);
                            m.WriteU32((c.A0 + 24u), c.S1);
                            m.WriteU32((c.A0 + 36u), c.S7);
                            m.WriteU32((c.A0 + 40u), c.FP);
                            m.WriteU32((c.A0 + 72u), c.S6);
                            // A1, A2 and A3 are not kept in the record, so they are saved in the
                            // frame around the hook call.
                            m.WriteU32((c.SP + 2612u), c.A1);
                            m.WriteU32((c.SP + 2616u), c.A2);
                            m.WriteU32((c.SP + 2620u), c.A3);
                            c.RA = 2148028440u;
                            Dispatcher.Call(c, m, c.V0); // jalr $v0
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32((c.S0 + 12u));
                            c.S5 = m.ReadU32((c.S0 + 16u));
                            c.S3 = m.ReadU32((c.S0 + 20u));
                            c.S1 = m.ReadU32((c.S0 + 24u));
                            c.S7 = m.ReadU32((c.S0 + 36u));
                            c.FP = m.ReadU32((c.S0 + 40u));
                            c.S6 = m.ReadU32((c.S0 + 72u));
                            c.A3 = m.ReadU32((c.SP + 2620u));
                            c.A2 = m.ReadU32((c.SP + 2616u));
                            c.A1 = m.ReadU32((c.SP + 2612u));
                        }
                        // Input is consumed as 16-bit halfwords read from S4, and S4 advances by 2
                        // for each one.
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << (((int)(c.S1)) & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // Symbols below 16 are lengths stored as they are. The value is also kept in
                    // A3 for a later code 16.
                    c.V1 = (uint)m.ReadU16((c.A2 + 4u));
                    c.V0 = (uint)(((int)(c.V1) < 16) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32((c.A1 + 0u), c.V1);
                        c.A1 = c.A1 + 4u;
                        c.S2 = c.S2 + 1u;
                    }
                    else
                    {
                        c.V0 = 16u;
                        // Code 16 uses the next 2 bits as a repeat count. These are masked before
                        // the 2 bits are dropped from S3.
                        c.S6 = c.S3 & 3u;
                        if (c.V1 == c.V0)
                        {
                            c.S1 = c.S1 - 2u;
                            c.S3 = c.S3 >> 2;
                            if ((int)c.S1 < 0)
                            {
                                // The same refill as above, but with a 2-bit consume. In this path
                                // A2 is not saved because the entry pointer is no longer needed.
                                c.S1 = c.S1 + c.V0;
                                if (c.S4 == c.S5)
                                {
                                    c.V0 = m.ReadU32((c.S0 + 4u));
                                    c.A0 = c.S0;
                                    m.WriteU32((c.A0 + 12u), c.S5);
                                    m.WriteU32((c.A0 + 16u), c.S5);
                                    m.WriteU32((c.A0 + 20u), c.S3);
                                    m.WriteU32((c.A0 + 24u), c.S1);
                                    m.WriteU32((c.A0 + 36u), c.S7);
                                    m.WriteU32((c.A0 + 40u), c.FP);
                                    m.WriteU32((c.A0 + 72u), c.S6);
                                    m.WriteU32((c.SP + 2612u), c.A1);
                                    m.WriteU32((c.SP + 2620u), c.A3);
                                    c.RA = 2148028616u;
                                    Dispatcher.Call(c, m, c.V0); // jalr $v0
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32((c.S0 + 12u));
                                    c.S5 = m.ReadU32((c.S0 + 16u));
                                    c.S3 = m.ReadU32((c.S0 + 20u));
                                    c.S1 = m.ReadU32((c.S0 + 24u));
                                    c.S7 = m.ReadU32((c.S0 + 36u));
                                    c.FP = m.ReadU32((c.S0 + 40u));
                                    c.S6 = m.ReadU32((c.S0 + 72u));
                                    c.A3 = m.ReadU32((c.SP + 2620u));
                                    c.A1 = m.ReadU32((c.SP + 2612u));
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << (((int)(c.S1)) & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The loop writes until V1 drops from S6+2 down to -1, which is S6+3
                            // writes. For example, bits 10 (S6 = 2) give 5 copies, so the range is
                            // 3..6 copies of A3.
                            c.V1 = c.S6 + 2u;
                            c.T1 = uint.MaxValue;
                            // Repeat writes are addressed from the array base plus S2*4, not
                            // through A1. A1 is still advanced in step so that later literal
                            // writes land after the repeats.
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32((c.SP + 2604u));
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32((c.V0 + 0u), c.A3);
                                    c.V0 = c.V0 + 4u;
                                    c.A1 = c.A1 + 4u;
                                    c.V1 = c.V1 - 1u;
                                    if (c.V1 == c.A0) break;
                                    // S2 counts each write. The last increment comes after the
                                    // loop because the break skips it.
                                    c.S2 = c.S2 + 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1u;
                            }
                        }
                        else
                        {
                            c.V0 = 17u;
                            // S6 is pre-masked to 7 bits here for the fallback branch. Code 17
                            // re-masks it to 3 bits below.
                            c.S6 = c.S3 & 127u;
                            if (c.V1 == c.V0)
                            {
                                // Code 17 reads 3 extra bits. V1 = S6+2 gives S6+3 zeros, so
                                // 3..10.
                                c.S6 = c.S3 & 7u;
                                c.S1 = c.S1 - 3u;
                                c.S3 = c.S3 >> 3;
                                if ((int)c.S1 < 0)
                                {
                                    c.S1 = c.S1 + 16u;
                                    if (c.S4 == c.S5)
                                    {
                                        c.V0 = m.ReadU32((c.S0 + 4u));
                                        c.A0 = c.S0;
                                        m.WriteU32((c.A0 + 12u), c.S5);
                                        m.WriteU32((c.A0 + 16u), c.S5);
                                        m.WriteU32((c.A0 + 20u), c.S3);
                                        m.WriteU32((c.A0 + 24u), c.S1);
                                        m.WriteU32((c.A0 + 36u), c.S7);
                                        m.WriteU32((c.A0 + 40u), c.FP);
                                        m.WriteU32((c.A0 + 72u), c.S6);
                                        m.WriteU32((c.SP + 2612u), c.A1);
                                        c.RA = 2148028816u;
                                        Dispatcher.Call(c, m, c.V0); // jalr $v0
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32((c.S0 + 12u));
                                        c.S5 = m.ReadU32((c.S0 + 16u));
                                        c.S3 = m.ReadU32((c.S0 + 20u));
                                        c.S1 = m.ReadU32((c.S0 + 24u));
                                        c.S7 = m.ReadU32((c.S0 + 36u));
                                        c.FP = m.ReadU32((c.S0 + 40u));
                                        c.S6 = m.ReadU32((c.S0 + 72u));
                                        c.A1 = m.ReadU32((c.SP + 2612u));
                                    }
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << (((int)(c.S1)) & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 2u;
                            }
                            else
                            {
                                // Any symbol above 16 that is not 17 reads 7 extra bits. The table
                                // is not checked for exactly 18.
                                c.S1 = c.S1 - 7u;
                                c.S3 = c.S3 >> 7;
                                if ((int)c.S1 < 0)
                                {
                                    c.S1 = c.S1 + 16u;
                                    if (c.S4 == c.S5)
                                    {
                                        c.V0 = m.ReadU32((c.S0 + 4u));
                                        c.A0 = c.S0;
                                        m.WriteU32((c.A0 + 12u), c.S5);
                                        m.WriteU32((c.A0 + 16u), c.S5);
                                        m.WriteU32((c.A0 + 20u), c.S3);
                                        m.WriteU32((c.A0 + 24u), c.S1);
                                        m.WriteU32((c.A0 + 36u), c.S7);
                                        m.WriteU32((c.A0 + 40u), c.FP);
                                        m.WriteU32((c.A0 + 72u), c.S6);
                                        m.WriteU32((c.SP + 2612u), c.A1);
                                        c.RA = 2148028996u;
                                        Dispatcher.Call(c, m, c.V0); // jalr $v0
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32((c.S0 + 12u));
                                        c.S5 = m.ReadU32((c.S0 + 16u));
                                        c.S3 = m.ReadU32((c.S0 + 20u));
                                        c.S1 = m.ReadU32((c.S0 + 24u));
                                        c.S7 = m.ReadU32((c.S0 + 36u));
                                        c.FP = m.ReadU32((c.S0 + 40u));
                                        c.S6 = m.ReadU32((c.S0 + 72u));
                                        c.A1 = m.ReadU32((c.SP + 2612u));
                                    }
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << (((int)(c.S1)) & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 = S6+10 yields S6+11 zeros. For example, S6 = 127 writes 138
                                // zeros and S6 = 0 writes 11.
                                c.V1 = c.S6 + 10u;
                            }
                            c.T1 = uint.MaxValue;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32((c.SP + 2604u));
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32((c.V0 + 0u), 0u);
                                    c.V0 = c.V0 + 4u;
                                    c.A1 = c.A1 + 4u;
                                    c.V1 = c.V1 - 1u;
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1u;
                            }
                            // After a run of zeros, the remembered length is cleared, so a
                            // following code 16 repeats 0.
                            c.A3 = 0u;
                        }
                    }
                    // A signed compare of S2 against the total ends the loop once at least the
                    // required count has been written. A repeat run can push S2 past the total
                    // before this test runs.
                    c.T1 = m.ReadU32((c.SP + 2592u));
                    c.V0 = (uint)(((int)(c.S2) < (int)(c.T1)) ? 1 : 0);
                    if (c.V0 == 0u) break;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            // The +0 hook runs again once all lengths are decoded.
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148029176u;
                Dispatcher.Call(c, m, c.V0); // jalr $v0
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // Second build: the array at SP+40 is read with the count from SP+2600, and the first
            // 257 entries are passed in A3. Results go back into record +56/+64 with width 9,
            // replacing the small table used above.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32((c.SP + 2600u));
            c.V0 = m.ReadU32((c.S0 + 44u));
            c.A3 = 257u;
            // Record +44 is copied into +52 before the second build.
            m.WriteU32((c.S0 + 52u), c.V0);
            c.V0 = 2148139008u;
            // Two fixed addresses are passed as the first stack arguments in place of the zeros
            // used in the first build.
            c.V0 = c.V0 + 28608u;
            m.WriteU32((c.SP + 16u), c.V0);
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28672u;
            m.WriteU32((c.SP + 20u), c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 9u;
            m.WriteU32((c.SP + 32u), c.V0);
            c.RA = 2148029284u;
            Dispatcher.Call(c, m, InflateTableBuilder); // jal
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148029332u;
                Dispatcher.Call(c, m, c.V0); // jalr $v0
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // Third build: A3 is 0, the count comes from SP+2596, and the results go to the
            // separate fields +60/+68 with width 6.
            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28736u;
            m.WriteU32((c.SP + 16u), c.V0);
            c.V0 = 2148139008u;
            c.T0 = m.ReadU32((c.SP + 2600u));
            c.T1 = m.ReadU32((c.SP + 2604u));
            c.A2 = m.ReadU32((c.SP + 2596u));
            c.V0 = c.V0 + 28796u;
            m.WriteU32((c.SP + 20u), c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 6u;
            m.WriteU32((c.SP + 32u), c.V0);
            // The third build starts past the first group of lengths. For example, 260 lengths at
            // SP+2600 start it 260*4 = 1040 bytes after the base at SP+2604.
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
            c.RA = 2148030356u;
            Dispatcher.Call(c, m, InflateTableBuilder); // jal
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148030404u;
                Dispatcher.Call(c, m, c.V0); // jalr $v0
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
            }
            // The decoder reads its state from the record, so the live cursor, end, bit buffer,
            // bit count and the registers kept at +36/+40 are stored first. They are reloaded once
            // it returns.
            c.A0 = c.S0;
            m.WriteU32((c.S0 + 36u), c.S7);
            m.WriteU32((c.S0 + 40u), c.FP);
            m.WriteU32((c.S0 + 12u), c.S4);
            m.WriteU32((c.S0 + 16u), c.S5);
            m.WriteU32((c.S0 + 20u), c.S3);
            m.WriteU32((c.S0 + 24u), c.S1);
            c.RA = 2148030464u;
            Dispatcher.Call(c, m, InflateCodeDecoder); // jal
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.T1 = m.ReadU32((c.SP + 2584u));
            // A zero word at SP+2584 sends control to another block with the low bit of the buffer
            // in S6 and no return here. Otherwise the function exits.
            if (c.T1 == 0u)
            {
                c.S6 = c.S3 & 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148027228u); return; // j
            }
            c.S6 = c.S3 & 1u;
            // Epilogue: the saved return address and S0–S7 and FP are restored from the top of the
            // frame, and the 2664-byte frame is released.
            c.RA = m.ReadU32((c.SP + 2660u));
            c.FP = m.ReadU32((c.SP + 2656u));
            c.S7 = m.ReadU32((c.SP + 2652u));
            c.S6 = m.ReadU32((c.SP + 2648u));
            c.S5 = m.ReadU32((c.SP + 2644u));
            c.S4 = m.ReadU32((c.SP + 2640u));
            c.S3 = m.ReadU32((c.SP + 2636u));
            c.S2 = m.ReadU32((c.SP + 2632u));
            c.S1 = m.ReadU32((c.SP + 2628u));
            c.S0 = m.ReadU32((c.SP + 2624u));
            c.SP = c.SP + 2664u;
        }
    }
}
