/*
 * Draws a scrolling list and runs a small 16-bit counter. func_8001BB88 takes a header record
 * whose offset +12 points to an array of 20-byte entries. It picks a window of visible rows around
 * a selected index and shifts that window by a signed scroll value. For each row it issues three
 * calls, with extra steps for the selected row and for the one or two rows at the scrolled edges.
 * The other methods act on a second record: one fills it from a source record or from defaults,
 * and the rest set or step a 16-bit counter at its offset +20.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Context.CpuContext;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// S5 keeps the header pointer for the whole method. The caller's A1 and A2 are stored at
    /// SP+108 and SP+112 and read back before each call that needs them, because A0–A2 are reused
    /// as call arguments along the way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001BB88(CpuContext c, IMemory m)
    {
        // Sets up a 104-byte frame and saves S0–S7, FP and RA at SP+64..100; the epilogue restores
        // them from the same slots.
        c.SP = c.SP - 104u;
        m.WriteU32(c.SP + 84u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 100u, c.RA);
        m.WriteU32(c.SP + 96u, c.FP);
        m.WriteU32(c.SP + 92u, c.S7);
        m.WriteU32(c.SP + 88u, c.S6);
        m.WriteU32(c.SP + 80u, c.S4);
        m.WriteU32(c.SP + 76u, c.S3);
        m.WriteU32(c.SP + 72u, c.S2);
        m.WriteU32(c.SP + 68u, c.S1);
        m.WriteU32(c.SP + 64u, c.S0);
        m.WriteU32(c.SP + 108u, c.A1);
        m.WriteU32(c.SP + 112u, c.A2);
        // The row step is header +8 plus header +6. SP+52 keeps it so the code can move the start
        // position by one row or to row S7.
        c.V1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 8))));
        c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 6))));
        c.A1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 22))));
        c.V1 = c.V1 + c.V0;
        // The scroll value at +22 times the row step gives the vertical shift; it is divided by 8
        // below.
        long tmp = (long)(int)c.A1 * (int)c.V1;
        c.LO = unchecked((uint)((int)(tmp)));
        c.HI = unchecked((uint)((int)(tmp >> 32)));
        // SP+32 and SP+36 each name a row whose value gets scaled in the loop, or -1 for none. A
        // drawn row index is never negative, so -1 matches no row.
        c.T1 = uint.MaxValue;
        m.WriteU32(c.SP + 32u, c.T1);
        m.WriteU32(c.SP + 52u, c.V1);
        c.V0 = unchecked((uint)(m.ReadU8(c.S5 + 2)));
        m.WriteU32(c.SP + 36u, c.T1);
        // Shifting the byte up 24 and back arithmetically sign-extends it, so S7 is the signed
        // number of window rows. SP+48 starts at S7 and later becomes the exclusive end index.
        c.V1 = (c.V0) << 24;
        c.S7 = unchecked((uint)(((int)c.V1 >> 24)));
        m.WriteU32(c.SP + 48u, c.S7);
        c.FP = unchecked((uint)(((int)(sbyte)m.ReadU8(c.S5 + 20))));
        c.A3 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 18))));
        c.A0 = c.LO;
        // Divides by 8 rounding toward zero: -20 becomes (-20+7)>>3 = -2, where a plain shift
        // would give -3.
        if ((int)c.A0 >= 0)
        {
            c.V0 = unchecked((uint)(((int)c.A0 >> 3)));
        }
        else
        {
            c.V0 = unchecked((uint)(((int)c.A0 >> 3)));
            c.A0 = c.A0 + 7;
            c.V0 = unchecked((uint)(((int)c.A0 >> 3)));
        }
        // S3 is the running vertical position: the base at header +18 plus the scaled scroll
        // shift.
        c.S3 = c.A3 + c.V0;
        c.V0 = (c.A1) << 7;
        // V1 still holds the byte shifted left by 24, so >>25 gives A2 = S7/2, the rows shown
        // before the selection. T0 = S7 - A2 is the rest; with S7=5, A2=2 and T0=3.
        c.A2 = unchecked((uint)(((int)c.V1 >> 25)));
        if ((int)c.V0 >= 0)
        {
            c.T0 = c.S7 - c.A2;
        }
        else
        {
            c.T0 = c.S7 - c.A2;
            c.V0 = c.V0 + 7;
        }
        // Works out |scroll*128/8| into SP+44 and 128 minus it into SP+40. These two 7-bit
        // fractions scale the edge rows. For scroll -3: -384/8 = -48, so SP+44=48 and SP+40=80.
        c.V0 = unchecked((uint)(((int)c.V0 >> 3)));
        if ((int)c.V0 >= 0)
        {
            m.WriteU32(c.SP + 44u, c.V0);
        }
        else
        {
            m.WriteU32(c.SP + 44u, c.V0);
            c.T1 = c.V0;
            c.T1 = 0u - c.T1;
            m.WriteU32(c.SP + 44u, c.T1);
        }
        // S6 is the first window row, FP - A2, clamped to the range 0..N-S7, where N is the signed
        // count byte at header +0. With N=10, S7=5 and FP=9: 7 is pulled down to 5. With FP=1: -1
        // is raised to 0.
        c.S6 = c.FP - c.A2;
        c.T1 = m.ReadU32(c.SP + 44u);
        c.V0 = (128u - c.T1);
        m.WriteU32(c.SP + 40u, c.V0);
        c.A0 = unchecked((uint)(((int)(sbyte)m.ReadU8(c.S5))));
        c.V0 = c.S6 + c.S7;
        c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.S6 = c.A0 - c.S7;
        }
        // The clamp to zero comes last, so when N < S7 the start is 0 rather than negative.
        if ((int)c.S6 < 0)
        {
            c.S6 = 0;
        }
        // A negative scroll may show one extra row after the window. Its candidate edge rows are
        // FP-A2 (kept only if below N-S7) and FP+T0 (kept only if at least S7).
        if ((int)c.A1 >= 0)
        {
            c.T1 = c.FP - c.A2;
        }
        else
        {
            c.T1 = c.FP - c.A2;
            m.WriteU32(c.SP + 32u, c.T1);
            c.T1 = c.FP + c.T0;
            m.WriteU32(c.SP + 36u, c.T1);
            c.T1 = m.ReadU32(c.SP + 32u);
            c.V1 = c.A0 - c.S7;
            c.V0 = (((int)c.T1 < (int)c.V1) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.T1 = uint.MaxValue;
            }
            else
            {
                c.T1 = uint.MaxValue;
                m.WriteU32(c.SP + 32u, c.T1);
            }
            c.T1 = m.ReadU32(c.SP + 36u);
            c.V0 = (((int)c.T1 < (int)c.S7) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.T1 = uint.MaxValue;
            }
            else
            {
                c.T1 = uint.MaxValue;
                m.WriteU32(c.SP + 36u, c.T1);
            }
            // Normally one extra row is allowed (end S7+1). When the selection sits where the
            // window is pinned to an end, the count drops back to S7 and S3 returns to the
            // unshifted base.
            c.T1 = c.S7 + 1;
            c.V0 = c.A0 - 1;
            if (c.FP != c.V0)
            {
                m.WriteU32(c.SP + 48u, c.T1);
                c.V1 = (((int)c.FP < (int)c.A2) ? 1u : 0u);
                c.V0 = c.A0 - c.T0;
                c.V0 = (((int)c.FP < (int)c.V0) ? 1u : 0u);
                c.V0 = c.V0 ^ 1u;
                c.V1 = c.V1 | c.V0;
                if (c.V1 != 0u)
                {
                    m.WriteU32(c.SP + 48u, c.S7);
                    c.S3 = c.A3;
                }
            }
            else
            {
                // The last entry is selected here. The extra row is kept only when the list is
                // longer than the window.
                m.WriteU32(c.SP + 48u, c.T1);
                c.V0 = (((int)c.S7 < (int)c.A0) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.SP + 32u, c.V1);
                }
                else
                {
                    m.WriteU32(c.SP + 32u, c.V1);
                    c.S3 = c.A3;
                    c.T1 = uint.MaxValue;
                    m.WriteU32(c.SP + 48u, c.S7);
                    m.WriteU32(c.SP + 32u, c.T1);
                }
            }
        }
        // A positive scroll adds a row before the window: the start moves back one, the position
        // moves up one step and the end grows by one. The candidate edge rows are FP+T0-1 and
        // FP-A2-1, each cleared to -1 when out of range.
        c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 22))));
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.FP + c.T0;
            c.S1 = c.S6;
        }
        else
        {
            c.V0 = c.FP + c.T0;
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 32u, c.V0);
            c.V0 = c.FP - c.A2;
            c.T1 = m.ReadU32(c.SP + 32u);
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 36u, c.V0);
            c.V0 = (((int)c.T1 < (int)c.S7) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.T1 = uint.MaxValue;
            }
            else
            {
                c.T1 = uint.MaxValue;
                m.WriteU32(c.SP + 32u, c.T1);
            }
            c.A0 = unchecked((uint)(((int)(sbyte)m.ReadU8(c.S5))));
            c.T1 = m.ReadU32(c.SP + 36u);
            c.V0 = c.A0 - c.S7;
            c.V0 = (((int)c.T1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.T1 = uint.MaxValue;
            }
            else
            {
                c.T1 = uint.MaxValue;
                m.WriteU32(c.SP + 36u, c.T1);
            }
            c.T1 = m.ReadU32(c.SP + 48u);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 48u, c.T1);
            c.T1 = m.ReadU32(c.SP + 52u);
            c.S6 = c.S6 - 1;
            // When the selection is not first, all of this is undone if FP <= A2 or FP > N-T0,
            // since the window cannot move there. The start goes back up by one and the base
            // position is restored.
            if (c.FP != 0u)
            {
                c.S3 = c.S3 - c.T1;
                c.V1 = (((int)c.A2 < (int)c.FP) ? 1u : 0u);
                c.V1 = c.V1 ^ 1u;
                c.V0 = c.A0 - c.T0;
                c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
                c.V1 = c.V1 | c.V0;
                if (c.V1 == 0u)
                {
                    c.S1 = c.S6;
                }
                else
                {
                    c.S1 = c.S6;
                    c.S6 = c.S6 + 1;
                    m.WriteU32(c.SP + 48u, c.S7);
                    c.S3 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 18))));
                    c.S1 = c.S6;
                }
            }
            else
            {
                // With the first entry selected and S7 < N, the start becomes -1. That row is
                // skipped in the loop, so only S7 real rows remain; otherwise start 0 and the base
                // are restored.
                c.S3 = c.S3 - c.T1;
                c.S6 = uint.MaxValue;
                c.T1 = c.S7 + 1;
                m.WriteU32(c.SP + 48u, c.T1);
                c.T1 = c.S7 + c.S6;
                c.V0 = (((int)c.S7 < (int)c.A0) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.SP + 32u, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 32u, c.T1);
                    c.T1 = c.S6;
                    c.S3 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 18))));
                    c.S6 = 0;
                    m.WriteU32(c.SP + 48u, c.S7);
                    m.WriteU32(c.SP + 32u, c.T1);
                }
                c.S1 = c.S6;
            }
        }
        // The byte offset of the first entry is S6*20, built as ((S6<<2)+S6)<<2; S6=3 gives 60.
        // Adding S6 to SP+48 turns the row count into an exclusive end index.
        c.V0 = (c.S6) << 2;
        c.V0 = c.V0 + c.S6;
        c.T1 = m.ReadU32(c.SP + 48u);
        c.V0 = (c.V0) << 2;
        m.WriteU32(c.SP + 56u, c.V0);
        c.T1 = c.T1 + c.S6;
        m.WriteU32(c.SP + 48u, c.T1);
        while (true)
        {
            c.T1 = m.ReadU32(c.SP + 48u);
            c.V0 = (((int)c.S1 < (int)c.T1) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V1 = ~(0u | c.S1);
                break;
            }
            c.V1 = ~(0u | c.S1);
            c.V0 = unchecked((uint)(((int)(sbyte)m.ReadU8(c.S5))));
            // The sign bit of ~S1 is 1 only when S1 >= 0, so a row is drawn only when 0 <= S1 < N.
            // Skipped rows still use up their index and entry offset but leave S3 unchanged.
            c.V1 = c.V1 >> 31;
            c.V0 = (((int)c.S1 < (int)c.V0) ? 1u : 0u);
            c.V1 = c.V1 & c.V0;
            if (c.V1 != 0u)
            {
                c.V0 = m.ReadU32(c.S5 + 12);
                c.T1 = m.ReadU32(c.SP + 56u);
                c.S2 = c.V0 + c.T1;
                // The entry height at +2 is used when positive; otherwise the header's default
                // height at +6 is used.
                c.S4 = unchecked((uint)(((int)(short)m.ReadU16(c.S2 + 2))));
                if ((int)c.S4 > 0)
                {
                    c.V1 = c.S1 ^ c.FP;
                }
                else
                {
                    c.V1 = c.S1 ^ c.FP;
                    c.S4 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 6))));
                }
                // The extra block runs only for the selected row, when header +28 is non-negative
                // and bit 0 of the entry's first byte is set.
                c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 28))));
                c.V1 = ((c.V1 < 1u) ? 1u : 0u);
                c.V0 = ~(0u | c.V0);
                c.V0 = c.V0 >> 31;
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0u)
                {
                    c.V1 = 1;
                }
                else
                {
                    c.V1 = 1;
                    c.V0 = unchecked((uint)(m.ReadU8(c.S2)));
                    c.V0 = c.V0 & 1;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = (7u << 16);
                    }
                    else
                    {
                        // Builds a 16-byte argument block at SP+16 with four 16-bit values (header
                        // +16, S3, header +4, height) and two words, then passes its address in
                        // A1.
                        c.A0 = (7u << 16);
                        c.A0 = c.A0 | 1822;
                        c.V0 = unchecked((uint)(m.ReadU16(c.S5 + 16)));
                        c.V1 = (23u << 16);
                        m.WriteU16(c.SP + 18u, (ushort)(c.S3));
                        m.WriteU16(c.SP + 16u, (ushort)(c.V0));
                        c.V0 = unchecked((uint)(m.ReadU16(c.S5 + 4)));
                        c.V1 = c.V1 | 5982;
                        m.WriteU16(c.SP + 22u, (ushort)(c.S4));
                        m.WriteU32(c.SP + 24u, c.A0);
                        m.WriteU32(c.SP + 28u, c.V1);
                        m.WriteU16(c.SP + 20u, (ushort)(c.V0));
                        // When bit 7 of the entry's first byte is clear, the two words at SP+24
                        // and SP+28 are replaced by another pair.
                        c.V0 = unchecked((uint)(m.ReadU8(c.S2)));
                        c.V0 = (c.V0) >> 7;
                        c.V0 = c.V0 ^ 1u;
                        if (c.V0 == 0u)
                        {
                            c.V1 = (30u << 16);
                        }
                        else
                        {
                            c.V1 = (30u << 16);
                            c.V1 = c.V1 | 7710;
                            c.V0 = (94u << 16);
                            c.V0 = c.V0 | 24158;
                            m.WriteU32(c.SP + 24u, c.V1);
                            m.WriteU32(c.SP + 28u, c.V0);
                        }
                        c.V1 = (34952u << 16);
                        // A2 is header +24 times 128 divided by a constant, done with a high-word
                        // multiply. The add, shift and subtraction of the sign bit round the
                        // result toward zero.
                        c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 24))));
                        c.V1 = c.V1 | 34953;
                        c.V0 = (c.V0) << 7;
                        long tmp_2 = (long)(int)c.V0 * (int)c.V1;
                        c.LO = unchecked((uint)((int)(tmp_2)));
                        c.HI = unchecked((uint)((int)(tmp_2 >> 32)));
                        c.A1 = c.SP + 16u;
                        c.A0 = m.ReadU32(c.SP + 108u);
                        c.T1 = c.HI;
                        c.A2 = c.T1 + c.V0;
                        c.A2 = unchecked((uint)(((int)c.A2 >> 5)));
                        c.V0 = unchecked((uint)(((int)c.V0 >> 31)));
                        c.A2 = c.A2 - c.V0;
                        c.RA = 2147598092u;
                        Dispatcher.Call(c, m, 2147923988u);
                    }
                }
                // The row's base value is 128 when bit 7 of its first byte is clear and 32 when it
                // is set.
                c.V0 = unchecked((uint)(m.ReadU8(c.S2)));
                c.V0 = (c.V0) >> 7;
                c.V0 = c.V0 ^ 1u;
                if (c.V0 == 0u)
                {
                    c.S0 = 32;
                }
                else
                {
                    c.S0 = 32;
                    c.S0 = 128;
                }
                // For the edge row at SP+32 the value is scaled by SP+40/128; for example,
                // 128*80>>7 = 80.
                c.T1 = m.ReadU32(c.SP + 32u);
                if (c.S1 == c.T1)
                {
                    c.T1 = m.ReadU32(c.SP + 40u);
                    long tmp_7 = (long)(int)c.S0 * (int)c.T1;
                    c.LO = unchecked((uint)((int)(tmp_7)));
                    c.HI = unchecked((uint)((int)(tmp_7 >> 32)));
                    c.T1 = c.LO;
                    c.S0 = unchecked((uint)(((int)c.T1 >> 7)));
                }
                // For the row at SP+36 it is scaled by SP+44/128. If one row matches both slots,
                // both scalings apply.
                c.T1 = m.ReadU32(c.SP + 36u);
                if (c.S1 != c.T1)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.T1 = m.ReadU32(c.SP + 44u);
                    long tmp_9 = (long)(int)c.S0 * (int)c.T1;
                    c.LO = unchecked((uint)((int)(tmp_9)));
                    c.HI = unchecked((uint)((int)(tmp_9 >> 32)));
                    c.T1 = c.LO;
                    c.S0 = unchecked((uint)(((int)c.T1 >> 7)));
                }
                c.A1 = c.S0;
                c.RA = 2147598200u;
                Dispatcher.Call(c, m, 2147595724u);
                c.A0 = c.S2;
                // The second call gets header +16 and the row's vertical centre, S3 plus half the
                // height with an arithmetic shift.
                c.A2 = unchecked((uint)(((int)c.S4 >> 1)));
                c.A1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 16))));
                c.A2 = c.S3 + c.A2;
                c.RA = 2147598220u;
                Dispatcher.Call(c, m, 2147595648u);
                c.A0 = c.S2;
                // The third call gets the caller's original A1 plus 4 and the original A2, read
                // back from the caller's slots.
                c.T1 = m.ReadU32(c.SP + 108u);
                c.A2 = m.ReadU32(c.SP + 112u);
                c.A1 = c.T1 + 4;
                c.RA = 2147598240u;
                Dispatcher.Call(c, m, 2147595556u);
                // Moves down by the row height plus the gap at header +8.
                c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 8))));
                c.V0 = c.V0 + c.S4;
                c.S3 = c.S3 + c.V0;
            }
            // Every iteration, drawn or not, advances the index by 1 and the entry offset by 20.
            // Irq.Poll runs once per pass.
            c.T1 = m.ReadU32(c.SP + 56u);
            c.S1 = c.S1 + 1;
            c.T1 = c.T1 + 20;
            m.WriteU32(c.SP + 56u, c.T1);
            Irq.Poll(c, m);
        }
        // A negative header +28 skips all the closing work, including the final call.
        c.V1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 28))));
        if ((int)c.V1 < 0)
        {
            c.V0 = 40;
        }
        else
        {
            c.V0 = 40;
            // S1 = 40 - header +28, limited to 0..10 by the two checks that follow.
            c.S1 = c.V0 - c.V1;
            c.S2 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 16))));
            c.V0 = (((int)c.S1 < (int)11) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.S1 = 10;
            }
            if ((int)c.S1 >= 0)
            {
                c.V1 = (26214u << 16);
            }
            else
            {
                c.V1 = (26214u << 16);
                c.S1 = 0;
            }
            c.V1 = c.V1 | 26215;
            // S1*255 is built as (S1<<8)-S1 and then scaled with a high-word multiply by a
            // constant; the sign correction gives S0.
            c.V0 = (c.S1) << 8;
            c.V0 = c.V0 - c.S1;
            long tmp_18 = (long)(int)c.V0 * (int)c.V1;
            c.LO = unchecked((uint)((int)(tmp_18)));
            c.HI = unchecked((uint)((int)(tmp_18 >> 32)));
            c.V0 = unchecked((uint)(((int)c.V0 >> 31)));
            c.T1 = c.HI;
            c.V1 = unchecked((uint)(((int)c.T1 >> 2)));
            // S6 > 0 means there are entries before the window, so an extra shape is emitted above
            // it.
            if ((int)c.S6 <= 0)
            {
                c.S0 = c.V1 - c.V0;
            }
            else
            {
                c.S0 = c.V1 - c.V0;
                // Packs S0 into the low byte, S0/2 into the second byte and 2 into the top byte.
                // S0=100 gives 100 + 50*256 + 2*2^24.
                c.A1 = unchecked((uint)(((int)c.S0 >> 1)));
                c.A1 = (c.A1) << 8;
                c.A1 = c.S0 | c.A1;
                c.V0 = (2u << 24);
                c.A0 = m.ReadU32(c.SP + 108u);
                c.A1 = c.A1 | c.V0;
                c.RA = 2147598392u;
                Dispatcher.Call(c, m, 2147999968u);
                // The call's return value V0 is used as a pointer, and three 16-bit pairs are
                // written at +4..+14.
                c.A1 = c.V0;
                c.A0 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 18))));
                c.V1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 8))));
                c.V0 = c.S2 + 6;
                m.WriteU16(c.A1 + 8, (ushort)(c.V0));
                c.V0 = c.S2 - 6;
                m.WriteU16(c.A1 + 4, (ushort)(c.S2));
                m.WriteU16(c.A1 + 12, (ushort)(c.V0));
                // Vertical reference is base minus gap. The pairs are (x, y-10), (x+6, y) and
                // (x-6, y), with x from header +16.
                c.S3 = c.A0 - c.V1;
                c.V0 = c.S3 - 10;
                m.WriteU16(c.A1 + 6, (ushort)(c.V0));
                m.WriteU16(c.A1 + 10, (ushort)(c.S3));
                m.WriteU16(c.A1 + 14, (ushort)(c.S3));
            }
            // An exclusive end below N means there are entries after the window, so a mirrored
            // shape is emitted.
            c.V0 = unchecked((uint)(((int)(sbyte)m.ReadU8(c.S5))));
            c.T1 = m.ReadU32(c.SP + 48u);
            c.V0 = (((int)c.T1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.A1 = unchecked((uint)(((int)c.S0 >> 1)));
            }
            else
            {
                c.A1 = unchecked((uint)(((int)c.S0 >> 1)));
                c.A1 = (c.A1) << 8;
                c.A1 = c.S0 | c.A1;
                c.V0 = (2u << 24);
                c.A0 = m.ReadU32(c.SP + 108u);
                c.A1 = c.A1 | c.V0;
                c.RA = 2147598492u;
                Dispatcher.Call(c, m, 2147999968u);
                c.T1 = m.ReadU32(c.SP + 52u);
                // Vertical reference is base plus step*S7. The pairs use y+10 and swap the ±6
                // sides.
                long tmp_22 = (long)(int)c.T1 * (int)c.S7;
                c.LO = unchecked((uint)((int)(tmp_22)));
                c.HI = unchecked((uint)((int)(tmp_22 >> 32)));
                c.A1 = c.V0;
                c.V1 = unchecked((uint)(((int)(short)m.ReadU16(c.S5 + 18))));
                c.V0 = c.S2 - 6;
                m.WriteU16(c.A1 + 8, (ushort)(c.V0));
                c.V0 = c.S2 + 6;
                m.WriteU16(c.A1 + 4, (ushort)(c.S2));
                m.WriteU16(c.A1 + 12, (ushort)(c.V0));
                c.T1 = c.LO;
                c.S3 = c.V1 + c.T1;
                c.V0 = c.S3 + 10;
                m.WriteU16(c.A1 + 6, (ushort)(c.V0));
                m.WriteU16(c.A1 + 10, (ushort)(c.S3));
                m.WriteU16(c.A1 + 14, (ushort)(c.S3));
            }
            // This call runs whenever header +28 is non-negative, whether or not either shape was
            // emitted.
            c.A0 = m.ReadU32(c.SP + 108u);
            c.A1 = 32;
            c.RA = 2147598568u;
            Dispatcher.Call(c, m, 2147998276u);
        }
        // Restores the saved registers and releases the 104-byte frame.
        c.RA = m.ReadU32(c.SP + 100u);
        c.FP = m.ReadU32(c.SP + 96u);
        c.S7 = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104;
    }

    /// <summary>
    /// Fills a record at A0 from a source record at A1, or from fixed defaults when A1 is zero. In
    /// both cases it leaves the counter at +20 at 0xFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C118(CpuContext c, IMemory m)
    {
        if (c.A1 != 0u)
        {
            c.V0 = unchecked((uint)((ushort)(2)));
            c.V0 = unchecked((uint)(m.ReadU16(c.A1 + 2)));
            m.WriteU16(c.A0, (ushort)(c.V0));
            c.V0 = unchecked((uint)(m.ReadU16(c.A1 + 4)));
            m.WriteU16(c.A0 + 2, (ushort)(c.V0));
            c.V0 = unchecked((uint)(m.ReadU8(c.A1)));
            m.WriteU8(c.A0 + 4, (byte)(c.V0));
            c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.A1 + 8))));
            m.WriteU16(c.A0 + 6, (ushort)(c.V0));
            c.V0 = unchecked((uint)(m.ReadU8(c.A1 + 6)));
            m.WriteU8(c.A0 + 12, (byte)(c.V0));
            c.V0 = unchecked((uint)(m.ReadU8(c.A1 + 7)));
            m.WriteU8(c.A0 + 13, (byte)(c.V0));
            // V0 carries the value for +14 into the shared write after the branch: source +10
            // here, 128 in the default path.
            c.V0 = unchecked((uint)(m.ReadU16(c.A1 + 10)));
        }
        else
        {
            c.V0 = unchecked((uint)((ushort)(2)));
            m.WriteU16(c.A0, (ushort)(c.V0));
            c.V0 = unchecked((uint)((ushort)(30)));
            m.WriteU16(c.A0 + 2, (ushort)(c.V0));
            c.V0 = unchecked((uint)((ushort)(32)));
            m.WriteU16(c.A0 + 6, (ushort)(c.V0));
            c.V0 = 128;
            m.WriteU8(c.A0 + 12, (byte)(c.V0));
            c.V0 = 64;
            m.WriteU8(c.A0 + 13, (byte)(c.V0));
            c.V0 = 128;
            // The byte at +4 gets 0, while V0 still holds the 128 that goes to +14.
            m.WriteU8(c.A0 + 4, (byte)(0));
        }
        m.WriteU16(c.A0 + 14, (ushort)(c.V0));
        // 0xFFFF reads as -1 signed, the value at which func_8001C1D8 stops counting.
        c.V0 = uint.MaxValue;
        m.WriteU16(c.A0 + 20, (ushort)(c.V0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C1B0(CpuContext c, IMemory m)
    {
        // A counter of 0 counts up until it reaches the cycle in func_8001C1D8.
        m.WriteU16(c.A0 + 20, (ushort)(0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C1B8(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(m.ReadU16(c.A0 + 2)));
        // Starts the counter at the start of its cycle, the value at +2.
        m.WriteU16(c.A0 + 20, (ushort)(c.V0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C1C4(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(m.ReadU16(c.A0 + 2)));
        // Stores -(v)-1, so v=30 gives -31. func_8001C1D8 then counts up 30 steps to -1 and stops
        // there.
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.A0 + 20, (ushort)(c.V0));
    }

    /// <summary>
    /// Steps the signed 16-bit counter at +20 once. Negative values move up toward -1 and stop at
    /// -1; non-negative values cycle from +2 up to +2 plus +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C1D8(CpuContext c, IMemory m)
    {
        c.A1 = c.A0;
        // The value is read both signed, for the comparisons, and unsigned, for the stored
        // increment.
        c.V0 = unchecked((uint)(((int)(short)m.ReadU16(c.A1 + 20))));
        c.V1 = unchecked((uint)(m.ReadU16(c.A1 + 20)));
        if ((int)c.V0 < 0)
        {
            // Only values below -1 are incremented, so exactly -1 is left alone.
            c.V0 = unchecked((uint)(((int)c.V0 < (int)-1) ? 1u : 0u));
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 1;
            }
            else
            {
                c.V0 = c.V1 + 1;
                m.WriteU16(c.A1 + 20, (ushort)(c.V0));
            }
        }
        else
        {
            // Increments, then wraps to +2 once the new value reaches +0 plus +2. With +0=2 and
            // +2=30, a counter at 31 moves to 32 and is reset to 30, so it alternates 30, 31.
            c.V0 = unchecked((uint)(((int)c.V0 < (int)-1) ? 1u : 0u));
            c.V0 = c.V1 + 1;
            m.WriteU16(c.A1 + 20, (ushort)(c.V0));
            c.V0 = (c.V0) << 16;
            c.V1 = unchecked((uint)(((int)(short)m.ReadU16(c.A1 + 2))));
            c.A0 = unchecked((uint)(((int)(short)m.ReadU16(c.A1))));
            c.V0 = unchecked((uint)(((int)c.V0 >> 16)));
            c.V1 = c.V1 + c.A0;
            c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
            c.V1 = unchecked((uint)(m.ReadU16(c.A1 + 2)));
            if (c.V0 == 0u)
            {
                m.WriteU16(c.A1 + 20, (ushort)(c.V1));
            }
        }
    }
}
