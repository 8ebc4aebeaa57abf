/*
 * Passes on the entry that func_80025BB4 leaves in the object at A0, but only when the word at +76
 * is nonzero. In that case it lays out the block at +36 from the 16-bit pair at +64/+66, hands
 * that block, the pair at +60/+62 and the +76 word to routine 0x80026280, and returns 1. Otherwise
 * it calls nothing and returns 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025B44(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        // The +76 word is left as it is, so a second call passes the same entry on again.
        c.S2 = m.ReadU32(c.S1 + 76);
        if (c.S2 == 0)
        {
            c.S0 = c.S1 + 36;
        }
        else
        {
            c.S0 = c.S1 + 36;
            c.A1 = (uint)(short)(m.ReadU16(c.S1 + 64));
            c.A2 = (uint)(short)(m.ReadU16(c.S1 + 66));
            c.A0 = c.S0;
            c.RA = 0x80025B7C;
            Dispatcher.Call(c, m, 0x80026230);
            c.A0 = c.S0;
            c.A1 = (uint)(short)(m.ReadU16(c.S1 + 60));
            c.A2 = (uint)(short)(m.ReadU16(c.S1 + 62));
            c.A3 = c.S2;
            c.RA = 0x80025B90;
            Dispatcher.Call(c, m, 0x80026280);
            c.V0 = 1;
            goto block_3;
        }
        c.V0 = 0;
        block_3:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
