/*
 * Copies at most three leading bytes of the string at A0 into a terminated stack buffer. It then
 * tests the buffer against two fixed strings at 2147614720+11876 and +11880 with the routine at
 * 2148060928. A zero result from the first test returns 1 immediately; otherwise a zero result
 * from the second test gives 1 and any other result gives 0. S0 keeps the buffer address across
 * both calls.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_international_league(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32U;
        c.A2 = c.A0;
        c.A1 = 0U;
        m.WriteU32(c.SP + 24U, c.S0);
        c.S0 = c.SP + 16U;
        m.WriteU32(c.SP + 28U, c.RA);
        c.A0 = c.A2 + c.A1;
        loc_80019BAC:
        c.V1 = (uint)m.ReadU8(c.A0);
        c.V0 = c.S0 + c.A1;
        m.WriteU8(c.V0, (byte)c.V1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 == 0U) goto loc_80019BE0;
        c.V0 = c.S0 + c.A1;
        c.A1 = c.A1 + 1U;
        // A longer input is truncated: a 5-byte string leaves 3 bytes and a zero at offset 3.
        c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
        if (c.V0 == 0U) goto loc_80019BE0;
        c.A0 = c.A2 + c.A1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80019BAC;
        loc_80019BE0:
        c.A0 = c.A2 + c.A1;
        c.V0 = c.S0 + c.A1;
        m.WriteU8(c.V0, (byte)0);
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 11876U;
        c.RA = 2147583052U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_80019C34;
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 11880U;
        c.RA = 2147583072U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        // Turns the second test's result into a boolean, where zero becomes 1 and anything else
        // becomes 0.
        c.V0 = (uint)(c.V0 < 1U ? 1 : 0);
        goto loc_80019C40;
        loc_80019C34:
        c.A0 = c.S0;
        c.V0 = 1U;
        loc_80019C40:
        c.RA = m.ReadU32(c.SP + 28U);
        c.S0 = m.ReadU32(c.SP + 24U);
        c.SP = c.SP + 32U;
        return;
    }
}
