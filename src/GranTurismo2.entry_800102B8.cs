using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x800102B8
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_800102B8(CpuContext c, IMemory m) {
    // Completes a step whose input pointer S1 has already advanced: it moves the output pointer on
    // by 2, polls interrupts and continues the loop at 0x8001025C.
    c.S0 += 2u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x8001025Cu);
}
}
