/*
 * Integer helpers that work on a register context: signed 32×32 multiplies followed by right
 * shifts, a 64-bit left shift that feeds a call, a sorted-table lookup, byte-field scaling, and a
 * state update driven by two jump tables. Arguments arrive in A0–A3 and, for some methods, in the
 * word at the caller's SP + 16. Results come back in V0, with V1 as the high word for 64-bit
 * results. Two methods place a 64-bit value in A1:A0 and another in A3:A2 before they call the
 * routine at 2148032644. The two entry_ methods finish with the same register restore and 56-byte
 * stack release as gt2_main_switch_func000, so they depend on a frame laid out like its frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Forms the signed 64-bit product of A0 and A1, divides it by 2^n with n = A2 + 12, rounds
        /// toward zero and returns the low 32 bits in V0. Shift counts are masked to 5 bits, so the
        /// two-word split below is exact for n from 1 to 31. Example with A0 = -5, A1 = 1000, A2 =
        /// 0: the product -5000 shifted right gives -2, the rounding carry adds 1, and V0 = -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func2D(CpuContext c, IMemory m) {
            // HI:LO keep the whole product; the steps below rebuild the shifted value from both
            // halves because the product may not fit in 32 bits.
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 12U;
            c.A3 = 32U;
            c.A3 -= c.A2;
            c.V0 = 1U;
            // V0 becomes the mask of the n low bits that the shift discards, e.g. 0xFFF for n =
            // 12.
            c.V0 = c.V0 << (int)((int)c.A2 & 31);
            c.V0 -= 1U;
            c.A1 = c.A0 ^ c.A1;
            // An arithmetic shift of A0 XOR A1 gives all ones exactly when the operand signs
            // differ, which is when a nonzero product is negative; ANDed with the mask this is the
            // rounding bias.
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & c.V0;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & c.V0;
            c.A0 = c.A0 << (int)((int)c.A3 & 31);
            c.V1 = c.V1 >> (int)((int)c.A2 & 31);
            // V1 now holds HI:LO >> n cut to 32 bits, which on its own rounds toward minus
            // infinity.
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            // The bias added to the discarded bits carries into bit n only when the result is
            // negative and a discarded bit is set, so this is 0 or 1; in the example 3192 + 4095 =
            // 7287 gives 1.
            c.V0 = c.V0 >> (int)((int)c.A2 & 31);
            c.V0 = c.V1 + c.V0;
        }

        /// <summary>
        /// Same product and round-toward-zero shift as gt2_main_race_func2D, with n = A2 + 16,
        /// exact for A2 from -15 to 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func2E(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 16U;
            c.A3 = 32U;
            c.A3 -= c.A2;
            c.V0 = 1U;
            c.V0 = c.V0 << (int)((int)c.A2 & 31);
            c.V0 -= 1U;
            c.A1 = c.A0 ^ c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & c.V0;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & c.V0;
            c.A0 = c.A0 << (int)((int)c.A3 & 31);
            c.V1 = c.V1 >> (int)((int)c.A2 & 31);
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 >> (int)((int)c.A2 & 31);
            c.V0 = c.V1 + c.V0;
        }

        /// <summary>
        /// Same product and round-toward-zero shift as gt2_main_race_func2D, with n = A2 + 8, exact
        /// for A2 from -7 to 23.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_taskB(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 8U;
            c.A3 = 32U;
            c.A3 -= c.A2;
            c.V0 = 1U;
            c.V0 = c.V0 << (int)((int)c.A2 & 31);
            c.V0 -= 1U;
            c.A1 = c.A0 ^ c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & c.V0;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & c.V0;
            c.A0 = c.A0 << (int)((int)c.A3 & 31);
            c.V1 = c.V1 >> (int)((int)c.A2 & 31);
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 >> (int)((int)c.A2 & 31);
            c.V0 = c.V1 + c.V0;
        }

        /// <summary>
        /// Returns the signed product of A0 and A1 shifted right arithmetically by 12 as a 64-bit
        /// pair, with V0 low and V1 high, rounding toward minus infinity; A2 and A3 are left
        /// holding the raw LO and HI. Example: 8192 × 6144 = 50331648 gives V0 = 12288 and V1 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_fxpoint_multi12(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A3 = c.HI;
            c.A2 = c.LO;
            c.V0 = c.A2 >> 12;
            c.A0 = c.A3 << 20;
            // The 20 low bits of HI fill the top of V0 that the 12-bit shift of LO emptied.
            c.V0 = c.V0 | c.A0;
            c.V1 = (uint)((int)c.A3 >> 12);
        }

        /// <summary>
        /// Same as gt2_fxpoint_multi12 with a shift of 16: V0 joins the high 16 bits of LO with the
        /// low 16 bits of HI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_fxpoint_multi16(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A3 = c.HI;
            c.A2 = c.LO;
            c.V0 = c.A2 >> 16;
            c.A0 = c.A3 << 16;
            c.V0 = c.V0 | c.A0;
            c.V1 = (uint)((int)c.A3 >> 16);
        }

        /// <summary>
        /// Same as gt2_fxpoint_multi12 with a shift of 8: V0 joins LO &gt;&gt; 8 with the low 8
        /// bits of HI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_fxpoint_multi8(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A3 = c.HI;
            c.A2 = c.LO;
            c.V0 = c.A2 >> 8;
            c.A0 = c.A3 << 24;
            c.V0 = c.V0 | c.A0;
            c.V1 = (uint)((int)c.A3 >> 8);
        }

        /// <summary>
        /// Returns the signed product of A0 and A1 shifted right arithmetically by n = A2 + 12 as a
        /// 64-bit pair in V1:V0, rounding toward minus infinity. Only the low 6 bits of n count,
        /// and three cases cover n from 0 to 63.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func31(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 12U;
            c.T1 = c.HI;
            c.T0 = c.LO;
            // Shifting n left by 26 puts bit 5 of n in the sign bit with the lower five bits above
            // zero. A negative result means n is 32 to 63, and zero means n mod 64 is 0.
            c.A0 = c.A2 << 26;
            if ((int)c.A0 < 0) {
                // For n of 32 or more the low word comes only from HI shifted by n − 32, which the
                // 5-bit mask supplies, and the high word is HI's sign.
                c.V0 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
                c.V1 = (uint)((int)c.T1 >> 31);
            } else {
                if (c.A0 == 0U) {
                    // With n mod 64 equal to 0 both words pass through unchanged. The general
                    // branch would not work here, because (0 − n) & 31 is also 0 and would OR all
                    // of HI into V0.
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                } else {
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                    c.A0 = 0U - c.A2;
                    // (0 − n) & 31 equals 32 − n for n from 1 to 31 and brings HI's low n bits
                    // into the top of V0. Example: n = 12 and product 0x1_00003000 give V0 =
                    // 0x00100003 and V1 = 0.
                    c.A0 = c.T1 << (int)((int)c.A0 & 31);
                    c.V0 = c.V0 | c.A0;
                }
                c.V1 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
            }
        }

        /// <summary>
        /// Same 64-bit arithmetic shift of the product as gt2_main_race_func31, with n = A2 + 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_taskD(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 16U;
            c.T1 = c.HI;
            c.T0 = c.LO;
            c.A0 = c.A2 << 26;
            if ((int)c.A0 < 0) {
                c.V0 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
                c.V1 = (uint)((int)c.T1 >> 31);
            } else {
                if (c.A0 == 0U) {
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                } else {
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                    c.A0 = 0U - c.A2;
                    c.A0 = c.T1 << (int)((int)c.A0 & 31);
                    c.V0 = c.V0 | c.A0;
                }
                c.V1 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
            }
        }

        /// <summary>
        /// Same 64-bit arithmetic shift of the product as gt2_main_race_func31, with n = A2 + 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_taskE(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.A2 += 8U;
            c.T1 = c.HI;
            c.T0 = c.LO;
            c.A0 = c.A2 << 26;
            if ((int)c.A0 < 0) {
                c.V0 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
                c.V1 = (uint)((int)c.T1 >> 31);
            } else {
                if (c.A0 == 0U) {
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                } else {
                    c.V0 = c.T0 >> (int)((int)c.A2 & 31);
                    c.A0 = 0U - c.A2;
                    c.A0 = c.T1 << (int)((int)c.A0 & 31);
                    c.V0 = c.V0 | c.A0;
                }
                c.V1 = (uint)((int)c.T1 >> (int)((int)c.A2 & 31));
            }
        }

        /// <summary>
        /// Maps the key in A1 through a table at A0 and returns a value in V0. The table holds a
        /// 16-bit entry count at +0, a pointer to 32-bit signed keys at +4 and a pointer to 32-bit
        /// values at +8, and the keys are searched as ascending. A key at or below the first key
        /// returns the first value, a key at or above the last key returns the last value, and an
        /// exact match found by the bisection returns that entry's value. Otherwise the value and
        /// key differences around the first key above A1 go to the routine at 2148032644, and
        /// values[i−1] is added to its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_func4010(CpuContext c, IMemory m) {
            // RA and S0 live in a 24-byte frame because the last path calls out and keeps
            // values[i−1] in S0 across that call.
            c.SP -= 24U;
            m.WriteU32((c.SP + 20U), c.RA);
            m.WriteU32((c.SP + 16U), c.S0);
            c.T1 = m.ReadU32((c.A0 + 4U));
            c.V0 = (uint)m.ReadU16(c.A0);
            c.T4 = m.ReadU32((c.A0 + 8U));
            // T3 is the last index, count − 1 kept to 16 bits, and A2 is its byte offset; A2 is
            // later reused as the offset of a matched entry.
            c.T2 = c.V0 - 1U;
            c.T3 = c.T2 & 65535U;
            c.A2 = c.T3 << 2;
            c.V0 = c.A2 + c.T1;
            c.T0 = m.ReadU32(c.T1);
            c.V1 = m.ReadU32(c.V0);
            c.V0 = (uint)((int)c.T0 < (int)c.A1 ? 1 : 0);
            // keys[0] >= A1 returns the first value without any search.
            if (c.V0 == 0U) {
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                c.V0 = m.ReadU32(c.T4);
            } else {
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                // onKey is set when A1 >= keys[last]; A2 still holds the last offset, so the read
                // below returns the last value.
                bool onKey = c.V0 == 0U;
                c.A3 = 0U;
                if (!onKey) {
                    // With a last index under 4 the bisection is skipped, and the linear scan
                    // starts from 0.
                    c.V0 = (uint)((int)c.T3 < 4 ? 1 : 0);
                    if (c.V0 != 0U) {
                        c.T0 = c.T2;
                    } else {
                        c.T0 = c.T2;
                        c.V0 = c.T0 & 65535U;
                        c.V1 = c.A3 & 65535U;
                        // Bisection with lo in A3 and hi in T0, both treated as 16-bit. The
                        // midpoint becomes hi when A1 is below its key and lo when A1 is above it,
                        // so keys[lo] < A1 < keys[hi] holds throughout. The loop stops once hi −
                        // lo is under 4.
                        while (true) {
                            c.V0 = c.V0 + c.V1;
                            c.A0 = (uint)((int)c.V0 >> 1);
                            c.A2 = c.A0 << 2;
                            c.V0 = c.A2 + c.T1;
                            c.V1 = m.ReadU32(c.V0);
                            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0U) {
                                c.T0 = c.A0;
                            } else {
                                // An equal key ends the search; A2 holds mid × 4, so the value at
                                // the same index is returned.
                                if (c.A1 == c.V1) {
                                    c.A3 = c.A0;
                                    Irq.Poll(c, m);
                                    onKey = true;
                                    break;
                                }
                                c.A3 = c.A0;
                            }
                            c.V0 = c.T0 & 65535U;
                            c.V1 = c.A3 & 65535U;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                            if (c.V0 != 0U) {
                                break;
                            }
                            c.V0 = c.T0 & 65535U;
                            Irq.Poll(c, m);
                        }
                        c.V0 = c.T0 & 65535U;
                    }
                }
                if (onKey) {
                    c.V0 = c.A2 + c.T4;
                    c.V0 = m.ReadU32(c.V0);
                } else {
                    // The scan looks from lo toward hi for the first key greater than A1, and
                    // falls back to index hi, whose key exceeds A1. Because keys[lo] < A1, the
                    // index i found is at least lo + 1, so the reads at i − 1 below stay inside
                    // the table.
                    c.V1 = c.A3;
                    c.A0 = c.V1 & 65535U;
                    c.A2 = c.T0 & 65535U;
                    c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
                    if (c.V0 == 0U) {
                        c.V0 = c.V1 & 65535U;
                    } else {
                        c.V0 = c.V1 & 65535U;
                        c.V0 = c.A0 << 2;
                        while (true) {
                            c.V0 = c.V0 + c.T1;
                            c.V0 = m.ReadU32(c.V0);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0U) {
                                c.V0 = c.V1 & 65535U;
                                break;
                            }
                            c.V0 = c.V1 & 65535U;
                            c.V1 = c.V1 + 1U;
                            c.A0 = c.V1 & 65535U;
                            c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
                            if (c.V0 == 0U) {
                                break;
                            }
                            c.V0 = c.A0 << 2;
                            Irq.Poll(c, m);
                        }
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V1 & 65535U;
                    }
                    // Example: keys {0, 100, 200}, values {0, 50, 80} and A1 = 150 give i = 2, S0
                    // = 50, a value step of 30, a key offset of 50 with product 1500, and a key
                    // span of 100.
                    c.V0 = c.V0 << 2;
                    c.A0 = c.V0 + c.T1;
                    c.V0 = c.V0 + c.T4;
                    c.S0 = m.ReadU32((c.V0 - 4U));
                    c.V0 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.A0 - 4U));
                    c.V0 = c.V0 - c.S0;
                    c.V1 = c.A1 - c.T0;
                    // The value step times the key offset goes out as a 64-bit pair in A1:A0, with
                    // the sign-extended key span in A3:A2; S0 is then added to the V0 that the
                    // call returns.
                    long full = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)full;
                    c.HI = (uint)(full >> 32);
                    c.V1 = m.ReadU32(c.A0);
                    c.V0 = c.V1 - c.T0;
                    c.A2 = c.V0;
                    c.A1 = c.HI;
                    c.A0 = c.LO;
                    c.A3 = (uint)((int)c.V0 >> 31);
                    c.RA = 2147966588U;
                    Dispatcher.Call(c, m, 2148032644U);
                    c.V0 = c.V0 + c.S0;
                }
            }
            c.RA = m.ReadU32((c.SP + 20U));
            c.S0 = m.ReadU32((c.SP + 16U));
            c.SP += 24U;
        }

        /// <summary>
        /// Sign-extends A0 to 64 bits and shifts it left by n = A2 + 12 into A1:A0. A1,
        /// sign-extended, goes into A3:A2, and both pairs are passed to the routine at 2148032644,
        /// so V0 and V1 are whatever that routine leaves. Example: A0 = 3, A2 = 0 gives A1:A0 =
        /// 0:12288.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_switch_func002(CpuContext c, IMemory m) {
            c.SP -= 24U;
            c.V0 = c.A0;
            c.T0 = c.A1;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T1 = (uint)((int)c.T0 >> 31);
            c.A2 += 12U;
            c.A3 = c.A2 << 26;
            // There are three cases. If bit 5 of n is set, the shifted low word becomes the high
            // word. If n mod 64 is 0, both words are kept. Otherwise the top n bits of the low
            // word move into the high word.
            if ((int)c.A3 < 0) {
                c.A1 = c.V0 << (int)((int)c.A2 & 31);
                c.A0 = 0U;
            } else {
                if (c.A3 == 0U) {
                    c.A1 = c.V1 << (int)((int)c.A2 & 31);
                } else {
                    c.A1 = c.V1 << (int)((int)c.A2 & 31);
                    c.A3 = 0U - c.A2;
                    c.A3 = c.V0 >> (int)((int)c.A3 & 31);
                    c.A1 = c.A1 | c.A3;
                }
                c.A0 = c.V0 << (int)((int)c.A2 & 31);
            }
            // T0 and T1 kept the second argument and its sign before A1 was overwritten with the
            // shifted high word.
            c.A2 = c.T0;
            // RA is saved in the 24-byte frame because the call replaces it.
            m.WriteU32((c.SP + 16U), c.RA);
            c.A3 = c.T1;
            c.RA = 2147966696U;
            Dispatcher.Call(c, m, 2148032644U);
            c.RA = m.ReadU32((c.SP + 16U));
            c.SP += 24U;
        }

        /// <summary>
        /// Adds the signed 64-bit products A0 × A1 and A2 × A3, divides the sum by 2^n with n = 12
        /// plus the word at the caller's SP + 16, rounds toward zero and returns the 64-bit result
        /// in V1:V0. Example with n = 12: 1000 × 3 + (−8000) × 1 = −5000; a bias of 4095 makes it
        /// −905, which shifts to −1 rather than the −2 of a plain shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func32(CpuContext c, IMemory m) {
            long full = (long)(int)c.A0 * (long)(int)c.A1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.V1 = c.HI;
            c.V0 = c.LO;
            long full2 = (long)(int)c.A2 * (long)(int)c.A3;
            c.LO = (uint)full2;
            c.HI = (uint)(full2 >> 32);
            c.SP -= 8U;
            // Once the 8-byte frame is taken, SP + 24 is the word at the caller's SP + 16.
            c.T0 = m.ReadU32((c.SP + 24U));
            c.T3 = c.HI;
            c.T2 = c.LO;
            m.WriteU32(c.SP, c.T2);
            m.WriteU32((c.SP + 4U), c.T3);
            c.A2 = c.V0 + c.T2;
            // A carry out of the low-word add shows up as the unsigned sum being smaller than an
            // addend, and it is added into the high word.
            c.A0 = (uint)(c.A2 < c.T2 ? 1 : 0);
            c.A3 = c.V1 + c.T3;
            c.A3 = c.A3 + c.A0;
            // A negative sum gets 2^n − 1 added, sign-extended into V1, so that the arithmetic
            // shift rounds toward zero; a non-negative sum is shifted unchanged.
            if ((int)c.A3 >= 0) {
                c.V0 = c.T0 + 12U;
            } else {
                c.V0 = c.T0 + 12U;
                c.A1 = c.T0 + 12U;
                c.A0 = 1U;
                c.A0 = c.A0 << (int)((int)c.A1 & 31);
                c.A0 -= 1U;
                c.V0 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 31);
                c.A2 = c.A2 + c.V0;
                c.A0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                c.A3 = c.A3 + c.V1;
                c.A3 = c.A3 + c.A0;
                c.V0 = c.T0 + 12U;
            }
            // A3:A2 is shifted right by n using the same three cases as gt2_main_race_func31.
            c.A0 = c.V0 << 26;
            if ((int)c.A0 < 0) {
                c.T2 = (uint)((int)c.A3 >> (int)((int)c.V0 & 31));
                c.T3 = (uint)((int)c.A3 >> 31);
            } else {
                if (c.A0 == 0U) {
                    c.T2 = c.A2 >> (int)((int)c.V0 & 31);
                } else {
                    c.T2 = c.A2 >> (int)((int)c.V0 & 31);
                    c.A0 = 0U - c.V0;
                    c.A0 = c.A3 << (int)((int)c.A0 & 31);
                    c.T2 = c.T2 | c.A0;
                }
                c.T3 = (uint)((int)c.A3 >> (int)((int)c.V0 & 31));
            }
            c.V0 = c.T2;
            c.V1 = c.T3;
            c.SP += 8U;
        }

        /// <summary>
        /// Reads three unsigned bytes x, y and z from the record at A0: offsets 105, 107 and 103
        /// when A1 is nonzero, or 104, 106 and 102 when it is zero. A scaled x goes to the 16-bit
        /// slot at A3, and that times y, scaled, goes to the slot whose address is at the caller's
        /// SP + 16. Adding a scaled z to the second result gives the value written to A2 and
        /// returned in V0, sign-extended from 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_switch_func001(CpuContext c, IMemory m) {
            if (c.A1 != 0U) {
                c.V1 = 274857984U;
                c.A1 = (uint)m.ReadU8(c.A0 + 105U);
                c.T1 = (uint)m.ReadU8(c.A0 + 107U);
                c.T0 = (uint)m.ReadU8(c.A0 + 103U);
                c.V1 = c.V1 | 19923U;
            } else {
                c.V1 = 274857984U;
                c.A1 = (uint)m.ReadU8(c.A0 + 104U);
                c.T1 = (uint)m.ReadU8(c.A0 + 106U);
                c.T0 = (uint)m.ReadU8(c.A0 + 102U);
                c.V1 = c.V1 | 19923U;
            }
            // x becomes x × 5 × 8192 + 20480; e.g. x = 2 gives 102400.
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 13;
            c.V0 = c.V0 + 20480U;
            // Each scaling takes the high word of a signed product with a constant, shifts it
            // right arithmetically and subtracts the operand's sign word, which adds 1 for
            // negative operands so results round toward zero; for the byte-derived first operand
            // the sign word is 0.
            long full = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)full;
            c.HI = (uint)(full >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.A1 = (uint)((int)c.V1 >> 6);
            c.A1 = c.A1 - c.V0;
            // The first result is cut to 16 bits and sign-extended before it is multiplied by y.
            c.V1 = c.A1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            long full2 = (long)(int)c.V1 * (long)(int)c.T1;
            c.LO = (uint)full2;
            c.HI = (uint)(full2 >> 32);
            c.V1 = c.LO;
            c.V0 = 1717960704U;
            c.V0 = c.V0 | 26215U;
            long full3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)full3;
            c.HI = (uint)(full3 >> 32);
            // z becomes z × 127 × 8192.
            c.A0 = c.T0 << 7;
            c.A0 = c.A0 - c.T0;
            c.A0 = c.A0 << 13;
            c.T1 = c.HI;
            c.V0 = 1759182848U;
            c.V0 = c.V0 | 35757U;
            long full4 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)full4;
            c.HI = (uint)(full4 >> 32);
            m.WriteU16(c.A3, (ushort)c.A1);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = (uint)((int)c.T1 >> 3);
            c.V0 = c.V0 - c.V1;
            // No frame is taken here, so SP + 16 is still the caller's outgoing slot holding the
            // second output address.
            c.V1 = m.ReadU32((c.SP + 16U));
            c.A0 = (uint)((int)c.A0 >> 31);
            m.WriteU16(c.V1, (ushort)c.V0);
            c.T0 = c.HI;
            c.V1 = (uint)((int)c.T0 >> 13);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            m.WriteU16(c.A2, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
        }

        /// <summary>
        /// Clears the 16-bit outputs at A3 and at the address at the caller's SP + 16. It then
        /// picks a case from the byte at A0 + 138 through a five-entry jump table and writes byte
        /// codes through A1 and A2 and 16-bit values through the two output pointers. V0 returns
        /// the byte at A1, and a selector of 5 or more skips the table, leaving that byte as found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_switch_func000(CpuContext c, IMemory m) {
            c.SP -= 56U;
            m.WriteU32((c.SP + 44U), c.S5);
            // S5 is read after SP drops by 56, so SP + 72 is the caller's SP + 16.
            c.S5 = m.ReadU32((c.SP + 72U));
            m.WriteU32((c.SP + 36U), c.S3);
            c.S3 = c.A0;
            m.WriteU32((c.SP + 32U), c.S2);
            c.S2 = c.A1;
            m.WriteU32((c.SP + 28U), c.S1);
            c.S1 = c.A3;
            m.WriteU32((c.SP + 48U), c.RA);
            m.WriteU32((c.SP + 40U), c.S4);
            m.WriteU32((c.SP + 24U), c.S0);
            m.WriteU16(c.S1, (ushort)0);
            m.WriteU16(c.S5, (ushort)0);
            c.V1 = (uint)m.ReadU8(c.S3 + 138U);
            c.V0 = (uint)(c.V1 < 5U ? 1 : 0);
            if (c.V0 == 0U) {
                c.S4 = c.A2;
            } else {
                c.S4 = c.A2;
                // Each table word at 2148073472 − 1216 + selector × 4 is a code address, matched
                // against the cases below.
                c.V0 = 2148073472U;
                c.V0 = c.V0 - 1216U;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // An address without a case here is dispatched, and the method returns at once
                // without the restore at its end.
                switch (c.V0) {
                    case 2147967196U:
                        c.V0 = 1U;
                        m.WriteU8(c.S2, (byte)0);
                        m.WriteU8(c.S4, (byte)c.V0);
                        break;
                    case 2147967212U:
                        c.V0 = 1U;
                        m.WriteU8(c.S2, (byte)c.V0);
                        m.WriteU8(c.S4, (byte)0);
                        break;
                    case 2147967220U:
                        // The byte at A0 + 281, shifted left by 12, is scaled by a multiply-high
                        // and an arithmetic shift of 5 and stored at A3; the byte at A2 is set to
                        // 1.
                        c.V1 = 1374355456U;
                        c.V0 = (uint)m.ReadU8(c.S3 + 281U);
                        c.V1 = c.V1 | 34079U;
                        c.V0 = c.V0 << 12;
                        long full = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)full;
                        c.HI = (uint)(full >> 32);
                        c.S0 = (uint)m.ReadU8(c.S3 + 81U);
                        c.T0 = c.HI;
                        c.V0 = (uint)((int)c.T0 >> 5);
                        m.WriteU16(c.S1, (ushort)c.V0);
                        c.V0 = 1U;
                        m.WriteU8(c.S4, (byte)c.V0);
                        // The byte at 2148204544 − 3536 goes in A0 to the routine at 2147880596.
                        // Its V0 is then used as a pointer: bit 2 of the 16-bit field at +8
                        // decides whether the mode read from A0 + 81 is overridden.
                        c.V0 = 2148204544U;
                        c.A0 = (uint)m.ReadU8(c.V0 - 3536U);
                        c.RA = 2147967280U;
                        Dispatcher.Call(c, m, 2147880596U);
                        c.V0 = (uint)m.ReadU16(c.V0 + 8U);
                        c.V0 = c.V0 & 4U;
                        // With the bit set the mode in S0 becomes 4, and original modes 0, 1 and 3
                        // also replace the value at A3 with 2048; mode 2 and modes above 3 keep
                        // the scaled value. With the bit clear the mode stays as read.
                        if (c.V0 == 0U) {
                            c.V0 = 2U;
                        } else {
                            c.V0 = 2U;
                            if (c.S0 == c.V0) {
                                c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                                bool writeLimit;
                                if (c.V0 != 0U) {
                                    c.V0 = 3U;
                                    // S0 is a zero-extended byte, so this holds for 0 and 1, and
                                    // mode 2 was taken by the branch above.
                                    writeLimit = (int)c.S0 >= 0;
                                } else {
                                    c.V0 = 3U;
                                    writeLimit = c.S0 == c.V0;
                                }
                                c.S0 = 4U;
                                if (writeLimit) {
                                    c.V0 = 2048U;
                                    m.WriteU16(c.S1, (ushort)c.V0);
                                }
                            }
                            c.S0 = 4U;
                        }
                        // A mode of 5 or more leaves the switch with only the earlier stores.
                        // Otherwise the table at 2148073472 − 1192 chooses a case below, and each
                        // case writes a code from 2 to 6 to the byte at A1.
                        c.V0 = (uint)(c.S0 < 5U ? 1 : 0);
                        if (c.V0 == 0U) {
                            c.V0 = 2148073472U;
                            break;
                        }
                        c.V0 = 2148073472U;
                        c.V0 = c.V0 - 1192U;
                        c.V1 = c.S0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = m.ReadU32(c.V1);
                        switch (c.V0) {
                            case 2147967392U:
                                c.V0 = 2U;
                                m.WriteU8(c.S2, (byte)c.V0);
                                m.WriteU8(c.S4, (byte)0);
                                break;
                            case 2147967408U:
                                c.V0 = 3U;
                                m.WriteU8(c.S2, (byte)c.V0);
                                break;
                            case 2147967416U:
                                c.V0 = 4U;
                                m.WriteU8(c.S2, (byte)c.V0);
                                // If the byte at A0 + 281 is 50 or more, the value at A3 becomes
                                // 4096; the second output gets 3136 either way.
                                c.V0 = (uint)m.ReadU8(c.S3 + 281U);
                                c.V0 = (uint)(c.V0 < 50U ? 1 : 0);
                                if (c.V0 != 0U) {
                                    c.V0 = 3136U;
                                } else {
                                    c.V0 = 3136U;
                                    c.V0 = 4096U;
                                    m.WriteU16(c.S1, (ushort)c.V0);
                                    c.V0 = 3136U;
                                }
                                m.WriteU16(c.S5, (ushort)c.V0);
                                break;
                            case 2147967464U:
                                c.V0 = 5U;
                                // The sign-extended value at A3 goes in A0, with 11380 in A1 and 0
                                // in A2, to the routine at 2147966608, and the low 16 bits of its
                                // V0 replace the value at A3.
                                c.A1 = 11380U;
                                m.WriteU8(c.S2, (byte)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.S1);
                                c.A2 = 0U;
                                c.RA = 2147967488U;
                                Dispatcher.Call(c, m, 2147966608U);
                                m.WriteU16(c.S1, (ushort)c.V0);
                                c.V0 = 5880U;
                                m.WriteU16(c.S5, (ushort)c.V0);
                                break;
                            case 2147967504U:
                                c.V0 = 6U;
                                m.WriteU8(c.S2, (byte)c.V0);
                                break;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // V0 gets the byte at A1 as last written, and the saved registers come back from the
            // slots at SP + 24 to SP + 48.
            c.V0 = (uint)m.ReadU8(c.S2);
            c.RA = m.ReadU32((c.SP + 48U));
            c.S5 = m.ReadU32((c.SP + 44U));
            c.S4 = m.ReadU32((c.SP + 40U));
            c.S3 = m.ReadU32((c.SP + 36U));
            c.S2 = m.ReadU32((c.SP + 32U));
            c.S1 = m.ReadU32((c.SP + 28U));
            c.S0 = m.ReadU32((c.SP + 24U));
            c.SP += 56U;
        }

        /// <summary>
        /// Writes 0 to the byte at S2 and 1 to the byte at S4, the same stores as the first case of
        /// gt2_main_switch_func000, and returns the byte at S2 in V0. It then restores RA and S0–S5
        /// from SP + 24 to SP + 48 and releases 56 bytes, so S2, S4 and SP must be as
        /// gt2_main_switch_func000 set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800760DC(CpuContext c, IMemory m) {
            c.V0 = 1U;
            m.WriteU8(c.S2, (byte)0);
            m.WriteU8(c.S4, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S2);
            c.RA = m.ReadU32((c.SP + 48U));
            c.S5 = m.ReadU32((c.SP + 44U));
            c.S4 = m.ReadU32((c.SP + 40U));
            c.S3 = m.ReadU32((c.SP + 36U));
            c.S2 = m.ReadU32((c.SP + 32U));
            c.S1 = m.ReadU32((c.SP + 28U));
            c.S0 = m.ReadU32((c.SP + 24U));
            c.SP += 56U;
        }

        /// <summary>
        /// Writes 1 to the byte at S2 and 0 to S4, like the second case of gt2_main_switch_func000,
        /// returns the byte at S2, and ends with the same restore as entry_800760DC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800760EC(CpuContext c, IMemory m) {
            c.V0 = 1U;
            m.WriteU8(c.S2, (byte)c.V0);
            m.WriteU8(c.S4, (byte)0);
            c.V0 = (uint)m.ReadU8(c.S2);
            c.RA = m.ReadU32((c.SP + 48U));
            c.S5 = m.ReadU32((c.SP + 44U));
            c.S4 = m.ReadU32((c.SP + 40U));
            c.S3 = m.ReadU32((c.SP + 36U));
            c.S2 = m.ReadU32((c.SP + 32U));
            c.S1 = m.ReadU32((c.SP + 28U));
            c.S0 = m.ReadU32((c.SP + 24U));
            c.SP += 56U;
        }
    }
}
