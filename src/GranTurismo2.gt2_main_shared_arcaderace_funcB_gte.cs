/*
 * Builds draw packets for the block that A0 points to, which is kept in S2. It first transforms
 * the block's 8-byte vertex records into a work list of 16-byte entries on the stack, and calls
 * 0x8006_16C4 with the block. It then sets the GTE rotation to identity and its translation to
 * zero, and walks eight polygon lists. Their counts are halfwords at block+4 to block+18, and
 * their arrays are at block+28 to block+56. Each polygon is rejected when all its vertices share
 * an out-of-range bit, culled by screen winding, and given a slot in the table of list heads whose
 * base is at scratch+100 (scratch area 0x1F80_0000). It is then written as a linked packet at the
 * pointer in scratch+104 until that pointer passes the limit in scratch+108. The last four lists
 * are textured, and they split large or flagged polygons using a stack of 96-byte frames at
 * scratch+232; scratch fields such as 94, 96, 98, 100, 108, 116, 152 and 920 to 942 are read here
 * but never set.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2
{
    /// <summary>
    /// S2 holds the block pointer for the whole method. S0 to S4 and RA are saved in the frame and
    /// restored at the end. The method's main output is the packet write pointer in scratch+104,
    /// which is moved past every packet kept and is also the address at which the next packet is
    /// written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_funcB_gte(CpuContext c, IMemory m)
    {
        // The 5184-byte frame is laid out as follows. SP+16 is a one-entry spill slot. SP+32 to
        // SP+4128 holds the transformed vertex list: 4096 bytes, which is room for 256 16-byte
        // entries, as many as an 8-bit vertex index in a polygon record can reach. SP+4128 starts
        // a buffer handed to the called routine, and SP+5160 up holds the saved registers.
        c.SP -= 5184;
        m.WriteU32(c.SP + 5168, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 5180, c.RA);
        m.WriteU32(c.SP + 5176, c.S4);
        m.WriteU32(c.SP + 5172, c.S3);
        m.WriteU32(c.SP + 5164, c.S1);
        m.WriteU32(c.SP + 5160, c.S0);
        // Halfword 0 of the block is the vertex count. When it is zero, every later step is
        // skipped, including the call and all eight polygon lists, and only the saved registers
        // are restored.
        c.V0 = m.ReadU16(c.S2 + 0);
        if (c.V0 == 0u) {
            c.T6 = 0x1F80_0000u;
        } else {
            c.T6 = 0x1F80_0000u;
            // T0 starts one 16-byte entry below the list base because the loop is pipelined. Each
            // pass first stores the results of the vertex transformed in the previous pass. So the
            // first pass stores whatever the registers held into the SP+16 slot, and vertex k
            // lands at SP+32+16k on pass k+1.
            c.T0 = c.SP + 16;
            c.T3 = m.ReadU32(c.S2 + 20);
            // Half of the halfword at scratch+98 becomes the depth threshold for bit 0 of each
            // vertex's flags. The midpoint code in the subdivision paths compares against the full
            // value instead.
            c.T8 = m.ReadU16(c.T6 + 98);
            c.V0 = c.SP + 32;
            // Scratch+112 publishes the list base. Every polygon loop turns a vertex index into an
            // entry address by adding the index times 16 to it.
            m.WriteU32(c.T6 + 112, c.V0);
            c.V0 = m.ReadU16(c.S2 + 0);
            c.T8 = (uint)((int)c.T8 >> 1);
            // The end pointer is base + 8*count + 8, one record past the last vertex, so the loop
            // makes count+1 passes: one per vertex plus one that stores the last vertex. For count
            // 3 with records at 0x1000, S1 is 0x1020. T3 reaches it after the fourth pass, and
            // vertex 2 was stored at the top of that pass.
            c.V0 = c.V0 << 3;
            c.V0 = c.T3 + c.V0;
            c.S1 = c.V0 + 8;
            // Vertex records are 8 bytes, and their two words are loaded straight into GTE vector
            // 0. Then 0x4A18_0001 (the single-vertex perspective transform) starts on vertex 0. T6
            // is preloaded with the second word of the next record, so each pass can hand it to
            // the GTE without waiting for a read.
            Gte.LoadWord(0, m.ReadU32(c.T3 + 0));
            Gte.LoadWord(1, m.ReadU32(c.T3 + 4));
            c.T6 = m.ReadU32(c.T3 + 12);
            Gte.Execute(0x4A18_0001u);
            while (true) {
                // Each of these paired branches stores the value as read and then, when it is
                // negative, replaces the register with its magnitude. So entry +0, +2 and +6 keep
                // the signed IR1, IR2 and IR3 of the previous vertex. The magnitudes feed the OR
                // that is stored at +12.
                if ((int)c.T1 >= 0) {
                    m.WriteU16(c.T0 + 0, (ushort)c.T1);
                } else {
                    m.WriteU16(c.T0 + 0, (ushort)c.T1);
                    c.T1 = 0u - c.T1;
                }
                // The signs of the results of the two matrix-vector commands add flag bits. The
                // first command's data registers 9 and 10 set 0x2 and 0x4. The second command's
                // set 0x8 and 0x10. Bit 0 comes from the depth test at the end of the previous
                // pass.
                if ((int)c.V1 >= 0) {
                    c.V0 = c.T1;
                } else {
                    c.V0 = c.T1;
                    c.A2 |= 0x2u;
                }
                if ((int)c.T2 >= 0) {
                    m.WriteU16(c.T0 + 2, (ushort)c.T2);
                } else {
                    m.WriteU16(c.T0 + 2, (ushort)c.T2);
                    c.T2 = 0u - c.T2;
                }
                if ((int)c.T5 >= 0) {
                    c.V0 |= c.T2;
                } else {
                    c.V0 |= c.T2;
                    c.A2 |= 0x4u;
                }
                if ((int)c.A3 >= 0) {
                    m.WriteU16(c.T0 + 6, (ushort)c.A3);
                } else {
                    m.WriteU16(c.T0 + 6, (ushort)c.A3);
                    c.A3 = 0u - c.A3;
                }
                if ((int)c.A0 >= 0) {
                    c.V0 |= c.A3;
                } else {
                    c.V0 |= c.A3;
                    c.A2 |= 0x8u;
                }
                // Entry +12 gets the OR of the three magnitudes, a value at least as large as the
                // biggest view-space component.
                if ((int)c.T4 >= 0) {
                    m.WriteU32(c.T0 + 12, c.V0);
                } else {
                    m.WriteU32(c.T0 + 12, c.V0);
                    c.A2 |= 0x10u;
                }
                // A set sign bit in the GTE flag register (control 31) sets bit 5 (0x20) of the
                // vertex's flags, and entry +8 gets the screen position SXY2. Polygons with such a
                // vertex produce no packet in the four untextured lists. The textured lists send
                // them to re-projection and subdivision instead.
                if ((int)c.S0 >= 0) {
                    m.WriteU32(c.T0 + 8, c.T7);
                } else {
                    m.WriteU32(c.T0 + 8, c.T7);
                    c.A2 |= 0x20u;
                }
                // These are the results of the transform started at the end of the previous pass
                // (or before the loop): view-space IR1 to IR3, the flag register and screen SXY2.
                // They are read before the next command overwrites them.
                c.T1 = Gte.Read(9);
                c.T2 = Gte.Read(10);
                c.A3 = Gte.Read(11);
                c.S0 = Gte.ReadControl(31);
                c.T7 = Gte.Read(14);
                // Two matrix-vector commands follow, and only data registers 9 and 10 of each are
                // kept. Between them, the view-space x, y and z are written into GTE data
                // registers 2 and 3.
                Gte.Execute(0x4A4B_E012u);
                // Packing keeps the low 16 bits of IR1 and puts IR2 in the high half. This is the
                // same x/y layout as the first word of a vertex record.
                c.V0 = c.T1 & 0xFFFFu;
                c.A0 = m.ReadU32(c.T3 + 8);
                c.V1 = c.T2 << 16;
                c.V0 |= c.V1;
                Gte.Write(2, c.V0);
                Gte.Write(3, c.A3);
                c.V1 = Gte.Read(9);
                c.T5 = Gte.Read(10);
                Gte.Execute(0x4A4C_E012u);
                // The flag halfword goes to entry +4. Because entry +6 holds z, a word read of
                // entry +4 later gives the flags in the low half and z in the high half.
                m.WriteU16(c.T0 + 4, (ushort)c.A2);
                // The next vertex goes into GTE vector 0. A0 was read from the next record before
                // A0 was reused, and T6 was preloaded one pass earlier.
                Gte.Write(0, c.A0);
                Gte.Write(1, c.T6);
                // Both pointers move on before the new transform starts. The stores at the top of
                // the next pass therefore go to the entry of the vertex whose results were just
                // read.
                c.T3 += 8;
                c.T0 += 16;
                c.T6 = m.ReadU32(c.T3 + 12);
                c.A0 = Gte.Read(9);
                c.T4 = Gte.Read(10);
                Gte.Execute(0x4A18_0001u);
                // The exit test comes after the next transform has been issued. Once T3 reaches
                // S1, the loop ends with the last real vertex already stored at the top of this
                // pass.
                if (c.T3 == c.S1) {
                    break;
                }
                // Bit 0 of the flags of the vertex whose IR3 was read this pass is set when its
                // depth is below the halved threshold. It seeds A2 for the next pass, which ORs on
                // bits 1 to 5. Example: with scratch+98 = 200, T8 is 100, so IR3 = 80 sets the bit
                // and IR3 = 150 leaves it clear.
                c.A2 = (int)c.A3 < (int)c.T8 ? 1u : 0u;
                Irq.Poll(c, m);
            }
            c.A2 = (int)c.A3 < (int)c.T8 ? 1u : 0u;
            // The called routine gets the block in A0 and the stack buffer at SP+4128 in A2. RA
            // holds 0x8006_4030, the value a call instruction would have left.
            c.A0 = c.S2;
            c.A2 = c.SP + 4128;
            c.RA = 0x8006_4030u;
            Dispatcher.Call(c, m, 0x8006_16C4u);
            // After the call, the GTE translation (control 5 to 7) is cleared and the rotation
            // matrix (control 0 to 4) is set to identity, since 0x1000 is 1.0 in the GTE's 4.12
            // fixed point. Later single-vertex transforms therefore project stored view-space
            // coordinates without rotating or moving them again. The subdivision paths depend on
            // this for vertices and midpoints built from those coordinates.
            Gte.WriteControl(5, 0u);
            Gte.WriteControl(6, 0u);
            Gte.WriteControl(7, 0u);
            c.At = 0x1000u;
            Gte.WriteControl(0, c.At);
            Gte.WriteControl(1, 0u);
            Gte.WriteControl(2, c.At);
            Gte.WriteControl(3, 0u);
            Gte.WriteControl(4, c.At);
            // First polygon list: count at block+4, 16-byte triangle records at block+28, flat
            // 20-byte packets. T0 holds the scratch base for every scratch field used in this
            // loop.
            c.V0 = m.ReadU16(c.S2 + 4);
            c.T7 = m.ReadU32(c.S2 + 28);
            if (c.V0 == 0u) {
                c.T0 = 0x1F80_0000u;
            } else {
                c.T0 = 0x1F80_0000u;
                // A3 is the packet write pointer. It is loaded from scratch+104 here and stored
                // back only after the loop.
                c.A3 = m.ReadU32(c.T0 + 104);
                // Records are 16 bytes, so the end pointer is the array base plus count*16.
                c.V0 = c.V0 << 4;
                c.S0 = c.T7 + c.V0;
                while (true) {
                    // Record word 0 packs three 8-bit vertex indices. Each is scaled by 16 (the
                    // entry size) and added to the list base read from scratch+112. Example: word
                    // 0x0005_0201 gives offsets 0x010 (<<4 & 0xFF0), 0x020 (>>4 & 0xFF0) and 0x050
                    // (>>12 & 0xFF0), so entries 1, 2 and 5.
                    c.V1 = m.ReadU32(c.T0 + 112);
                    c.V0 = m.ReadU32(c.T7 + 0);
                    // Record word 4 (T8) carries per-polygon bits used below. Bit 0 picks whether
                    // the nearest or farthest vertex sets the sort depth. Bits 1 to 4 add to the
                    // table offset. Bits 5 to 13 index the table used by the extra packet. Bit 31
                    // enables that packet.
                    c.T8 = m.ReadU32(c.T7 + 4);
                    c.T5 = c.V0 << 4;
                    c.T5 &= 0xFF0u;
                    c.T5 += c.V1;
                    c.T4 = (uint)((int)c.V0 >> 4);
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.T3 = (uint)((int)c.V0 >> 12);
                    c.T3 &= 0xFF0u;
                    c.T3 += c.V1;
                    // Word +4 of each entry gives the flags in the low half and z in the high
                    // half. The comparisons below therefore order vertices by z, and the ANDs test
                    // the flag bits.
                    c.A0 = m.ReadU32(c.T5 + 4);
                    c.T1 = m.ReadU32(c.T4 + 4);
                    c.T2 = m.ReadU32(c.T3 + 4);
                    // The three entry pointers go to scratch+232, +236 and +240. Each vertex is
                    // rebuilt as a 16-byte record at scratch+168, +184 and +200. The left-aligned
                    // stores at +173, +189 and +205 place the z half at record +4, and the byte
                    // stores put the flag byte at record +15.
                    m.WriteU32(c.T0 + 232, c.T5);
                    m.WriteU32(c.T0 + 236, c.T4);
                    m.WriteU32(c.T0 + 240, c.T3);
                    m.WriteWordLeft(c.T0 + 173, c.A0);
                    m.WriteU8(c.T0 + 183, (byte)c.A0);
                    m.WriteWordLeft(c.T0 + 189, c.T1);
                    m.WriteU8(c.T0 + 199, (byte)c.T1);
                    m.WriteWordLeft(c.T0 + 205, c.T2);
                    m.WriteU8(c.T0 + 215, (byte)c.T2);
                    // If all three flag words share a bit among bits 0 to 4, every vertex failed
                    // the same test and the triangle is skipped without further work. Bit 5 is not
                    // part of this test.
                    c.V0 = c.A0 & c.T1;
                    c.V0 &= c.T2;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        // The screen positions go to SXY0, SXY1 and SXY2 in the order v0, v2, v1.
                        // Then 0x4B40_0006 (normal clip) leaves their signed screen area in data
                        // register 24. The same positions are saved at scratch+176, +192 and +208
                        // for the packets.
                        c.V0 = m.ReadU32(c.T5 + 8);
                        c.A1 = m.ReadU32(c.T4 + 8);
                        c.A2 = m.ReadU32(c.T3 + 8);
                        Gte.Write(12, c.V0);
                        Gte.Write(13, c.A2);
                        Gte.Write(14, c.A1);
                        // T6 collects the OR of the three flag words, so its bit 5 says whether
                        // any vertex had a transform error.
                        c.T6 = c.A0 | c.T1;
                        c.T6 |= c.T2;
                        Gte.Execute(0x4B40_0006u);
                        m.WriteU32(c.T0 + 176, c.V0);
                        m.WriteU32(c.T0 + 192, c.A1);
                        m.WriteU32(c.T0 + 208, c.A2);
                        c.V1 = m.ReadU32(c.T0 + 152);
                        // The sort depth is chosen here. With bit 0 of word 4 clear, the smaller
                        // word is kept at each step; with it set, the larger. The arithmetic shift
                        // by 16 then yields that z. Example: z values 300, 500 and 400 give 300
                        // with bit 0 clear and 500 with it set.
                        c.V0 = c.T8 & 1u;
                        c.At = (int)c.A0 < (int)c.T1 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A0;
                        } else {
                            c.A0 = c.A0;
                            c.A0 = c.T1;
                        }
                        c.At = (int)c.A0 < (int)c.T2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T2 >> 16);
                        }
                        // The depth is scaled by 2 to the power of the low 5 bits of scratch+152,
                        // forced to 0 if that makes it negative, and divided by 8192 (>>13) to get
                        // a table index. Indexes of 0x1000 or more are capped so the byte offset
                        // never exceeds 0x3FFC. Example: z 0x0C00 with a shift of 4 gives 0xC000
                        // >> 13 = 6, a byte offset of 24.
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T0 + 100);
                        c.T1 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T1 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        // The list-head address is the table base from scratch+100, plus that
                        // offset, plus bits 1 to 4 of word 4 times 4, minus 32. Continuing the
                        // example with word 4 = 6: (6 << 1) & 0x3C = 12, and 24 + 12 - 32 puts the
                        // head 4 bytes past the base.
                        c.T1 = c.V0 + c.A0;
                        c.V0 = c.T8 << 1;
                        c.V0 &= 0x3Cu;
                        c.T1 += c.V0;
                        c.T1 -= 0x20;
                        // V0 is zero only for a zero area with no error bit, and such triangles
                        // are skipped. A0 is 0 when some vertex has bit 5 and 0xFFFF_FFE0
                        // otherwise. The AND below therefore lets an error triangle through, while
                        // keeping the sign of the winding test for the rest.
                        c.V1 = Gte.Read(24);
                        c.A1 = c.T6 & 0x20u;
                        c.A0 = c.A1 - 0x20;
                        c.V0 = c.V1 | c.A1;
                        if (c.V0 != 0u) {
                            // The signed byte at scratch+920 picks which winding survives. area -
                            // 1 is tested as it is while the byte is non-negative, and negated
                            // while it is negative. Example: area 5 gives 4 (kept) with the byte
                            // non-negative and -4 (culled) with it negative; area -5 is culled in
                            // the first case and kept in the second.
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 920);
                            c.V1 = c.V1 - 1;
                            if ((int)c.V0 < 0) {
                                c.V1 = 0u - c.V1;
                            }
                            c.V1 &= c.A0;
                            if ((int)c.V1 >= 0) {
                                // The vertex x/y words are copied to scratch+168, +184 and +200
                                // for every triangle that passes the cull, including error
                                // triangles.
                                c.V0 = m.ReadU32(c.T5 + 0);
                                c.V1 = m.ReadU32(c.T4 + 0);
                                c.A0 = m.ReadU32(c.T3 + 0);
                                m.WriteU32(c.T0 + 168, c.V0);
                                m.WriteU32(c.T0 + 184, c.V1);
                                // A set error bit ends this triangle here. In this list it gets no
                                // packet; only the record at scratch+200 is filled.
                                if (c.A1 != 0u) {
                                    m.WriteU32(c.T0 + 200, c.A0);
                                } else {
                                    m.WriteU32(c.T0 + 200, c.A0);
                                    // An extra 32-byte packet is built first when both the signed
                                    // byte at scratch+921 and word 4 have bit 31 set, because
                                    // their AND is negative only then.
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 921);
                                    c.V0 = c.T8 & c.V0;
                                    if ((int)c.V0 < 0) {
                                        // Three signed halfwords come from the table whose address
                                        // is at scratch+116. Each index is a 9-bit field doubled
                                        // into an even byte offset: bits 5 to 13 of word 4, bits 1
                                        // to 9 of word 8, and bits 10 to 18 of word 8.
                                        c.V1 = m.ReadU32(c.T0 + 116);
                                        c.A0 = m.ReadU32(c.T7 + 8);
                                        c.V0 = c.T8 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        // The extra packet holds the table values at +12, +20 and
                                        // +28 and the three screen positions at +8, +16 and +24.
                                        // It also takes the word at scratch+932 at +4 and the
                                        // halfwords at scratch+940 and +942 at +14 and +22. Its
                                        // byte +3 is 7, which is (size - 4) / 4 for 32 bytes, the
                                        // same rule every header here follows.
                                        m.WriteU16(c.A3 + 12, (ushort)c.A2);
                                        m.WriteU16(c.A3 + 20, (ushort)c.A1);
                                        m.WriteU16(c.A3 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T0 + 176);
                                        c.A1 = m.ReadU32(c.T0 + 192);
                                        c.A2 = m.ReadU32(c.T0 + 208);
                                        m.WriteU32(c.A3 + 8, c.V0);
                                        m.WriteU32(c.A3 + 16, c.A1);
                                        m.WriteU32(c.A3 + 24, c.A2);
                                        c.V0 = m.ReadU32(c.T0 + 932);
                                        c.V1 = (uint)(short)m.ReadU16(c.T0 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T0 + 942);
                                        m.WriteU32(c.A3 + 4, c.V0);
                                        m.WriteU16(c.A3 + 14, (ushort)c.V1);
                                        m.WriteU16(c.A3 + 22, (ushort)c.A0);
                                        c.S4 = 0x7u;
                                        m.WriteU8(c.A3 + 3, (byte)c.S4);
                                        // The packet is linked into the chosen list head in three
                                        // steps. The left-aligned load at head+2 picks up the
                                        // head's low 24 bits. The left-aligned store at head+2
                                        // replaces them with the low 24 bits of the packet address
                                        // (A3 << 8). The store at packet+2 copies the old low 24
                                        // bits into the packet, leaving its byte 3 intact.
                                        c.V0 = c.A3 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T1 + 2);
                                        m.WriteWordLeft(c.T1 + 2, c.V0);
                                        m.WriteWordLeft(c.A3 + 2, c.V1);
                                        // A3 moves past the extra packet. The main packet is
                                        // linked next into the same head, so it ends up in front
                                        // of the extra one and points to it.
                                        c.A3 += 32;
                                    }
                                    // The main 20-byte packet holds word 12 of the record at +4
                                    // and the screen positions of v0, v1 and v2 at +8, +12 and
                                    // +16. Its header is the head's previous link (V1 >> 8 drops
                                    // the unrelated low byte from the left-aligned load) ORed with
                                    // 0x0400_0000, giving a top byte of 4.
                                    c.A0 = m.ReadU32(c.T0 + 108);
                                    c.V1 = m.ReadWordLeft(c.V1, c.T1 + 2);
                                    c.V0 = m.ReadU32(c.T7 + 12);
                                    m.WriteU32(c.A3 + 4, c.V0);
                                    c.V0 = m.ReadU32(c.T0 + 176);
                                    c.A1 = m.ReadU32(c.T0 + 192);
                                    c.A2 = m.ReadU32(c.T0 + 208);
                                    m.WriteU32(c.A3 + 8, c.V0);
                                    m.WriteU32(c.A3 + 12, c.A1);
                                    m.WriteU32(c.A3 + 16, c.A2);
                                    c.V0 = 0x0400_0000u;
                                    c.V1 = c.V1 >> 8;
                                    c.V1 |= c.V0;
                                    c.V0 = c.A3 << 8;
                                    m.WriteU32(c.A3 + 0, c.V1);
                                    // The budget check compares the limit at scratch+108 with the
                                    // start of the packet just written. When the limit is below
                                    // it, the packet is still linked and counted, and the loop
                                    // stops taking triangles from this list. The compare is
                                    // unsigned, so addresses with bit 31 set order correctly.
                                    c.V1 = c.A0 < c.A3 ? 1u : 0u;
                                    m.WriteWordLeft(c.T1 + 2, c.V0);
                                    if (c.V1 != 0u) {
                                        c.A3 += 20;
                                        break;
                                    }
                                    c.A3 += 20;
                                }
                            }
                        }
                    }
                    // Rejected, culled and flagged triangles fall through to here with A3
                    // unchanged.
                    c.T7 += 16;
                    if (c.T7 == c.S0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // This publishes the final write pointer for the next list, both after the last
                // record and after a budget stop.
                m.WriteU32(c.T0 + 104, c.A3);
            }
            // Second list: count at block+6, 16-byte quad records at block+32, flat 24-byte
            // packets. It repeats the steps of the first list with a fourth vertex and keeps its
            // write pointer in T0.
            c.V0 = m.ReadU16(c.S2 + 6);
            c.T9 = m.ReadU32(c.S2 + 32);
            if (c.V0 == 0u) {
                c.T1 = 0x1F80_0000u;
            } else {
                c.T1 = 0x1F80_0000u;
                c.T0 = m.ReadU32(c.T1 + 104);
                c.V0 = c.V0 << 4;
                c.S3 = c.T9 + c.V0;
                while (true) {
                    c.V1 = m.ReadU32(c.T1 + 112);
                    c.V0 = m.ReadU32(c.T9 + 0);
                    c.S0 = m.ReadU32(c.T9 + 4);
                    c.T7 = c.V0 << 4;
                    c.T7 &= 0xFF0u;
                    c.T7 += c.V1;
                    c.T6 = (uint)((int)c.V0 >> 4);
                    c.T6 &= 0xFF0u;
                    c.T6 += c.V1;
                    c.T5 = (uint)((int)c.V0 >> 12);
                    c.T5 &= 0xFF0u;
                    c.T5 += c.V1;
                    // The top byte of word 0 is the fourth vertex index; (int)V0 >> 20 & 0xFF0
                    // scales it by 16 like the others.
                    c.T4 = (uint)((int)c.V0 >> 20);
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.A0 = m.ReadU32(c.T7 + 4);
                    c.T2 = m.ReadU32(c.T6 + 4);
                    c.T3 = m.ReadU32(c.T5 + 4);
                    c.T8 = m.ReadU32(c.T4 + 4);
                    // The pointers to the four entries go to scratch+232, +328, +424 and +520, 96
                    // bytes apart. The four rebuilt records stay 16 bytes apart from scratch+168,
                    // and the fourth lands at +216.
                    m.WriteU32(c.T1 + 232, c.T7);
                    m.WriteU32(c.T1 + 328, c.T6);
                    m.WriteU32(c.T1 + 424, c.T5);
                    m.WriteU32(c.T1 + 520, c.T4);
                    m.WriteWordLeft(c.T1 + 173, c.A0);
                    m.WriteU8(c.T1 + 183, (byte)c.A0);
                    m.WriteWordLeft(c.T1 + 189, c.T2);
                    m.WriteU8(c.T1 + 199, (byte)c.T2);
                    m.WriteWordLeft(c.T1 + 205, c.T3);
                    m.WriteU8(c.T1 + 215, (byte)c.T3);
                    m.WriteWordLeft(c.T1 + 221, c.T8);
                    m.WriteU8(c.T1 + 231, (byte)c.T8);
                    // The quad is rejected only when all four flag words share a bit among bits 0
                    // to 4.
                    c.V1 = c.A0 & c.T2;
                    c.V0 = c.T3 & c.T8;
                    c.V0 = c.V1 & c.V0;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        // S1 keeps the OR of the four flag words; its bit 5 marks an error on any
                        // vertex.
                        c.V1 = c.A0 | c.T2;
                        c.V0 = c.T3 | c.T8;
                        c.S1 = c.V1 | c.V0;
                        c.V0 = m.ReadU32(c.T7 + 8);
                        c.A1 = m.ReadU32(c.T6 + 8);
                        c.A2 = m.ReadU32(c.T5 + 8);
                        c.A3 = m.ReadU32(c.T4 + 8);
                        // The first area test runs on v1, v2 and v0 in SXY0 to SXY2.
                        Gte.Write(12, c.A1);
                        Gte.Write(13, c.A2);
                        Gte.Write(14, c.V0);
                        m.WriteU32(c.T1 + 176, c.V0);
                        m.WriteU32(c.T1 + 192, c.A1);
                        Gte.Execute(0x4B40_0006u);
                        c.V1 = m.ReadU32(c.T1 + 152);
                        c.V0 = c.S0 & 1u;
                        // The sort depth is picked among four vertices with the same min/max rule
                        // that the triangles use. The fourth comparison comes after the second
                        // area test has been issued.
                        c.At = (int)c.A0 < (int)c.T2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A0;
                        } else {
                            c.A0 = c.A0;
                            c.A0 = c.T2;
                        }
                        c.At = (int)c.A0 < (int)c.T3 ? 1u : 0u;
                        if (c.At == c.V0) {
                            c.A0 = c.T3;
                        }
                        // The first area is read and negated into A1. Writing v3 into data
                        // register 15 then pushes the screen FIFO, so the second 0x4B40_0006 runs
                        // on v2, v0 and v3. Both v2 and v3 screen positions are also stored at
                        // scratch+208 and +224.
                        c.A1 = Gte.Read(24);
                        Gte.Write(15, c.A3);
                        c.A1 = 0u - c.A1;
                        m.WriteU32(c.T1 + 208, c.A2);
                        m.WriteU32(c.T1 + 224, c.A3);
                        Gte.Execute(0x4B40_0006u);
                        c.At = (int)c.A0 < (int)c.T8 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T8 >> 16);
                        }
                        // The depth is turned into a list-head address the same way as in the
                        // first list, with bits 1 to 4 of S0 as the extra offset.
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T1 + 100);
                        c.T2 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T2 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T2 = c.V0 + c.A0;
                        c.V0 = c.S0 << 1;
                        c.V0 &= 0x3Cu;
                        c.T2 += c.V0;
                        c.T2 -= 0x20;
                        // Cull for quads uses A1 = -first - 1 and A0 = second - 1. With the byte
                        // at scratch+920 non-negative, the AND is negative (culled) only when both
                        // are negative. With it negative, the complement of their OR is negative
                        // only when both are non-negative. The test before this skips quads whose
                        // two areas are both zero and that have no error bit.
                        c.V1 = Gte.Read(24);
                        c.A2 = c.S1 & 0x20u;
                        c.A3 = c.A2 - 0x20;
                        c.V0 = c.A1 | c.V1;
                        c.V0 |= c.A2;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 920);
                            c.A1 -= 1;
                            c.A0 = c.V1 - 1;
                            if ((int)c.V0 >= 0) {
                                c.V1 = c.A1 & c.A0;
                            } else {
                                c.V1 = c.A1 & c.A0;
                                c.V1 = ~(c.A1 | c.A0);
                            }
                            c.V1 &= c.A3;
                            // As with triangles, A3 is zero when any vertex has bit 5. Such a quad
                            // passes here but gets no packet.
                            if ((int)c.V1 >= 0) {
                                c.V0 = m.ReadU32(c.T7 + 0);
                                c.V1 = m.ReadU32(c.T6 + 0);
                                c.A0 = m.ReadU32(c.T5 + 0);
                                c.A1 = m.ReadU32(c.T4 + 0);
                                m.WriteU32(c.T1 + 168, c.V0);
                                m.WriteU32(c.T1 + 184, c.V1);
                                m.WriteU32(c.T1 + 200, c.A0);
                                // The four vertex x/y words sit at scratch+168, +184, +200 and
                                // +216 from here on.
                                if (c.A2 != 0u) {
                                    m.WriteU32(c.T1 + 216, c.A1);
                                } else {
                                    m.WriteU32(c.T1 + 216, c.A1);
                                    // The quad's extra packet is 40 bytes with byte +3 set to 9.
                                    // It takes its +4 word from scratch+936 and adds a fourth
                                    // table value from bits 19 to 27 of word 8.
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 921);
                                    c.V0 = c.S0 & c.V0;
                                    if ((int)c.V0 < 0) {
                                        c.V1 = m.ReadU32(c.T1 + 116);
                                        c.A0 = m.ReadU32(c.T9 + 8);
                                        c.V0 = c.S0 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A3 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 18;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        // Packet slots follow vertex order v0, v1, v3, v2. The
                                        // table values for v2 go to +36 with its position at +32,
                                        // and those for v3 to +28 with its position at +24. The
                                        // same order holds for every quad packet in this method.
                                        m.WriteU16(c.T0 + 12, (ushort)c.A3);
                                        m.WriteU16(c.T0 + 20, (ushort)c.A2);
                                        m.WriteU16(c.T0 + 36, (ushort)c.A1);
                                        m.WriteU16(c.T0 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T1 + 176);
                                        c.A1 = m.ReadU32(c.T1 + 192);
                                        c.A2 = m.ReadU32(c.T1 + 208);
                                        c.A3 = m.ReadU32(c.T1 + 224);
                                        m.WriteU32(c.T0 + 8, c.V0);
                                        m.WriteU32(c.T0 + 16, c.A1);
                                        m.WriteU32(c.T0 + 32, c.A2);
                                        m.WriteU32(c.T0 + 24, c.A3);
                                        c.V0 = m.ReadU32(c.T1 + 936);
                                        c.V1 = (uint)(short)m.ReadU16(c.T1 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T1 + 942);
                                        m.WriteU32(c.T0 + 4, c.V0);
                                        m.WriteU16(c.T0 + 14, (ushort)c.V1);
                                        m.WriteU16(c.T0 + 22, (ushort)c.A0);
                                        c.S4 = 0x9u;
                                        m.WriteU8(c.T0 + 3, (byte)c.S4);
                                        c.V0 = c.T0 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                        m.WriteWordLeft(c.T2 + 2, c.V0);
                                        m.WriteWordLeft(c.T0 + 2, c.V1);
                                        c.T0 += 40;
                                    }
                                    // The main quad packet is 24 bytes with a top byte of 5. It
                                    // holds word 12 at +4, then the screen positions of v0, v1, v3
                                    // and v2 at +8, +12, +16 and +20.
                                    c.A0 = m.ReadU32(c.T1 + 108);
                                    c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                    c.V0 = m.ReadU32(c.T9 + 12);
                                    m.WriteU32(c.T0 + 4, c.V0);
                                    c.V0 = m.ReadU32(c.T1 + 176);
                                    c.A1 = m.ReadU32(c.T1 + 192);
                                    c.A2 = m.ReadU32(c.T1 + 208);
                                    c.A3 = m.ReadU32(c.T1 + 224);
                                    m.WriteU32(c.T0 + 8, c.V0);
                                    m.WriteU32(c.T0 + 12, c.A1);
                                    m.WriteU32(c.T0 + 20, c.A2);
                                    m.WriteU32(c.T0 + 16, c.A3);
                                    c.V0 = 0x0500_0000u;
                                    c.V1 = c.V1 >> 8;
                                    c.V1 |= c.V0;
                                    c.V0 = c.T0 << 8;
                                    m.WriteU32(c.T0 + 0, c.V1);
                                    // This is the same budget stop as in the first list, tested
                                    // against the packet's start before T0 moves 24 bytes.
                                    c.V1 = c.A0 < c.T0 ? 1u : 0u;
                                    m.WriteWordLeft(c.T2 + 2, c.V0);
                                    if (c.V1 != 0u) {
                                        c.T0 += 24;
                                        break;
                                    }
                                    c.T0 += 24;
                                }
                            }
                        }
                    }
                    // Quads that are skipped or culled fall through to here with T0 unchanged.
                    c.T9 += 16;
                    if (c.T9 == c.S3) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The write pointer kept in T0 goes back to scratch+104 for the next list.
                m.WriteU32(c.T1 + 104, c.T0);
            }
            // Third list: count at block+8, 24-byte triangle records at block+36, 28-byte packets
            // that carry a record word per vertex.
            c.V1 = m.ReadU16(c.S2 + 8);
            c.T6 = m.ReadU32(c.S2 + 36);
            if (c.V1 == 0u) {
                c.T0 = 0x1F80_0000u;
            } else {
                c.T0 = 0x1F80_0000u;
                c.A3 = m.ReadU32(c.T0 + 104);
                // (count << 1) + count, then << 3, gives count*24. For example, 5 records span 120
                // bytes.
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.T6 + c.V0;
                while (true) {
                    c.V1 = m.ReadU32(c.T0 + 112);
                    c.V0 = m.ReadU32(c.T6 + 0);
                    c.T7 = m.ReadU32(c.T6 + 4);
                    // Vertex indices, rejection and the area test follow the first list exactly,
                    // using different registers: T4, T3 and T2 point to the three entries.
                    c.T4 = c.V0 << 4;
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.T3 = (uint)((int)c.V0 >> 4);
                    c.T3 &= 0xFF0u;
                    c.T3 += c.V1;
                    c.T2 = (uint)((int)c.V0 >> 12);
                    c.T2 &= 0xFF0u;
                    c.T2 += c.V1;
                    c.A1 = m.ReadU32(c.T4 + 4);
                    c.A2 = m.ReadU32(c.T3 + 4);
                    c.T1 = m.ReadU32(c.T2 + 4);
                    m.WriteU32(c.T0 + 232, c.T4);
                    m.WriteU32(c.T0 + 236, c.T3);
                    m.WriteU32(c.T0 + 240, c.T2);
                    m.WriteWordLeft(c.T0 + 173, c.A1);
                    m.WriteU8(c.T0 + 183, (byte)c.A1);
                    m.WriteWordLeft(c.T0 + 189, c.A2);
                    m.WriteU8(c.T0 + 199, (byte)c.A2);
                    m.WriteWordLeft(c.T0 + 205, c.T1);
                    m.WriteU8(c.T0 + 215, (byte)c.T1);
                    c.V0 = c.A1 & c.A2;
                    c.V0 &= c.T1;
                    c.V0 &= 0x1Fu;
                    // T5 takes the OR of the three flag words for the error test below.
                    if (c.V0 == 0u) {
                        c.V0 = m.ReadU32(c.T4 + 8);
                        c.V1 = m.ReadU32(c.T3 + 8);
                        c.A0 = m.ReadU32(c.T2 + 8);
                        Gte.Write(12, c.V0);
                        Gte.Write(13, c.A0);
                        Gte.Write(14, c.V1);
                        c.T5 = c.A1 | c.A2;
                        c.T5 |= c.T1;
                        Gte.Execute(0x4B40_0006u);
                        m.WriteU32(c.T0 + 176, c.V0);
                        m.WriteU32(c.T0 + 192, c.V1);
                        m.WriteU32(c.T0 + 208, c.A0);
                        // This uses the same depth choice and list-head calculation as the first
                        // list, driven by bits of record word 4 (T7).
                        c.V1 = m.ReadU32(c.T0 + 152);
                        c.V0 = c.T7 & 1u;
                        c.At = (int)c.A1 < (int)c.A2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A1;
                        } else {
                            c.A0 = c.A1;
                            c.A0 = c.A2;
                        }
                        c.At = (int)c.A0 < (int)c.T1 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T1 >> 16);
                        }
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T0 + 100);
                        c.T1 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T1 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T1 = c.V0 + c.A0;
                        c.V0 = c.T7 << 1;
                        c.V0 &= 0x3Cu;
                        c.T1 += c.V0;
                        c.T1 -= 0x20;
                        // The same zero-area skip and scratch+920 winding choice as in the first
                        // list apply here.
                        c.V1 = Gte.Read(24);
                        c.A1 = c.T5 & 0x20u;
                        c.A0 = c.A1 - 0x20;
                        c.V0 = c.V1 | c.A1;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 920);
                            c.V1 = c.V1 - 1;
                            if ((int)c.V0 < 0) {
                                c.V1 = 0u - c.V1;
                            }
                            c.V1 &= c.A0;
                            // The screen positions are copied into scratch+168 onward for
                            // surviving triangles. An error bit again ends the triangle without a
                            // packet.
                            if ((int)c.V1 >= 0) {
                                c.V0 = m.ReadU32(c.T4 + 0);
                                c.V1 = m.ReadU32(c.T3 + 0);
                                c.A0 = m.ReadU32(c.T2 + 0);
                                m.WriteU32(c.T0 + 168, c.V0);
                                m.WriteU32(c.T0 + 184, c.V1);
                                if (c.A1 != 0u) {
                                    m.WriteU32(c.T0 + 200, c.A0);
                                } else {
                                    m.WriteU32(c.T0 + 200, c.A0);
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 921);
                                    c.V0 = c.T7 & c.V0;
                                    if ((int)c.V0 < 0) {
                                        // The extra 32-byte packet is built exactly as in the
                                        // first list, with the table indices from words 4 and 8 of
                                        // this record.
                                        c.V1 = m.ReadU32(c.T0 + 116);
                                        c.A0 = m.ReadU32(c.T6 + 8);
                                        c.V0 = c.T7 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.A3 + 12, (ushort)c.A2);
                                        m.WriteU16(c.A3 + 20, (ushort)c.A1);
                                        m.WriteU16(c.A3 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T0 + 176);
                                        c.V1 = m.ReadU32(c.T0 + 192);
                                        c.A0 = m.ReadU32(c.T0 + 208);
                                        m.WriteU32(c.A3 + 8, c.V0);
                                        m.WriteU32(c.A3 + 16, c.V1);
                                        m.WriteU32(c.A3 + 24, c.A0);
                                        c.V0 = m.ReadU32(c.T0 + 932);
                                        c.V1 = (uint)(short)m.ReadU16(c.T0 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T0 + 942);
                                        m.WriteU32(c.A3 + 4, c.V0);
                                        m.WriteU16(c.A3 + 14, (ushort)c.V1);
                                        m.WriteU16(c.A3 + 22, (ushort)c.A0);
                                        c.S4 = 0x7u;
                                        m.WriteU8(c.A3 + 3, (byte)c.S4);
                                        c.V0 = c.A3 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T1 + 2);
                                        m.WriteWordLeft(c.T1 + 2, c.V0);
                                        m.WriteWordLeft(c.A3 + 2, c.V1);
                                        c.A3 += 32;
                                    }
                                    // The 28-byte packet has a top byte of 6. Record words 12, 16
                                    // and 20 go to +4, +12 and +20, paired with the screen
                                    // positions of v0, v1 and v2 at +8, +16 and +24.
                                    c.A2 = m.ReadU32(c.T0 + 108);
                                    c.A1 = m.ReadWordLeft(c.A1, c.T1 + 2);
                                    c.V0 = m.ReadU32(c.T6 + 12);
                                    c.V1 = m.ReadU32(c.T6 + 16);
                                    c.A0 = m.ReadU32(c.T6 + 20);
                                    m.WriteU32(c.A3 + 4, c.V0);
                                    m.WriteU32(c.A3 + 12, c.V1);
                                    m.WriteU32(c.A3 + 20, c.A0);
                                    c.V0 = m.ReadU32(c.T0 + 176);
                                    c.V1 = m.ReadU32(c.T0 + 192);
                                    c.A0 = m.ReadU32(c.T0 + 208);
                                    m.WriteU32(c.A3 + 8, c.V0);
                                    m.WriteU32(c.A3 + 16, c.V1);
                                    m.WriteU32(c.A3 + 24, c.A0);
                                    c.V0 = 0x0600_0000u;
                                    c.A1 = c.A1 >> 8;
                                    c.A1 |= c.V0;
                                    c.V0 = c.A3 << 8;
                                    m.WriteU32(c.A3 + 0, c.A1);
                                    // This is the budget stop against the limit in scratch+108.
                                    c.V1 = c.A2 < c.A3 ? 1u : 0u;
                                    m.WriteWordLeft(c.T1 + 2, c.V0);
                                    if (c.V1 != 0u) {
                                        c.A3 += 28;
                                        break;
                                    }
                                    c.A3 += 28;
                                }
                            }
                        }
                    }
                    // The array pointer advances by the 24-byte record size.
                    c.T6 += 24;
                    if (c.T6 == c.S0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The pointer kept in A3 goes back to scratch+104.
                m.WriteU32(c.T0 + 104, c.A3);
            }
            // Fourth list: count at block+10, 28-byte quad records at block+40, 36-byte packets
            // with a record word per vertex.
            c.V1 = m.ReadU16(c.S2 + 10);
            c.T8 = m.ReadU32(c.S2 + 40);
            if (c.V1 == 0u) {
                c.T1 = 0x1F80_0000u;
            } else {
                c.T1 = 0x1F80_0000u;
                c.T0 = m.ReadU32(c.T1 + 104);
                // ((count << 3) - count) << 2 gives count*28. For example, 3 records span 84
                // bytes.
                c.V0 = c.V1 << 3;
                c.V0 -= c.V1;
                c.V0 = c.V0 << 2;
                c.S3 = c.T8 + c.V0;
                // Setup, rejection and the two area tests are those of the second list: the first
                // runs on v1, v2, v0 and the second, after pushing v3, on v2, v0, v3.
                while (true) {
                    c.V1 = m.ReadU32(c.T1 + 112);
                    c.V0 = m.ReadU32(c.T8 + 0);
                    c.S0 = m.ReadU32(c.T8 + 4);
                    c.T7 = c.V0 << 4;
                    c.T7 &= 0xFF0u;
                    c.T7 += c.V1;
                    c.T6 = (uint)((int)c.V0 >> 4);
                    c.T6 &= 0xFF0u;
                    c.T6 += c.V1;
                    c.T5 = (uint)((int)c.V0 >> 12);
                    c.T5 &= 0xFF0u;
                    c.T5 += c.V1;
                    c.T4 = (uint)((int)c.V0 >> 20);
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.A0 = m.ReadU32(c.T7 + 4);
                    c.A2 = m.ReadU32(c.T6 + 4);
                    c.A3 = m.ReadU32(c.T5 + 4);
                    // T3 holds the fourth vertex's flag word, used in the rejection AND and the
                    // depth choice.
                    c.T3 = m.ReadU32(c.T4 + 4);
                    m.WriteU32(c.T1 + 232, c.T7);
                    m.WriteU32(c.T1 + 328, c.T6);
                    m.WriteU32(c.T1 + 424, c.T5);
                    m.WriteU32(c.T1 + 520, c.T4);
                    m.WriteWordLeft(c.T1 + 173, c.A0);
                    m.WriteU8(c.T1 + 183, (byte)c.A0);
                    m.WriteWordLeft(c.T1 + 189, c.A2);
                    m.WriteU8(c.T1 + 199, (byte)c.A2);
                    m.WriteWordLeft(c.T1 + 205, c.A3);
                    m.WriteU8(c.T1 + 215, (byte)c.A3);
                    m.WriteWordLeft(c.T1 + 221, c.T3);
                    m.WriteU8(c.T1 + 231, (byte)c.T3);
                    // The quad is rejected only when all four flag words share a bit among bits 0
                    // to 4.
                    c.V1 = c.A0 & c.A2;
                    c.V0 = c.A3 & c.T3;
                    c.V0 = c.V1 & c.V0;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        c.V1 = c.A0 | c.A2;
                        c.V0 = c.A3 | c.T3;
                        c.S1 = c.V1 | c.V0;
                        c.V0 = m.ReadU32(c.T7 + 8);
                        c.V1 = m.ReadU32(c.T6 + 8);
                        c.A1 = m.ReadU32(c.T5 + 8);
                        c.T2 = m.ReadU32(c.T4 + 8);
                        // The first area test runs on v1, v2, v0. The positions of v0 and v1 are
                        // saved at scratch+176 and +192, and those of v2 and v3 follow after the
                        // FIFO push.
                        Gte.Write(12, c.V1);
                        Gte.Write(13, c.A1);
                        Gte.Write(14, c.V0);
                        m.WriteU32(c.T1 + 176, c.V0);
                        m.WriteU32(c.T1 + 192, c.V1);
                        Gte.Execute(0x4B40_0006u);
                        c.V1 = m.ReadU32(c.T1 + 152);
                        c.V0 = c.S0 & 1u;
                        c.At = (int)c.A0 < (int)c.A2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A0;
                        } else {
                            c.A0 = c.A0;
                            c.A0 = c.A2;
                        }
                        c.At = (int)c.A0 < (int)c.A3 ? 1u : 0u;
                        if (c.At == c.V0) {
                            c.A0 = c.A3;
                        }
                        // A3 takes the negated first area before v3 is pushed and the second test
                        // starts.
                        c.A3 = Gte.Read(24);
                        Gte.Write(15, c.T2);
                        c.A3 = 0u - c.A3;
                        m.WriteU32(c.T1 + 208, c.A1);
                        m.WriteU32(c.T1 + 224, c.T2);
                        Gte.Execute(0x4B40_0006u);
                        c.At = (int)c.A0 < (int)c.T3 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T3 >> 16);
                        }
                        // The depth-to-list-head calculation is the same as in every list, here
                        // ending in T3.
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T1 + 100);
                        c.T3 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T3 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T3 = c.V0 + c.A0;
                        c.V0 = c.S0 << 1;
                        c.V0 &= 0x3Cu;
                        c.T3 += c.V0;
                        c.T3 -= 0x20;
                        // The same two-area winding cull as in the second list applies; T2 is the
                        // mask from the error bit.
                        c.V1 = Gte.Read(24);
                        c.A2 = c.S1 & 0x20u;
                        c.T2 = c.A2 - 0x20;
                        c.V0 = c.A3 | c.V1;
                        c.V0 |= c.A2;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 920);
                            c.A1 = c.A3 - 1;
                            c.A0 = c.V1 - 1;
                            if ((int)c.V0 >= 0) {
                                c.V1 = c.A1 & c.A0;
                            } else {
                                c.V1 = c.A1 & c.A0;
                                c.V1 = ~(c.A1 | c.A0);
                            }
                            c.V1 &= c.T2;
                            // The four screen positions are copied into scratch+168 onward. An
                            // error quad stops here without a packet.
                            if ((int)c.V1 >= 0) {
                                c.V0 = m.ReadU32(c.T7 + 0);
                                c.V1 = m.ReadU32(c.T6 + 0);
                                c.A0 = m.ReadU32(c.T5 + 0);
                                c.A1 = m.ReadU32(c.T4 + 0);
                                m.WriteU32(c.T1 + 168, c.V0);
                                m.WriteU32(c.T1 + 184, c.V1);
                                m.WriteU32(c.T1 + 200, c.A0);
                                if (c.A2 != 0u) {
                                    m.WriteU32(c.T1 + 216, c.A1);
                                } else {
                                    m.WriteU32(c.T1 + 216, c.A1);
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 921);
                                    c.V0 = c.S0 & c.V0;
                                    if ((int)c.V0 < 0) {
                                        // The extra 40-byte quad packet is built as in the second
                                        // list.
                                        c.V1 = m.ReadU32(c.T1 + 116);
                                        c.A0 = m.ReadU32(c.T8 + 8);
                                        c.V0 = c.S0 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A3 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 18;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.T0 + 12, (ushort)c.A3);
                                        m.WriteU16(c.T0 + 20, (ushort)c.A2);
                                        m.WriteU16(c.T0 + 36, (ushort)c.A1);
                                        m.WriteU16(c.T0 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T1 + 176);
                                        c.V1 = m.ReadU32(c.T1 + 192);
                                        c.A1 = m.ReadU32(c.T1 + 208);
                                        c.T2 = m.ReadU32(c.T1 + 224);
                                        m.WriteU32(c.T0 + 8, c.V0);
                                        m.WriteU32(c.T0 + 16, c.V1);
                                        m.WriteU32(c.T0 + 32, c.A1);
                                        m.WriteU32(c.T0 + 24, c.T2);
                                        c.V0 = m.ReadU32(c.T1 + 936);
                                        c.V1 = (uint)(short)m.ReadU16(c.T1 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T1 + 942);
                                        m.WriteU32(c.T0 + 4, c.V0);
                                        m.WriteU16(c.T0 + 14, (ushort)c.V1);
                                        m.WriteU16(c.T0 + 22, (ushort)c.A0);
                                        c.S4 = 0x9u;
                                        m.WriteU8(c.T0 + 3, (byte)c.S4);
                                        c.V0 = c.T0 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T3 + 2);
                                        m.WriteWordLeft(c.T3 + 2, c.V0);
                                        m.WriteWordLeft(c.T0 + 2, c.V1);
                                        c.T0 += 40;
                                    }
                                    // The 36-byte packet has a top byte of 8. Words 12, 16, 24 and
                                    // 20 at +4, +12, +20 and +28 pair with the positions of v0,
                                    // v1, v3 and v2 at +8, +16, +24 and +32, so each vertex keeps
                                    // its own record word.
                                    c.A3 = m.ReadU32(c.T1 + 108);
                                    c.A2 = m.ReadWordLeft(c.A2, c.T3 + 2);
                                    c.V0 = m.ReadU32(c.T8 + 12);
                                    c.V1 = m.ReadU32(c.T8 + 16);
                                    c.A0 = m.ReadU32(c.T8 + 20);
                                    c.A1 = m.ReadU32(c.T8 + 24);
                                    m.WriteU32(c.T0 + 4, c.V0);
                                    m.WriteU32(c.T0 + 12, c.V1);
                                    m.WriteU32(c.T0 + 28, c.A0);
                                    m.WriteU32(c.T0 + 20, c.A1);
                                    c.V0 = m.ReadU32(c.T1 + 176);
                                    c.V1 = m.ReadU32(c.T1 + 192);
                                    c.A1 = m.ReadU32(c.T1 + 208);
                                    c.T2 = m.ReadU32(c.T1 + 224);
                                    m.WriteU32(c.T0 + 8, c.V0);
                                    m.WriteU32(c.T0 + 16, c.V1);
                                    m.WriteU32(c.T0 + 32, c.A1);
                                    m.WriteU32(c.T0 + 24, c.T2);
                                    c.V0 = 0x0800_0000u;
                                    c.A2 = c.A2 >> 8;
                                    c.A2 |= c.V0;
                                    c.V0 = c.T0 << 8;
                                    m.WriteU32(c.T0 + 0, c.A2);
                                    // This is the budget stop before T0 moves 36 bytes.
                                    c.V1 = c.A3 < c.T0 ? 1u : 0u;
                                    m.WriteWordLeft(c.T3 + 2, c.V0);
                                    if (c.V1 != 0u) {
                                        c.T0 += 36;
                                        break;
                                    }
                                    c.T0 += 36;
                                }
                            }
                        }
                    }
                    // The array pointer advances by the 28-byte record size.
                    c.T8 += 28;
                    if (c.T8 == c.S3) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The write pointer kept in T0 goes back to scratch+104.
                m.WriteU32(c.T1 + 104, c.T0);
            }
            // Fifth list: count at block+12, 28-byte triangle records at block+44, textured
            // 32-byte packets. Triangles whose absolute screen area exceeds 0x480, or that have a
            // vertex error, are split by the subdivision code instead of being drawn directly.
            c.V1 = m.ReadU16(c.S2 + 12);
            c.S0 = m.ReadU32(c.S2 + 44);
            if (c.V1 == 0u) {
                c.T7 = 0x1F80_0000u;
            } else {
                c.T7 = 0x1F80_0000u;
                // Scratch+916 receives the area limit used for sub-triangles, 0x480 in this list.
                c.V0 = 0x480u;
                m.WriteU16(c.T7 + 916, (ushort)c.V0);
                c.T0 = m.ReadU32(c.T7 + 104);
                c.V0 = c.V1 << 3;
                c.V0 -= c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                // The end pointer is kept in scratch+948 and read back at the loop end (L10). The
                // subdivision path overwrites the registers the earlier lists kept it in.
                m.WriteU32(c.T7 + 948, c.V0);
                while (true) {
                    // Fetching vertices, rebuilding records at scratch+168, rejection and the
                    // single area test match the first list.
                    c.V1 = m.ReadU32(c.T7 + 112);
                    c.V0 = m.ReadU32(c.S0 + 0);
                    c.T6 = m.ReadU32(c.S0 + 4);
                    c.T4 = c.V0 << 4;
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.T3 = (uint)((int)c.V0 >> 4);
                    c.T3 &= 0xFF0u;
                    c.T3 += c.V1;
                    c.T1 = (uint)((int)c.V0 >> 12);
                    c.T1 &= 0xFF0u;
                    c.T1 += c.V1;
                    c.A1 = m.ReadU32(c.T4 + 4);
                    c.A2 = m.ReadU32(c.T3 + 4);
                    c.A3 = m.ReadU32(c.T1 + 4);
                    m.WriteU32(c.T7 + 232, c.T4);
                    m.WriteU32(c.T7 + 236, c.T3);
                    m.WriteU32(c.T7 + 240, c.T1);
                    m.WriteWordLeft(c.T7 + 173, c.A1);
                    m.WriteU8(c.T7 + 183, (byte)c.A1);
                    m.WriteWordLeft(c.T7 + 189, c.A2);
                    m.WriteU8(c.T7 + 199, (byte)c.A2);
                    m.WriteWordLeft(c.T7 + 205, c.A3);
                    m.WriteU8(c.T7 + 215, (byte)c.A3);
                    c.V0 = c.A1 & c.A2;
                    c.V0 &= c.A3;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        c.V0 = m.ReadU32(c.T4 + 8);
                        c.V1 = m.ReadU32(c.T3 + 8);
                        c.A0 = m.ReadU32(c.T1 + 8);
                        Gte.Write(12, c.V0);
                        Gte.Write(13, c.A0);
                        Gte.Write(14, c.V1);
                        c.T5 = c.A1 | c.A2;
                        c.T5 |= c.A3;
                        Gte.Execute(0x4B40_0006u);
                        m.WriteU32(c.T7 + 176, c.V0);
                        m.WriteU32(c.T7 + 192, c.V1);
                        m.WriteU32(c.T7 + 208, c.A0);
                        c.V1 = m.ReadU32(c.T7 + 152);
                        c.V0 = c.T6 & 1u;
                        c.At = (int)c.A1 < (int)c.A2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A1;
                        } else {
                            c.A0 = c.A1;
                            c.A0 = c.A2;
                        }
                        c.At = (int)c.A0 < (int)c.A3 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.A3 >> 16);
                        }
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T7 + 100);
                        c.T2 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T2 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T2 = c.V0 + c.A0;
                        c.V0 = c.T6 << 1;
                        c.V0 &= 0x3Cu;
                        c.T2 += c.V0;
                        c.T2 -= 0x20;
                        // A3 holds the signed area; the zero-area skip and scratch+920 winding
                        // choice follow as in the first list.
                        c.A3 = Gte.Read(24);
                        c.A1 = c.T5 & 0x20u;
                        c.A0 = c.A1 - 0x20;
                        c.V0 = c.A3 | c.A1;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T7 + 920);
                            c.V1 = c.A3 - 1;
                            if ((int)c.V0 < 0) {
                                c.V1 = 0u - c.V1;
                            }
                            c.V1 &= c.A0;
                            // The screen positions go to scratch+168, +184 and +200 before the
                            // direct-or-split decision.
                            if ((int)c.V1 >= 0) {
                                c.V0 = m.ReadU32(c.T4 + 0);
                                c.V1 = m.ReadU32(c.T3 + 0);
                                c.A0 = m.ReadU32(c.T1 + 0);
                                m.WriteU32(c.T7 + 168, c.V0);
                                m.WriteU32(c.T7 + 184, c.V1);
                                // A3 becomes the absolute area for the size test below.
                                if ((int)c.A3 >= 0) {
                                    m.WriteU32(c.T7 + 200, c.A0);
                                } else {
                                    m.WriteU32(c.T7 + 200, c.A0);
                                    c.A3 = 0u - c.A3;
                                }
                                // A triangle with an error bit skips the direct test and the extra
                                // packet and goes straight to subdivision, where its flagged
                                // vertices are projected again. Otherwise the extra packet is
                                // emitted if enabled, and the triangle is drawn directly only when
                                // the absolute area is at most 0x480. Example: area -1200 (0x4B0)
                                // is not below 0x481 and is split.
                                if (c.A1 == 0u) {
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T7 + 921);
                                    c.V0 = c.T6 & c.V0;
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = (int)c.A3 < 0x481 ? 1u : 0u;
                                    } else {
                                        c.V0 = (int)c.A3 < 0x481 ? 1u : 0u;
                                        c.V1 = m.ReadU32(c.T7 + 116);
                                        c.A0 = m.ReadU32(c.S0 + 8);
                                        c.V0 = c.T6 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.T0 + 12, (ushort)c.A2);
                                        m.WriteU16(c.T0 + 20, (ushort)c.A1);
                                        m.WriteU16(c.T0 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T7 + 176);
                                        c.V1 = m.ReadU32(c.T7 + 192);
                                        c.A0 = m.ReadU32(c.T7 + 208);
                                        m.WriteU32(c.T0 + 8, c.V0);
                                        m.WriteU32(c.T0 + 16, c.V1);
                                        m.WriteU32(c.T0 + 24, c.A0);
                                        c.V0 = m.ReadU32(c.T7 + 932);
                                        c.V1 = (uint)(short)m.ReadU16(c.T7 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T7 + 942);
                                        m.WriteU32(c.T0 + 4, c.V0);
                                        m.WriteU16(c.T0 + 14, (ushort)c.V1);
                                        m.WriteU16(c.T0 + 22, (ushort)c.A0);
                                        c.S4 = 0x7u;
                                        m.WriteU8(c.T0 + 3, (byte)c.S4);
                                        c.V0 = c.T0 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                        m.WriteWordLeft(c.T2 + 2, c.V0);
                                        m.WriteWordLeft(c.T0 + 2, c.V1);
                                        c.T0 += 32;
                                        c.V0 = (int)c.A3 < 0x481 ? 1u : 0u;
                                    }
                                    // Small unflagged triangles jump to L9, which writes the
                                    // 32-byte packet and applies the budget stop.
                                    if (c.V0 != 0u) {
                                        goto L9;
                                    }
                                }
                                // Subdivision setup runs in this order. The write pointer is
                                // stored to scratch+104 because the sub-packet code reads it
                                // there. The chosen list-head address goes to scratch+156 for the
                                // final splice. Record word 12 is kept at scratch+160 for every
                                // sub-packet's +4.
                                m.WriteU32(c.T7 + 104, c.T0);
                                m.WriteU32(c.T7 + 156, c.T2);
                                c.V0 = m.ReadU32(c.S0 + 12);
                                m.WriteU32(c.T7 + 160, c.V0);
                                // Words 16, 20 and 24 hold a per-vertex low half. These halves go
                                // to the rebuilt records at +6 (scratch+174, +190, +206), where
                                // the subdivision averages them byte by byte.
                                c.A2 = m.ReadU32(c.S0 + 16);
                                c.T1 = m.ReadU32(c.S0 + 20);
                                c.A3 = m.ReadU32(c.S0 + 24);
                                m.WriteU16(c.T7 + 174, (ushort)c.A2);
                                m.WriteU16(c.T7 + 190, (ushort)c.T1);
                                m.WriteU16(c.T7 + 206, (ushort)c.A3);
                                // Word 16 is adjusted by adding ((int)word4 >> 14) AND the mask at
                                // scratch+928, then the word at scratch+924. The word at
                                // scratch+164 then holds the adjusted word's high half (through
                                // the left-aligned store at +165) and word 20's high half at +166.
                                // Sub-packets pair these with each vertex's low half. Example:
                                // word 4 = 0x0001_C000 contributes 7 before the mask.
                                c.A0 = m.ReadU32(c.T7 + 924);
                                c.V1 = m.ReadU32(c.T7 + 928);
                                c.V0 = (uint)((int)c.T6 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T7 + 164, c.T1);
                                m.WriteWordLeft(c.T7 + 165, c.A2);
                                // The three screen positions are stored again from SXY0 to SXY2,
                                // which hold v0, v2 and v1 in that order.
                                m.WriteU32(c.T7 + 176, Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 208, Gte.StoreWord(13));
                                m.WriteU32(c.T7 + 192, Gte.StoreWord(14));
                                // Each rebuilt record's address goes into frame 0 at scratch+232,
                                // +236 and +240. A vertex with error bit 5 is transformed again
                                // from record words +0 and +4 under the identity matrix set after
                                // the call; the GTE reads only the low z half of word +4. Its new
                                // SXY2 goes to record +8 in every case, and bit 5 is cleared only
                                // when the flag register's sign bit is now clear.
                                c.A2 = 0x1F80_0000u;
                                c.A2 |= 168;
                                c.T4 = 0x1F80_0000u;
                                c.A3 = m.ReadU32(c.T4 + 104);
                                c.T2 = c.T4;
                                c.T2 |= 232;
                                c.A1 = c.T4;
                                c.A1 |= 232;
                                c.T0 = c.T4;
                                c.T0 |= 244;
                                c.V1 = c.T4;
                                c.V1 |= 183;
                                while (true) {
                                    c.A0 = m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 0x20u;
                                    if (c.V0 == 0u) {
                                        c.A1 += 4;
                                    } else {
                                        c.A1 += 4;
                                        // V1 walks the flag bytes at record +15, so V1-11 is
                                        // record +4 and V1-7 is record +8.
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(0x4A18_0001u);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        if ((int)c.V0 < 0) {
                                            c.A0 &= 0x1Fu;
                                        } else {
                                            c.A0 &= 0x1Fu;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 += 16;
                                    if (c.A1 == c.T0) {
                                        break;
                                    }
                                    c.A2 += 16;
                                    Irq.Poll(c, m);
                                }
                                c.A2 += 16;
                                // Scratch+904 keeps the start of this triangle's sub-packet chain,
                                // and scratch+908 the last packet kept, which is initially the
                                // same address. The word at scratch+912 gets the chain start in
                                // its low 24 bits and 7 in its top byte.
                                m.WriteU32(c.T4 + 904, c.A3);
                                m.WriteU32(c.T4 + 908, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T4 + 914, c.A3);
                                c.S4 = 0x7u;
                                m.WriteU8(c.T4 + 915, (byte)c.S4);
                                // L0 splits the frame at T2. Frame +0, +4 and +8 point to the
                                // triangle's corners, and the midpoints are written as 16-byte
                                // records at frame +16 (corners 0 and 1), +32 (1 and 2) and +48 (2
                                // and 0). Coordinates are averaged as signed halfwords with an
                                // arithmetic shift, so (-3 + 4) >> 1 = 0 and (-5 + -2) >> 1 = -4.
                                L0:
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2 + 0);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 0);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 0);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 0);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)c.V0);
                                // The first midpoint's transform is started early so it overlaps
                                // the byte averaging below.
                                Gte.LoadWord(0, m.ReadU32(c.T1 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(0x4A18_0001u);
                                // The two bytes at record +6 and +7 are averaged as unsigned
                                // values. For example, 200 and 101 give 150.
                                c.A1 = m.ReadU8(c.A2 + 6);
                                c.V1 = m.ReadU8(c.A3 + 6);
                                c.A0 = m.ReadU8(c.T0 + 6);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)c.V0);
                                c.A1 = m.ReadU8(c.A2 + 7);
                                c.V1 = m.ReadU8(c.A3 + 7);
                                c.A0 = m.ReadU8(c.T0 + 7);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)c.V0);
                                // T0 is the depth limit at scratch+98. A3 and V1 are the values at
                                // scratch+94 and +96 minus 1, the largest x and y that count as
                                // inside.
                                c.T0 = m.ReadU16(c.T4 + 98);
                                c.V0 = m.ReadU16(c.T4 + 94);
                                c.V1 = m.ReadU16(c.T4 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 -= 1;
                                // This loop is pipelined over the three midpoints. Each pass reads
                                // the flag register, loads the next midpoint, and stores the
                                // screen position of the one just transformed at its +8. It then
                                // reads that midpoint's IR3, starts the next transform, and builds
                                // the flag byte: bit 0 depth below the limit, bit 1 x < 0, bit 2 x
                                // above the limit, bit 3 y < 0, bit 4 y above the limit, bit 5
                                // flag-register sign. The byte is stored at T1-1, record +15,
                                // after T1 has moved on.
                                while (true) {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T1 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T1 + 20));
                                    m.WriteU32(c.T1 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(0x4A18_0001u);
                                    c.A0 = (int)c.V0 < (int)c.T0 ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10);
                                    if ((int)c.V0 < 0) {
                                        c.A0 |= 0x2u;
                                    }
                                    c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x8u;
                                    }
                                    c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x20u;
                                    }
                                    c.T1 += 16;
                                    if (c.T1 == c.T3) {
                                        break;
                                    }
                                    m.WriteU8(c.T1 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1, (byte)c.A0);
                                // For each edge, the sliver triangle of its two corners and its
                                // projected midpoint becomes a 32-byte packet, provided none of
                                // the three has bit 5 and its screen area is not zero. The
                                // midpoint was projected from the averaged view-space position, so
                                // it need not lie on the straight screen edge. This triangle
                                // covers the region between that edge and the two half-edges.
                                c.A1 = m.ReadU32(c.T4 + 104);
                                c.T9 = m.ReadU32(c.T4 + 160);
                                c.T6 = m.ReadWordLeft(c.T6, c.T4 + 165);
                                c.T5 = m.ReadU32(c.T4 + 164);
                                // Sub-packets are chained to each other rather than linked to the
                                // list head one by one. Each header is the address of the
                                // following packet minus 0x7900_0000. For a buffer address with
                                // top byte 0x80, this gives top byte 7 and low 24 bits pointing 32
                                // bytes on. Example: a packet at 0x8010_0000 gets header
                                // 0x0710_0020.
                                c.T8 = 0x7900_0000u;
                                c.T1 = 2u;
                                c.T3 = c.T2 + 8;
                                while (true) {
                                    // T1 runs 2, 1, 0 over the corners, and V1 is the previous
                                    // corner, wrapping from 0 to 2. The packet uses corner T1, the
                                    // midpoint at frame +16 + 16*V1, and corner V1.
                                    if (c.T1 != 0u) {
                                        c.V1 = c.T1 - 1;
                                    } else {
                                        c.V1 = c.T1 - 1;
                                        c.V1 = 2u;
                                    }
                                    c.V0 = c.V1 << 4;
                                    c.V0 += 16;
                                    c.T0 = c.T2 + c.V0;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = m.ReadU8(c.T0 + 15);
                                    c.V0 = m.ReadU8(c.A2 + 15);
                                    c.A0 = m.ReadU8(c.A3 + 15);
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V1 = c.A1 + 32;
                                    } else {
                                        c.V1 = c.A1 + 32;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 16, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        // Each +12, +20 and +28 word combines a high half carried
                                        // in T6 or T5 (from scratch+164 and +166) with the
                                        // vertex's bytes at +6 and +7. The right-aligned loads
                                        // replace only the low half. V0's high half is zero here
                                        // because it just held the zero result of the bit-5 test.
                                        c.T6 = m.ReadWordRight(c.T6, c.A2 + 6);
                                        c.T5 = m.ReadWordRight(c.T5, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T6);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 20, c.T5);
                                        c.V1 -= c.T8;
                                        m.WriteU32(c.A1 + 28, c.V0);
                                        m.WriteU32(c.A1 + 0, c.V1);
                                        c.V0 = Gte.Read(24);
                                        m.WriteU32(c.A1 + 24, Gte.StoreWord(14));
                                        // A zero-area sliver is left written but the pointer does
                                        // not move, so the next packet overwrites it. A kept one
                                        // becomes the chain's last packet in scratch+908.
                                        if (c.V0 == 0u) {
                                            m.WriteU32(c.A1 + 4, c.T9);
                                        } else {
                                            m.WriteU32(c.A1 + 4, c.T9);
                                            m.WriteU32(c.T4 + 908, c.A1);
                                            c.A1 += 32;
                                        }
                                    }
                                    c.T3 -= 4;
                                    c.T1 -= 1;
                                    if ((int)c.T1 < 0) {
                                        break;
                                    }
                                    // The pointer in scratch+104 is updated on every pass because
                                    // the sub-triangle code reads it from there.
                                    m.WriteU32(c.T4 + 104, c.A1);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T4 + 104, c.A1);
                                // If the slivers alone pushed the pointer past the limit, the
                                // pointer is reset to the chain start in scratch+904. This
                                // discards everything built for this triangle and skips the rest
                                // of the subdivision.
                                c.V1 = m.ReadU32(c.T4 + 104);
                                c.V0 = m.ReadU32(c.T4 + 108);
                                c.A0 = m.ReadU32(c.T4 + 904);
                                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                                if (c.V0 == 0u) {
                                    c.A2 = 0x3u;
                                    goto L2;
                                }
                                c.A2 = 0x3u;
                                m.WriteU32(c.T4 + 104, c.A0);
                                goto L8;
                                // L1 descends one level. The current child counter is saved at
                                // frame +28, T2 moves to the next 96-byte frame, and the child's
                                // corners are stored at its +0, +4 and +8 before L0 splits it
                                // again. Frames start at scratch+232, and the code never descends
                                // from the frame at scratch+808, so there are at most six levels
                                // below the first frame.
                                L1:
                                m.WriteU8(c.T2 + 28, (byte)c.A2);
                                c.T2 += 96;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4, c.T1);
                                m.WriteU32(c.T2 + 8, c.A3);
                                Irq.Poll(c, m);
                                goto L0;
                                // L3 picks child A2, counting down from 3 to 0. Child 3 is the
                                // centre triangle of the three midpoints. Child k below 3 is
                                // corner k with the midpoint at frame +16 + 16k and the midpoint
                                // of the previous edge (frame +48 when k is 0). Example: k = 1
                                // gives corner 1, the midpoint of corners 1 and 2, and the
                                // midpoint of corners 0 and 1.
                                L2:
                                c.V0 = 0x3u;
                                L3:
                                if (c.A2 != c.V0) {
                                    c.V0 = c.A2 << 2;
                                } else {
                                    c.V0 = c.A2 << 2;
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.A3 = c.T2 + 48;
                                    goto L5;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = c.A2 << 4;
                                c.V0 += 16;
                                c.T1 = c.T2 + c.V0;
                                // For k = 0 the previous edge is edge 2, whose midpoint record is
                                // at frame +48; for other k it is frame +16 + 16(k - 1).
                                if (c.A2 == 0u) {
                                    c.V1 = c.T2 + 16;
                                } else {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A2 - 1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto L4;
                                }
                                c.V0 = c.T2 + 48;
                                L4:
                                c.A3 = c.V0;
                                // L5 handles a child in one of three ways. A child whose three
                                // vertices share a flag bit among bits 0 to 4 is dropped. One with
                                // bit 5 on any vertex needs splitting. Otherwise its packet is
                                // written at the pointer in scratch+104, and its area decides
                                // whether it is kept or split.
                                L5:
                                c.A1 = m.ReadU8(c.T3 + 15);
                                c.V1 = m.ReadU8(c.T1 + 15);
                                c.A0 = m.ReadU8(c.A3 + 15);
                                c.V0 = c.A1 & c.V1;
                                c.V0 &= c.A0;
                                c.V0 &= 0x1Fu;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A1 | c.V1;
                                } else {
                                    c.V0 = c.A1 | c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.T4 + 808;
                                    } else {
                                        c.V0 = c.T4 + 808;
                                        // The packet is written before the size test. If the child
                                        // is too large, the pointer does not move and the data is
                                        // overwritten later.
                                        c.A0 = m.ReadU32(c.T4 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 16, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        // The sub-triangle header chains 32 bytes on in the same
                                        // way as the slivers, and the +4 word comes from
                                        // scratch+160.
                                        c.T5 = m.ReadU32(c.T4 + 160);
                                        c.V0 = c.A0 + 32;
                                        c.V1 = 0x7900_0000u;
                                        c.V0 = c.V0 - c.V1;
                                        m.WriteU32(c.A0 + 0, c.V0);
                                        c.T0 = m.ReadU16(c.T4 + 916);
                                        c.A1 = m.ReadWordLeft(c.A1, c.T4 + 165);
                                        c.A1 = m.ReadWordRight(c.A1, c.T3 + 6);
                                        c.V0 = Gte.Read(24);
                                        c.V1 = m.ReadU32(c.T4 + 164);
                                        // Sub-triangles are not culled by winding; only the
                                        // absolute area is compared with the limit in scratch+916.
                                        // Example: area -0x300 is within 0x480 and is kept, while
                                        // 0x500 is split.
                                        if ((int)c.V0 >= 0) {
                                            m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                        } else {
                                            m.WriteU32(c.A0 + 24, Gte.StoreWord(14));
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = c.T0 < c.V0 ? 1u : 0u;
                                        m.WriteU32(c.A0 + 4, c.T5);
                                        if (c.V0 != 0u) {
                                            c.V0 = c.T4 + 808;
                                        } else {
                                            c.V0 = c.T4 + 808;
                                            c.V1 = m.ReadWordRight(c.V1, c.T1 + 6);
                                            m.WriteU32(c.A0 + 12, c.A1);
                                            c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                            m.WriteU32(c.A0 + 20, c.V1);
                                            m.WriteU32(c.A0 + 28, c.V0);
                                            // A kept child becomes the chain's last packet, the
                                            // pointer moves 32 bytes, and the counter moves
                                            // straight to the next child.
                                            m.WriteU32(c.T4 + 908, c.A0);
                                            c.A0 += 32;
                                            m.WriteU32(c.T4 + 104, c.A0);
                                            c.A2 -= 1;
                                            goto L7;
                                        }
                                    }
                                    // Every path that needs splitting sets V0 to scratch+808. A
                                    // child of the frame at scratch+808 is therefore dropped
                                    // instead of split.
                                    if (c.T2 != c.V0) {
                                        Irq.Poll(c, m);
                                        goto L1;
                                    }
                                }
                                // At L6 and L7 the counter moves to the next child. When it drops
                                // below 0 the frame is finished. Unless it is the first frame, the
                                // parent's counter is restored from parent frame +28 (T2-68, read
                                // before T2 moves back 96) and decremented.
                                L6:
                                c.A2 -= 1;
                                L7:
                                if ((int)c.A2 >= 0) {
                                    c.V0 = 0x3u;
                                    Irq.Poll(c, m);
                                    goto L3;
                                }
                                // When the frame at scratch+232 itself is finished, the whole tree
                                // is done.
                                c.V0 = 0x3u;
                                c.V0 = c.T4 + 232;
                                if (c.T2 != c.V0) {
                                    c.A2 = m.ReadU8(c.T2 - 68);
                                    c.T2 -= 96;
                                    Irq.Poll(c, m);
                                    goto L6;
                                }
                                // After the tree, a pointer past the limit discards the chain by
                                // resetting the pointer to its start. Otherwise, when at least one
                                // packet was kept, the chain is spliced into the list head saved
                                // in scratch+156 the same way single packets are linked. The last
                                // packet (scratch+908) takes the head's old link.
                                c.A2 = m.ReadU32(c.T4 + 104);
                                c.V0 = m.ReadU32(c.T4 + 108);
                                c.V1 = m.ReadU32(c.T4 + 904);
                                c.V0 = c.V0 < c.A2 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    m.WriteU32(c.T4 + 104, c.V1);
                                } else {
                                    c.A0 = m.ReadU32(c.T4 + 156);
                                    if (c.A2 == c.V1) {
                                        c.A1 = c.V1 << 8;
                                    } else {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T4 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // L8 is back at polygon level. The list continues only while the
                                // pointer is below the limit. Otherwise the pointer is stored and
                                // the method moves on to the sixth list at L11.
                                L8:
                                c.T0 = m.ReadU32(c.T7 + 104);
                                c.T3 = m.ReadU32(c.T7 + 108);
                                c.V0 = c.T0 < c.T3 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    goto L10;
                                }
                                m.WriteU32(c.T7 + 104, c.T0);
                                goto L11;
                                // L9 is the direct path for small unflagged triangles, a 32-byte
                                // packet with top byte 7. It holds word 12 at +4, the screen
                                // positions at +8, +16 and +24, the adjusted word 16 at +12, and
                                // words 20 and 24 at +20 and +28.
                                L9:
                                c.T3 = m.ReadU32(c.T7 + 108);
                                c.A1 = m.ReadWordLeft(c.A1, c.T2 + 2);
                                c.V0 = m.ReadU32(c.S0 + 12);
                                m.WriteU32(c.T0 + 4, c.V0);
                                c.A2 = m.ReadU32(c.S0 + 16);
                                c.T1 = m.ReadU32(c.S0 + 20);
                                c.A3 = m.ReadU32(c.S0 + 24);
                                c.A0 = m.ReadU32(c.T7 + 924);
                                c.V1 = m.ReadU32(c.T7 + 928);
                                // This is the same word-16 adjustment as in the subdivision setup,
                                // from bits 14 and up of word 4.
                                c.V0 = (uint)((int)c.T6 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T0 + 12, c.A2);
                                m.WriteU32(c.T0 + 20, c.T1);
                                m.WriteU32(c.T0 + 28, c.A3);
                                c.V0 = m.ReadU32(c.T7 + 176);
                                c.V1 = m.ReadU32(c.T7 + 192);
                                c.A0 = m.ReadU32(c.T7 + 208);
                                m.WriteU32(c.T0 + 8, c.V0);
                                m.WriteU32(c.T0 + 16, c.V1);
                                m.WriteU32(c.T0 + 24, c.A0);
                                c.V0 = 0x0700_0000u;
                                c.A1 = c.A1 >> 8;
                                c.A1 |= c.V0;
                                c.V0 = c.T0 << 8;
                                m.WriteU32(c.T0 + 0, c.A1);
                                // This is the same budget stop as in the earlier lists: the packet
                                // is linked, then the loop ends if the limit is below its start.
                                c.V1 = c.T3 < c.T0 ? 1u : 0u;
                                m.WriteWordLeft(c.T2 + 2, c.V0);
                                if (c.V1 != 0u) {
                                    c.T0 += 32;
                                    break;
                                }
                                c.T0 += 32;
                            }
                        }
                    }
                    // L10 is where every path that finishes a triangle without stopping ends up.
                    // The loop end compares against the pointer saved in scratch+948.
                    L10:
                    c.V0 = m.ReadU32(c.T7 + 948);
                    c.S0 += 28;
                    if (c.S0 == c.V0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The write pointer kept in T0 goes back to scratch+104.
                m.WriteU32(c.T7 + 104, c.T0);
            }
            // Sixth list: count at block+14, 28-byte quad records at block+48, textured 40-byte
            // packets. Quads are drawn directly up to a size of 0x800 and otherwise split into
            // four sub-quads.
            L11:
            c.V1 = m.ReadU16(c.S2 + 14);
            c.T9 = m.ReadU32(c.S2 + 48);
            if (c.V1 == 0u) {
                c.T8 = 0x1F80_0000u;
            } else {
                c.T8 = 0x1F80_0000u;
                // Scratch+916 gets 0x800, the size limit for sub-quads, and scratch+948 the end
                // pointer.
                c.V0 = 0x800u;
                m.WriteU16(c.T8 + 916, (ushort)c.V0);
                c.T0 = m.ReadU32(c.T8 + 104);
                c.V0 = c.V1 << 3;
                c.V0 -= c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.T9 + c.V0;
                m.WriteU32(c.T8 + 948, c.V0);
                // Fetching, rebuilding four records and the two area tests match the second list.
                while (true) {
                    c.V1 = m.ReadU32(c.T8 + 112);
                    c.V0 = m.ReadU32(c.T9 + 0);
                    c.S0 = m.ReadU32(c.T9 + 4);
                    c.T7 = c.V0 << 4;
                    c.T7 &= 0xFF0u;
                    c.T7 += c.V1;
                    c.T6 = (uint)((int)c.V0 >> 4);
                    c.T6 &= 0xFF0u;
                    c.T6 += c.V1;
                    c.T5 = (uint)((int)c.V0 >> 12);
                    c.T5 &= 0xFF0u;
                    c.T5 += c.V1;
                    c.T4 = (uint)((int)c.V0 >> 20);
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.A0 = m.ReadU32(c.T7 + 4);
                    c.A1 = m.ReadU32(c.T6 + 4);
                    c.T1 = m.ReadU32(c.T5 + 4);
                    c.T2 = m.ReadU32(c.T4 + 4);
                    m.WriteU32(c.T8 + 232, c.T7);
                    m.WriteU32(c.T8 + 328, c.T6);
                    m.WriteU32(c.T8 + 424, c.T5);
                    m.WriteU32(c.T8 + 520, c.T4);
                    m.WriteWordLeft(c.T8 + 173, c.A0);
                    m.WriteU8(c.T8 + 183, (byte)c.A0);
                    m.WriteWordLeft(c.T8 + 189, c.A1);
                    m.WriteU8(c.T8 + 199, (byte)c.A1);
                    m.WriteWordLeft(c.T8 + 205, c.T1);
                    m.WriteU8(c.T8 + 215, (byte)c.T1);
                    m.WriteWordLeft(c.T8 + 221, c.T2);
                    m.WriteU8(c.T8 + 231, (byte)c.T2);
                    c.V1 = c.A0 & c.A1;
                    c.V0 = c.T1 & c.T2;
                    c.V0 = c.V1 & c.V0;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        c.V1 = c.A0 | c.A1;
                        c.V0 = c.T1 | c.T2;
                        c.T3 = c.V1 | c.V0;
                        c.V0 = m.ReadU32(c.T7 + 8);
                        c.V1 = m.ReadU32(c.T6 + 8);
                        c.A2 = m.ReadU32(c.T5 + 8);
                        c.A3 = m.ReadU32(c.T4 + 8);
                        Gte.Write(12, c.V1);
                        Gte.Write(13, c.A2);
                        Gte.Write(14, c.V0);
                        m.WriteU32(c.T8 + 176, c.V0);
                        m.WriteU32(c.T8 + 192, c.V1);
                        Gte.Execute(0x4B40_0006u);
                        c.V1 = m.ReadU32(c.T8 + 152);
                        c.V0 = c.S0 & 1u;
                        c.At = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A0;
                        } else {
                            c.A0 = c.A0;
                            c.A0 = c.A1;
                        }
                        c.At = (int)c.A0 < (int)c.T1 ? 1u : 0u;
                        if (c.At == c.V0) {
                            c.A0 = c.T1;
                        }
                        // T1 takes the negated first area. A2 receives the second area after the
                        // depth choice.
                        c.T1 = Gte.Read(24);
                        Gte.Write(15, c.A3);
                        c.T1 = 0u - c.T1;
                        m.WriteU32(c.T8 + 208, c.A2);
                        m.WriteU32(c.T8 + 224, c.A3);
                        Gte.Execute(0x4B40_0006u);
                        c.At = (int)c.A0 < (int)c.T2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T2 >> 16);
                        }
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T8 + 100);
                        c.T2 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T2 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T2 = c.V0 + c.A0;
                        c.V0 = c.S0 << 1;
                        c.V0 &= 0x3Cu;
                        c.T2 += c.V0;
                        c.T2 -= 0x20;
                        // The cull uses the two areas exactly as in the second list.
                        c.A2 = Gte.Read(24);
                        c.A3 = c.T3 & 0x20u;
                        c.T3 = c.A3 - 0x20;
                        c.V0 = c.T1 | c.A2;
                        c.V0 |= c.A3;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T8 + 920);
                            c.A1 = c.T1 - 1;
                            c.A0 = c.A2 - 1;
                            if ((int)c.V0 >= 0) {
                                c.V1 = c.A1 & c.A0;
                            } else {
                                c.V1 = c.A1 & c.A0;
                                c.V1 = ~(c.A1 | c.A0);
                            }
                            c.V1 &= c.T3;
                            if ((int)c.V1 >= 0) {
                                // T1 becomes the second area minus the first, taken as a
                                // magnitude. Example: areas 700 and -900 give |-900 - 700| = 1600,
                                // which is below 0x801, so the quad is drawn directly.
                                c.T1 += c.A2;
                                if ((int)c.T1 < 0) {
                                    c.T1 = 0u - c.T1;
                                }
                                c.V0 = m.ReadU32(c.T7 + 0);
                                c.V1 = m.ReadU32(c.T6 + 0);
                                c.A0 = m.ReadU32(c.T5 + 0);
                                c.A1 = m.ReadU32(c.T4 + 0);
                                m.WriteU32(c.T8 + 168, c.V0);
                                m.WriteU32(c.T8 + 184, c.V1);
                                m.WriteU32(c.T8 + 200, c.A0);
                                if (c.A3 != 0u) {
                                    m.WriteU32(c.T8 + 216, c.A1);
                                } else {
                                    m.WriteU32(c.T8 + 216, c.A1);
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T8 + 921);
                                    c.V0 = c.S0 & c.V0;
                                    // A quad with no error bit emits the extra 40-byte packet if
                                    // enabled, then jumps to L19 when the size is at most 0x800.
                                    // Error quads and larger ones fall through to subdivision.
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                    } else {
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                        c.V1 = m.ReadU32(c.T8 + 116);
                                        c.A0 = m.ReadU32(c.T9 + 8);
                                        c.V0 = c.S0 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A3 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 18;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.T0 + 12, (ushort)c.A3);
                                        m.WriteU16(c.T0 + 20, (ushort)c.A2);
                                        m.WriteU16(c.T0 + 36, (ushort)c.A1);
                                        m.WriteU16(c.T0 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T8 + 176);
                                        c.V1 = m.ReadU32(c.T8 + 192);
                                        c.A2 = m.ReadU32(c.T8 + 208);
                                        c.A3 = m.ReadU32(c.T8 + 224);
                                        m.WriteU32(c.T0 + 8, c.V0);
                                        m.WriteU32(c.T0 + 16, c.V1);
                                        m.WriteU32(c.T0 + 32, c.A2);
                                        m.WriteU32(c.T0 + 24, c.A3);
                                        c.V0 = m.ReadU32(c.T8 + 936);
                                        c.V1 = (uint)(short)m.ReadU16(c.T8 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T8 + 942);
                                        m.WriteU32(c.T0 + 4, c.V0);
                                        m.WriteU16(c.T0 + 14, (ushort)c.V1);
                                        m.WriteU16(c.T0 + 22, (ushort)c.A0);
                                        c.S4 = 0x9u;
                                        m.WriteU8(c.T0 + 3, (byte)c.S4);
                                        c.V0 = c.T0 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                        m.WriteWordLeft(c.T2 + 2, c.V0);
                                        m.WriteWordLeft(c.T0 + 2, c.V1);
                                        c.T0 += 40;
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                    }
                                    if (c.V0 != 0u) {
                                        goto L19;
                                    }
                                }
                                // Quad subdivision setup mirrors the triangle case. Word 24
                                // supplies two halves: its low half goes to v2's record +6
                                // (scratch+206) and its high half to v3's (scratch+222).
                                m.WriteU32(c.T8 + 104, c.T0);
                                m.WriteU32(c.T8 + 156, c.T2);
                                c.V0 = m.ReadU32(c.T9 + 12);
                                m.WriteU32(c.T8 + 160, c.V0);
                                c.A2 = m.ReadU32(c.T9 + 16);
                                c.T1 = m.ReadU32(c.T9 + 20);
                                c.A3 = m.ReadU32(c.T9 + 24);
                                c.A0 = m.ReadU32(c.T8 + 924);
                                c.V1 = m.ReadU32(c.T8 + 928);
                                c.V0 = (uint)((int)c.S0 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T8 + 164, c.T1);
                                m.WriteWordLeft(c.T8 + 165, c.A2);
                                // V0 takes word 24's high half, v3's two bytes.
                                c.V0 = c.A3 >> 16;
                                m.WriteU16(c.T8 + 174, (ushort)c.A2);
                                m.WriteU16(c.T8 + 190, (ushort)c.T1);
                                m.WriteU16(c.T8 + 206, (ushort)c.A3);
                                m.WriteU16(c.T8 + 222, (ushort)c.V0);
                                // There are four rebuilt records here, so the pointer loop fills
                                // frame +0 to +12 and ends at scratch+248.
                                c.A2 = 0x1F80_0000u;
                                c.A2 |= 168;
                                c.T6 = 0x1F80_0000u;
                                c.A3 = m.ReadU32(c.T6 + 104);
                                c.T5 = c.T6;
                                c.T5 |= 232;
                                c.A1 = c.T6;
                                c.A1 |= 232;
                                c.T0 = c.T6;
                                c.T0 |= 248;
                                c.V1 = c.T6;
                                c.V1 |= 183;
                                while (true) {
                                    c.A0 = m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 0x20u;
                                    if (c.V0 == 0u) {
                                        c.A1 += 4;
                                    } else {
                                        c.A1 += 4;
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(0x4A18_0001u);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        if ((int)c.V0 < 0) {
                                            c.A0 &= 0x1Fu;
                                        } else {
                                            c.A0 &= 0x1Fu;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 += 16;
                                    if (c.A1 == c.T0) {
                                        break;
                                    }
                                    c.A2 += 16;
                                    Irq.Poll(c, m);
                                }
                                c.A2 += 16;
                                m.WriteU32(c.T6 + 904, c.A3);
                                m.WriteU32(c.T6 + 908, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T6 + 914, c.A3);
                                // The word at scratch+912 gets 9 in its top byte, which matches
                                // the 40-byte sub-quad packets.
                                c.S4 = 0x9u;
                                m.WriteU8(c.T6 + 915, (byte)c.S4);
                                // L12 splits one quad frame. The edge midpoints go to frame +32
                                // (corners 0 and 1), +48 (1 and 2), +64 (2 and 3) and +80 (3 and
                                // 0), and the centre, a quarter of the sum of all four corners,
                                // goes to frame +16. Example: x values 10, 20, 30, 40 give
                                // midpoints 15, 25, 35, 25 and centre (30 + 70) >> 2 = 25.
                                L12:
                                c.T4 = c.T5 + 16;
                                c.T0 = m.ReadU32(c.T5 + 0);
                                c.T1 = m.ReadU32(c.T5 + 4);
                                c.T2 = m.ReadU32(c.T5 + 8);
                                c.T3 = m.ReadU32(c.T5 + 12);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 0);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 0);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 0);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 16, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 0);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 32, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 48, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 64, (ushort)c.V0);
                                // The centre reuses the two pair sums A3 (corners 0 and 1) and V1
                                // (corners 2 and 3) and shifts their total right by 2.
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T5 + 16, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 2);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 2);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 18, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 2);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 34, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 50, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 66, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 2, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 4);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 4);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 20, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 4);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 36, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 52, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 68, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 4, (ushort)c.V0);
                                // The centre is transformed first. The loop below then projects
                                // and flags all five records from frame +16 to +95.
                                Gte.LoadWord(0, m.ReadU32(c.T4 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T4 + 4));
                                c.T7 = c.T4 + 80;
                                Gte.Execute(0x4A18_0001u);
                                c.A2 = m.ReadU8(c.T0 + 6);
                                c.V1 = m.ReadU8(c.T1 + 6);
                                c.A1 = m.ReadU8(c.T2 + 6);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 22, (byte)c.V0);
                                c.A0 = m.ReadU8(c.T3 + 6);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 38, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 54, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 70, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 6, (byte)c.V0);
                                c.A2 = m.ReadU8(c.T0 + 7);
                                c.V1 = m.ReadU8(c.T1 + 7);
                                c.A1 = m.ReadU8(c.T2 + 7);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 23, (byte)c.V0);
                                c.A0 = m.ReadU8(c.T3 + 7);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 39, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 55, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 71, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 7, (byte)c.V0);
                                c.T0 = m.ReadU16(c.T6 + 98);
                                c.V0 = m.ReadU16(c.T6 + 94);
                                c.V1 = m.ReadU16(c.T6 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 -= 1;
                                // This is the same pipelined outcode loop as for triangles, ending
                                // when T4 reaches frame +96.
                                while (true) {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T4 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T4 + 20));
                                    m.WriteU32(c.T4 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(0x4A18_0001u);
                                    c.A0 = (int)c.V0 < (int)c.T0 ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T4 + 10);
                                    if ((int)c.V0 < 0) {
                                        c.A0 |= 0x2u;
                                    }
                                    c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x8u;
                                    }
                                    c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x20u;
                                    }
                                    c.T4 += 16;
                                    if (c.T4 == c.T7) {
                                        break;
                                    }
                                    m.WriteU8(c.T4 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T4 - 1, (byte)c.A0);
                                // For quad edge slivers, T1 runs from 3 to 0 and V1 is the
                                // previous corner masked with 3. So corner 0 pairs with corner 3
                                // through the midpoint at frame +80.
                                c.A1 = m.ReadU32(c.T6 + 104);
                                c.T7 = m.ReadU32(c.T6 + 160);
                                c.T4 = m.ReadWordLeft(c.T4, c.T6 + 165);
                                c.T3 = m.ReadU32(c.T6 + 164);
                                c.S0 = 0x7900_0000u;
                                // Adding 0xF800_0000 to word 12 lowers its top byte by 8 (mod
                                // 256). The slivers are three-vertex packets, and they carry that
                                // changed word at +4.
                                c.V0 = 0xF800_0000u;
                                c.T7 += c.V0;
                                c.T1 = 3u;
                                c.T2 = c.T5 + 12;
                                c.V1 = c.T1 - 1;
                                // V1 wraps through & 3, so T1 = 0 selects corner 3 and midpoint
                                // index 3 instead of going negative.
                                while (true) {
                                    c.V1 &= 3u;
                                    c.V0 = c.V1 << 4;
                                    c.V0 += 32;
                                    c.T0 = c.T5 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.T5 + c.V1;
                                    c.A2 = m.ReadU32(c.T2);
                                    c.A3 = m.ReadU32(c.V1);
                                    c.V1 = m.ReadU8(c.T0 + 15);
                                    c.V0 = m.ReadU8(c.A2 + 15);
                                    c.A0 = m.ReadU8(c.A3 + 15);
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V1 = c.A1 + 32;
                                    } else {
                                        c.V1 = c.A1 + 32;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 16, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.T4 = m.ReadWordRight(c.T4, c.A2 + 6);
                                        c.T3 = m.ReadWordRight(c.T3, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T4);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 20, c.T3);
                                        c.V1 -= c.S0;
                                        m.WriteU32(c.A1 + 28, c.V0);
                                        m.WriteU32(c.A1 + 0, c.V1);
                                        c.V0 = Gte.Read(24);
                                        m.WriteU32(c.A1 + 24, Gte.StoreWord(14));
                                        if (c.V0 == 0u) {
                                            m.WriteU32(c.A1 + 4, c.T7);
                                        } else {
                                            m.WriteU32(c.A1 + 4, c.T7);
                                            m.WriteU32(c.T6 + 908, c.A1);
                                            c.A1 += 32;
                                        }
                                    }
                                    c.T2 -= 4;
                                    c.T1 -= 1;
                                    m.WriteU32(c.T6 + 104, c.A1);
                                    if ((int)c.T1 < 0) {
                                        break;
                                    }
                                    c.V1 = c.T1 - 1;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.T1 - 1;
                                // This is the same reset to the chain start as for triangles when
                                // the slivers pass the limit.
                                c.V1 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.A0 = m.ReadU32(c.T6 + 904);
                                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                                if (c.V0 == 0u) {
                                    c.A3 = 0x3u;
                                    goto L14;
                                }
                                c.A3 = 0x3u;
                                m.WriteU32(c.T6 + 104, c.A0);
                                goto L18;
                                // L13 and the stores after the parity test both write the child's
                                // four corners into the new frame. The cyclic order is the same,
                                // but the starting point depends on the child index. Even children
                                // start at the corner, odd ones at the previous edge's midpoint.
                                L13:
                                m.WriteU32(c.T5 + 0, c.T1);
                                m.WriteU32(c.T5 + 4, c.T2);
                                m.WriteU32(c.T5 + 8, c.T3);
                                m.WriteU32(c.T5 + 12, c.T0);
                                Irq.Poll(c, m);
                                goto L12;
                                // L14 and L15 pick child A3, counting down from 3 to 0. The
                                // sub-quad is made of the midpoint of edge k (frame +32 + 16k),
                                // corner k, the centre (frame +16) and the midpoint of edge (k -
                                // 1) & 3.
                                L14:
                                c.V0 = c.A3 - 1;
                                L15:
                                c.A0 = c.V0 & 3u;
                                c.V1 = c.A3 << 2;
                                c.V1 = c.T5 + c.V1;
                                c.V0 = c.A3 << 4;
                                c.V0 += 32;
                                c.T2 = c.T5 + c.V0;
                                c.T3 = c.T5 + 16;
                                c.V0 = c.A0 << 4;
                                c.V0 += 32;
                                c.T0 = c.T5 + c.V0;
                                c.T1 = m.ReadU32(c.V1);
                                c.A1 = m.ReadU8(c.T2 + 15);
                                c.V1 = m.ReadU8(c.T3 + 15);
                                c.A2 = m.ReadU8(c.T1 + 15);
                                c.A0 = m.ReadU8(c.T0 + 15);
                                c.V0 = c.A2 & c.A1;
                                c.V0 &= c.V1;
                                c.V0 &= c.A0;
                                c.V0 &= 0x1Fu;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A2 | c.A1;
                                } else {
                                    c.V0 = c.A2 | c.A1;
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.T6 + 808;
                                    } else {
                                        // The sub-quad packet is 40 bytes. The first area test
                                        // uses the edge-k midpoint, the corner and the centre.
                                        // Reloading SXY0 with the previous midpoint gives the
                                        // second test. Screen positions land at +8 (corner), +16
                                        // (edge-k midpoint), +24 (previous midpoint) and +32
                                        // (centre).
                                        c.V0 = c.T6 + 808;
                                        c.A2 = m.ReadU32(c.T6 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                        m.WriteU32(c.A2 + 16, Gte.StoreWord(12));
                                        m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.V1 = m.ReadU32(c.T6 + 160);
                                        // The header chains 40 bytes on with 0x7700_0000, which
                                        // gives top byte 9 for a buffer address with top byte
                                        // 0x80.
                                        c.V0 = c.A2 + 40;
                                        c.A0 = 0x7700_0000u;
                                        c.V0 = c.V0 - c.A0;
                                        m.WriteU32(c.A2 + 0, c.V0);
                                        m.WriteU32(c.A2 + 4, c.V1);
                                        // T4 takes the size limit from scratch+916 for the test
                                        // below.
                                        c.T4 = m.ReadU16(c.T6 + 916);
                                        c.A1 = Gte.Read(24);
                                        Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                        c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165);
                                        c.V1 = m.ReadU32(c.T6 + 164);
                                        Gte.Execute(0x4B40_0006u);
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
                                        // The size is the absolute difference of the two area
                                        // results, compared with the limit as for triangles.
                                        c.V0 = c.A1 - c.V0;
                                        if ((int)c.V0 >= 0) {
                                            m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                        } else {
                                            m.WriteU32(c.A2 + 32, Gte.StoreWord(14));
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = c.T4 < c.V0 ? 1u : 0u;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.T6 + 808;
                                        } else {
                                            c.V0 = c.T6 + 808;
                                            m.WriteU32(c.T6 + 908, c.A2);
                                            c.A2 += 40;
                                            m.WriteU32(c.T6 + 104, c.A2);
                                            c.A3 -= 1;
                                            goto L17;
                                        }
                                    }
                                    // The child counter is saved as a whole byte at frame +28,
                                    // inside the centre record's +12 word, which this list does
                                    // not otherwise use.
                                    if (c.T5 == c.V0) {
                                        c.A0 = c.A3 & 1u;
                                    } else {
                                        c.A0 = c.A3 & 1u;
                                        m.WriteU8(c.T5 + 28, (byte)c.A3);
                                        if (c.A0 == 0u) {
                                            c.T5 += 96;
                                            Irq.Poll(c, m);
                                            goto L13;
                                        }
                                        c.T5 += 96;
                                        m.WriteU32(c.T5 + 0, c.T0);
                                        m.WriteU32(c.T5 + 4, c.T1);
                                        m.WriteU32(c.T5 + 8, c.T2);
                                        m.WriteU32(c.T5 + 12, c.T3);
                                        Irq.Poll(c, m);
                                        goto L12;
                                    }
                                }
                                // L16 and L17 walk the children downwards. A finished frame pops
                                // to its parent, reading the parent's counter from T5-68 (parent
                                // +28) before T5 moves back 96.
                                L16:
                                c.A3 -= 1;
                                L17:
                                if ((int)c.A3 >= 0) {
                                    c.V0 = c.A3 - 1;
                                    Irq.Poll(c, m);
                                    goto L15;
                                }
                                c.V0 = c.A3 - 1;
                                c.V0 = c.T6 + 232;
                                if (c.T5 != c.V0) {
                                    c.A3 = m.ReadU8(c.T5 - 68);
                                    c.T5 -= 96;
                                    Irq.Poll(c, m);
                                    goto L16;
                                }
                                // The chain is committed or discarded exactly as in the fifth
                                // list, using scratch+904, +908 and +156.
                                c.A2 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.V1 = m.ReadU32(c.T6 + 904);
                                c.V0 = c.V0 < c.A2 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    m.WriteU32(c.T6 + 104, c.V1);
                                } else {
                                    c.A0 = m.ReadU32(c.T6 + 156);
                                    if (c.A2 == c.V1) {
                                        c.A1 = c.V1 << 8;
                                    } else {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T6 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // L18 continues with the next quad while the pointer is below the
                                // limit, and otherwise jumps to the seventh list at L21.
                                L18:
                                c.T0 = m.ReadU32(c.T8 + 104);
                                c.T3 = m.ReadU32(c.T8 + 108);
                                c.V0 = c.T0 < c.T3 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    goto L20;
                                }
                                m.WriteU32(c.T8 + 104, c.T0);
                                goto L21;
                                // L19 is the direct 40-byte quad packet with top byte 9. Packet
                                // +36 gets word 24 whole, so its low half is v2's. The
                                // left-aligned store at +29 copies word 24's high half into bytes
                                // +28 and +29 for v3.
                                L19:
                                c.T3 = m.ReadU32(c.T8 + 108);
                                c.A1 = m.ReadWordLeft(c.A1, c.T2 + 2);
                                c.V0 = m.ReadU32(c.T9 + 12);
                                m.WriteU32(c.T0 + 4, c.V0);
                                c.A2 = m.ReadU32(c.T9 + 16);
                                c.T1 = m.ReadU32(c.T9 + 20);
                                c.A3 = m.ReadU32(c.T9 + 24);
                                c.A0 = m.ReadU32(c.T8 + 924);
                                c.V1 = m.ReadU32(c.T8 + 928);
                                c.V0 = (uint)((int)c.S0 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T0 + 12, c.A2);
                                m.WriteU32(c.T0 + 20, c.T1);
                                m.WriteU32(c.T0 + 36, c.A3);
                                // Bytes +28 and +29 take the high half of A3, matching v3's
                                // position at +24.
                                m.WriteWordLeft(c.T0 + 29, c.A3);
                                c.V0 = m.ReadU32(c.T8 + 176);
                                c.V1 = m.ReadU32(c.T8 + 192);
                                c.A2 = m.ReadU32(c.T8 + 208);
                                c.A3 = m.ReadU32(c.T8 + 224);
                                m.WriteU32(c.T0 + 8, c.V0);
                                m.WriteU32(c.T0 + 16, c.V1);
                                m.WriteU32(c.T0 + 32, c.A2);
                                m.WriteU32(c.T0 + 24, c.A3);
                                c.V0 = 0x0900_0000u;
                                c.A1 = c.A1 >> 8;
                                c.A1 |= c.V0;
                                c.V0 = c.T0 << 8;
                                m.WriteU32(c.T0 + 0, c.A1);
                                c.V1 = c.T3 < c.T0 ? 1u : 0u;
                                m.WriteWordLeft(c.T2 + 2, c.V0);
                                if (c.V1 != 0u) {
                                    c.T0 += 40;
                                    break;
                                }
                                c.T0 += 40;
                            }
                        }
                    }
                    // L20 is the loop end, which reads the end pointer from scratch+948.
                    L20:
                    c.V0 = m.ReadU32(c.T8 + 948);
                    c.T9 += 28;
                    if (c.T9 == c.V0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.T8 + 104, c.T0);
            }
            // Seventh list: count at block+16, 36-byte triangle records at block+52, textured
            // 40-byte packets. In these packets the +12 word of each vertex record sits beside its
            // position, and the size limit is 0x480.
            L21:
            c.V1 = m.ReadU16(c.S2 + 16);
            c.T8 = m.ReadU32(c.S2 + 52);
            if (c.V1 == 0u) {
                c.T7 = 0x1F80_0000u;
            } else {
                c.T7 = 0x1F80_0000u;
                c.V0 = 0x480u;
                m.WriteU16(c.T7 + 916, (ushort)c.V0);
                c.A3 = m.ReadU32(c.T7 + 104);
                c.V0 = c.V1 << 3;
                c.V0 += c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.T8 + c.V0;
                m.WriteU32(c.T7 + 948, c.V0);
                // ((count << 3) + count) << 2 gave count*36 for the end pointer saved in
                // scratch+948.
                while (true) {
                    c.V1 = m.ReadU32(c.T7 + 112);
                    c.V0 = m.ReadU32(c.T8 + 0);
                    c.T6 = m.ReadU32(c.T8 + 4);
                    c.T4 = c.V0 << 4;
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.T3 = (uint)((int)c.V0 >> 4);
                    c.T3 &= 0xFF0u;
                    c.T3 += c.V1;
                    c.T1 = (uint)((int)c.V0 >> 12);
                    c.T1 &= 0xFF0u;
                    c.T1 += c.V1;
                    c.A1 = m.ReadU32(c.T4 + 4);
                    c.A2 = m.ReadU32(c.T3 + 4);
                    c.T0 = m.ReadU32(c.T1 + 4);
                    m.WriteU32(c.T7 + 232, c.T4);
                    m.WriteU32(c.T7 + 236, c.T3);
                    m.WriteU32(c.T7 + 240, c.T1);
                    m.WriteWordLeft(c.T7 + 173, c.A1);
                    m.WriteU8(c.T7 + 183, (byte)c.A1);
                    m.WriteWordLeft(c.T7 + 189, c.A2);
                    m.WriteU8(c.T7 + 199, (byte)c.A2);
                    m.WriteWordLeft(c.T7 + 205, c.T0);
                    m.WriteU8(c.T7 + 215, (byte)c.T0);
                    c.V0 = c.A1 & c.A2;
                    c.V0 &= c.T0;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        c.V0 = m.ReadU32(c.T4 + 8);
                        c.V1 = m.ReadU32(c.T3 + 8);
                        c.A0 = m.ReadU32(c.T1 + 8);
                        Gte.Write(12, c.V0);
                        Gte.Write(13, c.A0);
                        Gte.Write(14, c.V1);
                        c.T5 = c.A1 | c.A2;
                        c.T5 |= c.T0;
                        Gte.Execute(0x4B40_0006u);
                        m.WriteU32(c.T7 + 176, c.V0);
                        m.WriteU32(c.T7 + 192, c.V1);
                        m.WriteU32(c.T7 + 208, c.A0);
                        c.V1 = m.ReadU32(c.T7 + 152);
                        c.V0 = c.T6 & 1u;
                        c.At = (int)c.A1 < (int)c.A2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A1;
                        } else {
                            c.A0 = c.A1;
                            c.A0 = c.A2;
                        }
                        c.At = (int)c.A0 < (int)c.T0 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T0 >> 16);
                        }
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T7 + 100);
                        c.T2 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T2 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T2 = c.V0 + c.A0;
                        c.V0 = c.T6 << 1;
                        c.V0 &= 0x3Cu;
                        c.T2 += c.V0;
                        c.T2 -= 0x20;
                        c.T0 = Gte.Read(24);
                        c.A1 = c.T5 & 0x20u;
                        c.A0 = c.A1 - 0x20;
                        c.V0 = c.T0 | c.A1;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T7 + 920);
                            c.V1 = c.T0 - 1;
                            if ((int)c.V0 < 0) {
                                c.V1 = 0u - c.V1;
                            }
                            c.V1 &= c.A0;
                            if ((int)c.V1 >= 0) {
                                c.V0 = m.ReadU32(c.T4 + 0);
                                c.V1 = m.ReadU32(c.T3 + 0);
                                c.A0 = m.ReadU32(c.T1 + 0);
                                m.WriteU32(c.T7 + 168, c.V0);
                                m.WriteU32(c.T7 + 184, c.V1);
                                // T0 becomes the absolute area for the direct-draw test, as in the
                                // fifth list.
                                if ((int)c.T0 >= 0) {
                                    m.WriteU32(c.T7 + 200, c.A0);
                                } else {
                                    m.WriteU32(c.T7 + 200, c.A0);
                                    c.T0 = 0u - c.T0;
                                }
                                if (c.A1 == 0u) {
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T7 + 921);
                                    c.V0 = c.T6 & c.V0;
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = (int)c.T0 < 0x481 ? 1u : 0u;
                                    } else {
                                        c.V0 = (int)c.T0 < 0x481 ? 1u : 0u;
                                        c.V1 = m.ReadU32(c.T7 + 116);
                                        c.A0 = m.ReadU32(c.T8 + 8);
                                        c.V0 = c.T6 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.A3 + 12, (ushort)c.A2);
                                        m.WriteU16(c.A3 + 20, (ushort)c.A1);
                                        m.WriteU16(c.A3 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T7 + 176);
                                        c.V1 = m.ReadU32(c.T7 + 192);
                                        c.A0 = m.ReadU32(c.T7 + 208);
                                        m.WriteU32(c.A3 + 8, c.V0);
                                        m.WriteU32(c.A3 + 16, c.V1);
                                        m.WriteU32(c.A3 + 24, c.A0);
                                        c.V0 = m.ReadU32(c.T7 + 932);
                                        c.V1 = (uint)(short)m.ReadU16(c.T7 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T7 + 942);
                                        m.WriteU32(c.A3 + 4, c.V0);
                                        m.WriteU16(c.A3 + 14, (ushort)c.V1);
                                        m.WriteU16(c.A3 + 22, (ushort)c.A0);
                                        c.S4 = 0x7u;
                                        m.WriteU8(c.A3 + 3, (byte)c.S4);
                                        c.V0 = c.A3 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                        m.WriteWordLeft(c.T2 + 2, c.V0);
                                        m.WriteWordLeft(c.A3 + 2, c.V1);
                                        c.A3 += 32;
                                        c.V0 = (int)c.T0 < 0x481 ? 1u : 0u;
                                    }
                                    if (c.V0 != 0u) {
                                        goto L31;
                                    }
                                }
                                // The subdivision setup matches the fifth list.
                                m.WriteU32(c.T7 + 104, c.A3);
                                m.WriteU32(c.T7 + 156, c.T2);
                                c.A0 = m.ReadU32(c.T8 + 12);
                                m.WriteU32(c.T7 + 160, c.A0);
                                // Here the per-vertex halves come from words 24, 28 and 32, and
                                // word 24 takes the adjustment.
                                c.A2 = m.ReadU32(c.T8 + 24);
                                c.T1 = m.ReadU32(c.T8 + 28);
                                c.T0 = m.ReadU32(c.T8 + 32);
                                m.WriteU16(c.T7 + 174, (ushort)c.A2);
                                m.WriteU16(c.T7 + 190, (ushort)c.T1);
                                m.WriteU16(c.T7 + 206, (ushort)c.T0);
                                c.A0 = m.ReadU32(c.T7 + 924);
                                c.V1 = m.ReadU32(c.T7 + 928);
                                c.V0 = (uint)((int)c.T6 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T7 + 164, c.T1);
                                // The high halves go to scratch+164 and +166 for the sub-packets,
                                // as in the fifth list.
                                m.WriteWordLeft(c.T7 + 165, c.A2);
                                m.WriteU32(c.T7 + 176, Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 208, Gte.StoreWord(13));
                                m.WriteU32(c.T7 + 192, Gte.StoreWord(14));
                                c.A2 = 0x1F80_0000u;
                                c.A2 |= 168;
                                c.T5 = 0x1F80_0000u;
                                c.A3 = m.ReadU32(c.T5 + 104);
                                c.T2 = c.T5;
                                c.T2 |= 232;
                                c.A1 = c.T5;
                                c.A1 |= 232;
                                c.T0 = c.T5;
                                c.T0 |= 244;
                                c.V1 = c.T5;
                                c.V1 |= 183;
                                // The records are re-projected under the identity matrix, as in
                                // the fifth list.
                                while (true) {
                                    c.A0 = m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 0x20u;
                                    if (c.V0 == 0u) {
                                        c.A1 += 4;
                                    } else {
                                        c.A1 += 4;
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(0x4A18_0001u);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        if ((int)c.V0 < 0) {
                                            c.A0 &= 0x1Fu;
                                        } else {
                                            c.A0 &= 0x1Fu;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 += 16;
                                    if (c.A1 == c.T0) {
                                        break;
                                    }
                                    c.A2 += 16;
                                    Irq.Poll(c, m);
                                }
                                c.A2 += 16;
                                m.WriteU32(c.T5 + 904, c.A3);
                                m.WriteU32(c.T5 + 908, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T5 + 914, c.A3);
                                // The word at scratch+912 gets top byte 9 here.
                                c.S4 = 0x9u;
                                m.WriteU8(c.T5 + 915, (byte)c.S4);
                                // L22 uses the same midpoint step as L0, plus an average of each
                                // corner's +12 word. Both words are masked with 0x00FE_FEFE so
                                // each byte is even and the top byte is clear, and the sum is then
                                // halved. This gives a per-byte average with a zero top byte.
                                // Example: 0x00FF_8040 and 0x0020_4080 give 0x008F_6060.
                                L22:
                                c.T1 = c.T2 + 16;
                                c.A2 = m.ReadU32(c.T2 + 0);
                                c.A3 = m.ReadU32(c.T2 + 4);
                                c.T0 = m.ReadU32(c.T2 + 8);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 0);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 0);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 0);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36, (ushort)c.V0);
                                // The mask is rebuilt in At before each use.
                                c.A1 = m.ReadU32(c.A2 + 12);
                                c.V1 = m.ReadU32(c.A3 + 12);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.A1 &= c.At;
                                c.A0 = m.ReadU32(c.T0 + 12);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.V1 &= c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 12, c.V0);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.A0 &= c.At;
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 28, c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 44, c.V0);
                                Gte.LoadWord(0, m.ReadU32(c.T1 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T1 + 4));
                                c.T3 = c.T1 + 48;
                                Gte.Execute(0x4A18_0001u);
                                c.A1 = m.ReadU8(c.A2 + 6);
                                c.V1 = m.ReadU8(c.A3 + 6);
                                c.A0 = m.ReadU8(c.T0 + 6);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38, (byte)c.V0);
                                c.A1 = m.ReadU8(c.A2 + 7);
                                c.V1 = m.ReadU8(c.A3 + 7);
                                c.A0 = m.ReadU8(c.T0 + 7);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39, (byte)c.V0);
                                // This is the same outcode loop over the three midpoints as in the
                                // fifth list.
                                c.T0 = m.ReadU16(c.T5 + 98);
                                c.V0 = m.ReadU16(c.T5 + 94);
                                c.V1 = m.ReadU16(c.T5 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 -= 1;
                                while (true) {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T1 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T1 + 20));
                                    m.WriteU32(c.T1 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(0x4A18_0001u);
                                    c.A0 = (int)c.V0 < (int)c.T0 ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10);
                                    if ((int)c.V0 < 0) {
                                        c.A0 |= 0x2u;
                                    }
                                    c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x8u;
                                    }
                                    c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x20u;
                                    }
                                    c.T1 += 16;
                                    if (c.T1 == c.T3) {
                                        break;
                                    }
                                    m.WriteU8(c.T1 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T5 + 104);
                                // T9 is the top byte of the word at scratch+160, read from
                                // scratch+163. It is written into byte +7 of each kept sliver,
                                // replacing the top byte of the copied +4 word.
                                c.T9 = m.ReadU8(c.T5 + 163);
                                c.T6 = m.ReadWordLeft(c.T6, c.T5 + 165);
                                c.T4 = m.ReadU32(c.T5 + 164);
                                c.S0 = 0x7700_0000u;
                                c.T1 = 2u;
                                c.T3 = c.T2 + 8;
                                // Slivers here are 40 bytes (header offset 0x7700_0000). Packet
                                // +4, +16 and +28 take the +12 words of corner T1, the midpoint
                                // and corner V1. The screen positions go to +8, +20 and +32, and
                                // the per-vertex halves to +12, +24 and +36.
                                while (true) {
                                    if (c.T1 != 0u) {
                                        c.V1 = c.T1 - 1;
                                    } else {
                                        c.V1 = c.T1 - 1;
                                        c.V1 = 2u;
                                    }
                                    c.V0 = c.V1 << 4;
                                    c.V0 += 16;
                                    c.T0 = c.T2 + c.V0;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = m.ReadU8(c.T0 + 15);
                                    c.V0 = m.ReadU8(c.A2 + 15);
                                    c.A0 = m.ReadU8(c.A3 + 15);
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    // A zero-area sliver is not kept. Its +12 words are copied
                                    // only on the kept path.
                                    if (c.V0 != 0u) {
                                        c.V1 = c.A1 + 40;
                                    } else {
                                        c.V1 = c.A1 + 40;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.T6 = m.ReadWordRight(c.T6, c.A2 + 6);
                                        c.T4 = m.ReadWordRight(c.T4, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T6);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 24, c.T4);
                                        c.V1 -= c.S0;
                                        m.WriteU32(c.A1 + 36, c.V0);
                                        m.WriteU32(c.A1 + 0, c.V1);
                                        // The area is read after the packet's positions and halves
                                        // are written, so a dropped sliver is simply overwritten
                                        // later.
                                        c.V0 = Gte.Read(24);
                                        c.A0 = m.ReadU32(c.A2 + 12);
                                        if (c.V0 == 0u) {
                                            m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                        } else {
                                            m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                            c.V1 = m.ReadU32(c.T0 + 12);
                                            m.WriteU32(c.A1 + 4, c.A0);
                                            c.V0 = m.ReadU32(c.A3 + 12);
                                            m.WriteU32(c.A1 + 16, c.V1);
                                            m.WriteU32(c.A1 + 28, c.V0);
                                            m.WriteU8(c.A1 + 7, (byte)c.T9);
                                            m.WriteU32(c.T5 + 908, c.A1);
                                            c.A1 += 40;
                                        }
                                    }
                                    c.T3 -= 4;
                                    c.T1 -= 1;
                                    if ((int)c.T1 < 0) {
                                        break;
                                    }
                                    m.WriteU32(c.T5 + 104, c.A1);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T5 + 104, c.A1);
                                // This is the same reset to the chain start when the slivers pass
                                // the limit.
                                c.V1 = m.ReadU32(c.T5 + 104);
                                c.V0 = m.ReadU32(c.T5 + 108);
                                c.A0 = m.ReadU32(c.T5 + 904);
                                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                                if (c.V0 == 0u) {
                                    c.A3 = 0x3u;
                                    goto L24;
                                }
                                c.A3 = 0x3u;
                                m.WriteU32(c.T5 + 104, c.A0);
                                goto L30;
                                // L23 stores the child counter in the top two bits of byte +31 of
                                // the frame, which is the top byte of the first midpoint's
                                // averaged +12 word. The low six bits are kept, and A3 << 6 fits
                                // since the counter is at most 3.
                                L23:
                                c.V1 = m.ReadU8(c.T2 + 31);
                                c.V1 &= 0x3Fu;
                                c.V1 |= c.V0;
                                m.WriteU8(c.T2 + 31, (byte)c.V1);
                                c.T2 += 96;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4, c.T1);
                                m.WriteU32(c.T2 + 8, c.T0);
                                Irq.Poll(c, m);
                                goto L22;
                                // L24 to L27 choose children exactly as L3 to L5 do in the fifth
                                // list, with T0 as the third vertex.
                                L24:
                                c.V0 = 0x3u;
                                L25:
                                if (c.A3 != c.V0) {
                                    c.V0 = c.A3 << 2;
                                } else {
                                    c.V0 = c.A3 << 2;
                                    c.T3 = c.T2 + 16;
                                    c.T1 = c.T2 + 32;
                                    c.T0 = c.T2 + 48;
                                    goto L27;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = c.A3 << 4;
                                c.V0 += 16;
                                c.T1 = c.T2 + c.V0;
                                if (c.A3 == 0u) {
                                    c.V1 = c.T2 + 16;
                                } else {
                                    c.V1 = c.T2 + 16;
                                    c.V0 = c.A3 - 1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto L26;
                                }
                                c.V0 = c.T2 + 48;
                                L26:
                                c.T0 = c.V0;
                                L27:
                                c.A1 = m.ReadU8(c.T3 + 15);
                                c.V1 = m.ReadU8(c.T1 + 15);
                                c.A0 = m.ReadU8(c.T0 + 15);
                                c.V0 = c.A1 & c.V1;
                                c.V0 &= c.A0;
                                c.V0 &= 0x1Fu;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A1 | c.V1;
                                } else {
                                    c.V0 = c.A1 | c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.T5 + 808;
                                    } else {
                                        c.V0 = c.T5 + 808;
                                        // Sub-triangle packets here are 40 bytes and chained the
                                        // same way. The three vertices' +12 words and the byte
                                        // from scratch+163 are added only when the child is kept.
                                        c.A0 = m.ReadU32(c.T5 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T3 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.T0 + 8));
                                        m.WriteU32(c.A0 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 20, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.A2 = c.A0 + 40;
                                        c.V1 = 0x7700_0000u;
                                        c.T4 = m.ReadU16(c.T5 + 916);
                                        c.V0 = m.ReadWordLeft(c.V0, c.T5 + 165);
                                        c.V0 = m.ReadWordRight(c.V0, c.T3 + 6);
                                        c.A1 = m.ReadU32(c.T5 + 164);
                                        c.A1 = m.ReadWordRight(c.A1, c.T1 + 6);
                                        m.WriteU32(c.A0 + 12, c.V0);
                                        c.V0 = Gte.Read(24);
                                        m.WriteU32(c.A0 + 32, Gte.StoreWord(14));
                                        // The header is computed on both branches. The negative
                                        // branch also makes V0 the absolute area for the limit
                                        // test.
                                        if ((int)c.V0 >= 0) {
                                            c.A2 = c.A2 - c.V1;
                                        } else {
                                            c.A2 = c.A2 - c.V1;
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = c.T4 < c.V0 ? 1u : 0u;
                                        m.WriteU32(c.A0 + 0, c.A2);
                                        if (c.V0 != 0u) {
                                            c.V0 = c.T5 + 808;
                                        } else {
                                            c.V0 = c.T5 + 808;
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
                                            m.WriteU8(c.A0 + 7, (byte)c.V0);
                                            m.WriteU32(c.T5 + 908, c.A0);
                                            c.A0 += 40;
                                            m.WriteU32(c.T5 + 104, c.A0);
                                            c.A3 -= 1;
                                            goto L29;
                                        }
                                    }
                                    // When splitting is allowed, V0 carries the counter shifted
                                    // into bits 6 and 7 for L23.
                                    if (c.T2 != c.V0) {
                                        c.V0 = c.A3 << 6;
                                        Irq.Poll(c, m);
                                        goto L23;
                                    }
                                    c.V0 = c.A3 << 6;
                                }
                                L28:
                                c.A3 -= 1;
                                L29:
                                if ((int)c.A3 >= 0) {
                                    c.V0 = 0x3u;
                                    Irq.Poll(c, m);
                                    goto L25;
                                }
                                c.V0 = 0x3u;
                                c.V0 = c.T5 + 232;
                                if (c.T2 != c.V0) {
                                    // The pop reads the parent's counter from bits 6 and 7 of
                                    // parent +31 (T2-65, read before T2 moves back 96).
                                    c.A3 = m.ReadU8(c.T2 - 65);
                                    c.T2 -= 96;
                                    c.A3 = c.A3 >> 6;
                                    Irq.Poll(c, m);
                                    goto L28;
                                }
                                // The chain is committed or discarded as in the fifth list.
                                c.A2 = m.ReadU32(c.T5 + 104);
                                c.V0 = m.ReadU32(c.T5 + 108);
                                c.V1 = m.ReadU32(c.T5 + 904);
                                c.V0 = c.V0 < c.A2 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    m.WriteU32(c.T5 + 104, c.V1);
                                } else {
                                    c.A0 = m.ReadU32(c.T5 + 156);
                                    if (c.A2 == c.V1) {
                                        c.A1 = c.V1 << 8;
                                    } else {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T5 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // L30 continues with the next triangle while under the limit, and
                                // otherwise jumps to the eighth list at L33.
                                L30:
                                c.A3 = m.ReadU32(c.T7 + 104);
                                c.T3 = m.ReadU32(c.T7 + 108);
                                c.V0 = c.A3 < c.T3 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    goto L32;
                                }
                                m.WriteU32(c.T7 + 104, c.A3);
                                goto L33;
                                // L31 is the direct textured triangle of this list, 40 bytes with
                                // top byte 9. Record words 12, 16 and 20 go to +4, +16 and +28,
                                // the adjusted word 24 to +12, and words 28 and 32 to +24 and +36.
                                // The screen positions go to +8, +20 and +32.
                                L31:
                                c.T3 = m.ReadU32(c.T7 + 108);
                                c.A1 = m.ReadWordLeft(c.A1, c.T2 + 2);
                                c.A0 = m.ReadU32(c.T8 + 12);
                                c.V0 = m.ReadU32(c.T8 + 16);
                                c.V1 = m.ReadU32(c.T8 + 20);
                                m.WriteU32(c.A3 + 4, c.A0);
                                m.WriteU32(c.A3 + 16, c.V0);
                                m.WriteU32(c.A3 + 28, c.V1);
                                c.A2 = m.ReadU32(c.T8 + 24);
                                c.T1 = m.ReadU32(c.T8 + 28);
                                c.T0 = m.ReadU32(c.T8 + 32);
                                c.A0 = m.ReadU32(c.T7 + 924);
                                c.V1 = m.ReadU32(c.T7 + 928);
                                c.V0 = (uint)((int)c.T6 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.A3 + 12, c.A2);
                                m.WriteU32(c.A3 + 24, c.T1);
                                m.WriteU32(c.A3 + 36, c.T0);
                                c.V0 = m.ReadU32(c.T7 + 176);
                                c.V1 = m.ReadU32(c.T7 + 192);
                                c.A0 = m.ReadU32(c.T7 + 208);
                                m.WriteU32(c.A3 + 8, c.V0);
                                m.WriteU32(c.A3 + 20, c.V1);
                                m.WriteU32(c.A3 + 32, c.A0);
                                c.V0 = 0x0900_0000u;
                                c.A1 = c.A1 >> 8;
                                c.A1 |= c.V0;
                                c.V0 = c.A3 << 8;
                                m.WriteU32(c.A3 + 0, c.A1);
                                c.V1 = c.T3 < c.A3 ? 1u : 0u;
                                m.WriteWordLeft(c.T2 + 2, c.V0);
                                if (c.V1 != 0u) {
                                    c.A3 += 40;
                                    break;
                                }
                                c.A3 += 40;
                            }
                        }
                    }
                    // L32 is the loop end, which advances by the 36-byte record size and compares
                    // with scratch+948.
                    L32:
                    c.V0 = m.ReadU32(c.T7 + 948);
                    c.T8 += 36;
                    if (c.T8 == c.V0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.T7 + 104, c.A3);
            }
            // Eighth list: count at block+18, 40-byte quad records at block+56, 52-byte packets
            // with top byte 0xC. Each vertex has a +12 word, and the size limit is 0x800.
            L33:
            c.A0 = m.ReadU16(c.S2 + 18);
            c.T9 = m.ReadU32(c.S2 + 56);
            if (c.A0 == 0u) {
                c.T8 = 0x1F80_0000u;
            } else {
                c.T8 = 0x1F80_0000u;
                c.V0 = 0x800u;
                m.WriteU16(c.T8 + 916, (ushort)c.V0);
                c.T0 = m.ReadU32(c.T8 + 104);
                c.V0 = c.A0 << 2;
                c.V0 += c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.T9 + c.V0;
                // ((count << 2) + count) << 3 gave count*40 for the end pointer in scratch+948.
                m.WriteU32(c.T8 + 948, c.V0);
                while (true) {
                    c.V1 = m.ReadU32(c.T8 + 112);
                    c.V0 = m.ReadU32(c.T9 + 0);
                    c.S0 = m.ReadU32(c.T9 + 4);
                    c.T7 = c.V0 << 4;
                    c.T7 &= 0xFF0u;
                    c.T7 += c.V1;
                    c.T6 = (uint)((int)c.V0 >> 4);
                    c.T6 &= 0xFF0u;
                    c.T6 += c.V1;
                    c.T5 = (uint)((int)c.V0 >> 12);
                    c.T5 &= 0xFF0u;
                    c.T5 += c.V1;
                    c.T4 = (uint)((int)c.V0 >> 20);
                    c.T4 &= 0xFF0u;
                    c.T4 += c.V1;
                    c.A0 = m.ReadU32(c.T7 + 4);
                    c.A1 = m.ReadU32(c.T6 + 4);
                    c.T1 = m.ReadU32(c.T5 + 4);
                    c.T2 = m.ReadU32(c.T4 + 4);
                    m.WriteU32(c.T8 + 232, c.T7);
                    m.WriteU32(c.T8 + 328, c.T6);
                    m.WriteU32(c.T8 + 424, c.T5);
                    m.WriteU32(c.T8 + 520, c.T4);
                    m.WriteWordLeft(c.T8 + 173, c.A0);
                    m.WriteU8(c.T8 + 183, (byte)c.A0);
                    m.WriteWordLeft(c.T8 + 189, c.A1);
                    m.WriteU8(c.T8 + 199, (byte)c.A1);
                    m.WriteWordLeft(c.T8 + 205, c.T1);
                    m.WriteU8(c.T8 + 215, (byte)c.T1);
                    m.WriteWordLeft(c.T8 + 221, c.T2);
                    m.WriteU8(c.T8 + 231, (byte)c.T2);
                    c.V1 = c.A0 & c.A1;
                    c.V0 = c.T1 & c.T2;
                    c.V0 = c.V1 & c.V0;
                    c.V0 &= 0x1Fu;
                    if (c.V0 == 0u) {
                        c.V1 = c.A0 | c.A1;
                        c.V0 = c.T1 | c.T2;
                        c.T3 = c.V1 | c.V0;
                        c.V0 = m.ReadU32(c.T7 + 8);
                        c.V1 = m.ReadU32(c.T6 + 8);
                        c.A2 = m.ReadU32(c.T5 + 8);
                        c.A3 = m.ReadU32(c.T4 + 8);
                        Gte.Write(12, c.V1);
                        Gte.Write(13, c.A2);
                        Gte.Write(14, c.V0);
                        m.WriteU32(c.T8 + 176, c.V0);
                        m.WriteU32(c.T8 + 192, c.V1);
                        Gte.Execute(0x4B40_0006u);
                        c.V1 = m.ReadU32(c.T8 + 152);
                        c.V0 = c.S0 & 1u;
                        c.At = (int)c.A0 < (int)c.A1 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = c.A0;
                        } else {
                            c.A0 = c.A0;
                            c.A0 = c.A1;
                        }
                        c.At = (int)c.A0 < (int)c.T1 ? 1u : 0u;
                        if (c.At == c.V0) {
                            c.A0 = c.T1;
                        }
                        // T1 takes the negated first area, and later becomes the absolute
                        // difference of the two areas, as in the sixth list.
                        c.T1 = Gte.Read(24);
                        Gte.Write(15, c.A3);
                        c.T1 = 0u - c.T1;
                        m.WriteU32(c.T8 + 208, c.A2);
                        m.WriteU32(c.T8 + 224, c.A3);
                        Gte.Execute(0x4B40_0006u);
                        c.At = (int)c.A0 < (int)c.T2 ? 1u : 0u;
                        if (c.At != c.V0) {
                            c.A0 = (uint)((int)c.A0 >> 16);
                        } else {
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A0 = (uint)((int)c.T2 >> 16);
                        }
                        c.A0 <<= (int)(c.V1 & 31u);
                        if ((int)c.A0 < 0) {
                            c.A0 = 0u;
                        }
                        c.A0 = c.A0 >> 13;
                        c.V0 = m.ReadU32(c.T8 + 100);
                        c.T2 = (int)c.A0 < 0x1000 ? 1u : 0u;
                        if (c.T2 != 0u) {
                            c.A0 = c.A0 << 2;
                        } else {
                            c.A0 = c.A0 << 2;
                            c.A0 = 0x3FFCu;
                        }
                        c.T2 = c.V0 + c.A0;
                        c.V0 = c.S0 << 1;
                        c.V0 &= 0x3Cu;
                        c.T2 += c.V0;
                        c.T2 -= 0x20;
                        c.A2 = Gte.Read(24);
                        c.A3 = c.T3 & 0x20u;
                        c.T3 = c.A3 - 0x20;
                        c.V0 = c.T1 | c.A2;
                        c.V0 |= c.A3;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.T8 + 920);
                            c.A1 = c.T1 - 1;
                            c.A0 = c.A2 - 1;
                            if ((int)c.V0 >= 0) {
                                c.V1 = c.A1 & c.A0;
                            } else {
                                c.V1 = c.A1 & c.A0;
                                c.V1 = ~(c.A1 | c.A0);
                            }
                            c.V1 &= c.T3;
                            if ((int)c.V1 >= 0) {
                                // The size used for the direct-draw test is the magnitude of the
                                // second area minus the first.
                                c.T1 += c.A2;
                                if ((int)c.T1 < 0) {
                                    c.T1 = 0u - c.T1;
                                }
                                c.V0 = m.ReadU32(c.T7 + 0);
                                c.V1 = m.ReadU32(c.T6 + 0);
                                c.A0 = m.ReadU32(c.T5 + 0);
                                c.A1 = m.ReadU32(c.T4 + 0);
                                m.WriteU32(c.T8 + 168, c.V0);
                                m.WriteU32(c.T8 + 184, c.V1);
                                m.WriteU32(c.T8 + 200, c.A0);
                                if (c.A3 != 0u) {
                                    m.WriteU32(c.T8 + 216, c.A1);
                                } else {
                                    m.WriteU32(c.T8 + 216, c.A1);
                                    c.V0 = (uint)(sbyte)m.ReadU8(c.T8 + 921);
                                    c.V0 = c.S0 & c.V0;
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                    } else {
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                        c.V1 = m.ReadU32(c.T8 + 116);
                                        c.A0 = m.ReadU32(c.T9 + 8);
                                        c.V0 = c.S0 >> 4;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A3 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A2 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 9;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                                        c.V0 = c.A0 >> 18;
                                        c.V0 &= 0x3FEu;
                                        c.V0 += c.V1;
                                        c.V0 = (uint)(short)m.ReadU16(c.V0);
                                        m.WriteU16(c.T0 + 12, (ushort)c.A3);
                                        m.WriteU16(c.T0 + 20, (ushort)c.A2);
                                        m.WriteU16(c.T0 + 36, (ushort)c.A1);
                                        m.WriteU16(c.T0 + 28, (ushort)c.V0);
                                        c.V0 = m.ReadU32(c.T8 + 176);
                                        c.V1 = m.ReadU32(c.T8 + 192);
                                        c.A2 = m.ReadU32(c.T8 + 208);
                                        c.A3 = m.ReadU32(c.T8 + 224);
                                        m.WriteU32(c.T0 + 8, c.V0);
                                        m.WriteU32(c.T0 + 16, c.V1);
                                        m.WriteU32(c.T0 + 32, c.A2);
                                        m.WriteU32(c.T0 + 24, c.A3);
                                        c.V0 = m.ReadU32(c.T8 + 936);
                                        c.V1 = (uint)(short)m.ReadU16(c.T8 + 940);
                                        c.A0 = (uint)(short)m.ReadU16(c.T8 + 942);
                                        m.WriteU32(c.T0 + 4, c.V0);
                                        m.WriteU16(c.T0 + 14, (ushort)c.V1);
                                        m.WriteU16(c.T0 + 22, (ushort)c.A0);
                                        c.S4 = 0x9u;
                                        m.WriteU8(c.T0 + 3, (byte)c.S4);
                                        c.V0 = c.T0 << 8;
                                        c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2);
                                        m.WriteWordLeft(c.T2 + 2, c.V0);
                                        m.WriteWordLeft(c.T0 + 2, c.V1);
                                        c.T0 += 40;
                                        c.V0 = (int)c.T1 < 0x801 ? 1u : 0u;
                                    }
                                    if (c.V0 != 0u) {
                                        goto L41;
                                    }
                                }
                                // This is the subdivision setup for this list.
                                m.WriteU32(c.T8 + 104, c.T0);
                                m.WriteU32(c.T8 + 156, c.T2);
                                c.A2 = m.ReadU32(c.T9 + 12);
                                m.WriteU32(c.T8 + 160, c.A2);
                                // Per-vertex halves come from words 28, 32 and 36. Word 36 holds
                                // v2's half in its low part and v3's in its high part, and word 28
                                // gets the adjustment.
                                c.A2 = m.ReadU32(c.T9 + 28);
                                c.T1 = m.ReadU32(c.T9 + 32);
                                c.A3 = m.ReadU32(c.T9 + 36);
                                c.A0 = m.ReadU32(c.T8 + 924);
                                c.V1 = m.ReadU32(c.T8 + 928);
                                c.V0 = (uint)((int)c.S0 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T8 + 164, c.T1);
                                m.WriteWordLeft(c.T8 + 165, c.A2);
                                c.V0 = c.A3 >> 16;
                                m.WriteU16(c.T8 + 174, (ushort)c.A2);
                                m.WriteU16(c.T8 + 190, (ushort)c.T1);
                                m.WriteU16(c.T8 + 206, (ushort)c.A3);
                                m.WriteU16(c.T8 + 222, (ushort)c.V0);
                                // The four rebuilt records are re-projected when flagged, as in
                                // the sixth list.
                                c.A2 = 0x1F80_0000u;
                                c.A2 |= 168;
                                c.T6 = 0x1F80_0000u;
                                c.A3 = m.ReadU32(c.T6 + 104);
                                c.T5 = c.T6;
                                c.T5 |= 232;
                                c.A1 = c.T6;
                                c.A1 |= 232;
                                c.T0 = c.T6;
                                c.T0 |= 248;
                                c.V1 = c.T6;
                                c.V1 |= 183;
                                while (true) {
                                    c.A0 = m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 0x20u;
                                    if (c.V0 == 0u) {
                                        c.A1 += 4;
                                    } else {
                                        c.A1 += 4;
                                        Gte.LoadWord(0, m.ReadU32(c.A2));
                                        Gte.LoadWord(1, m.ReadU32(c.V1 - 11));
                                        Gte.Execute(0x4A18_0001u);
                                        c.V0 = Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7, Gte.StoreWord(14));
                                        if ((int)c.V0 < 0) {
                                            c.A0 &= 0x1Fu;
                                        } else {
                                            c.A0 &= 0x1Fu;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 += 16;
                                    if (c.A1 == c.T0) {
                                        break;
                                    }
                                    c.A2 += 16;
                                    Irq.Poll(c, m);
                                }
                                c.A2 += 16;
                                m.WriteU32(c.T6 + 904, c.A3);
                                m.WriteU32(c.T6 + 908, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T6 + 914, c.A3);
                                // The word at scratch+912 gets top byte 0xC, matching the 52-byte
                                // sub-quad packets.
                                c.S4 = 0xCu;
                                m.WriteU8(c.T6 + 915, (byte)c.S4);
                                // L34 computes the quad midpoints and centre as in L12.
                                L34:
                                c.T4 = c.T5 + 16;
                                c.T0 = m.ReadU32(c.T5 + 0);
                                c.T1 = m.ReadU32(c.T5 + 4);
                                c.T2 = m.ReadU32(c.T5 + 8);
                                c.T3 = m.ReadU32(c.T5 + 12);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 0);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 0);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 0);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 16, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 0);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 32, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 48, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 64, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T5 + 16, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 2);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 2);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 2);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 18, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 2);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 34, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 50, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 66, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 2, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 4);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 4);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 4);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 20, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 4);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 36, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 52, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 68, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 4, (ushort)c.V0);
                                // The corners' +12 words are also averaged with the masked
                                // halving. The centre's +12 is the masked average of the (0,1) and
                                // (2,3) midpoint words, with the low bit of each byte dropped at
                                // each step.
                                c.A2 = m.ReadU32(c.T0 + 12);
                                c.V0 = m.ReadU32(c.T1 + 12);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.A2 &= c.At;
                                c.V1 = m.ReadU32(c.T2 + 12);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.V0 &= c.At;
                                c.A1 = c.A2 + c.V0;
                                c.A1 = (uint)((int)c.A1 >> 1);
                                m.WriteU32(c.T4 + 28, c.A1);
                                c.A0 = m.ReadU32(c.T3 + 12);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.V1 &= c.At;
                                c.V0 += c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 44, c.V0);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.A0 &= c.At;
                                c.V1 += c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                m.WriteU32(c.T4 + 60, c.V1);
                                // The midpoint words are masked again before they feed the centre
                                // average, so the centre also has a zero top byte.
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.A1 &= c.At;
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 76, c.V0);
                                c.At = 0xFE_0000u;
                                c.At |= 0xFEFEu;
                                c.V1 &= c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 12, c.V0);
                                // The centre is transformed first, then the five records are
                                // flagged by the loop below.
                                Gte.LoadWord(0, m.ReadU32(c.T4 + 0));
                                Gte.LoadWord(1, m.ReadU32(c.T4 + 4));
                                c.T7 = c.T4 + 80;
                                Gte.Execute(0x4A18_0001u);
                                c.A2 = m.ReadU8(c.T0 + 6);
                                c.V1 = m.ReadU8(c.T1 + 6);
                                c.A1 = m.ReadU8(c.T2 + 6);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 22, (byte)c.V0);
                                c.A0 = m.ReadU8(c.T3 + 6);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 38, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 54, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 70, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 6, (byte)c.V0);
                                c.A2 = m.ReadU8(c.T0 + 7);
                                c.V1 = m.ReadU8(c.T1 + 7);
                                c.A1 = m.ReadU8(c.T2 + 7);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 23, (byte)c.V0);
                                c.A0 = m.ReadU8(c.T3 + 7);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 39, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 55, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 71, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 7, (byte)c.V0);
                                // This is the same outcode loop over frame +16 to +95.
                                c.T0 = m.ReadU16(c.T6 + 98);
                                c.V0 = m.ReadU16(c.T6 + 94);
                                c.V1 = m.ReadU16(c.T6 + 96);
                                c.A3 = c.V0 - 1;
                                c.V1 -= 1;
                                while (true) {
                                    c.A2 = Gte.ReadControl(31);
                                    Gte.LoadWord(0, m.ReadU32(c.T4 + 16));
                                    Gte.LoadWord(1, m.ReadU32(c.T4 + 20));
                                    m.WriteU32(c.T4 + 8, Gte.StoreWord(14));
                                    c.V0 = Gte.Read(11);
                                    Gte.Execute(0x4A18_0001u);
                                    c.A0 = (int)c.V0 < (int)c.T0 ? 1u : 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 8);
                                    c.A1 = (uint)(short)m.ReadU16(c.T4 + 10);
                                    if ((int)c.V0 < 0) {
                                        c.A0 |= 0x2u;
                                    }
                                    c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x8u;
                                    }
                                    c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0) {
                                        c.A0 |= c.V0;
                                    } else {
                                        c.A0 |= c.V0;
                                        c.A0 |= 0x20u;
                                    }
                                    c.T4 += 16;
                                    if (c.T4 == c.T7) {
                                        break;
                                    }
                                    m.WriteU8(c.T4 - 1, (byte)c.A0);
                                    Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T4 - 1, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T6 + 104);
                                // T7 is the top byte of the word at scratch+160 minus 8. It is
                                // written into byte +7 of each kept sliver, and the slivers are
                                // 40-byte three-vertex packets here.
                                c.T7 = m.ReadU8(c.T6 + 163);
                                c.T4 = m.ReadWordLeft(c.T4, c.T6 + 165);
                                c.T3 = m.ReadU32(c.T6 + 164);
                                c.S0 = 0x7700_0000u;
                                c.T7 -= 8;
                                c.T1 = 3u;
                                c.T2 = c.T5 + 12;
                                c.V1 = c.T1 - 1;
                                // Slivers cover the four edges as in the sixth list, with the +12
                                // words copied on the kept path.
                                while (true) {
                                    c.V1 &= 3u;
                                    c.V0 = c.V1 << 4;
                                    c.V0 += 32;
                                    c.T0 = c.T5 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.T5 + c.V1;
                                    c.A2 = m.ReadU32(c.T2);
                                    c.A3 = m.ReadU32(c.V1);
                                    c.V1 = m.ReadU8(c.T0 + 15);
                                    c.V0 = m.ReadU8(c.A2 + 15);
                                    c.A0 = m.ReadU8(c.A3 + 15);
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V1 = c.A1 + 40;
                                    } else {
                                        c.V1 = c.A1 + 40;
                                        Gte.LoadWord(12, m.ReadU32(c.A2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T0 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.A3 + 8));
                                        m.WriteU32(c.A1 + 8, Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 20, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.T4 = m.ReadWordRight(c.T4, c.A2 + 6);
                                        c.T3 = m.ReadWordRight(c.T3, c.T0 + 6);
                                        m.WriteU32(c.A1 + 12, c.T4);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6);
                                        m.WriteU32(c.A1 + 24, c.T3);
                                        c.V1 -= c.S0;
                                        m.WriteU32(c.A1 + 36, c.V0);
                                        m.WriteU32(c.A1 + 0, c.V1);
                                        c.V0 = Gte.Read(24);
                                        c.A0 = m.ReadU32(c.A2 + 12);
                                        if (c.V0 == 0u) {
                                            m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                        } else {
                                            m.WriteU32(c.A1 + 32, Gte.StoreWord(14));
                                            c.V1 = m.ReadU32(c.T0 + 12);
                                            m.WriteU32(c.A1 + 4, c.A0);
                                            c.V0 = m.ReadU32(c.A3 + 12);
                                            m.WriteU32(c.A1 + 16, c.V1);
                                            m.WriteU32(c.A1 + 28, c.V0);
                                            m.WriteU8(c.A1 + 7, (byte)c.T7);
                                            m.WriteU32(c.T6 + 908, c.A1);
                                            c.A1 += 40;
                                        }
                                    }
                                    c.T2 -= 4;
                                    c.T1 -= 1;
                                    m.WriteU32(c.T6 + 104, c.A1);
                                    if ((int)c.T1 < 0) {
                                        break;
                                    }
                                    c.V1 = c.T1 - 1;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.T1 - 1;
                                // This is the same reset to the chain start when the slivers pass
                                // the limit.
                                c.V1 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.A0 = m.ReadU32(c.T6 + 904);
                                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                                if (c.V0 == 0u) {
                                    c.A3 = 0x3u;
                                    goto L36;
                                }
                                c.A3 = 0x3u;
                                m.WriteU32(c.T6 + 104, c.A0);
                                goto L40;
                                // L35 writes the child's corners in L13's order: corner, edge
                                // midpoint, centre, previous midpoint.
                                L35:
                                m.WriteU32(c.T5 + 0, c.T1);
                                m.WriteU32(c.T5 + 4, c.T2);
                                m.WriteU32(c.T5 + 8, c.T3);
                                m.WriteU32(c.T5 + 12, c.T0);
                                Irq.Poll(c, m);
                                goto L34;
                                // L36 and L37 pick sub-quad k as in L14 and L15.
                                L36:
                                c.V0 = c.A3 - 1;
                                L37:
                                c.A0 = c.V0 & 3u;
                                c.V1 = c.A3 << 2;
                                c.V1 = c.T5 + c.V1;
                                c.V0 = c.A3 << 4;
                                c.V0 += 32;
                                c.T2 = c.T5 + c.V0;
                                c.T3 = c.T5 + 16;
                                c.V0 = c.A0 << 4;
                                c.V0 += 32;
                                c.T0 = c.T5 + c.V0;
                                c.T1 = m.ReadU32(c.V1);
                                c.A1 = m.ReadU8(c.T2 + 15);
                                c.V1 = m.ReadU8(c.T3 + 15);
                                c.A2 = m.ReadU8(c.T1 + 15);
                                c.A0 = m.ReadU8(c.T0 + 15);
                                c.V0 = c.A2 & c.A1;
                                c.V0 &= c.V1;
                                c.V0 &= c.A0;
                                c.V0 &= 0x1Fu;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A2 | c.A1;
                                } else {
                                    c.V0 = c.A2 | c.A1;
                                    c.V0 |= c.V1;
                                    c.V0 |= c.A0;
                                    c.V0 &= 0x20u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.T6 + 808;
                                    } else {
                                        // The sub-quad packet is 52 bytes. The +12 words of the
                                        // corner, edge-k midpoint, centre and previous midpoint go
                                        // to +4, +16, +40 and +28. The screen positions go to +20
                                        // (edge midpoint), +8 (corner), +32 (previous midpoint)
                                        // and +44 (centre).
                                        c.V0 = c.T6 + 808;
                                        c.A2 = m.ReadU32(c.T6 + 104);
                                        Gte.LoadWord(12, m.ReadU32(c.T2 + 8));
                                        Gte.LoadWord(13, m.ReadU32(c.T1 + 8));
                                        Gte.LoadWord(14, m.ReadU32(c.T3 + 8));
                                        m.WriteU32(c.A2 + 20, Gte.StoreWord(12));
                                        m.WriteU32(c.A2 + 8, Gte.StoreWord(13));
                                        Gte.Execute(0x4B40_0006u);
                                        c.V0 = m.ReadU32(c.T1 + 12);
                                        c.V1 = m.ReadU32(c.T2 + 12);
                                        m.WriteU32(c.A2 + 4, c.V0);
                                        c.A0 = m.ReadU32(c.T3 + 12);
                                        m.WriteU32(c.A2 + 16, c.V1);
                                        c.V0 = m.ReadU32(c.T0 + 12);
                                        m.WriteU32(c.A2 + 40, c.A0);
                                        m.WriteU32(c.A2 + 28, c.V0);
                                        // A1 keeps the first area. Reloading SXY0 with the
                                        // previous midpoint sets up the second test, and the size
                                        // is their absolute difference.
                                        c.A1 = Gte.Read(24);
                                        Gte.LoadWord(12, m.ReadU32(c.T0 + 8));
                                        c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165);
                                        c.V1 = m.ReadU32(c.T6 + 164);
                                        Gte.Execute(0x4B40_0006u);
                                        c.V0 = m.ReadWordRight(c.V0, c.T1 + 6);
                                        c.V1 = m.ReadWordRight(c.V1, c.T2 + 6);
                                        m.WriteU32(c.A2 + 12, c.V0);
                                        c.A0 = m.ReadWordRight(c.A0, c.T3 + 6);
                                        m.WriteU32(c.A2 + 24, c.V1);
                                        c.V0 = m.ReadWordRight(c.V0, c.T0 + 6);
                                        m.WriteU32(c.A2 + 48, c.A0);
                                        m.WriteU32(c.A2 + 36, c.V0);
                                        c.V0 = Gte.Read(24);
                                        c.V1 = m.ReadU16(c.T6 + 916);
                                        c.V0 = c.A1 - c.V0;
                                        if ((int)c.V0 >= 0) {
                                            m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                        } else {
                                            m.WriteU32(c.A2 + 32, Gte.StoreWord(12));
                                            c.V0 = 0u - c.V0;
                                        }
                                        // The size is compared with the limit of 0x800 in
                                        // scratch+916.
                                        c.V0 = c.V1 < c.V0 ? 1u : 0u;
                                        m.WriteU32(c.A2 + 44, Gte.StoreWord(14));
                                        if (c.V0 != 0u) {
                                            c.V0 = c.T6 + 808;
                                        } else {
                                            c.V0 = c.T6 + 808;
                                            // A kept sub-quad gets header A2 + 52 - 0x7400_0000,
                                            // which gives top byte 0xC for a buffer address with
                                            // top byte 0x80. It also gets the byte from
                                            // scratch+163 at +7.
                                            c.V1 = m.ReadU8(c.T6 + 163);
                                            c.V0 = c.A2 + 52;
                                            c.A0 = 0x7400_0000u;
                                            c.V0 = c.V0 - c.A0;
                                            m.WriteU32(c.A2 + 0, c.V0);
                                            m.WriteU8(c.A2 + 7, (byte)c.V1);
                                            m.WriteU32(c.T6 + 908, c.A2);
                                            c.A2 += 52;
                                            m.WriteU32(c.T6 + 104, c.A2);
                                            c.A3 -= 1;
                                            goto L39;
                                        }
                                    }
                                    // The counter goes into the top two bits of frame +31 as in
                                    // the seventh list. The corner order used for the new frame
                                    // depends on whether that merged byte is zero.
                                    if (c.T5 == c.V0) {
                                        c.V0 = c.A3 << 6;
                                    } else {
                                        c.V0 = c.A3 << 6;
                                        c.A0 = m.ReadU8(c.T5 + 31);
                                        c.V1 = c.A0 & 0x3Fu;
                                        c.A0 = c.V1 | c.V0;
                                        m.WriteU8(c.T5 + 31, (byte)c.A0);
                                        if (c.A0 == 0u) {
                                            c.T5 += 96;
                                            Irq.Poll(c, m);
                                            goto L35;
                                        }
                                        c.T5 += 96;
                                        m.WriteU32(c.T5 + 0, c.T0);
                                        m.WriteU32(c.T5 + 4, c.T1);
                                        m.WriteU32(c.T5 + 8, c.T2);
                                        m.WriteU32(c.T5 + 12, c.T3);
                                        Irq.Poll(c, m);
                                        goto L34;
                                    }
                                }
                                L38:
                                c.A3 -= 1;
                                L39:
                                if ((int)c.A3 >= 0) {
                                    c.V0 = c.A3 - 1;
                                    Irq.Poll(c, m);
                                    goto L37;
                                }
                                c.V0 = c.A3 - 1;
                                c.V0 = c.T6 + 232;
                                if (c.T5 != c.V0) {
                                    // The pop reads bits 6 and 7 of parent +31, as in the seventh
                                    // list.
                                    c.A3 = m.ReadU8(c.T5 - 65);
                                    c.T5 -= 96;
                                    c.A3 = c.A3 >> 6;
                                    Irq.Poll(c, m);
                                    goto L38;
                                }
                                // The chain is committed or discarded as in the fifth list.
                                c.A2 = m.ReadU32(c.T6 + 104);
                                c.V0 = m.ReadU32(c.T6 + 108);
                                c.V1 = m.ReadU32(c.T6 + 904);
                                c.V0 = c.V0 < c.A2 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    m.WriteU32(c.T6 + 104, c.V1);
                                } else {
                                    c.A0 = m.ReadU32(c.T6 + 156);
                                    if (c.A2 == c.V1) {
                                        c.A1 = c.V1 << 8;
                                    } else {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T6 + 908);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2);
                                        m.WriteWordLeft(c.A0 + 2, c.A1);
                                        m.WriteWordLeft(c.V1 + 2, c.V0);
                                    }
                                }
                                // L40 continues with the next quad while under the limit, and
                                // otherwise leaves through L43.
                                L40:
                                c.T0 = m.ReadU32(c.T8 + 104);
                                c.T3 = m.ReadU32(c.T8 + 108);
                                c.V0 = c.T0 < c.T3 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    goto L42;
                                }
                                m.WriteU32(c.T8 + 104, c.T0);
                                goto L43;
                                // L41 is the direct quad of this list, 52 bytes. Words 12, 16, 24
                                // and 20 go to +4, +16, +28 and +40 for v0, v1, v3 and v2, the
                                // adjusted word 28 to +12, and words 32 and 36 to +24 and +48.
                                L41:
                                c.T3 = m.ReadU32(c.T8 + 108);
                                c.A1 = m.ReadWordLeft(c.A1, c.T2 + 2);
                                c.A2 = m.ReadU32(c.T9 + 12);
                                c.V0 = m.ReadU32(c.T9 + 16);
                                c.V1 = m.ReadU32(c.T9 + 20);
                                c.A0 = m.ReadU32(c.T9 + 24);
                                m.WriteU32(c.T0 + 4, c.A2);
                                m.WriteU32(c.T0 + 16, c.V0);
                                m.WriteU32(c.T0 + 40, c.V1);
                                m.WriteU32(c.T0 + 28, c.A0);
                                c.A2 = m.ReadU32(c.T9 + 28);
                                c.T1 = m.ReadU32(c.T9 + 32);
                                c.A3 = m.ReadU32(c.T9 + 36);
                                c.A0 = m.ReadU32(c.T8 + 924);
                                c.V1 = m.ReadU32(c.T8 + 928);
                                c.V0 = (uint)((int)c.S0 >> 14);
                                c.V0 &= c.V1;
                                c.A2 += c.V0;
                                c.A2 += c.A0;
                                m.WriteU32(c.T0 + 12, c.A2);
                                m.WriteU32(c.T0 + 24, c.T1);
                                m.WriteU32(c.T0 + 48, c.A3);
                                // The left-aligned store at +37 copies word 36's high half into
                                // bytes +36 and +37, the half that belongs with v3's position at
                                // +32.
                                m.WriteWordLeft(c.T0 + 37, c.A3);
                                c.V0 = m.ReadU32(c.T8 + 176);
                                c.V1 = m.ReadU32(c.T8 + 192);
                                c.A2 = m.ReadU32(c.T8 + 208);
                                c.A3 = m.ReadU32(c.T8 + 224);
                                m.WriteU32(c.T0 + 8, c.V0);
                                m.WriteU32(c.T0 + 20, c.V1);
                                m.WriteU32(c.T0 + 44, c.A2);
                                m.WriteU32(c.T0 + 32, c.A3);
                                c.V0 = 0x0C00_0000u;
                                c.A1 = c.A1 >> 8;
                                c.A1 |= c.V0;
                                c.V0 = c.T0 << 8;
                                m.WriteU32(c.T0 + 0, c.A1);
                                c.V1 = c.T3 < c.T0 ? 1u : 0u;
                                m.WriteWordLeft(c.T2 + 2, c.V0);
                                if (c.V1 != 0u) {
                                    c.T0 += 52;
                                    break;
                                }
                                c.T0 += 52;
                            }
                        }
                    }
                    // L42 is the loop end, which advances by the 40-byte record size and compares
                    // with scratch+948.
                    L42:
                    c.V0 = m.ReadU32(c.T8 + 948);
                    c.T9 += 40;
                    if (c.T9 == c.V0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                // The final write pointer from T0 goes to scratch+104.
                m.WriteU32(c.T8 + 104, c.T0);
            }
        }
        // L43 is reached by falling out of the eighth list, by the jump after its budget stop, or
        // directly when the vertex count is zero. It restores RA and S0 to S4 and releases the
        // 5184-byte frame.
        L43:
        c.RA = m.ReadU32(c.SP + 5180);
        c.S4 = m.ReadU32(c.SP + 5176);
        c.S3 = m.ReadU32(c.SP + 5172);
        c.S2 = m.ReadU32(c.SP + 5168);
        c.S1 = m.ReadU32(c.SP + 5164);
        c.S0 = m.ReadU32(c.SP + 5160);
        c.SP += 5184;
    }
}
