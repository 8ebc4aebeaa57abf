/*
 * Returns 2 or 0 from the flags word at A0+8. If the byte at +44 is nonzero, it runs func_80025F88
 * on +8 at once and returns 2 when that returns nonzero. If the byte is zero, it only sets flag
 * 0x8, leaving the step to func_80025D60, and returns 2 when the old flags held 0x4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025CEC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.A1 = c.A0 + 8;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = m.ReadU8(c.A0 + 44);
        c.V1 = m.ReadU32(c.A0 + 8);
        if (c.V0 != 0)
        {
            c.V0 = c.V1 | 8;
        }
        else
        {
            c.V0 = c.V1 | 8;
            m.WriteU32(c.A0 + 8, c.V0);
            // (flags >> 1) & 2 moves bit 0x4 to bit 0x2: flags 0x0C give 6 & 2 = 2, flags 0x08
            // give 0.
            c.V0 = c.V1 >> 1;
            c.V0 = c.V0 & 2;
            goto block_2;
        }
        c.A0 = c.A1;
        c.RA = 0x80025D20;
        Dispatcher.Call(c, m, 0x80025F88);
        // Any nonzero result becomes 1, then shifts to 2, matching the other branch's form.
        c.V0 = (uint)((0u < c.V0) ? 1 : 0);
        c.V0 = c.V0 << 1;
        block_2:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
