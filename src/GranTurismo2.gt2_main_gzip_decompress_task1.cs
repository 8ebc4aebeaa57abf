/*
 * Decodes a bit-packed input stream into output bytes using two in-memory lookup tables, working
 * on a state record whose address arrives in A0. It first copies the record's pointers, bit buffer
 * and table pointers into registers, then loops over symbols from the first table. Each symbol
 * either stores one byte, copies a run of earlier output bytes (its distance decoded with the
 * second table), or ends the loop. When the input runs out or the output buffer fills, it writes
 * the registers back into the record, calls a function pointer held in the record, takes the
 * returned value as the record and reloads everything. On exit the current positions and bit state
 * are written back into the record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gzip_decompress_task1(CpuContext c, IMemory m) {
        // Reserves a 40-byte frame where RA and S0–S4 are saved and from which they are restored
        // at the end.
        c.SP = c.SP - 40;
        // T8 holds 1 for building masks, T9 holds 17, the kind that separates table leaves from
        // links, and S2 and S3 hold the kinds 16 and 15 tested after each leaf.
        c.T8 = 1;
        m.WriteU32((uint)(int)(c.SP + 28), c.S3);
        c.S3 = 15;
        m.WriteU32((uint)(int)(c.SP + 24), c.S2);
        c.S2 = 16;
        c.T9 = 17;
        c.V0 = c.T8;
        m.WriteU32((uint)(int)(c.SP + 36), c.RA);
        m.WriteU32((uint)(int)(c.SP + 32), c.S4);
        m.WriteU32((uint)(int)(c.SP + 20), c.S1);
        m.WriteU32((uint)(int)(c.SP + 16), c.S0);
        // From here on the record is stale until it is written back before a callback or at exit.
        c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
        c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
        c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
        c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
        c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
        c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
        c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
        c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
        c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
        c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
        // Turns each index width into a mask, for example a width of 9 gives (1 << 9) - 1 = 511.
        c.V1 = c.V0 << (int)(c.V1 & 31);
        c.V1 = c.V1 - 1;
        c.V0 = c.V0 << (int)(c.T5 & 31);
        c.T5 = c.V0 - 1;
        // The masks overwrite the widths in the record, so every reload after a callback reads +64
        // and +68 back as ready-made masks.
        m.WriteU32((uint)(int)(c.A0 + 64), c.V1);
        m.WriteU32((uint)(int)(c.A0 + 68), c.T5);
        // Runs once; the only exit is the inner break taken on an entry of kind 15.
        while (true) {
            {
                // Indexes the first-level table with the low bits of the bit buffer; the buffer
                // keeps at least 16 valid bits, so the index rests on real input.
                c.V0 = c.V1 & c.A3;
                while (true) {
                    c.S0 = c.T7;
                    while (true) {
                        // Entries are 8 bytes: a link pointer at +0, a 16-bit value at +4, the
                        // number of bits the entry consumes at +6 and a kind byte at +7.
                        c.V0 = c.V0 << 3;
                        c.S0 = c.S0 + c.V0;
                        c.A1 = m.ReadU8((uint)(int)(c.S0 + 6));
                        c.S1 = m.ReadU8((uint)(int)(c.S0 + 7));
                        // A2 counts the valid bits above 16. Bits are dropped first, and a
                        // negative count means a halfword must be added. Example: A2 = 3 (19 valid
                        // bits), consume 5, giving A2 = -2 (14 valid); adding 16 gives 14, the
                        // halfword is ORed in at bit 14, leaving 30 valid bits and A2 = 14.
                        c.A2 = c.A2 - c.A1;
                        if ((int)c.A2 >= 0) {
                            c.A3 = c.A3 >> (int)(c.A1 & 31);
                        } else {
                            c.A3 = c.A3 >> (int)(c.A1 & 31);
                            // The input pointer has reached its end, so the live registers are
                            // stored in the record (A2 already raised to the valid-bit count) and
                            // the refill function at +4 is called with the record in A0.
                            if (c.T0 == c.T2) {
                                c.A2 = c.A2 + 16;
                                c.V0 = m.ReadU32((uint)(int)(c.A0 + 4));
                                m.WriteU32((uint)(int)(c.A0 + 12), c.T2);
                                m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                                m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                                m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                                m.WriteU32((uint)(int)(c.A0 + 36), c.T1);
                                m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                                m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                                c.RA = 2148025380;
                                Dispatcher.Call(c, m, c.V0);
                                // The callee's V0 becomes the record pointer from here on. All
                                // cached fields, including masks and table pointers, are reloaded
                                // because the callback may have changed them.
                                c.A0 = c.V0;
                                // The constants are set again because the callee may have changed
                                // these registers.
                                c.T8 = 1;
                                c.S3 = 15;
                                c.S2 = 16;
                                c.T9 = 17;
                                c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                                c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                                c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                                c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                                c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                                c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                                c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                                c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                                c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                                c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                                c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                            } else {
                                c.A2 = c.A2 + 16;
                            }
                            // Reads the next 16-bit input unit and places it directly above the
                            // bits already held.
                            c.V0 = m.ReadU16((uint)(int)c.T0);
                            c.T0 = c.T0 + 2;
                            c.V0 = c.V0 << (int)(c.A2 & 31);
                            c.A3 = c.A3 | c.V0;
                        }
                        // A kind below 17 marks a leaf holding a symbol. A kind of 17 or more
                        // links to a subtable indexed by kind - 16 further bits.
                        c.V0 = (c.S1 < c.T9) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.A1 = c.S1 - 16;
                            break;
                        } else {
                            c.A1 = c.S1 - 16;
                        }
                        // Example: kind 20 follows the link and masks 4 bits, (1 << 4) - 1 = 15,
                        // to index the subtable; the subtable entry's own bit count decides how
                        // many bits are consumed.
                        c.S0 = m.ReadU32((uint)(int)c.S0);
                        c.V0 = c.T8 << (int)(c.A1 & 31);
                        c.V0 = c.V0 - 1;
                        c.V0 = c.V0 & c.A3;
                        // Gives pending interrupts a chance to be handled on each pass of a loop
                        // that otherwise never returns to the caller.
                        Irq.Poll(c, m);
                    }
                    // The leaf value is the output byte for kind 16 and a base length for kinds
                    // below 15.
                    c.S4 = m.ReadU16((uint)(int)(c.S0 + 4));
                    // 1 << kind is computed on both paths; only the length path uses it, as the
                    // extra-bit mask.
                    if (c.S1 != c.S2) {
                        c.V0 = c.T8 << (int)(c.S1 & 31);
                    } else {
                        c.V0 = c.T8 << (int)(c.S1 & 31);
                        // Kind 16 is a literal. If the output is full, the record gets T3 at both
                        // +36 and +40 and the flush function at +28 is called; the byte is then
                        // stored at the output pointer reloaded from the record.
                        if (c.T1 == c.T3) {
                            c.V0 = m.ReadU32((uint)(int)(c.A0 + 28));
                            m.WriteU32((uint)(int)(c.A0 + 12), c.T0);
                            m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                            m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                            m.WriteU32((uint)(int)(c.A0 + 36), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                            c.RA = 2148025548;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1;
                            c.S3 = 15;
                            c.S2 = 16;
                            c.T9 = 17;
                            c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                            c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                            c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                            c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                            c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                            c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                            c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                            c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                            c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                            c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                            c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                        }
                        m.WriteU8((uint)(int)c.T1, (byte)c.S4);
                        c.T1 = c.T1 + 1;
                        Irq.Poll(c, m);
                        c.V0 = c.V1 & c.A3;
                        continue;
                    }
                    // Kind 15 ends decoding; both loops are left and the state is written back.
                    if (c.S1 == c.S3) {
                        c.V0 = c.V0 - 1;
                        break;
                    }
                    // Other kinds add that many extra bits to the base. Example: base 11, kind 1,
                    // low buffer bit 1 gives 11 + (A3 & 1) = 12.
                    c.V0 = c.V0 - 1;
                    c.V0 = c.V0 & c.A3;
                    c.S4 = c.S4 + c.V0;
                    // The extra bits are consumed under the same refill rule as table bits.
                    c.A2 = c.A2 - c.S1;
                    if ((int)c.A2 >= 0) {
                        c.A3 = c.A3 >> (int)(c.S1 & 31);
                    } else {
                        c.A3 = c.A3 >> (int)(c.S1 & 31);
                        if (c.T0 == c.T2) {
                            c.A2 = c.A2 + 16;
                            c.V0 = m.ReadU32((uint)(int)(c.A0 + 4));
                            m.WriteU32((uint)(int)(c.A0 + 12), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                            m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                            m.WriteU32((uint)(int)(c.A0 + 36), c.T1);
                            m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                            c.RA = 2148025696;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1;
                            c.S3 = 15;
                            c.S2 = 16;
                            c.T9 = 17;
                            c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                            c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                            c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                            c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                            c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                            c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                            c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                            c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                            c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                            c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                            c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                        } else {
                            c.A2 = c.A2 + 16;
                        }
                        c.V0 = m.ReadU16((uint)(int)c.T0);
                        c.T0 = c.T0 + 2;
                        c.V0 = c.V0 << (int)(c.A2 & 31);
                        c.A3 = c.A3 | c.V0;
                    }
                    // The distance is decoded the same way, starting from the table at +60 with
                    // the mask from +68.
                    c.V0 = c.T5 & c.A3;
                    c.S0 = c.T6;
                    // Same multi-level walk as for the first table.
                    while (true) {
                        c.V0 = c.V0 << 3;
                        c.S0 = c.S0 + c.V0;
                        c.A1 = m.ReadU8((uint)(int)(c.S0 + 6));
                        c.S1 = m.ReadU8((uint)(int)(c.S0 + 7));
                        c.A2 = c.A2 - c.A1;
                        if ((int)c.A2 >= 0) {
                            c.A3 = c.A3 >> (int)(c.A1 & 31);
                        } else {
                            c.A3 = c.A3 >> (int)(c.A1 & 31);
                            if (c.T0 == c.T2) {
                                c.A2 = c.A2 + 16;
                                c.V0 = m.ReadU32((uint)(int)(c.A0 + 4));
                                m.WriteU32((uint)(int)(c.A0 + 12), c.T2);
                                m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                                m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                                m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                                m.WriteU32((uint)(int)(c.A0 + 36), c.T1);
                                m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                                m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                                c.RA = 2148025856;
                                Dispatcher.Call(c, m, c.V0);
                                c.A0 = c.V0;
                                c.T8 = 1;
                                c.S3 = 15;
                                c.S2 = 16;
                                c.T9 = 17;
                                c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                                c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                                c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                                c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                                c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                                c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                                c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                                c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                                c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                                c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                                c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                            } else {
                                c.A2 = c.A2 + 16;
                            }
                            c.V0 = m.ReadU16((uint)(int)c.T0);
                            c.T0 = c.T0 + 2;
                            c.V0 = c.V0 << (int)(c.A2 & 31);
                            c.A3 = c.A3 | c.V0;
                        }
                        c.V0 = (c.S1 < c.T9) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.A1 = c.S1 - 16;
                            break;
                        } else {
                            c.A1 = c.S1 - 16;
                        }
                        c.S0 = m.ReadU32((uint)(int)c.S0);
                        c.V0 = c.T8 << (int)(c.A1 & 31);
                        c.V0 = c.V0 - 1;
                        c.V0 = c.V0 & c.A3;
                        Irq.Poll(c, m);
                    }
                    // The leaf value is a base distance. The extra-bit value is kept in T4 so that
                    // a refill during its consumption saves it at +72 and restores it.
                    c.S0 = m.ReadU16((uint)(int)(c.S0 + 4));
                    c.V0 = c.T8 << (int)(c.S1 & 31);
                    c.V0 = c.V0 - 1;
                    c.T4 = c.A3 & c.V0;
                    c.A2 = c.A2 - c.S1;
                    if ((int)c.A2 >= 0) {
                        c.A3 = c.A3 >> (int)(c.S1 & 31);
                    } else {
                        c.A3 = c.A3 >> (int)(c.S1 & 31);
                        if (c.T0 == c.T2) {
                            c.A2 = c.A2 + 16;
                            c.V0 = m.ReadU32((uint)(int)(c.A0 + 4));
                            m.WriteU32((uint)(int)(c.A0 + 12), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                            m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                            m.WriteU32((uint)(int)(c.A0 + 36), c.T1);
                            m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                            c.RA = 2148026040;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1;
                            c.S3 = 15;
                            c.S2 = 16;
                            c.T9 = 17;
                            c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                            c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                            c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                            c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                            c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                            c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                            c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                            c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                            c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                            c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                            c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                        } else {
                            c.A2 = c.A2 + 16;
                        }
                        c.V0 = m.ReadU16((uint)(int)c.T0);
                        c.T0 = c.T0 + 2;
                        c.V0 = c.V0 << (int)(c.A2 & 31);
                        c.A3 = c.A3 | c.V0;
                    }
                    // Distance = base + extra. The copy source is the output pointer minus the
                    // distance, and S4 marks the source end at source + length.
                    c.S0 = c.S0 + c.T4;
                    c.S0 = c.T1 - c.S0;
                    c.S4 = c.S0 + c.S4;
                    while (true) {
                        // Copies one byte at a time, so a distance shorter than the length repeats
                        // bytes just written; distance 1 with length 4 writes the previous byte
                        // four times.
                        c.S1 = m.ReadU8((uint)(int)c.S0);
                        // The source byte is read before the full check, so a flush here does not
                        // lose it; it is written at the reloaded output pointer.
                        if (c.T1 == c.T3) {
                            c.S0 = c.S0 + 1;
                            c.V0 = m.ReadU32((uint)(int)(c.A0 + 28));
                            m.WriteU32((uint)(int)(c.A0 + 12), c.T0);
                            m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
                            m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
                            m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
                            m.WriteU32((uint)(int)(c.A0 + 36), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
                            m.WriteU32((uint)(int)(c.A0 + 72), c.T4);
                            c.RA = 2148026180;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1;
                            c.S3 = 15;
                            c.S2 = 16;
                            c.T9 = 17;
                            c.T0 = m.ReadU32((uint)(int)(c.A0 + 12));
                            c.T2 = m.ReadU32((uint)(int)(c.A0 + 16));
                            c.A3 = m.ReadU32((uint)(int)(c.A0 + 20));
                            c.A2 = m.ReadU32((uint)(int)(c.A0 + 24));
                            c.T1 = m.ReadU32((uint)(int)(c.A0 + 36));
                            c.T3 = m.ReadU32((uint)(int)(c.A0 + 40));
                            c.T4 = m.ReadU32((uint)(int)(c.A0 + 72));
                            c.T7 = m.ReadU32((uint)(int)(c.A0 + 56));
                            c.T6 = m.ReadU32((uint)(int)(c.A0 + 60));
                            c.V1 = m.ReadU32((uint)(int)(c.A0 + 64));
                            c.T5 = m.ReadU32((uint)(int)(c.A0 + 68));
                        } else {
                            c.S0 = c.S0 + 1;
                        }
                        m.WriteU8((uint)(int)c.T1, (byte)c.S1);
                        // Stops once the source reaches S4. The output pointer is not advanced for
                        // that last byte, which is why it is incremented after the loop.
                        if (c.S0 == c.S4) {
                            break;
                        }
                        c.T1 = c.T1 + 1;
                        Irq.Poll(c, m);
                    }
                    // Moves past the last copied byte and indexes the first table again for the
                    // next symbol.
                    c.T1 = c.T1 + 1;
                    c.V0 = c.V1 & c.A3;
                    Irq.Poll(c, m);
                }
                // Reached only after kind 15.
                break;
            }
        }
        // Stores the positions and bit state in the record. The table pointers are not written
        // here, and the masks were already stored at entry.
        m.WriteU32((uint)(int)(c.A0 + 36), c.T1);
        m.WriteU32((uint)(int)(c.A0 + 40), c.T3);
        m.WriteU32((uint)(int)(c.A0 + 12), c.T0);
        m.WriteU32((uint)(int)(c.A0 + 16), c.T2);
        m.WriteU32((uint)(int)(c.A0 + 20), c.A3);
        m.WriteU32((uint)(int)(c.A0 + 24), c.A2);
        // Restores the caller's registers from the frame and releases it.
        c.RA = m.ReadU32((uint)(int)(c.SP + 36));
        c.S4 = m.ReadU32((uint)(int)(c.SP + 32));
        c.S3 = m.ReadU32((uint)(int)(c.SP + 28));
        c.S2 = m.ReadU32((uint)(int)(c.SP + 24));
        c.S1 = m.ReadU32((uint)(int)(c.SP + 20));
        c.S0 = m.ReadU32((uint)(int)(c.SP + 16));
        c.SP = c.SP + 40;
    }
}
