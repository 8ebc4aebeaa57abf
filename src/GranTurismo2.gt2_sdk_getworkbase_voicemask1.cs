/*
 * Returns in V0 the word at 2148073472+10356, which racemenu_func7 sets to its argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_sdk_getworkbase_voicemask1(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 10356u);
    }

}
