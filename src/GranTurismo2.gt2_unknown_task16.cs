/*
 * Walks the zero-terminated byte string at A1, making one dispatched call per byte with the record
 * from A0 and the byte sign-extended in A1, then returns 0. An empty string makes no calls, and
 * bytes from 128 up arrive as negative values but do not end the walk.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task16(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        goto L1;
        L0:
        c.A0 = c.S1;
        c.RA = 2147998472u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998380u);
        L1:
        c.A1 = (uint)(sbyte)m.ReadU8(c.S0);
        if (c.A1 != 0u)
        {
            c.S0 = c.S0 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L0;
        }
        c.S0 = c.S0 + 1u;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 32u;
    }
}
