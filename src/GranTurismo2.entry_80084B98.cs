/*
 * Decodes the header of one DEFLATE block from a bit stream described by a state block whose
 * address arrives in V0, then prepares that block's data. A stored block has its raw bytes copied
 * straight to the output. For fixed or dynamic Huffman blocks it fills a code-length array, builds
 * lookup tables through the routine at 0x80083E00, and then hands over to the routine at
 * 0x80084364. The state block holds the input cursor and end (offsets 12, 16), the bit buffer and
 * its count (20, 24), the output cursor and end (36, 40), and routine addresses at offsets 0, 4
 * and 28. These fields are cached in registers, so they must be written back before every call and
 * reloaded after it, because a callee returns the state pointer in V0. A word taken from offset 72
 * on entry decides whether control moves on to 0x80084B5C or the frame is popped.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs inside a 2664-byte stack frame that it pops itself on the returning path; scratch
    /// words, length arrays and saved registers all live at fixed SP offsets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084B98(CpuContext c, IMemory m)
    {
        // The state pointer comes in V0, and the cached fields loaded here are the working copies
        // for the rest of the routine; the block at S0 only holds current values right after a
        // write-back.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S6 = m.ReadU32(c.S0 + 72u);
        // One more halfword from the input cursor is ORed into the bit buffer at bit position S1 &
        // 31 before any header field is taken, and the cursor moves on by two bytes.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 += 2u;
        c.V0 <<= (int)(c.S1 & 31);
        c.S3 |= c.V0;
        // The entry value of offset 72 is parked at SP+2584 because S6 is reused as scratch from
        // here on; every later write-back stores whatever S6 holds at that moment to offset 72,
        // not this value.
        m.WriteU32(c.SP + 2584u, c.S6);
        // The low two bits are the block type: 0 stored, 1 fixed Huffman, 2 dynamic Huffman; type
        // 3 reaches finish without decoding anything.
        c.S6 = c.S3 & 3u;
        // S1 holds the number of valid bits in S3 minus 16, so at least 16 bits are ready for any
        // read. Taking n bits shifts S3 right by n and subtracts n from S1; if S1 goes negative, a
        // halfword is ORed in at bit S1+16 and 16 is added back. Example: S1 = 1, take 2 bits, S1
        // = -1 (15 valid bits); the refill sets S1 = 15 and shifts the new halfword left by 15,
        // leaving 31 valid bits.
        c.S1 -= 2u;
        if ((int)c.S1 >= 0)
        {
            c.S3 >>= 2;
        }
        else
        {
            c.S3 >>= 2;
            // A new input chunk is only needed when the cursor has reached the end word from
            // offset 16; otherwise the next halfword comes from the current buffer.
            if (c.S4 != c.S5)
            {
                c.S1 += 16u;
            }
            else
            {
                c.S1 += 16u;
                // Input exhausted: the cached fields are written back, with S5 stored as the
                // cursor because the two are equal here. The routine whose address is at offset 4
                // is then called with the state in A0.
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                // RA is loaded with the resume address before each Dispatcher.Call, as a link
                // register would be for the callee.
                c.RA = 0x80084C0Cu;
                Dispatcher.Call(c, m, c.V0);
                // The returned V0 becomes the state pointer and every cached field is reloaded
                // from it before the pending halfword read goes on.
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 += 2u;
            c.V0 <<= (int)(c.S1 & 31);
            c.S3 |= c.V0;
        }
        // Offset 0 holds a routine address used between stages. When it is nonzero, it is called
        // with the cached state written back, and its returned V0 replaces S0; at zero the routine
        // goes straight on.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            // S2 keeps the block type, because S6 is overwritten by the callback reload and the
            // header reads that follow.
            c.S2 = c.S6;
        }
        else
        {
            c.S2 = c.S6;
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x80084C70u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.V0 = 2u;
        // Only type 2 (dynamic Huffman) takes this branch; types 0, 1 and 3 are sorted out in the
        // else branch.
        if (c.S2 == c.V0)
        {
            // HLIT is read first: 5 bits, to which 257 is added below.
            c.S6 = c.S3 & 31u;
            c.S1 -= 5u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 5;
            }
            else
            {
                c.S3 >>= 5;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16u;
                }
                else
                {
                    c.S1 += 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084CDCu;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            // HLIT plus 257 is the number of literal/length code lengths, stored at SP+2600; a
            // 5-bit value of 29 gives 286.
            c.S6 += 257u;
            m.WriteU32(c.SP + 2600u, c.S6);
            // HDIST: the next 5 bits plus 1 (1 to 32) give the number of distance code lengths,
            // stored at SP+2596.
            c.S6 = c.S3 & 31u;
            c.S1 -= 5u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 5;
            }
            else
            {
                c.S3 >>= 5;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16u;
                }
                else
                {
                    c.S1 += 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084D54u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            c.S6 += 1u;
            m.WriteU32(c.SP + 2596u, c.S6);
            // HCLEN: 4 bits plus 4 give how many 3-bit code-length-code lengths follow, 4 to 19;
            // that count ends up in A1.
            c.S6 = c.S3 & 15u;
            c.S1 -= 4u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 4;
            }
            else
            {
                c.S3 >>= 4;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16u;
                }
                else
                {
                    c.S1 += 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084DCCu;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            // S2 counts the lengths read so far. The word at offset 44 is copied to offset 52
            // here, and again before the literal/length build and the fixed-table builds.
            c.S2 = 0u;
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A1 = c.S6 + 4u;
            if ((int)c.A1 <= 0)
            {
                m.WriteU32(c.S0 + 52u, c.V0);
                goto clear_check;
            }
            m.WriteU32(c.S0 + 52u, c.V0);
            // Each pass reads one 3-bit length into a word slot of the array whose base is kept at
            // SP+2604. The slot is chosen by the byte at 0x800A70B8 + S2 times four, so lengths
            // land in the order that table gives. The slot address is computed before the refill
            // and kept at SP+2608, with A1 at SP+2612, across the callback.
            while (true)
            {
                c.S6 = c.S3 & 7u;
                c.S1 -= 3u;
                c.T1 = 0x800A0000u;
                c.T1 += 28856u;
                c.V0 = c.S2 + c.T1;
                c.S3 >>= 3;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 <<= 2;
                if ((int)c.S1 >= 0)
                {
                    c.V1 = c.T0 + c.V0;
                }
                else
                {
                    c.V1 = c.T0 + c.V0;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16u;
                    }
                    else
                    {
                        c.S1 += 16u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        m.WriteU32(c.SP + 2608u, c.V1);
                        m.WriteU32(c.SP + 2612u, c.A1);
                        c.RA = 0x80084E74u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                        c.S6 = m.ReadU32(c.S0 + 72u);
                        c.A1 = m.ReadU32(c.SP + 2612u);
                        c.V1 = m.ReadU32(c.SP + 2608u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 += 2u;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                // The current length is stored after the count test: in the loop body for all but
                // the last, and after the break for the last, so exactly A1 slots are written.
                // Example: with A1 = 4, positions 0 to 3 are stored and S2 ends at 4.
                c.S2 += 1u;
                c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                m.WriteU32(c.V1, c.S6);
                // Irq.Poll runs on each backward jump of every loop in this routine, including the
                // short fill loops.
                Irq.Poll(c, m);
            }
            m.WriteU32(c.V1, c.S6);
            // Positions from S2 up to 18 get a zero length through the clear loop; if all 19
            // lengths were read, its body never runs.
            c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            goto clear_test;
        // clear_next writes 0 to the slot the same byte table picks for position S2 and then
        // advances. T1 is reset to 0x800A0000 before each jump back, so adding 28856 gives the
        // table base again.
        clear_next:
            c.T1 += 28856u;
            c.V0 = c.S2 + c.T1;
            c.S2 += 1u;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 <<= 2;
            c.V0 = c.T0 + c.V0;
            m.WriteU32(c.V0, 0u);
        clear_check:
            c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
        clear_test:
            if (c.V0 != 0u)
            {
                c.T1 = 0x800A0000u;
                Irq.Poll(c, m);
                goto clear_next;
            }
            // Builds the code-length decoding table with A0 the state, A1 SP+40, and A2 and A3
            // both 19. Stack words 16 and 20 are zero, words 24 and 28 point to state offsets 56
            // and 64, and word 32 is 7.
            c.T1 = 0x800A0000u;
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = 19u;
            c.A3 = c.A2;
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 7u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, 0u);
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 0x80084F24u;
            // The results are read back from offsets 56 and 64 below, after the optional routine
            // at offset 0 has had its turn.
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084F54u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // The number of lengths to read is HLIT + HDIST, kept at SP+2592. The lookup mask is
            // (1 << word at offset 64) - 1, so 7 gives 127, kept at SP+2588. The table base from
            // offset 56 goes to SP+2580.
            c.A3 = 0u;
            c.T1 = m.ReadU32(c.SP + 2600u);
            c.T0 = m.ReadU32(c.SP + 2596u);
            c.V0 = 1u;
            c.T1 += c.T0;
            m.WriteU32(c.SP + 2592u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.V0 <<= (int)(c.V1 & 31);
            c.V0 -= 1u;
            m.WriteU32(c.SP + 2588u, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56u);
            // S2 counts lengths produced and A3 holds the last literal length written, starting at
            // 0. A1 walks the array from the base at SP+2604.
            c.S2 = c.A3;
            if ((int)c.T0 <= 0)
            {
                m.WriteU32(c.SP + 2580u, c.T1);
            }
            else
            {
                m.WriteU32(c.SP + 2580u, c.T1);
                c.A1 = m.ReadU32(c.SP + 2604u);
                // Each pass looks up the entry for the masked low bits of S3. Entries are 8 bytes:
                // byte 6 gives how many bits the code uses, and halfword 4 gives the decoded
                // symbol. Example: with mask 127 and low bits 0x15, the entry at base + 168 is
                // read.
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588u);
                    c.T0 = m.ReadU32(c.SP + 2580u);
                    c.V0 = c.S3 & c.T1;
                    c.V0 <<= 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                    // The code's bits are consumed before the symbol is examined. A1, A2 and A3
                    // are kept at SP+2612 to SP+2620 across the input callback and reloaded after
                    // it.
                    c.S1 -= c.V1;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= (int)(c.V1 & 31);
                    }
                    else
                    {
                        c.S3 >>= (int)(c.V1 & 31);
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16u;
                        }
                        else
                        {
                            c.S1 += 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            m.WriteU32(c.SP + 2612u, c.A1);
                            m.WriteU32(c.SP + 2616u, c.A2);
                            m.WriteU32(c.SP + 2620u, c.A3);
                            c.RA = 0x80085018u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                            c.A3 = m.ReadU32(c.SP + 2620u);
                            c.A2 = m.ReadU32(c.SP + 2616u);
                            c.A1 = m.ReadU32(c.SP + 2612u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    // Symbols 0 to 15 are literal lengths: each is stored at A1, remembered in A3
                    // for a later symbol 16, and S2 advances by one.
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 16u;
                    }
                    else
                    {
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 += 4u;
                        c.S2 += 1u;
                        goto next_code;
                    }
                    // Symbol 16 takes 2 extra bits and repeats the previous length, A3, 3 to 6
                    // times. V0 is 16 here, so the refill below adds V0 where the other refills
                    // add the constant.
                    if (c.V1 != c.V0)
                    {
                        c.S6 = c.S3 & 3u;
                    }
                    else
                    {
                        c.S6 = c.S3 & 3u;
                        c.S1 -= 2u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 2;
                        }
                        else
                        {
                            c.S3 >>= 2;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += c.V0;
                            }
                            else
                            {
                                c.S1 += c.V0;
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                m.WriteU32(c.SP + 2612u, c.A1);
                                m.WriteU32(c.SP + 2620u, c.A3);
                                c.RA = 0x800850C8u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                                c.S6 = m.ReadU32(c.S0 + 72u);
                                c.A3 = m.ReadU32(c.SP + 2620u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 += 2u;
                            c.V0 <<= (int)(c.S1 & 31);
                            c.S3 |= c.V0;
                        }
                        // V1 = extra + 2 counts down to uint.MaxValue, so extra + 3 words are
                        // stored. Example: extra 1 writes A3 to four slots starting at base +
                        // S2*4, and S2 grows by 4. The slot pointer is rebuilt from SP+2604 and
                        // S2, and A1 is stepped alongside it.
                        c.V1 = c.S6 + 2u;
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                            goto next_code;
                        }
                        c.V0 = c.S2 << 2;
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        c.V0 += c.T0;
                        while (true)
                        {
                            // S2 is bumped inside the loop on every pass except the last, and once
                            // more after the break, keeping it equal to the next free position.
                            m.WriteU32(c.V0, c.A3);
                            c.V0 += 4u;
                            c.A1 += 4u;
                            c.V1 -= 1u;
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            c.S2 += 1u;
                            Irq.Poll(c, m);
                        }
                        c.S2 += 1u;
                        goto next_code;
                    }
                    // Symbol 17 takes 3 extra bits and writes zeros 3 to 10 times. It then goes
                    // through reset_previous, so a following 16 repeats zero.
                    c.V0 = 17u;
                    if (c.V1 != c.V0)
                    {
                        c.S6 = c.S3 & 127u;
                    }
                    else
                    {
                        c.S6 = c.S3 & 127u;
                        c.S6 = c.S3 & 7u;
                        c.S1 -= 3u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 3;
                        }
                        else
                        {
                            c.S3 >>= 3;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 16u;
                            }
                            else
                            {
                                c.S1 += 16u;
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                m.WriteU32(c.SP + 2612u, c.A1);
                                c.RA = 0x80085190u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                                c.S6 = m.ReadU32(c.S0 + 72u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 += 2u;
                            c.V0 <<= (int)(c.S1 & 31);
                            c.S3 |= c.V0;
                        }
                        c.V1 = c.S6 + 2u;
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                            goto reset_previous;
                        }
                        c.V0 = c.S2 << 2;
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        c.V0 += c.T0;
                        while (true)
                        {
                            // Zero fill for symbol 17: extra + 3 words, counted the same way as
                            // the repeat loop above.
                            m.WriteU32(c.V0, 0u);
                            c.V0 += 4u;
                            c.A1 += 4u;
                            c.V1 -= 1u;
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            c.S2 += 1u;
                            Irq.Poll(c, m);
                        }
                        c.S2 += 1u;
                        c.A3 = 0u;
                        goto next_code;
                    }
                    // Any symbol above 17 takes 7 extra bits. V1 = extra + 10, so extra + 11 zeros
                    // are written: 11 to 138, and extra 127 gives 138.
                    c.S1 -= 7u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 7;
                    }
                    else
                    {
                        c.S3 >>= 7;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16u;
                        }
                        else
                        {
                            c.S1 += 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            m.WriteU32(c.SP + 2612u, c.A1);
                            c.RA = 0x80085244u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                            c.A1 = m.ReadU32(c.SP + 2612u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    c.V1 = c.S6 + 10u;
                    c.T1 = uint.MaxValue;
                    if (c.V1 == c.T1)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
                    {
                        c.V0 = c.S2 << 2;
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        c.V0 += c.T0;
                        while (true)
                        {
                            m.WriteU32(c.V0, 0u);
                            c.V0 += 4u;
                            c.A1 += 4u;
                            c.V1 -= 1u;
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            c.S2 += 1u;
                            Irq.Poll(c, m);
                        }
                        c.S2 += 1u;
                    }
                // Symbols 17 and 18 meet here to clear the previous length.
                reset_previous:
                    c.A3 = 0u;
                // The loop continues while S2 is below the total at SP+2592.
                next_code:
                    c.T1 = m.ReadU32(c.SP + 2592u);
                    c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x800852F8u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // Literal/length build: A1 is SP+40, A2 is HLIT, and A3 is 257. Stack words 16 and 20
            // point to the tables at 0x800A6FC0 and 0x800A7000, results go to offsets 56 and 64,
            // and word 32 is 9. Offset 44 is copied to 52 first.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A3 = 257u;
            m.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28672u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 9u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 0x80085364u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80085394u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // Distance build arguments: the lengths start HLIT words past the array base at
            // SP+2604, A2 is HDIST, and A3 is 0. The tables are at 0x800A7040 and 0x800A707C,
            // outputs go to offsets 60 and 68, and word 32 is 6; the call itself is the shared one
            // after the branches.
            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 += 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.T0 = m.ReadU32(c.SP + 2600u);
            c.T1 = m.ReadU32(c.SP + 2604u);
            c.A2 = m.ReadU32(c.SP + 2596u);
            c.V0 += 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 6u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
        }
        else
        {
            // Non-zero types that are not 2 go to the fixed-table check below, with V0 set to 1
            // for that comparison.
            if (c.S2 != 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                // Stored block: dropping S1 & 7 bits reaches a byte boundary, because S1 and the
                // valid-bit count S1+16 have the same remainder mod 8. Example: S1 = 5 means 21
                // valid bits, and dropping 5 leaves 16.
                c.V0 = c.S1 & 7u;
                c.S1 -= c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= (int)(c.V0 & 31);
                }
                else
                {
                    c.S3 >>= (int)(c.V0 & 31);
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16u;
                    }
                    else
                    {
                        c.S1 += 16u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x8008544Cu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 += 2u;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                // LEN is the next 16 bits, kept at SP+2592; the 16 after it are read into S6 and
                // take no further part here.
                c.S6 = c.S3 & 65535u;
                c.S1 -= 16u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 16;
                }
                else
                {
                    c.S3 >>= 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16u;
                    }
                    else
                    {
                        c.S1 += 16u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800854B8u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                        c.S6 = m.ReadU32(c.S0 + 72u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 += 2u;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                m.WriteU32(c.SP + 2592u, c.S6);
                c.S6 = c.S3 & 65535u;
                c.S1 -= 16u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 16;
                }
                else
                {
                    c.S3 >>= 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16u;
                    }
                    else
                    {
                        c.S1 += 16u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x8008552Cu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                        c.S6 = m.ReadU32(c.S0 + 72u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 += 2u;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                // The byte counter is LEN - 1 counting down to uint.MaxValue, so LEN bytes are
                // copied, and a LEN of 0 goes straight to finish. Example: LEN 3 gives the counter
                // values 2, 1 and 0, and three stores.
                c.T0 = m.ReadU32(c.SP + 2592u);
                c.T1 = uint.MaxValue;
                c.T0 -= 1u;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 2592u, c.T0);
                    goto finish;
                }
                m.WriteU32(c.SP + 2592u, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    // When the output cursor equals the output end, the cached fields are written
                    // back with the cursor stored as the end value. The routine at offset 28 is
                    // then called, its returned V0 becomes the state pointer, and the cursors are
                    // reloaded.
                    if (c.S7 != c.FP)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        c.V0 = m.ReadU32(c.S0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.FP);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800855A0u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    // Each byte is taken as 8 bits from the same bit buffer, because input already
                    // moved into S3 would otherwise be skipped.
                    c.S6 = c.S3 & 255u;
                    c.S1 -= 8u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 8;
                    }
                    else
                    {
                        c.S3 >>= 8;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16u;
                        }
                        else
                        {
                            c.S1 += 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x800855FCu;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    // Only the low byte of S6 is stored, then the output cursor S7 advances by
                    // one.
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 += 1u;
                    c.T0 -= 1u;
                    if (c.T0 == c.S2)
                    {
                        break;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592u, c.T0);
                goto finish;
            }
            // Type 3 leaves through finish with A0 = 8 and nothing decoded; type 1 goes on to
            // build the fixed tables.
            if (c.S2 != c.V0)
            {
                c.A0 = 8u;
                goto finish;
            }
            // Fixed block: the length array at SP+1304 gets 288 entries, and the first run,
            // lengths 0 to 143 set to 8, is written downward from SP+1876 = 1304 + 143*4.
            c.A0 = 8u;
            c.S2 = 143u;
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.V1 = c.SP + 1876u;
            m.WriteU32(c.S0 + 52u, c.V0);
            while (true)
            {
                m.WriteU32(c.V1, c.A0);
                c.S2 -= 1u;
                if ((int)c.S2 < 0)
                {
                    break;
                }
                c.V1 -= 4u;
                Irq.Poll(c, m);
            }
            c.V1 -= 4u;
            // Lengths 144 to 255 get 9, written upward from SP+1880, the slot for 144.
            c.S2 = 144u;
            c.A0 = 9u;
            c.V1 = c.SP + 1880u;
            while (true)
            {
                m.WriteU32(c.V1, c.A0);
                c.S2 += 1u;
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 += 4u;
                Irq.Poll(c, m);
            }
            c.V1 += 4u;
            // The range tests before the 7 and 8 fills always pass, since S2 arrives as 256 and
            // then 280; 256 to 279 get 7 and 280 to 287 get 8.
            c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S2 << 2;
            }
            else
            {
                c.V0 = c.S2 << 2;
                c.A0 = 7u;
                c.V1 = c.SP + 1304u;
                c.V1 = c.V0 + c.V1;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 += 1u;
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 += 4u;
                    Irq.Poll(c, m);
                }
                c.V1 += 4u;
            }
            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = c.SP + 1304u;
            }
            else
            {
                c.V1 = c.SP + 1304u;
                c.A0 = 8u;
                c.V0 = c.S2 << 2;
                c.V1 = c.V0 + c.V1;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 += 1u;
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 += 4u;
                    Irq.Poll(c, m);
                }
                c.V1 += 4u;
            }
            // Thirty distance lengths of 5 are written downward from SP+2572 to SP+2456, the array
            // passed below.
            c.V1 = 5u;
            c.S2 = 29u;
            c.V0 = c.SP + 2572u;
            while (true)
            {
                m.WriteU32(c.V0, c.V1);
                c.S2 -= 1u;
                if ((int)c.S2 < 0)
                {
                    break;
                }
                c.V0 -= 4u;
                Irq.Poll(c, m);
            }
            c.V0 -= 4u;
            // Fixed literal/length build: 288 lengths at SP+1304, A3 257, and the same symbol
            // tables as the dynamic case, but 7 at word 32 instead of 9.
            c.A0 = c.S0;
            c.A1 = c.SP + 1304u;
            c.A2 = 288u;
            c.A3 = 257u;
            c.V0 = 0x800A0000u;
            c.V0 += 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28672u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 7u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 0x8008574Cu;
            Dispatcher.Call(c, m, 0x80083E00u);
            // Fixed distance build arguments: 30 lengths at SP+2456, A3 0, and 5 at word 32; the
            // call is the shared one below.
            c.A0 = c.S0;
            c.A1 = c.SP + 2456u;
            c.A2 = 30u;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 += 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 5u;
            m.WriteU32(c.SP + 32u, c.V0);
        }
        // The shared call builds the distance table for both Huffman cases, with the arguments set
        // by whichever branch ran.
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x800857C4u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
        }
        // The cursors and bit buffer are written to the state block before the routine at
        // 0x80084364 and read back after it, so any change it makes to them carries on. S0 is not
        // replaced by its V0.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36u, c.S7);
        m.WriteU32(c.S0 + 40u, c.FP);
        m.WriteU32(c.S0 + 12u, c.S4);
        m.WriteU32(c.S0 + 16u, c.S5);
        m.WriteU32(c.S0 + 20u, c.S3);
        m.WriteU32(c.S0 + 24u, c.S1);
        c.RA = 0x80085800u;
        Dispatcher.Call(c, m, 0x80084364u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
    // finish: a zero entry value of offset 72 leads on to 0x80084B5C, with the low bit of S3 in S6
    // and the frame left in place.
    finish:
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        // Otherwise the callee-saved registers and RA are restored from the top of the frame, and
        // SP is moved up by 2664 to pop it.
        c.S6 = c.S3 & 1u;
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP += 2664u;
    }
}
