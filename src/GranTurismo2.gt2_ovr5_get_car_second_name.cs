/*
 * Follows the same flow as gt2_ovr5_get_car_first_name. A0 goes to the routine at 2147970828, and
 * its result, 30 and A0 go to the routine at 2147974596. The halfword at offset 62 of a nonzero
 * record is passed to 2147970068 and that result is returned. A zero record pointer returns the
 * fixed address 2147811328+2972.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_car_second_name(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24U;
        m.WriteU32(c.SP + 16U, c.S0);
        m.WriteU32(c.SP + 20U, c.RA);
        c.S0 = c.A0;
        c.RA = 2147582736U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970828);
        c.A0 = c.V0;
        c.A1 = 30U;
        c.A2 = c.S0;
        c.RA = 2147582752U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147974596);
        if (c.V0 == 0U) goto loc_80018C7C;
        // Offset 62 is the only difference from the first-name lookup, which reads offset 60.
        c.A0 = (uint)m.ReadU16(c.V0 + 62U);
        c.RA = 2147582784U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970068);
        goto loc_80018C84;
        loc_80018C7C:
        c.V0 = 2147811328U;
        c.V0 = c.V0 + 2972U;
        loc_80018C84:
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
        return;
    }
}
