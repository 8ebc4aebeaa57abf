/*
 * Classifies the value in A0 by testing it against three fixed addresses in turn with the routine
 * at 2148060928, stopping at the first test that returns zero. The result is 0, 1 or 2 for a zero
 * return on the first, second or third test, and 3 when none returns zero. S0 keeps the argument,
 * so it is put back in A0 before each test.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018768(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24U;
        m.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.A0;
        c.A1 = 2147614720U;
        m.WriteU32(c.SP + 20U, c.RA);
        // The three operands sit 12 bytes apart past the same base: 12112, 12124 and 12136.
        c.A1 = c.A1 + 12112U;
        c.RA = 2147583876U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_800187C0;
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12124U;
        c.RA = 2147583904U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_800187D0;
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12136U;
        c.RA = 2147583924U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        c.V1 = c.V0;
        if (c.V1 != 0U) goto loc_800187D8;
        c.V0 = 2U;
        goto loc_800187E8;
        loc_800187C0:
        c.A0 = c.S0;
        c.V0 = 0U;
        goto loc_800187E8;
        loc_800187D0:
        c.A0 = c.S0;
        c.V0 = 1U;
        goto loc_800187E8;
        loc_800187D8:
        c.V0 = 2U;
        c.V0 = 3U;
        loc_800187E8:
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
        return;
    }
}
