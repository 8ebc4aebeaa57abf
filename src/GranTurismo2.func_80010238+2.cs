/*
 * Builds a six-entrant race setup block at 0x801D585C and fills each entrant record from a source
 * block. The builder either gets the source block from 0x8007830C and leaves the setup block as it
 * is, or rebuilds the block. When rebuilding, it fills each entrant not preset by its fifth or
 * seventh argument through func_80010238, which picks an entry into a 12-byte stack slot. When the
 * car record asks for it, func_800104A8 then re-picks that slot's colour fields. Both helpers use
 * one slot layout (word +0, byte +5, halfword +6, id halfword +8), and they draw values from
 * 0x80083AE0 using the address of the builder's SP+0x60 word. On either path, the builder copies
 * 64 bytes of the source block to 0x801C98A0 and passes each entrant's data and a bundle state
 * area to 0x800771AC.
 */
namespace Recompiled {
    public static partial class GranTurismo2 {

        /// <summary>
        /// Picks a random entry from the candidate table that differs from the entrants chosen so far
        /// (the check is given up once the retry budget is used), picks its colour and stores the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010238(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Eighty-byte frame. A0 (the output slot), A2 and A3 go to the caller's home area at
            // SP+80, SP+88 and SP+92. The fifth argument at SP+96 is the list of slots filled so
            // far (12 bytes each), and the sixth at SP+100 is their count.
            c.SP = c.SP - 80u;
            c.V0 = m.ReadU32(0x80072878u);
            c.V1 = 2u;
            m.WriteU32(c.SP + 76u, c.RA);
            m.WriteU32(c.SP + 72u, c.FP);
            m.WriteU32(c.SP + 68u, c.S7);
            m.WriteU32(c.SP + 64u, c.S6);
            m.WriteU32(c.SP + 60u, c.S5);
            m.WriteU32(c.SP + 56u, c.S4);
            m.WriteU32(c.SP + 52u, c.S3);
            m.WriteU32(c.SP + 48u, c.S2);
            m.WriteU32(c.SP + 44u, c.S1);
            m.WriteU32(c.SP + 40u, c.S0);
            m.WriteU32(c.SP + 80u, c.A0);
            m.WriteU32(c.SP + 88u, c.A2);
            m.WriteU32(c.SP + 92u, c.A3);
            // Base for every 0x80078038 lookup: when the word at 0x80072878 equals 2 it is the
            // word at 0x80072870 plus 16, otherwise A1 plus 256. S4 keeps it until the final
            // lookup replaces S4 with the chosen word.
            if (c.V0 == c.V1) {
                c.V0 = m.ReadU32(0x80072870u) + 16u;
            } else {
                c.V0 = c.A1 + 256u;
            }
            // S7 is the retry budget: each rejected duplicate costs one, so after 64 rejections
            // duplicates are accepted.
            c.S7 = 64u;
            c.A0 = m.ReadU32(c.SP + 88u);
            c.S4 = c.V0;
            c.RA = 2147549860u;
            // S6 receives the entry count from 0x80078138. When it is zero or negative (signed
            // test), nothing is picked, the output slot is left untouched and V0 returns 0.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975480u);
            c.S6 = c.V0;
            c.V0 = 0u;
            if ((int)c.S6 > 0) {
                while (true) {
                    while (true) {
                        // An index is the value from 0x80083AE0 modulo the entry count; for
                        // example, 1000 with 7 entries gives index 6.
                        c.A0 = m.ReadU32(c.SP + 92u);
                        c.RA = 2147549896u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
                        if (c.S6 != 0u) {
                            c.LO = c.V0 / c.S6;
                            c.HI = c.V0 % c.S6;
                        }
                        c.S0 = c.HI;
                        c.T0 = m.ReadU32(c.SP + 88u);
                        // Entries are words starting 4 bytes past the table address. The top 6
                        // bits (entry >> 26) are a colour selector kept at SP+32, and the low 16
                        // bits are an id looked up as id - 1. For example, 0x0C000005 gives
                        // selector 3, id 5 and lookup index 4.
                        c.V0 = m.ReadU32(c.T0 + (c.S0 << 2) + 4u);
                        c.A0 = c.S4;
                        c.T0 = c.V0 >> 26;
                        c.S5 = c.V0;
                        c.S0 = c.S5 & 65535u;
                        c.A1 = c.S0 - 1u;
                        m.WriteU16(c.SP + 32u, (ushort)c.T0);
                        c.RA = 2147549948u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
                        c.A0 = m.ReadU32(c.V0);
                        c.RA = 2147549960u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879792u);
                        // A draw is accepted only when 0x80060B70 returns exactly 1 for the
                        // looked-up word; any other value draws again, with no limit.
                        c.V0 = c.V0 ^ 1u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S2 = 0u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.S2 = 0u;
                    c.S3 = c.S0;
                    // FP says whether the budget still allows rejecting a duplicate, and it stays
                    // fixed for this whole scan.
                    c.FP = (uint)((int)c.S2 < (int)c.S7 ? 1 : 0);
                    c.S1 = m.ReadU32(c.SP + 96u);
                    bool retry = false;
                    while (true) {
                        // Each filled slot is compared in turn. It matches when its id halfword at
                        // +8 equals the new id, or when its word at +0 equals the word the new id
                        // looks up to.
                        c.T0 = m.ReadU32(c.SP + 100u);
                        c.V0 = (uint)((int)c.S2 < (int)c.T0 ? 1 : 0);
                        c.A0 = c.S4;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S0 = (uint)m.ReadU16(c.S1 + 8u);
                        c.A1 = c.S3 - 1u;
                        c.S0 = (uint)((c.S0 ^ c.S3) < 1u ? 1 : 0);
                        c.RA = 2147550024u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = m.ReadU32(c.S1);
                        c.V0 = (uint)((c.V0 ^ c.V1) < 1u ? 1 : 0);
                        c.S0 = c.S0 | c.V0;
                        if (c.S0 != 0u) {
                            c.A0 = m.ReadU32(c.SP + 92u);
                            c.RA = 2147550068u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
                            // A match is rejected only when budget remains and the low five bits
                            // of a fresh draw are below 29 (29 of 32 values). A rejection restarts
                            // the whole draw with S7 one lower, while an accepted match just
                            // continues the scan.
                            c.V0 = (uint)((c.V0 & 31u) < 29u ? 1 : 0) & c.FP;
                            if (c.V0 != 0u) {
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                retry = true;
                                break;
                            }
                        }
                        c.S1 = c.S1 + 12u;
                        c.S2 = c.S2 + 1u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    if (!retry) {
                        break;
                    }
                    c.S7 = c.S7 - 1u;
                }
                // A0 still holds the lookup base set on the last scan step, so this lookup turns
                // the accepted id into the word stored at output +0.
                c.A1 = (c.S5 & 65535u) - 1u;
                c.RA = 2147550112u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
                c.V1 = (uint)m.ReadU16(c.SP + 32u);
                c.S4 = m.ReadU32(c.V0);
                c.V0 = 0x80070000u;
                // For a nonzero selector, the byte at 0x80071620 + selector becomes output +5, and
                // 0x80060D28, given the chosen word and the sign-extended byte, gives output +6.
                if (c.V1 != 0u) {
                    c.V0 = c.V1 + 0x80071620u;
                    c.A1 = (uint)m.ReadU8(c.V0);
                    c.A0 = c.S4;
                    c.S0 = c.A1;
                    c.A1 = (uint)(sbyte)(byte)c.A1;
                    c.RA = 2147550160u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880232u);
                    c.V1 = c.V0;
                } else {
                    // For a zero selector, 0x80060BEC returns a count and stores a halfword array
                    // address at SP+24 and a byte array address at SP+28; an index is then drawn
                    // modulo that count.
                    c.A0 = c.S4;
                    c.A1 = c.SP + 24u;
                    c.A2 = c.SP + 28u;
                    c.RA = 2147550184u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879916u);
                    c.S3 = c.V0;
                    c.S2 = 0u;
                    while (true) {
                        c.A0 = m.ReadU32(c.SP + 92u);
                        c.RA = 2147550204u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
                        if (c.S3 != 0u) {
                            c.LO = c.V0 / c.S3;
                            c.HI = c.V0 % c.S3;
                        }
                        c.S0 = c.HI;
                        c.S1 = c.S0 << 1;
                        c.V0 = c.S1 + m.ReadU32(c.SP + 24u);
                        c.A0 = (uint)m.ReadU16(c.V0);
                        c.A1 = c.SP + 16u;
                        c.RA = 2147550236u;
                        // 0x800100EC fills a record at SP+16 from the drawn halfword. A draw whose
                        // signed halfword at SP+18 is 6 or more is kept at once; otherwise one
                        // more draw is made and kept whatever it gives, so at most two draws
                        // happen.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147549420u);
                        c.V0 = (uint)((short)m.ReadU16(c.SP + 18u) < 6 ? 1 : 0);
                        c.S2 = c.S2 + 1u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    // Both fields use the last index: the byte array element goes to +5 and the
                    // halfword array element (offset index * 2) to +6.
                    c.V0 = m.ReadU32(c.SP + 28u) + c.S0;
                    c.V1 = c.S1 + m.ReadU32(c.SP + 24u);
                    c.S0 = (uint)m.ReadU8(c.V0);
                    c.V1 = (uint)m.ReadU16(c.V1);
                }
                // The selector is left in V0 as the return value, and the builder passes it on to
                // func_800104A8 as A2.
                c.V0 = (uint)m.ReadU16(c.SP + 32u);
                // Byte +4 of the output slot is not written here; the builder zeroes it after the
                // call.
                c.T0 = m.ReadU32(c.SP + 80u);
                m.WriteU32(c.T0, c.S4);
                m.WriteU8(c.T0 + 5u, (byte)c.S0);
                m.WriteU16(c.T0 + 6u, (ushort)c.V1);
                m.WriteU16(c.T0 + 8u, (ushort)c.S5);
            }
            // Only callee-saved registers are restored, so V0 keeps the returned selector.
            c.RA = m.ReadU32(c.SP + 76u);
            c.FP = m.ReadU32(c.SP + 72u);
            c.S7 = m.ReadU32(c.SP + 68u);
            c.S6 = m.ReadU32(c.SP + 64u);
            c.S5 = m.ReadU32(c.SP + 60u);
            c.S4 = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Stores the colour of an entrant: the given colour when one is set, otherwise a random one
        /// from the car's colour table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800104A8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A0 is the output slot (kept in S1), and A1 is the car word given as the first
            // argument to either colour call. A2 is the selector, and A3 is the value passed on to
            // 0x80083AE0.
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            c.A0 = c.A1;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A3;
            m.WriteU32(c.SP + 32u, c.RA);
            if (c.A2 != 0u) {
                c.V0 = 0x80071620u;
                // Only the low 6 bits of the selector index the byte table at 0x80071620, matching
                // the 6-bit field func_80010238 extracts; for example, selector 67 reads the same
                // byte as 3.
                c.V1 = (c.A2 & 63u) + c.V0;
                c.A1 = (uint)m.ReadU8(c.V1);
                c.S0 = c.A1;
                c.A1 = (uint)(sbyte)(byte)c.A1;
                c.RA = 2147550448u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880232u);
            } else {
                // Zero selector: 0x80060BEC returns a count and stores a halfword array address at
                // SP+16 and a byte array address at SP+20. One draw modulo the count picks both
                // fields, with no record check or second draw.
                c.A1 = c.SP + 16u;
                c.A2 = c.SP + 20u;
                c.RA = 2147550468u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879916u);
                c.A0 = c.S0;
                c.S0 = c.V0;
                c.RA = 2147550480u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
                if (c.S0 != 0u) {
                    c.LO = c.V0 / c.S0;
                    c.HI = c.V0 % c.S0;
                }
                c.V1 = c.HI;
                c.V0 = m.ReadU32(c.SP + 20u) + c.V1;
                c.S0 = (uint)m.ReadU8(c.V0);
                c.V0 = m.ReadU32(c.SP + 16u);
                c.V1 = (c.V1 << 1) + c.V0;
                c.V0 = (uint)m.ReadU16(c.V1);
            }
            // Only +5 and +6 are written; the word at +0 and the id at +8 stay as the caller left
            // them.
            m.WriteU8(c.S1 + 5u, (byte)c.S0);
            m.WriteU16(c.S1 + 6u, (ushort)c.V0);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Clears and fills the race block with six entrants when it is not loaded yet, copies the
        /// player's 64-byte car block and initialises the state of every entrant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr3_build_race_block_and_fill_all_six_entrants(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Entrant records are 208 bytes each from setup+92, list slots are 12 bytes each from
            // SP+0x18, and per-entrant state areas are 448 bytes each from bundle+0x14FDA.
            const uint car_list = 0x80072E6Cu;
            const uint alternate_car_list = 0x80072E70u;
            const uint bundle = 0x801C98E0u;
            const uint setup = 0x801D585Cu;
            const uint player = 0x801C98A0u;
            const uint entrant_state_offset = 0x14FDAu;
            const uint entrant_state_stride = 448u;
            const uint stride = 208u;

            // A0 nonzero skips the rebuild, and A1 nonzero selects the alternate list and flags
            // every entrant. A2 is the source block. A3 and the sixth argument (SP+0xB4) feed
            // preset entrants, while the fifth (SP+0xB0) and seventh (SP+0xB8) point to optional
            // 12-byte preset slots.
            c.SP = c.SP - 0xA0u;
            c.V1 = c.A0;
            c.A0 = m.ReadU32(car_list);
            m.WriteU32(c.SP + 0x78u, c.S0);
            c.S0 = bundle;
            m.WriteU32(c.SP + 0x8Cu, c.S5);
            c.S5 = setup;
            c.V0 = m.ReadU32(alternate_car_list);
            m.WriteU32(c.SP + 0x98u, c.FP);
            c.FP = c.A2;
            m.WriteU32(c.SP + 0x9Cu, c.RA);
            m.WriteU32(c.SP + 0x94u, c.S7);
            m.WriteU32(c.SP + 0x90u, c.S6);
            m.WriteU32(c.SP + 0x88u, c.S4);
            m.WriteU32(c.SP + 0x84u, c.S3);
            m.WriteU32(c.SP + 0x80u, c.S2);
            m.WriteU32(c.SP + 0x7Cu, c.S1);
            m.WriteU32(c.SP + 0xA4u, c.A1);
            m.WriteU32(c.SP + 0xACu, c.A3);
            // The chosen list word is kept at SP+0x64 for every lookup below.
            if (c.A1 != 0u) {
                c.A0 = c.V0;
            }
            m.WriteU32(c.SP + 0x64u, c.A0);

            // Skip path: 0x8007830C, given the list and setup+16, supplies the source block in FP.
            // Nothing in the setup block is written here, so the final loop uses whatever count
            // setup+90 already holds.
            if (c.V1 != 0u) {
                c.A0 = m.ReadU32(c.SP + 0x64u);
                c.A1 = c.S5 + 16u;
                c.RA = 2147551512u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975948u);
                c.FP = c.V0;
            } else {
                c.A0 = 0u;
                m.WriteU16(c.S5 + 88u, (ushort)0);
                m.WriteU32(c.SP + 0x68u, c.FP);
                c.RA = 2147550676u;
                // The result of 0x8007D23C is stored at SP+0x60. Only its address reaches the
                // helpers, which pass it to 0x80083AE0 on each draw, so any change made there
                // carries over from one entrant to the next.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996220u);
                c.A0 = c.S5;
                c.A1 = 0u;
                // The 0x58C (1420) bytes cover every field written below; the highest is the word
                // at 1416, which ends at 1420.
                c.A2 = 0x58Cu;
                m.WriteU32(c.SP + 0x60u, c.V0);
                c.RA = 2147550696u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
                c.V0 = 2u;
                // These left/right word pairs copy 8 bytes from bundle+1..+8 to setup+0..+7
                // whatever the alignment of either address.
                c.T0 = m.ReadWordLeft(c.T0, c.S0 + 4u);
                c.T0 = m.ReadWordRight(c.T0, c.S0 + 1u);
                c.T1 = m.ReadWordLeft(c.T1, c.S0 + 8u);
                c.T1 = m.ReadWordRight(c.T1, c.S0 + 5u);
                m.WriteWordLeft(c.S5 + 3u, c.T0);
                m.WriteWordRight(c.S5, c.T0);
                m.WriteWordLeft(c.S5 + 7u, c.T1);
                m.WriteWordRight(c.S5 + 4u, c.T1);
                m.WriteU8(c.S5 + 8u, (byte)c.V0);
                m.WriteU8(c.S5 + 9u, (byte)c.V0);
                c.V0 = 4u;
                m.WriteU8(c.S5 + 10u, (byte)c.V0);
                c.V0 = 5u;
                m.WriteU8(c.S5 + 11u, (byte)c.V0);
                m.WriteU8(c.S5 + 12u, (byte)0);
                c.V0 = (uint)m.ReadU8(c.FP + 68u);
                m.WriteU8(c.S5 + 14u, (byte)0);
                // Byte +13 is 1 when source byte +68 is zero and 0 otherwise.
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                m.WriteU8(c.S5 + 13u, (byte)c.V0);
                c.V0 = (uint)m.ReadU8(c.FP + 69u);
                c.A0 = m.ReadU32(c.SP + 0x64u);
                m.WriteU8(c.S5 + 15u, (byte)c.V0);
                // Three lookups through 0x8007816C map source halfwords +0, +2 and +148 to values
                // passed to 0x8005E548, 0x8005E5F0 and 0x8008CEDC, the last with setup+68 as its
                // first argument.
                c.A1 = (uint)m.ReadU16(c.FP);
                c.S4 = 0u;
                c.RA = 2147550800u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
                c.A0 = c.S5;
                c.A1 = c.V0;
                c.RA = 2147550812u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870024u);
                c.A1 = (uint)m.ReadU16(c.FP + 2u);
                c.A0 = m.ReadU32(c.SP + 0x64u);
                c.RA = 2147550828u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
                c.A0 = c.S5;
                c.A1 = c.V0;
                c.RA = 2147550840u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870192u);
                c.A1 = (uint)m.ReadU16(c.FP + 148u);
                c.A0 = m.ReadU32(c.SP + 0x64u);
                c.RA = 2147550856u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975532u);
                c.A0 = c.S5 + 68u;
                c.A1 = c.V0;
                c.RA = 2147550868u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
                c.V1 = m.ReadU32(c.S5 + 1416u);
                c.V0 = uint.MaxValue;
                m.WriteU16(c.S5 + 1404u, (ushort)c.V0);
                m.WriteU16(c.S5 + 1410u, (ushort)c.V0);
                m.WriteU16(c.S5 + 1412u, (ushort)c.V0);
                c.V0 = 0xFFFFFFF9u;
                m.WriteU16(c.S5 + 1414u, (ushort)0);
                m.WriteU8(c.S5 + 1408u, (byte)0);
                // In the word at +1416, bit 0 is set, bits 1 and 2 are cleared and the rest are
                // kept; for example, 0x6 becomes 0x1.
                c.V1 = (c.V1 | 1u) & c.V0;
                m.WriteU32(c.S5 + 1416u, c.V1);

                // S4 counts preset slots. The fifth argument fills slot 0, and the seventh fills
                // the next free slot, so with both given S4 ends at 2 and the seventh lands at
                // SP+0x24. Each copy zeroes the slot's id halfword at +8.
                c.T4 = m.ReadU32(c.SP + 0xB0u);
                if (c.T4 != 0u) {
                    c.S4 = 1u;
                    c.T0 = m.ReadU32(c.T4);
                    c.T1 = m.ReadU32(c.T4 + 4u);
                    c.T2 = m.ReadU32(c.T4 + 8u);
                    m.WriteU32(c.SP + 0x18u, c.T0);
                    m.WriteU32(c.SP + 0x1Cu, c.T1);
                    m.WriteU32(c.SP + 0x20u, c.T2);
                    m.WriteU16(c.SP + 0x20u, (ushort)0);
                }
                c.T4 = m.ReadU32(c.SP + 0xB8u);
                c.V1 = c.S4 << 1;
                if (c.T4 != 0u) {
                    c.V1 = (c.V1 + c.S4) << 2;
                    c.S4 = c.S4 + 1u;
                    c.V0 = c.SP + 0x18u + c.V1;
                    c.T0 = m.ReadU32(c.T4);
                    c.T1 = m.ReadU32(c.T4 + 4u);
                    c.T2 = m.ReadU32(c.T4 + 8u);
                    m.WriteU32(c.V0, c.T0);
                    m.WriteU32(c.V0 + 4u, c.T1);
                    m.WriteU32(c.V0 + 8u, c.T2);
                    m.WriteU16(c.V0 + 8u, (ushort)0);
                }
                c.A0 = c.FP;
                c.RA = 2147551032u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975480u);
                // The count of six is also stored at setup+90, which the final loop reads. SP+0x6C
                // holds the list base, and SP+0x70 holds the running record offset, starting at
                // 92.
                c.S6 = 6u;
                c.S3 = 0u;
                c.T4 = c.SP + 0x18u;
                c.S1 = c.T4;
                c.T0 = 92u;
                m.WriteU8(c.S5 + 90u, (byte)c.S6);
                m.WriteU32(c.SP + 0x6Cu, c.T4);
                m.WriteU32(c.SP + 0x70u, c.T0);
                c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);

                while (true) {
                    c.S7 = 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.T1 = m.ReadU32(c.SP + 0x70u);
                    // The kind in S2 is 1 by default, 3 for entrant 0 when the fifth argument is
                    // given, and 4 for entrant 1 when the seventh is given. It chooses how record
                    // +8 is filled and is stored at +142.
                    c.S2 = 1u;
                    c.S0 = c.S5 + c.T1;
                    c.A0 = c.S0;
                    if (c.S3 == 0u) {
                        c.T2 = m.ReadU32(c.SP + 0xB0u);
                        if (c.T2 != 0u) {
                            c.S2 = 3u;
                        }
                    } else if (c.S3 == c.S2) {
                        c.T3 = m.ReadU32(c.SP + 0xB8u);
                        if (c.T3 != 0u) {
                            c.S2 = 4u;
                        }
                    }
                    c.A1 = 0u;
                    c.A2 = stride;
                    c.RA = 2147551168u;
                    // 0x8008CE30 is called with the record, 0 and 208, the same form used for the
                    // whole block above.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
                    // Slots below S4 are presets and are used as copied. Any other slot is picked
                    // by func_80010238, which checks against the S4 slots filled so far (list at
                    // SP+0x10, count at SP+0x14); S4 then grows by one, the returned selector goes
                    // to S7 and slot byte +4 is zeroed.
                    c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
                    c.A0 = c.S1;
                    if (c.V0 == 0u) {
                        m.WriteU32(c.SP + 0x14u, c.S4);
                        c.S4 = c.S4 + 1u;
                        c.A1 = m.ReadU32(c.SP + 0x64u);
                        c.A2 = m.ReadU32(c.SP + 0x68u);
                        c.T4 = m.ReadU32(c.SP + 0x6Cu);
                        c.A3 = c.SP + 0x60u;
                        m.WriteU32(c.SP + 0x10u, c.T4);
                        c.RA = 2147551212u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147549752u);
                        c.S7 = c.V0;
                        m.WriteU8(c.S1 + 4u, (byte)0);
                    }

                    // Record +0 takes the slot word, and +4 takes the sign-extended slot byte +5.
                    // Record +140 is 1, and +141 counts down as 6 - (index + 1): 5 for entrant 0
                    // down to 0 for entrant 5.
                    c.V0 = m.ReadU32(c.S1);
                    m.WriteU32(c.S0, c.V0);
                    c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
                    c.T0 = 1u;
                    c.V0 = c.S3 + 1u;
                    c.A0 = m.ReadU32(c.SP + 0xB4u);
                    c.V0 = c.S6 - c.V0;
                    m.WriteU8(c.S0 + 141u, (byte)c.V0);
                    c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                    m.WriteU8(c.S0 + 140u, (byte)c.T0);
                    m.WriteU32(c.S0 + 4u, c.V1);
                    bool fixed_car = false;
                    // Kinds 2 and 3 pass A3, and kind 4 passes the sixth argument, with record+8
                    // to 0x80076FC0. Kind 1 and any other kind go through the slot id instead.
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 4u;
                            c.A0 = m.ReadU32(c.SP + 0xACu);
                            fixed_car = true;
                        } else {
                            c.V0 = 4u;
                            fixed_car = c.S2 == c.V0;
                        }
                    }
                    if (fixed_car) {
                        c.A1 = c.S0 + 8u;
                        c.RA = 2147551312u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971008u);
                    } else {
                        // Id path: 0x800768C0 maps the id to a value, and 0x80076F5C fills record
                        // +8 from it. 0x80076F2C(5, halfword at record +36) then returns a
                        // pointer; when its byte +14 is nonzero, its word +8 replaces record +0
                        // and func_800104A8 re-picks the slot's colour fields with the selector in
                        // S7, after which record +4 is refreshed from slot byte +5.
                        c.A0 = (uint)m.ReadU16(c.S1 + 8u);
                        c.RA = 2147551332u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147969216u);
                        c.A0 = c.V0;
                        c.A1 = c.S0 + 8u;
                        c.RA = 2147551344u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970908u);
                        c.A1 = (uint)m.ReadU16(c.S0 + 36u);
                        c.A0 = 5u;
                        c.RA = 2147551356u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970860u);
                        c.V1 = c.V0;
                        c.V0 = (uint)m.ReadU8(c.V1 + 14u);
                        c.A0 = c.S1;
                        if (c.V0 != 0u) {
                            c.A2 = c.S7;
                            c.A1 = m.ReadU32(c.V1 + 8u);
                            c.A3 = c.SP + 0x60u;
                            m.WriteU32(c.S0, c.A1);
                            c.RA = 2147551396u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147550376u);
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);
                            m.WriteU32(c.S0 + 4u, c.V0);
                        }
                    }

                    // With the second argument set, bit 0x40 of record byte +130 (that is, +8 +
                    // 122) is set on every entrant.
                    c.T1 = m.ReadU32(c.SP + 0xA4u);
                    c.V1 = c.S0 + 8u;
                    if (c.T1 != 0u) {
                        c.V0 = (uint)m.ReadU8(c.V1 + 122u);
                        c.V0 = c.V0 | 64u;
                        m.WriteU8(c.V1 + 122u, (byte)c.V0);
                    }
                    // Record +142 keeps the kind, and +143 keeps the sign-extended slot byte +4,
                    // which is zero for picked slots. The cursors then move on one slot (12 bytes)
                    // and one record (208 bytes).
                    m.WriteU8(c.S0 + 142u, (byte)c.S2);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 4u);
                    c.T2 = m.ReadU32(c.SP + 0x70u);
                    c.S1 = c.S1 + 12u;
                    c.T2 = c.T2 + stride;
                    m.WriteU32(c.SP + 0x70u, c.T2);
                    c.A0 = m.ReadU32(c.S0);
                    c.S3 = c.S3 + 1u;
                    m.WriteU8(c.S0 + 143u, (byte)c.V0);
                    c.RA = 2147551480u;
                    // 0x80060AE8, given the record word, returns the value passed with record+144
                    // to 0x8008CEDC.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879656u);
                    c.A0 = c.S0 + 144u;
                    c.A1 = c.V0;
                    c.RA = 2147551492u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
                    c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }

            // 64 bytes are copied from source +68 to 0x801C98A0 in four 16-byte steps, ending
            // exactly at the bundle address (0x801C98A0 + 64 = 0x801C98E0). Whole words are used
            // when both addresses are multiples of 4; otherwise left/right pairs handle any
            // alignment.
            c.A1 = player;
            c.V1 = c.FP + 68u;
            c.V0 = (c.V1 | c.A1) & 3u;
            c.V0 = c.V0 == 0u ? c.V0 : c.V0;
            if (c.V0 == 0u) {
                c.V0 = c.FP + 132u;
                while (true) {
                    c.T2 = m.ReadU32(c.V1);
                    c.T3 = m.ReadU32(c.V1 + 4u);
                    c.T4 = m.ReadU32(c.V1 + 8u);
                    c.T0 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.T2);
                    m.WriteU32(c.A1 + 4u, c.T3);
                    m.WriteU32(c.A1 + 8u, c.T4);
                    m.WriteU32(c.A1 + 12u, c.T0);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            } else {
                c.V0 = c.FP + 132u;
                while (true) {
                    c.T3 = m.ReadWordLeft(c.T3, c.V1 + 3u);
                    c.T3 = m.ReadWordRight(c.T3, c.V1);
                    c.T4 = m.ReadWordLeft(c.T4, c.V1 + 7u);
                    c.T4 = m.ReadWordRight(c.T4, c.V1 + 4u);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
                    m.WriteWordLeft(c.A1 + 3u, c.T3);
                    m.WriteWordRight(c.A1, c.T3);
                    m.WriteWordLeft(c.A1 + 7u, c.T4);
                    m.WriteWordRight(c.A1 + 4u, c.T4);
                    m.WriteWordLeft(c.A1 + 11u, c.T0);
                    m.WriteWordRight(c.A1 + 8u, c.T0);
                    m.WriteWordLeft(c.A1 + 15u, c.T1);
                    m.WriteWordRight(c.A1 + 12u, c.T1);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.A1 = c.A1 + 16u;
            c.S2 = 0u;

            c.S3 = bundle;
            c.S1 = entrant_state_offset;
            c.S0 = 92u;
            // For each of the setup+90 entrants, 0x800771AC gets record +8 and the state area at
            // bundle + 0x14FDA + 448 * index; for example, entrant 2 uses bundle + 0x14FDA + 896.
            while (true) {
                c.V0 = (uint)m.ReadU8(c.S5 + 90u);
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                c.A0 = c.S5 + c.S0;
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 8u;
                c.A1 = c.S1 + c.S3;
                c.RA = 2147551728u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971500u);
                c.S1 = c.S1 + entrant_state_stride;
                c.S0 = c.S0 + stride;
                c.S2 = c.S2 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            // The setup block address is returned in V0.
            c.V0 = c.S5;
            c.RA = m.ReadU32(c.SP + 0x9Cu);
            c.FP = m.ReadU32(c.SP + 0x98u);
            c.S7 = m.ReadU32(c.SP + 0x94u);
            c.S6 = m.ReadU32(c.SP + 0x90u);
            c.S5 = m.ReadU32(c.SP + 0x8Cu);
            c.S4 = m.ReadU32(c.SP + 0x88u);
            c.S3 = m.ReadU32(c.SP + 0x84u);
            c.S2 = m.ReadU32(c.SP + 0x80u);
            c.S1 = m.ReadU32(c.SP + 0x7Cu);
            c.S0 = m.ReadU32(c.SP + 0x78u);
            c.SP = c.SP + 0xA0u;
        }
    }
}
