/*
 * Holds thin entry points that forward to routines reached through Dispatcher.Call, plus pad setup
 * sequences that run fixed chains of calls on the shared CpuContext and IMemory. Most stubs load a
 * target into T2 and a selector into T1, then call the target held in T2; the two critical-section
 * methods call LibApi directly. PAD_init and InitPAD keep their four arguments in S0–S3 across six
 * calls and pass them to a final call. They then set the word at 0x800A8CA4 to 1, the same word
 * SetInitPadFlag writes and ReadInitPadFlag returns. Arguments arrive in A0–A3 and results leave
 * in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void FlushCache(CpuContext c, IMemory m)
    {
        // T2 is both the value left in the context and the address handed to Dispatcher.Call, so
        // the target is 160 and the selector 68 stays in T1 for it to read; every stub below
        // follows this shape with other pairs.
        c.T2 = 160;
        c.T1 = 68;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_sdk_EnterCriticalSection(CpuContext c, IMemory m)
    {
        // Passes the same context and memory straight to LibApi with no register setup;
        // gt2_sdk_ExitCriticalSection is its counterpart.
        RecompOne.Runtime.Sdk.LibApi.EnterCriticalSection(c, m);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void OpenEvent(CpuContext c, IMemory m)
    {
        // Same forwarding shape with target 176 and selector 8; CloseEvent and EnableEvent use the
        // same target with selectors 9 and 12.
        c.T2 = 176;
        c.T1 = 8;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void EnableEvent(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 12;
        Dispatcher.Call(c, m, c.T2);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_sdk_ExitCriticalSection(CpuContext c, IMemory m)
    {
        RecompOne.Runtime.Sdk.LibApi.ExitCriticalSection(c, m);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CloseEvent(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 9;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GPU_cw(CpuContext c, IMemory m)
    {
        c.T2 = 160;
        c.T1 = 73;
        Dispatcher.Call(c, m, c.T2);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Krom2RawAdd(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 81;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _exit(CpuContext c, IMemory m)
    {
        c.T2 = 160;
        c.T1 = 58;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ChangeClearPAD(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 91;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetInitPadFlag(CpuContext c, IMemory m)
    {
        // 0x800B0000 - 0x735C gives 0x800A8CA4, the flag word that ReadInitPadFlag reads and the
        // pad setup routines set to 1; the full 32-bit A0 is stored unchanged.
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x735C, c.A0);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ReadInitPadFlag(CpuContext c, IMemory m)
    {
        // Returns the whole stored word in V0, so any value SetInitPadFlag wrote comes back as is,
        // not reduced to 0 or 1.
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x735C);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PAD_init(CpuContext c, IMemory m)
    {
        // Opens a 0x28-byte frame, saving S0–S3 at +0x10..+0x1C and RA at +0x20, and moves A0–A3
        // into S0–S3 so the arguments survive the calls below.
        c.SP = c.SP - 0x28;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x20, c.RA);
        c.S3 = c.A3;
        // Each call first sets RA to the address it returns to; the six calls run in this fixed
        // order, with A0 cleared only before the fifth, at 0x8008C998.
        c.RA = 0x8008C9F0;
        Dispatcher.Call(c, m, 0x8008CCC8);
        c.RA = 0x8008C9F8;
        Dispatcher.Call(c, m, 0x8008C918);
        c.RA = 0x8008CA00;
        Dispatcher.Call(c, m, 0x8008CD60);
        c.RA = 0x8008CA08;
        Dispatcher.Call(c, m, 0x8008C948);
        c.A0 = 0;
        c.RA = 0x8008CA10;
        Dispatcher.Call(c, m, 0x8008C998);
        c.RA = 0x8008CA18;
        Dispatcher.Call(c, m, 0x8008CB14);
        // Puts the caller's original four arguments back in A0–A3 for the final call at
        // 0x8008CDD8.
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.A3 = c.S3;
        c.RA = 0x8008CA2C;
        Dispatcher.Call(c, m, 0x8008CDD8);
        // The flag is set to 1 only after every call in the chain has returned.
        c.V0 = 1;
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x735C, c.V0);
        // Restores the saved registers and releases the frame, so the caller sees its S0–S3, RA
        // and SP unchanged.
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void InitPAD(CpuContext c, IMemory m)
    {
        // Same sequence as PAD_init, with different return addresses and a final call to
        // 0x8008CDE8 instead of 0x8008CDD8.
        c.SP = c.SP - 0x28;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x20, c.RA);
        c.S3 = c.A3;
        c.RA = 0x8008CA80;
        Dispatcher.Call(c, m, 0x8008CCC8);
        c.RA = 0x8008CA88;
        Dispatcher.Call(c, m, 0x8008C918);
        c.RA = 0x8008CA90;
        Dispatcher.Call(c, m, 0x8008CD60);
        c.RA = 0x8008CA98;
        Dispatcher.Call(c, m, 0x8008C948);
        c.A0 = 0;
        c.RA = 0x8008CAA0;
        Dispatcher.Call(c, m, 0x8008C998);
        c.RA = 0x8008CAA8;
        Dispatcher.Call(c, m, 0x8008CB14);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.A3 = c.S3;
        c.RA = 0x8008CABC;
        Dispatcher.Call(c, m, 0x8008CDE8);
        c.V0 = 1;
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x735C, c.V0);
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StartPAD(CpuContext c, IMemory m)
    {
        // Uses a 0x18-byte frame that saves only RA, because no S register is touched.
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8008CAF4;
        Dispatcher.Call(c, m, 0x8008CDF8);
        c.A0 = 0;
        c.RA = 0x8008CAFC;
        Dispatcher.Call(c, m, 0x8008C998);
        c.RA = 0x8008CB04;
        Dispatcher.Call(c, m, 0x8008CD38);
        c.RA = m.ReadU32(c.SP + 0x10);
        // V0 is set after the last call, so the result is always 1 whatever the callees left in
        // V0.
        c.V0 = 1;
        c.SP = c.SP + 0x18;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PAD_OBJ_16C(CpuContext c, IMemory m)
    {
        // Saves RA and S0, since S0 carries the block address across two calls.
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x14, c.RA);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.RA = 0x8008CB24;
        Dispatcher.Call(c, m, 0x8008C918);
        c.A0 = 1;
        // V1 = 0x801F0D54 and S0 = 0x801F0D50 address a 16-byte block: word 0 cleared, word 1 =
        // 0x8008CB8C, word 2 = 0x8008CBF4, word 3 cleared.
        c.V1 = 0x801F0000;
        c.V1 = c.V1 + 0xD54;
        c.S0 = c.V1 - 4;
        c.V0 = 0x80090000;
        c.V0 = c.V0 - 0x3474;
        m.WriteU32(c.V1 + 0, c.V0);
        c.V0 = 0x80090000;
        c.V0 = c.V0 - 0x340C;
        m.WriteU32(c.V1 + 4, c.V0);
        c.At = 0x801F0000;
        m.WriteU32(c.At + 0xD50, 0x00000000);
        c.At = 0x801F0000;
        m.WriteU32(c.At + 0xD5C, 0x00000000);
        // A0 still holds the 1 set before the block was filled, so both calls get A0 = 1 and A1 =
        // the block address.
        c.A1 = c.S0;
        c.RA = 0x8008CB64;
        Dispatcher.Call(c, m, 0x8008CC38);
        c.A0 = 1;
        c.A1 = c.S0;
        c.RA = 0x8008CB70;
        Dispatcher.Call(c, m, 0x8008CC48);
        c.RA = 0x8008CB78;
        Dispatcher.Call(c, m, 0x8008C948);
        // Returns 1 whatever the three calls left in V0.
        c.V0 = 1;
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PAD_OBJ_1E4(CpuContext c, IMemory m)
    {
        // Reads the pointer stored at 0x800A8CA8 and clears the 16-bit field 10 bytes into the
        // structure it points to.
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x7358);
        c.SP = c.SP - 0x10;
        m.WriteU16(c.V0 + 10, 0);
        // The countdown lives in a stack slot and is reread and rewritten on every step; from 10
        // it is decremented ten times, down to 0xFFFFFFFF, and Irq.Poll runs nine times, once for
        // each of the values 8 down to 0.
        c.V0 = 10;
        m.WriteU32(c.SP + 0, c.V0);
        c.V0 = m.ReadU32(c.SP + 0);
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 0, c.V0);
        c.V1 = m.ReadU32(c.SP + 0);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 == c.V0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V1 = 0xFFFFFFFF;
            while (true)
            {
                c.V0 = m.ReadU32(c.SP + 0);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 0, c.V0);
                c.V0 = m.ReadU32(c.SP + 0);
                if (c.V0 == c.V1)
                {
                    break;
                }

                c.V0 = 0;
                Irq.Poll(c, m);
            }

            // Both paths return 0 in V0.
            c.V0 = 0;
        }

        c.SP = c.SP + 0x10;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PAD_OBJ_24C(CpuContext c, IMemory m)
    {
        // Reads the pointer stored at 0x800A8CAC; when bit 0 of the word at +4 is clear the result
        // is 0, otherwise the result is bit 0 of the word at +0.
        c.V1 = 0x800B0000;
        c.V1 = m.ReadU32(c.V1 - 0x7354);
        c.V0 = m.ReadU32(c.V1 + 4);
        c.V0 = c.V0 & 0x1;
        if (c.V0 == 0)
        {
            c.V0 = 0;
            return;
        }

        c.V0 = 0;
        c.V0 = m.ReadU32(c.V1 + 0);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0)
        {
            c.V0 = 1;
            return;
        }

        // On this path V0 ends as 0.
        c.V0 = 1;
        c.V0 = 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SysDeqIntRP(CpuContext c, IMemory m)
    {
        // Same forwarding shape with target 192; SysEnqIntRP and ChangeClearRCnt use selectors 2
        // and 10.
        c.T2 = 192;
        c.T1 = 3;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SysEnqIntRP(CpuContext c, IMemory m)
    {
        c.T2 = 192;
        c.T1 = 2;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ChangeClearRCnt(CpuContext c, IMemory m)
    {
        c.T2 = 192;
        c.T1 = 10;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DeliverEvent(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 7;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void HookEntryInt(CpuContext c, IMemory m)
    {
        // HookEntryInt, ReturnFromException and ResetEntryInt all go to target 176, with selectors
        // 25, 23 and 24.
        c.T2 = 176;
        c.T1 = 25;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _96_remove(CpuContext c, IMemory m)
    {
        c.T2 = 160;
        c.T1 = 114;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ReturnFromException(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 23;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ResetEntryInt(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 24;
        Dispatcher.Call(c, m, c.T2);
        return;
    }
}
