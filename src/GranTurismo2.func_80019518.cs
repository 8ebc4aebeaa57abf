/*
 * Builds the data for the slot whose index is the signed byte at +3198 of the record in A0, then
 * sets the byte at +3196 plus that index to 1. First it fills the slot's sub-records through
 * dispatched calls, passing the fifth to eighth stack arguments and three bytes copied from A3.
 * When A2 is nonzero, A2 is read as a point list and the points are scaled into three stack
 * tables. It then steps a position by 250 and, for each step, stores two halfwords computed by
 * calls on the points around that position into 80-entry arrays at +2556 and +2876. When A2 is
 * zero, one dispatched call replaces that work.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80019518(CpuContext c, IMemory m) {
        // A0 is kept in its home slot SP+856 and reloaded before each use, because A0 is reused
        // for call arguments. S4 points at the fifth argument, whose halfwords at +0 and +4 serve
        // later as scale factors.
        c.SP = c.SP - 856u;
        m.WriteU32(c.SP + 832u, c.S4);
        c.S4 = m.ReadU32(c.SP + 872u);
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 824u, c.S2);
        c.S2 = (uint)m.ReadU8(c.V0 - 26400u);
        m.WriteU32(c.SP + 840u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 828u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 844u, c.S7);
        c.S7 = c.A3;
        m.WriteU32(c.SP + 836u, c.S5);
        // S5 is 1 when A2 is nonzero and picks the branch near the end.
        c.S5 = (uint)(0u < c.S3 ? 1 : 0);
        m.WriteU32(c.SP + 852u, c.RA);
        m.WriteU32(c.SP + 848u, c.FP);
        m.WriteU32(c.SP + 820u, c.S1);
        m.WriteU32(c.SP + 816u, c.S0);
        m.WriteU32(c.SP + 856u, c.A0);
        // FP is the slot index. Per-slot fields are reached as +2044 plus 256, +44, +88 plus 24,
        // +280 plus 156, +1776 plus 134, +592 plus 592 and +136 plus 68, each per slot, and
        // halfword arrays with 160 bytes per slot.
        c.FP = (uint)(sbyte)m.ReadU8(c.A0 + 3198u);
        c.V1 = 542113792u;
        c.V0 = (uint)(short)m.ReadU16(c.S4);
        c.V1 = c.V1 | 51705u;
        // Shifts build A1 = 1000v (31v, 124v, 125v, 1000v). The multiply-high by V1 followed by HI
        // >> 7 divides by 1014. Example: v = 2028 gives 2028000/1014 = 2000.
        c.A1 = c.V0 << 5;
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        long a = (long)(int)c.A1 * (long)(int)c.V1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.A0 = c.FP << 8;
        c.T5 = m.ReadU32(c.SP + 856u);
        c.A0 = c.A0 + 2044u;
        c.A0 = c.T5 + c.A0;
        // Subtracting the sign bit makes the division round toward zero for negative values.
        c.A1 = (uint)((int)c.A1 >> 31);
        c.T6 = c.HI;
        c.V0 = (uint)((int)c.T6 >> 7);
        c.A1 = c.V0 - c.A1;
        c.RA = 2147587504u;
        // The first call gets this slot's +2044 block and the scaled value. The next call gets the
        // same block with a fixed address in A1.
        Dispatcher.Call(c, m, 2147556272u);
        c.S0 = c.FP << 8;
        c.A0 = c.S0 + 2044u;
        c.A1 = 2148532224u;
        c.T7 = m.ReadU32(c.SP + 856u);
        c.A1 = c.A1 - 31325u;
        c.A0 = c.T7 + c.A0;
        c.RA = 2147587532u;
        Dispatcher.Call(c, m, 2148061216u);
        // A0 = (12*FP - FP)*4 = 44*FP, so for slot 1 the pointer to +2300 (2044+256) is stored at
        // +76 (44+32).
        c.S1 = c.FP << 1;
        c.S1 = c.S1 + c.FP;
        c.A0 = c.S1 << 2;
        c.A0 = c.A0 - c.FP;
        c.A0 = c.A0 << 2;
        c.T8 = m.ReadU32(c.SP + 856u);
        c.A1 = 0xFFFFFFFFu;
        c.S0 = c.S0 + c.T8;
        c.S0 = c.S0 + 2044u;
        c.A0 = c.A0 + c.T8;
        m.WriteU32(c.A0 + 32u, c.S0);
        c.RA = 2147587580u;
        Dispatcher.Call(c, m, 2147590388u);
        // The word at +104 plus 24 per slot gets the table word chosen by the global byte in S2,
        // plus 12 times A1. The call then gets the sub-record at +88 plus 24 per slot.
        c.A0 = c.S1 << 3;
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 2536u;
        c.V1 = c.S2 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S6 << 1;
        c.V0 = c.V0 + c.S6;
        c.V0 = c.V0 << 2;
        c.T5 = m.ReadU32(c.SP + 856u);
        c.V1 = m.ReadU32(c.V1);
        c.A1 = c.A0 + c.T5;
        c.A0 = c.A0 + 88u;
        c.A0 = c.T5 + c.A0;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A1 + 104u, c.V0);
        c.RA = 2147587644u;
        Dispatcher.Call(c, m, 2147598768u);
        // S0 = (40*FP - FP)*4 = 156*FP, so slot 1's three 52-byte blocks start at +436, +488 and
        // +540. The bytes from A3 go to +272..274 plus 3 per slot.
        c.S0 = c.FP << 2;
        c.S0 = c.S0 + c.FP;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 - c.FP;
        c.S0 = c.S0 << 2;
        c.T6 = m.ReadU32(c.SP + 856u);
        c.S0 = c.S0 + 280u;
        c.S0 = c.T6 + c.S0;
        c.S1 = c.T6 + c.S1;
        c.T7 = (uint)(sbyte)m.ReadU8(c.S7);
        c.T8 = (uint)(sbyte)m.ReadU8(c.S7 + 1u);
        c.T5 = (uint)(sbyte)m.ReadU8(c.S7 + 2u);
        m.WriteU8(c.S1 + 272u, (byte)c.T7);
        m.WriteU8(c.S1 + 273u, (byte)c.T8);
        m.WriteU8(c.S1 + 274u, (byte)c.T5);
        c.A0 = c.S0;
        c.RA = 2147587712u;
        Dispatcher.Call(c, m, 2147583392u);
        c.A0 = c.S0 + 52u;
        c.RA = 2147587720u;
        Dispatcher.Call(c, m, 2147583392u);
        c.A0 = c.S0 + 104u;
        c.RA = 2147587728u;
        Dispatcher.Call(c, m, 2147583392u);
        // S0 keeps 68*FP for the +136 sub-record, and A0 = (68*FP - FP)*2 = 134*FP.
        c.V0 = c.FP << 4;
        c.V0 = c.V0 + c.FP;
        c.S0 = c.V0 << 2;
        c.A0 = c.S0 - c.FP;
        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + 1776u;
        c.T7 = m.ReadU32(c.SP + 856u);
        c.A1 = m.ReadU32(c.SP + 876u);
        c.A2 = m.ReadU32(c.SP + 880u);
        c.A0 = c.T7 + c.A0;
        c.RA = 2147587772u;
        Dispatcher.Call(c, m, 2147582556u);
        // A0 = (36*FP + FP)*16 = 592*FP, so slot 1 uses +1184.
        c.A0 = c.FP << 3;
        c.A0 = c.A0 + c.FP;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.FP;
        c.A0 = c.A0 << 4;
        c.A0 = c.A0 + 592u;
        c.A1 = c.S4;
        c.T8 = m.ReadU32(c.SP + 856u);
        c.A2 = m.ReadU32(c.SP + 884u);
        c.A0 = c.T8 + c.A0;
        c.RA = 2147587816u;
        Dispatcher.Call(c, m, 2147584600u);
        // With no point list, the +136 sub-record goes to a single call, with A1 holding the
        // constant set here.
        if (c.S5 == 0u) {
            c.A1 = 1759182848u;
            c.T5 = m.ReadU32(c.SP + 856u);
            c.A0 = c.S0 + 136u;
            c.A0 = c.T5 + c.A0;
            c.RA = 2147587840u;
            Dispatcher.Call(c, m, 2147558112u);
        } else {
            c.A1 = 1759182848u;
            c.A0 = 542113792u;
            // The last entry of the halfword array at A2+12, indexed by the count at A2+10 minus
            // one, goes to +168. A count of 0 reads the halfword at A2+10 itself.
            c.V0 = (uint)m.ReadU16(c.S3 + 10u);
            c.T6 = m.ReadU32(c.SP + 856u);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 << 1;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 12u);
            c.V1 = c.S0 + c.T6;
            m.WriteU16(c.V1 + 168u, (ushort)c.V0);
            // Field +170 gets the same value as above (x1000/1014). Field +172 gets the halfword
            // at +4 of the fifth argument times 72329/10000.
            c.V1 = (uint)(short)m.ReadU16(c.S4);
            c.A0 = c.A0 | 51705u;
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            long b = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A0 = c.S0 + c.T6;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T5 = c.HI;
            c.V1 = (uint)((int)c.T5 >> 7);
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.A0 + 170u, (ushort)c.V1);
            // Shifts build 72329a in steps: 7a, 112a, 113a, 452a, 565a, 9040a, 9041a, 72328a and
            // 72329a. HI >> 12 of the product with A1 then divides by 10000.
            c.A0 = (uint)(short)m.ReadU16(c.S4 + 4u);
            c.A1 = c.A1 | 35757u;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 - c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            long e = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.S2 = 0u;
            c.A1 = c.S0 + c.T6;
            c.A0 = c.S0 + 136u;
            c.A0 = c.T6 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T5 = c.HI;
            c.V1 = (uint)((int)c.T5 >> 12);
            c.V1 = c.V1 - c.V0;
            m.WriteU16(c.A1 + 172u, (ushort)c.V1);
            c.RA = 2147588032u;
            Dispatcher.Call(c, m, 2147558052u);
            // The three 64-word stack tables at SP+24, SP+280 and SP+536 get -1 at index 0. Points
            // fill indices 1 to count, and SP+792 holds the count.
            c.T6 = (uint)m.ReadU16(c.S3 + 10u);
            c.V0 = 0xFFFFFFFFu;
            m.WriteU32(c.SP + 536u, c.V0);
            m.WriteU32(c.SP + 280u, c.V0);
            m.WriteU32(c.SP + 24u, c.V0);
            m.WriteU32(c.SP + 792u, c.T6);
            if (c.T6 != 0u) {
                // T4, T3 and T1 hold the three table bases, while T2 and T0 hold the divide
                // constants reused on each pass.
                c.T4 = c.SP + 24u;
                c.T3 = c.SP + 280u;
                c.T2 = 542113792u;
                c.T2 = c.T2 | 51705u;
                c.T1 = c.SP + 536u;
                c.T0 = 1759182848u;
                c.T0 = c.T0 | 35757u;
                // For point i: table1 = array12[i]; table2 = array44[i] * fifth[+0] / A2[+0], then
                // x1000/1014; table3 = array76[i] * fifth[+4] / A2[+4], then x72329/10000. Example
                // for table2: 500*2028/1000 = 1014, which becomes 1000.
                c.A3 = c.S2 + 1u;
                while (true) {
                    c.A2 = c.A3 << 2;
                    c.A1 = c.S2 << 1;
                    c.A1 = c.S3 + c.A1;
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 12u);
                    c.V0 = c.T4 + c.A2;
                    m.WriteU32(c.V0, c.V1);
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 44u);
                    c.V0 = (uint)(short)m.ReadU16(c.S4);
                    long f = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)f;
                    c.HI = (uint)(f >> 32);
                    c.S0 = c.LO;
                    // The divisor is the unsigned halfword at A2+0. When it is zero, the division
                    // is skipped and LO keeps the low word of the product.
                    c.V1 = (uint)m.ReadU16(c.S3);
                    if (c.V1 != 0u) {
                        if (c.S0 == 2147483648u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.S0 / (int)c.V1);
                            c.HI = (uint)((int)c.S0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    long g = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)g;
                    c.HI = (uint)(g >> 32);
                    c.A0 = c.T3 + c.A2;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.V1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 7);
                    c.V1 = c.V1 - c.V0;
                    m.WriteU32(c.A0, c.V1);
                    c.V1 = (uint)(short)m.ReadU16(c.A1 + 76u);
                    c.V0 = (uint)(short)m.ReadU16(c.S4 + 4u);
                    long h = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)h;
                    c.HI = (uint)(h >> 32);
                    c.V1 = c.LO;
                    c.A0 = (uint)m.ReadU16(c.S3 + 4u);
                    // The halfword at A2+4 is handled the same way: when it is zero, LO stays as
                    // the product.
                    if (c.A0 != 0u) {
                        if (c.V1 == 2147483648u && c.A0 == 0xFFFFFFFFu) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.A0);
                            c.HI = (uint)((int)c.V1 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.A0;
                    long i = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)i;
                    c.HI = (uint)(i >> 32);
                    c.A2 = c.T1 + c.A2;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.V1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.V1 = c.V1 - c.V0;
                    m.WriteU32(c.A2, c.V1);
                    // After index count-1 the loop ends with S2 = count. With count 0 the body
                    // never runs and S2 stays 0.
                    c.T5 = m.ReadU32(c.SP + 792u);
                    c.S2 = c.A3;
                    c.V0 = (uint)((int)c.S2 < (int)c.T5 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = c.S2 + 1u;
                    Irq.Poll(c, m);
                }
                c.A3 = c.S2 + 1u;
            }
            // A0 = (count+1)*4, so each table gets a second -1 at index count+1, and SP+792
            // becomes count+1, the walk's end bound.
            c.S7 = 1u;
            c.A0 = c.S2 + c.S7;
            c.S2 = 0u;
            c.V0 = c.SP + 24u;
            // Table bases and the output offset 160*FP move to frame slots 796-808, so they are
            // read back from memory rather than kept in temporaries across the calls in the walk.
            m.WriteU32(c.SP + 804u, c.V0);
            c.V0 = c.SP + 280u;
            m.WriteU32(c.SP + 796u, c.V0);
            c.V0 = c.SP + 536u;
            m.WriteU32(c.SP + 800u, c.V0);
            c.V0 = c.FP << 2;
            c.V0 = c.V0 + c.FP;
            c.V0 = c.V0 << 5;
            c.S4 = c.S2;
            c.A0 = c.A0 << 2;
            c.T6 = m.ReadU32(c.SP + 792u);
            c.T7 = m.ReadU32(c.SP + 804u);
            c.V1 = 0xFFFFFFFFu;
            m.WriteU32(c.SP + 808u, c.V0);
            c.T6 = c.T6 + 1u;
            c.V0 = c.T7 + c.A0;
            m.WriteU32(c.SP + 792u, c.T6);
            m.WriteU32(c.V0, c.V1);
            c.T8 = m.ReadU32(c.SP + 796u);
            c.S3 = c.S2;
            c.V0 = c.T8 + c.A0;
            m.WriteU32(c.V0, c.V1);
            c.T5 = m.ReadU32(c.SP + 800u);
            c.S6 = c.SP + 28u;
            c.A0 = c.T5 + c.A0;
            m.WriteU32(c.A0, c.V1);
            c.V1 = c.S6;
            // S4 is the position, starting at 0 and stepping by 250 per pair. S7 indexes table1
            // from 1, S6 points at table1[S7], S3 is 4*(S7-1) and S2 counts pairs.
            bool pointsExhausted = false;
            while (true) {
                c.V0 = m.ReadU32(c.V1);
                // Points with table1[S7] below the position are passed over. When S7 reaches
                // count+1, the walk ends with pointsExhausted set.
                c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
                c.S5 = c.S7 << 2;
                if (c.V0 != 0u) {
                    c.S3 = c.S3 + 4u;
                    c.T6 = m.ReadU32(c.SP + 792u);
                    c.S7 = c.S7 + 1u;
                    c.V0 = (uint)((int)c.S7 < (int)c.T6 ? 1 : 0);
                    c.S6 = c.V1 + 4u;
                    if (c.V0 == 0u) {
                        pointsExhausted = true;
                        break;
                    }
                } else {
                    // Calls with A0 = position, A1 = table1[S7-1], A2 = table1[S7], A3 =
                    // table2[S7-1] and table2[S7] in the fifth-argument slot. Example: table1 -1,
                    // 0, 1000 with position 500 uses entries 1 and 2. Position 0 pairs the -1
                    // sentinel with entry 1.
                    c.T7 = m.ReadU32(c.SP + 796u);
                    c.T8 = m.ReadU32(c.SP + 804u);
                    c.V0 = c.T7 + c.S5;
                    c.V0 = m.ReadU32(c.V0);
                    c.S1 = c.T8 + c.S3;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = c.T7 + c.S3;
                    c.A1 = m.ReadU32(c.S1);
                    c.A2 = m.ReadU32(c.S6);
                    c.A3 = m.ReadU32(c.V0);
                    c.A0 = c.S4;
                    c.RA = 2147588548u;
                    Dispatcher.Call(c, m, 2147587264u);
                    c.T5 = m.ReadU32(c.SP + 856u);
                    c.T6 = m.ReadU32(c.SP + 808u);
                    c.S2 = c.S2 + 1u;
                    c.S0 = c.T5 + c.T6;
                    m.WriteU16(c.S0 + 2556u, (ushort)c.V0);
                    // Repeats the call with the same bounds and table3 values, storing V0 at
                    // +2876. The position advances only after both calls.
                    c.T7 = m.ReadU32(c.SP + 800u);
                    c.A0 = c.S4;
                    c.V0 = c.T7 + c.S5;
                    c.V0 = m.ReadU32(c.V0);
                    c.T6 = c.T6 + 2u;
                    m.WriteU32(c.SP + 808u, c.T6);
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = c.T7 + c.S3;
                    c.A1 = m.ReadU32(c.S1);
                    c.A2 = m.ReadU32(c.S6);
                    c.A3 = m.ReadU32(c.V0);
                    c.S4 = c.S4 + 250u;
                    c.RA = 2147588620u;
                    Dispatcher.Call(c, m, 2147587264u);
                    m.WriteU16(c.S0 + 2876u, (ushort)c.V0);
                }
                // The walk stops once 79 pairs are written.
                c.V0 = (uint)((int)c.S2 < 79 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.S6;
                Irq.Poll(c, m);
            }
            if (!pointsExhausted) {
                c.V1 = c.S6;
            }
            // Sets the halfwords from index S2 through 79 in both arrays to 0xFFFF. Example: with
            // count 0, the -1 at index 1 is passed over, the walk ends at once and all 80 entries
            // become 0xFFFF.
            c.V0 = (uint)((int)c.S2 < 80 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.FP << 2;
            } else {
                c.V0 = c.FP << 2;
                c.A0 = 0xFFFFFFFFu;
                c.V0 = c.V0 + c.FP;
                c.V0 = c.V0 << 5;
                c.V1 = c.S2 << 1;
                c.V1 = c.V1 + c.V0;
                c.T8 = m.ReadU32(c.SP + 856u);
                while (true) {
                    c.S2 = c.S2 + 1u;
                    c.V0 = c.T8 + c.V1;
                    m.WriteU16(c.V0 + 2556u, (ushort)c.A0);
                    m.WriteU16(c.V0 + 2876u, (ushort)c.A0);
                    c.V0 = (uint)((int)c.S2 < 80 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V1 = c.V1 + 2u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 2u;
            }
        }
        c.T5 = m.ReadU32(c.SP + 856u);
        c.V0 = 1u;
        c.V1 = c.T5 + c.FP;
        m.WriteU8(c.V1 + 3196u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 852u);
        c.FP = m.ReadU32(c.SP + 848u);
        c.S7 = m.ReadU32(c.SP + 844u);
        c.S6 = m.ReadU32(c.SP + 840u);
        c.S5 = m.ReadU32(c.SP + 836u);
        c.S4 = m.ReadU32(c.SP + 832u);
        c.S3 = m.ReadU32(c.SP + 828u);
        c.S2 = m.ReadU32(c.SP + 824u);
        c.S1 = m.ReadU32(c.SP + 820u);
        c.S0 = m.ReadU32(c.SP + 816u);
        c.SP = c.SP + 856u;
    }
}
