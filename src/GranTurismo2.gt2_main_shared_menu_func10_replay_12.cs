/*
 * Returns (signed byte at A0+5+(A1>>6)) shifted left 6, ORed with A1's low six bits. For example,
 * A1 = 130 reads A0+7 and, if that byte is 3, yields 194.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func10_replay_12(CpuContext c, IMemory m)
    {
        c.V0 = (uint)((int)c.A1 >> 6);
        c.A0 = c.A0 + c.V0;
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 5u);
        c.A1 = c.A1 & 63u;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 | c.A1;
    }
}
