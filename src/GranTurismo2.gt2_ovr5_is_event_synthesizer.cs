/*
 * Tests the string at A0 against two fixed strings, each time using a bounded prefix copied into
 * the 64-byte stack buffer at SP+16. Up to 8 bytes are copied, terminated, and compared with
 * 2147614720+12088 by the routine at 2148060928; a zero result returns 1. Otherwise up to 9 bytes
 * are copied again into the same buffer and compared with +12100, returning 1 on a zero result and
 * 0 otherwise.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_event_synthesizer(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 96U;
        m.WriteU32(c.SP + 84U, c.S1);
        c.S1 = c.A0;
        c.A1 = 0U;
        m.WriteU32(c.SP + 80U, c.S0);
        c.S0 = c.SP + 16U;
        m.WriteU32(c.SP + 88U, c.RA);
        c.A0 = c.S1 + c.A1;
        // Each byte is stored before it is tested, so the terminator is copied too. The copy stops
        // at that terminator or when the count reaches 8; a 12-byte string leaves its first 8
        // bytes and a zero at buffer offset 8.
        loc_8001A020:
        c.V1 = (uint)m.ReadU8(c.A0);
        c.V0 = c.S0 + c.A1;
        m.WriteU8(c.V0, (byte)c.V1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 == 0U) goto loc_8001A054;
        c.V0 = c.S0 + c.A1;
        c.A1 = c.A1 + 1U;
        c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
        if (c.V0 == 0U) goto loc_8001A054;
        c.A0 = c.S1 + c.A1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_8001A020;
        loc_8001A054:
        c.A0 = c.S1 + c.A1;
        c.V0 = c.S0 + c.A1;
        // Writing zero at the stop index terminates a truncated copy. For a short string, it
        // rewrites the terminator that was already copied.
        m.WriteU8(c.V0, (byte)0);
        c.A0 = c.S0;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12088U;
        c.RA = 2147583732U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        if (c.V0 == 0U) goto loc_8001A0B0;
        c.A2 = c.S0;
        c.A1 = 0U;
        c.A0 = c.S1 + c.A1;
        goto loc_8001A0CC;
        loc_8001A0B0:
        c.A2 = c.S0;
        c.V0 = 1U;
        goto loc_8001A158;
        // The second copy allows one more byte (limit 9) than the first, so the second comparison
        // sees a longer prefix of the same input.
        loc_8001A0CC:
        c.V1 = (uint)m.ReadU8(c.A0);
        c.V0 = c.A2 + c.A1;
        m.WriteU8(c.V0, (byte)c.V1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        if (c.V0 == 0U) goto loc_8001A100;
        c.V0 = c.A2 + c.A1;
        c.A1 = c.A1 + 1U;
        c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
        if (c.V0 == 0U) goto loc_8001A100;
        c.A0 = c.S1 + c.A1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_8001A0CC;
        loc_8001A100:
        c.A0 = c.S1 + c.A1;
        c.V0 = c.A2 + c.A1;
        m.WriteU8(c.V0, (byte)0);
        c.A0 = c.A2;
        c.A1 = 2147614720U;
        c.A1 = c.A1 + 12100U;
        c.RA = 2147583824U;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060928);
        // Turns a zero result from the comparison into 1 and any other value into 0.
        c.V0 = (uint)(c.V0 < 1U ? 1 : 0);
        loc_8001A158:
        c.RA = m.ReadU32(c.SP + 88U);
        c.S1 = m.ReadU32(c.SP + 84U);
        c.S0 = m.ReadU32(c.SP + 80U);
        c.SP = c.SP + 96U;
        return;
    }
}
