/*
 * Startup and object-setup routines written against a register-and-memory CPU model. Each method
 * reads and writes registers on CpuContext, uses IMemory as both address space and stack, and
 * reaches other routines through Dispatcher.Call with a target address, after first setting RA to
 * the address where execution resumes. gt2_sysinit runs a fixed chain of calls inside a 24-byte
 * frame, and the three gt2_main_task routines save registers, fill fields of the object passed in
 * A0 and call onward. The entry_ methods begin partway through those bodies and chain to the
 * shared epilogues, so each assumes the frame and saved registers that the skipped steps would
 * have set up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010994(CpuContext c, IMemory m)
    {
        // Pops a 24-byte frame before falling into gt2_sysinit, which pushes 24 again, so the
        // stack pointer ends where the caller's frame began.
        c.SP = c.SP + 24;
        gt2_sysinit(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sysinit(CpuContext c, IMemory m)
    {
        // Only RA is kept in the frame, at SP+16; every call below overwrites RA with its own
        // return point, so this save is what lets the routine return.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x800109A8u;
        Dispatcher.Call(c, m, 0x8005D9BCu); // 800109A0 -> 8005d9bc
        c.RA = 0x800109B0u;
        Dispatcher.Call(c, m, 0x8008BC78u); // 800109A8 -> 8008bc78
        c.RA = 0x800109B8u;
        Dispatcher.Call(c, m, 0x80010954u); // 800109B0 -> 80010954
        c.RA = 0x800109C0u;
        Dispatcher.Call(c, m, 0x80089F38u); // 800109B8 -> 80089f38
        c.RA = 0x800109C8u;
        Dispatcher.Call(c, m, 0x8007F848u); // 800109C0 -> 8007f848
        // A0 is cleared as the sole argument for the call that follows; no other call in this
        // chain is given arguments here.
        c.A0 = 0;
        c.RA = 0x800109D0u;
        Dispatcher.Call(c, m, 0x80086CE8u); // 800109C8 -> 80086ce8
        c.RA = 0x800109D8u;
        Dispatcher.Call(c, m, 0x80086D78u); // 800109D0 -> 80086d78
        c.RA = 0x800109E0u;
        Dispatcher.Call(c, m, 0x80086DE8u); // 800109D8 -> 80086de8
        // A1 is built in two steps: 0x801F0000 + 3184 = 0x801F0C70. A0 then takes 0x801F0C70 + 40
        // = 0x801F0C98 and A1 becomes 0x801F0C70 + 74 = 0x801F0CBA, the two arguments to
        // 0x80087148.
        c.A1 = 0x801F0000u;
        c.A1 = c.A1 + 3184u; // -> 801f0c70
        c.A0 = c.A1 + 40u;
        c.A1 = c.A1 + 74u; // -> 801f0cba
        c.RA = 0x800109F4u;
        Dispatcher.Call(c, m, 0x80087148u); // 800109EC -> 80087148
        c.RA = 0x800109FCu;
        Dispatcher.Call(c, m, 0x8007FE34u); // 800109F4 -> 8007fe34
        c.A0 = 0;
        c.RA = 0x80010A04u;
        Dispatcher.Call(c, m, 0x80086658u); // 800109FC -> 80086658
        c.RA = 0x80010A0Cu;
        Dispatcher.Call(c, m, 0x8008BB10u); // 80010A04 -> 8008bb10
        c.RA = 0x80010A14u;
        Dispatcher.Call(c, m, 0x800108C0u); // 80010A0C -> 800108c0
        // Restores the RA saved on entry and releases the 24-byte frame, mirroring the prologue.
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109A0(CpuContext c, IMemory m)
    {
        // Resumes the gt2_sysinit call chain at its first call, then hands off to the next resume
        // point; it assumes the caller already built the frame with RA at SP+16.
        c.RA = 0x800109A8u;
        Dispatcher.Call(c, m, 0x8005D9BCu); // 800109A0 -> 8005d9bc
        entry_800109A8(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109A8(CpuContext c, IMemory m)
    {
        c.RA = 0x800109B0u;
        Dispatcher.Call(c, m, 0x8008BC78u); // 800109A8 -> 8008bc78
        c.RA = 0x800109B8u;
        Dispatcher.Call(c, m, 0x80010954u); // 800109B0 -> 80010954
        c.RA = 0x800109C0u;
        Dispatcher.Call(c, m, 0x80089F38u); // 800109B8 -> 80089f38
        entry_800109BC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109BC(CpuContext c, IMemory m)
    {
        // Same body as entry_800109C0; both continue into entry_800109C4.
        c.RA = 0x800109C8u;
        Dispatcher.Call(c, m, 0x8007F848u); // 800109C0 -> 8007f848
        entry_800109C4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109C0(CpuContext c, IMemory m)
    {
        c.RA = 0x800109C8u;
        Dispatcher.Call(c, m, 0x8007F848u); // 800109C0 -> 8007f848
        entry_800109C4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109C4(CpuContext c, IMemory m)
    {
        // A0 = 0 is the argument for 0x80086CE8, matching the step in gt2_sysinit.
        c.A0 = 0;
        c.RA = 0x800109D0u;
        Dispatcher.Call(c, m, 0x80086CE8u); // 800109C8 -> 80086ce8
        entry_800109D0(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109D0(CpuContext c, IMemory m)
    {
        c.RA = 0x800109D8u;
        Dispatcher.Call(c, m, 0x80086D78u); // 800109D0 -> 80086d78
        entry_800109D4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109D4(CpuContext c, IMemory m)
    {
        c.RA = 0x800109E0u;
        Dispatcher.Call(c, m, 0x80086DE8u); // 800109D8 -> 80086de8
        // Only the upper half of A1 is set here; entry_800109E4, entry_800109E8 and entry_800109EC
        // each expect A1 in exactly the state the previous step leaves it.
        c.A1 = 0x801F0000u;
        entry_800109E4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109E4(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 + 3184u;
        entry_800109E8(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109E8(CpuContext c, IMemory m)
    {
        // Derives A0 from the partially built A1 (0x801F0C70 + 40) before A1 itself is advanced by
        // 74.
        c.A0 = c.A1 + 40u;
        entry_800109EC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109EC(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 + 74u;
        c.RA = 0x800109F4u;
        Dispatcher.Call(c, m, 0x80087148u); // 800109EC -> 80087148
        c.RA = 0x800109FCu;
        Dispatcher.Call(c, m, 0x8007FE34u); // 800109F4 -> 8007fe34
        entry_800109FC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800109FC(CpuContext c, IMemory m)
    {
        c.A0 = 0;
        c.RA = 0x80010A04u;
        Dispatcher.Call(c, m, 0x80086658u); // 800109FC -> 80086658
        c.RA = 0x80010A0Cu;
        Dispatcher.Call(c, m, 0x8008BB10u); // 80010A04 -> 8008bb10
        c.RA = 0x80010A14u;
        Dispatcher.Call(c, m, 0x800108C0u); // 80010A0C -> 800108c0
        entry_80010A10(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A00(CpuContext c, IMemory m)
    {
        // Unlike entry_800109FC this skips the 0x80086658 call, so 0x8008BB10 receives A0 = 0
        // directly.
        c.A0 = 0;
        c.RA = 0x80010A0Cu;
        Dispatcher.Call(c, m, 0x8008BB10u); // 80010A04 -> 8008bb10
        c.RA = 0x80010A14u;
        Dispatcher.Call(c, m, 0x800108C0u); // 80010A0C -> 800108c0
        entry_80010A10(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A10(CpuContext c, IMemory m)
    {
        // Shared epilogue: expects the saved RA at SP+16 and a 24-byte frame to release.
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A14(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A18(CpuContext c, IMemory m)
    {
        // Releases the frame without touching RA, so RA must already hold the return address.
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A1C(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task071(CpuContext c, IMemory m)
    {
        // The object pointer from A0 is kept in S0, which is saved at SP+16 alongside RA at SP+20,
        // because A0 is not preserved across the call to 0x8007FE8C.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80010A38u;
        Dispatcher.Call(c, m, 0x8007FE8Cu); // 80010A30 -> 8007fe8c
        // Returning S0 in V0 hands the same object pointer back to the caller; the word 0x80011D40
        // goes into offset 0 and the value 16 into offset 140.
        c.V0 = c.S0;
        c.V1 = 0x80010000u;
        c.V1 = c.V1 + 7488u; // -> 80011d40
        m.WriteU32(c.V0, c.V1);
        c.V1 = 16;
        m.WriteU32(c.V0 + 140, c.V1);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A2C(CpuContext c, IMemory m)
    {
        // Assumes the 24-byte frame exists and S0 was already stored at SP+16, since
        // entry_80010A50 restores both from there.
        m.WriteU32(c.SP + 20, c.RA);
        entry_80010A30(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A30(CpuContext c, IMemory m)
    {
        c.S0 = c.A0;
        c.RA = 0x80010A38u;
        Dispatcher.Call(c, m, 0x8007FE8Cu); // 80010A30 -> 8007fe8c
        entry_80010A38(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A34(CpuContext c, IMemory m)
    {
        // Skips the 0x8007FE8C call and goes straight to filling the object's fields.
        c.S0 = c.A0;
        entry_80010A38(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A38(CpuContext c, IMemory m)
    {
        c.V0 = c.S0;
        c.V1 = 0x80010000u;
        c.V1 = c.V1 + 7488u; // -> 80011d40
        m.WriteU32(c.V0, c.V1);
        c.V1 = 16;
        m.WriteU32(c.V0 + 140, c.V1);
        entry_80010A50(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A50(CpuContext c, IMemory m)
    {
        // Restores in reverse of the saves, S0 from SP+16 and RA from SP+20, then pops the 24-byte
        // frame.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A58(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task078(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        // Writes the same value 0x80011D40 into the object's first word as gt2_main_task071 does,
        // then calls 0x8007FEC8 with A0 still pointing at the object.
        c.V0 = 0x80010000u;
        c.V0 = c.V0 + 7488u; // -> 80011d40
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU32(c.A0, c.V0);
        c.RA = 0x80010A78u;
        Dispatcher.Call(c, m, 0x8007FEC8u); // 80010A70 -> 8007fec8
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A70(CpuContext c, IMemory m)
    {
        // Stores whatever V0 already holds; on the path through gt2_main_task078 that is
        // 0x80011D40, and RA must already sit at SP+16.
        m.WriteU32(c.A0, c.V0);
        c.RA = 0x80010A78u;
        Dispatcher.Call(c, m, 0x8007FEC8u); // 80010A70 -> 8007fec8
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A84(CpuContext c, IMemory m)
    {
        // Pops 24 bytes before gt2_main_task075 pushes its own 32-byte frame.
        c.SP = c.SP + 24;
        gt2_main_task075(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task075(CpuContext c, IMemory m)
    {
        // S0 keeps the object pointer and S1 the address 56 bytes into it, both callee-saved so
        // they survive the two calls. With A0 = 0x80100000, S1 = 0x80100038 and the second call's
        // A1 = 0x80100070.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.S0 + 56u;
        c.A0 = c.S1;
        c.V0 = 1;
        m.WriteU32(c.SP + 24, c.RA);
        // The halfwords at offsets 112 and 114 are set to 0 and 1 before either call, because
        // offset 112 is passed as A1 to 0x800800B4.
        m.WriteU16(c.S0 + 112, (ushort)0);
        m.WriteU16(c.S0 + 114, (ushort)c.V0);
        c.RA = 0x80010AB4u;
        Dispatcher.Call(c, m, 0x80080100u); // 80010AAC -> 80080100
        c.A0 = c.S1;
        c.A1 = c.S0 + 112u;
        c.RA = 0x80010AC0u;
        Dispatcher.Call(c, m, 0x800800B4u); // 80010AB8 -> 800800b4
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A90(CpuContext c, IMemory m)
    {
        // Expects the 32-byte frame to exist with S0 already saved at SP+16; only S1 and RA are
        // stored from here on.
        c.S0 = c.A0;
        entry_80010A94(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010A94(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.S0 + 56u;
        c.A0 = c.S1;
        c.V0 = 1;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU16(c.S0 + 112, (ushort)0);
        m.WriteU16(c.S0 + 114, (ushort)c.V0);
        c.RA = 0x80010AB4u;
        Dispatcher.Call(c, m, 0x80080100u); // 80010AAC -> 80080100
        c.A0 = c.S1;
        c.A1 = c.S0 + 112u;
        c.RA = 0x80010AC0u;
        Dispatcher.Call(c, m, 0x800800B4u); // 80010AB8 -> 800800b4
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
