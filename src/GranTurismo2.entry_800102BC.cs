using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x800102BC
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_800102BC(CpuContext c, IMemory m) {
    // Ends the loop. The S0 increment has no lasting effect, because RA and S0-S3 are reloaded
    // from SP+0x10..0x20 and the 0x28-byte frame is released.
    c.S0 += 2u;
    c.RA = m.ReadU32(c.SP + 0x20u);
    c.S3 = m.ReadU32(c.SP + 0x1Cu);
    c.S2 = m.ReadU32(c.SP + 0x18u);
    c.S1 = m.ReadU32(c.SP + 0x14u);
    c.S0 = m.ReadU32(c.SP + 0x10u);
    c.SP += 0x28u;
}
}
