/*
 * Reads the header of one DEFLATE-style compressed block from a bit buffer and then hands the
 * block body to a separate decoder. The two block-type bits choose the path. Type 0 copies a
 * byte-aligned run of bytes straight to the output. Type 1 fills fixed code-length arrays on the
 * frame. Type 2 reads run-length coded code lengths through a table it builds first, and types 1
 * and 2 both build literal and distance tables with 0x80083E00 before calling 0x80084364. Reader
 * and writer state lives in registers and is spilled to the state struct at S0 around every
 * callback, which may return a different S0; the flag saved on entry then decides between
 * continuing at 0x80084B5C and returning.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs inside the caller's 2664-byte frame and expects this register state: S3 is the bit
    /// buffer and S1 its bit count, S4 and S5 are the input pointer and end, S7 and FP are the
    /// output pointer and end, S0 is the state struct, and S6 holds the flag saved below. The
    /// buffer keeps S1 + 16 valid bits, so a field of up to 16 bits can be masked off before any
    /// refill. For example, with S1 = 1 (17 bits held), a 2-bit read leaves S1 = -1. After the
    /// shift 15 bits remain, the next halfword is ORed in at bit 15, and S1 becomes 15.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084BC8(CpuContext c, IMemory m)
    {
        // S6 is reused as a scratch field register below, so its entry value is parked in the
        // frame at SP+2584 and read back at the very end.
        m.WriteU32(c.SP + 2584, c.S6);
        // The block type is the low two bits. They are taken before the count check because the
        // buffer always holds at least 16 bits beyond S1.
        c.S6 = c.S3 & 3;
        // A negative S1 after subtracting the field width means fewer than 16 spare bits would
        // remain, so a halfword must be appended to restore the S1 + 16 invariant.
        c.S1 = c.S1 - 2;
        if ((int)c.S1 < 0)
        {
            c.S3 = c.S3 >> 2;
            // When the input pointer has reached the input end, the refill routine whose address
            // is word 4 of the state is called before reading. S5 is stored for the pointer too,
            // since the two are equal here.
            if (c.S4 == c.S5)
            {
                // The 16 is added before the callback, so the spilled bit count already includes
                // the halfword that is read right after it.
                c.S1 = c.S1 + 16;
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                // Spill layout used by every callback: 12 input pointer, 16 input end, 20 bit
                // buffer, 24 bit count, 36 output pointer, 40 output end, 72 the S6 value.
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                // RA is set to the address following this call in the emulated code, so the callee
                // returns to the expected place.
                c.RA = 0x80084C0C;
                Dispatcher.Call(c, m, c.V0);
                // The callback returns the state pointer in V0, and all registers are reloaded
                // through it. Any change the callback makes to the struct therefore overrides the
                // values spilled above.
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            else
            {
                c.S1 = c.S1 + 16;
            }
            // The new halfword is shifted to bit S1, directly above the bits still held, and the
            // input pointer moves on by 2 bytes.
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << (byte)(c.S1);
            c.S3 = c.S3 | c.V0;
        }
        else
        {
            // Enough spare bits remain, so the two type bits are simply shifted out with no
            // refill.
            c.S3 = c.S3 >> 2;
        }
        // Word 0 of the state is an optional hook, called only when nonzero, with the usual spill
        // and reload. The type is copied to S2 first because the hook path reloads S6 from word
        // 72.
        c.V0 = m.ReadU32(c.S0 + 0);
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
        // Stays true for types 1 and 2, whose distance-table build and body decode run after the
        // branch. The type 0 and type 3 paths clear it.
        bool decodeBlock = true;
        c.V0 = 0x00000002;
        // Type 2, dynamic codes: reads three header counts, then the code-length code lengths.
        if (c.S2 == c.V0)
        {
            // First 5-bit field plus 257 (0x101) gives the literal/length code count, saved at
            // SP+2600. For example, a field value of 29 gives 286.
            c.S6 = c.S3 & 0x0000001F;
            c.S1 = c.S1 - 5;
            if ((int)c.S1 < 0)
            {
                c.S3 = c.S3 >> 5;
                if (c.S4 == c.S5)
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
                else
                {
                    c.S1 = c.S1 + 16;
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (byte)(c.S1);
                c.S3 = c.S3 | c.V0;
            }
            else
            {
                c.S3 = c.S3 >> 5;
            }
            c.S6 = c.S6 + 0x00000101;
            m.WriteU32(c.SP + 2600, c.S6);
            // Second 5-bit field plus 1 gives the distance code count, saved at SP+2596, in the
            // range 1..32.
            c.S6 = c.S3 & 0x0000001F;
            c.S1 = c.S1 - 5;
            if ((int)c.S1 < 0)
            {
                c.S3 = c.S3 >> 5;
                if (c.S4 == c.S5)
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
                else
                {
                    c.S1 = c.S1 + 16;
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (byte)(c.S1);
                c.S3 = c.S3 | c.V0;
            }
            else
            {
                c.S3 = c.S3 >> 5;
            }
            c.S6 = c.S6 + 0x00000001;
            m.WriteU32(c.SP + 2596, c.S6);
            // A 4-bit field whose value plus 4 (4..19) is the number of 3-bit code-length lengths
            // that follow.
            c.S6 = c.S3 & 0x0000000F;
            c.S1 = c.S1 - 4;
            if ((int)c.S1 < 0)
            {
                c.S3 = c.S3 >> 4;
                if (c.S4 == c.S5)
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
                else
                {
                    c.S1 = c.S1 + 16;
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (byte)(c.S1);
                c.S3 = c.S3 | c.V0;
            }
            else
            {
                c.S3 = c.S3 >> 4;
            }
            // S2 counts the entries read. Word 44 of the state is copied into word 52 before each
            // table build in this routine.
            c.S2 = 0x00000000;
            c.V0 = m.ReadU32(c.S0 + 44);
            c.A1 = c.S6 + 0x00000004;
            // A1 is 4..19 for any 4-bit field, so the loop branch is the one taken.
            if ((int)c.A1 <= 0)
            {
                m.WriteU32(c.S0 + 52, c.V0);
            }
            else
            {
                m.WriteU32(c.S0 + 52, c.V0);
                // Each pass reads a 3-bit length and computes its slot as the array base held at
                // SP+2604 plus 4 times the byte at index S2 of the order table at 0x800A70B8. The
                // store for that slot happens after the count check, either in the next pass or
                // after the loop. Exactly A1 entries are written: with A1 = 4, slots for order
                // positions 0..3.
                while (true)
                {
                    c.S6 = c.S3 & 0x00000007;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000;
                    c.T1 = c.T1 + 0x000070B8;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = c.V0 << 2;
                    if ((int)c.S1 < 0)
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 == c.S5)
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
                            // The pending slot address V1 and the count A1 are kept in frame slots
                            // across the refill call, because the call can overwrite every
                            // register.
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
                        else
                        {
                            c.S1 = c.S1 + 16;
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (byte)(c.S1);
                        c.S3 = c.S3 | c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    c.S2 = c.S2 + 0x00000001;
                    c.V0 = ((int) c.S2 < (int) c.A1) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
            }
            // Order positions from S2 up to 18 get length 0, so every one of the 19 entries is
            // defined before the table build. The loop leaves S2 = 19.
            c.V0 = ((int) c.S2 < 19) ? 1u : 0u;
            while (c.V0 != 0)
            {
                c.T1 = 0x800A0000;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 0x000070B8;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 0x00000001;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0x00000000);
                c.V0 = ((int) c.S2 < 19) ? 1u : 0u;
            }
            // Builds the code-length decoding table from 19 lengths at SP+40, with 19 in A3 and
            // zeros at SP+16 and SP+20. Pointers to state words 56 and 64 go at SP+24 and SP+28,
            // and 7 at SP+32. The loop below reads word 56 as the table base and word 64 as the
            // index width.
            c.T1 = 0x800A0000;
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = 0x00000013;
            c.A3 = c.A2;
            c.V0 = c.S0 + 56;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 64;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 0x00000007;
            m.WriteU32(c.SP + 16, 0x00000000);
            m.WriteU32(c.SP + 20, 0x00000000);
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80084F24;
            Dispatcher.Call(c, m, 0x80083E00);
            c.V0 = m.ReadU32(c.S0 + 0);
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
            // A3 holds the previous length for repeat code 16 and starts at 0.
            c.A3 = 0x00000000;
            c.T1 = m.ReadU32(c.SP + 2600);
            c.T0 = m.ReadU32(c.SP + 2596);
            c.V0 = 0x00000001;
            // The total number of lengths to decode is literal count plus distance count, kept at
            // SP+2592. One run fills both arrays back to back.
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64);
            c.T0 = m.ReadU32(c.SP + 2592);
            // Index mask is (1 << word 64) - 1, kept at SP+2588. For example, a width of 7 gives
            // 0x7F.
            c.V0 = c.V0 << (byte)(c.V1);
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 2588, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56);
            c.S2 = c.A3;
            // The total is at least 258, so the decode loop always runs.
            if ((int)c.T0 <= 0)
            {
                m.WriteU32(c.SP + 2580, c.T1);
            }
            else
            {
                m.WriteU32(c.SP + 2580, c.T1);
                c.A1 = m.ReadU32(c.SP + 2604);
                // Each pass indexes 8-byte table entries with the masked buffer bits. Byte 6 of
                // the entry is the number of bits to consume and halfword 4 the decoded symbol.
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588);
                    c.T0 = m.ReadU32(c.SP + 2580);
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6);
                    // Consumes the entry's bit count. The refill below follows the same S1 + 16
                    // rule with a variable width.
                    c.S1 = c.S1 - c.V1;
                    if ((int)c.S1 < 0)
                    {
                        c.S3 = c.S3 >> (int)c.V1;
                        if (c.S4 == c.S5)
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
                            // The output slot pointer A1, entry pointer A2 and previous length A3
                            // are preserved in frame slots across the refill callback.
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
                        else
                        {
                            c.S1 = c.S1 + 16;
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << (byte)(c.S1);
                        c.S3 = c.S3 | c.V0;
                    }
                    else
                    {
                        c.S3 = c.S3 >> (int)c.V1;
                    }
                    c.V1 = m.ReadU16(c.A2 + 4);
                    // Symbols 0..15 are plain lengths, handled in the last branch. 16, 17 and 18
                    // are repeat codes handled here.
                    c.V0 = ((int) c.V1 < 16) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x00000010;
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 0x00000003;
                            c.V0 = 0x00000011;
                            // Symbol 18: a 7-bit count and S6 + 11 zeros. V1 starts at S6 + 10 and
                            // the fill stops when it reaches -1, so field 0 writes 11 zeros and
                            // field 127 writes 138.
                            if (c.V1 != c.V0)
                            {
                                c.S6 = c.S3 & 0x0000007F;
                                c.S1 = c.S1 - 7;
                                if ((int)c.S1 < 0)
                                {
                                    c.S3 = c.S3 >> 7;
                                    if (c.S4 == c.S5)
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
                                    else
                                    {
                                        c.S1 = c.S1 + 16;
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = c.V0 << (byte)(c.S1);
                                    c.S3 = c.S3 | c.V0;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 7;
                                }
                                c.V1 = c.S6 + 0x0000000A;
                                c.T1 = 0xFFFFFFFF;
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
                                    // V0, addressed from S2 and the base at SP+2604, and A1 both
                                    // advance by 4 per entry, keeping the literal-length write
                                    // pointer in step with S2. S2 gains one per entry, the last
                                    // after the loop.
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, 0x00000000);
                                        c.V0 = c.V0 + 0x00000004;
                                        c.A1 = c.A1 + 0x00000004;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0) break;
                                        c.S2 = c.S2 + 0x00000001;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 0x00000001;
                                }
                            }
                            else
                            {
                                c.S6 = c.S3 & 0x0000007F;
                                // Symbol 17: a 3-bit count and S6 + 3 zeros. For example, field 5
                                // writes 8 zeros through the same countdown to -1.
                                c.S6 = c.S3 & 0x00000007;
                                c.S1 = c.S1 - 3;
                                if ((int)c.S1 < 0)
                                {
                                    c.S3 = c.S3 >> 3;
                                    if (c.S4 == c.S5)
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
                                    else
                                    {
                                        c.S1 = c.S1 + 16;
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = c.V0 << (byte)(c.S1);
                                    c.S3 = c.S3 | c.V0;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 3;
                                }
                                c.V1 = c.S6 + 0x00000002;
                                c.T1 = 0xFFFFFFFF;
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
                                        m.WriteU32(c.V0, 0x00000000);
                                        c.V0 = c.V0 + 0x00000004;
                                        c.A1 = c.A1 + 0x00000004;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0) break;
                                        c.S2 = c.S2 + 0x00000001;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 0x00000001;
                                }
                            }
                            // After either zero run, the length repeated by a later code 16
                            // becomes 0.
                            c.A3 = 0x00000000;
                        }
                        else
                        {
                            // Symbol 16: a 2-bit count that repeats the previous length A3 from 3
                            // to 6 times.
                            c.S6 = c.S3 & 0x00000003;
                            c.S1 = c.S1 - 2;
                            if ((int)c.S1 < 0)
                            {
                                c.S3 = c.S3 >> 2;
                                if (c.S4 == c.S5)
                                {
                                    // V0 still holds 16 from the symbol comparison, so this adds
                                    // 16 to the bit count just as the other refills do.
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
                                else
                                {
                                    c.S1 = c.S1 + c.V0;
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (byte)(c.S1);
                                c.S3 = c.S3 | c.V0;
                            }
                            else
                            {
                                c.S3 = c.S3 >> 2;
                            }
                            c.V1 = c.S6 + 0x00000002;
                            c.T1 = 0xFFFFFFFF;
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
                                    // Unlike the zero runs, this fill stores A3, the last plain
                                    // length seen.
                                    m.WriteU32(c.V0, c.A3);
                                    c.V0 = c.V0 + 0x00000004;
                                    c.A1 = c.A1 + 0x00000004;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 0x00000001;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 0x00000001;
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 0x00000010;
                        // A plain length is stored through A1 and remembered in A3 for a later
                        // code 16.
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 0x00000004;
                        c.S2 = c.S2 + 0x00000001;
                    }
                    // The loop ends once S2 reaches the total at SP+2592. Interrupts are polled
                    // between symbols.
                    c.T1 = m.ReadU32(c.SP + 2592);
                    c.V0 = ((int) c.S2 < (int) c.T1) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    Irq.Poll(c, m);
                }
            }
            // The word 0 hook runs again before the literal table is built.
            c.V0 = m.ReadU32(c.S0 + 0);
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
            // Literal/length table: the first HLIT lengths from SP+40, 257 in A3, and the tables
            // at 0x800A6FC0 and 0x800A7000. Outputs go through state words 56 and 64, with 9 at
            // SP+32.
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = m.ReadU32(c.SP + 2600);
            c.V0 = m.ReadU32(c.S0 + 44);
            c.A3 = 0x00000101;
            m.WriteU32(c.S0 + 52, c.V0);
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x00006FC0;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x00007000;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = c.S0 + 56;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 64;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 0x00000009;
            m.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x80085364;
            Dispatcher.Call(c, m, 0x80083E00);
            c.V0 = m.ReadU32(c.S0 + 0);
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
            // Distance table arguments: lengths start HLIT entries into the array at SP+2604,
            // directly after the literal lengths, with the distance count in A2 and 0 in A3.
            // Tables are 0x800A7040 and 0x800A707C, outputs go through words 60 and 68, and 6 is
            // at SP+32. The call itself is made after the branch.
            c.A0 = c.S0;
            c.A3 = 0x00000000;
            c.V0 = 0x800A0000;
            c.V0 = c.V0 + 0x00007040;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 0x800A0000;
            c.T0 = m.ReadU32(c.SP + 2600);
            c.T1 = m.ReadU32(c.SP + 2604);
            c.A2 = m.ReadU32(c.SP + 2596);
            c.V0 = c.V0 + 0x0000707C;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = c.S0 + 60;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = c.S0 + 68;
            m.WriteU32(c.SP + 28, c.V0);
            c.V0 = 0x00000006;
            m.WriteU32(c.SP + 32, c.V0);
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
        }
        else
        {
            // S2 == 0 is a stored block, S2 == 1 a fixed-code block, and any other value (3)
            // decodes no body.
            c.V0 = 0x00000001;
            if (c.S2 == 0)
            {
                // Stored block: drops S1 & 7 bits to reach a byte boundary. Because the buffer
                // holds S1 + 16 bits, S1 & 7 is exactly the number of bits past the last whole
                // byte. For example, S1 = 5 (21 bits held) drops 5 bits and leaves 16.
                c.V0 = c.S1 & 0x00000007;
                c.S1 = c.S1 - c.V0;
                if ((int)c.S1 < 0)
                {
                    c.S3 = c.S3 >> (int)c.V0;
                    if (c.S4 == c.S5)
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
                    else
                    {
                        c.S1 = c.S1 + 16;
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (byte)(c.S1);
                    c.S3 = c.S3 | c.V0;
                }
                else
                {
                    c.S3 = c.S3 >> (int)c.V0;
                }
                // The first 16-bit field is the byte count, saved at SP+2592. The next 16-bit
                // field is read into S6.
                c.S6 = c.S3 & 0x0000FFFF;
                c.S1 = c.S1 - 16;
                if ((int)c.S1 < 0)
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 == c.S5)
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
                    else
                    {
                        c.S1 = c.S1 + 16;
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (byte)(c.S1);
                    c.S3 = c.S3 | c.V0;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                }
                m.WriteU32(c.SP + 2592, c.S6);
                c.S6 = c.S3 & 0x0000FFFF;
                c.S1 = c.S1 - 16;
                if ((int)c.S1 < 0)
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 == c.S5)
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
                    else
                    {
                        c.S1 = c.S1 + 16;
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (byte)(c.S1);
                    c.S3 = c.S3 | c.V0;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                }
                // The countdown runs from count - 1 to -1, held in S2, so exactly count bytes are
                // copied. A count of 0 skips the loop, since T0 is then already -1.
                c.T0 = m.ReadU32(c.SP + 2592);
                c.T1 = 0xFFFFFFFF;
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
                        // When the output pointer meets the output end, the routine at state word
                        // 28 is called. S7 and FP are stored as FP for both, and the reloaded S7
                        // and FP give the next output space.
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
                        // Each byte goes through the bit buffer 8 bits at a time, so refills and
                        // hooks keep working mid-copy. It is then stored at S7.
                        c.S6 = c.S3 & 0x000000FF;
                        c.S1 = c.S1 - 8;
                        if ((int)c.S1 < 0)
                        {
                            c.S3 = c.S3 >> 8;
                            if (c.S4 == c.S5)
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
                            else
                            {
                                c.S1 = c.S1 + 16;
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << (byte)(c.S1);
                            c.S3 = c.S3 | c.V0;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 0x00000001;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2) break;
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                }
                // The stored data has been copied completely here, so the table build and body
                // decoder are skipped.
                decodeBlock = false;
            }
            else if (c.S2 != c.V0)
            {
                // This path sets A0 to 8 and leaves without reading a body or building tables.
                c.A0 = 0x00000008;
                decodeBlock = false;
            }
            else
            {
                // Fixed block: 288 literal lengths at SP+1304 and 30 distance lengths at SP+2456,
                // built on the frame.
                c.A0 = 0x00000008;
                // Entries 0..143 get 8, filled downwards from SP+1876 (1304 + 143 * 4) while S2
                // counts from 143 to -1.
                c.S2 = 0x0000008F;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.V1 = c.SP + 1876;
                m.WriteU32(c.S0 + 52, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0) break;
                    c.V1 = c.V1 - 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4;
                // Entries 144..255 get 9, filled upwards from SP+1880. S2 ends at 256.
                c.S2 = 0x00000090;
                c.A0 = 0x00000009;
                c.V1 = c.SP + 1880;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 0x00000001;
                    c.V0 = ((int) c.S2 < 256) ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
                // Entries 256..279 get 7, and 280..287 get 8 in the next loop. Each address is S2
                // * 4 plus SP+1304.
                c.V0 = ((int) c.S2 < 280) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 2;
                }
                else
                {
                    c.V0 = c.S2 << 2;
                    c.A0 = 0x00000007;
                    c.V1 = c.SP + 1304;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 0x00000001;
                        c.V0 = ((int) c.S2 < 280) ? 1u : 0u;
                        if (c.V0 == 0) break;
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                c.V0 = ((int) c.S2 < 288) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.SP + 1304;
                }
                else
                {
                    c.V1 = c.SP + 1304;
                    c.A0 = 0x00000008;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 0x00000001;
                        c.V0 = ((int) c.S2 < 288) ? 1u : 0u;
                        if (c.V0 == 0) break;
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                // All 30 distance lengths get 5, filled downwards from SP+2572 while S2 counts
                // from 29 to -1.
                c.V1 = 0x00000005;
                c.S2 = 0x0000001D;
                c.V0 = c.SP + 2572;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0) break;
                    c.V0 = c.V0 - 4;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4;
                // Fixed literal table: 288 lengths, 257 in A3, the same tables and output words as
                // the dynamic literal build, and 7 at SP+32.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304;
                c.A2 = 0x00000120;
                c.A3 = 0x00000101;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x00006FC0;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x00007000;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 0x00000007;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x8008574C;
                Dispatcher.Call(c, m, 0x80083E00);
                // Fixed distance arguments: 30 lengths from SP+2456, 0 in A3, outputs through
                // words 60 and 68, and 5 at SP+32. They are used by the call after the branch.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456;
                c.A2 = 0x0000001E;
                c.A3 = 0x00000000;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x00007040;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x0000707C;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 0x00000005;
                m.WriteU32(c.SP + 32, c.V0);
            }
        }
        // Types 1 and 2 end here. First the distance table is built with the arguments set above,
        // then the word 0 hook runs, then the body decoder at 0x80084364.
        if (decodeBlock)
        {
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00);
            c.V0 = m.ReadU32(c.S0 + 0);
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
            c.A0 = c.S0;
            // Reader and writer state goes to the decoder only through struct words 12 to 40. S0
            // is kept, and the registers are reloaded from the same struct afterwards.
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
        // A zero entry flag continues at 0x80084B5C for another block. Any other value restores
        // the saved registers and returns.
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0)
        {
            // The next low buffer bit is placed in S6 without consuming it, since S1 and S3 are
            // left unchanged.
            c.S6 = c.S3 & 0x00000001;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        c.S6 = c.S3 & 0x00000001;
        // Restores RA, FP and S7 down to S0 from the top of the frame, then releases its 2664
        // bytes.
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
