/*
 * Keeps doubly linked node lists in order (sorted insert and unlink), walks a list of function
 * pointers, computes a table-driven checksum, maps byte values through piecewise-linear curves
 * held in 20-byte table entries, drives a screen-loop object through its function table, and packs
 * a signed pad value into a level byte. Every routine shares one CpuContext, whose registers carry
 * arguments (A0–A3), results (V0) and saved values, and one IMemory. Stack frames are built by
 * lowering SP and saving S registers and RA at fixed offsets. Other routines are reached by
 * address through Dispatcher.Call. The entry_ methods resume partway through a routine and rely on
 * the frame, the S registers and V0 already holding what that routine set up. Each loop calls
 * Irq.Poll once per pass.
 */
using System;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task020(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Inserts the node at A1 into the list whose head word is at A0. Node layout used here: +0
// previous, +4 next, +12 unsigned sort key. The 32-byte frame holds S0 at +16, S1 at +20 and RA at
// +24; entry_80083040 depends on this layout.
c.SP = c.SP - 32;
m.WriteU32(((c.SP + 20U)), c.S1);
c.S1 = c.A0;
m.WriteU32(((c.SP + 16U)), c.S0);
c.S0 = c.A1;
m.WriteU32(((c.SP + 24U)), c.RA);
// The routine is called first with A0 = 0, and its result (moved to A0 next) is handed back to the
// same routine after the list is changed, so the two calls bracket the whole edit.
c.A0 = 0;
c.RA = 2148020304U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.A0 = c.V0;
// A2 tracks the previous node and stays 0 while the insertion point is still the head.
c.A2 = 0;
c.A3 = m.ReadU32((c.S0 + 12));
c.V1 = m.ReadU32(c.S1);
while (true) {
if (c.V1 == 0) {
break; }
c.V0 = m.ReadU32((c.V1 + 12));
c.A1 = m.ReadU32((c.V1 + 4));
// Stops at the first node whose key is strictly greater, so a new node goes after any nodes with
// an equal key. Example: keys 5,10,10,20 and a new key of 10 gives 5,10,10,new,20.
c.V0 = (uint)((c.A3 < c.V0) ? 1 : 0);
if (c.V0 != 0) {
break; }
c.A2 = c.V1;
c.V1 = c.A1;
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
// Links the new node to its neighbours. A null next (end of list) is stored as is. A null previous
// makes the node the new head.
m.WriteU32(c.S0, c.A2);
if (c.V1 == 0) { m.WriteU32((c.S0 + 4), c.V1); } else { m.WriteU32((c.S0 + 4), c.V1); m.WriteU32(c.V1, c.S0); }
if (c.A2 != 0) { m.WriteU32((c.A2 + 4), c.S0); } else { m.WriteU32(c.S1, c.S0); }
c.RA = 2148020408U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.RA = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 32;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083040(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Resumes gt2_main_task020 after its frame is built. SP must already be lowered by 32 with the old
// S0/S1 saved at SP+16/+20, and S1 must already hold the head-word address.
c.S0 = c.A1;
m.WriteU32(((c.SP + 24U)), c.RA);
c.A0 = 0;
c.RA = 2148020304U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.A0 = c.V0;
c.A2 = 0;
c.A3 = m.ReadU32((c.S0 + 12));
c.V1 = m.ReadU32(c.S1);
while (true) {
if (c.V1 == 0) {
break; }
c.V0 = m.ReadU32((c.V1 + 12));
c.A1 = m.ReadU32((c.V1 + 4));
c.V0 = (uint)((c.A3 < c.V0) ? 1 : 0);
if (c.V0 != 0) {
break; }
c.A2 = c.V1;
c.V1 = c.A1;
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
m.WriteU32(c.S0, c.A2);
if (c.V1 == 0) { m.WriteU32((c.S0 + 4), c.V1); } else { m.WriteU32((c.S0 + 4), c.V1); m.WriteU32(c.V1, c.S0); }
if (c.A2 != 0) { m.WriteU32((c.A2 + 4), c.S0); } else { m.WriteU32(c.S1, c.S0); }
c.RA = 2148020408U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.RA = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 32;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func13_0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Unlinks the node at A1 from the list whose head word is at A0, inside the same pair of
// bracketing calls as the insert. The node's own +0/+4 links are left as they were.
c.SP = c.SP - 32;
m.WriteU32(((c.SP + 20U)), c.S1);
c.S1 = c.A0;
m.WriteU32(((c.SP + 16U)), c.S0);
c.S0 = c.A1;
m.WriteU32(((c.SP + 24U)), c.RA);
c.A0 = 0;
c.RA = 2148020460U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.A2 = m.ReadU32(c.S0);
c.V1 = m.ReadU32((c.S0 + 4));
c.A1 = c.A2;
// next.prev = prev only when a next node exists. If there is no previous node, the next node
// (possibly null) becomes the head.
if (c.V1 == 0) { c.A3 = c.V1; } else { c.A3 = c.V1; m.WriteU32(c.V1, c.A2); }
if (c.A1 != 0) { m.WriteU32((c.A1 + 4), c.V1); } else { m.WriteU32(c.S1, c.A3); }
c.A0 = c.V0;
c.RA = 2148020512U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352U);
c.RA = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 32;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_run_callback_list(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// The hook may veto the walk. A false result skips the list entirely.
if (!RecompOne.Runtime.Context.PreHook.Run(GT2Port.Multiplayer.VblankList.AboutToRun, c, m)) return;
gt2_main_vblank_run_callback_list_Impl(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_run_callback_list_Impl(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(((c.SP + 20U)), c.RA);
m.WriteU32(((c.SP + 16U)), c.S0);
// Each node holds its next link at +4 and a function address at +8. The next pointer is read
// before the function runs, so the walk does not depend on the node's link after its callback
// returns. On exit V0 is 0.
c.S0 = m.ReadU32(c.A0);
while (true) {
if (c.S0 == 0) {
c.V0 = c.S0;
break; }
c.V0 = c.S0;
c.V0 = m.ReadU32((c.V0 + 8));
c.S0 = m.ReadU32((c.S0 + 4));
c.RA = 2148020576U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_save_crc32(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// The running value starts as all ones and is updated byte by byte through a 256-entry word table:
// index = (value ^ byte) & 0xFF, value = table[index] ^ (value >> 8). The final value is
// complemented into V0.
c.A2 = 4294967295;
c.A3 = c.A0 + c.A1;
c.V0 = 2148139008U;
// With a length of zero the loop is skipped, and the result is ~0xFFFFFFFF = 0.
if (c.A1 == 0) {
c.T0 = c.V0 + 27340; } else {
c.T0 = c.V0 + 27340;
while (true) {
c.V0 = m.ReadU8(c.A0);
c.A0 = c.A0 + 1;
c.V0 = c.A2 ^ c.V0;
c.V0 = c.V0 & 255;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.T0;
c.V1 = m.ReadU32(c.V0);
c.V0 = c.A2 >> 8;
// The loop exits before applying the last table value, so the update after the loop finishes the
// final byte.
if (c.A0 == c.A3) {
break; }
c.A2 = c.V1 ^ c.V0;
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.A2 = c.V1 ^ c.V0;
}
c.V0 = ~(0 | c.A2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task212(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// A0 * 20 (A0*4 + A0, then *4) selects a 20-byte entry. Its four halfwords p0..p3 mark breakpoints
// for the byte in A2.
c.V0 = c.A0 << 2;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V1 = 2148139008U;
c.V1 = c.V1 + 28396;
c.V0 = c.V0 + c.V1;
c.A2 = c.A2 & 255;
c.A0 = m.ReadU16(c.V0);
c.A3 = m.ReadU16((c.V0 + 2));
c.A1 = m.ReadU16((c.V0 + 4));
c.T1 = m.ReadU16((c.V0 + 6));
// x < p0 gives 0, p0..p1 ramps from 0 up to 127, p1..p2 gives 128, p2..p3 ramps from 128 up to
// 255, and x >= p3 gives 255.
c.V1 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
if (c.V1 == 0) {
c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0); } else {
c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0);
c.V0 = 0;
return;
}
if (c.V0 == 0) {
c.T0 = 0;
c.V0 = (uint)(((int)c.A2 < (int)c.A1) ? 1 : 0);
if (c.V0 == 0) {
c.V0 = (uint)(((int)c.A2 < (int)c.T1) ? 1 : 0); } else {
c.V0 = (uint)(((int)c.A2 < (int)c.T1) ? 1 : 0);
c.V0 = 128;
return;
}
if (c.V0 != 0) {
c.T0 = 128; } else {
c.T0 = 128;
c.V0 = 255;
return;
}
c.V0 = c.A2 - c.A1;
c.A0 = c.T1 - c.A1;
} else {
c.T0 = 0;
c.V0 = c.A2 - c.A0;
c.A0 = c.A3 - c.A0;
}
// The offset is scaled by 128 and divided by the segment width. The divisor is always positive
// here because x lies in [low, high). Example: p0=10, p1=50, x=30 gives (20<<7)/40 = 64.
c.V0 = c.V0 << 7;
if (c.A0 != 0) {
if (c.V0 == 2147483648 && c.A0 == 4294967295) { c.LO = 2147483648U; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
}
c.V0 = c.LO;
c.V0 = c.V0 + c.T0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task213(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Selects the same 20-byte entry. The 1-based slot in A1 picks a 4-byte pair whose bytes at +8 and
// +10 are the low and high bounds.
c.V1 = c.A0 << 2;
c.V1 = c.V1 + c.A0;
c.V1 = c.V1 << 2;
c.V0 = 2148139008U;
c.V0 = c.V0 + 28396;
c.V1 = c.V1 + c.V0;
c.A1 = c.A1 - 1;
c.A1 = c.A1 << 2;
c.V1 = c.V1 + c.A1;
c.A2 = c.A2 & 255;
c.A0 = m.ReadU8((c.V1 + 8));
c.V1 = m.ReadU8((c.V1 + 10));
c.V0 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
if (c.V0 == 0) {
c.V1 = c.V1 & 255; } else {
c.V1 = c.V1 & 255;
c.V0 = 0;
return;
}
// Below low gives 0, at or above high gives 255, and otherwise (x-low)*256/(high-low). Example:
// low=20, high=60, x=40 gives 20*256/40 = 128. The divisor is nonzero because low <= x < high.
c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
if (c.V0 != 0) {
c.V0 = c.A2 - c.A0; } else {
c.V0 = c.A2 - c.A0;
c.V0 = 255;
return;
}
c.V0 = c.V0 << 8;
c.V1 = c.V1 - c.A0;
if (c.V1 != 0) {
if (c.V0 == 2147483648 && c.V1 == 4294967295) { c.LO = 2147483648U; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
}
c.V0 = c.LO;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task21(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Fills fields of the object at A0. S3 keeps its first halfword, sign-extended, as the index
// passed to later calls. S2 keeps the four-halfword input from A2.
c.SP = c.SP - 40;
m.WriteU32(((c.SP + 16U)), c.S0);
c.S0 = c.A0;
c.A0 = c.A1;
c.A1 = 2148139008U;
c.A1 = c.A1 + 28476;
m.WriteU32(((c.SP + 24U)), c.S2);
c.S2 = c.A2;
c.A2 = 16;
m.WriteU32(((c.SP + 32U)), c.S4);
m.WriteU32(((c.SP + 36U)), c.RA);
m.WriteU32(((c.SP + 28U)), c.S3);
m.WriteU32(((c.SP + 20U)), c.S1);
c.S3 = (uint)((short)m.ReadU16(c.S0));
c.S4 = c.S0 + 12;
c.RA = 2148020992U;
// The results of two lookups, one on the caller's A1 and one on the input A2, are ORed together
// and passed with the object's +12 field to a third routine.
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148022860U);
c.A0 = c.S2;
c.A1 = 2148139008U;
c.A1 = c.A1 + 28364;
c.A2 = 3;
c.S1 = c.V0;
c.RA = 2148021016U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148022920U);
c.A0 = c.S4;
c.A1 = c.S1 | c.V0;
c.RA = 2148021028U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148022452U);
c.V0 = m.ReadU16((c.S0 + 72));
c.A1 = 0;
// Sets the low four bits of the halfword at +72.
c.V0 = c.V0 | 15;
m.WriteU16((c.S0 + 72), (ushort)(c.V0));
c.A2 = m.ReadU16(c.S2);
// A0 is reloaded from S3 before every call because the callee may change it. Slot 0 goes to one
// routine, and slots 1 to 3 go to another with the matching input halfword. The results land in
// the halfwords at +74 to +80.
c.A0 = c.S3;
c.RA = 2148021056U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020668U);
c.A0 = c.S3;
m.WriteU16((c.S0 + 74), (ushort)(c.V0));
c.A2 = m.ReadU16((c.S2 + 2));
c.A1 = 1;
c.RA = 2148021076U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020816U);
c.A0 = c.S3;
m.WriteU16((c.S0 + 76), (ushort)(c.V0));
c.A2 = m.ReadU16((c.S2 + 4));
c.A1 = 2;
c.RA = 2148021096U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020816U);
c.A0 = c.S3;
m.WriteU16((c.S0 + 78), (ushort)(c.V0));
c.A2 = m.ReadU16((c.S2 + 6));
c.A1 = 3;
c.RA = 2148021116U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020816U);
m.WriteU16((c.S0 + 80), (ushort)(c.V0));
c.RA = m.ReadU32((c.SP + 36));
c.S4 = m.ReadU32((c.SP + 32));
c.S3 = m.ReadU32((c.SP + 28));
c.S2 = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 40;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task071001(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Stores a fixed address into the first word of the object at A0 and returns the object pointer in
// V0.
c.V0 = c.A0;
c.V1 = 2148073472U;
c.V1 = c.V1 + 2284;
m.WriteU32(c.V0, c.V1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task07800_delete(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.SP = c.SP - 24;
c.V0 = 2148073472U;
c.V0 = c.V0 + 2284;
// The fixed address is always stored. Only when bit 0 of A1 is set is a further routine called,
// with the same object in A0.
c.A1 = c.A1 & 1;
m.WriteU32(((c.SP + 16U)), c.RA);
if (c.A1 == 0) {
m.WriteU32(c.A0, c.V0); } else {
m.WriteU32(c.A0, c.V0);
c.RA = 2148021208U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148032608U);
}
c.RA = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800833D8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Epilogue tail for the 24-byte frame of gt2_main_task07800_delete.
c.RA = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_call_vtable_slot_0c_and_report_zero(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(((c.SP + 16U)), c.RA);
// Calls the function at offset 12 of the object's function table, passing the object in A0. Its
// result is discarded and 0 is returned.
c.V0 = m.ReadU32(c.A0);
c.V0 = m.ReadU32((c.V0 + 12));
c.RA = 2148021256U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 16));
c.V0 = 0;
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083408(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.RA = m.ReadU32((c.SP + 16));
c.V0 = 0;
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void loop__14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(((c.SP + 16U)), c.S0);
c.S0 = c.A0;
m.WriteU32(((c.SP + 20U)), c.RA);
// The table is read through the object's first word and reloaded before every call, so a change to
// that word takes effect on the next call. Call order: slot 16, slot 20, then slot 24 followed by
// slot 20 while slot 20 returns nonzero, and finally slot 28.
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 16));
while (true) {
c.RA = 2148021312U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 20));
c.A0 = c.S0;
c.RA = 2148021336U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
if (c.V0 == 0) {
c.A0 = c.S0;
break; }
c.A0 = c.S0;
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 24));
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 28));
c.A0 = c.S0;
c.RA = 2148021388U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083438(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Resumes inside the loop. S0 must hold the object, V0 the function to call next, and the 24-byte
// frame must already be set up.
while (true) {
c.RA = 2148021312U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 20));
c.A0 = c.S0;
c.RA = 2148021336U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
if (c.V0 == 0) {
c.A0 = c.S0;
break; }
c.A0 = c.S0;
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 24));
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
}
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 28));
c.A0 = c.S0;
c.RA = 2148021388U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083440(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 20));
c.A0 = c.S0;
c.RA = 2148021336U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
if (c.V0 == 0) {
c.A0 = c.S0; } else {
c.A0 = c.S0;
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 24));
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
// Continues the loop by dispatching to a fixed address, with V0 holding the slot-24 function. RA
// is not set here.
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021304U);
return;
}
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 28));
c.A0 = c.S0;
c.RA = 2148021388U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083458(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Resumes with V0 already holding the slot-20 result.
if (c.V0 == 0) {
c.A0 = c.S0; } else {
c.A0 = c.S0;
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 24));
RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148021304U);
return;
}
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 28));
c.A0 = c.S0;
c.RA = 2148021388U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80083474(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Runs only the slot-28 call and the epilogue.
c.V0 = m.ReadU32(c.S0);
c.V0 = m.ReadU32((c.V0 + 28));
c.A0 = c.S0;
c.RA = 2148021388U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008348C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void begin__14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void is_active__14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Always reports 1.
c.V0 = 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void update__14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void end__14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __14ScreenViewLoop(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
// Adding 4294939648 wraps to subtracting 27648. A zero first word at that address makes a setup
// call with a fixed second argument. Either way the address is returned in V0.
c.V0 = 2149384192U;
c.V1 = m.ReadU32((c.V0 + 4294939648U));
c.SP = c.SP - 24;
m.WriteU32(((c.SP + 16U)), c.S0);
c.S0 = c.V0 + 4294939648U;
if (c.V1 != 0) {
m.WriteU32(((c.SP + 20U)), c.RA); } else {
m.WriteU32(((c.SP + 20U)), c.RA);
c.A1 = 2148073472U;
c.A0 = c.S0;
c.A1 = c.A1 + 2316;
c.RA = 2148021480U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148031352U);
}
c.V0 = c.S0;
c.RA = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 24;
return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_pad_func0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
c.SP = c.SP - 32;
m.WriteU32(((c.SP + 24U)), c.S2);
c.S2 = c.A0;
m.WriteU32(((c.SP + 28U)), c.RA);
m.WriteU32(((c.SP + 20U)), c.S1);
m.WriteU32(((c.SP + 16U)), c.S0);
// The signed halfword at +0 is used as an index. S1 = index*16 is passed to each call, and the
// later state byte lives in an 8-byte entry starting 24 bytes into a fixed table.
c.S0 = (uint)((short)m.ReadU16(c.S2));
c.S1 = c.S0 << 4;
c.A0 = c.S1;
c.RA = 2148021544U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148037384U);
c.V1 = 6;
// Only a result of 6 leads to any write. Any other result just returns.
if (c.V0 != c.V1) {
c.A3 = 16; } else {
c.A3 = 16;
c.A2 = (uint)((short)m.ReadU16((c.S2 + 90)));
c.V1 = 2149515264U;
c.V1 = c.V1 + 3184;
c.V0 = c.S0 << 3;
c.V0 = c.V0 + 24;
// A3 holds the sign flag: 16 for a non-negative value at +90, 32 for a negative one, which is then
// negated.
if ((int)(c.A2 ) >= 0) {
c.S0 = c.V0 + c.V1; } else {
c.S0 = c.V0 + c.V1;
c.A3 = 32;
c.A2 = 0 - c.A2;
}
// level = ceil(value/256) - 1. Zero gives -1, which clears both level and flag. Examples: -600
// gives 2|32 = 34, 1 gives 0|16 = 16, 5000 gives 19, which is clamped to 15, so 31.
c.V0 = c.A2 + 255;
c.A2 = (uint)((int)c.V0 >> 8);
c.A2 = c.A2 - 1;
c.V0 = 4294967295;
if (c.A2 != c.V0) {
c.V0 = (uint)(((int)c.A2 < 16) ? 1 : 0); } else {
c.V0 = (uint)(((int)c.A2 < 16) ? 1 : 0);
c.A3 = 0;
c.A2 = c.A3;
c.V0 = (uint)(((int)c.A2 < 16) ? 1 : 0);
}
if (c.V0 != 0) {
c.A0 = c.S1; } else {
c.A0 = c.S1;
c.A2 = 15;
}
c.A1 = c.S0 + 2;
c.V0 = c.A2 | c.A3;
c.A2 = 1;
// The packed byte is written before the call that receives its address with a count of 1.
m.WriteU8((c.S0 + 2), (byte)(c.V0));
c.RA = 2148021660U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148037816U);
c.V0 = m.ReadU8(c.S0);
// If the first byte of the entry is set and the follow-up call returns nonzero, that byte is
// cleared.
if (c.V0 == 0) {
c.A0 = c.S1; } else {
c.A0 = c.S1;
c.A1 = 2148139008U;
c.A1 = c.A1 + 28460;
c.RA = 2148021688U;
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148037880U);
if (c.V0 != 0) {
m.WriteU8(c.S0, (byte)(0));
}
}
}
c.RA = m.ReadU32((c.SP + 28));
c.S2 = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = c.SP + 32;
return;
        }
    }
}
