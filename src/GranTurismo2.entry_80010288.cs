using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x80010288
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_80010288(CpuContext c, IMemory m) {
    // Resumes one conversion step after byte 6 of the record in V1 has been loaded into V0. It
    // applies the bit-0 redirect, stores the halfword and advances both pointers. It then polls
    // interrupts and continues the loop at 0x8001025C.
    c.V0 &= 1u;
    if (c.V0 != 0u) {
        c.V0 = m.ReadU16(c.V1 + 4u);
        c.V0 <<= 5;
        c.V0 += c.S2;
        c.V1 = c.V0 + 0x20u;
    }
    c.V0 = m.ReadU16(c.V1 + 4u);
    m.WriteU16(c.S0, (ushort)c.V0);
    c.S1 += 4u;
    c.S0 += 2u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x8001025Cu);
}
}
