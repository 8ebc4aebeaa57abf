/*
 * Steps a countdown halfword at offset 46 of the global structure: mode 0 in A0 resets it to 24,
 * mode 1 decrements it, and other modes leave it unchanged. V0 is 2 when a decrement leaves the
 * counter negative and -1 (all bits set) otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014024(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V1 = m.ReadU32(c.V0 - 29224u);
            c.V0 = 1u;
            if (c.A0 == c.V0)
            {
                c.A1 = uint.MaxValue;
            }
            else
            {
                c.A1 = uint.MaxValue;
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (c.V0 == 0) goto L0;
                if (c.A0 != 0)
                {
                    c.V0 = 24u;
                    goto L0;
                }
                c.V0 = 24u;
                m.WriteU16(c.V1 + 46u, (ushort)c.V0);
                goto L0;
            }
            c.V0 = (uint)m.ReadU16(c.V1 + 46u);
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.V1 + 46u, (ushort)c.V0);
            // Shifting left by 16 tests bit 15, the halfword's sign. After a reset, the 25th
            // decrement (0 to -1) is the first to return 2.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 < 0)
            {
                c.A1 = 2u;
            }
        L0:
            c.V0 = c.A1;
            return;
        }
    }
}
