/*
 * Walks a packed run of variable-length records starting at S0, each headed by its own length
 * byte. It looks for one whose bytes at offset 33, counted by the byte at offset 32, make routine
 * 0x8008d060 return zero against the key at SP+16. A zero length byte ends the walk: the low byte
 * of S5 goes to S4+68 and V0 is 0. A match returns the record's address in V0. A record running
 * past the limit in S3 has its leading part copied to S4+69, and control then passes to
 * 0x800112a8. The entry_ methods resume this same code at later guest addresses and expect the
 * registers the earlier steps would have left.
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
    public static void entry_800112D4(CpuContext c, IMemory m) {
        // The first 0x8008dfc4 call takes S1 as its third argument. RA is set before each dispatch
        // to the guest address that follows, so the called code returns to the matching point.
        c.A2 = c.S1;
        c.RA = 0x800112dc;
        Dispatcher.Call(c, m, 0x8008dfc4);
        // Before walking the records, the bytes at S4+102, counted by the byte at S4+101, are
        // checked against the key at SP+16.
        c.A0 = c.S4 + 102;
        c.A2 = m.ReadU8(c.S4 + 101);
        c.A1 = c.SP + 16;
        c.RA = 0x800112ec;
        Dispatcher.Call(c, m, 0x8008d060);
        // A nonzero result starts the record walk. Zero skips it and returns S4+69 in V0.
        if(c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto l001;
        }
        c.V0 = c.S4 + 69;
        goto l003;
    l000:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto l003;
    l001:
        while(true) {
        // Byte 0 of each record is its length. A zero length marks the end of the run, so S1
        // equals S0 and S4+68 gets S5's low byte.
        c.V0 = m.ReadU8(c.S0);
        if(c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);
            goto l000;
        }
        c.S1 = c.S0 + c.V0;
        // Unsigned test of whether this record's end passes S3. Example: S0 = 0x1000, length 0x30
        // and S3 = 0x1020 give S1 = 0x1030. S2 is then the 0x20 bytes before S3, and S1 becomes
        // the 0x10 bytes past it.
        c.V0 = (uint)(c.S3 < c.S1 ? 1 : 0);
        if(c.V0 != 0) {
            c.S2 = c.S3 - c.S0;
        } else {
            c.S2 = c.S3 - c.S0;
            c.A0 = c.S0 + 33;
            c.A2 = m.ReadU8(c.S0 + 32);
            c.A1 = c.SP + 16;
            c.RA = 0x80011334;
            // A nonzero result means no match: S0 moves to the next record at S1 and the loop
            // repeats. Zero returns this record's address in V0.
            Dispatcher.Call(c, m, 0x8008d060);
            if(c.V0 != 0) {
                c.V0 = c.S0;
                goto l002;
            }
            c.V0 = c.S0;
            break;
        }
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 0x80011358;
        // Copies the S2 bytes before the limit to S4+69, leaving the overhang length in S1. It
        // then continues at 0x800112a8 with A0 = S4, returning without releasing the 312-byte
        // frame.
        Dispatcher.Call(c, m, 0x8008dfc4);
        c.A0 = c.S4;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800112a8);
        return;
    l002:
        c.S0 = c.S1;
        Irq.Poll(c, m);
        }
    l003:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800112EC(CpuContext c, IMemory m) {
        // Resumes just after the first 0x8008d060 call, so V0 must hold that call's result and S0,
        // S3, S4 and S5 must already be set.
        if(c.V0 != 0) {
            c.V0 = c.S4 + 69;
            goto l001;
        }
        c.V0 = c.S4 + 69;
        goto l003;
    l000:
        m.WriteU8(c.S4 + 68, (byte)c.S5);
        c.V0 = 0;
        goto l003;
    l001:
        while(true) {
        c.V0 = m.ReadU8(c.S0);
        if(c.V0 == 0) {
            c.S1 = c.S0 + c.V0;
            Irq.Poll(c, m);
            goto l000;
        }
        c.S1 = c.S0 + c.V0;
        c.V0 = (uint)(c.S3 < c.S1 ? 1 : 0);
        if(c.V0 != 0) {
            c.S2 = c.S3 - c.S0;
        } else {
            c.S2 = c.S3 - c.S0;
            c.A0 = c.S0 + 33;
            c.A2 = m.ReadU8(c.S0 + 32);
            c.A1 = c.SP + 16;
            c.RA = 0x80011334;
            Dispatcher.Call(c, m, 0x8008d060);
            if(c.V0 != 0) {
                c.V0 = c.S0;
                goto l002;
            }
            c.V0 = c.S0;
            break;
        }
        c.S1 = c.S1 - c.S3;
        c.A0 = c.S0;
        c.A1 = c.S4 + 69;
        c.A2 = c.S2;
        c.RA = 0x80011358;
        Dispatcher.Call(c, m, 0x8008dfc4);
        c.A0 = c.S4;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800112a8);
        return;
    l002:
        c.S0 = c.S1;
        Irq.Poll(c, m);
        }
    l003:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011324(CpuContext c, IMemory m) {
        // Resumes at the compare for the record at S0, with S1 already holding its end. A nonzero
        // result advances S0 and re-enters the loop head at 0x80011308.
        c.A0 = c.S0 + 33;
        c.A2 = m.ReadU8(c.S0 + 32);
        c.A1 = c.SP + 16;
        c.RA = 0x80011334;
        Dispatcher.Call(c, m, 0x8008d060);
        if(c.V0 != 0) {
            c.V0 = c.S0;
        } else {
            c.V0 = c.S0;
            goto l000;
        }
        c.S0 = c.S1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011308);
        return;
    l000:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011328(CpuContext c, IMemory m) {
        // Same as entry_80011324, except that A0 must already point at offset 33 of the record.
        c.A2 = m.ReadU8(c.S0 + 32);
        c.A1 = c.SP + 16;
        c.RA = 0x80011334;
        Dispatcher.Call(c, m, 0x8008d060);
        if(c.V0 != 0) {
            c.V0 = c.S0;
        } else {
            c.V0 = c.S0;
            goto l000;
        }
        c.S0 = c.S1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011308);
        return;
    l000:
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001133C(CpuContext c, IMemory m) {
        // Only the epilogue: restores RA and S0–S6, then pops the 312-byte frame.
        c.RA = m.ReadU32(c.SP + 308);
        c.S6 = m.ReadU32(c.SP + 304);
        c.S5 = m.ReadU32(c.SP + 300);
        c.S4 = m.ReadU32(c.SP + 296);
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011358(CpuContext c, IMemory m) {
        // Continuation after the boundary copy: passes S4 to 0x800112a8 in A0.
        c.A0 = c.S4;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800112a8);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011378(CpuContext c, IMemory m) {
        // Restores only S3 down to S0 and pops the frame, leaving RA and S4–S6 as they are.
        c.S3 = m.ReadU32(c.SP + 292);
        c.S2 = m.ReadU32(c.SP + 288);
        c.S1 = m.ReadU32(c.SP + 284);
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011384(CpuContext c, IMemory m) {
        // Restores only S0 and pops the frame, leaving every other register untouched.
        c.S0 = m.ReadU32(c.SP + 280);
        c.SP = c.SP + 312;
    }
}
