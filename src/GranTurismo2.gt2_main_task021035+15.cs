/*
 * Manages a table of 24 entries, 40 bytes each, that starts 408 bytes below 0x801F0000, along with
 * a fixed-step stepper and block-based request setups. The owner lookups reach an entry through a
 * signed index byte held by the caller. They act only while the entry's word at +20 still holds
 * that byte's address. The table search claims or takes over an entry, and its companion fills
 * one. gt2_unknown_task100 builds a step record that gt2_main_task02101 then spends one step per
 * call. The remaining routines split positions into 2048-byte blocks and offsets and chain
 * Dispatcher.Call targets, setting RA before each call and restoring RA and S registers from their
 * own stack frames.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Reads the signed index byte at A0 and returns at once if it is negative. Otherwise it
        /// locates entry index*40 and, only when the entry's word at +20 equals A0, loads the word
        /// at A1 into +8 and ORs 2 into the byte at +5. The byte at +4 is saved first, set to 1
        /// while the entry is read, and always restored from the saved copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task021035(CpuContext c, IMemory m)
        {
            // Sign extension makes any byte above 0x7F negative, so an owner byte set to 0xFF, as
            // gt2_main_task021031 does, ends the call here.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.V1 = 0x801F_0000u;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 - 408u;
                return;
            }
            c.V1 = c.V1 - 408u;
            // index*5, then shifted left by 3, gives index*40. For example, index 3 gives 120,
            // placing the entry at 0x801EFE68+120 = 0x801EFEE0.
            c.At = c.V0 << 2;
            c.At = c.At + c.V0;
            c.V0 = c.At << 3;
            c.V0 = c.V0 + c.V1;
            c.T0 = 1u;
            c.V1 = (uint)m.ReadU8(c.V0 + 4u);
            m.WriteU8(c.V0 + 4u, (byte)c.T0);
            c.T0 = m.ReadU32(c.V0 + 20u);
            c.T1 = 2u;
            // The word at +20 holds the address of the owner byte that claimed the entry; on a
            // mismatch only the byte at +4 is touched.
            if (c.T0 != c.A0)
            {
                c.A1 = m.ReadU32(c.A1);
            }
            else
            {
                c.A1 = m.ReadU32(c.A1);
                m.WriteU8(c.V0 + 4u, (byte)c.T1);
                c.T1 = (uint)m.ReadU8(c.V0 + 5u);
                m.WriteU32(c.V0 + 8u, c.A1);
                c.T1 = c.T1 | 2u;
                m.WriteU8(c.V0 + 5u, (byte)c.T1);
            }
            // Restores the byte at +4 from V1, so neither the 1 nor the 2 written above remains
            // after the call.
            m.WriteU8(c.V0 + 4u, (byte)c.V1);
        }

        /// <summary>
        /// Uses the same owner lookup as gt2_main_task021035. When the word at +20 equals A0, it
        /// writes 0x100 to the halfword at +6. Otherwise it only raises and then restores the byte
        /// at +4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task021030(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.V1 = 0x801F_0000u;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 - 408u;
                return;
            }
            c.V1 = c.V1 - 408u;
            c.At = c.V0 << 2;
            c.At = c.At + c.V0;
            c.V0 = c.At << 3;
            c.V0 = c.V0 + c.V1;
            c.T0 = 1u;
            c.V1 = (uint)m.ReadU8(c.V0 + 4u);
            m.WriteU8(c.V0 + 4u, (byte)c.T0);
            c.T0 = m.ReadU32(c.V0 + 20u);
            c.T1 = 0x100u;
            if (c.T0 == c.A0)
            {
                m.WriteU16(c.V0 + 6u, (ushort)c.T1);
            }
            m.WriteU8(c.V0 + 4u, (byte)c.V1);
        }

        /// <summary>
        /// Uses the same owner lookup. When +20 points back at A0, it writes 0xFF to the owner
        /// byte, so later lookups through that byte return early, and zeroes +20. T0 ends as
        /// 0xFFFFFFFF on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task021031(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.V1 = 0x801F_0000u;
            if ((int)c.V0 < 0)
            {
                c.V1 = c.V1 - 408u;
                return;
            }
            c.V1 = c.V1 - 408u;
            c.At = c.V0 << 2;
            c.At = c.At + c.V0;
            c.V0 = c.At << 3;
            c.V0 = c.V0 + c.V1;
            c.T0 = 1u;
            c.V1 = (uint)m.ReadU8(c.V0 + 4u);
            m.WriteU8(c.V0 + 4u, (byte)c.T0);
            c.T0 = m.ReadU32(c.V0 + 20u);
            if (c.T0 != c.A0)
            {
                c.T0 = 0xFFFFFFFFu;
            }
            else
            {
                c.T0 = 0xFFFFFFFFu;
                m.WriteU8(c.A0, (byte)c.T0);
                m.WriteU32(c.V0 + 20u, 0u);
            }
            m.WriteU8(c.V0 + 4u, (byte)c.V1);
        }

        /// <summary>
        /// Fills the six-halfword record at A0 to spread the difference A2-A1 over a number of
        /// steps. +0 and +8 get the step count, +2 the signed whole amount per step, +4 the sign
        /// (+1 or -1, or 0 when there is no remainder), +6 the remainder and +10 half the count. A
        /// zero difference only clears +0 and returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task100(CpuContext c, IMemory m)
        {
            c.A2 = c.A2 - c.A1;
            if (c.A2 == 0u)
            {
                m.WriteU16(c.A0, (ushort)0);
                return;
            }
            // T0 records the sign and A2 becomes the magnitude, so the division works on a
            // non-negative dividend; for example, start 30 and end 20 give -10, T0 = 1 and A2 =
            // 10.
            if ((int)c.A2 > 0)
            {
                c.T0 = 0u;
            }
            else
            {
                c.T0 = 0u;
                c.T0 = 1u;
                c.A2 = 0u - c.A2;
            }
            c.V0 = 0x801F_0000u;
            // The step count is derived from the halfword at 0x801F0000+564 times A3 as a signed
            // 64-bit product.
            c.V0 = (uint)m.ReadU16(c.V0 + 564u);
            long a = (long)(int)c.A3 * (long)(int)c.V0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V0 = c.LO;
            // This multiply keeps the high word, shifts it right by 6 and subtracts the sign bit.
            // For example, a product of 5000 gives a high word of 320, which becomes 5; a product
            // of 999 gives 63, which becomes 0.
            c.V1 = 0x1062_0000u;
            c.V1 = c.V1 | 0x4DD3u;
            long b = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 6);
            c.V1 = c.V1 - c.V0;
            // A zero count is raised to 1 so the divisor below is nonzero; the 999 example ends
            // with a count of 1.
            if (c.V1 == 0u)
            {
                c.V1 = 1u;
            }
            if (c.V1 != 0u)
            {
                // This case is handled separately because int.MinValue / -1 throws
                // OverflowException in C#; here LO gets 0x80000000 and HI gets 0.
                if (c.A2 == 0x8000_0000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x8000_0000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A2 / (int)c.V1);
                    c.HI = (uint)((int)c.A2 % (int)c.V1);
                }
            }
            // For example, magnitude 10 and count 3 give quotient 3 and remainder 1. A negative
            // difference stores -3 at +2 and -1 at +4, while +6 stays 1.
            c.V0 = c.LO;
            c.A2 = c.HI;
            if (c.T0 == 0u)
            {
                c.A1 = (uint)(0u < c.A2 ? 1 : 0);
            }
            else
            {
                c.A1 = (uint)(0u < c.A2 ? 1 : 0);
                c.V0 = 0u - c.V0;
                c.A1 = 0u - c.A1;
            }
            m.WriteU16(c.A0 + 2u, (ushort)c.V0);
            // Half the count, stored at +10, is the accumulator's starting value; a count of 3
            // gives 1.
            c.V0 = (uint)((int)c.V1 >> 1);
            m.WriteU16(c.A0 + 4u, (ushort)c.A1);
            m.WriteU16(c.A0 + 6u, (ushort)c.A2);
            m.WriteU16(c.A0 + 8u, (ushort)c.V1);
            m.WriteU16(c.A0 + 10u, (ushort)c.V0);
            m.WriteU16(c.A0, (ushort)c.V1);
        }

        /// <summary>
        /// Returns in V0 the next step from a record laid out as gt2_unknown_task100 writes it, or
        /// 0 once the counter at +0 is zero. Each call decrements the counter and lowers the
        /// accumulator at +10 by the remainder at +6. When the accumulator goes negative, the sign
        /// value at +4 is added to the step and the count at +8 is added back to the accumulator.
        /// With step 3, sign 1, remainder 1, count 3 and accumulator 1, successive calls return 3,
        /// 4, 3 and then 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task02101(CpuContext c, IMemory m)
        {
            c.A1 = c.A0;
            c.V0 = (uint)m.ReadU16(c.A1);
            if (c.V0 != 0u)
            {
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                c.V0 = 0u;
                return;
            }
            c.A2 = (uint)(short)m.ReadU16(c.A1 + 2u);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 4u);
            // A zero sign value means there was no remainder, so the accumulator is left alone and
            // the plain step is returned.
            if (c.V1 == 0u)
            {
                m.WriteU16(c.A1, (ushort)c.V0);
            }
            else
            {
                m.WriteU16(c.A1, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.A1 + 10u);
                c.V1 = (uint)m.ReadU16(c.A1 + 6u);
                c.A0 = (uint)(short)m.ReadU16(c.A1 + 6u);
                // Both halfwords are read zero-extended, so the difference is negative only when
                // the accumulator is smaller than the remainder.
                c.A3 = c.V0 - c.V1;
                if ((int)c.A3 >= 0)
                {
                    m.WriteU16(c.A1 + 10u, (ushort)c.A3);
                }
                else
                {
                    m.WriteU16(c.A1 + 10u, (ushort)c.A3);
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 4u);
                    c.V0 = (uint)m.ReadU16(c.A1 + 8u);
                    // A2 becomes the step plus the sign value and is copied to V0 at the end.
                    c.A2 = c.A2 + c.V1;
                    c.V0 = c.A3 + c.V0;
                    m.WriteU16(c.A1 + 10u, (ushort)c.V0);
                }
            }
            c.V0 = c.A2;
        }

        /// <summary>
        /// Zeroes the halfword at A0+28, then calls the routine at 0x8007A7CC. The arguments are A0
        /// = that address, A1 = the halfword at A0+4, A2 = the low 16 bits of the incoming A1, and
        /// A3 = the incoming A2. A 24-byte frame keeps RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task11(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = c.A0;
            c.A3 = c.A2;
            c.A2 = c.A1 & 0xFFFFu;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = (uint)m.ReadU16(c.V0 + 4u);
            c.A0 = c.V0 + 28u;
            m.WriteU16(c.V0 + 28u, (ushort)0);
            // RA is set for the callee here, which is why the value saved at SP+16 is reloaded
            // before returning.
            c.RA = 0x8007_A8F0u;
            Dispatcher.Call(c, m, 0x8007_A7CCu);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Makes the same kind of call as gt2_unknown_task11, on the fixed record at
        /// 0x801F0000+560. It zeroes the halfword at +572 and passes that address, the halfword at
        /// +566, the low 16 bits of the incoming A0, and the incoming A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.A3 = c.A1;
            c.V0 = 0x801F_0000u;
            c.V0 = c.V0 + 560u;
            c.A2 = c.A0 & 0xFFFFu;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = (uint)m.ReadU16(c.V0 + 6u);
            c.A0 = c.V0 + 12u;
            m.WriteU16(c.V0 + 12u, (ushort)0);
            c.RA = 0x8007_A928u;
            Dispatcher.Call(c, m, 0x8007_A7CCu);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Finds an entry for the caller and returns its index in V0, or 0xFFFFFFFF when none can
        /// be had. The signed byte at the head is a cursor. Both passes start at the entry after
        /// it, wrap after index 23, and poll interrupts between entries. The first pass takes an
        /// entry whose bytes at +0 and +4 are both zero; failing that, the second pass chooses one
        /// entry to take over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func35_10(CpuContext c, IMemory m)
        {
            // The head sits 416 bytes below 0x801F0000. Entries start at head+8, the same address
            // the owner lookups use as their table base.
            c.A3 = 0x801F_0000u;
            c.A3 = c.A3 - 416u;
            c.V0 = (uint)(sbyte)m.ReadU8(c.A3);
            c.A2 = 23u;
            // V1 = head+8 + cursor*40. The loop advances before it looks, so the cursor's own
            // entry is examined last.
            c.At = c.V0 << 2;
            c.At = c.At + c.V0;
            c.V1 = c.At << 3;
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 + 8u;
            c.A1 = c.A2;
        // Index 23 wraps by resetting V1 to head+8 and V0 to -1, which the increment below turns
        // into 0.
        L0:
            if (c.V0 != c.A2)
            {
                c.V1 = c.V1 + 40u;
            }
            else
            {
                c.V1 = c.V1 + 40u;
                c.V1 = c.A3 + 8u;
                c.V0 = 0xFFFFFFFFu;
            }
            c.T0 = (uint)m.ReadU8(c.V1 + 4u);
            c.T1 = (uint)m.ReadU8(c.V1 + 0u);
            if (c.T0 != 0u)
            {
                c.V0 = c.V0 + 1u;
                goto L3;
            }
            c.V0 = c.V0 + 1u;
            if (c.T1 != 0u)
            {
                c.T0 = 1u;
                goto L3;
            }
            c.T0 = 1u;
            // Sets the byte at +4 and then rereads +0. If +0 has turned nonzero in between, L2
            // clears +4 again and the scan goes on.
            m.WriteU8(c.V1 + 4u, (byte)c.T0);
            c.T1 = (uint)m.ReadU8(c.V1 + 0u);
            if (c.T1 != 0u)
            {
                goto L2;
            }
        // Claims the entry by storing A0 at +3 and making its index the new cursor; the byte at +4
        // stays 1.
        L1:
            m.WriteU8(c.V1 + 3u, (byte)c.A0);
            m.WriteU8(c.A3 + 0u, (byte)c.V0);
            return;
        L2:
            m.WriteU8(c.V1 + 4u, (byte)0);
        // A1 counts down from 23 to 0, giving 24 visits per pass.
        L3:
            if (c.A1 != 0u)
            {
                c.A1 = c.A1 - 1u;
                Irq.Poll(c, m);
                goto L0;
            }
            c.A1 = c.A1 - 1u;
            // T6 holds the best candidate so far. T5, T7, T8 and T9 are read only after T6 is set,
            // so their earlier values do not matter.
            c.T6 = c.T6 ^ c.T6;
            c.A1 = 23u;
        L6:
            if (c.V0 != c.A2)
            {
                c.V1 = c.V1 + 40u;
            }
            else
            {
                c.V1 = c.V1 + 40u;
                c.V1 = c.A3 + 8u;
                c.V0 = 0xFFFFFFFFu;
            }
            // Entries whose byte at +4 is nonzero are skipped. Others are marked with 1 while they
            // are examined and are cleared at L4 unless they become the candidate.
            c.T0 = (uint)m.ReadU8(c.V1 + 4u);
            c.V0 = c.V0 + 1u;
            if (c.T0 != 0u)
            {
                c.T1 = 1u;
            }
            else
            {
                c.T1 = 1u;
                m.WriteU8(c.V1 + 4u, (byte)c.T1);
                c.T0 = m.ReadU32(c.V1 + 0u);
                c.T2 = 1u;
                c.T1 = c.T0 & 0xFFu;
                // An entry whose low byte of +0 has dropped to zero is claimed at once through L1.
                if (c.T1 == 0u)
                {
                    c.T3 = c.T0 >> 16;
                    Irq.Poll(c, m);
                    goto L1;
                }
                c.T3 = c.T0 >> 16;
                // An entry whose low byte is not 1 is released.
                if (c.T1 != c.T2)
                {
                    c.T2 = c.T0 >> 24;
                }
                else
                {
                    c.T2 = c.T0 >> 24;
                    // An entry whose top byte of +0 is below A0 (unsigned) is released as well.
                    c.At = (uint)(c.T2 < c.A0 ? 1 : 0);
                    if (c.At != 0u)
                    {
                        c.T3 = c.T3 & 0xFFu;
                    }
                    else
                    {
                        c.T3 = c.T3 & 0xFFu;
                        // The key is byte 2 of the word at +0, or the byte at +6 when that is
                        // zero. The word at +24 feeds the tie rule below.
                        if (c.T3 != 0u)
                        {
                            c.T4 = m.ReadU32(c.V1 + 24u);
                        }
                        else
                        {
                            c.T4 = m.ReadU32(c.V1 + 24u);
                            c.T3 = (uint)m.ReadU8(c.V1 + 6u);
                        }
                        // A new entry displaces the held candidate when its top byte differs. When
                        // the top bytes match, it displaces the candidate if its key is smaller
                        // (signed), or else if its +24 word is larger (unsigned). The displaced
                        // candidate has +4 cleared.
                        if (c.T6 != 0u)
                        {
                            if (c.T2 != c.T9)
                            {
                                c.T0 = (uint)((int)c.T3 < (int)c.T8 ? 1 : 0);
                            }
                            else
                            {
                                c.T0 = (uint)((int)c.T3 < (int)c.T8 ? 1 : 0);
                                if (c.T0 != 0u)
                                {
                                    c.T0 = (uint)(c.T7 < c.T4 ? 1 : 0);
                                }
                                else
                                {
                                    c.T0 = (uint)(c.T7 < c.T4 ? 1 : 0);
                                    if (c.T0 == 0u)
                                    {
                                        goto L4;
                                    }
                                }
                            }
                            m.WriteU8(c.T6 + 4u, (byte)0);
                        }
                        // The new candidate keeps +4 at 1 while the scan continues.
                        c.T5 = c.V0;
                        c.T6 = c.V1;
                        c.T7 = c.T4;
                        c.T8 = c.T3;
                        c.T9 = c.T2;
                        goto L5;
                    }
                }
            L4:
                m.WriteU8(c.V1 + 4u, (byte)0);
            }
        L5:
            if (c.A1 == 0u)
            {
                goto L7;
            }
            c.A1 = c.A1 - 1u;
            Irq.Poll(c, m);
            goto L6;
        L7:
            c.A1 = c.A1 - 1u;
            // If no candidate was found after 24 visits, the function returns 0xFFFFFFFF in V0.
            if (c.T6 != 0u)
            {
                c.V0 = c.T5;
            }
            else
            {
                c.V0 = c.T5;
                c.V0 = 0xFFFFFFFFu;
                return;
            }
            // If the chosen entry has an owner address at +20, that owner byte gets 0xFF and +20
            // is cleared, so that owner's lookups return early afterwards.
            c.T0 = m.ReadU32(c.T6 + 20u);
            c.T1 = 0xFFFFFFFFu;
            if (c.T0 == 0u)
            {
                c.T2 = 0x0100_0000u;
            }
            else
            {
                c.T2 = 0x0100_0000u;
                m.WriteU32(c.T6 + 20u, 0u);
                m.WriteU8(c.T0, (byte)c.T1);
            }
            // The word at +4 becomes 0x01000001, and the cursor moves to the chosen index.
            c.T2 = c.T2 | 1u;
            m.WriteU32(c.T6 + 4u, c.T2);
            m.WriteU8(c.A3 + 0u, (byte)c.V0);
        }

        /// <summary>
        /// Initialises entry A0 from the record at A1. It copies the words at A1+0, +4 and +8 to
        /// +8, +12 and +16, and stores the halfword at A1+12 times the halfword at head+6 at +28.
        /// It keeps bit 0 of the byte at A1+15 at +36 and zeroes +1, +24 and +32. It also sets the
        /// byte at head+2 to 1. The word 0x00010700 written to +4 last replaces the 2 stored there
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func35_11(CpuContext c, IMemory m)
        {
            c.A2 = 0x801F_0000u;
            c.A2 = c.A2 - 416u;
            c.T0 = c.A2 + 8u;
            // The entry address is A0*40 + head+8; for example, index 2 gives head+88.
            c.At = c.A0 << 2;
            c.At = c.At + c.A0;
            c.A0 = c.At << 3;
            c.A0 = c.A0 + c.T0;
            c.T0 = 2u;
            m.WriteU8(c.A0 + 4u, (byte)c.T0);
            c.T0 = (uint)m.ReadU16(c.A1 + 12u);
            c.T1 = (uint)m.ReadU16(c.A2 + 6u);
            m.WriteU8(c.A0 + 1u, (byte)0);
            // This is an unsigned product of two halfwords, so it fits in the low word; for
            // example, 3 and 100 give 300.
            ulong a = (ulong)c.T0 * (ulong)c.T1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            m.WriteU32(c.A0 + 24u, 0u);
            m.WriteU32(c.A0 + 32u, 0u);
            c.T0 = m.ReadU32(c.A1 + 0u);
            c.T1 = m.ReadU32(c.A1 + 4u);
            c.T2 = m.ReadU32(c.A1 + 8u);
            c.T3 = c.LO;
            c.T4 = (uint)(sbyte)m.ReadU8(c.A1 + 15u);
            m.WriteU32(c.A0 + 8u, c.T0);
            m.WriteU32(c.A0 + 12u, c.T1);
            m.WriteU32(c.A0 + 16u, c.T2);
            m.WriteU32(c.A0 + 28u, c.T3);
            c.T0 = c.T4 & 1u;
            m.WriteU8(c.A0 + 36u, (byte)c.T0);
            c.T0 = 1u;
            m.WriteU8(c.A2 + 2u, (byte)c.T0);
            c.T0 = 0x0001_0000u;
            c.T0 = c.T0 | 0x0700u;
            m.WriteU32(c.A0 + 4u, c.T0);
        }

        /// <summary>
        /// Repeats four dispatched calls until the last, to 0x80081C94, returns 0 in V0. Between
        /// rounds it calls A0 as a routine address when A0 is nonzero, then polls interrupts. The
        /// only exit sets V0 to 1. S0 keeps A0 across the calls and is restored with RA from the
        /// 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task20011(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
        L1:
            c.RA = 0x8007_AB2Cu;
            Dispatcher.Call(c, m, 0x8008_1C5Cu);
            c.RA = 0x8007_AB34u;
            Dispatcher.Call(c, m, 0x8008_1F4Cu);
            c.RA = 0x8007_AB3Cu;
            Dispatcher.Call(c, m, 0x8007_C550u);
            c.RA = 0x8007_AB44u;
            Dispatcher.Call(c, m, 0x8008_1C94u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                goto L2;
            }
            c.V0 = 1u;
            // V0 is already 1 when the routine in S0 is called.
            if (c.S0 == 0u)
            {
                Irq.Poll(c, m);
            }
            else
            {
                c.RA = 0x8007_AB5Cu;
                Dispatcher.Call(c, m, c.S0);
                Irq.Poll(c, m);
            }
            goto L1;
        L2:
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Turns A1 into a position with a zero offset (A1 &lt;&lt; 11) and runs gt2_main_task0900
        /// on it. Values of 2^20 or more do not survive the shift and the arithmetic shift back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task2001(CpuContext c, IMemory m)
        {
            c.A1 = c.A1 << 11;
            gt2_main_task0900(c, m);
        }

        /// <summary>
        /// Splits A1 into a block number (A1 &gt;&gt; 11, arithmetic), passed with A0, A2 and A3 =
        /// 0 to the routine at 0x8007CFDC, and an offset (A1 &amp; 2047) stored in the halfword at
        /// 0x801F0000+1352. It then calls 0x8007AB14 with A0 = 0. For example, 5000 gives block 2
        /// and offset 904.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0900(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            c.A1 = (uint)((int)c.S0 >> 11);
            m.WriteU32(c.SP + 20u, c.RA);
            c.A3 = 0u;
            c.RA = 0x8007_AB94u;
            Dispatcher.Call(c, m, 0x8007_CFDCu);
            // S0 holds the full value across the first call, because it is saved in and restored
            // from the frame.
            c.S0 = c.S0 & 2047u;
            c.V0 = 0x801F_0000u;
            c.A0 = 0u;
            m.WriteU16(c.V0 + 1352u, (ushort)c.S0);
            c.RA = 0x8007_ABA8u;
            Dispatcher.Call(c, m, 0x8007_AB14u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls 0x80082014 and then 0x80082054. It stores the second call's V0 at A0+12 and that
        /// value plus 2048 at A0+16, and returns the record address A0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task7001(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 0x8007_ABCCu;
            Dispatcher.Call(c, m, 0x8008_2014u);
            c.RA = 0x8007_ABD4u;
            Dispatcher.Call(c, m, 0x8008_2054u);
            c.V1 = c.V0;
            c.V0 = c.S0;
            m.WriteU32(c.V0 + 12u, c.V1);
            c.V1 = c.V1 + 2048u;
            m.WriteU32(c.V0 + 16u, c.V1);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Shifts A1 left by 11 to make a block-aligned position, then runs the same body as
        /// entry_8007ABFC. It takes A0, the position in A1, a length in A2, a destination in A3,
        /// and three stack arguments read at SP+136, +140 and +144 after the 120-byte frame is
        /// made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task700(CpuContext c, IMemory m)
        {
            c.A1 = c.A1 << 11;
            c.SP = c.SP - 120u;
            m.WriteU32(c.SP + 112u, c.S4);
            // SP+140 lies beyond this frame, in the caller's outgoing argument slots.
            c.S4 = m.ReadU32(c.SP + 140u);
            m.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 96u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 100u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 108u, c.S3);
            m.WriteU32(c.SP + 116u, c.RA);
            c.S3 = c.A3;
            c.RA = 0x8007_AC30u;
            Dispatcher.Call(c, m, 0x8008_20E0u);
            // V1 is the offset inside the first 2048-byte block and T1 the bytes left in that
            // block. A2 is the first block, and A3 the block after the last, rounded up. For
            // example, position 5000 and length 3000 give offset 904, 1144 bytes left, and blocks
            // from 2 up to 4.
            c.V1 = c.S0 & 2047u;
            c.V0 = 2048u;
            c.T1 = c.V0 - c.V1;
            c.A2 = (uint)((int)c.S0 >> 11);
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 + 2047u;
            c.A3 = c.S0 >> 11;
            c.A1 = c.SP + 16u;
            c.V0 = 0x8008_0000u;
            c.T2 = c.V0 - 21576u;
            // T0 is the destination A3 plus that offset.
            c.T0 = c.S3 + c.V1;
            if (c.T2 == 0u)
            {
                m.WriteU32(c.SP + 16u, 0u);
            }
            else
            {
                m.WriteU32(c.SP + 16u, 0u);
                // T1 is rounded up to an even count, so 1145 becomes 1146 while 1144 stays; +16 of
                // the record receives T0 plus this.
                if (c.T1 != 0u)
                {
                    c.V1 = c.T1 + 1u;
                    goto L1;
                }
                c.V1 = c.T1 + 1u;
            }
            c.T1 = 0xFFFFFFFFu;
            goto L2;
        L1:
            c.V0 = 0xFFFFFFFEu;
            c.T1 = c.V1 & c.V0;
        L2:
            c.V0 = c.T0 + c.T1;
            // Fills a local record at SP+16: +0 = 0, +4 = the constant 0x80080000-21576, +8 and
            // +12 = T0, +28 = 0, +32 and +36 = A0, +40 = A0-1, +44 = the second stack argument,
            // and +48 = that plus the third.
            m.WriteU32(c.A1 + 16u, c.V0);
            c.V0 = c.S2 - 1u;
            m.WriteU32(c.A1 + 4u, c.T2);
            m.WriteU32(c.A1 + 8u, c.T0);
            m.WriteU32(c.A1 + 12u, c.T0);
            m.WriteU32(c.A1 + 28u, 0u);
            m.WriteU32(c.A1 + 32u, c.S2);
            m.WriteU32(c.A1 + 36u, c.S2);
            m.WriteU32(c.A1 + 40u, c.V0);
            m.WriteU32(c.A1 + 44u, c.S4);
            c.V0 = m.ReadU32(c.SP + 144u);
            c.A0 = c.S3;
            c.V0 = c.S4 + c.V0;
            m.WriteU32(c.A1 + 48u, c.V0);
            // A1 for the next call is the first stack argument, read from the caller's slot at
            // SP+136.
            c.A1 = m.ReadU32(c.SP + 136u);
            c.V0 = 0x801F_0000u;
            // Clears the byte at 0x801F0000+1328 before the chain of calls.
            m.WriteU8(c.V0 + 1328u, (byte)0);
            c.RA = 0x8007_ACC8u;
            Dispatcher.Call(c, m, 0x8008_217Cu);
            c.RA = 0x8007_ACD0u;
            Dispatcher.Call(c, m, 0x8008_1F74u);
            c.RA = 0x8007_ACD8u;
            Dispatcher.Call(c, m, 0x8008_1F4Cu);
            c.RA = 0x8007_ACE0u;
            Dispatcher.Call(c, m, 0x8008_2054u);
            // The record lives in this frame, so it is valid only until the frame is released
            // below.
            c.A0 = c.SP + 16u;
            c.RA = 0x8007_ACE8u;
            Dispatcher.Call(c, m, 0x8008_47D0u);
            c.RA = 0x8007_ACF0u;
            Dispatcher.Call(c, m, 0x8007_C570u);
            c.RA = 0x8007_ACF8u;
            Dispatcher.Call(c, m, 0x8007_C550u);
            c.RA = m.ReadU32(c.SP + 116u);
            c.S4 = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            // V0 is set to 1 on return whatever the callees left in it.
            c.V0 = 1u;
            c.SP = c.SP + 120u;
        }

        /// <summary>
        /// Runs the same body as gt2_main_gtmode_task700 but without the shift, so A1 is a byte
        /// position that can start inside a block. For example, position 5000 starts 904 bytes into
        /// block 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8007ABFC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 120u;
            m.WriteU32(c.SP + 112u, c.S4);
            c.S4 = m.ReadU32(c.SP + 140u);
            m.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 96u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 100u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 108u, c.S3);
            m.WriteU32(c.SP + 116u, c.RA);
            c.S3 = c.A3;
            c.RA = 0x8007_AC30u;
            Dispatcher.Call(c, m, 0x8008_20E0u);
            c.V1 = c.S0 & 2047u;
            c.V0 = 2048u;
            c.T1 = c.V0 - c.V1;
            c.A2 = (uint)((int)c.S0 >> 11);
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 + 2047u;
            c.A3 = c.S0 >> 11;
            c.A1 = c.SP + 16u;
            c.V0 = 0x8008_0000u;
            c.T2 = c.V0 - 21576u;
            c.T0 = c.S3 + c.V1;
            if (c.T2 == 0u)
            {
                m.WriteU32(c.SP + 16u, 0u);
            }
            else
            {
                m.WriteU32(c.SP + 16u, 0u);
                if (c.T1 != 0u)
                {
                    c.V1 = c.T1 + 1u;
                    goto L1;
                }
                c.V1 = c.T1 + 1u;
            }
            c.T1 = 0xFFFFFFFFu;
            goto L2;
        L1:
            c.V0 = 0xFFFFFFFEu;
            c.T1 = c.V1 & c.V0;
        L2:
            c.V0 = c.T0 + c.T1;
            m.WriteU32(c.A1 + 16u, c.V0);
            c.V0 = c.S2 - 1u;
            m.WriteU32(c.A1 + 4u, c.T2);
            m.WriteU32(c.A1 + 8u, c.T0);
            m.WriteU32(c.A1 + 12u, c.T0);
            m.WriteU32(c.A1 + 28u, 0u);
            m.WriteU32(c.A1 + 32u, c.S2);
            m.WriteU32(c.A1 + 36u, c.S2);
            m.WriteU32(c.A1 + 40u, c.V0);
            m.WriteU32(c.A1 + 44u, c.S4);
            c.V0 = m.ReadU32(c.SP + 144u);
            c.A0 = c.S3;
            c.V0 = c.S4 + c.V0;
            m.WriteU32(c.A1 + 48u, c.V0);
            c.A1 = m.ReadU32(c.SP + 136u);
            c.V0 = 0x801F_0000u;
            m.WriteU8(c.V0 + 1328u, (byte)0);
            c.RA = 0x8007_ACC8u;
            Dispatcher.Call(c, m, 0x8008_217Cu);
            c.RA = 0x8007_ACD0u;
            Dispatcher.Call(c, m, 0x8008_1F74u);
            c.RA = 0x8007_ACD8u;
            Dispatcher.Call(c, m, 0x8008_1F4Cu);
            c.RA = 0x8007_ACE0u;
            Dispatcher.Call(c, m, 0x8008_2054u);
            c.A0 = c.SP + 16u;
            c.RA = 0x8007_ACE8u;
            Dispatcher.Call(c, m, 0x8008_47D0u);
            c.RA = 0x8007_ACF0u;
            Dispatcher.Call(c, m, 0x8007_C570u);
            c.RA = 0x8007_ACF8u;
            Dispatcher.Call(c, m, 0x8007_C550u);
            c.RA = m.ReadU32(c.SP + 116u);
            c.S4 = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            c.V0 = 1u;
            c.SP = c.SP + 120u;
        }

        /// <summary>
        /// Reserves a 28712-byte frame and calls the routine at 0x8007ABFC with A0 and A2
        /// unchanged, A1 &lt;&lt; 11 as a block-aligned position, and A3 = SP+32 as the
        /// destination. The stack arguments 8, SP+16416 and 12288 go in the slots at SP+16, +20 and
        /// +24, which the callee reads at SP+136, +140 and +144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task70(CpuContext c, IMemory m)
        {
            c.A1 = c.A1 << 11;
            c.SP = c.SP - 28712u;
            c.V0 = 8u;
            m.WriteU32(c.SP + 16u, c.V0);
            // Two areas lie inside this frame: 16384 bytes from SP+32 to SP+16416, and 12288 bytes
            // from SP+16416 up to the saved RA at SP+28704. Both are released when the frame is.
            c.V0 = c.SP + 16416u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 12288u;
            c.A3 = c.SP + 32u;
            m.WriteU32(c.SP + 28704u, c.RA);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x8007_AD48u;
            Dispatcher.Call(c, m, 0x8007_ABFCu);
            c.RA = m.ReadU32(c.SP + 28704u);
            c.SP = c.SP + 28712u;
        }
    }
}
