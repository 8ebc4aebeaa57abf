/*
 * Every method here works directly on a register context and a memory interface: it moves the
 * stack pointer, saves the registers it reuses, reaches other routines by address through
 * Dispatcher.Call, and returns its result in V0. Two countdowns run through the file.
 * func_80012CE4 sets a global halfword to 24, and func_80012D34 decrements it. func_80012EA0,
 * func_80012F30 and func_800130B0 set a counter at offset 20 of the block pointed to by offset 452
 * of a global object, and func_80012EC4, func_80012F68 and func_800130E8 count it down to zero.
 * func_80012D34 stores a status word that func_80012EC4 later passes on, and func_80012CE4 passes
 * func_80012B84's own address as a callback.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
#pragma warning disable CS8981, IDE1006

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills a 30-unit local buffer through 0x8006AC68 and marks byte 28 of it. When A0 is 4, it
    /// derives an offset and a scaled value from the record at A1 and its linked object, then hands
    /// both with the buffer to 0x8006A4E4. The caller's A2 selects a 92-byte entry. V0 is 1 on
    /// every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B84(CpuContext c, IMemory m)
    {
        // The 104-byte frame holds outgoing stack arguments at 16..28, the local buffer from 32
        // and the saved registers from 64 to 96.
        c.SP = c.SP - 104;
        m.WriteU32(c.SP + 64, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 72, c.S2);
        c.S2 = c.A1;
        // The buffer at SP+32 is filled here, reused as A2 at the later call, and its byte 28 is
        // set on both branches.
        c.A0 = c.SP + 32;
        c.A1 = 30;
        c.V1 = 0x800B0000;
        m.WriteU32(c.SP + 96, c.RA);
        m.WriteU32(c.SP + 92, c.S7);
        m.WriteU32(c.SP + 88, c.S6);
        m.WriteU32(c.SP + 84, c.S5);
        m.WriteU32(c.SP + 80, c.S4);
        m.WriteU32(c.SP + 76, c.S3);
        m.WriteU32(c.SP + 68, c.S1);
        c.V0 = m.ReadU32(c.S2 + 4);
        c.V1 = m.ReadU32(c.V1 - 29332);
        c.S1 = m.ReadU32(c.S2 + 0);
        c.S3 = (uint)(short)m.ReadU16(c.S2 + 12); // lh      $s3, 0xC($s2)
        c.S4 = (uint)(short)m.ReadU16(c.S2 + 14); // lh      $s4, 0xE($s2)
        // S6 points 4 bytes past the word at offset 4 of the A1 record and becomes A1 for the
        // final call.
        c.S6 = c.V0 + 4;
        // The shifts compute A2*92+2440. For example, A2=2 gives 3*2=6, then 48, 46, 184, and
        // 184+2440=2624, which is added to the global base to give S5.
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 2440;
        c.S5 = c.V1 + c.V0;
        // Setting RA for the call overwrites the incoming return address, which is why RA was
        // saved at SP+96 first.
        c.RA = 0x80012BF8;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.S7 = 1;
        c.A2 = c.SP + 32;
        c.V0 = 4;
        // S0 holds the original A0. Any value other than 4 only marks the buffer and returns 1.
        if (c.S0 != c.V0)
        {
            m.WriteU8(c.A2 + 28, (byte)(c.S7 >> 0));
        }
        else
        {
            m.WriteU8(c.A2 + 28, (byte)(c.S7 >> 0));
            // V0 becomes 1 when the halfword is non-negative, and A0 becomes 1 when it is below
            // -1, so their OR is zero only for exactly -1.
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 38);
            c.V0 = ~c.V1;
            c.V0 = c.V0 >> 31;
            c.A0 = (uint)((int)c.V1 < -1 ? 1 : 0);
            c.V0 = c.V0 | c.A0;
            // A value of -1 at offset 38 skips all further work and returns 1.
            if (c.V0 == 0)
            {
                c.V0 = c.S7;
                goto loc_80012EA4;
            }
            // The halfword at 36 is shifted left by 7, multiplied by 128, and divided by the
            // halfword at 20. With a zero divisor no division happens, and LO keeps its earlier
            // content.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 36);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 20);
            c.V0 = c.V0 << 7;
            if (c.V1 != 0)
            {
                // Dividing 0x80000000 by -1 would overflow a C# int, so that case is given a fixed
                // quotient and remainder.
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
            }
            c.V1 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 16);
            { long p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.T1 = c.LO;
            c.A3 = (uint)((int)c.T1 >> 7);
            // A zero scaled value skips the call, and the method still returns 1.
            if (c.A3 == 0)
            {
                c.V0 = 0x80;
            }
            else
            {
                c.V0 = 0x80;
                // The headroom 128 minus the quotient is clamped at 0, so a quotient of 256 gives
                // 0.
                c.V1 = c.V0 - c.V1;
                if ((int)c.V1 >= 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V1 = 0;
                    c.V0 = c.V1 << 1;
                }
                // These steps multiply the clamped value by 176. For example, a quotient of 100
                // gives 28, and 28*176=4928.
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 4;
                // A0 still holds the flag from the -1 test. It is 0 when the halfword at 38 is
                // non-negative, and only then is the product shifted. For example, 4928>>7=38.
                if (c.A0 == 0)
                {
                    c.V1 = (uint)((int)c.V0 >> 7);
                }
                else
                {
                    c.V1 = 0;
                }
                c.A0 = 0x80050000;
                c.A0 = c.A0 - 19956;
                c.A1 = c.S6;
                c.V0 = c.S3 + c.V1;
                // Words at SP+16..28 carry the fifth to eighth arguments: S3 plus the offset, S4,
                // the scaled value, and 0.
                m.WriteU32(c.SP + 24, c.A3);
                c.A3 = c.S5;
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, c.S4);
                m.WriteU32(c.SP + 28, 0);
                c.RA = 0x80012CB4;
                Dispatcher.Call(c, m, 0x8006A4E4);
            }
        }
        // S7 was set to 1 and never changed, so V0 is always 1 here.
        c.V0 = c.S7;
    loc_80012EA4:
        c.RA = m.ReadU32(c.SP + 96);
        c.S7 = m.ReadU32(c.SP + 92);
        c.S6 = m.ReadU32(c.SP + 88);
        c.S5 = m.ReadU32(c.SP + 84);
        c.S4 = m.ReadU32(c.SP + 80);
        c.S3 = m.ReadU32(c.SP + 76);
        c.S2 = m.ReadU32(c.SP + 72);
        c.S1 = m.ReadU32(c.SP + 68);
        c.S0 = m.ReadU32(c.SP + 64);
        c.SP = c.SP + 104;
        return;
    }

    /// <summary>
    /// When A0 is zero, arms the countdown and registers func_80012B84 as a callback with the
    /// structure at 0x80050000-20008. Any other A0 does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012CE4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        if (c.A0 == 0)
        {
            c.A0 = 0x800B0000;
            c.V0 = 0x800B0000;
            c.V1 = m.ReadU32(c.V0 - 29332);
            c.V0 = 0x18;
            // 24 is the number of func_80012D34 calls before its countdown fires.
            m.WriteU16(c.A0 - 29232, (ushort)c.V0);
            c.A0 = 0x80050000;
            c.A1 = 0x80010000;
            // 0x80010000+11140 is 0x80012B84, the address of func_80012B84 above.
            c.A1 = c.A1 + 11140;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 512);
            c.A2 = 0;
            // A signed byte at offset 512 of the global object is sign-extended into the
            // structure's first halfword.
            m.WriteU16(c.A0 - 20008, (ushort)c.V0);
            c.A0 = c.A0 - 20008;
            c.RA = 0x80012D24;
            Dispatcher.Call(c, m, 0x8006CDCC);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Advances the countdown, polls the structure at 0x80050000-20008, and maps the poll result to
    /// 0, 1 or 2 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012D34(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        c.V0 = 0x800B0000;
        c.A0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.V1 = m.ReadU16(c.A0 - 29232);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // S0 points 420 bytes into the global object and is sent to the poll unless A0 is zero.
        c.S0 = c.V0 + 420;
        c.V0 = (uint)(short)m.ReadU16(c.A0 - 29232);
        c.S1 = 0;
        m.WriteU32(c.SP + 28, c.RA);
        // The counter is decremented only while positive, so after 24 calls it rests at 0.
        if ((int)c.V0 > 0)
        {
            c.V0 = c.V1 - 1;
            m.WriteU16(c.A0 - 29232, (ushort)c.V0);
            // Only the low 16 bits are tested, because the counter is stored as a halfword.
            c.V0 = c.V0 << 16;
            if (c.V0 == 0)
            {
                c.A0 = 7;
                c.RA = 0x80012D88;
                Dispatcher.Call(c, m, 0x80060840);
                c.A0 = 0x80050000;
                c.A0 = c.A0 - 20008;
                c.RA = 0x80012D94;
                Dispatcher.Call(c, m, 0x8006CE70);
            }
        }
        c.V0 = 0x80050000;
        // A zero argument sends a null pointer to the poll instead of the object field.
        if (c.S2 == 0)
        {
            c.S0 = 0;
        }
        c.S2 = c.V0 - 20008;
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.RA = 0x80012DB0;
        // S0 receives the poll status. -3, -2 and -4 return 0, -1 returns 2, and any other value
        // returns 1.
        Dispatcher.Call(c, m, 0x8006CFC4);
        c.S0 = c.V0;
        c.V0 = 0xFFFFFFFD;
        // -3 goes to the code after this if/else, which calls 0x80060840 with 6.
        if (c.S0 == c.V0)
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            // The false side handles -2 and -1. The true side handles values below -3: -4 goes to
            // loc_80012E0C and the rest go to loc_80012E5C.
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFFFFFC;
            }
            else
            {
                c.V0 = 0xFFFFFFFC;
                if (c.S0 != c.V0)
                {
                    goto loc_80012E5C;
                }
                goto loc_80012E0C;
            }
            c.V0 = 0xFFFFFFFE;
            // -2 returns 0 with no further calls.
            if (c.S0 == c.V0)
            {
                c.V0 = 0xFFFFFFFF;
                goto loc_80012E6C;
            }
            c.V0 = 0xFFFFFFFF;
            // Any value from 0 upward takes the general path.
            if (c.S0 != c.V0)
            {
                goto loc_80012E5C;
            }
            // -1 calls 0x80060840 with 4, then 0x8006CED8 on the structure, and returns 2.
            c.A0 = 4;
            c.RA = 0x80012DF4;
            Dispatcher.Call(c, m, 0x80060840);
            c.A0 = c.S2;
            c.RA = 0x80012DFC;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.S1 = 2;
            goto loc_80012E6C;
        }
        c.A0 = 6;
        c.RA = 0x80012E0C;
        Dispatcher.Call(c, m, 0x80060840);
        c.V0 = c.S1;
        goto loc_80012E9C;
        // -4 calls 0x80060840 with 0 and returns 0.
        loc_80012E0C:
        c.A0 = 0;
        c.RA = 0x80012E1C;
        Dispatcher.Call(c, m, 0x80060840);
        c.V0 = c.S1;
        goto loc_80012E9C;
        // This path handles non-negative results and results below -4, and returns 1.
        loc_80012E5C:
        c.A0 = 3;
        c.RA = 0x80012E2C;
        Dispatcher.Call(c, m, 0x80060840);
        c.A0 = 0x80050000;
        c.A0 = c.A0 - 20008;
        c.RA = 0x80012E38;
        Dispatcher.Call(c, m, 0x8006CED8);
        c.A1 = 0x80050000;
        c.A1 = c.A1 - 19848;
        c.S1 = 1;
        c.V0 = 0x800B0000;
        c.A0 = m.ReadU32(c.V0 - 29336);
        c.V0 = 0x800B0000;
        // The status is kept in a global word that func_80012EC4 later passes as A2.
        m.WriteU32(c.V0 - 29236, c.S0);
        c.RA = 0x80012E58;
        Dispatcher.Call(c, m, 0x800122A0);
        loc_80012E6C:
        c.V0 = c.S1;
    loc_80012E9C:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Passes the structure at 0x80050000-20008 and the word at offset 8 of A0 plus 16 to
    /// 0x8006D50C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E74(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = m.ReadU32(c.A0 + 8);
        c.A0 = 0x80050000;
        c.A0 = c.A0 - 20008;
        c.A1 = c.A1 + 16;
        c.RA = 0x80012E90;
        Dispatcher.Call(c, m, 0x8006D50C);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Leaf routine with no frame. It sets the counter at offset 20 of the block at global+452 to
    /// 20 and marks byte 540 of the global object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EA0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.A0 = m.ReadU32(c.V0 - 29336);
        c.V1 = m.ReadU32(c.A0 + 452);
        c.V0 = 0x14;
        m.WriteU32(c.V1 + 20, c.V0);
        c.V0 = 1;
        m.WriteU8(c.A0 + 540, (byte)(c.V0 >> 0));
        return;
    }

    /// <summary>
    /// Counts the block's offset-20 counter down. On the call that reaches zero, it calls
    /// 0x80020E14 and returns 4, and otherwise it returns 0. After func_80012EA0 sets 20, the
    /// twentieth call returns 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EC4(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.V0 + 452);
        c.V0 = m.ReadU32(c.V1 + 20);
        c.A0 = 0;
        // A counter already at 0 or below is left alone and returns 0.
        if ((int)c.V0 > 0)
        {
            c.V0 = c.V0 - 1;
            m.WriteU32(c.V1 + 20, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x800B0000;
                c.A1 = 0x20000;
                c.A0 = m.ReadU32(c.V0 - 29332);
                c.V0 = 0x800B0000;
                // This is the status word stored by func_80012D34.
                c.A2 = m.ReadU32(c.V0 - 29236);
                c.A1 = c.A0 + c.A1;
                c.RA = 0x80012F14;
                Dispatcher.Call(c, m, 0x80020E14);
                // A0 doubles as the return value, so 4 replaces the 0 set before the test.
                c.A0 = 4;
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = c.A0;
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Returns immediately and changes no state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F28(CpuContext c, IMemory m)
    {
        return;
    }

    /// <summary>
    /// Stores A0 at offset 24 of the block, sets its counter to 20, and calls 0x80012414 with 7.
    /// The stored A0 is read back by func_80012F68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F30(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.V0 + 452);
        c.V0 = 0x14;
        m.WriteU32(c.V1 + 24, c.A0);
        c.A0 = 7;
        m.WriteU32(c.V1 + 20, c.V0);
        c.RA = 0x80012F58;
        Dispatcher.Call(c, m, 0x80012414);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Counts the block's counter down. When it reaches zero, it returns 4 if the word at 24 is 1,
    /// and otherwise calls 0x800122A0 and returns 1. Calls that do not reach zero return 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F68(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.A0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.A0 + 452);
        c.V0 = m.ReadU32(c.V1 + 20);
        c.A1 = 0;
        if ((int)c.V0 > 0)
        {
            c.V0 = c.V0 - 1;
            m.WriteU32(c.V1 + 20, c.V0);
            if (c.V0 == 0)
            {
                c.V1 = m.ReadU32(c.V1 + 24);
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.A1 = 4;
                }
                else
                {
                    c.A1 = 0x80050000;
                    c.A1 = c.A1 - 19176;
                    c.RA = 0x80012FB8;
                    // A0 still holds the global object read at entry and is the first argument.
                    Dispatcher.Call(c, m, 0x800122A0);
                    c.A1 = 1;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = c.A1;
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Returns immediately and changes no state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012FCC(CpuContext c, IMemory m)
    {
        return;
    }

    /// <summary>
    /// Fills the three-word structure at 0x80050000-20064, then passes it with A1 0x40000 to
    /// 0x8007284C and calls 0x80072F9C with 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012FD4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.A2 = 0x80050000;
        c.A0 = c.A2 - 20064;
        c.V0 = 0x800B0000;
        c.V0 = c.V0 - 29340;
        m.WriteU32(c.SP + 16, c.RA);
        // Word 2 gets the address 0x800B0000-29340 itself, not a value read from it.
        m.WriteU32(c.A0 + 8, c.V0);
        c.V0 = 0x800B0000;
        c.A1 = 0x40000;
        c.V1 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29332);
        c.V1 = m.ReadU32(c.V1 - 29344);
        // Word 0 is the global base at -29332 plus 0x40000, and word 1 is copied from -29344.
        c.V0 = c.V0 + c.A1;
        m.WriteU32(c.A2 - 20064, c.V0);
        m.WriteU32(c.A0 + 4, c.V1);
        c.RA = 0x80013014;
        Dispatcher.Call(c, m, 0x8007284C);
        c.A0 = 0;
        c.RA = 0x8001301C;
        Dispatcher.Call(c, m, 0x80072F9C);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Polls 0x800728F0 with global+420, or with null when A0 is zero. A result of 1 calls
    /// 0x80060840 with 4 and returns 2, and any other result returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001302C(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 20, c.RA);
        c.V0 = c.V0 + 420;
        if (c.A0 == 0)
        {
            c.V0 = c.S0;
        }
        c.A0 = c.V0;
        c.RA = 0x80013058;
        Dispatcher.Call(c, m, 0x800728F0);
        c.V1 = c.V0;
        c.V0 = 1;
        // A result of 0 also returns 0, because S0 is still 0 at that point.
        if (c.V1 != 0)
        {
            if (c.V1 != c.V0)
            {
                c.V0 = c.S0;
                goto loc_800130A8;
            }
            c.A0 = 4;
            c.RA = 0x80013074;
            Dispatcher.Call(c, m, 0x80060840);
            c.S0 = 2;
        }
        c.V0 = c.S0;
        loc_800130A8:
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls 0x80072B78 with the word at offset 8 of A0 plus 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001308C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.A0 + 8);
        c.A0 = c.A0 + 16;
        c.RA = 0x800130A0;
        Dispatcher.Call(c, m, 0x80072B78);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Repeats func_80012F30: it stores A0 at offset 24, sets the counter to 20, and calls
    /// 0x80012414 with 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130B0(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.V0 + 452);
        c.V0 = 0x14;
        m.WriteU32(c.V1 + 24, c.A0);
        c.A0 = 7;
        m.WriteU32(c.V1 + 20, c.V0);
        c.RA = 0x800130D8;
        Dispatcher.Call(c, m, 0x80012414);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same countdown as func_80012F68, but a word at 24 other than 1 passes 0x80050000-19008 as A1
    /// to 0x800122A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130E8(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.A0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.A0 + 452);
        c.V0 = m.ReadU32(c.V1 + 20);
        c.A1 = 0;
        if ((int)c.V0 > 0)
        {
            c.V0 = c.V0 - 1;
            m.WriteU32(c.V1 + 20, c.V0);
            if (c.V0 == 0)
            {
                c.V1 = m.ReadU32(c.V1 + 24);
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.A1 = 4;
                }
                else
                {
                    c.A1 = 0x80050000;
                    c.A1 = c.A1 - 19008;
                    c.RA = 0x80013138;
                    Dispatcher.Call(c, m, 0x800122A0);
                    c.A1 = 1;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = c.A1;
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Returns immediately and changes no state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001314C(CpuContext c, IMemory m)
    {
        return;
    }

    /// <summary>
    /// Same setup as func_80012FD4, but the final call with 0 goes to 0x80073010.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013154(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.A2 = 0x80050000;
        c.A0 = c.A2 - 20064;
        c.V0 = 0x800B0000;
        c.V0 = c.V0 - 29340;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU32(c.A0 + 8, c.V0);
        c.V0 = 0x800B0000;
        c.A1 = 0x40000;
        c.V1 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29332);
        c.V1 = m.ReadU32(c.V1 - 29344);
        c.V0 = c.V0 + c.A1;
        m.WriteU32(c.A2 - 20064, c.V0);
        m.WriteU32(c.A0 + 4, c.V1);
        c.RA = 0x80013194;
        Dispatcher.Call(c, m, 0x8007284C);
        c.A0 = 0;
        c.RA = 0x8001319C;
        Dispatcher.Call(c, m, 0x80073010);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same as func_8001302C: the poll of 0x800728F0 returns 2 only when the result is 1, and 0
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131AC(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 20, c.RA);
        c.V0 = c.V0 + 420;
        if (c.A0 == 0)
        {
            c.V0 = c.S0;
        }
        c.A0 = c.V0;
        c.RA = 0x800131D8;
        Dispatcher.Call(c, m, 0x800728F0);
        c.V1 = c.V0;
        c.V0 = 1;
        if (c.V1 != 0)
        {
            if (c.V1 != c.V0)
            {
                c.V0 = c.S0;
                goto loc_80013224;
            }
            c.A0 = 4;
            c.RA = 0x800131F4;
            Dispatcher.Call(c, m, 0x80060840);
            c.S0 = 2;
        }
        c.V0 = c.S0;
        loc_80013224:
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls 0x80072B78 with the word at offset 8 of A0 plus 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001320C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.A0 + 8);
        c.A0 = c.A0 + 16;
        c.RA = 0x80013220;
        Dispatcher.Call(c, m, 0x80072B78);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Unless the byte at 0x801D0000-26400 is nonzero, calls 0x8007F174 on the target, then
    /// 0x8006ECD8 five times with addresses derived from two fixed bases. The target is the word at
    /// offset 8 of the object at 0x800B0000-29224.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013230(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V1 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 29224);
        c.V1 = m.ReadU8(c.V1 - 26400);
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // The target is read before the flag test, so it is loaded even when the calls are
        // skipped.
        c.S2 = m.ReadU32(c.V0 + 8);
        if (c.V1 != 0)
        {
            goto loc_800132B4;
        }
        c.A0 = c.S2;
        c.RA = 0x80013268;
        Dispatcher.Call(c, m, 0x8007F174);
        c.A0 = c.S2;
        // S1 and S0 are saved registers, so the bases survive the calls. The five addresses are
        // S1, S0, S0-17, S1+15 and S1+36, passed in that order.
        c.S1 = 0x801C0000;
        c.S1 = c.S1 - 23544;
        c.A1 = c.S1;
        c.RA = 0x8001327C;
        Dispatcher.Call(c, m, 0x8006ECD8);
        c.A0 = c.S2;
        c.S0 = 0x801F0000;
        c.S0 = c.S0 - 671;
        c.A1 = c.S0;
        c.RA = 0x80013290;
        Dispatcher.Call(c, m, 0x8006ECD8);
        c.A0 = c.S2;
        c.A1 = c.S0 - 17;
        c.RA = 0x8001329C;
        Dispatcher.Call(c, m, 0x8006ECD8);
        c.A0 = c.S2;
        c.A1 = c.S1 + 15;
        c.RA = 0x800132A8;
        Dispatcher.Call(c, m, 0x8006ECD8);
        c.A0 = c.S2;
        c.A1 = c.S1 + 36;
        c.RA = 0x800132B4;
        Dispatcher.Call(c, m, 0x8006ECD8);
        loc_800132B4:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Under the same zero-flag condition, passes the caller's A0 as A1 to 0x8006ECD8 with the same
    /// target as func_80013230.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132CC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 0x800B0000;
        c.V1 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 29224);
        c.V1 = m.ReadU8(c.V1 - 26400);
        c.A1 = c.A0;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.V0 + 8);
        if (c.V1 != 0)
        {
            goto loc_80013308;
        }
        c.RA = 0x800132FC;
        Dispatcher.Call(c, m, 0x8006ECD8);
        loc_80013308:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
