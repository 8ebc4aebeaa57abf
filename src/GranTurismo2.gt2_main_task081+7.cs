/*
 * Calls 0x80011154 with the pointer in A0. A nonzero result is a source address: 34 bytes are
 * copied from it to A0+34 and V0 returns 0. A zero result returns uint.MaxValue in V0 and copies
 * nothing. The copy moves 32 bytes as two 16-byte blocks, then two single bytes. When source and
 * destination are both word-aligned it uses plain 32-bit loads and stores, otherwise left/right
 * partial-word pairs. gt2_main_task081 owns a 24-byte frame holding S0 and RA, and the entry_
 * methods resume the same routine at later guest addresses, each relying on the registers and
 * frame that earlier steps would have set.
 */
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

namespace Recompiled;
partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task081(CpuContext c, IMemory m) {
        // Reserves 24 bytes and saves S0 and RA at offsets 16 and 20. S0 keeps the original A0
        // across the call, because the destination is derived from it afterwards.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800113a4;
        Dispatcher.Call(c, m, 0x80011154);
        // A zero result means there is no source: the routine returns -1 with nothing written.
        if(c.V0 != 0) {
            c.A0 = c.S0 + 34;
        } else {
            c.A0 = c.S0 + 34;
            c.V0 = uint.MaxValue;
            goto l001;
        }
        // V1 walks the source and A0 the destination at S0+34. OR-ing them and masking with 3
        // gives zero only when both are multiples of 4. Example: source 0x80100002 and destination
        // 0x80200022 give 2, so the unaligned loop runs.
        c.V1 = c.V0;
        c.V0 = c.V1 | c.A0;
        c.V0 = c.V0 & 3;
        if(c.V0 == 0) {
            // V0 is reused as the end pointer, 32 bytes past the source. Each loop therefore runs
            // exactly two 16-byte passes before V1 equals it.
            c.V0 = c.V1 + 32;
        } else {
            c.V0 = c.V1 + 32;
        while(true) {
            // Each Left read at offset +3 and Right read at +0 merge into the register's previous
            // value. Together they assemble the four bytes starting at that offset whatever its
            // alignment, and the paired writes store them the same way.
            c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3);
            c.A2 = m.ReadWordRight(c.A2, c.V1);
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7);
            c.A3 = m.ReadWordRight(c.A3, c.V1 + 4);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
            m.WriteWordLeft(c.A0 + 3, c.A2);
            m.WriteWordRight(c.A0, c.A2);
            m.WriteWordLeft(c.A0 + 7, c.A3);
            m.WriteWordRight(c.A0 + 4, c.A3);
            m.WriteWordLeft(c.A0 + 11, c.T0);
            m.WriteWordRight(c.A0 + 8, c.T0);
            m.WriteWordLeft(c.A0 + 15, c.T1);
            m.WriteWordRight(c.A0 + 12, c.T1);
            // The destination also advances after the break, so both pointers always end 32 bytes
            // past their starts, where the two-byte tail is copied.
            c.V1 = c.V1 + 16;
            if(c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
            // Skips the aligned loop and lands directly on the byte tail.
            goto l000;
        }
        while(true) {
        // Aligned path: four direct 32-bit words per pass.
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4);
        c.T0 = m.ReadU32(c.V1 + 8);
        c.T1 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A2);
        m.WriteU32(c.A0 + 4, c.A3);
        m.WriteU32(c.A0 + 8, c.T0);
        m.WriteU32(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 == c.V0) {
            break;
        }
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    l000:
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        // V0 = 0 is the success result.
        c.V0 = 0;
    l001:
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011394(CpuContext c, IMemory m) {
        // Same body as gt2_main_task081 but without lowering SP, so SP must already point at the
        // 24-byte frame.
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800113a4;
        Dispatcher.Call(c, m, 0x80011154);
        if(c.V0 != 0) {
            c.A0 = c.S0 + 34;
        } else {
            c.A0 = c.S0 + 34;
            c.V0 = uint.MaxValue;
            goto l001;
        }
        c.V1 = c.V0;
        // Alignment is decided on every call from both addresses, so the same source can take
        // either path depending on S0.
        c.V0 = c.V1 | c.A0;
        c.V0 = c.V0 & 3;
        if(c.V0 == 0) {
            c.V0 = c.V1 + 32;
        } else {
            c.V0 = c.V1 + 32;
        while(true) {
            c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3);
            c.A2 = m.ReadWordRight(c.A2, c.V1);
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7);
            c.A3 = m.ReadWordRight(c.A3, c.V1 + 4);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
            m.WriteWordLeft(c.A0 + 3, c.A2);
            m.WriteWordRight(c.A0, c.A2);
            m.WriteWordLeft(c.A0 + 7, c.A3);
            m.WriteWordRight(c.A0 + 4, c.A3);
            m.WriteWordLeft(c.A0 + 11, c.T0);
            m.WriteWordRight(c.A0 + 8, c.T0);
            m.WriteWordLeft(c.A0 + 15, c.T1);
            m.WriteWordRight(c.A0 + 12, c.T1);
            c.V1 = c.V1 + 16;
            if(c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
            goto l000;
        }
        while(true) {
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4);
        c.T0 = m.ReadU32(c.V1 + 8);
        c.T1 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A2);
        m.WriteU32(c.A0 + 4, c.A3);
        m.WriteU32(c.A0 + 8, c.T0);
        m.WriteU32(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 == c.V0) {
            break;
        }
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    l000:
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
    l001:
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113A0(CpuContext c, IMemory m) {
        // Resumes after the 0x80011154 call: V0 must hold its result and A0 the original pointer,
        // which is copied to S0 here.
        c.S0 = c.A0;
        if(c.V0 != 0) {
            c.A0 = c.S0 + 34;
        } else {
            c.A0 = c.S0 + 34;
            c.V0 = uint.MaxValue;
            goto l001;
        }
        c.V1 = c.V0;
        c.V0 = c.V1 | c.A0;
        c.V0 = c.V0 & 3;
        if(c.V0 == 0) {
            c.V0 = c.V1 + 32;
        } else {
            c.V0 = c.V1 + 32;
        while(true) {
            c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3);
            c.A2 = m.ReadWordRight(c.A2, c.V1);
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7);
            c.A3 = m.ReadWordRight(c.A3, c.V1 + 4);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
            m.WriteWordLeft(c.A0 + 3, c.A2);
            m.WriteWordRight(c.A0, c.A2);
            m.WriteWordLeft(c.A0 + 7, c.A3);
            m.WriteWordRight(c.A0 + 4, c.A3);
            m.WriteWordLeft(c.A0 + 11, c.T0);
            m.WriteWordRight(c.A0 + 8, c.T0);
            m.WriteWordLeft(c.A0 + 15, c.T1);
            m.WriteWordRight(c.A0 + 12, c.T1);
            c.V1 = c.V1 + 16;
            if(c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
            goto l000;
        }
        while(true) {
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4);
        c.T0 = m.ReadU32(c.V1 + 8);
        c.T1 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A2);
        m.WriteU32(c.A0 + 4, c.A3);
        m.WriteU32(c.A0 + 8, c.T0);
        m.WriteU32(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 == c.V0) {
            break;
        }
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    l000:
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
    l001:
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113A8(CpuContext c, IMemory m) {
        // Failure exit: returns -1 in V0 and tears down the frame. A0 is still set to S0+34 as on
        // the normal path.
        c.A0 = c.S0 + 34;
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113C0(CpuContext c, IMemory m) {
        // Resumes at the alignment choice. V0 must already hold (source | destination) & 3, V1 the
        // source and A0 the destination.
        if(c.V0 == 0) {
            c.V0 = c.V1 + 32;
        } else {
            c.V0 = c.V1 + 32;
        while(true) {
            c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3);
            c.A2 = m.ReadWordRight(c.A2, c.V1);
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7);
            c.A3 = m.ReadWordRight(c.A3, c.V1 + 4);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
            m.WriteWordLeft(c.A0 + 3, c.A2);
            m.WriteWordRight(c.A0, c.A2);
            m.WriteWordLeft(c.A0 + 7, c.A3);
            m.WriteWordRight(c.A0 + 4, c.A3);
            m.WriteWordLeft(c.A0 + 11, c.T0);
            m.WriteWordRight(c.A0 + 8, c.T0);
            m.WriteWordLeft(c.A0 + 15, c.T1);
            m.WriteWordRight(c.A0 + 12, c.T1);
            c.V1 = c.V1 + 16;
            if(c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
            goto l000;
        }
        while(true) {
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4);
        c.T0 = m.ReadU32(c.V1 + 8);
        c.T1 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A2);
        m.WriteU32(c.A0 + 4, c.A3);
        m.WriteU32(c.A0 + 8, c.T0);
        m.WriteU32(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 == c.V0) {
            break;
        }
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    l000:
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113D8(CpuContext c, IMemory m) {
        // Resumes inside an unaligned pass with A2 and A3 already loaded. If the copy is
        // unfinished after this block, it re-enters the unaligned loop at 0x800113c8 with A0
        // advanced. Once finished, it copies the two tail bytes and returns 0.
        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11);
        c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
        c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
        m.WriteWordLeft(c.A0 + 3, c.A2);
        m.WriteWordRight(c.A0, c.A2);
        m.WriteWordLeft(c.A0 + 7, c.A3);
        m.WriteWordRight(c.A0 + 4, c.A3);
        m.WriteWordLeft(c.A0 + 11, c.T0);
        m.WriteWordRight(c.A0 + 8, c.T0);
        m.WriteWordLeft(c.A0 + 15, c.T1);
        m.WriteWordRight(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 != c.V0) {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800113c8);
            return;
        }
        c.A0 = c.A0 + 16;
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113DC(CpuContext c, IMemory m) {
        // Like entry_800113D8, but the left half of T0 must already be merged.
        c.T0 = m.ReadWordRight(c.T0, c.V1 + 8);
        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15);
        c.T1 = m.ReadWordRight(c.T1, c.V1 + 12);
        m.WriteWordLeft(c.A0 + 3, c.A2);
        m.WriteWordRight(c.A0, c.A2);
        m.WriteWordLeft(c.A0 + 7, c.A3);
        m.WriteWordRight(c.A0 + 4, c.A3);
        m.WriteWordLeft(c.A0 + 11, c.T0);
        m.WriteWordRight(c.A0 + 8, c.T0);
        m.WriteWordLeft(c.A0 + 15, c.T1);
        m.WriteWordRight(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 != c.V0) {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800113c8);
            return;
        }
        c.A0 = c.A0 + 16;
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800113F8(CpuContext c, IMemory m) {
        // Enters at the last two stores of a pass: the first two words are already written, and T0
        // and T1 are loaded.
        m.WriteWordLeft(c.A0 + 11, c.T0);
        m.WriteWordRight(c.A0 + 8, c.T0);
        m.WriteWordLeft(c.A0 + 15, c.T1);
        m.WriteWordRight(c.A0 + 12, c.T1);
        c.V1 = c.V1 + 16;
        if(c.V1 != c.V0) {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800113c8);
            return;
        }
        c.A0 = c.A0 + 16;
        c.A2 = (uint)(sbyte)m.ReadU8(c.V1);
        c.A3 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
        m.WriteU8(c.A0, (byte)c.A2);
        m.WriteU8(c.A0 + 1, (byte)c.A3);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
