/*
 * Routines that run on CpuContext registers and IMemory using a stack-based calling convention.
 * Each lowers SP, saves RA and any S registers it reuses, passes arguments in A0–A3 (with extras
 * on the stack), reaches other routines by address through Dispatcher.Call, then restores the
 * saved registers before returning, with any result left in V0. The two car-stats routines fill an
 * output record from lookups made with codes 3, 5, 6 and 13. entry_8001B3AC is the largest: it
 * drives several sub-structures of one record, calls entry_8001AEF8, and stores a value from
 * 0x80081EA8 at 0x854 before its work and at 0x858 after it.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8001AEF8(CpuContext c, IMemory m) {
// The 56-byte frame holds the saved registers at SP+32..48; SP+16..31 is scratch for two 8-byte
// blocks passed to the later calls.
c.SP = c.SP - 56;
m.WriteU32(c.SP + 32, c.S0);
c.S0 = c.A0;
c.A0 = c.A1;
m.WriteU32(c.SP + 40, c.S2);
c.S2 = c.A2;
m.WriteU32(c.SP + 48, c.RA);
m.WriteU32(c.SP + 44, c.S3);
m.WriteU32(c.SP + 36, c.S1);
// These are loaded into saved registers so the pointers read from offsets 40 and 32 of the A0
// record survive the calls that follow.
c.S1 = m.ReadU32(c.S0 + 40);
c.S3 = m.ReadU32(c.S0 + 32);
c.A1 = c.S1;
c.RA = 0x8001AF2C;
Dispatcher.Call(c, m, 0x800615E8);
c.A0 = c.S1;
// This is a sign-extended byte, so 0xFF arrives as 0xFFFFFFFF (-1).
c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 16);
c.A2 = 1;
c.RA = 0x8001AF3C;
Dispatcher.Call(c, m, 0x800678E8);
c.A0 = c.S3;
c.A2 = (uint)m.ReadU16(c.S1 + 20);
c.A1 = 0;
c.RA = 0x8001AF4C;
Dispatcher.Call(c, m, 0x8006155C);
c.A0 = c.S3;
c.A1 = c.SP + 16;
c.S1 = c.SP + 24;
// The table base is 0x80090000 + 6768 = 0x80091A70, and the original A2 indexes 16-bit entries;
// index 3 gives 0x80091A76.
c.V0 = 0x80090000;
c.V0 = c.V0 + 6768;
c.S2 = c.S2 << 1;
c.S2 = c.S2 + c.V0;
c.S0 = (uint)(short)m.ReadU16(c.S2);
c.A2 = c.S1;
c.RA = 0x8001AF74;
Dispatcher.Call(c, m, 0x80061504);
c.A0 = c.S3 + 64;
c.A1 = c.SP + 16;
c.A2 = c.S1;
// These stores come after the call that received SP+16 and SP+24, so the table value replaces
// whatever that call left in these halfwords before both blocks go to 0x80061308.
m.WriteU16(c.SP + 30, (ushort)c.S0);
m.WriteU16(c.SP + 22, (ushort)c.S0);
c.RA = 0x8001AF8C;
Dispatcher.Call(c, m, 0x80061308);
c.RA = m.ReadU32(c.SP + 48);
c.S3 = m.ReadU32(c.SP + 44);
c.S2 = m.ReadU32(c.SP + 40);
c.S1 = m.ReadU32(c.SP + 36);
c.S0 = m.ReadU32(c.SP + 32);
c.SP = c.SP + 56;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr5_get_car_display_stats(CpuContext c, IMemory m) {
c.SP = c.SP - 176;
m.WriteU32(c.SP + 152, c.S0);
c.S0 = c.A0;
m.WriteU32(c.SP + 156, c.S1);
c.S1 = c.A1;
m.WriteU32(c.SP + 172, c.RA);
m.WriteU32(c.SP + 168, c.S4);
m.WriteU32(c.SP + 164, c.S3);
m.WriteU32(c.SP + 160, c.S2);
c.RA = 0x8001AFD0;
// The V0 from 0x80076F0C goes with 30 and the caller's A1 to 0x80077DC4; that result, kept in S4,
// supplies offsets 0 and 40 of the output.
Dispatcher.Call(c, m, 0x80076F0C);
c.A0 = c.V0;
c.A1 = 30;
c.A2 = c.S1;
c.RA = 0x8001AFE0;
Dispatcher.Call(c, m, 0x80077DC4);
c.A0 = c.S1;
c.A1 = c.SP + 16;
c.S4 = c.V0;
c.RA = 0x8001AFF0;
// This fills the buffer at SP+16 from the caller's A1; halfwords at SP+26, 44, 28 and 30 then feed
// the code 3, 5, 6 and 13 lookups.
Dispatcher.Call(c, m, 0x80076954);
c.A1 = (uint)m.ReadU16(c.SP + 26);
c.A0 = 3;
c.RA = 0x8001AFFC;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 5;
c.A1 = (uint)m.ReadU16(c.SP + 44);
c.S2 = c.V0;
c.RA = 0x8001B00C;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 6;
c.A1 = (uint)m.ReadU16(c.SP + 28);
c.S3 = c.V0;
c.RA = 0x8001B01C;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 13;
c.A1 = (uint)m.ReadU16(c.SP + 30);
c.S1 = c.V0;
c.RA = 0x8001B02C;
Dispatcher.Call(c, m, 0x80076F2C);
c.V1 = (uint)m.ReadU8(c.S4 + 65);
m.WriteU16(c.S0, (ushort)c.V1);
c.V1 = (uint)m.ReadU16(c.S2 + 8);
m.WriteU32(c.S0 + 4, c.V1);
c.V1 = (uint)m.ReadU16(c.S2 + 10);
m.WriteU32(c.S0 + 8, c.V1);
c.V1 = (uint)m.ReadU16(c.S3 + 26);
m.WriteU32(c.S0 + 12, c.V1);
c.V1 = (uint)m.ReadU16(c.S2 + 14);
m.WriteU32(c.S0 + 16, c.V1);
c.V1 = (uint)m.ReadU16(c.S1 + 44);
m.WriteU32(c.S0 + 20, c.V1);
// V0 still holds the code-13 lookup result here.
c.V0 = (uint)m.ReadU8(c.V0 + 8);
m.WriteU32(c.S0 + 24, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 4);
m.WriteU32(c.S0 + 28, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 8);
m.WriteU32(c.S0 + 32, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 6);
m.WriteU32(c.S0 + 36, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 46);
m.WriteU32(c.S0 + 44, c.V0);
c.V1 = (uint)m.ReadU16(c.S1 + 48);
// This multiplies by ten as ((v<<2)+v)<<1; for example 7 gives 28+7=35 and then 70.
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 1;
m.WriteU32(c.S0 + 48, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 50);
m.WriteU32(c.S0 + 52, c.V0);
c.V0 = (uint)m.ReadU16(c.S1 + 52);
m.WriteU32(c.S0 + 56, c.V0);
c.V0 = m.ReadU32(c.S4 + 68);
m.WriteU32(c.S0 + 40, c.V0);
c.RA = m.ReadU32(c.SP + 172);
c.S4 = m.ReadU32(c.SP + 168);
c.S3 = m.ReadU32(c.SP + 164);
c.S2 = m.ReadU32(c.SP + 160);
c.S1 = m.ReadU32(c.SP + 156);
c.S0 = m.ReadU32(c.SP + 152);
c.SP = c.SP + 176;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr5_format_car_display_stats(CpuContext c, IMemory m) {
c.SP = c.SP - 112;
m.WriteU32(c.SP + 88, c.S2);
// The fifth argument sits in the caller's frame at SP+16, which is SP+128 after this 112-byte
// frame is allocated.
c.S2 = m.ReadU32(c.SP + 128);
m.WriteU32(c.SP + 100, c.S5);
c.S5 = c.A0;
m.WriteU32(c.SP + 84, c.S1);
c.S1 = c.A1;
m.WriteU32(c.SP + 80, c.S0);
c.S0 = c.A2;
m.WriteU32(c.SP + 96, c.S4);
c.S4 = c.A3;
m.WriteU32(c.SP + 108, c.RA);
m.WriteU32(c.SP + 104, c.S6);
m.WriteU32(c.SP + 92, c.S3);
c.RA = 0x8001B148;
Dispatcher.Call(c, m, 0x80076F0C);
c.A0 = c.V0;
c.A1 = 30;
c.A2 = c.S1;
c.RA = 0x8001B158;
Dispatcher.Call(c, m, 0x80077DC4);
c.A0 = 3;
// The lookup keys come from halfwords at offsets 10, 28, 12 and 14 of the record in A2.
c.A1 = (uint)m.ReadU16(c.S0 + 10);
c.S6 = c.V0;
c.RA = 0x8001B168;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 5;
c.A1 = (uint)m.ReadU16(c.S0 + 28);
c.S1 = c.V0;
c.RA = 0x8001B178;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 6;
c.A1 = (uint)m.ReadU16(c.S0 + 12);
c.S3 = c.V0;
c.RA = 0x8001B188;
Dispatcher.Call(c, m, 0x80076F2C);
c.A0 = 13;
c.A1 = (uint)m.ReadU16(c.S0 + 14);
c.S0 = c.V0;
c.RA = 0x8001B198;
Dispatcher.Call(c, m, 0x80076F2C);
c.V1 = (uint)m.ReadU8(c.S6 + 65);
m.WriteU16(c.S5, (ushort)c.V1);
c.V1 = (uint)m.ReadU16(c.S1 + 8);
m.WriteU32(c.S5 + 4, c.V1);
c.V1 = (uint)m.ReadU16(c.S1 + 10);
m.WriteU32(c.S5 + 8, c.V1);
c.V1 = (uint)m.ReadU16(c.S3 + 26);
m.WriteU32(c.S5 + 12, c.V1);
c.V1 = (uint)m.ReadU16(c.S0 + 44);
m.WriteU32(c.S5 + 20, c.V1);
c.V0 = (uint)m.ReadU8(c.V0 + 8);
m.WriteU32(c.S5 + 24, c.V0);
c.V0 = (uint)m.ReadU16(c.S0 + 4);
m.WriteU32(c.S5 + 28, c.V0);
c.V0 = (uint)m.ReadU16(c.S0 + 8);
m.WriteU32(c.S5 + 32, c.V0);
c.V0 = (uint)m.ReadU16(c.S0 + 6);
c.A1 = 0x801C0000;
m.WriteU32(c.S5 + 36, c.V0);
// Unlike the get routine, offset 16 is a signed halfword from A3+90, and offsets 44 to 52 come
// from the fifth-argument block without scaling; offset 56 is set to 0xFFFFFFFF.
c.V0 = (uint)(short)m.ReadU16(c.S4 + 90);
c.A1 = c.A1 + 12564;
m.WriteU32(c.S5 + 16, c.V0);
c.V0 = (uint)m.ReadU16(c.S2);
c.S1 = 0;
m.WriteU32(c.S5 + 44, c.V0);
c.V0 = (uint)m.ReadU16(c.S2 + 2);
c.S3 = c.SP + 16;
m.WriteU32(c.S5 + 48, c.V0);
c.V1 = (uint)m.ReadU16(c.S2 + 4);
c.V0 = 0xFFFFFFFF;
m.WriteU32(c.S5 + 56, c.V0);
m.WriteU32(c.S5 + 52, c.V1);
// The fourth halfword of that block is passed with the address 0x801C3114 (0x801C0000 + 12564) and
// the buffer at SP+16 to 0x8008CF34.
c.A2 = (uint)m.ReadU16(c.S2 + 6);
c.A0 = c.S3;
c.RA = 0x8001B244;
Dispatcher.Call(c, m, 0x8008CF34);
c.S0 = c.S5;
// 0x8008CFC4 is called again on every pass, and its result is compared as a signed count with S1.
// If it returns 3, bytes 0..2 land as halfwords at offsets 60, 62 and 64, and offset 66 gets the
// terminating 0.
while (true) {
c.A0 = c.SP + 16;
c.RA = 0x8001B250;
Dispatcher.Call(c, m, 0x8008CFC4);
c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
if (c.V0 == 0) {
c.V0 = c.S3 + c.S1;
break;
}
c.V0 = c.S3 + c.S1;
c.V0 = (uint)m.ReadU8(c.V0);
c.S1 = c.S1 + 1;
// Shifting left 24 and then arithmetically right 24 sign-extends the byte, so 0x80 is stored as
// 0xFF80.
c.V0 = c.V0 << 24;
c.V0 = (uint)((int)c.V0 >> 24);
m.WriteU16(c.S0 + 60, (ushort)c.V0);
c.S0 = c.S0 + 2;
Irq.Poll(c, m);
}
c.V0 = c.S1 << 1;
c.V0 = c.S5 + c.V0;
m.WriteU16(c.V0 + 60, (ushort)0);
c.V0 = m.ReadU32(c.S6 + 68);
m.WriteU32(c.S5 + 40, c.V0);
c.RA = m.ReadU32(c.SP + 108);
c.S6 = m.ReadU32(c.SP + 104);
c.S5 = m.ReadU32(c.SP + 100);
c.S4 = m.ReadU32(c.SP + 96);
c.S3 = m.ReadU32(c.SP + 92);
c.S2 = m.ReadU32(c.SP + 88);
c.S1 = m.ReadU32(c.SP + 84);
c.S0 = m.ReadU32(c.SP + 80);
c.SP = c.SP + 112;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr5_get_engine_layout(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(c.SP + 16, c.RA);
// When the signed byte at offset 28 is zero, this returns 0x8005125C (0x80050000 + 4700).
// Otherwise it returns whatever V0 holds after 0x80076C14 runs on the word at offset 944.
c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 28);
if (c.V0 == 0) {
c.V0 = 0x80050000;
c.V0 = c.V0 + 4700;
} else {
c.V0 = 0x80050000;
c.A0 = m.ReadU32(c.A0 + 944);
c.RA = 0x8001B2DC;
Dispatcher.Call(c, m, 0x80076C14);
}
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr5_get_aspiration(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(c.SP + 16, c.RA);
// This is the same pattern, but it uses the word at offset 948.
c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 28);
if (c.V0 == 0) {
c.V0 = 0x80050000;
c.V0 = c.V0 + 4700;
} else {
c.V0 = 0x80050000;
c.A0 = m.ReadU32(c.A0 + 948);
c.RA = 0x8001B31C;
Dispatcher.Call(c, m, 0x80076C14);
}
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr5_get_valvetrain(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(c.SP + 16, c.RA);
// This is the same pattern, but it uses the word at offset 952.
c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 28);
if (c.V0 == 0) {
c.V0 = 0x80050000;
c.V0 = c.V0 + 4700;
} else {
c.V0 = 0x80050000;
c.A0 = m.ReadU32(c.A0 + 952);
c.RA = 0x8001B35C;
Dispatcher.Call(c, m, 0x80076C14);
}
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8001B378(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
c.V0 = c.A0;
m.WriteU32(c.SP + 16, c.RA);
c.A0 = m.ReadU32(c.V0 + 972);
// A negative word at offset 972 skips the call, so the result is simply A0+976.
if ((int)c.A0 < 0) {
c.V0 = c.V0 + 976;
} else {
c.V0 = c.V0 + 976;
c.RA = 0x8001B39C;
Dispatcher.Call(c, m, 0x80076C14);
}
c.RA = m.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8001B3AC(CpuContext c, IMemory m) {
c.SP = c.SP - 56;
m.WriteU32(c.SP + 32, c.S0);
c.S0 = c.A0;
m.WriteU32(c.SP + 48, c.RA);
m.WriteU32(c.SP + 44, c.S3);
m.WriteU32(c.SP + 40, c.S2);
m.WriteU32(c.SP + 36, c.S1);
c.RA = 0x8001B3CC;
Dispatcher.Call(c, m, 0x80081EA8);
c.A0 = c.S0;
m.WriteU32(c.S0 + 0x854, c.V0);
c.RA = 0x8001B3D8;
Dispatcher.Call(c, m, 0x80080C94);
// When the byte at 0x74 is nonzero, the function pointer at 0x78 is called with (word at 0x7C, 1,
// 0), and the low byte of its result replaces that byte.
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x74);
if (c.V0 == 0) {
c.S2 = 0;
} else {
c.S2 = 0;
c.A1 = 1;
c.A0 = m.ReadU32(c.S0 + 0x7C);
c.V0 = m.ReadU32(c.S0 + 0x78);
c.A2 = c.S2;
c.RA = 0x8001B400;
Dispatcher.Call(c, m, c.V0);
m.WriteU8(c.S0 + 0x74, (byte)c.V0);
}
c.S1 = c.S0 + 0x2FC;
c.A1 = m.ReadU32(c.S0 + 0x98);
c.A0 = c.S1;
c.RA = 0x8001B414;
Dispatcher.Call(c, m, 0x8001D208);
// S2 records whether halfword 0x72 should be set to 4 at the end. It is set when byte 0x1CC is 1,
// when the 0x1C4 branch runs, or when the 0x1B0 countdown fires.
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1CC);
c.S3 = 1;
if (c.V0 != c.S3) {
c.A0 = c.S0 + 0x324;
} else {
c.A0 = c.S0 + 0x324;
c.A1 = m.ReadU32(c.S0 + 0x1C8);
c.A2 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1CD);
c.S2 = c.S3;
c.RA = 0x8001B434;
Dispatcher.Call(c, m, 0x8001AEF8);
}
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1C4);
if (c.V0 == c.S3) {
c.A1 = m.ReadU32(c.S0 + 0x1BC);
c.A2 = m.ReadU32(c.S0 + 0x1C0);
c.A0 = c.S1;
c.RA = 0x8001B454;
Dispatcher.Call(c, m, 0x8001D2CC);
c.A0 = c.S1;
c.RA = 0x8001B45C;
Dispatcher.Call(c, m, 0x8001D4E8);
c.A0 = c.S1;
c.S1 = c.V0;
c.RA = 0x8001B468;
Dispatcher.Call(c, m, 0x8001D554);
// The flags are signed halfwords at 0x800A8D60 and 0x800A8D68. The first case needs the 0x8001D4E8
// result to be nonzero, that flag to be positive and bit 0 of word 0x1C0 to be set; it then writes
// 1 to 0x1CE and passes that result to 0x8001E9D0.
c.V1 = 0x800B0000;
c.V1 = (uint)(short)m.ReadU16(c.V1 - 0x72A0);
c.A1 = c.V0;
if (c.S1 == 0) {
c.V1 = (uint)(0 < (int)c.V1 ? 1 : 0);
c.V0 = 0;
} else {
c.V1 = (uint)(0 < (int)c.V1 ? 1 : 0);
c.V0 = m.ReadU32(c.S0 + 0x1C0);
c.V0 = c.V0 & c.V1;
}
if (c.V0 == 0) {
c.V0 = 1;
c.V0 = 0x800B0000;
c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x7298);
if (c.A1 == 0) {
c.V1 = (uint)(0 < (int)c.V0 ? 1 : 0);
c.V0 = 0;
} else {
c.V1 = (uint)(0 < (int)c.V0 ? 1 : 0);
c.V0 = m.ReadU32(c.S0 + 0x1C0);
c.V0 = c.V0 & c.V1;
}
// The second case repeats the test with the 0x8001D554 result and writes 2. When neither case
// holds, 0x8001E924 is called instead.
if (c.V0 == 0) {
c.V0 = 2;
c.A0 = c.S0 + 0x1D0;
c.RA = 0x8001B4F0;
Dispatcher.Call(c, m, 0x8001E924);
} else {
c.V0 = 2;
m.WriteU16(c.S0 + 0x1CE, (ushort)c.V0);
c.A0 = c.S0 + 0x1D0;
c.RA = 0x8001B4E0;
Dispatcher.Call(c, m, 0x8001E9D0);
}
} else {
c.V0 = 1;
m.WriteU16(c.S0 + 0x1CE, (ushort)c.V0);
c.A0 = c.S0 + 0x1D0;
c.A1 = c.S1;
c.RA = 0x8001B4A4;
Dispatcher.Call(c, m, 0x8001E9D0);
}
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1B0);
c.S2 = 1;
// 0x1C4 is cleared here, so the reload below yields 0. The countdown block then runs, sees 0x1B0
// already cleared, and does nothing.
if ((int)c.V0 <= 0) {
m.WriteU8(c.S0 + 0x1C4, (byte)0);
} else {
m.WriteU8(c.S0 + 0x1C4, (byte)0);
c.V0 = m.ReadU32(c.S0 + 0x1AC);
// The four stack arguments for 0x8001D5C8 are word 0x1AC, 1 if byte 0x1B1 is nonzero, and words
// 0x1B4 and 0x1B8.
m.WriteU32(c.SP + 16, c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1B1);
c.V0 = (uint)(0u < c.V0 ? 1u : 0u);
m.WriteU32(c.SP + 20, c.V0);
c.V0 = m.ReadU32(c.S0 + 0x1B4);
m.WriteU32(c.SP + 24, c.V0);
c.V0 = m.ReadU32(c.S0 + 0x1B8);
m.WriteU32(c.SP + 28, c.V0);
c.A1 = m.ReadU32(c.S0 + 0x1A0);
c.A2 = m.ReadU32(c.S0 + 0x1A4);
c.A3 = m.ReadU32(c.S0 + 0x1A8);
c.A0 = c.S0 + 0x2FC;
c.RA = 0x8001B548;
Dispatcher.Call(c, m, 0x8001D5C8);
}
m.WriteU8(c.S0 + 0x1B0, (byte)0);
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1C4);
}
// Byte 0x1B0 counts down once per call: 0 does nothing, 1 fires 0x8001D5C8 and clears it, and any
// other value is decremented. Starting from 3, the call happens on the third pass.
if (c.V0 == 0) {
c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1B0);
c.A0 = (uint)m.ReadU8(c.S0 + 0x1B0);
if (c.V1 == 0) {
c.V0 = 1;
} else {
c.V0 = 1;
if (c.V1 != c.V0) {
c.V0 = c.A0 - 1;
m.WriteU8(c.S0 + 0x1B0, (byte)c.V0);
} else {
c.V0 = c.A0 - 1;
c.V0 = m.ReadU32(c.S0 + 0x1AC);
m.WriteU32(c.SP + 16, c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 0x1B1);
c.V0 = (uint)(0u < c.V0 ? 1u : 0u);
m.WriteU32(c.SP + 20, c.V0);
c.V0 = m.ReadU32(c.S0 + 0x1B4);
m.WriteU32(c.SP + 24, c.V0);
c.V0 = m.ReadU32(c.S0 + 0x1B8);
c.A0 = c.S0 + 0x2FC;
m.WriteU32(c.SP + 28, c.V0);
c.A1 = m.ReadU32(c.S0 + 0x1A0);
c.A2 = m.ReadU32(c.S0 + 0x1A4);
c.A3 = m.ReadU32(c.S0 + 0x1A8);
c.S2 = 1;
c.RA = 0x8001B5BC;
Dispatcher.Call(c, m, 0x8001D5C8);
m.WriteU8(c.S0 + 0x1B0, (byte)0);
}
}
}
if (c.S2 == 0) {
c.V0 = 4;
} else {
c.V0 = 4;
m.WriteU16(c.S0 + 0x72, (ushort)c.V0);
}
// Any positive value in halfword 0x72, whether just set or left from earlier, zeroes the word at
// 0x40.
c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x72);
if ((int)c.V0 > 0) {
m.WriteU32(c.S0 + 0x40, 0);
}
c.RA = 0x8001B5F0;
Dispatcher.Call(c, m, 0x80081EA8);
m.WriteU32(c.S0 + 0x858, c.V0);
c.RA = m.ReadU32(c.SP + 48);
c.S3 = m.ReadU32(c.SP + 44);
c.S2 = m.ReadU32(c.SP + 40);
c.S1 = m.ReadU32(c.SP + 36);
c.S0 = m.ReadU32(c.SP + 32);
c.SP = c.SP + 56;
return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8001B680(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
m.WriteU32(c.SP + 16, c.RA);
// The result is 1 when the low 16 bits of the word at offset 8 are nonzero, or when bit 18 is
// clear.
c.A1 = m.ReadU32(c.A0 + 8);
c.V0 = c.A1 & 65535;
if (c.V0 != 0) {
c.V1 = 1;
} else {
c.V1 = 1;
c.V0 = c.A1 >> 18;
c.V0 = c.V0 & c.V1;
if (c.V0 != 0) {
// With bit 18 set, a byte of 0 calls 0x8001915C with 1, a byte of 1 calls it with 0, and its
// result is returned; any other byte returns 0. For example, the word 0x00040000 with byte 0 takes
// the first call.
c.A0 = (uint)m.ReadU8(c.A0 + 0x4A);
bool callLookup;
c.V1 = 0;
if (c.A0 == 0) {
c.A0 = 1;
callLookup = true;
} else {
c.V0 = 1;
callLookup = c.A0 == c.V0;
c.A0 = 0;
}
if (callLookup) {
c.RA = 0x8001B6DC;
Dispatcher.Call(c, m, 0x8001915C);
c.V1 = c.V0;
}
}
}
c.RA = m.ReadU32(c.SP + 16);
c.V0 = c.V1;
c.SP = c.SP + 24;
return;
}
}
}
