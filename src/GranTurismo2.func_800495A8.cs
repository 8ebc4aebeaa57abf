/*
 * Fills a record at A0 with halfword A1 at +0 and word A2 at +4, then copies six words (24 bytes)
 * from A3 into +8 through +28. It is a leaf with no frame, and bytes +2 and +3 are left untouched.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800495A8(CpuContext c, IMemory m) {
            m.WriteU16(c.A0, (ushort)c.A1);
            m.WriteU32(c.A0 + 4, c.A2);
            c.V0 = m.ReadU32(c.A3);
            c.V1 = m.ReadU32(c.A3 + 4);
            c.T0 = m.ReadU32(c.A3 + 8);
            c.T1 = m.ReadU32(c.A3 + 12);
            m.WriteU32(c.A0 + 8, c.V0);
            m.WriteU32(c.A0 + 12, c.V1);
            m.WriteU32(c.A0 + 16, c.T0);
            m.WriteU32(c.A0 + 20, c.T1);
            c.V0 = m.ReadU32(c.A3 + 16);
            c.V1 = m.ReadU32(c.A3 + 20);
            m.WriteU32(c.A0 + 24, c.V0);
            m.WriteU32(c.A0 + 28, c.V1);
        }

    }
}
