/*
 * Works on a shared block R at 2149515264 + 3184, which holds two slot words at R+16 and R+20 and,
 * from R+40, one 34-byte status entry per index, along with caller records that carry an index, a
 * table pointer and state bytes. The install method fills R's header and zeroes both slots.
 * gt2_main_register_a_pad_reader_for_one_pad prepares a record and passes it with its index to the
 * routine at 2148006544, whose arguments match gt2_main_sharedovr_funcD1's slot swap;
 * gt2_main_sharedovr_funcE later passes the returned value back to that routine. The read pass
 * visits index 1 and then index 0, and gt2_main_decode_one_pad_into_its_reader_record unpacks a
 * record's status entry into a buffer and calls the code addresses held in the table entry found
 * for its key. Methods with a frame spill RA and the S registers they use, and reload them before
 * releasing the frame.
 */
#pragma warning disable CS0162
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Read-modify-write of the halfword at (528482304 | 7168) + 426. The mask 65487 clears
        /// only the bits worth 16 and 32 and keeps the other 14, so a stored 65535 becomes 65487
        /// and a stored 48 becomes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_spu_setup0(CpuContext c, IMemory m)
        {
            c.A0 = 2149384192u;
            c.A0 = c.A0 - 27660u;
            c.V1 = 528482304u;
            c.V1 = (uint)(c.V1 | 7168u);
            c.V0 = (uint)m.ReadU16(c.V1 + 426u);
            c.V0 = (uint)(c.V0 & 65487u);
            m.WriteU16(c.V1 + 426u, (ushort)c.V0);
        }
        /// <summary>
        /// Fills R's header before either call runs: R+8 gets the code address 2148007936 - 1672 =
        /// 2148006264, R+12 gets 65536, and both slot words are zeroed, so a read pass finds 0 in
        /// each slot until something is registered. A1 keeps R while A0 is reloaded with 2149515264
        /// + 1672 = 2149516936 for the first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_install_the_pad_reader_on_the_vblank_list(CpuContext c, IMemory m)
        {
            c.A0 = 2149515264u;
            c.A0 = c.A0 + 3184u;
            // The 24-byte frame holds only RA at SP+16. Each Dispatcher.Call setup overwrites RA,
            // so it is reloaded just before SP is released.
            c.SP = c.SP - 24u;
            c.A1 = c.A0;
            c.V0 = 2148007936u;
            c.V0 = c.V0 - 1672u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU32(c.A1 + 8u, c.V0);
            c.V0 = 65536u;
            c.A0 = 2149515264u;
            c.A0 = c.A0 + 1672u;
            m.WriteU32(c.A1 + 12u, c.V0);
            m.WriteU32(c.A1 + 16u, 0u);
            m.WriteU32(c.A1 + 20u, 0u);
            // RA is loaded with the guest return address before each Dispatcher.Call, and the
            // called code returns to that address.
            c.RA = 2148006240u;
            Dispatcher.Call(c, m, 2148020272u);
            c.RA = 2148006248u;
            Dispatcher.Call(c, m, 2148037112u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// For index 1 and then index 0, calls 2148006348 with R in A0 and the index in A1, then
        /// passes that index's slot word (R+20, then R+16) as A0 to 2148006960. A slot word is 0
        /// until something is registered there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_read_both_pads_every_vblank(CpuContext c, IMemory m)
        {
            c.A0 = 2149515264u;
            c.A0 = c.A0 + 3184u;
            c.SP = c.SP - 24u;
            // S0 is spilled and then used to hold R across all four calls, because callees may
            // overwrite A0. It is reloaded with RA at the end.
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = 1u;
            c.RA = 2148006296u;
            Dispatcher.Call(c, m, 2148006348u);
            // The slot for index i is at R+16+4*i, which is the same offset
            // gt2_main_sharedovr_funcD1 computes.
            c.A0 = m.ReadU32(c.S0 + 20u);
            c.RA = 2148006308u;
            Dispatcher.Call(c, m, 2148006960u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2148006320u;
            Dispatcher.Call(c, m, 2148006348u);
            c.A0 = m.ReadU32(c.S0 + 16u);
            c.RA = 2148006332u;
            Dispatcher.Call(c, m, 2148006960u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Refreshes the 8-byte entry for index A1 at A0+24+8*A1. Byte +1 holds the last state and
        /// byte +0 accumulates a change flag. Routine 2148037384 is queried with index*16. A result
        /// of 2 stores 1. Results 0 and 1 store 0 and always set the flag. A result of 6 stores
        /// what 2148037592(index*16, -1, 0) returns. Negative results, and other results of 3 or
        /// more, leave both bytes unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_detect_one_pads_presence_and_type(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + 24u;
            m.WriteU32(c.SP + 20u, c.S1);
            // Example: A1 = 1 gives S1 = A0 + 8 + 24 = A0 + 32 and S3 = 16.
            c.S1 = (uint)(c.A0 + c.V0);
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1 << 4;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            // S2 keeps the previous state byte so the new state can be compared against it at the
            // end.
            c.S2 = (uint)m.ReadU8(c.S1 + 1u);
            c.A0 = c.S3;
            c.RA = 2148006400u;
            Dispatcher.Call(c, m, 2148037384u);
            c.V1 = c.V0;
            c.V0 = 2u;
            // For result 2, S0 ends as 1 after the copy from S2. An old byte of 0 gives 0 ^ 1 = 1
            // and sets the flag; an old byte of 1 gives 0 and does not.
            if (c.V1 == c.V0) goto mine_branchlikely_120;
            c.S0 = c.S2;
            c.V0 = (uint)(((int)(c.V1) < 3) ? 1 : 0);
            // The compare is signed. Results below 3 other than 2 go to beq_2148006408, and
            // results of 3 or more are checked only against 6.
            if (c.V0 != 0u) goto beq_2148006408;
            c.V0 = 6u;
            if (c.V1 == c.V0) goto L_80080088;
            c.V0 = c.S2 ^ c.S0;
            // Any other result of 3 or more keeps S0 = S2, so the XOR is 0 and nothing changes.
            goto mine_branchlikely_164;
beq_2148006408:
            c.V0 = 6u;
            c.V0 = c.S2 ^ c.S0;
            // Negative results keep S0 = S2 with a zero XOR, which leaves both bytes as they were.
            if ((int)(c.V1)  < 0) goto mine_branchlikely_164;
            // For results 0 and 1, S2 is forced to all ones. This makes S2 ^ S0 nonzero, so the
            // flag is set even when the stored byte was already 0.
            c.S2 = 4294967295u;
            c.S0 = 0u;
            goto L_80080090;
mine_branchlikely_120:
            c.S0 = c.S2;
            c.S0 = 1u;
            goto L_80080090;
L_80080088:
            c.V0 = c.S2 ^ c.S0;
            c.A0 = c.S3;
            c.A1 = 4294967295u;
            c.A2 = 0u;
            c.RA = 2148006488u;
            // The full 32-bit result goes into S0. Only its low byte is stored, but the change
            // test at L_80080090 compares all 32 bits.
            Dispatcher.Call(c, m, 2148037592u);
            c.S0 = c.V0;
L_80080090:
            c.V0 = c.S2 ^ c.S0;
mine_branchlikely_164:
            c.V1 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)((0u < c.V0) ? 1 : 0);
            m.WriteU8(c.S1 + 1u, (byte)c.S0);
            // The flag is ORed into byte +0, so this method can set it but never clears it.
            c.V1 = (uint)(c.V1 | c.V0);
            m.WriteU8(c.S1, (byte)c.V1);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Swaps A2 into slot A1 of the block at A0 and returns the previous slot word in V0. Only
        /// indices 0 and 1 pass the unsigned test; a negative index wraps to a large value and
        /// fails. The slot is at A0+16+4*A1, so index 1 uses A0+20. Any other index writes nothing
        /// and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcD1(CpuContext c, IMemory m)
        {
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + 16u;
            c.A1 = (uint)((c.A1 < 2u) ? 1 : 0);
            if (c.A1 != 0u) goto mine_branchlikely_656;
            c.A0 = (uint)(c.A0 + c.V0);
            goto mine_branchlikely_688;
mine_branchlikely_656:
            c.A0 = (uint)(c.A0 + c.V0);
            c.V0 = m.ReadU32(c.A0);
            m.WriteU32(c.A0, c.A2);
            goto branch_complete;
mine_branchlikely_688:
            c.V0 = 0u;
branch_complete:
            ;
        }
        /// <summary>
        /// Prepares the record at A0 for index A1. Record+12 is passed to 2148022376 first. Then
        /// the halfwords at +90, +92, +94 and +96 are zeroed, +0 gets the index as a halfword, +2
        /// gets the byte 0, +3 gets the byte 1, and +4 gets A2. Last, 2148006544 is called with R,
        /// the index and the record, and its return value is kept at record+8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_register_a_pad_reader_for_one_pad(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            // A0, A1 and A2 are copied into the callee-saved S0, S2 and S1, because the first call
            // may change the argument registers.
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 28u, c.RA);
            c.A0 = c.S0 + 12u;
            c.RA = 2148006624u;
            Dispatcher.Call(c, m, 2148022376u);
            c.A0 = 2149515264u;
            c.A0 = c.A0 + 3184u;
            c.V0 = c.S0 + 90u;
            m.WriteU16(c.S0 + 90u, 0);
            m.WriteU16(c.V0 + 2u, 0);
            m.WriteU16(c.V0 + 4u, 0);
            m.WriteU16(c.V0 + 6u, 0);
            c.V0 = 1u;
            c.A1 = c.S2;
            c.A2 = c.S0;
            // gt2_main_task04_pad_config_task011 reads the word at +4 as a table of 12-byte
            // entries that ends with a zero key.
            m.WriteU32(c.S0 + 4u, c.S1);
            m.WriteU16(c.S0, (ushort)c.S2);
            m.WriteU8(c.S0 + 2u, 0);
            m.WriteU8(c.S0 + 3u, (byte)c.V0);
            c.RA = 2148006684u;
            Dispatcher.Call(c, m, 2148006544u);
            m.WriteU32(c.S0 + 8u, c.V0);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Undoes a registration for the record at A0. It zeroes the halfwords at +90 to +96 and
        /// calls 2148015352 with 0, keeping the result in S1. It looks the record up through
        /// 2148006852, and if the entry found has a nonzero word at +8, it calls that address with
        /// the record. Then it calls 2148006544 with R, the sign-extended index at record+0 and the
        /// word saved at record+8. Finally it hands S1 back to 2148015352.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_funcE(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 0u;
            c.V0 = c.S0 + 90u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU16(c.S0 + 90u, 0);
            m.WriteU16(c.V0 + 2u, 0);
            m.WriteU16(c.V0 + 4u, 0);
            m.WriteU16(c.V0 + 6u, 0);
            c.RA = 2148006760u;
            Dispatcher.Call(c, m, 2148015352u);
            c.A0 = c.S0;
            c.S1 = c.V0;
            c.RA = 2148006772u;
            Dispatcher.Call(c, m, 2148006852u);
            // A zero lookup result skips the callback. Both paths load the upper part of R into A0
            // before they meet at beq_2148006796.
            if (c.V0 == 0u) goto mine_branchlikely_1104;
            c.A0 = 2149515264u;
            c.V0 = m.ReadU32(c.V0 + 8u);
            // An entry whose word at +8 is 0 has no callback to run.
            if (c.V0 == 0u) goto beq_2148006796;
            c.A0 = c.S0;
            c.RA = 2148006804u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = 2149515264u;
            goto beq_2148006796;
mine_branchlikely_1104:
            c.A0 = 2149515264u;
beq_2148006796:
            c.A1 = (uint)(short)m.ReadU16(c.S0);
            c.A2 = m.ReadU32(c.S0 + 8u);
            c.A0 = c.A0 + 3184u;
            c.RA = 2148006824u;
            Dispatcher.Call(c, m, 2148006544u);
            c.A0 = c.S1;
            c.RA = 2148006832u;
            Dispatcher.Call(c, m, 2148015352u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Returns in V0 the address of the 12-byte table entry whose first word equals the
        /// record's key, or 0 if there is none. The index halfword at record+0 selects the status
        /// entry R+40+34*index. The key is the high nibble of that entry's byte +1 when byte +0 is
        /// 0, and 0 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task04_pad_config_task011(CpuContext c, IMemory m)
        {
            c.V1 = 2149515264u;
            c.A1 = m.ReadU32(c.A0 + 4u);
            c.A0 = (uint)(short)m.ReadU16(c.A0);
            c.V1 = c.V1 + 3184u;
            // (index*16 + index)*2 = index*34, so index 1 gives 34 + 40 = 74 and the entry is
            // R+74.
            c.V0 = c.A0 << 4;
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + 40u;
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 1u);
            c.V0 = (uint)m.ReadU8(c.V0);
            if (c.V0 != 0u) goto mine_branchlikely_1336;
            c.V1 = (uint)((int)(c.V1)  >> 4);
            goto mine_branchlikely_1344;
// A nonzero byte +0 forces the key to 0. The shift on the line before is overwritten.
mine_branchlikely_1336:
            c.V1 = (uint)((int)(c.V1)  >> 4);
            c.V1 = 0u;
mine_branchlikely_1344:
            if (c.A1 == 0u) goto L_800800f8;
L_800800e8:
            c.V0 = m.ReadU32(c.A1);
            // The key is compared before the terminator test, so a key of 0 matches the
            // terminating zero word and returns its address rather than 0.
            if (c.V1 == c.V0) goto L_80080108;
            if (c.V0 == 0u) goto L_800800f4;
            c.A1 = c.A1 + 12u;
            // Irq.Poll is called on each step past a nonmatching entry.
            Irq.Poll(c, m);
            goto L_800800e8;
L_800800f4:
            c.A1 = c.A1 + 12u;
L_800800f8:
            c.V0 = 0u;
            goto L_8008010c;
L_80080108:
            c.V0 = c.A1;
L_8008010c:
            ;
        }
        /// <summary>
        /// Turns a record's status entry (R+40+34*index) into handler arguments. A null record
        /// returns at once. The key in A2 is the high nibble of entry byte +1, or 0 when byte +0 is
        /// nonzero. A key from 1 to 14 selects a word from the table at 2148073472 + 1528, and that
        /// word decides how the bytes from entry+4 onward are unpacked into halfwords at SP+16. The
        /// tail stores the key, looks the record up through 2148006852 and calls the code addresses
        /// found there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_decode_one_pad_into_its_reader_record(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 44u, c.S3);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 32u, c.S0);
            if (c.S2 == 0u) goto L_80080380;
            c.V0 = 2149515264u;
            c.A0 = (uint)(short)m.ReadU16(c.S2);
            c.V0 = c.V0 + 3184u;
            c.V1 = c.A0 << 4;
            c.V1 = (uint)(c.V1 + c.A0);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + 40u;
            c.V1 = (uint)(c.V1 + c.V0);
            c.A2 = (uint)m.ReadU8(c.V1 + 1u);
            c.A0 = (uint)m.ReadU8(c.V1);
            if (c.A0 != 0u) goto mine_branchlikely_1616;
            c.A2 = (uint)((int)(c.A2)  >> 4);
            goto mine_branchlikely_1624;
mine_branchlikely_1616:
            c.A2 = (uint)((int)(c.A2)  >> 4);
            c.A2 = 0u;
mine_branchlikely_1624:
            c.S3 = 0u;
            c.V0 = c.SP + 16u;
            c.A1 = c.V1 + 2u;
            c.A3 = c.A1;
            // The 16-byte buffer at SP+16 is zeroed, so any halfword a case does not fill reads as
            // 0.
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.V0 + 4u, 0u);
            m.WriteU32(c.V0 + 8u, 0u);
            m.WriteU32(c.V0 + 12u, 0u);
            // S3 is built only when byte +0 is 0. It is the halfword from entry bytes +2 (low) and
            // +3 (high) with all 16 bits inverted, so bytes 255 and 254 give 65279 ^ 65535 = 256.
            if (c.A0 != 0u) goto L_80080270;
            c.V0 = (uint)m.ReadU8(c.A1 + 1u);
            c.V1 = (uint)m.ReadU8(c.V1 + 2u);
            c.V0 = c.V0 << 8;
            c.V1 = (uint)(c.V1 | c.V0);
            c.S3 = c.V1 ^ 65535u;
L_80080270:
            c.V1 = c.A2 - 1u;
            // The test is unsigned. Key 0 wraps to 4294967295 and goes to L_800804a4, as do keys
            // above 14.
            c.V0 = (uint)((c.V1 < 14u) ? 1 : 0);
            if (c.V0 == 0u) goto L_800804a4;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 1528u;
            // Each table slot is 4 bytes, so key 3 reads the word at 2148073472 + 1528 + 8.
            c.V1 = c.V1 << 2;
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
            case 2148007148u: goto L_80080400;
            case 2148007168u: goto L_80080418;
            case 2148007212u: goto L_80080458;
            case 2148007248u: goto L_80080488;
            case 2148007280u: goto L_800804a4;
            case 2148007288u: goto L_800804a8;
            default: break;
            }
            // A table word not listed above goes to Dispatcher.Call. This method then returns
            // straight away, without running the tail or releasing the frame here.
            Dispatcher.Call(c, m, c.V0);
            return;
L_80080400:
            c.V0 = (uint)(sbyte)m.ReadU8(c.A3 + 2u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A3 + 3u);
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            m.WriteU16(c.SP + 18u, (ushort)c.V1);
            goto L_800804a8;
L_80080418:
            c.V1 = (uint)(sbyte)m.ReadU8(c.A3 + 3u);
            c.A0 = (uint)m.ReadU8(c.A1 + 2u);
            c.A1 = (uint)m.ReadU8(c.A1 + 4u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.A3 + 5u);
            // Builds two little-endian halfwords, from entry+4/+5 and from entry+6/+7. Only the
            // low 16 bits are stored, so the sign extension of the high bytes has no effect.
            c.V1 = c.V1 << 8;
            c.V1 = (uint)(c.V1 | c.A0);
            c.V0 = c.V0 << 8;
            c.V0 = (uint)(c.V0 | c.A1);
            m.WriteU16(c.SP + 16u, (ushort)c.V1);
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            goto L_800804a8;
L_80080458:
            c.V0 = (uint)m.ReadU8(c.A1 + 2u);
            c.V1 = (uint)m.ReadU8(c.A1 + 3u);
            c.A0 = (uint)m.ReadU8(c.A1 + 4u);
            c.A1 = (uint)m.ReadU8(c.A1 + 5u);
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            m.WriteU16(c.SP + 18u, (ushort)c.V1);
            m.WriteU16(c.SP + 20u, (ushort)c.A0);
            m.WriteU16(c.SP + 22u, (ushort)c.A1);
            goto L_800804a8;
L_80080488:
            c.V0 = (uint)m.ReadU8(c.A1 + 3u);
            c.V1 = (uint)m.ReadU8(c.A1 + 2u);
            c.A0 = (uint)m.ReadU8(c.A1 + 4u);
            // Builds one halfword from entry+4 (low) and entry+5 (high), then stores byte entry+6
            // on its own.
            c.V0 = c.V0 << 8;
            c.V1 = (uint)(c.V1 | c.V0);
            m.WriteU16(c.SP + 16u, (ushort)c.V1);
            m.WriteU16(c.SP + 18u, (ushort)c.A0);
            goto L_800804a8;
L_800804a4:
            c.A2 = 0u;
            c.S3 = c.A2;
L_800804a8:
            c.A0 = c.S2;
            c.S1 = 0u;
            // S0 keeps the old key from record+2 and becomes 1 when the key is unchanged and 0
            // otherwise. Record+3 becomes 1 for any nonzero key.
            c.S0 = (uint)m.ReadU8(c.S2 + 2u);
            c.V0 = (uint)((c.S1 < c.A2) ? 1 : 0);
            m.WriteU8(c.S2 + 3u, (byte)c.V0);
            m.WriteU8(c.S2 + 2u, (byte)c.A2);
            c.V0 = c.S0 ^ c.A2;
            c.S0 = (uint)((c.V0 < 1u) ? 1 : 0);
            c.RA = 2148007324u;
            Dispatcher.Call(c, m, 2148006852u);
            // When no entry is found, both handler addresses are treated as 0.
            if (c.V0 == 0u) goto L_800804fc;
            c.V1 = c.S1;
            c.V1 = m.ReadU32(c.V0 + 4u);
            c.S1 = m.ReadU32(c.V0 + 8u);
            goto L_80080504;
L_800804fc:
            c.V1 = c.S1;
L_80080504:
            if (c.V1 == 0u) goto L_80080530;
            c.A0 = c.S2;
            goto L_80080548;
L_80080530:
            c.A0 = c.S2;
            c.A0 = c.S2 + 12u;
            c.A1 = 0u;
            c.RA = 2148007360u;
            Dispatcher.Call(c, m, 2148022452u);
            m.WriteU16(c.S2 + 72u, 0);
            goto L_80080568;
L_80080548:
            c.A1 = c.S3;
            c.A2 = c.SP + 16u;
            c.A3 = c.S0;
            c.RA = 2148007384u;
            Dispatcher.Call(c, m, c.V1);
L_80080568:
            if (c.S1 == 0u) goto L_80080588;
            c.A0 = c.S2;
            c.RA = 2148007400u;
            Dispatcher.Call(c, m, c.S1);
L_80080588:
            c.V0 = (uint)m.ReadU16(c.S2 + 96u);
            c.V1 = 4294967295u;
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S2 + 96u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0)  >> 16);
            if (c.V0 != c.V1) goto L_800805b0;
            c.V0 = c.S2 + 90u;
            m.WriteU16(c.S2 + 90u, 0);
            m.WriteU16(c.V0 + 2u, 0);
            m.WriteU16(c.V0 + 4u, 0);
            m.WriteU16(c.V0 + 6u, 0);
            goto L_800805c0;
