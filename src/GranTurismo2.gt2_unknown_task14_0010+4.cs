/*
 * Formats numbers for a printf-style output path that sends each character through a callback. The
 * three printers turn a 64-bit value into a digit string on their stack: decimal by repeated
 * subtraction against a fixed table, octal and hex by shifting. Each then passes the string to the
 * routine at a fixed address, with the stack layout the field emitter at the top of the file
 * reads: sign byte, buffer pointer, digit count and base. The emitter works out the sign, the
 * 0/0x/0X prefix, leading spaces, zero padding and trailing spaces. It sends every character to
 * the callback and returns the count, or -1 if the callback fails. The parser reads a run of
 * decimal digits and moves the caller's string pointer past them.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // ── gt2_unknown_task14_0010 ───────────────────────────────────────────
        // emit a padded number field through a character callback
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_0010(CpuContext c, IMemory m)
        {
            // Register arguments: A0 is the callback address (kept in S5), A1 the flag bits, A2
            // the field width and A3 the precision. The stack arguments start at the caller's
            // SP+16, so after the 120-byte frame they sit at SP+136 (sign), SP+140 (digit
            // pointer), SP+144 (digit count) and SP+148 (base).
            c.SP = (c.SP - 120u);
            // The sign argument is sign-extended from its low byte, so the comparisons against '-'
            // and zero below work on a plain character value.
            c.V1 = (uint)(sbyte)m.ReadU8(c.SP + 136u);
            m.WriteU32(c.SP + 100u, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 104u, c.S6);
            c.S6 = m.ReadU32(c.SP + 144u);
            c.A0 = m.ReadU32(c.SP + 148u);
            m.WriteU32(c.SP + 108u, c.S7);
            c.S7 = 0u;
            m.WriteU32(c.SP + 96u, c.S4);
            c.S4 = 0u;
            m.WriteU32(c.SP + 88u, c.S2);
            c.S2 = 0u;
            m.WriteU32(c.SP + 112u, c.RA);
            m.WriteU32(c.SP + 92u, c.S3);
            m.WriteU32(c.SP + 84u, c.S1);
            // A negative width is treated as 0, and a negative precision below as 1. S0 is saved
            // on both paths because it is reused later.
            if ((int)c.A2 >= 0)
            {
                m.WriteU32(c.SP + 80u, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 80u, c.S0);
                c.A2 = 0u;
            }
            if ((int)c.A3 >= 0)
            {
                c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
                c.A3 = 1u;
            }
            // Only bases below 11 keep a sign. For base 16 or 17, V1 is never written to the
            // prefix buffer.
            if (c.V0 == 0u)
            {
                c.V0 = 45u;
            }
            else
            {
                c.V0 = 45u;
                // A '-' is kept. Any other sign becomes '+' when flag bit 2 is set. Otherwise the
                // given character stays as it is, and a nonzero one is still written.
                if (c.V1 == c.V0)
                {
                    c.V0 = c.A1 & 2u;
                }
                else
                {
                    c.V0 = c.A1 & 2u;
                    if (c.V0 != 0u)
                    {
                        c.V1 = 43u;
                    }
                }
                // A zero sign adds nothing. A nonzero sign becomes the first byte of the prefix
                // buffer at SP+16, and S4 counts the prefix bytes.
                if (c.V1 == 0u)
                {
                    c.V0 = c.A1 & 16u;
                    goto L_Prefix;
                }
                c.V0 = c.A1 & 16u;
                m.WriteU8(c.SP + 16u, (byte)c.V1);
                c.S4 = 1u;
            }
            c.V0 = c.A1 & 16u;
        // Flag bit 16 asks for a base prefix: nothing for bases below 8, '0' for base 8 and up,
        // and then 'x' or 'X' for base 16 and up.
        L_Prefix:
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
                    c.V1 = c.SP + c.S4;
                    c.V0 = 48u;
                    m.WriteU8(c.V1 + 16u, (byte)c.V0);
                    c.S4 = c.S4 + 1u;
                    c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    c.S3 = c.A3 - c.S6;
                    goto L_Precision;
                }
                c.S3 = c.A3 - c.S6;
                c.V0 = c.SP + 16u;
                c.V1 = c.V0 + c.S4;
                c.V0 = c.A0 & 1u;
                // The letter comes from the parity of the base: 16 gives 'x' and 17 gives 'X'.
                // This is how the hex printer asks for upper case.
                if (c.V0 == 0u)
                {
                    c.S4 = c.S4 + 1u;
                }
                else
                {
                    c.S4 = c.S4 + 1u;
                    c.V0 = 88u;
                    goto L_HexMark;
                }
                c.V0 = 120u;
            L_HexMark:
                m.WriteU8(c.V1, (byte)c.V0);
            }
            // S3 is the number of zeros needed to bring the digit count up to the precision. For
            // example, precision 5 with 3 digits gives 2, and a negative result becomes 0.
            c.S3 = c.A3 - c.S6;
        L_Precision:
            if ((int)c.S3 >= 0)
            {
                c.V0 = c.S6 | c.S3;
            }
            else
            {
                c.V0 = c.S6 | c.S3;
                c.S3 = 0u;
                c.V0 = c.S6 | c.S3;
            }
            // With no digits and no zeros to add, the prefix is dropped and the whole width is
            // filled with spaces. For example, width 3 gives exactly three spaces.
            if (c.V0 != 0u)
            {
                c.V0 = c.S4 + c.S6;
            }
            else
            {
                c.V0 = c.S4 + c.S6;
                c.S2 = c.A2;
                c.S4 = 0u;
                goto L_ClearS0;
            }
            // S0 is the padding left after the prefix, digits and zeros. Example: width 8, prefix
            // "0x", digits "ff" and no zeros give 8-2-2-0 = 4 leading spaces, so the output is "
            // 0xff".
            c.V0 = c.A2 - c.V0;
            c.S0 = c.V0 - c.S3;
            // When the parts overrun the width, the shortfall comes out of the zero count. If no
            // zeros remain, S3 becomes 1 only when there are no digits, so an empty number still
            // prints a single '0'.
            if ((int)c.S0 < 0)
            {
                c.S3 = c.S3 + c.S0;
                if ((int)c.S3 > 0)
                {
                    c.S0 = 0u;
                    goto L_Emit;
                }
                c.S0 = 0u;
                c.S3 = (uint)(c.S6 < 1u ? 1 : 0);
                goto L_Emit;
            }
            // Flag bit 1 moves the padding after the number as trailing spaces (S7). If it is
            // clear, flag bit 4 turns the padding into zeros after the prefix. Example: "-", "42",
            // width 6 gives "-00042". With neither bit set, the padding becomes leading spaces
            // (S2).
            c.V0 = c.A1 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = c.A1 & 4u;
                goto L_LeftAlign;
            }
            c.V0 = c.A1 & 4u;
            if (c.V0 != 0u)
            {
                c.S3 = c.S3 + c.S0;
                goto L_ClearS0;
            }
            c.S2 = c.S0;
            goto L_ClearS0;
        // Any negative callback result ends the output at once with -1. The path still goes
        // through the register restore at L_Return.
        L_Fail:
            c.V0 = uint.MaxValue;
            goto L_Return;
        L_LeftAlign:
            c.S7 = c.S0;
        L_ClearS0:
            c.S0 = 0u;
        // Output order is fixed: S2 spaces, S4 prefix bytes, S3 zeros, S6 digits, then S7 spaces.
        // S1 grows by one for each character sent and carries across all five loops.
        L_Emit:
            if ((int)c.S2 <= 0)
            {
                c.S1 = 0u;
            }
            else
            {
                c.S1 = 0u;
                while (true)
                {
                    c.A0 = 32u;
                    c.RA = 2148062368u;
                    // The callback gets the character in A0 and reports its status in V0. The S
                    // registers hold the loop state across the call.
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0)
                    {
                        c.S0 = c.S0 + 1u;
                        Irq.Poll(c, m);
                        goto L_Fail;
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            if ((int)c.S4 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                // Prefix bytes are read back from the buffer at SP+16, in the order they were
                // written.
                c.S2 = c.SP + 16u;
                while (true)
                {
                    c.A0 = (uint)(sbyte)m.ReadU8(c.S2);
                    c.RA = 2148062412u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0)
                    {
                        c.S2 = c.S2 + 1u;
                        Irq.Poll(c, m);
                        goto L_Fail;
                    }
                    c.S2 = c.S2 + 1u;
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            if ((int)c.S3 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                while (true)
                {
                    c.A0 = 48u;
                    c.RA = 2148062452u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0)
                    {
                        c.S0 = c.S0 + 1u;
                        Irq.Poll(c, m);
                        goto L_Fail;
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            if ((int)c.S6 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                // The digits come from the pointer passed on the stack, one sign-extended byte per
                // callback.
                c.S2 = m.ReadU32(c.SP + 140u);
                while (true)
                {
                    c.A0 = (uint)(sbyte)m.ReadU8(c.S2);
                    c.RA = 2148062500u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0)
                    {
                        c.S2 = c.S2 + 1u;
                        Irq.Poll(c, m);
                        goto L_Fail;
                    }
                    c.S2 = c.S2 + 1u;
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.S6 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            if ((int)c.S7 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                while (true)
                {
                    c.A0 = 32u;
                    c.RA = 2148062540u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0)
                    {
                        c.S0 = c.S0 + 1u;
                        Irq.Poll(c, m);
                        goto L_Fail;
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.S7 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            // On success the result is the total number of characters sent.
            c.V0 = c.S1;
        L_Return:
            c.RA = m.ReadU32(c.SP + 112u);
            c.S7 = m.ReadU32(c.SP + 108u);
            c.S6 = m.ReadU32(c.SP + 104u);
            c.S5 = m.ReadU32(c.SP + 100u);
            c.S4 = m.ReadU32(c.SP + 96u);
            c.S3 = m.ReadU32(c.SP + 92u);
            c.S2 = m.ReadU32(c.SP + 88u);
            c.S1 = m.ReadU32(c.SP + 84u);
            c.S0 = m.ReadU32(c.SP + 80u);
            c.SP = (c.SP + 120u);
        }

        // ── gt2_unknown_task14_001 ────────────────────────────────────────────
        // print 64-bit decimal
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_001(CpuContext c, IMemory m)
        {
            // The 64-bit value is read from the caller's SP+16 (low word) and SP+20 (high word).
            // A0, A1 and A2 are kept for the emitter call, and A3 reaches the emitter as the
            // precision.
            c.SP = (c.SP - 120u);
            c.T2 = m.ReadU32(c.SP + 136u);
            c.T3 = m.ReadU32(c.SP + 140u);
            c.T6 = m.ReadU32(c.SP + 148u);
            m.WriteU32(c.SP + 100u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 108u, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 112u, c.RA);
            // T6 is the digit place after which a '.' is written. It is 19 when the fraction
            // argument is zero, when A3 is negative or when A3 is greater than 18. Since places
            // run 0 to 18, 19 means no point is written. Otherwise T6 is 18-A3, which leaves A3
            // places after the point; for example, A3 = 2 puts the point after place 16.
            if (c.T6 == 0u)
            {
                m.WriteU32(c.SP + 96u, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 96u, c.S0);
                if ((int)c.A3 < 0)
                {
                    c.V0 = 18u;
                }
                else
                {
                    c.V0 = 18u;
                    c.T6 = c.V0 - c.A3;
                    if ((int)c.T6 >= 0)
                    {
                        c.T9 = 0u;
                        goto L_80199D4C;
                    }
                    c.T9 = 0u;
                }
            }
            c.T6 = 19u;
            c.T9 = 0u;
        L_80199D4C:
            c.T7 = 0u;
            c.T5 = 0u;
            c.V0 = m.ReadU32(c.SP + 144u);
            // S0 points at a table of 19 eight-byte entries, low word first. Entry T5 is the
            // divisor for digit place T5.
            c.V1 = 2148204544u;
            c.S0 = c.V1 - 29512u;
            c.A1 = c.SP + 32u;
            c.A0 = c.A1;
            c.A2 = c.V0 << 24;
            c.V0 = c.T5 << 3;
            // Each pass produces one digit. T4 counts how many times the divisor can be subtracted
            // from the remaining value before the value drops below it.
            while (true)
            {
                c.V0 = c.V0 + c.S0;
                c.T0 = m.ReadU32(c.V0);
                c.T1 = m.ReadU32(c.V0 + 4u);
                c.T4 = 0u;
                c.T8 = c.T5 + 1u;
                goto L_80199E34;
            // This is a 64-bit subtraction on the word pair: the borrow is taken from the low-word
            // compare before the low word changes.
            L_80199DB0:
                c.V1 = (uint)(c.T2 < c.T0 ? 1 : 0);
                c.T2 = c.T2 - c.T0;
                c.T3 = c.T3 - c.T1;
                c.T3 = c.T3 - c.V1;
            // The value is at least the divisor when the high word is greater, or the high words
            // are equal and the low word is not below. The +1/-1 pairs on T4 cancel on the
            // equal-high path.
            L_80199E34:
                c.V0 = (uint)(c.T3 < c.T1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    if (c.T1 != c.T3)
                    {
                        c.T4 = c.T4 + 1u;
                        Irq.Poll(c, m);
                        goto L_80199DB0;
                    }
                    c.T4 = c.T4 + 1u;
                    c.T4 = c.T4 - 1u;
                    c.V0 = (uint)(c.T2 < c.T0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.T4 = c.T4 + 1u;
                        Irq.Poll(c, m);
                        goto L_80199DB0;
                    }
                    c.T4 = c.T4 + 1u;
                    c.T4 = c.T4 - 1u;
                }
                // Zero digits are skipped until the first nonzero digit (T9 marks that one was
                // written). The exception is the point's own place, so a value below one prints as
                // "0." followed by the fraction digits.
                if (c.T9 != 0u)
                {
                    c.V1 = c.T4 + 48u;
                }
                else
                {
                    c.V1 = c.T4 + 48u;
                    if (c.T4 == 0u && c.T5 != c.T6) goto L_80199EC4;
                }
                // At the point's place the digit is written first, and then V1 becomes '.' for the
                // shared store that follows.
                if (c.T5 != c.T6)
                {
                    c.V0 = c.A0 + c.T7;
                }
                else
                {
                    c.V0 = c.A0 + c.T7;
                    m.WriteU8(c.V0, (byte)c.V1);
                    c.T7 = c.T7 + 1u;
                    c.V1 = 46u;
                    c.V0 = c.A0 + c.T7;
                }
                m.WriteU8(c.V0, (byte)c.V1);
                c.T7 = c.T7 + 1u;
                c.T9 = 1u;
            L_80199EC4:
                c.T5 = c.T8;
                c.V0 = (uint)((int)c.T8 < 19 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = c.T5 << 3;
                Irq.Poll(c, m);
            }
            c.V0 = c.T5 << 3;
            // The sign argument's low byte is sign-extended through the shift-left-by-24 kept in
            // A2, then stored as the emitter's sign.
            c.V0 = (uint)((int)c.A2 >> 24);
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 10u;
            c.A0 = c.S1;
            m.WriteU32(c.SP + 20u, c.A1);
            c.A1 = c.S2;
            c.A2 = c.S3;
            m.WriteU32(c.SP + 24u, c.T7);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2148062920u;
            // The emitter arguments are the sign, the buffer at SP+32, the length T7 and base 10.
            // A zero value with no point gives length 0.
            Dispatcher.Call(c, m, 2148062008u);
            c.RA = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            c.SP = c.SP + 120u;
        }

        // ── gt2_unknown_task14_002 ────────────────────────────────────────────
        // print octal
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_002(CpuContext c, IMemory m)
        {
            // The value is read from the caller's SP+16/SP+20 and the sign byte from SP+24. Digits
            // are built from SP+33 onward, with the sign byte just before them at SP+32.
            c.SP = (c.SP - 104u);
            c.T7 = c.A0;
            c.T2 = 1u;
            c.T1 = 63u;
            c.T6 = c.SP + 33u;
            c.T4 = m.ReadU32(c.SP + 120u);
            c.T5 = m.ReadU32(c.SP + 124u);
            c.T0 = m.ReadU32(c.SP + 128u);
            c.T3 = c.SP + 32u;
            m.WriteU32(c.SP + 96u, c.RA);
            m.WriteU8(c.SP + 32u, (byte)c.T0);
            c.T0 = 0u;
            // The shift starts at 63 and falls by 3 down to 0, giving 22 octal digits. The top
            // digit holds only bit 63.
            while (true)
            {
                // This takes a 64-bit right shift from two 32-bit words. Bit 5 of the shift (moved
                // into the sign bit) picks the high word alone. A zero shift takes the low word as
                // it is. Other shifts join low>>s with high<<(32-s).
                c.A0 = c.T1 << 26;
                if ((int)c.A0 < 0)
                {
                    c.V0 = c.T5 >> ((int)c.T1 & 31);
                    c.V1 = 0u;
                }
                else
                {
                    if (c.A0 == 0u)
                    {
                        c.V0 = c.T4 >> ((int)c.T1 & 31);
                    }
                    else
                    {
                        c.V0 = c.T4 >> ((int)c.T1 & 31);
                        c.A0 = 0u - c.T1;
                        c.A0 = c.T5 << ((int)c.A0 & 31);
                        c.V0 = c.V0 | c.A0;
                    }
                    c.V1 = c.T5 >> ((int)c.T1 & 31);
                }
                // T0 now marks that a digit was written, so leading zeros are dropped. For
                // example, 8 gives "10", and 0 gives no digits at all.
                if (c.T0 != 0u)
                {
                    c.V0 = c.V0 & 7u;
                }
                else
                {
                    c.V0 = c.V0 & 7u;
                    if (c.V0 == 0u) goto L_8019A1D8;
                }
                c.T0 = 1u;
                c.V1 = c.T3 + c.T2;
                c.V0 = c.V0 + 48u;
                m.WriteU8(c.V1, (byte)c.V0);
                c.T2 = c.T2 + 1u;
            L_8019A1D8:
                c.T1 = c.T1 - 3u;
                if ((int)c.T1 < 0)
                {
                    break;
                }
                c.A0 = c.T7;
                Irq.Poll(c, m);
            }
            c.A0 = c.T7;
            // T2 began at 1 for the sign slot, so the digit count is T2-1. The emitter gets base 8
            // and the sign read back from SP+32.
            c.V0 = c.T2 - 1u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = 8u;
            c.V1 = (uint)(sbyte)m.ReadU8(c.SP + 32u);
            m.WriteU32(c.SP + 20u, c.T6);
            m.WriteU32(c.SP + 28u, c.V0);
            m.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2148063124u;
            Dispatcher.Call(c, m, 2148062008u);
            c.RA = m.ReadU32(c.SP + 96u);
            c.SP = c.SP + 104u;
        }

        // ── gt2_unknown_task14_003 ────────────────────────────────────────────
        // print hex
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_003(CpuContext c, IMemory m)
        {
            // The value is read from the caller's SP+16/SP+20 and the format character from SP+24.
            // T1 counts the digits written to the buffer at SP+32.
            c.SP = (c.SP - 104u);
            c.T1 = 0u;
            c.T9 = c.A0;
            c.T8 = m.ReadU32(c.SP + 128u);
            c.T6 = m.ReadU32(c.SP + 120u);
            c.T7 = m.ReadU32(c.SP + 124u);
            c.V0 = 120u;
            // The format character picks the table of digit characters: 'x' uses one table and any
            // other character uses the second.
            if (c.T8 != c.V0)
            {
                m.WriteU32(c.SP + 96u, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 96u, c.RA);
                c.V0 = 2148073472u;
                c.T3 = c.V0 + 3956u;
                goto L_8019A3C8;
            }
            c.V0 = 2148073472u;
            c.T3 = c.V0 + 3976u;
        L_8019A3C8:
            c.T2 = 0u;
            c.T0 = 60u;
            c.T4 = c.SP + 32u;
            c.T5 = c.T4;
            // Sixteen nibbles are taken from shift 60 down to 0, using the same 64-bit shift
            // scheme as the octal loop. Leading zero nibbles are skipped until T2 is set.
            while (true)
            {
                c.A0 = c.T0 << 26;
                if ((int)c.A0 < 0)
                {
                    c.V0 = c.T7 >> ((int)c.T0 & 31);
                    c.V1 = 0u;
                }
                else
                {
                    if (c.A0 == 0u)
                    {
                        c.V0 = c.T6 >> ((int)c.T0 & 31);
                    }
                    else
                    {
                        c.V0 = c.T6 >> ((int)c.T0 & 31);
                        c.A0 = 0u - c.T0;
                        c.A0 = c.T7 << ((int)c.A0 & 31);
                        c.V0 = c.V0 | c.A0;
                    }
                    c.V1 = c.T7 >> ((int)c.T0 & 31);
                }
                if (c.T2 != 0u)
                {
                    c.V1 = c.V0 & 15u;
                }
                else
                {
                    c.V1 = c.V0 & 15u;
                    if (c.V1 == 0u) goto L_8019A488;
                }
                c.T2 = 1u;
                c.V0 = c.T5 + c.T1;
                // Each nibble indexes the chosen character table, and the byte found there is
                // stored as the digit.
                c.V1 = c.T3 + c.V1;
                c.A0 = (uint)m.ReadU8(c.V1);
                c.T1 = c.T1 + 1u;
                m.WriteU8(c.V0, (byte)c.A0);
            L_8019A488:
                c.T0 = c.T0 - 4u;
                if ((int)c.T0 < 0)
                {
                    break;
                }
                c.V0 = 88u;
                Irq.Poll(c, m);
            }
            c.V0 = 88u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, c.T4);
            // 'X' sends base 17 and anything else sends base 16. The emitter treats both as hex
            // and picks the prefix letter from the odd or even base. The sign is always 0 here.
            if (c.T8 != c.V0)
            {
                m.WriteU32(c.SP + 24u, c.T1);
            }
            else
            {
                m.WriteU32(c.SP + 24u, c.T1);
                c.V0 = 17u;
                goto L_8019A4E4;
            }
            c.V0 = 16u;
        L_8019A4E4:
            m.WriteU32(c.SP + 28u, c.V0);
            c.A0 = c.T9;
            c.RA = 2148063352u;
            Dispatcher.Call(c, m, 2148062008u);
            c.RA = m.ReadU32(c.SP + 96u);
            c.SP = c.SP + 104u;
        }

        // ── gt2_unknown_task14_000 ────────────────────────────────────────────
        // atoi
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_000(CpuContext c, IMemory m)
        {
            // A0 points at a string pointer. Parsing starts at the character that pointer names,
            // and the total in A2 starts at 0.
            c.A1 = m.ReadU32(c.A0);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A1);
            c.A2 = 0u;
            goto L_8019A588;
        // The shifts compute ((A2*4)+A2)*2 = A2*10, and the character minus '0' is added to it.
        // Example: "27x" goes 0, 2, 27. There is no overflow check, so the total wraps at 32 bits.
        L_8019A584:
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 - 48u;
            c.A2 = c.V0 + c.V1;
            c.A1 = c.A1 + 1u;
            c.V1 = (uint)(sbyte)m.ReadU8(c.A1);
        L_8019A588:
            c.V0 = c.V1 - 48u;
            c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = c.A2 << 2;
                Irq.Poll(c, m);
                goto L_8019A584;
            }
            c.V0 = c.A2 << 2;
            // The pointer is stored back so that it names the first non-digit character, and the
            // parsed value is returned in V0.
            m.WriteU32(c.A0, c.A1);
            c.V0 = c.A2;
        }
    }
}
