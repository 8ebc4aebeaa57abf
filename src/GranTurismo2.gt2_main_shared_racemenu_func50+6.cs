/*
 * Runs a two-sided selector panel and fills small per-slot tables, working on the registers in
 * CpuContext and on memory through IMemory. gt2_main_shared_racemenu_func50 advances two counters
 * at +130 and +132, reads an input flag word, updates the side byte at +125 and returns a status
 * code in V0. gt2_main_shared_racemenu_func42 reads those same fields to lay out its boxes: +130
 * sets shade and offset, +132 sets the width of a third box, and +125 picks the highlighted side.
 * gt2_unknown_task6 fills a four-corner record from a size record, a centre point and a scale.
 * funcE maps one byte from each of two 612-byte records through an address table, and the two
 * entry_ methods are targets for two of its cases.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Updates the panel whose base is in A0; A1 points to an input block or is zero. V0 comes back
    /// as -2 when the counter is negative or nothing applied, -1 for flag bits 0x500, the side byte
    /// for 0xA00, and -3 when bits 4 or 8 changed the side.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func50(
        CpuContext c,
        IMemory m
    )
    {
        // A 32-byte frame holds S0, S1, S2 and RA at +16..+28. Both exits end at L_3, which
        // restores them.
        c.SP -= 32u;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        // The counter is read twice. The sign-extended copy is used for tests and the raw copy for
        // arithmetic, so stores wrap as a 16-bit halfword.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 130);
        c.V1 = (uint)m.ReadU16(c.S0 + 130);
        if ((int)c.V0 >= 0)
        {
            c.S2 = 4294967294;
        }
        else
        {
            c.S2 = 4294967294;
            // A negative counter climbs by one per call and stops at -1. For example, -5 becomes
            // -4, but -1 is left alone because the store only runs below -1.
            c.V0 = ((int)c.V0 < -1) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 1;
            }
            else
            {
                c.V0 = c.V1 + 1;
                m.WriteU16(c.S0 + 130, (ushort)c.V0);
            }
            // While the counter is negative, only the first sub-block is updated and the input is
            // ignored.
            c.A0 = c.S0 + 4;
            c.RA = 2147935356;
            Dispatcher.Call(c, m, 2147927424);
            c.V0 = 4294967294;
            goto L_3;
        }
        // A non-negative counter steps by one. Once the new value reaches 72 it drops back to 12
        // and bit 0x80 of +134 is cleared (65407 is 0xFF7F), so it then cycles 12..71.
        c.V0 = c.V1 + 1;
        m.WriteU16(c.S0 + 130, (ushort)c.V0);
        c.V0 <<= 16;
        // The shift pair re-sign-extends the 16-bit result before the compare with 72.
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 72) ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.V1 = 12;
        }
        else
        {
            c.V1 = 12;
            c.V0 = (uint)m.ReadU16(c.S0 + 134);
            m.WriteU16(c.S0 + 130, (ushort)c.V1);
            c.V0 &= 65407;
            m.WriteU16(c.S0 + 134, (ushort)c.V0);
        }
        // The counter at +132 drops by one per call and rests at 0. This method reloads it with 6
        // when the side changes.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 132);
        c.V1 = (uint)m.ReadU16(c.S0 + 132);
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 1;
        }
        else
        {
            c.V0 = c.V1 - 1;
            m.WriteU16(c.S0 + 132, (ushort)c.V0);
        }
        // The word at +4 of the input block is a flag set. S1 holds the current side byte from
        // +125.
        if (c.A1 != 0)
        {
            c.A1 = m.ReadU32(c.A1 + 4);
            c.S1 = (uint)(sbyte)m.ReadU8(c.S0 + 125);
            // Bits 0x500 are tested before 0xA00, and both skip the side-change logic. They differ
            // only in the value returned.
            c.V0 = c.A1 & 1280;
            if (c.V0 == 0)
            {
                c.V0 = c.A1 & 2560;
            }
            else
            {
                c.V0 = c.A1 & 2560;
                c.V0 = (uint)m.ReadU16(c.S0 + 134);
                c.S2 = 4294967295;
                goto L_0;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.A1 & 4;
                goto L_1;
            }
            c.V0 = c.A1 & 4;
            c.V0 = (uint)m.ReadU16(c.S0 + 134);
            c.S2 = c.S1;
            // If bit 8 of +134 is set, 2147935228 is called with the panel base. The side byte is
            // not rewritten on this path.
            L_0:
            c.V0 &= 8;
            if (c.V0 == 0)
            {
                goto L_2;
            }
            c.A0 = c.S0;
            c.RA = 2147935504;
            Dispatcher.Call(c, m, 2147935228);
            goto L_2;
            // Bit 4 forces side 0 and bit 8 forces side 1; bit 8 wins when both are set. V1 keeps
            // the old side for the comparison.
            L_1:
            if (c.V0 == 0)
            {
                c.V1 = c.S1;
            }
            else
            {
                c.V1 = c.S1;
                c.S1 = 0;
            }
            c.V0 = c.A1 & 8;
            if (c.V0 != 0)
            {
                c.S1 = 1;
            }
            // On both branches the byte stored at +125 is 1 only for a positive side, so it always
            // ends as 0 or 1.
            if (c.S1 == c.V1)
            {
                c.V0 = (0 < c.S1) ? 1U : 0U;
            }
            else
            {
                // On a change of side, a counter above 12 is capped at 12, +132 restarts at 6 and
                // bit 0x80 of +134 is set. If the signed byte at +124 is not negative, it goes in
                // A0 to 2147878976.
                c.V0 = (0 < c.S1) ? 1U : 0U;
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 130);
                c.V0 = ((int)c.V0 < 12) ? 1U : 0U;
                if (c.V0 != 0)
                {
                    c.S2 = 4294967293;
                }
                else
                {
                    c.S2 = 4294967293;
                    c.V0 = 12;
                    m.WriteU16(c.S0 + 130, (ushort)c.V0);
                }
                c.V0 = 6;
                m.WriteU16(c.S0 + 132, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.S0 + 134);
                c.A0 = (uint)(sbyte)m.ReadU8(c.S0 + 124);
                c.V0 |= 128;
                if ((int)c.A0 < 0)
                {
                    m.WriteU16(c.S0 + 134, (ushort)c.V0);
                }
                else
                {
                    m.WriteU16(c.S0 + 134, (ushort)c.V0);
                    c.RA = 2147935612;
                    Dispatcher.Call(c, m, 2147878976);
                }
                c.V0 = (0 < c.S1) ? 1U : 0U;
            }
            m.WriteU8(c.S0 + 125, (byte)c.V0);
        }
        // The three 40-byte sub-blocks at +4, +44 and +84 are updated in order, then S2 becomes
        // the result.
        L_2:
        c.A0 = c.S0 + 4;
        c.RA = 2147935628;
        Dispatcher.Call(c, m, 2147927424);
        c.A0 = c.S0 + 44;
        c.RA = 2147935636;
        Dispatcher.Call(c, m, 2147927424);
        c.A0 = c.S0 + 84;
        c.RA = 2147935644;
        Dispatcher.Call(c, m, 2147927424);
        c.V0 = c.S2;
        L_3:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Builds the panel's draw calls from the state that func50 keeps. A0 is the panel base, and A1
    /// is a base pointer passed as is or offset by 4 or 8 to the draw routines. A2 is forwarded as
    /// the fifth stack argument of every 2147927516 call. A counter of -1 draws nothing, lower
    /// values draw one bar, and 0 upward draws the full layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func42(
        CpuContext c,
        IMemory m
    )
    {
        // A2 is parked in the caller's slot at +120 so it can be reloaded after calls. The words
        // at +56 and +60 are added to A3 for the sub-block calls: -2 normally, or -4 when bit 4 of
        // +134 is set.
        c.SP -= 112u;
        m.WriteU32(c.SP + 80, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 88, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 84, c.S3);
        c.S3 = 127;
        m.WriteU32(c.SP + 72, c.S0);
        c.S0 = 0;
        c.T0 = 4294967294;
        m.WriteU32(c.SP + 108, c.RA);
        m.WriteU32(c.SP + 104, c.FP);
        m.WriteU32(c.SP + 100, c.S7);
        m.WriteU32(c.SP + 96, c.S6);
        m.WriteU32(c.SP + 92, c.S5);
        m.WriteU32(c.SP + 76, c.S1);
        m.WriteU32(c.SP + 120, c.A2);
        m.WriteU32(c.SP + 56, c.T0);
        m.WriteU32(c.SP + 60, c.T0);
        c.FP = (uint)m.ReadU16(c.S2 + 134);
        c.T0 = c.S4 + 8;
        c.V0 = c.FP & 4;
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 64, c.T0);
        }
        else
        {
            m.WriteU32(c.SP + 64, c.T0);
            c.T0 = 4294967292;
            m.WriteU32(c.SP + 56, c.T0);
            m.WriteU32(c.SP + 60, c.T0);
        }
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 130);
        if ((int)c.A1 >= 0)
        {
            c.V0 = ((int)c.A1 < 12) ? 1U : 0U;
        }
        else
        {
            c.V0 = ((int)c.A1 < 12) ? 1U : 0U;
            c.V0 = ((int)c.A1 < -1) ? 1U : 0U;
            if (c.V0 == 0)
            {
                // A2 is the counter plus 17, so a counter of -9 gives 8.
                c.A2 = c.A1 + 17;
                goto L_1;
            }
            c.A2 = c.A1 + 17;
            c.V0 = (uint)m.ReadU16(c.S2 + 126);
            c.V1 = (uint)(short)m.ReadU16(c.S2);
            c.A0 = (uint)(sbyte)m.ReadU8(c.S2 + 125);
            // S5 is x plus half the width at +126 when the side byte is set, otherwise x minus
            // half, since x + w/2 - w.
            c.V0 >>= 1;
            if (c.A0 != 0)
            {
                c.S5 = c.V1 + c.V0;
            }
            else
            {
                c.S5 = c.V1 + c.V0;
                c.V0 = (uint)m.ReadU16(c.S2 + 126);
                c.S5 -= c.V0;
            }
            c.V1 = (uint)m.ReadU16(c.S2 + 126);
            // The bar width is S0 = w - w*A2/16; adding 15 makes the shift truncate toward zero
            // for negatives. With w = 64 and a counter of -9, S0 = 64 - 32 = 32.
            long T = (long)(int)c.V1 * (long)(int)c.A2;
            c.LO = (uint)T;
            c.HI = (uint)(T >> 32);
            c.V0 = c.LO;
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V0 + 15;
            }
            c.V0 = (uint)((int)c.V0 >> 4);
            c.S0 = c.V1 - c.V0;
            c.A0 = c.S2 + 140;
            c.A1 = 2148073472;
            c.A1 = c.A1 + 7908;
            c.A3 = 16;
            c.RA = 2147935900;
            // V0 from 2147923272, which receives +140, the word address 2148073472+7908, A2 and
            // 16, fills the words at SP+40, +44 and +52.
            Dispatcher.Call(c, m, 2147923272);
            // The record at SP+32 holds halfwords x, y, width, height. Here x is S5 minus half of
            // S0, y comes from +2 and height from +128.
            c.V1 = (uint)((int)c.S0 >> 1);
            c.V1 = c.S5 - c.V1;
            m.WriteU16(c.SP + 32, (ushort)c.V1);
            m.WriteU16(c.SP + 36, (ushort)c.S0);
            c.V1 = (uint)m.ReadU16(c.S2 + 2);
            c.A0 = c.S4;
            m.WriteU32(c.SP + 52, c.V0);
            m.WriteU16(c.SP + 34, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S2 + 128);
            c.A1 = c.SP + 32;
            m.WriteU32(c.SP + 40, c.V0);
            m.WriteU32(c.SP + 44, c.V0);
            m.WriteU16(c.SP + 38, (ushort)c.V1);
            c.RA = 2147935956;
            Dispatcher.Call(c, m, 2147923684);
            c.A0 = c.S4;
            c.A1 = 32;
            c.RA = 2147935968;
            Dispatcher.Call(c, m, 2147998276);
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.T0 = m.ReadU32(c.SP + 120);
            c.A0 = c.S2 + 4;
            m.WriteU32(c.SP + 16, c.T0);
            c.T0 = m.ReadU32(c.SP + 56);
            c.A1 = c.S4;
            c.A3 += c.T0;
            c.RA = 2147936004;
            Dispatcher.Call(c, m, 2147927516);
            goto L_1;
        }
        if (c.V0 == 0)
        {
            c.V0 = 12;
        }
        else
        {
            // For a counter of 0..11, S3 = counter*127/12 and S0 = 2w*(12-counter)/12. Keeping HI
            // of a product with 715827883 divides by 6, the extra shift by 1 makes it 12, and
            // subtracting the sign bit rounds toward zero. With a counter of 6 and w = 60, S3 = 63
            // and S0 = 60.
            c.V0 = 12;
            c.V1 = (uint)m.ReadU16(c.S2 + 126);
            c.A2 = c.V0 - c.A1;
            c.V1 <<= 1;
            long T = (long)(int)c.V1 * (long)(int)c.A2;
            c.LO = (uint)T;
            c.HI = (uint)(T >> 32);
            c.A0 = 715784192;
            c.A0 = c.A0 | 43691;
            c.V1 = c.LO;
            c.V0 = c.A1 << 7;
            c.V0 = c.V0 - c.A1;
            long P = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)P;
            c.HI = (uint)(P >> 32);
            c.T1 = c.HI;
            long Q = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)Q;
            c.HI = (uint)(Q >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = (uint)((int)c.T1 >> 1);
            c.S3 = c.A0 - c.V0;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A1 = c.HI;
            c.V0 = (uint)((int)c.A1 >> 1);
            c.S0 = c.V0 - c.V1;
        }
        // Bit 1 of +134 negates the offset, pushing both boxes the other way.
        c.V0 = c.FP & 1;
        if (c.V0 == 0)
        {
            c.A0 = c.S4;
        }
        else
        {
            c.A0 = c.S4;
            c.S0 = 0 - c.S0;
        }
        // Spreads S3 over the three low bytes of a word, so 63 gives 0x3F3F3F.
        c.A1 = c.S3 << 8;
        c.A1 = c.S3 | c.A1;
        c.V0 = c.S3 << 16;
        c.A1 = c.A1 | c.V0;
        c.A2 = c.SP + 24;
        c.V1 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = (uint)m.ReadU16(c.S2 + 126);
        c.S7 = (uint)(short)m.ReadU16(c.S2 + 2);
        c.S1 = (uint)m.ReadU16(c.S2 + 128);
        // S6 = x + S0 is the shared edge: the left box starts at S5 = S6 - w and the right box at
        // S6, both at y S7 with width w and height from +128. S1 becomes y plus height.
        c.S6 = c.V1 + c.S0;
        m.WriteU16(c.SP + 34, (ushort)c.S7);
        m.WriteU16(c.SP + 26, (ushort)c.S7);
        c.V0 = (uint)m.ReadU16(c.S2 + 126);
        c.S5 = c.S6 - c.A3;
        m.WriteU32(c.SP + 52, c.A1);
        m.WriteU16(c.SP + 36, (ushort)c.V0);
        m.WriteU16(c.SP + 28, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S2 + 128);
        c.S1 = c.S7 + c.S1;
        m.WriteU16(c.SP + 24, (ushort)c.S5);
        m.WriteU16(c.SP + 38, (ushort)c.V0);
        m.WriteU16(c.SP + 30, (ushort)c.V0);
        c.RA = 2147936212;
        Dispatcher.Call(c, m, 2148001664);
        c.A0 = c.S4;
        c.A1 = m.ReadU32(c.SP + 52);
        c.A2 = c.SP + 24;
        m.WriteU16(c.SP + 24, (ushort)c.S6);
        c.RA = 2147936232;
        Dispatcher.Call(c, m, 2148001664);
        // The same two boxes go to 2147923684 with S4+8 as the first argument. The word at +144
        // and the word at 2148073472+7908 fill the record's two word slots.
        c.V0 = 2148073472;
        c.S0 = c.SP + 32;
        c.A0 = m.ReadU32(c.SP + 64);
        c.V1 = m.ReadU32(c.S2 + 144);
        c.V0 = m.ReadU32(c.V0 + 7908);
        c.A1 = c.S0;
        m.WriteU16(c.SP + 32, (ushort)c.S5);
        m.WriteU32(c.SP + 40, c.V1);
        m.WriteU32(c.SP + 44, c.V0);
        c.RA = 2147936272;
        Dispatcher.Call(c, m, 2147923684);
        c.A0 = m.ReadU32(c.SP + 64);
        c.A1 = c.S0;
        m.WriteU16(c.SP + 32, (ushort)c.S6);
        c.RA = 2147936288;
        Dispatcher.Call(c, m, 2147923684);
        c.A0 = c.S4;
        c.A1 = 512;
        c.RA = 2147936300;
        Dispatcher.Call(c, m, 2147998276);
        // Sub-block +4 is placed at the panel's x and y plus the SP+56 offset. Sub-blocks +44 and
        // +84 get byte +32 set to S3 and are centred under the left and right boxes at S1 plus the
        // SP+60 offset.
        c.A0 = c.S2 + 4;
        c.T0 = m.ReadU32(c.SP + 56);
        c.A2 = (uint)(short)m.ReadU16(c.S2);
        c.A3 = c.S7 + c.T0;
        c.T0 = m.ReadU32(c.SP + 120);
        c.A1 = c.S4;
        m.WriteU32(c.SP + 16, c.T0);
        c.RA = 2147936332;
        Dispatcher.Call(c, m, 2147927516);
        c.A0 = c.S2 + 44;
        c.A1 = c.S4;
        m.WriteU8(c.A0 + 32, (byte)c.S3);
        c.T0 = m.ReadU32(c.SP + 60);
        c.A2 = (uint)m.ReadU16(c.S2 + 126);
        c.S1 += c.T0;
        c.A3 = c.S1;
        c.A2 >>= 1;
        c.T0 = m.ReadU32(c.SP + 120);
        c.A2 = c.S5 + c.A2;
        m.WriteU32(c.SP + 16, c.T0);
        c.RA = 2147936380;
        Dispatcher.Call(c, m, 2147927516);
        c.A0 = c.S2 + 84;
        c.A1 = c.S4;
        c.A3 = c.S1;
        m.WriteU8(c.A0 + 32, (byte)c.S3);
        c.A2 = (uint)m.ReadU16(c.S2 + 126);
        c.T0 = m.ReadU32(c.SP + 120);
        c.A2 >>= 1;
        c.A2 = c.S6 + c.A2;
        m.WriteU32(c.SP + 16, c.T0);
        c.RA = 2147936420;
        Dispatcher.Call(c, m, 2147927516);
        // Calls from here on take A1+4 as their first argument.
        c.S4 += 4;
        // A2 is 0 below 12, else 60 - 4*(counter-12) floored at 0. So a counter of 20 gives 28,
        // and 27 or more gives 0.
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 130);
        c.V0 = ((int)c.V1 < 12) ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = c.V1 - 12;
            c.V0 <<= 2;
            c.V1 = 60;
            c.A2 = c.V1 - c.V0;
            if ((int)c.A2 >= 0)
            {
                c.S3 = 128;
                goto L_0;
            }
            c.S3 = 128;
            c.A2 = 0;
        }
        c.S3 = 128;
        L_0:
        c.V0 = c.FP & c.S3;
        if (c.V0 == 0)
        {
            c.A0 = c.S2 + 140;
        }
        else
        {
            c.A0 = c.S2 + 140;
            c.S3 = 255;
        }
        c.A1 = c.SP + 48;
        c.A3 = 60;
        c.V0 = c.S3 << 8;
        c.V0 = c.S3 | c.V0;
        c.V1 = c.S3 << 16;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.SP + 48, c.V0);
        c.RA = 2147936524;
        // The first result, stored at SP+52, becomes the first pointer of the second call. That
        // call uses A2 = 12 - counter floored at 0, and A3 = 12.
        Dispatcher.Call(c, m, 2147923272);
        m.WriteU32(c.SP + 52, c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 130);
        c.V0 = 12;
        c.A2 = c.V0 - c.V1;
        if ((int)c.A2 >= 0)
        {
            c.A0 = c.SP + 52;
        }
        else
        {
            c.A0 = c.SP + 52;
            c.A2 = 0;
        }
        c.S1 = 2148073472;
        c.A1 = c.S1 + 7908;
        c.A3 = 12;
        c.RA = 2147936568;
        Dispatcher.Call(c, m, 2147923272);
        c.A0 = c.S4;
        c.A1 = c.V0;
        m.WriteU32(c.SP + 52, c.A1);
        c.RA = 2147936584;
        // 2147995684 returns an address, and the selected box is written there as x, y, width,
        // height. x is S5 for side 0 and S6 for a non-zero side byte.
        Dispatcher.Call(c, m, 2147995684);
        c.V1 = c.V0;
        m.WriteU16(c.V1, (ushort)c.S5);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 125);
        if (c.V0 != 0)
        {
            m.WriteU16(c.V1, (ushort)c.S6);
        }
        m.WriteU16(c.V1 + 2, (ushort)c.S7);
        c.V0 = (uint)m.ReadU16(c.S2 + 126);
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S2 + 128);
        m.WriteU16(c.V1 + 6, (ushort)c.V0);
        // The third box width is S0 = w*(+132)/6, using the same HI product without the extra
        // shift. With w = 60 and +132 of 6 it is 60, and it narrows to 0 as func50 counts +132
        // down.
        c.V0 = (uint)m.ReadU16(c.S2 + 126);
        c.A0 = (uint)(short)m.ReadU16(c.S2 + 132);
        long Q2 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)Q2;
        c.HI = (uint)(Q2 >> 32);
        c.V0 = c.LO;
        c.V1 = 715784192;
        c.V1 = c.V1 | 43691;
        long P2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)P2;
        c.HI = (uint)(P2 >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.HI;
        // This box is drawn only while +132 is positive. On side 0 it starts at S6; otherwise it
        // ends at S6 and the words at +40 and +44 trade places.
        if ((int)c.A0 <= 0)
        {
            c.S0 = c.V1 - c.V0;
        }
        else
        {
            c.S0 = c.V1 - c.V0;
            m.WriteU16(c.SP + 34, (ushort)c.S7);
            m.WriteU16(c.SP + 36, (ushort)c.S0);
            c.V0 = (uint)m.ReadU16(c.S2 + 128);
            c.V1 = m.ReadU32(c.SP + 52);
            c.A1 = m.ReadU32(c.S1 + 7908);
            m.WriteU16(c.SP + 32, (ushort)c.S6);
            m.WriteU16(c.SP + 38, (ushort)c.V0);
            m.WriteU32(c.SP + 40, c.V1);
            m.WriteU32(c.SP + 44, c.A1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 125);
            if (c.V0 == 0)
            {
                c.V0 = c.S6 - c.S0;
            }
            else
            {
                c.V0 = c.S6 - c.S0;
                m.WriteU16(c.SP + 32, (ushort)c.V0);
                m.WriteU32(c.SP + 40, c.A1);
                m.WriteU32(c.SP + 44, c.V1);
            }
            c.A0 = c.S4;
            c.A1 = c.SP + 32;
            c.RA = 2147936764;
            Dispatcher.Call(c, m, 2147923684);
        }
        // Every path that does not leave early ends with 2147998276 and 544.
        c.A0 = c.S4;
        c.A1 = 544;
        c.RA = 2147936776;
        Dispatcher.Call(c, m, 2147998276);
        L_1:
        c.RA = m.ReadU32(c.SP + 108);
        c.FP = m.ReadU32(c.SP + 104);
        c.S7 = m.ReadU32(c.SP + 100);
        c.S6 = m.ReadU32(c.SP + 96);
        c.S5 = m.ReadU32(c.SP + 92);
        c.S4 = m.ReadU32(c.SP + 88);
        c.S3 = m.ReadU32(c.SP + 84);
        c.S2 = m.ReadU32(c.SP + 80);
        c.S1 = m.ReadU32(c.SP + 76);
        c.S0 = m.ReadU32(c.SP + 72);
        c.SP += 112;
    }

    /// <summary>
    /// Fills the record returned by 2148001892. Inputs are a size record in A1, a centre x in A2, a
    /// centre y in A3, the word at caller SP+16 (passed on in A1) and a scale at caller SP+20,
    /// where 256 keeps the sizes at +4 and +6 as half extents.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task6(
        CpuContext c,
        IMemory m
    )
    {
        c.SP -= 40u;
        c.V1 = m.ReadU32(c.SP + 60);
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        // Each half extent is (size*scale) >> 8. Size 32 and scale 512 give 64, so a centre of 100
        // yields edges 36 and 164.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 4);
        long Q = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)Q;
        c.HI = (uint)(Q >> 32);
        c.S3 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
        long P = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)P;
        c.HI = (uint)(P >> 32);
        c.S1 = c.A2;
        c.A1 = m.ReadU32(c.SP + 56);
        c.S4 = c.LO;
        c.S2 = c.A3;
        c.RA = 2147936908;
        Dispatcher.Call(c, m, 2148001892);
        c.A0 = (uint)((int)c.S3 >> 8);
        c.V1 = c.S1 - c.A0;
        c.S1 += c.A0;
        c.A0 = (uint)((int)c.S4 >> 8);
        // Four x,y pairs at +4, +12, +20 and +28 hold (low x, low y), (high x, low y), (low x,
        // high y) and (high x, high y).
        m.WriteU16(c.V0 + 20, (ushort)c.V1);
        m.WriteU16(c.V0 + 4, (ushort)c.V1);
        c.V1 = c.S2 - c.A0;
        c.S2 += c.A0;
        m.WriteU16(c.V0 + 28, (ushort)c.S1);
        m.WriteU16(c.V0 + 12, (ushort)c.S1);
        m.WriteU16(c.V0 + 14, (ushort)c.V1);
        m.WriteU16(c.V0 + 6, (ushort)c.V1);
        m.WriteU16(c.V0 + 30, (ushort)c.S2);
        m.WriteU16(c.V0 + 22, (ushort)c.S2);
        // Byte pairs at +8, +16, +24 and +32 follow the same corner order from bytes 0 and 1 of
        // the source. Far edges are start + size - 1 using the low bytes at +4 and +6, so start 16
        // with size 32 gives 47.
        c.V1 = (uint)m.ReadU8(c.S0);
        m.WriteU8(c.V0 + 24, (byte)c.V1);
        m.WriteU8(c.V0 + 8, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.S0);
        c.A0 = (uint)m.ReadU8(c.S0 + 4);
        c.V1 += c.A0;
        c.V1 -= 1;
        m.WriteU8(c.V0 + 32, (byte)c.V1);
        m.WriteU8(c.V0 + 16, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.S0 + 1);
        m.WriteU8(c.V0 + 17, (byte)c.V1);
        m.WriteU8(c.V0 + 9, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.S0 + 1);
        c.A0 = (uint)m.ReadU8(c.S0 + 6);
        c.V1 += c.A0;
        c.V1 -= 1;
        m.WriteU8(c.V0 + 33, (byte)c.V1);
        m.WriteU8(c.V0 + 25, (byte)c.V1);
        // The halfwords at +2 and +8 of the source are copied to +10 and +18.
        c.V1 = (uint)m.ReadU16(c.S0 + 2);
        m.WriteU16(c.V0 + 10, (ushort)c.V1);
        c.V1 = (uint)m.ReadU16(c.S0 + 8);
        m.WriteU16(c.V0 + 18, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_funcD(
        CpuContext c,
        IMemory m
    )
    {
        c.V0 = 2;
        m.WriteU16(c.A0, (ushort)c.V0);
        m.WriteU16(c.A0 + 2, (ushort)c.V0);
    }

    /// <summary>
    /// Fills two halfwords starting at A0, one per 612-byte record, reading the record byte at +605
    /// from 2149515264+1760+68 onward. Codes 0..5 fetch an address from the table at
    /// 2148073472-1360; five listed addresses set 0, 1, 3, 2 or 4, while 2147937236 and codes 6 and
    /// up keep the current value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_funcE(
        CpuContext c,
        IMemory m
    )
    {
        c.A3 = 0;
        c.V0 = 2149515264;
        c.T1 = c.V0 + 1760;
        c.V0 = 2148073472;
        c.T0 = c.V0 - 1360;
        c.A2 = 68;
        while (true)
        {
            c.V0 = ((int)c.A3 < 2) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = c.A2 + c.T1;
                break;
            }
            c.V0 = c.A2 + c.T1;
            c.V1 = (uint)m.ReadU8(c.V0 + 605);
            c.A1 = (uint)(short)m.ReadU16(c.A0);
            c.V0 = (c.V1 < 6) ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.T0;
                c.V0 = m.ReadU32(c.V0);
                uint a = c.V0;
                {
                    if (a <= 2147937216)
                    {
                        if (a == 2147937200) goto L_0;
                        if (a == 2147937208) goto L_1;
                        if (a == 2147937216) goto L_2;
                    }
                    else
                    {
                        if (a == 2147937224) goto L_3;
                        if (a == 2147937232) goto L_4;
                        if (a == 2147937236) goto L_5;
                    }
                    // An address outside the six listed is called through the dispatcher, and this
                    // method returns at once, leaving the rest of the work to that target.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L_0:
                    c.A1 = 0;
                    goto L_5;
                    L_1:
                    c.A1 = 1;
                    goto L_5;
                    L_2:
                    c.A1 = 3;
                    goto L_5;
                    L_3:
                    c.A1 = 2;
                    goto L_5;
                    L_4:
                    c.A1 = 4;
                    L_5:;
                }
            }
            // After each store, A0 steps by 2, A2 by 612 and A3 by 1, so the loop ends after two
            // records.
            m.WriteU16(c.A0, (ushort)c.A1);
            c.A0 += 2;
            c.A2 += 612;
            c.A3 += 1;
            Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Entry for table address 2147937200. It stores 0 at A0, advances A0, A2 and A3 as funcE's
    /// loop does, then passes control to 2147937148. It needs A0, A2 and A3 to already hold funcE's
    /// loop state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006EBB0(
        CpuContext c,
        IMemory m
    )
    {
        c.A1 = 0;
        m.WriteU16(c.A0, (ushort)c.A1);
        c.A0 += 2;
        c.A2 += 612;
        c.A3 += 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147937148);
    }

    /// <summary>
    /// Does the same as entry_8006EBB0 but stores 1, for table address 2147937208.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006EBB8(
        CpuContext c,
        IMemory m
    )
    {
        c.A1 = 1;
        m.WriteU16(c.A0, (ushort)c.A1);
        c.A0 += 2;
        c.A2 += 612;
        c.A3 += 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147937148);
    }
}
