/*
 * Compares the word at offset 31880 of a 16424-byte record, chosen by A1 from base
 * 2149384192-26400, with A0. Returns -1 when the stored value is below A0 (signed compare), and 1
 * otherwise.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_can_afford(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V1 = 2149384192U;
        c.V1 = c.V1 - 26400U;
        // A1*16424 is built from shifts and adds as ((A1*513)*4+A1)*8. For A1 = 2, the record
        // starts 32848 bytes in.
        c.V0 = c.A1 << 9;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.V0 + 31880U);
        c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V1 == 0U) goto loc_80018B44;
        c.V0 = 4294967295U;
        goto loc_80018B48;
        loc_80018B44:
        c.V0 = 4294967295U;
        c.V0 = 1U;
        loc_80018B48:
        return;
    }
}
