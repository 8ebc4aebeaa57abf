/*
 * Six routines that work on CpuContext registers and IMemory, taking arguments in A0-A3 and
 * returning in V0. All of them read the shared pointer stored at 2149384192 - 31384. The word at
 * +8 + 4·k of that pointer points to a record: a word count at +0, then that many 40-byte entries.
 * func_80035C48 finds the two consecutive entries whose signed word +20 brackets a value.
 * func_80035D68 and func_800360C8 reach it through Dispatcher.Call(2147703880), passing
 * out-pointers in A3 and at SP+16. func_80035B68 reaches func_80035948 the same way through
 * 2147703112; func_800358E0 stands alone.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Takes a row number in A0 and scans that five-byte row. It returns in V0 the first signed
        /// byte whose record pointer (shared pointer + 8 + byte·4) is nonzero, or 4294967295 (-1)
        /// if all five are null. A1 ends one past the matching column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800358E0(CpuContext c, IMemory m) {
            c.V0 = c.A0 < (uint)7 ? 1u : 0u;
            if (c.V0 != 0) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                c.A0 = 6u;
            }
            c.V0 = 2147745792u;
            c.A3 = c.V0 + 28116u;
            // A0 becomes row·5 (shift by 2, plus itself), the byte offset of the row in the table
            // at 2147745792 + 28116.
            c.V0 = c.A0 << 2;
            c.A0 = c.V0 + c.A0;
            c.V0 = 2149384192u;
            c.A2 = m.ReadU32(c.V0 - 31384u);
            while (true) {
                c.V0 = (uint)((int)c.A1 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.A1 + c.A0;
                    goto L0;
                }
                c.V0 = c.A1 + c.A0;
                c.V0 = c.V0 + c.A3;
                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0u);
                c.V0 = c.V1 << 2;
                c.V0 = c.A2 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 8u);
                if (c.V0 != 0) {
                    break;
                }
                c.A1 = c.A1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 1u;
            c.V0 = c.V1;
            return;
            L0: ;
            c.V0 = 4294967295u;
        }

        /// <summary>
        /// Uses the object in A0 and the entry index in A1. It scales a per-entry short by the
        /// object's word +48 and may scale it again by an average. The value then goes through
        /// 2147965940 and 2148032644, and is converted and offset through a per-object record. V0
        /// returns the result, limited by object word +836 and the floor 22760.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035948(CpuContext c, IMemory m) {
            // The 32-byte frame saves RA and S0-S2, which are restored from the same slots before
            // return.
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V1 = 2149384192u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint)m.ReadU8(c.S1 + 1929u);
            c.V1 = m.ReadU32(c.V1 - 31384u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 8u);
            c.V1 = c.S2 << 2;
            c.V1 = c.V1 + c.S2;
            c.V1 = c.V1 << 3;
            c.S0 = c.V0 + 4u;
            c.V1 = c.V1 + c.S0;
            // Entry byte +18, sign-extended and doubled, indexes a short array at object +840. Its
            // product with object word +48 is formed as a 64-bit LO/HI pair. Only LO is used,
            // shifted right 8 arithmetically.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 18u);
            c.A3 = m.ReadU32(c.S1 + 48u);
            c.V0 = c.V0 << 1;
            c.V0 = c.S1 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 840u);
            { long a = (long)(int)c.V0 * (long)(int)c.A3; c.LO = (uint)a; c.HI = (uint)(a >> 32); }
            c.A0 = m.ReadU32(c.V1 + 24u);
            c.V0 = 2147745792u;
            // The word at 2147745792 + 28488 gates the averaging step. When that word is zero, or
            // bit 16 of object byte +1933 is set, the shifted product is used as is.
            c.V0 = m.ReadU32(c.V0 + 28488u);
            c.T1 = c.LO;
            if (c.V0 == 0) {
                c.A3 = (uint)((int)c.T1 >> 8);
            } else {
                c.A3 = (uint)((int)c.T1 >> 8);
                c.V0 = (uint)m.ReadU8(c.S1 + 1933u);
                c.V0 = c.V0 & 16u;
                if (c.V0 != 0) {
                    c.A2 = 0u;
                } else {
                    c.A2 = 0u;
                    c.T0 = c.A2;
                    c.A1 = c.S1;
                    // Sums the 16-bit values at +1176 of four 104-byte blocks inside the object.
                    while (true) {
                        c.V0 = (uint)m.ReadU16(c.A1 + 1176u);
                        c.A1 = c.A1 + 104u;
                        c.A2 = c.A2 + 1u;
                        c.V1 = c.T0 + c.V0;
                        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T0 = c.V1;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.T0 = c.V1;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 18);
                    { long a = (long)(int)c.V0 * (long)(int)c.A3; c.LO = (uint)a; c.HI = (uint)(a >> 32); }
                    c.T1 = c.LO;
                    c.A3 = (uint)((int)c.T1 >> 12);
                }
            }
            if ((int)c.A0 >= 0) {
                c.A1 = c.A3;
                c.RA = 2147703328u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
                // The entry address is rebuilt because V1 is not kept across the call.
                c.V1 = c.S2 << 2;
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.S0;
                c.T0 = m.ReadU32(c.V1 + 32u);
                if ((int)c.T0 >= 0) {
                    c.A3 = c.V0;
                    goto L0;
                }
                c.A3 = c.V0;
                c.A0 = c.A3;
                // A0:A1 becomes the call result shifted left 12 as a sign-extended 64-bit pair.
                // The high word is the sign shifted up, ORed with the top 12 bits of the low word.
                c.A1 = (uint)((int)c.A3 >> 31);
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 12624u;
                c.V0 = c.T0 & 4095u;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 0u);
                c.A1 = c.A1 << 12;
                c.V1 = c.A0 >> 20;
                c.A1 = c.A1 | c.V1;
                c.A0 = c.A0 << 12;
                c.V0 = c.V0 + 4096u;
            } else {
                c.A0 = 0u - c.A0;
                c.A1 = c.A3;
                c.RA = 2147703428u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
                c.V1 = c.S2 << 2;
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.S0;
                c.T0 = m.ReadU32(c.V1 + 32u);
                if ((int)c.T0 <= 0) {
                    c.A3 = c.V0;
                    goto L0;
                }
                c.A3 = c.V0;
                c.A0 = c.A3;
                c.A1 = (uint)((int)c.A3 >> 31);
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 12624u;
                c.V0 = c.T0 & 4095u;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.V0 + 0u);
                c.V0 = 4096u;
                c.V0 = c.V0 - c.V1;
            }
            // The adjustment goes sign-extended to 2148032644 as the second 64-bit pair. The V0 it
            // returns replaces A3.
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.RA = 2147703528u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148032644u);
            c.A3 = c.V0;
            L0: ;
            c.A0 = c.A3;
            // Object byte +29 selects a 40-byte record in the array at 2149384192 - 31088. That
            // record's short +2 and word +4 are used after the call to 2148012680.
            c.V0 = (uint)m.ReadU8(c.S1 + 29u);
            c.A1 = 6u;
            c.S0 = c.V0 << 2;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 << 3;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 31088u;
            c.S0 = c.S0 + c.V0;
            c.RA = 2147703572u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148012680u);
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 2u);
            c.A1 = c.V0;
            c.RA = 2147703584u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
            c.V1 = m.ReadU32(c.S0 + 4u);
            c.A0 = m.ReadU32(c.S1 + 836u);
            c.V1 = c.V0 + c.V1;
            // The cap is checked first: if object word +836 is below the sum, +836 is returned.
            // Only otherwise is the sum raised to at least 22760. Example with +836 = 30000: 40000
            // gives 30000, 25000 stays, and 10000 becomes 22760.
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 22760 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 22760 ? 1 : 0);
                c.V1 = c.A0;
                goto L1;
            }
            if (c.V0 != 0) {
                c.V1 = 22760u;
            }
            L1: ;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = c.V1;
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Advances per-object state. It moves byte +1932 into +1931 and word +1940 into +1936. It
        /// then reloads +1932 from byte +0 of the entry indexed by byte +1930 and refreshes +1940.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035B68(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V1 = 2149384192u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = (uint)m.ReadU8(c.S0 + 1929u);
            c.V1 = m.ReadU32(c.V1 - 31384u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = m.ReadU32(c.V1 + 8u);
            c.V1 = (uint)m.ReadU8(c.S0 + 1932u);
            c.V0 = m.ReadU32(c.S0 + 1940u);
            // Word +0 of the record is the entry count, kept in A2 for the later comparisons.
            c.A2 = m.ReadU32(c.A0 + 0u);
            c.A1 = c.S0;
            m.WriteU8(c.S0 + 1931u, (byte)c.V1);
            c.V1 = (uint)m.ReadU8(c.S0 + 1930u);
            c.A0 = c.A0 + 4u;
            // An index equal to the count is past the end, so the last entry (count·40 - 40 from
            // the entry base) is read instead. Other indexes read their own entry.
            if (c.V1 == c.A2) {
                m.WriteU32(c.S0 + 1936u, c.V0);
            } else {
                m.WriteU32(c.S0 + 1936u, c.V0);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)m.ReadU8(c.V0 + 0u);
                m.WriteU8(c.S0 + 1932u, (byte)c.V0);
                goto L0;
            }
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)m.ReadU8(c.V0 - 40u);
            m.WriteU8(c.S0 + 1932u, (byte)c.V0);
            L0: ;
            c.V0 = (uint)m.ReadU8(c.S0 + 1932u);
            // A byte value of 0 copies object word +836 into +1940, and values 1 and 2 fetch it
            // from func_80035948. Values of 3 and above leave +1940 unchanged, equal to the copy
            // already saved in +1936.
            if (c.V0 == 0) {
                c.V0 = m.ReadU32(c.A1 + 836u);
                m.WriteU32(c.S0 + 1940u, c.V0);
            } else {
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                    if (c.V0 != 0) {
                        // The entry index passed to func_80035948 is byte +1930, stepped back by
                        // one when it equals the count.
                        c.A1 = (uint)m.ReadU8(c.S0 + 1930u);
                        if (c.A1 == c.A2) {
                            c.A1 = c.A1 - 1u;
                        }
                        c.A0 = c.S0;
                        c.RA = 2147703860u;
                        // 2147703112 is the address in func_80035948's name. A0 is this object,
                        // and the V0 result goes to +1940.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147703112u);
                        m.WriteU32(c.S0 + 1940u, c.V0);
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Takes record slot A0, start index A1, value A2, and out-pointers in A3 and in the
        /// caller's SP+16 slot. It finds consecutive entries whose signed word +20 brackets the
        /// value. The lower index goes through the SP+16 pointer and the upper through A3, and V0
        /// returns 0-3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035C48(CpuContext c, IMemory m) {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 31384u);
            c.A0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = m.ReadU32(c.V0 + 8u);
            // This routine does not move SP, so SP+16 is the caller's fifth-argument slot holding
            // the second out-pointer.
            c.T3 = m.ReadU32(c.SP + 16u);
            c.T2 = c.V1 + 4u;
            c.V0 = m.ReadU32(c.T2 + 20u);
            c.V1 = m.ReadU32(c.V1 + 0u);
            // A value below entry 0's +20 returns 1 through L0, with the pair (count-1, 0).
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 1u;
                goto L1;
            }
            c.V0 = 1u;
            L0: ;
            c.V1 = c.V1 - 1u;
            m.WriteU32(c.T3 + 0u, c.V1);
            m.WriteU32(c.A3 + 0u, 0u);
            return;
            L1: ;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.T2;
            // count·40 + base - 20 is field +20 of the last entry. A value at or above it returns
            // 2 with the same (count-1, 0) pair, so only values between the first and last are
            // searched.
            c.V0 = m.ReadU32(c.V0 - 20u);
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.T1 = 0u;
                goto L3;
            }
            c.T1 = 0u;
            c.V0 = 2u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L0;
            L2: ;
            m.WriteU32(c.T3 + 0u, c.T0);
            m.WriteU32(c.A3 + 0u, c.A0);
            return;
            L3: ;
            while (true) {
                c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.T1 & 1u;
                    break;
                }
                c.V0 = c.T1 & 1u;
                if (c.V0 == 0) {
                    c.A1 = c.A1 - c.T1;
                } else {
                    c.A1 = c.A1 + c.T1;
                }
                c.A0 = c.A1;
                // The candidate is wrapped once into 0..count-1 by adding or subtracting the
                // count. A1 itself keeps the unwrapped running value.
                if ((int)c.A0 >= 0) {
                    c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                    c.A0 = c.A0 + c.V1;
                    goto L4;
                }
                if (c.V0 == 0) {
                    c.A0 = c.A0 - c.V1;
                }
                L4: ;
                // Candidate 0 is skipped because the pair (last, 0) was settled by the two checks
                // above.
                if (c.A0 == 0) {
                    c.T0 = c.A0 - 1u;
                } else {
                    c.T0 = c.A0 - 1u;
                    if ((int)c.T0 >= 0) {
                        c.V0 = c.T0 << 2;
                    } else {
                        c.V0 = c.T0 << 2;
                        c.T0 = c.T0 + c.V1;
                        c.V0 = c.T0 << 2;
                    }
                    c.V0 = c.V0 + c.T0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = m.ReadU32(c.V0 + 20u);
                    // A match needs entry[A0-1].+20 <= value < entry[A0].+20, compared signed.
                    // Example: +20 values 0, 100, 200, 300 (count 4), value 150, start 2. The
                    // first try has A0 = 2 and 100 <= 150 < 200, so it returns 3 with lower 1 and
                    // upper 2.
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A0 << 2;
                    } else {
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = m.ReadU32(c.V0 + 20u);
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 3u;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            goto L2;
                        }
                        c.V0 = 3u;
                    }
                }
                c.T1 = c.T1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = 0u;
        }

        /// <summary>
        /// Takes record slot A0, start index A1 and value A2. It wraps the value into one period,
        /// brackets it with func_80035C48, and writes two outputs through A3 and through the
        /// pointer in the caller's SP+16 slot. It returns 1 when the outputs are written and 0 when
        /// the search fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035D68(CpuContext c, IMemory m) {
            // The 72-byte frame saves RA, FP and S0-S7. SP+24 and SP+28 are zeroed to receive the
            // upper and lower entry indexes.
            c.SP = c.SP - 72u;
            c.T0 = c.A0;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A2;
            m.WriteU32(c.SP + 64u, c.FP);
            c.FP = c.A3;
            // S1 is the period: word +0 of the structure pointed to by word +16 at 2148204544 -
            // 27392 + 46388.
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 27392u;
            c.V0 = 46388u;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 31384u);
            c.V1 = c.T0 << 2;
            m.WriteU32(c.SP + 68u, c.RA);
            m.WriteU32(c.SP + 60u, c.S7);
            m.WriteU32(c.SP + 56u, c.S6);
            m.WriteU32(c.SP + 52u, c.S5);
            m.WriteU32(c.SP + 48u, c.S4);
            m.WriteU32(c.SP + 44u, c.S3);
            m.WriteU32(c.SP + 40u, c.S2);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, 0u);
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU32(c.V0 + 8u);
            c.V1 = m.ReadU32(c.A0 + 16u);
            c.S1 = m.ReadU32(c.V1 + 0u);
            // Wraps the value once: a negative value gets S1 added, and one at or above S1 gets S1
            // subtracted. Example: with a period of 1000, -50 becomes 950 and 1200 becomes 200.
            if ((int)c.S0 >= 0) {
                c.S2 = c.V0 + 4u;
            } else {
                c.S2 = c.V0 + 4u;
                c.S0 = c.S0 + c.S1;
                goto L0;
            }
            c.V0 = (uint)((int)c.S0 < (int)c.S1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.SP + 28u;
                goto L1;
            }
            c.V0 = c.SP + 28u;
            c.S0 = c.S0 - c.S1;
            L0: ;
            c.V0 = c.SP + 28u;
            L1: ;
            m.WriteU32(c.SP + 16u, c.V0);
            c.A0 = c.T0;
            c.A2 = c.S0;
            c.A3 = c.SP + 24u;
            c.RA = 2147704336u;
            // 2147703880 is the address in func_80035C48's name. A1 passes through as the start
            // index, and the two index slots are passed via A3 and SP+16.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147703880u);
            c.V1 = c.V0;
            c.V0 = 2u;
            // Result 3 uses the offset from the lower entry and the plain span (L3). Results 1 and
            // 2 have the pair (last, 0), so the span is upper + period - lower; result 1 also adds
            // the period to the value. Any other result returns 0 without writing the outputs.
            if (c.V1 != c.V0) {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.A1 = c.S0 + c.S1;
                        goto L2;
                    }
                    c.A1 = c.S0 + c.S1;
                    c.V0 = 0u;
                    goto L7;
                }
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    goto L3;
                }
                c.V0 = 0u;
                goto L7;
                L2: ;
                c.V0 = m.ReadU32(c.SP + 28u);
                c.A0 = m.ReadU32(c.SP + 24u);
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.S2;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S2;
                c.V1 = m.ReadU32(c.V1 + 20u);
                c.V0 = m.ReadU32(c.V0 + 20u);
                c.A2 = c.A1 - c.V1;
            } else {
                c.V0 = m.ReadU32(c.SP + 28u);
                c.A0 = m.ReadU32(c.SP + 24u);
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.S2;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S2;
                c.V1 = m.ReadU32(c.V1 + 20u);
                c.V0 = m.ReadU32(c.V0 + 20u);
                c.A2 = c.S0 - c.V1;
            }
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 - c.V1;
            goto L4;
            L3: ;
            c.V0 = m.ReadU32(c.SP + 28u);
            c.A0 = m.ReadU32(c.SP + 24u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.S2;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S2;
            c.V1 = m.ReadU32(c.V1 + 20u);
            c.V0 = m.ReadU32(c.V0 + 20u);
            c.A2 = c.S0 - c.V1;
            c.V0 = c.V0 - c.V1;
            L4: ;
            // The offset, shifted left 12 as a signed 64-bit pair in A0:A1, and the span,
            // sign-extended in A2:A3, go to 2148032644; its V0 is kept in S0 and S7. Example:
            // lower +20 = 100, upper = 200 and value 150 give offset 50 (A0 = 204800) and span
            // 100.
            c.A0 = c.A2;
            c.A1 = (uint)((int)c.A2 >> 31);
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 << 12;
            c.V0 = c.A0 >> 20;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12;
            c.RA = 2147704612u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148032644u);
            c.S0 = c.V0;
            c.S1 = c.V1;
            c.V1 = m.ReadU32(c.SP + 28u);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.A2 = c.V0 + c.S2;
            c.V1 = m.ReadU32(c.SP + 24u);
            c.S3 = m.ReadU32(c.A2 + 8u);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S2;
            // Loads +4 and +8 of the lower entry (S2, S3) and the upper entry (S5, S6). Word +0 of
            // the lower entry chooses how the outputs are formed.
            c.S2 = m.ReadU32(c.A2 + 4u);
            c.S5 = m.ReadU32(c.V0 + 4u);
            c.V1 = m.ReadU32(c.A2 + 0u);
            c.S6 = m.ReadU32(c.V0 + 8u);
            // When word +0 is zero, each output is the lower entry's field plus 2147965532(S0,
            // upper field - lower field). The +4 result goes to A3's target, the +8 result to the
            // second out-pointer.
            if (c.V1 != 0) {
                c.S7 = c.S0;
            } else {
                c.S7 = c.S0;
                c.A0 = c.S0;
                c.A1 = c.S5 - c.S2;
                c.RA = 2147704704u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
                c.A0 = c.S0;
                c.A1 = c.S6 - c.S3;
                c.V0 = c.V0 + c.S2;
                m.WriteU32(c.FP + 0u, c.V0);
                c.RA = 2147704724u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
                // SP+88 is the caller's SP+16 slot (72 + 16), which holds the second out-pointer.
                c.T1 = m.ReadU32(c.SP + 88u);
                c.V0 = c.V0 + c.S3;
                goto L6;
            }
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 12624u;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 14672u;
            // In the nonzero case, word +24 (S1) and the low 12 bits of word +36 index two short
            // tables at 2148073472 + 12624 and + 14672. S4 and the new S2 are offsets from the
            // lower entry's +4/+8 by products of these values.
            c.S1 = m.ReadU32(c.A2 + 24u);
            c.V1 = m.ReadU32(c.A2 + 36u);
            c.A1 = c.S1;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 1;
            c.A0 = c.V1 + c.A0;
            c.V1 = c.V1 + c.V0;
            c.S0 = (uint)(short)m.ReadU16(c.A0 + 0u);
            c.A0 = (uint)(short)m.ReadU16(c.V1 + 0u);
            c.S0 = 0u - c.S0;
            c.RA = 2147704796u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.S4 = c.S2 - c.V0;
            c.RA = 2147704812u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
            c.A0 = c.S4 - c.S2;
            c.S2 = c.S3 + c.V0;
            c.A1 = c.S3 - c.S2;
            c.RA = 2147704828u;
            // 2148014832 is applied to each endpoint's offset from (S4, S2). The lower endpoint's
            // result is kept in S0, the upper endpoint's in V0.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148014832u);
            c.S0 = c.V0;
            c.A0 = c.S4 - c.S5;
            c.A1 = c.S6 - c.S2;
            c.RA = 2147704844u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148014832u);
            if ((int)c.S1 <= 0) {
                c.A1 = c.V0;
            } else {
                c.A1 = c.V0;
                c.V0 = (uint)((int)c.A1 < (int)c.S0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = c.S7;
                    goto L5;
                }
                c.A0 = c.S7;
                c.A1 = c.A1 + 4096u;
                goto L5;
            }
            c.V0 = (uint)((int)c.S0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                c.S1 = 0u - c.S1;
            } else {
                c.S1 = 0u - c.S1;
                c.S0 = c.S0 + 4096u;
            }
            c.A0 = c.S7;
            L5: ;
            c.A1 = c.A1 - c.S0;
            c.RA = 2147704900u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
            // The start plus 2147965292(S7, difference) is masked to 12 bits and doubled into a
            // byte offset. Both tables are read there, scaled by S1 through 2147965532, and
            // combined with S4 and S2 to give the two outputs.
            c.S0 = c.S0 + c.V0;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 12624u;
            c.S0 = c.S0 & 4095u;
            c.S0 = c.S0 << 1;
            c.V0 = c.S0 + c.V0;
            c.A0 = (uint)(short)m.ReadU16(c.V0 + 0u);
            c.A1 = c.S1;
            c.RA = 2147704936u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
            c.V0 = c.S4 - c.V0;
            m.WriteU32(c.FP + 0u, c.V0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 14672u;
            c.S0 = c.S0 + c.V0;
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 0u);
            c.A1 = c.S1;
            c.RA = 2147704968u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965532u);
            c.T1 = m.ReadU32(c.SP + 88u);
            c.V0 = c.S2 + c.V0;
            L6: ;
            m.WriteU32(c.T1 + 0u, c.V0);
            // Both output paths return 1.
            c.V0 = 1u;
            L7: ;
            c.RA = m.ReadU32(c.SP + 68u);
            c.FP = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
        }

        /// <summary>
        /// Looks up value A1 in record slot 5. It returns 1 when the lower bracketing entry's word
        /// +0 is nonzero, and 0 otherwise. A null record pointer at shared pointer +28 also returns
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800360C8(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 2149384192u;
            c.V0 = m.ReadU32(c.S0 - 31384u);
            c.V1 = c.A0;
            m.WriteU32(c.SP + 36u, c.RA);
            // Offset 28 is slot 5 (8 + 5·4), the same record func_80035C48 reads when A0 = 5.
            c.V0 = m.ReadU32(c.V0 + 28u);
            if (c.V0 == 0) {
                c.A2 = c.A1;
            } else {
                c.A2 = c.A1;
                c.V0 = m.ReadU32(c.V0 + 0u);
                // A start index greater than the record's count is replaced by 0; one equal to the
                // count is kept.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.SP + 28u;
                } else {
                    c.V0 = c.SP + 28u;
                    c.V1 = 0u;
                }
                // SP+28 receives the lower index and SP+24 the upper; only the lower one is read
                // afterwards.
                m.WriteU32(c.SP + 16u, c.V0);
                c.A0 = 5u;
                c.A1 = c.V1;
                c.A3 = c.SP + 24u;
                c.RA = 2147705116u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147703880u);
                // Any nonzero search result (1, 2 or 3) counts as found, while 0 falls through to
                // return 0.
                if (c.V0 != 0) {
                    c.V0 = m.ReadU32(c.SP + 28u);
                    c.A0 = m.ReadU32(c.S0 - 31384u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.A0 + 28u);
                    c.V1 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                    goto L0;
                }
            }
            c.V0 = 0u;
            L0: ;
            c.RA = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
    }
}
