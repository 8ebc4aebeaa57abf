/*
 * Drives an array of fixed-size records in memory. Each record is 2880 bytes, and the first sits
 * 388 bytes past the base passed in A0. The loops take their record count from a byte at offset
 * 23853 of the block at 2148177156, except entry_80014ED0, which always runs exactly two. Every
 * routine works on the shared CpuContext: it saves the S registers and RA it reuses in a frame cut
 * from SP and reloads them before returning. Dispatched callees get their arguments in A0–A3 and
 * hand results back in V0. entry_8001503C_gt2_01 writes a count byte at offset 23853 of its own
 * argument, the offset the loops read, and it can copy the first slot's data into the second. The
 * index-based routines (entry_80015510, entry_8001555C, entry_800155C4, entry_800156B8) find a
 * record as 2148177152 plus 2880 times the index, which matches the loops when their base is
 * 2148177156.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;
public static partial class GranTurismo2 {

/// <summary>
/// Calls one dispatched routine for exactly two records rather than the stored count, because S2
/// runs only 0 and 1. Each call gets A0 = base + 388 + 2880*i, A1 = 0 and A2 = the caller's A1 plus
/// 272*i. For example, i = 1 gives A0 = base + 3268 and A2 = A1 + 272.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80014ED0(CpuContext c, IMemory m) {
    // RA is overwritten before each call and the S registers carry loop state across calls, so
    // both are saved in this 40-byte frame and reloaded from the same slots at exit.
    c.SP -= 40;
    m.WriteU32((c.SP + 28), c.S3);
    c.S3 = c.A0;
    m.WriteU32((c.SP + 24), c.S2);
    c.S2 = 0;
    m.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.A1;
    m.WriteU32((c.SP + 16), c.S0);
    // S0 is the byte offset of the current record from the base, starting at the first record.
    c.S0 = c.Zero + 388;
    m.WriteU32((c.SP + 32), c.RA);
    while (true) {
        c.V0 = c.Zero | (((int)c.S2 < (int)(2)) ? 1u : 0u);
        if (c.V0 == 0) {
            c.A0 = c.S3 + c.S0; /* delay slot */
            break;
        }
        c.A0 = c.S3 + c.S0;
        c.A1 = c.Zero | 0;
        c.A2 = c.S1 >>> 0;
        c.RA = c.Zero + 2147569424;
        Dispatcher.Call(c, m, 2147567320u); // jal
        // Advance to the next pass: the A2 source moves 272 bytes while the record offset moves
        // 2880.
        c.S1 = c.S1 + 272;
        c.S0 = c.S0 + 2880; /* delay slot */
        c.S2 = c.S2 + 1;
        // Gives pending interrupts a chance to be delivered once per pass, after the counters have
        // advanced.
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.RA = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 40;
    return;
}

/// <summary>
/// Walks records up to the stored count and calls a dispatched routine only for records whose byte
/// at offset 14 is nonzero. Records with a zero byte are skipped but still counted.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80014F3C(CpuContext c, IMemory m) {
    c.SP -= 40;
    m.WriteU32((c.SP + 28), c.S3);
    c.S3 = c.A0;
    m.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.Zero | 0;
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    m.WriteU32((c.SP + 24), c.S2);
    // S2 = 2148204544 - 27388 = 2148177156. The count sits at S2 + 23853 and is reread on every
    // pass, so a callee that changes it changes how many records are visited.
    c.S2 = c.V0 - 27388;
    m.WriteU32((c.SP + 16), c.S0);
    c.S0 = c.Zero + 388;
    m.WriteU32((c.SP + 32), c.RA);
    while (true) {
        c.V0 = m.ReadU8((c.S2 + 23853));
        // Signed compare of the index against an unsigned byte (0..255), so a count of 0 runs no
        // iterations.
        c.V0 = c.Zero | (((int)c.S1 < (int)(c.V0)) ? 1u : 0u);
        if (c.V0 == 0) {
            c.A0 = c.S3 + c.S0; /* delay slot */
            break;
        }
        c.A0 = c.S3 + c.S0;
        c.V0 = m.ReadU8((c.A0 + 14));
        if (c.V0 != 0) {
            c.RA = c.Zero + 2147569556;
            Dispatcher.Call(c, m, 2147567252u); // jal
        }
        c.S0 = c.S0 + 2880; /* delay slot */
        c.S1 = c.S1 + 1;
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.RA = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 40;
    return;
}

