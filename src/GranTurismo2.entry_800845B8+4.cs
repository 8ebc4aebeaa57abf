/*
 * Decodes table-driven bit codes and copies bytes from earlier in an output buffer, working on
 * emulated CPU registers and memory. A bit buffer in A3 is fed 16-bit words from the input pointer
 * T0. A chain of 8-byte table entries is walked until an entry whose +7 byte is below 17 is
 * reached. That entry's 16-bit base plus extra bits gives a distance back from the output pointer
 * T1, and bytes are copied from there. Working state lives in registers and is spilled to and
 * reloaded from the block at A0 around two callbacks: the one at +4 runs when input runs out, and
 * the one at +28 runs when output reaches its end. The five methods enter this sequence at
 * successive stages, each with its own copy of the rest.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Expects S0 to hold a table base and V0 an index into it. The loop walks linked tables
        /// until it reaches a final entry, then decodes a distance, copies bytes and passes control
        /// to 0x800843D8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800845B8(CpuContext c, IMemory m) {
            while (true) {
                // Entries are 8 bytes wide, so the index is scaled by 8: index 5 selects the entry
                // at S0 + 40.
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                // The +6 byte is how many bits this entry consumes from A3. The +7 byte, kept in
                // S1, decides below whether the walk ends here.
                c.A1 = (uint)m.ReadU8(c.S0 + 0x6);
                c.S1 = (uint)m.ReadU8(c.S0 + 0x7);
                // A2 + 16 is the count of valid bits in A3. A2 goes negative only when fewer than
                // 16 bits would remain after dropping A1, and that triggers a refill.
                c.A2 = c.A2 - c.A1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.A1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.A1 & 31);
                    // T0 equal to T2 means the buffered input words are used up, so the callback
                    // at A0+4 must supply more before the next word is read.
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16;
                    } else {
                        c.A2 = c.A2 + 16;
                        // The callback pointer is read first. The spill then stores T2 as both the
                        // current and end input pointer, along with the bit buffer, the adjusted
                        // bit count, the output pointer and end, and T4.
                        c.V0 = m.ReadU32(c.A0 + 4);
                        m.WriteU32(c.A0 + 12, c.T2);
                        m.WriteU32(c.A0 + 16, c.T2);
                        m.WriteU32(c.A0 + 20, c.A3);
                        m.WriteU32(c.A0 + 24, c.A2);
                        m.WriteU32(c.A0 + 36, c.T1);
                        m.WriteU32(c.A0 + 40, c.T3);
                        m.WriteU32(c.A0 + 72, c.T4);
                        // RA is set to the address of entry_80084600, which performs the same
                        // reload as the lines below.
                        c.RA = 0x80084600;
                        Dispatcher.Call(c, m, c.V0);
                        // The callback's return value becomes the block pointer, and the working
                        // registers are reloaded from it, so the callback may move the input
                        // window. S0, S1 and S4 are not reloaded.
                        c.A0 = c.V0;
                        // These are set again after every callback. T8 = 1 builds bit masks, and
                        // T9 = 17 is the limit tested below.
                        c.T8 = 0x1;
                        c.S3 = 0xF;
                        c.S2 = 0x10;
                        c.T9 = 0x11;
                        c.T0 = m.ReadU32(c.A0 + 12);
                        c.T2 = m.ReadU32(c.A0 + 16);
                        c.A3 = m.ReadU32(c.A0 + 20);
                        c.A2 = m.ReadU32(c.A0 + 24);
                        c.T1 = m.ReadU32(c.A0 + 36);
                        c.T3 = m.ReadU32(c.A0 + 40);
                        c.T4 = m.ReadU32(c.A0 + 72);
                        c.T7 = m.ReadU32(c.A0 + 56);
                        c.T6 = m.ReadU32(c.A0 + 60);
                        c.V1 = m.ReadU32(c.A0 + 64);
                        c.T5 = m.ReadU32(c.A0 + 68);
                    }
                    // With A2 at 5 and A1 at 7, A2 becomes -2 and then 14. The new word is shifted
                    // left 14 so it lands just above the 14 bits still held, and A3 then has 30
                    // valid bits, again A2 + 16.
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // An S1 of 17 or more makes the entry a link to a subtable. Below 17 the entry is
                // final, and S1 is its count of extra bits.
                c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A1 = c.S1 - 16;
                    break;
                }
                // For a link, S1 - 16 is the width of the next index. S1 = 19 gives A1 = 3 and
                // mask 7, so the low 3 bits of the already shifted A3 pick one of 8 entries in the
                // subtable whose address is the entry's first word.
                c.A1 = c.S1 - 16;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 & c.A3;
                // Polled on each back-edge, before the walk repeats at the loop top with the new
                // S0 and V0.
                Irq.Poll(c, m);
            }
            // A final entry's 16-bit field at +4 is the base. T4 takes the low S1 bits of A3
            // before the shift below drops them, so this order must be kept: S1 = 4 gives mask 15,
            // and an A3 ending in binary 1010 gives T4 = 10.
            c.S0 = (uint)m.ReadU16(c.S0 + 0x4);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1;
            c.T4 = c.A3 & c.V0;
            // This is the same consumption and refill as in the loop, now dropping S1 bits. The
            // input callback here returns to 0x800846B8.
            c.A2 = c.A2 - c.S1;
            if ((int)c.A2 >= 0) {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
            } else {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
                if (c.T0 != c.T2) {
                    c.A2 = c.A2 + 16;
                } else {
                    c.A2 = c.A2 + 16;
                    c.V0 = m.ReadU32(c.A0 + 4);
                    m.WriteU32(c.A0 + 12, c.T2);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T1);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x800846B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                c.V0 = (uint)m.ReadU16(c.T0);
                c.T0 = c.T0 + 2;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // The distance is base plus extra bits, and the copy source is that many bytes behind
            // T1. S4, which must hold a byte count on entry, becomes the source end address.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            // Bytes move one at a time, so a distance shorter than the count repeats recent
            // output: distance 1 with count 4 writes the previous byte four more times.
            while (true) {
                c.S1 = (uint)m.ReadU8(c.S0);
                // T1 equal to T3 means the output end is reached. The byte already read into S1 is
                // held across the callback at A0+28 and written to the reloaded T1.
                if (c.T1 != c.T3) {
                    c.S0 = c.S0 + 1;
                } else {
                    c.S0 = c.S0 + 1;
                    // T1 equals T3 on this path, so T3 is stored for both output fields. The
                    // callback returns to 0x80084744.
                    c.V0 = m.ReadU32(c.A0 + 28);
                    m.WriteU32(c.A0 + 12, c.T0);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T3);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x80084744;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                m.WriteU8(c.T1, (byte)c.S1);
                // The test comes after the write, and S0 was advanced before it, so a count n of
                // at least 1 copies exactly n bytes. A count of 3 reads the source at offsets 0, 1
                // and 2 and stops when S0 reaches S4.
                if (c.S0 == c.S4) {
                    break;
                }
                // T1 advances inside the loop only when another byte follows. The advance past the
                // last byte happens after the loop.
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1;
            // The word loaded from A0+64 masks A3 to form the next lookup value in V0 before
            // control passes to 0x800843D8.
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800843D8);
        }

        /// <summary>
        /// This is the resume point whose address is the return address of the first loop's input
        /// callback. It reloads the block returned in V0, merges the pending word and runs one step
        /// of the walk. A link entry dispatches back to entry_800845B8 to continue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084600(CpuContext c, IMemory m) {
            c.A0 = c.V0;
            c.T8 = 0x1;
            c.S3 = 0xF;
            c.S2 = 0x10;
            c.T9 = 0x11;
            c.T0 = m.ReadU32(c.A0 + 12);
            c.T2 = m.ReadU32(c.A0 + 16);
            c.A3 = m.ReadU32(c.A0 + 20);
            c.A2 = m.ReadU32(c.A0 + 24);
            c.T1 = m.ReadU32(c.A0 + 36);
            c.T3 = m.ReadU32(c.A0 + 40);
            c.T4 = m.ReadU32(c.A0 + 72);
            c.T7 = m.ReadU32(c.A0 + 56);
            c.T6 = m.ReadU32(c.A0 + 60);
            c.V1 = m.ReadU32(c.A0 + 64);
            c.T5 = m.ReadU32(c.A0 + 68);
            // A2 was already raised by 16 before the callback and saved at +24, so the reloaded A2
            // is the position for the new word.
            c.V0 = (uint)m.ReadU16(c.T0);
            c.T0 = c.T0 + 2;
            c.V0 = c.V0 << ((int)c.A2 & 31);
            c.A3 = c.A3 | c.V0;
            c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
            // A final entry falls through. A link leaves the subtable address in S0 and its index
            // in V0, then restarts at entry_800845B8, which scales V0 by 8.
            if (c.V0 != 0) {
                c.A1 = c.S1 - 16;
            } else {
                c.A1 = c.S1 - 16;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800845B8);
                return;
            }
            // From here the steps match entry_800845B8 after its loop: read the base, take the
            // extra bits, refill if needed, copy and pass control on.
            c.S0 = (uint)m.ReadU16(c.S0 + 0x4);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1;
            c.T4 = c.A3 & c.V0;
            c.A2 = c.A2 - c.S1;
            if ((int)c.A2 >= 0) {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
            } else {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
                if (c.T0 != c.T2) {
                    c.A2 = c.A2 + 16;
                } else {
                    c.A2 = c.A2 + 16;
                    c.V0 = m.ReadU32(c.A0 + 4);
                    m.WriteU32(c.A0 + 12, c.T2);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T1);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    // This refill's callback returns to 0x800846B8, not to the start of this
                    // method.
                    c.RA = 0x800846B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                c.V0 = (uint)m.ReadU16(c.T0);
                c.T0 = c.T0 + 2;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // S4 must still hold the byte count here, because nothing in this method sets it.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            // This copy loop behaves as in entry_800845B8, with the output callback returning to
            // 0x80084744 and the read byte written after any reload.
            while (true) {
                c.S1 = (uint)m.ReadU8(c.S0);
                if (c.T1 != c.T3) {
                    c.S0 = c.S0 + 1;
                } else {
                    c.S0 = c.S0 + 1;
                    c.V0 = m.ReadU32(c.A0 + 28);
                    m.WriteU32(c.A0 + 12, c.T0);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T3);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x80084744;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                m.WriteU8(c.T1, (byte)c.S1);
                if (c.S0 == c.S4) {
                    break;
                }
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1;
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
            // Every path through this method ends here or in the dispatch to entry_800845B8 above.
            Dispatcher.Call(c, m, 0x800843D8);
        }

        /// <summary>
        /// Enters at the tail of an input refill. A2 must already be raised by 16 and T0 must point
        /// at the next word. After merging that word it continues as entry_80084600 does after its
        /// reload, with no reload of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084640(CpuContext c, IMemory m) {
            c.V0 = (uint)m.ReadU16(c.T0);
            c.T0 = c.T0 + 2;
            c.V0 = c.V0 << ((int)c.A2 & 31);
            c.A3 = c.A3 | c.V0;
            // S1, T9 and T8 must be set by the caller, because this method assigns none of them
            // before this test.
            c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
            if (c.V0 != 0) {
                c.A1 = c.S1 - 16;
            } else {
                c.A1 = c.S1 - 16;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800845B8);
                return;
            }
            // This final-entry step consumes S1 bits after T4 has captured them, the same order as
            // in entry_800845B8.
            c.S0 = (uint)m.ReadU16(c.S0 + 0x4);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1;
            c.T4 = c.A3 & c.V0;
            c.A2 = c.A2 - c.S1;
            if ((int)c.A2 >= 0) {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
            } else {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
                if (c.T0 != c.T2) {
                    c.A2 = c.A2 + 16;
                } else {
                    c.A2 = c.A2 + 16;
                    c.V0 = m.ReadU32(c.A0 + 4);
                    m.WriteU32(c.A0 + 12, c.T2);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T1);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    // The return address here is 0x800846B8, matching the other post-walk refills.
                    c.RA = 0x800846B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                c.V0 = (uint)m.ReadU16(c.T0);
                c.T0 = c.T0 + 2;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // The source address is T1 minus base plus extra bits, and the end is source plus the
            // count held in S4.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            while (true) {
                c.S1 = (uint)m.ReadU8(c.S0);
                if (c.T1 != c.T3) {
                    c.S0 = c.S0 + 1;
                } else {
                    c.S0 = c.S0 + 1;
                    c.V0 = m.ReadU32(c.A0 + 28);
                    m.WriteU32(c.A0 + 12, c.T0);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T3);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x80084744;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                // The byte read before a possible output callback is written to the reloaded T1,
                // so no byte is lost across the flush.
                m.WriteU8(c.T1, (byte)c.S1);
                if (c.S0 == c.S4) {
                    break;
                }
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1;
            // The +64 mask is applied to A3 as in the other entry points before passing control to
            // 0x800843D8.
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800843D8);
        }

        /// <summary>
        /// Enters at the limit test, with the current entry's bits already consumed and S1 holding
        /// its +7 byte. It then proceeds as entry_80084640 does after merging its word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084650(CpuContext c, IMemory m) {
            // Needs S0 at the current entry and A3 already shifted, because a link indexes the
            // subtable with the low bits of the current A3.
            c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
            if (c.V0 != 0) {
                c.A1 = c.S1 - 16;
            } else {
                c.A1 = c.S1 - 16;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
                // A link re-enters the walk at entry_800845B8 with V0 unscaled, because that
                // method multiplies it by 8 first.
                Dispatcher.Call(c, m, 0x800845B8);
                return;
            }
            c.S0 = (uint)m.ReadU16(c.S0 + 0x4);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1;
            c.T4 = c.A3 & c.V0;
            // A2 stays at A2 + 16 valid bits after this step, whether or not a word is merged.
            c.A2 = c.A2 - c.S1;
            if ((int)c.A2 >= 0) {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
            } else {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
                if (c.T0 != c.T2) {
                    c.A2 = c.A2 + 16;
                } else {
                    c.A2 = c.A2 + 16;
                    c.V0 = m.ReadU32(c.A0 + 4);
                    m.WriteU32(c.A0 + 12, c.T2);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T1);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x800846B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                c.V0 = (uint)m.ReadU16(c.T0);
                c.T0 = c.T0 + 2;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // The distance is formed here from the base in S0 and the extra bits in T4, both taken
            // from the final entry.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            while (true) {
                c.S1 = (uint)m.ReadU8(c.S0);
                if (c.T1 != c.T3) {
                    c.S0 = c.S0 + 1;
                } else {
                    c.S0 = c.S0 + 1;
                    c.V0 = m.ReadU32(c.A0 + 28);
                    m.WriteU32(c.A0 + 12, c.T0);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T3);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x80084744;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                m.WriteU8(c.T1, (byte)c.S1);
                // The loop stops only on an exact match of S0 and S4, so S4 must lie at or after
                // the source start.
                if (c.S0 == c.S4) {
                    break;
                }
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1;
            // V1 comes from A0+64 only when a callback has run. Otherwise it must already hold
            // that mask on entry.
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800843D8);
        }

        /// <summary>
        /// Enters at final-entry handling. S0 must point at a final table entry and S1 must hold
        /// its extra-bit count, with A3, A2, T0, T1, T3, T8 and S4 live. It reads the base, takes
        /// the extra bits, refills if needed, copies and passes control on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084670(CpuContext c, IMemory m) {
            c.S0 = (uint)m.ReadU16(c.S0 + 0x4);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1;
            // With S1 = 0 the mask is 0, so T4 is 0 and the distance is the base alone.
            c.T4 = c.A3 & c.V0;
            // If A2 goes negative, one 16-bit word is merged, which covers any drop of up to 16
            // bits.
            c.A2 = c.A2 - c.S1;
            if ((int)c.A2 >= 0) {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
            } else {
                c.A3 = c.A3 >> ((int)c.S1 & 31);
                if (c.T0 != c.T2) {
                    c.A2 = c.A2 + 16;
                } else {
                    c.A2 = c.A2 + 16;
                    c.V0 = m.ReadU32(c.A0 + 4);
                    m.WriteU32(c.A0 + 12, c.T2);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T1);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x800846B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                c.V0 = (uint)m.ReadU16(c.T0);
                c.T0 = c.T0 + 2;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // S0 first becomes the distance, then the source address behind the output pointer.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            while (true) {
                // The source may overlap bytes this loop has just written, which is what repeats
                // short patterns.
                c.S1 = (uint)m.ReadU8(c.S0);
                if (c.T1 != c.T3) {
                    c.S0 = c.S0 + 1;
                } else {
                    c.S0 = c.S0 + 1;
                    c.V0 = m.ReadU32(c.A0 + 28);
                    m.WriteU32(c.A0 + 12, c.T0);
                    m.WriteU32(c.A0 + 16, c.T2);
                    m.WriteU32(c.A0 + 20, c.A3);
                    m.WriteU32(c.A0 + 24, c.A2);
                    m.WriteU32(c.A0 + 36, c.T3);
                    m.WriteU32(c.A0 + 40, c.T3);
                    m.WriteU32(c.A0 + 72, c.T4);
                    c.RA = 0x80084744;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x1;
                    c.S3 = 0xF;
                    c.S2 = 0x10;
                    c.T9 = 0x11;
                    c.T0 = m.ReadU32(c.A0 + 12);
                    c.T2 = m.ReadU32(c.A0 + 16);
                    c.A3 = m.ReadU32(c.A0 + 20);
                    c.A2 = m.ReadU32(c.A0 + 24);
                    c.T1 = m.ReadU32(c.A0 + 36);
                    c.T3 = m.ReadU32(c.A0 + 40);
                    c.T4 = m.ReadU32(c.A0 + 72);
                    c.T7 = m.ReadU32(c.A0 + 56);
                    c.T6 = m.ReadU32(c.A0 + 60);
                    c.V1 = m.ReadU32(c.A0 + 64);
                    c.T5 = m.ReadU32(c.A0 + 68);
                }
                // The write goes to T1 as reloaded if the output callback ran. Otherwise it goes
                // to the current output position.
                m.WriteU8(c.T1, (byte)c.S1);
                if (c.S0 == c.S4) {
                    break;
                }
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1;
            // After the copy, T1 points just past the last written byte. V0 is the next masked
            // lookup value handed to 0x800843D8.
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800843D8);
        }
    }
}
