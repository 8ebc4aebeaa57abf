/*
 * Renders a window of list rows around a selected row and runs a small clamped value selector, all
 * on emulated CPU registers and memory, with arguments in A0–A2 and results in V0.
 * gt2_main_shared_racemenu_func44 picks which rows of a list record fit the window, optionally
 * draws a highlight behind the selected row, hands each row in range to the record's own callback,
 * then draws markers for rows outside the window. The other three methods share one selector
 * record. gt2_main_race_func16_11 resets its value to the lower bound and sets the halfword at +28
 * to -1. gt2_main_shared_menu_func0 cycles that halfword through 0–45 and steps the value from
 * input bits, and gt2_main_shared_racemenu_func43 draws the value, fading with the same halfword.
 * While +28 is negative, func0 and func43 only save and restore registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;


namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the list record in A0 and a drawing context in A1. As read here, +0 bounds the row
        /// indices, +4 is the window size, +6 the selected row, +10 plus +12 the per-row y step,
        /// +16 an x, +18 the top y, +32 a signed scroll offset in eighths of a step, and +40 a
        /// callback address. Callee-saved registers are spilled to a 136-byte frame and restored at
        /// the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func44(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 136u;
            m.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 132u, c.RA);
            m.WriteU32(c.SP + 128u, c.FP);
            m.WriteU32(c.SP + 124u, c.S7);
            m.WriteU32(c.SP + 120u, c.S6);
            m.WriteU32(c.SP + 116u, c.S5);
            m.WriteU32(c.SP + 112u, c.S4);
            m.WriteU32(c.SP + 108u, c.S3);
            m.WriteU32(c.SP + 100u, c.S1);
            m.WriteU32(c.SP + 96u, c.S0);
            // The context is parked in the caller's argument slot above the frame, and every later
            // use reads it back from SP+140, so it survives the dispatched calls.
            m.WriteU32(c.SP + 140u, c.A1);
            c.FP = (uint) (short) m.ReadU16(c.S2 + 6u);
            c.A0 = m.ReadU16(c.S2 + 4u);
            c.A2 = (uint) (short) m.ReadU16(c.S2 + 12u);
            c.A1 = (uint) (short) m.ReadU16(c.S2 + 10u);
            c.T1 = m.ReadU32(c.SP + 140u);
            // SP+32 starts the block passed to the row callback: +0 the record, +4 the context,
            // later +12 x, +14 y, +16 a level, +18 a row counter (zeroed here) and +20 a flag
            // byte.
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU16(c.SP + 50u, (ushort) 0);
            m.WriteU32(c.SP + 36u, c.T1);
            c.V0 = (uint) (short) m.ReadU16(c.S2 + 10u);
            c.V1 = (uint) (short) m.ReadU16(c.S2 + 12u);
            c.A3 = (uint) (short) m.ReadU16(c.S2 + 32u);
            // LO = scroll offset × y step; an offset of 4 with a step of 20 gives 80, which the
            // divide by 8 below turns into 10.
            c.V0 = c.V0 + c.V1;
            long product = (long) (int) c.A3 * (int) c.V0;
            c.LO = (uint) product;
            c.HI = (uint) (product >> 32);
            // -1 means no partly shown row. Both S6 and the slot at SP+76 start at -1 and are only
            // set when the scroll offset is nonzero.
            c.S6 = 4294967295u;
            c.T1 = c.S6;
            c.A2 = c.A2 + c.A1;
            m.WriteU32(c.SP + 76u, c.T1);
            // SP+88 keeps the y step for the row loop and the lower marker.
            m.WriteU32(c.SP + 88u, c.A2);
            c.A2 = (uint) (short) m.ReadU16(c.S2 + 18u);
            c.V1 = c.A0 << 16;
            // S4 is the sign-extended window size. The same shifted value >>17 on the later line
            // gives half of it rounded down (A0), and T0 = S4 - A0 is the rounded-up half.
            c.S4 = (uint) ((int) c.V1 >> 16);
            c.V0 = c.LO;
            // Adding 7 before the arithmetic shift makes the divide by 8 truncate toward zero for
            // negatives: -83 gives -10 rather than -11.
            if ((int) c.V0 >= 0)
            {
                c.S7 = c.S4;
            }
            else
            {
                c.S7 = c.S4;
                c.V0 = c.V0 + 7u;
            }
            c.V0 = (uint) ((int) c.V0 >> 3);
            // S3, the y of the first row, is the top y plus the scaled offset.
            c.S3 = c.A2 + c.V0;
            // offset << 7 then /8 is offset × 16. An offset of 4 gives 64, so SP+84 holds 64 and
            // SP+80 holds 128 - 64 = 64.
            c.V0 = c.A3 << 7;
            c.A0 = (uint) ((int) c.V1 >> 17);
            if ((int) c.V0 >= 0)
            {
                c.T0 = c.S4 - c.A0;
            }
            else
            {
                c.T0 = c.S4 - c.A0;
                c.V0 = c.V0 + 7u;
            }
            c.V0 = (uint) ((int) c.V0 >> 3);
            // SP+84 keeps the absolute value so a negative offset fades the same amount; these two
            // slots become the levels of the two partly shown rows.
            if ((int) c.V0 >= 0)
            {
                m.WriteU32(c.SP + 84u, c.V0);
            }
            else
            {
                m.WriteU32(c.SP + 84u, c.V0);
                c.T1 = c.V0;
                c.T1 = 0u - c.T1;
                m.WriteU32(c.SP + 84u, c.T1);
            }
            // S5, the first row, is the selection minus half the window, first limited so the
            // window ends at +0, then raised to at least 0. With +0 = 10, a window of 5 and
            // selection 8: 8 - 2 = 6, 6 + 5 ≥ 10, so the start becomes 5.
            c.S5 = c.FP - c.A0;
            c.T1 = m.ReadU32(c.SP + 84u);
            c.V0 = 128u;
            c.V0 = c.V0 - c.T1;
            m.WriteU32(c.SP + 80u, c.V0);
            c.A1 = (uint) (short) m.ReadU16(c.S2 + 0u);
            c.V0 = c.S5 + c.S4;
            c.V0 = (int) c.V0 < (int) c.A1 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.S5 = c.A1 - c.S4;
            }
            // When +0 is smaller than the window, the start would be negative, so it is pinned to
            // 0.
            if ((int) c.S5 < 0)
            {
                c.S5 = 0u;
            }
            // Negative offset: S6 becomes the row at the unclamped start (FP - A0), cleared if it
            // is at or past +0 - S4. SP+76 becomes the row just past the window (FP + T0), cleared
            // if below S4. One extra row is added to S7.
            if ((int) c.A3 >= 0)
            {
                c.T1 = c.FP + c.T0;
            }
            else
            {
                c.T1 = c.FP + c.T0;
                c.S6 = c.FP - c.A0;
                c.V1 = c.A1 - c.S4;
                c.V0 = (int) c.S6 < (int) c.V1 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.SP + 76u, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 76u, c.T1);
                    c.S6 = 4294967295u;
                }
                c.T1 = m.ReadU32(c.SP + 76u);
                c.V0 = (int) c.T1 < (int) c.S4 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A1 - 1u;
                }
                else
                {
                    c.V0 = c.A1 - 1u;
                    c.T1 = 4294967295u;
                    m.WriteU32(c.SP + 76u, c.T1);
                }
                // For any selection other than the last row, the extra row and the y shift are
                // undone when the window is pinned at an end (FP < A0 or FP ≥ +0 - T0).
                if (c.FP != c.V0)
                {
                    c.S7 = c.S4 + 1u;
                    c.V1 = (int) c.FP < (int) c.A0 ? 1u : 0u;
                    c.V0 = c.A1 - c.T0;
                    c.V0 = (int) c.FP < (int) c.V0 ? 1u : 0u;
                    c.V0 = c.V0 ^ 1u;
                    c.V1 = c.V1 | c.V0;
                    if (c.V1 != 0u)
                    {
                        c.S7 = c.S4;
                        c.S3 = c.A2;
                    }
                }
                else
                {
                    // Selection on the last row keeps the extra row and fades row +0 - S4. If the
                    // whole list fits (S4 ≥ +0), the row count, top y and faded row fall back to
                    // the unshifted values.
                    c.S7 = c.S4 + 1u;
                    c.V0 = (int) c.S4 < (int) c.A1 ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.S6 = c.V1;
                    }
                    else
                    {
                        c.S6 = c.V1;
                        c.S7 = (uint) (short) m.ReadU16(c.S2 + 4u);
                        c.S3 = c.A2;
                        c.S6 = 4294967295u;
                    }
                }
            }
            // Non-positive offset: S7 becomes the exclusive end index, start plus the row count
            // (extended by one only when the negative branch kept it).
            c.V0 = (uint) (short) m.ReadU16(c.S2 + 32u);
            if ((int) c.V0 <= 0)
            {
                c.V0 = c.FP + c.T0;
                c.S7 = c.S7 + c.S5;
            }
            else
            {
                // Positive offset mirrors the negative case one row earlier. S6 is the window's
                // last row (FP + T0 - 1), cleared if below S4. SP+76 is the row before the window
                // (FP - A0 - 1), cleared if at or past +0 - S4. The start moves up one row and the
                // first y up one step.
                c.V0 = c.FP + c.T0;
                c.S6 = c.V0 - 1u;
                c.V0 = c.FP - c.A0;
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.SP + 76u, c.V0);
                c.V0 = (int) c.S6 < (int) c.S4 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.S6 = 4294967295u;
                }
                c.A1 = (uint) (short) m.ReadU16(c.S2 + 0u);
                c.T1 = m.ReadU32(c.SP + 76u);
                c.V0 = c.A1 - c.S4;
                c.V0 = (int) c.T1 < (int) c.V0 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.T1 = 4294967295u;
                }
                else
                {
                    c.T1 = 4294967295u;
                    m.WriteU32(c.SP + 76u, c.T1);
                }
                c.S7 = c.S7 + 1u;
                c.T1 = m.ReadU32(c.SP + 88u);
                c.S5 = c.S5 - 1u;
                if (c.FP != 0u)
                {
                    c.S3 = c.S3 - c.T1;
                    // The shift is undone when the window is pinned at an end (FP ≤ A0 or FP > +0
                    // - T0). Start, end and top y go back to their unshifted values.
                    c.V1 = (int) c.A0 < (int) c.FP ? 1u : 0u;
                    c.V1 = c.V1 ^ 1u;
                    c.V0 = c.A1 - c.T0;
                    c.V0 = (int) c.V0 < (int) c.FP ? 1u : 0u;
                    c.V1 = c.V1 | c.V0;
                    if (c.V1 == 0u)
                    {
                        c.S7 = c.S7 + c.S5;
                    }
                    else
                    {
                        c.S7 = c.S7 + c.S5;
                        c.S5 = c.S5 + 1u;
                        c.S7 = c.S4;
                        c.S3 = (uint) (short) m.ReadU16(c.S2 + 18u);
                        c.S7 = c.S7 + c.S5;
                    }
                }
                else
                {
                    // Selection at row 0: the start becomes -1, which the loop skips, and row S4 -
                    // 1 is the faded one. If the whole list fits, the start returns to 0 with no y
                    // shift and no faded row.
                    c.S3 = c.S3 - c.T1;
                    c.S5 = 4294967295u;
                    c.S7 = c.S4 + 1u;
                    c.V0 = (int) c.S4 < (int) c.A1 ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.S6 = c.S4 + c.S5;
                    }
                    else
                    {
                        c.S6 = c.S4 + c.S5;
                        c.S3 = (uint) (short) m.ReadU16(c.S2 + 18u);
                        c.S7 = c.S4;
                        c.S6 = c.S5;
                        c.S5 = 0u;
                    }
                    c.S7 = c.S7 + c.S5;
                }
            }
            // Row y values are centres: S3 moves down by half of +10, sign-extended and halved by
            // the >>17.
            c.V0 = m.ReadU16(c.S2 + 10u);
            c.S1 = c.S5;
            c.V0 = c.V0 << 16;
            c.V0 = (uint) ((int) c.V0 >> 17);
            c.S3 = c.S3 + c.V0;
            // Walks S1 over [S5, S7). S3 advances one step per pass, including rows skipped as out
            // of range, and interrupts are polled each pass.
            while (true)
            {
                c.V0 = (int) c.S1 < (int) c.S7 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V1 = ~(0u | c.S1);
                    break;
                }
                // Only rows with 0 ≤ S1 < +0 reach the callback; ~S1 >> 31 is 1 exactly when S1 is
                // non-negative.
                c.V1 = ~(0u | c.S1);
                c.V0 = (uint) (short) m.ReadU16(c.S2 + 0u);
                c.V1 = c.V1 >> 31;
                c.V0 = (int) c.S1 < (int) c.V0 ? 1u : 0u;
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0u)
                {
                    c.V1 = c.S1 ^ c.FP;
                }
                else
                {
                    // The highlight is drawn only for the selected row, only when +38 is
                    // non-negative, and only when bit 8 of the +2 flags is set.
                    c.V1 = c.S1 ^ c.FP;
                    c.V0 = (uint) (short) m.ReadU16(c.S2 + 38u);
                    c.V1 = c.V1 < 1u ? 1u : 0u;
                    c.V0 = ~(0u | c.V0);
                    c.V0 = c.V0 >> 31;
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 != 0u)
                    {
                        c.V0 = m.ReadU16(c.S2 + 2u);
                        c.V0 = c.V0 & 8u;
                        if (c.V0 == 0u)
                        {
                            c.A1 = 983040u;
                        }
                        else
                        {
                            c.A1 = 983040u;
                            c.V0 = m.ReadU16(c.S2 + 16u);
                            c.A1 = c.A1 | 3855u;
                            // SP+56 receives four halfwords: +16, the row y minus half of +10, +8
                            // and +10. Two constant words follow at SP+64 and SP+68.
                            m.WriteU16(c.SP + 58u, (ushort) c.S3);
                            m.WriteU16(c.SP + 56u, (ushort) c.V0);
                            c.V0 = m.ReadU16(c.S2 + 10u);
                            c.A0 = 3538944u;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint) ((int) c.V0 >> 17);
                            c.V0 = c.S3 - c.V0;
                            m.WriteU16(c.SP + 58u, (ushort) c.V0);
                            c.V0 = m.ReadU16(c.S2 + 8u);
                            c.A0 = c.A0 | 13878u;
                            m.WriteU16(c.SP + 60u, (ushort) c.V0);
                            c.V0 = m.ReadU16(c.S2 + 10u);
                            // 0x88888889 used with the add, the >>5 and the sign fix is a signed
                            // divide by 60, so A2 = (+34 × 128) / 60, truncated. For +34 = 15 that
                            // is 1920 / 60 = 32.
                            c.V1 = 2290614272u;
                            m.WriteU32(c.SP + 64u, c.A1);
                            m.WriteU32(c.SP + 68u, c.A0);
                            m.WriteU16(c.SP + 62u, (ushort) c.V0);
                            c.V0 = (uint) (short) m.ReadU16(c.S2 + 34u);
                            c.V1 = c.V1 | 34953u;
                            c.V0 = c.V0 << 7;
                            long quotientProduct = (long) (int) c.V0 * (int) c.V1;
                            c.LO = (uint) quotientProduct;
                            c.HI = (uint) (quotientProduct >> 32);
                            c.A1 = c.SP + 56u;
                            c.A0 = m.ReadU32(c.SP + 140u);
                            c.T1 = c.HI;
                            c.A2 = c.T1 + c.V0;
                            c.A2 = (uint) ((int) c.A2 >> 5);
                            c.V0 = (uint) ((int) c.V0 >> 31);
                            c.A2 = c.A2 - c.V0;
                            c.RA = 2147932200u;
                            Dispatcher.Call(c, m, 2147923988u);
                        }
                    }
                    // The row level defaults to 128. Row S6 takes SP+80 and row SP+76 takes SP+84;
                    // the second test wins if both match.
                    if (c.S1 != c.S6)
                    {
                        c.S0 = 128u;
                    }
                    else
                    {
                        c.S0 = 128u;
                        c.S0 = m.ReadU32(c.SP + 80u);
                    }
                    c.T1 = m.ReadU32(c.SP + 76u);
                    if (c.S1 != c.T1)
                    {
                        c.A0 = 8u;
                    }
                    else
                    {
                        c.A0 = 8u;
                        c.S0 = m.ReadU32(c.SP + 84u);
                    }
                    // First callback pass, with 8 in A0, the block in A1 and the row index in A2.
                    // It runs before this row's x, y and level are stored. A zero V0 halves the
                    // level (128 → 64) and clears the flag byte at SP+52.
                    c.A1 = c.SP + 32u;
                    c.V0 = 1u;
                    m.WriteU8(c.SP + 52u, (byte) c.V0);
                    c.V0 = m.ReadU32(c.S2 + 40u);
                    c.A2 = c.S1;
                    c.RA = 2147932260u;
                    Dispatcher.Call(c, m, c.V0);
                    if (c.V0 == 0u)
                    {
                        c.S0 = (uint) ((int) c.S0 >> 1);
                        m.WriteU8(c.SP + 52u, 0);
                    }
                    m.WriteU16(c.SP + 48u, (ushort) c.S0);
                    c.V0 = m.ReadU16(c.S2 + 16u);
                    m.WriteU16(c.SP + 46u, (ushort) c.S3);
                    m.WriteU16(c.SP + 44u, (ushort) c.V0);
                    // The pass with 4 in A0 is skipped when bit 16 of the +22 flags is set. The
                    // counter at SP+50 still rises, so it counts rows in range rather than calls.
                    c.V0 = m.ReadU16(c.S2 + 22u);
                    c.V0 = c.V0 & 16u;
                    if (c.V0 != 0u)
                    {
                        c.A0 = 4u;
                    }
                    else
                    {
                        c.A0 = 4u;
                        c.A1 = c.SP + 32u;
                        c.V0 = m.ReadU32(c.S2 + 40u);
                        c.A2 = c.S1;
                        c.RA = 2147932332u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = m.ReadU16(c.SP + 50u);
                    c.V0 = c.V0 + 1u;
                    m.WriteU16(c.SP + 50u, (ushort) c.V0);
                }
                // T1 was reused in the body, so the step is reread from SP+88.
                c.T1 = m.ReadU32(c.SP + 88u);
                c.S1 = c.S1 + 1u;
                c.S3 = c.S3 + c.T1;
                Irq.Poll(c, m);
            }
            // After the loop, markers are drawn only when +38 is non-negative and the signed byte
            // at +30 is nonzero. Their last stacked argument is +38, or 0 when bit 32 of the +2
            // flags is set.
            c.V1 = (uint) (short) m.ReadU16(c.S2 + 38u);
            if ((int) c.V1 >= 0)
            {
                c.V0 = (uint) ((sbyte) m.ReadU8(c.S2 + 30u));
                if (c.V0 != 0u)
                {
                    c.V0 = m.ReadU16(c.S2 + 2u);
                    c.V0 = c.V0 & 32u;
                    if (c.V0 == 0u)
                    {
                        c.S0 = c.V1;
                    }
                    else
                    {
                        c.S0 = c.V1;
                        c.S0 = 0u;
                    }
                    c.S1 = (uint) (short) m.ReadU16(c.S2 + 16u);
                    // The upper marker is drawn only when rows precede the window (S5 > 0), at top
                    // y minus +12. The signed bytes +14 and negated +15 go in the extra-argument
                    // slots at SP+16 and SP+20.
                    if ((int) c.S5 <= 0)
                    {
                        c.A0 = c.SP + 72u;
                    }
                    else
                    {
                        c.A0 = c.SP + 72u;
                        c.A1 = m.ReadU32(c.SP + 140u);
                        c.V1 = (uint) (short) m.ReadU16(c.S2 + 18u);
                        c.A3 = (uint) (short) m.ReadU16(c.S2 + 12u);
                        c.V0 = (uint) ((sbyte) m.ReadU8(c.S2 + 14u));
                        c.A2 = c.S1;
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = (uint) ((sbyte) m.ReadU8(c.S2 + 15u));
                        c.A3 = c.V1 - c.A3;
                        m.WriteU32(c.SP + 24u, c.S0);
                        c.V0 = 0u - c.V0;
                        m.WriteU32(c.SP + 20u, c.V0);
                        c.RA = 2147932480u;
                        Dispatcher.Call(c, m, 2147924360u);
                    }
                    // The lower marker is drawn only when rows follow the window (S7 < +0), at top
                    // y + step × window size; top 40, step 20 and window 5 give 140. This time +15
                    // is not negated.
                    c.V0 = (uint) (short) m.ReadU16(c.S2 + 0u);
                    c.V0 = (int) c.S7 < (int) c.V0 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.SP + 72u;
                    }
                    else
                    {
                        c.A0 = c.SP + 72u;
                        c.T1 = m.ReadU32(c.SP + 88u);
                        long rowProduct = (long) (int) c.T1 * (int) c.S4;
                        c.LO = (uint) rowProduct;
                        c.HI = (uint) (rowProduct >> 32);
                        c.A3 = (uint) (short) m.ReadU16(c.S2 + 18u);
                        c.V0 = (uint) ((sbyte) m.ReadU8(c.S2 + 14u));
                        c.A1 = m.ReadU32(c.SP + 140u);
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = (uint) ((sbyte) m.ReadU8(c.S2 + 15u));
                        c.A2 = c.S1;
                        m.WriteU32(c.SP + 24u, c.S0);
                        m.WriteU32(c.SP + 20u, c.V0);
                        c.T1 = c.LO;
                        c.A3 = c.A3 + c.T1;
                        c.RA = 2147932556u;
                        Dispatcher.Call(c, m, 2147924360u);
                    }
                    // Closing call on the context with 32 in A1, made only on this marker path.
                    c.A0 = m.ReadU32(c.SP + 140u);
                    c.A1 = 32u;
                    c.RA = 2147932568u;
                    Dispatcher.Call(c, m, 2147998276u);
                }
            }
            // Restores the registers saved in the prologue and pops the 136-byte frame.
            c.RA = m.ReadU32(c.SP + 132u);
            c.FP = m.ReadU32(c.SP + 128u);
            c.S7 = m.ReadU32(c.SP + 124u);
            c.S6 = m.ReadU32(c.SP + 120u);
            c.S5 = m.ReadU32(c.SP + 116u);
            c.S4 = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            c.SP = c.SP + 136u;
        }

        /// <summary>
        /// Resets a selector record in A0. The +28 halfword becomes 0xFFFF (-1), which makes func0
        /// and func43 skip the record, and the value at +4 takes the lower bound from +6. It calls
        /// nothing, so it needs no frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func16_11(CpuContext c, IMemory m)
        {
            c.V1 = m.ReadU16(c.A0 + 6u);
            c.V0 = 4294967295u;
            m.WriteU16(c.A0 + 28u, (ushort) c.V0);
            m.WriteU16(c.A0 + 4u, (ushort) c.V1);
        }
        /// <summary>
        /// Per-frame update of a selector record in A0, with an input record in A1 that may be 0.
        /// V0 returns -2 for no decision, -1 when any of bits 0x500 of the A1+4 word are set, or
        /// the current value +4 when any of bits 0xA00 are set. Otherwise bit 4 of (A1+4 | A1+12)
        /// decrements, bit 8 increments (both together cancel), and the result is clamped to [+6,
        /// +8] and stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_menu_func0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint) (short) m.ReadU16(c.S1 + 28u);
            c.V1 = m.ReadU16(c.S1 + 28u);
            // A negative +28 turns the record off: nothing changes and -2 is returned.
            if ((int) c.V0 < 0)
            {
                c.S2 = 4294967294u;
            }
            else
            {
                c.S2 = 4294967294u;
                // The +28 counter advances on every call, even with no input record, and wraps
                // from 45 back to 0, a 46-step cycle.
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S1 + 28u, (ushort) c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 = (int) c.V0 < 46 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    m.WriteU16(c.S1 + 28u, (ushort) 0);
                }
                if (c.A1 == 0u)
                {
                    c.V0 = c.S2;
                }
                else
                {
                    c.V0 = c.S2;
                    c.S0 = (uint) (short) m.ReadU16(c.S1 + 4u);
                    c.V1 = m.ReadU32(c.A1 + 4u);
                    c.V0 = c.V1 & 1280u;
                    // The 0x500 test comes first, so if both groups are set -1 wins and the value
                    // is left unchanged.
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S0;
                        c.V0 = c.V1 & 2560u;
                        if (c.V0 != 0u)
                        {
                            c.S2 = c.S0;
                        }
                        else
                        {
                            c.V0 = m.ReadU32(c.A1 + 12u);
                            c.V1 = c.V1 | c.V0;
                            c.V0 = c.V1 & 4u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.V1 & 8u;
                            }
                            else
                            {
                                c.V0 = c.V1 & 8u;
                                c.S0 = c.S0 - 1u;
                            }
                            if (c.V0 != 0u)
                            {
                                c.S0 = c.S0 + 1u;
                            }
                            // Clamp: a value below +6 takes +6, above +8 takes +8. With bounds
                            // 0..9, an increment from 9 gives 10, stored as 9.
                            c.V1 = (uint) (short) m.ReadU16(c.S1 + 6u);
                            c.V0 = (int) c.S0 < (int) c.V1 ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.S0 = c.V1;
                            }
                            c.V1 = (uint) (short) m.ReadU16(c.S1 + 8u);
                            c.V0 = (int) c.V1 < (int) c.S0 ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.S0 = c.V1;
                            }
                            // The call with +26 in A0 happens only when the clamped value actually
                            // changed and +26 is non-negative, so pressing further at a bound
                            // makes no call.
                            if (c.S0 != c.A0)
                            {
                                c.A0 = (uint) (short) m.ReadU16(c.S1 + 26u);
                                if ((int) c.A0 >= 0)
                                {
                                    c.RA = 2147932888u;
                                    Dispatcher.Call(c, m, 2147878976u);
                                }
                            }
                            // Written back even when unchanged.
                            m.WriteU16(c.S1 + 4u, (ushort) c.S0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        c.S2 = 4294967295u;
                    }
                }
            }
            c.V0 = c.S2;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Draws a selector record (A0) into a target (A2), with A1 as context. The value +4 is
        /// formatted into a buffer at SP+32 and placed at x = +0, y = +2 plus half of +20. A
        /// triangle is added on each side the value can still move toward. Nothing is drawn while
        /// +28 is negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func43(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 128u;
            m.WriteU32(c.SP + 96u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 116u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 120u, c.RA);
            m.WriteU32(c.SP + 112u, c.S4);
            m.WriteU32(c.SP + 108u, c.S3);
            m.WriteU32(c.SP + 104u, c.S2);
            m.WriteU32(c.SP + 100u, c.S1);
            c.V0 = (uint) (short) m.ReadU16(c.S0 + 28u);
            if ((int) c.V0 < 0)
            {
                c.S1 = c.A2;
            }
            else
            {
                c.S1 = c.A2;
                // The value +4 goes with a constant address and the frame buffer at SP+32; that
                // buffer is then the text argument of the third call.
                c.A0 = c.SP + 32u;
                c.A1 = 2148073472u;
                c.A2 = (uint) (short) m.ReadU16(c.S0 + 4u);
                c.A1 = c.A1 - 1364u;
                c.RA = 2147932996u;
                Dispatcher.Call(c, m, 2148060980u);
                c.A1 = m.ReadU32(c.S0 + 16u);
                c.A0 = c.S1;
                c.RA = 2147933008u;
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = c.S1;
                // The target gets the context at +16 and the record's +12 word at +20 before the
                // text call.
                m.WriteU32(c.S1 + 16u, c.S5);
                c.V0 = m.ReadU32(c.S0 + 12u);
                c.A1 = c.SP + 32u;
                m.WriteU32(c.S1 + 20u, c.V0);
                c.A2 = (uint) (short) m.ReadU16(c.S0 + 0u);
                c.V1 = (uint) (short) m.ReadU16(c.S0 + 2u);
                c.A3 = m.ReadU16(c.S0 + 20u);
                c.V0 = (uint) (short) m.ReadU16(c.S0 + 22u);
                c.A3 = c.A3 << 16;
                c.A3 = (uint) ((int) c.A3 >> 17);
                // +22, +24 and 0 fill the extra-argument slots at SP+16, SP+20 and SP+24.
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = (uint) (short) m.ReadU16(c.S0 + 24u);
                c.A3 = c.V1 + c.A3;
                m.WriteU32(c.SP + 24u, 0u);
                m.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147933076u;
                Dispatcher.Call(c, m, 2147922156u);
                // Brightness = clamp(40 - counter, 0, 10) × 255 / 10. A counter of 30 or less
                // gives 255, 35 gives 5 × 255 / 10 = 127, and 40 through 45 give 0, so the
                // triangles fade in the last steps of each 46-step cycle of func0.
                c.A0 = 40u;
                c.V0 = (uint) (short) m.ReadU16(c.S0 + 28u);
                c.V1 = (uint) m.ReadU8(c.S1 + 8u);
                c.S3 = (uint) (short) m.ReadU16(c.S0 + 0u);
                c.S2 = (uint) (short) m.ReadU16(c.S0 + 2u);
                c.A0 = c.A0 - c.V0;
                c.V0 = (int) c.A0 < 11 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    // S4 is twice the byte at target +8 and is used as the gap from the text x to
                    // each triangle.
                    c.S4 = c.V1 << 1;
                }
                else
                {
                    c.S4 = c.V1 << 1;
                    c.A0 = 10u;
                }
                if ((int) c.A0 >= 0)
                {
                    c.V1 = 1717960704u;
                }
                else
                {
                    c.V1 = 1717960704u;
                    c.A0 = 0u;
                }
                c.V1 = c.V1 | 26215u;
                // V0 = A0 × 255 by shift and subtract. 0x66666667 with HI >> 2 and the sign fix is
                // a signed divide by 10.
                c.V0 = c.A0 << 8;
                c.V0 = c.V0 - c.A0;
                long product = (long) (int) c.V0 * (int) c.V1;
                c.LO = (uint) product;
                c.HI = (uint) (product >> 32);
                c.V0 = (uint) ((int) c.V0 >> 31);
                c.A0 = (uint) (short) m.ReadU16(c.S0 + 4u);
                c.V1 = (uint) (short) m.ReadU16(c.S0 + 8u);
                c.T0 = c.HI;
                c.A1 = (uint) ((int) c.T0 >> 2);
                // The right triangle appears only when the value is below the upper bound +8.
                if (c.A0 == c.V1)
                {
                    c.S1 = c.A1 - c.V0;
                }
                else
                {
                    // A1 packs the brightness in its low byte, half of it in the next byte and
                    // 0x02 in the top byte; brightness 127 gives 0x02003F7F.
                    c.S1 = c.A1 - c.V0;
                    c.A0 = c.S5;
                    c.A1 = (uint) ((int) c.S1 >> 1);
                    c.A1 = c.A1 << 8;
                    c.A1 = c.S1 | c.A1;
                    c.V0 = 33554432u;
                    c.A1 = c.A1 | c.V0;
                    c.RA = 2147933200u;
                    Dispatcher.Call(c, m, 2147999968u);
                    // The returned pointer receives three halfword pairs at +4..+14: (x + gap, y -
                    // 10), (x + gap + 6, y) and (x + gap, y + 10).
                    c.A0 = c.V0;
                    c.V0 = c.S3 + c.S4;
                    c.V1 = c.V0 + 6u;
                    m.WriteU16(c.A0 + 4u, (ushort) c.V0);
                    m.WriteU16(c.A0 + 12u, (ushort) c.V0);
                    c.V0 = c.S2 - 10u;
                    m.WriteU16(c.A0 + 6u, (ushort) c.V0);
                    c.V0 = c.S2 + 10u;
                    m.WriteU16(c.A0 + 8u, (ushort) c.V1);
                    m.WriteU16(c.A0 + 10u, (ushort) c.S2);
                    m.WriteU16(c.A0 + 14u, (ushort) c.V0);
                }
                c.V1 = (uint) (short) m.ReadU16(c.S0 + 4u);
                c.V0 = (uint) (short) m.ReadU16(c.S0 + 6u);
                // The left triangle appears only when the value is above the lower bound +6. It
                // mirrors the right one, using x - gap with its tip at x - gap - 6.
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S5;
                }
                else
                {
                    c.A0 = c.S5;
                    c.A1 = (uint) ((int) c.S1 >> 1);
                    c.A1 = c.A1 << 8;
                    c.A1 = c.S1 | c.A1;
                    c.V0 = 33554432u;
                    c.A1 = c.A1 | c.V0;
                    c.RA = 2147933288u;
                    Dispatcher.Call(c, m, 2147999968u);
                    c.A0 = c.V0;
                    c.V0 = c.S3 - c.S4;
                    c.V1 = c.V0 - 6u;
                    m.WriteU16(c.A0 + 4u, (ushort) c.V0);
                    m.WriteU16(c.A0 + 12u, (ushort) c.V0);
                    c.V0 = c.S2 - 10u;
                    m.WriteU16(c.A0 + 6u, (ushort) c.V0);
                    c.V0 = c.S2 + 10u;
                    m.WriteU16(c.A0 + 8u, (ushort) c.V1);
                    m.WriteU16(c.A0 + 10u, (ushort) c.S2);
                    m.WriteU16(c.A0 + 14u, (ushort) c.V0);
                }
            }
            // Restores the registers saved in the prologue and pops the 128-byte frame.
            c.RA = m.ReadU32(c.SP + 120u);
            c.S5 = m.ReadU32(c.SP + 116u);
            c.S4 = m.ReadU32(c.SP + 112u);
            c.S3 = m.ReadU32(c.SP + 108u);
            c.S2 = m.ReadU32(c.SP + 104u);
            c.S1 = m.ReadU32(c.SP + 100u);
            c.S0 = m.ReadU32(c.SP + 96u);
            c.SP = c.SP + 128u;
        }
    }
}
