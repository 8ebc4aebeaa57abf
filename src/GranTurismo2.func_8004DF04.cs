using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DF04</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DF04(CpuContext c, IMemory m) {
        // Only RA needs a slot, since the call overwrites it and no callee-saved register is used.
        // Both arguments are fixed offsets from the same base.
        c.SP -= 24;
        c.V0 = 2149384192;
        c.V0 = c.V0 - 0x6720;
        c.A1 = 48364;
        c.A0 = c.V0 + 15476;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.V0 + c.A1;
        c.RA = 2147802916;
        Dispatcher.Call(c, m, 2147870704);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }
}
