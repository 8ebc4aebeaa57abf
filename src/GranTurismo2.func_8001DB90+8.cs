/*
 * Runs a set of routines against a CPU register context and a memory image. Each routine works on
 * one fixed-address record: 0x8004FB54, 0x8004FBD0, 0x8004FC74 or 0x8004FD30. Setup methods reset
 * a countdown to 24, fill in their record, call 0x8001B6DC and then write a start index to byte
 * +20. Update methods decrement that countdown and call 0x8001B760 when it reaches zero, then act
 * on the status from 0x8001B868, returning 1 for a chosen index, 2 for -1 and 0 otherwise. For
 * 0x8004FBD0 and 0x8004FC74, the chosen index is saved to a byte that the matching setup reads
 * back on its next run.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DB90(CpuContext c, IMemory m)
    {
        // Opens a 40-byte frame with RA and S0–S3 spilled at SP+16..32 so they can be restored at
        // the end. S3 keeps the object pointer and S0 the second argument across the calls, and S1
        // holds the return value, starting at 0.
        c.SP -= 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S3 = c.A0;
        c.S0 = c.A1;
        c.S1 = 0u;

        // Count down the timer; run the expiry routine when it reaches zero.
        c.V1 = m.ReadU32(c.S3 + 456u);
        c.V0 = m.ReadU32(c.V1 + 20u);
        // Object+456 points to the record whose word +20 is the countdown. The signed test leaves
        // a zero or negative count alone, so the expiry call fires only on the step from 1 to 0.
        if ((int)c.V0 > 0)
        {
            c.V0 -= 1u;
            m.WriteU32(c.V1 + 20u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = 0x8004FB54u;
                c.RA = 0x8001DBDCu;
                Dispatcher.Call(c, m, 0x8001B760u);
            }
        }

        // A nonzero second argument passes object+420 to 0x8001B868; zero passes a null pointer.
        c.A1 = c.S0 != 0u ? c.S3 + 420u : 0u;
        c.S2 = 0x8004FB54u;
        c.A0 = c.S2;
        c.RA = 0x8001DBF8u;
        Dispatcher.Call(c, m, 0x8001B868u);
        c.S0 = c.V0;

        // -4 and -3 only call 0x80060840 and -2 does nothing, so all three return 0. -1 also calls
        // 0x8001B7F0 and returns 2. Any other value, including one below -4, is treated as a
        // chosen index and returns 1.
        switch ((int)c.S0)
        {
            case -4:
                c.A0 = 0u;
                c.RA = 0x8001DC44u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case -3:
                c.A0 = 6u;
                c.RA = 0x8001DC54u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case -2:
                break;
            case -1:
                c.A0 = 4u;
                c.RA = 0x8001DC64u;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = c.S2;
                c.RA = 0x8001DC6Cu;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.S1 = 2u;
                break;
            default:
                c.A0 = 3u;
                c.RA = 0x8001DC7Cu;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = 0x8004FB54u;
                c.RA = 0x8001DC88u;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                // Only the low 8 bits of the chosen index are kept.
                m.WriteU8(0x801D55A9u, (byte)c.S0);
                // Index 1 sets the halfword to 4 and the word to 1, and any other index sets 3 and
                // 0. The word is then read back and copied to 0x801C361C before 0x800157C0 is
                // called with the object and 0x800524B4.
                if (c.S0 == 1u)
                {
                    m.WriteU16(0x800F3954u, 4);
                    m.WriteU32(0x800F05A0u, c.S0);
                }
                else
                {
                    m.WriteU16(0x800F3954u, 3);
                    m.WriteU32(0x800F05A0u, 0u);
                }
                c.A0 = c.S3;
                c.A1 = 0x800524B4u;
                c.S1 = 1u;
                c.V1 = m.ReadU32(0x800F05A0u);
                m.WriteU8(0x801C3352u, 0);
                m.WriteU32(0x801C361Cu, c.V1);
                c.RA = 0x8001DCF8u;
                Dispatcher.Call(c, m, 0x800157C0u);
                break;
        }

        // The result goes back in V0, and the saved registers and SP are restored in reverse order
        // of the prologue.
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DD18(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Passes 0x8001BB88 the record in A0, the word at object+452 in A2 and the word at +8 of
        // the second argument in A1.
        c.A2 = m.ReadU32(c.A0 + 452u);
        c.A1 = m.ReadU32(c.A1 + 8u);
        c.A0 = 0x8004FB54u;
        c.RA = 0x8001DD34u;
        Dispatcher.Call(c, m, 0x8001BB88u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DD44(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // Reads the saved start index sign-extended. Only the upper bound is checked, so 4 and up
        // become 0 while a negative byte passes through.
        c.S0 = (uint)(sbyte)m.ReadU8(0x801D55A6u);
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.S2 = c.A1;
        if ((int)c.S0 >= 4) c.S0 = 0u;
        c.V0 = 24u;
        // Resets to 24 the countdown that func_8001DE30 decrements.
        m.WriteU32(c.V1 + 20u, c.V0);
        c.RA = 0x8001DD8Cu;
        Dispatcher.Call(c, m, 0x80023590u);

        c.V1 = 0x8004FBD0u;
        // A nonzero result from 0x80023590 writes count 4 to bytes 0 and 2, 10 at +8 and 123 at
        // +18. Zero writes 3, 20 and 150 instead.
        if (c.V0 != 0u)
        {
            m.WriteU8(c.V1, 4);
            m.WriteU8(c.V1 + 2u, 4);
            m.WriteU16(c.V1 + 8u, 10);
            c.V0 = 123u;
        }
        else
        {
            // With only three entries the index is clamped again, so a saved 3 becomes 0.
            if ((int)c.S0 >= 3) c.S0 = 0u;
            m.WriteU8(c.V1, 3);
            m.WriteU8(c.V1 + 2u, 3);
            m.WriteU16(c.V1 + 8u, 20);
            c.V0 = 150u;
        }
        m.WriteU16(c.V1 + 18u, (ushort)c.V0);

        c.S1 = 0x8004FBD0u;
        c.A0 = c.S1;
        c.RA = 0x8001DE00u;
        Dispatcher.Call(c, m, 0x8001B6DCu);
        // A nonzero second argument takes the start index from 0x801C3350 instead of the saved
        // one; func_8001DE30 writes both bytes when an index is chosen. Byte +20 is written only
        // after 0x8001B6DC returns.
        if (c.S2 != 0u)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(0x801C3350u);
            m.WriteU8(c.S1 + 20u, (byte)c.V0);
        }
        else
        {
            m.WriteU8(c.S1 + 20u, (byte)c.S0);
        }

        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DE30(CpuContext c, IMemory m)
    {
        c.SP -= 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // Uses the same register roles as func_8001DB90: S3 is the object, S0 the second argument
        // and S1 the return value.
        c.S3 = c.A0;
        c.S0 = c.A1;
        c.S1 = 0u;

        // Count down the timer; run the expiry routine when it reaches zero.
        c.V1 = m.ReadU32(c.S3 + 456u);
        c.V0 = m.ReadU32(c.V1 + 20u);
        if ((int)c.V0 > 0)
        {
            c.V0 -= 1u;
            m.WriteU32(c.V1 + 20u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = 0x8004FBD0u;
                c.RA = 0x8001DE7Cu;
                Dispatcher.Call(c, m, 0x8001B760u);
            }
        }

        // A nonzero second argument selects object+420 as the extra pointer; zero passes 0.
        c.A1 = c.S0 != 0u ? c.S3 + 420u : 0u;
        c.S2 = 0x8004FBD0u;
        c.A0 = c.S2;
        c.RA = 0x8001DE98u;
        Dispatcher.Call(c, m, 0x8001B868u);
        c.S0 = c.V0;

        // Status handling matches func_8001DB90: any value outside -4..-1 counts as a chosen index
        // and returns 1.
        switch ((int)c.S0)
        {
            case -4:
                c.A0 = 0u;
                c.RA = 0x8001DEE4u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case -3:
                c.A0 = 6u;
                c.RA = 0x8001DEF4u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case -2:
                break;
            case -1:
                c.A0 = 4u;
                c.RA = 0x8001DF04u;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = c.S2;
                c.RA = 0x8001DF0Cu;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.S1 = 2u;
                break;
            default:
                c.A0 = 3u;
                c.RA = 0x8001DF1Cu;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = 0x8004FBD0u;
                // The chosen index goes to 0x801C3350 and 0x801D55A6, the two bytes that
                // func_8001DD44 reads as its start index.
                m.WriteU8(0x801C3350u, (byte)c.S0);
                m.WriteU8(0x801D55A6u, (byte)c.S0);
                c.RA = 0x8001DF44u;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.A0 = c.S3;
                // After 0x8001B7F0, 0x800157C0 is called with the object and 0x80052364.
                c.A1 = 0x80052364u;
                c.RA = 0x8001DF54u;
                Dispatcher.Call(c, m, 0x800157C0u);
                c.S1 = 1u;
                break;
        }

        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DF78(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Hands record 0x8004FBD0 to 0x8001BB88, with A2 from object+452 and A1 from +8 of the
        // second argument.
        c.A2 = m.ReadU32(c.A0 + 452u);
        c.A1 = m.ReadU32(c.A1 + 8u);
        c.A0 = 0x8004FBD0u;
        c.RA = 0x8001DF94u;
        Dispatcher.Call(c, m, 0x8001BB88u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DFA4(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // Reads the start index saved by func_8001E0B0; values of 5 and up are reset to 0.
        c.S1 = (uint)(sbyte)m.ReadU8(0x801D55A7u);
        c.V1 = m.ReadU32(c.A0 + 456u);
        if ((int)c.S1 >= 5) c.S1 = 0u;
        c.V0 = 24u;
        m.WriteU32(c.V1 + 20u, c.V0);
        c.RA = 0x8001DFE4u;
        Dispatcher.Call(c, m, 0x8001D558u);

        c.V1 = 0x8004FC74u;
        // A nonzero result from 0x8001D558 gives count 6 and pointer 0x8004FBFC. Zero gives count
        // 5 and pointer 0x8004FC10 and moves the index down by one, floored at 0, so a saved 3
        // becomes 2 and a saved 0 stays 0.
        if (c.V0 != 0u)
        {
            c.A0 = 6u;
            c.V0 = 0x8004FBFCu;
        }
        else
        {
            c.S1 -= 1u;
            if ((int)c.S1 < 0) c.S1 = 0u;
            c.A0 = 5u;
            c.V0 = 0x8004FC10u;
        }
        m.WriteU8(c.V1, (byte)c.A0);
        m.WriteU32(c.V1 + 12u, c.V0);
        if ((int)c.S1 >= (int)c.A0) c.S1 = c.A0 - 1u;

        // Top bits of the two flag bytes are set only when the matching halfwords are zero.
        c.A2 = 0x801C98E0u;
        c.A1 = 0x8004FC4Cu;
        // Bit 7 is masked off first, so an earlier flag is cleared when its halfword is nonzero.
        // The halfwords sit at 0x801CD554 and 0x801D557C, and the flag bytes at 0x8004FC4C and
        // 0x8004FC60.
        c.A0 = m.ReadU8(c.A1) & 0x7Fu;
        c.V0 = (uint)(short)m.ReadU16(c.A2 + 0x3C74u);
        m.WriteU8(c.A1, (byte)(c.V0 == 0u ? c.A0 | 0x80u : c.A0));
        c.V0 = m.ReadU8(c.A1 + 20u) & 0x7Fu;
        c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x7C9Cu);
        if (c.V1 == 0u) c.V0 |= 0x80u;
        m.WriteU8(c.A1 + 20u, (byte)c.V0);

        c.S0 = 0x8004FC74u;
        c.A0 = c.S0;
        c.RA = 0x8001E098u;
        Dispatcher.Call(c, m, 0x8001B6DCu);
        // The start index is written into byte +20 of 0x8004FC74 only after the 0x8001B6DC call.
        m.WriteU8(c.S0 + 20u, (byte)c.S1);

        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001E0B0(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S2 = c.A0;
        c.S1 = c.A1;
        // S2 keeps the object, S1 holds the second argument and later the status, and S0 holds the
        // return value.
        c.S0 = 0u;

        // Count down the timer; run the expiry routine when it reaches zero.
        c.V1 = m.ReadU32(c.S2 + 456u);
        c.V0 = m.ReadU32(c.V1 + 20u);
        if ((int)c.V0 > 0)
        {
            c.V0 -= 1u;
            m.WriteU32(c.V1 + 20u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = 0x8004FC74u;
                c.RA = 0x8001E0F8u;
                Dispatcher.Call(c, m, 0x8001B760u);
            }
        }

        c.A1 = c.S1 != 0u ? c.S2 + 420u : 0u;
        c.A0 = 0x8004FC74u;
        c.RA = 0x8001E110u;
        Dispatcher.Call(c, m, 0x8001B868u);
        c.S1 = c.V0;

        // Statuses -4..5 are looked up in the game's jump table; any other goes to the default case.
        c.V1 = c.S1 + 4u;
        uint caseAddress;
        // For example, status 2 gives index 6, and the case address is the word at 0x8002732C.
        // Status -5 wraps to 0xFFFFFFFF, fails the unsigned test and goes to 0x8001E1F0, as does
        // any status above 5.
        if (c.V1 < 10u)
        {
            c.V1 = 0x80027314u + (c.V1 << 2);
            c.V0 = m.ReadU32(c.V1);
            caseAddress = c.V0;
        }
        else
        {
            c.V0 = 0x80020000u;
            caseAddress = 0x8001E1F0u;
        }

        switch (caseAddress)
        {
            case 0x8001E140u:
                c.A0 = 0u;
                c.RA = 0x8001E148u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case 0x8001E150u:
                c.A0 = 6u;
                c.RA = 0x8001E158u;
                Dispatcher.Call(c, m, 0x80060840u);
                break;
            case 0x8001E160u:
                c.A0 = 4u;
                c.RA = 0x8001E168u;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = 0x8004FC74u;
                c.RA = 0x8001E174u;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.S0 = 2u;
                break;
            case 0x8001E17Cu:
                c.A0 = 3u;
                // Saves the status to 0x801D55A7 for func_8001DFA4 and to 0x801C3351, and stores
                // status minus 4 as a halfword at 0x801C3356.
                m.WriteU8(0x801D55A7u, (byte)c.S1);
                c.RA = 0x8001E198u;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = 0x8004FC74u;
                c.S0 = 0x801C3350u;
                c.V0 = c.S1 - 4u;
                m.WriteU8(c.S0 + 1u, (byte)c.S1);
                m.WriteU16(c.S0 + 6u, (ushort)c.V0);
                c.RA = 0x8001E1B8u;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.A0 = c.S2;
                c.S1 = 0x80052460u;
                c.A1 = c.S1;
                c.RA = 0x8001E1CCu;
                Dispatcher.Call(c, m, 0x800157C0u);
                c.V1 = 0x8004FDDCu;
                // After 0x800157C0 returns, the halfword is read back sign-extended and used to
                // index the word table at 0x8004FDDC. The word is stored at 0x80052470; for
                // example, status 5 stores 1 and reads 0x8004FDE0.
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 6u);
                c.V0 = m.ReadU32((c.V0 << 2) + c.V1);
                c.S0 = 1u;
                m.WriteU32(c.S1 + 16u, c.V0);
                break;
            case 0x8001E1F0u:
                c.A0 = 3u;
                m.WriteU8(0x801D55A7u, (byte)c.S1);
                c.RA = 0x8001E20Cu;
                Dispatcher.Call(c, m, 0x80060840u);
                c.A0 = 0x8004FC74u;
                c.V0 = 0x801C3350u;
                // This case stores 0xFFFF at 0x801C3356. The word from table 0x8004FC94, indexed
                // by status, goes to 0x80052418 before 0x800157C0 runs; for example, status 2
                // reads 0x8004FC9C.
                c.V1 = uint.MaxValue;
                m.WriteU8(c.V0 + 1u, (byte)c.S1);
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                c.RA = 0x8001E22Cu;
                Dispatcher.Call(c, m, 0x8001B7F0u);
                c.A0 = c.S2;
                c.A1 = 0x8005240Cu;
                c.V1 = 0x8004FC94u;
                c.V0 = m.ReadU32((c.S1 << 2) + c.V1);
                c.S0 = 1u;
                m.WriteU32(c.A1 + 12u, c.V0);
                c.RA = 0x8001E258u;
                Dispatcher.Call(c, m, 0x800157C0u);
                break;
            // Returns 0 with no further work.
            case 0x8001E258u:
                break;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }

        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001E274(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Hands record 0x8004FC74 to 0x8001BB88, with A2 from object+452 and A1 from +8 of the
        // second argument.
        c.A2 = m.ReadU32(c.A0 + 452u);
        c.A1 = m.ReadU32(c.A1 + 8u);
        c.A0 = 0x8004FC74u;
        c.RA = 0x8001E290u;
        Dispatcher.Call(c, m, 0x8001BB88u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001E2A0(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A2 = 0x801C98E0u;
        // Reads the saved start index from 0x801D55A8 and resets it to 0 when it is 3 or more. The
        // countdown is reset to 24 as in the other setups.
        c.S1 = (uint)(sbyte)m.ReadU8(0x801D55A8u);
        c.V1 = m.ReadU32(c.A0 + 456u);
        if ((int)c.S1 >= 3) c.S1 = 0u;
        c.V0 = 24u;
        m.WriteU32(c.V1 + 20u, c.V0);

        // Top bits of the two flag bytes are set only when the matching halfwords are zero.
        c.A1 = 0x8004FD08u;
        // Applies the same flag rule as func_8001DFA4, here to the bytes 0x8004FD08 and
        // 0x8004FD1C.
        c.A0 = m.ReadU8(c.A1) & 0x7Fu;
        c.V0 = (uint)(short)m.ReadU16(c.A2 + 0x3C74u);
        m.WriteU8(c.A1, (byte)(c.V0 == 0u ? c.A0 | 0x80u : c.A0));
        c.V0 = m.ReadU8(c.A1 + 20u) & 0x7Fu;
        c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x7C9Cu);
        if (c.V1 == 0u) c.V0 |= 0x80u;
        m.WriteU8(c.A1 + 20u, (byte)c.V0);

        c.S0 = 0x8004FD30u;
        c.A0 = c.S0;
        c.RA = 0x8001E334u;
        Dispatcher.Call(c, m, 0x8001B6DCu);
        // The start index goes into byte +20 of 0x8004FD30 after 0x8001B6DC returns.
        m.WriteU8(c.S0 + 20u, (byte)c.S1);

        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }
}
