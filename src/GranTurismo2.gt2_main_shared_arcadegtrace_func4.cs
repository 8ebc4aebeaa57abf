/*
 * Splits A1 into the same two values used by the stack-record builders and stamps them into two
 * records reached from A0. The first record is at A0+8; the second lies T0 bytes further on, where
 * T0 is the word stored at A0+8. A dispatched routine then gets the original A0, zero, the second
 * record's address and the first computed value. A further call runs only when A2 is nonzero. S0
 * and S1 are saved because they carry A2 and A0 across the first call.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    // GranTurismo2::gt2_main_shared_arcadegtrace_func4
    // SP: 32, reads_gp: false, writes_gp: false
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_func4(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.V1 = c.A1;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A2;
        c.A1 = 0u;
        c.A2 = c.S1 + 8u;
        // A3 = (A1 & 15) * 64 and V1 = (A1 << 4) & 256. With A1 = 0x13, halfwords +4/+6 of the
        // first record become 192 and 480 (256 + 224), and those of the second become 192 and 256.
        c.A3 = c.V1 & 15;
        c.A3 = c.A3 << 6;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 & 256;
        m.WriteU32(c.SP + 24u, c.RA);
        c.T0 = m.ReadU32(c.S1 + 8u);
        c.V0 = c.V1 + 224u;
        m.WriteU16(c.A2 + 4u, (ushort)c.A3);
        m.WriteU16(c.A2 + 6u, (ushort)c.V0);
        c.A2 = c.A2 + c.T0;
        m.WriteU16(c.A2 + 4u, (ushort)c.A3);
        m.WriteU16(c.A2 + 6u, (ushort)c.V1);
        c.RA = 2147907900u;
        Dispatcher.Call(c, m, 2147990616u);
        // The flag is tested from S0 because the dispatched call may change the argument
        // registers.
        if (c.S0 == 0) {
            c.A0 = c.S1;
        } else {
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 2147907916u;
            Dispatcher.Call(c, m, 2147990556u);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
}
