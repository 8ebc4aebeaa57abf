/*
 * Decodes the header of one DEFLATE block and either copies a stored block byte by byte or builds
 * Huffman lookup tables and hands off to 0x80084364. V0 carries a pointer to the stream-state
 * struct and S2 the block type. The stream state is cached in registers: S4 input pointer, S5
 * input end, S3 bit accumulator, S1 spare-bit count, S7 output pointer, FP output end. Before each
 * indirect callback (refill at field 4, flush at field 28, hook at field 0) that cache is written
 * back to the struct, and the callee's V0 result becomes the new S0 before the fields are
 * reloaded. Every table goes through 0x80083E00. The method ends either by tail-calling 0x80084B5C
 * or by unwinding a 2664-byte frame that SP must already point at.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>Inflate one block (dynamic, stored or fixed Huffman) from the s3 bit accumulator, building the code-length tables as needed.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084C70(CpuContext c, IMemory m)
    {
        // These loads give the struct layout: offset 12 input read pointer, 16 input end, 20 bit
        // accumulator, 24 spare-bit count, 36 output write pointer, 40 output end, 72 the value
        // kept in S6. The same seven offsets are used for every write-back and reload below.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S6 = m.ReadU32(c.S0 + 72u);
        // Block type 2 takes the dynamic-table path, 0 the stored path and 1 the fixed-table path.
        // Any other value reaches the tail without reading input. decodeCodes stays true only for
        // the two Huffman paths, which share the final distance-table build and the call into
        // 0x80084364.
        c.V0 = 2u;
        bool decodeCodes = true;
        if (c.S2 == c.V0)
        {
            // Bit-read pattern used throughout: the accumulator holds S1 + 16 valid bits, so up to
            // 16 bits can be taken from its low end before any refill. Here the low 5 bits (HLIT)
            // are taken and S1 drops by 5. If S1 goes negative, a new halfword is appended after
            // the shift.
            c.S6 = c.S3 & 31u;
            c.S1 = c.S1 - 5u;
            // A non-negative S1 means at least 16 bits are still buffered, so the shift alone
            // keeps the invariant.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 5;
            }
            else
            {
                // Example: S1 = 3 means 19 buffered bits. Taking 5 leaves 14 bits and S1 = -2.
                // Adding 16 gives S1 = 14, exactly the bit position where the next halfword must
                // be ORed in, which restores 30 bits = 14 + 16.
                c.S3 = c.S3 >> 5;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
                    // The read pointer equals the input end, so the cached state is stored (fields
                    // 12 and 16 both get S5, since they are equal) and the function whose address
                    // is in field 4 is called with A0 = the struct. Its V0 result is the new
                    // struct pointer. All seven fields are reloaded, so the halfword read that
                    // follows uses whatever read pointer the callee left.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // RA is set to the matching guest return address before each dispatched call.
                    // The same pattern recurs at every Dispatcher.Call below.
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
                // Appends the next 16 input bits just above the bits already buffered and advances
                // the read pointer by two bytes.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // HLIT: the 5-bit field plus 257 gives the literal/length length count, 257..288. It
            // is kept in the frame at SP+2600 because S6 is reused for every later field.
            c.S6 = c.S6 + 257u;
            m.WriteU32(c.SP + 2600u, c.S6);
            // HDIST: the next 5 bits, read with the same refill pattern.
            c.S6 = c.S3 & 31u;
            c.S1 = c.S1 - 5u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 5;
            }
            else
            {
                c.S3 = c.S3 >> 5;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The distance length count is the field plus 1, so 1..32, kept at SP+2596. HLIT +
            // HDIST is later the number of code lengths to decode.
            c.S6 = c.S6 + 1u;
            m.WriteU32(c.SP + 2596u, c.S6);
            // HCLEN: 4 bits. The number of 3-bit code-length lengths that follow is this plus 4,
            // so 4..19.
            c.S6 = c.S3 & 15u;
            c.S1 = c.S1 - 4u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 4;
            }
            else
            {
                c.S3 = c.S3 >> 4;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // S2 is the index of the next code-length length to read.
            c.S2 = 0u;
            // Field 52 is reset from field 44 before the code-length table is built. The same
            // reset happens again before the literal/length build, but not between the
            // literal/length and distance builds.
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A1 = c.S6 + 4u;
            // A1 is at least 4 for any 4-bit field, so the first branch can never be taken with
            // real header data. Both branches store field 52.
            if ((int)c.A1 <= 0)
            {
                m.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            }
            else
            {
                m.WriteU32(c.S0 + 52u, c.V0);
                while (true)
                {
                    // Each iteration takes one 3-bit length. The byte at 0x800A70B8 + S2 picks the
                    // slot, scaled by 4 because the lengths are 32-bit words in the array whose
                    // address is stored at SP+2604.
                    c.S6 = c.S3 & 7u;
                    c.S1 = c.S1 - 3u;
                    c.T1 = 0x800A0000u;
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    // The destination V1 is computed before a possible refill. V1 and the loop
                    // limit A1 are therefore spilled to SP+2608 and SP+2612 around the callback
                    // and restored after it.
                    if ((int)c.S1 >= 0)
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16u;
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
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The store of each length follows the limit test, so the final length is
                    // stored once after the loop exits. Each of the A1 lengths read is still
                    // written exactly once, to its own slot.
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    m.WriteU32(c.V1, c.S6);
                    // Irq.Poll inside long loops lets pending interrupts run between iterations.
                    // It recurs in every fill and copy loop below.
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            }
            // Slots for indices from HCLEN + 4 up to 18 are cleared to 0 through the same slot
            // table. All 19 code-length slots therefore hold a defined length before the build.
            // For example, HCLEN = 10 reads 14 lengths and clears 5 slots.
            while (c.V0 != 0u)
            {
                c.T1 = 0x800A0000u;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 28856u;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            }
            // Builds the code-length lookup table with A1 = SP+40 as the length array, A2 = 19 and
            // A3 = 19. The table arguments at SP+16 and SP+20 are zero, SP+24 and SP+28 get the
            // addresses of fields 56 and 64, and SP+32 holds 7. Afterwards field 56 is used as the
            // table base and field 64 as its index width in bits.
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
            Dispatcher.Call(c, m, 0x80083E00u);
            // Field 0 holds a hook address. When it is non-zero, it is called with the register
            // cache written back, and its V0 result replaces the struct pointer, as on the refill
            // path. In the dynamic path it runs after each of the three table builds.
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
            // Decodes HLIT + HDIST code lengths with the new table. The total is kept at SP+2592,
            // the index mask at SP+2588 and the table base at SP+2580. A3 remembers the last
            // length for repeat symbol 16, and S2 counts lengths produced.
            c.A3 = 0u;
            c.T1 = m.ReadU32(c.SP + 2600u);
            c.T0 = m.ReadU32(c.SP + 2596u);
            c.V0 = 1u;
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            // The mask is (1 << width) - 1. For example, a width of 7 gives 127, so the low 7
            // accumulator bits select one of 128 entries.
            c.V0 = c.V0 << ((int)c.V1 & 31);
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.SP + 2588u, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56u);
            c.S2 = c.A3;
            // The total is at least 258 (257 + 1), so the decode loop always runs. Both branches
            // store the table base.
            if ((int)c.T0 <= 0)
            {
                m.WriteU32(c.SP + 2580u, c.T1);
            }
            else
            {
                m.WriteU32(c.SP + 2580u, c.T1);
                // A1 starts at the base of the length array and is the write cursor for single
                // lengths.
                c.A1 = m.ReadU32(c.SP + 2604u);
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588u);
                    c.T0 = m.ReadU32(c.SP + 2580u);
                    // Entries are 8 bytes: the byte at +6 is how many bits the code occupies and
                    // the halfword at +4 is the decoded symbol. Indexing by the masked low bits
                    // resolves each symbol in one lookup.
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                    // Exactly the code's own bit count is consumed, not the full index width. A1,
                    // A2 and A3 are spilled around the refill because the symbol is still to be
                    // read through A2.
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
                            c.S1 = c.S1 + 16u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16u;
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
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // Symbols 0..15 are plain lengths. Each is stored at A1, remembered in A3, and
                    // advances both A1 and S2 by one entry.
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4u;
                        c.S2 = c.S2 + 1u;
                    }
                    else
                    {
                        c.V0 = 16u;
                        // Symbol 16 repeats the previous length A3, taking the count from the next
                        // 2 bits.
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 3u;
                            c.S1 = c.S1 - 2u;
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
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = field + 2, and the loop stops once V1 is decremented to
                            // uint.MaxValue, so field + 3 entries (3..6) are written. For example,
                            // field 1 writes four copies. S2 grows by the same count: once per
                            // iteration except the last, plus once after the loop.
                            c.V1 = c.S6 + 2u;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                            }
                            else
                            {
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                // Repeat writes go to the array base + S2 * 4 rather than through
                                // A1. A1 is advanced in step so it still points at the next free
                                // entry for later single lengths.
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0, c.A3);
                                    c.V0 = c.V0 + 4u;
                                    c.A1 = c.A1 + 4u;
                                    c.V1 = c.V1 - 1u;
                                    if (c.V1 == c.A0)
                                    {
                                        break;
                                    }
                                    c.S2 = c.S2 + 1u;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1u;
                            }
                        }
                        else
                        {
                            c.S6 = c.S3 & 3u;
                            c.V0 = 17u;
                            // Symbol 17 writes a run of zero lengths whose count comes from the
                            // next 3 bits.
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 127u;
                                c.S6 = c.S3 & 7u;
                                c.S1 = c.S1 - 3u;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 3;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 3;
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + 16u;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + 16u;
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
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << ((int)c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 = field + 2 again yields field + 3 zeros, so 3..10. For
                                // example, field 7 writes 10 zeros.
                                c.V1 = c.S6 + 2u;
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
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, 0u);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 1u;
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1u;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1u;
                                }
                                // After a zero run, the remembered length becomes 0, so a
                                // following symbol 16 repeats zeros.
                                c.A3 = 0u;
                            }
                            else
                            {
                                // Every symbol above 17 takes this branch: the next 7 bits give a
                                // run of zero lengths.
                                c.S6 = c.S3 & 127u;
                                c.S1 = c.S1 - 7u;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 7;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 7;
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + 16u;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + 16u;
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
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << ((int)c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 = field + 10, so field + 11 zeros are written, 11..138. For
                                // example, field 127 writes 138.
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
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, 0u);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 1u;
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1u;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1u;
                                }
                                c.A3 = 0u;
                            }
                        }
                    }
                    // Decoding stops once S2 reaches HLIT + HDIST.
                    c.T1 = m.ReadU32(c.SP + 2592u);
                    c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            // Hook at field 0 runs again after the length decode, with the same write-back and
            // reload.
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
            // Builds the literal/length table from the first HLIT lengths at SP+40, with A3 = 257.
            // The constant tables at 0x800A6FC0 and 0x800A7000 go in SP+16 and SP+20. Results land
            // in fields 56 and 64, overwriting the code-length table's base and width, and SP+32
            // holds 9.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A3 = 257u;
            m.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 28672u;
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
            // Prepares the distance-table build, which is issued after the paths join. A1 is the
            // length array plus HLIT * 4, the first distance length; for example, HLIT = 260 gives
            // an offset of 1040 bytes. A2 = HDIST, A3 = 0, the tables are 0x800A7040 and
            // 0x800A707C, the outputs are fields 60 and 68, and SP+32 holds 6.
            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.T0 = m.ReadU32(c.SP + 2600u);
            c.T1 = m.ReadU32(c.SP + 2604u);
            c.A2 = m.ReadU32(c.SP + 2596u);
            c.V0 = c.V0 + 28796u;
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
        else if (c.S2 == 0u)
        {
            c.V0 = 1u;
            // Stored block: drops S1 & 7 bits to reach a byte boundary. Because the accumulator
            // holds S1 + 16 bits, removing S1 mod 8 leaves a whole number of bytes. For example,
            // S1 = 13 holds 29 bits, and dropping 5 leaves 24.
            c.V0 = c.S1 & 7u;
            c.S1 = c.S1 - c.V0;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> ((int)c.V0 & 31);
            }
            else
            {
                c.S3 = c.S3 >> ((int)c.V0 & 31);
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The next 16 bits are the byte count, saved at SP+2592.
            c.S6 = c.S3 & 65535u;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 16;
            }
            else
            {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32(c.SP + 2592u, c.S6);
            // Consumes the following 16 header bits. The copy below is driven only by the saved
            // count.
            c.S6 = c.S3 & 65535u;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 16;
            }
            else
            {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The counter runs from count - 1 down to uint.MaxValue, so exactly count bytes are
            // copied. For example, a count of 3 copies at counters 2, 1 and 0. A count of 0 makes
            // the first decrement equal uint.MaxValue, and the loop is skipped.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = uint.MaxValue;
            c.T0 = c.T0 - 1u;
            if (c.T0 == c.T1)
            {
                m.WriteU32(c.SP + 2592u, c.T0);
            }
            else
            {
                m.WriteU32(c.SP + 2592u, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    // When the output pointer reaches the output end, the state is stored with
                    // both output fields set to FP and the function at field 28 is called. Its V0
                    // result becomes the struct, and the pointers, including a fresh output
                    // pointer and end, are reloaded before the byte is written.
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
                    // Bytes are taken 8 bits at a time from the accumulator. Whole bytes already
                    // buffered after alignment are copied first, and halfwords are appended only
                    // as the count drops below 16 buffered bits.
                    c.S6 = c.S3 & 255u;
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 8;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 8;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16u;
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
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The remaining count lives in the frame at SP+2592 across the callbacks. S2
                    // holds the uint.MaxValue end marker.
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 = c.S7 + 1u;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 == c.S2)
                    {
                        break;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592u, c.T0);
            }
            // A stored block needs no tables, so the shared table build and the call into
            // 0x80084364 are skipped.
            decodeCodes = false;
        }
        else
        {
            // Fixed-table block. A0 = 8 is the first length to fill, and the S2 test below selects
            // this path.
            c.V0 = 1u;
            c.A0 = 8u;
            if (c.S2 == c.V0)
            {
                // Field 52 is reset. Lengths 0..143 are set to 8, written downward from SP+1876
                // (SP+1304 + 143 * 4) to SP+1304.
                c.S2 = 143u;
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.V1 = c.SP + 1876u;
                m.WriteU32(c.S0 + 52u, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1u;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 - 4u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4u;
                // Lengths 144..255 are set to 9, starting at SP+1880, which is entry 144.
                c.S2 = 144u;
                c.A0 = 9u;
                c.V1 = c.SP + 1880u;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4u;
                // Lengths 256..279 are set to 7. S2 arrives as 256, so the test always admits the
                // fill.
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
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                // Lengths 280..287 are set to 8, completing the 288 fixed literal/length lengths
                // of the DEFLATE format.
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
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                // All 30 distance lengths are set to 5 in the array at SP+2456, filled downward
                // from SP+2572 (SP+2456 + 29 * 4).
                c.V1 = 5u;
                c.S2 = 29u;
                c.V0 = c.SP + 2572u;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1u;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V0 = c.V0 - 4u;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4u;
                // Builds the literal/length table from the 288 fixed lengths with A3 = 257, the
                // same constant tables and outputs in fields 56 and 64. Here SP+32 holds 7 rather
                // than 9, and no hook call follows this build.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304u;
                c.A2 = 288u;
                c.A3 = 257u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28672u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 0x8008574Cu;
                Dispatcher.Call(c, m, 0x80083E00u);
                // Distance setup for the fixed path: 30 lengths at SP+2456, A3 = 0, constant
                // tables 0x800A7040 and 0x800A707C, outputs in fields 60 and 68, and SP+32 holds
                // 5.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456u;
                c.A2 = 30u;
                c.A3 = 0u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28796u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 60u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 68u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 5u;
                m.WriteU32(c.SP + 32u, c.V0);
            }
            else
            {
                // Block types other than 0, 1 and 2 leave every table and the stream state
                // untouched.
                decodeCodes = false;
            }
        }
        if (decodeCodes)
        {
            // Issues the distance-table build with whichever argument set the dynamic or fixed
            // path prepared, then runs the field 0 hook.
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
            // The cached stream state is written back so 0x80084364 sees the current pointers and
            // bits. The six fields are reloaded from the same S0 afterwards, picking up any
            // changes that call made.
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
        }
        // The word at SP+2584 decides the exit. Zero tail-calls 0x80084B5C with S6 set to the
        // lowest accumulator bit and returns; any other value unwinds the frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        // Restores RA, FP and S7..S0 from SP+2624..SP+2660 and releases the 2664-byte frame. This
        // method never allocates that frame, so it must be entered with SP at the frame's base.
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
        c.SP = c.SP + 2664u;
    }
}
