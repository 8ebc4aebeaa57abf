/*
 * Updates the record whose address arrives in A0, using a MIPS-style register context and a
 * byte-addressed IMemory; helpers are reached by address through Dispatcher.Call. The callee-saved
 * registers are spilled to an 88-byte frame and reloaded at L36. Two values of the byte at +1926
 * end early through one helper. Otherwise helper results and two halfword tables update the state
 * byte at +1928 and derive a signed value S0, clamped to ±512 or set to ±341. Flags S3, S4 and S6
 * then decide whether +1800 and four halfwords 104 bytes apart from +1216 are rebuilt, zeroed or
 * set to 4096, and the results are mirrored into +1552 and +1554.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 is copied to S1 and to S5. A1 is parked at SP+92, above this 88-byte frame, so it
        /// survives the helper calls. It is reread as an index into a 4-byte-stride byte table near
        /// the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80037834(CpuContext c, IMemory m)
        {
            // Callee-saved registers S0–S7, FP and RA go to SP+48..SP+84, and L36 reloads the same
            // slots. SP+16..SP+36 are scratch slots that hold helper outputs and intermediate
            // values.
            c.SP = c.SP - 88u;
            m.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 68u, c.S5);
            m.WriteU32(c.SP + 84u, c.RA);
            m.WriteU32(c.SP + 80u, c.FP);
            m.WriteU32(c.SP + 76u, c.S7);
            m.WriteU32(c.SP + 72u, c.S6);
            m.WriteU32(c.SP + 64u, c.S4);
            m.WriteU32(c.SP + 60u, c.S3);
            m.WriteU32(c.SP + 56u, c.S2);
            m.WriteU32(c.SP + 48u, c.S0);
            m.WriteU32(c.SP + 92u, c.A1);
            // A byte of 6 at +1926 calls the helper at 2147710680 with A0 still equal to the
            // record and A1 = 0, then jumps straight to the restores. A byte of 5 reaches the same
            // helper at L15, but with the computed S0 in A1.
            c.V1 = (uint)m.ReadU8(c.S1 + 1926u);
            c.V0 = 6u;
            if (c.V1 != c.V0)
            {
                c.S5 = c.S1;
            }
            else
            {
                c.S5 = c.S1;
                c.A1 = 0u;
                c.RA = 2147711104u;
                Dispatcher.Call(c, m, 2147710680u);
                goto L36;
            }
            c.S4 = 0u;
            c.S3 = c.S4;
            c.S6 = c.S4;
            c.A0 = c.S1;
            c.A2 = c.SP + 16u;
            // S7 points at a 40-byte entry of a table below 2149384192, picked by the byte at +29.
            // The index is multiplied by 40 as ((i<<2)+i)<<3, so i = 3 gives offset 120. The
            // signed halfwords at S7+8, +10 and +12 are used later as multipliers.
            c.V0 = (uint)m.ReadU8(c.S1 + 29u);
            c.A1 = m.ReadU32(c.SP + 92u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 31088u;
            c.S7 = c.V1 + c.V0;
            c.RA = 2147711168u;
            // This helper gets the record, the A1 argument and SP+16 as an out slot. The word it
            // leaves at SP+16 steers L21 and the candidate selection after L24. Its V0 result is
            // kept at SP+28 as the multiplier used at L23.
            Dispatcher.Call(c, m, 2147705916u);
            c.V1 = (uint)m.ReadU8(c.S1 + 1931u);
            c.FP = c.S4;
            // A zero byte at +1931, together with a word at 2147745792+28516 below 9000 (unsigned,
            // so top-bit values count as large), skips the whole S0 computation. S0 = 0 and S3 = 1
            // go to L15, with S4 and S6 still zero.
            if (c.V1 != 0u)
            {
                m.WriteU32(c.SP + 28u, c.V0);
            }
            else
            {
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 2147745792u;
                c.V0 = m.ReadU32(c.V0 + 28516u);
                c.V0 = (uint)(c.V0 < 9000u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S0 = c.S4;
                }
                else
                {
                    c.S0 = c.S4;
                    c.S3 = 1u;
                    goto L15;
                }
            }
            c.V0 = 2148073472u;
            c.V1 = (uint)m.ReadU16(c.S1 + 1608u);
            c.V0 = c.V0 + 12624u;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 1;
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0);
            c.V0 = 0u - c.V0;
            m.WriteU32(c.SP + 32u, c.V0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 14672u;
            c.V1 = c.V1 + c.V0;
            // Picks A1 for L0. A byte of 3 at +1926 gives 327680, and 4 with a nonzero byte at
            // +1924 gives 1310720. Otherwise state 3 at +1928 gives 655360, states above 3 give
            // 2621440, and states 0–2 use the helper at 2147702900 called with S7 and the word at
            // +1700.
            c.A0 = (uint)m.ReadU8(c.S1 + 1926u);
            c.V1 = (uint)(short)m.ReadU16(c.V1);
            c.V0 = 3u;
            if (c.A0 != c.V0)
            {
                m.WriteU32(c.SP + 36u, c.V1);
            }
            else
            {
                m.WriteU32(c.SP + 36u, c.V1);
                c.A1 = 327680u;
                goto L0;
            }
            c.V0 = 4u;
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)m.ReadU8(c.S1 + 1924u);
                if (c.V0 != 0u)
                {
                    c.A1 = 1310720u;
                    goto L0;
                }
                c.A1 = 1310720u;
            }
            c.V1 = (uint)m.ReadU8(c.S1 + 1928u);
            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 != c.V0)
                {
                    c.A1 = 2621440u;
                    goto L0;
                }
                c.A1 = 2621440u;
                c.A1 = 655360u;
                goto L0;
            }
            c.A1 = m.ReadU32(c.S1 + 1700u);
            c.A0 = c.S7;
            c.RA = 2147711372u;
            Dispatcher.Call(c, m, 2147702900u);
            c.A1 = c.V0;
        L0:
            c.A0 = c.S1;
            c.A2 = c.SP + 20u;
            c.A3 = c.SP + 24u;
            c.RA = 2147711392u;
            Dispatcher.Call(c, m, 2147710264u);
            c.A0 = m.ReadU32(c.SP + 20u);
            c.A1 = m.ReadU32(c.SP + 24u);
            c.A0 = 0u - c.A0;
            c.RA = 2147711408u;
            Dispatcher.Call(c, m, 2148014832u);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1608u);
            c.A0 = c.V0;
            c.RA = 2147711420u;
            Dispatcher.Call(c, m, 2147766496u);
            c.A0 = c.V0;
            // A3 takes the absolute value for the threshold tests below, while A0 keeps the sign.
            if ((int)c.A0 >= 0)
            {
                c.A3 = c.A0;
            }
            else
            {
                c.A3 = c.A0;
                c.A3 = 0u - c.A0;
            }
            // Moves the state byte at +1928 based on A3. In state 3 with A3 below 113, a word at
            // +1700 above 34140 gives state 0, otherwise 4. In state 3 with A3 of 113 or more, the
            // move to 4 happens only if bits 2–3 of +1925 are set. State 4 continues at L1, and
            // every other state goes to L4.
            c.V1 = (uint)m.ReadU8(c.S1 + 1928u);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 4u;
            }
            else
            {
                c.V0 = 4u;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.A3 < 911 ? 1 : 0);
                    goto L1;
                }
                c.V0 = (uint)((int)c.A3 < 911 ? 1 : 0);
                goto L4;
            }
            c.V0 = (uint)((int)c.A3 < 113 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 34140u;
            }
            else
            {
                c.V0 = 34140u;
                c.V1 = m.ReadU32(c.S1 + 1700u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 4u;
                    goto L2;
                }
                c.V0 = 4u;
                m.WriteU8(c.S1 + 1928u, (byte)c.V0);
                goto L5;
            }
            c.V0 = (uint)m.ReadU8(c.S1 + 1925u);
            c.V0 = c.V0 & 12u;
            if (c.V0 == 0u)
            {
                c.V0 = 4u;
                goto L5;
            }
            c.V0 = 4u;
            m.WriteU8(c.S1 + 1928u, (byte)c.V0);
            goto L5;
        // State 4 resets to 0 at L2 only when A3 is below 455 and the word at +1700 exceeds 34140
        // (signed). All other cases go to L3.
        L1:
            c.V0 = (uint)((int)c.A3 < 455 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 34140u;
                goto L3;
            }
            c.V0 = 34140u;
            c.V1 = m.ReadU32(c.S1 + 1700u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                goto L3;
            }
        L2:
            m.WriteU8(c.S1 + 1928u, (byte)0);
            goto L5;
        // L3 keeps the state when the low two bits of +1925 are clear. A byte equal to 3 always
        // writes state 3, and any other nonzero value writes 3 only when A3 is at least 683: a
        // byte of 1 with A3 = 700 writes 3, with 600 it keeps 4.
        L3:
            c.V1 = (uint)m.ReadU8(c.S1 + 1925u);
            c.V0 = c.V1 & 3u;
            if (c.V0 == 0u)
            {
                c.A1 = 3u;
                goto L5;
            }
            c.A1 = 3u;
            if (c.V1 == c.A1)
            {
                c.V0 = (uint)((int)c.A3 < 683 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A3 < 683 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L5;
                }
            }
            m.WriteU8(c.S1 + 1928u, (byte)c.A1);
            goto L5;
        // States other than 3 and 4 become 4 when A3 is 911 or more. Below that they become 3 only
        // if the byte at +1925 is exactly 3.
        L4:
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                c.V0 = 4u;
                m.WriteU8(c.S1 + 1928u, (byte)c.V0);
                goto L5;
            }
            c.V1 = (uint)m.ReadU8(c.S1 + 1925u);
            if (c.V1 == c.V0)
            {
                m.WriteU8(c.S1 + 1928u, (byte)c.V1);
            }
        // Sets S4 from the signed word at +1700 with a dead band: 2277 or more gives 1, below
        // -2276 gives -1, and -2276..2276 gives 0. S4 = 0 forces S0 to 0 at L10, and S4 = -1
        // negates S0 at L14.
        L5:
            c.V1 = m.ReadU32(c.S1 + 1700u);
            c.V0 = (uint)((int)c.V1 < 2277 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.V1 < -2276 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < -2276 ? 1 : 0);
                c.S4 = 1u;
                goto L6;
            }
            if (c.V0 != 0u)
            {
                c.S4 = uint.MaxValue;
            }
        // Sets the threshold A2 used at L7. It is 682 unless the state is 3. In state 3, a
        // non-negative word at +1700 gives 113, a word at or below -34140 keeps 682, and values
        // between those interpolate.
        L6:
            c.V1 = (uint)m.ReadU8(c.S1 + 1928u);
            c.V0 = 3u;
            if (c.V1 != c.V0)
            {
                c.A2 = 682u;
            }
            else
            {
                c.A2 = 682u;
                c.A1 = m.ReadU32(c.S1 + 1700u);
                if ((int)c.A1 < 0)
                {
                    c.V0 = 4294901760u;
                }
                else
                {
                    c.V0 = 4294901760u;
                    c.A2 = 113u;
                    goto L7;
                }
                c.V0 = c.V0 | 31396u;
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = 64356352u;
                }
                else
                {
                    // Computes 113 - (568*w)/34140 without a divide. 568*w comes from shifts, and
                    // the high word of its product with 64411929, shifted right 9, is the
                    // quotient. Subtracting the sign bit truncates toward zero. w = -17070 gives
                    // quotient -284 and A2 = 397; w = -34139 gives -567 and A2 = 680.
                    c.V1 = 64356352u;
                    c.V1 = c.V1 | 55577u;
                    c.V0 = c.A1 << 3;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 - c.A1;
                    c.V0 = c.V0 << 3;
                    long limitProduct = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)limitProduct;
                    c.HI = (uint)(limitProduct >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T4 = c.HI;
                    c.V1 = (uint)((int)c.T4 >> 9);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = 113u;
                    c.A2 = c.V0 - c.V1;
                }
            }
        // Below the threshold, a word at +1700 under -2275 sets S6 = 1, otherwise S3 = 1. At or
        // above it, a word under 2277 sets S3 = -1, otherwise S6 = 1. Only one flag changes, so S3
        // stays 0 whenever S6 is set.
        L7:
            c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = m.ReadU32(c.S1 + 1700u);
                c.V0 = (uint)((int)c.V0 < -2275 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L8;
                }
                c.S3 = 1u;
                goto L10;
            }
            c.V0 = m.ReadU32(c.S1 + 1700u);
            c.V0 = (uint)((int)c.V0 < 2277 ? 1 : 0);
            if (c.V0 != 0u)
            {
                goto L9;
            }
        L8:
            c.S6 = 1u;
            goto L10;
        L9:
            c.S3 = uint.MaxValue;
        // An S4 of zero means the word at +1700 is in the dead band, so S0 is fixed at 0 and the
        // shaping below is skipped.
        L10:
            if (c.S4 != 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.S0 = 0u;
                goto L15;
            }
            if (c.S3 != c.V0)
            {
                c.V0 = (uint)((int)c.A0 < -227 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < -227 ? 1 : 0);
                // Squares four signed words into 64-bit HI:LO pairs and adds them with a manual
                // carry. The carry is set when the low sum is smaller than an addend, so
                // 0xFFFFFFFF + 2 = 1 carries. Shifting right 12 joins low>>12 with high<<20. A0
                // gets (w1576² + w1580²)>>12 and S2 gets (SP20² + SP24²)>>12, low words only.
                c.V0 = m.ReadU32(c.SP + 20u);
                long squareDx = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareDx;
                c.HI = (uint)(squareDx >> 32);
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = m.ReadU32(c.S1 + 1576u);
                long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareX;
                c.HI = (uint)(squareX >> 32);
                c.T1 = c.HI;
                c.T0 = c.LO;
                c.V0 = m.ReadU32(c.S1 + 1580u);
                long squareZ = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareZ;
                c.HI = (uint)(squareZ >> 32);
                c.T5 = c.HI;
                c.T4 = c.LO;
                c.V0 = m.ReadU32(c.SP + 24u);
                long squareDz = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareDz;
                c.HI = (uint)(squareDz >> 32);
                c.A1 = 6u;
                m.WriteU32(c.SP + 40u, c.T4);
                m.WriteU32(c.SP + 44u, c.T5);
                c.V0 = c.T0 + c.T4;
                c.A0 = (uint)(c.V0 < c.T4 ? 1 : 0);
                c.V1 = c.T1 + c.T5;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 >> 12;
                c.A0 = c.V1 << 20;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.A0 = c.V0;
                c.A3 = c.HI;
                c.A2 = c.LO;
                c.V0 = c.T2 + c.A2;
                c.T0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                c.V1 = c.T3 + c.A3;
                c.V1 = c.V1 + c.T0;
                c.V0 = c.V0 >> 12;
                c.A2 = c.V1 << 20;
                c.V0 = c.V0 | c.A2;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.S2 = c.V0;
                c.RA = 2147712072u;
                // The helper at 2148012680 takes that sum and A1 = 6. A result S0 below 5690 keeps
                // the table pair from +1608 at SP+32/SP+36. Otherwise a fresh pair is read from
                // the same tables, indexed by helper 2148014832 applied to the negated +1576 word
                // and the +1580 word. Both paths leave the negated first value in A1 and the
                // second in A0.
                Dispatcher.Call(c, m, 2148012680u);
                c.S0 = c.V0;
                c.V0 = (uint)((int)c.S0 < 5690 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = m.ReadU32(c.SP + 32u);
                    c.A0 = m.ReadU32(c.SP + 36u);
                }
                else
                {
                    c.A0 = m.ReadU32(c.S1 + 1576u);
                    c.A1 = m.ReadU32(c.S1 + 1580u);
                    c.A0 = 0u - c.A0;
                    c.RA = 2147712120u;
                    Dispatcher.Call(c, m, 2148014832u);
                    c.A0 = 2148073472u;
                    c.A0 = c.A0 + 12624u;
                    c.V0 = c.V0 & 4095u;
                    c.V0 = c.V0 << 1;
                    c.A0 = c.V0 + c.A0;
                    c.V1 = 2148073472u;
                    c.V1 = c.V1 + 14672u;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)m.ReadU16(c.A0);
                    c.A0 = (uint)(short)m.ReadU16(c.V0);
                    c.A1 = 0u - c.V1;
                }
                // Forms A0*SP20 + (-A1)*SP24 from low words and divides by 4096 toward zero. A
                // negative sum gets 4095 added first, so -1 gives 0 and -4097 gives -1 rather than
                // -2.
                c.V0 = m.ReadU32(c.SP + 20u);
                long crossX = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)crossX;
                c.HI = (uint)(crossX >> 32);
                c.A0 = c.LO;
                c.V1 = m.ReadU32(c.SP + 24u);
                c.V0 = 0u - c.A1;
                long crossZ = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)crossZ;
                c.HI = (uint)(crossZ >> 32);
                c.T0 = c.LO;
                c.V0 = c.A0 + c.T0;
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.V0 + 4095u;
                }
                c.V0 = (uint)((int)c.V0 >> 12);
                // S0 times that value is passed as a 64-bit operand in A0 (low) and A1 (high),
                // with S2 and its sign in A2/A3, to the helper at 2148032644. Its result goes to
                // 2147965532 with A1 = 1304.
                long scaledCross = (long)(int)c.S0 * (long)(int)c.V0;
                c.LO = (uint)scaledCross;
                c.HI = (uint)(scaledCross >> 32);
                c.A2 = c.S2;
                c.A1 = c.HI;
                c.A0 = c.LO;
                c.A3 = (uint)((int)c.S2 >> 31);
                c.RA = 2147712240u;
                Dispatcher.Call(c, m, 2148032644u);
                c.A0 = c.V0;
                c.A1 = 1304u;
                c.RA = 2147712252u;
                Dispatcher.Call(c, m, 2147965532u);
                c.V1 = c.V0;
                // The result is negated when the word at +1700 is zero or positive and kept when
                // it is negative.
                c.V0 = m.ReadU32(c.S1 + 1700u);
                if ((int)c.V0 >= 0)
                {
                    c.A0 = 0u - c.V1;
                }
                else
                {
                    c.A0 = 0u - c.V1;
                    c.A0 = c.V1;
                }
                // A2 becomes the word at +1612 divided by 128, truncated toward zero on both
                // signs. A negative word is negated, shifted and negated back, so -300 gives -2
                // and 300 gives 2.
                c.A2 = m.ReadU32(c.S1 + 1612u);
                if ((int)c.A2 >= 0)
                {
                    c.V0 = 0u - c.A2;
                }
                else
                {
                    c.V0 = 0u - c.A2;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    c.A2 = 0u - c.V0;
                    goto L11;
                }
                c.A2 = (uint)((int)c.A2 >> 7);
            // A positive A0 above A2 becomes S0 through the helper at 2147965292, fed A0 - A2 and
            // the S7+8 halfword; at or below A2, S0 stays 0. S5 equals S1, so S5+96 is the
            // record's own signed bound for S0.
            L11:
                if ((int)c.A0 <= 0)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        goto L12;
                    }
                    // Past the bound, FP gets (S0<<12)/bound; S0 = 600 with bound 400 gives 6144,
                    // used at L35. The helper at 2147880596 gets the byte at 2148204544-3536. If
                    // bit 2 of the halfword at its result+8 is clear, S0 is cut to the bound.
                    // Dividing 0x80000000 by -1 is special-cased, since C# throws
                    // OverflowException there.
                    c.A1 = (uint)(short)m.ReadU16(c.S7 + 8u);
                    c.A0 = c.A0 - c.A2;
                    c.RA = 2147712340u;
                    Dispatcher.Call(c, m, 2147965292u);
                    c.V1 = (uint)(short)m.ReadU16(c.S5 + 96u);
                    c.S0 = c.V0;
                    c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148204544u;
                        goto L12;
                    }
                    c.V0 = 2148204544u;
                    c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
                    c.V0 = c.S0 << 12;
                    if (c.V1 != 0u)
                    {
                        if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.FP = c.LO;
                    c.RA = 2147712384u;
                    Dispatcher.Call(c, m, 2147880596u);
                    c.V0 = (uint)m.ReadU16(c.V0 + 8u);
                    c.V0 = c.V0 & 4u;
                    if (c.V0 != 0u)
                    {
                        goto L12;
                    }
                    c.S0 = (uint)(short)m.ReadU16(c.S5 + 96u);
                    goto L12;
                }
                // A0 of zero leaves S0 at 0. A negative A0 below A2 gives S0 = -(((A2 - A0) *
                // S7+8)>>12) inline: an excess of 100 with a halfword of 2048 gives -50. Below
                // minus the bound, FP gets (50<<12)/bound, and S0 is clamped to minus the bound
                // unless the helper's flag bit 2 is set.
                if ((int)c.A0 >= 0)
                {
                    c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.A2 - c.A0;
                    }
                    else
                    {
                        c.V0 = c.A2 - c.A0;
                        c.V1 = (uint)(short)m.ReadU16(c.S7 + 8u);
                        long excessProduct = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)excessProduct;
                        c.HI = (uint)(excessProduct >> 32);
                        c.V1 = (uint)(short)m.ReadU16(c.S5 + 96u);
                        c.V0 = 0u - c.V1;
                        c.T4 = c.LO;
                        c.A1 = (uint)((int)c.T4 >> 12);
                        c.S0 = 0u - c.A1;
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2148204544u;
                        }
                        else
                        {
                            c.V0 = 2148204544u;
                            c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
                            c.V0 = c.A1 << 12;
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.FP = c.LO;
                            c.RA = 2147712504u;
                            Dispatcher.Call(c, m, 2147880596u);
                            c.V0 = (uint)m.ReadU16(c.V0 + 8u);
                            c.V0 = c.V0 & 4u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)m.ReadU16(c.S5 + 96u);
                                c.S0 = 0u - c.V0;
                            }
                        }
                    }
                }
            // Adds the mean of the signed halfwords at +1200 and +1304, halved toward zero by
            // adding the sign bit first: 100 and -301 give -100. S0 is then clamped to -512..512,
            // and each exit puts -1 in V0 for L14's compare.
            L12:
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 1200u);
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 1304u);
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.S0 = c.S0 + c.V0;
                c.V0 = (uint)((int)c.S0 < 513 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.S0 < -512 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.S0 < -512 ? 1 : 0);
                    c.S0 = 512u;
                    goto L13;
                }
                if (c.V0 == 0u)
                {
                    c.V0 = uint.MaxValue;
                    goto L14;
                }
                c.V0 = uint.MaxValue;
                c.S0 = 4294966784u;
                goto L14;
            }
            // When S3 is not 1, the signed L0 result decides S0 alone. Below -227 gives -341, 228
            // or more gives 341, and -227..227 goes to the helper at 2147965292 with A1 = 6153.
            if (c.V0 != 0u)
            {
                c.S0 = 4294966955u;
            }
            else
            {
                c.S0 = 4294966955u;
                c.V0 = (uint)((int)c.A0 < 228 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S0 = 341u;
                }
                else
                {
                    c.S0 = 341u;
                    c.A1 = 6153u;
                    c.RA = 2147712632u;
                    Dispatcher.Call(c, m, 2147965292u);
                    c.S0 = c.V0;
                }
            }
        L13:
            c.V0 = uint.MaxValue;
        // S4 is ±1 here, because S4 == 0 already left at L10. S4 = -1 negates S0, turning 200 into
        // -200.
        L14:
            if (c.S4 == c.V0)
            {
                c.S0 = 0u - c.S0;
            }
        // A byte of 5 at +1926 passes S0 to the helper at 2147710680 and exits via L36. Otherwise
        // the helper at 2147710564 gets S0 when the signed byte at +1117 is 2 or the +1926 byte is
        // nonzero.
        L15:
            c.A0 = (uint)m.ReadU8(c.S1 + 1926u);
            c.V0 = 5u;
            if (c.A0 != c.V0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 2147712680u;
                Dispatcher.Call(c, m, 2147710680u);
                goto L36;
            }
            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1117u);
            if (c.V1 == c.V0 || c.A0 != 0u)
            {
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 2147712724u;
                Dispatcher.Call(c, m, 2147710564u);
            }
            // Zeroes +1800, the halfwords at +1216, +1320, +1424 and +1528, and the mirrors at
            // +1552/+1554, before either branch writes new values. Irq.Poll runs between the
            // loop's stores.
            m.WriteU16(c.S1 + 1800u, (ushort)0);
            c.A0 = 0u;
            c.V1 = c.S1;
            while (true)
            {
                m.WriteU16(c.V1 + 1216u, (ushort)0);
                c.A0 = c.A0 + 1u;
                c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 104u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 104u;
            c.A3 = 1u;
            m.WriteU16(c.S1 + 1552u, (ushort)0);
            if (c.S3 != c.A3)
            {
                m.WriteU16(c.S1 + 1554u, (ushort)0);
            }
            else
            {
                m.WriteU16(c.S1 + 1554u, (ushort)0);
                c.S2 = 0u;
                // A byte of 4 at +1929 sets +1924 to 1 and uses 22760 for A1 and A2 with index 3.
                // A byte of 3 runs the pointer checks below. Any other value sets S2 = 1 and takes
                // L16. The byte at +1924 is cleared first on every route.
                c.V1 = (uint)m.ReadU8(c.S1 + 1929u);
                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    m.WriteU8(c.S1 + 1924u, (byte)0);
                }
                else
                {
                    m.WriteU8(c.S1 + 1924u, (byte)0);
                    c.A2 = 22760u;
                    c.A1 = c.A2;
                    c.S0 = 3u;
                    m.WriteU8(c.S1 + 1924u, (byte)c.A3);
                    goto L18;
                }
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148204544u;
                }
                else
                {
                    c.V0 = 2148204544u;
                    c.S2 = 1u;
                    goto L16;
                }
                // Reads a length through the pointer at 2148204544-27392+46388+16, and p from 24
                // bytes into the block addressed at 2149384192-31384. The word at +1540 becomes A1
                // and moves up one length when below half of it. With length 1000, 300 becomes
                // 1300 and 600 stays.
                c.V0 = c.V0 - 27392u;
                c.V1 = 46388u;
                c.V0 = c.V0 + c.V1;
                c.V1 = 2149384192u;
                c.A1 = m.ReadU32(c.S1 + 1540u);
                c.V1 = m.ReadU32(c.V1 - 31384u);
                c.V0 = m.ReadU32(c.V0 + 16u);
                c.V1 = m.ReadU32(c.V1 + 24u);
                c.A0 = m.ReadU32(c.V0);
                c.A2 = c.V1 + 4u;
                c.V0 = c.A0 >> 31;
                c.V0 = c.A0 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                c.V1 = m.ReadU32(c.V1);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A1 + c.A0;
                }
                // Below the word at p+64, A1/A2 become the capped words from +1936/+1940 with S0
                // from +1931. Otherwise, below p+104, both use 89902 with index 3. Otherwise,
                // below the word 40*n-96 bytes past p (n being the word at p), both use 89902,
                // index 1, and +1924 is set to 1. Failing all three, L16 loads +1936/+1940
                // uncapped.
                c.V0 = m.ReadU32(c.A2 + 60u);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                // Each word is capped at 116076 by a signed compare, so 120000 becomes 116076 and
                // 90000 stays.
                if (c.V0 != 0u)
                {
                    c.A2 = 65536u;
                    c.V1 = m.ReadU32(c.S1 + 1936u);
                    c.A2 = c.A2 | 50540u;
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 65536u;
                    }
                    else
                    {
                        c.A1 = 65536u;
                        c.A2 = c.V1;
                    }
                    c.V1 = m.ReadU32(c.S1 + 1940u);
                    c.A1 = c.A1 | 50540u;
                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        goto L17;
                    }
                    c.A1 = c.V1;
                    goto L17;
                }
                c.V0 = m.ReadU32(c.A2 + 100u);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S0 = 3u;
                }
                else
                {
                    c.S0 = 3u;
                    c.A2 = 65536u;
                    c.A2 = c.A2 | 24366u;
                    c.A1 = 65536u;
                    c.A1 = c.A1 | 24366u;
                    goto L18;
                }
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0 - 100u);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A2 = 65536u;
                }
                else
                {
                    c.A2 = 65536u;
                    c.A2 = c.A2 | 24366u;
                    c.A1 = 65536u;
                    c.A1 = c.A1 | 24366u;
                    c.S0 = 1u;
                    m.WriteU8(c.S1 + 1924u, (byte)c.A3);
                    goto L18;
                }
            L16:
                c.A2 = m.ReadU32(c.S1 + 1936u);
                c.A1 = m.ReadU32(c.S1 + 1940u);
            L17:
                c.S0 = (uint)m.ReadU8(c.S1 + 1931u);
            // L18 indexes a 4-byte word table at 2147745792+27684 by S0 only when S0 is below 5 as
            // unsigned. Negative and larger values go straight to L23 with +1800 still 0. Four
            // known entries run inline as L19–L22. Any other entry is called through
            // Dispatcher.Call, and the method returns without reaching L36.
            L18:
                c.V0 = (uint)(c.S0 < 5u ? 1 : 0);
                uint jumpTarget;
                if (c.V0 == 0u)
                {
                    c.V0 = 2147745792u;
                }
                else
                {
                    c.V0 = 2147745792u;
                    c.V0 = c.V0 + 27684u;
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    jumpTarget = c.V0;
                    if (jumpTarget <= 2147713156u)
                    {
                        if (jumpTarget == 2147713136u)
                        {
                            goto L19;
                        }
                        if (jumpTarget == 2147713156u)
                        {
                            goto L20;
                        }
                    }
                    else
                    {
                        if (jumpTarget == 2147713176u)
                        {
                            goto L21;
                        }
                        if (jumpTarget == 2147713264u)
                        {
                            goto L22;
                        }
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // L19–L21 call the helper at 2147710100 with the record, A1 and -8192, -4096 or
                // -2048 in A2. L21 first moves the value chosen for A2 into A1.
                L19:
                    c.A0 = c.S1;
                    c.A2 = 4294959104u;
                    c.RA = 2147713148u;
                    Dispatcher.Call(c, m, 2147710100u);
                    goto L23;
                L20:
                    c.A0 = c.S1;
                    c.A2 = 4294963200u;
                    c.RA = 2147713168u;
                    Dispatcher.Call(c, m, 2147710100u);
                    goto L23;
                L21:
                    c.A0 = c.S1;
                    c.A1 = c.A2;
                    c.A2 = 4294965248u;
                    c.RA = 2147713192u;
                    Dispatcher.Call(c, m, 2147710100u);
                    // Fills a zero SP+16 word with 5 when +1800 differs from 4096. When +1800
                    // equals 4096, it writes 4 if S0 is 1 and 3 otherwise. A nonzero word is kept.
                    c.V0 = m.ReadU32(c.SP + 16u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4096u;
                        goto L23;
                    }
                    c.V0 = 4096u;
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 1800u);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 5u;
                    }
                    else
                    {
                        c.V0 = 5u;
                        c.V0 = 1u;
                        if (c.S0 != c.V0)
                        {
                            c.V0 = 3u;
                        }
                        else
                        {
                            c.V0 = 3u;
                            c.V0 = 4u;
                            m.WriteU32(c.SP + 16u, c.V0);
                            goto L23;
                        }
                        m.WriteU32(c.SP + 16u, c.V0);
                        goto L23;
                    }
                    m.WriteU32(c.SP + 16u, c.V0);
                    goto L23;
                L22:
                    c.V0 = 4096u;
                    m.WriteU16(c.S1 + 1800u, (ushort)c.V0);
                }
            // Scales +1800 by the SP+28 factor as (value*factor)>>12, keeping 16 bits. A factor of
            // 2048 turns 4096 into 2048, and a factor of 4096 leaves it unchanged.
            L23:
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 1800u);
                c.T4 = m.ReadU32(c.SP + 28u);
                long throttleProduct = (long)(int)c.T4 * (long)(int)c.V0;
                c.LO = (uint)throttleProduct;
                c.HI = (uint)(throttleProduct >> 32);
                c.V1 = (uint)m.ReadU8(c.S1 + 1929u);
                c.T5 = c.LO;
                c.V0 = (uint)((int)c.T5 >> 12);
                m.WriteU16(c.S1 + 1800u, (ushort)c.V0);
                c.V0 = 3u;
                // Unless +1929 is 3, SP+16 values of 1, 2 or 5 clear S2. Zero, negatives, 3, 4 and
                // 6 or more keep it. S2 is nonzero only on the L16 route taken by other +1929
                // values.
                if (c.V1 != c.V0)
                {
                    c.V1 = m.ReadU32(c.SP + 16u);
                    if ((int)c.V1 <= 0)
                    {
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 5u;
                        }
                        else
                        {
                            c.V0 = 5u;
                            if (c.V1 != c.V0)
                            {
                                goto L24;
                            }
                        }
                        c.S2 = 0u;
                    }
                L24:
                    if (c.S2 != 0u)
                    {
                        // A zero halfword at +1898 goes to L28 with S2 = -1. Otherwise S0 and S2
                        // start at -1. The helpers at 2147706948 and 2147707024 replace them only
                        // when the bytes at +1901 and +1902 are zero. Both helpers take the +1929
                        // byte, the +1930 byte and the +1540 word.
                        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1898u);
                        if (c.V0 == 0u)
                        {
                            c.S2 = uint.MaxValue;
                        }
                        else
                        {
                            c.S2 = uint.MaxValue;
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1901u);
                            c.S3 = (uint)m.ReadU8(c.S1 + 1929u);
                            if (c.V0 != 0u)
                            {
                                c.S0 = c.S2;
                            }
                            else
                            {
                                c.S0 = c.S2;
                                c.A1 = (uint)m.ReadU8(c.S1 + 1930u);
                                c.A2 = m.ReadU32(c.S1 + 1540u);
                                c.A0 = c.S3;
                                c.RA = 2147713408u;
                                Dispatcher.Call(c, m, 2147706948u);
                                c.S0 = c.V0;
                            }
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1902u);
                            if (c.V0 == 0u)
                            {
                                c.A1 = (uint)m.ReadU8(c.S1 + 1930u);
                                c.A2 = m.ReadU32(c.S1 + 1540u);
                                c.A0 = c.S3;
                                c.RA = 2147713444u;
                                Dispatcher.Call(c, m, 2147707024u);
                                c.S2 = c.V0;
                            }
                            // The byte at +1932 orders the candidates passed to the helper at
                            // 2147706796: a value of 2 tries S2 first, all others try S0 first. A
                            // candidate fails if negative, or if SP+16 is 3 (for S0) or 4 (for
                            // S2). For orders 1 and 2 the first check tests only the sign. Both
                            // failing leads to L28.
                            c.V1 = (uint)m.ReadU8(c.S1 + 1932u);
                            c.V0 = 1u;
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 2u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                if ((int)c.S0 < 0)
                                {
                                    c.A0 = c.S1;
                                    goto L26;
                                }
                                c.A0 = c.S1;
                                goto L25;
                            }
                            if (c.V1 == c.V0)
                            {
                                if ((int)c.S2 >= 0)
                                {
                                    c.A0 = c.S1;
                                    goto L27;
                                }
                                c.A0 = c.S1;
                            }
                            if ((int)c.S0 < 0)
                            {
                                c.V0 = 3u;
                                goto L26;
                            }
                            c.V0 = 3u;
                            c.V1 = m.ReadU32(c.SP + 16u);
                            if (c.V1 == c.V0)
                            {
                                c.A0 = c.S1;
                                goto L26;
                            }
                            c.A0 = c.S1;
                        L25:
                            c.A1 = c.S0;
                            c.RA = 2147713528u;
                            Dispatcher.Call(c, m, 2147706796u);
                            goto L33;
                        L26:
                            if ((int)c.S2 < 0)
                            {
                                c.V0 = 4u;
                                goto L28;
                            }
                            c.V0 = 4u;
                            c.V1 = m.ReadU32(c.SP + 16u);
                            if (c.V1 == c.V0)
                            {
                                c.A0 = c.S1;
                                goto L28;
                            }
                            c.A0 = c.S1;
                        L27:
                            c.A1 = c.S2;
                            c.RA = 2147713568u;
                            Dispatcher.Call(c, m, 2147706796u);
                            goto L33;
                        }
                    // Scales +1800 by (4096 - the +1898 halfword)>>12. A halfword of 1024 turns
                    // 2048 into 1536.
                    L28:
                        c.V0 = 4096u;
                        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1898u);
                        c.A0 = (uint)(short)m.ReadU16(c.S1 + 1800u);
                        c.V0 = c.V0 - c.V1;
                        long reducedThrottle = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)reducedThrottle;
                        c.HI = (uint)(reducedThrottle >> 32);
                        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1901u);
                        c.T4 = c.LO;
                        c.V0 = (uint)((int)c.T4 >> 12);
                        m.WriteU16(c.S1 + 1800u, (ushort)c.V0);
                        // Sums the signed bytes at +1900..+1904. A zero sum asks the helper at
                        // 2147707100 (the +1929 byte, A1 = 0) for a value. A result of -1 ends at
                        // L33; anything else is applied at L31.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1900u);
                        c.A0 = (uint)(sbyte)m.ReadU8(c.S1 + 1902u);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1903u);
                        c.A0 = (uint)(sbyte)m.ReadU8(c.S1 + 1904u);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        if (c.V0 != 0u)
                        {
                            c.A1 = 0u;
                        }
                        else
                        {
                            c.A1 = 0u;
                            c.A0 = (uint)m.ReadU8(c.S1 + 1929u);
                            c.RA = 2147713664u;
                            Dispatcher.Call(c, m, 2147707100u);
                            c.A1 = c.V0;
                            goto L30;
                        }
                        // Continues only when exactly one of +1903 and +1904 is nonzero. V1 ends 0
                        // when both are clear and A1 ends 1 when both are set (unsigned 0 < S0
                        // means S0 != 0); either case goes to L33.
                        c.V0 = c.V1;
                        if (c.V0 == 0u)
                        {
                            c.S0 = c.A0;
                        }
                        else
                        {
                            c.S0 = c.A0;
                            c.A1 = (uint)(c.A1 < c.S0 ? 1 : 0);
                        }
                        if (c.V0 != 0u)
                        {
                            c.V1 = 0u;
                        }
                        else
                        {
                            c.V1 = 0u;
                            if (c.S0 == 0u)
                            {
                                goto L29;
                            }
                        }
                        c.V1 = 1u;
                    L29:
                        if (c.V1 == 0u || c.A1 != 0u)
                        {
                            goto L33;
                        }
                        // If +1903 is set and SP+16 is not 4, the helper at 2147707024 runs, and a
                        // result other than -1 goes to L31. If +1904 is set and SP+16 is not 3,
                        // the helper at 2147706948 runs instead, with the same -1 rule. All other
                        // cases end at L33.
                        c.S2 = (uint)m.ReadU8(c.S1 + 1929u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 4u;
                        }
                        else
                        {
                            c.V0 = 4u;
                            c.V1 = m.ReadU32(c.SP + 16u);
                            if (c.V1 != c.V0)
                            {
                                c.A1 = (uint)m.ReadU8(c.S1 + 1930u);
                                c.A2 = m.ReadU32(c.S1 + 1540u);
                                c.A0 = c.S2;
                                c.RA = 2147713768u;
                                Dispatcher.Call(c, m, 2147707024u);
                                c.A1 = c.V0;
                                c.V0 = uint.MaxValue;
                                if (c.A1 != c.V0)
                                {
                                    goto L31;
                                }
                            }
                        }
                        if (c.S0 == 0u)
                        {
                            c.V0 = 3u;
                            goto L33;
                        }
                        c.V0 = 3u;
                        c.V1 = m.ReadU32(c.SP + 16u);
                        if (c.V1 == c.V0)
                        {
                            goto L33;
                        }
                        c.A1 = (uint)m.ReadU8(c.S1 + 1930u);
                        c.A2 = m.ReadU32(c.S1 + 1540u);
                        c.A0 = c.S2;
                        c.RA = 2147713824u;
                        Dispatcher.Call(c, m, 2147706948u);
                        c.A1 = c.V0;
                    L30:
                        c.V0 = uint.MaxValue;
                        if (c.A1 == c.V0)
                        {
                            goto L33;
                        }
                    L31:
                        c.A0 = c.S1;
                        c.RA = 2147713848u;
                        Dispatcher.Call(c, m, 2147706796u);
                    }
                }
                else
                {
                    // With +1929 at 3, +1800 is halved when +1903 and +1901 are both nonzero, or
                    // when +1904 and +1902 are both nonzero.
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1903u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1901u);
                        if (c.V0 != 0u)
                        {
                            goto L32;
                        }
                    }
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1904u);
                    if (c.V0 == 0u)
                    {
                        goto L33;
                    }
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1902u);
                    if (c.V0 == 0u)
                    {
                        goto L33;
                    }
                // Halves toward zero by sign-extending and adding the sign bit before the shift,
                // so -5 gives -2 and 5 gives 2.
                L32:
                    c.V0 = (uint)m.ReadU16(c.S1 + 1800u);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    m.WriteU16(c.S1 + 1800u, (ushort)c.V1);
                }
            // Mirrors +1216 into +1554 and +1800 into +1552. When +1117 is 2 or +1926 is nonzero,
            // the byte at 528482304 + 4*index + 868 is cleared. The index is the SP+92 argument,
            // so index 2 gives +876.
            L33:
                c.V1 = (uint)m.ReadU16(c.S1 + 1216u);
                c.V0 = (uint)m.ReadU16(c.S1 + 1800u);
                m.WriteU16(c.S1 + 1554u, (ushort)c.V1);
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1117u);
                m.WriteU16(c.S1 + 1552u, (ushort)c.V0);
                c.V0 = 2u;
                if (c.V1 != c.V0)
                {
                    c.V0 = (uint)m.ReadU8(c.S1 + 1926u);
                    if (c.V0 == 0u)
                    {
                        goto L35;
                    }
                }
                c.T5 = m.ReadU32(c.SP + 92u);
                c.V1 = 528482304u;
                c.V0 = c.T5 << 2;
                c.V0 = c.V0 + c.V1;
                m.WriteU8(c.V0 + 868u, (byte)0);
                goto L35;
            }
            c.V0 = uint.MaxValue;
            if (c.S3 != c.V0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.T4 = m.ReadU32(c.SP + 92u);
                c.V1 = c.T4 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = 4096u;
                m.WriteU8(c.V1 + 868u, (byte)c.A3);
                m.WriteU16(c.S1 + 1800u, (ushort)c.V0);
                goto L34;
            }
            c.T5 = m.ReadU32(c.SP + 92u);
            c.V1 = 528482304u;
            c.V0 = c.T5 << 2;
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.V0 + 868u, (byte)0);
            m.WriteU16(c.S1 + 1800u, (ushort)0);
        // Writes S6<<12, which is 0 or 4096, to the four halfwords from +1216, then mirrors +1800
        // and +1216.
        L34:
            c.A1 = c.S6 << 12;
            c.A0 = 0u;
            c.V1 = c.S1;
            while (true)
            {
                m.WriteU16(c.V1 + 1216u, (ushort)c.A1);
                c.A0 = c.A0 + 1u;
                c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 104u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 104u;
            c.V0 = (uint)m.ReadU16(c.S1 + 1800u);
            c.V1 = (uint)m.ReadU16(c.S1 + 1216u);
            m.WriteU16(c.S1 + 1552u, (ushort)c.V0);
            m.WriteU16(c.S1 + 1554u, (ushort)c.V1);
        // Runs only when FP holds a bound ratio and the byte at +1560 is 2 or more. With d = FP -
        // 4096, +1800 is scaled by 4096 - ((S7+10)*d>>12), and +1216 gains (S7+12)*d>>12. For
        // example, FP 6144 with both halfwords 2048 turns 4000 into 3000 and 1000 into 2024.
        L35:
            if (c.FP != 0u)
            {
                c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)(short)m.ReadU16(c.S7 + 10u);
                    c.A0 = c.FP - 4096u;
                    long throttleFactor = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)throttleFactor;
                    c.HI = (uint)(throttleFactor >> 32);
                    c.V0 = 4096u;
                    c.T4 = c.LO;
                    c.V1 = (uint)((int)c.T4 >> 12);
                    c.V1 = c.V0 - c.V1;
                    // A negative factor becomes 0, so +1800 is zeroed rather than flipped in sign.
                    if ((int)c.V1 < 0)
                    {
                        c.V1 = 0u;
                    }
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 1800u);
                    long scaledThrottle = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)scaledThrottle;
                    c.HI = (uint)(scaledThrottle >> 32);
                    c.T4 = c.LO;
                    c.V0 = (uint)((int)c.T4 >> 12);
                    m.WriteU16(c.S1 + 1800u, (ushort)c.V0);
                    m.WriteU16(c.S1 + 1552u, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.S7 + 12u);
                    long brakeFactor = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)brakeFactor;
                    c.HI = (uint)(brakeFactor >> 32);
                    c.V0 = (uint)m.ReadU16(c.S1 + 1216u);
                    c.T4 = c.LO;
                    c.A0 = (uint)((int)c.T4 >> 12);
                    c.V0 = c.V0 + c.A0;
                    c.A1 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // The new value is tested as signed 16-bit and capped at 4096 before the
                    // four-halfword loop and the +1554 mirror. There is no lower cap.
                    c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0u;
                    }
                    else
                    {
                        c.A0 = 0u;
                        c.A1 = 4096u;
                    }
                    c.V1 = c.S1;
                    while (true)
                    {
                        m.WriteU16(c.V1 + 1216u, (ushort)c.A1);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 104u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 104u;
                    m.WriteU16(c.S1 + 1554u, (ushort)c.A1);
                }
            }
        // The early exits for +1926 values 6 and 5 also land here, where the spilled registers are
        // reloaded and the frame released.
        L36:
            c.RA = m.ReadU32(c.SP + 84u);
            c.FP = m.ReadU32(c.SP + 80u);
            c.S7 = m.ReadU32(c.SP + 76u);
            c.S6 = m.ReadU32(c.SP + 72u);
            c.S5 = m.ReadU32(c.SP + 68u);
            c.S4 = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
        }
    }
}
