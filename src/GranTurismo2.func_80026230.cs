/*
 * Fills layout halves in the block at A0 from width A1 and height A2. +12 gets ceil(width/16) for
 * nonnegative width and +6 the height. The height is rounded up to a multiple of 16, and +4/+10
 * get 16 and height×8, or 24 and height×12 when the byte at +9 is nonzero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026230(CpuContext c, IMemory m)
    {
        c.A3 = c.A0;
        // Example: width 100 gives 115 >> 4 = 7, and height 50 gives 65 & ~15 = 64, so +10 becomes
        // 512 or 768.
        c.A1 = c.A1 + 15;
        c.A1 = (uint)(((int)(c.A1)) >> 4);
        c.A0 = c.A2 + 15;
        c.V0 = 4294967280;
        c.V1 = m.ReadU8(c.A3 + 9);
        c.A0 = c.A0 & c.V0;
        if (c.V1 != 0)
        {
            m.WriteU16(c.A3 + 12, (ushort)c.A1);
        }
        else
        {
            m.WriteU16(c.A3 + 12, (ushort)c.A1);
            c.V0 = c.A0 << 3;
            c.A1 = 16;
            goto block_1;
        }
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A1 = 24;
        block_1:
        m.WriteU16(c.A3 + 4, (ushort)c.A1);
        m.WriteU16(c.A3 + 6, (ushort)c.A2);
        m.WriteU16(c.A3 + 10, (ushort)c.V0);
    }
}