/// <summary>
/// Same walk as entry_80014F3C, with the count reread each pass and byte 14 gating each call, but
/// it dispatches to a different routine.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80014FBC(CpuContext c, IMemory m) {
    c.SP -= 40;
    m.WriteU32((c.SP + 28), c.S3);
    c.S3 = c.A0;
    m.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.Zero | 0;
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    m.WriteU32((c.SP + 24), c.S2);
    c.S2 = c.V0 - 27388;
    m.WriteU32((c.SP + 16), c.S0);
    c.S0 = c.Zero + 388;
    m.WriteU32((c.SP + 32), c.RA);
    while (true) {
        c.V0 = m.ReadU8((c.S2 + 23853));
        c.V0 = c.Zero | (((int)c.S1 < (int)(c.V0)) ? 1u : 0u);
        if (c.V0 == 0) {
            c.A0 = c.S3 + c.S0; /* delay slot */
            break;
        }
        c.A0 = c.S3 + c.S0;
        c.V0 = m.ReadU8((c.A0 + 14));
        if (c.V0 != 0) {
            c.RA = c.Zero + 2147569684;
            Dispatcher.Call(c, m, 2147567288u); // jal
        }
        c.S0 = c.S0 + 2880; /* delay slot */
        c.S1 = c.S1 + 1;
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.RA = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 40;
    return;
}

