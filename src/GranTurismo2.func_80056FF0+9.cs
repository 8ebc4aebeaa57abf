/*
 * Routines that work through a shared register context and a memory interface. Each one lowers SP
 * to make a frame, saves RA and any S registers it uses there, does its work with memory reads,
 * writes and Dispatcher.Call invocations, then reloads the saved registers and restores SP.
 * func_80056FF0 copies fixed-size blocks between regions and runs them through three dispatched
 * calls. It then stores a 132-byte result and packed halfword fields into a record chosen by two
 * header values. Two parallel call families exist: func_800572C4, func_8005731C and func_80057450
 * pass the word P loaded from 2149384192 - 28432, while func_8005747C, func_800574C0 and
 * func_800575F8 pass P + 10876. The last three routines fill a small header whose word at +4
 * func_80057654 reads back as the base for its writes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled;
public static partial class GranTurismo2
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80056FF0(CpuContext c, IMemory m)
{
// Reserves a 696-byte frame. SP+216..663 receives the 448-byte copy, SP+16 is scratch passed to
// the dispatched calls, SP+664..670 receives the values packed into the record, and S0-S3 and RA
// are saved at 672..688.
c.SP = (c.SP - 696);
c.A0 = 786432;
c.A0 = (c.A0 | 21399);
c.V1 = 65536;
c.V1 = (c.V1 | 20442);
c.A2 = (c.SP + 216);
c.V0 = 2149384192;
c.V0 = (c.V0 - 26400);
m.WriteU32((c.SP + 672), c.S0);
// S0 is the source block. S3 is a header base read later at +10, +1410 and +1412, and S2 = S3 + 92
// is the first destination. S1, computed below, is rounded down to a multiple of 4 by the AND with
// 4294967292.
c.S0 = (c.V0 + c.V1);
c.A1 = c.S0;
c.V1 = 49020;
m.WriteU32((c.SP + 684), c.S3);
c.S3 = (c.V0 + c.V1);
m.WriteU32((c.SP + 680), c.S2);
c.S2 = (c.S3 + 92);
c.V0 = 2148204544;
c.V0 = (c.V0 - 27392);
c.V0 = (c.V0 + c.A0);
c.V1 = 4294967292;
m.WriteU32((c.SP + 676), c.S1);
c.S1 = (c.V0 & c.V1);
c.V0 = (c.S0 & 3);
m.WriteU32((c.SP + 688), c.RA);
// Chooses the copy form by source alignment. If S0 is not a multiple of 4, each word is read and
// written in left/right halves so no unaligned word access happens; otherwise plain 32-bit
// accesses are used. Both forms move 448 bytes to SP+216, 16 per iteration, in 28 iterations.
if ((c.V0 != 0))
{
c.V0 = (c.S0 + 448);
    while (true)
    {
    c.A3 = m.ReadWordLeft(c.A3, (c.A1 + 3));
    c.A3 = m.ReadWordRight(c.A3, (c.A1 + 0));
    c.T0 = m.ReadWordLeft(c.T0, (c.A1 + 7));
    c.T0 = m.ReadWordRight(c.T0, (c.A1 + 4));
    c.T1 = m.ReadWordLeft(c.T1, (c.A1 + 11));
    c.T1 = m.ReadWordRight(c.T1, (c.A1 + 8));
    c.T2 = m.ReadWordLeft(c.T2, (c.A1 + 15));
    c.T2 = m.ReadWordRight(c.T2, (c.A1 + 12));
    m.WriteWordLeft((c.A2 + 3), c.A3);
    m.WriteWordRight((c.A2 + 0), c.A3);
    m.WriteWordLeft((c.A2 + 7), c.T0);
    m.WriteWordRight((c.A2 + 4), c.T0);
    m.WriteWordLeft((c.A2 + 11), c.T1);
    m.WriteWordRight((c.A2 + 8), c.T1);
    m.WriteWordLeft((c.A2 + 15), c.T2);
    m.WriteWordRight((c.A2 + 12), c.T2);
    c.A1 = (c.A1 + 16);
    if ((c.A1 == c.V0)) break;
    c.A2 = (c.A2 + 16);
    Irq.Poll(c, m);
    }
c.A2 = (c.A2 + 16);
c.A0 = c.S1;
}
else
{
c.V0 = (c.S0 + 448);
    while (true)
    {
    c.A3 = m.ReadU32((c.A1 + 0));
    c.T0 = m.ReadU32((c.A1 + 4));
    c.T1 = m.ReadU32((c.A1 + 8));
    c.T2 = m.ReadU32((c.A1 + 12));
    m.WriteU32((c.A2 + 0), c.A3);
    m.WriteU32((c.A2 + 4), c.T0);
    m.WriteU32((c.A2 + 8), c.T1);
    m.WriteU32((c.A2 + 12), c.T2);
    c.A1 = (c.A1 + 16);
    if ((c.A1 == c.V0)) break;
    c.A2 = (c.A2 + 16);
    Irq.Poll(c, m);
    }
c.A2 = (c.A2 + 16);
c.A0 = c.S1;
}
// Three dispatched calls run in order: the first with (S1, SP+16), the second with (SP+16, S0) and
// the third with (S1, SP+16).
c.A1 = (c.SP + 16);
c.RA = 2147840232;
Dispatcher.Call(c, m, 2147873808);
c.A0 = (c.SP + 16);
c.A1 = c.S0;
c.RA = 2147840244;
Dispatcher.Call(c, m, 2147971604);
c.A0 = c.S1;
c.A1 = (c.SP + 16);
c.RA = 2147840256;
Dispatcher.Call(c, m, 2147971464);
// Copies 132 bytes from S1 to S2+8. The loop moves 128 bytes in 8 blocks of 16, and one more word
// at offset 128 is copied after the break.
c.A0 = (c.S2 + 8);
c.V1 = c.S1;
c.V0 = (c.S1 + 128);
    while (true)
    {
    c.A3 = m.ReadU32((c.V1 + 0));
    c.T0 = m.ReadU32((c.V1 + 4));
    c.T1 = m.ReadU32((c.V1 + 8));
    c.T2 = m.ReadU32((c.V1 + 12));
    m.WriteU32((c.A0 + 0), c.A3);
    m.WriteU32((c.A0 + 4), c.T0);
    m.WriteU32((c.A0 + 8), c.T1);
    m.WriteU32((c.A0 + 12), c.T2);
    c.V1 = (c.V1 + 16);
    if ((c.V1 == c.V0)) break;
    c.A0 = (c.A0 + 16);
    Irq.Poll(c, m);
    }
c.A0 = (c.A0 + 16);
c.V0 = 2149384192;
c.V0 = (c.V0 - 26400);
c.A3 = m.ReadU32((c.V1 + 0));
m.WriteU32((c.A0 + 0), c.A3);
// Two signed halfwords from the header choose the destination record. The one at +1410 picks the
// table: 0 selects base+15476, 1 selects base+31900, and any other value skips the record update
// and jumps to L2. The one at +1412 becomes the record index in S0.
c.V1 = (uint)((int)(short)m.ReadU16((c.S3 + 1410)));
c.S0 = (uint)((int)(short)m.ReadU16((c.S3 + 1412)));
if ((c.V1 == 0))
{
c.S2 = (c.V0 + 15476);
}
else
{
c.S2 = (c.V0 + 31900);
c.V0 = 1;
if ((c.V1 != c.V0))
{
c.A0 = c.S1;
goto L2;
}
}
c.A0 = c.S1;
c.A1 = (c.SP + 664);
c.RA = 2147840384;
Dispatcher.Call(c, m, 2147875160);
// The shifts and adds build V0 = 164*S0 + 4 through 4S, 5S, 40S, 41S and 164S, so records are 164
// bytes apart. For S0 = 2, A1 = S2 + 332.
c.V0 = (c.S0 << 2);
c.V0 = (c.V0 + c.S0);
c.V0 = (c.V0 << 3);
c.V0 = (c.V0 + c.S0);
c.V0 = (c.V0 << 2);
c.V0 = (c.V0 + 4);
c.A1 = (c.S2 + c.V0);
// The same 132 bytes from S1 land at record offsets 8..139.
c.V0 = (c.A1 + 8);
c.A0 = c.S1;
c.V1 = (c.A0 + 128);
    while (true)
    {
    c.A3 = m.ReadU32((c.A0 + 0));
    c.T0 = m.ReadU32((c.A0 + 4));
    c.T1 = m.ReadU32((c.A0 + 8));
    c.T2 = m.ReadU32((c.A0 + 12));
    m.WriteU32((c.V0 + 0), c.A3);
    m.WriteU32((c.V0 + 4), c.T0);
    m.WriteU32((c.V0 + 8), c.T1);
    m.WriteU32((c.V0 + 12), c.T2);
    c.A0 = (c.A0 + 16);
    if ((c.A0 == c.V1)) break;
    c.V0 = (c.V0 + 16);
    Irq.Poll(c, m);
    }
c.V0 = (c.V0 + 16);
c.A3 = m.ReadU32((c.A0 + 0));
m.WriteU32((c.V0 + 0), c.A3);
// Merges the halfwords left at SP+664..670 into the record. Field +152 keeps its top two bits
// (mask 49152) and ORs in the halfword from SP+666; field +150 is overwritten from SP+668.
c.V0 = (uint)m.ReadU16((c.A1 + 152));
c.V1 = (uint)m.ReadU16((c.SP + 666));
c.V0 = (c.V0 & 49152);
c.V0 = (c.V0 | c.V1);
m.WriteU16((c.A1 + 152), (ushort)c.V0);
c.V0 = (uint)m.ReadU16((c.SP + 668));
m.WriteU16((c.A1 + 150), (ushort)c.V0);
// Field +148 keeps its top three bits (mask 57344) ORed with the halfword from SP+664. Then its
// low 13 bits are kept and the byte from SP+670 is shifted into bits 13-15. The ushort store drops
// the higher bits, so only the byte's low three bits survive; a byte of 5 gives 40960.
c.V0 = (uint)m.ReadU16((c.A1 + 148));
c.V1 = (uint)m.ReadU16((c.SP + 664));
c.V0 = (c.V0 & 57344);
c.V0 = (c.V0 | c.V1);
m.WriteU16((c.A1 + 148), (ushort)c.V0);
c.V1 = (uint)m.ReadU8((c.SP + 670));
c.V0 = (c.V0 & 8191);
c.V1 = (c.V1 << 13);
c.V0 = (c.V0 | c.V1);
m.WriteU16((c.A1 + 148), (ushort)c.V0);
// Reached whether or not the record was updated. When the byte at header +10 equals 1, the region
// at S1 (recomputed with the same rounding) is copied to base+68568 rounded down to a multiple of
// 4: 6112 bytes in the loop plus two trailing words, 6120 bytes in all.
L2:
c.V1 = (uint)m.ReadU8((c.S3 + 10));
c.V0 = 1;
c.A0 = 786432;
if ((c.V1 == c.V0))
{
c.V1 = 65536;
c.V1 = (c.V1 | 3032);
c.A0 = (c.A0 | 21399);
c.V0 = 2149384192;
c.V0 = (c.V0 - 26400);
c.V0 = (c.V0 + c.V1);
c.V1 = 4294967292;
c.A1 = (c.V0 & c.V1);
c.V0 = 2148204544;
c.V0 = (c.V0 - 27392);
c.V0 = (c.V0 + c.A0);
c.V0 = (c.V0 & c.V1);
c.V1 = (c.V0 + 6112);
    while (true)
    {
    c.A3 = m.ReadU32((c.V0 + 0));
    c.T0 = m.ReadU32((c.V0 + 4));
    c.T1 = m.ReadU32((c.V0 + 8));
    c.T2 = m.ReadU32((c.V0 + 12));
    m.WriteU32((c.A1 + 0), c.A3);
    m.WriteU32((c.A1 + 4), c.T0);
    m.WriteU32((c.A1 + 8), c.T1);
    m.WriteU32((c.A1 + 12), c.T2);
    c.V0 = (c.V0 + 16);
    if ((c.V0 == c.V1)) break;
    c.A1 = (c.A1 + 16);
    Irq.Poll(c, m);
    }
c.A1 = (c.A1 + 16);
c.A3 = m.ReadU32((c.V0 + 0));
c.T0 = m.ReadU32((c.V0 + 4));
m.WriteU32((c.A1 + 0), c.A3);
m.WriteU32((c.A1 + 4), c.T0);
}
c.RA = m.ReadU32((c.SP + 688));
c.S3 = m.ReadU32((c.SP + 684));
c.S2 = m.ReadU32((c.SP + 680));
c.S1 = m.ReadU32((c.SP + 676));
c.S0 = m.ReadU32((c.SP + 672));
c.SP = (c.SP + 696);
return;
}
/// <summary>
/// Loads the object at 2149384192 - 28508, follows its word at +456, and sets the countdown
/// halfword at +20 of that target to 12. It then calls 2147824984 with P, 0 and 100, and clears one
/// byte at a fixed location. func_8005731C decrements this countdown.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800572C4(CpuContext c, IMemory m)
{
c.SP = (c.SP - 24);
c.V0 = 2149384192;
c.V0 = m.ReadU32((c.V0 - 28508));
c.A1 = 0;
m.WriteU32((c.SP + 16), c.RA);
c.V1 = m.ReadU32((c.V0 + 456));
c.V0 = 12;
m.WriteU16((c.V1 + 20), (ushort)c.V0);
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A2 = 100;
c.RA = 2147840756;
Dispatcher.Call(c, m, 2147824984);
c.V1 = 1114112;
c.V1 = (c.V1 | 32768);
c.V0 = 2148204544;
c.V0 = (c.V0 - 27392);
c.V0 = (c.V0 + c.V1);
m.WriteU8((c.V0 + 22273), (byte)0);
c.RA = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 24);
return;
}
/// <summary>
/// Takes a flag in A0 and returns 0, 2 or 5 in V0. A nonzero flag passes the object's +424 address
/// to the callee; a zero flag passes 0. First, the countdown at +20 is decremented if it is
/// positive. Then the callee's result chooses a handler through a word table.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005731C(CpuContext c, IMemory m)
{
c.V0 = 2149384192;
c.V0 = m.ReadU32((c.V0 - 28508));
c.SP = (c.SP - 32);
m.WriteU32((c.SP + 24), c.S2);
c.S2 = c.A0;
m.WriteU32((c.SP + 20), c.S1);
c.S1 = 0;
m.WriteU32((c.SP + 28), c.RA);
m.WriteU32((c.SP + 16), c.S0);
c.A0 = m.ReadU32((c.V0 + 456));
c.S0 = (c.V0 + 424);
if ((c.S2 == 0))
{
c.S0 = c.S1;
}
c.V0 = (uint)((int)(short)m.ReadU16((c.A0 + 20)));
c.V1 = (uint)m.ReadU16((c.A0 + 20));
if ((int)c.V0 <= 0)
{
c.V0 = (c.V1 - 1);
}
else
{
// Only a positive count is decremented and stored. The shift by 16 tests the low 16 bits of the
// new value, so the count dropping from 1 to 0 fires the call once.
c.V0 = (c.V1 - 1);
m.WriteU16((c.A0 + 20), (ushort)c.V0);
c.V0 = (c.V0 << 16);
if ((c.V0 == 0))
{
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.RA = 2147840892;
Dispatcher.Call(c, m, 2147825268);
}
}
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A1 = c.S0;
c.A2 = c.S2;
c.RA = 2147840912;
Dispatcher.Call(c, m, 2147825316);
// Adding 8 and testing unsigned < 8 accepts only results -8 through -1: -8 gives index 0 and -1
// gives index 7. Zero, positive values and anything below -8 wrap past 8 and return S1 = 0.
c.V1 = (c.V0 + 8);
c.V0 = (c.V1 < 8 ? 1u : 0u);
if ((c.V0 == 0)) goto L0000000C;
c.V0 = 2147876864;
c.V0 = (c.V0 - 21788);
c.V1 = (c.V1 << 2);
c.V1 = (c.V1 + c.V0);
c.V0 = m.ReadU32((c.V1 + 0));
// The table word is compared with the handler entry addresses. A value matching none of them is
// passed to Dispatcher.Call, and the method returns immediately.
switch (c.V0) {
case 2147840956: goto L00000010;
case 2147840964: goto L00000012;
case 2147840996: goto L00000014;
case 2147841064: goto L00000025;
case 2147841048: goto L0000001F;
case 2147841056: goto L00000021;
case 2147841076: goto L0000000C;
default: Dispatcher.Call(c, m, c.V0); return;
}
// Each handler sets A0 to a code (6, 4, 3, 1, 2 or 0) for the shared call at L00000023. Only the
// two handlers that also call 2147839984 and 2147825284 change the result, to 2 or 5.
L00000010:
c.A0 = 6;
goto L00000023;
L00000012:
c.S1 = 2;
c.RA = 2147840972;
Dispatcher.Call(c, m, 2147839984);
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.RA = 2147840988;
Dispatcher.Call(c, m, 2147825284);
c.A0 = 4;
goto L00000023;
L00000014:
c.V0 = 2149384192;
c.A1 = 2147876864;
c.A0 = m.ReadU32((c.V0 - 28508));
c.A1 = (c.A1 - 11804);
c.RA = 2147841016;
Dispatcher.Call(c, m, 2147779444);
c.S1 = 5;
c.RA = 2147841024;
Dispatcher.Call(c, m, 2147839984);
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.RA = 2147841040;
Dispatcher.Call(c, m, 2147825284);
c.A0 = 3;
goto L00000023;
L0000001F:
c.A0 = 1;
goto L00000023;
L00000021:
c.A0 = 2;
goto L00000023;
L00000025:
c.A0 = 0;
L00000023:
c.RA = 2147841076;
Dispatcher.Call(c, m, 2147878976);
// V0 carries S1 as the result: 0 on the fall-through paths, or 2 or 5 from the two handlers that
// set it.
L0000000C:
c.V0 = c.S1;
c.RA = m.ReadU32((c.SP + 28));
c.S2 = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 32);
return;
}
/// <summary>
/// Takes the word at +8 of the A0 object, adds 16, and passes it with P to 2147826856.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057450(CpuContext c, IMemory m)
{
c.SP = (c.SP - 24);
c.V0 = 2149384192;
m.WriteU32((c.SP + 16), c.RA);
c.A1 = m.ReadU32((c.A0 + 8));
c.A0 = m.ReadU32((c.V0 - 28432));
c.A1 = (c.A1 + 16);
c.RA = 2147841132;
Dispatcher.Call(c, m, 2147826856);
c.RA = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 24);
return;
}
/// <summary>
/// Second-family counterpart of func_800572C4. It sets the same countdown to 12 and calls
/// 2147835536 with P + 10876, 0 and 100, but performs no byte clear.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005747C(CpuContext c, IMemory m)
{
c.SP = (c.SP - 24);
c.V0 = 2149384192;
c.V1 = 2149384192;
c.V0 = m.ReadU32((c.V0 - 28508));
c.A0 = m.ReadU32((c.V1 - 28432));
c.A2 = 100;
m.WriteU32((c.SP + 16), c.RA);
c.A1 = m.ReadU32((c.V0 + 456));
c.V0 = 12;
c.A0 = (c.A0 + 10876);
m.WriteU16((c.A1 + 20), (ushort)c.V0);
c.A1 = 0;
c.RA = 2147841200;
Dispatcher.Call(c, m, 2147835536);
c.RA = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 24);
return;
}
/// <summary>
/// Mirror of func_8005731C that passes P + 10876 to each callee and uses its own table and callees.
/// It returns 2 or 6 instead of 2 or 5. It decrements the same countdown halfword that
/// func_8005731C uses.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800574C0(CpuContext c, IMemory m)
{
c.V0 = 2149384192;
c.V0 = m.ReadU32((c.V0 - 28508));
c.SP = (c.SP - 32);
m.WriteU32((c.SP + 24), c.S2);
c.S2 = c.A0;
m.WriteU32((c.SP + 20), c.S1);
c.S1 = 0;
m.WriteU32((c.SP + 28), c.RA);
m.WriteU32((c.SP + 16), c.S0);
c.A0 = m.ReadU32((c.V0 + 456));
c.S0 = (c.V0 + 424);
if ((c.S2 == 0))
{
c.S0 = c.S1;
}
c.V0 = (uint)((int)(short)m.ReadU16((c.A0 + 20)));
c.V1 = (uint)m.ReadU16((c.A0 + 20));
if ((int)c.V0 <= 0)
{
c.V0 = (c.V1 - 1);
}
else
{
c.V0 = (c.V1 - 1);
m.WriteU16((c.A0 + 20), (ushort)c.V0);
c.V0 = (c.V0 << 16);
if ((c.V0 == 0))
{
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A0 = (c.A0 + 10876);
c.RA = 2147841312;
Dispatcher.Call(c, m, 2147835856);
}
}
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A1 = c.S0;
c.A2 = c.S2;
c.A0 = (c.A0 + 10876);
c.RA = 2147841336;
Dispatcher.Call(c, m, 2147836308);
c.V1 = (c.V0 + 8);
c.V0 = (c.V1 < 8 ? 1u : 0u);
if ((c.V0 == 0)) goto L0000000C;
c.V0 = 2147876864;
c.V0 = (c.V0 - 21756);
c.V1 = (c.V1 << 2);
c.V1 = (c.V1 + c.V0);
c.V0 = m.ReadU32((c.V1 + 0));
switch (c.V0) {
case 2147841380: goto L00000010;
case 2147841388: goto L00000012;
case 2147841420: goto L00000014;
case 2147841488: goto L00000025;
case 2147841472: goto L0000001F;
case 2147841480: goto L00000021;
case 2147841500: goto L0000000C;
default: Dispatcher.Call(c, m, c.V0); return;
}
L00000010:
c.A0 = 6;
goto L00000023;
L00000012:
c.S1 = 2;
c.RA = 2147841396;
Dispatcher.Call(c, m, 2147839984);
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A0 = (c.A0 + 10876);
c.RA = 2147841412;
Dispatcher.Call(c, m, 2147835872);
c.A0 = 4;
goto L00000023;
L00000014:
c.V0 = 2149384192;
c.A1 = 2147876864;
c.A0 = m.ReadU32((c.V0 - 28508));
c.A1 = (c.A1 - 11840);
c.RA = 2147841440;
Dispatcher.Call(c, m, 2147779444);
c.S1 = 6;
c.RA = 2147841448;
Dispatcher.Call(c, m, 2147839984);
c.V0 = 2149384192;
c.A0 = m.ReadU32((c.V0 - 28432));
c.A0 = (c.A0 + 10876);
c.RA = 2147841464;
Dispatcher.Call(c, m, 2147835872);
c.A0 = 3;
goto L00000023;
L0000001F:
c.A0 = 1;
goto L00000023;
L00000021:
c.A0 = 2;
goto L00000023;
L00000025:
c.A0 = 0;
L00000023:
c.RA = 2147841500;
Dispatcher.Call(c, m, 2147878976);
L0000000C:
c.V0 = c.S1;
c.RA = m.ReadU32((c.SP + 28));
c.S2 = m.ReadU32((c.SP + 24));
c.S1 = m.ReadU32((c.SP + 20));
c.S0 = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 32);
return;
}
/// <summary>
/// Second-family counterpart of func_80057450: passes the +8 word plus 16, together with P + 10876,
/// to 2147837968.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800575F8(CpuContext c, IMemory m)
{
c.V0 = 2149384192;
c.V0 = m.ReadU32((c.V0 - 28432));
c.SP = (c.SP - 24);
m.WriteU32((c.SP + 16), c.RA);
c.A1 = m.ReadU32((c.A0 + 8));
c.A0 = (c.V0 + 10876);
c.A1 = (c.A1 + 16);
c.RA = 2147841560;
Dispatcher.Call(c, m, 2147837968);
c.RA = m.ReadU32((c.SP + 16));
c.SP = (c.SP + 24);
return;
}
/// <summary>
/// Resets the header at A0. It zeroes bytes +8 and +9, stores A1 as the base word at +4, and clears
/// the ten bytes +10..+19. The loop starts at +19 and counts V1 down from 9, writing once for each
/// value 9..0 before V1 goes negative.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057628(CpuContext c, IMemory m)
{
c.V1 = 9;
c.V0 = (c.A0 + c.V1);
m.WriteU8((c.A0 + 8), (byte)0);
m.WriteU8((c.A0 + 9), (byte)0);
m.WriteU32((c.A0 + 4), c.A1);
    while (true)
    {
    m.WriteU8((c.V0 + 10), (byte)0);
    c.V1 = (c.V1 - 1);
    if ((int)c.V1 < 0) break;
    c.V0 = (c.V0 - 1);
    Irq.Poll(c, m);
    }
c.V0 = (c.V0 - 1);
return;
}
/// <summary>
/// Fills the header at A0: byte +9 = A1 + 1 (truncated to a byte), word +0 = A2, byte +10 = 0. For
/// each i below A1, it copies the word at A3 + 4i to base + 1076*(i+1), using split left/right
/// accesses so neither side needs alignment, and zeroes byte +11+i. With A1 = 3, +9 becomes 4,
/// words go to base+1076, +2152 and +3228, and +10..+13 are cleared. An A1 of 0 or below returns
/// after the header writes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057654(CpuContext c, IMemory m)
{
c.T1 = c.A0;
c.T0 = 0;
c.V0 = (c.A1 + 1);
m.WriteU8((c.T1 + 8), (byte)0);
m.WriteU8((c.T1 + 9), (byte)c.V0);
m.WriteU32((c.T1 + 0), c.A2);
m.WriteU8((c.T1 + 10), (byte)0);
if (((int)c.A1 <= 0)) return;
c.V0 = (c.T0 << 4);
    while (true)
    {
    // The shifts and adds build 1076*i through 17i, 68i, 67i, 268i and 269i, with the final shift
    // giving 1076i. The base is reloaded from +4 on each pass, and the +1076 displacement on the
    // write gives 1076*(i+1).
    c.V0 = (c.V0 + c.T0);
    c.V0 = (c.V0 << 2);
    c.V0 = (c.V0 - c.T0);
    c.V0 = (c.V0 << 2);
    c.V0 = (c.V0 + c.T0);
    c.A0 = (c.T0 << 2);
    c.V1 = (c.T0 + 1);
    c.T0 = c.V1;
    c.V0 = (c.V0 << 2);
    c.V1 = m.ReadU32((c.T1 + 4));
    c.A0 = (c.A0 + c.A3);
    c.V0 = (c.V0 + c.V1);
    c.T2 = m.ReadWordLeft(c.T2, (c.A0 + 3));
    c.T2 = m.ReadWordRight(c.T2, (c.A0 + 0));
    m.WriteWordLeft((c.V0 + 1079), c.T2);
    m.WriteWordRight((c.V0 + 1076), c.T2);
    c.V0 = (c.T1 + c.T0);
    m.WriteU8((c.V0 + 10), (byte)0);
    c.V0 = ((int)c.T0 < (int)c.A1 ? 1u : 0u);
    if ((c.V0 == 0)) break;
    c.V0 = (c.T0 << 4);
    Irq.Poll(c, m);
    }
c.V0 = (c.T0 << 4);
return;
}
/// <summary>
/// Clears byte +9 and bytes +10..+19 in the same way as func_80057628, but leaves byte +8 and the
/// base word at +4 untouched.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800576D8(CpuContext c, IMemory m)
{
m.WriteU8((c.A0 + 9), (byte)0);
c.V0 = 9;
c.A0 = (c.A0 + c.V0);
    while (true)
    {
    m.WriteU8((c.A0 + 10), (byte)0);
    c.V0 = (c.V0 - 1);
    if ((int)c.V0 < 0) break;
    c.A0 = (c.A0 - 1);
    Irq.Poll(c, m);
    }
c.A0 = (c.A0 - 1);
return;
}
}
