/*
 * Builds a packed table of up to 32 entries inside one shared block, then walks it in phased
 * steps; every method reads the block's base pointer from the word at 0x800B0000 - 0x7228, called
 * base below. func_80015158 scans a presence array, copies each present 92-byte record, and lays
 * out 128-byte-aligned start offsets, a total and the bytes remaining after each entry.
 * func_80015304 and func_800155AC act on the entry chosen by one of two 16-bit cursors, and
 * func_800154D4 and func_80015784 advance those cursors against the stored count. func_8001553C
 * resets the second cursor and func_80015808 runs one more phased step. Each step returns a code
 * in V0: 0xFFFFFFFF by default, or 1 after storing an address at base+0x20 and calling 0x80013480.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Saves RA and S0-S2 in a 32-byte frame and restores them before returning. Returns 2 in
        /// V0 when no entry is present, otherwise 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015158(CpuContext c, IMemory m) {
            c.SP -= 32u;
            // A3 is the running aligned total and T5 the second pass's sum, both starting at zero.
            // T0 counts present entries. T1, T2 and T3 step by 2, 0x5C and 4 per present entry, so
            // the output tables stay packed. T6 = 0x20000 puts those tables at base+0x20000 and
            // above. T7 is the 128-byte alignment mask.
            c.A3 = 0u;
            c.T5 = c.A3;
            c.T0 = c.A3;
            c.A1 = c.A3;
            c.T6 = 0x20000u;
            c.T7 = 0xFFFFFF80u;
            c.V0 = 0x800B0000u;
            // A2 is the source offset inside the records at base+0x1A1C. It starts at 0x988 and
            // grows by 0x5C for every index, so index i reads base+0x1A1C+0x988+0x5C*i.
            c.A2 = 0x988u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x7228u);
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            c.T4 = c.S0 + 0x1A1Cu;
            c.T3 = c.S0;
            c.T2 = c.S0;
            c.T1 = c.S0;
            c.V0 = c.S0 + c.T6;
            // Clears the first cursor at base+0x22FD0, which func_80015304 reads and func_800154D4
            // advances.
            m.WriteU16(c.V0 + 0x2FD0u, 0);
            // Visits indices 0 to 31. The compare is signed, but A1 only counts upward from zero.
            while ((int)c.A1 < 32) {
                // A nonzero byte at base+0x2FA8+index marks that index as present.
                bool present = m.ReadU8(c.S0 + c.A1 + 0x2FA8u) != 0;
                c.V0 = c.T1 + c.T6;
                if (present) {
                    // The index is stored as a 16-bit value at base+0x22FD8 + 2*T0, so the list
                    // holds only present indices, in ascending order.
                    m.WriteU16(c.V0 + 0x2FD8u, (ushort)c.A1);
                    // The destination is base+0x23260 + 0x5C*T0. A0 marks source+0x50 as the stop
                    // point of the chunk loop.
                    c.V0 = c.T2 + c.T6 + 0x3260u;
                    c.V1 = c.T4 + c.A2;
                    c.A0 = c.V1 + 0x50u;
                    // Copies 0x50 bytes in five 16-byte chunks. The exit test comes before
                    // Irq.Poll, so the poll runs after the first four chunks but not after the
                    // fifth.
                    while (true) {
                        c.S1 = m.ReadU32(c.V1);
                        c.S2 = m.ReadU32(c.V1 + 4u);
                        c.T8 = m.ReadU32(c.V1 + 8u);
                        c.T9 = m.ReadU32(c.V1 + 12u);
                        m.WriteU32(c.V0, c.S1);
                        m.WriteU32(c.V0 + 4u, c.S2);
                        m.WriteU32(c.V0 + 8u, c.T8);
                        m.WriteU32(c.V0 + 12u, c.T9);
                        c.V1 += 16u;
                        c.V0 += 16u;
                        if (c.V1 == c.A0) {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                    // A0 = base+0x20000 + 4*T0 is taken before T3 steps, so the three word tables
                    // below are written in this entry's slot.
                    c.A0 = c.T3 + c.T6;
                    c.T3 += 4u;
                    c.T2 += 0x5Cu;
                    // These 12 bytes complete the 0x5C-byte record; V1 and V0 already point just
                    // past the 0x50 bytes copied by the loop.
                    c.S1 = m.ReadU32(c.V1);
                    c.S2 = m.ReadU32(c.V1 + 4u);
                    c.T8 = m.ReadU32(c.V1 + 8u);
                    m.WriteU32(c.V0, c.S1);
                    m.WriteU32(c.V0 + 4u, c.S2);
                    m.WriteU32(c.V0 + 8u, c.T8);
                    c.V1 = c.T4 + c.A2;
                    // The offset table at base+0x23020 receives the total before this entry is
                    // added, which is the entry's start offset.
                    m.WriteU32(c.A0 + 0x3020u, c.A3);
                    c.V0 = m.ReadU32(c.V1 + 0x54u);
                    c.T1 += 2u;
                    // The word at offset 0x54 of the source record is stored unrounded in the
                    // table at base+0x23140, which func_800155AC reads.
                    m.WriteU32(c.A0 + 0x3140u, c.V0);
                    c.V0 = m.ReadU32(c.V1 + 0x54u);
                    c.T0 += 1u;
                    // Rounds up to a multiple of 128. For example, 0x101 + 0x7F = 0x180, and the
                    // mask keeps 0x180; 0x100 stays 0x100. The rounded value goes into A3 and into
                    // base+0x230B0.
                    c.V0 = (c.V0 + 0x7Fu) & c.T7;
                    c.A3 += c.V0;
                    m.WriteU32(c.A0 + 0x30B0u, c.V0);
                }
                // Runs for absent indices too, so the source offset stays tied to the index and
                // not to the count.
                c.A2 += 0x5Cu;
                c.A1 += 1u;
                Irq.Poll(c, m);
            }
            // Stores the count as 16 bits at base+0x22FD2, which both cursor-advancing methods
            // compare against, and the total at base+0x22FD4, which func_8001553C reads.
            c.V0 = c.S0 + 0x20000u;
            m.WriteU16(c.V0 + 0x2FD2u, (ushort)c.T0);
            m.WriteU32(c.V0 + 0x2FD4u, c.A3);
            // With no entries, the second pass and both calls are skipped and 2 is returned.
            if (c.T0 == 0u) {
                c.V0 = 2u;
            } else {
                c.A1 = 0u;
                // T0 here is between 1 and 32, so this test passes. The loop writes, for each
                // entry, the total minus the aligned sizes up to and including it into
                // base+0x231D0. Example: sizes 0x80 and 0x100 give a total of 0x180, and the
                // stored values are 0x100 and 0.
                if ((int)c.T0 > 0) {
                    c.A2 = 0x20000u;
                    c.A0 = c.S0;
                    while (true) {
                        c.V1 = c.A0 + c.A2;
                        c.V0 = m.ReadU32(c.V1 + 0x30B0u);
                        c.A1 += 1u;
                        c.T5 += c.V0;
                        c.V0 = c.A3 - c.T5;
                        m.WriteU32(c.V1 + 0x31D0u, c.V0);
                        c.V0 = (int)c.A1 < (int)c.T0 ? 1u : 0u;
                        c.A0 += 4u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                // Puts the total at base+0x35C+16 and the constant 0x50782C at +12, then calls
                // 0x8006C04C with A0 = base+0x35C. The later phases pass the same block to
                // 0x8006C074 and 0x8006C174.
                c.V0 = 0x50782Cu;
                c.A0 = c.S0 + 0x35Cu;
                m.WriteU32(c.A0 + 16u, c.A3);
                m.WriteU32(c.A0 + 12u, c.V0);
                c.RA = 0x800152CCu;
                Dispatcher.Call(c, m, 0x8006C04Cu);
                // Stores two computed addresses at base+0x24 and base+0x28, then calls 0x80013430.
                // func_8001553C and func_80015808 set the same pair, with a different first
                // address.
                c.V0 = 0x801C0000u - 0x607Cu;
                m.WriteU32(c.S0 + 0x24u, c.V0);
                c.V0 = 0x801F0000u - 0x8BCu;
                m.WriteU32(c.S0 + 0x28u, c.V0);
                c.RA = 0x800152E8u;
                Dispatcher.Call(c, m, 0x80013430u);
                // 13 is also what func_800154D4 returns while entries remain.
                c.V0 = 13u;
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }

        /// <summary>
        /// Handles the entry at the first cursor. The phase arrives in A0 and is kept in S2; A1 is
        /// kept in S6 for phase 2. Saves RA and S0-S6 in a 56-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015304(CpuContext c, IMemory m) {
            c.SP -= 56u;
            m.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 48u, c.S6);
            c.S6 = c.A1;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x7228u);
            c.A0 = 0x20000u;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 28u, c.S1);
            // The cursor is read as a signed 16-bit value. V1 indexes the 16-bit index list and S3
            // indexes the word tables.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + c.A0 + 0x2FD0u);
            c.V1 = c.S0 + (c.V0 << 1) + c.A0;
            c.S3 = c.S0 + (c.V0 << 2) + c.A0;
            c.V0 = m.ReadU32(c.S3 + 0x3020u);
            c.S4 = (uint)(short)m.ReadU16(c.V1 + 0x2FD8u);
            // S5 = base + 0x2FD0 + the entry's start offset. S4 is the entry's original index, 0
            // to 31.
            c.S5 = c.S0 + c.V0 + 0x2FD0u;
            c.V0 = 1u;
            // S1 holds the default result 0xFFFFFFFF. Written with WriteU16, it stores 0xFFFF at
            // base+0x390.
            c.S1 = uint.MaxValue;
            bool showMessage = false;
            switch (c.S2) {
                case 0u:
                    // In phase 0, a zero word at base+0x394 writes 0xFFFF to base+0x390 and
                    // returns 2, matching func_800154D4's result in the same case.
                    c.V0 = m.ReadU32(c.S0 + 0x394u);
                    if (c.V0 == 0u) {
                        m.WriteU16(c.S0 + 0x390u, (ushort)c.S1);
                        c.S1 = 2u;
                        c.V0 = c.S1;
                        break;
                    }
                    // The fifth argument, base+0x23F50, goes at SP+16, where the MIPS o32
                    // convention passes arguments beyond A0-A3. A0-A3 are base+0x1A1C, 0, the
                    // index and S5.
                    c.V0 = c.S0 + 0x23F50u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.A0 = c.S0 + 0x1A1Cu;
                    c.A1 = 0u;
                    c.A2 = c.S4;
                    c.A3 = c.S5;
                    c.RA = 0x800153E4u;
                    Dispatcher.Call(c, m, 0x800697E8u);
                    // A nonzero result writes 0xFFFF to base+0x390 and takes the path at the end
                    // with address 0x801C0000 - 0x688A.
                    if (c.V0 != 0u) {
                        c.V0 = 0x801C0000u - 0x688Au;
                        m.WriteU16(c.S0 + 0x390u, (ushort)c.S1);
                        showMessage = true;
                        break;
                    }
                    c.V0 = 0x801C0000u;
                    c.A0 = 1u;
                    c.RA = 0x800153F4u;
                    Dispatcher.Call(c, m, 0x80013E14u);
                    // The XOR leaves zero only when 0x80013E14 returned 1. Any other result clears
                    // base+0x394, so a later phase 0 or func_800154D4 returns 2.
                    c.V0 ^= 1u;
                    if (c.V0 != 0u) {
                        m.WriteU32(c.S0 + 0x394u, 0u);
                    }
                    c.V0 = c.S1;
                    break;
                case 1u:
                    // Phase 1 repeats the 0x80013E14 check, then branches on 0x8007D7CC. A result
                    // of 0 calls 0x800692DC. A result of 1, equal to the phase in S2, calls
                    // 0x8006C074. Any other result takes the path at the end.
                    c.A0 = 1u;
                    c.RA = 0x80015410u;
                    Dispatcher.Call(c, m, 0x80013E14u);
                    c.V0 ^= 1u;
                    if (c.V0 != 0u) {
                        m.WriteU32(c.S0 + 0x394u, 0u);
                    }
                    c.RA = 0x80015428u;
                    Dispatcher.Call(c, m, 0x8007D7CCu);
                    c.A0 = c.S0 + 0x1A1Cu;
                    if (c.V0 != 0u) {
                        if (c.V0 != c.S2) {
                            c.V0 = 0x801C0000u - 0x688Au;
                            m.WriteU16(c.S0 + 0x390u, (ushort)c.S1);
                            showMessage = true;
                            break;
                        }
                        c.V0 = m.ReadU32(0x801F0000u + 0x6D8u);
                        // A1 = the word at 0x801F06D8 plus the bytes remaining after this entry,
                        // read from base+0x231D0.
                        c.A1 = c.V0 + m.ReadU32(c.S3 + 0x31D0u);
                        c.A0 = c.S0 + 0x35Cu;
                        c.RA = 0x80015450u;
                        Dispatcher.Call(c, m, 0x8006C074u);
                        c.V0 = c.S1;
                        break;
                    }
                    c.A1 = c.S4;
                    c.A2 = c.S5;
                    c.RA = 0x80015464u;
                    // A0 was set to base+0x1A1C before the branch, so this call gets it with the
                    // index and S5.
                    Dispatcher.Call(c, m, 0x800692DCu);
                    // Success returns 14. A zero result takes the path at the end with address
                    // 0x801C0000 - 0x6834 and leaves base+0x390 untouched.
                    c.S1 = 14u;
                    if (c.V0 == 0u) {
                        c.V0 = 0x801C0000u - 0x6834u;
                        showMessage = true;
                        break;
                    }
                    c.V0 = c.S1;
                    break;
                case 2u:
                    // Phase 2 passes S6 to 0x80013728 with 0 as the second argument (the other two
                    // phase handlers pass 1), then calls 0x8006C174 with base+0x35C and S6. It
                    // returns 0xFFFFFFFF.
                    c.V0 = c.S1;
                    c.A0 = c.S6;
                    c.A1 = 0u;
                    c.RA = 0x8001549Cu;
                    Dispatcher.Call(c, m, 0x80013728u);
                    c.A0 = c.S0 + 0x35Cu;
                    c.A1 = c.S6;
                    c.RA = 0x800154A8u;
                    Dispatcher.Call(c, m, 0x8006C174u);
                    c.V0 = c.S1;
                    break;
                default:
                    c.V0 = c.S1;
                    break;
            }
            // Stores the address chosen in V0 at base+0x20, calls 0x80013480 and replaces the
            // result with 1.
            if (showMessage) {
                m.WriteU32(c.S0 + 0x20u, c.V0);
                c.RA = 0x80015488u;
                Dispatcher.Call(c, m, 0x80013480u);
                c.S1 = 1u;
                c.V0 = c.S1;
            }
            c.RA = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP += 56u;
        }

        /// <summary>
        /// Uses no stack frame. If the word at base+0x394 is zero, it writes 0xFFFF to base+0x390
        /// and returns 2. Otherwise it advances the first cursor, returning 13 while the cursor is
        /// below the count and 15 once it reaches the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800154D4(CpuContext c, IMemory m) {
            c.V0 = 0x800B0000u;
            c.V1 = m.ReadU32(c.V0 - 0x7228u);
            c.V0 = m.ReadU32(c.V1 + 0x394u);
            c.A0 = 15u;
            if (c.V0 == 0u) {
                c.V0 = uint.MaxValue;
                m.WriteU16(c.V1 + 0x390u, (ushort)c.V0);
                c.A0 = 2u;
            } else {
                c.V0 = c.V1 + 0x20000u;
                // The increment is done in 16 bits. The shift left and arithmetic shift right by
                // 16 sign-extend the new value, so both sides are compared as signed 16-bit
                // values. Example: with a count of 3, a cursor of 1 becomes 2 and returns 13; a
                // cursor of 2 becomes 3 and returns 15.
                c.V1 = m.ReadU16(c.V0 + 0x2FD0u) + 1u;
                m.WriteU16(c.V0 + 0x2FD0u, (ushort)c.V1);
                c.V1 <<= 16;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x2FD2u);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (c.V1 != 0u) {
                    c.A0 = 13u;
                }
            }
            c.V0 = c.A0;
        }

        /// <summary>
        /// Clears the second cursor at base+0x246D2 and sets up base+0x35C as func_80015158 does,
        /// but with 0xC5090 at +12 and total + 0x150C at +16. It calls 0x8006C04C, sets the pair at
        /// base+0x24 and base+0x28, calls 0x80013430 and returns 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001553C(CpuContext c, IMemory m) {
            c.SP -= 24u;
            c.V1 = 0xC5090u;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x7228u);
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = c.S0 + 0x20000u;
            m.WriteU16(c.V0 + 0x46D2u, 0);
            c.V0 = m.ReadU32(c.V0 + 0x2FD4u);
            c.A0 = c.S0 + 0x35Cu;
            m.WriteU32(c.A0 + 12u, c.V1);
            c.V0 += 0x150Cu;
            m.WriteU32(c.A0 + 16u, c.V0);
            c.RA = 0x8001557Cu;
            Dispatcher.Call(c, m, 0x8006C04Cu);
            c.V0 = 0x801C0000u - 0x6055u;
            m.WriteU32(c.S0 + 0x24u, c.V0);
            c.V0 = 0x801F0000u - 0x8BCu;
            m.WriteU32(c.S0 + 0x28u, c.V0);
            c.RA = 0x80015598u;
            Dispatcher.Call(c, m, 0x80013430u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V0 = 16u;
            c.SP += 24u;
        }

        /// <summary>
        /// Same frame and phase handling as func_80015304, but driven by the second cursor at
        /// base+0x246D2. S4 holds the entry's unrounded value from base+0x23140, and S5 is formed
        /// the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800155AC(CpuContext c, IMemory m) {
            c.SP -= 56u;
            m.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 48u, c.S6);
            c.S6 = c.A1;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x7228u);
            c.V1 = 0x20000u;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 28u, c.S1);
            c.A3 = (uint)(short)m.ReadU16(c.S0 + c.V1 + 0x46D2u);
            c.S1 = c.S0 + (c.A3 << 2) + c.V1;
            c.V0 = m.ReadU32(c.S1 + 0x3020u);
            c.S4 = m.ReadU32(c.S1 + 0x3140u);
            c.S5 = c.S0 + c.V0 + 0x2FD0u;
            c.V0 = 1u;
            c.S3 = uint.MaxValue;
            bool showMessage = false;
            switch (c.S2) {
                case 0u:
                    // Phase 0 passes A0 = base+0x48C, which is kept in S1 and replaces the table
                    // pointer. It also passes A1 = 0xFFFFFFFF, A2 = base+0x23260 + 92*cursor (this
                    // entry's copied record) and A3 = S5. SP+16 holds S4 and SP+20 holds
                    // base+0x23F50.
                    c.V0 = 0x23260u;
                    c.V1 = 0x23F50u;
                    c.S1 = c.S0 + 0x48Cu;
                    c.A0 = c.S1;
                    c.A1 = uint.MaxValue;
                    c.A2 = c.S0 + c.A3 * 92u + c.V0;
                    c.A3 = c.S5;
                    c.S2 = c.S0 + c.V1;
                    m.WriteU32(c.SP + 16u, c.S4);
                    m.WriteU32(c.SP + 20u, c.S2);
                    c.RA = 0x80015690u;
                    Dispatcher.Call(c, m, 0x80069418u);
                    // Three outcomes take the path at the end: a zero result here, a result other
                    // than 1 from 0x800691DC, and a nonzero result from 0x80069758. The last uses
                    // a different address.
                    if (c.V0 == 0u) {
                        c.V0 = 0x801C0000u - 0x6809u;
                        showMessage = true;
                        break;
                    }
                    c.V0 = 0x801C0000u;
                    c.A0 = c.S1;
                    c.RA = 0x800156A8u;
                    Dispatcher.Call(c, m, 0x800691DCu);
                    c.V0 ^= 1u;
                    if (c.V0 != 0u) {
                        c.V0 = 0x801C0000u - 0x6809u;
                        showMessage = true;
                        break;
                    }
                    c.V0 = 0x801C0000u;
                    // SP+16 now holds base+0x23F50, with S5 and S4 passed in A2 and A3.
                    m.WriteU32(c.SP + 16u, c.S2);
                    c.A0 = c.S1;
                    c.A1 = 1u;
                    c.A2 = c.S5;
                    c.A3 = c.S4;
                    c.RA = 0x800156D4u;
                    Dispatcher.Call(c, m, 0x80069758u);
                    if (c.V0 != 0u) {
                        c.V0 = 0x801C0000u - 0x6769u;
                        showMessage = true;
                        break;
                    }
                    c.V0 = c.S3;
                    break;
                case 1u:
                    c.RA = 0x800156ECu;
                    Dispatcher.Call(c, m, 0x8007D7CCu);
                    // Unlike func_80015304, phase 1 skips the 0x80013E14 check, and a zero result
                    // returns 17.
                    if (c.V0 == 0u) {
                        c.S3 = 17u;
                        c.V0 = c.S3;
                        break;
                    }
                    if (c.V0 != c.S2) {
                        c.V0 = 0x801C0000u - 0x6769u;
                        m.WriteU16(c.S0 + 0x390u, (ushort)c.S3);
                        showMessage = true;
                        break;
                    }
                    // A1 = the word at 0x801F06D8 + the bytes remaining after this entry + 0x150C,
                    // the same amount func_8001553C adds to the total.
                    c.A1 = m.ReadU32(0x801F0000u + 0x6D8u);
                    c.V0 = m.ReadU32(c.S1 + 0x31D0u);
                    c.A0 = c.S0 + 0x35Cu;
                    c.A1 = c.A1 + c.V0 + 0x150Cu;
                    c.RA = 0x80015718u;
                    Dispatcher.Call(c, m, 0x8006C074u);
                    c.V0 = c.S3;
                    break;
                case 2u:
                    // Identical to func_80015304's phase 2, except that 1 is passed to 0x80013728.
                    c.V0 = c.S3;
                    c.A0 = c.S6;
                    c.A1 = 1u;
                    c.RA = 0x8001574Cu;
                    Dispatcher.Call(c, m, 0x80013728u);
                    c.A0 = c.S0 + 0x35Cu;
                    c.A1 = c.S6;
                    c.RA = 0x80015758u;
                    Dispatcher.Call(c, m, 0x8006C174u);
                    c.V0 = c.S3;
                    break;
                default:
                    c.V0 = c.S3;
                    break;
            }
            if (showMessage) {
                m.WriteU32(c.S0 + 0x20u, c.V0);
                c.RA = 0x80015738u;
                Dispatcher.Call(c, m, 0x80013480u);
                c.S3 = 1u;
                c.V0 = c.S3;
            }
            c.RA = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP += 56u;
        }

        /// <summary>
        /// Reads the pointer stored at base+12, then the signed halfword at that pointer + 2. A
        /// nonzero halfword takes the store-and-call path and returns 1 without moving the cursor.
        /// A zero halfword advances the second cursor as func_800154D4 does, returning 16 while it
        /// is below the count and 18 once it reaches the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015784(CpuContext c, IMemory m) {
            c.V0 = 0x800B0000u;
            c.V1 = m.ReadU32(c.V0 - 0x7228u);
            c.SP -= 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)(short)m.ReadU16(m.ReadU32(c.V1 + 12u) + 2u);
            c.A0 = 18u;
            if (c.V0 != 0u) {
                c.V0 = 0x801C0000u - 0x6769u;
                m.WriteU32(c.V1 + 0x20u, c.V0);
                c.RA = 0x800157BCu;
                Dispatcher.Call(c, m, 0x80013480u);
                c.A0 = 1u;
            } else {
                c.V0 = c.V1 + 0x20000u;
                c.V1 = m.ReadU16(c.V0 + 0x46D2u) + 1u;
                m.WriteU16(c.V0 + 0x46D2u, (ushort)c.V1);
                c.V1 <<= 16;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x2FD2u);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (c.V1 != 0u) {
                    c.A0 = 16u;
                }
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.V0 = c.A0;
            c.SP += 24u;
        }

        /// <summary>
        /// The phase arrives in A0 and is kept in S1, A1 is kept in S3, and the result is kept in
        /// S2, which defaults to 0xFFFFFFFF. Uses a 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015808(CpuContext c, IMemory m) {
            c.SP -= 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = uint.MaxValue;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x7228u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 32u, c.RA);
            switch (c.S1) {
                case 0u:
                    // A nonzero result from 0x8006971C stores the address and sets the result to
                    // 1. Either way, the pair at base+0x24 and base+0x28 is set as in
                    // func_8001553C and 0x80013430 is called.
                    c.V0 = c.S2;
                    c.A0 = c.S0 + 0x48Cu;
                    c.A1 = 1u;
                    c.RA = 0x80015874u;
                    Dispatcher.Call(c, m, 0x8006971Cu);
                    if (c.V0 != 0u) {
                        c.V0 = 0x801C0000u - 0x6769u;
                        m.WriteU32(c.S0 + 0x20u, c.V0);
                        c.RA = 0x80015888u;
                        Dispatcher.Call(c, m, 0x80013480u);
                        c.S2 = 1u;
                    }
                    c.V0 = 0x801C0000u - 0x6055u;
                    m.WriteU32(c.S0 + 0x24u, c.V0);
                    c.V0 = 0x801F0000u - 0x8BCu;
                    m.WriteU32(c.S0 + 0x28u, c.V0);
                    c.RA = 0x800158A8u;
                    Dispatcher.Call(c, m, 0x80013430u);
                    c.V0 = c.S2;
                    break;
                case 1u:
                    c.RA = 0x800158B8u;
                    Dispatcher.Call(c, m, 0x8007D7CCu);
                    // A result of zero writes 0xFFFF to base+0x390 and returns 19. A result other
                    // than 1 writes the same marker, then stores and calls, and returns 1. A
                    // result of 1 calls 0x8006C074 with the word at 0x801F06D8 and no added
                    // offset.
                    if (c.V0 == 0u) {
                        m.WriteU16(c.S0 + 0x390u, (ushort)c.S2);
                        c.S2 = 19u;
                    } else if (c.V0 != c.S1) {
                        c.V0 = 0x801C0000u - 0x6769u;
                        m.WriteU16(c.S0 + 0x390u, (ushort)c.S2);
                        m.WriteU32(c.S0 + 0x20u, c.V0);
                        c.RA = 0x800158FCu;
                        Dispatcher.Call(c, m, 0x80013480u);
                        c.S2 = 1u;
                    } else {
                        c.V0 = 0x801F0000u;
                        c.A1 = m.ReadU32(c.V0 + 0x6D8u);
                        c.A0 = c.S0 + 0x35Cu;
                        c.RA = 0x800158D8u;
                        Dispatcher.Call(c, m, 0x8006C074u);
                    }
                    c.V0 = c.S2;
                    break;
                case 2u:
                    // Same as the other phase-2 handlers, passing 1 to 0x80013728.
                    c.V0 = c.S2;
                    c.A0 = c.S3;
                    c.A1 = 1u;
                    c.RA = 0x80015910u;
                    Dispatcher.Call(c, m, 0x80013728u);
                    c.A0 = c.S0 + 0x35Cu;
                    c.A1 = c.S3;
                    c.RA = 0x8001591Cu;
                    Dispatcher.Call(c, m, 0x8006C174u);
                    c.V0 = c.S2;
                    break;
                default:
                    c.V0 = c.S2;
                    break;
            }
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 40u;
        }
    }
}
