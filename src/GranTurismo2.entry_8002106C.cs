/*
 * Turns the eight primitive lists described by the header in A0 into linked packets. For each
 * record it loads vertices from the array whose base is copied to 528482304+112, runs them through
 * Gte, drops records on the sign and zero tests of the Gte results, and links each kept packet
 * into a 4-byte slot of the table whose base is read from +100. The slot is chosen from the
 * largest of data registers 17–19. Packets are written at the output pointer kept at +104, and a
 * list stops once a packet starts past the limit at +108. The lists differ in record size, in
 * three or four vertices, and in whether colour words or words from the table at +928 are copied
 * in. The texTri, texQuad, shadedTri and shadedQuad lists can split a primitive on a stack of
 * 96-byte frames at +232 and splice the resulting chain of smaller packets into the slot; the
 * lists run in header order, each starting from the output pointer the previous one stored.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the header pointer in A0. The header holds the vertex-array base at +0, the eight list
    /// pointers at +4 to +32, and the matching u16 record counts at +48 to +62, in the same order.
    /// Nothing is returned in a register; the results are the packets in memory and the updated
    /// pointer at 528482304+104. RA and S0–S7 are restored before returning, but the argument and
    /// temporary registers are left changed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002106C(CpuContext c, IMemory m)
    {
        // Reserves a 56-byte frame and stores RA at SP+48 and S7 down to S0 at SP+44 to SP+16. The
        // loads at the end read back from the same slots, so any new save must use free space in
        // this frame (SP+52) and be restored there as well.
        c.SP = c.SP - 56;
        // T9 keeps the header pointer through every list because A0 is reused as scratch at once.
        // Each list reads its count and record pointer through T9; only the last list, after those
        // reads, reuses T9 for vertex data.
        c.T9 = c.A0;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // Header word 0 becomes the vertex-array base at 528482304+112. Every list reads it from
        // there and addresses vertices as 8-byte entries at index × 8, so it must be in place
        // before any list runs.
        c.V0 = m.ReadU32(c.T9);
        c.At = 528482304;
        m.WriteU32(c.At + 112, c.V0);
        // T3 holds the base address 528482304 for the whole first list; every shared field below
        // is read at a fixed offset from it.
        c.T3 = 528482304;
        // The first list has its count at header +48 and its records at header +4. The three steps
        // below multiply the count by 12, the record size: n = 5 gives 10, then 15, then 60, so T5
        // ends just past the last record.
        c.V1 = m.ReadU16(c.T9 + 48);
        c.T2 = m.ReadU32(c.T9 + 4);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        // A zero count skips the list: no record is read and the output pointer stays as it is. T5
        // is still set on both paths.
        if (c.V1 == 0)
        {
            c.T5 = c.T2 + c.V0;
        }
        else
        {
            c.T5 = c.T2 + c.V0;
            // The output pointer is kept in T1 for the whole loop and stored back to +104 only
            // after it ends, whether by count or by the limit.
            c.T1 = m.ReadU32(c.T3 + 104);
            while (true)
            {
                // The vertex base is reloaded on every pass instead of being kept in a register.
                c.V1 = m.ReadU32(c.T3 + 112);
                // Word 0 of a 12-byte record packs three 9-bit vertex indices in bits 0–8, 9–17
                // and 18–26, a 2-bit slot bias in bits 27–28, and bit 31, which the keep test
                // uses. Word 2 at +8 goes to register 6 further down.
                c.T0 = m.ReadU32(c.T2 + 0);
                c.T4 = m.ReadU32(c.T2 + 4);
                // Each index becomes a byte offset by shifting it to bit 3 and masking with 4088
                // (511 × 8). Example: word 0 = 526851 holds indices 3, 5 and 2; (w<<3)&4088 = 24,
                // (w>>6)&4088 = 40, and (w>>15)&4088 = 16.
                c.V0 = c.T0 << 3;
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A2 = m.ReadU32(c.V0 + 0);
                c.A3 = m.ReadU32(c.V0 + 4);
                // The shift is arithmetic, but the mask removes every sign-extended bit, so bit 31
                // of word 0 never reaches an index.
                c.V0 = (uint)((int)c.T0 >> 6);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A0 = m.ReadU32(c.V0 + 0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 15);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.V0 + 0);
                c.V0 = m.ReadU32(c.V0 + 4);
                // Index 0 goes to Gte registers 0/1, index 1 to 4/5 and index 2 to 2/3, each as
                // the two words of its 8-byte entry. This order fixes which later results land at
                // which packet offsets.
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                // First Gte step for the three vertices. Its results are read back as control
                // register 31 and data registers 17–19, and, after the following commands, as
                // registers 12–14, 22 and 24.
                Gte.Execute(0x4A280030u);
                // Word 2 of the record is written to register 6 before Execute(0x4A780010u) runs.
                // The packet's +4 word is later read from register 22.
                c.V1 = m.ReadU32(c.T2 + 8);
                c.A0 = m.ReadU32(c.T3 + 100);
                // Bits 27–28 of word 0, times 64, give a byte bias of 0, 64, 128 or 192, that is 0
                // to 48 slots. The bias is added to the table base read from +100, so a record can
                // move its packet up to 48 slots.
                c.V0 = c.T0 >> 21;
                c.V0 = c.V0 & 192;
                c.A0 = c.A0 + c.V0;
                Gte.Write(6, c.V1);
                // Control register 31 and data registers 17–19 come from the first step and are
                // read before the next Execute call.
                c.A3 = Gte.ReadControl(31);
                c.V0 = Gte.Read(17);
                c.A2 = Gte.Read(18);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                // The two signed compares leave the largest of registers 17, 19 and 18 in V0.
                // Equal values keep the earlier one, which gives the same result.
                c.At = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.A1 = m.ReadU16(c.T3 + 154);
                }
                else
                {
                    c.A1 = m.ReadU16(c.T3 + 154);
                    c.V0 = c.V1;
                }
                c.At = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                if (c.At == 0)
                {
                    // The maximum is divided by 8 with an arithmetic shift.
                    c.V0 = (uint)((int)c.V0 >> 3);
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V0 = (uint)((int)c.A2 >> 3);
                }
                // The key is then shifted right by the low five bits of the u16 at +154, so that
                // field scales every key of this method by a power of two.
                c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
                // Keys of 4096 or more clamp to slot 4095 (16380 = 4095 × 4); smaller keys become
                // key × 4, a byte offset into the 4-byte slots. Example: registers 800, 1200 and
                // 600 give 1200, then 150, then 75 with shift 1, then offset 300. A maximum of
                // 40000 gives 5000, which clamps to 16380.
                c.A1 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.A1 != 0)
                {
                    c.V0 = c.V0 << 2;
                }
                else
                {
                    c.V0 = c.V0 << 2;
                    c.V0 = 16380;
                }
                // A1 is the slot address: table base + bias + key offset.
                c.A1 = c.A0 + c.V0;
                // Register 24 after Execute(0x4B400006u) is the value that both keep tests read.
                c.V0 = Gte.Read(24);
                // A negative control register 31 value from the first step drops the record: no
                // packet is written and the output pointer does not move.
                if ((int)c.A3 < 0)
                {
                    c.V1 = c.V0 & c.T0;
                }
                else
                {
                    c.V1 = c.V0 & c.T0;
                    // The record is kept only if register 24 is nonzero and not both register 24
                    // and word 0 have bit 31 set. Example: register 24 = -50 keeps the record when
                    // bit 31 of word 0 is clear and drops it when that bit is set; a positive
                    // nonzero value is kept either way.
                    if (c.V0 != 0 && (int)c.V1 >= 0)
                    {
                        c.V0 = m.ReadU32(c.T3 + 932);
                        c.V0 = 134217728;
                        c.V0 = c.T4 & c.V0;
                        c.V0 = 0;
                        // Register 8 is zeroed just before Execute(0x4A780010u). Register 22 read
                        // after that command becomes the packet's +4 word.
                        Gte.Write(8, c.V0);
                        Gte.Execute(0x4A780010u);
                        c.V1 = m.ReadU32(c.T3 + 108);
                        // ReadWordLeft at slot+2, two bytes into a word, puts the slot's low three
                        // bytes (the 24-bit link to the current chain head) into the top three
                        // bytes of A0.
                        c.A0 = m.ReadWordLeft(c.A0, c.A1 + 2);
                        // A 20-byte packet: +0 link and count byte, +4 register 22, +8 register
                        // 12, +12 register 14, +16 register 13. The orders of these stores and of
                        // the link update can be swapped; only the final contents matter.
                        m.WriteU32(c.T1 + 4, Gte.StoreWord(22));
                        // Storing T1 << 8 with WriteWordLeft at slot+2 writes T1's low 24 bits
                        // into the slot. This packet becomes the new head of the slot's chain.
                        c.V0 = c.T1 << 8;
                        m.WriteWordLeft(c.A1 + 2, c.V0);
                        m.WriteU32(c.T1 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T1 + 16, Gte.StoreWord(13));
                        m.WriteU32(c.T1 + 12, Gte.StoreWord(14));
                        c.V0 = 4;
                        // Count byte 4 at +3 equals the number of words written after the header,
                        // +4 to +16.
                        m.WriteU8(c.T1 + 3, (byte)(c.V0));
                        // The limit test compares the packet's start with the limit at +108. A
                        // packet starting past the limit is still fully written and linked before
                        // the list stops, so the buffer needs room for one packet beyond the
                        // limit.
                        c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                        // The packet's own link takes the old head saved in A0, so the chain now
                        // runs from the slot to this packet and then to the previous head.
                        m.WriteWordLeft(c.T1 + 2, c.A0);
                        if (c.V0 != 0)
                        {
                            c.T1 = c.T1 + 20;
                            // Leaving here ends only this list. T1 already points past the last
                            // packet, is stored below, and the next list starts from it.
                            break;
                        }
                        c.T1 = c.T1 + 20;
                    }
                }
                // Advance 12 bytes. The exit test is equality with T5, so a count n ≥ 1 gives
                // exactly n passes when the limit is not hit.
                c.T2 = c.T2 + 12;
                if (c.T2 == c.T5) break;
                // Irq.Poll(c, m) sits on every path in this method that jumps back, so each loop
                // pass and each goto to an earlier label makes one poll.
                Irq.Poll(c, m);
            }
            // Stores the output pointer for the following lists.
            m.WriteU32(c.T3 + 104, c.T1);
        }

        // The second list has its count at header +50 and records at header +8, 12 bytes each. The
        // low nine bits of word 1 add a fourth vertex index, so each kept record gives a 24-byte
        // packet built from four vertices.
        c.V1 = m.ReadU16(c.T9 + 50);
        c.T4 = m.ReadU32(c.T9 + 8);
        if (c.V1 == 0)
        {
            c.T5 = 528482304;
        }
        else
        {
            // T5 holds 528482304 for this list; both branches set it.
            c.T5 = 528482304;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            // S5 is the end address, n × 12 bytes past the first record, computed the same way as
            // in the first list.
            c.S5 = c.T4 + c.V0;
            // The output pointer goes in T3 and the vertex base in T6; both are loaded once for
            // the whole list.
            c.T3 = m.ReadU32(c.T5 + 104);
            c.T6 = m.ReadU32(c.T5 + 112);
            // The first record is decoded before the loop: index 0's words go to S4/S3, index 1's
            // to S2/S0, and index 2's first word to A3, with T2 holding its entry address. Each
            // pass projects the current record while decoding the next, so these registers always
            // hold the record about to be projected.
            c.A1 = m.ReadU32(c.T4 + 0);
            c.A0 = m.ReadU32(c.T4 + 4);
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T6;
            c.S4 = m.ReadU32(c.V0 + 0);
            c.S3 = m.ReadU32(c.V0 + 4);
            c.V0 = (uint)((int)c.A1 >> 6);
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T6;
            c.S2 = m.ReadU32(c.V0 + 0);
            c.S0 = m.ReadU32(c.V0 + 4);
            c.T2 = (uint)((int)c.A1 >> 15);
            c.T2 = c.T2 & 4088;
            c.T2 = c.T2 + c.T6;
            c.A3 = m.ReadU32(c.T2 + 0);
            // Words 0 and 1 of the current record are parked at +944 and +948, because the
            // registers that decoded them are overwritten by the next record's fields during the
            // pass.
            m.WriteU32(c.T5 + 944, c.A1);
            m.WriteU32(c.T5 + 948, c.A0);
            while (true)
            {
                // T7 is the table base, reloaded each pass; S1 and V1 take the current record's
                // words 0 and 1 from the parking slots.
                c.T7 = m.ReadU32(c.T5 + 100);
                c.S1 = m.ReadU32(c.T5 + 944);
                c.V1 = m.ReadU32(c.T5 + 948);
                c.V0 = m.ReadU32(c.T2 + 4);
                // Index 0 goes to registers 4/5 and index 1 to 0/1, the reverse of the first list,
                // while index 2 again goes to 2/3.
                Gte.Write(4, c.S4);
                Gte.Write(5, c.S3);
                Gte.Write(0, c.S2);
                Gte.Write(1, c.S0);
                Gte.Write(2, c.A3);
                Gte.Write(3, c.V0);
                // Word 0 of the next record, at +12, is read while this record's vertices are in
                // flight.
                c.A1 = m.ReadU32(c.T4 + 12);
                Gte.Execute(0x4A280030u);
                c.V0 = 134217728;
                c.V0 = c.V1 & c.V0;
                // The fourth vertex index is bits 0–8 of word 1, scaled by 8 like the others.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 & 4088;
                c.A0 = m.ReadU32(c.T4 + 16);
                // +944 now takes the next record's word 0, and +948 below takes its word 1; the
                // current words are already in S1 and V1.
                m.WriteU32(c.T5 + 944, c.A1);
                c.V0 = c.V0 + c.T6;
                // Byte offsets of the next record's three vertices are formed here, so their words
                // can be loaded over the rest of the pass.
                c.V1 = c.A1 << 3;
                c.V1 = c.V1 & 4088;
                c.V1 = c.V1 + c.T6;
                c.A2 = m.ReadU32(c.V0 + 0);
                m.WriteU32(c.T5 + 948, c.A0);
                c.A0 = (uint)((int)c.A1 >> 6);
                c.A0 = c.A0 & 4088;
                c.A0 = c.A0 + c.T6;
                c.T2 = (uint)((int)c.A1 >> 15);
                c.V0 = m.ReadU32(c.V0 + 4);
                // T0 keeps control register 31 from the three-vertex step so it can be ORed with
                // the later value.
                c.T0 = Gte.ReadControl(31);
                // Register 12 is saved at +192 before the single-vertex step and is later copied
                // into the packet's +12 word.
                m.WriteU32(c.T5 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.T1 = Gte.Read(19);
                c.S4 = m.ReadU32(c.V1 + 0);
                Gte.Execute(0x4B400006u);
                // The fourth vertex goes into registers 0/1, and Execute(0x4A180001u) processes it
                // on its own.
                Gte.Write(0, c.A2);
                Gte.Write(1, c.V0);
                c.T2 = c.T2 & 4088;
                c.T2 = c.T2 + c.T6;
                c.S3 = m.ReadU32(c.V1 + 4);
                // The maximum of registers 17, 19 and 18 from the three-vertex step is built in
                // T1, interleaved with loads for the next record.
                c.At = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
                // A2 takes register 24 from the three original vertices and is negated on both
                // branches below.
                c.A2 = Gte.Read(24);
                Gte.Execute(0x4A180001u);
                if (c.At == 0)
                {
                    c.A2 = 0u - c.A2;
                }
                else
                {
                    c.A2 = 0u - c.A2;
                    c.T1 = c.A1;
                }
                c.S2 = m.ReadU32(c.A0 + 0);
                c.At = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = c.S1 >> 21;
                }
                else
                {
                    c.V0 = c.S1 >> 21;
                    c.T1 = c.A3;
                }
                c.V0 = c.V0 & 192;
                // Slot bias from bits 27–28 of the current word 0, as in the first list.
                c.T7 = c.T7 + c.V0;
                c.S0 = m.ReadU32(c.A0 + 4);
                // Control register 31 and register 19 are taken from the single-vertex step. A
                // second Execute(0x4B400006u) follows, and its register 24 is read further down.
                c.V0 = Gte.ReadControl(31);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.A3 = m.ReadU32(c.T2 + 0);
                // ORing both control values drops the record if either one is negative.
                c.V0 = c.T0 | c.V0;
                if ((int)c.V0 < 0)
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    // Register 19 from the single-vertex step joins the maximum before the divide
                    // by 8, so the key covers all four vertices.
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.At == 0)
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                    }
                    else
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                        c.T1 = (uint)((int)c.V1 >> 3);
                    }
                    c.A1 = m.ReadU32(c.T4 + 8);
                    c.V0 = Gte.Read(24);
                    // A0 = -first - 1, where first is the register 24 value negated above. If both
                    // register 24 values are zero, V1 is zero and the record is dropped.
                    c.A0 = c.A2 - 1;
                    c.V1 = c.A2 | c.V0;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        c.V1 = m.ReadU16(c.T5 + 154);
                        Gte.Write(6, c.A1);
                        // The record is dropped when (-first - 1), (second - 1) and word 0 all
                        // have bit 31 set. Example: first = 5 gives -6 and second = -3 gives -4,
                        // both negative, so a word 0 with bit 31 set drops the record; with bit 31
                        // of word 0 clear, this test never drops.
                        c.V0 = c.A0 & c.V0;
                        c.V0 = c.V0 & c.S1;
                        // Shift by the low five bits of the u16 at +154, then the 4095 clamp and ×
                        // 4 as in the first list.
                        c.T1 = (uint)((int)c.T1 >> ((int)c.V1 & 31));
                        if ((int)c.V0 < 0)
                        {
                            c.A2 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                            if (c.A2 != 0)
                            {
                                c.T1 = c.T1 << 2;
                            }
                            else
                            {
                                c.T1 = c.T1 << 2;
                                c.T1 = 16380;
                            }
                            // A2 is the slot address for this record.
                            c.A2 = c.T7 + c.T1;
                            c.V0 = m.ReadU32(c.T5 + 932);
                            // Register 8 is zeroed, then Execute(0x4A780010u) runs; register 22
                            // read after it goes to the packet's +4 word.
                            c.V0 = 0;
                            Gte.Write(8, c.V0);
                            Gte.Execute(0x4A780010u);
                            c.A1 = Gte.Read(22);
                            c.A0 = m.ReadU32(c.T5 + 108);
                            // A 24-byte packet: +4 register 22, +8 register 13, +12 register 12
                            // saved at +192, +16 register 14, +20 register 12 after the second
                            // step.
                            m.WriteU32(c.T3 + 4, c.A1);
                            c.V1 = m.ReadU32(c.T5 + 192);
                            // The slot's old head is loaded into V0's top three bytes.
                            c.V0 = m.ReadWordLeft(c.V0, c.A2 + 2);
                            m.WriteU32(c.T3 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T3 + 12, c.V1);
                            m.WriteU32(c.T3 + 16, Gte.StoreWord(14));
                            m.WriteU32(c.T3 + 20, Gte.StoreWord(12));
                            // 83886080 is 5 × 2^24. The header keeps the old head in its low 24
                            // bits (V0 >> 8 is a logical shift, so the top byte is clear) and
                            // count 5 on top, one for each word at +4 to +20.
                            c.V1 = 83886080;
                            c.V0 = c.V0 >> 8;
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.T3 + 0, c.V0);
                            // The slot now points at this packet's low 24 address bits.
                            c.V0 = c.T3 << 8;
                            m.WriteWordLeft(c.A2 + 2, c.V0);
                            // Same limit rule as the first list: the packet just written stays
                            // linked, and the pointer moves past it before the loop exits.
                            c.V0 = (uint)(c.A0 < c.T3 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.T3 = c.T3 + 24;
                                break;
                            }
                            c.T3 = c.T3 + 24;
                        }
                    }
                }
                // Advance to the next 12-byte record, whose vertex words were already loaded
                // during this pass.
                c.T4 = c.T4 + 12;
                if (c.T4 == c.S5) break;
                Irq.Poll(c, m);
            }
            // Stores the output pointer for the following lists.
            m.WriteU32(c.T5 + 104, c.T3);
        }

        // T3 holds the base address again, because the second list used it for the output pointer.
        c.T3 = 528482304;
        // The third list has its count at header +52 and records at header +12, 20 bytes each:
        // word 0 as before, then three colour words at +8, +12 and +16.
        c.V1 = m.ReadU16(c.T9 + 52);
        c.T2 = m.ReadU32(c.T9 + 12);
        // n × 20 is computed as (n<<2 + n)<<2: n = 3 gives 12, then 15, then 60.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        if (c.V1 == 0)
        {
            c.T5 = c.T2 + c.V0;
        }
        else
        {
            c.T5 = c.T2 + c.V0;
            // T1 holds the output pointer through this loop, as in the first list.
            c.T1 = m.ReadU32(c.T3 + 104);
            while (true)
            {
                c.V1 = m.ReadU32(c.T3 + 112);
                c.T0 = m.ReadU32(c.T2 + 0);
                c.T4 = m.ReadU32(c.T2 + 4);
                // Vertex decoding and register order are the same as in the first list.
                c.V0 = c.T0 << 3;
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A2 = m.ReadU32(c.V0 + 0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 6);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A0 = m.ReadU32(c.V0 + 0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 15);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.V0 + 0);
                c.V0 = m.ReadU32(c.V0 + 4);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                Gte.Execute(0x4A280030u);
                // Colour word +8 goes to both register 6 and register 20, +12 to register 21, and
                // +16 to register 22.
                c.V1 = m.ReadU32(c.T2 + 8);
                c.A0 = m.ReadU32(c.T2 + 12);
                c.A1 = m.ReadU32(c.T2 + 16);
                // A2 is the table base; the slot bias from bits 27–28 of word 0 is added below.
                c.A2 = m.ReadU32(c.T3 + 100);
                c.V0 = c.T0 >> 21;
                c.V0 = c.V0 & 192;
                c.A2 = c.A2 + c.V0;
                Gte.Write(6, c.V1);
                Gte.Write(20, c.V1);
                Gte.Write(21, c.A0);
                Gte.Write(22, c.A1);
                c.A3 = Gte.ReadControl(31);
                c.V0 = Gte.Read(17);
                c.A1 = Gte.Read(18);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                // Same maximum, divide, scale shift and clamp as in the first list, using A0 for
                // the scale field.
                c.At = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.A0 = m.ReadU16(c.T3 + 154);
                }
                else
                {
                    c.A0 = m.ReadU16(c.T3 + 154);
                    c.V0 = c.V1;
                }
                c.At = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V0 = (uint)((int)c.A1 >> 3);
                }
                c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                c.A1 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.A1 != 0)
                {
                    c.V0 = c.V0 << 2;
                }
                else
                {
                    c.V0 = c.V0 << 2;
                    c.V0 = 16380;
                }
                c.A1 = c.A2 + c.V0;
                c.V0 = Gte.Read(24);
                // Same drop tests as the first list: a negative control value, a zero register 24,
                // or bit 31 set in both register 24 and word 0.
                if ((int)c.A3 < 0)
                {
                    c.V1 = c.V0 & c.T0;
                }
                else
                {
                    c.V1 = c.V0 & c.T0;
                    if (c.V0 != 0 && (int)c.V1 >= 0)
                    {
                        c.V0 = m.ReadU32(c.T3 + 932);
                        c.V0 = 134217728;
                        c.V0 = c.T4 & c.V0;
                        c.V0 = 0;
                        // Register 8 is zeroed, then Execute(0x4AF8002Au) runs instead of
                        // 0x4A780010u. Registers 20–22 and 12–14 read after it fill the packet.
                        Gte.Write(8, c.V0);
                        Gte.Execute(0x4AF8002Au);
                        c.V1 = m.ReadU32(c.T3 + 108);
                        c.A0 = m.ReadWordLeft(c.A0, c.A1 + 2);
                        // A 28-byte packet alternating colour and screen words: +4 register 20, +8
                        // register 12, +12 register 21, +16 register 14, +20 register 22, +24
                        // register 13.
                        m.WriteU32(c.T1 + 4, Gte.StoreWord(20));
                        m.WriteU32(c.T1 + 12, Gte.StoreWord(21));
                        m.WriteU32(c.T1 + 20, Gte.StoreWord(22));
                        c.V0 = c.T1 << 8;
                        m.WriteWordLeft(c.A1 + 2, c.V0);
                        m.WriteU32(c.T1 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T1 + 24, Gte.StoreWord(13));
                        m.WriteU32(c.T1 + 16, Gte.StoreWord(14));
                        c.V0 = 6;
                        // Count byte 6 matches the six words at +4 to +24.
                        m.WriteU8(c.T1 + 3, (byte)(c.V0));
                        // Limit check on the packet's start, as in the first list; the step is 28
                        // bytes.
                        c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                        m.WriteWordLeft(c.T1 + 2, c.A0);
                        if (c.V0 != 0)
                        {
                            c.T1 = c.T1 + 28;
                            break;
                        }
                        c.T1 = c.T1 + 28;
                    }
                }
                // Records are 20 bytes apart in this list.
                c.T2 = c.T2 + 20;
                if (c.T2 == c.T5) break;
                Irq.Poll(c, m);
            }
            // Stores the output pointer for the following lists.
            m.WriteU32(c.T3 + 104, c.T1);
        }

        // The fourth list has its count at header +54 and records at header +16, 24 bytes each:
        // words 0 and 1 as in the second list, plus colour words at +8, +12, +16 and +20.
        c.V1 = m.ReadU16(c.T9 + 54);
        c.T4 = m.ReadU32(c.T9 + 16);
        if (c.V1 == 0)
        {
            c.T5 = 528482304;
        }
        else
        {
            c.T5 = 528482304;
            // n × 24 is computed as (n × 3) << 3: n = 2 gives 6, then 48.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            // S6 is the end address; the loop structure and one-record read-ahead match the second
            // list.
            c.S6 = c.T4 + c.V0;
            c.T2 = m.ReadU32(c.T5 + 104);
            c.T7 = m.ReadU32(c.T5 + 112);
            // The first record is decoded before the loop as in the second list, with S5/S4, S3/S2
            // and S1 holding its vertex words.
            c.A1 = m.ReadU32(c.T4 + 0);
            c.A0 = m.ReadU32(c.T4 + 4);
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T7;
            c.S5 = m.ReadU32(c.V0 + 0);
            c.S4 = m.ReadU32(c.V0 + 4);
            c.V0 = (uint)((int)c.A1 >> 6);
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T7;
            c.S3 = m.ReadU32(c.V0 + 0);
            c.S2 = m.ReadU32(c.V0 + 4);
            c.T3 = (uint)((int)c.A1 >> 15);
            c.T3 = c.T3 & 4088;
            c.T3 = c.T3 + c.T7;
            c.S1 = m.ReadU32(c.T3 + 0);
            m.WriteU32(c.T5 + 944, c.A1);
            m.WriteU32(c.T5 + 948, c.A0);
            while (true)
            {
                c.T6 = m.ReadU32(c.T5 + 100);
                c.S0 = m.ReadU32(c.T5 + 944);
                c.V1 = m.ReadU32(c.T5 + 948);
                c.V0 = m.ReadU32(c.T3 + 4);
                Gte.Write(4, c.S5);
                Gte.Write(5, c.S4);
                Gte.Write(0, c.S3);
                Gte.Write(1, c.S2);
                Gte.Write(2, c.S1);
                Gte.Write(3, c.V0);
                // The next record's words 0 and 1 are at +24 and +28 here because records are 24
                // bytes long.
                c.A1 = m.ReadU32(c.T4 + 24);
                Gte.Execute(0x4A280030u);
                c.V0 = 134217728;
                c.V0 = c.V1 & c.V0;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 & 4088;
                c.A0 = m.ReadU32(c.T4 + 28);
                m.WriteU32(c.T5 + 944, c.A1);
                c.V0 = c.V0 + c.T7;
                c.V1 = c.A1 << 3;
                c.V1 = c.V1 & 4088;
                c.V1 = c.V1 + c.T7;
                c.A2 = m.ReadU32(c.V0 + 0);
                m.WriteU32(c.T5 + 948, c.A0);
                c.A0 = (uint)((int)c.A1 >> 6);
                c.A0 = c.A0 & 4088;
                c.A0 = c.A0 + c.T7;
                c.T3 = (uint)((int)c.A1 >> 15);
                c.V0 = m.ReadU32(c.V0 + 4);
                // Control register 31 and register 12 are saved as in the second list; register 12
                // goes to +192 for the packet's +16 word.
                c.T0 = Gte.ReadControl(31);
                m.WriteU32(c.T5 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.T1 = Gte.Read(19);
                c.S5 = m.ReadU32(c.V1 + 0);
                Gte.Execute(0x4B400006u);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.V0);
                c.T3 = c.T3 & 4088;
                c.T3 = c.T3 + c.T7;
                c.S4 = m.ReadU32(c.V1 + 4);
                c.At = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
                c.A2 = Gte.Read(24);
                Gte.Execute(0x4A180001u);
                if (c.At == 0)
                {
                    c.A2 = 0u - c.A2;
                }
                else
                {
                    c.A2 = 0u - c.A2;
                    c.T1 = c.A1;
                }
                c.S3 = m.ReadU32(c.A0 + 0);
                c.At = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = c.S0 >> 21;
                }
                else
                {
                    c.V0 = c.S0 >> 21;
                    c.T1 = c.A3;
                }
                c.V0 = c.V0 & 192;
                c.T6 = c.T6 + c.V0;
                c.S2 = m.ReadU32(c.A0 + 4);
                c.V0 = Gte.ReadControl(31);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.S1 = m.ReadU32(c.T3 + 0);
                // Either negative control value drops the record.
                c.V0 = c.T0 | c.V0;
                if ((int)c.V0 < 0)
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.At == 0)
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                    }
                    else
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                        c.T1 = (uint)((int)c.V1 >> 3);
                    }
                    // Colour word +8 is loaded for register 6.
                    c.A1 = m.ReadU32(c.T4 + 8);
                    c.V0 = Gte.Read(24);
                    c.A0 = c.A2 - 1;
                    c.V1 = c.A2 | c.V0;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        c.V1 = m.ReadU16(c.T5 + 154);
                        // Colour word +12 is held in A3 for register 20.
                        c.A3 = m.ReadU32(c.T4 + 12);
                        Gte.Write(6, c.A1);
                        c.V0 = c.A0 & c.V0;
                        c.V0 = c.V0 & c.S0;
                        c.T1 = (uint)((int)c.T1 >> ((int)c.V1 & 31));
                        if ((int)c.V0 < 0)
                        {
                            c.A2 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                            // Colour word +16 is held in V1 for register 21, loaded only on the
                            // path that emits.
                            c.V1 = m.ReadU32(c.T4 + 16);
                            if (c.A2 != 0)
                            {
                                c.T1 = c.T1 << 2;
                            }
                            else
                            {
                                c.T1 = c.T1 << 2;
                                c.T1 = 16380;
                            }
                            c.A2 = c.T6 + c.T1;
                            c.V0 = m.ReadU32(c.T5 + 932);
                            c.V0 = 0;
                            Gte.Write(8, c.V0);
                            // Register 8 is zeroed and Execute(0x4A780010u) runs first.
                            Gte.Execute(0x4A780010u);
                            c.V0 = m.ReadU32(c.T4 + 20);
                            // Register 22 from the 0x4A780010u step must be captured here, because
                            // the next writes replace registers 20–22 with the colours at +12, +16
                            // and +20.
                            c.A1 = Gte.Read(22);
                            Gte.Write(20, c.A3);
                            Gte.Write(21, c.V1);
                            Gte.Write(22, c.V0);
                            // Execute(0x4AF8002Au) runs on those colours, and registers 20–22 are
                            // read back right after it.
                            Gte.Execute(0x4AF8002Au);
                            c.A0 = m.ReadU32(c.T5 + 108);
                            // A 36-byte packet: +4 the captured register 22, +8 register 13, +12
                            // register 20, +16 register 12 saved at +192, +20 register 22, +24
                            // register 14, +28 register 21, +32 register 12.
                            m.WriteU32(c.T2 + 4, c.A1);
                            m.WriteU32(c.T2 + 12, Gte.StoreWord(20));
                            m.WriteU32(c.T2 + 28, Gte.StoreWord(21));
                            m.WriteU32(c.T2 + 20, Gte.StoreWord(22));
                            c.V1 = m.ReadU32(c.T5 + 192);
                            c.V0 = m.ReadWordLeft(c.V0, c.A2 + 2);
                            m.WriteU32(c.T2 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T2 + 16, c.V1);
                            m.WriteU32(c.T2 + 24, Gte.StoreWord(14));
                            m.WriteU32(c.T2 + 32, Gte.StoreWord(12));
                            // 134217728 is 8 × 2^24: count 8 for the words at +4 to +32, above the
                            // old head's 24 bits.
                            c.V1 = 134217728;
                            c.V0 = c.V0 >> 8;
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.T2 + 0, c.V0);
                            c.V0 = c.T2 << 8;
                            m.WriteWordLeft(c.A2 + 2, c.V0);
                            // Limit check on the packet's start; the step is 36 bytes.
                            c.V0 = (uint)(c.A0 < c.T2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.T2 = c.T2 + 36;
                                break;
                            }
                            c.T2 = c.T2 + 36;
                        }
                    }
                }
                // Advance one 24-byte record and stop at S6.
                c.T4 = c.T4 + 24;
                if (c.T4 == c.S6) break;
                Irq.Poll(c, m);
            }
            // Stores the output pointer for the following lists.
            m.WriteU32(c.T5 + 104, c.T2);
        }

        c.T6 = 528482304;
        // The texTri list has its count at header +56 and records at header +20, 12 bytes each.
        // Word 1 selects an entry in the table at +928, and word 2 goes to register 6.
        c.V1 = m.ReadU16(c.T9 + 56);
        c.T3 = m.ReadU32(c.T9 + 20);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        if (c.V1 == 0)
        {
            c.S0 = c.T3 + c.V0;
        }
        else
        {
            c.S0 = c.T3 + c.V0;
            // The u16 at +920 is copied to +916, the threshold that the piece test reads. +920 is
            // also compared with |register 24| below to decide whether to split at all.
            c.V0 = m.ReadU16(c.T6 + 920);
            m.WriteU16(c.T6 + 916, (ushort)(c.V0));
            // T1 is the output pointer for this list; the split path stores it to +104 and later
            // reloads it.
            c.T1 = m.ReadU32(c.T6 + 104);
            while (true)
            {
                c.V1 = m.ReadU32(c.T6 + 112);
                c.T0 = m.ReadU32(c.T3 + 0);
                c.T4 = m.ReadU32(c.T3 + 4);
                c.V0 = c.T0 << 3;
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A2 = m.ReadU32(c.V0 + 0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 6);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A0 = m.ReadU32(c.V0 + 0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 15);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.V0 + 0);
                c.V0 = m.ReadU32(c.V0 + 4);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                Gte.Execute(0x4A280030u);
                c.V1 = m.ReadU32(c.T3 + 8);
                c.A0 = m.ReadU32(c.T6 + 100);
                c.V0 = c.T0 >> 21;
                c.V0 = c.V0 & 192;
                c.A0 = c.A0 + c.V0;
                Gte.Write(6, c.V1);
                c.A3 = Gte.ReadControl(31);
                c.V0 = Gte.Read(17);
                c.A2 = Gte.Read(18);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.At = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.A1 = m.ReadU16(c.T6 + 154);
                }
                else
                {
                    c.A1 = m.ReadU16(c.T6 + 154);
                    c.V0 = c.V1;
                }
                c.At = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V0 = (uint)((int)c.A2 >> 3);
                }
                c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
                c.T2 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.T2 != 0)
                {
                    c.V0 = c.V0 << 2;
                }
                else
                {
                    c.V0 = c.V0 << 2;
                    c.V0 = 16380;
                }
                c.T2 = c.A0 + c.V0;
                // A1 keeps register 24 from the 0x4B400006u step; it feeds the keep test, the
                // table-half choice and the split decision.
                c.A1 = Gte.Read(24);
                if ((int)c.A3 < 0)
                {
                    c.V0 = c.A1 & c.T0;
                }
                else
                {
                    c.V0 = c.A1 & c.T0;
                    if (c.A1 != 0 && (int)c.V0 >= 0)
                    {
                        c.V0 = m.ReadU32(c.T6 + 932);
                        c.V0 = 134217728;
                        c.V0 = c.T4 & c.V0;
                        c.V0 = 0;
                        Gte.Write(8, c.V0);
                        Gte.Execute(0x4A780010u);
                        // Lookup: (word 1 >> 4) masked with 524256 (458752 | 65504, bits 5–18) is
                        // the byte offset of a 32-byte entry in the table at +928. Example: word 1
                        // = 4656 gives 291, which masks to 288, entry 9.
                        c.A0 = m.ReadU32(c.T6 + 928);
                        c.V1 = 458752;
                        c.V1 = c.V1 | 65504;
                        c.V0 = (uint)((int)c.T4 >> 4);
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = m.ReadU16(c.V0 + 12);
                        // Unsigned compare of the entry's u16 at +12 with register 24. If that u16
                        // is not below it, the second 16-byte half at +16 is used. A negative
                        // register 24 compares as a huge unsigned value, so it always keeps the
                        // first half.
                        c.At = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.At == 0)
                        {
                            c.V0 = c.V0 + 16;
                        }
                        // The three words of the chosen half are placed after the screen words in
                        // the packet, or in the corner records when the record is split.
                        c.A2 = m.ReadU32(c.V0);
                        c.A3 = m.ReadU32(c.V0 + 4);
                        c.T0 = m.ReadU32(c.V0 + 8);
                        // V1 = the word at +920 minus |register 24|. A negative result means
                        // |register 24| exceeds it and the record is split. Example: 300 and -450
                        // give -150, so the record splits; 300 and 200 give 100, so one packet is
                        // written.
                        c.V0 = m.ReadU32(c.T6 + 920);
                        if ((int)c.A1 >= 0)
                        {
                            c.V1 = c.V0 - c.A1;
                        }
                        else
                        {
                            c.V1 = c.V0 - c.A1;
                            c.V1 = c.V0 + c.A1;
                        }
                        if ((int)c.V1 < 0)
                        {
                            // Before splitting, the output pointer, the record address (+936) and
                            // the slot address (+156) are stored, because the split code reuses
                            // T1, T2 and T3. The code after the split reloads them from there.
                            m.WriteU32(c.T6 + 104, c.T1);
                            m.WriteU32(c.T6 + 936, c.T3);
                            m.WriteU32(c.T6 + 156, c.T2);
                            // +164 takes lookup word 1, then WriteWordLeft at +165 overwrites
                            // bytes 164–165 with the top half of word 0. Sub-pieces later take
                            // these two bytes, or the top half of word 1, as the top halves of
                            // their uv words.
                            m.WriteU32(c.T6 + 164, c.A3);
                            m.WriteWordLeft(c.T6 + 165, c.A2);
                            // Three 16-byte corner records at +168, +184 and +200. Each holds at
                            // +0/+4 the vertex words from register pairs 0/1, 4/5 or 2/3, at +6
                            // the low half of the matching lookup word, and at +8 the screen word
                            // from register 12, 14 or 13.
                            m.WriteU32(c.T6 + 168, Gte.StoreWord(0));
                            m.WriteU32(c.T6 + 172, Gte.StoreWord(1));
                            m.WriteU32(c.T6 + 184, Gte.StoreWord(4));
                            m.WriteU32(c.T6 + 188, Gte.StoreWord(5));
                            m.WriteU32(c.T6 + 200, Gte.StoreWord(2));
                            m.WriteU32(c.T6 + 204, Gte.StoreWord(3));
                            m.WriteU16(c.T6 + 174, (ushort)(c.A2));
                            m.WriteU16(c.T6 + 190, (ushort)(c.A3));
                            m.WriteU16(c.T6 + 206, (ushort)(c.T0));
                            m.WriteU32(c.T6 + 176, Gte.StoreWord(12));
                            m.WriteU32(c.T6 + 192, Gte.StoreWord(14));
                            m.WriteU32(c.T6 + 208, Gte.StoreWord(13));
                            // Register 22 is kept at +160 and copied into the +4 word of every
                            // piece.
                            m.WriteU32(c.T6 + 160, Gte.StoreWord(22));
                            // The first frame at +232 gets three pointers to the corner records.
                            // Each 96-byte frame holds corner pointers at +0, +4 and +8 and three
                            // midpoint records at +16, +32 and +48.
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 168;
                            c.T2 = 528482304;
                            c.T4 = c.T2;
                            c.V0 = m.ReadU32(c.T4 + 104);
                            c.T2 = c.T2 | 232;
                            m.WriteU32(c.T2, c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 184;
                            m.WriteU32(c.T2 + 4, c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 200;
                            m.WriteU32(c.T2 + 8, c.V1);
                            // +904 keeps the output pointer where the piece chain starts, and +908
                            // the last piece kept. The word at +912 gets that start address in its
                            // low 24 bits and count 7 in byte +915.
                            m.WriteU32(c.T4 + 904, c.V0);
                            m.WriteU32(c.T4 + 908, c.V0);
                            c.V0 = c.V0 << 8;
                            m.WriteWordLeft(c.T4 + 914, c.V0);
                            c.S7 = 7;
                            m.WriteU8(c.T4 + 915, (byte)(c.S7));
                        // texTriSplit works on frame T2. Each midpoint field is the arithmetic
                        // mean of two corner fields, (a + b) >> 1: +16 is the midpoint of corners
                        // 0 and 1, +32 of corners 1 and 2, +48 of corners 2 and 0.
                        texTriSplit: ;
                            while (true)
                            {
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2 + 0);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                // The x, y and z halfwords are sign-extended before adding, so
                                // negative values average correctly: -100 and 301 give 201 >> 1 =
                                // 100.
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 0));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 0));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)(c.V0));
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 2));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 2));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 2));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)(c.V0));
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 4));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 4));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 4));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)(c.V0));
                                // The first midpoint is projected while the uv bytes are averaged.
                                Gte.LoadWord(0, m.ReadU32(c.T1));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(0x4A180001u);
                                // The bytes at +6 and +7 are averaged unsigned: 250 and 7 give
                                // 128.
                                c.A1 = m.ReadU8(c.A2 + 6);
                                c.V1 = m.ReadU8(c.A3 + 6);
                                c.A0 = m.ReadU8(c.T0 + 6);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)(c.V0));
                                c.A1 = m.ReadU8(c.A2 + 7);
                                c.V1 = m.ReadU8(c.A3 + 7);
                                c.A0 = m.ReadU8(c.T0 + 7);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)(c.V0));
                                // Each pass stores register 14 from the previous single-vertex
                                // step into +8 of the previous midpoint, then starts the next one.
                                // The three passes fill the +8 words at +24, +40 and +56.
                                c.V1 = c.T2 + 24;
                                while (true)
                                {
                                    c.V0 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.V1 + 8));
                                    Gte.LoadWord(1, m.ReadU32(c.V1 + 12));
                                    m.WriteU32(c.V1, Gte.StoreWord(14));
                                    Gte.Execute(0x4A180001u);
                                    c.T1 = c.T1 + 16;
                                    if (c.T1 == c.T3) break;
                                    c.V1 = c.V1 + 16;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 16;
                                // Setup for the filler pieces: A2 is the output pointer, T7 the
                                // word from +160, T3's top half the two bytes at 164–165, T1 the
                                // word at +164, and T5 the header bias 2030043136.
                                c.A2 = m.ReadU32(c.T4 + 104);
                                c.T7 = m.ReadU32(c.T4 + 160);
                                c.T3 = m.ReadWordLeft(c.T3, c.T4 + 165);
                                c.T1 = m.ReadU32(c.T4 + 164);
                                c.T5 = 2030043136;
                                // Three pieces, with A3 = 2, 1, 0. Each uses corner A3, the
                                // midpoint at 16 + 16p and corner p, where p = A3 - 1, or p = 2
                                // when A3 = 0. All three points come from one edge of the parent.
                                c.A3 = 2;
                                c.T0 = c.T2 + 8;
                                while (true)
                                {
                                    if (c.A3 != 0)
                                    {
                                        c.V0 = c.A3 - 1;
                                    }
                                    else
                                    {
                                        c.V0 = c.A3 - 1;
                                        c.V0 = 2;
                                    }
                                    c.V1 = c.V0 << 4;
                                    c.V1 = c.V1 + 16;
                                    c.V1 = c.T2 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A0 = m.ReadU32(c.T0);
                                    c.V0 = m.ReadU32(c.V0);
                                    c.A1 = c.A2 + 32;
                                    // The three screen words go to registers 12–14 for
                                    // Execute(0x4B400006u); the first two are also written to the
                                    // piece at +8 and +16.
                                    Gte.LoadWord(12, m.ReadU32(c.A0 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.V1 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.V0 + 8));
                                    m.WriteU32(c.A2 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A2 + 16, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    // ReadWordRight at +6 fills the low half with a record's uv
                                    // bytes, while the top half keeps the parent's bytes from
                                    // 164–165 or +164.
                                    c.T3 = m.ReadWordRight(c.T3, c.A0 + 6);
                                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 6);
                                    m.WriteU32(c.A2 + 12, c.T3);
                                    c.V0 = m.ReadWordRight(c.V0, c.V0 + 6);
                                    m.WriteU32(c.A2 + 20, c.T1);
                                    // Header = address of the next 32-byte piece minus 2030043136
                                    // (121 × 2^24). For an address whose top byte is 128, this
                                    // leaves count 7 on top and the next piece's address below, so
                                    // the pieces chain in output order.
                                    c.A1 = c.A1 - c.T5;
                                    m.WriteU32(c.A2 + 28, c.V0);
                                    m.WriteU32(c.A2 + 0, c.A1);
                                    c.V0 = Gte.Read(24);
                                    m.WriteU32(c.A2 + 24, Gte.StoreWord(14));
                                    // A piece is kept only if register 24 is nonzero; then +908
                                    // records it and A2 moves past it. Otherwise the next piece is
                                    // written over it.
                                    if (c.V0 == 0)
                                    {
                                        m.WriteU32(c.A2 + 4, c.T7);
                                    }
                                    else
                                    {
                                        m.WriteU32(c.A2 + 4, c.T7);
                                        m.WriteU32(c.T4 + 908, c.A2);
                                        c.A2 = c.A2 + 32;
                                    }
                                    c.T0 = c.T0 - 4;
                                    c.A3 = c.A3 - 1;
                                    // The loop ends after A3 = 0. The pointer is stored at +104 on
                                    // each pass and once more after the loop.
                                    if ((int)c.A3 < 0) break;
                                    m.WriteU32(c.T4 + 104, c.A2);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T4 + 104, c.A2);
                                c.V1 = m.ReadU32(c.T4 + 104);
                                c.V0 = m.ReadU32(c.T4 + 108);
                                c.A0 = m.ReadU32(c.T4 + 904);
                                // If the output has passed the limit, +104 is rewound to the chain
                                // start at +904, which drops every piece of this primitive, and
                                // the splice is skipped.
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A2 = 3;
                                }
                                else
                                {
                                    c.A2 = 3;
                                    m.WriteU32(c.T4 + 104, c.A0);
                                    goto texTriFlushDone;
                                }
                                c.V0 = 3;
                            // texTriSubEdge handles piece A2 of frame T2, counting 3 down to 0.
                            // Piece 3 uses the three midpoints. Piece i < 3 uses corner i, the
                            // midpoint of corners i and i+1, and the midpoint of corners i-1 and i
                            // (the one at +48 when i = 0).
                            texTriSubEdge: ;
                                while (true)
                                {
                                    if (c.A2 != c.V0)
                                    {
                                        c.V0 = c.A2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.A2 << 2;
                                        c.T3 = c.T2 + 16;
                                        c.T1 = c.T2 + 32;
                                        c.T0 = c.T2 + 48;
                                        goto texTriEmitSub;
                                    }
                                    c.V0 = c.T2 + c.V0;
                                    c.T3 = m.ReadU32(c.V0);
                                    c.V0 = c.A2 << 4;
                                    c.V0 = c.V0 + 16;
                                    c.T1 = c.T2 + c.V0;
                                    if (c.A2 == 0)
                                    {
                                        c.V1 = c.T2 + 16;
                                    }
                                    else
                                    {
                                        c.V1 = c.T2 + 16;
                                        c.V0 = c.A2 - 1;
                                        c.V0 = c.V0 << 4;
                                        c.V0 = c.V1 + c.V0;
                                        goto texTriPickThird;
                                    }
                                    c.V0 = c.T2 + 48;
                                texTriPickThird: ;
                                    c.T0 = c.V0;
                                texTriEmitSub: ;
                                    // Each piece's packet is started at the output pointer before
                                    // the size test. If the piece is then split or dropped, the
                                    // pointer does not move and the next write reuses the space.
                                    c.A0 = m.ReadU32(c.T4 + 104);
                                    Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.T0 + 8));
                                    m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A0 + 16, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    c.T5 = m.ReadU32(c.T4 + 160);
                                    c.V0 = c.A0 + 32;
                                    c.V1 = 2030043136;
                                    c.V0 = c.V0 - c.V1;
                                    m.WriteU32(c.A0, c.V0);
                                    // A3 is the u16 threshold copied to +916 for this list.
                                    c.A3 = m.ReadU16(c.T4 + 916);
                                    c.A1 = m.ReadWordLeft(c.A1, c.T4 + 165);
                                    c.A1 = m.ReadWordRight(c.A1, c.T3 + 6);
                                    c.V0 = Gte.Read(24);
                                    c.V1 = m.ReadU32(c.T4 + 164);
                                    // |register 24| above the threshold means the piece is split
                                    // again.
                                    if ((int)c.V0 >= 0)
                                    {
                                        m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                    }
                                    else
                                    {
                                        m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                        c.V0 = 0u - c.V0;
                                    }
                                    c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                                    m.WriteU32(c.A0 + 4, c.T5);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = c.T4 + 808;
                                    }
                                    else
                                    {
                                        c.V0 = c.T4 + 808;
                                        // At the frame at +808, the seventh (232 + 6 × 96), a
                                        // piece that still fails the test is neither split nor
                                        // emitted. Seven frames end exactly at +904.
                                        if (c.T2 == c.V0) goto texTriSubNext;
                                        // The piece number is stored in byte +28 of the current
                                        // frame so the walk can resume after the child. A new
                                        // frame 96 bytes higher then takes the piece's three
                                        // points as corners, and splitting starts over.
                                        m.WriteU8(c.T2 + 28, (byte)(c.A2));
                                        c.T2 = c.T2 + 96;
                                        m.WriteU32(c.T2, c.T3);
                                        m.WriteU32(c.T2 + 4, c.T1);
                                        m.WriteU32(c.T2 + 8, c.T0);
                                        Irq.Poll(c, m);
                                        goto texTriSplit;
                                    }
                                    // A kept piece is completed with uv words at +20 and +28; +908
                                    // is updated and the pointer advances 32 bytes.
                                    c.V1 = m.ReadWordRight(c.V1, c.T1 + 6);
                                    m.WriteU32(c.A0 + 12, c.A1);
                                    c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                    m.WriteU32(c.A0 + 20, c.V1);
                                    m.WriteU32(c.A0 + 28, c.V0);
                                    m.WriteU32(c.T4 + 908, c.A0);
                                    c.A0 = c.A0 + 32;
                                    m.WriteU32(c.T4 + 104, c.A0);
                                texTriSubNext: ;
                                    while (true)
                                    {
                                        // Next piece. When a frame's pieces are done, the walk
                                        // returns to the parent frame at T2 - 96, reloading its
                                        // piece number from byte -68 (the parent's +28), until the
                                        // first frame at +232 finishes.
                                        c.A2 = c.A2 - 1;
                                        if ((int)c.A2 >= 0)
                                        {
                                            c.V0 = 3;
                                            Irq.Poll(c, m);
                                            goto texTriSubEdge;
                                        }
                                        c.V0 = 3;
                                        c.V0 = c.T4 + 232;
                                        if (c.T2 == c.V0) break;
                                        c.A2 = m.ReadU8(c.T2 - 68);
                                        c.T2 = c.T2 - 96;
                                        Irq.Poll(c, m);
                                    }
                                    break;
                                }
                                break;
                            }
                            // Final splice. If the limit was passed, the output is rewound to
                            // +904. Otherwise, if any piece was emitted, the slot saved at +156 is
                            // pointed at the chain start, and the last piece's link (+908) takes
                            // the slot's old head, putting the whole chain in front of it.
                            c.A2 = m.ReadU32(c.T4 + 104);
                            c.V0 = m.ReadU32(c.T4 + 108);
                            c.V1 = m.ReadU32(c.T4 + 904);
                            c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                m.WriteU32(c.T4 + 104, c.V1);
                            }
                            else
                            {
                                c.A0 = m.ReadU32(c.T4 + 156);
                                if (c.A2 == c.V1)
                                {
                                    c.A1 = c.V1 << 8;
                                }
                                else
                                {
                                    c.A1 = c.V1 << 8;
                                    c.V1 = m.ReadU32(c.T4 + 908);
                                    c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                    m.WriteWordLeft(c.A0 + 2, c.A1);
                                    m.WriteWordLeft(c.V1 + 2, c.V0);
                                }
                            }
                        texTriFlushDone: ;
                            // The output pointer and record address are reloaded from +104 and
                            // +936. If the pointer is still below the limit, the list goes on with
                            // the next record; otherwise the pointer is stored and the list ends.
                            c.T1 = m.ReadU32(c.T6 + 104);
                            c.A0 = m.ReadU32(c.T6 + 108);
                            c.T3 = m.ReadU32(c.T6 + 936);
                            c.V0 = (uint)(c.T1 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) goto texTriNext;
                            m.WriteU32(c.T6 + 104, c.T1);
                            goto texTriEnd;
                        }
                        // A single 32-byte packet: +4 register 22, +8 register 12, +12 lookup word
                        // 0, +16 register 14, +20 word 1, +24 register 13, +28 word 2, with count
                        // 7.
                        c.A0 = m.ReadU32(c.T6 + 108);
                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                        m.WriteU32(c.T1 + 4, Gte.StoreWord(22));
                        m.WriteU32(c.T1 + 12, c.A2);
                        m.WriteU32(c.T1 + 20, c.A3);
                        m.WriteU32(c.T1 + 28, c.T0);
                        c.V0 = c.T1 << 8;
                        m.WriteWordLeft(c.T2 + 2, c.V0);
                        m.WriteU32(c.T1 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T1 + 24, Gte.StoreWord(13));
                        m.WriteU32(c.T1 + 16, Gte.StoreWord(14));
                        c.V0 = 7;
                        m.WriteU8(c.T1 + 3, (byte)(c.V0));
                        c.V0 = (uint)(c.A0 < c.T1 ? 1 : 0);
                        m.WriteWordLeft(c.T1 + 2, c.V1);
                        if (c.V0 != 0)
                        {
                            c.T1 = c.T1 + 32;
                            break;
                        }
                        c.T1 = c.T1 + 32;
                    }
                }
            texTriNext: ;
                // Next 12-byte record; T3 was restored from +936 if the split path ran.
                c.T3 = c.T3 + 12;
                if (c.T3 == c.S0) break;
                Irq.Poll(c, m);
            }
            m.WriteU32(c.T6 + 104, c.T1);
        }
    texTriEnd: ;

        // The texQuad list has its count at header +58 and records at header +24, 12 bytes each,
        // with four vertex indices and a lookup key in word 1. Records are read one ahead, as in
        // the second list.
        c.V1 = m.ReadU16(c.T9 + 58);
        c.T4 = m.ReadU32(c.T9 + 24);
        if (c.V1 == 0)
        {
            c.T7 = 528482304;
        }
        else
        {
            c.T7 = 528482304;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            // The split threshold here comes from +924 into +916. The end address is kept at +940,
            // because no register stays free for it across the split path.
            c.V1 = m.ReadU16(c.T7 + 924);
            c.V0 = c.T4 + c.V0;
            m.WriteU16(c.T7 + 916, (ushort)(c.V1));
            m.WriteU32(c.T7 + 940, c.V0);
            c.T2 = m.ReadU32(c.T7 + 104);
            c.T3 = m.ReadU32(c.T7 + 112);
            c.A1 = m.ReadU32(c.T4 + 0);
            c.A0 = m.ReadU32(c.T4 + 4);
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T3;
            c.S5 = m.ReadU32(c.V0 + 0);
            c.S4 = m.ReadU32(c.V0 + 4);
            c.V0 = (uint)((int)c.A1 >> 6);
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T3;
            c.T6 = m.ReadU32(c.V0 + 0);
            c.T5 = m.ReadU32(c.V0 + 4);
            c.T8 = (uint)((int)c.A1 >> 15);
            c.T8 = c.T8 & 4088;
            c.T8 = c.T8 + c.T3;
            c.S0 = m.ReadU32(c.T8 + 0);
            m.WriteU32(c.T7 + 944, c.A1);
            m.WriteU32(c.T7 + 948, c.A0);
            while (true)
            {
                c.T3 = m.ReadU32(c.T7 + 112);
                c.S2 = m.ReadU32(c.T7 + 100);
                c.S6 = m.ReadU32(c.T7 + 944);
                c.S1 = m.ReadU32(c.T7 + 948);
                c.V0 = m.ReadU32(c.T8 + 4);
                // Index 1's vertex words are written into the corner record at +184 now, because
                // registers 0/1 are reloaded with the fourth vertex before the corner records are
                // filled.
                m.WriteU32(c.T7 + 184, c.T6);
                m.WriteU32(c.T7 + 188, c.T5);
                Gte.Write(4, c.S5);
                Gte.Write(5, c.S4);
                Gte.Write(0, c.T6);
                Gte.Write(1, c.T5);
                Gte.Write(2, c.S0);
                Gte.Write(3, c.V0);
                c.A1 = m.ReadU32(c.T4 + 12);
                Gte.Execute(0x4A280030u);
                c.V0 = 134217728;
                c.V0 = c.S1 & c.V0;
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 & 4088;
                c.A0 = m.ReadU32(c.T4 + 16);
                m.WriteU32(c.T7 + 944, c.A1);
                c.V0 = c.V0 + c.T3;
                c.V1 = c.A1 << 3;
                c.V1 = c.V1 & 4088;
                c.V1 = c.V1 + c.T3;
                c.A2 = m.ReadU32(c.V0 + 0);
                m.WriteU32(c.T7 + 948, c.A0);
                c.A0 = (uint)((int)c.A1 >> 6);
                c.A0 = c.A0 & 4088;
                c.A0 = c.A0 + c.T3;
                c.T8 = (uint)((int)c.A1 >> 15);
                c.V0 = m.ReadU32(c.V0 + 4);
                c.T0 = Gte.ReadControl(31);
                m.WriteU32(c.T7 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.T1 = Gte.Read(19);
                c.S5 = m.ReadU32(c.V1 + 0);
                Gte.Execute(0x4B400006u);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.V0);
                c.T8 = c.T8 & 4088;
                c.T8 = c.T8 + c.T3;
                c.S4 = m.ReadU32(c.V1 + 4);
                c.At = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
                c.T3 = Gte.Read(24);
                Gte.Execute(0x4A180001u);
                if (c.At == 0)
                {
                    c.T3 = 0u - c.T3;
                }
                else
                {
                    c.T3 = 0u - c.T3;
                    c.T1 = c.A1;
                }
                c.T6 = m.ReadU32(c.A0 + 0);
                c.At = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = c.S6 >> 21;
                }
                else
                {
                    c.V0 = c.S6 >> 21;
                    c.T1 = c.A3;
                }
                c.V0 = c.V0 & 192;
                c.S2 = c.S2 + c.V0;
                c.T5 = m.ReadU32(c.A0 + 4);
                // S3 = 524256, the lookup mask, built again on each pass.
                c.S3 = 458752;
                c.S3 = c.S3 | 65504;
                c.V0 = Gte.ReadControl(31);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.S0 = m.ReadU32(c.T8 + 0);
                c.V0 = c.T0 | c.V0;
                if ((int)c.V0 < 0)
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.At == 0)
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                    }
                    else
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                        c.T1 = (uint)((int)c.V1 >> 3);
                    }
                    c.A3 = m.ReadU32(c.T7 + 928);
                    c.A0 = m.ReadU32(c.T4 + 8);
                    c.V0 = Gte.Read(24);
                    // A1 = -first - 1 for the drop test. A2 = -first + second, the value used both
                    // for the table half and for the split decision.
                    c.A1 = c.T3 - 1;
                    c.A2 = c.T3 + c.V0;
                    c.V1 = c.T3 | c.V0;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        c.V1 = m.ReadU16(c.T7 + 154);
                        Gte.Write(6, c.A0);
                        c.V0 = c.A1 & c.V0;
                        c.V0 = c.V0 & c.S6;
                        c.T1 = (uint)((int)c.T1 >> ((int)c.V1 & 31));
                        if ((int)c.V0 < 0)
                        {
                            c.T0 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                        }
                        else
                        {
                            c.T0 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                            if (c.T0 != 0)
                            {
                                c.T1 = c.T1 << 2;
                            }
                            else
                            {
                                c.T1 = c.T1 << 2;
                                c.T1 = 16380;
                            }
                            c.T0 = c.S2 + c.T1;
                            // The lookup key comes from word 1 (S1). |A2| is compared with the
                            // entry's u16 at +12 to pick the half.
                            c.A0 = (uint)((int)c.S1 >> 4);
                            c.A0 = c.A0 & c.S3;
                            if ((int)c.A2 >= 0)
                            {
                                c.A0 = c.A0 + c.A3;
                            }
                            else
                            {
                                c.A0 = c.A0 + c.A3;
                                c.A2 = 0u - c.A2;
                            }
                            c.V0 = m.ReadU32(c.T7 + 932);
                            c.V0 = m.ReadU16(c.A0 + 12);
                            c.V1 = 0;
                            c.At = (uint)(c.V0 < c.A2 ? 1 : 0);
                            if (c.At == 0)
                            {
                                c.A0 = c.A0 + 16;
                            }
                            c.A3 = m.ReadU32(c.A0);
                            Gte.Write(8, c.V1);
                            // The next record's index-0 words are parked at +952/+956, because the
                            // split path reuses S5 and S4.
                            m.WriteU32(c.T7 + 952, c.S5);
                            m.WriteU32(c.T7 + 956, c.S4);
                            Gte.Execute(0x4A780010u);
                            c.A1 = m.ReadU32(c.A0 + 4);
                            c.V1 = m.ReadU32(c.A0 + 8);
                            c.A0 = Gte.Read(22);
                            // The record splits when the signed word at +924 is below |A2|.
                            c.V0 = m.ReadU32(c.T7 + 924);
                            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                // The next record's remaining vertex words go to +960 to +968, the
                                // record address to +936 and the slot to +156; texQuadFlushDone
                                // reloads all of them.
                                m.WriteU32(c.T7 + 960, c.T6);
                                m.WriteU32(c.T7 + 964, c.T5);
                                m.WriteU32(c.T7 + 968, c.S0);
                                m.WriteU32(c.T7 + 104, c.T2);
                                m.WriteU32(c.T7 + 936, c.T4);
                                m.WriteU32(c.T7 + 156, c.T0);
                                m.WriteU32(c.T7 + 160, Gte.StoreWord(22));
                                // Corner records: +168 from registers 4/5, +184 already holding
                                // index 1's words, +200 from 2/3, and +216 from 0/1. Screen words:
                                // +176 register 13, +192 register 12 saved earlier, +208 register
                                // 12, +224 register 14.
                                m.WriteU32(c.T7 + 168, Gte.StoreWord(4));
                                m.WriteU32(c.T7 + 172, Gte.StoreWord(5));
                                m.WriteU32(c.T7 + 200, Gte.StoreWord(2));
                                m.WriteU32(c.T7 + 204, Gte.StoreWord(3));
                                m.WriteU32(c.T7 + 216, Gte.StoreWord(0));
                                m.WriteU32(c.T7 + 220, Gte.StoreWord(1));
                                m.WriteU32(c.T7 + 176, Gte.StoreWord(13));
                                m.WriteU32(c.T7 + 208, Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 224, Gte.StoreWord(14));
                                m.WriteU32(c.T7 + 164, c.A1);
                                m.WriteWordLeft(c.T7 + 165, c.A3);
                                // uv halves: +174 and +190 take the low halves of lookup words 0
                                // and 1, +206 the low half of word 2, and +222 its top half.
                                c.V0 = c.V1 >> 16;
                                m.WriteU16(c.T7 + 174, (ushort)(c.A3));
                                m.WriteU16(c.T7 + 190, (ushort)(c.A1));
                                m.WriteU16(c.T7 + 206, (ushort)(c.V1));
                                m.WriteU16(c.T7 + 222, (ushort)(c.V0));
                                // Frame 0 gets four corner pointers at +232 to +244, and count 9
                                // goes to byte +915.
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 168;
                                c.T5 = 528482304;
                                c.T6 = c.T5;
                                c.V0 = m.ReadU32(c.T6 + 104);
                                c.T5 = c.T5 | 232;
                                m.WriteU32(c.T5, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 184;
                                m.WriteU32(c.T5 + 4, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 200;
                                m.WriteU32(c.T5 + 8, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 216;
                                m.WriteU32(c.T5 + 12, c.V1);
                                m.WriteU32(c.T6 + 904, c.V0);
                                m.WriteU32(c.T6 + 908, c.V0);
                                c.V0 = c.V0 << 8;
                                m.WriteWordLeft(c.T6 + 914, c.V0);
                                c.S7 = 9;
                                m.WriteU8(c.T6 + 915, (byte)(c.S7));
                            // texQuadSplit: the centre record at +16 is the mean of all four
                            // corners, ((a+b)+(c+d)) >> 2. The midpoints of corners j and j+1
                            // (wrapping to 0) are at +32, +48, +64 and +80. Example: x = 10, 20,
                            // 30, 40 gives centre 25 and first midpoint 15.
                            texQuadSplit: ;
                                c.T4 = c.T5 + 16;
                                c.T0 = m.ReadU32(c.T5 + 0);
                                c.T1 = m.ReadU32(c.T5 + 4);
                                c.T2 = m.ReadU32(c.T5 + 8);
                                c.T3 = m.ReadU32(c.T5 + 12);
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 0));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 0));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 0));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 16, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 0));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 32, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 48, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 64, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T5 + 16, (ushort)(c.V0));
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 2));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 2));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 2));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 18, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 2));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 34, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 50, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 66, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 2, (ushort)(c.V0));
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 4));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 4));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 4));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 20, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 4));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 36, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 52, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 68, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 4, (ushort)(c.V0));
                                // The centre is projected first. The loop below stores each result
                                // in the previous record's +8 word and projects the next record,
                                // four passes for the four midpoints.
                                Gte.LoadWord(0, m.ReadU32(c.T4 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T4 + 4));
                                c.S0 = c.T4 + 80;
                                Gte.Execute(0x4A180001u);
                                c.A2 = m.ReadU8(c.T0 + 6);
                                c.V1 = m.ReadU8(c.T1 + 6);
                                c.A1 = m.ReadU8(c.T2 + 6);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 22, (byte)(c.V0));
                                c.A0 = m.ReadU8(c.T3 + 6);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 38, (byte)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 54, (byte)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 70, (byte)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 6, (byte)(c.V0));
                                c.A2 = m.ReadU8(c.T0 + 7);
                                c.V1 = m.ReadU8(c.T1 + 7);
                                c.A1 = m.ReadU8(c.T2 + 7);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 23, (byte)(c.V0));
                                c.A0 = m.ReadU8(c.T3 + 7);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 39, (byte)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 55, (byte)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 71, (byte)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 7, (byte)(c.V0));
                                c.V1 = c.T5 + 24;
                                while (true)
                                {
                                    c.V0 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.V1 + 8));
                                    Gte.LoadWord(1, m.ReadU32(c.V1 + 12));
                                    m.WriteU32(c.V1, Gte.StoreWord(14));
                                    Gte.Execute(0x4A180001u);
                                    c.T4 = c.T4 + 16;
                                    if (c.T4 == c.S0) break;
                                    c.V1 = c.V1 + 16;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 16;
                                c.A2 = m.ReadU32(c.T6 + 104);
                                c.T2 = m.ReadU32(c.T6 + 160);
                                c.T1 = m.ReadWordLeft(c.T1, c.T6 + 165);
                                c.A3 = m.ReadU32(c.T6 + 164);
                                c.T3 = 2030043136;
                                // Adding 4160749568 wraps to subtracting 2^27, which lowers the
                                // top byte of the +160 word by 8 for the filler pieces.
                                c.V0 = 4160749568u;
                                c.T2 = c.T2 + c.V0;
                                // Four filler pieces, A0 = 3 down to 0, each built from corner A0,
                                // the midpoint at 32 + 16p and corner p, where p = (A0 - 1) & 3.
                                c.A0 = 3;
                                c.T0 = c.A0 - 1;
                                while (true)
                                {
                                    c.V0 = c.T0 & 3;
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.T5 + c.A0;
                                    c.V1 = c.V0 << 4;
                                    c.V1 = c.V1 + 32;
                                    c.V1 = c.T5 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.T5 + c.V0;
                                    c.A0 = m.ReadU32(c.A0);
                                    c.V0 = m.ReadU32(c.V0);
                                    c.A1 = c.A2 + 32;
                                    Gte.LoadWord(12, m.ReadU32(c.A0 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.V1 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.V0 + 8));
                                    m.WriteU32(c.A2 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A2 + 16, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    c.T1 = m.ReadWordRight(c.T1, c.A0 + 6);
                                    c.A3 = m.ReadWordRight(c.A3, c.V1 + 6);
                                    m.WriteU32(c.A2 + 12, c.T1);
                                    c.V0 = m.ReadWordRight(c.V0, c.V0 + 6);
                                    m.WriteU32(c.A2 + 20, c.A3);
                                    // Header bias 2030043136 again: the fillers are 32-byte pieces
                                    // with count 7 when the next address's top byte is 128.
                                    c.A1 = c.A1 - c.T3;
                                    m.WriteU32(c.A2 + 28, c.V0);
                                    m.WriteU32(c.A2 + 0, c.A1);
                                    c.V0 = Gte.Read(24);
                                    m.WriteU32(c.A2 + 24, Gte.StoreWord(14));
                                    m.WriteU32(c.A2 + 4, c.T2);
                                    if (c.V0 == 0)
                                    {
                                        c.A0 = c.T0;
                                    }
                                    else
                                    {
                                        c.A0 = c.T0;
                                        m.WriteU32(c.T6 + 908, c.A2);
                                        c.A2 = c.A2 + 32;
                                        c.A0 = c.T0;
                                    }
                                    m.WriteU32(c.T6 + 104, c.A2);
                                    if ((int)c.A0 < 0) break;
                                    c.T0 = c.A0 - 1;
                                    Irq.Poll(c, m);
                                }
                                c.T0 = c.A0 - 1;
                                c.V1 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.A0 = m.ReadU32(c.T6 + 904);
                                // Same rewind as in texTri when the limit was passed.
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A3 = 3;
                                    goto texQuadSubStart;
                                }
                                c.A3 = 3;
                                m.WriteU32(c.T6 + 104, c.A0);
                                goto texQuadFlushDone;
                            // texQuadPushCorners writes a child frame in the order corner, next
                            // midpoint, centre, previous midpoint.
                            texQuadPushCorners: ;
                                m.WriteU32(c.T5 + 0, c.T2);
                                m.WriteU32(c.T5 + 4, c.T1);
                                m.WriteU32(c.T5 + 8, c.T3);
                                m.WriteU32(c.T5 + 12, c.T0);
                                Irq.Poll(c, m);
                                goto texQuadSplit;
                            // Sub-quad A3, counting 3 down to 0: corner A3, the midpoint of A3 and
                            // A3+1, the centre, and the midpoint of A3-1 and A3, with indices
                            // taken mod 4.
                            texQuadSubStart: ;
                                c.V0 = c.A3 - 1;
                            texQuadSubEdge: ;
                                c.A0 = c.V0 & 3;
                                c.V0 = c.A3 << 2;
                                c.V0 = c.T5 + c.V0;
                                c.T2 = m.ReadU32(c.V0);
                                c.V0 = c.A3 << 4;
                                c.V0 = c.V0 + 32;
                                c.T1 = c.T5 + c.V0;
                                c.T3 = c.T5 + 16;
                                c.V0 = c.A0 << 4;
                                c.V0 = c.V0 + 32;
                                c.T0 = c.T5 + c.V0;
                                // A 40-byte piece. Registers 12–14 take the next midpoint, the
                                // corner and the centre for one Execute(0x4B400006u); register 12
                                // is then replaced by the previous midpoint for a second run. The
                                // two register 24 values come from those two point sets.
                                c.A2 = m.ReadU32(c.T6 + 104);
                                Gte.LoadWord(12, m.ReadU32(c.T1 + 8));
                                Gte.LoadWord(13, m.ReadU32(c.T2 + 8));
                                Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                m.WriteU32(c.A2 + 16, Gte.StoreWord(12));
                                m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                Gte.Execute(0x4B400006u);
                                c.V1 = m.ReadU32(c.T6 + 160);
                                // 1996488704 is 119 × 2^24, so for an address with top byte 128
                                // the header gets count 9 and the next 40-byte piece's address.
                                c.V0 = c.A2 + 40;
                                c.A0 = 1996488704;
                                c.V0 = c.V0 - c.A0;
                                m.WriteU32(c.A2 + 0, c.V0);
                                m.WriteU32(c.A2 + 4, c.V1);
                                c.T4 = m.ReadU16(c.T6 + 916);
                                c.A1 = Gte.Read(24);
                                Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165);
                                c.V1 = m.ReadU32(c.T6 + 164);
                                Gte.Execute(0x4B400006u);
                                c.V0 = m.ReadWordRight(c.V0, c.T2 + 6);
                                c.V1 = m.ReadWordRight(c.V1, c.T1 + 6);
                                m.WriteU32(c.A2 + 12, c.V0);
                                c.A0 = m.ReadWordRight(c.A0, c.T3 + 6);
                                m.WriteU32(c.A2 + 20, c.V1);
                                c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                m.WriteU32(c.A2 + 36, c.A0);
                                m.WriteU32(c.A2 + 28, c.V0);
                                c.V0 = Gte.Read(24);
                                m.WriteU32(c.A2 + 24, Gte.StoreWord(12));
                                // The split measure is |first register 24 - second register 24|,
                                // compared with the u16 threshold.
                                c.V0 = c.A1 - c.V0;
                                if ((int)c.V0 >= 0)
                                {
                                    m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                }
                                else
                                {
                                    m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                    c.V0 = 0u - c.V0;
                                }
                                c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.T6 + 808;
                                }
                                else
                                {
                                    c.V0 = c.T6 + 808;
                                    // A kept piece is recorded at +908, the pointer moves 40
                                    // bytes, and the walk goes on to the next sub-quad.
                                    m.WriteU32(c.T6 + 908, c.A2);
                                    c.A2 = c.A2 + 40;
                                    m.WriteU32(c.T6 + 104, c.A2);
                                    c.A3 = c.A3 - 1;
                                    goto texQuadSubTest;
                                }
                                // At the deepest frame (+808) a failing sub-quad is dropped.
                                if (c.T5 == c.V0)
                                {
                                    c.A0 = c.A3 & 1;
                                }
                                else
                                {
                                    c.A0 = c.A3 & 1;
                                    // Byte +28 keeps the sub-quad number. Even numbers push the
                                    // corner-first order; odd numbers start the child with the
                                    // previous midpoint.
                                    m.WriteU8(c.T5 + 28, (byte)(c.A3));
                                    if (c.A0 == 0)
                                    {
                                        c.T5 = c.T5 + 96;
                                        Irq.Poll(c, m);
                                        goto texQuadPushCorners;
                                    }
                                    c.T5 = c.T5 + 96;
                                    m.WriteU32(c.T5 + 0, c.T0);
                                    m.WriteU32(c.T5 + 4, c.T2);
                                    m.WriteU32(c.T5 + 8, c.T1);
                                    m.WriteU32(c.T5 + 12, c.T3);
                                    Irq.Poll(c, m);
                                    goto texQuadSplit;
                                }
                            texQuadSubNext: ;
                                // Pop: when A3 goes negative, the parent's number is reloaded from
                                // byte -68 and the walk continues there, ending at the first
                                // frame.
                                c.A3 = c.A3 - 1;
                            texQuadSubTest: ;
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = c.A3 - 1;
                                    Irq.Poll(c, m);
                                    goto texQuadSubEdge;
                                }
                                c.V0 = c.A3 - 1;
                                c.V0 = c.T6 + 232;
                                if (c.T5 != c.V0)
                                {
                                    c.A3 = m.ReadU8(c.T5 - 68);
                                    c.T5 = c.T5 - 96;
                                    Irq.Poll(c, m);
                                    goto texQuadSubNext;
                                }
                                // Splice and rewind exactly as in texTri.
                                c.A2 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.V1 = m.ReadU32(c.T6 + 904);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    m.WriteU32(c.T6 + 104, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T6 + 156);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T6 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                            texQuadFlushDone: ;
                                // Every value parked before the split is reloaded, including the
                                // next record's prefetched vertex words.
                                c.T2 = m.ReadU32(c.T7 + 104);
                                c.A1 = m.ReadU32(c.T7 + 108);
                                c.T4 = m.ReadU32(c.T7 + 936);
                                c.S5 = m.ReadU32(c.T7 + 952);
                                c.S4 = m.ReadU32(c.T7 + 956);
                                c.T6 = m.ReadU32(c.T7 + 960);
                                c.T5 = m.ReadU32(c.T7 + 964);
                                c.S0 = m.ReadU32(c.T7 + 968);
                                c.V0 = (uint)(c.T2 < c.A1 ? 1 : 0);
                                if (c.V0 != 0) goto texQuadNext;
                                m.WriteU32(c.T7 + 104, c.T2);
                                goto texQuadEnd;
                            }
                            // A single 40-byte packet: lookup words 0, 1 and 2 at +12, +20 and
                            // +36, with word 2's top half written into the low half of +28 by
                            // WriteWordLeft at +29. Screen words: +8 register 13, +16 saved
                            // register 12, +24 register 14, +32 register 12.
                            m.WriteU32(c.T2 + 12, c.A3);
                            m.WriteU32(c.T2 + 20, c.A1);
                            m.WriteU32(c.T2 + 36, c.V1);
                            m.WriteWordLeft(c.T2 + 29, c.V1);
                            c.A1 = m.ReadU32(c.T7 + 108);
                            m.WriteU32(c.T2 + 4, c.A0);
                            c.V1 = m.ReadU32(c.T7 + 192);
                            c.V0 = m.ReadWordLeft(c.V0, c.T0 + 2);
                            m.WriteU32(c.T2 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T2 + 16, c.V1);
                            m.WriteU32(c.T2 + 24, Gte.StoreWord(14));
                            m.WriteU32(c.T2 + 32, Gte.StoreWord(12));
                            // 150994944 is 9 × 2^24: count 9 above the old head.
                            c.V1 = 150994944;
                            c.V0 = c.V0 >> 8;
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.T2 + 0, c.V0);
                            c.V0 = c.T2 << 8;
                            m.WriteWordLeft(c.T0 + 2, c.V0);
                            c.V0 = (uint)(c.A1 < c.T2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.T2 = c.T2 + 40;
                                break;
                            }
                            c.T2 = c.T2 + 40;
                        }
                    }
                }
            texQuadNext: ;
                // The end address is reread from +940.
                c.V0 = m.ReadU32(c.T7 + 940);
                c.T4 = c.T4 + 12;
                if (c.T4 == c.V0) break;
                Irq.Poll(c, m);
            }
            m.WriteU32(c.T7 + 104, c.T2);
        }
    texQuadEnd: ;

        c.T6 = 528482304;
        // The shadedTri list has its count at header +60 and records at header +28, 20 bytes each,
        // with three colour words loaded into registers 6 and 20–22. It splits like texTri, but
        // its 40-byte pieces carry a colour for each point.
        c.V1 = m.ReadU16(c.T9 + 60);
        c.T3 = m.ReadU32(c.T9 + 28);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        if (c.V1 == 0)
        {
            c.S1 = c.T3 + c.V0;
        }
        else
        {
            c.S1 = c.T3 + c.V0;
            // The split threshold comes from +920 into +916, as in texTri.
            c.V0 = m.ReadU16(c.T6 + 920);
            m.WriteU16(c.T6 + 916, (ushort)(c.V0));
            c.T1 = m.ReadU32(c.T6 + 104);
            while (true)
            {
                c.V1 = m.ReadU32(c.T6 + 112);
                c.T0 = m.ReadU32(c.T3 + 0);
                c.T4 = m.ReadU32(c.T3 + 4);
                c.V0 = c.T0 << 3;
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A2 = m.ReadU32(c.V0 + 0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 6);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.A0 = m.ReadU32(c.V0 + 0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T0 >> 15);
                c.V0 = c.V0 & 4088;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.V0 + 0);
                c.V0 = m.ReadU32(c.V0 + 4);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                Gte.Execute(0x4A280030u);
                c.V1 = m.ReadU32(c.T3 + 8);
                c.A0 = m.ReadU32(c.T3 + 12);
                c.A1 = m.ReadU32(c.T3 + 16);
                c.A2 = m.ReadU32(c.T6 + 100);
                c.V0 = c.T0 >> 21;
                c.V0 = c.V0 & 192;
                c.A2 = c.A2 + c.V0;
                Gte.Write(6, c.V1);
                Gte.Write(20, c.V1);
                Gte.Write(21, c.A0);
                Gte.Write(22, c.A1);
                c.A3 = Gte.ReadControl(31);
                c.V0 = Gte.Read(17);
                c.A1 = Gte.Read(18);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.At = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.A0 = m.ReadU16(c.T6 + 154);
                }
                else
                {
                    c.A0 = m.ReadU16(c.T6 + 154);
                    c.V0 = c.V1;
                }
                c.At = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V0 = (uint)((int)c.A1 >> 3);
                }
                c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                c.T2 = (uint)((int)c.V0 < 4096 ? 1 : 0);
                if (c.T2 != 0)
                {
                    c.V0 = c.V0 << 2;
                }
                else
                {
                    c.V0 = c.V0 << 2;
                    c.V0 = 16380;
                }
                c.T2 = c.A2 + c.V0;
                c.A1 = Gte.Read(24);
                if ((int)c.A3 < 0)
                {
                    c.V0 = c.A1 & c.T0;
                }
                else
                {
                    c.V0 = c.A1 & c.T0;
                    if (c.A1 != 0 && (int)c.V0 >= 0)
                    {
                        c.V0 = m.ReadU32(c.T6 + 932);
                        c.V0 = 134217728;
                        c.V0 = c.T4 & c.V0;
                        c.V0 = 0;
                        Gte.Write(8, c.V0);
                        // Execute(0x4AF8002Au) runs here in place of 0x4A780010u; register 24 was
                        // read before it.
                        Gte.Execute(0x4AF8002Au);
                        c.A0 = m.ReadU32(c.T6 + 928);
                        c.V1 = 458752;
                        c.V1 = c.V1 | 65504;
                        c.V0 = (uint)((int)c.T4 >> 4);
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = m.ReadU16(c.V0 + 12);
                        c.At = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.At == 0)
                        {
                            c.V0 = c.V0 + 16;
                        }
                        c.A2 = m.ReadU32(c.V0);
                        c.A3 = m.ReadU32(c.V0 + 4);
                        c.T0 = m.ReadU32(c.V0 + 8);
                        c.V0 = m.ReadU32(c.T6 + 920);
                        if ((int)c.A1 >= 0)
                        {
                            c.V1 = c.V0 - c.A1;
                        }
                        else
                        {
                            c.V1 = c.V0 - c.A1;
                            c.V1 = c.V0 + c.A1;
                        }
                        if ((int)c.V1 < 0)
                        {
                            m.WriteU32(c.T6 + 104, c.T1);
                            m.WriteU32(c.T6 + 936, c.T3);
                            m.WriteU32(c.T6 + 156, c.T2);
                            m.WriteU32(c.T6 + 164, c.A3);
                            m.WriteWordLeft(c.T6 + 165, c.A2);
                            m.WriteU32(c.T6 + 168, Gte.StoreWord(0));
                            m.WriteU32(c.T6 + 172, Gte.StoreWord(1));
                            m.WriteU32(c.T6 + 184, Gte.StoreWord(4));
                            m.WriteU32(c.T6 + 188, Gte.StoreWord(5));
                            m.WriteU32(c.T6 + 200, Gte.StoreWord(2));
                            m.WriteU32(c.T6 + 204, Gte.StoreWord(3));
                            m.WriteU16(c.T6 + 174, (ushort)(c.A2));
                            m.WriteU16(c.T6 + 190, (ushort)(c.A3));
                            m.WriteU16(c.T6 + 206, (ushort)(c.T0));
                            m.WriteU32(c.T6 + 176, Gte.StoreWord(12));
                            m.WriteU32(c.T6 + 192, Gte.StoreWord(14));
                            m.WriteU32(c.T6 + 208, Gte.StoreWord(13));
                            m.WriteU32(c.T6 + 160, Gte.StoreWord(22));
                            // Each corner record also takes its colour word at +12 from registers
                            // 20, 21 and 22. Sub-pieces read these colours back.
                            m.WriteU32(c.T6 + 180, Gte.StoreWord(20));
                            m.WriteU32(c.T6 + 196, Gte.StoreWord(21));
                            m.WriteU32(c.T6 + 212, Gte.StoreWord(22));
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 168;
                            c.T2 = 528482304;
                            c.T5 = c.T2;
                            c.V0 = m.ReadU32(c.T5 + 104);
                            c.T2 = c.T2 | 232;
                            m.WriteU32(c.T2, c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 184;
                            m.WriteU32(c.T2 + 4, c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 200;
                            m.WriteU32(c.T2 + 8, c.V1);
                            m.WriteU32(c.T5 + 904, c.V0);
                            m.WriteU32(c.T5 + 908, c.V0);
                            c.V0 = c.V0 << 8;
                            m.WriteWordLeft(c.T5 + 914, c.V0);
                            // Count byte 9 goes into the start header at +915.
                            c.S7 = 9;
                            m.WriteU8(c.T5 + 915, (byte)(c.S7));
                        shadedTriSplit: ;
                            while (true)
                            {
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2 + 0);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 0));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 0));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)(c.V0));
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 2));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 2));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 2));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)(c.V0));
                                c.A1 = (uint)(short)(m.ReadU16(c.A2 + 4));
                                c.V1 = (uint)(short)(m.ReadU16(c.A3 + 4));
                                c.A0 = (uint)(short)(m.ReadU16(c.T0 + 4));
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)(c.V0));
                                // Colours are averaged with the mask 16711422 (16646144 | 65278).
                                // It clears bit 0 of each of the three low bytes and the whole top
                                // byte, so the masked sum shifted right once averages each byte
                                // without carrying into the next. Example: bytes 200 and 101
                                // become 200 and 100, giving 150.
                                c.A1 = m.ReadU32(c.A2 + 12);
                                c.V1 = m.ReadU32(c.A3 + 12);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.A1 = c.A1 & c.At;
                                c.A0 = m.ReadU32(c.T0 + 12);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 12, c.V0);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.A0 = c.A0 & c.At;
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 28, c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 44, c.V0);
                                Gte.LoadWord(0, m.ReadU32(c.T1 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(0x4A180001u);
                                c.A1 = m.ReadU8(c.A2 + 6);
                                c.V1 = m.ReadU8(c.A3 + 6);
                                c.A0 = m.ReadU8(c.T0 + 6);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)(c.V0));
                                c.A1 = m.ReadU8(c.A2 + 7);
                                c.V1 = m.ReadU8(c.A3 + 7);
                                c.A0 = m.ReadU8(c.T0 + 7);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)(c.V0));
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)(c.V0));
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)(c.V0));
                                c.V1 = c.T2 + 24;
                                while (true)
                                {
                                    c.V0 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.V1 + 8));
                                    Gte.LoadWord(1, m.ReadU32(c.V1 + 12));
                                    m.WriteU32(c.V1, Gte.StoreWord(14));
                                    Gte.Execute(0x4A180001u);
                                    c.T1 = c.T1 + 16;
                                    if (c.T1 == c.T3) break;
                                    c.V1 = c.V1 + 16;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 16;
                                c.A1 = m.ReadU32(c.T5 + 104);
                                // S0 = byte +163, the top byte of the word at +160; it is written
                                // into byte +7 of every kept piece.
                                c.S0 = m.ReadU8(c.T5 + 163);
                                c.T4 = m.ReadWordLeft(c.T4, c.T5 + 165);
                                c.T3 = m.ReadU32(c.T5 + 164);
                                // T7 = 1996488704: pieces are 40 bytes, with count 9 when the next
                                // address's top byte is 128.
                                c.T7 = 1996488704;
                                c.A2 = 2;
                                c.T1 = c.T2 + 8;
                                while (true)
                                {
                                    if (c.A2 != 0)
                                    {
                                        c.V1 = c.A2 - 1;
                                    }
                                    else
                                    {
                                        c.V1 = c.A2 - 1;
                                        c.V1 = 2;
                                    }
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 16;
                                    c.T0 = c.T2 + c.V0;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A0 = m.ReadU32(c.T1 + 0);
                                    c.A3 = m.ReadU32(c.V0 + 0);
                                    c.V1 = c.A1 + 40;
                                    Gte.LoadWord(12, m.ReadU32(c.A0 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                    m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    c.T4 = m.ReadWordRight(c.T4, c.A0 + 6);
                                    c.T3 = m.ReadWordRight(c.T3, c.T0 + 6);
                                    m.WriteU32(c.A1 + 12, c.T4);
                                    c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                    m.WriteU32(c.A1 + 24, c.T3);
                                    c.V1 = c.V1 - c.T7;
                                    m.WriteU32(c.A1 + 36, c.V0);
                                    m.WriteU32(c.A1 + 0, c.V1);
                                    c.V0 = Gte.Read(24);
                                    // A kept filler also copies each point's colour word into +4,
                                    // +16 and +28, then puts S0 in byte +7.
                                    c.A0 = m.ReadU32(c.A0 + 12);
                                    if (c.V0 == 0)
                                    {
                                        m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                    }
                                    else
                                    {
                                        m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                        c.V1 = m.ReadU32(c.T0 + 12);
                                        m.WriteU32(c.A1 + 4, c.A0);
                                        c.V0 = m.ReadU32(c.A3 + 12);
                                        m.WriteU32(c.A1 + 16, c.V1);
                                        m.WriteU32(c.A1 + 28, c.V0);
                                        m.WriteU8(c.A1 + 7, (byte)(c.S0));
                                        m.WriteU32(c.T5 + 908, c.A1);
                                        c.A1 = c.A1 + 40;
                                    }
                                    c.T1 = c.T1 - 4;
                                    c.A2 = c.A2 - 1;
                                    if ((int)c.A2 < 0) break;
                                    m.WriteU32(c.T5 + 104, c.A1);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T5 + 104, c.A1);
                                c.V1 = m.ReadU32(c.T5 + 104);
                                c.V0 = m.ReadU32(c.T5 + 108);
                                c.A0 = m.ReadU32(c.T5 + 904);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A2 = 3;
                                }
                                else
                                {
                                    c.A2 = 3;
                                    m.WriteU32(c.T5 + 104, c.A0);
                                    goto shadedTriFlushDone;
                                }
                                c.V0 = 3;
                            shadedTriSubEdge: ;
                                while (true)
                                {
                                    if (c.A2 != c.V0)
                                    {
                                        c.V0 = c.A2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.A2 << 2;
                                        c.T3 = c.T2 + 16;
                                        c.T1 = c.T2 + 32;
                                        c.T0 = c.T2 + 48;
                                        goto shadedTriEmitSub;
                                    }
                                    c.V0 = c.T2 + c.V0;
                                    c.T3 = m.ReadU32(c.V0);
                                    c.V0 = c.A2 << 4;
                                    c.V0 = c.V0 + 16;
                                    c.T1 = c.T2 + c.V0;
                                    if (c.A2 == 0)
                                    {
                                        c.V1 = c.T2 + 16;
                                    }
                                    else
                                    {
                                        c.V1 = c.T2 + 16;
                                        c.V0 = c.A2 - 1;
                                        c.V0 = c.V0 << 4;
                                        c.V0 = c.V1 + c.V0;
                                        goto shadedTriPickThird;
                                    }
                                    c.V0 = c.T2 + 48;
                                shadedTriPickThird: ;
                                    c.T0 = c.V0;
                                shadedTriEmitSub: ;
                                    c.A0 = m.ReadU32(c.T5 + 104);
                                    Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.T0 + 8));
                                    m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A0 + 20, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    c.A3 = c.A0 + 40;
                                    c.V1 = 1996488704;
                                    c.T4 = m.ReadU16(c.T5 + 916);
                                    c.V0 = m.ReadWordLeft(c.V0, c.T5 + 165);
                                    c.V0 = m.ReadWordRight(c.V0, c.T3 + 6);
                                    c.A1 = m.ReadU32(c.T5 + 164);
                                    c.A1 = m.ReadWordRight(c.A1, c.T1 + 6);
                                    m.WriteU32(c.A0 + 12, c.V0);
                                    c.V0 = Gte.Read(24);
                                    m.WriteU32(c.A0 + 32, Gte.StoreWord(14));
                                    if ((int)c.V0 >= 0)
                                    {
                                        c.A3 = c.A3 - c.V1;
                                    }
                                    else
                                    {
                                        c.A3 = c.A3 - c.V1;
                                        c.V0 = 0u - c.V0;
                                    }
                                    c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                                    m.WriteU32(c.A0, c.A3);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = c.T5 + 808;
                                    }
                                    else
                                    {
                                        c.V0 = c.T5 + 808;
                                        if (c.T2 == c.V0)
                                        {
                                            c.V0 = c.A2 << 6;
                                            goto shadedTriSubNext;
                                        }
                                        // The piece number goes into the top two bits of byte +31,
                                        // the top byte of the colour in the frame's first midpoint
                                        // record; the mask left that byte clear.
                                        c.V0 = c.A2 << 6;
                                        c.V1 = m.ReadU8(c.T2 + 31);
                                        c.V1 = c.V1 & 63;
                                        c.V1 = c.V1 | c.V0;
                                        m.WriteU8(c.T2 + 31, (byte)(c.V1));
                                        c.T2 = c.T2 + 96;
                                        m.WriteU32(c.T2, c.T3);
                                        m.WriteU32(c.T2 + 4, c.T1);
                                        m.WriteU32(c.T2 + 8, c.T0);
                                        Irq.Poll(c, m);
                                        goto shadedTriSplit;
                                    }
                                    c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                    m.WriteU32(c.A0 + 24, c.A1);
                                    c.V1 = m.ReadU32(c.T3 + 12);
                                    m.WriteU32(c.A0 + 36, c.V0);
                                    c.V0 = m.ReadU32(c.T1 + 12);
                                    m.WriteU32(c.A0 + 4, c.V1);
                                    c.V1 = m.ReadU32(c.T0 + 12);
                                    m.WriteU32(c.A0 + 16, c.V0);
                                    c.V0 = m.ReadU8(c.T5 + 163);
                                    m.WriteU32(c.A0 + 28, c.V1);
                                    m.WriteU8(c.A0 + 7, (byte)(c.V0));
                                    m.WriteU32(c.T5 + 908, c.A0);
                                    c.A0 = c.A0 + 40;
                                    m.WriteU32(c.T5 + 104, c.A0);
                                shadedTriSubNext: ;
                                    while (true)
                                    {
                                        c.A2 = c.A2 - 1;
                                        if ((int)c.A2 >= 0)
                                        {
                                            c.V0 = 3;
                                            Irq.Poll(c, m);
                                            goto shadedTriSubEdge;
                                        }
                                        c.V0 = 3;
                                        c.V0 = c.T5 + 232;
                                        if (c.T2 == c.V0) break;
                                        // Pop reloads the number from byte -65 (the parent's +31)
                                        // and shifts it down by 6.
                                        c.A2 = m.ReadU8(c.T2 - 65);
                                        c.T2 = c.T2 - 96;
                                        c.A2 = c.A2 >> 6;
                                        Irq.Poll(c, m);
                                    }
                                    break;
                                }
                                break;
                            }
                            c.A2 = m.ReadU32(c.T5 + 104);
                            c.V0 = m.ReadU32(c.T5 + 108);
                            c.V1 = m.ReadU32(c.T5 + 904);
                            c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                m.WriteU32(c.T5 + 104, c.V1);
                            }
                            else
                            {
                                c.A0 = m.ReadU32(c.T5 + 156);
                                if (c.A2 == c.V1)
                                {
                                    c.A1 = c.V1 << 8;
                                }
                                else
                                {
                                    c.A1 = c.V1 << 8;
                                    c.V1 = m.ReadU32(c.T5 + 908);
                                    c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                    m.WriteWordLeft(c.A0 + 2, c.A1);
                                    m.WriteWordLeft(c.V1 + 2, c.V0);
                                }
                            }
                        shadedTriFlushDone: ;
                            c.T1 = m.ReadU32(c.T6 + 104);
                            c.A0 = m.ReadU32(c.T6 + 108);
                            c.T3 = m.ReadU32(c.T6 + 936);
                            c.V0 = (uint)(c.T1 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) goto shadedTriNext;
                            m.WriteU32(c.T6 + 104, c.T1);
                            goto shadedTriEnd;
                        }
                        // A single 40-byte packet: colours +4 register 20, +16 register 21, +28
                        // register 22; screen words +8 register 12, +20 register 14, +32 register
                        // 13; lookup words at +12, +24 and +36; count 9.
                        c.A0 = m.ReadU32(c.T6 + 108);
                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                        m.WriteU32(c.T1 + 4, Gte.StoreWord(20));
                        m.WriteU32(c.T1 + 16, Gte.StoreWord(21));
                        m.WriteU32(c.T1 + 28, Gte.StoreWord(22));
                        m.WriteU32(c.T1 + 12, c.A2);
                        m.WriteU32(c.T1 + 24, c.A3);
                        m.WriteU32(c.T1 + 36, c.T0);
                        c.V0 = c.T1 << 8;
                        m.WriteWordLeft(c.T2 + 2, c.V0);
                        m.WriteU32(c.T1 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T1 + 32, Gte.StoreWord(13));
                        m.WriteU32(c.T1 + 20, Gte.StoreWord(14));
                        c.V0 = 9;
                        m.WriteU8(c.T1 + 3, (byte)(c.V0));
                        c.V0 = (uint)(c.A0 < c.T1 ? 1 : 0);
                        m.WriteWordLeft(c.T1 + 2, c.V1);
                        if (c.V0 != 0)
                        {
                            c.T1 = c.T1 + 40;
                            break;
                        }
                        c.T1 = c.T1 + 40;
                    }
                }
            shadedTriNext: ;
                // Records are 20 bytes apart in this list.
                c.T3 = c.T3 + 20;
                if (c.T3 == c.S1) break;
                Irq.Poll(c, m);
            }
            m.WriteU32(c.T6 + 104, c.T1);
        }
    shadedTriEnd: ;

        // The shadedQuad list, the last one, has its count at header +62 (read into A0) and
        // records at header +32, 24 bytes each. Records are read one ahead, and it splits like
        // texQuad, with 52-byte pieces that carry colour.
        c.A0 = m.ReadU16(c.T9 + 62);
        c.T4 = m.ReadU32(c.T9 + 32);
        if (c.A0 == 0)
        {
            c.S4 = 528482304;
        }
        else
        {
            c.S4 = 528482304;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V1 = m.ReadU16(c.S4 + 924);
            c.V0 = c.T4 + c.V0;
            m.WriteU16(c.S4 + 916, (ushort)(c.V1));
            m.WriteU32(c.S4 + 940, c.V0);
            c.T2 = m.ReadU32(c.S4 + 104);
            c.T3 = m.ReadU32(c.S4 + 112);
            c.A1 = m.ReadU32(c.T4 + 0);
            c.A0 = m.ReadU32(c.T4 + 4);
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T3;
            // T9 stops holding the header pointer here; nothing later reads it.
            c.T9 = m.ReadU32(c.V0 + 0);
            c.S5 = m.ReadU32(c.V0 + 4);
            c.V0 = (uint)((int)c.A1 >> 6);
            c.V0 = c.V0 & 4088;
            c.V0 = c.V0 + c.T3;
            c.T7 = m.ReadU32(c.V0 + 0);
            c.T5 = m.ReadU32(c.V0 + 4);
            c.S6 = (uint)((int)c.A1 >> 15);
            c.S6 = c.S6 & 4088;
            c.S6 = c.S6 + c.T3;
            c.S0 = m.ReadU32(c.S6 + 0);
            m.WriteU32(c.S4 + 944, c.A1);
            m.WriteU32(c.S4 + 948, c.A0);
            while (true)
            {
                c.T3 = m.ReadU32(c.S4 + 112);
                c.S2 = m.ReadU32(c.S4 + 100);
                c.T6 = m.ReadU32(c.S4 + 944);
                c.S1 = m.ReadU32(c.S4 + 948);
                c.V0 = m.ReadU32(c.S6 + 4);
                // Index 1's vertex words go into the corner record at +184 before registers 0/1
                // take the fourth vertex.
                m.WriteU32(c.S4 + 184, c.T7);
                m.WriteU32(c.S4 + 188, c.T5);
                Gte.Write(4, c.T9);
                Gte.Write(5, c.S5);
                Gte.Write(0, c.T7);
                Gte.Write(1, c.T5);
                Gte.Write(2, c.S0);
                Gte.Write(3, c.V0);
                c.A1 = m.ReadU32(c.T4 + 24);
                Gte.Execute(0x4A280030u);
                c.V0 = 134217728;
                c.V0 = c.S1 & c.V0;
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 & 4088;
                c.A0 = m.ReadU32(c.T4 + 28);
                m.WriteU32(c.S4 + 944, c.A1);
                c.V0 = c.V0 + c.T3;
                c.V1 = c.A1 << 3;
                c.V1 = c.V1 & 4088;
                c.V1 = c.V1 + c.T3;
                c.A2 = m.ReadU32(c.V0 + 0);
                m.WriteU32(c.S4 + 948, c.A0);
                c.A0 = (uint)((int)c.A1 >> 6);
                c.A0 = c.A0 & 4088;
                c.A0 = c.A0 + c.T3;
                c.S6 = (uint)((int)c.A1 >> 15);
                c.V0 = m.ReadU32(c.V0 + 4);
                c.T0 = Gte.ReadControl(31);
                m.WriteU32(c.S4 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.T1 = Gte.Read(19);
                c.T9 = m.ReadU32(c.V1 + 0);
                Gte.Execute(0x4B400006u);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.V0);
                c.S6 = c.S6 & 4088;
                c.S6 = c.S6 + c.T3;
                c.S5 = m.ReadU32(c.V1 + 4);
                c.At = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
                c.A2 = Gte.Read(24);
                Gte.Execute(0x4A180001u);
                if (c.At == 0)
                {
                    c.A2 = 0u - c.A2;
                }
                else
                {
                    c.A2 = 0u - c.A2;
                    c.T1 = c.A1;
                }
                c.T7 = m.ReadU32(c.A0 + 0);
                c.At = (uint)((int)c.T1 < (int)c.A3 ? 1 : 0);
                if (c.At == 0)
                {
                    c.V0 = c.T6 >> 21;
                }
                else
                {
                    c.V0 = c.T6 >> 21;
                    c.T1 = c.A3;
                }
                c.V0 = c.V0 & 192;
                c.S2 = c.S2 + c.V0;
                c.T5 = m.ReadU32(c.A0 + 4);
                c.T8 = 458752;
                c.T8 = c.T8 | 65504;
                c.V0 = Gte.ReadControl(31);
                c.V1 = Gte.Read(19);
                Gte.Execute(0x4B400006u);
                c.S0 = m.ReadU32(c.S6 + 0);
                c.V0 = c.T0 | c.V0;
                if ((int)c.V0 < 0)
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.At = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.At == 0)
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                    }
                    else
                    {
                        c.T1 = (uint)((int)c.T1 >> 3);
                        c.T1 = (uint)((int)c.V1 >> 3);
                    }
                    c.T0 = m.ReadU32(c.S4 + 928);
                    c.A3 = m.ReadU32(c.T4 + 8);
                    c.V0 = Gte.Read(24);
                    c.A0 = c.A2 - 1;
                    c.A1 = c.A2 + c.V0;
                    c.V1 = c.A2 | c.V0;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        c.V1 = m.ReadU16(c.S4 + 154);
                        c.S3 = m.ReadU32(c.T4 + 12);
                        Gte.Write(6, c.A3);
                        c.V0 = c.A0 & c.V0;
                        c.V0 = c.V0 & c.T6;
                        c.T1 = (uint)((int)c.T1 >> ((int)c.V1 & 31));
                        if ((int)c.V0 < 0)
                        {
                            c.T3 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                        }
                        else
                        {
                            c.T3 = (uint)((int)c.T1 < 4096 ? 1 : 0);
                            // T6 held word 0 of the current record until the drop test above; it
                            // now takes colour word +16.
                            c.T6 = m.ReadU32(c.T4 + 16);
                            if (c.T3 != 0)
                            {
                                c.T1 = c.T1 << 2;
                            }
                            else
                            {
                                c.T1 = c.T1 << 2;
                                c.T1 = 16380;
                            }
                            c.T3 = c.S2 + c.T1;
                            c.A0 = (uint)((int)c.S1 >> 4);
                            c.A0 = c.A0 & c.T8;
                            if ((int)c.A1 >= 0)
                            {
                                c.A0 = c.A0 + c.T0;
                            }
                            else
                            {
                                c.A0 = c.A0 + c.T0;
                                c.A1 = 0u - c.A1;
                            }
                            c.V0 = m.ReadU32(c.S4 + 932);
                            c.V0 = m.ReadU16(c.A0 + 12);
                            c.V1 = 0;
                            c.At = (uint)(c.V0 < c.A1 ? 1 : 0);
                            if (c.At == 0)
                            {
                                c.A0 = c.A0 + 16;
                            }
                            c.T0 = m.ReadU32(c.A0);
                            Gte.Write(8, c.V1);
                            m.WriteU32(c.S4 + 952, c.T9);
                            m.WriteU32(c.S4 + 956, c.S5);
                            Gte.Execute(0x4A780010u);
                            c.V0 = m.ReadU32(c.T4 + 20);
                            c.A2 = m.ReadU32(c.A0 + 4);
                            c.V1 = m.ReadU32(c.A0 + 8);
                            // Register 22 from 0x4A780010u is captured before registers 20–22 are
                            // replaced by the colours at +12, +16 and +20.
                            c.A3 = Gte.Read(22);
                            Gte.Write(20, c.S3);
                            Gte.Write(21, c.T6);
                            Gte.Write(22, c.V0);
                            Gte.Execute(0x4AF8002Au);
                            c.V0 = m.ReadU32(c.S4 + 924);
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                m.WriteU32(c.S4 + 960, c.T7);
                                m.WriteU32(c.S4 + 964, c.T5);
                                m.WriteU32(c.S4 + 968, c.S0);
                                m.WriteU32(c.S4 + 104, c.T2);
                                m.WriteU32(c.S4 + 936, c.T4);
                                m.WriteU32(c.S4 + 156, c.T3);
                                m.WriteU32(c.S4 + 160, c.A3);
                                m.WriteU32(c.S4 + 168, Gte.StoreWord(4));
                                m.WriteU32(c.S4 + 172, Gte.StoreWord(5));
                                m.WriteU32(c.S4 + 200, Gte.StoreWord(2));
                                m.WriteU32(c.S4 + 204, Gte.StoreWord(3));
                                m.WriteU32(c.S4 + 216, Gte.StoreWord(0));
                                m.WriteU32(c.S4 + 220, Gte.StoreWord(1));
                                m.WriteU32(c.S4 + 176, Gte.StoreWord(13));
                                m.WriteU32(c.S4 + 208, Gte.StoreWord(12));
                                m.WriteU32(c.S4 + 224, Gte.StoreWord(14));
                                m.WriteU32(c.S4 + 164, c.A2);
                                m.WriteWordLeft(c.S4 + 165, c.T0);
                                c.V0 = c.V1 >> 16;
                                m.WriteU16(c.S4 + 174, (ushort)(c.T0));
                                m.WriteU16(c.S4 + 190, (ushort)(c.A2));
                                m.WriteU16(c.S4 + 206, (ushort)(c.V1));
                                m.WriteU16(c.S4 + 222, (ushort)(c.V0));
                                // Corner colour words: +180 the captured register 22, +196
                                // register 20, +212 register 21, +228 register 22.
                                m.WriteU32(c.S4 + 180, c.A3);
                                m.WriteU32(c.S4 + 196, Gte.StoreWord(20));
                                m.WriteU32(c.S4 + 212, Gte.StoreWord(21));
                                m.WriteU32(c.S4 + 228, Gte.StoreWord(22));
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 168;
                                c.S2 = 528482304;
                                c.S3 = c.S2;
                                c.V0 = m.ReadU32(c.S3 + 104);
                                c.S2 = c.S2 | 232;
                                m.WriteU32(c.S2, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 184;
                                m.WriteU32(c.S2 + 4, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 200;
                                m.WriteU32(c.S2 + 8, c.V1);
                                c.V1 = 528482304;
                                c.V1 = c.V1 | 216;
                                m.WriteU32(c.S2 + 12, c.V1);
                                m.WriteU32(c.S3 + 904, c.V0);
                                m.WriteU32(c.S3 + 908, c.V0);
                                c.V0 = c.V0 << 8;
                                m.WriteWordLeft(c.S3 + 914, c.V0);
                                // Count byte 12 goes into the start header at +915.
                                c.S7 = 12;
                                m.WriteU8(c.S3 + 915, (byte)(c.S7));
                            shadedQuadSplit: ;
                                c.S1 = c.S2 + 16;
                                c.T0 = m.ReadU32(c.S2 + 0);
                                c.T1 = m.ReadU32(c.S2 + 4);
                                c.T2 = m.ReadU32(c.S2 + 8);
                                c.T3 = m.ReadU32(c.S2 + 12);
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 0));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 0));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 0));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.S1 + 16, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 0));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 32, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.S1 + 48, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 64, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.S2 + 16, (ushort)(c.V0));
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 2));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 2));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 2));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.S1 + 18, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 2));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 34, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.S1 + 50, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 66, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.S1 + 2, (ushort)(c.V0));
                                c.A2 = (uint)(short)(m.ReadU16(c.T0 + 4));
                                c.V1 = (uint)(short)(m.ReadU16(c.T1 + 4));
                                c.A1 = (uint)(short)(m.ReadU16(c.T2 + 4));
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.S1 + 20, (ushort)(c.V0));
                                c.A0 = (uint)(short)(m.ReadU16(c.T3 + 4));
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 36, (ushort)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.S1 + 52, (ushort)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.S1 + 68, (ushort)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.S1 + 4, (ushort)(c.V0));
                                // Colours: four midpoint colours from pairs of corners, stored in
                                // the +12 word of the records at +32 to +80. The centre colour at
                                // +28 is the mean of the first and third midpoint colours.
                                c.A2 = m.ReadU32(c.T0 + 12);
                                c.V0 = m.ReadU32(c.T1 + 12);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.A2 = c.A2 & c.At;
                                c.V1 = m.ReadU32(c.T2 + 12);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.V0 = c.V0 & c.At;
                                c.A1 = c.A2 + c.V0;
                                c.A1 = (uint)((int)c.A1 >> 1);
                                m.WriteU32(c.S1 + 28, c.A1);
                                c.A0 = m.ReadU32(c.T3 + 12);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.S1 + 44, c.V0);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.A0 = c.A0 & c.At;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                m.WriteU32(c.S1 + 60, c.V1);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.A1 = c.A1 & c.At;
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.S1 + 76, c.V0);
                                c.At = 16646144;
                                c.At = c.At | 65278;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.S1 + 12, c.V0);
                                Gte.LoadWord(0, m.ReadU32(c.S1 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.S1 + 4));
                                c.S5 = c.S1 + 80;
                                Gte.Execute(0x4A180001u);
                                c.A2 = m.ReadU8(c.T0 + 6);
                                c.V1 = m.ReadU8(c.T1 + 6);
                                c.A1 = m.ReadU8(c.T2 + 6);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.S1 + 22, (byte)(c.V0));
                                c.A0 = m.ReadU8(c.T3 + 6);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.S1 + 38, (byte)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.S1 + 54, (byte)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.S1 + 70, (byte)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.S1 + 6, (byte)(c.V0));
                                c.A2 = m.ReadU8(c.T0 + 7);
                                c.V1 = m.ReadU8(c.T1 + 7);
                                c.A1 = m.ReadU8(c.T2 + 7);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.S1 + 23, (byte)(c.V0));
                                c.A0 = m.ReadU8(c.T3 + 7);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.S1 + 39, (byte)(c.V0));
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.S1 + 55, (byte)(c.V0));
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.S1 + 71, (byte)(c.V0));
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.S1 + 7, (byte)(c.V0));
                                c.S0 = c.S2 + 24;
                                while (true)
                                {
                                    // Each pass calls the routine at 0x8007AF30 through the
                                    // dispatcher, with RA set to 0x80023180, before loading the
                                    // next midpoint. Otherwise the pass matches the texQuad
                                    // projection loop.
                                    c.RA = 0x80023180u;
                                    Dispatcher.Call(c, m, 0x8007AF30u);
                                    Gte.LoadWord(0, m.ReadU32(c.S0 + 8));
                                    Gte.LoadWord(1, m.ReadU32(c.S0 + 12));
                                    m.WriteU32(c.S0 + 0, Gte.StoreWord(14));
                                    Gte.Execute(0x4A180001u);
                                    c.S1 = c.S1 + 16;
                                    if (c.S1 == c.S5) break;
                                    c.S0 = c.S0 + 16;
                                    Irq.Poll(c, m);
                                }
                                c.S0 = c.S0 + 16;
                                c.A1 = m.ReadU32(c.S3 + 104);
                                c.T3 = m.ReadU8(c.S3 + 163);
                                c.T1 = m.ReadWordLeft(c.T1, c.S3 + 165);
                                c.T0 = m.ReadU32(c.S3 + 164);
                                c.T4 = 1996488704;
                                // T3 = byte +163 minus 8, written into byte +7 of kept fillers.
                                c.T3 = c.T3 - 8;
                                c.A0 = 3;
                                c.T2 = c.A0 - 1;
                                while (true)
                                {
                                    c.V1 = c.T2 & 3;
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.S2 + c.A0;
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 32;
                                    c.A3 = c.S2 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.S2 + c.V1;
                                    c.A0 = m.ReadU32(c.A0 + 0);
                                    c.A2 = m.ReadU32(c.V1 + 0);
                                    c.V1 = c.A1 + 40;
                                    Gte.LoadWord(12, m.ReadU32(c.A0 + 8));
                                    Gte.LoadWord(13, m.ReadU32(c.A3 + 8));
                                    Gte.LoadWord(14, m.ReadU32(c.A2 + 8));
                                    m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                    m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                    Gte.Execute(0x4B400006u);
                                    c.T1 = m.ReadWordRight(c.T1, c.A0 + 6);
                                    c.T0 = m.ReadWordRight(c.T0, c.A3 + 6);
                                    m.WriteU32(c.A1 + 12, c.T1);
                                    c.V0 = m.ReadWordRight(c.V0, c.A2 + 6);
                                    m.WriteU32(c.A1 + 24, c.T0);
                                    c.V1 = c.V1 - c.T4;
                                    m.WriteU32(c.A1 + 36, c.V0);
                                    m.WriteU32(c.A1 + 0, c.V1);
                                    c.V0 = Gte.Read(24);
                                    c.A0 = m.ReadU32(c.A0 + 12);
                                    if (c.V0 == 0)
                                    {
                                        m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                    }
                                    else
                                    {
                                        m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                        c.V1 = m.ReadU32(c.A3 + 12);
                                        m.WriteU32(c.A1 + 4, c.A0);
                                        c.V0 = m.ReadU32(c.A2 + 12);
                                        m.WriteU32(c.A1 + 16, c.V1);
                                        m.WriteU32(c.A1 + 28, c.V0);
                                        m.WriteU8(c.A1 + 7, (byte)(c.T3));
                                        m.WriteU32(c.S3 + 908, c.A1);
                                        c.A1 = c.A1 + 40;
                                    }
                                    c.A0 = c.T2;
                                    m.WriteU32(c.S3 + 104, c.A1);
                                    if ((int)c.A0 < 0) break;
                                    c.T2 = c.A0 - 1;
                                    Irq.Poll(c, m);
                                }
                                c.T2 = c.A0 - 1;
                                c.V1 = m.ReadU32(c.S3 + 104);
                                c.V0 = m.ReadU32(c.S3 + 108);
                                c.A0 = m.ReadU32(c.S3 + 904);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A3 = 3;
                                    goto shadedQuadSubStart;
                                }
                                c.A3 = 3;
                                m.WriteU32(c.S3 + 104, c.A0);
                                goto shadedQuadFlushDone;
                            shadedQuadPushCorners: ;
                                m.WriteU32(c.S2 + 0, c.T2);
                                m.WriteU32(c.S2 + 4, c.T1);
                                m.WriteU32(c.S2 + 8, c.T3);
                                m.WriteU32(c.S2 + 12, c.T0);
                                Irq.Poll(c, m);
                                goto shadedQuadSplit;
                            shadedQuadSubStart: ;
                                c.V0 = c.A3 - 1;
                            shadedQuadSubEdge: ;
                                c.A0 = c.V0 & 3;
                                c.V0 = c.A3 << 2;
                                c.V0 = c.S2 + c.V0;
                                c.T2 = m.ReadU32(c.V0);
                                c.V0 = c.A3 << 4;
                                c.V0 = c.V0 + 32;
                                c.T1 = c.S2 + c.V0;
                                c.T3 = c.S2 + 16;
                                c.V0 = c.A0 << 4;
                                c.V0 = c.V0 + 32;
                                c.T0 = c.S2 + c.V0;
                                c.A2 = m.ReadU32(c.S3 + 104);
                                Gte.LoadWord(12, m.ReadU32(c.T1 + 8));
                                Gte.LoadWord(13, m.ReadU32(c.T2 + 8));
                                Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                m.WriteU32(c.A2 + 20, Gte.StoreWord(12));
                                m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                Gte.Execute(0x4B400006u);
                                c.V0 = m.ReadU32(c.T2 + 12);
                                c.V1 = m.ReadU32(c.T1 + 12);
                                m.WriteU32(c.A2 + 4, c.V0);
                                c.A0 = m.ReadU32(c.T3 + 12);
                                m.WriteU32(c.A2 + 16, c.V1);
                                c.V0 = m.ReadU32(c.T0 + 12);
                                m.WriteU32(c.A2 + 40, c.A0);
                                m.WriteU32(c.A2 + 28, c.V0);
                                c.A1 = Gte.Read(24);
                                Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                c.V0 = m.ReadWordLeft(c.V0, c.S3 + 165);
                                c.V1 = m.ReadU32(c.S3 + 164);
                                Gte.Execute(0x4B400006u);
                                c.V0 = m.ReadWordRight(c.V0, c.T2 + 6);
                                c.V1 = m.ReadWordRight(c.V1, c.T1 + 6);
                                m.WriteU32(c.A2 + 12, c.V0);
                                c.A0 = m.ReadWordRight(c.A0, c.T3 + 6);
                                m.WriteU32(c.A2 + 24, c.V1);
                                c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                m.WriteU32(c.A2 + 48, c.A0);
                                m.WriteU32(c.A2 + 36, c.V0);
                                c.V0 = Gte.Read(24);
                                c.V1 = m.ReadU16(c.S3 + 916);
                                c.V0 = c.A1 - c.V0;
                                if ((int)c.V0 >= 0)
                                {
                                    m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                }
                                else
                                {
                                    m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                    c.V0 = 0u - c.V0;
                                }
                                // Split measure and rule are the same as in texQuad; pieces are 52
                                // bytes.
                                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                m.WriteU32(c.A2 + 44, Gte.StoreWord(14));
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.S3 + 808;
                                }
                                else
                                {
                                    // 1946157056 is 116 × 2^24, so the header gets count 12 above
                                    // the next 52-byte piece's address when its top byte is 128.
                                    // Byte +7 takes byte +163.
                                    c.V0 = c.S3 + 808;
                                    c.V1 = m.ReadU8(c.S3 + 163);
                                    c.V0 = c.A2 + 52;
                                    c.A0 = 1946157056;
                                    c.V0 = c.V0 - c.A0;
                                    m.WriteU32(c.A2 + 0, c.V0);
                                    m.WriteU8(c.A2 + 7, (byte)(c.V1));
                                    m.WriteU32(c.S3 + 908, c.A2);
                                    c.A2 = c.A2 + 52;
                                    m.WriteU32(c.S3 + 104, c.A2);
                                    c.A3 = c.A3 - 1;
                                    goto shadedQuadSubTest;
                                }
                                if (c.S2 == c.V0)
                                {
                                    c.V0 = c.A3 << 6;
                                }
                                else
                                {
                                    // The sub-quad number goes into the top two bits of byte +31.
                                    // Only a zero result pushes the corner-first order.
                                    c.V0 = c.A3 << 6;
                                    c.A0 = m.ReadU8(c.S2 + 31);
                                    c.V1 = c.A0 & 63;
                                    c.A0 = c.V1 | c.V0;
                                    m.WriteU8(c.S2 + 31, (byte)(c.A0));
                                    if (c.A0 == 0)
                                    {
                                        c.S2 = c.S2 + 96;
                                        Irq.Poll(c, m);
                                        goto shadedQuadPushCorners;
                                    }
                                    c.S2 = c.S2 + 96;
                                    m.WriteU32(c.S2 + 0, c.T0);
                                    m.WriteU32(c.S2 + 4, c.T2);
                                    m.WriteU32(c.S2 + 8, c.T1);
                                    m.WriteU32(c.S2 + 12, c.T3);
                                    Irq.Poll(c, m);
                                    goto shadedQuadSplit;
                                }
                            shadedQuadSubNext: ;
                                c.A3 = c.A3 - 1;
                            shadedQuadSubTest: ;
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = c.A3 - 1;
                                    Irq.Poll(c, m);
                                    goto shadedQuadSubEdge;
                                }
                                c.V0 = c.A3 - 1;
                                c.V0 = c.S3 + 232;
                                if (c.S2 != c.V0)
                                {
                                    // Pop reloads the parent's number from byte -65 and shifts it
                                    // down by 6.
                                    c.A3 = m.ReadU8(c.S2 - 65);
                                    c.S2 = c.S2 - 96;
                                    c.A3 = c.A3 >> 6;
                                    Irq.Poll(c, m);
                                    goto shadedQuadSubNext;
                                }
                                c.A2 = m.ReadU32(c.S3 + 104);
                                c.V0 = m.ReadU32(c.S3 + 108);
                                c.V1 = m.ReadU32(c.S3 + 904);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    m.WriteU32(c.S3 + 104, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.S3 + 156);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.S3 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                            shadedQuadFlushDone: ;
                                // Every parked value is reloaded from +936 to +968, as in texQuad.
                                c.T2 = m.ReadU32(c.S4 + 104);
                                c.A0 = m.ReadU32(c.S4 + 108);
                                c.T4 = m.ReadU32(c.S4 + 936);
                                c.T9 = m.ReadU32(c.S4 + 952);
                                c.S5 = m.ReadU32(c.S4 + 956);
                                c.T7 = m.ReadU32(c.S4 + 960);
                                c.T5 = m.ReadU32(c.S4 + 964);
                                c.S0 = m.ReadU32(c.S4 + 968);
                                c.V0 = (uint)(c.T2 < c.A0 ? 1 : 0);
                                if (c.V0 != 0) goto shadedQuadNext;
                                m.WriteU32(c.S4 + 104, c.T2);
                                goto shadedQuadEnd;
                            }
                            // A single 52-byte packet: lookup words at +12, +24 and +48, with word
                            // 2's top half in the low half of +36. Colours are +4 the captured
                            // register 22, +16 register 20, +28 register 22, +40 register 21.
                            // Screen words: +8 register 13, +20 saved register 12, +32 register
                            // 14, +44 register 12.
                            m.WriteU32(c.T2 + 12, c.T0);
                            m.WriteU32(c.T2 + 24, c.A2);
                            m.WriteU32(c.T2 + 48, c.V1);
                            m.WriteWordLeft(c.T2 + 37, c.V1);
                            c.A0 = m.ReadU32(c.S4 + 108);
                            m.WriteU32(c.T2 + 4, c.A3);
                            m.WriteU32(c.T2 + 16, Gte.StoreWord(20));
                            m.WriteU32(c.T2 + 40, Gte.StoreWord(21));
                            m.WriteU32(c.T2 + 28, Gte.StoreWord(22));
                            c.V1 = m.ReadU32(c.S4 + 192);
                            c.V0 = m.ReadWordLeft(c.V0, c.T3 + 2);
                            m.WriteU32(c.T2 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T2 + 20, c.V1);
                            m.WriteU32(c.T2 + 32, Gte.StoreWord(14));
                            m.WriteU32(c.T2 + 44, Gte.StoreWord(12));
                            // 201326592 is 12 × 2^24: count 12 above the old head.
                            c.V1 = 201326592;
                            c.V0 = c.V0 >> 8;
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.T2 + 0, c.V0);
                            c.V0 = c.T2 << 8;
                            m.WriteWordLeft(c.T3 + 2, c.V0);
                            c.V0 = (uint)(c.A0 < c.T2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.T2 = c.T2 + 52;
                                break;
                            }
                            c.T2 = c.T2 + 52;
                        }
                    }
                }
            shadedQuadNext: ;
                c.V0 = m.ReadU32(c.S4 + 940);
                // Advance one 24-byte record and compare with the end address kept at +940.
                c.T4 = c.T4 + 24;
                if (c.T4 == c.V0) break;
                Irq.Poll(c, m);
            }
            m.WriteU32(c.S4 + 104, c.T2);
        }
    shadedQuadEnd: ;
        // Restores RA and S7–S0 from the frame slots filled on entry, then releases the 56 bytes.
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }
}