/// <summary>
/// Sets the record count from a settings block B = 2149384192 - 26400 + 49020 = 2149406812, then
/// adjusts B and the count depending on a dispatched query.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001503C_gt2_01(CpuContext c, IMemory m) {
    c.SP -= 32;
    m.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.A0;
    m.WriteU32((c.SP + 24), c.RA);
    m.WriteU32((c.SP + 16), c.S0);
    // The byte at offset 23852 of the argument block goes to a dispatched lookup. The halfword at
    // offset 8 of the address returned in V0 is then tested for the bit with value 32.
    c.A0 = m.ReadU8((c.S1 + 23852));
    c.RA = c.Zero + 2147569756;
    Dispatcher.Call(c, m, 2147880596u); // jal
    c.V0 = m.ReadU16((c.V0 + 8));
    c.V0 = c.V0 & 32;
    // When that bit is set, B+15 becomes 1; otherwise B+15 is left as it was.
    if (c.V0 == 0) {
        c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
    } else {
        c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
        c.V0 = c.V0 - 26400;
        c.V1 = c.Zero + 49020;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.Zero | 1;
        m.WriteU8((c.V0 + 15), (byte)c.V1);
    }
    c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
    c.V0 = c.V0 - 26400;
    c.V1 = c.Zero + 49020;
    c.V0 = c.V0 + c.V1;
    c.S0 = c.V0;
    // Initial count: byte B+90 is copied into offset 23853 of the argument block, and the branches
    // below may replace it with 2.
    c.V0 = m.ReadU8((c.S0 + 90));
    m.WriteU8((c.S1 + 23853), (byte)c.V0);
    c.RA = c.Zero + 2147569824;
    // This call's result picks the path. Zero leads to the conditional fix-up on B+233 and B+442;
    // nonzero leads to the record-copy path.
    Dispatcher.Call(c, m, 2147558264u); // jal
    if (c.V0 == 0) {
        c.V0 = c.Zero + 2148204544; /* 0x80100000 */
        c.V0 = m.ReadU8((c.S0 + 90));
        c.A0 = c.Zero | 1;
        // V1 ends up 1 only when B+90 is exactly 1 and B+440 is nonzero. Every other case leaves
        // V1 = 0 and skips all writes.
        if (c.V0 != c.A0) {
            c.V1 = c.Zero | 0;
        } else {
            c.V1 = c.Zero | 0; /* delay slot */
            c.V0 = m.ReadU8((c.S0 + 440));
            c.V1 = c.Zero | ((c.Zero < c.V0) ? 1u : 0u);
        }
        if (c.V1 != 0) {
            c.V1 = m.ReadU8((c.S0 + 10));
            // B+10 values 1 and 10 leave everything unchanged. Any other value clears B+233,
            // stores 2 at B+442 and forces the count to 2.
            if (c.V1 == c.A0) {
                c.V0 = c.Zero | 10; /* delay slot */
            } else {
                c.V0 = c.Zero | 10;
                if (c.V1 == c.V0) {
                    c.V0 = c.Zero | 2; /* delay slot */
                } else {
                    c.V0 = c.Zero | 2;
                    m.WriteU8((c.S0 + 233), (byte)0);
                    m.WriteU8((c.S0 + 442), (byte)c.V0);
                    m.WriteU8((c.S1 + 23853), (byte)c.V0);
                }
            }
        }
    } else {
        c.V0 = c.Zero + 2148204544; /* 0x80100000 */
        // A nonzero byte at 2148204544 - 27364 skips both copies and the count write, so only the
        // final store of 2 at B+442 happens.
        c.V0 = m.ReadU8((c.V0 - 27364));
        if (c.V0 != 0) {
            c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
        } else {
            c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
            c.V1 = c.S0 + 300;
            // V1 = B+300, so this reads B+440. When it is nonzero the copies are skipped but the
            // count is still set to 2.
            c.V0 = m.ReadU8((c.V1 + 140));
            if (c.V0 != 0) {
                c.V0 = c.Zero | 2; /* delay slot */
            } else {
                c.V0 = c.Zero | 2; /* delay slot */
                // Copies 208 bytes from B+92..B+299 to B+300..B+507 in 16-byte blocks. That is 13
                // passes, ending when the source pointer reaches B+300, which is also where the
                // destination starts.
                c.V0 = c.S0 + 92;
                c.A0 = c.V1 >>> 0;
                while (true) {
                    c.A1 = m.ReadU32((c.V0));
                    c.A2 = m.ReadU32((c.V0 + 4));
                    c.A3 = m.ReadU32((c.V0 + 8));
                    c.T0 = m.ReadU32((c.V0 + 12));
                    m.WriteU32((c.V1), c.A1);
                    m.WriteU32((c.V1 + 4), c.A2);
                    m.WriteU32((c.V1 + 8), c.A3);
                    m.WriteU32((c.V1 + 12), c.T0);
                    c.V0 = c.V0 + 16;
                    if (c.V0 == c.A0) break;
                    c.V1 = c.V1 + 16; /* delay slot */
                    Irq.Poll(c, m); /* possible IRQ delivery */
                }
                c.V1 = c.V1 + 16;
                // D = 2149384192 - 26400 = 2149357792, and D + 49320 = B + 300, so this clears
                // B+440, which the copy above just filled with the byte from B+232.
                c.V1 = c.Zero + 2149384192; /* 0x801D0000 */
                c.V1 = c.V1 - 26400;
                c.V0 = c.Zero + 49320;
                c.V0 = c.V1 + c.V0;
                m.WriteU8((c.V0 + 140), 0);
                // Source D + 85978 and destination D + 86426 are 448 bytes apart. That is the
                // per-record stride entry_8001523C uses for its A2 argument, so this duplicates
                // slot 0 into slot 1 (448 bytes in 28 blocks).
                c.A0 = c.Zero + 65536; /* 0x00010000 */
                c.A0 = c.A0 | 20890;
                c.V0 = c.Zero + 65536; /* 0x00010000 */
                c.V0 = c.V0 | 20442;
                c.A0 = c.V1 + c.A0;
                c.V1 = c.V1 + c.V0;
                // The OR of both addresses masked with 3 is zero only when both are multiples of
                // 4, which is what allows whole-word loads and stores.
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3;
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 448; /* delay slot */
                    while (true) {
                        c.A1 = m.ReadU32((c.V1));
                        c.A2 = m.ReadU32((c.V1 + 4));
                        c.A3 = m.ReadU32((c.V1 + 8));
                        c.T0 = m.ReadU32((c.V1 + 12));
                        m.WriteU32((c.A0), c.A1);
                        m.WriteU32((c.A0 + 4), c.A2);
                        m.WriteU32((c.A0 + 8), c.A3);
                        m.WriteU32((c.A0 + 12), c.T0);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) break;
                        c.A0 = c.A0 + 16; /* delay slot */
                        Irq.Poll(c, m); /* possible IRQ delivery */
                    }
                    c.A0 = c.A0 + 16;
                    c.V0 = c.Zero | 2; /* delay slot */
                } else {
                    c.V0 = c.V1 + 448; /* delay slot */
                    while (true) {
                        // Otherwise each 32-bit word is built from a paired left/right partial
                        // read and stored with a paired partial write, so the copy still moves a
                        // word at a time on unaligned addresses.
                        c.A1 = m.ReadWordLeft(c.A1, c.V1 + 3);
                        c.A1 = m.ReadWordRight(c.A1, c.V1 + 0);
                        c.A2 = m.ReadWordLeft(c.A2, c.V1 + 7);
                        c.A2 = m.ReadWordRight(c.A2, c.V1 + 4);
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 11);
                        c.A3 = m.ReadWordRight(c.A3, c.V1 + 8);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 15);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 12);
                        m.WriteWordLeft(c.A0 + 3, c.A1);
                        m.WriteWordRight(c.A0 + 0, c.A1);
                        m.WriteWordLeft(c.A0 + 7, c.A2);
                        m.WriteWordRight(c.A0 + 4, c.A2);
                        m.WriteWordLeft(c.A0 + 11, c.A3);
                        m.WriteWordRight(c.A0 + 8, c.A3);
                        m.WriteWordLeft(c.A0 + 15, c.T0);
                        m.WriteWordRight(c.A0 + 12, c.T0);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) break;
                        c.A0 = c.A0 + 16; /* delay slot */
                        Irq.Poll(c, m); /* possible IRQ delivery */
                    }
                    c.A0 = c.A0 + 16;
                    c.V0 = c.Zero | 2; /* delay slot */
                }
            }
            // The count becomes 2 both after the copies and when B+440 was nonzero.
            m.WriteU8((c.S1 + 23853), (byte)c.V0);
            c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
        }
        c.V0 = c.V0 - 26400;
        c.V1 = c.Zero + 49320;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.Zero | 2;
        // Every nonzero-result path ends by storing 2 at D + 49320 + 142 = B + 442.
        m.WriteU8((c.V0 + 142), (byte)c.V1);
    }
    c.RA = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 32;
    return;
}

