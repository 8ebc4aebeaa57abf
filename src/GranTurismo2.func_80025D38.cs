/*
 * Runs func_80025D60 on the object pointer in the global word at 0x800A8D64, the same global that
 * func_80025CBC and func_80025E48 read.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025D38(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.A0 = m.ReadU32(c.V0 - 29340);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80025D50;
        Dispatcher.Call(c, m, 0x80025D60);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
