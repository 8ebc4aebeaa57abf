/*
 * Two nearly identical routines work on a MIPS-style register file (CpuContext) and a memory
 * interface. Each copies fixed-size records into a buffer addressed by S1, then sets a run of flag
 * bytes in that buffer. Each then makes a series of calls through Dispatcher.Call over tables
 * based at 0x801C98E0, passing the argument in A0 and storing a return address in RA before each
 * call. Loop counters and bases are kept in S registers so they survive those calls. Incoming S1,
 * S2 and T0 (and A3 for entry_800104E0) feed the first loop, so callers must set them. Both end by
 * restoring RA and S0–S4 from a 0x28-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Loads the four source bases itself, A3, A2 and A1 as 0x80080000 and A0 as 0x80090000, so
    /// only S1, S2 and T0 must arrive set. S2 is not cleared before the first loop, which runs
    /// while signed S2 &lt; 2: S2 = 0 gives two passes, S2 = 1 one pass, and S2 ≥ 2 none.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800104DC(CpuContext c, IMemory m)
    {
c.A3 = 0x80080000;
c.A2 = 0x80080000;
c.A1 = 0x80080000;
c.A0 = 0x80090000;
// V1 is the destination offset inside the S1 buffer: 10 on the first pass and 10 + 0x52 = 92 on
// the second, so each pass fills an 82-byte slot, V0+0 to V0+81.
c.V1 = 0xa;
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x2 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = c.S1 + c.V1; break; }
c.V0 = c.S1 + c.V1;
c.V1 = c.V1 + 0x52;
// The first source is T0 + 0x1570, with T0 taken as-is from the caller. Each 11-byte record moves
// as two unaligned words, where the Left/Right pairs on +3/+0 and +7/+4 assemble one 32-bit value
// at any alignment, plus three single bytes.
c.T4 = c.T0 + 0x1570;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
// Sign-extending into T3 does not change the result, because only the low byte is written back.
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 3u, c.T1);
m.WriteWordRight(c.V0, c.T1);
m.WriteWordLeft(c.V0 + 7u, c.T2);
m.WriteWordRight(c.V0 + 4u, c.T2);
m.WriteU8(c.V0 + 8u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 9u, (byte)c.T1);
m.WriteU8(c.V0 + 10u, (byte)c.T2);
// The next three records come from A3 + 0x157C, A2 + 0x1588 and A1 + 0x1594 (0x8008157C,
// 0x80081588 and 0x80081594 here, 12 bytes apart). They land at V0+11, +22 and +33, so the four
// 11-byte records pack back to back from V0 to V0+43.
c.T4 = c.A3 + 0x157c;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 14u, c.T1);
m.WriteWordRight(c.V0 + 11u, c.T1);
m.WriteWordLeft(c.V0 + 18u, c.T2);
m.WriteWordRight(c.V0 + 15u, c.T2);
m.WriteU8(c.V0 + 19u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 20u, (byte)c.T1);
m.WriteU8(c.V0 + 21u, (byte)c.T2);
c.T4 = c.A2 + 0x1588;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 25u, c.T1);
m.WriteWordRight(c.V0 + 22u, c.T1);
m.WriteWordLeft(c.V0 + 29u, c.T2);
m.WriteWordRight(c.V0 + 26u, c.T2);
m.WriteU8(c.V0 + 30u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 31u, (byte)c.T1);
m.WriteU8(c.V0 + 32u, (byte)c.T2);
c.T4 = c.A1 + 0x1594;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 36u, c.T1);
m.WriteWordRight(c.V0 + 33u, c.T1);
m.WriteWordLeft(c.V0 + 40u, c.T2);
m.WriteWordRight(c.V0 + 37u, c.T2);
m.WriteU8(c.V0 + 41u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 42u, (byte)c.T1);
m.WriteU8(c.V0 + 43u, (byte)c.T2);
// The last block copies 20 bytes from A0 + 0x6ED8 (0x80096ED8) to V0+62 through V0+81 as five
// unaligned words; V0+44 to V0+61 are not written.
c.T4 = c.A0 + 0x6ed8;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
m.WriteWordLeft(c.V0 + 65u, c.T1);
m.WriteWordRight(c.V0 + 62u, c.T1);
m.WriteWordLeft(c.V0 + 69u, c.T2);
m.WriteWordRight(c.V0 + 66u, c.T2);
m.WriteWordLeft(c.V0 + 73u, c.T3);
m.WriteWordRight(c.V0 + 70u, c.T3);
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
m.WriteWordLeft(c.V0 + 77u, c.T1);
m.WriteWordRight(c.V0 + 74u, c.T1);
m.WriteWordLeft(c.V0 + 81u, c.T2);
m.WriteWordRight(c.V0 + 78u, c.T2);
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
// S3 becomes the table base 0x801D0000 − 0x6720 = 0x801C98E0, which every later loop reuses; S0 is
// the offset of the first element for the next loop.
c.S2 = 0;
c.V0 = 0x801d0000;
c.S3 = c.V0 - 0x6720;
c.S0 = 0x3c74;
c.A0 = 1;
c.V1 = c.A0;
c.V0 = 0xf0;
// Flag bytes are set as follows: +0xB3 = 0xF0, +0xB4 = 0xC0, +0xB1, +0xB2, +0xB5 and +0 = 1, and
// +0xAE and +0xAF = 0. With V0 = S1 + 1, the writes at V0+1 to V0+7 hit S1+2 = 0, S1+3 = 2, S1+4 =
// 1, S1+5 = 0, S1+6 = 2 and S1+8 = 1; S1+1 and S1+7 are left as they were.
m.WriteU8(c.S1 + 0xb3, (byte)c.V0);
c.V0 = 0xc0;
m.WriteU8(c.S1 + 0xb4, (byte)c.V0);
c.V0 = c.S1 + c.A0;
m.WriteU8(c.S1 + 0xb1, (byte)c.V1);
m.WriteU8(c.S1 + 0xb2, (byte)c.V1);
m.WriteU8(c.S1 + 0xb5, (byte)c.V1);
c.V1 = 2;
m.WriteU8(c.S1 + 0x0, (byte)c.A0);
m.WriteU8(c.S1 + 0xae, 0);
m.WriteU8(c.S1 + 0xaf, 0);
m.WriteU8(c.V0 + 1, 0);
m.WriteU8(c.V0 + 0x2, (byte)c.V1);
m.WriteU8(c.V0 + 0x3, (byte)c.A0);
m.WriteU8(c.V0 + 0x4, 0);
m.WriteU8(c.V0 + 0x5, (byte)c.V1);
m.WriteU8(c.V0 + 7, (byte)c.A0);
// Calls 0x80010798 twice, with A0 = 0x801C98E0 + 0x3C74 = 0x801CD554 and then, after adding
// 0x4028, 0x801D157C. RA is set before each Dispatcher.Call to the address the callee returns to.
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x2 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = 0x801e0000; break; }
c.V0 = 0x801e0000;
c.A0 = c.S0 + c.S3;
c.RA = 0x800106c0;
Dispatcher.Call(c, m, 0x80010798);
c.S0 = c.S0 + 0x4028;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
// The bound is the 16-bit value at 0x801E18E0 + 6, re-read on every pass, so a callee that changes
// it changes how many calls follow; zero means no calls. Element i is passed to 0x8005DD68 as
// 0x801C98E0 + 0x218 + 0x24·i.
c.S2 = 0;
c.S3 = c.V0 + 0x18e0;
c.V0 = 0x801d0000;
c.S1 = c.V0 - 0x6720;
c.S0 = 0x218;
while (true) {
c.V0 = (uint)m.ReadU16(c.S3 + 0x6);
c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = 0x801d0000; break; }
c.V0 = 0x801d0000;
c.A0 = c.S0 + c.S1;
c.RA = 0x800106fc;
Dispatcher.Call(c, m, 0x8005dd68);
c.S0 = c.S0 + 0x24;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
// Six outer passes of ten inner calls to 0x8005DE1C walk A0 from 0x801C98E0 + 0x1418 in steps of
// 0xA4. Because 10 × 0xA4 = 0x668, the outer step equals one full inner run, so the 60 calls cover
// one contiguous run of 0xA4-byte entries.
c.S2 = 0;
c.S4 = c.V0 - 0x6720;
c.S3 = 0x1418;
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x6 ? 1 : 0);
if (c.V0 == 0u) { c.S1 = 0; break; }
c.S1 = 0;
c.S0 = c.S3 + c.S4;
while (true) {
c.V0 = (uint)((int)c.S1 < (int)0xa ? 1 : 0);
if (c.V0 == 0u) break;
c.A0 = c.S0;
c.RA = 0x80010738;
Dispatcher.Call(c, m, 0x8005de1c);
c.S0 = c.S0 + 0xa4;
c.S1 = c.S1 + 0x1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 0x668;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
// Three calls to 0x8005E07C take entries at base + 0x3A88, + 0x3B2C and + 0x3BD0, again 0xA4
// apart. A final call to 0x800107B4 takes base + 0xB8.
c.S0 = 0x801d0000;
c.S0 = c.S0 - 0x6720;
c.A0 = c.S0 + 0x3a88;
c.RA = 0x80010760;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0x3b2c;
c.RA = 0x80010768;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0x3bd0;
c.RA = 0x80010770;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0xb8;
c.RA = 0x80010778;
Dispatcher.Call(c, m, 0x800107b4);

    // Epilogue
    c.RA = m.ReadU32(c.SP + 0x24);
    // S4 to S0 come back from SP+0x20 down to SP+0x10, after RA from SP+0x24, so SP must still
    // point at the frame where they were saved. Adding 0x28 then releases that frame.
    c.S4 = m.ReadU32(c.SP + 0x20);
    c.S3 = m.ReadU32(c.SP + 0x1c);
    c.S2 = m.ReadU32(c.SP + 0x18);
    c.S1 = m.ReadU32(c.SP + 0x14);
    c.S0 = m.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x28;
    }

    /// <summary>
    /// Starts one instruction later and matches entry_800104DC except that A3 is not loaded. The
    /// second record is therefore read from the caller's A3 + 0x157C rather than from 0x8008157C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800104E0(CpuContext c, IMemory m)
    {
c.A2 = 0x80080000;
c.A1 = 0x80080000;
c.A0 = 0x80090000;
c.V1 = 0xa;
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x2 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = c.S1 + c.V1; break; }
c.V0 = c.S1 + c.V1;
c.V1 = c.V1 + 0x52;
c.T4 = c.T0 + 0x1570;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 3u, c.T1);
m.WriteWordRight(c.V0, c.T1);
m.WriteWordLeft(c.V0 + 7u, c.T2);
m.WriteWordRight(c.V0 + 4u, c.T2);
m.WriteU8(c.V0 + 8u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 9u, (byte)c.T1);
m.WriteU8(c.V0 + 10u, (byte)c.T2);
// A3 is whatever the caller left in it; with A3 = 0x80080000 this reads the same bytes as
// entry_800104DC.
c.T4 = c.A3 + 0x157c;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 14u, c.T1);
m.WriteWordRight(c.V0 + 11u, c.T1);
m.WriteWordLeft(c.V0 + 18u, c.T2);
m.WriteWordRight(c.V0 + 15u, c.T2);
m.WriteU8(c.V0 + 19u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 20u, (byte)c.T1);
m.WriteU8(c.V0 + 21u, (byte)c.T2);
c.T4 = c.A2 + 0x1588;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 25u, c.T1);
m.WriteWordRight(c.V0 + 22u, c.T1);
m.WriteWordLeft(c.V0 + 29u, c.T2);
m.WriteWordRight(c.V0 + 26u, c.T2);
m.WriteU8(c.V0 + 30u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 31u, (byte)c.T1);
m.WriteU8(c.V0 + 32u, (byte)c.T2);
c.T4 = c.A1 + 0x1594;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8);
m.WriteWordLeft(c.V0 + 36u, c.T1);
m.WriteWordRight(c.V0 + 33u, c.T1);
m.WriteWordLeft(c.V0 + 40u, c.T2);
m.WriteWordRight(c.V0 + 37u, c.T2);
m.WriteU8(c.V0 + 41u, (byte)c.T3);
c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9);
c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10);
m.WriteU8(c.V0 + 42u, (byte)c.T1);
m.WriteU8(c.V0 + 43u, (byte)c.T2);
c.T4 = c.A0 + 0x6ed8;
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
c.T1 = m.ReadWordRight(c.T1, c.T4);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
m.WriteWordLeft(c.V0 + 65u, c.T1);
m.WriteWordRight(c.V0 + 62u, c.T1);
m.WriteWordLeft(c.V0 + 69u, c.T2);
m.WriteWordRight(c.V0 + 66u, c.T2);
m.WriteWordLeft(c.V0 + 73u, c.T3);
m.WriteWordRight(c.V0 + 70u, c.T3);
c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
m.WriteWordLeft(c.V0 + 77u, c.T1);
m.WriteWordRight(c.V0 + 74u, c.T1);
m.WriteWordLeft(c.V0 + 81u, c.T2);
m.WriteWordRight(c.V0 + 78u, c.T2);
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
// From here on, the flag writes, the call loops and the restore follow entry_800104DC step for
// step, with the same addresses, strides and counts.
c.S2 = 0;
c.V0 = 0x801d0000;
c.S3 = c.V0 - 0x6720;
c.S0 = 0x3c74;
c.A0 = 1;
c.V1 = c.A0;
c.V0 = 0xf0;
m.WriteU8(c.S1 + 0xb3, (byte)c.V0);
c.V0 = 0xc0;
m.WriteU8(c.S1 + 0xb4, (byte)c.V0);
c.V0 = c.S1 + c.A0;
m.WriteU8(c.S1 + 0xb1, (byte)c.V1);
m.WriteU8(c.S1 + 0xb2, (byte)c.V1);
m.WriteU8(c.S1 + 0xb5, (byte)c.V1);
c.V1 = 2;
m.WriteU8(c.S1 + 0x0, (byte)c.A0);
m.WriteU8(c.S1 + 0xae, 0);
m.WriteU8(c.S1 + 0xaf, 0);
m.WriteU8(c.V0 + 1, 0);
m.WriteU8(c.V0 + 0x2, (byte)c.V1);
m.WriteU8(c.V0 + 0x3, (byte)c.A0);
m.WriteU8(c.V0 + 0x4, 0);
m.WriteU8(c.V0 + 0x5, (byte)c.V1);
m.WriteU8(c.V0 + 7, (byte)c.A0);
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x2 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = 0x801e0000; break; }
c.V0 = 0x801e0000;
c.A0 = c.S0 + c.S3;
c.RA = 0x800106c0;
Dispatcher.Call(c, m, 0x80010798);
c.S0 = c.S0 + 0x4028;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
c.S2 = 0;
c.S3 = c.V0 + 0x18e0;
c.V0 = 0x801d0000;
c.S1 = c.V0 - 0x6720;
c.S0 = 0x218;
while (true) {
// As before, the halfword at 0x801E18E6 is read again on each pass, so the number of calls to
// 0x8005DD68 follows its current value.
c.V0 = (uint)m.ReadU16(c.S3 + 0x6);
c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
if (c.V0 == 0u) { c.V0 = 0x801d0000; break; }
c.V0 = 0x801d0000;
c.A0 = c.S0 + c.S1;
c.RA = 0x800106fc;
Dispatcher.Call(c, m, 0x8005dd68);
c.S0 = c.S0 + 0x24;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
c.S2 = 0;
c.S4 = c.V0 - 0x6720;
c.S3 = 0x1418;
// 6 × 10 calls at stride 0xA4 cover the same 60 contiguous entries from 0x801C98E0 + 0x1418 as in
// entry_800104DC.
while (true) {
c.V0 = (uint)((int)c.S2 < (int)0x6 ? 1 : 0);
if (c.V0 == 0u) { c.S1 = 0; break; }
c.S1 = 0;
c.S0 = c.S3 + c.S4;
while (true) {
c.V0 = (uint)((int)c.S1 < (int)0xa ? 1 : 0);
if (c.V0 == 0u) break;
c.A0 = c.S0;
c.RA = 0x80010738;
Dispatcher.Call(c, m, 0x8005de1c);
c.S0 = c.S0 + 0xa4;
c.S1 = c.S1 + 0x1;
Irq.Poll(c, m);
}
c.S3 = c.S3 + 0x668;
c.S2 = c.S2 + 0x1;
Irq.Poll(c, m);
}
c.S0 = 0x801d0000;
c.S0 = c.S0 - 0x6720;
c.A0 = c.S0 + 0x3a88;
c.RA = 0x80010760;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0x3b2c;
c.RA = 0x80010768;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0x3bd0;
c.RA = 0x80010770;
Dispatcher.Call(c, m, 0x8005e07c);
c.A0 = c.S0 + 0xb8;
c.RA = 0x80010778;
Dispatcher.Call(c, m, 0x800107b4);

    // Epilogue
    c.RA = m.ReadU32(c.SP + 0x24);
    // Needs the same 0x28-byte frame layout as entry_800104DC, with RA at SP+0x24 and S0 at
    // SP+0x10.
    c.S4 = m.ReadU32(c.SP + 0x20);
    c.S3 = m.ReadU32(c.SP + 0x1c);
    c.S2 = m.ReadU32(c.SP + 0x18);
    c.S1 = m.ReadU32(c.SP + 0x14);
    c.S0 = m.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x28;
    }
}
