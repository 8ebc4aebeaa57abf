/*
 * Handles two modes in A0 for the structure read from a fixed global, returning -1 in V0 unless
 * mode 1 picks another code. Mode 0 may complement the halfword at offset 76, then makes two calls
 * and writes fixed addresses to offsets 40 and 44. Mode 1 reads the signed halfword at offset 380:
 * -1 returns 39, 0 or 1 is stored at offset 16 after a call and returns 3, and other values return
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
    public static void gt2_main_func_13(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = unchecked((uint)(short)m.ReadU16(c.S1 + 380u));
        if (c.A0 == c.V0)
        {
            c.S2 = 4294967295u;
            goto L_8004D2CC;
        }
        c.S2 = 4294967295u;
        c.V0 = unchecked((int)c.A0 < 2) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = c.S2;
            goto L_8004D438;
        }
        c.V0 = c.S2;
        if (c.A0 != 0u)
        {
            c.V1 = c.S1 + 52u;
            goto L_8004D438;
        }
        c.V1 = c.S1 + 52u;
        c.V0 = unchecked((uint)(short)m.ReadU16(c.V1 + 24u));
        // Only a non-negative value is replaced, using the complement of the halfword at offset
        // 56; for example, 5 becomes 0xFFFA, read back as -6.
        if (unchecked((int)c.V0) < 0)
        {
            goto L_8004D43C;
        }
        c.V0 = m.ReadU16(c.V1 + 4u);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)c.V0);
        goto L_8004D43C;
        L_8004D43C:
        c.A0 = c.S1 + 232u;
        c.RA = 2147949244u;
        Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2295u;
        m.WriteU32(c.S1 + 40u, c.V0);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147949272u;
        Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L_8004D438;
        L_8004D2CC:
        if (c.S0 == c.S2)
        {
            // Values below -1 or above 1 return -1.
            c.V0 = unchecked((int)c.S0) < -1 ? 1u : 0u;
            c.S2 = 39u;
            goto L_8004D420;
        }
        c.V0 = unchecked((int)c.S0) < -1 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = c.S2;
            goto L_8004D438;
        }
        c.V0 = c.S2;
        c.V0 = unchecked((int)c.S0) < 2 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = c.S2;
            goto L_8004D438;
        }
        c.V0 = c.S2;
        c.A0 = 1u;
        c.RA = 2147949324u;
        Dispatcher.Call(c, m, 2147878976u);
        // Offset 16 is the index that gt2_main_funcA uses to pick from its list at offset 12.
        m.WriteU16(c.S1 + 16u, (ushort)c.S0);
        c.S2 = 3u;
        L_8004D420:
        c.V0 = c.S2;
        L_8004D438:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
