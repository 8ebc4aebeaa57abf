/*
 * Decodes a compressed stream laid out as DEFLATE blocks, reading bits from a little-endian
 * halfword input and writing bytes through a state record whose address arrives in V0 and whose
 * fields are cached in S0 to S7 and FP. It first drops 48 bits. If bit 3 of the state word at +72
 * is set, it then drops bytes up to and including a zero byte. It then loops over blocks: it reads
 * the final flag and the two-bit type, and either copies raw bytes directly or builds code tables
 * with the routine at 0x80083E00 and hands them to the routine at 0x80084364. Whenever input runs
 * out, a stored copy fills the output, or the word at +0 is nonzero, the cached registers are
 * written back to the record, a callback runs, and the cached fields are reread from the record it
 * returns, so each such write-back and reload must stay paired. The loop ends after a block whose
 * final flag is set, and the method then restores the saved registers and releases a 2664-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects V0 to hold the state record address and SP to point at a frame of at least 2664
    /// bytes whose top words, SP+2624 to SP+2660, already hold the saved S0 to S7, FP and RA,
    /// because the exit path reloads them and adds 2664 to SP. Frame slots used here: SP+40 dynamic
    /// lengths, SP+1304 and SP+2456 fixed lengths, SP+2576 the saved +72 word, SP+2580 table base,
    /// SP+2584 final flag, SP+2588 lookup mask, SP+2592 counts, SP+2596 and SP+2600 the two table
    /// sizes, SP+2604 the address of SP+40, and SP+2608 to SP+2620 spill slots around callbacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084A14(CpuContext c, IMemory m)
    {
        // Caches the record fields in registers: +12 input cursor in S4, +16 input end in S5, +20
        // bit buffer in S3, +24 bit count in S1, +36 output cursor in S7, +40 output end in FP,
        // and +72 as the spill word for S6. Every callback below is preceded by writing these back
        // and followed by rereading them, so the callee works on the record and this code picks up
        // whatever it changed.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        // Tops up the bit buffer with one halfword placed just above the S1 bits already counted.
        // From here on S3 holds S1+16 valid bits, with S1 brought back into 0 to 15 after each
        // take, which is why a take of at most 16 bits needs at most one halfword refill.
        c.V0 = m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = c.V0 << (int)(c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        // Keeps the caller's +72 word at SP+2576 before S6 is reused as scratch. Only its bit 3 is
        // consulted, right after the fixed 48-bit skip.
        m.WriteU32(c.SP + 2576, c.S6);
        // S2 counts 5, 4, ..., 0, and the loop stops when it wraps to 0xFFFFFFFF, so six passes of
        // 8 bits drop 48 bits from the stream before any block header is read.
        c.S2 = 5;
        c.S6 = c.S3 & 255;
        for (;;)
        {
            // This is the take-n-bits step, repeated in the same shape throughout. It subtracts
            // the width from S1 and shifts S3 right; if S1 went negative, it adds 16 and ORs the
            // next halfword in at bit S1. Example: with S1 = 3 (19 valid bits), taking 8 gives S1
            // = -5, then S1 becomes 11 and the new halfword lands at bits 11 to 26, so 27 = 11 +
            // 16 bits are valid again.
            c.S1 = c.S1 - 8;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                // An input cursor equal to the input end means no halfword is left. The cache is
                // written back with the cursor set to the end, the callback whose address is read
                // from +4 runs with A0 = state, and its V0 result becomes the state pointer. The
                // fields are then reloaded from that record before the halfword read below uses
                // the new cursor.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16;
                }
                else
                {
                    // S5 goes into both +12 and +16, so the record shows a cursor already at the
                    // end of its input when the callback starts.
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
                    c.RA = 0x80084A8Cu;
                    Dispatcher.Call(c, m, c.V0);
                    // Only the state pointer comes back in V0. The cursors, bit buffer and count
                    // are all reread from the returned record, so a callback can supply fresh
                    // input by updating +12, +16, +20 and +24.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                // The halfword is read from whichever cursor S4 now holds: the old one, or the one
                // reloaded after the callback.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 - 1;
            c.T0 = 0xFFFFFFFFu;
            if (c.S2 == c.T0) break;
            c.S6 = c.S3 & 255;
            // Irq.Poll sits on the back edge of this loop and of every other loop in this method,
            // so pending interrupts are serviced between iterations of the long skip, fill and
            // copy loops.
            Irq.Poll(c, m);
        }
        // S6 now holds the next byte still in the buffer. The optional skip below tests each byte
        // only after it has been dropped.
        c.S6 = c.S3 & 255;
        c.T1 = m.ReadU32(c.SP + 2576);
        // When bit 3 of the saved +72 word is set, bytes are dropped until a zero byte has been
        // dropped, so the terminator is consumed too. Example: bytes 0x41 then 0x00 take two
        // passes, and after the second the tested S6 is zero and the loop exits.
        c.V0 = c.T1 & 8;
        if (c.V0 != 0)
        {
            for (;;)
            {
                c.S1 = c.S1 - 8;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 8;
                }
                else
                {
                    c.S3 = c.S3 >> 8;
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
                        c.RA = 0x80084B18u;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                if (c.S6 == 0) break;
                c.S6 = c.S3 & 255;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 255;
        }
        // SP+2604 keeps the address of the word array at SP+40 that receives code lengths in the
        // dynamic branch. It is reread from the frame whenever needed instead of being held in a
        // register across callbacks.
        c.T0 = c.SP + 40;
        m.WriteU32(c.SP + 2604, c.T0);
        // This is the per-block loop. Bit 0 is the final-block flag; it is saved at SP+2584 after
        // the take and checked at LOOP_CHECK_0x800854E0, where a nonzero value ends the loop.
        c.S6 = c.S3 & 1;
        for (;;)
        {
            c.S1 = c.S1 - 1;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 1;
            }
            else
            {
                c.S3 = c.S3 >> 1;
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
                    c.RA = 0x80084B98u;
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
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32(c.SP + 2584, c.S6);
            // The next two bits give the block type, moved to S2 below. Type 2 builds tables from
            // lengths in the stream, 0 copies raw bytes, 1 uses fixed lengths, and 3 reaches the
            // end check without decoding anything.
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
                    c.RA = 0x80084C0Cu;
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
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // A nonzero word at +0 is run as a callback with A0 = state once the header is read.
            // Unlike the refill path, the real cursor S4 is written to +12, since input is not
            // exhausted here. The same check follows each table build below.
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
                c.RA = 0x80084C70u;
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
            // S2 = 2 enters the dynamic branch, whose three counts come in the order
            // literal/length, distance, code-length.
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                // Five bits plus 257 give the literal/length count, 257 to 288, kept at SP+2600.
                // It is both the size of the first table and the offset where distance lengths
                // begin in the SP+40 array.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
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
                        c.RA = 0x80084CDCu;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);
                // Five bits plus 1 give the distance count, 1 to 32, kept at SP+2596.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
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
                        c.RA = 0x80084D54u;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);
                // Four bits plus 4 give how many 3-bit lengths for the code-length alphabet
                // follow, 4 to 19, held in A1 as the bound of the read loop. Since A1 is at least
                // 4, the branch below that jumps straight to zero-filling is not taken for any
                // 4-bit value.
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
                        c.RA = 0x80084DCCu;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 indexes the order table for both the read loop and the zero-fill loop. The
                // word at +44 is copied to +52 here and again before the literal/length build.
                c.S2 = 0;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                if ((int)c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                    goto label_while_check_8000CC40;
                }
                m.WriteU32(c.S0 + 52, c.V0);
                for (;;)
                {
                    // Each pass takes 3 bits as a length and computes its destination: the S2-th
                    // byte of the table at 0x800A70B8, times 4, selects a word in the 19-slot
                    // array at SP+40. The store to V1 comes after the take and the S2 < A1 test,
                    // so the last value is written just after the loop.
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000u;
                    c.T1 = c.T1 + 0x70B8u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = m.ReadU8(c.V0);
                    // T0 is reread from SP+2604 on each pass, since no register carries the array
                    // base across the refill branch.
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
                            // V1 and A1 live only in registers, so they are parked at SP+2608 and
                            // SP+2612 around the refill callback and read back once it returns.
                            m.WriteU32(c.SP + 2608, c.V1);
                            m.WriteU32(c.SP + 2612, c.A1);
                            c.RA = 0x80084E74u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // S2 counts lengths read. When it reaches A1 the loop leaves before its store,
                    // and that pending write to V1 is done after the loop.
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0) break;
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
                // Slots not filled from the stream are zeroed. S2 carries on from A1 up to 18, and
                // each pass writes 0 to the slot named by the same order table. Example: with A1 =
                // 4, order entries 4 through 18 get zero lengths, 15 writes.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                goto ENTRY_8000CC48;
            // T1 reaches this label already holding 0x800A0000, set just before each jump here, so
            // adding 0x70B8 rebuilds the order table address.
            LOOP_TOP_8000CA60:
                c.T1 = c.T1 + 0x70B8u;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0);
            // The read loop is skipped when A1 is not positive; this label then recomputes the S2
            // < 19 test that ENTRY_8000CC48 otherwise receives ready-made in V0.
            label_while_check_8000CC40:
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            ENTRY_8000CC48:
                if (c.V0 != 0)
                {
                    c.T1 = 0x800A0000u;
                    Irq.Poll(c, m);
                    goto LOOP_TOP_8000CA60;
                }
                // Builds the code-length decoding table with the routine at 0x80083E00. A0 is the
                // state, A1 the 19 lengths at SP+40, and A2 and A3 are both 19. Stack words SP+16
                // and SP+20 are zero, SP+24 and SP+28 hold the addresses of state +56 and +64, and
                // SP+32 holds a width of 7. Afterwards +56 is read as the table base and +64 as
                // its lookup width.
                c.T1 = 0x800A0000u;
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
                c.RA = 0x80084F24u;
                Dispatcher.Call(c, m, 0x80083E00u);
                // The +0 callback runs again once the code-length table exists, with the cache
                // written back and reloaded around it.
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
                    c.RA = 0x80084F54u;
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
                // Sets up decoding of the HLIT+HDIST lengths. The total goes to SP+2592 and the
                // lookup mask (1 << width) - 1 goes to SP+2588; for example, width 7 gives 127. A3
                // holds the last length for repeat symbol 16 and starts at 0, and S2 counts
                // lengths written.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                c.V0 = c.V0 << (int)(c.V1 & 31);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 2588, c.V0);
                // The table base from +56 goes to SP+2580. Since the total is at least 258, the
                // loop branch is the one taken, with A1 starting at the SP+40 array as the length
                // write cursor.
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3;
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604);
                    for (;;)
                    {
                        // Table lookup: the masked low bits of S3 pick an 8-byte entry, whose byte
                        // +6 gives how many bits to drop and whose halfword +4 gives the decoded
                        // symbol. Example: mask 127 and low bits 37 select the entry at table +
                        // 296.
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6);
                        // The entry's bit count varies per symbol, so the shift amount comes from
                        // V1 & 31 rather than a constant.
                        c.S1 = c.S1 - c.V1;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31);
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
                                // A1, A2 and A3 must survive the refill callback, so they pass
                                // through SP+2612 to SP+2620 and are restored after it.
                                m.WriteU32(c.SP + 2612, c.A1);
                                m.WriteU32(c.SP + 2616, c.A2);
                                m.WriteU32(c.SP + 2620, c.A3);
                                c.RA = 0x80085018u;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Symbols 0 to 15 are plain lengths. Each is stored at A1, remembered in
                        // A3 for a later repeat, and counted in S2.
                        c.V1 = m.ReadU16(c.A2 + 4);
                        c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 16;
                        }
                        else
                        {
                            c.V0 = 16;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4;
                            c.S2 = c.S2 + 1;
                            goto IF_END;
                        }
                        // Symbol 16 repeats the previous length 2 bits plus 3 times. V1 = extra +
                        // 2 counts down to 0xFFFFFFFF, so extra 0 writes 3 words and extra 3
                        // writes 6. The writes go to base + S2*4, while A1 steps alongside to stay
                        // in line.
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 3;
                        }
                        else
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
                                    c.RA = 0x800850C8u;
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto IF_END;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            for (;;)
                            {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0) break;
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                            goto IF_END;
                        }
                        // Symbol 17 writes 3 bits plus 3 zero lengths, 3 to 10. The S3 & 127
                        // result is replaced by S3 & 7 before the take.
                        c.V0 = 17;
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 127;
                        }
                        else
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
                                    c.RA = 0x80085190u;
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto LOOP_CHECK_0x80084EF8;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            for (;;)
                            {
                                m.WriteU32(c.V0, 0);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0) break;
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                            c.A3 = 0;
                            goto IF_END;
                        }
                        // Any other symbol is handled as 18: 7 bits plus 11 zero lengths, 11 to
                        // 138, counted down from V1 = extra + 10.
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
                                c.RA = 0x80085244u;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = c.S6 + 10;
                        c.T1 = 0xFFFFFFFFu;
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
                            for (;;)
                            {
                                m.WriteU32(c.V0, 0);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0) break;
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                        }
                    // After a run of zeros A3 is reset, so a following symbol 16 repeats length 0.
                    LOOP_CHECK_0x80084EF8:
                        c.A3 = 0;
                    // Keeps decoding while fewer than the HLIT+HDIST total lengths have been
                    // written.
                    IF_END:
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                        if (c.V0 == 0) break;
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
                    c.RA = 0x800852F8u;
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
                // Builds the literal/length table from the lengths at SP+40. Its arguments are
                // count HLIT from SP+2600, A3 = 257, stack words holding the addresses 0x800A6FC0
                // and 0x800A7000, outputs to +56 and +64, and width 9. +44 is copied to +52 first,
                // as before the first build.
                c.A0 = c.S0;
                c.A1 = c.SP + 40;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = 257;
                m.WriteU32(c.S0 + 52, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x6FC0u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7000u;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 9;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80085364u;
                Dispatcher.Call(c, m, 0x80083E00u);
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
                    c.RA = 0x80085394u;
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
                // Prepares the distance table build, which runs at the shared call after the
                // branch. Its arguments are count HDIST from SP+2596, A3 = 0, tables 0x800A7040
                // and 0x800A707C, outputs to +60 and +68, and width 6.
                c.A0 = c.S0;
                c.A3 = 0;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7040u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.T0 = m.ReadU32(c.SP + 2600);
                c.T1 = m.ReadU32(c.SP + 2604);
                c.A2 = m.ReadU32(c.SP + 2596);
                c.V0 = c.V0 + 0x707Cu;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 6;
                m.WriteU32(c.SP + 32, c.V0);
                // Distance lengths sit right after the literal/length ones, so A1 = SP+40 +
                // HLIT*4; for example, HLIT = 260 gives SP+1080.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else
            {
                // Type 0 copies raw bytes. A nonzero S2 goes on to the type 1 test with V0 = 1.
                if (c.S2 != 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    // Aligns to a byte boundary. Dropping S1 & 7 bits leaves S1 a multiple of 8,
                    // and with the extra 16 the buffer then holds whole bytes. Example: S1 = 11
                    // drops 3, leaving S1 = 8 and 24 valid bits.
                    c.V0 = c.S1 & 7;
                    c.S1 = c.S1 - c.V0;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> (int)(c.V0 & 31);
                    }
                    else
                    {
                        c.S3 = c.S3 >> (int)(c.V0 & 31);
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
                            c.RA = 0x8008544Cu;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The first 16 bits are the byte count, saved at SP+2592. The next 16 bits are
                    // taken into S6 and dropped from the buffer.
                    c.S6 = c.S3 & 0xFFFF;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16;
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
                            c.RA = 0x800854B8u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592, c.S6);
                    c.S6 = c.S3 & 0xFFFF;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16;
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
                            c.RA = 0x8008552Cu;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // T0 = count - 1 drives the copy. A count of 0 gives 0xFFFFFFFF and jumps
                    // straight to the final-block check. S2 = 0xFFFFFFFF is the stop value
                    // compared on each pass.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.T1 = 0xFFFFFFFFu;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 2592, c.T0);
                        goto LOOP_CHECK_0x800854E0;
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    c.S2 = c.T1;
                    for (;;)
                    {
                        // An output cursor equal to the output end means the buffer is full. The
                        // cache is written back with +36 set to the end, the callback whose
                        // address is at +28 runs with A0 = state, and both cursors are reloaded
                        // from the returned record before the next byte is stored.
                        if (c.S7 != c.FP)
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
                            c.RA = 0x800855A0u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        c.S6 = c.S3 & 255;
                        c.S1 = c.S1 - 8;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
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
                                c.RA = 0x800855FCu;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Stores one byte and counts down. Example: a count of 3 starts T0 at 2
                        // and goes 1, 0, 0xFFFFFFFF, writing three bytes. Stored blocks skip the
                        // 0x80084364 call and go directly to the end check.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 1;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2) break;
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    goto LOOP_CHECK_0x800854E0;
                }
                // Type 3 goes straight to the final-block check. A0 = 8 is set on both paths as
                // the first fill value for type 1.
                if (c.S2 != c.V0)
                {
                    c.A0 = 8;
                    goto LOOP_CHECK_0x800854E0;
                }
                // Fixed lengths go in the array at SP+1304. Entries 0 to 143 get 8, written
                // downward from SP+1876 (entry 143) to SP+1304 as S2 runs from 143 to -1, 144
                // writes.
                c.A0 = 8;
                c.S2 = 143;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.V1 = c.SP + 1876;
                m.WriteU32(c.S0 + 52, c.V0);
                for (;;)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0) break;
                    c.V1 = c.V1 - 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4;
                // Entries 144 to 255 get 9, written upward from SP+1880.
                c.S2 = 144;
                c.A0 = 9;
                c.V1 = c.SP + 1880;
                for (;;)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
                // Entries 256 to 279 get 7 and entries 280 to 287 get 8. S2 arrives at 256 and
                // then at 280, so both guards pass.
                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 2;
                }
                else
                {
                    c.V0 = c.S2 << 2;
                    c.A0 = 7;
                    c.V1 = c.SP + 1304;
                    c.V1 = c.V0 + c.V1;
                    for (;;)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0) break;
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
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
                    for (;;)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0) break;
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                // Thirty distance lengths of 5 are written from SP+2572 down to SP+2456, the array
                // passed for the fixed distance build.
                c.V1 = 5;
                c.S2 = 29;
                c.V0 = c.SP + 2572;
                for (;;)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0) break;
                    c.V0 = c.V0 - 4;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4;
                // Literal/length table from the 288 fixed lengths, with A3 = 257, the same two
                // table addresses as the dynamic build, outputs to +56 and +64, and width 7.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304;
                c.A2 = 288;
                c.A3 = 257;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x6FC0u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7000u;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x8008574Cu;
                Dispatcher.Call(c, m, 0x80083E00u);
                // Distance table arguments: the 30 lengths at SP+2456, A3 = 0, the 0x800A7040 and
                // 0x800A707C tables, outputs to +60 and +68, and width 5.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456;
                c.A2 = 30;
                c.A3 = 0;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7040u;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x707Cu;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 5;
                m.WriteU32(c.SP + 32, c.V0);
            }
            // Shared distance table build for the dynamic and fixed branches, followed by the +0
            // callback check.
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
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
                c.RA = 0x800857C4u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // Writes back all cached cursors and bit state before 0x80084364 runs with A0 = state,
            // then rereads them, so that routine reads and advances the same fields used here.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36, c.S7);
            m.WriteU32(c.S0 + 40, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
        // Stored blocks, empty stored blocks and type 3 blocks join here directly. The loop ends
        // only when the final flag saved at SP+2584 is nonzero.
        LOOP_CHECK_0x800854E0:
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0) break;
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }
        // Restores RA, FP and S0 to S7 from SP+2624 to SP+2660 and drops the 2664-byte frame.
        c.S6 = c.S3 & 1;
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
