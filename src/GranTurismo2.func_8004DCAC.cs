using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DCAC</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DCAC(CpuContext c, IMemory m) {
        // A3 = 1 serves first as the shift count that starts the A0*1640 product and then as the
        // initial result.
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
        // Returns 1 only when none of the ten status bytes in group A0 is zero. A single zero
        // gives 0, and the loop never stops early.
        while (true) {
            c.V0 = ((int)c.A2 < 10) ? 1u : 0u;
            if (c.V0 == 0) break;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
            if (c.V0 == 0) c.A3 = 0;
            c.V1 = c.V1 + 164;
            c.A2 = c.A2 + 1;
            { RecompOne.Runtime.Interrupts.Irq.Poll(c, m); }
        }
        c.V0 = c.A3;
        return;
    }
}
