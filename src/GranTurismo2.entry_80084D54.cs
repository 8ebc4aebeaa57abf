/*
 * Reads the header of a block whose code lengths are themselves Huffman-coded, builds three
 * decoding tables from it, and then hands the bit stream to a code decoder. A state record, whose
 * address arrives in V0, holds the input pointer, end pointer, bit buffer and bit count. That
 * state is kept in registers and written back whenever another routine is called. First 3-bit
 * lengths are read into up to 19 slots and a first table is built from them. That table then
 * decodes a run-length coded list of lengths, which feeds two further tables before
 * InflateCodeDecoder runs. The routine works inside a 2664-byte stack frame it does not allocate,
 * and it either releases that frame or jumps on to a fixed address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    
    #region Methods
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084D54(CpuContext c, IMemory m) {
        // Record fields used as registers: 12 is the input pointer, 16 the end pointer, 20 the bit
        // buffer and 24 the bit count. Fields 36, 40 and 72 are also carried, and every save below
        // writes the same set back.
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12));
        c.S5 = m.ReadU32((c.S0 + 16));
        c.S3 = m.ReadU32((c.S0 + 20));
        c.S1 = m.ReadU32((c.S0 + 24));
        c.S7 = m.ReadU32((c.S0 + 36));
        c.FP = m.ReadU32((c.S0 + 40));
        c.S6 = m.ReadU32((c.S0 + 72));
        // Appends one 16-bit halfword at bit S1. From here on the buffer holds S1+16 valid bits,
        // so up to 16 bits can be peeked at any time.
        c.V0 = m.ReadU16(c.S4);
        c.S4 = (c.S4 + 2);
        c.V0 <<= (int)((c.S1 & 31));
        c.S3 |= c.V0;
        // The value from field 72 plus one is kept at SP+2596. It is later both the length count
        // for the third table and part of the total count of lengths. After this, S6 is only
        // scratch.
        c.S6 = (c.S6 + 1);
        m.WriteU32((c.SP + 2596), c.S6);
        // Takes 4 bits, which become a count of 4 to 19 slots below, and consumes them.
        c.S6 = (c.S3 & 15);
        c.S1 = (c.S1 - 4);
        // Refill rule used throughout: consume n bits by S1 -= n, and only when S1 goes negative
        // add 16 and append a halfword at bit S1. For example, S1=3 holds 19 bits; taking 4 leaves
        // 15 bits with S1=-1, which becomes 15, and the new halfword brings the buffer to 31 bits.
        if ((int)c.S1 >= 0) {
            c.S3 >>= 4;
        } else {
            c.S3 >>= 4;
            // When the input pointer has reached the end pointer, no halfword is left to append,
            // so the input must be refilled first.
            if (c.S4 != c.S5) {
                c.S1 = (c.S1 + 16);
            } else {
                c.S1 = (c.S1 + 16);
                // Refill: the routine whose address is in field 4 is called with the record in A0
                // and all state written back. Fields 12 and 16 both receive the end pointer. It
                // returns the record address in V0, and all state is reloaded from that record
                // before the halfword read continues.
                c.V0 = m.ReadU32((c.S0 + 4));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12), c.S5);
                m.WriteU32((c.A0 + 16), c.S5);
                m.WriteU32((c.A0 + 20), c.S3);
                m.WriteU32((c.A0 + 24), c.S1);
                m.WriteU32((c.A0 + 36), c.S7);
                m.WriteU32((c.A0 + 40), c.FP);
                m.WriteU32((c.A0 + 72), c.S6);
                // RA is set to the address the called code returns to, as the dispatched routine
                // expects.
                c.RA = 2148027852U;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12));
                c.S5 = m.ReadU32((c.S0 + 16));
                c.S3 = m.ReadU32((c.S0 + 20));
                c.S1 = m.ReadU32((c.S0 + 24));
                c.S7 = m.ReadU32((c.S0 + 36));
                c.FP = m.ReadU32((c.S0 + 40));
                c.S6 = m.ReadU32((c.S0 + 72));
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 = (c.S4 + 2);
            c.V0 <<= (int)((c.S1 & 31));
            c.S3 |= c.V0;
        }
        // S2 counts slots filled, and field 44 is copied to field 52 before the first table is
        // built.
        c.S2 = 0;
        c.V0 = m.ReadU32((c.S0 + 44));
        // A1 is the number of 3-bit lengths to read, 4 to 19.
        c.A1 = (c.S6 + 4);
        if ((int)c.A1 <= 0) {
            m.WriteU32((c.S0 + 52), c.V0);
        } else {
            m.WriteU32((c.S0 + 52), c.V0);
            while (true) {
                // Each pass takes 3 bits as one length.
                c.S6 = (c.S3 & 7);
                c.S1 = (c.S1 - 3);
                // The slot for entry S2 is not S2 itself but the byte at this fixed table address
                // plus S2. That byte is scaled by 4 into the word array whose base is stored at
                // SP+2604, so slots are filled in the table's order.
                c.T1 = 2148139008U;
                c.T1 = (c.T1 + 28856);
                c.V0 = (c.S2 + c.T1);
                c.S3 >>= 3;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32((c.SP + 2604));
                c.V0 <<= 2;
                if ((int)c.S1 >= 0) {
                    c.V1 = (c.T0 + c.V0);
                } else {
                    c.V1 = (c.T0 + c.V0);
                    if (c.S4 != c.S5) {
                        c.S1 = (c.S1 + 16);
                    } else {
                        c.S1 = (c.S1 + 16);
                        c.V0 = m.ReadU32((c.S0 + 4));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12), c.S5);
                        m.WriteU32((c.A0 + 16), c.S5);
                        m.WriteU32((c.A0 + 20), c.S3);
                        m.WriteU32((c.A0 + 24), c.S1);
                        m.WriteU32((c.A0 + 36), c.S7);
                        m.WriteU32((c.A0 + 40), c.FP);
                        m.WriteU32((c.A0 + 72), c.S6);
                        // V1, the pending destination slot, and A1, the count, are spilled around
                        // the refill call because the callee may change them.
                        m.WriteU32((c.SP + 2608), c.V1);
                        m.WriteU32((c.SP + 2612), c.A1);
                        c.RA = 2148028020U;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12));
                        c.S5 = m.ReadU32((c.S0 + 16));
                        c.S3 = m.ReadU32((c.S0 + 20));
                        c.S1 = m.ReadU32((c.S0 + 24));
                        c.S7 = m.ReadU32((c.S0 + 36));
                        c.FP = m.ReadU32((c.S0 + 40));
                        c.S6 = m.ReadU32((c.S0 + 72));
                        c.A1 = m.ReadU32((c.SP + 2612));
                        c.V1 = m.ReadU32((c.SP + 2608));
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = (c.S4 + 2);
                    c.V0 <<= (int)((c.S1 & 31));
                    c.S3 |= c.V0;
                }
                // The store for this pass is done only after the count check. For A1=4, passes
                // write three times inside the loop and once after the break, giving four slots.
                c.S2 = (c.S2 + 1);
                c.V0 = (((int)c.S2 < (int)c.A1) ? 1U : 0U);
                if (c.V0 == 0) { break; }
                m.WriteU32(c.V1, c.S6);
                // Gives pending interrupts a chance to run on each pass of a long loop.
                Irq.Poll(c, m);
            }
            m.WriteU32(c.V1, c.S6);
        }
        // Every slot from S2 up to 19 is set to zero through the same byte order, so unread
        // lengths count as zero. When A1 is 19 this loop does nothing.
        c.V0 = (((int)c.S2 < 19) ? 1U : 0U);
        while (c.V0 != 0) {
            c.T1 = 2148139008U;
            Irq.Poll(c, m);
            c.T1 = (c.T1 + 28856);
            c.V0 = (c.S2 + c.T1);
            c.S2 = (c.S2 + 1);
            c.V0 = m.ReadU8(c.V0);
            c.T0 = m.ReadU32((c.SP + 2604));
            c.V0 <<= 2;
            c.V0 = (c.T0 + c.V0);
            m.WriteU32(c.V0, 0);
            c.V0 = (((int)c.S2 < 19) ? 1U : 0U);
        }
        c.T1 = 2148139008U;
        c.A0 = c.S0;
        // First table build: A0 is the record, A1 is the array at SP+40, and A2 and A3 are both
        // 19. The five words at SP+16 to SP+32 are the stack arguments beyond the fourth in MIPS
        // o32 convention: two zero words, the addresses of record fields 56 and 64, and the width
        // 7.
        c.A1 = (c.SP + 40);
        c.A2 = 19;
        c.A3 = c.A2;
        c.V0 = (c.S0 + 56);
        m.WriteU32((c.SP + 24), c.V0);
        c.V0 = (c.S0 + 64);
        m.WriteU32((c.SP + 28), c.V0);
        c.V0 = 7;
        m.WriteU32((c.SP + 16), 0);
        m.WriteU32((c.SP + 20), 0);
        m.WriteU32((c.SP + 32), c.V0);
        c.RA = 2148028196U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        // Word 0 of the record is a routine address checked after each table build. If it is
        // nonzero, it is called with all state saved and the record reloaded from the returned
        // pointer; zero means the call is skipped.
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12), c.S4);
            m.WriteU32((c.A0 + 16), c.S5);
            m.WriteU32((c.A0 + 20), c.S3);
            m.WriteU32((c.A0 + 24), c.S1);
            m.WriteU32((c.A0 + 36), c.S7);
            m.WriteU32((c.A0 + 40), c.FP);
            m.WriteU32((c.A0 + 72), c.S6);
            c.RA = 2148028244U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12));
            c.S5 = m.ReadU32((c.S0 + 16));
            c.S3 = m.ReadU32((c.S0 + 20));
            c.S1 = m.ReadU32((c.S0 + 24));
            c.S7 = m.ReadU32((c.S0 + 36));
            c.FP = m.ReadU32((c.S0 + 40));
            c.S6 = m.ReadU32((c.S0 + 72));
        }
        c.A3 = 0;
        // The total number of lengths to decode is the count at SP+2600 plus the count at SP+2596,
        // kept at SP+2592. For example, 260 and 30 give 290.
        c.T1 = m.ReadU32((c.SP + 2600));
        c.T0 = m.ReadU32((c.SP + 2596));
        c.V0 = 1;
        c.T1 += c.T0;
        m.WriteU32((c.SP + 2592), c.T1);
        c.V1 = m.ReadU32((c.S0 + 64));
        c.T0 = m.ReadU32((c.SP + 2592));
        // Mask = (1 << width) - 1, where width is taken from record field 64, whose address was
        // passed to the builder. Width 7 gives mask 127.
        c.V0 <<= (int)(c.V1 & 31);
        c.V0 -= 1;
        m.WriteU32((c.SP + 2588), c.V0);
        // The table address is read from field 56 and kept at SP+2580. A3, the last literal
        // length, starts at 0 and S2 restarts from 0.
        c.T1 = m.ReadU32((c.S0 + 56));
        c.S2 = c.A3;
        if ((int)c.T0 <= 0) {
            m.WriteU32((c.SP + 2580), c.T1);
        } else {
            m.WriteU32((c.SP + 2580), c.T1);
            // A1 walks the output array from its base at SP+2604, one word per length written.
            c.A1 = m.ReadU32((c.SP + 2604));
            while (true) {
                c.T1 = m.ReadU32((c.SP + 2588));
                c.T0 = m.ReadU32((c.SP + 2580));
                // Table entries are 8 bytes: byte 6 is the number of bits to consume and halfword
                // 4 is the symbol. With mask 127 and low buffer bits 0x25, entry 37 at byte offset
                // 296 is used.
                c.V0 = (c.S3 & c.T1);
                c.V0 <<= 3;
                c.A2 = (c.T0 + c.V0);
                c.V1 = m.ReadU8((c.A2 + 6));
                c.S1 = (c.S1 - c.V1);
                if ((int)c.S1 >= 0) {
                    c.S3 >>= (int)(c.V1 & 31);
                } else {
                    c.S3 >>= (int)(c.V1 & 31);
                    if (c.S4 != c.S5) {
                        c.S1 = (c.S1 + 16);
                    } else {
                        c.S1 = (c.S1 + 16);
                        c.V0 = m.ReadU32((c.S0 + 4));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12), c.S5);
                        m.WriteU32((c.A0 + 16), c.S5);
                        m.WriteU32((c.A0 + 20), c.S3);
                        m.WriteU32((c.A0 + 24), c.S1);
                        m.WriteU32((c.A0 + 36), c.S7);
                        m.WriteU32((c.A0 + 40), c.FP);
                        m.WriteU32((c.A0 + 72), c.S6);
                        // A1, A2 and A3 are live across the refill, so they are spilled to SP+2612
                        // to SP+2620 and reloaded.
                        m.WriteU32((c.SP + 2612), c.A1);
                        m.WriteU32((c.SP + 2616), c.A2);
                        m.WriteU32((c.SP + 2620), c.A3);
                        c.RA = 2148028440U;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12));
                        c.S5 = m.ReadU32((c.S0 + 16));
                        c.S3 = m.ReadU32((c.S0 + 20));
                        c.S1 = m.ReadU32((c.S0 + 24));
                        c.S7 = m.ReadU32((c.S0 + 36));
                        c.FP = m.ReadU32((c.S0 + 40));
                        c.S6 = m.ReadU32((c.S0 + 72));
                        c.A3 = m.ReadU32((c.SP + 2620));
                        c.A2 = m.ReadU32((c.SP + 2616));
                        c.A1 = m.ReadU32((c.SP + 2612));
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = (c.S4 + 2);
                    c.V0 <<= (int)((c.S1 & 31));
                    c.S3 |= c.V0;
                }
                c.V1 = m.ReadU16((c.A2 + 4));
                // Symbols 0 to 15 are lengths themselves. Each one is stored, advances A1 and S2
                // by one, and is remembered in A3 for later repeats.
                c.V0 = (((int)c.V1 < 16) ? 1U : 0U);
                if (c.V0 != 0) {
                    c.V0 = 16;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = (c.A1 + 4);
                    c.S2 = (c.S2 + 1);
                } else {
                    c.V0 = 16;
                    // Symbol 16 repeats the last length in A3. Two more bits give a count of 3 to
                    // 6.
                    if (c.V1 == c.V0) {
                        c.S6 = (c.S3 & 3);
                        c.S1 = (c.S1 - 2);
                        if ((int)c.S1 >= 0) {
                            c.S3 >>= 2;
                        } else {
                            c.S3 >>= 2;
                            if (c.S4 != c.S5) {
                                c.S1 = (c.S1 + c.V0);
                            } else {
                                c.S1 = (c.S1 + c.V0);
                                c.V0 = m.ReadU32((c.S0 + 4));
                                c.A0 = c.S0;
                                m.WriteU32((c.A0 + 12), c.S5);
                                m.WriteU32((c.A0 + 16), c.S5);
                                m.WriteU32((c.A0 + 20), c.S3);
                                m.WriteU32((c.A0 + 24), c.S1);
                                m.WriteU32((c.A0 + 36), c.S7);
                                m.WriteU32((c.A0 + 40), c.FP);
                                m.WriteU32((c.A0 + 72), c.S6);
                                m.WriteU32((c.SP + 2612), c.A1);
                                m.WriteU32((c.SP + 2620), c.A3);
                                c.RA = 2148028616U;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32((c.S0 + 12));
                                c.S5 = m.ReadU32((c.S0 + 16));
                                c.S3 = m.ReadU32((c.S0 + 20));
                                c.S1 = m.ReadU32((c.S0 + 24));
                                c.S7 = m.ReadU32((c.S0 + 36));
                                c.FP = m.ReadU32((c.S0 + 40));
                                c.S6 = m.ReadU32((c.S0 + 72));
                                c.A3 = m.ReadU32((c.SP + 2620));
                                c.A1 = m.ReadU32((c.SP + 2612));
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = (c.S4 + 2);
                            c.V0 <<= (int)((c.S1 & 31));
                            c.S3 |= c.V0;
                        }
                        // V1 = extra+2 counts down to -1, so extra+3 words are written. With extra
                        // 2, V1 goes 4,3,2,1,0, making five writes. S2 rises once per write:
                        // inside the loop for all but the last write, then once after it.
                        c.V1 = (c.S6 + 2);
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1) {
                            c.V0 = (c.S2 << 2);
                        } else {
                            c.V0 = (c.S2 << 2);
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32((c.SP + 2604));
                            c.V0 += c.T0;
                            while (true) {
                                // The write address follows S2 from the base at SP+2604, and A1 is
                                // advanced in step so later literal stores land after the run.
                                m.WriteU32(c.V0, c.A3);
                                c.V0 += 4;
                                c.A1 = (c.A1 + 4);
                                c.V1 -= 1;
                                if (c.V1 == c.A0) { break; }
                                c.S2 = (c.S2 + 1);
                                Irq.Poll(c, m);
                            }
                            c.S2 = (c.S2 + 1);
                        }
                    } else {
                        // Symbols above 16 read 2 bits here before the real field is chosen below.
                        // Only the bit count change matters, so this value is replaced before use.
                        c.S6 = (c.S3 & 3);
                        c.V0 = 17;
                        // Symbol 17 writes a run of zeros: 3 extra bits give 3 to 10 zero words,
                        // using the same countdown as the repeat case.
                        if (c.V1 == c.V0) {
                            c.S6 = (c.S3 & 127);
                            c.S6 = (c.S3 & 7);
                            c.S1 = (c.S1 - 3);
                            if ((int)c.S1 >= 0) {
                                c.S3 >>= 3;
                            } else {
                                c.S3 >>= 3;
                                if (c.S4 != c.S5) {
                                    c.S1 = (c.S1 + 16);
                                } else {
                                    c.S1 = (c.S1 + 16);
                                    c.V0 = m.ReadU32((c.S0 + 4));
                                    c.A0 = c.S0;
                                    m.WriteU32((c.A0 + 12), c.S5);
                                    m.WriteU32((c.A0 + 16), c.S5);
                                    m.WriteU32((c.A0 + 20), c.S3);
                                    m.WriteU32((c.A0 + 24), c.S1);
                                    m.WriteU32((c.A0 + 36), c.S7);
                                    m.WriteU32((c.A0 + 40), c.FP);
                                    m.WriteU32((c.A0 + 72), c.S6);
                                    m.WriteU32((c.SP + 2612), c.A1);
                                    c.RA = 2148028816U;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32((c.S0 + 12));
                                    c.S5 = m.ReadU32((c.S0 + 16));
                                    c.S3 = m.ReadU32((c.S0 + 20));
                                    c.S1 = m.ReadU32((c.S0 + 24));
                                    c.S7 = m.ReadU32((c.S0 + 36));
                                    c.FP = m.ReadU32((c.S0 + 40));
                                    c.S6 = m.ReadU32((c.S0 + 72));
                                    c.A1 = m.ReadU32((c.SP + 2612));
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = (c.S4 + 2);
                                c.V0 <<= (int)((c.S1 & 31));
                                c.S3 |= c.V0;
                            }
                            c.V1 = (c.S6 + 2);
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1) {
                                c.V0 = (c.S2 << 2);
                            } else {
                                c.V0 = (c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32((c.SP + 2604));
                                c.V0 += c.T0;
                                while (true) {
                                    m.WriteU32(c.V0, 0);
                                    c.V0 += 4;
                                    c.A1 = (c.A1 + 4);
                                    c.V1 -= 1;
                                    if (c.V1 == c.A0) { break; }
                                    c.S2 = (c.S2 + 1);
                                    Irq.Poll(c, m);
                                }
                                c.S2 = (c.S2 + 1);
                            }
                        } else {
                            // Any other symbol writes a longer run of zeros: 7 extra bits with V1
                            // = extra+10 give extra+11 words, from 11 to 138. With extra 127, V1
                            // starts at 137 and 138 words are written.
                            c.S6 = (c.S3 & 127);
                            c.S1 = (c.S1 - 7);
                            if ((int)c.S1 >= 0) {
                                c.S3 >>= 7;
                            } else {
                                c.S3 >>= 7;
                                if (c.S4 != c.S5) {
                                    c.S1 = (c.S1 + 16);
                                } else {
                                    c.S1 = (c.S1 + 16);
                                    c.V0 = m.ReadU32((c.S0 + 4));
                                    c.A0 = c.S0;
                                    m.WriteU32((c.A0 + 12), c.S5);
                                    m.WriteU32((c.A0 + 16), c.S5);
                                    m.WriteU32((c.A0 + 20), c.S3);
                                    m.WriteU32((c.A0 + 24), c.S1);
                                    m.WriteU32((c.A0 + 36), c.S7);
                                    m.WriteU32((c.A0 + 40), c.FP);
                                    m.WriteU32((c.A0 + 72), c.S6);
                                    m.WriteU32((c.SP + 2612), c.A1);
                                    c.RA = 2148028996U;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32((c.S0 + 12));
                                    c.S5 = m.ReadU32((c.S0 + 16));
                                    c.S3 = m.ReadU32((c.S0 + 20));
                                    c.S1 = m.ReadU32((c.S0 + 24));
                                    c.S7 = m.ReadU32((c.S0 + 36));
                                    c.FP = m.ReadU32((c.S0 + 40));
                                    c.S6 = m.ReadU32((c.S0 + 72));
                                    c.A1 = m.ReadU32((c.SP + 2612));
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = (c.S4 + 2);
                                c.V0 <<= (int)((c.S1 & 31));
                                c.S3 |= c.V0;
                            }
                            c.V1 = (c.S6 + 10);
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1) {
                                c.V0 = (c.S2 << 2);
                            } else {
                                c.V0 = (c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32((c.SP + 2604));
                                c.V0 += c.T0;
                                while (true) {
                                    m.WriteU32(c.V0, 0);
                                    c.V0 += 4;
                                    c.A1 = (c.A1 + 4);
                                    c.V1 -= 1;
                                    if (c.V1 == c.A0) { break; }
                                    c.S2 = (c.S2 + 1);
                                    Irq.Poll(c, m);
                                }
                                c.S2 = (c.S2 + 1);
                            }
                        }
                        // After a run of zeros the last length becomes 0, so a following symbol 16
                        // repeats zeros.
                        c.A3 = 0;
                    }
                }
                // The total is checked only after a whole symbol, including any full run, has been
                // written.
                c.T1 = m.ReadU32((c.SP + 2592));
                c.V0 = (((int)c.S2 < (int)c.T1) ? 1U : 0U);
                if (c.V0 == 0) { break; }
                Irq.Poll(c, m);
            }
        }
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12), c.S4);
            m.WriteU32((c.A0 + 16), c.S5);
            m.WriteU32((c.A0 + 20), c.S3);
            m.WriteU32((c.A0 + 24), c.S1);
            m.WriteU32((c.A0 + 36), c.S7);
            m.WriteU32((c.A0 + 40), c.FP);
            m.WriteU32((c.A0 + 72), c.S6);
            c.RA = 2148029176U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12));
            c.S5 = m.ReadU32((c.S0 + 16));
            c.S3 = m.ReadU32((c.S0 + 20));
            c.S1 = m.ReadU32((c.S0 + 24));
            c.S7 = m.ReadU32((c.S0 + 36));
            c.FP = m.ReadU32((c.S0 + 40));
            c.S6 = m.ReadU32((c.S0 + 72));
        }
        // Second table build: A1 is the array at SP+40 and A2 is the count at SP+2600. A3 is 257,
        // and the stack arguments are two addresses in the fixed data area, the addresses of
        // fields 56 and 64 again, and the width 9.
        c.A0 = c.S0;
        c.A1 = (c.SP + 40);
        c.A2 = m.ReadU32((c.SP + 2600));
        c.V0 = m.ReadU32((c.S0 + 44));
        c.A3 = 257;
        // As before the first build, field 44 is copied to field 52.
        m.WriteU32((c.S0 + 52), c.V0);
        c.V0 = (2148139008U + 28608);
        m.WriteU32((c.SP + 16), c.V0);
        c.V0 = (2148139008U + 28672);
        m.WriteU32((c.SP + 20), c.V0);
        c.V0 = (c.S0 + 56);
        m.WriteU32((c.SP + 24), c.V0);
        c.V0 = (c.S0 + 64);
        m.WriteU32((c.SP + 28), c.V0);
        c.V0 = 9;
        m.WriteU32((c.SP + 32), c.V0);
        c.RA = 2148029284U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12), c.S4);
            m.WriteU32((c.A0 + 16), c.S5);
            m.WriteU32((c.A0 + 20), c.S3);
            m.WriteU32((c.A0 + 24), c.S1);
            m.WriteU32((c.A0 + 36), c.S7);
            m.WriteU32((c.A0 + 40), c.FP);
            m.WriteU32((c.A0 + 72), c.S6);
            c.RA = 2148029332U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12));
            c.S5 = m.ReadU32((c.S0 + 16));
            c.S3 = m.ReadU32((c.S0 + 20));
            c.S1 = m.ReadU32((c.S0 + 24));
            c.S7 = m.ReadU32((c.S0 + 36));
            c.FP = m.ReadU32((c.S0 + 40));
            c.S6 = m.ReadU32((c.S0 + 72));
        }
        // Third table build: it uses fields 60 and 68 instead of 56 and 64, width 6, A3 = 0, and
        // two other fixed data addresses.
        c.A0 = c.S0;
        c.A3 = 0;
        c.V0 = (2148139008U + 28736);
        m.WriteU32((c.SP + 16), c.V0);
        c.V0 = (2148139008U + 28796);
        c.T0 = m.ReadU32((c.SP + 2600));
        c.T1 = m.ReadU32((c.SP + 2604));
        c.A2 = m.ReadU32((c.SP + 2596));
        m.WriteU32((c.SP + 20), c.V0);
        c.V0 = (c.S0 + 60);
        m.WriteU32((c.SP + 24), c.V0);
        c.V0 = (c.S0 + 68);
        m.WriteU32((c.SP + 28), c.V0);
        c.V0 = 6;
        m.WriteU32((c.SP + 32), c.V0);
        // A1 points just past the first group of lengths: the base at SP+2604 plus the count at
        // SP+2600 times 4. A count of 260 gives an offset of 1040 bytes. A2 is the count at
        // SP+2596.
        c.A1 = (c.T0 << 2);
        c.A1 = (c.T1 + c.A1);
        c.RA = 2148030356U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12), c.S4);
            m.WriteU32((c.A0 + 16), c.S5);
            m.WriteU32((c.A0 + 20), c.S3);
            m.WriteU32((c.A0 + 24), c.S1);
            m.WriteU32((c.A0 + 36), c.S7);
            m.WriteU32((c.A0 + 40), c.FP);
            m.WriteU32((c.A0 + 72), c.S6);
            c.RA = 2148030404U;
            // The reload after this handler call covers the same fields as before, except field 72
            // is not read back into S6.
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12));
            c.S5 = m.ReadU32((c.S0 + 16));
            c.S3 = m.ReadU32((c.S0 + 20));
            c.S1 = m.ReadU32((c.S0 + 24));
            c.S7 = m.ReadU32((c.S0 + 36));
            c.FP = m.ReadU32((c.S0 + 40));
        }
        // The bit state is written to the record without S6. After the decoder call it is read
        // back, so whatever the decoder consumed is carried forward.
        c.A0 = c.S0;
        m.WriteU32((c.S0 + 36), c.S7);
        m.WriteU32((c.S0 + 40), c.FP);
        m.WriteU32((c.S0 + 12), c.S4);
        m.WriteU32((c.S0 + 16), c.S5);
        m.WriteU32((c.S0 + 20), c.S3);
        m.WriteU32((c.S0 + 24), c.S1);
        c.RA = 2148030464U;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32((c.S0 + 36));
        c.FP = m.ReadU32((c.S0 + 40));
        c.S4 = m.ReadU32((c.S0 + 12));
        c.S5 = m.ReadU32((c.S0 + 16));
        c.S3 = m.ReadU32((c.S0 + 20));
        c.S1 = m.ReadU32((c.S0 + 24));
        // The word at SP+2584 chooses the exit. If it is zero, S6 takes the low bit of the bit
        // buffer without consuming it, and control jumps to a fixed address that keeps using this
        // frame.
        c.T1 = m.ReadU32((c.SP + 2584));
        if (c.T1 == 0) {
            c.S6 = (c.S3 & 1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228U);
            return;
        }
        c.S6 = (c.S3 & 1);
        // When the word is nonzero, RA, FP and S0 to S7 are restored from the top of the frame, so
        // the value just put in S6 is replaced.
        c.RA = m.ReadU32((c.SP + 2660));
        c.FP = m.ReadU32((c.SP + 2656));
        c.S7 = m.ReadU32((c.SP + 2652));
        c.S6 = m.ReadU32((c.SP + 2648));
        c.S5 = m.ReadU32((c.SP + 2644));
        c.S4 = m.ReadU32((c.SP + 2640));
        c.S3 = m.ReadU32((c.SP + 2636));
        c.S2 = m.ReadU32((c.SP + 2632));
        c.S1 = m.ReadU32((c.SP + 2628));
        c.S0 = m.ReadU32((c.SP + 2624));
        // Releases the 2664-byte frame before returning to the restored RA.
        c.SP = (c.SP + 2664);
        return;
    }
    #endregion
}
