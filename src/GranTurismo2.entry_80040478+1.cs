/*
 * Two routines over a bank of records spaced 2880 bytes apart. entry_800407A0 pairs each record
 * that passes its byte filter with every other passing record. For each pair it calls
 * entry_80040478, which scans four 20-byte table entries chosen by the pair's row and column. The
 * search returns the smallest accepted value below 4096, plus the index of the entry and the side
 * code (0 to 3) that produced it. The caller stores the value as a halfword and the index and side
 * as bytes in three global tables, addressed by row and column. Both routines spill S0 to S7, FP
 * and RA to the emulated stack on entry, restore them before returning, and call Irq.Poll on every
 * loop pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {

    /// <summary>
    /// Inputs are a row index in A0, a column index in A1, a pointer in A2 to a struct (words at +0
    /// and +4, halfword at +8), an out pointer in A3, and a second out pointer passed as the fifth
    /// argument at the caller's SP+16. Returns the best value in V0 and writes the winning entry
    /// index and side code through the two out pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80040478(CpuContext c, IMemory m) {
        c.SP -= 96u;
        m.WriteU32(c.SP + 72u, c.S4);
        // S4 holds the current best value, starting at 4096. A candidate is accepted only if
        // strictly smaller, so on a tie the earlier entry or side keeps the slot.
        c.S4 = 4096u;
        c.T0 = uint.MaxValue;
        // SP+36 gets A0*400 from shifts and adds: 2A0+A0 = 3A0, shifted left 3 gives 24A0, plus A0
        // gives 25A0, shifted left 4 gives 400A0. For example, A0 = 2 gives 800.
        c.V0 = (uint)((int)(c.A0) << 1);
        c.V0 += c.A0;
        c.V0 = (uint)((int)(c.V0) << 3);
        c.V0 += c.A0;
        c.V0 = (uint)((int)(c.V0) << 4);
        m.WriteU32(c.SP + 36u, c.V0);
        // SP+40 gets A1*80 the same way (5*A1, then shifted left 4); A1 = 3 gives 240. With the
        // 20-byte step per pass, each (A0, A1) pair owns four consecutive 20-byte entries.
        c.V0 = (uint)((int)(c.A1) << 2);
        c.V0 += c.A1;
        c.V0 = (uint)((int)(c.V0) << 4);
        m.WriteU32(c.SP + 40u, c.V0);
        c.V0 = 0x801D0000u;
        // The global word G is kept at SP+16 and 1-G at SP+20. With G = 0 the first flag byte is
        // read at entry offset 1 and the second at 0; with G = 1 they trade places, and the word
        // pairs read later shift the same way.
        c.V0 = m.ReadU32(c.V0 - 31224u);
        c.T1 = c.T0;
        m.WriteU32(c.SP + 88u, c.FP);
        c.FP = 0u;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        m.WriteU32(c.SP + 108u, c.A3);
        m.WriteU32(c.SP + 32u, c.A2);
        // SP+24 (best entry index) and SP+28 (best side code) both start at 0xFFFFFFFF, which is
        // what the caller receives if no side is ever accepted.
        m.WriteU32(c.SP + 24u, c.T0);
        m.WriteU32(c.SP + 28u, c.T1);
        // SP+52 is the byte offset of the current entry; it grows by 20 per pass.
        m.WriteU32(c.SP + 52u, 0u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.T0 = m.ReadU32(c.SP + 16u);
        c.V0 = (1);
        c.V0 -= c.T0;
        m.WriteU32(c.SP + 20u, c.V0);
        while (true) {
            // FP walks the four entries 0 to 3 and is also the index recorded when a side is
            // accepted.
            c.V0 = (uint)((int)c.FP < 4 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0x801D0000u;
                break;
            }
            c.V0 = 0x801D0000u;
            c.V0 -= 30912u;
            c.T1 = m.ReadU32(c.SP + 40u);
            c.T0 = m.ReadU32(c.SP + 36u);
            c.V0 = c.T1 + c.V0;
            c.V0 = c.T0 + c.V0;
            c.T1 = m.ReadU32(c.SP + 52u);
            c.T0 = m.ReadU32(c.SP + 20u);
            // A2 is the table base + A1*80 + A0*400 + 20*FP; the two flag bytes are read at
            // A2+(1-G) and A2+G.
            c.A2 = c.V0 + c.T1;
            c.V0 = c.A2 + c.T0;
            c.A1 = m.ReadU8(c.V0);
            // An entry is skipped when its first flag is 0 or 15, when its second flag is 15, or
            // when the two flags share any set bit. Otherwise S7 is their XOR, and bits 8, 4, 2
            // and 1 of S7 each enable one side test below.
            if (c.A1 == 0) {
                c.T1 = (15);
            } else {
                c.T1 = (15);
                if (c.A1 != c.T1) {
                    c.T0 = m.ReadU32(c.SP + 16u);
                    c.V0 = c.A2 + c.T0;
                    c.A0 = m.ReadU8(c.V0);
                    if (c.A0 == c.T1) {
                        c.V0 = c.A1 & c.A0;
                    } else {
                        c.V0 = c.A1 & c.A0;
                        if (c.V0 != 0) {
                            c.S7 = c.A1 ^ c.A0;
                        } else {
                            c.S7 = c.A1 ^ c.A0;
                            c.A0 = c.S7 & (8);
                            c.T1 = m.ReadU32(c.SP + 32u);
                            c.T0 = m.ReadU32(c.SP + 20u);
                            c.V0 = m.ReadU16(c.T1 + 8u);
                            c.T1 = m.ReadU32(c.SP + 16u);
                            // S3 is the signed halfword at struct+8, halved toward zero. Adding
                            // the sign bit before the arithmetic shift makes -5 give -2 instead of
                            // -3; 7 gives 3.
                            c.V0 = (uint)((int)c.V0 << 16);
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 >> 31;
                            c.V1 += c.V0;
                            c.S3 = (uint)((int)c.V1 >> 1);
                            c.V0 = (uint)((int)(c.T0) << 2);
                            c.V1 = (uint)((int)(c.T1) << 2);
                            c.T0 = m.ReadU32(c.SP + 32u);
                            c.T1 = m.ReadU32(c.SP + 32u);
                            c.T0 = m.ReadU32(c.T0);
                            c.V0 = c.A2 + c.V0;
                            // Struct words +0 (P0) and +4 (P1) are kept at SP+44 and SP+48 and
                            // reloaded after the calls, because those calls may overwrite
                            // temporaries.
                            m.WriteU32(c.SP + 44u, c.T0);
                            c.T1 = m.ReadU32(c.T1 + 4u);
                            c.V1 = c.A2 + c.V1;
                            m.WriteU32(c.SP + 48u, c.T1);
                            // S1 and S2 are the words at +4 and +12 past entry+4*(1-G); S5 and S6
                            // are the same past entry+4*G. The side tests work on the differences
                            // S5-S1 and S6-S2.
                            c.S1 = m.ReadU32(c.V0 + 4u);
                            c.S2 = m.ReadU32(c.V0 + 12u);
                            c.S5 = m.ReadU32(c.V1 + 4u);
                            c.S6 = m.ReadU32(c.V1 + 12u);
                            // Side 0 (bit 8) calls 0x80075E90 with P0-S2, S6-S2 and 0. Its result
                            // S0 is followed up only if it is below the current best.
                            if (c.A0 == 0) {
                                c.A0 = c.T0 - c.S2;
                            } else {
                                c.A0 = c.T0 - c.S2;
                                c.A1 = c.S6 - c.S2;
                                c.A2 = 0u;
                                c.RA = 0x800405ECu;
                                Dispatcher.Call(c, m, 0x80075E90u);
                                c.S0 = c.V0;
                                c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.A0 = c.S0;
                                } else {
                                    c.A0 = c.S0;
                                    c.A1 = c.S5 - c.S1;
                                    c.RA = 0x80040604u;
                                    // 0x8007596C gets S0 and S5-S1. Then 0x80040454 gets -S3, S1
                                    // plus that result, and S3. A nonzero answer makes S0 the new
                                    // best and records FP with side code 0.
                                    Dispatcher.Call(c, m, 0x8007596Cu);
                                    c.A0 = 0u - c.S3;
                                    c.A1 = c.S1 + c.V0;
                                    c.A2 = c.S3;
                                    c.RA = 0x80040614u;
                                    Dispatcher.Call(c, m, 0x80040454u);
                                    if (c.V0 == 0) {
                                        c.V0 = c.S7 & (4);
                                    } else {
                                        c.V0 = c.S7 & (4);
                                        c.S4 = c.S0;
                                        m.WriteU32(c.SP + 24u, c.FP);
                                        m.WriteU32(c.SP + 28u, (0));
                                    }
                                }
                            }
                            // Side 1 (bit 4) repeats side 0 with -P1-S2 as the first argument and
                            // records side code 1.
                            c.V0 = c.S7 & (4);
                            if (c.V0 == 0) {
                                c.A1 = c.S6 - c.S2;
                            } else {
                                c.A1 = c.S6 - c.S2;
                                c.T0 = m.ReadU32(c.SP + 48u);
                                c.A2 = 0u;
                                c.A0 = 0u - c.T0;
                                c.A0 -= c.S2;
                                c.RA = 0x80040648u;
                                Dispatcher.Call(c, m, 0x80075E90u);
                                c.S0 = c.V0;
                                c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.A0 = c.S0;
                                } else {
                                    c.A0 = c.S0;
                                    c.A1 = c.S5 - c.S1;
                                    c.RA = 0x80040660u;
                                    Dispatcher.Call(c, m, 0x8007596Cu);
                                    c.A0 = 0u - c.S3;
                                    c.A1 = c.S1 + c.V0;
                                    c.A2 = c.S3;
                                    c.RA = 0x80040670u;
                                    Dispatcher.Call(c, m, 0x80040454u);
                                    if (c.V0 == 0) {
                                        c.T1 = 1u;
                                    } else {
                                        c.T1 = 1u;
                                        c.S4 = c.S0;
                                        m.WriteU32(c.SP + 24u, c.FP);
                                        m.WriteU32(c.SP + 28u, c.T1);
                                    }
                                }
                            }
                            // Side 2 (bit 2) swaps the roles of the two word pairs. The first call
                            // uses -S3-S1 and S5-S1, the second scales over S6-S2 and adds S2, and
                            // the check gets -P1, that sum and P0.
                            c.V0 = c.S7 & (2);
                            if (c.V0 == 0) {
                                c.A1 = c.S5 - c.S1;
                            } else {
                                c.A1 = c.S5 - c.S1;
                                c.A0 = 0u - c.S3;
                                c.A0 -= c.S1;
                                c.A2 = 0u;
                                c.RA = 0x800406A0u;
                                Dispatcher.Call(c, m, 0x80075E90u);
                                c.S0 = c.V0;
                                c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = c.S7 & (1);
                                } else {
                                    c.V0 = c.S7 & (1);
                                    c.A0 = c.S0;
                                    c.A1 = c.S6 - c.S2;
                                    c.RA = 0x800406BCu;
                                    Dispatcher.Call(c, m, 0x8007596Cu);
                                    c.A1 = c.S2 + c.V0;
                                    c.T0 = m.ReadU32(c.SP + 48u);
                                    c.A2 = m.ReadU32(c.SP + 44u);
                                    c.A0 = 0u - c.T0;
                                    c.RA = 0x800406D0u;
                                    Dispatcher.Call(c, m, 0x80040454u);
                                    if (c.V0 == 0) {
                                        c.T1 = 2u;
                                    } else {
                                        c.T1 = 2u;
                                        c.S4 = c.S0;
                                        m.WriteU32(c.SP + 24u, c.FP);
                                        m.WriteU32(c.SP + 28u, c.T1);
                                    }
                                }
                            }
                            // Side 3 (bit 1) is side 2 with S3-S1 in place of -S3-S1. Because
                            // every acceptance lowers S4, a later side or entry must beat whatever
                            // is already recorded.
                            c.V0 = c.S7 & (1);
                            if (c.V0 == 0) {
                                c.A0 = c.S3 - c.S1;
                            } else {
                                c.A0 = c.S3 - c.S1;
                                c.A1 = c.S5 - c.S1;
                                c.A2 = 0u;
                                c.RA = 0x800406FCu;
                                Dispatcher.Call(c, m, 0x80075E90u);
                                c.S0 = c.V0;
                                c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.A0 = c.S0;
                                } else {
                                    c.A0 = c.S0;
                                    c.A1 = c.S6 - c.S2;
                                    c.RA = 0x80040714u;
                                    Dispatcher.Call(c, m, 0x8007596Cu);
                                    c.A1 = c.S2 + c.V0;
                                    c.T0 = m.ReadU32(c.SP + 48u);
                                    c.A2 = m.ReadU32(c.SP + 44u);
                                    c.A0 = 0u - c.T0;
                                    c.RA = 0x80040728u;
                                    Dispatcher.Call(c, m, 0x80040454u);
                                    if (c.V0 == 0) {
                                        c.T1 = 3u;
                                    } else {
                                        c.T1 = 3u;
                                        c.S4 = c.S0;
                                        m.WriteU32(c.SP + 24u, c.FP);
                                        m.WriteU32(c.SP + 28u, c.T1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This also runs for skipped entries, so the offset always equals 20*FP.
            c.T0 = m.ReadU32(c.SP + 52u);
            c.FP++;
            c.T0 += 20;
            m.WriteU32(c.SP + 52u, c.T0);
            Irq.Poll(c, m);
        }
        // Results go out through the spilled A3 at SP+108 and the fifth argument at SP+112, which
        // is the caller's SP+16.
        c.T0 = m.ReadU32(c.SP + 24u);
        c.T1 = m.ReadU32(c.SP + 108u);
        m.WriteU32(c.T1, c.T0);
        c.V1 = m.ReadU32(c.SP + 112u);
        c.T1 = m.ReadU32(c.SP + 28u);
        // V0 takes S4 before S4 is restored from its spill slot; swapping these two steps would
        // return the caller's S4 instead of the best value.
        c.V0 = c.S4;
        m.WriteU32(c.V1, c.T1);
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP += 96u;
    }

    /// <summary>
    /// Takes a pointer in A0 to the first of A1 records spaced 2880 bytes apart. Record i qualifies
    /// when its byte at +1162 is zero and its byte at +1973 is not 4. Each qualifying i is paired
    /// with every other qualifying j, and entry_80040478's results are stored at row i, column k.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800407A0(CpuContext c, IMemory m) {
        c.SP -= 96u;
        c.T2 = c.A1;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = 0u;
        // T1 = 4 is the rejected value for the byte at +1973. T3 points at the local SP+28, which
        // is passed as the fifth argument so the callee can write the side code there.
        c.T1 = (4);
        c.T3 = c.SP + 28u;
        m.WriteU32(c.SP + 76u, c.S5);
        // S3 is row i, S5 = i*10 (halfword row offset), FP = i*5 (byte row offset) and S7 points
        // at record i; all four advance together at the bottom of the outer loop.
        c.S5 = c.S3;
        m.WriteU32(c.SP + 88u, c.FP);
        c.FP = c.S3;
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 96u, c.A0);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        m.WriteU32(c.SP + 32u, c.T3);
        while (true) {
            // The comparison is signed, so a count of zero or less does no work.
            c.V0 = (uint)((int)c.S3 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0) {
                c.S4 = c.S7 + 44u;
                break;
            }
            c.S4 = c.S7 + 44u;
            c.V0 = m.ReadU8(c.S4 + 1118u);
            // If record i fails the filter, its whole row is left as it was.
            if (c.V0 == 0) {
                c.V0 = m.ReadU8(c.S4 + 1929u);
                if (c.V0 == c.T1) {
                    c.S1 = 0u;
                } else {
                    c.S1 = 0u;
                    c.S0 = c.S1;
                    c.S6 = c.FP;
                    c.V0 = 0x801D0000u;
                    c.T0 = c.V0 - 31120u;
                    // Inner loop: S1 is j, S2 points at record j starting again from the spilled
                    // A0, S0 is column k and S6 is the byte row offset.
                    c.S2 = m.ReadU32(c.SP + 96u);
                    while (true) {
                        c.V0 = (uint)((int)c.S1 < (int)c.T2 ? 1 : 0);
                        if (c.V0 == 0) break;
                        // j == i is skipped without advancing k, so k equals j when j < i and j-1
                        // when j > i. For example, i = 1 and j = 3 give k = 2.
                        if (c.S3 == c.S1) {
                            c.V1 = c.S2 + 44u;
                        } else {
                            c.V1 = c.S2 + 44u;
                            c.V0 = m.ReadU8(c.V1 + 1118u);
                            if (c.V0 == 0) {
                                c.V0 = m.ReadU8(c.V1 + 1929u);
                                if (c.V0 == c.T1) {
                                    c.A0 = c.S3;
                                } else {
                                    // The callee receives row i, column k, record i + 44 as its
                                    // struct pointer, and out pointers to SP+24 and SP+28.
                                    c.A0 = c.S3;
                                    c.A1 = c.S0;
                                    c.A2 = c.S4;
                                    c.T3 = m.ReadU32(c.SP + 32u);
                                    c.A3 = c.SP + 24u;
                                    // T0, T1 and T2 are saved in the frame because the callee may
                                    // overwrite them; they are reloaded after the stores below.
                                    m.WriteU32(c.SP + 40u, c.T0);
                                    m.WriteU32(c.SP + 44u, c.T1);
                                    m.WriteU32(c.SP + 48u, c.T2);
                                    m.WriteU32(c.SP + 16u, c.T3);
                                    c.RA = 0x80040888u;
                                    Dispatcher.Call(c, m, 0x80040478u);
                                    c.V1 = c.S0 << 1;
                                    c.V1 += c.S5;
                                    c.T3 = 0x801D0000u;
                                    c.T3 -= 31216u;
                                    c.V1 += c.T3;
                                    // The returned best value is stored as a halfword at k*2 +
                                    // i*10 past 0x801D0000-31216; i = 1, k = 2 lands 14 bytes in.
                                    m.WriteU16(c.V1, (ushort)c.V0);
                                    c.V1 = c.S0 + c.S6;
                                    c.T3 = 0x801D0000u;
                                    c.T3 -= 31152u;
                                    // Only the byte at each out word's own address is copied. The
                                    // entry index goes to the table at 0x801D0000-31152 and the
                                    // side code to the table in T0, both at offset i*5 + k. An
                                    // untouched 0xFFFFFFFF therefore becomes 0xFF.
                                    c.A0 = m.ReadU8(c.SP + 24u);
                                    c.V0 = c.V1 + c.T3;
                                    m.WriteU8(c.V0, (byte)c.A0);
                                    c.T0 = m.ReadU32(c.SP + 40u);
                                    c.V0 = m.ReadU8(c.SP + 28u);
                                    c.V1 += c.T0;
                                    m.WriteU8(c.V1, (byte)c.V0);
                                    c.T2 = m.ReadU32(c.SP + 48u);
                                    c.T1 = m.ReadU32(c.SP + 44u);
                                }
                            }
                            // k advances for every j other than i, even when record j fails the
                            // filter. A failing j leaves its column unwritten rather than shifting
                            // later columns down.
                            c.S0++;
                        }
                        // 2880 is the record stride, the same step S7 takes in the outer loop.
                        c.S2 += 2880u;
                        c.S1++;
                        Irq.Poll(c, m);
                    }
                }
            }
            c.S5 += 10u;
            c.FP += 5u;
            c.S7 += 2880u;
            c.S3++;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP += 96u;
    }

}
