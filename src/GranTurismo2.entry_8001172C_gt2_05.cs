/*
 * Copies fixed-size records into a large table area addressed from S4. Each record is read from
 * the address that the routine at 0x80076F2C returns in V0, given a kind number in A0 and a 16-bit
 * value in A1. On entry the method first finishes one pass of a seven-pass loop whose body is at
 * 0x8001164C and 0x800116EC; while passes remain it hands control back through Dispatcher.Call and
 * returns at once. After the last pass it works through a fixed series of kinds, filling each
 * kind's record table and a parallel word array that keeps, per slot, the value the record was
 * fetched with. All state travels in the CpuContext registers and memory m, and the method ends by
 * reloading the saved registers and releasing its 200-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts.Irq;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// NoInlining keeps this body as its own call target instead of letting the JIT fold it into a
    /// caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001172C_gt2_05(CpuContext c, IMemory m)
    {
// A0 steps by 16 toward the end address held in V0; while the two differ, control goes back to
// 0x800116EC for the next 16-byte step.
c.A0 = c.A0 + 16u;
if (c.A0 != c.V0)
{
// V1 advances by 16 on both paths, so it stays in step with A0 whichever way the test goes.
c.V1 = c.V1 + 16u;
// Irq.Poll runs before every jump back to a looping target. The return right after the call means
// nothing below runs on this path.
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x800116ECu);
return;
}
c.V1 = c.V1 + 16u;
// Once A0 reaches V0, the halfword at S3+14 becomes the value for kind 26, and 8 bytes of the
// returned record are copied.
c.A1 = (uint)(ushort)m.ReadU16(c.S3 + 14u);
c.A0 = 26u;
// RA is loaded with the resume address the callee sees; every call below sets it the same way just
// before Dispatcher.Call.
c.RA = 0x80011778u;

Dispatcher.Call(c, m, 0x80076F2Cu);
// The destination is S4+FP+3712, and FP grows by 8 per pass, so pass n writes bytes 3712+8n to
// 3719+8n; for example, pass 2 writes 3728 to 3735.
c.V1 = c.S4 + c.FP;
// Each left/right pair, at offsets +3 and +0, moves one four-byte word whose address need not be a
// multiple of four; two pairs move the 8 bytes.
c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V0);
c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7u);
c.T0 = m.ReadWordRight(c.T0, c.V0 + 4u);
m.WriteWordLeft(c.V1 + 3715u, c.A3);
m.WriteWordRight(c.V1 + 3712u, c.A3);
m.WriteWordLeft(c.V1 + 3719u, c.T0);
m.WriteWordRight(c.V1 + 3716u, c.T0);
// Per-pass cursors: FP advances by 8, S7 by 64, S6 by 4 and S5 by 16, while S2 counts passes.
c.FP = c.FP + 8u;
c.S7 = c.S7 + 64u;
c.S6 = c.S6 + 4u;
c.S2 = c.S2 + 1u;
// The compare is signed. Passes 0 to 6 jump back to 0x8001164C; when S2 becomes 7, execution falls
// through to the table fills below.
c.V0 = (uint)((int)c.S2 < 7 ? 1 : 0);
if (c.V0 != 0) //BNE
{
c.S5 = c.S5 + 16u;
Irq.Poll(c, m);
Dispatcher.Call(c, m, 0x8001164Cu);
return;
}
c.S5 = c.S5 + 16u;
// From here on, S4 is the base of every table written. The halfword at SP+40 is the first kind-23
// value, and it is also stored in the value words at 3912, 3944 and 3948.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 40u);
c.A0 = 23u;
c.A1 = c.S1;
c.RA = 0x800117C8u;

Dispatcher.Call(c, m, 0x80076F2Cu);
// S3 keeps the kind-23 record address, because the keys for kinds 24 and 25 are read from it
// later.
c.S3 = c.V0;
// The same 12-byte record goes to three slots of the 12-byte table at S4+3792: slot 0 at 3792,
// slot 8 at 3888 and slot 9 at 3900. The rereads fetch from the unchanged S3.
c.A3 = m.ReadU32(c.S3);
c.T0 = m.ReadU32(c.S3 + 4u);
c.T1 = m.ReadU32(c.S3 + 8u);
m.WriteU32(c.S4 + 3792u, c.A3);
m.WriteU32(c.S4 + 3796u, c.T0);
m.WriteU32(c.S4 + 3800u, c.T1);
// The value words sit 4 bytes apart from 3912, so 3944 and 3948 are slots 8 and 9, matching the
// record slots.
m.WriteU32(c.S4 + 3912u, c.S1);
c.A3 = m.ReadU32(c.S3);
c.T0 = m.ReadU32(c.S3 + 4u);
c.T1 = m.ReadU32(c.S3 + 8u);
m.WriteU32(c.S4 + 3888u, c.A3);
m.WriteU32(c.S4 + 3892u, c.T0);
m.WriteU32(c.S4 + 3896u, c.T1);
m.WriteU32(c.S4 + 3944u, c.S1);
c.A3 = m.ReadU32(c.S3);
c.T0 = m.ReadU32(c.S3 + 4u);
c.T1 = m.ReadU32(c.S3 + 8u);
m.WriteU32(c.S4 + 3900u, c.A3);
m.WriteU32(c.S4 + 3904u, c.T0);
m.WriteU32(c.S4 + 3908u, c.T1);
m.WriteU32(c.S4 + 3948u, c.S1);
// Kind 24 is keyed by the halfword at offset 6 of the kind-23 record.
c.A1 = (uint)(ushort)m.ReadU16(c.S3 + 6u);
c.A0 = 24u;
c.RA = 0x8001182Cu;

Dispatcher.Call(c, m, 0x80076F2Cu);
// One word of the kind-24 record fills slots 0, 8 and 9 of the word table at S4+3952, that is
// 3952, 3984 and 3988.
c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V0);
m.WriteWordLeft(c.S4 + 3955u, c.A3);
m.WriteWordRight(c.S4 + 3952u, c.A3);
c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V0);
m.WriteWordLeft(c.S4 + 3987u, c.A3);
m.WriteWordRight(c.S4 + 3984u, c.A3);
c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V0);
m.WriteWordLeft(c.S4 + 3991u, c.A3);
m.WriteWordRight(c.S4 + 3988u, c.A3);
// Kind 25 is keyed by the halfword at offset 8 of the same kind-23 record.
c.A1 = (uint)(ushort)m.ReadU16(c.S3 + 8u);
c.A0 = 25u;
c.RA = 0x80011874u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A1 = c.S4 + 3992u;
c.A0 = c.V0;
// OR-ing source and destination and masking with 3 gives zero only when both are multiples of
// four. For example, 0x...04 OR 0x...98 is 0x...9C, which masks to 0 and takes the plain word
// loop, while a source ending in 2 takes the left/right loop.
c.V0 = c.A0 | c.A1;
c.V0 = c.V0 & 3u;
if (c.V0 == 0) //BEQ
{
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
// Copies 64 bytes in four-word steps until V1 reaches A0+64; the poll sits only on the back edge.
while (true)
{
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.A1, c.A3);
m.WriteU32(c.A1 + 4u, c.T0);
m.WriteU32(c.A1 + 8u, c.T1);
m.WriteU32(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
// The step past the last block is overwritten at once: the next destination is slot 8 of the
// 64-byte table, 3992+8*64 = 4504.
c.A1 = c.A1 + 16u;
c.A1 = c.S4 + 4504u;
}
else
{
// This is the same 64-byte copy for a misaligned source or destination, with each word moved
// through a left/right pair.
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V1);
c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
m.WriteWordLeft(c.A1 + 3u, c.A3);
m.WriteWordRight(c.A1, c.A3);
m.WriteWordLeft(c.A1 + 7u, c.T0);
m.WriteWordRight(c.A1 + 4u, c.T0);
m.WriteWordLeft(c.A1 + 11u, c.T1);
m.WriteWordRight(c.A1 + 8u, c.T1);
m.WriteWordLeft(c.A1 + 15u, c.T2);
m.WriteWordRight(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
c.A1 = c.A1 + 16u;
c.A1 = c.S4 + 4504u;
}
// A0 still points at the same kind-25 record, so this copy duplicates it into slot 8. The
// alignment test is repeated because the destination has changed.
c.V0 = c.A0 | c.A1;
c.V0 = c.V0 & 3u;
if (c.V0 == 0) //BEQ
{
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.A1, c.A3);
m.WriteU32(c.A1 + 4u, c.T0);
m.WriteU32(c.A1 + 8u, c.T1);
m.WriteU32(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
c.A1 = c.A1 + 16u;
// Slot 9 of the 64-byte table is at 3992+9*64 = 4568.
c.A1 = c.S4 + 4568u;
}
else
{
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V1);
c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
m.WriteWordLeft(c.A1 + 3u, c.A3);
m.WriteWordRight(c.A1, c.A3);
m.WriteWordLeft(c.A1 + 7u, c.T0);
m.WriteWordRight(c.A1 + 4u, c.T0);
m.WriteWordLeft(c.A1 + 11u, c.T1);
m.WriteWordRight(c.A1 + 8u, c.T1);
m.WriteWordLeft(c.A1 + 15u, c.T2);
m.WriteWordRight(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
c.A1 = c.A1 + 16u;
c.A1 = c.S4 + 4568u;
}
// This third copy of the same record goes into slot 9 at 4568.
c.V0 = c.A0 | c.A1;
c.V0 = c.V0 & 3u;
if (c.V0 == 0) //BEQ
{
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.A1, c.A3);
m.WriteU32(c.A1 + 4u, c.T0);
m.WriteU32(c.A1 + 8u, c.T1);
m.WriteU32(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
c.A1 = c.A1 + 16u;
// S2 restarts at 0 as the index for the seven-entry loop below.
c.S2 = 0u;
}
else
{
c.V1 = c.A0;
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V1);
c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
m.WriteWordLeft(c.A1 + 3u, c.A3);
m.WriteWordRight(c.A1, c.A3);
m.WriteWordLeft(c.A1 + 7u, c.T0);
m.WriteWordRight(c.A1 + 4u, c.T0);
m.WriteWordLeft(c.A1 + 11u, c.T1);
m.WriteWordRight(c.A1 + 8u, c.T1);
m.WriteWordLeft(c.A1 + 15u, c.T2);
m.WriteWordRight(c.A1 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.V0) //BEQ
{
break;
}
c.A1 = c.A1 + 16u;
Irq.Poll(c, m);
}
c.A1 = c.A1 + 16u;
c.S2 = 0u;
}
// Cursors for slots 1 to 7: S7 steps by 64 through the 64-byte table, S6 by 4 through both word
// tables, and S5 by 12 through the 12-byte table. Slot 0 was filled above.
c.S7 = 64u;
c.S6 = 4u;
c.S5 = 12u;
while (true)
{
// A0 = 39 plus the index, A1 = the word at SP+204 and A2 = 0 form the request to 0x80076570. Its
// V0 result becomes the kind-23 value for this slot.
c.A0 = c.S2 + 39u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011A6Cu;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
// A negative result skips every write for this slot. The cursors still advance, so later indices
// keep their own slots.
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 23u;
}
else
{
c.A0 = 23u;
c.A1 = c.S1;
c.RA = 0x80011A80u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.S3 = c.V0;
// For index 0, V0 = S4+12 puts the record at 3804 to 3815, and S0 = S4+4 puts the value at 3916
// and the kind-24 word at 3956. The 64 bytes go to S4+64+3992 = S4+4056. Index 6 uses offsets 84,
// 28 and 448.
c.V0 = c.S4 + c.S5;
c.S0 = c.S4 + c.S6;
c.A3 = m.ReadU32(c.S3);
c.T0 = m.ReadU32(c.S3 + 4u);
c.T1 = m.ReadU32(c.S3 + 8u);
m.WriteU32(c.V0 + 3792u, c.A3);
m.WriteU32(c.V0 + 3796u, c.T0);
m.WriteU32(c.V0 + 3800u, c.T1);
m.WriteU32(c.S0 + 3912u, c.S1);
c.A1 = (uint)(ushort)m.ReadU16(c.S3 + 6u);
c.A0 = 24u;
c.RA = 0x80011AB4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
// The kind-24 word goes to S0+3952, the same slot as the value word at S0+3912.
c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.V0);
m.WriteWordLeft(c.S0 + 3955u, c.A3);
m.WriteWordRight(c.S0 + 3952u, c.A3);
c.A1 = (uint)(ushort)m.ReadU16(c.S3 + 8u);
c.A0 = 25u;
c.RA = 0x80011AD4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S7;
c.V1 = c.V1 + 3992u;
c.A0 = c.V0;
c.V0 = c.A0 | c.V1;
c.V0 = c.V0 & 3u;
// Here the source cursor A0 itself advances, since each record in this loop is copied only once.
if (c.V0 == 0) //BEQ
{
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadU32(c.A0);
c.T0 = m.ReadU32(c.A0 + 4u);
c.T1 = m.ReadU32(c.A0 + 8u);
c.T2 = m.ReadU32(c.A0 + 12u);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4u, c.T0);
m.WriteU32(c.V1 + 8u, c.T1);
m.WriteU32(c.V1 + 12u, c.T2);
c.A0 = c.A0 + 16u;
if (c.A0 == c.V0) //BEQ
{
break;
}
c.V1 = c.V1 + 16u;
Irq.Poll(c, m);
}
c.V1 = c.V1 + 16u;
}
else
{
c.V0 = c.A0 + 64u;
while (true)
{
c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
c.A3 = m.ReadWordRight(c.A3, c.A0);
c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7u);
c.T0 = m.ReadWordRight(c.T0, c.A0 + 4u);
c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11u);
c.T1 = m.ReadWordRight(c.T1, c.A0 + 8u);
c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15u);
c.T2 = m.ReadWordRight(c.T2, c.A0 + 12u);
m.WriteWordLeft(c.V1 + 3u, c.A3);
m.WriteWordRight(c.V1, c.A3);
m.WriteWordLeft(c.V1 + 7u, c.T0);
m.WriteWordRight(c.V1 + 4u, c.T0);
m.WriteWordLeft(c.V1 + 11u, c.T1);
m.WriteWordRight(c.V1 + 8u, c.T1);
m.WriteWordLeft(c.V1 + 15u, c.T2);
m.WriteWordRight(c.V1 + 12u, c.T2);
c.A0 = c.A0 + 16u;
if (c.A0 == c.V0) //BEQ
{
break;
}
c.V1 = c.V1 + 16u;
Irq.Poll(c, m);
}
c.V1 = c.V1 + 16u;
}
}
c.S7 = c.S7 + 64u;
c.S6 = c.S6 + 4u;
c.S2 = c.S2 + 1u;
// The signed test gives seven passes, for indices 0 to 6.
c.V0 = (uint)((int)c.S2 < 7 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S5 = c.S5 + 12u;
Irq.Poll(c, m);
}
c.S5 = c.S5 + 12u;
// Kind 17 uses a different layout: the record's own byte at offset 8 picks its first slot instead
// of a cursor.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 32u);
c.A0 = 17u;
c.A1 = c.S1;
c.RA = 0x80011B98u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.A1 = c.V1 + 32u;
// (A0<<3)+A0, then <<2, is A0*36, the stride of the 36-byte table at S4+4632; a slot byte of 2
// gives S4+4704.
c.V0 = c.A0 << 3;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.V0 = c.V0 + 4632u;
// This loop moves 32 bytes, and one more word after it completes the 36.
while (true)
{
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0, c.A3);
m.WriteU32(c.V0 + 4u, c.T0);
m.WriteU32(c.V0 + 8u, c.T1);
m.WriteU32(c.V0 + 12u, c.T2);
c.V1 = c.V1 + 16u;
if (c.V1 == c.A1) //BEQ
{
break;
}
c.V0 = c.V0 + 16u;
Irq.Poll(c, m);
}
c.V0 = c.V0 + 16u;
c.S2 = 0u;
c.S3 = 4u;
c.S0 = 36u;
c.A3 = m.ReadU32(c.V1);
m.WriteU32(c.V0, c.A3);
// The value word for that slot is at S4+4776+4*slot, for example 4784 for slot 2.
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 4776u, c.S1);
// Three more kind-17 values are requested with A0 = 13, 14 and 15. They are written to slots 1 to
// 3 through S0 (36, 72, 108) and S3 (4, 8, 12).
while (true)
{
c.A0 = c.S2 + 13u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011C18u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
// As in every loop below, a negative result skips only this slot's record and value word, and the
// counters still advance.
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 17u;
}
else
{
c.A0 = 17u;
c.A1 = c.S1;
c.RA = 0x80011C2Cu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.V1 = c.V1 + 4632u;
c.A0 = c.V0 + 32u;
while (true)
{
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4u, c.T0);
m.WriteU32(c.V1 + 8u, c.T1);
m.WriteU32(c.V1 + 12u, c.T2);
c.V0 = c.V0 + 16u;
if (c.V0 == c.A0) //BEQ
{
break;
}
c.V1 = c.V1 + 16u;
Irq.Poll(c, m);
}
c.V1 = c.V1 + 16u;
c.A3 = m.ReadU32(c.V0);
m.WriteU32(c.V1, c.A3);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 4776u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 36u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 36u;
c.A0 = 15u;
c.S2 = 0u;
// Kind 15 uses 16-byte records in a table at S4+4792, with values at S4+4856. S3 = 4 doubles as
// the shift count, so A0<<4 is slot*16.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 60u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80011CA4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 16u;
c.V0 = c.A0 << (int)(c.S3 & 31);
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0 + 4792u, c.A3);
m.WriteU32(c.V0 + 4796u, c.T0);
m.WriteU32(c.V0 + 4800u, c.T1);
m.WriteU32(c.V0 + 4804u, c.T2);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 4856u, c.S1);
while (true)
{
// Indices 0 to 2 send A0 = 3, 4 and 5 and fill slots 1 to 3, with S0 = 16, 32 and 48.
c.A0 = c.S2 + 3u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011CF4u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 15u;
}
else
{
c.A0 = 15u;
c.A1 = c.S1;
c.RA = 0x80011D08u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1 + 4792u, c.A3);
m.WriteU32(c.V1 + 4796u, c.T0);
m.WriteU32(c.V1 + 4800u, c.T1);
m.WriteU32(c.V1 + 4804u, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 4856u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 16u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 16u;
// Kind 14 uses 12-byte records at S4+4872, with values at S4+4920, and makes three requests with
// A0 = 10, 11 and 12.
c.A0 = 14u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 58u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80011D60u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
// (A0<<1)+A0, then <<2, is slot*12, so slot 3 lands at S4+4908.
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 4872u, c.A3);
m.WriteU32(c.V0 + 4876u, c.T0);
m.WriteU32(c.V0 + 4880u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 4920u, c.S1);
while (true)
{
c.A0 = c.S2 + 10u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011DB0u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 14u;
}
else
{
c.A0 = 14u;
c.A1 = c.S1;
c.RA = 0x80011DC4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 4872u, c.A3);
m.WriteU32(c.V1 + 4876u, c.T0);
m.WriteU32(c.V1 + 4880u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 4920u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 16 uses a 12-byte table at S4+4936, with values at S4+4960, and makes one follow-up request
// with A0 = 33.
c.A0 = 16u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 62u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80011E14u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 4936u, c.A3);
m.WriteU32(c.V0 + 4940u, c.T0);
m.WriteU32(c.V0 + 4944u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 4960u, c.S1);
while (true)
{
c.A0 = c.S2 + 33u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011E64u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 16u;
}
else
{
c.A0 = 16u;
c.A1 = c.S1;
c.RA = 0x80011E78u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 4936u, c.A3);
m.WriteU32(c.V1 + 4940u, c.T0);
m.WriteU32(c.V1 + 4944u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 4960u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
// S2 goes from 0 to 1 on the first pass, so this signed test ends the loop after exactly one
// request.
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 10 uses a 12-byte table at S4+4968, with values at S4+4992, and makes one request with A0 =
// 6.
c.A0 = 10u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 52u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80011EC4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 4968u, c.A3);
m.WriteU32(c.V0 + 4972u, c.T0);
m.WriteU32(c.V0 + 4976u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 4992u, c.S1);
while (true)
{
c.A0 = c.S2 + 6u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011F14u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 10u;
}
else
{
c.A0 = 10u;
c.A1 = c.S1;
c.RA = 0x80011F28u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 4968u, c.A3);
m.WriteU32(c.V1 + 4972u, c.T0);
m.WriteU32(c.V1 + 4976u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 4992u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 7 uses a 12-byte table at S4+5000, with values at S4+5024, and makes one request with A0 =
// 32.
c.A0 = 7u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 46u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80011F74u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5000u, c.A3);
m.WriteU32(c.V0 + 5004u, c.T0);
m.WriteU32(c.V0 + 5008u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5024u, c.S1);
while (true)
{
c.A0 = c.S2 + 32u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80011FC4u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 7u;
}
else
{
c.A0 = 7u;
c.A1 = c.S1;
c.RA = 0x80011FD8u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5000u, c.A3);
m.WriteU32(c.V1 + 5004u, c.T0);
m.WriteU32(c.V1 + 5008u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5024u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 8 uses a 12-byte table at S4+5032, with values at S4+5056, and makes one request with A0 =
// 9.
c.A0 = 8u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 48u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80012024u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5032u, c.A3);
m.WriteU32(c.V0 + 5036u, c.T0);
m.WriteU32(c.V0 + 5040u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5056u, c.S1);
while (true)
{
c.A0 = c.S2 + 9u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012074u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 8u;
}
else
{
c.A0 = 8u;
c.A1 = c.S1;
c.RA = 0x80012088u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5032u, c.A3);
m.WriteU32(c.V1 + 5036u, c.T0);
m.WriteU32(c.V1 + 5040u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5056u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 11 uses a 12-byte table at S4+5064, with values at S4+5112, and makes three requests with
// A0 = 29, 30 and 31.
c.A0 = 11u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 54u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x800120D4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5064u, c.A3);
m.WriteU32(c.V0 + 5068u, c.T0);
m.WriteU32(c.V0 + 5072u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5112u, c.S1);
while (true)
{
c.A0 = c.S2 + 29u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012124u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 11u;
}
else
{
c.A0 = 11u;
c.A1 = c.S1;
c.RA = 0x80012138u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5064u, c.A3);
m.WriteU32(c.V1 + 5068u, c.T0);
m.WriteU32(c.V1 + 5072u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5112u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 9 uses a 12-byte table at S4+5128, with values at S4+5152, and makes one request with A0 =
// 7.
c.A0 = 9u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 50u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80012188u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5128u, c.A3);
m.WriteU32(c.V0 + 5132u, c.T0);
m.WriteU32(c.V0 + 5136u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5152u, c.S1);
while (true)
{
c.A0 = c.S2 + 7u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x800121D8u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 9u;
}
else
{
c.A0 = 9u;
c.A1 = c.S1;
c.RA = 0x800121ECu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5128u, c.A3);
m.WriteU32(c.V1 + 5132u, c.T0);
m.WriteU32(c.V1 + 5136u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5152u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 12 uses 20-byte records at S4+5160, with values at S4+5260. Here S3 steps the record table
// by 20 and S0 steps the value words by 4, the reverse of the roles in the loops before.
c.A0 = 12u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 56u);
c.S3 = 20u;
c.A1 = c.S1;
c.RA = 0x80012238u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.A1 + 8u);
c.S0 = 4u;
// V1 = slot*4 addresses the value word, and (slot*4+slot)*4 = slot*20 addresses the record; slot 2
// gives 5200 for the record and 5268 for the value.
c.V1 = c.A0 << 2;
c.V0 = c.V1 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.V1 = c.S4 + c.V1;
c.A3 = m.ReadU32(c.A1);
c.T0 = m.ReadU32(c.A1 + 4u);
c.T1 = m.ReadU32(c.A1 + 8u);
c.T2 = m.ReadU32(c.A1 + 12u);
m.WriteU32(c.V0 + 5160u, c.A3);
m.WriteU32(c.V0 + 5164u, c.T0);
m.WriteU32(c.V0 + 5168u, c.T1);
m.WriteU32(c.V0 + 5172u, c.T2);
c.A3 = m.ReadU32(c.A1 + 16u);
m.WriteU32(c.V0 + 5176u, c.A3);
m.WriteU32(c.V1 + 5260u, c.S1);
// Four requests, with A0 = 46 to 49, fill slots 1 to 4.
while (true)
{
c.A0 = c.S2 + 46u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012298u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 12u;
}
else
{
c.A0 = 12u;
c.A1 = c.S1;
c.RA = 0x800122ACu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S3;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1 + 5160u, c.A3);
m.WriteU32(c.V1 + 5164u, c.T0);
m.WriteU32(c.V1 + 5168u, c.T1);
m.WriteU32(c.V1 + 5172u, c.T2);
c.A3 = m.ReadU32(c.V0 + 16u);
m.WriteU32(c.V1 + 5176u, c.A3);
c.V0 = c.S4 + c.S0;
m.WriteU32(c.V0 + 5260u, c.S1);
}
c.S3 = c.S3 + 20u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 4u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 4u;
// Kind 19 uses a 12-byte table at S4+5280, with values at S4+5316, and makes two requests with A0
// = 16 and 17.
c.A0 = 19u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 66u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x80012310u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5280u, c.A3);
m.WriteU32(c.V0 + 5284u, c.T0);
m.WriteU32(c.V0 + 5288u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5316u, c.S1);
while (true)
{
c.A0 = c.S2 + 16u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012360u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 19u;
}
else
{
c.A0 = 19u;
c.A1 = c.S1;
c.RA = 0x80012374u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5280u, c.A3);
m.WriteU32(c.V1 + 5284u, c.T0);
m.WriteU32(c.V1 + 5288u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5316u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 20 uses a 12-byte table at S4+5328, with values at S4+5376, and makes three requests with
// A0 = 26, 27 and 28.
c.A0 = 20u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 64u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x800123C4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5328u, c.A3);
m.WriteU32(c.V0 + 5332u, c.T0);
m.WriteU32(c.V0 + 5336u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5376u, c.S1);
while (true)
{
c.A0 = c.S2 + 26u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012414u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 20u;
}
else
{
c.A0 = 20u;
c.A1 = c.S1;
c.RA = 0x80012428u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5328u, c.A3);
m.WriteU32(c.V1 + 5332u, c.T0);
m.WriteU32(c.V1 + 5336u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5376u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 4 uses a 12-byte table at S4+5392, with values at S4+5440, and makes three requests with A0
// = 18, 19 and 20. S3 takes its starting value of 4 from A0.
c.A0 = 4u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 42u);
c.S3 = c.A0;
c.A1 = c.S1;
c.RA = 0x80012478u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
// For this kind, the slot byte is read at offset 11 instead of offset 8.
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 11u);
c.S0 = 12u;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
m.WriteU32(c.V0 + 5392u, c.A3);
m.WriteU32(c.V0 + 5396u, c.T0);
m.WriteU32(c.V0 + 5400u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5440u, c.S1);
while (true)
{
c.A0 = c.S2 + 18u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x800124C8u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 4u;
}
else
{
c.A0 = 4u;
c.A1 = c.S1;
c.RA = 0x800124DCu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1 + 5392u, c.A3);
m.WriteU32(c.V1 + 5396u, c.T0);
m.WriteU32(c.V1 + 5400u, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5440u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 12u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 12u;
// Kind 5 uses 28-byte records at S4+5456, with values at S4+5596. Unlike the loops before, S0 and
// S3 hold full addresses (S4+28 and S4+4) for slot 1, and S2 starts at 1.
c.A0 = 5u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 44u);
c.S2 = 1u;
c.A1 = c.S1;
c.RA = 0x80012528u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.S3 = c.S4 + 4u;
c.V1 = c.V0;
// The slot byte for this kind sits at offset 14.
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 14u);
c.S0 = c.S4 + 28u;
// (A0<<3)-A0, then <<2, is slot*28, so slot 3 lands at S4+5540.
c.V0 = c.A0 << 3;
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0 + 5456u, c.A3);
m.WriteU32(c.V0 + 5460u, c.T0);
m.WriteU32(c.V0 + 5464u, c.T1);
m.WriteU32(c.V0 + 5468u, c.T2);
c.A3 = m.ReadU32(c.V1 + 16u);
c.T0 = m.ReadU32(c.V1 + 20u);
c.T1 = m.ReadU32(c.V1 + 24u);
m.WriteU32(c.V0 + 5472u, c.A3);
m.WriteU32(c.V0 + 5476u, c.T0);
m.WriteU32(c.V0 + 5480u, c.T1);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5596u, c.S1);
while (true)
{
// The bound is tested before each request, so S2 = 1 to 4 are handled and the loop ends when S2
// reaches 5.
c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
c.A1 = c.S2 & 255u;
break;
}
// This loop calls 0x80076500 instead, with A0 = the word at SP+204, A1 = the low byte of the index
// and A2 = SP+152.
c.A1 = c.S2 & 255u;
c.A0 = m.ReadU32(c.SP + 204u);
c.A2 = c.SP + 152u;
c.RA = 0x800125A4u;

Dispatcher.Call(c, m, 0x80076500u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 5u;
}
else
{
c.A0 = 5u;
c.A1 = c.S1;
c.RA = 0x800125B8u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.S0 + 5456u, c.A3);
m.WriteU32(c.S0 + 5460u, c.T0);
m.WriteU32(c.S0 + 5464u, c.T1);
m.WriteU32(c.S0 + 5468u, c.T2);
c.A3 = m.ReadU32(c.V0 + 16u);
c.T0 = m.ReadU32(c.V0 + 20u);
c.T1 = m.ReadU32(c.V0 + 24u);
m.WriteU32(c.S0 + 5472u, c.A3);
m.WriteU32(c.S0 + 5476u, c.T0);
m.WriteU32(c.S0 + 5480u, c.T1);
m.WriteU32(c.S3 + 5596u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S0 = c.S0 + 28u;
c.S2 = c.S2 + 1u;
Irq.Poll(c, m);
}
// Kind 27 uses 16-byte records at S4+5616, placed at slot*16, with values at S4+5648. It makes one
// request with A0 = 0, the index itself.
c.A0 = 27u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 68u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x8001261Cu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 16u;
// S3 = 4 serves again as the shift count, making the offset slot*16.
c.V0 = c.A0 << (int)(c.S3 & 31);
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0 + 5616u, c.A3);
m.WriteU32(c.V0 + 5620u, c.T0);
m.WriteU32(c.V0 + 5624u, c.T1);
m.WriteU32(c.V0 + 5628u, c.T2);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5648u, c.S1);
while (true)
{
c.A0 = c.S2;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x8001266Cu;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 27u;
}
else
{
c.A0 = 27u;
c.A1 = c.S1;
c.RA = 0x80012680u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1 + 5616u, c.A3);
m.WriteU32(c.V1 + 5620u, c.T0);
m.WriteU32(c.V1 + 5624u, c.T1);
m.WriteU32(c.V1 + 5628u, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5648u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 16u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 16u;
// Kind 28 uses a 16-byte table at S4+5656, with values at S4+5688, and makes one request with A0 =
// 38.
c.A0 = 28u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 70u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x800126D4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 16u;
c.V0 = c.A0 << (int)(c.S3 & 31);
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0 + 5656u, c.A3);
m.WriteU32(c.V0 + 5660u, c.T0);
m.WriteU32(c.V0 + 5664u, c.T1);
m.WriteU32(c.V0 + 5668u, c.T2);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5688u, c.S1);
while (true)
{
c.A0 = c.S2 + 38u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x80012724u;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 28u;
}
else
{
c.A0 = 28u;
c.A1 = c.S1;
c.RA = 0x80012738u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1 + 5656u, c.A3);
m.WriteU32(c.V1 + 5660u, c.T0);
m.WriteU32(c.V1 + 5664u, c.T1);
m.WriteU32(c.V1 + 5668u, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5688u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
if ((int)c.S2 > 0) //BGTZ
{
break;
}
c.S0 = c.S0 + 16u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 16u;
// Kind 21 uses 32-byte records at S4+5696, with values at S4+5888. Five requests, with A0 = 21 to
// 25, fill slots 1 to 5.
c.A0 = 21u;
c.S2 = 0u;
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 36u);
c.S3 = 4u;
c.A1 = c.S1;
c.RA = 0x8001278Cu;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.V0;
c.A0 = (uint)(byte)m.ReadU8(c.V1 + 8u);
c.S0 = 32u;
// The shift by 5 gives slot*32, so slot 1 starts at 5728, and the 32 bytes are moved as two groups
// of four words.
c.V0 = c.A0 << 5;
c.V0 = c.S4 + c.V0;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4u);
c.T1 = m.ReadU32(c.V1 + 8u);
c.T2 = m.ReadU32(c.V1 + 12u);
m.WriteU32(c.V0 + 5696u, c.A3);
m.WriteU32(c.V0 + 5700u, c.T0);
m.WriteU32(c.V0 + 5704u, c.T1);
m.WriteU32(c.V0 + 5708u, c.T2);
c.A3 = m.ReadU32(c.V1 + 16u);
c.T0 = m.ReadU32(c.V1 + 20u);
c.T1 = m.ReadU32(c.V1 + 24u);
c.T2 = m.ReadU32(c.V1 + 28u);
m.WriteU32(c.V0 + 5712u, c.A3);
m.WriteU32(c.V0 + 5716u, c.T0);
m.WriteU32(c.V0 + 5720u, c.T1);
m.WriteU32(c.V0 + 5724u, c.T2);
c.V0 = c.A0 << 2;
c.V0 = c.S4 + c.V0;
m.WriteU32(c.V0 + 5888u, c.S1);
while (true)
{
c.A0 = c.S2 + 21u;
c.A1 = m.ReadU32(c.SP + 204u);
c.A2 = 0u;
c.RA = 0x800127FCu;

Dispatcher.Call(c, m, 0x80076570u);
c.S1 = c.V0;
if ((int)c.S1 < 0) //BLTZ
{
c.A0 = 21u;
}
else
{
c.A0 = 21u;
c.A1 = c.S1;
c.RA = 0x80012810u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1 + 5696u, c.A3);
m.WriteU32(c.V1 + 5700u, c.T0);
m.WriteU32(c.V1 + 5704u, c.T1);
m.WriteU32(c.V1 + 5708u, c.T2);
c.A3 = m.ReadU32(c.V0 + 16u);
c.T0 = m.ReadU32(c.V0 + 20u);
c.T1 = m.ReadU32(c.V0 + 24u);
c.T2 = m.ReadU32(c.V0 + 28u);
m.WriteU32(c.V1 + 5712u, c.A3);
m.WriteU32(c.V1 + 5716u, c.T0);
m.WriteU32(c.V1 + 5720u, c.T1);
m.WriteU32(c.V1 + 5724u, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5888u, c.S1);
}
c.S3 = c.S3 + 4u;
c.S2 = c.S2 + 1u;
c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
if (c.V0 == 0) //BEQ
{
break;
}
c.S0 = c.S0 + 32u;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 32u;
// The last four kinds each fill one fixed spot, with the value word right after the record. Kind 2
// copies 24 bytes to 5912 to 5935 and its value to 5936.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 24u);
c.A0 = 2u;
c.A1 = c.S1;
c.RA = 0x80012880u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.S4 + 5912u, c.A3);
m.WriteU32(c.S4 + 5916u, c.T0);
m.WriteU32(c.S4 + 5920u, c.T1);
m.WriteU32(c.S4 + 5924u, c.T2);
c.A3 = m.ReadU32(c.V0 + 16u);
c.T0 = m.ReadU32(c.V0 + 20u);
m.WriteU32(c.S4 + 5928u, c.A3);
m.WriteU32(c.S4 + 5932u, c.T0);
m.WriteU32(c.S4 + 5936u, c.S1);
// Kind 3 copies 20 bytes to 5940 to 5959, with its value at 5960.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 26u);
c.A0 = 3u;
c.A1 = c.S1;
c.RA = 0x800128C4u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.S4 + 5940u, c.A3);
m.WriteU32(c.S4 + 5944u, c.T0);
m.WriteU32(c.S4 + 5948u, c.T1);
m.WriteU32(c.S4 + 5952u, c.T2);
c.A3 = m.ReadU32(c.V0 + 16u);
m.WriteU32(c.S4 + 5956u, c.A3);
m.WriteU32(c.S4 + 5960u, c.S1);
// Kind 6 copies 64 bytes in the loop and 12 after it, 76 bytes in all, to 5964 to 6039, with its
// value at 6040.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 28u);
c.A0 = 6u;
c.A1 = c.S1;
c.RA = 0x80012904u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.V1 = c.S4 + 5964u;
c.A0 = c.V0 + 64u;
while (true)
{
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4u, c.T0);
m.WriteU32(c.V1 + 8u, c.T1);
m.WriteU32(c.V1 + 12u, c.T2);
c.V0 = c.V0 + 16u;
if (c.V0 == c.A0) //BEQ
{
break;
}
c.V1 = c.V1 + 16u;
Irq.Poll(c, m);
}
c.V1 = c.V1 + 16u;
// The 12 bytes after the loop are read from the advanced V0, so they continue the record where the
// loop stopped.
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4u, c.T0);
m.WriteU32(c.V1 + 8u, c.T1);
m.WriteU32(c.S4 + 6040u, c.S1);
// Kind 13 copies 16 bytes to 6044 to 6059, with its value at 6060.
c.S1 = (uint)(ushort)m.ReadU16(c.SP + 30u);
c.A0 = 13u;
c.A1 = c.S1;
c.RA = 0x80012964u;

Dispatcher.Call(c, m, 0x80076F2Cu);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4u);
c.T1 = m.ReadU32(c.V0 + 8u);
c.T2 = m.ReadU32(c.V0 + 12u);
m.WriteU32(c.S4 + 6044u, c.A3);
m.WriteU32(c.S4 + 6048u, c.T0);
m.WriteU32(c.S4 + 6052u, c.T1);
m.WriteU32(c.S4 + 6056u, c.T2);
m.WriteU32(c.S4 + 6060u, c.S1);
// Reloads RA, FP and S7 to S0 from SP+160 to SP+196, so the caller gets back its own saved
// registers; from here on, S4 is no longer the table base.
c.RA = m.ReadU32(c.SP + 196u);
c.FP = m.ReadU32(c.SP + 192u);
c.S7 = m.ReadU32(c.SP + 188u);
c.S6 = m.ReadU32(c.SP + 184u);
c.S5 = m.ReadU32(c.SP + 180u);
c.S4 = m.ReadU32(c.SP + 176u);
c.S3 = m.ReadU32(c.SP + 172u);
c.S2 = m.ReadU32(c.SP + 168u);
c.S1 = m.ReadU32(c.SP + 164u);
c.S0 = m.ReadU32(c.SP + 160u);
// Dropping SP by 200 releases the frame whose word at SP+204 supplied A1 for the requests above,
// and control then returns to the C# caller.
c.SP = c.SP + 200u;
    }
}
