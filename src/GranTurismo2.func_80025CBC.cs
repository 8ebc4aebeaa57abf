/*
 * Calls func_80025CEC on the object pointer held in the global word at 0x800A8D64 (0x800B0000 −
 * 29340) and returns its result of 0 or 2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025CBC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = c.A0;
        c.A2 = c.A1;
        // The caller's A0 and A1 move to A1 and A2 before A0 is replaced by the global pointer.
        c.V1 = 0x800B0000;
        c.A0 = m.ReadU32(c.V1 - 29340);
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.V0;
        c.RA = 0x80025CDC;
        Dispatcher.Call(c, m, 0x80025CEC);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
