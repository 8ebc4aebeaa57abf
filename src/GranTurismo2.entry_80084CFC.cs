/*
 * Reads the header of a DEFLATE-style dynamic Huffman block from a bit reader that takes 16 bits
 * at a time, then builds three decode tables from it. It reads three counts, biased by 257, 1 and
 * 4. Next come 3-bit lengths for 19 code-length symbols, which a byte table puts in order. Last
 * come run-length-coded literal and distance lengths, decoded through the first table that
 * 0x80083E00 builds. The bit buffer, bit count, input pointer and input end live in S3, S1, S4 and
 * S5. They are stored into the state block at S0 around every outside call and read back
 * afterwards from the block the callee returns. Counts and working values between steps sit in
 * frame slots near SP+2600.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Runs inside a 2664-byte frame that is already set up. It ends in one of two ways: it
        /// restores the registers saved at SP+2624..2660 and pops the frame, or, when the word at
        /// SP+2584 is zero, it hands control to 0x80084B5C. S0 must point at the state block, whose
        /// word at +4 is the refill callback used once S4 reaches S5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084CFC(CpuContext c, IMemory m)
        {
            // Finishes a refill: the next halfword goes above the bits still held in S3, at the
            // bit position in the low 5 bits of S1, and S4 moves past it.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << (int)(c.S1 & 0x1F);
            c.S3 = c.S3 | c.V0;
            // S6 comes in holding a value that is biased by 257 here and kept at SP+2600. It is
            // read back later as the first count, for the total and for the second table build.
            c.S6 = c.S6 + 257;
            m.WriteU32(c.SP + 2600, c.S6);
            // Takes 5 bits as the second count. Every bit read follows the same steps: mask the
            // low bits of S3, subtract their number from S1, and shift S3 right by it. If S1 went
            // negative, add 16 and OR in a new halfword at bit S1. Example: S1 = 3 and 5 bits
            // taken gives -2, so S1 becomes 14 and the new halfword fills bits 14..29. The
            // arithmetic treats S3 as holding S1 + 16 unread bits.
            c.S6 = c.S3 & 31;
            c.S1 = c.S1 - 5;
            // A signed test on S1 separates the case with enough bits still buffered from the case
            // that needs a refill.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 5;
            }
            else
            {
                c.S3 = c.S3 >> 5;
                // When S4 has reached S5 the input is used up. The live registers are stored into
                // the state block, and the routine whose address is at S0+4 is called with that
                // block in A0. Everything is then reloaded from the block returned in V0 before
                // the refill read continues at the new S4.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16;
                }
                else
                {
                    c.S1 = c.S1 + 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    // S5 is stored both as the current pointer and as the end, since the two are
                    // equal on this path.
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084D54;
                    Dispatcher.Call(c, m, c.V0);  // dispatch 0x80084D54
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                c.S3 = c.S3 | c.V0;
            }
            // Second count plus 1 (1..32) is kept at SP+2596. It later sets how many entries the
            // third table build gets.
            c.S6 = c.S6 + 1;
            m.WriteU32(c.SP + 2596, c.S6);
            // The next 4 bits plus 4 give how many 3-bit lengths follow, 4..19.
            c.S6 = c.S3 & 15;
            c.S1 = c.S1 - 4;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 4;
            }
            else
            {
                c.S3 = c.S3 >> 4;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16;
                }
                else
                {
                    c.S1 = c.S1 + 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084DCC;
                    Dispatcher.Call(c, m, c.V0);  // dispatch 0x80084DCC
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = 0;
            // Copies the word at S0+44 to S0+52 before the first table build. The same copy is
            // made again before the second build.
            c.V0 = m.ReadU32(c.S0 + 44);
            // A1 is 4..19, so the loop below always runs at least once.
            c.A1 = c.S6 + 4;
            m.WriteU32(c.S0 + 52, c.V0);
            if ((int)c.A1 > 0)
            {
                while (true)
                {
                    // Each pass takes 3 bits as one length. It stores that length in the lengths
                    // array whose base word is at SP+2604, at the slot named by the byte at table
                    // + S2, scaled by 4 for word entries.
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000;
                    c.T1 = c.T1 + 28856;
                    // 0x800A0000 + 28856 gives the byte table 0x800A70B8, indexed by read position
                    // S2.
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = c.V0 << 2;
                    if ((int)c.S1 >= 0)
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            // V1 (the target slot) and A1 (the count) are spilled to the frame
                            // across the callback and read back after it, because the callback may
                            // change them.
                            m.WriteU32(c.SP + 2608, c.V1);
                            m.WriteU32(c.SP + 2612, c.A1);
                            c.RA = 0x80084E74;
                            Dispatcher.Call(c, m, c.V0);  // dispatch 0x80084E74
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                            c.A1 = m.ReadU32(c.SP + 2612);
                            c.V1 = m.ReadU32(c.SP + 2608);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The store for a pass comes after the counter test. For every pass but the
                    // last it happens inside the loop; for the last pass it happens after the
                    // break. Either way each pass writes exactly one slot.
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
            }
            // Slots not covered by the lengths just read, from S2 up to 18, are set to zero so all
            // 19 entries have a length. With 4 lengths read, 15 slots are zeroed.
            c.V0 = (uint)((int)c.S2 < (int)19 ? 1 : 0);
            while (c.V0 != 0)
            {
                c.T1 = 0x800A0000;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 28856;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                // Uses the same slot mapping as the reading loop, storing 0 in place of a read
                // length.
                m.WriteU32(c.V0, (uint)0);
                c.V0 = (uint)((int)c.S2 < (int)19 ? 1 : 0);
            }
            // First table build: 19 lengths from SP+40, 19 also in A3, zero for both table
            // arguments, and 7 as the last stack argument. The callee gets S0+56 and S0+64, which
            // are read afterwards as the table base and the lookup bit width.
            c.T1 = 0x800A0000;
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = (uint)19;
            c.A3 = c.A2;
            c.V0 = c.S0 + 56;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 64;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 7;
            m.WriteU32(c.SP + 16, (uint)0);
            m.WriteU32(c.SP + 20, (uint)0);
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80084F24;
            Dispatcher.Call(c, m, 0x80083E00);  // dispatch 0x80083E00
            // A nonzero word at S0+0 after the build is called with the state block. The bit state
            // passes through the block in the same way as for the refill callback.
            c.V0 = m.ReadU32(c.S0 + 0);
            c.A0 = c.S0;
            if (c.V0 != 0)
            {
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x80084F54;
                Dispatcher.Call(c, m, c.V0);  // dispatch 0x80084F54
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            // A3 holds the last length stored directly and starts at 0; repeat symbol 16 copies
            // it.
            c.A3 = (uint)0;
            c.T1 = m.ReadU32(c.SP + 2600);
            c.T0 = m.ReadU32(c.SP + 2596);
            c.V0 = (uint)1;
            // Total lengths to decode is the first count plus the second count. The smallest total
            // is 257 + 1 = 258. It is kept at SP+2592.
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64);
            c.T0 = m.ReadU32(c.SP + 2592);
            // The lookup mask is (1 << width) - 1, using the width at S0+64. A width of 7 gives
            // 0x7F.
            c.V0 = c.V0 << (int)(c.V1 & 0x1F);
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 2588, c.V0);
            // The table base is cached at SP+2580 and read from there on each pass, rather than
            // from the state block.
            c.T1 = m.ReadU32(c.S0 + 56);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 2580, c.T1);
            if ((int)c.T0 > 0)
            {
                // A1 walks the lengths array in step with S2, 4 bytes per entry.
                c.A1 = m.ReadU32(c.SP + 2604);
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588);
                    c.T0 = m.ReadU32(c.SP + 2580);
                    // Peeks a mask-wide run of bits and indexes an 8-byte table entry. The byte at
                    // +6 is how many bits the code used, and those bits are consumed here. The
                    // halfword at +4, read after any refill, is the decoded symbol.
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = m.ReadU8(c.A2 + 6);
                    c.S1 = c.S1 - c.V1;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
                    }
                    else
                    {
                        c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            // A1, A2 and A3 are spilled across the callback because the entry
                            // address and the last length are still needed after it.
                            m.WriteU32(c.SP + 2612, c.A1);
                            m.WriteU32(c.SP + 2616, c.A2);
                            m.WriteU32(c.SP + 2620, c.A3);
                            c.RA = 0x80085018;
                            Dispatcher.Call(c, m, c.V0);  // dispatch 0x80085018
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                            c.A3 = m.ReadU32(c.SP + 2620);
                            c.A2 = m.ReadU32(c.SP + 2616);
                            c.A1 = m.ReadU32(c.SP + 2612);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.V1 = m.ReadU16(c.A2 + 4);
                    c.V0 = (uint)16;
                    // Symbols 0..15 are lengths: each is stored at A1 and kept in A3 as the last
                    // length.
                    if ((int)c.V1 < (int)16)
                    {
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4;
                        c.S2 = c.S2 + 1;
                    }
                    else
                    {
                        // S6 takes 2 bits first. For symbol 16 those bits count a repeat of A3,
                        // written S6 + 3 times (3..6).
                        c.S6 = c.S3 & 3;
                        if (c.V1 == c.V0)
                        {
                            c.S1 = c.S1 - 2;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> 2;
                            }
                            else
                            {
                                c.S3 = c.S3 >> 2;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    m.WriteU32(c.SP + 2620, c.A3);
                                    c.RA = 0x800850C8;
                                    Dispatcher.Call(c, m, c.V0);  // dispatch 0x800850C8
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A3 = m.ReadU32(c.SP + 2620);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The loop counts V1 down from S6 + 2 and stops once it wraps past 0
                            // to 0xFFFFFFFF, so it writes V1 + 1 entries. Example: bits 01 give V1
                            // = 3 and four copies. S2 moves on once per copy, with the last
                            // increment after the break.
                            c.V1 = c.S6 + 2;
                            c.T1 = (uint)4294967295L;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    // Writes go through V0, starting at lengths base + S2 * 4. A1
                                    // advances by the same step so that later direct stores
                                    // continue at the right slot.
                                    m.WriteU32(c.V0, c.A3);
                                    c.V0 = c.V0 + 4;
                                    c.A1 = c.A1 + 4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0)
                                        break;
                                    c.S2 = c.S2 + 1;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1;
                            }
                        }
                        else
                        {
                            // Symbols above 16 write zero runs. Symbol 17 reads 3 bits; any other
                            // symbol reads 7 bits.
                            c.V0 = (uint)17;
                            // S6 is first set to 7 bits for the case of any other symbol, then
                            // replaced by 3 bits when the symbol is 17.
                            c.S6 = c.S3 & 127;
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 7;
                                c.S1 = c.S1 - 3;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 3;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 3;
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + 16;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + 16;
                                        c.V0 = m.ReadU32(c.S0 + 4);
                                        c.A0 = c.S0;
                                        m.WriteU32(c.A0 + 12, c.S5);
                                        m.WriteU32(c.A0 + 16, c.S5);
                                        m.WriteU32(c.A0 + 20, c.S3);
                                        m.WriteU32(c.A0 + 24, c.S1);
                                        m.WriteU32(c.A0 + 36, c.S7);
                                        m.WriteU32(c.A0 + 40, c.FP);
                                        m.WriteU32(c.A0 + 72, c.S6);
                                        m.WriteU32(c.SP + 2612, c.A1);
                                        c.RA = 0x80085190;
                                        Dispatcher.Call(c, m, c.V0);  // dispatch 0x80085190
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32(c.S0 + 12);
                                        c.S5 = m.ReadU32(c.S0 + 16);
                                        c.S3 = m.ReadU32(c.S0 + 20);
                                        c.S1 = m.ReadU32(c.S0 + 24);
                                        c.S7 = m.ReadU32(c.S0 + 36);
                                        c.FP = m.ReadU32(c.S0 + 40);
                                        c.S6 = m.ReadU32(c.S0 + 72);
                                        c.A1 = m.ReadU32(c.SP + 2612);
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // Three bits plus 2 gives V1 of 2..9, so 3..10 zeros are written.
                                c.V1 = c.S6 + 2;
                                c.T1 = (uint)4294967295L;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, (uint)0);
                                        c.V0 = c.V0 + 4;
                                        c.A1 = c.A1 + 4;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0)
                                            break;
                                        c.S2 = c.S2 + 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1;
                                }
                            }
                            else
                            {
                                c.S1 = c.S1 - 7;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 7;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 7;
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + 16;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + 16;
                                        c.V0 = m.ReadU32(c.S0 + 4);
                                        c.A0 = c.S0;
                                        m.WriteU32(c.A0 + 12, c.S5);
                                        m.WriteU32(c.A0 + 16, c.S5);
                                        m.WriteU32(c.A0 + 20, c.S3);
                                        m.WriteU32(c.A0 + 24, c.S1);
                                        m.WriteU32(c.A0 + 36, c.S7);
                                        m.WriteU32(c.A0 + 40, c.FP);
                                        m.WriteU32(c.A0 + 72, c.S6);
                                        m.WriteU32(c.SP + 2612, c.A1);
                                        c.RA = 0x80085244;
                                        Dispatcher.Call(c, m, c.V0);  // dispatch 0x80085244
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32(c.S0 + 12);
                                        c.S5 = m.ReadU32(c.S0 + 16);
                                        c.S3 = m.ReadU32(c.S0 + 20);
                                        c.S1 = m.ReadU32(c.S0 + 24);
                                        c.S7 = m.ReadU32(c.S0 + 36);
                                        c.FP = m.ReadU32(c.S0 + 40);
                                        c.S6 = m.ReadU32(c.S0 + 72);
                                        c.A1 = m.ReadU32(c.SP + 2612);
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // Seven bits plus 10 gives V1 of 10..137, so 11..138 zeros are
                                // written.
                                c.V1 = c.S6 + 10;
                                c.T1 = (uint)4294967295L;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, (uint)0);
                                        c.V0 = c.V0 + 4;
                                        c.A1 = c.A1 + 4;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0)
                                            break;
                                        c.S2 = c.S2 + 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1;
                                }
                            }
                            // After a zero run the last length becomes 0, so a 16 that follows
                            // repeats zeros.
                            c.A3 = (uint)0;
                        }
                    }
                    // A repeat can move S2 past several entries at once. The loop ends as soon as
                    // S2 is no longer below the total.
                    c.T1 = m.ReadU32(c.SP + 2592);
                    c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    Irq.Poll(c, m);
                }
            }
            // The S0+0 handler check runs again after the length decode, before the second build.
            c.V0 = m.ReadU32(c.S0 + 0);
            c.A0 = c.S0;
            if (c.V0 != 0)
            {
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800852F8;
                Dispatcher.Call(c, m, c.V0);  // dispatch 0x800852F8
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            // Second build: the first count of lengths from SP+40 with 257 in A3. The stack
            // arguments are 0x800A6FC0 and 0x800A7000, S0+56 and S0+64 as outputs, and width 9
            // last, so the first table's outputs are replaced.
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = m.ReadU32(c.SP + 2600);
            c.V0 = m.ReadU32(c.S0 + 44);
            c.A3 = 257;
            m.WriteU32(c.S0 + 52, c.V0);
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 28608;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 28672;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = c.S0 + 56;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 64;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 9;
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80085364;
            Dispatcher.Call(c, m, 0x80083E00);  // dispatch 0x80083E00
            c.V0 = m.ReadU32(c.S0 + 0);
            c.A0 = c.S0;
            if (c.V0 != 0)
            {
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x80085394;
                Dispatcher.Call(c, m, c.V0);  // dispatch 0x80085394
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            // Third build: the second count of lengths, starting right after the first count's
            // entries at lengths base + first count * 4, with 0 in A3. The stack arguments are
            // 0x800A7040 and 0x800A707C, outputs S0+60 and S0+68, and 6 last.
            c.A0 = c.S0;
            c.A3 = (uint)0;
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 28736;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 0x800A0000;
            c.T0 = m.ReadU32(c.SP + 2600);
            c.T1 = m.ReadU32(c.SP + 2604);
            c.A2 = m.ReadU32(c.SP + 2596);
            c.V0 = c.V0 + 28796;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = c.S0 + 60;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 68;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 6;
            m.WriteU32(c.SP + 32, c.V0);
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00);  // dispatch 0x80083E00
            c.V0 = m.ReadU32(c.S0 + 0);
            c.A0 = c.S0;
            if (c.V0 != 0)
            {
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800857C4;
                Dispatcher.Call(c, m, c.V0);  // dispatch 0x800857C4
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // The bit state is stored into the state block before calling 0x80084364 and read back
            // after it, so that routine works from the current input position.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36, c.S7);
            m.WriteU32(c.S0 + 40, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);
            c.RA = 0x80085800;
            Dispatcher.Call(c, m, 0x80084364);  // dispatch 0x80084364
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            // S6 is set from the lowest buffered bit before the branch. If the word at SP+2584 is
            // zero, control moves to 0x80084B5C with this frame still in place.
            c.T1 = m.ReadU32(c.SP + 2584);
            c.S6 = c.S3 & 1;
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);  // dispatch 0x80084B5C
                return;
            }
            // Restores S0..S7, FP and RA from SP+2624..2660 and pops the 2664-byte frame.
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }

    }
}
