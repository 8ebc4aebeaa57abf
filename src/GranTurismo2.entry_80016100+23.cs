/*
 * Routines that run against a register context and a memory image, reaching each other by address
 * through Dispatcher.Call with arguments in A0–A2 and results in V0. Six near-identical methods
 * call a function found through a pointer table of the object in S2, pass its result to the
 * routine at 0x80015FB0, then branch through a 13-entry word table to one of two held targets, to
 * any other listed address, or to a frame-popping exit. Two small methods forward a call through
 * table slot 68 with a flag of 0 or 1, and two others set up a global block once and return its
 * address. The last two reset and step a byte-coded stream record; the reset's -1 in the repeat
 * field makes the step decode at once.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    //entry_80016100
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016100(CpuContext c, IMemory m)
    {
        // S2 holds an object whose word at offset 12 points to a table of routine addresses; slot
        // 40 is fetched and called with the object itself in A0. The five methods that follow
        // repeat this body with slots 44, 48, 52, 56 and 60 and with other addresses loaded into
        // S1 and S0.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 40u);
        c.A0 = c.S2;
        // RA is set to the address after each call site; the second call in all six methods uses
        // the same 0x8001621C.
        c.RA = 0x80016118;
        Dispatcher.Call(c, m, c.V0);
        // The first call's V0 becomes the second argument of the routine at 0x80015FB0, and S1 and
        // S0 are loaded with the two targets the table branch below can jump to.
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24640;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 24880;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        // Subtracting 1 and testing unsigned below 13 accepts only results 1 through 13; a result
        // of 0 wraps to 0xFFFFFFFF and fails, as does 14 or more, and those go straight to the
        // epilogue. Example: result 3 gives index 2.
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            // The index is scaled by 4 into a word offset in the table at 0x80030000 - 4320, so
            // index 2 reads the word at table + 8.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // The table holds code addresses: 0x80016248 and 0x80016250 are handled inline by
            // jumping to S1 or S0, 0x80016258 falls to the register restore below, and any other
            // entry is dispatched directly. In the three dispatching cases the method returns
            // without running that restore.
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Pops a 32-byte frame that this method never pushed: the caller's frame must hold RA at
        // +28, S2 at +24, S1 at +20 and S0 at +16.
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016130
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016130(CpuContext c, IMemory m)
    {
        // Same sequence as entry_80016100, but with table slot 44 and S1/S0 targets of 0x80010000
        // + 24832 and + 24928.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 44u);
        c.A0 = c.S2;
        c.RA = 0x80016148;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24832;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 24928;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016160
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016160(CpuContext c, IMemory m)
    {
        // Slot 48; the S1 target matches entry_80016130 and the S0 target 24712 matches
        // entry_800161E8.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 48u);
        c.A0 = c.S2;
        c.RA = 0x80016178;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24832;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 24712;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016188
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016188(CpuContext c, IMemory m)
    {
        // Slot 52; the S1 target 24640 is the same as in entry_80016100, and S0 is 25016.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 52u);
        c.A0 = c.S2;
        c.RA = 0x800161A0;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24640;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 25016;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_800161B8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800161B8(CpuContext c, IMemory m)
    {
        // Slot 56, with S1 at 0x80010000 + 24968 and S0 at + 25064.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 56u);
        c.A0 = c.S2;
        c.RA = 0x800161D0;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24968;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 25064;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_800161E8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800161E8(CpuContext c, IMemory m)
    {
        // Slot 60; S1 matches entry_800161B8 and S0 matches entry_80016160.
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.V0 = m.ReadU32(c.V0 + 60u);
        c.A0 = c.S2;
        c.RA = 0x80016200;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = c.V0;
        c.V0 = 0x80010000;
        c.S1 = c.V0 + 24968;
        c.V0 = 0x80010000;
        c.S0 = c.V0 + 24712;
        c.A0 = c.S2;
        c.RA = 0x8001621C;
        Dispatcher.Call(c, m, 0x80015FB0);
        c.V1 = c.V0 - 1;
        c.V0 = c.V1 < 13 ? 1u : 0u;
        if (c.V0 == 0) 
        {
            c.V0 = 0x80030000;
        }
        else
        {
            c.V0 = 0x80030000;
            c.V0 = c.V0 - 4320;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x80016248:
                    Dispatcher.Call(c, m, c.S1);
                    return;
                case 0x80016250:
                    Dispatcher.Call(c, m, c.S0);
                    return;
                case 0x80016258:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016248
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016248(CpuContext c, IMemory m)
    {
        // Jumps to whatever address S1 holds on entry, the same action the table methods take
        // inline for the value 0x80016248.
        Dispatcher.Call(c, m, c.S1);
    }

    //entry_80016250
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016250(CpuContext c, IMemory m)
    {
        // Jumps to the address in S0, as the table methods do inline for 0x80016250.
        Dispatcher.Call(c, m, c.S0);
    }

    //ptr_80016258
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ptr_80016258(CpuContext c, IMemory m)
    {
        // Same restore as the fall-through path of the six table methods, popping the caller's
        // 32-byte frame.
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016270
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016270(CpuContext c, IMemory m)
    {
    }

    //entry_80016278
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016278(CpuContext c, IMemory m)
    {
        // Returns 0 in V0 and changes nothing else; the four methods below and those at
        // 0x800162D8, 0x800162E0 and 0x80016320 do the same.
        c.V0 = 0;
        return;
    }

    //entry_80016280
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016280(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_80016288
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016288(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_80016290
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016290(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_80016298
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016298(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //gt2_ovr1_race_phase_run_the_race_view_loop
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_phase_run_the_race_view_loop(CpuContext c, IMemory m)
    {
        // Builds a 24-byte frame only to keep RA across the call.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        // A0 is replaced by the word at A0+4, and that inner object's first word points to its
        // routine table; slot 68 is called with the inner object in A0 and A1 = 0.
        c.A0 = m.ReadU32(c.A0 + 4);
        c.V0 = m.ReadU32(c.A0);
        c.V0 = m.ReadU32(c.V0 + 68);
        c.A1 = 0;
        c.RA = 0x800162C8;
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        // The call's own V0 is dropped; this method always returns 0.
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    //entry_800162D8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800162D8(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_800162E0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800162E0(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_800162E8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800162E8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        // Identical to gt2_ovr1_race_phase_run_the_race_view_loop except that A1 is 1.
        c.A0 = m.ReadU32(c.A0 + 4);
        c.V0 = m.ReadU32(c.A0);
        c.V0 = m.ReadU32(c.V0 + 68);
        c.A1 = 1;
        c.RA = 0x80016310;
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    //entry_80016320
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016320(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        return;
    }

    //entry_80016328
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016328(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        // The first word of the block at 0x800B0000 - 29344 acts as a ready marker: only when it
        // is zero is the setup routine called, with A0 = the block address and A1 = 0x80030000 -
        // 4128. Nothing rechecks the word after the call, so if setup leaves it zero the next call
        // runs setup again.
        c.V1 = m.ReadU32(c.V0 - 29344);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 29344;
        m.WriteU32(c.SP + 20, c.RA);
        if (c.V1 == 0) 
        {
            c.A1 = 0x80030000;
            c.A0 = c.S0;
            c.A1 = c.A1 - 4128;
            c.RA = 0x80016354;
            Dispatcher.Call(c, m, 0x80085B78);
        }
        // Both paths return the block address in V0, kept in S0 across the call.
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    //entry_80016368
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016368(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        // Same once-only pattern on the block at 0x800B0000 - 27408, but setup is two calls: first
        // 0x80080038 with no arguments set here, then 0x80085B3C with the block, 0x80030000 - 4112
        // and 0x801F0000 + 3296.
        c.V1 = m.ReadU32(c.V0 - 27408);
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 27408;
        m.WriteU32(c.SP + 20, c.RA);
        if (c.V1 == 0) 
        {
            c.RA = 0x8001638C;
            Dispatcher.Call(c, m, 0x80080038);
            c.A1 = 0x80030000;
            c.A2 = 0x801F0000;
            c.A0 = c.S0;
            c.A1 = c.A1 - 4112;
            c.A2 = c.A2 + 3296;
            c.RA = 0x800163A4;
            Dispatcher.Call(c, m, 0x80085B3C);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    //entry_800163B8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800163B8(CpuContext c, IMemory m)
    {
        // Reset for the stream record stepped by entry_80016428: A0 is the record, A1 picks a full
        // or partial reset, and A2 is stored as a halfword at +18. A null record is left alone.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 24, c.RA);
        if (c.S0 != 0) 
        {
            if (c.A1 != 0) 
            {
                // Partial reset: calls 0x8008CE30 with (record + 20, 0, 5), the span of the five
                // bytes +20 to +24 that the step reads, then copies the word at +0 into the step
                // counter at +4 and clears the finished flag at +12 and the stream offset at +14.
                c.A1 = 0;
                c.A0 = c.S0 + 20;
                c.A2 = 5;
                c.RA = 0x800163F8;
                Dispatcher.Call(c, m, 0x8008CE30);
                c.V0 = m.ReadU32(c.S0);
                m.WriteU16(c.S0 + 12, 0);
                m.WriteU16(c.S0 + 14, 0);
                m.WriteU32(c.S0 + 4, c.V0);
                c.V0 = 0xFFFFFFFF;
            }
            else
            {
                // With A1 zero the same routine gets (record, 0, 28), spanning +0 to +27, and the
                // counter copy is skipped.
                c.A1 = 0;
                c.A2 = 28;
                c.RA = 0x800163E4;
                Dispatcher.Call(c, m, 0x8008CE30);
                c.V0 = 0xFFFFFFFF;
            }
            m.WriteU16(c.S0 + 18, (ushort)c.S1);
            // Both paths leave -1 at +8; the step treats it as a non-positive repeat count and
            // decodes a fresh entry on its first call.
            m.WriteU32(c.S0 + 8, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    //entry_80016428
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80016428(CpuContext c, IMemory m)
    {
        // Steps the record one tick and writes five bytes to A1: A1[0..2] from +21..+23, and A1[3]
        // and A1[4] as the low and high nibble of +24. A null record or a set finished flag at +12
        // returns with no writes.
        if (c.A0 == 0) 
        {
            return;
        }
        c.V1 = m.ReadU32(c.A0 + 4);
        c.V0 = m.ReadU16(c.A0 + 12);
        if (c.V0 != 0) 
        {
            c.V1 = c.V1 - 1;
            return;
        }
        // The counter at +4 counts down once per call; when it reaches 0 the record is marked
        // finished, +8 is cleared and no output is written, so a counter of 3 gives two outputs.
        c.V1 = c.V1 - 1;
        m.WriteU32(c.A0 + 4, c.V1);
        if (c.V1 == 0) 
        {
            c.V0 = 1;
            m.WriteU16(c.A0 + 12, (ushort)c.V0);
            m.WriteU32(c.A0 + 8, 0);
            return;
        }
        c.T2 = m.ReadU8(c.A0 + 21);
        c.T3 = m.ReadU8(c.A0 + 22);
        c.T4 = m.ReadU8(c.A0 + 23);
        c.A2 = m.ReadU32(c.A0 + 8);
        c.T1 = m.ReadU8(c.A0 + 24);
        c.V0 = c.A2;
        // +8 is a signed repeat count; while positive it is decremented and the current bytes are
        // reused, so a stored n holds them for n + 1 outputs counting the decoding call. Zero or
        // negative, including the reset's -1, decodes the next entry.
        if ((int)c.V0 > 0) 
        {
            c.A2 = c.A2 - 1;
        }
        else
        {
            c.A2 = c.A2 - 1;
            c.V0 = m.ReadU16(c.A0 + 14);
            // The stream starts at +25, and +14 is the offset of the next unread byte. The control
            // byte is saved at +20; its bits 8, 16, 32 and 64 each mean one new byte follows for
            // +21, +22, +23 and +24, in that order.
            c.T5 = c.A0 + 25;
            c.A3 = c.T5 + c.V0;
            c.T0 = m.ReadU8(c.A3);
            c.A3 = c.A3 + 1;
            c.V0 = c.T0 & 8;
            m.WriteU8(c.A0 + 20, (byte)c.T0);
            if (c.V0 != 0) 
            {
                c.T2 = m.ReadU8(c.A3);
                c.A3 = c.A3 + 1;
                m.WriteU8(c.A0 + 21, (byte)c.T2);
            }
            c.V0 = c.T0 & 16;
            if (c.V0 == 0) 
            {
                c.V0 = c.T0 & 32;
            }
            else
            {
                c.V0 = c.T0 & 32;
                c.T3 = m.ReadU8(c.A3);
                c.A3 = c.A3 + 1;
                m.WriteU8(c.A0 + 22, (byte)c.T3);
            }
            if (c.V0 == 0) 
            {
                c.V0 = c.T0 & 64;
            }
            else
            {
                c.V0 = c.T0 & 64;
                c.T4 = m.ReadU8(c.A3);
                c.A3 = c.A3 + 1;
                m.WriteU8(c.A0 + 23, (byte)c.T4);
            }
            if (c.V0 == 0) 
            {
                c.V0 = c.T0 & 128;
            }
            else
            {
                c.V0 = c.T0 & 128;
                c.T1 = m.ReadU8(c.A3);
                c.A3 = c.A3 + 1;
                m.WriteU8(c.A0 + 24, (byte)c.T1);
            }
            // Bit 128 means a big-endian count of 1 to 4 bytes follows: a set top bit in the first
            // byte adds a second (15 value bits), bit 14 of that adds a third (22 bits), and bit
            // 21 adds a fourth (29 bits). Example: bytes 0x81 0x02 give (1 << 8) | 2 = 258.
            if (c.V0 == 0) 
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.A2 = m.ReadU8(c.A3);
                c.V0 = c.A2 & 128;
                if (c.V0 == 0) 
                {
                    c.A3 = c.A3 + 1;
                }
                else
                {
                    c.A3 = c.A3 + 1;
                    c.V0 = m.ReadU8(c.A3);
                    c.V1 = c.A2 & 127;
                    c.V1 = c.V1 << 8;
                    c.A2 = c.V1 | c.V0;
                    c.V0 = c.A2 & 16384;
                    if (c.V0 == 0) 
                    {
                        c.A3 = c.A3 + 1;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1;
                        c.V0 = m.ReadU8(c.A3);
                        c.V1 = c.A2 & 16383;
                        c.V1 = c.V1 << 8;
                        c.A2 = c.V1 | c.V0;
                        c.V0 = 2097152;
                        c.V0 = c.A2 & c.V0;
                        if (c.V0 == 0) 
                        {
                            c.A3 = c.A3 + 1;
                        }
                        else
                        {
                            c.A3 = c.A3 + 1;
                            c.V0 = 2031616;
                            c.V0 = c.V0 | 65535;
                            c.V1 = m.ReadU8(c.A3);
                            c.A3 = c.A3 + 1;
                            c.V0 = c.A2 & c.V0;
                            c.V0 = c.V0 << 8;
                            c.A2 = c.V0 | c.V1;
                        }
                    }
                }
                // The count is shifted left 3 and the control byte's low 3 bits fill the gap;
                // without bit 128 the count is just those 3 bits. Example: control 0x89 followed
                // by 0x42 and 0x05 sets +21 to 0x42, gives (5 << 3) | 1 = 41, and advances the
                // offset by 3.
                c.A2 = c.A2 << 3;
            }
            c.V0 = c.T0 & 7;
            c.A2 = c.A2 | c.V0;
            // The new offset is measured from +25, so the next decode resumes right after the last
            // byte read.
            c.V0 = c.A3 - c.T5;
            m.WriteU16(c.A0 + 14, (ushort)c.V0);
        }
        // +8 receives either the decremented count or the freshly decoded one, and splitting +24
        // into nibbles keeps A1[3] and A1[4] within 0–15.
        c.V0 = c.T1 & 15;
        m.WriteU32(c.A0 + 8, c.A2);
        m.WriteU8(c.A1 + 3, (byte)c.V0);
        c.V0 = c.T1 >> 4;
        m.WriteU8(c.A1, (byte)c.T2);
        m.WriteU8(c.A1 + 1, (byte)c.T3);
        m.WriteU8(c.A1 + 2, (byte)c.T4);
        m.WriteU8(c.A1 + 4, (byte)c.V0);
    }
}
