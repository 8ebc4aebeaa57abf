/*
 * Decodes a DEFLATE-style compressed stream that follows a 10-byte header in gzip layout. It runs
 * as a translated guest routine: registers live in the CpuContext and memory is reached through
 * IMemory. An LSB-first bit reader lives in registers (S3 buffer, S1 count, S4 input position, S5
 * input end), with S7 and FP as output position and output end, and all of these are spilled to
 * and reloaded from a state block at S0 around every outside call. Each block header selects
 * stored, fixed or dynamic Huffman handling; the Huffman paths build lookup tables with
 * InflateTableBuilder and then hand the reader state to InflateCodeDecoder.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084890(CpuContext c, IMemory m)
    {
// The first three 8-bit reads only discard bytes, since S6 is overwritten each time. Every read
// follows one pattern: take the low n bits of S3, subtract n from S1, shift S3 right by n, and if
// S1 went negative add 16 and OR the next input halfword in at bit position S1.
c.S6 = (c.S3 & 255u);
c.S1 = c.S1 - 8u;
// S3 always holds S1 + 16 valid bits, so any read of up to 16 bits finds its bits already loaded
// even when S1 goes negative. Example: S1 = 3 means 19 valid bits; taking 8 leaves 11 bits and S1
// = -5, then S1 becomes 11 and the new halfword is shifted left by 11 to sit right above them,
// giving 27 = 11 + 16.
if ((int)(c.S1) >= 0) {
    c.S3 = c.S3 >> 8;
}
else {
    c.S3 = c.S3 >> 8;
    // Input is used up when the position S4 has reached the end S5. The word at state offset 4 is
    // then called with A0 pointing at the state block, after the live registers are spilled to it
    // with position and end both written as the old end.
    if (c.S4 != c.S5) {
        c.S1 = c.S1 + 16u;
    }
    else {
        c.S1 = c.S1 + 16u;
        c.V0 = m.ReadU32((c.S0 + 4u));
        c.A0 = c.S0;
        // State block offsets used throughout: 12 input position, 16 input end, 20 bit buffer, 24
        // bit count, 36 output position, 40 output end, 72 the spilled S6.
        m.WriteU32((c.A0 + 12u), c.S5);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        // RA is set to the guest return address that the dispatched routine sees, as the
        // translated calling convention requires.
        c.RA = 2148026576u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // The callee's V0 replaces S0, so every later state read and write uses the block it
        // returned, and the reader reloads position, end, buffer, count and output fields from
        // there.
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
    }
    // S1 here is already the post-refill count, which is exactly the bit position where the
    // unconsumed bits end, so the new 16-bit unit lands directly above them.
    c.V0 = (uint)(m.ReadU16((c.S4)));
    c.S4 = c.S4 + 2u;
    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
    c.S3 = c.S3 | c.V0;
}
// Second discarded header byte, read the same way.
c.S6 = (c.S3 & 255u);
c.S1 = c.S1 - 8u;
if ((int)(c.S1) >= 0) {
    c.S3 = c.S3 >> 8;
}
else {
    c.S3 = c.S3 >> 8;
    if (c.S4 != c.S5) {
        c.S1 = c.S1 + 16u;
    }
    else {
        c.S1 = c.S1 + 16u;
        c.V0 = m.ReadU32((c.S0 + 4u));
        c.A0 = c.S0;
        m.WriteU32((c.A0 + 12u), c.S5);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        c.RA = 2148026684u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
    }
    c.V0 = (uint)(m.ReadU16((c.S4)));
    c.S4 = c.S4 + 2u;
    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
    c.S3 = c.S3 | c.V0;
}
// Third discarded header byte.
c.S6 = (c.S3 & 255u);
c.S1 = c.S1 - 8u;
if ((int)(c.S1) >= 0) {
    c.S3 = c.S3 >> 8;
}
else {
    c.S3 = c.S3 >> 8;
    if (c.S4 != c.S5) {
        c.S1 = c.S1 + 16u;
    }
    else {
        c.S1 = c.S1 + 16u;
        c.V0 = m.ReadU32((c.S0 + 4u));
        c.A0 = c.S0;
        m.WriteU32((c.A0 + 12u), c.S5);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        c.RA = 2148026792u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
    }
    c.V0 = (uint)(m.ReadU16((c.S4)));
    c.S4 = c.S4 + 2u;
    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
    c.S3 = c.S3 | c.V0;
}
// Fourth header byte; its value is kept and saved at SP+2576 after the read.
c.S6 = (c.S3 & 255u);
c.S1 = c.S1 - 8u;
if ((int)(c.S1) >= 0) {
    c.S3 = c.S3 >> 8;
}
else {
    c.S3 = c.S3 >> 8;
    if (c.S4 != c.S5) {
        c.S1 = c.S1 + 16u;
    }
    else {
        c.S1 = c.S1 + 16u;
        c.V0 = m.ReadU32((c.S0 + 4u));
        c.A0 = c.S0;
        m.WriteU32((c.A0 + 12u), c.S5);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        c.RA = 2148026900u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
        // This path reloads S6 from offset 72 because the fourth byte is still needed after the
        // callback, which may have returned a different state block.
        c.S6 = m.ReadU32((c.S0 + 72u));
    }
    c.V0 = (uint)(m.ReadU16((c.S4)));
    c.S4 = c.S4 + 2u;
    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
    c.S3 = c.S3 | c.V0;
}
// SP+2576 keeps the fourth header byte for the flag test after the skip loop.
m.WriteU32((c.SP + 2576u), c.S6);
// Skips six more bytes. S2 counts down from 5 and the loop stops when it wraps to 0xFFFFFFFF, so
// the 8-bit read runs six times; together with the four bytes above this covers ten header bytes.
c.S2 = 5u;
c.S6 = (c.S3 & 255u);
while (true) {
    c.S1 = c.S1 - 8u;
    if ((int)(c.S1) >= 0) {
        c.S3 = c.S3 >> 8;
    }
    else {
        c.S3 = c.S3 >> 8;
        if (c.S4 != c.S5) {
            c.S1 = c.S1 + 16u;
        }
        else {
            c.S1 = c.S1 + 16u;
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148027020u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
        }
        c.V0 = (uint)(m.ReadU16((c.S4)));
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
        c.S3 = c.S3 | c.V0;
    }
    // The wrap test compares against 0xFFFFFFFF held in T0, so the count is unsigned and the loop
    // runs once more than the starting value.
    c.S2 = c.S2 - 1u;
    c.T0 = 4294967295u;
    if (c.S2 == c.T0) {
        break;
    }
    c.S6 = (c.S3 & 255u);
    // Interrupts are polled on every loop back edge so long loops do not hold pending ones off.
    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.S6 = (c.S3 & 255u);
c.T1 = m.ReadU32((c.SP + 2576u));
// If the bit with value 8 of the saved fourth byte is set (the gzip file-name flag), bytes are
// consumed up to and including the first zero byte.
c.V0 = (c.T1 & 8u);
if (c.V0 != 0) {
    while (true) {
        c.S1 = c.S1 - 8u;
        if ((int)(c.S1) >= 0) {
            c.S3 = c.S3 >> 8;
        }
        else {
            c.S3 = c.S3 >> 8;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            }
            else {
                c.S1 = c.S1 + 16u;
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148027160u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16((c.S4)));
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
            c.S3 = c.S3 | c.V0;
        }
        // S6 holds the byte read on the previous pass, so the zero byte is consumed before the
        // loop exits and the reader stops just past it.
        if (c.S6 == 0) {
            break;
        }
        c.S6 = (c.S3 & 255u);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
    }
    c.S6 = (c.S3 & 255u);
}
// SP+2604 holds a pointer to the word array at SP+40 that receives dynamic code lengths; it is
// reread from the frame rather than kept in a register across callbacks.
c.T0 = c.SP + 40u;
m.WriteU32((c.SP + 2604u), c.T0);
// Main block loop: each pass reads a 1-bit last-block flag into SP+2584 and a 2-bit block type
// into S2, handles one block, and repeats until the saved flag is nonzero.
c.S6 = (c.S3 & 1u);
while (true) {
    // A 1-bit read uses the same refill rule with n = 1; the buffer guarantee of S1 + 16 bits
    // still holds.
    c.S1 = c.S1 - 1u;
    if ((int)(c.S1) >= 0) {
        c.S3 = c.S3 >> 1;
    }
    else {
        c.S3 = c.S3 >> 1;
        if (c.S4 != c.S5) {
            c.S1 = c.S1 + 16u;
        }
        else {
            c.S1 = c.S1 + 16u;
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148027288u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        c.V0 = (uint)(m.ReadU16((c.S4)));
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
        c.S3 = c.S3 | c.V0;
    }
    // The last-block flag is parked in the frame because S6 is reused at once for the block type.
    m.WriteU32((c.SP + 2584u), c.S6);
    c.S6 = (c.S3 & 3u);
    c.S1 = c.S1 - 2u;
    if ((int)(c.S1) >= 0) {
        c.S3 = c.S3 >> 2;
    }
    else {
        c.S3 = c.S3 >> 2;
        if (c.S4 != c.S5) {
            c.S1 = c.S1 + 16u;
        }
        else {
            c.S1 = c.S1 + 16u;
            c.V0 = m.ReadU32((c.S0 + 4u));
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S5);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148027404u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        c.V0 = (uint)(m.ReadU16((c.S4)));
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
        c.S3 = c.S3 | c.V0;
    }
    // A nonzero word at state offset 0 is called between stages with the full reader state
    // spilled. Unlike the refill path it saves the real position S4, so the callee sees how far
    // input has been read; a zero word skips the call.
    c.V0 = m.ReadU32((c.S0));
    if (c.V0 == 0) {
        c.S2 = c.S6;
    }
    else {
        c.S2 = c.S6;
        c.A0 = c.S0;
        m.WriteU32((c.A0 + 12u), c.S4);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        c.RA = 2148027504u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
        c.S6 = m.ReadU32((c.S0 + 72u));
    }
    // Type 2, dynamic Huffman: the header counts follow as 5, 5 and 4-bit fields.
    c.V0 = 2u;
    if (c.S2 == c.V0) {
        // Reads 5 bits plus 257 into SP+2600 as the literal/length count. Example: field 29 gives
        // 286.
        c.S6 = (c.S3 & 31u);
        c.S1 = c.S1 - 5u;
        if ((int)(c.S1) >= 0) {
            c.S3 = c.S3 >> 5;
        }
        else {
            c.S3 = c.S3 >> 5;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            }
            else {
                c.S1 = c.S1 + 16u;
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148027612u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16((c.S4)));
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
            c.S3 = c.S3 | c.V0;
        }
        c.S6 = c.S6 + 257u;
        m.WriteU32((c.SP + 2600u), c.S6);
        // Reads 5 bits plus 1 into SP+2596 as the distance count; field 31 gives 32.
        c.S6 = (c.S3 & 31u);
        c.S1 = c.S1 - 5u;
        if ((int)(c.S1) >= 0) {
            c.S3 = c.S3 >> 5;
        }
        else {
            c.S3 = c.S3 >> 5;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            }
            else {
                c.S1 = c.S1 + 16u;
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148027732u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16((c.S4)));
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
            c.S3 = c.S3 | c.V0;
        }
        c.S6 = c.S6 + 1u;
        m.WriteU32((c.SP + 2596u), c.S6);
        // Reads 4 bits; A1 = field + 4 is how many code-length codes follow, so field 15 gives 19.
        c.S6 = (c.S3 & 15u);
        c.S1 = c.S1 - 4u;
        if ((int)(c.S1) >= 0) {
            c.S3 = c.S3 >> 4;
        }
        else {
            c.S3 = c.S3 >> 4;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            }
            else {
                c.S1 = c.S1 + 16u;
                c.V0 = m.ReadU32((c.S0 + 4u));
                c.A0 = c.S0;
                m.WriteU32((c.A0 + 12u), c.S5);
                m.WriteU32((c.A0 + 16u), c.S5);
                m.WriteU32((c.A0 + 20u), c.S3);
                m.WriteU32((c.A0 + 24u), c.S1);
                m.WriteU32((c.A0 + 36u), c.S7);
                m.WriteU32((c.A0 + 40u), c.FP);
                m.WriteU32((c.A0 + 72u), c.S6);
                c.RA = 2148027852u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32((c.S0 + 12u));
                c.S5 = m.ReadU32((c.S0 + 16u));
                c.S3 = m.ReadU32((c.S0 + 20u));
                c.S1 = m.ReadU32((c.S0 + 24u));
                c.S7 = m.ReadU32((c.S0 + 36u));
                c.FP = m.ReadU32((c.S0 + 40u));
                c.S6 = m.ReadU32((c.S0 + 72u));
            }
            c.V0 = (uint)(m.ReadU16((c.S4)));
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
            c.S3 = c.S3 | c.V0;
        }
        c.S2 = 0u;
        // The word at state offset 44 is copied to offset 52 before each set of table builds.
        c.V0 = m.ReadU32((c.S0 + 44u));
        c.A1 = c.S6 + 4u;
        // A1 is at least 4 for any 4-bit field, so the fill loop normally runs; a nonpositive
        // count jumps straight to zero-filling.
        if ((int)(c.A1) <= 0) {
            m.WriteU32((c.S0 + 52u), c.V0);
            goto L1;
        }
        m.WriteU32((c.S0 + 52u), c.V0);
        while (true) {
            // Each pass reads a 3-bit length and stores it as a word at lengths[table[S2]], where
            // table is a 19-entry byte table at a fixed guest address mapping stream position to
            // slot. The table address is rebuilt in T1 each pass.
            c.S6 = (c.S3 & 7u);
            c.S1 = c.S1 - 3u;
            c.T1 = 2148139008u;
            c.T1 = c.T1 + 28856u;
            c.V0 = c.S2 + c.T1;
            // The shift is done before the refill test; the refill code only needs S1, so the
            // order does not change the result.
            c.S3 = c.S3 >> 3;
            c.V0 = (uint)(m.ReadU8((c.V0)));
            c.T0 = m.ReadU32((c.SP + 2604u));
            c.V0 = c.V0 << 2;
            // V1 is the target word address, computed before the refill so it is ready for the
            // store.
            if ((int)(c.S1) >= 0) {
                c.V1 = c.T0 + c.V0;
            }
            else {
                c.V1 = c.T0 + c.V0;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                }
                else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    // V1 and A1 are parked at SP+2608 and SP+2612 across the callback because the
                    // dispatched routine may overwrite them.
                    m.WriteU32((c.SP + 2608u), c.V1);
                    m.WriteU32((c.SP + 2612u), c.A1);
                    c.RA = 2148028020u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                c.V0 = (uint)(m.ReadU16((c.S4)));
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 + 1u;
            // The signed bound check comes before the store, so the length for the last pass is
            // stored once more after the loop exits.
            c.V0 = (uint)((int)(c.S2) < (int)(c.A1) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            m.WriteU32((c.V1), c.S6);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        m.WriteU32((c.V1), c.S6);
        c.V0 = (uint)((int)(c.S2) < 19 ? 1 : 0);
        goto L2;
        // Slots for positions A1 through 18 are set to zero through the same byte table, so all 19
        // code-length entries are defined before the table is built.
        L0: ;
        c.T1 = c.T1 + 28856u;
        c.V0 = c.S2 + c.T1;
        c.S2 = c.S2 + 1u;
        c.V0 = (uint)(m.ReadU8((c.V0)));
        c.T0 = m.ReadU32((c.SP + 2604u));
        c.V0 = c.V0 << 2;
        c.V0 = c.T0 + c.V0;
        m.WriteU32((c.V0), 0u);
        L1: ;
        c.V0 = (uint)((int)(c.S2) < 19 ? 1 : 0);
        L2: ;
        // The bound of 19 is the size of the code-length alphabet and of the order table.
        if (c.V0 != 0) {
            c.T1 = 2148139008u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            goto L0;
        }
        // Builds the code-length lookup table. A1 is the 19-word length array, A2 and A3 are both
        // 19, the fifth and sixth argument slots are zero, and 7 is passed in the last slot.
        // Arguments beyond A3 go in the outgoing area at SP+16 onward.
        c.T1 = 2148139008u;
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = 19u;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56u;
        m.WriteU32((c.SP + 24u), c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32((c.SP + 28u), c.V0);
        c.V0 = 7u;
        m.WriteU32((c.SP + 16u), 0u);
        m.WriteU32((c.SP + 20u), 0u);
        m.WriteU32((c.SP + 32u), c.V0);
        c.RA = 2148028196u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
        // The stage callback at offset 0 runs again after the table build if it is set.
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S4);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148028244u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        // After the build, state offset 56 is read as the table base and offset 64 as its index
        // width; A3 holds the previous length used by repeat code 16.
        c.A3 = 0u;
        c.T1 = m.ReadU32((c.SP + 2600u));
        c.T0 = m.ReadU32((c.SP + 2596u));
        c.V0 = 1u;
        // SP+2592 gets HLIT + HDIST, the number of lengths to decode; with 286 and 32 that is 318.
        c.T1 = c.T1 + c.T0;
        m.WriteU32((c.SP + 2592u), c.T1);
        c.V1 = m.ReadU32((c.S0 + 64u));
        c.T0 = m.ReadU32((c.SP + 2592u));
        // The mask (1 << width) - 1 goes to SP+2588; width 7 gives 127.
        c.V0 = c.V0 << ((int)(((int)(c.V1 & 31))));
        c.V0 = c.V0 - 1u;
        m.WriteU32((c.SP + 2588u), c.V0);
        c.T1 = m.ReadU32((c.S0 + 56u));
        c.S2 = c.A3;
        // A nonpositive total skips decoding; A1 walks the length array at SP+40 from its start.
        if ((int)(c.T0) <= 0) {
            m.WriteU32((c.SP + 2580u), c.T1);
        }
        else {
            m.WriteU32((c.SP + 2580u), c.T1);
            c.A1 = m.ReadU32((c.SP + 2604u));
            // Each pass indexes 8-byte table entries by the masked low bits of S3.
            while (true) {
                c.T1 = m.ReadU32((c.SP + 2588u));
                c.T0 = m.ReadU32((c.SP + 2580u));
                c.V0 = c.S3 & c.T1;
                c.V0 = c.V0 << 3;
                c.A2 = c.T0 + c.V0;
                // The byte at entry offset 6 is the real bit length of the matched code, and
                // exactly that many bits are consumed, so short codes do not use the full index
                // width.
                c.V1 = (uint)(m.ReadU8((c.A2 + 6u)));
                c.S1 = c.S1 - c.V1;
                if ((int)(c.S1) >= 0) {
                    c.S3 = c.S3 >> ((int)(((int)(c.V1 & 31))));
                }
                else {
                    c.S3 = c.S3 >> ((int)(((int)(c.V1 & 31))));
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16u;
                    }
                    else {
                        c.S1 = c.S1 + 16u;
                        c.V0 = m.ReadU32((c.S0 + 4u));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12u), c.S5);
                        m.WriteU32((c.A0 + 16u), c.S5);
                        m.WriteU32((c.A0 + 20u), c.S3);
                        m.WriteU32((c.A0 + 24u), c.S1);
                        m.WriteU32((c.A0 + 36u), c.S7);
                        m.WriteU32((c.A0 + 40u), c.FP);
                        m.WriteU32((c.A0 + 72u), c.S6);
                        // A1, A2 and A3 are parked in the frame across the refill callback, since
                        // the entry address in A2 is still needed for the symbol read.
                        m.WriteU32((c.SP + 2612u), c.A1);
                        m.WriteU32((c.SP + 2616u), c.A2);
                        m.WriteU32((c.SP + 2620u), c.A3);
                        c.RA = 2148028440u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = (uint)(m.ReadU16((c.S4)));
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                    c.S3 = c.S3 | c.V0;
                }
                // The halfword at entry offset 4 is the decoded symbol.
                c.V1 = (uint)(m.ReadU16((c.A2 + 4u)));
                c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 16u;
                }
                else {
                    c.V0 = 16u;
                    // Symbols below 16 are plain lengths: stored at A1, remembered in A3 for a
                    // later repeat, and counted in S2.
                    c.A3 = c.V1;
                    m.WriteU32((c.A1), c.V1);
                    c.A1 = c.A1 + 4u;
                    c.S2 = c.S2 + 1u;
                    goto L4;
                }
                // Symbol 16 reads 2 bits and writes the previous length A3 that many plus 3 times.
                if (c.V1 != c.V0) {
                    c.S6 = (c.S3 & 3u);
                }
                else {
                    c.S6 = (c.S3 & 3u);
                    c.S1 = c.S1 - 2u;
                    if ((int)(c.S1) >= 0) {
                        c.S3 = c.S3 >> 2;
                    }
                    else {
                        c.S3 = c.S3 >> 2;
                        if (c.S4 != c.S5) {
                            // V0 holds 16 here, so this is the usual refill step.
                            c.S1 = c.S1 + c.V0;
                        }
                        else {
                            c.S1 = c.S1 + c.V0;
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
                            c.RA = 2148028616u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = (uint)(m.ReadU16((c.S4)));
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                        c.S3 = c.S3 | c.V0;
                    }
                    // V1 starts at bits + 2 and the loop stops when it wraps to 0xFFFFFFFF.
                    // Example: bits 1 gives V1 = 3 and four writes.
                    c.V1 = c.S6 + 2u;
                    c.T1 = 4294967295u;
                    if (c.V1 == c.T1) {
                        c.V0 = c.S2 << 2;
                        goto L4;
                    }
                    // The write address is recomputed from S2 and the array pointer, while A1
                    // advances alongside so a following single length lands after the run.
                    c.V0 = c.S2 << 2;
                    c.A0 = c.T1;
                    c.T0 = m.ReadU32((c.SP + 2604u));
                    c.V0 = c.V0 + c.T0;
                    while (true) {
                        m.WriteU32((c.V0), c.A3);
                        c.V0 = c.V0 + 4u;
                        c.A1 = c.A1 + 4u;
                        c.V1 = c.V1 - 1u;
                        if (c.V1 == c.A0) {
                            break;
                        }
                        c.S2 = c.S2 + 1u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.S2 = c.S2 + 1u;
                    goto L4;
                }
                // Symbol 17 reads 3 bits and writes that many plus 3 zeros; A3 is then cleared so
                // a later 16 repeats zero.
                c.V0 = 17u;
                if (c.V1 != c.V0) {
                    c.S6 = (c.S3 & 127u);
                }
                else {
                    c.S6 = (c.S3 & 127u);
                    // S6 first takes 7 bits for the other case and is narrowed to 3 bits when the
                    // symbol is 17.
                    c.S6 = (c.S3 & 7u);
                    c.S1 = c.S1 - 3u;
                    if ((int)(c.S1) >= 0) {
                        c.S3 = c.S3 >> 3;
                    }
                    else {
                        c.S3 = c.S3 >> 3;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16u;
                        }
                        else {
                            c.S1 = c.S1 + 16u;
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
                            c.RA = 2148028816u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = (uint)(m.ReadU16((c.S4)));
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.V1 = c.S6 + 2u;
                    c.T1 = 4294967295u;
                    if (c.V1 == c.T1) {
                        c.V0 = c.S2 << 2;
                        goto L3;
                    }
                    c.V0 = c.S2 << 2;
                    c.A0 = c.T1;
                    c.T0 = m.ReadU32((c.SP + 2604u));
                    c.V0 = c.V0 + c.T0;
                    while (true) {
                        m.WriteU32((c.V0), 0u);
                        c.V0 = c.V0 + 4u;
                        c.A1 = c.A1 + 4u;
                        c.V1 = c.V1 - 1u;
                        if (c.V1 == c.A0) {
                            break;
                        }
                        c.S2 = c.S2 + 1u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.S2 = c.S2 + 1u;
                    c.A3 = 0u;
                    goto L4;
                }
                // Any symbol of 16 or more other than 16 and 17 arrives here: 7 bits are consumed
                // and bits + 11 zeros written, since V1 = bits + 10 counts down to the wrap. Bits
                // 127 gives 138 zeros.
                c.S1 = c.S1 - 7u;
                if ((int)(c.S1) >= 0) {
                    c.S3 = c.S3 >> 7;
                }
                else {
                    c.S3 = c.S3 >> 7;
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16u;
                    }
                    else {
                        c.S1 = c.S1 + 16u;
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
                        c.RA = 2148028996u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = (uint)(m.ReadU16((c.S4)));
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                    c.S3 = c.S3 | c.V0;
                }
                c.V1 = c.S6 + 10u;
                c.T1 = 4294967295u;
                if (c.V1 == c.T1) {
                    c.V0 = c.S2 << 2;
                }
                else {
                    c.V0 = c.S2 << 2;
                    c.A0 = c.T1;
                    c.T0 = m.ReadU32((c.SP + 2604u));
                    c.V0 = c.V0 + c.T0;
                    while (true) {
                        m.WriteU32((c.V0), 0u);
                        c.V0 = c.V0 + 4u;
                        c.A1 = c.A1 + 4u;
                        c.V1 = c.V1 - 1u;
                        if (c.V1 == c.A0) {
                            break;
                        }
                        c.S2 = c.S2 + 1u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.S2 = c.S2 + 1u;
                }
                L3: ;
                // Both zero-run paths clear A3, so a repeat code after them copies zero.
                c.A3 = 0u;
                L4: ;
                // Decoding continues while S2 is below HLIT + HDIST from SP+2592.
                c.T1 = m.ReadU32((c.SP + 2592u));
                c.V0 = (uint)((int)(c.S2) < (int)(c.T1) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        // The stage callback at offset 0 runs once all dynamic lengths are decoded.
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S4);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148029176u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        // Builds the literal/length table from the first HLIT lengths at SP+40. A3 = 257 is passed
        // with two fixed-address tables in the fifth and sixth slots, output goes to state offsets
        // 56 and 64, and 9 is passed in the last slot.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32((c.SP + 2600u));
        c.V0 = m.ReadU32((c.S0 + 44u));
        c.A3 = 257u;
        // Offset 44 is copied to 52 again before this build.
        m.WriteU32((c.S0 + 52u), c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28608u;
        m.WriteU32((c.SP + 16u), c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28672u;
        m.WriteU32((c.SP + 20u), c.V0);
        c.V0 = c.S0 + 56u;
        m.WriteU32((c.SP + 24u), c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32((c.SP + 28u), c.V0);
        c.V0 = 9u;
        m.WriteU32((c.SP + 32u), c.V0);
        c.RA = 2148029284u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
        // The stage callback runs between the two builds if it is set.
        c.V0 = m.ReadU32((c.S0));
        if (c.V0 == 0) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32((c.A0 + 12u), c.S4);
            m.WriteU32((c.A0 + 16u), c.S5);
            m.WriteU32((c.A0 + 20u), c.S3);
            m.WriteU32((c.A0 + 24u), c.S1);
            m.WriteU32((c.A0 + 36u), c.S7);
            m.WriteU32((c.A0 + 40u), c.FP);
            m.WriteU32((c.A0 + 72u), c.S6);
            c.RA = 2148029332u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32((c.S0 + 12u));
            c.S5 = m.ReadU32((c.S0 + 16u));
            c.S3 = m.ReadU32((c.S0 + 20u));
            c.S1 = m.ReadU32((c.S0 + 24u));
            c.S7 = m.ReadU32((c.S0 + 36u));
            c.FP = m.ReadU32((c.S0 + 40u));
            c.S6 = m.ReadU32((c.S0 + 72u));
        }
        // Prepares the distance table build with A2 = HDIST, A3 = 0, two other fixed-address
        // tables, outputs at offsets 60 and 68, and 6 in the last slot; the call itself is shared
        // with the fixed path.
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32((c.SP + 16u), c.V0);
        c.V0 = 2148139008u;
        c.T0 = m.ReadU32((c.SP + 2600u));
        c.T1 = m.ReadU32((c.SP + 2604u));
        c.A2 = m.ReadU32((c.SP + 2596u));
        c.V0 = c.V0 + 28796u;
        m.WriteU32((c.SP + 20u), c.V0);
        c.V0 = c.S0 + 60u;
        m.WriteU32((c.SP + 24u), c.V0);
        c.V0 = c.S0 + 68u;
        m.WriteU32((c.SP + 28u), c.V0);
        c.V0 = 6u;
        m.WriteU32((c.SP + 32u), c.V0);
        // The distance lengths start right after the literal ones, at SP+40 + HLIT*4; HLIT 286
        // puts them 1144 bytes in.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
    }
    else {
        // Type 0, stored block: discards S1 & 7 bits, then reads two 16-bit fields.
        if (c.S2 != 0u) {
            c.V0 = 1u;
        }
        else {
            c.V0 = 1u;
            // Because S3 holds S1 + 16 bits and 16 is a multiple of 8, clearing the low three bits
            // of S1 leaves a whole number of bytes buffered, so the reader sits on a byte
            // boundary.
            c.V0 = c.S1 & 7u;
            c.S1 = c.S1 - c.V0;
            if ((int)(c.S1) >= 0) {
                c.S3 = c.S3 >> ((int)(((int)(c.V0 & 31))));
            }
            else {
                c.S3 = c.S3 >> ((int)(((int)(c.V0 & 31))));
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                }
                else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 2148029516u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                }
                c.V0 = (uint)(m.ReadU16((c.S4)));
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                c.S3 = c.S3 | c.V0;
            }
            // The first 16-bit field is the byte count, saved at SP+2592.
            c.S6 = (c.S3 & 65535u);
            c.S1 = c.S1 - 16u;
            if ((int)(c.S1) >= 0) {
                c.S3 = c.S3 >> 16;
            }
            else {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                }
                else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 2148029624u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16((c.S4)));
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32((c.SP + 2592u), c.S6);
            // The second 16-bit field is read into S6 and consumed, then S6 is overwritten by the
            // copy loop.
            c.S6 = (c.S3 & 65535u);
            c.S1 = c.S1 - 16u;
            if ((int)(c.S1) >= 0) {
                c.S3 = c.S3 >> 16;
            }
            else {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                }
                else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32((c.S0 + 4u));
                    c.A0 = c.S0;
                    m.WriteU32((c.A0 + 12u), c.S5);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.S7);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 2148029740u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                    c.S6 = m.ReadU32((c.S0 + 72u));
                }
                c.V0 = (uint)(m.ReadU16((c.S4)));
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                c.S3 = c.S3 | c.V0;
            }
            // A length of 0 becomes 0xFFFFFFFF after the decrement and skips the copy. Otherwise
            // the count in SP+2592 runs down to the wrap, so length 3 copies three bytes.
            c.T0 = m.ReadU32((c.SP + 2592u));
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1u;
            if (c.T0 == c.T1) {
                m.WriteU32((c.SP + 2592u), c.T0);
                goto L5;
            }
            m.WriteU32((c.SP + 2592u), c.T0);
            // S2 holds the wrap value that the decremented count is compared with.
            c.S2 = c.T1;
            while (true) {
                // When the output position S7 has reached the output end FP, the word at state
                // offset 28 is called with both output fields set to the end. The returned state
                // supplies new output and input fields.
                if (c.S7 != c.FP) {
                    c.A0 = c.S0;
                }
                else {
                    c.A0 = c.S0;
                    c.V0 = m.ReadU32((c.S0 + 28u));
                    m.WriteU32((c.A0 + 12u), c.S4);
                    m.WriteU32((c.A0 + 16u), c.S5);
                    m.WriteU32((c.A0 + 20u), c.S3);
                    m.WriteU32((c.A0 + 24u), c.S1);
                    m.WriteU32((c.A0 + 36u), c.FP);
                    m.WriteU32((c.A0 + 40u), c.FP);
                    m.WriteU32((c.A0 + 72u), c.S6);
                    c.RA = 2148029856u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32((c.S0 + 12u));
                    c.S5 = m.ReadU32((c.S0 + 16u));
                    c.S3 = m.ReadU32((c.S0 + 20u));
                    c.S1 = m.ReadU32((c.S0 + 24u));
                    c.S7 = m.ReadU32((c.S0 + 36u));
                    c.FP = m.ReadU32((c.S0 + 40u));
                }
                // Bytes come through the 8-bit reader rather than straight from S4, because part
                // of the input is already buffered in S3.
                c.S6 = (c.S3 & 255u);
                c.S1 = c.S1 - 8u;
                if ((int)(c.S1) >= 0) {
                    c.S3 = c.S3 >> 8;
                }
                else {
                    c.S3 = c.S3 >> 8;
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16u;
                    }
                    else {
                        c.S1 = c.S1 + 16u;
                        c.V0 = m.ReadU32((c.S0 + 4u));
                        c.A0 = c.S0;
                        m.WriteU32((c.A0 + 12u), c.S5);
                        m.WriteU32((c.A0 + 16u), c.S5);
                        m.WriteU32((c.A0 + 20u), c.S3);
                        m.WriteU32((c.A0 + 24u), c.S1);
                        m.WriteU32((c.A0 + 36u), c.S7);
                        m.WriteU32((c.A0 + 40u), c.FP);
                        m.WriteU32((c.A0 + 72u), c.S6);
                        c.RA = 2148029948u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32((c.S0 + 12u));
                        c.S5 = m.ReadU32((c.S0 + 16u));
                        c.S3 = m.ReadU32((c.S0 + 20u));
                        c.S1 = m.ReadU32((c.S0 + 24u));
                        c.S7 = m.ReadU32((c.S0 + 36u));
                        c.FP = m.ReadU32((c.S0 + 40u));
                        c.S6 = m.ReadU32((c.S0 + 72u));
                    }
                    c.V0 = (uint)(m.ReadU16((c.S4)));
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(((int)(c.S1 & 31))));
                    c.S3 = c.S3 | c.V0;
                }
                // Each byte is written at S7, and the output position then advances by one.
                m.WriteU8((c.S7), (byte)(c.S6));
                c.T0 = m.ReadU32((c.SP + 2592u));
                c.S7 = c.S7 + 1u;
                c.T0 = c.T0 - 1u;
                if (c.T0 == c.S2) {
                    break;
                }
                // The decremented count goes back to the frame before polling, since T0 is not
                // kept across the next pass.
                m.WriteU32((c.SP + 2592u), c.T0);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            m.WriteU32((c.SP + 2592u), c.T0);
            goto L5;
        }
        // Type 3 reaches here with S2 not equal to 1 and goes straight to the last-block check
        // with nothing decoded.
        if (c.S2 != c.V0) {
            c.A0 = 8u;
            goto L5;
        }
        // Type 1, fixed Huffman: builds the fixed length arrays in the frame. Lengths of 8 go to
        // word slots 0 to 143 of the array at SP+1304, filled downward from SP+1876 = SP+1304 +
        // 143*4.
        c.A0 = 8u;
        c.S2 = 143u;
        c.V0 = m.ReadU32((c.S0 + 44u));
        c.V1 = c.SP + 1876u;
        // The offset 44 to 52 copy is repeated before the fixed builds.
        m.WriteU32((c.S0 + 52u), c.V0);
        while (true) {
            m.WriteU32((c.V1), c.A0);
            c.S2 = c.S2 - 1u;
            if ((int)(c.S2) < 0) {
                break;
            }
            c.V1 = c.V1 - 4u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.V1 = c.V1 - 4u;
        // Slots 144 to 255 get 9, starting at SP+1880 = SP+1304 + 144*4, with S2 counting up to
        // 256.
        c.S2 = 144u;
        c.A0 = 9u;
        c.V1 = c.SP + 1880u;
        while (true) {
            m.WriteU32((c.V1), c.A0);
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)(c.S2) < 256 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.V1 + 4u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 4u;
        // Slots 256 to 279 get 7; S2 carries over from the loop before, so each range has its own
        // bound check.
        c.V0 = (uint)((int)(c.S2) < 280 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.S2 << 2;
        }
        else {
            c.V0 = c.S2 << 2;
            c.A0 = 7u;
            c.V1 = c.SP + 1304u;
            c.V1 = c.V0 + c.V1;
            while (true) {
                m.WriteU32((c.V1), c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)(c.S2) < 280 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 4u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
        }
        // Slots 280 to 287 get 8, completing 288 literal/length entries.
        c.V0 = (uint)((int)(c.S2) < 288 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.SP + 1304u;
        }
        else {
            c.V1 = c.SP + 1304u;
            c.A0 = 8u;
            c.V0 = c.S2 << 2;
            c.V1 = c.V0 + c.V1;
            while (true) {
                m.WriteU32((c.V1), c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)(c.S2) < 288 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 4u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
        }
        // Thirty distance lengths of 5 fill SP+2456 to SP+2572, written downward as S2 runs from
        // 29 to below 0.
        c.V1 = 5u;
        c.S2 = 29u;
        c.V0 = c.SP + 2572u;
        while (true) {
            m.WriteU32((c.V0), c.V1);
            c.S2 = c.S2 - 1u;
            if ((int)(c.S2) < 0) {
                break;
            }
            c.V0 = c.V0 - 4u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.V0 = c.V0 - 4u;
        // Builds the literal/length table from all 288 fixed lengths, with A3 = 257 and the same
        // fixed-address tables as the dynamic path, outputs at offsets 56 and 64, and 7 in the
        // last slot.
        c.A0 = c.S0;
        c.A1 = c.SP + 1304u;
        c.A2 = 288u;
        c.A3 = 257u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28608u;
        m.WriteU32((c.SP + 16u), c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28672u;
        m.WriteU32((c.SP + 20u), c.V0);
        c.V0 = c.S0 + 56u;
        m.WriteU32((c.SP + 24u), c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32((c.SP + 28u), c.V0);
        c.V0 = 7u;
        m.WriteU32((c.SP + 32u), c.V0);
        c.RA = 2148030284u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
        // Sets up the distance build from the 30 fixed lengths at SP+2456, with 5 in the last
        // slot; the call follows below.
        c.A0 = c.S0;
        c.A1 = c.SP + 2456u;
        c.A2 = 30u;
        c.A3 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32((c.SP + 16u), c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28796u;
        m.WriteU32((c.SP + 20u), c.V0);
        c.V0 = c.S0 + 60u;
        m.WriteU32((c.SP + 24u), c.V0);
        c.V0 = c.S0 + 68u;
        m.WriteU32((c.SP + 28u), c.V0);
        c.V0 = 5u;
        m.WriteU32((c.SP + 32u), c.V0);
    }
    c.RA = 2148030356u;
    // The shared distance-table call for both Huffman paths, followed by the stage callback at
    // offset 0 if it is set.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
    c.V0 = m.ReadU32((c.S0));
    if (c.V0 == 0) {
        c.A0 = c.S0;
    }
    else {
        c.A0 = c.S0;
        m.WriteU32((c.A0 + 12u), c.S4);
        m.WriteU32((c.A0 + 16u), c.S5);
        m.WriteU32((c.A0 + 20u), c.S3);
        m.WriteU32((c.A0 + 24u), c.S1);
        m.WriteU32((c.A0 + 36u), c.S7);
        m.WriteU32((c.A0 + 40u), c.FP);
        m.WriteU32((c.A0 + 72u), c.S6);
        c.RA = 2148030404u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S0 = c.V0;
        c.S4 = m.ReadU32((c.S0 + 12u));
        c.S5 = m.ReadU32((c.S0 + 16u));
        c.S3 = m.ReadU32((c.S0 + 20u));
        c.S1 = m.ReadU32((c.S0 + 24u));
        c.S7 = m.ReadU32((c.S0 + 36u));
        c.FP = m.ReadU32((c.S0 + 40u));
    }
    // The bit reader and output fields are written back to the state block before
    // InflateCodeDecoder runs and reloaded afterward, so it works on the same positions and leaves
    // its progress there. S0 is kept across this call.
    c.A0 = c.S0;
    m.WriteU32((c.S0 + 36u), c.S7);
    m.WriteU32((c.S0 + 40u), c.FP);
    m.WriteU32((c.S0 + 12u), c.S4);
    m.WriteU32((c.S0 + 16u), c.S5);
    m.WriteU32((c.S0 + 20u), c.S3);
    m.WriteU32((c.S0 + 24u), c.S1);
    c.RA = 2148030464u;
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateCodeDecoder);
    c.S7 = m.ReadU32((c.S0 + 36u));
    c.FP = m.ReadU32((c.S0 + 40u));
    c.S4 = m.ReadU32((c.S0 + 12u));
    c.S5 = m.ReadU32((c.S0 + 16u));
    c.S3 = m.ReadU32((c.S0 + 20u));
    c.S1 = m.ReadU32((c.S0 + 24u));
    L5: ;
    // All block kinds meet here; a nonzero last-block flag ends the loop.
    c.T1 = m.ReadU32((c.SP + 2584u));
    if (c.T1 != 0) {
        break;
    }
    // Otherwise the next block's first bit is taken into S6 before the loop repeats.
    c.S6 = (c.S3 & 1u);
    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.S6 = (c.S3 & 1u);
// Restores RA, FP and S0 to S7 from frame offsets 2624 to 2660 and pops the 2664-byte frame, so
// the caller gets its saved registers back.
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
c.SP = c.SP + 2664u;
    }
}
