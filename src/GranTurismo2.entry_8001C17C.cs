using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001C17C(CpuContext c, IMemory m)
    {
        // The 16448-byte frame holds, from SP+16, one throwaway record and then up to 1024 vertex
        // records of 16 bytes, followed by the saved registers at SP+16416..SP+16444. Example:
        // record 1023 starts at SP+32+1023*16 = SP+16400 and ends exactly at SP+16416. The 10-bit
        // indices in face words therefore never address past the records, but a vertex count above
        // 1024 at header +44 would write into the saved registers.
        c.SP = c.SP - 16448u;
        m.WriteU32(c.SP + 16436u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 16444u, c.RA);
        m.WriteU32(c.SP + 16440u, c.S6);
        m.WriteU32(c.SP + 16432u, c.S4);
        m.WriteU32(c.SP + 16428u, c.S3);
        m.WriteU32(c.SP + 16424u, c.S2);
        m.WriteU32(c.SP + 16420u, c.S1);
        m.WriteU32(c.SP + 16416u, c.S0);
        c.V0 = (uint)m.ReadU16(c.S5 + 44u); // count
        if (c.V0 == 0u)
        {
            c.A3 = c.SP + 16u;
        }
        else
        {
            c.A3 = c.SP + 16u;
            c.T2 = m.ReadU32(c.S5);
            c.V0 = c.SP + 32u;
            c.At = 528482304u;
            // SP+32 is published at work+112 as the record base. Every face list below turns a
            // 10-bit vertex index into base + index*16.
            m.WriteU32(c.At + 112u, c.V0);
            c.V0 = (uint)m.ReadU16(c.S5 + 44u);
            c.S1 = 1u;
            c.V0 = c.V0 << 3;
            c.V0 = c.T2 + c.V0;
            // S0 = list + count*8 + 8, one entry past the end, because the pipeline needs count +
            // 1 passes to store the last record. Example: 3 vertices at list address B give S0 =
            // B+32; T2 steps to B+8, B+16, B+24, and the fourth step reaches B+32 and ends the
            // loop.
            c.S0 = c.V0 + 8u;
            // Vertex 0 (8 bytes: the x,y word, then the z word) is loaded and its projection
            // started before the loop, so the first pass has results to read.
            RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T2));
            RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T2 + 4u));
            // T5 holds the z word of the vertex after the one being loaded; it is read one vertex
            // ahead throughout the loop.
            c.T5 = m.ReadU32(c.T2 + 12u);
            RecompOne.Runtime.Gte.Execute(1243086849u); // COP2 - Coprocessor 2 (GTE) op 1243086849
            while (true)
            {
                // The loop is software-pipelined: each pass first stores the results read on the
                // previous pass and only then reads new ones. On the first pass the registers hold
                // nothing from this loop, so that store lands in the throwaway slot at SP+16 and
                // the real records start at SP+32. Record layout: +0 IR1, +2 IR2, +4 flag bits, +6
                // IR3, +8 the SXY2 word, +12 the OR of |IR1|, |IR2| and |IR3|. Each signed value
                // is stored before it is negated, so only the +12 word is built from magnitudes.
                if ((int)c.T0 >= 0)
                {
                    m.WriteU16(c.A3, (ushort)c.T0);
                }
                else
                {
                    m.WriteU16(c.A3, (ushort)c.T0);
                    c.T0 = 0u - c.T0;
                }
                // Bits 2, 4, 8 and 16 record negative results of the two ops run after the
                // projection: V1 and T4 come from the first, A0 and T3 from the second. They are
                // tested one pass after they were read.
                if ((int)c.V1 >= 0)
                {
                    c.V0 = c.T0;
                }
                else
                {
                    c.V0 = c.T0;
                    c.A1 = c.A1 | 2u;
                }
                if ((int)c.T1 >= 0)
                {
                    m.WriteU16(c.A3 + 2u, (ushort)c.T1);
                }
                else
                {
                    m.WriteU16(c.A3 + 2u, (ushort)c.T1);
                    c.T1 = 0u - c.T1;
                }
                if ((int)c.T4 >= 0)
                {
                    c.V0 = c.V0 | c.T1;
                }
                else
                {
                    c.V0 = c.V0 | c.T1;
                    c.A1 = c.A1 | 4u;
                }
                if ((int)c.A2 >= 0)
                {
                    m.WriteU16(c.A3 + 6u, (ushort)c.A2);
                }
                else
                {
                    m.WriteU16(c.A3 + 6u, (ushort)c.A2);
                    c.A2 = 0u - c.A2;
                }
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.V0 | c.A2;
                }
                else
                {
                    c.V0 = c.V0 | c.A2;
                    c.A1 = c.A1 | 8u;
                }
                if ((int)c.T3 >= 0)
                {
                    m.WriteU32(c.A3 + 12u, c.V0);
                }
                else
                {
                    m.WriteU32(c.A3 + 12u, c.V0);
                    c.A1 = c.A1 | 16u;
                }
                // Bit 32 is set when control register 31, read right after the projection, was
                // negative. A face with any such vertex never takes the direct packet path.
                if ((int)c.T7 >= 0)
                {
                    m.WriteU32(c.A3 + 8u, c.T6);
                }
                else
                {
                    m.WriteU32(c.A3 + 8u, c.T6);
                    c.A1 = c.A1 | 32u;
                }
                // These are the results of the projection started at the end of the previous pass,
                // or before the loop. They are stored at the top of the next pass.
                c.T0 = RecompOne.Runtime.Gte.Read(9); // MFC2 - Move word From COP2 (GTE) (IR1)
                c.T1 = RecompOne.Runtime.Gte.Read(10); // MFC2 - Move word From COP2 (GTE) (IR2)
                c.A2 = RecompOne.Runtime.Gte.Read(11); // MFC2 - Move word From COP2 (GTE) (IR3)
                c.T7 = RecompOne.Runtime.Gte.ReadControl(31);
                c.T6 = RecompOne.Runtime.Gte.Read(14); //  MFC2 - Move word From COP2 (GTE) (SXY2)
                RecompOne.Runtime.Gte.Execute(1246486546u); //  COP2 - Coprocessor 2 (GTE) op 1246486546
                c.V0 = c.T0 & 65535u;
                c.A0 = m.ReadU32(c.T2 + 8u);
                c.V1 = c.T1 << 16;
                c.V0 = c.V0 | c.V1;
                // IR1 goes into the low half and IR2 into the high half of vector 1, with IR3 as
                // its z. The op at the next step therefore works on the projected values rather
                // than on the source vertex.
                RecompOne.Runtime.Gte.Write(2, c.V0); //  MTC2 - Move word To COP2 (GTE) (VXY1)
                RecompOne.Runtime.Gte.Write(3, c.A2); //  MTC2 - Move word To COP2 (GTE) (VZ1)
                c.V1 = RecompOne.Runtime.Gte.Read(9); //  MFC2 - Move word From COP2 (GTE) (IR1)
                c.T4 = RecompOne.Runtime.Gte.Read(10); //  MFC2 - Move word From COP2 (GTE) (IR2)
                RecompOne.Runtime.Gte.Execute(1246552082u); //  COP2 - Coprocessor 2 (GTE) op 1246552082
                // Flags of the record stored this pass; bit 1 was set at the end of the previous
                // pass.
                m.WriteU16(c.A3 + 4u, (ushort)c.A1);
                // Vector 0 receives the next vertex now; its projection starts at the bottom of
                // the pass, after the second op's results have been read.
                RecompOne.Runtime.Gte.Write(0, c.A0); //  MTC2 - Move word To COP2 (GTE) (Half: (VY0,VX0))
                RecompOne.Runtime.Gte.Write(1, c.T5); //  MTC2 - Move word To COP2 (GTE) (VZ0)
                c.T2 = c.T2 + 8u;
                c.A3 = c.A3 + 16u;
                c.T5 = m.ReadU32(c.T2 + 12u);
                c.A0 = RecompOne.Runtime.Gte.Read(9); //  MFC2 - Move word From COP2 (GTE) (IR1)
                c.T3 = RecompOne.Runtime.Gte.Read(10); //  MFC2 - Move word From COP2 (GTE) (IR2)
                RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                if (c.T2 == c.S0)
                {
                    break;
                }
                // Bit 1 means IR3 is below 1 (S1 holds 1). It is computed from the IR3 just read
                // so the next pass can store it with the other bits.
                c.A1 = (uint)((int)c.A2 < (int)c.S1 ? 1 : 0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The pass that ended at the break skipped this test, so it is repeated here.
            c.A1 = (uint)((int)c.A2 < (int)c.S1 ? 1 : 0);
            // From here on, controls 0, 2 and 4 hold 4096, controls 1 and 3 hold zero, and
            // controls 5..7 hold zero. The 3D facing tests below overwrite controls 0..4 and
            // always restore exactly this pattern before the next projection or color op.
            RecompOne.Runtime.Gte.WriteControl(5, 0u);
            RecompOne.Runtime.Gte.WriteControl(6, 0u);
            RecompOne.Runtime.Gte.WriteControl(7, 0u);
            c.At = 4096u;
            RecompOne.Runtime.Gte.WriteControl(0, c.At);
            RecompOne.Runtime.Gte.WriteControl(1, 0u);
            RecompOne.Runtime.Gte.WriteControl(2, c.At);
            RecompOne.Runtime.Gte.WriteControl(3, 0u);
            RecompOne.Runtime.Gte.WriteControl(4, c.At);
            // List 1: 12-byte entries. Word 0 holds three vertex indices and flag bits 30 and 31;
            // +8 is the face color. Each face drawn directly becomes one 20-byte packet.
            c.V1 = (uint)m.ReadU16(c.S5 + 48u); // triCount
            c.S1 = m.ReadU32(c.S5 + 4u); // triVertPtr
            if (c.V1 == 0u) // skip if no tris
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.T3 = m.ReadU32(c.S0 + 104u); // packetPtr
                // End = start + count*12, computed as ((count << 1) + count) << 2. Example: 10
                // faces give 30, then 120 bytes.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S2 = c.S1 + c.V0; // triVertPtr.end
                while (true)
                {
                    // The record base is reread on every face; S0 here points to the work area,
                    // not to the vertex list.
                    c.V0 = m.ReadU32(c.S0 + 112u);
                    c.T5 = m.ReadU32(c.S1);
                    c.T4 = m.ReadU32(c.S1 + 4u);
                    // Bits 0..9, 10..19 and 20..29 of word 0 are the three vertex indices.
                    // Shifting left by 4, right by 6 and right by 16 and masking with 16368
                    // (1023*16) gives each index already multiplied by the 16-byte record size.
                    // Example: indices 5, 6 and 7 become offsets 80, 96 and 112. The arithmetic
                    // shifts pull in copies of bit 31, but the mask removes them.
                    c.A3 = c.T5 << 4;
                    c.A3 = c.A3 & 16368u;
                    c.A3 = c.A3 + c.V0;
                    c.A2 = (uint)((int)c.T5 >> 6);
                    c.A2 = c.A2 & 16368u;
                    c.A2 = c.A2 + c.V0;
                    c.A1 = (uint)((int)c.T5 >> 16);
                    c.A1 = c.A1 & 16368u;
                    c.A1 = c.A1 + c.V0;
                    // Each record's +4 word holds the flag bits in its low half and IR3 in its
                    // high half. Signed comparisons of whole words below therefore order the
                    // vertices by IR3, with the flags only breaking ties.
                    c.T0 = m.ReadU32(c.A3 + 4u);
                    c.T1 = m.ReadU32(c.A2 + 4u);
                    c.T2 = m.ReadU32(c.A1 + 4u);
                    // Record pointers are parked at work+232..+240, because the call path reloads
                    // them after the GTE registers have been reused.
                    m.WriteU32(c.S0 + 232u, c.A3);
                    m.WriteU32(c.S0 + 236u, c.A2);
                    m.WriteU32(c.S0 + 240u, c.A1);
                    // The unaligned store writes only the high half of the +4 word (IR3) into
                    // work+172..173, and the byte store copies the flag byte to +183. Together
                    // with the x,y words copied later, work+168, +184 and +200 become records in
                    // the 16-byte layout the split code uses: +0 x and y, +4 z, +6 two per-vertex
                    // bytes, +8 screen point, +12 color word, +15 flags.
                    m.WriteWordLeft(c.S0 + 173u, c.T0);
                    m.WriteU8(c.S0 + 183u, (byte)c.T0);
                    m.WriteWordLeft(c.S0 + 189u, c.T1);
                    m.WriteU8(c.S0 + 199u, (byte)c.T1);
                    m.WriteWordLeft(c.S0 + 205u, c.T2);
                    m.WriteU8(c.S0 + 215u, (byte)c.T2);
                    c.V0 = c.T0 & c.T1;
                    c.V0 = c.V0 & c.T2;
                    c.V0 = c.V0 & 31u;
                    // The face is dropped when all three vertices share one of bits 1..16, that
                    // is, when all three fail the same test.
                    if (c.V0 == 0u)
                    {
                        c.V1 = m.ReadU32(c.A3 + 8u);
                        c.A0 = m.ReadU32(c.A2 + 8u);
                        c.V0 = m.ReadU32(c.A1 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.V1); //  MTC2 - Move word To COP2 (GTE) (SXY0)
                        // Register 13 gets vertex 2 and register 14 gets vertex 1, so the MAC0
                        // test below sees the points in the order 0, 2, 1. The packet and staging
                        // stores later read 12, 13 and 14 back into the slots of vertices 0, 2 and
                        // 1, so every point still ends up in its own slot.
                        RecompOne.Runtime.Gte.Write(13, c.V0); //  MTC2 - Move word To COP2 (GTE) (SXY1)
                        RecompOne.Runtime.Gte.Write(14, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        // OR of the three flag words; bit 32 in it means at least one vertex needs
                        // the 3D check or the call path.
                        c.T6 = c.T0 | c.T1;
                        c.T6 = c.T6 | c.T2;
                        // Op 1262485510 reads the three screen points in registers 12..14; only
                        // the sign and zero-ness of MAC0 are used.
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.T7 = m.ReadU32(c.S0 + 100u);
                        c.V0 = m.ReadU32(c.S0 + 932u);
                        c.V0 = 1024u;
                        c.V0 = c.T4 & c.V0;
                        c.V1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.T4 = c.T6 & 32u;
                        c.A0 = c.T4 - 32u;
                        c.V0 = c.V1 | c.T4;
                        // A MAC0 of zero drops the face unless some vertex has bit 32.
                        if (c.V0 != 0u) // Branch if Not Equal
                        {
                            // The face is dropped only when MAC0 is negative, bit 31 of word 0 is
                            // set and no vertex has bit 32 (A0 is -32 when no vertex has bit 32,
                            // otherwise 0). Faces without bit 31 are kept whatever the sign of
                            // MAC0.
                            c.V0 = c.V1 & c.T5;
                            c.V0 = c.V0 & c.A0;
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                // Left shift applied to the depth before it becomes a table index.
                                c.V0 = m.ReadU32(c.S0 + 152u);
                                // Bit 30 of word 0 selects the depth. When it is clear, the
                                // smallest of the three +4 words is taken; when it is set, the
                                // largest. A0 flips the sense of each comparison, so one pair of
                                // tests serves both cases.
                                c.A0 = c.T5 >> 30;
                                c.A0 = c.A0 & 1u;
                                c.At = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = c.T0;
                                }
                                else
                                {
                                    c.V1 = c.T0;
                                    c.V1 = c.T1;
                                }
                                c.At = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    // The high half of the chosen word is that vertex's IR3.
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                }
                                else
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = (uint)((int)c.T2 >> 16);
                                }
                                // Index = (depth << shift) >> 13, using an arithmetic shift.
                                // Example: depth 20000 with shift 2 gives 80000 >> 13 = 9. A
                                // negative result is replaced by 0 before the bias is added.
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.V1 = (uint)((int)c.V1 >> 13);
                                // Since 0 - bit30 is either all ones or zero, masking it with 96
                                // adds 96 entries for faces with bit 30 set and nothing for the
                                // others.
                                c.A0 = 0u - c.A0;
                                if ((int)c.V1 >= 0) // Branch if >= 0
                                {
                                    c.A0 = c.A0 & 96u;
                                }
                                else
                                {
                                    c.A0 = c.A0 & 96u;
                                    c.V1 = 0u;
                                }
                                c.V1 = c.V1 + c.A0;
                                // Indices of 4096 and above are pinned to the last entry, at byte
                                // offset 16380 = 4095*4. Example: 9 + 96 = 105 gives byte offset
                                // 420 into the table.
                                c.T1 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                                if (c.T1 != 0u) // Branch if Not Equal
                                {
                                    c.V1 = c.V1 << 2;
                                }
                                else
                                {
                                    c.V1 = c.V1 << 2;
                                    c.V1 = 16380u;
                                }
                                // T1 is the address of the face's table entry; work+100 holds the
                                // table base.
                                c.T1 = c.T7 + c.V1;
                                c.V0 = 0u;
                                c.V1 = m.ReadU32(c.S1 + 8u);
                                // IR0 is cleared and the face color put in RGBC before color op
                                // 1249378320. Its result is stored from data register 22 when the
                                // packet is written.
                                RecompOne.Runtime.Gte.Write(8, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR0)
                                RecompOne.Runtime.Gte.Write(6, c.V1); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                                RecompOne.Runtime.Gte.Execute(1249378320u); //  COP2 - Coprocessor 2 (GTE) op 1249378320
                                // The x,y words of the three records complete the staged copies at
                                // +168, +184 and +200; their z halves were stored above.
                                c.V0 = m.ReadU32(c.A3);
                                c.V1 = m.ReadU32(c.A2);
                                c.A0 = m.ReadU32(c.A1);
                                m.WriteU32(c.S0 + 168u, c.V0);
                                m.WriteU32(c.S0 + 184u, c.V1);
                                m.WriteU32(c.S0 + 200u, c.A0);
                                // Only faces with a bit-32 vertex reach this check, because the
                                // screen MAC0 test above let them through. It applies only to
                                // faces whose word 0 is negative (bit 31 set).
                                if (c.T4 == 0u) // Branch if Equal Zero
                                {
                                    c.V0 = c.T6 & 63u;
                                }
                                else
                                {
                                    c.V0 = c.T6 & 63u;
                                    if ((int)c.T5 < 0) // Branch if < 0
                                    {
                                        // Vertex 1's x, y and z go into controls 0, 2 and 4, and
                                        // vertex 2's into IR1..IR3, for op 1265631244. The three
                                        // MAC results are then multiplied by vertex 0's x, y and z
                                        // and summed.
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 184u);
                                        c.A3 = (uint)(short)m.ReadU16(c.S0 + 186u);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V1);
                                        c.T0 = (uint)(short)m.ReadU16(c.S0 + 188u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.A3);
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 200u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.T0);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 202u);
                                        RecompOne.Runtime.Gte.Write(9, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 204u);
                                        RecompOne.Runtime.Gte.Write(10, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                        RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 168u);
                                        c.A1 = (uint)(short)m.ReadU16(c.S0 + 170u);
                                        RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                        c.A2 = (uint)(short)m.ReadU16(c.S0 + 172u);
                                        c.V1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.A3 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        // The sum is formed in 64 bits. Each product is split into
                                        // LO and HI, the low words are added, and a carry,
                                        // detected as a sum smaller than the value just added,
                                        // goes into the high word. Example: 4000000000 + 500000000
                                        // wraps to 205032704, which is below 500000000, so the
                                        // carry is 1. Only the sign of the final high word is
                                        // used.
                                        long productX = (long)(int)c.V0 * (long)(int)c.V1;
                                        c.LO = (uint)productX;
                                        c.HI = (uint)(productX >> 32);
                                        c.A0 = c.LO;
                                        c.V1 = c.HI;
                                        c.T0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = 4096u;
                                        long productY = (long)(int)c.A1 * (long)(int)c.A3;
                                        c.LO = (uint)productY;
                                        c.HI = (uint)(productY >> 32);
                                        // Controls 0, 2 and 4 go back to 4096 as soon as the MAC
                                        // results are read, restoring the pattern set before the
                                        // face lists. This also clears the sign-extended upper
                                        // halves written with the vertex values.
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.V0);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                        c.V0 = c.LO;
                                        c.A1 = c.HI;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                        long productZ = (long)(int)c.A2 * (long)(int)c.T0;
                                        c.LO = (uint)productZ;
                                        c.HI = (uint)(productZ >> 32);
                                        c.V1 = c.V1 + c.A1;
                                        c.V1 = c.V1 + c.V0;
                                        c.V0 = c.LO;
                                        c.A1 = c.HI;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                        c.V1 = c.V1 + c.A1;
                                        c.V1 = c.V1 + c.V0;
                                        // A nonnegative 64-bit sum drops the face.
                                        if ((int)c.V1 >= 0) // Branch if >= 0
                                        {
                                            c.V0 = c.T6 & 63u;
                                            goto nextTri;
                                        }
                                        c.V0 = c.T6 & 63u;
                                    }
                                }
                                // A face is written directly only when none of its vertices has
                                // any of bits 1..32. Every other face that is kept goes to the
                                // routine at 2148013440.
                                if (c.V0 != 0u) // Branch if Not Equal
                                {
                                    // The called routine gets the work area in A0 and the vertex
                                    // count, 3, in A1. The packet pointer, table entry, color
                                    // result and staged records are stored in the work area first,
                                    // and T3 is reloaded from +104 after the call.
                                    m.WriteU32(c.S0 + 104u, c.T3);
                                    m.WriteU32(c.S0 + 156u, c.T1);
                                    m.WriteU32(c.S0 + 160u, RecompOne.Runtime.Gte.StoreWord(22));
                                    c.A3 = m.ReadU32(c.S0 + 232u);
                                    c.A2 = m.ReadU32(c.S0 + 236u);
                                    c.A1 = m.ReadU32(c.S0 + 240u);
                                    // The low half of each record's +12 word, the OR of
                                    // magnitudes, goes to +6 of its staged copy.
                                    c.V0 = (uint)(short)m.ReadU16(c.A3 + 12u);
                                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
                                    m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.A1 + 12u);
                                    m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                                    m.WriteU16(c.S0 + 206u, (ushort)c.V0);
                                    // Screen points come from registers 12..14, which still hold
                                    // this face's values in the order 0, 2, 1, and are stored back
                                    // to their own records: +176, +208, +192.
                                    m.WriteU32(c.S0 + 176u, RecompOne.Runtime.Gte.StoreWord(12));
                                    m.WriteU32(c.S0 + 208u, RecompOne.Runtime.Gte.StoreWord(13));
                                    m.WriteU32(c.S0 + 192u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.A0 = c.S0;
                                    c.A1 = 3u;
                                    c.RA = 2147599712u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013440u);
                                    // After the call the pointer is reread; at or past the limit
                                    // at +108 the list ends.
                                    c.T3 = m.ReadU32(c.S0 + 104u);
                                    c.V1 = m.ReadU32(c.S0 + 108u);
                                    c.V0 = (uint)(c.T3 < c.V1 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        goto nextTri;
                                    }
                                    m.WriteU32(c.S0 + 104u, c.T3);
                                    // A full buffer ends only this list; the lists that follow
                                    // still run from the stored pointer.
                                    goto triDone;
                                }
                                c.V1 = m.ReadU32(c.S0 + 108u);
                                // The unaligned load puts bytes 0..2 of the table entry into the
                                // top three bytes of V0. The shift right by 8 below recovers them
                                // as the 24-bit link the entry held before this packet.
                                c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
                                m.WriteU32(c.T3 + 4u, RecompOne.Runtime.Gte.StoreWord(22));
                                // The limit test uses the start of the packet being written, so a
                                // packet that starts past +108 is still written and linked before
                                // the list stops.
                                c.A1 = (uint)(c.V1 < c.T3 ? 1 : 0);
                                m.WriteU32(c.T3 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T3 + 16u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T3 + 12u, RecompOne.Runtime.Gte.StoreWord(14));
                                // Header = old link | 4 << 24 (67108864). The 4 is the number of
                                // words after the header in this 20-byte packet: the color word,
                                // then three screen points.
                                c.V1 = 67108864u;
                                c.A0 = c.T3 << 8;
                                c.V0 = c.V0 >> 8;
                                c.V0 = c.V0 | c.V1;
                                m.WriteU32(c.T3, c.V0);
                                c.T3 = c.T3 + 20u;
                                if (c.A1 != 0u)
                                {
                                    // After this store, bytes 0..2 of the entry hold the low 24
                                    // bits of this packet's address, and byte 3 of the entry is
                                    // untouched. A packet linked later to the same entry comes
                                    // before this one in the chain, because the new packet
                                    // inherits the old link.
                                    m.WriteWordLeft(c.T1 + 2u, c.A0);
                                    break;
                                }
                                m.WriteWordLeft(c.T1 + 2u, c.A0);
                            }
                        }
                    }
                // Next entry, 12 bytes on; the end address was computed before the loop.
                nextTri:
                    c.S1 = c.S1 + 12u;
                    if (c.S1 == c.S2) // triVertPtr.end
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // T3 carried the packet pointer through the loop and is written back once here.
                m.WriteU32(c.S0 + 104u, c.T3);
            }
        triDone:
            c.V1 = (uint)m.ReadU16(c.S5 + 50u); // triG3Count
            c.S3 = m.ReadU32(c.S5 + 8u); // triG3VertPtr
            if (c.V1 == 0u) // skip if no tris
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.T7 = m.ReadU32(c.S0 + 104u); // packetPtr
                // Word 0 of each face is read one face ahead and kept at work+944, and the end
                // address goes to +940, because this loop has no free registers left.
                c.A1 = m.ReadU32(c.S3);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S3 + c.V0; // end = triG3VertPtr + triG3Count * 12
                m.WriteU32(c.S0 + 944u, c.A1);
                m.WriteU32(c.S0 + 940u, c.V0);
                while (true)
                {
                    c.A0 = m.ReadU32(c.S0 + 112u); // dispPtr
                    c.S1 = m.ReadU32(c.S0 + 944u);
                    // Word 0 of the following 12-byte entry, saved at +944 for the next pass.
                    c.A1 = m.ReadU32(c.S3 + 12u); // triG3VertPtr+3
                    c.T2 = c.S1 << 4;
                    c.T2 = c.T2 & 16368u;
                    c.T2 = c.T2 + c.A0; // v0
                    m.WriteU32(c.S0 + 232u, c.T2);
                    c.T4 = (uint)((int)c.S1 >> 6);
                    c.S2 = m.ReadU32(c.S3 + 4u);
                    m.WriteU32(c.S0 + 944u, c.A1);
                    c.T4 = c.T4 & 16368u;
                    c.T4 = c.T4 + c.A0; // v1
                    m.WriteU32(c.S0 + 236u, c.T4);
                    c.T5 = (uint)((int)c.S1 >> 16);
                    c.V1 = m.ReadU32(c.T2 + 4u);
                    c.T5 = c.T5 & 16368u;
                    c.T5 = c.T5 + c.A0; // v2
                    m.WriteU32(c.S0 + 240u, c.T5);
                    // The fourth vertex index comes from bits 0..9 of word 1, scaled to a record
                    // offset the same way as the others.
                    c.T6 = c.S2 << 4;
                    c.T6 = c.T6 & 16368u;
                    c.V0 = m.ReadU32(c.T4 + 4u);
                    m.WriteWordLeft(c.S0 + 173u, c.V1);
                    m.WriteU8(c.S0 + 183u, (byte)c.V1);
                    c.T6 = c.T6 + c.A0; // v3
                    m.WriteU32(c.S0 + 244u, c.T6);
                    c.T0 = c.S1 >> 30;
                    c.T1 = m.ReadU32(c.T5 + 4u);
                    m.WriteWordLeft(c.S0 + 189u, c.V0);
                    m.WriteU8(c.S0 + 199u, (byte)c.V0);
                    // Flags of vertices 0 and 1 are combined here: the AND feeds the
                    // shared-outside test, the OR feeds the bit-32 and direct-packet tests.
                    c.A0 = c.V1 & c.V0;
                    c.A1 = c.V1 | c.V0;
                    c.T0 = c.T0 & 1u;
                    c.T3 = m.ReadU32(c.T6 + 4u);
                    m.WriteWordLeft(c.S0 + 205u, c.T1);
                    m.WriteU8(c.S0 + 215u, (byte)c.T1);
                    // The bit-30 depth choice now covers four vertices: the minimum of the +4
                    // words when clear, the maximum when set.
                    c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.At != c.T0)
                    {
                        c.A2 = c.V1;
                    }
                    else
                    {
                        c.A2 = c.V1;
                        c.A2 = c.V0;
                    }
                    c.A3 = m.ReadU32(c.S3 + 8u);
                    m.WriteWordLeft(c.S0 + 221u, c.T3);
                    m.WriteU8(c.S0 + 231u, (byte)c.T3);
                    c.V0 = c.T1 & c.T3;
                    c.V1 = c.T1 | c.T3;
                    c.T8 = m.ReadU32(c.T2 + 8u);
                    RecompOne.Runtime.Gte.Write(6, c.A3); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                    c.V0 = c.A0 & c.V0;
                    c.V0 = c.V0 & 31u;
                    // A shared outside bit on all four vertices drops the face.
                    if (c.V0 != 0u)
                    {
                        c.T9 = c.A1 | c.V1;
                    }
                    else
                    {
                        c.T9 = c.A1 | c.V1;
                        c.S4 = m.ReadU32(c.T4 + 8u);
                        // Screen points are loaded as register 14 = vertex 0, 12 = vertex 1 and 13
                        // = vertex 2, so the first MAC0 is taken over the order 1, 2, 0.
                        RecompOne.Runtime.Gte.Write(14, c.T8); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        c.V0 = 1024u;
                        c.At = (uint)((int)c.A2 < (int)c.T1 ? 1 : 0);
                        if (c.At != c.T0)
                        {
                            c.V0 = c.S2 & c.V0;
                        }
                        else
                        {
                            c.V0 = c.S2 & c.V0;
                            c.A2 = c.T1;
                        }
                        c.At = (uint)((int)c.A2 < (int)c.T3 ? 1 : 0);
                        c.V1 = m.ReadU32(c.S0 + 152u);
                        c.V0 = m.ReadU32(c.S0 + 932u);
                        c.A1 = m.ReadU32(c.T5 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.S4); //  MTC2 - Move word To COP2 (GTE) (SXY0)
                        m.WriteU32(c.S0 + 192u, c.S4);
                        if (c.At != c.T0)
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                            c.A2 = (uint)((int)c.T3 >> 16);
                        }
                        c.A2 = c.A2 << ((int)c.V1 & 31);
                        c.A2 = (uint)((int)c.A2 >> 13);
                        c.T0 = 0u - c.T0;
                        if ((int)c.A2 >= 0) // Branch if >= 0
                        {
                            c.T0 = c.T0 & 96u;
                        }
                        else
                        {
                            c.T0 = c.T0 & 96u;
                            c.A2 = 0u;
                        }
                        c.A2 = c.A2 + c.T0;
                        c.A0 = m.ReadU32(c.T6 + 8u);
                        RecompOne.Runtime.Gte.Write(13, c.A1); //  MTC2 - Move word To COP2 (GTE) (SXY1)
                        c.T3 = (uint)((int)c.A2 < 4096 ? 1 : 0);
                        if (c.T3 != 0u) // Branch if Not Equal
                        {
                            c.A2 = c.A2 << 2;
                        }
                        else
                        {
                            c.A2 = c.A2 << 2;
                            c.A2 = 16380u;
                        }
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.V0 = m.ReadU32(c.S0 + 100u);
                        c.S2 = m.ReadU32(c.T2);
                        c.T3 = c.V0 + c.A2;
                        c.V1 = 0u;
                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        // Writing register 15 moves 13 into 12 and 14 into 13, then puts vertex 3
                        // in 14. The second MAC0 therefore covers vertices 2, 0, 3. The packet
                        // stores below rely on these contents: +8 vertex 0 from 13, +12 vertex 1
                        // from S4, +16 vertex 3 from 14, +20 vertex 2 from 12, giving the order 0,
                        // 1, 3, 2.
                        RecompOne.Runtime.Gte.Write(15, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXYP)
                        // T1 = -MAC0 - 1, whose sign bit is set exactly when the first MAC0 is
                        // zero or positive. V1 below becomes the second MAC0 minus 1, which is
                        // negative when that MAC0 is zero or below.
                        c.V0 = 0u - c.V0;
                        c.T1 = c.V0 - 1u;
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.T2 = m.ReadU32(c.T4);
                        RecompOne.Runtime.Gte.Write(8, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR0)
                        m.WriteU32(c.S0 + 176u, c.T8);
                        m.WriteU32(c.S0 + 208u, c.A1);
                        m.WriteU32(c.S0 + 224u, c.A0);
                        c.V1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.T0 = m.ReadU32(c.T5);
                        RecompOne.Runtime.Gte.Execute(1249378320u); //  COP2 - Coprocessor 2 (GTE) op 1249378320
                        c.V0 = c.V0 | c.V1;
                        c.A0 = c.T9 & 32u;
                        c.V0 = c.V0 | c.A0;
                        c.A1 = c.A0 - 32u;
                        c.A2 = m.ReadU32(c.T6);
                        // When both MAC0 values are zero and no vertex has bit 32, the face is
                        // dropped.
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.V1 - 1u;
                        }
                        else
                        {
                            c.V1 = c.V1 - 1u;
                            c.A3 = RecompOne.Runtime.Gte.Read(22); //  MFC2 - Move word From COP2 (GTE)
                            // Faces with bit 31 set and no bit-32 vertex are dropped when the
                            // first MAC0 is at least 0 and the second is at most 0. Example: MAC0
                            // values 5 and -3 give T1 = -6 and V1 = -4, both negative, so the face
                            // is dropped.
                            c.V0 = c.T1 & c.V1;
                            c.V0 = c.V0 & c.S1;
                            c.V0 = c.V0 & c.A1;
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                m.WriteU32(c.S0 + 168u, c.S2);
                                m.WriteU32(c.S0 + 184u, c.T2);
                                m.WriteU32(c.S0 + 200u, c.T0);
                                m.WriteU32(c.S0 + 216u, c.A2);
                                if (c.A0 == 0u)
                                {
                                    c.V0 = c.T9 & 63u;
                                }
                                else
                                {
                                    c.V0 = c.T9 & 63u;
                                    if ((int)c.S1 < 0) // Branch if < 0
                                    {
                                        // 3D check for four vertices: vertex 1 goes into controls
                                        // 0, 2 and 4, and vertex 3 into IR1..IR3, for op
                                        // 1265631244.
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 186u);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 188u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.V1);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 216u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                        c.A0 = (uint)(short)m.ReadU16(c.S0 + 218u);
                                        RecompOne.Runtime.Gte.Write(9, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 220u);
                                        RecompOne.Runtime.Gte.Write(10, c.A0); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                        RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                        // Vertex 0 (staged at +168) goes into vector 0 and vertex
                                        // 2 (staged at +200) into vector 1, for the two ops below.
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.S0 + 168u));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.S0 + 172u));
                                        RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                        RecompOne.Runtime.Gte.LoadWord(2, m.ReadU32(c.S0 + 200u));
                                        RecompOne.Runtime.Gte.LoadWord(3, m.ReadU32(c.S0 + 204u));
                                        c.V0 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.V1 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        // Each MAC result is split into a signed top part (>> 24),
                                        // a middle 12 bits and a low 12 bits. The parts are laid
                                        // out in controls 0..4 as three rows: all top parts, then
                                        // all middle parts, then all low parts, so 16-bit control
                                        // fields can carry 32-bit values. Example: 19088743 splits
                                        // into 1, 564 and 1383, since 1*16777216 + 564*4096 + 1383
                                        // = 19088743.
                                        c.A2 = (uint)((int)c.V0 >> 24);
                                        c.A2 = c.A2 & 65535u;
                                        c.A1 = (uint)((int)c.V1 >> 24);
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(0, c.A2);
                                        c.A2 = (uint)((int)c.A0 >> 24);
                                        c.A2 = c.A2 & 65535u;
                                        c.A1 = (uint)((int)c.V0 >> 12);
                                        c.A1 = c.A1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(1, c.A2);
                                        c.A2 = (uint)((int)c.V1 >> 12);
                                        c.A2 = c.A2 & 4095u;
                                        c.A1 = (uint)((int)c.A0 >> 12);
                                        c.A1 = c.A1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(2, c.A2);
                                        c.A2 = c.V0 & 4095u;
                                        c.A1 = c.V1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(3, c.A2);
                                        c.A2 = c.A0 & 4095u;
                                        RecompOne.Runtime.Gte.WriteControl(4, c.A2);
                                        // The two ops apply the split rows, first to vector 0 and
                                        // then to vector 1.
                                        RecompOne.Runtime.Gte.Execute(1245732882u); //  COP2 - Coprocessor 2 (GTE) op 1245732882
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        RecompOne.Runtime.Gte.Execute(1245765650u); //  COP2 - Coprocessor 2 (GTE) op 1245765650
                                        // V1 = MAC1 + ((MAC2 + (MAC3 >> 12)) >> 12) recombines the
                                        // three row results into the full product for vertex 0,
                                        // scaled down by 2^24. The same is built for vertex 2 just
                                        // below, and then negated into V0.
                                        c.A0 = (uint)((int)c.A0 >> 12);
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = (uint)((int)c.V0 >> 12);
                                        c.V1 = c.A1 + c.V0;
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.A0 = (uint)((int)c.A0 >> 12);
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = (uint)((int)c.V0 >> 12);
                                        c.V0 = c.A1 + c.V0;
                                        c.V0 = 0u - c.V0;
                                        // Controls 0..4 are restored to the pattern set before the
                                        // face lists; words 1 and 3 had been used for the split
                                        // rows.
                                        c.At = 4096u;
                                        RecompOne.Runtime.Gte.WriteControl(0, c.At);
                                        RecompOne.Runtime.Gte.WriteControl(1, 0u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.At);
                                        RecompOne.Runtime.Gte.WriteControl(3, 0u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.At);
                                        c.V1 = c.V1 | c.V0;
                                        // The face is dropped when the vertex-0 value is at least
                                        // 0 and the vertex-2 value is at most 0 (V0 holds its
                                        // negation).
                                        if ((int)c.V1 >= 0) // Branch if >= 0
                                        {
                                            c.V0 = c.T9 & 63u;
                                            goto nextTriG3;
                                        }
                                        c.V0 = c.T9 & 63u;
                                    }
                                }
                                // Any flag bit on any vertex sends the face to the routine at
                                // 2148013440 with A1 = 4 vertices; staged records at +168, +184,
                                // +200, +216 carry all four.
                                if (c.V0 != 0u) // Branch if Not Equal
                                {
                                    m.WriteU32(c.S0 + 104u, c.T7);
                                    m.WriteU32(c.S0 + 156u, c.T3);
                                    m.WriteU32(c.S0 + 160u, RecompOne.Runtime.Gte.StoreWord(22));
                                    c.T2 = m.ReadU32(c.S0 + 232u);
                                    c.T4 = m.ReadU32(c.S0 + 236u);
                                    c.T5 = m.ReadU32(c.S0 + 240u);
                                    c.T6 = m.ReadU32(c.S0 + 244u);
                                    c.V0 = (uint)(short)m.ReadU16(c.T2 + 12u);
                                    c.V1 = (uint)(short)m.ReadU16(c.T4 + 12u);
                                    m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T5 + 12u);
                                    m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 12u);
                                    m.WriteU16(c.S0 + 206u, (ushort)c.A0);
                                    m.WriteU16(c.S0 + 222u, (ushort)c.V0);
                                    c.A0 = c.S0;
                                    c.A1 = 4u;
                                    c.RA = 2147600712u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013440u);
                                    c.T7 = m.ReadU32(c.S0 + 104u);
                                    c.V1 = m.ReadU32(c.S0 + 108u);
                                    c.V0 = (uint)(c.T7 < c.V1 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        goto nextTriG3;
                                    }
                                    m.WriteU32(c.S0 + 104u, c.T7);
                                    goto triG3Done;
                                }
                                c.V1 = m.ReadU32(c.S0 + 108u);
                                c.V0 = m.ReadWordLeft(c.V0, c.T3 + 2u);
                                m.WriteU32(c.T7 + 4u, RecompOne.Runtime.Gte.StoreWord(22));
                                c.A0 = (uint)(c.V1 < c.T7 ? 1 : 0);
                                // Header = old link | 5 << 24 (83886080), for this 24-byte packet
                                // of one color word and four points.
                                c.V1 = 83886080u;
                                m.WriteU32(c.T7 + 20u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T7 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                c.V0 = c.V0 >> 8;
                                m.WriteU32(c.T7 + 12u, c.S4);
                                c.V0 = c.V0 | c.V1;
                                m.WriteU32(c.T7 + 16u, RecompOne.Runtime.Gte.StoreWord(14));
                                c.V1 = c.T7 << 8;
                                m.WriteU32(c.T7, c.V0);
                                c.T7 = c.T7 + 24u;
                                if (c.A0 != 0u) // Branch if Not Equal
                                {
                                    m.WriteWordLeft(c.T3 + 2u, c.V1);
                                    break;
                                }
                                m.WriteWordLeft(c.T3 + 2u, c.V1);
                            }
                        }
                    }
                nextTriG3:
                    c.V0 = m.ReadU32(c.S0 + 940u); // triG3VertPtr.end
                    c.S3 = c.S3 + 12u;
                    if (c.S3 == c.V0)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.S0 + 104u, c.T7);
            }
        triG3Done:
            c.V1 = (uint)m.ReadU16(c.S5 + 52u); // triG4Count
            c.S1 = m.ReadU32(c.S5 + 12u); // triG4Ptr
            if (c.V1 == 0u) // skip if no tris
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.T3 = m.ReadU32(c.S0 + 104u); // packetPtr
                // End = start + count*20, computed as ((count << 2) + count) << 2. Example: 4
                // faces give 20, then 80 bytes.
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S2 = c.S1 + c.V0;
                while (true)
                {
                    c.V0 = m.ReadU32(c.S0 + 112u); // dispPtr
                    c.T4 = m.ReadU32(c.S1);
                    c.T5 = m.ReadU32(c.S1 + 4u);
                    c.T0 = c.T4 << 4;
                    c.T0 = c.T0 & 16368u;
                    c.T0 = c.T0 + c.V0; // v0
                    c.A3 = (uint)((int)c.T4 >> 6);
                    c.A3 = c.A3 & 16368u;
                    c.A3 = c.A3 + c.V0; // v1
                    c.A2 = (uint)((int)c.T4 >> 16);
                    c.A2 = c.A2 & 16368u;
                    c.A2 = c.A2 + c.V0; // v2
                    c.A1 = m.ReadU32(c.T0 + 4u);
                    c.T1 = m.ReadU32(c.A3 + 4u);
                    c.T2 = m.ReadU32(c.A2 + 4u);
                    m.WriteU32(c.S0 + 232u, c.T0);
                    m.WriteU32(c.S0 + 236u, c.A3);
                    m.WriteU32(c.S0 + 240u, c.A2);
                    m.WriteWordLeft(c.S0 + 173u, c.A1);
                    m.WriteU8(c.S0 + 183u, (byte)c.A1);
                    m.WriteWordLeft(c.S0 + 189u, c.T1);
                    m.WriteU8(c.S0 + 199u, (byte)c.T1);
                    m.WriteWordLeft(c.S0 + 205u, c.T2);
                    m.WriteU8(c.S0 + 215u, (byte)c.T2);
                    c.V0 = c.A1 & c.T1;
                    c.V0 = c.V0 & c.T2;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = m.ReadU32(c.T0 + 8u);
                        c.A0 = m.ReadU32(c.A3 + 8u);
                        c.V0 = m.ReadU32(c.A2 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.V1); //  MTC2 - Move word To COP2 (GTE) (SXY0)
                        RecompOne.Runtime.Gte.Write(13, c.V0); //  MTC2 - Move word To COP2 (GTE) (SXY1)
                        RecompOne.Runtime.Gte.Write(14, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        c.T6 = c.A1 | c.T1;
                        c.T6 = c.T6 | c.T2;
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.T7 = m.ReadU32(c.S0 + 100u);
                        c.V0 = m.ReadU32(c.S0 + 932u);
                        c.V0 = 1024u;
                        c.V0 = c.T5 & c.V0;
                        c.V1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.T5 = c.T6 & 32u;
                        c.A0 = c.T5 - 32u;
                        c.V0 = c.V1 | c.T5;
                        if (c.V0 != 0u) // Branch if Not Equal
                        {
                            c.V0 = c.V1 & c.T4;
                            c.V0 = c.V0 & c.A0;
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                c.V0 = m.ReadU32(c.S0 + 152u);
                                c.A0 = c.T4 >> 30;
                                c.A0 = c.A0 & 1u;
                                c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = c.A1;
                                }
                                else
                                {
                                    c.V1 = c.A1;
                                    c.V1 = c.T1;
                                }
                                c.At = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                }
                                else
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = (uint)((int)c.T2 >> 16);
                                }
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.V1 = (uint)((int)c.V1 >> 13);
                                c.A0 = 0u - c.A0;
                                if ((int)c.V1 >= 0) // Branch if >= 0
                                {
                                    c.A0 = c.A0 & 96u;
                                }
                                else
                                {
                                    c.A0 = c.A0 & 96u;
                                    c.V1 = 0u;
                                }
                                c.V1 = c.V1 + c.A0;
                                c.T1 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                                if (c.T1 != 0u) // Branch if Not Equal
                                {
                                    c.V1 = c.V1 << 2;
                                }
                                else
                                {
                                    c.V1 = c.V1 << 2;
                                    c.V1 = 16380u;
                                }
                                c.T1 = c.T7 + c.V1;
                                c.V0 = 0u;
                                c.A1 = m.ReadU32(c.S1 + 8u);
                                c.V1 = m.ReadU32(c.S1 + 12u);
                                c.A0 = m.ReadU32(c.S1 + 16u);
                                RecompOne.Runtime.Gte.Write(8, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR0)
                                // The three entry colors go through op 1257766954 together. Its
                                // results in data registers 20, 21 and 22 are stored next to
                                // vertices 0, 1 and 2.
                                RecompOne.Runtime.Gte.Write(6, c.A1); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                                RecompOne.Runtime.Gte.Write(20, c.A1); //  MTC2 - Move word To COP2 (GTE) (RGB0)
                                RecompOne.Runtime.Gte.Write(21, c.V1); //  MTC2 - Move word To COP2 (GTE) (RGB1)
                                RecompOne.Runtime.Gte.Write(22, c.A0); //  MTC2 - Move word To COP2 (GTE) (RGB2)
                                RecompOne.Runtime.Gte.Execute(1257766954u); //  COP2 - Coprocessor 2 (GTE) op 1257766954
                                c.A1 = RecompOne.Runtime.Gte.Read(22); //  MFC2 - Move word From COP2 (GTE) (RGB2)
                                c.V0 = m.ReadU32(c.T0);
                                c.V1 = m.ReadU32(c.A3);
                                c.A0 = m.ReadU32(c.A2);
                                m.WriteU32(c.S0 + 168u, c.V0);
                                m.WriteU32(c.S0 + 184u, c.V1);
                                m.WriteU32(c.S0 + 200u, c.A0);
                                if (c.T5 == 0u)
                                {
                                    c.V0 = c.T6 & 63u;
                                }
                                else
                                {
                                    c.V0 = c.T6 & 63u;
                                    if ((int)c.T4 < 0) // Branch if < 0
                                    {
                                        // Same 3D check as in list 1, for faces with bit 31 and a
                                        // bit-32 vertex.
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 184u);
                                        c.A3 = (uint)(short)m.ReadU16(c.S0 + 186u);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V1);
                                        c.T0 = (uint)(short)m.ReadU16(c.S0 + 188u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.A3);
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 200u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.T0);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 202u);
                                        RecompOne.Runtime.Gte.Write(9, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 204u);
                                        RecompOne.Runtime.Gte.Write(10, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                        RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 168u);
                                        c.A1 = (uint)(short)m.ReadU16(c.S0 + 170u);
                                        RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                        c.A2 = (uint)(short)m.ReadU16(c.S0 + 172u);
                                        c.V1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.A3 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        long productX = (long)(int)c.V0 * (long)(int)c.V1;
                                        c.LO = (uint)productX;
                                        c.HI = (uint)(productX >> 32);
                                        c.A0 = c.LO;
                                        c.V1 = c.HI;
                                        c.T0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = 4096u;
                                        long productY = (long)(int)c.A1 * (long)(int)c.A3;
                                        c.LO = (uint)productY;
                                        c.HI = (uint)(productY >> 32);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.V0);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                        c.V0 = c.LO;
                                        c.A1 = c.HI;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                        long productZ = (long)(int)c.A2 * (long)(int)c.T0;
                                        c.LO = (uint)productZ;
                                        c.HI = (uint)(productZ >> 32);
                                        c.V1 = c.V1 + c.A1;
                                        c.V1 = c.V1 + c.V0;
                                        c.V0 = c.LO;
                                        c.A1 = c.HI;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                        c.V1 = c.V1 + c.A1;
                                        c.V1 = c.V1 + c.V0;
                                        if ((int)c.V1 >= 0) // Branch if >= 0
                                        {
                                            c.V0 = c.T6 & 63u;
                                            goto nextTriG4;
                                        }
                                        c.V0 = c.T6 & 63u;
                                    }
                                }
                                if (c.V0 != 0u) // Branch if Not Equal
                                {
                                    m.WriteU32(c.S0 + 104u, c.T3);
                                    m.WriteU32(c.S0 + 156u, c.T1);
                                    // Staged records get their colors at +12: +180 from register
                                    // 20, +196 from 21, +212 from 22. +160 also keeps register 20.
                                    m.WriteU32(c.S0 + 160u, RecompOne.Runtime.Gte.StoreWord(20));
                                    m.WriteU32(c.S0 + 180u, RecompOne.Runtime.Gte.StoreWord(20));
                                    m.WriteU32(c.S0 + 196u, RecompOne.Runtime.Gte.StoreWord(21));
                                    m.WriteU32(c.S0 + 212u, RecompOne.Runtime.Gte.StoreWord(22));
                                    c.T0 = m.ReadU32(c.S0 + 232u);
                                    c.A3 = m.ReadU32(c.S0 + 236u);
                                    c.A2 = m.ReadU32(c.S0 + 240u);
                                    c.V0 = (uint)(short)m.ReadU16(c.T0 + 12u);
                                    c.V1 = (uint)(short)m.ReadU16(c.A3 + 12u);
                                    m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.A2 + 12u);
                                    m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                                    m.WriteU16(c.S0 + 206u, (ushort)c.V0);
                                    m.WriteU32(c.S0 + 176u, RecompOne.Runtime.Gte.StoreWord(12));
                                    m.WriteU32(c.S0 + 208u, RecompOne.Runtime.Gte.StoreWord(13));
                                    m.WriteU32(c.S0 + 192u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.A0 = c.S0;
                                    c.A1 = 3u;
                                    c.RA = 2147601516u;
                                    // This list hands faces with flagged vertices to the routine
                                    // at 2147990736 instead.
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990736u);
                                    c.T3 = m.ReadU32(c.S0 + 104u);
                                    c.V1 = m.ReadU32(c.S0 + 108u);
                                    c.V0 = (uint)(c.T3 < c.V1 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        goto nextTriG4;
                                    }
                                    m.WriteU32(c.S0 + 104u, c.T3);
                                    goto triG4Done;
                                }
                                c.V1 = m.ReadU32(c.S0 + 108u);
                                c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
                                // Packet layout: +4 color 0, +8 point 0, +12 color 1, +16 point 1,
                                // +20 color 2, +24 point 2.
                                m.WriteU32(c.T3 + 4u, RecompOne.Runtime.Gte.StoreWord(20));
                                m.WriteU32(c.T3 + 12u, RecompOne.Runtime.Gte.StoreWord(21));
                                m.WriteU32(c.T3 + 20u, RecompOne.Runtime.Gte.StoreWord(22));
                                c.A1 = (uint)(c.V1 < c.T3 ? 1 : 0);
                                m.WriteU32(c.T3 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T3 + 24u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T3 + 16u, RecompOne.Runtime.Gte.StoreWord(14));
                                // Header = old link | 6 << 24 (100663296); the 28 bytes hold six
                                // words after the header.
                                c.V1 = 100663296u;
                                c.A0 = c.T3 << 8;
                                c.V0 = c.V0 >> 8;
                                c.V0 = c.V0 | c.V1;
                                m.WriteU32(c.T3, c.V0);
                                c.T3 = c.T3 + 28u;
                                if (c.A1 != 0u) // Branch if Not Equal
                                {
                                    m.WriteWordLeft(c.T1 + 2u, c.A0);
                                    break;
                                }
                                m.WriteWordLeft(c.T1 + 2u, c.A0);
                            }
                        }
                    }
                nextTriG4:
                    c.S1 = c.S1 + 20u;
                    if (c.S1 == c.S2) // triG4Ptr + triG4Count * 20(0x14)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.S0 + 104u, c.T3);
            }
        triG4Done:
            c.V1 = (uint)m.ReadU16(c.S5 + 54u); // triFTCount
            c.S2 = m.ReadU32(c.S5 + 16u); // triFTPtr
            if (c.V1 == 0u) // skip if no tris
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.T6 = m.ReadU32(c.S0 + 104u); // packetPtr
                c.A1 = m.ReadU32(c.S2);
                // End = start + count*24, computed as ((count << 1) + count) << 3. Example: 5
                // faces give 15, then 120 bytes.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S2 + c.V0; // end = triFTVertPtr + triFTCount * 24
                m.WriteU32(c.S0 + 944u, c.A1);
                m.WriteU32(c.S0 + 940u, c.V0);
                while (true)
                {
                    c.A0 = m.ReadU32(c.S0 + 112u);
                    c.S1 = m.ReadU32(c.S0 + 944u);
                    // Word 0 of the next 24-byte entry, kept at +944 for the next pass.
                    c.A1 = m.ReadU32(c.S2 + 24u);
                    c.T1 = c.S1 << 4;
                    c.T1 = c.T1 & 16368u;
                    c.T1 = c.T1 + c.A0; // v0
                    m.WriteU32(c.S0 + 232u, c.T1);
                    c.T4 = (uint)((int)c.S1 >> 6);
                    c.T8 = m.ReadU32(c.S2 + 4u);
                    m.WriteU32(c.S0 + 944u, c.A1);
                    c.T4 = c.T4 & 16368u;
                    c.T4 = c.T4 + c.A0; // v1
                    m.WriteU32(c.S0 + 236u, c.T4);
                    c.T5 = (uint)((int)c.S1 >> 16);
                    c.V1 = m.ReadU32(c.T1 + 4u);
                    c.T5 = c.T5 & 16368u;
                    c.T5 = c.T5 + c.A0; // v2
                    m.WriteU32(c.S0 + 240u, c.T5);
                    c.T3 = c.T8 << 4;
                    c.T3 = c.T3 & 16368u;
                    c.V0 = m.ReadU32(c.T4 + 4u);
                    m.WriteWordLeft(c.S0 + 173u, c.V1);
                    m.WriteU8(c.S0 + 183u, (byte)c.V1);
                    c.T3 = c.T3 + c.A0; // v3
                    m.WriteU32(c.S0 + 244u, c.T3);
                    c.A3 = c.S1 >> 30;
                    c.T0 = m.ReadU32(c.T5 + 4u);
                    m.WriteWordLeft(c.S0 + 189u, c.V0);
                    m.WriteU8(c.S0 + 199u, (byte)c.V0);
                    c.A0 = c.V1 & c.V0;
                    c.A1 = c.V1 | c.V0;
                    c.A3 = c.A3 & 1u;
                    c.T2 = m.ReadU32(c.T3 + 4u);
                    m.WriteWordLeft(c.S0 + 205u, c.T0);
                    m.WriteU8(c.S0 + 215u, (byte)c.T0);
                    c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.At != c.A3)
                    {
                        c.A2 = c.V1;
                    }
                    else
                    {
                        c.A2 = c.V1;
                        c.A2 = c.V0;
                    }
                    c.T7 = m.ReadU32(c.S2 + 8u);
                    m.WriteWordLeft(c.S0 + 221u, c.T2);
                    m.WriteU8(c.S0 + 231u, (byte)c.T2);
                    c.V0 = c.T0 & c.T2;
                    c.V1 = c.T0 | c.T2;
                    c.T9 = m.ReadU32(c.T1 + 8u);
                    RecompOne.Runtime.Gte.Write(6, c.T7); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                    c.V0 = c.A0 & c.V0;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 != 0u)
                    {
                        c.S4 = c.A1 | c.V1;
                    }
                    else
                    {
                        c.S4 = c.A1 | c.V1;
                        c.S3 = m.ReadU32(c.T4 + 8u);
                        RecompOne.Runtime.Gte.Write(14, c.T9); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        c.V0 = 1024u;
                        c.At = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
                        if (c.At != c.A3)
                        {
                            c.V0 = c.T8 & c.V0;
                        }
                        else
                        {
                            c.V0 = c.T8 & c.V0;
                            c.A2 = c.T0;
                        }
                        c.At = (uint)((int)c.A2 < (int)c.T2 ? 1 : 0);
                        c.V1 = m.ReadU32(c.S0 + 152u);
                        c.V0 = m.ReadU32(c.S0 + 932u);
                        c.A1 = m.ReadU32(c.T5 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.S3); //  MTC2 - Move word To COP2 (GTE) (SXY0)
                        m.WriteU32(c.S0 + 192u, c.S3);
                        if (c.At != c.A3)
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                            c.A2 = (uint)((int)c.T2 >> 16);
                        }
                        c.A2 = c.A2 << ((int)c.V1 & 31);
                        c.A2 = (uint)((int)c.A2 >> 13);
                        c.A3 = 0u - c.A3;
                        if ((int)c.A2 >= 0) // Branch if >= 0
                        {
                            c.A3 = c.A3 & 96u;
                        }
                        else
                        {
                            c.A3 = c.A3 & 96u;
                            c.A2 = 0u;
                        }
                        c.A2 = c.A2 + c.A3;
                        c.A0 = m.ReadU32(c.T3 + 8u);
                        RecompOne.Runtime.Gte.Write(13, c.A1); //  MTC2 - Move word To COP2 (GTE) (SXY1)
                        c.T2 = (uint)((int)c.A2 < 4096 ? 1 : 0);
                        if (c.T2 != 0u) // Branch if Not Equal
                        {
                            c.A2 = c.A2 << 2;
                        }
                        else
                        {
                            c.A2 = c.A2 << 2;
                            c.A2 = 16380u;
                        }
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.V0 = m.ReadU32(c.S0 + 100u);
                        c.T8 = m.ReadU32(c.T1);
                        c.T2 = c.V0 + c.A2;
                        c.V1 = 0u;
                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        RecompOne.Runtime.Gte.Write(15, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXYP)
                        c.V0 = 0u - c.V0;
                        c.T1 = c.V0 - 1u;
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.T0 = m.ReadU32(c.S2 + 12u);
                        RecompOne.Runtime.Gte.Write(8, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR0)
                        m.WriteU32(c.S0 + 176u, c.T9);
                        m.WriteU32(c.S0 + 208u, c.A1);
                        m.WriteU32(c.S0 + 224u, c.A0);
                        c.V1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.A2 = m.ReadU32(c.S2 + 16u);
                        RecompOne.Runtime.Gte.Execute(1249378320u); //  COP2 - Coprocessor 2 (GTE) op 1249378320
                        c.V0 = c.V0 | c.V1;
                        c.A0 = c.S4 & 32u;
                        c.V0 = c.V0 | c.A0;
                        c.A3 = c.A0 - 32u;
                        c.A1 = m.ReadU32(c.S2 + 20u);
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.V1 - 1u;
                        }
                        else
                        {
                            c.V1 = c.V1 - 1u;
                            // The first color's result is read from register 22 before registers
                            // 20..22 are loaded with the other three colors, which would replace
                            // it.
                            c.T7 = RecompOne.Runtime.Gte.Read(22); //  MFC2 - Move word From COP2 (GTE)
                            RecompOne.Runtime.Gte.Write(20, c.T0); //  MTC2 - Move word To COP2 (GTE) (RGB0)
                            RecompOne.Runtime.Gte.Write(21, c.A2); //  MTC2 - Move word To COP2 (GTE) (RGB1)
                            c.A2 = m.ReadU32(c.T4);
                            RecompOne.Runtime.Gte.Write(22, c.A1); //  MTC2 - Move word To COP2 (GTE) (RGB2)
                            c.V0 = c.T1 & c.V1;
                            c.V0 = c.V0 & c.S1;
                            RecompOne.Runtime.Gte.Execute(1257766954u); //  COP2 - Coprocessor 2 (GTE) op 1257766954
                            c.V0 = c.V0 & c.A3;
                            c.V1 = m.ReadU32(c.T5);
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                c.V0 = m.ReadU32(c.T3);
                                m.WriteU32(c.S0 + 168u, c.T8);
                                m.WriteU32(c.S0 + 184u, c.A2);
                                m.WriteU32(c.S0 + 200u, c.V1);
                                m.WriteU32(c.S0 + 216u, c.V0);
                                if (c.A0 == 0u)
                                {
                                    c.V0 = c.S4 & 63u;
                                }
                                else
                                {
                                    c.V0 = c.S4 & 63u;
                                    if ((int)c.S1 < 0) // Branch if < 0
                                    {
                                        // Same split-precision facing check as in list 2.
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 186u);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 188u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.V1);
                                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 216u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                        c.A0 = (uint)(short)m.ReadU16(c.S0 + 218u);
                                        RecompOne.Runtime.Gte.Write(9, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 220u);
                                        RecompOne.Runtime.Gte.Write(10, c.A0); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                        RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.S0 + 168u));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.S0 + 172u));
                                        RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                        RecompOne.Runtime.Gte.LoadWord(2, m.ReadU32(c.S0 + 200u));
                                        RecompOne.Runtime.Gte.LoadWord(3, m.ReadU32(c.S0 + 204u));
                                        c.V0 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.V1 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.A2 = (uint)((int)c.V0 >> 24);
                                        c.A2 = c.A2 & 65535u;
                                        c.A1 = (uint)((int)c.V1 >> 24);
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(0, c.A2);
                                        c.A2 = (uint)((int)c.A0 >> 24);
                                        c.A2 = c.A2 & 65535u;
                                        c.A1 = (uint)((int)c.V0 >> 12);
                                        c.A1 = c.A1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(1, c.A2);
                                        c.A2 = (uint)((int)c.V1 >> 12);
                                        c.A2 = c.A2 & 4095u;
                                        c.A1 = (uint)((int)c.A0 >> 12);
                                        c.A1 = c.A1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(2, c.A2);
                                        c.A2 = c.V0 & 4095u;
                                        c.A1 = c.V1 & 4095u;
                                        c.A1 = c.A1 << 16;
                                        c.A2 = c.A2 | c.A1;
                                        RecompOne.Runtime.Gte.WriteControl(3, c.A2);
                                        c.A2 = c.A0 & 4095u;
                                        RecompOne.Runtime.Gte.WriteControl(4, c.A2);
                                        RecompOne.Runtime.Gte.Execute(1245732882u); //  COP2 - Coprocessor 2 (GTE) op 1245732882
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        RecompOne.Runtime.Gte.Execute(1245765650u); //  COP2 - Coprocessor 2 (GTE) op 1245765650
                                        c.A0 = (uint)((int)c.A0 >> 12);
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = (uint)((int)c.V0 >> 12);
                                        c.V1 = c.A1 + c.V0;
                                        c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                        c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                        c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                        c.A0 = (uint)((int)c.A0 >> 12);
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = (uint)((int)c.V0 >> 12);
                                        c.V0 = c.A1 + c.V0;
                                        c.V0 = 0u - c.V0;
                                        c.At = 4096u;
                                        RecompOne.Runtime.Gte.WriteControl(0, c.At);
                                        RecompOne.Runtime.Gte.WriteControl(1, 0u);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.At);
                                        RecompOne.Runtime.Gte.WriteControl(3, 0u);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.At);
                                        c.V1 = c.V1 | c.V0;
                                        if ((int)c.V1 >= 0) // Branch if >= 0
                                        {
                                            c.V0 = c.S4 & 63u;
                                            goto nextTriFT;
                                        }
                                        c.V0 = c.S4 & 63u;
                                    }
                                }
                                if (c.V0 != 0u)
                                {
                                    m.WriteU32(c.S0 + 104u, c.T6);
                                    m.WriteU32(c.S0 + 156u, c.T2);
                                    // Staged colors: vertex 0 from T7 at +160 and +180, vertices
                                    // 1..3 from registers 20..22 at +196, +212 and +228.
                                    m.WriteU32(c.S0 + 160u, c.T7);
                                    m.WriteU32(c.S0 + 180u, c.T7);
                                    m.WriteU32(c.S0 + 196u, RecompOne.Runtime.Gte.StoreWord(20));
                                    m.WriteU32(c.S0 + 212u, RecompOne.Runtime.Gte.StoreWord(21));
                                    m.WriteU32(c.S0 + 228u, RecompOne.Runtime.Gte.StoreWord(22));
                                    c.T1 = m.ReadU32(c.S0 + 232u);
                                    c.T4 = m.ReadU32(c.S0 + 236u);
                                    c.T5 = m.ReadU32(c.S0 + 240u);
                                    c.T3 = m.ReadU32(c.S0 + 244u);
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 12u);
                                    c.V1 = (uint)(short)m.ReadU16(c.T4 + 12u);
                                    m.WriteU16(c.S0 + 174u, (ushort)c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T5 + 12u);
                                    m.WriteU16(c.S0 + 190u, (ushort)c.V1);
                                    c.V0 = (uint)(short)m.ReadU16(c.T3 + 12u);
                                    m.WriteU16(c.S0 + 206u, (ushort)c.A0);
                                    m.WriteU16(c.S0 + 222u, (ushort)c.V0);
                                    c.A0 = c.S0;
                                    c.A1 = 4u;
                                    c.RA = 2147602568u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990736u);
                                    c.T6 = m.ReadU32(c.S0 + 104u);
                                    c.V0 = m.ReadU32(c.S0 + 108u);
                                    c.V0 = (uint)(c.T6 < c.V0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        goto nextTriFT;
                                    }
                                    m.WriteU32(c.S0 + 104u, c.T6);
                                    goto triFTDone;
                                }
                                c.V0 = m.ReadU32(c.S0 + 108u);
                                c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2u);
                                m.WriteU32(c.T6 + 4u, c.T7);
                                c.A0 = (uint)(c.V0 < c.T6 ? 1 : 0);
                                // Packet order is vertex 0, 1, 3, 2. The color of vertex 3 (entry
                                // +20, register 22) is therefore stored at +20 and the color of
                                // vertex 2 (entry +16, register 21) at +28, each next to its
                                // point.
                                m.WriteU32(c.T6 + 12u, RecompOne.Runtime.Gte.StoreWord(20));
                                m.WriteU32(c.T6 + 28u, RecompOne.Runtime.Gte.StoreWord(21));
                                m.WriteU32(c.T6 + 20u, RecompOne.Runtime.Gte.StoreWord(22));
                                // Header = old link | 8 << 24 (134217728): eight words after the
                                // header in 36 bytes.
                                c.V0 = 134217728u;
                                m.WriteU32(c.T6 + 32u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T6 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                c.V1 = c.V1 >> 8;
                                m.WriteU32(c.T6 + 16u, c.S3);
                                c.V1 = c.V1 | c.V0;
                                m.WriteU32(c.T6 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                c.V0 = c.T6 << 8;
                                m.WriteU32(c.T6, c.V1);
                                c.T6 = c.T6 + 36u;
                                if (c.A0 != 0u) // Branch if Not Equal
                                {
                                    m.WriteWordLeft(c.T2 + 2u, c.V0);
                                    break;
                                }
                                m.WriteWordLeft(c.T2 + 2u, c.V0);
                            }
                        }
                    }
                nextTriFT:
                    c.V0 = m.ReadU32(c.S0 + 940u);
                    c.S2 = c.S2 + 24u;
                    if (c.S2 == c.V0)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.S0 + 104u, c.T6);
            }
        triFTDone:
            c.V1 = (uint)m.ReadU16(c.S5 + 56u); // triFRCount
            c.T7 = m.ReadU32(c.S5 + 20u); // triFRPtr
            if (c.V1 == 0u) // skip if no tris
            {
                c.T4 = 528482304u;
            }
            else
            {
                c.T4 = 528482304u;
                c.V0 = 1152u;
                // +916 is the split threshold for sub-faces: a |MAC0| above it means split again.
                // The whole-face test below compares with 1153, one more than this value, so both
                // tests draw the same line.
                m.WriteU16(c.T4 + 916u, (ushort)c.V0);
                c.T3 = m.ReadU32(c.T4 + 104u); // packetPtr
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.S3 = c.T7 + c.V0; // end = triFR.ptr + triFR.count * 24
                while (true)
                {
                    c.V0 = m.ReadU32(c.T4 + 112u); // dispPtr
                    c.S0 = m.ReadU32(c.T7);
                    c.T5 = m.ReadU32(c.T7 + 4u);
                    c.A3 = c.S0 << 4;
                    c.A3 = c.A3 & 16368u;
                    c.A3 = c.A3 + c.V0; // v0
                    c.A2 = (uint)((int)c.S0 >> 6);
                    c.A2 = c.A2 & 16368u;
                    c.A2 = c.A2 + c.V0; // v1
                    c.A1 = (uint)((int)c.S0 >> 16);
                    c.A1 = c.A1 & 16368u;
                    c.A1 = c.A1 + c.V0; // v2
                    c.T0 = m.ReadU32(c.A3 + 4u);
                    c.T1 = m.ReadU32(c.A2 + 4u);
                    c.T2 = m.ReadU32(c.A1 + 4u);
                    m.WriteU32(c.T4 + 232u, c.A3);
                    m.WriteU32(c.T4 + 236u, c.A2);
                    m.WriteU32(c.T4 + 240u, c.A1);
                    m.WriteWordLeft(c.T4 + 173u, c.T0);
                    m.WriteU8(c.T4 + 183u, (byte)c.T0);
                    m.WriteWordLeft(c.T4 + 189u, c.T1);
                    m.WriteU8(c.T4 + 199u, (byte)c.T1);
                    m.WriteWordLeft(c.T4 + 205u, c.T2);
                    m.WriteU8(c.T4 + 215u, (byte)c.T2);
                    c.V0 = c.T0 & c.T1;
                    c.V0 = c.V0 & c.T2;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = m.ReadU32(c.A3 + 8u);
                        c.A0 = m.ReadU32(c.A2 + 8u);
                        c.V0 = m.ReadU32(c.A1 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.V1);
                        RecompOne.Runtime.Gte.Write(13, c.V0);
                        RecompOne.Runtime.Gte.Write(14, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        c.V1 = c.T0 | c.T1;
                        c.V1 = c.V1 | c.T2;
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.S1 = m.ReadU32(c.T4 + 100u);
                        c.V0 = m.ReadU32(c.T4 + 932u);
                        c.V0 = 1024u;
                        c.V0 = c.T5 & c.V0;
                        // T5 now holds MAC0 of the three screen points; it is used again for the
                        // size test.
                        c.T5 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.T6 = c.V1 & 32u;
                        c.V1 = c.T6 - 32u;
                        c.V0 = c.T5 | c.T6;
                        if (c.V0 != 0u) // Branch if Not Equal
                        {
                            c.V0 = c.T5 & c.S0;
                            c.V0 = c.V0 & c.V1;
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                c.V0 = m.ReadU32(c.T4 + 152u);
                                c.A0 = c.S0 >> 30;
                                c.A0 = c.A0 & 1u;
                                c.At = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = c.T0;
                                }
                                else
                                {
                                    c.V1 = c.T0;
                                    c.V1 = c.T1;
                                }
                                c.At = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                }
                                else
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = (uint)((int)c.T2 >> 16);
                                }
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.V1 = (uint)((int)c.V1 >> 13);
                                c.A0 = 0u - c.A0;
                                if ((int)c.V1 >= 0) // Branch if >= 0
                                {
                                    c.A0 = c.A0 & 96u;
                                }
                                else
                                {
                                    c.A0 = c.A0 & 96u;
                                    c.V1 = 0u;
                                }
                                c.V1 = c.V1 + c.A0;
                                c.T1 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                                if (c.T1 != 0u) // Branch if Not Equal
                                {
                                    c.V1 = c.V1 << 2;
                                }
                                else
                                {
                                    c.V1 = c.V1 << 2;
                                    c.V1 = 16380u;
                                }
                                c.T1 = c.S1 + c.V1;
                                c.V0 = 0u;
                                c.V1 = m.ReadU32(c.T7 + 8u);
                                RecompOne.Runtime.Gte.Write(8, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR0)
                                RecompOne.Runtime.Gte.Write(6, c.V1); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                                RecompOne.Runtime.Gte.Execute(1249378320u); //  COP2 - Coprocessor 2 (GTE) op 1249378320
                                // The words at +12, +16 and +20 go to packet +12, +20 and +28,
                                // after the points of vertices 0, 1 and 2.
                                c.T2 = m.ReadU32(c.T7 + 12u);
                                c.S1 = m.ReadU32(c.T7 + 16u);
                                c.S2 = m.ReadU32(c.T7 + 20u);
                                c.V0 = m.ReadU32(c.A3);
                                c.V1 = m.ReadU32(c.A2);
                                c.A0 = m.ReadU32(c.A1);
                                m.WriteU32(c.T4 + 168u, c.V0);
                                m.WriteU32(c.T4 + 184u, c.V1);
                                // Faces without a bit-32 vertex go straight to the size test.
                                // Faces with one go through the optional 3D check and are then
                                // always split.
                                if (c.T6 == 0u)
                                {
                                    m.WriteU32(c.T4 + 200u, c.A0);
                                    goto frCheckDepth;
                                }
                                m.WriteU32(c.T4 + 200u, c.A0);
                                if ((int)c.S0 < 0) // Branch if < 0
                                {
                                    // Same 3D check as in list 1.
                                    c.V1 = (uint)(short)m.ReadU16(c.T4 + 184u);
                                    c.A3 = (uint)(short)m.ReadU16(c.T4 + 186u);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V1);
                                    c.T0 = (uint)(short)m.ReadU16(c.T4 + 188u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.A3);
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 200u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.T0);
                                    c.V1 = (uint)(short)m.ReadU16(c.T4 + 202u);
                                    RecompOne.Runtime.Gte.Write(9, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 204u);
                                    RecompOne.Runtime.Gte.Write(10, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                    RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 168u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T4 + 170u);
                                    RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                    c.A2 = (uint)(short)m.ReadU16(c.T4 + 172u);
                                    c.V1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                    c.A3 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                    long productX = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)productX;
                                    c.HI = (uint)(productX >> 32);
                                    c.A0 = c.LO;
                                    c.V1 = c.HI;
                                    c.T0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                    c.V0 = 4096u;
                                    long productY = (long)(int)c.A1 * (long)(int)c.A3;
                                    c.LO = (uint)productY;
                                    c.HI = (uint)(productY >> 32);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.V0);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                    c.V0 = c.LO;
                                    c.A1 = c.HI;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                    long productZ = (long)(int)c.A2 * (long)(int)c.T0;
                                    c.LO = (uint)productZ;
                                    c.HI = (uint)(productZ >> 32);
                                    c.V1 = c.V1 + c.A1;
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = c.LO;
                                    c.A1 = c.HI;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                    c.V1 = c.V1 + c.A1;
                                    c.V1 = c.V1 + c.V0;
                                    // A nonnegative sum drops the face.
                                    if ((int)c.V1 >= 0) // Branch if >= 0
                                    {
                                        goto nextTriFR;
                                    }
                                }
                                // Before splitting, the staged coordinates are scaled up. The OR
                                // of the three records' +12 words (their magnitude bits) is
                                // written to register 30, and a count is read back from 31.
                                c.A3 = m.ReadU32(c.T4 + 232u);
                                c.A2 = m.ReadU32(c.T4 + 236u);
                                c.A1 = m.ReadU32(c.T4 + 240u);
                                c.V0 = (uint)(short)m.ReadU16(c.A3 + 12u);
                                c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
                                c.A0 = (uint)(short)m.ReadU16(c.A1 + 12u);
                                c.A1 = c.V0 | c.V1;
                                c.A1 = c.A1 | c.A0;
                                RecompOne.Runtime.Gte.Write(30, c.A1);
                                c.A1 = RecompOne.Runtime.Gte.Read(31);
                                // Shift = count - 17 when positive; otherwise the coordinates are
                                // left unshifted. Example: a count of 20 shifts x, y and z of
                                // every staged record left by 3, multiplying them by 8. Because
                                // the OR covers all three vertices, the largest one limits the
                                // shift, and every component gets the same factor.
                                c.A1 = c.A1 - 17u;
                                if ((int)c.A1 <= 0)
                                {
                                    goto frSubdivide;
                                }
                                c.V0 = (uint)(short)m.ReadU16(c.T4 + 168u);
                                c.V1 = (uint)(short)m.ReadU16(c.T4 + 170u);
                                c.A0 = (uint)(short)m.ReadU16(c.T4 + 172u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T4 + 168u, (ushort)c.V0);
                                m.WriteU16(c.T4 + 170u, (ushort)c.V1);
                                m.WriteU16(c.T4 + 172u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T4 + 184u);
                                c.V1 = (uint)(short)m.ReadU16(c.T4 + 186u);
                                c.A0 = (uint)(short)m.ReadU16(c.T4 + 188u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T4 + 184u, (ushort)c.V0);
                                m.WriteU16(c.T4 + 186u, (ushort)c.V1);
                                m.WriteU16(c.T4 + 188u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T4 + 200u);
                                c.V1 = (uint)(short)m.ReadU16(c.T4 + 202u);
                                c.A0 = (uint)(short)m.ReadU16(c.T4 + 204u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T4 + 200u, (ushort)c.V0);
                                m.WriteU16(c.T4 + 202u, (ushort)c.V1);
                                m.WriteU16(c.T4 + 204u, (ushort)c.A0);
                                goto frSubdivide;
                            // Push one level. The index of the sub-face being split is saved in
                            // byte +28 of the current 96-byte level, which is byte +12 of its
                            // first midpoint record and is not used by this list. The next level
                            // starts 96 bytes on, and its first 12 bytes get the three vertex
                            // record pointers.
                            frPushSubTriangle:
                                m.WriteU8(c.T2 + 28u, (byte)c.A2);
                                c.T2 = c.T2 + 96u;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4u, c.T1);
                                m.WriteU32(c.T2 + 8u, c.A3);
                                goto frSplit;
                            // A face with |MAC0| below 1153 is small enough to be written whole.
                            frCheckDepth:
                                if ((int)c.T5 >= 0) // Branch if >= 0
                                {
                                    // MAC0 can be negative for kept faces without bit 31, so its
                                    // magnitude is what is compared.
                                    c.V0 = (uint)((int)c.T5 < 1153 ? 1 : 0);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.T5 < 1153 ? 1 : 0);
                                    c.T5 = 0u - c.T5;
                                    c.V0 = (uint)((int)c.T5 < 1153 ? 1 : 0);
                                }
                                if (c.V0 != 0u) // Branch if Not Equal
                                {
                                    goto frEmit;
                                }
                            // Split state kept in the work area: +104 packet pointer, +936 the
                            // entry pointer (T7 is reused below), +156 table entry, +160 color
                            // result, +164..+167 the high halves of the +12 and +16 words, and
                            // +174, +190, +206 their low halves, which become bytes +6 and +7 of
                            // each staged record.
                            frSubdivide:
                                m.WriteU32(c.T4 + 104u, c.T3);
                                m.WriteU32(c.T4 + 936u, c.T7);
                                m.WriteU32(c.T4 + 156u, c.T1);
                                m.WriteU32(c.T4 + 160u, RecompOne.Runtime.Gte.StoreWord(22));
                                m.WriteU32(c.T4 + 164u, c.S1);
                                // The unaligned store overwrites +164..165 with the high half of
                                // the +12 word, leaving the high half of the +16 word at
                                // +166..167. The high half of the +20 word is not kept.
                                m.WriteWordLeft(c.T4 + 165u, c.T2);
                                m.WriteU16(c.T4 + 174u, (ushort)c.T2);
                                m.WriteU16(c.T4 + 190u, (ushort)c.S1);
                                m.WriteU16(c.T4 + 206u, (ushort)c.S2);
                                m.WriteU32(c.T4 + 176u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T4 + 208u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T4 + 192u, RecompOne.Runtime.Gte.StoreWord(14));
                                // Level 0 of the split stack starts at +232. Its pointers at +232,
                                // +236 and +240 are set to the staged records at +168, +184 and
                                // +200, and V1 walks the staged flag bytes at +183, +199 and +215.
                                c.A2 = 528482304u;
                                c.A2 = c.A2 | 168u;
                                c.T5 = 528482304u;
                                c.A3 = m.ReadU32(c.T5 + 104u);
                                c.T2 = c.T5;
                                c.T2 = c.T2 | 232u;
                                c.A1 = c.T5;
                                c.A1 = c.A1 | 232u;
                                c.T0 = c.T5;
                                c.T0 = c.T0 | 244u;
                                c.V1 = c.T5;
                                c.V1 = c.V1 | 183u;
                                while (true)
                                {
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 32u;
                                    // Staged vertices with bit 32 are projected again from the
                                    // staged, possibly shifted, coordinates, and the new point
                                    // goes to +8 of the record. Bit 32 is cleared only when
                                    // control 31 is no longer negative; the other bits are kept.
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = c.A1 + 4u;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4u;
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.A2));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
                                        RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                        c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if ((int)c.V0 < 0) // Branch if < 0
                                        {
                                            c.A0 = c.A0 & 31u;
                                        }
                                        else
                                        {
                                            c.A0 = c.A0 & 31u;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16u;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.A2 = c.A2 + 16u;
                                // +904 keeps the address of this face's first packet and +908 the
                                // last packet written; at the end the run is linked into the table
                                // entry as one block.
                                m.WriteU32(c.T5 + 904u, c.A3);
                                m.WriteU32(c.T5 + 908u, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T5 + 914u, c.A3);
                                c.S6 = 7u;
                                m.WriteU8(c.T5 + 915u, (byte)c.S6);
                            // Split a triangle level. Each midpoint record gets x, y, z and bytes
                            // +6, +7 averaged from two corners with an arithmetic >> 1: midpoint 0
                            // (corners 0, 1) at level+16, midpoint 1 (corners 1, 2) at +32,
                            // midpoint 2 (corners 2, 0) at +48. Example: x values of -5 and 2 give
                            // -3 >> 1 = -2.
                            frSplit:
                                c.T1 = c.T2 + 16u;
                                c.A2 = m.ReadU32(c.T2);
                                c.A3 = m.ReadU32(c.T2 + 4u);
                                c.T0 = m.ReadU32(c.T2 + 8u);
                                c.A1 = (uint)(short)m.ReadU16(c.A2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3);
                                c.A0 = (uint)(short)m.ReadU16(c.T0);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32u, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2u);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2u);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34u, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4u);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4u);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36u, (ushort)c.V0);
                                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T1));
                                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T1 + 4u));
                                c.T3 = c.T1 + 48u;
                                // The projection of midpoint 0 starts here. Each pass of the flag
                                // loop reads the previous projection and starts the next one, so
                                // the last pass starts one that is never read.
                                RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                c.A1 = (uint)m.ReadU8(c.A2 + 6u);
                                c.V1 = (uint)m.ReadU8(c.A3 + 6u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 6u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6u, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22u, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38u, (byte)c.V0);
                                c.A1 = (uint)m.ReadU8(c.A2 + 7u);
                                c.V1 = (uint)m.ReadU8(c.A3 + 7u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 7u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7u, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23u, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39u, (byte)c.V0);
                                // Limits for the midpoint flags: IR3 is compared with +98, x with
                                // +94 - 1 and y with +96 - 1.
                                c.T0 = (uint)m.ReadU16(c.T5 + 98u);
                                c.V0 = (uint)m.ReadU16(c.T5 + 94u);
                                c.V1 = (uint)m.ReadU16(c.T5 + 96u);
                                c.A3 = c.V0 - 1u;
                                c.V1 = c.V1 - 1u;
                                while (true)
                                {
                                    // Midpoint flags: bit 1 for IR3 below +98, bit 2 for x below
                                    // 0, bit 4 for x above the x limit, bit 8 for y below 0, bit
                                    // 16 for y above the y limit, bit 32 for a negative control
                                    // 31. They are kept in byte +15 of each record, so the
                                    // sub-face tests use the same bits as the vertex records.
                                    c.A2 = RecompOne.Runtime.Gte.ReadControl(31);
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T1 + 16u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T1 + 20u));
                                    m.WriteU32(c.T1 + 8u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.V0 = RecompOne.Runtime.Gte.Read(11); //  MFC2 - Move word From COP2 (GTE) (IR3)
                                    RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                    c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10u);
                                    if ((int)c.V0 < 0) // Branch if < 0
                                    {
                                        c.A0 = c.A0 | 2u;
                                    }
                                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0) // Branch if >= 0
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 8u;
                                    }
                                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0) // Branch if >= 0
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 32u;
                                    }
                                    c.T1 = c.T1 + 16u;
                                    if (c.T1 == c.T3)
                                    {
                                        break;
                                    }
                                    // T1 has already stepped on, so T1 - 1 is byte +15 of the
                                    // record just tested.
                                    m.WriteU8(c.T1 - 1u, (byte)c.A0);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1u, (byte)c.A0);
                                // First pass over the three edges, k = 2, 1, 0. Each packet covers
                                // corner k, the midpoint of edge (k-1, k) and corner k-1, with
                                // corner 2 standing in for k-1 when k is 0. The packet is skipped
                                // when any of the three points has bit 32.
                                c.A1 = m.ReadU32(c.T5 + 104u);
                                c.S1 = m.ReadU32(c.T5 + 160u);
                                c.T7 = m.ReadWordLeft(c.T7, c.T5 + 165u);
                                c.T6 = m.ReadU32(c.T5 + 164u);
                                // Each edge packet's header points at the next 32-byte slot.
                                // Subtracting 2030043136 keeps the slot's low 24 bits and adds 135
                                // to its top byte modulo 256. Example: next slot 2149515296 gives
                                // 119472160, whose top byte is 7 (the word count of a 32-byte
                                // packet) and whose low 24 bits, 2031648, are the same as the
                                // slot's.
                                c.S0 = 2030043136u;
                                c.T1 = 2u;
                                c.T3 = c.T2 + 8u;
                                while (true)
                                {
                                    // For k = 0 the previous corner is corner 2, so the wrap is
                                    // handled by replacing -1 with 2.
                                    if (c.T1 != 0u)
                                    {
                                        c.V1 = c.T1 - 1u;
                                    }
                                    else
                                    {
                                        c.V1 = c.T1 - 1u;
                                        c.V1 = 2u;
                                    }
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 16u;
                                    c.T0 = c.T2 + c.V0;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15u);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15u);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15u);
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.A1 + 32u;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 32u;
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
                                        m.WriteU32(c.A1 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 16u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                                        // Per-point words are rebuilt from the high halves kept at
                                        // +164 and +166, with the record's bytes +6 and +7 loaded
                                        // into the low half. The third word keeps V0's high half,
                                        // which is zero after the flag test above.
                                        c.T7 = m.ReadWordRight(c.T7, c.A2 + 6u);
                                        c.T6 = m.ReadWordRight(c.T6, c.T0 + 6u);
                                        m.WriteU32(c.A1 + 12u, c.T7);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
                                        m.WriteU32(c.A1 + 20u, c.T6);
                                        c.V1 = c.V1 - c.S0;
                                        m.WriteU32(c.A1 + 28u, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                                        m.WriteU32(c.A1 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                        // When MAC0 is zero the pointer stays where it is, so the
                                        // next packet overwrites this slot. Otherwise the slot
                                        // becomes the run's last packet (+908) and the pointer
                                        // moves 32 bytes.
                                        if (c.V0 == 0u)
                                        {
                                            m.WriteU32(c.A1 + 4u, c.S1);
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A1 + 4u, c.S1);
                                            m.WriteU32(c.T5 + 908u, c.A1);
                                            c.A1 = c.A1 + 32u;
                                        }
                                    }
                                    c.T3 = c.T3 - 4u;
                                    c.T1 = c.T1 - 1u;
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    m.WriteU32(c.T5 + 104u, c.A1);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T5 + 104u, c.A1);
                                // If the pointer has passed +108 after the first pass, it is reset
                                // to the run start at +904. This discards every packet written for
                                // this face, and splitting ends.
                                c.V1 = m.ReadU32(c.T5 + 104u);
                                c.V0 = m.ReadU32(c.T5 + 108u);
                                c.A0 = m.ReadU32(c.T5 + 904u);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A2 = 3u;
                                }
                                else
                                {
                                    c.A2 = 3u;
                                    m.WriteU32(c.T5 + 104u, c.A0);
                                    goto frSubdivisionDone;
                                }
                                c.V0 = 3u;
                            // Sub-faces are taken from index 3 down to 0. Index 3 is the triangle
                            // of the three midpoints; index k = 2, 1, 0 is corner k with midpoints
                            // k and k-1 (midpoint 2 when k is 0).
                            frSubLoop:
                                if (c.A2 != c.V0)
                                {
                                    c.V0 = c.A2 << 2;
                                }
                                else
                                {
                                    c.V0 = c.A2 << 2;
                                    c.T3 = c.T2 + 16u;
                                    c.T1 = c.T2 + 32u;
                                    c.A3 = c.T2 + 48u;
                                    goto frSubVertices;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = c.A2 << 4;
                                c.V0 = c.V0 + 16u;
                                c.T1 = c.T2 + c.V0;
                                if (c.A2 == 0u)
                                {
                                    c.V1 = c.T2 + 16u;
                                }
                                else
                                {
                                    c.V1 = c.T2 + 16u;
                                    c.V0 = c.A2 - 1u;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto frThirdVertex;
                                }
                                c.V0 = c.T2 + 48u;
                            frThirdVertex:
                                c.A3 = c.V0;
                            frSubVertices:
                                c.A1 = (uint)m.ReadU8(c.T3 + 15u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 15u);
                                c.A0 = (uint)m.ReadU8(c.A3 + 15u);
                                c.V0 = c.A1 & c.V1;
                                c.V0 = c.V0 & c.A0;
                                c.V0 = c.V0 & 31u;
                                // All three points share an outside bit, so the sub-face is
                                // skipped.
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A1 | c.V1;
                                }
                                else
                                {
                                    c.V0 = c.A1 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    // A bit-32 point means the sub-face is split further rather
                                    // than written.
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.T5 + 808u;
                                    }
                                    else
                                    {
                                        c.V0 = c.T5 + 808u;
                                        c.A0 = m.ReadU32(c.T5 + 104u);
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T3 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
                                        m.WriteU32(c.A0 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 16u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                                        c.T6 = m.ReadU32(c.T5 + 160u);
                                        c.V0 = c.A0 + 32u;
                                        c.V1 = 2030043136u;
                                        c.V0 = c.V0 - c.V1;
                                        // The header links to the next 32-byte slot in the same
                                        // way as in the first pass.
                                        m.WriteU32(c.A0, c.V0);
                                        c.T0 = (uint)m.ReadU16(c.T5 + 916u);
                                        c.A1 = m.ReadWordLeft(c.A1, c.T5 + 165u);
                                        c.A1 = m.ReadWordRight(c.A1, c.T3 + 6u);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                                        c.V1 = m.ReadU32(c.T5 + 164u);
                                        // A |MAC0| above +916 also means a further split;
                                        // otherwise a 32-byte packet is written.
                                        if ((int)c.V0 >= 0)
                                        {
                                            m.WriteU32(c.A0 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A0 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = (uint)(c.T0 < c.V0 ? 1 : 0);
                                        m.WriteU32(c.A0 + 4u, c.T6);
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.T5 + 808u;
                                        }
                                        else
                                        {
                                            c.V0 = c.T5 + 808u;
                                            c.V1 = m.ReadWordRight(c.V1, c.T1 + 6u);
                                            m.WriteU32(c.A0 + 12u, c.A1);
                                            c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
                                            m.WriteU32(c.A0 + 20u, c.V1);
                                            m.WriteU32(c.A0 + 28u, c.V0);
                                            m.WriteU32(c.T5 + 908u, c.A0);
                                            c.A0 = c.A0 + 32u;
                                            m.WriteU32(c.T5 + 104u, c.A0);
                                            c.A2 = c.A2 - 1u;
                                            goto frSubCheck;
                                        }
                                    }
                                    // Further splitting stops at level +808 = 232 + 6*96, the
                                    // seventh level. A sub-face that would need splitting there is
                                    // dropped rather than drawn. The levels end at +904, which is
                                    // where the run start is kept.
                                    if (c.T2 != c.V0)
                                    {
                                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        goto frPushSubTriangle;
                                    }
                                }
                            frPreviousSub:
                                c.A2 = c.A2 - 1u;
                            frSubCheck:
                                if ((int)c.A2 >= 0)
                                {
                                    c.V0 = 3u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto frSubLoop;
                                }
                                c.V0 = 3u;
                                // A level is finished when its index goes below zero. Unless this
                                // is level 0 at +232, the code steps back 96 bytes and resumes the
                                // parent at the index saved in its +28 byte (T2 - 68 = parent +
                                // 28), minus one.
                                c.V0 = c.T5 + 232u;
                                if (c.T2 != c.V0)
                                {
                                    c.A2 = (uint)m.ReadU8(c.T2 - 68u);
                                    c.T2 = c.T2 - 96u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto frPreviousSub;
                                }
                                // End of the face. If the pointer has passed the limit, the whole
                                // run is discarded by resetting to +904. Otherwise, if any packet
                                // was written, the table entry at +156 gets the run start and the
                                // last packet (+908) takes the entry's old link. The chained run
                                // is then inserted into the table as one block.
                                c.A2 = m.ReadU32(c.T5 + 104u);
                                c.V0 = m.ReadU32(c.T5 + 108u);
                                c.V1 = m.ReadU32(c.T5 + 904u);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    m.WriteU32(c.T5 + 104u, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T5 + 156u);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T5 + 908u);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
                                        m.WriteWordLeft(c.A0 + 2u, c.A1);
                                        m.WriteWordLeft(c.V1 + 2u, c.V0);
                                    }
                                }
                            // Back in the face loop: T7 comes back from +936 and T3 from +104. At
                            // or past the limit the list ends.
                            frSubdivisionDone:
                                c.T3 = m.ReadU32(c.T4 + 104u);
                                c.V1 = m.ReadU32(c.T4 + 108u);
                                c.T7 = m.ReadU32(c.T4 + 936u);
                                c.V0 = (uint)(c.T3 < c.V1 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    goto nextTriFR;
                                }
                                m.WriteU32(c.T4 + 104u, c.T3);
                                goto triFRDone;
                            // Whole-face packet: +4 color, +8 point 0, +12 word +12, +16 point 1,
                            // +20 word +16, +24 point 2, +28 word +20.
                            frEmit:
                                c.V1 = m.ReadU32(c.T4 + 108u);
                                c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
                                m.WriteU32(c.T3 + 4u, RecompOne.Runtime.Gte.StoreWord(22));
                                m.WriteU32(c.T3 + 12u, c.T2);
                                m.WriteU32(c.T3 + 20u, c.S1);
                                m.WriteU32(c.T3 + 28u, c.S2);
                                c.A1 = (uint)(c.V1 < c.T3 ? 1 : 0);
                                m.WriteU32(c.T3 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T3 + 24u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T3 + 16u, RecompOne.Runtime.Gte.StoreWord(14));
                                // Header = old link | 7 << 24 (117440512), for 32 bytes.
                                c.V1 = 117440512u;
                                c.A0 = c.T3 << 8;
                                c.V0 = c.V0 >> 8;
                                c.V0 = c.V0 | c.V1;
                                m.WriteU32(c.T3, c.V0);
                                c.T3 = c.T3 + 32u;
                                if (c.A1 != 0u) // Branch if Not Equal
                                {
                                    m.WriteWordLeft(c.T1 + 2u, c.A0);
                                    break;
                                }
                                m.WriteWordLeft(c.T1 + 2u, c.A0);
                            }
                        }
                    }
                nextTriFR:
                    c.T7 = c.T7 + 24u;
                    if (c.T7 == c.S3) // Branch if Equal
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.T4 + 104u, c.T3);
            }
        triFRDone:
            c.V1 = (uint)m.ReadU16(c.S5 + 58u); // triFGCount
            c.S1 = m.ReadU32(c.S5 + 24u); // triFGPtr
            if (c.V1 == 0u) // skip if no tris
            {
                c.T6 = 528482304u;
            }
            else
            {
                c.T6 = 528482304u;
                c.V0 = 2048u;
                // The split threshold for quads is 2048; the whole-face test compares with 2049.
                m.WriteU16(c.T6 + 916u, (ushort)c.V0);
                c.S0 = m.ReadU32(c.T6 + 104u); // packetPtr
                c.A1 = m.ReadU32(c.S1);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0; // end = triFGPtr + triFGCount * 24
                m.WriteU32(c.T6 + 944u, c.A1);
                m.WriteU32(c.T6 + 940u, c.V0);
                while (true)
                {
                    c.A0 = m.ReadU32(c.T6 + 112u); // dispPtr
                    c.T8 = m.ReadU32(c.T6 + 944u);
                    c.A1 = m.ReadU32(c.S1 + 24u);
                    c.T2 = c.T8 << 4;
                    c.T2 = c.T2 & 16368u;
                    c.T2 = c.T2 + c.A0; // v0
                    m.WriteU32(c.T6 + 232u, c.T2);
                    c.T4 = (uint)((int)c.T8 >> 6);
                    c.S2 = m.ReadU32(c.S1 + 4u);
                    m.WriteU32(c.T6 + 944u, c.A1);
                    c.T4 = c.T4 & 16368u;
                    c.T4 = c.T4 + c.A0; // v1
                    m.WriteU32(c.T6 + 236u, c.T4);
                    c.T5 = (uint)((int)c.T8 >> 16);
                    c.V1 = m.ReadU32(c.T2 + 4u);
                    c.T5 = c.T5 & 16368u;
                    c.T5 = c.T5 + c.A0; // v2
                    m.WriteU32(c.T6 + 240u, c.T5);
                    c.T7 = c.S2 << 4;
                    c.T7 = c.T7 & 16368u;
                    c.V0 = m.ReadU32(c.T4 + 4u);
                    m.WriteWordLeft(c.T6 + 173u, c.V1);
                    m.WriteU8(c.T6 + 183u, (byte)c.V1);
                    c.T7 = c.T7 + c.A0; // v3
                    m.WriteU32(c.T6 + 244u, c.T7);
                    c.T0 = c.T8 >> 30;
                    c.T1 = m.ReadU32(c.T5 + 4u);
                    m.WriteWordLeft(c.T6 + 189u, c.V0);
                    m.WriteU8(c.T6 + 199u, (byte)c.V0);
                    c.A0 = c.V1 & c.V0;
                    c.A1 = c.V1 | c.V0;
                    c.T0 = c.T0 & 1u;
                    c.T3 = m.ReadU32(c.T7 + 4u);
                    m.WriteWordLeft(c.T6 + 205u, c.T1);
                    m.WriteU8(c.T6 + 215u, (byte)c.T1);
                    c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.At != c.T0)
                    {
                        c.A2 = c.V1;
                    }
                    else
                    {
                        c.A2 = c.V1;
                        c.A2 = c.V0;
                    }
                    c.A3 = m.ReadU32(c.S1 + 8u);
                    m.WriteWordLeft(c.T6 + 221u, c.T3);
                    m.WriteU8(c.T6 + 231u, (byte)c.T3);
                    c.V0 = c.T1 & c.T3;
                    c.V1 = c.T1 | c.T3;
                    c.T9 = m.ReadU32(c.T2 + 8u);
                    RecompOne.Runtime.Gte.Write(6, c.A3); //  MTC2 - Move word To COP2 (GTE) (RGBC)
                    c.V0 = c.A0 & c.V0;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 != 0u)
                    {
                        c.A3 = c.A1 | c.V1;
                    }
                    else
                    {
                        c.A3 = c.A1 | c.V1;
                        c.A1 = m.ReadU32(c.T4 + 8u);
                        RecompOne.Runtime.Gte.Write(14, c.T9); //  MTC2 - Move word To COP2 (GTE) (SXY2)
                        c.V0 = 1024u;
                        c.At = (uint)((int)c.A2 < (int)c.T1 ? 1 : 0);
                        if (c.At != c.T0)
                        {
                            c.V0 = c.S2 & c.V0;
                        }
                        else
                        {
                            c.V0 = c.S2 & c.V0;
                            c.A2 = c.T1;
                        }
                        c.At = (uint)((int)c.A2 < (int)c.T3 ? 1 : 0);
                        c.V1 = m.ReadU32(c.T6 + 152u);
                        c.V0 = m.ReadU32(c.T6 + 932u);
                        c.A0 = m.ReadU32(c.T5 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.A1); //  MTC2 - Move word To COP2 (GTE) (SXY0)
                        m.WriteU32(c.T6 + 192u, c.A1);
                        if (c.At != c.T0)
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                            c.A2 = (uint)((int)c.T3 >> 16);
                        }
                        c.A2 = c.A2 << ((int)c.V1 & 31);
                        c.A2 = (uint)((int)c.A2 >> 13);
                        c.T0 = 0u - c.T0;
                        if ((int)c.A2 >= 0) // Branch if >= 0
                        {
                            c.T0 = c.T0 & 96u;
                        }
                        else
                        {
                            c.T0 = c.T0 & 96u;
                            c.A2 = 0u;
                        }
                        c.A2 = c.A2 + c.T0;
                        c.V1 = m.ReadU32(c.T7 + 8u);
                        RecompOne.Runtime.Gte.Write(13, c.A0); //  MTC2 - Move word To COP2 (GTE) (SXY1)
                        c.S3 = (uint)((int)c.A2 < 4096 ? 1 : 0);
                        if (c.S3 != 0u) // Branch if Not Equal
                        {
                            c.A2 = c.A2 << 2;
                        }
                        else
                        {
                            c.A2 = c.A2 << 2;
                            c.A2 = 16380u;
                        }
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.V0 = m.ReadU32(c.T6 + 100u);
                        c.S2 = m.ReadU32(c.T2); // v0
                        c.S3 = c.V0 + c.A2;
                        c.V0 = 0u;
                        c.A1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        RecompOne.Runtime.Gte.Write(15, c.V1); //  MTC2 - Move word To COP2 (GTE) (SXYP)
                        c.A1 = 0u - c.A1;
                        c.T3 = c.A1 - 1u;
                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                        c.T4 = m.ReadU32(c.T4); // v1
                        RecompOne.Runtime.Gte.Write(8, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR0)
                        m.WriteU32(c.T6 + 176u, c.T9);
                        m.WriteU32(c.T6 + 208u, c.A0);
                        m.WriteU32(c.T6 + 224u, c.V1);
                        c.A0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                        c.T2 = m.ReadU32(c.T5);
                        RecompOne.Runtime.Gte.Execute(1249378320u); //  COP2 - Coprocessor 2 (GTE) op 1249378320
                        c.V0 = c.A1 | c.A0;
                        c.A2 = c.A3 & 32u;
                        c.V0 = c.V0 | c.A2;
                        c.T0 = c.A2 - 32u;
                        c.T1 = m.ReadU32(c.T7);
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.A0 - 1u;
                        }
                        else
                        {
                            c.V1 = c.A0 - 1u;
                            c.A3 = RecompOne.Runtime.Gte.Read(22); //  MFC2 - Move word From COP2 (GTE)
                            c.V0 = c.T3 & c.V1;
                            c.V0 = c.V0 & c.T8;
                            c.V0 = c.V0 & c.T0;
                            if ((int)c.V0 >= 0) // Branch if >= 0
                            {
                                m.WriteU32(c.T6 + 168u, c.S2);
                                m.WriteU32(c.T6 + 184u, c.T4);
                                m.WriteU32(c.T6 + 200u, c.T2);
                                // Quad size is |second MAC0 - first MAC0| (A1 already holds the
                                // first MAC0 negated). Example: MAC0 values -700 and 900 give
                                // 1600, below 2049, so the quad is written whole.
                                c.V0 = c.A1 + c.A0;
                                if ((int)c.V0 >= 0)
                                {
                                    m.WriteU32(c.T6 + 216u, c.T1);
                                }
                                else
                                {
                                    m.WriteU32(c.T6 + 216u, c.T1);
                                    c.V0 = 0u - c.V0;
                                }
                                c.T0 = m.ReadU32(c.S1 + 12u);
                                c.T1 = m.ReadU32(c.S1 + 16u);
                                c.A3 = m.ReadU32(c.S1 + 20u);
                                if (c.A2 == 0u)
                                {
                                    c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
                                    goto fgCheckDepth;
                                }
                                c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
                                if ((int)c.T8 < 0) // Branch if < 0
                                {
                                    // Same split-precision facing check as in list 2.
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
                                    c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 188u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.V1);
                                    c.V1 = (uint)(short)m.ReadU16(c.T6 + 216u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T6 + 218u);
                                    RecompOne.Runtime.Gte.Write(9, c.V1); //  MTC2 - Move word To COP2 (GTE) (IR1)
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 220u);
                                    RecompOne.Runtime.Gte.Write(10, c.A0); //  MTC2 - Move word To COP2 (GTE) (IR2)
                                    RecompOne.Runtime.Gte.Write(11, c.V0); //  MTC2 - Move word To COP2 (GTE) (IR3)
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T6 + 168u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T6 + 172u));
                                    RecompOne.Runtime.Gte.Execute(1265631244u); //  COP2 - Coprocessor 2 (GTE) op 1265631244
                                    RecompOne.Runtime.Gte.LoadWord(2, m.ReadU32(c.T6 + 200u));
                                    RecompOne.Runtime.Gte.LoadWord(3, m.ReadU32(c.T6 + 204u));
                                    c.V0 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                    c.V1 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                    c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                    c.A2 = (uint)((int)c.V0 >> 24);
                                    c.A2 = c.A2 & 65535u;
                                    c.A1 = (uint)((int)c.V1 >> 24);
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(0, c.A2);
                                    c.A2 = (uint)((int)c.A0 >> 24);
                                    c.A2 = c.A2 & 65535u;
                                    c.A1 = (uint)((int)c.V0 >> 12);
                                    c.A1 = c.A1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(1, c.A2);
                                    c.A2 = (uint)((int)c.V1 >> 12);
                                    c.A2 = c.A2 & 4095u;
                                    c.A1 = (uint)((int)c.A0 >> 12);
                                    c.A1 = c.A1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(2, c.A2);
                                    c.A2 = c.V0 & 4095u;
                                    c.A1 = c.V1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(3, c.A2);
                                    c.A2 = c.A0 & 4095u;
                                    RecompOne.Runtime.Gte.WriteControl(4, c.A2);
                                    RecompOne.Runtime.Gte.Execute(1245732882u); //  COP2 - Coprocessor 2 (GTE) op 1245732882
                                    c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                    c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                    c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                    RecompOne.Runtime.Gte.Execute(1245765650u); //  COP2 - Coprocessor 2 (GTE) op 1245765650
                                    c.A0 = (uint)((int)c.A0 >> 12);
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = (uint)((int)c.V0 >> 12);
                                    c.V1 = c.A1 + c.V0;
                                    c.A0 = RecompOne.Runtime.Gte.Read(27); //  MFC2 - Move word From COP2 (GTE) (MAC3)
                                    c.V0 = RecompOne.Runtime.Gte.Read(26); //  MFC2 - Move word From COP2 (GTE) (MAC2)
                                    c.A1 = RecompOne.Runtime.Gte.Read(25); //  MFC2 - Move word From COP2 (GTE) (MAC1)
                                    c.A0 = (uint)((int)c.A0 >> 12);
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = (uint)((int)c.V0 >> 12);
                                    c.V0 = c.A1 + c.V0;
                                    c.V0 = 0u - c.V0;
                                    c.At = 4096u;
                                    RecompOne.Runtime.Gte.WriteControl(0, c.At);
                                    RecompOne.Runtime.Gte.WriteControl(1, 0u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.At);
                                    RecompOne.Runtime.Gte.WriteControl(3, 0u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.At);
                                    c.V1 = c.V1 | c.V0;
                                    if ((int)c.V1 >= 0) // Branch if >= 0
                                    {
                                        goto nextTriFG;
                                    }
                                }
                                c.T2 = m.ReadU32(c.T6 + 232u);
                                c.T4 = m.ReadU32(c.T6 + 236u);
                                c.T5 = m.ReadU32(c.T6 + 240u);
                                c.T7 = m.ReadU32(c.T6 + 244u);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 12u);
                                c.V1 = (uint)(short)m.ReadU16(c.T4 + 12u);
                                c.A0 = (uint)(short)m.ReadU16(c.T5 + 12u);
                                c.V0 = (uint)(short)m.ReadU16(c.T7 + 12u);
                                c.V1 = c.A1 | c.V1;
                                c.V0 = c.A0 | c.V0;
                                c.A1 = c.V1 | c.V0;
                                // Same scaling as in list 5, taken over four records; all four
                                // groups of x, y and z are shifted.
                                RecompOne.Runtime.Gte.Write(30, c.A1);
                                c.A1 = RecompOne.Runtime.Gte.Read(31);
                                c.A1 = c.A1 - 17u;
                                if ((int)c.A1 <= 0)
                                {
                                    goto fgSubdivide;
                                }
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 168u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 170u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 172u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 168u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 170u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 172u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 188u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 184u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 186u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 188u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 200u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 202u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 204u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 200u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 202u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 204u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 216u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 218u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 220u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 216u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 218u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 220u, (ushort)c.A0);
                                goto fgSubdivide;
                            // Push one quad level, storing corner k, midpoint k, the centre and
                            // midpoint k-1 in that order. Odd-numbered sub-quads go through the
                            // code after the index store instead, which stores the same four
                            // points starting from midpoint k-1.
                            fgPushSubQuad:
                                m.WriteU32(c.T5, c.T1);
                                m.WriteU32(c.T5 + 4u, c.T2);
                                m.WriteU32(c.T5 + 8u, c.T3);
                                m.WriteU32(c.T5 + 12u, c.T0);
                                goto fgSplit;
                            fgCheckDepth:
                                if (c.V0 != 0u)
                                {
                                    goto fgEmit;
                                }
                            // As in list 5, except that +164..+165 hold the high half of the +12
                            // word and +166..+167 that of the +16 word, while staged bytes +6 and
                            // +7 get the low halves of +12, +16 and +20 and the high half of +20.
                            fgSubdivide:
                                m.WriteU32(c.T6 + 104u, c.S0);
                                m.WriteU32(c.T6 + 936u, c.S1);
                                m.WriteU32(c.T6 + 156u, c.S3);
                                m.WriteU32(c.T6 + 160u, RecompOne.Runtime.Gte.StoreWord(22));
                                m.WriteU32(c.T6 + 164u, c.T1);
                                m.WriteWordLeft(c.T6 + 165u, c.T0);
                                c.V0 = c.A3 >> 16;
                                m.WriteU16(c.T6 + 174u, (ushort)c.T0);
                                m.WriteU16(c.T6 + 190u, (ushort)c.T1);
                                m.WriteU16(c.T6 + 206u, (ushort)c.A3);
                                m.WriteU16(c.T6 + 222u, (ushort)c.V0);
                                c.A2 = 528482304u;
                                c.A2 = c.A2 | 168u;
                                c.T7 = 528482304u;
                                c.A3 = m.ReadU32(c.T7 + 104u);
                                c.T5 = c.T7;
                                c.T5 = c.T5 | 232u;
                                c.A1 = c.T7;
                                c.A1 = c.A1 | 232u;
                                // Four pointers this time, so the loop ends at +248.
                                c.T0 = c.T7;
                                c.T0 = c.T0 | 248u;
                                c.V1 = c.T7;
                                c.V1 = c.V1 | 183u;
                                while (true)
                                {
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 32u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = c.A1 + 4u;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4u;
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.A2));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
                                        RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                        c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = c.A0 & 31u;
                                        }
                                        else
                                        {
                                            c.A0 = c.A0 & 31u;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16u;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.A2 = c.A2 + 16u;
                                m.WriteU32(c.T7 + 904u, c.A3);
                                m.WriteU32(c.T7 + 908u, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T7 + 914u, c.A3);
                                c.S6 = 9u;
                                m.WriteU8(c.T7 + 915u, (byte)c.S6);
                            // Split a quad level. Edge midpoints go to level+32 (edge 0-1), +48
                            // (1-2), +64 (2-3) and +80 (3-0), and the centre to level+16 as the
                            // sum of all four corners >> 2. Example: x values 10, 20, 30, 40 give
                            // midpoints 15, 25, 35, 25 and centre 100 >> 2 = 25.
                            fgSplit:
                                c.T4 = c.T5 + 16u;
                                c.T0 = m.ReadU32(c.T5);
                                c.T1 = m.ReadU32(c.T5 + 4u);
                                c.T2 = m.ReadU32(c.T5 + 8u);
                                c.T3 = m.ReadU32(c.T5 + 12u);
                                c.A2 = (uint)(short)m.ReadU16(c.T0);
                                c.V1 = (uint)(short)m.ReadU16(c.T1);
                                c.A1 = (uint)(short)m.ReadU16(c.T2);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 16u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 32u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 48u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 64u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T5 + 16u, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 2u);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 2u);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 2u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 18u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 2u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 34u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 50u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 66u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 2u, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 4u);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 4u);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 4u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 20u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 4u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 36u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 52u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 68u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 4u, (ushort)c.V0);
                                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T4));
                                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T4 + 4u));
                                // Five records, centre first, go through the flag loop, which ends
                                // at level+96.
                                c.S0 = c.T4 + 80u;
                                RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                c.A2 = (uint)m.ReadU8(c.T0 + 6u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 6u);
                                c.A1 = (uint)m.ReadU8(c.T2 + 6u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 22u, (byte)c.V0);
                                c.A0 = (uint)m.ReadU8(c.T3 + 6u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 38u, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 54u, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 70u, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 6u, (byte)c.V0);
                                c.A2 = (uint)m.ReadU8(c.T0 + 7u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 7u);
                                c.A1 = (uint)m.ReadU8(c.T2 + 7u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 23u, (byte)c.V0);
                                c.A0 = (uint)m.ReadU8(c.T3 + 7u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 39u, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 55u, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 71u, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 7u, (byte)c.V0);
                                c.T0 = (uint)m.ReadU16(c.T7 + 98u);
                                c.V0 = (uint)m.ReadU16(c.T7 + 94u);
                                c.V1 = (uint)m.ReadU16(c.T7 + 96u);
                                c.A3 = c.V0 - 1u;
                                c.V1 = c.V1 - 1u;
                                while (true)
                                {
                                    c.A2 = RecompOne.Runtime.Gte.ReadControl(31);
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T4 + 16u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T4 + 20u));
                                    m.WriteU32(c.T4 + 8u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.V0 = RecompOne.Runtime.Gte.Read(11); //  MFC2 - Move word From COP2 (GTE) (IR3)
                                    RecompOne.Runtime.Gte.Execute(1243086849u); //  COP2 - Coprocessor 2 (GTE) op 1243086849
                                    c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 8u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T4 + 10u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.A0 = c.A0 | 2u;
                                    }
                                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 8u;
                                    }
                                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 32u;
                                    }
                                    c.T4 = c.T4 + 16u;
                                    if (c.T4 == c.S0)
                                    {
                                        break;
                                    }
                                    m.WriteU8(c.T4 - 1u, (byte)c.A0);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T4 - 1u, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T7 + 104u);
                                c.S0 = m.ReadU32(c.T7 + 160u);
                                c.T4 = m.ReadWordLeft(c.T4, c.T7 + 165u);
                                c.T3 = m.ReadU32(c.T7 + 164u);
                                // Edge packets here are 32 bytes (top byte 7 after subtracting
                                // 2030043136). The color word from +160 has its top byte lowered
                                // by 8, since 4160749568 is -134217728. The 40-byte sub-quad
                                // packets later use +160 unchanged.
                                c.S1 = 2030043136u;
                                c.V0 = 4160749568u;
                                c.S0 = c.S0 + c.V0;
                                c.T1 = 3u;
                                c.T2 = c.T5 + 12u;
                                c.V1 = c.T1 - 1u;
                                while (true)
                                {
                                    // Edge k = 3..0 joins corner k, the midpoint of edge ((k-1) &
                                    // 3, k) and corner (k-1) & 3.
                                    c.V1 = c.V1 & 3u;
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 32u;
                                    c.T0 = c.T5 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.T5 + c.V1;
                                    c.A2 = m.ReadU32(c.T2);
                                    c.A3 = m.ReadU32(c.V1);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15u);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15u);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15u);
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.A1 + 32u;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 32u;
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
                                        m.WriteU32(c.A1 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 16u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                                        c.T4 = m.ReadWordRight(c.T4, c.A2 + 6u);
                                        c.T3 = m.ReadWordRight(c.T3, c.T0 + 6u);
                                        m.WriteU32(c.A1 + 12u, c.T4);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
                                        m.WriteU32(c.A1 + 20u, c.T3);
                                        c.V1 = c.V1 - c.S1;
                                        m.WriteU32(c.A1 + 28u, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                                        m.WriteU32(c.A1 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if (c.V0 == 0u)
                                        {
                                            m.WriteU32(c.A1 + 4u, c.S0);
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A1 + 4u, c.S0);
                                            m.WriteU32(c.T7 + 908u, c.A1);
                                            c.A1 = c.A1 + 32u;
                                        }
                                    }
                                    c.T2 = c.T2 - 4u;
                                    c.T1 = c.T1 - 1u;
                                    m.WriteU32(c.T7 + 104u, c.A1);
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    c.V1 = c.T1 - 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.V1 = c.T1 - 1u;
                                c.V1 = m.ReadU32(c.T7 + 104u);
                                c.V0 = m.ReadU32(c.T7 + 108u);
                                c.A0 = m.ReadU32(c.T7 + 904u);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A3 = 3u;
                                }
                                else
                                {
                                    c.A3 = 3u;
                                    m.WriteU32(c.T7 + 104u, c.A0);
                                    goto fgSubdivisionDone;
                                }
                                c.V0 = c.A3 - 1u;
                            // Sub-quad k, from 3 down to 0, is made of corner k, midpoint k (edge
                            // k, k+1), the centre and midpoint (k-1) & 3.
                            fgSubLoop:
                                c.A0 = c.V0 & 3u;
                                c.V1 = c.A3 << 2;
                                c.V1 = c.T5 + c.V1;
                                c.V0 = c.A3 << 4;
                                c.V0 = c.V0 + 32u;
                                c.T2 = c.T5 + c.V0;
                                c.T3 = c.T5 + 16u;
                                c.V0 = c.A0 << 4;
                                c.V0 = c.V0 + 32u;
                                c.T0 = c.T5 + c.V0;
                                c.T1 = m.ReadU32(c.V1);
                                c.A1 = (uint)m.ReadU8(c.T2 + 15u);
                                c.V1 = (uint)m.ReadU8(c.T3 + 15u);
                                c.A2 = (uint)m.ReadU8(c.T1 + 15u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 15u);
                                c.V0 = c.A2 & c.A1;
                                c.V0 = c.V0 & c.V1;
                                c.V0 = c.V0 & c.A0;
                                c.V0 = c.V0 & 31u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A2 | c.A1;
                                }
                                else
                                {
                                    c.V0 = c.A2 | c.A1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.T7 + 808u;
                                    }
                                    else
                                    {
                                        c.V0 = c.T7 + 808u;
                                        c.A2 = m.ReadU32(c.T7 + 104u);
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.T3 + 8u));
                                        // Packet order is corner, midpoint k, midpoint k-1,
                                        // centre, with the per-point words at +12, +20, +28 and
                                        // +36 beside the points at +8, +16, +24 and +32.
                                        m.WriteU32(c.A2 + 16u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A2 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                                        c.V1 = m.ReadU32(c.T7 + 160u);
                                        c.V0 = c.A2 + 40u;
                                        // For 40-byte packets, subtracting 1996488704 adds 137 to
                                        // the top byte. Example: a slot at 2149515296 links to
                                        // 2149515336, which becomes 153026632: top byte 9, low 24
                                        // bits those of the next slot.
                                        c.A0 = 1996488704u;
                                        c.V0 = c.V0 - c.A0;
                                        m.WriteU32(c.A2, c.V0);
                                        m.WriteU32(c.A2 + 4u, c.V1);
                                        c.T4 = (uint)m.ReadU16(c.T7 + 916u);
                                        c.A1 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T0 + 8u));
                                        c.V0 = m.ReadWordLeft(c.V0, c.T7 + 165u);
                                        c.V1 = m.ReadU32(c.T7 + 164u);
                                        RecompOne.Runtime.Gte.Execute(1262485510u); //  COP2 - Coprocessor 2 (GTE) op 1262485510
                                        c.V0 = m.ReadWordRight(c.V0, c.T1 + 6u);
                                        c.V1 = m.ReadWordRight(c.V1, c.T2 + 6u);
                                        m.WriteU32(c.A2 + 12u, c.V0);
                                        c.A0 = m.ReadWordRight(c.A0, c.T3 + 6u);
                                        m.WriteU32(c.A2 + 20u, c.V1);
                                        c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
                                        m.WriteU32(c.A2 + 36u, c.A0);
                                        m.WriteU32(c.A2 + 28u, c.V0);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24); //  MFC2 - Move word From COP2 (GTE) (MAC0)
                                        m.WriteU32(c.A2 + 24u, RecompOne.Runtime.Gte.StoreWord(12));
                                        // Size is |first MAC0 - second MAC0|, taken over the two
                                        // triangles on either side of the corner-centre line.
                                        // Above +916 the sub-quad is split again.
                                        c.V0 = c.A1 - c.V0;
                                        if ((int)c.V0 >= 0)
                                        {
                                            m.WriteU32(c.A2 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A2 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.T7 + 808u;
                                        }
                                        else
                                        {
                                            c.V0 = c.T7 + 808u;
                                            m.WriteU32(c.T7 + 908u, c.A2);
                                            c.A2 = c.A2 + 40u;
                                            m.WriteU32(c.T7 + 104u, c.A2);
                                            c.A3 = c.A3 - 1u;
                                            goto fgSubCheck;
                                        }
                                    }
                                    // At the deepest level, +808, an oversized or flagged sub-quad
                                    // is dropped.
                                    if (c.T5 == c.V0)
                                    {
                                        c.A0 = c.A3 & 1u;
                                    }
                                    else
                                    {
                                        c.A0 = c.A3 & 1u;
                                        // The index is saved in byte +28 of the current level
                                        // before pushing.
                                        m.WriteU8(c.T5 + 28u, (byte)c.A3);
                                        if (c.A0 == 0u)
                                        {
                                            c.T5 = c.T5 + 96u;
                                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                            goto fgPushSubQuad;
                                        }
                                        c.T5 = c.T5 + 96u;
                                        m.WriteU32(c.T5, c.T0);
                                        m.WriteU32(c.T5 + 4u, c.T1);
                                        m.WriteU32(c.T5 + 8u, c.T2);
                                        m.WriteU32(c.T5 + 12u, c.T3);
                                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        goto fgSplit;
                                    }
                                }
                            fgPreviousSub:
                                c.A3 = c.A3 - 1u;
                            fgSubCheck:
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = c.A3 - 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto fgSubLoop;
                                }
                                c.V0 = c.A3 - 1u;
                                c.V0 = c.T7 + 232u;
                                if (c.T5 != c.V0)
                                {
                                    // The parent's index is read from its +28 byte (T5 - 68).
                                    c.A3 = (uint)m.ReadU8(c.T5 - 68u);
                                    c.T5 = c.T5 - 96u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto fgPreviousSub;
                                }
                                c.A2 = m.ReadU32(c.T7 + 104u);
                                c.V0 = m.ReadU32(c.T7 + 108u);
                                c.V1 = m.ReadU32(c.T7 + 904u);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    m.WriteU32(c.T7 + 104u, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T7 + 156u);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T7 + 908u);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
                                        m.WriteWordLeft(c.A0 + 2u, c.A1);
                                        m.WriteWordLeft(c.V1 + 2u, c.V0);
                                    }
                                }
                            fgSubdivisionDone:
                                c.S0 = m.ReadU32(c.T6 + 104u);
                                c.S1 = m.ReadU32(c.T6 + 936u);
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    goto nextTriFG;
                                }
                                m.WriteU32(c.T6 + 104u, c.S0);
                                goto triFGDone;
                            fgEmit:
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.V1 = m.ReadWordLeft(c.V1, c.S3 + 2u);
                                m.WriteU32(c.S0 + 4u, RecompOne.Runtime.Gte.StoreWord(22));
                                c.A0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                                m.WriteU32(c.S0 + 12u, c.T0);
                                m.WriteU32(c.S0 + 20u, c.T1);
                                m.WriteU32(c.S0 + 36u, c.A3);
                                m.WriteWordLeft(c.S0 + 29u, c.A3);
                                // Header = old link | 9 << 24 (150994944), for 40 bytes. Points go
                                // in vertex order 0, 1, 3, 2 at +8, +16, +24, +32; the +20 word's
                                // high half is stored at +28 for vertex 3 and the whole word at
                                // +36 for vertex 2.
                                c.V0 = 150994944u;
                                m.WriteU32(c.S0 + 32u, RecompOne.Runtime.Gte.StoreWord(12));
                                c.A1 = m.ReadU32(c.T6 + 192u);
                                m.WriteU32(c.S0 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                c.V1 = c.V1 >> 8;
                                m.WriteU32(c.S0 + 16u, c.A1);
                                c.V1 = c.V1 | c.V0;
                                m.WriteU32(c.S0 + 24u, RecompOne.Runtime.Gte.StoreWord(14));
                                c.V0 = c.S0 << 8;
                                m.WriteU32(c.S0, c.V1);
                                c.S0 = c.S0 + 40u;
                                if (c.A0 != 0u) // Branch if Not Equal
                                {
                                    m.WriteWordLeft(c.S3 + 2u, c.V0);
                                    break;
                                }
                                m.WriteWordLeft(c.S3 + 2u, c.V0);
                            }
                        }
                    }
                nextTriFG:
                    c.V0 = m.ReadU32(c.T6 + 940u); // triFGPtr.end
                    c.S1 = c.S1 + 24u;
                    if (c.S1 == c.V0)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.T6 + 104u, c.S0);
            }
        triFGDone:
            c.V1 = (uint)m.ReadU16(c.S5 + 60u);
            c.T6 = m.ReadU32(c.S5 + 28u);
            if (c.V1 == 0u)
            {
                c.T5 = 528482304u;
            }
            else
            {
                c.T5 = 528482304u;
                c.V0 = 1152u;
                m.WriteU16(c.T5 + 916u, (ushort)c.V0);
                c.T2 = m.ReadU32(c.T5 + 104u);
                // End = start + count*32. Example: 6 faces give 192 bytes.
                c.V0 = c.V1 << 5;
                c.S4 = c.T6 + c.V0;
                while (true)
                {
                    c.V0 = m.ReadU32(c.T5 + 112u);
                    c.T7 = m.ReadU32(c.T6);
                    c.T4 = m.ReadU32(c.T6 + 4u);
                    c.T0 = c.T7 << 4;
                    c.T0 = c.T0 & 16368u;
                    c.T0 = c.T0 + c.V0;
                    c.A2 = (uint)((int)c.T7 >> 6);
                    c.A2 = c.A2 & 16368u;
                    c.A2 = c.A2 + c.V0;
                    c.A1 = (uint)((int)c.T7 >> 16);
                    c.A1 = c.A1 & 16368u;
                    c.A1 = c.A1 + c.V0;
                    c.A3 = m.ReadU32(c.T0 + 4u);
                    c.T1 = m.ReadU32(c.A2 + 4u);
                    c.T3 = m.ReadU32(c.A1 + 4u);
                    m.WriteU32(c.T5 + 232u, c.T0);
                    m.WriteU32(c.T5 + 236u, c.A2);
                    m.WriteU32(c.T5 + 240u, c.A1);
                    m.WriteWordLeft(c.T5 + 173u, c.A3);
                    m.WriteU8(c.T5 + 183u, (byte)c.A3);
                    m.WriteWordLeft(c.T5 + 189u, c.T1);
                    m.WriteU8(c.T5 + 199u, (byte)c.T1);
                    m.WriteWordLeft(c.T5 + 205u, c.T3);
                    m.WriteU8(c.T5 + 215u, (byte)c.T3);
                    c.V0 = c.A3 & c.T1;
                    c.V0 = c.V0 & c.T3;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = m.ReadU32(c.T0 + 8u);
                        c.A0 = m.ReadU32(c.A2 + 8u);
                        c.V0 = m.ReadU32(c.A1 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.V1);
                        RecompOne.Runtime.Gte.Write(13, c.V0);
                        RecompOne.Runtime.Gte.Write(14, c.A0);
                        c.V1 = c.A3 | c.T1;
                        c.V1 = c.V1 | c.T3;
                        RecompOne.Runtime.Gte.Execute(1262485510u);
                        c.S1 = m.ReadU32(c.T5 + 100u);
                        c.V0 = m.ReadU32(c.T5 + 932u);
                        c.V0 = 1024u;
                        c.V0 = c.T4 & c.V0;
                        c.T4 = RecompOne.Runtime.Gte.Read(24);
                        c.S0 = c.V1 & 32u;
                        c.V1 = c.S0 - 32u;
                        c.V0 = c.T4 | c.S0;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.T4 & c.T7;
                            c.V0 = c.V0 & c.V1;
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = m.ReadU32(c.T5 + 152u);
                                c.A0 = c.T7 >> 30;
                                c.A0 = c.A0 & 1u;
                                c.At = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = c.A3;
                                }
                                else
                                {
                                    c.V1 = c.A3;
                                    c.V1 = c.T1;
                                }
                                c.At = (uint)((int)c.V1 < (int)c.T3 ? 1 : 0);
                                if (c.At != c.A0)
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                }
                                else
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V1 = (uint)((int)c.T3 >> 16);
                                }
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.V1 = (uint)((int)c.V1 >> 13);
                                c.A0 = 0u - c.A0;
                                if ((int)c.V1 >= 0)
                                {
                                    c.A0 = c.A0 & 96u;
                                }
                                else
                                {
                                    c.A0 = c.A0 & 96u;
                                    c.V1 = 0u;
                                }
                                c.V1 = c.V1 + c.A0;
                                c.T3 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                                if (c.T3 != 0u)
                                {
                                    c.V1 = c.V1 << 2;
                                }
                                else
                                {
                                    c.V1 = c.V1 << 2;
                                    c.V1 = 16380u;
                                }
                                c.T3 = c.S1 + c.V1;
                                c.V0 = 0u;
                                c.T1 = m.ReadU32(c.T6 + 8u);
                                c.A0 = m.ReadU32(c.T6 + 24u);
                                c.V1 = m.ReadU32(c.T6 + 28u);
                                RecompOne.Runtime.Gte.Write(8, c.V0);
                                RecompOne.Runtime.Gte.Write(6, c.T1);
                                RecompOne.Runtime.Gte.Write(20, c.T1);
                                RecompOne.Runtime.Gte.Write(21, c.A0);
                                RecompOne.Runtime.Gte.Write(22, c.V1);
                                RecompOne.Runtime.Gte.Execute(1257766954u);
                                // The word read from register 22 is kept at +160. Its top byte
                                // (+163) later fills byte +7 of every sub-packet, because the
                                // averaged record colors have lost their top byte.
                                c.T1 = RecompOne.Runtime.Gte.Read(22);
                                c.S1 = m.ReadU32(c.T6 + 12u);
                                c.S2 = m.ReadU32(c.T6 + 16u);
                                c.S3 = m.ReadU32(c.T6 + 20u);
                                c.V0 = m.ReadU32(c.T0);
                                c.V1 = m.ReadU32(c.A2);
                                c.A0 = m.ReadU32(c.A1);
                                m.WriteU32(c.T5 + 168u, c.V0);
                                m.WriteU32(c.T5 + 184u, c.V1);
                                if (c.S0 == 0u)
                                {
                                    m.WriteU32(c.T5 + 200u, c.A0);
                                    goto gtCheckDepth;
                                }
                                m.WriteU32(c.T5 + 200u, c.A0);
                                if ((int)c.T7 < 0)
                                {
                                    // Same 3D check as in list 1.
                                    c.V1 = (uint)(short)m.ReadU16(c.T5 + 184u);
                                    c.A3 = (uint)(short)m.ReadU16(c.T5 + 186u);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V1);
                                    c.T0 = (uint)(short)m.ReadU16(c.T5 + 188u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.A3);
                                    c.V0 = (uint)(short)m.ReadU16(c.T5 + 200u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.T0);
                                    c.V1 = (uint)(short)m.ReadU16(c.T5 + 202u);
                                    RecompOne.Runtime.Gte.Write(9, c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T5 + 204u);
                                    RecompOne.Runtime.Gte.Write(10, c.V1);
                                    RecompOne.Runtime.Gte.Write(11, c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T5 + 168u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T5 + 170u);
                                    RecompOne.Runtime.Gte.Execute(1265631244u);
                                    c.A2 = (uint)(short)m.ReadU16(c.T5 + 172u);
                                    c.V1 = RecompOne.Runtime.Gte.Read(25);
                                    c.A3 = RecompOne.Runtime.Gte.Read(26);
                                    long productX = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)productX;
                                    c.HI = (uint)(productX >> 32);
                                    c.A0 = c.LO;
                                    c.V1 = c.HI;
                                    c.T0 = RecompOne.Runtime.Gte.Read(27);
                                    c.V0 = 4096u;
                                    long productY = (long)(int)c.A1 * (long)(int)c.A3;
                                    c.LO = (uint)productY;
                                    c.HI = (uint)(productY >> 32);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.V0);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                    c.V0 = c.LO;
                                    c.A1 = c.HI;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                    long productZ = (long)(int)c.A2 * (long)(int)c.T0;
                                    c.LO = (uint)productZ;
                                    c.HI = (uint)(productZ >> 32);
                                    c.V1 = c.V1 + c.A1;
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = c.LO;
                                    c.A1 = c.HI;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                                    c.V1 = c.V1 + c.A1;
                                    c.V1 = c.V1 + c.V0;
                                    if ((int)c.V1 >= 0)
                                    {
                                        goto nextGt;
                                    }
                                }
                                c.T0 = m.ReadU32(c.T5 + 232u);
                                c.A2 = m.ReadU32(c.T5 + 236u);
                                c.A1 = m.ReadU32(c.T5 + 240u);
                                c.V0 = (uint)(short)m.ReadU16(c.T0 + 12u);
                                c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
                                c.A0 = (uint)(short)m.ReadU16(c.A1 + 12u);
                                c.A1 = c.V0 | c.V1;
                                c.A1 = c.A1 | c.A0;
                                RecompOne.Runtime.Gte.Write(30, c.A1);
                                c.A1 = RecompOne.Runtime.Gte.Read(31);
                                c.A1 = c.A1 - 17u;
                                if ((int)c.A1 <= 0)
                                {
                                    goto gtSubdivide;
                                }
                                c.V0 = (uint)(short)m.ReadU16(c.T5 + 168u);
                                c.V1 = (uint)(short)m.ReadU16(c.T5 + 170u);
                                c.A0 = (uint)(short)m.ReadU16(c.T5 + 172u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T5 + 168u, (ushort)c.V0);
                                m.WriteU16(c.T5 + 170u, (ushort)c.V1);
                                m.WriteU16(c.T5 + 172u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T5 + 184u);
                                c.V1 = (uint)(short)m.ReadU16(c.T5 + 186u);
                                c.A0 = (uint)(short)m.ReadU16(c.T5 + 188u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T5 + 184u, (ushort)c.V0);
                                m.WriteU16(c.T5 + 186u, (ushort)c.V1);
                                m.WriteU16(c.T5 + 188u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T5 + 200u);
                                c.V1 = (uint)(short)m.ReadU16(c.T5 + 202u);
                                c.A0 = (uint)(short)m.ReadU16(c.T5 + 204u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T5 + 200u, (ushort)c.V0);
                                m.WriteU16(c.T5 + 202u, (ushort)c.V1);
                                m.WriteU16(c.T5 + 204u, (ushort)c.A0);
                                goto gtSubdivide;
                            // Push for this list. The sub-face index goes into the top two bits of
                            // byte +31, which is the flag byte of the level's first midpoint
                            // record, and flag bits 0..5 are kept. Example: index 2 (V0 = 128)
                            // with flags 5 gives 133. The record's +12 word is a color in this
                            // list, so the +28 byte used by list 5 is not free here.
                            gtPushSubTriangle:
                                c.V1 = (uint)m.ReadU8(c.T2 + 31u);
                                c.V1 = c.V1 & 63u;
                                c.V1 = c.V1 | c.V0;
                                m.WriteU8(c.T2 + 31u, (byte)c.V1);
                                c.T2 = c.T2 + 96u;
                                m.WriteU32(c.T2, c.T3);
                                m.WriteU32(c.T2 + 4u, c.T1);
                                m.WriteU32(c.T2 + 8u, c.T0);
                                goto gtSplit;
                            gtCheckDepth:
                                if ((int)c.T4 >= 0)
                                {
                                    c.V0 = (uint)((int)c.T4 < 1153 ? 1 : 0);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.T4 < 1153 ? 1 : 0);
                                    c.T4 = 0u - c.T4;
                                    c.V0 = (uint)((int)c.T4 < 1153 ? 1 : 0);
                                }
                                if (c.V0 != 0u)
                                {
                                    goto gtEmit;
                                }
                            gtSubdivide:
                                m.WriteU32(c.T5 + 104u, c.T2);
                                m.WriteU32(c.T5 + 936u, c.T6);
                                m.WriteU32(c.T5 + 156u, c.T3);
                                m.WriteU32(c.T5 + 160u, c.T1);
                                m.WriteU32(c.T5 + 164u, c.S2);
                                m.WriteWordLeft(c.T5 + 165u, c.S1);
                                c.A0 = RecompOne.Runtime.Gte.Read(20);
                                c.T1 = c.T1 << 8;
                                // The unaligned stores write each color's low three bytes at
                                // staged +12..+14 (180, 196, 212) and leave the flag byte at +15
                                // unchanged.
                                m.WriteWordLeft(c.T5 + 182u, c.T1);
                                c.V1 = RecompOne.Runtime.Gte.Read(21);
                                c.A0 = c.A0 << 8;
                                m.WriteWordLeft(c.T5 + 198u, c.A0);
                                c.V1 = c.V1 << 8;
                                m.WriteWordLeft(c.T5 + 214u, c.V1);
                                m.WriteU16(c.T5 + 174u, (ushort)c.S1);
                                m.WriteU16(c.T5 + 190u, (ushort)c.S2);
                                m.WriteU16(c.T5 + 206u, (ushort)c.S3);
                                m.WriteU32(c.T5 + 176u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T5 + 208u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T5 + 192u, RecompOne.Runtime.Gte.StoreWord(14));
                                c.A2 = 528482304u;
                                c.A2 = c.A2 | 168u;
                                c.T6 = 528482304u;
                                c.A3 = m.ReadU32(c.T6 + 104u);
                                c.T2 = c.T6;
                                c.T2 = c.T2 | 232u;
                                c.A1 = c.T6;
                                c.A1 = c.A1 | 232u;
                                c.T0 = c.T6;
                                c.T0 = c.T0 | 244u;
                                c.V1 = c.T6;
                                c.V1 = c.V1 | 183u;
                                while (true)
                                {
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 32u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = c.A1 + 4u;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4u;
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.A2));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
                                        RecompOne.Runtime.Gte.Execute(1243086849u);
                                        c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = c.A0 & 31u;
                                        }
                                        else
                                        {
                                            c.A0 = c.A0 & 31u;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16u;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.A2 = c.A2 + 16u;
                                m.WriteU32(c.T6 + 904u, c.A3);
                                m.WriteU32(c.T6 + 908u, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T6 + 914u, c.A3);
                                c.S6 = 9u;
                                m.WriteU8(c.T6 + 915u, (byte)c.S6);
                            gtSplit:
                                c.T1 = c.T2 + 16u;
                                c.A2 = m.ReadU32(c.T2);
                                c.A3 = m.ReadU32(c.T2 + 4u);
                                c.T0 = m.ReadU32(c.T2 + 8u);
                                c.A1 = (uint)(short)m.ReadU16(c.A2);
                                c.V1 = (uint)(short)m.ReadU16(c.A3);
                                c.A0 = (uint)(short)m.ReadU16(c.T0);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T2 + 16u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 16u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 32u, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 2u);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 2u);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 2u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 2u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 18u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 34u, (ushort)c.V0);
                                c.A1 = (uint)(short)m.ReadU16(c.A2 + 4u);
                                c.V1 = (uint)(short)m.ReadU16(c.A3 + 4u);
                                c.A0 = (uint)(short)m.ReadU16(c.T0 + 4u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 4u, (ushort)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 20u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T1 + 36u, (ushort)c.V0);
                                c.A1 = m.ReadU32(c.A2 + 12u);
                                c.V1 = m.ReadU32(c.A3 + 12u);
                                // Colors are averaged under mask 16711422 (16646144 | 65278),
                                // which clears the top byte and bit 0 of each of the three low
                                // bytes. With bit 0 clear, a carry out of one byte's addition
                                // lands in the free bit 0 of the next byte, and the shift right by
                                // one moves it back. Example: bytes 255 and 255 become 254 + 254 =
                                // 508, and 508 >> 1 = 254, with nothing spilled into a
                                // neighbouring byte.
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.A1 = c.A1 & c.At;
                                c.A0 = m.ReadU32(c.T0 + 12u);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 12u, c.V0);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.A0 = c.A0 & c.At;
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 28u, c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T1 + 44u, c.V0);
                                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T1));
                                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T1 + 4u));
                                c.T3 = c.T1 + 48u;
                                RecompOne.Runtime.Gte.Execute(1243086849u);
                                c.A1 = (uint)m.ReadU8(c.A2 + 6u);
                                c.V1 = (uint)m.ReadU8(c.A3 + 6u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 6u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 6u, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 22u, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 38u, (byte)c.V0);
                                c.A1 = (uint)m.ReadU8(c.A2 + 7u);
                                c.V1 = (uint)m.ReadU8(c.A3 + 7u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 7u);
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 7u, (byte)c.V0);
                                c.V0 = c.V1 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 23u, (byte)c.V0);
                                c.V0 = c.A0 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T1 + 39u, (byte)c.V0);
                                c.T0 = (uint)m.ReadU16(c.T6 + 98u);
                                c.V0 = (uint)m.ReadU16(c.T6 + 94u);
                                c.V1 = (uint)m.ReadU16(c.T6 + 96u);
                                c.A3 = c.V0 - 1u;
                                c.V1 = c.V1 - 1u;
                                while (true)
                                {
                                    c.A2 = RecompOne.Runtime.Gte.ReadControl(31);
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T1 + 16u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T1 + 20u));
                                    m.WriteU32(c.T1 + 8u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.V0 = RecompOne.Runtime.Gte.Read(11);
                                    RecompOne.Runtime.Gte.Execute(1243086849u);
                                    c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T1 + 8u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T1 + 10u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.A0 = c.A0 | 2u;
                                    }
                                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 8u;
                                    }
                                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 32u;
                                    }
                                    c.T1 = c.T1 + 16u;
                                    if (c.T1 == c.T3)
                                    {
                                        break;
                                    }
                                    m.WriteU8(c.T1 - 1u, (byte)c.A0);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T1 - 1u, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T6 + 104u);
                                c.S1 = (uint)m.ReadU8(c.T6 + 163u);
                                c.T7 = m.ReadWordLeft(c.T7, c.T6 + 165u);
                                c.T4 = m.ReadU32(c.T6 + 164u);
                                // Edge packets here are 40 bytes with a color per point;
                                // subtracting 1996488704 gives top byte 9.
                                c.S0 = 1996488704u;
                                c.T1 = 2u;
                                c.T3 = c.T2 + 8u;
                                while (true)
                                {
                                    if (c.T1 != 0u)
                                    {
                                        c.V1 = c.T1 - 1u;
                                    }
                                    else
                                    {
                                        c.V1 = c.T1 - 1u;
                                        c.V1 = 2u;
                                    }
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 16u;
                                    c.T0 = c.T2 + c.V0;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.T2 + c.V0;
                                    c.A2 = m.ReadU32(c.T3);
                                    c.A3 = m.ReadU32(c.V0);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15u);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15u);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15u);
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.A1 + 40u;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 40u;
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
                                        m.WriteU32(c.A1 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 20u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u);
                                        c.T7 = m.ReadWordRight(c.T7, c.A2 + 6u);
                                        c.T4 = m.ReadWordRight(c.T4, c.T0 + 6u);
                                        m.WriteU32(c.A1 + 12u, c.T7);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
                                        m.WriteU32(c.A1 + 24u, c.T4);
                                        c.V1 = c.V1 - c.S0;
                                        m.WriteU32(c.A1 + 36u, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                                        c.A0 = m.ReadU32(c.A2 + 12u);
                                        if (c.V0 == 0u)
                                        {
                                            m.WriteU32(c.A1 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A1 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                            c.V1 = m.ReadU32(c.T0 + 12u);
                                            m.WriteU32(c.A1 + 4u, c.A0);
                                            c.V0 = m.ReadU32(c.A3 + 12u);
                                            m.WriteU32(c.A1 + 16u, c.V1);
                                            m.WriteU32(c.A1 + 28u, c.V0);
                                            // Byte +7 of the first color word is rewritten from
                                            // +163, since the record colors carry a zero top byte.
                                            m.WriteU8(c.A1 + 7u, (byte)c.S1);
                                            m.WriteU32(c.T6 + 908u, c.A1);
                                            c.A1 = c.A1 + 40u;
                                        }
                                    }
                                    c.T3 = c.T3 - 4u;
                                    c.T1 = c.T1 - 1u;
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    m.WriteU32(c.T6 + 104u, c.A1);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU32(c.T6 + 104u, c.A1);
                                c.V1 = m.ReadU32(c.T6 + 104u);
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.A0 = m.ReadU32(c.T6 + 904u);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A3 = 3u;
                                }
                                else
                                {
                                    c.A3 = 3u;
                                    m.WriteU32(c.T6 + 104u, c.A0);
                                    goto gtSubdivisionDone;
                                }
                                c.V0 = 3u;
                            gtSubLoop:
                                if (c.A3 != c.V0)
                                {
                                    c.V0 = c.A3 << 2;
                                }
                                else
                                {
                                    c.V0 = c.A3 << 2;
                                    c.T3 = c.T2 + 16u;
                                    c.T1 = c.T2 + 32u;
                                    c.T0 = c.T2 + 48u;
                                    goto gtSubVertices;
                                }
                                c.V0 = c.T2 + c.V0;
                                c.T3 = m.ReadU32(c.V0);
                                c.V0 = c.A3 << 4;
                                c.V0 = c.V0 + 16u;
                                c.T1 = c.T2 + c.V0;
                                if (c.A3 == 0u)
                                {
                                    c.V1 = c.T2 + 16u;
                                }
                                else
                                {
                                    c.V1 = c.T2 + 16u;
                                    c.V0 = c.A3 - 1u;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V1 + c.V0;
                                    goto gtThirdVertex;
                                }
                                c.V0 = c.T2 + 48u;
                            gtThirdVertex:
                                c.T0 = c.V0;
                            gtSubVertices:
                                c.A1 = (uint)m.ReadU8(c.T3 + 15u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 15u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 15u);
                                c.V0 = c.A1 & c.V1;
                                c.V0 = c.V0 & c.A0;
                                c.V0 = c.V0 & 31u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A1 | c.V1;
                                }
                                else
                                {
                                    c.V0 = c.A1 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.T6 + 808u;
                                    }
                                    else
                                    {
                                        c.V0 = c.T6 + 808u;
                                        c.A0 = m.ReadU32(c.T6 + 104u);
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T3 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.T0 + 8u));
                                        m.WriteU32(c.A0 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A0 + 20u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u);
                                        c.A2 = c.A0 + 40u;
                                        c.V1 = 1996488704u;
                                        c.T4 = (uint)m.ReadU16(c.T6 + 916u);
                                        c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165u);
                                        c.V0 = m.ReadWordRight(c.V0, c.T3 + 6u);
                                        c.A1 = m.ReadU32(c.T6 + 164u);
                                        c.A1 = m.ReadWordRight(c.A1, c.T1 + 6u);
                                        m.WriteU32(c.A0 + 12u, c.V0);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                                        m.WriteU32(c.A0 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if ((int)c.V0 >= 0)
                                        {
                                            c.A2 = c.A2 - c.V1;
                                        }
                                        else
                                        {
                                            c.A2 = c.A2 - c.V1;
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
                                        m.WriteU32(c.A0, c.A2);
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.T6 + 808u;
                                        }
                                        else
                                        {
                                            c.V0 = c.T6 + 808u;
                                            c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
                                            m.WriteU32(c.A0 + 24u, c.A1);
                                            c.V1 = m.ReadU32(c.T3 + 12u);
                                            m.WriteU32(c.A0 + 36u, c.V0);
                                            c.V0 = m.ReadU32(c.T1 + 12u);
                                            m.WriteU32(c.A0 + 4u, c.V1);
                                            c.V1 = m.ReadU32(c.T0 + 12u);
                                            m.WriteU32(c.A0 + 16u, c.V0);
                                            c.V0 = (uint)m.ReadU8(c.T6 + 163u);
                                            m.WriteU32(c.A0 + 28u, c.V1);
                                            m.WriteU8(c.A0 + 7u, (byte)c.V0);
                                            m.WriteU32(c.T6 + 908u, c.A0);
                                            c.A0 = c.A0 + 40u;
                                            m.WriteU32(c.T6 + 104u, c.A0);
                                            c.A3 = c.A3 - 1u;
                                            goto gtSubCheck;
                                        }
                                    }
                                    if (c.T2 != c.V0)
                                    {
                                        // The index is shifted into bits 6..7 for the store in the
                                        // push.
                                        c.V0 = c.A3 << 6;
                                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        goto gtPushSubTriangle;
                                    }
                                    c.V0 = c.A3 << 6;
                                }
                            gtPreviousSub:
                                c.A3 = c.A3 - 1u;
                            gtSubCheck:
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = 3u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto gtSubLoop;
                                }
                                c.V0 = 3u;
                                c.V0 = c.T6 + 232u;
                                if (c.T2 != c.V0)
                                {
                                    // The parent's index is read back from the top bits of its +31
                                    // byte (T2 - 65).
                                    c.A3 = (uint)m.ReadU8(c.T2 - 65u);
                                    c.T2 = c.T2 - 96u;
                                    c.A3 = c.A3 >> 6;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto gtPreviousSub;
                                }
                                c.A2 = m.ReadU32(c.T6 + 104u);
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.V1 = m.ReadU32(c.T6 + 904u);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    m.WriteU32(c.T6 + 104u, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T6 + 156u);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T6 + 908u);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
                                        m.WriteWordLeft(c.A0 + 2u, c.A1);
                                        m.WriteWordLeft(c.V1 + 2u, c.V0);
                                    }
                                }
                            gtSubdivisionDone:
                                c.T2 = m.ReadU32(c.T5 + 104u);
                                c.V0 = m.ReadU32(c.T5 + 108u);
                                c.T6 = m.ReadU32(c.T5 + 936u);
                                c.V0 = (uint)(c.T2 < c.V0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    goto nextGt;
                                }
                                m.WriteU32(c.T5 + 104u, c.T2);
                                goto gtDone;
                            gtEmit:
                                c.V0 = m.ReadU32(c.T5 + 108u);
                                c.V1 = m.ReadWordLeft(c.V1, c.T3 + 2u);
                                m.WriteU32(c.T2 + 4u, RecompOne.Runtime.Gte.StoreWord(20));
                                m.WriteU32(c.T2 + 16u, RecompOne.Runtime.Gte.StoreWord(21));
                                m.WriteU32(c.T2 + 28u, RecompOne.Runtime.Gte.StoreWord(22));
                                m.WriteU32(c.T2 + 12u, c.S1);
                                m.WriteU32(c.T2 + 24u, c.S2);
                                m.WriteU32(c.T2 + 36u, c.S3);
                                c.A1 = (uint)(c.V0 < c.T2 ? 1 : 0);
                                m.WriteU32(c.T2 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                m.WriteU32(c.T2 + 32u, RecompOne.Runtime.Gte.StoreWord(13));
                                m.WriteU32(c.T2 + 20u, RecompOne.Runtime.Gte.StoreWord(14));
                                // Header 9 << 24 for 40 bytes: color, point and word for vertex 0
                                // at +4, for vertex 1 at +16 and for vertex 2 at +28.
                                c.V0 = 150994944u;
                                c.A0 = c.T2 << 8;
                                c.V1 = c.V1 >> 8;
                                c.V1 = c.V1 | c.V0;
                                m.WriteU32(c.T2, c.V1);
                                c.T2 = c.T2 + 40u;
                                if (c.A1 != 0u)
                                {
                                    m.WriteWordLeft(c.T3 + 2u, c.A0);
                                    break;
                                }
                                m.WriteWordLeft(c.T3 + 2u, c.A0);
                            }
                        }
                    }
                nextGt:
                    c.T6 = c.T6 + 32u;
                    if (c.T6 == c.S4)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.T5 + 104u, c.T2);
            }
        gtDone:
            c.A0 = (uint)m.ReadU16(c.S5 + 62u);
            c.S0 = m.ReadU32(c.S5 + 32u);
            if (c.A0 == 0u)
            {
                c.T6 = 528482304u;
            }
            else
            {
                c.T6 = 528482304u;
                c.V0 = 2048u;
                m.WriteU16(c.T6 + 916u, (ushort)c.V0);
                c.T7 = m.ReadU32(c.T6 + 104u);
                c.V1 = m.ReadU32(c.S0);
                // End = start + count*36, computed as ((count << 3) + count) << 2. Example: 3
                // faces give 27, then 108 bytes.
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                m.WriteU32(c.T6 + 944u, c.V1);
                m.WriteU32(c.T6 + 940u, c.V0);
                while (true)
                {
                    c.A0 = m.ReadU32(c.T6 + 112u);
                    c.S2 = m.ReadU32(c.T6 + 944u);
                    c.V1 = m.ReadU32(c.S0 + 36u);
                    c.T1 = c.S2 << 4;
                    c.T1 = c.T1 & 16368u;
                    c.T1 = c.T1 + c.A0;
                    m.WriteU32(c.T6 + 232u, c.T1);
                    c.T4 = (uint)((int)c.S2 >> 6);
                    c.S1 = m.ReadU32(c.S0 + 4u);
                    m.WriteU32(c.T6 + 944u, c.V1);
                    c.T4 = c.T4 & 16368u;
                    c.T4 = c.T4 + c.A0;
                    m.WriteU32(c.T6 + 236u, c.T4);
                    c.T5 = (uint)((int)c.S2 >> 16);
                    c.V1 = m.ReadU32(c.T1 + 4u);
                    c.T5 = c.T5 & 16368u;
                    c.T5 = c.T5 + c.A0;
                    m.WriteU32(c.T6 + 240u, c.T5);
                    c.T3 = c.S1 << 4;
                    c.T3 = c.T3 & 16368u;
                    c.V0 = m.ReadU32(c.T4 + 4u);
                    m.WriteWordLeft(c.T6 + 173u, c.V1);
                    m.WriteU8(c.T6 + 183u, (byte)c.V1);
                    c.T3 = c.T3 + c.A0;
                    m.WriteU32(c.T6 + 244u, c.T3);
                    c.A3 = c.S2 >> 30;
                    c.T0 = m.ReadU32(c.T5 + 4u);
                    m.WriteWordLeft(c.T6 + 189u, c.V0);
                    m.WriteU8(c.T6 + 199u, (byte)c.V0);
                    c.A0 = c.V1 & c.V0;
                    c.A1 = c.V1 | c.V0;
                    c.A3 = c.A3 & 1u;
                    c.T2 = m.ReadU32(c.T3 + 4u);
                    m.WriteWordLeft(c.T6 + 205u, c.T0);
                    m.WriteU8(c.T6 + 215u, (byte)c.T0);
                    c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.At != c.A3)
                    {
                        c.A2 = c.V1;
                    }
                    else
                    {
                        c.A2 = c.V1;
                        c.A2 = c.V0;
                    }
                    c.T8 = m.ReadU32(c.S0 + 8u);
                    m.WriteWordLeft(c.T6 + 221u, c.T2);
                    m.WriteU8(c.T6 + 231u, (byte)c.T2);
                    c.V0 = c.T0 & c.T2;
                    c.V1 = c.T0 | c.T2;
                    c.S3 = m.ReadU32(c.T1 + 8u);
                    RecompOne.Runtime.Gte.Write(6, c.T8);
                    c.V0 = c.A0 & c.V0;
                    c.V0 = c.V0 & 31u;
                    if (c.V0 != 0u)
                    {
                        c.T8 = c.A1 | c.V1;
                    }
                    else
                    {
                        c.T8 = c.A1 | c.V1;
                        c.A1 = m.ReadU32(c.T4 + 8u);
                        RecompOne.Runtime.Gte.Write(14, c.S3);
                        c.V0 = 1024u;
                        c.At = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0);
                        if (c.At != c.A3)
                        {
                            c.V0 = c.S1 & c.V0;
                        }
                        else
                        {
                            c.V0 = c.S1 & c.V0;
                            c.A2 = c.T0;
                        }
                        c.At = (uint)((int)c.A2 < (int)c.T2 ? 1 : 0);
                        c.V1 = m.ReadU32(c.T6 + 152u);
                        c.V0 = m.ReadU32(c.T6 + 932u);
                        c.A0 = m.ReadU32(c.T5 + 8u);
                        RecompOne.Runtime.Gte.Write(12, c.A1);
                        m.WriteU32(c.T6 + 192u, c.A1);
                        if (c.At != c.A3)
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                        }
                        else
                        {
                            c.A2 = (uint)((int)c.A2 >> 16);
                            c.A2 = (uint)((int)c.T2 >> 16);
                        }
                        c.A2 = c.A2 << ((int)c.V1 & 31);
                        c.A2 = (uint)((int)c.A2 >> 13);
                        c.A3 = 0u - c.A3;
                        if ((int)c.A2 >= 0)
                        {
                            c.A3 = c.A3 & 96u;
                        }
                        else
                        {
                            c.A3 = c.A3 & 96u;
                            c.A2 = 0u;
                        }
                        c.A2 = c.A2 + c.A3;
                        c.V1 = m.ReadU32(c.T3 + 8u);
                        RecompOne.Runtime.Gte.Write(13, c.A0);
                        c.S4 = (uint)((int)c.A2 < 4096 ? 1 : 0);
                        if (c.S4 != 0u)
                        {
                            c.A2 = c.A2 << 2;
                        }
                        else
                        {
                            c.A2 = c.A2 << 2;
                            c.A2 = 16380u;
                        }
                        RecompOne.Runtime.Gte.Execute(1262485510u);
                        c.V0 = m.ReadU32(c.T6 + 100u);
                        c.T9 = m.ReadU32(c.T1);
                        c.S4 = c.V0 + c.A2;
                        c.V0 = 0u;
                        c.A2 = RecompOne.Runtime.Gte.Read(24);
                        RecompOne.Runtime.Gte.Write(15, c.V1);
                        c.A2 = 0u - c.A2;
                        c.S1 = c.A2 - 1u;
                        RecompOne.Runtime.Gte.Execute(1262485510u);
                        c.A1 = m.ReadU32(c.S0 + 24u);
                        RecompOne.Runtime.Gte.Write(8, c.V0);
                        m.WriteU32(c.T6 + 176u, c.S3);
                        m.WriteU32(c.T6 + 208u, c.A0);
                        m.WriteU32(c.T6 + 224u, c.V1);
                        c.T0 = RecompOne.Runtime.Gte.Read(24);
                        c.A0 = m.ReadU32(c.S0 + 28u);
                        RecompOne.Runtime.Gte.Execute(1249378320u);
                        c.V0 = c.A2 | c.T0;
                        c.T1 = c.T8 & 32u;
                        c.V0 = c.V0 | c.T1;
                        c.T2 = c.T1 - 32u;
                        c.V1 = m.ReadU32(c.S0 + 32u);
                        if (c.V0 == 0u)
                        {
                            c.A3 = c.T0 - 1u;
                        }
                        else
                        {
                            c.A3 = c.T0 - 1u;
                            // The first color's result is read from register 22 before the other
                            // three colors replace registers 20..22.
                            c.T8 = RecompOne.Runtime.Gte.Read(22);
                            RecompOne.Runtime.Gte.Write(20, c.A1);
                            RecompOne.Runtime.Gte.Write(21, c.A0);
                            c.A0 = m.ReadU32(c.T4);
                            RecompOne.Runtime.Gte.Write(22, c.V1);
                            c.V0 = c.S1 & c.A3;
                            c.V0 = c.V0 & c.S2;
                            RecompOne.Runtime.Gte.Execute(1257766954u);
                            c.V0 = c.V0 & c.T2;
                            c.V1 = m.ReadU32(c.T5);
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = m.ReadU32(c.T3);
                                m.WriteU32(c.T6 + 168u, c.T9);
                                m.WriteU32(c.T6 + 184u, c.A0);
                                m.WriteU32(c.T6 + 200u, c.V1);
                                c.V1 = c.A2 + c.T0;
                                if ((int)c.V1 >= 0)
                                {
                                    m.WriteU32(c.T6 + 216u, c.V0);
                                }
                                else
                                {
                                    m.WriteU32(c.T6 + 216u, c.V0);
                                    c.V1 = 0u - c.V1;
                                }
                                c.T0 = m.ReadU32(c.S0 + 12u);
                                c.T2 = m.ReadU32(c.S0 + 16u);
                                c.A3 = m.ReadU32(c.S0 + 20u);
                                if (c.T1 == 0u)
                                {
                                    c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
                                    goto gqCheckDepth;
                                }
                                c.V0 = (uint)((int)c.V1 < 2049 ? 1 : 0);
                                if ((int)c.S2 < 0)
                                {
                                    // Same split-precision facing check as in list 2.
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
                                    c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 188u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.V1);
                                    c.V1 = (uint)(short)m.ReadU16(c.T6 + 216u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.V0);
                                    c.A0 = (uint)(short)m.ReadU16(c.T6 + 218u);
                                    RecompOne.Runtime.Gte.Write(9, c.V1);
                                    c.V0 = (uint)(short)m.ReadU16(c.T6 + 220u);
                                    RecompOne.Runtime.Gte.Write(10, c.A0);
                                    RecompOne.Runtime.Gte.Write(11, c.V0);
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T6 + 168u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T6 + 172u));
                                    RecompOne.Runtime.Gte.Execute(1265631244u);
                                    RecompOne.Runtime.Gte.LoadWord(2, m.ReadU32(c.T6 + 200u));
                                    RecompOne.Runtime.Gte.LoadWord(3, m.ReadU32(c.T6 + 204u));
                                    c.V0 = RecompOne.Runtime.Gte.Read(25);
                                    c.V1 = RecompOne.Runtime.Gte.Read(26);
                                    c.A0 = RecompOne.Runtime.Gte.Read(27);
                                    c.A2 = (uint)((int)c.V0 >> 24);
                                    c.A2 = c.A2 & 65535u;
                                    c.A1 = (uint)((int)c.V1 >> 24);
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(0, c.A2);
                                    c.A2 = (uint)((int)c.A0 >> 24);
                                    c.A2 = c.A2 & 65535u;
                                    c.A1 = (uint)((int)c.V0 >> 12);
                                    c.A1 = c.A1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(1, c.A2);
                                    c.A2 = (uint)((int)c.V1 >> 12);
                                    c.A2 = c.A2 & 4095u;
                                    c.A1 = (uint)((int)c.A0 >> 12);
                                    c.A1 = c.A1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(2, c.A2);
                                    c.A2 = c.V0 & 4095u;
                                    c.A1 = c.V1 & 4095u;
                                    c.A1 = c.A1 << 16;
                                    c.A2 = c.A2 | c.A1;
                                    RecompOne.Runtime.Gte.WriteControl(3, c.A2);
                                    c.A2 = c.A0 & 4095u;
                                    RecompOne.Runtime.Gte.WriteControl(4, c.A2);
                                    RecompOne.Runtime.Gte.Execute(1245732882u);
                                    c.A0 = RecompOne.Runtime.Gte.Read(27);
                                    c.V0 = RecompOne.Runtime.Gte.Read(26);
                                    c.A1 = RecompOne.Runtime.Gte.Read(25);
                                    RecompOne.Runtime.Gte.Execute(1245765650u);
                                    c.A0 = (uint)((int)c.A0 >> 12);
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = (uint)((int)c.V0 >> 12);
                                    c.V1 = c.A1 + c.V0;
                                    c.A0 = RecompOne.Runtime.Gte.Read(27);
                                    c.V0 = RecompOne.Runtime.Gte.Read(26);
                                    c.A1 = RecompOne.Runtime.Gte.Read(25);
                                    c.A0 = (uint)((int)c.A0 >> 12);
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = (uint)((int)c.V0 >> 12);
                                    c.V0 = c.A1 + c.V0;
                                    c.V0 = 0u - c.V0;
                                    c.At = 4096u;
                                    RecompOne.Runtime.Gte.WriteControl(0, c.At);
                                    RecompOne.Runtime.Gte.WriteControl(1, 0u);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.At);
                                    RecompOne.Runtime.Gte.WriteControl(3, 0u);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.At);
                                    c.V1 = c.V1 | c.V0;
                                    if ((int)c.V1 >= 0)
                                    {
                                        goto nextGq;
                                    }
                                }
                                c.T1 = m.ReadU32(c.T6 + 232u);
                                c.T4 = m.ReadU32(c.T6 + 236u);
                                c.T5 = m.ReadU32(c.T6 + 240u);
                                c.T3 = m.ReadU32(c.T6 + 244u);
                                c.A1 = (uint)(short)m.ReadU16(c.T1 + 12u);
                                c.V1 = (uint)(short)m.ReadU16(c.T4 + 12u);
                                c.A0 = (uint)(short)m.ReadU16(c.T5 + 12u);
                                c.V0 = (uint)(short)m.ReadU16(c.T3 + 12u);
                                c.V1 = c.A1 | c.V1;
                                c.V0 = c.A0 | c.V0;
                                c.A1 = c.V1 | c.V0;
                                RecompOne.Runtime.Gte.Write(30, c.A1);
                                c.A1 = RecompOne.Runtime.Gte.Read(31);
                                c.A1 = c.A1 - 17u;
                                if ((int)c.A1 <= 0)
                                {
                                    goto gqSubdivide;
                                }
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 168u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 170u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 172u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 168u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 170u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 172u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 188u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 184u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 186u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 188u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 200u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 202u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 204u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 200u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 202u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 204u, (ushort)c.A0);
                                c.V0 = (uint)(short)m.ReadU16(c.T6 + 216u);
                                c.V1 = (uint)(short)m.ReadU16(c.T6 + 218u);
                                c.A0 = (uint)(short)m.ReadU16(c.T6 + 220u);
                                c.V0 = c.V0 << ((int)c.A1 & 31);
                                c.V1 = c.V1 << ((int)c.A1 & 31);
                                c.A0 = c.A0 << ((int)c.A1 & 31);
                                m.WriteU16(c.T6 + 216u, (ushort)c.V0);
                                m.WriteU16(c.T6 + 218u, (ushort)c.V1);
                                m.WriteU16(c.T6 + 220u, (ushort)c.A0);
                                goto gqSubdivide;
                            gqPushSubQuad:
                                m.WriteU32(c.T5, c.T1);
                                m.WriteU32(c.T5 + 4u, c.T2);
                                m.WriteU32(c.T5 + 8u, c.T3);
                                m.WriteU32(c.T5 + 12u, c.T0);
                                goto gqSplit;
                            gqCheckDepth:
                                if (c.V0 != 0u)
                                {
                                    goto gqEmit;
                                }
                            gqSubdivide:
                                m.WriteU32(c.T6 + 104u, c.T7);
                                m.WriteU32(c.T6 + 936u, c.S0);
                                m.WriteU32(c.T6 + 156u, c.S4);
                                m.WriteU32(c.T6 + 160u, c.T8);
                                // Staged colors for vertices 0..3 go to +180, +196, +212 and +228,
                                // low three bytes only, so the flag bytes stay.
                                c.A1 = RecompOne.Runtime.Gte.Read(20);
                                c.T8 = c.T8 << 8;
                                m.WriteWordLeft(c.T6 + 182u, c.T8);
                                c.A0 = RecompOne.Runtime.Gte.Read(21);
                                c.A1 = c.A1 << 8;
                                m.WriteWordLeft(c.T6 + 198u, c.A1);
                                c.V1 = RecompOne.Runtime.Gte.Read(22);
                                c.A0 = c.A0 << 8;
                                m.WriteWordLeft(c.T6 + 214u, c.A0);
                                c.V1 = c.V1 << 8;
                                m.WriteWordLeft(c.T6 + 230u, c.V1);
                                m.WriteU32(c.T6 + 164u, c.T2);
                                m.WriteWordLeft(c.T6 + 165u, c.T0);
                                c.V0 = c.A3 >> 16;
                                m.WriteU16(c.T6 + 174u, (ushort)c.T0);
                                m.WriteU16(c.T6 + 190u, (ushort)c.T2);
                                m.WriteU16(c.T6 + 206u, (ushort)c.A3);
                                m.WriteU16(c.T6 + 222u, (ushort)c.V0);
                                c.A2 = 528482304u;
                                c.A2 = c.A2 | 168u;
                                c.T7 = 528482304u;
                                c.A3 = m.ReadU32(c.T7 + 104u);
                                c.T5 = c.T7;
                                c.T5 = c.T5 | 232u;
                                c.A1 = c.T7;
                                c.A1 = c.A1 | 232u;
                                c.T0 = c.T7;
                                c.T0 = c.T0 | 248u;
                                c.V1 = c.T7;
                                c.V1 = c.V1 | 183u;
                                while (true)
                                {
                                    c.A0 = (uint)m.ReadU8(c.V1);
                                    m.WriteU32(c.A1, c.A2);
                                    c.V0 = c.A0 & 32u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = c.A1 + 4u;
                                    }
                                    else
                                    {
                                        c.A1 = c.A1 + 4u;
                                        RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.A2));
                                        RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
                                        RecompOne.Runtime.Gte.Execute(1243086849u);
                                        c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                                        m.WriteU32(c.V1 - 7u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if ((int)c.V0 < 0)
                                        {
                                            c.A0 = c.A0 & 31u;
                                        }
                                        else
                                        {
                                            c.A0 = c.A0 & 31u;
                                            m.WriteU8(c.V1, (byte)c.A0);
                                        }
                                    }
                                    c.V1 = c.V1 + 16u;
                                    if (c.A1 == c.T0)
                                    {
                                        break;
                                    }
                                    c.A2 = c.A2 + 16u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.A2 = c.A2 + 16u;
                                m.WriteU32(c.T7 + 904u, c.A3);
                                m.WriteU32(c.T7 + 908u, c.A3);
                                c.A3 = c.A3 << 8;
                                m.WriteWordLeft(c.T7 + 914u, c.A3);
                                c.S6 = 12u;
                                m.WriteU8(c.T7 + 915u, (byte)c.S6);
                            gqSplit:
                                c.T4 = c.T5 + 16u;
                                c.T0 = m.ReadU32(c.T5);
                                c.T1 = m.ReadU32(c.T5 + 4u);
                                c.T2 = m.ReadU32(c.T5 + 8u);
                                c.T3 = m.ReadU32(c.T5 + 12u);
                                c.A2 = (uint)(short)m.ReadU16(c.T0);
                                c.V1 = (uint)(short)m.ReadU16(c.T1);
                                c.A1 = (uint)(short)m.ReadU16(c.T2);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 16u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 32u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 48u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 64u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T5 + 16u, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 2u);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 2u);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 2u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 18u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 2u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 34u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 50u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 66u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 2u, (ushort)c.V0);
                                c.A2 = (uint)(short)m.ReadU16(c.T0 + 4u);
                                c.V1 = (uint)(short)m.ReadU16(c.T1 + 4u);
                                c.A1 = (uint)(short)m.ReadU16(c.T2 + 4u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU16(c.T4 + 20u, (ushort)c.V0);
                                c.A0 = (uint)(short)m.ReadU16(c.T3 + 4u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 36u, (ushort)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU16(c.T4 + 52u, (ushort)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU16(c.T4 + 68u, (ushort)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU16(c.T4 + 4u, (ushort)c.V0);
                                c.A2 = m.ReadU32(c.T0 + 12u);
                                c.V0 = m.ReadU32(c.T1 + 12u);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.A2 = c.A2 & c.At;
                                c.V1 = m.ReadU32(c.T2 + 12u);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.V0 = c.V0 & c.At;
                                c.A1 = c.A2 + c.V0;
                                c.A1 = (uint)((int)c.A1 >> 1);
                                m.WriteU32(c.T4 + 28u, c.A1);
                                c.A0 = m.ReadU32(c.T3 + 12u);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 44u, c.V0);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.A0 = c.A0 & c.At;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                m.WriteU32(c.T4 + 60u, c.V1);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.A1 = c.A1 & c.At;
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 76u, c.V0);
                                c.At = 16646144u;
                                c.At = c.At | 65278u;
                                c.V1 = c.V1 & c.At;
                                c.V0 = c.A1 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU32(c.T4 + 12u, c.V0);
                                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T4));
                                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T4 + 4u));
                                c.S0 = c.T4 + 80u;
                                RecompOne.Runtime.Gte.Execute(1243086849u);
                                c.A2 = (uint)m.ReadU8(c.T0 + 6u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 6u);
                                c.A1 = (uint)m.ReadU8(c.T2 + 6u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 22u, (byte)c.V0);
                                c.A0 = (uint)m.ReadU8(c.T3 + 6u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 38u, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 54u, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 70u, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 6u, (byte)c.V0);
                                c.A2 = (uint)m.ReadU8(c.T0 + 7u);
                                c.V1 = (uint)m.ReadU8(c.T1 + 7u);
                                c.A1 = (uint)m.ReadU8(c.T2 + 7u);
                                c.A3 = c.A2 + c.V1;
                                c.V0 = (uint)((int)c.A3 >> 1);
                                m.WriteU8(c.T4 + 23u, (byte)c.V0);
                                c.A0 = (uint)m.ReadU8(c.T3 + 7u);
                                c.V0 = c.V1 + c.A1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 39u, (byte)c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.V0 = (uint)((int)c.V1 >> 1);
                                m.WriteU8(c.T4 + 55u, (byte)c.V0);
                                c.V0 = c.A0 + c.A2;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                m.WriteU8(c.T4 + 71u, (byte)c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                m.WriteU8(c.T4 + 7u, (byte)c.V0);
                                c.T0 = (uint)m.ReadU16(c.T7 + 98u);
                                c.V0 = (uint)m.ReadU16(c.T7 + 94u);
                                c.V1 = (uint)m.ReadU16(c.T7 + 96u);
                                c.A3 = c.V0 - 1u;
                                c.V1 = c.V1 - 1u;
                                while (true)
                                {
                                    c.A2 = RecompOne.Runtime.Gte.ReadControl(31);
                                    RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T4 + 16u));
                                    RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32(c.T4 + 20u));
                                    m.WriteU32(c.T4 + 8u, RecompOne.Runtime.Gte.StoreWord(14));
                                    c.V0 = RecompOne.Runtime.Gte.Read(11);
                                    RecompOne.Runtime.Gte.Execute(1243086849u);
                                    c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                                    c.V0 = (uint)(short)m.ReadU16(c.T4 + 8u);
                                    c.A1 = (uint)(short)m.ReadU16(c.T4 + 10u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.A0 = c.A0 | 2u;
                                    }
                                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                                    c.V0 = c.V0 << 2;
                                    if ((int)c.A1 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 8u;
                                    }
                                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                                    c.V0 = c.V0 << 4;
                                    if ((int)c.A2 >= 0)
                                    {
                                        c.A0 = c.A0 | c.V0;
                                    }
                                    else
                                    {
                                        c.A0 = c.A0 | c.V0;
                                        c.A0 = c.A0 | 32u;
                                    }
                                    c.T4 = c.T4 + 16u;
                                    if (c.T4 == c.S0)
                                    {
                                        break;
                                    }
                                    m.WriteU8(c.T4 - 1u, (byte)c.A0);
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                m.WriteU8(c.T4 - 1u, (byte)c.A0);
                                c.A1 = m.ReadU32(c.T7 + 104u);
                                c.S0 = (uint)m.ReadU8(c.T7 + 163u);
                                c.T4 = m.ReadWordLeft(c.T4, c.T7 + 165u);
                                c.T3 = m.ReadU32(c.T7 + 164u);
                                c.S1 = 1996488704u;
                                // Edge packets here are 40 bytes with three points, and their
                                // color words take the byte at +163 minus 8. The 52-byte sub-quad
                                // packets below use +163 unchanged.
                                c.S0 = c.S0 - 8u;
                                c.T1 = 3u;
                                c.T2 = c.T5 + 12u;
                                c.V1 = c.T1 - 1u;
                                while (true)
                                {
                                    c.V1 = c.V1 & 3u;
                                    c.V0 = c.V1 << 4;
                                    c.V0 = c.V0 + 32u;
                                    c.T0 = c.T5 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.T5 + c.V1;
                                    c.A2 = m.ReadU32(c.T2);
                                    c.A3 = m.ReadU32(c.V1);
                                    c.V1 = (uint)m.ReadU8(c.T0 + 15u);
                                    c.V0 = (uint)m.ReadU8(c.A2 + 15u);
                                    c.A0 = (uint)m.ReadU8(c.A3 + 15u);
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.A1 + 40u;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 + 40u;
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
                                        m.WriteU32(c.A1 + 8u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A1 + 20u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u);
                                        c.T4 = m.ReadWordRight(c.T4, c.A2 + 6u);
                                        c.T3 = m.ReadWordRight(c.T3, c.T0 + 6u);
                                        m.WriteU32(c.A1 + 12u, c.T4);
                                        c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
                                        m.WriteU32(c.A1 + 24u, c.T3);
                                        c.V1 = c.V1 - c.S1;
                                        m.WriteU32(c.A1 + 36u, c.V0);
                                        m.WriteU32(c.A1, c.V1);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                                        c.A0 = m.ReadU32(c.A2 + 12u);
                                        if (c.V0 == 0u)
                                        {
                                            m.WriteU32(c.A1 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A1 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                            c.V1 = m.ReadU32(c.T0 + 12u);
                                            m.WriteU32(c.A1 + 4u, c.A0);
                                            c.V0 = m.ReadU32(c.A3 + 12u);
                                            m.WriteU32(c.A1 + 16u, c.V1);
                                            m.WriteU32(c.A1 + 28u, c.V0);
                                            m.WriteU8(c.A1 + 7u, (byte)c.S0);
                                            m.WriteU32(c.T7 + 908u, c.A1);
                                            c.A1 = c.A1 + 40u;
                                        }
                                    }
                                    c.T2 = c.T2 - 4u;
                                    c.T1 = c.T1 - 1u;
                                    m.WriteU32(c.T7 + 104u, c.A1);
                                    if ((int)c.T1 < 0)
                                    {
                                        break;
                                    }
                                    c.V1 = c.T1 - 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }
                                c.V1 = c.T1 - 1u;
                                c.V1 = m.ReadU32(c.T7 + 104u);
                                c.V0 = m.ReadU32(c.T7 + 108u);
                                c.A0 = m.ReadU32(c.T7 + 904u);
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A3 = 3u;
                                }
                                else
                                {
                                    c.A3 = 3u;
                                    m.WriteU32(c.T7 + 104u, c.A0);
                                    goto gqSubdivisionDone;
                                }
                                c.V0 = c.A3 - 1u;
                            gqSubLoop:
                                c.A0 = c.V0 & 3u;
                                c.V1 = c.A3 << 2;
                                c.V1 = c.T5 + c.V1;
                                c.V0 = c.A3 << 4;
                                c.V0 = c.V0 + 32u;
                                c.T2 = c.T5 + c.V0;
                                c.T3 = c.T5 + 16u;
                                c.V0 = c.A0 << 4;
                                c.V0 = c.V0 + 32u;
                                c.T0 = c.T5 + c.V0;
                                c.T1 = m.ReadU32(c.V1);
                                c.A1 = (uint)m.ReadU8(c.T2 + 15u);
                                c.V1 = (uint)m.ReadU8(c.T3 + 15u);
                                c.A2 = (uint)m.ReadU8(c.T1 + 15u);
                                c.A0 = (uint)m.ReadU8(c.T0 + 15u);
                                c.V0 = c.A2 & c.A1;
                                c.V0 = c.V0 & c.V1;
                                c.V0 = c.V0 & c.A0;
                                c.V0 = c.V0 & 31u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A2 | c.A1;
                                }
                                else
                                {
                                    c.V0 = c.A2 | c.A1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V0 = c.V0 | c.A0;
                                    c.V0 = c.V0 & 32u;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.T7 + 808u;
                                    }
                                    else
                                    {
                                        c.V0 = c.T7 + 808u;
                                        c.A2 = m.ReadU32(c.T7 + 104u);
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T2 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
                                        RecompOne.Runtime.Gte.LoadWord(14, m.ReadU32(c.T3 + 8u));
                                        // Sub-quad packet: colors at +4, +16, +28, +40, points at
                                        // +8, +20, +32, +44 and words at +12, +24, +36, +48, in
                                        // the order corner, midpoint k, midpoint k-1, centre.
                                        m.WriteU32(c.A2 + 20u, RecompOne.Runtime.Gte.StoreWord(12));
                                        m.WriteU32(c.A2 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                        RecompOne.Runtime.Gte.Execute(1262485510u);
                                        c.V0 = m.ReadU32(c.T1 + 12u);
                                        c.V1 = m.ReadU32(c.T2 + 12u);
                                        m.WriteU32(c.A2 + 4u, c.V0);
                                        c.A0 = m.ReadU32(c.T3 + 12u);
                                        m.WriteU32(c.A2 + 16u, c.V1);
                                        c.V0 = m.ReadU32(c.T0 + 12u);
                                        m.WriteU32(c.A2 + 40u, c.A0);
                                        m.WriteU32(c.A2 + 28u, c.V0);
                                        c.A1 = RecompOne.Runtime.Gte.Read(24);
                                        RecompOne.Runtime.Gte.LoadWord(12, m.ReadU32(c.T0 + 8u));
                                        c.V0 = m.ReadWordLeft(c.V0, c.T7 + 165u);
                                        c.V1 = m.ReadU32(c.T7 + 164u);
                                        RecompOne.Runtime.Gte.Execute(1262485510u);
                                        c.V0 = m.ReadWordRight(c.V0, c.T1 + 6u);
                                        c.V1 = m.ReadWordRight(c.V1, c.T2 + 6u);
                                        m.WriteU32(c.A2 + 12u, c.V0);
                                        c.A0 = m.ReadWordRight(c.A0, c.T3 + 6u);
                                        m.WriteU32(c.A2 + 24u, c.V1);
                                        c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
                                        m.WriteU32(c.A2 + 48u, c.A0);
                                        m.WriteU32(c.A2 + 36u, c.V0);
                                        c.V0 = RecompOne.Runtime.Gte.Read(24);
                                        c.V1 = (uint)m.ReadU16(c.T7 + 916u);
                                        c.V0 = c.A1 - c.V0;
                                        if ((int)c.V0 >= 0)
                                        {
                                            m.WriteU32(c.A2 + 32u, RecompOne.Runtime.Gte.StoreWord(12));
                                        }
                                        else
                                        {
                                            m.WriteU32(c.A2 + 32u, RecompOne.Runtime.Gte.StoreWord(12));
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                        m.WriteU32(c.A2 + 44u, RecompOne.Runtime.Gte.StoreWord(14));
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.T7 + 808u;
                                        }
                                        else
                                        {
                                            c.V0 = c.T7 + 808u;
                                            c.V1 = (uint)m.ReadU8(c.T7 + 163u);
                                            c.V0 = c.A2 + 52u;
                                            // For 52-byte packets, subtracting 1946157056 adds 140
                                            // to the top byte, giving 12 for a slot whose top byte
                                            // is 128.
                                            c.A0 = 1946157056u;
                                            c.V0 = c.V0 - c.A0;
                                            m.WriteU32(c.A2, c.V0);
                                            m.WriteU8(c.A2 + 7u, (byte)c.V1);
                                            m.WriteU32(c.T7 + 908u, c.A2);
                                            c.A2 = c.A2 + 52u;
                                            m.WriteU32(c.T7 + 104u, c.A2);
                                            c.A3 = c.A3 - 1u;
                                            goto gqSubCheck;
                                        }
                                    }
                                    if (c.T5 == c.V0)
                                    {
                                        c.V0 = c.A3 << 6;
                                    }
                                    else
                                    {
                                        c.V0 = c.A3 << 6;
                                        c.A0 = (uint)m.ReadU8(c.T5 + 31u);
                                        c.V1 = c.A0 & 63u;
                                        c.A0 = c.V1 | c.V0;
                                        m.WriteU8(c.T5 + 31u, (byte)c.A0);
                                        if (c.A0 == 0u)
                                        {
                                            c.T5 = c.T5 + 96u;
                                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                            goto gqPushSubQuad;
                                        }
                                        c.T5 = c.T5 + 96u;
                                        m.WriteU32(c.T5, c.T0);
                                        m.WriteU32(c.T5 + 4u, c.T1);
                                        m.WriteU32(c.T5 + 8u, c.T2);
                                        m.WriteU32(c.T5 + 12u, c.T3);
                                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        goto gqSplit;
                                    }
                                }
                            gqPreviousSub:
                                c.A3 = c.A3 - 1u;
                            gqSubCheck:
                                if ((int)c.A3 >= 0)
                                {
                                    c.V0 = c.A3 - 1u;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto gqSubLoop;
                                }
                                c.V0 = c.A3 - 1u;
                                c.V0 = c.T7 + 232u;
                                if (c.T5 != c.V0)
                                {
                                    c.A3 = (uint)m.ReadU8(c.T5 - 65u);
                                    c.T5 = c.T5 - 96u;
                                    c.A3 = c.A3 >> 6;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                    goto gqPreviousSub;
                                }
                                c.A2 = m.ReadU32(c.T7 + 104u);
                                c.V0 = m.ReadU32(c.T7 + 108u);
                                c.V1 = m.ReadU32(c.T7 + 904u);
                                c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    m.WriteU32(c.T7 + 104u, c.V1);
                                }
                                else
                                {
                                    c.A0 = m.ReadU32(c.T7 + 156u);
                                    if (c.A2 == c.V1)
                                    {
                                        c.A1 = c.V1 << 8;
                                    }
                                    else
                                    {
                                        c.A1 = c.V1 << 8;
                                        c.V1 = m.ReadU32(c.T7 + 908u);
                                        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
                                        m.WriteWordLeft(c.A0 + 2u, c.A1);
                                        m.WriteWordLeft(c.V1 + 2u, c.V0);
                                    }
                                }
                            gqSubdivisionDone:
                                c.T7 = m.ReadU32(c.T6 + 104u);
                                c.S0 = m.ReadU32(c.T6 + 936u);
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.V0 = (uint)(c.T7 < c.V0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    goto nextGq;
                                }
                                m.WriteU32(c.T6 + 104u, c.T7);
                                goto restoreRegisters;
                            gqEmit:
                                c.V0 = m.ReadU32(c.T6 + 108u);
                                c.V1 = m.ReadWordLeft(c.V1, c.S4 + 2u);
                                m.WriteU32(c.T7 + 4u, c.T8);
                                c.A0 = (uint)(c.V0 < c.T7 ? 1 : 0);
                                m.WriteU32(c.T7 + 12u, c.T0);
                                m.WriteU32(c.T7 + 24u, c.T2);
                                m.WriteU32(c.T7 + 48u, c.A3);
                                m.WriteWordLeft(c.T7 + 37u, c.A3);
                                m.WriteU32(c.T7 + 16u, RecompOne.Runtime.Gte.StoreWord(20));
                                m.WriteU32(c.T7 + 40u, RecompOne.Runtime.Gte.StoreWord(21));
                                m.WriteU32(c.T7 + 28u, RecompOne.Runtime.Gte.StoreWord(22));
                                // Header 12 << 24 (201326592) for 52 bytes. Points are at +8, +20,
                                // +32 and +44 in vertex order 0, 1, 3, 2, each preceded by its
                                // color and followed by its word; +36..+37 receive the high half
                                // of the +20 word for vertex 3.
                                c.V0 = 201326592u;
                                m.WriteU32(c.T7 + 44u, RecompOne.Runtime.Gte.StoreWord(12));
                                c.A1 = m.ReadU32(c.T6 + 192u);
                                m.WriteU32(c.T7 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                                c.V1 = c.V1 >> 8;
                                m.WriteU32(c.T7 + 20u, c.A1);
                                c.V1 = c.V1 | c.V0;
                                m.WriteU32(c.T7 + 32u, RecompOne.Runtime.Gte.StoreWord(14));
                                c.V0 = c.T7 << 8;
                                m.WriteU32(c.T7, c.V1);
                                c.T7 = c.T7 + 52u;
                                if (c.A0 != 0u)
                                {
                                    m.WriteWordLeft(c.S4 + 2u, c.V0);
                                    break;
                                }
                                m.WriteWordLeft(c.S4 + 2u, c.V0);
                            }
                        }
                    }
                nextGq:
                    c.V0 = m.ReadU32(c.T6 + 940u);
                    c.S0 = c.S0 + 36u;
                    if (c.S0 == c.V0)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.T6 + 104u, c.T7);
            }
        }
    // Reached at the end of list 8, or early when list 8 hits the packet limit; each earlier list
    // that ends early jumps to the start of the next list instead.
    restoreRegisters:
        c.RA = m.ReadU32(c.SP + 16444u);
        c.S6 = m.ReadU32(c.SP + 16440u);
        c.S5 = m.ReadU32(c.SP + 16436u);
        c.S4 = m.ReadU32(c.SP + 16432u);
        c.S3 = m.ReadU32(c.SP + 16428u);
        c.S2 = m.ReadU32(c.SP + 16424u);
        c.S1 = m.ReadU32(c.SP + 16420u);
        c.S0 = m.ReadU32(c.SP + 16416u);
        c.SP = c.SP + 16448u;
    }
}
