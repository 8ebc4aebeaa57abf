/*
 * These routines work on a CpuContext register set and an IMemory. Arguments arrive in A0–A3 and
 * stack slots, results come back in V0, and other routines are reached by address through
 * Dispatcher.Call. Several of them share the words at 0x80092E74, 0x80092E78 and 0x80092E7C. The
 * first is stored into a three-word record, swapped, and grown by sizes rounded up to 32 bytes.
 * The other two are set together and later moved in opposite directions by the same returned
 * amount. Other routines move a tagged block's pointers to its current address, compute bounded
 * 16-bit values for paired 12-byte entries, and scale two inputs by a global byte before passing
 * them on.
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
    /// Scales A1 and A2 by the byte at 0x801C9994 divided by 255, then either calls 0x80078760 on
    /// A0 when both results are zero or runs calls on the object at A0. Those calls use the clamped
    /// values, a level derived from a data block and the fifth argument, and A3. The fifth argument
    /// is read from the caller's stack at SP+0x40, past this 0x30 frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func35(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000;
        // The base minus 0x666C addresses 0x801C9994, and the factor read there is an unsigned
        // byte, 0 to 255.
        c.V1 = m.ReadU8(c.V0 - 0x666C);
        var t0 = (long)((int)c.V1) * (long)((int)c.A1);
        c.LO = (uint)t0; c.HI = (uint)(t0 >> 32);
        c.A1 = c.LO;
        var t1 = (long)((int)c.V1) * (long)((int)c.A2);
        c.LO = (uint)t1; c.HI = (uint)(t1 >> 32);
        c.V1 = c.LO;
        // Multiplying by 0x80808081, adding the product back and shifting right by 7 divides by
        // 255. For example, factor 255 with A1 = 255 gives 65025, which becomes 255.
        c.V0 = 0x80800000;
        c.V0 = c.V0 | 0x00008081;
        var t2 = (long)((int)c.A1) * (long)((int)c.V0);
        c.LO = (uint)t2; c.HI = (uint)(t2 >> 32);
        c.T1 = c.HI;
        var t3 = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)t3; c.HI = (uint)(t3 >> 32);
        c.SP = c.SP - 0x30;
        m.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x28, c.S2);
        c.S2 = c.A3;
        m.WriteU32(c.SP + 0x2C, c.RA);
        c.V0 = c.T1 + c.A1;
        c.V0 = (uint)(((int)c.V0) >> 7);
        // Subtracting the shifted sign bit adds one for negative products, so the quotient rounds
        // toward zero instead of down.
        c.A1 = (uint)(((int)c.A1) >> 31);
        c.A0 = c.V0 - c.A1;
        c.A2 = c.HI;
        c.V0 = c.A2 + c.V1;
        c.V0 = (uint)(((int)c.V0) >> 7);
        c.V1 = (uint)(((int)c.V1) >> 31);
        c.A1 = c.V0 - c.V1;
        // The OR is zero only when both scaled values are zero, and only then does control take
        // the single-call path.
        c.V0 = c.A0 | c.A1;
        m.WriteU32(c.SP + 0x24, c.S1);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
            c.RA = 0x80078638;
            Dispatcher.Call(c, m, 0x80078760);
        }
        else
        {
            c.V1 = c.A0;
            // The compare is signed, so only values of 0x4000 and above are cut to 0x3FFF;
            // negative values are stored unchanged as halfwords.
            c.V0 = ((int)c.V1 < 0x4000) ? 1u : 0u;
            if (c.V0 == 0) { c.V1 = 0x3FFF; }
            m.WriteU16(c.SP + 0x10, (ushort)c.V1);
            c.V1 = c.A1;
            c.V0 = ((int)c.V1 < 0x4000) ? 1u : 0u;
            if (c.V0 == 0) { c.V1 = 0x3FFF; }
            m.WriteU16(c.SP + 0x12, (ushort)c.V1);
            // The object's first word points to a data block; its byte at 0xC becomes the high
            // byte of the first argument and its halfword at 4 the second.
            c.V0 = m.ReadU32(c.S0 + 0);
            c.A0 = m.ReadU8(c.V0 + 0xc);
            c.A1 = m.ReadU16(c.V0 + 4);
            c.A0 = c.A0 << 8;
            c.RA = 0x80078688;
            Dispatcher.Call(c, m, 0x8007A52C);
            // The low 16 bits of the result are multiplied by the fifth argument and shifted right
            // by 12, so an argument of 0x1000 leaves them unchanged: 0x800 × 0x1000 >> 12 = 0x800.
            c.V1 = m.ReadU32(c.SP + 0x40);
            c.V0 = c.V0 & 0xffff;
            var t4 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)t4; c.HI = (uint)(t4 >> 32);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 4);
            c.T0 = c.LO;
            c.S1 = (uint)(((int)c.T0) >> 12);
            // The signed byte at object+4 picks the path: nonnegative drives three calls directly,
            // negative builds a 16-byte record on the stack for one call.
            if ((int)c.V0 >= 0)
            {
                c.A0 = c.S0 + 4;
                // A negative A3 skips the 0x8007A614 call entirely.
                if ((int)c.S2 >= 0)
                {
                    c.A1 = c.S2 & 0xff;
                    c.RA = 0x800786B4;
                    Dispatcher.Call(c, m, 0x8007A614);
                }
                // Keeping object+4 in S0 lets the following two calls receive the same pointer.
                c.S0 = c.S0 + 4;
                c.A0 = c.S0;
                c.A1 = c.S1 & 0xffff;
                c.RA = 0x800786C4;
                Dispatcher.Call(c, m, 0x8007A668);
                c.A0 = c.S0;
                c.A1 = c.SP + 0x10;
                c.RA = 0x800786D0;
                Dispatcher.Call(c, m, 0x8007A6C8);
            }
            else
            {
                // The record at SP+0x10 holds two clamped halfwords, the level at 0x14, and data
                // halfwords from offsets 0 and 6 at 0x16 and 0x1C. It also holds the data word at
                // offset 0x10 at 0x18, plus bytes at 0x1E and 0x1F.
                m.WriteU16(c.SP + 0x14, (ushort)c.S1);
                c.V0 = m.ReadU32(c.S0 + 0);
                c.V0 = m.ReadU16(c.V0 + 6);
                m.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S0 + 0);
                c.V0 = m.ReadU32(c.V0 + 0x10);
                m.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = m.ReadU32(c.S0 + 0);
                c.V0 = m.ReadU16(c.V0);
                m.WriteU16(c.SP + 0x16, (ushort)c.V0);
                // A nonnegative A3 supplies byte 0x1E; otherwise the data block's byte at offset 8
                // does.
                if ((int)c.S2 >= 0)
                {
                    m.WriteU8(c.SP + 0x1E, (byte)c.S2);
                }
                else
                {
                    c.V0 = m.ReadU32(c.S0 + 0);
                    c.V0 = m.ReadU8(c.V0 + 8);
                    m.WriteU8(c.SP + 0x1E, (byte)c.V0);
                }
                c.V0 = m.ReadU32(c.S0 + 0);
                c.A0 = c.S0 + 4;
                c.V0 = m.ReadU8(c.V0 + 0xA);
                c.A1 = c.SP + 0x10;
                m.WriteU8(c.SP + 0x1F, (byte)c.V0);
                c.RA = 0x80078748;
                Dispatcher.Call(c, m, 0x8007A59C);
            }
        }
        c.RA = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
    }

    /// <summary>
    /// Calls 0x8007A728 and then 0x8007A778, both on A0+4; S0 carries that pointer across the first
    /// call so the second gets the same one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func35_0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0 + 4;
        m.WriteU32(c.SP + 0x14, c.RA);
        c.A0 = c.S0;
        c.RA = 0x80078778;
        Dispatcher.Call(c, m, 0x8007A728);
        c.A0 = c.S0;
        c.RA = 0x80078780;
        Dispatcher.Call(c, m, 0x8007A778);
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Fills a three-word record at A0 with A1, A2 and the current word at 0x80092E74, which is
    /// also left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b20(CpuContext c, IMemory m)
    {
        c.V0 = 0x80090000;
        c.V0 = m.ReadU32(c.V0 + 0x2E74);
        m.WriteU32(c.A0, c.A1);
        m.WriteU32(c.A0 + 4, c.A2);
        m.WriteU32(c.A0 + 8, c.V0);
    }

    /// <summary>
    /// Passes the word at A0+8 as the first argument to 0x80078950, leaving A1–A3 as the caller set
    /// them and returning that call's V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_taskF(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = m.ReadU32(c.A0 + 8);
        c.RA = 0x800787BC;
        Dispatcher.Call(c, m, 0x80078950);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Calls 0x8006830C when A3 is nonzero, else 0x80068310, passing the caller's A1, the record's
    /// words at 0 and 8, and the caller's A2. It then advances 0x80092E74.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b21(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.V1 = c.A2;
        m.WriteU32(c.SP + 0x14, c.RA);
        if (c.A3 != 0)
        {
            c.V0 = 0x80070000;
            c.V0 = c.V0 - 0x7CF4;
        }
        else
        {
            c.V0 = 0x80070000;
            c.V0 = c.V0 - 0x7CF0;
        }
        c.A1 = m.ReadU32(c.S0 + 0);
        c.A2 = m.ReadU32(c.S0 + 8);
        c.A3 = c.V1;
        c.RA = 0x8007880C;
        Dispatcher.Call(c, m, c.V0);
        // Adds the word at offset 0x10 of the block named by the record's first word, rounded up
        // to a multiple of 32, to 0x80092E74. For example, 0x45 + 0x1F = 0x64, masked to 0x60. V0
        // still holds the called routine's result.
        c.A2 = 0x80090000;
        c.A1 = 0xFFFFFFE0;
        c.V1 = m.ReadU32(c.S0 + 0);
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.A0 = m.ReadU32(c.V1 + 0x10);
        c.V1 = m.ReadU32(c.A2 + 0x2E74);
        c.A0 = c.A0 + 0x1F;
        c.A0 = c.A0 & c.A1;
        c.V1 = c.V1 + c.A0;
        m.WriteU32(c.A2 + 0x2E74, c.V1);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Calls 0x80078790 with the caller's A0 and A3 and the words at 0x80092E78 and 0x80092E7C as
    /// A1 and A2. It then calls 0x800787CC with the caller's A0–A3, parked in saved registers. Both
    /// words are read before the calls, so the stores at the end replace anything the callees wrote
    /// there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x38;
        m.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = 0x80090000;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = m.ReadU32(c.S3 + 0x2E78);
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x24, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = c.A3;
        m.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = 0x80090000;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = m.ReadU32(c.S4 + 0x2E7C);
        m.WriteU32(c.SP + 0x30, c.RA);
        c.A1 = c.S0;
        c.A2 = c.S1;
        c.RA = 0x80078894;
        Dispatcher.Call(c, m, 0x80078790);
        c.A0 = c.S2;
        c.A1 = c.S5;
        c.A2 = c.S6;
        c.A3 = c.S7;
        c.RA = 0x800788A8;
        Dispatcher.Call(c, m, 0x800787CC);
        c.RA = m.ReadU32(c.SP + 0x30);
        c.S7 = m.ReadU32(c.SP + 0x2C);
        c.S6 = m.ReadU32(c.SP + 0x28);
        c.S5 = m.ReadU32(c.SP + 0x24);
        // The second call's V0 is taken from 0x80092E7C and added to 0x80092E78.
        c.S1 = c.S1 - c.V0;
        m.WriteU32(c.S4 + 0x2E7C, c.S1);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S0 = c.S0 + c.V0;
        m.WriteU32(c.S3 + 0x2E78, c.S0);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Returns the address of 20-byte entry A1 in the table whose base sits at offset 0x1C of the
    /// block A0's first word points to. For example, A1 = 3 gives (3·4+3)·4 = 60 bytes past the
    /// base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func30(CpuContext c, IMemory m)
    {
        c.V0 = c.A1 << 2;
        c.V1 = m.ReadU32(c.A0 + 0);
        c.V0 = c.V0 + c.A1;
        c.V1 = m.ReadU32(c.V1 + 0x1C);
        c.V0 = c.V0 << 2;
        c.V0 = c.V1 + c.V0;
    }

    /// <summary>
    /// Calls 0x800788E4 with the caller's A0–A3, then 0x800784A0 with that result, the caller's A2
    /// and A3, and a fifth argument read at SP+0x30, past this 0x20 frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_race_func3(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = m.ReadU32(c.SP + 0x30);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x1C, c.RA);
        c.S2 = c.A3;
        c.RA = 0x80078924;
        Dispatcher.Call(c, m, 0x800788E4);
        c.A0 = c.V0;
        c.A1 = c.S0;
        c.A2 = c.S2;
        c.A3 = c.S1;
        c.RA = 0x80078938;
        Dispatcher.Call(c, m, 0x800784A0);
        c.RA = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// Swaps 0x80092E74, returning its previous value in V0 and storing A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_taskF0(CpuContext c, IMemory m)
    {
        c.V1 = 0x80090000;
        c.V0 = m.ReadU32(c.V1 + 0x2E74);
        m.WriteU32(c.V1 + 0x2E74, c.A0);
    }

    /// <summary>
    /// Sets the pair read and moved by gt2_main_race_func3C: 0x80092E78 from A0 and 0x80092E7C from
    /// A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func36(CpuContext c, IMemory m)
    {
        c.V0 = 0x80090000;
        m.WriteU32(c.V0 + 0x2E78, c.A0);
        c.V0 = 0x80090000;
        m.WriteU32(c.V0 + 0x2E7C, c.A1);
    }

    /// <summary>
    /// Moves a tagged block's pointers to its current address A0, returning A0 in V0, or 0 when the
    /// first word is not the fixed tag. A nonzero A1 then becomes the word at 0xC, and the change
    /// divided by 8 is added to the first halfword of each 20-byte entry at 0x1C, with the count
    /// taken from 0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b210200(CpuContext c, IMemory m)
    {
        c.V1 = 0x54530000;
        c.V0 = m.ReadU32(c.A0);
        c.V1 = c.V1 | 0x4E49;
        c.A2 = 0;
        if (c.V0 != c.V1)
        {
            c.V0 = 0;
            return;
        }

        // The delta is A0 minus the address stored at offset 4. For example, stored 0x80100000 and
        // A0 0x80120000 give 0x20000. Writing A0 back makes a repeat call add zero.
        c.V0 = m.ReadU32(c.A0 + 4);
        c.V1 = m.ReadU32(c.A0 + 0x1C);
        m.WriteU32(c.A0 + 4, c.A0);
        c.A3 = c.A0 - c.V0;
        c.V0 = m.ReadU32(c.A0 + 0x14);
        c.V1 = c.V1 + c.A3;
        m.WriteU32(c.A0 + 0x1C, c.V1);
        c.V0 = c.V0 + c.A3;
        m.WriteU32(c.A0 + 0x14, c.V0);
        c.V0 = m.ReadU32(c.A0 + 0x24);
        c.V1 = m.ReadU32(c.A0 + 0x20);
        c.V0 = c.V0 + c.A3;
        m.WriteU32(c.A0 + 0x24, c.V0);
        // The table pointer at 0x24 is moved first so the loop walks the table where it now sits;
        // a zero count at 0x20 skips the loop, and the count is reread on every pass.
        if (c.V1 != 0)
        {
            while (true)
            {
                c.V0 = m.ReadU32(c.A0 + 0x24);
                c.V1 = c.A2 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                c.V0 = c.V0 + c.A3;
                m.WriteU32(c.V1, c.V0);
                c.V0 = m.ReadU32(c.A0 + 0x20);
                c.A2 = c.A2 + 1;
                c.V0 = (c.A2 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) { break; }
                // Polling between iterations lets pending interrupts run during a long table.
                Irq.Poll(c, m);
            }
        }

        c.A2 = 0;
        // A zero A1 leaves offset 0xC and the halfwords unchanged.
        if (c.A1 != 0)
        {
            c.V1 = m.ReadU32(c.A0 + 0xC);
            c.V0 = m.ReadU32(c.A0 + 0x18);
            m.WriteU32(c.A0 + 0xC, c.A1);
            c.A1 = c.A1 - c.V1;
            if (c.V0 != 0)
            {
                // The shift is logical, so a lower A1 still subtracts correctly in 16 bits when
                // the gap is a multiple of 8. For example, old 0x1000 and new 0x1400 add 0x80.
                c.A1 = c.A1 >> 3;
                c.A3 = c.A2;
                while (true)
                {
                    c.V0 = m.ReadU32(c.A0 + 0x1C);
                    c.V0 = c.A3 + c.V0;
                    c.V1 = m.ReadU16(c.V0);
                    c.A2 = c.A2 + 1;
                    c.V1 = c.V1 + c.A1;
                    m.WriteU16(c.V0, (ushort)c.V1);
                    c.V0 = m.ReadU32(c.A0 + 0x18);
                    c.V0 = (c.A2 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0) { break; }
                    c.A3 = c.A3 + 0x14;
                    Irq.Poll(c, m);
                }
                c.A3 = c.A3 + 0x14;
            }
        }
        c.V0 = c.A0;
    }

    /// <summary>
    /// Computes a halfword for 12-byte entry A1 at entry+0x18. The signed byte at entry+0x11 picks
    /// a 16-byte record in the array at A0's first word. That record's word at 8 times A2, divided
    /// by its halfword at 0, times the halfword at A0+0xA, shifted right 12 gives the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func36_0(CpuContext c, IMemory m)
    {
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.T0 = c.A0 + c.V0;
        c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 0x11);
        c.V1 = m.ReadU32(c.A0 + 0);
        c.V0 = c.V0 << 4;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 8);
        var t0 = (long)((int)c.V0) * (long)((int)c.A2);
        c.LO = (uint)t0; c.HI = (uint)(t0 >> 32);
        c.T2 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        // The division is unsigned on the sign-extended halfword; with a zero divisor LO keeps the
        // product, which then carries on undivided.
        if (c.V0 != 0) { c.LO = c.T2 / c.V0; c.HI = c.T2 % c.V0; }
        c.V1 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0xA);
        var t1 = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)t1; c.HI = (uint)(t1 >> 32);
        c.V0 = c.LO;
        c.V1 = c.V0 >> 12;
        // A zero result is raised to 1 before the optional bound below.
        if (c.V1 == 0) { c.V1 = 1; }
        c.V0 = c.A1 << 1;
        // With A3 nonzero the value is held between half and double the current halfword at
        // entry+0x18, compared unsigned. For example, a current 100 turns 300 into 200 and 30 into
        // 50.
        if (c.A3 != 0)
        {
            c.A3 = m.ReadU16(c.T0 + 0x18);
            c.A2 = c.A3 << 1;
            c.V0 = (c.A2 < c.V1) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V1 = c.A2;
            }
            else
            {
                c.A2 = c.A3 >> 1;
                c.V0 = (c.V1 < c.A2) ? 1u : 0u;
                if (c.V0 != 0) { c.V1 = c.A2; }
            }
            // V0 was reused by the compares, so the 2·A1 start of the entry offset is rebuilt.
            c.V0 = c.A1 << 1;
        }
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.A0 + c.V0;
        m.WriteU16(c.V0 + 0x18, (ushort)c.V1);
    }

    /// <summary>
    /// Computes two halfwords for 12-byte entry A1 at entry+0x14 and +0x16. The partner entry is
    /// (A1+1)&amp;1, so entries 0 and 1 pair up. A blend factor starting at 0x4000 indexes the
    /// table at 0x80093150, and the result is scaled by the record's halfword at 6 and by A0's
    /// halfwords at 0xC and 0xE.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func36_1(CpuContext c, IMemory m)
    {
        c.T2 = c.A0;
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.T2 + c.V0;
        c.T0 = 0x4000;
        c.V1 = c.A1 + 1;
        c.V1 = c.V1 & 1;
        c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x11);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.T2 + c.V0;
        c.V1 = m.ReadU32(c.T2);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x11);
        c.A0 = c.A0 << 4;
        c.T1 = c.V1 + c.A0;
        if ((int)c.V0 >= 0)
        {
            c.V0 = c.V0 << 4;
            c.A0 = (uint)(short)m.ReadU16(c.T1 + 2);
            c.V1 = c.V1 + c.V0;
            // Below the entry record's halfword 2, the factor is (A2 − partner's halfword 4) << 14
            // divided by the span down to it. For example, A2 = 50 with bounds 0 and 100 gives
            // 0x2000.
            c.V0 = ((int)c.A2 < (int)c.A0) ? 1u : 0u;
            bool interpolate = true;
            if (c.V0 != 0)
            {
                c.V1 = (uint)(short)m.ReadU16(c.V1 + 4);
                c.V0 = c.A2 - c.V1;
                c.V0 = c.V0 << 14;
                c.V1 = c.A0 - c.V1;
            }
            else
            {
                // Above the entry's halfword 4, the mirror ratio uses the partner's halfword 2.
                // Within both bounds, or with a negative partner index, the factor stays 0x4000.
                c.A0 = (uint)(short)m.ReadU16(c.T1 + 4);
                c.V0 = ((int)c.A0 < (int)c.A2) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    interpolate = false;
                }
                else
                {
                    c.V1 = (uint)(short)m.ReadU16(c.V1 + 2);
                    c.V0 = c.V1 - c.A2;
                    c.V0 = c.V0 << 14;
                    c.V1 = c.V1 - c.A0;
                }
            }
            if (interpolate)
            {
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                }
                c.T0 = c.LO;
            }
        }

        c.V1 = 0x80090000;
        c.V1 = c.V1 + 0x3150;
        // Masking (T0 >> 3) with 0x1FFE gives an even byte offset, halfword index T0 >> 4 modulo
        // 4096; the factor 0x4000 reads byte offset 0x800.
        c.V0 = c.T0 >> 3;
        c.V0 = c.V0 & 0x1FFE;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.V0);
        // Multiplying by 0x3FFF (value·2^14 − value) and shifting right 12 arithmetically gives
        // about four times the entry; for example, 0x1000 becomes 0x3FFF.
        c.V0 = c.V1 << 14;
        c.V0 = c.V0 - c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.T1 + 6);
        c.T0 = (uint)(((int)c.V0) >> 12);
        var t0 = (long)((int)c.T0) * (long)((int)c.V1);
        c.LO = (uint)t0; c.HI = (uint)(t0 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.T2 + 0xC);
        c.T0 = c.V1 >> 14;
        var t1 = (long)((int)c.V0) * (long)((int)c.T0);
        c.LO = (uint)t1; c.HI = (uint)(t1 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.T2 + 0xE);
        var t2 = (long)((int)c.V0) * (long)((int)c.T0);
        c.LO = (uint)t2; c.HI = (uint)(t2 >> 32);
        c.T0 = c.V1 >> 14;
        c.V0 = c.LO;
        c.T1 = c.V0 >> 14;
        // With A3 nonzero, each new value is kept within 0x1000 of the halfword already at
        // entry+0x14 or +0x16, compared signed. For example, a current 0x2000 turns 0x3800 into
        // 0x3000.
        if (c.A3 != 0)
        {
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.T2 + c.V0;
            c.A2 = (uint)(short)m.ReadU16(c.V0 + 0x14);
            c.A3 = (uint)(short)m.ReadU16(c.V0 + 0x16);
            c.A0 = c.A2 + 0x1000;
            c.V1 = ((int)c.A0 < (int)c.T0) ? 1u : 0u;
            if (c.V1 == 0)
            {
                c.V1 = c.A2 - 0x1000;
                c.V0 = ((int)c.T0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0) { c.T0 = c.V1; }
            }
            else
            {
                c.V1 = c.A2 - 0x1000;
                c.T0 = c.A0;
            }
            c.V1 = c.A3 + 0x1000;
            c.V0 = ((int)c.V1 < (int)c.T1) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.T1 = c.V1;
            }
            else
            {
                c.V1 = c.A3 - 0x1000;
                c.V0 = ((int)c.T1 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0) { c.T1 = c.V1; }
            }
        }
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.T2 + c.V0;
        m.WriteU16(c.V0 + 0x14, (ushort)c.T0);
        m.WriteU16(c.V0 + 0x16, (ushort)c.T1);
    }
}
}
