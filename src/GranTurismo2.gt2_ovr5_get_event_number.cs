/*
 * Finds the index of the string at A0 in the pointer array at 2147811328+3356, testing elements
 * with the routine at 2148060928. The halfword table built by entry_800187DC, indexed by the
 * string's sign-extended first byte, supplies the starting index, so elements before the first one
 * with that first byte are skipped. The first index whose test returns zero is returned; running
 * past the count returns 0. The count is read again from 2147811328+4448 on every pass.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_event_number(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40U;
        m.WriteU32(c.SP + 24U, c.S2);
        c.S2 = c.A0;
        c.V1 = 2148204544U;
        m.WriteU32(c.SP + 32U, c.RA);
        m.WriteU32(c.SP + 28U, c.S3);
        m.WriteU32(c.SP + 20U, c.S1);
        m.WriteU32(c.SP + 16U, c.S0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2);
        c.V1 = c.V1 + 23680U;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = 2147811328U;
        c.S0 = (uint)(short)m.ReadU16(c.V0);
        c.V0 = m.ReadU32(c.V1 + 4448U);
        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
        // A start index at or beyond the count returns 0 without any test. This makes a match at
        // index 0 indistinguishable from no match.
        if (c.V0 == 0U) goto loc_80018D18;
        c.S3 = c.V1;
        c.V0 = 2147811328U;
        c.V0 = c.V0 + 3356U;
        // S1 points at the pointer for index S0, at base + S0*4; for example, a start index of 5
        // gives base+20.
        c.V1 = c.S0 << 2;
        c.S1 = c.V1 + c.V0;
        loc_80018CAC:
        c.A0 = m.ReadU32(c.S1);
        c.A1 = c.S2;
        c.RA = 2147584280U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 != 0U) goto loc_80018CD8;
        c.V0 = c.S0;
        goto loc_80018D1C;
        loc_80018CD8:
        c.V0 = c.S0;
        c.V0 = m.ReadU32(c.S3 + 4448U);
        c.S0 = c.S0 + 1U;
        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0U) goto loc_80018D10;
        c.S1 = c.S1 + 4U;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80018CAC;
        loc_80018D10:
        c.S1 = c.S1 + 4U;
        loc_80018D18:
        c.V0 = 0U;
        loc_80018D1C:
        c.RA = m.ReadU32(c.SP + 32U);
        c.S3 = m.ReadU32(c.SP + 28U);
        c.S2 = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 40U;
        return;
    }
}
