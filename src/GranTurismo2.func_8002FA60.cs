/*
 * Runs only while the halfword at 1546 of the A0 record is nonzero, as set by func_8002F92C or
 * func_8002F9CC. It raises the signed halfword at 1552 by an amount derived from 13656 minus the
 * word at 1700 and caps it at 4096. Byte 1560 chooses whether that word is used raw or negated. It
 * then stores 1 at A2 when the A1 record is zero at offsets 6 and 9 and the word at 1700 is below
 * -1138.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using GT2Port;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002FA60(CpuContext c, IMemory m)
    {
        // A3 holds the record address because A0 is reused below for the old 1552 value.
        c.A3 = c.A0;
        c.V0 = (uint)(short)(ushort)m.ReadU16(c.A3 + 1546);
        if (c.V0 == 0)
        {
            return;
        }
        c.V0 = (uint)m.ReadU8(c.A3 + 1560);
        c.V1 = m.ReadU32(c.A3 + 1700);
        // With byte 1560 nonzero the raw word is tested; with it zero the word is negated first.
        // For example, flag clear and a word of 2000 gives -2000, which is below -1138, so the
        // update is skipped.
        if (c.V0 != 0)
        {
            c.V0 = ((int)c.V1 < (int)-1138) ? 1u : 0u;
        }
        else
        {
            c.V0 = ((int)c.V1 < (int)-1138) ? 1u : 0u;
            c.V1 = 0u - c.V1;
            c.V0 = ((int)c.V1 < (int)-1138) ? 1u : 0u;
        }
        if (c.V0 != 0)
        {
            c.V0 = 13656;
        }
        else
        {
            c.V0 = 13656;
            // For example, a word of 0 gives a difference of 13656. A difference of zero or less
            // leaves 1552 untouched.
            c.V1 = c.V0 - c.V1;
            if ((int)c.V1 <= 0)
            {
                c.V0 = 322043904;
            }
            else
            {
                c.V0 = 322043904;
                c.V0 = c.V0 | 15741;
                c.V1 = c.V1 << 12;
                // The constant is built from two halves. Only the high 32 bits of the signed
                // 64-bit product are used, shifted right by 13, minus the sign of the shifted
                // difference.
                var mult_tmp1 = ((long)(int)c.V1 * (long)(int)c.V0);
                c.LO = (uint)mult_tmp1;
                c.HI = (uint)(mult_tmp1 >> 32);
                c.A0 = (uint)(short)(ushort)m.ReadU16(c.A3 + 1552);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T0 = c.HI;
                c.V0 = (uint)((int)c.T0 >> 13);
                c.V0 = c.V0 - c.V1;
                c.V1 = c.A0 + c.V0;
                // The signed sum is capped at 4096 with no lower bound. For example, 4000 plus 200
                // stores 4096.
                c.V0 = ((int)c.V1 < (int)4097) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = 4096;
                }
                m.WriteU16(c.A3 + 1552, (ushort)c.V1);
            }
        }
        // These checks run whether or not 1552 changed. A nonzero halfword at A1 + 6 or signed
        // byte at A1 + 9 ends the function without writing A2.
        c.V0 = (uint)(short)(ushort)m.ReadU16(c.A1 + 6);
        if (c.V0 != 0)
        {
            return;
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 9);
        if (c.V0 != 0)
        {
            return;
        }
        c.V0 = m.ReadU32(c.A3 + 1700);
        // The word is re-read unnegated, so only a raw value below -1138 writes 1 at A2, whatever
        // byte 1560 holds.
        c.V0 = ((int)c.V0 < (int)-1138) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 1;
            return;
        }
        c.V0 = 1;
        m.WriteU8(c.A2, (byte)c.V0);
    }
}
