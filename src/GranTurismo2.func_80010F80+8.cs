/*
 * Register-level routines that work on a CpuContext register file and IMemory, take arguments in
 * A0–A3, return results in V0, and call other routines by address through Dispatcher.Call.
 * func_80010F80, func_80010F8C and func_80010FDC are three entry points into one shared tail, each
 * entering a step later than the one before. All three end by writing nine 16-bit values to a
 * record whose address sits at SP+64, then unwind a 64-byte frame they did not build.
 * func_80011088 blends two three-word vectors by a factor scaled by 4096, and func_80011144 passes
 * a sum of three shifted squares to the same dispatched target the shared tail uses. The remaining
 * four work on an object record at fixed offsets through dispatched calls, and func_80011378 calls
 * func_800113C0 by address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry point that takes a shift count in V0 as a negative number, scales S3 and S2 by it,
    /// then runs the tail shared with func_80010F8C and func_80010FDC. It never allocates a frame
    /// yet restores RA, FP and S0–S7 from SP+24..60 and pops 64 bytes. The caller must therefore
    /// have built that frame and left the output record's address in the word at SP+64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F80(CpuContext c, IMemory m)
    {
        // Negating turns the incoming count into a left-shift amount, e.g. V0 = -3 shifts by 3. C#
        // masks a uint shift count to its low five bits, so only amounts 0–31 take effect.
        c.V0 = unchecked(0 - c.V0);
        c.S1 = c.S3 << (int)c.V0;
        c.S2 = c.S2 << (int)c.V0;
        {
            // Only the low 32 bits of each square, taken from LO, go into the sum below.
            long temp_a1 = unchecked((long)(int)c.S1 * (int)c.S1);
            c.LO = unchecked((uint)temp_a1);
            c.HI = unchecked((uint)(temp_a1 >> 32));
        }
        c.V0 = c.LO;
        {
            long temp_a3 = unchecked((long)(int)c.S2 * (int)c.S2);
            c.LO = unchecked((uint)temp_a3);
            c.HI = unchecked((uint)(temp_a3 >> 32));
        }
        // These are the defaults when the dispatched call returns zero: S3 stays 0 and S0 stays
        // 4096, which is 1 << 12, the same scale the quotients below carry.
        c.S3 = 0u;
        c.S0 = 4096u;
        // A1 is zero because S3 was just cleared. The call receives A0 = S1² + S2², wrapping at 32
        // bits, and A1 = 0, and its V0 result becomes the divisor.
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        // RA gets the return address for the dispatched call; the caller's RA is reloaded from the
        // frame at the end.
        c.RA = 2147553208u;
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        // On a zero result no division runs, which avoids a divide-by-zero; only V0 is updated and
        // the defaults set above survive.
        if (c.V1 == 0)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            // Both quotients shift the numerator left by 12 first, so they keep 12 fractional
            // bits. Example: with S1 = 3, S2 = 4 and a call result of 5, S3 = 12288 / 5 = 2457 and
            // S0 = 16384 / 5 = 3276, and the remainders 3 and 4 go to HI.
            c.V0 = c.S1 << 12;
            if (c.V1 != 0)
            {
                // int.MinValue / -1 would throw OverflowException in C#; this case stores the
                // wrapped quotient 0x80000000 and a zero remainder instead.
                if (c.V0 == 2147483648u && c.V1 == unchecked((uint)-1))
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0)
            {
                if (c.V0 == 2147483648u && c.V1 == unchecked((uint)-1))
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.S0 = c.LO;
        }
        // Start of the shared tail that func_80010FDC enters directly. It needs the two quotients
        // in S3 and S0 and caller values in S5 and S7.
        c.S3 = unchecked(0 - c.S3);
        // S5 is negated in place, so the value written at offset 10 is the negated input, and the
        // products below use the negated value.
        c.S5 = unchecked(0 - c.S5);
        {
            long temp_a2 = unchecked((long)(int)c.S3 * (int)c.S5);
            c.LO = (uint)temp_a2;
            c.HI = unchecked((uint)(temp_a2 >> 32));
        }
        c.A2 = c.LO;
        {
            long temp_a0 = unchecked((long)(int)c.S3 * (int)c.S7);
            c.LO = (uint)temp_a0;
            c.HI = unchecked((uint)(temp_a0 >> 32));
        }
        c.A0 = c.LO;
        c.S0 = unchecked(0 - c.S0);
        {
            long temp_a1_2 = unchecked((long)(int)c.S0 * (int)c.S5);
            c.LO = (uint)temp_a1_2;
            c.HI = unchecked((uint)(temp_a1_2 >> 32));
        }
        c.V0 = unchecked(0 - c.S3);
        // A3 is the output record. Nine halfwords are written at offsets 0 through 16, and each
        // keeps only its low 16 bits.
        c.A3 = m.ReadU32(unchecked((uint)(int)(c.SP + 64)));
        c.A1 = c.LO;
        // Offset 0 receives the negated second quotient, and offset 6 is always zero.
        m.WriteU16(unchecked((uint)(int)(c.A3 + 0)), (ushort)c.S0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 6)), (ushort)0);
        {
            // This product ends up at offset 16. Its LO must survive until it is read back into V1
            // below, so no other multiply may be placed in between.
            long temp_a1_3 = unchecked((long)(int)c.S0 * (int)c.S7);
            c.LO = (uint)temp_a1_3;
            c.HI = unchecked((uint)(temp_a1_3 >> 32));
        }
        m.WriteU16(unchecked((uint)(int)(c.A3 + 8)), (ushort)c.S7);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 10)), (ushort)c.S5);
        // V0 is 0 - S3, and S3 had been negated, so this writes the first quotient as it was
        // computed.
        m.WriteU16(unchecked((uint)(int)(c.A3 + 12)), (ushort)c.V0);
        // An arithmetic shift right by 12 divides by 4096 and rounds toward negative infinity;
        // offsets 2 and 14 are negated after the shift. Example: A2 = -10000 shifts to -3, and
        // negating gives 3.
        c.V0 = unchecked((uint)((int)c.A2 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 2)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A0 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 4)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A1 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 14)), (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = unchecked((uint)((int)c.V1 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 16)), (ushort)c.V0);
        // Reloads RA, FP and S0–S7 from the caller-built frame and releases its 64 bytes. After
        // this, S5 and S7 hold their saved values again, not the negated ones.
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 60)));
        c.FP = m.ReadU32(unchecked((uint)(int)(c.SP + 56)));
        c.S7 = m.ReadU32(unchecked((uint)(int)(c.SP + 52)));
        c.S6 = m.ReadU32(unchecked((uint)(int)(c.SP + 48)));
        c.S5 = m.ReadU32(unchecked((uint)(int)(c.SP + 44)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.SP + 40)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 36)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 28)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 24)));
        c.SP = unchecked((uint)(int)(c.SP + 64));
        return;
    }

    /// <summary>
    /// Second entry into the same routine. It matches func_80010F80 but skips the negate-and-shift
    /// step, so S1 and S2 must already hold the values to square. The 64-byte frame and the pointer
    /// at SP+64 must be in place, as for func_80010F80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F8C(CpuContext c, IMemory m)
    {
        {
            long temp_a1 = unchecked((long)(int)c.S1 * (int)c.S1);
            c.LO = (uint)temp_a1;
            c.HI = unchecked((uint)(temp_a1 >> 32));
        }
        c.V0 = c.LO;
        {
            long temp_a3 = unchecked((long)(int)c.S2 * (int)c.S2);
            c.LO = (uint)temp_a3;
            c.HI = unchecked((uint)(temp_a3 >> 32));
        }
        c.S3 = 0u;
        c.S0 = 4096u;
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        c.RA = 2147553208u;
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        // A zero result again leaves S3 = 0 and S0 = 4096 for the tail.
        if (c.V1 == 0)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            c.V0 = c.S1 << 12;
            if (c.V1 != 0)
            {
                if (c.V0 == 2147483648u && c.V1 == unchecked((uint)-1))
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0)
            {
                if (c.V0 == 2147483648u && c.V1 == unchecked((uint)-1))
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                    c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
                }
            }
            c.S0 = c.LO;
        }
        c.S3 = unchecked(0 - c.S3);
        c.S5 = unchecked(0 - c.S5);
        {
            long temp_a2 = unchecked((long)(int)c.S3 * (int)c.S5);
            c.LO = (uint)temp_a2;
            c.HI = unchecked((uint)(temp_a2 >> 32));
        }
        c.A2 = c.LO;
        {
            long temp_a0 = unchecked((long)(int)c.S3 * (int)c.S7);
            c.LO = (uint)temp_a0;
            c.HI = unchecked((uint)(temp_a0 >> 32));
        }
        c.A0 = c.LO;
        c.S0 = unchecked(0 - c.S0);
        {
            long temp_a1_2 = unchecked((long)(int)c.S0 * (int)c.S5);
            c.LO = (uint)temp_a1_2;
            c.HI = unchecked((uint)(temp_a1_2 >> 32));
        }
        c.V0 = unchecked(0 - c.S3);
        // The record address is taken from the word at SP+64, just above the frame this method
        // pops.
        c.A3 = m.ReadU32(unchecked((uint)(int)(c.SP + 64)));
        c.A1 = c.LO;
        m.WriteU16(unchecked((uint)(int)(c.A3 + 0)), (ushort)c.S0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 6)), (ushort)0);
        {
            long temp_a1_3 = unchecked((long)(int)c.S0 * (int)c.S7);
            c.LO = (uint)temp_a1_3;
            c.HI = unchecked((uint)(temp_a1_3 >> 32));
        }
        m.WriteU16(unchecked((uint)(int)(c.A3 + 8)), (ushort)c.S7);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 10)), (ushort)c.S5);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 12)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A2 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 2)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A0 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 4)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A1 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 14)), (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = unchecked((uint)((int)c.V1 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 16)), (ushort)c.V0);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 60)));
        c.FP = m.ReadU32(unchecked((uint)(int)(c.SP + 56)));
        c.S7 = m.ReadU32(unchecked((uint)(int)(c.SP + 52)));
        c.S6 = m.ReadU32(unchecked((uint)(int)(c.SP + 48)));
        c.S5 = m.ReadU32(unchecked((uint)(int)(c.SP + 44)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.SP + 40)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 36)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 28)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 24)));
        c.SP = unchecked((uint)(int)(c.SP + 64));
        return;
    }

    /// <summary>
    /// Third entry into the same tail, starting after the division. S3 and S0 must already hold the
    /// two quotients. S5 and S7, the 64-byte frame and the output pointer at SP+64 must be set up
    /// as for func_80010F80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FDC(CpuContext c, IMemory m)
    {
        c.S3 = unchecked(0 - c.S3);
        c.S5 = unchecked(0 - c.S5);
        {
            long temp_a2 = unchecked((long)(int)c.S3 * (int)c.S5);
            c.LO = (uint)temp_a2;
            c.HI = unchecked((uint)(temp_a2 >> 32));
        }
        c.A2 = c.LO;
        {
            long temp_a0 = unchecked((long)(int)c.S3 * (int)c.S7);
            c.LO = (uint)temp_a0;
            c.HI = unchecked((uint)(temp_a0 >> 32));
        }
        c.A0 = c.LO;
        c.S0 = unchecked(0 - c.S0);
        {
            long temp_a1 = unchecked((long)(int)c.S0 * (int)c.S5);
            c.LO = (uint)temp_a1;
            c.HI = unchecked((uint)(temp_a1 >> 32));
        }
        c.V0 = unchecked(0 - c.S3);
        c.A3 = m.ReadU32(unchecked((uint)(int)(c.SP + 64)));
        c.A1 = c.LO;
        m.WriteU16(unchecked((uint)(int)(c.A3 + 0)), (ushort)c.S0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 6)), (ushort)0);
        {
            long temp_a1_2 = unchecked((long)(int)c.S0 * (int)c.S7);
            c.LO = (uint)temp_a1_2;
            c.HI = unchecked((uint)(temp_a1_2 >> 32));
        }
        m.WriteU16(unchecked((uint)(int)(c.A3 + 8)), (ushort)c.S7);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 10)), (ushort)c.S5);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 12)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A2 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 2)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A0 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 4)), (ushort)c.V0);
        c.V0 = unchecked((uint)((int)c.A1 >> 12));
        c.V0 = unchecked(0 - c.V0);
        m.WriteU16(unchecked((uint)(int)(c.A3 + 14)), (ushort)c.V0);
        // LO here is still S0 * S7 from the multiply above, because the stores in between do not
        // touch LO.
        c.V1 = c.LO;
        c.V0 = unchecked((uint)((int)c.V1 >> 12));
        m.WriteU16(unchecked((uint)(int)(c.A3 + 16)), (ushort)c.V0);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 60)));
        c.FP = m.ReadU32(unchecked((uint)(int)(c.SP + 56)));
        c.S7 = m.ReadU32(unchecked((uint)(int)(c.SP + 52)));
        c.S6 = m.ReadU32(unchecked((uint)(int)(c.SP + 48)));
        c.S5 = m.ReadU32(unchecked((uint)(int)(c.SP + 44)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.SP + 40)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 36)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 28)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 24)));
        c.SP = unchecked((uint)(int)(c.SP + 64));
        return;
    }

    /// <summary>
    /// Computes out[i] = a[i] + (((b[i] - a[i]) * t) &gt;&gt; 12) for three 32-bit words, with a at
    /// A1, b at A2, t in A3 and out at A0; V0 returns the out pointer. Example: a = 1000, b = 3000,
    /// t = 2048 gives 2000 * 2048 = 4096000, which shifts to 1000, so out = 2000. All six input
    /// words are read before the first store, so out may be the same as a or b.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011088(CpuContext c, IMemory m)
    {
        c.T2 = m.ReadU32(unchecked((uint)(int)(c.A1 + 0)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.A2 + 0)));
        c.V1 = c.V1 - c.T2;
        {
            long temp_a2 = unchecked((long)(int)c.V1 * (int)c.A3);
            c.LO = (uint)temp_a2;
            c.HI = unchecked((uint)(temp_a2 >> 32));
        }
        c.T1 = m.ReadU32(unchecked((uint)(int)(c.A1 + 4)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.A2 + 4)));
        c.T7 = c.HI;
        c.T6 = c.LO;
        c.V1 = c.V1 - c.T1;
        {
            long temp_a2_2 = unchecked((long)(int)c.V1 * (int)c.A3);
            c.LO = (uint)temp_a2_2;
            c.HI = unchecked((uint)(temp_a2_2 >> 32));
        }
        c.T0 = m.ReadU32(unchecked((uint)(int)(c.A1 + 8)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.A2 + 8)));
        c.T5 = c.HI;
        c.T4 = c.LO;
        c.V1 = c.V1 - c.T0;
        {
            long temp_a2_3 = unchecked((long)(int)c.V1 * (int)c.A3);
            c.LO = (uint)temp_a2_3;
            c.HI = unchecked((uint)(temp_a2_3 >> 32));
        }
        // The 8 bytes below SP hold only the third product's LO/HI pair while the first two
        // results are stored; SP is restored before returning.
        c.SP = unchecked((uint)(int)(c.SP - 8));
        c.V0 = c.A0;
        // LO >> 12 combined with HI << 20 gives bits 12..43 of the full 64-bit product, so a
        // product wider than 32 bits still shifts correctly before it is cut to 32 bits.
        c.A0 = c.T6 >> 12;
        c.V1 = c.T7 << 20;
        c.A0 = c.A0 | c.V1;
        c.A1 = unchecked((uint)((int)c.T7 >> 12));
        c.T2 = c.T2 + c.A0;
        c.A0 = c.T4 >> 12;
        c.V1 = c.T5 << 20;
        c.A0 = c.A0 | c.V1;
        c.A1 = unchecked((uint)((int)c.T5 >> 12));
        c.T1 = c.T1 + c.A0;
        c.T9 = c.HI;
        c.T8 = c.LO;
        m.WriteU32(unchecked((uint)(int)(c.SP + 0)), c.T8);
        m.WriteU32(unchecked((uint)(int)(c.SP + 4)), c.T9);
        // The first two results are stored before the spilled third product is reloaded and
        // finished.
        m.WriteU32(unchecked((uint)(int)(c.V0 + 0)), c.T2);
        m.WriteU32(unchecked((uint)(int)(c.V0 + 4)), c.T1);
        c.T8 = m.ReadU32(unchecked((uint)(int)(c.SP + 0)));
        c.T9 = m.ReadU32(unchecked((uint)(int)(c.SP + 4)));
        c.A0 = c.T8 >> 12;
        c.V1 = c.T9 << 20;
        c.A0 = c.A0 | c.V1;
        c.A1 = unchecked((uint)((int)c.T9 >> 12));
        c.T0 = c.T0 + c.A0;
        m.WriteU32(unchecked((uint)(int)(c.V0 + 8)), c.T0);
        c.SP = unchecked((uint)(int)(c.SP + 8));
        return;
    }

    /// <summary>
    /// Shifts each of the three 32-bit words at A0 right by 10 (arithmetic), squares them and sums
    /// the low 32 bits of the squares. The sum goes in A0, with A1 = 0, to the same dispatched
    /// target func_80010F80 calls, and whatever the call leaves in V0 is returned. Only RA is
    /// saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011144(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)(int)(c.SP - 24));
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.RA);
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.A0 + 0)));
        // The shift shrinks each value before squaring, because only the low 32 bits of the square
        // are kept. A shifted value squares within int range while its magnitude is below 46341;
        // e.g. 1048576 becomes 1024 and squares to 1048576.
        c.V0 = unchecked((uint)((int)c.V0 >> 10));
        {
            long temp_a1 = unchecked((long)(int)c.V0 * (int)c.V0);
            c.LO = (uint)temp_a1;
            c.HI = unchecked((uint)(temp_a1 >> 32));
        }
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.A0 + 4)));
        c.A1 = c.LO;
        c.V0 = unchecked((uint)((int)c.V0 >> 10));
        {
            long temp_a3 = unchecked((long)(int)c.V0 * (int)c.V0);
            c.LO = (uint)temp_a3;
            c.HI = unchecked((uint)(temp_a3 >> 32));
        }
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.A0 + 8)));
        c.V1 = c.LO;
        c.V0 = unchecked((uint)((int)c.V0 >> 10));
        {
            long temp_a3_2 = unchecked((long)(int)c.V0 * (int)c.V0);
            c.LO = (uint)temp_a3_2;
            c.HI = unchecked((uint)(temp_a3_2 >> 32));
        }
        c.A0 = c.A1 + c.V1;
        c.A1 = 0u;
        c.A3 = c.LO;
        c.A0 = c.A0 + c.A3;
        c.RA = 2147553688u;
        Dispatcher.Call(c, m, 2148012680u);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 16)));
        c.SP = unchecked((uint)(int)(c.SP + 24));
        return;
    }

    /// <summary>
    /// Takes an object in A0 and a second record in A1. It refreshes the word at object+160 and the
    /// block at object+164 through dispatched calls. It ends with a call that takes the object and
    /// a value blended between the record's halfwords at +16 and +18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800111A8(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)(int)(c.SP - 56));
        m.WriteU32(unchecked((uint)(int)(c.SP + 44)), c.S3);
        c.S3 = c.A0;
        m.WriteU32(unchecked((uint)(int)(c.SP + 48)), c.S4);
        c.S4 = c.A1;
        c.A0 = c.S4 + 24;
        m.WriteU32(unchecked((uint)(int)(c.SP + 40)), c.S2);
        c.S2 = c.S3 + 184;
        c.A1 = c.S2;
        m.WriteU32(unchecked((uint)(int)(c.SP + 32)), c.S0);
        // S0 and S1 are addresses built from constants. S1 is a fixed offset from the base, while
        // S0 is advanced further by a per-object index.
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 27392;
        m.WriteU32(unchecked((uint)(int)(c.SP + 36)), c.S1);
        c.S1 = 46388u;
        m.WriteU32(unchecked((uint)(int)(c.SP + 52)), c.RA);
        // The byte at object+268 selects a 2880-byte entry, since the shifts compute index * 3 *
        // 15 * 64. Example: index 2 gives offset 5760, and 392 more is added after that.
        c.V0 = m.ReadU8(unchecked((uint)(int)(c.S3 + 268)));
        c.S1 = c.S0 + c.S1;
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.S0 = c.S0 + c.V0;
        c.S0 = c.S0 + 392;
        c.RA = 2147553804u;
        // Called with A0 = record+24 and A1 = object+184. S2 keeps object+184 so it can be reused
        // after the call.
        Dispatcher.Call(c, m, 2147555472u);
        c.A0 = m.ReadU32(unchecked((uint)(int)(c.S1 + 16)));
        c.A1 = m.ReadU16(unchecked((uint)(int)(c.S4 + 6)));
        c.A2 = c.S2;
        c.RA = 2147553820u;
        // A0 is the word at S1+16 and A1 the zero-extended halfword at record+6. V0 from this call
        // is stored at object+160, and func_800112C4 refreshes that word with the same argument
        // pattern.
        Dispatcher.Call(c, m, 2147648404u);
        m.WriteU32(unchecked((uint)(int)(c.S3 + 160)), c.V0);
        // Builds at SP+16 the three-word difference between the selected entry's vector at offset
        // 2096 and the object's vector at +184.
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.S0 + 2096)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.S3 + 184)));
        c.S0 = c.S0 + 2096;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.V0);
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.S0 + 4)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.S2 + 4)));
        c.A1 = c.SP + 16;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(unchecked((uint)(int)(c.A1 + 4)), c.V0);
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.S0 + 8)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.S2 + 8)));
        c.A0 = c.S3 + 164;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(unchecked((uint)(int)(c.A1 + 8)), c.V0);
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.SP + 20)));
        // A constant is added to the middle component of the difference before the vector is
        // passed on.
        c.V1 = 52428u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(unchecked((uint)(int)(c.SP + 20)), c.V0);
        c.RA = 2147553904u;
        // A0 = object+164 and A1 = SP+16, the address of the difference vector.
        Dispatcher.Call(c, m, 2147552800u);
        c.V1 = 2148204544u;
        // ReadU16 zero-extends. When the halfword at +18 is smaller than the one at +16, the
        // difference is negative as a 32-bit int, and the signed multiply still handles it.
        c.A3 = m.ReadU16(unchecked((uint)(int)(c.S4 + 16)));
        c.V0 = m.ReadU16(unchecked((uint)(int)(c.S4 + 18)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.V1 - 29332)));
        c.V0 = c.V0 - c.A3;
        {
            long temp_a0 = unchecked((long)(int)c.V0 * (int)c.V1);
            c.LO = (uint)temp_a0;
            c.HI = unchecked((uint)(temp_a0 >> 32));
        }
        c.A0 = c.S3;
        c.A2 = 0u;
        c.T0 = c.LO;
        // A1 = lo + ((hi - lo) * f >> 12), where f is the global word loaded into V1. Example: lo
        // = 100, hi = 300 and f = 2048 give 100 + 100 = 200.
        c.A1 = unchecked((uint)((int)c.T0 >> 12));
        c.A1 = c.A1 + c.A3;
        // A2 and A3 are both zero for this call, as in func_800112C4 and func_80011378, which call
        // the same target.
        c.A3 = c.A2;
        c.RA = 2147553956u;
        Dispatcher.Call(c, m, 2147549320u);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 52)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.SP + 48)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 44)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 40)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 36)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.SP = unchecked((uint)(int)(c.SP + 56));
        return;
    }

    /// <summary>
    /// Takes an object in A0 and a record in A1. It calls a routine with the object, the record's
    /// word at +16 and two zero arguments. It copies the record's words at +20..+28 into
    /// object+184..+192, with the third negated. It hands three signed halfwords from +32..+36 to
    /// another call on object+164, then refreshes object+160 as func_800111A8 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800112C4(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)(int)(c.SP - 40));
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.S0);
        c.S0 = c.A0;
        m.WriteU32(unchecked((uint)(int)(c.SP + 24)), c.S2);
        c.S2 = c.A1;
        c.A2 = 0u;
        c.A3 = c.A2;
        m.WriteU32(unchecked((uint)(int)(c.SP + 20)), c.S1);
        c.S1 = 2148204544u;
        c.S1 = c.S1 - 27392;
        c.V0 = 46388u;
        m.WriteU32(unchecked((uint)(int)(c.SP + 32)), c.RA);
        m.WriteU32(unchecked((uint)(int)(c.SP + 28)), c.S3);
        // A0 still holds the object, and A2 = A3 = 0 were set above; these are the other arguments
        // of this call.
        c.A1 = m.ReadU32(unchecked((uint)(int)(c.S2 + 16)));
        c.S1 = c.S1 + c.V0;
        c.RA = 2147554052u;
        Dispatcher.Call(c, m, 2147549320u);
        c.A0 = c.S0 + 164;
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.S2 + 20)));
        c.T0 = m.ReadU32(unchecked((uint)(int)(c.S2 + 24)));
        c.T1 = m.ReadU32(unchecked((uint)(int)(c.S2 + 28)));
        m.WriteU32(unchecked((uint)(int)(c.S0 + 184)), c.V1);
        m.WriteU32(unchecked((uint)(int)(c.S0 + 188)), c.T0);
        m.WriteU32(unchecked((uint)(int)(c.S0 + 192)), c.T1);
        // The third word is read back and negated in place, so object+192 ends up holding the
        // negation of the record's word at +28.
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.S0 + 192)));
        c.S3 = c.S0 + 184;
        c.V0 = unchecked(0 - c.V0);
        m.WriteU32(unchecked((uint)(int)(c.S0 + 192)), c.V0);
        // The halfwords are sign-extended. A1 (from +34) and A2 (from +32) are negated, while A3
        // (from +36) is passed as read. A0 is object+164, set before the copy.
        c.A3 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S2 + 36))));
        c.A1 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S2 + 34))));
        c.A2 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S2 + 32))));
        c.A1 = unchecked(0 - c.A1);
        c.A2 = unchecked(0 - c.A2);
        c.RA = 2147554120u;
        Dispatcher.Call(c, m, 2148012916u);
        // S1 is the same constant-built address as in func_800111A8. Its word at +16 and the
        // record's halfword at +6 go, with A2 = object+184, to the call whose V0 lands at
        // object+160.
        c.A0 = m.ReadU32(unchecked((uint)(int)(c.S1 + 16)));
        c.A1 = m.ReadU16(unchecked((uint)(int)(c.S2 + 6)));
        c.A2 = c.S3;
        c.RA = 2147554136u;
        Dispatcher.Call(c, m, 2147648404u);
        m.WriteU32(unchecked((uint)(int)(c.S0 + 160)), c.V0);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 28)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 24)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 20)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 16)));
        c.SP = unchecked((uint)(int)(c.SP + 40));
        return;
    }

    /// <summary>
    /// Makes two dispatched calls with the object in A0. The first passes the record's halfword at
    /// +18 with A2 = A3 = 0; the second passes the halfword at +16 as A1. The second target,
    /// 2147554240, is 0x800113C0, the address in func_800113C0's name, which treats its A1 as a
    /// table index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011378(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)(int)(c.SP - 32));
        m.WriteU32(unchecked((uint)(int)(c.SP + 20)), c.S1);
        c.S1 = c.A0;
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.S0);
        c.S0 = c.A1;
        c.A2 = 0u;
        m.WriteU32(unchecked((uint)(int)(c.SP + 24)), c.RA);
        // A0 passes through unchanged from the caller to both calls.
        c.A1 = m.ReadU16(unchecked((uint)(int)(c.S0 + 18)));
        c.A3 = c.A2;
        c.RA = 2147554208u;
        Dispatcher.Call(c, m, 2147549320u);
        c.A1 = m.ReadU16(unchecked((uint)(int)(c.S0 + 16)));
        c.A0 = c.S1;
        c.RA = 2147554220u;
        Dispatcher.Call(c, m, 2147554240u);
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 24)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 20)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 16)));
        c.SP = unchecked((uint)(int)(c.SP + 32));
        return;
    }

    /// <summary>
    /// Takes an object in A0 and an index in A1. The index picks a 24-byte table entry: three words
    /// at offsets 0, 4 and 8, then six halfwords at 12 through 22. The method sets flag bytes for
    /// index 0 or 7 and overwrites the first word of entries 8 to 11. It then makes a fixed series
    /// of calls on the block at object+164 with values from the object and from the entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800113C0(CpuContext c, IMemory m)
    {
        c.SP = unchecked((uint)(int)(c.SP - 72));
        m.WriteU32(unchecked((uint)(int)(c.SP + 32)), c.S0);
        c.S0 = c.A0;
        m.WriteU32(unchecked((uint)(int)(c.SP + 40)), c.S2);
        c.S2 = c.A1;
        c.A0 = 2148204544u;
        m.WriteU32(unchecked((uint)(int)(c.SP + 64)), c.RA);
        m.WriteU32(unchecked((uint)(int)(c.SP + 60)), c.S7);
        m.WriteU32(unchecked((uint)(int)(c.SP + 56)), c.S6);
        m.WriteU32(unchecked((uint)(int)(c.SP + 52)), c.S5);
        m.WriteU32(unchecked((uint)(int)(c.SP + 48)), c.S4);
        m.WriteU32(unchecked((uint)(int)(c.SP + 44)), c.S3);
        m.WriteU32(unchecked((uint)(int)(c.SP + 36)), c.S1);
        c.V0 = m.ReadU8(unchecked((uint)(int)(c.S0 + 268)));
        c.A0 = c.A0 - 27392;
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A0 = c.A0 + c.V0;
        // Computes S2 * 24 by shift-and-add as (S2 * 3) << 3. Example: index 2 gives offset 48
        // into the table.
        c.V1 = c.S2 << 1;
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 << 3;
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 3208;
        c.S1 = c.V1 + c.V0;
        c.V0 = 7u;
        bool resetFlags;
        // Only index 7 and index 0 reach the flag writes. In the other branch the signed
        // less-than-8 test, combined with S2 == 0, leaves 0 as the only match.
        if (c.S2 == c.V0)
        {
            c.A0 = c.A0 + 392;
            resetFlags = true;
        }
        else
        {
            c.A0 = c.A0 + 392;
            c.V0 = unchecked((int)c.S2 < 8 ? 1u : 0u);
            resetFlags = c.V0 != 0 && c.S2 == 0;
        }
        if (resetFlags)
        {
            c.V0 = 1u;
            // Bytes at object+264 and +266 become 1, and the byte at +267 becomes 0.
            m.WriteU8(unchecked((uint)(int)(c.S0 + 264)), (byte)c.V0);
            m.WriteU8(unchecked((uint)(int)(c.S0 + 266)), (byte)c.V0);
            m.WriteU8(unchecked((uint)(int)(c.S0 + 267)), (byte)0);
        }
        // Reads the word at offset 2564 of the selected 2880-byte entry (392 + 2172) and adds a
        // constant to it.
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.A0 + 2172)));
        c.A0 = c.S0;
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 3208;
        c.V1 = c.V1 + 19660;
        c.A1 = unchecked(0 - c.V1);
        // The four stores land 24 bytes apart, at 192, 216, 240 and 264: the first word of table
        // entries 8, 9, 10 and 11, alternating -V1 and V1. When the index is 8 to 11, the vector
        // read from the entry below is the value written here.
        m.WriteU32(unchecked((uint)(int)(c.V0 + 192)), c.A1);
        m.WriteU32(unchecked((uint)(int)(c.V0 + 216)), c.V1);
        m.WriteU32(unchecked((uint)(int)(c.V0 + 240)), c.A1);
        m.WriteU32(unchecked((uint)(int)(c.V0 + 264)), c.V1);
        c.RA = 2147554440u;
        // A0 is the object again for this call.
        Dispatcher.Call(c, m, 2147549692u);
        // The index is tested before S2 is reused for the object's word at +184; after that load
        // the index is no longer available.
        c.V0 = unchecked((int)c.S2 < 12 ? 1u : 0u);
        c.S7 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S0 + 196))));
        c.S6 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S0 + 198))));
        c.S5 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S0 + 200))));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.S0 + 184)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.S0 + 188)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.S0 + 192)));
        // For an index of 12 or more, the three signed halfwords from +196..+200 are replaced by
        // zeros. Negative indices count as below 12 and keep them.
        if (c.V0 == 0)
        {
            c.S7 = 0u;
            c.S6 = c.S7;
            c.S5 = c.S7;
        }
        // S0 now points at object+164 and is the A0 of every remaining call.
        c.S0 = c.S0 + 164;
        c.A0 = c.S0;
        c.RA = 2147554500u;
        Dispatcher.Call(c, m, 2147987296u);
        c.A0 = c.S0;
        // The object's three words from +184..+192 are copied to SP+16 and passed by address; the
        // same stack slots are reused later for the entry's vector.
        c.A1 = c.SP + 16;
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.S2);
        m.WriteU32(unchecked((uint)(int)(c.SP + 20)), c.S3);
        m.WriteU32(unchecked((uint)(int)(c.SP + 24)), c.S4);
        c.RA = 2147554524u;
        Dispatcher.Call(c, m, 2147987536u);
        c.A0 = c.S0;
        c.A1 = c.S7;
        c.A2 = c.S6;
        c.A3 = c.S5;
        c.RA = 2147554544u;
        // Each call to this target takes three signed values in A1..A3: first the object's
        // halfwords, then the entry's halfwords at 12..16, and last those at 18..22.
        Dispatcher.Call(c, m, 2147987592u);
        c.A1 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 12))));
        c.A2 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 14))));
        c.A3 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 16))));
        c.A0 = c.S0;
        c.RA = 2147554564u;
        Dispatcher.Call(c, m, 2147987592u);
        c.A0 = c.S0;
        c.V0 = m.ReadU32(unchecked((uint)(int)(c.S1 + 0)));
        c.V1 = m.ReadU32(unchecked((uint)(int)(c.S1 + 4)));
        c.A2 = m.ReadU32(unchecked((uint)(int)(c.S1 + 8)));
        c.A1 = c.SP + 16;
        m.WriteU32(unchecked((uint)(int)(c.SP + 16)), c.V0);
        m.WriteU32(unchecked((uint)(int)(c.SP + 20)), c.V1);
        m.WriteU32(unchecked((uint)(int)(c.SP + 24)), c.A2);
        c.RA = 2147554600u;
        Dispatcher.Call(c, m, 2147987536u);
        c.A1 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 18))));
        c.A2 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 20))));
        c.A3 = unchecked((uint)(short)m.ReadU16(unchecked((uint)(int)(c.S1 + 22))));
        c.A0 = c.S0;
        c.RA = 2147554620u;
        Dispatcher.Call(c, m, 2147987592u);
        // Restores RA and S0–S7 and releases the 72-byte frame.
        c.RA = m.ReadU32(unchecked((uint)(int)(c.SP + 64)));
        c.S7 = m.ReadU32(unchecked((uint)(int)(c.SP + 60)));
        c.S6 = m.ReadU32(unchecked((uint)(int)(c.SP + 56)));
        c.S5 = m.ReadU32(unchecked((uint)(int)(c.SP + 52)));
        c.S4 = m.ReadU32(unchecked((uint)(int)(c.SP + 48)));
        c.S3 = m.ReadU32(unchecked((uint)(int)(c.SP + 44)));
        c.S2 = m.ReadU32(unchecked((uint)(int)(c.SP + 40)));
        c.S1 = m.ReadU32(unchecked((uint)(int)(c.SP + 36)));
        c.S0 = m.ReadU32(unchecked((uint)(int)(c.SP + 32)));
        c.SP = unchecked((uint)(int)(c.SP + 72));
        return;
    }
}
