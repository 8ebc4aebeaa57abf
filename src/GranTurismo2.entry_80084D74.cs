/*
 * Reads a compressed block header from a little-endian bit stream, builds three lookup tables from
 * it, then passes control on, following the layout of a DEFLATE dynamic-Huffman header. Bits come
 * from a 32-bit buffer in S3 that is filled one halfword at a time from S4 up to the end pointer
 * S5, with S1 tracking the free bit position. First it reads a 4-bit count of code-length lengths
 * and stores up to 19 three-bit values through an order table. It builds a 7-bit table from them
 * with the routine at 0x80083E00, then uses that table to decode the literal and distance length
 * lists. It then builds a 9-bit literal table and a 6-bit distance table, calls 0x80084364, and
 * either continues at 0x80084B5C or restores the saved registers and pops the frame. Every refill
 * or flush callback runs with the stream fields written back to the state record at S0, and
 * reloads them afterwards.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084D74(CpuContext c, IMemory m)
        {
            // Saves the reader registers into the state record so a callback sees the current
            // stream. The read position at +0xC is passed in, because refills store the end
            // pointer there instead of S4.
            void StoreStream(uint position)
            {
                m.WriteU32(c.A0 + 0xCu, position);
                m.WriteU32(c.A0 + 0x10u, c.S5);
                m.WriteU32(c.A0 + 0x14u, c.S3);
                m.WriteU32(c.A0 + 0x18u, c.S1);
                m.WriteU32(c.A0 + 0x24u, c.S7);
                m.WriteU32(c.A0 + 0x28u, c.FP);
                m.WriteU32(c.A0 + 0x48u, c.S6);
            }

            // Reloads the reader registers after a callback. It takes S0 from V0, so each callback
            // must return the state record pointer. The caller chooses whether S6 is restored from
            // +0x48.
            void LoadStream(bool withS6)
            {
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0xCu);
                c.S5 = m.ReadU32(c.S0 + 0x10u);
                c.S3 = m.ReadU32(c.S0 + 0x14u);
                c.S1 = m.ReadU32(c.S0 + 0x18u);
                c.S7 = m.ReadU32(c.S0 + 0x24u);
                c.FP = m.ReadU32(c.S0 + 0x28u);
                if (withS6)
                {
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
            }

            // Fetches the refill callback from +4 and writes back the stream with the position set
            // equal to the end pointer.
            void BeginRefill()
            {
                c.V0 = m.ReadU32(c.S0 + 0x4u);
                c.A0 = c.S0;
                StoreStream(c.S5);
            }

            // Reads the next halfword and ORs it into the bit buffer at bit S1. For example, with
            // S1 = 14 the halfword fills bits 14 to 29.
            void ReadHalf()
            {
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
                c.S3 = (uint)(c.S3 | c.V0);
            }

            // Calls the optional callback at +0 only when it is non-zero, so S0 and the reader
            // registers stay unchanged when no callback is set.
            void Flush(uint returnAddress, bool withS6)
            {
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0u)
                {
                    StoreStream(c.S4);
                    c.RA = returnAddress;
                    Dispatcher.Call(c, m, c.V0);
                    LoadStream(withS6);
                }
            }

            // Merges a halfword before the first field is taken from the buffer.
            ReadHalf();
            // The incoming S6 plus one is kept at SP+0xA24 and later serves as the distance length
            // count.
            c.S6 = c.S6 + 1u;
            m.WriteU32(c.SP + 0xA24u, c.S6);
            // The low 4 bits plus 4 give the number of 3-bit code-length entries that follow. For
            // example, 15 gives 19.
            c.S6 = (uint)(c.S3 & 15u);
            c.S1 = c.S1 - 4u;
            c.S3 = (uint)(c.S3 >> 4);
            // A negative S1 means the buffer ran short. Adding 16 moves S1 to the bit where the
            // next halfword goes, and a refill is needed first only when S4 has reached S5.
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16u;
                if (c.S4 == c.S5)
                {
                    BeginRefill();
                    c.RA = 0x80084DCCu;
                    Dispatcher.Call(c, m, c.V0);
                    LoadStream(true);
                }
                ReadHalf();
            }
            c.S2 = 0u;
            c.V0 = m.ReadU32(c.S0 + 0x2Cu);
            // A1 is the number of entries to read and S2 counts them.
            c.A1 = c.S6 + 4u;
            m.WriteU32(c.S0 + 0x34u, c.V0);
            if ((int)c.A1 > 0)
            {
                while (true)
                {
                    // Each entry is 3 bits. The order table at 0x800A70B8 maps entry S2 to a slot
                    // in the word array at SP+0xA2C.
                    c.S6 = (uint)(c.S3 & 7u);
                    c.S1 = c.S1 - 3u;
                    c.T1 = 0x800A0000u;
                    c.T1 = c.T1 + 0x70B8u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = (uint)(c.S3 >> 3);
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V1 = (uint)(c.T0 + c.V0);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16u;
                        if (c.S4 == c.S5)
                        {
                            BeginRefill();
                            // V1 and A1 live in caller-saved registers, so they are parked in
                            // frame slots across the refill call.
                            m.WriteU32(c.SP + 0xA30u, c.V1);
                            m.WriteU32(c.SP + 0xA34u, c.A1);
                            c.RA = 0x80084E74u;
                            Dispatcher.Call(c, m, c.V0);
                            LoadStream(true);
                            c.A1 = m.ReadU32(c.SP + 0xA34u);
                            c.V1 = m.ReadU32(c.SP + 0xA30u);
                        }
                        ReadHalf();
                    }
                    c.S2 = c.S2 + 1u;
                    c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // The store for the final entry happens after the loop, so every entry read is
                    // written exactly once.
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
            }
            // Slots that were not read, up to the 19th entry, are cleared through the same order
            // table so the builder sees zero lengths.
            c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
            while (c.V0 != 0u)
            {
                c.T1 = 0x800A0000u;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 0x70B8u;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1u;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.T0 + c.V0);
                m.WriteU32(c.V0, 0u);
                c.V0 = ((int)c.S2 < 19) ? 1u : 0u;
            }
            c.T1 = 0x800A0000u;
            c.A0 = c.S0;
            // The builder is called with the state record, the length array at SP+0x28, 19 lengths
            // and 19 in A3. Stack slots +0x18 and +0x1C tell it where to store the table pointer
            // (+0x38) and the bit width (+0x40).
            c.A1 = c.SP + 0x28u;
            c.A2 = 19u;
            c.A3 = c.A2;
            c.V0 = c.S0 + 0x38u;
            m.WriteU32(c.SP + 0x18u, c.V0);
            c.V0 = c.S0 + 0x40u;
            m.WriteU32(c.SP + 0x1Cu, c.V0);
            c.V0 = 7u;
            // The two table pointers are zero for this build, while the 9-bit and 6-bit builds
            // further down pass tables from 0x800A region addresses.
            m.WriteU32(c.SP + 0x10u, 0u);
            m.WriteU32(c.SP + 0x14u, 0u);
            m.WriteU32(c.SP + 0x20u, c.V0);
            c.RA = 0x80084F24u;
            Dispatcher.Call(c, m, 0x80083E00u);
            // The builder may return with output pending, so the flush callback runs before the
            // length lists are decoded.
            Flush(0x80084F54u, true);

            c.A3 = 0u;
            // The total count in A20 is the literal count from SP+0xA28 plus the distance count
            // from SP+0xA24. Both lists are decoded into one array because repeat codes may cross
            // from one list into the other.
            c.T1 = m.ReadU32(c.SP + 0xA28u);
            c.T0 = m.ReadU32(c.SP + 0xA24u);
            c.V0 = 1u;
            c.T1 = (uint)(c.T1 + c.T0);
            m.WriteU32(c.SP + 0xA20u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 0x40u);
            c.T0 = m.ReadU32(c.SP + 0xA20u);
            // The mask is (1 << width) - 1, using the width the builder stored. For example, a
            // width of 7 gives 0x7F.
            c.V0 = (uint)(c.V0 << (int)(c.V1 & 31));
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.SP + 0xA1Cu, c.V0);
            c.T1 = m.ReadU32(c.S0 + 0x38u);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 0xA14u, c.T1);
            if ((int)c.T0 > 0)
            {
                c.A1 = m.ReadU32(c.SP + 0xA2Cu);
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 0xA1Cu);
                    c.T0 = m.ReadU32(c.SP + 0xA14u);
                    // Table entries are 8 bytes, so the masked bits times 8 select an entry. Byte
                    // +6 is the number of bits to consume and halfword +4 is the symbol.
                    c.V0 = (uint)(c.S3 & c.T1);
                    c.V0 = (uint)(c.V0 << 3);
                    c.A2 = (uint)(c.T0 + c.V0);
                    c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                    c.S1 = (uint)(c.S1 - c.V1);
                    c.S3 = (uint)(c.S3 >> (int)(c.V1 & 31));
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16u;
                        if (c.S4 == c.S5)
                        {
                            BeginRefill();
                            m.WriteU32(c.SP + 0xA34u, c.A1);
                            m.WriteU32(c.SP + 0xA38u, c.A2);
                            m.WriteU32(c.SP + 0xA3Cu, c.A3);
                            c.RA = 0x80085018u;
                            Dispatcher.Call(c, m, c.V0);
                            LoadStream(true);
                            c.A3 = m.ReadU32(c.SP + 0xA3Cu);
                            c.A2 = m.ReadU32(c.SP + 0xA38u);
                            c.A1 = m.ReadU32(c.SP + 0xA34u);
                        }
                        ReadHalf();
                    }
                    // Symbols below 16 are lengths stored directly. A3 remembers the last one for
                    // the repeat code.
                    c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                    c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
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
                        // Symbol 16 repeats the previous length A3. Its 2 extra bits plus 3 give
                        // the count, so extra = 1 writes 4 entries.
                        c.S6 = (uint)(c.S3 & 3u);
                        if (c.V1 == c.V0)
                        {
                            c.S1 = c.S1 - 2u;
                            c.S3 = (uint)(c.S3 >> 2);
                            if ((int)c.S1 < 0)
                            {
                                c.S1 = (uint)(c.S1 + c.V0);
                                if (c.S4 == c.S5)
                                {
                                    BeginRefill();
                                    m.WriteU32(c.SP + 0xA34u, c.A1);
                                    m.WriteU32(c.SP + 0xA3Cu, c.A3);
                                    c.RA = 0x800850C8u;
                                    Dispatcher.Call(c, m, c.V0);
                                    LoadStream(true);
                                    c.A3 = m.ReadU32(c.SP + 0xA3Cu);
                                    c.A1 = m.ReadU32(c.SP + 0xA34u);
                                }
                                ReadHalf();
                            }
                            // The count is kept as extra + 2 and the loop stops when it wraps to
                            // uint.MaxValue, which gives extra + 3 stores.
                            c.V1 = c.S6 + 2u;
                            c.T1 = uint.MaxValue;
                            c.V0 = (uint)(c.S2 << 2);
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                                c.V0 = (uint)(c.V0 + c.T0);
                                while (true)
                                {
                                    // Stores go to the array indexed by S2, while A1 advances in
                                    // step so that direct stores after the run continue from the
                                    // right slot.
                                    m.WriteU32(c.V0, c.A3);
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
                        }
                        else
                        {
                            c.V0 = 17u;
                            // A 7-bit field is masked here in advance. For symbol 17 it is
                            // replaced by a 3-bit field giving 3 to 10 zeros, and other symbols
                            // use the 7 bits for 11 to 138 zeros.
                            c.S6 = (uint)(c.S3 & 127u);
                            if (c.V1 == c.V0)
                            {
                                c.S6 = (uint)(c.S3 & 7u);
                                c.S1 = c.S1 - 3u;
                                c.S3 = (uint)(c.S3 >> 3);
                                if ((int)c.S1 < 0)
                                {
                                    c.S1 = c.S1 + 16u;
                                    if (c.S4 == c.S5)
                                    {
                                        BeginRefill();
                                        m.WriteU32(c.SP + 0xA34u, c.A1);
                                        c.RA = 0x80085190u;
                                        Dispatcher.Call(c, m, c.V0);
                                        LoadStream(true);
                                        c.A1 = m.ReadU32(c.SP + 0xA34u);
                                    }
                                    ReadHalf();
                                }
                                c.V1 = c.S6 + 2u;
                            }
                            else
                            {
                                c.S1 = c.S1 - 7u;
                                c.S3 = (uint)(c.S3 >> 7);
                                if ((int)c.S1 < 0)
                                {
                                    c.S1 = c.S1 + 16u;
                                    if (c.S4 == c.S5)
                                    {
                                        BeginRefill();
                                        m.WriteU32(c.SP + 0xA34u, c.A1);
                                        c.RA = 0x80085244u;
                                        Dispatcher.Call(c, m, c.V0);
                                        LoadStream(true);
                                        c.A1 = m.ReadU32(c.SP + 0xA34u);
                                    }
                                    ReadHalf();
                                }
                                // With extra = 0 the value is 10 and the loop writes 11 zeros.
                                // With 127 it writes 138.
                                c.V1 = c.S6 + 10u;
                            }
                            c.T1 = uint.MaxValue;
                            c.V0 = (uint)(c.S2 << 2);
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 0xA2Cu);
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
                    }
                    // Decoding ends once S2 reaches the combined count. A run can leave S2 past
                    // it, and the signed compare still exits.
                    c.T1 = m.ReadU32(c.SP + 0xA20u);
                    c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            Flush(0x800852F8u, true);

            c.A0 = c.S0;
            c.A1 = c.SP + 0x28u;
            // This is the literal table, built from the first SP+0xA28 lengths with 257 in A3. It
            // uses the two tables at 0x800A6FC0 and 0x800A7000 and a 9-bit width, and stores its
            // results at +0x38 and +0x40 in place of the code-length table.
            c.A2 = m.ReadU32(c.SP + 0xA28u);
            c.V0 = m.ReadU32(c.S0 + 0x2Cu);
            c.A3 = 257u;
            // The word at +0x2C is copied to +0x34 before this build, as before the first build.
            // The distance build below does not repeat this copy.
            m.WriteU32(c.S0 + 0x34u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 0x6FC0u;
            m.WriteU32(c.SP + 0x10u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 0x7000u;
            m.WriteU32(c.SP + 0x14u, c.V0);
            c.V0 = c.S0 + 0x38u;
            m.WriteU32(c.SP + 0x18u, c.V0);
            c.V0 = c.S0 + 0x40u;
            m.WriteU32(c.SP + 0x1Cu, c.V0);
            c.V0 = 9u;
            m.WriteU32(c.SP + 0x20u, c.V0);
            c.RA = 0x80085364u;
            Dispatcher.Call(c, m, 0x80083E00u);
            Flush(0x80085394u, true);

            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 0x7040u;
            m.WriteU32(c.SP + 0x10u, c.V0);
            c.V0 = 0x800A0000u;
            c.T0 = m.ReadU32(c.SP + 0xA28u);
            c.T1 = m.ReadU32(c.SP + 0xA2Cu);
            c.A2 = m.ReadU32(c.SP + 0xA24u);
            c.V0 = c.V0 + 0x707Cu;
            m.WriteU32(c.SP + 0x14u, c.V0);
            c.V0 = c.S0 + 0x3Cu;
            m.WriteU32(c.SP + 0x18u, c.V0);
            c.V0 = c.S0 + 0x44u;
            m.WriteU32(c.SP + 0x1Cu, c.V0);
            c.V0 = 6u;
            m.WriteU32(c.SP + 0x20u, c.V0);
            // The distance lengths start right after the literal lengths, at the array base plus
            // count times 4. The table is 6 bits wide and its results go to +0x3C and +0x44.
            c.A1 = (uint)(c.T0 << 2);
            c.A1 = (uint)(c.T1 + c.A1);
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            // S6 is not reloaded here because it is set from the bit buffer further down.
            Flush(0x800857C4u, false);

            // The stream fields are written back by hand, without S6, around the call to
            // 0x80084364. S0 is kept rather than taken from V0.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 0x24u, c.S7);
            m.WriteU32(c.S0 + 0x28u, c.FP);
            m.WriteU32(c.S0 + 0xCu, c.S4);
            m.WriteU32(c.S0 + 0x10u, c.S5);
            m.WriteU32(c.S0 + 0x14u, c.S3);
            m.WriteU32(c.S0 + 0x18u, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 0x24u);
            c.FP = m.ReadU32(c.S0 + 0x28u);
            c.S4 = m.ReadU32(c.S0 + 0xCu);
            c.S5 = m.ReadU32(c.S0 + 0x10u);
            c.S3 = m.ReadU32(c.S0 + 0x14u);
            c.S1 = m.ReadU32(c.S0 + 0x18u);
            // S6 takes the low buffer bit before the branch, so the routine at 0x80084B5C receives
            // it.
            c.T1 = m.ReadU32(c.SP + 0xA18u);
            c.S6 = (uint)(c.S3 & 1u);
            // A zero word at SP+0xA18 sends control on to 0x80084B5C without unwinding this frame.
            if (c.T1 == 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            // Otherwise the saved RA, FP and S0 to S7 are reloaded from the top of the 0xA68-byte
            // frame and the frame is released.
            c.RA = m.ReadU32(c.SP + 0xA64u);
            c.FP = m.ReadU32(c.SP + 0xA60u);
            c.S7 = m.ReadU32(c.SP + 0xA5Cu);
            c.S6 = m.ReadU32(c.SP + 0xA58u);
            c.S5 = m.ReadU32(c.SP + 0xA54u);
            c.S4 = m.ReadU32(c.SP + 0xA50u);
            c.S3 = m.ReadU32(c.SP + 0xA4Cu);
            c.S2 = m.ReadU32(c.SP + 0xA48u);
            c.S1 = m.ReadU32(c.SP + 0xA44u);
            c.S0 = m.ReadU32(c.SP + 0xA40u);
            c.SP = c.SP + 0xA68u;
        }
    }
}