/// <summary>
/// Sets a pair of words from the mode byte at B+8, where B = 2149406812, and may run three setup
/// calls on buffers at D = 2149357792. It then calls a routine once per record between two
/// bracketing dispatched calls, and finishes with two calls on sub-blocks of the argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001523C(CpuContext c, IMemory m) {
    c.SP -= 48;
    m.WriteU32((c.SP + 36), c.S5);
    c.S5 = c.A0;
    c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
    c.V0 = c.V0 - 26400;
    c.V1 = c.Zero + 49020;
    c.V0 = c.V0 + c.V1;
    m.WriteU32((c.SP + 40), c.RA);
    m.WriteU32((c.SP + 32), c.S4);
    m.WriteU32((c.SP + 28), c.S3);
    m.WriteU32((c.SP + 24), c.S2);
    m.WriteU32((c.SP + 20), c.S1);
    m.WriteU32((c.SP + 16), c.S0);
    c.V1 = m.ReadU8((c.V0 + 8));
    c.V0 = c.Zero | 1;
    c.A0 = c.V1; /* delay slot */
    // Mode 1 stores 60 and 1092, and modes 0 and 2 store 30 and 2184, at 2149384192 - 31376 and
    // -31380. Both pairs multiply to 65520; any other mode leaves both words unchanged.
    if (c.V1 == c.V0 || c.V1 == 0 || c.V1 == 2) {
        if (c.V1 == c.V0) {
            c.V1 = c.Zero + 2149384192; /* 0x801D0000 */
            c.V0 = c.Zero | 60;
            m.WriteU32((c.V1 - 31376), c.V0);
            c.V1 = c.Zero + 2149384192; /* 0x801D0000 */
            c.V0 = c.Zero + 1092;
        } else {
            c.V1 = c.Zero + 2149384192; /* 0x801D0000 */
            c.V0 = c.Zero | 30;
            m.WriteU32((c.V1 - 31376), c.V0);
            c.V1 = c.Zero + 2149384192; /* 0x801D0000 */
            c.V0 = c.Zero + 2184;
        }
        m.WriteU32((c.V1 - 31380), c.V0);
    }
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    c.V0 = c.V0 - 27392;
    c.S1 = c.V0 + 4;
    // S1 = 2148177156, the count block. When its byte at +24 is zero, the three setup calls run on
    // D+50600, D+68288 and D+50440, in that order.
    c.V0 = m.ReadU8((c.S1 + 24));
    if (c.V0 != 0) {
        c.S0 = c.Zero + 2149384192; /* delay slot, 0x801D0000 */
    } else {
        c.S0 = c.Zero + 2149384192; /* 0x801D0000 */
        c.S0 = c.S0 - 26400;
        c.A0 = c.Zero + 50600;
        c.A0 = c.S0 + c.A0;
        c.RA = c.Zero + 2147570440;
        Dispatcher.Call(c, m, 2147869436u); // jal
        c.A0 = c.Zero + 65536; /* 0x00010000 */
        c.A0 = c.A0 | 2752;
        c.A0 = c.S0 + c.A0;
        c.RA = c.Zero + 2147570456;
        Dispatcher.Call(c, m, 2147869436u); // jal
        c.A0 = c.Zero + 50440; /* delay slot */
        c.A0 = c.S0 + c.A0;
        c.RA = c.Zero + 2147570468;
        Dispatcher.Call(c, m, 2147870244u); // jal
    }
    c.S0 = c.Zero | 0; /* delay slot */
    c.RA = c.Zero + 2147570476;
    // Called before the record loop, with a paired call after it; the word at 2147680256 - 2888 is
    // zeroed in between.
    Dispatcher.Call(c, m, 2147729708u); // jal
    c.V0 = c.Zero + 2147680256; /* 0x80030000 */
    m.WriteU32((c.V0 - 2888), 0);
    c.S4 = c.S1 >>> 0; /* delay slot */
    c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
    c.S3 = c.V0 - 26400;
    c.S2 = c.Zero + 65536; /* 0x00010000 */
    c.S2 = c.S2 | 20442;
    c.S1 = c.Zero + 388;
    while (true) {
        c.V0 = m.ReadU8((c.S4 + 23853));
        c.V0 = c.Zero | (((int)c.S0 < (int)(c.V0)) ? 1u : 0u);
        if (c.V0 == 0) {
            c.A0 = c.S5 + c.S1;
            break;
        }
        // Record i gets A0 = base + 388 + 2880*i, A1 = i and A2 = D + 85978 + 448*i. For example,
        // i = 1 gives A2 = D + 86426, the slot entry_8001503C_gt2_01 copies into.
        c.A0 = c.S5 + c.S1;
        c.A1 = c.S0 >>> 0;
        c.A2 = c.S2 + c.S3;
        c.RA = c.Zero + 2147570540;
        Dispatcher.Call(c, m, 2147560660u); // jal
        c.S2 = c.S2 + 448;
        c.S1 = c.S1 + 2880; /* delay slot */
        c.S0 = c.S0 + 1;
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.RA = c.Zero + 2147570564;
    Dispatcher.Call(c, m, 2147729920u); // jal
    // The same dispatched routine runs on the argument block at offsets 36 and then 212.
    c.A0 = c.S5 + 36;
    c.RA = c.Zero + 2147570572;
    Dispatcher.Call(c, m, 2148022788u); // jal
    c.A0 = c.S5 + 212;
    c.RA = c.Zero + 2147570580;
    Dispatcher.Call(c, m, 2148022788u); // jal
    c.RA = m.ReadU32((c.SP + 40));
    c.S5 = m.ReadU32((c.SP + 36));
    c.S4 = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 48;
    return;
}

