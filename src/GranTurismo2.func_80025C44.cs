/*
 * Runs func_80025B44 and then func_80025BB4 on the same A0, A1 and A2, so a pending entry is
 * passed on before the next one is prepared. The value returned is BB4's.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025C44(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 28, c.RA);
        c.S2 = c.A2;
        c.RA = 0x80025C68;
        Dispatcher.Call(c, m, 0x80025B44);
        // The arguments are reloaded from S0..S2 because the first call may change the argument
        // registers.
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.RA = 0x80025C78;
        Dispatcher.Call(c, m, 0x80025BB4);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
