/*
 * Four of the routines use one object layout: a pointer array at offset 12, with its count in the
 * halfword at offset 4, whose nodes link through words at +4 and +8. entry_80028288 picks the node
 * nearest a point. entry_80028394 and entry_80028470 walk the links, testing each node against a
 * query through a dispatched routine. entry_80028588 blends a scalar of a node and its +8
 * neighbour by a fixed-point fraction. entry_80027FC4 turns four 44-byte records into 16-bit
 * values and, for each table entry, feeds Gte and keeps the smallest accepted result in each
 * record.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class GranTurismo2 {

        /// <summary>
        /// Takes an object in A0 and four consecutive 44-byte records in A1; nothing is written
        /// when the count word of the table at A0+152 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80027FC4(CpuContext c, IMemory m) {
c.SP = c.SP - 64;
m.WriteU32(c.SP + 24, c.S0);
c.S0 = c.A0;
m.WriteU32(c.SP + 60, c.RA);
m.WriteU32(c.SP + 56, c.FP);
m.WriteU32(c.SP + 52, c.S7);
m.WriteU32(c.SP + 48, c.S6);
m.WriteU32(c.SP + 44, c.S5);
m.WriteU32(c.SP + 40, c.S4);
m.WriteU32(c.SP + 36, c.S3);
m.WriteU32(c.SP + 32, c.S2);
m.WriteU32(c.SP + 28, c.S1);
// T7's table is a count word followed by 8-byte entries, each a word of two 16-bit indices and
// then two halfwords read later through S4.
c.T7 = m.ReadU32(c.S0 + 152);
c.S5 = m.ReadU32(c.T7 + 0);
if (c.S5 == 0) {
c.T8 = c.A1;
} else {
c.T8 = c.A1;
c.T5 = c.T8 + 0;
c.T4 = 4;
c.S1 = 65534;
c.T6 = 32767;
c.A3 = c.T8 + 42;
// Only the top 10 bits of the origin words at A0+48 and A0+56 survive the mask. Example: origin
// 0x00400000 and a word 0x00401400 give 0x1400 >> 10 = 5.
c.V0 = 4290772992;
c.V1 = m.ReadU32(c.S0 + 48);
c.A0 = m.ReadU32(c.S0 + 56);
c.V1 = c.V1 & c.V0;
c.A0 = c.A0 & c.V0;
// Runs exactly four times, with T5 at a record's start and A3 at its offset 42, both stepping 44
// bytes.
while (true) {
if (c.T4 == 0) { c.S6 = c.T7 + 4; break; }
c.S6 = c.T7 + 4;
c.A2 = m.ReadU32(c.T5 + 0);
c.T0 = m.ReadU32(c.A3 - 38);
c.A1 = m.ReadU32(c.A3 - 30);
c.T1 = m.ReadU32(c.A3 - 26);
c.V0 = c.A2 - c.V1;
c.A2 = (uint)((int)c.V0 >> 10);
c.V0 = c.T0 - c.A0;
c.T0 = (uint)((int)c.V0 >> 10);
c.V0 = c.A1 - c.V1;
c.A1 = (uint)((int)c.V0 >> 10);
c.V0 = c.T1 - c.A0;
c.T1 = (uint)((int)c.V0 >> 10);
// T3 is scaled +12 minus +0 and T2 is scaled +16 minus +4. Example: 100 and 300 give T3 = 200, and
// 50 and 10 give T2 = -40, so +40 receives 40.
c.T3 = c.A1 - c.A2;
c.T2 = c.T1 - c.T0;
c.V0 = c.A2 + 32767;
// This unsigned test is true exactly when A2 lies outside -32767..32767, because values below
// -32767 wrap to huge unsigned sums.
c.V0 = c.S1 < c.V0 ? 1u : 0u;
m.WriteU16(c.A3 - 10, (ushort)c.A2);
m.WriteU16(c.A3 - 8, (ushort)c.T0);
m.WriteU16(c.A3 - 6, (ushort)c.T1);
// clip stays true if any of the four scaled values falls outside -32767..32767; only all four in
// range clears it.
bool clip = true;
if (c.V0 != 0) {
m.WriteU16(c.A3 - 4, (ushort)c.A1);
} else {
m.WriteU16(c.A3 - 4, (ushort)c.A1);
c.V0 = (int)c.A1 < -32767 ? 1u : 0u;
if (c.V0 != 0) {
c.V0 = (int)c.T6 < (int)c.A1 ? 1u : 0u;
} else {
c.V0 = (int)c.T6 < (int)c.A1 ? 1u : 0u;
if (c.V0 != 0) {
c.V0 = (int)c.T0 < -32767 ? 1u : 0u;
} else {
c.V0 = (int)c.T0 < -32767 ? 1u : 0u;
if (c.V0 != 0) {
c.V0 = (int)c.T6 < (int)c.T0 ? 1u : 0u;
} else {
c.V0 = (int)c.T6 < (int)c.T0 ? 1u : 0u;
if (c.V0 != 0) {
c.V0 = (int)c.T1 < -32767 ? 1u : 0u;
} else {
c.V0 = (int)c.T1 < -32767 ? 1u : 0u;
if (c.V0 != 0) {
c.V0 = (int)c.T6 < (int)c.T1 ? 1u : 0u;
} else {
c.V0 = (int)c.T6 < (int)c.T1 ? 1u : 0u;
clip = c.V0 != 0;
}
}
}
}
}
}
// An out-of-range record gets zero in both difference halfwords at +40 and +42.
if (clip) {
c.T2 = 0;
c.T3 = c.T2;
}
c.T4 = c.T4 - 1;
c.V0 = 0 - c.T2;
m.WriteU16(c.A3 - 2, (ushort)c.V0);
m.WriteU16(c.A3, (ushort)c.T3);
c.A3 = c.A3 + 44;
c.T5 = c.T5 + 44;
Irq.Poll(c, m);
}
c.S7 = m.ReadU32(c.S0 + 164);
c.T9 = 0;
// These Gte registers are zeroed once here; the loop below never writes them.
Gte.Write(1, c.T9);
Gte.Write(3, c.T9);
Gte.WriteControl(4, c.T9);
Gte.WriteControl(12, c.T9);
if (c.S5 == 0) {
c.FP = c.T8 + 176;
} else {
c.FP = c.T8 + 176;
c.S4 = c.T7 + 8;
// One pass per table entry, with S5 counting down from the table's count.
while (true) {
c.A0 = m.ReadU32(c.S6 + 0);
c.S5 = c.S5 - 1;
c.V0 = c.A0 & 65535;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.S7;
c.V1 = m.ReadU32(c.V0 + 0);
c.V0 = c.A0 >> 16;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.S7;
c.A0 = m.ReadU32(c.V0 + 0);
Gte.WriteControl(3, c.V1);
Gte.WriteControl(8, c.V1);
// The packed word's low half is the second word's upper halfword minus the first's, and its high
// half is the first word's lower halfword minus the second's.
c.A1 = (uint)((int)c.V1 >> 16);
c.A2 = c.V1 << 16;
Gte.WriteControl(11, c.A0);
c.V0 = (uint)((int)c.A0 >> 16);
c.V1 = c.A0 << 16;
c.V0 = c.V0 - c.A1;
c.V1 = c.A2 - c.V1;
c.V0 = c.V0 & 65535;
c.V0 = c.V0 | c.V1;
Gte.Write(0, c.V0);
c.S1 = c.T8;
c.S3 = m.ReadU32(c.S1 + 32);
c.S2 = m.ReadU32(c.S1 + 36);
c.S0 = c.S1 + 30;
// Over the four records, S0 sits at record+30 and S3 and S2 are loaded one record ahead, since
// S0+46 and S0+50 are the next record's +32 and +36.
while (true) {
Gte.WriteControl(0, c.S3);
Gte.WriteControl(1, c.S2);
Gte.WriteControl(2, c.S2);
Gte.Execute(1245732882u);
Gte.LoadWord(2, m.ReadU32(c.S0 + 10));
Gte.WriteControl(9, c.S2);
Gte.WriteControl(10, c.S2);
c.S3 = m.ReadU32(c.S0 + 46);
c.S2 = m.ReadU32(c.S0 + 50);
c.V0 = Gte.Read(27);
c.V1 = Gte.Read(25);
c.A0 = Gte.Read(26);
Gte.Execute(1245896722u);
// A candidate survives only when r25-r27 and r26-r27 differ in sign and r25-r27 and r25-r26 are
// both non-negative. After the second Execute, r25-r26 and r27-r26 must also differ in sign.
c.A2 = c.V1 - c.V0;
c.V0 = c.A0 - c.V0;
c.T0 = c.A2 - c.V0;
c.V0 = c.A2 ^ c.V0;
if ((int)c.V0 >= 0) {
c.V1 = c.A2 | c.T0;
} else {
c.V1 = c.A2 | c.T0;
if ((int)c.V1 >= 0) {
c.V0 = Gte.Read(26);
c.V1 = Gte.Read(25);
c.A0 = Gte.Read(27);
c.V1 = c.V1 - c.V0;
c.V0 = c.A0 - c.V0;
c.V0 = c.V1 ^ c.V0;
if ((int)c.V0 >= 0) {
c.A0 = c.A2;
} else {
c.A0 = c.A2;
// Both operands go out as sign-extended 64-bit pairs: A2 shifted left by 12 in A0:A1 and T0 in
// A2:A3. For A2 = 100 and T0 = 400 they hold 409600 and 400.
c.A1 = (uint)((int)c.A2 >> 31);
c.A2 = c.T0;
c.A3 = (uint)((int)c.T0 >> 31);
c.A1 = c.A1 << 12;
c.V0 = c.A0 >> 20;
c.A1 = c.A1 | c.V0;
c.A0 = c.A0 << 12;
// T8 is caller-saved, so it is kept at SP+16 across the call, because each later entry resets S1
// from it.
m.WriteU32(c.SP + 16, c.T8);
c.RA = 2147648012;
Dispatcher.Call(c, m, 2148032644);
c.A0 = m.ReadU32(c.S0 - 6);
c.T8 = m.ReadU32(c.SP + 16);
c.A0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
// A smaller result overwrites +24, copies the entry's halfword at +2 to +28 and stores its negated
// halfword at +0 to +30. Across entries, +24 keeps the smallest accepted result.
if (c.A0 != 0) {
m.WriteU32(c.S0 - 6, c.V0);
c.V0 = (uint)m.ReadU16(c.S4 + 2);
m.WriteU16(c.S0 - 2, (ushort)c.V0);
c.V0 = (uint)m.ReadU16(c.S4 + 0);
c.V0 = 0 - c.V0;
m.WriteU16(c.S0, (ushort)c.V0);
}
}
}
}
c.S1 = c.S1 + 44;
if (c.S1 == c.FP) { break; }
c.S0 = c.S0 + 44;
Irq.Poll(c, m);
}
c.S0 = c.S0 + 44;
c.S4 = c.S4 + 8;
if (c.S5 == 0) { break; }
c.S6 = c.S6 + 8;
Irq.Poll(c, m);
}
c.S6 = c.S6 + 8;
}
}
c.RA = m.ReadU32(c.SP + 60);
c.FP = m.ReadU32(c.SP + 56);
c.S7 = m.ReadU32(c.SP + 52);
c.S6 = m.ReadU32(c.SP + 48);
c.S5 = m.ReadU32(c.SP + 44);
c.S4 = m.ReadU32(c.SP + 40);
c.S3 = m.ReadU32(c.SP + 36);
c.S2 = m.ReadU32(c.SP + 32);
c.S1 = m.ReadU32(c.SP + 28);
c.S0 = m.ReadU32(c.SP + 24);
c.SP = c.SP + 64;
return;
    }

    /// <summary>
    /// Scores each node by the absolute differences between the point at A1 and the node's words at
    /// +48, +52 and +56. Returns -1 for an empty array and 0 when the first node wins. Any other
    /// winning index goes with the object to a dispatched routine, whose V0 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028288(CpuContext c, IMemory m) {
c.SP = c.SP - 24;
c.T4 = c.A0;
c.A2 = c.A1;
c.T0 = c.T4 + 12;
// T3 is the best score so far, starting at the largest unsigned value, and T2 is its index, left
// at 0xFFFFFFFF when there are no nodes.
c.T3 = 4294967295u;
c.T2 = c.T3;
m.WriteU32(c.SP + 16, c.RA);
c.V0 = (uint)m.ReadU16(c.T4 + 4);
c.T1 = 0;
c.V0 = c.V0 << 2;
c.T5 = c.T0 + c.V0;
while (true) {
if (c.T0 == c.T5) { break; }
c.V1 = m.ReadU32(c.T0 + 0);
c.V0 = m.ReadU32(c.A2 + 0);
c.A0 = m.ReadU32(c.V1 + 48);
c.V1 = c.V1 + 48;
c.A1 = m.ReadU32(c.V1 + 4);
c.V1 = m.ReadU32(c.V1 + 8);
c.A3 = c.A0 - c.V0;
c.A0 = m.ReadU32(c.A2 + 4);
c.V0 = m.ReadU32(c.A2 + 8);
c.A1 = c.A1 - c.A0;
if ((int)c.A3 >= 0) {
c.V0 = c.V1 - c.V0;
} else {
c.V0 = c.V1 - c.V0;
c.A3 = 0 - c.A3;
}
if ((int)c.A1 >= 0) {
c.V1 = c.V0;
} else {
c.V1 = c.V0;
c.A1 = 0 - c.A1;
}
if ((int)c.V1 >= 0) {
c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
} else {
c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
c.V1 = 0 - c.V1;
}
// The three swaps order the absolute differences so that A3 >= A1 >= V1.
if (c.V0 == 0) {
c.V0 = c.A3;
} else {
c.V0 = c.A3;
c.A3 = c.A1;
c.A1 = c.V0;
}
c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
if (c.V0 == 0) {
c.V0 = c.A3;
} else {
c.V0 = c.A3;
c.A3 = c.V1;
c.V1 = c.V0;
}
c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
if (c.V0 == 0) {
c.V0 = c.A1;
} else {
c.V0 = c.A1;
c.A1 = c.V1;
c.V1 = c.V0;
}
// The score is largest + middle/2 + smallest/4. Differences -30, 10 and 4 score 30 + 5 + 1 = 36,
// and the strict comparison keeps the earlier node on ties.
c.V0 = c.A1 >> 1;
c.V0 = c.A3 + c.V0;
c.V1 = c.V1 >> 2;
c.V1 = c.V0 + c.V1;
c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
if (c.V0 != 0) {
c.T3 = c.V1;
c.T2 = c.T1;
}
c.T1 = c.T1 + 1;
c.T0 = c.T0 + 4;
Irq.Poll(c, m);
}
// Because the test is signed, both -1 and index 0 skip the call.
if ((int)c.T2 <= 0) {
c.A0 = c.T4;
} else {
c.A0 = c.T4;
c.A1 = c.T2;
c.RA = 2147648384;
Dispatcher.Call(c, m, 2147648404);
c.T2 = c.V0;
}
c.RA = m.ReadU32(c.SP + 16);
c.V0 = c.T2;
c.SP = c.SP + 24;
return;
    }

    /// <summary>
    /// Walks +4 links from the node at array index A1 until the dispatched test of node and A2 is
    /// nonzero. S2 holds A1 or the +0 halfword of the last rejected node. From the accepted node it
    /// then follows +8 links while the test returns exactly 1, taking each left node's +2 halfword.
    /// Returns S2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028394(CpuContext c, IMemory m) {
c.SP = c.SP - 48;
m.WriteU32(c.SP + 24, c.S2);
c.S2 = c.A1;
c.V0 = c.S2 << 2;
c.A0 = c.A0 + c.V0;
m.WriteU32(c.SP + 40, c.RA);
m.WriteU32(c.SP + 36, c.S5);
m.WriteU32(c.SP + 32, c.S4);
m.WriteU32(c.SP + 28, c.S3);
m.WriteU32(c.SP + 20, c.S1);
m.WriteU32(c.SP + 16, c.S0);
c.S0 = m.ReadU32(c.A0 + 12);
if (c.S0 == 0) {
c.S5 = c.A2;
} else {
c.S5 = c.A2;
c.A0 = c.S0;
bool found = false;
while (true) {
c.A1 = c.S5;
c.RA = 2147648476;
Dispatcher.Call(c, m, 2147646396);
if (c.V0 != 0) { found = true; break; }
c.S2 = (uint)m.ReadU16(c.S0 + 0);
c.S0 = m.ReadU32(c.S0 + 4);
if (c.S0 == 0) { break; }
c.A0 = c.S0;
Irq.Poll(c, m);
}
if (!found) {
c.A0 = c.S0;
}
if (c.S0 == 0) {
c.S4 = c.S2;
} else {
c.S4 = c.S2;
c.S1 = m.ReadU32(c.S0 + 8);
if (c.S1 == 0) {
c.S3 = c.S0;
} else {
c.S3 = c.S0;
c.A0 = c.S1;
bool done = false;
while (true) {
c.A1 = c.S5;
c.RA = 2147648540;
Dispatcher.Call(c, m, 2147646396);
// XOR with 1 zeroes only a result of exactly 1, so any other result ends the walk.
c.V0 = c.V0 ^ 1;
if (c.V0 != 0) { done = true; break; }
// A +8 chain that cycles back to the accepted node returns the first walk's value kept in S4.
if (c.S3 == c.S1) { c.S2 = c.S4; done = true; break; }
c.S2 = c.S4;
c.S2 = (uint)m.ReadU16(c.S0 + 2);
c.S0 = c.S1;
c.S1 = m.ReadU32(c.S1 + 8);
if (c.S1 == 0) { break; }
c.A0 = c.S1;
Irq.Poll(c, m);
}
if (!done) {
c.A0 = c.S1;
}
}
}
}
c.V0 = c.S2;
c.RA = m.ReadU32(c.SP + 40);
c.S5 = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 48;
return;
    }

    /// <summary>
    /// Fills the record at A2 for the query at A2+8. The indexed node is tried first, then up to
    /// eight steps along its +4 and +8 chains, testing one node of each per step; the first nonzero
    /// result wins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028470(CpuContext c, IMemory m) {
c.SP = c.SP - 48;
m.WriteU32(c.SP + 36, c.S5);
c.S5 = c.A2;
c.A1 = c.A1 << 2;
c.A0 = c.A0 + c.A1;
m.WriteU32(c.SP + 32, c.S4);
c.S4 = c.S5 + 8;
m.WriteU32(c.SP + 40, c.RA);
m.WriteU32(c.SP + 28, c.S3);
m.WriteU32(c.SP + 24, c.S2);
m.WriteU32(c.SP + 20, c.S1);
m.WriteU32(c.SP + 16, c.S0);
c.S2 = m.ReadU32(c.A0 + 12);
c.A1 = c.S4;
c.A0 = c.S2;
c.RA = 2147648688;
Dispatcher.Call(c, m, 2147646492);
c.A1 = c.V0;
if (c.A1 == 0) {
c.S3 = 8;
c.S1 = m.ReadU32(c.S2 + 4);
c.S0 = m.ReadU32(c.S2 + 8);
c.S2 = c.S1;
while (true) {
c.A0 = c.S1;
c.A1 = c.S4;
c.RA = 2147648784;
Dispatcher.Call(c, m, 2147646492);
c.A1 = c.V0;
if (c.A1 != 0) {
c.A0 = c.S0;
Irq.Poll(c, m);
break;
}
c.A0 = c.S0;
c.S2 = c.S0;
c.A1 = c.S4;
c.RA = 2147648808;
Dispatcher.Call(c, m, 2147646492);
c.A1 = c.V0;
if (c.A1 != 0) {
c.S3 = c.S3 - 1;
Irq.Poll(c, m);
break;
}
c.S3 = c.S3 - 1;
c.S1 = m.ReadU32(c.S1 + 4);
c.S0 = m.ReadU32(c.S0 + 8);
// S3 counts down from 8, limiting the search to eight nodes per chain.
if (c.S3 == 0) { break; }
c.S2 = c.S1;
Irq.Poll(c, m);
}
} else {
c.S3 = 8;
}
// A hit splits the word at hit+4 into bytes +0 (bits 28..31), +1 (bits 23..24) and +2 (bits
// 25..26). Example: 0x52800000 gives 5, 1 and 1.
if (c.A1 != 0) {
c.A0 = c.S2;
c.V0 = m.ReadU32(c.A1 + 4);
c.A2 = c.S4;
m.WriteU32(c.S5 + 0, 0);
c.V1 = c.V0 >> 28;
m.WriteU8(c.S5 + 0, (byte)c.V1);
c.V1 = c.V0 >> 23;
c.V1 = c.V1 & 0x3;
c.V0 = c.V0 >> 25;
c.V0 = c.V0 & 0x3;
m.WriteU8(c.S5 + 1, (byte)c.V1);
m.WriteU8(c.S5 + 2, (byte)c.V0);
c.RA = 2147648752;
Dispatcher.Call(c, m, 2147646576);
m.WriteU32(c.S5 + 20, c.V0);
} else {
// With no hit, +0 gets 7, +1 gets 4 and +20 gets 0x7FFFFFFF.
c.S2 = c.S1;
c.V0 = 2147418112;
c.V0 = c.V0 | 65535;
c.V1 = 7;
m.WriteU32(c.S5 + 0, 0);
m.WriteU8(c.S5 + 0, (byte)c.V1);
c.V1 = 4;
m.WriteU8(c.S5 + 1, (byte)c.V1);
m.WriteU32(c.S5 + 20, c.V0);
}
c.RA = m.ReadU32(c.SP + 40);
c.S5 = m.ReadU32(c.SP + 36);
c.S4 = m.ReadU32(c.SP + 32);
c.S3 = m.ReadU32(c.SP + 28);
c.S2 = m.ReadU32(c.SP + 24);
c.S1 = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP = c.SP + 48;
return;
    }

    /// <summary>
    /// Interpolates between the +16 scalar of the node found for the point at A2 and that of its +8
    /// neighbour. The result is wrapped by the object's word at +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028588(CpuContext c, IMemory m) {
c.SP = c.SP - 64;
m.WriteU32(c.SP + 52, c.S5);
c.S5 = c.A0;
m.WriteU32(c.SP + 32, c.S0);
c.S0 = c.A2;
m.WriteU32(c.SP + 56, c.RA);
m.WriteU32(c.SP + 48, c.S4);
m.WriteU32(c.SP + 44, c.S3);
m.WriteU32(c.SP + 40, c.S2);
m.WriteU32(c.SP + 36, c.S1);
c.RA = 2147648948;
Dispatcher.Call(c, m, 2147648404);
c.V0 = c.V0 << 2;
c.V0 = c.S5 + c.V0;
c.S1 = c.SP + 16;
c.S3 = m.ReadU32(c.V0 + 12);
c.V0 = m.ReadU32(c.S0 + 0);
c.A1 = c.S3 + 24;
c.V1 = m.ReadU32(c.S3 + 24);
c.S4 = m.ReadU32(c.S3 + 8);
c.V0 = c.V0 - c.V1;
m.WriteU32(c.SP + 16, c.V0);
c.V0 = m.ReadU32(c.S0 + 4);
c.V1 = m.ReadU32(c.A1 + 4);
c.A0 = c.S1;
c.V0 = c.V0 - c.V1;
m.WriteU32(c.S1 + 4, c.V0);
c.V0 = m.ReadU32(c.S0 + 8);
c.V1 = m.ReadU32(c.A1 + 8);
c.A1 = c.S3 + 36;
c.V0 = c.V0 - c.V1;
m.WriteU32(c.S1 + 8, c.V0);
c.RA = 2147649032;
Dispatcher.Call(c, m, 2148014712);
c.S2 = c.V0;
c.A0 = c.S2;
c.A1 = (uint)((int)c.S2 >> 31);
c.A2 = (uint)m.ReadU16(c.S3 + 22);
c.A2 = c.A2 << 16;
c.V0 = (uint)((int)c.A2 >> 16);
c.V1 = (uint)((int)c.A2 >> 31);
// These multiplies rebuild a signed 64-bit product from the unsigned low product plus both sign
// cross terms. Bits 12..43 then give (result × halfword) >> 12.
ulong l80028650 = (ulong)c.A0 * (ulong)c.V0;
c.LO = (uint)l80028650;
c.HI = (uint)(l80028650 >> 32);
c.T1 = c.HI;
c.T0 = c.LO;
long l80028654 = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)l80028654;
c.HI = (uint)(l80028654 >> 32);
c.A3 = m.ReadU32(c.S0 + 0);
c.A2 = m.ReadU32(c.S4 + 24);
// The second vector runs the other way, neighbour+24 minus the point, and is weighted by S3's
// halfword at +20.
c.A2 = c.A2 - c.A3;
c.T2 = c.LO;
m.WriteU32(c.SP + 16, c.A2);
c.A2 = c.S4 + 24;
long l80028668 = (long)(int)c.V0 * (long)(int)c.A1;
c.LO = (uint)l80028668;
c.HI = (uint)(l80028668 >> 32);
c.A0 = c.S1;
c.V0 = m.ReadU32(c.A2 + 4);
c.V1 = m.ReadU32(c.S0 + 4);
c.A1 = c.S4 + 36;
c.V0 = c.V0 - c.V1;
m.WriteU32(c.A0 + 4, c.V0);
c.V0 = m.ReadU32(c.A2 + 8);
c.V1 = m.ReadU32(c.S0 + 8);
c.T1 = c.T1 + c.T2;
c.V0 = c.V0 - c.V1;
m.WriteU32(c.A0 + 8, c.V0);
c.T3 = c.LO;
c.T1 = c.T1 + c.T3;
c.S0 = c.T0 >> 12;
c.V0 = c.T1 << 20;
c.S0 = c.S0 | c.V0;
c.S1 = (uint)((int)c.T1 >> 12);
c.RA = 2147649192;
Dispatcher.Call(c, m, 2148014712);
c.A2 = c.V0;
c.A3 = (uint)((int)c.V0 >> 31);
c.V0 = (uint)m.ReadU16(c.S3 + 20);
c.V0 = c.V0 << 16;
c.A0 = (uint)((int)c.V0 >> 16);
c.A1 = (uint)((int)c.V0 >> 31);
ulong l800286F8 = (ulong)c.A2 * (ulong)c.A0;
c.LO = (uint)l800286F8;
c.HI = (uint)(l800286F8 >> 32);
c.V1 = c.HI;
c.V0 = c.LO;
long l800286FC = (long)(int)c.A2 * (long)(int)c.A1;
c.LO = (uint)l800286FC;
c.HI = (uint)(l800286FC >> 32);
c.T0 = c.LO;
long l80028710 = (long)(int)c.A0 * (long)(int)c.A3;
c.LO = (uint)l80028710;
c.HI = (uint)(l80028710 >> 32);
c.S2 = c.S0;
c.V1 = c.V1 + c.T0;
c.A0 = c.LO;
c.V1 = c.V1 + c.A0;
c.V0 = c.V0 >> 12;
c.A0 = c.V1 << 20;
c.V0 = c.V0 | c.A0;
c.V1 = (uint)((int)c.V1 >> 12);
c.V0 = c.V0 + c.S2;
// A zero weight sum skips the call and uses a fraction of 0.
if (c.V0 == 0) {
c.A0 = c.S0;
c.V1 = 0;
} else {
c.A0 = c.S0;
c.A1 = (uint)((int)c.S2 >> 31);
c.A2 = c.V0;
c.A3 = (uint)((int)c.V0 >> 31);
c.A1 = c.A1 << 12;
c.V0 = c.A0 >> 20;
c.A1 = c.A1 | c.V0;
c.A0 = c.A0 << 12;
c.RA = 2147649336;
Dispatcher.Call(c, m, 2148032644);
c.V1 = c.V0;
}
// The span and the final value each get one correction into 0..A2. Example: length 1000 and
// scalars 900 and 100 give a span of -800, corrected to 200. A fraction of 3072 adds 150, and 1050
// wraps to 50.
c.A1 = m.ReadU32(c.S3 + 16);
c.V0 = m.ReadU32(c.S4 + 16);
c.A2 = m.ReadU32(c.S5 + 0);
c.A0 = c.V0 - c.A1;
c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
if (c.V0 != 0) {
c.A0 = c.A0 - c.A2;
} else if ((int)c.A0 < 0) {
c.A0 = c.A0 + c.A2;
}
long product = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)product;
c.HI = (uint)(product >> 32);
c.T5 = c.HI;
c.T4 = c.LO;
c.V0 = c.T4 >> 12;
c.A0 = c.T5 << 20;
c.V0 = c.V0 | c.A0;
c.V1 = (uint)((int)c.T5 >> 12);
c.A0 = c.A1 + c.V0;
c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
if (c.V0 != 0) {
c.A0 = c.A0 - c.A2;
} else if ((int)c.A0 < 0) {
c.A0 = c.A0 + c.A2;
}
c.RA = m.ReadU32(c.SP + 56);
c.S5 = m.ReadU32(c.SP + 52);
c.S4 = m.ReadU32(c.SP + 48);
c.S3 = m.ReadU32(c.SP + 44);
c.S2 = m.ReadU32(c.SP + 40);
c.S1 = m.ReadU32(c.SP + 36);
c.S0 = m.ReadU32(c.SP + 32);
c.V0 = c.A0;
c.SP = c.SP + 64;
return;
    }
}
}
