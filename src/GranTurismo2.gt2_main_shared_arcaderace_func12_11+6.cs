/*
 * Builds GPU draw packets for the racing screens and links them into per-slot lists, and loads GTE
 * matrix registers. The primitive builders read a write cursor stored at 0x801d0000-0x6c14. Each
 * one writes its packet at the cursor, splices it onto the head of the list whose slot the caller
 * supplies, and moves the cursor past the packet. A second block at 0x801d0000-0x6b00 holds
 * stepping state: one routine seeds its fields from a mode halfword, and another advances them one
 * step per matching call, using a stack buffer whose address a third routine publishes.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;

    public static partial class GranTurismo2 {

        /// <summary>
        /// Emits the packet for one table entry, plus an optional second packet. A0 points to a
        /// descriptor whose first word is the table base; the low byte of A1 picks an 8-byte entry
        /// there. A2 and A3 are base x and y. Example: A1=0x0305 reads the entry at base+40, adds
        /// the entry's x adjust to A2, and enables the width subtraction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func12_11(CpuContext c, IMemory m) {
            c.T7 = c.A0;
            c.T5 = c.A2;
            c.A2 = m.ReadU32(c.T7);
            c.V0 = c.A1 & 0xFF;
            c.V0 = c.V0 << 3;
            c.V0 = c.A2 + c.V0;
            c.T6 = m.ReadU32(c.V0);
            c.T8 = m.ReadU32(c.V0 + 4u);
            c.V0 = c.T6 & 0x3fc0;
            // An entry whose bits 6..13 are zero emits nothing and leaves the cursor unchanged.
            if (c.V0 == 0u) {
                c.V1 = c.A1 & 0xFF00;
                return;
            }
            c.V1 = c.A1 & 0xFF00;
            // A0 is a mask that stays zero unless flag 0x200 is set, so the width subtraction
            // further down only applies under that flag.
            c.A0 = c.ZERO;
            if (c.V1 == 0u) {
                c.T0 = c.V0 >> 6;
            } else {
                c.T0 = c.V0 >> 6;
                c.V0 = c.A1 & 0x100;
                if (c.V0 == 0u) {
                    c.V0 = c.T6 >> 17;
                } else {
                    c.V0 = c.T6 >> 17;
                    c.V0 = c.V0 & 0x3f;
                    c.T5 = c.T5 + c.V0;
                }
                c.V0 = c.A1 & 0x200;
                c.T9 = 0x801d0000;
                if (c.V0 != 0u) {
                    c.A0 = 0xffffffff;
                }
            }
            c.T9 = 0x801d0000;
            c.T3 = m.ReadU32(c.T9 - 0x6c14u);
            c.V0 = c.T0 << 2;
            c.V0 = c.V0 + c.A2;
            // The entry's 8-bit index selects a descriptor word at base+0x818+index*4. Its bit
            // fields supply width, height and two offsets.
            c.A1 = m.ReadU32(c.V0 + 0x818u);
            c.T4 = c.T8 >> 6;
            c.V0 = c.T8 & 0x3f;
            c.T4 = c.T4 & 0x3f;
            c.T4 = c.A3 - c.T4;
            c.A2 = c.T4 << 16;
            c.T2 = m.ReadU32(c.T7 + 0xCu);
            c.V1 = c.A1 >> 16;
            c.V1 = c.V1 & 0x1f;
            // Subtracts the 5-bit width field only when the 0x200 mask is all ones. Otherwise it
            // subtracts zero.
            c.A0 = c.A0 & c.V1;
            c.T5 = c.T5 - c.A0;
            c.V1 = c.V1 << 1;
            c.V0 = c.T5 + c.V0;
            c.V0 = c.V0 & 0xffff;
            // Packs y into the upper halfword and x (truncated to 16 bits) into the lower
            // halfword.
            c.A2 = c.A2 | c.V0;
            c.V0 = c.A1 >> 21;
            c.V0 = c.V0 & 0x3f;
            c.V0 = c.V0 << 16;
            c.A0 = m.ReadU32(c.T7 + 0x14u);
            c.T1 = c.V1 | c.V0;
            c.V1 = c.A1 >> 29;
            c.V0 = c.T2 >> 16;
            c.V0 = c.V0 + c.V1;
            c.V1 = 0xe1000000;
            c.T0 = m.ReadU32(c.T7 + 0x10u);
            c.V1 = c.V1 | c.V0;
            c.V0 = 0x64000000;
            c.A0 = c.A0 ^ c.V0;
            c.V0 = c.A1 >> 27;
            c.V0 = c.V0 & 3;
            // Keeps the 24-bit link currently held in the slot at descriptor+0x10, so the new
            // packet can point to the previous list head.
            c.A3 = m.ReadWordLeft(c.A3, c.T0 + 2);
            m.WriteU32(c.T3 + 0x4u, c.V1);
            m.WriteU32(c.T3 + 0x8u, c.A0);
            m.WriteU32(c.T3 + 0xCu, c.A2);
            m.WriteU32(c.T3 + 0x14u, c.T1);
            c.V0 = c.V0 + c.T2;
            m.WriteU16(c.T3 + 0x12u, (ushort)c.V0);
            c.V0 = 5;
            m.WriteU16(c.T3 + 0x10u, (ushort)c.A1);
            c.V1 = c.T3 << 8;
            // The packet's first three bytes take the old link, and byte 3 holds 5, the number of
            // words after the header (0x18 bytes in total). The slot then gets the packet address.
            m.WriteWordLeft(c.T3 + 2, c.A3);
            c.A0 = c.T6 >> 14;
            m.WriteU8(c.T3 + 0x3u, (byte)c.V0);
            c.A0 = c.A0 & 7;
            // Bits 14..16 of the entry select an optional second descriptor, at base+0x7fc+k*4 for
            // k from 1 to 7. A zero value adds nothing.
            if (c.A0 == 0u) {
                m.WriteWordLeft(c.T0 + 2, c.V1);
            } else {
                m.WriteWordLeft(c.T0 + 2, c.V1);
                c.A2 = m.ReadU32(c.T7);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A2;
                c.A0 = m.ReadU32(c.V0 + 0x7fcu);
                c.T3 = c.T3 + 0x18;
                c.V1 = c.A0 >> 29;
                c.V0 = (uint)m.ReadU16(c.T7 + 0xEu);
                c.A1 = m.ReadU32(c.T7 + 0x10u);
                c.V0 = c.V0 + c.V1;
                c.V1 = 0xe1000000;
                c.V0 = c.V0 ^ c.V1;
                m.WriteU32(c.T3 + 0x4u, c.V0);
                c.V0 = c.T8 >> 12;
                c.V0 = c.V0 & 0x3f;
                c.V1 = m.ReadU32(c.T7 + 0x14u);
                // The second packet uses x after any width subtraction, plus its own 6-bit offset
                // from bits 12..17 of the entry's second word.
                c.V0 = c.T5 + c.V0;
                m.WriteU16(c.T3 + 0xCu, (ushort)c.V0);
                c.V0 = c.T8 >> 18;
                c.V0 = c.V0 & 0x1f;
                c.V0 = c.T4 - c.V0;
                m.WriteU16(c.T3 + 0xEu, (ushort)c.V0);
                c.V0 = 0x64000000;
                m.WriteU16(c.T3 + 0x10u, (ushort)c.A0);
                c.V1 = c.V1 ^ c.V0;
                c.V0 = c.A0 >> 15;
                m.WriteU32(c.T3 + 0x8u, c.V1);
                c.V1 = (uint)m.ReadU16(c.T7 + 0xCu);
                c.V0 = c.V0 & 0x3e;
                m.WriteU16(c.T3 + 0x14u, (ushort)c.V0);
                c.V0 = c.A0 >> 21;
                c.V0 = c.V0 & 0x3f;
                c.A0 = c.A0 >> 27;
                c.A0 = c.A0 & 3;
                m.WriteU16(c.T3 + 0x16u, (ushort)c.V0);
                c.V1 = c.V1 + c.A0;
                m.WriteU16(c.T3 + 0x12u, (ushort)c.V1);
                c.V1 = m.ReadWordLeft(c.V1, c.A1 + 2);
                c.V0 = 5;
                m.WriteU8(c.T3 + 0x3u, (byte)c.V0);
                m.WriteWordLeft(c.T3 + 2, c.V1);
                c.V0 = c.T3 << 8;
                // Linked into the same slot after the first packet, so it becomes the head of the
                // chain ahead of it.
                m.WriteWordLeft(c.A1 + 2, c.V0);
            }

            // Moves the cursor past the last packet written: 0x18 bytes for one packet, 0x30 for
            // two.
            c.T3 = c.T3 + 0x18;
            m.WriteU32(c.T9 - 0x6c14u, c.T3);
        }

        /// <summary>
        /// Returns 8 in V0 unless A0 equals the counter at 0x801f0510+0x44, in which case it bumps
        /// that counter and returns 0. A matching call with steps still pending makes two calls
        /// using the buffer pointer at 0x801d0000-0x6b00, adds the step size at +0x10 to the
        /// position at +6, and decrements the count at +0x12. When the count reaches zero, it
        /// clears the byte at 0x801f0510+0x167.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func34(CpuContext c, IMemory m) {
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 0x801f0000;
            c.A0 = c.A0 + 0x510u;
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = 8u;
            c.V1 = c.A1 + 1u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0x801d0000;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = m.ReadU32(c.S2 + 0x44u);
            c.S0 = c.S1 - 0x6b00u;
            if (c.A1 != c.V0) {
                // The previous counter value is copied to +0x60 on both branches.
                m.WriteU32(c.S2 + 0x60u, c.V0);
            } else {
                m.WriteU32(c.S2 + 0x60u, c.V0);
                m.WriteU32(c.S2 + 0x44u, c.V1);
                c.V0 = (uint)m.ReadU16(c.S0 + 0x12u);
                if (c.V0 == 0u) {
                    c.S3 = c.ZERO;
                } else {
                    c.S3 = c.ZERO;
                    c.A0 = m.ReadU32(c.S1 - 0x6b00u);
                    c.A1 = 0x200u;
                    c.RA = 0x8007df80;
                    Dispatcher.Call(c, m, 0x80089f18);
                    c.A0 = c.S0 + 4;
                    c.A1 = m.ReadU32(c.S1 - 0x6b00u);
                    c.A2 = c.S3;
                    c.RA = 0x8007df90;
                    Dispatcher.Call(c, m, 0x8007ba70);
                    c.V0 = (uint)m.ReadU16(c.S0 + 0x6u);
                    c.A0 = (uint)m.ReadU16(c.S0 + 0x10u);
                    c.V1 = (uint)m.ReadU16(c.S0 + 0x12u);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 - 1u;
                    m.WriteU16(c.S0 + 0x12u, (ushort)c.V1);
                    c.V1 = c.V1 & 0xFFFF;
                    if (c.V1 != 0u) {
                        m.WriteU16(c.S0 + 0x6u, (ushort)c.V0);
                    } else {
                        m.WriteU16(c.S0 + 0x6u, (ushort)c.V0);
                        m.WriteU8(c.S2 + 0x167u, (byte)0);
                    }
                }
            }

            c.V0 = c.S3;
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Seeds the stepping block from the mode halfword at +0xC: step size 8, count 0x20, and a
        /// start position whose x is (mode&amp;0xf)*64 and whose y is 0x100 when mode bit 4 is set.
        /// Example: mode 0x13 gives x 192 and y 0x100. With these values, the stepping routine
        /// above can advance y 32 times by 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func31(CpuContext c, IMemory m) {
            c.V1 = 0x801d0000;
            c.V1 = c.V1 - 0x6b00u;
            c.A0 = (uint)m.ReadU16(c.V1 + 0x0Cu);
            c.V0 = 0x80;
            m.WriteU16(c.V1 + 0x08u, (ushort)c.V0);
            c.V0 = 8;
            m.WriteU16(c.V1 + 0x0Au, (ushort)c.V0);
            m.WriteU16(c.V1 + 0x10u, (ushort)c.V0);
            c.V0 = 0x20;
            m.WriteU16(c.V1 + 0x0Eu, (ushort)c.V0);
            m.WriteU16(c.V1 + 0x12u, (ushort)c.V0);
            c.V0 = c.A0 & 0xf;
            c.V0 = c.V0 << 6;
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 & 0x100;
            m.WriteU16(c.V1 + 0x4u, (ushort)c.V0);
            m.WriteU16(c.V1 + 0x6u, (ushort)c.A0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func3(CpuContext c, IMemory m) {
            // Reserves a 2048-byte buffer at SP+16 in this frame. The pointer to it stored below
            // is valid only until this function returns.
            c.SP = c.SP - 2072u;
            m.WriteU32(c.SP + 2064u, c.S0);
            c.S0 = c.A0;
            c.V0 = 0x80090000;
            m.WriteU32(c.SP + 2068u, c.RA);
            m.WriteU8(c.V0 + 0x3148u, (byte)c.S0);
            c.RA = 0x8007e03c;
            Dispatcher.Call(c, m, 0x80082a94);
            c.V0 = 0x801d0000;
            c.V1 = c.SP + 16u;
            m.WriteU32(c.V0 - 0x6b00u, c.V1);
            c.V0 = c.V0 - 0x6b00u;
            m.WriteU16(c.V0 + 0x0Cu, (ushort)c.S0);
            c.RA = 0x8007e054;
            Dispatcher.Call(c, m, 0x8007dfd8);
            c.A0 = 0xc2;
            c.RA = 0x8007e05c;
            Dispatcher.Call(c, m, 0x8005d718);
            c.V1 = 0x801d0000;
            c.S0 = m.ReadU32(c.V1 - 0x6c18u);
            c.A0 = 0xc2;
            // Offsets the word at 0x801d0000-0x6c18 by the result of the first call made with
            // 0xc2. That sum becomes the second argument of the call at 0x8007cfdc.
            c.S0 = c.S0 + c.V0;
            c.RA = 0x8007e070;
            Dispatcher.Call(c, m, 0x8005d768);
            c.A0 = c.ZERO;
            c.A1 = c.S0;
            c.A2 = c.V0;
            c.A3 = c.A0;
            c.RA = 0x8007e084;
            Dispatcher.Call(c, m, 0x8007cfdc);
            c.A0 = 0x80080000;
            // A0 holds the same address as the routine called at 0x8007dfd8 above.
            c.A0 = c.A0 - 0x2028u;
            c.V1 = 0x801f0000;
            c.V0 = 0x80080000;
            c.V0 = c.V0 - 0x20e8u;
            m.WriteU32(c.V1 + 0x053Cu, c.V0);
            c.RA = 0x8007e0a0;
            Dispatcher.Call(c, m, 0x8007ab14);
            c.RA = m.ReadU32(c.SP + 2068u);
            c.S0 = m.ReadU32(c.SP + 2064u);
            c.SP = c.SP + 2072u;
        }

        /// <summary>
        /// Reserves a packet at the cursor with word count 8 (0x24 bytes in total) and links it to
        /// the head of slot A0. V0 returns the address just past the header, so the caller can fill
        /// in the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func80(CpuContext c, IMemory m) {
            c.A1 = m.ReadWordLeft(c.A1, c.A0 + 2);
            c.A2 = 0x801d0000;
            c.V0 = m.ReadU32(c.A2 - 0x6c14u);
            c.V1 = 8;
            m.WriteU8(c.V0 + 0x3u, (byte)c.V1);
            m.WriteWordLeft(c.V0 + 2, c.A1);
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A0 + 2, c.V1);
            c.V1 = c.V0 + 0x24u;
            c.V0 = c.V0 + 4u;
            m.WriteU32(c.A2 - 0x6c14u, c.V1);
        }

        /// <summary>
        /// Same linking as above, but with word count 4 (0x14 bytes). The first body word is set to
        /// A1 with bit 29 flipped. V0 points to that body word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func431(CpuContext c, IMemory m) {
            c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2);
            c.A3 = 0x801d0000;
            c.V0 = m.ReadU32(c.A3 - 0x6c14u);
            c.V1 = 4;
            m.WriteU8(c.V0 + 0x3u, (byte)c.V1);
            m.WriteWordLeft(c.V0 + 2, c.A2);
            c.V1 = c.V0 << 8;
            m.WriteWordLeft(c.A0 + 2, c.V1);
            c.V1 = 0x20000000;
            c.A1 = c.A1 ^ c.V1;
            c.V1 = c.V0 + 0x14u;
            m.WriteU32(c.V0 + 0x4u, c.A1);
            c.V0 = c.V0 + 4u;
            m.WriteU32(c.A3 - 0x6c14u, c.V1);
        }

        /// <summary>
        /// Loads GTE control registers from a block at A0. Registers 5..7 (translation) are zeroed.
        /// The rotation matrix (0..4) comes from offsets 0..16, the light matrix (8..12) from
        /// 44..60, and the light color matrix (16..20) from 64..80. Registers 13..15 and 21 and
        /// above are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gte_func0(CpuContext c, IMemory m) {
            Gte.WriteControl(5, 0u);
            Gte.WriteControl(6, 0u);
            Gte.WriteControl(7, 0u);
            c.V0 = m.ReadU32(c.A0);
            c.V1 = m.ReadU32(c.A0 + 4u);
            Gte.WriteControl(0, c.V0);
            c.V0 = m.ReadU32(c.A0 + 8u);
            Gte.WriteControl(1, c.V1);
            c.V1 = m.ReadU32(c.A0 + 12u);
            Gte.WriteControl(2, c.V0);
            c.V0 = m.ReadU32(c.A0 + 16u);
            Gte.WriteControl(3, c.V1);
            Gte.WriteControl(4, c.V0);
            c.V0 = m.ReadU32(c.A0 + 44u);
            c.V1 = m.ReadU32(c.A0 + 48u);
            Gte.WriteControl(8, c.V0);
            c.V0 = m.ReadU32(c.A0 + 52u);
            Gte.WriteControl(9, c.V1);
            c.V1 = m.ReadU32(c.A0 + 56u);
            Gte.WriteControl(10, c.V0);
            c.V0 = m.ReadU32(c.A0 + 60u);
            Gte.WriteControl(11, c.V1);
            Gte.WriteControl(12, c.V0);
            c.V0 = m.ReadU32(c.A0 + 64u);
            c.V1 = m.ReadU32(c.A0 + 68u);
            Gte.WriteControl(16, c.V0);
            c.V0 = m.ReadU32(c.A0 + 72u);
            Gte.WriteControl(17, c.V1);
            c.V1 = m.ReadU32(c.A0 + 76u);
            Gte.WriteControl(18, c.V0);
            c.V0 = m.ReadU32(c.A0 + 80u);
            Gte.WriteControl(19, c.V1);
            Gte.WriteControl(20, c.V0);
        }
    }
}
