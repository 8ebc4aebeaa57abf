/*
 * Sets up shared game-side records at fixed addresses, then works on a small per-item record and
 * on lookup tables at fixed RAM addresses. func_80018EFC initialises three objects and several
 * fields. func_80019038 and func_800190F0 drive the first of those objects, the one at 0x80050000
 * − 16456. Five routines share a countdown: they read a base pointer from the word at 0x800B0000 −
 * 29336, then a record at base+452 that holds a counter at +20 and a mode at +24. func_80019118 or
 * func_800191A4 arm the counter, and func_80019138 or func_800191D4 tick it. func_80019388 fills a
 * caller record from an 82-byte table entry, func_80019498 copies it back, and func_80019598
 * searches that record for a byte code, using the code maps in func_80019218, func_80019250 and
 * func_80019288.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2
{
    // .globl func_80018EFC
    // Function: func_80018EFC (0x80018EFC)
    // ROM: 0x18EFC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018EFC(CpuContext c, IMemory m)
    {
        // Opens a 32-byte frame that saves S0, S1, S2 and RA. They are restored at the end, so the
        // caller's saved registers survive the nine calls below.
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        // S0 holds the object at 0x80050000 − 16456, the same object func_80019038 and
        // func_800190F0 later pass on. It is kept in S0 so the second call can reuse it as A0.
        c.S0 = 2147811328u;
        c.S0 -= 16456;
        c.A0 = c.S0;
        c.A1 = 2147614720u;
        c.A1 -= 31004;
        c.A2 = 0;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        // Each Dispatcher.Call is preceded by loading RA with the address just after the call
        // site, the way every call in this file is made.
        c.RA = 2147585836;
        Dispatcher.Call(c, m, 2147603632);
        c.A0 = c.S0;
        c.RA = 2147585844;
        Dispatcher.Call(c, m, 2147603668);
        // The object at 0x80050000 − 16932 gets a pair of calls: the first takes A1 = 0x80020000 −
        // 31372 and a second pointer in A2, the second takes the object alone.
        c.S1 = 2147811328u;
        c.S1 -= 16932;
        c.A0 = c.S1;
        c.S0 = 2147614720u;
        c.S0 -= 31372;
        c.A1 = c.S0;
        c.A2 = 2147811328u;
        c.A2 -= 17092;
        c.RA = 2147585880;
        Dispatcher.Call(c, m, 2147929548);
        c.A0 = c.S1;
        c.V0 = 2147811328u;
        c.V0 -= 16880;
        // The pointer 0x80050000 − 16880 is written to +48 between the two calls, so the second
        // call runs with that field already set.
        m.WriteU32(c.S1 + 48, c.V0);
        c.RA = 2147585900;
        Dispatcher.Call(c, m, 2147929712);
        c.S2 = 2147811328u;
        c.S2 -= 16620;
        c.A0 = c.S2;
        // A1 is copied from S0 before S0 is overwritten two lines later. The third object
        // therefore gets the same A1 as the second.
        c.A1 = c.S0;
        c.A2 = 2147811328u;
        c.A2 -= 16760;
        // S0 now holds 0xFFFFFFFF. Each halfword write below truncates it to 0xFFFF.
        c.S0 = uint.MaxValue;
        c.T0 = 2147811328u;
        c.T0 -= 16844;
        c.A3 = c.S0;
        c.V1 = 2147811328u;
        c.V1 -= 16816;
        c.V0 = 2147811328u;
        c.V0 -= 16788;
        // Sets +6 of the second object and +24 of three nearby records to 0xFFFF, and clears +26
        // of those records. All of this happens before the third object is set up.
        m.WriteU16(c.S1 + 6, (ushort)c.S0);
        m.WriteU16(c.T0 + 24, (ushort)c.A3);
        m.WriteU16(c.V1 + 24, (ushort)c.A3);
        m.WriteU16(c.V0 + 24, (ushort)c.A3);
        m.WriteU16(c.T0 + 26, 0);
        m.WriteU16(c.V1 + 26, 0);
        m.WriteU16(c.V0 + 26, 0);
        c.RA = 2147585988;
        Dispatcher.Call(c, m, 2147929548);
        // Repeats the pattern for the object at 0x80050000 − 16620, storing 0x80050000 − 16568 at
        // its +48 between its two calls.
        c.A0 = c.S2;
        c.V0 = 2147811328u;
        c.V0 -= 16568;
        m.WriteU32(c.S2 + 48, c.V0);
        c.RA = 2147586008;
        Dispatcher.Call(c, m, 2147929712);
        c.A0 = 2148204544u;
        c.A0 += 4816;
        c.V0 = 2147811328u;
        // Sets +6 of the third object and two further global halfwords to 0xFFFF. S0 still holds
        // all ones here.
        m.WriteU16(c.S2 + 6, (ushort)c.S0);
        m.WriteU16(c.V0 - 16508, (ushort)c.S0);
        c.V0 = 2147811328u;
        m.WriteU16(c.V0 - 16480, (ushort)c.S0);
        c.RA = 2147586040;
        Dispatcher.Call(c, m, 2147592160);
        // The next two calls use the same target on addresses 128 bytes apart (base + 4824 and
        // base + 4952), with A1 = 0 and then A1 = 1.
        c.A0 = 2148204544u;
        c.A0 += 4824;
        c.A1 = 0;
        c.RA = 2147586056;
        Dispatcher.Call(c, m, 2147599500);
        c.A0 = 2148204544u;
        c.A0 += 4952;
        c.A1 = 1;
        c.RA = 2147586072;
        Dispatcher.Call(c, m, 2147599500);
        c.A0 = 6;
        c.RA = 2147586080;
        Dispatcher.Call(c, m, 2147558420);
        // Restores the saved registers in reverse of the prologue and releases the frame.
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    // .globl func_80019038
    // Function: func_80019038 (0x80019038)
    // ROM: 0x19038
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019038(CpuContext c, IMemory m)
    {
        // Returns 2 in V0 when the call below reports −1, and 0 in every other case. S1 holds that
        // return value, starts at 0 and is reset from the stack on exit.
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0;
        c.V0 = 2147811328u;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 16456;
        c.A0 = c.S0;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 24, c.RA);
        // A3 becomes 0 when the signed byte at object+9 equals 4, and 1 for any other value. For
        // example, a byte of 2 gives 2 xor 4 = 6, which is non-zero, so A3 = 1.
        c.A3 = (uint)(sbyte)m.ReadU8(c.S0 + 9);
        c.A2 = m.ReadU32(c.V0 - 29336);
        c.A3 ^= 4;
        // A1 and A2 point at +420 and +436 of the record whose address is stored at 0x800B0000 −
        // 29336.
        c.A1 = c.A2 + 420;
        c.A2 = c.A2 + 436;
        c.A3 = 0u < c.A3 ? 1u : 0;
        c.RA = 2147586168;
        Dispatcher.Call(c, m, 2147603700);
        // The result is classified by signed value: −2 gives 0; −3 makes a call with A0 = 7 and
        // gives 0; anything below −3 gives 0; −1 follows the branch below; 0 and above give 0.
        c.V1 = c.V0;
        c.V0 = 4294967294u;
        if (c.V1 == c.V0)
        {
            c.V0 = (int)c.V1 < -1 ? 1u : 0;
            c.V0 = c.S1;
        }
        else
        {
            c.V0 = (int)c.V1 < -1 ? 1u : 0;
            if (c.V0 != 0u)
            {
                c.V0 = 4294967293u;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S1;
                    c.A0 = 7;
                    c.RA = 2147586236;
                    Dispatcher.Call(c, m, 2147878976);
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                }
            }
            else
            {
                c.V0 = 4294967293u;
                c.V0 = uint.MaxValue;
                if (c.V1 == c.V0)
                {
                    // On −1 the shared object goes to one routine, then a call is made with A0 =
                    // 4. This is the only path that sets S1 to 2.
                    c.V0 = c.S1;
                    c.A0 = c.S0;
                    c.RA = 2147586252;
                    Dispatcher.Call(c, m, 2147603688);
                    c.A0 = 4;
                    c.RA = 2147586260;
                    Dispatcher.Call(c, m, 2147878976);
                    c.S1 = 2;
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                }
            }
        }

        // V0 already holds the result. Only RA, S1 and S0 are reloaded.
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    // .globl func_800190F0
    // Function: func_800190F0 (0x800190F0)
    // ROM: 0x190F0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800190F0(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        // Passes the word at +8 of the caller's record as A1, with the shared object at 0x80050000
        // − 16456 as A0.
        c.A1 = m.ReadU32(c.A0 + 8);
        c.A0 = 2147811328u;
        c.A0 -= 16456;
        c.RA = 2147586312;
        Dispatcher.Call(c, m, 2147604416);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // .globl func_80019118
    // Function: func_80019118 (0x80019118)
    // ROM: 0x19118
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019118(CpuContext c, IMemory m)
    {
        // Arms the countdown by setting the counter at record+20 to 16 and storing the caller's A0
        // as the mode at +24. func_80019138 reads both.
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.V1 = m.ReadU32(c.V0 + 452);
        c.V0 = 16;
        m.WriteU32(c.V1 + 20, c.V0);
        m.WriteU32(c.V1 + 24, c.A0);
    }

    // .globl func_80019138
    // Function: func_80019138 (0x80019138)
    // ROM: 0x19138
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019138(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        // A0 keeps the base pointer read here. It stays in A0 until the call made when the count
        // expires.
        c.A0 = m.ReadU32(c.V0 - 29336);
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.A0 + 452);
        c.V0 = m.ReadU32(c.V1 + 20);
        // A counter of zero or below, including a negative one, leaves the record untouched and
        // returns 0.
        if ((int)c.V0 <= 0)
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            // Each call decrements the counter and writes it back. While it is still non-zero, the
            // result is 0.
            c.V0 = c.V0 - 1;
            if (c.V0 != 0u)
            {
                m.WriteU32(c.V1 + 20, c.V0);
            }
            else
            {
                // On reaching zero, mode 1 returns 4 without a call. Any other mode calls a
                // routine with the base pointer and 0x80050000 − 16260, then returns 1. Trace:
                // after arming with 16, calls 1 to 15 return 0, call 16 returns 4 or 1, and later
                // calls return 0.
                m.WriteU32(c.V1 + 20, c.V0);
                c.V1 = m.ReadU32(c.V1 + 24);
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.A1 = 4;
                }
                else
                {
                    c.A1 = 4;
                    c.A1 = 2147811328u;
                    c.A1 -= 16260;
                    c.RA = 2147586440;
                    Dispatcher.Call(c, m, 2147558048);
                    c.A1 = 1;
                }
            }
        }

        c.RA = m.ReadU32(c.SP + 16);
        // All paths leave their result in A1, which is moved to V0 here.
        c.V0 = c.A1;
        c.SP += 24;
    }

    // .globl func_8001919C
    // Function: func_8001919C (0x8001919C)
    // ROM: 0x1919C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001919C(CpuContext c, IMemory m)
    {
    }

    // .globl func_800191A4
    // Function: func_800191A4 (0x800191A4)
    // ROM: 0x191A4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800191A4(CpuContext c, IMemory m)
    {
        // Resets the counter at record+20 to 16 but, unlike func_80019118, leaves the mode at +24
        // unchanged. It then makes one call, leaving the caller's A0 in place.
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = m.ReadU32(c.V0 + 452);
        c.V0 = 16;
        m.WriteU32(c.V1 + 20, c.V0);
        c.RA = 2147586500;
        Dispatcher.Call(c, m, 2147558452);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // .globl func_800191D4
    // Function: func_800191D4 (0x800191D4)
    // ROM: 0x191D4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800191D4(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 - 29336);
        c.A0 = m.ReadU32(c.V0 + 452);
        c.V1 = m.ReadU32(c.A0 + 20);
        // Same countdown as func_80019138 without the mode check. A counter at or below zero
        // returns 0 and is left unchanged.
        if ((int)c.V1 <= 0)
        {
            c.V0 = 0;
            return;
        }

        c.V0 = 0;
        c.V0 = c.V1 - 1;
        m.WriteU32(c.A0 + 20, c.V0);
        // Returns 4 only when this decrement reaches zero. A counter of 1 gives 4; a counter of 5
        // stores 4 and gives 0.
        c.V0 = c.V0 < 1 ? 1u : 0;
        c.V0 = c.V0 << 2;
    }

    // .globl func_80019210_gt2_02
    // Function: func_80019210_gt2_02 (0x80019210)
    // ROM: 0x19210
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019210_gt2_02(CpuContext c, IMemory m)
    {
    }

    // .globl func_80019218
    // Function: func_80019218 (0x80019218)
    // ROM: 0x19218
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019218(CpuContext c, IMemory m)
    {
        // Maps 9 to 129, 10 to 130 and 4 to 131, and returns any other value unchanged.
        // func_80019250 reverses this mapping.
        c.V0 = 9;
        if (c.A0 != c.V0)
        {
            c.V0 = 10;
        }
        else
        {
            c.V0 = 10;
            c.V0 = 129;
            return;
        }

        if (c.A0 == c.V0)
        {
            c.V1 = 4;
        }
        else
        {
            c.V1 = 4;
            if (c.A0 == c.V1)
            {
                c.V0 = 131;
                return;
            }

            c.V0 = 131;
            c.V0 = c.A0;
            return;
        }

        // Reached only when A0 was 10.
        c.V0 = 130;
    }

    // .globl func_80019250
    // Function: func_80019250 (0x80019250)
    // ROM: 0x19250
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019250(CpuContext c, IMemory m)
    {
        // Reverse of func_80019218: 129 gives 9, 130 gives 10, 131 gives 4, and other values pass
        // through.
        c.V0 = 129;
        if (c.A0 != c.V0)
        {
            c.V0 = 130;
        }
        else
        {
            c.V0 = 130;
            c.V0 = 9;
            return;
        }

        if (c.A0 == c.V0)
        {
            c.V1 = 131;
        }
        else
        {
            c.V1 = 131;
            if (c.A0 == c.V1)
            {
                c.V0 = 4;
                return;
            }

            c.V0 = 4;
            c.V0 = c.A0;
            return;
        }

        c.V0 = 10;
    }

    // .globl func_80019288
    // Function: func_80019288 (0x80019288)
    // ROM: 0x19288
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019288(CpuContext c, IMemory m)
    {
        // Maps eight codes to 0–7: 195→3, 163→2, 194→1, 162→0, 193→7, 161→6, 192→5, 160→4. Any
        // other value also gives 0, the same as 162.
        c.V0 = 195;
        if (c.A0 != c.V0)
        {
            c.V0 = 163;
        }
        else
        {
            c.V0 = 163;
            c.V0 = 3;
            return;
        }

        if (c.A0 != c.V0)
        {
            c.V0 = 194;
        }
        else
        {
            c.V0 = 194;
            c.V0 = 2;
            return;
        }

        if (c.A0 != c.V0)
        {
            c.V0 = 162;
        }
        else
        {
            c.V0 = 162;
            c.V0 = 1;
            return;
        }

        if (c.A0 != c.V0)
        {
            c.V0 = 193;
        }
        else
        {
            c.V0 = 193;
            c.V0 = 0;
            return;
        }

        if (c.A0 != c.V0)
        {
            c.V0 = 161;
        }
        else
        {
            c.V0 = 161;
            c.V0 = 7;
            return;
        }

        if (c.A0 != c.V0)
        {
            c.V0 = 192;
        }
        else
        {
            c.V0 = 192;
            c.V0 = 6;
            return;
        }

        if (c.A0 == c.V0)
        {
            c.V0 = c.A0 ^ 160;
        }
        else
        {
            // A0 xor 160 is zero only for 160, so the set-if-below-1 and shift by 2 give 4 for 160
            // and 0 for anything else.
            c.V0 = c.A0 ^ 160;
            c.V0 = c.V0 < 1 ? 1u : 0;
            c.V0 = c.V0 << 2;
            return;
        }

        c.V0 = 5;
    }

    // .globl func_80019308
    // Function: func_80019308 (0x80019308)
    // ROM: 0x19308
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019308(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147586840;
        // The target address is func_80019250, so the caller's A0 is first mapped back, e.g. 130
        // to 10.
        Dispatcher.Call(c, m, 2147586640);
        c.A0 = c.V0;
        // An unsigned subtraction makes 9 and 10 give 0 and 1, which pass the < 2 test. Smaller
        // values wrap to huge numbers and fail it. Together with the equality test on 4, only 4, 9
        // and 10 continue.
        c.V1 = c.A0 - 9;
        c.V1 = c.V1 < 2 ? 1u : 0;
        c.V0 = c.A0 ^ 4;
        c.V0 = c.V0 < 1 ? 1u : 0;
        c.V1 = c.V1 | c.V0;
        if (c.V1 != 0u)
        {
            // Two-level lookup. A signed halfword index is read from the table at 0x80050000 −
            // 15620, indexed by the code, and the result points at 12-byte entries from 0x80050000
            // − 15916. For example, code 10 reads the halfword at +20; if it holds 2, V0 is that
            // base + 24.
            c.V1 = 2147811328u;
            c.V1 -= 15620;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)m.ReadU16(c.V0);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2147811328u;
            c.V0 -= 15916;
            c.V0 = c.V1 + c.V0;
        }
        else
        {
            // Codes other than 4, 9 and 10 return 0.
            c.V1 = 2147811328u;
            c.V0 = 0;
        }

        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // .globl func_8001937C
    // Function: func_8001937C (0x8001937C)
    // ROM: 0x1937C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001937C(CpuContext c, IMemory m)
    {
        // Writes kind 3 into the record. For func_80019388 and func_80019498, kind 3 means no
        // slot, and func_80019498 copies nothing for it.
        c.V0 = 3;
        m.WriteU32(c.A0, c.V0);
    }

    // .globl func_80019388
    // Function: func_80019388 (0x80019388)
    // ROM: 0x19388
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019388(CpuContext c, IMemory m)
    {
        // T0 is the kind written to the record and defaults to 3. A3 is the slot within the table
        // entry and defaults to 0.
        c.T0 = 3;
        c.A3 = 0;
        c.V1 = 2149384192u;
        c.V1 -= 26400;
        // Computes 82 × A2 + 10 as ((A2 × 5) << 3 + A2) << 1 + 10. For example, A2 = 2 gives 174,
        // added to the table at 0x801D0000 − 26400.
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << ((int)c.T0 & 31);
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 10;
        // The type byte at A1+2 picks kind and slot: 4 → kind 0 slot 0, 5 or 7 → kind 1 slot 1, 2
        // → kind 2 slot 2, and every other value stays kind 3.
        c.A1 = (uint)m.ReadU8(c.A1 + 2);
        c.A2 = c.V0 + c.V1;
        c.V0 = 4;
        if (c.A1 == c.V0)
        {
            c.V1 = c.A1;
            c.T0 = 0;
        }
        else
        {
            c.V1 = c.A1;
            c.V0 = (int)c.A1 < 5 ? 1u : 0;
            if (c.V0 == 0u)
            {
                c.V0 = 2;
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7;
                    c.T0 = 1;
                    c.A3 = c.T0;
                }
                else
                {
                    c.V0 = 7;
                    if (c.V1 == c.V0)
                    {
                        c.T0 = 1;
                        c.A3 = c.T0;
                    }
                }
            }
            else
            {
                c.V0 = 2;
                if (c.A1 == c.V0)
                {
                    c.T0 = 2;
                    c.A3 = c.T0;
                }
            }
        }

        // The kind is stored at record+0 even when it is 3. Only kinds 0–2 go on to the copy
        // below.
        m.WriteU32(c.A0, c.T0);
        c.V0 = 3;
        if (c.T0 == c.V0)
        {
            c.V0 = c.A3 << 1;
            return;
        }

        // Computes the slot offset as 11 × A3 via (3 × A3) << 2 − A3. Slot 2 gives 22, so the
        // three 11-byte slots sit at +0, +11 and +22 of the entry.
        c.V0 = c.A3 << 1;
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A3;
        c.V0 = c.A2 + c.V0;
        // Each ReadWordLeft/ReadWordRight pair assembles one unaligned 32-bit word. Two words and
        // three bytes copy the slot's 11 bytes into record+8 to +18.
        c.T1 = m.ReadWordLeft(c.T1, c.V0 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.V0);
        c.T2 = m.ReadWordLeft(c.T2, c.V0 + 7);
        c.T2 = m.ReadWordRight(c.T2, c.V0 + 4);
        c.T3 = (uint)(sbyte)m.ReadU8(c.V0 + 8);
        c.T4 = (uint)(sbyte)m.ReadU8(c.V0 + 9);
        m.WriteWordLeft(c.A0 + 11, c.T1);
        m.WriteWordRight(c.A0 + 8, c.T1);
        m.WriteWordLeft(c.A0 + 15, c.T2);
        m.WriteWordRight(c.A0 + 12, c.T2);
        m.WriteU8(c.A0 + 16, (byte)c.T3);
        m.WriteU8(c.A0 + 17, (byte)c.T4);
        c.T1 = (uint)(sbyte)m.ReadU8(c.V0 + 10);
        m.WriteU8(c.A0 + 18, (byte)c.T1);
        // A second per-slot 4-byte value at entry+45+4 × slot goes to record+4 to +7, also through
        // an unaligned pair.
        c.V0 = c.A3 << 2;
        c.V0 = c.V0 + 45;
        c.V0 = c.A2 + c.V0;
        c.T1 = m.ReadWordLeft(c.T1, c.V0 + 3);
        c.T1 = m.ReadWordRight(c.T1, c.V0);
        m.WriteWordLeft(c.A0 + 7, c.T1);
        m.WriteWordRight(c.A0 + 4, c.T1);
    }

    // .globl func_80019498
    // Function: func_80019498 (0x80019498)
    // ROM: 0x19498
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019498(CpuContext c, IMemory m)
    {
        // Mirrors func_80019388 in the other direction: the record's kind picks the slot, and the
        // record's bytes are written back into the 82-byte table entry for index A1.
        c.A3 = 3;
        c.A2 = 0;
        c.V1 = 2149384192u;
        c.V1 -= 26400;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << ((int)c.A3 & 31);
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 10;
        // Kind 0, 1 or 2 selects the slot of the same number. Any other kind, including 3 and
        // negative values, leaves A3 at 3, and the method returns without writing.
        c.A1 = m.ReadU32(c.A0);
        c.T0 = c.V0 + c.V1;
        c.V0 = 1;
        if (c.A1 == c.V0)
        {
            c.V1 = c.A1;
            c.A3 = 1;
            c.A2 = c.A3;
        }
        else
        {
            c.V1 = c.A1;
            c.V0 = (int)c.A1 < 2 ? 1u : 0;
            if (c.V0 == 0u)
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    c.A3 = 2;
                    c.A2 = c.A3;
                }
            }
            else
            {
                c.V0 = 2;
                if (c.A1 == 0u)
                {
                    c.A3 = 0;
                }
            }
        }

        c.V0 = 3;
        if (c.A3 == c.V0)
        {
            c.V0 = c.A2 << 1;
            return;
        }

        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.T0 + c.V0;
        // Copies record+8 to +18 into the 11-byte slot, then record+4 to +7 into entry+45+4 ×
        // slot. These are the same offsets func_80019388 reads from.
        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11);
        c.T1 = m.ReadWordRight(c.T1, c.A0 + 8);
        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15);
        c.T2 = m.ReadWordRight(c.T2, c.A0 + 12);
        c.T3 = (uint)(sbyte)m.ReadU8(c.A0 + 16);
        c.T4 = (uint)(sbyte)m.ReadU8(c.A0 + 17);
        m.WriteWordLeft(c.V0 + 3, c.T1);
        m.WriteWordRight(c.V0, c.T1);
        m.WriteWordLeft(c.V0 + 7, c.T2);
        m.WriteWordRight(c.V0 + 4, c.T2);
        m.WriteU8(c.V0 + 8, (byte)c.T3);
        m.WriteU8(c.V0 + 9, (byte)c.T4);
        c.T1 = (uint)(sbyte)m.ReadU8(c.A0 + 18);
        m.WriteU8(c.V0 + 10, (byte)c.T1);
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + 45;
        c.V0 = c.T0 + c.V0;
        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 7);
        c.T1 = m.ReadWordRight(c.T1, c.A0 + 4);
        m.WriteWordLeft(c.V0 + 3, c.T1);
        m.WriteWordRight(c.V0, c.T1);
    }

    // .globl func_80019598
    // Function: func_80019598 (0x80019598)
    // ROM: 0x19598
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019598(CpuContext c, IMemory m)
    {
        // Searches the record in A0 for the byte code in A1. It returns 4–9 for a match at +12 to
        // +17, 2 for a match at +10 (or +6), 3 for a match at +11 (or +7), and −1 when nothing
        // matches.
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.V1 = 4;
        c.A1 = c.S0 + 8;
        m.WriteU32(c.SP + 20, c.RA);
        bool found = false;
        // Scans indexes 4 to 9, reading the byte at record+8+index, and stops at the first match
        // with the index in V0. Irq.Poll runs once per miss.
        while (true)
        {
            c.V0 = (int)c.V1 < 10 ? 1u : 0;
            if (c.V0 == 0u)
            {
                c.V0 = c.A1 + c.V1;
                break;
            }

            c.V0 = c.A1 + c.V1;
            c.V0 = (uint)m.ReadU8(c.V0);
            if (c.V0 == c.A0)
            {
                c.V0 = c.V1;
                found = true;
                break;
            }

            c.V0 = c.V1;
            c.V1 = c.V1 + 1;
            Irq.Poll(c, m);
        }

        // With no match in the scan, the kind word at record+0 decides which other bytes are
        // tested.
        if (!found)
        {
            bool checkEleven = false;
            c.V1 = m.ReadU32(c.S0);
            c.V0 = 1;
            // Kind 1 tests +10, then +11. After that, +6 is tested only when byte +10 has its top
            // bit set, and +7 only when the signed byte +11 is negative.
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.V1 < 2 ? 1u : 0;
                c.V1 = (uint)m.ReadU8(c.S0 + 10);
                c.V0 = c.V1 & 255;
                if (c.V0 == c.A0)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    c.V0 = (uint)m.ReadU8(c.S0 + 11);
                    if (c.V0 == c.A0)
                    {
                        c.V0 = c.V1 << 24;
                        Irq.Poll(c, m);
                        c.V0 = 3;
                    }
                    else
                    {
                        bool matchedSix = false;
                        c.V0 = c.V1 << 24;
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)m.ReadU8(c.S0 + 6);
                            matchedSix = c.V0 == c.A0;
                            c.V0 = 2;
                        }

                        if (!matchedSix)
                        {
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 11);
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = uint.MaxValue;
                            }
                            else
                            {
                                c.V0 = uint.MaxValue;
                                c.V1 = (uint)m.ReadU8(c.S0 + 7);
                                if (c.V1 == c.A0)
                                {
                                    c.V0 = 3;
                                }
                                else
                                {
                                    c.V0 = 3;
                                    c.V0 = uint.MaxValue;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Kind 2 tests +10 and +11 with the raw code first. If both miss, it retries both
                // with the code mapped by func_80019218.
                c.V0 = (int)c.V1 < 2 ? 1u : 0;
                if (c.V0 == 0u)
                {
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = uint.MaxValue;
                        c.V0 = (uint)m.ReadU8(c.S0 + 10);
                        if (c.V0 == c.A0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            c.V0 = (uint)m.ReadU8(c.S0 + 11);
                            if (c.V0 == c.A0)
                            {
                                c.V0 = 3;
                            }
                            else
                            {
                                c.RA = 2147587664;
                                // The target is func_80019218 and A0 still holds the code, so for
                                // example 9 is retried as 129 against +10 and then +11.
                                Dispatcher.Call(c, m, 2147586584);
                                c.V1 = (uint)m.ReadU8(c.S0 + 10);
                                c.A0 = c.V0;
                                if (c.V1 == c.A0)
                                {
                                    c.V0 = 2;
                                }
                                else
                                {
                                    c.V0 = 2;
                                    checkEleven = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any kind above 2 returns −1 without reading the record bytes.
                        c.V0 = uint.MaxValue;
                    }
                }
                else
                {
                    c.V0 = 2;
                    // Kind 0 tests +10, then falls through to the shared +11 test. Negative kinds
                    // return −1.
                    if (c.V1 == 0u)
                    {
                        c.V0 = uint.MaxValue;
                        c.V0 = (uint)m.ReadU8(c.S0 + 10);
                        if (c.V0 == c.A0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            checkEleven = true;
                        }
                    }
                    else
                    {
                        c.V0 = uint.MaxValue;
                    }
                }
            }

            // Shared final test: a match at +11 gives 3 and a miss gives −1. It uses the code in
            // A0, which kind 2 has already mapped.
            if (checkEleven)
            {
                c.V0 = (uint)m.ReadU8(c.S0 + 11);
                if (c.V0 != c.A0)
                {
                    c.V0 = uint.MaxValue;
                }
                else
                {
                    c.V0 = uint.MaxValue;
                    c.V0 = 3;
                }
            }
        }

        // Restores RA and S0. V0 carries the search result.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
