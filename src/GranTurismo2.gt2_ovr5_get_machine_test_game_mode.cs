/*
 * Tests A0 against three fixed addresses in turn with the routine at 2148060928 and maps the first
 * test that returns zero to 7, 8 or 9. When no test returns zero, the result is -1. S0 keeps the
 * argument so it can be restored into A0 for each test.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_machine_test_game_mode(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24U;
        m.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.A0;
        c.A1 = 2147614720U;
        m.WriteU32(c.SP + 20U, c.RA);
        // The three operands are 8 bytes apart: 12064, 12072 and 12080 past the same base.
        c.A1 = c.A1 + 12064U;
        c.RA = 2147583544U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_80019F38;
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12072U;
        c.RA = 2147583572U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_80019F4C;
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12080U;
        c.RA = 2147583592U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        c.V1 = c.V0;
        if (c.V1 != 0U) goto loc_80019F58;
        c.V0 = 9U;
        goto loc_80019F98;
        loc_80019F38:
        c.A0 = c.S0;
        c.V0 = 7U;
        goto loc_80019F98;
        loc_80019F4C:
        c.A0 = c.S0;
        c.V0 = 8U;
        goto loc_80019F98;
        loc_80019F58:
        c.V0 = 9U;
        // 4294967295 is -1 as a signed word; this is the result when none of the three tests
        // returns zero.
        c.V0 = 4294967295U;
        loc_80019F98:
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
        return;
    }
}
