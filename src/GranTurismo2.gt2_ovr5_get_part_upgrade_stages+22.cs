/*
 * These routines run translated MIPS code against an emulated register set (CpuContext) and memory
 * (IMemory). Arguments and results pass in registers, and S0, S1 and RA are saved to and restored
 * from a frame on the emulated stack. Three routines move a 132-byte block between two structures
 * in 16-byte chunks, calling Irq.Poll between chunks, and then derive or pack extra fields around
 * outside routines reached through Dispatcher.Call. The remaining routines turn an index into a
 * pair of halfwords, either through a jump table or through one fixed case each.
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
        /// Copies 132 bytes from the block at A1 to the block at A0. It then fills 23 halfwords
        /// from 6064 upward in the destination, plus two zeroed ones. For each, it calls the
        /// routine at 0x80076F2C with a selector in A0 and a halfword from the source in A1, treats
        /// the returned V0 as an address, and stores one byte from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_get_part_upgrade_stages(CpuContext c, IMemory m)
        {
            // S0 and S1 hold the destination and source across every call below, so their caller
            // values go into the frame with RA and are restored at the end.
            c.SP = c.SP - 32U;
            m.WriteU32(c.SP + 16U, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20U, c.S1);
            c.S1 = c.A1;
            c.V1 = c.S0;
            c.V0 = c.S1;
            // A0 = source + 128 is the loop sentinel. Eight passes copy bytes 0..127, and V1
            // advances only when the loop continues. On exit it still points at the last chunk
            // written, which is why 16 is added before the trailing word at offset 128.
            c.A0 = c.S1 + 128;
            m.WriteU32(c.SP + 24U, c.RA);
            while (true)
            {
                c.A2 = m.ReadU32(c.V0 + 0U);
                c.A3 = m.ReadU32(c.V0 + 4U);
                c.T0 = m.ReadU32(c.V0 + 8U);
                c.T1 = m.ReadU32(c.V0 + 12U);
                m.WriteU32(c.V1 + 0U, c.A2);
                m.WriteU32(c.V1 + 4U, c.A3);
                m.WriteU32(c.V1 + 8U, c.T0);
                m.WriteU32(c.V1 + 12U, c.T1);
                c.V0 = c.V0 + 16U;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.V1 = c.V1 + 16U;
                // Irq.Poll gives pending interrupts a chance to run between chunks. It is skipped
                // on the final pass because the break comes first.
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 16U;
            c.A2 = m.ReadU32(c.V0 + 0U);
            m.WriteU32(c.V1 + 0U, c.A2);
            // Each following group has the same shape: load a source halfword into A1 and a
            // selector into A0, set RA, and call. Then read a byte from the address returned in V0
            // and store it, zero-extended, as a halfword in the destination. The byte is at +8
            // unless noted.
            c.A1 = m.ReadU16(c.S1 + 18U);
            c.A0 = 18U;
            // RA is set to the return address of the matching call so that the dispatched routine
            // returns to the right place. After the call, S0 and S1 are assumed unchanged, as the
            // MIPS convention requires of callees.
            c.RA = 0x80016CC4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6064U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 4U);
            c.A0 = 0U;
            c.RA = 0x80016CDCU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6066U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 6U);
            c.A0 = 1U;
            c.RA = 0x80016CF4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6068U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 22U);
            c.A0 = 22U;
            c.RA = 0x80016D0CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6070U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 24U);
            c.A0 = 23U;
            c.RA = 0x80016D24U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            // For selector 23 the byte comes from +4 of the returned address, not +8.
            c.V0 = m.ReadU8(c.V0 + 4U);
            m.WriteU16(c.S0 + 6072U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 16U);
            c.A0 = 17U;
            c.RA = 0x80016D3CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            // The output for selector 17 goes to 6076, so destination halfword 6074 is not written
            // by this routine.
            m.WriteU16(c.S0 + 6076U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 44U);
            c.A0 = 15U;
            c.RA = 0x80016D54U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6078U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 42U);
            c.A0 = 14U;
            c.RA = 0x80016D6CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6080U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 46U);
            c.A0 = 16U;
            c.RA = 0x80016D84U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6082U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 36U);
            c.A0 = 10U;
            c.RA = 0x80016D9CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6084U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 30U);
            c.A0 = 7U;
            c.RA = 0x80016DB4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6086U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 32U);
            c.A0 = 8U;
            c.RA = 0x80016DCCU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6088U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 38U);
            c.A0 = 11U;
            c.RA = 0x80016DE4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6090U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 34U);
            c.A0 = 9U;
            c.RA = 0x80016DFCU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6092U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 40U);
            c.A0 = 12U;
            c.RA = 0x80016E14U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6094U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 50U);
            c.A0 = 19U;
            c.RA = 0x80016E2CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6096U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 48U);
            c.A0 = 20U;
            c.RA = 0x80016E44U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6098U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 26U);
            c.A0 = 4U;
            c.RA = 0x80016E5CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            // For selector 4 the byte comes from +11.
            c.V0 = m.ReadU8(c.V0 + 11U);
            m.WriteU16(c.S0 + 6100U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 28U);
            c.A0 = 5U;
            c.RA = 0x80016E74U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            // For selector 5 the byte comes from +14. Destination 6102 is read back as a signed
            // value by entry_80016F10.
            c.V0 = m.ReadU8(c.V0 + 14U);
            m.WriteU16(c.S0 + 6102U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 52U);
            c.A0 = 27U;
            c.RA = 0x80016E8CU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6104U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 54U);
            c.A0 = 28U;
            c.RA = 0x80016EA4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6106U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 20U);
            c.A0 = 21U;
            c.RA = 0x80016EBCU;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            m.WriteU16(c.S0 + 6108U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 8U);
            c.A0 = 2U;
            c.RA = 0x80016ED4U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            c.V0 = m.ReadU8(c.V0 + 8U);
            // Halfwords 6112 and 6114 are cleared with constants, with no lookup. The byte from
            // the selector-2 call, already in V0, is stored at 6110 after them.
            m.WriteU16(c.S0 + 6112U, RecompilerRuntime.To16(0));
            m.WriteU16(c.S0 + 6114U, RecompilerRuntime.To16(0));
            m.WriteU16(c.S0 + 6110U, RecompilerRuntime.To16(c.V0));
            c.A1 = m.ReadU16(c.S1 + 14U);
            c.A0 = 13U;
            c.RA = 0x80016EF0U;
            Dispatcher.Call(c, m, 0x80076F2CU);
            // For selector 13, the last lookup, the byte comes from +4.
            c.V0 = m.ReadU8(c.V0 + 4U);
            m.WriteU16(c.S0 + 6116U, RecompilerRuntime.To16(c.V0));
            // Restores the caller's RA, S1 and S0 and pops the 32-byte frame, the reverse of the
            // prologue.
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = c.SP + 32U;
        }

        /// <summary>
        /// Copies 132 bytes from the block at A1 into the block at A0 starting at offset 8. It then
        /// calls 0x8005F958 with the source and a scratch area on its own stack, and packs the
        /// values left in that area into halfwords 148, 150 and 152 of the destination. Finally it
        /// sets bit 15 of halfword 152 from the sign of the source's halfword at 6102.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016F10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40U;
            m.WriteU32(c.SP + 24U, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 28U, c.S1);
            c.S1 = c.A1;
            // With V1 starting at S0+8, the copied bytes land at destination offsets 8..139.
            c.V1 = c.S0 + 8U;
            c.V0 = c.S1;
            c.A0 = c.S1 + 128;
            m.WriteU32(c.SP + 32U, c.RA);
            while (true)
            {
                c.A2 = m.ReadU32(c.V0 + 0U);
                c.A3 = m.ReadU32(c.V0 + 4U);
                c.T0 = m.ReadU32(c.V0 + 8U);
                c.T1 = m.ReadU32(c.V0 + 12U);
                m.WriteU32(c.V1 + 0U, c.A2);
                m.WriteU32(c.V1 + 4U, c.A3);
                m.WriteU32(c.V1 + 8U, c.T0);
                m.WriteU32(c.V1 + 12U, c.T1);
                c.V0 = c.V0 + 16U;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.V1 = c.V1 + 16U;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 16U;
            c.A0 = c.S1;
            // A1 points into this routine's 40-byte frame. After the call, halfwords at SP+16,
            // SP+18 and SP+20 and the byte at SP+22 are read back as the routine's results.
            c.A1 = c.SP + 16U;
            c.A2 = m.ReadU32(c.V0 + 0U);
            m.WriteU32(c.V1 + 0U, c.A2);
            c.RA = 0x80016F74U;
            Dispatcher.Call(c, m, 0x8005F958U);
            c.V0 = m.ReadU16(c.S0 + 152U);
            c.V1 = m.ReadU16(c.SP + 18U);
            // The mask 49152 keeps bits 14-15 of the existing halfword at +152. The halfword from
            // SP+18 is ORed in as is, so any high bits it carries also end up in the result.
            c.V0 = c.V0 & 49152U;
            c.V0 = c.V0 | c.V1;
            m.WriteU16(c.S0 + 152U, RecompilerRuntime.To16(c.V0));
            c.V0 = m.ReadU16(c.SP + 20U);
            m.WriteU16(c.S0 + 150U, RecompilerRuntime.To16(c.V0));
            c.V0 = m.ReadU16(c.S0 + 148U);
            c.V1 = m.ReadU16(c.SP + 16U);
            // The mask 57344 keeps bits 13-15 of +148 before the halfword from SP+16 is ORed in.
            c.V0 = c.V0 & 57344U;
            c.V0 = c.V0 | c.V1;
            m.WriteU16(c.S0 + 148U, RecompilerRuntime.To16(c.V0));
            c.V1 = m.ReadU8(c.SP + 22U);
            // Bits 13-15 are then replaced by the byte from SP+22 shifted left 13. To16 keeps only
            // that byte's low 3 bits. For example, byte 5 gives 0xA000, and byte 9 gives 0x12000,
            // which is cut to 0x2000.
            c.V0 = c.V0 & 8191U;
            c.V1 = c.V1 << 13;
            c.V0 = c.V0 | c.V1;
            m.WriteU16(c.S0 + 148U, RecompilerRuntime.To16(c.V0));
            // The halfword is sign-extended and tested as greater than zero. So 3 sets bit 15 of
            // +152, while 0 or 0xFFFF (-1) clears it, and bits 0-14 are kept.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 6102U);
            c.V1 = m.ReadU16(c.S0 + 152U);
            c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
            c.V1 = c.V1 & 32767U;
            c.V0 = c.V0 << 15;
            c.V1 = c.V1 | c.V0;
            m.WriteU16(c.S0 + 152U, RecompilerRuntime.To16(c.V1));
            c.RA = m.ReadU32(c.SP + 32U);
            c.S1 = m.ReadU32(c.SP + 28U);
            c.S0 = m.ReadU32(c.SP + 24U);
            c.SP = c.SP + 40U;
        }

        /// <summary>
        /// Calls 0x8005EAC0 with the block at A0, the constant 6 and the signed halfword at offset
        /// 6076. It then sets the top two bits of the byte at offset 122 and copies 132 bytes from
        /// that block to the block at A1. This copy runs in the opposite direction from the two
        /// routines above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016FEC(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32U;
            m.WriteU32(c.SP + 16U, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20U, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24U, c.RA);
            // A0 is not reloaded, so the block pointer passed in is the first argument of the
            // call. A2 is sign-extended, so 0xFFFF arrives as 0xFFFFFFFF.
            c.A2 = (uint)(short)m.ReadU16(c.S0 + 6076U);
            c.A1 = 6U;
            c.RA = 0x80017010U;
            Dispatcher.Call(c, m, 0x8005EAC0U);
            c.V0 = m.ReadU8(c.S0 + 122U);
            // V1 is computed from S0 after the call, which relies on the callee keeping S0 intact.
            c.V1 = c.S0 + 128;
            // ORing 192 sets bits 6-7 of byte +122. Because this happens before the copy and 122
            // lies in the first 128 bytes, the copied block carries the change.
            c.V0 = c.V0 | 192U;
            m.WriteU8(c.S0 + 122U, RecompilerRuntime.To8(c.V0));
            // This loop advances S0 and S1 themselves instead of temporaries, which is another
            // reason both are restored from the frame at the end.
            while (true)
            {
                c.A3 = m.ReadU32(c.S0 + 0U);
                c.T0 = m.ReadU32(c.S0 + 4U);
                c.T1 = m.ReadU32(c.S0 + 8U);
                c.T2 = m.ReadU32(c.S0 + 12U);
                m.WriteU32(c.S1 + 0U, c.A3);
                m.WriteU32(c.S1 + 4U, c.T0);
                m.WriteU32(c.S1 + 8U, c.T1);
                m.WriteU32(c.S1 + 12U, c.T2);
                c.S0 = c.S0 + 16U;
                if (c.S0 == c.V1)
                {
                    break;
                }
                c.S1 = c.S1 + 16U;
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + 16U;
            c.A3 = m.ReadU32(c.S0 + 0U);
            m.WriteU32(c.S1 + 0U, c.A3);
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = c.SP + 32U;
        }

        /// <summary>
        /// Maps an index in A0 to two halfwords at A1. The value A2 goes to +0, and A0 - A3 + 1
        /// goes to +2, where A3 is a base subtracted from the index. The pair is chosen by a code
        /// address read from a 50-entry jump table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001706C(CpuContext c, IMemory m)
        {
            c.A3 = 0U;
            // The test is unsigned, so any A0 of 50 or more skips the table, including values that
            // are negative when read as signed. A3 and A2 then stay 0, and the routine writes A0 +
            // 1 and 0.
            c.V0 = c.A0 < 50U ? 1U : 0U;
            c.A2 = c.A3;
            if (c.V0 != 0U)
            {
                // The table starts at 0x80020000 + 11612 = 0x80022D5C with 4-byte entries. The
                // word loaded for A0 is a code address, and each known address selects a fixed
                // pair.
                c.V0 = 0x80020000U;
                c.V0 = c.V0 + 11612U;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0U);
                switch (c.V0)
                {
                    case 0x8001709CU:
                        c.A3 = 35U;
                        c.A2 = 0U;
                        break;
                    case 0x800170A8U:
                        c.A3 = 1U;
                        c.A2 = c.A3;
                        break;
                    case 0x800170B4U:
                        c.A3 = 2U;
                        c.A2 = c.A3;
                        break;
                    case 0x800170C0U:
                        c.A3 = 13U;
                        c.A2 = 6U;
                        break;
                    case 0x800170CCU:
                        c.A3 = 3U;
                        c.A2 = 7U;
                        break;
                    case 0x800170D8U:
                        c.A3 = 10U;
                        c.A2 = 8U;
                        break;
                    case 0x800170E4U:
                        c.A3 = 33U;
                        c.A2 = 9U;
                        break;
                    case 0x800170F0U:
                        c.A3 = 6U;
                        c.A2 = 10U;
                        break;
                    case 0x800170FCU:
                        c.A3 = 32U;
                        c.A2 = 11U;
                        break;
                    case 0x80017108U:
                        c.A3 = 9U;
                        c.A2 = 12U;
                        break;
                    case 0x80017114U:
                        c.A3 = 29U;
                        c.A2 = 13U;
                        break;
                    case 0x80017120U:
                        c.A3 = 7U;
                        c.A2 = 14U;
                        break;
                    case 0x8001712CU:
                        c.A3 = 46U;
                        c.A2 = 15U;
                        break;
                    case 0x80017138U:
                        c.A3 = 16U;
                        c.A2 = c.A3;
                        break;
                    case 0x80017144U:
                        c.A3 = 26U;
                        c.A2 = 17U;
                        break;
                    case 0x80017150U:
                        c.A3 = 18U;
                        c.A2 = c.A3;
                        break;
                    case 0x8001715CU:
                        c.A3 = 34U;
                        c.A2 = 19U;
                        break;
                    case 0x80017168U:
                        c.A3 = 0U;
                        c.A2 = 20U;
                        break;
                    case 0x80017174U:
                        c.A3 = 38U;
                        c.A2 = 21U;
                        break;
                    case 0x80017180U:
                        c.A3 = 21U;
                        c.A2 = 22U;
                        break;
                    // This target keeps the initial zeros, giving the same result as an
                    // out-of-range index.
                    case 0x80017188U:
                        break;
                    // An address not listed here is run through Dispatcher.Call, and this routine
                    // returns without writing to A1.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Worked example: if the table entry for A0 = 15 is 0x800170C0, then A3 = 13 and A2 =
            // 6, so 3 is written at A1+2 and 6 at A1+0. An index below its base wraps: A0 = 5 with
            // base 13 gives 0xFFF9 after To16.
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Runs the 0x8001709C case directly, with base 35 and value 0. For A0 = 40 it writes 6 at
        /// A1+2 and 0 at A1+0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001709C(CpuContext c, IMemory m)
        {
            c.A3 = 35U;
            c.A2 = 0U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 1 and value 1. A0 = 1 writes 1 at A1+2 and 1 at A1+0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170A8(CpuContext c, IMemory m)
        {
            c.A3 = 1U;
            c.A2 = c.A3;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 2 and value 2. A0 = 4 writes 3 at +2 and 2 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170B4(CpuContext c, IMemory m)
        {
            c.A3 = 2U;
            c.A2 = c.A3;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 13 and value 6. A0 = 13 writes 1 at +2 and 6 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170C0(CpuContext c, IMemory m)
        {
            c.A3 = 13U;
            c.A2 = 6U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 3 and value 7. A0 = 5 writes 3 at +2 and 7 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170CC(CpuContext c, IMemory m)
        {
            c.A3 = 3U;
            c.A2 = 7U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 10 and value 8. A0 = 12 writes 3 at +2 and 8 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170D8(CpuContext c, IMemory m)
        {
            c.A3 = 10U;
            c.A2 = 8U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 33 and value 9. A0 = 33 writes 1 at +2 and 9 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170E4(CpuContext c, IMemory m)
        {
            c.A3 = 33U;
            c.A2 = 9U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 6 and value 10. A0 = 8 writes 3 at +2 and 10 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170F0(CpuContext c, IMemory m)
        {
            c.A3 = 6U;
            c.A2 = 10U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 32 and value 11. A0 = 32 writes 1 at +2 and 11 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800170FC(CpuContext c, IMemory m)
        {
            c.A3 = 32U;
            c.A2 = 11U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 9 and value 12. A0 = 9 writes 1 at +2 and 12 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017108(CpuContext c, IMemory m)
        {
            c.A3 = 9U;
            c.A2 = 12U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 29 and value 13. A0 = 31 writes 3 at +2 and 13 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017114(CpuContext c, IMemory m)
        {
            c.A3 = 29U;
            c.A2 = 13U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 7 and value 14. A0 = 7 writes 1 at +2 and 14 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017120(CpuContext c, IMemory m)
        {
            c.A3 = 7U;
            c.A2 = 14U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 46 and value 15. A0 = 49 writes 4 at +2 and 15 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001712C(CpuContext c, IMemory m)
        {
            c.A3 = 46U;
            c.A2 = 15U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 16 and value 16. A0 = 17 writes 2 at +2 and 16 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017138(CpuContext c, IMemory m)
        {
            c.A3 = 16U;
            c.A2 = c.A3;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 26 and value 17. A0 = 28 writes 3 at +2 and 17 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017144(CpuContext c, IMemory m)
        {
            c.A3 = 26U;
            c.A2 = 17U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 18 and value 18. A0 = 18 writes 1 at +2 and 18 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017150(CpuContext c, IMemory m)
        {
            c.A3 = 18U;
            c.A2 = c.A3;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 34 and value 19. A0 = 35 writes 2 at +2 and 19 at +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001715C(CpuContext c, IMemory m)
        {
            c.A3 = 34U;
            c.A2 = 19U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 0 and value 20, so +2 receives A0 + 1. A0 = 0 writes 1 at +2 and 20 at
        /// +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017168(CpuContext c, IMemory m)
        {
            c.A3 = 0U;
            c.A2 = 20U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }

        /// <summary>
        /// Case with base 38 and value 21. A0 = 40 writes 3 at +2 and 21 at +0. Like the other
        /// fixed cases, it does no range test on A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017174_gt2_05(CpuContext c, IMemory m)
        {
            c.A3 = 38U;
            c.A2 = 21U;
            c.V0 = c.A0 - c.A3;
            c.V0 = c.V0 + 1U;
            m.WriteU16(c.A1 + 2, RecompilerRuntime.To16(c.V0));
            m.WriteU16(c.A1 + 0, RecompilerRuntime.To16(c.A2));
        }
    }
}
