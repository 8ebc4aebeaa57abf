/*
 * Builds the same four-halfword stack record as gt2_main_race_func_12 and makes the same two
 * dispatched calls. The difference is that A2 * 4 + 224 is added to the second field, and the last
 * field is 4 instead of 224.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    // GranTurismo2::gt2_main_shared_racegtarcade_func8
    // SP: 32, reads_gp: false, writes_gp: false
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func8(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        c.V1 = c.A0;
        c.V0 = c.A1 & 15;
        c.V0 = c.V0 << 6;
        c.A1 = c.A1 << 4;
        c.A1 = c.A1 & 256;
        // With A1 = 0x13 and A2 = 5, the fields are 192, 256 + 20 + 224 = 500, 64 and 4.
        c.A2 = c.A2 << 2;
        c.A1 = c.A1 + c.A2;
        c.A1 = c.A1 + 224u;
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = 64u;
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = 4u;
        c.A0 = c.SP + 16u;
        m.WriteU16(c.SP + 18u, (ushort)c.A1);
        c.A1 = c.V1;
        c.A2 = 0u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147907700u;
        Dispatcher.Call(c, m, 2147990128u);
        c.RA = 2147907708u;
        Dispatcher.Call(c, m, 2147987248u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
    }
}
