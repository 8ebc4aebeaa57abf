/*
 * Searches a table for an entry whose halfword range at offsets 2 and 4 holds A1 and whose window
 * at offsets 8 and 12 holds A2. A0 points at a header with a 16-bit count at offset 0 and a 16-bit
 * period at offset 2, followed by entry pointers. A1 is first wrapped into the period.
 * func_80011804 then walks the pointers and returns the match in V0, with A0 advanced to its slot,
 * or 0 when none match.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117C4(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392u;
        c.V1 = 46388u;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0 + 16u);
        c.V1 = (uint)m.ReadU16(c.A0 + 2u);
        c.T5 = (uint)m.ReadU16(c.A0);
        c.T4 = m.ReadU32(c.V0);

        // A period of 0 leaves A1 as is. An A1 above the period becomes ((A1 - 1) mod period) + 1,
        // so period 5 and A1 7 give 6 mod 5 + 1 = 2. An A1 at or below the period is kept.
        if (c.V1 == 0u)
        {
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.A1 - 1u;
            }
            else
            {
                c.V0 = c.A1 - 1u;
                if (c.V1 != 0u)
                {
                    if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.A1 = c.V1 + 1u;
            }
        }

        func_80011800(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011800(CpuContext c, IMemory m)
    {
        c.T3 = 0u;
        func_80011804(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011804(CpuContext c, IMemory m)
    {
        while (true)
        {
            c.V0 = (uint)((int)c.T3 < (int)c.T5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.T0 = m.ReadU32(c.A0 + 4u);
            c.T2 = (uint)m.ReadU16(c.T0 + 2u);
            c.V1 = (uint)m.ReadU16(c.T0 + 4u);
            c.V0 = (uint)((int)c.A1 < (int)c.T2 ? 1 : 0);
            bool beforeStart = c.V0 != 0u;
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);

            if (!beforeStart && c.V0 == 0u)
            {
                c.A3 = m.ReadU32(c.T0 + 12u);
                c.T1 = m.ReadU32(c.T0 + 8u);
                c.V0 = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
                c.V1 = c.A2;
                // A window whose end (offset 12) is below its start (offset 8) wraps, so its end
                // is raised by T4, the word read through the global pointer. With start 900, end
                // 100 and T4 1000, the end becomes 1100; A2 50 with A1 past the range start
                // becomes 1050 and matches.
                if (c.V0 != 0u)
                {
                    c.A3 += c.T4;
                }

                c.V0 = (uint)((int)c.T2 < (int)c.A1 ? 1 : 0);
                bool wrapped = c.V0 != 0u;
                c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                if (wrapped)
                {
                    c.V1 += c.T4;
                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                }

                // A match needs start <= A2 < end after adjustment; A0 then moves past the matched
                // slot and the entry pointer is returned in V0.
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 += 4u;
                        c.V0 = c.T0;
                        return;
                    }
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                }
            }

            c.A0 += 4u;
            c.T3++;
            Irq.Poll(c, m);
        }

        c.V0 = 0u;
    }
}
