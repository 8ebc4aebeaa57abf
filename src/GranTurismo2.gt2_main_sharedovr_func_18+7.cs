/*
 * Recompiled MIPS routines that share a CpuContext register file and an IMemory image, taking
 * arguments in A0–A3 and returning results in V0 by the MIPS convention.
 * gt2_main_sharedovr_func_18 and the tail of gt2_main_race_func46 both splice new memory blocks
 * into a chain of three-byte links with the same left-word load and store pattern. Three routines
 * drive the Gte coprocessor through fixed command words. The others expand packed colors, shift
 * vectors, form a fixed-point dot product, and rescale two values before a call through the
 * Dispatcher. gt2_main_race_func46 builds a ring of 36-byte vertex entries for an object, clips it
 * one code bit at a time, and writes the surviving ring out as chained records.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes a 20-byte block from a bump pointer held at 0x801D0000 − 0x6C14, sets its byte 3 to 4,
    /// and stores A1 with bits 0x64000000 toggled at offset 4. It then links the block in front of
    /// whatever the word at A0 pointed to, and returns the block address plus 8 in V0. A0 must be
    /// word-aligned for the left-word accesses to reach its low three bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_18(CpuContext c, IMemory m)
    {
        // The left-word load at A0+2 moves A0's three low bytes, its current link, into the upper
        // three bytes of A2 and keeps A2's low byte.
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2U);
        c.A3 = 0x801D0000U;
        c.V0 = m.ReadU32(c.A3 - 0x6C14U);
        c.V1 = 0x00000004U;
        m.WriteU8(c.V0 + 3U, (byte)c.V1);
        // The block's own link field takes over A0's previous link, so nothing already chained is
        // lost.
        m.WriteWordLeft(c.V0 + 2U, c.A2);
        c.V1 = c.V0 << 8;
        // Shifting V0 left by 8 puts the low 24 bits of the block address where the left-word
        // store writes them, so A0 now links to the new block.
        m.WriteWordLeft(c.A0 + 2U, c.V1);
        c.V1 = 0x64000000U;
        c.A1 = c.A1 ^ c.V1;
        c.V1 = c.V0 + 20U;
        m.WriteU32(c.V0 + 4U, c.A1);
        c.V0 = c.V0 + 8U;
        // The bump pointer moves only after all the writes, so the next call gets a block 20 bytes
        // further on.
        m.WriteU32(c.A3 - 0x6C14U, c.V1);
    }

    /// <summary>
    /// Loads five consecutive words from A1 into Gte control registers 0–4 and two words from A2
    /// into data registers 0 and 1. It runs one fixed command and stores data registers 25–27 as
    /// three words at the address first passed in A0. A0 is copied to V0 at the start because A0 is
    /// then reused as scratch, so V0 returns the output address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func43_gte(CpuContext c, IMemory m)
    {
        c.V0 = c.A0;
        c.V1 = m.ReadU32(c.A1);
        c.A0 = m.ReadU32(c.A1 + 4U);
        Gte.WriteControl(0, c.V1);
        c.V1 = m.ReadU32(c.A1 + 8U);
        Gte.WriteControl(1, c.A0);
        c.A0 = m.ReadU32(c.A1 + 12U);
        Gte.WriteControl(2, c.V1);
        c.V1 = m.ReadU32(c.A1 + 16U);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.V1);
        Gte.LoadWord(0, m.ReadU32(c.A2));
        Gte.LoadWord(1, m.ReadU32(c.A2 + 4U));
        Gte.Execute(0x4A406012);
        m.WriteU32(c.V0, Gte.StoreWord(25));
        m.WriteU32(c.V0 + 4U, Gte.StoreWord(26));
        m.WriteU32(c.V0 + 8U, Gte.StoreWord(27));
    }

    /// <summary>
    /// Puts the two words at A0 into control registers 0 and 1 and the two words at A1 into data
    /// registers 0 and 1, runs one fixed command, and returns data register 9 in V0. Control
    /// registers 2–4 are not loaded here and keep whatever an earlier routine left in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func44_gte(CpuContext c, IMemory m)
    {
        c.A2 = m.ReadU32(c.A0);
        c.A0 = m.ReadU32(c.A0 + 4U);
        c.V1 = m.ReadU32(c.A1);
        c.V0 = m.ReadU32(c.A1 + 4U);
        Gte.WriteControl(0, c.A2);
        Gte.WriteControl(1, c.A0);
        Gte.Write(0, c.V1);
        Gte.Write(1, c.V0);
        Gte.Execute(0x4A486012);
        c.V0 = Gte.Read(9);
    }

    /// <summary>
    /// Expands a packed 5:5:5 value in A0 to 8 bits per channel. Bits 0–4 land in byte 0 of V0,
    /// bits 5–9 in byte 1 and bits 10–14 in byte 2; bit 15 and above are dropped. Each field is
    /// widened as (x &lt;&lt; 3) | (x &gt;&gt; 2), so its top bits repeat in the low bits and 31
    /// maps to 255 rather than 248.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func45(CpuContext c, IMemory m)
    {
        c.A2 = c.A0 & 0x0000001FU;
        c.V0 = c.A0 & 0x000003E0U;
        c.A1 = c.V0 >> 5;
        c.A0 = c.A0 & 0x00007C00U;
        c.A0 = c.A0 >> 10;
        // Example: x = 0x1F gives 0xF8 | 0x07 = 0xFF, and x = 0x10 gives 0x80 | 0x04 = 0x84.
        c.V1 = c.A2 << 3;
        c.V0 = c.A2 >> 2;
        c.A2 = c.V1 | c.V0;
        c.V1 = c.A1 << 3;
        c.V0 = c.A1 >> 2;
        c.A1 = c.V1 | c.V0;
        c.V1 = c.A0 << 3;
        c.V0 = c.A0 >> 2;
        c.A0 = c.V1 | c.V0;
        c.V0 = c.A1 << 8;
        c.V0 = c.A2 | c.V0;
        c.V1 = c.A0 << 16;
        c.V0 = c.V0 | c.V1;
    }

    /// <summary>
    /// Builds and clips a polygon for the object at A0, with A1 as the vertex count. Each vertex
    /// becomes a 36-byte entry from A0+232, holding a three-halfword vector at 0, a copied word at
    /// 8, prev/next links at +16/+20, a bit code at 24 and five signed distances at 26–34. The ring
    /// is clipped once for each code bit set in any vertex, with new vertices drawn from spare
    /// entries. The survivors are written as chained 24- and 20-byte records at the output cursor
    /// kept at A0+104.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func46(CpuContext c, IMemory m)
    {
        // S0 is saved because it holds the threshold from A0+98 and, later, the stopping entry of
        // each clipping pass; it is restored at the exit label.
        c.SP = c.SP - 8U;
        m.WriteU32(c.SP, c.S0);
        // T6 and T4 walk 16-byte input records from A0+168, with T4 four bytes in, so T4−2, T4 and
        // T4+2 read halfwords 1–3 of the same record.
        c.T6 = c.A0 + 168U;
        c.T0 = c.A0 + 232U;
        // T5 = A0+232 + A1*36, formed as (A1*8 + A1)*4; for A1 = 4 that is A0+376, one past the
        // fourth entry.
        c.V0 = c.A1 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.T5 = c.T0 + c.V0;
        // T9 collects the OR of every vertex code and T7 the AND, which starts from all ones.
        c.T9 = 0x00000000;
        c.T7 = 0xFFFFFFFF;
        c.T4 = c.A0 + 172U;
        c.S0 = (uint)m.ReadU16(c.A0 + 98U);
        c.A2 = c.A0 + 216U;
        // A0+736 holds the head of the vertex ring and starts at the first entry.
        m.WriteU32(c.A0 + 736U, c.T0);

        while (true)
        {
            // A2 runs 16 bytes behind T0, so A2+24 is the current entry's +8 word and A2+18 and
            // A2+20 are its halfwords at offsets 2 and 4.
            c.V0 = m.ReadU32(c.T4 + 4U);
            m.WriteU32(c.A2 + 24U, c.V0);
            c.A1 = (uint)(short)m.ReadU16(c.T6);
            c.A3 = (uint)(short)m.ReadU16(c.T4 - 2U);
            c.T1 = (uint)(short)m.ReadU16(c.T4);
            c.V0 = (uint)(short)m.ReadU16(c.T4 + 2U);

            // The fourth input halfword goes to register 30, and the count read back from register
            // 31 sets the rescale shift V0 = 19 − count.
            Gte.Write(30, c.V0);
            Gte.LoadWord(0, m.ReadU32(c.T6));
            Gte.LoadWord(1, m.ReadU32(c.T4));
            c.V0 = Gte.Read(31);
            Gte.Execute(0x4A180001);
            c.V1 = 0x00000013U;
            c.V0 = c.V1 - c.V0;

            // A negative shift scales the three components up by its magnitude; otherwise they are
            // shifted right arithmetically, which keeps their signs. Example: count 16 gives 3,
            // dividing each component by 8, and count 22 gives −3, multiplying each by 8.
            if ((int)c.V0 < 0)
            {
                c.V1 = 0U - c.V0;
            }
            else
            {
                c.V1 = 0U - c.V0;
                c.A1 = (uint)((int)c.A1 >> ((int)c.V0 & 31));
                c.A3 = (uint)((int)c.A3 >> ((int)c.V0 & 31));
                c.T1 = (uint)((int)c.T1 >> ((int)c.V0 & 31));
                goto L_8009410C;
            }

            c.A1 = c.A1 << ((int)c.V1 & 31);
            c.A3 = c.A3 << ((int)c.V1 & 31);
            c.T1 = c.T1 << ((int)c.V1 & 31);

L_8009410C:
            m.WriteU16(c.T0, (ushort)c.A1);
            m.WriteU16(c.A2 + 18U, (ushort)c.A3);
            m.WriteU16(c.A2 + 20U, (ushort)c.T1);
            Gte.LoadWord(0, m.ReadU32(c.T0));
            Gte.LoadWord(1, m.ReadU32(c.A2 + 20U));
            // Control register 31 is sampled before the command runs; when its sign bit is set,
            // the word from data register 14 replaces the +8 word copied from the input record.
            c.A1 = Gte.ReadControl(31);
            Gte.Execute(0x4A180001);

            if ((int)c.A1 < 0)
            {
                m.WriteU32(c.A2 + 24U, Gte.StoreWord(14));
            }

            Gte.Execute(0x4A4A6012);
            c.V1 = Gte.Read(9);
            c.A3 = Gte.Read(10);
            Gte.Execute(0x4A4C6012);
            c.T2 = Gte.Read(9);
            c.T3 = Gte.Read(10);
            // Code bit 0 is the sign of the third component minus the threshold from A0+98, so it
            // is set when the component is below the threshold; the difference is also stored as
            // the distance at +26.
            c.V0 = c.T1 - c.S0;
            c.A1 = c.V0 >> 31;
            m.WriteU16(c.A2 + 42U, (ushort)c.V0);

            // Bits 1–4 mark negative values among the four Gte results, which are stored as
            // distances at +28 to +34; bit k always pairs with the distance at 26 + 2k.
            if ((int)c.V1 >= 0)
            {
                m.WriteU16(c.A2 + 44U, (ushort)c.V1);
            }
            else
            {
                m.WriteU16(c.A2 + 44U, (ushort)c.V1);
                c.A1 = c.A1 | 0x00000002U;
            }

            if ((int)c.A3 >= 0)
            {
                m.WriteU16(c.A2 + 46U, (ushort)c.A3);
            }
            else
            {
                m.WriteU16(c.A2 + 46U, (ushort)c.A3);
                c.A1 = c.A1 | 0x00000004U;
            }

            if ((int)c.T2 >= 0)
            {
                m.WriteU16(c.A2 + 48U, (ushort)c.T2);
            }
            else
            {
                m.WriteU16(c.A2 + 48U, (ushort)c.T2);
                c.A1 = c.A1 | 0x00000008U;
            }

            if ((int)c.T3 >= 0)
            {
                m.WriteU16(c.A2 + 50U, (ushort)c.T3);
            }
            else
            {
                m.WriteU16(c.A2 + 50U, (ushort)c.T3);
                c.A1 = c.A1 | 0x00000010U;
            }

            // A2+68 is the next entry's +16, so the next entry records the current one as its
            // predecessor before both pointers advance by 36.
            m.WriteU16(c.A2 + 40U, (ushort)c.A1);
            m.WriteU32(c.A2 + 68U, c.T0);
            c.A2 = c.A2 + 36U;
            c.T0 = c.T0 + 36U;
            c.T9 = c.T9 | c.A1;
            c.T7 = c.T7 & c.A1;
            c.T4 = c.T4 + 16U;
            c.T6 = c.T6 + 16U;

            // The loop stops once T0 reaches T5, after A1 entries.
            if (c.T0 == c.T5)
            {
                break;
            }

            // Written at the new A2, this is the previous entry's +20 next link.
            m.WriteU32(c.A2, c.T0);
            Irq.Poll(c, m);
        }

        // The last entry's next link is set to T5 here and is rewired to the head below.
        m.WriteU32(c.A2, c.T0);

        // A nonzero AND means some code bit is set in every vertex, so the routine exits without
        // clipping or emitting records.
        if (c.T7 != 0)
        {
            m.WriteU32(c.A0 + 740U, c.T5);
        }
        else
        {
            // A0+740 becomes the head of the spare-entry list, which starts right after the last
            // vertex.
            m.WriteU32(c.A0 + 740U, c.T5);
            c.T5 = c.T5 - 36U;
            c.V1 = m.ReadU32(c.A0 + 736U);
            c.V0 = c.T0 - 16U;
            // Joining the head and the last entry turns the vertex list into a ring.
            m.WriteU32(c.V1 + 16U, c.T5);
            m.WriteU32(c.T5 + 20U, c.V1);
            // A0+700 is the sentinel ending the spare list. With entries 36 bytes apart, (700 −
            // 232) / 36 = 13 slots come before it, and vertices plus spares share those 13 slots.
            c.T5 = c.A0 + 700U;
            
            while (true)
            {
                // V0 trails T0 by 16, so V0+68 is the following spare's +16 back link; the write
                // after the stop test sets the forward +20 link.
                m.WriteU32(c.V0 + 68U, c.T0);
                c.V0 = c.V0 + 36U;
                c.T0 = c.T0 + 36U;
                
                if (c.T0 == c.T5)
                {
                    break;
                }

                m.WriteU32(c.V0, c.T0);
                Irq.Poll(c, m);
            }

            m.WriteU32(c.V0, c.T0);
            c.V1 = m.ReadU32(c.A0 + 740U);
            // The spare list is closed into a ring through the sentinel at A0+700.
            m.WriteU32(c.V1 + 16U, c.T5);
            m.WriteU32(c.T5 + 20U, c.V1);
            c.T8 = 0x00000000;

            // T8 is the code bit under test, counting up from 0. Each set bit of T9 is cleared as
            // it is handled, and the loop ends with V0 = 1 once none remain.
            while (true)
            {
                if (c.T9 == 0)
                {
                    c.V0 = 1;
                    break;
                }

                c.V0 = 0x00000001U;
                c.T6 = c.V0 << ((int)c.T8 & 31);
                c.V0 = c.T9 & c.T6;

                if (c.V0 == 0)
                {
                    c.T9 = c.T9 - c.V0;
                }
                else
                {
                    // Each pass rebuilds the ring from the head: T3 is the last output entry, T4
                    // the output count, T7 the byte offset of this bit's distance (T8 * 2) and S0
                    // the entry where the walk stops.
                    c.T9 = c.T9 - c.V0;
                    c.A1 = m.ReadU32(c.A0 + 736U);
                    c.T3 = 0x00000000;
                    c.T4 = c.T3;
                    c.T7 = c.T8 << 1;
                    c.S0 = c.A1;

                    while (true)
                    {
                        // Each step looks at the edge from A1 to its successor T5, with V1 and V0
                        // holding their codes masked to this bit.
                        c.T5 = m.ReadU32(c.A1 + 20U);
                        c.V1 = (uint)m.ReadU16(c.A1 + 24U);
                        c.V0 = (uint)m.ReadU16(c.T5 + 24U);
                        c.V1 = c.V1 & c.T6;
                        c.V0 = c.V0 & c.T6;
                        
                        if (c.V1 != 0)
                        {
                            c.V0 = c.V1 ^ c.V0;
                        }
                        else
                        {
                            // A vertex whose bit is clear is kept: it is appended after T3, or
                            // becomes the new head when nothing has been output yet.
                            c.V0 = c.V1 ^ c.V0;
                            m.WriteU32(c.A1 + 16U, c.T3);
                        
                            if (c.T3 != 0)
                            {
                                c.A2 = c.T3 + 20U;
                            }
                            else
                            {
                                c.A2 = c.T3 + 20U;
                                c.A2 = c.A0 + 736U;
                            }

                            m.WriteU32(c.A2, c.A1);
                            c.T3 = c.A1;
                            c.T4 = c.T4 + 1U;
                        }

                        // Differing bits mean the edge crosses. A3 is set to the kept endpoint and
                        // T1 to the dropped one, whichever way the edge runs.
                        if (c.V0 == 0)
                        {
                            c.A3 = c.A1;
                        }
                        else
                        {
                            c.A3 = c.A1;

                            if (c.V1 == 0)
                            {
                                c.T1 = c.T5;
                            }
                            else
                            {
                                c.T1 = c.T5;
                                c.A3 = c.T5;
                                c.T1 = c.A1;
                            }

                            // The crossing ratio is d_in * 4096 / (d_in − d_out), using this bit's
                            // distances. Example: d_in = 3 and d_out = −1 give 12288 / 4 = 3072.
                            c.V0 = c.A3 + c.T7;
                            c.V1 = c.T1 + c.T7;
                            c.V0 = (uint)(short)m.ReadU16(c.V0 + 26U);
                            c.V1 = (uint)(short)m.ReadU16(c.V1 + 26U);
                            c.V1 = c.V0 - c.V1;
                            c.V0 = c.V0 << 12;

                            if (c.V1 != 0)
                            {
                                // This pair follows the MIPS divide: the one overflowing case
                                // gives 0x80000000, and a zero divisor leaves LO and HI unchanged.
                                if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                                {
                                    c.LO = 0x80000000U;
                                    c.HI = 0;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }

                            c.V1 = c.LO;
                            // The new vertex is taken from the head of the spare list at A0+740,
                            // which then advances to its +20 link, and is appended after T3 like a
                            // kept vertex.
                            c.T0 = m.ReadU32(c.A0 + 740U);
                            c.T4 = c.T4 + 1U;
                            c.V0 = m.ReadU32(c.T0 + 20U);
                            c.A2 = c.T3 + 20U;
                            m.WriteU32(c.A0 + 740U, c.V0);
                            // For the ratio 3072, the inside vector gets weight 4096 − 3072 =
                            // 1024.
                            c.V0 = 0x00001000U;
                            m.WriteU32(c.T0 + 16U, c.T3);
                            
                            if (c.T3 != 0)
                            {
                                c.V0 = c.V0 - c.V1;
                            }
                            else
                            {
                                c.V0 = c.V0 - c.V1;
                                c.A2 = c.A0 + 736U;
                            }

                            c.T3 = c.T0;
                            m.WriteU32(c.A2, c.T0);
                            c.A1 = (uint)(short)m.ReadU16(c.A3);
                            c.A2 = (uint)(short)m.ReadU16(c.A3 + 2U);
                            c.A3 = (uint)(short)m.ReadU16(c.A3 + 4U);
                            // Register 8 gets the inside weight before the kept vector goes to
                            // registers 9–11, then the ratio before the dropped vector; the
                            // combined vector is read from registers 25–27.
                            Gte.Write(8, c.V0);
                            Gte.Write(9, c.A1);
                            Gte.Write(10, c.A2);
                            Gte.Write(11, c.A3);
                            Gte.Execute(0x4B90003D);
                            c.A1 = (uint)(short)m.ReadU16(c.T1);
                            c.A2 = (uint)(short)m.ReadU16(c.T1 + 2U);
                            c.A3 = (uint)(short)m.ReadU16(c.T1 + 4U);
                            c.V0 = Gte.ReadControl(31);
                            Gte.Write(8, c.V1);
                            Gte.Write(9, c.A1);
                            Gte.Write(10, c.A2);
                            Gte.Write(11, c.A3);
                            Gte.Execute(0x4BA0003E);
                            c.A1 = Gte.Read(25);
                            c.A2 = Gte.Read(26);
                            c.A3 = Gte.Read(27);

                            // ORing the magnitudes gives one value whose highest set bit is that
                            // of the largest component; it feeds register 30 for the same 19 −
                            // count rescale used on the input vectors.
                            if ((int)c.A1 >= 0)
                            {
                                c.V1 = c.A1;
                            }
                            else
                            {
                                c.V1 = c.A1;
                                c.V1 = 0U - c.A1;
                            }

                            if ((int)c.A2 >= 0)
                            {
                                c.V0 = c.A2;
                            }
                            else
                            {
                                c.V0 = c.A2;
                                c.V0 = 0U - c.A2;
                            }

                            c.V1 = c.V1 | c.V0;

                            if ((int)c.A3 >= 0)
                            {
                                c.V0 = c.A3;
                            }
                            else
                            {
                                c.V0 = c.A3;
                                c.V0 = 0U - c.A3;
                            }

                            c.V1 = c.V1 | c.V0;
                            Gte.Write(30, c.V1);
                            c.V1 = Gte.Read(31);
                            c.V0 = 0x00000013U;
                            c.V1 = c.V0 - c.V1;

                            if ((int)c.V1 < 0)
                            {
                                c.V0 = 0U - c.V1;
                            }
                            else
                            {
                                c.V0 = 0U - c.V1;
                                c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));
                                c.A2 = (uint)((int)c.A2 >> ((int)c.V1 & 31));
                                c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
                                goto L_80094718;
                            }

                            c.A1 = c.A1 << ((int)c.V0 & 31);
                            c.A2 = c.A2 << ((int)c.V0 & 31);
                            c.A3 = c.A3 << ((int)c.V0 & 31);

                            L_80094718:
                            m.WriteU16(c.T0, (ushort)c.A1);
                            m.WriteU16(c.T0 + 2U, (ushort)c.A2);
                            m.WriteU16(c.T0 + 4U, (ushort)c.A3);
                            Gte.LoadWord(0, m.ReadU32(c.T0));
                            Gte.LoadWord(1, m.ReadU32(c.T0 + 4U));
                            Gte.Execute(0x4A180001);
                            m.WriteU32(c.T0 + 8U, Gte.StoreWord(14));
                            Gte.Execute(0x4A4A6012);
                            c.V1 = Gte.Read(9);
                            c.A2 = Gte.Read(10);
                            Gte.Execute(0x4A4C6012);
                            c.T1 = Gte.Read(9);
                            c.T2 = Gte.Read(10);
                            c.V0 = (uint)m.ReadU16(c.A0 + 98U);
                            m.WriteU16(c.T0 + 28U, (ushort)c.V1);
                            c.V0 = c.A3 - c.V0;
                            c.A1 = c.V0 >> 31;

                            if ((int)c.V1 >= 0)
                            {
                                m.WriteU16(c.T0 + 26U, (ushort)c.V0);
                            }
                            else
                            {
                                m.WriteU16(c.T0 + 26U, (ushort)c.V0);
                                c.A1 = c.A1 | 0x00000002U;
                            }

                            if ((int)c.A2 >= 0)
                            {
                                m.WriteU16(c.T0 + 30U, (ushort)c.A2);
                            }
                            else
                            {
                                m.WriteU16(c.T0 + 30U, (ushort)c.A2);
                                c.A1 = c.A1 | 0x00000004U;
                            }

                            if ((int)c.T1 >= 0)
                            {
                                m.WriteU16(c.T0 + 32U, (ushort)c.T1);
                            }
                            else
                            {
                                m.WriteU16(c.T0 + 32U, (ushort)c.T1);
                                c.A1 = c.A1 | 0x00000008U;
                            }

                            if ((int)c.T2 >= 0)
                            {
                                m.WriteU16(c.T0 + 34U, (ushort)c.T2);
                            }
                            else
                            {
                                m.WriteU16(c.T0 + 34U, (ushort)c.T2);
                                c.A1 = c.A1 | 0x00000010U;
                            }

                            m.WriteU16(c.T0 + 24U, (ushort)c.A1);
                        }

                        // The walk ends once it returns to the entry the pass started from.
                        c.A1 = c.T5;

                        if (c.A1 == c.S0)
                        {
                            break;
                        }

                        Irq.Poll(c, m);
                    }

                    // The output ring is closed through the head, and an output of fewer than
                    // three vertices leaves the routine before any records are written.
                    c.A1 = m.ReadU32(c.A0 + 736U);

                    if (c.T3 == 0)
                    {
                        m.WriteU32(c.T3 + 20U, c.A1);
                        goto L_800948F8;
                    }

                    m.WriteU32(c.T3 + 20U, c.A1);
                    c.V0 = (uint)((int)c.T4 < 3 ? 1 : 0);

                    if (c.V0 != 0)
                    {
                        m.WriteU32(c.A1 + 16U, c.T3);
                        goto L_800948F8;
                    }

                    m.WriteU32(c.A1 + 16U, c.T3);
                }

                c.T8 = c.T8 + 1U;
                Irq.Poll(c, m);
            }

            // V1 is the word at A0+160 with bit 27 cleared and T5 the same word with bit 27 set;
            // V1 goes into 20-byte records and T5 into 24-byte records.
            c.V1 = 0xF7FF0000U;
            c.V1 = c.V1 | 0x0000FFFFU;
            c.A2 = m.ReadU32(c.A0 + 104U);
            c.T2 = m.ReadU32(c.A0 + 736U);
            c.V0 = m.ReadU32(c.A0 + 160U);
            c.T3 = c.A2;
            c.A1 = c.A2;
            c.V1 = c.V0 & c.V1;
            c.V0 = 0x08000000U;
            // T2 and A3 start at the head and its successor, and T0 and T1 at the last entry and
            // its predecessor, so records take vertices from both ends of the ring toward the
            // middle.
            c.T0 = m.ReadU32(c.T2 + 16U);
            c.A3 = m.ReadU32(c.T2 + 20U);
            c.T1 = m.ReadU32(c.T0 + 16U);

            // When the head's successor is the last entry, the loop writes no record.
            if (c.A3 == c.T0)
            {
                c.T5 = c.V1 | c.V0;
            }
            else
            {
                c.T5 = c.V1 | c.V0;
                c.T6 = 0x04000000U;
                c.T4 = 0x85000000U;
                c.T4 = c.T4 | 0x00000018U;

                while (true)
                {
                    // When the two fronts are one vertex apart, a final 20-byte record with the +8
                    // words of T2, T0 and A3 is written and the cursor moves 20 bytes.
                    if (c.A3 != c.T1)
                    {
                        c.A2 = c.T3;
                    }
                    else
                    {
                        c.A2 = c.T3;
                        m.WriteU32(c.A1, c.T6);
                        c.V0 = m.ReadU32(c.T2 + 8U);
                        m.WriteU32(c.A1 + 8U, c.V0);
                        c.V0 = m.ReadU32(c.T0 + 8U);
                        m.WriteU32(c.A1 + 12U, c.V0);
                        c.V0 = m.ReadU32(c.A3 + 8U);
                        m.WriteU32(c.A1 + 4U, c.V1);
                        m.WriteU32(c.A1 + 16U, c.V0);
                        c.A1 = c.A1 + 20U;
                        goto L_80094E10;
                    }

                    // Each 24-byte record copies the +8 word of four vertices. Its first word is
                    // its own address plus 0x85000018, so its low three bytes point 24 bytes on,
                    // to the next record.
                    c.V0 = c.A2 + c.T4;
                    m.WriteU32(c.A2, c.V0);
                    c.V0 = m.ReadU32(c.T2 + 8U);
                    c.T3 = c.A2 + 24U;
                    m.WriteU32(c.A2 + 8U, c.V0);
                    c.V0 = m.ReadU32(c.T0 + 8U);
                    c.T2 = c.A3;
                    m.WriteU32(c.A2 + 12U, c.V0);
                    c.V0 = m.ReadU32(c.A3 + 8U);
                    m.WriteU32(c.A2 + 16U, c.V0);
                    c.V0 = m.ReadU32(c.T1 + 8U);
                    c.T0 = c.T1;
                    m.WriteU32(c.A2 + 4U, c.T5);
                    m.WriteU32(c.A2 + 20U, c.V0);
                    // Both fronts step inward, and meeting exactly ends the loop with an even
                    // split.
                    c.A3 = m.ReadU32(c.A3 + 20U);
                    c.T1 = m.ReadU32(c.T0 + 16U);

                    if (c.A3 == c.T0)
                    {
                        break;
                    }

                    c.A1 = c.T3;
                    Irq.Poll(c, m);
                }

                c.A1 = c.T3;
            }

            L_80094E10:
            c.V0 = m.ReadU32(c.A0 + 104U);
            c.V1 = m.ReadU32(c.A0 + 156U);
            m.WriteU32(c.A0 + 104U, c.A1);
            c.V0 = c.V0 << 8;
            c.A0 = m.ReadWordLeft(c.A0, c.V1 + 2U);
            m.WriteWordLeft(c.V1 + 2U, c.V0);
            m.WriteWordLeft(c.A2 + 2U, c.A0);
        }

        // All early exits, including the short-ring exit in the clipping passes, restore S0 and
        // the 8-byte frame here.
        L_800948F8:
        c.S0 = m.ReadU32(c.SP);
        c.SP = c.SP + 8U;
    }

    /// <summary>
    /// Copies three vectors of three signed halfwords from A1 to A0, shifting each component left
    /// by A2 (taken mod 32) and keeping the low 16 bits. The 18-byte source span sets the count, V0
    /// returns the destination start, and A3 ends 18 bytes past it. Example: shift 2 turns 5 into
    /// 20, while 0x4000 becomes 0 after truncation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func47(CpuContext c, IMemory m)
    {
        c.T1 = c.A0;
        c.A3 = c.T1;
        c.T0 = c.A1 + 18U;
        
        while (true)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A1);
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 2U);
            c.A0 = (uint)(short)m.ReadU16(c.A1 + 4U);
            c.V0 = c.V0 << ((int)c.A2 & 31);
            m.WriteU16(c.A3, (ushort)c.V0);
            c.V1 = c.V1 << ((int)c.A2 & 31);
            m.WriteU16(c.A3 + 2U, (ushort)c.V1);
            c.A0 = c.A0 << ((int)c.A2 & 31);
            m.WriteU16(c.A3 + 4U, (ushort)c.A0);
            c.A1 = c.A1 + 6U;
            
            if (c.A1 == c.T0)
            {
                break;
            }
            
            c.A3 = c.A3 + 6U;
            Irq.Poll(c, m);
        }

        c.A3 = c.A3 + 6U;
        c.V0 = c.T1;
    }

    /// <summary>
    /// Forms the dot product of three signed halfwords at A1 with three 32-bit words at A0 as a
    /// 64-bit sum held in V0:A2. It returns bits 12–43 of that sum in V0, which is the sum shifted
    /// right by 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func48(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)m.ReadU16(c.A1);
        c.T0 = m.ReadU32(c.A0);
        long product1 = (long)(int)c.V0 * (long)(int)c.T0;
        c.LO = (uint)product1;
        c.HI = (uint)(product1 >> 32);
        c.A3 = (uint)(short)m.ReadU16(c.A1 + 2U);
        c.V1 = m.ReadU32(c.A0 + 4U);
        c.A2 = c.LO;
        c.V0 = c.HI;
        long product2 = (long)(int)c.A3 * (long)(int)c.V1;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.A1 = (uint)(short)m.ReadU16(c.A1 + 4U);
        c.V1 = m.ReadU32(c.A0 + 8U);
        c.A3 = c.LO;
        c.A0 = c.HI;
        c.A2 = c.A2 + c.A3;
        c.V0 = c.V0 + c.A0;
        long product3 = (long)(int)c.A1 * (long)(int)c.V1;
        c.LO = (uint)product3;
        c.HI = (uint)(product3 >> 32);
        // A sum smaller than its addend means the unsigned low word wrapped, so one is carried
        // into the high word.
        c.V1 = (uint)(c.A2 < c.A3 ? 1 : 0);
        c.V0 = c.V0 + c.V1;
        c.A3 = c.LO;
        c.A0 = c.HI;
        c.A2 = c.A2 + c.A3;
        c.V0 = c.V0 + c.A0;
        c.V1 = (uint)(c.A2 < c.A3 ? 1 : 0);
        c.V0 = c.V0 + c.V1;
        // Example: halfword 4096 times word 5 gives 20480 with a zero high word, and (0 << 20) |
        // (20480 >> 12) = 5.
        c.V0 = c.V0 << 20;
        c.A2 = c.A2 >> 12;
        c.V0 = c.V0 | c.A2;
    }

    /// <summary>
    /// Rescales A0 and A1 by one shared arithmetic shift, truncates both to signed 16 bits, calls
    /// the routine at 0x80082E14 through the Dispatcher, and returns its V0 sign-extended from 16
    /// bits. RA is saved in a 24-byte frame because the call setup overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func49(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x00000018U;
        m.WriteU32(c.SP + 0x00000010U, c.RA);
        // XOR with the sign mask gives x for non-negative values and −x − 1 for negative ones; the
        // two results are ORed before going to register 30.
        c.V0 = (uint)((int)c.A1 >> 31);
        c.V1 = c.A1 ^ c.V0;
        c.V0 = (uint)((int)c.A0 >> 31);
        c.V0 = c.A0 ^ c.V0;
        c.V1 = c.V1 | c.V0;
        Gte.Write(30, c.V1);
        c.V1 = Gte.Read(31);
        // The shift is 18 − count from register 31, and only a positive shift is applied, so small
        // inputs are never scaled up. Example: a count of 14 gives 4, and both values are divided
        // by 16, which keeps their ratio.
        c.V0 = 0x00000012U;
        c.V1 = c.V0 - c.V1;

        if ((int)c.V1 > 0)
        {
            c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));
            c.A0 = (uint)((int)c.A0 >> ((int)c.V1 & 31));
        }

        // The shift pair keeps the low 16 bits as a signed value and discards any higher bits
        // still set.
        c.A0 = c.A0 << 16;
        c.A1 = c.A1 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (uint)((int)c.A1 >> 16);
        // RA is loaded with the fixed return address the dispatched routine returns to.
        c.RA = 0x80081B48;
        Dispatcher.Call(c, m, 0x80082E14);
        c.V0 = c.V0 << 16;
        c.RA = m.ReadU32(c.SP + 0x00000010U);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.SP = c.SP + 0x00000018U;
    }
}
