/*
 * Decodes the header of one DEFLATE-format compressed block and prepares its decoding tables,
 * working on emulated CPU registers and a state struct in emulated memory. The struct pointer
 * arrives in V0, and its input, bit-buffer and output fields are cached in registers. Block type 2
 * reads code lengths from the stream and type 1 fills in fixed lengths. Both pass a length array
 * to the routine at 0x80083E00 and then hand the state to 0x80084364. Type 0 copies a run of raw
 * bytes to the output. Before each external call the cached fields are written back to the struct
 * and then reloaded, and a stack word decides whether the method ends by dispatching to 0x80084B5C
 * or by returning through its frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Expects SP to point at a 2664-byte frame that already holds saved registers at SP+2624 to
    /// SP+2660, because the exit path restores them from there and pops the frame. Inside the
    /// frame, SP+40 takes the code lengths of a dynamic block, and SP+1304 and SP+2456 take the
    /// fixed literal and distance lengths. Words from SP+2580 to SP+2620 hold counts, the lookup
    /// mask, the table base and registers parked across calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084C0C(CpuContext c, IMemory m) {
    // V0 carries the state struct in. Fields 12 and 16 are the input position and end, 20 and 24
    // the bit buffer and bit count, 36 and 40 the output position and end, and 72 a value tested
    // below as the block type.
    c.S0 = c.V0;
    c.S4 = m.ReadU32(c.S0 + 12);
    c.S5 = m.ReadU32(c.S0 + 16);
    c.S3 = m.ReadU32(c.S0 + 20);
    c.S1 = m.ReadU32(c.S0 + 24);
    c.S7 = m.ReadU32(c.S0 + 36);
    c.FP = m.ReadU32(c.S0 + 40);
    c.S6 = m.ReadU32(c.S0 + 72);
    // Tops up the bit buffer by ORing one 16-bit word in above the bits already held. Throughout,
    // S1 is the count of valid bits minus 16, so while S1 is non-negative at least 16 bits of
    // look-ahead are buffered.
    c.V0 = m.ReadU16(c.S4);
    c.S4 = c.S4 + 2;
    c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
    c.S3 = c.S3 | c.V0;
    // Field 0 is an optional hook. When it is non-zero, it is called with the cached fields
    // spilled back to the struct, and its V0 result becomes the state pointer that every field is
    // reloaded from. The same spill, call and reload pattern appears between each phase below.
    c.V0 = m.ReadU32(c.S0);
    if (c.V0 == 0) {
        c.S2 = c.S6;
    } else {
        c.S2 = c.S6;
        c.A0 = c.S0;
        m.WriteU32(c.A0 + 12, c.S4);
        m.WriteU32(c.A0 + 16, c.S5);
        m.WriteU32(c.A0 + 20, c.S3);
        m.WriteU32(c.A0 + 24, c.S1);
        m.WriteU32(c.A0 + 36, c.S7);
        m.WriteU32(c.A0 + 40, c.FP);
        m.WriteU32(c.A0 + 72, c.S6);
        // RA is loaded with the address where execution resumes, so the dispatched routine returns
        // into this method.
        c.RA = 0x80084C70;
        Dispatcher.Call(c, m, c.V0);
        // The returned pointer may differ from the one passed in, so all cached fields are
        // reloaded through it.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
    }
    // S2 holds the block type from field 72. Type 2 takes the dynamic path here; types 0 and 1 are
    // handled in the else branch; any other value ends without reading more input.
    c.V0 = 0x00000002;
    if (c.S2 == c.V0) {
        // Takes 5 bits for the literal/length count. SP+2600 later receives that value plus 257,
        // so 0 gives 257 and 31 gives 288.
        c.S6 = c.S3 & 0x1F;
        // Consuming n bits subtracts n from S1 and shifts S3 right by n. A negative S1 means fewer
        // than 16 bits remain, so 16 is added back and another word is ORed in at the new S1
        // position. Example: S1=3 (19 bits) minus 5 gives -2 (14 bits); S1 then becomes 14, and
        // the word shifted left by 14 brings the buffer to 30 bits.
        c.S1 = c.S1 - 5;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 5;
        } else {
            c.S3 = c.S3 >> 5;
            // Refill only when the input position has reached its end. In that case the routine at
            // field 4 is called with the state spilled; field 12 is written with the end value
            // because the two are equal here.
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16;
            } else {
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
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
            c.S3 = c.S3 | c.V0;
        }
        // Stores the literal/length count before S6 is reused for the next header field.
        c.S6 = c.S6 + 257;
        m.WriteU32(c.SP + 2600, c.S6);
        // The next 5 bits plus 1 give the distance-length count, from 1 to 32, which is kept at
        // SP+2596.
        c.S6 = c.S3 & 0x1F;
        c.S1 = c.S1 - 5;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 5;
        } else {
            c.S3 = c.S3 >> 5;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16;
            } else {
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
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
            c.S3 = c.S3 | c.V0;
        }
        c.S6 = c.S6 + 1;
        m.WriteU32(c.SP + 2596, c.S6);
        // The next 4 bits plus 4 give how many 3-bit code-length-code lengths follow, from 4 to
        // 19.
        c.S6 = c.S3 & 0xF;
        c.S1 = c.S1 - 4;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 4;
        } else {
            c.S3 = c.S3 >> 4;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16;
            } else {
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
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
            c.S3 = c.S3 | c.V0;
        }
        // Field 44 is copied into field 52 before the table builds. This method repeats the copy
        // before the dynamic literal build and once before the fixed pair of builds, but never
        // between a literal build and the distance build that follows it.
        c.S2 = 0;
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A1 = c.S6 + 4;
        if ((int)c.A1 <= 0) {
            m.WriteU32(c.S0 + 52, c.V0);
            goto CheckClear;
        }
        m.WriteU32(c.S0 + 52, c.V0);
        // Reads A1 lengths of 3 bits each. Each one is written into the word array whose address
        // is kept at SP+2604, at the slot given by the byte table at 0x800A70B8 indexed by S2, so
        // the lengths land in table order rather than stream order.
        while (true) {
            c.S6 = c.S3 & 7;
            c.S1 = c.S1 - 3;
            c.T1 = 0x800A0000;
            c.T1 = c.T1 + 0x000070B8;
            c.V0 = (uint)((int)(c.S2) + (int)(c.T1));
            c.S3 = c.S3 >> 3;
            c.V0 = m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604);
            c.V0 = (uint)(c.V0 << 2);
            if ((int)c.S1 >= 0) {
                c.V1 = (uint)((int)(c.T0) + (int)(c.V0));
            } else {
                c.V1 = (uint)((int)(c.T0) + (int)(c.V0));
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16;
                } else {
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
                    // V1 (the pending target slot) and A1 (the count) are parked on the stack
                    // across the refill call. The slot write happens after the refill, so both
                    // must survive it.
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
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 + 1;
            // The current length is written after the loop test, so the last one read is stored at
            // the exit below instead of inside the loop.
            c.V0 = ((int)(c.S2) < (int)(c.A1)) ? 1u : 0u;
            if (c.V0 == 0) break;
            m.WriteU32(c.V1, c.S6);
            // Pending interrupts are polled on each back edge of the longer loops, so they are
            // serviced while decoding runs.
            Irq.Poll(c, m);
        }
        // Any of the 19 slots not filled by the lengths just read are zeroed through the same
        // order table, continuing from the current S2.
        m.WriteU32(c.V1, c.S6);
        c.V0 = ((int)(c.S2) < 19) ? 1u : 0u;
        goto TestClear;
    // T1 is reset to the table page just before each jump here, so adding the offset rebuilds the
    // order-table address on every pass.
    ClearNext:
        c.T1 = c.T1 + 0x000070B8;
        c.V0 = (uint)((int)(c.S2) + (int)(c.T1));
        c.S2 = c.S2 + 1;
        c.V0 = m.ReadU8(c.V0);
        c.T0 = m.ReadU32(c.SP + 2604);
        c.V0 = (uint)(c.V0 << 2);
        c.V0 = (uint)((int)(c.T0) + (int)(c.V0));
        m.WriteU32(c.V0, 0x00000000);
    // Entry point when no lengths were read. S2 is still 0 there, so all 19 slots are cleared.
    CheckClear:
        c.V0 = ((int)(c.S2) < 19) ? 1u : 0u;
    TestClear:
        if (c.V0 != 0) {
            c.T1 = 0x800A0000;
            Irq.Poll(c, m);
            goto ClearNext;
        }
        // Builds the decoding table for the 19-symbol code-length alphabet from the array at
        // SP+40. The stack arguments are two zero words, the addresses of fields 56 and 64, and 7.
        // The loop below reads field 56 as the table base and field 64 as the number of index
        // bits.
        c.T1 = 0x800A0000;
        c.A0 = c.S0;
        c.A1 = c.SP + 40;
        c.A2 = 19;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = 7;
        m.WriteU32(c.SP + 16, 0);
        m.WriteU32(c.SP + 20, 0);
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80084F24;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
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
        // A3 holds the last literal length, which repeat code 16 copies. It starts at 0.
        c.A3 = 0;
        c.T1 = m.ReadU32(c.SP + 2600);
        c.T0 = m.ReadU32(c.SP + 2596);
        // The number of lengths to decode is the literal count plus the distance count; for
        // example 262 and 30 give 292 at SP+2592. The lookup mask is (1 << field 64) - 1, so an
        // index width of 7 gives 0x7F. The mask and the table base are kept on the stack because
        // the loop reuses their registers.
        c.V0 = 0x00000001;
        c.T1 = (uint)((int)(c.T1) + (int)(c.T0));
        m.WriteU32(c.SP + 2592, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.V0 = (uint)(c.V0 << ((int)(c.V1 & 0x1F)));
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 2588, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56);
        c.S2 = c.A3;
        if ((int)c.T0 <= 0) {
            m.WriteU32(c.SP + 2580, c.T1);
        } else {
            m.WriteU32(c.SP + 2580, c.T1);
            c.A1 = m.ReadU32(c.SP + 2604);
            // Each pass indexes the table with the masked low bits of the buffer. Entries are 8
            // bytes: the byte at offset 6 is the number of bits to consume, and the halfword at
            // offset 4 is the decoded symbol.
            while (true) {
                c.T1 = m.ReadU32(c.SP + 2588);
                c.T0 = m.ReadU32(c.SP + 2580);
                c.V0 = c.S3 & c.T1;
                c.V0 = (uint)(c.V0 << 3);
                c.A2 = (uint)((int)(c.T0) + (int)(c.V0));
                c.V1 = m.ReadU8(c.A2 + 6);
                c.S1 = c.S1 - c.V1;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> ((int)(c.V1 & 0x1F));
                } else {
                    c.S3 = c.S3 >> ((int)(c.V1 & 0x1F));
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16;
                    } else {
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
                        // A1, A2 and A3 must outlive the refill call, so they are parked at
                        // SP+2612 to SP+2620 and reloaded afterwards.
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                    c.S3 = c.S3 | c.V0;
                }
                c.V1 = m.ReadU16(c.A2 + 4);
                // Symbols 0 to 15 are lengths in their own right. Each is stored, remembered in A3
                // for a later repeat, and both the output slot and S2 advance by one.
                c.V0 = ((int)(c.V1) < 16) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 16;
                } else {
                    c.V0 = 16;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = c.A1 + 4;
                    c.S2 = c.S2 + 1;
                    goto NextLength;
                }
                // Symbol 16 repeats the remembered length using 2 extra bits. V1 starts at extra+2
                // and the loop stops when it wraps to 0xFFFFFFFF, so extra 0 writes 3 copies and
                // extra 3 writes 6.
                if (c.V1 != c.V0) {
                    c.S6 = c.S3 & 3;
                } else {
                    c.S6 = c.S3 & 3;
                    c.S1 = c.S1 - 2;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 2;
                    } else {
                        c.S3 = c.S3 >> 2;
                        if (c.S4 != c.S5) {
                            c.S1 = (uint)((int)(c.S1) + (int)(c.V0));
                        } else {
                            c.S1 = (uint)((int)(c.S1) + (int)(c.V0));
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.V1 = c.S6 + 2;
                    c.T1 = 0xFFFFFFFF;
                    if (c.V1 == c.T1) {
                        c.V0 = (uint)(c.S2 << 2);
                        goto NextLength;
                    }
                    // The write address is recomputed as base + S2*4 from the stack base. A1
                    // advances in step so that it points at the next free slot when the run ends.
                    c.V0 = (uint)(c.S2 << 2);
                    c.A0 = 0xFFFFFFFF;
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = (uint)((int)(c.V0) + (int)(c.T0));
                    while (true) {
                        m.WriteU32(c.V0, c.A3);
                        c.V0 = c.V0 + 4;
                        c.A1 = c.A1 + 4;
                        c.V1 = c.V1 - 1;
                        if (c.V1 == c.A0) break;
                        c.S2 = c.S2 + 1;
                        Irq.Poll(c, m);
                    }
                    // S2 is incremented between writes inside the loop and once after it, so it
                    // advances by exactly the number of words written.
                    c.S2 = c.S2 + 1;
                    goto NextLength;
                }
                // Symbol 17 writes a run of zeros using 3 extra bits, giving 3 to 10 zeros, and
                // then clears the remembered length.
                c.V0 = 17;
                if (c.V1 != c.V0) {
                    // The 7-bit mask for symbol 18 is taken before the branch; the symbol-17 path
                    // overwrites it with its own 3-bit mask.
                    c.S6 = c.S3 & 0x7F;
                } else {
                    c.S6 = c.S3 & 0x7F;
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 3;
                    } else {
                        c.S3 = c.S3 >> 3;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16;
                        } else {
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                        c.S3 = c.S3 | c.V0;
                    }
                    c.V1 = c.S6 + 2;
                    c.T1 = 0xFFFFFFFF;
                    if (c.V1 == c.T1) {
                        c.V0 = (uint)(c.S2 << 2);
                        goto ResetRepeat;
                    }
                    c.V0 = (uint)(c.S2 << 2);
                    c.A0 = 0xFFFFFFFF;
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = (uint)((int)(c.V0) + (int)(c.T0));
                    while (true) {
                        m.WriteU32(c.V0, 0x00000000);
                        c.V0 = c.V0 + 4;
                        c.A1 = c.A1 + 4;
                        c.V1 = c.V1 - 1;
                        if (c.V1 == c.A0) break;
                        c.S2 = c.S2 + 1;
                        Irq.Poll(c, m);
                    }
                    c.S2 = c.S2 + 1;
                    c.A3 = 0;
                    goto NextLength;
                }
                // Any symbol above 17 reads 7 extra bits. V1 = extra+10 yields extra+11 zeros,
                // from 11 to 138.
                c.S1 = c.S1 - 7;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 7;
                } else {
                    c.S3 = c.S3 >> 7;
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16;
                    } else {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                    c.S3 = c.S3 | c.V0;
                }
                c.V1 = c.S6 + 10;
                c.T1 = 0xFFFFFFFF;
                if (c.V1 == c.T1) {
                    c.V0 = (uint)(c.S2 << 2);
                } else {
                    c.V0 = (uint)(c.S2 << 2);
                    c.A0 = 0xFFFFFFFF;
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = (uint)((int)(c.V0) + (int)(c.T0));
                    while (true) {
                        m.WriteU32(c.V0, 0x00000000);
                        c.V0 = c.V0 + 4;
                        c.A1 = c.A1 + 4;
                        c.V1 = c.V1 - 1;
                        if (c.V1 == c.A0) break;
                        c.S2 = c.S2 + 1;
                        Irq.Poll(c, m);
                    }
                    c.S2 = c.S2 + 1;
                }
            // After a zero run, a following code 16 repeats a length of 0.
            ResetRepeat:
                c.A3 = 0;
            // Decoding continues until S2 reaches the total stored at SP+2592.
            NextLength:
                c.T1 = m.ReadU32(c.SP + 2592);
                c.V0 = ((int)(c.S2) < (int)(c.T1)) ? 1u : 0u;
                if (c.V0 == 0) break;
                Irq.Poll(c, m);
            }
        }
        // The hook at field 0 runs again before the literal/length table is built.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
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
        // Builds the literal/length table from the same array at SP+40, using the count at SP+2600
        // and A3 = 257. The stack arguments are the table addresses 0x800A6FC0 and 0x800A7000, the
        // addresses of fields 56 and 64, and 9.
        c.A0 = c.S0;
        c.A1 = c.SP + 40;
        c.A2 = m.ReadU32(c.SP + 2600);
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A3 = 257;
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
        c.V0 = 9;
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80085364;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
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
        // Sets up the distance-table call that is issued after the if/else. Its lengths start
        // directly after the literal lengths, at base + literal count * 4, so 262 literal lengths
        // put them 1048 bytes in. It uses fields 60 and 68, A3 = 0, the tables at 0x800A7040 and
        // 0x800A707C, and 6.
        c.A0 = c.S0;
        c.A3 = 0;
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
        c.V0 = 6;
        m.WriteU32(c.SP + 32, c.V0);
        c.A1 = (uint)(c.T0 << 2);
        c.A1 = (uint)((int)(c.T1) + (int)(c.A1));
    } else {
        // Block types 0 and 1 arrive here. Type 1 skips the stored-block code below.
        if (c.S2 != 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            // Drops bits to reach a byte boundary. The valid bits number S1+16, and S1 & 7 equals
            // that count mod 8. Example: S1=5 means 21 valid bits; dropping 5 leaves 16.
            c.V0 = c.S1 & 7;
            c.S1 = c.S1 - c.V0;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> ((int)(c.V0 & 0x1F));
            } else {
                c.S3 = c.S3 >> ((int)(c.V0 & 0x1F));
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16;
                } else {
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
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                c.S3 = c.S3 | c.V0;
            }
            // Two 16-bit fields follow. The first is the byte count, which is kept at SP+2592.
            c.S6 = c.S3 & 65535;
            c.S1 = c.S1 - 16;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 16;
            } else {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16;
                } else {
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
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32(c.SP + 2592, c.S6);
            c.S6 = c.S3 & 65535;
            c.S1 = c.S1 - 16;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 16;
            } else {
                c.S3 = c.S3 >> 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16;
                } else {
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
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                c.S3 = c.S3 | c.V0;
            }
            // The counter is held as count-1, and the loop stops when it reaches 0xFFFFFFFF, which
            // is kept in S2. A count of 0 goes straight to the exit.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 0xFFFFFFFF;
            c.T0 = c.T0 - 1;
            if (c.T0 == c.T1) {
                m.WriteU32(c.SP + 2592, c.T0);
                goto BlockDone;
            }
            m.WriteU32(c.SP + 2592, c.T0);
            c.S2 = 0xFFFFFFFF;
            while (true) {
                // When the output position reaches the output end, the routine at field 28 is
                // called with both fields set to that end. The output position and end are then
                // reloaded from the returned state.
                if (c.S7 != c.FP) {
                    c.A0 = c.S0;
                } else {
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
                // Each byte passes through the bit buffer 8 bits at a time. This is needed because
                // the words already ORed into the buffer hold input bytes that the input pointer
                // has moved past.
                c.S6 = c.S3 & 255;
                c.S1 = c.S1 - 8;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 8;
                } else {
                    c.S3 = c.S3 >> 8;
                    if (c.S4 != c.S5) {
                        c.S1 = c.S1 + 16;
                    } else {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << ((int)(c.S1 & 0x1F)));
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU8(c.S7, (byte)c.S6);
                // The remaining count lives at SP+2592 between iterations.
                c.T0 = m.ReadU32(c.SP + 2592);
                c.S7 = c.S7 + 1;
                c.T0 = c.T0 - 1;
                if (c.T0 == c.S2) break;
                m.WriteU32(c.SP + 2592, c.T0);
                Irq.Poll(c, m);
            }
            m.WriteU32(c.SP + 2592, c.T0);
            goto BlockDone;
        }
        // Any block type other than 0, 1 or 2 reaches this point and goes straight to the exit
        // check.
        if (c.S2 != c.V0) {
            c.A0 = 8;
            goto BlockDone;
        }
        // Fixed path. The literal lengths at SP+1304 are 8 for symbols 0-143 (written downward
        // from SP+1876, which is SP+1304 + 143*4), 9 for 144-255, 7 for 256-279 and 8 for 280-287.
        c.A0 = 8;
        c.S2 = 143;
        c.V0 = m.ReadU32(c.S0 + 44);
        c.V1 = c.SP + 1876;
        m.WriteU32(c.S0 + 52, c.V0);
        while (true) {
            m.WriteU32(c.V1, c.A0);
            c.S2 = c.S2 - 1;
            if ((int)c.S2 < 0) break;
            c.V1 = c.V1 - 4;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 - 4;
        c.S2 = 144;
        c.A0 = 9;
        // SP+1880 is SP+1304 + 144*4, the slot for symbol 144.
        c.V1 = c.SP + 1880;
        while (true) {
            m.WriteU32(c.V1, c.A0);
            c.S2 = c.S2 + 1;
            c.V0 = ((int)(c.S2) < 256) ? 1u : 0u;
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 4;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 4;
        c.V0 = ((int)(c.S2) < 280) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = (uint)(c.S2 << 2);
        } else {
            c.V0 = (uint)(c.S2 << 2);
            c.A0 = 7;
            c.V1 = c.SP + 1304;
            c.V1 = (uint)((int)(c.V0) + (int)(c.V1));
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1;
                c.V0 = ((int)(c.S2) < 280) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 4;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4;
        }
        c.V0 = ((int)(c.S2) < 288) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.SP + 1304;
        } else {
            c.V1 = c.SP + 1304;
            c.A0 = 8;
            c.V0 = (uint)(c.S2 << 2);
            c.V1 = (uint)((int)(c.V0) + (int)(c.V1));
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1;
                c.V0 = ((int)(c.S2) < 288) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 4;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4;
        }
        // Writes 30 distance lengths of 5, downward from SP+2572 to SP+2456.
        c.V1 = 0x00000005;
        c.S2 = 29;
        c.V0 = c.SP + 2572;
        while (true) {
            m.WriteU32(c.V0, c.V1);
            c.S2 = c.S2 - 1;
            if ((int)c.S2 < 0) break;
            c.V0 = c.V0 - 4;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 - 4;
        // Literal/length table for the fixed lengths: 288 entries, A3 = 257, the same table
        // addresses as the dynamic path, and 7 index bits instead of 9.
        c.A0 = c.S0;
        c.A1 = c.SP + 1304;
        c.A2 = 288;
        c.A3 = 257;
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
        c.V0 = 7;
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x8008574C;
        Dispatcher.Call(c, m, 0x80083E00);
        // Sets up the fixed distance table: 30 lengths from SP+2456, fields 60 and 68, and 5 index
        // bits instead of 6. The call itself is the shared one after the if/else.
        c.A0 = c.S0;
        c.A1 = c.SP + 2456;
        c.A2 = 30;
        c.A3 = 0;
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
        c.V0 = 5;
        m.WriteU32(c.SP + 32, c.V0);
    }
    // This shared call builds whichever distance table the chosen path set up.
    c.RA = 0x80085794;
    Dispatcher.Call(c, m, 0x80083E00);
    c.V0 = m.ReadU32(c.S0);
    if (c.V0 == 0) {
        c.A0 = c.S0;
    } else {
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
    // Spills the reader and output fields and hands the state to 0x80084364. Afterwards the fields
    // are reloaded from S0 rather than from a returned pointer.
    c.A0 = c.S0;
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
// Common exit for stored blocks, unknown types and decoded blocks. If the word at SP+2584 is zero,
// execution continues at 0x80084B5C with the lowest buffered bit in S6. Otherwise the saved
// registers are restored from the frame.
BlockDone:
    c.T1 = m.ReadU32(c.SP + 2584);
    if (c.T1 == 0) {
        // This only peeks at the bit: S1 and S3 are left unchanged.
        c.S6 = c.S3 & 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80084B5C);
        return;
    }
    c.S6 = c.S3 & 1;
    // Reloads RA, FP and S0-S7 from the slots at SP+2624 to SP+2660.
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
    // Pops the entire 2664-byte frame once the saved registers are back.
    c.SP = c.SP + 2664;
    }
}
