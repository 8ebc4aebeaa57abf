/*
 * Makes one dispatched call with A1 set to A1's low byte plus bit 8, and A2 and A3 set to signed
 * halfwords +24 and +26 of the record at A0. +24 is advanced by byte +8 before the call, which
 * still receives the old value. For example, with +24 = 10, +8 = 6 and byte 0x41, the call gets
 * 0x141 and 10, and +24 holds 16.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task16_0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A1 = c.A1 & 255u;
        c.A1 = c.A1 | 256u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = (uint)(short)m.ReadU16(c.A0 + 24u);
        c.V0 = (uint)m.ReadU8(c.A0 + 8u);
        c.A3 = (uint)(short)m.ReadU16(c.A0 + 26u);
        c.V0 = c.A2 + c.V0;
        m.WriteU16(c.A0 + 24u, (ushort)c.V0);
        c.RA = 2147998420u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999036u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
}
