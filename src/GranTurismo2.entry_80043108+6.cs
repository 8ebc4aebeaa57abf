/*
 * Six translated routines work on a CpuContext register set and IMemory, following MIPS
 * conventions: arguments go in A0–A3 and results come back in V0. Routines that call others first
 * save RA and the S registers they use in a stack frame, then reach other code through
 * Dispatcher.Call with RA set to the resume address; a target such as 2147758940 is 0x8004335C,
 * one of the methods here. The data is an array of elements 2880 bytes apart, each with four
 * records 104 bytes apart starting 1164 bytes in, plus a table at 528482304 holding 96 bytes per
 * element and 24 per record. 80043388 fills record halfwords through 8004335C, which runs 800431A0
 * then 8004323C, and then writes the table; 800434DC hands each table entry to the routine at
 * 80028830; 80043578 reads the table back into the records and updates per-element state bytes.
 * 80043108 stands apart, splitting a signed byte into three outputs. Irq.Poll runs at loop back
 * edges and at some forward jumps so pending interrupts get serviced.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Splits the signed low byte v of A0 into three words written to the addresses in A1, A2 and
    /// A3. The result depends on the range of v: 64..127 gives 126, 127-v, 0; 32..63 gives 126,
    /// (95-v)*2, 0; 0..31 gives v*4, 126, 0; -63..-1 gives 0, 126+2v, -2v; below -63 gives three
    /// zeros. For v=40 the outputs are 126, 110, 0, and for v=-10 they are 0, 106, 20.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80043108(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The shift pair sign-extends bit 7, so a low byte of 0xC0 becomes -64 whatever the upper
        // bits of A0 hold.
        c.A0 = c.A0 << 24;
        c.V1 = (uint)((int)c.A0 >> 24);
        c.V0 = (uint)((int)c.V1 < (int)64 ? 1 : 0);
        if(c.V0 != 0u) goto L1;
        c.V0 = (uint)((int)c.V1 < (int)32 ? 1 : 0);
        c.V0 = (uint)((int)126);
        m.WriteU32(c.A1, c.V0);
        // At the top of the range v=64 gives 63 and v=127 gives 0.
        c.V0 = 127;
        c.V0 = c.V0 - c.V1;
        // Shared tail for the three non-negative ranges; A3 is always zero on this path.
        L0:
        m.WriteU32(c.A2, c.V0);
        m.WriteU32(c.A3, 0u);
        return;
        L1:
        c.V0 = (uint)((int)c.V1 < (int)32 ? 1 : 0);
        if(c.V0 != 0u) goto L2;
        c.V0 = 126;
        m.WriteU32(c.A1, c.V0);
        c.V0 = 95;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 1;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L2:
        if((int)c.V1 < 0) goto L3;
        c.V0 = c.V1 << 2;
        m.WriteU32(c.A1, c.V0);
        c.V0 = 126;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L3:
        c.V0 = (uint)((int)c.V1 < -63 ? 1 : 0);
        if(c.V0 != 0u) goto L4;
        // Negate and double: v=-63 gives 126 for A3 and 0 for A2, so A2+A3 stays 126 across this
        // range.
        c.V1 = 0u - c.V1;
        c.V1 = c.V1 << 1;
        c.V0 = 126;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(c.A1, 0u);
        m.WriteU32(c.A2, c.V0);
        m.WriteU32(c.A3, c.V1);
        return;
        L4:
        c.V1 = 0u - c.V1;
        m.WriteU32(c.A3, 0u);
        m.WriteU32(c.A2, 0u);
        m.WriteU32(c.A1, 0u);
        return;
    }

    /// <summary>
    /// Calls the routine at 8007596C four times, on signed halfword pairs from the element in A0:
    /// (1644,12), (1644,14), (1652,24) and (1652,26). With results a, b, c, d in call order it
    /// stores a-c at 1160, a+c at 1264, -d-b at 1368 and d-b at 1472. That is offset 40 of each of
    /// the four 104-byte records.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800431A0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The 40-byte frame holds RA and S0–S3, so the caller's callee-saved registers come back
        // unchanged.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 1644u);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 12u);
        c.RA = 2147758540u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 1644u);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 14u);
        // Each result is parked in an S register because V0 and the argument registers are
        // overwritten by the next call.
        c.S2 = c.V0;
        c.RA = 2147758556u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 1652u);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 24u);
        c.S3 = c.V0;
        c.RA = 2147758572u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 1652u);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 26u);
        c.S0 = c.V0;
        c.RA = 2147758588u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.V1 = c.S2 - c.S0;
        c.S0 = c.S0 + c.S2;
        // Only the low 16 bits are stored, so sums outside the signed 16-bit range wrap.
        m.WriteU16(c.S1 + 1160u, (ushort)c.V1);
        c.V1 = 0;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 - c.S3;
        c.V0 = c.V0 - c.S3;
        m.WriteU16(c.S1 + 1264u, (ushort)c.S0);
        m.WriteU16(c.S1 + 1368u, (ushort)c.V1);
        m.WriteU16(c.S1 + 1472u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Same pattern with eight calls to 8007596C. Halfwords 1640 and 1642 are paired with 12 and
    /// 14, and 1648 and 1650 with 24 and 26. Naming results p,q,r,s,t,u,w,x in call order, record 0
    /// gets p-t and q-u at 1156/1158, record 1 gets t+p and u+q at 1260/1262, record 2 gets -w-r
    /// and -x-s at 1364/1366, and record 3 gets w-r and x-s at 1468/1470. These are offsets 36 and
    /// 38 of each record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8004323C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1640u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 12u);
        c.RA = 2147758712u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1642u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 12u);
        c.S5 = c.V0;
        c.RA = 2147758728u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1640u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 14u);
        c.S4 = c.V0;
        c.RA = 2147758744u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1642u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 14u);
        c.S7 = c.V0;
        c.RA = 2147758760u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1648u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 24u);
        c.S6 = c.V0;
        c.RA = 2147758776u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1650u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 24u);
        c.S2 = c.V0;
        c.RA = 2147758792u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1648u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 26u);
        c.S1 = c.V0;
        c.RA = 2147758808u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 1650u);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 26u);
        c.S3 = c.V0;
        c.RA = 2147758824u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        c.V1 = c.S5 - c.S2;
        m.WriteU16(c.S0 + 1156u, (ushort)c.V1);
        c.V1 = c.S4 - c.S1;
        c.S2 = c.S2 + c.S5;
        c.S1 = c.S1 + c.S4;
        m.WriteU16(c.S0 + 1158u, (ushort)c.V1);
        c.V1 = 0;
        c.V1 = c.V1 - c.S3;
        c.V1 = c.V1 - c.S7;
        m.WriteU16(c.S0 + 1364u, (ushort)c.V1);
        c.V1 = 0;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 - c.S6;
        c.S3 = c.S3 - c.S7;
        c.V0 = c.V0 - c.S6;
        m.WriteU16(c.S0 + 1260u, (ushort)c.S2);
        m.WriteU16(c.S0 + 1262u, (ushort)c.S1);
        m.WriteU16(c.S0 + 1366u, (ushort)c.V1);
        m.WriteU16(c.S0 + 1468u, (ushort)c.S3);
        m.WriteU16(c.S0 + 1470u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// Runs 800431A0 and then 8004323C on the same element pointer. S0 keeps A0 across the first
    /// call so the second gets the same pointer. Together the two calls fill offsets 36, 38 and 40
    /// of all four records.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8004335C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2147758960u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147758496u);
        c.A0 = c.S0;
        c.RA = 2147758968u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147758652u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// A0 points at A1 elements 2880 bytes apart. The first pass runs 8004335C on element+44 for
    /// every element. The second pass reads those record halfwords and writes one 24-byte table
    /// entry per record at 528482304, 96 bytes per element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80043388(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48u, c.FP);
        c.FP = c.A1;
        m.WriteU32(c.SP + 36u, c.S5);
        // S5 counts elements and each loop ends once S5 >= FP under a signed compare, so a count
        // of zero or less runs neither pass.
        c.S5 = 0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S1;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        L0:
        c.V0 = (uint)((int)c.S5 < (int)c.FP ? 1 : 0);
        if(c.V0 == 0u) goto L1;
        // S1 does not change in this loop, so S6 ends up holding the array start that the second
        // pass begins from.
        c.S6 = c.S1;
        c.A0 = c.S0 + 44u;
        c.RA = 2147759064u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147758940u);
        c.S0 = c.S0 + 2880u;
        c.S5 = c.S5 + 1u;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L1:
        c.S5 = 0;
        c.S7 = c.S5;
        L2:
        c.V0 = (uint)((int)c.S5 < (int)c.FP ? 1 : 0);
        if(c.V0 == 0u) goto L8;
        c.S1 = c.S6 + 44u;
        c.S4 = 0;
        c.S3 = c.S7;
        // Wheel records start 1120 past S1 and are 104 bytes apart, which is where 8004335C's
        // outputs at offsets 36, 38 and 40 land.
        c.S2 = 1120u;
        L3:
        c.V0 = (uint)((int)c.S4 < (int)4 ? 1 : 0);
        if(c.V0 == 0u) goto L7;
        c.S0 = c.S1 + c.S2;
        c.A0 = m.ReadU32(c.S0 + 44u);
        c.A1 = m.ReadU32(c.S0 + 48u);
        c.RA = 2147759136u;
        // The record words at 44 and 48 go to the routine at 8003C360, and its result, together
        // with 82, goes to 80075BF4.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147730272u);
        c.A0 = c.V0;
        c.A1 = 82;
        c.RA = 2147759148u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
        c.V1 = c.V0;
        // Signed clamp: results above 4096 become 4096 (5000 becomes 4096), while negative results
        // pass through. The value is stored at record +64, which 80043578 later hands to 8007596C.
        c.V0 = (uint)((int)c.V1 < (int)4097 ? 1 : 0);
        c.A2 = 528482304u;
        if(c.V0 != 0u) goto L4;
        c.V1 = 4096;
        L4:
        m.WriteU16(c.S0 + 64u, (ushort)c.V1);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 36u);
        c.V0 = m.ReadU32(c.S1 + 1628u);
        // A0 is the table entry at base + 96*element + 24*record; S3 advances 24 per record and S7
        // advances 96 per element.
        c.A0 = c.S3 + c.A2;
        c.V0 = c.V0 + c.V1;
        // Each word is an element word at 1628, 1636 or 1632 plus the signed record halfword at
        // 36, 40 or 38, times 16. For example, 100 + (-3) = 97 is stored as 1552. Entry fields
        // +12, +16 and +20 take record offsets 36, 40 and 38 in that order.
        c.V0 = c.V0 << 4;
        m.WriteU32(c.A0 + 12u, c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 40u);
        c.V0 = m.ReadU32(c.S1 + 1636u);
        c.S3 = c.S3 + 24u;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        m.WriteU32(c.A0 + 16u, c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
        c.V0 = m.ReadU32(c.S1 + 1632u);
        c.S2 = c.S2 + 104u;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        m.WriteU32(c.A0 + 20u, c.V0);
        // The element's unsigned halfword at 1536 is copied into +8 of all four entries.
        c.V0 = (uint)m.ReadU16(c.S1 + 1536u);
        c.S4 = c.S4 + 1u;
        m.WriteU16(c.A0 + 8u, (ushort)c.V0);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L3;
        L7:
        c.S7 = c.S7 + 96u;
        c.S6 = c.S6 + 2880u;
        c.S5 = c.S5 + 1u;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L2;
        L8:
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
        return;
    }

    /// <summary>
    /// For each of A1 elements, passes the four entry pointers base + 4 + 96*i + 24*k, where base
    /// is the 528482304 table, to the routine at 80028830. The first argument is always 2148204544
    /// minus 27392. The masks on the constants change nothing, because their low halves are already
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800434DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 0;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = (uint)(528482304U & 0xFFFF0000);
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = (uint)(2148204544U & 0xFFFF0000);
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 4;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        L0:
        c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
        if(c.V0 == 0u) goto L4;
        c.S1 = 0;
        c.S0 = c.S2 + c.S5;
        L1:
        c.V0 = (uint)((int)c.S1 < (int)4 ? 1 : 0);
        if(c.V0 == 0u) goto L3;
        c.A0 = c.S4 - 27392u;
        c.A1 = c.S0;
        c.RA = 2147759416u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147649584u);
        c.S0 = c.S0 + 24u;
        c.S1 = c.S1 + 1u;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L1;
        L3:
        c.S2 = c.S2 + 96u;
        c.S3 = c.S3 + 1u;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L4:
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Walks A1 elements from A0 together with their table rows. It updates each of the four
    /// records from its table entry, then runs per-element state logic. The inner loop uses every S
    /// register, so the element index, table offset, table pointer and element pointer live at
    /// SP+16, 28, 32 and 36. The count is spilled to SP+84, the caller's argument slot for A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80043578(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 80u;
        c.A3 = 528482304u;
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 72u, c.FP);
        m.WriteU32(c.SP + 68u, c.S7);
        m.WriteU32(c.SP + 64u, c.S6);
        m.WriteU32(c.SP + 60u, c.S5);
        m.WriteU32(c.SP + 56u, c.S4);
        m.WriteU32(c.SP + 52u, c.S3);
        m.WriteU32(c.SP + 48u, c.S2);
        m.WriteU32(c.SP + 44u, c.S1);
        m.WriteU32(c.SP + 40u, c.S0);
        m.WriteU32(c.SP + 84u, c.A1);
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        m.WriteU32(c.SP + 32u, c.A3);
        m.WriteU32(c.SP + 36u, c.A0);
        L0:
        c.T0 = m.ReadU32(c.SP + 16u);
        c.A3 = m.ReadU32(c.SP + 84u);
        c.V0 = (uint)((int)c.T0 < (int)c.A3 ? 1 : 0);
        if(c.V0 == 0u) goto L25;
        c.S5 = 0;
        c.FP = c.S5;
        c.S7 = m.ReadU32(c.SP + 28u);
        c.T0 = m.ReadU32(c.SP + 32u);
        c.A3 = m.ReadU32(c.SP + 36u);
        c.S6 = 1120;
        // Per element, SP+20 counts records whose state byte at +20 is 2 or more, and SP+24 counts
        // entries with bit value 2 set in their byte at +6. S5 counts records that hit the
        // 0x7FFFFFFF marker or state 6.
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 24u, 0u);
        c.V0 = (uint)m.ReadU16(c.T0 + 8u);
        c.S3 = c.A3 + 44u;
        // Copies the halfword at +8 of the element's first entry into the word at element+44+1536,
        // the place 80043388 read it from.
        m.WriteU32(c.S3 + 1536u, c.V0);
        L1:
        c.V0 = (uint)((int)c.FP < (int)4 ? 1 : 0);
        if(c.V0 == 0u) goto L20;
        // V0 becomes 0x7FFFFFFF (2147418112 with a low half of 65535), the marker compared against
        // the entry word at +24.
        c.V0 = (uint)((int)2147418112 & 0xFFFF0000);
        c.V0 = c.V0 | 65535;
        c.T0 = (uint)(528482304U & 0xFFFF0000);
        c.A2 = c.S7 + c.T0;
        c.V1 = m.ReadU32(c.A2 + 24u);
        c.S2 = c.S3 + c.S6;
        if(c.V1 == c.V0) goto L17;
        // The new word goes to record +4, and record +0 gets (new + previous) >> 5 using an
        // arithmetic shift: previous 100 and new 60 give 160 >> 5 = 5.
        c.V0 = m.ReadU32(c.S2 + 4u);
        m.WriteU32(c.S2 + 4u, c.V1);
        c.V0 = c.V1 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 5);
        m.WriteU32(c.S2 + 0u, c.V0);
        c.V0 = (uint)m.ReadU8(c.A2 + 4u);
        m.WriteU8(c.S2 + 20u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.A2 + 5u);
        m.WriteU8(c.S2 + 21u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.A2 + 6u);
        c.V0 = c.V0 & 2;
        if(c.V0 == 0u) goto L6;
        c.A3 = m.ReadU32(c.SP + 24u);
        c.A3 = c.A3 + 1u;
        m.WriteU32(c.SP + 24u, c.A3);
        L6:
        c.V1 = (uint)m.ReadU8(c.S2 + 20u);
        // This is an unsigned compare, so every state from 2 to 255 increments SP+20; both paths
        // load 6 for the test that follows.
        c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
        if(c.V0 == 0u) goto L9;
        c.V0 = 6;
        goto L10;
        L9:
        c.V0 = 6;
        c.T0 = m.ReadU32(c.SP + 20u);
        c.T0 = c.T0 + 1u;
        m.WriteU32(c.SP + 20u, c.T0);
        L10:
        if(c.V1 == c.V0) goto L14;
        c.A3 = (uint)(2147745792U & 0xFFFF0000);
        goto L15;
        L14:
        c.A3 = (uint)(2147745792U & 0xFFFF0000);
        c.V0 = 5;
        m.WriteU8(c.S2 + 20u, (byte)c.V0);
        c.S5 = c.S5 + 1u;
        L15:
        c.V0 = (uint)m.ReadU8(c.S2 + 20u);
        c.A3 = c.A3 + 28552u;
        c.V1 = c.V0 << 1;
        c.V0 = c.V1 + c.A3;
        c.S4 = (uint)(short)m.ReadU16(c.V0);
        if(c.S4 != 0u) goto L16;
        c.T0 = (uint)(2147745792U & 0xFFFF0000);
        goto L7;
        L16:
        c.T0 = (uint)(2147745792U & 0xFFFF0000);
        c.T0 = c.T0 + 28568u;
        c.V0 = c.V1 + c.T0;
        c.S0 = (uint)(short)m.ReadU16(c.V0);
        c.A1 = m.ReadU32(c.A2 + 12u);
        c.S1 = m.ReadU32(c.A2 + 20u);
        // The second-table value goes to 80075BF4 twice, once with entry word +12 and once with
        // +20. S0 still holds it for the second call because S0 is reassigned only after A0 is
        // loaded.
        c.A0 = c.S0;
        c.RA = 2147759848u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.S0 = c.V0;
        c.RA = 2147759864u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965940u);
        // The low 12 bits of each result, doubled, index halfword tables at 2148073472+12624 and
        // +14672; a result of 4100 gives index 4, byte offset 8.
        c.S0 = c.S0 & 4095;
        c.S0 = c.S0 << 1;
        c.A3 = (uint)(2148073472U & 0xFFFF0000);
        c.A3 = c.A3 + 12624u;
        c.S0 = c.S0 + c.A3;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 1;
        c.T0 = (uint)(2148073472U & 0xFFFF0000);
        c.T0 = c.T0 + 14672u;
        c.V0 = c.V0 + c.T0;
        c.A3 = (uint)(2147745792U & 0xFFFF0000);
        c.A3 = c.A3 + 28584u;
        c.V1 = (uint)m.ReadU8(c.S2 + 20u);
        c.A0 = (uint)(short)m.ReadU16(c.S0);
        c.V0 = (uint)(short)m.ReadU16(c.V0);
        c.V1 = c.V1 + c.A3;
        c.V1 = (uint)m.ReadU8(c.V1);
        // If the third-table byte for the state is nonzero, the sum of both lookups goes to
        // 8007596C with the clamped record +64 value, and the result replaces the sum.
        if(c.V1 != 0u) goto L18;
        c.V0 = c.A0 + c.V0;
        goto L19;
        L18:
        c.V0 = c.A0 + c.V0;
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 64u);
        c.A0 = c.V0;
        c.RA = 2147759956u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147965292u);
        L19:
        long a = (long)(int)c.V0 * (long)(int)c.S4;
        c.LO = (uint)(a & 0xFFFFFFFFL);
        c.HI = (uint)((ulong)a >> 32);
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.A3 >> 12);
        m.WriteU16(c.S2 + 66u, (ushort)c.V0);
        goto L8;
        L17:
        c.S5 = c.S5 + 1u;
        L7:
        m.WriteU16(c.S2 + 66u, (ushort)0);
        L8:
        c.S7 = c.S7 + 24u;
        c.S6 = c.S6 + 104u;
        c.FP = c.FP + 1u;
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L1;
        L20:
        c.T0 = m.ReadU32(c.SP + 24u);
        if(c.T0 == 0u) goto L22;
        c.RA = 2147760024u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147752632u);
        if(c.V0 == 0u) goto L22;
        c.V0 = (uint)m.ReadU8(c.S3 + 1933u);
        c.V0 = c.V0 | 16;
        goto L23;
        L22:
        c.V0 = (uint)m.ReadU8(c.S3 + 1933u);
        c.V0 = c.V0 & 239;
        L23:
        m.WriteU8(c.S3 + 1933u, (byte)c.V0);
        c.A0 = c.S3;
        c.RA = 2147760068u;
        // The code that follows runs only when 80041A28 returns 1 and byte 1786 is zero; otherwise
        // control goes straight to advancing.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147752488u);
        c.V1 = 1;
        if(c.V0 != c.V1) goto L24;
        c.V0 = (uint)m.ReadU8(c.S3 + 1786u);
        if(c.V0 == 0u) goto L26;
        c.V0 = 4;
        goto L24;
        L26:
        c.V0 = 4;
        // When all four records were counted in S5, byte 1787 becomes 255 and S0 becomes 1,
        // skipping the increment.
        if(c.S5 == c.V0) goto L27;
        c.S0 = 0;
        goto L28;
        L27:
        c.S0 = 0;
        c.V0 = 255;
        m.WriteU8(c.S3 + 1787u, (byte)c.V0);
        c.S0 = c.V1;
        goto L31;
        L28:
        c.A3 = m.ReadU32(c.SP + 24u);
        // Otherwise byte 1787 is incremented with S0 = 1 in two cases. The first is when all four
        // entries had flag 2 and 80036BDC(word 1540, 0) returns nonzero. The second is when the
        // byte at 2149384192 - 26400 + 49020 + 10 equals 3 and all four state bytes were 2 or
        // more.
        if(c.A3 == c.V0) goto L29;
        c.V0 = (uint)(2149384192U & 0xFFFF0000);
        goto L30;
        L29:
        c.V0 = (uint)(2149384192U & 0xFFFF0000);
        c.A0 = m.ReadU32(c.S3 + 1540u);
        c.A1 = 0u;
        c.RA = 2147760148u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147707868u);
        if(c.V0 != 0u) goto L32;
        c.V0 = (uint)(2149384192U & 0xFFFF0000);
        goto L30;
        L32:
        c.V0 = (uint)(2149384192U & 0xFFFF0000);
        goto L33;
        L30:
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)m.ReadU8(c.V0 + 10u);
        c.V0 = 3;
        if(c.V1 == c.V0) goto L34;
        c.V0 = 4;
        goto L31;
        L34:
        c.V0 = 4;
        c.T0 = m.ReadU32(c.SP + 20u);
        if(c.T0 != c.V0) goto L31;
        L33:
        c.V0 = (uint)m.ReadU8(c.S3 + 1787u);
        c.S0 = 1;
        c.V0 = c.V0 + c.S0;
        m.WriteU8(c.S3 + 1787u, (byte)c.V0);
        L31:
        if(c.S0 != 0u) goto L35;
        m.WriteU8(c.S3 + 1787u, (byte)0);
        goto L24;
        L35:
        c.V0 = (uint)m.ReadU8(c.S3 + 1787u);
        if(c.V0 == 0u) goto L24;
        c.A0 = (uint)m.ReadU8(c.S3 + 1116u);
        c.A1 = 2;
        c.RA = 2147760260u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571384u);
        c.V0 = 2;
        m.WriteU8(c.S3 + 1786u, (byte)c.V0);
        L24:
        c.A3 = m.ReadU32(c.SP + 28u);
        c.T0 = m.ReadU32(c.SP + 32u);
        c.A3 = c.A3 + 96u;
        m.WriteU32(c.SP + 28u, c.A3);
        c.A3 = m.ReadU32(c.SP + 36u);
        c.T0 = c.T0 + 96u;
        m.WriteU32(c.SP + 32u, c.T0);
        c.T0 = m.ReadU32(c.SP + 16u);
        c.A3 = c.A3 + 2880u;
        c.T0 = c.T0 + 1u;
        m.WriteU32(c.SP + 36u, c.A3);
        m.WriteU32(c.SP + 16u, c.T0);
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto L0;
        L25:
        c.RA = m.ReadU32(c.SP + 76u);
        c.FP = m.ReadU32(c.SP + 72u);
        c.S7 = m.ReadU32(c.SP + 68u);
        c.S6 = m.ReadU32(c.SP + 64u);
        c.S5 = m.ReadU32(c.SP + 60u);
        c.S4 = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
        return;
    }
}
