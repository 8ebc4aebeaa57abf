/*
 * Adds a signed offset to pointer words nested inside a structure, and separately turns a sum of
 * squares into a 0..2 level and loads GTE rotation and translation state. entry_80026E88 drives
 * the pointer walk. It adds its A1 to the words at A0+148, +152, +156 and +160, then passes each
 * new value, and finally the address A0+164, to entry_80026DB0, entry_80026E04, entry_80026E0C,
 * entry_80026E80 and entry_80026DB0 again. Routines that use S registers or make calls spill them
 * to a stack frame and restore them in mirror order before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Builds three sums, A0+48 with A1+32, A0+52 with A1+36 and A0+56 with A1+40, and squares
        /// each one together with the word at A0+44 as signed 64-bit products. The four squares are
        /// added with carries into T5:T4. That total picks a level of 0..2, which is stored at
        /// A1+154 and passed to a dispatched call along with A1 and A1+156. The routine then writes
        /// GTE rotation and translation state and copies the translation to A1+120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026BB4
        public static void entry_80026BB4(CpuContext c, IMemory m)
        {
            // Opens a 64-byte frame. RA, FP and S0–S7 go to SP+24..60, and SP+16/20 receives the
            // fourth square.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 48, c.S6);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 24, c.S0);
            // FP, S7 and S6 hold the A1 words and S5, S4 and S3 the A0 words; being callee-saved
            // they survive the dispatched call and feed the GTE inputs afterwards.
            c.FP = m.ReadU32(c.S1 + 32);
            c.S5 = m.ReadU32(c.A0 + 48);
            c.A1 = c.S5 + c.FP;
            {
                // Signed 32x32→64 multiply in the manner of MIPS MULT: LO takes the low word, HI
                // the high word, and both are read only after the next operands have been loaded.
                long op = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)(op & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)op >> 32);
            }
            c.S7 = m.ReadU32(c.S1 + 36);
            c.S4 = m.ReadU32(c.A0 + 52);
            c.T5 = c.HI;
            c.T4 = c.LO;
            c.A2 = c.S4 + c.S7;
            {
                long op = (long)(int)c.A2 * (long)(int)c.A2;
                c.LO = (uint)(op & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)op >> 32);
            }
            c.S6 = m.ReadU32(c.S1 + 40);
            c.S3 = m.ReadU32(c.A0 + 56);
            c.T1 = c.HI;
            c.T0 = c.LO;
            c.V1 = c.S3 + c.S6;
            {
                long op = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)(op & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)op >> 32);
            }
            c.A3 = c.HI;
            c.A2 = c.LO;
            c.V0 = m.ReadU32(c.A0 + 44);
            {
                // The fourth term is the word at A0+44 alone, not a sum.
                long op = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(op & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)op >> 32);
            }
            c.T2 = 0;
            // T3:T2 is the 64-bit threshold 0x00040000_00000000, that is 2^50. S2 is the mask
            // 0xFFC00000, used later to clear the low 22 bits.
            c.T3 = 262144;
            c.S0 = c.S1 + 156;
            c.S2 = 4290772992;
            c.A1 = c.S1;
            // 64-bit addition in 32-bit halves: an unsigned "sum < addend" test detects the carry
            // out of the low word, which is then added to the high word. Example: 0xFFFFFFFF + 1
            // leaves low 0 < 1, so the carry is 1.
            c.T4 = c.T4 + c.T0;
            c.V0 = (c.T4 < c.T0) ? 1u : 0u;
            c.T5 = c.T5 + c.T1;
            c.T5 = c.T5 + c.V0;
            c.T4 = c.T4 + c.A2;
            c.V0 = (c.T4 < c.A2) ? 1u : 0u;
            c.T5 = c.T5 + c.A3;
            c.T5 = c.T5 + c.V0;
            c.T7 = c.HI;
            c.T6 = c.LO;
            m.WriteU32(c.SP + 16, c.T6);
            m.WriteU32(c.SP + 20, c.T7);
            c.T4 = c.T4 + c.T6;
            c.V0 = (c.T4 < c.T6) ? 1u : 0u;
            c.T5 = c.T5 + c.T7;
            c.T5 = c.T5 + c.V0;
            // Signed test on the high words only. If the total's high word is already at least
            // 0x40000 (total ≥ 2^50), the loop is skipped and the level stays 0.
            c.V0 = ((int)c.T5 < (int)c.T3) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                // Each pass shifts the 64-bit threshold right by 2, moving the high word's two low
                // bits into the top of T2, and counts one step. It stops once the threshold is no
                // longer above the total, comparing low words only when the high words are equal.
                // Example: a total of 2^46 gives 2^48 and then 2^46, where the high words match
                // and 0 < 0 fails, so V1 = 2.
                while (true)
                {
                    c.T2 = c.T2 >> 2;
                    c.V0 = c.T3 << 30;
                    c.T2 = c.T2 | c.V0;
                    c.T3 = (uint)((int)c.T3 >> 2);
                    c.V0 = ((int)c.T5 < (int)c.T3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V1 = c.V1 + 1;
                        Irq.Poll(c, m);
                        continue;
                    }
                    c.V1 = c.V1 + 1;
                    if (c.T3 != c.T5)
                    {
                        c.V0 = (c.T4 < c.T2) ? 1u : 0u;
                        break;
                    }
                    c.V0 = (c.T4 < c.T2) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            // A nonzero count is lowered by one and then capped at 2. Totals ≥ 2^48 give 0, totals
            // in [2^46, 2^48) give 1, and smaller totals give 2; the 2^46 example goes from 2 to
            // 1.
            if (c.V1 == 0)
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                c.V1 = c.V1 - 1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            }
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.V1 = 2;
            }
            // The level is passed in A2 and also stored as a halfword at A1+154. A0 = A1+156 and
            // A1 is the original A1.
            c.A2 = c.V1;
            m.WriteU16(c.S1 + 154, (ushort)c.V1);
            // RA is set to a return point inside this routine before the call, just as a
            // jump-and-link would set it.
            c.RA = 2147642616u;
            Dispatcher.Call(c, m, 2148014644u);
            // After the call, the five words at A1+156..+172 are loaded into GTE control registers
            // 0–4, the rotation matrix.
            c.V0 = m.ReadU32(c.S0);
            c.V1 = m.ReadU32(c.S0 + 4);
            Gte.WriteControl(0, c.V0);
            c.V0 = m.ReadU32(c.S0 + 8);
            Gte.WriteControl(1, c.V1);
            c.V1 = m.ReadU32(c.S0 + 12);
            Gte.WriteControl(2, c.V0);
            c.V0 = m.ReadU32(c.S0 + 16);
            Gte.WriteControl(3, c.V1);
            Gte.WriteControl(4, c.V0);
            // Each input is the A0 word with its low 22 bits cleared, plus the A1 word, shifted
            // right 10 as signed. Example: 0x00500000 and 0x1000 give (0x00400000 + 0x1000) >> 10
            // = 0x1004.
            c.V0 = c.S5 & c.S2;
            c.V0 = c.FP + c.V0;
            c.A1 = (uint)((int)c.V0 >> 10);
            c.V0 = c.S4 & c.S2;
            c.V0 = c.S7 + c.V0;
            c.A2 = (uint)((int)c.V0 >> 10);
            c.V0 = c.S3 & c.S2;
            c.V0 = c.S6 + c.V0;
            c.V1 = (uint)((int)c.V0 >> 10);
            // Register 10 takes the value from offsets 52/36 and register 11 the one from 56/40.
            // The results in 25–27 depend on this mapping.
            Gte.Write(9, c.A1);
            Gte.Write(10, c.A2);
            Gte.Write(11, c.V1);
            Gte.Execute(1246355474u);
            c.A1 = Gte.Read(25);
            c.A2 = Gte.Read(26);
            c.V1 = Gte.Read(27);
            // The three results go to GTE control registers 5–7, the translation vector, and are
            // stored at A1+120, +124 and +128.
            Gte.WriteControl(5, c.A1);
            Gte.WriteControl(6, c.A2);
            Gte.WriteControl(7, c.V1);
            c.V0 = c.S1 + 120;
            m.WriteU32(c.S1 + 120, c.A1);
            m.WriteU32(c.V0 + 4, c.A2);
            m.WriteU32(c.V0 + 8, c.V1);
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
        /// Adds A1 to eleven consecutive words starting at A0: the word at A0, then eight words at
        /// +4..+32 in the loop, then +36 and +40. The addition wraps at 32 bits, so a negative A1
        /// subtracts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026DB0
        public static void entry_80026DB0(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.A0);
            c.A2 = 0;
            c.V0 = c.V0 + c.A1;
            m.WriteU32(c.A0, c.V0);
            while (true)
            {
                c.V0 = ((int)c.A2 < 8) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.A2 << 2;
                    break;
                }
                c.V1 = c.A2 << 2;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 + 4;
                c.V0 = m.ReadU32(c.V1);
                c.A2 = c.A2 + 1;
                c.V0 = c.V0 + c.A1;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
            c.V0 = m.ReadU32(c.A0 + 36);
            c.V1 = m.ReadU32(c.A0 + 40);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            m.WriteU32(c.A0 + 36, c.V0);
            m.WriteU32(c.A0 + 40, c.V1);
            return;
        }

        /// <summary>
        /// Does nothing; entry_80026E88 still dispatches to it with the adjusted word from +152.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026E04
        public static void entry_80026E04(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Walks 16 slots. Slot i has a halfword count at A0+8+2i and a pointer at A0+40+4i. The
        /// routine first adds A1 to the pointer, then adds A1 to the first count words of the array
        /// at the adjusted pointer. The pointer must be rewritten before it is read back through
        /// A3+40, or the array would be located with the unadjusted value. A count of 0 adjusts
        /// only the pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026E0C
        public static void entry_80026E0C(CpuContext c, IMemory m)
        {
            // T3 counts slots, A3 and T2 advance by 4 through the pointers, and T1 advances by 2
            // through the counts.
            c.T3 = 0;
            c.A3 = c.A0;
            c.T2 = c.T3;
            c.T1 = c.A3;
            while (true)
            {
                c.V0 = ((int)c.T3 < 16) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.T2 + c.A0;
                    return;
                }
                c.V1 = c.T2 + c.A0;
                c.V1 = c.V1 + 40;
                c.A2 = 0;
                c.V0 = m.ReadU32(c.V1);
                c.T0 = (uint)m.ReadU16(c.T1 + 8);
                while (true)
                {
                    c.V0 = c.V0 + c.A1;
                    m.WriteU32(c.V1, c.V0);
                    // The count is a zero-extended halfword, so a signed compare handles every
                    // value up to 65535.
                    c.V0 = ((int)c.A2 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V1 = c.A2 << 2;
                        break;
                    }
                    c.V1 = c.A2 << 2;
                    c.V0 = m.ReadU32(c.A3 + 40);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    c.A2 = c.A2 + 1;
                    Irq.Poll(c, m);
                }
                c.A3 = c.A3 + 4;
                c.T2 = c.T2 + 4;
                c.T1 = c.T1 + 2;
                c.T3 = c.T3 + 1;
                Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Does nothing; entry_80026E88 dispatches to it with the adjusted word from +160.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026E80
        public static void entry_80026E80(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Keeps A0 and A1 in S0 and S1 across the five calls, which is why they are saved in the
        /// 32-byte frame. The calls run in a fixed order, each preceded by writing the adjusted
        /// word back into the structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026E88
        public static void entry_80026E88(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24, c.RA);
            c.A0 = m.ReadU32(c.S0 + 148);
            c.A0 = c.A0 + c.S1;
            m.WriteU32(c.S0 + 148, c.A0);
            c.RA = 2147643060u;
            // Dispatches to entry_80026DB0; A1 still equals S1 here, as set by the caller.
            Dispatcher.Call(c, m, 2147642800u);
            c.A0 = m.ReadU32(c.S0 + 152);
            c.A1 = c.S1;
            c.A0 = c.A0 + c.S1;
            m.WriteU32(c.S0 + 152, c.A0);
            c.RA = 2147643080u;
            Dispatcher.Call(c, m, 2147642884u);
            c.A0 = m.ReadU32(c.S0 + 156);
            c.A1 = c.S1;
            c.A0 = c.A0 + c.S1;
            m.WriteU32(c.S0 + 156, c.A0);
            c.RA = 2147643100u;
            Dispatcher.Call(c, m, 2147642892u);
            c.A0 = m.ReadU32(c.S0 + 160);
            c.A1 = c.S1;
            c.A0 = c.A0 + c.S1;
            m.WriteU32(c.S0 + 160, c.A0);
            c.RA = 2147643120u;
            Dispatcher.Call(c, m, 2147643008u);
            // Passes the address A0+164 itself rather than a loaded word, so entry_80026DB0
            // adjusts the eleven words stored inline there.
            c.A0 = c.S0 + 164;
            c.A1 = c.S1;
            c.RA = 2147643132u;
            Dispatcher.Call(c, m, 2147642800u);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }
    }
}
