/*
 * Returns 1 when the signed word at 2149384192+5480 is 50 or more, and 0 otherwise. The XOR
 * inverts the less-than-50 test.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_can_afford_car_wash(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 2149384192U;
        c.V0 = m.ReadU32(c.V0 + 5480U);
        c.V0 = (uint)((int)c.V0 < 50 ? 1 : 0);
        c.V0 = c.V0 ^ 1U;
        return;
    }
}
