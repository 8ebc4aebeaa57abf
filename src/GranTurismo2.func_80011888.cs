/*
 * Sets V0 to 0 and returns, the same result the search loop in func_80011804 gives when no entry
 * matches.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011888(CpuContext c, IMemory m)
    {
        c.V0 = 0u;

        return;
    }
}
