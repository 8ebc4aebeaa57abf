/*
 * Runs a countdown in the halfword at offset 50 of the structure read from a fixed global. Mode 0
 * loads 24, mode 1 decrements it and returns 2 once it goes negative, and every other path returns
 * -1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_12(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        if (c.A0 == c.V0)
        {
            c.A1 = 4294967295u;
            goto L_8004D368;
        }
        c.A1 = 4294967295u;
        c.V0 = unchecked((int)c.A0 < 2) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            goto L_8004D38C;
        }
        if (c.A0 != 0u)
        {
            c.V0 = 24u;
            goto L_8004D38C;
        }
        c.V0 = 24u;
        m.WriteU16(c.V1 + 50u, (ushort)c.V0);
        goto L_8004D38C;
        L_8004D368:
        c.V0 = m.ReadU16(c.V1 + 50u);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 50u, (ushort)c.V0);
        // Moving bit 15 into the sign bit tests the 16-bit result. Starting from 24, the 25th call
        // stores 0xFFFF and returns 2, as do later calls.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0)
        {
            c.A1 = 2u;
        }
        L_8004D38C:
        c.V0 = c.A1;
    }
}
