/*
 * Reads a compressed byte stream through a bit reader that takes 16 bits at a time. It first skips
 * a short header, then decodes DEFLATE-format blocks until it reaches a block whose final bit is
 * set. The bit buffer is in S3 and its fill count in S1, S4 and S5 bound the input, S7 and FP
 * bound the output, and S0 points at a state record whose fields mirror those registers. When the
 * input runs out, the output fills, or the hook pointer at record offset 0 is non-zero, the
 * registers are stored into the record, a function pointer taken from the record is called through
 * the dispatcher, and all state is reloaded from the record that call returns. Huffman tables are
 * built by 0x80083E00 from code-length arrays in this frame, and 0x80084364 runs once both tables
 * of a block exist.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Works in a 2664-byte stack frame that it releases on return. Slots from SP+2576 upward
        /// hold the header flags, the final-block bit, counts, the table pointer and mask, and
        /// spill space for values that must survive a dispatched hook; SP+40 and SP+0x518 hold
        /// arrays of 32-bit code lengths. Record fields used: +4 input refill hook, +0 optional
        /// hook, +28 output hook, +12/+16 input cursor and end, +20 bit buffer, +24 bit count,
        /// +36/+40 output cursor and end, +72 the S6 value, +56/+64 and +60/+68 two table pointers
        /// with their lookup widths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084968(CpuContext c, IMemory m)
        {
            // Every field read follows one pattern: mask the low n bits of S3, subtract n from S1
            // and shift S3 right by n; if S1 went negative, add 16 and OR the next input halfword
            // in at bit position S1. S3 therefore always holds S1 + 16 valid bits, with S1 in
            // 0..15, so any field up to 16 bits wide can be masked before the refill. Example: S1
            // = 3 (19 bits), read 8: S1 = -5 leaves 11 bits, S1 becomes 11 and the halfword lands
            // at bit 11, giving 27 = 11 + 16. This first header byte is taken and then discarded.
            c.S6 = (c.S3 & 0xFF);
            c.S1 = c.S1 - 8;
            // The cast to int is what detects a refill: S1 is stored unsigned, and only a negative
            // result (fewer than 16 bits left buffered) takes the refill branch.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                // While input remains, the refill simply reads the next halfword. The refill hook
                // is called first only when the cursor S4 has reached the end S5.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16;
                }
                else
                {
                    c.S1 = c.S1 + 16;
                    // The hook address is read from record +4. Before the call, the bit buffer,
                    // bit count, input end, output bounds and S6 are stored into the record so the
                    // hook can read and replace them.
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    // S5 is stored as the input cursor because S4 equals S5 on this path.
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    // RA is set to the guest address after this call, which is the return point
                    // the dispatched function sees.
                    c.RA = 0x800849A8;
                    Dispatcher.Call(c, m, c.V0);
                    // The hook returns a record pointer in V0, which becomes S0. The input range,
                    // bit buffer, count and output bounds are reloaded from it, so a hook can
                    // supply a fresh input range before the halfword read below.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                // S4 advances two bytes per refill, so input is consumed in whole halfwords and
                // the S4 == S5 test above matches exactly. The shift count is masked to 0..31.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The second header byte is read the same way. Its value ends up in the frame slot
            // SP+2576 and is tested later as a set of flag bits.
            c.S6 = (c.S3 & 0xFF);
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
                    c.S1 = c.S1 + 16;
                }
                else
                {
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
                    c.RA = 0x80084A14;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    // This refill also reloads S6 from +72, so the value saved at SP+2576 is
                    // whatever the record holds after the hook.
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The flag byte is kept in the frame because S6 is reused for every later field.
            m.WriteU32(c.SP + 2576, c.S6);
            // S2 counts down from 5 and the loop exits when it wraps to -1. Passes run with S2 at
            // 5, 4, 3, 2, 1 and 0, so six more bytes are read and discarded.
            c.S2 = 5;
            c.S6 = (c.S3 & 0xFF);
            while (true)
            {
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
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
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
                        c.RA = 0x80084A8C;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S2 = c.S2 - 1;
                c.T0 = 0xFFFFFFFF;
                // The wrap test compares against 0xFFFFFFFF because the counter is unsigned;
                // decrementing 0 yields that value.
                if (c.S2 == c.T0)
                {
                    break;
                }
                c.S6 = (c.S3 & 0xFF);
                // Irq.Poll is called once per repeated pass, here and in every loop below.
                Irq.Poll(c, m);
            }
            c.S6 = (c.S3 & 0xFF);
            // If the saved flag byte has bit value 8 set, bytes are consumed up to and including
            // the first zero byte; otherwise this step is skipped.
            c.T1 = m.ReadU32(c.SP + 2576);
            c.V0 = c.T1 & 8;
            if (c.V0 != 0)
            {
                while (true)
                {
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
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
                            c.RA = 0x80084B18;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // S6 holds the byte taken before this refill, so the loop stops right after
                    // consuming a zero byte, and that byte is not kept.
                    if (c.S6 == 0)
                    {
                        break;
                    }
                    c.S6 = (c.S3 & 0xFF);
                    Irq.Poll(c, m);
                }
                c.S6 = (c.S3 & 0xFF);
            }
            // SP+40 starts the code-length array for dynamic blocks. Its address is kept at
            // SP+2604 because A1, T0 and the other scratch registers are overwritten by hooks and
            // the table builder.
            c.T0 = c.SP + 40;
            m.WriteU32(c.SP + 2604, c.T0);
            // Each block starts with one bit, peeked here and stored at SP+2584 once consumed. The
            // outer loop repeats blocks until that stored bit is non-zero.
            c.S6 = (c.S3 & 1);
            while (true)
            {
                c.S1 = c.S1 - 1;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 1;
                }
                else
                {
                    c.S3 = c.S3 >> 1;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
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
                        c.RA = 0x80084B98;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 2584, c.S6);
                // The next two bits give the block type, which is copied into S2 below. Type 0
                // copies raw bytes, 1 uses fixed code lengths, 2 reads code lengths from the
                // stream, and 3 decodes nothing.
                c.S6 = (c.S3 & 3);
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
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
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
                        c.RA = 0x80084C0C;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Between steps the record's +0 field is checked. If it is non-zero it is called
                // like the refill hook, with the full register state stored first and reloaded
                // from the returned record; if it is zero, nothing is called.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.S2 = c.S6;
                }
                else
                {
                    // S2 takes the type before the hook runs, so the branch taken below does not
                    // depend on what the hook leaves in +72.
                    c.S2 = c.S6;
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084C70;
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
                // decodeBlock is set true by the type-1 and type-2 paths, which leave the
                // distance-table build arguments in registers and stack slots for the shared call
                // at the end of the pass. The stored and type-3 paths set it false.
                bool decodeBlock;
                c.V0 = 2;
                if (c.S2 == c.V0)
                {
                    // Dynamic block: a 5-bit field plus 257 gives the literal/length code count
                    // (257..288), which is stored at SP+2600.
                    c.S6 = (c.S3 & 0x1F);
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 257;
                    m.WriteU32(c.SP + 2600, c.S6);
                    // A second 5-bit field plus 1 gives the distance code count (1..32), which is
                    // stored at SP+2596.
                    c.S6 = (c.S3 & 0x1F);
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1;
                    m.WriteU32(c.SP + 2596, c.S6);
                    // A 4-bit field is read next. S6 + 4 then gives how many 3-bit lengths for the
                    // code-length code follow (4..19).
                    c.S6 = (c.S3 & 0xF);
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The record's +44 field is copied into +52 before each table setup. S2
                    // indexes the code-length entries from 0.
                    c.S2 = 0;
                    c.V0 = m.ReadU32(c.S0 + 44);
                    c.A1 = c.S6 + 4;
                    if ((int)c.A1 <= 0)
                    {
                        // If A1 is not positive, no lengths are read and the zero-fill loop below
                        // covers all 19 slots.
                        m.WriteU32(c.S0 + 52, c.V0);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    else
                    {
                        m.WriteU32(c.S0 + 52, c.V0);
                        // Each pass reads 3 bits into S6 and computes the slot for index S2, but
                        // the store happens one step later. Once S2 is bumped and still below A1
                        // the value is written, and on exit the last value is written after the
                        // loop. Example: A1 = 4 stores four values into the slots named by the
                        // first four table bytes.
                        while (true)
                        {
                            c.S6 = (c.S3 & 7);
                            c.S1 = c.S1 - 3;
                            // 0x800A70B8 is a byte table indexed by S2. Entry S2 names the array
                            // slot that receives the S2-th length, and slots are 4 bytes wide,
                            // hence the shift by 2.
                            c.T1 = 0x800A0000;
                            c.T1 = c.T1 + 0x70B8;
                            c.V0 = c.S2 + c.T1;
                            c.S3 = c.S3 >> 3;
                            c.V0 = m.ReadU8(c.V0);
                            c.T0 = m.ReadU32(c.SP + 2604);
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
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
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
                                    // V1 (the pending slot address) and A1 (the count) are live
                                    // across the refill hook, so they are spilled to SP+2608 and
                                    // SP+2612 and restored after it.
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            m.WriteU32(c.V1, c.S6);
                            Irq.Poll(c, m);
                        }
                        m.WriteU32(c.V1, c.S6);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    // Slots for order indices S2..18 are cleared so all 19 lengths are defined
                    // before the build. With A1 = 19 this loop does not run.
                    while (c.V0 != 0)
                    {
                        c.T1 = 0x800A0000;
                        Irq.Poll(c, m);
                        c.T1 = c.T1 + 0x70B8;
                        c.V0 = c.S2 + c.T1;
                        c.S2 = c.S2 + 1;
                        c.V0 = m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.T0 + c.V0;
                        m.WriteU32(c.V0, 0);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    // Builder arguments for the code-length code: the record, 19 lengths at SP+40,
                    // A2 = A3 = 19, zero in stack +16 and +20, addresses of record +56 and +64 in
                    // +24 and +28, and 7 in +32.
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
                    // After this call the code reads +56 as a table base and +64 as a lookup
                    // width, so the results come back through those two record fields.
                    Dispatcher.Call(c, m, 0x80083E00);
                    c.V0 = m.ReadU32(c.S0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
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
                    // The total number of lengths to read (literal/length count plus distance
                    // count) goes to SP+2592. At the minimum this is 257 + 1 = 258.
                    c.A3 = 0;
                    c.T1 = m.ReadU32(c.SP + 2600);
                    c.T0 = m.ReadU32(c.SP + 2596);
                    c.V0 = 1;
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 2592, c.T1);
                    c.V1 = m.ReadU32(c.S0 + 64);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    // The lookup mask is (1 << width) - 1, using the width in record +64. A width
                    // of 7 gives mask 127, so each lookup peeks 7 bits without consuming them.
                    c.V0 = c.V0 << (int)(c.V1 & 31);
                    c.V0 = c.V0 - 1;
                    m.WriteU32(c.SP + 2588, c.V0);
                    c.T1 = m.ReadU32(c.S0 + 56);
                    // S2 counts filled slots. A3 holds the last length for repeat code 16 and
                    // starts at 0.
                    c.S2 = c.A3;
                    if ((int)c.T0 <= 0)
                    {
                        m.WriteU32(c.SP + 2580, c.T1);
                    }
                    else
                    {
                        m.WriteU32(c.SP + 2580, c.T1);
                        // A1 walks the length array alongside S2. The repeat loops advance both,
                        // so they point at the same slot.
                        c.A1 = m.ReadU32(c.SP + 2604);
                        while (true)
                        {
                            // Table entries are 8 bytes. The masked peek selects one entry; byte
                            // +6 gives how many bits the code used and the 16-bit field at +4
                            // gives the symbol. Only that bit count is consumed, so the unused
                            // peeked bits stay in S3 for the next read.
                            c.T1 = m.ReadU32(c.SP + 2588);
                            c.T0 = m.ReadU32(c.SP + 2580);
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            c.V1 = m.ReadU8(c.A2 + 6);
                            c.S1 = c.S1 - c.V1;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                            }
                            else
                            {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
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
                                    // A1, A2 and A3 are spilled around the hook because the entry
                                    // pointer in A2 is still needed to read the symbol after the
                                    // refill.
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = m.ReadU16(c.A2 + 4);
                            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                            // Symbols 0..15 are lengths. Each is stored directly into the next
                            // slot and kept in A3 for later repeats.
                            if (c.V0 != 0)
                            {
                                c.V0 = 16;
                                c.A3 = c.V1;
                                m.WriteU32(c.A1, c.V1);
                                c.A1 = c.A1 + 4;
                                c.S2 = c.S2 + 1;
                            }
                            else
                            {
                                c.V0 = 16;
                                // Symbol 16 repeats the previous length, with 2 extra bits
                                // selecting 3..6 copies.
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = (c.S3 & 3);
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
                                            c.S1 = c.S1 + c.V0;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + c.V0;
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
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // The loop writes once, then decrements V1 and stops when it
                                    // reaches -1, so it runs S6 + 3 times. With extra bits 2, V1
                                    // starts at 4 and five copies of A3 are written.
                                    c.V1 = c.S6 + 2;
                                    c.T1 = 0xFFFFFFFF;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, c.A3);
                                            c.V0 = c.V0 + 4;
                                            c.A1 = c.A1 + 4;
                                            c.V1 = c.V1 - 1;
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1;
                                    }
                                }
                                else
                                {
                                    // Symbols above 16 write zero lengths. Symbol 17 reads 3 extra
                                    // bits; any other symbol reads 7.
                                    c.S6 = (c.S3 & 3);
                                    c.V0 = 17;
                                    if (c.V1 == c.V0)
                                    {
                                        c.S6 = (c.S3 & 0x7F);
                                        c.S6 = (c.S3 & 7);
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
                                                c.S1 = c.S1 + 16;
                                            }
                                            else
                                            {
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
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // This uses the same countdown as symbol 16, giving S6 + 3
                                        // zeros (3..10 for a 3-bit field).
                                        c.V1 = c.S6 + 2;
                                        c.T1 = 0xFFFFFFFF;
                                        if (c.V1 == c.T1)
                                        {
                                            c.V0 = c.S2 << 2;
                                        }
                                        else
                                        {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 2604);
                                            c.V0 = c.V0 + c.T0;
                                            while (true)
                                            {
                                                m.WriteU32(c.V0, 0);
                                                c.V0 = c.V0 + 4;
                                                c.A1 = c.A1 + 4;
                                                c.V1 = c.V1 - 1;
                                                if (c.V1 == c.A0)
                                                {
                                                    break;
                                                }
                                                c.S2 = c.S2 + 1;
                                                Irq.Poll(c, m);
                                            }
                                            c.S2 = c.S2 + 1;
                                        }
                                    }
                                    else
                                    {
                                        c.S6 = (c.S3 & 0x7F);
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
                                                c.S1 = c.S1 + 16;
                                            }
                                            else
                                            {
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
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // Here the count is S6 + 11: a 7-bit field of 0 writes 11
                                        // zeros and 127 writes 138.
                                        c.V1 = c.S6 + 10;
                                        c.T1 = 0xFFFFFFFF;
                                        if (c.V1 == c.T1)
                                        {
                                            c.V0 = c.S2 << 2;
                                        }
                                        else
                                        {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 2604);
                                            c.V0 = c.V0 + c.T0;
                                            while (true)
                                            {
                                                m.WriteU32(c.V0, 0);
                                                c.V0 = c.V0 + 4;
                                                c.A1 = c.A1 + 4;
                                                c.V1 = c.V1 - 1;
                                                if (c.V1 == c.A0)
                                                {
                                                    break;
                                                }
                                                c.S2 = c.S2 + 1;
                                                Irq.Poll(c, m);
                                            }
                                            c.S2 = c.S2 + 1;
                                        }
                                    }
                                    // After either zero run, A3 becomes 0, so a following symbol
                                    // 16 repeats a zero length.
                                    c.A3 = 0;
                                }
                            }
                            // S2 is compared with the total at SP+2592 only after each symbol and
                            // its whole run, using a signed less-than.
                            c.T1 = m.ReadU32(c.SP + 2592);
                            c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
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
                    // Literal/length table build: the first SP+2600 entries of the array at SP+40,
                    // with A3 = 0x101, two fixed table addresses in stack +16 and +20, results in
                    // record +56 and +64, and width argument 9.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40;
                    c.A2 = m.ReadU32(c.SP + 2600);
                    c.V0 = m.ReadU32(c.S0 + 44);
                    c.A3 = 0x101;
                    m.WriteU32(c.S0 + 52, c.V0);
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x6FC0;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x7000;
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
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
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
                    // Distance table arguments: A1 = SP+40 + 4 * literal count, because the
                    // distance lengths follow the literal/length lengths in the same array.
                    // SP+2596 entries are passed with A3 = 0, two other fixed table addresses,
                    // results in +60 and +68, and width argument 6. The call itself is made on the
                    // shared path below.
                    c.A0 = c.S0;
                    c.A3 = 0;
                    c.V0 = 0x800A0000;
                    c.V0 = c.V0 + 0x7040;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.V0 = 0x800A0000;
                    c.T0 = m.ReadU32(c.SP + 2600);
                    c.T1 = m.ReadU32(c.SP + 2604);
                    c.A2 = m.ReadU32(c.SP + 2596);
                    c.V0 = c.V0 + 0x707C;
                    m.WriteU32(c.SP + 20, c.V0);
                    c.V0 = c.S0 + 60;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = c.S0 + 68;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 6;
                    m.WriteU32(c.SP + 32, c.V0);
                    c.A1 = c.T0 << 2;
                    c.A1 = c.T1 + c.A1;
                    decodeBlock = true;
                }
                else
                {
                    c.V0 = 1;
                    // Type 0: stored bytes are copied straight to the output.
                    if (c.S2 == 0)
                    {
                        // Dropping S1 & 7 bits leaves a multiple of 8 bits buffered, because S3
                        // holds S1 + 16 bits. Example: S1 = 13 holds 29 bits; dropping 5 leaves
                        // 24, so the next read starts on a byte boundary.
                        c.V0 = c.S1 & 7;
                        c.S1 = c.S1 - c.V0;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31);
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The first 16-bit field is the byte count, saved at SP+2592.
                        c.S6 = (c.S3 & 0xFFFF);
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
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU32(c.SP + 2592, c.S6);
                        // The next 16 bits are consumed to move past the following field. This S6
                        // value is replaced by the first copied byte before anything uses it.
                        c.S6 = (c.S3 & 0xFFFF);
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
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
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
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The count minus 1 serves as the countdown, with -1 meaning done. A count
                        // of 0 skips the copy and leaves -1 at SP+2592. Example count 3: 2, 1, 0,
                        // then -1, giving three bytes.
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.T1 = 0xFFFFFFFF;
                        c.T0 = c.T0 - 1;
                        if (c.T0 != c.T1)
                        {
                            m.WriteU32(c.SP + 2592, c.T0);
                            // S2 holds -1 as the stop value for the countdown compare at the
                            // bottom of the loop.
                            c.S2 = c.T1;
                            while (true)
                            {
                                // When the output cursor S7 has reached the end FP, the hook at
                                // record +28 is called with FP stored as both cursor and end. S7
                                // and FP are then reloaded from the record it returns.
                                if (c.S7 != c.FP)
                                {
                                    c.A0 = c.S0;
                                }
                                else
                                {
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
                                // Each copied byte is read through the bit reader, so bytes that
                                // straddle halfword boundaries still come out in order.
                                c.S6 = (c.S3 & 0xFF);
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
                                        c.S1 = c.S1 + 16;
                                    }
                                    else
                                    {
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
                                    c.V0 = c.V0 << (int)(c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // The byte is stored at the output cursor, which then advances by
                                // one; the countdown is kept in memory because T0 does not survive
                                // the hook.
                                m.WriteU8(c.S7, (byte)c.S6);
                                c.T0 = m.ReadU32(c.SP + 2592);
                                c.S7 = c.S7 + 1;
                                c.T0 = c.T0 - 1;
                                if (c.T0 == c.S2)
                                {
                                    break;
                                }
                                m.WriteU32(c.SP + 2592, c.T0);
                                Irq.Poll(c, m);
                            }
                        }
                        // On exit SP+2592 holds -1, whether or not any bytes were copied.
                        m.WriteU32(c.SP + 2592, c.T0);
                        decodeBlock = false;
                    }
                    else if (c.S2 != c.V0)
                    {
                        // Type 3 sets A0 = 8 and does no decoding; control goes straight to the
                        // final-bit check.
                        c.A0 = 8;
                        decodeBlock = false;
                    }
                    else
                    {
                        // Type 1: fixed literal/length lengths are written into the array at
                        // SP+0x518, followed by the distance lengths.
                        c.A0 = 8;
                        // Entries 143 down to 0 receive 8. SP+0x754 is SP+0x518 + 143 * 4, and the
                        // loop stops when S2 drops below 0, for 144 stores in all.
                        c.S2 = 0x8F;
                        c.V0 = m.ReadU32(c.S0 + 44);
                        c.V1 = c.SP + 0x754;
                        m.WriteU32(c.S0 + 52, c.V0);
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
                        // Entries 144..255 receive 9, starting at SP+0x758 and going upward.
                        c.S2 = 0x90;
                        c.A0 = 9;
                        c.V1 = c.SP + 0x758;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1;
                            c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4;
                        // Entries 256..279 receive 7. The slot address is recomputed from S2
                        // whenever the value changes.
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S2 << 2;
                        }
                        else
                        {
                            c.V0 = c.S2 << 2;
                            c.A0 = 7;
                            c.V1 = c.SP + 0x518;
                            c.V1 = c.V0 + c.V1;
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 + 1;
                                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 4;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4;
                        }
                        // Entries 280..287 receive 8, completing 288 literal/length lengths.
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.SP + 0x518;
                        }
                        else
                        {
                            c.V1 = c.SP + 0x518;
                            c.A0 = 8;
                            c.V0 = c.S2 << 2;
                            c.V1 = c.V0 + c.V1;
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 + 1;
                                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 4;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4;
                        }
                        // Thirty distance lengths of 5 are written downward from SP+0xA0C to
                        // SP+0x998, the slot right after entry 287 of the first array; SP+0x998 +
                        // 29 * 4 = SP+0xA0C.
                        c.V1 = 5;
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
                        // The fixed literal/length build is called right away: 0x120 (288)
                        // entries, A3 = 0x101, the same two fixed tables as the dynamic case,
                        // results in +56 and +64, and width 7.
                        c.A0 = c.S0;
                        c.A1 = c.SP + 0x518;
                        c.A2 = 0x120;
                        c.A3 = 0x101;
                        c.V0 = 0x800A0000;
                        c.V0 = c.V0 + 0x6FC0;
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = 0x800A0000;
                        c.V0 = c.V0 + 0x7000;
                        m.WriteU32(c.SP + 20, c.V0);
                        c.V0 = c.S0 + 56;
                        m.WriteU32(c.SP + 24, c.V0);
                        c.V0 = c.S0 + 64;
                        m.WriteU32(c.SP + 28, c.V0);
                        c.V0 = 7;
                        m.WriteU32(c.SP + 32, c.V0);
                        c.RA = 0x8008574C;
                        Dispatcher.Call(c, m, 0x80083E00);
                        // Distance arguments for the shared call: 0x1E (30) entries at SP+0x998,
                        // A3 = 0, the other two fixed tables, results in +60 and +68, and width 5.
                        c.A0 = c.S0;
                        c.A1 = c.SP + 0x998;
                        c.A2 = 0x1E;
                        c.A3 = 0;
                        c.V0 = 0x800A0000;
                        c.V0 = c.V0 + 0x7040;
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = 0x800A0000;
                        c.V0 = c.V0 + 0x707C;
                        m.WriteU32(c.SP + 20, c.V0);
                        c.V0 = c.S0 + 60;
                        m.WriteU32(c.SP + 24, c.V0);
                        c.V0 = c.S0 + 68;
                        m.WriteU32(c.SP + 28, c.V0);
                        c.V0 = 5;
                        m.WriteU32(c.SP + 32, c.V0);
                        decodeBlock = true;
                    }
                }
                // Shared ending for types 1 and 2: build the distance table from the arguments
                // prepared above, run the optional +0 hook, then hand the block to 0x80084364.
                if (decodeBlock)
                {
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
                    // The cursors and bit state are written into the record before calling
                    // 0x80084364 and read back afterwards, so the record is how that routine's
                    // progress reaches this loop.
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
                }
                // A non-zero final bit stored at the start of the pass ends the loop. Otherwise
                // the next block's first bit is peeked and another pass begins.
                c.T1 = m.ReadU32(c.SP + 2584);
                if (c.T1 != 0)
                {
                    break;
                }
                c.S6 = (c.S3 & 1);
                Irq.Poll(c, m);
            }
            // The caller's RA, FP and S0..S7 are restored from SP+2624..2660 and the 2664-byte
            // frame is released, so after return these registers no longer hold the decoder's
            // cursors.
            c.S6 = (c.S3 & 1);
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
            c.SP = c.SP + 2664;
        }
    }
}
