using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>Split candidate: func_8004DF34</summary>
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004DF34(CpuContext c, IMemory m) {
        c.V0 = 2147876864;
        // Only the low 8 bits of A0 are stored, so 256 writes 0. As a leaf routine it needs no
        // frame.
        m.WriteU8(c.V0 - 0x4C30, (byte)(c.A0 & 0xFF));
        return;
    }
}
