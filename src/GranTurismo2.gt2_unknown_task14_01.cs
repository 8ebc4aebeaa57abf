/*
 * Sends the byte in A0 to gt2_unknown_task16_0 for the record held in the global word at
 * 2148073472+12620, which gt2_unknown_task14_0 sets for the length of its call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task14_01(CpuContext c, IMemory m)
    {
        c.A1 = c.A0;
        c.A0 = 2148073472u;
        c.A0 = m.ReadU32(c.A0 + 12620u);
        gt2_unknown_task16_0(c, m);
    }
}
