/*
 * Runs the same pair as func_80025C44 in the opposite order. func_80025BB4 prepares an entry from
 * A0, A1 and A2, and func_80025B44 then passes it on at once, returning 1 or 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025C90(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80025CA4;
        Dispatcher.Call(c, m, 0x80025BB4);
        // Only A0 needs keeping, since func_80025B44 reads no other argument.
        c.A0 = c.S0;
        c.RA = 0x80025CAC;
        Dispatcher.Call(c, m, 0x80025B44);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
