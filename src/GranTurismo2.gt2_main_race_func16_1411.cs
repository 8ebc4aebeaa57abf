/*
 * Copies three words (12 bytes) from A1 to A0. All three are read before any is written, so an
 * overlapping destination still receives the original source words.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1411(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.A1);
        c.V1 = m.ReadU32(c.A1 + 4u);
        c.A2 = m.ReadU32(c.A1 + 8u);
        m.WriteU32(c.A0, c.V0);
        m.WriteU32(c.A0 + 4u, c.V1);
        m.WriteU32(c.A0 + 8u, c.A2);
    }
}
