using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x800102D8
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_800102D8(CpuContext c, IMemory m) {
    // Drops the 0x28-byte frame and passes control straight to gt2_ovr0_vol_gtfs_init with the
    // current registers.
    c.SP += 0x28u;
    gt2_ovr0_vol_gtfs_init(c, m);
}
}
