/*
 * Decodes a compressed stream whose blocks follow the DEFLATE layout, working on a state block
 * passed in V0 whose fields hold the input cursor and end, a bit buffer with its bit count, and
 * the output cursor and end. It first reads two header bytes, skips six more and, when bit 3 of
 * the second byte is set, a zero-terminated string, then loops over blocks until one carries the
 * last-block flag. Stored blocks are copied byte by byte; fixed and dynamic blocks get their
 * tables from InflateTableBuilder and are decoded by InflateCodeDecoder. Whenever input runs out,
 * output fills or the hook at offset 0 is set, the locals are written back, a callback is
 * dispatched and the cursors and bit buffer are reloaded from the state pointer it returns. Frame
 * slots from SP+40 hold code lengths, and slots near SP+2576 hold per-block counts.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: entry_8008493C

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008493C(CpuContext c, IMemory m)
    {
        // S0 takes the state block pointer from V0. Offsets 12 and 16 give the input cursor and
        // end, 20 the bit buffer, 24 its bit count, and 36 and 40 the output cursor and end. These
        // locals are the live copies until they are written back before a callback.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        // Priming read: one halfword is shifted above the S1 bits already in S3. From here on S3
        // holds S1+16 valid bits, so every peek of up to 16 bits is covered without checking.
        // Every later read keeps that invariant.
        c.V0 = m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
        c.S3 = c.S3 | c.V0;
        // The low byte is the first header byte. Only the second header byte is kept for later
        // use.
        c.S6 = c.S3 & 255;
        // Bit-read idiom used throughout: subtract the width from S1. If S1 stays non-negative, at
        // least 16 bits still remain and a shift is enough. Otherwise add 16 and load one halfword
        // at bit position S1. Example: S1=3 (19 bits), consume 8: S1 becomes -5 and then 11; the
        // 11 remaining bits get 16 new ones at bit 11, for 27 = 11+16.
        c.S1 = c.S1 - 8;
        if (((int)c.S1 >= 0))
        {
            c.S3 = c.S3 >> 8;
        }
        else
        {
            c.S3 = c.S3 >> 8;
            // The cursor equal to the input end means no halfword is left, so the input callback
            // has to run before the load.
            if (!(c.S4 == c.S5))
            {
                c.S1 = c.S1 + 16;
            }
            else
            {
                c.S1 = c.S1 + 16;
                // The function pointer at offset 4 refills input. All locals are stored into the
                // state block first so the callback sees the current position. The input cursor is
                // stored as S5 because it equals the end here.
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                // Offset 72 carries S6 across the call. The code that follows may reload it from
                // there.
                m.WriteU32(c.A0 + 72, c.S6);
                // RA is set to the resume address so the dispatched code sees the caller it would
                // return to.
                c.RA = 2148026792;
                Dispatcher.Call(c, m, c.V0);
                // The callback hands back a state pointer in V0, which replaces S0. Every cursor
                // and the bit buffer are reread from it, so the callback may refill the buffer,
                // reset the input cursor and end, or return another block.
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // The refilled cursor supplies the halfword, placed at bit S1 exactly as in the
            // no-callback case.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
            c.S3 = c.S3 | c.V0;
        }
        // Second header byte. It stays in S6 across a possible refill so it can be saved at
        // SP+2576.
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        if (((int)c.S1 >= 0))
        {
            c.S3 = c.S3 >> 8;
        }
        else
        {
            c.S3 = c.S3 >> 8;
            if (!(c.S4 == c.S5))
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
                c.RA = 2148026900;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                // Unlike the first refill, S6 is reloaded from offset 72 here, because S6 holds
                // the second header byte that is stored right after.
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
            c.S3 = c.S3 | c.V0;
        }
        // SP+2576 keeps the second header byte as a flag byte; only its bit 3 is tested, further
        // down.
        m.WriteU32(c.SP + 2576, c.S6);
        // S2 counts down from 5, and the loop ends when it wraps to 0xFFFFFFFF. The passes go 5→4,
        // 4→3, 3→2, 2→1, 1→0, 0→-1, so six bytes are skipped.
        c.S2 = 5;
        c.S6 = c.S3 & 255;
        while (true)
        {
            // Each pass drops one byte from the bit buffer without looking at it.
            c.S1 = c.S1 - 8;
            if (((int)c.S1 >= 0))
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                if (!(c.S4 == c.S5))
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
                    c.RA = 2148027020;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 - 1;
            c.T0 = 4294967295; // 0xFFFFFFFF
            if (c.S2 == c.T0)
            {
                break;
            }
            c.S6 = c.S3 & 255;
            // Irq.Poll runs on each pass of this and later loops, so pending interrupts are
            // serviced during long decoding.
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 255;
        c.T1 = m.ReadU32(c.SP + 2576);
        // With bit 3 of the saved flag byte set, bytes are skipped up to a zero byte. When it is
        // clear, nothing more is skipped before the first block.
        c.V0 = c.T1 & 8;
        if (!(c.V0 == 0))
        {
            while (true)
            {
                // S6 holds the byte peeked before this consume. The zero check below therefore
                // stops after the zero byte itself is consumed. Example: bytes 0x41, 0x00 take two
                // passes.
                c.S1 = c.S1 - 8;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 8;
                }
                else
                {
                    c.S3 = c.S3 >> 8;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148027160;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                if (c.S6 == 0)
                {
                    break;
                }
                c.S6 = c.S3 & 255;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 255;
        }
        // SP+2604 holds the address of the code-length array at SP+40, with one 32-bit entry per
        // symbol. Both the header-table fill and the repeat codes index it through this slot.
        c.T0 = c.SP + 40;
        m.WriteU32(c.SP + 2604, c.T0);
        // Each block begins here. The low bit is peeked as the last-block flag, consumed below and
        // saved at SP+2584; the loop exits after a block that set it.
        c.S6 = c.S3 & 1;
        while (true)
        {
            c.S1 = c.S1 - 1;
            if (((int)c.S1 >= 0))
            {
                c.S3 = c.S3 >> 1;
            }
            else
            {
                c.S3 = c.S3 >> 1;
                if (!(c.S4 == c.S5))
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
                    c.RA = 2148027288;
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
                c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32(c.SP + 2584, c.S6);
            // The next two bits give the block type, 0 to 3. The type moves into S2 below so S6 is
            // free for later reads.
            c.S6 = c.S3 & 3;
            c.S1 = c.S1 - 2;
            if (((int)c.S1 >= 0))
            {
                c.S3 = c.S3 >> 2;
            }
            else
            {
                c.S3 = c.S3 >> 2;
                if (!(c.S4 == c.S5))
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
                    c.RA = 2148027404;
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
                c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                c.S3 = c.S3 | c.V0;
            }
            // Offset 0 holds an optional hook, called with the state block whenever it is nonzero.
            // Here the live input cursor S4 is stored, because input is not exhausted at this
            // point.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0)
            {
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 2148027504;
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
            c.V0 = 2;
            // Type 2 takes the dynamic path. The fixed path sets decodeWithCodes too, so both
            // share the final table build and decode below.
            bool decodeWithCodes = c.S2 == c.V0;
            if (decodeWithCodes)
            {
                // Five bits plus 257 give the literal/length code count, saved at SP+2600.
                // Example: 29 gives 286.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148027612;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148027732;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                // Five bits plus 1 give the distance code count, saved at SP+2596. Example: 0
                // gives 1.
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);
                // Four bits plus 4, set into A1 below, give how many 3-bit code-length lengths
                // follow, from 4 to 19.
                c.S6 = c.S3 & 15;
                c.S1 = c.S1 - 4;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 4;
                }
                else
                {
                    c.S3 = c.S3 >> 4;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148027852;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                c.S2 = 0;
                // Offset 44 is copied into offset 52 before this table build, as it is before the
                // later literal/length builds.
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                if (((int)c.A1 <= 0))
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                }
                else
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                    while (true)
                    {
                        // Each 3-bit length is stored at an index read from the byte table at
                        // 2148139008 + 28856, using S2 as position. The index is scaled by 4 and
                        // added to the array base held at SP+2604.
                        c.S6 = c.S3 & 7;
                        c.S1 = c.S1 - 3;
                        c.T1 = 2148139008;
                        c.T1 = c.T1 + 28856;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = c.V0 << 2;
                        if (((int)c.S1 >= 0))
                        {
                            c.V1 = c.T0 + c.V0;
                        }
                        else
                        {
                            c.V1 = c.T0 + c.V0;
                            if (!(c.S4 == c.S5))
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
                                // V1 and A1 are not part of the state block, so they are parked at
                                // SP+2608 and SP+2612 across the refill and restored afterward.
                                m.WriteU32(c.SP + 2608, c.V1);
                                m.WriteU32(c.SP + 2612, c.A1);
                                c.RA = 2148028020;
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
                            c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                            c.S3 = c.S3 | c.V0;
                        }
                        c.S2 = c.S2 + 1;
                        // The count test comes before the store, and the final store happens after
                        // the break. Exactly A1 entries are written. Example: A1=4 gives stores
                        // for S2 = 0, 1, 2 and 3.
                        c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }
                // Positions the stream did not supply, up to 19, get length 0 through the same
                // index table. This leaves all 19 entries defined for the builder.
                c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
                while (!(c.V0 == 0))
                {
                    c.T1 = 2148139008;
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
                // Builds the code-length table from the 19 lengths at SP+40. Stack words 16 and 20
                // are zero here, while 24 and 28 point the results at state offsets 56 and 64, and
                // word 32 is 7.
                c.T1 = 2148139008;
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
                c.RA = 2148028196;
                Dispatcher.Call(c, m, InflateTableBuilder);
                // The hook at offset 0 runs again after the build when set. The bit-buffer locals
                // are written back first and reloaded afterward.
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
                    c.RA = 2148028244;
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
                // The total of lengths to read, HLIT+HDIST, goes to SP+2592. A3=0 is the previous
                // length that a repeat code copies, before any length is seen.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                // The lookup mask comes from the bit width the builder stored at offset 64.
                // Example: width 7 gives (1<<7)-1 = 127. The table base from offset 56 is kept at
                // SP+2580.
                c.V0 = (c.V0 << ((int)(c.V1 & 31))) & 0xFFFFFFFF;
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 2588, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3;
                if (((int)c.T0 <= 0))
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604);
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        // Each table entry is 8 bytes. The peeked bits pick an entry, the byte at
                        // +6 says how many bits to consume, and the halfword at +4 is the decoded
                        // symbol. Peeking up to mask bits is covered by the 16-bit invariant.
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6);
                        c.S1 = c.S1 - c.V1;
                        if (((int)c.S1 >= 0))
                        {
                            c.S3 = c.S3 >> ((int)(c.V1 & 31));
                        }
                        else
                        {
                            c.S3 = c.S3 >> ((int)(c.V1 & 31));
                            if (!(c.S4 == c.S5))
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
                                // A1 (next length slot), A2 (entry address) and A3 (previous
                                // length) live only in registers, so they are parked in the frame
                                // across the callback.
                                m.WriteU32(c.SP + 2612, c.A1);
                                m.WriteU32(c.SP + 2616, c.A2);
                                m.WriteU32(c.SP + 2620, c.A3);
                                c.RA = 2148028440;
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
                            c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = m.ReadU16(c.A2 + 4);
                        // Symbols below 16 are literal lengths. Each is written through A1 and
                        // kept in A3 for a later repeat.
                        c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
                        if (!(c.V0 == 0))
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
                            // Symbol 16 reads 2 more bits and repeats the previous length. V1 =
                            // S6+2 leads to S6+3 writes. Example: S6=2 gives 5 copies.
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 3;
                                c.S1 = c.S1 - 2;
                                if (((int)c.S1 >= 0))
                                {
                                    c.S3 = c.S3 >> 2;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 2;
                                    if (!(c.S4 == c.S5))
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
                                        c.RA = 2148028616;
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
                                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 2;
                                c.T1 = 4294967295; // 0xFFFFFFFF
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                }
                                else
                                {
                                    // The run loop counts V1 down and stops when it reaches
                                    // 0xFFFFFFFF, so it writes V1+1 entries. Addresses come from
                                    // S2 and the array base, and A1 advances in step so literal
                                    // lengths continue after the run.
                                    c.V0 = c.S2 << 2;
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 4;
                                        c.A1 = c.A1 + 4;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1;
                                        Irq.Poll(c, m);
                                    }
                                    // The break skips the in-loop increment, so this one makes S2
                                    // advance once per written entry.
                                    c.S2 = c.S2 + 1;
                                }
                            }
                            else
                            {
                                c.S6 = c.S3 & 3;
                                c.V0 = 17;
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = c.S3 & 127;
                                    // Symbol 17 reads 3 bits and writes S6+3 zero lengths, from 3
                                    // to 10.
                                    c.S6 = c.S3 & 7;
                                    c.S1 = c.S1 - 3;
                                    if (((int)c.S1 >= 0))
                                    {
                                        c.S3 = c.S3 >> 3;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 3;
                                        if (!(c.S4 == c.S5))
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
                                            c.RA = 2148028816;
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
                                        c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // Example: S6=7 gives V1=9, so the loop writes 10 zeros.
                                    c.V1 = c.S6 + 2;
                                    c.T1 = 4294967295; // 0xFFFFFFFF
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
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                }
                                else
                                {
                                    // Every other symbol of 17 or above lands here and reads 7
                                    // bits for a longer zero run.
                                    c.S6 = c.S3 & 127;
                                    c.S1 = c.S1 - 7;
                                    if (((int)c.S1 >= 0))
                                    {
                                        c.S3 = c.S3 >> 7;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 7;
                                        if (!(c.S4 == c.S5))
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
                                            c.RA = 2148028996;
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
                                        c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = S6+10 gives S6+11 zeros, from 11 to 138. Example:
                                    // S6=127 gives V1=137, so 138 zeros.
                                    c.V1 = c.S6 + 10;
                                    c.T1 = 4294967295; // 0xFFFFFFFF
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
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                }
                                // After any zero run the previous length becomes 0. A following
                                // repeat code then copies zeros.
                                c.A3 = 0;
                            }
                        }
                        c.T1 = m.ReadU32(c.SP + 2592);
                        // Decoding continues while S2, the count of lengths filled, is below
                        // HLIT+HDIST.
                        c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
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
                    c.RA = 2148029176;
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
                // Builds the literal/length table from the first HLIT lengths, with A3=257. It
                // passes the tables at 2148139008+28608 and +28672 in stack words 16 and 20 and
                // the value 9 in word 32. The results go to offsets 56 and 64.
                c.A0 = c.S0;
                c.A1 = c.SP + 40;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = 257;
                m.WriteU32(c.S0 + 52, c.V0);
                c.V0 = 2148139008;
                c.V0 = c.V0 + 28608;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
                c.V0 = c.V0 + 28672;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 9;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 2148029284;
                Dispatcher.Call(c, m, InflateTableBuilder);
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
                    c.RA = 2148029332;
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
                // Arguments for the distance table are prepared here, but the call is made at the
                // shared point below. Results go to offsets 60 and 68, and stack word 32 is 6.
                c.A0 = c.S0;
                c.A3 = 0;
                c.V0 = 2148139008;
                c.V0 = c.V0 + 28736;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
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
                // The distance lengths start right after the literal ones. Example: HLIT=257 gives
                // A1 = SP+40+1028 = SP+1068.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else if (c.S2 == 0)
            {
                c.V0 = 1;
                // Stored block: S1&7 bits are dropped to reach a byte boundary. With S1+16 bits
                // held, S1=13 (29 bits) drops 5 and leaves 24 bits, which is whole bytes.
                c.V0 = c.S1 & 7;
                c.S1 = c.S1 - c.V0;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> ((int)(c.V0 & 31));
                }
                else
                {
                    c.S3 = c.S3 >> ((int)(c.V0 & 31));
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148029516;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                // The first 16-bit field is the byte count to copy, kept at SP+2592.
                c.S6 = c.S3 & 65535;
                c.S1 = c.S1 - 16;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148029624;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 2592, c.S6);
                // The next 16-bit field is consumed as well. Only the first field sets the byte
                // count.
                c.S6 = c.S3 & 65535;
                c.S1 = c.S1 - 16;
                if (((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (!(c.S4 == c.S5))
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
                        c.RA = 2148029740;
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
                    c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                    c.S3 = c.S3 | c.V0;
                }
                c.T0 = m.ReadU32(c.SP + 2592);
                c.T1 = 4294967295; // 0xFFFFFFFF
                // SP+2592 becomes count-1, and a count of 0 gives 0xFFFFFFFF and skips the copy.
                // S2 holds that value as the stop mark.
                c.T0 = c.T0 - 1;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 2592, c.T0);
                }
                else
                {
                    m.WriteU32(c.SP + 2592, c.T0);
                    c.S2 = c.T1;
                    while (true)
                    {
                        // When the output cursor reaches the output end, the callback at offset 28
                        // runs with both offsets 36 and 40 set to the end. The output cursors are
                        // then reloaded from the state it returns.
                        if (!(c.S7 == c.FP))
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 28);
                            m.WriteU32(c.A0 + 12, c.S4);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.FP);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 2148029856;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        // Each byte comes out of the bit buffer rather than straight from the
                        // input cursor, because up to S1+16 bits of the stream are already held in
                        // S3.
                        c.S6 = c.S3 & 255;
                        c.S1 = c.S1 - 8;
                        if (((int)c.S1 >= 0))
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
                            if (!(c.S4 == c.S5))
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
                                c.RA = 2148029948;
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
                            c.V0 = (c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFF;
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU8(c.S7, (byte)c.S6);
                        // Countdown of the remaining bytes. Example: count 3 stores 2, so the
                        // passes leave 1, 0 and then 0xFFFFFFFF, copying 3 bytes.
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 1;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                }
            }
            else
            {
                c.V0 = 1;
                // Type 1 takes the fixed path. Type 3 matches no branch, leaves decodeWithCodes
                // false and goes straight to the last-block check.
                if (!(c.S2 == c.V0))
                {
                    c.A0 = 8;
                }
                else
                {
                    c.A0 = 8;
                    decodeWithCodes = true;
                    c.S2 = 143;
                    c.V0 = m.ReadU32(c.S0 + 44);
                    // Fills SP+1876 downward in 144 passes, to SP+1304, so entries 0 to 143 of the
                    // length array at SP+1304 become 8.
                    c.V1 = c.SP + 1876;
                    m.WriteU32(c.S0 + 52, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1;
                        if (((int)c.S2 < 0))
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 - 4;
                    c.S2 = 144;
                    c.A0 = 9;
                    // SP+1880 is entry 144 (1304 + 144×4). Entries 144 to 255 become 9.
                    c.V1 = c.SP + 1880;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = ((int)c.S2 < 256) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                    c.V0 = ((int)c.S2 < 280) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
                    {
                        // Entries 256 to 279 become 7, addressed as SP+1304 + S2×4.
                        c.V0 = c.S2 << 2;
                        c.A0 = 7;
                        c.V1 = c.SP + 1304;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = ((int)c.S2 < 280) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // Entries 280 to 287 become 8, completing the 288 fixed lengths.
                    c.V0 = ((int)c.S2 < 288) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V1 = c.SP + 1304;
                    }
                    else
                    {
                        c.V1 = c.SP + 1304;
                        c.A0 = 8;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = ((int)c.S2 < 288) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // Thirty distance lengths of 5 are written downward from SP+2572 to SP+2456.
                    c.V1 = 5;
                    c.S2 = 29;
                    c.V0 = c.SP + 2572;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1;
                        if (((int)c.S2 < 0))
                        {
                            break;
                        }
                        c.V0 = c.V0 - 4;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.V0 - 4;
                    // Builds the literal/length table from the 288 fixed lengths with the same
                    // tables, output slots and value 9 as the dynamic path. The distance arguments
                    // follow for the shared call.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 1304;
                    c.A2 = 288;
                    c.A3 = 257;
                    c.V0 = 2148139008;
                    c.V0 = c.V0 + 28608;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 2148139008;
                    c.V0 = c.V0 + 28672;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 56;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 64;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 7;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 2148030284;
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    c.A0 = c.S0;
                    c.A1 = c.SP + 2456;
                    // Count 30, A3=0, tables at +28736 and +28796, results at offsets 60 and 68,
                    // and 5 in stack word 32.
                    c.A2 = 30;
                    c.A3 = 0;
                    c.V0 = 2148139008;
                    c.V0 = c.V0 + 28736;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 2148139008;
                    c.V0 = c.V0 + 28796;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 60;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 68;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 5;
                    m.WriteU32(c.SP + 32, c.V0);
                }
            }
            if (decodeWithCodes)
            {
                c.RA = 2148030356;
                // Distance table build shared by the dynamic and fixed paths. It takes the A
                // registers and stack words set up by whichever path ran.
                Dispatcher.Call(c, m, InflateTableBuilder);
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
                    c.RA = 2148030404;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                // The cursors and bit buffer are written back so InflateCodeDecoder decodes from
                // the current position. They are reread afterward because it advances them, while
                // S0 stays the same block.
                c.A0 = c.S0;
                m.WriteU32(c.S0 + 36, c.S7);
                m.WriteU32(c.S0 + 40, c.FP);
                m.WriteU32(c.S0 + 12, c.S4);
                m.WriteU32(c.S0 + 16, c.S5);
                m.WriteU32(c.S0 + 20, c.S3);
                m.WriteU32(c.S0 + 24, c.S1);
                c.RA = 2148030464;
                Dispatcher.Call(c, m, InflateCodeDecoder);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
            }
            // Leaves after a block whose saved last-block flag is nonzero. Otherwise the next
            // block header is read.
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0)
            {
                break;
            }
            // Peeks the next block's flag bit, matching the setup before the first block.
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 1;
        // Reloads the return address, FP and S0 to S7 from the top of the 2664-byte frame and
        // releases it.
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
