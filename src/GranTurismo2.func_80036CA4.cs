/*
 * Runs one step of a branching update on the object passed in A0, using two signed arguments (A1
 * in S2, A2 in S5) and a table reached through a global pointer. Both arguments are first wrapped
 * against a length S4. They are then tested against the +20 field of 40-byte table entries, and a
 * threshold lying above S5 but at or below S2 is what triggers most actions. The state byte at
 * +1926, the flag bits at +1933 and several other object bytes choose the branch. The actions are
 * calls to 0x80036980 and 0x80030308 with small codes in A1, plus a few direct flag and counter
 * writes, and every branch ends at L14.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80036CA4(CpuContext c, IMemory m) {
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 31384);
        // Opens a 56-byte frame and saves RA and S0–S7, which L14 restores; S1 keeps the object
        // pointer and S2/S5 keep the arguments across the calls below.
        c.SP -= 56;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 16, c.S0);
        // A zero word at +24 of the global block skips everything and returns with nothing
        // changed.
        c.A0 = m.ReadU32(c.V0 + 24);
        if (c.A0 == 0u) {
            c.S5 = c.A2;
        } else {
            c.S5 = c.A2;
            // S4 is a word read through a pointer stored at +16 of a fixed address; both arguments
            // are wrapped against it.
            c.V0 = 0x800B0000;
            c.V0 = c.V0 - 27392;
            c.V1 = 46388;
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU32(c.V0 + 16);
            c.S4 = m.ReadU32(c.V0 + 0);
            // The table holds a word S6 followed by 40-byte entries starting at A0+4 (S3). Reads
            // at S3+40*k+20 and at S3+40*S6 minus 20, 60 or 100 all hit the +20 field of entry k
            // or of entries S6-1, S6-2 and S6-3.
            c.S6 = m.ReadU32(c.A0 + 0);
            // Adding the sign bit before the arithmetic shift halves S4 rounding toward zero.
            c.V0 = c.S4 >> 31;
            c.V0 = c.S4 + c.V0;
            c.V1 = (uint)((int)c.V0 >> 1);
            // An argument below half the length gets S4 added. Example: S4=1000 gives a half of
            // 500, so S2=200 becomes 1200 while S2=700 stays.
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S3 = c.A0 + 4;
            } else {
                c.S3 = c.A0 + 4;
                c.S2 = c.S2 + c.S4;
            }
            c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S5 = c.S5 + c.S4;
            }
            // A nonzero halfword at +1934 sends code 11 to 0x80030308 before any branch runs.
            c.V0 = (uint)(m.ReadU16(c.S1 + 1934));
            if (c.V0 == 0u) {
                c.A0 = c.S1;
            } else {
                c.A0 = c.S1;
                c.A1 = 11;
                c.A2 = 0u;
                c.RA = 0x80036D54;
                Dispatcher.Call(c, m, 0x80030308);
            }
            // Bit 0 of the flag byte at +1933 selects a separate path that returns on its own;
            // with the bit clear, control reaches the main path at S0=0.
            c.A0 = (uint)(m.ReadU8(c.S1 + 1933));
            c.V0 = c.A0 & 1u;
            if (c.V0 == 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                // This path exits at once when the signed byte at +1117 equals 2, when the state
                // byte at +1926 is nonzero, or when flag bit 4 is clear.
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1117);
                if (c.V1 == c.V0) {
                    goto L14;
                }
                c.V0 = (uint)(m.ReadU8(c.S1 + 1926));
                if (c.V0 != 0u) {
                    c.V0 = c.A0 & 16u;
                    goto L14;
                }
                c.V0 = c.A0 & 16u;
                if (c.V0 == 0u) {
                    goto L14;
                }
                // Continues only if entry 3's threshold is below S2 and entry S6-2's threshold is
                // above S2.
                c.V0 = m.ReadU32(c.S3 + 140);
                c.V0 = (uint)((int)c.V0 < (int)c.S2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.S6 << 2;
                    goto L14;
                }
                c.V0 = c.S6 << 2;
                c.V0 = c.V0 + c.S6;
                c.V0 = (uint)(c.V0 << 3);
                c.V1 = c.V0 + c.S3;
                c.V0 = m.ReadU32(c.V1 - 60);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    goto L14;
                }
                // When entry S6-3's threshold lies above S5 and at or below S2, code 4 goes to
                // 0x80036980 and code 12 goes to 0x80030308, along with twice the global word at
                // 0x801D0000-31376.
                c.V1 = m.ReadU32(c.V1 - 100);
                c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                    } else {
                        c.A0 = c.S1;
                        c.A1 = 4;
                        c.RA = 0x80036DE8;
                        Dispatcher.Call(c, m, 0x80036980);
                        c.A0 = c.S1;
                        c.V0 = 0x801D0000;
                        c.A2 = m.ReadU32(c.V0 - 31376);
                        c.A1 = 12;
                        goto L1;
                    }
                }
                // Adding 5690 and comparing unsigned tests -5690 <= x <= 5690 in one step. For
                // example, x=-5690 gives 0 and passes, x=5691 gives 11381 and fails, and any x
                // below -5690 wraps to a huge unsigned value.
                c.V0 = m.ReadU32(c.S1 + 1700);
                c.V0 = c.V0 + 5690;
                c.V0 = (uint)(c.V0 < 11381 ? 1 : 0);
                if (c.V0 != 0u) {
                    // Exits when both words at +1700 and +1704 lie in that range; otherwise code 2
                    // goes to 0x80030308 unless byte +1597 is set.
                    c.V1 = m.ReadU32(c.S1 + 1704);
                    c.V0 = (uint)((int)c.V1 < 5691 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.V1 < -5690 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.V1 < -5690 ? 1 : 0);
                        if (c.V0 == 0u) {
                            goto L14;
                        }
                    }
                }
                c.V0 = (uint)(m.ReadU8(c.S1 + 1597));
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                    goto L14;
                }
                c.A0 = c.S1;
                c.A1 = 2;
                goto L11;
            }
            // On the main path, 0x80036BA0 runs first. S0 then gets bit 0 if any of four 104-byte
            // slots has a word at +1220 that differs from the global word at 0x80040000+28500, and
            // bit 1 if any slot's byte at +1154 is nonzero.
            c.S0 = 0u;
            c.RA = 0x80036E50;
            Dispatcher.Call(c, m, 0x80036BA0);
            c.A0 = c.S0;
            c.V0 = 0x80040000;
            c.A1 = m.ReadU32(c.V0 + 28500);
            c.V1 = c.S1;
            while (true) {
                c.V0 = m.ReadU32(c.V1 + 1220);
                if (c.V0 != c.A1) {
                    c.S0 = c.S0 | 1;
                }
                c.V0 = (uint)(m.ReadU8(c.V1 + 1154));
                if (c.V0 != 0u) {
                    c.S0 = c.S0 | 2;
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 104;
                // Irq.Poll runs between slots, not after the fourth.
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 104;
            c.A0 = c.S1;
            c.RA = 0x80036EA0;
            // The result of 0x80035714 stays in S7; when it is nonzero, later branches skip or
            // change several actions.
            Dispatcher.Call(c, m, 0x80035714);
            c.S7 = c.V0;
            // The state byte at +1926 picks the branch: 2 goes to L0, 3 to L4, 4 to L6, and any
            // other value to L12.
            c.V1 = (uint)(m.ReadU8(c.S1 + 1926));
            c.V0 = 3u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                goto L4;
            }
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.V1 != c.V0) {
                    goto L12;
                }
                goto L0;
            }
            c.V0 = 4u;
            if (c.V1 != c.V0) {
                goto L12;
            }
            goto L6;
        // State 2: a nonzero S7 sends code 4 to 0x80036980 and code 8 to 0x80030308. Otherwise, an
        // S0 of zero does the same with code 9.
        L0:
            if (c.S7 == 0u) {
                c.A0 = c.S1;
            } else {
                c.A0 = c.S1;
                c.A1 = 4;
                c.RA = 0x80036EF0;
                Dispatcher.Call(c, m, 0x80036980);
                c.A0 = c.S1;
                c.V0 = 0x801D0000;
                c.A2 = m.ReadU32(c.V0 - 31376);
                c.A1 = 8;
                goto L1;
            }
            if (c.S0 == 0u) {
                c.A1 = 4;
                c.RA = 0x80036F14;
                Dispatcher.Call(c, m, 0x80036980);
                c.A0 = c.S1;
                c.V0 = 0x801D0000;
                c.A2 = m.ReadU32(c.V0 - 31376);
                c.A1 = 9;
            } else {
                // With S0 nonzero, the threshold is the +20 field of the entry indexed by the
                // signed byte at +1714, lowered by 0x190000.
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1714);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(c.V0 << 3);
                c.V0 = c.V0 + c.S3;
                c.V1 = m.ReadU32(c.V0 + 20);
                c.V0 = 0xFFE70000;
                c.V1 = c.V1 + c.V0;
                // If that threshold lies above S5 and at or below S2, a word at +1700 above
                // 0x1BC87 sends code 4 to 0x80036980 and code 7 to 0x80030308; otherwise only code
                // 3 goes to 0x80036980. Every other case goes to L3.
                c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                    goto L2;
                }
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                    goto L3;
                }
                c.A0 = c.S1;
                c.V0 = 0x00010000;
                c.V1 = m.ReadU32(c.S1 + 1700);
                c.V0 = c.V0 | 0xBC87;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 3;
                    goto L13;
                }
                c.A1 = 3;
                c.A1 = 4;
                c.RA = 0x80036F80;
                Dispatcher.Call(c, m, 0x80036980);
                c.A0 = c.S1;
                c.V0 = 0x801D0000;
                c.A2 = m.ReadU32(c.V0 - 31376);
                c.A1 = 7;
            }
        // Shared tail where A2 holds the global word from 0x801D0000-31376; it is doubled before
        // 0x80030308 is called with the code already in A1.
        L1:
            c.A2 = c.A2 << 1;
            c.RA = 0x80036F98;
            Dispatcher.Call(c, m, 0x80030308);
            goto L14;
        L2:
            c.A0 = c.S1;
        // Code 10 goes to 0x80030308. Then, if byte +1117 is zero and flag bit 4 is clear, code 0
        // goes to both 0x80036980 and 0x80030308.
        L3:
            c.A1 = 10;
            c.A2 = 0u;
            c.RA = 0x80036FB0;
            Dispatcher.Call(c, m, 0x80030308);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1117);
            if (c.V0 != 0u) {
                goto L14;
            }
            c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u) {
                c.A0 = c.S1;
                goto L14;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 0x80036FDC;
            Dispatcher.Call(c, m, 0x80036980);
            c.A0 = c.S1;
            c.A1 = 0u;
            goto L11;
        // State 3: when the halfword at +1934 is nonzero, 0x80032A1C runs only if that halfword
        // equals the global word at 0x801D0000-31376.
        L4:
            c.V0 = (uint)(m.ReadU16(c.S1 + 1934));
            if (c.V0 != 0u) {
                c.V0 = 0x801D0000;
            } else {
                c.V0 = 0x801D0000;
                // With +1934 zero and S0 nonzero, a threshold above S5 and at or below S2 calls
                // 0x80032E6C, stores five times the global word into +1934 and sends code 11 to
                // 0x80030308.
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1714);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(c.V0 << 3);
                c.V0 = c.V0 + c.S3;
                c.V1 = m.ReadU32(c.V0 + 20);
                if (c.S0 == 0u) {
                    c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0x8000;
                            goto L5;
                        }
                        c.V0 = 0x8000;
                        c.A0 = c.S1;
                        c.RA = 0x80037034;
                        Dispatcher.Call(c, m, 0x80032E6C);
                        c.A0 = c.S1;
                        c.A1 = 11;
                        c.V0 = 0x801D0000;
                        c.V1 = m.ReadU32(c.V0 - 31376);
                        c.A2 = 0u;
                        // V1<<2 plus V1 is 5×V1, and the store keeps only its low 16 bits.
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        m.WriteU16(c.A0 + 1934, (ushort)c.V0);
                        c.RA = 0x80037058;
                        Dispatcher.Call(c, m, 0x80030308);
                        goto L14;
                    }
                }
                c.V0 = 0x8000;
                // Otherwise, once S2 reaches the threshold plus 0x8000, code 4 goes to 0x80036980
                // and mask 251 clears bit 2 of the flag byte.
                L5: ;
                c.V0 = c.V1 + c.V0;
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                    goto L14;
                }
                c.A0 = c.S1;
                c.A1 = 4;
                c.RA = 0x8003707C;
                Dispatcher.Call(c, m, 0x80036980);
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 251u;
                m.WriteU8(c.S1 + 1933, (byte)c.V0);
                goto L14;
            }
            c.V1 = (uint)(m.ReadU16(c.S1 + 1934));
            c.V0 = m.ReadU32(c.V0 - 31376);
            if (c.V1 != c.V0) {
                goto L14;
            }
            c.A0 = c.S1;
            c.RA = 0x800370AC;
            Dispatcher.Call(c, m, 0x80032A1C);
            goto L14;
        // State 4: while byte +1117 and flag bit 4 are both clear and S2 is below S4, code 0 goes
        // to both 0x80036980 and 0x80030308.
        L6:
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1117);
            if (c.V0 != 0u) {
                c.V0 = c.S6 << 2;
            } else {
                c.V0 = c.S6 << 2;
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 16u;
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.S2 < (int)c.S4 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S2 < (int)c.S4 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.S1;
                    } else {
                        c.A0 = c.S1;
                        c.A1 = 0u;
                        c.RA = 0x800370E8;
                        Dispatcher.Call(c, m, 0x80036980);
                        c.A0 = c.S1;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.RA = 0x800370F8;
                        Dispatcher.Call(c, m, 0x80030308);
                    }
                }
                // Byte +1117 is re-read after those calls. When it and byte +1788 are both zero,
                // L7 takes entries S6-2 and S6-3; otherwise the code takes entries S6-1 and S6-2.
                // The first becomes threshold V1 and the second becomes limit A0.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1117);
                if (c.V0 != 0u) {
                    c.V0 = c.S6 << 2;
                } else {
                    c.V0 = c.S6 << 2;
                    c.V0 = (uint)(m.ReadU8(c.S1 + 1788));
                    if (c.V0 == 0u) {
                        c.V0 = c.S6 << 2;
                        goto L7;
                    }
                    c.V0 = c.S6 << 2;
                }
            }
            c.V0 = c.V0 + c.S6;
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = c.V0 + c.S3;
            c.V1 = m.ReadU32(c.V0 - 20);
            c.A0 = m.ReadU32(c.V0 - 60);
            c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
            goto L8;
        L7:
            c.V0 = c.V0 + c.S6;
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = c.V0 + c.S3;
            c.V1 = m.ReadU32(c.V0 - 60);
            c.A0 = m.ReadU32(c.V0 - 100);
            c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
        // A threshold above S5 and at or below S2 calls 0x80036ACC if byte +1788 is set. Otherwise
        // it sends code 0 to 0x80036980 and, when S7 is zero, code 6 with the doubled global word
        // to 0x80030308. Both cases end at L9, where mask 247 clears flag bit 3.
        L8:
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.S2 < (int)c.A0 ? 1 : 0);
                    goto L10;
                }
                c.V0 = (uint)((int)c.S2 < (int)c.A0 ? 1 : 0);
                c.V0 = (uint)(m.ReadU8(c.S1 + 1788));
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                } else {
                    c.A0 = c.S1;
                    c.A1 = 0u;
                    c.RA = 0x80037174;
                    Dispatcher.Call(c, m, 0x80036980);
                    if (c.S7 != 0u) {
                        c.A0 = c.S1;
                        goto L9;
                    }
                    c.A0 = c.S1;
                    c.V0 = 0x801D0000;
                    c.A2 = m.ReadU32(c.V0 - 31376);
                    c.A1 = 6;
                    c.A2 = c.A2 << 1;
                    c.RA = 0x80037190;
                    Dispatcher.Call(c, m, 0x80030308);
                    goto L9;
                }
                c.A0 = c.S1;
                c.RA = 0x800371A0;
                Dispatcher.Call(c, m, 0x80036ACC);
            L9:
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 247u;
                m.WriteU8(c.S1 + 1933, (byte)c.V0);
                goto L14;
            }
            c.V0 = (uint)((int)c.S2 < (int)c.A0 ? 1 : 0);
        // Otherwise S2 is compared with limit A0. If S2 is at or above it and S7 is zero, code 5
        // or 4 goes to 0x80030308 according to byte +1789. If S2 is below it and byte +1788 is
        // zero, code 10 goes instead.
        L10:
            if (c.V0 == 0u) {
                if (c.S7 != 0u) {
                    goto L14;
                }
                c.V0 = (uint)(m.ReadU8(c.S1 + 1789));
                if (c.V0 == 0u) {
                    c.A0 = c.S1;
                } else {
                    c.A0 = c.S1;
                    c.A1 = 5;
                    goto L11;
                }
                c.A1 = 4;
            } else {
                c.V0 = (uint)(m.ReadU8(c.S1 + 1788));
                if (c.V0 != 0u) {
                    c.A0 = c.S1;
                    goto L14;
                }
                c.A0 = c.S1;
                c.A1 = 10;
            }
        // Shared tail for the 0x80030308 calls whose second argument is 0.
        L11:
            c.A2 = 0u;
            c.RA = 0x80037204;
            Dispatcher.Call(c, m, 0x80030308);
            goto L14;
        // Remaining states: with byte +1117 zero, flag bit 4 must be set and entry 1's field is
        // the threshold.
        L12:
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 1117);
            if (c.V0 == 0u) {
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 16u;
                if (c.V0 == 0u) {
                    goto L14;
                }
                c.V1 = m.ReadU32(c.S3 + 60);
                c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
            } else {
                // With +1117 nonzero, flag bit 4 set, byte +1925 set and S2 below S4, code 2 goes
                // to 0x80036980 and byte +1928 becomes 4. Failing that, flag bit 3 must be set and
                // S7 zero, and entry 0's field is the threshold.
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 16u;
                if (c.V0 != 0u) {
                    c.V0 = (uint)(m.ReadU8(c.S1 + 1925));
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.S2 < (int)c.S4 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.S2 < (int)c.S4 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = c.S1;
                        } else {
                            c.A0 = c.S1;
                            c.A1 = 2;
                            c.RA = 0x80037270;
                            Dispatcher.Call(c, m, 0x80036980);
                            c.V0 = 4u;
                            m.WriteU8(c.S1 + 1928, (byte)c.V0);
                            goto L14;
                        }
                    }
                }
                c.V0 = (uint)(m.ReadU8(c.S1 + 1933));
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u || c.S7 != 0u) {
                    goto L14;
                }
                c.V1 = m.ReadU32(c.S3 + 20);
                c.V0 = (uint)((int)c.S5 < (int)c.V1 ? 1 : 0);
            }
            // Either threshold lying above S5 and at or below S2 sends code 2 to 0x80036980.
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                goto L14;
            }
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.S1;
                goto L14;
            }
            c.A0 = c.S1;
            c.A1 = 2;
        L13:
            c.RA = 0x800372C0;
            Dispatcher.Call(c, m, 0x80036980);
        }
    // The single exit restores RA and S0–S7 from the frame and releases its 56 bytes.
    L14:
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 56;
    }
}
