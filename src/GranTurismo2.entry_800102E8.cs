/*
 * Saves S0 and RA, then calls the routine at 0x8005D7D0 with A0 = 0x801097D0, A1 = 0 and A2
 * unchanged from the caller. It then makes two block copies in 16-byte chunks: first 0xC000 bytes
 * from 0x801097D0 to 0x801235F0, then 0x8C000 bytes into 0x801097D0. The second copy's source lies
 * higher by a word read from 0x80123604, rounded down to a multiple of 0x800. It finishes by
 * calling the routine at 0x80010228 and releasing 0x18 bytes of stack.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
// Entry: 0x800102E8
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void entry_800102E8(CpuContext c, IMemory m) {
    m.WriteU32(c.SP + 0x10u, c.S0);
    c.S0 = 0x80110000u;
    c.S0 -= 0x6830u;
    c.A0 = c.S0;
    m.WriteU32(c.SP + 0x14u, c.RA);
    c.A1 = 0u;
    // RA is the return address the callee sees, and S0 keeps the source base across the call.
    c.RA = 0x80010304u;
    Dispatcher.Call(c, m, 0x8005D7D0u);

    c.V0 = 0x80120000u;
    c.V1 = c.V0 + 0x35F0u;
    c.V0 = c.S0 | c.V1;
    c.V0 &= 3u;
    c.V0 = 0xC000u;
    c.V0 = c.S0 + c.V0;
    // Plain word loads are used only when both source and destination are 4-byte aligned.
    // Otherwise each word is assembled from left/right partial accesses.
    if ((c.S0 & 3u) == 0u && (c.V1 & 3u) == 0u) {
        while (true) {
            c.A3 = m.ReadU32(c.S0);
            c.T0 = m.ReadU32(c.S0 + 4u);
            c.T1 = m.ReadU32(c.S0 + 8u);
            c.T2 = m.ReadU32(c.S0 + 12u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            m.WriteU32(c.V1 + 8u, c.T1);
            m.WriteU32(c.V1 + 12u, c.T2);
            // The loop stops when the source reaches 0x801097D0 + 0xC000, after 0xC00 chunks. The
            // destination advances only when another chunk follows.
            c.S0 += 0x10u;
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
    // Leaves V1 16 bytes past the last destination chunk, making up the advance skipped at the
    // break.
    c.V1 += 0x10u;
    c.V0 = 0x80110000u;

    c.V0 -= 0x6830u;
    c.A0 = c.V0;
    c.V0 = 0x80120000u;
    // 0x80123604 is offset 0x14 of the block just copied to 0x801235F0, so the offset comes from
    // the copied data. Masking clears the low 11 bits: for example, 0x1A34 becomes 0x1800, giving
    // source 0x8010AFD0.
    c.V0 = m.ReadU32(c.V0 + 0x3604u);
    c.V1 = 0xFFFFF800u;
    c.V0 &= c.V1;
    c.V1 = c.V0 + c.A0;
    c.V0 = c.V1 | c.A0;
    bool aligned = (c.V0 & 3u) == 0u;
    c.V0 = 0x80000u;
    c.V0 |= 0xC000u;
    // The second copy ends when the source pointer reaches its start plus 0x8C000, after 0x8C00
    // chunks. With an offset of zero, source and destination coincide.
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
    // A0 ends 16 bytes past the last chunk written.
    c.A0 += 0x10u;

    c.RA = 0x8001046Cu;
    // Calls the routine at 0x80010228 with return address 0x8001046C, then restores RA and S0 and
    // releases 0x18 bytes.
    Dispatcher.Call(c, m, 0x80010228u);
    c.RA = m.ReadU32(c.SP + 0x14u);
    c.S0 = m.ReadU32(c.SP + 0x10u);
    c.SP += 0x18u;
}
}
