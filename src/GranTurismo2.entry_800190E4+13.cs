/*
 * Builds and queries a table of 248 records of 36 bytes at 0x800B5E88, and checks one record
 * against values held in caller registers. entry_80019474 fills each record through
 * entry_8001928C, which scales seven halfwords by 100, packs small fields into a flag halfword at
 * offset 28, and appends the record's zero-terminated word list to a shared array at 0x800B8168.
 * The accessors find a record from the index 0x800188B0 returns and extract one field.
 * CheckEntryFlags tests those same fields stage by stage and writes a stage code to the word at
 * S2. Separate helpers scan a six-word pointer table and ten-entry blocks at 0x801C98E0. All
 * arguments and results pass through the shared CpuContext registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Returns in V0 the highest index from 0 to 5 whose word in the table at 0x80050D04 makes
        /// the 0x8008CF00 call return zero, or 0 when none does, so a match at index 0 and no match
        /// give the same result. The caller's A0 is passed as A1 to 0x8008CEDC, whose A0 is the
        /// buffer at SP+16 in this 48-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800190E4(CpuContext c, IMemory m) {
            c.SP -= 48u;
            c.A1 = c.A0;
            // S0 to S2 and RA are saved because the loop keeps its index, table pointer and result
            // in them across the calls.
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = 0u;
            c.A0 = c.SP + 16u;
            m.WriteU32(c.SP + 44u, c.RA);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 32u, c.S0);
            c.RA = 0x80019108u;
            Dispatcher.Call(c, m, 0x8008CEDCu);
            // S2 was cleared above, so the loop index S0 starts at 0 and the default result is 0.
            c.S0 = c.S2;
            c.V0 = 0x80050000u;
            c.S1 = c.V0 + 3332u;
            // Clears byte 3 of the local buffer after the first call has written it, so every loop
            // call is given the buffer with that byte zeroed.
            m.WriteU8(c.SP + 19u, (byte)0);
            while (true) {
                c.A0 = m.ReadU32(c.S1 + 0u);
                c.A1 = c.SP + 16u;
                c.RA = 0x80019124u;
                Dispatcher.Call(c, m, 0x8008CF00u);
                // A zero result records the current index, and later matches overwrite it, so the
                // last match wins. Example: zero results at indices 1 and 4 give 4.
                if (c.V0 == 0u) {
                    c.S2 = c.S0;
                }
                c.S0 = c.S0 + 1;
                // The signed compare stops once S0 reaches 6, so exactly six table words are
                // tried.
                c.V0 = (int)(c.S0) < (int)(6u) ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.S1 = c.S1 + 4;
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + 4;
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP += 48u;
        }

        /// <summary>
        /// Returns 1 in V0 when all ten 164-byte entries of block A0 have a nonzero byte at offset
        /// 1, else 0. Blocks are 1640 bytes (10 × 164) and begin 5144 bytes past 0x801C98E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001915C(CpuContext c, IMemory m) {
            c.A3 = 1u;
            c.A2 = 0u;
            c.A1 = 0x801D0000u;
            c.A1 = c.A1 - 26400u;
            // The shift-and-add chain computes A0 × 1640: 3A0, plus 48A0 is 51A0, times 4 is
            // 204A0, plus A0 is 205A0, times 8 is 1640A0. Example: A0 = 2 gives 3280, plus 5144 is
            // offset 8424.
            c.V0 = c.A0 << (int)(c.A3 & 31);
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 5144u;
            c.V1 = c.V0 + c.A1;
            while (true) {
                c.V0 = (int)(c.A2) < (int)(10u) ? 1u : 0u;
                if (c.V0 == 0u) break;
                // The byte is read sign-extended, but only zero against nonzero matters. Any zero
                // clears A3 and nothing sets it back, and all ten entries are always visited.
                c.V0 = (uint)(((sbyte)m.ReadU8(c.V1 + 1)));
                if (c.V0 == 0u) {
                    c.A3 = 0u;
                }
                c.V1 = c.V1 + 164u;
                c.A2 = c.A2 + 1;
                Irq.Poll(c, m);
            }
            c.V0 = c.A3;
        }

        /// <summary>
        /// Returns the first block index from 0 to 5 for which entry_8001915C reports all ten
        /// entries set, or 6 when none does. The tests stop at the first success, so later blocks
        /// are not examined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800191C4(CpuContext c, IMemory m) {
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0u;
            c.RA = 0x800191D4u;
            Dispatcher.Call(c, m, 0x8001915Cu);
            if (c.V0 != 0u) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.A0 = 1u;
                c.RA = 0x800191E4u;
                Dispatcher.Call(c, m, 0x8001915Cu);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.A0 = 2u;
                    c.RA = 0x800191F4u;
                    Dispatcher.Call(c, m, 0x8001915Cu);
                    if (c.V0 != 0u) {
                        c.V0 = 2u;
                    } else {
                        c.V0 = 2u;
                        c.A0 = 3u;
                        c.RA = 0x80019204u;
                        Dispatcher.Call(c, m, 0x8001915Cu);
                        if (c.V0 != 0u) {
                            c.V0 = 3u;
                        } else {
                            c.V0 = 3u;
                            c.A0 = 4u;
                            c.RA = 0x80019214u;
                            Dispatcher.Call(c, m, 0x8001915Cu);
                            if (c.V0 != 0u) {
                                c.V0 = 4u;
                            } else {
                                c.A0 = 5u;
                                c.RA = 0x80019224u;
                                Dispatcher.Call(c, m, 0x8001915Cu);
                                // Only this last test copies the result into V1 before branching;
                                // V0 is overwritten on both paths.
                                c.V1 = c.V0;
                                if (c.V1 != 0u) {
                                    c.V0 = 5u;
                                } else {
                                    c.V0 = 6u;
                                }
                            }
                        }
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// If A0 − 1 is not negative as a signed value, calls 0x80077D5C with the word at
        /// 0x80092870 as A0, 2 as A1 and A0 − 1 as A2, and that call's V0 becomes the result.
        /// Otherwise it returns 0. Example: A0 = 0 gives A2 = −1 and returns 0; A0 = 1 passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001924C(CpuContext c, IMemory m) {
            c.SP -= 24u;
            c.V0 = 0x80090000u;
            c.V0 = m.ReadU32(c.V0 + 10352u);
            c.A2 = c.A0 - 1;
            m.WriteU32(c.SP + 16u, c.RA);
            if ((int)c.A2 < 0) {
                c.V0 = 0u;
            } else {
                c.A0 = c.V0;
                c.A1 = 2u;
                c.RA = 0x80019270u;
                Dispatcher.Call(c, m, 0x80077D5Cu);
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// Fills the 36-byte record at A0 from the structure pointer that 0x8007830C returns, and
        /// appends that structure's word list to the array at A2, starting at word index A3. A1
        /// reaches 0x8007830C unchanged. Returns in V0 the number of words appended, which is also
        /// stored in the record's byte at offset 34.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001928C(CpuContext c, IMemory m) {
            c.SP -= 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V0 = 0x80090000u;
            c.A0 = m.ReadU32(c.V0 + 11888u);
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x800192BCu;
            // The call gets the word at 0x80092E70 as A0. Its V0 then serves as the base of every
            // source field read below.
            Dispatcher.Call(c, m, 0x8007830Cu);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 152u));
            // Each halfword is multiplied by 100 through shifts: 3x, times 8 is 24x, plus x is
            // 25x, times 4 is 100x. Example: 7 becomes 700. Source offsets 152, 120 and 122 to 130
            // fill record words 0 to 24 in that order.
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 0u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 120u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 4u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 122u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 8u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 124u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 12u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 126u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 16u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 128u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 20u, c.V1);
            c.A0 = (uint)((ushort)m.ReadU16(c.V0 + 130u));
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            m.WriteU32(c.S1 + 24u, c.V1);
            // The byte at source offset 118 stays in A0 and becomes the argument to entry_8001924C
            // below, since nothing overwrites A0 before that call.
            c.A0 = (uint)(m.ReadU8(c.V0 + 118u));
            c.T1 = (uint)(m.ReadU8(c.V0 + 117u));
            c.V1 = (uint)(m.ReadU8(c.V0 + 71u));
            c.A1 = (uint)(m.ReadU8(c.V0 + 119u));
            c.T0 = (uint)((ushort)m.ReadU16(c.V0 + 150u));
            c.A2 = (uint)(m.ReadU8(c.V0 + 154u));
            c.A3 = (uint)(m.ReadU8(c.V0 + 155u));
            c.V0 = (uint)((ushort)m.ReadU16(c.S1 + 28u));
            c.S0 = 0u;
            // Offset 32 keeps the start index into the shared array. Offset 34 is zeroed so that a
            // record with no list reads as empty.
            m.WriteU16(c.S1 + 32u, (ushort)c.S2);
            m.WriteU8(c.S1 + 34u, (byte)0);
            // Each mask clears one field of the old flag halfword before the new value is ORed in:
            // bit 0 from byte 117, bits 1 to 3 from byte 71, bits 4 to 6 from byte 119, bits 7 and
            // 8 from byte 154, and bits 9 and 10 from byte 155. Bits 11 to 15 keep their old
            // value.
            c.V0 = c.V0 & 65534u;
            c.V0 = c.V0 | c.T1;
            c.V0 = c.V0 & 65521u;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 | c.V1;
            c.V0 = c.V0 & 65423u;
            c.A1 = c.A1 << 4;
            c.V0 = c.V0 | c.A1;
            c.V0 = c.V0 & 65151u;
            c.A2 = c.A2 << 7;
            c.V0 = c.V0 | c.A2;
            c.V0 = c.V0 & 63999u;
            c.A3 = c.A3 << 9;
            c.V0 = c.V0 | c.A3;
            m.WriteU16(c.S1 + 30u, (ushort)c.T0);
            m.WriteU16(c.S1 + 28u, (ushort)c.V0);
            c.RA = 0x8001940Cu;
            Dispatcher.Call(c, m, 0x8001924Cu);
            // A nonzero V0 points to a zero-terminated list of words. The copy starts at A2 + 4 ×
            // A3 and stops at the terminator or after 32 words, whichever comes first.
            if (c.V0 != 0u) {
                c.A0 = c.S0;
                c.V1 = c.V0;
                c.V0 = c.S2 << 2;
                c.A2 = c.V0 + c.S3;
                while (true) {
                    c.V0 = m.ReadU32(c.V1 + 0u);
                    if (c.V0 == 0u) break;
                    m.WriteU32(c.A2 + 0u, c.V0);
                    c.A2 = c.A2 + 4u;
                    c.S0 = c.S0 + 1;
                    c.A0 = c.A0 + 1u;
                    c.V0 = (int)(c.A0) < (int)(32u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V1 = c.V1 + 4u;
                        break;
                    }
                    c.V1 = c.V1 + 4u;
                    Irq.Poll(c, m);
                }
                // The count byte is written only when the list exists; otherwise it stays at the 0
                // stored above, and 0 is returned.
                m.WriteU8(c.S1 + 34u, (byte)c.S0);
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 40u;
        }

        /// <summary>
        /// Builds all 248 records in order. For record i it passes the record at 0x800B5E88 + 36 ×
        /// i as A0, the next word of the table at 0x80050D1C as A1, the shared array 0x800B8168 as
        /// A2 and the running word total as A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019474(CpuContext c, IMemory m) {
            c.SP -= 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = 0u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.S3;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = 0x800C0000u;
            c.V0 = 0x80050000u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.V0 + 3356u;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V0 + 24200u;
            m.WriteU32(c.SP + 36u, c.RA);
            while (true) {
                c.A1 = m.ReadU32(c.S1 + 0u);
                c.S1 = c.S1 + 4u;
                c.A0 = c.S0;
                c.S0 = c.S0 + 36u;
                c.S2 = c.S2 + 1;
                c.A2 = c.S4 - 32408u;
                c.A3 = c.S3;
                c.RA = 0x800194CCu;
                Dispatcher.Call(c, m, 0x8001928Cu);
                // Adding each returned count packs the lists back to back. Example: if record 0
                // appends 3 words, record 1 starts at index 3.
                c.S3 = c.S3 + c.V0;
                c.V0 = (int)(c.S2) < (int)(248u) ? 1u : 0u;
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 40u;
        }

        /// <summary>
        /// Returns the halfword at offset 30, sign-extended, of the record selected by the index
        /// that 0x800188B0 yields; entry_8001928C copied that halfword from source offset 150. The
        /// multiply is index × 36 (8x + x, times 4), which matches the record stride.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800194FC(CpuContext c, IMemory m) {
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x8001950Cu;
            Dispatcher.Call(c, m, 0x800188B0u);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 24200u;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(((short)m.ReadU16(c.V1 + 30u)));
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// Returns bit 0 of the flag halfword at offset 28, as 1 or 0, for the record chosen by
        /// 0x800188B0. The full halfword is also stored at SP+16 in this 32-byte frame and is not
        /// read back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_load_event_task0(CpuContext c, IMemory m) {
            c.SP -= 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.RA = 0x80019548u;
            Dispatcher.Call(c, m, 0x800188B0u);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 24200u;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((ushort)m.ReadU16(c.V1 + 28u));
            c.RA = m.ReadU32(c.SP + 24u);
            c.V0 = c.V1 & 1u;
            m.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.SP += 32u;
        }

        /// <summary>
        /// Same lookup as gt2_ovr5_load_event_task0, but returns bit 0 inverted: a set bit gives 0
        /// and a clear bit gives 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019578(CpuContext c, IMemory m) {
            c.SP -= 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.RA = 0x80019588u;
            Dispatcher.Call(c, m, 0x800188B0u);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 24200u;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((ushort)m.ReadU16(c.V1 + 28u));
            c.RA = m.ReadU32(c.SP + 24u);
            c.V0 = c.V1 & 1u;
            c.V0 = c.V0 ^ 1u;
            m.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.SP += 32u;
        }

        /// <summary>
        /// Returns bits 7 and 8 of the flag halfword as 1 or 2; a field of 0 or 3 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800195BC(CpuContext c, IMemory m) {
            c.SP -= 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.RA = 0x800195CCu;
            Dispatcher.Call(c, m, 0x800188B0u);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 24200u;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)((ushort)m.ReadU16(c.V1 + 28u));
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = c.V0 & 384u;
            c.A0 = c.V0 >> 7;
            c.V0 = 1u;
            c.V1 = 0u;
            if (c.A0 == c.V0) {
                c.V1 = 1u;
            } else {
                c.V0 = 2u;
                if (c.A0 == c.V0) {
                    c.V1 = 2u;
                }
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.V0 = c.V1;
            c.SP += 32u;
        }

        /// <summary>
        /// Takes a record index in A0 and maps bits 1 to 3 of its flag halfword through the word
        /// table at 0x800239BC. Field values 1 to 6 select slot value − 1. Values 0 and 7 return −1
        /// (0xFFFFFFFF), because A0 holds −1 on that path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019634(CpuContext c, IMemory m) {
            c.SP -= 8u;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V1 = 0x800B0000u;
            c.V1 = c.V1 + 24200u;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((ushort)m.ReadU16(c.V0 + 28u));
            c.A0 = 4294967295u;
            m.WriteU16(c.SP + 0u, (ushort)c.V0);
            c.V0 = c.V0 & 14u;
            c.V0 = c.V0 >> 1;
            // Subtracting 1 and comparing unsigned folds two range checks into one: a field of 0
            // becomes 0xFFFFFFFF, which is not below 6. Example: field 3 selects slot 2.
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 < 6u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 0x80020000u;
            } else {
                c.V0 = 0x80020000u;
                c.V0 = c.V0 + 14780u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0u);
                // The table word is a code address. Six targets return 5 down to 0, others hand
                // over to the entry checks below, and any unlisted address goes to Dispatcher.Call
                // with the current registers.
                switch (c.V0) {
                    case 0x80019690u: c.A0 = 5u; break;
                    case 0x80019698u: c.A0 = 4u; break;
                    case 0x800196A0u: c.A0 = 3u; break;
                    case 0x800196A8u: c.A0 = 2u; break;
                    case 0x800196B0u: c.A0 = 1u; break;
                    case 0x800196B8u: c.A0 = 0u; break;
                    case 0x800198D8u: CheckEntryLimit(c, m, 1, 19u); return;
                    case 0x800198E8u: CheckEntryLimit(c, m, 2, 18u); return;
                    case 0x800198FCu: CheckEntryLimit(c, m, 3, 20u); return;
                    case 0x80019910u: CheckEntryLimit(c, m, 4, 22u); return;
                    case 0x80019924u: CheckEntryLimit(c, m, 5, 21u); return;
                    case 0x80019938u: CheckEntryLimit(c, m, 6, 23u); return;
                    case 0x80019954u: CheckEntryFlags(c, m); return;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.V0 = c.A0;
            c.SP += 8u;
        }

        // Jump-table targets 0x80019924, 0x80019938 and 0x80019954 of the entry checks above.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019924_gt2_05(CpuContext c, IMemory m) => CheckEntryLimit(c, m, 5, 21u);

        /// <summary>
        /// Passes on to CheckEntryFlags when S1 is at least 6. Otherwise it writes 0x80000017 to
        /// the word at S2 and returns −3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019938(CpuContext c, IMemory m) => CheckEntryLimit(c, m, 6, 23u);

        /// <summary>
        /// Runs the flag checks directly, with no limit test on S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019954(CpuContext c, IMemory m) => CheckEntryFlags(c, m);

        /// <summary>
        /// Rejects when S1, compared signed, is below limit: the word at S2 gets 0x80000000 OR
        /// code, and V0 becomes −3 before the frame is popped. Example: with limit 3 and code 20,
        /// S1 = 2 writes 0x80000014 and returns −3, while S1 = 3 goes on to CheckEntryFlags.
        /// </summary>
        private static void CheckEntryLimit(CpuContext c, IMemory m, int limit, uint code) {
            c.V0 = (int)(c.S1) < limit ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 0x80000000u;
                CheckEntryFlags(c, m);
                return;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | code;
            m.WriteU32(c.S2 + 0u, c.V0);
            c.V0 = 4294967293u;
            RestoreEntryFrame(c, m);
        }

        /// <summary>
        /// Tests the record at S3 against caller registers in fixed order: bits 4 to 6 against S4,
        /// bits 7 and 8 against S5, bits 9 and 10 against S6 or S0, the offset 30 halfword against
        /// FP, and the word list against S7. Each stage first writes a code to the word at S2, so
        /// on failure that word holds the failing stage's code and V0 holds −4 to −8. The offsets
        /// match those entry_8001928C fills.
        /// </summary>
        private static void CheckEntryFlags(CpuContext c, IMemory m) {
            c.V0 = 0x80000023u;
            m.WriteU32(c.S2 + 0u, c.V0);
            c.V0 = (uint)((ushort)m.ReadU16(c.S3 + 28u));
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = c.V0 & 112u;
            c.V1 = c.V0 >> 4;
            // Field values 6 and 7 skip the S4 test; values 0 to 5 go through the table at
            // 0x800239F4.
            c.V0 = c.V1 < 6u ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 0x80020000u;
            } else {
                c.V0 = 0x80020000u;
                c.V0 = c.V0 + 14836u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0u);
                bool matched;
                switch (c.V0) {
                    // Depending on the target, S4 must equal 1, 0, 3, 4 or 2, or the test always
                    // passes.
                    case 0x8001999Cu: c.V0 = 1u; matched = c.S4 == c.V0; break;
                    case 0x800199A4u: matched = c.S4 == 0u; break;
                    case 0x800199B4u: c.V0 = 3u; matched = c.S4 == c.V0; break;
                    case 0x800199BCu: c.V0 = 4u; matched = c.S4 == c.V0; break;
                    case 0x800199C4u: c.V0 = 2u; matched = c.S4 == c.V0; break;
                    case 0x800199D0u: matched = true; break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // −4 is loaded before the match check, so a mismatch returns with it; on a match,
                // later stages replace V0.
                c.V0 = 4294967292u;
                if (!matched) {
                    RestoreEntryFrame(c, m);
                    return;
                }
            }
            c.V0 = (uint)((ushort)m.ReadU16(c.S3 + 28u));
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            // For bits 7 and 8, a field of 1 requires S5 to be nonzero and a field of 2 requires
            // S5 to be zero; 0 and 3 impose nothing. A failure returns −5.
            c.V0 = c.V0 & 384u;
            c.V1 = c.V0 >> 7;
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = 0x80000026u;
                m.WriteU32(c.S2 + 0u, c.V0);
                if (c.S5 == 0u) {
                    c.V0 = 4294967291u;
                    RestoreEntryFrame(c, m);
                    return;
                }
            } else {
                c.V0 = (int)(c.V1) < (int)(2u) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.V0 = 0x80000027u;
                        m.WriteU32(c.S2 + 0u, c.V0);
                        c.V0 = 4294967291u;
                        if (c.S5 != 0u) {
                            RestoreEntryFrame(c, m);
                            return;
                        }
                    }
                }
            }
            c.V0 = 0x8000001Eu;
            m.WriteU32(c.S2 + 0u, c.V0);
            c.V0 = (uint)((ushort)m.ReadU16(c.S3 + 28u));
            m.WriteU16(c.SP + 24u, (ushort)c.V0);
            // For bits 9 and 10, a field of 1 requires S6 to be zero, 2 requires S6 to be nonzero,
            // and 3 requires S0 to be nonzero; 0 imposes nothing. A failure returns −6.
            c.V0 = c.V0 & 1536u;
            c.V1 = c.V0 >> 9;
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = 0x80000029u;
                m.WriteU32(c.S2 + 0u, c.V0);
                if (c.S6 != 0u) {
                    c.V0 = 4294967290u;
                    RestoreEntryFrame(c, m);
                    return;
                }
            } else {
                c.V0 = (int)(c.V1) < (int)(2u) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.V0 = 0x80000028u;
                        m.WriteU32(c.S2 + 0u, c.V0);
                        if (c.S6 == 0u) {
                            c.V0 = 4294967290u;
                            RestoreEntryFrame(c, m);
                            return;
                        }
                    } else {
                        c.V0 = 3u;
                        if (c.V1 == c.V0) {
                            c.V0 = 0x8000002Cu;
                            m.WriteU32(c.S2 + 0u, c.V0);
                            if (c.S0 == 0u) {
                                c.V0 = 4294967290u;
                                RestoreEntryFrame(c, m);
                                return;
                            }
                        }
                    }
                }
            }
            c.V0 = 0x8000002Bu;
            m.WriteU32(c.S2 + 0u, c.V0);
            // The signed halfword at offset 30 acts as a lower bound on FP only when it is
            // positive. Example: with 5 stored, FP = 4 fails with −7 and FP = 5 passes. Zero or a
            // negative value disables the test.
            c.V0 = (uint)(((short)m.ReadU16(c.S3 + 30u)));
            if ((int)c.V0 > 0 && (int)(c.V0) < (int)(c.FP)) {
                c.V0 = 4294967289u;
                RestoreEntryFrame(c, m);
                return;
            }
            c.V0 = 0x8000001Eu;
            m.WriteU32(c.S2 + 0u, c.V0);
            // With a nonzero count byte, the record's slice of the shared array (start index at
            // offset 32, count at offset 34) must contain S7, or the result is −8. An empty list
            // passes. The search stops at the first equal word.
            c.V0 = (uint)(m.ReadU8(c.S3 + 34u));
            c.A0 = 0u;
            if ((int)c.V0 > 0) {
                c.V1 = (uint)((ushort)m.ReadU16(c.S3 + 32u));
                c.A1 = c.V0;
                c.V0 = 0x800C0000u;
                c.A2 = c.V0 - 32408u;
                c.V0 = (uint)((int)(c.A0) < (int)(c.A1) ? 1u : 0u);
                bool found = false;
                while (c.V0 != 0u) {
                    c.V0 = c.V1 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A2;
                    c.V0 = m.ReadU32(c.V0 + 0u);
                    if (c.V0 == c.S7) {
                        c.A0 = c.A0 + 1u;
                        found = true;
                        break;
                    }
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((int)(c.A0) < (int)(c.A1) ? 1u : 0u);
                    Irq.Poll(c, m);
                }
                if (!found) {
                    c.V0 = c.V1 + c.A0;
                    c.V0 = 4294967288u;
                    RestoreEntryFrame(c, m);
                    return;
                }
            }
            c.V0 = 0x8000001Eu;
            m.WriteU32(c.S2 + 0u, c.V0);
            // Every test passed, so V0 = 1 and the status word keeps 0x8000001E.
            c.V0 = 1u;
            RestoreEntryFrame(c, m);
        }

        /// <summary>
        /// Pops a 72-byte frame, reloading RA, FP and S7 down to S0 from SP+68 down to SP+32, so SP
        /// must point at a frame with that layout when a check exits. V0 is not touched, so the
        /// result survives.
        /// </summary>
        private static void RestoreEntryFrame(CpuContext c, IMemory m) {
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
            c.SP += 72u;
        }
    }
}
