/*
 * Computes a block of per-entry tables from a record and then summarizes such a block.
 * gt2_main_shared_gt_race_func400 reads byte and 16-bit tables from the record in A0. It fills the
 * block in A1 with a count at +0, pointers at +4 and +8, parallel 32-bit arrays at +12 and +76,
 * and limits at +140, +142 and +144. gt2_main_shared_gt_race_func401 reads a block with that same
 * layout from A0, rounds its +12 values to multiples of 100, scans them in steps of 100 through
 * dispatched callees, and writes 16-bit result arrays and peak values into A1.
 * gt2_main_shared_gt_race_func40 passes a 176-byte stack buffer to two dispatched callees and
 * returns the first half-word of its output, and the remaining methods are signed fixed-point
 * multiplies that round toward zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        // Function: gt2_main_shared_gt_race_func400
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_func400(CpuContext c, IMemory m) {
            // Saves RA, FP and S0–S7 in a 64-byte frame. The incoming A2 goes to SP+72, in the
            // caller's argument area, so it survives until the dispatched call near the end.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 48, c.S6);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            m.WriteU32(c.SP + 72, c.A2);
            // +142 gets byte +19 times 10, built as ((v << 2) + v) << 1; e.g. 7 gives 70.
            c.V0 = (uint)m.ReadU8(c.S3 + 19);
            c.S4 = c.A1;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 1;
            m.WriteU16(c.S4 + 142, (ushort)c.V1);
            // Byte +50 is the base for +140. When it is zero, the last entry of the byte table at
            // +52 is used instead; that entry has index n-1, where n is byte +86.
            c.V0 = (uint)m.ReadU8(c.S3 + 50);
            if (c.V0 != 0) {
                c.V1 = c.V0;
            } else {
                c.V1 = c.V0;
                c.V0 = (uint)m.ReadU8(c.S3 + 86);
                c.V0 = c.V0 + c.S3;
                c.V1 = (uint)m.ReadU8(c.V0 + 51);
            }
            // Shift-and-add multiply by 100 (3v, 24v, 25v, 100v); e.g. 12 becomes 1200.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            m.WriteU16(c.S4 + 140, (ushort)c.V0);
            // +140 is raised to at least 100 × byte +49 + 500; e.g. a byte of 3 gives a floor of
            // 800. The compare is signed, on the zero-extended 16-bit value read back.
            c.V0 = (uint)m.ReadU8(c.S3 + 49);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = (uint)m.ReadU16(c.S4 + 140);
            c.V1 = c.V1 + 500;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                m.WriteU16(c.S4 + 140, (ushort)c.V1);
            }
            // A zero last entry (index n-1) of the 16-bit table at +318 is filled from the entry
            // before it. Both reads stay inside the table only when n is at least 2.
            c.V1 = (uint)m.ReadU8(c.S3 + 86);
            c.V0 = c.V1 - 1;
            c.V0 = c.V0 << 1;
            c.A0 = c.S3 + c.V0;
            c.V0 = (uint)m.ReadU16(c.A0 + 318);
            if (c.V0 != 0) {
                c.V0 = c.V1 - 2;
            } else {
                c.V0 = c.V1 - 2;
                c.V0 = c.V0 << 1;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)m.ReadU16(c.V0 + 318);
                m.WriteU16(c.A0 + 318, (ushort)c.V0);
            }
            // S1 = byte +428 × 10, with 0 treated as 100, so 1000.
            c.S1 = (uint)m.ReadU8(c.S3 + 428);
            if (c.S1 == 0) {
                c.S1 = 100;
            }
            // The spread is u16 +432 (0 means 1000) minus S1, and it is kept at SP+16; e.g. 1500
            // with byte 40 gives 1500 - 400 = 1100.
            c.V1 = (uint)m.ReadU16(c.S3 + 432);
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.S1;
            if (c.V1 != 0) {
                c.S1 = c.V0 << 1;
            } else {
                c.S1 = c.V0 << 1;
                c.V1 = 1000;
            }
            c.S2 = 0;
            c.V1 = c.V1 - c.S1;
            c.S5 = c.S3;
            c.S0 = c.S4;
            m.WriteU32(c.SP + 16, c.V1);
            // Loop state: S7 = n, S6 = first byte-table entry, FP = last entry. S5 walks the +318
            // table by 2 and S0 walks the output by 4.
            c.S7 = (uint)m.ReadU8(c.S3 + 86);
            c.S6 = (uint)m.ReadU8(c.S3 + 52);
            c.V0 = c.S7 + c.S3;
            c.FP = (uint)m.ReadU8(c.V0 + 51);
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)c.S7 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.S4 + 12;
                    break;
                }
                c.V0 = c.S4 + 12;
                // u16 +430 is reloaded on every pass. Zero means 1000, and values below 256 are
                // multiplied by 10 (e.g. 50 becomes 500).
                c.A2 = (uint)m.ReadU16(c.S3 + 430);
                if (c.A2 != 0) {
                    c.V0 = (uint)((int)c.A2 < 256 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A2 < 256 ? 1 : 0);
                    c.A2 = 1000;
                    c.V0 = (uint)((int)c.A2 < 256 ? 1 : 0);
                }
                if (c.V0 == 0) {
                    c.V0 = c.A2 << 2;
                } else {
                    c.V0 = c.A2 << 2;
                    c.V0 = c.V0 + c.A2;
                    c.A2 = c.V0 << 1;
                }
                // Linear interpolation: spread × (entry - first) / (last - first). E.g. spread
                // 1100 with entries 10, 30 and 50 gives 550 for 30. When first equals last the
                // divide is skipped and LO still holds the product.
                c.V0 = c.S3 + c.S2;
                c.V1 = (uint)m.ReadU8(c.V0 + 52);
                c.T0 = m.ReadU32(c.SP + 16);
                c.V0 = c.V1 - c.S6;
                long H0 = (long)(int)(c.T0) * (long)(int)(c.V0);
                c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
                c.T1 = c.LO;
                c.A1 = c.FP - c.S6;
                if (c.A1 != 0) {
                    // Emulates the MIPS divide. int.MinValue / -1 is handled explicitly because C#
                    // would throw, and a zero divisor leaves LO and HI unchanged.
                    if (c.T1 == 0x80000000u && c.A1 == unchecked((uint)-1)) { c.LO = 0x80000000u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.T1 / (int)c.A1); c.HI = (uint)((int)c.T1 % (int)c.A1); }
                }
                c.A1 = c.LO;
                // Stores (entry × 100 << 12) / 60 at +12, a fixed-point value with 12 fraction
                // bits. The multiply-high by 0x88888889, the add, the shift by 5 and the sign
                // subtraction divide by 60 toward zero. E.g. entry 60 gives (6000 << 12) / 60 =
                // 409600, which is 100.0.
                c.A0 = 0x88880000u | 0x8889u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 14;
                long H1 = (long)(int)(c.V0) * (long)(int)(c.A0);
                c.LO = (uint)H1; c.HI = (uint)(H1 >> 32);
                c.T1 = c.HI;
                c.V1 = c.T1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                m.WriteU32(c.S0 + 12, c.V1);
                // Scales the u16 at +318 by 160564 (7a, 224a, 223a, 669a, 10035a, 40140a, 40141a,
                // then ×4) and divides by 4096 toward zero; e.g. 100 gives 3919.
                c.A0 = (uint)m.ReadU16(c.S5 + 318);
                // The other factor is the +430 value times (S1 + interpolated value), and only the
                // low 32 bits of that product are kept in T1.
                c.A1 = c.S1 + c.A1;
                long H2 = (long)(int)(c.A2) * (long)(int)(c.A1);
                c.LO = (uint)H2; c.HI = (uint)(H2 >> 32);
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 - c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.T1 = c.LO;
                if ((int)c.V0 < 0) {
                    c.V0 = c.V0 + 4095;
                }
                c.V0 = (uint)((int)c.V0 >> 12);
                // The full 64-bit product goes to the callee with its high word in A1 and low word
                // in A0. 100000000 (0x05F5E100) goes in A2 with a zero high word in A3. The V0
                // result lands at +76, in the slot parallel to the +12 entry.
                long H3 = (long)(int)(c.V0) * (long)(int)(c.T1);
                c.LO = (uint)H3; c.HI = (uint)(H3 >> 32);
                c.A3 = 0;
                c.A2 = 0x05F50000u | 0xE100u;
                c.S5 = c.S5 + 2;
                c.A1 = c.HI;
                c.A0 = c.LO;
                c.S2 = c.S2 + 1;
                c.RA = 0x80075570u;
                Dispatcher.Call(c, m, 0x80086088u);
                m.WriteU32(c.S0 + 76, c.V0);
                c.S0 = c.S0 + 4;
                Irq.Poll(c, m);
            }
            // After the loop, +4 points at the +12 array and +8 at the +76 array. The 16-bit count
            // at +0 is n, re-read from the record.
            c.V1 = (uint)m.ReadU8(c.S3 + 86);
            m.WriteU32(c.S4 + 4, c.V0);
            c.V0 = c.S4 + 76;
            m.WriteU32(c.S4 + 8, c.V0);
            m.WriteU16(c.S4, (ushort)c.V1);
            // Byte +44 goes through the same ×160564 / 4096 scaling, toward zero; the negative
            // branch adds 4095 before shifting.
            c.A0 = (uint)m.ReadU8(c.S3 + 44);
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 - c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            if ((int)c.V0 >= 0) {
                c.A0 = (uint)((int)c.V0 >> 12);
            } else {
                c.A0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.V0 + 4095;
                c.A0 = (uint)((int)c.V0 >> 12);
            }
            // The second argument is the last +12 entry (index n-1), and the call's result is
            // stored at +144.
            c.V0 = (uint)m.ReadU8(c.S3 + 86);
            c.A2 = 0;
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 2;
            c.V0 = c.S4 + c.V0;
            c.A1 = m.ReadU32(c.V0 + 12);
            c.S2 = c.A2;
            c.RA = 0x800755F4u;
            Dispatcher.Call(c, m, 0x80075E90u);
            // The next callee gets the record, the output block and the A2 saved on entry.
            c.A0 = c.S3;
            c.A2 = m.ReadU32(c.SP + 72);
            c.A1 = c.S4;
            m.WriteU32(c.S4 + 144, c.V0);
            c.RA = 0x80075608u;
            Dispatcher.Call(c, m, 0x800750C8u);
            c.S1 = c.S4;
            // Second pass over the entries, with the bound re-read from +0 as a signed 16-bit
            // value on each iteration.
            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.S4);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = c.S4;
                    break;
                }
                c.A0 = c.S4;
                // x = byte entry × 100, formed as 25v shifted left 18 and then arithmetically
                // right 16; e.g. 15 gives 1500.
                c.V0 = c.S3 + c.S2;
                c.V0 = (uint)m.ReadU8(c.V0 + 52);
                c.S2 = c.S2 + 1;
                c.S0 = c.V0 << 1;
                c.S0 = c.S0 + c.V0;
                c.S0 = c.S0 << 3;
                c.S0 = c.S0 + c.V0;
                c.S0 = c.S0 << 18;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.A1 = c.S0;
                c.A2 = c.S0;
                // The block and x go to two callees, their results go to 0x80075E90, and that
                // result, combined with the current +76 entry, replaces that entry.
                c.RA = 0x80075650u;
                Dispatcher.Call(c, m, 0x80075074u);
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.A2 = c.A1;
                c.S0 = c.V0;
                c.RA = 0x80075664u;
                Dispatcher.Call(c, m, 0x80074F24u);
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.A2 = 0;
                c.RA = 0x80075674u;
                Dispatcher.Call(c, m, 0x80075E90u);
                c.A1 = m.ReadU32(c.S1 + 76);
                c.A0 = c.V0;
                c.RA = 0x80075680u;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                m.WriteU32(c.S1 + 76, c.V0);
                c.S1 = c.S1 + 4;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }

        // Function: gt2_main_shared_gt_race_func401
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_func401(CpuContext c, IMemory m) {
            // 72-byte frame. S6 and S7 hold the best results found, starting at 0, and FP and
            // SP+16 hold the scan values where those occurred. A0 counts kept values and T0
            // indexes the input.
            c.SP = c.SP - 72;
            m.WriteU32(c.SP + 52, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 44, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 56, c.S6);
            c.S6 = 0;
            m.WriteU32(c.SP + 60, c.S7);
            c.S7 = c.S6;
            c.A0 = c.S6;
            c.T0 = c.S6;
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 64, c.FP);
            m.WriteU32(c.SP + 48, c.S4);
            m.WriteU32(c.SP + 40, c.S2);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            m.WriteU32(c.SP + 16, 0);
            c.V0 = (uint)(short)m.ReadU16(c.S5);
            if ((int)c.V0 <= 0) {
                c.FP = c.S6;
            } else {
                c.FP = c.S6;
                // A3 walks the input +12 array by 4 and A2 the output +12 array by 2. A1 starts at
                // -2 so that S3 + A1 addresses the previously kept slot.
                c.T1 = 0x51EB0000u | 0x851Fu;
                c.A3 = c.S5;
                c.A2 = c.S3;
                c.A1 = unchecked((uint)-2);
                while (true) {
                    // Converts each 12-bit fixed entry back by ×60 and /4096 toward zero. It then
                    // adds 50 and divides by 100 through the 0x51EB851F multiply-high, then
                    // multiplies by 100. For non-negative values this rounds to the nearest 100,
                    // e.g. 1234 to 1200 and 1250 to 1300.
                    c.V1 = m.ReadU32(c.A3 + 12);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    if ((int)c.V0 < 0) {
                        c.V0 = c.V0 + 4095;
                    }
                    c.S0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.S0 + 50;
                    long H0 = (long)(int)(c.V0) * (long)(int)(c.T1);
                    c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.V1 = (uint)((int)c.T2 >> 5);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    // A value is kept only when the list is empty or it exceeds the last kept
                    // value, so the list at +12 is strictly increasing with no duplicates.
                    if ((int)c.A0 <= 0) {
                        c.S0 = c.V0 << 2;
                    } else {
                        c.S0 = c.V0 << 2;
                        c.V0 = c.S3 + c.A1;
                        c.V0 = (uint)(short)m.ReadU16(c.V0 + 12);
                        c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                    }
                    if ((int)c.A0 <= 0 || c.V0 != 0) {
                        m.WriteU16(c.A2 + 12, (ushort)c.S0);
                        c.A2 = c.A2 + 2;
                        c.A1 = c.A1 + 2;
                        c.A0 = c.A0 + 1;
                    }
                    // The input count is re-read on every pass.
                    c.V0 = (uint)(short)m.ReadU16(c.S5);
                    c.T0 = c.T0 + 1;
                    c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.A3 = c.A3 + 4;
                    Irq.Poll(c, m);
                }
                c.A3 = c.A3 + 4;
            }
            c.V1 = c.A0 - 1;
            c.V1 = c.V1 << 1;
            // +10 gets the number of kept values, and +8 gets a copy of the +140 limit.
            m.WriteU16(c.S3 + 10, (ushort)c.A0);
            c.V0 = (uint)m.ReadU16(c.S5 + 140);
            c.V1 = c.S3 + c.V1;
            m.WriteU16(c.S3 + 8, (ushort)c.V0);
            // With no kept values the index is -1, which reads +10: the count just written as 0.
            c.V1 = (uint)(short)m.ReadU16(c.V1 + 12);
            // The scan's upper bound is the +140 limit, raised to the last kept value if that is
            // larger.
            c.S4 = c.V0 & 0xFFFFu;
            c.V0 = (uint)((int)c.S4 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.T2 = 0x88880000u | 0x8889u;
            } else {
                c.T2 = 0x88880000u | 0x8889u;
                c.S4 = c.V1;
            }
            // The scan starts at the first kept value. The divide-by-60 and divide-by-39
            // multiply-high constants are held on the stack at SP+20 and SP+24.
            c.S0 = (uint)(short)m.ReadU16(c.S3 + 12);
            m.WriteU32(c.SP + 20, c.T2);
            c.T2 = 0xD20D0000u | 0x20D3u;
            c.S2 = c.S3;
            m.WriteU32(c.SP + 24, c.T2);
            while (true) {
                c.V0 = (uint)((int)c.S4 < (int)c.S0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.S0 << 12;
                    break;
                }
                // Each scan value s goes to the callee, together with the source block, as (s <<
                // 12) / 60 toward zero; e.g. 1200 gives 81920.
                c.V0 = c.S0 << 12;
                c.T2 = m.ReadU32(c.SP + 20);
                long H0 = (long)(int)(c.V0) * (long)(int)(c.T2);
                c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
                c.A0 = c.S5;
                c.T2 = c.HI;
                c.A1 = c.T2 + c.V0;
                c.A1 = (uint)((int)c.A1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 - c.V0;
                c.RA = 0x80075838u;
                Dispatcher.Call(c, m, 0x80075D2Cu);
                // S1 = callee result × 10 / 39 toward zero, computed with the 0xD20D20D3
                // multiply-high, an add and a shift by 5; e.g. 78 gives 20.
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.T2 = m.ReadU32(c.SP + 24);
                c.V1 = c.V1 << 1;
                long H1 = (long)(int)(c.V1) * (long)(int)(c.T2);
                c.LO = (uint)H1; c.HI = (uint)(H1 >> 32);
                c.A0 = c.V0;
                c.A1 = 40141;
                c.A2 = 0;
                c.T2 = c.HI;
                c.V0 = c.T2 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.S1 = c.V0 - c.V1;
                // A0 ends up as the result of three more calls, taking 40141, then the scan value,
                // then 2864.
                c.RA = 0x80075870u;
                Dispatcher.Call(c, m, 0x80075E90u);
                c.A0 = c.V0;
                c.A1 = c.S0;
                c.RA = 0x8007587Cu;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                c.A0 = c.V0;
                c.A1 = 2864;
                c.A2 = 0;
                c.RA = 0x8007588Cu;
                Dispatcher.Call(c, m, 0x80075E90u);
                // When the scan reaches the next kept value, its two results go into the parallel
                // arrays at +44 and +76, and S2 advances. Scan values between kept entries only
                // feed the peak tracking.
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 12);
                if (c.V1 != c.S0) {
                    c.A0 = c.V0;
                } else {
                    c.A0 = c.V0;
                    m.WriteU16(c.S2 + 44, (ushort)c.A0);
                    m.WriteU16(c.S2 + 76, (ushort)c.S1);
                    c.S2 = c.S2 + 2;
                }
                // Peaks are tracked only for scan values at or below the limit. The strict
                // comparison keeps the lowest scan value on ties.
                c.V0 = (uint)m.ReadU16(c.S3 + 8);
                c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = (uint)((int)c.S7 < (int)c.S1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.S7 < (int)c.S1 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = (uint)((int)c.S6 < (int)c.A0 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.S6 < (int)c.A0 ? 1 : 0);
                        c.S7 = c.S1;
                        c.FP = c.S0;
                    }
                    if (c.V0 != 0) {
                        c.S6 = c.A0;
                        m.WriteU32(c.SP + 16, c.S0);
                    }
                }
                // Kept values are multiples of 100 and the scan starts at the first of them, so
                // stepping by 100 lands on each one.
                c.S0 = c.S0 + 100;
                Irq.Poll(c, m);
            }
            // The summary is written only for a nonzero output pointer. +0 gets the largest A0
            // result and +2 its scan value; +4 gets the largest S1 result and +6 its scan value.
            if (c.S3 != 0) {
                m.WriteU16(c.S3, (ushort)c.S6);
                c.T2 = (uint)m.ReadU16(c.SP + 16);
                m.WriteU16(c.S3 + 4, (ushort)c.S7);
                m.WriteU16(c.S3 + 6, (ushort)c.FP);
                m.WriteU16(c.S3 + 2, (ushort)c.T2);
            }
            c.RA = m.ReadU32(c.SP + 68);
            c.FP = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }

        // Function: gt2_main_shared_gt_race_func40
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_func40(CpuContext c, IMemory m) {
            // 200-byte frame with a buffer from SP+16 to SP+192. A0 passes through unchanged to
            // the first callee, and the output pointer is kept in S0.
            c.SP = c.SP - 200;
            m.WriteU32(c.SP + 192, c.S0);
            c.S0 = c.A1;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 196, c.RA);
            c.A2 = 0;
            c.RA = 0x8007594Cu;
            Dispatcher.Call(c, m, 0x80075328u);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.RA = 0x80075958u;
            Dispatcher.Call(c, m, 0x800756BCu);
            // Returns the output's first half-word in V0, zero-extended.
            c.V0 = (uint)m.ReadU16(c.S0);
            c.RA = m.ReadU32(c.SP + 196);
            c.S0 = m.ReadU32(c.SP + 192);
            c.SP = c.SP + 200;
        }

        // Function: gt2_main_multiply_two_twelve_bit_fixed
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_multiply_two_twelve_bit_fixed(CpuContext c, IMemory m) {
            // Signed 32×32 multiply that keeps only LO, then shifts right 12 with rounding toward
            // zero; 4095 is added only when the operand signs differ. E.g. -1 × 1 gives (-1 +
            // 4095) >> 12 = 0, not the -1 a bare shift would give; 8192 × 6144 gives 12288 (2.0 ×
            // 1.5 = 3.0).
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & 4095;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 12);
        }

        // Function: gt2_main_race_func2A
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func2A(CpuContext c, IMemory m) {
            // The same rounding with 16 fraction bits, a bias of 65535 and a shift of 16; e.g. 3 ×
            // -5 gives (-15 + 65535) >> 16 = 0. Since only LO is used, products beyond 32 bits
            // lose their high part.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & 65535;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
        }

        // Function: gt2_unknown_task7
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task7(CpuContext c, IMemory m) {
            // 8 fraction bits: a bias of 255 and a shift of 8. E.g. 512 × -384 (2.0 × -1.5) =
            // -196608, plus 255 is -196353, and >> 8 gives -768 (-3.0).
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & 255;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 8);
        }

        // Function: gt2_main_race_func2B
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func2B(CpuContext c, IMemory m) {
            // The shift is A2 + 12, masked to 5 bits, and when the operand signs differ the bias
            // is 2^shift - 1; A2 = 4 gives a 16-bit shift. A2 itself is left changed.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A2 = c.A2 + 12;
            c.V0 = 1;
            c.V0 = c.V0 << (int)(c.A2 & 31);
            c.V0 = c.V0 - 1;
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & c.V0;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> (int)(c.A2 & 31));
        }

        // Function: gt2_unknown_task8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task8(CpuContext c, IMemory m) {
            // As above, but the shift is A2 + 16; e.g. A2 = -8 gives a shift of 8.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A2 = c.A2 + 16;
            c.V0 = 1;
            c.V0 = c.V0 << (int)(c.A2 & 31);
            c.V0 = c.V0 - 1;
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & c.V0;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> (int)(c.A2 & 31));
        }

        // Function: gt2_unknown_task9
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task9(CpuContext c, IMemory m) {
            // As above, but the shift is A2 + 8.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A2 = c.A2 + 8;
            c.V0 = 1;
            c.V0 = c.V0 << (int)(c.A2 & 31);
            c.V0 = c.V0 - 1;
            c.V1 = c.A0 ^ c.A1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 & c.V0;
            c.V0 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> (int)(c.A2 & 31));
        }

        // Function: gt2_main_switch_func003
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_switch_func003(CpuContext c, IMemory m) {
            // Uses the full 64-bit product: (LO >> 12) | (HI << 20) is bits 12–43. Adding the 4095
            // bias to the low 12 bits gives a carry of 0 or 1, which turns the floor into
            // truncation toward zero. E.g. a product of -1 gives -1 + 1 = 0. A0 and A1 are
            // overwritten, and only 32 result bits remain.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A1 = c.A0 ^ c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & 4095;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & 4095;
            c.A0 = c.A0 << 20;
            c.V1 = c.V1 >> 12;
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.V1 + c.V0;
        }

        // Function: gt2_main_race_func2C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func2C(CpuContext c, IMemory m) {
            // As above with 16 fraction bits: bits 16–47 plus the carry from the low 16 bits.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A1 = c.A0 ^ c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & 65535;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & 65535;
            c.A0 = c.A0 << 16;
            c.V1 = c.V1 >> 16;
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V1 + c.V0;
        }

        // Function: gt2_unknown_taskA
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_taskA(CpuContext c, IMemory m) {
            // As above with 8 fraction bits: (LO >> 8) | (HI << 24) plus the carry from the low 8
            // bits.
            long H0 = (long)(int)(c.A0) * (long)(int)(c.A1);
            c.LO = (uint)H0; c.HI = (uint)(H0 >> 32);
            c.A1 = c.A0 ^ c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.A1 = c.A1 & 255;
            c.V1 = c.LO;
            c.A0 = c.HI;
            c.V0 = c.V1 & 255;
            c.A0 = c.A0 << 24;
            c.V1 = c.V1 >> 8;
            c.V1 = c.V1 | c.A0;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V0 = c.V1 + c.V0;
        }
    }
}
