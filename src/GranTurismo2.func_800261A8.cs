/*
 * Lowers the signed half at A0+8 by one, inside the same 0x80081CF8 pair as func_80026130.
 * Together the two consume one ring entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800261A8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A0 = 0;
        c.RA = 0x800261C0;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.V1 = (uint)(short)(m.ReadU16(c.S0 + 8));
        // Zero stays zero, so repeated calls do not wrap the count to 0xFFFF.
        if (c.V1 == 0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            c.V1 = c.V1 - 1;
        }
        m.WriteU16(c.S0 + 8, (ushort)c.V1);
        c.RA = 0x800261DC;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
