/*
 * Walks an array of 2880-byte records using emulated CPU registers (CpuContext) and memory
 * (IMemory), and reaches other routines by address through Dispatcher.Call. func_800306C0 handles
 * each record in turn. It first calls func_800304DC to build two running totals and fill four
 * 104-byte entries. It then derives a value for each entry, averages the entries in pairs and
 * wraps a 16-bit counter per entry into 0..4095. func_80030330 and func_80030424 each produce four
 * words per record, using the routines at 0x8007598C and 0x80075B54. The word at 0x1F800000 is
 * shared state: func_80030330 writes it and every function reads it. Irq.Poll runs at the end of
 * each loop iteration, and each function saves the callee-saved registers it uses and restores
 * them before leaving.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 is the first record and A1 the record count. For record k, four words go into the
        /// 16-byte slot at 0x1F800000 + 180 + 16k: three from 0x8007598C and one from 0x80075B54.
        /// The count is compared as signed, so zero or a negative count writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030330(CpuContext c, IMemory m)
        {
    // The 56-byte frame holds S0–S7, FP and RA, and the epilogue reloads every one of them.
    c.SP = c.SP - 56u;
    m.WriteU32(c.SP + 44u, c.S7);
    c.S7 = 0u;
    m.WriteU32(c.SP + 48u, c.FP);
    c.FP = 0x1F800000u;
    m.WriteU32(c.SP + 40u, c.S6);
    c.S6 = 180u;
    m.WriteU32(c.SP + 36u, c.S5);
    c.S5 = c.A0;
    m.WriteU32(c.SP + 52u, c.RA);
    m.WriteU32(c.SP + 32u, c.S4);
    m.WriteU32(c.SP + 28u, c.S3);
    m.WriteU32(c.SP + 24u, c.S2);
    m.WriteU32(c.SP + 20u, c.S1);
    m.WriteU32(c.SP + 16u, c.S0);
    // A1 is parked in the caller's argument slot above this frame because A1 is overwritten before
    // each call. The loop bound is reread from that slot on every pass.
    m.WriteU32(c.SP + 60u, c.A1);
    while (true)
    {
        c.V1 = m.ReadU32(c.SP + 60u);
        c.V0 = ((int)c.S7 < (int)c.V1) ? 1u : 0u;
        if (c.V0 == 0u) break;
        c.S2 = 0u;
        // S4 is this record's output slot: 0x1F8000B4 for the first record, 0x1F8000C4 for the
        // second.
        c.S4 = c.S6 + c.FP;
        c.S1 = c.S4;
        c.S3 = c.S5 + 44u;
        // The signed halfword at S3+1790 is widened and stored at 0x1F800000. Every call below
        // reads it back from there as its second argument.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 1790u);
        c.S0 = c.S3;
        m.WriteU32(c.FP, c.V0);
        while (true)
        {
            c.V0 = ((int)c.S2 < 3) ? 1u : 0u;
            if (c.V0 == 0u) break;
            // The three inputs are the words at S3+1576, +1580 and +1584. Result i lands in slot
            // word i.
            c.A0 = m.ReadU32(c.S0 + 1576u);
            c.S0 = c.S0 + 4u;
            c.A1 = 0x1F800000u;
            c.A1 = m.ReadU32(c.A1);
            c.S2 = c.S2 + 1u;
            c.RA = 0x800303C0u;
            Dispatcher.Call(c, m, 0x8007598Cu);
            m.WriteU32(c.S1, c.V0);
            c.S1 = c.S1 + 4u;
            Irq.Poll(c, m);
        }
        // The next slot starts 16 bytes on and the next record 2880 bytes on. S3 still points into
        // the current record, so the fourth word below comes from this record.
        c.S6 = c.S6 + 16u;
        c.S5 = c.S5 + 2880u;
        c.S7 = c.S7 + 1u;
        c.A0 = m.ReadU32(c.S3 + 1612u);
        c.A1 = 0x1F800000u;
        c.A1 = m.ReadU32(c.A1);
        // The fourth word is computed from the word at S3+1612, the 0x1F800000 word and 7, and is
        // stored at slot +12.
        c.A2 = 7u;
        c.RA = 0x800303ECu;
        Dispatcher.Call(c, m, 0x80075B54u);
        m.WriteU32(c.S4 + 12u, c.V0);
        Irq.Poll(c, m);
    }
    c.RA = m.ReadU32(c.SP + 52u);
    c.FP = m.ReadU32(c.SP + 48u);
    c.S7 = m.ReadU32(c.SP + 44u);
    c.S6 = m.ReadU32(c.SP + 40u);
    c.S5 = m.ReadU32(c.SP + 36u);
    c.S4 = m.ReadU32(c.SP + 32u);
    c.S3 = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 56u;
}

        /// <summary>
        /// Fills four words at A1, in the same layout as one func_80030330 slot, from the words at
        /// A0+1576..+1584 and A0+1612. A2 is first combined with each input: via 0x8007596C for the
        /// three words and via 0x80075A5C for the fourth. This function reads the word at
        /// 0x1F800000 but never writes it, so it uses whatever an earlier caller such as
        /// func_80030330 left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030424(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 48u;
    m.WriteU32(c.SP + 32u, c.S4);
    c.S4 = c.A0;
    m.WriteU32(c.SP + 36u, c.S5);
    c.S5 = c.A1;
    m.WriteU32(c.SP + 28u, c.S3);
    c.S3 = c.A2;
    m.WriteU32(c.SP + 24u, c.S2);
    c.S2 = 0u;
    m.WriteU32(c.SP + 20u, c.S1);
    c.S1 = c.S5;
    m.WriteU32(c.SP + 16u, c.S0);
    c.S0 = c.S4;
    m.WriteU32(c.SP + 40u, c.RA);
    while (true)
    {
        c.V0 = ((int)c.S2 < 3) ? 1u : 0u;
        if (c.V0 == 0u) break;
        // A2 is held in S3 across calls. Each pass chains two calls: the result of 0x8007596C
        // becomes A0 for 0x8007598C, which also receives the 0x1F800000 word.
        c.A0 = c.S3;
        c.A1 = m.ReadU32(c.S0 + 1576u);
        c.S0 = c.S0 + 4u;
        c.S2 = c.S2 + 1u;
        c.RA = 0x80030478u;
        Dispatcher.Call(c, m, 0x8007596Cu);
        c.A1 = 0x1F800000u;
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 0x80030488u;
        Dispatcher.Call(c, m, 0x8007598Cu);
        m.WriteU32(c.S1, c.V0);
        c.S1 = c.S1 + 4u;
        Irq.Poll(c, m);
    }
    // For the fourth word, A2 is passed as the first argument of 0x80075A5C, and that result then
    // goes to 0x80075B54 with the 0x1F800000 word and 7.
    c.A1 = m.ReadU32(c.S4 + 1612u);
    c.A0 = c.S3;
    c.RA = 0x800304A0u;
    Dispatcher.Call(c, m, 0x80075A5Cu);
    c.A0 = c.V0;
    c.A1 = 0x1F800000u;
    c.A1 = m.ReadU32(c.A1);
    c.A2 = 7u;
    c.RA = 0x800304B4u;
    Dispatcher.Call(c, m, 0x80075B54u);
    m.WriteU32(c.S5 + 12u, c.V0);
    c.RA = m.ReadU32(c.SP + 40u);
    c.S5 = m.ReadU32(c.SP + 36u);
    c.S4 = m.ReadU32(c.SP + 32u);
    c.S3 = m.ReadU32(c.SP + 28u);
    c.S2 = m.ReadU32(c.SP + 24u);
    c.S1 = m.ReadU32(c.SP + 20u);
    c.S0 = m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 48u;
}

        /// <summary>
        /// S6 = A0 is the base. Over i = 0..2, with w = word at +1576+4i, S4 sums
        /// 0x80075BF4(halfword +1676+2i, w) and S5 sums (halfword +1684+2i × w) &gt;&gt; 12. The
        /// totals go to +1700 and +1704, and the function then fills four 104-byte entries starting
        /// at +1120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800304DC(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 80u;
    m.WriteU32(c.SP + 72u, c.S6);
    c.S6 = c.A0;
    m.WriteU32(c.SP + 68u, c.S5);
    c.S5 = 0u;
    m.WriteU32(c.SP + 64u, c.S4);
    c.S4 = c.S5;
    m.WriteU32(c.SP + 60u, c.S3);
    c.S3 = c.S5;
    m.WriteU32(c.SP + 52u, c.S1);
    c.S1 = c.S6 + 1664u;
    m.WriteU32(c.SP + 56u, c.S2);
    c.S2 = c.S6;
    m.WriteU32(c.SP + 76u, c.RA);
    m.WriteU32(c.SP + 48u, c.S0);
    while (true)
    {
        c.V0 = ((int)c.S3 < 3) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.A0 = c.S4;
            break;
        }
        c.A0 = c.S4;
        c.S0 = m.ReadU32(c.S2 + 1576u);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 12u);
        c.A1 = c.S0;
        c.RA = 0x80030534u;
        Dispatcher.Call(c, m, 0x80075BF4u);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 20u);
        // Only the low 32 bits of the 64-bit product are kept, then shifted arithmetically by 12.
        // For example, 0x2000 × 0x300 = 0x600000 becomes 0x600.
        var macTmp588 = ((long)((int)c.V1) * (long)((int)c.S0));
        c.LO = (uint)macTmp588;
        c.HI = (uint)(macTmp588 >> 32);
        c.S2 = c.S2 + 4u;
        c.S3 = c.S3 + 1u;
        c.S4 = c.S4 + c.V0;
        c.S1 = c.S1 + 2u;
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.A3 >> 12);
        c.S5 = c.S5 + c.V0;
        Irq.Poll(c, m);
    }
    // Both branches store +1704, and only the negative branch negates A0. So 0x80075C54 receives
    // the absolute value of the first total: -5000 becomes 5000.
    m.WriteU32(c.S6 + 1700u, c.S4);
    if (((int)c.A0) >= 0)
    {
        m.WriteU32(c.S6 + 1704u, c.S5);
    }
    else
    {
        m.WriteU32(c.S6 + 1704u, c.S5);
        c.A0 = 0u - c.A0;
    }
    c.A1 = 0x160000u;
    c.A1 = c.A1 | 0x00008000u;
    c.A2 = 12u;
    c.RA = 0x80030580u;
    Dispatcher.Call(c, m, 0x80075C54u);
    c.A0 = c.V0;
    // The comparison uses the unsigned low 16 bits. +1710 always takes the new result, while +1784
    // keeps the largest seen. With 300 stored, a result of 512 updates both; a result of 100
    // updates only +1710.
    c.V0 = (ushort)(m.ReadU16(c.S6 + 1784u));
    c.V1 = c.A0 & 0xFFFFu;
    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
    if (c.V0 == 0u)
    {
        m.WriteU16(c.S6 + 1710u, (ushort)c.A0);
    }
    else
    {
        m.WriteU16(c.S6 + 1710u, (ushort)c.A0);
        m.WriteU16(c.S6 + 1784u, (ushort)c.A0);
    }
    // S5 = 0x1BC87 is the threshold used in the last loop. S3 and S2 point at two four-word tables
    // built on the stack.
    c.A1 = 0x6488u;
    c.A2 = 7u;
    c.S4 = 0u;
    c.S5 = 0x00010000u;
    c.S5 = c.S5 | 0x0000BC87u;
    c.S3 = c.SP + 16u;
    c.S2 = c.SP + 32u;
    c.A0 = m.ReadU32(c.S6 + 1612u);
    c.S1 = 1120u;
    c.RA = 0x800305C4u;
    // The result becomes S0, the shared second argument of the four 0x8007596C calls on the
    // halfwords at +12, +14, +24 and +26 (r0..r3).
    Dispatcher.Call(c, m, 0x80075B04u);
    c.S0 = c.V0;
    c.A0 = (uint)(short)m.ReadU16(c.S6 + 12u);
    c.A1 = c.S0;
    c.RA = 0x800305D4u;
    Dispatcher.Call(c, m, 0x8007596Cu);
    // The tables end up as SP+16 = {-r0, -r0, r1, r1} and SP+32 = {-r2, r2, -r3, r3}.
    c.V0 = 0u - c.V0;
    m.WriteU32(c.SP + 20u, c.V0);
    m.WriteU32(c.SP + 16u, c.V0);
    c.A0 = (uint)(short)m.ReadU16(c.S6 + 14u);
    c.A1 = c.S0;
    c.RA = 0x800305ECu;
    Dispatcher.Call(c, m, 0x8007596Cu);
    m.WriteU32(c.SP + 28u, c.V0);
    m.WriteU32(c.SP + 24u, c.V0);
    c.A0 = (uint)(short)m.ReadU16(c.S6 + 24u);
    c.A1 = c.S0;
    c.RA = 0x80030600u;
    Dispatcher.Call(c, m, 0x8007596Cu);
    c.V1 = 0u - c.V0;
    m.WriteU32(c.SP + 32u, c.V1);
    m.WriteU32(c.SP + 36u, c.V0);
    c.A0 = (uint)(short)m.ReadU16(c.S6 + 26u);
    c.A1 = c.S0;
    c.RA = 0x80030618u;
    Dispatcher.Call(c, m, 0x8007596Cu);
    c.V1 = 0u - c.V0;
    m.WriteU32(c.SP + 40u, c.V1);
    m.WriteU32(c.SP + 44u, c.V0);
    // Entry i at +1120+104i gets +44 = first total + SP+32 table[i] and +48 = second total + SP+16
    // table[i].
    while (true)
    {
        c.V0 = (c.S4 < 4u) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.A1 = 0x00001000u;
            break;
        }
        c.A1 = 0x00001000u;
        c.V0 = m.ReadU32(c.S6 + 1700u);
        c.V1 = m.ReadU32(c.S2);
        c.S0 = c.S6 + c.S1;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.S0 + 44u, c.V0);
        c.V0 = m.ReadU32(c.S6 + 1704u);
        c.V1 = m.ReadU32(c.S3);
        c.A0 = m.ReadU32(c.S0 + 44u);
        c.V0 = c.V0 + c.V1;
        // +48 is written in both branches, and A0 becomes the absolute value of +44 for the
        // threshold test.
        if (((int)c.A0) >= 0)
        {
            m.WriteU32(c.S0 + 48u, c.V0);
        }
        else
        {
            m.WriteU32(c.S0 + 48u, c.V0);
            c.A0 = 0u - c.A0;
        }
        // Above 0x1BC87, halfword +42 gets 0x1000. Otherwise r = 0x80075A5C(|v|, 0x93), and (r <<
        // 11) >> 12 keeps the low 21 bits halved with bit 20 as the sign, before 0x800 is added.
        // For example, r = 0x400 gives 0x200 and then 0xA00.
        c.V0 = ((int)c.S5 < (int)c.A0) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.A1 = 0x93u;
            c.RA = 0x80030674u;
            Dispatcher.Call(c, m, 0x80075A5Cu);
            c.V0 = c.V0 << 11;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.A1 = c.V0 + 0x800u;
        }
        m.WriteU16(c.S0 + 42u, (ushort)c.A1);
        c.S3 = c.S3 + 4u;
        c.S2 = c.S2 + 4u;
        c.S1 = c.S1 + 104u;
        c.S4 = c.S4 + 1u;
        Irq.Poll(c, m);
    }
    c.RA = m.ReadU32(c.SP + 76u);
    c.S6 = m.ReadU32(c.SP + 72u);
    c.S5 = m.ReadU32(c.SP + 68u);
    c.S4 = m.ReadU32(c.SP + 64u);
    c.S3 = m.ReadU32(c.SP + 60u);
    c.S2 = m.ReadU32(c.SP + 56u);
    c.S1 = m.ReadU32(c.SP + 52u);
    c.S0 = m.ReadU32(c.SP + 48u);
    c.SP = c.SP + 80u;
}

        /// <summary>
        /// A0 is the first record and A1 the count, kept at SP+76 with the pass counter at SP+24.
        /// Each pass works on base = record + 44 and steps 2880 bytes, the same stride as
        /// func_80030330.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800306C0(CpuContext c, IMemory m)
        {
    c.SP = c.SP - 72u;
    c.A2 = c.SP + 16u;
    m.WriteU32(c.SP + 64u, c.FP);
    c.FP = c.A0;
    m.WriteU32(c.SP + 68u, c.RA);
    m.WriteU32(c.SP + 60u, c.S7);
    m.WriteU32(c.SP + 56u, c.S6);
    m.WriteU32(c.SP + 52u, c.S5);
    m.WriteU32(c.SP + 48u, c.S4);
    m.WriteU32(c.SP + 44u, c.S3);
    m.WriteU32(c.SP + 40u, c.S2);
    m.WriteU32(c.SP + 36u, c.S1);
    m.WriteU32(c.SP + 32u, c.S0);
    m.WriteU32(c.SP + 76u, c.A1);
    // SP+16 and SP+20 are one flag word per pair of entries. Their address is kept at SP+28.
    m.WriteU32(c.SP + 24u, 0u);
    m.WriteU32(c.SP + 28u, c.A2);
    while (true)
    {
        c.A3 = m.ReadU32(c.SP + 24u);
        c.A2 = m.ReadU32(c.SP + 76u);
        c.V0 = ((int)c.A3 < (int)c.A2) ? 1u : 0u;
        if (c.V0 == 0u) break;
        c.S7 = c.FP + 44u;
        c.S6 = c.S7;
        c.A0 = c.S7;
        c.RA = 0x80030724u;
        // func_800304DC refreshes words +44 and +48 of each entry, which the next loop reads.
        Dispatcher.Call(c, m, 0x800304DCu);
        c.S2 = 0u;
        c.V0 = 0x80090000u;
        c.S4 = c.V0 + 0x3150u;
        c.S3 = 1120u;
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 16u, 0u);
        while (true)
        {
            c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
            if (c.V0 == 0u) break;
            c.S1 = c.S6 + c.S3;
            // An entry whose byte +99 is nonzero keeps its old +24 word and sets no flag.
            c.V0 = m.ReadU8(c.S1 + 99u);
            if (c.V0 != 0u)
            {
                c.A3 = 0x80090000u;
            }
            else
            {
                c.A3 = 0x80090000u;
                c.A3 = c.A3 + 0x3950u;
                // The low 12 bits of halfword +12 index two signed-halfword tables, at 0x80093950
                // and 0x80093150. For example, 0x1234 gives index 0x234, a byte offset of 0x468.
                c.V0 = (ushort)m.ReadU16(c.S1 + 12u);
                c.A1 = m.ReadU32(c.S1 + 44u);
                c.V0 = c.V0 & 0xFFFu;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A3;
                c.A0 = (uint)(short)m.ReadU16(c.V0);
                c.RA = 0x8003077Cu;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                c.V1 = (ushort)m.ReadU16(c.S1 + 12u);
                c.A1 = m.ReadU32(c.S1 + 48u);
                c.V1 = c.V1 & 0xFFFu;
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 + c.S4;
                c.A0 = (uint)(short)m.ReadU16(c.V1);
                c.S0 = c.V0;
                c.RA = 0x8003079Cu;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                // +24 = 0x80075A5C(first table, +44) − 0x80075A5C(second table, +48). The flag for
                // pair i >> 1 is then set to 1: entries 0 and 1 use SP+16, entries 2 and 3 use
                // SP+20.
                c.S0 = c.S0 - c.V0;
                c.V0 = (uint)((int)c.S2 >> 1);
                c.V0 = c.V0 << 2;
                m.WriteU32(c.S1 + 24u, c.S0);
                c.A2 = m.ReadU32(c.SP + 28u);
                c.V1 = 1u;
                c.V0 = c.A2 + c.V0;
                m.WriteU32(c.V0, c.V1);
            }
            c.S3 = c.S3 + 104u;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S2 = 0u;
        c.S5 = c.S6;
        c.S4 = c.S6;
        c.S3 = 104u;
        c.S1 = c.S6;
        c.S0 = m.ReadU32(c.SP + 28u);
        while (true)
        {
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
            if (c.V0 == 0u) break;
            // Pair p is skipped only when its flag is 0 and the byte at base+890+p is nonzero.
            c.V0 = m.ReadU32(c.S0);
            bool skipAverage = false;
            if (c.V0 != 0u)
            {
                c.V0 = c.S6 + c.S3;
            }
            else
            {
                c.V0 = c.S6 + c.S3;
                c.V0 = c.S6 + c.S2;
                c.V0 = m.ReadU8(c.V0 + 890u);
                skipAverage = c.V0 != 0u;
                c.V0 = c.S6 + c.S3;
            }
            if (!skipAverage)
            {
                // Averages the +24 words of entries 2p and 2p+1. Adding the sign bit before the
                // shift rounds toward zero, so 5 gives 2 and -5 gives -2. The result goes through
                // 0x80075A5C with halfword base+1000+2p and is stored at base+1588+4p.
                c.A1 = m.ReadU32(c.S1 + 1144u);
                c.V0 = m.ReadU32(c.V0 + 1144u);
                c.A0 = (uint)(short)m.ReadU16(c.S4 + 1000u);
                c.A1 = c.A1 + c.V0;
                c.V0 = c.A1 >> 31;
                c.A1 = c.A1 + c.V0;
                c.A1 = (uint)((int)c.A1 >> 1);
                c.RA = 0x80030880u;
                Dispatcher.Call(c, m, 0x80075A5Cu);
                m.WriteU32(c.S5 + 1588u, c.V0);
            }
            c.S5 = c.S5 + 4u;
            c.S4 = c.S4 + 2u;
            c.S3 = c.S3 + 208u;
            c.S1 = c.S1 + 208u;
            c.S0 = c.S0 + 4u;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S1 = 0u;
        c.S2 = 1120u;
        while (true)
        {
            c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
            if (c.V0 == 0u) break;
            c.S0 = c.S6 + c.S2;
            // For each entry, the step is 0x80075C14(0x1F800000 word, +24) × halfword
            // base+1000+2(i >> 1), shifted right by 12 and passed to 0x8007596C with 652. That
            // step is then added to halfword +32.
            c.A0 = 0x1F800000u;
            c.A0 = m.ReadU32(c.A0);
            c.A1 = m.ReadU32(c.S0 + 24u);
            c.RA = 0x800308C8u;
            Dispatcher.Call(c, m, 0x80075C14u);
            c.V1 = (uint)((int)c.S1 >> 1);
            c.V1 = c.V1 << 1;
            c.V1 = c.S7 + c.V1;
            c.V1 = (uint)(short)m.ReadU16(c.V1 + 1000u);
            var macTmp589 = ((long)((int)c.V0) * (long)((int)c.V1));
            c.LO = (uint)macTmp589;
            c.HI = (uint)(macTmp589 >> 32);
            c.A1 = 652u;
            c.A2 = c.LO;
            c.A0 = (uint)((int)c.A2 >> 12);
            c.RA = 0x800308F0u;
            Dispatcher.Call(c, m, 0x8007596Cu);
            c.V1 = (ushort)(m.ReadU16(c.S0 + 32u));
            c.V1 = c.V1 + c.V0;
            c.A0 = c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            // The first loop subtracts 0x1000 while the sign-extended low 16 bits are at least
            // 4096, and the second adds 0x1000 while they are negative. The result lies in
            // 0..4095: 4000 + 200 gives 104, and 10 − 30 gives 4076.
            c.V1 = (((int)c.V1 < 4096) ? 1u : 0u);
            if (c.V1 != 0u)
            {
                c.V0 = c.A0 << 16;
            }
            else
            {
                c.V0 = c.A0 << 16;
                c.V0 = c.A0 - 0x1000u;
                while (true)
                {
                    c.A0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (((int)c.V0 < 4096) ? 1u : 0u);
                    if (c.V0 != 0u) break;
                    c.V0 = c.A0 - 0x1000u;
                    Irq.Poll(c, m);
                }
                c.V0 = c.A0 - 0x1000u;
                c.V0 = c.A0 << 16;
            }
            if (((int)c.V0) >= 0)
            {
                c.V0 = c.A0 + 0x1000u;
            }
            else
            {
                c.V0 = c.A0 + 0x1000u;
                while (true)
                {
                    c.A0 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (((int)c.V0) >= 0) break;
                    c.V0 = c.A0 + 0x1000u;
                    Irq.Poll(c, m);
                }
                c.V0 = c.A0 + 0x1000u;
            }
            // Only the low 16 bits are stored.
            m.WriteU16(c.S0 + 32u, (ushort)c.A0);
            c.S2 = c.S2 + 104u;
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        c.A3 = m.ReadU32(c.SP + 24u);
        c.FP = c.FP + 0xB40u;
        c.A3 = c.A3 + 1u;
        m.WriteU32(c.SP + 24u, c.A3);
        Irq.Poll(c, m);
    }
    // Restores the saved registers and releases the 72-byte frame.
    c.RA = m.ReadU32(c.SP + 68u);
    c.FP = m.ReadU32(c.SP + 64u);
    c.S7 = m.ReadU32(c.SP + 60u);
    c.S6 = m.ReadU32(c.SP + 56u);
    c.S5 = m.ReadU32(c.SP + 52u);
    c.S4 = m.ReadU32(c.SP + 48u);
    c.S3 = m.ReadU32(c.SP + 44u);
    c.S2 = m.ReadU32(c.SP + 40u);
    c.S1 = m.ReadU32(c.SP + 36u);
    c.S0 = m.ReadU32(c.SP + 32u);
    c.SP = c.SP + 72u;
}

    }
}
