/*
 * Returns one of two fixed addresses: 2147811328+2988 when A0 is zero, and 2147811328+2992 for any
 * other value.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_car_name_prefix(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 2147811328U;
        if (c.A0 == 0U) goto loc_80018B98;
        c.V0 = c.V0 + 2988U;
        goto loc_80018B9C;
        loc_80018B98:
        c.V0 = c.V0 + 2988U;
        return;
        loc_80018B9C:
        c.V0 = 2147811328U;
        c.V0 = c.V0 + 2992U;
        return;
    }
}
