/*
 * Sorts the signed inputs A1, A2, A3 and the stack words at SP+0x10 and SP+0x14 into regions,
 * marking the result in the flag bytes A0+0x76C through A0+0x773. A3 is compared with A1 first;
 * otherwise A1 is compared with the negated SP+0x10 word. A2 is then tested against plus or minus
 * half the SP+0x14 word (T0), halved toward zero, or just against zero. Each path writes 2 to one
 * byte and sometimes 1 to a second. No byte is cleared here, so earlier marks persist until
 * func_8003360C zeroes them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033634(CpuContext c, IMemory m)
        {
            // A3 < A1 selects the first group; otherwise control goes to L2.
            c.A3 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
            c.T0 = m.ReadU32(c.SP + 0x14u);
            if (c.A3 == 0u)
            {
                c.V0 = 0u - c.T0;
                goto L2;
            }
            // Half of −T0 is halved toward zero by adding the sign bit before the arithmetic
            // shift, so −T0 = −7 gives −3. An A2 below it marks +0x76D with 2.
            c.V0 = 0u - c.T0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.T0 >> 31;
            }
            else
            {
                c.V0 = c.T0 >> 31;
                c.V0 = 2u;
                m.WriteU8(c.A0 + 0x76Du, (byte)c.V0);
                return;
            }
            // Likewise half of T0, and an A2 above it marks +0x76E with 2. With A1 = 10, A3 = 5
            // and T0 = 20, A2 = −15 marks +0x76D and A2 = 15 marks +0x76E.
            c.V0 = c.T0 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                m.WriteU8(c.A0 + 0x76Eu, (byte)c.V0);
                return;
            }
            // Inside the band, +0x76C gets 2 and a second mark of 1 follows: +0x76D for A2 ≤ 0,
            // +0x76E for A2 > 0. So A2 = 3 in the example sets +0x76C = 2 and +0x76E = 1.
            if ((int)c.A2 <= 0)
            {
                m.WriteU8(c.A0 + 0x76Cu, (byte)c.V0);
                goto L1;
            }
            m.WriteU8(c.A0 + 0x76Cu, (byte)c.V0);
        L0:
            c.V0 = 1u;
            m.WriteU8(c.A0 + 0x76Eu, (byte)c.V0);
            return;
        L1:
            c.V0 = 1u;
            m.WriteU8(c.A0 + 0x76Du, (byte)c.V0);
            return;
        L2:
            c.V0 = m.ReadU32(c.SP + 0x10u);
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0u - c.T0;
                goto L4;
            }
            c.V0 = 0u - c.T0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.T0 >> 31;
            }
            else
            {
                c.V0 = c.T0 >> 31;
                c.V0 = 2u;
                m.WriteU8(c.A0 + 0x771u, (byte)c.V0);
                return;
            }
            c.V0 = c.T0 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                m.WriteU8(c.A0 + 0x772u, (byte)c.V0);
                return;
            }
            if ((int)c.A2 > 0)
            {
                m.WriteU8(c.A0 + 0x773u, (byte)c.V0);
                goto L5;
            }
            m.WriteU8(c.A0 + 0x773u, (byte)c.V0);
            c.V0 = 1u;
        L3:
            m.WriteU8(c.A0 + 0x771u, (byte)c.V0);
            return;
        L4:
            if ((int)c.A2 >= 0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                if ((int)c.A1 > 0)
                {
                    m.WriteU8(c.A0 + 0x76Fu, (byte)c.V0);
                    Irq.Poll(c, m);
                    goto L1;
                }
                m.WriteU8(c.A0 + 0x76Fu, (byte)c.V0);
                c.V0 = 1u;
                Irq.Poll(c, m);
                goto L3;
            }
            if ((int)c.A1 > 0)
            {
                m.WriteU8(c.A0 + 0x770u, (byte)c.V0);
                Irq.Poll(c, m);
                goto L0;
            }
            m.WriteU8(c.A0 + 0x770u, (byte)c.V0);
        L5:
            c.V0 = 1u;
            m.WriteU8(c.A0 + 0x772u, (byte)c.V0);
        }
    }
}
