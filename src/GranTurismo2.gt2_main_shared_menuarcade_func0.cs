/*
 * Returns 1 while the slot named by word 0 of the block at 2149515264+1712 has a nonzero first
 * word. Otherwise it returns block byte +46, which gt2_main_shared_menu_func10_replay sets to 5.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menuarcade_func0(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1712u;
        c.V0 = m.ReadU32(c.A0);
        c.V0 = m.ReadU32(c.V0);
        if (c.V0 == 0u)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 46u);
            return;
        }
        c.V0 = 1u;
    }
}
