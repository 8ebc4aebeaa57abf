/*
 * Evaluates a cubic polynomial in a clamped parameter for three components and stores the three
 * 32-bit results at S2, S2+4 and S2+8. The coefficients come from a table entry chosen by S0 in
 * the table at S1. func_80011B68 takes the parameter from T1; func_80011B64 forces it to zero, so
 * it writes just the three base words of the entry. Both clamp the parameter to 0..0x1000 and
 * shift it to 24 fractional bits, then build its square and cube as 64-bit products shifted right
 * by 24. For each component they weight those powers by three coefficients, scale the sum by a
 * shared word and add a base word. Both finish by reloading RA and S0–S4 from the 0x30-byte frame
 * at SP and popping it, so SP must point at that saved frame on entry.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry with the parameter fixed at zero: t, t² and t³ all become 0, every weighted sum and
    /// scaled product is 0, and S2, S2+4 and S2+8 receive the words at T0+4, T0+8 and T0+0xC
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011B64(CpuContext c, IMemory m)
    {
        c.T1 = 0u;
        // V0 is computed before the sign test because the else-if branch reads it. Negative inputs
        // clamp to 0, inputs below 0x1000 keep their value, and larger ones become 0x1000. Each
        // case then shifts left 12, so t carries 24 fractional bits (0x1000 becomes 0x1000000).
        c.V0 = ((int)c.T1 < 0x1000 ? 1u : 0u);
        if ((int)c.T1 < 0)
        {
            c.T1 = 0u;
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        else if (c.V0 != 0)
        {
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        else
        {
            c.T1 = (uint)(c.T1 << 0x0000000C);
            // Out-of-range case: the shifted input is discarded and t is capped at 0x1000 << 12 =
            // 0x1000000.
            c.T1 = 0x00001000u;
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        {
            // Square of t as a signed 64-bit product; t is at most 0x1000000, so t² is at most
            // 2^48 and cannot overflow.
            long pair = (long)(int)c.T1 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        // (LO >> 24) | (HI << 8) is the low word of the 64-bit product shifted right 24, which
        // restores 24 fractional bits. With t = 0x800000 (one half), t² = 0x400000000000 and T4 =
        // 0x400000 (one quarter).
        c.T4 = (uint)(c.T8 >> 0x00000018);
        c.V0 = (uint)(c.T9 << 0x00000008);
        c.T4 = c.T4 | c.V0;
        c.T5 = (uint)((int)c.T9 >> 0x00000018);
        {
            // Cube: t² times t, renormalised the same way into T6; with t = 0x800000 this gives
            // 0x200000 (one eighth).
            long pair = (long)(int)c.T4 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        // T0 = S1 + S0*56 + 4, built as ((S0*8 − S0)*8) + 4; e.g. S0 = 2 gives S1 + 116. It must
        // be formed here, before S0 is reused as carry scratch below. Every coefficient, scale and
        // base is then read at a fixed offset from T0.
        c.T0 = (uint)((c.S0 << 0x00000003) - c.S0);
        c.T0 = (uint)((c.T0 << 0x00000003) + (uint)(short)0x00000004);
        c.T0 = (uint)(c.S1 + c.T0);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.T6 = (uint)(c.T8 >> 0x00000018);
        c.V0 = (uint)(c.T9 << 0x00000008);
        c.T6 = c.T6 | c.V0;
        c.T7 = (uint)((int)c.T9 >> 0x00000018);
        // First component: the coefficient at T0+0x14 multiplies t³, and the product is kept as a
        // 64-bit pair in A1:A0.
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000014));
        {
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        // The coefficient at T0+0x18 multiplies t²; the one at T0+0x1C then multiplies t.
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000018));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x0000001C));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        // A2 is the scale word at T0+0x10, shared by all three components; A3 = 0 acts as its high
        // word in the wide multiply below.
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        // Shift the t³ term right 24 into A1:A0 (low word from both halves, high word by
        // arithmetic shift), then do the same to the t² term into V1:V0 and add the two.
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        c.S0 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        // An unsigned compare detects carry out of the low-word add. If A0 ends below the addend
        // V0, the low sum wrapped, so 1 is added into the high word.
        c.S0 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        // The t term is shifted and added with the same carry step, giving the 64-bit sum c3·t³ +
        // c2·t² + c1·t, each term with 24 fractional bits.
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.S0 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        {
            // A 64-by-32 multiply built from 32-bit pieces. Unsigned A2·A0 gives the low word and
            // a first high part, then the low words of A2·A1 and A0·A3 are added into the high
            // word. With A3 = 0 the last term is zero, so the scale acts as an unsigned 32-bit
            // value, and bits above 64 are dropped.
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T2 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        // Base word for the first output; the scaled sum is shifted right 24 and only its low 32
        // bits are added, with 32-bit wraparound, before the store to S2.
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x00000004));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.S2, c.A0);
        // Second component: coefficients at T0+0x20, 0x24 and 0x28, the same scale, base at T0+8,
        // result to S2+4.
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000020));
        {
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000024));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000028));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        c.S0 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.S0 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.S0 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        {
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T2 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x00000008));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        m.WriteU32((uint)(c.S2 + (short)0x00000004), c.A0);
        // Third component: coefficients at T0+0x2C, 0x30 and 0x34, base at T0+0xC, result to S2+8.
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x0000002C));
        {
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000030));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000034));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        // t was last read in the T0+0x34 product, so T1 is now free to serve as carry scratch in
        // place of S0.
        c.T1 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.T1 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        {
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T1 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T1;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x0000000C));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        m.WriteU32((uint)(c.S2 + (short)0x00000008), c.A0);
        // Reload RA and S0–S4 from SP+0x18..0x2C, which undoes the scratch use of S0 and T1's
        // neighbours, then release the 0x30-byte frame. RA is only loaded; this method does not
        // jump to it.
        c.RA = m.ReadU32((uint)(c.SP + (short)0x0000002C));
        c.S4 = m.ReadU32((uint)(c.SP + (short)0x00000028));
        c.S3 = m.ReadU32((uint)(c.SP + (short)0x00000024));
        c.S2 = m.ReadU32((uint)(c.SP + (short)0x00000020));
        c.S1 = m.ReadU32((uint)(c.SP + (short)0x0000001C));
        c.S0 = m.ReadU32((uint)(c.SP + (short)0x00000018));
        c.SP = c.SP + 0x00000030u;
    }

    /// <summary>
    /// Same pipeline as func_80011B64, but the parameter is whatever T1 holds on entry. For
    /// example, T1 = 0xFFFFFFFF becomes 0, T1 = 0x800 becomes 0x800000, and T1 = 0x2000 becomes
    /// 0x1000000.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011B68(CpuContext c, IMemory m)
    {
        c.V0 = ((int)c.T1 < 0x1000 ? 1u : 0u);
        // The test is signed, so any value with the top bit set clamps to 0 rather than to the
        // 0x1000 cap.
        if ((int)c.T1 < 0)
        {
            c.T1 = 0u;
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        else if (c.V0 != 0)
        {
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        else
        {
            c.T1 = (uint)(c.T1 << 0x0000000C);
            c.T1 = 0x00001000u;
            c.T1 = (uint)(c.T1 << 0x0000000C);
        }
        {
            // At the cap t = 0x1000000, the square is 2^48 and the shifted result is 0x1000000
            // again, so t, t² and t³ all stay within 0..0x1000000.
            long pair = (long)(int)c.T1 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.T4 = (uint)(c.T8 >> 0x00000018);
        c.V0 = (uint)(c.T9 << 0x00000008);
        c.T4 = c.T4 | c.V0;
        c.T5 = (uint)((int)c.T9 >> 0x00000018);
        {
            long pair = (long)(int)c.T4 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        // S0 is read here as the entry index and overwritten as carry scratch a few steps later.
        // S1 is the table base; the reads reach from T0+4 up to T0+0x34.
        c.T0 = (uint)((c.S0 << 0x00000003) - c.S0);
        c.T0 = (uint)((c.T0 << 0x00000003) + (uint)(short)0x00000004);
        c.T0 = (uint)(c.S1 + c.T0);
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.T6 = (uint)(c.T8 >> 0x00000018);
        c.V0 = (uint)(c.T9 << 0x00000008);
        c.T6 = c.T6 | c.V0;
        c.T7 = (uint)((int)c.T9 >> 0x00000018);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000014));
        {
            // Signed 64-bit product; a negative coefficient gives a negative pair, and the
            // arithmetic shift of the high word keeps it negative after renormalising.
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000018));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x0000001C));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        // The scale is reloaded for each component, and A3 is reset to 0 each time before the wide
        // multiply.
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        c.S0 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.S0 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.S0 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        {
            // Worked case: a sum of exactly one (0x1000000) times scale 0x500 gives HI = 5, LO =
            // 0. The later shift right 24 then yields exactly 0x500 to add to the base.
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T2 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x00000004));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        // Output goes through S2 as passed in, so S2 must already hold the destination. It is
        // reloaded from the frame only at the end.
        m.WriteU32(c.S2, c.A0);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000020));
        {
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000024));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000028));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        c.S0 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.S0 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.S0;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.S0 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.S0;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T2 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T2;
        {
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T2 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T2;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x00000008));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        // Second result to S2+4, again the base word plus the low 32 bits of the scaled sum
        // shifted right 24.
        m.WriteU32((uint)(c.S2 + (short)0x00000004), c.A0);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x0000002C));
        {
            long pair = (long)(int)c.V0 * (int)c.T6;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000030));
        {
            long pair = (long)(int)c.V0 * (int)c.T4;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32((uint)(c.SP + (short)0x00000010), c.T8);
        m.WriteU32((uint)(c.SP + (short)0x00000014), c.T9);
        c.V0 = m.ReadU32((uint)(c.T0 + (short)0x00000034));
        {
            long pair = (long)(int)c.V0 * (int)c.T1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.A2 = m.ReadU32((uint)(c.T0 + (short)0x00000010));
        c.A3 = 0x00000000u;
        c.A0 = (uint)(c.A0 >> 0x00000018);
        c.V0 = (uint)(c.A1 << 0x00000008);
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 0x00000018);
        c.V0 = (uint)(c.T8 >> 0x00000018);
        // The last product using t was just taken at T0+0x34, so T1 can hold carries from here on.
        c.T1 = (uint)(c.T9 << 0x00000008);
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T9 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        c.T3 = c.HI;
        c.T2 = c.LO;
        c.V0 = (uint)(c.T2 >> 0x00000018);
        c.T1 = (uint)(c.T3 << 0x00000008);
        c.V0 = c.V0 | c.T1;
        c.V1 = (uint)((int)c.T3 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        c.T1 = (c.A0 < c.V0 ? 1u : 0u);
        c.A1 = c.A1 + c.V1;
        c.A1 = c.A1 + c.T1;
        {
            ulong pair = (ulong)c.A2 * c.A0;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
            long pair = (long)(int)c.A2 * (int)c.A1;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.T1 = c.LO;
        {
            long pair = (long)(int)c.A0 * (int)c.A3;
            c.LO = (uint)pair;
            c.HI = (uint)(pair >> 32);
        }
        c.V1 = c.V1 + c.T1;
        c.A0 = c.LO;
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32((uint)(c.T0 + (short)0x0000000C));
        c.V0 = (uint)(c.V0 >> 0x00000018);
        c.A1 = (uint)(c.V1 << 0x00000008);
        c.V0 = c.V0 | c.A1;
        c.V1 = (uint)((int)c.V1 >> 0x00000018);
        c.A0 = c.A0 + c.V0;
        // Third result to S2+8, the last store before the frame restore.
        m.WriteU32((uint)(c.S2 + (short)0x00000008), c.A0);
        // Reload RA and S0–S4 from the same slots as in func_80011B64, then pop 0x30 bytes; the
        // 0x10/0x14 scratch words lie inside the released frame.
        c.RA = m.ReadU32((uint)(c.SP + (short)0x0000002C));
        c.S4 = m.ReadU32((uint)(c.SP + (short)0x00000028));
        c.S3 = m.ReadU32((uint)(c.SP + (short)0x00000024));
        c.S2 = m.ReadU32((uint)(c.SP + (short)0x00000020));
        c.S1 = m.ReadU32((uint)(c.SP + (short)0x0000001C));
        c.S0 = m.ReadU32((uint)(c.SP + (short)0x00000018));
        c.SP = c.SP + 0x00000030u;
    }
}
