/*
 * Compares an object's stored word at +0x604 with a value the caller passes in A1, using half of a
 * shared global word W as a window, and handles forward steps, backward wraps and threshold or
 * table crossings. When a forward step crosses a fixed threshold or the next word of a table
 * indexed by byte +0x6b0, the crossing point is interpolated from the two values and scaled by 100
 * or 50. The result is added to a global word, divided by three, and handed to helpers through
 * Dispatcher.Call. A backward drop of more than half of W resets the index at +0x6b0, bumps the
 * halfword counter at +0x608 and reports through other helpers. Bit 0x2 of byte +0x78d carries
 * state between calls, and the method returns 1 or 0 in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;


namespace Recompiled;

public static partial class GranTurismo2
{
    /* Address: 0x8003c70c */ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_8003C70C(CpuContext c, IMemory m) {
        // Builds a 0x48-byte frame. S0 to S7, FP and RA are saved at SP+0x20 to SP+0x44 and
        // restored at the end. SP+0x10 and SP+0x14 carry the fifth and sixth arguments of the
        // calls below, SP+0x18 holds the result and SP+0x1c keeps a saved index byte.
        c.SP -= 0x48;
        m.WriteU32(c.SP + 0x28, c.S2);
        // S2 keeps the object base from A0 for the whole method; every +0x6xx and +0x7xx access
        // below goes through it.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x20, c.S0);
        // S0 takes the caller's second argument, the value the object's word at +0x604 (loaded
        // into S1 below) is compared against.
        c.S0 = c.A1;
        m.WriteU32(c.SP + 0x40, c.FP);
        // 0x800B0000 - 0x6b00 + 0xb534 = 0x800B4A34. Its +0x10 holds a pointer whose first word,
        // W, ends up in A0; the same base is read again at +0x24 further down.
        c.V0 = 0x800B0000;
        c.V0 = c.V0 - 0x6b00;
        c.V1 = 0xb534;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 0x44, c.RA);
        m.WriteU32(c.SP + 0x3c, c.S7);
        m.WriteU32(c.SP + 0x38, c.S6);
        m.WriteU32(c.SP + 0x34, c.S5);
        m.WriteU32(c.SP + 0x30, c.S4);
        m.WriteU32(c.SP + 0x2c, c.S3);
        m.WriteU32(c.SP + 0x24, c.S1);
        // The result slot starts at 0. It becomes 1 only for a forward jump of more than half of W
        // or a backward step of at most half of W; ordinary forward steps and large drops return
        // 0.
        m.WriteU32(c.SP + 0x18, 0x0);
        c.S1 = m.ReadU32(c.S2 + 0x604);
        c.V0 = m.ReadU32(c.V0 + 0x10);
        // V1 = 1 when the stored value is below the passed value (signed compare); V1 = 0 takes
        // the forward branch (S1 >= S0), V1 = 1 the backward branch at the outer else.
        c.V1 = (int)c.S1 < (int)c.S0 ? 1u : 0u;
        c.A0 = m.ReadU32(c.V0 + 0x0);
        // FP keeps the third argument; it becomes the first argument of the 0x8001555C and
        // 0x80015510 calls and a stack argument of 0x8003C520.
        c.FP = c.A2;
        if (c.V1 == 0) {
            // (W + its sign bit) >> 1 halves W rounding toward zero: W = 7 gives 3, W = -5 gives
            // -2. The backward branch uses the same sequence.
            c.V0 = c.A0 >> 31;
            c.V0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.S0 + c.V0;
            // A forward step larger than half of W (S1 > S0 + W/2) is not treated as progress. It
            // sets bit 0x2 of +0x78d and returns 1, skipping every threshold and table check.
            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
            c.T0 = 1;
            if (c.V0 != 0) {
                c.V0 = m.ReadU8(c.S2 + 0x78d);
                m.WriteU32(c.SP + 0x18, c.T0);
                c.V0 = c.V0 | 0x2;
                m.WriteU8(c.S2 + 0x78d, (byte)c.V0);
            } else {
                // Threshold reporting only runs while byte +0x6fc is zero; the table check further
                // down runs either way.
                c.V0 = m.ReadU8(c.S2 + 0x6fc);
                if (c.V0 == 0) {
                    // 0x801D0000 - 0x6720 + 0xbf7c = 0x801D585C. Byte +0x8 there picks the 100 or
                    // 50 scale, and byte +0xa picks the threshold and the report path used
                    // throughout this method.
                    c.V0 = 0x801D0000;
                    c.V0 = c.V0 - 0x6720;
                    c.V1 = 0xbf7c;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU8(c.V0 + 0xa);
                    c.V0 = 0x7;
                    c.A0 = 0x0;
                    // Only values 7 and 8 of byte +0xa give a threshold (0x1900000 or 0x3E80000).
                    // Any other value leaves A0 at 0, which skips the crossing check entirely.
                    if (c.V1 == c.V0) {
                        c.A0 = 0x1900000;
                    } else {
                        c.V0 = 0x8;
                        if (c.V1 == c.V0) c.A0 = 0x3E80000;
                    }
                    if (c.A0 != 0) {
                        c.V0 = m.ReadU8(c.S2 + 0x78d);
                        c.V0 = c.V0 & 0x2;
                        // A set bit 0x2, left by an earlier forward jump, suppresses the threshold
                        // report.
                        if (c.V0 == 0) {
                            c.V0 = (int)c.S0 < (int)c.A0 ? 1u : 0u;
                            bool below = c.V0 != 0;
                            c.V0 = (int)c.S1 < (int)c.A0 ? 1u : 0u;
                            // Fires only when the step crosses the threshold, S0 < threshold <= S1
                            // in signed terms; a step that starts exactly on the threshold does
                            // not fire.
                            if (below && c.V0 == 0) {
                                c.A0 = c.A0 - c.S0;
                                c.V0 = 0x801D0000;
                                c.V0 = c.V0 - 0x6720;
                                c.V1 = 0xbf7c;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = m.ReadU8(c.V0 + 0x8);
                                c.V0 = 0x1;
                                // A1 is the step length S1 - S0 and divides the scaled distance.
                                // It is at least 1 here, because the crossing test above needs S0
                                // < S1.
                                c.A1 = c.S1 - c.S0;
                                if (c.V1 != c.V0) {
                                    // The shifts and adds form 100 * A0: 2a + a = 3a, 3a << 3 =
                                    // 24a, 24a + a = 25a, and 25a << 2 = 100a. The else form ends
                                    // with << 1 instead and gives 50 * A0 when byte +0x8 of the
                                    // 0x801D585C block is 1.
                                    c.V0 = c.A0 << 1;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 2;
                                } else {
                                    c.V0 = c.A0 << 1;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 1;
                                }
                                if (c.A1 != 0) {
                                    // Signed division in which the one overflow case, 0x80000000 /
                                    // -1, is pinned to quotient 0x80000000 and remainder 0 instead
                                    // of throwing in C#. Example: threshold 1100, S0 1000, S1 1400
                                    // and scale 100 give 100 * 100 / 400 = 25.
                                    if (c.V0 == 0x80000000 && c.A1 == 0xffffffff) {
                                        c.LO = 0x80000000;
                                        c.HI = 0x0;
                                    } else {
                                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                                    }
                                }
                                c.V1 = c.LO;
                                c.V0 = 0x80040000;
                                // The word at 0x80046F64 is added to the interpolated ratio before
                                // the divide by three.
                                c.V0 = m.ReadU32(c.V0 + 0x6f64);
                                c.V0 = c.V0 + c.V1;
                                // Multiplying by 0xAAAAAAAB, keeping the high word and shifting it
                                // right once divides an unsigned value by 3. For x = 300 the high
                                // word is 200, and 200 >> 1 = 100.
                                c.V1 = 0xaaaa0000;
                                c.V1 = c.V1 | 0xaaab;
                                {
                                    ulong product = (ulong)c.V0 * c.V1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                // A3 first holds the word at +0x780; just before the call it
                                // becomes (sum / 3) minus that word.
                                c.A3 = m.ReadU32(c.S2 + 0x780);
                                c.V0 = m.ReadU16(c.S2 + 0x6f8);
                                c.A0 = c.FP;
                                // The fifth and sixth arguments go on the stack: halfword +0x6f8
                                // at SP+0x10 and byte +0x6fa at SP+0x14.
                                m.WriteU32(c.SP + 0x10, c.V0);
                                c.V0 = m.ReadU8(c.S2 + 0x6fa);
                                c.A1 = 0x1;
                                m.WriteU32(c.SP + 0x14, c.V0);
                                c.T0 = c.HI;
                                c.A2 = c.T0 >> 1;
                                c.A3 = c.A2 - c.A3;
                                c.RA = 0x8003C8BC;
                                // 0x8001555C receives FP, 1, the divided sum and its difference
                                // from +0x780.
                                Dispatcher.Call(c, m, 0x8001555C);
                            }
                        }
                    }
                }
                // 0x800A9500 + 0xb558 = 0x800B4A58 starts a word table indexed by byte +0x6b0. The
                // entry read sits at index * 4 + 4, one slot past the index.
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 0x6b00;
                c.A0 = 0xb558;
                c.V0 = c.V0 + c.A0;
                c.V1 = m.ReadU8(c.S2 + 0x6b0);
                c.A0 = m.ReadU8(c.S2 + 0x78d);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 & 0x2;
                c.V1 = m.ReadU32(c.V0 + 0x4);
                // Table crossings are checked only when bit 0x2 is clear and the signed halfword
                // counter at +0x608 is non-zero.
                if (c.A0 == 0) {
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x608);
                    bool counting = c.V0 != 0;
                    c.V0 = (int)c.S0 < (int)c.V1 ? 1u : 0u;
                    if (counting) {
                        bool before = c.V0 != 0;
                        c.V0 = (int)c.S1 < (int)c.V1 ? 1u : 0u;
                        // This uses the same test as the threshold, S0 < entry <= S1. The index at
                        // +0x6b0 advances whenever it holds, even when +0x6fc blocks the
                        // reporting.
                        if (before && c.V0 == 0) {
                            c.V0 = m.ReadU8(c.S2 + 0x6fc);
                            // A0 is the distance from the old value to the table entry, and it is
                            // interpolated as above. Entry 1100, S0 1000, S1 1400 and scale 100
                            // give LO = 25.
                            c.A0 = c.V1 - c.S0;
                            if (c.V0 == 0) {
                                c.V0 = 0x801D0000;
                                c.V0 = c.V0 - 0x6720;
                                c.V1 = 0xbf7c;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = m.ReadU8(c.V0 + 0x8);
                                c.V0 = 0x1;
                                c.A1 = c.S1 - c.S0;
                                if (c.V1 != c.V0) {
                                    c.V0 = c.A0 << 1;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 2;
                                } else {
                                    c.V0 = c.A0 << 1;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = c.V0 << 1;
                                }
                                if (c.A1 != 0) {
                                    if (c.V0 == 0x80000000 && c.A1 == 0xffffffff) {
                                        c.LO = 0x80000000;
                                        c.HI = 0x0;
                                    } else {
                                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                                    }
                                }
                                c.V1 = c.LO;
                                c.V0 = 0x80040000;
                                c.V0 = m.ReadU32(c.V0 + 0x6f64);
                                // S0 now holds the reciprocal 0xAAAAAAAB. The caller's A1 value is
                                // gone from here on; only the distances computed above remain.
                                c.S0 = 0xaaaa0000;
                                c.S0 = c.S0 | 0xaaab;
                                // S5 keeps the undivided sum because the path with the extra term
                                // below divides it again with that term added; S4 keeps its third.
                                c.S5 = c.V0 + c.V1;
                                {
                                    ulong product = (ulong)c.S5 * c.S0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.T0 = c.HI;
                                c.S4 = c.T0 >> 1;
                                c.RA = 0x8003C994;
                                // A non-zero result from 0x80012378 together with byte +0x45e == 2
                                // adds the word at +0xc0 of what 0x800122C4 returns. In that case
                                // S1 = (S5 + that word) / 3 - word +0x780.
                                Dispatcher.Call(c, m, 0x80012378);
                                bool linked = c.V0 != 0;
                                c.V0 = 0x2;
                                if (linked) c.V1 = m.ReadU8(c.S2 + 0x45e);
                                if (linked && c.V1 == c.V0) {
                                    c.RA = 0x8003C9B4;
                                    Dispatcher.Call(c, m, 0x800122C4);
                                    c.V0 = m.ReadU32(c.V0 + 0xc0);
                                    c.V0 = c.S5 + c.V0;
                                    {
                                        ulong product = (ulong)c.V0 * c.S0;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                    }
                                    c.V1 = m.ReadU32(c.S2 + 0x780);
                                    c.T0 = c.HI;
                                    c.V0 = c.T0 >> 1;
                                    c.S1 = c.V0 - c.V1;
                                } else {
                                    // Without the extra term, S1 = S4 - word +0x780.
                                    c.V0 = m.ReadU32(c.S2 + 0x780);
                                    c.S1 = c.S4 - c.V0;
                                }
                                // 0x8003C520 receives the object, the counter at +0x608 minus one,
                                // the current table index and S4, with S1 and FP on the stack.
                                c.A0 = c.S2;
                                c.A1 = (uint)(short)m.ReadU16(c.S2 + 0x608);
                                c.A2 = m.ReadU8(c.S2 + 0x6b0);
                                c.A3 = c.S4;
                                m.WriteU32(c.SP + 0x10, c.S1);
                                m.WriteU32(c.SP + 0x14, c.FP);
                                c.A1 = c.A1 - 1;
                                c.RA = 0x8003CA04;
                                Dispatcher.Call(c, m, 0x8003C520);
                                c.V0 = 0x801D0000;
                                c.V0 = c.V0 - 0x6720;
                                c.V1 = 0xbf7c;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = m.ReadU8(c.V0 + 0xa);
                                c.V0 = 0x3;
                                // Mode 3 of byte +0xa sends the report to 0x8003D314 (object, FP,
                                // counter, index, with S1 on the stack); other modes take the
                                // branch below.
                                if (c.V1 == c.V0) {
                                    c.V0 = 0x800B0000;
                                    c.A0 = c.S2;
                                    c.A2 = (uint)(short)m.ReadU16(c.S2 + 0x608);
                                    c.A3 = m.ReadU8(c.S2 + 0x6b0);
                                    c.A1 = c.FP;
                                    m.WriteU32(c.SP + 0x10, c.S1);
                                    c.RA = 0x8003CA3C;
                                    Dispatcher.Call(c, m, 0x8003D314);
                                } else {
                                    c.V0 = 0x800B0000;
                                    // S3 = 0x800A9500, the base shared with the table above. Its
                                    // byte at +0x5d30 goes to 0x80060E94, and bit 0x20 of halfword
                                    // +0x8 of the returned pointer gates the next test.
                                    c.S3 = c.V0 - 0x6b00;
                                    c.A0 = m.ReadU8(c.S3 + 0x5d30);
                                    c.S0 = 0x0;
                                    c.RA = 0x8003CA54;
                                    Dispatcher.Call(c, m, 0x80060E94);
                                    c.V0 = m.ReadU16(c.V0 + 0x8);
                                    c.V0 = c.V0 & 0x20;
                                    bool flagged = c.V0 != 0;
                                    c.V0 = 0xb534;
                                    if (flagged) {
                                        c.V0 = c.S3 + c.V0;
                                        c.V0 = m.ReadU32(c.V0 + 0x24);
                                        c.V1 = m.ReadU8(c.S2 + 0x6b0);
                                        // The word read here sits at 0x800B4A34 + 0x24 =
                                        // 0x800B4A58, the first word of the table whose entries
                                        // are read from +4 on. XOR followed by < 1 is an equality
                                        // test, so S0 = 1 only when the index equals that word
                                        // minus 1.
                                        c.V0 = c.V0 - 0x1;
                                        c.V1 = c.V1 ^ c.V0;
                                        c.S0 = c.V1 < 1 ? 1u : 0u;
                                    }
                                    // When S0 is set, the method reports through 0x8001555C and
                                    // forces +0x608 to 2. It then calls 0x80036ACC with the
                                    // object, optionally calls 0x8001286C, and stores S4 into
                                    // +0x780. Otherwise only 0x80015510 is called.
                                    c.A0 = c.FP;
                                    if (c.S0 != 0) {
                                        c.A1 = 0x1;
                                        c.V0 = m.ReadU16(c.S2 + 0x6f8);
                                        c.A2 = c.S4;
                                        m.WriteU32(c.SP + 0x10, c.V0);
                                        c.V0 = m.ReadU8(c.S2 + 0x6fa);
                                        c.A3 = c.S1;
                                        m.WriteU32(c.SP + 0x14, c.V0);
                                        c.RA = 0x8003CAA8;
                                        Dispatcher.Call(c, m, 0x8001555C);
                                        c.A0 = c.S2;
                                        c.V0 = 0x2;
                                        // The counter at +0x608 is set to exactly 2 here rather
                                        // than incremented.
                                        m.WriteU16(c.S2 + 0x608, (ushort)c.V0);
                                        c.RA = 0x8003CAB8;
                                        Dispatcher.Call(c, m, 0x80036ACC);
                                        c.RA = 0x8003CAC0;
                                        Dispatcher.Call(c, m, 0x80012378);
                                        c.A0 = c.S2;
                                        if (c.V0 != 0) {
                                            c.A1 = c.S5;
                                            c.A2 = 0x0;
                                            c.V0 = m.ReadU8(c.S2 + 0x6fa);
                                            c.A3 = c.A2;
                                            // 0x8001286C receives the object, the undivided sum S5
                                            // and two zeros, with byte +0x6fa and 0 on the stack.
                                            m.WriteU32(c.SP + 0x14, 0x0);
                                            m.WriteU32(c.SP + 0x10, c.V0);
                                            c.RA = 0x8003CAE4;
                                            Dispatcher.Call(c, m, 0x8001286C);
                                        }
                                        // In the forward branch, +0x780 is written only here, so
                                        // later differences against +0x780 start from this S4.
                                        m.WriteU32(c.S2 + 0x780, c.S4);
                                    } else {
                                        // 0x80015510 receives FP, the table index, S1 and byte
                                        // +0x6fa.
                                        c.A1 = m.ReadU8(c.S2 + 0x6b0);
                                        c.A3 = m.ReadU8(c.S2 + 0x6fa);
                                        c.A2 = c.S1;
                                        c.RA = 0x8003CAFC;
                                        Dispatcher.Call(c, m, 0x80015510);
                                    }
                                }
                            }
                            // The index is stored as a byte, so it wraps from 255 to 0.
                            c.V0 = m.ReadU8(c.S2 + 0x6b0);
                            c.V0 = c.V0 + 0x1;
                            m.WriteU8(c.S2 + 0x6b0, (byte)c.V0);
                        }
                    }
                }
            }
        } else {
            // Backward branch (S1 < S0). A drop of at most half of W (S0 <= S1 + W/2) only returns
            // 1; a bigger drop is handled below.
            c.V0 = c.A0 >> 31;
            c.V0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.S1 + c.V0;
            c.V0 = (int)c.V0 < (int)c.S0 ? 1u : 0u;
            c.T0 = 0x1;
            if (c.V0 == 0) {
                m.WriteU32(c.SP + 0x18, c.T0);
            } else {
                // If bit 0x2 is set, a large drop only clears it (mask 0xfd) and does nothing
                // else, pairing with the forward-jump case that set it.
                c.V1 = m.ReadU8(c.S2 + 0x78d);
                c.V0 = c.V1 & 0x2;
                bool held = c.V0 != 0;
                c.V0 = c.V1 & 0xfd;
                if (held) {
                    m.WriteU8(c.S2 + 0x78d, (byte)c.V0);
                } else {
                    // V0 ends at zero only when the signed counter is 0 and byte 0x80046F68 is 0;
                    // in that case the counter is only incremented. A non-zero counter skips that
                    // byte and goes to the full report.
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x608);
                    c.V1 = m.ReadU16(c.S2 + 0x608);
                    bool idle = c.V0 == 0;
                    c.V0 = 0x80040000;
                    if (idle) c.V0 = m.ReadU8(c.V0 + 0x6f68);
                    // S0 = W - old value, the part of W left before the wrap, and S3 = S0 + S1
                    // below is the whole wrapped step. Example: W 1000, old 900, new 100 give S0 =
                    // 100 and S3 = 200.
                    c.S0 = c.A0 - c.S0;
                    if (c.V0 == 0) {
                        c.V0 = c.V1 + 0x1;
                        m.WriteU16(c.S2 + 0x608, (ushort)c.V0);
                    } else {
                        c.V0 = 0x801D0000;
                        c.V0 = c.V0 - 0x6720;
                        c.V1 = 0xbf7c;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = m.ReadU8(c.V0 + 0x8);
                        c.V0 = 0x1;
                        c.S3 = c.S0 + c.S1;
                        // The ratio S1 = scale * S0 / S3, where the scale is 100, or 50 when byte
                        // +0x8 is 1. In the example, 100 * 100 / 200 = 50.
                        if (c.V1 != c.V0) {
                            c.V0 = c.S0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = c.V0 << 2;
                        } else {
                            c.V0 = c.S0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = c.V0 << 1;
                        }
                        if (c.S3 != 0) {
                            if (c.V0 == 0x80000000 && c.S3 == 0xffffffff) {
                                c.LO = 0x80000000;
                                c.HI = 0x0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.S3);
                                c.HI = (uint)((int)c.V0 % (int)c.S3);
                            }
                        }
                        c.S1 = c.LO;
                        // The current index byte is saved at SP+0x1c before +0x6b0 is reset to 0,
                        // so the report below still sees the old index.
                        c.T0 = m.ReadU8(c.S2 + 0x6b0);
                        m.WriteU32(c.SP + 0x1c, c.T0);
                        c.V0 = m.ReadU8(c.S2 + 0x6fc);
                        m.WriteU8(c.S2 + 0x6b0, (byte)0x0);
                        // Everything from here needs byte +0x6fc to be zero; otherwise only the
                        // index reset above takes effect.
                        if (c.V0 == 0) {
                            c.V0 = 0x80040000;
                            c.V0 = m.ReadU32(c.V0 + 0x6f64);
                            c.S4 = 0xaaaa0000;
                            c.S4 = c.S4 | 0xaaab;
                            // S6 = global word + ratio and S7 = S6 / 3 by the reciprocal multiply.
                            // S4 holds the reciprocal first and then the difference from +0x780.
                            c.S6 = c.V0 + c.S1;
                            {
                                ulong product = (ulong)c.S6 * c.S4;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            c.T0 = c.HI;
                            c.S7 = c.T0 >> 1;
                            c.RA = 0x8003CC0C;
                            Dispatcher.Call(c, m, 0x80012378);
                            bool linked = c.V0 != 0;
                            c.V0 = 0x2;
                            if (linked) c.V1 = m.ReadU8(c.S2 + 0x45e);
                            if (linked && c.V1 == c.V0) {
                                c.RA = 0x8003CC2C;
                                Dispatcher.Call(c, m, 0x800122C4);
                                c.V0 = m.ReadU32(c.V0 + 0xc0);
                                c.V0 = c.S6 + c.V0;
                                {
                                    ulong product = (ulong)c.V0 * c.S4;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V1 = m.ReadU32(c.S2 + 0x780);
                                c.T0 = c.HI;
                                c.V0 = c.T0 >> 1;
                                c.S4 = c.V0 - c.V1;
                            } else {
                                c.V0 = m.ReadU32(c.S2 + 0x780);
                                c.S4 = c.S7 - c.V0;
                            }
                            c.V0 = 0x801D0000;
                            c.V0 = c.V0 - 0x6720;
                            c.V1 = 0xbf7c;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = m.ReadU8(c.V0 + 0x8);
                            c.V0 = 0x1;
                            // S5 = scale - ratio, the complement of the ratio (100 - 50 = 50 in
                            // the example).
                            c.V0 = c.V1 != c.V0 ? 0x64u : 0x32u;
                            c.S5 = c.V0 - c.S1;
                            // S1 keeps the signed counter from before the increment; it decides
                            // below between the first report (zero) and a later one.
                            c.V0 = m.ReadU16(c.S2 + 0x608);
                            c.S1 = (uint)(short)m.ReadU16(c.S2 + 0x608);
                            c.V0 = c.V0 + 0x1;
                            m.WriteU16(c.S2 + 0x608, (ushort)c.V0);
                            // S0 = (W - old) * 4096 / S3, the same split as the ratio but in units
                            // of 1/4096: 100 * 4096 / 200 = 2048.
                            c.V0 = c.S0 << 12;
                            if (c.S3 != 0) {
                                if (c.V0 == 0x80000000 && c.S3 == 0xffffffff) {
                                    c.LO = 0x80000000;
                                    c.HI = 0x0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.S3);
                                    c.HI = (uint)((int)c.V0 % (int)c.S3);
                                }
                            }
                            c.S0 = c.LO;
                            c.A0 = c.S2;
                            // When the counter was zero before the increment, only the optional
                            // 0x8001286C call runs. It gets the object, a fixed constant, S0 and
                            // S5, with 0 and 1 on the stack.
                            if (c.S1 == 0) {
                                c.RA = 0x8003CCB0;
                                Dispatcher.Call(c, m, 0x80012378);
                                c.A0 = c.S2;
                                if (c.V0 != 0) {
                                    c.A1 = 0x405f0000;
                                    c.A1 = c.A1 | 0x7dfd;
                                    c.A2 = c.S0;
                                    c.A3 = c.S5;
                                    c.V0 = 0x1;
                                    m.WriteU32(c.SP + 0x10, 0x0);
                                    m.WriteU32(c.SP + 0x14, c.V0);
                                    c.RA = 0x8003CCD8;
                                    Dispatcher.Call(c, m, 0x8001286C);
                                }
                            } else {
                                // Otherwise 0x8003C520 receives the object, the old counter minus
                                // one, the saved index from SP+0x1c and S7, with S4 and FP on the
                                // stack.
                                c.A1 = c.S1 - 0x1;
                                c.A2 = m.ReadU32(c.SP + 0x1c);
                                c.A3 = c.S7;
                                m.WriteU32(c.SP + 0x10, c.S4);
                                m.WriteU32(c.SP + 0x14, c.FP);
                                c.RA = 0x8003CCF8;
                                Dispatcher.Call(c, m, 0x8003C520);
                                c.V0 = 0x801D0000;
                                c.V0 = c.V0 - 0x6720;
                                c.V1 = 0xbf7c;
                                c.S3 = c.V0 + c.V1;
                                // S3 now holds 0x801D585C so the mode byte +0xa can be read again
                                // after the calls that follow.
                                c.V1 = m.ReadU8(c.S3 + 0xa);
                                c.V0 = 0x3;
                                c.A0 = c.FP;
                                // Mode 3 reports through 0x8003D3C0 with the object, FP, old
                                // counter and S7, with S4 and halfword +0x6f8 on the stack. Other
                                // modes use 0x8001555C and optionally 0x8001286C.
                                if (c.V1 == c.V0) {
                                    c.A0 = c.S2;
                                    c.A1 = c.FP;
                                    c.A2 = c.S1;
                                    m.WriteU32(c.SP + 0x10, c.S4);
                                    c.V0 = m.ReadU16(c.S2 + 0x6f8);
                                    c.A3 = c.S7;
                                    m.WriteU32(c.SP + 0x14, c.V0);
                                    c.RA = 0x8003CD38;
                                    Dispatcher.Call(c, m, 0x8003D3C0);
                                } else {
                                    c.A1 = c.S1;
                                    c.V0 = m.ReadU16(c.S2 + 0x6f8);
                                    c.A2 = c.S7;
                                    m.WriteU32(c.SP + 0x10, c.V0);
                                    c.V0 = m.ReadU8(c.S2 + 0x6fa);
                                    c.A3 = c.S4;
                                    m.WriteU32(c.SP + 0x14, c.V0);
                                    c.RA = 0x8003CD60;
                                    Dispatcher.Call(c, m, 0x8001555C);
                                    c.RA = 0x8003CD68;
                                    Dispatcher.Call(c, m, 0x80012378);
                                    c.A0 = c.S2;
                                    if (c.V0 != 0) {
                                        c.A1 = c.S6;
                                        c.A2 = c.S0;
                                        c.A3 = c.S5;
                                        c.V1 = m.ReadU8(c.S2 + 0x6fa);
                                        c.V0 = 0x1;
                                        m.WriteU32(c.SP + 0x14, c.V0);
                                        m.WriteU32(c.SP + 0x10, c.V1);
                                        c.RA = 0x8003CD90;
                                        Dispatcher.Call(c, m, 0x8001286C);
                                    }
                                    // Unless the mode byte is 9, halfword +0x6ae is copied into
                                    // +0x6f8 and bytes +0x6fa and +0x6fb are cleared, so later
                                    // reports start from those values.
                                    c.V1 = m.ReadU8(c.S3 + 0xa);
                                    c.V0 = 0x9;
                                    if (c.V1 != c.V0) {
                                        c.V0 = m.ReadU16(c.S2 + 0x6ae);
                                        m.WriteU8(c.S2 + 0x6fa, (byte)0x0);
                                        m.WriteU8(c.S2 + 0x6fb, (byte)0x0);
                                        m.WriteU16(c.S2 + 0x6f8, (ushort)c.V0);
                                    }
                                }
                            }
                            // +0x780 takes S7 unless the mode byte is 3; in mode 3 it keeps its
                            // earlier value.
                            c.V0 = 0x801D0000;
                            c.V0 = c.V0 - 0x6720;
                            c.V1 = 0xbf7c;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = m.ReadU8(c.V0 + 0xa);
                            c.V0 = 0x3;
                            if (c.V1 != c.V0) {
                                m.WriteU32(c.S2 + 0x780, c.S7);
                            }
                        }
                    }
                }
            }
        }
        // Runs on every path. When 0x80012378 returns non-zero and byte 0x800A951C is 0,
        // 0x8003FB70 is called with the object.
        c.S0 = 0x0;
        c.RA = 0x8003CDE4;
        Dispatcher.Call(c, m, 0x80012378);
        bool pending = c.V0 != 0;
        c.V0 = 0x800B0000;
        if (pending) {
            c.V0 = m.ReadU8(c.V0 - 0x6ae4);
            c.S0 = c.V0 < 1 ? 1u : 0u;
        }
        if (c.S0 != 0) {
            c.A0 = c.S2;
            c.RA = 0x8003CE08;
            Dispatcher.Call(c, m, 0x8003FB70);
        }
        // V0 returns the result slot (0 or 1), and the callee-saved registers come back from the
        // frame before SP is released.
        c.V0 = m.ReadU32(c.SP + 0x18);
        c.RA = m.ReadU32(c.SP + 0x44);
        c.FP = m.ReadU32(c.SP + 0x40);
        c.S7 = m.ReadU32(c.SP + 0x3c);
        c.S6 = m.ReadU32(c.SP + 0x38);
        c.S5 = m.ReadU32(c.SP + 0x34);
        c.S4 = m.ReadU32(c.SP + 0x30);
        c.S3 = m.ReadU32(c.SP + 0x2c);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP += 0x48;
    }
}
