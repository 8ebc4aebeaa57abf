/*
 * Turns the face lists of one model into linked drawing packets. The model header's address
 * arrives in A0. Each of eight lists is handled in turn: the indexed vertices go through the GTE,
 * faces that fail the sign tests are dropped, and a slot in the table at +100 of the work area at
 * 528482304 is picked from the faces' depth values. A packet is then written at the shared write
 * pointer at +104 and spliced into that slot's chain. Lists 5 to 8 can also split a large face,
 * recursively and at most six levels deep, into pieces built from averaged midpoint records kept
 * on a record stack from +232. Each list stores the write pointer back and stops once a packet
 * starts past the limit at +108.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled{
public static partial class GranTurismo2
{
    /// <summary>
    /// Takes in A0 the address of a model header. Halfword counts at +4, +6, … +18 pair with list
    /// pointers at +28, +32, … +56, and +20 holds the vertex table (8 bytes per vertex). Nothing is
    /// returned. S0 to S6, RA and SP are restored on exit, while A, T, V and At are left changed.
    /// The work area at 528482304 must already hold the slot table (+100), the write pointer
    /// (+104), the limit (+108), the table at +116, the words at +120..+152 and the settings read
    /// from +920..+942.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void gt2_main_shared_racegtarcade_func71_gte (CpuContext c, IMemory m)
{
    // Reserves a 1080-byte frame. S0 to S6 and RA are saved at SP+1048..+1076 and reloaded from
    // the same places at the end. SP+16 upward is handed to the first call as a buffer.
    c.SP = c.SP - 1080;
    m.WriteU32(((c.SP + 1056) + 0), c.S2);
    // S2 keeps the header address while the header is read, because A0 is reused as scratch in
    // every loop. List 8 later takes S2 over as a record cursor, but only after its own header
    // fields have been read.
    c.S2 = c.A0;
    m.WriteU32(((c.SP + 1048) + 0), c.S0);
    // S0 holds the fixed work-area base 528482304, as do T4, T6, T7 and S4 in later lists. Every
    // shared field is addressed as an offset from it, so every offset in this routine refers to
    // one layout.
    c.S0 = 528482304;
    m.WriteU32(((c.SP + 1076) + 0), c.RA);
    m.WriteU32(((c.SP + 1072) + 0), c.S6);
    m.WriteU32(((c.SP + 1068) + 0), c.S5);
    m.WriteU32(((c.SP + 1064) + 0), c.S4);
    m.WriteU32(((c.SP + 1060) + 0), c.S3);
    m.WriteU32(((c.SP + 1052) + 0), c.S1);
    // The vertex table pointer from header+20 is copied to work-area +112. Each face pass re-reads
    // it from there, since no register survives the loops.
    c.V0 = m.ReadU32((c.S2 + 20));
    c.A2 = c.SP + 16;
    m.WriteU32(((c.S0 + 112) + 0), c.V0);
    // RA is set to 2147882964 and the routine at 2147882692 is called through the dispatcher. At
    // that point A0 is still the header address and A2 points at the frame buffer at SP+16. The
    // call comes before the GTE setup below.
    c.RA = 2147882964;
    Dispatcher.Call(c, m, 2147882692);
    // The eight words at +120..+148 go into GTE control registers 5, 6 and 7, then 0 to 4. Every
    // transform in the eight lists uses them, so this must come before the first list.
    c.V1 = m.ReadU32((c.S0 + 120));
    c.V0 = m.ReadU32((c.S0 + 124));
    Gte.WriteControl(5, c.V1);
    c.V1 = m.ReadU32((c.S0 + 128));
    Gte.WriteControl(6, c.V0);
    Gte.WriteControl(7, c.V1);
    c.V0 = m.ReadU32((c.S0 + 132));
    c.V1 = m.ReadU32((c.S0 + 136));
    Gte.WriteControl(0, c.V0);
    c.V0 = m.ReadU32((c.S0 + 140));
    Gte.WriteControl(1, c.V1);
    c.V1 = m.ReadU32((c.S0 + 144));
    Gte.WriteControl(2, c.V0);
    c.V0 = m.ReadU32((c.S0 + 148));
    Gte.WriteControl(3, c.V1);
    Gte.WriteControl(4, c.V0);
    // List 1 takes its count from header+4 and its records from header+28, 16 bytes each. The zero
    // test matters because the loop compares the cursor with the end pointer only after handling a
    // record. With a count of 0 the cursor would never equal T5 and would run past the array.
    c.V0 = (uint)m.ReadU16((c.S2 + 4));
    c.T2 = m.ReadU32((c.S2 + 28));
    if (c.V0 == 0) {
        c.T4 = c.S0;
    }
    else {
        c.T4 = c.S0;
        // End pointer T5 = start + count × 16. For example, 5 records starting at 4096 end at
        // 4176, and the loop stops when T2 reaches that value exactly.
        c.V0 = c.V0 << 4;
        c.T5 = c.T2 + c.V0;
        // T1 is a working copy of the write pointer at +104. Packets are written through T1, and
        // the advanced value is stored back once after the loop, so +104 lags behind while the
        // loop runs.
        c.T1 = m.ReadU32((c.T4 + 104));
        while (true)
        {
            // Record word +0 packs three vertex indices into its low three bytes. Word +4 holds
            // the flags tested below: bit 0 chooses the depth, bits 1–4 add a slot offset, bits
            // 5–13 index the lookup table, and bit 31 allows the extra packet.
            c.A0 = m.ReadU32((c.T4 + 112));
            c.V1 = m.ReadU32((c.T2 + 0));
            c.T3 = m.ReadU32((c.T2 + 4));
            // Each index byte becomes a byte offset by moving it to bits 3–10 and masking with
            // 2040, which is index × 8. A word whose low bytes are 1, 2 and 3 gives offsets 8, 16
            // and 24, and two words are read per vertex.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A3 = m.ReadU32((c.V0 + 0));
            c.T0 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A1 = m.ReadU32((c.V0 + 0));
            c.A2 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            // The vertices go into GTE data register pairs 0/1, 4/5 and 2/3 for indices 0, 1 and
            // 2, so the second index lands in pair 4/5 and the third in pair 2/3. The later lists
            // use other placements, so any change here must keep the packet field order in step.
            Gte.Write(0, c.A3);
            Gte.Write(1, c.T0);
            Gte.Write(4, c.A1);
            Gte.Write(5, c.A2);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            // After command 1244135472 three things are kept. Control register 31 rejects the face
            // when its sign bit is set. Data registers 17, 18 and 19 give the three candidates for
            // the depth that picks a slot.
            Gte.Execute(1244135472);
            c.V0 = Gte.ReadControl(31);
            c.A1 = Gte.Read(17);
            c.A2 = Gte.Read(18);
            c.A3 = Gte.Read(19);
            // Command 1262485510 runs next, and only its register-24 result is used, as the value
            // whose sign decides whether the face is kept.
            Gte.Execute(1262485510);
            c.V1 = Gte.Read(24);
            // The byte at +920 is read sign-extended. Only its sign matters: a negative byte
            // reverses the keep/drop sense of the register-24 test for every face of every list.
            c.A0 = (uint)(sbyte)m.ReadU8((c.T4 + 920));
            // A face is kept only if the control-31 value is non-negative and the register-24
            // value, after any negation, is strictly positive. For example, with +920 negative a
            // result of −40 becomes 40 and the face is kept. A result of 0 is dropped either way.
            if ((int)c.V0 >= 0) {
                if ((int)c.A0 < 0) {
                    c.V1 = 0 - c.V1;
                }
                if ((int)c.V1 > 0) {
                    c.V1 = m.ReadU32((c.T4 + 152));
                    c.V0 = c.T3 & 1;
                    c.A0 = m.ReadU32((c.T4 + 100));
                    // Bit 0 of the flags picks the smallest value when clear and the largest when
                    // set. A candidate replaces A1 exactly when the test "A1 < candidate" equals
                    // that bit. For 100, 80 and 120 with bit 0 clear, 80 replaces 100 and 120 does
                    // not, leaving 80. With the bit set the result is 120.
                    c.At = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (c.At == c.V0) {
                        c.A1 = c.A2;
                    }
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At != c.V0) {
                        c.A1 = c.A1;
                    }
                    else {
                        c.A1 = c.A1;
                        c.A1 = c.A3;
                    }
                    // The chosen value is shifted left by the low five bits of the word at +152,
                    // then right by 13 without sign, which gives a table index. For a value of
                    // 3000 and a shift of 4: 48000 >> 13 = 5.
                    c.A1 = c.A1 << ((int)c.V1 & 31);
                    c.A1 = c.A1 >> 13;
                    // An index of 4096 or more is clamped to the byte offset 16380, which is index
                    // 4095 × 4. Otherwise the index × 4 is the byte offset, so 5 gives 20.
                    c.A3 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                    if (c.A3 != 0) {
                        c.A1 = c.A1 << 2;
                    }
                    else {
                        c.A1 = c.A1 << 2;
                        c.A1 = 16380;
                    }
                    // Slot address = table base (+100) + offset + ((flags << 1) & 60) − 32. Bits
                    // 1–4 of the flags add 0 to 60 in steps of 4, and the −32 moves back eight
                    // slots. With offset 20 and bits 1–4 equal to 2, the slot is base + 20 + 8 −
                    // 32 = base − 4.
                    c.A3 = c.A0 + c.A1;
                    c.V0 = c.T3 << 1;
                    c.V0 = c.V0 & 60;
                    c.A3 = c.A3 + c.V0;
                    c.A3 = c.A3 - 32;
                    // An extra packet is written before the main one only when the flags ANDed
                    // with the sign-extended byte at +921 is negative. That needs bit 31 of the
                    // flags and the sign bit of that byte both set, so a non-negative byte at +921
                    // turns extra packets off for all lists.
                    c.V0 = (uint)(sbyte)m.ReadU8((c.T4 + 921));
                    c.V0 = c.T3 & c.V0;
                    if ((int)c.V0 < 0) {
                        c.V1 = m.ReadU32((c.T4 + 116));
                        // Three signed halfwords come from the table at +116. Their indices are
                        // bits 5–13 of the flags and bits 1–9 and 10–18 of record word +8, each
                        // masked with 1022 so it is already an even byte offset. Flags of 96 give
                        // (96 >> 4) & 1022 = 6, which is the fourth halfword.
                        c.A0 = m.ReadU32((c.T2 + 8));
                        c.V0 = c.T3 >> 4;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0 >> 9;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                        // The extra packet is 32 bytes at T1. The looked-up halfwords go to +12,
                        // +20 and +28, and the result words of registers 12, 14 and 13 go to +8,
                        // +16 and +24. The word at +932 goes to +4, and the halfwords at +940 and
                        // +942 go to +14 and +22.
                        m.WriteU16(((c.T1 + 12) + 0), (ushort)c.A2);
                        m.WriteU16(((c.T1 + 20) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T1 + 28) + 0), (ushort)c.V0);
                        m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                        c.V0 = m.ReadU32((c.T4 + 932));
                        c.V1 = (uint)(short)m.ReadU16((c.T4 + 940));
                        c.A0 = (uint)(short)m.ReadU16((c.T4 + 942));
                        m.WriteU32(((c.T1 + 4) + 0), c.V0);
                        m.WriteU16(((c.T1 + 14) + 0), (ushort)c.V1);
                        m.WriteU16(((c.T1 + 22) + 0), (ushort)c.A0);
                        c.T8 = 7;
                        // The byte at +3 is the packet's length in words after the header word: 7
                        // here for 32 bytes. Later packets use 4, 5, 6, 8, 9 and 12 in the same
                        // way for 20, 24, 28, 36, 40 and 52 bytes.
                        m.WriteU8(((c.T1 + 3) + 0), (byte)c.T8);
                        // Splices the packet in at the head of the slot's chain. ReadWordLeft at
                        // slot+2 brings the slot's low three bytes into the top of V1.
                        // WriteWordLeft of T1 << 8 at slot+2 then replaces only those three bytes
                        // with the packet address, keeping the slot's top byte. Finally the saved
                        // link goes into the packet's own low three bytes.
                        c.V0 = c.T1 << 8;
                        c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                        m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                        m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                        c.T1 = c.T1 + 32;
                    }
                    // The main packet is 20 bytes. It takes record word +12 at +4 and the result
                    // words of registers 12, 13 and 14 at +8, +16 and +12.
                    c.V0 = m.ReadU32((c.T2 + 12));
                    c.V1 = m.ReadU32((c.T4 + 108));
                    // The slot's old link is read before the slot is redirected. If these two
                    // steps were swapped, the packet would link to itself. Because the main packet
                    // is spliced after the extra one, the chain runs slot → main → extra →
                    // previous contents.
                    c.A0 = m.ReadWordLeft(c.A0, (c.A3 + 2));
                    m.WriteU32(((c.T1 + 4) + 0), c.V0);
                    c.V0 = c.T1 << 8;
                    m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                    m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                    m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(13));
                    m.WriteU32(((c.T1 + 12) + 0), Gte.StoreWord(14));
                    c.V0 = 4;
                    m.WriteU8(((c.T1 + 3) + 0), (byte)c.V0);
                    // The limit test compares +108 with the start of the packet just written, so
                    // the last packet may reach past the limit. Once a packet has started past it,
                    // the pointer still advances and the list ends.
                    c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                    m.WriteWordLeft(((c.T1 + 2) + 0), c.A0);
                    if (c.V0 != 0) {
                        c.T1 = c.T1 + 20;
                        break;
                    }
                    c.T1 = c.T1 + 20;
                }
            }
            // Records are visited in order whether or not they produced packets, because dropped
            // faces skip only the packet code.
            c.T2 = c.T2 + 16;
            if (c.T2 == c.T5) {
                break;
            }
            Irq.Poll(c, m);
        }
        // Stores the advanced pointer so the next list, which re-reads +104, appends its packets
        // after these.
        m.WriteU32(((c.T4 + 104) + 0), c.T1);
    }
    // List 2 (count at header+6, records at header+32, 16 bytes each) handles four-index records.
    // A zero count skips it for the same reason as in list 1.
    c.V0 = (uint)m.ReadU16((c.S2 + 6));
    c.T3 = m.ReadU32((c.S2 + 32));
    if (c.V0 == 0) {
        c.T4 = 528482304;
    }
    else {
        c.T4 = 528482304;
        c.V0 = c.V0 << 4;
        c.T7 = c.T3 + c.V0;
        c.T2 = m.ReadU32((c.T4 + 104));
        while (true)
        {
            c.A1 = m.ReadU32((c.T4 + 112));
            c.A0 = m.ReadU32((c.T3 + 0));
            c.T5 = m.ReadU32((c.T3 + 4));
            // The indices are decoded as in list 1. The fourth index is read later, after the
            // first command has consumed the first three vertices.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.T0 = m.ReadU32((c.V0 + 0));
            c.T1 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.A2 = m.ReadU32((c.V0 + 0));
            c.A3 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            // The placement differs from list 1. Index 0 goes to pair 4/5, index 1 to pair 0/1 and
            // index 2 to pair 2/3. Pair 0/1 is reused for the fourth vertex once the first command
            // has run.
            Gte.Write(4, c.T0);
            Gte.Write(5, c.T1);
            Gte.Write(0, c.A2);
            Gte.Write(1, c.A3);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            // The fourth index sits in the top byte. (word >> 21) & 2040 equals that byte × 8 even
            // when the arithmetic shift copies the sign bit, because the mask drops every copied
            // bit.
            c.V0 = (uint)((int)c.A0 >> 21);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            c.A0 = Gte.ReadControl(31);
            // Register 12's result word is parked at +192 at this point. The packets below read
            // that word back from +192 instead of from register 12 after the later commands.
            m.WriteU32(((c.T4 + 192) + 0), Gte.StoreWord(12));
            c.A1 = Gte.Read(17);
            c.T0 = Gte.Read(18);
            c.T1 = Gte.Read(19);
            // The second command's register-24 value is kept in V1. The fourth vertex then goes
            // through command 1243086849, which yields a second control-31 value and a register-19
            // depth. Running 1262485510 again gives a second register-24 value in A2.
            Gte.Execute(1262485510);
            Gte.Write(0, c.V1);
            Gte.Write(1, c.V0);
            c.V1 = Gte.Read(24);
            Gte.Execute(1243086849);
            c.V0 = Gte.ReadControl(31);
            c.T6 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.A2 = Gte.Read(24);
            // The OR of the two control-31 values is negative when either one is, and then the
            // whole record is skipped.
            c.V0 = c.A0 | c.V0;
            if ((int)c.V0 >= 0) {
                // Let a be the first and b the second register-24 value; A3 = −a − 1 and V1 = b −
                // 1. With +920 non-negative the face is kept unless a ≥ 0 and b ≤ 0, because only
                // then are both negative and their AND negative. For example, a = −5 and b = 3
                // give 4 AND 2 = 0, so the face is kept.
                c.V1 = 0 - c.V1;
                c.A3 = c.V1 - 1;
                c.V0 = c.V1 | c.A2;
                c.A0 = (uint)(sbyte)m.ReadU8((c.T4 + 920));
                // If −a and b are both zero the record is dropped, whatever +920 holds.
                if (c.V0 == 0) {
                    c.V1 = c.A2 - 1;
                }
                else {
                    c.V1 = c.A2 - 1;
                    if ((int)c.A0 >= 0) {
                        c.V0 = c.A3 & c.V1;
                    }
                    else {
                        c.V0 = c.A3 & c.V1;
                        // With +920 negative the test becomes ~(A3 | V1), which is negative
                        // exactly when a < 0 and b > 0. Those faces are dropped, which reverses
                        // the case above.
                        c.V0 = ~(c.A3 | c.V1);
                    }
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.T5 & 1;
                        // The depth is chosen by the same bit-0 rule as in list 1, with a fourth
                        // compare against the fourth vertex's register-19 value in T6.
                        c.At = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T0;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T1;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T6 ? 1 : 0);
                        if (c.At != c.V0) {
                            c.A1 = c.A1;
                        }
                        else {
                            c.A1 = c.A1;
                            c.A1 = c.T6;
                        }
                        c.V0 = m.ReadU32((c.T4 + 152));
                        c.V1 = m.ReadU32((c.T4 + 100));
                        c.A1 = c.A1 << ((int)c.V0 & 31);
                        c.A1 = c.A1 >> 13;
                        c.T0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                        if (c.T0 != 0) {
                            c.A1 = c.A1 << 2;
                        }
                        else {
                            c.A1 = c.A1 << 2;
                            c.A1 = 16380;
                        }
                        // The slot is computed as in list 1, from +100, the scaled depth and bits
                        // 1–4 of the flags in T5.
                        c.T0 = c.V1 + c.A1;
                        c.V0 = c.T5 << 1;
                        c.V0 = c.V0 & 60;
                        c.T0 = c.T0 + c.V0;
                        c.T0 = c.T0 - 32;
                        c.V0 = (uint)(sbyte)m.ReadU8((c.T4 + 921));
                        c.V0 = c.T5 & c.V0;
                        // For four-index records the extra packet adds a fourth lookup, bits 19–27
                        // of record word +8 via >> 18. The halfwords are placed at +12, +20, +36
                        // and +28, in lookup order.
                        if ((int)c.V0 < 0) {
                            c.V1 = m.ReadU32((c.T4 + 116));
                            c.A0 = m.ReadU32((c.T3 + 8));
                            c.V0 = c.T5 >> 4;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A3 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 9;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 18;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                            m.WriteU16(((c.T2 + 12) + 0), (ushort)c.A3);
                            m.WriteU16(((c.T2 + 20) + 0), (ushort)c.A2);
                            m.WriteU16(((c.T2 + 36) + 0), (ushort)c.A1);
                            m.WriteU16(((c.T2 + 28) + 0), (ushort)c.V0);
                            // In this 40-byte packet, +16 takes the register-12 word saved at
                            // +192, and +8, +24 and +32 take registers 13, 14 and 12. The size
                            // byte is 9, and the packet is spliced at the slot like list 1's extra
                            // packet.
                            c.V1 = m.ReadU32((c.T4 + 192));
                            m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.T2 + 16) + 0), c.V1);
                            m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                            m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                            c.V0 = m.ReadU32((c.T4 + 936));
                            c.V1 = (uint)(short)m.ReadU16((c.T4 + 940));
                            c.A0 = (uint)(short)m.ReadU16((c.T4 + 942));
                            m.WriteU32(((c.T2 + 4) + 0), c.V0);
                            m.WriteU16(((c.T2 + 14) + 0), (ushort)c.V1);
                            m.WriteU16(((c.T2 + 22) + 0), (ushort)c.A0);
                            c.T8 = 9;
                            m.WriteU8(((c.T2 + 3) + 0), (byte)c.T8);
                            c.V0 = c.T2 << 8;
                            c.V1 = m.ReadWordLeft(c.V1, (c.T0 + 2));
                            m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                            m.WriteWordLeft(((c.T2 + 2) + 0), c.V1);
                            c.T2 = c.T2 + 40;
                        }
                        // The main packet is 24 bytes, and its header is built in one word.
                        // ReadWordLeft puts the slot's old link in the top three bytes of V0, >> 8
                        // moves it to the low three, and OR with 83886080 (5 × 16777216) sets the
                        // size byte to 5.
                        c.V0 = m.ReadU32((c.T3 + 12));
                        c.A0 = m.ReadU32((c.T4 + 108));
                        m.WriteU32(((c.T2 + 4) + 0), c.V0);
                        c.V1 = m.ReadU32((c.T4 + 192));
                        c.V0 = m.ReadWordLeft(c.V0, (c.T0 + 2));
                        // The result words of register 13, the +192 word and registers 14 and 12
                        // fill +8 to +20 in that order.
                        m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                        m.WriteU32(((c.T2 + 12) + 0), c.V1);
                        m.WriteU32(((c.T2 + 16) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T2 + 20) + 0), Gte.StoreWord(12));
                        c.V1 = 83886080;
                        c.V0 = c.V0 >> 8;
                        c.V0 = c.V0 | c.V1;
                        m.WriteU32(((c.T2 + 0) + 0), c.V0);
                        c.V0 = c.T2 << 8;
                        m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                        // The same limit rule applies: the list stops once a packet has started
                        // past +108, after the pointer has moved on by 24.
                        c.V0 = (uint)(c.A0 < c.T2 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.T2 = c.T2 + 24;
                            break;
                        }
                        c.T2 = c.T2 + 24;
                    }
                }
            }
            // Next 16-byte record.
            c.T3 = c.T3 + 16;
            if (c.T3 == c.T7) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T4 + 104) + 0), c.T2);
    }
    // List 3 (count at header+8, records at header+36) uses 24-byte three-index records. The end
    // is start + (count × 3) << 3, so 4 records span 96 bytes.
    c.V1 = (uint)m.ReadU16((c.S2 + 8));
    c.T2 = m.ReadU32((c.S2 + 36));
    if (c.V1 == 0) {
        c.T4 = 528482304;
    }
    else {
        c.T4 = 528482304;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.T5 = c.T2 + c.V0;
        c.T1 = m.ReadU32((c.T4 + 104));
        while (true)
        {
            // Up to the main packet, each record goes through list 1's steps: three indices, one
            // command pair, the +920 sign test, the depth choice and the optional 32-byte extra
            // packet.
            c.A0 = m.ReadU32((c.T4 + 112));
            c.V1 = m.ReadU32((c.T2 + 0));
            c.T3 = m.ReadU32((c.T2 + 4));
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A3 = m.ReadU32((c.V0 + 0));
            c.T0 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A1 = m.ReadU32((c.V0 + 0));
            c.A2 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(0, c.A3);
            Gte.Write(1, c.T0);
            Gte.Write(4, c.A1);
            Gte.Write(5, c.A2);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            c.V0 = Gte.ReadControl(31);
            c.A1 = Gte.Read(17);
            c.A2 = Gte.Read(18);
            c.A3 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.V1 = Gte.Read(24);
            c.A0 = (uint)(sbyte)m.ReadU8((c.T4 + 920));
            if ((int)c.V0 >= 0) {
                if ((int)c.A0 < 0) {
                    c.V1 = 0 - c.V1;
                }
                if ((int)c.V1 > 0) {
                    c.V1 = m.ReadU32((c.T4 + 152));
                    c.V0 = c.T3 & 1;
                    c.A0 = m.ReadU32((c.T4 + 100));
                    c.At = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (c.At == c.V0) {
                        c.A1 = c.A2;
                    }
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At != c.V0) {
                        c.A1 = c.A1;
                    }
                    else {
                        c.A1 = c.A1;
                        c.A1 = c.A3;
                    }
                    c.A1 = c.A1 << ((int)c.V1 & 31);
                    c.A1 = c.A1 >> 13;
                    c.A3 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                    if (c.A3 != 0) {
                        c.A1 = c.A1 << 2;
                    }
                    else {
                        c.A1 = c.A1 << 2;
                        c.A1 = 16380;
                    }
                    c.A3 = c.A0 + c.A1;
                    c.V0 = c.T3 << 1;
                    c.V0 = c.V0 & 60;
                    c.A3 = c.A3 + c.V0;
                    c.A3 = c.A3 - 32;
                    c.V0 = (uint)(sbyte)m.ReadU8((c.T4 + 921));
                    c.V0 = c.T3 & c.V0;
                    if ((int)c.V0 < 0) {
                        c.V1 = m.ReadU32((c.T4 + 116));
                        c.A0 = m.ReadU32((c.T2 + 8));
                        c.V0 = c.T3 >> 4;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0 >> 9;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                        m.WriteU16(((c.T1 + 12) + 0), (ushort)c.A2);
                        m.WriteU16(((c.T1 + 20) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T1 + 28) + 0), (ushort)c.V0);
                        m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                        c.V0 = m.ReadU32((c.T4 + 932));
                        c.V1 = (uint)(short)m.ReadU16((c.T4 + 940));
                        c.A0 = (uint)(short)m.ReadU16((c.T4 + 942));
                        m.WriteU32(((c.T1 + 4) + 0), c.V0);
                        m.WriteU16(((c.T1 + 14) + 0), (ushort)c.V1);
                        m.WriteU16(((c.T1 + 22) + 0), (ushort)c.A0);
                        c.T8 = 7;
                        m.WriteU8(((c.T1 + 3) + 0), (byte)c.T8);
                        c.V0 = c.T1 << 8;
                        c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                        m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                        m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                        c.T1 = c.T1 + 32;
                    }
                    // The main packet is 28 bytes. Record words +12, +16 and +20 go to +4, +12 and
                    // +20, and the result words of registers 12, 14 and 13 go to +8, +16 and +24,
                    // so each record word is followed by a result word.
                    c.V0 = m.ReadU32((c.T2 + 12));
                    c.V1 = m.ReadU32((c.T2 + 16));
                    c.A0 = m.ReadU32((c.T2 + 20));
                    c.A1 = m.ReadU32((c.T4 + 108));
                    c.A2 = m.ReadWordLeft(c.A2, (c.A3 + 2));
                    m.WriteU32(((c.T1 + 4) + 0), c.V0);
                    m.WriteU32(((c.T1 + 12) + 0), c.V1);
                    m.WriteU32(((c.T1 + 20) + 0), c.A0);
                    c.V0 = c.T1 << 8;
                    m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                    m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                    m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                    m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                    // Size byte 6 (28 bytes = header + 6 words). The header's link is filled from
                    // A2, read from the slot before the slot was redirected.
                    c.V0 = 6;
                    m.WriteU8(((c.T1 + 3) + 0), (byte)c.V0);
                    c.V0 = (uint)(c.A1 < c.T1 ? 1 : 0);
                    m.WriteWordLeft(((c.T1 + 2) + 0), c.A2);
                    if (c.V0 != 0) {
                        c.T1 = c.T1 + 28;
                        break;
                    }
                    c.T1 = c.T1 + 28;
                }
            }
            // Next 24-byte record.
            c.T2 = c.T2 + 24;
            if (c.T2 == c.T5) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T4 + 104) + 0), c.T1);
    }
    // List 4 (count at header+10, records at header+40) uses 28-byte four-index records. ((count
    // << 3) − count) << 2 = 28 × count, so 3 records span 84 bytes.
    c.V1 = (uint)m.ReadU16((c.S2 + 10));
    c.T3 = m.ReadU32((c.S2 + 40));
    if (c.V1 == 0) {
        c.T4 = 528482304;
    }
    else {
        c.T4 = 528482304;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.T7 = c.T3 + c.V0;
        c.T2 = m.ReadU32((c.T4 + 104));
        while (true)
        {
            // Up to the main packet, each record goes through list 2's steps: two command runs,
            // the combined control-31 test, the two-value facing test against +920, a four-way
            // depth choice and an optional 40-byte extra packet.
            c.A1 = m.ReadU32((c.T4 + 112));
            c.A0 = m.ReadU32((c.T3 + 0));
            c.T5 = m.ReadU32((c.T3 + 4));
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.T0 = m.ReadU32((c.V0 + 0));
            c.T1 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.A2 = m.ReadU32((c.V0 + 0));
            c.A3 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(4, c.T0);
            Gte.Write(5, c.T1);
            Gte.Write(0, c.A2);
            Gte.Write(1, c.A3);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            c.V0 = (uint)((int)c.A0 >> 21);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            c.A0 = Gte.ReadControl(31);
            m.WriteU32(((c.T4 + 192) + 0), Gte.StoreWord(12));
            c.A1 = Gte.Read(17);
            c.T0 = Gte.Read(18);
            c.T1 = Gte.Read(19);
            Gte.Execute(1262485510);
            Gte.Write(0, c.V1);
            Gte.Write(1, c.V0);
            c.V1 = Gte.Read(24);
            Gte.Execute(1243086849);
            c.V0 = Gte.ReadControl(31);
            c.T6 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.A2 = Gte.Read(24);
            c.V0 = c.A0 | c.V0;
            if ((int)c.V0 >= 0) {
                c.V1 = 0 - c.V1;
                c.A3 = c.V1 - 1;
                c.V0 = c.V1 | c.A2;
                c.A0 = (uint)(sbyte)m.ReadU8((c.T4 + 920));
                if (c.V0 == 0) {
                    c.V1 = c.A2 - 1;
                }
                else {
                    c.V1 = c.A2 - 1;
                    if ((int)c.A0 >= 0) {
                        c.V0 = c.A3 & c.V1;
                    }
                    else {
                        c.V0 = c.A3 & c.V1;
                        c.V0 = ~(c.A3 | c.V1);
                    }
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.T5 & 1;
                        c.At = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T0;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T1;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T6 ? 1 : 0);
                        if (c.At != c.V0) {
                            c.A1 = c.A1;
                        }
                        else {
                            c.A1 = c.A1;
                            c.A1 = c.T6;
                        }
                        c.V0 = m.ReadU32((c.T4 + 152));
                        c.V1 = m.ReadU32((c.T4 + 100));
                        c.A1 = c.A1 << ((int)c.V0 & 31);
                        c.A1 = c.A1 >> 13;
                        c.T0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                        if (c.T0 != 0) {
                            c.A1 = c.A1 << 2;
                        }
                        else {
                            c.A1 = c.A1 << 2;
                            c.A1 = 16380;
                        }
                        c.T0 = c.V1 + c.A1;
                        c.V0 = c.T5 << 1;
                        c.V0 = c.V0 & 60;
                        c.T0 = c.T0 + c.V0;
                        c.T0 = c.T0 - 32;
                        c.V0 = (uint)(sbyte)m.ReadU8((c.T4 + 921));
                        c.V0 = c.T5 & c.V0;
                        if ((int)c.V0 < 0) {
                            c.V1 = m.ReadU32((c.T4 + 116));
                            c.A0 = m.ReadU32((c.T3 + 8));
                            c.V0 = c.T5 >> 4;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A3 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 9;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 18;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                            m.WriteU16(((c.T2 + 12) + 0), (ushort)c.A3);
                            m.WriteU16(((c.T2 + 20) + 0), (ushort)c.A2);
                            m.WriteU16(((c.T2 + 36) + 0), (ushort)c.A1);
                            m.WriteU16(((c.T2 + 28) + 0), (ushort)c.V0);
                            c.V1 = m.ReadU32((c.T4 + 192));
                            m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.T2 + 16) + 0), c.V1);
                            m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                            m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                            c.V0 = m.ReadU32((c.T4 + 936));
                            c.V1 = (uint)(short)m.ReadU16((c.T4 + 940));
                            c.A0 = (uint)(short)m.ReadU16((c.T4 + 942));
                            m.WriteU32(((c.T2 + 4) + 0), c.V0);
                            m.WriteU16(((c.T2 + 14) + 0), (ushort)c.V1);
                            m.WriteU16(((c.T2 + 22) + 0), (ushort)c.A0);
                            c.T8 = 9;
                            m.WriteU8(((c.T2 + 3) + 0), (byte)c.T8);
                            c.V0 = c.T2 << 8;
                            c.V1 = m.ReadWordLeft(c.V1, (c.T0 + 2));
                            m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                            m.WriteWordLeft(((c.T2 + 2) + 0), c.V1);
                            c.T2 = c.T2 + 40;
                        }
                        // The main packet is 36 bytes. Record words +12, +16, +20 and +24 go to
                        // +4, +12, +28 and +20, with the last two crossed. The result words of
                        // register 13, the +192 word and registers 14 and 12 go to +8, +16, +24
                        // and +32.
                        c.V0 = m.ReadU32((c.T3 + 12));
                        c.V1 = m.ReadU32((c.T3 + 16));
                        c.A0 = m.ReadU32((c.T3 + 20));
                        c.A1 = m.ReadU32((c.T3 + 24));
                        c.A2 = m.ReadU32((c.T4 + 108));
                        m.WriteU32(((c.T2 + 4) + 0), c.V0);
                        m.WriteU32(((c.T2 + 12) + 0), c.V1);
                        m.WriteU32(((c.T2 + 28) + 0), c.A0);
                        m.WriteU32(((c.T2 + 20) + 0), c.A1);
                        c.V1 = m.ReadU32((c.T4 + 192));
                        c.V0 = m.ReadWordLeft(c.V0, (c.T0 + 2));
                        m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                        m.WriteU32(((c.T2 + 16) + 0), c.V1);
                        m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                        // 134217728 is 8 × 16777216, the size byte for a 36-byte packet, combined
                        // with the slot's old link as in list 2.
                        c.V1 = 134217728;
                        c.V0 = c.V0 >> 8;
                        c.V0 = c.V0 | c.V1;
                        m.WriteU32(((c.T2 + 0) + 0), c.V0);
                        c.V0 = c.T2 << 8;
                        m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                        c.V0 = (uint)(c.A2 < c.T2 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.T2 = c.T2 + 36;
                            break;
                        }
                        c.T2 = c.T2 + 36;
                    }
                }
            }
            // Next 28-byte record.
            c.T3 = c.T3 + 28;
            if (c.T3 == c.T7) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T4 + 104) + 0), c.T2);
    }
    // List 5 (count at header+12, records at header+44, 28 bytes each) writes a three-index record
    // either as one 32-byte packet or, when it is large, as a tree of smaller ones. S0 and S1
    // serve as cursor and end because the split code reuses the T registers.
    c.V1 = (uint)m.ReadU16((c.S2 + 12));
    c.S0 = m.ReadU32((c.S2 + 44));
    if (c.V1 == 0) {
        c.T6 = 528482304;
    }
    else {
        c.T6 = 528482304;
        // 1152 at +916 is the magnitude limit for the register-24 value of each sub-triangle.
        // Larger pieces are split again.
        c.V0 = 1152;
        m.WriteU16(((c.T6 + 916) + 0), (ushort)c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.S1 = c.S0 + c.V0;
        c.T1 = m.ReadU32((c.T6 + 104));
        while (true)
        {
            c.A0 = m.ReadU32((c.T6 + 112));
            c.V1 = m.ReadU32((c.S0 + 0));
            c.T4 = m.ReadU32((c.S0 + 4));
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A3 = m.ReadU32((c.V0 + 0));
            c.T0 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A1 = m.ReadU32((c.V0 + 0));
            c.A2 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(0, c.A3);
            Gte.Write(1, c.T0);
            Gte.Write(4, c.A1);
            Gte.Write(5, c.A2);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            c.V0 = Gte.ReadControl(31);
            c.A1 = Gte.Read(17);
            c.A2 = Gte.Read(18);
            c.A3 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.T3 = Gte.Read(24);
            c.V1 = (uint)(sbyte)m.ReadU8((c.T6 + 920));
            // This is list 1's keep test, but the register-24 value stays in T3 because it also
            // decides below whether to split.
            if ((int)c.V0 >= 0) {
                if ((int)c.V1 < 0) {
                    c.T3 = 0 - c.T3;
                }
                if ((int)c.T3 > 0) {
                    c.V1 = m.ReadU32((c.T6 + 152));
                    c.V0 = c.T4 & 1;
                    c.A0 = m.ReadU32((c.T6 + 100));
                    c.At = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (c.At == c.V0) {
                        c.A1 = c.A2;
                    }
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At != c.V0) {
                        c.A1 = c.A1;
                    }
                    else {
                        c.A1 = c.A1;
                        c.A1 = c.A3;
                    }
                    c.A1 = c.A1 << ((int)c.V1 & 31);
                    c.A1 = c.A1 >> 13;
                    c.A3 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                    if (c.A3 != 0) {
                        c.A1 = c.A1 << 2;
                    }
                    else {
                        c.A1 = c.A1 << 2;
                        c.A1 = 16380;
                    }
                    c.A3 = c.A0 + c.A1;
                    c.V0 = c.T4 << 1;
                    c.V0 = c.V0 & 60;
                    c.A3 = c.A3 + c.V0;
                    c.A3 = c.A3 - 32;
                    c.V0 = (uint)(sbyte)m.ReadU8((c.T6 + 921));
                    c.V0 = c.T4 & c.V0;
                    if ((int)c.V0 < 0) {
                        c.V1 = m.ReadU32((c.T6 + 116));
                        c.A0 = m.ReadU32((c.S0 + 8));
                        c.V0 = c.T4 >> 4;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0 >> 9;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                        m.WriteU16(((c.T1 + 12) + 0), (ushort)c.A2);
                        m.WriteU16(((c.T1 + 20) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T1 + 28) + 0), (ushort)c.V0);
                        m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                        c.V0 = m.ReadU32((c.T6 + 932));
                        c.V1 = (uint)(short)m.ReadU16((c.T6 + 940));
                        c.A0 = (uint)(short)m.ReadU16((c.T6 + 942));
                        m.WriteU32(((c.T1 + 4) + 0), c.V0);
                        m.WriteU16(((c.T1 + 14) + 0), (ushort)c.V1);
                        m.WriteU16(((c.T1 + 22) + 0), (ushort)c.A0);
                        c.T8 = 7;
                        m.WriteU8(((c.T1 + 3) + 0), (byte)c.T8);
                        c.V0 = c.T1 << 8;
                        c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                        m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                        m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                        c.T1 = c.T1 + 32;
                    }
                    // Record words +12 to +24 feed the packet. Word +16 gets ((flags >> 14) & word
                    // at +928) + word at +924 added: for example, flags >> 14 of 3, a mask of 1
                    // and +924 holding 64 add 65.
                    c.T0 = m.ReadU32((c.S0 + 12));
                    c.A1 = m.ReadU32((c.S0 + 16));
                    c.A2 = m.ReadU32((c.S0 + 20));
                    c.T2 = m.ReadU32((c.S0 + 24));
                    c.A0 = m.ReadU32((c.T6 + 924));
                    c.V1 = m.ReadU32((c.T6 + 928));
                    c.V0 = (uint)((int)c.T4 >> 14);
                    c.V0 = c.V0 & c.V1;
                    c.A1 = c.A1 + c.V0;
                    c.A1 = c.A1 + c.A0;
                    // A positive register-24 value below 1153 gets one packet. A value of 1153 or
                    // more sends the record to be split; positivity is already guaranteed here.
                    c.V0 = (uint)((int)c.T3 < 1153 ? 1 : 0);
                    if (c.V0 == 0) {
                        // Saves the face for splitting: the write pointer, the slot (+156), word
                        // +12 (+160) and word +20 (+164). WriteWordLeft at +165 then overwrites
                        // only bytes 164 and 165 with the top half of the adjusted word +16.
                        m.WriteU32(((c.T6 + 104) + 0), c.T1);
                        m.WriteU32(((c.T6 + 156) + 0), c.A3);
                        m.WriteU32(((c.T6 + 164) + 0), c.A2);
                        m.WriteWordLeft(((c.T6 + 165) + 0), c.A1);
                        m.WriteU32(((c.T6 + 160) + 0), c.T0);
                        // Builds three 16-byte vertex records at +168, +184 and +200, where record
                        // k holds vertex index k. Each takes its input words from its GTE pair at
                        // +0/+4 and a result word from register 12, 14 or 13 at +8. The low halves
                        // of adjusted +16, +20 and +24 go at +6, over the second input word's
                        // upper half.
                        m.WriteU32(((c.T6 + 168) + 0), Gte.StoreWord(0));
                        m.WriteU32(((c.T6 + 172) + 0), Gte.StoreWord(1));
                        m.WriteU32(((c.T6 + 184) + 0), Gte.StoreWord(4));
                        m.WriteU32(((c.T6 + 188) + 0), Gte.StoreWord(5));
                        m.WriteU32(((c.T6 + 200) + 0), Gte.StoreWord(2));
                        m.WriteU32(((c.T6 + 204) + 0), Gte.StoreWord(3));
                        m.WriteU16(((c.T6 + 174) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T6 + 190) + 0), (ushort)c.A2);
                        m.WriteU16(((c.T6 + 206) + 0), (ushort)c.T2);
                        m.WriteU32(((c.T6 + 176) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T6 + 192) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T6 + 208) + 0), Gte.StoreWord(13));
                        // The base record of the stack at +232 gets pointers to those three vertex
                        // records. Each deeper record sits 96 bytes further on, with vertex
                        // pointers at +0 and midpoint records from +16. The base's low bits are
                        // zero, so OR with 168 is the same as adding 168.
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 168;
                        c.T2 = 528482304;
                        c.T4 = c.T2;
                        c.V0 = m.ReadU32((c.T4 + 104));
                        c.T2 = c.T2 | 232;
                        m.WriteU32(((c.T2 + 0) + 0), c.V1);
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 184;
                        m.WriteU32(((c.T2 + 4) + 0), c.V1);
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 200;
                        m.WriteU32(((c.T2 + 8) + 0), c.V1);
                        // +904 marks the first packet of this face and +908 the last; both start
                        // at the current pointer. +912 also gets a header that links to that
                        // pointer with size byte 7.
                        m.WriteU32(((c.T4 + 904) + 0), c.V0);
                        m.WriteU32(((c.T4 + 908) + 0), c.V0);
                        c.V0 = c.V0 << 8;
                        m.WriteWordLeft(((c.T4 + 914) + 0), c.V0);
                        c.T8 = 7;
                        m.WriteU8(((c.T4 + 915) + 0), (byte)c.T8);
                        L0: ;
                        while (true)
                        {
                            // L0 splits the triangle whose vertex pointers are at T2+0..+8.
                            // Midpoints go to T2+16 (vertices 0 and 1), T2+32 (1 and 2) and T2+48
                            // (2 and 0), each coordinate being (a + b) >> 1 on signed halfwords.
                            c.T1 = c.T2 + 16;
                            c.A2 = m.ReadU32((c.T2 + 0));
                            c.A3 = m.ReadU32((c.T2 + 4));
                            c.T0 = m.ReadU32((c.T2 + 8));
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 0));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 0));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 0));
                            // The arithmetic shift rounds toward minus infinity, so 100 and −30
                            // give 35, and −3 and 0 give −2.
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T2 + 16) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 16) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 32) + 0), (ushort)c.V0);
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 2));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 2));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 2));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 2) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 18) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 34) + 0), (ushort)c.V0);
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 4));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 4));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 4));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 4) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 20) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 36) + 0), (ushort)c.V0);
                            // The first midpoint is transformed here. In the loop below each pass
                            // stores the previous transform's result, then starts the next one.
                            Gte.LoadWord(0, m.ReadU32((c.T1 + 0)));
                            Gte.LoadWord(1, m.ReadU32((c.T1 + 4)));
                            c.T3 = c.T1 + 48;
                            Gte.Execute(1243086849);
                            // Bytes +6 and +7 are averaged the same way but unsigned: 200 and 51
                            // give 125.
                            c.A1 = (uint)m.ReadU8((c.A2 + 6));
                            c.V1 = (uint)m.ReadU8((c.A3 + 6));
                            c.A0 = (uint)m.ReadU8((c.T0 + 6));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 6) + 0), (byte)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 22) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 38) + 0), (byte)c.V0);
                            c.A1 = (uint)m.ReadU8((c.A2 + 7));
                            c.V1 = (uint)m.ReadU8((c.A3 + 7));
                            c.A0 = (uint)m.ReadU8((c.T0 + 7));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 7) + 0), (byte)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 23) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 39) + 0), (byte)c.V0);
                            // There are three passes. T1 runs from T2+16 to T2+64, and V1 walks
                            // the +8 result fields at T2+24, +40 and +56, each filled with
                            // register 14 from the transform before.
                            c.V1 = c.T2 + 24;
                            while (true)
                            {
                                c.V0 = Gte.ReadControl(31);
                                Gte.LoadWord(0, m.ReadU32((c.V1 + 8)));
                                Gte.LoadWord(1, m.ReadU32((c.V1 + 12)));
                                m.WriteU32(((c.V1 + 0) + 0), Gte.StoreWord(14));
                                Gte.Execute(1243086849);
                                c.T1 = c.T1 + 16;
                                if (c.T1 == c.T3) {
                                    break;
                                }
                                c.V1 = c.V1 + 16;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 16;
                            // First the three edge triangles are emitted, for corner i = 2, 1, 0.
                            // Each is made of corner i, the midpoint of the edge from corner i−1
                            // to i, and corner i−1. Only those whose register-24 value is non-zero
                            // keep a packet.
                            c.A2 = m.ReadU32((c.T4 + 104));
                            c.T7 = m.ReadU32((c.T4 + 160));
                            c.T3 = m.ReadWordLeft(c.T3, (c.T4 + 165));
                            c.T1 = m.ReadU32((c.T4 + 164));
                            // Each 32-byte packet's header is A2 + 32 − 2030043136. Subtracting a
                            // multiple of 16777216 leaves the low 24 bits equal to A2 + 32, so
                            // every packet links to the slot right after it and the face's packets
                            // form one run.
                            c.T5 = 2030043136;
                            c.A3 = 2;
                            c.T0 = c.T2 + 8;
                            while (true)
                            {
                                // j = i − 1, with i = 0 mapped to 2. V1 is midpoint record j at T2
                                // + 16 + 16j, and V0 is corner j's pointer at T2 + 4j. For i = 2
                                // that gives T2+32 and T2+4.
                                if (c.A3 != 0) {
                                    c.V0 = c.A3 - 1;
                                }
                                else {
                                    c.V0 = c.A3 - 1;
                                    c.V0 = 2;
                                }
                                c.V1 = c.V0 << 4;
                                c.V1 = c.V1 + 16;
                                c.V1 = c.T2 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.T2 + c.V0;
                                c.A0 = m.ReadU32((c.T0 + 0));
                                c.V0 = m.ReadU32((c.V0 + 0));
                                c.A1 = c.A2 + 32;
                                Gte.LoadWord(12, m.ReadU32((c.A0 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.V1 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.V0 + 8)));
                                m.WriteU32(((c.A2 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A2 + 16) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                // ReadWordRight at record+6 replaces only the low half of T3 and
                                // T1 with that vertex's bytes 6–7. The upper halves, loaded from
                                // +164/+165, match what the whole-face packet would carry at +12
                                // and +20.
                                c.T3 = m.ReadWordRight(c.T3, (c.A0 + 6));
                                c.T1 = m.ReadWordRight(c.T1, (c.V1 + 6));
                                m.WriteU32(((c.A2 + 12) + 0), c.T3);
                                c.V0 = m.ReadWordRight(c.V0, (c.V0 + 6));
                                m.WriteU32(((c.A2 + 20) + 0), c.T1);
                                c.A1 = c.A1 - c.T5;
                                m.WriteU32(((c.A2 + 28) + 0), c.V0);
                                m.WriteU32(((c.A2 + 0) + 0), c.A1);
                                c.V0 = Gte.Read(24);
                                m.WriteU32(((c.A2 + 24) + 0), Gte.StoreWord(14));
                                // Only a non-zero register-24 value keeps the packet: +908 records
                                // it as the last packet and A2 moves on 32 bytes. Otherwise the
                                // next triangle reuses the same 32 bytes.
                                if (c.V0 == 0) {
                                    m.WriteU32(((c.A2 + 4) + 0), c.T7);
                                }
                                else {
                                    m.WriteU32(((c.A2 + 4) + 0), c.T7);
                                    m.WriteU32(((c.T4 + 908) + 0), c.A2);
                                    c.A2 = c.A2 + 32;
                                }
                                // T0 steps back over the corner pointers (T2+8, +4, +0) while i
                                // counts down, and the loop ends after i = 0.
                                c.T0 = c.T0 - 4;
                                c.A3 = c.A3 - 1;
                                if ((int)c.A3 < 0) {
                                    break;
                                }
                                m.WriteU32(((c.T4 + 104) + 0), c.A2);
                                Irq.Poll(c, m);
                            }
                            // If these packets have already passed the limit at +108, the pointer
                            // is set back to +904, which drops every packet of this face, and
                            // splitting stops.
                            m.WriteU32(((c.T4 + 104) + 0), c.A2);
                            c.V1 = m.ReadU32((c.T4 + 104));
                            c.V0 = m.ReadU32((c.T4 + 108));
                            c.A0 = m.ReadU32((c.T4 + 904));
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A2 = 3;
                            }
                            else {
                                c.A2 = 3;
                                m.WriteU32(((c.T4 + 104) + 0), c.A0);
                                goto L5;
                            }
                            // L1 handles four sub-triangles, A2 = 3, 2, 1, 0. A2 = 3 is the middle
                            // triangle of the three midpoints. A2 = i below 3 is corner i with
                            // midpoint i and midpoint i−1, where midpoint 2 stands in when i = 0.
                            c.V0 = 3;
                            L1: ;
                            while (true)
                            {
                                if (c.A2 != c.V0) {
                                    c.V0 = c.A2 << 2;
                                }
                                else {
                                    c.V0 = c.A2 << 2;
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.T0 = c.T2 + 48;
                                    goto L3;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32((c.V0 + 0));
                                c.V0 = c.A2 << 4;
                                c.V0 = c.V0 + 16;
                                c.T1 = c.T2 + c.V0;
                                if (c.A2 == 0) {
                                    c.V1 = c.T2 + 16;
                                }
                                else {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A2 - 1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto L2;
                                }
                                c.V0 = c.T2 + 48;
                                L2: ;
                                c.T0 = c.V0;
                                L3: ;
                                // Writes a 32-byte packet at the current pointer. Command
                                // 1262485510 runs on its three result words to give the
                                // register-24 value, and the header links to the next 32-byte
                                // slot.
                                c.A0 = m.ReadU32((c.T4 + 104));
                                Gte.LoadWord(12, m.ReadU32((c.T3 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.T1 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.T0 + 8)));
                                m.WriteU32(((c.A0 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A0 + 16) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                c.T5 = m.ReadU32((c.T4 + 160));
                                c.V0 = c.A0 + 32;
                                c.V1 = 2030043136;
                                c.V0 = c.V0 - c.V1;
                                m.WriteU32(((c.A0 + 0) + 0), c.V0);
                                // |register 24| is compared with the limit at +916. For example,
                                // −1500 becomes 1500, which is above 1152, so that sub-triangle is
                                // split instead of finished.
                                c.A3 = (uint)m.ReadU16((c.T4 + 916));
                                c.A1 = m.ReadWordLeft(c.A1, (c.T4 + 165));
                                c.A1 = m.ReadWordRight(c.A1, (c.T3 + 6));
                                c.V0 = Gte.Read(24);
                                c.V1 = m.ReadU32((c.T4 + 164));
                                if ((int)c.V0 >= 0) {
                                    m.WriteU32(((c.A0 + 24) + 0), Gte.StoreWord(14));
                                }
                                else {
                                    m.WriteU32(((c.A0 + 24) + 0), Gte.StoreWord(14));
                                    c.V0 = 0 - c.V0;
                                }
                                c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                                m.WriteU32(((c.A0 + 4) + 0), c.T5);
                                if (c.V0 == 0) {
                                    c.V0 = c.T4 + 808;
                                }
                                else {
                                    c.V0 = c.T4 + 808;
                                    // At the deepest record (+808, six records above +232) no
                                    // further split is made, and that sub-triangle gets no packet.
                                    if (c.T2 == c.V0) {
                                        goto L4;
                                    }
                                    // Push: A2 is kept in byte 28 of the current record, which is
                                    // the last word of its first midpoint record and is not used
                                    // for averaging. The next 96-byte record receives the
                                    // sub-triangle's three pointers, and L0 splits it.
                                    m.WriteU8(((c.T2 + 28) + 0), (byte)c.A2);
                                    c.T2 = c.T2 + 96;
                                    m.WriteU32(((c.T2 + 0) + 0), c.T3);
                                    m.WriteU32(((c.T2 + 4) + 0), c.T1);
                                    m.WriteU32(((c.T2 + 8) + 0), c.T0);
                                    Irq.Poll(c, m);
                                    goto L0;
                                }
                                // Small enough: the packet is finished with bytes 6–7 of the
                                // second and third vertices, becomes the last packet, and the
                                // pointer advances 32 bytes.
                                c.V1 = m.ReadWordRight(c.V1, (c.T1 + 6));
                                m.WriteU32(((c.A0 + 12) + 0), c.A1);
                                c.V0 = m.ReadWordRight(c.V0, (c.T0 + 6));
                                m.WriteU32(((c.A0 + 20) + 0), c.V1);
                                m.WriteU32(((c.A0 + 28) + 0), c.V0);
                                m.WriteU32(((c.T4 + 908) + 0), c.A0);
                                c.A0 = c.A0 + 32;
                                m.WriteU32(((c.T4 + 104) + 0), c.A0);
                                L4: ;
                                while (true)
                                {
                                    // L4 moves to the next sub-triangle. When none remain, it
                                    // pops: A2 comes back from the parent's byte 28 (T2 − 68 is
                                    // parent + 28) and the parent's next sub-triangle follows,
                                    // until the base at +232 is reached.
                                    c.A2 = c.A2 - 1;
                                    if ((int)c.A2 >= 0) {
                                        c.V0 = 3;
                                        Irq.Poll(c, m);
                                        goto L1;
                                    }
                                    c.V0 = 3;
                                    c.V0 = c.T4 + 232;
                                    if (c.T2 == c.V0) {
                                        break;
                                    }
                                    c.A2 = (uint)m.ReadU8((c.T2 - 68));
                                    c.T2 = c.T2 - 96;
                                    Irq.Poll(c, m);
                                }
                                break;
                            }
                            break;
                        }
                        // Once the tree is done, packets past the limit are dropped by resetting
                        // to +904. Otherwise, if any packet exists, slot +156 is pointed at the
                        // first one (+904) and the last one (+908) receives the slot's old link,
                        // so the run is spliced in as one chain.
                        c.A2 = m.ReadU32((c.T4 + 104));
                        c.V0 = m.ReadU32((c.T4 + 108));
                        c.V1 = m.ReadU32((c.T4 + 904));
                        c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                        if (c.V0 != 0) {
                            m.WriteU32(((c.T4 + 104) + 0), c.V1);
                        }
                        else {
                            c.A0 = m.ReadU32((c.T4 + 156));
                            if (c.A2 == c.V1) {
                                c.A1 = c.V1 << 8;
                            }
                            else {
                                c.A1 = c.V1 << 8;
                                c.V1 = m.ReadU32((c.T4 + 908));
                                c.V0 = m.ReadWordLeft(c.V0, (c.A0 + 2));
                                m.WriteWordLeft(((c.A0 + 2) + 0), c.A1);
                                m.WriteWordLeft(((c.V1 + 2) + 0), c.V0);
                            }
                        }
                        L5: ;
                        // L5 reloads the pointer into T1 and continues with the next record while
                        // it is below the limit. Otherwise it stores the pointer and leaves list
                        // 5.
                        c.T1 = m.ReadU32((c.T6 + 104));
                        c.A0 = m.ReadU32((c.T6 + 108));
                        c.V0 = (uint)(c.T1 < c.A0 ? 1 : 0);
                        if (c.V0 != 0) {
                            goto L6;
                        }
                        m.WriteU32(((c.T6 + 104) + 0), c.T1);
                        goto L7;
                    }
                    // Unsplit case: one 32-byte packet. Record words +12, adjusted +16, +20 and
                    // +24 go to +4, +12, +20 and +28, and the result words of registers 12, 14 and
                    // 13 go to +8, +24 and +16. It is spliced at the slot as in list 1.
                    c.A0 = m.ReadU32((c.T6 + 108));
                    c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                    m.WriteU32(((c.T1 + 4) + 0), c.T0);
                    m.WriteU32(((c.T1 + 12) + 0), c.A1);
                    m.WriteU32(((c.T1 + 20) + 0), c.A2);
                    m.WriteU32(((c.T1 + 28) + 0), c.T2);
                    c.V0 = c.T1 << 8;
                    m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                    m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                    m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                    m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                    c.V0 = 7;
                    m.WriteU8(((c.T1 + 3) + 0), (byte)c.V0);
                    c.V0 = (uint)(c.A0 < c.T1 ? 1 : 0);
                    m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                    if (c.V0 != 0) {
                        c.T1 = c.T1 + 32;
                        break;
                    }
                    c.T1 = c.T1 + 32;
                }
            }
            L6: ;
            // Next 28-byte record. A split face also resumes here at L6 while the pointer is below
            // the limit.
            c.S0 = c.S0 + 28;
            if (c.S0 == c.S1) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T6 + 104) + 0), c.T1);
    }
    L7: ;
    // List 6 (count at header+14, records at header+48, 28 bytes each) does the same for
    // four-index records, with 2048 as the split limit at +916. The end pointer is kept at +948
    // because V1 is reused inside the loop.
    c.V1 = (uint)m.ReadU16((c.S2 + 14));
    c.S1 = m.ReadU32((c.S2 + 48));
    if (c.V1 == 0) {
        c.T7 = 528482304;
    }
    else {
        c.T7 = 528482304;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = c.S1 + c.V0;
        c.V0 = 2048;
        m.WriteU16(((c.T7 + 916) + 0), (ushort)c.V0);
        c.T2 = m.ReadU32((c.T7 + 104));
        m.WriteU32(((c.T7 + 948) + 0), c.V1);
        while (true)
        {
            c.A1 = m.ReadU32((c.T7 + 112));
            c.A0 = m.ReadU32((c.S1 + 0));
            c.T5 = m.ReadU32((c.S1 + 4));
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.T0 = m.ReadU32((c.V0 + 0));
            c.T1 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.A2 = m.ReadU32((c.V0 + 0));
            c.A3 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(4, c.T0);
            Gte.Write(5, c.T1);
            Gte.Write(0, c.A2);
            Gte.Write(1, c.A3);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            // Pair 0/1 holds vertex index 1 here and is about to receive index 3, so its two words
            // are saved at +184/+188 for the split records.
            m.WriteU32(((c.T7 + 184) + 0), c.A2);
            m.WriteU32(((c.T7 + 188) + 0), c.A3);
            c.V0 = (uint)((int)c.A0 >> 21);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            c.A0 = Gte.ReadControl(31);
            m.WriteU32(((c.T7 + 192) + 0), Gte.StoreWord(12));
            c.A1 = Gte.Read(17);
            c.T0 = Gte.Read(18);
            c.T1 = Gte.Read(19);
            Gte.Execute(1262485510);
            Gte.Write(0, c.V1);
            Gte.Write(1, c.V0);
            c.V1 = Gte.Read(24);
            Gte.Execute(1243086849);
            c.V0 = Gte.ReadControl(31);
            c.T4 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.A2 = Gte.Read(24);
            c.V0 = c.A0 | c.V0;
            if ((int)c.V0 >= 0) {
                c.V1 = 0 - c.V1;
                c.A3 = c.V1 - 1;
                // T3 = −a + b, the split measure taken from the two register-24 values; V1 already
                // holds −a.
                c.T3 = c.V1 + c.A2;
                c.V0 = c.V1 | c.A2;
                c.A0 = (uint)(sbyte)m.ReadU8((c.T7 + 920));
                if (c.V0 == 0) {
                    c.V1 = c.A2 - 1;
                }
                else {
                    c.V1 = c.A2 - 1;
                    if ((int)c.A0 >= 0) {
                        c.V0 = c.A3 & c.V1;
                    }
                    else {
                        c.V0 = c.A3 & c.V1;
                        c.V0 = ~(c.A3 | c.V1);
                    }
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.T5 & 1;
                        c.At = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T0;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T1;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T4 ? 1 : 0);
                        if (c.At != c.V0) {
                            c.A1 = c.A1;
                        }
                        else {
                            c.A1 = c.A1;
                            c.A1 = c.T4;
                        }
                        c.V0 = m.ReadU32((c.T7 + 152));
                        c.V1 = m.ReadU32((c.T7 + 100));
                        c.A1 = c.A1 << ((int)c.V0 & 31);
                        c.A1 = c.A1 >> 13;
                        c.T0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                        if (c.T0 != 0) {
                            c.A1 = c.A1 << 2;
                        }
                        else {
                            c.A1 = c.A1 << 2;
                            c.A1 = 16380;
                        }
                        c.T0 = c.V1 + c.A1;
                        c.V0 = c.T5 << 1;
                        c.V0 = c.V0 & 60;
                        c.T0 = c.T0 + c.V0;
                        c.T0 = c.T0 - 32;
                        c.V0 = (uint)(sbyte)m.ReadU8((c.T7 + 921));
                        c.V0 = c.T5 & c.V0;
                        if ((int)c.V0 < 0) {
                            c.V1 = m.ReadU32((c.T7 + 116));
                            c.A0 = m.ReadU32((c.S1 + 8));
                            c.V0 = c.T5 >> 4;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A3 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 9;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 18;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                            m.WriteU16(((c.T2 + 12) + 0), (ushort)c.A3);
                            m.WriteU16(((c.T2 + 20) + 0), (ushort)c.A2);
                            m.WriteU16(((c.T2 + 36) + 0), (ushort)c.A1);
                            m.WriteU16(((c.T2 + 28) + 0), (ushort)c.V0);
                            c.V1 = m.ReadU32((c.T7 + 192));
                            m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.T2 + 16) + 0), c.V1);
                            m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                            m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                            c.V0 = m.ReadU32((c.T7 + 936));
                            c.V1 = (uint)(short)m.ReadU16((c.T7 + 940));
                            c.A0 = (uint)(short)m.ReadU16((c.T7 + 942));
                            m.WriteU32(((c.T2 + 4) + 0), c.V0);
                            m.WriteU16(((c.T2 + 14) + 0), (ushort)c.V1);
                            m.WriteU16(((c.T2 + 22) + 0), (ushort)c.A0);
                            c.T8 = 9;
                            m.WriteU8(((c.T2 + 3) + 0), (byte)c.T8);
                            c.V0 = c.T2 << 8;
                            c.V1 = m.ReadWordLeft(c.V1, (c.T0 + 2));
                            m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                            m.WriteWordLeft(((c.T2 + 2) + 0), c.V1);
                            c.T2 = c.T2 + 40;
                        }
                        c.T1 = m.ReadU32((c.S1 + 12));
                        c.A1 = m.ReadU32((c.S1 + 16));
                        c.A3 = m.ReadU32((c.S1 + 20));
                        c.A2 = m.ReadU32((c.S1 + 24));
                        c.A0 = m.ReadU32((c.T7 + 924));
                        c.V1 = m.ReadU32((c.T7 + 928));
                        c.V0 = (uint)((int)c.T5 >> 14);
                        c.V0 = c.V0 & c.V1;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = c.A1 + c.A0;
                        // |b − a| below 2049 gives one packet. For example, a = −1500 and b = 700
                        // give 2200, so the face is split.
                        if ((int)c.T3 >= 0) {
                            c.V0 = (uint)((int)c.T3 < 2049 ? 1 : 0);
                        }
                        else {
                            c.V0 = (uint)((int)c.T3 < 2049 ? 1 : 0);
                            c.T3 = 0 - c.T3;
                            c.V0 = (uint)((int)c.T3 < 2049 ? 1 : 0);
                        }
                        if (c.V0 == 0) {
                            // Saves the face: four vertex records at +168, +184, +200 and +216,
                            // where record k holds vertex index k. Their inputs are pair 4/5, the
                            // saved pair, pair 2/3 and pair 0/1. Their result words are register
                            // 13, the +192 word, register 12 and register 14. The slot and word
                            // +12 are saved as in list 5.
                            m.WriteU32(((c.T7 + 104) + 0), c.T2);
                            m.WriteU32(((c.T7 + 156) + 0), c.T0);
                            m.WriteU32(((c.T7 + 160) + 0), c.T1);
                            m.WriteU32(((c.T7 + 168) + 0), Gte.StoreWord(4));
                            m.WriteU32(((c.T7 + 172) + 0), Gte.StoreWord(5));
                            m.WriteU32(((c.T7 + 200) + 0), Gte.StoreWord(2));
                            m.WriteU32(((c.T7 + 204) + 0), Gte.StoreWord(3));
                            m.WriteU32(((c.T7 + 216) + 0), Gte.StoreWord(0));
                            m.WriteU32(((c.T7 + 220) + 0), Gte.StoreWord(1));
                            m.WriteU32(((c.T7 + 176) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.T7 + 208) + 0), Gte.StoreWord(12));
                            m.WriteU32(((c.T7 + 224) + 0), Gte.StoreWord(14));
                            // At +6 of the records go the low halves of adjusted +16 and of +20,
                            // then both halves of word +24. +164/+165 again carry the upper halves
                            // for packet words +12 and +20.
                            m.WriteU32(((c.T7 + 164) + 0), c.A3);
                            m.WriteWordLeft(((c.T7 + 165) + 0), c.A1);
                            c.V0 = c.A2 >> 16;
                            m.WriteU16(((c.T7 + 174) + 0), (ushort)c.A1);
                            m.WriteU16(((c.T7 + 190) + 0), (ushort)c.A3);
                            m.WriteU16(((c.T7 + 206) + 0), (ushort)c.A2);
                            m.WriteU16(((c.T7 + 222) + 0), (ushort)c.V0);
                            // The base record now gets four pointers, to +168, +184, +200 and
                            // +216, and the +912 header gets size byte 9.
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 168;
                            c.T5 = 528482304;
                            c.T6 = c.T5;
                            c.V0 = m.ReadU32((c.T6 + 104));
                            c.T5 = c.T5 | 232;
                            m.WriteU32(((c.T5 + 0) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 184;
                            m.WriteU32(((c.T5 + 4) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 200;
                            m.WriteU32(((c.T5 + 8) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 216;
                            m.WriteU32(((c.T5 + 12) + 0), c.V1);
                            m.WriteU32(((c.T6 + 904) + 0), c.V0);
                            m.WriteU32(((c.T6 + 908) + 0), c.V0);
                            c.V0 = c.V0 << 8;
                            m.WriteWordLeft(((c.T6 + 914) + 0), c.V0);
                            c.T8 = 9;
                            m.WriteU8(((c.T6 + 915) + 0), (byte)c.T8);
                            L8: ;
                            // L8 splits the four-cornered piece at T5. The midpoint of corners k
                            // and k+1 goes to T5 + 32 + 16k, and the centre, (sum of all four) >>
                            // 2, goes to T5+16. For x values 10, 20, 30, 40 this gives midpoints
                            // 15, 25, 35, 25 and a centre of 25.
                            c.T4 = c.T5 + 16;
                            c.T0 = m.ReadU32((c.T5 + 0));
                            c.T1 = m.ReadU32((c.T5 + 4));
                            c.T2 = m.ReadU32((c.T5 + 8));
                            c.T3 = m.ReadU32((c.T5 + 12));
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 0));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 0));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 0));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.T4 + 16) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 0));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 32) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.T4 + 48) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 64) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.T5 + 16) + 0), (ushort)c.V0);
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 2));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 2));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 2));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.T4 + 18) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 2));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 34) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.T4 + 50) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 66) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.T4 + 2) + 0), (ushort)c.V0);
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 4));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 4));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 4));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.T4 + 20) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 4));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 36) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.T4 + 52) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T4 + 68) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.T4 + 4) + 0), (ushort)c.V0);
                            // The centre is transformed first. The five-pass loop below stores
                            // each result into +8 of its record one pass later, as in list 5.
                            Gte.LoadWord(0, m.ReadU32((c.T4 + 0)));
                            Gte.LoadWord(1, m.ReadU32((c.T4 + 4)));
                            c.S0 = c.T4 + 80;
                            Gte.Execute(1243086849);
                            c.A2 = (uint)m.ReadU8((c.T0 + 6));
                            c.V1 = (uint)m.ReadU8((c.T1 + 6));
                            c.A1 = (uint)m.ReadU8((c.T2 + 6));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU8(((c.T4 + 22) + 0), (byte)c.V0);
                            c.A0 = (uint)m.ReadU8((c.T3 + 6));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T4 + 38) + 0), (byte)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU8(((c.T4 + 54) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T4 + 70) + 0), (byte)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU8(((c.T4 + 6) + 0), (byte)c.V0);
                            c.A2 = (uint)m.ReadU8((c.T0 + 7));
                            c.V1 = (uint)m.ReadU8((c.T1 + 7));
                            c.A1 = (uint)m.ReadU8((c.T2 + 7));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU8(((c.T4 + 23) + 0), (byte)c.V0);
                            c.A0 = (uint)m.ReadU8((c.T3 + 7));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T4 + 39) + 0), (byte)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU8(((c.T4 + 55) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T4 + 71) + 0), (byte)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU8(((c.T4 + 7) + 0), (byte)c.V0);
                            // Five passes: T4 runs from T5+16 to T5+96 (S0), and V1 starts at
                            // T5+24.
                            c.V1 = c.T5 + 24;
                            while (true)
                            {
                                c.V0 = Gte.ReadControl(31);
                                Gte.LoadWord(0, m.ReadU32((c.V1 + 8)));
                                Gte.LoadWord(1, m.ReadU32((c.V1 + 12)));
                                m.WriteU32(((c.V1 + 0) + 0), Gte.StoreWord(14));
                                Gte.Execute(1243086849);
                                c.T4 = c.T4 + 16;
                                if (c.T4 == c.S0) {
                                    break;
                                }
                                c.V1 = c.V1 + 16;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 16;
                            // Edge triangles, one per corner k = 3, 2, 1, 0: corner k, the
                            // midpoint between corners k−1 and k, and corner k−1, with (k − 1) & 3
                            // mapping −1 to 3. A packet is kept only for a non-zero register-24
                            // value, and the loop ends once A0 goes negative after k = 0.
                            c.A2 = m.ReadU32((c.T6 + 104));
                            c.T2 = m.ReadU32((c.T6 + 160));
                            c.T1 = m.ReadWordLeft(c.T1, (c.T6 + 165));
                            c.A3 = m.ReadU32((c.T6 + 164));
                            c.T3 = 2030043136;
                            // Each of these packets takes the +160 word at +4 after adding
                            // 4160749568, which modulo 2^32 subtracts 134217728.
                            c.V0 = 4160749568;
                            c.T2 = c.T2 + c.V0;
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
                                c.A0 = m.ReadU32((c.A0 + 0));
                                c.V0 = m.ReadU32((c.V0 + 0));
                                c.A1 = c.A2 + 32;
                                Gte.LoadWord(12, m.ReadU32((c.A0 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.V1 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.V0 + 8)));
                                m.WriteU32(((c.A2 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A2 + 16) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                c.T1 = m.ReadWordRight(c.T1, (c.A0 + 6));
                                c.A3 = m.ReadWordRight(c.A3, (c.V1 + 6));
                                m.WriteU32(((c.A2 + 12) + 0), c.T1);
                                c.V0 = m.ReadWordRight(c.V0, (c.V0 + 6));
                                m.WriteU32(((c.A2 + 20) + 0), c.A3);
                                c.A1 = c.A1 - c.T3;
                                m.WriteU32(((c.A2 + 28) + 0), c.V0);
                                m.WriteU32(((c.A2 + 0) + 0), c.A1);
                                c.V0 = Gte.Read(24);
                                m.WriteU32(((c.A2 + 24) + 0), Gte.StoreWord(14));
                                m.WriteU32(((c.A2 + 4) + 0), c.T2);
                                if (c.V0 == 0) {
                                    c.A0 = c.T0;
                                }
                                else {
                                    c.A0 = c.T0;
                                    m.WriteU32(((c.T6 + 908) + 0), c.A2);
                                    c.A2 = c.A2 + 32;
                                    c.A0 = c.T0;
                                }
                                m.WriteU32(((c.T6 + 104) + 0), c.A2);
                                if ((int)c.A0 < 0) {
                                    break;
                                }
                                c.T0 = c.A0 - 1;
                                Irq.Poll(c, m);
                            }
                            // Limit check as in list 5: overflow drops all packets of this face
                            // and jumps to L14.
                            c.T0 = c.A0 - 1;
                            c.V1 = m.ReadU32((c.T6 + 104));
                            c.V0 = m.ReadU32((c.T6 + 108));
                            c.A0 = m.ReadU32((c.T6 + 904));
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A3 = 3;
                                goto L10;
                            }
                            c.A3 = 3;
                            m.WriteU32(((c.T6 + 104) + 0), c.A0);
                            goto L14;
                            // L9 pushes for an even corner. The new record's pointers are, in
                            // order, the corner, its edge midpoint, the centre and the previous
                            // edge midpoint.
                            L9: ;
                            m.WriteU32(((c.T5 + 0) + 0), c.T2);
                            m.WriteU32(((c.T5 + 4) + 0), c.T1);
                            m.WriteU32(((c.T5 + 8) + 0), c.T3);
                            m.WriteU32(((c.T5 + 12) + 0), c.T0);
                            Irq.Poll(c, m);
                            goto L8;
                            L10: ;
                            // L10/L11 handle sub-pieces A3 = 3, 2, 1, 0. Each is built from corner
                            // A3 (T2), edge midpoint A3 (T1), the centre (T3) and edge midpoint
                            // (A3 − 1) & 3 (T0).
                            c.V0 = c.A3 - 1;
                            L11: ;
                            c.A0 = c.V0 & 3;
                            c.V0 = c.A3 << 2;
                            c.V0 = c.T5 + c.V0;
                            c.T2 = m.ReadU32((c.V0 + 0));
                            c.V0 = c.A3 << 4;
                            c.V0 = c.V0 + 32;
                            c.T1 = c.T5 + c.V0;
                            c.T3 = c.T5 + 16;
                            c.V0 = c.A0 << 4;
                            c.V0 = c.V0 + 32;
                            c.T0 = c.T5 + c.V0;
                            c.A2 = m.ReadU32((c.T6 + 104));
                            // Two triangle values are taken: first with T1, T2 and T3 in registers
                            // 12–14, then with register 12 reloaded from T0. Their difference A1 −
                            // V0 is the split measure, as b − a was for the whole face.
                            Gte.LoadWord(12, m.ReadU32((c.T1 + 8)));
                            Gte.LoadWord(13, m.ReadU32((c.T2 + 8)));
                            Gte.LoadWord(14, m.ReadU32((c.T3 + 8)));
                            m.WriteU32(((c.A2 + 16) + 0), Gte.StoreWord(12));
                            m.WriteU32(((c.A2 + 8) + 0), Gte.StoreWord(13));
                            Gte.Execute(1262485510);
                            c.V1 = m.ReadU32((c.T6 + 160));
                            c.V0 = c.A2 + 40;
                            // The 40-byte packet's header links to the slot 40 bytes on.
                            // 1996488704 does here what 2030043136 does for 32-byte packets.
                            c.A0 = 1996488704;
                            c.V0 = c.V0 - c.A0;
                            m.WriteU32(((c.A2 + 0) + 0), c.V0);
                            m.WriteU32(((c.A2 + 4) + 0), c.V1);
                            c.T4 = (uint)m.ReadU16((c.T6 + 916));
                            c.A1 = Gte.Read(24);
                            Gte.LoadWord(12, m.ReadU32((c.T0 + 8)));
                            c.V0 = m.ReadWordLeft(c.V0, (c.T6 + 165));
                            c.V1 = m.ReadU32((c.T6 + 164));
                            Gte.Execute(1262485510);
                            c.V0 = m.ReadWordRight(c.V0, (c.T2 + 6));
                            c.V1 = m.ReadWordRight(c.V1, (c.T1 + 6));
                            // The low halves of +12, +20, +28 and +36 take bytes 6–7 of the
                            // corner, the edge midpoint, the previous midpoint and the centre.
                            m.WriteU32(((c.A2 + 12) + 0), c.V0);
                            c.A0 = m.ReadWordRight(c.A0, (c.T3 + 6));
                            m.WriteU32(((c.A2 + 20) + 0), c.V1);
                            c.V0 = m.ReadWordRight(c.V0, (c.T0 + 6));
                            m.WriteU32(((c.A2 + 36) + 0), c.A0);
                            m.WriteU32(((c.A2 + 28) + 0), c.V0);
                            c.V0 = Gte.Read(24);
                            m.WriteU32(((c.A2 + 24) + 0), Gte.StoreWord(12));
                            c.V0 = c.A1 - c.V0;
                            if ((int)c.V0 >= 0) {
                                m.WriteU32(((c.A2 + 32) + 0), Gte.StoreWord(14));
                            }
                            else {
                                m.WriteU32(((c.A2 + 32) + 0), Gte.StoreWord(14));
                                c.V0 = 0 - c.V0;
                            }
                            // Within the limit, the packet is kept, marked as the last one, the
                            // pointer advances 40 bytes and the next sub-piece follows. Above it,
                            // the piece is split, unless the record is the deepest (+808), in
                            // which case the piece gets no packet.
                            c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.T6 + 808;
                            }
                            else {
                                c.V0 = c.T6 + 808;
                                m.WriteU32(((c.T6 + 908) + 0), c.A2);
                                c.A2 = c.A2 + 40;
                                m.WriteU32(((c.T6 + 104) + 0), c.A2);
                                c.A3 = c.A3 - 1;
                                goto L13;
                            }
                            if (c.T5 == c.V0) {
                                c.A0 = c.A3 & 1;
                            }
                            else {
                                // Push: A3 goes into byte 28 of the current record. Even corners
                                // use the L9 order; odd corners store the previous midpoint,
                                // corner, edge midpoint and centre.
                                c.A0 = c.A3 & 1;
                                m.WriteU8(((c.T5 + 28) + 0), (byte)c.A3);
                                if (c.A0 == 0) {
                                    c.T5 = c.T5 + 96;
                                    Irq.Poll(c, m);
                                    goto L9;
                                }
                                c.T5 = c.T5 + 96;
                                m.WriteU32(((c.T5 + 0) + 0), c.T0);
                                m.WriteU32(((c.T5 + 4) + 0), c.T2);
                                m.WriteU32(((c.T5 + 8) + 0), c.T1);
                                m.WriteU32(((c.T5 + 12) + 0), c.T3);
                                Irq.Poll(c, m);
                                goto L8;
                            }
                            L12: ;
                            // L12/L13 move to the next sub-piece. Once A3 is negative they pop to
                            // the parent, reading T5 − 68, its byte 28, until the base record at
                            // +232 is reached.
                            c.A3 = c.A3 - 1;
                            L13: ;
                            if ((int)c.A3 >= 0) {
                                c.V0 = c.A3 - 1;
                                Irq.Poll(c, m);
                                goto L11;
                            }
                            c.V0 = c.A3 - 1;
                            c.V0 = c.T6 + 232;
                            if (c.T5 != c.V0) {
                                c.A3 = (uint)m.ReadU8((c.T5 - 68));
                                c.T5 = c.T5 - 96;
                                Irq.Poll(c, m);
                                goto L12;
                            }
                            // The face's packet run is spliced into slot +156, or dropped if the
                            // limit was passed, ending the same way as list 5.
                            c.A2 = m.ReadU32((c.T6 + 104));
                            c.V0 = m.ReadU32((c.T6 + 108));
                            c.V1 = m.ReadU32((c.T6 + 904));
                            c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                            if (c.V0 != 0) {
                                m.WriteU32(((c.T6 + 104) + 0), c.V1);
                            }
                            else {
                                c.A0 = m.ReadU32((c.T6 + 156));
                                if (c.A2 == c.V1) {
                                    c.A1 = c.V1 << 8;
                                }
                                else {
                                    c.A1 = c.V1 << 8;
                                    c.V1 = m.ReadU32((c.T6 + 908));
                                    c.V0 = m.ReadWordLeft(c.V0, (c.A0 + 2));
                                    m.WriteWordLeft(((c.A0 + 2) + 0), c.A1);
                                    m.WriteWordLeft(((c.V1 + 2) + 0), c.V0);
                                }
                            }
                            // L14 continues with the next record only while the pointer is below
                            // the limit.
                            L14: ;
                            c.T2 = m.ReadU32((c.T7 + 104));
                            c.A0 = m.ReadU32((c.T7 + 108));
                            c.V0 = (uint)(c.T2 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) {
                                goto L15;
                            }
                            m.WriteU32(((c.T7 + 104) + 0), c.T2);
                            goto L16;
                        }
                        // Unsplit 40-byte packet: adjusted +16, +20 and +24 go to +12, +20 and
                        // +36. WriteWordLeft at +29 puts the top half of +24 into the low half of
                        // +28. The result words go to +8, +16 (the saved +192), +24 and +32.
                        c.A0 = m.ReadU32((c.T7 + 108));
                        m.WriteU32(((c.T2 + 12) + 0), c.A1);
                        m.WriteU32(((c.T2 + 20) + 0), c.A3);
                        m.WriteU32(((c.T2 + 36) + 0), c.A2);
                        m.WriteWordLeft(((c.T2 + 29) + 0), c.A2);
                        m.WriteU32(((c.T2 + 4) + 0), c.T1);
                        c.V1 = m.ReadU32((c.T7 + 192));
                        c.V0 = m.ReadWordLeft(c.V0, (c.T0 + 2));
                        m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                        m.WriteU32(((c.T2 + 16) + 0), c.V1);
                        m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                        // 150994944 is 9 × 16777216, the size byte for 40 bytes, ORed with the
                        // slot's old link.
                        c.V1 = 150994944;
                        c.V0 = c.V0 >> 8;
                        c.V0 = c.V0 | c.V1;
                        m.WriteU32(((c.T2 + 0) + 0), c.V0);
                        c.V0 = c.T2 << 8;
                        m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                        c.V0 = (uint)(c.A0 < c.T2 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.T2 = c.T2 + 40;
                            break;
                        }
                        c.T2 = c.T2 + 40;
                    }
                }
            }
            L15: ;
            // The end pointer is reloaded from +948 because V1 was overwritten in the loop.
            c.V1 = m.ReadU32((c.T7 + 948));
            c.S1 = c.S1 + 28;
            if (c.S1 == c.V1) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T7 + 104) + 0), c.T2);
    }
    L16: ;
    // List 7 (count at header+16, records at header+52, 36 bytes each) follows list 5 but carries
    // one extra word per vertex into the packets. The split limit is again 1152.
    c.V1 = (uint)m.ReadU16((c.S2 + 16));
    c.S0 = m.ReadU32((c.S2 + 52));
    if (c.V1 == 0) {
        c.T6 = 528482304;
    }
    else {
        c.T6 = 528482304;
        c.V0 = 1152;
        m.WriteU16(((c.T6 + 916) + 0), (ushort)c.V0);
        // ((count << 3) + count) << 2 = 36 × count, so 2 records span 72 bytes.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.S3 = c.S0 + c.V0;
        c.T1 = m.ReadU32((c.T6 + 104));
        while (true)
        {
            c.A0 = m.ReadU32((c.T6 + 112));
            c.V1 = m.ReadU32((c.S0 + 0));
            c.T7 = m.ReadU32((c.S0 + 4));
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A3 = m.ReadU32((c.V0 + 0));
            c.T0 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.A1 = m.ReadU32((c.V0 + 0));
            c.A2 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.V1 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A0;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(0, c.A3);
            Gte.Write(1, c.T0);
            Gte.Write(4, c.A1);
            Gte.Write(5, c.A2);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            c.V0 = Gte.ReadControl(31);
            c.A1 = Gte.Read(17);
            c.A2 = Gte.Read(18);
            c.A3 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.T4 = Gte.Read(24);
            c.V1 = (uint)(sbyte)m.ReadU8((c.T6 + 920));
            if ((int)c.V0 >= 0) {
                if ((int)c.V1 < 0) {
                    c.T4 = 0 - c.T4;
                }
                if ((int)c.T4 > 0) {
                    c.V1 = m.ReadU32((c.T6 + 152));
                    c.V0 = c.T7 & 1;
                    c.A0 = m.ReadU32((c.T6 + 100));
                    c.At = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (c.At == c.V0) {
                        c.A1 = c.A2;
                    }
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At != c.V0) {
                        c.A1 = c.A1;
                    }
                    else {
                        c.A1 = c.A1;
                        c.A1 = c.A3;
                    }
                    c.A1 = c.A1 << ((int)c.V1 & 31);
                    c.A1 = c.A1 >> 13;
                    c.A3 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                    if (c.A3 != 0) {
                        c.A1 = c.A1 << 2;
                    }
                    else {
                        c.A1 = c.A1 << 2;
                        c.A1 = 16380;
                    }
                    c.A3 = c.A0 + c.A1;
                    c.V0 = c.T7 << 1;
                    c.V0 = c.V0 & 60;
                    c.A3 = c.A3 + c.V0;
                    c.A3 = c.A3 - 32;
                    c.V0 = (uint)(sbyte)m.ReadU8((c.T6 + 921));
                    c.V0 = c.T7 & c.V0;
                    if ((int)c.V0 < 0) {
                        c.V1 = m.ReadU32((c.T6 + 116));
                        c.A0 = m.ReadU32((c.S0 + 8));
                        c.V0 = c.T7 >> 4;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                        c.V0 = c.A0 >> 9;
                        c.V0 = c.V0 & 1022;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                        m.WriteU16(((c.T1 + 12) + 0), (ushort)c.A2);
                        m.WriteU16(((c.T1 + 20) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T1 + 28) + 0), (ushort)c.V0);
                        m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T1 + 16) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T1 + 24) + 0), Gte.StoreWord(13));
                        c.V0 = m.ReadU32((c.T6 + 932));
                        c.V1 = (uint)(short)m.ReadU16((c.T6 + 940));
                        c.A0 = (uint)(short)m.ReadU16((c.T6 + 942));
                        m.WriteU32(((c.T1 + 4) + 0), c.V0);
                        m.WriteU16(((c.T1 + 14) + 0), (ushort)c.V1);
                        m.WriteU16(((c.T1 + 22) + 0), (ushort)c.A0);
                        c.T8 = 7;
                        m.WriteU8(((c.T1 + 3) + 0), (byte)c.T8);
                        c.V0 = c.T1 << 8;
                        c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                        m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                        m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                        c.T1 = c.T1 + 32;
                    }
                    // Six record words are used: +12, +16 and +20 per vertex, +24 adjusted as in
                    // list 5, and +28 and +32 carrying the remaining byte-6/7 halves.
                    c.A2 = m.ReadU32((c.S0 + 12));
                    c.T2 = m.ReadU32((c.S0 + 16));
                    c.T3 = m.ReadU32((c.S0 + 20));
                    c.A1 = m.ReadU32((c.S0 + 24));
                    c.T0 = m.ReadU32((c.S0 + 28));
                    c.T5 = m.ReadU32((c.S0 + 32));
                    c.A0 = m.ReadU32((c.T6 + 924));
                    c.V1 = m.ReadU32((c.T6 + 928));
                    c.V0 = (uint)((int)c.T7 >> 14);
                    c.V0 = c.V0 & c.V1;
                    c.A1 = c.A1 + c.V0;
                    c.A1 = c.A1 + c.A0;
                    c.V0 = (uint)((int)c.T4 < 1153 ? 1 : 0);
                    if (c.V0 == 0) {
                        // The saved split state adds each vertex's word at +12 of its record
                        // (+180, +196, +212). +160 keeps word +12, and its top byte at +163 is
                        // later copied into byte 7 of the split packets.
                        m.WriteU32(((c.T6 + 104) + 0), c.T1);
                        m.WriteU32(((c.T6 + 156) + 0), c.A3);
                        m.WriteU32(((c.T6 + 164) + 0), c.T0);
                        m.WriteWordLeft(((c.T6 + 165) + 0), c.A1);
                        m.WriteU32(((c.T6 + 160) + 0), c.A2);
                        m.WriteU32(((c.T6 + 180) + 0), c.A2);
                        m.WriteU32(((c.T6 + 196) + 0), c.T2);
                        m.WriteU32(((c.T6 + 212) + 0), c.T3);
                        m.WriteU32(((c.T6 + 168) + 0), Gte.StoreWord(0));
                        m.WriteU32(((c.T6 + 172) + 0), Gte.StoreWord(1));
                        m.WriteU32(((c.T6 + 184) + 0), Gte.StoreWord(4));
                        m.WriteU32(((c.T6 + 188) + 0), Gte.StoreWord(5));
                        m.WriteU32(((c.T6 + 200) + 0), Gte.StoreWord(2));
                        m.WriteU32(((c.T6 + 204) + 0), Gte.StoreWord(3));
                        m.WriteU16(((c.T6 + 174) + 0), (ushort)c.A1);
                        m.WriteU16(((c.T6 + 190) + 0), (ushort)c.T0);
                        m.WriteU16(((c.T6 + 206) + 0), (ushort)c.T5);
                        m.WriteU32(((c.T6 + 176) + 0), Gte.StoreWord(12));
                        m.WriteU32(((c.T6 + 192) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T6 + 208) + 0), Gte.StoreWord(13));
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 168;
                        c.T2 = 528482304;
                        c.T5 = c.T2;
                        c.V0 = m.ReadU32((c.T5 + 104));
                        c.T2 = c.T2 | 232;
                        m.WriteU32(((c.T2 + 0) + 0), c.V1);
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 184;
                        m.WriteU32(((c.T2 + 4) + 0), c.V1);
                        c.V1 = 528482304;
                        c.V1 = c.V1 | 200;
                        m.WriteU32(((c.T2 + 8) + 0), c.V1);
                        m.WriteU32(((c.T5 + 904) + 0), c.V0);
                        m.WriteU32(((c.T5 + 908) + 0), c.V0);
                        c.V0 = c.V0 << 8;
                        m.WriteWordLeft(((c.T5 + 914) + 0), c.V0);
                        c.T8 = 9;
                        m.WriteU8(((c.T5 + 915) + 0), (byte)c.T8);
                        L17: ;
                        while (true)
                        {
                            c.T1 = c.T2 + 16;
                            c.A2 = m.ReadU32((c.T2 + 0));
                            c.A3 = m.ReadU32((c.T2 + 4));
                            c.T0 = m.ReadU32((c.T2 + 8));
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 0));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 0));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 0));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T2 + 16) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 16) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 32) + 0), (ushort)c.V0);
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 2));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 2));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 2));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 2) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 18) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 34) + 0), (ushort)c.V0);
                            c.A1 = (uint)(short)m.ReadU16((c.A2 + 4));
                            c.V1 = (uint)(short)m.ReadU16((c.A3 + 4));
                            c.A0 = (uint)(short)m.ReadU16((c.T0 + 4));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 4) + 0), (ushort)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 20) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.T1 + 36) + 0), (ushort)c.V0);
                            // Per-vertex words are averaged byte by byte. Masking with 16646144 |
                            // 65278 clears bit 0 of the low three bytes and the whole top byte, so
                            // the sum shifted right by one averages each byte without carries
                            // crossing bytes. For example, 200 and 101 give 150, and the top byte
                            // of every result is 0.
                            c.A1 = m.ReadU32((c.A2 + 12));
                            c.V1 = m.ReadU32((c.A3 + 12));
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.A1 = c.A1 & c.At;
                            c.A0 = m.ReadU32((c.T0 + 12));
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.V1 = c.V1 & c.At;
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.T1 + 12) + 0), c.V0);
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.A0 = c.A0 & c.At;
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.T1 + 28) + 0), c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.T1 + 44) + 0), c.V0);
                            Gte.LoadWord(0, m.ReadU32((c.T1 + 0)));
                            Gte.LoadWord(1, m.ReadU32((c.T1 + 4)));
                            c.T3 = c.T1 + 48;
                            Gte.Execute(1243086849);
                            c.A1 = (uint)m.ReadU8((c.A2 + 6));
                            c.V1 = (uint)m.ReadU8((c.A3 + 6));
                            c.A0 = (uint)m.ReadU8((c.T0 + 6));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 6) + 0), (byte)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 22) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 38) + 0), (byte)c.V0);
                            c.A1 = (uint)m.ReadU8((c.A2 + 7));
                            c.V1 = (uint)m.ReadU8((c.A3 + 7));
                            c.A0 = (uint)m.ReadU8((c.T0 + 7));
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 7) + 0), (byte)c.V0);
                            c.V0 = c.V1 + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 23) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.T1 + 39) + 0), (byte)c.V0);
                            c.V1 = c.T2 + 24;
                            while (true)
                            {
                                c.V0 = Gte.ReadControl(31);
                                Gte.LoadWord(0, m.ReadU32((c.V1 + 8)));
                                Gte.LoadWord(1, m.ReadU32((c.V1 + 12)));
                                m.WriteU32(((c.V1 + 0) + 0), Gte.StoreWord(14));
                                Gte.Execute(1243086849);
                                c.T1 = c.T1 + 16;
                                if (c.T1 == c.T3) {
                                    break;
                                }
                                c.V1 = c.V1 + 16;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 16;
                            c.A1 = m.ReadU32((c.T5 + 104));
                            // S1 takes the top byte of the saved word +12 (+163). Every edge
                            // packet kept below gets it at +7, over the top byte of its first
                            // per-vertex word.
                            c.S1 = (uint)m.ReadU8((c.T5 + 163));
                            c.T4 = m.ReadWordLeft(c.T4, (c.T5 + 165));
                            c.T3 = m.ReadU32((c.T5 + 164));
                            // Edge triangle packets here are 40 bytes, with header constant
                            // 1996488704. Result words go to +8, +20 and +32, and byte-6/7 words
                            // to +12, +24 and +36.
                            c.T7 = 1996488704;
                            c.A2 = 2;
                            c.T1 = c.T2 + 8;
                            while (true)
                            {
                                if (c.A2 != 0) {
                                    c.V1 = c.A2 - 1;
                                }
                                else {
                                    c.V1 = c.A2 - 1;
                                    c.V1 = 2;
                                }
                                c.V0 = c.V1 << 4;
                                c.V0 = c.V0 + 16;
                                c.T0 = c.T2 + c.V0;
                                c.V0 = c.V1 << 2;
                                c.V0 = c.T2 + c.V0;
                                c.A0 = m.ReadU32((c.T1 + 0));
                                c.A3 = m.ReadU32((c.V0 + 0));
                                c.V1 = c.A1 + 40;
                                Gte.LoadWord(12, m.ReadU32((c.A0 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.T0 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.A3 + 8)));
                                m.WriteU32(((c.A1 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A1 + 20) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                c.T4 = m.ReadWordRight(c.T4, (c.A0 + 6));
                                c.T3 = m.ReadWordRight(c.T3, (c.T0 + 6));
                                m.WriteU32(((c.A1 + 12) + 0), c.T4);
                                c.V0 = m.ReadWordRight(c.V0, (c.A3 + 6));
                                m.WriteU32(((c.A1 + 24) + 0), c.T3);
                                c.V1 = c.V1 - c.T7;
                                m.WriteU32(((c.A1 + 36) + 0), c.V0);
                                m.WriteU32(((c.A1 + 0) + 0), c.V1);
                                c.V0 = Gte.Read(24);
                                // The per-vertex words at +4, +16 and +28 and the byte at +7 are
                                // written only for a kept packet. A dropped packet's bytes are
                                // reused by the next triangle.
                                c.A0 = m.ReadU32((c.A0 + 12));
                                if (c.V0 == 0) {
                                    m.WriteU32(((c.A1 + 32) + 0), Gte.StoreWord(14));
                                }
                                else {
                                    m.WriteU32(((c.A1 + 32) + 0), Gte.StoreWord(14));
                                    c.V1 = m.ReadU32((c.T0 + 12));
                                    m.WriteU32(((c.A1 + 4) + 0), c.A0);
                                    c.V0 = m.ReadU32((c.A3 + 12));
                                    m.WriteU32(((c.A1 + 16) + 0), c.V1);
                                    m.WriteU32(((c.A1 + 28) + 0), c.V0);
                                    m.WriteU8(((c.A1 + 7) + 0), (byte)c.S1);
                                    m.WriteU32(((c.T5 + 908) + 0), c.A1);
                                    c.A1 = c.A1 + 40;
                                }
                                c.T1 = c.T1 - 4;
                                c.A2 = c.A2 - 1;
                                if ((int)c.A2 < 0) {
                                    break;
                                }
                                m.WriteU32(((c.T5 + 104) + 0), c.A1);
                                Irq.Poll(c, m);
                            }
                            m.WriteU32(((c.T5 + 104) + 0), c.A1);
                            c.V1 = m.ReadU32((c.T5 + 104));
                            c.V0 = m.ReadU32((c.T5 + 108));
                            c.A0 = m.ReadU32((c.T5 + 904));
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A2 = 3;
                            }
                            else {
                                c.A2 = 3;
                                m.WriteU32(((c.T5 + 104) + 0), c.A0);
                                goto L22;
                            }
                            c.V0 = 3;
                            L18: ;
                            while (true)
                            {
                                if (c.A2 != c.V0) {
                                    c.V0 = c.A2 << 2;
                                }
                                else {
                                    c.V0 = c.A2 << 2;
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.T0 = c.T2 + 48;
                                    goto L20;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32((c.V0 + 0));
                                c.V0 = c.A2 << 4;
                                c.V0 = c.V0 + 16;
                                c.T1 = c.T2 + c.V0;
                                if (c.A2 == 0) {
                                    c.V1 = c.T2 + 16;
                                }
                                else {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A2 - 1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto L19;
                                }
                                c.V0 = c.T2 + 48;
                                L19: ;
                                c.T0 = c.V0;
                                L20: ;
                                c.A0 = m.ReadU32((c.T5 + 104));
                                Gte.LoadWord(12, m.ReadU32((c.T3 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.T1 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.T0 + 8)));
                                m.WriteU32(((c.A0 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A0 + 20) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                c.A3 = c.A0 + 40;
                                c.V1 = 1996488704;
                                c.T4 = (uint)m.ReadU16((c.T5 + 916));
                                c.V0 = m.ReadWordLeft(c.V0, (c.T5 + 165));
                                c.V0 = m.ReadWordRight(c.V0, (c.T3 + 6));
                                c.A1 = m.ReadU32((c.T5 + 164));
                                c.A1 = m.ReadWordRight(c.A1, (c.T1 + 6));
                                m.WriteU32(((c.A0 + 12) + 0), c.V0);
                                c.V0 = Gte.Read(24);
                                m.WriteU32(((c.A0 + 32) + 0), Gte.StoreWord(14));
                                if ((int)c.V0 >= 0) {
                                    c.A3 = c.A3 - c.V1;
                                }
                                else {
                                    c.A3 = c.A3 - c.V1;
                                    c.V0 = 0 - c.V0;
                                }
                                c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                                m.WriteU32(((c.A0 + 0) + 0), c.A3);
                                if (c.V0 == 0) {
                                    c.V0 = c.T5 + 808;
                                }
                                else {
                                    c.V0 = c.T5 + 808;
                                    if (c.T2 == c.V0) {
                                        // Byte 28 is no longer free, because +12 of each midpoint
                                        // record now holds an averaged word. The index is packed
                                        // into the top two bits of byte 31, keeping its low six
                                        // bits. Averaging always leaves that byte 0, and A2 ≤ 3
                                        // fits in two bits.
                                        c.V0 = c.A2 << 6;
                                        goto L21;
                                    }
                                    c.V0 = c.A2 << 6;
                                    c.V1 = (uint)m.ReadU8((c.T2 + 31));
                                    c.V1 = c.V1 & 63;
                                    c.V1 = c.V1 | c.V0;
                                    m.WriteU8(((c.T2 + 31) + 0), (byte)c.V1);
                                    c.T2 = c.T2 + 96;
                                    m.WriteU32(((c.T2 + 0) + 0), c.T3);
                                    m.WriteU32(((c.T2 + 4) + 0), c.T1);
                                    m.WriteU32(((c.T2 + 8) + 0), c.T0);
                                    Irq.Poll(c, m);
                                    goto L17;
                                }
                                c.V0 = m.ReadWordRight(c.V0, (c.T0 + 6));
                                m.WriteU32(((c.A0 + 24) + 0), c.A1);
                                c.V1 = m.ReadU32((c.T3 + 12));
                                m.WriteU32(((c.A0 + 36) + 0), c.V0);
                                c.V0 = m.ReadU32((c.T1 + 12));
                                m.WriteU32(((c.A0 + 4) + 0), c.V1);
                                c.V1 = m.ReadU32((c.T0 + 12));
                                m.WriteU32(((c.A0 + 16) + 0), c.V0);
                                // Kept packet: per-vertex words from the three vertices plus the
                                // +163 byte at +7. It becomes the last packet and the pointer
                                // moves on 40 bytes.
                                c.V0 = (uint)m.ReadU8((c.T5 + 163));
                                m.WriteU32(((c.A0 + 28) + 0), c.V1);
                                m.WriteU8(((c.A0 + 7) + 0), (byte)c.V0);
                                m.WriteU32(((c.T5 + 908) + 0), c.A0);
                                c.A0 = c.A0 + 40;
                                m.WriteU32(((c.T5 + 104) + 0), c.A0);
                                L21: ;
                                while (true)
                                {
                                    c.A2 = c.A2 - 1;
                                    if ((int)c.A2 >= 0) {
                                        c.V0 = 3;
                                        Irq.Poll(c, m);
                                        goto L18;
                                    }
                                    c.V0 = 3;
                                    c.V0 = c.T5 + 232;
                                    if (c.T2 == c.V0) {
                                        break;
                                    }
                                    // Pop: the parent's index is the top two bits of its byte 31,
                                    // at T2 − 65.
                                    c.A2 = (uint)m.ReadU8((c.T2 - 65));
                                    c.T2 = c.T2 - 96;
                                    c.A2 = c.A2 >> 6;
                                    Irq.Poll(c, m);
                                }
                                break;
                            }
                            break;
                        }
                        c.A2 = m.ReadU32((c.T5 + 104));
                        c.V0 = m.ReadU32((c.T5 + 108));
                        c.V1 = m.ReadU32((c.T5 + 904));
                        c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                        if (c.V0 != 0) {
                            m.WriteU32(((c.T5 + 104) + 0), c.V1);
                        }
                        else {
                            c.A0 = m.ReadU32((c.T5 + 156));
                            if (c.A2 == c.V1) {
                                c.A1 = c.V1 << 8;
                            }
                            else {
                                c.A1 = c.V1 << 8;
                                c.V1 = m.ReadU32((c.T5 + 908));
                                c.V0 = m.ReadWordLeft(c.V0, (c.A0 + 2));
                                m.WriteWordLeft(((c.A0 + 2) + 0), c.A1);
                                m.WriteWordLeft(((c.V1 + 2) + 0), c.V0);
                            }
                        }
                        L22: ;
                        c.T1 = m.ReadU32((c.T6 + 104));
                        c.A0 = m.ReadU32((c.T6 + 108));
                        c.V0 = (uint)(c.T1 < c.A0 ? 1 : 0);
                        if (c.V0 != 0) {
                            goto L23;
                        }
                        m.WriteU32(((c.T6 + 104) + 0), c.T1);
                        goto L24;
                    }
                    // Unsplit 40-byte packet for list 7. The per-vertex words go to +4, +16 and
                    // +28, the byte-6/7 words to +12, +24 and +36, and the result words to +8, +32
                    // and +20.
                    c.A0 = m.ReadU32((c.T6 + 108));
                    c.V1 = m.ReadWordLeft(c.V1, (c.A3 + 2));
                    m.WriteU32(((c.T1 + 4) + 0), c.A2);
                    m.WriteU32(((c.T1 + 16) + 0), c.T2);
                    m.WriteU32(((c.T1 + 28) + 0), c.T3);
                    m.WriteU32(((c.T1 + 12) + 0), c.A1);
                    m.WriteU32(((c.T1 + 24) + 0), c.T0);
                    m.WriteU32(((c.T1 + 36) + 0), c.T5);
                    c.V0 = c.T1 << 8;
                    m.WriteWordLeft(((c.A3 + 2) + 0), c.V0);
                    m.WriteU32(((c.T1 + 8) + 0), Gte.StoreWord(12));
                    m.WriteU32(((c.T1 + 32) + 0), Gte.StoreWord(13));
                    m.WriteU32(((c.T1 + 20) + 0), Gte.StoreWord(14));
                    c.V0 = 9;
                    m.WriteU8(((c.T1 + 3) + 0), (byte)c.V0);
                    c.V0 = (uint)(c.A0 < c.T1 ? 1 : 0);
                    m.WriteWordLeft(((c.T1 + 2) + 0), c.V1);
                    if (c.V0 != 0) {
                        c.T1 = c.T1 + 40;
                        break;
                    }
                    c.T1 = c.T1 + 40;
                }
            }
            L23: ;
            // Next 36-byte record.
            c.S0 = c.S0 + 36;
            if (c.S0 == c.S3) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.T6 + 104) + 0), c.T1);
    }
    L24: ;
    // List 8 (count at header+18, records at header+56, 40 bytes each) follows list 6 but adds
    // per-vertex words, uses 52-byte packets with size byte 12, and a split limit of 2048. S2 to
    // S6 serve as cursors, the header having been fully read.
    c.A0 = (uint)m.ReadU16((c.S2 + 18));
    c.S5 = m.ReadU32((c.S2 + 56));
    if (c.A0 == 0) {
        c.S4 = 528482304;
    }
    else {
        c.S4 = 528482304;
        // ((count << 2) + count) << 3 = 40 × count, so 3 records span 120 bytes.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = c.S5 + c.V0;
        c.V0 = 2048;
        m.WriteU16(((c.S4 + 916) + 0), (ushort)c.V0);
        c.T2 = m.ReadU32((c.S4 + 104));
        m.WriteU32(((c.S4 + 948) + 0), c.V1);
        while (true)
        {
            c.A1 = m.ReadU32((c.S4 + 112));
            c.A0 = m.ReadU32((c.S5 + 0));
            c.T7 = m.ReadU32((c.S5 + 4));
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.T0 = m.ReadU32((c.V0 + 0));
            c.T1 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 5);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.A2 = m.ReadU32((c.V0 + 0));
            c.A3 = m.ReadU32((c.V0 + 4));
            c.V0 = (uint)((int)c.A0 >> 13);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            Gte.Write(4, c.T0);
            Gte.Write(5, c.T1);
            Gte.Write(0, c.A2);
            Gte.Write(1, c.A3);
            Gte.Write(2, c.V1);
            Gte.Write(3, c.V0);
            Gte.Execute(1244135472);
            // Vertex index 1 is saved from pair 0/1 before the fourth vertex overwrites it, as in
            // list 6.
            m.WriteU32(((c.S4 + 184) + 0), c.A2);
            m.WriteU32(((c.S4 + 188) + 0), c.A3);
            c.V0 = (uint)((int)c.A0 >> 21);
            c.V0 = c.V0 & 2040;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32((c.V0 + 0));
            c.V0 = m.ReadU32((c.V0 + 4));
            c.A0 = Gte.ReadControl(31);
            m.WriteU32(((c.S4 + 192) + 0), Gte.StoreWord(12));
            c.A1 = Gte.Read(17);
            c.T0 = Gte.Read(18);
            c.T1 = Gte.Read(19);
            Gte.Execute(1262485510);
            Gte.Write(0, c.V1);
            Gte.Write(1, c.V0);
            c.V1 = Gte.Read(24);
            Gte.Execute(1243086849);
            c.V0 = Gte.ReadControl(31);
            c.T3 = Gte.Read(19);
            Gte.Execute(1262485510);
            c.A2 = Gte.Read(24);
            c.V0 = c.A0 | c.V0;
            if ((int)c.V0 >= 0) {
                c.V1 = 0 - c.V1;
                c.A3 = c.V1 - 1;
                c.T6 = c.V1 + c.A2;
                c.V0 = c.V1 | c.A2;
                c.A0 = (uint)(sbyte)m.ReadU8((c.S4 + 920));
                if (c.V0 == 0) {
                    c.V1 = c.A2 - 1;
                }
                else {
                    c.V1 = c.A2 - 1;
                    if ((int)c.A0 >= 0) {
                        c.V0 = c.A3 & c.V1;
                    }
                    else {
                        c.V0 = c.A3 & c.V1;
                        c.V0 = ~(c.A3 | c.V1);
                    }
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.T7 & 1;
                        c.At = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T0;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                        if (c.At == c.V0) {
                            c.A1 = c.T1;
                        }
                        c.At = (uint)((int)c.A1 < (int)c.T3 ? 1 : 0);
                        if (c.At != c.V0) {
                            c.A1 = c.A1;
                        }
                        else {
                            c.A1 = c.A1;
                            c.A1 = c.T3;
                        }
                        c.V0 = m.ReadU32((c.S4 + 152));
                        c.V1 = m.ReadU32((c.S4 + 100));
                        c.A1 = c.A1 << ((int)c.V0 & 31);
                        c.A1 = c.A1 >> 13;
                        c.T0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                        if (c.T0 != 0) {
                            c.A1 = c.A1 << 2;
                        }
                        else {
                            c.A1 = c.A1 << 2;
                            c.A1 = 16380;
                        }
                        c.T0 = c.V1 + c.A1;
                        c.V0 = c.T7 << 1;
                        c.V0 = c.V0 & 60;
                        c.T0 = c.T0 + c.V0;
                        c.T0 = c.T0 - 32;
                        c.V0 = (uint)(sbyte)m.ReadU8((c.S4 + 921));
                        c.V0 = c.T7 & c.V0;
                        if ((int)c.V0 < 0) {
                            c.V1 = m.ReadU32((c.S4 + 116));
                            c.A0 = m.ReadU32((c.S5 + 8));
                            c.V0 = c.T7 >> 4;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A3 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A2 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 9;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.A1 = (uint)(short)m.ReadU16((c.V0 + 0));
                            c.V0 = c.A0 >> 18;
                            c.V0 = c.V0 & 1022;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)(short)m.ReadU16((c.V0 + 0));
                            m.WriteU16(((c.T2 + 12) + 0), (ushort)c.A3);
                            m.WriteU16(((c.T2 + 20) + 0), (ushort)c.A2);
                            m.WriteU16(((c.T2 + 36) + 0), (ushort)c.A1);
                            m.WriteU16(((c.T2 + 28) + 0), (ushort)c.V0);
                            c.V1 = m.ReadU32((c.S4 + 192));
                            m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.T2 + 16) + 0), c.V1);
                            m.WriteU32(((c.T2 + 24) + 0), Gte.StoreWord(14));
                            m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(12));
                            c.V0 = m.ReadU32((c.S4 + 936));
                            c.V1 = (uint)(short)m.ReadU16((c.S4 + 940));
                            c.A0 = (uint)(short)m.ReadU16((c.S4 + 942));
                            m.WriteU32(((c.T2 + 4) + 0), c.V0);
                            m.WriteU16(((c.T2 + 14) + 0), (ushort)c.V1);
                            m.WriteU16(((c.T2 + 22) + 0), (ushort)c.A0);
                            c.T8 = 9;
                            m.WriteU8(((c.T2 + 3) + 0), (byte)c.T8);
                            c.V0 = c.T2 << 8;
                            c.V1 = m.ReadWordLeft(c.V1, (c.T0 + 2));
                            m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                            m.WriteWordLeft(((c.T2 + 2) + 0), c.V1);
                            c.T2 = c.T2 + 40;
                        }
                        // Record words +12 to +24 are the four per-vertex words. +28 is adjusted
                        // as before, and +32 and +36 carry the byte-6/7 halves.
                        c.T1 = m.ReadU32((c.S5 + 12));
                        c.T3 = m.ReadU32((c.S5 + 16));
                        c.T4 = m.ReadU32((c.S5 + 20));
                        c.T5 = m.ReadU32((c.S5 + 24));
                        c.A1 = m.ReadU32((c.S5 + 28));
                        c.A3 = m.ReadU32((c.S5 + 32));
                        c.A2 = m.ReadU32((c.S5 + 36));
                        c.A0 = m.ReadU32((c.S4 + 924));
                        c.V1 = m.ReadU32((c.S4 + 928));
                        c.V0 = (uint)((int)c.T7 >> 14);
                        c.V0 = c.V0 & c.V1;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = c.A1 + c.A0;
                        if ((int)c.T6 >= 0) {
                            c.V0 = (uint)((int)c.T6 < 2049 ? 1 : 0);
                        }
                        else {
                            c.V0 = (uint)((int)c.T6 < 2049 ? 1 : 0);
                            c.T6 = 0 - c.T6;
                            c.V0 = (uint)((int)c.T6 < 2049 ? 1 : 0);
                        }
                        if (c.V0 == 0) {
                            m.WriteU32(((c.S4 + 104) + 0), c.T2);
                            m.WriteU32(((c.S4 + 156) + 0), c.T0);
                            m.WriteU32(((c.S4 + 160) + 0), c.T1);
                            // +180 gets the same word twice. +196, +212 and +228 first take record
                            // words +16 to +24, then are overwritten with GTE data registers 20,
                            // 21 and 22, so only the first vertex record keeps its record word.
                            m.WriteU32(((c.S4 + 180) + 0), c.T1);
                            m.WriteU32(((c.S4 + 196) + 0), c.T3);
                            m.WriteU32(((c.S4 + 212) + 0), c.T4);
                            m.WriteU32(((c.S4 + 228) + 0), c.T5);
                            m.WriteU32(((c.S4 + 168) + 0), Gte.StoreWord(4));
                            m.WriteU32(((c.S4 + 172) + 0), Gte.StoreWord(5));
                            m.WriteU32(((c.S4 + 200) + 0), Gte.StoreWord(2));
                            m.WriteU32(((c.S4 + 204) + 0), Gte.StoreWord(3));
                            m.WriteU32(((c.S4 + 216) + 0), Gte.StoreWord(0));
                            m.WriteU32(((c.S4 + 220) + 0), Gte.StoreWord(1));
                            m.WriteU32(((c.S4 + 176) + 0), Gte.StoreWord(13));
                            m.WriteU32(((c.S4 + 208) + 0), Gte.StoreWord(12));
                            m.WriteU32(((c.S4 + 224) + 0), Gte.StoreWord(14));
                            m.WriteU32(((c.S4 + 164) + 0), c.A3);
                            m.WriteWordLeft(((c.S4 + 165) + 0), c.A1);
                            c.V0 = c.A2 >> 16;
                            m.WriteU16(((c.S4 + 174) + 0), (ushort)c.A1);
                            m.WriteU16(((c.S4 + 190) + 0), (ushort)c.A3);
                            m.WriteU16(((c.S4 + 206) + 0), (ushort)c.A2);
                            m.WriteU16(((c.S4 + 222) + 0), (ushort)c.V0);
                            m.WriteU32(((c.S4 + 180) + 0), c.T1);
                            m.WriteU32(((c.S4 + 196) + 0), Gte.StoreWord(20));
                            m.WriteU32(((c.S4 + 212) + 0), Gte.StoreWord(21));
                            m.WriteU32(((c.S4 + 228) + 0), Gte.StoreWord(22));
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 168;
                            c.S2 = 528482304;
                            c.S3 = c.S2;
                            c.V0 = m.ReadU32((c.S3 + 104));
                            c.S2 = c.S2 | 232;
                            m.WriteU32(((c.S2 + 0) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 184;
                            m.WriteU32(((c.S2 + 4) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 200;
                            m.WriteU32(((c.S2 + 8) + 0), c.V1);
                            c.V1 = 528482304;
                            c.V1 = c.V1 | 216;
                            m.WriteU32(((c.S2 + 12) + 0), c.V1);
                            m.WriteU32(((c.S3 + 904) + 0), c.V0);
                            m.WriteU32(((c.S3 + 908) + 0), c.V0);
                            c.V0 = c.V0 << 8;
                            m.WriteWordLeft(((c.S3 + 914) + 0), c.V0);
                            // Size byte 12 goes into the +912 header, for 52-byte packets.
                            c.T8 = 12;
                            m.WriteU8(((c.S3 + 915) + 0), (byte)c.T8);
                            L25: ;
                            c.S1 = c.S2 + 16;
                            c.T0 = m.ReadU32((c.S2 + 0));
                            c.T1 = m.ReadU32((c.S2 + 4));
                            c.T2 = m.ReadU32((c.S2 + 8));
                            c.T3 = m.ReadU32((c.S2 + 12));
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 0));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 0));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 0));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.S1 + 16) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 0));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 32) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.S1 + 48) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 64) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.S2 + 16) + 0), (ushort)c.V0);
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 2));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 2));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 2));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.S1 + 18) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 2));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 34) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.S1 + 50) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 66) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.S1 + 2) + 0), (ushort)c.V0);
                            c.A2 = (uint)(short)m.ReadU16((c.T0 + 4));
                            c.V1 = (uint)(short)m.ReadU16((c.T1 + 4));
                            c.A1 = (uint)(short)m.ReadU16((c.T2 + 4));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU16(((c.S1 + 20) + 0), (ushort)c.V0);
                            c.A0 = (uint)(short)m.ReadU16((c.T3 + 4));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 36) + 0), (ushort)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU16(((c.S1 + 52) + 0), (ushort)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU16(((c.S1 + 68) + 0), (ushort)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU16(((c.S1 + 4) + 0), (ushort)c.V0);
                            // The edge midpoints and the centre also average the per-vertex words.
                            // The centre's word is the average of two edge averages: bytes 40, 80,
                            // 120 and 160 give 60 and 140, and a centre of 100.
                            c.A2 = m.ReadU32((c.T0 + 12));
                            c.V0 = m.ReadU32((c.T1 + 12));
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.A2 = c.A2 & c.At;
                            c.V1 = m.ReadU32((c.T2 + 12));
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.V0 = c.V0 & c.At;
                            c.A1 = c.A2 + c.V0;
                            c.A1 = (uint)((int)c.A1 >> 1);
                            m.WriteU32(((c.S1 + 28) + 0), c.A1);
                            c.A0 = m.ReadU32((c.T3 + 12));
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.V1 = c.V1 & c.At;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.S1 + 44) + 0), c.V0);
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.A0 = c.A0 & c.At;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = (uint)((int)c.V1 >> 1);
                            m.WriteU32(((c.S1 + 60) + 0), c.V1);
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.A1 = c.A1 & c.At;
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.S1 + 76) + 0), c.V0);
                            c.At = 16646144;
                            c.At = c.At | 65278;
                            c.V1 = c.V1 & c.At;
                            c.V0 = c.A1 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU32(((c.S1 + 12) + 0), c.V0);
                            Gte.LoadWord(0, m.ReadU32((c.S1 + 0)));
                            Gte.LoadWord(1, m.ReadU32((c.S1 + 4)));
                            c.S6 = c.S1 + 80;
                            Gte.Execute(1243086849);
                            c.A2 = (uint)m.ReadU8((c.T0 + 6));
                            c.V1 = (uint)m.ReadU8((c.T1 + 6));
                            c.A1 = (uint)m.ReadU8((c.T2 + 6));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU8(((c.S1 + 22) + 0), (byte)c.V0);
                            c.A0 = (uint)m.ReadU8((c.T3 + 6));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.S1 + 38) + 0), (byte)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU8(((c.S1 + 54) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.S1 + 70) + 0), (byte)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU8(((c.S1 + 6) + 0), (byte)c.V0);
                            c.A2 = (uint)m.ReadU8((c.T0 + 7));
                            c.V1 = (uint)m.ReadU8((c.T1 + 7));
                            c.A1 = (uint)m.ReadU8((c.T2 + 7));
                            c.A3 = c.A2 + c.V1;
                            c.V0 = (uint)((int)c.A3 >> 1);
                            m.WriteU8(((c.S1 + 23) + 0), (byte)c.V0);
                            c.A0 = (uint)m.ReadU8((c.T3 + 7));
                            c.V0 = c.V1 + c.A1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.S1 + 39) + 0), (byte)c.V0);
                            c.V1 = c.A1 + c.A0;
                            c.V0 = (uint)((int)c.V1 >> 1);
                            m.WriteU8(((c.S1 + 55) + 0), (byte)c.V0);
                            c.V0 = c.A0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            m.WriteU8(((c.S1 + 71) + 0), (byte)c.V0);
                            c.V0 = c.A3 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            m.WriteU8(((c.S1 + 7) + 0), (byte)c.V0);
                            c.S0 = c.S2 + 24;
                            while (true)
                            {
                                // Each of the five passes calls the routine at 2147987248 through
                                // the dispatcher, with RA set to 2147892116, before loading the
                                // next record and storing the previous result.
                                c.RA = 2147892116;
                                Dispatcher.Call(c, m, 2147987248);
                                Gte.LoadWord(0, m.ReadU32((c.S0 + 8)));
                                Gte.LoadWord(1, m.ReadU32((c.S0 + 12)));
                                m.WriteU32(((c.S0 + 0) + 0), Gte.StoreWord(14));
                                Gte.Execute(1243086849);
                                c.S1 = c.S1 + 16;
                                if (c.S1 == c.S6) {
                                    break;
                                }
                                c.S0 = c.S0 + 16;
                                Irq.Poll(c, m);
                            }
                            c.S0 = c.S0 + 16;
                            c.A1 = m.ReadU32((c.S3 + 104));
                            // Edge triangle packets get byte 7 = (+163 byte) − 8. The split
                            // sub-piece packets below copy +163 unchanged.
                            c.T3 = (uint)m.ReadU8((c.S3 + 163));
                            c.T1 = m.ReadWordLeft(c.T1, (c.S3 + 165));
                            c.T0 = m.ReadU32((c.S3 + 164));
                            c.T4 = 1996488704;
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
                                c.A0 = m.ReadU32((c.A0 + 0));
                                c.A2 = m.ReadU32((c.V1 + 0));
                                c.V1 = c.A1 + 40;
                                Gte.LoadWord(12, m.ReadU32((c.A0 + 8)));
                                Gte.LoadWord(13, m.ReadU32((c.A3 + 8)));
                                Gte.LoadWord(14, m.ReadU32((c.A2 + 8)));
                                m.WriteU32(((c.A1 + 8) + 0), Gte.StoreWord(12));
                                m.WriteU32(((c.A1 + 20) + 0), Gte.StoreWord(13));
                                Gte.Execute(1262485510);
                                c.T1 = m.ReadWordRight(c.T1, (c.A0 + 6));
                                c.T0 = m.ReadWordRight(c.T0, (c.A3 + 6));
                                m.WriteU32(((c.A1 + 12) + 0), c.T1);
                                c.V0 = m.ReadWordRight(c.V0, (c.A2 + 6));
                                m.WriteU32(((c.A1 + 24) + 0), c.T0);
                                c.V1 = c.V1 - c.T4;
                                m.WriteU32(((c.A1 + 36) + 0), c.V0);
                                m.WriteU32(((c.A1 + 0) + 0), c.V1);
                                c.V0 = Gte.Read(24);
                                c.A0 = m.ReadU32((c.A0 + 12));
                                if (c.V0 == 0) {
                                    m.WriteU32(((c.A1 + 32) + 0), Gte.StoreWord(14));
                                }
                                else {
                                    m.WriteU32(((c.A1 + 32) + 0), Gte.StoreWord(14));
                                    c.V1 = m.ReadU32((c.A3 + 12));
                                    m.WriteU32(((c.A1 + 4) + 0), c.A0);
                                    c.V0 = m.ReadU32((c.A2 + 12));
                                    m.WriteU32(((c.A1 + 16) + 0), c.V1);
                                    m.WriteU32(((c.A1 + 28) + 0), c.V0);
                                    m.WriteU8(((c.A1 + 7) + 0), (byte)c.T3);
                                    m.WriteU32(((c.S3 + 908) + 0), c.A1);
                                    c.A1 = c.A1 + 40;
                                }
                                c.A0 = c.T2;
                                m.WriteU32(((c.S3 + 104) + 0), c.A1);
                                if ((int)c.A0 < 0) {
                                    break;
                                }
                                c.T2 = c.A0 - 1;
                                Irq.Poll(c, m);
                            }
                            c.T2 = c.A0 - 1;
                            c.V1 = m.ReadU32((c.S3 + 104));
                            c.V0 = m.ReadU32((c.S3 + 108));
                            c.A0 = m.ReadU32((c.S3 + 904));
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A3 = 3;
                                goto L27;
                            }
                            c.A3 = 3;
                            m.WriteU32(((c.S3 + 104) + 0), c.A0);
                            goto L31;
                            L26: ;
                            m.WriteU32(((c.S2 + 0) + 0), c.T2);
                            m.WriteU32(((c.S2 + 4) + 0), c.T1);
                            m.WriteU32(((c.S2 + 8) + 0), c.T3);
                            m.WriteU32(((c.S2 + 12) + 0), c.T0);
                            Irq.Poll(c, m);
                            goto L25;
                            L27: ;
                            c.V0 = c.A3 - 1;
                            L28: ;
                            // Sub-piece packets are 52 bytes. Per-vertex words go to +4, +16, +28
                            // and +40 (corner, edge midpoint, previous midpoint, centre), result
                            // words to +8, +20, +32 and +44, and byte-6/7 words to +12, +24, +36
                            // and +48.
                            c.A0 = c.V0 & 3;
                            c.V0 = c.A3 << 2;
                            c.V0 = c.S2 + c.V0;
                            c.T2 = m.ReadU32((c.V0 + 0));
                            c.V0 = c.A3 << 4;
                            c.V0 = c.V0 + 32;
                            c.T1 = c.S2 + c.V0;
                            c.T3 = c.S2 + 16;
                            c.V0 = c.A0 << 4;
                            c.V0 = c.V0 + 32;
                            c.T0 = c.S2 + c.V0;
                            c.A2 = m.ReadU32((c.S3 + 104));
                            Gte.LoadWord(12, m.ReadU32((c.T1 + 8)));
                            Gte.LoadWord(13, m.ReadU32((c.T2 + 8)));
                            Gte.LoadWord(14, m.ReadU32((c.T3 + 8)));
                            m.WriteU32(((c.A2 + 20) + 0), Gte.StoreWord(12));
                            m.WriteU32(((c.A2 + 8) + 0), Gte.StoreWord(13));
                            Gte.Execute(1262485510);
                            c.V0 = m.ReadU32((c.T2 + 12));
                            c.V1 = m.ReadU32((c.T1 + 12));
                            m.WriteU32(((c.A2 + 4) + 0), c.V0);
                            c.A0 = m.ReadU32((c.T3 + 12));
                            m.WriteU32(((c.A2 + 16) + 0), c.V1);
                            c.V0 = m.ReadU32((c.T0 + 12));
                            m.WriteU32(((c.A2 + 28) + 0), c.V0);
                            m.WriteU32(((c.A2 + 40) + 0), c.A0);
                            c.A1 = Gte.Read(24);
                            Gte.LoadWord(12, m.ReadU32((c.T0 + 8)));
                            c.V0 = m.ReadWordLeft(c.V0, (c.S3 + 165));
                            c.V1 = m.ReadU32((c.S3 + 164));
                            Gte.Execute(1262485510);
                            c.V0 = m.ReadWordRight(c.V0, (c.T2 + 6));
                            c.V1 = m.ReadWordRight(c.V1, (c.T1 + 6));
                            m.WriteU32(((c.A2 + 12) + 0), c.V0);
                            c.A0 = m.ReadWordRight(c.A0, (c.T3 + 6));
                            m.WriteU32(((c.A2 + 24) + 0), c.V1);
                            c.V0 = m.ReadWordRight(c.V0, (c.T0 + 6));
                            m.WriteU32(((c.A2 + 48) + 0), c.A0);
                            m.WriteU32(((c.A2 + 36) + 0), c.V0);
                            c.V0 = Gte.Read(24);
                            c.V1 = (uint)m.ReadU16((c.S3 + 916));
                            c.V0 = c.A1 - c.V0;
                            if ((int)c.V0 >= 0) {
                                m.WriteU32(((c.A2 + 32) + 0), Gte.StoreWord(12));
                            }
                            else {
                                m.WriteU32(((c.A2 + 32) + 0), Gte.StoreWord(12));
                                c.V0 = 0 - c.V0;
                            }
                            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                            m.WriteU32(((c.A2 + 44) + 0), Gte.StoreWord(14));
                            if (c.V0 != 0) {
                                c.V0 = c.S3 + 808;
                            }
                            else {
                                c.V0 = c.S3 + 808;
                                c.V1 = (uint)m.ReadU8((c.S3 + 163));
                                c.V0 = c.A2 + 52;
                                // A kept piece gets a header linking 52 bytes on (1946157056) and
                                // byte 7 from +163. It becomes the last packet and the pointer
                                // advances 52 bytes.
                                c.A0 = 1946157056;
                                c.V0 = c.V0 - c.A0;
                                m.WriteU32(((c.A2 + 0) + 0), c.V0);
                                m.WriteU8(((c.A2 + 7) + 0), (byte)c.V1);
                                m.WriteU32(((c.S3 + 908) + 0), c.A2);
                                c.A2 = c.A2 + 52;
                                m.WriteU32(((c.S3 + 104) + 0), c.A2);
                                c.A3 = c.A3 - 1;
                                goto L30;
                            }
                            // Push as in list 6, with the index packed into the top bits of byte
                            // 31. If the combined byte is zero, the new record takes the L26 order
                            // (corner, edge midpoint, centre, previous midpoint); otherwise it
                            // takes the other order.
                            if (c.S2 == c.V0) {
                                c.V0 = c.A3 << 6;
                            }
                            else {
                                c.V0 = c.A3 << 6;
                                c.A0 = (uint)m.ReadU8((c.S2 + 31));
                                c.V1 = c.A0 & 63;
                                c.A0 = c.V1 | c.V0;
                                m.WriteU8(((c.S2 + 31) + 0), (byte)c.A0);
                                if (c.A0 == 0) {
                                    c.S2 = c.S2 + 96;
                                    Irq.Poll(c, m);
                                    goto L26;
                                }
                                c.S2 = c.S2 + 96;
                                m.WriteU32(((c.S2 + 0) + 0), c.T0);
                                m.WriteU32(((c.S2 + 4) + 0), c.T2);
                                m.WriteU32(((c.S2 + 8) + 0), c.T1);
                                m.WriteU32(((c.S2 + 12) + 0), c.T3);
                                Irq.Poll(c, m);
                                goto L25;
                            }
                            L29: ;
                            c.A3 = c.A3 - 1;
                            L30: ;
                            if ((int)c.A3 >= 0) {
                                c.V0 = c.A3 - 1;
                                Irq.Poll(c, m);
                                goto L28;
                            }
                            c.V0 = c.A3 - 1;
                            c.V0 = c.S3 + 232;
                            if (c.S2 != c.V0) {
                                // Pop: the parent's index is the top two bits of its byte 31, at
                                // S2 − 65.
                                c.A3 = (uint)m.ReadU8((c.S2 - 65));
                                c.S2 = c.S2 - 96;
                                c.A3 = c.A3 >> 6;
                                Irq.Poll(c, m);
                                goto L29;
                            }
                            // The run is spliced into slot +156, or dropped past the limit, as in
                            // the other split lists.
                            c.A2 = m.ReadU32((c.S3 + 104));
                            c.V0 = m.ReadU32((c.S3 + 108));
                            c.V1 = m.ReadU32((c.S3 + 904));
                            c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                            if (c.V0 != 0) {
                                m.WriteU32(((c.S3 + 104) + 0), c.V1);
                            }
                            else {
                                c.A0 = m.ReadU32((c.S3 + 156));
                                if (c.A2 == c.V1) {
                                    c.A1 = c.V1 << 8;
                                }
                                else {
                                    c.A1 = c.V1 << 8;
                                    c.V1 = m.ReadU32((c.S3 + 908));
                                    c.V0 = m.ReadWordLeft(c.V0, (c.A0 + 2));
                                    m.WriteWordLeft(((c.A0 + 2) + 0), c.A1);
                                    m.WriteWordLeft(((c.V1 + 2) + 0), c.V0);
                                }
                            }
                            L31: ;
                            c.T2 = m.ReadU32((c.S4 + 104));
                            c.A0 = m.ReadU32((c.S4 + 108));
                            c.V0 = (uint)(c.T2 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) {
                                goto L32;
                            }
                            m.WriteU32(((c.S4 + 104) + 0), c.T2);
                            goto L33;
                        }
                        // Unsplit 52-byte packet. Per-vertex words go to +4, +16, +40 and +28, and
                        // byte-6/7 words to +12, +24 and +48. WriteWordLeft at +37 puts the top
                        // half of word +36 into the low half of +36. The result words go to +8,
                        // +20 (the saved +192), +32 and +44.
                        c.A0 = m.ReadU32((c.S4 + 108));
                        m.WriteU32(((c.T2 + 12) + 0), c.A1);
                        m.WriteU32(((c.T2 + 24) + 0), c.A3);
                        m.WriteU32(((c.T2 + 48) + 0), c.A2);
                        m.WriteWordLeft(((c.T2 + 37) + 0), c.A2);
                        m.WriteU32(((c.T2 + 4) + 0), c.T1);
                        m.WriteU32(((c.T2 + 16) + 0), c.T3);
                        m.WriteU32(((c.T2 + 40) + 0), c.T4);
                        m.WriteU32(((c.T2 + 28) + 0), c.T5);
                        c.V1 = m.ReadU32((c.S4 + 192));
                        c.V0 = m.ReadWordLeft(c.V0, (c.T0 + 2));
                        m.WriteU32(((c.T2 + 8) + 0), Gte.StoreWord(13));
                        m.WriteU32(((c.T2 + 20) + 0), c.V1);
                        m.WriteU32(((c.T2 + 32) + 0), Gte.StoreWord(14));
                        m.WriteU32(((c.T2 + 44) + 0), Gte.StoreWord(12));
                        // 201326592 is 12 × 16777216, the size byte for 52 bytes.
                        c.V1 = 201326592;
                        c.V0 = c.V0 >> 8;
                        c.V0 = c.V0 | c.V1;
                        m.WriteU32(((c.T2 + 0) + 0), c.V0);
                        c.V0 = c.T2 << 8;
                        m.WriteWordLeft(((c.T0 + 2) + 0), c.V0);
                        c.V0 = (uint)(c.A0 < c.T2 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.T2 = c.T2 + 52;
                            break;
                        }
                        c.T2 = c.T2 + 52;
                    }
                }
            }
            L32: ;
            // The end pointer is reloaded from +948, and records advance 40 bytes.
            c.V1 = m.ReadU32((c.S4 + 948));
            c.S5 = c.S5 + 40;
            if (c.S5 == c.V1) {
                break;
            }
            Irq.Poll(c, m);
        }
        m.WriteU32(((c.S4 + 104) + 0), c.T2);
    }
    L33: ;
    // Restores the saved registers from the frame and releases its 1080 bytes. The results stay in
    // memory: the packets, the slot links and the pointer at +104.
    c.RA = m.ReadU32((c.SP + 1076));
    c.S6 = m.ReadU32((c.SP + 1072));
    c.S5 = m.ReadU32((c.SP + 1068));
    c.S4 = m.ReadU32((c.SP + 1064));
    c.S3 = m.ReadU32((c.SP + 1060));
    c.S2 = m.ReadU32((c.SP + 1056));
    c.S1 = m.ReadU32((c.SP + 1052));
    c.S0 = m.ReadU32((c.SP + 1048));
    c.SP = c.SP + 1080;
}
}
}
