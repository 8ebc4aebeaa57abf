/*
 * Maps a part index A0 through the signed halfword table at 2147811328+4348 and returns whatever
 * the routine at 2147970068 yields for that value. For example, A0 = 3 reads the halfword at
 * +4354.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_part_display_name(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24U;
        c.V0 = 2147811328U;
        c.V0 = c.V0 + 4348U;
        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + c.V0;
        // RA is saved because the dispatched call overwrites it.
        m.WriteU32(c.SP + 16U, c.RA);
        c.A0 = (uint)(short)m.ReadU16(c.A0);
        c.RA = 2147582940U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970068);
        c.RA = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
        return;
    }
}
