/*
 * Runs two routines on a 200-byte stack record: 2147967976 with the record and A0, then 2147971604
 * with the record and A1. It then copies the record's halfword 182 and bytes 184 and 186 into A0
 * at 118, 120 and 122, the same copy race_func33 makes between two records.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 232u;
        m.WriteU32(c.SP + 216u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 220u, c.S1);
        c.S1 = c.A1;
        c.A0 = c.SP + 16u;
        m.WriteU32(c.SP + 224u, c.RA);
        c.A1 = c.S0;
        c.RA = 2147971536u; Dispatcher.Call(c, m, 2147967976u);
        c.A0 = c.SP + 16u;
        c.A1 = c.S1;
        c.RA = 2147971548u; Dispatcher.Call(c, m, 2147971604u);
        // The record starts at SP+16, so stack offsets 198, 200 and 202 are record offsets 182,
        // 184 and 186.
        c.V1 = (uint)(m.ReadU16(c.SP + 198u));
        m.WriteU16(c.S0 + 118u, (ushort)c.V1);
        c.V1 = (uint)(m.ReadU8(c.SP + 200u));
        m.WriteU8(c.S0 + 120u, (byte)c.V1);
        c.V1 = (uint)(m.ReadU8(c.SP + 202u));
        m.WriteU8(c.S0 + 122u, (byte)c.V1);
        c.RA = m.ReadU32(c.SP + 224u);
        c.S1 = m.ReadU32(c.SP + 220u);
        c.S0 = m.ReadU32(c.SP + 216u);
        c.SP = c.SP + 232u;
    }

}
