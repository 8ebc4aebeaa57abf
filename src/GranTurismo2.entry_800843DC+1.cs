/*
 * Decodes a bit stream into bytes by walking lookup tables of 8-byte entries, emitting either
 * single bytes or copies of bytes already written. The shared state lives in a block addressed by
 * A0: input pointer and end (+12, +16), bit buffer and bit count (+20, +24), output pointer and
 * limit (+36, +40), a saved T4 (+72), table bases and masks (+56 to +68), and two function
 * pointers, called through Dispatcher when input runs dry (+4) or output fills (+28). While
 * running, both methods keep this state in context fields. Before any callback they write it back,
 * and afterwards they reload everything, constants 1, 15, 16 and 17 included, from the block the
 * callback returns in V0. entry_80084424 starts with the same reload-and-refill sequence that
 * follows the input callback in entry_800843DC, then carries on with the same decoding steps.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Decodes one table-driven entry and acts on it. On entry V0 holds an index into the table
        /// at S0, and A3 and A2 hold the bit buffer and its bit count. The entry's byte at +7 picks
        /// the action: 17 or more links to a sub-table, 16 writes one output byte, 15 stores state
        /// and returns, and anything smaller is an extra-bit count for a length, followed by a
        /// second lookup for a distance and a byte copy. The byte and copy paths do not loop here;
        /// they end by dispatching to a fixed address and returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800843DC(CpuContext c, IMemory m)
        {
            // Each pass reads one entry. Byte +6 is how many buffer bits it consumes, byte +7 says
            // what to do next, word +0 links to a sub-table and halfword +4 carries the value.
            while (true) {
                // Entries are 8 bytes, so the index is scaled by 8 before being added to the table
                // base.
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                c.A1 = (uint)m.ReadU8(c.S0 + 6u);
                c.S1 = (uint)m.ReadU8(c.S0 + 7u);
                // A2 counts the bits still held in A3 and is tested as signed, so consuming more
                // bits than are counted makes it negative and triggers a 16-bit refill. Example:
                // A2 = 5 and A1 = 7 give -2; after the refill A2 = 14 and the new halfword is ORed
                // in starting at bit 14.
                c.A2 = c.A2 - c.A1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.A1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.A1 & 31);
                    // The input pointer T0 has reached the end T2, so state goes back to the block
                    // before the callback at +4 is allowed to see and replace it.
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16u;
                    } else {
                        // A2 is raised before the save, so the stored count already includes the
                        // halfword that is read after the callback returns.
                        c.A2 = c.A2 + 16u;
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        // T0 equals T2 on this path, so the end value fills both the input-pointer
                        // and input-end fields.
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        // RA holds the fixed return address the called code sees. The callback's
                        // V0 becomes the new state block pointer in A0.
                        c.RA = 2148025380u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        // The constants are reloaded because the callback receives the same
                        // context and can change any field. T8 = 1 builds bit masks, and 15, 16
                        // and 17 are the kind values compared below.
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    // Reads the next 16-bit input unit, advances T0 by 2 and places the unit just
                    // above the A2 bits already held in A3.
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // A kind below 17 ends the table walk. Kinds 17 and up move on to a sub-table
                // instead.
                c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A1 = c.S1 - 16u;
                    break;
                }
                // For a sub-table link, word +0 becomes the new base and the low (kind - 16) bits
                // of A3 form the next index. Example: kind 19 gives A1 = 3 and mask 7, so the
                // index is A3 & 7 and the next entry sits 8 * index bytes into the sub-table.
                c.A1 = c.S1 - 16u;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                // Irq.Poll runs once per sub-table hop.
                Irq.Poll(c, m);
            }
            // S4 takes the entry's 16-bit value, which is the output byte for kind 16 and the base
            // length for smaller kinds.
            c.S4 = (uint)m.ReadU16(c.S0 + 4u);
            // V0 = 1 << kind is computed on every branch. For kinds of 15 and below it becomes the
            // (1 << kind) - 1 mask used later.
            if (c.S1 != c.S2) {
                c.V0 = c.T8 << ((int)c.S1 & 31);
            } else {
                c.V0 = c.T8 << ((int)c.S1 & 31);
                // The output pointer T1 has reached the limit T3. State is stored, with T3 in both
                // output fields, and the callback at +28 runs before the byte is written, so the
                // write goes to the T1 reloaded from the block.
                if (c.T1 == c.T3) {
                    c.V0 = m.ReadU32(c.A0 + 28u);
                    m.WriteU32(c.A0 + 12u, c.T0);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T3);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 2148025548u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 1u;
                    c.S3 = 15u;
                    c.S2 = 16u;
                    c.T9 = 17u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                // Only the low 8 bits of the entry value are written.
                m.WriteU8(c.T1, (byte)c.S4);
                c.T1 = c.T1 + 1u;
                Irq.Poll(c, m);
                // After one byte, decoding continues through the fixed dispatch address instead of
                // looping inside this method.
                Dispatcher.Call(c, m, 2148025300u);
                return;
            }
            // Kind 15 goes straight to the tail that stores state and returns.
            if (c.S1 == c.S3) {
                c.V0 = c.V0 - 1u;
            } else {
                // For kinds 0 to 14, S4 becomes the base length plus the next `kind` bits of A3.
                // Example: kind 3, base 10 and low bits 101 give a length of 15; those 3 bits are
                // then dropped from A3 under the same refill rule.
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                c.S4 = c.S4 + c.V0;
                c.A2 = c.A2 - c.S1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16u;
                    } else {
                        c.A2 = c.A2 + 16u;
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148025696u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // The second lookup starts from the table at +60 (T6), indexed by A3 masked with
                // the value from +68 (T5), and follows sub-table links just like the first loop.
                c.V0 = c.T5 & c.A3;
                c.S0 = c.T6;
                while (true) {
                    c.V0 = c.V0 << 3;
                    c.S0 = c.S0 + c.V0;
                    c.A1 = (uint)m.ReadU8(c.S0 + 6u);
                    c.S1 = (uint)m.ReadU8(c.S0 + 7u);
                    c.A2 = c.A2 - c.A1;
                    if ((int)c.A2 >= 0) {
                        c.A3 = c.A3 >> ((int)c.A1 & 31);
                    } else {
                        c.A3 = c.A3 >> ((int)c.A1 & 31);
                        if (c.T0 != c.T2) {
                            c.A2 = c.A2 + 16u;
                        } else {
                            c.A2 = c.A2 + 16u;
                            c.V0 = m.ReadU32(c.A0 + 4u);
                            m.WriteU32(c.A0 + 12u, c.T2);
                            m.WriteU32(c.A0 + 16u, c.T2);
                            m.WriteU32(c.A0 + 20u, c.A3);
                            m.WriteU32(c.A0 + 24u, c.A2);
                            m.WriteU32(c.A0 + 36u, c.T1);
                            m.WriteU32(c.A0 + 40u, c.T3);
                            m.WriteU32(c.A0 + 72u, c.T4);
                            c.RA = 2148025856u;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1u;
                            c.S3 = 15u;
                            c.S2 = 16u;
                            c.T9 = 17u;
                            c.T0 = m.ReadU32(c.A0 + 12u);
                            c.T2 = m.ReadU32(c.A0 + 16u);
                            c.A3 = m.ReadU32(c.A0 + 20u);
                            c.A2 = m.ReadU32(c.A0 + 24u);
                            c.T1 = m.ReadU32(c.A0 + 36u);
                            c.T3 = m.ReadU32(c.A0 + 40u);
                            c.T4 = m.ReadU32(c.A0 + 72u);
                            c.T7 = m.ReadU32(c.A0 + 56u);
                            c.T6 = m.ReadU32(c.A0 + 60u);
                            c.V1 = m.ReadU32(c.A0 + 64u);
                            c.T5 = m.ReadU32(c.A0 + 68u);
                        }
                        c.V0 = (uint)m.ReadU16(c.T0);
                        c.T0 = c.T0 + 2u;
                        c.V0 = c.V0 << ((int)c.A2 & 31);
                        c.A3 = c.A3 | c.V0;
                    }
                    c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A1 = c.S1 - 16u;
                        break;
                    }
                    c.A1 = c.S1 - 16u;
                    c.S0 = m.ReadU32(c.S0);
                    c.V0 = c.T8 << ((int)c.A1 & 31);
                    c.V0 = c.V0 - 1u;
                    c.V0 = c.V0 & c.A3;
                    Irq.Poll(c, m);
                }
                // The distance entry's 16-bit value is a base, and T4 takes its `kind` extra bits
                // before they are consumed. T4 must survive the refill callback below, which is
                // why every save writes it to +72 and every reload restores it.
                c.S0 = (uint)m.ReadU16(c.S0 + 4u);
                c.V0 = c.T8 << ((int)c.S1 & 31);
                c.V0 = c.V0 - 1u;
                c.T4 = c.A3 & c.V0;
                c.A2 = c.A2 - c.S1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16u;
                    } else {
                        c.A2 = c.A2 + 16u;
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148026040u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // The source pointer is the output pointer minus (base + extra bits), and S4
                // becomes source plus length, the address where copying stops. Example: T1 = 5000,
                // base 4, extra 1 and length 6 give source 4995 and stop address 5001.
                c.S0 = c.S0 + c.T4;
                c.S0 = c.T1 - c.S0;
                c.S4 = c.S0 + c.S4;
                // Bytes are copied one at a time from behind the output pointer, so a distance
                // shorter than the length re-reads bytes written earlier in the same copy. A
                // distance of 1 with a length of 4 writes the previous byte four times.
                while (true) {
                    c.S1 = (uint)m.ReadU8(c.S0);
                    // When the output is full, the callback at +28 runs after S0 has advanced but
                    // before the byte is written. S1 is not reloaded, so the byte read before the
                    // call is the one written to the reloaded T1.
                    if (c.T1 != c.T3) {
                        c.S0 = c.S0 + 1u;
                    } else {
                        c.S0 = c.S0 + 1u;
                        c.V0 = m.ReadU32(c.A0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.T0);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T3);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148026180u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    m.WriteU8(c.T1, (byte)c.S1);
                    // The loop stops after writing the byte read from just below S4, so it writes
                    // S4 minus the starting source address bytes.
                    if (c.S0 == c.S4) {
                        break;
                    }
                    c.T1 = c.T1 + 1u;
                    Irq.Poll(c, m);
                }
                // T1 moves past the last byte written, and V0 gets the next first-table index from
                // A3 masked with V1 (+64) before decoding continues at the fixed dispatch address.
                c.T1 = c.T1 + 1u;
                c.V0 = c.V1 & c.A3;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148025304u);
                return;
            }
            // The kind-15 tail writes the output, input and bit-buffer fields back to the block so
            // a later call can resume from them. It then restores S0 to S4 and RA from the 40-byte
            // frame at SP and releases that frame.
            m.WriteU32(c.A0 + 36u, c.T1);
            m.WriteU32(c.A0 + 40u, c.T3);
            m.WriteU32(c.A0 + 12u, c.T0);
            m.WriteU32(c.A0 + 16u, c.T2);
            m.WriteU32(c.A0 + 20u, c.A3);
            m.WriteU32(c.A0 + 24u, c.A2);
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Resumes decoding from the state block whose pointer arrives in V0. It reloads the
        /// constants and every working field, reads one 16-bit input unit into the bit buffer, then
        /// finishes the entry already selected in S0 and S1, which are not reloaded. Kinds 17 and
        /// up set up a single sub-table index and hand off through a fixed dispatch address instead
        /// of looping. All other kinds follow the same byte, copy and end paths as entry_800843DC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084424(CpuContext c, IMemory m)
        {
            c.A0 = c.V0;
            c.T8 = 1u;
            c.S3 = 15u;
            c.S2 = 16u;
            c.T9 = 17u;
            c.T0 = m.ReadU32(c.A0 + 12u);
            c.T2 = m.ReadU32(c.A0 + 16u);
            c.A3 = m.ReadU32(c.A0 + 20u);
            c.A2 = m.ReadU32(c.A0 + 24u);
            c.T1 = m.ReadU32(c.A0 + 36u);
            c.T3 = m.ReadU32(c.A0 + 40u);
            c.T4 = m.ReadU32(c.A0 + 72u);
            c.T7 = m.ReadU32(c.A0 + 56u);
            c.T6 = m.ReadU32(c.A0 + 60u);
            c.V1 = m.ReadU32(c.A0 + 64u);
            c.T5 = m.ReadU32(c.A0 + 68u);
            // No end-of-input check comes before this read; the halfword lands at the bit position
            // given by the reloaded A2.
            c.V0 = (uint)m.ReadU16(c.T0);
            c.T0 = c.T0 + 2u;
            c.V0 = c.V0 << ((int)c.A2 & 31);
            c.A3 = c.A3 | c.V0;
            // S1 is the kind byte of the entry looked up before the callback.
            c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
            if (c.V0 != 0) {
                c.A1 = c.S1 - 16u;
            } else {
                c.A1 = c.S1 - 16u;
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
                // Only one sub-table hop is prepared here, with V0 holding the masked index and S0
                // the sub-table base; the walk continues at the fixed dispatch address.
                Dispatcher.Call(c, m, 2148025308u);
                return;
            }
            // From here on, handling of the looked-up entry matches entry_800843DC: kind 16 writes
            // a byte, kind 15 stores state, and smaller kinds read a length and then a distance.
            c.S4 = (uint)m.ReadU16(c.S0 + 4u);
            if (c.S1 != c.S2) {
                c.V0 = c.T8 << ((int)c.S1 & 31);
            } else {
                c.V0 = c.T8 << ((int)c.S1 & 31);
                // If the output is already full, the +28 callback runs first and the byte goes to
                // the reloaded output pointer.
                if (c.T1 == c.T3) {
                    c.V0 = m.ReadU32(c.A0 + 28u);
                    m.WriteU32(c.A0 + 12u, c.T0);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T3);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 2148025548u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 1u;
                    c.S3 = 15u;
                    c.S2 = 16u;
                    c.T9 = 17u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                m.WriteU8(c.T1, (byte)c.S4);
                c.T1 = c.T1 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148025300u);
                return;
            }
            if (c.S1 == c.S3) {
                c.V0 = c.V0 - 1u;
            } else {
                // The length's extra bits are added to the base and then consumed, with a refill
                // through +4 if the count goes negative.
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                c.S4 = c.S4 + c.V0;
                c.A2 = c.A2 - c.S1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16u;
                    } else {
                        c.A2 = c.A2 + 16u;
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148025696u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // The distance lookup uses the table base from +60 and the mask from +68, both
                // refreshed by any callback taken above.
                c.V0 = c.T5 & c.A3;
                c.S0 = c.T6;
                while (true) {
                    c.V0 = c.V0 << 3;
                    c.S0 = c.S0 + c.V0;
                    c.A1 = (uint)m.ReadU8(c.S0 + 6u);
                    c.S1 = (uint)m.ReadU8(c.S0 + 7u);
                    c.A2 = c.A2 - c.A1;
                    if ((int)c.A2 >= 0) {
                        c.A3 = c.A3 >> ((int)c.A1 & 31);
                    } else {
                        c.A3 = c.A3 >> ((int)c.A1 & 31);
                        if (c.T0 != c.T2) {
                            c.A2 = c.A2 + 16u;
                        } else {
                            c.A2 = c.A2 + 16u;
                            c.V0 = m.ReadU32(c.A0 + 4u);
                            m.WriteU32(c.A0 + 12u, c.T2);
                            m.WriteU32(c.A0 + 16u, c.T2);
                            m.WriteU32(c.A0 + 20u, c.A3);
                            m.WriteU32(c.A0 + 24u, c.A2);
                            m.WriteU32(c.A0 + 36u, c.T1);
                            m.WriteU32(c.A0 + 40u, c.T3);
                            m.WriteU32(c.A0 + 72u, c.T4);
                            c.RA = 2148025856u;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = c.V0;
                            c.T8 = 1u;
                            c.S3 = 15u;
                            c.S2 = 16u;
                            c.T9 = 17u;
                            c.T0 = m.ReadU32(c.A0 + 12u);
                            c.T2 = m.ReadU32(c.A0 + 16u);
                            c.A3 = m.ReadU32(c.A0 + 20u);
                            c.A2 = m.ReadU32(c.A0 + 24u);
                            c.T1 = m.ReadU32(c.A0 + 36u);
                            c.T3 = m.ReadU32(c.A0 + 40u);
                            c.T4 = m.ReadU32(c.A0 + 72u);
                            c.T7 = m.ReadU32(c.A0 + 56u);
                            c.T6 = m.ReadU32(c.A0 + 60u);
                            c.V1 = m.ReadU32(c.A0 + 64u);
                            c.T5 = m.ReadU32(c.A0 + 68u);
                        }
                        c.V0 = (uint)m.ReadU16(c.T0);
                        c.T0 = c.T0 + 2u;
                        c.V0 = c.V0 << ((int)c.A2 & 31);
                        c.A3 = c.A3 | c.V0;
                    }
                    c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A1 = c.S1 - 16u;
                        break;
                    }
                    c.A1 = c.S1 - 16u;
                    c.S0 = m.ReadU32(c.S0);
                    c.V0 = c.T8 << ((int)c.A1 & 31);
                    c.V0 = c.V0 - 1u;
                    c.V0 = c.V0 & c.A3;
                    Irq.Poll(c, m);
                }
                // The distance's extra bits are kept in T4 across a possible refill callback,
                // through the +72 field.
                c.S0 = (uint)m.ReadU16(c.S0 + 4u);
                c.V0 = c.T8 << ((int)c.S1 & 31);
                c.V0 = c.V0 - 1u;
                c.T4 = c.A3 & c.V0;
                c.A2 = c.A2 - c.S1;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                } else {
                    c.A3 = c.A3 >> ((int)c.S1 & 31);
                    if (c.T0 != c.T2) {
                        c.A2 = c.A2 + 16u;
                    } else {
                        c.A2 = c.A2 + 16u;
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148026040u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = (uint)m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // As in entry_800843DC, the copy source sits base plus extra bits behind T1, and
                // S4 marks where the copy stops.
                c.S0 = c.S0 + c.T4;
                c.S0 = c.T1 - c.S0;
                c.S4 = c.S0 + c.S4;
                // The byte-by-byte copy lets overlapping sources repeat bytes written earlier in
                // the same copy.
                while (true) {
                    c.S1 = (uint)m.ReadU8(c.S0);
                    if (c.T1 != c.T3) {
                        c.S0 = c.S0 + 1u;
                    } else {
                        c.S0 = c.S0 + 1u;
                        c.V0 = m.ReadU32(c.A0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.T0);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T3);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 2148026180u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 1u;
                        c.S3 = 15u;
                        c.S2 = 16u;
                        c.T9 = 17u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    m.WriteU8(c.T1, (byte)c.S1);
                    if (c.S0 == c.S4) {
                        break;
                    }
                    c.T1 = c.T1 + 1u;
                    Irq.Poll(c, m);
                }
                // After the copy, V0 is the next first-table index masked with V1, ready for the
                // code at the fixed dispatch address.
                c.T1 = c.T1 + 1u;
                c.V0 = c.V1 & c.A3;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148025304u);
                return;
            }
            // End-of-data tail: the working fields go back to the block and the saved registers
            // come back from the 40-byte stack frame.
            m.WriteU32(c.A0 + 36u, c.T1);
            m.WriteU32(c.A0 + 40u, c.T3);
            m.WriteU32(c.A0 + 12u, c.T0);
            m.WriteU32(c.A0 + 16u, c.T2);
            m.WriteU32(c.A0 + 20u, c.A3);
            m.WriteU32(c.A0 + 24u, c.A2);
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

    }
}
