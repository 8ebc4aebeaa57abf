/*
 * Decodes DEFLATE blocks from a halfword input stream into an output buffer. The decoder state
 * lives in registers: S3 is the bit buffer, S1 counts the valid bits beyond 16, S4 and S5 are the
 * input cursor and end, and S7 and FP are the output pointer and limit. A record at S0 holds the
 * same values plus callbacks. Before any callback runs, Store writes the registers into the
 * record. Resume then reloads them from the record the callback returns. Scratch values, including
 * the code-length array at SP+40, sit in a 2664-byte stack frame that the epilogue releases.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Reads each block header, either copies a stored block or prepares fixed or dynamic code
        /// lengths and decodes, and repeats until a block with the final flag set has been handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084B38(CpuContext c, IMemory m)
        {
            // Tops up the bit buffer by placing one halfword above the S1 bits already held, the
            // same step Refill ends with.
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2U;
            c.V0 = c.V0 << ((int)(c.S1 & 31));
            c.S3 = c.S3 | c.V0;
            // A nonzero S6 on entry sends control to 0x80084ADC instead, after an interrupt poll
            // and with S6 set to the buffer's low byte; nothing below runs then.
            if (c.S6 != 0U)
            {
                c.S6 = c.S3 & 0xFFU;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084ADCU);
                return;
            }
            c.S6 = c.S3 & 0xFFU;
            // Slot 2604 keeps the base of the length array at SP+40 so FillLengths and the dynamic
            // reader can fetch it after registers are reused.
            c.T0 = c.SP + 40U;
            m.WriteU32(c.SP + 2604U, c.T0);
            // Each field is masked out of S3 before Drop shifts it away. On a refill, Store saves
            // S6 at record offset 72 and Resume restores it, so the captured bits survive the
            // callback.
            c.S6 = c.S3 & 1U;
            while (true)
            {
                Inflate80084B38.Drop(c, m, 1U, 0x80084B98U);
                // The final flag goes to slot 2584 because S6 is reused for the two type bits that
                // follow.
                m.WriteU32(c.SP + 2584U, c.S6);
                c.S6 = c.S3 & 3U;
                Inflate80084B38.Drop(c, m, 2U, 0x80084C0CU);
                // A nonzero word at record offset 0 is a callback, invoked with the registers
                // stored and returning the record to continue with.
                c.V0 = m.ReadU32(c.S0);
                c.S2 = c.S6;
                if (c.V0 != 0U)
                {
                    Inflate80084B38.Store(c, m, c.S4, c.S7);
                    Inflate80084B38.Resume(c, m, 0x80084C70U, true);
                }
                // Type 2 reads dynamic code lengths, 0 copies a stored block, and 1 uses fixed
                // lengths. Type 3 sets up nothing and decodes nothing, so the loop goes straight
                // to the final-flag check.
                c.V0 = 2U;
                bool decode;
                if (c.S2 == c.V0)
                {
                    Inflate80084B38.ReadDynamicTables(c, m);
                    decode = true;
                }
                else
                {
                    c.V0 = 1U;
                    if (c.S2 == 0U)
                    {
                        Inflate80084B38.CopyStored(c, m);
                        decode = false;
                    }
                    else
                    {
                        // A0 = 8 is the length SetFixedTables writes to literal entries 0–143; it
                        // must be loaded before that call.
                        c.A0 = 8U;
                        decode = c.S2 == c.V0;
                        if (decode)
                        {
                            Inflate80084B38.SetFixedTables(c, m);
                        }
                    }
                }
                if (decode)
                {
                    // Both table setups return with the distance-table arguments already in A0–A3
                    // and stack slots 16–32, so this call builds that table.
                    c.RA = 0x80085794U;
                    Dispatcher.Call(c, m, 0x80083E00U);
                    Inflate80084B38.Flush(c, m, 0x800857C4U, false);
                    // The registers go into the record before 0x80084364 and come back from it
                    // afterwards, so that routine works on, and may advance, the same cursor, bit
                    // buffer and output pointer.
                    c.A0 = c.S0;
                    m.WriteU32(c.S0 + 36U, c.S7);
                    m.WriteU32(c.S0 + 40U, c.FP);
                    m.WriteU32(c.S0 + 12U, c.S4);
                    m.WriteU32(c.S0 + 16U, c.S5);
                    m.WriteU32(c.S0 + 20U, c.S3);
                    m.WriteU32(c.S0 + 24U, c.S1);
                    c.RA = 0x80085800U;
                    Dispatcher.Call(c, m, 0x80084364U);
                    c.S7 = m.ReadU32(c.S0 + 36U);
                    c.FP = m.ReadU32(c.S0 + 40U);
                    c.S4 = m.ReadU32(c.S0 + 12U);
                    c.S5 = m.ReadU32(c.S0 + 16U);
                    c.S3 = m.ReadU32(c.S0 + 20U);
                    c.S1 = m.ReadU32(c.S0 + 24U);
                }
                // The flag saved at slot 2584 ends the loop after the final block; otherwise the
                // next header is read.
                c.T1 = m.ReadU32(c.SP + 2584U);
                if (c.T1 != 0U)
                {
                    break;
                }
                c.S6 = c.S3 & 1U;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1U;
            // Restores the saved registers from the top of the frame and releases all 2664 bytes.
            c.RA = m.ReadU32(c.SP + 2660U);
            c.FP = m.ReadU32(c.SP + 2656U);
            c.S7 = m.ReadU32(c.SP + 2652U);
            c.S6 = m.ReadU32(c.SP + 2648U);
            c.S5 = m.ReadU32(c.SP + 2644U);
            c.S4 = m.ReadU32(c.SP + 2640U);
            c.S3 = m.ReadU32(c.SP + 2636U);
            c.S2 = m.ReadU32(c.SP + 2632U);
            c.S1 = m.ReadU32(c.SP + 2628U);
            c.S0 = m.ReadU32(c.SP + 2624U);
            c.SP = c.SP + 2664U;
        }

        /// <summary>
        /// Helpers sharing one register convention with the block loop. Drop and Refill keep the
        /// bit buffer fed, Store, Resume and Flush move state across callbacks, and the remaining
        /// methods produce code lengths in stack arrays.
        /// </summary>
        private static class Inflate80084B38
        {
            /// <summary>
            /// Chooses which scratch registers Refill parks in frame slots 2608–2620 across the
            /// input callback, for callers that still need them afterwards.
            /// </summary>
            [Flags]
            internal enum Spill
            {
                None = 0,
                V1 = 1,
                A1 = 2,
                A2 = 4,
                A3 = 8
            }

            /// <summary>
            /// Writes the cursor, input end, bit buffer, bit count, output pointer, output limit
            /// and S6 into the record at S0, at offsets 12, 16, 20, 24, 36, 40 and 72.
            /// </summary>
            internal static void Store(CpuContext c, IMemory m, uint cursor, uint output)
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12U, cursor);
                m.WriteU32(c.A0 + 16U, c.S5);
                m.WriteU32(c.A0 + 20U, c.S3);
                m.WriteU32(c.A0 + 24U, c.S1);
                m.WriteU32(c.A0 + 36U, output);
                m.WriteU32(c.A0 + 40U, c.FP);
                m.WriteU32(c.A0 + 72U, c.S6);
            }

            /// <summary>
            /// Calls the routine whose address is in V0. The value it returns becomes S0, and every
            /// field Store wrote is reloaded from it. With reloadS6 false, S6 stays as the call
            /// left it.
            /// </summary>
            internal static void Resume(CpuContext c, IMemory m, uint returnAddress, bool reloadS6)
            {
                c.RA = returnAddress;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12U);
                c.S5 = m.ReadU32(c.S0 + 16U);
                c.S3 = m.ReadU32(c.S0 + 20U);
                c.S1 = m.ReadU32(c.S0 + 24U);
                c.S7 = m.ReadU32(c.S0 + 36U);
                c.FP = m.ReadU32(c.S0 + 40U);
                if (reloadS6)
                {
                    c.S6 = m.ReadU32(c.S0 + 72U);
                }
            }

            /// <summary>
            /// Invokes the offset-0 callback only when it is set, wrapping it in Store and Resume;
            /// with no callback the registers are untouched.
            /// </summary>
            internal static void Flush(CpuContext c, IMemory m, uint returnAddress, bool reloadS6)
            {
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0U)
                {
                    Store(c, m, c.S4, c.S7);
                    Resume(c, m, returnAddress, reloadS6);
                }
            }

            /// <summary>
            /// When the cursor has reached the input end, the callback at record offset 4 runs
            /// first, with the cursor stored as S5, and the reloaded S4 is used for the read.
            /// </summary>
            internal static void Refill(CpuContext c, IMemory m, uint returnAddress, Spill spill, bool reloadS6)
            {
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4U);
                    Store(c, m, c.S5, c.S7);
                    if ((spill & Spill.V1) != 0)
                    {
                        // Each flagged register is parked before the callback and restored after
                        // it in reverse order, since the callback may change any register.
                        m.WriteU32(c.SP + 2608U, c.V1);
                    }
                    if ((spill & Spill.A1) != 0)
                    {
                        m.WriteU32(c.SP + 2612U, c.A1);
                    }
                    if ((spill & Spill.A2) != 0)
                    {
                        m.WriteU32(c.SP + 2616U, c.A2);
                    }
                    if ((spill & Spill.A3) != 0)
                    {
                        m.WriteU32(c.SP + 2620U, c.A3);
                    }
                    Resume(c, m, returnAddress, reloadS6);
                    if ((spill & Spill.A3) != 0)
                    {
                        c.A3 = m.ReadU32(c.SP + 2620U);
                    }
                    if ((spill & Spill.A2) != 0)
                    {
                        c.A2 = m.ReadU32(c.SP + 2616U);
                    }
                    if ((spill & Spill.A1) != 0)
                    {
                        c.A1 = m.ReadU32(c.SP + 2612U);
                    }
                    if ((spill & Spill.V1) != 0)
                    {
                        c.V1 = m.ReadU32(c.SP + 2608U);
                    }
                }
                // Places the new halfword at bit S1, directly above the bits still valid, so the
                // buffer again holds S1+16 bits.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2U;
                c.V0 = c.V0 << ((int)(c.S1 & 31));
                c.S3 = c.S3 | c.V0;
            }

            /// <summary>
            /// Discards count bits. Between calls S1 stays in 0–15, meaning S1+16 valid bits.
            /// Example: S1 = 3 (19 bits) and a drop of 5 leaves -2; adding 16 gives 14, and the
            /// refill shifts the new halfword left by 14, giving 30 bits. One refill adds exactly
            /// 16 bits, so count must not exceed the S1+16 bits held.
            /// </summary>
            internal static void Drop(CpuContext c, IMemory m, uint count, uint returnAddress, Spill spill = Spill.None, bool reloadS6 = true)
            {
                c.S1 = c.S1 - count;
                c.S3 = c.S3 >> ((int)(count & 31));
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16U;
                    Refill(c, m, returnAddress, spill, reloadS6);
                }
            }

            /// <summary>
            /// Writes value into consecutive length entries starting at index S2. V1 is the repeat
            /// count minus one, and the loop stops when it passes zero. Example: V1 = 3 writes 4
            /// entries and advances S2 by 4. A1 moves forward in step.
            /// </summary>
            internal static void FillLengths(CpuContext c, IMemory m, uint value)
            {
                c.A0 = c.T1;
                c.T0 = m.ReadU32(c.SP + 2604U);
                c.V0 = c.V0 + c.T0;
                while (true)
                {
                    m.WriteU32(c.V0, value);
                    c.V0 = c.V0 + 4U;
                    c.A1 = c.A1 + 4U;
                    c.V1 = c.V1 - 1U;
                    if (c.V1 == c.A0)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 1U;
                    Irq.Poll(c, m);
                }
                c.S2 = c.S2 + 1U;
            }

            /// <summary>
            /// Handles a stored block. The bit reader is aligned to a halfword boundary, a 16-bit
            /// length is read, a second 16-bit field is consumed, and then that many bytes are
            /// copied from the bit buffer to the output.
            /// </summary>
            internal static void CopyStored(CpuContext c, IMemory m)
            {
                // Drops the S1 & 7 bits left over past a byte boundary, so the fields that follow
                // start aligned.
                c.V0 = c.S1 & 7U;
                Drop(c, m, c.V0, 0x8008544CU, Spill.None, false);
                c.S6 = c.S3 & 65535U;
                Drop(c, m, 16U, 0x800854B8U);
                m.WriteU32(c.SP + 2592U, c.S6);
                c.S6 = c.S3 & 65535U;
                Drop(c, m, 16U, 0x8008552CU);
                c.T0 = m.ReadU32(c.SP + 2592U);
                c.T1 = uint.MaxValue;
                // Slot 2592 holds bytes remaining minus one, with all-ones as the end marker. A
                // length of 0 returns at once; a length of 3 copies at counts 2, 1 and 0.
                c.T0 = c.T0 - 1U;
                m.WriteU32(c.SP + 2592U, c.T0);
                if (c.T0 == c.T1)
                {
                    return;
                }
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    // When the output pointer meets the limit, the callback at record offset 28
                    // runs with the output pointer stored as FP. The output pointer and limit are
                    // then reloaded from the record it returns.
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28U);
                        Store(c, m, c.S4, c.FP);
                        Resume(c, m, 0x800855A0U, false);
                    }
                    // Bytes come out of the bit buffer eight bits at a time, because the aligned
                    // buffer already holds stream bytes ahead of the cursor.
                    c.S6 = c.S3 & 255U;
                    Drop(c, m, 8U, 0x800855FCU);
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592U);
                    c.S7 = c.S7 + 1U;
                    c.T0 = c.T0 - 1U;
                    if (c.T0 == c.S2)
                    {
                        break;
                    }
                    m.WriteU32(c.SP + 2592U, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592U, c.T0);
            }

            /// <summary>
            /// Fills the literal/length array at SP+1304 with the fixed lengths and calls
            /// 0x80083E00 to build that table. It then fills 30 distance lengths of 5 at SP+2456
            /// and leaves the arguments for building that table.
            /// </summary>
            internal static void SetFixedTables(CpuContext c, IMemory m)
            {
                // Walks down from entry 143 (SP+1876 = SP+1304 + 143*4) to entry 0, writing the
                // caller's A0 = 8 into 144 entries.
                c.S2 = 143U;
                c.V0 = m.ReadU32(c.S0 + 44U);
                c.V1 = c.SP + 1876U;
                m.WriteU32(c.S0 + 52U, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1U;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 - 4U;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4U;
                // Entries 144–255 get 9, starting at SP+1880.
                c.S2 = 144U;
                c.A0 = 9U;
                c.V1 = c.SP + 1880U;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1U;
                    c.V0 = (int)c.S2 < 256 ? 1U : 0U;
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4U;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4U;
                // S2 is 256 here, so entries 256–279 get 7; their address is recomputed from S2*4.
                c.V0 = (int)c.S2 < 280 ? 1U : 0U;
                bool pending = c.V0 != 0U;
                c.V0 = c.S2 << 2;
                if (pending)
                {
                    c.A0 = 7U;
                    c.V1 = c.SP + 1304U;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1U;
                        c.V0 = (int)c.S2 < 280 ? 1U : 0U;
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4U;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4U;
                }
                // Entries 280–287 get 8, completing all 288 literal/length lengths.
                c.V0 = (int)c.S2 < 288 ? 1U : 0U;
                pending = c.V0 != 0U;
                c.V1 = c.SP + 1304U;
                if (pending)
                {
                    c.A0 = 8U;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1U;
                        c.V0 = (int)c.S2 < 288 ? 1U : 0U;
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4U;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4U;
                }
                // The 30 distance lengths are written downward from SP+2572 (index 29) to SP+2456.
                c.V1 = 5U;
                c.S2 = 29U;
                c.V0 = c.SP + 2572U;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1U;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V0 = c.V0 - 4U;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4U;
                // Builds the literal/length table from 288 lengths, with 257 as the fourth
                // argument, two fixed table addresses, result slots at record offsets 56 and 64,
                // and 7.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304U;
                c.A2 = 288U;
                c.A3 = 257U;
                m.WriteU32(c.SP + 16U, 0x800A6FC0U);
                m.WriteU32(c.SP + 20U, 0x800A7000U);
                m.WriteU32(c.SP + 24U, c.S0 + 56U);
                m.WriteU32(c.SP + 28U, c.S0 + 64U);
                c.V0 = 7U;
                m.WriteU32(c.SP + 32U, c.V0);
                c.RA = 0x8008574CU;
                Dispatcher.Call(c, m, 0x80083E00U);
                // These arguments are left for the block loop's call at 0x80083E00. It uses the
                // distance lengths, 30 codes, zero in A3, result slots at offsets 60 and 68, and
                // 5.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456U;
                c.A2 = 30U;
                c.A3 = 0U;
                m.WriteU32(c.SP + 16U, 0x800A7040U);
                m.WriteU32(c.SP + 20U, 0x800A707CU);
                m.WriteU32(c.SP + 24U, c.S0 + 60U);
                m.WriteU32(c.SP + 28U, c.S0 + 68U);
                c.V0 = 5U;
                m.WriteU32(c.SP + 32U, c.V0);
            }

            /// <summary>
            /// Reads the dynamic header, builds a decoder for the code-length alphabet, and decodes
            /// the literal and distance lengths into the contiguous array at SP+40. It builds the
            /// literal table and leaves the distance-table arguments for the caller.
            /// </summary>
            internal static void ReadDynamicTables(CpuContext c, IMemory m)
            {
                // 5 bits plus 257 give the literal/length count in slot 2600; for example, 29
                // gives 286.
                c.S6 = c.S3 & 31U;
                Drop(c, m, 5U, 0x80084CDCU);
                c.S6 = c.S6 + 257U;
                m.WriteU32(c.SP + 2600U, c.S6);
                c.S6 = c.S3 & 31U;
                Drop(c, m, 5U, 0x80084D54U);
                // 5 bits plus 1 give the distance count, stored in slot 2596.
                c.S6 = c.S6 + 1U;
                m.WriteU32(c.SP + 2596U, c.S6);
                c.S6 = c.S3 & 15U;
                Drop(c, m, 4U, 0x80084DCCU);
                c.S2 = 0U;
                c.V0 = m.ReadU32(c.S0 + 44U);
                // 4 bits plus 4 give 4–19 code-length codes to read.
                c.A1 = c.S6 + 4U;
                // The word at record offset 44 is copied to offset 52 before each group of table
                // builds.
                m.WriteU32(c.S0 + 52U, c.V0);
                if ((int)c.A1 > 0)
                {
                    while (true)
                    {
                        // Each 3-bit length goes to the entry indexed by the byte table at
                        // 0x800A70B8. V1 and A1 are spilled because a refill callback may change
                        // them. The store for each entry happens after the loop test, so the last
                        // one is written after the break.
                        c.S6 = c.S3 & 7U;
                        c.T1 = 0x800A0000U;
                        c.T1 = c.T1 + 28856U;
                        c.V0 = c.S2 + c.T1;
                        c.V0 = (uint)m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604U);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.T0 + c.V0;
                        Drop(c, m, 3U, 0x80084E74U, Spill.V1 | Spill.A1);
                        c.S2 = c.S2 + 1U;
                        c.V0 = (int)c.S2 < (int)c.A1 ? 1U : 0U;
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }
                // The rest of the 19 entries, taken in the same table order, are set to zero.
                c.V0 = (int)c.S2 < 19 ? 1U : 0U;
                while (c.V0 != 0U)
                {
                    c.T1 = 0x800A0000U;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 28856U;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 1U;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604U);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.T0 + c.V0;
                    m.WriteU32(c.V0, 0U);
                    c.V0 = (int)c.S2 < 19 ? 1U : 0U;
                }
                // Builds the code-length decoder from 19 lengths, with zero for both table-address
                // arguments, results at offsets 56 and 64, and 7.
                c.T1 = 0x800A0000U;
                c.A0 = c.S0;
                c.A1 = c.SP + 40U;
                c.A2 = 19U;
                c.A3 = c.A2;
                m.WriteU32(c.SP + 24U, c.S0 + 56U);
                m.WriteU32(c.SP + 28U, c.S0 + 64U);
                c.V0 = 7U;
                m.WriteU32(c.SP + 16U, 0U);
                m.WriteU32(c.SP + 20U, 0U);
                m.WriteU32(c.SP + 32U, c.V0);
                c.RA = 0x80084F24U;
                Dispatcher.Call(c, m, 0x80083E00U);
                Flush(c, m, 0x80084F54U, true);
                c.A3 = 0U;
                // Slot 2592 gets the total length count, HLIT+HDIST. Slot 2588 gets a lookup mask
                // from the bit width at offset 64; for example, 7 gives 127. Slot 2580 gets the
                // table pointer.
                c.T1 = m.ReadU32(c.SP + 2600U);
                c.T0 = m.ReadU32(c.SP + 2596U);
                c.V0 = 1U;
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592U, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64U);
                c.T0 = m.ReadU32(c.SP + 2592U);
                c.V0 = c.V0 << ((int)(c.V1 & 31));
                c.V0 = c.V0 - 1U;
                m.WriteU32(c.SP + 2588U, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56U);
                c.S2 = c.A3;
                m.WriteU32(c.SP + 2580U, c.T1);
                // One pass fills literal and distance lengths together, because they are stored
                // back to back from SP+40.
                if ((int)c.T0 > 0)
                {
                    c.A1 = m.ReadU32(c.SP + 2604U);
                    ReadCodeLengths(c, m);
                }
                // Builds the literal/length table from the first HLIT lengths with 257 and 9.
                Flush(c, m, 0x800852F8U, true);
                c.A0 = c.S0;
                c.A1 = c.SP + 40U;
                c.A2 = m.ReadU32(c.SP + 2600U);
                c.V0 = m.ReadU32(c.S0 + 44U);
                c.A3 = 257U;
                m.WriteU32(c.S0 + 52U, c.V0);
                m.WriteU32(c.SP + 16U, 0x800A6FC0U);
                m.WriteU32(c.SP + 20U, 0x800A7000U);
                m.WriteU32(c.SP + 24U, c.S0 + 56U);
                m.WriteU32(c.SP + 28U, c.S0 + 64U);
                c.V0 = 9U;
                m.WriteU32(c.SP + 32U, c.V0);
                c.RA = 0x80085364U;
                Dispatcher.Call(c, m, 0x80083E00U);
                Flush(c, m, 0x80085394U, true);
                c.A0 = c.S0;
                c.A3 = 0U;
                m.WriteU32(c.SP + 16U, 0x800A7040U);
                c.T0 = m.ReadU32(c.SP + 2600U);
                c.T1 = m.ReadU32(c.SP + 2604U);
                c.A2 = m.ReadU32(c.SP + 2596U);
                m.WriteU32(c.SP + 20U, 0x800A707CU);
                m.WriteU32(c.SP + 24U, c.S0 + 60U);
                m.WriteU32(c.SP + 28U, c.S0 + 68U);
                c.V0 = 6U;
                m.WriteU32(c.SP + 32U, c.V0);
                // The distance lengths start HLIT entries past the base; A2 is the HDIST count and
                // 6 the last argument.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }

            /// <summary>
            /// Decodes code-length symbols until S2 reaches the total in slot 2592. Each lookup
            /// indexes 8-byte entries with the masked buffer bits; the byte at +6 is the bit count
            /// to drop and the halfword at +4 is the symbol.
            /// </summary>
            private static void ReadCodeLengths(CpuContext c, IMemory m)
            {
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 2588U);
                    c.T0 = m.ReadU32(c.SP + 2580U);
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.A2 + 6U);
                    // A2 is spilled because the symbol is read from the entry only after Drop, and
                    // a refill callback could change the register.
                    Drop(c, m, c.V1, 0x80085018U, Spill.A1 | Spill.A2 | Spill.A3);
                    c.V1 = (uint)m.ReadU16(c.A2 + 4U);
                    c.V0 = (int)c.V1 < 16 ? 1U : 0U;
                    // Symbols 0–15 are lengths stored directly; A3 keeps the last one for symbol
                    // 16.
                    if (c.V0 != 0U)
                    {
                        c.V0 = 16U;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4U;
                        c.S2 = c.S2 + 1U;
                    }
                    else
                    {
                        c.V0 = 16U;
                        c.S6 = c.S3 & 3U;
                        // Symbol 16 repeats A3: 2 extra bits plus 2 give 3–6 copies through
                        // FillLengths.
                        if (c.V1 == c.V0)
                        {
                            Drop(c, m, 2U, 0x800850C8U, Spill.A1 | Spill.A3);
                            c.V1 = c.S6 + 2U;
                            c.T1 = uint.MaxValue;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                FillLengths(c, m, c.A3);
                            }
                        }
                        else
                        {
                            c.V0 = 17U;
                            c.S6 = c.S3 & 127U;
                            // Symbol 17 writes 3–10 zeros from 3 bits; any other symbol writes
                            // 11–138 zeros from 7 bits. A3 becomes 0, so a later 16 repeats zero.
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 7U;
                                Drop(c, m, 3U, 0x80085190U, Spill.A1);
                                c.V1 = c.S6 + 2U;
                            }
                            else
                            {
                                Drop(c, m, 7U, 0x80085244U, Spill.A1);
                                c.V1 = c.S6 + 10U;
                            }
                            c.T1 = uint.MaxValue;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                FillLengths(c, m, 0U);
                            }
                            c.A3 = 0U;
                        }
                    }
                    c.T1 = m.ReadU32(c.SP + 2592U);
                    c.V0 = (int)c.S2 < (int)c.T1 ? 1U : 0U;
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
        }
    }
}
