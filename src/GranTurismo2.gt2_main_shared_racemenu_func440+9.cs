/*
 * Fills records handed back by dispatched routines with rectangles, three-point shapes and packed
 * values, and keeps signed halfword counters that step toward a stored limit. Every routine takes
 * its arguments from CpuContext registers and reads or writes guest memory through IMemory;
 * routines with a frame save callee-saved registers on the guest stack and restore them before
 * returning. Counters sit in records and are moved one step per call, with -1 as a resting value
 * and values below -1 counting up toward it. Other routines turn the same counter into a 0..128
 * fraction of its limit or into a width for a centred rectangle. So these routines must agree on
 * the counter and limit offsets within each record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes A0 as a handle passed to every call, A1 as a record of signed halfwords (centre x, y,
    /// width, height at +0..+6) followed by words at +8 and +0xC, and A2 as a level. It builds a
    /// 16-byte local at SP+16 (x, y, width, height, then two words), passes it to 0x8006b6e4 two or
    /// four times with different x, width and word order, then calls 0x8007da44.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func440(CpuContext c, IMemory m)
    {
        // 72-byte frame: S0–S7, FP and RA go to SP+32..+68 and are restored in reverse at the end,
        // while SP+16..+31 holds the local record.
        c.SP = c.SP - 72;

        m.WriteU32(c.SP + 52, c.S5);
        c.S5 = c.A0;

        m.WriteU32(c.SP + 32, c.S0);
        c.S0 = c.A1;

        c.A0 = c.A2;
        m.WriteU32(c.SP + 64, c.FP);
        m.WriteU32(c.SP + 68, c.RA);
        m.WriteU32(c.SP + 60, c.S7);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 48, c.S4);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        // Shifting left 16 and then arithmetic right 16 sign-extends the width into S6, and right
        // 17 halves it rounding toward negative infinity; centre 160 with width 101 gives a left
        // edge S4 = 160 - 50 = 110.
        c.V0 = (uint)(m.ReadU16(c.S0 + 0x4));
        c.V1 = (uint)(short)(m.ReadU16(c.S0 + 0x0));
        c.V0 = c.V0 << 16;
        c.S6 = (uint)(((int)c.V0) >> 16);
        c.V0 = (uint)(((int)c.V0) >> 17);
        c.S4 = c.V1 - c.V0;
        // Signed compare, so any level up to 16, negative ones included, keeps FP = 1 and is used
        // as is; a larger level clears FP and is clamped to 16, which makes S3 the whole width.
        c.V0 = (uint)(((int)c.A2) < 0x11 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.FP = 1;
        }
        else
        {
            c.FP = 1;
            c.FP = 0;
            c.A2 = 0x10;
        }

        // S3 = width * level / 16 truncated toward zero; a negative product gets +15 before the
        // arithmetic shift, so -20 becomes (-5) >> 4 = -1 and not -2. Width 100 at level 8 gives
        // 50.
        long t4 = (long)(int)c.S6 * (long)(int)c.A2;
        c.LO = (uint)t4;
        c.HI = (uint)(t4 >> 32);
        c.V0 = c.LO;
        if ((int)c.V0 >= 0)
        {
            c.S3 = (uint)(((int)c.V0) >> 4);
        }
        else
        {
            c.S3 = (uint)(((int)c.V0) >> 4);
            c.V0 = (uint)((int)c.V0 + 15);
            c.S3 = (uint)(((int)c.V0) >> 4);
        }

        // Local record layout: x at SP+16, y at +18, width at +20, height at +22.
        m.WriteU16(c.SP + 16, (ushort)(c.S4));
        m.WriteU16(c.SP + 20, (ushort)(c.S3));
        c.V0 = (uint)(m.ReadU16(c.S0 + 0x2));
        c.S7 = 0x200;
        m.WriteU16(c.SP + 18, (ushort)(c.V0));
        c.V0 = 0x40;
        c.V1 = (uint)(m.ReadU16(c.S0 + 0x6));
        // Works from the entry level held in A0, not the clamped copy: 0x40 minus it, floored at 0
        // (which also clears S7 from 0x200) and capped at 0x30 below. Entry 8 gives 56, capped to
        // 48, with S7 still 0x200; entry 80 gives -16, floored to 0, and S7 becomes 0.
        c.A2 = c.V0 - c.A0;
        if ((int)c.A2 >= 0)
        {
            m.WriteU16(c.SP + 22, (ushort)(c.V1));
        }
        else
        {
            m.WriteU16(c.SP + 22, (ushort)(c.V1));
            c.A2 = 0;
            c.S7 = c.A2;
        }

        c.V0 = (uint)(((int)c.A2) < 0x31 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0 + 0x8;
        }
        else
        {
            c.A0 = c.S0 + 0x8;
            c.A2 = 0x30;
        }

        // 0x8006b548 gets the addresses of the words at +8 and +0xC, the clamped value in A2 and
        // 0x30 in A3; its V0 is kept in S1 and stored next to the word read from +8.
        c.A1 = c.S0 + 0xC;
        c.A3 = 0x30;
        c.RA = 0x8006b8dc;
        Dispatcher.Call(c, m, 0x8006b548);

        // First piece: left edge S4 and width S3, with the +8 word at SP+24 and the call result at
        // SP+28.
        c.A0 = c.S5;
        c.A1 = c.SP + 16;
        c.S2 = m.ReadU32(c.S0 + 0x8);
        c.S1 = c.V0;
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S2);
        c.RA = 0x8006b8f8;
        Dispatcher.Call(c, m, 0x8006b6e4);

        // Second piece keeps width S3 but moves x to S4 + (S6 - S3), flush with the right edge,
        // and swaps the two words; for width 100 and S3 25 this covers 75..100.
        c.A0 = c.S5;
        c.A1 = c.SP + 16;
        c.S0 = c.S6 - c.S3;
        c.V0 = c.S4 + c.S0;
        m.WriteU32(c.SP + 24, c.S1);
        m.WriteU32(c.SP + 28, c.S2);
        m.WriteU16(c.SP + 16, (ushort)(c.V0));
        c.RA = 0x8006b918;
        Dispatcher.Call(c, m, 0x8006b6e4);

        // Only with FP set (entry level 16 or less) do two more calls run, both with width S6 -
        // S3: first at x = S4 + S3 with the swapped word order, then at the left edge with the
        // original order.
        if (c.FP == 0)
        {
            c.A0 = c.S5;
        }
        else
        {
            c.A0 = c.S5;
            c.A1 = c.SP + 16;
            c.V0 = c.S4 + c.S3;
            m.WriteU16(c.SP + 20, (ushort)(c.S0));
            m.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.RA = 0x8006b934;
            Dispatcher.Call(c, m, 0x8006b6e4);

            c.A0 = c.S5;
            c.A1 = c.SP + 16;
            m.WriteU16(c.SP + 16, (ushort)(c.S4));
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            c.RA = 0x8006b94c;
            Dispatcher.Call(c, m, 0x8006b6e4);
        }

        // A1 becomes 0x220, or 0x20 when the level computed above was floored and S7 was cleared.
        c.A0 = c.S5;
        c.A1 = c.S7 | 0x20;
        c.RA = 0x8006b958;
        Dispatcher.Call(c, m, 0x8007da44);

        // Restores the saved registers in reverse before the frame is released.
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// A1 is passed on as A0, A2 and A3 form a base pair, and arguments five to seven are read from
    /// the caller's frame at SP+48, +52 and +56 once the 32-byte frame is open. The seventh becomes
    /// a packed value for 0x8007e0e0, and three halfword pairs are written around the base into the
    /// record it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func441(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        // Once SP has moved down 32, SP+56 is the caller's SP+24, the seventh argument slot.
        c.V0 = m.ReadU32(c.SP + 56);
        c.A0 = c.A1;

        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;

        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A3;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = m.ReadU32(c.SP + 48);
        // 40 minus the seventh argument, clamped to 0..10 by the two branches that follow.
        c.V1 = 0x28;
        c.A2 = c.V1 - c.V0;
        c.V0 = (uint)(((int)c.A2) < 0xB ? 1 : 0);
        if (c.V0 != 0)
        {
            m.WriteU32(c.SP + 28, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 28, c.RA);
            c.A2 = 0xA;
        }

        if ((int)c.A2 >= 0)
        {
            c.V1 = 0x66660000;
        }
        else
        {
            c.V1 = 0x66660000;
            c.A2 = 0;
        }

        // Multiplying by 0x66666667, taking HI >> 2 and subtracting the sign bit divides by 10
        // toward zero, so A2 = level * 255 / 10 in 0..255; a seventh argument of 35 gives 5, then
        // 1275 / 10 = 127.
        c.V1 = c.V1 | 0x6667;
        c.V0 = c.A2 << 8;
        c.V0 = c.V0 - c.A2;
        long t2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        c.V0 = (uint)(((int)c.V0) >> 31);
        c.T0 = c.HI;
        c.V1 = (uint)(((int)c.T0) >> 2);
        c.A2 = c.V1 - c.V0;
        // Packs the level into byte 0, half of it into byte 1 and sets bit 25; 127 gives
        // 0x02003F7F.
        c.A1 = (uint)(((int)c.A2) >> 1);
        c.A1 = c.A1 << 8;
        c.A1 = c.A2 | c.A1;
        c.V0 = 1 << 25;
        c.A1 = c.A1 | c.V0;
        c.RA = 0x8006ba08;
        Dispatcher.Call(c, m, 0x8007e0e0);

        // Pairs written as truncated halfwords: (+4,+6) = (A2, A3 + sixth), (+8,+A) = (A2 + fifth,
        // A3), (+C,+E) = (A2 - fifth, A3).
        m.WriteU16(c.V0 + 0x4, (ushort)(c.S0));
        c.V1 = m.ReadU32(c.SP + 52);
        m.WriteU16(c.V0 + 0xA, (ushort)(c.S1));
        m.WriteU16(c.V0 + 0xE, (ushort)(c.S1));
        c.V1 = c.S1 + c.V1;
        m.WriteU16(c.V0 + 0x6, (ushort)(c.V1));
        c.V1 = c.S0 + c.S2;
        m.WriteU16(c.V0 + 0x8, (ushort)(c.V1));
        c.V1 = c.S0 - c.S2;
        m.WriteU16(c.V0 + 0xC, (ushort)(c.V1));
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Computes the same packed value from the seventh argument as the routine above, but turns the
    /// shape: (+4,+6) = (A2 + fifth, A3), (+8,+A) = (A2, A3 + sixth), (+C,+E) = (A2, A3 - sixth).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func13(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        c.V0 = m.ReadU32(c.SP + 56);
        c.A0 = c.A1;

        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;

        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A3;
        m.WriteU32(c.SP + 24, c.S2);
        // The sixth argument is read here; the fifth is read after the call, from SP+48.
        c.S2 = m.ReadU32(c.SP + 52);
        c.V1 = 0x28;
        c.A2 = c.V1 - c.V0;
        c.V0 = (uint)(((int)c.A2) < 0xB ? 1 : 0);
        if (c.V0 != 0)
        {
            m.WriteU32(c.SP + 28, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 28, c.RA);
            c.A2 = 0xA;
        }

        if ((int)c.A2 >= 0)
        {
            c.V1 = 0x66660000;
        }
        else
        {
            c.V1 = 0x66660000;
            c.A2 = 0;
        }

        c.V1 = c.V1 | 0x6667;
        c.V0 = c.A2 << 8;
        c.V0 = c.V0 - c.A2;
        long t2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        c.V0 = (uint)(((int)c.V0) >> 31);
        c.T0 = c.HI;
        c.V1 = (uint)(((int)c.T0) >> 2);
        c.A2 = c.V1 - c.V0;
        c.A1 = (uint)(((int)c.A2) >> 1);
        c.A1 = c.A1 << 8;
        c.A1 = c.A2 | c.A1;
        c.V0 = 1 << 25;
        c.A1 = c.A1 | c.V0;
        c.RA = 0x8006bac8;
        Dispatcher.Call(c, m, 0x8007e0e0);

        c.V1 = m.ReadU32(c.SP + 48);
        m.WriteU16(c.V0 + 0x6, (ushort)(c.S1));
        m.WriteU16(c.V0 + 0x8, (ushort)(c.S0));
        m.WriteU16(c.V0 + 0xC, (ushort)(c.S0));
        c.V1 = c.S0 + c.V1;
        m.WriteU16(c.V0 + 0x4, (ushort)(c.V1));
        c.V1 = c.S1 + c.S2;
        m.WriteU16(c.V0 + 0xA, (ushort)(c.V1));
        c.V1 = c.S1 - c.S2;
        m.WriteU16(c.V0 + 0xE, (ushort)(c.V1));
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// A0 is a handle kept in S5, A1 a record of halfwords x, y, w, h with a word at +8 whose low
    /// 15 bits hold three 5-bit fields, and A2 a scale. It fills a record from 0x8007e0b0 with two
    /// packed words and four inset corners, then fills a record from 0x8007d024 with the unchanged
    /// rectangle, then calls 0x8007da44 with 0x200.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func9(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A1;

        m.WriteU32(c.SP + 40, c.RA);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // Each field times A2, shifted so the result is field * A2 / 16: bits 0–4 shift right 4,
        // bits 5–9 right 9, bits 10–14 right 14, all logical shifts. Field 31 at scale 8 gives 15.
        c.V0 = m.ReadU32(c.S4 + 0x8);
        c.V1 = c.V0 & 0x1F;
        long t2 = (long)(int)c.V1 * (long)(int)c.A2;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        c.S5 = c.A0;
        c.A0 = c.LO;
        c.V1 = c.V0 & 0x3E0;
        long t3 = (long)(int)c.V1 * (long)(int)c.A2;
        c.LO = (uint)t3;
        c.HI = (uint)(t3 >> 32);
        c.V1 = c.LO;
        c.V0 = c.V0 & 0x7C00;
        long t4 = (long)(int)c.V0 * (long)(int)c.A2;
        c.LO = (uint)t4;
        c.HI = (uint)(t4 >> 32);
        c.S3 = c.A0 >> 4;
        // The shift-and-add chain gives 244 * A2, and the arithmetic shift right 7 leaves S0;
        // scale 16 gives 3904 >> 7 = 30.
        c.V0 = c.A2 << 4;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.S0 = (uint)(((int)c.V0) >> 7);
        c.S1 = c.V1 >> 9;
        // Each of the four results is set to 255 when its signed value is 256 or more; negative
        // values are not changed.
        c.V0 = (uint)(((int)c.S0) < 0x100 ? 1 : 0);
        c.T0 = c.LO;
        if (c.V0 != 0)
        {
            c.S2 = c.T0 >> 14;
        }
        else
        {
            c.S2 = c.T0 >> 14;
            c.S0 = 0xFF;
        }

        c.V0 = (uint)(((int)c.S3) < 0x100 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)(((int)c.S1) < 0x100 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.S1) < 0x100 ? 1 : 0);
            c.S3 = 0xFF;
        }

        if (c.V0 != 0)
        {
            c.V0 = (uint)(((int)c.S2) < 0x100 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.S2) < 0x100 ? 1 : 0);
            c.S1 = 0xFF;
        }

        if (c.V0 == 0)
        {
            c.S2 = 0xFF;
        }

        c.A0 = c.S5;
        c.RA = 0x8006bbc4;
        Dispatcher.Call(c, m, 0x8007e0b0);
        // The first word repeats S0 in bytes 0–2 with 0x38 in the top byte, and the word at +8
        // holds the three scaled fields in bytes 0–2.
        c.V1 = c.S0 << 8;
        c.V1 = c.S0 | c.V1;
        c.A0 = c.S0 << 16;
        c.V1 = c.V1 | c.A0;
        c.A0 = 0x38000000;
        c.V1 = c.V1 | c.A0;
        m.WriteU32(c.V0, c.V1);
        c.V1 = c.S1 << 8;
        c.V1 = c.S3 | c.V1;
        c.A0 = c.S2 << 16;
        c.V1 = c.V1 | c.A0;
        m.WriteU32(c.V0 + 0x8, c.V1);
        m.WriteU32(c.V0 + 0x10, 0);
        m.WriteU32(c.V0 + 0x18, 0);
        // Corners are inset by one on every side: x+1 at +4 and +0x14, x+w-1 at +0xC and +0x1C,
        // y+1 at +6 and +0xE, y+h-1 at +0x16 and +0x1E; x 10 with w 100 gives 11 and 109.
        c.V1 = (uint)(m.ReadU16(c.S4));
        c.V1 = c.V1 + 1;
        m.WriteU16(c.V0 + 0x14, (ushort)(c.V1));
        m.WriteU16(c.V0 + 0x4, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4));
        c.A0 = (uint)(m.ReadU16(c.S4 + 0x4));
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 - 1;
        m.WriteU16(c.V0 + 0x1C, (ushort)(c.V1));
        m.WriteU16(c.V0 + 0xC, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4 + 0x2));
        c.A1 = 0;
        c.V1 = c.V1 + 1;
        m.WriteU16(c.V0 + 0xE, (ushort)(c.V1));
        m.WriteU16(c.V0 + 0x6, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4 + 0x2));
        c.A2 = (uint)(m.ReadU16(c.S4 + 0x6));
        c.A0 = c.S5;
        c.V1 = c.V1 + c.A2;
        c.V1 = c.V1 - 1;
        m.WriteU16(c.V0 + 0x1E, (ushort)(c.V1));
        m.WriteU16(c.V0 + 0x16, (ushort)(c.V1));
        c.RA = 0x8006bc60;
        // Called with A1 = 0; the x, y, w, h halfwords are copied into the returned record
        // unchanged.
        Dispatcher.Call(c, m, 0x8007d024);

        c.V1 = (uint)(m.ReadU16(c.S4));
        m.WriteU16(c.V0 + 0x0, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4 + 0x4));
        m.WriteU16(c.V0 + 0x4, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4 + 0x2));
        c.A0 = c.S5;
        m.WriteU16(c.V0 + 0x2, (ushort)(c.V1));
        c.V1 = (uint)(m.ReadU16(c.S4 + 0x6));
        c.A1 = 0x200;
        m.WriteU16(c.V0 + 0x6, (ushort)(c.V1));
        c.RA = 0x8006bc94;
        Dispatcher.Call(c, m, 0x8007da44);
        c.RA = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Steps the signed counter at +18 toward the limit at +16. Values of zero and above go up by
    /// one and are clamped back to the limit, so with limit 30 the value 30 becomes 31 and is
    /// written back as 30. Values of -2 and below go up by one, so -5 becomes -4, until -1. At -1
    /// nothing is written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func8(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)(m.ReadU16(c.A0 + 18));
        c.V1 = (uint)(m.ReadU16(c.A0 + 18));
        if ((int)c.V0 >= 0)
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 1;
                return;
            }

            c.V0 = c.V1 + 1;
            m.WriteU16(c.A0 + 18, (ushort)(c.V0));
            return;
        }

        c.V0 = c.V1 + 1;

        m.WriteU16(c.A0 + 18, (ushort)(c.V0));

        // The new value is compared sign-extended, so 32767 + 1 is stored as 0x8000, read as
        // -32768, and not clamped.
        c.V0 = c.V0 << 16;
        c.V1 = (uint)(short)(m.ReadU16(c.A0 + 16));
        c.V0 = (uint)(((int)c.V0) >> 16);
        c.V1 = (uint)(((int)c.V1) < ((int)c.V0) ? 1 : 0);
        // V0 is left holding the limit, read unsigned, whether or not it is written back.
        c.V0 = (uint)(m.ReadU16(c.A0 + 16));
        if (c.V1 != 0)
        {
            m.WriteU16(c.A0 + 18, (ushort)(c.V0));
            return;
        }
    }

    /// <summary>
    /// A0 is a record with words at +0 and +4, centre x at +8, y at +10, full width at +12, height
    /// at +14, limit at +16 and counter at +18, the same counter the routine above steps; A1 is a
    /// handle. Nothing is drawn while the counter is -1; otherwise a rectangle of width full * step
    /// / limit is centred on +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func9(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;

        m.WriteU32(c.SP + 24, c.S2);
        c.V0 = 0xFFFFFFFF;

        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.V1 = (uint)(short)(m.ReadU16(c.S1 + 18));
        c.A3 = (uint)(short)(m.ReadU16(c.S1 + 16));

        if ((int)c.V1 == (int)c.V0)
        {
            c.S2 = c.A1;
        }
        else
        {
            c.S2 = c.A1;
            // Counter of zero or above: the step is the counter and the remaining A2 = limit -
            // counter; full width 200, counter 15 and limit 30 give S0 = 100 and A2 = 15.
            c.A0 = (uint)(short)(m.ReadU16(c.S1 + 12));
            long t2 = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)t2;
            c.HI = (uint)(t2 >> 32);
            c.T1 = c.LO;

            // A zero limit skips the division, so LO keeps the value it held before; 0x80000000 /
            // -1 yields 0x80000000 with remainder 0.
            if (c.A3 != 0)
            {
                if (c.T1 == 0x80000000 && c.A3 == unchecked((uint)-1))
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.T1 / (int)c.A3);
                    c.HI = (uint)((int)c.T1 % (int)c.A3);
                }
            }

            c.S0 = c.LO;
            if ((int)c.V1 >= 0)
            {
                c.A2 = c.A3 - c.V1;
            }
            else
            {
                // Counter of -2 or below: the step is ~counter = -counter - 1 and the remaining
                // count is limit + 1 + counter, so -5 gives step 4 and remaining limit - 4.
                c.A2 = c.A3 - c.V1;
                c.V0 = ~(0 | c.V1);

                long t3 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)t3;
                c.HI = (uint)(t3 >> 32);
                c.T1 = c.LO;
                c.V0 = c.A3 + 1;
                c.A2 = c.V0 + c.V1;

                if (c.A3 != 0)
                {
                    if (c.T1 == 0x80000000 && c.A3 == unchecked((uint)-1))
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.T1 / (int)c.A3);
                        c.HI = (uint)((int)c.T1 % (int)c.A3);
                    }
                }

                c.S0 = c.LO;
            }

            // 0x8006B548 gets the addresses of the words at +0 and +4, the remaining count in A2
            // and the limit, still in A3.
            c.A0 = c.S1;
            c.A1 = c.S1 + 0x4;
            c.RA = 0x8006BD84;
            Dispatcher.Call(c, m, 0x8006B548);
            // That call's V0 becomes A1 for 0x8007D024, with the handle in A0.
            c.A0 = c.S2;
            c.A1 = c.V0;
            c.RA = 0x8006BD90;
            Dispatcher.Call(c, m, 0x8007D024);
            // x = centre - S0 / 2, an arithmetic halving, followed by width S0, with y and height
            // copied; width 100 at centre 160 gives x 110.
            c.V1 = (uint)(m.ReadU16(c.S1 + 8));
            c.A0 = (uint)((int)c.S0 >> 1);
            c.V1 = c.V1 - c.A0;
            m.WriteU16(c.V0, (ushort)(c.V1));
            c.V1 = (uint)(m.ReadU16(c.S1 + 10));
            m.WriteU16(c.V0 + 0x4, (ushort)(c.S0));
            m.WriteU16(c.V0 + 0x2, (ushort)(c.V1));
            c.V1 = (uint)(m.ReadU16(c.S1 + 14));
            m.WriteU16(c.V0 + 0x6, (ushort)(c.V1));
        }

        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Same stepping as the counter routine at +18, but with the counter at +2 and the limit at +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func1B(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)(m.ReadU16(c.A0 + 2));
        c.V1 = (uint)(m.ReadU16(c.A0 + 2));
        if ((int)c.V0 >= 0)
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 1;
                return;
            }

            c.V0 = c.V1 + 1;
            m.WriteU16(c.A0 + 2, (ushort)(c.V0));
            return;
        }

        c.V0 = c.V1 + 1;

        m.WriteU16(c.A0 + 2, (ushort)(c.V0));

        c.V0 = c.V0 << 16;
        c.V1 = (uint)(short)(m.ReadU16(c.A0 + 0x0));
        c.V0 = (uint)(((int)c.V0) >> 16);
        c.V1 = (uint)(((int)c.V1) < ((int)c.V0) ? 1 : 0);
        c.V0 = (uint)(m.ReadU16(c.A0 + 0x0));
        if (c.V1 != 0)
        {
            m.WriteU16(c.A0 + 2, (ushort)(c.V0));
            return;
        }
    }

    /// <summary>
    /// Turns the counter at +2 into a 0..128 fraction of the limit at +0: zero and above gives
    /// counter * 128 / limit, -2 and below gives ~counter * 128 / limit, and -1 gives 0. Counter 15
    /// with limit 30 gives 64; counter -5 gives 512 / 30 = 17.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func1C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(short)(m.ReadU16(c.A0 + 0x2));
        if ((int)c.A1 < 0)
        {
            c.V1 = 0;
        }
        else
        {
            c.V1 = 0;
            c.V1 = (uint)(short)(m.ReadU16(c.A0 + 0x0));
            c.V0 = c.A1 << 7;
            if (c.V1 != 0)
            {
                if (c.V0 == unchecked((uint)-2147483648) && c.V1 == unchecked((uint)-1))
                {
                    c.LO = unchecked((uint)-2147483648);
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }

            c.V1 = c.LO;
        }

        // For a counter of zero or above this compare fails and V0 is only scratch, so V1 from the
        // first branch stands.
        c.V0 = (uint)(((int)c.A1) < -1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = ~(0 | c.A1);
        }
        else
        {
            c.V0 = ~(0 | c.A1);
            c.V1 = (uint)(short)(m.ReadU16(c.A0 + 0x0));
            c.V0 = c.V0 << 7;
            if (c.V1 != 0)
            {
                if (c.V0 == unchecked((uint)-2147483648) && c.V1 == unchecked((uint)-1))
                {
                    c.LO = unchecked((uint)-2147483648);
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }

            c.V1 = c.LO;
        }

        // The fraction is returned in V0.
        c.V0 = c.V1;
    }


    /// <summary>
    /// Same stepping as the counter routine at +18, but with the counter at +0x18 and the limit at
    /// +4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_funcA(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)(m.ReadU16(c.A0 + 0x18));
        c.V1 = (uint)(m.ReadU16(c.A0 + 0x18));
        if ((int)c.V0 >= 0)
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.V0) < -1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 1;
                return;
            }

            c.V0 = c.V1 + 1;
            m.WriteU16(c.A0 + 0x18, (ushort)(c.V0));
            return;
        }

        c.V0 = c.V1 + 1;

        m.WriteU16(c.A0 + 0x18, (ushort)(c.V0));

        c.V0 = c.V0 << 16;
        c.V1 = (uint)(short)(m.ReadU16(c.A0 + 0x4));
        c.V0 = (uint)(((int)c.V0) >> 16);
        c.V1 = (uint)(((int)c.V1) < ((int)c.V0) ? 1 : 0);
        c.V0 = (uint)(m.ReadU16(c.A0 + 0x4));
        if (c.V1 != 0)
        {
            m.WriteU16(c.A0 + 0x18, (ushort)(c.V0));
            return;
        }
    }

    /// <summary>
    /// Same 0..128 fraction as the routine for the counter at +2, here for the counter at +0x18 and
    /// the limit at +4; a counter of -1 leaves A1 at 0, so the result is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func40(CpuContext c, IMemory m)
    {
        c.V1 = unchecked((uint)(short)(m.ReadU16(c.A0 + 0x18)));
        if ((int)c.V1 >= 0)
        {
            c.A1 = 0;
            c.A1 = c.V1;
        }
        else
        {
            c.A1 = 0;
            c.V0 = (uint)(((int)c.V1) < -1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A1 = ~(0 | c.V1);
            }
        }

        c.V1 = unchecked((uint)(short)(m.ReadU16(c.A0 + 0x4)));
        // Scaled by 128 before the divide; counter 10 with limit 40 gives 1280 / 40 = 32.
        c.V0 = c.A1 << 7;
        if (c.V1 != 0)
        {
            if (c.V0 == unchecked((uint)-2147483648) && c.V1 == unchecked((uint)-1))
            {
                c.LO = unchecked((uint)-2147483648);
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }

        c.V0 = c.LO;
    }
}
