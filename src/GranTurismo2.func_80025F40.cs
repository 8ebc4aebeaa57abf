/*
 * Sets flag 0x4 in the word at A0, which makes func_80025F88 return 1 without changing state. It
 * then calls routine 0x8007C570, inside the same 0x80081CF8 pair that func_80025ED0 uses.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025F40(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A0 = 0;
        c.RA = 0x80025F58;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.V1 = m.ReadU32(c.S0);
        c.V1 = c.V1 | 4;
        m.WriteU32(c.S0, c.V1);
        // S0 keeps the first call's result so the closing call can pass it back.
        c.S0 = c.V0;
        c.RA = 0x80025F70;
        Dispatcher.Call(c, m, 0x8007C570);
        c.A0 = c.S0;
        c.RA = 0x80025F78;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
