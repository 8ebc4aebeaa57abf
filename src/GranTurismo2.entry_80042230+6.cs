/*
 * Keeps per-record rankings and scale factors for a table of fixed-size records spaced 0xB40 bytes
 * apart, with each record's fields starting 0x2C past its slot. One pair of routines seeds a
 * signed-byte order list at 0x801C8578, insertion-sorts it by comparing two signed counters per
 * record, and writes each record's 1-based rank. Another pair turns signed differences between two
 * records into a 4.12 fixed-point factor at +0x766, then uses that factor to derive two more
 * fields. Arguments travel in A0–A3 and results in V0 of the CpuContext. Each routine that calls
 * others saves its callee-saved registers and RA on the emulated stack, sets RA before each
 * Dispatcher.Call, and restores them on exit.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
public static partial class GranTurismo2
{
    /// <summary>
    /// For the record in A1, when its byte +0x6FC is zero, gets its signed differences from the
    /// record in A0 and chooses how to set the halfword at +0x766.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80042230(CpuContext c, IMemory m)
    {
        // Reserves a 0x20-byte frame. S0 and RA sit at +0x18 and +0x1C, and +0x10 and +0x14
        // receive the two differences from 800423BC.
        c.SP = c.SP + 0xfffFFFE0;
        m.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 0x1c, c.RA);
        // Any nonzero state goes straight to the epilogue and leaves +0x766 untouched.
        c.V0 = m.ReadU8(c.S0 + 0x6fc);
        if (c.V0 == 0)
        {
            // A0 still holds the caller's first argument, so 800423BC compares that record against
            // this one and writes both differences into this frame.
            c.A2 = c.SP + 0x10;
            c.A3 = c.SP + 0x14;
            c.RA = 0x8004225C;
            Dispatcher.Call(c, m, 0x800423bc);
            c.V0 = m.ReadU32(c.SP + 0x10);
            // V0 becomes 1 when the A0 record is ahead. A positive first difference decides alone
            // and a negative one gives 0; only a tie falls through to the second difference. For
            // example, (0, 5) gives 1, (0, 0) gives 0 and (-1, 900) gives 0.
            if ((int)c.V0 > 0x0)
            {
                c.V0 = 0x1;
            }
            else if ((int)c.V0 < 0x0)
            {
                c.V0 = 0x0;
            }
            else
            {
                c.V0 = 0x0;
                c.V0 = m.ReadU32(c.SP + 0x14);
                c.V0 = (0x0 < (int)c.V0) ? 1u : 0u;
            }
            bool scale = true;
            if (c.V0 == 0)
            {
                // When the A0 record is not ahead, the word at 0x80046F6C picks the path. Nonzero
                // calls 80042174 with both differences negated, so they are measured from this
                // record; zero copies the halfword at 0x80046F84 unchanged.
                c.V0 = 0x80040000;
                c.V0 = m.ReadU32(c.V0 + 0x6f6c);
                c.A0 = c.S0;
                if (c.V0 != 0)
                {
                    c.A1 = m.ReadU32(c.SP + 0x10);
                    c.A2 = m.ReadU32(c.SP + 0x14);
                    c.A1 = 0 - c.A1;
                    c.A2 = 0 - c.A2;
                    c.RA = 0x800422FC;
                    Dispatcher.Call(c, m, 0x80042174);
                    // V0 is reset because the scaling step below addresses 0x80046F84 through it.
                    c.V0 = 0x80040000;
                }
                else
                {
                    c.V0 = 0x80040000;
                    c.V0 = m.ReadU16(c.V0 + 0x6f84);
                    m.WriteU16(c.S0 + 0x766, (ushort)(c.V0 & 0xFFFF));
                    // Cleared so the plain copy is not multiplied as well.
                    scale = false;
                }
            }
            else
            {
                // When the A0 record is ahead, the word at 0x80046F78 gates the call to 800420AC,
                // which gets the differences unchanged; zero falls back to the plain copy.
                c.V0 = 0x80040000;
                c.V0 = m.ReadU32(c.V0 + 0x6f78);
                if (c.V0 != 0)
                {
                    c.V0 = 0x80040000;
                    c.A1 = m.ReadU32(c.SP + 0x10);
                    c.A2 = m.ReadU32(c.SP + 0x14);
                    c.A0 = c.S0;
                    c.RA = 0x800422BC;
                    Dispatcher.Call(c, m, 0x800420ac);
                    c.V0 = 0x80040000;
                }
                else
                {
                    c.V0 = 0x80040000;
                    c.V0 = m.ReadU16(c.V0 + 0x6f84);
                    m.WriteU16(c.S0 + 0x766, (ushort)(c.V0 & 0xFFFF));
                    scale = false;
                }
            }
            if (scale)
            {
                // Multiplies the signed value at +0x766 by the word at 0x80046F84 and shifts the
                // product right 12. For example, 0x800 times 0x1800 is 12,582,912, which gives
                // 0xC00. Only the low 16 bits are stored back.
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x766);
                c.V0 = m.ReadU32(c.V0 + 0x6f84);
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 0xC);
                m.WriteU16(c.S0 + 0x766, (ushort)(c.V0 & 0xFFFF));
            }
        }
        c.RA = m.ReadU32(c.SP + 0x1c);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// Derives the record's halfword +0x6FE and word +0x704 from the globals at 0x801C856C and
    /// 0x801C8570, using the 4.12 factor at +0x766. The halfword is multiplied by the factor and
    /// the word is divided by it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8004232C(CpuContext c, IMemory m)
    {
        c.A1 = c.A0;
        c.A0 = (uint)(short)m.ReadU16(c.A1 + 0x766);
        c.V0 = 0x1000;
        // A factor of exactly 0x1000 skips the divide: the halfword is copied and the word is
        // shifted left 12. This matches the general (w<<24)/0x1000.
        if (c.A0 != c.V0)
        {
            c.V0 = 0x801D0000;
        }
        else
        {
            c.V0 = 0x801D0000;
            c.V0 = 0x801D0000;
            c.V1 = 0x801D0000;
            c.A0 = m.ReadU16(c.V0 - 0x7a94);
            c.V0 = m.ReadU32(c.V1 - 0x7a90);
            c.V0 = c.V0 << 0xC;
            m.WriteU16(c.A1 + 0x6fe, (ushort)(c.A0 & 0xFFFF));
            m.WriteU32(c.A1 + 0x704, c.V0);
            return;
        }
        // The general path shifts the word left 24 and divides by the factor. For example, 3 with
        // factor 0x800 gives 50,331,648 / 2048 = 24,576, twice the 0x1000 result.
        c.V1 = m.ReadU32(c.V0 - 0x7a90);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x766);
        c.V1 = c.V1 << 0x18;
        if (c.V0 != 0)
        {
            // Reproduces the MIPS divide result for 0x80000000 / -1, which a C# int division would
            // throw on. A zero factor skips the divide, so LO keeps whatever an earlier multiply
            // or divide left there.
            if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0x0;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        c.V0 = 0x801D0000;
        // This path reads the global as a full word, while the 0x1000 path reads only its
        // halfword. The product is shifted right 12 and truncated to 16 bits.
        c.V0 = m.ReadU32(c.V0 - 0x7a94);
        long product = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 0xC);
        m.WriteU16(c.A1 + 0x6fe, (ushort)(c.V0 & 0xFFFF));
        m.WriteU32(c.A1 + 0x704, c.V1);
    }

    /// <summary>
    /// Returns in V0 the signed halfword at +0x608 of the record in A0, reduced by one when bit 0x2
    /// of byte +0x78D is set. For example, 7 with the bit set gives 6. Other routines use it as the
    /// primary comparison key.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8004239C(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.A0 + 0x78d);
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 0x608);
        c.V0 = c.V0 & 0x2;
        if (c.V0 != 0)
        {
            c.V1 = c.V1 - 0x1;
        }
        c.V0 = c.V1;
    }

    /// <summary>
    /// Writes through A2 and A3 two signed differences, first record minus second: the 8004239C
    /// values and the words at +0x604. When the differences have opposite signs, one unit of the
    /// first is traded for a wrap amount read through the pointer at 0x800B4A44, so both end up
    /// with the same sign or zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800423BC(CpuContext c, IMemory m)
    {
        // Saves S0–S4 and RA in a 0x28-byte frame. S1–S4 hold the four arguments across both
        // calls, which overwrite A0 and V0.
        c.SP = c.SP + 0xfffFFFD8;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 0x1c, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 0x24, c.RA);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x800423EC;
        // A0 already holds the first record, so this call needs no setup. Its result moves to S0
        // before the second call reuses V0.
        Dispatcher.Call(c, m, 0x8004239c);
        c.A0 = c.S2;
        c.S0 = c.V0;
        c.RA = 0x800423F8;
        Dispatcher.Call(c, m, 0x8004239c);
        c.A0 = m.ReadU32(c.S1 + 0x604);
        c.V1 = m.ReadU32(c.S2 + 0x604);
        c.S0 = c.S0 - c.V0;
        // Borrow case: first difference positive, second negative. With a wrap of 1000, (2, -100)
        // becomes (1, 900). The decremented first difference is still zero or more, so the carry
        // test below cannot also fire.
        if ((int)c.S0 <= 0x0)
        {
            c.A0 = c.A0 - c.V1;
        }
        else
        {
            c.A0 = c.A0 - c.V1;
            if ((int)c.A0 >= 0x0)
            {
                c.V0 = 0x800B0000;
            }
            else
            {
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 0x6b00;
                c.V1 = 0xb534;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 0x10);
                c.V0 = m.ReadU32(c.V0);
                c.S0 = c.S0 - 0x1;
                c.A0 = c.A0 + c.V0;
            }
        }
        // Carry case: first difference negative, second positive. With a wrap of 1000, (-2, 100)
        // becomes (-1, -900).
        if ((int)c.S0 < 0x0)
        {
            if ((int)c.A0 <= 0x0)
            {
                c.V0 = 0x800B0000;
            }
            else
            {
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 0x6b00;
                c.V1 = 0xb534;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 0x10);
                c.V0 = m.ReadU32(c.V0);
                c.S0 = c.S0 + 0x1;
                c.A0 = c.A0 - c.V0;
            }
        }
        m.WriteU32(c.S3, c.S0);
        m.WriteU32(c.S4, c.A0);
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1c);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }

    /// <summary>
    /// Compares records A1 and A2 of the table at A0. Returns 1 in V0 when A1's record is ahead, -1
    /// when A2's is ahead, and 0 on a full tie or when either record's byte +0x6FC is 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80042490(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 0xfffFFFE0;
        // Multiplies the index by 0xB40 in steps: times 3, then times 15 by shift and subtract,
        // then times 64. Index 2 lands 0x1680 past the base, and the record itself starts 0x2C
        // beyond that.
        c.V1 = c.A2 << 1;
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.V0 = c.A0 + c.V0;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.V0 + 0x2c;
        c.V1 = c.A1 << 1;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 6;
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x1c, c.RA);
        m.WriteU32(c.SP + 0x10, c.S0);
        // A record in state 2 compares equal to every other. The sort therefore never moves a key
        // past it and never moves that record itself.
        c.V0 = m.ReadU8(c.S2 + 0x6fc);
        c.V1 = 0x2;
        if (c.V0 == c.V1)
        {
            c.S1 = c.A0 + 0x2c;
            c.V0 = 0x0;
        }
        else
        {
            c.S1 = c.A0 + 0x2c;
            c.V0 = m.ReadU8(c.S1 + 0x6fc);
            if (c.V0 == c.V1)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.A0 = c.S1;
                c.RA = 0x80042500;
                Dispatcher.Call(c, m, 0x8004239c);
                c.A0 = c.S2;
                c.S0 = c.V0;
                c.RA = 0x8004250C;
                Dispatcher.Call(c, m, 0x8004239c);
                c.V1 = c.V0;
                // The larger 8004239C value is ahead. Only equal values fall through to the words
                // at +0x604, which are compared the same way.
                c.V0 = ((int)c.V1 < (int)c.S0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0x1;
                }
                else
                {
                    c.V0 = 0x1;
                    c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xffffffff;
                    }
                    else
                    {
                        c.V0 = 0xffffffff;
                        c.V1 = m.ReadU32(c.S1 + 0x604);
                        c.A0 = m.ReadU32(c.S2 + 0x604);
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x1;
                        }
                        else
                        {
                            c.V0 = 0x1;
                            c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                            if (c.V1 != 0)
                            {
                                c.V0 = 0xffffffff;
                            }
                            else
                            {
                                c.V0 = 0xffffffff;
                                c.V0 = 0x0;
                            }
                        }
                    }
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 0x1c);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }

    /// <summary>
    /// Insertion-sorts the first A1 signed-byte indices of the list at 0x801C8578 into descending
    /// order using 80042490. It then gives each listed record its 1-based rank.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80042568(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 0xfffFFFD0;
        m.WriteU32(c.SP + 0x24, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = 0x1;
        c.V0 = 0x801D0000;
        m.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = c.V0 - 0x7a88;
        m.WriteU32(c.SP + 0x2c, c.RA);
        m.WriteU32(c.SP + 0x1c, c.S3);
        m.WriteU32(c.SP + 0x14, c.S1);
        m.WriteU32(c.SP + 0x10, c.S0);
        while (true)
        {
            // Each pass copies the key at position i into S3 and scans left from j = i-1. An A1 of
            // 1 or less skips the sorting entirely.
            c.V0 = ((int)c.S2 < (int)c.S6) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S0 = c.S2 - 0x1;
                break;
            }
            c.S0 = c.S2 - 0x1;
            c.V0 = c.S2 + c.S4;
            c.S3 = (uint)(sbyte)m.ReadU8(c.V0);
            if ((int)c.S0 < 0x0)
            {
                c.V0 = c.S0 + c.S4;
            }
            else
            {
                c.V0 = c.S0 + c.S4;
                while (true)
                {
                    c.S1 = c.S0 + c.S4;
                    c.A0 = c.S5;
                    c.A1 = (uint)(sbyte)m.ReadU8(c.S1);
                    c.A2 = c.S3;
                    c.RA = 0x800425D0;
                    Dispatcher.Call(c, m, 0x80042490);
                    // A result of 0 or 1 means the key does not outrank the entry at j, so the
                    // scan stops. Equal entries are never passed, which keeps the sort stable.
                    if ((int)c.V0 >= 0x0)
                    {
                        c.V1 = c.S1;
                        break;
                    }
                    c.V1 = c.S1;
                    c.V0 = m.ReadU8(c.S1);
                    c.S0 = c.S0 - 0x1;
                    // Shifts the entry at j one slot right to open a gap for the key.
                    m.WriteU8(c.V1 + 0x1, (byte)(c.V0 & 0xFF));
                    if ((int)c.S0 < 0x0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                c.V0 = c.S0 + c.S4;
            }
            // The key goes just after the entry that stopped the scan, or into position 0 when S0
            // reached -1.
            m.WriteU8(c.V0 + 0x1, (byte)(c.S3 & 0xFF));
            c.S2 = c.S2 + 0x1;
            Irq.Poll(c, m);
        }
        // Writes rank i+1 into byte +0x750 of each listed record, and moves a record whose byte
        // +0x6FC is 1 to state 2. Other states are left as they are.
        c.S2 = 0;
        c.V0 = 0x801D0000;
        c.A3 = c.V0 - 0x7a88;
        c.A2 = 0x1;
        c.A1 = 0x2;
        while (true)
        {
            c.V0 = ((int)c.S2 < (int)c.S6) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = c.S2 + c.A3;
                break;
            }
            c.V0 = c.S2 + c.A3;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.S5 + c.V0;
            c.V1 = c.V0 + 0x2c;
            c.V0 = m.ReadU8(c.V1 + 0x6fc);
            c.A0 = c.S2 + 0x1;
            if (c.V0 != c.A2)
            {
                m.WriteU8(c.V1 + 0x750, (byte)(c.A0 & 0xFF));
            }
            else
            {
                m.WriteU8(c.V1 + 0x750, (byte)(c.A0 & 0xFF));
                m.WriteU8(c.V1 + 0x6fc, (byte)(c.A1 & 0xFF));
            }
            c.S2 = c.A0;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 0x2c);
        c.S6 = m.ReadU32(c.SP + 0x28);
        c.S5 = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1c);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x30;
    }

    /// <summary>
    /// Resets the order list at 0x801C8578 and the rank byte of the first A1 records. The list gets
    /// the identity order and record i gets rank i+1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80042680(CpuContext c, IMemory m)
    {
        c.V1 = 0xffffffff;
        c.A2 = 0x5;
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 0x7a88;
        c.V0 = c.V0 + c.A2;
        while (true)
        {
            // Fills positions 5 down to 0 with 0xFF, so list positions at or past A1 keep 0xFF.
            m.WriteU8(c.V0, (byte)(c.V1 & 0xFF));
            c.A2 = c.A2 - 0x1;
            if ((int)c.A2 < 0x0)
            {
                break;
            }
            c.V0 = c.V0 - 0x1;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 - 0x1;
        c.A2 = 0x0;
        c.V0 = 0x801D0000;
        c.A3 = c.V0 - 0x7a88;
        while (true)
        {
            c.V0 = ((int)c.A2 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 1;
                return;
            }
            c.V1 = c.A2 << 1;
            c.V1 = c.V1 + c.A2;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.A0 + c.V0;
            c.V1 = c.A2 + 0x1;
            // Offset 0x77C from the slot base is the same byte as +0x750 past the 0x2C record
            // start. It is the rank field that 80042568 later rewrites.
            m.WriteU8(c.V0 + 0x77c, (byte)(c.V1 & 0xFF));
            c.V0 = c.A2 + c.A3;
            m.WriteU8(c.V0, (byte)(c.A2 & 0xFF));
            c.A2 = c.V1;
            Irq.Poll(c, m);
        }
    }
}
