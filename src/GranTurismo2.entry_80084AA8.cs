/*
 * Decodes a DEFLATE-format stream read as 16-bit input words into an output buffer, working
 * directly on emulated CPU registers and memory. S3 holds the bit buffer and S1 its fill count. S4
 * and S5 hold the input cursor and end, and S7 and FP the output cursor and end. S0 points at a
 * stream record that mirrors these registers whenever control leaves this code. entry_80084AA8
 * finishes header parsing, then loops over blocks, choosing stored, fixed or dynamic decoding from
 * the two-bit block type. The fixed and dynamic paths build tables through InflateTableBuilder
 * before InflateCodes hands the block to InflateCodeDecoder.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>Recompiled module: GranTurismo2</summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Chooses which of V1, A1, A2 and A3 InflateRefill keeps in stack slots SP+2608 to SP+2620
        /// around the input callback, since the dispatched callback may overwrite registers the
        /// caller still needs; flags can be combined.
        /// </summary>
        [Flags]
        private enum InflateSpill_80084AA8
        {
            None = 0,
            V1 = 1,
            A1 = 2,
            A2 = 4,
            A3 = 8
        }

        /// <summary>
        /// ORs one more 16-bit word into the bit buffer and decrements S2; until S2 wraps to
        /// uint.MaxValue, control goes through the dispatcher to 2148026960 and this method
        /// returns. After that, it parses the block stream and unwinds a 2664-byte frame. In the
        /// frame, SP+2584 holds the last-block flag, SP+2604 the code-length array pointer and
        /// SP+2576 a flag word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084AA8(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
            c.S2 = c.S2 - 1u;
            c.T0 = uint.MaxValue;
            if (c.S2 != c.T0) {
                c.S6 = c.S3 & 255u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148026960u);
                return;
            }
            c.S6 = c.S3 & 255u;
            // When bit 3 of the word at SP+2576 is set, 8-bit units are consumed until a zero one
            // has been taken, so the terminating zero is dropped too. Each unit is masked into S6
            // before its shift and refill, which works because the buffer keeps at least 16 bits
            // ahead.
            c.T1 = m.ReadU32(c.SP + 2576u);
            c.V0 = c.T1 & 8u;
            if (c.V0 != 0u) {
                while (true) {
                    c.S1 = c.S1 - 8u;
                    c.S3 = c.S3 >> 8;
                    InflateRefill(c, m, 2148027160u);
                    if (c.S6 == 0u) {
                        break;
                    }
                    c.S6 = c.S3 & 255u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S6 = c.S3 & 255u;
            }
            // Dynamic code lengths go into the array at SP+40, and helpers reload its address from
            // SP+2604 after calls that may change registers.
            c.T0 = c.SP + 40u;
            m.WriteU32(c.SP + 2604u, c.T0);
            c.S6 = c.S3 & 1u;
            while (true) {
                // Last-block flag
                c.S1 = c.S1 - 1u;
                c.S3 = c.S3 >> 1;
                InflateRefill(c, m, 2148027288u);
                // The final-block bit is parked on the stack because S6 is reused for the block
                // type and the decoders clobber registers; it is tested once the block is done.
                m.WriteU32(c.SP + 2584u, c.S6);
                // Block type
                c.S6 = c.S3 & 3u;
                c.S1 = c.S1 - 2u;
                c.S3 = c.S3 >> 2;
                InflateRefill(c, m, 2148027404u);
                // The word at offset 0 of the stream record is an optional hook, called with state
                // flushed and reloaded when nonzero.
                c.V0 = m.ReadU32(c.S0);
                c.S2 = c.S6;
                if (c.V0 != 0u) {
                    InflateCallStreamHook(c, m, 2148027504u, true);
                }
                // Type 2 is a dynamic block, 0 stored and 1 fixed; for any other value no decoder
                // runs and the loop goes straight to the last-block test.
                c.V0 = 2u;
                if (c.S2 == c.V0) {
                    InflateDynamicHeader(c, m);
                    InflateCodes(c, m);
                } else {
                    c.V0 = 1u;
                    if (c.S2 == 0u) {
                        InflateStoredBlock(c, m);
                    } else {
                        // A0 is set before the type-1 test because InflateFixedTables writes A0 as
                        // the length of symbols 0 to 143.
                        c.A0 = 8u;
                        if (c.S2 == c.V0) {
                            InflateFixedTables(c, m);
                            InflateCodes(c, m);
                        }
                    }
                }
                c.T1 = m.ReadU32(c.SP + 2584u);
                if (c.T1 != 0u) {
                    break;
                }
                c.S6 = c.S3 & 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1u;
            // Restores the saved registers and RA from the top of the frame and releases all 2664
            // bytes.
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

        /// <summary>
        /// Flushes registers into the stream record at S0: input position (passed in, as callers
        /// store S4 or S5), input end, bit buffer, bit count, output cursor, output end, and S6 at
        /// offset 72. InflateLoadStream_80084AA8 reads the same offsets back.
        /// </summary>
        private static void InflateSaveStream(CpuContext c, IMemory m, uint position)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, position);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
        }

        /// <summary>
        /// Takes the record address from V0 as the dispatched callee left it, so S0 is replaced.
        /// Callers passing false for reloadS6 assign S6 themselves right afterwards.
        /// </summary>
        private static void InflateLoadStream_80084AA8(CpuContext c, IMemory m, bool reloadS6)
        {
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            if (reloadS6) {
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
        }

        /// <summary>
        /// Calls the routine whose address is in V0, with state saved from S4 first. RA is set to
        /// the given return address so the callee returns to the expected site, and state is
        /// reloaded afterwards since the callee may change the record.
        /// </summary>
        private static void InflateCallStreamHook(CpuContext c, IMemory m, uint returnAddress, bool reloadS6)
        {
            InflateSaveStream(c, m, c.S4);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            InflateLoadStream_80084AA8(c, m, reloadS6);
        }

        /// <summary>
        /// Keeps S3 holding S1 + 16 valid bits after a field is shifted out. Nothing happens while
        /// S1 is non-negative; otherwise S1 gains 16 and the next input word is ORed in at bit S1.
        /// For example, 3 bits left minus 5 consumed gives S1 = -2, which becomes 14, and the word
        /// lands at bits 14 to 29 for 30 valid bits. This 16-bit lookahead lets callers mask a
        /// field before refilling.
        /// </summary>
        private static void InflateRefill(CpuContext c, IMemory m, uint returnAddress, bool reloadS6 = true, InflateSpill_80084AA8 spill = InflateSpill_80084AA8.None)
        {
            if ((int)c.S1 >= 0) {
                return;
            }
            c.S1 = c.S1 + 16u;
            // With input used up, the callback at S0+4 is called with position S5 saved and the
            // chosen registers spilled. The reloaded S4 then feeds the read below.
            if (c.S4 == c.S5) {
                c.V0 = m.ReadU32(c.S0 + 4u);
                InflateSaveStream(c, m, c.S5);
                if ((spill & InflateSpill_80084AA8.V1) != 0) {
                    m.WriteU32(c.SP + 2608u, c.V1);
                }
                if ((spill & InflateSpill_80084AA8.A1) != 0) {
                    m.WriteU32(c.SP + 2612u, c.A1);
                }
                if ((spill & InflateSpill_80084AA8.A2) != 0) {
                    m.WriteU32(c.SP + 2616u, c.A2);
                }
                if ((spill & InflateSpill_80084AA8.A3) != 0) {
                    m.WriteU32(c.SP + 2620u, c.A3);
                }
                c.RA = returnAddress;
                Dispatcher.Call(c, m, c.V0);
                InflateLoadStream_80084AA8(c, m, reloadS6);
                if ((spill & InflateSpill_80084AA8.A3) != 0) {
                    c.A3 = m.ReadU32(c.SP + 2620u);
                }
                if ((spill & InflateSpill_80084AA8.A2) != 0) {
                    c.A2 = m.ReadU32(c.SP + 2616u);
                }
                if ((spill & InflateSpill_80084AA8.A1) != 0) {
                    c.A1 = m.ReadU32(c.SP + 2612u);
                }
                if ((spill & InflateSpill_80084AA8.V1) != 0) {
                    c.V1 = m.ReadU32(c.SP + 2608u);
                }
            }
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        /// <summary>
        /// Writes the given length at array index S2, V1 + 1 times, advancing S2 and the caller's
        /// pointer A1 per entry. V1 counts down until it wraps to uint.MaxValue, so V1 = 2 writes
        /// three entries and V1 = uint.MaxValue on entry writes none.
        /// </summary>
        private static void InflateRepeatLength_80084AA8(CpuContext c, IMemory m, uint length)
        {
            c.T1 = uint.MaxValue;
            c.V0 = c.S2 << 2;
            if (c.V1 == c.T1) {
                return;
            }
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            while (true) {
                m.WriteU32(c.V0, length);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                c.S2 = c.S2 + 1u;
                if (c.V1 == c.A0) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Reads 5 bits + 257 as the literal/length count (SP+2600), 5 bits + 1 as the distance
        /// count (SP+2596), and 4 bits + 4 as the number of 3-bit code-length-code lengths. From
        /// those it builds a table, decodes the combined lengths, builds the literal/length table,
        /// and leaves the distance-table arguments set for InflateCodes, which makes that call.
        /// </summary>
        private static void InflateDynamicHeader(CpuContext c, IMemory m)
        {
            c.S6 = c.S3 & 31u;
            c.S1 = c.S1 - 5u;
            c.S3 = c.S3 >> 5;
            InflateRefill(c, m, 2148027612u);
            c.S6 = c.S6 + 257u;
            m.WriteU32(c.SP + 2600u, c.S6);
            c.S6 = c.S3 & 31u;
            c.S1 = c.S1 - 5u;
            c.S3 = c.S3 >> 5;
            InflateRefill(c, m, 2148027732u);
            c.S6 = c.S6 + 1u;
            m.WriteU32(c.SP + 2596u, c.S6);
            c.S6 = c.S3 & 15u;
            c.S1 = c.S1 - 4u;
            c.S3 = c.S3 >> 4;
            InflateRefill(c, m, 2148027852u);
            c.S2 = 0u;
            // Offset 44 of the record is copied to offset 52 before each table build, here and in
            // InflateFixedTables.
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A1 = c.S6 + 4u;
            m.WriteU32(c.S0 + 52u, c.V0);
            if ((int)c.A1 > 0) {
                while (true) {
                    c.S6 = c.S3 & 7u;
                    c.S1 = c.S1 - 3u;
                    // Each 3-bit length goes to the slot named by byte S2 of the table at
                    // 2148139008 + 28856, not to index S2. V1 holds that target and A1 the count,
                    // so both are spilled around the refill.
                    c.T1 = 2148139008u;
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.T0 + c.V0;
                    InflateRefill(c, m, 2148028020u, true, InflateSpill_80084AA8.V1 | InflateSpill_80084AA8.A1);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    m.WriteU32(c.V1, c.S6);
                    if (c.V0 == 0u) {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            // The remaining slots up to 19 are zeroed through the same table; a 4-bit count of 0
            // reads 4 lengths and zeroes 15.
            c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            while (c.V0 != 0u) {
                c.T1 = 2148139008u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                c.T1 = c.T1 + 28856u;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            }
            // A0 is the record, A1 the lengths, and A2 and A3 the count 19. SP+16 onward carry the
            // fifth and later arguments under the MIPS convention: two nulls, S0+56 and S0+64
            // (read back below as table base and index width), and width 7.
            c.T1 = 2148139008u;
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = 19u;
            c.A3 = c.A2;
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 7u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, 0u);
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2148028196u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                InflateCallStreamHook(c, m, 2148028244u, true);
            }
            // SP+2592 is how many lengths to read (HLIT + HDIST), SP+2588 the index mask (1 <<
            // width) - 1 (width 7 gives 127), and SP+2580 the table base. A3, the previous length
            // for symbol 16, starts at 0.
            c.A3 = 0u;
            c.T1 = m.ReadU32(c.SP + 2600u);
            c.T0 = m.ReadU32(c.SP + 2596u);
            c.V0 = 1u;
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.V0 = c.V0 << ((int)c.V1 & 31);
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.SP + 2588u, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56u);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 2580u, c.T1);
            if ((int)c.T0 > 0) {
                c.A1 = m.ReadU32(c.SP + 2604u);
                while (true) {
                    c.T1 = m.ReadU32(c.SP + 2588u);
                    c.T0 = m.ReadU32(c.SP + 2580u);
                    // Table entries are 8 bytes: the byte at +6 is the code's bit count, which is
                    // dropped first, and the halfword at +4 is its symbol. A1, A2 and A3 hold the
                    // write pointer, entry and previous length, hence the spill.
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                    c.S1 = c.S1 - c.V1;
                    c.S3 = c.S3 >> ((int)c.V1 & 31);
                    InflateRefill(c, m, 2148028440u, true, InflateSpill_80084AA8.A1 | InflateSpill_80084AA8.A2 | InflateSpill_80084AA8.A3);
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                    if (c.V0 != 0u) {
                        // Literal code length
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4u;
                        c.S2 = c.S2 + 1u;
                    } else {
                        // Symbol 16 repeats the previous length 3 to 6 times (2 extra bits), 17
                        // writes 3 to 10 zeros (3 bits) and 18 writes 11 to 138 zeros (7 bits).
                        // For example, symbol 18 with extra bits 127 gives V1 = 137 and 138 zeros.
                        c.V0 = 16u;
                        c.S6 = c.S3 & 3u;
                        if (c.V1 == c.V0) {
                            // Repeat the previous length
                            c.S1 = c.S1 - 2u;
                            c.S3 = c.S3 >> 2;
                            InflateRefill(c, m, 2148028616u, true, InflateSpill_80084AA8.A1 | InflateSpill_80084AA8.A3);
                            c.V1 = c.S6 + 2u;
                            InflateRepeatLength_80084AA8(c, m, c.A3);
                        } else {
                            c.V0 = 17u;
                            c.S6 = c.S3 & 127u;
                            if (c.V1 == c.V0) {
                                // Short run of zero lengths
                                c.S6 = c.S3 & 7u;
                                c.S1 = c.S1 - 3u;
                                c.S3 = c.S3 >> 3;
                                InflateRefill(c, m, 2148028816u, true, InflateSpill_80084AA8.A1);
                                c.V1 = c.S6 + 2u;
                                InflateRepeatLength_80084AA8(c, m, 0u);
                            } else {
                                // Long run of zero lengths
                                c.S1 = c.S1 - 7u;
                                c.S3 = c.S3 >> 7;
                                InflateRefill(c, m, 2148028996u, true, InflateSpill_80084AA8.A1);
                                c.V1 = c.S6 + 10u;
                                InflateRepeatLength_80084AA8(c, m, 0u);
                            }
                            // After a zero run the previous length is 0, so a following 16 repeats
                            // zeros.
                            c.A3 = 0u;
                        }
                    }
                    c.T1 = m.ReadU32(c.SP + 2592u);
                    c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                InflateCallStreamHook(c, m, 2148029176u, true);
            }
            // Builds the literal/length table from the first HLIT lengths with A3 = 257, the
            // tables at 2148139008 + 28608 and + 28672, outputs at S0+56 and S0+64, and width 9.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A3 = 257u;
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
            c.RA = 2148029284u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                InflateCallStreamHook(c, m, 2148029332u, true);
            }
            // Sets up but does not make the distance-table call: A1 points past the HLIT lengths
            // (HLIT 257 puts it 1028 bytes in), A2 is HDIST, outputs are S0+60 and S0+68, width 6.
            // InflateCodes issues the call, so nothing may alter these registers or slots in
            // between.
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
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
        }

        /// <summary>
        /// Drops S1 &amp; 7 bits to reach a byte boundary (S1 = 13 drops 5, leaving 8). Then it
        /// reads a 16-bit length into SP+2592, consumes a second 16-bit field, and copies that many
        /// bytes from the bit buffer to the output.
        /// </summary>
        private static void InflateStoredBlock(CpuContext c, IMemory m)
        {
            c.V0 = c.S1 & 7u;
            c.S1 = c.S1 - c.V0;
            c.S3 = c.S3 >> ((int)c.V0 & 31);
            InflateRefill(c, m, 2148029516u, false);
            c.S6 = c.S3 & 65535u;
            c.S1 = c.S1 - 16u;
            c.S3 = c.S3 >> 16;
            InflateRefill(c, m, 2148029624u);
            m.WriteU32(c.SP + 2592u, c.S6);
            c.S6 = c.S3 & 65535u;
            c.S1 = c.S1 - 16u;
            c.S3 = c.S3 >> 16;
            InflateRefill(c, m, 2148029740u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = uint.MaxValue;
            c.T0 = c.T0 - 1u;
            m.WriteU32(c.SP + 2592u, c.T0);
            // The count is pre-decremented, so a length of 0 becomes uint.MaxValue and returns
            // with no copy; the loop also stops when it wraps to that value, kept in S2.
            if (c.T0 == c.T1) {
                return;
            }
            c.S2 = c.T1;
            while (true) {
                c.A0 = c.S0;
                // When the output cursor meets the output end, the callback at S0+28 runs with
                // state flushed and reloaded before the next byte is written.
                if (c.S7 == c.FP) {
                    c.V0 = m.ReadU32(c.S0 + 28u);
                    InflateCallStreamHook(c, m, 2148029856u, false);
                }
                c.S6 = c.S3 & 255u;
                c.S1 = c.S1 - 8u;
                c.S3 = c.S3 >> 8;
                InflateRefill(c, m, 2148029948u);
                m.WriteU8(c.S7, (byte)c.S6);
                c.T0 = m.ReadU32(c.SP + 2592u);
                c.S7 = c.S7 + 1u;
                c.T0 = c.T0 - 1u;
                m.WriteU32(c.SP + 2592u, c.T0);
                if (c.T0 == c.S2) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Fills lengths at SP+1304 with A0 (8) for symbols 0 to 143, 9 for 144 to 255, 7 for 256
        /// to 279 and 8 for 280 to 287. It then writes 30 distance lengths of 5 backward from
        /// SP+2572 to SP+2456 and builds the 288-entry literal/length table at width 7. The
        /// distance arguments are left at width 5 for InflateCodes.
        /// </summary>
        private static void InflateFixedTables(CpuContext c, IMemory m)
        {
            c.S2 = 143u;
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.V1 = c.SP + 1876u;
            m.WriteU32(c.S0 + 52u, c.V0);
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 - 1u;
                c.V1 = c.V1 - 4u;
                if ((int)c.S2 < 0) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S2 = 144u;
            c.A0 = 9u;
            c.V1 = c.SP + 1880u;
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                c.V1 = c.V1 + 4u;
                if (c.V0 == 0u) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.S2 << 2;
                c.A0 = 7u;
                c.V1 = c.SP + 1304u;
                c.V1 = c.V0 + c.V1;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    c.V1 = c.V1 + 4u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            } else {
                c.V0 = c.S2 << 2;
            }
            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
            c.V1 = c.SP + 1304u;
            if (c.V0 != 0u) {
                c.A0 = 8u;
                c.V0 = c.S2 << 2;
                c.V1 = c.V0 + c.V1;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    c.V1 = c.V1 + 4u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.V1 = 5u;
            c.S2 = 29u;
            c.V0 = c.SP + 2572u;
            while (true) {
                m.WriteU32(c.V0, c.V1);
                c.S2 = c.S2 - 1u;
                c.V0 = c.V0 - 4u;
                if ((int)c.S2 < 0) {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.S0;
            c.A1 = c.SP + 1304u;
            c.A2 = 288u;
            c.A3 = 257u;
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
            c.V0 = 7u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2148030284u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.A0 = c.S0;
            c.A1 = c.SP + 2456u;
            c.A2 = 30u;
            c.A3 = 0u;
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 5u;
            m.WriteU32(c.SP + 32u, c.V0);
        }

        /// <summary>
        /// Builds the distance table from the arguments its caller left, runs the optional hook,
        /// and flushes input, bit and output state into the record, since InflateCodeDecoder works
        /// from it. The registers are reloaded from the record afterwards.
        /// </summary>
        private static void InflateCodes(CpuContext c, IMemory m)
        {
            c.RA = 2148030356u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                InflateCallStreamHook(c, m, 2148030404u, false);
            }
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 2148030464u;
            Dispatcher.Call(c, m, InflateCodeDecoder);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
        }
    }
}