/// <summary>
/// Runs one dispatched routine for every record up to the count. Then, if byte 24 of the count
/// block is zero and the query also used by entry_8001503C_gt2_01 returns nonzero, it makes two
/// more calls in a fixed order.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800153B8(CpuContext c, IMemory m) {
    c.SP -= 40;
    m.WriteU32((c.SP + 28), c.S3);
    c.S3 = c.A0;
    m.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.Zero | 0;
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    m.WriteU32((c.SP + 24), c.S2);
    c.S2 = c.V0 - 27388;
    m.WriteU32((c.SP + 16), c.S0);
    c.S0 = c.Zero + 388;
    m.WriteU32((c.SP + 32), c.RA);
    while (true) {
        c.V0 = m.ReadU8((c.S2 + 23853));
        c.V0 = c.Zero | (((int)c.S1 < (int)(c.V0)) ? 1u : 0u);
        if (c.V0 == 0) break;
        c.A0 = c.S3 + c.S0;
        c.RA = c.Zero + 2147570688;
        Dispatcher.Call(c, m, 2147561900u); // jal
        c.S0 = c.S0 + 2880; /* delay slot */
        c.S1 = c.S1 + 1;
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.V0 = m.ReadU8((c.S2 + 24));
    // When byte +24 is nonzero the query is not made and V1 stays 0, so the follow-up calls are
    // skipped.
    if (c.V0 != 0) {
        c.V1 = c.Zero | 0; /* delay slot */
    } else {
        c.V1 = c.Zero | 0;
        c.RA = c.Zero + 2147570724;
        Dispatcher.Call(c, m, 2147558264u); // jal
        // Unsigned compare with zero, so any nonzero result becomes 1.
        c.V1 = c.Zero | ((c.Zero < c.V0) ? 1u : 0u);
    }
    if (c.V1 != 0) {
        c.RA = c.Zero + 2147570744;
        Dispatcher.Call(c, m, 2147558768u); // jal
        c.RA = c.Zero + 2147570752;
        Dispatcher.Call(c, m, 2147558844u); // jal
    }
    c.RA = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 40;
    return;
}

