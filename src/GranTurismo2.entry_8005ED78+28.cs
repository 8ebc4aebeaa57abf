/*
 * Copies per-index values between parts of one record and picks a value out of it by category, all
 * through a shared register context `c` and memory `m`. The first five methods end a routine that
 * keeps a record base in S0 and an index in S1. The first copies a 16-bit value within the record.
 * The other four each copy one as well, then load a code into A0, a sub-entry address into A1 and
 * the base into A2, call the routine at 0x80076240, and release the 48-byte stack frame.
 * `gt2_main_race_switch_func0` turns a category in A1 into a table lookup that sends control to
 * one of 23 handlers. Each handler returns one 32-bit word of record A0 at a fixed offset plus
 * 4*A2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Copies the halfword at S0 + 5440 + 4*S1 into S0 + 26; for S1 = 3 the source is S0 + 5452.
    /// The copy must come before the restores because it still uses this routine's S0 and S1, not
    /// the caller's values reloaded from SP+32/36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005ED78(CpuContext c, IMemory m) {
        c.V0 = c.S1 << 2;
        c.V0 = c.S0 + c.V0;
        c.V0 = m.ReadU16(c.V0 + 5440);
        m.WriteU16(c.S0 + 26, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005ED8C(CpuContext c, IMemory m) {
        c.A0 = 5;
        // Three steps compute A1 = ((S1*8) - S1)*4 = 28*S1, so sub-entries sit 28 bytes apart from
        // S0 + 5456; S1 = 2 gives A1 = S0 + 5512.
        c.A1 = c.S1 << 3;
        c.A1 = c.A1 - c.S1;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + 5456;
        c.A1 = c.S0 + c.A1;
        c.V0 = c.S1 << 2;
        c.V0 = c.S0 + c.V0;
        // Index slots are 4 bytes apart but only 16 bits are read, here from S0 + 5596 + 4*S1, and
        // stored at S0 + 28 before the call.
        c.V0 = m.ReadU16(c.V0 + 5596);
        c.A2 = c.S0;
        m.WriteU16(c.A2 + 28, (ushort)c.V0);
        // All four calling blocks set this same return address, so the callee sees one return
        // point whichever block called it.
        c.RA = 0x8005EE38;
        Dispatcher.Call(c, m, 0x80076240);
        // Runs after the call returns and undoes the 48-byte frame, so it depends on RA, S1 and S0
        // having been saved at SP+40, +36 and +32 on entry.
        c.RA = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Same pattern with code 27, 16-byte sub-entries from S0 + 5616, and the halfword at S0 + 5648
    /// + 4*S1 copied to S0 + 52; S1 = 1 gives A1 = S0 + 5632 and reads S0 + 5652.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EDBC(CpuContext c, IMemory m) {
        c.A0 = 27;
        c.A1 = c.S1 << 4;
        c.A1 = c.A1 + 5616;
        c.A1 = c.S0 + c.A1;
        c.V0 = c.S1 << 2;
        c.V0 = c.S0 + c.V0;
        c.V0 = m.ReadU16(c.V0 + 5648);
        c.A2 = c.S0;
        m.WriteU16(c.A2 + 52, (ushort)c.V0);
        c.RA = 0x8005EE38;
        Dispatcher.Call(c, m, 0x80076240);
        c.RA = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Same pattern with code 28, 16-byte sub-entries from S0 + 5656, and the halfword at S0 + 5688
    /// + 4*S1 copied to S0 + 54.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EDE4(CpuContext c, IMemory m) {
        c.A0 = 28;
        c.A1 = c.S1 << 4;
        c.A1 = c.A1 + 5656;
        c.A1 = c.S0 + c.A1;
        c.V0 = c.S1 << 2;
        c.V0 = c.S0 + c.V0;
        c.V0 = m.ReadU16(c.V0 + 5688);
        c.A2 = c.S0;
        m.WriteU16(c.A2 + 54, (ushort)c.V0);
        c.RA = 0x8005EE38;
        Dispatcher.Call(c, m, 0x80076240);
        c.RA = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Same pattern with code 21 and a 32-byte stride (S1 &lt;&lt; 5) from S0 + 5696; S1 = 2 gives
    /// A1 = S0 + 5760, and the halfword at S0 + 5888 + 4*S1 goes to S0 + 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EE0C(CpuContext c, IMemory m) {
        c.A0 = 21;
        c.A1 = c.S1 << 5;
        c.A1 = c.A1 + 5696;
        c.A1 = c.S0 + c.A1;
        c.V0 = c.S1 << 2;
        c.V0 = c.S0 + c.V0;
        c.V0 = m.ReadU16(c.V0 + 5888);
        c.A2 = c.S0;
        m.WriteU16(c.A2 + 20, (ushort)c.V0);
        c.RA = 0x8005EE38;
        Dispatcher.Call(c, m, 0x80076240);
        c.RA = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_race_switch_func0(CpuContext c, IMemory m) {
        // A1 values 0 through 22 select a table entry; anything higher skips the table, and the
        // 0x80090000 loaded on that path is overwritten by A3 below.
        c.V0 = c.A1 < 23 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x80090000;
        } else {
            c.V0 = 0x80090000;
            // The table starts at 0x80090000 - 1840 = 0x8008F8D0 and holds one 4-byte code address
            // per category.
            c.V0 = c.V0 - 1840;
            // For A1 = 5 the word is read from 0x8008F8D0 + 20 = 0x8008F8E4.
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Each of the 23 known addresses, 20 bytes apart from 0x8005EE74, is called directly,
            // and the method returns straight after so V0 keeps the handler's result.
            switch (c.V0) {
                case 0x8005EE74: entry_8005EE74(c, m); return;
                case 0x8005EE88: entry_8005EE88(c, m); return;
                case 0x8005EE9C: entry_8005EE9C(c, m); return;
                case 0x8005EEB0: entry_8005EEB0(c, m); return;
                case 0x8005EEC4: entry_8005EEC4(c, m); return;
                case 0x8005EED8: entry_8005EED8(c, m); return;
                case 0x8005EEEC: entry_8005EEEC(c, m); return;
                case 0x8005EF00: entry_8005EF00(c, m); return;
                case 0x8005EF14: entry_8005EF14(c, m); return;
                case 0x8005EF28: entry_8005EF28(c, m); return;
                case 0x8005EF3C: entry_8005EF3C(c, m); return;
                case 0x8005EF50: entry_8005EF50(c, m); return;
                case 0x8005EF64: entry_8005EF64(c, m); return;
                case 0x8005EF78: entry_8005EF78(c, m); return;
                case 0x8005EF8C: entry_8005EF8C(c, m); return;
                case 0x8005EFA0: entry_8005EFA0(c, m); return;
                case 0x8005EFB4: entry_8005EFB4(c, m); return;
                case 0x8005EFC8: entry_8005EFC8(c, m); return;
                case 0x8005EFDC: entry_8005EFDC(c, m); return;
                case 0x8005EFF0: entry_8005EFF0(c, m); return;
                case 0x8005F004: entry_8005F004(c, m); return;
                case 0x8005F018: entry_8005F018(c, m); return;
                case 0x8005F02C: entry_8005F02C(c, m); return;
            }
            // A table word matching no case still runs, through the general dispatcher at that
            // address.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
        // For an out-of-range category the result is A3 as the caller passed it in.
        c.V0 = c.A3;
    }

    /// <summary>
    /// Every handler computes A0 + 4*A2 + its own offset, loads that 32-bit word and leaves it in
    /// both A3 and V0; here A2 = 3 reads A0 + 2756.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EE74(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 2744);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EE88(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 2784);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EE9C(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 2824);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EEB0(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offsets are not evenly spaced: this one jumps from 2824 to 2992, so table regions differ
        // in size.
        c.A3 = m.ReadU32(c.V0 + 2992);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EEC4(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 3912);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EED8(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // 1672 is lower than every offset before it, so the offsets do not rise in table order.
        c.A3 = m.ReadU32(c.V0 + 1672);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EEEC(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 4776);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF00(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 4856);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF14(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 4920);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF28(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 4960);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF3C(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 4992);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF50(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5024);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF64(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5056);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF78(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Same lookup at offset 5112; A2 = 0 returns the word at A0 + 5112 itself.
        c.A3 = m.ReadU32(c.V0 + 5112);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EF8C(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5152);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EFA0(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5260);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EFB4(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5316);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EFC8(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        c.A3 = m.ReadU32(c.V0 + 5376);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EFDC(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offset 5440 is the region whose low halfwords the first method copies to +26; this
        // handler returns the whole 32-bit word.
        c.A3 = m.ReadU32(c.V0 + 5440);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005EFF0(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offset 5596 matches the halfword source that entry_8005ED8C copies to +28 before its
        // call.
        c.A3 = m.ReadU32(c.V0 + 5596);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005F004(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offset 5648 matches the halfword source of entry_8005EDBC.
        c.A3 = m.ReadU32(c.V0 + 5648);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005F018(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offset 5688 matches the halfword source of entry_8005EDE4.
        c.A3 = m.ReadU32(c.V0 + 5688);
        c.V0 = c.A3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8005F02C(CpuContext c, IMemory m) {
        c.V0 = c.A2 << 2;
        c.V0 = c.A0 + c.V0;
        // Offset 5888 matches the halfword source of entry_8005EE0C, the last of the 23 handlers.
        c.A3 = m.ReadU32(c.V0 + 5888);
        c.V0 = c.A3;
    }
}
