/*
 * Copies records into a set of tables at fixed offsets from the base held in S4. Each section
 * takes a 16-bit id from this frame's stack and calls the routine at 2147970860 with a category
 * number in A0 and the id in A1. It then copies the record that routine points to, plus the id,
 * into a record array and a parallel id array. Most sections then loop, asking a second routine
 * for more ids derived from the word at SP+204 and filling the following slots, skipping any slot
 * whose id comes back negative. The last four sections copy one record each with no loop, then the
 * saved registers are restored and the 200-byte frame is released.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
/// <summary>
/// Starts partway through a larger routine. S4 must already hold the table base and SP the 200-byte
/// frame with its id slots filled. S2 and, for the first lookup, A0 are used without being set
/// here, so they carry values from the code that runs before.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80011F64(CpuContext c, IMemory m) {
// Each section reads its id from a different 16-bit slot of this frame.
c.S1 = (uint)m.ReadU16(c.SP + 46);
c.S3 = 4;
c.A1 = c.S1;
// RA is loaded with the return address before every dispatched call.
c.RA = 2147557236;
// Looks up category A0 with id A1; V0 comes back pointing at the record that is copied below.
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
// The record's byte at offset 8 picks which slot of the destination array it goes to.
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
// Index times 12: (a<<1)+a is 3a, and shifting left by 2 gives 12a. A slot byte of 1 puts the
// record at S4+5012 to S4+5023.
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5000, c.A3);
m.WriteU32(c.V0 + 5004, c.T0);
m.WriteU32(c.V0 + 5008, c.T1);
// The id goes into a parallel array of 4-byte entries at S4+5024, indexed by the same slot byte.
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5024, c.S1);
// Fills further slots. S0 walks the record array in 12-byte steps starting at slot 1, and S3 walks
// the id array in 4-byte steps; both advance even when a slot is skipped.
while (true) {
c.A0 = c.S2 + 32;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147557316;
// Asks the second routine for an id, passing S2 plus a per-section offset (32 here) in A0, the
// word at SP+204 in A1 and zero in A2; the result comes back in V0.
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
// A negative result leaves this slot's record and id untouched.
if ((int)c.S1 < 0) {
c.A0 = 7;
}
else
{
c.A0 = 7;
c.A1 = c.S1;
c.RA = 2147557336;
Dispatcher.Call(c, m, 2147970860);
// The destination comes from S0, not from the new record's slot byte, so looped entries fill
// consecutive slots.
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5000, c.A3);
m.WriteU32(c.V1 + 5004, c.T0);
m.WriteU32(c.V1 + 5008, c.T1);
// S3 started at 4, so the first looped id lands in the second entry of the id array.
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5024, c.S1);
}
c.S3 += 4;
++c.S2;
// Exits once S2 passes zero, so starting from zero this loop fills a single extra slot.
if ((int)c.S2 > 0) break;
c.S0 += 12;
// Lets pending interrupts run on each pass of the loop.
Irq.Poll(c, m);
}
c.S0 += 12;
// Same pattern for category 8: records at S4+5032, ids at S4+5056, one looped slot with ids from
// S2+9.
c.A0 = 8;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 48);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147557412;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5032, c.A3);
m.WriteU32(c.V0 + 5036, c.T0);
m.WriteU32(c.V0 + 5040, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5056, c.S1);
while (true) {
c.A0 = c.S2 + 9;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147557492;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 8;
}
else
{
c.A0 = 8;
c.A1 = c.S1;
c.RA = 2147557512;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5032, c.A3);
m.WriteU32(c.V1 + 5036, c.T0);
m.WriteU32(c.V1 + 5040, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5056, c.S1);
}
c.S3 += 4;
++c.S2;
if ((int)c.S2 > 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 11 has four 12-byte slots (S4+5064 to S4+5111) ahead of its id array at S4+5112, which
// matches the three looped slots plus the first record.
c.A0 = 11;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 54);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147557588;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5064, c.A3);
m.WriteU32(c.V0 + 5068, c.T0);
m.WriteU32(c.V0 + 5072, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5112, c.S1);
while (true) {
c.A0 = c.S2 + 29;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147557668;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 11;
}
else
{
c.A0 = 11;
c.A1 = c.S1;
c.RA = 2147557688;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5064, c.A3);
m.WriteU32(c.V1 + 5068, c.T0);
m.WriteU32(c.V1 + 5072, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5112, c.S1);
}
c.S3 += 4;
++c.S2;
// Runs for S2 = 0, 1 and 2, filling slots 1 to 3.
c.V0 = (int)c.S2 < 3 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 9: records at S4+5128, ids at S4+5152, one looped slot with ids from S2+7.
c.A0 = 9;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 50);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147557768;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5128, c.A3);
m.WriteU32(c.V0 + 5132, c.T0);
m.WriteU32(c.V0 + 5136, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5152, c.S1);
while (true) {
c.A0 = c.S2 + 7;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147557848;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 9;
}
else
{
c.A0 = 9;
c.A1 = c.S1;
c.RA = 2147557868;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5128, c.A3);
m.WriteU32(c.V1 + 5132, c.T0);
m.WriteU32(c.V1 + 5136, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5152, c.S1);
}
c.S3 += 4;
++c.S2;
if ((int)c.S2 > 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 12 uses 20-byte records, five slots from S4+5160 ahead of ids at S4+5260. Here S3 walks
// the records (from 20) and S0 walks the ids (from 4), the reverse of the other sections.
c.A0 = 12;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 56);
c.S3 = 20;
c.A1 = c.S1;
c.RA = 2147557944;
Dispatcher.Call(c, m, 2147970860);
c.A1 = c.V0;
c.A0 = (uint)m.ReadU8(c.A1 + 8);
c.S0 = 4;
// Both offsets come from the slot byte: V1 = 4a for the id array and V0 = (4a+a)*4 = 20a for the
// record. A byte of 3 gives 12 and 60.
c.V1 = c.A0 << 2;
c.V0 = c.V1 + c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.V1 += c.S4;
c.A3 = m.ReadU32(c.A1);
c.T0 = m.ReadU32(c.A1 + 4);
c.T1 = m.ReadU32(c.A1 + 8);
c.T2 = m.ReadU32(c.A1 + 12);
m.WriteU32(c.V0 + 5160, c.A3);
m.WriteU32(c.V0 + 5164, c.T0);
m.WriteU32(c.V0 + 5168, c.T1);
m.WriteU32(c.V0 + 5172, c.T2);
c.A3 = m.ReadU32(c.A1 + 16);
m.WriteU32(c.V0 + 5176, c.A3);
m.WriteU32(c.V1 + 5260, c.S1);
while (true) {
c.A0 = c.S2 + 46;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147558040;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 12;
}
else
{
c.A0 = 12;
c.A1 = c.S1;
c.RA = 2147558060;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S3;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.V1 + 5160, c.A3);
m.WriteU32(c.V1 + 5164, c.T0);
m.WriteU32(c.V1 + 5168, c.T1);
m.WriteU32(c.V1 + 5172, c.T2);
c.A3 = m.ReadU32(c.V0 + 16);
m.WriteU32(c.V1 + 5176, c.A3);
c.V0 = c.S4 + c.S0;
m.WriteU32(c.V0 + 5260, c.S1);
}
c.S3 += 20;
++c.S2;
// Four passes, filling slots 1 to 4 with ids from S2+46.
c.V0 = (int)c.S2 < 4 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 4;
Irq.Poll(c, m);
}
c.S0 += 4;
// Category 19: three 12-byte slots at S4+5280 and ids at S4+5316; the loop runs twice with ids
// from S2+16.
c.A0 = 19;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 66);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147558160;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5280, c.A3);
m.WriteU32(c.V0 + 5284, c.T0);
m.WriteU32(c.V0 + 5288, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5316, c.S1);
while (true) {
c.A0 = c.S2 + 16;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147558240;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 19;
}
else
{
c.A0 = 19;
c.A1 = c.S1;
c.RA = 2147558260;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5280, c.A3);
m.WriteU32(c.V1 + 5284, c.T0);
m.WriteU32(c.V1 + 5288, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5316, c.S1);
}
c.S3 += 4;
++c.S2;
c.V0 = (int)c.S2 < 2 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 20: four slots at S4+5328 and ids at S4+5376; three looped slots with ids from S2+26.
c.A0 = 20;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 64);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147558340;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5328, c.A3);
m.WriteU32(c.V0 + 5332, c.T0);
m.WriteU32(c.V0 + 5336, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5376, c.S1);
while (true) {
c.A0 = c.S2 + 26;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147558420;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 20;
}
else
{
c.A0 = 20;
c.A1 = c.S1;
c.RA = 2147558440;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5328, c.A3);
m.WriteU32(c.V1 + 5332, c.T0);
m.WriteU32(c.V1 + 5336, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5376, c.S1);
}
c.S3 += 4;
++c.S2;
c.V0 = (int)c.S2 < 3 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 4 takes its slot byte from offset 11 of the record rather than 8; four 12-byte slots at
// S4+5392 and ids at S4+5440.
c.A0 = 4;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 42);
c.S3 = c.A0;
c.A1 = c.S1;
c.RA = 2147558520;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 11);
c.S0 = 12;
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
m.WriteU32(c.V0 + 5392, c.A3);
m.WriteU32(c.V0 + 5396, c.T0);
m.WriteU32(c.V0 + 5400, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5440, c.S1);
while (true) {
c.A0 = c.S2 + 18;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147558600;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 4;
}
else
{
c.A0 = 4;
c.A1 = c.S1;
c.RA = 2147558620;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1 + 5392, c.A3);
m.WriteU32(c.V1 + 5396, c.T0);
m.WriteU32(c.V1 + 5400, c.T1);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5440, c.S1);
}
c.S3 += 4;
++c.S2;
c.V0 = (int)c.S2 < 3 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 12;
Irq.Poll(c, m);
}
c.S0 += 12;
// Category 5 uses 28-byte records with the slot byte at offset 14: five slots from S4+5456 and ids
// at S4+5596. S2 starts at 1, and S0 and S3 hold full addresses (S4+28 and S4+4) rather than
// offsets.
c.A0 = 5;
c.S1 = (uint)m.ReadU16(c.SP + 44);
c.S2 = 1;
c.A1 = c.S1;
c.RA = 2147558696;
Dispatcher.Call(c, m, 2147970860);
c.S3 = c.S4 + 4;
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 14);
c.S0 = c.S4 + 28;
// (a<<3)-a is 7a, and times 4 gives 28a; a byte of 2 puts the record at S4+5512.
c.V0 = c.A0 << 3;
c.V0 -= c.A0;
c.V0 <<= 2;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
c.T2 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0 + 5456, c.A3);
m.WriteU32(c.V0 + 5460, c.T0);
m.WriteU32(c.V0 + 5464, c.T1);
m.WriteU32(c.V0 + 5468, c.T2);
c.A3 = m.ReadU32(c.V1 + 16);
c.T0 = m.ReadU32(c.V1 + 20);
c.T1 = m.ReadU32(c.V1 + 24);
m.WriteU32(c.V0 + 5472, c.A3);
m.WriteU32(c.V0 + 5476, c.T0);
m.WriteU32(c.V0 + 5480, c.T1);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5596, c.S1);
while (true) {
// The bound is checked before the lookup, so the body runs for S2 = 1 to 4.
c.V0 = (int)c.S2 < 5 ? 1U : 0U;
if ((c.V0) == 0) {
c.A1 = c.S2 & 0xff;
break;
}
c.A1 = c.S2 & 0xff;
// Calls a different lookup routine, with the arguments rearranged: A1 is the low byte of S2, A0
// the word at SP+204, and A2 points at SP+152 in this frame.
c.A0 = m.ReadU32(c.SP + 204);
c.A2 = c.SP + 152;
c.RA = 2147558820;
Dispatcher.Call(c, m, 2147968256);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 5;
}
else
{
c.A0 = 5;
c.A1 = c.S1;
c.RA = 2147558840;
Dispatcher.Call(c, m, 2147970860);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.S0 + 5456, c.A3);
m.WriteU32(c.S0 + 5460, c.T0);
m.WriteU32(c.S0 + 5464, c.T1);
m.WriteU32(c.S0 + 5468, c.T2);
c.A3 = m.ReadU32(c.V0 + 16);
c.T0 = m.ReadU32(c.V0 + 20);
c.T1 = m.ReadU32(c.V0 + 24);
m.WriteU32(c.S0 + 5472, c.A3);
m.WriteU32(c.S0 + 5476, c.T0);
m.WriteU32(c.S0 + 5480, c.T1);
m.WriteU32(c.S3 + 5596, c.S1);
}
c.S3 += 4;
// Moves to the next 28-byte record slot and 4-byte id entry.
c.S0 += 28;
++c.S2;
Irq.Poll(c, m);
}
// Category 27: two 16-byte slots at S4+5616 and ids at S4+5648.
c.A0 = 27;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 68);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147558940;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 16;
// S3 is 4 at this point, so the shift gives 16a for the 16-byte records.
c.V0 = c.A0 << (int)(c.S3 & 31);
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
c.T2 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0 + 5616, c.A3);
m.WriteU32(c.V0 + 5620, c.T0);
m.WriteU32(c.V0 + 5624, c.T1);
m.WriteU32(c.V0 + 5628, c.T2);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5648, c.S1);
while (true) {
// Passes S2 itself, with no added offset, as the first argument.
c.A0 = c.S2;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147559020;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 27;
}
else
{
c.A0 = 27;
c.A1 = c.S1;
c.RA = 2147559040;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.V1 + 5616, c.A3);
m.WriteU32(c.V1 + 5620, c.T0);
m.WriteU32(c.V1 + 5624, c.T1);
m.WriteU32(c.V1 + 5628, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5648, c.S1);
}
c.S3 += 4;
++c.S2;
if ((int)c.S2 > 0) break;
c.S0 += 16;
Irq.Poll(c, m);
}
c.S0 += 16;
// Category 28: two 16-byte slots at S4+5656 and ids at S4+5688, with one looped slot from S2+38.
c.A0 = 28;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 70);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147559124;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 16;
c.V0 = c.A0 << (int)(c.S3 & 31);
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
c.T2 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0 + 5656, c.A3);
m.WriteU32(c.V0 + 5660, c.T0);
m.WriteU32(c.V0 + 5664, c.T1);
m.WriteU32(c.V0 + 5668, c.T2);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5688, c.S1);
while (true) {
c.A0 = c.S2 + 38;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147559204;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 28;
}
else
{
c.A0 = 28;
c.A1 = c.S1;
c.RA = 2147559224;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.V1 + 5656, c.A3);
m.WriteU32(c.V1 + 5660, c.T0);
m.WriteU32(c.V1 + 5664, c.T1);
m.WriteU32(c.V1 + 5668, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5688, c.S1);
}
c.S3 += 4;
++c.S2;
if ((int)c.S2 > 0) break;
c.S0 += 16;
Irq.Poll(c, m);
}
c.S0 += 16;
// Category 21 uses 32-byte records (a<<5): six slots at S4+5696 and ids at S4+5888, with five
// looped slots from S2+21.
c.A0 = 21;
c.S2 = 0;
c.S1 = (uint)m.ReadU16(c.SP + 36);
c.S3 = 4;
c.A1 = c.S1;
c.RA = 2147559308;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.V0;
c.A0 = (uint)m.ReadU8(c.V1 + 8);
c.S0 = 32;
c.V0 = c.A0 << 5;
c.V0 += c.S4;
c.A3 = m.ReadU32(c.V1);
c.T0 = m.ReadU32(c.V1 + 4);
c.T1 = m.ReadU32(c.V1 + 8);
c.T2 = m.ReadU32(c.V1 + 12);
m.WriteU32(c.V0 + 5696, c.A3);
m.WriteU32(c.V0 + 5700, c.T0);
m.WriteU32(c.V0 + 5704, c.T1);
m.WriteU32(c.V0 + 5708, c.T2);
c.A3 = m.ReadU32(c.V1 + 16);
c.T0 = m.ReadU32(c.V1 + 20);
c.T1 = m.ReadU32(c.V1 + 24);
c.T2 = m.ReadU32(c.V1 + 28);
m.WriteU32(c.V0 + 5712, c.A3);
m.WriteU32(c.V0 + 5716, c.T0);
m.WriteU32(c.V0 + 5720, c.T1);
m.WriteU32(c.V0 + 5724, c.T2);
c.V0 = c.A0 << 2;
c.V0 += c.S4;
m.WriteU32(c.V0 + 5888, c.S1);
while (true) {
c.A0 = c.S2 + 21;
c.A1 = m.ReadU32(c.SP + 204);
c.A2 = 0;
c.RA = 2147559420;
Dispatcher.Call(c, m, 2147968368);
c.S1 = c.V0;
if ((int)c.S1 < 0) {
c.A0 = 21;
}
else
{
c.A0 = 21;
c.A1 = c.S1;
c.RA = 2147559440;
Dispatcher.Call(c, m, 2147970860);
c.V1 = c.S4 + c.S0;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.V1 + 5696, c.A3);
m.WriteU32(c.V1 + 5700, c.T0);
m.WriteU32(c.V1 + 5704, c.T1);
m.WriteU32(c.V1 + 5708, c.T2);
c.A3 = m.ReadU32(c.V0 + 16);
c.T0 = m.ReadU32(c.V0 + 20);
c.T1 = m.ReadU32(c.V0 + 24);
c.T2 = m.ReadU32(c.V0 + 28);
m.WriteU32(c.V1 + 5712, c.A3);
m.WriteU32(c.V1 + 5716, c.T0);
m.WriteU32(c.V1 + 5720, c.T1);
m.WriteU32(c.V1 + 5724, c.T2);
c.V0 = c.S4 + c.S3;
m.WriteU32(c.V0 + 5888, c.S1);
}
c.S3 += 4;
++c.S2;
c.V0 = (int)c.S2 < 5 ? 1U : 0U;
if ((c.V0) == 0) break;
c.S0 += 32;
Irq.Poll(c, m);
}
c.S0 += 32;
// The last four categories each hold a single record, copied straight to fixed offsets with no
// slot byte and no loop. Category 2 is 24 bytes at S4+5912, with its id at S4+5936.
c.S1 = (uint)m.ReadU16(c.SP + 24);
c.A0 = 2;
c.A1 = c.S1;
c.RA = 2147559552;
Dispatcher.Call(c, m, 2147970860);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.S4 + 5912, c.A3);
m.WriteU32(c.S4 + 5916, c.T0);
m.WriteU32(c.S4 + 5920, c.T1);
m.WriteU32(c.S4 + 5924, c.T2);
c.A3 = m.ReadU32(c.V0 + 16);
c.T0 = m.ReadU32(c.V0 + 20);
m.WriteU32(c.S4 + 5928, c.A3);
m.WriteU32(c.S4 + 5932, c.T0);
m.WriteU32(c.S4 + 5936, c.S1);
c.S1 = (uint)m.ReadU16(c.SP + 26);
// Category 3: 20 bytes at S4+5940 and its id at S4+5960.
c.A0 = 3;
c.A1 = c.S1;
c.RA = 2147559620;
Dispatcher.Call(c, m, 2147970860);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.S4 + 5940, c.A3);
m.WriteU32(c.S4 + 5944, c.T0);
m.WriteU32(c.S4 + 5948, c.T1);
m.WriteU32(c.S4 + 5952, c.T2);
c.A3 = m.ReadU32(c.V0 + 16);
m.WriteU32(c.S4 + 5956, c.A3);
m.WriteU32(c.S4 + 5960, c.S1);
c.S1 = (uint)m.ReadU16(c.SP + 28);
c.A0 = 6;
c.A1 = c.S1;
c.RA = 2147559684;
Dispatcher.Call(c, m, 2147970860);
// Category 6 is 76 bytes copied to S4+5964. A0 marks 64 bytes past the source start, so this loop
// moves four 16-byte chunks.
c.V1 = c.S4 + 5964;
c.A0 = c.V0 + 64;
while (true) {
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4, c.T0);
m.WriteU32(c.V1 + 8, c.T1);
m.WriteU32(c.V1 + 12, c.T2);
c.V0 += 16;
// The test follows the source bump, so after the fourth chunk V0 equals A0 and the loop ends with
// V1 still on the last chunk written.
if (c.V0 == c.A0) break;
c.V1 += 16;
Irq.Poll(c, m);
}
// Steps past that chunk and copies the final 12 bytes, ending at S4+6039, just before the id at
// S4+6040.
c.V1 += 16;
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
m.WriteU32(c.V1, c.A3);
m.WriteU32(c.V1 + 4, c.T0);
m.WriteU32(c.V1 + 8, c.T1);
m.WriteU32(c.S4 + 6040, c.S1);
c.S1 = (uint)m.ReadU16(c.SP + 30);
// Category 13: 16 bytes at S4+6044 and its id at S4+6060.
c.A0 = 13;
c.A1 = c.S1;
c.RA = 2147559780;
Dispatcher.Call(c, m, 2147970860);
c.A3 = m.ReadU32(c.V0);
c.T0 = m.ReadU32(c.V0 + 4);
c.T1 = m.ReadU32(c.V0 + 8);
c.T2 = m.ReadU32(c.V0 + 12);
m.WriteU32(c.S4 + 6044, c.A3);
m.WriteU32(c.S4 + 6048, c.T0);
m.WriteU32(c.S4 + 6052, c.T1);
m.WriteU32(c.S4 + 6056, c.T2);
m.WriteU32(c.S4 + 6060, c.S1);
// Restores RA, FP and S0 to S7 from the top of the frame; S4 is reloaded, so the table base no
// longer holds after this.
c.RA = m.ReadU32(c.SP + 196);
c.FP = m.ReadU32(c.SP + 192);
c.S7 = m.ReadU32(c.SP + 188);
c.S6 = m.ReadU32(c.SP + 184);
c.S5 = m.ReadU32(c.SP + 180);
c.S4 = m.ReadU32(c.SP + 176);
c.S3 = m.ReadU32(c.SP + 172);
c.S2 = m.ReadU32(c.SP + 168);
c.S1 = m.ReadU32(c.SP + 164);
c.S0 = m.ReadU32(c.SP + 160);
// Releases the 200-byte frame; the word at SP+204 read in the loops lies just above it.
c.SP += 200;
}
}
