/*
 * Decodes a sequence of compressed blocks laid out in the DEFLATE block format, read through a bit
 * reader that is fed 16 bits at a time. Stored blocks are copied straight to the output here,
 * while Huffman blocks get their tables built through 0x80083E00 and are then handed to the
 * routine at 0x80084364. Before the block loop, the code discards S2+1 bytes. If bit 3 of the word
 * at SP+0xA10 is set, it also discards a zero-terminated byte string. Reader and writer state
 * lives in registers (S3 bit buffer, S1 bit count, S4/S5 input position and end, S7/FP output
 * position and end) and is copied into the structure at S0 around every guest call; the pointer
 * each callback returns replaces S0. Blocks are decoded until one whose last-block bit is set has
 * been handled, after which the saved registers are restored and the 0xA68-byte frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// The stack frame is already allocated when this code runs, because the code releases it at
    /// the end but never allocates it. Saved registers sit at SP+0xA40 through SP+0xA64, scratch
    /// arrays sit at SP+0x28, SP+0x518 and SP+0x998, and outgoing arguments for 0x80083E00 go at
    /// SP+0x10 through SP+0x20. On entry, S0 must point at the state structure, and S2 must hold
    /// one less than the number of bytes the first loop discards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084A50(CpuContext c, IMemory m)
    {
        // Discards one byte per pass until S2 wraps past zero, so S2+1 bytes are consumed. With S2
        // = 2 the counter goes 1, then 0, then 0xFFFFFFFF, and the loop exits after the third
        // byte.
        while (true)
        {
            // Every field read in this method follows this pattern. S3 holds S1+16 valid bits, so
            // up to 16 bits can be peeked before a read. S1 is lowered by the width, and if it
            // goes negative a halfword is merged in. Example with S1 = 3 (19 valid bits) reading
            // 8: S1 becomes -5, the shift leaves 11 valid bits, S1 becomes 11, and the halfword
            // lands at bit 11, giving 27 = 11+16 valid bits.
            c.S1 = c.S1 - 8;
            if ((int) c.S1 >= 0)
            {
                // Enough bits were buffered, so the read only drops the consumed bits and no input
                // is touched.
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                // S5 marks the end of the input at S4. While the two differ, another halfword can
                // be read directly without a callback.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16;
                }
                else
                {
                    // The input is exhausted here. The reader and writer state is stored into the
                    // structure at S0, with S5 written as the position because it equals S4 here.
                    // The function pointer at S0+4 is called with A0 = S0, and its return value
                    // becomes the new S0, from which the state is reloaded. Everything after the
                    // call therefore uses whatever input range the callee left in that structure.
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
                    // RA receives the guest address that follows this call site, as a
                    // jump-and-link would, before the dispatcher enters the guest function held in
                    // V0.
                    c.RA = 0x80084A8Cu;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }








                // The fresh halfword is read from S4 after any refill and shifted left by the
                // updated S1. That shift equals the number of old bits still valid, so the new
                // bits sit directly above them with no gap or overlap.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }

            // S2 is unsigned, so counting down from 0 yields 0xFFFFFFFF. The comparison against T0
            // detects that wrap rather than testing for a negative value.
            c.S2 = c.S2 - 1;
            c.T0 = 0xFFFFFFFFu;
            if (c.S2 == c.T0)
            {
                break;
            }


            // S6 takes the low byte of the buffer, which is the byte the next pass drops. It is
            // also the value the refill path saves at S0+72.
            c.S6 = c.S3 & 0xFF;
            Irq.Poll(c, m);
        }




        // The same capture is repeated after the exit, so S6 matches the buffer when the optional
        // string skip begins.
        c.S6 = c.S3 & 0xFF;
        // Bit 3 of the word at SP+0xA10 decides whether a zero-terminated string follows the
        // skipped bytes. When the bit is clear, the block loop starts straight away.
        c.T1 = m.ReadU32(c.SP + 0xA10);
        c.V0 = c.T1 & 8;
        if (c.V0 != 0)
        {
            // Consumes bytes up to and including the first zero byte. S6 is captured before each
            // 8-bit read, so the test at the bottom of the loop sees the byte just removed: for
            // the bytes 0x41, 0x00 the loop runs twice and stops after the zero.
            while (true)
            {
                c.S1 = c.S1 - 8;
                if ((int) c.S1 >= 0)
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
                        // In this copy of the refill, S6 is also reloaded from S0+72, because the
                        // loop tests S6 right after the read.
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }

                // S6 is the byte this pass consumed, so a zero ends the string.
                if (c.S6 == 0)
                {
                    break;
                }


                c.S6 = c.S3 & 0xFF;
                Irq.Poll(c, m);
            }


            c.S6 = c.S3 & 0xFF;
        }




        // SP+0xA2C keeps the address of the length array at SP+0x28, which holds 4 bytes per
        // entry. Later code reloads the address from there because temporaries do not survive the
        // guest calls.
        c.T0 = c.SP + 0x28;
        m.WriteU32(c.SP + 0xA2C, c.T0);
        // The lowest buffered bit is captured before it is consumed, and it becomes the last-block
        // flag for the block about to be decoded.
        c.S6 = c.S3 & 1;
        // Each pass decodes one block header and its contents. The loop is left at L5 only after a
        // block whose flag stored at SP+0xA18 is non-zero.
        while (true)
        {
            // This is a one-bit read using the same refill scheme as the byte reads, so the count
            // drops by 1 and the buffer shifts by 1.
            c.S1 = c.S1 - 1;
            if ((int) c.S1 >= 0)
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
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }


            // The flag is parked on the stack because S6 is reused for every following field and
            // is overwritten by the callbacks.
            m.WriteU32(c.SP + 0xA18, c.S6);
            // The next two bits give the block type, a value from 0 to 3, which is moved into S2
            // after the hook below.
            c.S6 = c.S3 & 3;
            c.S1 = c.S1 - 2;
            if ((int) c.S1 >= 0)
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
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }


            // A non-zero word at S0+0 is a function pointer, called at fixed points: after each
            // block header and around the table builds. It receives A0 = S0, with the current S4
            // and S5 saved. Its return value replaces S0 exactly as in the refill path.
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






            // Type 2 means the block carries its own code lengths. Three count fields come first,
            // then the code-length code lengths, then the literal/length and distance lengths.
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                // This reads the first 5-bit count field. S6 captures it before the bits are
                // consumed.
                c.S6 = c.S3 & 0x1F;
                c.S1 = c.S1 - 5;
                if ((int) c.S1 >= 0)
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The 5 bits plus 0x101 (257) give a count between 257 and 288. It is stored at
                // SP+0xA28 and serves both as the number of literal/length lengths and as the
                // index where the distance lengths start in the array.
                c.S6 = c.S6 + 0x101;
                m.WriteU32(c.SP + 0xA28, c.S6);
                c.S6 = c.S3 & 0x1F;
                c.S1 = c.S1 - 5;
                if ((int) c.S1 >= 0)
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The second 5-bit field plus 1 gives 1 to 32, stored at SP+0xA24 as the number of
                // distance code lengths that follow the literal/length ones.
                c.S6 = c.S6 + 0x01;
                m.WriteU32(c.SP + 0xA24, c.S6);
                // This 4-bit field plus 4 is how many 3-bit code-length entries come next,
                // anywhere from 4 to 19.
                c.S6 = c.S3 & 0x0F;
                c.S1 = c.S1 - 4;
                if ((int) c.S1 >= 0)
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }



                // S2 counts the entries read so far, starting at 0, and A1 is the number to read.
                c.S2 = 0;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 0x04;
                if ((int) c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                    goto L1;
                }


                // The word at S0+44 is copied to S0+52 before building a table from the array, as
                // the other table-building paths also do.
                m.WriteU32(c.S0 + 52, c.V0);
                // Reads A1 three-bit values. The value read in position i goes to the array slot
                // named by byte i of the table at 0x800A70B8, so the values land in the order that
                // table gives rather than one after another.
                while (true)
                {
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000u;
                    c.T1 = c.T1 + 0x70B8;
                    // V0 is the address of the permutation byte for entry S2. Once that byte is
                    // read and scaled by 4, adding it to the array base gives V1, the slot that
                    // receives S6.
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 0xA2C);
                    c.V0 = c.V0 << 2;
                    if ((int) c.S1 >= 0)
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
                            // V1 and A1 are live across the refill callback but are not part of
                            // the saved structure, so they are spilled to SP+0xA30 and SP+0xA34
                            // and restored afterwards.
                            m.WriteU32(c.SP + 0xA30, c.V1);
                            m.WriteU32(c.SP + 0xA34, c.A1);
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
                            c.A1 = m.ReadU32(c.SP + 0xA34);
                            c.V1 = m.ReadU32(c.SP + 0xA30);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The bound test comes before the store, so the final value is written after
                    // the loop exits. With A1 = 4, S2 runs 1 to 4: three stores happen inside the
                    // loop and one after it, making four in all.
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }


                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }

                m.WriteU32(c.V1, c.S6);

                // If fewer than 19 entries were read, the slots not yet named by the permutation
                // still have to be cleared before the table is built.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                goto L2;


                // L0 zeroes the slot named by permutation byte S2 and then advances S2, looping
                // through L2 while S2 < 19. With A1 = 4, permutation positions 4 to 18 are zeroed,
                // so all 19 slots hold a defined value.
                L0:

                c.T1 = c.T1 + 0x70B8;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 0xA2C);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0);
                L1:
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                L2:
                if (c.V0 != 0)
                {
                    // T1 is reset to the base before each jump to L0, because L0 adds the table
                    // offset to T1 itself.
                    c.T1 = 0x800A0000u;
                    Irq.Poll(c, m);
                    goto L0;
                }
                // This is the first table build. A0 = state, A1 = the 19 lengths at SP+0x28, A2 =
                // A3 = 19, and the two table-pointer stack arguments are zero. The outputs go to
                // S0+56 and S0+64, and the last argument is 7. The code below reads S0+56 as the
                // table base and S0+64 as its index width.
                c.T1 = 0x800A0000u;
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = 19;
                c.A3 = c.A2;
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 0x10, 0);
                m.WriteU32(c.SP + 0x14, 0);
                m.WriteU32(c.SP + 0x20, c.V0);
                c.RA = 0x80084F24u;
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
                // A3 holds the previous length for repeat symbol 16 and starts at 0. S2 restarts
                // at 0 as the index into the length array.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 0xA28);
                c.T0 = m.ReadU32(c.SP + 0xA24);
                c.V0 = 1;
                // The total number of lengths to decode is the literal count plus the distance
                // count, from 258 (257 + 1) up to 320 (288 + 32). It is stored at SP+0xA20 as the
                // loop bound.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 0xA20, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 0xA20);
                // The index mask comes from the width stored at S0+64: a width of 7 gives (1 << 7)
                // - 1 = 0x7F.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 0xA1C, c.V0);
                // The table base from S0+56 is kept at SP+0xA14, because A2, T0 and T1 are reused
                // inside the loop.
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3;
                if ((int) c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 0xA14, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 0xA14, c.T1);
                    c.A1 = m.ReadU32(c.SP + 0xA2C);
                    // Each pass decodes one symbol through the table and stores either one length
                    // or a run of lengths. A1 tracks array + S2*4 as the slot for the next single
                    // length.
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 0xA1C);
                        c.T0 = m.ReadU32(c.SP + 0xA14);
                        // The masked low bits of the buffer select an 8-byte entry: with mask 0x7F
                        // and low bits 0x2A, the entry sits at base + 0x150. The byte at offset 6
                        // is the number of bits the code actually uses, and only that many are
                        // consumed.
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = (uint)m.ReadU8(c.A2 + 6);
                        c.S1 = c.S1 - c.V1;
                        if ((int) c.S1 >= 0)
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
                                m.WriteU32(c.SP + 0xA34, c.A1);
                                m.WriteU32(c.SP + 0xA38, c.A2);
                                m.WriteU32(c.SP + 0xA3C, c.A3);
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
                                c.A3 = m.ReadU32(c.SP + 0xA3C);
                                c.A2 = m.ReadU32(c.SP + 0xA38);
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The halfword at offset 4 of the entry is the decoded symbol. Values
                        // below 16 are lengths stored as they are.
                        c.V1 = (uint)m.ReadU16(c.A2 + 4);
                        c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 16;
                        }
                        else
                        {
                            // A plain length is written at A1 and also remembered in A3, so a
                            // following symbol 16 repeats it.
                            c.V0 = 16;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4;
                            c.S2 = c.S2 + 1;
                            goto L4;
                        }
                        // Symbol 16 repeats the previous length. Other values of 16 or more are
                        // handled after this branch.
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 3;
                        }
                        else
                        {
                            c.S6 = c.S3 & 3;
                            c.S1 = c.S1 - 2;
                            if ((int) c.S1 >= 0)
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
                                    m.WriteU32(c.SP + 0xA34, c.A1);
                                    m.WriteU32(c.SP + 0xA3C, c.A3);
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
                                    c.A3 = m.ReadU32(c.SP + 0xA3C);
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // Two extra bits give V1 = bits + 2. The store loop runs until V1
                            // wraps to 0xFFFFFFFF, so it writes bits + 3 copies of A3, between 3
                            // and 6. With bits = 1, V1 starts at 3 and four copies are written.
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto L4;
                            }


                            // Writes start at array + S2*4. S2 is incremented on every pass except
                            // the last, and once more after the loop, so S2 ends just past the
                            // run.
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xA2C);
                            c.V0 = c.V0 + c.T0;

                            while (true)
                            {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 = c.V0 + 4;
                                // A1 moves in step with V0, so the plain-length path keeps writing
                                // at array + S2*4 after a run.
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
                            goto L4;
                        }



                        // Symbol 17 gives a short run of zeros. Any other symbol from here on
                        // takes the 7-bit path.
                        c.V0 = 17;
                        if (c.V1 != c.V0)
                        {
                            // The 7-bit value captured here is the extra-bit field for the non-17
                            // path. The 17 path overwrites it with a 3-bit value.
                            c.S6 = c.S3 & 0x7F;
                        }
                        else
                        {
                            c.S6 = c.S3 & 0x7F;
                            c.S6 = c.S3 & 7;
                            c.S1 = c.S1 - 3;
                            if ((int) c.S1 >= 0)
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
                                    m.WriteU32(c.SP + 0xA34, c.A1);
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
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // For symbol 17, V1 = bits + 2, so the loop writes bits + 3 zeros,
                            // between 3 and 10.
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFFu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto L3;
                            }


                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xA2C);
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
                            // A3 is cleared after a zero run, so a later symbol 16 repeats zero.
                            c.A3 = 0;
                            goto L4;
                        }


                        // Seven extra bits follow for this path.
                        c.S1 = c.S1 - 7;
                        if ((int) c.S1 >= 0)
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
                                m.WriteU32(c.SP + 0xA34, c.A1);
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
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // V1 = bits + 10, so the loop writes bits + 11 zeros, between 11 and 138.
                        // For example, bits = 0x7F yields 138 zeros.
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
                            c.T0 = m.ReadU32(c.SP + 0xA2C);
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
                        // L3 clears A3 after a zero run. L4 is the shared loop test that every
                        // symbol path reaches.
                        L3:
                        c.A3 = 0;
                        L4:
                        c.T1 = m.ReadU32(c.SP + 0xA20);
                        // The signed comparison keeps decoding while S2 is below the total held at
                        // SP+0xA20.
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }


                        Irq.Poll(c, m);
                    }
                }

                // The hook at S0+0 is offered another call between decoding the lengths and
                // building the main tables.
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


                // This sets up the literal/length table build. The first SP+0xA28 lengths from the
                // array are used, with A3 = 257 and the two data tables at 0x800A6FC0 and
                // 0x800A7000. The outputs go to S0+56 and S0+64, and the last argument is 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = m.ReadU32(c.SP + 0xA28);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = 257;
                m.WriteU32(c.S0 + 52, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x6FC0;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7000;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 9;
                m.WriteU32(c.SP + 0x20, c.V0);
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
                // This sets up the distance table build. Its lengths start SP+0xA28 entries into
                // the array, so a count of 257 gives A1 = base + 0x404. A2 is the count from
                // SP+0xA24, A3 = 0, and the tables sit at 0x800A7040 and 0x800A707C. The outputs
                // go to S0+60 and S0+68, and the last argument is 6. The call itself is shared
                // with the fixed path.
                c.A0 = c.S0;
                c.A3 = 0;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7040;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000u;
                c.T0 = m.ReadU32(c.SP + 0xA28);
                c.T1 = m.ReadU32(c.SP + 0xA2C);
                c.A2 = m.ReadU32(c.SP + 0xA24);
                c.V0 = c.V0 + 0x707C;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 6;
                m.WriteU32(c.SP + 0x20, c.V0);
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else
            {
                // Type 0 falls into the else branch. Types 1 and 3 skip it and are separated after
                // it.
                if (c.S2 != 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    // A stored block starts on a byte boundary. Dropping S1 & 7 bits makes the
                    // valid count S1+16 a multiple of 8. For example, S1 = 11 means 27 valid bits;
                    // dropping 3 leaves 24, with S1 = 8.
                    c.V0 = c.S1 & 7;
                    c.S1 = c.S1 - c.V0;
                    if ((int) c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> ((int)c.V0 & 31);
                    }
                    else
                    {
                        c.S3 = c.S3 >> ((int)c.V0 & 31);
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The next 16 bits are the number of bytes to copy.
                    c.S6 = c.S3 & 0xFFFF;
                    c.S1 = c.S1 - 16;
                    if ((int) c.S1 >= 0)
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }







                    // The byte count goes to SP+0xA20. The following 16 bits are then consumed
                    // into S6.
                    m.WriteU32(c.SP + 0xA20, c.S6);
                    c.S6 = c.S3 & 0xFFFF;
                    c.S1 = c.S1 - 16;
                    if ((int) c.S1 >= 0)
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // T0 is count - 1. A count of zero wraps to 0xFFFFFFFF and goes straight to L5
                    // without copying.
                    c.T0 = m.ReadU32(c.SP + 0xA20);
                    c.T1 = 0xFFFFFFFFu;

                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 0xA20, c.T0);
                        goto L5;
                    }


                    m.WriteU32(c.SP + 0xA20, c.T0);
                    // S2 holds 0xFFFFFFFF as the value that ends the countdown below.
                    c.S2 = c.T1;
                    while (true)
                    {
                        // When S7 reaches FP the output area is full. The state is stored with FP
                        // as the position, the function pointer at S0+28 is called, and the
                        // returned structure supplies the new output range before the byte is
                        // written.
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
                        // Each byte passes through the bit buffer: the low 8 bits are taken and
                        // then consumed. Byte boundaries line up because of the alignment done
                        // above.
                        c.S6 = c.S3 & 0xFF;
                        c.S1 = c.S1 - 8;
                        if ((int) c.S1 >= 0)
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }




                        // The byte goes to S7, and S7 advances. The remaining count is reloaded
                        // from SP+0xA20 every pass, because T0 does not survive the callbacks.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 0xA20);
                        c.S7 = c.S7 + 1;
                        c.T0 = c.T0 - 1;
                        // The loop stops when the count wraps to 0xFFFFFFFF, after exactly the
                        // stored number of bytes. With a count of 3, T0 starts at 2 and reaches
                        // 0xFFFFFFFF after the third byte.
                        if (c.T0 == c.S2)
                        {
                            break;
                        }


                        m.WriteU32(c.SP + 0xA20, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 0xA20, c.T0);
                    goto L5;
                }
                // Only type 1 continues here. Any other value reaches L5 without further reads. A0
                // = 8 is the length used by the first fill.
                if (c.S2 != c.V0)
                {
                    c.A0 = 8;
                    goto L5;
                }
                c.A0 = 8;
                // Fixed lengths go into the 288-entry array at SP+0x518. Slots 0 to 143 get 8,
                // written downward from SP+0x754 (0x518 + 143*4) while S2 counts from 143 to -1.
                c.S2 = 143;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.V1 = c.SP + 0x754;
                m.WriteU32(c.S0 + 52, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1;
                    if ((int) c.S2 < 0)
                    {
                        break;
                    }


                    c.V1 = c.V1 - 4;
                    Irq.Poll(c, m);
                }

                c.V1 = c.V1 - 4;
                // Slots 144 to 255 get 9, written upward from SP+0x758 (0x518 + 144*4) until S2
                // reaches 256.
                c.S2 = 144;
                c.A0 = 9;
                c.V1 = c.SP + 0x758;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }


                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }


                c.V1 = c.V1 + 4;
                // S2 is exactly 256 here, so slots 256 to 279 are filled with 7.
                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 2;
                }
                else
                {
                    c.V0 = c.S2 << 2;
                    c.A0 = 7;
                    c.V1 = c.SP + 0x518;
                    c.V1 = c.V0 + c.V1;

                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }


                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }

                // Slots 280 to 287 get 8, completing all 288 fixed lengths.
                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = c.SP + 0x518;
                }
                else
                {
                    c.V1 = c.SP + 0x518;
                    c.A0 = 8;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;


                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }


                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }

                // The 30 distance lengths at SP+0x998 to SP+0xA0C are all set to 5, written
                // downward from the top slot.
                c.V1 = 5;
                c.S2 = 29;
                c.V0 = c.SP + 0xA0C;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1;
                    if ((int) c.S2 < 0)
                    {
                        break;
                    }


                    c.V0 = c.V0 - 4;
                    Irq.Poll(c, m);
                }

                c.V0 = c.V0 - 4;
                // This builds the literal/length table from all 288 fixed lengths, with A3 = 257
                // and the same tables and outputs as the dynamic path, but with 7 as the last
                // argument instead of 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x518;
                c.A2 = 288;
                c.A3 = 257;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x6FC0;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7000;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 0x20, c.V0);
                c.RA = 0x8008574Cu;
                Dispatcher.Call(c, m, 0x80083E00u);
                // This prepares the distance table from the 30 fixed lengths, with A3 = 0, outputs
                // at S0+60 and S0+68, and 5 as the last argument. The call is shared below.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x998;
                c.A2 = 30;
                c.A3 = 0;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x7040;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 0x707C;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 5;
                m.WriteU32(c.SP + 0x20, c.V0);
            }
            // Both Huffman paths meet here with A0 to A3 and the stack arguments already set for
            // the distance-table build.
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            // The hook at S0+0 runs once more after the tables are built and before the block
            // contents are decoded.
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
            // The reader and writer state is stored into the structure before 0x80084364 is called
            // with A0 = S0. It is reloaded from the same offsets afterwards, so whatever that
            // routine leaves there becomes the live state. S0 itself is kept across this call.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36, c.S7);
            m.WriteU32(c.S0 + 40, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);


            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            // Only these six values are reloaded. S6 and the temporaries are reset by the next
            // block's header reads.
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);




            // L5 is where every block type ends. The last-block flag saved at SP+0xA18 decides
            // whether another header is read.
            L5:
            c.T1 = m.ReadU32(c.SP + 0xA18);
            if (c.T1 != 0)
            {
                break;
            }

            // S6 captures the next block's last-block bit before the loop repeats.
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }



        // The callee-saved registers and RA are restored from the top of the frame, and adding
        // 0xA68 to SP releases it. The structure at S0 already holds the final reader and writer
        // state from the last block.
        c.S6 = c.S3 & 1;
        c.RA = m.ReadU32(c.SP + 0xA64);
        c.FP = m.ReadU32(c.SP + 0xA60);
        c.S7 = m.ReadU32(c.SP + 0xA5C);
        c.S6 = m.ReadU32(c.SP + 0xA58);
        c.S5 = m.ReadU32(c.SP + 0xA54);
        c.S4 = m.ReadU32(c.SP + 0xA50);
        c.S3 = m.ReadU32(c.SP + 0xA4C);
        c.S2 = m.ReadU32(c.SP + 0xA48);
        c.S1 = m.ReadU32(c.SP + 0xA44);
        c.S0 = m.ReadU32(c.SP + 0xA40);
        c.SP = c.SP + 0xA68;
    }
}
