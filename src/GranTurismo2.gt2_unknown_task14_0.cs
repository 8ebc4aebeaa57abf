/*
 * Runs the dispatched routine with A0 = 2148007936-9572 while the global word at 2148073472+12620
 * holds this call's A0, then puts the old value back. gt2_unknown_task14_01 reads that global
 * during the call, and keeping the old value in S1 lets such calls nest.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task14_0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2148073472u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.S0 + 12620u);
        m.WriteU32(c.S0 + 12620u, c.A0);
        c.A0 = 2148007936u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.A0 - 9572u;
        c.RA = 2147998552u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148063444u);
        c.RA = m.ReadU32(c.SP + 24u);
        m.WriteU32(c.S0 + 12620u, c.S1);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
