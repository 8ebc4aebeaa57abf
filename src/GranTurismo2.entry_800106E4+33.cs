/*
 * Entry points over shared CPU register state (CpuContext) and guest memory (IMemory), each
 * resuming the same few routines at a different guest address. Calls to other routines go through
 * Dispatcher.Call with a target address, with RA set beforehand to the address after the call
 * site, and Irq.Poll runs on every loop step. The main sequence walks entries 36 bytes apart with
 * 0x8005DD68, then sixty 164-byte records with 0x8005DE1C, then three more with 0x8005E07C and one
 * at base+184 with 0x800107B4. It then restores S0-S4 and RA from a 40-byte stack frame. The other
 * methods set fields in fixed guest memory blocks, and mid-routine entries expect registers to
 * already hold what the skipped steps would have set.
 */
using System;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled {
public static partial class GranTurismo2 {
/// <summary>
/// Loop test for the 36-byte walk. While S2 (signed) is below the limit in V0, it passes S0+S1 on,
/// adds 36 to S0 and one to S2, and re-enters at 0x800106E0. Once S2 reaches V0, it falls through
/// to the record loops. S0, S1 and S2 must be set on entry.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106E4(CpuContext c, IMemory m){
c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
if(c.V0 == 0){
c.V0 = 2149384192u;
} else {
c.V0 = 2149384192u;
c.A0 = (c.S0 + c.S1);
c.RA = 0x800106FCu;
Dispatcher.Call(c, m, 0x8005DD68u);
c.S0 = c.S0 + 36;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
// Each iteration re-enters the loop head through the dispatcher. The return stops this method from
// also running the fall-through path.
Dispatcher.Call(c, m, 0x800106E0u);
return;
}
c.S2 = 0u;
// Base address: 0x801D0000 - 26400 = 0x801C98E0. S4 keeps it for the whole nested loop.
c.S4 = c.V0 - 26400u;
// The outer loop runs six groups, and S3 is the group offset from the base, starting at 5144.
c.S3 = 5144u;
while(true){
c.V0 = (int)c.S2 < 6 ? 1u : 0u;
if(c.V0 == 0){
c.S1 = 0u;
break;
}
c.S1 = 0u;
// The inner loop hands ten records 164 bytes apart to 0x8005DE1C. 10*164 = 1640 is the outer step
// of S3, so the 60 records run contiguously from base+5144 up to base+14984.
c.S0 = c.S3 + c.S4;
while(true){
c.V0 = (int)c.S1 < 10 ? 1u : 0u;
if(c.V0 == 0) break;
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
}
// S0 is rebuilt as the same base. 14984 = 5144 + 60*164, so the three records passed next (14984,
// 15148, 15312, each 164 apart) directly follow the sixty above.
c.S0 = 2149384192u;
c.S0 = c.S0 - 26400u;
c.A0 = (c.S0 + 14984);
c.RA = 0x80010760u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15148);
c.RA = 0x80010768u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15312);
c.RA = 0x80010770u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
// The epilogue reloads RA and S4..S0 from SP+36 down to SP+16 and releases 40 bytes. No frame is
// pushed here, so the entry must follow a matching 40-byte push.
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Same body as entry_800106E4, starting with the S2 &lt; V0 comparison.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106E8(CpuContext c, IMemory m){
c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
if(c.V0 == 0){
c.V0 = 2149384192u;
} else {
c.V0 = 2149384192u;
c.A0 = (c.S0 + c.S1);
c.RA = 0x800106FCu;
Dispatcher.Call(c, m, 0x8005DD68u);
c.S0 = c.S0 + 36;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x800106E0u);
return;
}
c.S2 = 0u;
c.S4 = c.V0 - 26400u;
c.S3 = 5144u;
while(true){
c.V0 = (int)c.S2 < 6 ? 1u : 0u;
if(c.V0 == 0){
c.S1 = 0u;
break;
}
c.S1 = 0u;
c.S0 = c.S3 + c.S4;
while(true){
c.V0 = (int)c.S1 < 10 ? 1u : 0u;
if(c.V0 == 0) break;
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
}
c.S0 = 2149384192u;
c.S0 = c.S0 - 26400u;
c.A0 = (c.S0 + 14984);
c.RA = 0x80010760u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15148);
c.RA = 0x80010768u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15312);
c.RA = 0x80010770u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Starts after the comparison, so V0 must already hold the 1/0 result of S2 &lt; limit.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106EC(CpuContext c, IMemory m){
if(c.V0 == 0){
c.V0 = 2149384192u;
} else {
c.V0 = 2149384192u;
c.A0 = (c.S0 + c.S1);
c.RA = 0x800106FCu;
Dispatcher.Call(c, m, 0x8005DD68u);
c.S0 = c.S0 + 36;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x800106E0u);
return;
}
c.S2 = 0u;
c.S4 = c.V0 - 26400u;
c.S3 = 5144u;
while(true){
c.V0 = (int)c.S2 < 6 ? 1u : 0u;
if(c.V0 == 0){
c.S1 = 0u;
break;
}
c.S1 = 0u;
c.S0 = c.S3 + c.S4;
while(true){
c.V0 = (int)c.S1 < 10 ? 1u : 0u;
if(c.V0 == 0) break;
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
}
c.S0 = 2149384192u;
c.S0 = c.S0 - 26400u;
c.A0 = (c.S0 + 14984);
c.RA = 0x80010760u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15148);
c.RA = 0x80010768u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15312);
c.RA = 0x80010770u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// One iteration of the 36-byte walk with no test, then back to the loop head. V0 is set to
/// 0x801D0000 as on the taken path.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800106F0(CpuContext c, IMemory m){
c.V0 = 2149384192u;
c.A0 = (c.S0 + c.S1);
c.RA = 0x800106FCu;
Dispatcher.Call(c, m, 0x8005DD68u);
c.S0 = c.S0 + 36;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x800106E0u);
}
/// <summary>
/// Starts the nested loop at S3 = 5144. It relies on S2 (outer count) and S4 (base) already being
/// set, then runs the remaining calls and the epilogue.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010710(CpuContext c, IMemory m){
c.S3 = 5144u;
while(true){
c.V0 = (int)c.S2 < 6 ? 1u : 0u;
if(c.V0 == 0){
c.S1 = 0u;
break;
}
c.S1 = 0u;
c.S0 = c.S3 + c.S4;
while(true){
c.V0 = (int)c.S1 < 10 ? 1u : 0u;
if(c.V0 == 0) break;
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
}
c.S0 = 2149384192u;
c.S0 = c.S0 - 26400u;
c.A0 = (c.S0 + 14984);
c.RA = 0x80010760u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15148);
c.RA = 0x80010768u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15312);
c.RA = 0x80010770u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Decision step inside the nested loop, with V0 holding the inner test result. Nonzero processes
/// one 164-byte record and returns to 0x80010724; zero advances S3 and S2 to the next group and
/// returns to 0x80010714.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010728(CpuContext c, IMemory m){
if(c.V0 != 0){
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x80010724u);
return;
}
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x80010714u);
}
/// <summary>
/// Inner-loop body without the test.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010730(CpuContext c, IMemory m){
c.A0 = c.S0;
c.RA = 0x80010738u;
Dispatcher.Call(c, m, 0x8005DE1Cu);
c.S0 = c.S0 + 164;
c.S1 = c.S1 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x80010724u);
}
/// <summary>
/// Outer-loop step that also adds one to S1. S3 moves by one 1640-byte group before returning to
/// the outer test.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010740(CpuContext c, IMemory m){
c.S1 = c.S1 + 1;
c.S3 = c.S3 + 1640;
c.S2 = c.S2 + 1;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x80010714u);
}
/// <summary>
/// The base+14984 argument is replaced at once, so only the records at 15148 and 15312 reach
/// 0x8005E07C. S0 must already hold the base.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001075C(CpuContext c, IMemory m){
c.A0 = (c.S0 + 14984);
c.A0 = (c.S0 + 15148);
c.RA = 0x80010768u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 15312);
c.RA = 0x80010770u;
Dispatcher.Call(c, m, 0x8005E07Cu);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Only base+184 is passed on, to 0x800107B4, followed by the epilogue.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001076C(CpuContext c, IMemory m){
c.A0 = (c.S0 + 15312);
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010770(CpuContext c, IMemory m){
c.A0 = (c.S0 + 184);
c.RA = 0x80010778u;
Dispatcher.Call(c, m, 0x800107B4u);
c.RA = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Partial epilogues restore shorter runs of saved registers, S3..S0, S2..S0 or S1..S0, before
/// releasing the same 40-byte frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010780(CpuContext c, IMemory m){
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010784(CpuContext c, IMemory m){
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010788(CpuContext c, IMemory m){
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 40;
}
/// <summary>
/// Releases the 40-byte frame and continues straight into gt2_main_task0b30 with the current A0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010794(CpuContext c, IMemory m){
c.SP = c.SP + 40;
gt2_main_task0b30(c, m);
}
/// <summary>
/// Sets fields of the block at A0: halfword 0xFFFF (low bits of 4294967295) at +16408, halfword 0
/// at +0, word 10000 at +16404 and byte 0 at +16411. V0 is left at 10000.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_task0b30(CpuContext c, IMemory m){
c.V0 = 4294967295u;
m.WriteU16(c.A0 + 16408, (ushort)(c.V0));
c.V0 = 10000u;
m.WriteU16(c.A0, (ushort)(0));
m.WriteU32(c.A0 + 16404, c.V0);
m.WriteU8(c.A0 + 16411, 0);
}
/// <summary>
/// Same stores, but +16408 gets the low 16 bits of the caller's V0. For example, V0 = 0x12345
/// writes 0x2345.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_8001079C(CpuContext c, IMemory m){
m.WriteU16(c.A0 + 16408, (ushort)(c.V0));
c.V0 = 10000u;
m.WriteU16(c.A0, (ushort)(0));
m.WriteU32(c.A0 + 16404, c.V0);
m.WriteU8(c.A0 + 16411, 0);
}
/// <summary>
/// Pushes a 24-byte frame saving S0 and RA, passes A0, 0 and 352 to 0x8008CE30, then writes 1 to
/// the word at A0+64.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_task0b34(CpuContext c, IMemory m){
c.SP = c.SP - 24;
m.WriteU32(c.SP + 16, c.S0);
// A0 is kept in S0, which this frame saves and restores, so the block address is still available
// after the call.
c.S0 = c.A0;
c.A1 = 0u;
m.WriteU32(c.SP + 20, c.RA);
c.A2 = 352u;
c.RA = 0x800107D0u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 1u;
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
/// <summary>
/// Entry past the stack adjustment, so the caller must already have made the 24-byte frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107B8(CpuContext c, IMemory m){
m.WriteU32(c.SP + 16, c.S0);
c.S0 = c.A0;
c.A1 = 0u;
m.WriteU32(c.SP + 20, c.RA);
c.A2 = 352u;
c.RA = 0x800107D0u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 1u;
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107C4(CpuContext c, IMemory m){
m.WriteU32(c.SP + 20, c.RA);
c.A2 = 352u;
c.RA = 0x800107D0u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 1u;
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
/// <summary>
/// This path has no call: only the word at S0+64 is set to 1 and the frame is released.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107CC(CpuContext c, IMemory m){
c.A2 = 352u;
c.V0 = 1u;
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107D0(CpuContext c, IMemory m){
c.V0 = 1u;
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
/// <summary>
/// Writes whatever the caller left in V0, rather than 1, at S0+64.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107D4(CpuContext c, IMemory m){
m.WriteU32(c.S0 + 64, c.V0);
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107E0(CpuContext c, IMemory m){
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107E4(CpuContext c, IMemory m){
c.SP = c.SP + 24;
gt2_main_task0b4(c, m);
}
/// <summary>
/// Passes 0x801C98A0 (0x801D0000 - 26464), 0 and 64 to 0x8008CE30. That 64-byte range ends exactly
/// at 0x801C98E0, the base the record loops use. It then writes halfword 0xFFC0 (low bits of
/// 4294967232, -64 signed) at 0x800A6F18 and 64 at 0x800A6F1A.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_task0b4(CpuContext c, IMemory m){
c.SP = c.SP - 24;
c.A0 = 2149384192u;
c.A0 = c.A0 - 26464u;
c.A1 = 0u;
m.WriteU32(c.SP + 16, c.RA);
c.A2 = 64u;
c.RA = 0x80010804u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 2148139008u;
c.V1 = 4294967232u;
m.WriteU16(c.V0 + 28440, (ushort)(c.V1));
c.V0 = c.V0 + 28440;
c.V1 = 64u;
m.WriteU16(c.V0 + 2, (ushort)(c.V1));
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107F4(CpuContext c, IMemory m){
c.A1 = 0u;
m.WriteU32(c.SP + 16, c.RA);
c.A2 = 64u;
c.RA = 0x80010804u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 2148139008u;
c.V1 = 4294967232u;
m.WriteU16(c.V0 + 28440, (ushort)(c.V1));
c.V0 = c.V0 + 28440;
c.V1 = 64u;
m.WriteU16(c.V0 + 2, (ushort)(c.V1));
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800107FC(CpuContext c, IMemory m){
c.A2 = 64u;
c.RA = 0x80010804u;
Dispatcher.Call(c, m, 0x8008CE30u);
c.V0 = 2148139008u;
c.V1 = 4294967232u;
m.WriteU16(c.V0 + 28440, (ushort)(c.V1));
c.V0 = c.V0 + 28440;
c.V1 = 64u;
m.WriteU16(c.V0 + 2, (ushort)(c.V1));
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
/// <summary>
/// Skips the call, so only the two halfword stores and the epilogue run.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010800(CpuContext c, IMemory m){
c.A2 = 64u;
c.V0 = 2148139008u;
c.V1 = 4294967232u;
m.WriteU16(c.V0 + 28440, (ushort)(c.V1));
c.V0 = c.V0 + 28440;
c.V1 = 64u;
m.WriteU16(c.V0 + 2, (ushort)(c.V1));
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010820(CpuContext c, IMemory m){
c.SP = c.SP + 24;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010824(CpuContext c, IMemory m){
c.SP = c.SP + 24;
}
/// <summary>
/// Writes byte 96 to 0x801D0000 - 27709 = 0x801C93C3.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_task0b5(CpuContext c, IMemory m){
c.V1 = 2149384192u;
c.V0 = 96u;
m.WriteU8(c.V1 - 27709, (byte)(c.V0));
}
/// <summary>
/// Block at 0x801F0000 - 2576 = 0x801EF5F0: zero bytes at +0..+2, zero word at +8..+11, 0xFFFF at
/// +12, zero halfword at +14 and zero byte at +16. Bytes +3..+7 are left as they are.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void gt2_main_task0b6(CpuContext c, IMemory m){
c.V0 = 2149515264u;
m.WriteU8(c.V0 - 2576, 0);
c.V0 = c.V0 - 2576u;
c.V1 = 4294967295u;
m.WriteU8(c.V0 + 1, 0);
m.WriteU8(c.V0 + 2, 0);
m.WriteU32(c.V0 + 8, 0u);
m.WriteU16(c.V0 + 12, (ushort)(c.V1));
m.WriteU16(c.V0 + 14, (ushort)(0));
m.WriteU8(c.V0 + 16, 0);
}
/// <summary>
/// Entered with V0 already 0x801F0000. It derives the same block address but leaves byte +0
/// unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80010844(CpuContext c, IMemory m){
c.V0 = c.V0 - 2576u;
c.V1 = 4294967295u;
m.WriteU8(c.V0 + 1, 0);
m.WriteU8(c.V0 + 2, 0);
m.WriteU32(c.V0 + 8, 0u);
m.WriteU16(c.V0 + 12, (ushort)(c.V1));
m.WriteU16(c.V0 + 14, (ushort)(0));
m.WriteU8(c.V0 + 16, 0);
}
}
}
