using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Acts only when the byte at A0+44 is 1, the value func_80025D60 stores. It moves that byte to
    /// 2 so the step happens once. Then, if the word at +4 is nonzero, it calls that word as a
    /// routine address with the same object still in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025E70(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V1 = 1;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = m.ReadU8(c.A0 + 44);
        c.A1 = m.ReadU32(c.A0 + 4);
        if (c.V0 != c.V1)
        {
            c.V0 = 2;
        }
        else
        {
            c.V0 = 2;
            // A zero word at +4 means no routine is called, but the state still moves to 2.
            if (c.A1 == 0)
            {
                m.WriteU8(c.A0 + 44, (byte)c.V0);
            }
            else
            {
                m.WriteU8(c.A0 + 44, (byte)c.V0);
                c.RA = 0x80025E9C;
                Dispatcher.Call(c, m, c.A1);
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
