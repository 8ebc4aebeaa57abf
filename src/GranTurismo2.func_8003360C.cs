/*
 * Zeroes the halfwords at A0+0x774 and A0+0x76A and the eight flag bytes A0+0x76C through
 * A0+0x773, which func_80033634 sets to 1 or 2.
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
        public static void func_8003360C(CpuContext c, IMemory m)
        {
            c.V1 = 7u;
            c.V0 = c.A0 + c.V1;
            m.WriteU16(c.A0 + 0x774u, (ushort)0);
            m.WriteU16(c.A0 + 0x76Au, (ushort)0);

            // Writes run from +0x773 down to +0x76C as V1 counts 7 to 0.
            while (true)
            {
                m.WriteU8(c.V0 + 0x76Cu, (byte)0);
                c.V1 = c.V1 - 1u;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 1u;
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 1u;
        }
    }
}
