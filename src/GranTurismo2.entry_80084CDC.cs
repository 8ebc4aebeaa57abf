/*
 * Continues decoding the header of a compressed block from a state record whose address arrives in
 * V0. It reads two counts and a count of 3-bit code lengths, stores those lengths in the order
 * given by a 19-entry table, and zero-fills the rest. It then calls 0x80083E00 to build a lookup
 * table, uses that table to decode one combined run of code lengths, and calls 0x80083E00 twice
 * more, once for each part of that run; the layout matches a deflate dynamic-Huffman block header.
 * Bits come from a 32-bit buffer in S3, fed by 16-bit words read at S4 up to the end pointer S5;
 * when the two pointers meet, the state is written back to the record and the function pointer at
 * offset 4 is called to supply more input. A nonzero function pointer at offset 0 is called the
 * same way at four later checkpoints. The method ends by calling 0x80084364, then either
 * tail-calls 0x80084B5C or unwinds its 2664-byte stack frame, depending on the word at SP+2584.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Returns nothing; all inputs and outputs pass through the CpuContext registers, the stack
    /// frame at SP and the state record. NoInlining keeps the JIT from folding this large body into
    /// its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084CDC(CpuContext c, IMemory m)
    {
        // S0 holds the state record from here on. Its fields at offsets 12, 16, 20, 24, 36, 40 and
        // 72 load into S4 (read pointer), S5 (end pointer), S3 (bit buffer), S1 (bit count), S7,
        // FP and S6.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        // Places the next 16-bit word just above the S1 bits already held, without raising S1.
        // From here on the buffer holds S1 + 16 valid bits, so S1 counts only the bits beyond a
        // guaranteed 16, and any field of up to 16 bits can be read before another refill is
        // needed.
        c.V0 = m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = c.V0 << ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        // S6 still holds the field loaded from offset 72, which is used here as the first count;
        // 257 is added and the total is kept at SP+2600 for the later builds and the decoding
        // limit.
        c.S6 = c.S6 + 257;
        m.WriteU32(c.SP + 2600, c.S6);
        // Takes the next 5 bits. Every field read follows this pattern: mask the low bits,
        // subtract the width from S1, and shift the bits out; if S1 went negative, add 16 and OR
        // in another word at bit S1. Example: with S1 = 3, a width of 5 gives S1 = -2, which
        // becomes 14 after the refill, and the new word lands at bit 14, above the 14 bits that
        // remain.
        c.S6 = c.S3 & 31;
        c.S1 = c.S1 - 5;
        if ((int)c.S1 >= 0)
        {
            c.S3 = c.S3 >> 5;
        }
        else
        {
            c.S3 = c.S3 >> 5;
            // A refill needs one more word; if the read pointer has reached the end pointer, the
            // input has to be replenished first.
            if (c.S4 != c.S5)
            {
                c.S1 = c.S1 + 16;
            }
            else
            {
                c.S1 = c.S1 + 16;
                // Saves the live registers into the record (the read pointer is written as the end
                // value because the two are equal) and calls the function at offset 4 with the
                // record in A0. The address it returns in V0 replaces S0 and every field is
                // reloaded, so the callback can swap in a new buffer through offsets 12 and 16.
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                // RA is set to the address that follows the emulated call, so the callee returns
                // to this point.
                c.RA = 0x80084D54;
                Dispatcher.Call(c, m, c.V0);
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }
        // S6 now holds the 5-bit value (or its copy reloaded from offset 72 after a refill);
        // adding 1 gives the second count, which is stored at SP+2596.
        c.S6 = c.S6 + 1;
        m.WriteU32(c.SP + 2596, c.S6);
        // The next 4-bit field, increased by 4 below, gives how many 3-bit lengths to read: 4 to
        // 19 for a 4-bit value.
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
                Dispatcher.Call(c, m, c.V0);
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }
        // S2 indexes the 19-slot order table. The word at offset 44 is copied to offset 52 here,
        // and again before the second table build.
        c.S2 = 0;
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A1 = c.S6 + 4;
        // A count of zero or less skips the reading loop and goes straight to zero-filling all 19
        // slots; V0 is preset to the fill loop's condition, S2 < 19.
        if ((int)c.A1 <= 0)
        {
            m.WriteU32(c.S0 + 52, c.V0);
            c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
        }
        else
        {
            m.WriteU32(c.S0 + 52, c.V0);
            while (true)
            {
                // Reads one 3-bit length into S6. Its destination is not slot S2 itself but the
                // byte at 0x800A70B8 + S2, scaled by 4 and added to the array base, so lengths
                // land in the order that table lists.
                c.S6 = c.S3 & 7;
                c.S1 = c.S1 - 3;
                c.T1 = 0x800A0000;
                c.T1 = c.T1 + 28856;
                c.V0 = c.S2 + c.T1;
                c.S3 = c.S3 >> 3;
                c.V0 = m.ReadU8(c.V0);
                // SP+2604 holds the base address of the array of 32-bit code lengths used
                // throughout the method.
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
                        // The destination slot in V1 and the count in A1 are spilled to SP+2608
                        // and SP+2612 around the callback, which may overwrite them, and are
                        // reloaded afterward.
                        m.WriteU32(c.SP + 2608, c.V1);
                        m.WriteU32(c.SP + 2612, c.A1);
                        c.RA = 0x80084E74;
                        Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The store comes after the count test, so the last length is written after the
                // loop exits, while the others are written before the next pass; each length read
                // is stored once. Example: with a count of 4, S2 reaches 4 on the fourth pass, the
                // loop breaks, and the fourth length is written below.
                c.S2 = c.S2 + 1;
                c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                m.WriteU32(c.V1, c.S6);
                // Irq.Poll is called on each continuing pass of the loops in this method, giving
                // the interrupt layer regular chances to run during long loops.
                Irq.Poll(c, m);
            }
            m.WriteU32(c.V1, c.S6);
            c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
        }

        // Writes 0 to every order-table slot not yet filled, from S2 up to 18, so lengths that
        // were not read count as 0. When 19 lengths were read, nothing is cleared.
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
            m.WriteU32(c.V0, 0);
            c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
        }

        // First table build. A0 is the record, A1 points at SP+40, A2 and A3 are both 19, and the
        // stack argument slots SP+16 to SP+32 pass 0, 0, the addresses of offsets 56 and 64 in the
        // record, and 7. The code below reads offset 56 as a table of 8-byte entries and offset 64
        // as the bit width used to index it.
        c.T1 = 0x800A0000;
        c.A0 = c.S0;
        c.A1 = c.SP + 40;
        c.A2 = 19;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = 7;
        m.WriteU32(c.SP + 16, 0);
        m.WriteU32(c.SP + 20, 0);
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80084F24;
        Dispatcher.Call(c, m, 0x80083E00);
        // If the word at offset 0 is nonzero, it is called as a function with the record after the
        // state is saved; as with the refill, the record it returns replaces S0 and all state is
        // reloaded. A zero word skips the call.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x80084F54;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }
        // A3 holds the last literal length, which code 16 repeats; it starts at 0. The limit at
        // SP+2592 is the sum of the two counts, so both sets of lengths are decoded in one run
        // into the same array. Example: counts of 260 and 20 give 280 entries.
        c.A3 = 0;
        c.T1 = m.ReadU32(c.SP + 2600);
        c.T0 = m.ReadU32(c.SP + 2596);
        c.V0 = 1;
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 2592, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64);
        c.T0 = m.ReadU32(c.SP + 2592);
        // The index mask is (1 << width) - 1; a width of 7 gives 127. It is kept at SP+2588, and
        // the table pointer is kept at SP+2580.
        c.V0 = c.V0 << ((int)c.V1 & 31);
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 2588, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56);
        c.S2 = c.A3;
        if ((int)c.T0 <= 0)
        {
            m.WriteU32(c.SP + 2580, c.T1);
        }
        else
        {
            m.WriteU32(c.SP + 2580, c.T1);
            // A1 walks the length array from its base, four bytes per stored length.
            c.A1 = m.ReadU32(c.SP + 2604);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 2588);
                c.T0 = m.ReadU32(c.SP + 2580);
                // Looks up the entry for the buffer's low bits: entry = table + (S3 & mask) * 8.
                // The byte at entry+6 is the number of bits to consume, read with the usual
                // refill, and the 16-bit value at entry+4 decides what is written.
                c.V0 = c.S3 & c.T1;
                c.V0 = c.V0 << 3;
                c.A2 = c.T0 + c.V0;
                c.V1 = m.ReadU8(c.A2 + 6);
                c.S1 = c.S1 - c.V1;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> ((int)c.V1 & 31);
                }
                else
                {
                    c.S3 = c.S3 >> ((int)c.V1 & 31);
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
                        // A1, A2 and A3 are spilled to the stack around the callback and restored
                        // afterward, because the callback may overwrite them.
                        m.WriteU32(c.SP + 2616, c.A2);
                        m.WriteU32(c.SP + 2620, c.A3);
                        c.RA = 0x80085018;
                        Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.V1 = m.ReadU16(c.A2 + 4);
                // Values 0 to 15 are lengths in their own right: one is stored, kept in A3 for
                // later repeats, and S2 advances by one.
                c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 16;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = c.A1 + 4;
                    c.S2 = c.S2 + 1;
                }
                else
                {
                    c.V0 = 16;
                    // Value 16 reads 2 more bits and writes A3 into S6 + 3 consecutive slots
                    // starting at S2.
                    if (c.V1 == c.V0)
                    {
                        c.S6 = c.S3 & 3;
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
                                c.S1 = c.S1 + c.V0;
                            }
                            else
                            {
                                c.S1 = c.S1 + c.V0;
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
                                Dispatcher.Call(c, m, c.V0);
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
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Each repeat loop counts V1 down from S6 + 2 and stops when it wraps to
                        // uint.MaxValue, so it makes V1 + 1 stores. Example: 2 extra bits holding
                        // 2 give V1 = 4 and five stores (at 4, 3, 2, 1, 0), with S2 advanced five
                        // times. The check before the loop skips it only if V1 already equals
                        // uint.MaxValue.
                        c.V1 = c.S6 + 2;
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                        }
                        else
                        {
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            // The stores go through V0 = base + S2 * 4 rather than through A1; A1
                            // is advanced in step, so it stays on the next free slot.
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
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
                        c.S6 = c.S3 & 3;
                        c.V0 = 17;
                        // Value 17 reads 3 bits and writes S6 + 3 zeros; any other value of 17 or
                        // more takes the 7-bit path below.
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 127;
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
                                    Dispatcher.Call(c, m, c.V0);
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
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                            }
                            else
                            {
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0);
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
                            // A run of zeros resets A3 to 0, so a following 16 repeats zero.
                            c.A3 = 0;
                        }
                        else
                        {
                            // Any other value reads 7 bits and writes S6 + 11 zeros, so a 7-bit
                            // field gives a run of 11 to 138.
                            c.S6 = c.S3 & 127;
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
                                    Dispatcher.Call(c, m, c.V0);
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
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 10;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                            }
                            else
                            {
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0);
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
                            c.A3 = 0;
                        }
                    }
                }
                // The loop continues while S2 is below the combined count at SP+2592.
                c.T1 = m.ReadU32(c.SP + 2592);
                c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                Irq.Poll(c, m);
            }
        }
        // Checkpoint: calls the function at offset 0 if it is set, in the same way as after the
        // first build.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800852F8;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }
        // Second build, over the first set of lengths: A1 = SP+40, A2 = the first count, A3 = 257,
        // SP+16 and SP+20 point to memory at 0x800A6FC0 and 0x800A7000, the outputs go again to
        // offsets 56 and 64, and the last argument is 9. Offset 44 is copied to 52 first, as
        // before the first build.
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
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x80085394;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }
        // Third build, over the second set: A1 skips the first count's entries (base + count * 4;
        // a count of 260 gives an offset of 1040 bytes), A2 is the second count, A3 is 0, the two
        // address arguments are 0x800A7040 and 0x800A707C, the outputs go to offsets 60 and 68,
        // and the last argument is 6.
        c.A0 = c.S0;
        c.A3 = 0;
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
        Dispatcher.Call(c, m, 0x80083E00);
        // Checkpoint after the third build. Unlike the other checkpoints, this reload leaves S6 as
        // it is; S6 is assigned again before it is next read.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800857C4;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        }
        // Writes the bit-reader state into the record before calling 0x80084364 and reloads those
        // fields afterward, so any changes that call makes take effect; S6 is neither saved nor
        // reloaded around it.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 0x80085800;
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        // The word at SP+2584 chooses how the method ends.
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0)
        {
            // When that word is zero, the low buffer bit goes into S6, the interrupt layer is
            // polled, and control continues at 0x80084B5C through the dispatcher, with this frame
            // still in place.
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        c.S6 = c.S3 & 1;
        // Otherwise RA, FP and S7 down to S0 are restored from the top of the 2664-byte frame, and
        // the frame is popped.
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
