/*
 * Two routines work on an emulated CPU context and memory. Each takes a record pointer in A0 and a
 * value in A1, reads signed fields from the record and loops over a step count. Along the way they
 * call dispatched routines and write groups of four halfwords at addresses those routines return.
 * Both first prepare a local structure on their stack with 0x8006AC68 and 0x8007DA80, then pass it
 * to the later calls. gt2_main_race_func25_0 also takes a flag in A2 that picks one of two sets of
 * record fields, and it emits extra entries only below a moving upper limit.
 * gt2_main_race_func25_1 emits its second entry only when the new span starts past the end of the
 * previous one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Counts S6 from 1 through FP and writes one entry per pass. An optional second entry is
        /// written when S1 fits a window, and a last-pass call follows on the final step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func25_0(CpuContext c, IMemory m) {
            // Reserves a 0x190-byte frame. The loop leaves only by break, so every path reaches
            // the matching restore and SP increment at the end.
            c.SP -= 0x190; // 400
            m.WriteU32(c.SP + 0x17C, c.S5);
            // S5 is saved first, then holds the record pointer for the whole call.
            c.S5 = c.A0;
            m.WriteU32(c.SP + 0x18C, c.RA);
            m.WriteU32(c.SP + 0x188, c.FP);
            m.WriteU32(c.SP + 0x184, c.S7);
            m.WriteU32(c.SP + 0x180, c.S6);
            m.WriteU32(c.SP + 0x178, c.S4);
            m.WriteU32(c.SP + 0x174, c.S3);
            m.WriteU32(c.SP + 0x170, c.S2);
            m.WriteU32(c.SP + 0x16C, c.S1);
            m.WriteU32(c.SP + 0x168, c.S0);
            // A1 and A2 go to the caller's argument home slots just above the frame, because both
            // registers are reused for callee arguments; they are reloaded from SP+0x194 and
            // SP+0x198.
            m.WriteU32(c.SP + 0x194, c.A1);
            m.WriteU32(c.SP + 0x198, c.A2);
            c.T0 = (uint)(short)m.ReadU16(c.S5 + 0x8);
            // A nonzero flag selects fields 0x2e..0x32 and the word at record+0x18, with S4 =
            // record+2 + record+6 - 2. Zero selects 0x28..0x2c and record+0x14, with S4 =
            // record+2. In both cases FP is the pass count, SP+0x144 the step added to S7 and
            // SP+0x148 its divisor.
            if (c.A2 != 0) {
                m.WriteU32(c.SP + 0x14C, c.T0);
                // Constant address kept at SP+0x160 for the last-pass calls; the two branches use
                // different offsets.
                c.V0 = 0x801F0000;
                c.V0 = c.V0 - 2384;
                m.WriteU32(c.SP + 0x160, c.V0);
                c.T0 = (uint)(short)m.ReadU16(c.S5 + 0x32);
                c.FP = (uint)(short)m.ReadU16(c.S5 + 0x30);
                m.WriteU32(c.SP + 0x144, c.T0);
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x2);
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x6);
                c.T0 = (uint)(short)m.ReadU16(c.S5 + 0x2e);
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 0x148, c.T0);
                c.V1 = m.ReadU32(c.S5 + 0x18);
                c.S4 = c.V0 - 0x2;
            } else {
                m.WriteU32(c.SP + 0x14C, c.T0);
                c.T0 = (uint)(short)m.ReadU16(c.S5 + 0x2c);
                c.FP = (uint)(short)m.ReadU16(c.S5 + 0x2a);
                m.WriteU32(c.SP + 0x144, c.T0);
                c.T0 = (uint)(short)m.ReadU16(c.S5 + 0x28);
                c.V0 = 0x801F0000;
                m.WriteU32(c.SP + 0x148, c.T0);
                c.S4 = (uint)(short)m.ReadU16(c.S5 + 0x2);
                c.V1 = m.ReadU32(c.S5 + 0x14);
                c.V0 = c.V0 - 2378;
                m.WriteU32(c.SP + 0x160, c.V0);
            }
            // The selected word sits at SP+0x140; the loop passes its stack address, not its
            // value, to 0x8006B548.
            m.WriteU32(c.SP + 0x140, c.V1);
            c.S0 = c.SP + 0x120;
            c.A0 = c.S0;
            c.V0 = (uint)m.ReadU8(c.S5 + 13);
            c.A1 = (uint)(sbyte)m.ReadU8(c.S5 + 0xa);
            c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x4);
            // Shifting left 24 and arithmetic-right 25 gives the signed byte at record+13 halved
            // with flooring: 0x09 gives 4, 0xF6 (-10) gives -5, 0xF5 (-11) gives -6.
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 25);
            c.V1 = c.V1 + c.V0;
            // SP+0x15C = record+4 plus that half; it is a lower bound in the loop test and the A3
            // of the last-pass call.
            m.WriteU32(c.SP + 0x15C, c.V1);
            // RA is loaded with the resume address before each Dispatcher.Call.
            c.RA = 0x80073FAC;
            // 0x8006AC68 gets the structure at SP+0x120 and the signed byte at record+10. S0 keeps
            // the structure address across the call.
            Dispatcher.Call(c, m, 0x8006AC68);
            c.T0 = m.ReadU32(c.SP + 0x194);
            // The caller's A1 goes into offset 0x10 of the local structure before 0x8007DA80 gets
            // the structure and the word at record+0x10.
            m.WriteU32(c.SP + 0x130, c.T0);
            c.A1 = m.ReadU32(c.S5 + 0x10);
            c.A0 = c.S0;
            c.RA = 0x80073FC4;
            Dispatcher.Call(c, m, 0x8007DA80);
            c.T0 = m.ReadU32(c.SP + 0x14C);
            // Divides record+8 by FP. INT_MIN / -1 is pinned to quotient INT_MIN and remainder 0
            // so C# does not throw OverflowException. A zero FP skips the division.
            if (c.FP != 0) {
                if (c.T0 == 0x80000000 && c.FP == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                    c.LO = (uint)(((int)c.T0) / ((int)c.FP));
                    c.HI = (uint)(((int)c.T0) % ((int)c.FP));
                }
            }
            c.A0 = c.LO;
            // Masking with 0xFF9FFFFF clears bits 21 and 22 of the structure word at offset 0xC,
            // and ORing 0x200000 sets bit 21, so those bits end as 01.
            c.V1 = 0xFF9F0000;
            c.V0 = m.ReadU32(c.SP + 0x12C);
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x200000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.SP + 0x12C, c.V0);
            c.A0 = c.A0 - 0x2;
            // SP+0x158 = quotient - 2, raised to 1 when that is zero or negative: record+8 = 100
            // and FP = 10 give 8, while record+8 = 20 gives 0, stored as 1.
            if ((int)c.A0 <= 0) {
                m.WriteU32(c.SP + 0x0158, c.A0);
                c.T0 = (uint)(0x1);
                m.WriteU32(c.SP + 0x0158, c.T0);
            } else {
                m.WriteU32(c.SP + 0x0158, c.A0);
            }
            // S7 starts at the step and grows by it each pass. S2 starts as record+4 + record+8
            // and acts as an exclusive upper limit for optional entries.
            c.S6 = (uint)(0x1);
            c.T0 = c.SP + 0x140;
            m.WriteU32(c.SP + 0x164, c.T0);
            c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x4);
            c.T0 = m.ReadU32(c.SP + 0x14C);
            c.S7 = m.ReadU32(c.SP + 0x144);
            c.S2 = c.V0 + c.T0;
            while(true) {
                // The loop ends once FP < S6, so a count of 0 or less runs no pass. Inside the
                // loop FP is at least 1, which keeps the division by FP defined.
                c.V0 = (uint)((((int)c.FP) < ((int)c.S6))?1:0);
                if (c.V0 != 0) break;
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 0);
                {
                    // S1 = record+0 * S6 / FP, truncated toward zero, keeping the low word of the
                    // 64-bit product.
                    long hw = (long)((int)c.V0) * (long)((int)c.S6);
                    c.LO = (uint)hw;
                    c.HI = (uint)(hw >> 32);
                }
                c.V1 = c.LO;
                if (c.FP != 0) {
                    if (c.V1 == 0x80000000 && c.FP == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.FP));
                        c.HI = (uint)(((int)c.V1) % ((int)c.FP));
                    }
                }
                c.S1 = c.LO;
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x26);
                // A2 = record+0x26 - S1. A negative result ends the loop early, skipping the
                // remaining passes and the last-pass block.
                c.A2 = c.V0 - c.S1;
                if ((int)c.A2 < 0) {
                    c.V0 = 0x8;
                    break;
                }
                c.V0 = 0x8;
                // S0 = 8 - A2, clamped at 0, so it lies in 0..8. With record+0x26 = 100, record+0
                // = 200 and FP = 4: S6 = 1 gives A2 = 50 and S0 = 0; S6 = 2 gives A2 = 0 and S0 =
                // 8.
                c.S0 = c.V0 - c.A2;
                if ((int)c.S0 < 0) {
                    c.S0 = 0x0;
                }
                // Two 0x8006B548 calls share the pointer, the table address and S0, with A3 of 8
                // and then 16. The first result goes to SP+0x150. The second stays in V0 until it
                // is stored at SP+0x154, since nothing in between writes V0.
                c.A1 = 0x80090000;
                c.A1 = c.A1 + 9096;
                c.A2 = c.S0;
                c.A0 = m.ReadU32(c.SP + 0x164);
                c.A3 = 8;
                c.RA = 0x80074088;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A1 = 0x80090000;
                c.A1 = c.A1 + 9096;
                c.A2 = c.S0;
                c.A0 = m.ReadU32(c.SP + 0x164);
                c.A3 = 16;
                m.WriteU32(c.SP + 0x150, c.V0);
                c.RA = 0x800740A4;
                Dispatcher.Call(c, m, 0x8006B548);
                c.T0 = m.ReadU32(c.SP + 0x14C);
                {
                    // A2 = record+8 * S7 / SP+0x148, and S3 = record+4 + record+8 - A2. For
                    // example record+4 = 10, record+8 = 80, S7 = 25 and divisor 100 give A2 = 20
                    // and S3 = 70.
                    long hw = (long)((int)c.T0) * (long)((int)c.S7);
                    c.LO = (uint)hw;
                    c.HI = (uint)(hw >> 32);
                }
                c.V1 = c.LO;
                c.T0 = m.ReadU32(c.SP + 0x148);
                if (c.T0 != 0) {
                    if (c.V1 == 0x80000000 && c.T0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.T0));
                        c.HI = (uint)(((int)c.V1) % ((int)c.T0));
                    }
                }
                c.A2 = c.LO;
                c.A0 = m.ReadU32(c.SP + 0x194);
                c.A1 = m.ReadU32(c.SP + 0x150);
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x4);
                c.T0 = m.ReadU32(c.SP + 0x14C);
                m.WriteU32(c.SP + 0x154, c.V0);
                c.V1 = c.V1 + c.T0;
                c.S3 = c.V1 - c.A2;
                c.RA = 0x800740E4;
                // 0x8007D024 gets the caller's A1 and the first 0x8006B548 result and returns an
                // address. That address receives S4, S3, 2 and the low half of SP+0x158.
                Dispatcher.Call(c, m, 0x8007D024);
                c.V1 = c.V0;
                c.T0 = (uint)(0x2);
                m.WriteU16(c.V1, (ushort)c.S4);
                m.WriteU16(c.V1 + 2, (ushort)c.S3);
                m.WriteU16(c.V1 + 4, (ushort)c.T0);
                c.T0 = (uint)m.ReadU16(c.SP + 0x158);
                m.WriteU16(c.V1 + 6, (ushort)c.T0);
                // b is the signed byte at record+13. V0 and V1 >> 26 are b >> 1 and b >> 2, both
                // floored, and S1 = S3 + (b >> 1).
                c.V1 = (uint)m.ReadU8(c.S5 + 13);
                c.T0 = m.ReadU32(c.SP + 0x15C);
                c.V1 = c.V1 << 24;
                c.S0 = (uint)((int)c.V1 >> 24);
                c.V0 = (uint)((int)c.V1 >> 25);
                c.S1 = c.S3 + c.V0;
                // The optional entry runs only if S1 < S2 and SP+0x15C + b + (b >> 2) < S1. With b
                // = 8 and SP+0x15C = 14, S1 must exceed 24.
                c.A0 = (uint)((((int)c.S1) < ((int)c.S2))?1:0);
                c.V0 = c.T0 + c.S0;
                c.V1 = (uint)((int)c.V1 >> 26);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((((int)c.V0) < ((int)c.S1))?1:0);
                c.A0 = c.A0 & c.V0;
                if (c.A0 == 0) {
                    c.A0 = c.SP + 0x20;
                } else {
                    c.A0 = c.SP + 0x20;
                    c.A1 = 0x80090000;
                    c.A1 = c.A1 - 1224;
                    c.A2 = c.S7;
                    c.RA = 0x8007414C;
                    // 0x8008CF34 fills the buffer at SP+0x20 from a table address and S7.
                    Dispatcher.Call(c, m, 0x8008CF34);
                    c.T0 = m.ReadU32(c.SP + 0x198);
                    // With the flag clear, 0x8006B044 gets the structure, the buffer, 1 and 0; its
                    // result R makes A2 = S4 - (R + 4), and the entry's first halfword is S4 - 2.
                    // With the flag set, A2 = S4 + 4 and the first halfword is S4 + 2.
                    if (c.T0 == 0) {
                        c.A2 = c.S4 + 4;
                        c.A0 = c.SP + 0x120;
                        c.A1 = c.SP + 0x20;
                        c.A2 = (uint)(0x1);
                        c.A3 = 0;
                        c.RA = 0x80074178;
                        Dispatcher.Call(c, m, 0x8006B044);
                        c.V0 = c.V0 + 4;
                        c.A2 = c.S4 - c.V0;
                        c.S2 = c.S4 - 2;
                    } else {
                        c.A2 = c.S4 + 4;
                        c.S2 = c.S4 + 2;
                    }
                    c.A0 = c.SP + 0x120;
                    c.T0 = m.ReadU32(c.SP + 0x154);
                    c.A1 = c.SP + 0x20;
                    // Offset 0x14 of the structure gets the second 0x8006B548 result.
                    // SP+0x10..0x18 are stack argument slots after A0..A3, holding 0, the signed
                    // byte at record+12 and 0.
                    m.WriteU32(c.SP + 0x134, c.T0);
                    m.WriteU32(c.SP + 0x10, 0);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 12);
                    c.A3 = c.S1;
                    m.WriteU32(c.SP + 0x18, 0);
                    m.WriteU32(c.SP + 0x14, c.V0);
                    c.RA = 0x800741AC;
                    // 0x8006AF40 gets the structure, the buffer, A2 and S1.
                    Dispatcher.Call(c, m, 0x8006AF40);
                    c.A0 = m.ReadU32(c.SP + 0x194);
                    c.A1 = m.ReadU32(c.SP + 0x150);
                    c.RA = 0x800741BC;
                    // A second address from 0x8007D024, with the same arguments, receives S2, S3,
                    // 2 and 1.
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.V1 = c.V0;
                    c.T0 = (uint)(0x2);
                    c.V0 = (uint)(0x1);
                    m.WriteU16(c.V1, (ushort)c.S2);
                    m.WriteU16(c.V1 + 2, (ushort)c.S3);
                    m.WriteU16(c.V1 + 4, (ushort)c.T0);
                    m.WriteU16(c.V1 + 6, (ushort)c.V0);
                    c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 0xB);
                    // The limit drops to S1 - b - signed byte at record+11, so the next optional
                    // entry needs its S1 below that.
                    c.V0 = c.S1 - c.S0;
                    c.S2 = c.V0 - c.V1;
                }
                // Runs only on the final pass, S6 == FP, and only if the negative test did not end
                // the loop first.
                if (c.S6 == c.FP) {
                    c.T0 = m.ReadU32(c.SP + 0x198);
                    // With the flag set, A2 = S4 + 3. Otherwise 0x8006AD3C gets the structure, the
                    // SP+0x160 address and 1, and A2 = S4 - (result + 2).
                    if (c.T0 != 0) {
                        c.A2 = c.S4 + 3;
                    } else {
                        c.A2 = c.S4 + 3;
                        c.A0 = c.SP + 0x120;
                        c.A1 = m.ReadU32(c.SP + 0x160);
                        c.A2 = (uint)(0x1);
                        c.RA = 0x8007420C;
                        Dispatcher.Call(c, m, 0x8006AD3C);
                        c.V0 = c.V0 + 2;
                        c.A2 = c.S4 - c.V0;
                    }
                    // 0x8006AC90 gets the structure, the SP+0x160 address, A2 and SP+0x15C, with
                    // offset 0x14 set from SP+0x154 and 1 in the first stack slot.
                    c.A0 = c.SP + 0x120;
                    c.A1 = m.ReadU32(c.SP + 0x160);
                    c.A3 = m.ReadU32(c.SP + 0x15C);
                    c.T0 = m.ReadU32(c.SP + 0x154);
                    c.V0 = (uint)(0x1);
                    m.WriteU32(c.SP + 0x134, c.T0);
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.RA = 0x80074234;
                    Dispatcher.Call(c, m, 0x8006AC90);
                }
                // Advances S6 and steps S7, then Irq.Poll runs once per pass.
                c.T0 = m.ReadU32(c.SP + 0x144);
                c.S6 = c.S6 + 1;
                c.S7 = c.S7 + c.T0;
                Irq.Poll(c, m);
            }
            // Restores RA, FP and S0..S7 and pops the frame; the home slots above it stay as
            // written.
            c.RA = m.ReadU32(c.SP + 0x18C);
            c.FP = m.ReadU32(c.SP + 0x188);
            c.S7 = m.ReadU32(c.SP + 0x184);
            c.S6 = m.ReadU32(c.SP + 0x180);
            c.S5 = m.ReadU32(c.SP + 0x17C);
            c.S4 = m.ReadU32(c.SP + 0x178);
            c.S3 = m.ReadU32(c.SP + 0x174);
            c.S2 = m.ReadU32(c.SP + 0x170);
            c.S1 = m.ReadU32(c.SP + 0x16C);
            c.S0 = m.ReadU32(c.SP + 0x168);
            c.SP = c.SP + 0x190;
        } // end gt2_main_race_func25_0

        /// <summary>
        /// Counts S6 from 0 while below the count at record+0x34. Each pass derives S5 = record+2 +
        /// record+6 * S6 / count and writes an entry at an address from 0x8007D024. When the span
        /// starting at S1 lies past the previous span's end, it also calls 0x8006AC90 and writes a
        /// second entry. The final pass adds one more 0x8006AC90 call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func25_1(CpuContext c, IMemory m) {
            // Frame of 376 bytes; the caller's A1 is kept in its home slot at SP+0x17C.
            c.SP = c.SP - 376;
            m.WriteU32(c.SP + 0x15C, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 0x150, c.S0);
            // The local structure is at SP+0x118. FP keeps its address through the loop because S0
            // is reused for call results.
            c.S0 = c.SP + 0x118;
            m.WriteU32(c.SP + 0x174, c.RA);
            m.WriteU32(c.SP + 0x170, c.FP);
            m.WriteU32(c.SP + 0x16C, c.S7);
            m.WriteU32(c.SP + 0x168, c.S6);
            m.WriteU32(c.SP + 0x164, c.S5);
            m.WriteU32(c.SP + 0x160, c.S4);
            m.WriteU32(c.SP + 0x158, c.S2);
            m.WriteU32(c.SP + 0x154, c.S1);
            m.WriteU32(c.SP + 0x17C, c.A1);
            // The setup matches the other routine: 0x8006AC68 gets the signed byte at record+10,
            // offset 0x10 gets the caller's A1, and 0x8007DA80 gets the word at record+16.
            c.A1 = (uint)(sbyte)m.ReadU8(c.S3 + 10);
            c.S7 = (uint)(short)m.ReadU16(c.S3 + 52);
            c.A0 = c.S0;
            c.RA = 0x800742BC;
            Dispatcher.Call(c, m, 0x8006AC68);
            c.T2 = m.ReadU32(c.SP + 0x17C);
            m.WriteU32(c.SP + 0x128, c.T2);
            c.A1 = m.ReadU32(c.S3 + 16);
            c.A0 = c.S0;
            c.RA = 0x800742D4;
            Dispatcher.Call(c, m, 0x8007DA80);
            // Forces bits 21 and 22 of the structure word at offset 0xC to 01.
            c.V1 = 0xFF9F0000;
            c.V0 = m.ReadU32(c.SP + 0x124);
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x200000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.SP + 0x124, c.V0);
            // A1 = record+6 / count; a zero count skips the division. SP+0x140 = that quotient - 1
            // and becomes the third halfword of each first entry.
            c.A1 = (uint)(short)m.ReadU16(c.S3 + 6);
            if (c.S7 != 0) {
                if (c.A1 == 0x80000000 && c.S7 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)(((int)c.A1) / ((int)c.S7));
                    c.HI = (uint)(((int)c.A1) % ((int)c.S7));
                }
            }
            c.A1 = c.LO;
            c.S6 = 0;
            // SP+0x14C holds the address record+28. It is passed as A1 to 0x8006B548 with the
            // table address in A0, the reverse of the other routine's order.
            c.T2 = c.S3 + 28;
            m.WriteU32(c.SP + 0x14C, c.T2);
            // SP+0x148 starts at record+2 and is the exclusive left limit: a span runs only when
            // its start S1 exceeds it.
            c.T2 = (uint)(short)m.ReadU16(c.S3 + 2);
            c.FP = c.S0;
            m.WriteU32(c.SP + 0x148, c.T2);
            // SP+0x144 = record+4 + record+8 + signed byte at record+13 + 3, used as A3 of the
            // optional 0x8006AC90 call.
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 4);
            c.A0 = (uint)(short)m.ReadU16(c.S3 + 8);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 13);
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 + 3;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.SP + 0x144, c.V1);
            {
                c.A1 = c.A1 - 0x1;
                m.WriteU32(c.SP + 0x140, c.A1);
            }
            while(true) {
                // A count of 0 or less runs no pass. Inside the loop the count is at least 1, so
                // dividing by S7 is defined.
                c.V0 = (uint)((((int)c.S6) < ((int)c.S7))?1:0);
                if (c.V0 == 0) break;
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 0);
                {
                    long hw = (long)((int)c.V0) * (long)((int)c.S6);
                    c.LO = (uint)hw;
                    c.HI = (uint)(hw >> 32);
                }
                c.V1 = c.LO;
                if (c.S7 != 0) {
                    if (c.V1 == 0x80000000 && c.S7 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.S7));
                        c.HI = (uint)(((int)c.V1) % ((int)c.S7));
                    }
                }
                c.S1 = c.LO;
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 0x26);
                // S2 = record+0x26 - record+0 * S6 / count. A negative value ends the loop; 9 or
                // more is clamped to 8, so S2 stays in 0..8.
                c.S2 = c.V0 - c.S1;
                if ((int)c.S2 < 0) {
                    c.V0 = (uint)((((int)c.S2) < 9)?1:0);
                    break;
                }
                c.V0 = (uint)((((int)c.S2) < 9)?1:0);
                if (c.V0 == 0) {
                    c.S2 = 0x8;
                }
                // Three 0x8006B548 calls with A3 of 8, 16 and 32 put their results in S0, SP+0x138
                // and SP+0x13C.
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 9100;
                c.A2 = c.S2;
                c.A1 = m.ReadU32(c.SP + 0x14C);
                c.A3 = 8;
                c.RA = 0x800743A0;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 9100;
                c.A2 = c.S2;
                c.A3 = 16;
                c.A1 = m.ReadU32(c.SP + 0x14C);
                c.S0 = c.V0;
                c.RA = 0x800743BC;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = 0x80090000;
                c.A0 = c.A0 + 9100;
                c.A2 = c.S2;
                c.A1 = m.ReadU32(c.SP + 0x14C);
                c.A3 = 32;
                m.WriteU32(c.SP + 0x138, c.V0);
                c.RA = 0x800743D8;
                Dispatcher.Call(c, m, 0x8006B548);
                c.V1 = (uint)(short)m.ReadU16(c.S3 + 6);
                {
                    long hw = (long)((int)c.V1) * (long)((int)c.S6);
                    c.LO = (uint)hw;
                    c.HI = (uint)(hw >> 32);
                }
                c.V1 = c.LO;
                if (c.S7 != 0) {
                    if (c.V1 == 0x80000000 && c.S7 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)(((int)c.V1) / ((int)c.S7));
                        c.HI = (uint)(((int)c.V1) % ((int)c.S7));
                    }
                }
                c.A2 = c.LO;
                c.A0 = m.ReadU32(c.SP + 0x17C);
                c.V1 = (uint)(short)m.ReadU16(c.S3 + 2);
                c.A1 = c.S0;
                m.WriteU32(c.SP + 0x13C, c.V0);
                // S5 = record+2 + record+6 * S6 / count; record+2 = 20, record+6 = 300, count 3
                // and S6 = 2 give 220.
                c.S5 = c.V1 + c.A2;
                c.RA = 0x80074410;
                // The returned address receives S5, record+4 + record+8, the low half of SP+0x140,
                // and 2.
                Dispatcher.Call(c, m, 0x8007D024);
                c.A0 = c.SP + 0x18;
                c.A1 = 0x80090000;
                c.A1 = c.A1 - 1224;
                c.A2 = c.S6;
                m.WriteU16(c.V0, (ushort)c.S5);
                c.A3 = (uint)m.ReadU16(c.S3 + 4);
                c.T0 = (uint)m.ReadU16(c.S3 + 8);
                c.T2 = (uint)m.ReadU16(c.SP + 0x140);
                c.V1 = (uint)(0x2);
                m.WriteU16(c.V0 + 6, (ushort)c.V1);
                c.A3 = c.A3 + c.T0;
                m.WriteU16(c.V0 + 4, (ushort)c.T2);
                m.WriteU16(c.V0 + 2, (ushort)c.A3);
                c.RA = 0x80074448;
                // 0x8008CF34 fills the buffer at SP+0x18 from the table address and S6. 0x8006AD3C
                // then gets the structure, the buffer and the signed byte at record+12, and its
                // result lands in S4.
                Dispatcher.Call(c, m, 0x8008CF34);
                c.A0 = c.FP;
                c.A2 = (uint)(sbyte)m.ReadU8(c.S3 + 12);
                c.A1 = c.SP + 0x18;
                c.RA = 0x80074458;
                Dispatcher.Call(c, m, 0x8006AD3C);
                c.S4 = c.V0;
                c.V0 = (uint)((int)c.S4 >> 1);
                c.V0 = c.S5 - c.V0;
                c.T2 = m.ReadU32(c.SP + 0x148);
                // S1 = S5 - (S4 >> 1) - 1: S5 = 100 and S4 = 21 give 89.
                c.S1 = c.V0 - 1;
                // After the span runs, the limit becomes S1 + S4 + 1, so any later span must start
                // past this one's end.
                c.V0 = (uint)((((int)c.T2) < ((int)c.S1))?1:0);
                if (c.V0 == 0) {
                    c.A0 = c.FP;
                } else {
                    c.A0 = c.FP;
                    c.T2 = m.ReadU32(c.SP + 0x138);
                    c.A3 = m.ReadU32(c.SP + 0x144);
                    c.A1 = c.SP + 0x18;
                    m.WriteU32(c.SP + 0x12C, c.T2);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 12);
                    c.A2 = c.S1;
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.RA = 0x80074498;
                    Dispatcher.Call(c, m, 0x8006AC90);
                    c.V0 = (uint)(0x8);
                    // S0 = (8 - S2)² / 8, giving 2 for S2 = 4, 8 for S2 = 0 and 0 for S2 = 8.
                    c.S0 = c.V0 - c.S2;
                    {
                        long hw = (long)((int)c.S0) * (long)((int)c.S0);
                        c.LO = (uint)hw;
                        c.HI = (uint)(hw >> 32);
                    }
                    c.V0 = c.S1 + c.S4;
                    c.V0 = c.V0 + 1;
                    c.A2 = c.LO;
                    // Adding 7 before the shift makes the divide by 8 round a negative dividend
                    // toward zero.
                    if ((int)c.A2 >= 0) {
                        m.WriteU32(c.SP + 0x148, c.V0);
                    } else {
                        m.WriteU32(c.SP + 0x148, c.V0);
                        c.A2 = c.A2 + 0x7;
                    }
                    c.A0 = m.ReadU32(c.SP + 0x17C);
                    c.A1 = m.ReadU32(c.SP + 0x13C);
                    c.S0 = (uint)((int)c.A2 >> 3);
                    c.RA = 0x800744CC;
                    // 0x8007F7F4 gets the caller's A1 and the third result. At its address,
                    // offsets 0 and 4 get S5, 2 gets record+4 + record+8 * S0 / 8, and 6 gets
                    // record+4 + record+8; record+8 = 40 with S0 = 2 gives record+4 + 10.
                    Dispatcher.Call(c, m, 0x8007F7F4);
                    c.A0 = c.V0;
                    m.WriteU16(c.A0 + 4, (ushort)c.S5);
                    m.WriteU16(c.A0, (ushort)c.S5);
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 8);
                    {
                        long hw = (long)((int)c.V0) * (long)((int)c.S0);
                        c.LO = (uint)hw;
                        c.HI = (uint)(hw >> 32);
                    }
                    c.V1 = c.LO;
                    if ((int)c.V1 < 0) {
                        c.V1 = c.V1 + 0x7;
                    }
                    c.V0 = (uint)m.ReadU16(c.S3 + 4);
                    c.V1 = (uint)((int)c.V1 >> 3);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU16(c.A0 + 2, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.S3 + 4);
                    c.V1 = (uint)m.ReadU16(c.S3 + 8);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU16(c.A0 + 6, (ushort)c.V0);
                }
                c.V0 = c.S7 - 1;
                // Final pass only, S6 == count - 1, and only if the loop was not ended early.
                if (c.S6 != c.V0) {
                    c.A0 = c.FP;
                } else {
                    c.A0 = c.FP;
                    // 0x8006AD3C with the constant address and 1 returns R. 0x8006AC90 then gets
                    // A2 = record+2 + record+6 - R - 5 and A3 = record+4 + record+8 - 2, with
                    // offset 0x14 from SP+0x138.
                    c.A1 = 0x801F0000 - 2375;
                    c.T2 = m.ReadU32(c.SP + 0x138);
                    c.A2 = 0x1;
                    m.WriteU32(c.SP + 0x12C, c.T2);
                    c.RA = 0x8007453C;
                    Dispatcher.Call(c, m, 0x8006AD3C);
                    c.A0 = c.FP;
                    c.A1 = 0x801F0000 - 2375;
                    c.A2 = (uint)(short)m.ReadU16(c.S3 + 2);
                    c.T0 = (uint)(short)m.ReadU16(c.S3 + 6);
                    c.A3 = (uint)(short)m.ReadU16(c.S3 + 4);
                    c.T1 = (uint)(short)m.ReadU16(c.S3 + 8);
                    c.V1 = 0x1;
                    m.WriteU32(c.SP + 0x10, c.V1);
                    c.A2 = c.A2 + c.T0;
                    c.A2 = c.A2 - c.V0;
                    c.A2 = c.A2 - 0x5;
                    c.A3 = c.A3 + c.T1;
                    c.A3 = c.A3 - 0x2;
                    c.RA = 0x80074578;
                    Dispatcher.Call(c, m, 0x8006AC90);
                }
                // S6 advances, then Irq.Poll runs once per pass.
                c.S6 = c.S6 + 1;
                Irq.Poll(c, m);
            }
            // Restores RA, FP and S1..S7 and S0 from the frame and releases its 376 bytes.
            c.RA = m.ReadU32(c.SP + 0x174);
            c.FP = m.ReadU32(c.SP + 0x170);
            c.S7 = m.ReadU32(c.SP + 0x16C);
            c.S6 = m.ReadU32(c.SP + 0x168);
            c.S5 = m.ReadU32(c.SP + 0x164);
            c.S4 = m.ReadU32(c.SP + 0x160);
            c.S3 = m.ReadU32(c.SP + 0x15C);
            c.S2 = m.ReadU32(c.SP + 0x158);
            c.S1 = m.ReadU32(c.SP + 0x154);
            c.S0 = m.ReadU32(c.SP + 0x150);
            c.SP = c.SP + 376;
        } // end gt2_main_race_func25_1
    }
}
