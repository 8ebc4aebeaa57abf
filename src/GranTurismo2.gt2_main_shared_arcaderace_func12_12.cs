/*
 * Returns in V0 the byte at A0+9 plus the low six bits of a first entry word, minus a value X.
 * Entries are 8-byte records at word A0: the first word is picked by A1's low byte and the second
 * word, read at +4, by A2's. If either word is negative, X is its bits 23-28, with the first word
 * checked first. Otherwise X is read from a bit-packed grid after the header at word A0+4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func12_12(CpuContext c, IMemory m)
    {
        c.T0 = m.ReadU32(c.A0 + 4u);
        c.V0 = m.ReadU32(c.A0);
        c.T2 = m.ReadU32(c.T0);
        c.A3 = (uint)m.ReadU8(c.A0 + 9u);
        c.T1 = c.T2 & 255u;
        c.A1 = c.A1 & 255u;
        c.A2 = c.A2 & 255u;
        c.A1 = c.A1 << 3;
        c.A1 = c.V0 + c.A1;
        c.A2 = c.A2 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = m.ReadU32(c.A1);
        c.A1 = m.ReadU32(c.V0 + 4u);
        c.A0 = (uint)((int)c.V1 >> 23);
        c.V0 = c.V1 & 63u;
        if ((int)c.V1 < 0)
        {
            c.T3 = c.A3 + c.V0;
        }
        else
        {
            c.T3 = c.A3 + c.V0;
            c.A3 = c.A0 & 255u;
            // The grid row byte offset is first-word bits 23-30 times the header's low byte, kept
            // in LO.
            ulong product = (ulong)c.A3 * (ulong)c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if ((int)c.A1 >= 0)
            {
                c.A0 = (uint)((int)c.A1 >> 23);
                goto L0;
            }
            c.A0 = (uint)((int)c.A1 >> 23);
        }
        c.A0 = c.A0 & 63u;
        goto L1;
        L0:
        c.V1 = c.A0 & 255u;
        c.A2 = c.V1 << 2;
        c.A1 = (uint)((int)c.T2 >> 16);
        c.V0 = c.A1 & 1u;
        if (c.V0 == 0u)
        {
            c.T1 = c.A1 & 255u;
        }
        else
        {
            c.T1 = c.A1 & 255u;
            c.A2 = c.A2 + c.V1;
        }
        c.V0 = c.A1 & 2u;
        if (c.V0 == 0u)
        {
            c.A0 = c.T0 + 4u;
        }
        else
        {
            c.A0 = c.T0 + 4u;
            c.V0 = c.V1 << 1;
            c.A2 = c.A2 + c.V0;
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.A0 = c.A0 + c.V0;
        c.A3 = c.LO;
        c.A0 = c.A0 + c.A3;
        // The right/left pair reads a possibly unaligned 32-bit word. The field is then shifted
        // down and masked to the width in header bits 16-23.
        c.A3 = m.ReadWordRight(c.A3, c.A0);
        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
        c.V1 = 1u;
        c.V1 = c.V1 << ((int)c.T1 & 31);
        c.V1 = c.V1 - 1u;
        c.V0 = c.A2 & 7u;
        c.V0 = (uint)((int)c.A3 >> ((int)c.V0 & 31));
        c.A0 = c.V0 & c.V1;
        L1:
        c.V0 = c.T3 - c.A0;
    }
}
