/*
 * Clears the first word of the slot that word 0 of the block at 2149515264+1712 points to, which
 * makes gt2_main_shared_menuarcade_func0 fall back to byte +46.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task2D(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        c.V0 = m.ReadU32(c.V0 + 1712u);
        m.WriteU32(c.V0, 0u);
    }
}
