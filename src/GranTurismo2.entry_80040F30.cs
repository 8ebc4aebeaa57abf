/*
 * For each active record in an array of 2880-byte records, compares it against every other record
 * and writes per-point results into a global table. The outer loop picks a record whose flag bit
 * is set, calls a helper on it, and reads a 12-bit value that selects one entry from each of two
 * signed 16-bit tables. The inner loop walks all records again from the base, skips the current
 * one and any filtered one, and checks that the two records are close enough. It then takes four
 * coordinate pairs of the other record relative to the current one and, for each, stores two
 * products rescaled by 4096 and a flag byte. The table is addressed by a running offset kept at
 * SP+40 (400 bytes per outer record) plus 80 per other record plus 20 per point.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80040F30(CpuContext c, IMemory m)
    {
        // Frame layout: saved registers at SP+56..92, A0 and A1 spilled to SP+96/100, SP+16..24
        // holds three copied words of the current record, and SP+32..36 holds the relative pair
        // for one point.
        c.SP = c.SP - 96u;
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = 0u;
        m.WriteU32(c.SP + 72u, c.S4);
        c.S4 = c.SP + 16u;
        m.WriteU32(c.SP + 88u, c.FP);
        c.FP = c.SP + 32u;
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 96u, c.A0);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        m.WriteU32(c.SP + 56u, c.S0);
        m.WriteU32(c.SP + 100u, c.A1);
        m.WriteU32(c.SP + 40u, 0u);
        L0000:
        c.S6 = m.ReadU32(c.SP + 100u);
        c.V0 = (((int)c.S3 < (int)c.S6) ? 1u : 0u);
        // The compare is signed, so a count of zero or less skips straight to the epilogue.
        if (c.V0 == 0u) goto L0233;
        c.S0 = c.S5 + 44u;
        c.V0 = m.ReadU8(c.S0 + 1597u);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L0227;
        c.A0 = c.S0;
        c.RA = 2147749800u;
        Dispatcher.Call(c, m, 2147752680u);
        c.V1 = 2149384192u;
        c.T4 = c.S0;
        c.V0 = m.ReadU8(c.T4 + 1118u);
        // T6 is a global offset, used as a byte offset for the flag and scaled by 4 for the two
        // words.
        c.T6 = m.ReadU32(c.V1 - 31224u);
        if (c.V0 != 0u) goto L0227;
        c.S7 = 4u;
        c.V0 = m.ReadU8(c.T4 + 1929u);
        if (c.V0 == c.S7) goto L0227;
        c.T5 = 0u;
        c.T7 = c.T5;
        c.S7 = 2148073472u;
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S7 = c.S7 + 12624u;
        m.WriteU32(c.SP + 44u, c.S6);
        c.V0 = m.ReadU16(c.T4 + 1608u);
        c.S0 = m.ReadU32(c.SP + 96u);
        // The same index (low 12 bits, times 2) reads both tables, so T9 and T8 always come from
        // matching entries.
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 1;
        c.V1 = c.V0 + c.S7;
        c.T9 = (uint)(short)m.ReadU16(c.V1);
        c.V1 = 2148073472u;
        c.V1 = c.V1 + 14672u;
        c.V0 = c.V0 + c.V1;
        c.T8 = (uint)(short)m.ReadU16(c.V0);
        L01E2:
        c.S6 = m.ReadU32(c.SP + 100u);
        c.V0 = (((int)c.T5 < (int)c.S6) ? 1u : 0u);
        if (c.V0 == 0u) goto L0227;
        // Skipping self bypasses the T7 step, so every record except the current one, filtered or
        // not, owns an 80-byte slot.
        if (c.S3 == c.T5) goto L0224;
        c.T3 = c.S0 + 44u;
        c.V0 = m.ReadU8(c.T3 + 1118u);
        if (c.V0 != 0u) goto L0216;
        c.S7 = 4u;
        c.V0 = m.ReadU8(c.T3 + 1929u);
        if (c.V0 == c.S7) goto L0216;
        c.A0 = 0u;
        c.A1 = c.S4;
        c.V1 = c.T4;
        L01A0:
        c.V0 = m.ReadU32(c.V1 + 1628u);
        c.V1 = c.V1 + 4u;
        c.A0 = c.A0 + 1u;
        m.WriteU32(c.A1, c.V0);
        c.V0 = (((int)c.A0 < 3) ? 1u : 0u);
        if (c.V0 == 0u) goto L01C1;
        c.A1 = c.A1 + 4u;
        Irq.Poll(c, m);
        goto L01A0;
        L01C1:
        c.A1 = c.A1 + 4u;
        c.A0 = m.ReadU32(c.T3 + 1636u);
        c.V0 = m.ReadU32(c.SP + 24u);
        c.V1 = 4294959104u;
        // This keeps only differences with -8192 < d <= 8192: d=8192 gives -16384 xor 0, which is
        // negative and kept, while d=8193 gives -16385 xor -1, which is positive and skipped.
        c.A0 = c.A0 - c.V0;
        c.V1 = c.V1 - c.A0;
        c.V0 = 8192u;
        c.V0 = c.V0 - c.A0;
        c.V1 = c.V1 ^ c.V0;
        if ((int)c.V1 > 0) goto L0216;
        c.T2 = 0u;
        c.S2 = 4294901760u;
        c.S1 = 65535u;
        c.S6 = 2149384192u;
        c.S6 = c.S6 - 30912u;
        c.S7 = m.ReadU32(c.SP + 44u);
        c.V0 = c.T7 + c.S6;
        c.T1 = c.S7 + c.V0;
        L0209:
        c.V0 = (((int)c.T2 < 4) ? 1u : 0u);
        if (c.V0 == 0u) goto L0216;
        c.A0 = 0u;
        c.A3 = c.FP;
        c.A2 = c.S4;
        c.A1 = c.T2 << 3;
        // Word j of point T2 is read at T3+1716+32*sel+8*T2+4*j, where sel is the byte at T3+1715,
        // minus copied word j, giving x at SP+32 and y at SP+36.
        L0236:
        c.V1 = m.ReadU32(c.A2);
        c.A2 = c.A2 + 4u;
        c.V0 = m.ReadU8(c.T3 + 1715u);
        c.A0 = c.A0 + 1u;
        c.V0 = c.V0 << 5;
        c.V0 = c.A1 + c.V0;
        c.V0 = c.T3 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 1716u);
        c.A1 = c.A1 + 4u;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(c.A3, c.V0);
        c.V0 = (((int)c.A0 < 2) ? 1u : 0u);
        if (c.V0 == 0u) goto L0263;
        c.A3 = c.A3 + 4u;
        Irq.Poll(c, m);
        goto L0236;
        L0263:
        c.A3 = c.A3 + 4u;
        c.A1 = m.ReadU32(c.SP + 36u);
        // The same xor test keeps -65536 < y <= 65535, and the next test does the same for x.
        c.V1 = c.S2 - c.A1;
        c.V0 = c.S1 - c.A1;
        c.V1 = c.V1 ^ c.V0;
        if ((int)c.V1 > 0) goto L0280;
        c.V1 = c.T1 + c.T6;
        c.A0 = m.ReadU32(c.SP + 32u);
        c.V1 = c.S2 - c.A0;
        c.V0 = c.S1 - c.A0;
        c.V1 = c.V1 ^ c.V0;
        if ((int)c.V1 > 0) goto L0280;
        c.V1 = c.T1 + c.T6;
        goto L019A;
        L0280:
        c.V1 = c.T1 + c.T6;
        c.V0 = 15u;
        m.WriteU8(c.V1, (byte)c.V0);
        goto L01F5;
        L019A:
        {
        // u = T8*x + T9*y is summed in 64 bits, with the low-word carry added into the high word.
        var product = (long)(int)c.T8 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        }
        c.V1 = c.HI;
        c.V0 = c.LO;
        {
        var product = (long)(int)c.T9 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        }
        c.S7 = c.HI;
        c.S6 = c.LO;
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 52u, c.S7);
        c.A2 = c.V0 + c.S6;
        c.A0 = ((c.A2 < c.S6) ? 1u : 0u);
        c.A3 = c.V1 + c.S7;
        c.A3 = c.A3 + c.A0;
        c.V0 = c.T6 << 2;
        // For a negative sum, adding 4095 before shifting right by 12 rounds toward zero, so -1
        // becomes 0 rather than -1.
        if ((int)c.A3 < 0) goto L024A;
        c.T0 = c.T1 + c.V0;
        goto L0256;
        L024A:
        c.T0 = c.T1 + c.V0;
        c.A2 = c.A2 + 4095u;
        c.V0 = ((c.A2 < 4095u) ? 1u : 0u);
        c.A3 = c.A3 + c.V0;
        L0256:
        c.A2 = c.A2 >> 12;
        c.V0 = c.A3 << 20;
        c.A2 = c.A2 | c.V0;
        c.A3 = (uint)((int)c.A3 >> 12);
        m.WriteU32(c.T0 + 4u, c.A2);
        c.V1 = m.ReadU32(c.SP + 32u);
        // v = (T8*y - T9*x)/4096 goes to T0+12. For example, T8=4096, T9=0, x=100, y=-50 gives
        // u=100 and v=-50.
        c.V0 = 0u - c.T9;
        {
        var product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.LO;
        c.V0 = m.ReadU32(c.SP + 36u);
        {
        var product = (long)(int)c.T8 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        }
        c.S7 = c.HI;
        c.S6 = c.LO;
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 52u, c.S7);
        c.A0 = c.A0 + c.S6;
        c.V0 = ((c.A0 < c.S6) ? 1u : 0u);
        c.A1 = c.A1 + c.S7;
        c.A1 = c.A1 + c.V0;
        if ((int)c.A1 >= 0) goto L02B8;
        c.A0 = c.A0 + 4095u;
        c.V0 = ((c.A0 < 4095u) ? 1u : 0u);
        c.A1 = c.A1 + c.V0;
        L02B8:
        c.A0 = c.A0 >> 12;
        c.V0 = c.A1 << 20;
        c.A0 = c.A0 | c.V0;
        c.A1 = (uint)((int)c.A1 >> 12);
        m.WriteU32(c.T0 + 12u, c.A0);
        // Flag 8 is set when the signed word at T4 is below v, and flag 4 when v is below minus
        // the word at T4+4.
        c.V1 = m.ReadU32(c.T4);
        c.V0 = m.ReadU16(c.T4 + 8u);
        c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
        c.A1 = c.V1 << 3;
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        // Adds the sign bit before the shift so the halfword at T4+8 is halved toward zero, e.g.
        // -7 becomes -3.
        c.V0 = c.V0 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.T4 + 4u);
        c.V0 = 0u - c.V0;
        c.A0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
        if (c.A0 == 0u) goto L02F8;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.A1 = c.A1 | 4u;
        goto L02FA;
        L02F8:
        c.V1 = (uint)((int)c.V1 >> 1);
        L02FA:
        c.V0 = 0u - c.V1;
        // Flag 2 is set when u < -half and flag 1 when half < u; both can be clear.
        c.V0 = (((int)c.A2 < (int)c.V0) ? 1u : 0u);
        if (c.V0 == 0u) goto L0314;
        c.V0 = (((int)c.V1 < (int)c.A2) ? 1u : 0u);
        c.A1 = c.A1 | 2u;
        goto L0318;
        L0314:
        c.V0 = (((int)c.V1 < (int)c.A2) ? 1u : 0u);
        L0318:
        if (c.V0 == 0u) goto L032A;
        c.V0 = c.T1 + c.T6;
        c.A1 = c.A1 | 1u;
        goto L0332;
        L032A:
        c.V0 = c.T1 + c.T6;
        L0332:
        m.WriteU8(c.V0, (byte)c.A1);
        L01F5:
        c.T1 = c.T1 + 20u;
        c.T2 = c.T2 + 1u;
        Irq.Poll(c, m);
        goto L0209;
        L0216:
        c.T7 = c.T7 + 80u;
        L0224:
        c.S0 = c.S0 + 2880u;
        c.T5 = c.T5 + 1u;
        Irq.Poll(c, m);
        goto L01E2;
        L0227:
        c.S5 = c.S5 + 2880u;
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S3 = c.S3 + 1u;
        c.S6 = c.S6 + 400u;
        m.WriteU32(c.SP + 40u, c.S6);
        goto L022E;
    L022E:
        Irq.Poll(c, m);
        goto L0000;
        L0233:
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
    }
}
