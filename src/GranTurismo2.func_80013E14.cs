/*
 * Returns 1 in V0 only when two halfwords reached through the global structure's word at +12 are
 * in an accepted state and a call to 0x800696C4 with the global's +6684 area and 0 returns
 * nonzero; otherwise it returns 0. With A0 nonzero both halfwords must be 0; with A0 zero the
 * second may also be 3.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013E14(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.A1 = m.ReadU32(c.V0 - 29224u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V1 = m.ReadU32(c.A1 + 12u);
            // S0 starts as 1 when the first halfword is 0.
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            if (c.A0 == 0)
            {
                c.S0 = (uint)(c.V0 < 1u ? 1 : 0);
            }
            else
            {
                c.S0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.V0 = (uint)(short)m.ReadU16(c.V1 + 2u);
                if (c.V0 == 0)
                {
                    c.S0 = c.S0 & 1u;
                    goto L0;
                }
                c.S0 = c.S0 & 1u;
                c.S0 = 0u;
                goto L0;
            }
            // With A0 == 0 the second halfword must be 0 or 3; for example 3 gives 3 ^ 3 = 0, so
            // the test holds.
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 2u);
            c.V1 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V0 = c.V0 ^ 3u;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V1 = c.V1 | c.V0;
            c.S0 = c.S0 & c.V1;
        L0:
            if (c.S0 == 0)
            {
                c.A0 = c.A1 + 6684u;
            }
            else
            {
                c.A0 = c.A1 + 6684u;
                c.A1 = 0u;
                // jal to 0x800696C4
                c.RA = 0x80013E80;
                // Reached only when S0 is 1; a zero result clears S0.
                Dispatcher.Call(c, m, 0x800696C4);
                if (c.V0 != 0)
                {
                    c.S0 = c.S0 & 1u;
                }
                else
                {
                    c.S0 = c.S0 & 1u;
                    c.S0 = 0u;
                }
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
