using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x80010298
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_80010298(CpuContext c, IMemory m) {
    // Starts from an index already in V0 and stores the halfword at offset 4 of the entry after
    // the indexed one. For example, V0 = 2 and S2 = 0x801097D0 read 0x80109834; the loop then
    // continues at 0x8001025C.
    c.V0 <<= 5;
    c.V0 += c.S2;
    c.V1 = c.V0 + 0x20u;
    c.V0 = m.ReadU16(c.V1 + 4u);
    m.WriteU16(c.S0, (ushort)c.V0);
    c.S1 += 4u;
    c.S0 += 2u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x8001025Cu);
}
}
