/*
 * Passes A0, 0 and 0x18 (24) to routine 0x8008CE30, then sets the byte at +8 to 2 and the byte at
 * +9 to A1's low byte.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800261EC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A1 = 0;
        m.WriteU32(c.SP + 24, c.RA);
        c.A2 = 0x18;
        c.RA = 0x80026210;
        Dispatcher.Call(c, m, 0x8008CE30);
        c.V0 = 2u;
        m.WriteU8(c.S0 + 8, (byte)c.V0);
        // func_80026230 tests this +9 byte, and a nonzero value selects its 24 and ×12 layout.
        m.WriteU8(c.S0 + 9, (byte)c.S1);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
