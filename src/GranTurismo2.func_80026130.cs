/*
 * Takes the next word from a circular table between a 0x80081CF8 call with 0 and one restoring its
 * result. If the half at +8 is nonzero, it returns the entry of the table (address at +12) at the
 * index in the half at +4 and advances that index, wrapping at the half at +10. If +8 is zero, it
 * returns 0 and changes nothing; func_800261A8 lowers the count.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026130(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 0x8002614C;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.A0 = c.V0;
        c.A1 = (uint)(short)(m.ReadU16(c.S0 + 4));
        c.V0 = (uint)(short)(m.ReadU16(c.S0 + 8));
        c.A2 = (uint)(short)(m.ReadU16(c.S0 + 10));
        if (c.V0 == 0)
        {
            c.S1 = 0;
        }
        else
        {
            c.S1 = 0;
            c.V0 = c.A1 << 2;
            c.V1 = m.ReadU32(c.S0 + 12);
            c.A1 = c.A1 + 1;
            c.V0 = c.V0 + c.V1;
            c.S1 = m.ReadU32(c.V0);
            // Example: with capacity 4, index 3 reads entry 3 and the index wraps to 0.
            if (c.A1 == c.A2)
            {
                c.A1 = 0;
            }
            m.WriteU16(c.S0 + 4, (ushort)c.A1);
        }
        c.RA = 0x80026190;
        Dispatcher.Call(c, m, 0x80081CF8);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
