/*
 * Decodes a run of DEFLATE blocks from an input buffer into an output buffer. The decoder state is
 * split between CPU registers and a state record at S0. S3 is the bit buffer, S1 counts its spare
 * bits, S4 and S5 are the input cursor and end, and S7 and FP are the output cursor and end.
 * Before any callback stored in the record runs, these registers are written to fixed record
 * offsets, then reloaded from the record whose address the callback returns in V0. Each loop pass
 * reads the final flag and two-bit block type, then copies a stored block or builds Huffman tables
 * with 0x80083E00 and decodes with 0x80084364, until a pass with the final flag set ends.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the register file c and memory m; every input and result travels through c's
    /// registers, the stack frame at SP and the record at S0. On exit it reads saved registers from
    /// SP+0xA40..SP+0xA64 and releases 0xA68 bytes, so it expects to be entered with that frame
    /// already in place. SP+0x28..SP+0xA3C serves as scratch: code-length arrays, header counts and
    /// spill slots that keep temporaries alive across callbacks. A nonzero S6 on entry takes a
    /// separate exit before any of this is touched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084B48(CpuContext c, IMemory m)
    {
        // With S6 nonzero, only the low byte of the bit buffer is kept in S6 and control moves to
        // 0x80084ADC. The block loop and the register restore at the bottom are skipped entirely
        // on this path.
        if (c.S6 != 0)
        {
            c.S6 = c.S3 & 0xFF;
            Irq.Poll(c, m); Dispatcher.Call(c, m, 0x80084ADC);
            return;
        }
        c.S6 = c.S3 & 0xFF;
        // SP+0x28 is the base of the dynamic code-length array, one 32-bit entry per symbol, so
        // length i lives at SP+0x28+4*i. It is parked at SP+0xA2C because T0 and A1 are reused and
        // the base must be reloaded at each use.
        c.T0 = c.SP + 0x28;
        m.WriteU32(c.SP + 0xA2C, c.T0);
        // Peeks the final-block bit before consuming it; the same peek is repeated at the bottom
        // of the loop for the next pass.
        c.S6 = c.S3 & 1;
        while (true)
        {
            // Bit-read pattern used at every read: subtract the width from S1 and shift S3 right
            // by it. If S1 went negative, OR the next 16-bit input value into S3 shifted left by
            // S1+16, then add 16 to S1. S3 thus holds S1+16 valid bits, and S1 stays in 0..15
            // between reads, so any read of up to 16 bits is covered. Example: S1 = 3 (19 bits),
            // taking 5 gives S1 = -2 (14 bits left). The new halfword is shifted left by 14 and S1
            // becomes 14, leaving 30 bits.
            c.S1 -= 1;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 1;
            }
            else
            {
                c.S3 = c.S3 >> 1;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 0x10;
                }
                else
                {
                    // Input exhausted (S4 equals S5): spill the record fields. These are cursor
                    // +0xC (S5 here, equal to S4), end +0x10, bit buffer +0x14, bit count +0x18,
                    // output cursor +0x24, output end +0x28 and S6 at +0x48. Then call the routine
                    // at S0+4.
                    c.S1 = c.S1 + 0x10;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xC, c.S5);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x80084B98;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's V0 becomes the new S0, and every register is reloaded from
                    // that record. The refill callback may therefore supply a new input range or
                    // even a different record; the halfword read just below uses the reloaded S4.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                    c.S6 = m.ReadU32(c.S0 + 0x48);
                }
                // Appends 16 fresh bits above the S1 bits already buffered. S1 has just been
                // raised by 16, so the shift puts them exactly past the remaining valid bits.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 0x2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The final-block bit is parked at SP+0xA18 because S6 is reused at once. It is tested
            // only after the whole block is decoded, so the last block is still fully processed.
            m.WriteU32(c.SP + 0xA18, c.S6);
            // Two-bit block type, moved to S2 below. The branches handle 2 as dynamic Huffman, 1
            // as fixed Huffman and 0 as stored.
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
                    c.S1 = c.S1 + 0x10;
                }
                else
                {
                    c.S1 = c.S1 + 0x10;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xC, c.S5);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x80084C0C;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                    c.S6 = m.ReadU32(c.S0 + 0x48);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 0x2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Checkpoint: a nonzero word at S0 is called with the full state saved and reloaded.
            // This uses the same layout as the refill sites, except the live cursor S4 is saved at
            // +0xC. The same check recurs before each table build and before the decode call.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0)
            {
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0xC, c.S4);
                m.WriteU32(c.A0 + 0x10, c.S5);
                m.WriteU32(c.A0 + 0x14, c.S3);
                m.WriteU32(c.A0 + 0x18, c.S1);
                m.WriteU32(c.A0 + 0x24, c.S7);
                m.WriteU32(c.A0 + 0x28, c.FP);
                m.WriteU32(c.A0 + 0x48, c.S6);
                c.RA = 0x80084C70;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0xC);
                c.S5 = m.ReadU32(c.S0 + 0x10);
                c.S3 = m.ReadU32(c.S0 + 0x14);
                c.S1 = m.ReadU32(c.S0 + 0x18);
                c.S7 = m.ReadU32(c.S0 + 0x24);
                c.FP = m.ReadU32(c.S0 + 0x28);
                c.S6 = m.ReadU32(c.S0 + 0x48);
            }
            // huffmanBlock stays true for types 1 and 2, so the shared distance-table build and
            // the decode call after the branches run. The stored path and type 3 clear it and fall
            // straight to the final-flag test.
            bool huffmanBlock = true;
            c.V0 = 0x2;
            if (c.S2 == c.V0)
            {
                // HLIT: 5 bits plus 0x101. A field of 0 gives 257 and 31 gives 288 literal/length
                // code lengths.
                c.S6 = c.S3 & 0x1F;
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 0x4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x80084CDC;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 0x101;
                // HLIT is kept at SP+0xA28 for the length-loop bound, the literal/length build
                // count and the distance-array offset.
                m.WriteU32(c.SP + 0xA28, c.S6);
                // HDIST: 5 bits plus 1, giving 1 to 32 distance code lengths, kept at SP+0xA24.
                c.S6 = c.S3 & 0x1F;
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 0x4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x80084D54;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 0x1;
                m.WriteU32(c.SP + 0xA24, c.S6);
                // HCLEN: 4 bits, turned below into A1 = field + 4, the count of 3-bit code-length
                // lengths (4 to 19).
                c.S6 = c.S3 & 0xF;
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 0x4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x80084DCC;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 becomes the count of code-length lengths read so far. The word at S0+0x2C is
                // copied to S0+0x34 before this group of builds, as it is again before the
                // literal/length build and in the fixed path.
                c.S2 = 0;
                c.V0 = m.ReadU32(c.S0 + 0x2C);
                c.A1 = c.S6 + 4;
                if ((int)c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 0x34, c.V0);
                }
                else
                {
                    m.WriteU32(c.S0 + 0x34, c.V0);
                    while (true)
                    {
                        // Each iteration takes 3 bits and places them at the array slot named by
                        // the byte at 0x800A70B8+S2, times 4. The lengths therefore land in the
                        // order that byte table gives, not in sequence. The target V1 is computed
                        // before the refill, and SP+0xA30 and SP+0xA34 carry V1 and the count A1
                        // across a callback.
                        c.S6 = c.S3 & 7;
                        c.S1 = c.S1 - 3;
                        c.T1 = 0x800A0000;
                        c.T1 = c.T1 + 0x70B8;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 0xA2C);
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
                                c.S1 = c.S1 + 0x10;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xC, c.S5);
                                m.WriteU32(c.A0 + 0x10, c.S5);
                                m.WriteU32(c.A0 + 0x14, c.S3);
                                m.WriteU32(c.A0 + 0x18, c.S1);
                                m.WriteU32(c.A0 + 0x24, c.S7);
                                m.WriteU32(c.A0 + 0x28, c.FP);
                                m.WriteU32(c.A0 + 0x48, c.S6);
                                m.WriteU32(c.SP + 0xA30, c.V1);
                                m.WriteU32(c.SP + 0xA34, c.A1);
                                c.RA = 0x80084E74;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xC);
                                c.S5 = m.ReadU32(c.S0 + 0x10);
                                c.S3 = m.ReadU32(c.S0 + 0x14);
                                c.S1 = m.ReadU32(c.S0 + 0x18);
                                c.S7 = m.ReadU32(c.S0 + 0x24);
                                c.FP = m.ReadU32(c.S0 + 0x28);
                                c.S6 = m.ReadU32(c.S0 + 0x48);
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                                c.V1 = m.ReadU32(c.SP + 0xA30);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 0x2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The store for this iteration is done after the count test, on both the
                        // continue path and the break path. Exactly A1 lengths are written.
                        // Example: HCLEN field 0 gives A1 = 4, so slots for S2 = 0..3 are filled.
                        c.S2 = c.S2 + 0x1;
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
                // Continues from the count just reached up to 19 through the same index table,
                // writing zero. All 19 entries are defined before the build; with HCLEN field 15
                // (A1 = 19) this loop does nothing.
                c.V0 = (int)c.S2 < 0x13 ? 1u : 0u;
                while (c.V0 != 0)
                {
                    c.T1 = 0x800A0000;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 0x70B8;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 0x1;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 0xA2C);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.T0 + c.V0;
                    m.WriteU32(c.V0, 0);
                    c.V0 = (int)c.S2 < 0x13 ? 1u : 0u;
                }
                // Builds the code-length decoding table with 0x80083E00. A0 is the record, A1 the
                // array at SP+0x28, and A2 and A3 are both 19. Stack arguments at SP+0x10 and
                // SP+0x14 are zero; SP+0x18 and SP+0x1C point at S0+0x38 and S0+0x40, and SP+0x20
                // holds 7. The loop below reads S0+0x38 as the table base and S0+0x40 as its index
                // width.
                c.T1 = 0x800A0000;
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = 0x13;
                c.A3 = c.A2;
                c.V0 = c.S0 + 0x38;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 0x40;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 0x7;
                m.WriteU32(c.SP + 0x10, 0);
                m.WriteU32(c.SP + 0x14, 0);
                m.WriteU32(c.SP + 0x20, c.V0);
                c.RA = 0x80084F24;
                Dispatcher.Call(c, m, 0x80083E00);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xC, c.S4);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x80084F54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                    c.S6 = m.ReadU32(c.S0 + 0x48);
                }
                c.A3 = 0;
                // SP+0xA20 receives HLIT+HDIST, the total number of lengths to decode into one
                // contiguous array, so distance lengths follow literal/length ones directly.
                c.T1 = m.ReadU32(c.SP + 0xA28);
                c.T0 = m.ReadU32(c.SP + 0xA24);
                c.V0 = 0x1;
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 0xA20, c.T1);
                c.V1 = m.ReadU32(c.S0 + 0x40);
                c.T0 = m.ReadU32(c.SP + 0xA20);
                // Index mask (1 << width) - 1 from the width the build left at S0+0x40, stored at
                // SP+0xA1C. Example: width 7 gives mask 0x7F, selecting one of 128 table entries.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 0xA1C, c.V0);
                c.T1 = m.ReadU32(c.S0 + 0x38);
                // S2 counts lengths written, and A3 holds the last literal length for repeat
                // symbol 16; both start at 0. The table base is parked at SP+0xA14.
                c.S2 = c.A3;
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 0xA14, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 0xA14, c.T1);
                    // A1 is the write cursor for plain lengths. Every branch advances it with S2,
                    // so it stays at base + 4*S2.
                    c.A1 = m.ReadU32(c.SP + 0xA2C);
                    while (true)
                    {
                        // Table lookup: the masked low bits of S3 times 8 select an entry. Byte +6
                        // is the number of bits that code used, and halfword +4 is the decoded
                        // symbol. A2 keeps the entry address across a possible refill through
                        // SP+0xA38, alongside A1 and A3.
                        c.T1 = m.ReadU32(c.SP + 0xA1C);
                        c.T0 = m.ReadU32(c.SP + 0xA14);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 0x6);
                        // The shift width comes from the entry itself, so codes shorter than the
                        // index width consume only their own bits.
                        c.S1 = c.S1 - c.V1;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> ((int)c.V1 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> ((int)c.V1 & 31);
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 0x10;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xC, c.S5);
                                m.WriteU32(c.A0 + 0x10, c.S5);
                                m.WriteU32(c.A0 + 0x14, c.S3);
                                m.WriteU32(c.A0 + 0x18, c.S1);
                                m.WriteU32(c.A0 + 0x24, c.S7);
                                m.WriteU32(c.A0 + 0x28, c.FP);
                                m.WriteU32(c.A0 + 0x48, c.S6);
                                m.WriteU32(c.SP + 0xA34, c.A1);
                                m.WriteU32(c.SP + 0xA38, c.A2);
                                m.WriteU32(c.SP + 0xA3C, c.A3);
                                c.RA = 0x80085018;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xC);
                                c.S5 = m.ReadU32(c.S0 + 0x10);
                                c.S3 = m.ReadU32(c.S0 + 0x14);
                                c.S1 = m.ReadU32(c.S0 + 0x18);
                                c.S7 = m.ReadU32(c.S0 + 0x24);
                                c.FP = m.ReadU32(c.S0 + 0x28);
                                c.S6 = m.ReadU32(c.S0 + 0x48);
                                c.A3 = m.ReadU32(c.SP + 0xA3C);
                                c.A2 = m.ReadU32(c.SP + 0xA38);
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 0x2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The symbol is read only after the code bits are consumed, so any extra
                        // bits it needs start at the bottom of S3.
                        c.V1 = m.ReadU16(c.A2 + 0x4);
                        // Symbols 16 and up are repeat codes, split by the tests below into 16, 17
                        // and the remaining value 18.
                        c.V0 = (int)c.V1 < 0x10 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x10;
                            if (c.V1 != c.V0)
                            {
                                c.S6 = c.S3 & 3;
                                c.V0 = 0x11;
                                if (c.V1 != c.V0)
                                {
                                    // Symbol 18: 7 extra bits. V1 = bits + 10 counts down to -1,
                                    // giving bits + 11 zeros (11 to 138).
                                    c.S6 = c.S3 & 0x7F;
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
                                            c.S1 = c.S1 + 0x10;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + 0x10;
                                            c.V0 = m.ReadU32(c.S0 + 4);
                                            c.A0 = c.S0;
                                            m.WriteU32(c.A0 + 0xC, c.S5);
                                            m.WriteU32(c.A0 + 0x10, c.S5);
                                            m.WriteU32(c.A0 + 0x14, c.S3);
                                            m.WriteU32(c.A0 + 0x18, c.S1);
                                            m.WriteU32(c.A0 + 0x24, c.S7);
                                            m.WriteU32(c.A0 + 0x28, c.FP);
                                            m.WriteU32(c.A0 + 0x48, c.S6);
                                            m.WriteU32(c.SP + 0xA34, c.A1);
                                            c.RA = 0x80085244;
                                            Dispatcher.Call(c, m, c.V0);
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 0xC);
                                            c.S5 = m.ReadU32(c.S0 + 0x10);
                                            c.S3 = m.ReadU32(c.S0 + 0x14);
                                            c.S1 = m.ReadU32(c.S0 + 0x18);
                                            c.S7 = m.ReadU32(c.S0 + 0x24);
                                            c.FP = m.ReadU32(c.S0 + 0x28);
                                            c.S6 = m.ReadU32(c.S0 + 0x48);
                                            c.A1 = m.ReadU32(c.SP + 0xA34);
                                        }
                                        c.V0 = m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 0x2;
                                        c.V0 = c.V0 << ((int)c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    c.V1 = c.S6 + 0xA;
                                    c.T1 = 0xFFFFFFFF;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        // Each pass writes one zero at base + 4*S2 and advances V0
                                        // and A1 together. S2 is bumped inside the loop for every
                                        // write but the last and once after the loop. Example:
                                        // extra bits 0 give V1 = 10, eleven zeros, and S2 up by
                                        // 11.
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 0xA2C);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0);
                                            c.V0 = c.V0 + 0x4;
                                            c.A1 = c.A1 + 0x4;
                                            c.V1 = c.V1 - 1;
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 0x1;
                                    }
                                }
                                else
                                {
                                    c.S6 = c.S3 & 0x7F;
                                    // Symbol 17: 3 extra bits. V1 = bits + 2 yields bits + 3 zeros
                                    // (3 to 10) through the same counting loop.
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
                                            c.S1 = c.S1 + 0x10;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + 0x10;
                                            c.V0 = m.ReadU32(c.S0 + 4);
                                            c.A0 = c.S0;
                                            m.WriteU32(c.A0 + 0xC, c.S5);
                                            m.WriteU32(c.A0 + 0x10, c.S5);
                                            m.WriteU32(c.A0 + 0x14, c.S3);
                                            m.WriteU32(c.A0 + 0x18, c.S1);
                                            m.WriteU32(c.A0 + 0x24, c.S7);
                                            m.WriteU32(c.A0 + 0x28, c.FP);
                                            m.WriteU32(c.A0 + 0x48, c.S6);
                                            m.WriteU32(c.SP + 0xA34, c.A1);
                                            c.RA = 0x80085190;
                                            Dispatcher.Call(c, m, c.V0);
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 0xC);
                                            c.S5 = m.ReadU32(c.S0 + 0x10);
                                            c.S3 = m.ReadU32(c.S0 + 0x14);
                                            c.S1 = m.ReadU32(c.S0 + 0x18);
                                            c.S7 = m.ReadU32(c.S0 + 0x24);
                                            c.FP = m.ReadU32(c.S0 + 0x28);
                                            c.S6 = m.ReadU32(c.S0 + 0x48);
                                            c.A1 = m.ReadU32(c.SP + 0xA34);
                                        }
                                        c.V0 = m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 0x2;
                                        c.V0 = c.V0 << ((int)c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    c.V1 = c.S6 + 0x2;
                                    c.T1 = 0xFFFFFFFF;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        // Same write loop as for symbol 18, with the shorter
                                        // count; A1 again tracks base + 4*S2.
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 0xA2C);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0);
                                            c.V0 = c.V0 + 0x4;
                                            c.A1 = c.A1 + 0x4;
                                            c.V1 = c.V1 - 1;
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 0x1;
                                    }
                                }
                                // After a zero run the remembered length becomes 0, so a following
                                // 16 repeats zeros rather than the length before the run.
                                c.A3 = 0;
                            }
                            else
                            {
                                // Symbol 16: 2 extra bits. Repeats A3, the last plain length, bits
                                // + 3 times (3 to 6); A3 is saved at SP+0xA3C across the refill.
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
                                        // V0 still holds 0x10 from the symbol test, so this adds
                                        // 16 exactly as the other refill sites do.
                                        c.S1 = c.S1 + c.V0;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + c.V0;
                                        c.V0 = m.ReadU32(c.S0 + 4);
                                        c.A0 = c.S0;
                                        m.WriteU32(c.A0 + 0xC, c.S5);
                                        m.WriteU32(c.A0 + 0x10, c.S5);
                                        m.WriteU32(c.A0 + 0x14, c.S3);
                                        m.WriteU32(c.A0 + 0x18, c.S1);
                                        m.WriteU32(c.A0 + 0x24, c.S7);
                                        m.WriteU32(c.A0 + 0x28, c.FP);
                                        m.WriteU32(c.A0 + 0x48, c.S6);
                                        m.WriteU32(c.SP + 0xA34, c.A1);
                                        m.WriteU32(c.SP + 0xA3C, c.A3);
                                        c.RA = 0x800850C8;
                                        Dispatcher.Call(c, m, c.V0);
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32(c.S0 + 0xC);
                                        c.S5 = m.ReadU32(c.S0 + 0x10);
                                        c.S3 = m.ReadU32(c.S0 + 0x14);
                                        c.S1 = m.ReadU32(c.S0 + 0x18);
                                        c.S7 = m.ReadU32(c.S0 + 0x24);
                                        c.FP = m.ReadU32(c.S0 + 0x28);
                                        c.S6 = m.ReadU32(c.S0 + 0x48);
                                        c.A3 = m.ReadU32(c.SP + 0xA3C);
                                        c.A1 = m.ReadU32(c.SP + 0xA34);
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 0x2;
                                    c.V0 = c.V0 << ((int)c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 0x2;
                                c.T1 = 0xFFFFFFFF;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                }
                                else
                                {
                                    // The repeat loop writes A3 instead of zero. Example: bits 1
                                    // give V1 = 3, four copies of the previous length, and S2 up
                                    // by 4.
                                    c.V0 = c.S2 << 2;
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 0xA2C);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 0x4;
                                        c.A1 = c.A1 + 0x4;
                                        c.V1 = c.V1 - 1;
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 0x1;
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 0x10;
                            // Plain length below 16: stored at A1, remembered in A3 for a later
                            // symbol 16, and counted in S2.
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 0x4;
                            c.S2 = c.S2 + 0x1;
                        }
                        // The loop ends once S2 reaches HLIT+HDIST; a repeat that ends beyond that
                        // count still writes all its entries first.
                        c.T1 = m.ReadU32(c.SP + 0xA20);
                        c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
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
                    m.WriteU32(c.A0 + 0xC, c.S4);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x800852F8;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                    c.S6 = m.ReadU32(c.S0 + 0x48);
                }
                // Builds the literal/length table from the first HLIT lengths at SP+0x28. A3 is
                // 0x101, the two table addresses 0x800A6FC0 and 0x800A7000 go on the stack, and
                // results go to S0+0x38 and S0+0x40 with 9 at SP+0x20. This overwrites the
                // code-length table results, which are no longer needed.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = m.ReadU32(c.SP + 0xA28);
                c.V0 = m.ReadU32(c.S0 + 0x2C);
                c.A3 = 0x101;
                m.WriteU32(c.S0 + 0x34, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x6FC0;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x7000;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 0x38;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 0x40;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 0x9;
                m.WriteU32(c.SP + 0x20, c.V0);
                c.RA = 0x80085364;
                Dispatcher.Call(c, m, 0x80083E00);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xC, c.S4);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x80085394;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                    c.S6 = m.ReadU32(c.S0 + 0x48);
                }
                // Distance-build arguments only; the call itself is the shared one after the type
                // branches. Results go to S0+0x3C and S0+0x44, with 6 at SP+0x20.
                c.A0 = c.S0;
                c.A3 = 0;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x7040;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800A0000;
                c.T0 = m.ReadU32(c.SP + 0xA28);
                c.T1 = m.ReadU32(c.SP + 0xA2C);
                c.A2 = m.ReadU32(c.SP + 0xA24);
                c.V0 = c.V0 + 0x707C;
                m.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.S0 + 0x3C;
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = c.S0 + 0x44;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = 0x6;
                m.WriteU32(c.SP + 0x20, c.V0);
                // A1 = base + 4*HLIT, the first distance length in the shared array. Example: HLIT
                // 257 gives SP+0x28+0x404.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else if (c.S2 != 0)
            {
                // S2 is nonzero and not 2 here. Any value other than 1 clears huffmanBlock with no
                // table work.
                c.V0 = 0x1;
                if (c.S2 != c.V0)
                {
                    c.A0 = 0x8;
                    huffmanBlock = false;
                }
                else
                {
                    c.A0 = 0x8;
                    // Fixed code lengths are built in a separate array at SP+0x518, one word per
                    // symbol. First, 144 entries of 8 for symbols 0..143 are written downward from
                    // SP+0x754 (0x518 + 143*4).
                    c.S2 = 0x8F;
                    c.V0 = m.ReadU32(c.S0 + 0x2C);
                    c.V1 = c.SP + 0x754;
                    m.WriteU32(c.S0 + 0x34, c.V0);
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
                    // 112 entries of 9 for symbols 144..255 continue upward from SP+0x758.
                    c.S2 = 0x90;
                    c.A0 = 0x9;
                    c.V1 = c.SP + 0x758;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 0x1;
                        c.V0 = (int)c.S2 < 0x100 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                    // 24 entries of 7 for symbols 256..279; the index S2 carries over from the
                    // previous loop, so each fill starts where the last ended.
                    c.V0 = (int)c.S2 < 0x118 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
                    {
                        c.V0 = c.S2 << 2;
                        c.A0 = 0x7;
                        c.V1 = c.SP + 0x518;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 0x1;
                            c.V0 = (int)c.S2 < 0x118 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // 8 entries of 8 for symbols 280..287, completing 288 (0x120) literal/length
                    // lengths.
                    c.V0 = (int)c.S2 < 0x120 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V1 = c.SP + 0x518;
                    }
                    else
                    {
                        c.V1 = c.SP + 0x518;
                        c.A0 = 0x8;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 0x1;
                            c.V0 = (int)c.S2 < 0x120 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                    }
                    // 30 distance lengths of 5 are written downward from SP+0xA0C, ending at
                    // SP+0x998 (0xA0C - 29*4).
                    c.V1 = 0x5;
                    c.S2 = 0x1D;
                    c.V0 = c.SP + 0xA0C;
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
                    // Builds the fixed literal/length table from 0x120 lengths with A3 0x101 and
                    // the same two table addresses as the dynamic build, but 7 at SP+0x20.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 0x518;
                    c.A2 = 0x120;
                    c.A3 = 0x101;
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x6FC0;
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x7000;
                    m.WriteU32(c.SP + 0x14, c.V0);
                    c.V0 = c.S0 + 0x38;
                    m.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = c.S0 + 0x40;
                    m.WriteU32(c.SP + 0x1C, c.V0);
                    c.V0 = 0x7;
                    m.WriteU32(c.SP + 0x20, c.V0);
                    c.RA = 0x8008574C;
                    Dispatcher.Call(c, m, 0x80083E00);
                    // Sets up the fixed distance build for the shared call after the branches: 30
                    // lengths at SP+0x998, A3 0, results to S0+0x3C and S0+0x44, and 5 at SP+0x20.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 0x998;
                    c.A2 = 0x1E;
                    c.A3 = 0;
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x7040;
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x707C;
                    m.WriteU32(c.SP + 0x14, c.V0);
                    c.V0 = c.S0 + 0x3C;
                    m.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = c.S0 + 0x44;
                    m.WriteU32(c.SP + 0x1C, c.V0);
                    c.V0 = 0x5;
                    m.WriteU32(c.SP + 0x20, c.V0);
                }
            }
            else
            {
                c.V0 = 0x1;
                // Stored block: drops S1 & 7 bits. S3 holds S1 + 16 bits with S1 in 0..15, so the
                // remainder is a multiple of 8, aligning the buffer to a byte. Example: S1 = 13
                // drops 5, leaving 24 bits.
                c.V0 = c.S1 & 0x7;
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x8008544C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // LEN: the next 16 bits, saved at SP+0xA20 because S6 is reused at once.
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x800854B8;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 0xA20, c.S6);
                // The following 16 bits are consumed into S6; only LEN is used to drive the copy.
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
                        c.S1 = c.S1 + 0x10;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        c.RA = 0x8008552C;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The counter is stored as LEN - 1 and the loop stops when it reaches -1
                // (0xFFFFFFFF, held in S2). LEN 0 copies nothing, and LEN 3 copies three bytes
                // with counters 2, 1 and 0.
                c.T0 = m.ReadU32(c.SP + 0xA20);
                c.T1 = 0xFFFFFFFF;
                c.T0 = c.T0 - 1;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 0xA20, c.T0);
                }
                else
                {
                    m.WriteU32(c.SP + 0xA20, c.T0);
                    c.S2 = c.T1;
                    while (true)
                    {
                        // Output full (S7 equals FP): saves the state with FP at both +0x24 and
                        // +0x28, calls the routine at S0+0x1C, and reloads the cursors and bit
                        // state from the record it returns. The callback therefore supplies fresh
                        // output space before each byte that would not fit.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 0x1C);
                            m.WriteU32(c.A0 + 0xC, c.S4);
                            m.WriteU32(c.A0 + 0x10, c.S5);
                            m.WriteU32(c.A0 + 0x14, c.S3);
                            m.WriteU32(c.A0 + 0x18, c.S1);
                            m.WriteU32(c.A0 + 0x24, c.FP);
                            m.WriteU32(c.A0 + 0x28, c.FP);
                            m.WriteU32(c.A0 + 0x48, c.S6);
                            c.RA = 0x800855A0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xC);
                            c.S5 = m.ReadU32(c.S0 + 0x10);
                            c.S3 = m.ReadU32(c.S0 + 0x14);
                            c.S1 = m.ReadU32(c.S0 + 0x18);
                            c.S7 = m.ReadU32(c.S0 + 0x24);
                            c.FP = m.ReadU32(c.S0 + 0x28);
                        }
                        // Each byte passes through the bit buffer as an 8-bit read. The earlier
                        // alignment keeps these reads in step with whole input bytes, and refills
                        // still come through the same halfword path.
                        c.S6 = c.S3 & 0xFF;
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
                                c.S1 = c.S1 + 0x10;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xC, c.S5);
                                m.WriteU32(c.A0 + 0x10, c.S5);
                                m.WriteU32(c.A0 + 0x14, c.S3);
                                m.WriteU32(c.A0 + 0x18, c.S1);
                                m.WriteU32(c.A0 + 0x24, c.S7);
                                m.WriteU32(c.A0 + 0x28, c.FP);
                                m.WriteU32(c.A0 + 0x48, c.S6);
                                c.RA = 0x800855FC;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xC);
                                c.S5 = m.ReadU32(c.S0 + 0x10);
                                c.S3 = m.ReadU32(c.S0 + 0x14);
                                c.S1 = m.ReadU32(c.S0 + 0x18);
                                c.S7 = m.ReadU32(c.S0 + 0x24);
                                c.FP = m.ReadU32(c.S0 + 0x28);
                                c.S6 = m.ReadU32(c.S0 + 0x48);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 0x2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Writes the byte and advances the output cursor; SP+0xA20 holds the
                        // remaining count because T0 is reloaded on every pass.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 0xA20);
                        c.S7 = c.S7 + 0x1;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        m.WriteU32(c.SP + 0xA20, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 0xA20, c.T0);
                }
                // A stored block has no tables to build and no decode call, so the pass goes
                // directly to the final-flag test.
                huffmanBlock = false;
            }
            if (huffmanBlock)
            {
                // Shared build: for type 2 it builds the distance table from the HDIST lengths
                // that follow the literal/length ones. For type 1 it builds from the 30 fixed
                // lengths. In both cases it uses the A0..A3 and stack arguments set at the end of
                // that branch.
                c.RA = 0x80085794;
                Dispatcher.Call(c, m, 0x80083E00);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xC, c.S4);
                    m.WriteU32(c.A0 + 0x10, c.S5);
                    m.WriteU32(c.A0 + 0x14, c.S3);
                    m.WriteU32(c.A0 + 0x18, c.S1);
                    m.WriteU32(c.A0 + 0x24, c.S7);
                    m.WriteU32(c.A0 + 0x28, c.FP);
                    m.WriteU32(c.A0 + 0x48, c.S6);
                    c.RA = 0x800857C4;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xC);
                    c.S5 = m.ReadU32(c.S0 + 0x10);
                    c.S3 = m.ReadU32(c.S0 + 0x14);
                    c.S1 = m.ReadU32(c.S0 + 0x18);
                    c.S7 = m.ReadU32(c.S0 + 0x24);
                    c.FP = m.ReadU32(c.S0 + 0x28);
                }
                // Writes the cursors and bit state into the record and calls 0x80084364 with A0 =
                // S0. It then reads them back from the same S0, so the decode routine reports its
                // progress through the record rather than through registers.
                c.A0 = c.S0;
                m.WriteU32(c.S0 + 0x24, c.S7);
                m.WriteU32(c.S0 + 0x28, c.FP);
                m.WriteU32(c.S0 + 0xC, c.S4);
                m.WriteU32(c.S0 + 0x10, c.S5);
                m.WriteU32(c.S0 + 0x14, c.S3);
                m.WriteU32(c.S0 + 0x18, c.S1);
                c.RA = 0x80085800;
                Dispatcher.Call(c, m, 0x80084364);
                c.S7 = m.ReadU32(c.S0 + 0x24);
                c.FP = m.ReadU32(c.S0 + 0x28);
                c.S4 = m.ReadU32(c.S0 + 0xC);
                c.S5 = m.ReadU32(c.S0 + 0x10);
                c.S3 = m.ReadU32(c.S0 + 0x14);
                c.S1 = m.ReadU32(c.S0 + 0x18);
            }
            // A nonzero final flag from SP+0xA18 ends the loop after this block; otherwise the
            // next header's final bit is peeked and another pass begins.
            c.T1 = m.ReadU32(c.SP + 0xA18);
            if (c.T1 != 0)
            {
                break;
            }
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 1;
        // Restores RA, FP and S7 down to S0 from the frame and releases its 0xA68 bytes, handing
        // the caller back its own saved register values.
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
