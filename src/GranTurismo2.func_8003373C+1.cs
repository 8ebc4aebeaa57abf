/*
 * Two routines work on pairs of fixed-layout records in emulated memory. Each one runs on a
 * CpuContext register file and an IMemory, and each saves and restores its callee-saved registers
 * in its own stack frame. func_8003373C takes two records, A in A0 and B in A1, and returns early
 * unless a series of distance and flag tests pass. It then sums projections of the gap between
 * them, hands those sums to 0x80033634 once for each record, and may write halfwords at +1898 and
 * +1908 of either record. func_80033D34 takes a single record, derives a signed value from it,
 * clamps that value to ±64 and stores it as a byte at +1598.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Record A stays in S5 and record B in FP for the whole routine. Every exit sets V0 to 0
        /// before the epilogue, so the only results are the calls it makes and the halfwords it
        /// writes into the records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003373C(CpuContext c, IMemory m) {
            // The 136-byte frame holds the saved registers at SP+96..132. Scratch values live at
            // SP+24..92, and SP+16/20 carry the fifth and sixth call arguments.
            c.SP -= 136;
            m.WriteU32(c.SP + 116, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 128, c.FP);
            c.FP = c.A1;
            m.WriteU32(c.SP + 132, c.RA);
            m.WriteU32(c.SP + 124, c.S7);
            m.WriteU32(c.SP + 120, c.S6);
            m.WriteU32(c.SP + 112, c.S4);
            m.WriteU32(c.SP + 108, c.S3);
            m.WriteU32(c.SP + 104, c.S2);
            m.WriteU32(c.SP + 100, c.S1);
            m.WriteU32(c.SP + 96, c.S0);
            // Nonzero byte at +1118 in A or in B makes the routine exit at once, with nothing
            // written to either record.
            c.V0 = m.ReadU8(c.S5 + 1118);
            c.S4 = c.S5;
            if (c.V0 != 0) {
                // Pointer to B is kept at SP+56 on both branches, because the later code reloads
                // B's words at +0, +4 and +8 through this slot.
                m.WriteU32(c.SP + 56, c.FP);
            } else {
                m.WriteU32(c.SP + 56, c.FP);
                c.V0 = m.ReadU8(c.FP + 1118);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    goto L_8003391C;
                }
                c.V0 = 0;
                // Exit when either record's byte at +1929 equals 4 (V1); both checks reuse that
                // same constant.
                c.V0 = m.ReadU8(c.S5 + 1929);
                c.V1 = 4;
                if (c.V0 == c.V1) {
                    c.V0 = 0;
                    goto L_8003391C;
                }
                c.V0 = 0;
                c.V0 = m.ReadU8(c.FP + 1929);
                if (c.V0 == c.V1) {
                    c.V0 = 0;
                    goto L_8003391C;
                }
                c.V0 = 0;
                // Only bit 0x10 of the byte at +1933 is compared, and the pair continues only when
                // that bit is equal in both records.
                c.V1 = m.ReadU8(c.S5 + 1933);
                c.V0 = m.ReadU8(c.FP + 1933);
                c.V1 = c.V1 & 16;
                c.V0 = c.V0 & 16;
                if (c.V1 != c.V0) {
                    c.V0 = 0;
                    goto L_8003391C;
                }
                c.V0 = 0;
                // The three words at +1628/+1632/+1636 are subtracted componentwise, A minus B,
                // and the differences are passed in A0..A2 to 0x8003C398.
                c.V0 = m.ReadU32(c.S5 + 1628);
                c.A0 = m.ReadU32(c.FP + 1628);
                c.V1 = m.ReadU32(c.S5 + 1632);
                c.A1 = m.ReadU32(c.FP + 1632);
                c.A2 = m.ReadU32(c.FP + 1636);
                c.A0 = c.V0 - c.A0;
                c.V0 = m.ReadU32(c.S5 + 1636);
                c.A1 = c.V1 - c.A1;
                c.A2 = c.V0 - c.A2;
                c.RA = 0x800337F0;
                Dispatcher.Call(c, m, 0x8003C398);
                // 393216|16384 is 409600. A result above this exits, while a result of 409600 or
                // less continues. The result is saved at SP+88 either way for the second threshold
                // test further down.
                c.V1 = 393216;
                c.V1 |= 16384;
                c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V1 != 0) {
                    m.WriteU32(c.SP + 88, c.V0);
                } else {
                    m.WriteU32(c.SP + 88, c.V0);
                    // This loop writes B minus A for the same three words into SP+24, SP+28 and
                    // SP+32, the reverse sign of the call arguments above. A3 counts 0..2.
                    c.A3 = 0;
                    c.A2 = c.SP + 24;
                    c.A1 = c.S5;
                    c.A0 = c.FP;
                    // Signed halfwords at +10 of A (T1) and of B (T0) set how wide a window is
                    // allowed for the third difference.
                    c.T1 = (uint)(short)m.ReadU16(c.S5 + 10);
                    c.T0 = (uint)(short)m.ReadU16(c.FP + 10);
                L_800337EC:
                    c.V1 = m.ReadU32(c.A1 + 1628);
                    c.A1 = c.A1 + 4;
                    c.V0 = m.ReadU32(c.A0 + 1628);
                    c.A0 = c.A0 + 4;
                    c.A3 = c.A3 + 1;
                    c.V0 = c.V0 - c.V1;
                    m.WriteU32(c.A2, c.V0);
                    c.V0 = ((int)c.A3 < 3) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.A2 = c.A2 + 4;
                        Irq.Poll(c, m);
                        goto L_800337EC;
                    }
                    c.A2 = c.A2 + 4;
                    // The third difference at SP+32 must lie in [-(B.h10+20480), A.h10+20480], or
                    // the routine exits. With both halfwords at 0, a value of -20481 exits and
                    // 20480 passes.
                    c.V0 = c.T0 + 20480;
                    c.V1 = m.ReadU32(c.SP + 32);
                    c.V0 = unchecked(0u - c.V0);
                    c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        goto L_8003391C;
                    }
                    c.V0 = 0;
                    c.V0 = c.T1 + 20480;
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        goto L_8003391C;
                    }
                    c.V0 = 0;
                    // Over three passes, SP+60 sums calls on A's halfwords at +1640+2i and SP+64
                    // sums calls on A's halfwords at +1648+2i. S7 and S6 accumulate the negated
                    // results for B's halfwords at the same offsets. Each call pairs its halfword
                    // with the i-th difference from SP+24.
                    c.S6 = 0;
                    c.S7 = c.S6;
                    c.S2 = c.S6;
                    c.S0 = c.SP + 24;
                    c.S3 = c.FP;
                    c.S1 = c.S5;
                    m.WriteU32(c.SP + 64, 0);
                    m.WriteU32(c.SP + 60, 0);
                L_800338B8:
                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 1640);
                    c.A1 = m.ReadU32(c.S0);
                    c.S2 = c.S2 + 1;
                    c.RA = 0x8003389C;
                    Dispatcher.Call(c, m, 0x8007596C);
                    c.T2 = m.ReadU32(c.SP + 60);
                    c.T2 = c.T2 + c.V0;
                    m.WriteU32(c.SP + 60, c.T2);
                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 1648);
                    c.A1 = m.ReadU32(c.S0);
                    c.S1 = c.S1 + 2;
                    c.RA = 0x800338BC;
                    Dispatcher.Call(c, m, 0x8007596C);
                    c.A0 = (uint)(short)m.ReadU16(c.S3 + 1640);
                    c.T3 = m.ReadU32(c.SP + 64);
                    c.A1 = m.ReadU32(c.S0);
                    c.T3 = c.T3 + c.V0;
                    m.WriteU32(c.SP + 64, c.T3);
                    c.RA = 0x800338D4;
                    Dispatcher.Call(c, m, 0x8007596C);
                    // B's results are subtracted rather than added, so S7 and S6 carry the
                    // opposite sign to A's sums for the same B-minus-A vector.
                    c.S7 = c.S7 - c.V0;
                    c.A1 = m.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.A0 = (uint)(short)m.ReadU16(c.S3 + 1648);
                    c.S3 = c.S3 + 2;
                    c.RA = 0x800338EC;
                    Dispatcher.Call(c, m, 0x8007596C);
                    c.S6 = c.S6 - c.V0;
                    c.V0 = ((int)c.S2 < 3) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = 65536;
                        Irq.Poll(c, m);
                        goto L_800338B8;
                    }
                    // 65536|16384 is 81920, compared against the saved 0x8003C398 result. Above
                    // it, the 0x80033634 calls and the +1898 updates are skipped, but the +1908
                    // updates below still run.
                    c.V0 = 65536;
                    c.V0 |= 16384;
                    c.T2 = m.ReadU32(c.SP + 88);
                    // Local copies are taken here: A+0 goes to SP+68, A+4 to SP+72, A+8 as a
                    // signed halfword to SP+76 (also left in S4), B+0 to SP+80, B+8 as a signed
                    // halfword to SP+84, and B+4 into S3.
                    c.T3 = m.ReadU32(c.S4);
                    c.V0 = ((int)c.V0 < (int)c.T2) ? 1u : 0u;
                    m.WriteU32(c.SP + 68, c.T3);
                    c.T2 = m.ReadU32(c.S4 + 4);
                    c.T3 = m.ReadU32(c.SP + 56);
                    m.WriteU32(c.SP + 72, c.T2);
                    c.S4 = (uint)(short)m.ReadU16(c.S4 + 8);
                    c.T2 = m.ReadU32(c.SP + 56);
                    m.WriteU32(c.SP + 76, c.S4);
                    c.T3 = m.ReadU32(c.T3);
                    m.WriteU32(c.SP + 80, c.T3);
                    c.T3 = (uint)(short)m.ReadU16(c.T2 + 8);
                    c.S3 = m.ReadU32(c.T2 + 4);
                    if (c.V0 != 0) {
                        m.WriteU32(c.SP + 84, c.T3);
                    } else {
                        m.WriteU32(c.SP + 84, c.T3);
                        // The first call gets A, A's two sums, A3 = A+0 + B+4 and stack words
                        // SP+16 = A+4 + B+0 and SP+20 = A+8 + B+8 (the halfwords).
                        c.A0 = c.S5;
                        c.A1 = m.ReadU32(c.SP + 60);
                        c.A2 = m.ReadU32(c.SP + 64);
                        c.T2 = m.ReadU32(c.SP + 68);
                        c.T3 = m.ReadU32(c.SP + 72);
                        c.S0 = c.T2 + c.S3;
                        c.T2 = m.ReadU32(c.SP + 80);
                        c.A3 = c.S0;
                        c.S1 = c.T3 + c.T2;
                        c.T2 = m.ReadU32(c.SP + 84);
                        c.T3 = c.S4;
                        m.WriteU32(c.SP + 16, c.S1);
                        c.S2 = c.T3 + c.T2;
                        m.WriteU32(c.SP + 20, c.S2);
                        c.RA = 0x80033980;
                        Dispatcher.Call(c, m, 0x80033634);
                        // The second call gets B with S7/S6. A3 and the first stack word are
                        // swapped relative to A's call, while the halfword sum stays in the second
                        // stack word.
                        c.A0 = c.FP;
                        c.A1 = c.S7;
                        c.A2 = c.S6;
                        c.A3 = c.S1;
                        m.WriteU32(c.SP + 16, c.S0);
                        m.WriteU32(c.SP + 20, c.S2);
                        c.RA = 0x8003399C;
                        Dispatcher.Call(c, m, 0x80033634);
                        // Another B-minus-A vector, from the words at +1576..+1584, is written to
                        // SP+40..48. The test sits at the loop head, so exactly three entries are
                        // written.
                        c.A3 = 0;
                        c.A2 = c.SP + 40;
                        c.A1 = c.FP;
                        c.A0 = c.S5;
                    L_8003399C:
                        c.V0 = ((int)c.A3 < 3) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.A3 = c.A3 + 1;
                            c.V0 = m.ReadU32(c.A1 + 1576);
                            c.A1 = c.A1 + 4;
                            c.V1 = m.ReadU32(c.A0 + 1576);
                            c.A0 = c.A0 + 4;
                            c.V0 = c.V0 - c.V1;
                            m.WriteU32(c.A2, c.V0);
                            c.A2 = c.A2 + 4;
                            Irq.Poll(c, m);
                            goto L_8003399C;
                        }
                        c.A3 = c.A3 + 1;
                        // A's +1898 update runs only if the signed byte at +1117 or the byte at
                        // +1926 is nonzero.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 1117);
                        if (c.V0 == 0) {
                            c.V0 = m.ReadU8(c.S5 + 1926);
                            if (c.V0 == 0) goto L_80033B1C;
                        }
                        c.T3 = m.ReadU32(c.SP + 60);
                        c.T2 = m.ReadU32(c.SP + 68);
                        // S4 = SP+60 sum - B+4 - A+0. Only a positive S4 goes on, and it also
                        // feeds the division and the 8192 test below.
                        c.V0 = c.T3 - c.S3;
                        c.S4 = c.V0 - c.T2;
                        if ((int)c.S4 > 0) {
                            c.T3 = m.ReadU32(c.SP + 76);
                            c.T2 = m.ReadU32(c.SP + 84);
                            // V1 is the sum of both +8 halfwords. The SP+64 sum must lie strictly
                            // between -V1 and V1; otherwise A's +1898 stays unchanged.
                            c.V1 = c.T3 + c.T2;
                            c.T3 = m.ReadU32(c.SP + 64);
                            c.V0 = unchecked(0u - c.V1);
                            c.V0 = ((int)c.V0 < (int)c.T3) ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = ((int)c.T3 < (int)c.V1) ? 1u : 0u;
                            } else {
                                c.V0 = ((int)c.T3 < (int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0) {
                                    c.S3 = 0;
                                } else {
                                    // S3 sums 0x80075A5C over A's halfwords at +1640+2i paired
                                    // with the +1576 difference vector at SP+40.
                                    c.S3 = 0;
                                    c.S0 = c.S3;
                                    c.S2 = c.SP + 40;
                                    c.S1 = c.S5;
                                L_80033B00:
                                    c.A1 = m.ReadU32(c.S2);
                                    c.S2 = c.S2 + 4;
                                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 1640);
                                    c.S1 = c.S1 + 2;
                                    c.S0 = c.S0 + 1;
                                    c.RA = 0x80033A60;
                                    Dispatcher.Call(c, m, 0x80075A5C);
                                    c.S3 = c.S3 + c.V0;
                                    c.V0 = ((int)c.S0 < 3) ? 1u : 0u;
                                    if (c.V0 != 0) {
                                        c.V0 = 4294901760u;
                                        Irq.Poll(c, m);
                                        goto L_80033B00;
                                    }
                                    // 0xFFFF0000|24568 is -40968. Below that, 4096 is written to
                                    // A+1898. From -1138 upward, nothing is written here. Values
                                    // in between go to the division.
                                    c.V0 = 4294901760u;
                                    c.V0 |= 24568;
                                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                                    if (c.V0 != 0) {
                                        c.V0 = 4096;
                                    } else {
                                        c.V0 = 4096;
                                        c.V0 = ((int)c.S3 < -1138) ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = c.S4 << 12;
                                            goto L_80033BD0;
                                        }
                                        // The quotient is (S4<<12) / -S3. For example, S4=100 and
                                        // S3=-2000 gives 409600/2000 = 204, which is under 12288,
                                        // so 2048 is written. A quotient of 12288 or more writes
                                        // nothing.
                                        c.V0 = c.S4 << 12;
                                        c.V1 = unchecked(0u - c.S3);
                                        // Signed division that copies MIPS DIV: INT_MIN/-1 gives
                                        // INT_MIN, and a zero divisor leaves LO unchanged. Here
                                        // -S3 is at least 1139, so neither case arises.
                                        if (c.V1 != 0) { if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
                                        c.V0 = c.LO;
                                        c.V0 = ((int)c.V0 < 12288) ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = 2048;
                                            goto L_80033BD0;
                                        }
                                        c.V0 = 2048;
                                    }
                                    m.WriteU16(c.S5 + 1898, (ushort)(c.V0));
                                L_80033BD0:
                                    c.V0 = (uint)(short)m.ReadU16(c.S5 + 1898);
                                    if (c.V0 != 0) {
                                        c.V0 = ((int)c.S4 < 8192) ? 1u : 0u;
                                    } else {
                                        c.V0 = ((int)c.S4 < 8192) ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = 1024;
                                        } else {
                                            c.V0 = 1024;
                                            m.WriteU16(c.S5 + 1898, (ushort)(c.V0));
                                        }
                                    }
                                }
                            }
                        }
                    L_80033B1C:
                        c.V0 = (uint)(sbyte)m.ReadU8(c.FP + 1117);
                        if (c.V0 == 0) {
                            c.V0 = m.ReadU8(c.FP + 1926);
                            if (c.V0 == 0) {
                                c.S1 = 4096;
                                goto L_80033D1C;
                            }
                            c.S1 = 4096;
                        }
                        // S4 = S7 - A+4 - B+0 is B's counterpart of A's S4, and again it must be
                        // positive to continue.
                        c.T2 = m.ReadU32(c.SP + 72);
                        c.T3 = m.ReadU32(c.SP + 80);
                        c.V0 = c.S7 - c.T2;
                        c.S4 = c.V0 - c.T3;
                        if ((int)c.S4 <= 0) {
                            c.S1 = 4096;
                            goto L_80033D1C;
                        }
                        c.S1 = 4096;
                        c.T2 = m.ReadU32(c.SP + 76);
                        c.T3 = m.ReadU32(c.SP + 84);
                        c.V1 = c.T2 + c.T3;
                        c.V0 = unchecked(0u - c.V1);
                        c.V0 = ((int)c.V0 < (int)c.S6) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = ((int)c.S6 < (int)c.V1) ? 1u : 0u;
                            goto L_80033D1C;
                        }
                        c.V0 = ((int)c.S6 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.S1 = 0;
                        } else {
                            // S1 subtracts 0x80075A5C results for B's +1640 halfwords against the
                            // same SP+40 vector. This mirrors A's sum with the sign flipped,
                            // because the vector is B minus A.
                            c.S1 = 0;
                            c.S3 = c.S1;
                            c.S2 = c.SP + 40;
                            c.S0 = c.FP;
                        L_80033C80:
                            c.A1 = m.ReadU32(c.S2);
                            c.S2 = c.S2 + 4;
                            c.A0 = (uint)(short)m.ReadU16(c.S0 + 1640);
                            c.S0 = c.S0 + 2;
                            c.S3 = c.S3 + 1;
                            c.RA = 0x80033B48;
                            Dispatcher.Call(c, m, 0x80075A5C);
                            c.S1 = c.S1 - c.V0;
                            c.V0 = ((int)c.S3 < 3) ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.V0 = 4294901760u;
                                Irq.Poll(c, m);
                                goto L_80033C80;
                            }
                            c.V0 = 4294901760u;
                            c.V0 |= 24568;
                            c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.V0 = 4096;
                            } else {
                                c.V0 = 4096;
                                c.V0 = ((int)c.S1 < -1138) ? 1u : 0u;
                                if (c.V0 == 0) {
                                    c.V0 = c.S4 << 12;
                                    goto L_80033D04;
                                }
                                c.V0 = c.S4 << 12;
                                // S1 is negative here (between -40968 and -1139), so the quotient
                                // is negated to make it positive before the 12288 test. For S4=100
                                // and S1=-2000, that is -204 negated to 204, so 2048 is written to
                                // B+1898.
                                if (c.S1 != 0) { if (c.V0 == 0x80000000 && c.S1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.S1); c.HI = (uint)((int)c.V0 % (int)c.S1); } }
                                c.V0 = c.LO;
                                c.V0 = unchecked(0u - c.V0);
                                c.V0 = ((int)c.V0 < 12288) ? 1u : 0u;
                                if (c.V0 == 0) {
                                    c.V0 = 2048;
                                    goto L_80033D04;
                                }
                                c.V0 = 2048;
                            }
                            m.WriteU16(c.FP + 1898, (ushort)(c.V0));
                        // Same fallback as for A: when B+1898 is zero and S4 is below 8192, 1024
                        // is stored.
                        L_80033D04:
                            c.V0 = (uint)(short)m.ReadU16(c.FP + 1898);
                            if (c.V0 != 0) {
                                c.S1 = 4096;
                                goto L_80033D1C;
                            }
                            c.S1 = 4096;
                            c.V0 = ((int)c.S4 < 8192) ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = 1024;
                                goto L_80033D1C;
                            }
                            c.V0 = 1024;
                            m.WriteU16(c.FP + 1898, (ushort)(c.V0));
                        }
                    }
                    // Every path into the label below arrives with S1 = 4096, which serves both as
                    // the "already full" value and as the cap for +1908.
                    c.S1 = 4096;
                L_80033D1C:
                    c.V0 = (uint)(short)m.ReadU16(c.S5 + 1908);
                    c.S0 = (uint)m.ReadU16(c.S5 + 1908);
                    if (c.V0 == c.S1) {
                        c.V0 = 65536;
                    } else {
                        c.V0 = 65536;
                        // 65536|48264 is 113800. A's +1908 grows only when B's word at +1700
                        // exceeds this, S7 is negative but above -V1, and S6 lies strictly within
                        // ±B's +8 halfword.
                        c.V1 = m.ReadU32(c.FP + 1700);
                        c.V0 |= 48264;
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 != 0) {
                            if ((int)c.S7 >= 0) {
                                c.V0 = unchecked(0u - c.V1);
                            } else {
                                c.V0 = unchecked(0u - c.V1);
                                c.V0 = ((int)c.V0 < (int)c.S7) ? 1u : 0u;
                                if (c.V0 != 0) {
                                    c.T2 = m.ReadU32(c.SP + 84);
                                    c.V0 = unchecked(0u - c.T2);
                                    c.V0 = ((int)c.V0 < (int)c.S6) ? 1u : 0u;
                                    if (c.V0 == 0) {
                                        c.V0 = ((int)c.S6 < (int)c.T2) ? 1u : 0u;
                                    } else {
                                        c.V0 = ((int)c.S6 < (int)c.T2) ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = c.V1 + c.S7;
                                        } else {
                                            // A1:A0 receives the sign-extended 64-bit value
                                            // (V1+S7) shifted left 12, with the high word built
                                            // from the low word's top 12 bits. A3:A2 receives V1
                                            // sign-extended. Both are passed as 64-bit pairs to
                                            // 0x80086084.
                                            c.V0 = c.V1 + c.S7;
                                            c.A0 = c.V0;
                                            c.A1 = (uint)((int)c.V0 >> 31);
                                            c.A2 = c.V1;
                                            c.A3 = (uint)((int)c.V1 >> 31);
                                            c.A1 = c.A1 << 12;
                                            c.V0 = c.A0 >> 20;
                                            c.A1 = c.A1 | c.V0;
                                            c.A0 = c.A0 << 12;
                                            c.RA = 0x80033C30;
                                            Dispatcher.Call(c, m, 0x80086084);
                                            c.V0 = c.V0 + c.S0;
                                            m.WriteU16(c.S5 + 1908, (ushort)(c.V0));
                                            c.V0 = c.V0 << 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            // The result plus the old halfword is stored, then
                                            // read back as a signed 16-bit value. Anything of 4097
                                            // or more is replaced by 4096, so +1908 never ends
                                            // above 4096 through this path.
                                            c.V0 = ((int)c.V0 < 4097) ? 1u : 0u;
                                            if (c.V0 == 0) {
                                                m.WriteU16(c.S5 + 1908, (ushort)(c.S1));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    c.S1 = 4096;
                    // B's +1908 update mirrors A's, using A's word at +1700, the SP+60 sum in
                    // place of S7, and A's +8 halfword as the window for SP+64.
                    c.V0 = (uint)(short)m.ReadU16(c.FP + 1908);
                    c.S0 = (uint)m.ReadU16(c.FP + 1908);
                    if (c.V0 == c.S1) {
                        c.V0 = 65536;
                    } else {
                        c.V0 = 65536;
                        c.V1 = m.ReadU32(c.S5 + 1700);
                        c.V0 |= 48264;
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = 0;
                            goto L_8003391C;
                        }
                        c.V0 = 0;
                        c.T3 = m.ReadU32(c.SP + 60);
                        // SP+60 must be negative and above -V1, the same shape as the S7 test done
                        // for A.
                        if ((int)c.T3 >= 0) goto L_8003391C;
                        c.V0 = unchecked(0u - c.V1);
                        c.V0 = ((int)c.V0 < (int)c.T3) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = 0;
                            goto L_8003391C;
                        }
                        c.V0 = 0;
                        c.T2 = m.ReadU32(c.SP + 76);
                        c.T3 = m.ReadU32(c.SP + 64);
                        c.V0 = unchecked(0u - c.T2);
                        c.V0 = ((int)c.V0 < (int)c.T3) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = ((int)c.T3 < (int)c.T2) ? 1u : 0u;
                        } else {
                            c.V0 = ((int)c.T3 < (int)c.T2) ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.A2 = c.V1;
                            } else {
                                c.A2 = c.V1;
                                // (V1 + SP+60) is shifted left 12 into a 64-bit pair and passed
                                // with the sign-extended V1 to 0x80086084, exactly as in the A
                                // branch.
                                c.T2 = m.ReadU32(c.SP + 60);
                                c.A3 = (uint)((int)c.V1 >> 31);
                                c.V0 = c.V1 + c.T2;
                                c.A0 = c.V0;
                                c.A1 = (uint)((int)c.V0 >> 31);
                                c.A1 = c.A1 << 12;
                                c.V0 = c.A0 >> 20;
                                c.A1 = c.A1 | c.V0;
                                c.A0 = c.A0 << 12;
                                c.RA = 0x80033CE0;
                                Dispatcher.Call(c, m, 0x80086084);
                                c.V0 = c.V0 + c.S0;
                                m.WriteU16(c.FP + 1908, (ushort)(c.V0));
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = ((int)c.V0 < 4097) ? 1u : 0u;
                                if (c.V0 != 0) {
                                    c.V0 = 0;
                                    goto L_8003391C;
                                }
                                c.V0 = 0;
                                m.WriteU16(c.FP + 1908, (ushort)(c.S1));
                            }
                        }
                    }
                }
            }
            // Fall-through paths also return V0 = 0, matching every early exit that jumps to the
            // label below.
            c.V0 = 0;
        L_8003391C:
            c.RA = m.ReadU32(c.SP + 132);
            c.FP = m.ReadU32(c.SP + 128);
            c.S7 = m.ReadU32(c.SP + 124);
            c.S6 = m.ReadU32(c.SP + 120);
            c.S5 = m.ReadU32(c.SP + 116);
            c.S4 = m.ReadU32(c.SP + 112);
            c.S3 = m.ReadU32(c.SP + 108);
            c.S2 = m.ReadU32(c.SP + 104);
            c.S1 = m.ReadU32(c.SP + 100);
            c.S0 = m.ReadU32(c.SP + 96);
            c.SP = c.SP + 136;
        }

        /// <summary>
        /// Reads the byte index k at +1715 and the index j at +1599, then takes two 8-byte entries
        /// from a table at +1716 with a 32-byte stride for k and an 8-byte stride for j: entry
        /// (j,k) and entry (j,1-k). The differences of their two words are passed to 0x80075EF8
        /// together with the halfwords at +1620 and +1622.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80033D34(CpuContext c, IMemory m) {
            c.SP -= 48;
            m.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A0;
            c.A1 = 1;
            m.WriteU32(c.SP + 44, c.RA);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            // S4 and S3 hold the signed halfwords at +1622 and +1620, and they trade argument
            // slots between the two 0x80075EF8 calls.
            c.S4 = (uint)(short)m.ReadU16(c.S2 + 1622);
            c.V0 = m.ReadU8(c.S2 + 1715);
            c.V1 = m.ReadU8(c.S2 + 1599);
            c.S3 = (uint)(short)m.ReadU16(c.S2 + 1620);
            // A0 = -S4 is the first argument of the first call. A1 starts as 1 - k, so with k = 0
            // the second entry comes from row 1 and with k = 1 from row 0.
            c.A0 = unchecked(0u - c.S4);
            c.A1 = c.A1 - c.V0;
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 << 5;
            // The entry offset is j*8 + k*32. For example, j=2 and k=1 give offset 48, so the
            // words come from +1764 and +1768, and the second entry (row 0) comes from +1732 and
            // +1736.
            c.V0 = c.V1 + c.V0;
            c.V0 = c.S2 + c.V0;
            c.A1 = c.A1 << 5;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.S2 + c.V1;
            c.A3 = m.ReadU32(c.V0 + 1716);
            c.A1 = m.ReadU32(c.V1 + 1716);
            c.T0 = m.ReadU32(c.V0 + 1720);
            c.V0 = m.ReadU32(c.V1 + 1720);
            c.A2 = c.S3;
            // The fifth argument, passed on the stack at SP+16, is zero for both calls.
            m.WriteU32(c.SP + 16, 0);
            c.S0 = c.A3 - c.A1;
            c.A1 = c.S0;
            c.S1 = c.T0 - c.V0;
            c.A3 = c.S1;
            c.RA = 0x80033DB8;
            Dispatcher.Call(c, m, 0x80075EF8);
            // When the first call returns a positive value, the byte at +1598 is left untouched
            // and the routine returns.
            if ((int)c.V0 > 0) {
                c.A0 = c.S3;
            } else {
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S4;
                c.A3 = c.S1;
                m.WriteU32(c.SP + 16, 0);
                c.RA = 0x80033DD4;
                Dispatcher.Call(c, m, 0x80075EF8);
                // The scale factor V1 is a global word read through a fixed address, and the
                // second call's result is kept in A1.
                c.V1 = 2149384192u;
                c.V1 = m.ReadU32(c.V1 - 31376);
                c.A1 = c.V0;
                { long __p = (long)(int)c.A1 * (long)(int)c.V1; c.LO = (uint)__p; c.HI = (uint)(__p >> 32); }
                c.A0 = c.LO;
                c.V0 = 4096;
                // A2 = 4096 / scale. If the scale is zero, the guard skips the divide and LO keeps
                // the product, which is then 0, so A2 = 0.
                if (c.V1 != 0) { if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
                c.A2 = c.LO;
                // Arithmetic shift right by 11, with 2047 added first for negatives so the result
                // rounds toward zero. For example, -3000 becomes (-953)>>11 = -1 rather than -2.
                if ((int)c.A0 >= 0) {
                    c.V1 = (uint)((int)c.A0 >> 11);
                } else {
                    c.V1 = (uint)((int)c.A0 >> 11);
                    c.A0 = c.A0 + 2047;
                    c.V1 = (uint)((int)c.A0 >> 11);
                }
                // The shifted value is clamped to [-64, 64]. For example, 50000 * 3 = 150000 gives
                // 73 after the shift, which clamps to 64.
                c.V0 = ((int)c.V1 < 65) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = ((int)c.V1 < -64) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < -64) ? 1u : 0u;
                    c.V1 = 64u;
                    goto L_80033EC4;
                }
                if (c.V0 == 0) {
                    c.V0 = ((int)c.A2 < (int)c.A1) ? 1u : 0u;
                    goto L_80033EE8;
                }
                c.V0 = ((int)c.A2 < (int)c.A1) ? 1u : 0u;
                c.V1 = 4294967232u;
            L_80033EC4:
                c.V0 = ((int)c.A2 < (int)c.A1) ? 1u : 0u;
            L_80033EE8:
                if (c.V0 != 0) {
                    c.V0 = unchecked(0u - c.A2);
                } else {
                    c.V0 = unchecked(0u - c.A2);
                    c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) goto L_80033F10;
                }
                m.WriteU8(c.S2 + 1598, (byte)c.V1);
                goto L_80033F20;
            L_80033F10:
                m.WriteU8(c.S2 + 1598, (byte)0);
            }
        L_80033F20:
            c.RA = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }
    }
}
