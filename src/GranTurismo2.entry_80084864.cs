/*
 * Inflates a gzip member in memory, driven by a state block whose pointer arrives in V0.
 * entry_80084864 loads the stream registers and skips the header. It then loops over deflate
 * blocks, sending each to a stored-copy, fixed-table or dynamic-table path. All bit input goes
 * through InflateDropBits and InflateFetchHalf, which keep S3/S1 and refill from the input
 * callback at state offset 4 when S4 reaches S5. Around every callback or dispatched routine,
 * InflateSaveStream writes the stream registers to the state block and InflateLoadStream reads
 * them back, so the callee can see and change them. Table preparation leaves the distance-table
 * builder arguments in place for InflateDecodeBlock to consume.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.IO;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Dispatch target for every Huffman table build; its register arguments are A0..A3 and its
        /// stack arguments come from InflateSetTableArgs.
        /// </summary>
        private const uint InflateTableBuilder = 2148023808u;
        private const uint InflateCodeDecoder = 2148025188u;
        /// <summary>
        /// Base of the static tables read here: a byte table at offset 28856, and the pairs at
        /// 28608/28672 and 28736/28796 passed as base and extra tables.
        /// </summary>
        private const uint InflateStaticTables = 2148139008u;

        // Registers that must survive an input refill call.
        [Flags]
        private enum InflateSpill
        {
            None = 0,
            /// <summary>
            /// Each flag maps to one spill slot: V1 at SP+2608, A1 at 2612, A2 at 2616 and A3 at
            /// 2620.
            /// </summary>
            V1 = 1,
            A1 = 2,
            A2 = 4,
            A3 = 8
        }

        // Skips a gzip member header, then inflates deflate blocks until the final block.
        // Stream state: S0 state block, S4/S5 input position/end, S3 bit buffer, S1 bit count,
        // S7/FP output position/end, S6 last value read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084864(CpuContext c, IMemory m)
        {
            // V0 must hold the state block pointer on entry; it becomes S0, the stream registers
            // are loaded from it, and one halfword primes the bit buffer.
            InflateLoadStream(c, m, false);
            InflateFetchHalf(c, m);

            // Magic bytes, method and flags; the flags byte is kept.
            c.S6 = c.S3 & 255u;
            InflateDropBits(c, m, 8u, 2148026576u, false);
            c.S6 = c.S3 & 255u;
            InflateDropBits(c, m, 8u, 2148026684u, false);
            c.S6 = c.S3 & 255u;
            InflateDropBits(c, m, 8u, 2148026792u, false);
            c.S6 = c.S3 & 255u;
            // Only this drop reloads S6 after a refill, because S6 must still hold the flags byte
            // when it is stored below.
            InflateDropBits(c, m, 8u, 2148026900u, true);
            m.WriteU32(c.SP + 2576u, c.S6);

            // Modification time, extra flags and operating system.
            c.S2 = 5u;
            c.S6 = c.S3 & 255u;
            while (true)
            {
                InflateDropBits(c, m, 8u, 2148027020u, false);
                c.S2 = c.S2 - 1u;
                c.T0 = uint.MaxValue;
                if (c.S2 == c.T0)
                {
                    break;
                }
                c.S6 = c.S3 & 255u;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 255u;

            // Zero-terminated original file name.
            c.T1 = m.ReadU32(c.SP + 2576u);
            // Bit 3 of the saved flags byte selects the name field.
            c.V0 = c.T1 & 8u;
            if (c.V0 != 0u)
            {
                while (true)
                {
                    // S6 holds the byte being dropped, so the loop stops after consuming the
                    // terminating zero, not before it.
                    InflateDropBits(c, m, 8u, 2148027160u, true);
                    if (c.S6 == 0u)
                    {
                        break;
                    }
                    c.S6 = c.S3 & 255u;
                    Irq.Poll(c, m);
                }
                c.S6 = c.S3 & 255u;
            }

            // SP+2604 holds the base of the code length array at SP+40, used by dynamic blocks and
            // by InflateRepeatLength.
            c.T0 = c.SP + 40u;
            m.WriteU32(c.SP + 2604u, c.T0);
            c.S6 = c.S3 & 1u;
            while (true)
            {
                // The final-block bit is kept at SP+2584, because S6 is reused before it is tested
                // after the block is decoded.
                InflateDropBits(c, m, 1u, 2148027288u, true);
                m.WriteU32(c.SP + 2584u, c.S6);
                c.S6 = c.S3 & 3u;
                InflateDropBits(c, m, 2u, 2148027404u, true);
                // Block type: 2 goes to dynamic tables, 0 to the stored copy and 1 to fixed
                // tables; 3 decodes nothing and falls through to the final-bit test.
                c.S2 = c.S6;
                InflateCheckCallback(c, m, 2148027504u, true);

                c.V0 = 2u;
                bool huffman = true;
                if (c.S2 == c.V0)
                {
                    InflateReadDynamicTables(c, m);
                }
                else
                {
                    c.V0 = 1u;
                    if (c.S2 == 0u)
                    {
                        InflateCopyStoredBlock(c, m);
                        huffman = false;
                    }
                    else
                    {
                        // A0 = 8 is the length InflatePrepareFixedTables writes for the first 144
                        // literal slots.
                        c.A0 = 8u;
                        if (c.S2 == c.V0)
                        {
                            InflatePrepareFixedTables(c, m);
                        }
                        else
                        {
                            huffman = false;
                        }
                    }
                }
                if (huffman)
                {
                    InflateDecodeBlock(c, m);
                }

                c.T1 = m.ReadU32(c.SP + 2584u);
                if (c.T1 != 0u)
                {
                    break;
                }
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1u;

            // Restores saved registers from the top of the 2664-byte frame and releases it.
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

        // Reads the code length header of a dynamic block, builds the literal table
        // and leaves the distance table arguments in place.
        private static void InflateReadDynamicTables(CpuContext c, IMemory m)
        {
            // HLIT is 5 bits plus 257, giving 257..288 literal/length codes, kept at SP+2600;
            // HDIST is 5 bits plus 1, kept at SP+2596.
            c.S6 = c.S3 & 31u;
            InflateDropBits(c, m, 5u, 2148027612u, true);
            c.S6 = c.S6 + 257u;
            m.WriteU32(c.SP + 2600u, c.S6);
            c.S6 = c.S3 & 31u;
            InflateDropBits(c, m, 5u, 2148027732u, true);
            c.S6 = c.S6 + 1u;
            m.WriteU32(c.SP + 2596u, c.S6);
            c.S6 = c.S3 & 15u;
            InflateDropBits(c, m, 4u, 2148027852u, true);

            c.S2 = 0u;
            c.V0 = m.ReadU32(c.S0 + 44u);
            // A1 = HCLEN + 4, so 4..19 code length code lengths follow, 3 bits each.
            c.A1 = c.S6 + 4u;
            // Field 44 of the state block is copied to field 52 before each table build.
            m.WriteU32(c.S0 + 52u, c.V0);
            if ((int)c.A1 > 0)
            {
                while (true)
                {
                    c.S6 = c.S3 & 7u;
                    c.T1 = InflateStaticTables + 28856u;
                    // The byte table at offset 28856 gives the array slot for the S2-th length, so
                    // lengths land out of order; V1 holds that slot's address.
                    c.V0 = (uint)m.ReadU8(c.S2 + c.T1) << 2;
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V1 = c.T0 + c.V0;
                    // V1 and A1 are spilled because the refill callback can clobber them, and the
                    // store through V1 comes after the drop.
                    InflateDropBits(c, m, 3u, 2148028020u, true, InflateSpill.V1 | InflateSpill.A1);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    m.WriteU32(c.V1, c.S6);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }

            // Code lengths that were not sent are zero.
            c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            while (c.V0 != 0u)
            {
                c.T1 = InflateStaticTables;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 28856u;
                c.V0 = (uint)m.ReadU8(c.S2 + c.T1) << 2;
                c.S2 = c.S2 + 1u;
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
            }
            c.T1 = InflateStaticTables;

            // Code length table: 19 lengths, all 19 simple values, no base or extra tables and 7
            // lookup bits, built into state fields 56 and 64.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = 19u;
            c.A3 = c.A2;
            InflateSetTableArgs(c, m, 0u, 0u, 56u, 64u, 7u);
            c.RA = 2148028196u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            InflateCheckCallback(c, m, 2148028244u, true);

            c.A3 = 0u;
            c.T1 = m.ReadU32(c.SP + 2600u);
            c.T0 = m.ReadU32(c.SP + 2596u);
            // SP+2592 holds HLIT + HDIST, the number of lengths to decode; e.g., 260 + 20 = 280.
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            // Mask of the table's lookup bits from field 64; with 7 bits it is 127.
            c.V0 = (1u << ((int)c.V1 & 31)) - 1u;
            m.WriteU32(c.SP + 2588u, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56u);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 2580u, c.T1);
            if ((int)c.T0 > 0)
            {
                c.A1 = m.ReadU32(c.SP + 2604u);
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588u);
                    c.T0 = m.ReadU32(c.SP + 2580u);
                    // Each table entry is 8 bytes: byte 6 is the code's bit length to drop and
                    // halfword 4 is the decoded symbol.
                    c.V0 = (c.S3 & c.T1) << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                    InflateDropBits(c, m, c.V1, 2148028440u, true, InflateSpill.A1 | InflateSpill.A2 | InflateSpill.A3);
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                    bool literal = c.V0 != 0u;
                    c.V0 = 16u;
                    if (literal)
                    {
                        // A3 remembers the last length so symbol 16 can repeat it; A1 and S2 both
                        // track the next slot.
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4u;
                        c.S2 = c.S2 + 1u;
                    }
                    else if (c.V1 == c.V0)
                    {
                        // Repeat the previous length 3 to 6 times.
                        c.S6 = c.S3 & 3u;
                        InflateDropBits(c, m, 2u, 2148028616u, true, InflateSpill.A1 | InflateSpill.A3);
                        // Two bits plus 2, then InflateRepeatLength writes V1 + 1 copies: bits 0
                        // give 3 copies, bits 3 give 6.
                        c.V1 = c.S6 + 2u;
                        InflateRepeatLength(c, m, c.A3);
                    }
                    else
                    {
                        // Repeat a zero length 3 to 10 or 11 to 138 times.
                        c.V0 = 17u;
                        // This 7-bit mask serves symbol 18; symbol 17 replaces it with a 3-bit
                        // one.
                        c.S6 = c.S3 & 127u;
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 7u;
                            InflateDropBits(c, m, 3u, 2148028816u, true, InflateSpill.A1);
                            c.V1 = c.S6 + 2u;
                        }
                        else
                        {
                            InflateDropBits(c, m, 7u, 2148028996u, true, InflateSpill.A1);
                            // 7 bits plus 10 gives 11..138 zeros after the +1 in
                            // InflateRepeatLength; e.g., bits 0 give 11.
                            c.V1 = c.S6 + 10u;
                        }
                        InflateRepeatLength(c, m, 0u);
                        // After a zero run, a following symbol 16 repeats zero.
                        c.A3 = 0u;
                    }
                    c.T1 = m.ReadU32(c.SP + 2592u);
                    c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            InflateCheckCallback(c, m, 2148029176u, true);

            // Literal/length table: HLIT lengths from SP+40, the first 257 symbols simple, base
            // and extra tables from the static block, and 9 lookup bits.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            c.A3 = 257u;
            m.WriteU32(c.S0 + 52u, m.ReadU32(c.S0 + 44u));
            InflateSetTableArgs(c, m, InflateStaticTables + 28608u, InflateStaticTables + 28672u, 56u, 64u, 9u);
            c.RA = 2148029284u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            InflateCheckCallback(c, m, 2148029332u, true);

            c.A0 = c.S0;
            c.A3 = 0u;
            c.T0 = m.ReadU32(c.SP + 2600u);
            c.T1 = m.ReadU32(c.SP + 2604u);
            c.A2 = m.ReadU32(c.SP + 2596u);
            InflateSetTableArgs(c, m, InflateStaticTables + 28736u, InflateStaticTables + 28796u, 60u, 68u, 6u);
            // Distance lengths start right after the HLIT literal lengths; e.g., HLIT 260 puts
            // them at SP+40+1040. The builder call for them is made in InflateDecodeBlock.
            c.A1 = c.T1 + (c.T0 << 2);
        }

        // Writes V1 + 1 copies of a code length, advancing S2 and A1.
        private static void InflateRepeatLength(CpuContext c, IMemory m, uint length)
        {
            // V1 = -1 would mean nothing to write; both callers here pass at least 2.
            c.T1 = uint.MaxValue;
            c.V0 = c.S2 << 2;
            if (c.V1 == c.T1)
            {
                return;
            }
            // Writes start at slot S2 of the array at SP+2604 and end when V1 wraps to -1. So V1 =
            // 2 writes three copies and raises S2 by three: two in the loop and one after it. A1
            // advances in step so the literal path keeps writing at the right slot.
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            while (true)
            {
                m.WriteU32(c.V0, length);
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

        // Builds the fixed literal table and leaves the fixed distance table arguments in place.
        private static void InflatePrepareFixedTables(CpuContext c, IMemory m)
        {
            // Fills slots 143 down to 0 of the array at SP+1304 (1876 - 143*4 = 1304) with A0,
            // which the caller sets to 8.
            c.S2 = 143u;
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.V1 = c.SP + 1876u;
            m.WriteU32(c.S0 + 52u, c.V0);
            while (true)
            {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 - 1u;
                if ((int)c.S2 < 0)
                {
                    break;
                }
                c.V1 = c.V1 - 4u;
                Irq.Poll(c, m);
            }

            // Slots 144..255 get 9, 256..279 get 7 and 280..287 get 8; each call starts where the
            // previous one left S2, so the order matters.
            c.S2 = 144u;
            InflateFillFixedLengths(c, m, 9u, 256);
            InflateFillFixedLengths(c, m, 7u, 280);
            InflateFillFixedLengths(c, m, 8u, 288);

            // Writes 30 distance lengths of 5, from SP+2572 down to SP+2456 (2572 - 29*4).
            c.V1 = 5u;
            c.S2 = 29u;
            c.V0 = c.SP + 2572u;
            while (true)
            {
                m.WriteU32(c.V0, c.V1);
                c.S2 = c.S2 - 1u;
                if ((int)c.S2 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 4u;
                Irq.Poll(c, m);
            }

            // Fixed literal table: 288 lengths, 257 simple values and 7 lookup bits.
            c.A0 = c.S0;
            c.A1 = c.SP + 1304u;
            c.A2 = 288u;
            c.A3 = 257u;
            InflateSetTableArgs(c, m, InflateStaticTables + 28608u, InflateStaticTables + 28672u, 56u, 64u, 7u);
            c.RA = 2148030284u;
            Dispatcher.Call(c, m, InflateTableBuilder);

            // Distance arguments: 30 lengths at SP+2456, 5 lookup bits, table into fields 60 and
            // 68; built later by InflateDecodeBlock.
            c.A0 = c.S0;
            c.A1 = c.SP + 2456u;
            c.A2 = 30u;
            c.A3 = 0u;
            InflateSetTableArgs(c, m, InflateStaticTables + 28736u, InflateStaticTables + 28796u, 60u, 68u, 5u);
        }

        // Sets fixed literal lengths from index S2 up to the given end.
        private static void InflateFillFixedLengths(CpuContext c, IMemory m, uint length, int end)
        {
            // The store comes before the test, so at least one slot is written; S2 ends equal to
            // end.
            c.A0 = length;
            c.V0 = c.S2 << 2;
            c.V1 = c.V0 + c.SP + 1304u;
            while (true)
            {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < end ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 4u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
        }

        // Builds the distance table, then decodes the block's codes.
        private static void InflateDecodeBlock(CpuContext c, IMemory m)
        {
            // Uses the distance-table arguments left by the preparation step of the current block.
            c.RA = 2148030356u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            InflateCheckCallback(c, m, 2148030404u, false);

            c.A0 = c.S0;
            // The decoder reads and updates the stream through the state block, so the registers
            // are stored before the call and reloaded after it; S6 is not part of this exchange.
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

        // Copies an uncompressed block byte by byte, flushing output when it is full.
        private static void InflateCopyStoredBlock(CpuContext c, IMemory m)
        {
            // DropBits and FetchHalf keep S1 + 16 bits buffered in S3, with S1 in 0..15 after each
            // drop. Dropping S1 & 7 leaves a multiple of 8, which aligns to a byte; e.g., S1 = 11
            // drops 3.
            c.V0 = c.S1 & 7u;
            InflateDropBits(c, m, c.V0, 2148029516u, false);
            // LEN is kept at SP+2592; the next 16 bits are consumed as the second length field.
            c.S6 = c.S3 & 65535u;
            InflateDropBits(c, m, 16u, 2148029624u, true);
            m.WriteU32(c.SP + 2592u, c.S6);
            c.S6 = c.S3 & 65535u;
            InflateDropBits(c, m, 16u, 2148029740u, true);

            // The count is decremented before each byte and the loop ends on the wrap to
            // 0xFFFFFFFF, so LEN 0 copies nothing and LEN 3 copies three bytes.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = uint.MaxValue;
            c.T0 = c.T0 - 1u;
            m.WriteU32(c.SP + 2592u, c.T0);
            if (c.T0 == c.T1)
            {
                return;
            }
            c.S2 = c.T1;
            while (true)
            {
                c.A0 = c.S0;
                // When the output position reaches its end, the flush callback at field 28 gets
                // the state block in A0, and S7/FP are reloaded from what it leaves there.
                if (c.S7 == c.FP)
                {
                    c.V0 = m.ReadU32(c.S0 + 28u);
                    InflateSaveStream(c, m);
                    c.RA = 2148029856u;
                    Dispatcher.Call(c, m, c.V0);
                    InflateLoadStream(c, m, false);
                }
                c.S6 = c.S3 & 255u;
                InflateDropBits(c, m, 8u, 2148029948u, true);
                m.WriteU8(c.S7, (byte)c.S6);
                c.T0 = m.ReadU32(c.SP + 2592u);
                c.S7 = c.S7 + 1u;
                c.T0 = c.T0 - 1u;
                m.WriteU32(c.SP + 2592u, c.T0);
                if (c.T0 == c.S2)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }

        // Stack arguments for the Huffman table builder.
        private static void InflateSetTableArgs(CpuContext c, IMemory m, uint baseValues, uint extraBits, uint tableOffset, uint bitsOffset, uint lookupBits)
        {
            // Fills the five stack arguments at SP+16..32; the caller sets register arguments
            // A0..A3. V0 is overwritten.
            m.WriteU32(c.SP + 16u, baseValues);
            m.WriteU32(c.SP + 20u, extraBits);
            m.WriteU32(c.SP + 24u, c.S0 + tableOffset);
            m.WriteU32(c.SP + 28u, c.S0 + bitsOffset);
            c.V0 = lookupBits;
            m.WriteU32(c.SP + 32u, c.V0);
        }

        // Consumes bits from the buffer and refills it with a halfword when it runs low,
        // calling the input callback when the input is exhausted.
        private static void InflateDropBits(CpuContext c, IMemory m, uint count, uint returnAddress, bool reloadValue, InflateSpill spill = InflateSpill.None)
        {
            // Shifts out count bits; a count of 0 is harmless. While S1 stays non-negative no
            // refill is needed.
            c.S1 = c.S1 - count;
            c.S3 = c.S3 >> ((int)count & 31);
            if ((int)c.S1 >= 0)
            {
                return;
            }
            // After underflow, S1 + 16 is the bit position where the next halfword goes; e.g., S1
            // = 3 with count 5 gives -2, then 14.
            c.S1 = c.S1 + 16u;
            if (c.S4 == c.S5)
            {
                // At input end, the callback at field 4 gets the state block in A0 and must return
                // it in V0, since InflateLoadStream takes S0 from V0; S4/S5 are then reloaded with
                // the new input.
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                InflateSaveStream(c, m);
                if ((spill & InflateSpill.V1) != 0)
                {
                    m.WriteU32(c.SP + 2608u, c.V1);
                }
                if ((spill & InflateSpill.A1) != 0)
                {
                    m.WriteU32(c.SP + 2612u, c.A1);
                }
                if ((spill & InflateSpill.A2) != 0)
                {
                    m.WriteU32(c.SP + 2616u, c.A2);
                }
                if ((spill & InflateSpill.A3) != 0)
                {
                    m.WriteU32(c.SP + 2620u, c.A3);
                }
                c.RA = returnAddress;
                Dispatcher.Call(c, m, c.V0);
                InflateLoadStream(c, m, reloadValue);
                // Spilled registers come back in reverse order after the reload.
                if ((spill & InflateSpill.A3) != 0)
                {
                    c.A3 = m.ReadU32(c.SP + 2620u);
                }
                if ((spill & InflateSpill.A2) != 0)
                {
                    c.A2 = m.ReadU32(c.SP + 2616u);
                }
                if ((spill & InflateSpill.A1) != 0)
                {
                    c.A1 = m.ReadU32(c.SP + 2612u);
                }
                if ((spill & InflateSpill.V1) != 0)
                {
                    c.V1 = m.ReadU32(c.SP + 2608u);
                }
            }
            InflateFetchHalf(c, m);
        }

        /// <summary>
        /// Reads a halfword at S4, advances S4 by 2 and ORs it into S3 above the S1 bits already
        /// held; the S5 bound is checked only in InflateDropBits.
        /// </summary>
        private static void InflateFetchHalf(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        // Calls the progress callback at the start of the state block, if one is set.
        private static void InflateCheckCallback(CpuContext c, IMemory m, uint returnAddress, bool reloadValue)
        {
            // The callback address is the first word of the state block, and zero means none. Like
            // the refill path, it must return the state block in V0.
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 == 0u)
            {
                return;
            }
            InflateSaveStream(c, m);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            InflateLoadStream(c, m, reloadValue);
        }

        /// <summary>
        /// Uses A0, not S0, as the state block pointer, so callers set A0 first. Field 72 keeps S6
        /// for callers that reload it.
        /// </summary>
        private static void InflateSaveStream(CpuContext c, IMemory m)
        {
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
        }

        /// <summary>
        /// S0 is taken from V0, so V0 must hold the state block pointer. S6 is restored only when
        /// reloadValue is set; otherwise the caller recomputes it.
        /// </summary>
        private static void InflateLoadStream(CpuContext c, IMemory m, bool reloadValue)
        {
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            if (reloadValue)
            {
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
        }
    }
}
