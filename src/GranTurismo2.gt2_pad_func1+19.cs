/*
 * Keeps per-record input state: it compares each new 32-bit word with the previous one, counts how
 * long each bit is held, and scales 16-bit readings into bytes between 0 and 255, using records
 * passed in A0 and global tables near 0x800A6F18 and 0x801F0C70. Methods read their arguments from
 * A0 to A3 and leave results in V0. Methods that make calls first save the S registers and RA they
 * change in a frame below SP. Calls to other routines go through Dispatcher.Call after RA is set
 * to the return address, and loops call Irq.Poll between iterations. The post_setjmp and resume
 * methods repeat the closing steps of gt2_setjmp_sharedovr_func1 and gt2_main_arcade_func61 from a
 * later point and rely on the stack frame those methods built.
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
    /// Takes a record in A0, a value in A1, a pointer to a 16-bit reading in A2 and a flag in A3.
    /// After two calls it increments a per-index counter, sets bit 0 of the halfword at offset 72,
    /// and stores the reading at offset 74, clamped and scaled to 0..255.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pad_func1(CpuContext c, IMemory m)
    {
        c.SP -= 40u;
        m.WriteU32 (c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32 (c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32 (c.SP + 32u, c.S4);
        c.S4 = c.A2;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A3;
        c.A0 = c.S2;
        c.A1 = 0x800A0000u;
        c.A1 += 0x6F3Cu;
        m.WriteU32 (c.SP + 20u, c.S1);
        c.S1 = c.S3 + 12u;
        m.WriteU32 (c.SP + 36u, c.RA);
        c.A2 = 16u;
        c.RA = 0x80083620u;
        // The first call gets the A1 value, 0x800A6F3C and 16. Its V0 becomes the second argument
        // to 0x800838B4, whose first argument is the record plus 12.
        Dispatcher.Call (c, m, 0x80083A4Cu);
        c.A0 = c.S1;
        c.A1 = c.V0;
        c.RA = 0x8008362Cu;
        Dispatcher.Call (c, m, 0x800838B4u);
        // The signed halfword at offset 0 is an index into two tables of 4-byte entries, one at
        // 0x800A6F20 and one at 0x800A6F18.
        c.A0 = (uint)(short)m.ReadU16 (c.S3 + 0u);
        c.V1 = 0x800A0000u;
        // When A3 is zero or A1 is nonzero, the counter for this index is cleared before the
        // increment, so it reads 1 afterwards; otherwise it keeps counting up.
        if (c.S0 == 0 || c.S2 != 0)
        {
            c.V1 += 0x6F20u;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.V1;
            m.WriteU32 (c.V0 + 0u, 0u);
            c.V1 = 0x800A0000u;
        }
        c.V1 += 0x6F20u;
        c.A0 = c.A0 << 2;
        c.V1 = c.A0 + c.V1;
        c.V0 = m.ReadU32 (c.V1 + 0u);
        c.V0 = c.V0 + 1u;
        m.WriteU32 (c.V1 + 0u, c.V0);
        c.V0 = m.ReadU16 (c.S3 + 72u);
        c.V0 = c.V0 | 1u;
        m.WriteU16 (c.S3 + 72u, (ushort)c.V0);
        c.V0 = 0x800A0000u;
        c.V0 += 0x6F18u;
        // A0 still holds index*4 here, so this selects the entry whose halfwords at +0 and +2 are
        // read as signed lower and upper limits.
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x7FFFu;
        c.V1 = m.ReadU16 (c.S4 + 0u);
        c.A1 = (uint)(short)m.ReadU16 (c.A0 + 0u);
        c.A0 = (uint)(short)m.ReadU16 (c.A0 + 2u);
        // The reading is loaded zero-extended, so values above 0x7FFF get 0xFFFF0000 added, which
        // gives their signed 16-bit value; for example, 0xFFF0 becomes -16.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 0xFFFF0000u;
        }
        else
        {
            c.V0 = 0xFFFF0000u;
            c.V1 = c.V1 + c.V0;
        }
        // Clamps the reading: a value below the lower limit becomes the lower limit, and a value
        // above the upper limit becomes the upper one.
        c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
        }
        else
        {
            c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
            c.V1 = c.A1;
            c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
        }
        // Subtracting the lower limit puts the clamped reading between 0 and the span of the
        // limits.
        if (c.V0 == 0)
        {
            c.V1 = c.V1 - c.A1;
        }
        else
        {
            c.V1 = c.V1 - c.A1;
            c.V1 = c.A0;
            c.V1 = c.V1 - c.A1;
        }
        // Shift-then-subtract multiplies by 255, and dividing by the span maps the result onto
        // 0..255. With limits -100 and 100, a reading of 0 gives 100*255/200 = 127.
        c.V0 = c.V1 << 8;
        c.V0 = c.V0 - c.V1;
        c.V1 = c.A0 - c.A1;
        // A zero span skips the division, so LO keeps the value it held before this method ran.
        if (c.V1 != 0)
        {
            // The MinValue-by-minus-one case is set by hand because C# signed division throws
            // OverflowException there; this path instead gives LO 0x80000000 and HI 0.
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = ((uint)((int)c.V0 / (int)c.V1));
                c.HI = ((uint)((int)c.V0 % (int)c.V1));
            }
        }
        c.V0 = c.LO;
        m.WriteU16 (c.S3 + 74u, (ushort)c.V0);
        c.RA = m.ReadU32 (c.SP + 36u);
        c.S4 = m.ReadU32 (c.SP + 32u);
        c.S3 = m.ReadU32 (c.SP + 28u);
        c.S2 = m.ReadU32 (c.SP + 24u);
        c.S1 = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task22(CpuContext c, IMemory m)
    {
        c.V0 = 0x800A0000u;
        c.V0 += 0x6F28u;
        c.A0 = c.A0 + c.V0;
        m.WriteU8 (c.A0 + 0u, (byte)c.A1);
    }

    /// <summary>
    /// Turns the signed values at offsets 94 and 92 of the record into magnitudes from 0 to 255 and
    /// writes them as two bytes into an 8-byte slot of the table at 0x801F0C70. It passes those
    /// bytes on through 0x800874B8 and may clear the slot's first byte after a status check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pad_func2(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32 (c.SP + 24u, c.RA);
        m.WriteU32 (c.SP + 20u, c.S1);
        m.WriteU32 (c.SP + 16u, c.S0);
        c.V0 = m.ReadU16 (c.A0 + 94u);
        c.V1 = (uint)(short)m.ReadU16 (c.A0 + 0u);
        c.A0 = m.ReadU16 (c.A0 + 92u);
        // Shifting left by 16 and then arithmetically right by 20 sign-extends the halfword and
        // divides it by 16, rounding down: 0xFF00 gives -16 and 0x1000 gives 256.
        c.V0 = c.V0 << 16;
        c.A2 = (uint)((int)c.V0 >> 20);
        // S1 is index*16 and S0 is 0x801F0C70 + 24 + index*8; both stay fixed through the calls
        // below, and the byte at S0+1 chooses how the bytes are written.
        c.S1 = c.V1 << 4;
        c.V0 = 0x801F0000u;
        c.V0 += 0xC70u;
        c.V1 = c.V1 << 3;
        c.V1 += 24u;
        c.S0 = c.V1 + c.V0;
        c.A1 = m.ReadU8 (c.S0 + 1u);
        // Negative values are negated and anything 256 or larger becomes 255; the offset-92 value
        // gets the same treatment below.
        if ((int)c.A2 >= 0)
        {
            c.A0 = c.A0 << 16;
        }
        else
        {
            c.A0 = c.A0 << 16;
            c.A2 = 0u - c.A2;
        }
        c.V0 = (int)c.A2 < 256 ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V1 = (uint)((int)c.A0 >> 20);
        }
        else
        {
            c.V1 = (uint)((int)c.A0 >> 20);
            c.A2 = 255u;
        }
        if ((int)c.V1 >= 0)
        {
            c.V0 = (int)c.V1 < 256 ? 1u : 0u;
        }
        else
        {
            c.V0 = (int)c.V1 < 256 ? 1u : 0u;
            c.V1 = 0u - c.V1;
            c.V0 = (int)c.V1 < 256 ? 1u : 0u;
        }
        if (c.V0 != 0)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.V1 = 255u;
        }
        // When the byte at S0+1 is 1, offset 2 gets 64 and offset 3 gets the offset-94 magnitude.
        // If that magnitude is 0, offset 3 instead gets 1 when the offset-92 magnitude is at least
        // 97, and 0 otherwise. For any other value of that byte, offset 2 gets the offset-94
        // magnitude and offset 3 the offset-92 one.
        if (c.A1 != c.V0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            if (c.A2 != 0)
            {
                c.V0 = (int)c.V1 < 97 ? 1u : 0u;
            }
            else
            {
                c.V0 = (int)c.V1 < 97 ? 1u : 0u;
                c.A2 = c.V0 ^ 1u;
            }
            c.V1 = c.A2;
            c.A2 = 64u;
            c.A0 = c.S1;
        }
        c.A1 = c.S0 + 2u;
        m.WriteU8 (c.S0 + 2u, (byte)c.A2);
        c.A2 = 2u;
        m.WriteU8 (c.S0 + 3u, (byte)c.V1);
        c.RA = 0x800837C8u;
        // Passes index*16, the address of the two bytes just written and the count 2.
        Dispatcher.Call (c, m, 0x800874B8u);
        c.A0 = c.S1;
        c.RA = 0x800837D0u;
        Dispatcher.Call (c, m, 0x80087308u);
        // 0x800874F8 is called with 0x800A6F34 only when 0x80087308 returned 6 and the slot's
        // first byte is nonzero; a nonzero result then clears that byte.
        c.V1 = 6u;
        if (c.V0 == c.V1)
        {
            c.V0 = m.ReadU8 (c.S0 + 0u);
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = 0x800A0000u;
                c.A1 += 0x6F34u;
                c.RA = 0x800837F8u;
                Dispatcher.Call (c, m, 0x800874F8u);
                if (c.V0 != 0)
                {
                    m.WriteU8 (c.S0 + 0u, (byte)0u);
                }
            }
        }
        c.RA = m.ReadU32 (c.SP + 24u);
        c.S1 = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Makes the same pair of calls as gt2_pad_func1, with the value from A1 and the record from
    /// A0, then clears the halfword at offset 72.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pad_func3(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.A1 = 0x800A0000u;
        c.A1 += 0x6F3Cu;
        m.WriteU32 (c.SP + 20u, c.S1);
        c.S1 = c.S0 + 12u;
        m.WriteU32 (c.SP + 24u, c.RA);
        c.A2 = 16u;
        c.RA = 0x80083844u;
        Dispatcher.Call (c, m, 0x80083A4Cu);
        c.A0 = c.S1;
        c.A1 = c.V0;
        c.RA = 0x80083850u;
        Dispatcher.Call (c, m, 0x800838B4u);
        m.WriteU16 (c.S0 + 72u, (ushort)0u);
        c.RA = m.ReadU32 (c.SP + 24u);
        c.S1 = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Calls 0x8008CE30 with the record, 0 and 60, then copies the two bytes at 0x800A6FBC into
    /// offsets 24 and 25, which the hold counters use as reload and limit values. It also sets
    /// offset 4 to all ones, so the next update treats every bit as previously set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_funcD0(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A1 = 0u;
        m.WriteU32 (c.SP + 20u, c.RA);
        c.A2 = 60u;
        c.RA = 0x80083884u;
        Dispatcher.Call (c, m, 0x8008CE30u);
        c.V0 = 0x800A0000u;
        c.T1 = c.V0 + 0x6FBCu;
        c.V1 = (uint)(sbyte)m.ReadU8 (c.T1 + 0u);
        c.A3 = (uint)(sbyte)m.ReadU8 (c.T1 + 1u);
        m.WriteU8 (c.S0 + 24u, (byte)c.V1);
        m.WriteU8 (c.S0 + 25u, (byte)c.A3);
        c.V0 = 0xFFFFFFFFu;
        m.WriteU32 (c.S0 + 4u, c.V0);
        c.RA = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Takes the record in A0 and a new word in A1. Offset 4 becomes the new word, offset 8 ORs it
    /// in, offset 12 collects bits that went from clear to set, and offset 16 collects bits that
    /// went from set to clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task04_pad_config_task010(CpuContext c, IMemory m)
    {
        c.T0 = c.A0;
        c.T4 = c.A1;
        c.T1 = 1u;
        c.A3 = c.T0 + 26u;
        c.T2 = m.ReadU32 (c.T0 + 20u);
        c.T3 = m.ReadU8 (c.T0 + 24u);
        c.T5 = m.ReadU8 (c.T0 + 25u);
        c.A1 = m.ReadU32 (c.T0 + 4u);
        c.V1 = m.ReadU32 (c.T0 + 8u);
        // The word at offset 0 is read as a mask for the offset-16 update and then reset to all
        // ones, so a value written there affects only one update.
        c.A2 = m.ReadU32 (c.T0 + 0u);
        c.V0 = 0xFFFFFFFFu;
        m.WriteU32 (c.T0 + 0u, c.V0);
        c.V0 = m.ReadU32 (c.T0 + 12u);
        c.T6 = c.T0 + 58u;
        m.WriteU32 (c.T0 + 4u, c.T4);
        c.V1 = c.V1 | c.T4;
        c.A0 = c.A1 ^ c.T4;
        m.WriteU32 (c.T0 + 8u, c.V1);
        c.V1 = c.A0 & c.T4;
        c.V0 = c.V0 | c.V1;
        m.WriteU32 (c.T0 + 12u, c.V0);
        c.V0 = m.ReadU32 (c.T0 + 16u);
        // Changed bits that were set before are the ones that just cleared; they are ORed into
        // offset 16, and then the whole word is ANDed with the old offset-0 mask.
        c.A0 = c.A0 & c.A1;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V0 & c.A2;
        m.WriteU32 (c.T0 + 16u, c.V0);
        // Walks the 32 counter bytes at offsets 26 to 57, with T1 as the matching bit, from 1 for
        // the first byte up to 0x80000000 for the last.
        while (true)
        {
            // A counter goes up by one while its bit is set and drops to 0 when the bit is clear.
            // On reaching the offset-25 byte it is reset to the offset-24 byte, and whenever it
            // equals that offset-24 value the bit is ORed into T2. With 5 and 8 there, a held bit
            // is flagged on its 5th update and then on every 3rd update after that.
            c.V1 = m.ReadU8 (c.A3 + 0u);
            c.V0 = c.T4 & c.T1;
            if (c.V0 != 0)
            {
                c.V1 = c.V1 + 1u;
            }
            else
            {
                c.V1 = c.V1 + 1u;
                c.V1 = 0u;
            }
            if (c.V1 != c.T5)
            {
                c.A3 = c.A3 + 1u;
            }
            else
            {
                c.A3 = c.A3 + 1u;
                c.V1 = c.T3;
            }
            if (c.V1 != c.T3)
            {
                m.WriteU8 (c.A3 - 1u, (byte)c.V1);
            }
            else
            {
                m.WriteU8 (c.A3 - 1u, (byte)c.V1);
                c.T2 = c.T2 | c.T1;
            }
            // Irq.Poll runs between iterations but not after the byte at offset 57.
            if (c.A3 == c.T6) break;
            {
                c.T1 = c.T1 << 1;
                Irq.Poll (c, m);
            }
        }

        c.T1 = c.T1 << 1;
        // T2 started from the old offset-20 word, so flags stay set until other code clears them,
        // as gt2_main_sharedovr_func_19_0 does.
        m.WriteU32 (c.T0 + 20u, c.T2);
    }

    /// <summary>
    /// Clears the words at offsets 8 to 20 of the record in A0 between two calls to 0x80081CF8: the
    /// first call gets 0, and the second gets the value the first returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_19_0(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32 (c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 0x80083970u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.A0 = c.V0;
        m.WriteU32 (c.S0 + 8u, 0u);
        m.WriteU32 (c.S0 + 12u, 0u);
        m.WriteU32 (c.S0 + 16u, 0u);
        m.WriteU32 (c.S0 + 20u, 0u);
        c.RA = 0x80083988u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.RA = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Between the same pair of 0x80081CF8 calls, copies the four words at offsets 8 to 20 of the
    /// record into the 16-byte buffer in A1, then calls 0x80083958 with the record. Returns the
    /// buffer address in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_19(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32 (c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32 (c.SP + 24u, c.RA);
        c.A0 = 0u;
        c.RA = 0x80083A00u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.A0 = c.S0;
        c.V1 = m.ReadU32 (c.S0 + 8u);
        c.A2 = m.ReadU32 (c.S0 + 12u);
        c.A3 = m.ReadU32 (c.S0 + 16u);
        c.T0 = m.ReadU32 (c.S0 + 20u);
        m.WriteU32 (c.S1 + 0u, c.V1);
        m.WriteU32 (c.S1 + 4u, c.A2);
        m.WriteU32 (c.S1 + 8u, c.A3);
        m.WriteU32 (c.S1 + 12u, c.T0);
        // S0 takes over the first call's result because the call at 0x80083958 overwrites V0.
        c.S0 = c.V0;
        c.RA = 0x80083A2Cu;
        Dispatcher.Call (c, m, 0x80083958u);
        c.A0 = c.S0;
        c.RA = 0x80083A34u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.V0 = c.S1;
        c.RA = m.ReadU32 (c.SP + 24u);
        c.S1 = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Between the same pair of 0x80081CF8 calls, sets offset 12 of the record to 0 and offset 16
    /// to all ones, then calls 0x80083958 with the record plus 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_1A(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32 (c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 0x80083A64u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.A0 = c.S0 + 12u;
        c.V1 = 0xFFFFFFFFu;
        m.WriteU32 (c.S0 + 12u, 0u);
        m.WriteU32 (c.S0 + 16u, c.V1);
        c.S0 = c.V0;
        c.RA = 0x80083A7Cu;
        Dispatcher.Call (c, m, 0x80083958u);
        c.A0 = c.S0;
        c.RA = 0x80083A84u;
        Dispatcher.Call (c, m, 0x80081CF8u);
        c.RA = m.ReadU32 (c.SP + 20u);
        c.S0 = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Maps bits using A2 byte pairs at A1: for each pair whose first byte names a bit set in A0,
    /// the bit named by the second byte is set in V0. Shift counts use their low 5 bits, and a
    /// count of 0 returns 0. For A0 = 4 and the single pair (2, 7), the result is 0x80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task210(CpuContext c, IMemory m)
    {
        if (c.A2 == 0)
        {
            c.A3 = 0u;
        }
        else
        {
            c.A3 = 0u;
            c.T0 = 1u;
            while (true)
            {
                c.V0 = m.ReadU8 (c.A1 + 0u);
                c.V1 = m.ReadU8 (c.A1 + 1u);
                c.V0 = c.T0 << ((int)c.V0 & 0x1F);
                c.V0 = c.A0 & c.V0;
                if (c.V0 == 0)
                {
                    c.V0 = c.T0 << ((int)c.V1 & 0x1F);
                }
                else
                {
                    c.V0 = c.T0 << ((int)c.V1 & 0x1F);
                    c.A3 = c.A3 | c.V0;
                }
                c.A2 = c.A2 - 1u;
                if (c.A2 == 0) break;
                {
                    c.A1 = c.A1 + 2u;
                    Irq.Poll (c, m);
                }
            }

            c.A1 = c.A1 + 2u;
        }
        c.V0 = c.A3;
    }

    /// <summary>
    /// Builds a mask from A2 four-byte entries at A1, each holding a 16-bit threshold, an index
    /// byte into the halfword array at A0, and a bit number. A bit is set when array[index] is at
    /// least the threshold; both values are zero-extended, so the signed compare acts as unsigned.
    /// For example, with threshold 100, the value 100 sets the bit and 99 does not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task211(CpuContext c, IMemory m)
    {
        c.A3 = c.A1;
        if (c.A2 == 0)
        {
            c.T0 = 0u;
        }
        else
        {
            c.T0 = 0u;
            c.T1 = 1u;
            // A1 runs 3 bytes ahead of the entry start in A3, so A1-1 reads the index byte and A1
            // reads the bit number.
            c.A1 = c.A1 + 3u;
            while (true)
            {
                c.V0 = m.ReadU8 (c.A1 - 1u);
                c.V1 = m.ReadU16 (c.A3 + 0u);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = m.ReadU16 (c.V0 + 0u);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                c.V1 = m.ReadU8 (c.A1 + 0u);
                if (c.V0 != 0)
                {
                    c.V0 = c.T1 << ((int)c.V1 & 0x1F);
                }
                else
                {
                    c.V0 = c.T1 << ((int)c.V1 & 0x1F);
                    c.T0 = c.T0 | c.V0;
                }
                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 - 1u;
                if (c.A2 == 0) break;
                {
                    c.A3 = c.A3 + 4u;
                    Irq.Poll (c, m);
                }
            }

            c.A3 = c.A3 + 4u;
        }
        c.V0 = c.T0;
    }

    /// <summary>
    /// Replaces the state at A0 with state*17 + 17, modulo 2^32, and returns the new state XORed
    /// with itself rotated by 16 bits. Starting from state 0, the new state is 0x11 and the result
    /// is 0x00110011.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racearcade4_func0(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU32 (c.A0 + 0u);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + 17u;
        c.V1 = c.V0 << 16;
        c.A1 = c.V0 >> 16;
        c.V1 = c.V1 | c.A1;
        m.WriteU32 (c.A0 + 0u, c.V0);
        c.V0 = c.V0 ^ c.V1;
    }

    /// <summary>
    /// Passes the word at 0x801C9530 to 0x800847D0 and clears that word, then calls 0x8007AD90 with
    /// 0x801C9568 and 2. It then opens a second 24-byte frame and runs the steps of
    /// gt2_setjmp_sharedovr_func1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_func60(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 16u, c.S0);
        c.S0 = 0x801D0000u;
        c.A0 = m.ReadU32 (c.S0 - 27344u);
        m.WriteU32 (c.SP + 20u, c.RA);
        c.RA = 0x80083B28u;
        Dispatcher.Call (c, m, 0x800847D0u);
        c.A0 = 0x801D0000u;
        c.A0 = c.A0 - 27288u;
        c.A1 = 2u;
        m.WriteU32 (c.S0 - 27344u, 0u);
        c.RA = 0x80083B3Cu;
        Dispatcher.Call (c, m, 0x8007AD90u);
        c.SP -= 24u;
        m.WriteU32 (c.SP + 24u, c.A0);
        c.A0 = 0x801D0000u;
        m.WriteU32 (c.SP + 16u, c.RA);
        c.A0 = c.A0 - 27336u;
        c.RA = 0x80083B54u;
        Dispatcher.Call (c, m, 0x8007AD58u);
        if (c.V0 != 0)
        {
            c.A0 = 0x801D0000u;
        }
        else
        {
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 27288u;
            c.A1 = 1u;
            c.RA = 0x80083B68u;
            Dispatcher.Call (c, m, 0x8007AD90u);
        }
        c.V0 = m.ReadU32 (c.SP + 24u);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Repeats the step of gt2_main_arcade_func60 that clears the word at S0 - 27344 and calls
    /// 0x8007AD90 with 0x801C9568 and 2, and relies on S0 already holding 0x801D0000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_setjmp_sharedovr_func0(CpuContext c, IMemory m)
    {
        c.A0 = 0x801D0000u;
        c.A0 = c.A0 - 27288u;
        c.A1 = 2u;
        m.WriteU32 (c.S0 - 27344u, 0u);
        c.RA = 0x80083B3Cu;
        Dispatcher.Call (c, m, 0x8007AD90u);
    }

    /// <summary>
    /// Saves A0 at SP+24 and calls 0x8007AD58 with 0x801C9538. Only when that returns 0 does it
    /// call 0x8007AD90 with 0x801C9568 and 1. Returns the saved A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_setjmp_sharedovr_func1(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 24u, c.A0);
        c.A0 = 0x801D0000u;
        m.WriteU32 (c.SP + 16u, c.RA);
        c.A0 = c.A0 - 27336u;
        c.RA = 0x80083B54u;
        Dispatcher.Call (c, m, 0x8007AD58u);
        if (c.V0 != 0)
        {
            c.A0 = 0x801D0000u;
        }
        else
        {
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 27288u;
            c.A1 = 1u;
            c.RA = 0x80083B68u;
            Dispatcher.Call (c, m, 0x8007AD90u);
        }
        c.V0 = m.ReadU32 (c.SP + 24u);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Continues gt2_setjmp_sharedovr_func1 from just after its 0x8007AD58 call, taking that call's
    /// result from V0 and the saved A0 and RA from the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_post_setjmp_gt2_setjmp_sharedovr_func1(CpuContext c, IMemory m)
    {
        if (c.V0 != 0)
        {
            c.A0 = 0x801D0000u;
        }
        else
        {
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 27288u;
            c.A1 = 1u;
            c.RA = 0x80083B68u;
            Dispatcher.Call (c, m, 0x8007AD90u);
        }
        c.V0 = m.ReadU32 (c.SP + 24u);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Performs only the last step of gt2_setjmp_sharedovr_func1: returns the A0 saved at SP+24 and
    /// releases the 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_post_setjmp_gt2_setjmp_sharedovr_func1_resume(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32 (c.SP + 24u);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// After the same 0x8007AD58 check, sets offset 40 of the record in A0 to its offset-36 word
    /// plus the word at 0x801C9534, and returns the record in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_func61(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32 (c.SP + 24u, c.A0);
        c.A0 = 0x801D0000u;
        m.WriteU32 (c.SP + 16u, c.RA);
        c.A0 = c.A0 - 27336u;
        c.RA = 0x80083B94u;
        Dispatcher.Call (c, m, 0x8007AD58u);
        // Both branches load 0x801D0000 into V0 because it is the base for the read at offset
        // -27340 below.
        if (c.V0 != 0)
        {
            c.V0 = 0x801D0000u;
        }
        else
        {
            c.V0 = 0x801D0000u;
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 27288u;
            c.A1 = 1u;
            c.RA = 0x80083BACu;
            Dispatcher.Call (c, m, 0x8007AD90u);
        }
        c.A2 = m.ReadU32 (c.SP + 24u);
        c.A0 = m.ReadU32 (c.V0 - 27340u);
        c.V1 = m.ReadU32 (c.A2 + 36u);
        c.V0 = c.A2;
        c.V1 = c.V1 + c.A0;
        m.WriteU32 (c.V0 + 40u, c.V1);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Continues gt2_main_arcade_func61 from just after its 0x8007AD58 call, with that result in V0
    /// and the record and RA in the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_post_setjmp_gt2_main_arcade_func61(CpuContext c, IMemory m)
    {
        if (c.V0 != 0)
        {
            c.V0 = 0x801D0000u;
        }
        else
        {
            c.V0 = 0x801D0000u;
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 27288u;
            c.A1 = 1u;
            c.RA = 0x80083BACu;
            Dispatcher.Call (c, m, 0x8007AD90u);
        }
        c.A2 = m.ReadU32 (c.SP + 24u);
        c.A0 = m.ReadU32 (c.V0 - 27340u);
        c.V1 = m.ReadU32 (c.A2 + 36u);
        c.V0 = c.A2;
        c.V1 = c.V1 + c.A0;
        m.WriteU32 (c.V0 + 40u, c.V1);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Performs only the final sum of gt2_main_arcade_func61, so V0 must already hold 0x801D0000 on
    /// entry as the base for the offset -27340 read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_post_setjmp_gt2_main_arcade_func61_resume(CpuContext c, IMemory m)
    {
        c.A2 = m.ReadU32 (c.SP + 24u);
        c.A0 = m.ReadU32 (c.V0 - 27340u);
        c.V1 = m.ReadU32 (c.A2 + 36u);
        c.V0 = c.A2;
        c.V1 = c.V1 + c.A0;
        m.WriteU32 (c.V0 + 40u, c.V1);
        c.RA = m.ReadU32 (c.SP + 16u);
        c.SP += 24u;
    }
}
