/*
 * Decodes a run of code lengths from a bit stream read least-significant bit first, then builds
 * two decode tables from those lengths and either returns through a 2664-byte stack frame or
 * continues at 0x80084B5C. The stream state lives in registers: S3 is the bit buffer, S1 its bit
 * count, S4 and S5 the read pointer and its end, and S0 points at a state block. Those registers
 * are copied into the block before every outside call and reloaded from it afterwards. Each symbol
 * is found in a table of 8-byte entries: values below 16 are lengths, 16 repeats the previous
 * length, and 17 or above writes a run of zeros. The lengths land as 32-bit words in an array,
 * which two calls to 0x80083E00 then consume, followed by one call to 0x80084364.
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
    /// Expects S0, S1, S3, S4, S5, S6, S7 and FP to hold the stream state on entry. The frame must
    /// hold the two length counts at SP+2600 and SP+2596, the output array address at SP+2604, and
    /// the registers that are restored on the return path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084F74(CpuContext c, IMemory m)
    {
        // A3 tracks the previous length for repeat code 16; starting at 0 means a repeat before
        // any literal length writes zeros.
        c.A3 = 0u;
        // Total lengths to decode is the first count plus the second, e.g. 260 + 30 = 290, kept at
        // SP+2592 as the loop bound.
        c.T1 = m.ReadU32(c.SP + 2600u);
        c.T0 = m.ReadU32(c.SP + 2596u);
        c.V0 = 1u;
        c.T1 = (uint)(c.T1 + c.T0);
        m.WriteU32(c.SP + 2592u, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64u);
        c.T0 = m.ReadU32(c.SP + 2592u);
        // Mask is (1 << width) - 1 with the width from S0+64, e.g. width 7 gives 127; the shift
        // amount is limited to 0..31.
        c.V0 = (uint)(c.V0 << ((int)c.V1 & 31));
        c.V0 = c.V0 - 1u;
        m.WriteU32(c.SP + 2588u, c.V0);
        // The table base from S0+56 is kept at SP+2580 on both paths, because the loop reloads it
        // from there each pass.
        c.T1 = m.ReadU32(c.S0 + 56u);
        // S2 counts the lengths written so far and also indexes the output array for runs.
        c.S2 = c.A3;
        // Signed test: a total of zero or less skips decoding, but the table-building calls below
        // still run.
        if ((int)c.T0 <= 0)
        {
            m.WriteU32(c.SP + 2580u, c.T1);
        }
        else
        {
            m.WriteU32(c.SP + 2580u, c.T1);
            // A1 is the write pointer for single lengths, starting at the array address held at
            // SP+2604.
            c.A1 = m.ReadU32(c.SP + 2604u);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 2588u);
                c.T0 = m.ReadU32(c.SP + 2580u);
                // Entry address is base + (bits & mask) * 8, e.g. low bits 5 select base + 40.
                c.V0 = (uint)(c.S3 & c.T1);
                c.V0 = (uint)(c.V0 << 3);
                c.A2 = (uint)(c.T0 + c.V0);
                // Byte +6 of an entry is the number of bits the symbol occupies.
                c.V1 = m.ReadU8(c.A2 + 6u);
                // S1 counts buffered bits beyond 16, so going negative means fewer than 16 bits
                // remain and a new halfword must be merged in.
                c.S1 = (uint)(c.S1 - c.V1);
                if ((int)c.S1 >= 0)
                {
                    // The consumed bits are shifted out on both branches; only the refill differs.
                    c.S3 = (uint)(c.S3 >> ((int)c.V1 & 31));
                }
                else
                {
                    c.S3 = (uint)(c.S3 >> ((int)c.V1 & 31));
                    // While halfwords remain (S4 != S5) the next one is read directly; at the end
                    // of the range the refill callback runs first.
                    if (c.S4 != c.S5)
                    {
                        // S1 + 16 is the number of bits still valid, which is where the new
                        // halfword goes. Example: 19 valid bits (S1 = 3) minus a 5-bit symbol
                        // gives S1 = -2, then 14, and the word is ORed in at bit 14, giving 30
                        // valid bits.
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16u;
                        // The refill callback address comes from S0+4 and the callback gets A0 =
                        // S0. S5 is stored into both +12 and +16, so the block shows an exhausted
                        // range.
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        // A1, A2 and A3 are parked in frame slots across the call; A2 is still
                        // needed afterwards to read the symbol value at entry +4.
                        m.WriteU32(c.SP + 2612u, c.A1);
                        m.WriteU32(c.SP + 2616u, c.A2);
                        m.WriteU32(c.SP + 2620u, c.A3);
                        c.RA = 0x80085018u;
                        Dispatcher.Call(c, m, c.V0);
                        // The callback's return value becomes the new state pointer, and every
                        // stream register is reloaded from it, which lets it supply a fresh read
                        // range.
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

                    // The fresh 16-bit word is placed directly above the bits still in the buffer,
                    // and S4 advances by one halfword.
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = (uint)(c.V0 << ((int)c.S1 & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }

                // The halfword at entry +4 is the decoded symbol.
                c.V1 = m.ReadU16(c.A2 + 4u);
                c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
                // Symbols 0..15 are stored as one 32-bit length, advance the pointer and count,
                // and become the previous length for a later repeat.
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
                    // The two bits now at the bottom of the buffer, just after the symbol, give
                    // the repeat count.
                    c.S6 = (uint)(c.S3 & 3u);
                    if (c.V1 == c.V0)
                    {
                        // The two extra bits are consumed with the same below-16 refill rule as
                        // the symbol itself.
                        c.S1 = c.S1 - 2u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = (uint)(c.S3 >> 2);
                        }
                        else
                        {
                            c.S3 = (uint)(c.S3 >> 2);
                            if (c.S4 != c.S5)
                            {
                                c.S1 = (uint)(c.S1 + c.V0);
                            }
                            else
                            {
                                c.S1 = (uint)(c.S1 + c.V0);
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
                                // Only A1 and A3 are saved here, because A2 is not needed after
                                // the symbol value has been read.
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

                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = (uint)(c.V0 << ((int)c.S1 & 31));
                            c.S3 = (uint)(c.S3 | c.V0);
                        }

                        // V1 = extra + 2 counts down and the loop stops once it reaches
                        // 0xFFFFFFFF, so extra + 3 copies are written: extra 0..3 gives 3..6
                        // entries.
                        c.V1 = c.S6 + 2u;
                        c.T1 = 0xFFFFFFFFu;
                        // Run writes address the array as base + S2 * 4. A1 is advanced in step,
                        // so it stays equal to that address for later single lengths.
                        c.V0 = (uint)(c.S2 << 2);
                        if (c.V1 != c.T1)
                        {
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = (uint)(c.V0 + c.T0);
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

                                // S2 is bumped only on passes that continue; the increment after
                                // the loop accounts for the final write.
                                c.S2 = c.S2 + 1u;
                                // Polling on each back edge lets pending interrupts be serviced
                                // during long runs.
                                Irq.Poll(c, m);
                            }

                            c.S2 = c.S2 + 1u;
                        }
                    }
                    else
                    {
                        c.V0 = 17u;
                        // S6 first takes 7 bits for the case above 17, then is replaced by 3 bits
                        // when the symbol is exactly 17.
                        c.S6 = (uint)(c.S3 & 127u);
                        if (c.V1 == c.V0)
                        {
                            // Symbol 17 reads 3 extra bits and writes a zero run of extra + 3,
                            // i.e. 3..10 entries.
                            c.S6 = (uint)(c.S3 & 7u);
                            c.S1 = c.S1 - 3u;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = (uint)(c.S3 >> 3);
                            }
                            else
                            {
                                c.S3 = (uint)(c.S3 >> 3);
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

                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = (uint)(c.V0 << ((int)c.S1 & 31));
                                c.S3 = (uint)(c.S3 | c.V0);
                            }

                            c.V1 = c.S6 + 2u;
                            c.T1 = 0xFFFFFFFFu;
                            c.V0 = (uint)(c.S2 << 2);
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 = (uint)(c.V0 + c.T0);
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

                            // After a zero run the previous length becomes 0, so a following 16
                            // repeats zeros.
                            c.A3 = 0u;
                        }
                        else
                        {
                            // Any symbol above 17 reads 7 extra bits and writes a zero run of
                            // extra + 11, i.e. 11..138 entries.
                            c.S1 = c.S1 - 7u;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = (uint)(c.S3 >> 7);
                            }
                            else
                            {
                                c.S3 = (uint)(c.S3 >> 7);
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

                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = (uint)(c.V0 << ((int)c.S1 & 31));
                                c.S3 = (uint)(c.S3 | c.V0);
                            }

                            // V1 = extra + 10 with the same countdown to 0xFFFFFFFF, giving extra
                            // + 11 zero writes.
                            c.V1 = c.S6 + 10u;
                            c.T1 = 0xFFFFFFFFu;
                            c.V0 = (uint)(c.S2 << 2);
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 = (uint)(c.V0 + c.T0);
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

                // The bound is checked only after a whole symbol and its run are written, using a
                // signed compare against the total at SP+2592.
                c.T1 = m.ReadU32(c.SP + 2592u);
                c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                // Polling here gives the outer loop an interrupt check on each symbol.
                Irq.Poll(c, m);
            }
        }

        // A nonzero word at S0 is called as a callback with the stream state flushed into the
        // block, and its return value replaces S0; zero skips it.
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

        // First table build: A0 is the state block, A1 = SP+40, A2 = the first count, A3 = 257.
        // Five stack arguments at SP+16..32 are two fixed addresses, the addresses of slots S0+56
        // and S0+64 (where the loop read its table and width), and 9.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        // The word at S0+44 is copied into S0+52 before the first build.
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28608u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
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
        // The same optional callback at S0 runs again after the first build, with the same flush
        // and reload.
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

        // Second table build over the lengths after the first count: A1 = the array at SP+2604
        // plus first count * 4, A2 = the second count, A3 = 0. The stack arguments are two other
        // fixed addresses, slots S0+60 and S0+68, and 6.
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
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
        c.A1 = (uint)(c.T0 << 2);
        c.A1 = (uint)(c.T1 + c.A1);
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        // The callback at S0 gets one more chance after the second build.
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

        // The stream registers are written into the block before 0x80084364 and read back after
        // it, so the callee sees the current position and its changes are picked up.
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
        // The flag at SP+2584 picks the exit: zero continues at 0x80084B5C, nonzero restores the
        // saved registers and returns.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            // S6 gets the lowest buffered bit, and interrupts are polled before control passes to
            // 0x80084B5C.
            c.S6 = (uint)(c.S3 & 1u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }

        c.S6 = (uint)(c.S3 & 1u);
        // Epilogue: RA, FP and S7..S0 come back from SP+2624..2660, then the 2664-byte frame is
        // released.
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
