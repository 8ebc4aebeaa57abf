/*
 * Decodes a DEFLATE stream that follows a 10-byte header laid out like gzip's. The bit reader
 * lives in registers: S3 is the bit buffer, S1 its fill count, S4 and S5 the input pointer and
 * input end, S7 and FP the output pointer and output end, and S0 a state block in memory. The
 * routine skips the header, then loops over blocks, reading a final-block bit and a 2-bit type,
 * and either copies stored bytes or builds fixed or dynamic Huffman tables through
 * InflateTableBuilder and decodes with InflateCodeDecoder. Before each call through a state
 * function pointer, the registers are spilled to fixed offsets in the block and reloaded
 * afterwards from the block address the call returns. After the final block it restores
 * callee-saved registers from its 0xA68-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // rec:entry=80084880
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084880(CpuContext c, IMemory m)
        {
            // The routine opens by completing a refill: the 16-bit value at S4 is shifted up to
            // bit position S1, ORed into the bit buffer S3, and S4 moves past it. The whole
            // routine relies on S3 holding S1+16 valid bits, so at least 16 bits are present
            // before each read while S1 stays within 0..15 between reads.
            c.V0 = (uint)(m.ReadU16(c.S4));
            c.S4 = c.S4 + 0x2u;
            c.V0 = c.V0 << (int)(c.S1 & 31);
            c.S3 = c.S3 | c.V0;
            // First header byte. Every bit read uses the same pattern: mask the low n bits into
            // S6, subtract n from S1, and shift S3 right by n. Only when S1 goes negative is 16
            // added to S1 and one more halfword merged in at bit S1. Example: with S1=3, taking 8
            // bits gives -5, so S1 becomes 11 and the new halfword lands at bit 11, leaving 27
            // valid bits, which is 11+16.
            c.S6 = c.S3 & 0xFFu;
            c.S1 = c.S1 - 0x8u;
            // The int cast makes this a signed test. A negative S1 means the bits just taken used
            // up the 16-bit reserve, so a refill is needed before the next read.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                // Once S4 has reached the input end S5, more input must be fetched before the
                // halfword read that follows.
                if (!(c.S4 == c.S5))
                {
                    // Input remains. Adding 16 accounts for the halfword merged in right after
                    // this branch.
                    c.S1 = c.S1 + 0x10u;
                }
                else
                {
                    c.S1 = c.S1 + 0x10u;
                    // Refill through the function pointer at state +0x4, called with A0 holding
                    // the state block. First the registers are spilled: +0xC and +0x10 both get
                    // S5, because S4 equals S5 here; +0x14 gets the bit buffer, +0x18 the count,
                    // +0x24 and +0x28 the output pointer and end, and +0x48 the current S6. This
                    // lets the callee see and replace the reader state.
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    /* or $a0, $zero, $s0 */
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xCu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    /* sw $s6, 72($a0) */
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    // RA is set to the return address the callee expects. Dispatcher.Call is given
                    // the word read from +0x4 as the target.
                    c.RA = 2148026576u; /* 0x80084A10 */
                    Dispatcher.Call(c, m, c.V0);
                    /* or $s0, $zero, $v0 */
                    c.S0 = c.V0;
                    // The callee returns a state block address in V0, which became S0. Every
                    // reader register is reloaded from it, so the callee can supply a fresh input
                    // range in +0xC and +0x10.
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                }
                // Input is now available, so the halfword at S4 is merged in at bit S1, which has
                // already been raised by 16.
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = c.S4 + 0x2u;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Second header byte, read with the same take-8 step. Of the first four header bytes,
            // only the fourth is kept.
            c.S6 = c.S3 & 0xFFu;
            c.S1 = c.S1 - 0x8u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                if (!(c.S4 == c.S5))
                {
                    c.S1 = c.S1 + 0x10u;
                }
                else
                {
                    c.S1 = c.S1 + 0x10u;
                    // This refill spills S6 to +0x48 but does not reload it, because S6 is
                    // overwritten by the next peek before it is used.
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    /* or $a0, $zero, $s0 */
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xCu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    /* sw $s6, 72($a0) */
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 2148026684u; /* 0x80084A7C */
                    Dispatcher.Call(c, m, c.V0);
                    /* or $s0, $zero, $v0 */
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = c.S4 + 0x2u;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Third header byte.
            c.S6 = c.S3 & 0xFFu;
            c.S1 = c.S1 - 0x8u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                if (!(c.S4 == c.S5))
                {
                    c.S1 = c.S1 + 0x10u;
                }
                else
                {
                    c.S1 = c.S1 + 0x10u;
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    /* or $a0, $zero, $s0 */
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xCu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    /* sw $s6, 72($a0) */
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 2148026792u; /* 0x80084AE8 */
                    Dispatcher.Call(c, m, c.V0);
                    /* or $s0, $zero, $v0 */
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = c.S4 + 0x2u;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Fourth header byte. This one is kept: it is stored to SP+0xA10 below and later
            // tested for bit 0x8.
            c.S6 = c.S3 & 0xFFu;
            c.S1 = c.S1 - 0x8u;
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                c.S3 = c.S3 >> 8;
                if (!(c.S4 == c.S5))
                {
                    c.S1 = c.S1 + 0x10u;
                }
                else
                {
                    c.S1 = c.S1 + 0x10u;
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    /* or $a0, $zero, $s0 */
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xCu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    /* sw $s6, 72($a0) */
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 2148026900u; /* 0x80084B54 */
                    Dispatcher.Call(c, m, c.V0);
                    /* or $s0, $zero, $v0 */
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    // Here S6 is reloaded from +0x48 after the callback. The fourth byte peeked
                    // into S6 must survive the call to be saved at SP+0xA10.
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                c.V0 = (uint)(m.ReadU16(c.S4));
                c.S4 = c.S4 + 0x2u;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The flag byte goes to a frame slot because S6 is reused by every later read.
            m.WriteU32(c.SP + 0xA10u, c.S6);
            // S2 counts down from 5 and the loop exits when it reaches -1. That makes six
            // consumes, of the fifth through tenth bytes, for a 10-byte header in total.
            c.S2 = 5u;
            // Peek of the fifth byte. Inside the loop a byte is always peeked into S6 before the
            // consume that removes it from S3.
            c.S6 = c.S3 & 0xFFu;
            while (true)
            {
                c.S1 = c.S1 - 0x8u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 8;
                }
                else
                {
                    c.S3 = c.S3 >> 8;
                    if (!(c.S4 == c.S5))
                    {
                        c.S1 = c.S1 + 0x10u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10u;
                        // Refill inside the header-skip loop. S6 is not reloaded here because it
                        // is peeked again before any use.
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        /* or $a0, $zero, $s0 */
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148027020u; /* 0x80084BCC */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = c.S4 + 0x2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Countdown: after the sixth consume, S2 wraps to 0xFFFFFFFF, which is -1, and the
                // loop exits without peeking again.
                c.S2 = c.S2 - 0x1u;
                c.T0 = uint.MaxValue; /* li */
                if (c.S2 == c.T0)
                {
                    break;
                }
                c.S6 = c.S3 & 0xFFu;
                // Irq.Poll on each loop back-edge lets pending interrupts be serviced during long
                // loops. The other loops in this routine poll the same way.
                Irq.Poll(c, m);
            }
            // Peek of the first byte after the fixed header, which the optional string skip needs.
            c.S6 = c.S3 & 0xFFu;
            c.T1 = m.ReadU32(c.SP + 0xA10u);
            // Only flag bit 0x8 is tested. When it is set, a zero-terminated byte string is
            // skipped, the way gzip lays out its name field.
            c.V0 = c.T1 & 0x8u;
            if (!(c.V0 == 0))
            {
                while (true)
                {
                    // Each pass consumes the byte already peeked into S6. A nonzero byte leads to
                    // a peek of the next one, so the terminating zero is consumed as well.
                    c.S1 = c.S1 - 0x8u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 8;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 8;
                        if (!(c.S4 == c.S5))
                        {
                            c.S1 = c.S1 + 0x10u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            /* or $a0, $zero, $s0 */
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xCu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            /* sw $s6, 72($a0) */
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 2148027160u; /* 0x80084C58 */
                            Dispatcher.Call(c, m, c.V0);
                            /* or $s0, $zero, $v0 */
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xCu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            // S6 is reloaded after this refill because the test below needs the
                            // byte that was just consumed.
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = c.S4 + 0x2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // Leave the loop once the consumed byte was zero.
                    if (!(c.S6 != 0))
                    {
                        break;
                    }
                    c.S6 = c.S3 & 0xFFu;
                    Irq.Poll(c, m);
                }
                c.S6 = c.S3 & 0xFFu;
            }
            // SP+0xA2C holds the address of the stack array at SP+0x28, which receives the code
            // lengths for dynamic blocks. It is kept in a frame slot so it survives calls.
            c.T0 = /* addiu $t0, $sp, 40 */ c.SP + 0x28u;
            m.WriteU32(c.SP + 0xA2Cu, c.T0);
            // Start of the block loop. One bit is the final-block flag; it is saved at SP+0xA18
            // and tested after the block is finished.
            c.S6 = c.S3 & 0x1u;
            while (true)
            {
                c.S1 = c.S1 - 0x1u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 1;
                }
                else
                {
                    c.S3 = c.S3 >> 1;
                    if (!(c.S4 == c.S5))
                    {
                        c.S1 = c.S1 + 0x10u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10u;
                        // This refill restores S6 from +0x48, so the final-block bit peeked before
                        // the consume survives and can be stored to SP+0xA18.
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        /* or $a0, $zero, $s0 */
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148027288u; /* 0x80084D18 */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = c.S4 + 0x2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 0xA18u, c.S6);
                // The next two bits are the block type, as DEFLATE defines it: 0 for stored, 1 for
                // fixed Huffman, 2 for dynamic Huffman. The type ends up in S2.
                c.S6 = c.S3 & 0x3u;
                c.S1 = c.S1 - 0x2u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 2;
                }
                else
                {
                    c.S3 = c.S3 >> 2;
                    if (!(c.S4 == c.S5))
                    {
                        c.S1 = c.S1 + 0x10u;
                    }
                    else
                    {
                        c.S1 = c.S1 + 0x10u;
                        // S6 holds the block type across this refill and is restored after it,
                        // because S2 is set from S6 below.
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        /* or $a0, $zero, $s0 */
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148027404u; /* 0x80084D8C */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = (uint)(m.ReadU16(c.S4));
                    c.S4 = c.S4 + 0x2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // If the word at state +0x0 is nonzero, it is called as a function with A0 holding
                // the state block. The spill here differs from the refill spill: +0xC gets the
                // live input pointer S4. The returned V0 becomes S0 and the registers are
                // reloaded. The same optional call follows most table builds below.
                c.V0 = m.ReadU32(c.S0 + 0x0u);
                c.S2 = c.S6;
                if (!(c.V0 == 0))
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xCu, c.S4);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    /* sw $s6, 72($a0) */
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 2148027504u; /* 0x80084DF0 */
                    Dispatcher.Call(c, m, c.V0);
                    /* or $s0, $zero, $v0 */
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                // decodeBlock stays true for the two Huffman types, so the table build and
                // InflateCodeDecoder at the bottom of the loop run. Stored blocks and type 3 clear
                // it.
                bool decodeBlock = true;
                c.V0 = 2u;
                // Type 2, dynamic: read three counts, then the code-length code lengths, then the
                // literal/length and distance code lengths.
                if (!(c.S2 != c.V0))
                {
                    // Five bits plus 257 give the literal/length code count, stored at SP+0xA28.
                    // For example, a field of 29 gives 286.
                    c.S6 = c.S3 & 0x1Fu;
                    c.S1 = c.S1 - 0x5u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 5;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 5;
                        if (!(c.S4 == c.S5))
                        {
                            c.S1 = c.S1 + 0x10u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            /* or $a0, $zero, $s0 */
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xCu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            /* sw $s6, 72($a0) */
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 2148027612u; /* 0x80084E5C */
                            Dispatcher.Call(c, m, c.V0);
                            /* or $s0, $zero, $v0 */
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xCu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = c.S4 + 0x2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The 5-bit value in S6 survives any refill above, because those refills
                    // restore S6 from +0x48.
                    c.S6 = c.S6 + 257u;
                    m.WriteU32(c.SP + 0xA28u, c.S6);
                    // Five bits plus 1 give the distance code count, stored at SP+0xA24. For
                    // example, 0 gives 1 and 31 gives 32.
                    c.S6 = c.S3 & 0x1Fu;
                    c.S1 = c.S1 - 0x5u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 5;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 5;
                        if (!(c.S4 == c.S5))
                        {
                            c.S1 = c.S1 + 0x10u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            /* or $a0, $zero, $s0 */
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xCu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            /* sw $s6, 72($a0) */
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 2148027732u; /* 0x80084F14 */
                            Dispatcher.Call(c, m, c.V0);
                            /* or $s0, $zero, $v0 */
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xCu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = c.S4 + 0x2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1u;
                    m.WriteU32(c.SP + 0xA24u, c.S6);
                    // Four bits give how many 3-bit code-length code lengths follow. The count is
                    // field plus 4, computed into A1 below, so it ranges from 4 to 19.
                    c.S6 = c.S3 & 0xFu;
                    c.S1 = c.S1 - 0x4u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 4;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 4;
                        if (!(c.S4 == c.S5))
                        {
                            c.S1 = c.S1 + 0x10u;
                        }
                        else
                        {
                            c.S1 = c.S1 + 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            /* or $a0, $zero, $s0 */
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xCu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            /* sw $s6, 72($a0) */
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 2148027852u; /* 0x80084F8C */
                            Dispatcher.Call(c, m, c.V0);
                            /* or $s0, $zero, $v0 */
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xCu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4));
                        c.S4 = c.S4 + 0x2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // On both branches, the word at state +0x2C is copied into +0x34 before the
                    // code-length table is built. S2 is reset to index the lengths from 0.
                    c.S2 = 0u;
                    c.V0 = m.ReadU32(c.S0 + 0x2Cu);
                    c.A1 = c.S6 + 4u;
                    if ((int)c.A1 <= 0)
                    {
                        m.WriteU32(c.S0 + 0x34u, c.V0);
                    }
                    else
                    {
                        m.WriteU32(c.S0 + 0x34u, c.V0);
                        while (true)
                        {
                            // Each pass peeks 3 bits and works out where they go before consuming
                            // them. The byte at the table in T1, indexed by S2, times 4, plus the
                            // array base from SP+0xA2C gives the slot address in V1.
                            c.S6 = c.S3 & 0x7u;
                            c.S1 = c.S1 - 0x3u;
                            c.T1 = 2148139008u;
                            c.T1 = c.T1 + 28856u;
                            c.V0 = c.S2 + c.T1;
                            c.S3 = c.S3 >> 3;
                            c.V0 = (uint)(m.ReadU8(c.V0));
                            c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                            c.V0 = c.V0 << 2;
                            // V1 and the count A1 are live across a possible refill, so they are
                            // parked at SP+0xA30 and SP+0xA34 around the callback and restored
                            // afterwards.
                            if ((int)c.S1 >= 0)
                            {
                                c.V1 = c.T0 + c.V0;
                            }
                            else
                            {
                                c.V1 = c.T0 + c.V0;
                                if (!(c.S4 == c.S5))
                                {
                                    c.S1 = c.S1 + 0x10u;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 0x10u;
                                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                                    /* or $a0, $zero, $s0 */
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xCu, c.S5);
                                    m.WriteU32(c.A0 + 0x10u, c.S5);
                                    m.WriteU32(c.A0 + 0x14u, c.S3);
                                    m.WriteU32(c.A0 + 0x18u, c.S1);
                                    m.WriteU32(c.A0 + 0x24u, c.S7);
                                    m.WriteU32(c.A0 + 0x28u, c.FP);
                                    /* sw $s6, 72($a0) */
                                    m.WriteU32(c.A0 + 0x48u, c.S6);
                                    /* sw $v1, 2608($sp) */
                                    m.WriteU32(c.SP + 0xA30u, c.V1);
                                    /* sw $a1, 2612($sp) */
                                    m.WriteU32(c.SP + 0xA34u, c.A1);
                                    c.RA = 2148028020u; /* 0x8008507C */
                                    Dispatcher.Call(c, m, c.V0);
                                    /* or $s0, $zero, $v0 */
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                                    c.FP = m.ReadU32(c.S0 + 0x28u);
                                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                                    c.A1 = m.ReadU32(c.SP + 0xA34u);
                                    /* lw $v1, 2608($sp) */
                                    c.V1 = m.ReadU32(c.SP + 0xA30u);
                                }
                                c.V0 = (uint)(m.ReadU16(c.S4));
                                c.S4 = c.S4 + 0x2u;
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.S2 = c.S2 + 0x1u;
                            // The index is incremented and compared, signed, against the count in
                            // A1.
                            c.V0 = (uint)(((int)c.S2 < (int)c.A1) ? 1 : 0);
                            if (!(c.V0 == 0))
                            {
                                /* sw $s6, 0($v1) */
                                m.WriteU32(c.V1 + 0x0u, c.S6);
                                // A value is stored only after the count test. While more remain
                                // it is written before continuing; the last one is written after
                                // the break. Each of the A1 values is therefore stored exactly
                                // once.
                                Irq.Poll(c, m);
                                continue;
                            }
                            break;
                        }
                        /* sw $s6, 0($v1) */
                        m.WriteU32(c.V1 + 0x0u, c.S6);
                    }
                    // The remaining indices up to 18 get zero through the same byte table, so all
                    // 19 slots are defined before the build. Example: a count field of 0 reads 4
                    // lengths and zeroes the other 15.
                    c.V0 = (uint)(((int)c.S2 < 19) ? 1 : 0);
                    while (!(c.V0 == 0))
                    {
                        c.T1 = 2148139008u;
                        Irq.Poll(c, m);
                        c.T1 = c.T1 + 28856u;
                        c.V0 = c.S2 + c.T1;
                        c.S2 = c.S2 + 0x1u;
                        c.V0 = (uint)(m.ReadU8(c.V0));
                        c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.T0 + c.V0;
                        // Zero goes to the slot the byte table selects for this index, not to
                        // position S2 itself.
                        m.WriteU32(c.V0 + 0x0u, 0u);
                        c.V0 = (uint)(((int)c.S2 < 19) ? 1 : 0);
                    }
                    // Arguments for building the code-length table. A0 is the state, A1 points to
                    // the 19 lengths at SP+0x28, and A2 and A3 are both 19. On the stack, SP+0x10
                    // and SP+0x14 are zero, SP+0x18 and SP+0x1C get the addresses of state +0x38
                    // and +0x40, which receive the results, and SP+0x20 gets 7.
                    c.T1 = 2148139008u;
                    c.A0 = c.S0;
                    c.A1 = /* addiu $a1, $sp, 40 */ c.SP + 0x28u;
                    c.A2 = 19u;
                    c.A3 = c.A2;
                    /* addiu $v0, $s0, 56 */
                    c.V0 = c.S0 + 0x38u;
                    m.WriteU32(c.SP + 0x18u, c.V0);
                    /* addiu $v0, $s0, 64 */
                    c.V0 = c.S0 + 0x40u;
                    m.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.V0 = 7u;
                    m.WriteU32(c.SP + 0x10u, 0u);
                    m.WriteU32(c.SP + 0x14u, 0u);
                    m.WriteU32(c.SP + 0x20u, c.V0);
                    c.RA = 2148028196u; /* 0x800850E4 */
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    // Optional state callback after the code-length build.
                    c.V0 = m.ReadU32(c.S0 + 0x0u);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S4);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148028244u; /* 0x80085114 */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    // A3 holds the last length written, which symbol 16 repeats. It starts at 0.
                    c.A3 = 0u;
                    c.T1 = m.ReadU32(c.SP + 0xA28u);
                    c.T0 = m.ReadU32(c.SP + 0xA24u);
                    c.V0 = 1u;
                    // The total number of lengths to read is the literal/length count plus the
                    // distance count, kept at SP+0xA20. Example: 286 + 30 gives 316.
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 0xA20u, c.T1);
                    c.V1 = m.ReadU32(c.S0 + 0x40u);
                    c.T0 = m.ReadU32(c.SP + 0xA20u);
                    // The lookup mask comes from the bit width the builder left at state +0x40: a
                    // width of 7 gives (1<<7)-1 = 127, stored at SP+0xA1C. The table base from
                    // +0x38 goes to SP+0xA14.
                    c.V0 = c.V0 << (int)(c.V1 & 31);
                    c.V0 = c.V0 - 0x1u;
                    m.WriteU32(c.SP + 0xA1Cu, c.V0);
                    c.T1 = m.ReadU32(c.S0 + 0x38u);
                    c.S2 = c.A3;
                    if ((int)c.T0 <= 0)
                    {
                        m.WriteU32(c.SP + 0xA14u, c.T1);
                    }
                    else
                    {
                        m.WriteU32(c.SP + 0xA14u, c.T1);
                        c.A1 = m.ReadU32(c.SP + 0xA2Cu);
                        while (true)
                        {
                            // Lookup step. The low bits of S3, masked, index 8-byte table entries.
                            // Byte +6 of the entry is the number of bits to consume at once, and
                            // halfword +4 is the symbol. Because S3 keeps a 16-bit reserve, a code
                            // up to 16 bits long is fully present.
                            c.T1 = m.ReadU32(c.SP + 0xA1Cu);
                            c.T0 = m.ReadU32(c.SP + 0xA14u);
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            c.V1 = (uint)(m.ReadU8(c.A2 + 0x6u));
                            c.S1 = c.S1 - c.V1;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                            }
                            else
                            {
                                c.S3 = c.S3 >> (int)(c.V1 & 31);
                                if (!(c.S4 == c.S5))
                                {
                                    c.S1 = c.S1 + 0x10u;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 0x10u;
                                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                                    /* or $a0, $zero, $s0 */
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xCu, c.S5);
                                    m.WriteU32(c.A0 + 0x10u, c.S5);
                                    m.WriteU32(c.A0 + 0x14u, c.S3);
                                    m.WriteU32(c.A0 + 0x18u, c.S1);
                                    m.WriteU32(c.A0 + 0x24u, c.S7);
                                    m.WriteU32(c.A0 + 0x28u, c.FP);
                                    /* sw $s6, 72($a0) */
                                    m.WriteU32(c.A0 + 0x48u, c.S6);
                                    // A1, A2 and A3 are live across this refill, so they are
                                    // parked at SP+0xA34, SP+0xA38 and SP+0xA3C and restored after
                                    // the callback.
                                    m.WriteU32(c.SP + 0xA34u, c.A1);
                                    /* sw $a2, 2616($sp) */
                                    m.WriteU32(c.SP + 0xA38u, c.A2);
                                    m.WriteU32(c.SP + 0xA3Cu, c.A3);
                                    c.RA = 2148028440u; /* 0x80085158 */
                                    Dispatcher.Call(c, m, c.V0);
                                    /* or $s0, $zero, $v0 */
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                                    c.FP = m.ReadU32(c.S0 + 0x28u);
                                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                                    c.A3 = m.ReadU32(c.SP + 0xA3Cu);
                                    c.A2 = m.ReadU32(c.SP + 0xA38u);
                                    c.A1 = m.ReadU32(c.SP + 0xA34u);
                                }
                                c.V0 = (uint)(m.ReadU16(c.S4));
                                c.S4 = c.S4 + 0x2u;
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The symbol selects the action. Values below 16 are plain lengths, 16
                            // repeats the previous length, and 17 and 18 write runs of zeros.
                            c.V1 = (uint)(m.ReadU16(c.A2 + 0x4u));
                            c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = 16u;
                                if (!(c.V1 == c.V0))
                                {
                                    c.S6 = c.S3 & 3u;
                                    c.V0 = 17u;
                                    if (!(c.V1 == c.V0))
                                    {
                                        // Symbol 18: seven extra bits follow.
                                        c.S6 = c.S3 & 0x7Fu;
                                        c.S1 = c.S1 - 0x7u;
                                        if ((int)c.S1 >= 0)
                                        {
                                            c.S3 = c.S3 >> 7;
                                        }
                                        else
                                        {
                                            c.S3 = c.S3 >> 7;
                                            if (!(c.S4 == c.S5))
                                            {
                                                c.S1 = c.S1 + 0x10u;
                                            }
                                            else
                                            {
                                                c.S1 = c.S1 + 0x10u;
                                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                                /* or $a0, $zero, $s0 */
                                                c.A0 = c.S0;
                                                m.WriteU32(c.A0 + 0xCu, c.S5);
                                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                                /* sw $s6, 72($a0) */
                                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                                /* sw $a1, 2612($sp) */
                                                m.WriteU32(c.SP + 0xA34u, c.A1);
                                                // Only A1 is saved around this refill. A2 is not
                                                // used again on this path, and A3 is reset to 0
                                                // after the run.
                                                c.RA = 2148028996u; /* 0x80085304 */
                                                Dispatcher.Call(c, m, c.V0);
                                                /* or $s0, $zero, $v0 */
                                                c.S0 = c.V0;
                                                c.S4 = m.ReadU32(c.S0 + 0xCu);
                                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                                                c.A1 = m.ReadU32(c.SP + 0xA34u);
                                            }
                                            c.V0 = (uint)(m.ReadU16(c.S4));
                                            c.S4 = c.S4 + 0x2u;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // V1 is the extra value plus 10, and it counts down to -1,
                                        // so extra+11 words are zeroed: extra 0 writes 11 and
                                        // extra 127 writes 138. Writing starts at the array slot
                                        // for S2; S2 advances once per word, and A1 moves in step
                                        // with it.
                                        c.V1 = c.S6 + 10u;
                                        c.T1 = uint.MaxValue; /* li */
                                        if (c.V1 == c.T1)
                                        {
                                            c.V0 = c.S2 << 2;
                                        }
                                        else
                                        {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                                            c.V0 = c.V0 + c.T0;
                                            while (true)
                                            {
                                                m.WriteU32(c.V0 + 0x0u, 0u);
                                                c.V0 = c.V0 + 0x4u;
                                                c.A1 = c.A1 + 0x4u;
                                                c.V1 = c.V1 - 0x1u;
                                                if (!(c.V1 == c.A0))
                                                {
                                                    c.S2 = c.S2 + 0x1u;
                                                    Irq.Poll(c, m);
                                                    continue;
                                                }
                                                break;
                                            }
                                            c.S2 = c.S2 + 0x1u;
                                        }
                                    }
                                    else
                                    {
                                        // Symbol 17: the 7-bit mask is immediately replaced by a
                                        // 3-bit one, so three extra bits follow.
                                        c.S6 = c.S3 & 0x7Fu;
                                        c.S6 = c.S3 & 7u;
                                        c.S1 = c.S1 - 0x3u;
                                        if ((int)c.S1 >= 0)
                                        {
                                            c.S3 = c.S3 >> 3;
                                        }
                                        else
                                        {
                                            c.S3 = c.S3 >> 3;
                                            if (!(c.S4 == c.S5))
                                            {
                                                c.S1 = c.S1 + 0x10u;
                                            }
                                            else
                                            {
                                                c.S1 = c.S1 + 0x10u;
                                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                                /* or $a0, $zero, $s0 */
                                                c.A0 = c.S0;
                                                m.WriteU32(c.A0 + 0xCu, c.S5);
                                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                                /* sw $s6, 72($a0) */
                                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                                /* sw $a1, 2612($sp) */
                                                m.WriteU32(c.SP + 0xA34u, c.A1);
                                                c.RA = 2148028816u; /* 0x80085250 */
                                                Dispatcher.Call(c, m, c.V0);
                                                /* or $s0, $zero, $v0 */
                                                c.S0 = c.V0;
                                                c.S4 = m.ReadU32(c.S0 + 0xCu);
                                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                                                c.A1 = m.ReadU32(c.SP + 0xA34u);
                                            }
                                            c.V0 = (uint)(m.ReadU16(c.S4));
                                            c.S4 = c.S4 + 0x2u;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // V1 is the extra value plus 2, which zeroes extra+3
                                        // words: 3 to 10.
                                        c.V1 = c.S6 + 2u;
                                        c.T1 = uint.MaxValue; /* li */
                                        if (c.V1 == c.T1)
                                        {
                                            c.V0 = c.S2 << 2;
                                        }
                                        else
                                        {
                                            c.V0 = c.S2 << 2;
                                            c.A0 = c.T1;
                                            c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                                            c.V0 = c.V0 + c.T0;
                                            while (true)
                                            {
                                                m.WriteU32(c.V0 + 0x0u, 0u);
                                                c.V0 = c.V0 + 0x4u;
                                                c.A1 = c.A1 + 0x4u;
                                                c.V1 = c.V1 - 0x1u;
                                                if (!(c.V1 == c.A0))
                                                {
                                                    c.S2 = c.S2 + 0x1u;
                                                    Irq.Poll(c, m);
                                                    continue;
                                                }
                                                break;
                                            }
                                            c.S2 = c.S2 + 0x1u;
                                        }
                                    }
                                    // After a zero run, the previous length becomes 0, so a
                                    // following symbol 16 repeats zero.
                                    c.A3 = 0u;
                                }
                                else
                                {
                                    // Symbol 16: two extra bits give a repeat of extra+3 copies,
                                    // from 3 to 6, of the length in A3.
                                    c.S6 = c.S3 & 3u;
                                    c.S1 = c.S1 - 0x2u;
                                    if ((int)c.S1 >= 0)
                                    {
                                        c.S3 = c.S3 >> 2;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 2;
                                        if (!(c.S4 == c.S5))
                                        {
                                            c.S1 = c.S1 + 0x10u;
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + 0x10u;
                                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                                            /* or $a0, $zero, $s0 */
                                            c.A0 = c.S0;
                                            m.WriteU32(c.A0 + 0xCu, c.S5);
                                            m.WriteU32(c.A0 + 0x10u, c.S5);
                                            m.WriteU32(c.A0 + 0x14u, c.S3);
                                            m.WriteU32(c.A0 + 0x18u, c.S1);
                                            m.WriteU32(c.A0 + 0x24u, c.S7);
                                            m.WriteU32(c.A0 + 0x28u, c.FP);
                                            /* sw $s6, 72($a0) */
                                            m.WriteU32(c.A0 + 0x48u, c.S6);
                                            /* sw $a1, 2612($sp) */
                                            m.WriteU32(c.SP + 0xA34u, c.A1);
                                            /* sw $a3, 2620($sp) */
                                            m.WriteU32(c.SP + 0xA3Cu, c.A3);
                                            // On this path A3 is also saved across the refill,
                                            // because it holds the length being repeated.
                                            c.RA = 2148028616u; /* 0x800851C8 */
                                            Dispatcher.Call(c, m, c.V0);
                                            /* or $s0, $zero, $v0 */
                                            c.S0 = c.V0;
                                            c.S4 = m.ReadU32(c.S0 + 0xCu);
                                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                                            c.FP = m.ReadU32(c.S0 + 0x28u);
                                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                                            c.A3 = m.ReadU32(c.SP + 0xA3Cu);
                                            /* lw $a1, 2612($sp) */
                                            c.A1 = m.ReadU32(c.SP + 0xA34u);
                                        }
                                        c.V0 = (uint)(m.ReadU16(c.S4));
                                        c.S4 = c.S4 + 0x2u;
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    c.V1 = c.S6 + 2u;
                                    c.T1 = uint.MaxValue; /* li */
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 0xA2Cu);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            // The value written is A3, not zero, and A3 itself is
                                            // left unchanged.
                                            m.WriteU32(c.V0 + 0x0u, c.A3);
                                            c.V0 = c.V0 + 0x4u;
                                            c.A1 = c.A1 + 0x4u;
                                            c.V1 = c.V1 - 0x1u;
                                            if (!(c.V1 == c.A0))
                                            {
                                                c.S2 = c.S2 + 0x1u;
                                                Irq.Poll(c, m);
                                                continue;
                                            }
                                            break;
                                        }
                                        c.S2 = c.S2 + 0x1u;
                                    }
                                }
                            }
                            else
                            {
                                c.V0 = 16u;
                                // Plain length: it is written at A1, which advances one word, and
                                // kept in A3 for a later symbol 16.
                                c.A3 = c.V1;
                                m.WriteU32(c.A1 + 0x0u, c.V1);
                                c.A1 = c.A1 + 4u;
                                c.S2 = c.S2 + 0x1u;
                            }
                            c.T1 = m.ReadU32(c.SP + 0xA20u);
                            // Keep reading while S2 is below the total from SP+0xA20.
                            c.V0 = (uint)(((int)c.S2 < (int)c.T1) ? 1 : 0);
                            if (!(c.V0 == 0))
                            {
                                Irq.Poll(c, m);
                                continue;
                            }
                            break;
                        }
                    }
                    // Optional state callback after all lengths are read.
                    c.V0 = m.ReadU32(c.S0 + 0x0u);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S4);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148029176u; /* 0x800853F8 */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    // Literal/length table build. Lengths start at SP+0x28, the count comes from
                    // SP+0xA28, and A3 is 257. Two fixed table addresses go in SP+0x10 and
                    // SP+0x14, the results go to +0x38 and +0x40, and SP+0x20 gets 9. +0x2C is
                    // copied into +0x34 first.
                    c.A0 = c.S0;
                    c.A1 = /* addiu $a1, $sp, 40 */ c.SP + 0x28u;
                    c.A2 = m.ReadU32(c.SP + 0xA28u);
                    c.V0 = m.ReadU32(c.S0 + 0x2Cu);
                    c.A3 = 257u;
                    m.WriteU32(c.S0 + 0x34u, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28608u;
                    m.WriteU32(c.SP + 0x10u, c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28672u;
                    m.WriteU32(c.SP + 0x14u, c.V0);
                    /* addiu $v0, $s0, 56 */
                    c.V0 = c.S0 + 0x38u;
                    m.WriteU32(c.SP + 0x18u, c.V0);
                    /* addiu $v0, $s0, 64 */
                    c.V0 = c.S0 + 0x40u;
                    m.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.V0 = 9u;
                    m.WriteU32(c.SP + 0x20u, c.V0);
                    c.RA = 2148029284u; /* 0x800854A4 */
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    // Optional state callback after the literal/length build.
                    c.V0 = m.ReadU32(c.S0 + 0x0u);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S4);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148029332u; /* 0x80085514 */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    // Distance table arguments. The lengths begin right after the literal/length
                    // lengths, at the base plus count*4; 286 codes gives SP+0x28+1144. The count
                    // comes from SP+0xA24 and A3 is 0. The results go to +0x3C and +0x44, and
                    // SP+0x20 gets 6. +0x34 is not reset before this build, and the call itself is
                    // made at the decodeBlock step.
                    c.A0 = c.S0;
                    c.A3 = 0u;
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 28736u;
                    m.WriteU32(c.SP + 0x10u, c.V0);
                    c.V0 = 2148139008u;
                    c.T0 = m.ReadU32(c.SP + 0xA28u);
                    c.T1 = m.ReadU32(c.SP + 0xA2Cu);
                    c.A2 = m.ReadU32(c.SP + 0xA24u);
                    c.V0 = c.V0 + 28796u;
                    m.WriteU32(c.SP + 0x14u, c.V0);
                    /* addiu $v0, $s0, 60 */
                    c.V0 = c.S0 + 0x3Cu;
                    m.WriteU32(c.SP + 0x18u, c.V0);
                    /* addiu $v0, $s0, 68 */
                    c.V0 = c.S0 + 0x44u;
                    m.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.V0 = 6u;
                    m.WriteU32(c.SP + 0x20u, c.V0);
                    c.A1 = c.T0 << 2;
                    c.A1 = c.T1 + c.A1;
                }
                else
                {
                    // Types 1 and 3. Only type 1 builds tables; type 3 decodes nothing and goes
                    // straight to the final-block test.
                    if (c.S2 != 0)
                    {
                        c.V0 = 1u;
                        if (c.S2 != c.V0)
                        {
                            c.A0 = 8u;
                            decodeBlock = false;
                        }
                        else
                        {
                            // Fixed code lengths are written to the stack array at SP+0x518.
                            // Entries 0 to 143 get 8, written downward from SP+0x754, which is
                            // SP+0x518 + 143*4.
                            c.A0 = 8u;
                            c.S2 = 143u;
                            c.V0 = m.ReadU32(c.S0 + 0x2Cu);
                            c.V1 = /* addiu $v1, $sp, 1876 */ c.SP + 0x754u;
                            m.WriteU32(c.S0 + 0x34u, c.V0);
                            while (true)
                            {
                                m.WriteU32(c.V1 + 0x0u, c.A0);
                                c.S2 = c.S2 - 0x1u;
                                if ((int)c.S2 < 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 - 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 - 0x4u;
                            // Entries 144 to 255 get 9, written upward from SP+0x758, which is
                            // SP+0x518 + 144*4.
                            c.S2 = 144u;
                            c.A0 = 9u;
                            c.V1 = /* addiu $v1, $sp, 1880 */ c.SP + 0x758u;
                            while (true)
                            {
                                m.WriteU32(c.V1 + 0x0u, c.A0);
                                c.S2 = c.S2 + 0x1u;
                                c.V0 = (uint)(((int)c.S2 < 256) ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 0x4u;
                            // Entries 256 to 279 get 7. The start address is rebuilt from S2*4
                            // plus the array base.
                            c.V0 = (uint)(((int)c.S2 < 280) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S2 << 2;
                            }
                            else
                            {
                                c.V0 = c.S2 << 2;
                                c.A0 = 7u;
                                c.V1 = /* addiu $v1, $sp, 1304 */ c.SP + 0x518u;
                                c.V1 = c.V0 + c.V1;
                                while (true)
                                {
                                    m.WriteU32(c.V1 + 0x0u, c.A0);
                                    c.S2 = c.S2 + 0x1u;
                                    c.V0 = (uint)(((int)c.S2 < 280) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    c.V1 = c.V1 + 4u;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 0x4u;
                            }
                            // Entries 280 to 287 get 8, completing 288 lengths.
                            c.V0 = (uint)(((int)c.S2 < 288) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V1 = /* addiu $v1, $sp, 1304 */ c.SP + 0x518u;
                            }
                            else
                            {
                                c.V1 = /* addiu $v1, $sp, 1304 */ c.SP + 0x518u;
                                c.A0 = 8u;
                                c.V0 = c.S2 << 2;
                                c.V1 = c.V0 + c.V1;
                                while (true)
                                {
                                    m.WriteU32(c.V1 + 0x0u, c.A0);
                                    c.S2 = c.S2 + 0x1u;
                                    c.V0 = (uint)(((int)c.S2 < 288) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    c.V1 = c.V1 + 4u;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 0x4u;
                            }
                            // Thirty distance lengths of 5 are written downward from SP+0xA0C to
                            // SP+0x998. That range directly follows the 288 literal/length
                            // entries, since 0x518 + 288*4 = 0x998.
                            c.V1 = 5u;
                            c.S2 = 29u;
                            c.V0 = /* addiu $v0, $sp, 2572 */ c.SP + 0xA0Cu;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0x0u, c.V1);
                                c.S2 = c.S2 - 0x1u;
                                if ((int)c.S2 < 0)
                                {
                                    break;
                                }
                                c.V0 = c.V0 - 4u;
                                Irq.Poll(c, m);
                            }
                            c.V0 = c.V0 - 0x4u;
                            // Fixed literal/length build: 288 lengths, A3 = 257, the same two
                            // table addresses and result fields as the dynamic case, and 7 at
                            // SP+0x20. No state callback check follows this build.
                            c.A0 = c.S0;
                            c.A1 = /* addiu $a1, $sp, 1304 */ c.SP + 0x518u;
                            c.A2 = 288u;
                            c.A3 = 257u;
                            c.V0 = 2148139008u;
                            c.V0 = c.V0 + 28608u;
                            m.WriteU32(c.SP + 0x10u, c.V0);
                            c.V0 = 2148139008u;
                            c.V0 = c.V0 + 28672u;
                            m.WriteU32(c.SP + 0x14u, c.V0);
                            /* addiu $v0, $s0, 56 */
                            c.V0 = c.S0 + 0x38u;
                            m.WriteU32(c.SP + 0x18u, c.V0);
                            /* addiu $v0, $s0, 64 */
                            c.V0 = c.S0 + 0x40u;
                            m.WriteU32(c.SP + 0x1Cu, c.V0);
                            c.V0 = 7u;
                            m.WriteU32(c.SP + 0x20u, c.V0);
                            c.RA = 2148030284u; /* 0x800859CC */
                            Dispatcher.Call(c, m, InflateTableBuilder);
                            // Fixed distance arguments: 30 lengths from SP+0x998, A3 = 0, the
                            // result fields +0x3C and +0x44, and 5 at SP+0x20. The call is made at
                            // the decodeBlock step.
                            c.A0 = c.S0;
                            c.A1 = /* addiu $a1, $sp, 2456 */ c.SP + 0x998u;
                            c.A2 = 30u;
                            c.A3 = 0u;
                            c.V0 = 2148139008u;
                            c.V0 = c.V0 + 28736u;
                            m.WriteU32(c.SP + 0x10u, c.V0);
                            c.V0 = 2148139008u;
                            c.V0 = c.V0 + 28796u;
                            m.WriteU32(c.SP + 0x14u, c.V0);
                            /* addiu $v0, $s0, 60 */
                            c.V0 = c.S0 + 0x3Cu;
                            m.WriteU32(c.SP + 0x18u, c.V0);
                            /* addiu $v0, $s0, 68 */
                            c.V0 = c.S0 + 0x44u;
                            m.WriteU32(c.SP + 0x1Cu, c.V0);
                            c.V0 = 5u;
                            m.WriteU32(c.SP + 0x20u, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1u;
                        // Type 0, stored: first S1 & 7 bits are dropped. Since S3 holds S1+16
                        // bits, this leaves a whole number of bytes. Example: S1=5 drops 5 bits,
                        // leaving 16 valid bits with S1 at 0.
                        c.V0 = c.S1 & 7u;
                        c.S1 = c.S1 - c.V0;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31);
                            if (!(c.S4 == c.S5))
                            {
                                c.S1 = c.S1 + 0x10u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                /* or $a0, $zero, $s0 */
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xCu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                /* sw $s6, 72($a0) */
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                c.RA = 2148029516u; /* 0x800855CC */
                                Dispatcher.Call(c, m, c.V0);
                                /* or $s0, $zero, $v0 */
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xCu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4));
                            c.S4 = c.S4 + 0x2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The next 16 bits are the stored byte count, saved at SP+0xA20.
                        c.S6 = c.S3 & 0xFFFFu;
                        c.S1 = c.S1 - 0x10u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 16;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 16;
                            if (!(c.S4 == c.S5))
                            {
                                c.S1 = c.S1 + 0x10u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                /* or $a0, $zero, $s0 */
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xCu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                /* sw $s6, 72($a0) */
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                c.RA = 2148029624u; /* 0x80085638 */
                                Dispatcher.Call(c, m, c.V0);
                                /* or $s0, $zero, $v0 */
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xCu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4));
                            c.S4 = c.S4 + 0x2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU32(c.SP + 0xA20u, c.S6);
                        // The following 16 bits are consumed into S6. Only the first value sets
                        // the count.
                        c.S6 = c.S3 & 0xFFFFu;
                        c.S1 = c.S1 - 0x10u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 16;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 16;
                            if (!(c.S4 == c.S5))
                            {
                                c.S1 = c.S1 + 0x10u;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                /* or $a0, $zero, $s0 */
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xCu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                /* sw $s6, 72($a0) */
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                c.RA = 2148029740u; /* 0x800856AC */
                                Dispatcher.Call(c, m, c.V0);
                                /* or $s0, $zero, $v0 */
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xCu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4));
                            c.S4 = c.S4 + 0x2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        c.T0 = m.ReadU32(c.SP + 0xA20u);
                        /* li */
                        c.T1 = uint.MaxValue;
                        // The counter is the length minus 1, with -1 marking the end. Length 0
                        // skips the copy. Length 3 copies one byte at each of the counts 2, 1 and
                        // 0, then stops at -1.
                        c.T0 = c.T0 - 0x1u;
                        if (c.T0 == c.T1)
                        {
                            m.WriteU32(c.SP + 0xA20u, c.T0);
                        }
                        else
                        {
                            m.WriteU32(c.SP + 0xA20u, c.T0);
                            c.S2 = c.T1;
                            while (true)
                            {
                                // When the output pointer S7 has reached the output end FP, the
                                // function pointer at state +0x1C is called after a spill in which
                                // +0x24 gets FP. The reload can then supply new values for S7 and
                                // FP.
                                if (c.S7 != c.FP)
                                {
                                    c.A0 = c.S0;
                                }
                                else
                                {
                                    c.A0 = c.S0;
                                    c.V0 = m.ReadU32(c.S0 + 0x1Cu);
                                    m.WriteU32(c.A0 + 0xCu, c.S4);
                                    m.WriteU32(c.A0 + 0x10u, c.S5);
                                    m.WriteU32(c.A0 + 0x14u, c.S3);
                                    m.WriteU32(c.A0 + 0x18u, c.S1);
                                    m.WriteU32(c.A0 + 0x24u, c.FP);
                                    m.WriteU32(c.A0 + 0x28u, c.FP);
                                    /* sw $s6, 72($a0) */
                                    m.WriteU32(c.A0 + 0x48u, c.S6);
                                    c.RA = 2148029856u; /* 0x80085720 */
                                    Dispatcher.Call(c, m, c.V0);
                                    /* or $s0, $zero, $v0 */
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                                    c.FP = m.ReadU32(c.S0 + 0x28u);
                                }
                                // Each stored byte comes through the bit reader as 8 bits rather
                                // than straight from S4, so bytes already buffered in S3 are used
                                // first.
                                c.S6 = c.S3 & 0xFFu;
                                c.S1 = c.S1 - 0x8u;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 8;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 8;
                                    if (!(c.S4 == c.S5))
                                    {
                                        c.S1 = c.S1 + 0x10u;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + 0x10u;
                                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                                        /* or $a0, $zero, $s0 */
                                        c.A0 = c.S0;
                                        m.WriteU32(c.A0 + 0xCu, c.S5);
                                        m.WriteU32(c.A0 + 0x10u, c.S5);
                                        m.WriteU32(c.A0 + 0x14u, c.S3);
                                        m.WriteU32(c.A0 + 0x18u, c.S1);
                                        m.WriteU32(c.A0 + 0x24u, c.S7);
                                        m.WriteU32(c.A0 + 0x28u, c.FP);
                                        /* sw $s6, 72($a0) */
                                        m.WriteU32(c.A0 + 0x48u, c.S6);
                                        c.RA = 2148029948u; /* 0x800857BC */
                                        Dispatcher.Call(c, m, c.V0);
                                        /* or $s0, $zero, $v0 */
                                        c.S0 = c.V0;
                                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                                        c.FP = m.ReadU32(c.S0 + 0x28u);
                                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                                    }
                                    c.V0 = (uint)(m.ReadU16(c.S4));
                                    c.S4 = c.S4 + 0x2u;
                                    c.V0 = c.V0 << (int)(c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // The byte is stored at S7, then S7 advances and the counter
                                // drops. The counter lives in SP+0xA20 so it survives callbacks.
                                m.WriteU8(c.S7 + 0x0u, (byte)(c.S6));
                                c.T0 = m.ReadU32(c.SP + 0xA20u);
                                c.S7 = c.S7 + 0x1u;
                                c.T0 = c.T0 - 0x1u;
                                if (c.T0 != c.S2)
                                {
                                    m.WriteU32(c.SP + 0xA20u, c.T0);
                                    Irq.Poll(c, m);
                                    continue;
                                }
                                break;
                            }
                            m.WriteU32(c.SP + 0xA20u, c.T0);
                        }
                        // The stored block is finished, so the table build and decoder are
                        // skipped.
                        decodeBlock = false;
                    }
                }
                if (decodeBlock)
                {
                    // Shared step for types 1 and 2. The pending distance build runs now, with its
                    // arguments already in A0 to A3 and on the stack.
                    c.RA = 2148030356u; /* 0x80085A54 */
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    // Optional state callback after the distance build.
                    c.V0 = m.ReadU32(c.S0 + 0x0u);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xCu, c.S4);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        /* sw $s6, 72($a0) */
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 2148030404u; /* 0x80085A84 */
                        Dispatcher.Call(c, m, c.V0);
                        /* or $s0, $zero, $v0 */
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xCu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                    }
                    c.A0 = c.S0;
                    // InflateCodeDecoder reads and updates the reader through the state block.
                    // Before the call, the fields at +0x24, +0x28, +0xC, +0x10, +0x14 and +0x18
                    // are written; afterwards they are reloaded. S0 is kept, because no V0 result
                    // is taken here.
                    m.WriteU32(c.S0 + 0x24u, c.S7);
                    m.WriteU32(c.S0 + 0x28u, c.FP);
                    m.WriteU32(c.S0 + 0xCu, c.S4);
                    m.WriteU32(c.S0 + 0x10u, c.S5);
                    m.WriteU32(c.S0 + 0x14u, c.S3);
                    m.WriteU32(c.S0 + 0x18u, c.S1);
                    c.RA = 2148030464u; /* 0x80085A90 */
                    Dispatcher.Call(c, m, InflateCodeDecoder);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S4 = m.ReadU32(c.S0 + 0xCu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                }
                // Stop after the block whose final flag at SP+0xA18 was set. Otherwise peek the
                // next final-block bit and loop.
                c.T1 = m.ReadU32(c.SP + 0xA18u);
                if (!(c.T1 == 0))
                {
                    break;
                }
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 1u;
            // Epilogue: RA, FP and S7 down to S0 are restored from SP+0xA40 through SP+0xA64, and
            // the 0xA68-byte frame is released. Those slots must therefore hold the caller's saved
            // values on entry.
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
            return;
        }
    }
}
