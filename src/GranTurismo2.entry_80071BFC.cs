/*
 * Runs a two-call check on the entry chosen by the signed index at offset 16 of the structure S0
 * points to and returns 29, 32 or 9 in V0. It then restores RA, S2, S1 and S0 from the caller's
 * 32-byte frame, as gt2_main_funcA's L_8004D46C block does.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80071BFC(CpuContext c, IMemory m)
    {
        c.V0 = 32768u;
        c.S2 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.S2 + 9896u);
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.S1 = 29u;
        c.RA = 2147949588u;
        Dispatcher.Call(c, m, 2147918036u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.A1 = 2149515264u;
        c.A1 = c.A1 + 1760u;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.A0 = m.ReadU32(c.S2 + 9896u);
        // Scales the index by 612 (9x, plus 144x, times 4). Index 2 reads the byte at the fixed
        // base + 1760 + 1224 + 670.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.S0 = m.ReadU8(c.V0 + 670u);
        c.S1 = 32u;
        c.RA = 2147949648u;
        Dispatcher.Call(c, m, 2147917824u);
        c.S0 = unchecked((int)c.S0 < (int)c.V0 ? 1u : 0u);
        if (c.S0 == 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 9u;
        c.V0 = c.S1;
        goto L_8004DA08;
        L_8004DA08:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