L_800805b0:
            c.V0 = c.S2 + 90u;
L_800805c0:
            ;
L_80080380:
            c.RA = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Repeats the path of table word 2148007148 (L_80080400) together with the shared tail of
        /// gt2_main_decode_one_pad_into_its_reader_record, for control that enters at that point.
        /// It needs that method's 56-byte frame, with S0 to S3 and RA already saved at SP+32 to
        /// SP+48, and S2, A2, A3 and S3 set as that method sets them, because it only restores and
        /// releases the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8007FCEC(CpuContext c, IMemory m)
        {
            // A3 must point at entry+2, so these reads take entry+4 and entry+5.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A3 + 2u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A3 + 3u);
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            m.WriteU16(c.SP + 18u, (ushort)c.V1);
            c.A0 = c.S2;
            c.S1 = 0u;
            c.S0 = (uint)m.ReadU8(c.S2 + 2u);
            c.V0 = (uint)((c.S1 < c.A2) ? 1 : 0);
            m.WriteU8(c.S2 + 3u, (byte)c.V0);
            m.WriteU8(c.S2 + 2u, (byte)c.A2);
            c.V0 = c.S0 ^ c.A2;
            c.S0 = (uint)((c.V0 < 1u) ? 1 : 0);
            c.RA = 2148007324u;
            Dispatcher.Call(c, m, 2148006852u);
            if (c.V0 == 0u) goto L_800804fc;
            c.V1 = c.S1;
            c.V1 = m.ReadU32(c.V0 + 4u);
            c.S1 = m.ReadU32(c.V0 + 8u);
            goto L_80080504;
L_800804fc:
            c.V1 = c.S1;
L_80080504:
            if (c.V1 == 0u) goto L_80080530;
            c.A0 = c.S2;
            goto L_80080548;
L_80080530:
            c.A0 = c.S2;
            c.A0 = c.S2 + 12u;
            c.A1 = 0u;
            c.RA = 2148007360u;
            Dispatcher.Call(c, m, 2148022452u);
            m.WriteU16(c.S2 + 72u, 0);
            goto L_80080568;
L_80080548:
            c.A1 = c.S3;
            c.A2 = c.SP + 16u;
            c.A3 = c.S0;
            c.RA = 2148007384u;
            Dispatcher.Call(c, m, c.V1);
L_80080568:
            if (c.S1 == 0u) goto L_80080588;
            c.A0 = c.S2;
            c.RA = 2148007400u;
            Dispatcher.Call(c, m, c.S1);
L_80080588:
            c.V0 = (uint)m.ReadU16(c.S2 + 96u);
            c.V1 = 4294967295u;
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S2 + 96u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0)  >> 16);
            if (c.V0 != c.V1) goto L_800805b0;
            c.V0 = c.S2 + 90u;
            m.WriteU16(c.S2 + 90u, 0);
            m.WriteU16(c.V0 + 2u, 0);
            m.WriteU16(c.V0 + 4u, 0);
            m.WriteU16(c.V0 + 6u, 0);
            goto L_800805c0;
