/*
 * Decompresses a stream laid out like a gzip member carrying DEFLATE blocks, working on MIPS-style
 * register fields of `c` and on guest memory `m`. S3 is a bit buffer read from its low end that
 * always holds S1+16 valid bits. It is refilled one halfword at a time from S4 until S4 meets S5,
 * when the routine at state+4 (S0) is called for more input and may return a new state record.
 * After skipping the header, each block gives a final flag and a 2-bit type. Stored bytes are
 * copied inline. For the other types, decode tables are built by 0x80083E00, and then 0x80084364
 * is called with the working registers saved in the state.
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
    /// Function 8008482C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008482C(CpuContext c, IMemory m)
    {
        // Refills the bit buffer before the first take, so at least 16 bits are valid; the same
        // refill step follows every take below. A negative S1 means fewer than 16 bits remain, and
        // adding 16 gives the bit position where the next halfword is OR'd in. Example: S1=3 means
        // 19 bits. Taking 8 gives S1=-5 and 11 bits. S1 becomes 11, the halfword lands at bit 11,
        // and 27 = 11+16 bits are valid again.
        if ((int)c.S1 < 0)
        {
            c.S1 = c.S1 + 16;
            // Input exhausted: S4 has reached the end pointer S5. The state record gets the
            // position (S5, equal to S4), bit buffer, bit count, output pointers and S6, and the
            // routine whose address is at state+4 is called with A0 = state. Its V0 becomes the
            // new state pointer, and every working register is reloaded from that record, so the
            // callback can hand over a fresh input window.
            if (c.S4 == c.S5)
            {
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                // RA holds the guest return address so the called code sees an ordinary MIPS call;
                // the dispatcher runs whatever address V0 holds.
                c.RA = 0x80084864;
                Dispatcher.Call(c, m, c.V0);
                // The callback returns the state pointer to use from now on, so S0 is replaced
                // before any field is reloaded.
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // Reads the next 16-bit unit, steps the input pointer by two, and places it just above
            // the bits still valid.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // First header byte, taken and thrown away; like the next two, its value is never checked.
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        c.S3 = c.S3 >> 8;
        if ((int)c.S1 < 0)
        {
            c.S1 = c.S1 + 16;
            if (c.S4 == c.S5)
            {
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800848D0;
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // Second header byte, discarded when S6 is overwritten by the next take.
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        c.S3 = c.S3 >> 8;
        if ((int)c.S1 < 0)
        {
            c.S1 = c.S1 + 16;
            if (c.S4 == c.S5)
            {
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x8008493C;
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // Third header byte, also discarded.
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        c.S3 = c.S3 >> 8;
        if ((int)c.S1 < 0)
        {
            c.S1 = c.S1 + 16;
            if (c.S4 == c.S5)
            {
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800849A8;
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // Fourth header byte; it is still in S6 after the refill and is saved below as the flag
        // byte.
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        c.S3 = c.S3 >> 8;
        if ((int)c.S1 < 0)
        {
            c.S1 = c.S1 + 16;
            if (c.S4 == c.S5)
            {
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x80084A14;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                // This refill site also reloads S6 from state+72, which was just written from S6,
                // so the flag byte survives an input callback here.
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // Saves the flag byte at SP+2576; only its bit 8 is tested later, to decide whether a
        // zero-terminated run of bytes follows.
        m.WriteU32(c.SP + 2576, c.S6);
        // Counter for a fixed skip. Each pass consumes one byte, and the loop ends when S2 steps
        // from 0 to -1, so starting at 5 it discards six bytes.
        c.S2 = 5;
        c.S6 = c.S3 & 255;
        while (true)
        {
            c.S1 = c.S1 - 8;
            c.S3 = c.S3 >> 8;
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084A8C;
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
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // S2 runs 4, 3, 2, 1, 0, -1; the compare with 0xFFFFFFFF stops the loop after the
            // sixth consumed byte.
            c.S2 = c.S2 - 1;
            c.T0 = 4294967295;
            if (c.S2 == c.T0)
            {
                break;
            }
            c.S6 = c.S3 & 255;
            // Irq.Poll runs in every loop so guest interrupts are still serviced during long
            // decoding passes.
            Irq.Poll(c, m);
        }

        // Peeks the byte after the six skipped ones without consuming it; the zero-terminated skip
        // below consumes it first if that skip runs.
        c.S6 = c.S3 & 255;
        c.T1 = m.ReadU32(c.SP + 2576);
        c.V0 = c.T1 & 8;
        // Flag bit 8 set: bytes are consumed until the one just consumed is zero, so the
        // terminating zero is consumed too. Example: bytes 0x41, 0x42, 0 take three passes, and
        // the third check sees 0 and exits.
        if (c.V0 != 0)
        {
            while (true)
            {
                c.S1 = c.S1 - 8;
                c.S3 = c.S3 >> 8;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084B18;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        // The state+72 reload returns the byte saved just before the callback, so
                        // the zero test below still sees the byte consumed in this pass.
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S6 holds the byte consumed at the top of this pass, not the one after it.
                if (c.S6 == 0)
                {
                    break;
                }
                c.S6 = c.S3 & 255;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 255;
        }

        // SP+2604 holds the address of the length array at SP+40; later loops reread it from there
        // instead of keeping it in a register.
        c.T0 = c.SP + 40;
        m.WriteU32(c.SP + 2604, c.T0);
        // Block loop. Each pass takes a 1-bit last-block flag and a 2-bit block type, handles one
        // block, and exits after a block whose flag was set.
        c.S6 = c.S3 & 1;
        while (true)
        {
            c.S1 = c.S1 - 1;
            c.S3 = c.S3 >> 1;
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084B98;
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
            // Keeps the last-block flag at SP+2584 until the block is finished.
            m.WriteU32(c.SP + 2584, c.S6);
            // Takes the 2-bit block type, which is moved to S2 once the refill is done.
            c.S6 = c.S3 & 3;
            c.S1 = c.S1 - 2;
            c.S3 = c.S3 >> 2;
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084C0C;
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
            // A nonzero word at state+0 is called as a hook, with the working registers saved to
            // the state and reloaded after it. The same check-and-call follows each setup phase
            // below. The type is copied to S2 first because the hook path reloads S6 from the
            // state.
            c.V0 = m.ReadU32(c.S0);
            c.S2 = c.S6;
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x80084C70;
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
            // decodeBlock stays true for types 1 and 2, which both finish with the shared
            // distance-table build and the call to 0x80084364. Type 0 copies its bytes directly
            // and clears it; any other type clears it and does nothing.
            c.V0 = 2;
            bool decodeBlock = true;
            if (c.S2 == c.V0)
            {
                // Type 2: 5 bits plus 257 give the number of literal/length code lengths, from 257
                // to 288, saved at SP+2600.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                c.S3 = c.S3 >> 5;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084CDC;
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
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);
                // 5 bits plus 1 give the number of distance code lengths, from 1 to 32, saved at
                // SP+2596.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                c.S3 = c.S3 >> 5;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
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
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);
                // 4 bits; plus 4 this is how many 3-bit entries follow for the code-length code,
                // from 4 to 19.
                c.S6 = c.S3 & 15;
                c.S1 = c.S1 - 4;
                c.S3 = c.S3 >> 4;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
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
                // state+44 is copied to state+52 before each table build, and S2 starts the entry
                // index at zero.
                c.S2 = 0;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                m.WriteU32(c.S0 + 52, c.V0);
                // A1 is S6+4 with S6 from a 4-bit field, so it is at least 4 and this loop is
                // always entered.
                if ((int)c.A1 > 0)
                {
                    while (true)
                    {
                        // Each pass takes 3 bits. The destination slot is the byte at 0x800A70B8 +
                        // S2, times 4, added to the array base read from SP+2604, so entries are
                        // stored in the order that byte table gives rather than one after another.
                        c.S6 = c.S3 & 7;
                        c.S1 = c.S1 - 3;
                        c.T1 = 0x800A0000;
                        c.T1 = c.T1 + 28856;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.T0 + c.V0;
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                // V1 and A1 exist only in registers, so they are spilled to
                                // SP+2608 and SP+2612 across the input callback and restored after
                                // it.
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
                        // The compare comes before the store. The current entry is written inside
                        // the loop when more follow, and once after the loop for the last one, so
                        // exactly A1 slots are filled. Example: A1=4 writes entries 0 to 3 and
                        // leaves S2=4.
                        c.S2 = c.S2 + 1;
                        c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }
                // The remaining positions up to 19, mapped through the same byte table, are set to
                // zero so the builder always receives 19 lengths; when A1 is 19 nothing is
                // cleared.
                c.V0 = (int)c.S2 < 19 ? 1u : 0u;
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
                    c.V0 = (int)c.S2 < 19 ? 1u : 0u;
                }
                // Builds the code-length decode table. A0 = state, A1 = the lengths at SP+40, A2
                // and A3 are both 19. Stack arguments are 0 and 0 at SP+16 and SP+20, the
                // addresses state+56 and state+64 at SP+24 and SP+28, and 7 at SP+32. The lookup
                // below reads its table base from state+56 and its index width from state+64.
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
                c.V0 = m.ReadU32(c.S0);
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
                // A3 remembers the last explicit length for repeat symbol 16, and S2 counts the
                // lengths written so far.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                // Total lengths to read is the literal/length count plus the distance count, kept
                // at SP+2592. Example: 260 + 20 = 280.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                // Mask for a table index state+64 bits wide; a width of 7 gives (1<<7)-1 = 127. It
                // is kept at SP+2588, and the table base at SP+2580.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 2588, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3;
                m.WriteU32(c.SP + 2580, c.T1);
                // The total is at least 257 + 1 = 258, so the loop is always entered; A1 is the
                // write cursor through the length array.
                if ((int)c.T0 > 0)
                {
                    c.A1 = m.ReadU32(c.SP + 2604);
                    while (true)
                    {
                        // Table lookup: the masked low bits of the buffer select an 8-byte entry
                        // from the base at SP+2580. Byte 6 of the entry is the number of bits to
                        // consume, and the halfword at offset 4 is the decoded symbol. The bits
                        // are consumed and refilled before the symbol is read.
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6);
                        c.S1 = c.S1 - c.V1;
                        c.S3 = c.S3 >> ((int)c.V1 & 31);
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                // A1, A2 and A3 are spilled around the callback; A2 must survive
                                // because the symbol is read from the entry after the refill.
                                m.WriteU32(c.SP + 2612, c.A1);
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
                        // Symbols 0 to 15 are lengths. Each is stored through A1, remembered in A3
                        // for a later repeat, and counted in S2.
                        c.V0 = (int)c.V1 < 16 ? 1u : 0u;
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
                            c.S6 = c.S3 & 3;
                            // Symbol 16 repeats A3, taking 2 more bits.
                            if (c.V1 == c.V0)
                            {
                                c.S1 = c.S1 - 2;
                                c.S3 = c.S3 >> 2;
                                if ((int)c.S1 < 0)
                                {
                                    c.S1 = c.S1 + c.V0;
                                    if (c.S4 == c.S5)
                                    {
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
                                // V1 = bits+2 counts down to 0xFFFFFFFF, so the loop writes V1+1 =
                                // bits+3 entries, 3 to 6 in all. A 2-bit value keeps V1 between 2
                                // and 5, so the body is always entered. Example: bits 1 gives
                                // V1=3, writing A3 four times at slots S2 to S2+3 and leaving S2
                                // four higher.
                                c.V1 = c.S6 + 2;
                                c.T1 = 4294967295;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    // The write address is rebuilt from S2 rather than taken from
                                    // A1. A1 still steps by 4 per write, so both keep pointing at
                                    // the same slot.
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
                                    c.S2 = c.S2 + 1;
                                }
                            }
                            else
                            {
                                // Symbol 17 reads 3 bits for 3 to 10 zeros, and any other symbol
                                // reads 7 bits for 11 to 138 zeros. S6 is first set with the 7-bit
                                // mask and narrowed to 3 bits on the 17 branch.
                                c.V0 = 17;
                                c.S6 = c.S3 & 127;
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = c.S3 & 7;
                                    c.S1 = c.S1 - 3;
                                    c.S3 = c.S3 >> 3;
                                    if ((int)c.S1 < 0)
                                    {
                                        c.S1 = c.S1 + 16;
                                        if (c.S4 == c.S5)
                                        {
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
                                }
                                else
                                {
                                    c.S1 = c.S1 - 7;
                                    c.S3 = c.S3 >> 7;
                                    if ((int)c.S1 < 0)
                                    {
                                        c.S1 = c.S1 + 16;
                                        if (c.S4 == c.S5)
                                        {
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
                                    // 7-bit count plus 10; the countdown below writes one more
                                    // than V1, so a value of 0 gives 11 zeros.
                                    c.V1 = c.S6 + 10;
                                }
                                // Same countdown as the repeat case: V1+1 zero entries are
                                // written, starting at slot S2.
                                c.T1 = 4294967295;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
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
                                // After a run of zeros the remembered previous length becomes
                                // zero, so a following symbol 16 repeats zeros.
                                c.A3 = 0;
                            }
                        }
                        // The loop continues while S2, compared as a signed value, is below the
                        // total at SP+2592.
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                // Hook at state+0 again, now that all lengths for both alphabets are in the array.
                c.V0 = m.ReadU32(c.S0);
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
                // Builds the literal/length table from the first lengths at SP+40. A2 is their
                // count from SP+2600 and A3 = 257. The addresses 0x800A6FC0 and 0x800A7000 go at
                // SP+16 and SP+20, the output addresses state+56 and state+64 follow, and the
                // width is 9.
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
                // Prepares, without calling, the distance table build. A1 points past the
                // literal/length entries (SP+40 + count*4), A2 = the distance count, A3 = 0, with
                // addresses 0x800A7040 and 0x800A707C, outputs state+60 and state+68, and width 6.
                // The shared call after the branches performs it.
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
            }
            else if (c.S2 != 0)
            {
                // Type 1 uses fixed lengths; a type that is neither 1 nor 2 here clears
                // decodeBlock and skips all setup.
                c.V0 = 1;
                c.A0 = 8;
                if (c.S2 != c.V0)
                {
                    decodeBlock = false;
                }
                else
                {
                    // Fixed literal/length lengths fill the 288-slot array at SP+1304. Slots 0 to
                    // 143 get 8, written downward from SP+1876 (1304 + 143*4) while S2 counts from
                    // 143 to -1.
                    c.S2 = 143;
                    c.V0 = m.ReadU32(c.S0 + 44);
                    c.V1 = c.SP + 1876;
                    m.WriteU32(c.S0 + 52, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1;
                        if ((int)c.S2 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 - 4;
                    // Slots 144 to 255 get 9, written upward from SP+1880 until S2 reaches 256.
                    c.S2 = 144;
                    c.A0 = 9;
                    c.V1 = c.SP + 1880;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (int)c.S2 < 256 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                    // S2 is 256 on arrival, so this check passes and slots 256 to 279 get 7.
                    c.V0 = (int)c.S2 < 280 ? 1u : 0u;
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
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (int)c.S2 < 280 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // S2 is 280 here, so slots 280 to 287 get 8, completing 288 entries.
                    c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                    c.V1 = c.SP + 1304;
                    if (c.V0 != 0)
                    {
                        c.A0 = 8;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // Distance lengths: 30 slots at SP+2456, just past the 288-entry array, all
                    // get 5. They are written downward from SP+2572 while S2 counts from 29 to -1.
                    c.V1 = 5;
                    c.S2 = 29;
                    c.V0 = c.SP + 2572;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1;
                        if ((int)c.S2 < 0)
                        {
                            break;
                        }
                        c.V0 = c.V0 - 4;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.V0 - 4;
                    // Builds the fixed literal/length table with the same extra addresses as the
                    // dynamic path, but with 288 lengths from SP+1304 and width 7.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 1304;
                    c.A2 = 288;
                    c.A3 = 257;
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
                    c.V0 = 7;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.RA = 0x8008574C;
                    Dispatcher.Call(c, m, 0x80083E00);
                    // Sets up the fixed distance build: 30 lengths from SP+2456, A3 = 0, outputs
                    // state+60 and state+68, and width 5. The shared call below runs it.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 2456;
                    c.A2 = 30;
                    c.A3 = 0;
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 28736;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 0x800A0000;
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
            else
            {
                // Type 0 copies stored bytes right here, so the shared table build and the call to
                // 0x80084364 are skipped.
                decodeBlock = false;
                c.V0 = 1;
                // Drops bits up to the next byte boundary. There are S1+16 valid bits, so S1&7 is
                // how far past a boundary the buffer sits. Example: S1=5 means 21 bits; dropping 5
                // leaves 16, and S1 becomes 0.
                c.V0 = c.S1 & 7;
                c.S1 = c.S1 - c.V0;
                c.S3 = c.S3 >> ((int)c.V0 & 31);
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x8008544C;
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The first 16-bit field is the byte count, saved at SP+2592.
                c.S6 = c.S3 & 65535;
                c.S1 = c.S1 - 16;
                c.S3 = c.S3 >> 16;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800854B8;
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
                m.WriteU32(c.SP + 2592, c.S6);
                // The second 16-bit field is consumed into S6 and not compared with the first.
                c.S6 = c.S3 & 65535;
                c.S1 = c.S1 - 16;
                c.S3 = c.S3 >> 16;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x8008552C;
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
                // The count is kept minus one, and copying goes on until it reaches 0xFFFFFFFF, so
                // exactly that many bytes are copied; a count of zero skips the loop. Example:
                // count 3 is stored as 2, and bytes are copied at 2, 1 and 0 before the sentinel.
                c.T0 = m.ReadU32(c.SP + 2592);
                c.T1 = 4294967295;
                c.T0 = c.T0 - 1;
                m.WriteU32(c.SP + 2592, c.T0);
                if (c.T0 != c.T1)
                {
                    c.S2 = c.T1;
                    while (true)
                    {
                        c.A0 = c.S0;
                        // Output full: S7 equals the end pointer FP. The routine at state+28 is
                        // called with FP stored as both output fields, and the returned state
                        // supplies the new output pointers.
                        if (c.S7 == c.FP)
                        {
                            c.V0 = m.ReadU32(c.S0 + 28);
                            m.WriteU32(c.A0 + 12, c.S4);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.FP);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855A0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        // The buffer is byte-aligned here, so each stored byte is simply the next
                        // 8 bits of the input halfwords.
                        c.S6 = c.S3 & 255;
                        c.S1 = c.S1 - 8;
                        c.S3 = c.S3 >> 8;
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 16;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                c.RA = 0x800855FC;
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
                        // Writes the byte, advances the output pointer, and counts down. The
                        // remaining count lives at SP+2592 and is reread at the top of each pass.
                        m.WriteU8(c.S7, (byte)(c.S6 & 0xFF));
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

            // Types 1 and 2 both end here: the distance table is built with the arguments their
            // branch prepared, and then the state+0 hook is checked.
            if (decodeBlock)
            {
                c.RA = 0x80085794;
                Dispatcher.Call(c, m, 0x80083E00);
                c.V0 = m.ReadU32(c.S0);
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
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                // Writes the output pointers, input position, end pointer, bit buffer and bit
                // count back to the state. It then calls 0x80084364 with A0 = state and reloads
                // those fields, so whatever that call leaves in the state is what the next block
                // continues from.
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
            }

            // A set last-block flag ends the block loop. Otherwise the next block's flag bit is
            // peeked into S6 for the next pass.
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0)
            {
                break;
            }
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }

        // Reloads RA, FP and S0 to S7 from SP+2624 to SP+2660 and releases the 2664-byte frame, so
        // the caller gets its saved registers back.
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
