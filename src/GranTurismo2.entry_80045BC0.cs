/*
 * Updates one record addressed by S1, using a parameter block at S5 and a 144-byte block at S6,
 * then moves on by tail-dispatching to 0x80045B28. It first sets flag bits in four bytes and
 * derives a signed value in S3 through helpers chosen by the byte at S5+2 and the byte at S1+1561.
 * A jump table indexed by the first byte at S5 then picks a state code, kept at SP+36 with values
 * 0 to 3. That code decides whether the words at S1+1588 and S1+1592 are updated together, or
 * whether S3 is split into S6+116 and S6+120 and then a two-pass loop updates each side. Stack
 * slots SP+16 through SP+52 carry values between stages, and SP+32, SP+48 and SP+52 must be set
 * before entry.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class GranTurismo2 {
    /// <summary>
    /// Expects S1, S5, S6 and SP already set by the caller. It reads and writes guest memory only
    /// through m. It leaves either by dispatching to 0x80045B28 or by dispatching to a jump-table
    /// target that is not handled inline.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80045BC0(
        CpuContext c, IMemory m) {
        // The four bytes touched here sit 104 apart (1219, 1323, 1427, 1531). The first two get
        // bit value 8 and the last two get value 4. Each byte is read and written back once, so
        // interleaving the accesses does not change the result.
        c.V0 = (uint)m.ReadU8(c.S1 + 1219);
        c.V1 = (uint)m.ReadU8(c.S1 + 1323);
        c.V0 = c.V0 | 8;
        m.WriteU8(c.S1 + 1219, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S1 + 1427);
        c.V1 = c.V1 | 8;
        m.WriteU8(c.S1 + 1323, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.S1 + 1531);
        c.V0 = c.V0 | 4;
        c.V1 = c.V1 | 4;
        m.WriteU8(c.S1 + 1427, (byte)c.V0);
        m.WriteU8(c.S1 + 1531, (byte)c.V1);
        // Mode byte 1 takes S3 from helper 0x8004530C, or zero when the byte at S1+1561 is clear.
        // Other modes leave S3 as it was on entry when that byte is zero.
        c.V1 = (uint)m.ReadU8(c.S5 + 2);
        c.T2 = unchecked((uint)(1));
        if (c.V1 == c.T2) {
            c.A0 = c.S1;
            c.RA = 0x80045C34;
            Dispatcher.Call(c, m, 0x8004530C);
            c.V1 = (uint)m.ReadU8(c.S1 + 1561);
            if (c.V1 != 0) {
                c.S3 = c.V0;
            } else {
                c.S3 = c.V0;
                // The copy of V0 is discarded, so S3 ends as zero here.
                c.S3 = 0;
            }
        } else {
            c.V0 = (uint)m.ReadU8(c.S1 + 1561);
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(2));
            } else {
                c.V0 = unchecked((uint)(2));
                // Mode 2 uses helper 0x80045138. Any other mode calls 0x800353DC with the
                // sign-extended halfword at S1+1800 as A1. Either result is kept in S0 for the
                // steps below.
                if (c.V1 == c.V0) {
                    c.A0 = c.S1;
                    c.RA = 0x80045C6C;
                    Dispatcher.Call(c, m, 0x80045138);
                    c.S0 = c.V0;
                } else {
                    c.A1 = (uint)(short)m.ReadU16(c.S1 + 1800);
                    c.A0 = c.S1;
                    c.RA = 0x80045C80;
                    Dispatcher.Call(c, m, 0x800353DC);
                    c.S0 = c.V0;
                }
                c.V1 = (uint)m.ReadU8(c.S1 + 1561);
                c.T1 = unchecked((uint)(1));
                // A value of 1 at S1+1561 takes S0 as S3 directly and skips the accumulation into
                // S1+1572. A value of 3 takes the signed halfword at S5+132. Any other value uses
                // a helper result when S0 is positive, or the halfword at S5+134 otherwise.
                if (c.V1 != c.T1) {
                    c.V0 = unchecked((uint)(3));
                } else {
                    c.V0 = unchecked((uint)(3));
                    c.S3 = c.S0;
                    goto L_applySign;
                }
                if (c.V1 == c.V0) {
                    c.S3 = (uint)(short)m.ReadU16(c.S5 + 132);
                } else if ((int)c.S0 > 0) {
                    // The difference of the words at S6+124 and S6+128 goes through 0x800392D8,
                    // and that result with S0 goes through 0x80075BF4 to give S3.
                    c.V0 = m.ReadU32(c.S6 + 124);
                    c.A0 = m.ReadU32(c.S6 + 128);
                    c.A0 = c.V0 - c.A0;
                    c.RA = 0x80045CC8;
                    Dispatcher.Call(c, m, 0x800392D8);
                    c.A0 = c.V0;
                    c.A1 = c.S0;
                    c.RA = 0x80045CD4;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    c.S3 = c.V0;
                } else {
                    c.S3 = (uint)(short)m.ReadU16(c.S5 + 134);
                }
                c.V0 = m.ReadU32(c.S6 + 124);
                c.V1 = m.ReadU32(c.S6 + 128);
                // S3 is negated when the word at S6+124 is below the one at S6+128 (signed). For
                // example, 100 against 250 turns an S3 of 40 into -40.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.S3 = 0u - c.S3;
                }
                // A0 = S0 - S3 with the word at S5+156 goes through 0x80075A5C. That result and
                // the word read from 0x1F800000 go through 0x80075A94, and the final value is
                // added into the running word at S1+1572.
                c.A1 = m.ReadU32(c.S5 + 156);
                c.A0 = c.S0 - c.S3;
                c.RA = 0x80045D08;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = unchecked((uint)(0x1F800000));
                c.A0 = m.ReadU32(c.A0);
                c.A1 = c.V0;
                c.RA = 0x80045D18;
                Dispatcher.Call(c, m, 0x80075A94);
                c.V1 = m.ReadU32(c.S1 + 1572);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S1 + 1572, c.V1);
            }
        }
        // Every path from the S3 stage joins here. A zero byte at S1+1560 negates S3. The same
        // byte, times 4, indexes a word table at S5+52, and helper 0x80075A5C(S3, table word)
        // gives the new S3 at the store below.
        L_applySign:
        c.V0 = (uint)m.ReadU8(c.S1 + 1560);
        if (c.V0 != 0) {
            c.V0 = c.V0 << 2;
        } else {
            c.V0 = c.V0 << 2;
            c.S3 = 0u - c.S3;
            c.V0 = (uint)m.ReadU8(c.S1 + 1560);
            c.V0 = c.V0 << 2;
        }
        c.V0 = c.S5 + c.V0;
        c.A1 = m.ReadU32(c.V0 + 52);
        c.A0 = c.S3;
        c.RA = 0x80045D58;
        Dispatcher.Call(c, m, 0x80075A5C);
        // Words 28 bytes apart in the S6 block are summed in pairs into SP+16 and SP+20. Later
        // stages use SP+16 - SP+20 and SP+16 + SP+20. SP+36 starts at state 0.
        c.V1 = m.ReadU32(c.S6 + 16);
        c.A0 = m.ReadU32(c.S6 + 44);
        c.V1 = c.V1 + c.A0;
        m.WriteU32(c.SP + 16, c.V1);
        c.V1 = m.ReadU32(c.S6 + 72);
        c.A0 = m.ReadU32(c.S6 + 100);
        m.WriteU32(c.SP + 36, 0u);
        c.V1 = c.V1 + c.A0;
        m.WriteU32(c.SP + 20, c.V1);
        c.V1 = (uint)m.ReadU8(c.S5);
        c.S3 = c.V0;
        // A first byte at S5 of 7 or more skips the table. Control then falls through to
        // L_computeOffset with S0 = 0 and state 0. Smaller values index four-byte entries at
        // 0x80040000 + 27932.
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            c.V0 = unchecked(0x80040000);
            c.V0 = c.V0 + 27932;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Entries that match a known address continue inline. Any other entry is called
            // through Dispatcher and this method returns at once, skipping all later stores,
            // including the advance of the unit counters.
            switch (c.V0) {
                case 0x80045DB4:
                    goto L_modeOne;
                case 0x80045DC0:
                    goto L_modeTwo;
                case 0x80045DCC:
                    goto L_modeLimited;
                case 0x80045F50:
                    goto L_computeOffset;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return; // Switch jump.
            }
            L_modeOne:
            c.T2 = unchecked((uint)(1));
            m.WriteU32(c.SP + 36, c.T2);
            goto L_computeOffset;
            L_modeTwo:
            c.T1 = unchecked((uint)(2));
            m.WriteU32(c.SP + 36, c.T1);
            goto L_computeOffset;
            // Byte value 6 scales the signed halfword at S5+4 by S3 through 0x80075A5C. Byte value
            // 4 has its own case below. Every other value goes through helper 0x800459A8.
            L_modeLimited:
            c.V1 = (uint)m.ReadU8(c.S5);
            c.V0 = unchecked((uint)(6));
            if (c.V1 != c.V0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
                c.A1 = c.S3;
                c.RA = 0x80045DE8;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = c.V0;
                goto L_targetReady;
            }
            c.V0 = unchecked((uint)(4));
            if (c.V1 != c.V0) {
                c.A0 = c.S1;
            } else {
                c.A0 = c.S1;
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
                c.V0 = unchecked((uint)(4096));
                // The sentinel 0x7FFFFFFF is chosen in three cases: the halfword at S5+4 equals
                // 4096, or S3 is not positive, or the unsigned halfword at S1+1560 equals 256.
                // This halfword spans the two bytes at 1560 and 1561. Otherwise A0 comes from
                // 0x80075BF4(halfword, S3).
                if (c.A0 != c.V0) {
                    if ((int)c.S3 <= 0) {
                        c.V0 = unchecked((uint)(256));
                    } else {
                        c.V0 = unchecked((uint)(256));
                        c.V1 = (uint)m.ReadU16(c.S1 + 1560);
                        if (c.V1 != c.V0) {
                            goto L_scaleTarget;
                        }
                    }
                }
                // 0x7FFFFFFF acts as a marker value in A0. It is compared at each of the later
                // checks, where it selects state 3 or the fallback taken from S5+6.
                c.A0 = unchecked((uint)(0x7FFF0000));
                c.A0 = c.A0 | 0xFFFF;
                goto L_targetReady;
                L_scaleTarget:
                c.A1 = c.S3;
                c.RA = 0x80045E38;
                Dispatcher.Call(c, m, 0x80075BF4);
                c.A0 = c.V0;
                goto L_targetReady;
            }
            // Helper 0x800459A8 receives S1, S3 and the two sums from SP+16 and SP+20. Only a
            // result other than the marker is rescaled.
            c.A2 = m.ReadU32(c.SP + 16);
            c.A3 = m.ReadU32(c.SP + 20);
            c.A1 = c.S3;
            c.RA = 0x80045E50;
            Dispatcher.Call(c, m, 0x800459A8);
            c.A0 = c.V0;
            c.V0 = unchecked((uint)(0x7FFF0000));
            c.V0 = c.V0 | 0xFFFF;
            if (c.A0 != c.V0) {
                c.A1 = c.S3;
                c.RA = 0x80045E6C;
                Dispatcher.Call(c, m, 0x80075BF4);
                // Adding the sign bit before the arithmetic shift halves toward zero. For example,
                // 7 gives 3 and -7 gives -6 >> 1 = -3. The same idiom recurs for every halving
                // below.
                c.V1 = c.V0 >> 31;
                c.V1 = c.V1 + c.V0;
                c.A0 = (uint)((int)c.V1 >> 1);
            }
            // While the byte at S1+1596 is set, the marker selects state 3 and keeps the byte.
            // Otherwise |SP+16 - SP+20 - S3| is compared with the halfword at S5+6.
            L_targetReady:
            c.V0 = (uint)m.ReadU8(c.S1 + 1596);
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(0x7FFF0000));
            } else {
                c.V0 = unchecked((uint)(0x7FFF0000));
                c.V0 = c.V0 | 0xFFFF;
                if (c.A0 != c.V0) {
                    c.T2 = unchecked((uint)(3));
                } else {
                    c.T2 = unchecked((uint)(3));
                    m.WriteU32(c.SP + 36, c.T2);
                    goto L_checkHold;
                }
                c.V0 = m.ReadU32(c.SP + 16);
                c.V1 = m.ReadU32(c.SP + 20);
                c.V0 = c.V0 - c.V1;
                c.V1 = c.V0 - c.S3;
                // For example, sums 500 and 200 with S3 = 250 give a distance of 50. A threshold
                // of 40 at S5+6 is below it, so the byte at S1+1596 is cleared and the hold ends.
                if ((int)c.V1 < 0) {
                    c.V1 = 0u - c.V1;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 6);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.T1 = unchecked((uint)(3));
                } else {
                    c.T1 = unchecked((uint)(3));
                    m.WriteU8(c.S1 + 1596, (byte)0);
                    goto L_checkHold;
                }
                m.WriteU32(c.SP + 36, c.T1);
                L_checkHold:
                c.V0 = (uint)m.ReadU8(c.S1 + 1596);
                if (c.V0 != 0) {
                    goto L_flagWheels;
                }
            }
            c.V0 = unchecked((uint)(0x7FFF0000));
            c.V0 = c.V0 | 0xFFFF;
            // With the marker, S0 falls back to the halfword at S5+6. Its sign comes from the word
            // at S1+1592 minus the word at S1+1588: non-negative keeps it positive, negative flips
            // it.
            if (c.A0 != c.V0) {
                c.S0 = c.A0;
            } else {
                c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S1 + 1592);
                c.V1 = m.ReadU32(c.S1 + 1588);
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 6);
                c.V0 = c.V0 - c.V1;
                if ((int)c.V0 >= 0) {
                    c.S0 = c.A0;
                } else {
                    c.S0 = c.A0;
                    c.A0 = 0u - c.A0;
                    c.S0 = c.A0;
                }
            }
            // A non-zero S0 selects state 1. A zero S0 leaves the state at 0.
            if (c.S0 == 0) {
                c.T2 = unchecked((uint)(1));
            } else {
                c.T2 = unchecked((uint)(1));
                m.WriteU32(c.SP + 36, c.T2);
            }
            // Any non-zero state also sets bit value 4 in the first two of the four bytes flagged
            // at entry.
            L_flagWheels:
            c.T1 = m.ReadU32(c.SP + 36);
            if (c.T1 != 0) {
                c.V0 = (uint)m.ReadU8(c.S1 + 1219);
                c.V1 = (uint)m.ReadU8(c.S1 + 1323);
                c.V0 = c.V0 | 4;
                c.V1 = c.V1 | 4;
                m.WriteU8(c.S1 + 1219, (byte)c.V0);
                m.WriteU8(c.S1 + 1323, (byte)c.V1);
            }
        }
        L_computeOffset:
        c.A0 = (uint)m.ReadU8(c.S5 + 2);
        c.T2 = unchecked((uint)(1));
        if (c.A0 == c.T2) {
            c.T0 = 0;
        } else {
            c.T0 = 0;
            c.V0 = (uint)m.ReadU8(c.S1 + 1561);
            if (c.V0 == c.T2) {
                c.V0 = (uint)m.ReadU8(c.S1 + 1560);
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 8);
                c.V0 = c.V0 << 2;
                c.V0 = c.S5 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 52);
                // Only the low 32 bits of the product (LO) feed T0. HI is filled but not read in
                // this method.
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = unchecked((uint)(2));
                c.T1 = c.LO;
                // Mode 2 applies a second 12-bit fixed-point scale by the word at S6+140.
                if (c.A0 != c.V0) {
                    c.T0 = (uint)((int)c.T1 >> 12);
                } else {
                    c.T0 = (uint)((int)c.T1 >> 12);
                    c.V0 = m.ReadU32(c.S6 + 140);
                    long scaled = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)scaled;
                    c.HI = (uint)(scaled >> 32);
                    c.T1 = c.LO;
                    c.T0 = (uint)((int)c.T1 >> 12);
                }
            }
        }
        // State 3 takes this branch and ends at L_storeHalves. State 2 takes the next block.
        // States 0 and 1 go to L_splitModes.
        c.T2 = m.ReadU32(c.SP + 36);
        c.V0 = unchecked((uint)(3));
        if (c.T2 != c.V0) {
            c.V0 = unchecked((uint)(2));
        } else {
            c.V0 = unchecked((uint)(2));
            c.V0 = m.ReadU32(c.SP + 16);
            c.V1 = m.ReadU32(c.SP + 20);
            // The sum S3 + SP+16 + SP+20 is widened to 64 bits and multiplied by 65536, with A0
            // holding the low word and A1 the high word. For example, 3 gives A0 = 0x30000 and A1
            // = 0, and -1 gives 0xFFFF0000 and 0xFFFFFFFF.
            c.V0 = c.S3 + c.V0;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0;
            c.A1 = unchecked((uint)((int)c.V0 >> 31));
            // The second 64-bit argument is the sign-extended value S5+144 + S5+148 + T0, passed
            // in A2 and A3.
            c.V0 = m.ReadU32(c.S5 + 144);
            c.V1 = m.ReadU32(c.S5 + 148);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.T0;
            c.A2 = c.V0;
            c.A3 = unchecked((uint)((int)c.V0 >> 31));
            c.A1 = c.A1 << 16;
            c.V0 = c.A0 >> 16;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 16;
            c.RA = 0x80046008;
            Dispatcher.Call(c, m, 0x80086084);
            // Here the word from 0x1F800000 is the first argument to 0x80075A94. In the state-2
            // path it is passed second instead.
            c.A0 = unchecked((uint)(0x1F800000));
            c.A0 = m.ReadU32(c.A0);
            c.A1 = c.V0;
            c.RA = 0x80046018;
            Dispatcher.Call(c, m, 0x80075A94);
            c.S0 = c.V0;
            // S2 keeps the old word at S1+1588 for the check that follows. When the byte at
            // 0x801D585C+10 equals the state, the S5 byte is 5, and the halfword at S1+1554 is at
            // least 3073, S0 is added directly.
            c.T1 = unchecked(0x801D0000);
            c.T1 = c.T1 + 22620;
            c.V0 = (uint)m.ReadU8(c.T1 + 10);
            c.T2 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.S1 + 1588);
            if (c.V0 != c.T2) {
                c.V0 = unchecked((uint)(5));
            } else {
                c.V0 = unchecked((uint)(5));
                c.V1 = (uint)m.ReadU8(c.S5);
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 1554);
                    c.V0 = (uint)((int)c.V0 < 3073 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.S2 + c.S0;
                    } else {
                        c.V0 = c.S2 + c.S0;
                        m.WriteU32(c.S1 + 1588, c.V0);
                        goto L_checkContact;
                    }
                }
            }
            // Otherwise the word gains the halved sum of the halfword at S1+1246 and S0. For
            // example, 100 and 40 add 70.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246);
            c.V0 = c.V0 + c.S0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.S1 + 1588);
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.S1 + 1588, c.V1);
            L_checkContact:
            c.V0 = m.ReadU32(c.S6 + 4);
            c.V1 = m.ReadU32(c.S6 + 32);
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.S6 + 60);
            c.A0 = m.ReadU32(c.S6 + 88);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A0;
            if (c.V0 != 0) {
                c.A0 = m.ReadU32(c.S1 + 1588);
                c.A1 = c.S2;
                c.RA = 0x800460BC;
                Dispatcher.Call(c, m, 0x80075BF4);
                if ((int)c.V0 < 0 || c.S2 == 0) {
                    m.WriteU32(c.S1 + 1588, 0u);
                    c.S0 = 0;
                }
            }
            // S0 goes into both halfwords at S1+1246 and S1+1454. S1+1592 is made equal to
            // S1+1588. S3 halved toward zero is prepared for both S6 slots.
            c.V0 = m.ReadU32(c.S1 + 1588);
            m.WriteU16(c.S1 + 1454, (ushort)c.S0);
            m.WriteU16(c.S1 + 1246, (ushort)c.S0);
            m.WriteU32(c.S1 + 1592, c.V0);
            c.V0 = c.S3 >> 31;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            goto L_storeHalves;
        }
        // V0 still holds 2 here, so only state 2 stays in this block.
        c.T1 = m.ReadU32(c.SP + 36);
        if (c.T1 != c.V0) {
            goto L_splitModes;
        }
        // S2 starts as the average of the two words, rounded toward zero. The 64-bit call that
        // follows is built exactly as in the state-3 path.
        c.V1 = m.ReadU32(c.S1 + 1588);
        c.V0 = m.ReadU32(c.S1 + 1592);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.S2 = (uint)((int)c.V1 >> 1);
        c.V0 = m.ReadU32(c.SP + 16);
        c.V1 = m.ReadU32(c.SP + 20);
        c.V0 = c.S3 + c.V0;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = unchecked((uint)((int)c.V0 >> 31));
        c.V0 = m.ReadU32(c.S5 + 144);
        c.V1 = m.ReadU32(c.S5 + 148);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.T0;
        c.A2 = c.V0;
        c.A3 = unchecked((uint)((int)c.V0 >> 31));
        c.A1 = c.A1 << 16;
        c.V0 = c.A0 >> 16;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 16;
        c.RA = 0x80046168;
        Dispatcher.Call(c, m, 0x80086084);
        c.A1 = unchecked((uint)(0x1F800000));
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 0x80046178;
        Dispatcher.Call(c, m, 0x80075A94);
        c.S0 = c.V0;
        // S4 keeps the average before the halved (halfword at S1+1246 + S0) is added. The check
        // helper compares the new S2 against it.
        c.S4 = c.S2;
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246);
        c.A0 = m.ReadU32(c.S6 + 32);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S2 = c.S2 + c.V0;
        c.V1 = m.ReadU32(c.S6 + 4);
        c.V0 = m.ReadU32(c.S6 + 60);
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32(c.S6 + 88);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + c.A0;
        if (c.V1 != 0) {
            c.A0 = c.S2;
            c.A1 = c.S4;
            c.RA = 0x800461C8;
            Dispatcher.Call(c, m, 0x80075BF4);
            if ((int)c.V0 < 0 || c.S4 == 0) {
                c.S2 = 0;
                c.S0 = c.S2;
            }
        }
        // S0 now holds the word at S1+1588 minus the word at S1+1592. That difference, scaled by
        // the halfword at S1+884, is taken away from SP+16 - SP+20 before the call to 0x80075B04
        // with the S5+152 word and A2 = -4.
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 884);
        c.V1 = m.ReadU32(c.S1 + 1588);
        c.V0 = m.ReadU32(c.S1 + 1592);
        m.WriteU16(c.S1 + 1246, (ushort)c.S0);
        c.S0 = c.V1 - c.V0;
        c.A1 = c.S0;
        c.RA = 0x800461FC;
        Dispatcher.Call(c, m, 0x80075A5C);
        c.A2 = unchecked(0xFFFFFFFC);
        c.A0 = m.ReadU32(c.SP + 16);
        c.V1 = m.ReadU32(c.SP + 20);
        c.A1 = m.ReadU32(c.S5 + 152);
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 - c.V0;
        c.RA = 0x80046218;
        Dispatcher.Call(c, m, 0x80075B04);
        c.A1 = unchecked((uint)(0x1F800000));
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 0x80046228;
        Dispatcher.Call(c, m, 0x80075A94);
        c.A0 = c.V0;
        // The new half-difference is diff/2 plus the halved sum of the halfword at S1+1454 and the
        // helper result. A1 keeps diff/2 for the sign test.
        c.V0 = c.S0 >> 31;
        c.V0 = c.S0 + c.V0;
        c.S0 = (uint)((int)c.V0 >> 1);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1454);
        c.A1 = c.S0;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S0 = c.S0 + c.V0;
        long blended = (long)(int)c.A1 * (long)(int)c.S0;
        c.LO = (uint)blended;
        c.HI = (uint)(blended >> 32);
        c.T1 = c.LO;
        // Only the sign of the low 32 bits of A1 * S0 is tested. When it is negative, the
        // half-difference is dropped to zero and A0, the value later stored at S1+1454, becomes
        // -diff/2.
        if ((int)c.T1 >= 0) {
            c.V0 = c.S2 + c.S0;
        } else {
            c.V0 = c.S2 + c.S0;
            c.S0 = 0;
            c.A0 = 0u - c.A1;
            c.V0 = c.S2 + c.S0;
        }
        // The words are written as S2 ± S0, so their average is S2 and their gap is 2*S0. For
        // example, 1000 and 30 give 1030 and 970.
        m.WriteU32(c.S1 + 1588, c.V0);
        c.V0 = c.S2 - c.S0;
        m.WriteU32(c.S1 + 1592, c.V0);
        c.V0 = c.S3 >> 31;
        c.V0 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.S1 + 1454, (ushort)c.A0);
        L_storeHalves:
        m.WriteU32(c.S6 + 116, c.V0);
        m.WriteU32(c.S6 + 120, c.V0);
        goto L_nextUnit;
        L_splitModes:
        c.V1 = (uint)m.ReadU8(c.S5);
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0) {
            m.WriteU32(c.SP + 40, 0u);
        } else {
            m.WriteU32(c.SP + 40, 0u);
            c.V0 = unchecked(0x80040000);
            c.V0 = c.V0 + 27964;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 0x800462CC:
                    goto L_splitFront;
                case 0x800462E8:
                    goto L_splitBlend;
                case 0x80046324:
                    goto L_splitRear;
                case 0x80046344:
                    goto L_splitFixed;
                case 0x8004636C:
                    goto L_perAxle;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return; // Switch jump.
            }
            L_splitFront:
            c.V0 = m.ReadU32(c.S5 + 144);
            m.WriteU32(c.SP + 28, 0u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24, c.V0);
            m.WriteU32(c.S6 + 116, c.S3);
            m.WriteU32(c.S6 + 120, 0u);
            goto L_perAxle;
            L_splitBlend:
            c.V0 = m.ReadU32(c.S5 + 144);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = m.ReadU32(c.S5 + 148);
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = m.ReadU32(c.S1 + 1588);
            c.A1 = m.ReadU32(c.S1 + 1592);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 884);
            c.A1 = c.V0 - c.A1;
            c.RA = 0x80046318;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.V1 = c.S3 - c.V0;
            m.WriteU32(c.S6 + 116, c.V1);
            goto L_storeRear;
            L_splitRear:
            m.WriteU32(c.SP + 24, 0u);
            c.V0 = m.ReadU32(c.S5 + 148);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 28, c.V0);
            m.WriteU32(c.S6 + 116, 0u);
            m.WriteU32(c.S6 + 120, c.S3);
            goto L_perAxle;
            L_splitFixed:
            c.V0 = m.ReadU32(c.S5 + 144);
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = m.ReadU32(c.S5 + 148);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = c.S3 - c.S0;
            m.WriteU32(c.S6 + 116, c.S0);
            L_storeRear:
            m.WriteU32(c.S6 + 120, c.V0);
        }
        L_perAxle:
        c.T2 = m.ReadU32(c.SP + 36);
        c.T1 = unchecked((uint)(1));
        if (c.T2 != c.T1) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.V1 = m.ReadU32(c.S1 + 1588);
            c.V0 = m.ReadU32(c.S1 + 1592);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.SP + 40, c.V1);
        }
        // FP walks forward by 4 per pass. SP+44 keeps the starting value from SP+48 for the
        // fixed-offset reads inside the loop.
        c.T2 = m.ReadU32(c.SP + 48);
        c.S2 = c.S1;
        c.FP = c.T2;
        m.WriteU32(c.SP + 44, c.T2);
        while (true) {
            // The loop runs exactly two passes, index 0 then 1. S2 advances by 4, so the word at
            // S2+1588 is S1+1588 on pass 0 and S1+1592 on pass 1.
            c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S5 + c.S3;
                break;
            }
            c.V0 = c.S5 + c.S3;
            // A zero byte at S5+10+index skips the pass and leaves that side's word and halfword
            // unchanged.
            c.V0 = (uint)m.ReadU8(c.V0 + 10);
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.V1 = c.S3 << 2;
                c.V0 = c.SP + c.V1;
                c.V0 = m.ReadU32(c.V0 + 24);
                c.S7 = m.ReadU32(c.S2 + 1588);
                // When the pass's SP+24/SP+28 value is non-zero, S0 comes from the 64-bit helper.
                // Its inputs are the scratch word at FP+0x1F800000+116 plus the matching
                // SP+16/SP+20 sum, widened and shifted left by 16 as before.
                if (c.V0 == 0) {
                    c.S4 = c.S3 << 1;
                } else {
                    c.S4 = c.S3 << 1;
                    c.A2 = c.V0;
                    c.A3 = unchecked((uint)((int)c.V0 >> 31));
                    c.T1 = unchecked((uint)(0x1F800000));
                    c.V0 = c.FP + c.T1;
                    c.V1 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 116);
                    c.V1 = m.ReadU32(c.V1 + 16);
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0;
                    c.A1 = unchecked((uint)((int)c.V0 >> 31));
                    c.A1 = c.A1 << 16;
                    c.V0 = c.A0 >> 16;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 16;
                    c.RA = 0x80046414;
                    Dispatcher.Call(c, m, 0x80086084);
                    c.A1 = unchecked((uint)(0x1F800000));
                    c.A1 = m.ReadU32(c.A1);
                    c.A0 = c.V0;
                    c.RA = 0x80046424;
                    Dispatcher.Call(c, m, 0x80075A94);
                    c.S0 = c.V0;
                }
                // A0 = 2*index + 1, and the shifts compute A0 * 104. So the halfword is at S1+1246
                // on pass 0 and at S1+1454 on pass 1, which are the same halfwords the state-2 and
                // state-3 paths write.
                c.A0 = c.S4 + 1;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142);
                c.T1 = unchecked((uint)(0x1F800000));
                c.V0 = c.V0 + c.S0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.S2 + 1588);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.A1 = c.V1 + c.V0;
                // V1 = 56*index and V0 = 28*A0. After adding SP+44, 0x1F800000 and 4, pass 0 reads
                // offsets 4 and 32, and pass 1 reads 60 and 88.
                c.V1 = c.S3 << 4;
                c.V1 = c.V1 - c.S4;
                c.V1 = c.V1 << 2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                m.WriteU32(c.S2 + 1588, c.A1);
                c.T2 = m.ReadU32(c.SP + 44);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.T2;
                c.V1 = c.V1 + c.T1;
                c.V0 = c.V0 + c.T2;
                c.V0 = c.V0 + c.T1;
                c.V1 = m.ReadU32(c.V1 + 4);
                c.V0 = m.ReadU32(c.V0 + 4);
                c.V1 = c.V1 + c.V0;
                if (c.V1 == 0) {
                    c.A0 = c.A1;
                } else {
                    c.A0 = c.A1;
                    c.A1 = c.S7;
                    c.RA = 0x800464B4;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    // The update is kept only if 0x80075BF4(new word, old word in S7) is
                    // non-negative and the old word was non-zero. Otherwise the word and S0 are
                    // zeroed.
                    if ((int)c.V0 >= 0) {
                        if (c.S7 != 0) {
                            c.V1 = c.S4 + 1;
                            goto L_storeAxle;
                        }
                        c.V1 = c.S4 + 1;
                    }
                    m.WriteU32(c.S2 + 1588, 0u);
                    c.S0 = 0;
                }
                c.V1 = c.S4 + 1;
                L_storeAxle:
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                m.WriteU16(c.V0 + 1142, (ushort)c.S0);
            }
            c.FP = c.FP + 4;
            c.S2 = c.S2 + 4;
            c.S3 = c.S3 + 1;
            Irq.Poll(c, m);
        }
        // Only state 1 checks for a sign change. A side copy happens when the difference goes from
        // positive to zero or below, or from negative to zero or above. For example, 50 before and
        // -10 after triggers it. A starting difference of exactly 0 never does.
        c.T2 = m.ReadU32(c.SP + 36);
        c.T1 = unchecked((uint)(1));
        if (c.T2 == c.T1) {
            c.V1 = m.ReadU32(c.S1 + 1588);
            c.V0 = m.ReadU32(c.S1 + 1592);
            c.T2 = m.ReadU32(c.SP + 40);
            if ((int)c.T2 <= 0) {
                c.V1 = c.V1 - c.V0;
            } else {
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 <= 0) {
                    goto L_swapSides;
                }
            }
            c.T1 = m.ReadU32(c.SP + 40);
            if ((int)c.T1 >= 0 || (int)c.V1 < 0) {
                goto L_nextUnit;
            }
            L_swapSides:
            c.V0 = (uint)m.ReadU8(c.S5 + 3);
            c.T2 = unchecked((uint)(1));
            c.V1 = c.T2 - c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 1588);
            c.V1 = c.S1 + c.V1;
            m.WriteU32(c.V1 + 1588, c.V0);
            c.V0 = (uint)m.ReadU8(c.S5);
            // The unsigned subtract makes the test true only for first bytes 4 and 5, which then
            // set the byte at S1+1596 to 1.
            c.V0 = c.V0 - 4;
            c.V0 = unchecked((uint)(c.V0 < 2 ? 1 : 0));
            if (c.V0 == 0) {
                c.T1 = c.T2;
            } else {
                c.T1 = c.T2;
                m.WriteU8(c.S1 + 1596, (byte)c.T1);
            }
        }
        L_nextUnit:
        c.S6 = c.S6 + 144;
        c.T2 = m.ReadU32(c.SP + 48);
        c.T1 = m.ReadU32(c.SP + 52);
        c.T2 = c.T2 + 144;
        m.WriteU32(c.SP + 48, c.T2);
        c.T2 = m.ReadU32(c.SP + 32);
        c.T1 = c.T1 + 2880;
        m.WriteU32(c.SP + 52, c.T1);
        c.T2 = c.T2 + 1;
        m.WriteU32(c.SP + 32, c.T2);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80045B28);
        return;
    }
}
