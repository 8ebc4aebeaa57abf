/*
 * Builds a four-halfword record on the stack from bits of A1 and two fixed sizes. It passes the
 * record's address, the caller's A0 and zero to one dispatched routine, then makes a second
 * dispatched call. RA is spilled to the frame because both calls overwrite it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    // GranTurismo2::gt2_main_race_func_12
    // SP: 32, reads_gp: false, writes_gp: false
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func_12(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        c.V1 = c.A0;
        // The first field is the low four bits of A1 times 64, and the second is A1 bit 4 moved up
        // to 256. For example, A1 = 0x13 gives 192 and 256; the last two fields are the constants
        // 64 and 224.
        c.V0 = c.A1 & 15;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 << 4;
        c.A1 = c.A1 & 256;
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = 64u;
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = 224u;
        c.A0 = c.SP + 16u;
        m.WriteU16(c.SP + 18u, (ushort)c.A1);
        c.A1 = c.V1;
        c.A2 = 0u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147907792u;
        Dispatcher.Call(c, m, 2147990128u);
        c.RA = 2147907800u;
        // No arguments are set up again, so this call sees whatever registers the first call left.
        Dispatcher.Call(c, m, 2147987248u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
    }
}
