/*
 * Returns 0 when any entry of the zero-terminated word list at 2147811328+2936, passed in A0 to
 * the routine at 2147879204, yields a result equal to the argument kept in S1. Otherwise it
 * returns 1. The scan stops at the first equal result. An empty list, whose first word is zero,
 * returns 1 through the block at the end.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_wheel_shop_allowed(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32U;
        m.WriteU32(c.SP + 20U, c.S1);
        c.S1 = c.A0;
        c.V0 = 2147811328U;
        c.A0 = m.ReadU32(c.V0 + 2936U);
        m.WriteU32(c.SP + 24U, c.RA);
        if (c.A0 == 0U) goto loc_80039214;
        m.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.V0 + 2936U;
        loc_80039228:
        c.RA = 2147582524U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879204);
        if (c.S1 != c.V0) goto loc_8003925C;
        c.S0 = c.S0 + 4U;
        c.V0 = 0U;
        goto loc_80039298;
        loc_8003925C:
        c.S0 = c.S0 + 4U;
        c.A0 = m.ReadU32(c.S0);
        if (c.A0 == 0U) goto loc_80039284;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80039228;
        loc_80039284:
        c.V0 = 1U;
        loc_80039298:
        c.RA = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
        return;
        // Reached only when the list's first word is zero. S0 is stored here so that the shared
        // epilogue restores the caller's value.
        loc_80039214:
        m.WriteU32(c.SP + 16U, c.S0);
        c.V0 = 1U;
        goto loc_80039298;
    }
}