/// <summary>
/// Forwards A1 and A2 to a dispatched routine for every record. When A2 is zero, it also clears the
/// word at 2148204544 - 9720 first and afterwards calls another routine with A0 = 2148177152 +
/// 17676 and the original A1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001545C(CpuContext c, IMemory m) {
    c.SP -= 48;
    m.WriteU32((c.SP + 40), c.S6);
    c.S6 = c.A0;
    m.WriteU32((c.SP + 28), c.S3);
    c.S3 = c.A1;
    m.WriteU32((c.SP + 24), c.S2);
    // A2 is kept in S2 because the zero test is repeated after the loop, by which time A2 holds
    // per-call values.
    c.S2 = c.A2 >>> 0;
    m.WriteU32((c.SP + 44), c.RA);
    m.WriteU32((c.SP + 36), c.S5);
    m.WriteU32((c.SP + 32), c.S4);
    m.WriteU32((c.SP + 20), c.S1);
    m.WriteU32((c.SP + 16), c.S0); /* delay slot */
    if (c.S2 == 0) {
        c.V0 = c.Zero + 2148204544; /* 0x80100000 */
        m.WriteU32((c.V0 - 9720), 0);
    }
    c.S1 = c.Zero | 0;
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    c.S5 = c.V0 - 27392;
    c.S4 = c.S5 + 4;
    c.S0 = c.Zero + 388;
    while (true) {
        c.V0 = m.ReadU8((c.S4 + 23853));
        c.V0 = c.Zero | (((int)c.S1 < (int)(c.V0)) ? 1u : 0u);
        if (c.V0 == 0) {
            c.A0 = c.S6 + c.S0; /* delay slot */
            break;
        }
        c.A0 = c.S6 + c.S0;
        c.A1 = c.S3 >>> 0;
        c.A2 = c.S2 >>> 0;
        c.RA = c.Zero + 2147570892;
        Dispatcher.Call(c, m, 2147565732u); // jal
        c.S0 = c.S0 + 2880; /* delay slot */
        c.S1 = c.S1 + 1;
        Irq.Poll(c, m); /* possible IRQ delivery */
    }
    c.A0 = c.S5 + 17676; /* delay slot */
    if (c.S2 == 0) {
        c.A1 = c.S3 >>> 0;
        c.RA = c.Zero + 2147570920;
        Dispatcher.Call(c, m, 2147674976u); // jal
    }
    c.RA = m.ReadU32((c.SP + 44));
    c.S6 = m.ReadU32((c.SP + 40));
    c.S5 = m.ReadU32((c.SP + 36));
    c.S4 = m.ReadU32((c.SP + 32));
    c.S3 = m.ReadU32((c.SP + 28));
    c.S2 = m.ReadU32((c.SP + 24));
    c.S1 = m.ReadU32((c.SP + 20));
    c.S0 = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 48;
    return;
}

