/*
 * Copies a 0x68-byte block from the second argument to a fixed base and runs four helper calls on
 * it and on a stack buffer. Then, unless the fourth argument is nonzero, it walks eight groups of
 * fixed-size records that follow an 8-byte entry table in the third argument. Each record names
 * three or four table entries by 12-bit indices. The entries go through the GTE, and the results
 * land in one of two halves of the record, picked by a global word that is flipped once per call.
 * Records that pass the sign tests are spliced into a list whose head comes from the first
 * argument, kept at base+0x64, with the table address at base+0x70. Finally a call to 0x800196BC
 * is made when three global bytes allow it, and every saved register is restored.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Arguments arrive in A0-A3: the list head base, the source of the copied block, the
        /// record data and a skip flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80018D1C(CpuContext c, IMemory m)
        {
        // Allocate stack frame (0x50)
        c.SP -= 0x50;

        // Store callee-saved registers
        m.WriteU32(c.SP + 0x30, c.S0);
        // The arguments are moved into S registers so they survive the helper calls below, which
        // by the MIPS convention may overwrite A0-A3.
        c.S0 = c.A0;

        m.WriteU32(c.SP + 0x40, c.S4);
        c.S4 = c.A1;

        m.WriteU32(c.SP + 0x38, c.S2);
        c.S2 = c.A2;

        m.WriteU32(c.SP + 0x34, c.S1);
        c.S1 = c.A3;

        m.WriteU32(c.SP + 0x3C, c.S3);
        // S3 holds the fixed base. It is the copy destination, the argument to the helpers, and
        // the store for the head base (+0x64) and the table address (+0x70).
        c.S3 = 0x1F800000;

        // Copy 16 bytes at a time
        c.V1 = c.S3;
        // The source runs from A1+8 up to, but not including, A1+0x68. That is 0x60 bytes, so the
        // loop makes six 16-byte passes while V1 tracks the destination.
        c.V0 = c.S4 + 0x8;
        c.A0 = c.S4 + 0x68;

        m.WriteU32(c.SP + 0x4C, c.RA);

        m.WriteU32(c.SP + 0x48, c.S6);

        m.WriteU32(c.SP + 0x44, c.S5);

        while (true)
        {
            // All four words are read before any is written, so each chunk moves as a unit. S5 and
            // S6 serve as scratch, which is why they were saved above.
            c.S5 = m.ReadU32(c.V0 + 0);
            c.S6 = m.ReadU32(c.V0 + 4);
            c.T8 = m.ReadU32(c.V0 + 8);
            c.T9 = m.ReadU32(c.V0 + 12);

            m.WriteU32(c.V1 + 0, c.S5);
            m.WriteU32(c.V1 + 4, c.S6);
            m.WriteU32(c.V1 + 8, c.T8);
            m.WriteU32(c.V1 + 12, c.T9);

            c.V0 += 0x10;
            // The exit test comes before V1 advances, so after the loop V1 still points at the
            // last chunk written (base+0x50) and needs the extra step below.
            if (c.V0 == c.A0)
                break;

            c.V1 += 0x10;
            // Polls for interrupts between passes, but not after the last pass.
            Irq.Poll(c, m);
        }

        // Copy last 8 bytes
        c.V1 += 0x10;
        // SP+0x10 is a stack buffer for the helpers; its room ends where the saved registers start
        // at SP+0x30.
        c.A0 = c.SP + 0x10;

        // V0 now equals A1+0x68, and these two words go to base+0x60. The whole copy is 0x68
        // bytes.
        c.S5 = m.ReadU32(c.V0 + 0);
        c.S6 = m.ReadU32(c.V0 + 4);

        m.WriteU32(c.V1 + 0, c.S5);
        m.WriteU32(c.V1 + 4, c.S6);

        c.RA = 0x80018DA4;
        // The first helper gets only the stack buffer.
        Dispatcher.Call(c, m, 0x8007AF60);

        c.A0 = c.SP + 0x10;
        // The second helper gets the same buffer plus the constant 0x800.
        c.A1 = 0x800;

        c.RA = 0x80018DB0;
        Dispatcher.Call(c, m, 0x8007B14C);

        c.A0 = c.S3;
        // The third helper gets the fixed base first and the buffer second.
        c.A1 = c.SP + 0x10;

        c.RA = 0x80018DBC;
        Dispatcher.Call(c, m, 0x8007B008);

        c.A0 = c.S3;

        c.RA = 0x80018DC4;
        // The fourth helper gets the fixed base alone. S registers survive all four calls, so
        // S0-S4 still hold the arguments afterwards.
        Dispatcher.Call(c, m, 0x80018CE8);

        // A nonzero fourth argument skips all eight record groups. Both branches store the first
        // argument at base+0x64, replacing the word the block copy put there, because the record
        // loops and the final call read it back from that slot.
        if (c.S1 != 0)
        {
            m.WriteU32(c.S3 + 0x64, c.S0);
        }
        else
        {
            m.WriteU32(c.S3 + 0x64, c.S0);

            // The word at +0xC counts the 8-byte table entries starting at +0x20, and the first
            // record follows them. For example, a count of 10 puts the first record at +0x20+80 =
            // +0x70.
            c.V0 = m.ReadU32(c.S2 + 0xC);

            c.V1 = c.S2 + 0x20;

            // Every record loop reads the table address back from base+0x70 once per record.
            m.WriteU32(c.S3 + 0x70, c.V1);

            c.V0 = unchecked(c.V0 << 3);
            c.A0 = c.V1 + c.V0;

            c.V1 = 0x80030000;
            c.V0 = m.ReadU32(c.V1 - 0xACC);

            c.T2 = c.A0;
            // The global word is flipped with xor 1 and stored back, so successive calls
            // alternate. Every group then uses this new value to pick a record half.
            c.A0 = c.V0 ^ 1;

            m.WriteU32(c.V1 - 0xACC, c.A0);
            c.T3 = 0x1F800000;

            c.V1 = m.ReadU16(c.S2 + 0x10);
            // T6 is the list head base, which is the first argument stored just above.
            c.T6 = m.ReadU32(c.T3 + 0x64);

            // Group 1 takes its count from +0x10, and its records are count*3*16 = 0x30 bytes
            // each. A count of 4 ends the group 0xC0 bytes past its start.
            c.V0 = unchecked(c.V1 << 1);
            c.V0 = (uint)unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 4);
            // With a zero count the end equals the start and the loop is skipped, so the next
            // group begins at the same address.
            if (c.V1 == 0)
            {
                c.T7 = c.T2 + c.V0;
            }
            else
            {
                c.T7 = c.T2 + c.V0;

                // T5 = toggle*20 + 8, which gives 8 for toggle 0 and 28 for toggle 1. A record is
                // an 8-byte header plus two 20-byte halves (8+40 = 0x30), so only toggle values 0
                // and 1 stay inside it.
                c.V0 = unchecked(c.A0 << 2);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 2);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                // T4 masks bit 31 and bit 15, the top bits of the two 16-bit halves of a result
                // word.
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    // Header word 0 carries two 12-bit indices, in bits 0-11 and bits 12-23. Word
                    // 1 carries a third index in bits 12-23.
                    c.T1 = m.ReadU32(c.T2 + 0x0);
                    c.A1 = m.ReadU32(c.T3 + 0x70);
                    c.V0 = m.ReadU32(c.T2 + 0x4);

                    // Bits 0-11 times 8 give the byte offset of a table entry. For example, word 0
                    // = 0x00305007 gives index 7 and offset 0x38.
                    c.A0 = c.T1 & 0xFFF;
                    c.A0 = unchecked(c.A0 << 3);
                    c.A0 = (uint)unchecked(c.A1 + c.A0);

                    // An arithmetic shift by 9 followed by the 0x7FF8 mask yields bits 12-23
                    // already multiplied by 8. For 0x00305007 that is index 0x305 and offset
                    // 0x1828, and the mask removes any sign fill from the shift.
                    c.V1 = unchecked((uint)((int)c.T1 >> 9));
                    c.V1 = c.V1 & 0x7FF8;
                    c.V1 = (uint)unchecked(c.A1 + c.V1);

                    c.V0 = unchecked((uint)((int)c.V0 >> 9));
                    c.V0 = c.V0 & 0x7FF8;
                    c.A1 = (uint)unchecked(c.A1 + c.V0);

                    // Each entry is two words, and the three entries fill GTE data registers 0-5
                    // in pairs before command 0x4A280030 runs.
                    Gte.LoadWord(0, m.ReadU32(c.A0));
                    Gte.LoadWord(1, m.ReadU32(c.A0 + 0x4));

                    Gte.LoadWord(2, m.ReadU32(c.V1));
                    Gte.LoadWord(3, m.ReadU32(c.V1 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.A1));
                    Gte.LoadWord(5, m.ReadU32(c.A1 + 0x4));

                    Gte.Execute(0x4A280030);

                    // A1 is the record half chosen by the toggle, and this record's results are
                    // stored there.
                    c.A1 = c.T2 + c.T5;
                    // Control register 31 is read right after the command, and a set sign bit
                    // drops the record.
                    c.V1 = Gte.ReadControl(31);

                    // The three result words come from data registers 12, 13 and 14.
                    c.V0 = Gte.Read(12);
                    c.A2 = c.V0;

                    c.V0 = Gte.Read(13);
                    c.A3 = c.V0;

                    c.V0 = Gte.Read(14);
                    c.T0 = c.V0;

                    c.V0 = c.A2 & c.A3;
                    // When control 31 is negative, the AND is still formed but nothing is stored
                    // and the record is not linked.
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V0 & c.T0;
                    }
                    else
                    {
                        c.V0 = c.V0 & c.T0;
                        // A nonzero masked AND means all three results have bit 15 set, or all
                        // three have bit 31 set. The record is kept only when the masked AND is
                        // zero.
                        c.V0 = c.V0 & c.T4;

                        if (c.V0 == 0)
                        {
                            // Header word 0 chooses the list head: T6 when word 0 is zero or
                            // negative, and T6+4 when it is positive.
                            if ((int)c.T1 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 4;
                            }

                            c.V0 = unchecked(c.A1 << 8);
                            // Group 1 stores its three results 4 bytes apart, at +8, +0xC and
                            // +0x10 of the half.
                            m.WriteU32(c.A1 + 0x8, c.A2);

                            m.WriteU32(c.A1 + 0xC, c.A3);

                            m.WriteU32(c.A1 + 0x10, c.T0);
                            // The left-word read at head+2 and the two left-word writes splice the
                            // half into the list. The head receives A1 shifted up 8 bits, and the
                            // half receives what the head held.
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.A1 + 0x2, c.V1);
                        }
                    }

                    // Advances one record. The loop stops exactly at T7 because the end was
                    // computed as count times this stride.
                    c.T2 = c.T2 + 0x30;
                    if (c.T2 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            // The end of group 1 is where group 2 begins, and T1 carries it forward.
            c.A0 = c.T2;
            c.T1 = c.A0;

            c.A0 = 0x80030000;
            c.T3 = 0x1F800000;

            c.V1 = m.ReadU16(c.S2 + 0x12);

            // The toggle word is re-read already flipped, so every group picks the same half.
            c.A0 = m.ReadU32(c.A0 - 0xACC);
            c.T6 = m.ReadU32(c.T3 + 0x64);

            // Group 2 takes its count from +0x12, and its records are (count*8 - count)*8 =
            // count*0x38 bytes.
            c.V0 = unchecked(c.V1 << 3);
            c.V0 = unchecked(c.V0 - c.V1);

            c.V0 = unchecked(c.V0 << 3);
            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = toggle*24 + 8, and 8 + 2*24 = 0x38 matches the stride.
                c.V0 = unchecked(c.A0 << 1);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 3);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    // Group 2 records carry four indices: bits 0-11 and bits 12-23 of each of the
                    // two header words.
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A2 = m.ReadU32(c.T3 + 0x70);
                    c.V0 = m.ReadU32(c.T1 + 0x4);

                    c.A1 = c.T2 & 0xFFF;
                    c.A1 = unchecked(c.A1 << 3);
                    c.A1 = (uint)unchecked(c.A2 + c.A1);

                    c.A0 = unchecked((uint)((int)c.T2 >> 9));
                    c.A0 = c.A0 & 0x7FF8;
                    c.A0 = (uint)unchecked(c.A2 + c.A0);

                    c.V1 = unchecked((uint)((int)c.V0 >> 9));
                    c.V1 = c.V1 & 0x7FF8;
                    c.V1 = (uint)unchecked(c.A2 + c.V1);

                    // The fourth index comes from the low 12 bits of header word 1.
                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = unchecked(c.V0 << 3);
                    c.A2 = (uint)unchecked(c.A2 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A1));
                    Gte.LoadWord(1, m.ReadU32(c.A1 + 0x4));

                    Gte.LoadWord(2, m.ReadU32(c.A0));
                    Gte.LoadWord(3, m.ReadU32(c.A0 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.V1));
                    Gte.LoadWord(5, m.ReadU32(c.V1 + 0x4));

                    Gte.Execute(0x4A280030);

                    c.T0 = c.T1 + c.T5;
                    // A3 keeps control 31 from the first command so it can be OR-ed with the value
                    // read after the second command.
                    c.A3 = Gte.ReadControl(31);

                    // The fourth entry loads into registers 0-1 before the first results are read,
                    // and those results are read before command 0x4A180001 runs.
                    Gte.LoadWord(0, m.ReadU32(c.A2));
                    Gte.LoadWord(1, m.ReadU32(c.A2 + 0x4));

                    c.V1 = Gte.Read(12);
                    c.A0 = Gte.Read(13);

                    c.A1 = Gte.Read(14);

                    Gte.Execute(0x4A180001);

                    // A2 collects the AND of the result words, and the fourth result is AND-ed in
                    // below.
                    c.V0 = c.V1 & c.A0;
                    c.A2 = c.V0 & c.A1;

                    // These three stores come before the sign tests, so they are written even for
                    // records that are dropped.
                    m.WriteU32(c.T0 + 0x8, c.V1);
                    m.WriteU32(c.T0 + 0xC, c.A0);

                    m.WriteU32(c.T0 + 0x14, c.A1);

                    c.V0 = Gte.ReadControl(31);

                    // Register 14 now holds the fourth result.
                    c.V1 = Gte.Read(14);
                    c.A3 = c.A3 | c.V0;

                    // The record is dropped if either command left control 31 negative.
                    if ((int)c.A3 < 0)
                    {
                        c.A2 = c.A2 & c.V1;
                    }
                    else
                    {
                        c.A2 = c.A2 & c.V1;
                        c.V0 = c.A2 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 4;
                            }

                            // The fourth result goes at +0x10, between the second (+0xC) and third
                            // (+0x14), and only for records that are kept.
                            m.WriteU32(c.T0 + 0x10, c.V1);
                            c.V0 = unchecked(c.T0 << 8);

                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.T0 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x38 bytes to the next group 2 record.
                    c.T1 = c.T1 + 0x38;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.T1;

            c.V0 = 0x80030000;
            c.A0 = m.ReadU32(c.V0 - 0xACC);

            c.T3 = 0x1F800000;
            // Group 3 takes its count from +0x14, and its records are count<<6 = 0x40 bytes, with
            // three indices each.
            c.V1 = m.ReadU16(c.S2 + 0x14);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 6);

            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = toggle*28 + 8, and 8 + 2*28 = 0x40 matches the stride.
                c.V0 = unchecked(c.A0 << 3);
                c.V0 = unchecked(c.V0 - c.A0);

                c.V0 = unchecked(c.V0 << 2);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A1 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T1 + 0x4);
                    c.A0 = c.T2 & 0xFFF;

                    c.A0 = unchecked(c.A0 << 3);
                    c.A0 = (uint)unchecked(c.A1 + c.A0);

                    c.V1 = unchecked((uint)((int)c.T2 >> 9));
                    c.V1 = c.V1 & 0x7FF8;

                    c.V1 = (uint)unchecked(c.A1 + c.V1);
                    c.V0 = unchecked((uint)((int)c.V0 >> 9));

                    c.V0 = c.V0 & 0x7FF8;
                    c.A1 = (uint)unchecked(c.A1 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A0));
                    Gte.LoadWord(1, m.ReadU32(c.A0 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.V1));
                    Gte.LoadWord(3, m.ReadU32(c.V1 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.A1));
                    Gte.LoadWord(5, m.ReadU32(c.A1 + 0x4));

                    Gte.Execute(0x4A280030);
                    c.A1 = c.T1 + c.T5;

                    c.V1 = Gte.ReadControl(31);
                    c.V0 = Gte.Read(12);

                    c.A2 = c.V0;
                    c.V0 = Gte.Read(13);
                    c.A3 = c.V0;

                    c.V0 = Gte.Read(14);
                    c.T0 = c.V0;

                    c.V0 = c.A2 & c.A3;
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V0 & c.T0;
                    }
                    else
                    {
                        c.V0 = c.V0 & c.T0;
                        c.V0 = c.V0 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 4;
                            }

                            c.V0 = unchecked(c.A1 << 8);
                            // Group 3 stores its results 8 bytes apart, at +8, +0x10 and +0x18.
                            m.WriteU32(c.A1 + 0x8, c.A2);

                            m.WriteU32(c.A1 + 0x10, c.A3);

                            m.WriteU32(c.A1 + 0x18, c.T0);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.A1 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x40 bytes to the next group 3 record.
                    c.T1 = c.T1 + 0x40;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.T1;

            c.A0 = 0x80030000;
            c.T3 = 0x1F800000;

            // Group 4 takes its count from +0x16, and its records are count*5*16 = 0x50 bytes,
            // with four indices as in group 2.
            c.V1 = m.ReadU16(c.S2 + 0x16);
            c.A0 = m.ReadU32(c.A0 - 0xACC);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 2);

            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 4);

            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = toggle*36 + 8, and 8 + 2*36 = 0x50 matches the stride.
                c.V0 = unchecked(c.A0 << 3);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 2);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A2 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T1 + 0x4);
                    c.A1 = c.T2 & 0xFFF;

                    c.A1 = unchecked(c.A1 << 3);
                    c.A1 = (uint)unchecked(c.A2 + c.A1);

                    c.A0 = unchecked((uint)((int)c.T2 >> 9));
                    c.A0 = c.A0 & 0x7FF8;

                    c.A0 = (uint)unchecked(c.A2 + c.A0);
                    c.V1 = unchecked((uint)((int)c.V0 >> 9));

                    c.V1 = c.V1 & 0x7FF8;
                    c.V1 = (uint)unchecked(c.A2 + c.V1);

                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = unchecked(c.V0 << 3);

                    c.A2 = (uint)unchecked(c.A2 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A1));
                    Gte.LoadWord(1, m.ReadU32(c.A1 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.A0));
                    Gte.LoadWord(3, m.ReadU32(c.A0 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.V1));
                    Gte.LoadWord(5, m.ReadU32(c.V1 + 0x4));

                    Gte.Execute(0x4A280030);

                    c.T0 = c.T1 + c.T5;
                    c.A3 = Gte.ReadControl(31);

                    Gte.LoadWord(0, m.ReadU32(c.A2));
                    Gte.LoadWord(1, m.ReadU32(c.A2 + 0x4));

                    c.V1 = Gte.Read(12);
                    c.A0 = Gte.Read(13);

                    c.A1 = Gte.Read(14);

                    Gte.Execute(0x4A180001);

                    c.V0 = c.V1 & c.A0;
                    c.A2 = c.V0 & c.A1;

                    // Results one, two and three go to +8, +0x10 and +0x20 whatever the tests say.
                    // The fourth goes to +0x18 below, for kept records only.
                    m.WriteU32(c.T0 + 0x8, c.V1);

                    m.WriteU32(c.T0 + 0x10, c.A0);
                    m.WriteU32(c.T0 + 0x20, c.A1);

                    c.V0 = Gte.ReadControl(31);

                    c.V1 = Gte.Read(14);
                    c.A3 = c.A3 | c.V0;

                    if ((int)c.A3 < 0)
                    {
                        c.A2 = c.A2 & c.V1;
                    }
                    else
                    {
                        c.A2 = c.A2 & c.V1;
                        c.V0 = c.A2 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 0x4;
                            }

                            m.WriteU32(c.T0 + 0x18, c.V1);

                            c.V0 = unchecked(c.T0 << 8);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.T0 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x50 bytes to the next group 4 record.
                    c.T1 = c.T1 + 0x50;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.T1;

            c.V0 = 0x80030000;
            c.A0 = m.ReadU32(c.V0 - 0xACC);

            c.T3 = 0x1F800000;
            // Group 5 takes its count from +0x18, and its records are count*9*8 = 0x48 bytes, with
            // three indices each.
            c.V1 = m.ReadU16(c.S2 + 0x18);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 3);

            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 3);

            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = toggle*32 + 8, which is 40 for toggle 1, and 8 + 2*32 = 0x48 matches the
                // stride.
                c.V0 = unchecked(c.A0 << 5);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A1 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T1 + 0x4);
                    c.A0 = c.T2 & 0xFFF;

                    c.A0 = unchecked(c.A0 << 3);
                    c.A0 = (uint)unchecked(c.A1 + c.A0);

                    c.V1 = unchecked((uint)((int)c.T2 >> 9));
                    c.V1 = c.V1 & 0x7FF8;

                    c.V1 = (uint)unchecked(c.A1 + c.V1);
                    c.V0 = unchecked((uint)((int)c.V0 >> 9));

                    c.V0 = c.V0 & 0x7FF8;
                    c.A1 = (uint)unchecked(c.A1 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A0));
                    Gte.LoadWord(1, m.ReadU32(c.A0 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.V1));
                    Gte.LoadWord(3, m.ReadU32(c.V1 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.A1));
                    Gte.LoadWord(5, m.ReadU32(c.A1 + 0x4));

                    Gte.Execute(0x4A280030);
                    c.A1 = c.T1 + c.T5;

                    c.V1 = Gte.ReadControl(31);
                    c.V0 = Gte.Read(12);

                    c.A2 = c.V0;
                    c.V0 = Gte.Read(13);
                    c.A3 = c.V0;

                    c.V0 = Gte.Read(14);
                    c.T0 = c.V0;

                    c.V0 = c.A2 & c.A3;
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V0 & c.T0;
                    }
                    else
                    {
                        c.V0 = c.V0 & c.T0;
                        c.V0 = c.V0 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 4;
                            }

                            c.V0 = unchecked(c.A1 << 8);
                            // Group 5 uses the same 8-byte spacing as group 3: +8, +0x10 and
                            // +0x18.
                            m.WriteU32(c.A1 + 0x8, c.A2);

                            m.WriteU32(c.A1 + 0x10, c.A3);

                            m.WriteU32(c.A1 + 0x18, c.T0);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.A1 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x48 bytes to the next group 5 record.
                    c.T1 = c.T1 + 0x48;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.T1;

            c.A0 = 0x80030000;
            c.T3 = 0x1F800000;

            // Group 6 takes its count from +0x1A, and its records are ((count*3)*4 - count)*8 =
            // count*0x58 bytes, with four indices each.
            c.V1 = m.ReadU16(c.S2 + 0x1A);
            c.A0 = m.ReadU32(c.A0 - 0xACC);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 1);

            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 2);

            c.V0 = (uint)unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 3);

            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = toggle*40 + 8, and 8 + 2*40 = 0x58 matches the stride.
                c.V0 = unchecked(c.A0 << 2);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 3);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A2 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T1 + 0x4);
                    c.A1 = c.T2 & 0xFFF;

                    c.A1 = unchecked(c.A1 << 3);
                    c.A1 = (uint)unchecked(c.A2 + c.A1);

                    c.A0 = unchecked((uint)((int)c.T2 >> 9));
                    c.A0 = c.A0 & 0x7FF8;

                    c.A0 = (uint)unchecked(c.A2 + c.A0);
                    c.V1 = unchecked((uint)((int)c.V0 >> 9));

                    c.V1 = c.V1 & 0x7FF8;
                    c.V1 = (uint)unchecked(c.A2 + c.V1);

                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = unchecked(c.V0 << 3);

                    c.A2 = (uint)unchecked(c.A2 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A1));
                    Gte.LoadWord(1, m.ReadU32(c.A1 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.A0));
                    Gte.LoadWord(3, m.ReadU32(c.A0 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.V1));
                    Gte.LoadWord(5, m.ReadU32(c.V1 + 0x4));

                    Gte.Execute(0x4A280030);

                    c.T0 = c.T1 + c.T5;
                    c.A3 = Gte.ReadControl(31);

                    Gte.LoadWord(0, m.ReadU32(c.A2));
                    Gte.LoadWord(1, m.ReadU32(c.A2 + 0x4));

                    c.V1 = Gte.Read(12);
                    c.A0 = Gte.Read(13);

                    c.A1 = Gte.Read(14);

                    Gte.Execute(0x4A180001);

                    c.V0 = c.V1 & c.A0;
                    c.A2 = c.V0 & c.A1;

                    // Group 6 uses the layout of group 4: +8, +0x10 and +0x20 always, and +0x18
                    // only when the record is kept.
                    m.WriteU32(c.T0 + 0x8, c.V1);

                    m.WriteU32(c.T0 + 0x10, c.A0);
                    m.WriteU32(c.T0 + 0x20, c.A1);
                    c.V0 = Gte.ReadControl(31);

                    c.V1 = Gte.Read(14);
                    c.A3 = c.A3 | c.V0;

                    if ((int)c.A3 < 0)
                    {
                        c.A2 = c.A2 & c.V1;
                    }
                    else
                    {
                        c.A2 = c.A2 & c.V1;
                        c.V0 = c.A2 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 0x4;
                            }

                            m.WriteU32(c.T0 + 0x18, c.V1);
                            c.V0 = unchecked(c.T0 << 8);

                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);
                            m.WriteWordLeft(c.A0 + 0x2, c.V0);

                            m.WriteWordLeft(c.T0 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x58 bytes to the next group 6 record.
                    c.T1 = c.T1 + 0x58;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            // In group 7, T2 is the record cursor and T1 holds header word 0, the reverse of
            // groups 2 to 6.
            c.A0 = c.T1;
            c.T2 = c.A0;

            c.V0 = 0x80030000;
            c.A0 = m.ReadU32(c.V0 - 0xACC);

            c.T3 = 0x1F800000;
            // Group 7 takes its count from +0x1C. It has the same 0x58 record size and 40-byte
            // halves as group 6, but only three indices.
            c.V1 = m.ReadU16(c.S2 + 0x1C);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 1);

            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 2);

            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 3);

            if (c.V1 == 0)
            {
                c.T7 = c.T2 + c.V0;
            }
            else
            {
                c.T7 = c.T2 + c.V0;

                c.V0 = unchecked(c.A0 << 2);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 3);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T1 = m.ReadU32(c.T2 + 0x0);
                    c.A1 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T2 + 0x4);
                    c.A0 = c.T1 & 0xFFF;

                    c.A0 = unchecked(c.A0 << 3);
                    c.A0 = (uint)unchecked(c.A1 + c.A0);

                    c.V1 = unchecked((uint)((int)c.T1 >> 9));
                    c.V1 = c.V1 & 0x7FF8;

                    c.V1 = (uint)unchecked(c.A1 + c.V1);
                    c.V0 = unchecked((uint)((int)c.V0 >> 9));

                    c.V0 = c.V0 & 0x7FF8;
                    c.A1 = (uint)unchecked(c.A1 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A0));
                    Gte.LoadWord(1, m.ReadU32(c.A0 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.V1));
                    Gte.LoadWord(3, m.ReadU32(c.V1 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.A1));
                    Gte.LoadWord(5, m.ReadU32(c.A1 + 0x4));

                    Gte.Execute(0x4A280030);
                    c.A1 = c.T2 + c.T5;

                    c.V1 = Gte.ReadControl(31);
                    c.V0 = Gte.Read(12);

                    c.A2 = c.V0;
                    c.V0 = Gte.Read(13);
                    c.A3 = c.V0;

                    c.V0 = Gte.Read(14);
                    c.T0 = c.V0;

                    c.V0 = c.A2 & c.A3;
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V0 & c.T0;
                    }
                    else
                    {
                        c.V0 = c.V0 & c.T0;
                        c.V0 = c.V0 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T1 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 4;
                            }

                            c.V0 = unchecked(c.A1 << 8);
                            // Group 7 stores its three results 12 bytes apart, at +8, +0x14 and
                            // +0x20.
                            m.WriteU32(c.A1 + 0x8, c.A2);

                            m.WriteU32(c.A1 + 0x14, c.A3);

                            m.WriteU32(c.A1 + 0x20, c.T0);
                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);

                            m.WriteWordLeft(c.A0 + 0x2, c.V0);
                            m.WriteWordLeft(c.A1 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x58 bytes to the next group 7 record.
                    c.T2 = c.T2 + 0x58;
                    if (c.T2 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }

            c.A0 = c.T2;
            c.T1 = c.A0;

            c.A0 = 0x80030000;
            c.T3 = 0x1F800000;

            // Group 8 takes its count from +0x1E, and its records are (count*8 - count)*16 = 0x70
            // bytes, with four indices each.
            c.V1 = m.ReadU16(c.S2 + 0x1E);
            c.A0 = m.ReadU32(c.A0 - 0xACC);

            c.T6 = m.ReadU32(c.T3 + 0x64);
            c.V0 = unchecked(c.V1 << 3);

            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 4);

            if (c.V1 == 0)
            {
                c.T7 = c.T1 + c.V0;
            }
            else
            {
                c.T7 = c.T1 + c.V0;

                // T5 = ((toggle*3)*4 + toggle)*4 + 8 = toggle*52 + 8, and 8 + 2*52 = 0x70 matches
                // the stride.
                c.V0 = unchecked(c.A0 << 1);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.A0);

                c.V0 = unchecked(c.V0 << 2);
                c.T5 = c.V0 + 0x8;

                c.T4 = 0x80000000;
                c.T4 = c.T4 | 0x8000;

                while (true)
                {
                    c.T2 = m.ReadU32(c.T1 + 0x0);
                    c.A2 = m.ReadU32(c.T3 + 0x70);

                    c.V0 = m.ReadU32(c.T1 + 0x4);
                    c.A1 = c.T2 & 0xFFF;

                    c.A1 = unchecked(c.A1 << 3);
                    c.A1 = (uint)unchecked(c.A2 + c.A1);

                    c.A0 = unchecked((uint)((int)c.T2 >> 9));
                    c.A0 = c.A0 & 0x7FF8;

                    c.A0 = (uint)unchecked(c.A2 + c.A0);
                    c.V1 = unchecked((uint)((int)c.V0 >> 9));

                    c.V1 = c.V1 & 0x7FF8;
                    c.V1 = (uint)unchecked(c.A2 + c.V1);

                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = unchecked(c.V0 << 3);

                    c.A2 = (uint)unchecked(c.A2 + c.V0);

                    Gte.LoadWord(0, m.ReadU32(c.A1));
                    Gte.LoadWord(1, m.ReadU32(c.A1 + 0x4));
                    Gte.LoadWord(2, m.ReadU32(c.A0));
                    Gte.LoadWord(3, m.ReadU32(c.A0 + 0x4));

                    Gte.LoadWord(4, m.ReadU32(c.V1));
                    Gte.LoadWord(5, m.ReadU32(c.V1 + 0x4));

                    Gte.Execute(0x4A280030);

                    c.T0 = c.T1 + c.T5;
                    c.A3 = Gte.ReadControl(31);

                    Gte.LoadWord(0, m.ReadU32(c.A2));
                    Gte.LoadWord(1, m.ReadU32(c.A2 + 0x4));

                    c.V1 = Gte.Read(12);
                    c.A0 = Gte.Read(13);

                    c.A1 = Gte.Read(14);
                    Gte.Execute(0x4A180001);

                    c.V0 = c.V1 & c.A0;
                    c.A2 = c.V0 & c.A1;

                    // Group 8 stores at +8, +0x14 and +0x2C always, and puts the fourth result at
                    // +0x20 only when the record is kept.
                    m.WriteU32(c.T0 + 0x8, c.V1);

                    m.WriteU32(c.T0 + 0x14, c.A0);
                    m.WriteU32(c.T0 + 0x2C, c.A1);

                    c.V0 = Gte.ReadControl(31);
                    c.V1 = Gte.Read(14);

                    c.A3 = c.A3 | c.V0;
                    if ((int)c.A3 < 0)
                    {
                        c.A2 = c.A2 & c.V1;
                    }
                    else
                    {
                        c.A2 = c.A2 & c.V1;
                        c.V0 = c.A2 & c.T4;

                        if (c.V0 == 0)
                        {
                            if ((int)c.T2 <= 0)
                            {
                                c.A0 = c.T6;
                            }
                            else
                            {
                                c.A0 = c.T6;
                                c.A0 = c.A0 + 0x4;
                            }

                            m.WriteU32(c.T0 + 0x20, c.V1);
                            c.V0 = unchecked(c.T0 << 8);

                            c.V1 = m.ReadWordLeft(c.V1, c.A0 + 0x2);
                            m.WriteWordLeft(c.A0 + 0x2, c.V0);

                            m.WriteWordLeft(c.T0 + 0x2, c.V1);
                        }
                    }

                    // Advances 0x70 bytes to the next group 8 record.
                    c.T1 = c.T1 + 0x70;
                    if (c.T1 == c.T7)
                        break;

                    Irq.Poll(c, m);
                }
            }
        }

        // A1 is a global record address built from three constants, and its bytes at +8 and +0xA
        // gate the final call.
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 0x6720;
        c.V1 = 0xBF7C;
        c.A1 = c.V0 + c.V1;

        c.V0 = m.ReadU8(c.A1 + 0x8);

        // Check if value is lesser than 2
        c.V0 = (uint)(((int)c.V0) < 0x2 ? 1 : 0);

        // The byte is zero-extended, so the signed test acts as an unsigned one: a value of 0 or 1
        // means no call.
        if (c.V0 != 0)
        {
            // A0 ends as 0 on this path, so the call below is skipped.
            c.A0 = 0x1;
            c.A0 = 0x0;
        }
        else
        {
            c.A0 = 0x1;

            // For a value of at least 2, the call is made unless both this global flag byte and
            // the byte at +0xA are zero.
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU8(c.V0 - 0x6AE4);
            if (c.V0 != 0)
            {
                c.V1 = 0x0;
            }
            else
            {
                c.V1 = 0x0;
                c.V0 = (uint)m.ReadU8(c.A1 + 0xA);
                // V1 becomes 1 only when the byte at +0xA is zero, which clears the call flag.
                c.V1 = (uint)((c.V0 < 0x1) ? 1 : 0);
            }

            if (c.V1 != 0)
                c.A0 = 0x0;
        }

        // A0 is now the call flag, and A1 gets the second argument on either path.
        if (c.A0 == 0x0)
        {
            c.A1 = c.S4;
        }
        else
        {
            c.A1 = c.S4;

            // The call gets the word at base+0x64 plus 4, the copy source and the record data.
            // Both branches above stored the first argument at base+0x64, so the first value is
            // that argument plus 4.
            c.A0 = m.ReadU32(c.S3 + 0x64);
            c.A2 = c.S2;
            c.A0 = c.A0 + 4;
            c.RA = 0x80019694;
            Dispatcher.Call(c, m, 0x800196BC);
        }

        // Restores RA and S0-S6 from the same slots used at entry, undoing the use of S0-S6 as
        // argument holders and scratch.
        c.RA = m.ReadU32(c.SP + 0x4C);
        c.S6 = m.ReadU32(c.SP + 0x48);

        c.S5 = m.ReadU32(c.SP + 0x44);
        c.S4 = m.ReadU32(c.SP + 0x40);

        c.S3 = m.ReadU32(c.SP + 0x3C);
        c.S2 = m.ReadU32(c.SP + 0x38);

        c.S1 = m.ReadU32(c.SP + 0x34);
        c.S0 = m.ReadU32(c.SP + 0x30);

        // Releases the 0x50-byte frame. The method then returns normally, and RA is only restored.
        c.SP += 0x50;
        }

    }
}
