/*
 * Allocates a 0x18-byte frame, saves S0 and RA, and calls the routine at 0x8005D7D0 with A0 =
 * 0x801097D0, A1 = 0 and A2 = 0x8C000. It then copies 0xC000 bytes from 0x801097D0 to 0x801235F0
 * and reads a word at offset 0x14 of that copy. That word is rounded down to a multiple of 0x800,
 * and 0x8C000 bytes are copied from 0x801097D0 plus that amount to 0x801097D0. Both copies move 16
 * bytes per pass and poll interrupts between passes, and the routine at 0x80010228 runs last.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void gt2_ovr0_vol_gtfs_init(CpuContext c, IMemory m) {
    c.SP -= 0x18u;
    c.A2 = 0x80000u;
    // 0x80000 | 0xC000 = 0x8C000, the same length the second copy uses.
    c.A2 |= 0xC000u;
    m.WriteU32(c.SP + 0x10u, c.S0);
    c.S0 = 0x80110000u;
    c.S0 -= 0x6830u;
    c.A0 = c.S0;
    m.WriteU32(c.SP + 0x14u, c.RA);
    c.A1 = 0u;
    c.RA = 0x80010304u;
    // S0 holds 0x801097D0 across the call and then serves as the first copy's source pointer.
    Dispatcher.Call(c, m, 0x8005D7D0u);

    c.V0 = 0x80120000u;
    c.V1 = c.V0 + 0x35F0u;
    c.V0 = c.S0 | c.V1;
    // The OR of both addresses has its low two bits clear only when each is word-aligned, which
    // selects plain 32-bit loads and stores. Otherwise words are built from left/right partial
    // accesses, so misaligned data is copied byte for byte.
    bool aligned = (c.V0 & 3u) == 0u;
    c.V0 = 0xC000u;
    // End of the source range: 0x801097D0 + 0xC000 = 0x801157D0, reached after 3072 chunks.
    c.V0 = c.S0 + c.V0;
    if (aligned) {
        while (true) {
            c.A3 = m.ReadU32(c.S0);
            c.T0 = m.ReadU32(c.S0 + 4u);
            c.T1 = m.ReadU32(c.S0 + 8u);
            c.T2 = m.ReadU32(c.S0 + 12u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            m.WriteU32(c.V1 + 8u, c.T1);
            m.WriteU32(c.V1 + 12u, c.T2);
            c.S0 += 0x10u;
            // Because the comparison follows the increment, the destination advance and the
            // interrupt poll are skipped on the final chunk.
            if (c.S0 == c.V0) {
                break;
            }
            c.V1 += 0x10u;
            Irq.Poll(c, m);
        }
    } else {
        while (true) {
            c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
            c.A3 = m.ReadWordRight(c.A3, c.S0);
            c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
            c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
            c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
            c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
            c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
            c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
            m.WriteWordLeft(c.V1 + 3u, c.A3);
            m.WriteWordRight(c.V1, c.A3);
            m.WriteWordLeft(c.V1 + 7u, c.T0);
            m.WriteWordRight(c.V1 + 4u, c.T0);
            m.WriteWordLeft(c.V1 + 11u, c.T1);
            m.WriteWordRight(c.V1 + 8u, c.T1);
            m.WriteWordLeft(c.V1 + 15u, c.T2);
            m.WriteWordRight(c.V1 + 12u, c.T2);
            c.S0 += 0x10u;
            if (c.S0 == c.V0) {
                break;
            }
            c.V1 += 0x10u;
            Irq.Poll(c, m);
        }
    }
    // Brings V1 to the end of the destination range, 0x801235F0 + 0xC000 = 0x8012F5F0.
    c.V1 += 0x10u;
    c.V0 = 0x80110000u;

    c.V0 -= 0x6830u;
    c.A0 = c.V0;
    c.V0 = 0x80120000u;
    // 0x80123604 is 0x801235F0 + 0x14, so the offset is taken from the block just copied. For
    // example, 0x2345 & 0xFFFFF800 = 0x2000, making the source 0x8010B7D0.
    c.V0 = m.ReadU32(c.V0 + 0x3604u);
    c.V1 = 0xFFFFF800u;
    c.V0 &= c.V1;
    c.V1 = c.V0 + c.A0;
    c.V0 = c.V1 | c.A0;
    // The alignment test is repeated for the new source and destination pair.
    aligned = (c.V0 & 3u) == 0u;
    c.V0 = 0x80000u;
    c.V0 |= 0xC000u;
    // The second loop ends when the source reaches its start plus 0x8C000, after 0x8C00 chunks.
    c.V0 = c.V1 + c.V0;
    if (aligned) {
        while (true) {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4u);
            c.T1 = m.ReadU32(c.V1 + 8u);
            c.T2 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32(c.A0 + 4u, c.T0);
            m.WriteU32(c.A0 + 8u, c.T1);
            m.WriteU32(c.A0 + 12u, c.T2);
            c.V1 += 0x10u;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 += 0x10u;
            Irq.Poll(c, m);
        }
    } else {
        while (true) {
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
            c.A3 = m.ReadWordRight(c.A3, c.V1);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
            m.WriteWordLeft(c.A0 + 3u, c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft(c.A0 + 7u, c.T0);
            m.WriteWordRight(c.A0 + 4u, c.T0);
            m.WriteWordLeft(c.A0 + 11u, c.T1);
            m.WriteWordRight(c.A0 + 8u, c.T1);
            m.WriteWordLeft(c.A0 + 15u, c.T2);
            m.WriteWordRight(c.A0 + 12u, c.T2);
            c.V1 += 0x10u;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 += 0x10u;
            Irq.Poll(c, m);
        }
    }
    // A0 ends one chunk past the last destination written, at 0x801097D0 + 0x8C000 = 0x801957D0.
    c.A0 += 0x10u;

    c.RA = 0x8001046Cu;
    // RA is set to 0x8001046C for the call to 0x80010228. RA and S0 are then restored and the
    // 0x18-byte frame is released.
    Dispatcher.Call(c, m, 0x80010228u);
    c.RA = m.ReadU32(c.SP + 0x14u);
    c.S0 = m.ReadU32(c.SP + 0x10u);
    c.SP += 0x18u;
}
}
