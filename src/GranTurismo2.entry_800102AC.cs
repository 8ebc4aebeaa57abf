using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x800102AC
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_800102AC(CpuContext c, IMemory m) {
    // Stores the halfword already in V0 at S0, then advances the list pointer by 4 and the output
    // pointer by 2. After an interrupt poll it continues the loop at 0x8001025C.
    m.WriteU16(c.S0, (ushort)c.V0);
    c.S1 += 4u;
    c.S0 += 2u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x8001025Cu);
}
}
