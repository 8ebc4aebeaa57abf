/*
 * Enters the conversion loop with S0 (output pointer) and S1 (input list) supplied by the caller.
 * Only the 0xFFFF default, the 0x801097D0 table base and the saves of S3, S2 and RA are set up
 * here.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x80010244
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_80010244(CpuContext c, IMemory m) {
    m.WriteU32(c.SP + 0x1Cu, c.S3);
    c.S3 = 0xFFFFu;
    c.V0 = 0x80110000u;
    m.WriteU32(c.SP + 0x18u, c.S2);
    c.S2 = c.V0 - 0x6830u;
    m.WriteU32(c.SP + 0x20u, c.RA);
    while (true) {
        c.A0 = m.ReadU32(c.S1);
        if (c.A0 == 0u) {
            break;
        }
        c.A1 = 0u;
        c.RA = 0x80010274u;
        Dispatcher.Call(c, m, 0x800100E4u);
        c.V1 = c.V0;
        m.WriteU16(c.S0, (ushort)c.S3);
        if (c.V1 != 0u) {
            // A zero result from 0x800100E4 skips this block, leaving 0xFFFF in the output slot.
            c.V0 = m.ReadU8(c.V1 + 6u);
            c.V0 &= 1u;
            if (c.V0 != 0u) {
                c.V0 = m.ReadU16(c.V1 + 4u);
                c.V0 <<= 5;
                c.V0 += c.S2;
                c.V1 = c.V0 + 0x20u;
            }
            c.V0 = m.ReadU16(c.V1 + 4u);
            m.WriteU16(c.S0, (ushort)c.V0);
        }
        c.S1 += 4u;
        c.S0 += 2u;
        // Pending interrupts are polled once per list entry.
        Irq.Poll(c, m);
    }
    c.RA = m.ReadU32(c.SP + 0x20u);
    c.S3 = m.ReadU32(c.SP + 0x1Cu);
    c.S2 = m.ReadU32(c.SP + 0x18u);
    c.S1 = m.ReadU32(c.SP + 0x14u);
    c.S0 = m.ReadU32(c.SP + 0x10u);
    c.SP += 0x28u;
}
}
