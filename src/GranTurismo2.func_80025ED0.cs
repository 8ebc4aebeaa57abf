/*
 * Resets the state that func_80025F88 reads, between two calls to routine 0x80081CF8: the first
 * passes 0, the second passes back what the first returned. Inside, it keeps only bit 0 of the
 * flags word and zeroes the halves at +4, +6 and +8 and the words at +20 and +24. It also sets +16
 * to the first entry of the table at +12 and calls routine 0x8007C4EC with 5, whose result it
 * returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025ED0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A0 = 0;
        c.RA = 0x80025EE8;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.V1 = m.ReadU32(c.S0);
        c.A0 = m.ReadU32(c.S0 + 12);
        m.WriteU16(c.S0 + 4, (ushort)0);
        m.WriteU16(c.S0 + 6, (ushort)0);
        m.WriteU16(c.S0 + 8, (ushort)0);
        c.V1 = c.V1 & 1;
        // Dropping bits 0x2 and 0x4 lets func_80025F88 work again instead of returning 1 at once.
        m.WriteU32(c.S0, c.V1);
        c.V1 = m.ReadU32(c.A0);
        c.A0 = 5;
        m.WriteU32(c.S0 + 20, 0);
        m.WriteU32(c.S0 + 24, 0);
        m.WriteU32(c.S0 + 16, c.V1);
        c.S0 = c.V0;
        c.RA = 0x80025F20;
        Dispatcher.Call(c, m, 0x8007C4EC);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 0x80025F2C;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
