/*
 * Register-level routines that act on a CpuContext and IMemory. Fall-through goes by direct C#
 * calls, and targets given as addresses go through Dispatcher.Call. One group stores 16-byte
 * blocks at A0 while V1 steps by 16 toward V0, then writes two sign-extended bytes read from V1
 * and runs a shared epilogue that zeroes V0 and pops a 24-byte frame. The other group builds 24-
 * and 32-byte stack frames and restores the saved registers before returning. The longer of these
 * makes repeated lookups through one routine and copies a four-byte field from offset 2 of each
 * non-null result into a fixed memory word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011400(CpuContext c, IMemory m) {
        // The left store at +15 and the right store at +12 together write T1 as one 32-bit word at
        // A0+12, whatever the alignment of A0.
        m.WriteWordLeft(c.A0 + 15u, c.T1);
        m.WriteWordRight(c.A0 + 12u, c.T1);
        c.V1 = c.V1 + 16u;
        // Until V1 reaches V0, the next block starts 16 bytes on. The interrupt poll runs before
        // each backward jump, which re-enters through the dispatcher. The exit needs V0 - V1 to be
        // a multiple of 16, or the equality never holds.
        if (c.V1 != c.V0) {
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147554248u);
            return;
        }
        c.A0 = c.A0 + 16u;
        // The (sbyte) cast sign-extends, so byte 0x80 becomes 0xFFFFFF80 in A2; only the low byte
        // is stored later.
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        entry_8001144C(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001142C(CpuContext c, IMemory m) {
        m.WriteU32(c.A0, c.A2);
        entry_80011430(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011430(CpuContext c, IMemory m) {
        // In this aligned path, these three word stores plus the one at A0 made by entry_8001142C
        // fill all 16 bytes.
        m.WriteU32(c.A0 + 4u, c.A3);
        m.WriteU32(c.A0 + 8u, c.T0);
        m.WriteU32(c.A0 + 12u, c.T1);
        c.V1 = c.V1 + 16u;
        if (c.V1 != c.V0) {
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147554332u);
            return;
        }
        c.A0 = c.A0 + 16u;
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        entry_8001144C(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001144C(CpuContext c, IMemory m) {
        // The second trailing byte comes from V1+1, so two bytes past the last full block are
        // copied.
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
        entry_80011450(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011450(CpuContext c, IMemory m) {
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1u, (byte)c.A3);
        entry_80011458(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011458(CpuContext c, IMemory m) {
        // V0 = 0 is the return value. RA and S0 come back from offsets 20 and 16 of a 24-byte
        // frame that the caller must have built.
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0a_ovr_func1(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        entry_80011470(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011470(CpuContext c, IMemory m) {
        // The incoming A0 becomes the second argument, and a fixed address becomes the first.
        c.A1 = c.A0;
        c.A0 = 2148204544u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = c.A0 - 29092u;
        // RA is loaded with the return point before the dispatch and is then restored from its
        // saved slot.
        c.RA = 2147554436u;
        Dispatcher.Call(c, m, 2147553620u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_task08_play_music_a440(CpuContext c, IMemory m) {
        // Frame layout: S0 at SP+16, S1 at SP+20, RA at SP+24. tail_80011524 reads them back from
        // the same offsets.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 keeps the argument across calls, since A0 is reused.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        entry_800114A4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114A4(CpuContext c, IMemory m) {
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 29092u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.S0;
        c.RA = 2147554488u;
        Dispatcher.Call(c, m, 2147553116u);
        entry_800114B8(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114B8(CpuContext c, IMemory m) {
        c.A0 = c.S0;
        entry_800114BC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114BC(CpuContext c, IMemory m) {
        c.A1 = c.S1;
        c.RA = 2147554500u;
        Dispatcher.Call(c, m, 2147554192u);
        c.A0 = c.S0;
        c.A1 = 2147549184u;
        entry_800114CC_main(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114CC_main(CpuContext c, IMemory m) {
        c.A1 = c.A1 + 7588u;
        c.RA = 2147554516u;
        Dispatcher.Call(c, m, 2147553620u);
        c.A0 = c.V0;
        c.V1 = 2149384192u;
        // The left read at +5 and the right read at +2 load the unaligned word at offset 2 of the
        // returned pointer.
        c.V0 = m.ReadWordLeft(c.V0, c.A0 + 5u);
        entry_800114E0(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114E0(CpuContext c, IMemory m) {
        c.V0 = m.ReadWordRight(c.V0, c.A0 + 2u);
        c.A0 = c.S0;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 7596u;
        // The word goes to a fixed slot 27672 below the base in V1.
        m.WriteU32(c.V1 - 27672u, c.V0);
        c.RA = 2147554552u;
        Dispatcher.Call(c, m, 2147553620u);
        c.A0 = c.V0;
        entry_800114FC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800114FC(CpuContext c, IMemory m) {
        // A null result leads to A1 = 0 through entry_80011520; otherwise A1 gets the unaligned
        // word at result+2.
        if (c.A0 != 0u) {
            entry_80011504(c, m);
            return;
        }
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 22976u;
        entry_80011520(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011504(CpuContext c, IMemory m) {
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 5u);
        c.A1 = m.ReadWordRight(c.A1, c.A0 + 2u);
        entry_8001150C(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001150C(CpuContext c, IMemory m) {
        c.A0 = 2148073472u;
        entry_80011510(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011510(CpuContext c, IMemory m) {
        c.A0 = c.A0 + 22976u;
        tail_80011524(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011514_main(CpuContext c, IMemory m) {
        // The next assignment replaces this sum, so A0 ends as in entry_80011510 and A1 is then
        // cleared.
        c.A0 = c.A0 + 22976u;
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 22976u;
        entry_80011520(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011520(CpuContext c, IMemory m) {
        c.A1 = 0u;
        tail_80011524(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void tail_80011524(CpuContext c, IMemory m) {
        c.RA = 2147554604u;
        Dispatcher.Call(c, m, 2148011756u);
        c.A0 = 2148204544u;
        c.A0 = c.A0 - 29092u;
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 7608u;
        c.RA = 2147554624u;
        Dispatcher.Call(c, m, 2147553620u);
        c.A0 = c.V0;
        // A zero result skips the store and leaves the slot 27700 below V1 unchanged.
        if (c.A0 == 0u) {
            c.V1 = 2149384192u;
        } else {
            c.V1 = 2149384192u;
            c.V0 = m.ReadWordLeft(c.V0, c.A0 + 5u);
            c.V0 = m.ReadWordRight(c.V0, c.A0 + 2u);
            m.WriteU32(c.V1 - 27700u, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
