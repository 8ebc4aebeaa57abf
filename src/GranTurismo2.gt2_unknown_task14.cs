/*
 * Spills A1-A3 into the caller's argument slots above SP and passes a pointer to the spilled A2 as
 * the new A2. The callee then sees every argument after A1 as one contiguous word list that
 * continues onto the caller's stack.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task14(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 4u, c.A1);
        m.WriteU32(c.SP + 8u, c.A2);
        m.WriteU32(c.SP + 12u, c.A3);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = c.SP + 32u;
        c.RA = 2147998604u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998512u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
