/*
 * Decodes data in the DEFLATE block format through a state record whose address arrives in V0,
 * after first stepping over a short byte-aligned header. Bits are taken least significant first
 * from the buffer S3. The buffer holds S1 + 16 valid bits, so whenever S1 goes negative another
 * 16-bit halfword is read from S4. When S4 reaches S5, the routine stored at state +4 is called
 * with the cached fields written back, and the fields are reloaded from the state pointer it
 * returns. Each block header selects a plain byte copy, built-in code lengths or transmitted code
 * lengths; coded blocks build tables through the routine at 0x80083E00 and pass symbol decoding to
 * the routine at 0x80084364. Blocks repeat until one has its first header bit set, then the saved
 * registers are restored and the 2664-byte frame is released.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Entered with the state pointer in V0 and SP at a frame holding the scratch areas used below:
    /// the code-length array at +40, built-in literal lengths at +1304, built-in distance lengths
    /// at +2456, outgoing call arguments at +16..+32, and scalar slots from +2576 upward.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800848D0(CpuContext c, IMemory m) {
    // S0 keeps the state pointer. Each call made through a pointer stored in the state replaces S0
    // with the V0 it returns, so later field accesses go through the newest state pointer.
    c.S0 = c.V0;
    // Cache the state fields in registers: +12 input pointer, +16 input end, +20 bit buffer, +24
    // bit count, +36 output pointer, +40 output end. Any call that may touch them has these
    // written back first and reloaded after.
    c.S4 = m.ReadU32((c.S0 + 12u));
    c.S5 = m.ReadU32((c.S0 + 16u));
    c.S3 = m.ReadU32((c.S0 + 20u));
    c.S1 = m.ReadU32((c.S0 + 24u));
    c.S7 = m.ReadU32((c.S0 + 36u));
    c.FP = m.ReadU32((c.S0 + 40u));
    // The stored bit count is the number of bits already in the buffer. Placing one halfword just
    // above them sets up the rule that the buffer holds S1 + 16 bits. For example, S1 = 3 puts the
    // halfword at bits 3..18, giving 19 bits.
    c.V0 = (uint)(m.ReadU16(c.S4));
    c.S4 = (c.S4 + 2u);
    c.V0 = (c.V0 << (int)((c.S1 & 31)));
    c.S3 = (c.S3 | c.V0);
    // Drop three whole bytes. Every field read in this method repeats one pattern: take the low
    // bits, subtract their width from S1, shift them out, and if S1 went negative, add 16 and
    // append one more halfword at bit S1.
    c.S6 = (c.S3 & 255u);
    c.S1 = (c.S1 - 8u);
    // S1 >= 0 means at least 16 bits still remain after the drop, so no halfword is needed yet.
    if ((int)(c.S1) >= 0) {
        c.S3 = (c.S3 >> 8);
    } else {
        c.S3 = (c.S3 >> 8);
        // Input remains before the end pointer, so the next halfword can be read at once.
        if (c.S4 != c.S5) {
            c.S1 = (c.S1 + 16u);
        } else {
            // Input is used up, so the cached fields are written back with the input pointer set
            // to its end. The stored count is the number of bits now in the buffer, which is the
            // form the method expects on entry.
            c.S1 = (c.S1 + 16u);
            // State +4 holds the refill routine. It receives the state in A0 and returns a state
            // pointer in V0, from which every cached field is reloaded before the halfword read
            // continues.
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            // RA is set to the guest return address before Dispatcher.Call, so the called routine
            // sees an ordinary call from this spot.
            c.RA = 0x8008493C;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
        }
        // Append the next halfword just above the S1 valid bits and advance the input pointer by 2
        // bytes.
        c.V0 = (uint)(m.ReadU16(c.S4));
        c.S4 = (c.S4 + 2u);
        c.V0 = (c.V0 << (int)((c.S1 & 31)));
        c.S3 = (c.S3 | c.V0);
    }
    // Second header byte, dropped the same way.
    c.S6 = (c.S3 & 255u);
    c.S1 = (c.S1 - 8u);
    if ((int)(c.S1) >= 0) {
        c.S3 = (c.S3 >> 8);
    } else {
        c.S3 = (c.S3 >> 8);
        if (c.S4 != c.S5) {
            c.S1 = (c.S1 + 16u);
        } else {
            c.S1 = (c.S1 + 16u);
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 0x800849A8;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
        }
        c.V0 = (uint)(m.ReadU16(c.S4));
        c.S4 = (c.S4 + 2u);
        c.V0 = (c.V0 << (int)((c.S1 & 31)));
        c.S3 = (c.S3 | c.V0);
    }
    // Third header byte. It is kept because its bit 3 later decides whether a byte string is
    // skipped.
    c.S6 = (c.S3 & 255u);
    c.S1 = (c.S1 - 8u);
    if ((int)(c.S1) >= 0) {
        c.S3 = (c.S3 >> 8);
    } else {
        c.S3 = (c.S3 >> 8);
        if (c.S4 != c.S5) {
            c.S1 = (c.S1 + 16u);
        } else {
            c.S1 = (c.S1 + 16u);
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 0x80084A14;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            // This refill path also reloads S6 from state +72, where it was written before the
            // call.
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        c.V0 = (uint)(m.ReadU16(c.S4));
        c.S4 = (c.S4 + 2u);
        c.V0 = (c.V0 << (int)((c.S1 & 31)));
        c.S3 = (c.S3 | c.V0);
    }
    // Keep the third byte at SP+2576 for the test after the fixed part of the header.
    m.WriteU32((c.SP + 2576u), c.S6);
    // S2 counts from 5 down to -1, so the loop drops six more bytes. S6 only peeks at the low
    // byte, and the loop peeks again after each drop.
    c.S2 = 5u;
    c.S6 = (c.S3 & 255u);
    do {
        c.S1 = (c.S1 - 8u);
        if ((int)(c.S1) >= 0) {
            c.S3 = (c.S3 >> 8);
        } else {
            c.S3 = (c.S3 >> 8);
            if (c.S4 != c.S5) {
                c.S1 = (c.S1 + 16u);
            } else {
                c.S1 = (c.S1 + 16u);
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x80084A8C;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
            }
            c.V0 = (uint)(m.ReadU16(c.S4));
            c.S4 = (c.S4 + 2u);
            c.V0 = (c.V0 << (int)((c.S1 & 31)));
            c.S3 = (c.S3 | c.V0);
        }
        c.S2 = (c.S2 - 1u);
        // The count is compared with 0xFFFFFFFF, meaning it passed below zero; this happens right
        // after the sixth drop.
        c.T0 = 4294967295u;
        if (c.S2 == c.T0) {
            break;
        }
        c.S6 = (c.S3 & 255u);
        // Each loop back-edge polls for pending interrupts, so long loops do not hold them off.
        Irq.Poll(c, m);
    } while (true);
    // Peek the next byte. It is consumed only if the string below is skipped.
    c.S6 = (c.S3 & 255u);
    c.T1 = m.ReadU32((c.SP + 2576u));
    // Bit 3 (value 8) of the saved third byte selects skipping a zero-terminated byte string.
    c.V0 = (c.T1 & 8u);
    if (c.V0 != 0u) {
        // Drop one byte per pass and stop after dropping a zero byte, so the terminator is
        // consumed too. S6 always holds the byte being dropped.
        do {
            c.S1 = (c.S1 - 8u);
            if ((int)(c.S1) >= 0) {
                c.S3 = (c.S3 >> 8);
            } else {
                c.S3 = (c.S3 >> 8);
                if (c.S4 != c.S5) {
                    c.S1 = (c.S1 + 16u);
                } else {
                    c.S1 = (c.S1 + 16u);
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 0x80084B18;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = (c.S4 + 2u);
                c.V0 = (c.V0 << (int)((c.S1 & 31)));
                c.S3 = (c.S3 | c.V0);
            }
            // The test uses the byte just dropped, which S6 took before the shift.
            if (c.S6 == 0u) {
                break;
            }
            c.S6 = (c.S3 & 255u);
            Irq.Poll(c, m);
        } while (true);
        c.S6 = (c.S3 & 255u);
    }
    // SP+40 is the code-length array. Its address is kept at SP+2604 and read back wherever the
    // array is indexed.
    c.T0 = (c.SP + 40u);
    m.WriteU32((c.SP + 2604u), c.T0);
    // Block loop: each pass reads one block header and its contents. The first bit is the
    // final-block flag, saved at SP+2584 and tested at the end of the pass.
    c.S6 = (c.S3 & 1u);
    do {
        c.S1 = (c.S1 - 1u);
        if ((int)(c.S1) >= 0) {
            c.S3 = (c.S3 >> 1);
        } else {
            c.S3 = (c.S3 >> 1);
            if (c.S4 != c.S5) {
                c.S1 = (c.S1 + 16u);
            } else {
                c.S1 = (c.S1 + 16u);
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x80084B98;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16(c.S4));
            c.S4 = (c.S4 + 2u);
            c.V0 = (c.V0 << (int)((c.S1 & 31)));
            c.S3 = (c.S3 | c.V0);
        }
        m.WriteU32((c.SP + 2584u), c.S6);
        // The next two bits are the block type. 0 copies bytes unchanged, 1 uses built-in lengths,
        // 2 reads transmitted lengths, and 3 reads nothing further.
        c.S6 = (c.S3 & 3u);
        c.S1 = (c.S1 - 2u);
        if ((int)(c.S1) >= 0) {
            c.S3 = (c.S3 >> 2);
        } else {
            c.S3 = (c.S3 >> 2);
            if (c.S4 != c.S5) {
                c.S1 = (c.S1 + 16u);
            } else {
                c.S1 = (c.S1 + 16u);
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x80084C0C;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16(c.S4));
            c.S4 = (c.S4 + 2u);
            c.V0 = (c.V0 << (int)((c.S1 & 31)));
            c.S3 = (c.S3 | c.V0);
        }
        // State +0 holds an optional routine. When it is non-zero, it is called with the cached
        // fields written back (here the real input pointer rather than the end), and the state
        // pointer it returns replaces S0. The same check follows the table builds below.
        c.V0 = m.ReadU32((c.S0 + 0u));
        if (c.V0 == 0u) {
            c.S2 = c.S6;
        } else {
            c.S2 = c.S6;
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S4);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 0x80084C70;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        // huffmanBlock stays true only for types 1 and 2. It decides whether the shared distance
        // table build and the symbol decode at the end of the pass run.
        c.V0 = 2u;
        bool huffmanBlock = true;
        if (c.S2 == c.V0) {
            // Type 2: five bits plus 257 give the number of literal/length code lengths, kept at
            // SP+2600. For example, a field of 29 gives 286.
            c.S6 = (c.S3 & 31u);
            c.S1 = (c.S1 - 5u);
            if ((int)(c.S1) >= 0) {
                c.S3 = (c.S3 >> 5);
            } else {
                c.S3 = (c.S3 >> 5);
                if (c.S4 != c.S5) {
                    c.S1 = (c.S1 + 16u);
                } else {
                    c.S1 = (c.S1 + 16u);
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 0x80084CDC;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = (c.S4 + 2u);
                c.V0 = (c.V0 << (int)((c.S1 & 31)));
                c.S3 = (c.S3 | c.V0);
            }
            c.S6 = (c.S6 + 257u);
            m.WriteU32((c.SP + 2600u), c.S6);
            // Five bits plus 1 give the number of distance code lengths, kept at SP+2596, in the
            // range 1..32.
            c.S6 = (c.S3 & 31u);
            c.S1 = (c.S1 - 5u);
            if ((int)(c.S1) >= 0) {
                c.S3 = (c.S3 >> 5);
            } else {
                c.S3 = (c.S3 >> 5);
                if (c.S4 != c.S5) {
                    c.S1 = (c.S1 + 16u);
                } else {
                    c.S1 = (c.S1 + 16u);
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 0x80084D54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = (c.S4 + 2u);
                c.V0 = (c.V0 << (int)((c.S1 & 31)));
                c.S3 = (c.S3 | c.V0);
            }
            c.S6 = (c.S6 + 1u);
            m.WriteU32((c.SP + 2596u), c.S6);
            // Four bits plus 4 give how many 3-bit lengths follow for the code-length code, from 4
            // to 19.
            c.S6 = (c.S3 & 15u);
            c.S1 = (c.S1 - 4u);
            if ((int)(c.S1) >= 0) {
                c.S3 = (c.S3 >> 4);
            } else {
                c.S3 = (c.S3 >> 4);
                if (c.S4 != c.S5) {
                    c.S1 = (c.S1 + 16u);
                } else {
                    c.S1 = (c.S1 + 16u);
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 0x80084DCC;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = (c.S4 + 2u);
                c.V0 = (c.V0 << (int)((c.S1 & 31)));
                c.S3 = (c.S3 | c.V0);
            }
            c.S2 = 0u;
            // State +44 is copied to +52 here, before the code-length table build.
            c.V0 = m.ReadU32((c.S0 + 44u));
            c.A1 = (c.S6 + 4u);
            if ((int)(c.A1) <= 0) {
                m.WriteU32((c.S0 + 52u), c.V0);
            } else {
                m.WriteU32((c.S0 + 52u), c.V0);
                // Each pass reads 3 bits and places them in the array slot given by the byte table
                // at 0x800A70B8, indexed by the running count S2; V1 is that slot's address. The
                // store comes after the count test on both the continue and exit paths, so each
                // value read is stored once.
                do {
                    c.S6 = (c.S3 & 7u);
                    c.S1 = (c.S1 - 3u);
                    c.T1 = 0x800A0000u;
                    c.T1 = (c.T1 + 28856u);
                    c.V0 = (c.S2 + c.T1);
                    c.S3 = (c.S3 >> 3);
                    c.V0 = (uint)(m.ReadU8(c.V0));
                    // The array base is read back from SP+2604 on every pass; the byte from the
                    // table is scaled by 4 to make a word offset.
                    c.T0 = m.ReadU32((c.SP + 2604u));
                    c.V0 = (c.V0 << 2);
                    if ((int)(c.S1) >= 0) {
                        c.V1 = (c.T0 + c.V0);
                    } else {
                        c.V1 = (c.T0 + c.V0);
                        if (c.S4 != c.S5) {
                            c.S1 = (c.S1 + 16u);
                        } else {
                            c.S1 = (c.S1 + 16u);
                            c.V0 = m.ReadU32((c.S0 + 4u));
                            c.A0 = c.S0;
                            m.WriteU32((c.A0 + 12u), c.S5);
                            m.WriteU32((c.A0 + 16u), c.S5);
                            m.WriteU32((c.A0 + 20u), c.S3);
                            m.WriteU32((c.A0 + 24u), c.S1);
                            m.WriteU32((c.A0 + 36u), c.S7);
                            m.WriteU32((c.A0 + 40u), c.FP);
                            m.WriteU32((c.A0 + 72u), c.S6);
                            // V1 and A1 are spilled to frame slots across the refill call and
                            // restored after it, because the callee may change registers.
                            m.WriteU32((c.SP + 2608u), c.V1);
                            m.WriteU32((c.SP + 2612u), c.A1);
                            c.RA = 0x80084E74;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32((c.S0 + 12u));
                            c.S5 = m.ReadU32((c.S0 + 16u));
                            c.S3 = m.ReadU32((c.S0 + 20u));
                            c.S1 = m.ReadU32((c.S0 + 24u));
                            c.S7 = m.ReadU32((c.S0 + 36u));
                            c.FP = m.ReadU32((c.S0 + 40u));
                            c.S6 = m.ReadU32((c.S0 + 72u));
                            c.A1 = m.ReadU32((c.SP + 2612u));
                            c.V1 = m.ReadU32((c.SP + 2608u));
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = (c.S4 + 2u);
                        c.V0 = (c.V0 << (int)((c.S1 & 31)));
                        c.S3 = (c.S3 | c.V0);
                    }
                    c.S2 = (c.S2 + 1u);
                    // Signed compare of the pass count with HCLEN + 4 held in A1.
                    c.V0 = ((int)(c.S2) < (int)(c.A1) ? 1u : 0u);
                    if (c.V0 == 0u) {
                        break;
                    }
                    m.WriteU32((c.V1 + 0u), c.S6);
                    Irq.Poll(c, m);
                } while (true);
                m.WriteU32((c.V1 + 0u), c.S6);
            }
            // The remaining table positions up to 19 get a length of 0 in their mapped slots, so
            // every one of the 19 entries is set before the build.
            c.V0 = ((int)(c.S2) < 19 ? 1u : 0u);
            while (c.V0 != 0u) {
                c.T1 = 0x800A0000u;
                Irq.Poll(c, m);
                c.T1 = (c.T1 + 28856u);
                c.V0 = (c.S2 + c.T1);
                c.S2 = (c.S2 + 1u);
                c.V0 = (uint)(m.ReadU8(c.V0));
                c.T0 = m.ReadU32((c.SP + 2604u));
                c.V0 = (c.V0 << 2);
                c.V0 = (c.T0 + c.V0);
                // Zero is written to the slot the byte table names for this position.
                m.WriteU32((c.V0 + 0u), 0u);
                c.V0 = ((int)(c.S2) < 19 ? 1u : 0u);
            }
            // Build the code-length table. A1 is the lengths, A2 = A3 = 19, SP+16 and SP+20 hold
            // zero pointers, SP+24 and SP+28 hold the addresses of state +56 and +64, and SP+32
            // holds 7. The decode loop below reads a table pointer from +56 and an index width
            // from +64.
            c.T1 = 0x800A0000u;
            c.A0 = c.S0;
            c.A1 = (c.SP + 40u);
            c.A2 = 19u;
            c.A3 = c.A2;
            c.V0 = (c.S0 + 56u);
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = (c.S0 + 64u);
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 7u;
            m.WriteU32((c.SP + 16u), 0u);
            m.WriteU32((c.SP + 20u), 0u);
            m.WriteU32((c.SP + 32u), c.V0);
            c.RA = 0x80084F24;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32((c.S0 + 0u));
            if (c.V0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x80084F54;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // The total number of lengths to read is HLIT + HDIST, kept at SP+2592. A3 holds the
            // previous length for code 16, and S2 counts the lengths written.
            c.A3 = 0u;
            c.T1 = m.ReadU32((c.SP + 2600u));
            c.T0 = m.ReadU32((c.SP + 2596u));
            c.V0 = 1u;
            c.T1 = (c.T1 + c.T0);
            m.WriteU32((c.SP + 2592u), c.T1);
            c.V1 = m.ReadU32((c.S0 + 64u));
            c.T0 = m.ReadU32((c.SP + 2592u));
            // Index mask = (1 << width) - 1, kept at SP+2588. For example, a width of 7 gives
            // 0x7F.
            c.V0 = (c.V0 << (int)((c.V1 & 31)));
            c.V0 = (c.V0 - 1u);
            m.WriteU32((c.SP + 2588u), c.V0);
            c.T1 = m.ReadU32((c.S0 + 56u));
            c.S2 = c.A3;
            if ((int)(c.T0) <= 0) {
                m.WriteU32((c.SP + 2580u), c.T1);
            } else {
                m.WriteU32((c.SP + 2580u), c.T1);
                c.A1 = m.ReadU32((c.SP + 2604u));
                // Decode one code-length symbol. The masked low bits pick an 8-byte table entry,
                // whose byte at +6 is the bit count the code uses and whose halfword at +4 is the
                // symbol. Bits are dropped by that count, not by the index width.
                do {
                    c.T1 = m.ReadU32((c.SP + 2588u));
                    c.T0 = m.ReadU32((c.SP + 2580u));
                    c.V0 = (c.S3 & c.T1);
                    c.V0 = (c.V0 << 3);
                    // Entry address = table base + index * 8. For example, index 5 selects base +
                    // 40.
                    c.A2 = (c.T0 + c.V0);
                    c.V1 = (uint)(m.ReadU8(c.A2 + 6u));
                    c.S1 = (c.S1 - c.V1);
                    if ((int)(c.S1) >= 0) {
                        c.S3 = (c.S3 >> (int)((c.V1 & 31)));
                    } else {
                        c.S3 = (c.S3 >> (int)((c.V1 & 31)));
                        if (c.S4 != c.S5) {
                            c.S1 = (c.S1 + 16u);
                        } else {
                            c.S1 = (c.S1 + 16u);
                            c.V0 = m.ReadU32((c.S0 + 4u));
                            c.A0 = c.S0;
                            m.WriteU32((c.A0 + 12u), c.S5);
                            m.WriteU32((c.A0 + 16u), c.S5);
                            m.WriteU32((c.A0 + 20u), c.S3);
                            m.WriteU32((c.A0 + 24u), c.S1);
                            m.WriteU32((c.A0 + 36u), c.S7);
                            m.WriteU32((c.A0 + 40u), c.FP);
                            m.WriteU32((c.A0 + 72u), c.S6);
                            m.WriteU32((c.SP + 2612u), c.A1);
                            m.WriteU32((c.SP + 2616u), c.A2);
                            m.WriteU32((c.SP + 2620u), c.A3);
                            c.RA = 0x80085018;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32((c.S0 + 12u));
                            c.S5 = m.ReadU32((c.S0 + 16u));
                            c.S3 = m.ReadU32((c.S0 + 20u));
                            c.S1 = m.ReadU32((c.S0 + 24u));
                            c.S7 = m.ReadU32((c.S0 + 36u));
                            c.FP = m.ReadU32((c.S0 + 40u));
                            c.S6 = m.ReadU32((c.S0 + 72u));
                            c.A3 = m.ReadU32((c.SP + 2620u));
                            c.A2 = m.ReadU32((c.SP + 2616u));
                            c.A1 = m.ReadU32((c.SP + 2612u));
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = (c.S4 + 2u);
                        c.V0 = (c.V0 << (int)((c.S1 & 31)));
                        c.S3 = (c.S3 | c.V0);
                    }
                    // Symbols 0..15 are lengths themselves: store one, remember it in A3 for code
                    // 16, and advance A1 and S2, which keeps A1 = base + 4 * S2.
                    c.V1 = (uint)(m.ReadU16(c.A2 + 4u));
                    c.V0 = ((int)(c.V1) < 16 ? 1u : 0u);
                    if (c.V0 != 0u) {
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32((c.A1 + 0u), c.V1);
                        c.A1 = (c.A1 + 4u);
                        c.S2 = (c.S2 + 1u);
                    } else {
                        c.V0 = 16u;
                        // Code 16: two more bits plus 3 give how many copies of the previous
                        // length A3 to write, 3 to 6.
                        if (c.V1 == c.V0) {
                            c.S6 = (c.S3 & 3u);
                            c.S1 = (c.S1 - 2u);
                            if ((int)(c.S1) >= 0) {
                                c.S3 = (c.S3 >> 2);
                            } else {
                                c.S3 = (c.S3 >> 2);
                                if (c.S4 != c.S5) {
                                    c.S1 = (c.S1 + c.V0);
                                } else {
                                    c.S1 = (c.S1 + c.V0);
                                    c.V0 = m.ReadU32((c.S0 + 4u));
                                    c.A0 = c.S0;
                                    m.WriteU32((c.A0 + 12u), c.S5);
                                    m.WriteU32((c.A0 + 16u), c.S5);
                                    m.WriteU32((c.A0 + 20u), c.S3);
                                    m.WriteU32((c.A0 + 24u), c.S1);
                                    m.WriteU32((c.A0 + 36u), c.S7);
                                    m.WriteU32((c.A0 + 40u), c.FP);
                                    m.WriteU32((c.A0 + 72u), c.S6);
                                    m.WriteU32((c.SP + 2612u), c.A1);
                                    m.WriteU32((c.SP + 2620u), c.A3);
                                    c.RA = 0x800850C8;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32((c.S0 + 12u));
                                    c.S5 = m.ReadU32((c.S0 + 16u));
                                    c.S3 = m.ReadU32((c.S0 + 20u));
                                    c.S1 = m.ReadU32((c.S0 + 24u));
                                    c.S7 = m.ReadU32((c.S0 + 36u));
                                    c.FP = m.ReadU32((c.S0 + 40u));
                                    c.S6 = m.ReadU32((c.S0 + 72u));
                                    c.A3 = m.ReadU32((c.SP + 2620u));
                                    c.A1 = m.ReadU32((c.SP + 2612u));
                                }
                                c.V0 = (uint)(m.ReadU16(c.S4));
                                c.S4 = (c.S4 + 2u);
                                c.V0 = (c.V0 << (int)((c.S1 & 31)));
                                c.S3 = (c.S3 | c.V0);
                            }
                            // V1 counts from S6 + 2 down past zero, so the loop writes S6 + 3
                            // entries starting at index S2. S2 gains one per entry, counting the
                            // increment after the exit. For example, bits of 2 write 5 copies.
                            c.V1 = (c.S6 + 2u);
                            c.T1 = uint.MaxValue;
                            c.V0 = (c.S2 << 2);
                            // S6 is at most 3 here, so V1 is never 0xFFFFFFFF and the copy loop
                            // always runs.
                            if (c.V1 != c.T1) {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32((c.SP + 2604u));
                                c.V0 = (c.V0 + c.T0);
                                do {
                                    m.WriteU32((c.V0 + 0u), c.A3);
                                    c.V0 = (c.V0 + 4u);
                                    c.A1 = (c.A1 + 4u);
                                    c.V1 = (c.V1 - 1u);
                                    if (c.V1 == c.A0) {
                                        break;
                                    }
                                    c.S2 = (c.S2 + 1u);
                                    Irq.Poll(c, m);
                                } while (true);
                                c.S2 = (c.S2 + 1u);
                            }
                        } else {
                            c.S6 = (c.S3 & 3u);
                            c.V0 = 17u;
                            // Code 17: three bits plus 3 give a run of 3 to 10 zero lengths.
                            if (c.V1 == c.V0) {
                                c.S6 = (c.S3 & 127u);
                                c.S6 = (c.S3 & 7u);
                                c.S1 = (c.S1 - 3u);
                                if ((int)(c.S1) >= 0) {
                                    c.S3 = (c.S3 >> 3);
                                } else {
                                    c.S3 = (c.S3 >> 3);
                                    if (c.S4 != c.S5) {
                                        c.S1 = (c.S1 + 16u);
                                    } else {
                                        c.S1 = (c.S1 + 16u);
                                        c.V0 = m.ReadU32((c.S0 + 4u));
                                        c.A0 = c.S0;
                                        m.WriteU32((c.A0 + 12u), c.S5);
                                        m.WriteU32((c.A0 + 16u), c.S5);
                                        m.WriteU32((c.A0 + 20u), c.S3);
                                        m.WriteU32((c.A0 + 24u), c.S1);
                                        m.WriteU32((c.A0 + 36u), c.S7);
                                        m.WriteU32((c.A0 + 40u), c.FP);
                                        m.WriteU32((c.A0 + 72u), c.S6);
                                        m.WriteU32((c.SP + 2612u), c.A1);
                                        c.RA = 0x80085190;
                                        Dispatcher.Call(c, m, c.V0);
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32((c.S0 + 12u));
                                        c.S5 = m.ReadU32((c.S0 + 16u));
                                        c.S3 = m.ReadU32((c.S0 + 20u));
                                        c.S1 = m.ReadU32((c.S0 + 24u));
                                        c.S7 = m.ReadU32((c.S0 + 36u));
                                        c.FP = m.ReadU32((c.S0 + 40u));
                                        c.S6 = m.ReadU32((c.S0 + 72u));
                                        c.A1 = m.ReadU32((c.SP + 2612u));
                                    }
                                    c.V0 = (uint)(m.ReadU16(c.S4));
                                    c.S4 = (c.S4 + 2u);
                                    c.V0 = (c.V0 << (int)((c.S1 & 31)));
                                    c.S3 = (c.S3 | c.V0);
                                }
                                // As with code 16, the loop writes S6 + 3 entries: bits of 7 give
                                // 10 zeros.
                                c.V1 = (c.S6 + 2u);
                                c.T1 = uint.MaxValue;
                                c.V0 = (c.S2 << 2);
                                if (c.V1 != c.T1) {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32((c.SP + 2604u));
                                    c.V0 = (c.V0 + c.T0);
                                    do {
                                        m.WriteU32((c.V0 + 0u), 0u);
                                        c.V0 = (c.V0 + 4u);
                                        c.A1 = (c.A1 + 4u);
                                        c.V1 = (c.V1 - 1u);
                                        if (c.V1 == c.A0) {
                                            break;
                                        }
                                        c.S2 = (c.S2 + 1u);
                                        Irq.Poll(c, m);
                                    } while (true);
                                    c.S2 = (c.S2 + 1u);
                                }
                            } else {
                                // Any symbol above 17 takes this path: seven bits plus 11 give a
                                // run of 11 to 138 zero lengths.
                                c.S6 = (c.S3 & 127u);
                                c.S1 = (c.S1 - 7u);
                                if ((int)(c.S1) >= 0) {
                                    c.S3 = (c.S3 >> 7);
                                } else {
                                    c.S3 = (c.S3 >> 7);
                                    if (c.S4 != c.S5) {
                                        c.S1 = (c.S1 + 16u);
                                    } else {
                                        c.S1 = (c.S1 + 16u);
                                        c.V0 = m.ReadU32((c.S0 + 4u));
                                        c.A0 = c.S0;
                                        m.WriteU32((c.A0 + 12u), c.S5);
                                        m.WriteU32((c.A0 + 16u), c.S5);
                                        m.WriteU32((c.A0 + 20u), c.S3);
                                        m.WriteU32((c.A0 + 24u), c.S1);
                                        m.WriteU32((c.A0 + 36u), c.S7);
                                        m.WriteU32((c.A0 + 40u), c.FP);
                                        m.WriteU32((c.A0 + 72u), c.S6);
                                        m.WriteU32((c.SP + 2612u), c.A1);
                                        c.RA = 0x80085244;
                                        Dispatcher.Call(c, m, c.V0);
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32((c.S0 + 12u));
                                        c.S5 = m.ReadU32((c.S0 + 16u));
                                        c.S3 = m.ReadU32((c.S0 + 20u));
                                        c.S1 = m.ReadU32((c.S0 + 24u));
                                        c.S7 = m.ReadU32((c.S0 + 36u));
                                        c.FP = m.ReadU32((c.S0 + 40u));
                                        c.S6 = m.ReadU32((c.S0 + 72u));
                                        c.A1 = m.ReadU32((c.SP + 2612u));
                                    }
                                    c.V0 = (uint)(m.ReadU16(c.S4));
                                    c.S4 = (c.S4 + 2u);
                                    c.V0 = (c.V0 << (int)((c.S1 & 31)));
                                    c.S3 = (c.S3 | c.V0);
                                }
                                // V1 starts at S6 + 10 and the loop writes S6 + 11 zeros. For
                                // example, 0 gives 11 and 127 gives 138.
                                c.V1 = (c.S6 + 10u);
                                c.T1 = uint.MaxValue;
                                if (c.V1 == c.T1) {
                                    c.V0 = (c.S2 << 2);
                                } else {
                                    c.V0 = (c.S2 << 2);
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32((c.SP + 2604u));
                                    c.V0 = (c.V0 + c.T0);
                                    do {
                                        m.WriteU32((c.V0 + 0u), 0u);
                                        c.V0 = (c.V0 + 4u);
                                        c.A1 = (c.A1 + 4u);
                                        c.V1 = (c.V1 - 1u);
                                        if (c.V1 == c.A0) {
                                            break;
                                        }
                                        c.S2 = (c.S2 + 1u);
                                        Irq.Poll(c, m);
                                    } while (true);
                                    c.S2 = (c.S2 + 1u);
                                }
                            }
                            // After a zero run the previous length becomes 0, so a following code
                            // 16 repeats zeros.
                            c.A3 = 0u;
                        }
                    }
                    // Decoding continues while S2, compared signed, is below HLIT + HDIST.
                    c.T1 = m.ReadU32((c.SP + 2592u));
                    c.V0 = ((int)(c.S2) < (int)(c.T1) ? 1u : 0u);
                    if (c.V0 == 0u) {
                        break;
                    }
                    Irq.Poll(c, m);
                } while (true);
            }
            c.V0 = m.ReadU32((c.S0 + 0u));
            if (c.V0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x800852F8;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // Literal/length table build. It uses the first HLIT lengths, A3 = 257, and the tables
            // at 0x800A6FC0 and 0x800A7000 at SP+16 and SP+20; it writes to state +56 and +64 and
            // passes 9 at SP+32. The state +44 value is copied to +52 first.
            c.A0 = c.S0;
            c.A1 = (c.SP + 40u);
            c.A2 = m.ReadU32((c.SP + 2600u));
            c.V0 = m.ReadU32((c.S0 + 44u));
            c.A3 = 257u;
            m.WriteU32((c.S0 + 52u), c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = (c.V0 + 28608u);
            m.WriteU32((c.SP + 16u), c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = (c.V0 + 28672u);
            m.WriteU32((c.SP + 20u), c.V0);
            c.V0 = (c.S0 + 56u);
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = (c.S0 + 64u);
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 9u;
            m.WriteU32((c.SP + 32u), c.V0);
            c.RA = 0x80085364;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32((c.S0 + 0u));
            if (c.V0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x80085394;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            // Arguments for the distance table build: lengths start HLIT entries into the array
            // (A1 = base + HLIT * 4), count HDIST, A3 = 0, tables 0x800A7040 and 0x800A707C,
            // outputs at state +60 and +68, and 6. The call itself is the one after the branches,
            // shared with type 1.
            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 = (c.V0 + 28736u);
            m.WriteU32((c.SP + 16u), c.V0);
            c.V0 = 0x800A0000u;
            c.T0 = m.ReadU32((c.SP + 2600u));
            c.T1 = m.ReadU32((c.SP + 2604u));
            c.A2 = m.ReadU32((c.SP + 2596u));
            c.V0 = (c.V0 + 28796u);
            m.WriteU32((c.SP + 20u), c.V0);
            c.V0 = (c.S0 + 60u);
            m.WriteU32((c.SP + 24u), c.V0);
            c.V0 = (c.S0 + 68u);
            m.WriteU32((c.SP + 28u), c.V0);
            c.V0 = 6u;
            m.WriteU32((c.SP + 32u), c.V0);
            c.A1 = (c.T0 << 2);
            c.A1 = (c.T1 + c.A1);
        } else {
            // Type 0: bytes are copied to the output without coding, so no table build or symbol
            // decode follows.
            if (c.S2 == 0u) {
                huffmanBlock = false;
                // S1 & 7 is the number of bits above a byte boundary, because the buffer holds S1
                // + 16 bits. For example, S1 = 5 means 21 bits, and dropping 5 leaves 16, so the
                // buffer is byte aligned.
                c.V0 = 1u;
                c.V0 = (c.S1 & 7u);
                c.S1 = (c.S1 - c.V0);
                if ((int)(c.S1) >= 0) {
                    c.S3 = (c.S3 >> (int)((c.V0 & 31)));
                } else {
                    c.S3 = (c.S3 >> (int)((c.V0 & 31)));
                    if (c.S4 != c.S5) {
                        c.S1 = (c.S1 + 16u);
                    } else {
                        c.S1 = (c.S1 + 16u);
                        c.V0 = m.ReadU32((c.S0 + 4u));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12u), c.S5);
                        m.WriteU32((c.A0 + 16u), c.S5);
                        m.WriteU32((c.A0 + 20u), c.S3);
                        m.WriteU32((c.A0 + 24u), c.S1);
                        m.WriteU32((c.A0 + 36u), c.S7);
                        m.WriteU32((c.A0 + 40u), c.FP);
                        m.WriteU32((c.A0 + 72u), c.S6);
                        c.RA = 0x8008544C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12u));
                        c.S5 = m.ReadU32((c.S0 + 16u));
                        c.S3 = m.ReadU32((c.S0 + 20u));
                        c.S1 = m.ReadU32((c.S0 + 24u));
                        c.S7 = m.ReadU32((c.S0 + 36u));
                        c.FP = m.ReadU32((c.S0 + 40u));
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = (c.S4 + 2u);
                    c.V0 = (c.V0 << (int)((c.S1 & 31)));
                    c.S3 = (c.S3 | c.V0);
                }
                // A 16-bit byte count, kept at SP+2592.
                c.S6 = (c.S3 & 65535u);
                c.S1 = (c.S1 - 16u);
                if ((int)(c.S1) >= 0) {
                    c.S3 = (c.S3 >> 16);
                } else {
                    c.S3 = (c.S3 >> 16);
                    if (c.S4 != c.S5) {
                        c.S1 = (c.S1 + 16u);
                    } else {
                        c.S1 = (c.S1 + 16u);
                        c.V0 = m.ReadU32((c.S0 + 4u));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12u), c.S5);
                        m.WriteU32((c.A0 + 16u), c.S5);
                        m.WriteU32((c.A0 + 20u), c.S3);
                        m.WriteU32((c.A0 + 24u), c.S1);
                        m.WriteU32((c.A0 + 36u), c.S7);
                        m.WriteU32((c.A0 + 40u), c.FP);
                        m.WriteU32((c.A0 + 72u), c.S6);
                        c.RA = 0x800854B8;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12u));
                        c.S5 = m.ReadU32((c.S0 + 16u));
                        c.S3 = m.ReadU32((c.S0 + 20u));
                        c.S1 = m.ReadU32((c.S0 + 24u));
                        c.S7 = m.ReadU32((c.S0 + 36u));
                        c.FP = m.ReadU32((c.S0 + 40u));
                        c.S6 = m.ReadU32((c.S0 + 72u));
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = (c.S4 + 2u);
                    c.V0 = (c.V0 << (int)((c.S1 & 31)));
                    c.S3 = (c.S3 | c.V0);
                }
                m.WriteU32((c.SP + 2592u), c.S6);
                // The next 16-bit field is read only to move past it.
                c.S6 = (c.S3 & 65535u);
                c.S1 = (c.S1 - 16u);
                if ((int)(c.S1) >= 0) {
                    c.S3 = (c.S3 >> 16);
                } else {
                    c.S3 = (c.S3 >> 16);
                    if (c.S4 != c.S5) {
                        c.S1 = (c.S1 + 16u);
                    } else {
                        c.S1 = (c.S1 + 16u);
                        c.V0 = m.ReadU32((c.S0 + 4u));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12u), c.S5);
                        m.WriteU32((c.A0 + 16u), c.S5);
                        m.WriteU32((c.A0 + 20u), c.S3);
                        m.WriteU32((c.A0 + 24u), c.S1);
                        m.WriteU32((c.A0 + 36u), c.S7);
                        m.WriteU32((c.A0 + 40u), c.FP);
                        m.WriteU32((c.A0 + 72u), c.S6);
                        c.RA = 0x8008552C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12u));
                        c.S5 = m.ReadU32((c.S0 + 16u));
                        c.S3 = m.ReadU32((c.S0 + 20u));
                        c.S1 = m.ReadU32((c.S0 + 24u));
                        c.S7 = m.ReadU32((c.S0 + 36u));
                        c.FP = m.ReadU32((c.S0 + 40u));
                        c.S6 = m.ReadU32((c.S0 + 72u));
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = (c.S4 + 2u);
                    c.V0 = (c.V0 << (int)((c.S1 & 31)));
                    c.S3 = (c.S3 | c.V0);
                }
                // The count minus one is compared with 0xFFFFFFFF, so a count of 0 copies nothing.
                // Otherwise the loop copies exactly count bytes, keeping the remaining count in
                // SP+2592.
                c.T0 = m.ReadU32((c.SP + 2592u));
                c.T1 = 4294967295u;
                c.T0 = (c.T0 - 1u);
                if (c.T0 == c.T1) {
                    m.WriteU32((c.SP + 2592u), c.T0);
                } else {
                    m.WriteU32((c.SP + 2592u), c.T0);
                    c.S2 = c.T1;
                    do {
                        // When the output pointer reaches the output end, the routine at state +28
                        // is called with the cached fields written back. The fields are then
                        // reloaded from the state it returns, before any byte is written.
                        if (c.S7 != c.FP) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32((c.S0 + 28u));
                            m.WriteU32((c.A0 + 12u), c.S4);
                            m.WriteU32((c.A0 + 16u), c.S5);
                            m.WriteU32((c.A0 + 20u), c.S3);
                            m.WriteU32((c.A0 + 24u), c.S1);
                            m.WriteU32((c.A0 + 36u), c.S7);
                            m.WriteU32((c.A0 + 40u), c.FP);
                            m.WriteU32((c.A0 + 72u), c.S6);
                            c.RA = 0x800855A0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32((c.S0 + 12u));
                            c.S5 = m.ReadU32((c.S0 + 16u));
                            c.S3 = m.ReadU32((c.S0 + 20u));
                            c.S1 = m.ReadU32((c.S0 + 24u));
                            c.S7 = m.ReadU32((c.S0 + 36u));
                            c.FP = m.ReadU32((c.S0 + 40u));
                        }
                        // Each copied byte is taken from the bit buffer, which is byte aligned
                        // here, so halfwords are still fetched through the usual refill.
                        c.S6 = (c.S3 & 255u);
                        c.S1 = (c.S1 - 8u);
                        if ((int)(c.S1) >= 0) {
                            c.S3 = (c.S3 >> 8);
                        } else {
                            c.S3 = (c.S3 >> 8);
                            if (c.S4 != c.S5) {
                                c.S1 = (c.S1 + 16u);
                            } else {
                                c.S1 = (c.S1 + 16u);
                                c.V0 = m.ReadU32((c.S0 + 4u));
                                c.A0 = c.S0;
                                m.WriteU32((c.A0 + 12u), c.S5);
                                m.WriteU32((c.A0 + 16u), c.S5);
                                m.WriteU32((c.A0 + 20u), c.S3);
                                m.WriteU32((c.A0 + 24u), c.S1);
                                m.WriteU32((c.A0 + 36u), c.S7);
                                m.WriteU32((c.A0 + 40u), c.FP);
                                m.WriteU32((c.A0 + 72u), c.S6);
                                c.RA = 0x800855FC;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32((c.S0 + 12u));
                                c.S5 = m.ReadU32((c.S0 + 16u));
                                c.S3 = m.ReadU32((c.S0 + 20u));
                                c.S1 = m.ReadU32((c.S0 + 24u));
                                c.S7 = m.ReadU32((c.S0 + 36u));
                                c.FP = m.ReadU32((c.S0 + 40u));
                                c.S6 = m.ReadU32((c.S0 + 72u));
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4));
                            c.S4 = (c.S4 + 2u);
                            c.V0 = (c.V0 << (int)((c.S1 & 31)));
                            c.S3 = (c.S3 | c.V0);
                        }
                        m.WriteU8((c.S7 + 0u), (byte)(c.S6));
                        c.T0 = m.ReadU32((c.SP + 2592u));
                        c.S7 = (c.S7 + 1u);
                        c.T0 = (c.T0 - 1u);
                        // The loop ends when the decremented count reaches 0xFFFFFFFF, after the
                        // last byte has been written.
                        if (c.T0 == c.S2) {
                            break;
                        }
                        m.WriteU32((c.SP + 2592u), c.T0);
                        Irq.Poll(c, m);
                    } while (true);
                    m.WriteU32((c.SP + 2592u), c.T0);
                }
            } else {
                // Type 1 uses built-in lengths. Type 3 only clears huffmanBlock and reads nothing
                // more from this block.
                c.V0 = 1u;
                c.A0 = 8u;
                if (c.S2 != c.V0) {
                    huffmanBlock = false;
                } else {
                    // Built-in literal/length lengths go into the array at SP+1304. Entries 143
                    // down to 0 get 8, and SP+1876 is entry 143 (1304 + 143 * 4).
                    c.S2 = 143u;
                    c.V0 = m.ReadU32((c.S0 + 44u));
                    c.V1 = (c.SP + 1876u);
                    m.WriteU32((c.S0 + 52u), c.V0);
                    do {
                        m.WriteU32((c.V1 + 0u), c.A0);
                        c.S2 = (c.S2 - 1u);
                        // S2 falls below zero after entry 0 is written, so exactly 144 entries are
                        // filled.
                        if ((int)(c.S2) < 0) {
                            break;
                        }
                        c.V1 = (c.V1 - 4u);
                        Irq.Poll(c, m);
                    } while (true);
                    c.V1 = (c.V1 - 4u);
                    // Entries 144 to 255 get 9, starting at SP+1880 (1304 + 144 * 4).
                    c.S2 = 144u;
                    c.A0 = 9u;
                    c.V1 = (c.SP + 1880u);
                    do {
                        m.WriteU32((c.V1 + 0u), c.A0);
                        c.S2 = (c.S2 + 1u);
                        c.V0 = ((int)(c.S2) < 256 ? 1u : 0u);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V1 = (c.V1 + 4u);
                        Irq.Poll(c, m);
                    } while (true);
                    c.V1 = (c.V1 + 4u);
                    // Entries 256 to 279 get 7, and 280 to 287 get 8, each addressed as SP+1304 +
                    // 4 * S2.
                    c.V0 = ((int)(c.S2) < 280 ? 1u : 0u);
                    if (c.V0 == 0u) {
                        c.V0 = (c.S2 << 2);
                    } else {
                        c.V0 = (c.S2 << 2);
                        c.A0 = 7u;
                        c.V1 = (c.SP + 1304u);
                        c.V1 = (c.V0 + c.V1);
                        do {
                            m.WriteU32((c.V1 + 0u), c.A0);
                            c.S2 = (c.S2 + 1u);
                            c.V0 = ((int)(c.S2) < 280 ? 1u : 0u);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V1 = (c.V1 + 4u);
                            Irq.Poll(c, m);
                        } while (true);
                        c.V1 = (c.V1 + 4u);
                    }
                    c.V0 = ((int)(c.S2) < 288 ? 1u : 0u);
                    if (c.V0 == 0u) {
                        c.V1 = (c.SP + 1304u);
                    } else {
                        c.V1 = (c.SP + 1304u);
                        c.A0 = 8u;
                        c.V0 = (c.S2 << 2);
                        c.V1 = (c.V0 + c.V1);
                        do {
                            m.WriteU32((c.V1 + 0u), c.A0);
                            c.S2 = (c.S2 + 1u);
                            c.V0 = ((int)(c.S2) < 288 ? 1u : 0u);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V1 = (c.V1 + 4u);
                            Irq.Poll(c, m);
                        } while (true);
                        c.V1 = (c.V1 + 4u);
                    }
                    // Thirty distance lengths of 5 fill SP+2456 to SP+2572, from entry 29 down to
                    // entry 0.
                    c.V1 = 5u;
                    c.S2 = 29u;
                    c.V0 = (c.SP + 2572u);
                    do {
                        m.WriteU32((c.V0 + 0u), c.V1);
                        c.S2 = (c.S2 - 1u);
                        if ((int)(c.S2) < 0) {
                            break;
                        }
                        c.V0 = (c.V0 - 4u);
                        Irq.Poll(c, m);
                    } while (true);
                    c.V0 = (c.V0 - 4u);
                    // Build the built-in literal/length table from 288 lengths with A3 = 257,
                    // using the same two tables and state outputs as type 2 but 7 at SP+32 instead
                    // of 9.
                    c.A0 = c.S0;
                    c.A1 = (c.SP + 1304u);
                    c.A2 = 288u;
                    c.A3 = 257u;
                    c.V0 = 0x800A0000u;
                    c.V0 = (c.V0 + 28608u);
                    m.WriteU32((c.SP + 16u), c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = (c.V0 + 28672u);
                    m.WriteU32((c.SP + 20u), c.V0);
                    c.V0 = (c.S0 + 56u);
                    m.WriteU32((c.SP + 24u), c.V0);
                    c.V0 = (c.S0 + 64u);
                    m.WriteU32((c.SP + 28u), c.V0);
                    c.V0 = 7u;
                    m.WriteU32((c.SP + 32u), c.V0);
                    c.RA = 0x8008574C;
                    Dispatcher.Call(c, m, 0x80083E00u);
                    // Distance build arguments for 30 built-in lengths with 5 at SP+32; the call
                    // is the shared one below.
                    c.A0 = c.S0;
                    c.A1 = (c.SP + 2456u);
                    c.A2 = 30u;
                    c.A3 = 0u;
                    c.V0 = 0x800A0000u;
                    c.V0 = (c.V0 + 28736u);
                    m.WriteU32((c.SP + 16u), c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = (c.V0 + 28796u);
                    m.WriteU32((c.SP + 20u), c.V0);
                    c.V0 = (c.S0 + 60u);
                    m.WriteU32((c.SP + 24u), c.V0);
                    c.V0 = (c.S0 + 68u);
                    m.WriteU32((c.SP + 28u), c.V0);
                    c.V0 = 5u;
                    m.WriteU32((c.SP + 32u), c.V0);
                }
            }
        }
        // Shared distance table build for types 1 and 2, followed by the optional state +0
        // routine.
        if (huffmanBlock) {
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32((c.S0 + 0u));
            if (c.V0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S4);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 0x800857C4;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
            }
            // All cached input, bit and output fields are written to the state before the routine
            // at 0x80084364 runs with the state pointer in A0. They are read back after it
            // returns, so any change it makes to them carries on in the registers. S0 itself is
            // not replaced by this call.
            c.A0 = c.S0;
            m.WriteU32((c.S0 + 36u), c.S7);
            m.WriteU32((c.S0 + 40u), c.FP);
            m.WriteU32((c.S0 + 12u), c.S4);
            m.WriteU32((c.S0 + 16u), c.S5);
            m.WriteU32((c.S0 + 20u), c.S3);
            m.WriteU32((c.S0 + 24u), c.S1);
            c.RA = 0x80085800;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
        }
        // Leave the block loop after the block whose first header bit was 1.
        c.T1 = m.ReadU32((c.SP + 2584u));
        if (c.T1 != 0u) {
            break;
        }
        // Peek the next block's final bit; it is dropped at the top of the next pass.
        c.S6 = (c.S3 & 1u);
        Irq.Poll(c, m);
    } while (true);
    c.S6 = (c.S3 & 1u);
    // Restore RA and the saved registers from frame slots +2624 to +2660, then release the
    // 2664-byte frame.
    c.RA = m.ReadU32((c.SP + 2660u));
    c.FP = m.ReadU32((c.SP + 2656u));
    c.S7 = m.ReadU32((c.SP + 2652u));
    c.S6 = m.ReadU32((c.SP + 2648u));
    c.S5 = m.ReadU32((c.SP + 2644u));
    c.S4 = m.ReadU32((c.SP + 2640u));
    c.S3 = m.ReadU32((c.SP + 2636u));
    c.S2 = m.ReadU32((c.SP + 2632u));
    c.S1 = m.ReadU32((c.SP + 2628u));
    c.S0 = m.ReadU32((c.SP + 2624u));
    c.SP = (c.SP + 2664u);
}
}
