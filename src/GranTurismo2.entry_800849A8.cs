/*
 * Decodes a stream of compressed blocks laid out in the DEFLATE block format, after first
 * consuming a short header whose first byte is kept as a flag byte. A state record, whose address
 * arrives in V0, holds the input pointer and end, a bit buffer and its count, the output pointer
 * and end, three callback addresses and slots for the code tables. The method loads those fields
 * into registers, works on the registers, and writes them back around every callback so the callee
 * sees the current state and may hand back a different record. Each block header selects a stored
 * byte copy, fixed code lengths or transmitted code lengths. The two length-based paths build
 * tables through 0x80083E00 and then call 0x80084364 with the record. Blocks repeat until one has
 * its final bit set, after which the saved registers are restored and the 2664-byte frame is
 * released.
 */
namespace Recompiled
{
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.X86;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Interrupts;

    public static partial class GranTurismo2
    {
        /// <summary>
        /// Entry <see cref="entry_800849A8"/> (VRAM 0x800849A8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800849A8(CpuContext c, IMemory m)
        {
            // V0 carries the state record's address. S0 keeps it and is replaced by the V0 each
            // callback returns, so every later field access goes through the record the most
            // recent callback handed back.
            c.S0 = c.V0;
            // Register images of the record, used at the same offsets in every save and reload
            // below: +12 input pointer (S4), +16 input end (S5), +20 bit buffer (S3), +24 bit
            // count (S1), +36 output pointer (S7), +40 output end (FP).
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            // Tops the buffer up with one 16-bit word placed just above the S1 valid bits, so the
            // buffer then holds S1 + 16 valid bits; every consume step below relies on that count.
            // Example: with S1 = 5 the word is shifted left by 5 and fills bits 5 to 20.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            // The shift count is the low 6 bits of S1, sign-extended; for the range 0 to 15 that
            // S1 keeps between steps, this is just S1.
            c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
            c.S3 = c.S3 | c.V0;
            // S6 takes the low byte before those 8 bits are dropped. This first byte is later
            // parked at SP+2576 and tested as a flag byte.
            c.S6 = (c.S3 << 24) >> 24;
            // Consume pattern used throughout: subtract the field width n from S1 and shift n bits
            // out. A result at or above zero means at least 16 bits still remain. When S1 goes
            // negative, S1 + 16 bits remain, so 16 is added and one more word is loaded at that
            // bit position. Example: S1 = 3 and n = 8 give -5; after the shift 11 bits remain, S1
            // becomes 11, and the new word lands at bit 11.
            c.S1 = c.S1 - 8u;
            if ((int)c.S1 >= 0)
            {
                // Enough bits were buffered, so the flag byte is only shifted out.
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                // A refill needs the input callback only when the input pointer has reached the
                // input end; otherwise the next word is read straight from S4.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
                    // At the end of input, the callback whose address is at +4 is called with the
                    // record in A0. The registers are written back first, with S1 already raised
                    // by 16 so the stored count matches the bits actually held. Afterwards every
                    // field is reloaded from the record returned in V0, which may supply a new
                    // input range.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    // S6 is stored at +72 and reloaded afterwards, so the flag byte survives a
                    // callback that may switch records.
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // RA is loaded with the return address expected by the callee. Dispatcher.Call
                    // then transfers control to the address given as its last argument; this
                    // pattern precedes every call in the method.
                    c.RA = 0x80084A14u;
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
                // The word is read only now, after a possible callback, so it comes from whichever
                // input range is current; S4 advances by 2 bytes.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                c.S3 = c.S3 | c.V0;
            }
            // The flag byte is parked in the frame because S6 is reused as scratch from here on.
            m.WriteU32(c.SP + 2576, c.S6);
            // S2 counts down from 5, and the loop ends when S2 wraps to uint.MaxValue. Each pass
            // consumes one byte before the decrement, so exactly six more bytes are discarded.
            c.S2 = 5u;
            c.S6 = (c.S3 << 24) >> 24;
            while (true)
            {
                // Each pass drops one whole byte from the buffer; its value is not kept.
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
                        // Refill inside the six-byte skip. S6 is saved but not reloaded
                        // afterwards, because it is recomputed from the buffer before the next
                        // pass.
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084A8Cu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                // Decrementing after the consume means the pass with S2 = 0 still reads its byte
                // before the loop exits.
                c.S2 = c.S2 - 1u;
                c.T0 = uint.MaxValue;
                if (c.S2 == c.T0)
                {
                    break;
                }
                c.S6 = (c.S3 << 24) >> 24;
                Irq.Poll(c, m);
            }
            // S6 is refreshed to the next buffered byte, because the string-skip loop below tests
            // the byte it is about to consume.
            c.S6 = (c.S3 << 24) >> 24;
            c.T1 = m.ReadU32(c.SP + 2576);
            // Flag value 8 selects skipping a zero-terminated byte string. The loop below reads
            // bytes until it has consumed one equal to zero, the terminator included; with the
            // flag clear, nothing more is skipped.
            c.V0 = c.T1 & 8u;
            if (c.V0 != 0u)
            {
                while (true)
                {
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
                            // Refill inside the string skip. Unlike the six-byte loop, S6 is
                            // reloaded from +72 here, because it holds the byte that is tested
                            // right after the refill.
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x80084B18u;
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                        c.S3 = c.S3 | c.V0;
                    }
                    // S6 was taken before the shift, so a zero ends the loop only after the
                    // terminator has left the buffer.
                    if (c.S6 == 0u)
                    {
                        break;
                    }
                    c.S6 = (c.S3 << 24) >> 24;
                    Irq.Poll(c, m);
                }
                c.S6 = (c.S3 << 24) >> 24;
            }
            // SP+40 is the start of a frame array of 32-bit code lengths used by the
            // transmitted-lengths path. Its address is kept at SP+2604 so loops can reload it
            // after calls.
            c.T0 = c.SP + 40u;
            m.WriteU32(c.SP + 2604, c.T0);
            // Start of the block loop. The lowest buffered bit is the final-block flag; it is
            // saved at SP+2584 and checked at the bottom of the loop to decide whether another
            // block follows.
            c.S6 = c.S3 & 1u;
            while (true)
            {
                // Consumes the single flag bit with the same refill pattern, using width 1.
                c.S1 = c.S1 - 1u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 1;
                }
                else
                {
                    c.S3 = c.S3 >> 1;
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
                        c.RA = 0x80084B98u;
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                // The flag is saved before S6 is reused for the block type.
                m.WriteU32(c.SP + 2584, c.S6);
                // The next two bits give the block type: 2 means transmitted lengths, 0 means a
                // stored copy, 1 means fixed lengths, and 3 reaches the final-flag check with
                // nothing decoded.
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
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16u;
                        // Refill while reading the type bits. S6 holds the type and is carried
                        // through the callback at +72.
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084C0Cu;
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                // When the record's first word is nonzero, it is called as a hook after the header
                // bits are read. The full register state, including the real input pointer rather
                // than the end value, is written back beforehand and reloaded afterwards. The same
                // hook runs after each table build below.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    // S2 gets the block type on both paths; it is copied from S6 before any hook
                    // call.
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
                if (c.S2 == c.V0)
                {
                    // Five bits plus 257 give the number of entries for the first table, kept at
                    // SP+2600. Example: bits 00011 give 260.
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
                            // Refill while the 5-bit field sits in S6; the field survives through
                            // +72.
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 257u;
                    m.WriteU32(c.SP + 2600, c.S6);
                    // Five more bits plus 1 give the number of entries for the second table, kept
                    // at SP+2596. Example: bits 11101 give 30.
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1u;
                    m.WriteU32(c.SP + 2596, c.S6);
                    // Four bits give how many 3-bit lengths follow, minus 4. A1 = S6 + 4 therefore
                    // lies between 4 and 19.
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S2 = 0u;
                    // The word at +44 is copied to +52 on both branches before the length loop;
                    // the same copy is made again before the second build below.
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.A1 = c.S6 + 4u;
                    // For a value read from 4 bits, A1 is at least 4, so the path that skips the
                    // read loop is not taken with input produced here.
                    if ((int)c.A1 <= 0)
                    {
                        m.WriteU32(c.S0 + 52u, c.V0);
                        goto L_80084FEC;
                    }
                    m.WriteU32(c.S0 + 52u, c.V0);
                    // Each pass takes 3 bits and stores them as a 32-bit entry in the array at
                    // SP+40. The slot index comes from the byte table at 0x800A70B8 at position
                    // S2, so lengths arrive in that table's order, not in index order.
                    while (true)
                    {
                        c.S6 = c.S3 & 7u;
                        c.S1 = c.S1 - 3u;
                        c.T1 = 0x800A0000u;
                        c.T1 = c.T1 + 28856u;
                        // V0 is the byte-table address plus the current position S2; the byte read
                        // there is scaled by 4 to a slot offset.
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = m.ReadU8(c.V0);
                        // The slot address is computed before the bits are consumed. If the refill
                        // callback runs, the slot address is spilled with A1, because both live in
                        // registers the callee may change.
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = (uint)(c.V0 << 2);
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
                                // V1 (slot address) and A1 (entry count) are spilled to SP+2608
                                // and SP+2612 across the callback and restored right after it.
                                m.WriteU32(c.SP + 2608, c.V1);
                                m.WriteU32(c.SP + 2612, c.A1);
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
                                c.A1 = m.ReadU32(c.SP + 2612);
                                c.V1 = m.ReadU32(c.SP + 2608);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                            c.S3 = c.S3 | c.V0;
                        }
                        // The store for the current pass happens after the count check, either at
                        // the top of the next pass or just after the loop, so each of the A1
                        // values is written exactly once.
                        c.S2 = c.S2 + 1u;
                        c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                    // Remaining positions up to 19 are cleared through the same byte table, so
                    // slots whose lengths were not transmitted read as zero. With A1 = 4,
                    // positions 4 through 18 are zeroed.
                    c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
                    goto L_80084FE8;
                // Each zeroing pass maps position S2 through the byte table, writes 0 to that
                // slot, and advances S2.
                L_80084F90:
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 1u;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = c.T0 + c.V0;
                    m.WriteU32(c.V0, 0u);
                L_80084FEC:
                    c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
                L_80084FE8:
                    if (c.V0 != 0u)
                    {
                        // T1 is reset to 0x800A0000 before each pass because the label adds 28856
                        // to it.
                        c.T1 = 0x800A0000u;
                        Irq.Poll(c, m);
                        goto L_80084F90;
                    }
                    // First build: the record in A0, the 19 entries at SP+40, 19 in A2 and in A3,
                    // zero in the stack words at SP+16 and SP+20, the record addresses +56 and
                    // +64, and 7 at SP+32. The stack words from SP+16 carry the fifth and later
                    // arguments.
                    c.T1 = 0x800A0000u;
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40u;
                    c.A2 = 19u;
                    c.A3 = c.A2;
                    c.V0 = c.S0 + 56u;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 64u;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 7u;
                    m.WriteU32(c.SP + 16, 0u);
                    m.WriteU32(c.SP + 20, 0u);
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x80084F24u;
                    Dispatcher.Call(c, m, 0x80083E00u);
                    // Hook at offset 0 after the first build, with the same save and reload as
                    // after the header bits.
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
                    c.A3 = 0u;
                    // SP+2592 receives the total number of lengths to decode, the sum of the two
                    // counts. Example: 260 + 30 = 290.
                    c.T1 = m.ReadU32(c.SP + 2600);
                    c.T0 = m.ReadU32(c.SP + 2596);
                    c.V0 = 1u;
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 2592, c.T1);
                    c.V1 = m.ReadU32(c.S0 + 64u);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    // The mask keeps the low n bits, where n is the word at +64 left by the build.
                    // Example: n = 7 gives 127. The table base at +56 is kept at SP+2580.
                    c.V0 = (uint)(c.V0 << (((int)c.V1 << 26) >> 26));
                    c.V0 = c.V0 - 1u;
                    m.WriteU32(c.SP + 2588, c.V0);
                    c.T1 = m.ReadU32(c.S0 + 56u);
                    // A3 holds the previous length for repeat codes and starts at 0. S2 counts the
                    // entries decoded so far.
                    c.S2 = c.A3;
                    // With counts taken from the header, the total is at least 258, so the decode
                    // loop runs.
                    if ((int)c.T0 <= 0)
                    {
                        m.WriteU32(c.SP + 2580, c.T1);
                    }
                    else
                    {
                        m.WriteU32(c.SP + 2580, c.T1);
                        // A1 walks the array at SP+40 in step with S2, one 4-byte slot per entry.
                        c.A1 = m.ReadU32(c.SP + 2604);
                        while (true)
                        {
                            // Table entries are 8 bytes long. The masked low bits of the buffer
                            // pick an entry; byte 6 of the entry is the number of bits to drop,
                            // and the 16-bit value at offset 4 is the decoded value. Example: mask
                            // 127 and low bits 0x25 select the entry at base + 296.
                            c.T1 = m.ReadU32(c.SP + 2588);
                            c.T0 = m.ReadU32(c.SP + 2580);
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            c.V1 = m.ReadU8(c.A2 + 6u);
                            c.S1 = c.S1 - c.V1;
                            if ((int)c.S1 >= 0)
                            {
                                // The shift count comes from the table entry, so a code of any
                                // width up to 16 is consumed with the same refill rule.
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
                                    // A1, A2 and A3 are spilled to SP+2612 through SP+2620 across
                                    // the callback, because the decode loop keeps its position and
                                    // previous length in them.
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    m.WriteU32(c.SP + 2616, c.A2);
                                    m.WriteU32(c.SP + 2620, c.A3);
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
                                    c.A3 = m.ReadU32(c.SP + 2620);
                                    c.A2 = m.ReadU32(c.SP + 2616);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = m.ReadU16(c.A2 + 4u);
                            // Values below 16 are lengths taken as they are: each is stored at A1,
                            // which then advances by 4, counted in S2, and remembered in A3 for a
                            // later repeat.
                            c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                // V0 = 16 serves as the comparison value and, in the refill below,
                                // as the amount added to S1.
                                c.V0 = 16u;
                            }
                            else
                            {
                                c.V0 = 16u;
                                c.A3 = c.V1;
                                m.WriteU32(c.A1, c.V1);
                                c.A1 = c.A1 + 4u;
                                c.S2 = c.S2 + 1u;
                                goto L_8008544C;
                            }
                            // Value 16 repeats the previous length. Two more bits plus 3 give the
                            // run length, so bits 01 write A3 four times.
                            if (c.V1 != c.V0)
                            {
                                c.S6 = c.S3 & 3u;
                            }
                            else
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
                                        m.WriteU32(c.SP + 2612, c.A1);
                                        m.WriteU32(c.SP + 2620, c.A3);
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
                                        c.A3 = m.ReadU32(c.SP + 2620);
                                        c.A1 = m.ReadU32(c.SP + 2612);
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 starts at run minus 1, and the loop stops when it wraps to
                                // uint.MaxValue, which gives exactly run writes. S6 + 2 is at
                                // least 2, so the early wrap test does not fire for a 2-bit field.
                                c.V1 = c.S6 + 2u;
                                c.T1 = uint.MaxValue;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                    goto L_8008544C;
                                }
                                // Run stores go to SP+40 + 4 * S2, reloaded from SP+2604, which is
                                // the same slot A1 points at. A1 is advanced alongside, so later
                                // single stores continue after the run.
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    // S2 is incremented inside the loop only before another pass
                                    // and once after it, so it rises by exactly the run length.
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
                                goto L_8008544C;
                            }
                            // Value 17 writes a run of zeros whose length is 3 bits plus 3, from 3
                            // to 10, and clears A3. The 7-bit mask computed first is replaced by
                            // the 3-bit field.
                            c.V0 = 17u;
                            if (c.V1 != c.V0)
                            {
                                c.S6 = c.S3 & 127u;
                            }
                            else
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
                                        m.WriteU32(c.SP + 2612, c.A1);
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
                                        c.A1 = m.ReadU32(c.SP + 2612);
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 2u;
                                c.T1 = uint.MaxValue;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                    goto L_80085424;
                                }
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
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
                                // After a zero run A3 is 0, so a following repeat code copies
                                // zero.
                                c.A3 = 0u;
                                goto L_8008544C;
                            }
                            // Any other value takes a 7-bit field plus 11 as a zero run of 11 to
                            // 138 entries; A3 is cleared at the label below.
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
                                    m.WriteU32(c.SP + 2612, c.A1);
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
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = field + 10 gives field + 11 stores by the same wrap-to-MaxValue
                            // count as the other runs.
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
                                c.T0 = m.ReadU32(c.SP + 2604);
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
                        L_80085424:
                            c.A3 = 0u;
                        L_8008544C:
                            c.T1 = m.ReadU32(c.SP + 2592);
                            c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            Irq.Poll(c, m);
                        }
                    }
                    // Hook at offset 0 after the lengths are decoded.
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
                    // Second build: the first count's entries from SP+40, 257 in A3, two table
                    // addresses near 0x800A7000 at SP+16 and SP+20, the same output slots +56 and
                    // +64 as the 19-entry build, and 9 at SP+32.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40u;
                    c.A2 = m.ReadU32(c.SP + 2600);
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.A3 = 257u;
                    m.WriteU32(c.S0 + 52u, c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28608u;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28672u;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 56u;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 64u;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 9u;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x80085364u;
                    Dispatcher.Call(c, m, 0x80083E00u);
                    // Hook at offset 0 between the second and third builds.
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
                    // Third build: the second count's entries start right after the first count's,
                    // at SP+40 plus 4 times the first count; 260 entries put them at SP+1080. Its
                    // outputs go to +60 and +68 with 6 at SP+32, and the call itself is made at
                    // the shared label.
                    c.A0 = c.S0;
                    c.A3 = 0u;
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28736u;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 0x800A0000u;
                    c.T0 = m.ReadU32(c.SP + 2600);
                    c.T1 = m.ReadU32(c.SP + 2604);
                    c.A2 = m.ReadU32(c.SP + 2596);
                    c.V0 = c.V0 + 28796u;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 60u;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 68u;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 6u;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.A1 = c.T0 << 2;
                    c.A1 = c.T1 + c.A1;
                    goto L_8008598C;
                }
                // Nonzero types here are 1 or 3; the fixed-lengths check at the label compares S2
                // with V0 = 1.
                if (c.S2 != 0u)
                {
                    c.V0 = 1u;
                    goto L_8008571C;
                }
                c.V0 = 1u;
                // Dropping S1 & 7 bits aligns the buffer to a byte boundary, because it holds S1 +
                // 16 bits and 16 is a multiple of 8. Example: S1 = 13 drops 5 bits, leaving 24.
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                // Two 16-bit fields follow. The first, the byte count, is kept at SP+2592, and the
                // second is then consumed.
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 2592, c.S6);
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                    c.S3 = c.S3 | c.V0;
                }
                // A count of zero skips the copy. Otherwise the counter is decremented first and
                // S2 holds uint.MaxValue as the stop value, so exactly count bytes are copied; a
                // count of 3 copies three bytes.
                c.T0 = m.ReadU32(c.SP + 2592);
                c.T1 = uint.MaxValue;
                c.T0 = c.T0 - 1u;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 2592, c.T0);
                    goto L_80085974;
                }
                m.WriteU32(c.SP + 2592, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    // Before each byte, the callback whose address is at +28 runs when the output
                    // pointer has reached the output end. The output end is written into both +36
                    // and +40, and the reloaded fields give the area to continue in.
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
                    // Each byte is taken from the low 8 bits of the buffer, which stays
                    // byte-aligned after the earlier drop, and is written at S7.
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = (uint)(c.V0 << (((int)c.S1 << 26) >> 26));
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU8(c.S7, (byte)c.S6);
                    // The remaining count lives at SP+2592 rather than in a register so that it
                    // survives the callbacks; it is rewritten on every pass, including the last.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1u;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 == c.S2)
                    {
                        break;
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592, c.T0);
                goto L_80085974;
            L_8008571C:
                if (c.S2 != c.V0)
                {
                    c.A0 = 8u;
                    goto L_80085974;
                }
                c.A0 = 8u;
                // Fixed lengths are built as 32-bit entries in an array at SP+1304. This loop
                // fills entries 143 down to 0 with 8, running downward from SP+1876 (1304 + 4 *
                // 143).
                c.S2 = 143u;
                // The word at +44 is copied to +52 here as well, before any table is built.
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
                // Entries 144 through 255 get 9, starting at SP+1880 and moving upward.
                c.S2 = 144u;
                c.A0 = 9u;
                c.V1 = c.SP + 1880u;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = ((int)c.S2 < 256) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4u;
                // S2 is 256 here, so entries 256 to 279 get 7 and entries 280 to 287 get 8, for
                // 288 entries in all. Each range is checked before its loop, so a loop runs zero
                // times if S2 is already at its limit.
                c.V0 = ((int)c.S2 < 280) ? 1u : 0u;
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
                        c.V0 = ((int)c.S2 < 280) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                c.V0 = ((int)c.S2 < 288) ? 1u : 0u;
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
                        c.V0 = ((int)c.S2 < 288) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                // The second array has 30 entries, all 5, filled downward from SP+2572 to SP+2456.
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
                // Builds from the 288-entry array with 257 in A3. It uses the same table addresses
                // and output slots +56 and +64 as the transmitted path, with 7 at SP+32.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304u;
                c.A2 = 288u;
                c.A3 = 257u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28672u;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x8008574Cu;
                Dispatcher.Call(c, m, 0x80083E00u);
                // The 30-entry build targets +60 and +68 with 5 at SP+32; its call is the shared
                // one at the label below.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456u;
                c.A2 = 30u;
                c.A3 = 0u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28796u;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60u;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68u;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 5u;
                m.WriteU32(c.SP + 32, c.V0);
            // Both table paths meet here. The pending build runs, then the hook at offset 0 runs
            // if it is set.
            L_8008598C:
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
                c.A0 = c.S0;
                // The bit and pointer state is stored in the record before 0x80084364 is called
                // with it in A0.
                m.WriteU32(c.S0 + 36u, c.S7);
                m.WriteU32(c.S0 + 40u, c.FP);
                m.WriteU32(c.S0 + 12u, c.S4);
                m.WriteU32(c.S0 + 16u, c.S5);
                m.WriteU32(c.S0 + 20u, c.S3);
                m.WriteU32(c.S0 + 24u, c.S1);
                c.RA = 0x80085800u;
                Dispatcher.Call(c, m, 0x80084364u);
                // The state is reloaded from the same S0 afterwards; unlike after the callbacks,
                // S0 is not replaced from V0.
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
            L_80085974:
                c.T1 = m.ReadU32(c.SP + 2584);
                if (c.T1 != 0u)
                {
                    break;
                }
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1u;
            // Callee-saved registers and RA are restored from the top of the frame, and SP moves
            // back by the 2664-byte frame size.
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
            c.SP = c.SP + 2664u;
        }
    }
}
