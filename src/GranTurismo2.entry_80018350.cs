/*
 * Searches a byte sequence for the value passed in A1 and returns the index of its first
 * occurrence. The routine at 2147879916 is given two stack slots as out-parameters: its V0 is
 * taken as the length, and the word at SP+20 as the start address. Bytes are sign-extended before
 * comparison, so values of 128 or more match only a sign-extended A1.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018350(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32U;
        m.WriteU32(c.SP + 24U, c.S0);
        // S0 keeps the value being searched for across the dispatched call.
        c.S0 = c.A1;
        c.A1 = c.SP + 16U;
        m.WriteU32(c.SP + 28U, c.RA);
        c.A2 = c.SP + 20U;
        c.RA = 2147582828U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879916);
        c.A0 = c.V0;
        c.V1 = 0U;
        // A length of zero or below skips the scan. No match and a match at index 0 both return 0.
        if ((int)c.A0 <= 0) goto loc_800183B8;
        c.A1 = m.ReadU32(c.SP + 20U);
        c.V0 = c.A1 + c.V1;
        loc_800183A4:
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
        if (c.V0 == c.S0) goto loc_800183C0;
        c.V0 = c.V1;
        c.V1 = c.V1 + 1U;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0U) goto loc_800183B8;
        c.V0 = c.A1 + c.V1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_800183A4;
        loc_800183B8:
        c.V0 = c.A1 + c.V1;
        c.V0 = 0U;
        goto loc_800183C4;
        loc_800183C0:
        c.V0 = c.V1;
        loc_800183C4:
        c.RA = m.ReadU32(c.SP + 28U);
        c.S0 = m.ReadU32(c.SP + 24U);
        c.SP = c.SP + 32U;
        return;
    }
}
