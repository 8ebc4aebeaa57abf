/*
 * Passes A0, 0 and 0x1C (28) to routine 0x8008CE30; func_800261EC makes the same call with 0x18
 * before filling its fields.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025EAC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.A1 = 0;
        m.WriteU32(c.SP + 16, c.RA);
        c.A2 = 0x1C;
        c.RA = 0x80025EC0;
        Dispatcher.Call(c, m, 0x8008CE30);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
