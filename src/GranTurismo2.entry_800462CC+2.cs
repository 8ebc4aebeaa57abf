/*
 * Updates two per-slot running totals, kept as words at S1+1588 and S1+1592, and a stored halfword
 * sample for each slot. The three entries differ only in how they seed the slot inputs at SP+24
 * and SP+28 and the word pair at S6+116 and S6+120 from S3, T0 and the block at S5. Each then runs
 * the same two-slot loop. When SP+36 holds 1, a sign check on total0 minus total1 may copy one
 * total over the other. Every entry ends by advancing S6 and the stack counters, then dispatching
 * to one shared address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// 0x800462CC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800462CC(CpuContext c, IMemory m)
        {
            // Slot 0's input is the word at S5+144 plus T0. Slot 1's input is forced to zero, so
            // slot 1 skips both calls in the loop and its new sample S0 is 0.
            c.V0 = m.ReadU32(c.S5 + 144u);
            m.WriteU32(c.SP + 28u, 0u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24u, c.V0);
            // All of S3 goes to the first word of the pair at S6 and the second word is cleared.
            m.WriteU32(c.S6 + 116u, c.S3);
            m.WriteU32(c.S6 + 120u, 0u);
            // Only when the flag at SP+36 equals 1 is total0 minus total1 saved at SP+40. After
            // the loop, SP+40 is read only under the same flag, so otherwise its contents do not
            // matter.
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 != c.T1) {
                // From here S3 is reused as the slot index, 0 or 1; its incoming value was already
                // stored above.
                c.S3 = 0u;
            } else {
                c.S3 = 0u;
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.V1 = c.V1 - c.V0;
                m.WriteU32(c.SP + 40u, c.V1);
            }
            // S2 walks the totals (S1+1588, then S1+1592) and FP walks the table based at SP+48's
            // value, both by 4 per slot. SP+44 keeps the unadvanced base for the record reads.
            c.T2 = m.ReadU32(c.SP + 48u);
            c.S2 = c.S1;
            c.FP = c.T2;
            m.WriteU32(c.SP + 44u, c.T2);
            while (true) {
                // The signed compare means the loop body runs exactly for slots 0 and 1.
                c.V0 = ((int)c.S3 < 2) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.S5 + c.S3;
                    break;
                }
                c.V0 = c.S5 + c.S3;
                // A zero byte at S5+10+slot disables that slot entirely: nothing is read or
                // written for it, not even its stored halfword.
                c.V0 = (uint)m.ReadU8(c.V0 + 10u);
                if (c.V0 == 0u) {
                    c.S0 = 0u;
                } else {
                    c.S0 = 0u;
                    c.V1 = c.S3 << 2;
                    c.V0 = c.SP + c.V1;
                    // Loads this slot's input from SP+24 or SP+28. S7 keeps the slot's total as it
                    // was before this update, for the reset test after the check call.
                    c.V0 = m.ReadU32(c.V0 + 24u);
                    c.S7 = m.ReadU32(c.S2 + 1588u);
                    if (c.V0 == 0u) {
                        c.S4 = c.S3 << 1;
                    } else {
                        c.S4 = c.S3 << 1;
                        // A2:A3 holds the input sign-extended to 64 bits, with the low word in A2.
                        // A0:A1 holds the table word at FP+116 plus the stack word at
                        // SP+16+4*slot, times 65536, as a signed 64-bit value. For example, a sum
                        // of 0x00012345 gives A1 = 0x00000001 and A0 = 0x23450000.
                        c.A2 = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 31);
                        c.T1 = 528482304u;
                        c.V0 = c.FP + c.T1;
                        c.V1 = c.SP + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 116u);
                        c.V1 = m.ReadU32(c.V1 + 16u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A1 = c.A1 << 16;
                        c.V0 = c.A0 >> 16;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 16;
                        c.RA = 2147771412u;
                        Dispatcher.Call(c, m, 2148032644u);
                        // The first call's V0 becomes A0 and the word at the fixed address in A1
                        // becomes the second argument. The second call's V0 is this slot's new
                        // sample, S0.
                        c.A1 = 528482304u;
                        c.A1 = m.ReadU32(c.A1);
                        c.A0 = c.V0;
                        c.RA = 2147771428u;
                        Dispatcher.Call(c, m, 2147965588u);
                        c.S0 = c.V0;
                    }
                    // A0 = 2*slot+1, and the shifts build 104*A0 (3x, 12x, 13x, then 104x). The
                    // stored halfword therefore sits at S1+1246 for slot 0 and at S1+1454 for slot
                    // 1.
                    c.A0 = c.S4 + 1u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142u);
                    c.T1 = 528482304u;
                    // Averages the stored sample with the new one, rounding toward zero. Adding
                    // the sign bit before the arithmetic shift turns -7 into -3 rather than -4.
                    // The average is then added to the slot's total.
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S2 + 1588u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.A1 = c.V1 + c.V0;
                    // Offsets into the records at SP+44's value plus the fixed base are V1 =
                    // 56*slot and V0 = 28*(2*slot+1). That gives 0 and 28 for slot 0, and 56 and
                    // 84 for slot 1: two adjacent 28-byte records whose words at +4 are summed.
                    c.V1 = c.S3 << 4;
                    c.V1 = c.V1 - c.S4;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    // The new total is stored before the records are checked, so a reset below
                    // overwrites the already-updated value.
                    m.WriteU32(c.S2 + 1588u, c.A1);
                    c.T2 = m.ReadU32(c.SP + 44u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.T2;
                    c.V1 = c.V1 + c.T1;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = m.ReadU32(c.V1 + 4u);
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V1 = c.V1 + c.V0;
                    // When the two record words add to zero in unsigned 32-bit arithmetic (for
                    // example both zero), the total is kept and the check call is skipped.
                    if (c.V1 == 0u) {
                        c.A0 = c.A1;
                    } else {
                        // The check call receives the new total in A0 and the pre-update total in
                        // A1. A negative result, or a pre-update total of zero, clears both the
                        // total and the sample.
                        c.A0 = c.A1;
                        c.A1 = c.S7;
                        c.RA = 2147771572u;
                        Dispatcher.Call(c, m, 2147965940u);
                        if ((int)c.V0 < 0 || c.S7 == 0u) {
                            m.WriteU32(c.S2 + 1588u, 0u);
                            c.S0 = 0u;
                        }
                    }
                    // Writes this pass's sample (the low 16 bits of S0) back to the halfword read
                    // above, so the next pass averages against it.
                    c.V1 = c.S4 + 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    m.WriteU16(c.V0 + 1142u, (ushort)c.S0);
                }
                // Advances both per-slot pointers and the index, and polls interrupts once per
                // slot.
                c.FP = c.FP + 4u;
                c.S2 = c.S2 + 4u;
                c.S3 = c.S3 + 1u;
                Irq.Poll(c, m);
            }
            // Second use of the SP+36 flag: total0 minus total1 is recomputed and compared with
            // the value saved at SP+40 before the loop.
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 == c.T1) {
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.T2 = m.ReadU32(c.SP + 40u);
                bool signChanged;
                // A crossing means the old difference was positive and the new one is zero or
                // below, or the old one was negative and the new one is zero or above. An old
                // difference of exactly zero never counts. For example, 5 then -3 counts, -2 then
                // 0 counts, and 0 then 9 does not.
                if ((int)c.T2 <= 0) {
                    c.V1 = c.V1 - c.V0;
                    c.T1 = m.ReadU32(c.SP + 40u);
                    signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                } else {
                    c.V1 = c.V1 - c.V0;
                    signChanged = (int)c.V1 <= 0;
                    if (!signChanged) {
                        c.T1 = m.ReadU32(c.SP + 40u);
                        signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                    }
                }
                if (signChanged) {
                    // The byte at S5+3 picks the surviving total, and 1 minus that byte names the
                    // other slot. With 0, the word at S1+1588 is copied over S1+1592; with 1, the
                    // reverse.
                    c.V0 = (uint)m.ReadU8(c.S5 + 3u);
                    c.T2 = 1u;
                    c.V1 = c.T2 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 1588u);
                    c.V1 = c.S1 + c.V1;
                    m.WriteU32(c.V1 + 1588u, c.V0);
                    // The unsigned subtract-and-compare is true only when the byte at S5 is 4 or
                    // 5, because smaller values wrap to large numbers. In that case the byte at
                    // S1+1596 is set to 1.
                    c.V0 = (uint)m.ReadU8(c.S5);
                    c.V0 = c.V0 - 4u;
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.T1 = c.T2;
                    } else {
                        c.T1 = c.T2;
                        m.WriteU8(c.S1 + 1596u, (byte)c.T1);
                    }
                }
            }
            // Steps S6 and SP+48 by 144 and SP+52 by 2880, and bumps the counter at SP+32. Control
            // then passes to the same address the other two entries dispatch to.
            c.S6 = c.S6 + 144u;
            c.T2 = m.ReadU32(c.SP + 48u);
            c.T1 = m.ReadU32(c.SP + 52u);
            c.T2 = c.T2 + 144u;
            m.WriteU32(c.SP + 48u, c.T2);
            c.T2 = m.ReadU32(c.SP + 32u);
            c.T1 = c.T1 + 2880u;
            m.WriteU32(c.SP + 52u, c.T1);
            c.T2 = c.T2 + 1u;
            m.WriteU32(c.SP + 32u, c.T2);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147769128u);
        }

        /// <summary>
        /// 0x800462E8
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800462E8(CpuContext c, IMemory m)
        {
            // Both slot inputs are live here: slot 0 gets the word at S5+144 plus T0, and slot 1
            // gets the word at S5+148 with no offset.
            c.V0 = m.ReadU32(c.S5 + 144u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = m.ReadU32(c.S5 + 148u);
            m.WriteU32(c.SP + 28u, c.V0);
            // The call takes the signed halfword at S1+884 and the current total0 minus total1.
            // Its result V0 goes to the second word of the pair and S3 minus V0 to the first, so
            // S3 = 100 with V0 = 30 stores 70 and 30.
            c.V0 = m.ReadU32(c.S1 + 1588u);
            c.A1 = m.ReadU32(c.S1 + 1592u);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 884u);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147771160u;
            Dispatcher.Call(c, m, 2147965532u);
            c.V1 = c.S3 - c.V0;
            m.WriteU32(c.S6 + 116u, c.V1);
            m.WriteU32(c.S6 + 120u, c.V0);
            // From here the body matches entry_800462CC: the flagged difference save, the two-slot
            // loop, the crossing check and the block advance.
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 != c.T1) {
                c.S3 = 0u;
            } else {
                c.S3 = 0u;
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.V1 = c.V1 - c.V0;
                m.WriteU32(c.SP + 40u, c.V1);
            }
            c.T2 = m.ReadU32(c.SP + 48u);
            c.S2 = c.S1;
            c.FP = c.T2;
            m.WriteU32(c.SP + 44u, c.T2);
            while (true) {
                c.V0 = ((int)c.S3 < 2) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.S5 + c.S3;
                    break;
                }
                c.V0 = c.S5 + c.S3;
                c.V0 = (uint)m.ReadU8(c.V0 + 10u);
                if (c.V0 == 0u) {
                    c.S0 = 0u;
                } else {
                    c.S0 = 0u;
                    c.V1 = c.S3 << 2;
                    c.V0 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 24u);
                    // S7 is read before the average is added, so the reset test compares against
                    // the total from the previous pass.
                    c.S7 = m.ReadU32(c.S2 + 1588u);
                    if (c.V0 == 0u) {
                        c.S4 = c.S3 << 1;
                    } else {
                        c.S4 = c.S3 << 1;
                        c.A2 = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 31);
                        c.T1 = 528482304u;
                        c.V0 = c.FP + c.T1;
                        c.V1 = c.SP + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 116u);
                        c.V1 = m.ReadU32(c.V1 + 16u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A1 = c.A1 << 16;
                        c.V0 = c.A0 >> 16;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 16;
                        c.RA = 2147771412u;
                        Dispatcher.Call(c, m, 2148032644u);
                        c.A1 = 528482304u;
                        // A1 is reloaded from the fixed address itself, so the second call sees
                        // that word's current value after the first call returns.
                        c.A1 = m.ReadU32(c.A1);
                        c.A0 = c.V0;
                        c.RA = 2147771428u;
                        Dispatcher.Call(c, m, 2147965588u);
                        c.S0 = c.V0;
                    }
                    c.A0 = c.S4 + 1u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142u);
                    c.T1 = 528482304u;
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S2 + 1588u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.A1 = c.V1 + c.V0;
                    c.V1 = c.S3 << 4;
                    c.V1 = c.V1 - c.S4;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    // The add is unsigned 32-bit with no clamp, so the stored total can wrap.
                    m.WriteU32(c.S2 + 1588u, c.A1);
                    c.T2 = m.ReadU32(c.SP + 44u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.T2;
                    c.V1 = c.V1 + c.T1;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = m.ReadU32(c.V1 + 4u);
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V1 = c.V1 + c.V0;
                    if (c.V1 == 0u) {
                        c.A0 = c.A1;
                    } else {
                        c.A0 = c.A1;
                        c.A1 = c.S7;
                        c.RA = 2147771572u;
                        Dispatcher.Call(c, m, 2147965940u);
                        if ((int)c.V0 < 0 || c.S7 == 0u) {
                            m.WriteU32(c.S2 + 1588u, 0u);
                            c.S0 = 0u;
                        }
                    }
                    c.V1 = c.S4 + 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    m.WriteU16(c.V0 + 1142u, (ushort)c.S0);
                }
                c.FP = c.FP + 4u;
                c.S2 = c.S2 + 4u;
                c.S3 = c.S3 + 1u;
                Irq.Poll(c, m);
            }
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 == c.T1) {
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.T2 = m.ReadU32(c.SP + 40u);
                bool signChanged;
                if ((int)c.T2 <= 0) {
                    c.V1 = c.V1 - c.V0;
                    c.T1 = m.ReadU32(c.SP + 40u);
                    signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                } else {
                    c.V1 = c.V1 - c.V0;
                    signChanged = (int)c.V1 <= 0;
                    if (!signChanged) {
                        c.T1 = m.ReadU32(c.SP + 40u);
                        signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                    }
                }
                if (signChanged) {
                    c.V0 = (uint)m.ReadU8(c.S5 + 3u);
                    c.T2 = 1u;
                    c.V1 = c.T2 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 1588u);
                    c.V1 = c.S1 + c.V1;
                    m.WriteU32(c.V1 + 1588u, c.V0);
                    c.V0 = (uint)m.ReadU8(c.S5);
                    c.V0 = c.V0 - 4u;
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.T1 = c.T2;
                    } else {
                        c.T1 = c.T2;
                        m.WriteU8(c.S1 + 1596u, (byte)c.T1);
                    }
                }
            }
            // The strides are the same in all three entries, so the next block's position does not
            // depend on which entry ran.
            c.S6 = c.S6 + 144u;
            c.T2 = m.ReadU32(c.SP + 48u);
            c.T1 = m.ReadU32(c.SP + 52u);
            c.T2 = c.T2 + 144u;
            m.WriteU32(c.SP + 48u, c.T2);
            c.T2 = m.ReadU32(c.SP + 32u);
            c.T1 = c.T1 + 2880u;
            m.WriteU32(c.SP + 52u, c.T1);
            c.T2 = c.T2 + 1u;
            m.WriteU32(c.SP + 32u, c.T2);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147769128u);
        }

        /// <summary>
        /// 0x80046324
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80046324(CpuContext c, IMemory m)
        {
            // Mirrors the first entry with the slots swapped. Slot 0's input is zero and slot 1's
            // is the word at S5+148 plus T0, so only slot 1 can reach the two calls.
            m.WriteU32(c.SP + 24u, 0u);
            c.V0 = m.ReadU32(c.S5 + 148u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 28u, c.V0);
            // All of S3 goes to the second word of the pair and the first word is cleared.
            m.WriteU32(c.S6 + 116u, 0u);
            m.WriteU32(c.S6 + 120u, c.S3);
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 != c.T1) {
                c.S3 = 0u;
            } else {
                c.S3 = 0u;
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.V1 = c.V1 - c.V0;
                m.WriteU32(c.SP + 40u, c.V1);
            }
            // SP+48 still holds its unadvanced value here; it is bumped by 144 only at the end.
            c.T2 = m.ReadU32(c.SP + 48u);
            c.S2 = c.S1;
            c.FP = c.T2;
            m.WriteU32(c.SP + 44u, c.T2);
            while (true) {
                c.V0 = ((int)c.S3 < 2) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.S5 + c.S3;
                    break;
                }
                c.V0 = c.S5 + c.S3;
                c.V0 = (uint)m.ReadU8(c.V0 + 10u);
                if (c.V0 == 0u) {
                    c.S0 = 0u;
                } else {
                    c.S0 = 0u;
                    c.V1 = c.S3 << 2;
                    c.V0 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 24u);
                    c.S7 = m.ReadU32(c.S2 + 1588u);
                    if (c.V0 == 0u) {
                        c.S4 = c.S3 << 1;
                    } else {
                        c.S4 = c.S3 << 1;
                        c.A2 = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 31);
                        c.T1 = 528482304u;
                        c.V0 = c.FP + c.T1;
                        c.V1 = c.SP + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 116u);
                        c.V1 = m.ReadU32(c.V1 + 16u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A1 = c.A1 << 16;
                        c.V0 = c.A0 >> 16;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 16;
                        c.RA = 2147771412u;
                        Dispatcher.Call(c, m, 2148032644u);
                        c.A1 = 528482304u;
                        c.A1 = m.ReadU32(c.A1);
                        c.A0 = c.V0;
                        c.RA = 2147771428u;
                        Dispatcher.Call(c, m, 2147965588u);
                        c.S0 = c.V0;
                    }
                    c.A0 = c.S4 + 1u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    // Example for slot 1 at S1+1454: a stored -5 and a new sample of 8 give 3,
                    // halved to 1, which is added to the total at S1+1592.
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142u);
                    c.T1 = 528482304u;
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S2 + 1588u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.A1 = c.V1 + c.V0;
                    c.V1 = c.S3 << 4;
                    c.V1 = c.V1 - c.S4;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    m.WriteU32(c.S2 + 1588u, c.A1);
                    c.T2 = m.ReadU32(c.SP + 44u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.T2;
                    c.V1 = c.V1 + c.T1;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = m.ReadU32(c.V1 + 4u);
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V1 = c.V1 + c.V0;
                    if (c.V1 == 0u) {
                        c.A0 = c.A1;
                    } else {
                        c.A0 = c.A1;
                        c.A1 = c.S7;
                        c.RA = 2147771572u;
                        Dispatcher.Call(c, m, 2147965940u);
                        if ((int)c.V0 < 0 || c.S7 == 0u) {
                            m.WriteU32(c.S2 + 1588u, 0u);
                            c.S0 = 0u;
                        }
                    }
                    c.V1 = c.S4 + 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    m.WriteU16(c.V0 + 1142u, (ushort)c.S0);
                }
                c.FP = c.FP + 4u;
                c.S2 = c.S2 + 4u;
                c.S3 = c.S3 + 1u;
                Irq.Poll(c, m);
            }
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 == c.T1) {
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.T2 = m.ReadU32(c.SP + 40u);
                bool signChanged;
                if ((int)c.T2 <= 0) {
                    c.V1 = c.V1 - c.V0;
                    c.T1 = m.ReadU32(c.SP + 40u);
                    signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                } else {
                    c.V1 = c.V1 - c.V0;
                    signChanged = (int)c.V1 <= 0;
                    if (!signChanged) {
                        c.T1 = m.ReadU32(c.SP + 40u);
                        signChanged = (int)c.T1 < 0 && (int)c.V1 >= 0;
                    }
                }
                if (signChanged) {
                    c.V0 = (uint)m.ReadU8(c.S5 + 3u);
                    c.T2 = 1u;
                    c.V1 = c.T2 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 1588u);
                    c.V1 = c.S1 + c.V1;
                    m.WriteU32(c.V1 + 1588u, c.V0);
                    c.V0 = (uint)m.ReadU8(c.S5);
                    c.V0 = c.V0 - 4u;
                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.T1 = c.T2;
                    } else {
                        c.T1 = c.T2;
                        m.WriteU8(c.S1 + 1596u, (byte)c.T1);
                    }
                }
            }
            // Ends like the other two entries: advance the blocks and counter, poll interrupts,
            // then dispatch to the shared address.
            c.S6 = c.S6 + 144u;
            c.T2 = m.ReadU32(c.SP + 48u);
            c.T1 = m.ReadU32(c.SP + 52u);
            c.T2 = c.T2 + 144u;
            m.WriteU32(c.SP + 48u, c.T2);
            c.T2 = m.ReadU32(c.SP + 32u);
            c.T1 = c.T1 + 2880u;
            m.WriteU32(c.SP + 52u, c.T1);
            c.T2 = c.T2 + 1u;
            m.WriteU32(c.SP + 32u, c.T2);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147769128u);
        }

    }
}
