/*
 * Converts a character code to a digit value. A0 minus 48 is returned when it is below 10 as an
 * unsigned value, otherwise 0. For example, 55 gives 7, while 47 wraps to a huge value and gives
 * 0.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018954(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.A0 = c.A0 - 48U;
        c.V1 = (uint)(c.A0 < 10U ? 1 : 0);
        if (c.V1 == 0U) goto loc_800189C0;
        c.V0 = 0U;
        c.V0 = c.A0;
        return;
        loc_800189C0:
        c.V0 = 0U;
        return;
    }
}
