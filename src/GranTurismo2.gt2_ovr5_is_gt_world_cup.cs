/*
 * Returns 1 when the first three bytes of the string at A0, copied and terminated in the stack
 * buffer at SP+16, make the routine at 2148060928 return zero against 2147614720+12060; otherwise
 * it returns 0. A shorter string is copied through its terminator and compared whole.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_gt_world_cup(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32U;
        m.WriteU32(c.SP + 24U, c.RA);
        c.A3 = c.A0;
        c.A1 = 0U;
        c.A2 = c.SP + 16U;
        c.A0 = c.A3 + c.A1;
        loc_80019E64:
        c.V1 = (uint)m.ReadU8(c.A0);
        c.V0 = c.A2 + c.A1;
        m.WriteU8(c.V0, (byte)c.V1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 == 0U) goto loc_80019E98;
        c.V0 = c.A2 + c.A1;
        c.A1 = c.A1 + 1U;
        // The limit of 3 truncates longer strings, so only their first three bytes take part in
        // the test.
        c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
        if (c.V0 == 0U) goto loc_80019E98;
        c.A0 = c.A3 + c.A1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80019E64;
        loc_80019E98:
        c.A0 = c.A3 + c.A1;
        // Places the terminator at index 3 when all three copied bytes were nonzero.
        c.V0 = c.A2 + c.A1;
        m.WriteU8(c.V0, (byte)0);
        c.A1 = 2147614720U;
        c.A0 = c.A2;
        c.A1 = c.A1 + 12060U;
        c.RA = 2147583480U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        c.RA = m.ReadU32(c.SP + 24U);
        c.V0 = (uint)(c.V0 < 1U ? 1 : 0);
        c.SP = c.SP + 32U;
        return;
    }
}
