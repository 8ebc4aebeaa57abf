/*
 * Helpers that take their arguments and return results in CpuContext registers, working on an
 * object whose words at offsets 32, 36 and 40 hold an x, y, z offset. One reorders a 3x3 table of
 * 16-bit values in place. One clears GTE registers after a call. One offsets eight points by the
 * object's offset, scales each into 16-bit range and passes them to a routine at 0x8007B640,
 * reducing its result to 0, 1 or 2. The last estimates the length of an offset vector.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80020E38(CpuContext c, IMemory m)
    {
        // Treats the nine shorts at A0 as three rows of three and swaps the second and third value
        // of each row. For example, row (a, b, c) becomes (a, c, b). Every slot is read before it
        // is overwritten, so the swap works in place.
        c.V1 = (uint)(short)m.ReadU16(c.A0); c.A1 = (uint)(short)m.ReadU16(c.A0 + 2); c.V0 = (uint)(short)m.ReadU16(c.A0 + 4);
        m.WriteU16(c.A0, (ushort)c.V1); c.V1 = (uint)(short)m.ReadU16(c.A0 + 6);
        m.WriteU16(c.A0 + 4, (ushort)c.A1); c.A1 = (uint)(short)m.ReadU16(c.A0 + 8);
        m.WriteU16(c.A0 + 2, (ushort)c.V0); c.V0 = (uint)(short)m.ReadU16(c.A0 + 10);
        m.WriteU16(c.A0 + 6, (ushort)c.V1); c.V1 = (uint)(short)m.ReadU16(c.A0 + 12);
        m.WriteU16(c.A0 + 10, (ushort)c.A1); c.A1 = (uint)(short)m.ReadU16(c.A0 + 14);
        m.WriteU16(c.A0 + 8, (ushort)c.V0); c.V0 = (uint)(short)m.ReadU16(c.A0 + 16);
        m.WriteU16(c.A0 + 12, (ushort)c.V1); m.WriteU16(c.A0 + 14, (ushort)c.V0);
        m.WriteU16(c.A0 + 16, (ushort)c.A1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80020E84(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.A1 = 0;
        c.A2 = c.A1;
        // RA is saved on the stack because Dispatcher.Call overwrites it with the return address.
        m.WriteU32(c.SP + 16, c.RA);
        c.A3 = c.A1;
        c.RA = 0x80020E9C;
        Dispatcher.Call(c, m, 0x8007B778);
        // On the PlayStation GTE, control registers 5 to 7 hold the translation vector and 21 to
        // 23 the far color, so all six start at zero.
        RecompOne.Runtime.Gte.WriteControl(5, 0);
        RecompOne.Runtime.Gte.WriteControl(6, 0);
        RecompOne.Runtime.Gte.WriteControl(7, 0);
        RecompOne.Runtime.Gte.WriteControl(21, 0);
        RecompOne.Runtime.Gte.WriteControl(23, 0);
        RecompOne.Runtime.Gte.WriteControl(22, 0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80020EC4(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        // T3 is the output cursor at S0+156. T4 counts two passes, and each pass handles four
        // 8-byte entries of A1.
        c.T3 = c.S0 + 156; c.T4 = 2;
        m.WriteU32(c.SP + 20, c.RA);
        c.T9 = m.ReadU32(c.S0 + 32); c.T8 = m.ReadU32(c.S0 + 36);
        c.T7 = m.ReadU32(c.S0 + 40); c.T5 = m.ReadU32(c.A1 + 32);
        while (true)
        {
            if (c.T4 == 0) { c.T1 = c.A1; break; }
            // A1 holds four x/z word pairs at offsets 0 to 31, plus a y value at +32 for the first
            // pass and at +36 for the second. Eight points are produced in all.
            c.T1 = c.A1; c.T6 = c.A1 + 32; c.A0 = 19; c.T2 = c.T3 + 4;
            while (true)
            {
                if (c.T1 == c.T6) { c.T0 = c.T5 + c.T8; break; }
                c.T0 = c.T5 + c.T8; c.V0 = m.ReadU32(c.T1); c.V1 = m.ReadU32(c.T1 + 4);
                c.A3 = c.V0 + c.T9; c.V1 = c.V1 + c.T7;
                // Only magnitudes are ORed together; the highest set bit decides the shift.
                if ((int)c.A3 >= 0) { c.V0 = c.A3; } else { c.V0 = c.A3; c.V0 = 0 - c.A3; }
                if ((int)c.T0 >= 0) { c.A2 = c.T0; } else { c.A2 = c.T0; c.A2 = 0 - c.T0; }
                c.V0 = c.V0 | c.A2;
                if ((int)c.V1 >= 0) { c.A2 = c.V1; } else { c.A2 = c.V1; c.A2 = 0 - c.V1; }
                c.V0 = c.V0 | c.A2;
                // GTE register 30 takes the ORed magnitude and register 31 returns its
                // leading-zero count.
                RecompOne.Runtime.Gte.Write(30, c.V0);
                c.V0 = RecompOne.Runtime.Gte.Read(31); c.V0 = c.A0 - c.V0;
                // Shifting by 19 minus the count leaves every magnitude below 2^13. For example,
                // an OR of 0x10000 has 15 leading zeros, so a shift of 4 gives 0x1000. When the
                // count is already 19 or more, including a zero input with count 32, nothing is
                // shifted. Each point gets its own shift.
                if ((int)c.V0 >= 0) { c.A3 = (uint)((int)c.A3 >> (int)(c.V0 & 31)); c.T0 = (uint)((int)c.T0 >> (int)(c.V0 & 31)); c.V1 = (uint)((int)c.V1 >> (int)(c.V0 & 31)); }
                c.T1 = c.T1 + 8;
                // Each point is stored as three shorts in the order x, z, y.
                m.WriteU16(c.T3, (ushort)c.A3); m.WriteU16(c.T2 - 2, (ushort)c.V1); m.WriteU16(c.T2, (ushort)c.T0);
                c.T2 = c.T2 + 8; c.T3 = c.T3 + 8;
                Irq.Poll(c, m);
            }
            c.T5 = m.ReadU32(c.A1 + 36); c.T4 = c.T4 - 1;
            Irq.Poll(c, m);
        }
        // The eight scaled points at S0+156 are passed with a count of 8.
        c.A0 = c.S0; c.A1 = c.A0 + 156; c.A2 = 8;
        c.RA = 0x80020FA8;
        Dispatcher.Call(c, m, 0x8007B640);
        // A result is 2 if its low five bits are nonzero. Otherwise it is 1 if bits 16 to 21 are
        // nonzero, and 0 if they are not.
        c.V1 = c.V0; c.V0 = c.V1 & 31;
        if (c.V0 != 0) { c.V0 = c.V1 >> 16; c.V0 = 2; }
        else { c.V0 = c.V1 >> 16; c.V0 = c.V0 & 63; c.V0 = (0u < c.V0) ? 1u : 0; }
        c.RA = m.ReadU32(c.SP + 20); c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80020FD8(CpuContext c, IMemory m)
    {
        // The vector is the three words at A1 plus the object's offsets at A0+32, 36 and 40.
        c.V1 = m.ReadU32(c.A1); c.V0 = m.ReadU32(c.A0 + 32); c.A2 = m.ReadU32(c.A1 + 4); c.A1 = m.ReadU32(c.A1 + 8);
        c.A3 = c.V1 + c.V0;
        c.V1 = m.ReadU32(c.A0 + 36); c.V0 = m.ReadU32(c.A0 + 40); c.A2 = c.A2 + c.V1;
        if ((int)c.A3 >= 0) { c.V0 = c.A1 + c.V0; } else { c.V0 = c.A1 + c.V0; c.A3 = 0 - c.A3; }
        if ((int)c.A2 >= 0) { c.V1 = c.V0; } else { c.V1 = c.V0; c.A2 = 0 - c.A2; }
        if ((int)c.V1 >= 0) { c.V0 = (c.A3 < c.A2) ? 1u : 0; } else { c.V0 = (c.A3 < c.A2) ? 1u : 0; c.V1 = 0 - c.V1; }
        // These three compare-and-swap steps sort the magnitudes so that A3 ≥ A2 ≥ V1.
        if (c.V0 == 0) { c.V0 = c.A3; } else { c.V0 = c.A3; c.A3 = c.A2; c.A2 = c.V0; }
        c.V0 = (c.A3 < c.V1) ? 1u : 0;
        if (c.V0 == 0) { c.V0 = c.A3; } else { c.V0 = c.A3; c.A3 = c.V1; c.V1 = c.V0; }
        c.V0 = (c.A2 < c.V1) ? 1u : 0;
        if (c.V0 != 0) { c.V0 = c.A2; c.A2 = c.V1; c.V1 = c.V0; }
        // The result approximates the length as largest + middle/2 + smallest/4. For example, (3,
        // 4, 12) gives 12 + 2 + 0 = 14, where the true length is 13.
        c.V0 = c.A2 >> 1; c.V0 = c.A3 + c.V0; c.V1 = c.V1 >> 2; c.V0 = c.V0 + c.V1;
    }
}
