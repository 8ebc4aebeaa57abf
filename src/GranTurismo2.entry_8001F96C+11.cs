/*
 * Measures, draws and formats text, working on the CPU register context c and memory m: arguments
 * come in A0–A3 and the caller's stack slots, and results return in V0. entry_8001F96C walks a
 * zero-terminated byte string and maps each byte through a 16-bit index table to an 8-byte glyph
 * record. For each character it fills a 12-byte record through two dispatched calls, and it
 * returns the summed advance. entry_8001FB24 and entry_8001FB7C sum the same advance fields for
 * 16-bit and byte strings without drawing; entry_8001FAB4 measures first and then draws at x minus
 * that width. The four small selectors choose between two drawing routines by a stack flag. The
 * formatters write integers as zero-terminated strings of 16-bit characters, either with commas
 * every three digits or through a dispatched formatting routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Draws a byte string. A0 is passed through to both dispatched calls, A1 points at the
        /// string, A2 is the starting x and A3 the y. The caller's fifth argument, at SP+72 after
        /// the frame, is passed as A1 to the first call. Returns in V0 the sum of the advances of
        /// every character drawn, or 0 for an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001F96C(CpuContext c, IMemory m)
        {
            // Opens a 56-byte frame with saved registers at SP+16..52; SP+68 and SP+72 fall in the
            // caller's argument area.
            c.SP = unchecked(c.SP - 56u);
            m.WriteU32(unchecked(c.SP + 36u), c.S5);
            c.S5 = c.A0;
            m.WriteU32(unchecked(c.SP + 24u), c.S2);
            c.S2 = c.A1;
            m.WriteU32(unchecked(c.SP + 28u), c.S3);
            c.S3 = c.A2;
            m.WriteU32(unchecked(c.SP + 32u), c.S4);
            c.S4 = 0u;
            m.WriteU32(unchecked(c.SP + 52u), c.RA);
            m.WriteU32(unchecked(c.SP + 48u), c.FP);
            m.WriteU32(unchecked(c.SP + 44u), c.S7);
            m.WriteU32(unchecked(c.SP + 40u), c.S6);
            m.WriteU32(unchecked(c.SP + 20u), c.S1);
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            // y is spilled to its home slot and reloaded on every pass, because all the saved
            // registers are already in use.
            m.WriteU32(unchecked(c.SP + 68u), c.A3);
            // The byte is sign-extended, but the mask with 65535 only tests for zero, so any
            // nonzero byte, including values of 128 and above, is drawn.
            c.V0 = unchecked((uint)m.ReadU8(c.S2));
            c.V0 = unchecked(c.V0 << 24);
            c.V1 = unchecked((uint)((int)c.V0 >> 24));
            c.V0 = unchecked(c.V1 & 65535u);
            if (c.V0 == 0u)
            {
                // Empty string: only steps past the terminator and returns 0.
                c.S2 = unchecked(c.S2 + 1u);
            }
            else
            {
                c.S2 = unchecked(c.S2 + 1u);
                // FP is a table of signed 16-bit glyph numbers indexed by the character byte, S7 a
                // table of 8-byte glyph records and S6 a table of 12-byte records, all at fixed
                // addresses.
                c.V0 = 2148270080u;
                c.FP = unchecked(c.V0 - 28408u);
                c.V0 = 2147811328u;
                c.S7 = unchecked(c.V0 + 8256u);
                c.V0 = 2147811328u;
                c.S6 = unchecked(c.V0 + 4764u);
                do
                {
                    // Only the low 8 bits of the character select the index entry, so
                    // sign-extended bytes still map to entries 128..255.
                    c.V0 = unchecked(c.V1 & 255u);
                    c.V0 = unchecked(c.V0 << 1);
                    c.V0 = unchecked(c.V0 + c.FP);
                    c.A1 = m.ReadU32(unchecked(c.SP + 72u));
                    c.S0 = unchecked((uint)(short)m.ReadU16(c.V0));
                    c.A0 = c.S5;
                    // The dispatched routine returns in V0 an address, which the following steps
                    // fill with a 12-byte record.
                    c.RA = 2147613180u;
                    Dispatcher.Call(c, m, 2148013176u);
                    // S1 = S7 + glyph*8. In that record, +2 is added to x, +4 is added to y and +6
                    // is the advance; all three are signed 16-bit.
                    c.S1 = unchecked(c.S0 << 3);
                    c.S1 = unchecked(c.S1 + c.S7);
                    c.A0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 2u)));
                    c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 4u)));
                    c.T0 = m.ReadU32(unchecked(c.SP + 68u));
                    // Packs the position into one word: the low half is x plus the x offset and
                    // the high half is (y plus the y offset) << 16. A negative low half borrows
                    // from the high half. For example, x=100, offset 2, y=40, offset -3 gives
                    // 0x00250066.
                    c.A0 = unchecked(c.S3 + c.A0);
                    c.V1 = unchecked(c.T0 + c.V1);
                    c.V1 = unchecked(c.V1 << 16);
                    c.A0 = unchecked(c.A0 + c.V1);
                    // V1 = S6 + glyph*12, computed as (glyph*3) << 2. Its first two words are
                    // copied into the record after the position, and its halfword at +8 feeds the
                    // second call.
                    c.V1 = unchecked(c.S0 << 1);
                    c.V1 = unchecked(c.V1 + c.S0);
                    c.V1 = unchecked(c.V1 << 2);
                    c.V1 = unchecked(c.V1 + c.S6);
                    m.WriteU32(c.V0, c.A0);
                    c.A0 = m.ReadU32(c.V1);
                    m.WriteU32(unchecked(c.V0 + 4u), c.A0);
                    c.A0 = m.ReadU32(unchecked(c.V1 + 4u));
                    m.WriteU32(unchecked(c.V0 + 8u), c.A0);
                    c.A1 = unchecked((uint)m.ReadU16(unchecked(c.V1 + 8u)));
                    c.A0 = c.S5;
                    // The halfword is passed with bit 6 (value 64) forced on.
                    c.A1 = unchecked(c.A1 | 64u);
                    c.RA = 2147613276u;
                    Dispatcher.Call(c, m, 2147998276u);
                    // The advance moves x for the next character and is added to the running total
                    // that becomes the result.
                    c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 6u)));
                    c.V0 = unchecked((uint)m.ReadU8(c.S2));
                    c.S3 = unchecked(c.S3 + c.V1);
                    c.S4 = unchecked(c.S4 + c.V1);
                    c.V0 = unchecked(c.V0 << 24);
                    c.V1 = unchecked((uint)((int)c.V0 >> 24));
                    c.V0 = unchecked(c.V1 & 65535u);
                    // Stops at the zero byte, which is neither drawn nor measured.
                    if (c.V0 == 0u) break;
                    c.S2 = unchecked(c.S2 + 1u);
                    Irq.Poll(c, m);
                }
                while (true);
                c.S2 = unchecked(c.S2 + 1u);
            }
            // The result is the total advance. Every saved register, including the argument copies
            // in S2–S5, is reloaded from the frame before returning.
            c.V0 = c.S4;
            c.RA = m.ReadU32(unchecked(c.SP + 52u));
            c.FP = m.ReadU32(unchecked(c.SP + 48u));
            c.S7 = m.ReadU32(unchecked(c.SP + 44u));
            c.S6 = m.ReadU32(unchecked(c.SP + 40u));
            c.S5 = m.ReadU32(unchecked(c.SP + 36u));
            c.S4 = m.ReadU32(unchecked(c.SP + 32u));
            c.S3 = m.ReadU32(unchecked(c.SP + 28u));
            c.S2 = m.ReadU32(unchecked(c.SP + 24u));
            c.S1 = m.ReadU32(unchecked(c.SP + 20u));
            c.S0 = m.ReadU32(unchecked(c.SP + 16u));
            c.SP = unchecked(c.SP + 56u);
            return;
        }
        /// <summary>
        /// Right-aligns a byte string. It measures the string through 2147613564 (0x8001FB7C, the
        /// address in entry_8001FB7C's name), then draws it through 2147613036 (0x8001F96C) at x =
        /// A2 minus that width. A0, A1, A3 and the fifth stack argument are passed along unchanged.
        /// For example, A2=200 with a width of 48 starts drawing at x=152.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FAB4(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 48u);
            m.WriteU32(unchecked(c.SP + 32u), c.S2);
            c.S2 = c.A0;
            m.WriteU32(unchecked(c.SP + 28u), c.S1);
            c.S1 = c.A1;
            m.WriteU32(unchecked(c.SP + 36u), c.S3);
            c.S3 = c.A2;
            m.WriteU32(unchecked(c.SP + 40u), c.S4);
            c.S4 = c.A3;
            m.WriteU32(unchecked(c.SP + 24u), c.S0);
            // The caller's fifth argument (SP+64 after this 48-byte frame) is held in S0 across
            // the measuring call and then stored to the outgoing slot SP+16 for the draw.
            c.S0 = m.ReadU32(unchecked(c.SP + 64u));
            m.WriteU32(unchecked(c.SP + 44u), c.RA);
            c.A0 = c.S1;
            c.RA = 2147613420u;
            Dispatcher.Call(c, m, 2147613564u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            // V0 holds the measured width. The subtraction is unsigned, so a string wider than x
            // wraps around.
            c.A2 = unchecked(c.S3 - c.V0);
            c.A3 = c.S4;
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            c.RA = 2147613444u;
            Dispatcher.Call(c, m, 2147613036u);
            c.RA = m.ReadU32(unchecked(c.SP + 44u));
            c.S4 = m.ReadU32(unchecked(c.SP + 40u));
            c.S3 = m.ReadU32(unchecked(c.SP + 36u));
            c.S2 = m.ReadU32(unchecked(c.SP + 32u));
            c.S1 = m.ReadU32(unchecked(c.SP + 28u));
            c.S0 = m.ReadU32(unchecked(c.SP + 24u));
            c.SP = unchecked(c.SP + 48u);
            return;
        }
        /// <summary>
        /// Sums the advance field (+6 of each 8-byte glyph record) over a zero-terminated string of
        /// 16-bit characters at A0, mapping each character by its low byte through the same index
        /// table. Returns the sum in V0, or 0 for an empty string. It draws nothing and uses no
        /// stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FB24(CpuContext c, IMemory m)
        {
            c.A1 = 0u;
            c.V1 = unchecked((uint)m.ReadU16(c.A0));
            if (c.V1 == 0u)
            {
                c.A0 = unchecked(c.A0 + 2u);
            }
            else
            {
                c.A0 = unchecked(c.A0 + 2u);
                c.V0 = 2148270080u;
                c.A3 = unchecked(c.V0 - 28408u);
                c.V0 = 2147811328u;
                c.A2 = unchecked(c.V0 + 8256u);
                do
                {
                    c.V0 = unchecked(c.V1 & 255u);
                    c.V0 = unchecked(c.V0 << 1);
                    c.V0 = unchecked(c.V0 + c.A3);
                    c.V0 = unchecked((uint)(short)m.ReadU16(c.V0));
                    c.V1 = unchecked((uint)m.ReadU16(c.A0));
                    c.V0 = unchecked(c.V0 << 3);
                    c.V0 = unchecked(c.V0 + c.A2);
                    c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.V0 + 6u)));
                    c.A0 = unchecked(c.A0 + 2u);
                    // The next character is fetched before the current advance is added, so on the
                    // terminator the last glyph's advance is added after the loop. For advances 8,
                    // 6 and 10, 8+6 is summed inside the loop and 10 after it, giving 24.
                    if (c.V1 == 0u) break;
                    c.A1 = unchecked(c.A1 + c.V0);
                    Irq.Poll(c, m);
                }
                while (true);
                c.A1 = unchecked(c.A1 + c.V0);
            }
            c.V0 = c.A1;
            return;
        }
        /// <summary>
        /// Measures a zero-terminated byte string at A0 the same way and is the width step used by
        /// entry_8001FAB4. Unlike entry_8001FB24, it adds each advance inside the loop before
        /// testing the next byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FB7C(CpuContext c, IMemory m)
        {
            c.A1 = 0u;
            c.V0 = unchecked((uint)m.ReadU8(c.A0));
            c.V0 = unchecked(c.V0 << 24);
            c.V1 = unchecked((uint)((int)c.V0 >> 24));
            c.V0 = unchecked(c.V1 & 65535u);
            if (c.V0 == 0u)
            {
                c.A0 = unchecked(c.A0 + 1u);
            }
            else
            {
                c.A0 = unchecked(c.A0 + 1u);
                c.V0 = 2148270080u;
                c.A3 = unchecked(c.V0 - 28408u);
                c.V0 = 2147811328u;
                c.A2 = unchecked(c.V0 + 8256u);
                do
                {
                    c.V0 = unchecked(c.V1 & 255u);
                    c.V0 = unchecked(c.V0 << 1);
                    c.V0 = unchecked(c.V0 + c.A3);
                    c.V0 = unchecked((uint)(short)m.ReadU16(c.V0));
                    c.V1 = unchecked((uint)m.ReadU8(c.A0));
                    c.V0 = unchecked(c.V0 << 3);
                    c.V0 = unchecked(c.V0 + c.A2);
                    // The next byte is sign-extended, and any nonzero value continues the loop.
                    c.V1 = unchecked(c.V1 << 24);
                    c.V0 = unchecked((uint)(short)m.ReadU16(unchecked(c.V0 + 6u)));
                    c.V1 = unchecked((uint)((int)c.V1 >> 24));
                    c.A1 = unchecked(c.A1 + c.V0);
                    c.V0 = unchecked(c.V1 & 65535u);
                    if (c.V0 == 0u) break;
                    c.A0 = unchecked(c.A0 + 1u);
                    Irq.Poll(c, m);
                }
                while (true);
                c.A0 = unchecked(c.A0 + 1u);
            }
            c.V0 = c.A1;
            return;
        }
        /// <summary>
        /// Chooses between two drawing routines by the caller's sixth argument (SP+52 after the
        /// 32-byte frame): nonzero dispatches to 2147612620 and zero to 2147611532. A0–A3 pass
        /// through untouched, and the fifth argument (SP+48) is copied to the outgoing slot SP+16.
        /// V0 is left as the callee set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_display_text_on_screen(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 32u);
            c.V0 = m.ReadU32(unchecked(c.SP + 52u));
            c.V1 = m.ReadU32(unchecked(c.SP + 48u));
            if (c.V0 != 0u)
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613704u;
                Dispatcher.Call(c, m, 2147612620u);
            }
            else
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613720u;
                Dispatcher.Call(c, m, 2147611532u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 24u));
            c.SP = unchecked(c.SP + 32u);
            return;
        }
        /// <summary>
        /// Uses the same selector shape as gt2_ovr5_display_text_on_screen: a nonzero sixth
        /// argument dispatches to 2147612924 and zero to 2147611824, forwarding A0–A3 and the fifth
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FC28(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 32u);
            c.V0 = m.ReadU32(unchecked(c.SP + 52u));
            c.V1 = m.ReadU32(unchecked(c.SP + 48u));
            if (c.V0 != 0u)
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613764u;
                Dispatcher.Call(c, m, 2147612924u);
            }
            else
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613780u;
                Dispatcher.Call(c, m, 2147611824u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 24u));
            c.SP = unchecked(c.SP + 32u);
            return;
        }
        /// <summary>
        /// Selector whose nonzero branch goes to 2147613036, the address in entry_8001F96C's name,
        /// so that path draws a byte string left-aligned and leaves its width in V0. The zero
        /// branch goes to 2147611936.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FC64(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 32u);
            c.V0 = m.ReadU32(unchecked(c.SP + 52u));
            c.V1 = m.ReadU32(unchecked(c.SP + 48u));
            if (c.V0 != 0u)
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613824u;
                Dispatcher.Call(c, m, 2147613036u);
            }
            else
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613840u;
                Dispatcher.Call(c, m, 2147611936u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 24u));
            c.SP = unchecked(c.SP + 32u);
            return;
        }
        /// <summary>
        /// Selector whose nonzero branch goes to 2147613364, the address in entry_8001FAB4's name,
        /// so that path draws right-aligned. The zero branch goes to 2147612252.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FCA0(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 32u);
            c.V0 = m.ReadU32(unchecked(c.SP + 52u));
            c.V1 = m.ReadU32(unchecked(c.SP + 48u));
            if (c.V0 != 0u)
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613884u;
                Dispatcher.Call(c, m, 2147613364u);
            }
            else
            {
                m.WriteU32(unchecked(c.SP + 24u), c.RA);
                m.WriteU32(unchecked(c.SP + 16u), c.V1);
                c.RA = 2147613900u;
                Dispatcher.Call(c, m, 2147612252u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 24u));
            c.SP = unchecked(c.SP + 32u);
            return;
        }
        /// <summary>
        /// Writes the unsigned value A1 as decimal with thousands commas into a zero-terminated
        /// string of 16-bit characters at A0; a value of 0 yields "0". The digits are first built
        /// as bytes in a buffer at SP+0 and then copied out with commas between groups. RA is never
        /// touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FCDC(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 64u);
            // A3 is the divisor: 9961472|38528 is 10,000,000, so at most eight digit places are
            // produced. T1 becomes 1 once a digit has been stored, which ends leading-zero
            // suppression.
            c.A3 = 9961472u;
            c.A3 = unchecked(c.A3 | 38528u);
            c.T1 = 0u;
            if (c.A1 == 0u)
            {
                c.V0 = 48u;
                m.WriteU16(c.A0, unchecked((ushort)c.V0));
                m.WriteU16(unchecked(c.A0 + 2u), 0);
                c.SP = unchecked(c.SP + 64u);
                return;
            }
            c.T0 = 0u;
            c.T3 = 1u;
            // T2 = 0x66666667. The high word of a signed product with it, shifted right by 2 and
            // minus the sign bit, is the divisor divided by 10: 10,000,000 becomes 1,000,000 and
            // 10 becomes 1.
            c.T2 = 1717960704u;
            c.T2 = unchecked(c.T2 | 26215u);
            do
            {
                if (c.A3 != 0u)
                {
                    // The unsigned quotient is the current digit. The divisor never reaches zero
                    // here, because the pass at divisor 1 ends the loop.
                    c.LO = unchecked(c.A1 / c.A3);
                    c.HI = unchecked(c.A1 % c.A3);
                }
                c.A2 = c.LO;
                c.V0 = unchecked((uint)(0u < c.A2 ? 1 : 0));
                c.V0 = unchecked(c.V0 | c.T1);
                // Leading zeros are skipped: no byte is stored until a quotient is positive or a
                // digit has already been stored. Interior zeros are kept because T1 stays set.
                if (c.V0 == 0u)
                {
                    {
                        long __mul = unchecked((long)(int)c.A2 * (long)(int)c.A3);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                }
                else
                {
                    {
                        long __mul = unchecked((long)(int)c.A2 * (long)(int)c.A3);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                    c.V1 = unchecked(c.SP + c.T0);
                    c.V0 = unchecked(c.A2 + 48u);
                    m.WriteU8(c.V1, unchecked((byte)c.V0));
                    c.T1 = 1u;
                    // T0 counts the stored digits and indexes the buffer. Subtracting
                    // digit*divisor leaves the remainder for the next place.
                    c.T0 = unchecked(c.T0 + c.T1);
                    c.T4 = c.LO;
                    c.A1 = unchecked(c.A1 - c.T4);
                }
                if (c.A3 == c.T3)
                {
                    {
                        long __mul = unchecked((long)(int)c.A3 * (long)(int)c.T2);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                    break;
                }
                {
                    long __mul = unchecked((long)(int)c.A3 * (long)(int)c.T2);
                    c.LO = unchecked((uint)__mul);
                    c.HI = unchecked((uint)(__mul >> 32));
                }
                c.V0 = unchecked((uint)((int)c.A3 >> 31));
                c.T4 = c.HI;
                c.V1 = unchecked((uint)((int)c.T4 >> 2));
                c.A3 = unchecked(c.V1 - c.V0);
                Irq.Poll(c, m);
            }
            while (true);
            // 0x55555556 gives T0/3 in the high word. V1 = T0 mod 3, or 3 when that is 0, is the
            // length of the leading group. For example, 1234 has 4 digits and 4 mod 3 = 1, so one
            // digit precedes the first comma.
            c.V0 = 1431633920u;
            c.V0 = unchecked(c.V0 | 21846u);
            {
                long __mul = unchecked((long)(int)c.T0 * (long)(int)c.V0);
                c.LO = unchecked((uint)__mul);
                c.HI = unchecked((uint)(__mul >> 32));
            }
            c.V0 = unchecked(c.SP + c.T0);
            m.WriteU8(c.V0, 0);
            c.V0 = unchecked((uint)((int)c.T0 >> 31));
            c.T4 = c.HI;
            c.V1 = unchecked(c.T4 - c.V0);
            c.V0 = unchecked(c.V1 << 1);
            c.V0 = unchecked(c.V0 + c.V1);
            c.V1 = unchecked(c.T0 - c.V0);
            if (c.V1 == 0u)
            {
                c.V1 = 3u;
            }
            c.V0 = unchecked((uint)m.ReadU8(c.SP));
            c.V0 = unchecked(c.V0 << 24);
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            // The first digit is written unconditionally, widened from a sign-extended byte to 16
            // bits.
            m.WriteU16(c.A0, unchecked((ushort)c.V0));
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.SP + 1u)));
            c.T0 = 0u;
            // Each further digit moves A0 one character. When the group counter reaches 0, a comma
            // (44) is written first and the counter resets to 3. Tracing 1234: '1' is written, the
            // counter goes from 1 to 0 so ',' is written, then '2', '3' and '4' follow, giving
            // "1,234".
            while (c.V0 != 0u)
            {
                c.A0 = unchecked(c.A0 + 2u);
                Irq.Poll(c, m);
                c.V1 = unchecked(c.V1 - 1u);
                if (c.V1 != 0u)
                {
                    c.V0 = 44u;
                }
                else
                {
                    c.V0 = 44u;
                    m.WriteU16(c.A0, unchecked((ushort)c.V0));
                    c.A0 = unchecked(c.A0 + 2u);
                    c.V1 = 3u;
                }
                c.T0 = unchecked(c.T0 + 1u);
                c.V0 = unchecked(c.SP + c.T0);
                c.V0 = unchecked((uint)m.ReadU8(c.V0));
                c.V0 = unchecked(c.V0 << 24);
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                m.WriteU16(c.A0, unchecked((ushort)c.V0));
                c.V0 = unchecked(c.T0 + c.SP);
                c.V0 = unchecked((uint)((sbyte)m.ReadU8(unchecked(c.V0 + 1u))));
            }
            // Ends the output with a 16-bit zero after the last digit.
            c.A0 = unchecked(c.A0 + 2u);
            m.WriteU16(c.A0, 0);
            c.SP = unchecked(c.SP + 64u);
            return;
        }
        /// <summary>
        /// Formats two unsigned values as one comma-grouped decimal: A1's digits without leading
        /// zeros, followed by A2 as exactly eight digits padded with zeros, that is A1*100,000,000
        /// + A2. The result is written as 16-bit characters at A0. Both zero gives "0". A1 zero
        /// hands A2 alone to 2147613916, the address in entry_8001FCDC's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001FE0C(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 152u);
            m.WriteU32(unchecked(c.SP + 144u), c.RA);
            c.T0 = 9961472u;
            c.T0 = unchecked(c.T0 | 38528u);
            // Unsigned A1 < 1 and A2 < 1 each mean zero, and the AND requires both.
            c.V0 = unchecked((uint)(c.A1 < 1u ? 1 : 0));
            c.V1 = unchecked((uint)(c.A2 < 1u ? 1 : 0));
            c.V0 = unchecked(c.V0 & c.V1);
            c.T2 = 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 48u;
                m.WriteU16(c.A0, unchecked((ushort)c.V0));
                m.WriteU16(unchecked(c.A0 + 2u), 0);
                c.RA = m.ReadU32(unchecked(c.SP + 144u));
                c.SP = unchecked(c.SP + 152u);
                return;
            }
            c.T1 = 0u;
            if (c.A1 == 0u)
            {
                // A0 still points at the output, so the single-value formatter, called with A1 =
                // A2, writes straight into it.
                c.A1 = c.A2;
                c.RA = 2147614288u;
                Dispatcher.Call(c, m, 2147613916u);
                c.RA = m.ReadU32(unchecked(c.SP + 144u));
                c.SP = unchecked(c.SP + 152u);
                return;
            }
            // Digits are built as bytes at SP+16, below the saved RA. T1 counts them and T2 is the
            // leading-zero flag, as in entry_8001FCDC.
            c.T4 = unchecked(c.SP + 16u);
            c.T5 = 1u;
            c.T3 = 1717960704u;
            c.T3 = unchecked(c.T3 | 26215u);
            do
            {
                if (c.T0 != 0u)
                {
                    c.LO = unchecked(c.A1 / c.T0);
                    c.HI = unchecked(c.A1 % c.T0);
                }
                c.A3 = c.LO;
                c.V0 = unchecked((uint)(0u < c.A3 ? 1 : 0));
                c.V0 = unchecked(c.V0 | c.T2);
                if (c.V0 == 0u)
                {
                    {
                        long __mul = unchecked((long)(int)c.A3 * (long)(int)c.T0);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                }
                else
                {
                    {
                        long __mul = unchecked((long)(int)c.A3 * (long)(int)c.T0);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                    c.V1 = unchecked(c.T4 + c.T1);
                    c.V0 = unchecked(c.A3 + 48u);
                    m.WriteU8(c.V1, unchecked((byte)c.V0));
                    c.T2 = 1u;
                    c.T1 = unchecked(c.T1 + c.T2);
                    c.T6 = c.LO;
                    c.A1 = unchecked(c.A1 - c.T6);
                }
                if (c.T0 == c.T5)
                {
                    {
                        long __mul = unchecked((long)(int)c.T0 * (long)(int)c.T3);
                        c.LO = unchecked((uint)__mul);
                        c.HI = unchecked((uint)(__mul >> 32));
                    }
                    break;
                }
                {
                    long __mul = unchecked((long)(int)c.T0 * (long)(int)c.T3);
                    c.LO = unchecked((uint)__mul);
                    c.HI = unchecked((uint)(__mul >> 32));
                }
                c.V0 = unchecked((uint)((int)c.T0 >> 31));
                c.T6 = c.HI;
                c.V1 = unchecked((uint)((int)c.T6 >> 2));
                c.T0 = unchecked(c.V1 - c.V0);
                Irq.Poll(c, m);
            }
            while (true);
            // The second pass restarts the divisor at 10,000,000 and stores every digit of A2,
            // zeros included, directly after A1's digits.
            c.T0 = 9961472u;
            c.T0 = unchecked(c.T0 | 38528u);
            c.A1 = unchecked(c.SP + 16u);
            c.T3 = 1u;
            c.T2 = 1717960704u;
            c.T2 = unchecked(c.T2 | 26215u);
            do
            {
                if (c.T0 != 0u)
                {
                    c.LO = unchecked(c.A2 / c.T0);
                    c.HI = unchecked(c.A2 % c.T0);
                }
                c.A3 = c.LO;
                {
                    long __mul = unchecked((long)(int)c.A3 * (long)(int)c.T0);
                    c.LO = unchecked((uint)__mul);
                    c.HI = unchecked((uint)(__mul >> 32));
                }
                c.V1 = unchecked(c.A1 + c.T1);
                c.T1 = unchecked(c.T1 + 1u);
                c.V0 = unchecked(c.A3 + 48u);
                m.WriteU8(c.V1, unchecked((byte)c.V0));
                c.T4 = c.LO;
                if (c.T0 == c.T3)
                {
                    c.A2 = unchecked(c.A2 - c.T4);
                    break;
                }
                c.A2 = unchecked(c.A2 - c.T4);
                {
                    long __mul = unchecked((long)(int)c.T0 * (long)(int)c.T2);
                    c.LO = unchecked((uint)__mul);
                    c.HI = unchecked((uint)(__mul >> 32));
                }
                c.V0 = unchecked((uint)((int)c.T0 >> 31));
                c.T6 = c.HI;
                c.V1 = unchecked((uint)((int)c.T6 >> 2));
                c.T0 = unchecked(c.V1 - c.V0);
                Irq.Poll(c, m);
            }
            while (true);
            // Applies the same grouping as entry_8001FCDC over T1 digits. For example, A1=12 and
            // A2=345 build "1200000345", which has 10 digits; 10 mod 3 = 1, giving
            // "1,200,000,345".
            c.V0 = 1431633920u;
            c.V0 = unchecked(c.V0 | 21846u);
            {
                long __mul = unchecked((long)(int)c.T1 * (long)(int)c.V0);
                c.LO = unchecked((uint)__mul);
                c.HI = unchecked((uint)(__mul >> 32));
            }
            c.V0 = unchecked(c.A1 + c.T1);
            m.WriteU8(c.V0, 0);
            c.V0 = unchecked((uint)((int)c.T1 >> 31));
            c.T6 = c.HI;
            c.A1 = unchecked(c.T6 - c.V0);
            c.V0 = unchecked(c.A1 << 1);
            c.V0 = unchecked(c.V0 + c.A1);
            c.A1 = unchecked(c.T1 - c.V0);
            if (c.A1 == 0u)
            {
                c.A1 = 3u;
            }
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.SP + 16u)));
            c.V0 = unchecked(c.V0 << 24);
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            m.WriteU16(c.A0, unchecked((ushort)c.V0));
            c.V0 = unchecked((uint)((sbyte)m.ReadU8(unchecked(c.SP + 17u))));
            c.T1 = 0u;
            // Inserts commas as in entry_8001FCDC, with A1 now serving as the group counter.
            while (c.V0 != 0u)
            {
                c.A0 = unchecked(c.A0 + 2u);
                Irq.Poll(c, m);
                c.A1 = unchecked(c.A1 - 1u);
                if (c.A1 != 0u)
                {
                    c.V0 = 44u;
                }
                else
                {
                    c.V0 = 44u;
                    m.WriteU16(c.A0, unchecked((ushort)c.V0));
                    c.A0 = unchecked(c.A0 + 2u);
                    c.A1 = 3u;
                }
                c.T1 = unchecked(c.T1 + 1u);
                c.V1 = unchecked(c.SP + 16u);
                c.V0 = unchecked(c.V1 + c.T1);
                c.V0 = unchecked((uint)m.ReadU8(c.V0));
                c.V1 = unchecked(c.T1 + c.V1);
                c.V0 = unchecked(c.V0 << 24);
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                m.WriteU16(c.A0, unchecked((ushort)c.V0));
                c.V0 = unchecked((uint)((sbyte)m.ReadU8(unchecked(c.V1 + 1u))));
            }
            c.A0 = unchecked(c.A0 + 2u);
            m.WriteU16(c.A0, 0);
            c.RA = m.ReadU32(unchecked(c.SP + 144u));
            c.SP = unchecked(c.SP + 152u);
            return;
        }
        /// <summary>
        /// Passes a buffer at SP+16, the pointer 2149515264-2362 and the value A1 (as A2) to the
        /// routine at 2148060980. It then copies the buffer's bytes up to and including the first
        /// zero to A0 as sign-extended 16-bit characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_format_power(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 88u);
            m.WriteU32(unchecked(c.SP + 80u), c.S0);
            c.S0 = c.A0;
            c.A2 = c.A1;
            c.A1 = 2149515264u;
            c.A0 = unchecked(c.SP + 16u);
            m.WriteU32(unchecked(c.SP + 84u), c.RA);
            c.A1 = unchecked(c.A1 - 2362u);
            c.RA = 2147614704u;
            Dispatcher.Call(c, m, 2148060980u);
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.SP + 16u)));
            c.A0 = 0u;
            c.V0 = unchecked(c.V0 << 24);
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            // The first character is written before its zero test, so an empty buffer still
            // produces a 16-bit terminator.
            m.WriteU16(c.S0, unchecked((ushort)c.V0));
            c.V0 = unchecked((uint)((sbyte)m.ReadU8(unchecked(c.SP + 16u))));
            if (c.V0 == 0u)
            {
                c.S0 = unchecked(c.S0 + 2u);
            }
            else
            {
                c.S0 = unchecked(c.S0 + 2u);
                c.A1 = unchecked(c.SP + 16u);
                do
                {
                    // A0 indexes the byte buffer and S0 the 16-bit output; the zero byte is copied
                    // before the loop exits.
                    c.A0 = unchecked(c.A0 + 1u);
                    c.V0 = unchecked(c.A1 + c.A0);
                    c.V1 = unchecked((uint)m.ReadU8(c.V0));
                    c.V1 = unchecked(c.V1 << 24);
                    c.V1 = unchecked((uint)((int)c.V1 >> 24));
                    m.WriteU16(c.S0, unchecked((ushort)c.V1));
                    c.V0 = unchecked((uint)((sbyte)m.ReadU8(c.V0)));
                    if (c.V0 == 0u) break;
                    c.S0 = unchecked(c.S0 + 2u);
                    Irq.Poll(c, m);
                }
                while (true);
                c.S0 = unchecked(c.S0 + 2u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 84u));
            c.S0 = m.ReadU32(unchecked(c.SP + 80u));
            c.SP = unchecked(c.SP + 88u);
            return;
        }
        /// <summary>
        /// Splits A1 into a quotient and remainder by 100 and passes them as A2 and A3 to the
        /// routine at 2148060980. The buffer at SP+16 and the pointer 2149318656+12552 go with
        /// them. The resulting bytes are then widened into A0 the same way as in
        /// gt2_ovr5_format_power.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_format_speed(CpuContext c, IMemory m)
        {
            c.A3 = c.A1;
            // 0x51EB851F: the high word of the signed product, shifted right 5 and minus the sign
            // bit, is A1/100 truncated toward zero.
            c.V0 = 1374355456u;
            c.V0 = unchecked(c.V0 | 34079u);
            {
                long __mul = unchecked((long)(int)c.A3 * (long)(int)c.V0);
                c.LO = unchecked((uint)__mul);
                c.HI = unchecked((uint)(__mul >> 32));
            }
            c.SP = unchecked(c.SP - 88u);
            m.WriteU32(unchecked(c.SP + 80u), c.S0);
            c.S0 = c.A0;
            c.A1 = 2149318656u;
            c.V0 = unchecked((uint)((int)c.A3 >> 31));
            c.A0 = unchecked(c.SP + 16u);
            c.A1 = unchecked(c.A1 + 12552u);
            m.WriteU32(unchecked(c.SP + 84u), c.RA);
            c.T0 = c.HI;
            c.A2 = unchecked((uint)((int)c.T0 >> 5));
            c.A2 = unchecked(c.A2 - c.V0);
            // V0 = (((q*3) << 3) + q) << 2 = 100q, so A3 = A1 - 100q. For example, 12345 gives
            // A2=123 and A3=45, and -250 gives -2 and -50.
            c.V0 = unchecked(c.A2 << 1);
            c.V0 = unchecked(c.V0 + c.A2);
            c.V0 = unchecked(c.V0 << 3);
            c.V0 = unchecked(c.V0 + c.A2);
            c.V0 = unchecked(c.V0 << 2);
            c.A3 = unchecked(c.A3 - c.V0);
            c.RA = 2147614892u;
            Dispatcher.Call(c, m, 2148060980u);
            c.V0 = unchecked((uint)m.ReadU8(unchecked(c.SP + 16u)));
            c.A0 = 0u;
            c.V0 = unchecked(c.V0 << 24);
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            m.WriteU16(c.S0, unchecked((ushort)c.V0));
            // An empty buffer still gets its 16-bit terminator, because the first character is
            // stored before this test.
            c.V0 = unchecked((uint)((sbyte)m.ReadU8(unchecked(c.SP + 16u))));
            if (c.V0 == 0u)
            {
                c.S0 = unchecked(c.S0 + 2u);
            }
            else
            {
                c.S0 = unchecked(c.S0 + 2u);
                c.A1 = unchecked(c.SP + 16u);
                do
                {
                    c.A0 = unchecked(c.A0 + 1u);
                    c.V0 = unchecked(c.A1 + c.A0);
                    c.V1 = unchecked((uint)m.ReadU8(c.V0));
                    c.V1 = unchecked(c.V1 << 24);
                    c.V1 = unchecked((uint)((int)c.V1 >> 24));
                    m.WriteU16(c.S0, unchecked((ushort)c.V1));
                    c.V0 = unchecked((uint)((sbyte)m.ReadU8(c.V0)));
                    if (c.V0 == 0u) break;
                    c.S0 = unchecked(c.S0 + 2u);
                    Irq.Poll(c, m);
                }
                while (true);
                c.S0 = unchecked(c.S0 + 2u);
            }
            c.RA = m.ReadU32(unchecked(c.SP + 84u));
            c.S0 = m.ReadU32(unchecked(c.SP + 80u));
            c.SP = unchecked(c.SP + 88u);
            return;
        }
    }
}