/// <summary>
/// Takes a record index i in A0 and computes its address as ((i*3)*16 - i*3) &lt;&lt; 6 = i*2880,
/// plus 2148177152 + 392; for example, i = 2 gives 2148183304. A3 is reduced to 0 or 1 and stored
/// at record + 2700. The call then receives the record address in A0, A1 and A2 untouched, and the
/// 0/1 flag in A3.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80015510(CpuContext c, IMemory m) {
    c.SP -= 24;
    c.T0 = c.Zero + 2148204544; /* 0x80100000 */
    c.T0 = c.T0 - 27392;
    c.V1 = c.A0 << 1;
    c.V1 = c.V1 + c.A0;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 6;
    c.T0 = c.T0 + c.V0;
    c.T0 = c.T0 + 392;
    c.A3 = c.Zero | ((c.Zero < c.A3) ? 1u : 0u);
    c.A0 = c.T0 >>> 0;
    m.WriteU32((c.SP + 16), c.RA);
    m.WriteU8((c.T0 + 2700), (byte)c.A3);
    c.RA = c.Zero + 2147571020;
    Dispatcher.Call(c, m, 2147563340u); // jal
    c.RA = m.ReadU32((c.SP + 16));
    c.SP = c.SP + 24;
    return;
}

/// <summary>
/// Finds the record and stores the flag the same way as entry_80015510, but reads two stack
/// arguments at SP+48 and SP+52 after the 32-byte drop, which are the caller's SP+16 and SP+20. The
/// sixth argument, reduced to 0/1, goes to record + 2700. The fifth, cut to 16 bits, is passed on
/// at this frame's SP+16.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001555C(CpuContext c, IMemory m) {
    c.SP -= 32;
    c.T0 = c.A2;
    c.A2 = c.Zero + 2148204544; /* 0x80100000 */
    c.A2 = c.A2 - 27392;
    c.V1 = c.A0 << 1;
    c.V1 = c.V1 + c.A0;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 6;
    c.A2 = c.A2 + c.V0;
    c.A2 = c.A2 + 392;
    c.V0 = m.ReadU32((c.SP + 52));
    c.V1 = m.ReadU16((c.SP + 48));
    c.A0 = c.A2 >>> 0;
    m.WriteU32((c.SP + 24), c.RA);
    c.V0 = c.Zero | ((c.Zero < c.V0) ? 1u : 0u);
    c.V1 = c.V1 & 65535;
    m.WriteU8((c.A2 + 2700), (byte)c.V0);
    // T0 held the original A2, so the callee gets the caller's A3 in A2 and the caller's A2 in A3.
    c.A2 = c.A3;
    c.A3 = c.T0;
    m.WriteU32((c.SP + 16), c.V1);
    c.RA = c.Zero + 2147571124;
    Dispatcher.Call(c, m, 2147563556u); // jal
    c.RA = m.ReadU32((c.SP + 24));
    c.SP = c.SP + 32;
    return;
}

