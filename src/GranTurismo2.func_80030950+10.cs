/*
 * Computes values from the fields of a structure whose base address arrives in A0, working on a
 * CpuContext register set and an IMemory view and reaching other routines by address through
 * Dispatcher.Call. func_80030C5C fills the word at base+836 and the word at base+1056, then calls
 * func_80030950, which reads 836 back as the input of its scan and may overwrite it. func_80030D64
 * and func_80030D70 share the signed byte at base+1117, which decides what goes into the byte at
 * base+1602. The rest are small helpers: two clamps to at least 12000, a piecewise curve on a
 * 16-bit value, a table-driven selector, a guarded computation with three outputs written through
 * pointers, and an interpolation between two global bytes. Results come back in V0, and methods
 * with a frame save the S registers, FP and RA they use and restore them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2
    {
        /// <summary>
        /// If the byte at base+882 equals 1, it stores a fixed constant at base+836 and stops.
        /// Otherwise it gets a pass count from 0x80075C54 using the current word at 836. It then
        /// steps S4 from 0 by FP while S4 stays below that count. Each pass derives a candidate S3,
        /// forms a bound S7 and a second value, and overwrites 836 with S3 whenever that value is
        /// below S7. A table index and the pointer S6 advance together as the scan proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030950(CpuContext c, IMemory m) {
            // The 80-byte frame keeps the saved S0–S7, FP and RA at SP+40 to SP+76, with five
            // locals below them: SP+16 the pass count, SP+20 the table index, SP+24 the address
            // base+880, SP+28 a scaled product and SP+32 a running sum. The epilogue reloads the
            // same offsets.
            c.SP = c.SP - 80;
            m.WriteU32(c.SP + 60, c.S5);
            c.S5 = c.A0;
            c.A3 = c.S5 + 880;
            m.WriteU32(c.SP + 76, c.RA);
            m.WriteU32(c.SP + 72, c.FP);
            m.WriteU32(c.SP + 68, c.S7);
            m.WriteU32(c.SP + 64, c.S6);
            m.WriteU32(c.SP + 56, c.S4);
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 48, c.S2);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            m.WriteU32(c.SP + 24, c.A3);
            c.V1 = (uint)m.ReadU8(c.A3 + 2);
            c.V0 = 1;
            // A byte at base+882 (A3+2) equal to 1 takes the shortcut: 196608|8232 (204840) is
            // stored at 836 and the scan is skipped.
            if (c.V1 != c.V0) {
                c.A1 = 14745;
            } else {
                c.A1 = 14745;
                c.V0 = 196608;
                c.V0 = c.V0 | 8232;
                m.WriteU32(c.S5 + 836, c.V0);
                goto L_80030A20;
            }
            // The pass count comes from 0x80075C54 with the word at 836, A1 = 14745 and A2 = 12.
            // It is kept at SP+16 because the calls inside the loop return in V0.
            c.A0 = m.ReadU32(c.S5 + 836);
            c.A2 = 12;
            c.RA = 0x800309B4;
            Dispatcher.Call(c, m, 0x80075C54);
            c.V1 = 274857984;
            c.V1 = c.V1 | 19923;
            m.WriteU32(c.SP + 16, c.V0);
            // Multiplying by the 274857984|19923 constant, keeping HI, shifting right 5 and
            // subtracting the sign bit divides by 500, rounding toward zero. FP is that quotient
            // plus 1, so a count of 1200 gives FP = 3 and passes at S4 = 0, 3, 6 … 1197.
            long mul_tmp0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)mul_tmp0;
            c.HI = (uint)(mul_tmp0 >> 32);
            // The index at SP+20 starts at 1 and S6 at base+884, so S6+84 first addresses base+968
            // = base+964 + 4×1. Both advance together, which keeps S6+84 at base+964 + 4×index,
            // the same table func_80030C5C indexes by the byte at 882.
            c.A3 = 1;
            c.S4 = 0;
            m.WriteU32(c.SP + 20, c.A3);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 5);
            c.A3 = m.ReadU32(c.SP + 16);
            c.S6 = c.S5 + 884;
            m.WriteU32(c.SP + 32, 0);
            c.V1 = (uint)((int)c.A3 >> 31);
            c.V0 = c.V0 - c.V1;
            c.FP = c.V0 + 1;
            while (true) {
                c.A3 = m.ReadU32(c.SP + 16);
                c.V0 = (uint)((int)c.S4 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                // SP+32 always holds 9×S4, since it grows by 9×FP while S4 grows by FP. The shifts
                // therefore give S3 = 2×(8×(8k − S4) + S4) = 1138×S4. With FP = 3, the second pass
                // has S4 = 3, k = 27 and S3 = 3414; the first pass always has S3 = 0.
                c.A3 = m.ReadU32(c.SP + 32);
                c.A1 = m.ReadU32(c.S6 + 84);
                c.V0 = c.A3 << 3;
                c.V0 = c.V0 - c.S4;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S4;
                c.S3 = c.V0 << 1;
                c.A0 = c.S3;
                c.RA = 0x80030A28;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A1 = c.V0;
                // The 0x80075A5C result is scaled by 60/4096. Adding 4095 to a negative value
                // before the arithmetic shift rounds toward zero, so −60 becomes 0 rather than −1.
                // The value saved at SP+28 is used by the index check at the end of the pass.
                c.V0 = c.A1 << 4;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 2;
                if ((int)c.V0 >= 0) {
                    c.A0 = c.S5 + 124;
                } else {
                    c.A0 = c.S5 + 124;
                    c.V0 = c.V0 + 4095;
                }
                c.V0 = (uint)((int)c.V0 >> 12);
                m.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80030A50;
                // The unscaled result, still in A1, goes to 0x80075D2C with base+124. That result
                // is then combined through 0x80075A5C with the product of 25736 and the table
                // word, giving S7, the bound for this pass.
                Dispatcher.Call(c, m, 0x80075D2C);
                c.A0 = 25736;
                c.S2 = c.S3;
                c.A1 = m.ReadU32(c.S6 + 84);
                c.S0 = c.V0;
                c.RA = 0x80030A64;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.RA = 0x80030A70;
                Dispatcher.Call(c, m, 0x80075A5C);
                // S2 becomes |S3| (negated when S3 is negative), then (|S3|>>5)² >> 12. This is
                // the common factor for the words at base+1088, base+1092 and base+1084, and each
                // of those products is also shifted right 12.
                if ((int)c.S3 >= 0) {
                    c.S7 = c.V0;
                } else {
                    c.S7 = c.V0;
                    c.S2 = 0 - c.S3;
                }
                c.S2 = (uint)((int)c.S2 >> 5);
                long mul_tmp1 = (long)(int)c.S2 * (long)(int)c.S2;
                c.LO = (uint)mul_tmp1;
                c.HI = (uint)(mul_tmp1 >> 32);
                c.V1 = c.LO;
                c.V0 = m.ReadU32(c.S5 + 1088);
                c.S2 = (uint)((int)c.V1 >> 12);
                long mul_tmp2 = (long)(int)c.V0 * (long)(int)c.S2;
                c.LO = (uint)mul_tmp2;
                c.HI = (uint)(mul_tmp2 >> 32);
                c.V1 = c.LO;
                c.V0 = m.ReadU32(c.S5 + 1092);
                long mul_tmp3 = (long)(int)c.V0 * (long)(int)c.S2;
                c.LO = (uint)mul_tmp3;
                c.HI = (uint)(mul_tmp3 >> 32);
                // A0 here is the absolute address 2149384192 − 30928, passed with S3 to
                // 0x80075D2C. The result is chained through the global word at 0x80040000+28160,
                // then through the word at base+1072 plus the scaled terms S0 and S1.
                c.A0 = 2149384192;
                c.A0 = c.A0 - 30928;
                c.A1 = c.S3;
                c.S0 = (uint)((int)c.V1 >> 12);
                c.T0 = c.LO;
                c.S1 = (uint)((int)c.T0 >> 12);
                c.RA = 0x80030AC0;
                Dispatcher.Call(c, m, 0x80075D2C);
                c.V1 = 2147745792;
                c.A0 = m.ReadU32(c.V1 + 28160);
                c.A1 = c.V0;
                c.RA = 0x80030AD0;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = m.ReadU32(c.S5 + 1072);
                c.A1 = c.V0;
                c.A0 = c.A0 + c.S0;
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80030AE4;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.V1 = m.ReadU32(c.S5 + 1084);
                long mul_tmp4 = (long)(int)c.V1 * (long)(int)c.S2;
                c.LO = (uint)mul_tmp4;
                c.HI = (uint)(mul_tmp4 >> 32);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                // When the sum including the base+1084 term is below S7 (signed), S3 replaces the
                // word at base+836. After the loop, 836 holds the last qualifying candidate, or
                // the value it had on entry if none qualified.
                c.V0 = (uint)((int)c.V0 < (int)c.S7 ? 1 : 0);
                if (c.V0 != 0) {
                    m.WriteU32(c.S5 + 836, c.S3);
                }
                // The index advances at most once per pass. It does so only while it is below the
                // byte at base+882 and the halfword at base+918 (A3+38) is below the scaled value
                // at SP+28. Each advance moves S6 to the next table word.
                c.A3 = m.ReadU32(c.SP + 24);
                c.V0 = (uint)m.ReadU8(c.A3 + 2);
                c.A3 = m.ReadU32(c.SP + 20);
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.FP << 3;
                } else {
                    c.V0 = c.FP << 3;
                    c.A3 = m.ReadU32(c.SP + 24);
                    c.V0 = (uint)m.ReadU16(c.A3 + 38);
                    c.A3 = m.ReadU32(c.SP + 28);
                    c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.FP << 3;
                    } else {
                        c.V0 = c.FP << 3;
                        c.A3 = m.ReadU32(c.SP + 20);
                        c.S6 = c.S6 + 4;
                        c.A3 = c.A3 + 1;
                        m.WriteU32(c.SP + 20, c.A3);
                    }
                }
                // Adding 8×FP + FP keeps SP+32 equal to 9×S4 for the next pass.
                c.V0 = c.V0 + c.FP;
                c.A3 = m.ReadU32(c.SP + 32);
                c.S4 = c.S4 + c.FP;
                c.A3 = c.A3 + c.V0;
                m.WriteU32(c.SP + 32, c.A3);
                // Irq.Poll runs at the end of every pass, before the loop checks the count again.
                Irq.Poll(c, m);
            }
        // Both the shortcut and the finished loop leave through this epilogue, which reloads the
        // saved registers and releases the 80-byte frame.
        L_80030A20:
            c.RA = m.ReadU32(c.SP + 76);
            c.FP = m.ReadU32(c.SP + 72);
            c.S7 = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
            return;
        }

        /// <summary>
        /// Maps x, the sign-extended low 16 bits of A0, to a 16-bit value. An x of 900 or more is
        /// returned unchanged, an x below 750 is raised to 750, and the rest follow 600 + (x −
        /// 400)×300/500, truncated. So 750 gives 810 and 899 gives 899 (149700/500 = 299.4), and
        /// the line would reach 900 at x = 900.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030BA4(CpuContext c, IMemory m) {
            c.V1 = c.A0;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V0 = (uint)((int)c.A0 < 900 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.A0 < 750 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A0 < 750 ? 1 : 0);
                c.V0 = c.A0;
                return;
            }
            if (c.V0 == 0) {
                c.V0 = c.V1 << 16;
            } else {
                c.V0 = c.V1 << 16;
                c.V1 = 750;
                c.V0 = c.V1 << 16;
            }
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V1 < 401 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 274857984;
            } else {
                c.A0 = 274857984;
                c.A0 = c.A0 | 19923;
                // The shifts build 300×(x − 400) as ((5×(x − 400))×15)×4. The multiply-high with
                // the 274857984|19923 constant, the shift by 5 and the sign correction then divide
                // by 500, rounding toward zero.
                c.V1 = c.V1 - 400;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 << 4;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 2;
                long mul_tmp0 = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)mul_tmp0;
                c.HI = (uint)(mul_tmp0 >> 32);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A1 = c.HI;
                c.V0 = (uint)((int)c.A1 >> 5);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 600;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                return;
            }
            c.V0 = 600;
            return;
        }

        /// <summary>
        /// Returns A0 raised to at least 12000 under a signed comparison: 5000 and −3 give 12000,
        /// while 15000 stays 15000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030C2C(CpuContext c, IMemory m) {
            c.V0 = (uint)((int)c.A0 < 12000 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 12000;
            }
            c.V0 = c.A0;
            return;
        }

        /// <summary>
        /// Applies the same lower clamp as func_80030C2C, V0 = max(A0, 12000) compared as signed.
        /// Any A0 above 2147483647 as unsigned counts as negative and becomes 12000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030C44(CpuContext c, IMemory m) {
            c.V0 = (uint)((int)c.A0 < 12000 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 12000;
            }
            c.V0 = c.A0;
            return;
        }

        /// <summary>
        /// Stores at base+836 the 0x80075E90 result of (halfword at base+264 × 4096)/60 and the
        /// table word at base+964 + 4×(byte at base+882), with a zero third argument. That word is
        /// what func_80030950 reads, so the store must come before the call at the end. base+1056
        /// gets 0x80075E90 of the signed halfword at base+40 and 4× the sum of two 0x80075A5C
        /// products, pairing base+1044 with base+1000 and base+1048 with base+1002.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030C5C(CpuContext c, IMemory m) {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.V0 = 2290614272;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            c.V1 = (uint)m.ReadU16(c.S1 + 264);
            // Multiplying by 2290614272|34953, adding the dividend back to HI, shifting right 5
            // and correcting the sign divides by 60, rounding toward zero. A halfword of 600 gives
            // 2457600/60 = 40960.
            c.V0 = c.V0 | 34953;
            c.V1 = c.V1 << 12;
            long mul_tmp0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mul_tmp0;
            c.HI = (uint)(mul_tmp0 >> 32);
            c.V0 = (uint)m.ReadU8(c.S1 + 882);
            c.A2 = 0;
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.A1 = m.ReadU32(c.V0 + 964);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V1;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = c.A0 - c.V1;
            c.RA = 0x80030CB4;
            Dispatcher.Call(c, m, 0x80075E90);
            // S2 holds the halfword at base+40 across the two product calls, so it can be the
            // first argument of the last 0x80075E90 call.
            c.A0 = m.ReadU32(c.S1 + 1044);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1000);
            c.S2 = (uint)(short)m.ReadU16(c.S1 + 40);
            m.WriteU32(c.S1 + 836, c.V0);
            c.RA = 0x80030CC8;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.A0 = m.ReadU32(c.S1 + 1048);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1002);
            c.S0 = c.V0;
            c.RA = 0x80030CD8;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.A0 = c.S2;
            c.S0 = c.S0 + c.V0;
            c.A1 = c.S0 << 2;
            c.A2 = 0;
            c.RA = 0x80030CEC;
            Dispatcher.Call(c, m, 0x80075E90);
            // A0 = base serves both as the address for the 1056 store and as the argument of
            // func_80030950.
            c.A0 = c.S1;
            m.WriteU32(c.A0 + 1056, c.V0);
            c.RA = 0x80030CF8;
            Dispatcher.Call(c, m, 0x80030950);
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Stores the low byte of A1 at A0+28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030D10(CpuContext c, IMemory m) {
            m.WriteU8(c.A0 + 28, (byte)c.A1);
            return;
        }

        /// <summary>
        /// Maps A0 to a small code in V0. A0 − 1 is compared unsigned against 6, so only A0 from 1
        /// to 6 reach the table; A0 = 0 wraps to 4294967295 and yields 0. Those six read a word
        /// from the table at 0x80040000+27564 and compare it with three targets, giving 1, 2 or 3.
        /// Any other word is called through Dispatcher.Call, and whatever V0 that call leaves is
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030D18(CpuContext c, IMemory m) {
            c.V1 = c.A0 - 1;
            c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                c.V0 = 2147745792;
                c.V0 = c.V0 + 27564;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                // The entry for A0 sits at 27564 + 4×(A0 − 1), so A0 = 3 reads the word at
                // 0x80040000+27572.
                c.V0 = m.ReadU32(c.V1);
                uint switch_key_0 = c.V0;
                if (switch_key_0 == 0x80030D48) {
                    c.A1 = 1;
                    goto L_80030D60;
                } else if (switch_key_0 == 0x80030D50) {
                    goto code_R_800337C0;
                } else if (switch_key_0 == 0x80030D58) {
                    goto L_8003353C;
                } else {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            code_R_800337C0:
                c.A1 = 2;
                goto L_80030D60;
            L_8003353C:
                c.A1 = 3;
            }
        L_80030D60:
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Stores the low byte of A1 at A0+1117, which func_80030D70 reads back, and clears the
        /// byte at A0+1926.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030D64(CpuContext c, IMemory m) {
            m.WriteU8(c.A0 + 1117, (byte)c.A1);
            m.WriteU8(c.A0 + 1926, (byte)0);
            return;
        }

        /// <summary>
        /// Writes the byte at A0+1602 according to the signed byte at A0+1117: 0 stores the low
        /// byte of A1, 2 stores 0, and any other value leaves 1602 untouched. V0 is 2 on every
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030D70(CpuContext c, IMemory m) {
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 1117);
            if (c.V1 == 0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    goto L_80030D98;
                }
                return;
            }
            m.WriteU8(c.A0 + 1602, (byte)c.A1);
            return;
        L_80030D98:
            m.WriteU8(c.A0 + 1602, (byte)0);
            return;
        }

        /// <summary>
        /// Writes three results through the pointers in A0, A1 and A2, zeroing them first so every
        /// early exit leaves all three at 0. The inputs are A3 and three words the caller put at
        /// its SP+16, +20 and +24, seen here at SP+72, +76 and +80 after the 56-byte frame. Call
        /// the first stack word P, the third Q, and the 16-bit values of A3 and of the second stack
        /// word A and B. Work proceeds only when P, Q, A and B are nonzero, A &lt; B and P &lt; Q,
        /// all compared as signed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030DA0(CpuContext c, IMemory m) {
            c.SP = c.SP - 56;
            m.WriteU32(c.SP + 36, c.S5);
            c.S5 = m.ReadU32(c.SP + 72);
            c.V1 = m.ReadU32(c.SP + 76);
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.SP + 44, c.S7);
            c.S7 = c.A0;
            m.WriteU32(c.SP + 48, c.FP);
            c.FP = c.A1;
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.S6, 0);
            m.WriteU32(c.FP, 0);
            if (c.S5 == 0) {
                m.WriteU32(c.S7, 0);
            } else {
                m.WriteU32(c.S7, 0);
                if (c.S4 == 0) {
                    c.V0 = c.A3 << 16;
                } else {
                    c.V0 = c.A3 << 16;
                    c.S2 = (uint)((int)c.V0 >> 16);
                    if (c.S2 == 0) {
                        c.V0 = c.V1 << 16;
                    } else {
                        c.V0 = c.V1 << 16;
                        c.S1 = (uint)((int)c.V0 >> 16);
                        if (c.S1 == 0) {
                            c.V0 = (uint)((int)c.S2 < (int)c.S1 ? 1 : 0);
                        } else {
                            c.V0 = (uint)((int)c.S2 < (int)c.S1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.A0 = c.S5;
                                    c.A1 = c.S1;
                                    c.RA = 0x80030E30;
                                    Dispatcher.Call(c, m, 0x80075A5C);
                                    c.A0 = c.S4;
                                    c.A1 = c.S2;
                                    c.S0 = c.V0;
                                    c.RA = 0x80030E40;
                                    Dispatcher.Call(c, m, 0x80075A5C);
                                    // With f standing for 0x80075A5C, S3 = f(P, B) − f(Q, A) must
                                    // be positive for the computation to continue.
                                    c.S3 = c.S0 - c.V0;
                                    if ((int)c.S3 > 0) {
                                        c.A0 = c.S5;
                                        c.A1 = c.S5;
                                        c.RA = 0x80030E58;
                                        Dispatcher.Call(c, m, 0x80075A5C);
                                        c.A0 = c.V0;
                                        c.A1 = c.S1;
                                        c.RA = 0x80030E64;
                                        Dispatcher.Call(c, m, 0x80075A5C);
                                        c.A0 = c.S4;
                                        c.A1 = c.S4;
                                        c.S0 = c.V0;
                                        c.RA = 0x80030E74;
                                        Dispatcher.Call(c, m, 0x80075A5C);
                                        c.A0 = c.V0;
                                        c.A1 = c.S2;
                                        c.RA = 0x80030E80;
                                        Dispatcher.Call(c, m, 0x80075A5C);
                                        // The second difference uses squares, f(f(P, P), B) −
                                        // f(f(Q, Q), A). The block runs only when that difference
                                        // is zero or negative, which is the signed test against 1.
                                        c.S0 = c.S0 - c.V0;
                                        if ((int)c.S0 < (int)1) {
                                            c.A0 = c.S5;
                                            c.A1 = c.S4;
                                            c.RA = 0x80030E98;
                                            Dispatcher.Call(c, m, 0x80075A5C);
                                            c.A0 = c.V0;
                                            c.A1 = c.S4 - c.S5;
                                            c.RA = 0x80030EA4;
                                            Dispatcher.Call(c, m, 0x80075A5C);
                                            c.A0 = c.V0;
                                            c.A1 = c.S3;
                                            c.A2 = 0;
                                            c.RA = 0x80030EB4;
                                            // S1 = 0x80075E90(f(f(P, Q), Q − P), S3, 0) and S0 =
                                            // 0x80075E90(second difference, 2×S3, 0). Both
                                            // 0x80081288 calls below take 6 as their second
                                            // argument.
                                            Dispatcher.Call(c, m, 0x80075E90);
                                            c.A0 = c.S0;
                                            c.A1 = c.S3 << 1;
                                            c.A2 = 0;
                                            c.S1 = c.V0;
                                            c.RA = 0x80030EC8;
                                            Dispatcher.Call(c, m, 0x80075E90);
                                            c.A0 = c.S1;
                                            c.A1 = 6;
                                            c.S0 = c.V0;
                                            c.RA = 0x80030ED8;
                                            Dispatcher.Call(c, m, 0x80081288);
                                            c.A0 = c.S0;
                                            c.A1 = c.A0;
                                            // The A2 output receives 0x80081288(S1, 6). The A0
                                            // output receives the negated 0x80075E90(f(S0, S0),
                                            // S1, 0), and that same value before negation feeds
                                            // the next 0x80081288 call.
                                            m.WriteU32(c.S6, c.V0);
                                            c.RA = 0x80030EE8;
                                            Dispatcher.Call(c, m, 0x80075A5C);
                                            c.A0 = c.V0;
                                            c.A1 = c.S1;
                                            c.A2 = 0;
                                            c.RA = 0x80030EF8;
                                            Dispatcher.Call(c, m, 0x80075E90);
                                            c.A0 = c.V0;
                                            c.A1 = 6;
                                            c.V0 = 0 - c.A0;
                                            m.WriteU32(c.S7, c.V0);
                                            c.RA = 0x80030F0C;
                                            Dispatcher.Call(c, m, 0x80081288);
                                            // The A1 output is f of the negated A2 output, read
                                            // back from memory, and that last 0x80081288 result.
                                            c.A0 = m.ReadU32(c.S6);
                                            c.A1 = c.V0;
                                            c.A0 = 0 - c.A0;
                                            c.RA = 0x80030F1C;
                                            Dispatcher.Call(c, m, 0x80075A5C);
                                            m.WriteU32(c.FP, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 52);
            c.FP = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Interpolates between the bytes a at 0x80040000+28104 and b at +28105: V0 = a + (A0 −
        /// 10)×(b − a)/245. The division is the 1121910784|39857 multiply-high, a shift by 6 and a
        /// sign correction, rounding toward zero. A0 = 10 gives a and A0 = 255 gives b; for
        /// example, with a = 20, b = 69 and A0 = 255, 245×49/245 = 49 and the result is 69.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030F50(CpuContext c, IMemory m) {
            c.V0 = 2147745792;
            c.V1 = 2147745792;
            c.A1 = (uint)m.ReadU8(c.V0 + 28104);
            c.V0 = (uint)m.ReadU8(c.V1 + 28105);
            c.A0 = c.A0 - 10;
            c.V0 = c.V0 - c.A1;
            long mul_tmp0 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)mul_tmp0;
            c.HI = (uint)(mul_tmp0 >> 32);
            c.A0 = c.LO;
            c.V0 = 1121910784;
            c.V0 = c.V0 | 39857;
            long mul_tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)mul_tmp1;
            c.HI = (uint)(mul_tmp1 >> 32);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V1 = c.HI;
            c.V0 = (uint)((int)c.V1 >> 6);
            c.V0 = c.V0 - c.A0;
            c.V0 = c.A1 + c.V0;
            return;
        }
    }
}
