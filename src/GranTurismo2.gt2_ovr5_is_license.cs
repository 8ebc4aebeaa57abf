/*
 * Returns 1 when the first byte of the string at A0, sign-extended, equals 76, and 0 otherwise;
 * the XOR is zero only on equality.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_license(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.V0 = c.V0 ^ 76U;
        c.V0 = (uint)(c.V0 < 1U ? 1 : 0);
        return;
    }
}