/// <summary>
/// Acts on the mode byte at B+10, using A0 as a slot index and A1 as a value. Slot fields lie at
/// 2148177156 + 2880*slot + 2564 plus 528, 540 and 544.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800155C4(CpuContext c, IMemory m) {
    c.A2 = c.A0;
    c.A3 = c.A1;
    c.V0 = c.Zero + 2149384192; /* 0x801D0000 */
    c.V0 = c.V0 - 26400;
    c.V1 = c.Zero + 49020;
    c.V0 = c.V0 + c.V1;
    c.V1 = m.ReadU8((c.V0 + 10));
    c.V0 = c.Zero | 2;
    c.A0 = c.V1; /* delay slot */
    // Modes 2, 4 and 11 reach the single-slot write at the end, and mode 0 writes both slots. Mode
    // 1, mode 3 and every other value return without writing.
    if (c.V1 != c.V0) {
        if ((int)c.V1 < 3) {
            c.V0 = c.Zero | 1; /* delay slot */
            if (c.V1 != 0) return;
            // Mode 0: the other slot is 1 - A0, so A0 = 0 gives slot 1. That slot gets A1 at +540
            // and 0 at +544, and the chosen slot gets the reverse; both get 120 at +528.
            c.V0 = c.V0 - c.A2;
            c.A0 = c.Zero + 2148204544; /* 0x80100000 */
            c.A0 = c.A0 - 27392;
            c.A0 = c.A0 + 4;
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 + 2564;
            c.A1 = c.Zero + 120;
            c.V1 = c.A2 << 1;
            c.V1 = c.V1 + c.A2;
            m.WriteU32((c.V0 + 540), c.A3);
            m.WriteU16((c.V0 + 528), (ushort)c.A1);
            m.WriteU32((c.V0 + 544), 0);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 + 2564;
            m.WriteU32((c.V0 + 540), 0);
            m.WriteU16((c.V0 + 528), (ushort)c.A1);
            m.WriteU32((c.V0 + 544), c.A3);
            return;
        }
        c.V0 = c.Zero | 11;
        if (c.A0 != 4 && c.A0 != c.V0) return;
    }
    // Modes 2, 4 and 11 write only when A0 is 0; a nonzero A0 returns after an interrupt poll.
    if (c.A2 != 0) {
        c.V0 = c.Zero + 2148204544; /* 0x80100000, delay slot */
        Irq.Poll(c, m); /* possible IRQ delivery */
        return;
    }
    // 2148177152 + 2568 is slot 0's field area, as in the mode-0 path: 0 at +540, 120 at +528 and
    // A1 at +544.
    c.V0 = c.Zero + 2148204544; /* 0x80100000 */
    c.V0 = c.V0 - 27392;
    c.V0 = c.V0 + 2568;
    c.V1 = c.Zero + 120;
    m.WriteU32((c.V0 + 540), 0);
    m.WriteU16((c.V0 + 528), (ushort)c.V1);
    m.WriteU32((c.V0 + 544), c.A3);
}

/// <summary>
/// Empty body, so a call leaves registers and memory as they were.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800156B0(CpuContext c, IMemory m) {
}

/// <summary>
/// Takes a record index in A0 and writes into the area at 2148177152 + 2880*A0 + 2568, which
/// entry_800155C4 also writes. It stores 120 at +530 and the low byte of A1 at +525.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800156B8(CpuContext c, IMemory m) {
    c.A2 = c.Zero + 2148204544; /* 0x80100000 */
    c.A2 = c.A2 - 27392;
    c.V1 = c.A0 << 1;
    c.V1 = c.V1 + c.A0;
    c.V0 = c.V1 << 4;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 6;
    c.A2 = c.A2 + c.V0;
    c.A2 = c.A2 + 2568;
    c.V0 = c.Zero + 120;
    m.WriteU16((c.A2 + 530), (ushort)c.V0);
    m.WriteU8((c.A2 + 525), (byte)c.A1);
}
}
