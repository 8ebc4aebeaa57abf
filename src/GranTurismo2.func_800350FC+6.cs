/*
 * These routines move and update fields of one large record, passed in A0 to most of them, using
 * the register convention of CpuContext. Arguments arrive in A0–A3 and in stack slots above SP,
 * and results return in V0. S registers and RA are saved in each routine's own stack frame, and
 * other routines are reached through Dispatcher.Call. func_800350FC and func_8003519C copy between
 * the record and a compact 216-byte block in opposite directions; func_8003519C also resets fields
 * and runs a fixed chain of setup calls. func_800353DC updates halfwords near offsets 1566–1862
 * and 1881 and returns what func_8003533C gives it. Loops call Irq.Poll between iterations, not
 * after the last one.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Packs part of the record at A1 into the block at A0. Four 28-byte groups, taken from
        /// A1+1120 at a stride of 104, land back to back at A0+104..A0+215. Then the 104 bytes at
        /// A1+1536 land at A0+0..A0+103. func_8003519C does the exact reverse copy, so the two
        /// layouts must be changed together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800350FC(CpuContext c, IMemory m) {
            // A3 counts groups, A2 walks the source at stride 104 and V1 walks the destination at
            // stride 28; the seven words of a group go to V1+104..V1+128.
            c.A3 = 0;
            c.A2 = c.A1;
            c.V1 = c.A0;
            while (true) {
                c.T0 = m.ReadU32(c.A2 + 1120);
                c.T1 = m.ReadU32(c.A2 + 1124);
                c.T2 = m.ReadU32(c.A2 + 1128);
                c.T3 = m.ReadU32(c.A2 + 1132);
                m.WriteU32(c.V1 + 104, c.T0);
                m.WriteU32(c.V1 + 108, c.T1);
                m.WriteU32(c.V1 + 112, c.T2);
                m.WriteU32(c.V1 + 116, c.T3);
                c.T0 = m.ReadU32(c.A2 + 1136);
                c.T1 = m.ReadU32(c.A2 + 1140);
                c.T2 = m.ReadU32(c.A2 + 1144);
                m.WriteU32(c.V1 + 120, c.T0);
                m.WriteU32(c.V1 + 124, c.T1);
                m.WriteU32(c.V1 + 128, c.T2);
                c.A2 = c.A2 + 104;
                c.A3 = c.A3 + 1;
                // The signed compare ends the loop after the fourth group (A3 = 4); V1 only
                // advances when another group follows.
                c.V0 = (uint)(((int)(c.A3) < (int)4) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 28;
                Irq.Poll(c, m);
            }
            // Leaves V1 one group past the end, making up for the pointer step skipped on the last
            // pass inside the loop.
            c.V1 = c.V1 + 28;
            // The second copy moves 16 bytes per pass from A1+1536 until V0 reaches A1+1632: six
            // passes, 96 bytes.
            c.V0 = c.A1 + 1536;
            c.A1 = c.A1 + 1632;
            while (true) {
                c.T0 = m.ReadU32(c.V0 + 0);
                c.T1 = m.ReadU32(c.V0 + 4);
                c.T2 = m.ReadU32(c.V0 + 8);
                c.T3 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.A0 + 0, c.T0);
                m.WriteU32(c.A0 + 4, c.T1);
                m.WriteU32(c.A0 + 8, c.T2);
                m.WriteU32(c.A0 + 12, c.T3);
                c.V0 = c.V0 + 16;
                if (c.V0 == c.A1)
                {
                    break;
                }
                c.A0 = c.A0 + 16;
                Irq.Poll(c, m);
            }
            // Trace: the sixth pass copies A1+1616 to A0+80, and V0 then equals A1+1632. A0
            // becomes A0+96, and the final two words fill bytes 96..103, giving 104 bytes in all.
            c.A0 = c.A0 + 16;
            c.T0 = m.ReadU32(c.V0 + 0);
            c.T1 = m.ReadU32(c.V0 + 4);
            m.WriteU32(c.A0 + 0, c.T0);
            m.WriteU32(c.A0 + 4, c.T1);
        }
        /// <summary>
        /// Loads the record at A0 from the 216-byte block at A1, the inverse of func_800350FC.
        /// First it hands record offsets 1116..1943, with value 0, to the routine at 0x8008CE30.
        /// After the copy it derives flags and runs a fixed chain of setup calls on the record. S0
        /// keeps the record and S1 the block across calls; both are restored with RA before
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003519C(CpuContext c, IMemory m) {
            // The 40-byte frame holds S0, S1 and RA at SP+24, SP+28 and SP+32.
            c.SP = c.SP - 40;
            m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A1;
            c.A0 = c.S0 + 1116;
            c.A1 = 0;
            m.WriteU32(c.SP + 32, c.RA);
            // The call gets A0 = record+1116, A1 = 0 and A2 = 828, covering offsets 1116 through
            // 1943, which includes every offset this routine writes afterwards.
            c.A2 = 828;
            // Each RA value set before Dispatcher.Call is the address execution continues at when
            // the callee returns.
            c.RA = 2147701188u;
            Dispatcher.Call(c, m, 0x8008CE30);
            c.V1 = 0;
            c.A1 = c.S1;
            c.A0 = c.S0;
            // Seven words per group move from block offsets 104+28·i to record offsets 1120+104·i,
            // for i = 0..3.
            while (true) {
                c.T0 = m.ReadU32(c.A1 + 104);
                c.T1 = m.ReadU32(c.A1 + 108);
                c.T2 = m.ReadU32(c.A1 + 112);
                c.T3 = m.ReadU32(c.A1 + 116);
                m.WriteU32(c.A0 + 1120, c.T0);
                m.WriteU32(c.A0 + 1124, c.T1);
                m.WriteU32(c.A0 + 1128, c.T2);
                m.WriteU32(c.A0 + 1132, c.T3);
                c.T0 = m.ReadU32(c.A1 + 120);
                c.T1 = m.ReadU32(c.A1 + 124);
                c.T2 = m.ReadU32(c.A1 + 128);
                m.WriteU32(c.A0 + 1136, c.T0);
                m.WriteU32(c.A0 + 1140, c.T1);
                m.WriteU32(c.A0 + 1144, c.T2);
                c.A1 = c.A1 + 28;
                c.V1 = c.V1 + 1;
                c.V0 = (uint)(((int)(c.V1) < (int)4) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 104;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 104;
            // Six 16-byte passes plus a two-word tail then restore record bytes 1536..1639 from
            // block bytes 0..103.
            c.V0 = c.S0 + 1536;
            c.A1 = c.S1;
            c.V1 = c.A1 + 96;
            while (true) {
                c.T0 = m.ReadU32(c.A1 + 0);
                c.T1 = m.ReadU32(c.A1 + 4);
                c.T2 = m.ReadU32(c.A1 + 8);
                c.T3 = m.ReadU32(c.A1 + 12);
                m.WriteU32(c.V0 + 0, c.T0);
                m.WriteU32(c.V0 + 4, c.T1);
                m.WriteU32(c.V0 + 8, c.T2);
                m.WriteU32(c.V0 + 12, c.T3);
                c.A1 = c.A1 + 16;
                if (c.A1 == c.V1)
                {
                    break;
                }
                c.V0 = c.V0 + 16;
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 + 16;
            c.T0 = m.ReadU32(c.A1 + 0);
            c.T1 = m.ReadU32(c.A1 + 4);
            m.WriteU32(c.V0 + 0, c.T0);
            m.WriteU32(c.V0 + 4, c.T1);
            // Sums the word at offset 8 of each of the four groups (1128, 1232, 1336 and 1440),
            // with 32-bit wraparound. Byte 1713 ends up 1 only when that sum is 0, and 0
            // otherwise.
            c.V0 = m.ReadU32(c.S0 + 1128);
            c.A0 = m.ReadU32(c.S0 + 1232);
            c.V1 = 4096;
            // Halfword 1894 is reset to 4096.
            m.WriteU16(c.S0 + 1894, (ushort)(c.V1));
            c.V1 = m.ReadU32(c.S0 + 1336);
            m.WriteU8(c.S0 + 1713, (byte)(0));
            c.V0 = (uint)(c.V0 + c.A0);
            c.A0 = m.ReadU32(c.S0 + 1440);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 + c.A0);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                m.WriteU8(c.S0 + 1713, (byte)(c.V0));
            }
            // The routine at 0x800392AC is called with A0 = 0, and its V0 result is stored in byte
            // 1714.
            c.A0 = 0;
            c.RA = 2147701412u;
            Dispatcher.Call(c, m, 0x800392AC);
            // The call at 0x80044EA4 gets record+1640, +1648 and +1656 in A0..A2 and the
            // sign-extended halfword 1604 in A3. Halfwords 1606 and 1608 go in the stack slots
            // SP+16 and SP+20 as its fifth and sixth arguments.
            c.A0 = c.S0 + 1640;
            c.A3 = (uint)(short)m.ReadU16(c.S0 + 1604);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 1606);
            c.A1 = c.S0 + 1648;
            m.WriteU8(c.S0 + 1714, (byte)(c.V0));
            m.WriteU8(c.S0 + 1933, (byte)(0));
            m.WriteU32(c.SP + 16, c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 1608);
            c.A2 = c.S0 + 1656;
            m.WriteU32(c.SP + 20, c.V0);
            c.RA = 2147701456u;
            Dispatcher.Call(c, m, 0x80044EA4);
            // Five routines then take the record in A0, in this order. Byte 1715 is cleared before
            // the sixth routine, 0x80041AE8, and 0x80041C78 runs last.
            c.A0 = c.S0;
            c.RA = 2147701464u;
            Dispatcher.Call(c, m, 0x8003E7EC);
            c.A0 = c.S0;
            c.RA = 2147701472u;
            Dispatcher.Call(c, m, 0x8004335C);
            c.A0 = c.S0;
            c.RA = 2147701480u;
            Dispatcher.Call(c, m, 0x800304DC);
            c.A0 = c.S0;
            c.RA = 2147701488u;
            Dispatcher.Call(c, m, 0x8003941C);
            c.A0 = c.S0;
            c.RA = 2147701496u;
            Dispatcher.Call(c, m, 0x80032E44);
            c.A0 = c.S0;
            m.WriteU8(c.S0 + 1715, (byte)(0));
            c.RA = 2147701508u;
            Dispatcher.Call(c, m, 0x80041AE8);
            c.A0 = c.S0;
            c.RA = 2147701516u;
            Dispatcher.Call(c, m, 0x80041C78);
            // Clears the eight bytes 1900..1907, highest first: V1 runs from 7 down to 0, and the
            // loop exits when it goes negative.
            c.V1 = 7;
            c.V0 = (uint)(c.S0 + c.V1);
            while (true) {
                m.WriteU8(c.V0 + 1900, (byte)(0));
                c.V1 = c.V1 - 1;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 1;
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 1;
            // Halfword 1898 is cleared after the byte loop, then the saved registers are reloaded.
            m.WriteU16(c.S0 + 1898, (ushort)(0));
            c.RA = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }
        /// <summary>
        /// Returns in V0 a value derived from A1 for record A0. A hysteresis flag in byte 1565
        /// steers it by comparing the signed halfword at 1708 with the unsigned halfword at offset
        /// 264 (140 past record+124). A clear flag is set once 1708 reaches that value; a set flag
        /// is cleared once 1708 drops below that value minus 500. Example with 3000 at 264: a clear
        /// flag sets at 3000, and a set flag stays set at 2600 but clears at 2400.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003533C(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            // The input moves to A0 for the later call. A1 defaults to 0, which is the value used
            // when the flag ends up set.
            c.A0 = c.A1;
            c.A1 = 0;
            m.WriteU32(c.SP + 20, c.RA);
            c.V0 = (uint)m.ReadU8(c.S0 + 1565);
            if (c.V0 != 0)
            {
                c.V1 = c.S0 + 124;
            } else {
                c.V1 = c.S0 + 124;
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1708);
                c.V1 = (uint)m.ReadU16(c.V1 + 140);
                c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    goto L0;
                }
                c.V0 = 1;
                m.WriteU8(c.S0 + 1565, (byte)(c.V0));
                goto L0;
            }
            c.V0 = (uint)m.ReadU16(c.V1 + 140);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 1708);
            // The threshold is read unsigned, then 500 is subtracted in 32 bits, so a threshold
            // under 500 gives a negative bound.
            c.V0 = c.V0 - 500;
            c.V1 = (uint)(((int)(c.V1) < (int)(c.V0)) ? 1 : 0);
            if (c.V1 != 0)
            {
                m.WriteU8(c.S0 + 1565, (byte)(0));
            }
            L0:
            c.V0 = (uint)m.ReadU8(c.S0 + 1565);
            if (c.V0 == 0)
            {
                // With the flag clear, the routine at 0x80075BF4 gets the input and word1808 +
                // word1812, and its result replaces A1.
                c.V0 = m.ReadU32(c.S0 + 1808);
                c.A1 = m.ReadU32(c.S0 + 1812);
                c.A1 = (uint)(c.V0 + c.A1);
                c.RA = 2147701696u;
                Dispatcher.Call(c, m, 0x80075BF4);
                c.A1 = c.V0;
            }
            c.V0 = m.ReadU32(c.S0 + 1812);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            // V0 = A1 − word1812, which is 0 − word1812 when the flag is set.
            c.V0 = (uint)(c.A1 - c.V0);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Updates record A0 from the value A1, which is kept in S6 and in the caller's stack slot
        /// SP+60, and returns the result of func_8003533C. When the signed halfword at record+296
        /// (FP+172) is 0, it only stores A1 into halfword 1566, clears byte 1881 and calls
        /// func_8003533C with A1. Otherwise it rescales halfwords 1568 and 1570, smooths 1858 and
        /// steps a state in 1860. It then recomputes 1566 and S6, sets 1862 from 1568 and 1570, and
        /// derives byte 1881.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800353DC(CpuContext c, IMemory m) {
            c.SP = c.SP - 56;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 48, c.FP);
            // FP = record+124 is the base for sub-fields: FP+172 is record offset 296, and FP+152
            // and FP+156 index the paired fields in the loop.
            c.FP = c.S1 + 124;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 44, c.S7);
            m.WriteU32(c.SP + 40, c.S6);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            // A1 is stored to the caller's argument slot SP+60 and reread later for the 3584 and
            // 3841 threshold checks.
            m.WriteU32(c.SP + 60, c.A1);
            c.V0 = (uint)(short)m.ReadU16(c.FP + 172);
            if (c.V0 != 0)
            {
                c.S6 = c.A1;
            } else {
                c.S6 = c.A1;
                m.WriteU16(c.S1 + 1566, (ushort)(c.S6));
                m.WriteU8(c.S1 + 1881, (byte)(0));
                goto L4;
            }
            // The routine at 0x80075074 gets FP, plus halfword 1708 in both A1 and A2. Its V0
            // result is kept in S7 as the divisor used near the end.
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1708);
            c.A0 = c.FP;
            c.A2 = c.A1;
            c.RA = 2147701824u;
            Dispatcher.Call(c, m, 0x80075074);
            c.T0 = (uint)(short)m.ReadU16(c.S1 + 1566);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 1708);
            {
                // This is the signed 64-bit product of halfwords 1566 and 1708; only the low 32
                // bits (LO) are used, shifted right by 12.
                long a = ((long)(int)c.T0) * ((long)(int)c.V1);
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
            }
            c.S5 = 0;
            c.S4 = c.FP + 0;
            c.S3 = c.FP + 0;
            c.S7 = c.V0;
            c.A2 = c.S7;
            c.A3 = (uint)((int)c.S7 >> 31);
            c.T0 = c.LO;
            c.S2 = (uint)((int)(c.T0) >> 12);
            // Builds a 64-bit argument equal to S2 shifted left by 12. The low half goes in A0,
            // and the high half in A1, from the product's sign and S2's top 12 bits. S7,
            // sign-extended, goes in A2/A3 for the routine at 0x80086084, whose V0 result replaces
            // S2.
            c.A0 = c.S2;
            c.A1 = (uint)((int)(c.T0) >> 31);
            c.A1 = (uint)(c.A1 << 12);
            c.V0 = (uint)(c.A0 >> 20);
            c.A1 = (uint)(c.A1 | c.V0);
            c.A0 = (uint)(c.A0 << 12);
            c.RA = 2147701900u;
            Dispatcher.Call(c, m, 0x80086084);
            c.S2 = c.V0;
            c.S0 = c.S1;
            // Makes two passes (i = 0, 1) over paired fields: S3 walks halfwords at FP+152, S4
            // words at FP+156 and S0 halfwords at record+1568, at strides 2, 4 and 2.
            while (true) {
                c.V0 = (uint)(((int)(c.S5) < (int)2) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 152);
                // A pass acts only when its halfword at FP+152+2i is nonzero. It feeds 0x80075BF4
                // with S2 minus halfword 1568+2i and the word at FP+156+4i. That result and the
                // word at address 0x1F800000 go to 0x80075C14, and its result is added to halfword
                // 1568+2i.
                if (c.V0 != 0)
                {
                    c.A0 = (uint)(short)m.ReadU16(c.S0 + 1568);
                    c.A1 = m.ReadU32(c.S4 + 156);
                    c.A0 = (uint)(c.S2 - c.A0);
                    c.RA = 2147701952u;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    c.A1 = 0x1F800000;
                    c.A1 = m.ReadU32(c.A1 + 0);
                    c.A0 = c.V0;
                    c.RA = 2147701968u;
                    Dispatcher.Call(c, m, 0x80075C14);
                    c.V1 = (uint)m.ReadU16(c.S0 + 1568);
                    c.V1 = (uint)(c.V1 + c.V0);
                    m.WriteU16(c.S0 + 1568, (ushort)(c.V1));
                    // Shifting the sum into the top 16 bits tests its sign as a 16-bit value. A
                    // negative halfword is reset to 0, so an updated halfword stays within
                    // 0..32767.
                    c.V1 = (uint)(c.V1 << 16);
                    if ((int)c.V1 < 0)
                    {
                        m.WriteU16(c.S0 + 1568, (ushort)(0));
                    }
                }
                c.S4 = c.S4 + 4;
                c.S0 = c.S0 + 2;
                c.S3 = c.S3 + 2;
                c.S5 = c.S5 + 1;
                Irq.Poll(c, m);
            }
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 1568);
            c.A2 = (uint)(short)m.ReadU16(c.S1 + 1570);
            c.A0 = c.FP;
            c.RA = 2147702036u;
            Dispatcher.Call(c, m, 0x80075074);
            {
                // S6 (the input A1) times the new 0x80075074 result gives A0 = product >> 12.
                long b = ((long)(int)c.S6) * ((long)(int)c.V0);
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
            }
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1708);
            c.T1 = c.LO;
            // V0 = halfword1708 / 4, rounded toward zero: 3 is added before the shift when the
            // value is negative.
            if ((int)c.V0 >= 0)
            {
                c.A0 = (uint)((int)(c.T1) >> 12);
            } else {
                c.A0 = (uint)((int)(c.T1) >> 12);
                c.V0 = c.V0 + 3;
            }
            c.V0 = (uint)((int)(c.V0) >> 2);
            // V1 = 2048 − 1708/4, raised to at least 256. For example, 1708 = 4000 gives 1048, and
            // 1708 = 8000 gives 48, which is raised to 256.
            c.V1 = 2048;
            c.V1 = (uint)(c.V1 - c.V0);
            c.V0 = (uint)(((int)(c.V1) < (int)256) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 4096;
            } else {
                c.A1 = 4096;
                c.V1 = 256;
            }
            // Halfword 1858 becomes the average, rounded toward zero, of its old value and A0 +
            // ((4096 − S6)·V1 >> 12). It is written in both branches below before 1860 is
            // examined.
            c.V0 = (uint)(c.A1 - c.S6);
            {
                long e = ((long)(int)c.V0) * ((long)(int)c.V1);
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
            }
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1858);
            c.T1 = c.LO;
            c.V1 = (uint)((int)(c.T1) >> 12);
            c.V1 = (uint)(c.A0 + c.V1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)(c.V0 >> 31);
            c.V0 = (uint)(c.V0 + c.V1);
            // Halfword 1860 steps as a state. 0 becomes a value from 1 to 4096 when the input is
            // below 3584. Any other nonzero value except −1 becomes −1, and −1 returns to 0 once
            // the input reaches 3841.
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 1860);
            c.V0 = (uint)((int)(c.V0) >> 1);
            if (c.V1 != 0)
            {
                m.WriteU16(c.S1 + 1858, (ushort)(c.V0));
            } else {
                m.WriteU16(c.S1 + 1858, (ushort)(c.V0));
                c.T1 = m.ReadU32(c.SP + 60);
                c.V0 = (uint)(((int)(c.T1) < (int)3584) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                    goto L2;
                }
                c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                // From state 0 with input under 3584, 1860 = (halfword1566 − 6144) / 2, rounded
                // toward zero, then kept within 1..4096. For example, 1566 = 8192 gives 1024; 4000
                // gives −1072, raised to 1; 20000 gives 6928, lowered to 4096.
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 1566);
                c.V0 = c.V0 - 6144;
                c.V1 = (uint)(c.V0 >> 31);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)((int)(c.V0) >> 1);
                m.WriteU16(c.S1 + 1860, (ushort)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)(((int)(c.V1) < (int)4097) ? 1 : 0);
                if (c.V0 == 0)
                {
                    // A1 still holds 4096 from just above, and it supplies the upper bound.
                    m.WriteU16(c.S1 + 1860, (ushort)(c.A1));
                    goto L1;
                }
                if ((int)c.V1 > 0)
                {
                    c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                    goto L2;
                }
                c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                c.V0 = 1;
                goto L0;
            }
            // V0 = −1 here is the value L0 stores when 1860 was neither 0 nor −1.
            c.V0 = 4294967295u;
            if (c.V1 == c.V0)
            {
                c.T1 = m.ReadU32(c.SP + 60);
                c.V0 = (uint)(((int)(c.T1) < (int)3841) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                    goto L2;
                }
                c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
                m.WriteU16(c.S1 + 1860, (ushort)(0));
                goto L2;
            }
            L0:
            m.WriteU16(c.S1 + 1860, (ushort)(c.V0));
            L1:
            c.V0 = (uint)(((int)(c.A0) < (int)(c.S7)) ? 1 : 0);
            L2:
            if (c.V0 != 0)
            {
                // Halfword 1566 takes A0 either way. S6 becomes (A0 << 12) / S7 when A0 < S7, and
                // 4096 otherwise; for example, A0 = 1000 and S7 = 4000 give 1024.
                m.WriteU16(c.S1 + 1566, (ushort)(c.A0));
            } else {
                m.WriteU16(c.S1 + 1566, (ushort)(c.A0));
                c.S6 = 4096;
                goto L3;
            }
            c.V0 = (uint)(c.A0 << 12);
            if (c.S7 != 0)
            {
                // A signed divide where −2^31 / −1 yields −2^31 with remainder 0. When S7 is 0 the
                // divide is skipped and LO keeps its earlier value.
                if (c.V0 == 2147483648u && c.S7 == 4294967295u) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)(c.V0) / (int)(c.S7)); c.HI = (uint)((int)(c.V0) % (int)(c.S7)); }
            }
            c.S6 = c.LO;
            L3:
            c.V0 = (uint)m.ReadU16(c.S1 + 1568);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 1570);
            m.WriteU16(c.S1 + 1862, (ushort)(c.V0));
            c.V0 = (uint)(c.V0 & 65535);
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            c.V1 = (uint)m.ReadU16(c.S1 + 1570);
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
                goto L5;
            }
            c.A0 = c.S1;
            m.WriteU16(c.S1 + 1862, (ushort)(c.V1));
            L4:
            c.A0 = c.S1;
            L5:
            c.A1 = c.S6;
            c.RA = 2147702356u;
            Dispatcher.Call(c, m, 0x8003533C);
            c.V1 = (uint)(short)m.ReadU16(c.FP + 172);
            if (c.V1 == 0)
            {
                c.A1 = c.V0;
            } else {
                c.A1 = c.V0;
                // When 296 is nonzero, byte 1881 is 0 unless both the excess (halfword1566 − 3072)
                // and the func_8003533C result r are positive.
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 1566);
                c.A0 = c.V0 - 3072;
                if ((int)c.A0 > 0)
                {
                    if ((int)c.A1 > 0)
                    {
                        c.V0 = (uint)(((int)(c.A1) < (int)2352) ? 1 : 0);
                        goto L6;
                    }
                    c.V0 = (uint)(((int)(c.A1) < (int)2352) ? 1 : 0);
                }
                m.WriteU8(c.S1 + 1881, (byte)(0));
                goto L8;
                L6:
                if (c.V0 != 0)
                {
                    // Below 2352, r scales the excess: V0 = 1019·r, V1 = 7133·r >> 12 (about 4095
                    // at r = 2352), then V1 = excess·V1 >> 12. At or above 2352, the excess is
                    // used as it is.
                    c.V0 = (uint)(c.A1 << 8);
                } else {
                    c.V0 = (uint)(c.A1 << 8);
                    c.V1 = c.A0;
                    goto L7;
                }
                c.V0 = (uint)(c.V0 - c.A1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 - c.A1);
                c.V1 = (uint)(c.V0 << 3);
                c.V1 = (uint)(c.V1 - c.V0);
                c.V1 = (uint)((int)(c.V1) >> 12);
                {
                    long f = ((long)(int)c.A0) * ((long)(int)c.V1);
                    c.LO = (uint)f;
                    c.HI = (uint)(f >> 32);
                }
                c.T1 = c.LO;
                c.V1 = (uint)((int)(c.T1) >> 12);
                L7:
                {
                    // Byte 1881 = V1² >> 17, capped at 255. For example, excess 6000 with r ≥ 2352
                    // gives 36,000,000 >> 17 = 274, stored as 255; excess 1000 with r = 1176 gives
                    // V1 = 499 and a byte of 1.
                    long g = ((long)(int)c.V1) * ((long)(int)c.V1);
                    c.LO = (uint)g;
                    c.HI = (uint)(g >> 32);
                }
                c.T1 = c.LO;
                c.V1 = (uint)((int)(c.T1) >> 17);
                c.V0 = (uint)(((int)(c.V1) < (int)256) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = 255;
                }
                m.WriteU8(c.S1 + 1881, (byte)(c.V1));
            }
            L8:
            c.RA = m.ReadU32(c.SP + 52);
            c.FP = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            // On every path, the return value is the func_8003533C result.
            c.V0 = c.A1;
            c.SP = c.SP + 56;
        }
        /// <summary>
        /// Returns 0 or 1 in V0 for record A0, based on the byte at offset 15 of a fixed global
        /// block held in S1. It returns 0 when that byte is 0, or when bit value 2 of record byte
        /// 1933 is set. Otherwise it calls 0x8003D138 with the record and returns 1 if that result
        /// is nonzero. If the result is zero, it returns 1 only when the signed halfword 1544 is at
        /// least a count: the global byte, plus 1 when word 1540 is below half of a word reached
        /// through a pointer at another global address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80035714(CpuContext c, IMemory m) {
            c.SP = c.SP - 32;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = (uint)(c.V0 + c.V1);
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = (uint)m.ReadU8(c.S1 + 15);
            if (c.V0 == 0)
            {
                c.S0 = c.A0;
            } else {
                c.S0 = c.A0;
                c.V0 = (uint)m.ReadU8(c.S0 + 1933);
                c.V0 = (uint)(c.V0 & 2);
                if (c.V0 == 0)
                {
                    goto L0;
                }
            }
            c.V0 = 0;
            goto L1;
            L0:
            c.RA = 2147702632u;
            Dispatcher.Call(c, m, 0x8003D138);
            if (c.V0 != 0)
            {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V0 = 2148204544u;
                c.V0 = c.V0 - 27392;
                c.V1 = 46388;
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = m.ReadU32(c.V0 + 16);
                c.A0 = (uint)m.ReadU8(c.S1 + 15);
                c.V0 = m.ReadU32(c.V0 + 0);
                c.V1 = m.ReadU32(c.S0 + 1540);
                c.V0 = (uint)(c.V0 >> 1);
                // Word 1540 is compared unsigned with half the pointed-to word. For example, a
                // byte of 3, word 1540 = 40 and a pointed word of 100 (half is 50) give a count of
                // 4, so 1544 must be at least 4.
                c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.A0 = c.A0 + 1;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1544);
                c.V0 = (uint)(((int)(c.V0) < (int)(c.A0)) ? 1 : 0);
                // Flipping the result of 1544 < count means equality also returns 1.
                c.V0 = (uint)(c.V0 ^ 1);
            }
            L1:
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Compares A0 with a global word N and writes a mode to the word at A1. Below N/2 the mode
        /// is 0 and V0 is 0. From N/2 up to 5N − N/2 the mode is 2 and V0 is 1228. From there on
        /// the mode is 1 and V0 = 1228·(5N − A0) / (N/2), which falls to 0 at 5N and goes negative
        /// beyond. Example with N = 100: A0 = 40 gives 0, 300 gives 1228, 475 gives 614 and 500
        /// gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800357C8(CpuContext c, IMemory m) {
            c.A3 = 2149384192u;
            c.V0 = m.ReadU32(c.A3 - 31376);
            c.A2 = c.A0 + 0;
            // V1 = 5N − N/2 marks where the falling range starts. N/2 is rounded toward zero by
            // adding the sign bit before the shift.
            c.V1 = (uint)(c.V0 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.A0 = (uint)(c.V0 >> 31);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)((int)(c.V0) >> 1);
            c.V1 = (uint)(c.V1 - c.V0);
            c.V1 = (uint)(((int)(c.A2) < (int)(c.V1)) ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = (uint)(((int)(c.A2) < (int)(c.V0)) ? 1 : 0);
            } else {
                c.V0 = (uint)(((int)(c.A2) < (int)(c.V0)) ? 1 : 0);
                c.V0 = 1;
                m.WriteU32(c.A1 + 0, c.V0);
                c.A0 = m.ReadU32(c.A3 - 31376);
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = (uint)(c.V1 + c.A0);
                c.V1 = (uint)(c.V1 - c.A2);
                // The shift-and-add chain multiplies 5N − A0 by 1228 (5, 19, 77, 307, then ×4). So
                // at A0 = 5N − N/2 the result is 1228, and the ramp joins the flat range.
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V1 = (uint)(c.A0 >> 31);
                c.A0 = (uint)(c.A0 + c.V1);
                c.A0 = (uint)((int)(c.A0) >> 1);
                if (c.A0 != 0)
                {
                    // When N/2 is 0 the divide is skipped and V0 takes whatever LO held before.
                    if (c.V0 == 2147483648u && c.A0 == 4294967295u) { c.LO = 2147483648u; c.HI = 0; } else { c.LO = (uint)((int)(c.V0) / (int)(c.A0)); c.HI = (uint)((int)(c.V0) % (int)(c.A0)); }
                }
                c.V0 = c.LO;
                return;
            }
            if (c.V0 == 0)
            {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                m.WriteU32(c.A1 + 0, 0u);
                c.V0 = 0;
                return;
            }
            m.WriteU32(c.A1 + 0, c.V0);
            c.V0 = 1228;
        }
        /// <summary>
        /// Returns in V0 a value built from the words at A0+16 and A0+20, steered by A1. When A1 ≤
        /// 0 (signed) it returns word 16 without any call. Otherwise 0x80075BF4 is called with the
        /// signed halfword at A0+14 and A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80035874(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            if ((int)c.A1 > 0)
            {
                m.WriteU32(c.SP + 20, c.RA);
            } else {
                m.WriteU32(c.SP + 20, c.RA);
                c.V0 = m.ReadU32(c.S0 + 16);
                goto L0;
            }
            c.A0 = (uint)(short)m.ReadU16(c.S0 + 14);
            c.RA = 2147702944u;
            Dispatcher.Call(c, m, 0x80075BF4);
            c.A0 = c.V0;
            // A first result r of 4096 or more returns word 20 directly. A smaller r goes back
            // into 0x80075BF4 with the gap word20 − word16, and that result is added to word 16.
            c.V0 = (uint)(((int)(c.A0) < (int)4096) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = m.ReadU32(c.S0 + 20);
                c.A1 = m.ReadU32(c.S0 + 16);
                c.A1 = (uint)(c.V0 - c.A1);
                c.RA = 2147702976u;
                Dispatcher.Call(c, m, 0x80075BF4);
                c.V1 = m.ReadU32(c.S0 + 16);
                c.V0 = (uint)(c.V1 + c.V0);
            } else {
                c.V0 = m.ReadU32(c.S0 + 20);
            }
            L0:
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