L_800805b0:
            c.V0 = c.S2 + 90u;
L_800805c0:
            c.RA = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Repeats the path of table word 2148007168 (L_80080418) plus the shared tail, under the
        /// same frame and register preconditions as entry_8007FCEC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8007FD00(CpuContext c, IMemory m)
        {
            // Unpacks the same way as L_80080418. The high bytes come through A3 and the low bytes
            // through A1, and both must point at entry+2.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A3 + 3u);
            c.A0 = (uint)m.ReadU8(c.A1 + 2u);
            c.A1 = (uint)m.ReadU8(c.A1 + 4u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.A3 + 5u);
            c.V1 = c.V1 << 8;
            c.V1 = (uint)(c.V1 | c.A0);
            c.V0 = c.V0 << 8;
            c.V0 = (uint)(c.V0 | c.A1);
            m.WriteU16(c.SP + 16u, (ushort)c.V1);
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.A0 = c.S2;
            c.S1 = 0u;
            c.S0 = (uint)m.ReadU8(c.S2 + 2u);
            c.V0 = (uint)((c.S1 < c.A2) ? 1 : 0);
            m.WriteU8(c.S2 + 3u, (byte)c.V0);
            m.WriteU8(c.S2 + 2u, (byte)c.A2);
            c.V0 = c.S0 ^ c.A2;
            c.S0 = (uint)((c.V0 < 1u) ? 1 : 0);
            c.RA = 2148007324u;
            Dispatcher.Call(c, m, 2148006852u);
            if (c.V0 == 0u) goto L_800804fc;
            c.V1 = c.S1;
            c.V1 = m.ReadU32(c.V0 + 4u);
            c.S1 = m.ReadU32(c.V0 + 8u);
            goto L_80080504;
L_800804fc:
            c.V1 = c.S1;
L_80080504:
            if (c.V1 == 0u) goto L_80080530;
            c.A0 = c.S2;
            goto L_80080548;
L_80080530:
            c.A0 = c.S2;
            c.A0 = c.S2 + 12u;
            c.A1 = 0u;
            c.RA = 2148007360u;
            Dispatcher.Call(c, m, 2148022452u);
            m.WriteU16(c.S2 + 72u, 0);
            goto L_80080568;
L_80080548:
            c.A1 = c.S3;
            c.A2 = c.SP + 16u;
            c.A3 = c.S0;
            c.RA = 2148007384u;
            Dispatcher.Call(c, m, c.V1);
L_80080568:
            if (c.S1 == 0u) goto L_80080588;
            c.A0 = c.S2;
            c.RA = 2148007400u;
            Dispatcher.Call(c, m, c.S1);
L_80080588:
            c.V0 = (uint)m.ReadU16(c.S2 + 96u);
            c.V1 = 4294967295u;
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.S2 + 96u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0)  >> 16);
            if (c.V0 != c.V1) goto L_800805b0;
            c.V0 = c.S2 + 90u;
            m.WriteU16(c.S2 + 90u, 0);
            m.WriteU16(c.V0 + 2u, 0);
            m.WriteU16(c.V0 + 4u, 0);
            m.WriteU16(c.V0 + 6u, 0);
            goto L_800805c0;
L_800805b0:
            c.V0 = c.S2 + 90u;
L_800805c0:
            c.RA = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
    }
}
