/*
 * Builds a race-parameter block from a request record passed in A2, which is kept in FP for the
 * whole routine. The signed byte at FP+2 picks one of three setup paths, for values 0, 4 and 6;
 * any other value goes straight to the shared tail. Each path fills a block at S2 and stages up to
 * two 132-byte entries in a stack buffer at SP+32. Five flag and pointer words at SP+312 to SP+328
 * record which of those entries came from a table. The shared tail copies the staged entry to
 * three fixed places, writes a small header and a per-slot array, then restores the saved
 * registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
namespace Recompiled {
public static partial class GranTurismo2 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void gt2_ovr3_arcade_build_race_parameters_block_720_bytes_Impl(CpuContext c, IMemory m)
{
// The 376-byte frame holds RA, FP and S0 to S7 at SP+336 to SP+372; all of them are reloaded at
// the end.
c.SP = c.SP - 376;
m.WriteU32(c.SP + 368, c.FP);
c.FP = c.A2;
c.V0 = 2148073472;
m.WriteU32(c.SP + 340, c.S1);
c.S1 = m.ReadU32(c.V0 + 11884);
c.V0 = 4;
m.WriteU32(c.SP + 372, c.RA);
m.WriteU32(c.SP + 364, c.S7);
m.WriteU32(c.SP + 360, c.S6);
m.WriteU32(c.SP + 356, c.S5);
m.WriteU32(c.SP + 352, c.S4);
m.WriteU32(c.SP + 348, c.S3);
m.WriteU32(c.SP + 344, c.S2);
m.WriteU32(c.SP + 336, c.S0);
// A0 and A1 go into the caller's argument slots above the frame; the tail reads them back as the
// first two header words.
m.WriteU32(c.SP + 376, c.A0);
m.WriteU32(c.SP + 380, c.A1);
// These five words start at zero. SP+312 is a table-used flag, SP+316 and SP+320 mark slot 0 and
// slot 1 as table entries, and SP+324 and SP+328 hold those entries' addresses.
m.WriteU32(c.SP + 312, 0);
m.WriteU32(c.SP + 316, 0);
m.WriteU32(c.SP + 320, 0);
m.WriteU32(c.SP + 324, 0);
m.WriteU32(c.SP + 328, 0);
// The sign-extended mode byte selects the path: 4 jumps to its own path; values below 5 go on to
// test for 0; 6 branches; 5 and values above 6 drop to the tail.
c.V1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 2)));
if (c.V1 == c.V0) goto L_80062100; else goto _skip_0;
_skip_0:
c.S0 = c.S1;
c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
if (c.V0 != 0) goto L_8006209C; else goto _skip_1;
_skip_1:
c.V0 = 6;
if (c.V1 == c.V0) goto L_80062394; else goto _skip_2;
_skip_2:
c.V0 = 2149318656;
c.V0 = c.V0 + 13136;
goto L_80063E54;
L_8006209C:
if (c.V1 == 0) goto L_80061FE4; else goto _skip_3;
_skip_3:
c.V0 = 2149318656;
c.V0 = c.V0 + 13136;
goto L_80063E54;
// Mode 0 keeps the lookup result in S7; its fields at +68 and +148 are used below.
L_80061FE4:
c.V0 = 2149318656;
c.A0 = c.S1;
c.A1 = 2147614720;
c.A1 = c.A1 + 26572;
c.RA = 2147552556;
Dispatcher.Call(c, m, 2147975948);
c.S7 = c.V0;
// S0 becomes a base B, and S2 becomes B+49020, the block that every later field write in this path
// targets.
c.S0 = 2149384192;
c.S0 = c.S0 - 26400;
c.V0 = 49020;
c.S2 = c.S0 + c.V0;
c.A0 = c.S2;
c.A1 = 0;
c.A2 = 1420;
c.RA = 2147552592;
Dispatcher.Call(c, m, 2148060720);
c.A0 = c.S2;
c.A1 = 2147614720;
c.A1 = c.A1 + 26576;
c.S3 = 0;
// The left/right word pairs copy 8 bytes from B+1 to the block start; they work even though B+1 is
// not word aligned.
c.T1 = m.ReadWordLeft(c.T1, c.S0 + 4);
c.T1 = m.ReadWordRight(c.T1, c.S0 + 1);
c.T2 = m.ReadWordLeft(c.T2, c.S0 + 8);
c.T2 = m.ReadWordRight(c.T2, c.S0 + 5);
m.WriteWordLeft(c.S2 + 3, c.T1);
m.WriteWordRight(c.S2, c.T1);
m.WriteWordLeft(c.S2 + 7, c.T2);
m.WriteWordRight(c.S2 + 4, c.T2);
c.S0 = 2;
c.V0 = 1;
// S0 holds 2 here, and the same register later writes the slot count at S2+90.
m.WriteU8(c.S2 + 8, (byte)(c.S0));
m.WriteU8(c.S2 + 9, 0);
m.WriteU8(c.S2 + 10, 0);
m.WriteU8(c.S2 + 13, (byte)(c.V0));
m.WriteU8(c.S2 + 14, 0);
c.V0 = (uint)((short)(ushort)(m.ReadU16(c.FP + 4)));
c.S6 = c.SP + 32;
m.WriteU8(c.S2 + 15, (byte)(c.V0));
c.RA = 2147552684;
Dispatcher.Call(c, m, 2147870024);
c.A1 = m.ReadU32(c.FP + 440);
c.A0 = c.S2;
c.RA = 2147552696;
Dispatcher.Call(c, m, 2147870096);
c.A1 = (uint)(m.ReadU16(c.S7 + 148));
c.A0 = c.S1;
c.RA = 2147552708;
Dispatcher.Call(c, m, 2147975532);
c.A0 = c.S2 + 68;
c.A1 = c.V0;
c.RA = 2147552720;
Dispatcher.Call(c, m, 2148060892);
// S4 advances through FP two bytes per slot, for halfwords at +160, +164 and +178. S5 advances
// four bytes per slot, for the word at +168.
c.S4 = c.FP;
c.V0 = uint.MaxValue;
c.S5 = c.FP;
m.WriteU8(c.S2 + 90, (byte)(c.S0));
m.WriteU16(c.S2 + 1410, (ushort)(c.V0));
m.WriteU16(c.S2 + 1412, (ushort)(c.V0));
m.WriteU16(c.S2 + 1414, 0);
// The flag word at S2+1416 keeps its other bits, sets bit 0 only when the word at FP+716 is not 1,
// and clears bits 1 and 2. For example, 0 gives bit 0 = 1 and 1 gives bit 0 = 0.
c.A0 = m.ReadU32(c.FP + 716);
c.V0 = m.ReadU32(c.S2 + 1416);
c.V1 = 4294967294;
m.WriteU8(c.S2 + 1408, 0);
c.V0 = c.V0 & c.V1;
c.A0 = c.A0 ^ 1;
c.A0 = (uint)(0u < c.A0 ? 1 : 0);
c.V0 = c.V0 | c.A0;
c.V1 = 4294967289;
c.V0 = c.V0 & c.V1;
m.WriteU32(c.S2 + 1416, c.V0);
// LoopHead
L_8006216C:
c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
if (c.V0 == 0) goto L_8006229C; else goto _skip_4;
_skip_4:
c.V0 = 2149384192;
c.T0 = (uint)((short)(ushort)(m.ReadU16(c.S4 + 160)));
// A negative selector halfword builds the slot through calls; zero or positive copies the slot
// from a table.
if ((int)c.T0 < 0) goto L_800621A4; else goto _skip_5;
_skip_5:
c.A0 = c.S6;
goto L_800621F4;
L_800621A4:
c.A0 = c.S6;
c.S0 = c.FP + c.S3;
c.A0 = m.ReadU32(c.S5 + 168);
c.A1 = (uint)((sbyte)(byte)(m.ReadU8(c.S0 + 176)));
c.RA = 2147552840;
// The first call's result is kept in S1 and the second's in V0, and both are passed to the next
// call on the stack.
Dispatcher.Call(c, m, 2147549184);
c.A0 = m.ReadU32(c.S5 + 168);
c.A1 = (uint)((short)(ushort)(m.ReadU16(c.S4 + 178)));
c.S1 = c.V0;
c.RA = 2147552856;
Dispatcher.Call(c, m, 2147549244);
c.A0 = c.S2;
c.A1 = c.S3;
c.V1 = (uint)((sbyte)(byte)(m.ReadU8(c.S0 + 182)));
c.A2 = c.S3;
m.WriteU32(c.SP + 16, c.V1);
c.V1 = m.ReadU32(c.S5 + 168);
c.A3 = c.S3 + 3;
m.WriteU32(c.SP + 24, c.V0);
m.WriteU32(c.SP + 28, c.S1);
m.WriteU32(c.SP + 20, c.V1);
c.RA = 2147552900;
// Its arguments are the block, the slot index twice, and index+3. The stack words at SP+16 to
// SP+28 hold a signed byte from FP+182+i, the word from FP+168+4i, and the two earlier results.
Dispatcher.Call(c, m, 2147551796);
c.A0 = c.S1;
c.A1 = c.S6;
c.RA = 2147552912;
Dispatcher.Call(c, m, 2147971008);
c.S4 = c.S4 + 2;
goto L_80062264;
L_800621F4:
c.V0 = c.T0 << 9;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + 15476;
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.S4 + 164)));
c.T5 = 2149384192;
c.T5 = c.T5 - 26400;
c.A1 = c.V0 + c.T5;
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.V0 = c.A1 + c.V0;
c.V1 = c.V0 + 8;
c.V0 = c.V0 + 136;
// LoopHead
L_80062218:
c.T1 = m.ReadU32(c.V1);
c.T2 = m.ReadU32(c.V1 + 4);
c.T3 = m.ReadU32(c.V1 + 8);
c.T4 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.A0, c.T1);
m.WriteU32(c.A0 + 4, c.T2);
m.WriteU32(c.A0 + 8, c.T3);
m.WriteU32(c.A0 + 12, c.T4);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_8006225C; else goto _skip_6;
_skip_6:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_80062218;
L_8006225C:
c.A0 = c.A0 + 16;
c.T4 = 1;
c.T5 = m.ReadU32(c.V1);
m.WriteU32(c.A0, c.T5);
// Slot 0 sets flags SP+316 and SP+324, and slot 1 sets SP+320 and SP+328. Each stored address is
// the entry start, without the 8-byte skip.
if (c.S3 != 0) goto L_8006227C; else goto _skip_7;
_skip_7:
m.WriteU32(c.SP + 312, c.T4);
// On the first pass S4 still equals FP, so FP+164 is the same halfword the copy used.
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 164)));
c.T5 = c.T4;
m.WriteU32(c.SP + 316, c.T5);
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.A1 = c.A1 + c.V0;
m.WriteU32(c.SP + 324, c.A1);
goto L_800622F8;
L_8006227C:
m.WriteU32(c.SP + 312, c.T4);
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.S4 + 164)));
c.T1 = 1;
m.WriteU32(c.SP + 320, c.T1);
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.A1 = c.A1 + c.V0;
m.WriteU32(c.SP + 328, c.A1);
L_800622F8:
c.S4 = c.S4 + 2;
L_80062264:
c.S6 = c.S6 + 132;
c.S5 = c.S5 + 4;
c.S3 = c.S3 + 1;
Irq.Poll(c, m);
goto L_8006216C;
L_8006229C:
c.V0 = 2149384192;
c.A0 = c.V0 - 26464;
c.V1 = c.S7 + 68;
c.V0 = c.V1 | c.A0;
c.V0 = c.V0 & 3;
if (c.V0 == 0) goto L_8006233C; else goto _skip_8;
_skip_8:
c.V0 = c.S7 + 132;
// LoopHead
L_800622B4:
c.T2 = m.ReadWordLeft(c.T2, c.V1 + 3);
c.T2 = m.ReadWordRight(c.T2, c.V1);
c.T3 = m.ReadWordLeft(c.T3, c.V1 + 7);
c.T3 = m.ReadWordRight(c.T3, c.V1 + 4);
c.T4 = m.ReadWordLeft(c.T4, c.V1 + 11);
c.T4 = m.ReadWordRight(c.T4, c.V1 + 8);
c.T5 = m.ReadWordLeft(c.T5, c.V1 + 15);
c.T5 = m.ReadWordRight(c.T5, c.V1 + 12);
m.WriteWordLeft(c.A0 + 3, c.T2);
m.WriteWordRight(c.A0, c.T2);
m.WriteWordLeft(c.A0 + 7, c.T3);
m.WriteWordRight(c.A0 + 4, c.T3);
m.WriteWordLeft(c.A0 + 11, c.T4);
m.WriteWordRight(c.A0 + 8, c.T4);
m.WriteWordLeft(c.A0 + 15, c.T5);
m.WriteWordRight(c.A0 + 12, c.T5);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_800622F0; else goto _skip_9;
_skip_9:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_800622B4;
L_800622F0:
c.A0 = c.A0 + 16;
c.V0 = 2149318656;
goto L_80063D8C;
L_8006233C:
c.V0 = c.S7 + 132;
// LoopHead
L_80062340:
c.T1 = m.ReadU32(c.V1);
c.T2 = m.ReadU32(c.V1 + 4);
c.T3 = m.ReadU32(c.V1 + 8);
c.T4 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.A0, c.T1);
m.WriteU32(c.A0 + 4, c.T2);
m.WriteU32(c.A0 + 8, c.T3);
m.WriteU32(c.A0 + 12, c.T4);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_80062384; else goto _skip_10;
_skip_10:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_80062340;
L_80062384:
c.A0 = c.A0 + 16;
c.V0 = 2149318656;
goto L_80063D8C;
// Mode 6 performs the same lookup and 64-byte copy as mode 0, then builds a single-slot block.
L_80062394:
c.V0 = 2149318656;
c.A0 = c.S1;
c.A1 = 2147614720;
c.A1 = c.A1 + 26572;
c.RA = 2147553352;
Dispatcher.Call(c, m, 2147975948);
c.S7 = c.V0;
c.V0 = 2149384192;
c.A0 = c.V0 - 26464;
c.V1 = c.S7 + 68;
c.V0 = c.V1 | c.A0;
c.V0 = c.V0 & 3;
if (c.V0 == 0) goto L_800624F8; else goto _skip_11;
_skip_11:
c.V0 = c.S7 + 132;
// LoopHead
L_80062468:
c.T5 = m.ReadWordLeft(c.T5, c.V1 + 3);
c.T5 = m.ReadWordRight(c.T5, c.V1);
c.T1 = m.ReadWordLeft(c.T1, c.V1 + 7);
c.T1 = m.ReadWordRight(c.T1, c.V1 + 4);
c.T2 = m.ReadWordLeft(c.T2, c.V1 + 11);
c.T2 = m.ReadWordRight(c.T2, c.V1 + 8);
c.T3 = m.ReadWordLeft(c.T3, c.V1 + 15);
c.T3 = m.ReadWordRight(c.T3, c.V1 + 12);
m.WriteWordLeft(c.A0 + 3, c.T5);
m.WriteWordRight(c.A0, c.T5);
m.WriteWordLeft(c.A0 + 7, c.T1);
m.WriteWordRight(c.A0 + 4, c.T1);
m.WriteWordLeft(c.A0 + 11, c.T2);
m.WriteWordRight(c.A0 + 8, c.T2);
m.WriteWordLeft(c.A0 + 15, c.T3);
m.WriteWordRight(c.A0 + 12, c.T3);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_800624B4; else goto _skip_12;
_skip_12:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_80062468;
L_800624B4:
c.A0 = c.A0 + 16;
c.V0 = 2149384192;
goto L_8006250C;
L_800624F8:
c.V0 = c.S7 + 132;
// LoopHead
L_80062500:
c.T4 = m.ReadU32(c.V1);
c.T5 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
c.T2 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.A0, c.T4);
m.WriteU32(c.A0 + 4, c.T5);
m.WriteU32(c.A0 + 8, c.T1);
m.WriteU32(c.A0 + 12, c.T2);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_8006253C; else goto _skip_13;
_skip_13:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_80062500;
L_8006253C:
c.A0 = c.A0 + 16;
c.V0 = 2149384192;
L_8006250C:
c.V0 = c.V0 - 26400;
c.S3 = c.V0;
c.V0 = 49020;
c.S2 = c.S3 + c.V0;
c.A0 = c.S2;
c.A1 = 0;
c.A2 = 1420;
c.RA = 2147553544;
Dispatcher.Call(c, m, 2148060720);
// The fields differ from mode 0: S2+10=6, S2+13=0, S2+15=100, and the slot count at S2+90 is 1. S0
// still holds the word loaded at entry.
c.V0 = 2;
c.T3 = m.ReadWordLeft(c.T3, c.S3 + 4);
c.T3 = m.ReadWordRight(c.T3, c.S3 + 1);
c.T4 = m.ReadWordLeft(c.T4, c.S3 + 8);
c.T4 = m.ReadWordRight(c.T4, c.S3 + 5);
m.WriteWordLeft(c.S2 + 3, c.T3);
m.WriteWordRight(c.S2, c.T3);
m.WriteWordLeft(c.S2 + 7, c.T4);
m.WriteWordRight(c.S2 + 4, c.T4);
m.WriteU8(c.S2 + 8, (byte)(c.V0));
c.V0 = 6;
m.WriteU8(c.S2 + 10, (byte)(c.V0));
c.V0 = 100;
m.WriteU8(c.S2 + 9, 0);
m.WriteU8(c.S2 + 13, 0);
m.WriteU8(c.S2 + 14, 0);
m.WriteU8(c.S2 + 15, (byte)(c.V0));
// Here the looked-up value feeds the call at 2147870024, whereas mode 0 passed a constant address.
c.A1 = (uint)(m.ReadU16(c.S7));
c.A0 = c.S0;
c.RA = 2147553624;
Dispatcher.Call(c, m, 2147975532);
c.A0 = c.S2;
c.A1 = c.V0;
c.RA = 2147553636;
Dispatcher.Call(c, m, 2147870024);
c.A1 = m.ReadU32(c.FP + 440);
c.A0 = c.S2;
c.RA = 2147553648;
Dispatcher.Call(c, m, 2147870096);
c.A1 = (uint)(m.ReadU16(c.S7 + 148));
c.A0 = c.S0;
c.RA = 2147553660;
Dispatcher.Call(c, m, 2147975532);
c.A0 = c.S2 + 68;
c.A1 = c.V0;
c.RA = 2147553672;
Dispatcher.Call(c, m, 2148060892);
c.V0 = 1;
m.WriteU8(c.S2 + 90, (byte)(c.V0));
c.V0 = uint.MaxValue;
m.WriteU16(c.S2 + 1410, (ushort)(c.V0));
m.WriteU16(c.S2 + 1412, (ushort)(c.V0));
m.WriteU16(c.S2 + 1414, 0);
c.A0 = m.ReadU32(c.FP + 716);
c.V0 = m.ReadU32(c.S2 + 1416);
c.V1 = 4294967294;
m.WriteU8(c.S2 + 1408, 0);
c.V0 = c.V0 & c.V1;
c.A0 = c.A0 ^ 1;
c.A0 = (uint)(0u < c.A0 ? 1 : 0);
c.V0 = c.V0 | c.A0;
c.V1 = 4294967289;
c.V0 = c.V0 & c.V1;
m.WriteU32(c.S2 + 1416, c.V0);
c.RA = 2147553744;
// The word at offset 20 of this call's result decides whether a second string-style call writes
// S2+1340.
Dispatcher.Call(c, m, 2147870564);
c.S1 = c.S2 + 1340;
c.A0 = c.S1;
c.A1 = 2147614720;
c.S0 = m.ReadU32(c.V0 + 20);
c.A1 = c.A1 + 26580;
c.RA = 2147553768;
Dispatcher.Call(c, m, 2148060892);
if (c.S0 == 0) goto L_80062768; else goto _skip_14;
_skip_14:
c.A0 = c.S0;
c.RA = 2147553784;
Dispatcher.Call(c, m, 2147879656);
c.A0 = c.S1;
c.A1 = c.V0;
c.RA = 2147553796;
Dispatcher.Call(c, m, 2148060892);
L_80062768:
c.T0 = (uint)((short)(ushort)(m.ReadU16(c.FP + 6)));
if ((int)c.T0 < 0) goto L_8006282C; else goto _skip_15;
_skip_15:
c.A0 = c.SP + 32;
goto L_80062938;
L_8006282C:
c.A0 = c.SP + 32;
c.A0 = m.ReadU32(c.FP + 16);
c.A1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 20)));
c.RA = 2147553828;
Dispatcher.Call(c, m, 2147549184);
c.A0 = m.ReadU32(c.FP + 16);
c.A1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 22)));
c.S0 = c.V0;
c.RA = 2147553844;
Dispatcher.Call(c, m, 2147549244);
c.A0 = c.S2;
c.A1 = 0;
c.V1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 24)));
c.A2 = c.A1;
m.WriteU32(c.SP + 16, c.V1);
c.V1 = m.ReadU32(c.FP + 16);
c.A3 = 3;
m.WriteU32(c.SP + 24, c.V0);
m.WriteU32(c.SP + 28, c.S0);
m.WriteU32(c.SP + 20, c.V1);
c.RA = 2147553888;
Dispatcher.Call(c, m, 2147551796);
c.A0 = c.S0;
c.A1 = c.SP + 32;
c.RA = 2147553900;
Dispatcher.Call(c, m, 2147971008);
c.V0 = 2149318656;
goto L_80063D8C;
L_80062938:
c.V0 = c.T0 << 9;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + 15476;
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 8)));
c.A1 = c.V0 + c.S3;
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.V0 = c.A1 + c.V0;
c.V1 = c.V0 + 8;
c.V0 = c.V0 + 136;
// LoopHead
L_80062978:
c.T2 = m.ReadU32(c.V1);
c.T3 = m.ReadU32(c.V1 + 4);
c.T4 = m.ReadU32(c.V1 + 8);
c.T5 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.A0, c.T2);
m.WriteU32(c.A0 + 4, c.T3);
m.WriteU32(c.A0 + 8, c.T4);
m.WriteU32(c.A0 + 12, c.T5);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_800629BC; else goto _skip_16;
_skip_16:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_80062978;
L_800629BC:
c.A0 = c.A0 + 16;
c.T1 = 1;
m.WriteU32(c.SP + 312, c.T1);
c.T2 = m.ReadU32(c.V1);
m.WriteU32(c.A0, c.T2);
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 8)));
m.WriteU32(c.SP + 316, c.T1);
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.A1 = c.A1 + c.V0;
m.WriteU32(c.SP + 324, c.A1);
goto L_800629B4;
// Mode 4 looks up a word from a table, then lets the call at 2147550548 return the block address
// in S2 instead of using B+49020.
L_80062100:
c.S0 = c.S1;
c.V0 = 2147614720;
c.V0 = c.V0 + 29808;
c.V1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 1)));
c.A0 = (uint)((sbyte)(byte)(m.ReadU8(c.FP)));
// The byte at FP is scaled by 16 and the byte at FP+1 by 4. For example, 1 and 2 read the table
// word at offset 24.
c.V1 = c.V1 << 2;
c.A0 = c.A0 << 4;
c.V1 = c.V1 + c.A0;
c.V1 = c.V1 + c.V0;
c.A1 = m.ReadU32(c.V1);
c.A0 = c.S1;
c.RA = 2147554128;
Dispatcher.Call(c, m, 2147975948);
c.T0 = (uint)((short)(ushort)(m.ReadU16(c.FP + 6)));
// The negative case packs a word and two bytes at SP+296 and passes their address as a stack
// argument. The other case passes 0 and copies the slot from the table.
if ((int)c.T0 >= 0) goto L_800643E8; else goto _skip_18;
_skip_18:
c.S7 = c.V0;
c.V0 = m.ReadU32(c.FP + 16);
m.WriteU32(c.SP + 296, c.V0);
c.A0 = m.ReadU32(c.FP + 16);
c.A1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 22)));
c.RA = 2147554172;
Dispatcher.Call(c, m, 2147549244);
m.WriteU8(c.SP + 301, (byte)(c.V0));
c.V0 = (uint)(m.ReadU8(c.FP + 24));
m.WriteU8(c.SP + 300, (byte)(c.V0));
c.A0 = m.ReadU32(c.FP + 16);
c.A1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 20)));
c.RA = 2147554204;
Dispatcher.Call(c, m, 2147549184);
c.A0 = 0;
c.A1 = c.A0;
c.A2 = c.S7;
c.S0 = c.V0;
c.A3 = c.S0;
c.V0 = c.SP + 296;
m.WriteU32(c.SP + 16, c.V0);
m.WriteU32(c.SP + 20, 0);
m.WriteU32(c.SP + 24, 0);
c.RA = 2147554244;
Dispatcher.Call(c, m, 2147550548);
c.S2 = c.V0;
c.A0 = c.S0;
c.A1 = c.SP + 32;
c.RA = 2147554260;
Dispatcher.Call(c, m, 2147971008);
m.WriteU8(c.S2 + 9, 0);
goto L_800623D0;
L_800643E8:
c.S7 = c.V0;
c.A0 = 0;
c.A1 = c.A0;
c.A2 = c.S7;
c.A3 = c.A0;
c.V1 = 2149384192;
c.V1 = c.V1 - 26400;
c.V0 = c.T0 << 9;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.T0;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + 15476;
c.S0 = c.V0 + c.V1;
m.WriteU32(c.SP + 16, 0);
m.WriteU32(c.SP + 20, 0);
m.WriteU32(c.SP + 24, 0);
c.RA = 2147554336;
Dispatcher.Call(c, m, 2147550548);
c.S2 = c.V0;
// The index arithmetic matches the slot copy above. The entry start is kept in S0 and saved at
// SP+324.
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 8)));
c.A0 = c.SP + 32;
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.V0 = c.S0 + c.V0;
c.V1 = c.V0 + 8;
c.V0 = c.V0 + 136;
// LoopHead
L_800644C4:
c.T2 = m.ReadU32(c.V1);
c.T3 = m.ReadU32(c.V1 + 4);
c.T4 = m.ReadU32(c.V1 + 8);
c.T5 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.A0, c.T2);
m.WriteU32(c.A0 + 4, c.T3);
m.WriteU32(c.A0 + 8, c.T4);
m.WriteU32(c.A0 + 12, c.T5);
c.V1 = c.V1 + 16;
if (c.V1 == c.V0) goto L_80064508; else goto _skip_19;
_skip_19:
c.A0 = c.A0 + 16;
Irq.Poll(c, m);
goto L_800644C4;
L_80064508:
c.A0 = c.A0 + 16;
c.T1 = 1;
m.WriteU32(c.SP + 312, c.T1);
c.T2 = m.ReadU32(c.V1);
m.WriteU32(c.A0, c.T2);
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 8)));
m.WriteU32(c.SP + 316, c.T1);
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + 4;
c.S0 = c.S0 + c.V0;
m.WriteU32(c.SP + 324, c.S0);
m.WriteU8(c.S2 + 9, 0);
L_800623D0:
c.V0 = (uint)((sbyte)(byte)(m.ReadU8(c.FP + 2)));
m.WriteU8(c.S2 + 10, (byte)(c.V0));
c.V1 = (uint)((short)(ushort)(m.ReadU16(c.FP + 4)));
c.V0 = 6;
m.WriteU8(c.S2 + 90, (byte)(c.V0));
m.WriteU8(c.S2 + 15, (byte)(c.V1));
c.A1 = m.ReadU32(c.FP + 440);
c.A0 = c.S2;
c.RA = 2147554532;
Dispatcher.Call(c, m, 2147870096);
c.V0 = (uint)((short)(ushort)(m.ReadU16(c.FP + 444)));
m.WriteU8(c.S2 + 1406, (byte)(c.V0));
c.V0 = 2147614720;
// A second byte table, indexed by the signed byte at FP, supplies the byte at S2+1407.
c.V1 = (uint)((sbyte)(byte)(m.ReadU8(c.FP)));
c.V0 = c.V0 + 29872;
c.V1 = c.V1 + c.V0;
c.V0 = (uint)((sbyte)(byte)(m.ReadU8(c.V1)));
m.WriteU8(c.S2 + 1407, (byte)(c.V0));
L_800629B4:
c.V0 = 2149318656;
// Paths that arrive with only the base value add 13136 here. The default path enters one label
// later with that already added.
L_80063D8C:
c.V0 = c.V0 + 13136;
L_80063E54:
c.V0 = c.V0 + 28;
c.V1 = c.SP + 32;
c.A0 = c.SP + 160;
// LoopHead
L_80063E60:
c.T2 = m.ReadU32(c.V1);
c.T3 = m.ReadU32(c.V1 + 4);
c.T4 = m.ReadU32(c.V1 + 8);
c.T5 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0, c.T2);
m.WriteU32(c.V0 + 4, c.T3);
m.WriteU32(c.V0 + 8, c.T4);
m.WriteU32(c.V0 + 12, c.T5);
c.V1 = c.V1 + 16;
if (c.V1 == c.A0) goto L_80063E9C; else goto _skip_20;
_skip_20:
c.V0 = c.V0 + 16;
Irq.Poll(c, m);
goto L_80063E60;
L_80063E9C:
c.V0 = c.V0 + 16;
c.T1 = m.ReadU32(c.V1);
m.WriteU32(c.V0, c.T1);
c.V0 = 2149318656;
c.V0 = c.V0 + 13136;
c.V0 = c.V0 + 448;
c.V1 = c.SP + 32;
c.A0 = c.SP + 160;
// LoopHead
L_80063EC4:
c.T5 = m.ReadU32(c.V1);
c.T1 = m.ReadU32(c.V1 + 4);
c.T2 = m.ReadU32(c.V1 + 8);
c.T3 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0, c.T5);
m.WriteU32(c.V0 + 4, c.T1);
m.WriteU32(c.V0 + 8, c.T2);
m.WriteU32(c.V0 + 12, c.T3);
c.V1 = c.V1 + 16;
if (c.V1 == c.A0) goto L_80063F00; else goto _skip_21;
_skip_21:
c.V0 = c.V0 + 16;
Irq.Poll(c, m);
goto L_80063EC4;
L_80063F00:
c.V0 = c.V0 + 16;
c.T4 = m.ReadU32(c.V1);
m.WriteU32(c.V0, c.T4);
c.V0 = 2149318656;
c.V0 = c.V0 + 13136;
c.V0 = c.V0 + 580;
c.V1 = c.SP + 32;
c.A0 = c.SP + 160;
L_80063F28:
c.T3 = m.ReadU32(c.V1);
c.T4 = m.ReadU32(c.V1 + 4);
c.T5 = m.ReadU32(c.V1 + 8);
c.T1 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0, c.T3);
m.WriteU32(c.V0 + 4, c.T4);
m.WriteU32(c.V0 + 8, c.T5);
m.WriteU32(c.V0 + 12, c.T1);
c.V1 = c.V1 + 16;
if (c.V1 == c.A0) goto L_80063F64; else goto _skip_22;
_skip_22:
c.V0 = c.V0 + 16;
Irq.Poll(c, m);
goto L_80063F28;
L_80063F64:
c.V0 = c.V0 + 16;
c.S0 = 2149318656;
c.S0 = c.S0 + 12798;
c.A0 = c.S0;
c.A1 = c.FP + 184;
c.T2 = m.ReadU32(c.V1);
m.WriteU32(c.V0, c.T2);
// The table-used flag is published even when it is still zero.
c.T1 = m.ReadU32(c.SP + 312);
c.V0 = 2149318656;
m.WriteU32(c.V0 + 13848, c.T1);
c.RA = 2147554832;
Dispatcher.Call(c, m, 2148060892);
c.S3 = 0;
// S1 is the header at base+12784: words from the saved A0 and A1, then halfwords for FP+716, the
// mode byte and the slot count. Per-slot 8-byte records follow at +80.
c.V1 = c.S0 - 14;
c.V0 = (uint)(m.ReadU16(c.FP + 716));
c.S1 = c.V1;
m.WriteU16(c.V1 + 8, (ushort)(c.V0));
c.V0 = (uint)(m.ReadU8(c.FP + 2));
c.T2 = m.ReadU32(c.SP + 376);
c.V0 = c.V0 << 24;
m.WriteU32(c.S0 - 14, c.T2);
c.T3 = m.ReadU32(c.SP + 380);
c.V0 = (uint)((int)c.V0 >> 24);
m.WriteU32(c.S1 + 4, c.T3);
m.WriteU16(c.S1 + 10, (ushort)(c.V0));
c.V0 = (uint)(m.ReadU8(c.S2 + 90));
c.S4 = 92;
m.WriteU16(c.S1 + 12, (ushort)(c.V0));
// LoopHead
L_80064028:
c.V0 = (uint)(m.ReadU8(c.S2 + 90));
c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
if (c.V0 == 0) goto L_80064118; else goto _skip_23;
_skip_23:
c.V1 = c.S2 + c.S4;
// The byte at +141 chooses the destination. For example, index 3 writes at S1 + 24 + 80 and S1 +
// 24 + 84.
c.S0 = (uint)(m.ReadU8(c.V1 + 141));
c.V0 = 1;
if (c.S3 == 0) goto L_80064060; else goto _skip_24;
_skip_24:
if (c.S3 == c.V0) goto L_80064074; else goto _skip_25;
_skip_25:
c.S0 = c.S0 << 3;
goto L_80064088;
L_80064060:
c.T4 = m.ReadU32(c.SP + 316);
if (c.T4 == 0) goto L_8006407C; else goto _skip_26;
_skip_26:
c.T5 = m.ReadU32(c.SP + 324);
c.S0 = c.S0 << 3;
c.V0 = m.ReadU32(c.T5 + 140);
c.S0 = c.S0 + c.S1;
m.WriteU32(c.S0 + 80, c.V0);
c.A0 = m.ReadU32(c.T5 + 140);
c.A1 = m.ReadU32(c.T5 + 4);
goto L_80064100;
L_80064074:
c.T1 = m.ReadU32(c.SP + 320);
if (c.T1 != 0) goto L_8006409C; else goto _skip_27;
_skip_27:
L_8006407C:
c.S0 = c.S0 << 3;
L_80064088:
c.V0 = m.ReadU32(c.V1);
c.S0 = c.S0 + c.S1;
m.WriteU32(c.S0 + 80, c.V0);
c.A0 = m.ReadU32(c.V1);
c.A1 = m.ReadU32(c.V1 + 4);
goto L_80064100;
L_8006409C:
c.T2 = m.ReadU32(c.SP + 328);
c.S0 = c.S0 << 3;
c.V0 = m.ReadU32(c.T2 + 140);
c.S0 = c.S0 + c.S1;
m.WriteU32(c.S0 + 80, c.V0);
c.A0 = m.ReadU32(c.T2 + 140);
c.A1 = m.ReadU32(c.T2 + 4);
L_80064100:
c.S4 = c.S4 + 208;
c.RA = 2147555080;
Dispatcher.Call(c, m, 2147880232);
m.WriteU16(c.S0 + 84, (ushort)(c.V0));
c.S3 = c.S3 + 1;
Irq.Poll(c, m);
goto L_80064028;
L_80064118:
c.V1 = m.ReadU32(c.FP + 720);
c.RA = m.ReadU32(c.SP + 372);
c.FP = m.ReadU32(c.SP + 368);
c.S7 = m.ReadU32(c.SP + 364);
c.S6 = m.ReadU32(c.SP + 360);
c.S5 = m.ReadU32(c.SP + 356);
c.S4 = m.ReadU32(c.SP + 352);
c.S3 = m.ReadU32(c.SP + 348);
c.S2 = m.ReadU32(c.SP + 344);
c.S1 = m.ReadU32(c.SP + 340);
c.S0 = m.ReadU32(c.SP + 336);
c.V0 = 2149318656;
m.WriteU32(c.V0 + 13120, c.V1);
c.SP = c.SP + 376;
return;
}
}
}
