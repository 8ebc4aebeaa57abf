using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DD14</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DD14(CpuContext c, IMemory m) {
        // Uses the same group addressing as the zero check: entry = base + 5144 + 1640*A0,
        // stepping 164 bytes.
        c.A3 = 1;
        c.A2 = 0;
        c.A1 = 2149384192;
        c.A1 = c.A1 - 0x6720;
        c.V0 = c.A0 << (int)(c.A3 & 31);
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 5144;
        c.V1 = c.V0 + c.A1;
        while (true) {
            c.V0 = ((int)c.A2 < 10) ? 1u : 0u;
            if (c.V0 == 0) break;
            c.V0 = m.ReadU8(c.V1 + 1);
            // The status is compared as signed, so bytes 0x80-0xFF count as below 4. The result is
            // 1 only if all ten entries are at 4 or more.
            c.V0 = ((int)(sbyte)c.V0 < 4) ? 1u : 0u;
            if (c.V0 != 0) c.A3 = 0;
            c.V1 = c.V1 + 164;
            c.A2 = c.A2 + 1;
            { RecompOne.Runtime.Interrupts.Irq.Poll(c, m); }
        }
        c.V0 = c.A3;
        return;
    }
}
