/*
 * Prepares the record in A1 (kept in S0) from the record in A0 (kept in S1). It calls 2147969568
 * on the destination, then 2147971008 and the shared routine 2147972660 with the table at
 * 2148073472+11300, each given the source and then the destination. Finally it sets bit 1 of
 * destination byte 122.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func1(CpuContext c, IMemory m)
    {
        // S0, S1 and RA go to the 32-byte frame because both records must survive the three calls.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.S0;
        c.RA = 2147970940u; Dispatcher.Call(c, m, 2147969568u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.RA = 2147970952u; Dispatcher.Call(c, m, 2147971008u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 11300u;
        c.A1 = c.S1;
        c.A2 = c.S0;
        c.RA = 2147970972u; Dispatcher.Call(c, m, 2147972660u);
        c.V0 = (uint)(m.ReadU8(c.S0 + 122u));
        c.V0 = c.V0 | 1u;
        m.WriteU8(c.S0 + 122u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

}
