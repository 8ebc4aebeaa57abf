/*
 * Returns 1 only when each entry of the zero-terminated word list at 2147811328+2996 passes a
 * two-step check, and 0 otherwise. The entry in A0 goes to the routine at 2147584176. Its result
 * becomes A1 for the routine at 2147867536, called with A0 set to 2149384192-26400+184. A result
 * other than 1 clears the flag in S1, but scanning continues to the end. An empty list returns 1.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_national_leagues_completed(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40U;
        m.WriteU32(c.SP + 20U, c.S1);
        c.S1 = 1U;
        c.V1 = 2147811328U;
        c.V0 = 2149384192U;
        c.A0 = m.ReadU32(c.V1 + 2996U);
        c.V0 = c.V0 - 26400U;
        m.WriteU32(c.SP + 28U, c.S3);
        c.S3 = c.V0 + 184U;
        m.WriteU32(c.SP + 32U, c.RA);
        m.WriteU32(c.SP + 24U, c.S2);
        if (c.A0 == 0U) goto loc_80019CF0;
        m.WriteU32(c.SP + 16U, c.S0);
        // S2 holds the expected result 1, which each call's return value is compared against.
        c.S2 = c.S1;
        c.S0 = c.V1 + 2996U;
        loc_80019CB0:
        c.RA = 2147583168U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147584176);
        c.A0 = c.S3;
        c.A1 = c.V0;
        c.RA = 2147583180U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147867536);
        if (c.V0 == c.S2) goto loc_80019CDC;
        c.S1 = 0U;
        loc_80019CDC:
        c.S0 = c.S0 + 4U;
        c.A0 = m.ReadU32(c.S0);
        if (c.A0 == 0U) goto loc_80019D14;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80019CB0;
        // Reached when the list's first word is zero. S0 is stored so the shared epilogue restores
        // it, and S1 is returned unchanged as 1.
        loc_80019CF0:
        m.WriteU32(c.SP + 16U, c.S0);
        loc_80019D14:
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 32U);
        c.S3 = m.ReadU32(c.SP + 28U);
        c.S2 = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 40U;
        return;
    }
}
