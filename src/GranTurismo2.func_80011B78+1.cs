/*
 * Evaluates three fixed-point polynomials in a parameter held in T1 for one 56-byte record, and
 * writes the three 32-bit results to S2, S2+4 and S2+8. The record is chosen by S0 from a table at
 * S1, and every coefficient is read relative to T0 = S1 + 56·S0 + 4. The parameter is widened by
 * 12 bits. Its square and cube come from signed 64-bit multiplies, each brought back to scale by a
 * 24-bit right shift. Each output is a base word plus ((c3·t³ + c2·t² + c1·t) × scale) >> 24. Both
 * methods then reload RA and S0–S4 from a 48-byte stack frame and release it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Entry that tests V0 to choose the parameter. It reads T1, V0, S0, S1, S2 and SP. Its
        /// results are the three words stored through S2, and it overwrites T0–T9, A0–A3, V0, V1,
        /// HI and LO along the way. A 48-byte frame holding the saved registers must already be at
        /// SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B78(CpuContext c, IMemory m)
        {
            // 80011b7c
            if (c.V0 != 0u) {
            // Scales the parameter by 4096, so 2048 becomes 8388608. Only 32 bits are kept, so an
            // input of 2^19 or more wraps before the signed multiplies read it.
            c.T1 = c.T1 << 12;
        } else
            //  80011b94
            {
                // The shifted value is overwritten at once. T1 ends as 4096 << 12 = 2^24, which
                // the >> 24 rescaling treats as one: (2^24 · 2^24) >> 24 = 2^24, so t² and t³ also
                // equal 2^24. Each output then reduces to base + ((c3 + c2 + c1) · scale) >> 24.
                c.T1 = c.T1 << 12;
                c.T1 = 4096u;
                c.T1 = c.T1 << 12;
            }
            //  80011ba4
            long tmp_1 = (long)(int)c.T1 * (long)(int)c.T1;
            c.LO = (uint)tmp_1;
            c.HI = (uint)(tmp_1 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            // Copies the 64-bit product into the frame's scratch slot at SP+16..23. Each later
            // product copy overwrites the same slot.
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            // T4 is the low 32 bits of (HI:LO) >> 24: the top byte of LO joined with HI shifted
            // left by 8. Example: t = 2^23 gives a product of 2^46, so HI = 0x4000, LO = 0 and T4
            // = 0x400000 = 2^22.
            c.T4 = c.T8 >> 24;
            c.V0 = c.T9 << 8;
            c.T4 = c.T4 | c.V0;
            c.T5 = (uint)((int)c.T9 >> 24);
            // Forms t³ = (t² · t) >> 24 into T6 with the same split of the product words.
            long tmp_2 = (long)(int)c.T4 * (long)(int)c.T1;
            c.LO = (uint)tmp_2;
            c.HI = (uint)(tmp_2 >> 32);
            // Builds the record offset with shifts instead of a multiply: ((S0·8 − S0)·8) + 4 =
            // 56·S0 + 4. For S0 = 2 this gives 16 − 2 = 14, then 112, then 116, so T0 = S1 + 116.
            c.T0 = c.S0 << 3;
            c.T0 = c.T0 - c.S0;
            c.T0 = c.T0 << 3;
            c.T0 = c.T0 + 4u;
            c.T0 = c.S1 + c.T0;
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.T6 = c.T8 >> 24;
            c.V0 = c.T9 << 8;
            c.T6 = c.T6 | c.V0;
            c.T7 = (uint)((int)c.T9 >> 24);
            // First component: the coefficient at T0+20 times t³, later rescaled into A1:A0.
            c.V0 = m.ReadU32(c.T0 + 20u);
            long tmp_3 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_3;
            c.HI = (uint)(tmp_3 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            // The coefficient at T0+24 times t², and then (at T0+28) the coefficient times t. Both
            // products are rescaled by >> 24 further down.
            c.V0 = m.ReadU32(c.T0 + 24u);
            long tmp_4 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_4;
            c.HI = (uint)(tmp_4 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 28u);
            long tmp_5 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_5;
            c.HI = (uint)(tmp_5 >> 32);
            // The scale word at T0+16 is shared by all three components. A3 = 0 serves as its
            // upper word in the 64-by-32 multiply below.
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            c.S0 = c.T9 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T9 >> 24);
            // 64-bit add of c2·t² into A1:A0. The unsigned compare sets S0 to 1 when the low-word
            // sum wrapped. Example: 0xFFFFFFFF + 1 gives 0, and since 0 < 1 a carry of 1 goes into
            // A1.
            c.A0 = c.A0 + c.V0;
            c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.S0;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.S0 = c.T3 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T3 >> 24);
            // Adds c1·t with the same carry step, leaving the 64-bit sum S = c3·t³ + c2·t² + c1·t
            // in A1:A0.
            c.A0 = c.A0 + c.V0;
            c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T2;
            // Multiplies S by the scale and keeps the low 64 bits. The full unsigned low-word
            // product is taken first. The low words of scale·A1 and A0·A3 (zero, since A3 = 0) are
            // then added into the high word.
            ulong tmp_6 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_6;
            c.HI = (uint)(tmp_6 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_7 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_7;
            c.HI = (uint)(tmp_7 >> 32);
            c.T2 = c.LO;
            long tmp_8 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_8;
            c.HI = (uint)(tmp_8 >> 32);
            c.V1 = c.V1 + c.T2;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            // The output is the base word at T0+4 plus the low 32 bits of (S·scale) >> 24, stored
            // at S2. The final add wraps on overflow.
            c.A0 = m.ReadU32(c.T0 + 4u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.S2, c.A0);
            // Second component: the same sequence with coefficients at T0+32, +36 and +40, the
            // same scale, and the base at T0+8, storing to S2+4.
            c.V0 = m.ReadU32(c.T0 + 32u);
            long tmp_9 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_9;
            c.HI = (uint)(tmp_9 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = m.ReadU32(c.T0 + 36u);
            long tmp_10 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_10;
            c.HI = (uint)(tmp_10 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 40u);
            long tmp_11 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_11;
            c.HI = (uint)(tmp_11 >> 32);
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            // S0 serves here as a carry temporary. The caller's S0 is only read back from the
            // stack at the end.
            c.S0 = c.T9 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T9 >> 24);
            c.A0 = c.A0 + c.V0;
            c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.S0;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.S0 = c.T3 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T2;
            ulong tmp_12 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_12;
            c.HI = (uint)(tmp_12 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_13 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_13;
            c.HI = (uint)(tmp_13 >> 32);
            c.T2 = c.LO;
            long tmp_14 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_14;
            c.HI = (uint)(tmp_14 >> 32);
            c.V1 = c.V1 + c.T2;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.T0 + 8u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.S2 + 4u, c.A0);
            // Third component: coefficients at T0+44, +48 and +52, base at T0+12, result to S2+8.
            c.V0 = m.ReadU32(c.T0 + 44u);
            long tmp_15 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_15;
            c.HI = (uint)(tmp_15 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = m.ReadU32(c.T0 + 48u);
            long tmp_16 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_16;
            c.HI = (uint)(tmp_16 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 52u);
            long tmp_17 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_17;
            c.HI = (uint)(tmp_17 >> 32);
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            // T1 is not read again after the multiply at T0+52, so it serves as the carry
            // temporary from here on.
            c.T1 = c.T9 << 8;
            c.V0 = c.V0 | c.T1;
            c.V1 = (uint)((int)c.T9 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T1;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.T1 = c.T3 << 8;
            c.V0 = c.V0 | c.T1;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T1;
            ulong tmp_18 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_18;
            c.HI = (uint)(tmp_18 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_19 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_19;
            c.HI = (uint)(tmp_19 >> 32);
            c.T1 = c.LO;
            long tmp_20 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_20;
            c.HI = (uint)(tmp_20 >> 32);
            c.V1 = c.V1 + c.T1;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.T0 + 12u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.S2 + 8u, c.A0);
            // Reloads RA and S4 down to S0 from SP+44 down to SP+24, then pops the 48-byte frame.
            // S0, S1 and S2 therefore leave with their saved values rather than the temporaries
            // used above.
            c.RA = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP+48u;
        }
        /// <summary>
        /// Second entry performing the same computation as func_80011B78's nonzero-V0 path. V0 is
        /// never tested, so the caller's T1 is always the parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B84(CpuContext c, IMemory m)
        {
            // 80011b84
            c.T1 = c.T1 << 12;
            long tmp_1 = (long)(int)c.T1 * (long)(int)c.T1;
            c.LO = (uint)tmp_1;
            c.HI = (uint)(tmp_1 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.T4 = c.T8 >> 24;
            c.V0 = c.T9 << 8;
            c.T4 = c.T4 | c.V0;
            c.T5 = (uint)((int)c.T9 >> 24);
            long tmp_2 = (long)(int)c.T4 * (long)(int)c.T1;
            c.LO = (uint)tmp_2;
            c.HI = (uint)(tmp_2 >> 32);
            // T0 = S1 + 56·S0 + 4 again. S0 must be read before it is reused as a carry temporary
            // below.
            c.T0 = c.S0 << 3;
            c.T0 = c.T0 - c.S0;
            c.T0 = c.T0 << 3;
            c.T0 = c.T0 + 4u;
            c.T0 = c.S1 + c.T0;
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.T6 = c.T8 >> 24;
            c.V0 = c.T9 << 8;
            c.T6 = c.T6 | c.V0;
            c.T7 = (uint)((int)c.T9 >> 24);
            c.V0 = m.ReadU32(c.T0 + 20u);
            long tmp_3 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_3;
            c.HI = (uint)(tmp_3 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = m.ReadU32(c.T0 + 24u);
            long tmp_4 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_4;
            c.HI = (uint)(tmp_4 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 28u);
            long tmp_5 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_5;
            c.HI = (uint)(tmp_5 >> 32);
            // The scale at T0+16 is reloaded before each component, so all three use the same
            // memory word.
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            c.S0 = c.T9 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T9 >> 24);
            c.A0 = c.A0 + c.V0;
            c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.S0;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.S0 = c.T3 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T2;
            ulong tmp_6 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_6;
            c.HI = (uint)(tmp_6 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_7 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_7;
            c.HI = (uint)(tmp_7 >> 32);
            c.T2 = c.LO;
            long tmp_8 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_8;
            c.HI = (uint)(tmp_8 >> 32);
            c.V1 = c.V1 + c.T2;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.T0 + 4u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            // Writes the first result through S2 before S2 is reloaded from the stack at the end.
            m.WriteU32(c.S2, c.A0);
            c.V0 = m.ReadU32(c.T0 + 32u);
            long tmp_9 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_9;
            c.HI = (uint)(tmp_9 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = m.ReadU32(c.T0 + 36u);
            long tmp_10 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_10;
            c.HI = (uint)(tmp_10 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 40u);
            long tmp_11 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_11;
            c.HI = (uint)(tmp_11 >> 32);
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            c.S0 = c.T9 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T9 >> 24);
            c.A0 = c.A0 + c.V0;
            c.S0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.S0;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.S0 = c.T3 << 8;
            c.V0 = c.V0 | c.S0;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T2 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T2;
            ulong tmp_12 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_12;
            c.HI = (uint)(tmp_12 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_13 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_13;
            c.HI = (uint)(tmp_13 >> 32);
            c.T2 = c.LO;
            long tmp_14 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_14;
            c.HI = (uint)(tmp_14 >> 32);
            c.V1 = c.V1 + c.T2;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.T0 + 8u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            // Second result, using the base at T0+8.
            m.WriteU32(c.S2 + 4u, c.A0);
            c.V0 = m.ReadU32(c.T0 + 44u);
            long tmp_15 = (long)(int)c.V0 * (long)(int)c.T6;
            c.LO = (uint)tmp_15;
            c.HI = (uint)(tmp_15 >> 32);
            c.A1 = c.HI;
            c.A0 = c.LO;
            c.V0 = m.ReadU32(c.T0 + 48u);
            long tmp_16 = (long)(int)c.V0 * (long)(int)c.T4;
            c.LO = (uint)tmp_16;
            c.HI = (uint)(tmp_16 >> 32);
            c.T9 = c.HI;
            c.T8 = c.LO;
            m.WriteU32(c.SP + 16u, c.T8);
            m.WriteU32(c.SP + 20u, c.T9);
            c.V0 = m.ReadU32(c.T0 + 52u);
            long tmp_17 = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)tmp_17;
            c.HI = (uint)(tmp_17 >> 32);
            c.A2 = m.ReadU32(c.T0 + 16u);
            c.A3 = 0u;
            c.A0 = c.A0 >> 24;
            c.V0 = c.A1 << 8;
            c.A0 = c.A0 | c.V0;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.V0 = c.T8 >> 24;
            c.T1 = c.T9 << 8;
            c.V0 = c.V0 | c.T1;
            c.V1 = (uint)((int)c.T9 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T1;
            c.T3 = c.HI;
            c.T2 = c.LO;
            c.V0 = c.T2 >> 24;
            c.T1 = c.T3 << 8;
            c.V0 = c.V0 | c.T1;
            c.V1 = (uint)((int)c.T3 >> 24);
            c.A0 = c.A0 + c.V0;
            c.T1 = (uint)(c.A0 < c.V0 ? 1 : 0);
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 + c.T1;
            ulong tmp_18 = (ulong)c.A2 * (ulong)c.A0;
            c.LO = (uint)tmp_18;
            c.HI = (uint)(tmp_18 >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long tmp_19 = (long)(int)c.A2 * (long)(int)c.A1;
            c.LO = (uint)tmp_19;
            c.HI = (uint)(tmp_19 >> 32);
            c.T1 = c.LO;
            long tmp_20 = (long)(int)c.A0 * (long)(int)c.A3;
            c.LO = (uint)tmp_20;
            c.HI = (uint)(tmp_20 >> 32);
            c.V1 = c.V1 + c.T1;
            c.A0 = c.LO;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.T0 + 12u);
            c.V0 = c.V0 >> 24;
            c.A1 = c.V1 << 8;
            c.V0 = c.V0 | c.A1;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A0 = c.A0 + c.V0;
            // Third result, using the base at T0+12 and the coefficients at T0+44..52.
            m.WriteU32(c.S2 + 8u, c.A0);
            // Same epilogue as the other entry: six saved words come back from SP+24..44 and SP
            // grows by 48.
            c.RA = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP+48u;
        }
    }
}
