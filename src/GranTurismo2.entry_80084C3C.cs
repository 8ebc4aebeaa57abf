/*
 * Decodes one compressed block from a bit stream whose state is kept in a structure at S0. The
 * block kind comes from S6 and is copied to S2. Bits come from the 32-bit buffer S3, with S1
 * counting spare bits. The buffer is refilled a halfword at a time from S4 until S4 meets S5, when
 * the function pointer at S0+4 is called for more input. Raw bytes go to S7 until it meets FP,
 * when the pointer at S0+28 is called. Kind 2 reads a small length set and then two length runs,
 * kind 1 fills fixed length arrays, and both finish by building two tables through 0x80083E00 and
 * calling 0x80084364. Kind 0 copies a byte-aligned run directly, and other kinds do neither. Each
 * call through a pointer in the structure spills the working registers into it and reloads them
 * from the pointer returned in V0. A word at SP+2584 then chooses between continuing at 0x80084B5C
 * and unwinding the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084C3C(CpuContext c, IMemory m)
        {
            // Cleared by the kind-0 path and by any kind other than 0, 1 or 2, so only kinds 1 and
            // 2 reach the shared build of the second table and the call to 0x80084364 near the
            // end.
            bool buildTables = true;
            // The word at S0 is an optional function pointer, and zero means none. It is checked
            // here, between the table builds, and before the final hand-off, and each time it is
            // set it is called with S0 in A0.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                // S2 takes the kind from S6 on both branches before the call, because the callee's
                // return reloads S6 from S0+72 and could change it.
                c.S2 = c.S6;
            }
            else
            {
                // The kind is copied before the spill so it survives the reload of S6 that follows
                // the callback.
                c.S2 = c.S6;
                c.A0 = c.S0;
                // Spill the input pointer (12), input end (16), bit buffer (20), spare-bit count
                // (24), output pointer (36), output end (40) and S6 (72), so the callee works on
                // the current stream position.
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084C70u;
                // The callee's V0 becomes the new S0 and every spilled register is reloaded from
                // it. Changes the callee makes to the structure therefore take effect here, and it
                // may hand back a different structure.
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
            // Kind 2 reads three header fields LSB-first from S3: 5 bits, 5 bits and 4 bits.
            c.V0 = 0x00000002u;
            if (c.S2 == c.V0)
            {
                // Every field read has this shape. Mask the low bits and subtract the width from
                // S1. If S1 goes negative, add 16 and OR in the next halfword shifted left by the
                // new S1. S3 thus holds S1+16 valid bits, so up to 16 bits can be masked before
                // the count is checked. Example: S1=3 and width 5 give -2. S3 shifts right 5,
                // leaving 14 valid bits, S1 becomes 14, and the halfword lands at bit 14, giving
                // 30 = 14+16.
                c.S6 = c.S3 & 0x1Fu;
                c.S1 = c.S1 - 0x00000005u;
                // A non-negative S1 means the buffer still has at least 16 spare bits after this
                // read, so only the shift is needed.
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    // The input function is called only once the halfword pointer S4 has reached
                    // S5. Otherwise the next halfword is read straight from S4.
                    if (c.S4 != c.S5)
                    {
                        // After adding 16, S1 is in 0..15 for any width up to 16, since S1 was at
                        // least -16.
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        // The refill pointer is at S0+4. S5 is stored for both 12 and 16 because
                        // S4 equals S5 on this branch.
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084CDCu;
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
                    // The halfword is read after S1 was raised, so it sits just above the bits
                    // still in S3 and S4 moves on by two bytes.
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // This 5-bit field plus 257 gives 257 to 288 lengths for the first run. It is kept
                // at SP+2600 as the count for the first large table build and as the offset to the
                // second run.
                c.S6 = c.S6 + 257u;
                m.WriteU32(c.SP + 2600u, c.S6);
                // The second 5-bit field uses the same refill path, with its own spill of the
                // current registers when input runs out.
                c.S6 = c.S3 & 0x1Fu;
                c.S1 = c.S1 - 0x00000005u;
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    // The check against S5 happens only after S1 went negative, so the input
                    // function can run in the middle of a header read.
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        // The refill call is made with S0 in A0, and the pointer comes fresh from
                        // S0+4 each time, so the callee may replace it.
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084D54u;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // This 5-bit field plus 1 gives 1 to 32 lengths for the second run. It is stored
                // at SP+2596 and read back for the total count and the second table build.
                c.S6 = c.S6 + 1u;
                m.WriteU32(c.SP + 2596u, c.S6);
                // A 4-bit field. Adding 4 below gives 4 to 19 three-bit lengths to read.
                c.S6 = c.S3 & 15u;
                c.S1 = c.S1 - 0x00000004u;
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 4;
                }
                else
                {
                    c.S3 = c.S3 >> 4;
                    // Same refill as the other header fields. The result is ORed into S3 only
                    // after S3 has dropped the four bits just taken.
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084DCCu;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 indexes the 19-entry small length set and starts at 0.
                c.S2 = 0u;
                // S0+52 is set from S0+44 before the small table build. The same copy is made
                // again before the first large build and in kind 1.
                c.V0 = m.ReadU32(c.S0 + 44u);
                // A1 is the number of 3-bit lengths to read.
                c.A1 = c.S6 + 4u;
                if (unchecked((int)c.A1 <= 0))
                {
                    // The copy to S0+52 is made on both branches so it always precedes the small
                    // table build.
                    m.WriteU32(c.S0 + 52u, c.V0);
                    c.V0 = (int)c.S2 < 19 ? 1u : 0u;
                }
                else
                {
                    // Same copy as the other branch, placed before the read loop.
                    m.WriteU32(c.S0 + 52u, c.V0);
                    while (true)
                    {
                        // Each pass reads a 3-bit length. It is stored not at slot S2 but at the
                        // slot given by the byte at 0x800A0000+28856+S2, so the lengths land in
                        // the word array at [SP+2604] in the order that byte table names.
                        c.S6 = c.S3 & 7u;
                        c.S1 = c.S1 - 0x00000003u;
                        c.T1 = 0x800A0000u;
                        c.T1 = c.T1 + 28856u;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = (uint)m.ReadU8(c.V0);
                        // The array base is reloaded from the stack on every pass rather than kept
                        // in a register, because the refill callback below may change any
                        // register.
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        // Slots are words, so the byte from the table is scaled by 4 before adding
                        // the base.
                        c.V0 = c.V0 << 2;
                        if (unchecked((int)c.S1 >= 0))
                        {
                            c.V1 = c.T0 + c.V0;
                        }
                        else
                        {
                            c.V1 = c.T0 + c.V0;
                            // Refill for the 3-bit read. It can happen on any pass, so the target
                            // slot address must survive the call.
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 0x00000010u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x00000010u;
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                // V1 (target slot address) and A1 (count of lengths) are parked at
                                // SP+2608 and SP+2612 across the callback and restored after it.
                                m.WriteU32(c.SP + 2608u, c.V1);
                                m.WriteU32(c.SP + 2612u, c.A1);
                                c.RA = 0x80084E74u;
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
                                c.V1 = m.ReadU32(c.SP + 2608u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The length read on this pass is stored only after the bound check, so
                        // the last one is written by the store after the loop. With A1=4, slots
                        // for S2=0..2 are stored inside the loop and the fourth after it.
                        c.S2 = c.S2 + 1u;
                        c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        // Store the 3-bit length read on this pass into the slot computed for it.
                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    // Writes the final length, which the loop left unstored when it broke.
                    m.WriteU32(c.V1, c.S6);
                    // S2 now equals the number of lengths read, and the remaining slots up to 19
                    // are cleared below.
                    c.V0 = (int)c.S2 < 19 ? 1u : 0u;
                }
                // Every slot not read from the stream gets length 0, again placed through the byte
                // table, so the small build always sees 19 defined entries. After 19 lengths have
                // been read this loop does nothing.
                while (c.V0 != 0u)
                {
                    c.T1 = 0x800A0000u;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.T0 + c.V0;
                    // Zero marks the slot as having no length.
                    m.WriteU32(c.V0, 0u);
                    c.V0 = (int)c.S2 < 19 ? 1u : 0u;
                }
                // Small table build arguments. A1 is SP+40, A2 and A3 are both 19, SP+16 and SP+20
                // are zero, the output slots are S0+56 and S0+64, and SP+32 holds 7. The decode
                // loop below reads S0+56 as a table of 8-byte entries and S0+64 as its index
                // width.
                c.T1 = 0x800A0000u;
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = 0x13u;
                c.A3 = c.A2;
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 16u, 0u);
                m.WriteU32(c.SP + 20u, 0u);
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 0x80084F24u;
                // Called directly by address. The registers are not spilled to the structure
                // around this call.
                Dispatcher.Call(c, m, 0x80083E00u);
                // Optional callback between the small build and the length decode. The decode
                // reads S0+56 and S0+64 only after this point, so a callback that changes them is
                // seen.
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
                    c.RA = 0x80084F54u;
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
                // A3 holds the last explicit length written. It starts at 0, so a repeat code
                // before any length repeats 0.
                c.A3 = 0u;
                c.T1 = m.ReadU32(c.SP + 2600u);
                c.T0 = m.ReadU32(c.SP + 2596u);
                c.V0 = 0x00000001u;
                // The total of both runs is stored at SP+2592 and bounds the decode loop. The
                // smallest header gives 257+1=258, the largest 288+32=320.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592u, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64u);
                c.T0 = m.ReadU32(c.SP + 2592u);
                // Mask of the low S0+64 bits. If the width there is 7, the mask is (1<<7)-1 =
                // 0x7F.
                c.V0 = c.V0 << (int)(c.V1 & 31);
                c.V0 = c.V0 - 0x00000001u;
                m.WriteU32(c.SP + 2588u, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56u);
                c.S2 = c.A3;
                // The table base from S0+56 is kept at SP+2580. The loop reloads it and the mask
                // from the stack on every pass, because the refill callback can change any
                // register.
                if (unchecked((int)c.T0 <= 0))
                {
                    m.WriteU32(c.SP + 2580u, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580u, c.T1);
                    // A1 is the write pointer into the length array. It advances four bytes for
                    // each length stored, in step with S2.
                    c.A1 = m.ReadU32(c.SP + 2604u);
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 2588u);
                        c.T0 = m.ReadU32(c.SP + 2580u);
                        // Lookup: entry = base + (S3 & mask)*8. Byte 6 of the entry is the number
                        // of bits it consumes and halfword 4 is its value. Example: low bits 5
                        // select base+40. Only byte-6 bits are consumed, not the full mask width,
                        // so the bits after a short code stay in S3 for the next lookup.
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                        c.S1 = c.S1 - c.V1;
                        if (unchecked((int)c.S1 >= 0))
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31);
                            // Refill after consuming the entry's bit count. The entry address A2
                            // is still needed to read the value, so it is parked too.
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 0x00000010u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x00000010u;
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                // A1, A2 and A3 are parked at SP+2612, SP+2616 and SP+2620 because
                                // the callback may overwrite them, and all three are used after
                                // it.
                                m.WriteU32(c.SP + 2612u, c.A1);
                                m.WriteU32(c.SP + 2616u, c.A2);
                                m.WriteU32(c.SP + 2620u, c.A3);
                                c.RA = 0x80085018u;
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
                                c.A2 = m.ReadU32(c.SP + 2616u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The value is read after the refill, from the entry found before it. A2
                        // was restored, so the same entry is used.
                        c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                        // Values below 16 are explicit lengths. Each one is written at A1 and
                        // remembered in A3 for a later repeat.
                        c.V0 = (int)c.V1 < 16 ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0x10u;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4u;
                            c.S2 = c.S2 + 1u;
                        }
                        else
                        {
                            c.V0 = 0x10u;
                            // Value 16 repeats the previous length A3, 3 to 6 times, from a 2-bit
                            // count plus 3.
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 3u;
                                c.S1 = c.S1 - 0x00000002u;
                                if (unchecked((int)c.S1 >= 0))
                                {
                                    c.S3 = c.S3 >> 2;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 2;
                                    // The 2-bit count may also cross a halfword. Only A1 and A3
                                    // need parking here, since the entry is no longer used.
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + c.V0;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + c.V0;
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
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << (int)(c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 counts down to all ones, so the loop stores S6+3 times. With
                                // S6=0, V1 goes 2, 1, 0, -1 for three stores. Stores go to
                                // [SP+2604]+S2*4 and S2 rises once per store, the last time after
                                // the loop. A1 is advanced by 4 per store so it stays in step.
                                c.V1 = c.S6 + 2u;
                                c.T1 = 0xFFFFFFFFu;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                }
                                else
                                {
                                    c.V0 = c.S2 << 2;
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604u);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        // Each repeated entry gets the remembered length A3.
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 0x00000001u;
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
                                // S6 is set before the 17 test, but both later branches overwrite
                                // it with their own count field.
                                c.S6 = c.S3 & 3u;
                                c.V0 = 0x00000011u;
                                // Value 17 writes 3 to 10 zero lengths from a 3-bit count plus 3.
                                // A3 is then cleared, so a following 16 repeats zero.
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = c.S3 & 127u;
                                    c.S6 = c.S3 & 7u;
                                    c.S1 = c.S1 - 0x00000003u;
                                    if (unchecked((int)c.S1 >= 0))
                                    {
                                        c.S3 = c.S3 >> 3;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 3;
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + 0x00000010u;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + 0x00000010u;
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
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = count+2, so the loop below stores count+3 zeros, as in
                                    // the repeat case.
                                    c.V1 = c.S6 + 2u;
                                    c.T1 = 0xFFFFFFFFu;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604u);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            // The run writes zeros instead of A3, and A1 still
                                            // moves with S2.
                                            m.WriteU32(c.V0, 0u);
                                            c.V0 = c.V0 + 4u;
                                            c.A1 = c.A1 + 4u;
                                            c.V1 = c.V1 - 0x00000001u;
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                    // After a run of zeros the previous length is treated as zero.
                                    c.A3 = 0u;
                                }
                                else
                                {
                                    // Any value of 18 or more writes 11 to 138 zeros from a 7-bit
                                    // count plus 11. A field of 127 gives V1=137 and 138 stores.
                                    c.S6 = c.S3 & 127u;
                                    c.S1 = c.S1 - 0x00000007u;
                                    if (unchecked((int)c.S1 >= 0))
                                    {
                                        c.S3 = c.S3 >> 7;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 7;
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + 0x00000010u;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + 0x00000010u;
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
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // Offset of 10, not 2, so the same countdown yields count+11
                                    // stores.
                                    c.V1 = c.S6 + 10u;
                                    c.T1 = 0xFFFFFFFFu;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604u);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0u);
                                            c.V0 = c.V0 + 4u;
                                            c.A1 = c.A1 + 4u;
                                            c.V1 = c.V1 - 0x00000001u;
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                    // A3 is cleared as in the value-17 case.
                                    c.A3 = 0u;
                                }
                            }
                        }
                        // The loop continues while S2 is below the total at SP+2592. A repeat or
                        // zero run advances S2 by several at once.
                        c.T1 = m.ReadU32(c.SP + 2592u);
                        c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        // Checked once per decoded entry, after the bound test.
                        Irq.Poll(c, m);
                    }
                }
                // Optional callback after the length decode and before the first large table
                // build.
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
                // First large build: A1=SP+40, the count from SP+2600, A3=257, base tables at
                // 0x800A0000+28608 and +28672, SP+32=9. The output slots are S0+56 and S0+64, the
                // same ones the small build used.
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = m.ReadU32(c.SP + 2600u);
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.A3 = 0x00000101u;
                // S0+52 is set from S0+44 again, ahead of this build.
                m.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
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
                // Optional callback between the two large builds.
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
                // The second build's arguments are only prepared here, and the call is the shared
                // one under buildTables. A1 points just past the first run at [SP+2604]+count*4,
                // so a first run of 257 starts the second run 1028 bytes in. A2 is the second
                // count, A3=0, the output slots are S0+60 and S0+68, and SP+32=6.
                c.A0 = c.S0;
                c.A3 = 0u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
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
            else if (c.S2 != 0u)
            {
                // Kind 1 uses fixed lengths. Any kind above 1 other than 2 skips the table work.
                c.V0 = 1u;
                if (c.S2 != c.V0)
                {
                    c.A0 = 0x00000008u;
                    buildTables = false;
                }
                else
                {
                    // The 288-word array at SP+1304 is filled in four runs. Slots 0 to 143 get 8,
                    // written downward from SP+1876 = 1304+143*4 while S2 counts 143 down to -1.
                    c.A0 = 0x00000008u;
                    c.S2 = 0x0000008Fu;
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.V1 = c.SP + 1876u;
                    // S0+52 is set from S0+44 before the fixed builds, as in kind 2.
                    m.WriteU32(c.S0 + 52u, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1u;
                        if (unchecked((int)c.S2 < 0))
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 - 4u;
                    // Slots 144 to 255 get 9, from SP+1880 = 1304+144*4 upward while S2 runs from
                    // 144 to 255.
                    c.S2 = 0x00000090u;
                    c.A0 = 0x00000009u;
                    c.V1 = c.SP + 1880u;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = (int)c.S2 < 256 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                    // Slots 256 to 279 get 7. The address is rebuilt from S2 rather than taken
                    // from V1.
                    c.V0 = (int)c.S2 < 280 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
                    {
                        c.V0 = c.S2 << 2;
                        c.A0 = 0x00000007u;
                        c.V1 = c.SP + 1304u;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1u;
                            c.V0 = (int)c.S2 < 280 ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    // Slots 280 to 287 get 8, completing all 288 entries.
                    c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.SP + 1304u;
                    }
                    else
                    {
                        c.V1 = c.SP + 1304u;
                        c.A0 = 0x00000008u;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1u;
                            c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    // Thirty words of 5 are filled downward from SP+2572 to SP+2456 while S2
                    // counts 29 down to -1.
                    c.V1 = 0x00000005u;
                    c.S2 = 0x0000001Du;
                    c.V0 = c.SP + 2572u;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1u;
                        if (unchecked((int)c.S2 < 0))
                        {
                            break;
                        }
                        c.V0 = c.V0 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.V0 - 4u;
                    // First fixed build: all 288 lengths, A3=257, the same base tables and output
                    // slots as kind 2, but 7 at SP+32 where kind 2 passes 9.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 1304u;
                    c.A2 = 0x120u;
                    c.A3 = 0x00000101u;
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28608u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28672u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = c.S0 + 56u;
                    m.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = c.S0 + 64u;
                    m.WriteU32(c.SP + 28u, c.V0);
                    c.V0 = 7u;
                    m.WriteU32(c.SP + 32u, c.V0);
                    c.RA = 0x8008574Cu;
                    Dispatcher.Call(c, m, 0x80083E00u);
                    // The second build's arguments are left in place for the shared call: 30
                    // lengths at SP+2456, A3=0, tables at +28736 and +28796, outputs S0+60 and
                    // S0+68, SP+32=5.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 2456u;
                    c.A2 = 0x1Eu;
                    c.A3 = 0u;
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28736u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28796u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = c.S0 + 60u;
                    m.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = c.S0 + 68u;
                    m.WriteU32(c.SP + 28u, c.V0);
                    c.V0 = 5u;
                    m.WriteU32(c.SP + 32u, c.V0);
                }
            }
            else
            {
                // Kind 0 copies raw bytes and skips both builds and the call to 0x80084364.
                buildTables = false;
                c.V0 = 1u;
                // Drops S1&7 bits. This leaves S1+16 minus that amount valid bits, which is a
                // multiple of 8, so later reads start on a byte boundary. Example: S1=11 gives 27
                // valid bits, drops 3, and leaves 24 with S1=8.
                c.V0 = c.S1 & 7u;
                c.S1 = c.S1 - c.V0;
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> (int)(c.V0 & 31);
                }
                else
                {
                    // The drop can send S1 negative, in which case a halfword is pulled as for any
                    // read.
                    c.S3 = c.S3 >> (int)(c.V0 & 31);
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x8008544Cu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // A 16-bit byte count is kept at SP+2592.
                c.S6 = c.S3 & 0xFFFFu;
                c.S1 = c.S1 - 0x00000010u;
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800854B8u;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 2592u, c.S6);
                // A second 16-bit field is read into S6. Only the first count drives the copy
                // below.
                c.S6 = c.S3 & 0xFFFFu;
                c.S1 = c.S1 - 0x00000010u;
                if (unchecked((int)c.S1 >= 0))
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 0x00000010u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x00000010u;
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x8008552Cu;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The count becomes count-1 and is run down to all ones. A count of 0 copies
                // nothing, and a count of 3 stores bytes at T0=2, 1 and 0.
                c.T0 = m.ReadU32(c.SP + 2592u);
                c.T1 = 0xFFFFFFFFu;
                c.T0 = c.T0 - 1u;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 2592u, c.T0);
                }
                else
                {
                    m.WriteU32(c.SP + 2592u, c.T0);
                    // S2 holds the all-ones value the countdown stops at.
                    c.S2 = c.T1;
                    while (true)
                    {
                        // Before each byte, if the output pointer S7 has reached FP, the function
                        // at S0+28 is called. FP is stored for both 36 and 40 because they are
                        // equal here. S7 and FP are reloaded after the call, so it may move or
                        // extend the output.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 28u);
                            m.WriteU32(c.A0 + 12u, c.S4);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.FP);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x800855A0u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                        }
                        // Each copied byte is taken as 8 bits from the buffer, which stays
                        // byte-aligned after the drop above.
                        c.S6 = c.S3 & 255u;
                        c.S1 = c.S1 - 0x00000008u;
                        if (unchecked((int)c.S1 >= 0))
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
                            // Two bytes come out of each halfword, so this refill runs about every
                            // other byte.
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 0x00000010u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x00000010u;
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                c.RA = 0x800855FCu;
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Store the low 8 bits and advance the output pointer.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 2592u);
                        c.S7 = c.S7 + 1u;
                        c.T0 = c.T0 - 1u;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        // The remaining count is kept on the stack across passes, because the
                        // callbacks can change any register.
                        m.WriteU32(c.SP + 2592u, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                }
            }
            // Shared tail for kinds 1 and 2. It runs the second build with the arguments already
            // prepared, gives the optional callback a turn, then spills the bit and output state
            // and calls 0x80084364 with S0 in A0.
            if (buildTables)
            {
                c.RA = 0x80085794u;
                Dispatcher.Call(c, m, 0x80083E00u);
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
                // Six registers are spilled and reloaded around this call. S6 is not, and neither
                // are S2 or the argument registers.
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
            }
            // If the word at SP+2584 is zero, execution continues at 0x80084B5C in this same
            // frame. If it is nonzero, the saved RA, FP and S7 to S0 are reloaded from SP+2624 to
            // SP+2660 and the 2664-byte frame is released.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0u)
            {
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
                // The method returns right after this call, and SP is left unchanged, so the
                // target runs with this frame and its stack slots in place.
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            c.S6 = c.S3 & 1u;
            // Restore the return address and callee-saved registers in the slots they were stored
            // in, highest first.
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
            // Releasing the frame last, after all reads from it, keeps the restores relative to
            // the same SP.
            c.SP = c.SP + 2664u;
        }
    }
}
