/*
 * Turns eight lists of records, found through a header at c.A0, into packets in a shared output
 * area at the fixed base address 528482304. For each list, a count halfword at S0+48..62 and an
 * array pointer at S0+4..32 drive a loop that looks up vertex entries in the table whose address
 * header word 0 copies to base+112. Each loop feeds the entries to Gte, drops records by sign and
 * flag tests, and appends a packet at the write pointer base+104, linking it into a slot of the
 * table at base+100 picked by a depth index. A list stops early once a packet starts above the
 * limit at base+108. The last four lists split records whose Gte result is larger than the
 * halfword threshold at base+916, using staging records at base+168 and a stack of 96-byte frames
 * from base+232 to base+808.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Interrupts;
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the header address in c.A0 and returns no value; every result is written to memory
        /// through m. S0, S1 and S2 are saved in a 16-byte stack area and restored before the
        /// single return. S0 holds the header address for the whole method, S1 holds the array end
        /// of the fifth and seventh lists, and S2 holds the byte written to base+915 by the split
        /// code. A0–A3, T0–T9, V0, V1 and At are overwritten without being saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80019B58(CpuContext c, IMemory m)
        {
            // The 16 bytes hold S0 at SP, S1 at SP+4 and S2 at SP+8. The same offsets are read
            // back under L_Sec8Done, so this layout and the final SP adjustment must change
            // together.
            c.SP = c.SP - 16;
            m.WriteU32(c.SP, c.S0);
            // S0 keeps the header address from here on because c.A0 becomes scratch in the first
            // loop. Every list reads its count and its array pointer at fixed offsets from S0.
            c.S0 = c.A0;
            m.WriteU32(c.SP + 8, c.S2);
            m.WriteU32(c.SP + 4, c.S1);
            // Header word 0 is stored at base+112. Every record loop reloads base+112 at the top
            // of each pass and adds 8-byte-scaled indices to it, so this word is the start of the
            // vertex table for all eight lists.
            c.V0 = m.ReadU32(c.S0);
            // 528482304 is the base address that every list rebuilds in a T register. Offsets used
            // in this method: +100 slot table address, +104 write pointer, +108 limit, +112 vertex
            // table, +152 shift for the slot index, +156 to +228 split staging, +232 to +903 frame
            // stack, +904 and +908 first and last split packet, +912 to +915 split header, +916
            // split threshold, +936 resume record pointer, +940 array end for the sixth and eighth
            // lists.
            c.At = 528482304;
            m.WriteU32(c.At + 112, c.V0);
            // First list: count at S0+48 (zero-extended halfword), array at S0+4, 12-byte records
            // with three vertices each, 20-byte packets. A zero count skips the loop, so base+104
            // is neither read nor written for this list.
            c.V1 = (ushort)m.ReadU16(c.S0 + 48);
            c.T2 = m.ReadU32(c.S0 + 4);
            if (c.V1 == 0)
            {
                c.T4 = 528482304;
            }
            else
            {
                c.T4 = 528482304;
                // The write pointer lives in T0 for the whole loop and is stored back to base+104
                // only after the loop ends or breaks. Nothing inside the loop reads base+104, so
                // T0 is the only current copy until then.
                c.T0 = m.ReadU32(c.T4 + 104);
                // End address = array + count*12, built as ((count<<1)+count)<<2. For count 5:
                // 10+5 = 15, and 15<<2 = 60, so the loop stops when T2 reaches array+60. The body
                // runs at least once because a zero count never gets here. The exit test is an
                // equality, so the stride must land exactly on T5.
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.T5 = (uint)(c.T2 + c.V0);
                L_80019BD8:
                c.V1 = m.ReadU32(c.T4 + 112);
                // Record layout: word 0 (T1) packs three 10-bit vertex indices in bits 0–9, 10–19
                // and 20–29. Bit 30 selects the largest or smallest depth candidate, and bit 31
                // widens the drop test. The word at +8 is written to Gte slot 6 after the first
                // command.
                c.T1 = m.ReadU32(c.T2);
                c.T3 = m.ReadU32(c.T2 + 4);
                // (T1<<3)&8184 turns bits 0–9 into a byte offset of index*8, because 8184 is
                // 1023*8 and each vertex entry is two words. Index 5 gives offset 40, so the
                // entry's words are read from table+40 and table+44.
                c.V0 = (uint)(c.T1 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                // The arithmetic shift by 7 moves bits 10–19 to bits 3–12. The mask removes both
                // the lower bits and any copied sign bits, so the signed cast never changes the
                // offset. A word with index 3 in bits 10–19 (value 3072) gives 3072>>7 = 24, the
                // entry at table+24.
                c.V0 = (uint)((int)c.T1 >> 7);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A0 = m.ReadU32(c.V0);
                c.A1 = m.ReadU32(c.V0 + 4);
                // A shift by 17 does the same for bits 20–29. Bits 30 and 31 fall outside the
                // mask. A word whose only set bits are 2<<20 yields offset 16.
                c.V0 = (uint)((int)c.T1 >> 17);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 4);
                // Vertex entries go to Gte slot pairs in this order: first index to slots 0 and 1,
                // second index to 4 and 5, third index to 2 and 3. So slot numbers do not follow
                // index order. The third, fifth and seventh lists use the same order; the even
                // lists load differently.
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                // First Gte command over the three loaded vertices. After it, the code uses
                // control value 31 (its sign drops the record), slots 17, 18 and 19 (one depth
                // candidate per vertex) and, after the second command, slot 24.
                Gte.Execute(1244135472);
                // The record's word at +8 enters slot 6 between the two commands. It is therefore
                // present for the second command and the later one, but not for the first.
                c.V0 = m.ReadU32(c.T2 + 8);
                Gte.Write(6, c.V0);
                // Control value 31 is read here, before the second command, so its sign reflects
                // the first command only.
                c.V0 = Gte.ReadControl(31);
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.A2 = Gte.Read(19);
                Gte.Execute(1262485510);
                c.V1 = Gte.Read(24);
                // A negative control value, taken as a signed int, drops the record: no packet is
                // written, the write pointer is unchanged and control goes straight to the stride
                // step.
                if ((int)c.V0 < 0)
                {
                    c.A0 = (uint)(c.V1 & c.T1);
                }
                else
                {
                    c.A0 = (uint)(c.V1 & c.T1);
                    // The record is kept only if slot 24 is non-zero and slot 24 and word 0 are
                    // not both negative. Example: slot 24 = −5 is kept when bit 31 of word 0 is
                    // clear and dropped when it is set. Slot 24 = 0 is dropped in both cases.
                    if ((c.V1 != 0) && ((int)c.A0 >= 0))
                    {
                        c.V0 = m.ReadU32(c.T4 + 932);
                        c.V0 = 1024;
                        c.V0 = (uint)(c.T3 & c.V0);
                        c.V0 = 0;
                        // Slot 8 is set to zero just before this command. The packet's +4 word is
                        // taken from StoreWord(22) once the command has run.
                        Gte.Write(8, c.V0);
                        Gte.Execute(1249378320);
                        c.V1 = m.ReadU32(c.T4 + 152);
                        // V0 becomes bit 30 of word 0, either 0 or 1. It chooses between smallest
                        // and largest candidate below and also decides whether 96 is added to the
                        // slot index.
                        c.V0 = (uint)(c.T1 >> 30);
                        c.V0 = (uint)(c.V0 & 1);
                        c.A0 = m.ReadU32(c.T4 + 100);
                        // Picks one of the three slot 17–19 values using signed compares. With V0
                        // = 0 the pair of compares keeps the smallest: A1 is replaced whenever it
                        // is not below the other value. With V0 = 1 it keeps the largest. Example:
                        // candidates 300, 120 and 450 give 120 when bit 30 is clear and 450 when
                        // it is set.
                        c.At = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                        if (c.At == c.V0)
                        {
                            c.A1 = c.A2;
                        }
                        c.At = ((int)c.A1 < (int)c.A3) ? 1u : 0u;
                        if (c.At != c.V0)
                        {
                            c.A1 = c.A1;
                        }
                        else
                        {
                            c.A1 = c.A1;
                            c.A1 = c.A3;
                        }
                        // Slot index: the chosen value is shifted left by the low 5 bits of
                        // base+152, then logically right by 13. 96 is added when bit 30 is set,
                        // because 0−1 masked with 96 is 96. Example: value 2000 with shift 3 gives
                        // 16000, and 16000>>13 = 1; with bit 30 set the index is 97. The logical
                        // shift leaves at most 19 bits, so the index is never negative.
                        c.A1 = (uint)(c.A1 << ((int)c.V1 & 31));
                        c.A1 = (uint)(c.A1 >> 13);
                        c.V0 = (uint)(0 - c.V0);
                        c.V0 = (uint)(c.V0 & 96);
                        c.A1 = (uint)(c.A1 + c.V0);
                        // Indexes of 4096 and above are clamped to 4095, stored already scaled as
                        // 16380 = 4095*4; smaller ones are scaled by 4. Example: value 40000 with
                        // shift 12 gives 163840000>>13 = 20000, which is clamped to byte offset
                        // 16380. Index 97 becomes offset 388.
                        c.A2 = ((int)c.A1 < 4096) ? 1u : 0u;
                        if (c.A2 != 0)
                        {
                            c.A1 = (uint)(c.A1 << 2);
                        }
                        else
                        {
                            c.A1 = (uint)(c.A1 << 2);
                            c.A1 = 16380;
                        }
                        // A2 is the address of the chosen slot: the table address stored at
                        // base+100 plus the scaled index.
                        c.A2 = (uint)(c.A0 + c.A1);
                        c.V1 = m.ReadU32(c.T4 + 108);
                        // Reads the slot's current link with the left-part access at slot+2 before
                        // the slot is overwritten. This old link is later copied into the new
                        // packet, so the packet is placed in front of whatever the slot led to.
                        c.A0 = m.ReadWordLeft(c.A0, c.A2 + 2);
                        // Packet layout for this list, 20 bytes: +0..+2 link, +3 length byte, +4
                        // StoreWord(22), +8 StoreWord(12), +12 StoreWord(14), +16 StoreWord(13).
                        // StoreWord(13) and StoreWord(14) appear in swapped order relative to
                        // their numbers.
                        m.WriteU32(c.T0 + 4, Gte.StoreWord(22));
                        c.V0 = (uint)(c.T0 << 8);
                        // The slot now refers to this packet: the packet address shifted up by 8
                        // is written with the left-part access at slot+2, matching the read above.
                        m.WriteWordLeft(c.A2 + 2, c.V0);
                        m.WriteU32(c.T0 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T0 + 16, Gte.StoreWord(13));
                        m.WriteU32(c.T0 + 12, Gte.StoreWord(14));
                        c.V0 = 4;
                        // Byte +3 holds the number of words after the 4-byte header; a 20-byte
                        // packet has 4. The other lists follow the same rule with 5, 6, 7, 8, 9
                        // and 12 for packets of 24, 28, 32, 36, 40 and 52 bytes.
                        m.WriteU8(c.T0 + 3, (byte)c.V0);
                        // The limit test compares base+108 with this packet's start, not its end,
                        // and the packet is fully written before the test acts. So the last packet
                        // written can start above base+108, and memory past the limit receives it.
                        c.V0 = (c.V1 < c.T0) ? 1u : 0u;
                        m.WriteWordLeft(c.T0 + 2, c.A0);
                        if (c.V0 != 0)
                        {
                            // On the limit break the pointer is still advanced past the packet
                            // just written. That packet stays in the output, and the stored
                            // pointer accounts for it.
                            c.T0 = c.T0 + 20;
                            goto L_80019D98_break;
                        }
                        c.T0 = c.T0 + 20;
                    }
                }
                // Stride 12 matches the end computed from count*12. Changing the record size means
                // changing both, or the equality test never meets T5.
                c.T2 = c.T2 + 12;
                if (c.T2 != c.T5)
                {
                    // Irq.Poll is called on every backward jump in this method, so every loop
                    // makes one call per pass before repeating.
                    Irq.Poll(c, m);
                    goto L_80019BD8;
                }
                // Both the normal end of the loop and the limit break arrive here, so base+104
                // always holds the final pointer before the second list reads it.
                L_80019D98_break:
                m.WriteU32(c.T4 + 104, c.T0);
            }
            // Second list: count at S0+50, array at S0+8, 12-byte records with four vertices
            // (three indices in word 0, a fourth in bits 0–9 of word 4), 24-byte packets. As
            // before, a zero count skips everything and leaves base+104 alone.
            c.V1 = (ushort)m.ReadU16(c.S0 + 50);
            c.T5 = m.ReadU32(c.S0 + 8);
            if (c.V1 == 0)
            {
                c.T6 = 528482304;
            }
            else
            {
                c.T6 = 528482304;
                // The write pointer is kept in T3 for this loop because T0 carries the fourth
                // vertex's first word below.
                c.T3 = m.ReadU32(c.T6 + 104);
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                // End = array + count*12, the same formula as the first list. Count 2 gives
                // array+24.
                c.T8 = (uint)(c.T5 + c.V0);
                L_80019DBC:
                c.V1 = m.ReadU32(c.T6 + 112);
                // T4 is word 0 (three indices, bit 30 pick, bit 31 drop mode) and T7 is word 4,
                // whose bits 0–9 index the fourth vertex.
                c.T4 = m.ReadU32(c.T5);
                c.T7 = m.ReadU32(c.T5 + 4);
                c.V0 = (uint)(c.T4 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.T1 = m.ReadU32(c.V0);
                c.T2 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T4 >> 7);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T4 >> 17);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A0 = m.ReadU32(c.V0);
                c.A1 = m.ReadU32(c.V0 + 4);
                // The fourth vertex's offset comes from word 4 bits 0–9 with the same scaling;
                // index 7 gives table+56.
                c.V0 = (uint)(c.T7 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.T0 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 4);
                // Load order for the even lists: bits 0–9 go to slots 4 and 5, bits 10–19 to slots
                // 0 and 1, and bits 20–29 to slots 2 and 3.
                Gte.Write(4, c.T1);
                Gte.Write(5, c.T2);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(2, c.A0);
                Gte.Write(3, c.A1);
                Gte.Execute(1244135472);
                // Control value 31 of the three-vertex command is kept in V1 so that it can be
                // ORed with the control value of the single-vertex command that follows.
                c.V1 = Gte.ReadControl(31);
                // StoreWord(12) from the first command is saved at base+192, because the
                // single-vertex command runs before the packet is written. The saved word is
                // copied into packet +12 later.
                m.WriteU32(c.T6 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.T1 = Gte.Read(18);
                c.T2 = Gte.Read(19);
                Gte.Execute(1262485510);
                // Slots 0 and 1 are reloaded with the fourth vertex only after slot 24 and slots
                // 17–19 have been copied into registers, so the earlier results are kept.
                Gte.Write(0, c.T0);
                Gte.Write(1, c.V0);
                c.A0 = Gte.Read(24);
                // Single-vertex command for the fourth vertex. Its control value 31 and its slot
                // 19 value (T0, a fourth depth candidate) are read next, and the command after
                // that yields the second slot 24 value in A2.
                Gte.Execute(1243086849);
                c.V0 = Gte.ReadControl(31);
                c.T0 = Gte.Read(19);
                Gte.Execute(1262485510);
                c.A2 = Gte.Read(24);
                // OR of both control values: if either one is negative, the record is dropped.
                c.V0 = (uint)(c.V1 | c.V0);
                if ((int)c.V0 >= 0)
                {
                    // A0 becomes the negated first slot 24 value. If both it and A2 are zero, the
                    // record is dropped.
                    c.A0 = (uint)(0 - c.A0);
                    c.A3 = c.A0 - 1;
                    c.V0 = (uint)(c.A0 | c.A2);
                    if (c.V0 == 0)
                    {
                        c.V1 = c.A2 - 1;
                    }
                    else
                    {
                        c.V1 = c.A2 - 1;
                        // Drop test with a = first and b = second slot 24 value: (−a−1) & (b−1) &
                        // word0 is negative only when a ≥ 0, b ≤ 0 and bit 31 of word 0 is set.
                        // Example: a = 3, b = −2 is dropped with bit 31 set and kept with it
                        // clear. With a = −4 the record is kept whatever b is.
                        c.V0 = (uint)(c.A3 & c.V1);
                        c.V0 = (uint)(c.V0 & c.T4);
                        if ((int)c.V0 >= 0)
                        {
                            c.V1 = (uint)(c.T4 >> 30);
                            c.V1 = (uint)(c.V1 & 1);
                            // Same smallest-or-largest pick as the first list, now over four
                            // candidates: slots 17, 18 and 19 of the first command and slot 19 of
                            // the single-vertex command. Example with bit 30 clear: 500, 410, 620
                            // and 390 give 390.
                            c.At = ((int)c.A1 < (int)c.T1) ? 1u : 0u;
                            if (c.At == c.V1)
                            {
                                c.A1 = c.T1;
                            }
                            c.At = ((int)c.A1 < (int)c.T2) ? 1u : 0u;
                            if (c.At == c.V1)
                            {
                                c.A1 = c.T2;
                            }
                            c.At = ((int)c.A1 < (int)c.T0) ? 1u : 0u;
                            if (c.At != c.V1)
                            {
                                c.A1 = c.A1;
                            }
                            else
                            {
                                c.A1 = c.A1;
                                c.A1 = c.T0;
                            }
                            // The slot index math matches the first list: base+152 supplies the
                            // shift and base+100 the slot table address.
                            c.V0 = m.ReadU32(c.T6 + 152);
                            c.A0 = m.ReadU32(c.T6 + 100);
                            c.A1 = (uint)(c.A1 << ((int)c.V0 & 31));
                            c.A1 = (uint)(c.A1 >> 13);
                            c.V1 = (uint)(0 - c.V1);
                            c.V1 = (uint)(c.V1 & 96);
                            c.A1 = (uint)(c.A1 + c.V1);
                            c.A2 = ((int)c.A1 < 4096) ? 1u : 0u;
                            if (c.A2 != 0)
                            {
                                c.A1 = (uint)(c.A1 << 2);
                            }
                            else
                            {
                                c.A1 = (uint)(c.A1 << 2);
                                c.A1 = 16380;
                            }
                            c.A2 = (uint)(c.A0 + c.A1);
                            // Unlike the first list, the record's word at +8 goes into slot 6 only
                            // now, after the depth pick. The zeroed slot 8 and the same command
                            // follow, and Read(22) becomes packet +4.
                            c.V1 = m.ReadU32(c.T5 + 8);
                            c.V0 = m.ReadU32(c.T6 + 932);
                            c.V0 = 1024;
                            c.V0 = (uint)(c.T7 & c.V0);
                            c.V0 = 0;
                            Gte.Write(6, c.V1);
                            Gte.Write(8, c.V0);
                            Gte.Execute(1249378320);
                            c.V1 = Gte.Read(22);
                            c.A0 = m.ReadU32(c.T6 + 108);
                            m.WriteU32(c.T3 + 4, c.V1);
                            c.V1 = m.ReadU32(c.T6 + 192);
                            // The slot's old link is read before the packet header is built from
                            // it.
                            c.V0 = m.ReadWordLeft(c.V0, c.A2 + 2);
                            // 24-byte packet: +4 slot 22 result, +8 StoreWord(13), +12 the value
                            // saved at base+192, +16 StoreWord(14), +20 StoreWord(12) from the
                            // single-vertex command.
                            m.WriteU32(c.T3 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T3 + 12, c.V1);
                            m.WriteU32(c.T3 + 16, Gte.StoreWord(14));
                            m.WriteU32(c.T3 + 20, Gte.StoreWord(12));
                            // The header word is the old link shifted down by 8 with 83886080 ORed
                            // in. That constant has zero low 24 bits and 5 in the top byte, so
                            // byte +3 becomes 5, the word count after the header of a 24-byte
                            // packet.
                            c.V1 = 83886080;
                            c.V0 = (uint)(c.V0 >> 8);
                            c.V0 = (uint)(c.V0 | c.V1);
                            m.WriteU32(c.T3, c.V0);
                            c.V0 = (uint)(c.T3 << 8);
                            // The slot now refers to this packet; the header written just above
                            // already carries the previous link.
                            m.WriteWordLeft(c.A2 + 2, c.V0);
                            // Same limit rule as the first list: the test sees the start of a
                            // packet that is already written.
                            c.V0 = (c.A0 < c.T3) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.T3 = c.T3 + 24;
                                goto L_8001A048_break;
                            }
                            c.T3 = c.T3 + 24;
                        }
                    }
                }
                // Stride 12; T8 is the end computed from count*12.
                c.T5 = c.T5 + 12;
                if (c.T5 != c.T8)
                {
                    Irq.Poll(c, m);
                    goto L_80019DBC;
                }
                // Both exits store the final pointer for the next list.
                L_8001A048_break:
                m.WriteU32(c.T6 + 104, c.T3);
            }
            // Third list: count at S0+52, array at S0+12, 20-byte records of three vertices plus
            // three per-vertex words at +8, +12 and +16, 28-byte packets.
            c.V1 = (ushort)m.ReadU16(c.S0 + 52);
            c.T2 = m.ReadU32(c.S0 + 12);
            if (c.V1 == 0)
            {
                c.T3 = 528482304;
            }
            else
            {
                c.T3 = 528482304;
                c.T0 = m.ReadU32(c.T3 + 104);
                // End = array + count*20, built as ((count<<2)+count)<<2. For count 3: 12+3 = 15,
                // and 15<<2 = 60.
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.T5 = (uint)(c.T2 + c.V0);
                L_8001A0B0:
                c.V1 = m.ReadU32(c.T3 + 112);
                c.T1 = m.ReadU32(c.T2);
                c.T4 = m.ReadU32(c.T2 + 4);
                c.V0 = (uint)(c.T1 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T1 >> 7);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A0 = m.ReadU32(c.V0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T1 >> 17);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 4);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(4, c.A0);
                Gte.Write(5, c.A1);
                Gte.Write(2, c.V1);
                Gte.Write(3, c.V0);
                Gte.Execute(1244135472);
                // The three per-vertex words go to slots 20, 21 and 22, and the first also goes to
                // slot 6 as in the first list. StoreWord(20), (21) and (22) after the later
                // command become packet words +4, +12 and +20.
                c.V0 = m.ReadU32(c.T2 + 8);
                c.V1 = m.ReadU32(c.T2 + 12);
                c.A0 = m.ReadU32(c.T2 + 16);
                Gte.Write(6, c.V0);
                Gte.Write(20, c.V0);
                Gte.Write(21, c.V1);
                Gte.Write(22, c.A0);
                c.V0 = Gte.ReadControl(31);
                c.A1 = Gte.Read(17);
                c.A3 = Gte.Read(18);
                c.A2 = Gte.Read(19);
                Gte.Execute(1262485510);
                c.V1 = Gte.Read(24);
                if ((int)c.V0 < 0)
                {
                    c.A0 = (uint)(c.V1 & c.T1);
                }
                else
                {
                    c.A0 = (uint)(c.V1 & c.T1);
                    if ((c.V1 != 0) && ((int)c.A0 >= 0))
                    {
                        c.V0 = m.ReadU32(c.T3 + 932);
                        c.V0 = 1024;
                        c.V0 = (uint)(c.T4 & c.V0);
                        c.V0 = 0;
                        Gte.Write(8, c.V0);
                        // This command differs from the one used by the first two lists. The depth
                        // pick, slot index and link steps after it are the same as in the first
                        // list.
                        Gte.Execute(1257766954);
                        c.V1 = m.ReadU32(c.T3 + 152);
                        c.V0 = (uint)(c.T1 >> 30);
                        c.V0 = (uint)(c.V0 & 1);
                        c.A0 = m.ReadU32(c.T3 + 100);
                        c.At = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                        if (c.At == c.V0)
                        {
                            c.A1 = c.A2;
                        }
                        c.At = ((int)c.A1 < (int)c.A3) ? 1u : 0u;
                        if (c.At != c.V0)
                        {
                            c.A1 = c.A1;
                        }
                        else
                        {
                            c.A1 = c.A1;
                            c.A1 = c.A3;
                        }
                        c.A1 = (uint)(c.A1 << ((int)c.V1 & 31));
                        c.A1 = (uint)(c.A1 >> 13);
                        c.V0 = (uint)(0 - c.V0);
                        c.V0 = (uint)(c.V0 & 96);
                        c.A1 = (uint)(c.A1 + c.V0);
                        c.A2 = ((int)c.A1 < 4096) ? 1u : 0u;
                        if (c.A2 != 0)
                        {
                            c.A1 = (uint)(c.A1 << 2);
                        }
                        else
                        {
                            c.A1 = (uint)(c.A1 << 2);
                            c.A1 = 16380;
                        }
                        c.A2 = (uint)(c.A0 + c.A1);
                        c.V1 = m.ReadU32(c.T3 + 108);
                        c.A0 = m.ReadWordLeft(c.A0, c.A2 + 2);
                        // 28-byte packet: +4, +12 and +20 hold StoreWord(20), (21) and (22); +8,
                        // +24 and +16 hold StoreWord(12), (13) and (14).
                        m.WriteU32(c.T0 + 4, Gte.StoreWord(20));
                        m.WriteU32(c.T0 + 12, Gte.StoreWord(21));
                        m.WriteU32(c.T0 + 20, Gte.StoreWord(22));
                        c.V0 = (uint)(c.T0 << 8);
                        m.WriteWordLeft(c.A2 + 2, c.V0);
                        m.WriteU32(c.T0 + 8, Gte.StoreWord(12));
                        m.WriteU32(c.T0 + 24, Gte.StoreWord(13));
                        m.WriteU32(c.T0 + 16, Gte.StoreWord(14));
                        // Six words follow the header in a 28-byte packet.
                        c.V0 = 6;
                        m.WriteU8(c.T0 + 3, (byte)c.V0);
                        c.V0 = (c.V1 < c.T0) ? 1u : 0u;
                        m.WriteWordLeft(c.T0 + 2, c.A0);
                        if (c.V0 != 0)
                        {
                            c.T0 = c.T0 + 28;
                            goto L_8001A268_break;
                        }
                        c.T0 = c.T0 + 28;
                    }
                }
                // Stride 20, matching the end computed from count*20.
                c.T2 = c.T2 + 20;
                if (c.T2 != c.T5)
                {
                    Irq.Poll(c, m);
                    goto L_8001A0B0;
                }
                // Both exits store the final pointer.
                L_8001A268_break:
                m.WriteU32(c.T3 + 104, c.T0);
            }
            // Fourth list: count at S0+54, array at S0+16, 24-byte records with four vertices
            // indexed as in the second list and four per-vertex words at +8, +12, +16 and +20,
            // 36-byte packets.
            c.V1 = (ushort)m.ReadU16(c.S0 + 54);
            c.T5 = m.ReadU32(c.S0 + 16);
            if (c.V1 == 0)
            {
                c.T6 = 528482304;
            }
            else
            {
                c.T6 = 528482304;
                c.T3 = m.ReadU32(c.T6 + 104);
                // End = array + count*24, built as ((count<<1)+count)<<3. For count 4: 12<<3 = 96.
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 3);
                c.T8 = (uint)(c.T5 + c.V0);
                L_8001A2AC:
                c.V1 = m.ReadU32(c.T6 + 112);
                c.T4 = m.ReadU32(c.T5);
                c.T7 = m.ReadU32(c.T5 + 4);
                c.V0 = (uint)(c.T4 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.T1 = m.ReadU32(c.V0);
                c.T2 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T4 >> 7);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A2 = m.ReadU32(c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)((int)c.T4 >> 17);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A0 = m.ReadU32(c.V0);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.V0 = (uint)(c.T7 << 3);
                c.V0 = (uint)(c.V0 & 8184);
                c.V0 = (uint)(c.V0 + c.V1);
                c.T0 = m.ReadU32(c.V0);
                c.V0 = m.ReadU32(c.V0 + 4);
                Gte.Write(4, c.T1);
                Gte.Write(5, c.T2);
                Gte.Write(0, c.A2);
                Gte.Write(1, c.A3);
                Gte.Write(2, c.A0);
                Gte.Write(3, c.A1);
                Gte.Execute(1244135472);
                c.V1 = Gte.ReadControl(31);
                m.WriteU32(c.T6 + 192, Gte.StoreWord(12));
                c.A1 = Gte.Read(17);
                c.T1 = Gte.Read(18);
                c.T2 = Gte.Read(19);
                Gte.Execute(1262485510);
                Gte.Write(0, c.T0);
                Gte.Write(1, c.V0);
                c.A0 = Gte.Read(24);
                Gte.Execute(1243086849);
                c.V0 = Gte.ReadControl(31);
                c.T0 = Gte.Read(19);
                Gte.Execute(1262485510);
                c.A2 = Gte.Read(24);
                c.V0 = (uint)(c.V1 | c.V0);
                if ((int)c.V0 >= 0)
                {
                    c.A0 = (uint)(0 - c.A0);
                    c.A3 = c.A0 - 1;
                    c.V0 = (uint)(c.A0 | c.A2);
                    if (c.V0 == 0)
                    {
                        c.V1 = c.A2 - 1;
                    }
                    else
                    {
                        c.V1 = c.A2 - 1;
                        c.V0 = (uint)(c.A3 & c.V1);
                        c.V0 = (uint)(c.V0 & c.T4);
                        if ((int)c.V0 >= 0)
                        {
                            c.V1 = (uint)(c.T4 >> 30);
                            c.V1 = (uint)(c.V1 & 1);
                            c.At = ((int)c.A1 < (int)c.T1) ? 1u : 0u;
                            if (c.At == c.V1)
                            {
                                c.A1 = c.T1;
                            }
                            c.At = ((int)c.A1 < (int)c.T2) ? 1u : 0u;
                            if (c.At == c.V1)
                            {
                                c.A1 = c.T2;
                            }
                            c.At = ((int)c.A1 < (int)c.T0) ? 1u : 0u;
                            if (c.At != c.V1)
                            {
                                c.A1 = c.A1;
                            }
                            else
                            {
                                c.A1 = c.A1;
                                c.A1 = c.T0;
                            }
                            c.V0 = m.ReadU32(c.T6 + 152);
                            c.A0 = m.ReadU32(c.T6 + 100);
                            c.A1 = (uint)(c.A1 << ((int)c.V0 & 31));
                            c.A1 = (uint)(c.A1 >> 13);
                            c.V1 = (uint)(0 - c.V1);
                            c.V1 = (uint)(c.V1 & 96);
                            c.A1 = (uint)(c.A1 + c.V1);
                            c.A3 = ((int)c.A1 < 4096) ? 1u : 0u;
                            if (c.A3 != 0)
                            {
                                c.A1 = (uint)(c.A1 << 2);
                            }
                            else
                            {
                                c.A1 = (uint)(c.A1 << 2);
                                c.A1 = 16380;
                            }
                            c.A3 = (uint)(c.A0 + c.A1);
                            // The word at +8 goes through slot 6 and the first command, and its
                            // result is read as slot 22. The words at +12, +16 and +20 go to slots
                            // 20–22 for the second command, so four per-vertex results end up in
                            // the packet.
                            c.A2 = m.ReadU32(c.T5 + 8);
                            c.V1 = m.ReadU32(c.T5 + 12);
                            c.A0 = m.ReadU32(c.T5 + 16);
                            c.A1 = m.ReadU32(c.T5 + 20);
                            c.V0 = m.ReadU32(c.T6 + 932);
                            c.V0 = 1024;
                            c.V0 = (uint)(c.T7 & c.V0);
                            c.V0 = 0;
                            Gte.Write(6, c.A2);
                            Gte.Write(8, c.V0);
                            Gte.Execute(1249378320);
                            c.A2 = Gte.Read(22);
                            Gte.Write(20, c.V1);
                            Gte.Write(21, c.A0);
                            Gte.Write(22, c.A1);
                            Gte.Execute(1257766954);
                            c.A0 = m.ReadU32(c.T6 + 108);
                            // 36-byte packet: +4 slot 22 result, +12, +28 and +20 StoreWord(20),
                            // (21) and (22), +8 StoreWord(13), +16 the value saved at base+192,
                            // +24 StoreWord(14), +32 StoreWord(12).
                            m.WriteU32(c.T3 + 4, c.A2);
                            m.WriteU32(c.T3 + 12, Gte.StoreWord(20));
                            m.WriteU32(c.T3 + 28, Gte.StoreWord(21));
                            m.WriteU32(c.T3 + 20, Gte.StoreWord(22));
                            c.V1 = m.ReadU32(c.T6 + 192);
                            c.V0 = m.ReadWordLeft(c.V0, c.A3 + 2);
                            m.WriteU32(c.T3 + 8, Gte.StoreWord(13));
                            m.WriteU32(c.T3 + 16, c.V1);
                            m.WriteU32(c.T3 + 24, Gte.StoreWord(14));
                            m.WriteU32(c.T3 + 32, Gte.StoreWord(12));
                            // 134217728 has zero low 24 bits and 8 in the top byte, so the
                            // header's byte +3 is 8: eight words follow it in a 36-byte packet.
                            c.V1 = 134217728;
                            c.V0 = (uint)(c.V0 >> 8);
                            c.V0 = (uint)(c.V0 | c.V1);
                            m.WriteU32(c.T3, c.V0);
                            c.V0 = (uint)(c.T3 << 8);
                            m.WriteWordLeft(c.A3 + 2, c.V0);
                            c.V0 = (c.A0 < c.T3) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.T3 = c.T3 + 36;
                                goto L_8001A5A4_break;
                            }
                            c.T3 = c.T3 + 36;
                        }
                    }
                }
                // Stride 24 matches count*24.
                c.T5 = c.T5 + 24;
                if (c.T5 != c.T8)
                {
                    Irq.Poll(c, m);
                    goto L_8001A2AC;
                }
                // Both exits store the final pointer.
                L_8001A5A4_break:
                m.WriteU32(c.T6 + 104, c.T3);
            }
            // Fifth list: count at S0+56, array at S0+20, 24-byte records of three vertices; word
            // +8 goes to slot 6 and words +12, +16 and +20 carry per-vertex data. Records with a
            // small slot 24 magnitude emit a 32-byte packet directly; larger ones are split
            // through the staging area and frame stack.
            c.V1 = (ushort)m.ReadU16(c.S0 + 56);
            c.T2 = m.ReadU32(c.S0 + 20);
            if (c.V1 == 0)
            {
                c.T7 = 528482304;
            }
            else
            {
                c.T7 = 528482304;
                // Threshold 1152 is written to base+916. The split code compares each piece's slot
                // 24 magnitude with it, and the direct test below uses the same bound written as
                // below 1153.
                c.V0 = 1152;
                m.WriteU16(c.T7 + 916, (ushort)c.V0);
                c.T0 = m.ReadU32(c.T7 + 104);
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 3);
                // S1 holds the array end, count*24, because the split code reuses every T
                // register. This is why S1 is saved on entry.
                c.S1 = (uint)(c.T2 + c.V0);
                while (true)
                {
                    c.V1 = m.ReadU32(c.T7 + 112);
                    c.T3 = m.ReadU32(c.T2);
                    c.T4 = m.ReadU32(c.T2 + 4);
                    c.V0 = (uint)(c.T3 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A2 = m.ReadU32(c.V0);
                    c.A3 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T3 >> 7);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A0 = m.ReadU32(c.V0);
                    c.A1 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T3 >> 17);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V1 = m.ReadU32(c.V0);
                    c.V0 = m.ReadU32(c.V0 + 4);
                    Gte.Write(0, c.A2);
                    Gte.Write(1, c.A3);
                    Gte.Write(4, c.A0);
                    Gte.Write(5, c.A1);
                    Gte.Write(2, c.V1);
                    Gte.Write(3, c.V0);
                    Gte.Execute(1244135472);
                    c.V0 = m.ReadU32(c.T2 + 8);
                    Gte.Write(6, c.V0);
                    c.V0 = Gte.ReadControl(31);
                    c.A1 = Gte.Read(17);
                    c.A3 = Gte.Read(18);
                    c.A2 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    // T1 holds slot 24 here; it is reused below as the magnitude for the split
                    // decision.
                    c.T1 = Gte.Read(24);
                    if ((int)c.V0 < 0)
                    {
                        c.V1 = (uint)(c.T1 & c.T3);
                    }
                    else
                    {
                        c.V1 = (uint)(c.T1 & c.T3);
                        if ((c.T1 != 0) && ((int)c.V1 >= 0))
                        {
                            c.V0 = m.ReadU32(c.T7 + 932);
                            c.V0 = 1024;
                            c.V0 = (uint)(c.T4 & c.V0);
                            c.V0 = 0;
                            Gte.Write(8, c.V0);
                            Gte.Execute(1249378320);
                            c.V1 = m.ReadU32(c.T7 + 152);
                            c.V0 = (uint)(c.T3 >> 30);
                            c.V0 = (uint)(c.V0 & 1);
                            c.A0 = m.ReadU32(c.T7 + 100);
                            c.At = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                            if (c.At == c.V0)
                            {
                                c.A1 = c.A2;
                            }
                            c.At = ((int)c.A1 < (int)c.A3) ? 1u : 0u;
                            if (c.At != c.V0)
                            {
                                c.A1 = c.A1;
                            }
                            else
                            {
                                c.A1 = c.A1;
                                c.A1 = c.A3;
                            }
                            c.A1 = (uint)(c.A1 << ((int)c.V1 & 31));
                            c.A1 = (uint)(c.A1 >> 13);
                            c.V0 = (uint)(0 - c.V0);
                            c.V0 = (uint)(c.V0 & 96);
                            c.A1 = (uint)(c.A1 + c.V0);
                            c.A2 = ((int)c.A1 < 4096) ? 1u : 0u;
                            if (c.A2 != 0)
                            {
                                c.A1 = (uint)(c.A1 << 2);
                            }
                            else
                            {
                                c.A1 = (uint)(c.A1 << 2);
                                c.A1 = 16380;
                            }
                            c.A2 = (uint)(c.A0 + c.A1);
                            // Words +12, +16 and +20 are read into A1, A3 and T3. The direct path
                            // copies them to packet +12, +20 and +28; the split path puts their
                            // low halfwords into the staging records.
                            c.A1 = m.ReadU32(c.T2 + 12);
                            c.A3 = m.ReadU32(c.T2 + 16);
                            c.T3 = m.ReadU32(c.T2 + 20);
                            // Magnitude of slot 24: negated when negative. Example: −1500 becomes
                            // 1500, which is not below 1153, so the record is split; 900 is
                            // emitted directly.
                            if ((int)c.T1 >= 0)
                            {
                                c.V0 = ((int)c.T1 < 1153) ? 1u : 0u;
                            }
                            else
                            {
                                c.V0 = ((int)c.T1 < 1153) ? 1u : 0u;
                                c.T1 = (uint)(0 - c.T1);
                                c.V0 = ((int)c.T1 < 1153) ? 1u : 0u;
                            }
                            // Split path. The write pointer and the current record pointer are
                            // parked at base+104 and base+936, because the code below reuses their
                            // registers and reloads them when it finishes. base+156 keeps the slot
                            // address, base+160 StoreWord(22), and base+164/165 a template built
                            // from the record's +16 and +12 words.
                            if (c.V0 == 0)
                            {
                                m.WriteU32(c.T7 + 104, c.T0);
                                m.WriteU32(c.T7 + 936, c.T2);
                                m.WriteU32(c.T7 + 156, c.A2);
                                m.WriteU32(c.T7 + 164, c.A3);
                                m.WriteWordLeft(c.T7 + 165, c.A1);
                                // Staging records of 16 bytes at base+168, +184 and +200 get the
                                // vertex words from slots 0/1, 4/5 and 2/3 (first, second and
                                // third index). Each +6 halfword is then replaced by the low half
                                // of record word +12, +16 or +20, and each +8 word is
                                // StoreWord(12), (14) or (13). Byte +15 later carries flag bits.
                                m.WriteU32(c.T7 + 168, Gte.StoreWord(0));
                                m.WriteU32(c.T7 + 172, Gte.StoreWord(1));
                                m.WriteU32(c.T7 + 184, Gte.StoreWord(4));
                                m.WriteU32(c.T7 + 188, Gte.StoreWord(5));
                                m.WriteU32(c.T7 + 200, Gte.StoreWord(2));
                                m.WriteU32(c.T7 + 204, Gte.StoreWord(3));
                                m.WriteU16(c.T7 + 174, (ushort)c.A1);
                                m.WriteU16(c.T7 + 190, (ushort)c.A3);
                                m.WriteU16(c.T7 + 206, (ushort)c.T3);
                                m.WriteU32(c.T7 + 176, Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 192, Gte.StoreWord(14));
                                m.WriteU32(c.T7 + 208, Gte.StoreWord(13));
                                m.WriteU32(c.T7 + 160, Gte.StoreWord(22));
                                // Builds the pointer table at base+232..243 with the three staging
                                // record addresses; A1 stops at base+244 after three passes. ORing
                                // the small offsets equals adding them, because the base's low
                                // bits are zero. A staging record whose byte +15 has bit 5 set is
                                // run through a single-vertex command to refresh its +8 word.
                                c.A2 = 528482304;
                                c.A2 = (uint)(c.A2 | 168);
                                c.T4 = 528482304;
                                c.A3 = m.ReadU32(c.T4 + 104);
                                c.T2 = c.T4;
                                c.T2 = (uint)(c.T2 | 232);
                                c.A1 = c.T4;
                                c.A1 = (uint)(c.A1 | 232);
                                c.T0 = c.T4;
                                c.T0 = (uint)(c.T0 | 244);
                                c.V1 = c.T4;
                                c.V1 = (uint)(c.V1 | 183);
                                while (true)
                                {
                                    // A0 is the record's flag byte at +15; V1 starts at base+183,
                                    // which is 168+15, and steps 16 bytes per record.
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = (uint)(c.A0 & 32);
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.A1 + 4;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4;
                                        // Words +0 and +4 of the staging record are loaded (V1−11
                                        // is the record's +4) before the command; its
                                        // StoreWord(14) result goes to the record's +8 word
                                        // (V1−7).
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(1243086849);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        // Bit 5 is cleared, keeping bits 0–4, only when the
                                        // command's control value is non-negative. Otherwise the
                                        // byte is left as it was, bit 5 included.
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = (uint)(c.A0 & 31);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 & 31);
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16;
                                    Irq.Poll(c, m);
                                }
                                // base+904 and base+908 both start at the current write pointer:
                                // +904 marks where split packets begin and +908 follows the last
                                // split packet emitted. The pointer shifted up by 8 is written
                                // with the left-part access at base+914, and byte base+915 gets S2
                                // = 7.
                                c.A2 = c.A2 + 16;
                                m.WriteU32(c.T4 + 904, c.A3);
                                m.WriteU32(c.T4 + 908, c.A3);
                                c.A3 = (uint)(c.A3 << 8);
                                m.WriteWordLeft(c.T4 + 914, c.A3);
                                c.S2 = 7;
                                m.WriteU8(c.T4 + 915, (byte)c.S2);
                                // Start of a frame. T2 points at a frame whose first three words
                                // hold the current triangle's three record addresses; the edge
                                // midpoint records are built at T2+16, +32 and +48, for edges 0–1,
                                // 1–2 and 2–0.
                                L_8001A92C:
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                c.A1 = (uint)(short)m.ReadU16(c.A2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3);
                                c.A0 = (uint)(short)m.ReadU16(c.T0);
                                // Halfwords are sign-extended before adding, so the sum cannot
                                // overflow, and the arithmetic shift rounds toward minus infinity.
                                // Examples: −3 and 0 give −2; 7 and 10 give 8.
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)c.V0);
                                // The Gte command for the first midpoint starts here; the flag
                                // loop below finishes each record while starting the next one's
                                // command.
                                Gte.LoadWord(0, m.ReadU32(c.T1));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(1243086849);
                                // Bytes +6 and +7 are averaged separately, rounding down: 200 and
                                // 101 give 150.
                                c.A1 = (uint)m.ReadU8(c.A2 + 6);
                                c.V1 = (uint)m.ReadU8(c.A3 + 6);
                                c.A0 = (uint)m.ReadU8(c.T0 + 6);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)c.V0);
                                c.A1 = (uint)m.ReadU8(c.A2 + 7);
                                c.V1 = (uint)m.ReadU8(c.A3 + 7);
                                c.A0 = (uint)m.ReadU8(c.T0 + 7);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)c.V0);
                                // Bounds for the flag bits: T0 from base+98, and base+94 and
                                // base+96 minus one as the largest allowed values of halfwords +8
                                // and +10. Example: base+94 = 320 makes A3 = 319, so a halfword +8
                                // of 320 sets bit 2.
                                c.T0 = (ushort)m.ReadU16(c.T4 + 98);
                                c.V0 = (ushort)m.ReadU16(c.T4 + 94);
                                c.V1 = (ushort)m.ReadU16(c.T4 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 = c.V1 - 1;
                                // Builds the flag byte for byte +15 of each record: bit 0 slot 11
                                // below base+98, bit 1 halfword +8 negative, bit 2 halfword +8
                                // above base+94 − 1, bit 3 halfword +10 negative, bit 4 halfword
                                // +10 above base+96 − 1, bit 5 control value 31 negative. Each
                                // pass stores the +8 word of the record whose command was started
                                // before it, then starts the next record's command.
                                while (true)
                                {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T1 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T1 + 20));
                                    m.WriteU32(c.T1 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(1243086849);
                                    c.A0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.A0 = (uint)(c.A0 | 2);
                                    }
                                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                                    c.V0 = (uint)(c.V0 << 2);
                                    if ((int)c.A1 >= 0)
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                        c.A0 = (uint)(c.A0 | 8);
                                    }
                                    c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                                    c.V0 = (uint)(c.V0 << 4);
                                    if ((int)c.A2 >= 0)
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                        c.A0 = (uint)(c.A0 | 32);
                                    }
                                    c.T1 = c.T1 + 16;
                                    if (c.T1 == c.T3)
                                    {
                                        break;
                                    }
                                    // The flag byte belongs to the record just left behind: T1 has
                                    // already moved 16 bytes on, so T1−1 is that record's +15.
                                    m.WriteU8(c.T1 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1, (byte)c.A0);
                                // Three packets are tried, for T1 = 2, 1, 0. Each pairs pointer
                                // entry T1 with pointer entry V1 (T1 − 1, or 2 when T1 is 0) and
                                // the midpoint record at T2+16+16*V1. Example: T1 = 0 uses pointer
                                // entries 0 and 2 and record T2+48.
                                c.A1 = m.ReadU32(c.T4 + 104);
                                c.T9 = m.ReadU32(c.T4 + 160);
                                // T6 and T5 hold the template from base+164/165. The right-part
                                // reads below merge each record's halfword at +6 into them to form
                                // packet words +12, +20 and +28.
                                c.T6 = m.ReadWordLeft(c.T6, c.T4 + 165);
                                c.T5 = m.ReadU32(c.T4 + 164);
                                // T8 is subtracted from the address just past each packet to make
                                // the packet's header. Its low 24 bits are zero, so the header's
                                // low 24 bits are that next address.
                                c.T8 = 2030043136;
                                c.T1 = 2;
                                c.T3 = c.T2 + 8;
                                while (true)
                                {
                                    // V1 wraps from −1 to 2, so T1 = 0 pairs with entry 2.
                                    if (c.T1 != 0)
                                    {
                                        c.V1 = c.T1 - 1;
                                    }
                                    else
                                    {
                                        c.V1 = c.T1 - 1;
                                        c.V1 = 2;
                                    }
                                    c.V0 = (uint)(c.V1 << 4);
                                    c.V0 = c.V0 + 16;
                                    c.T0 = (uint)(c.T2 + c.V0);
                                    c.V0 = (uint)(c.V1 << 2);
                                    c.V0 = (uint)(c.T2 + c.V0);
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15);
                                    c.V0 = (uint)(c.V0 | c.V1);
                                    c.V0 = (uint)(c.V0 | c.A0);
                                    c.V0 = (uint)(c.V0 & 32);
                                    // If any of the three records has bit 5 in its flag byte, no
                                    // packet is written for this pair.
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.A1 + 32;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 32;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 16, Gte.StoreWord(13));
                                        Gte.Execute(1262485510);
                                        c.T6 = m.ReadWordRight(c.T6, c.A2 + 6);
                                        c.T5 = m.ReadWordRight(c.T5, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T6);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 20, c.T5);
                                        c.V1 = (uint)(c.V1 - c.T8);
                                        m.WriteU32(c.A1 + 28, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = Gte.Read(24);
                                        m.WriteU32(c.A1 + 24, Gte.StoreWord(14));
                                        // A zero slot 24 leaves A1 unchanged, so the next packet
                                        // overwrites these bytes. Otherwise base+908 records this
                                        // packet as the latest split packet and A1 moves 32 bytes
                                        // on.
                                        if (c.V0 == 0)
                                        {
                                            m.WriteU32(c.A1 + 4, c.T9);
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A1 + 4, c.T9);
                                            m.WriteU32(c.T4 + 908, c.A1);
                                            c.A1 = c.A1 + 32;
                                        }
                                    }
                                    c.T3 = c.T3 - 4;
                                    c.T1 = c.T1 - 1;
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    m.WriteU32(c.T4 + 104, c.A1);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T4 + 104, c.A1);
                                // After the three packets, a write pointer above the limit
                                // discards every split packet of this record by resetting base+104
                                // to base+904 and skips the rest of the split. Otherwise the
                                // frame's four pieces are visited with A2 counting from 3 down to
                                // 0.
                                c.V1 = m.ReadU32(c.T4 + 104);
                                c.V0 = m.ReadU32(c.T4 + 108);
                                c.A0 = m.ReadU32(c.T4 + 904);
                                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.A2 = 3;
                                    goto L_8001AF88;
                                }
                                c.A2 = 3;
                                m.WriteU32(c.T4 + 104, c.A0);
                                goto L_8001B0E8;
                                // Pushes a frame: the counter is saved at byte +28 of the current
                                // frame, T2 moves 96 bytes up, and the chosen piece's three record
                                // addresses become the new frame's pointer table before its
                                // midpoints are built.
                                L_8001AEDC:
                                m.WriteU8(c.T2 + 28, (byte)c.A2);
                                c.T2 = c.T2 + 96;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4, c.T1);
                                m.WriteU32(c.T2 + 8, c.A3);
                                Irq.Poll(c, m);
                                goto L_8001A92C;
                                // A2 = 3 selects the inner triangle of the three midpoint records;
                                // A2 = 0, 1 or 2 selects pointer entry A2, midpoint A2 and
                                // midpoint A2−1, using midpoint 2 when A2 is 0. Example: A2 = 1
                                // uses vertex 1, record T2+32 and record T2+16.
                                L_8001AF88:
                                c.V0 = 3;
                                L_8001AF90:
                                if (c.A2 != c.V0)
                                {
                                    c.V0 = (uint)(c.A2 << 2);
                                }
                                else
                                {
                                    c.V0 = (uint)(c.A2 << 2);
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.A3 = c.T2 + 48;
                                    goto L_8001AFE8;
                                }
                                c.V0 = (uint)(c.T2 + c.V0);
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = (uint)(c.A2 << 4);
                                c.V0 = c.V0 + 16;
                                c.T1 = (uint)(c.T2 + c.V0);
                                if (c.A2 == 0)
                                {
                                    c.V1 = c.T2 + 16;
                                }
                                else
                                {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A2 - 1;
                                    c.V0 = (uint)(c.V0 << 4);
                                    c.V0 = (uint)(c.V1 + c.V0);
                                    goto L_8001AFE0;
                                }
                                c.V0 = c.T2 + 48;
                                L_8001AFE0:
                                c.A3 = c.V0;
                                L_8001AFE8:
                                c.A1 = (uint)m.ReadU8(c.T3 + 15);
                                c.V1 = (uint)m.ReadU8(c.T1 + 15);
                                c.A0 = (uint)m.ReadU8(c.A3 + 15);
                                c.V0 = (uint)(c.A1 & c.V1);
                                c.V0 = (uint)(c.V0 & c.A0);
                                c.V0 = (uint)(c.V0 & 31);
                                if (c.V0 != 0)
                                {
                                    c.V0 = (uint)(c.A1 | c.V1);
                                }
                                else
                                {
                                    c.V0 = (uint)(c.A1 | c.V1);
                                    c.V0 = (uint)(c.V0 | c.A0);
                                    c.V0 = (uint)(c.V0 & 32);
                                    if (c.V0 != 0)
                                    {
                                        // V0 = base+808 marks the deepest frame. Frames lie at
                                        // base+232 plus multiples of 96, so (808−232)/96 = 6
                                        // pushes are possible, and the deepest frame ends at
                                        // base+903, just below base+904. A piece that still needs
                                        // splitting at that depth is dropped.
                                        c.V0 = c.T4 + 808;
                                    }
                                    else
                                    {
                                        c.V0 = c.T4 + 808;
                                        // Emission: the packet is built at the write pointer, and
                                        // its header is written before the threshold test. If the
                                        // piece still needs splitting, the pointer is not
                                        // advanced, so those bytes are overwritten by a later
                                        // packet.
                                        c.A0 = m.ReadU32(c.T4 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 16, Gte.StoreWord(13));
                                        Gte.Execute(1262485510);
                                        c.T5 = m.ReadU32(c.T4 + 160);
                                        c.V0 = c.A0 + 32;
                                        c.V1 = 2030043136;
                                        c.V0 = (uint)(c.V0 - c.V1);
                                        m.WriteU32(c.A0, c.V0);
                                        c.T0 = (ushort)m.ReadU16(c.T4 + 916);
                                        c.A1 = m.ReadWordLeft(c.A1, c.T4 + 165);
                                        c.A1 = m.ReadWordRight(c.A1, c.T3 + 6);
                                        c.V0 = Gte.Read(24);
                                        c.V1 = m.ReadU32(c.T4 + 164);
                                        // The slot 24 magnitude is compared with base+916 (1152 in
                                        // this list). Larger values send the piece to splitting
                                        // when depth allows; values up to 1152 complete the
                                        // 32-byte packet and advance the pointer.
                                        if ((int)c.V0 >= 0)
                                        {
                                            m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                            c.V0 = (uint)(0 - c.V0);
                                        }
                                        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                                        m.WriteU32(c.A0 + 4, c.T5);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.T4 + 808;
                                        }
                                        else
                                        {
                                            c.V0 = c.T4 + 808;
                                            c.V1 = m.ReadWordRight(c.V1, c.T1 + 6);
                                            m.WriteU32(c.A0 + 12, c.A1);
                                            c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                            m.WriteU32(c.A0 + 20, c.V1);
                                            m.WriteU32(c.A0 + 28, c.V0);
                                            m.WriteU32(c.T4 + 908, c.A0);
                                            c.A0 = c.A0 + 32;
                                            m.WriteU32(c.T4 + 104, c.A0);
                                            c.A2 = c.A2 - 1;
                                            goto L_8001B0C0_continue;
                                        }
                                    }
                                    // Reached by pieces that need splitting; a push happens unless
                                    // T2 is already the deepest frame.
                                    if (c.T2 != c.V0)
                                    {
                                        Irq.Poll(c, m);
                                        goto L_8001AEDC;
                                    }
                                }
                                // Counter step for the next piece of the same frame.
                                L_8001B088_continue:
                                c.A2 = c.A2 - 1;
                                L_8001B0C0_continue:
                                if ((int)c.A2 >= 0)
                                {
                                    c.V0 = 3;
                                    Irq.Poll(c, m);
                                    goto L_8001AF90;
                                }
                                c.V0 = 3;
                                // When all four pieces of a frame are done, the code pops back.
                                // Unless this is the first frame at base+232, it reloads the
                                // parent's counter from the parent's byte +28 (T2−96+28 = T2−68)
                                // and continues with the parent's next piece.
                                c.V0 = c.T4 + 232;
                                if (c.T2 != c.V0)
                                {
                                    c.A2 = (uint)m.ReadU8(c.T2 - 68);
                                    c.T2 = c.T2 - 96;
                                    Irq.Poll(c, m);
                                    goto L_8001B088_continue;
                                }
                                // All splitting is done. If the pointer is above the limit, every
                                // split packet is discarded by resetting to base+904. Otherwise,
                                // if at least one packet was emitted, the chain from base+904 to
                                // base+908 is linked into the slot saved at base+156: the slot
                                // gets the first packet and the last packet gets the slot's old
                                // link.
                                c.A2 = m.ReadU32(c.T4 + 104);
                                c.V0 = m.ReadU32(c.T4 + 108);
                                c.V1 = m.ReadU32(c.T4 + 904);
                                c.V0 = (c.V0 < c.A2) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    m.WriteU32(c.T4 + 104, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T4 + 156);
                                    // Equal pointers mean nothing was emitted, so the slot is left
                                    // untouched.
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = (uint)(c.V1 << 8);
                                    }
                                    else
                                    {
                                        c.A1 = (uint)(c.V1 << 8);
                                        c.V1 = m.ReadU32(c.T4 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // Resumes the record loop. T0, the limit and the record pointer
                                // are reloaded from memory because the split code reused their
                                // registers. If the pointer is not below the limit, the fifth list
                                // ends here and control skips to the sixth.
                                L_8001B0E8:
                                c.T0 = m.ReadU32(c.T7 + 104);
                                c.A0 = m.ReadU32(c.T7 + 108);
                                c.T2 = m.ReadU32(c.T7 + 936);
                                c.V0 = (c.T0 < c.A0) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    goto L_Sec5Next;
                                }
                                m.WriteU32(c.T7 + 104, c.T0);
                                goto L_Sec5Done;
                            }
                            // Direct 32-byte packet: +4 StoreWord(22), +12, +20 and +28 the
                            // record's words +12, +16 and +20, +8 StoreWord(12), +24
                            // StoreWord(13), +16 StoreWord(14); byte +3 is 7.
                            c.A0 = m.ReadU32(c.T7 + 108);
                            c.V1 = m.ReadWordLeft(c.V1, c.A2 + 2);
                            m.WriteU32(c.T0 + 4, Gte.StoreWord(22));
                            m.WriteU32(c.T0 + 12, c.A1);
                            m.WriteU32(c.T0 + 20, c.A3);
                            m.WriteU32(c.T0 + 28, c.T3);
                            c.V0 = (uint)(c.T0 << 8);
                            m.WriteWordLeft(c.A2 + 2, c.V0);
                            m.WriteU32(c.T0 + 8, Gte.StoreWord(12));
                            m.WriteU32(c.T0 + 24, Gte.StoreWord(13));
                            m.WriteU32(c.T0 + 16, Gte.StoreWord(14));
                            c.V0 = 7;
                            m.WriteU8(c.T0 + 3, (byte)c.V0);
                            c.V0 = (c.A0 < c.T0) ? 1u : 0u;
                            m.WriteWordLeft(c.T0 + 2, c.V1);
                            if (c.V0 != 0)
                            {
                                c.T0 = c.T0 + 32;
                                break;
                            }
                            c.T0 = c.T0 + 32;
                        }
                    }
                    // Stride 24; S1 is the end computed from count*24.
                    L_Sec5Next:
                    c.T2 = c.T2 + 24;
                    if (c.T2 == c.S1)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // Stored on the normal end and on the limit break; the split path stores its own
                // pointer and jumps past this.
                m.WriteU32(c.T7 + 104, c.T0);
            }
            // Sixth list: count at S0+58, array at S0+24, 24-byte records with four vertices and
            // words +12, +16 and +20, 40-byte packets, threshold 2048. The array end is kept at
            // base+940 and reloaded each pass.
            L_Sec5Done:
            c.V1 = (ushort)m.ReadU16(c.S0 + 58);
            c.T4 = m.ReadU32(c.S0 + 24);
            if (c.V1 == 0)
            {
                c.T8 = 528482304;
            }
            else
            {
                c.T8 = 528482304;
                // Threshold 2048 for this list's pieces, written as a halfword to base+916.
                c.V0 = 2048;
                m.WriteU16(c.T8 + 916, (ushort)c.V0);
                c.T3 = m.ReadU32(c.T8 + 104);
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 3);
                c.V0 = (uint)(c.T4 + c.V0);
                // End = array + count*24, stored in memory because the split path leaves no spare
                // register.
                m.WriteU32(c.T8 + 940, c.V0);
                while (true)
                {
                    c.V1 = m.ReadU32(c.T8 + 112);
                    c.T5 = m.ReadU32(c.T4);
                    c.T7 = m.ReadU32(c.T4 + 4);
                    c.V0 = (uint)(c.T5 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.T1 = m.ReadU32(c.V0);
                    c.T2 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T5 >> 7);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A0 = m.ReadU32(c.V0);
                    c.A1 = m.ReadU32(c.V0 + 4);
                    // The second-index vertex is copied to base+184 because slots 0 and 1 receive
                    // the fourth vertex below, and the split path needs all four.
                    m.WriteU32(c.T8 + 184, c.A0);
                    m.WriteU32(c.T8 + 188, c.A1);
                    c.V0 = (uint)((int)c.T5 >> 17);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A2 = m.ReadU32(c.V0);
                    c.A3 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)(c.T7 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.T0 = m.ReadU32(c.V0);
                    c.V0 = m.ReadU32(c.V0 + 4);
                    Gte.Write(4, c.T1);
                    Gte.Write(5, c.T2);
                    Gte.Write(0, c.A0);
                    Gte.Write(1, c.A1);
                    Gte.Write(2, c.A2);
                    Gte.Write(3, c.A3);
                    Gte.Execute(1244135472);
                    c.V1 = Gte.ReadControl(31);
                    m.WriteU32(c.T8 + 192, Gte.StoreWord(12));
                    c.A1 = Gte.Read(17);
                    c.T1 = Gte.Read(18);
                    c.T2 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    Gte.Write(0, c.T0);
                    Gte.Write(1, c.V0);
                    c.A0 = Gte.Read(24);
                    Gte.Execute(1243086849);
                    c.V0 = Gte.ReadControl(31);
                    c.T6 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    c.A2 = Gte.Read(24);
                    c.V0 = (uint)(c.V1 | c.V0);
                    if ((int)c.V0 >= 0)
                    {
                        c.A0 = (uint)(0 - c.A0);
                        c.A3 = c.A0 - 1;
                        // T0 = −a + b, the negated first slot 24 value plus the second, is the
                        // split measure. Example: a = −700 and b = 1500 give 2200, above 2048, so
                        // the record is split; a = −300 and b = 900 give 1200, emitted directly.
                        c.T0 = (uint)(c.A0 + c.A2);
                        c.V0 = (uint)(c.A0 | c.A2);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.A2 - 1;
                        }
                        else
                        {
                            c.V1 = c.A2 - 1;
                            c.V0 = (uint)(c.A3 & c.V1);
                            c.V0 = (uint)(c.V0 & c.T5);
                            if ((int)c.V0 >= 0)
                            {
                                c.V1 = (uint)(c.T5 >> 30);
                                c.V1 = (uint)(c.V1 & 1);
                                c.At = ((int)c.A1 < (int)c.T1) ? 1u : 0u;
                                if (c.At == c.V1)
                                {
                                    c.A1 = c.T1;
                                }
                                c.At = ((int)c.A1 < (int)c.T2) ? 1u : 0u;
                                if (c.At == c.V1)
                                {
                                    c.A1 = c.T2;
                                }
                                c.At = ((int)c.A1 < (int)c.T6) ? 1u : 0u;
                                if (c.At != c.V1)
                                {
                                    c.A1 = c.A1;
                                }
                                else
                                {
                                    c.A1 = c.A1;
                                    c.A1 = c.T6;
                                }
                                c.V0 = m.ReadU32(c.T8 + 152);
                                c.A0 = m.ReadU32(c.T8 + 100);
                                c.A1 = (uint)(c.A1 << ((int)c.V0 & 31));
                                c.A1 = (uint)(c.A1 >> 13);
                                c.V1 = (uint)(0 - c.V1);
                                c.V1 = (uint)(c.V1 & 96);
                                c.A1 = (uint)(c.A1 + c.V1);
                                c.A3 = ((int)c.A1 < 4096) ? 1u : 0u;
                                if (c.A3 != 0)
                                {
                                    c.A1 = (uint)(c.A1 << 2);
                                }
                                else
                                {
                                    c.A1 = (uint)(c.A1 << 2);
                                    c.A1 = 16380;
                                }
                                c.A3 = (uint)(c.A0 + c.A1);
                                c.V1 = m.ReadU32(c.T4 + 8);
                                c.V0 = m.ReadU32(c.T8 + 932);
                                c.V0 = 1024;
                                c.V0 = (uint)(c.T7 & c.V0);
                                c.V0 = 0;
                                Gte.Write(6, c.V1);
                                Gte.Write(8, c.V0);
                                Gte.Execute(1249378320);
                                c.V1 = Gte.Read(22);
                                c.A1 = m.ReadU32(c.T4 + 12);
                                c.A2 = m.ReadU32(c.T4 + 16);
                                c.A0 = m.ReadU32(c.T4 + 20);
                                // Magnitude of T0 followed by the same below-2049 test: a
                                // magnitude up to 2048 is emitted directly.
                                if ((int)c.T0 >= 0)
                                {
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                }
                                else
                                {
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                    c.T0 = (uint)(0 - c.T0);
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                }
                                if (c.V0 == 0)
                                {
                                    // Split path for four vertices. Staging records go to base+168
                                    // (first index, slots 4/5), +184 (second, saved above), +200
                                    // (third, slots 2/3) and +216 (fourth, slots 0/1). Their +8
                                    // words are StoreWord(13), the value saved at base+192,
                                    // StoreWord(12) and StoreWord(14). Their +6 halfwords come
                                    // from words +12, +16, +20 low and +20 high.
                                    m.WriteU32(c.T8 + 104, c.T3);
                                    m.WriteU32(c.T8 + 936, c.T4);
                                    m.WriteU32(c.T8 + 156, c.A3);
                                    m.WriteU32(c.T8 + 160, Gte.StoreWord(22));
                                    m.WriteU32(c.T8 + 168, Gte.StoreWord(4));
                                    m.WriteU32(c.T8 + 172, Gte.StoreWord(5));
                                    m.WriteU32(c.T8 + 200, Gte.StoreWord(2));
                                    m.WriteU32(c.T8 + 204, Gte.StoreWord(3));
                                    m.WriteU32(c.T8 + 216, Gte.StoreWord(0));
                                    m.WriteU32(c.T8 + 220, Gte.StoreWord(1));
                                    m.WriteU32(c.T8 + 176, Gte.StoreWord(13));
                                    m.WriteU32(c.T8 + 208, Gte.StoreWord(12));
                                    m.WriteU32(c.T8 + 224, Gte.StoreWord(14));
                                    m.WriteU32(c.T8 + 164, c.A2);
                                    m.WriteWordLeft(c.T8 + 165, c.A1);
                                    c.V0 = (uint)(c.A0 >> 16);
                                    m.WriteU16(c.T8 + 174, (ushort)c.A1);
                                    m.WriteU16(c.T8 + 190, (ushort)c.A2);
                                    m.WriteU16(c.T8 + 206, (ushort)c.A0);
                                    m.WriteU16(c.T8 + 222, (ushort)c.V0);
                                    // The pointer table at base+232..247 now has four entries; A1
                                    // stops at base+248.
                                    c.A2 = 528482304;
                                    c.A2 = (uint)(c.A2 | 168);
                                    c.T6 = 528482304;
                                    c.A3 = m.ReadU32(c.T6 + 104);
                                    c.T5 = c.T6;
                                    c.T5 = (uint)(c.T5 | 232);
                                    c.A1 = c.T6;
                                    c.A1 = (uint)(c.A1 | 232);
                                    c.T0 = c.T6;
                                    c.T0 = (uint)(c.T0 | 248);
                                    c.V1 = c.T6;
                                    c.V1 = (uint)(c.V1 | 183);
                                    while (true)
                                    {
                                        c.A0 = (uint)m.ReadU8(c.V1);
                                        m.WriteU32(c.A1, c.A2);
                                        c.V0 = (uint)(c.A0 & 32);
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.A1 + 4;
                                        }
                                        else
                                        {
                                            c.A1 = c.A1 + 4;
                                            Gte.LoadWord(0, m.ReadU32(c.A2));
                                            Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                            Gte.Execute(1243086849);
                                            c.V0 = Gte.ReadControl(31);
                                            m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                            if ((int)c.V0 < 0)
                                            {
                                                c.A0 = (uint)(c.A0 & 31);
                                            }
                                            else
                                            {
                                                c.A0 = (uint)(c.A0 & 31);
                                                m.WriteU8(c.V1, (byte)c.A0);
                                            }
                                        }
                                        c.V1 = c.V1 + 16;
                                        if (c.A1 == c.T0)
                                        {
                                            break;
                                        }
                                        c.A2 = c.A2 + 16;
                                        Irq.Poll(c, m);
                                    }
                                    // Same split header as the fifth list, with byte base+915 = 9.
                                    c.A2 = c.A2 + 16;
                                    m.WriteU32(c.T6 + 904, c.A3);
                                    m.WriteU32(c.T6 + 908, c.A3);
                                    c.A3 = (uint)(c.A3 << 8);
                                    m.WriteWordLeft(c.T6 + 914, c.A3);
                                    c.S2 = 9;
                                    m.WriteU8(c.T6 + 915, (byte)c.S2);
                                    // Quad frame: T5 holds four record addresses. T4 = T5+16
                                    // receives the centre record, and T4+16, +32, +48 and +64
                                    // receive the midpoints of edges 0–1, 1–2, 2–3 and 3–0.
                                    // Pointers plus these five records fill the 96-byte frame.
                                    L_8001BC4C:
                                    c.T4 = c.T5 + 16;
                                    c.T0 = m.ReadU32(c.T5);
                                    c.T1 = m.ReadU32(c.T5 + 4);
                                    c.T2 = m.ReadU32(c.T5 + 8);
                                    c.T3 = m.ReadU32(c.T5 + 12);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 16, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 32, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 48, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 64, (ushort)c.V0);
                                    // The centre is the four-way sum shifted by 2, reusing the two
                                    // pair sums. Example with 10, 20, 30 and 41: the edges are 15,
                                    // 25, 35 and 25, and the centre is (30 + 71)>>2 = 25.
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T5 + 16, (ushort)c.V0);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0 + 2);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1 + 2);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2 + 2);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 18, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3 + 2);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 34, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 50, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 66, (ushort)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T4 + 2, (ushort)c.V0);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0 + 4);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1 + 4);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2 + 4);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 20, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3 + 4);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 36, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 52, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 68, (ushort)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T4 + 4, (ushort)c.V0);
                                    Gte.LoadWord(0, m.ReadU32(c.T4));
                                    Gte.LoadWord(1, m.ReadU32(c.T4 + 4));
                                    // Five records are flagged this time, so T7 = T4 + 80.
                                    c.T7 = c.T4 + 80;
                                    Gte.Execute(1243086849);
                                    c.A2 = (uint)m.ReadU8(c.T0 + 6);
                                    c.V1 = (uint)m.ReadU8(c.T1 + 6);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 6);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU8(c.T4 + 22, (byte)c.V0);
                                    c.A0 = (uint)m.ReadU8(c.T3 + 6);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 38, (byte)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU8(c.T4 + 54, (byte)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 70, (byte)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU8(c.T4 + 6, (byte)c.V0);
                                    c.A2 = (uint)m.ReadU8(c.T0 + 7);
                                    c.V1 = (uint)m.ReadU8(c.T1 + 7);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 7);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU8(c.T4 + 23, (byte)c.V0);
                                    c.A0 = (uint)m.ReadU8(c.T3 + 7);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 39, (byte)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU8(c.T4 + 55, (byte)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 71, (byte)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU8(c.T4 + 7, (byte)c.V0);
                                    // Same bounds as the fifth list, read from base+98, +94 and
                                    // +96.
                                    c.T0 = (ushort)m.ReadU16(c.T6 + 98);
                                    c.V0 = (ushort)m.ReadU16(c.T6 + 94);
                                    c.V1 = (ushort)m.ReadU16(c.T6 + 96);
                                    c.A3 = c.V0 - 1;
                                    c.V1 = c.V1 - 1;
                                    while (true)
                                    {
                                        c.A2 = Gte.ReadControl(31);
                                        Gte.LoadWord(0, m.ReadU32(c.T4 + 16));
                                        Gte.LoadWord(1, m.ReadU32(c.T4 + 20));
                                        m.WriteU32(c.T4 + 8, Gte.StoreWord(14));
                                        c.V0 = Gte.Read(11);
                                        Gte.Execute(1243086849);
                                        c.A0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                                        c.V0 = (uint)(short)m.ReadU16(c.T4 + 8);
                                        c.A1 = (uint)(short)m.ReadU16(c.T4 + 10);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = (uint)(c.A0 | 2);
                                        }
                                        c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                                        c.V0 = (uint)(c.V0 << 2);
                                        if ((int)c.A1 >= 0)
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                            c.A0 = (uint)(c.A0 | 8);
                                        }
                                        c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                                        c.V0 = (uint)(c.V0 << 4);
                                        if ((int)c.A2 >= 0)
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                            c.A0 = (uint)(c.A0 | 32);
                                        }
                                        c.T4 = c.T4 + 16;
                                        if (c.T4 == c.T7)
                                        {
                                            break;
                                        }
                                        m.WriteU8(c.T4 - 1, (byte)c.A0);
                                        Irq.Poll(c, m);
                                    }
                                    m.WriteU8(c.T4 - 1, (byte)c.A0);
                                    // Four edge packets for T1 = 3 down to 0: pointer entry T1,
                                    // pointer entry V1 = (T1−1)&3 and the edge record T5+32+16*V1.
                                    // The mask wraps T1 = 0 to V1 = 3.
                                    c.A1 = m.ReadU32(c.T6 + 104);
                                    c.T7 = m.ReadU32(c.T6 + 160);
                                    c.T4 = m.ReadWordLeft(c.T4, c.T6 + 165);
                                    c.T3 = m.ReadU32(c.T6 + 164);
                                    c.T9 = 2030043136;
                                    // Adding 4160749568 changes only the top byte of base+160's
                                    // word, lowering it by 8 modulo 256, because the constant has
                                    // 248 in its top byte and zero below. The eighth list does the
                                    // same by subtracting 8 from byte base+163.
                                    c.V0 = 4160749568;
                                    c.T7 = (uint)(c.T7 + c.V0);
                                    c.T1 = 3;
                                    c.T2 = c.T5 + 12;
                                    c.V1 = c.T1 - 1;
                                    while (true)
                                    {
                                        // Example: T1 = 2 gives V1 = 1, edge record T5+48 and
                                        // pointer entry 1.
                                        c.V1 = (uint)(c.V1 & 3);
                                        c.V0 = (uint)(c.V1 << 4);
                                        c.V0 = c.V0 + 32;
                                        c.T0 = (uint)(c.T5 + c.V0);
                                        c.V1 = (uint)(c.V1 << 2);
                                        c.V1 = (uint)(c.T5 + c.V1);
                                        c.A2 = m.ReadU32(c.T2);
                                        c.A3 = m.ReadU32(c.V1);
                                        c.V1 = (uint)m.ReadU8(c.T0 + 15);
                                        c.V0 = (uint)m.ReadU8(c.A2 + 15);
                                        c.A0 = (uint)m.ReadU8(c.A3 + 15);
                                        c.V0 = (uint)(c.V0 | c.V1);
                                        c.V0 = (uint)(c.V0 | c.A0);
                                        c.V0 = (uint)(c.V0 & 32);
                                        if (c.V0 != 0)
                                        {
                                            c.V1 = c.A1 + 32;
                                        }
                                        else
                                        {
                                            c.V1 = c.A1 + 32;
                                            Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                            Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                            Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                            m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                            m.WriteU32(c.A1 + 16, Gte.StoreWord(13));
                                            Gte.Execute(1262485510);
                                            c.T4 = m.ReadWordRight(c.T4, c.A2 + 6);
                                            c.T3 = m.ReadWordRight(c.T3, c.T0 + 6);
                                            m.WriteU32(c.A1 + 12, c.T4);
                                            c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                            m.WriteU32(c.A1 + 20, c.T3);
                                            c.V1 = (uint)(c.V1 - c.T9);
                                            m.WriteU32(c.A1 + 28, c.V0);
                                            m.WriteU32(c.A1, c.V1);
                                            c.V0 = Gte.Read(24);
                                            m.WriteU32(c.A1 + 24, Gte.StoreWord(14));
                                            // A zero slot 24 leaves A1 unchanged, so the bytes are
                                            // reused; otherwise base+908 is updated and A1 moves
                                            // 32 bytes.
                                            if (c.V0 == 0)
                                            {
                                                m.WriteU32(c.A1 + 4, c.T7);
                                            }
                                            else
                                            {
                                                m.WriteU32(c.A1 + 4, c.T7);
                                                m.WriteU32(c.T6 + 908, c.A1);
                                                c.A1 = c.A1 + 32;
                                            }
                                        }
                                        c.T2 = c.T2 - 4;
                                        c.T1 = c.T1 - 1;
                                        // Unlike the fifth list, the pointer is stored on every
                                        // pass, the last one included.
                                        m.WriteU32(c.T6 + 104, c.A1);
                                        if ((int)c.T1 < 0)
                                        {
                                            break;
                                        }
                                        c.V1 = c.T1 - 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.V1 = c.T1 - 1;
                                    c.V1 = m.ReadU32(c.T6 + 104);
                                    c.V0 = m.ReadU32(c.T6 + 108);
                                    c.A0 = m.ReadU32(c.T6 + 904);
                                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                                    // Same limit check as the fifth list: if it fails, split
                                    // packets are discarded and the sub-quads are skipped.
                                    if (c.V0 == 0)
                                    {
                                        c.A3 = 3;
                                        goto L_8001C6BC;
                                    }
                                    c.A3 = 3;
                                    m.WriteU32(c.T6 + 104, c.A0);
                                    goto L_8001CA10;
                                    // Push with the pointer order vertex, edge, centre, previous
                                    // edge.
                                    L_8001C6B0:
                                    m.WriteU32(c.T5, c.T1);
                                    m.WriteU32(c.T5 + 4, c.T2);
                                    m.WriteU32(c.T5 + 8, c.T3);
                                    m.WriteU32(c.T5 + 12, c.T0);
                                    Irq.Poll(c, m);
                                    goto L_8001BC4C;
                                    L_8001C6BC:
                                    c.V0 = c.A3 - 1;
                                    // Sub-quad A3 (3 down to 0) uses pointer entry A3, edge record
                                    // A3, the centre and edge record A3−1, with A0 = (A3−1)&3
                                    // wrapping 0 to 3. Example: A3 = 0 uses vertex 0, record
                                    // T5+32, centre T5+16 and record T5+80.
                                    L_8001C6C4:
                                    c.A0 = (uint)(c.V0 & 3);
                                    c.V1 = (uint)(c.A3 << 2);
                                    c.V1 = (uint)(c.T5 + c.V1);
                                    c.V0 = (uint)(c.A3 << 4);
                                    c.V0 = c.V0 + 32;
                                    c.T2 = (uint)(c.T5 + c.V0);
                                    c.T3 = c.T5 + 16;
                                    c.V0 = (uint)(c.A0 << 4);
                                    c.V0 = c.V0 + 32;
                                    c.T0 = (uint)(c.T5 + c.V0);
                                    c.T1 = m.ReadU32(c.V1);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 15);
                                    c.V1 = (uint)m.ReadU8(c.T3 + 15);
                                    c.A2 = (uint)m.ReadU8(c.T1 + 15);
                                    c.A0 = (uint)m.ReadU8(c.T0 + 15);
                                    // The piece is dropped when all four flag bytes share a bit
                                    // among bits 0–4; bit 5 on any of them forces a further split.
                                    c.V0 = (uint)(c.A2 & c.A1);
                                    c.V0 = (uint)(c.V0 & c.V1);
                                    c.V0 = (uint)(c.V0 & c.A0);
                                    c.V0 = (uint)(c.V0 & 31);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = (uint)(c.A2 | c.A1);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.A2 | c.A1);
                                        c.V0 = (uint)(c.V0 | c.V1);
                                        c.V0 = (uint)(c.V0 | c.A0);
                                        c.V0 = (uint)(c.V0 & 32);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.T6 + 808;
                                        }
                                        else
                                        {
                                            c.V0 = c.T6 + 808;
                                            // Two commands per piece. The first, over edge A3,
                                            // vertex A3 and the centre, gives slot 24 in A1. The
                                            // second, after slot 12 is reloaded with edge A3−1,
                                            // gives another slot 24.
                                            c.A2 = m.ReadU32(c.T6 + 104);
                                            Gte.LoadWord(12, m.ReadU32(c.T2 + 8));
                                            Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                            Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                            m.WriteU32(c.A2 + 16, Gte.StoreWord(12));
                                            m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                            Gte.Execute(1262485510);
                                            c.V1 = m.ReadU32(c.T6 + 160);
                                            // Header = (packet + 40) − 1996488704. The constant's
                                            // low 24 bits are zero, so the header's low 24 bits
                                            // point just past this 40-byte packet.
                                            c.V0 = c.A2 + 40;
                                            c.A0 = 1996488704;
                                            c.V0 = (uint)(c.V0 - c.A0);
                                            m.WriteU32(c.A2, c.V0);
                                            m.WriteU32(c.A2 + 4, c.V1);
                                            c.T4 = (ushort)m.ReadU16(c.T6 + 916);
                                            c.A1 = Gte.Read(24);
                                            Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                            c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165);
                                            c.V1 = m.ReadU32(c.T6 + 164);
                                            Gte.Execute(1262485510);
                                            c.V0 = m.ReadWordRight(c.V0, c.T1 + 6);
                                            c.V1 = m.ReadWordRight(c.V1, c.T2 + 6);
                                            m.WriteU32(c.A2 + 12, c.V0);
                                            c.A0 = m.ReadWordRight(c.A0, c.T3 + 6);
                                            m.WriteU32(c.A2 + 20, c.V1);
                                            c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                            m.WriteU32(c.A2 + 36, c.A0);
                                            m.WriteU32(c.A2 + 28, c.V0);
                                            c.V0 = Gte.Read(24);
                                            m.WriteU32(c.A2 + 24, Gte.StoreWord(12));
                                            // The magnitude of the difference between the two slot
                                            // 24 values is the split measure: 900 and −1300 give
                                            // 2200, above 2048, so that piece is split further.
                                            c.V0 = (uint)(c.A1 - c.V0);
                                            if ((int)c.V0 >= 0)
                                            {
                                                m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                            }
                                            else
                                            {
                                                m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                                c.V0 = (uint)(0 - c.V0);
                                            }
                                            c.V0 = (c.T4 < c.V0) ? 1u : 0u;
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.T6 + 808;
                                            }
                                            else
                                            {
                                                c.V0 = c.T6 + 808;
                                                m.WriteU32(c.T6 + 908, c.A2);
                                                c.A2 = c.A2 + 40;
                                                m.WriteU32(c.T6 + 104, c.A2);
                                                c.A3 = c.A3 - 1;
                                                goto L_8001C9FC_continue;
                                            }
                                        }
                                        // A push happens only below the deepest frame at base+808,
                                        // and the counter goes to byte +28. Even counters store
                                        // the pointers as vertex, edge, centre, previous edge; odd
                                        // counters store previous edge, vertex, edge, centre.
                                        // Example: A3 = 1 gives edge record 0, vertex 1, edge
                                        // record 1, centre.
                                        if (c.T5 == c.V0)
                                        {
                                            c.A0 = (uint)(c.A3 & 1);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A3 & 1);
                                            m.WriteU8(c.T5 + 28, (byte)c.A3);
                                            if (c.A0 == 0)
                                            {
                                                c.T5 = c.T5 + 96;
                                                Irq.Poll(c, m);
                                                goto L_8001C6B0;
                                            }
                                            c.T5 = c.T5 + 96;
                                            m.WriteU32(c.T5, c.T0);
                                            m.WriteU32(c.T5 + 4, c.T1);
                                            m.WriteU32(c.T5 + 8, c.T2);
                                            m.WriteU32(c.T5 + 12, c.T3);
                                            Irq.Poll(c, m);
                                            goto L_8001BC4C;
                                        }
                                    }
                                    // Counter step for the next sub-quad.
                                    L_8001C9A0_continue:
                                    c.A3 = c.A3 - 1;
                                    L_8001C9FC_continue:
                                    if ((int)c.A3 >= 0)
                                    {
                                        c.V0 = c.A3 - 1;
                                        Irq.Poll(c, m);
                                        goto L_8001C6C4;
                                    }
                                    c.V0 = c.A3 - 1;
                                    // Pop as in the fifth list: the parent's counter is read from
                                    // byte +28 of the previous frame at T5−68.
                                    c.V0 = c.T6 + 232;
                                    if (c.T5 != c.V0)
                                    {
                                        c.A3 = (uint)m.ReadU8(c.T5 - 68);
                                        c.T5 = c.T5 - 96;
                                        Irq.Poll(c, m);
                                        goto L_8001C9A0_continue;
                                    }
                                    // Same discard-or-link step as the fifth list, using the slot
                                    // address at base+156 and the chain from base+904 to base+908.
                                    c.A2 = m.ReadU32(c.T6 + 104);
                                    c.V0 = m.ReadU32(c.T6 + 108);
                                    c.V1 = m.ReadU32(c.T6 + 904);
                                    c.V0 = (c.V0 < c.A2) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        m.WriteU32(c.T6 + 104, c.V1);
                                    }
                                    else
                                    {
                                        c.A0 = m.ReadU32(c.T6 + 156);
                                        if (c.A2 == c.V1)
                                        {
                                            c.A1 = (uint)(c.V1 << 8);
                                        }
                                        else
                                        {
                                            c.A1 = (uint)(c.V1 << 8);
                                            c.V1 = m.ReadU32(c.T6 + 908);
                                            c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                            m.WriteWordLeft(c.A0 + 2, c.A1);
                                            m.WriteWordLeft(c.V1 + 2, c.V0);
                                        }
                                    }
                                    // Resumes the record loop by reloading T3, the limit and T4
                                    // from base+104, +108 and +936; failing the limit ends the
                                    // sixth list.
                                    L_8001CA10:
                                    c.T3 = m.ReadU32(c.T8 + 104);
                                    c.A0 = m.ReadU32(c.T8 + 108);
                                    c.T4 = m.ReadU32(c.T8 + 936);
                                    c.V0 = (c.T3 < c.A0) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        goto L_8001CCEC_continue;
                                    }
                                    m.WriteU32(c.T8 + 104, c.T3);
                                    goto L_Sec6Done;
                                }
                                // Direct 40-byte packet: +12, +20 and +36 the record's words +12,
                                // +16 and +20, +4 the slot 22 result, +8 StoreWord(13), +16 the
                                // value saved at base+192, +24 StoreWord(14), +32 StoreWord(12).
                                m.WriteU32(c.T3 + 12, c.A1);
                                m.WriteU32(c.T3 + 20, c.A2);
                                m.WriteU32(c.T3 + 36, c.A0);
                                m.WriteWordLeft(c.T3 + 29, c.A0);
                                c.A0 = m.ReadU32(c.T8 + 108);
                                m.WriteU32(c.T3 + 4, c.V1);
                                c.V1 = m.ReadU32(c.T8 + 192);
                                c.V0 = m.ReadWordLeft(c.V0, c.A3 + 2);
                                m.WriteU32(c.T3 + 8, Gte.StoreWord(13));
                                m.WriteU32(c.T3 + 16, c.V1);
                                m.WriteU32(c.T3 + 24, Gte.StoreWord(14));
                                m.WriteU32(c.T3 + 32, Gte.StoreWord(12));
                                // 150994944 has 9 in the top byte and zero low bits, so nine words
                                // follow the header in this 40-byte packet.
                                c.V1 = 150994944;
                                c.V0 = (uint)(c.V0 >> 8);
                                c.V0 = (uint)(c.V0 | c.V1);
                                m.WriteU32(c.T3, c.V0);
                                c.V0 = (uint)(c.T3 << 8);
                                m.WriteWordLeft(c.A3 + 2, c.V0);
                                c.V0 = (c.A0 < c.T3) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    c.T3 = c.T3 + 40;
                                    break;
                                }
                                c.T3 = c.T3 + 40;
                            }
                        }
                    }
                    // The end is reloaded from base+940; the stride is 24.
                    L_8001CCEC_continue:
                    c.V0 = m.ReadU32(c.T8 + 940);
                    c.T4 = c.T4 + 24;
                    if (c.T4 == c.V0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.T8 + 104, c.T3);
            }
            // Seventh list: count at S0+60, array at S0+28, 32-byte records of three vertices.
            // Word +8 goes to slots 6 and 20, words +24 and +28 to slots 21 and 22, and words +12,
            // +16 and +20 carry halfwords. Threshold 1152; S1 holds the end.
            L_Sec6Done:
            c.V1 = (ushort)m.ReadU16(c.S0 + 60);
            c.T1 = m.ReadU32(c.S0 + 28);
            if (c.V1 == 0)
            {
                c.T7 = 528482304;
            }
            else
            {
                c.T7 = 528482304;
                c.V0 = 1152;
                m.WriteU16(c.T7 + 916, (ushort)c.V0);
                c.T0 = m.ReadU32(c.T7 + 104);
                // End = array + count*32, computed as count<<5. Count 3 gives array+96.
                c.V0 = (uint)(c.V1 << 5);
                c.S1 = (uint)(c.T1 + c.V0);
                while (true)
                {
                    c.V1 = m.ReadU32(c.T7 + 112);
                    c.T3 = m.ReadU32(c.T1);
                    c.T4 = m.ReadU32(c.T1 + 4);
                    c.V0 = (uint)(c.T3 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A2 = m.ReadU32(c.V0);
                    c.A3 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T3 >> 7);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A0 = m.ReadU32(c.V0);
                    c.A1 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T3 >> 17);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V1 = m.ReadU32(c.V0);
                    c.V0 = m.ReadU32(c.V0 + 4);
                    Gte.Write(0, c.A2);
                    Gte.Write(1, c.A3);
                    Gte.Write(4, c.A0);
                    Gte.Write(5, c.A1);
                    Gte.Write(2, c.V1);
                    Gte.Write(3, c.V0);
                    Gte.Execute(1244135472);
                    // Three per-vertex words feed slots 20–22, as in the third list, but they come
                    // from +8, +24 and +28.
                    c.V0 = m.ReadU32(c.T1 + 8);
                    c.V1 = m.ReadU32(c.T1 + 24);
                    c.A0 = m.ReadU32(c.T1 + 28);
                    Gte.Write(6, c.V0);
                    Gte.Write(20, c.V0);
                    Gte.Write(21, c.V1);
                    Gte.Write(22, c.A0);
                    c.V0 = Gte.ReadControl(31);
                    c.A1 = Gte.Read(17);
                    c.A3 = Gte.Read(18);
                    c.A2 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    c.T2 = Gte.Read(24);
                    if ((int)c.V0 < 0)
                    {
                        c.V1 = (uint)(c.T2 & c.T3);
                    }
                    else
                    {
                        c.V1 = (uint)(c.T2 & c.T3);
                        if ((c.T2 != 0) && ((int)c.V1 >= 0))
                        {
                            c.V0 = m.ReadU32(c.T7 + 932);
                            c.V0 = 1024;
                            c.V0 = (uint)(c.T4 & c.V0);
                            c.V0 = 0;
                            Gte.Write(8, c.V0);
                            Gte.Execute(1257766954);
                            c.V1 = m.ReadU32(c.T7 + 152);
                            c.V0 = (uint)(c.T3 >> 30);
                            c.V0 = (uint)(c.V0 & 1);
                            c.A0 = m.ReadU32(c.T7 + 100);
                            c.At = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                            if (c.At == c.V0)
                            {
                                c.A1 = c.A2;
                            }
                            c.At = ((int)c.A1 < (int)c.A3) ? 1u : 0u;
                            if (c.At != c.V0)
                            {
                                c.A1 = c.A1;
                            }
                            else
                            {
                                c.A1 = c.A1;
                                c.A1 = c.A3;
                            }
                            c.A1 = (uint)(c.A1 << ((int)c.V1 & 31));
                            c.A1 = (uint)(c.A1 >> 13);
                            c.V0 = (uint)(0 - c.V0);
                            c.V0 = (uint)(c.V0 & 96);
                            c.A1 = (uint)(c.A1 + c.V0);
                            c.A2 = ((int)c.A1 < 4096) ? 1u : 0u;
                            if (c.A2 != 0)
                            {
                                c.A1 = (uint)(c.A1 << 2);
                            }
                            else
                            {
                                c.A1 = (uint)(c.A1 << 2);
                                c.A1 = 16380;
                            }
                            c.A2 = (uint)(c.A0 + c.A1);
                            // Words +12, +16 and +20 go directly to packet +12, +24 and +36, or
                            // into the staging halfwords when the record is split.
                            c.A1 = m.ReadU32(c.T1 + 12);
                            c.A3 = m.ReadU32(c.T1 + 16);
                            c.T3 = m.ReadU32(c.T1 + 20);
                            if ((int)c.T2 >= 0)
                            {
                                c.V0 = ((int)c.T2 < 1153) ? 1u : 0u;
                            }
                            else
                            {
                                c.V0 = ((int)c.T2 < 1153) ? 1u : 0u;
                                c.T2 = (uint)(0 - c.T2);
                                c.V0 = ((int)c.T2 < 1153) ? 1u : 0u;
                            }
                            // Split path: same parked state and staging as the fifth list, plus
                            // the +12 words described below.
                            if (c.V0 == 0)
                            {
                                m.WriteU32(c.T7 + 104, c.T0);
                                m.WriteU32(c.T7 + 936, c.T1);
                                m.WriteU32(c.T7 + 156, c.A2);
                                m.WriteU32(c.T7 + 164, c.A3);
                                m.WriteWordLeft(c.T7 + 165, c.A1);
                                m.WriteU32(c.T7 + 168, Gte.StoreWord(0));
                                m.WriteU32(c.T7 + 172, Gte.StoreWord(1));
                                m.WriteU32(c.T7 + 184, Gte.StoreWord(4));
                                m.WriteU32(c.T7 + 188, Gte.StoreWord(5));
                                m.WriteU32(c.T7 + 200, Gte.StoreWord(2));
                                m.WriteU32(c.T7 + 204, Gte.StoreWord(3));
                                m.WriteU16(c.T7 + 174, (ushort)c.A1);
                                m.WriteU16(c.T7 + 190, (ushort)c.A3);
                                m.WriteU16(c.T7 + 206, (ushort)c.T3);
                                m.WriteU32(c.T7 + 176, Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 192, Gte.StoreWord(14));
                                m.WriteU32(c.T7 + 208, Gte.StoreWord(13));
                                m.WriteU32(c.T7 + 160, Gte.StoreWord(22));
                                // Each record's +12 word gets one of registers 20, 21 and 22, in
                                // record order 0, 1, 2. Register 22 is also kept at +160.
                                m.WriteU32(c.T7 + 180, Gte.StoreWord(20));
                                m.WriteU32(c.T7 + 196, Gte.StoreWord(21));
                                m.WriteU32(c.T7 + 212, Gte.StoreWord(22));
                                c.A2 = 528482304;
                                c.A2 = (uint)(c.A2 | 168);
                                c.T5 = 528482304;
                                c.A3 = m.ReadU32(c.T5 + 104);
                                c.T2 = c.T5;
                                c.T2 = (uint)(c.T2 | 232);
                                c.A1 = c.T5;
                                c.A1 = (uint)(c.A1 | 232);
                                c.T0 = c.T5;
                                c.T0 = (uint)(c.T0 | 244);
                                c.V1 = c.T5;
                                c.V1 = (uint)(c.V1 | 183);
                                while (true)
                                {
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = (uint)(c.A0 & 32);
                                    if (c.V0 == 0)
                                    {
                                        c.A1 = c.A1 + 4;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4;
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(1243086849);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = (uint)(c.A0 & 31);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 & 31);
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16;
                                    Irq.Poll(c, m);
                                }
                                c.A2 = c.A2 + 16;
                                m.WriteU32(c.T5 + 904, c.A3);
                                m.WriteU32(c.T5 + 908, c.A3);
                                c.A3 = (uint)(c.A3 << 8);
                                m.WriteWordLeft(c.T5 + 914, c.A3);
                                c.S2 = 9;
                                m.WriteU8(c.T5 + 915, (byte)c.S2);
                                // Frame step for the seventh list. It matches the fifth list
                                // except that the midpoints also average the records' +12 words.
                                L_8001CF68:
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                c.A1 = (uint)(short)m.ReadU16(c.A2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3);
                                c.A0 = (uint)(short)m.ReadU16(c.T0);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)c.V0);
                                // The +12 words are averaged with the mask 16646144|65278, which
                                // clears bit 0 of each of the three low bytes and the whole top
                                // byte. Adding two masked words and shifting right by 1 then
                                // averages each byte separately, with no carry crossing bytes.
                                // Example bytes 128 and 65: 128 + 64 = 192, halved to 96.
                                c.A1 = m.ReadU32(c.A2 + 12);
                                c.V1 = m.ReadU32(c.A3 + 12);
                                c.At = 16646144;
                                c.At = (uint)(c.At | 65278);
                                c.A1 = (uint)(c.A1 & c.At);
                                c.A0 = m.ReadU32(c.T0 + 12);
                                c.At = 16646144;
                                c.At = (uint)(c.At | 65278);
                                c.V1 = (uint)(c.V1 & c.At);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 12, c.V0);
                                c.At = 16646144;
                                c.At = (uint)(c.At | 65278);
                                c.A0 = (uint)(c.A0 & c.At);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 28, c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 44, c.V0);
                                Gte.LoadWord(0, m.ReadU32(c.T1));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(1243086849);
                                c.A1 = (uint)m.ReadU8(c.A2 + 6);
                                c.V1 = (uint)m.ReadU8(c.A3 + 6);
                                c.A0 = (uint)m.ReadU8(c.T0 + 6);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)c.V0);
                                c.A1 = (uint)m.ReadU8(c.A2 + 7);
                                c.V1 = (uint)m.ReadU8(c.A3 + 7);
                                c.A0 = (uint)m.ReadU8(c.T0 + 7);
                                c.V0 = (uint)(c.A1 + c.V1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)c.V0);
                                c.V0 = (uint)(c.V1 + c.A0);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)c.V0);
                                c.V0 = (uint)(c.A0 + c.A1);
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)c.V0);
                                c.T0 = (ushort)m.ReadU16(c.T5 + 98);
                                c.V0 = (ushort)m.ReadU16(c.T5 + 94);
                                c.V1 = (ushort)m.ReadU16(c.T5 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 = c.V1 - 1;
                                while (true)
                                {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T1 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T1 + 20));
                                    m.WriteU32(c.T1 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(1243086849);
                                    c.A0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.A0 = (uint)(c.A0 | 2);
                                    }
                                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                                    c.V0 = (uint)(c.V0 << 2);
                                    if ((int)c.A1 >= 0)
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                        c.A0 = (uint)(c.A0 | 8);
                                    }
                                    c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                                    c.V0 = (uint)(c.V0 << 4);
                                    if ((int)c.A2 >= 0)
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 | c.V0);
                                        c.A0 = (uint)(c.A0 | 32);
                                    }
                                    c.T1 = c.T1 + 16;
                                    if (c.T1 == c.T3)
                                    {
                                        break;
                                    }
                                    m.WriteU8(c.T1 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T5 + 104);
                                // T9 is byte base+163; it is written to byte +7 of each kept edge
                                // packet.
                                c.T9 = (uint)m.ReadU8(c.T5 + 163);
                                c.T6 = m.ReadWordLeft(c.T6, c.T5 + 165);
                                c.T4 = m.ReadU32(c.T5 + 164);
                                // Edge packets here are 40 bytes. T8's low 24 bits are zero, so
                                // each header's low 24 bits point at the following packet.
                                c.T8 = 1996488704;
                                c.T1 = 2;
                                c.T3 = c.T2 + 8;
                                while (true)
                                {
                                    if (c.T1 != 0)
                                    {
                                        c.V1 = c.T1 - 1;
                                    }
                                    else
                                    {
                                        c.V1 = c.T1 - 1;
                                        c.V1 = 2;
                                    }
                                    c.V0 = (uint)(c.V1 << 4);
                                    c.V0 = c.V0 + 16;
                                    c.T0 = (uint)(c.T2 + c.V0);
                                    c.V0 = (uint)(c.V1 << 2);
                                    c.V0 = (uint)(c.T2 + c.V0);
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15);
                                    c.V0 = (uint)(c.V0 | c.V1);
                                    c.V0 = (uint)(c.V0 | c.A0);
                                    c.V0 = (uint)(c.V0 & 32);
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.A1 + 40;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 40;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                        Gte.Execute(1262485510);
                                        c.T6 = m.ReadWordRight(c.T6, c.A2 + 6);
                                        c.T4 = m.ReadWordRight(c.T4, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T6);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 24, c.T4);
                                        c.V1 = (uint)(c.V1 - c.T8);
                                        m.WriteU32(c.A1 + 36, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = Gte.Read(24);
                                        c.A0 = m.ReadU32(c.A2 + 12);
                                        // If slot 24 is zero the packet is not kept and A1 stays
                                        // put. Otherwise +4, +16 and +28 take the three records'
                                        // +12 words and byte +7 takes base+163.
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
                                            m.WriteU8(c.A1 + 7, (byte)c.T9);
                                            m.WriteU32(c.T5 + 908, c.A1);
                                            c.A1 = c.A1 + 40;
                                        }
                                    }
                                    c.T3 = c.T3 - 4;
                                    c.T1 = c.T1 - 1;
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    m.WriteU32(c.T5 + 104, c.A1);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T5 + 104, c.A1);
                                c.V1 = m.ReadU32(c.T5 + 104);
                                c.V0 = m.ReadU32(c.T5 + 108);
                                c.A0 = m.ReadU32(c.T5 + 904);
                                // Limit check before the pieces: if it fails, every split packet
                                // is discarded.
                                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.A3 = 3;
                                    goto L_Sec7Clip;
                                }
                                c.A3 = 3;
                                m.WriteU32(c.T5 + 104, c.A0);
                                goto L_8001DA18;
                                // Push: the counter is packed into bits 6–7 of the frame's byte
                                // +31, which is the first midpoint's flag byte with flags in bits
                                // 0–5. Byte +28 cannot hold it here because it lies in that
                                // record's averaged +12 word. T2 then moves 96 bytes and the
                                // piece's records become the new pointer table.
                                L_Sec7Advance:
                                c.V1 = (uint)m.ReadU8(c.T2 + 31);
                                c.V1 = (uint)(c.V1 & 63);
                                c.V1 = (uint)(c.V1 | c.V0);
                                m.WriteU8(c.T2 + 31, (byte)c.V1);
                                c.T2 = c.T2 + 96;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4, c.T1);
                                m.WriteU32(c.T2 + 8, c.T0);
                                Irq.Poll(c, m);
                                goto L_8001CF68;
                                // Same piece selection as the fifth list: A3 = 3 is the inner
                                // triangle of midpoints, and 0 to 2 are corner triangles.
                                L_Sec7Clip:
                                c.V0 = 3;
                                L_8001D448:
                                if (c.A3 != c.V0)
                                {
                                    c.V0 = (uint)(c.A3 << 2);
                                }
                                else
                                {
                                    c.V0 = (uint)(c.A3 << 2);
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.T0 = c.T2 + 48;
                                    goto L_8001D4A0;
                                }
                                c.V0 = (uint)(c.T2 + c.V0);
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = (uint)(c.A3 << 4);
                                c.V0 = c.V0 + 16;
                                c.T1 = (uint)(c.T2 + c.V0);
                                if (c.A3 == 0)
                                {
                                    c.V1 = c.T2 + 16;
                                }
                                else
                                {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A3 - 1;
                                    c.V0 = (uint)(c.V0 << 4);
                                    c.V0 = (uint)(c.V1 + c.V0);
                                    goto L_8001D498;
                                }
                                c.V0 = c.T2 + 48;
                                L_8001D498:
                                c.T0 = c.V0;
                                L_8001D4A0:
                                c.A1 = (uint)m.ReadU8(c.T3 + 15);
                                c.V1 = (uint)m.ReadU8(c.T1 + 15);
                                c.A0 = (uint)m.ReadU8(c.T0 + 15);
                                c.V0 = (uint)(c.A1 & c.V1);
                                c.V0 = (uint)(c.V0 & c.A0);
                                c.V0 = (uint)(c.V0 & 31);
                                if (c.V0 != 0)
                                {
                                    c.V0 = (uint)(c.A1 | c.V1);
                                }
                                else
                                {
                                    c.V0 = (uint)(c.A1 | c.V1);
                                    c.V0 = (uint)(c.V0 | c.A0);
                                    c.V0 = (uint)(c.V0 & 32);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = c.T5 + 808;
                                    }
                                    else
                                    {
                                        c.V0 = c.T5 + 808;
                                        c.A0 = m.ReadU32(c.T5 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.T0 + 8));
                                        m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 20, Gte.StoreWord(13));
                                        Gte.Execute(1262485510);
                                        // The header is computed from A0 + 40 before the threshold
                                        // test. A magnitude above base+916 sends the piece to
                                        // splitting without advancing the pointer.
                                        c.A2 = c.A0 + 40;
                                        c.V1 = 1996488704;
                                        c.T4 = (ushort)m.ReadU16(c.T5 + 916);
                                        c.V0 = m.ReadWordLeft(c.V0, c.T5 + 165);
                                        c.V0 = m.ReadWordRight(c.V0, c.T3 + 6);
                                        c.A1 = m.ReadU32(c.T5 + 164);
                                        c.A1 = m.ReadWordRight(c.A1, c.T1 + 6);
                                        m.WriteU32(c.A0 + 12, c.V0);
                                        c.V0 = Gte.Read(24);
                                        m.WriteU32(c.A0 + 32, Gte.StoreWord(14));
                                        if ((int)c.V0 >= 0)
                                        {
                                            c.A2 = (uint)(c.A2 - c.V1);
                                        }
                                        else
                                        {
                                            c.A2 = (uint)(c.A2 - c.V1);
                                            c.V0 = (uint)(0 - c.V0);
                                        }
                                        c.V0 = (c.T4 < c.V0) ? 1u : 0u;
                                        m.WriteU32(c.A0, c.A2);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.T5 + 808;
                                        }
                                        else
                                        {
                                            c.V0 = c.T5 + 808;
                                            c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                            m.WriteU32(c.A0 + 24, c.A1);
                                            c.V1 = m.ReadU32(c.T3 + 12);
                                            m.WriteU32(c.A0 + 36, c.V0);
                                            c.V0 = m.ReadU32(c.T1 + 12);
                                            m.WriteU32(c.A0 + 4, c.V1);
                                            c.V1 = m.ReadU32(c.T0 + 12);
                                            m.WriteU32(c.A0 + 16, c.V0);
                                            c.V0 = (uint)m.ReadU8(c.T5 + 163);
                                            m.WriteU32(c.A0 + 28, c.V1);
                                            m.WriteU8(c.A0 + 7, (byte)c.V0);
                                            m.WriteU32(c.T5 + 908, c.A0);
                                            c.A0 = c.A0 + 40;
                                            m.WriteU32(c.T5 + 104, c.A0);
                                            c.A3 = c.A3 - 1;
                                            goto L_8001D9E0_continue;
                                        }
                                    }
                                    // V0 becomes the counter shifted into bits 6–7, ready for the
                                    // push above.
                                    if (c.T2 != c.V0)
                                    {
                                        c.V0 = (uint)(c.A3 << 6);
                                        Irq.Poll(c, m);
                                        goto L_Sec7Advance;
                                    }
                                    c.V0 = (uint)(c.A3 << 6);
                                }
                                L_8001D9A4_continue:
                                c.A3 = c.A3 - 1;
                                L_8001D9E0_continue:
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = 3;
                                    Irq.Poll(c, m);
                                    goto L_8001D448;
                                }
                                c.V0 = 3;
                                c.V0 = c.T5 + 232;
                                if (c.T2 != c.V0)
                                {
                                    // Pop reads the parent's counter from bits 6–7 of the parent's
                                    // byte +31 (T2 − 96 + 31 = T2 − 65).
                                    c.A3 = (uint)m.ReadU8(c.T2 - 65);
                                    c.T2 = c.T2 - 96;
                                    c.A3 = (uint)(c.A3 >> 6);
                                    Irq.Poll(c, m);
                                    goto L_8001D9A4_continue;
                                }
                                // Same discard-or-link step as the fifth list.
                                c.A2 = m.ReadU32(c.T5 + 104);
                                c.V0 = m.ReadU32(c.T5 + 108);
                                c.V1 = m.ReadU32(c.T5 + 904);
                                c.V0 = (c.V0 < c.A2) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    m.WriteU32(c.T5 + 104, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T5 + 156);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = (uint)(c.V1 << 8);
                                    }
                                    else
                                    {
                                        c.A1 = (uint)(c.V1 << 8);
                                        c.V1 = m.ReadU32(c.T5 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // Resumes the record loop from base+104, +108 and +936.
                                L_8001DA18:
                                c.T0 = m.ReadU32(c.T7 + 104);
                                c.A0 = m.ReadU32(c.T7 + 108);
                                c.T1 = m.ReadU32(c.T7 + 936);
                                c.V0 = (c.T0 < c.A0) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    goto L_8001DCF0_continue;
                                }
                                m.WriteU32(c.T7 + 104, c.T0);
                                goto L_Sec7Done;
                            }
                            // Direct 40-byte packet: +4, +16 and +28 StoreWord(20), (21) and (22),
                            // +12, +24 and +36 the record's words +12, +16 and +20, +8
                            // StoreWord(12), +32 StoreWord(13), +20 StoreWord(14).
                            c.A0 = m.ReadU32(c.T7 + 108);
                            c.V1 = m.ReadWordLeft(c.V1, c.A2 + 2);
                            m.WriteU32(c.T0 + 4, Gte.StoreWord(20));
                            m.WriteU32(c.T0 + 16, Gte.StoreWord(21));
                            m.WriteU32(c.T0 + 28, Gte.StoreWord(22));
                            m.WriteU32(c.T0 + 12, c.A1);
                            m.WriteU32(c.T0 + 24, c.A3);
                            m.WriteU32(c.T0 + 36, c.T3);
                            c.V0 = (uint)(c.T0 << 8);
                            m.WriteWordLeft(c.A2 + 2, c.V0);
                            m.WriteU32(c.T0 + 8, Gte.StoreWord(12));
                            m.WriteU32(c.T0 + 32, Gte.StoreWord(13));
                            m.WriteU32(c.T0 + 20, Gte.StoreWord(14));
                            // Nine words follow the header.
                            c.V0 = 9;
                            m.WriteU8(c.T0 + 3, (byte)c.V0);
                            c.V0 = (c.A0 < c.T0) ? 1u : 0u;
                            m.WriteWordLeft(c.T0 + 2, c.V1);
                            if (c.V0 != 0)
                            {
                                c.T0 = c.T0 + 40;
                                break;
                            }
                            c.T0 = c.T0 + 40;
                        }
                    }
                    L_8001DCF0_continue:
                    c.T1 = c.T1 + 32;
                    if (c.T1 == c.S1)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.T7 + 104, c.T0);
            }
            // Eighth list: count at S0+62 (held in A0), array at S0+32, 36-byte records with four
            // vertices. Word +8 goes through slot 6, words +24, +28 and +32 go to slots 20–22, and
            // words +12, +16 and +20 carry halfwords. Threshold 2048; the end is stored at
            // base+940.
            L_Sec7Done:
            c.A0 = (ushort)m.ReadU16(c.S0 + 62);
            c.T4 = m.ReadU32(c.S0 + 32);
            if (c.A0 == 0)
            {
                c.T8 = 528482304;
            }
            else
            {
                c.T8 = 528482304;
                c.V0 = 2048;
                m.WriteU16(c.T8 + 916, (ushort)c.V0);
                c.T3 = m.ReadU32(c.T8 + 104);
                // End = array + count*36, built as ((count<<3)+count)<<2. Count 2 gives 18<<2 =
                // 72.
                c.V0 = (uint)(c.A0 << 3);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.T4 + c.V0);
                m.WriteU32(c.T8 + 940, c.V0);
                while (true)
                {
                    c.V1 = m.ReadU32(c.T8 + 112);
                    c.T5 = m.ReadU32(c.T4);
                    c.T7 = m.ReadU32(c.T4 + 4);
                    c.V0 = (uint)(c.T5 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.T1 = m.ReadU32(c.V0);
                    c.T2 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)((int)c.T5 >> 7);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A0 = m.ReadU32(c.V0);
                    c.A1 = m.ReadU32(c.V0 + 4);
                    // The second-index vertex is saved at base+184, as in the sixth list.
                    m.WriteU32(c.T8 + 184, c.A0);
                    m.WriteU32(c.T8 + 188, c.A1);
                    c.V0 = (uint)((int)c.T5 >> 17);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A2 = m.ReadU32(c.V0);
                    c.A3 = m.ReadU32(c.V0 + 4);
                    c.V0 = (uint)(c.T7 << 3);
                    c.V0 = (uint)(c.V0 & 8184);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.T0 = m.ReadU32(c.V0);
                    c.V0 = m.ReadU32(c.V0 + 4);
                    Gte.Write(4, c.T1);
                    Gte.Write(5, c.T2);
                    Gte.Write(0, c.A0);
                    Gte.Write(1, c.A1);
                    Gte.Write(2, c.A2);
                    Gte.Write(3, c.A3);
                    Gte.Execute(1244135472);
                    c.V1 = Gte.ReadControl(31);
                    m.WriteU32(c.T8 + 192, Gte.StoreWord(12));
                    c.A1 = Gte.Read(17);
                    c.T1 = Gte.Read(18);
                    c.T2 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    Gte.Write(0, c.T0);
                    Gte.Write(1, c.V0);
                    c.A0 = Gte.Read(24);
                    Gte.Execute(1243086849);
                    c.V0 = Gte.ReadControl(31);
                    c.T6 = Gte.Read(19);
                    Gte.Execute(1262485510);
                    c.A2 = Gte.Read(24);
                    c.V0 = (uint)(c.V1 | c.V0);
                    if ((int)c.V0 >= 0)
                    {
                        c.A0 = (uint)(0 - c.A0);
                        c.A3 = c.A0 - 1;
                        // T0 = −a + b is the split measure, as in the sixth list.
                        c.T0 = (uint)(c.A0 + c.A2);
                        c.V0 = (uint)(c.A0 | c.A2);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.A2 - 1;
                        }
                        else
                        {
                            c.V1 = c.A2 - 1;
                            c.V0 = (uint)(c.A3 & c.V1);
                            c.V0 = (uint)(c.V0 & c.T5);
                            if ((int)c.V0 >= 0)
                            {
                                c.V1 = (uint)(c.T5 >> 30);
                                c.V1 = (uint)(c.V1 & 1);
                                c.At = ((int)c.A1 < (int)c.T1) ? 1u : 0u;
                                if (c.At == c.V1)
                                {
                                    c.A1 = c.T1;
                                }
                                c.At = ((int)c.A1 < (int)c.T2) ? 1u : 0u;
                                if (c.At == c.V1)
                                {
                                    c.A1 = c.T2;
                                }
                                c.At = ((int)c.A1 < (int)c.T6) ? 1u : 0u;
                                if (c.At != c.V1)
                                {
                                    c.A1 = c.A1;
                                }
                                else
                                {
                                    c.A1 = c.A1;
                                    c.A1 = c.T6;
                                }
                                c.V0 = m.ReadU32(c.T8 + 152);
                                c.A0 = m.ReadU32(c.T8 + 100);
                                c.A1 = (uint)(c.A1 << ((int)c.V0 & 31));
                                c.A1 = (uint)(c.A1 >> 13);
                                c.V1 = (uint)(0 - c.V1);
                                c.V1 = (uint)(c.V1 & 96);
                                c.A1 = (uint)(c.A1 + c.V1);
                                c.A3 = ((int)c.A1 < 4096) ? 1u : 0u;
                                if (c.A3 != 0)
                                {
                                    c.A1 = (uint)(c.A1 << 2);
                                }
                                else
                                {
                                    c.A1 = (uint)(c.A1 << 2);
                                    c.A1 = 16380;
                                }
                                c.A3 = (uint)(c.A0 + c.A1);
                                // The word at +8 gives a slot 22 result in A2; words +24, +28 and
                                // +32 then go through slots 20–22 for the second command.
                                c.A2 = m.ReadU32(c.T4 + 8);
                                c.V1 = m.ReadU32(c.T4 + 24);
                                c.A0 = m.ReadU32(c.T4 + 28);
                                c.A1 = m.ReadU32(c.T4 + 32);
                                c.V0 = m.ReadU32(c.T8 + 932);
                                c.V0 = 1024;
                                c.V0 = (uint)(c.T7 & c.V0);
                                c.V0 = 0;
                                Gte.Write(6, c.A2);
                                Gte.Write(8, c.V0);
                                Gte.Execute(1249378320);
                                c.A2 = Gte.Read(22);
                                Gte.Write(20, c.V1);
                                Gte.Write(21, c.A0);
                                Gte.Write(22, c.A1);
                                Gte.Execute(1257766954);
                                c.A0 = m.ReadU32(c.T4 + 12);
                                c.A1 = m.ReadU32(c.T4 + 16);
                                c.V1 = m.ReadU32(c.T4 + 20);
                                if ((int)c.T0 >= 0)
                                {
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                }
                                else
                                {
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                    c.T0 = (uint)(0 - c.T0);
                                    c.V0 = ((int)c.T0 < 2049) ? 1u : 0u;
                                }
                                if (c.V0 == 0)
                                {
                                    // Split path: staging as in the sixth list. In addition, each
                                    // record's +12 word gets a per-vertex result: base+180 gets
                                    // the slot 22 result, and +196, +212 and +228 get
                                    // StoreWord(20), (21) and (22).
                                    m.WriteU32(c.T8 + 104, c.T3);
                                    m.WriteU32(c.T8 + 936, c.T4);
                                    m.WriteU32(c.T8 + 156, c.A3);
                                    m.WriteU32(c.T8 + 160, c.A2);
                                    m.WriteU32(c.T8 + 168, Gte.StoreWord(4));
                                    m.WriteU32(c.T8 + 172, Gte.StoreWord(5));
                                    m.WriteU32(c.T8 + 200, Gte.StoreWord(2));
                                    m.WriteU32(c.T8 + 204, Gte.StoreWord(3));
                                    m.WriteU32(c.T8 + 216, Gte.StoreWord(0));
                                    m.WriteU32(c.T8 + 220, Gte.StoreWord(1));
                                    m.WriteU32(c.T8 + 176, Gte.StoreWord(13));
                                    m.WriteU32(c.T8 + 208, Gte.StoreWord(12));
                                    m.WriteU32(c.T8 + 224, Gte.StoreWord(14));
                                    m.WriteU32(c.T8 + 164, c.A1);
                                    m.WriteWordLeft(c.T8 + 165, c.A0);
                                    c.V0 = (uint)(c.V1 >> 16);
                                    m.WriteU16(c.T8 + 174, (ushort)c.A0);
                                    m.WriteU16(c.T8 + 190, (ushort)c.A1);
                                    m.WriteU16(c.T8 + 206, (ushort)c.V1);
                                    m.WriteU16(c.T8 + 222, (ushort)c.V0);
                                    m.WriteU32(c.T8 + 180, c.A2);
                                    m.WriteU32(c.T8 + 196, Gte.StoreWord(20));
                                    m.WriteU32(c.T8 + 212, Gte.StoreWord(21));
                                    m.WriteU32(c.T8 + 228, Gte.StoreWord(22));
                                    c.A2 = 528482304;
                                    c.A2 = (uint)(c.A2 | 168);
                                    c.T6 = 528482304;
                                    c.A3 = m.ReadU32(c.T6 + 104);
                                    c.T5 = c.T6;
                                    c.T5 = (uint)(c.T5 | 232);
                                    c.A1 = c.T6;
                                    c.A1 = (uint)(c.A1 | 232);
                                    c.T0 = c.T6;
                                    c.T0 = (uint)(c.T0 | 248);
                                    c.V1 = c.T6;
                                    c.V1 = (uint)(c.V1 | 183);
                                    while (true)
                                    {
                                        c.A0 = (uint)m.ReadU8(c.V1);
                                        m.WriteU32(c.A1, c.A2);
                                        c.V0 = (uint)(c.A0 & 32);
                                        if (c.V0 == 0)
                                        {
                                            c.A1 = c.A1 + 4;
                                        }
                                        else
                                        {
                                            c.A1 = c.A1 + 4;
                                            Gte.LoadWord(0, m.ReadU32(c.A2));
                                            Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                            Gte.Execute(1243086849);
                                            c.V0 = Gte.ReadControl(31);
                                            m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                            if ((int)c.V0 < 0)
                                            {
                                                c.A0 = (uint)(c.A0 & 31);
                                            }
                                            else
                                            {
                                                c.A0 = (uint)(c.A0 & 31);
                                                m.WriteU8(c.V1, (byte)c.A0);
                                            }
                                        }
                                        c.V1 = c.V1 + 16;
                                        if (c.A1 == c.T0)
                                        {
                                            break;
                                        }
                                        c.A2 = c.A2 + 16;
                                        Irq.Poll(c, m);
                                    }
                                    c.A2 = c.A2 + 16;
                                    m.WriteU32(c.T6 + 904, c.A3);
                                    m.WriteU32(c.T6 + 908, c.A3);
                                    c.A3 = (uint)(c.A3 << 8);
                                    m.WriteWordLeft(c.T6 + 914, c.A3);
                                    c.S2 = 12;
                                    m.WriteU8(c.T6 + 915, (byte)c.S2);
                                    // Quad frame step for the eighth list: as in the sixth list,
                                    // but the +12 words are averaged with the byte mask as well.
                                    L_8001E060:
                                    c.T4 = c.T5 + 16;
                                    c.T0 = m.ReadU32(c.T5);
                                    c.T1 = m.ReadU32(c.T5 + 4);
                                    c.T2 = m.ReadU32(c.T5 + 8);
                                    c.T3 = m.ReadU32(c.T5 + 12);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 16, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 32, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 48, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 64, (ushort)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T5 + 16, (ushort)c.V0);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0 + 2);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1 + 2);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2 + 2);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 18, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3 + 2);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 34, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 50, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 66, (ushort)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T4 + 2, (ushort)c.V0);
                                    c.A2 = (uint)(short)m.ReadU16(c.T0 + 4);
                                    c.V1 = (uint)(short)m.ReadU16(c.T1 + 4);
                                    c.A1 = (uint)(short)m.ReadU16(c.T2 + 4);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU16(c.T4 + 20, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T3 + 4);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 36, (ushort)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU16(c.T4 + 52, (ushort)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU16(c.T4 + 68, (ushort)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU16(c.T4 + 4, (ushort)c.V0);
                                    // The same masked averaging gives the four edge +12 words. The
                                    // centre +12 word at T4+12 is the masked average of two edge
                                    // averages, (edge0 + edge2)>>1 after masking.
                                    c.A2 = m.ReadU32(c.T0 + 12);
                                    c.V0 = m.ReadU32(c.T1 + 12);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.A2 = (uint)(c.A2 & c.At);
                                    c.V1 = m.ReadU32(c.T2 + 12);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.V0 = (uint)(c.V0 & c.At);
                                    c.A1 = (uint)(c.A2 + c.V0);
                                    c.A1 = (uint)((int)c.A1 >> 1);
                                    m.WriteU32(c.T4 + 28, c.A1);
                                    c.A0 = m.ReadU32(c.T3 + 12);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.V1 = (uint)(c.V1 & c.At);
                                    c.V0 = (uint)(c.V0 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU32(c.T4 + 44, c.V0);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.A0 = (uint)(c.A0 & c.At);
                                    c.V1 = (uint)(c.V1 + c.A0);
                                    c.V1 = (uint)((int)c.V1 >> 1);
                                    m.WriteU32(c.T4 + 60, c.V1);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.A1 = (uint)(c.A1 & c.At);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU32(c.T4 + 76, c.V0);
                                    c.At = 16646144;
                                    c.At = (uint)(c.At | 65278);
                                    c.V1 = (uint)(c.V1 & c.At);
                                    c.V0 = (uint)(c.A1 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    // The centre's +12 word lands in byte range +12..+15 of the
                                    // centre record. This is why the counter below moves into byte
                                    // +31's top bits instead of byte +28.
                                    m.WriteU32(c.T4 + 12, c.V0);
                                    Gte.LoadWord(0, m.ReadU32(c.T4));
                                    Gte.LoadWord(1, m.ReadU32(c.T4 + 4));
                                    c.T7 = c.T4 + 80;
                                    Gte.Execute(1243086849);
                                    c.A2 = (uint)m.ReadU8(c.T0 + 6);
                                    c.V1 = (uint)m.ReadU8(c.T1 + 6);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 6);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU8(c.T4 + 22, (byte)c.V0);
                                    c.A0 = (uint)m.ReadU8(c.T3 + 6);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 38, (byte)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU8(c.T4 + 54, (byte)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 70, (byte)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU8(c.T4 + 6, (byte)c.V0);
                                    c.A2 = (uint)m.ReadU8(c.T0 + 7);
                                    c.V1 = (uint)m.ReadU8(c.T1 + 7);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 7);
                                    c.A3 = (uint)(c.A2 + c.V1);
                                    c.V0 = (uint)((int)c.A3 >> 1);
                                    m.WriteU8(c.T4 + 23, (byte)c.V0);
                                    c.A0 = (uint)m.ReadU8(c.T3 + 7);
                                    c.V0 = (uint)(c.V1 + c.A1);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 39, (byte)c.V0);
                                    c.V1 = (uint)(c.A1 + c.A0);
                                    c.V0 = (uint)((int)c.V1 >> 1);
                                    m.WriteU8(c.T4 + 55, (byte)c.V0);
                                    c.V0 = (uint)(c.A0 + c.A2);
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    m.WriteU8(c.T4 + 71, (byte)c.V0);
                                    c.V0 = (uint)(c.A3 + c.V1);
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    m.WriteU8(c.T4 + 7, (byte)c.V0);
                                    c.T0 = (ushort)m.ReadU16(c.T6 + 98);
                                    c.V0 = (ushort)m.ReadU16(c.T6 + 94);
                                    c.V1 = (ushort)m.ReadU16(c.T6 + 96);
                                    c.A3 = c.V0 - 1;
                                    c.V1 = c.V1 - 1;
                                    while (true)
                                    {
                                        c.A2 = Gte.ReadControl(31);
                                        Gte.LoadWord(0, m.ReadU32(c.T4 + 16));
                                        Gte.LoadWord(1, m.ReadU32(c.T4 + 20));
                                        m.WriteU32(c.T4 + 8, Gte.StoreWord(14));
                                        c.V0 = Gte.Read(11);
                                        Gte.Execute(1243086849);
                                        c.A0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                                        c.V0 = (uint)(short)m.ReadU16(c.T4 + 8);
                                        c.A1 = (uint)(short)m.ReadU16(c.T4 + 10);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = (uint)(c.A0 | 2);
                                        }
                                        c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                                        c.V0 = (uint)(c.V0 << 2);
                                        if ((int)c.A1 >= 0)
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                            c.A0 = (uint)(c.A0 | 8);
                                        }
                                        c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                                        c.V0 = (uint)(c.V0 << 4);
                                        if ((int)c.A2 >= 0)
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)(c.A0 | c.V0);
                                            c.A0 = (uint)(c.A0 | 32);
                                        }
                                        c.T4 = c.T4 + 16;
                                        if (c.T4 == c.T7)
                                        {
                                            break;
                                        }
                                        m.WriteU8(c.T4 - 1, (byte)c.A0);
                                        Irq.Poll(c, m);
                                    }
                                    m.WriteU8(c.T4 - 1, (byte)c.A0);
                                    c.A1 = m.ReadU32(c.T6 + 104);
                                    // Byte base+163 minus 8 is written to byte +7 of each kept
                                    // edge packet, matching the sixth list's top-byte adjustment.
                                    c.T7 = (uint)m.ReadU8(c.T6 + 163);
                                    c.T4 = m.ReadWordLeft(c.T4, c.T6 + 165);
                                    c.T3 = m.ReadU32(c.T6 + 164);
                                    c.T9 = 1996488704;
                                    c.T7 = c.T7 - 8;
                                    c.T1 = 3;
                                    c.T2 = c.T5 + 12;
                                    c.V1 = c.T1 - 1;
                                    while (true)
                                    {
                                        c.V1 = (uint)(c.V1 & 3);
                                        c.V0 = (uint)(c.V1 << 4);
                                        c.V0 = c.V0 + 32;
                                        c.T0 = (uint)(c.T5 + c.V0);
                                        c.V1 = (uint)(c.V1 << 2);
                                        c.V1 = (uint)(c.T5 + c.V1);
                                        c.A2 = m.ReadU32(c.T2);
                                        c.A3 = m.ReadU32(c.V1);
                                        c.V1 = (uint)m.ReadU8(c.T0 + 15);
                                        c.V0 = (uint)m.ReadU8(c.A2 + 15);
                                        c.A0 = (uint)m.ReadU8(c.A3 + 15);
                                        c.V0 = (uint)(c.V0 | c.V1);
                                        c.V0 = (uint)(c.V0 | c.A0);
                                        c.V0 = (uint)(c.V0 & 32);
                                        if (c.V0 != 0)
                                        {
                                            c.V1 = c.A1 + 40;
                                        }
                                        else
                                        {
                                            c.V1 = c.A1 + 40;
                                            Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                            Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                            Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                            m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                            m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                            Gte.Execute(1262485510);
                                            c.T4 = m.ReadWordRight(c.T4, c.A2 + 6);
                                            c.T3 = m.ReadWordRight(c.T3, c.T0 + 6);
                                            m.WriteU32(c.A1 + 12, c.T4);
                                            c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                            m.WriteU32(c.A1 + 24, c.T3);
                                            c.V1 = (uint)(c.V1 - c.T9);
                                            m.WriteU32(c.A1 + 36, c.V0);
                                            m.WriteU32(c.A1, c.V1);
                                            // A zero slot 24 leaves the 40 bytes to be reused.
                                            // Otherwise the packet takes the three records' +12
                                            // words and is counted as the latest split packet.
                                            c.V0 = Gte.Read(24);
                                            c.A0 = m.ReadU32(c.A2 + 12);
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
                                                m.WriteU8(c.A1 + 7, (byte)c.T7);
                                                m.WriteU32(c.T6 + 908, c.A1);
                                                c.A1 = c.A1 + 40;
                                            }
                                        }
                                        c.T2 = c.T2 - 4;
                                        c.T1 = c.T1 - 1;
                                        m.WriteU32(c.T6 + 104, c.A1);
                                        if ((int)c.T1 < 0)
                                        {
                                            break;
                                        }
                                        c.V1 = c.T1 - 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.V1 = c.T1 - 1;
                                    c.V1 = m.ReadU32(c.T6 + 104);
                                    c.V0 = m.ReadU32(c.T6 + 108);
                                    c.A0 = m.ReadU32(c.T6 + 904);
                                    // Limit check before the sub-quads.
                                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                                    if (c.V0 == 0)
                                    {
                                        c.A3 = 3;
                                        goto L_Sec8Clip;
                                    }
                                    c.A3 = 3;
                                    m.WriteU32(c.T6 + 104, c.A0);
                                    goto L_8001EEEC;
                                    // Push with the pointer order vertex, edge, centre, previous
                                    // edge.
                                    L_8001EB1C:
                                    m.WriteU32(c.T5, c.T1);
                                    m.WriteU32(c.T5 + 4, c.T2);
                                    m.WriteU32(c.T5 + 8, c.T3);
                                    m.WriteU32(c.T5 + 12, c.T0);
                                    Irq.Poll(c, m);
                                    goto L_8001E060;
                                    L_Sec8Clip:
                                    c.V0 = c.A3 - 1;
                                    // Sub-quad selection, same as the sixth list: pointer entry
                                    // A3, edge A3, centre and edge A3−1 masked to 0–3.
                                    L_Sec8Quad:
                                    c.A0 = (uint)(c.V0 & 3);
                                    c.V1 = (uint)(c.A3 << 2);
                                    c.V1 = (uint)(c.T5 + c.V1);
                                    c.V0 = (uint)(c.A3 << 4);
                                    c.V0 = c.V0 + 32;
                                    c.T2 = (uint)(c.T5 + c.V0);
                                    c.T3 = c.T5 + 16;
                                    c.V0 = (uint)(c.A0 << 4);
                                    c.V0 = c.V0 + 32;
                                    c.T0 = (uint)(c.T5 + c.V0);
                                    c.T1 = m.ReadU32(c.V1);
                                    c.A1 = (uint)m.ReadU8(c.T2 + 15);
                                    c.V1 = (uint)m.ReadU8(c.T3 + 15);
                                    c.A2 = (uint)m.ReadU8(c.T1 + 15);
                                    c.A0 = (uint)m.ReadU8(c.T0 + 15);
                                    c.V0 = (uint)(c.A2 & c.A1);
                                    c.V0 = (uint)(c.V0 & c.V1);
                                    c.V0 = (uint)(c.V0 & c.A0);
                                    c.V0 = (uint)(c.V0 & 31);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = (uint)(c.A2 | c.A1);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.A2 | c.A1);
                                        c.V0 = (uint)(c.V0 | c.V1);
                                        c.V0 = (uint)(c.V0 | c.A0);
                                        c.V0 = (uint)(c.V0 & 32);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.T6 + 808;
                                        }
                                        else
                                        {
                                            c.V0 = c.T6 + 808;
                                            // 52-byte piece packet: +4, +16, +28 and +40 take the
                                            // four records' +12 words, +8 and +20 StoreWord(13)
                                            // and (12) from the first command, and +32 and +44
                                            // StoreWord(12) and (14) after the second.
                                            c.A2 = m.ReadU32(c.T6 + 104);
                                            Gte.LoadWord(12, m.ReadU32(c.T2 + 8));
                                            Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                            Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                            m.WriteU32(c.A2 + 20, Gte.StoreWord(12));
                                            m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                            Gte.Execute(1262485510);
                                            c.V0 = m.ReadU32(c.T1 + 12);
                                            c.V1 = m.ReadU32(c.T2 + 12);
                                            m.WriteU32(c.A2 + 4, c.V0);
                                            c.A0 = m.ReadU32(c.T3 + 12);
                                            m.WriteU32(c.A2 + 16, c.V1);
                                            c.V0 = m.ReadU32(c.T0 + 12);
                                            m.WriteU32(c.A2 + 40, c.A0);
                                            m.WriteU32(c.A2 + 28, c.V0);
                                            c.A1 = Gte.Read(24);
                                            Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                            c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165);
                                            c.V1 = m.ReadU32(c.T6 + 164);
                                            Gte.Execute(1262485510);
                                            c.V0 = m.ReadWordRight(c.V0, c.T1 + 6);
                                            c.V1 = m.ReadWordRight(c.V1, c.T2 + 6);
                                            m.WriteU32(c.A2 + 12, c.V0);
                                            c.A0 = m.ReadWordRight(c.A0, c.T3 + 6);
                                            m.WriteU32(c.A2 + 24, c.V1);
                                            c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                            m.WriteU32(c.A2 + 48, c.A0);
                                            m.WriteU32(c.A2 + 36, c.V0);
                                            // The magnitude of the difference between the two slot
                                            // 24 values is compared with base+916, 2048 here.
                                            c.V0 = Gte.Read(24);
                                            c.V1 = (ushort)m.ReadU16(c.T6 + 916);
                                            c.V0 = (uint)(c.A1 - c.V0);
                                            if ((int)c.V0 >= 0)
                                            {
                                                m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                            }
                                            else
                                            {
                                                m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                                c.V0 = (uint)(0 - c.V0);
                                            }
                                            c.V0 = (c.V1 < c.V0) ? 1u : 0u;
                                            m.WriteU32(c.A2 + 44, Gte.StoreWord(14));
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.T6 + 808;
                                            }
                                            else
                                            {
                                                c.V0 = c.T6 + 808;
                                                c.V1 = (uint)m.ReadU8(c.T6 + 163);
                                                c.V0 = c.A2 + 52;
                                                // Header = (packet + 52) − 1946157056. The
                                                // constant's low 24 bits are zero, so the link is
                                                // the address just past this packet; byte +7 gets
                                                // base+163.
                                                c.A0 = 1946157056;
                                                c.V0 = (uint)(c.V0 - c.A0);
                                                m.WriteU32(c.A2, c.V0);
                                                m.WriteU8(c.A2 + 7, (byte)c.V1);
                                                m.WriteU32(c.T6 + 908, c.A2);
                                                c.A2 = c.A2 + 52;
                                                m.WriteU32(c.T6 + 104, c.A2);
                                                c.A3 = c.A3 - 1;
                                                goto L_Sec8Loop;
                                            }
                                        }
                                        // Push: the counter goes into bits 6–7 of byte +31 as in
                                        // the seventh list. The two branches store the same four
                                        // addresses in two rotations.
                                        if (c.T5 == c.V0)
                                        {
                                            c.V0 = (uint)(c.A3 << 6);
                                        }
                                        else
                                        {
                                            c.V0 = (uint)(c.A3 << 6);
                                            c.A0 = (uint)m.ReadU8(c.T5 + 31);
                                            c.V1 = (uint)(c.A0 & 63);
                                            c.A0 = (uint)(c.V1 | c.V0);
                                            m.WriteU8(c.T5 + 31, (byte)c.A0);
                                            if (c.A0 == 0)
                                            {
                                                c.T5 = c.T5 + 96;
                                                Irq.Poll(c, m);
                                                goto L_8001EB1C;
                                            }
                                            c.T5 = c.T5 + 96;
                                            m.WriteU32(c.T5, c.T0);
                                            m.WriteU32(c.T5 + 4, c.T1);
                                            m.WriteU32(c.T5 + 8, c.T2);
                                            m.WriteU32(c.T5 + 12, c.T3);
                                            Irq.Poll(c, m);
                                            goto L_8001E060;
                                        }
                                    }
                                    // Counter step for the next sub-quad.
                                    L_Sec8Continue:
                                    c.A3 = c.A3 - 1;
                                    L_Sec8Loop:
                                    if ((int)c.A3 >= 0)
                                    {
                                        c.V0 = c.A3 - 1;
                                        Irq.Poll(c, m);
                                        goto L_Sec8Quad;
                                    }
                                    c.V0 = c.A3 - 1;
                                    c.V0 = c.T6 + 232;
                                    // Pop reads the parent's counter from bits 6–7 of byte T5−65.
                                    if (c.T5 != c.V0)
                                    {
                                        c.A3 = (uint)m.ReadU8(c.T5 - 65);
                                        c.T5 = c.T5 - 96;
                                        c.A3 = (uint)(c.A3 >> 6);
                                        Irq.Poll(c, m);
                                        goto L_Sec8Continue;
                                    }
                                    // Same discard-or-link step as the other split lists.
                                    c.A2 = m.ReadU32(c.T6 + 104);
                                    c.V0 = m.ReadU32(c.T6 + 108);
                                    c.V1 = m.ReadU32(c.T6 + 904);
                                    c.V0 = (c.V0 < c.A2) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        m.WriteU32(c.T6 + 104, c.V1);
                                    }
                                    else
                                    {
                                        c.A0 = m.ReadU32(c.T6 + 156);
                                        if (c.A2 == c.V1)
                                        {
                                            c.A1 = (uint)(c.V1 << 8);
                                        }
                                        else
                                        {
                                            c.A1 = (uint)(c.V1 << 8);
                                            c.V1 = m.ReadU32(c.T6 + 908);
                                            c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                            m.WriteWordLeft(c.A0 + 2, c.A1);
                                            m.WriteWordLeft(c.V1 + 2, c.V0);
                                        }
                                    }
                                    // Resumes the record loop; failing the limit ends the eighth
                                    // list.
                                    L_8001EEEC:
                                    c.T3 = m.ReadU32(c.T8 + 104);
                                    c.A0 = m.ReadU32(c.T8 + 108);
                                    c.T4 = m.ReadU32(c.T8 + 936);
                                    c.V0 = (c.T3 < c.A0) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        goto L_Sec8Next;
                                    }
                                    m.WriteU32(c.T8 + 104, c.T3);
                                    goto L_Sec8Done;
                                }
                                // Direct 52-byte packet: +12, +24 and +48 the record's words +12,
                                // +16 and +20, +4 the slot 22 result, +16, +40 and +28
                                // StoreWord(20), (21) and (22), +8 StoreWord(13), +20 the value
                                // saved at base+192, +32 StoreWord(14), +44 StoreWord(12).
                                m.WriteU32(c.T3 + 12, c.A0);
                                m.WriteU32(c.T3 + 24, c.A1);
                                m.WriteU32(c.T3 + 48, c.V1);
                                m.WriteWordLeft(c.T3 + 37, c.V1);
                                c.A0 = m.ReadU32(c.T8 + 108);
                                m.WriteU32(c.T3 + 4, c.A2);
                                m.WriteU32(c.T3 + 16, Gte.StoreWord(20));
                                m.WriteU32(c.T3 + 40, Gte.StoreWord(21));
                                m.WriteU32(c.T3 + 28, Gte.StoreWord(22));
                                c.V1 = m.ReadU32(c.T8 + 192);
                                c.V0 = m.ReadWordLeft(c.V0, c.A3 + 2);
                                m.WriteU32(c.T3 + 8, Gte.StoreWord(13));
                                m.WriteU32(c.T3 + 20, c.V1);
                                m.WriteU32(c.T3 + 32, Gte.StoreWord(14));
                                m.WriteU32(c.T3 + 44, Gte.StoreWord(12));
                                // 201326592 has 12 in the top byte and zero low bits: twelve words
                                // follow the header in a 52-byte packet.
                                c.V1 = 201326592;
                                c.V0 = (uint)(c.V0 >> 8);
                                c.V0 = (uint)(c.V0 | c.V1);
                                m.WriteU32(c.T3, c.V0);
                                c.V0 = (uint)(c.T3 << 8);
                                m.WriteWordLeft(c.A3 + 2, c.V0);
                                c.V0 = (c.A0 < c.T3) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    c.T3 = c.T3 + 52;
                                    break;
                                }
                                c.T3 = c.T3 + 52;
                            }
                        }
                    }
                    // The end is reloaded from base+940; the stride is 36, matching count*36.
                    L_Sec8Next:
                    c.V0 = m.ReadU32(c.T8 + 940);
                    c.T4 = c.T4 + 36;
                    if (c.T4 == c.V0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.T8 + 104, c.T3);
            }
            // S2, S1 and S0 are restored from the offsets used on entry, then SP is moved back by
            // 16.
            L_Sec8Done:
            c.S2 = m.ReadU32(c.SP + 8);
            c.S1 = m.ReadU32(c.SP + 4);
            c.S0 = m.ReadU32(c.SP);
            c.SP = c.SP + 16;
            return;
        }
    }
}
