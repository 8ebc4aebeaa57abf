/*
 * Steps a two-buffer sequence on the object in A0. It hands the buffer chosen by the count at +50
 * to routine 0x8007BA70 with the block at +36, adds the half at +40 to the half at +36, and counts
 * +50 down. If flag 0x8 is set in the word at +8, it clears it and runs func_80025F88 on +8. When
 * the count reaches zero, or the byte at +44 is already nonzero, +44 becomes 1 for func_80025E70.
 * Otherwise the other buffer goes with the half at +46 to routine 0x8008682C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025D60(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.S1 + 36;
        c.A0 = c.S0;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = m.ReadU16(c.S1 + 50);
        // The count's low bit picks the word at +52 (even) or +56 (odd); for example, count 3
        // selects +56.
        c.V0 = c.S2 & 1;
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.A1 = m.ReadU32(c.V0 + 52);
        c.S3 = m.ReadU8(c.S1 + 45);
        c.A2 = 0;
        c.RA = 0x80025DA8;
        Dispatcher.Call(c, m, 0x8007BA70);
        c.V0 = m.ReadU16(c.S1 + 36);
        c.V1 = m.ReadU16(c.S0 + 4);
        // A count of 0 on entry wraps to 0xFFFF and is then handled as nonzero.
        c.S2 = c.S2 - 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S1 + 8);
        m.WriteU16(c.S1 + 50, (ushort)c.S2);
        m.WriteU16(c.S1 + 36, (ushort)c.V0);
        c.V0 = c.V1 & 8;
        if (c.V0 == 0)
        {
            c.A0 = c.S1 + 8;
        }
        else
        {
            c.A0 = c.S1 + 8;
            // 0xFFFFFFF7 clears only bit 0x8, so each request set by func_80025CEC runs
            // func_80025F88 once.
            c.V0 = 4294967287;
            c.V0 = c.V1 & c.V0;
            m.WriteU32(c.S1 + 8, c.V0);
            c.RA = 0x80025DE0;
            Dispatcher.Call(c, m, 0x80025F88);
        }
        if (c.S2 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.V0 = m.ReadU8(c.S1 + 44);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                goto block_5;
            }
            c.V0 = 1;
        }
        m.WriteU8(c.S1 + 44, (byte)c.V0);
        goto block_8;
        block_5:
        if (c.S3 != 0)
        {
            // Routine 0x8007AF30 runs only when the byte at +45 is zero.
            c.V0 = c.S2 & 1;
        }
        else
        {
            c.V0 = c.S2 & 1;
            c.RA = 0x80025E10;
            Dispatcher.Call(c, m, 0x8007AF30);
            c.V0 = c.S2 & 1;
        }
        // This uses the decremented count, so after count 3 the buffer at +52 goes to 0x8008682C.
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 52);
        c.A1 = m.ReadU16(c.S1 + 46);
        c.RA = 0x80025E2C;
        Dispatcher.Call(c, m, 0x8008682C);
        block_8:
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }
}
