/*
 * Each public method reads the signed 16-bit rectangle at S2 (halfwords x0 at +0, y0 at +2, x1 at
 * +4, y1 at +6, with x0/x1 and y0/y1 averaged as pairs) and derives a position or value from it
 * and from words or tables in memory. It then passes the result to routines reached through
 * Dispatcher.Call. State moves only through the shared CpuContext registers and IMemory. S5 is
 * often the first argument, and S4 and S6 are often stack arguments at SP+16 upward. SP+40 serves
 * as a buffer that one call is handed and a later call reads. Every method ends the same way, so
 * the counter at SP+832 rises once per entry whichever branch runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Picks a 12-byte table entry by the index at (word at SP+836)+940 and asks 2148013176
        /// (A0=S5, A1=8421504) for a destination in V0. It writes three words there: a packed
        /// position that centres the entry's size halfwords in the rectangle, then the entry's
        /// first and second words. 2147998276 then gets S5 and the entry's halfword at +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001C8E8(CpuContext c, IMemory m) {
            c.A0 = c.S5;
            c.T1 = m.ReadU32(c.SP + 836);
            c.A1 = 8388608;
            c.V0 = m.ReadU32(c.T1 + 940);
            c.A1 = c.A1 | 32896;
            // (i<<1)+i is 3i and the following <<2 makes 12i, the entry stride; index 2 gives 24.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2147811328;
            c.V0 = c.V0 + 2364;
            c.S1 = c.V1 + c.V0;
            c.RA = 2147602312;
            Dispatcher.Call(c, m, 2148013176);
            // The returned V0 is copied to A2 before V0 and A0/A1 are reused for the centre
            // arithmetic.
            c.A2 = c.V0;
            c.A1 = (uint)(short)m.ReadU16(c.S2);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.A1 + c.V1;
            // (x0+x1)>>1 is an arithmetic shift, so odd or negative sums round down; x0=10, x1=50
            // gives 30.
            c.A1 = (uint)((int)c.A1 >> 1);
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.V1 = (uint)m.ReadU16(c.S1 + 4);
            c.V0 = (uint)m.ReadU16(c.S1 + 6);
            c.V1 = c.V1 << 16;
            // Moving the halfword to the top and shifting right arithmetically by 17 sign-extends
            // and halves it in one step: 0xFFEC (-20) becomes -10, 40 becomes 20.
            c.V1 = (uint)((int)c.V1 >> 17);
            c.A1 = c.A1 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            // Centre minus half the entry's size gives the start that centres it: 30 minus 40/2 is
            // 10.
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 16;
            // A0 is shifted into the upper halfword and added, so 10 and 5 pack to 0x0005000A.
            c.A1 = c.A1 + c.A0;
            m.WriteU32(c.A2, c.A1);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4);
            // Bytes 0..7 of the table entry are copied unchanged to A2+4 and A2+8, after the
            // packed position.
            m.WriteU32(c.A2 + 8, c.V0);
            c.A1 = (uint)m.ReadU16(c.S1 + 8);
            c.A0 = c.S5;
            c.RA = 2147602428;
            Dispatcher.Call(c, m, 2147998276);
            // Common close: add one to the word at SP+832, let pending interrupts run through
            // Irq.Poll, then continue at 2147596796.
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001C918(CpuContext c, IMemory m) {
            // Passes S7, the address 2149515264-2367 and the word at T1+932, scaled and divided, to one call. The
            // second call then gets S7 with x0 and y1.
            c.T1 = m.ReadU32(c.SP + 836);
            c.V1 = 1759182848;
            c.V0 = m.ReadU32(c.T1 + 932);
            c.V1 = c.V1 | 35757;
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 2;
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 << 2;
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 << 4;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 4;
            c.A2 = c.A2 - c.V0;
            // The shift/add chain multiplies n by 22046: 3n, 12n, 11n, 44n, 43n, 688n, 689n,
            // 11024n, 11023n, 22046n; the product fits an int only for n up to 97,409.
            c.A2 = c.A2 << 1;
            { long product = (long)(int)c.A2 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
            c.A0 = c.S7;
            c.A1 = 2149515264;
            c.A1 = c.A1 - 2367;
            c.A2 = (uint)((int)c.A2 >> 31);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 12);
            // HI>>12 of the product with 1759218605 (2^44/10000 rounded up) divides by 10000, and
            // subtracting A2>>31 (-1 for negatives) makes it truncate toward zero; n=100 gives
            // 2204600/10000 = 220.
            c.A2 = c.V0 - c.A2;
            c.RA = 2147600760;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.S7;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147601668;
            Dispatcher.Call(c, m, 2147613796);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Same two calls as entry_8001C918, but the value is the word at (word at SP+836)+960
        /// scaled to 1000n/1014. The address passed as A1 to the first call is 2149512902, five
        /// bytes past the one used there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001C990(CpuContext c, IMemory m) {
            c.T1 = m.ReadU32(c.SP + 836);
            c.V1 = 542113792;
            c.V0 = m.ReadU32(c.T1 + 960);
            c.V1 = c.V1 | 51705;
            c.A2 = c.V0 << 5;
            c.A2 = c.A2 - c.V0;
            c.A2 = c.A2 << 2;
            c.A2 = c.A2 + c.V0;
            // 31n, 124n, 125n, then <<3 gives 1000n; n=7 gives 7000.
            c.A2 = c.A2 << 3;
            { long product = (long)(int)c.A2 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
            c.A0 = c.S7;
            c.A1 = 2149515264;
            c.A1 = c.A1 - 2362;
            c.A2 = (uint)((int)c.A2 >> 31);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 7);
            // HI>>7 of the product with 542165497 (2^39/1014 rounded up) gives 1000n/1014
            // truncated toward zero; n=100 gives 100000/1014 = 98.
            c.A2 = c.V0 - c.A2;
            c.RA = 2147600856;
            Dispatcher.Call(c, m, 2148060980);
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.S7;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147601668;
            Dispatcher.Call(c, m, 2147613796);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Reads a signed index at 2149373268+16408; for a negative index the call is skipped and
        /// only the common close runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001C9F0(CpuContext c, IMemory m) {
            c.T1 = 2149384192;
            c.T1 = c.T1 - 10924;
            c.V1 = (uint)(short)m.ReadU16(c.T1 + 16408);
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            if ((int)c.V1 < 0) {
                c.V0 = c.V1 << 2;
            } else {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                // Entry address = 2149373268 + 164*index + 4, built as 4i, 5i, 40i, 41i, 164i;
                // index 2 lands 332 bytes past the base.
                c.V0 = c.V0 + 4;
                c.T1 = 2149384192;
                c.T1 = c.T1 - 10924;
                c.V0 = c.V0 + c.T1;
                c.A1 = m.ReadU32(c.V0);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                // The halfword at entry+152 is read unsigned, so the >>15 below leaves only its
                // top bit, 0 or 1.
                c.V0 = (uint)m.ReadU16(c.V0 + 152);
                c.A0 = c.S5;
                // 2147596312 gets S5, the entry's first word, x0 and y1 in registers, plus stack
                // words SP+16=S4, SP+20=0, SP+24=that top bit, SP+28=0 and SP+32=S6.
                m.WriteU32(c.SP + 16, c.S4);
                m.WriteU32(c.SP + 20, 0);
                m.WriteU32(c.SP + 28, 0);
                m.WriteU32(c.SP + 32, c.S6);
                c.V0 = c.V0 >> 15;
                m.WriteU32(c.SP + 24, c.V0);
                c.RA = 2147600980;
                Dispatcher.Call(c, m, 2147596312);
            }
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Tests the signed word at 2149331072+32. A non-negative value is scaled to 1000n/1014,
        /// handed with the SP+40 buffer to 2147614668, and the buffer goes to 2147613736 with x1. A
        /// negative value is replaced by the fixed address 2147630344, passed to 2147613796 with
        /// x0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CA5C(CpuContext c, IMemory m) {
            c.T1 = 2149318656;
            c.T1 = c.T1 + 12416;
            c.V0 = m.ReadU32(c.T1 + 32);
            if ((int)c.V0 >= 0) {
                c.V1 = c.V0;
                c.V0 = 542113792;
                c.V0 = c.V0 | 51705;
                c.A1 = c.V1 << 5;
                c.A1 = c.A1 - c.V1;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V1;
                // Same 1000n/1014 scaling as entry_8001C990; n=0 gives 0.
                c.A1 = c.A1 << 3;
                { long product = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
                c.A0 = c.SP + 40;
                c.A1 = (uint)((int)c.A1 >> 31);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 7);
                c.A1 = c.V0 - c.A1;
                c.RA = 2147601100;
                Dispatcher.Call(c, m, 2147614668);
                // 1333880 (1310720|23160) is the SP+16 stack argument in both branches, so the
                // else branch builds it again.
                c.V0 = 1310720;
                c.V0 = c.V0 | 23160;
                c.A0 = c.S5;
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                c.A1 = c.SP + 40;
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, c.S4);
                c.RA = 2147601808;
                Dispatcher.Call(c, m, 2147613736);
            } else {
                c.V1 = c.V0;
                c.V0 = 1310720;
                c.V0 = c.V0 | 23160;
                c.A0 = c.S5;
                // A1 becomes 2147630344, a fixed address used where the other branch passes the
                // SP+40 buffer.
                c.A1 = 2147614720;
                c.A2 = (uint)(short)m.ReadU16(c.S2);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                c.A1 = c.A1 + 15624;
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, c.S4);
                c.RA = 2147601668;
                Dispatcher.Call(c, m, 2147613796);
            }
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Same as the non-negative branch of entry_8001CA5C, but for the word at 2149331072+28 and
        /// with no sign test, so negatives are scaled too: -100 gives -98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CAEC(CpuContext c, IMemory m) {
            c.V1 = 542113792;
            c.T1 = 2149318656;
            c.T1 = c.T1 + 12416;
            c.V0 = m.ReadU32(c.T1 + 28);
            c.V1 = c.V1 | 51705;
            c.A1 = c.V0 << 5;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            { long product = (long)(int)c.A1 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
            c.A0 = c.SP + 40;
            c.A1 = (uint)((int)c.A1 >> 31);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 7);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147601200;
            Dispatcher.Call(c, m, 2147614668);
            c.V0 = 1310720;
            c.V0 = c.V0 | 23160;
            c.A0 = c.S5;
            c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.SP + 40;
            m.WriteU32(c.SP + 16, c.V0);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147601808;
            Dispatcher.Call(c, m, 2147613736);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Acts only when the unsigned halfword at 2149331072 is 3 or 4. The word at 2149331072+24
        /// goes through 2147582904 into S1, and 2147612364's result for S1 is halved and subtracted
        /// from the centre of x0 and x1 before 2147613676 receives S1 and that position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CB50(CpuContext c, IMemory m) {
            c.T1 = 2149318656;
            c.V0 = (uint)m.ReadU16(c.T1 + 12416);
            c.V0 = c.V0 - 3;
            // Unsigned (v-3) < 2 holds for 3 and 4 only; 2 wraps to 0xFFFFFFFF and fails.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.T1 = c.T1 + 12416;
            } else {
                c.T1 = c.T1 + 12416;
                c.A0 = m.ReadU32(c.T1 + 24);
                c.RA = 2147601272;
                Dispatcher.Call(c, m, 2147582904);
                c.S1 = c.V0;
                c.S0 = (uint)(short)m.ReadU16(c.S2);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 4);
                c.A0 = c.S1;
                c.S0 = c.S0 + c.V0;
                // S0 keeps the horizontal centre for after the next call; x0=100, x1=300 gives
                // 200.
                c.S0 = (uint)((int)c.S0 >> 1);
                c.RA = 2147601300;
                Dispatcher.Call(c, m, 2147612364);
                c.V1 = 6553600;
                c.V1 = c.V1 | 25700;
                c.A0 = c.S5;
                c.A1 = c.S1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                // A returned 60 with centre 200 gives 200-30 = 170, splitting that amount evenly
                // around the centre; SP+16 holds 6579300.
                c.A2 = c.S0 - c.V0;
                m.WriteU32(c.SP + 16, c.V1);
                m.WriteU32(c.SP + 20, c.S4);
                c.RA = 2147601340;
                Dispatcher.Call(c, m, 2147613676);
            }
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Calls run only when bit 29 of the word at S2+8 is clear; otherwise only the common close
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CBC4(CpuContext c, IMemory m) {
            c.V0 = m.ReadU32(c.S2 + 8);
            c.V0 = c.V0 >> 29;
            c.V0 = c.V0 ^ 1;
            // >>29 brings bit 29 to bit 0, ^1 inverts it and &1 drops higher bits, so 0x20000000
            // gives 0 and 0 gives 1.
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) {
                c.A0 = m.ReadU32(c.S2 + 16);
                c.RA = 2147601388;
                Dispatcher.Call(c, m, 2147579860);
                c.A0 = c.SP + 40;
                c.A1 = c.V0;
                c.RA = 2147601400;
                // The V0 from 2147579860 (given the word at S2+16) becomes A1 for 2147613916,
                // which is also handed the SP+40 buffer that the final call reads.
                Dispatcher.Call(c, m, 2147613916);
                c.V0 = 41943040;
                c.V0 = c.V0 | 32896;
                c.A0 = c.S5;
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                c.A1 = c.SP + 40;
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, c.S4);
                c.A2 = c.A2 - 80;
                // Offsets from the corner: x1=300, y1=200 gives 220 and 220; SP+16 holds 41975936.
                c.A3 = c.A3 + 20;
                c.RA = 2147601444;
                Dispatcher.Call(c, m, 2147613736);
            }
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Chooses by the signed halfword at 2149331072 and the words at +36 and +48 there. Value 1
        /// always passes the +48 word to 2147613916 with the SP+40 buffer, and value 5 does so only
        /// when that word is above zero. Any other value uses the fixed address 2149331152 when +36
        /// is non-zero. Otherwise it passes +48 to 2147613916 when that word is zero or more, and
        /// falls back to 2149331136 when it is negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CC2C(CpuContext c, IMemory m) {
            // At most one flag is set; with neither, as for value 5 with +48 at or below zero,
            // only the common close runs.
            bool drawFormatted = false;
            bool drawFixed = false;
            c.T1 = 2149318656;
            c.V1 = (uint)(short)m.ReadU16(c.T1 + 12416);
            c.V0 = c.V1 ^ 1;
            if (c.V0 == 0) {
                c.V0 = c.V1 ^ 5;
                c.T1 = c.T1 + 12416;
                c.A1 = m.ReadU32(c.T1 + 48);
                c.A0 = c.SP + 40;
                c.RA = 2147601492;
                Dispatcher.Call(c, m, 2147613916);
                c.A0 = c.S5;
                drawFormatted = true;
            } else {
                c.V0 = c.V1 ^ 5;
                c.T1 = 2149318656;
                if (c.V0 == 0) {
                    c.T1 = c.T1 + 12416;
                    c.A1 = m.ReadU32(c.T1 + 48);
                    if ((int)c.A1 > 0) {
                        c.A0 = c.SP + 40;
                        c.RA = 2147601536;
                        Dispatcher.Call(c, m, 2147613916);
                        c.A0 = c.S5;
                        drawFormatted = true;
                    }
                } else {
                    c.T1 = c.T1 + 12416;
                    c.V0 = m.ReadU32(c.T1 + 36);
                    if (c.V0 != 0) {
                        // Fixed path: A1 = 2149331072+80, with 15749160 kept in V0 for SP+16.
                        c.V0 = 15728640;
                        c.V0 = c.V0 | 20520;
                        c.A0 = c.S5;
                        c.A1 = 2149318656;
                        c.A2 = (uint)(short)m.ReadU16(c.S2);
                        c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                        c.A1 = c.A1 + 12496;
                        drawFixed = true;
                    } else {
                        c.V0 = 15728640;
                        c.T1 = 2149318656;
                        c.T1 = c.T1 + 12416;
                        c.A1 = m.ReadU32(c.T1 + 48);
                        c.V0 = 2621440;
                        if ((int)c.A1 >= 0) {
                            c.A0 = c.SP + 40;
                            c.RA = 2147601624;
                            Dispatcher.Call(c, m, 2147613916);
                            c.A0 = c.S5;
                            drawFormatted = true;
                        } else {
                            // Fallback address 2149331072+64, with 2642160 kept in V0 for SP+16.
                            c.V0 = c.V0 | 20720;
                            c.A0 = c.S5;
                            c.A1 = 2149318656;
                            c.A2 = (uint)(short)m.ReadU16(c.S2);
                            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                            c.A1 = c.A1 + 12480;
                            drawFixed = true;
                        }
                    }
                }
            }
            // Every path that sets a flag also sets A0 = S5. The fixed path passes x0, y1 and the
            // V0 constant to 2147613796, and the other passes the SP+40 buffer, x1, y1 and S6 to
            // 2147613736.
            if (drawFixed) {
                m.WriteU32(c.SP + 16, c.V0);
                m.WriteU32(c.SP + 20, c.S4);
                c.RA = 2147601668;
                Dispatcher.Call(c, m, 2147613796);
            } else if (drawFormatted) {
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
                c.A1 = c.SP + 40;
                m.WriteU32(c.SP + 16, c.S6);
                m.WriteU32(c.SP + 20, c.S4);
                c.RA = 2147601808;
                Dispatcher.Call(c, m, 2147613736);
            }
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Passes the word at SP+880 plus 40, the word at SP+892 and the rectangle centre to
        /// 2147591764; 0,0,320,240 gives 160,120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CD0C(CpuContext c, IMemory m) {
            c.T1 = m.ReadU32(c.SP + 880);
            c.A2 = (uint)(short)m.ReadU16(c.S2);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A1 = m.ReadU32(c.SP + 892);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.A0 = c.T1 + 40;
            c.A2 = c.A2 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A2 = (uint)((int)c.A2 >> 1);
            c.A3 = c.A3 + c.V0;
            c.A3 = (uint)((int)c.A3 >> 1);
            c.RA = 2147601724;
            Dispatcher.Call(c, m, 2147591764);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Same arguments as entry_8001CD0C, but with the corner (x1, y0) instead of the centre,
        /// sent to 2147591944.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CD44(CpuContext c, IMemory m) {
            c.T1 = m.ReadU32(c.SP + 880);
            c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.A1 = m.ReadU32(c.SP + 892);
            c.A0 = c.T1 + 40;
            c.RA = 2147601756;
            Dispatcher.Call(c, m, 2147591944);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// 2147591340 gets the SP+880 word plus 40 and the SP+40 buffer; the buffer then goes to
        /// 2147613736 with x1, y1, S6 and S4, here with the word at SP+892 as first argument
        /// instead of S5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CD64(CpuContext c, IMemory m) {
            c.T1 = m.ReadU32(c.SP + 880);
            c.A1 = c.SP + 40;
            c.A0 = c.T1 + 40;
            c.RA = 2147601780;
            Dispatcher.Call(c, m, 2147591340);
            c.A0 = m.ReadU32(c.SP + 892);
            c.A2 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A3 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A1 = c.SP + 40;
            m.WriteU32(c.SP + 16, c.S6);
            m.WriteU32(c.SP + 20, c.S4);
            c.RA = 2147601808;
            Dispatcher.Call(c, m, 2147613736);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
        /// <summary>
        /// Fills halfwords at (word at SP+880)+1144+188 onward from the rectangle's size and calls
        /// 2147592356 with the SP+880 word plus 40 and the word at SP+896. It then passes that word
        /// and an x0, y0, width, height record at SP+808 to 2148008780.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001CD98(CpuContext c, IMemory m) {
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A0 = (uint)(short)m.ReadU16(c.S2);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.T1 = m.ReadU32(c.SP + 880);
            c.A1 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.A2 = c.T1 + 1144;
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 - c.A1;
            m.WriteU16(c.A2 + 188, 0);
            m.WriteU16(c.A2 + 190, 0);
            m.WriteU16(c.A2 + 192, (ushort)c.V0);
            // Offsets 188..194 get 0, 0, width = x1-x0 and height = y1-y0, truncated to 16 bits.
            m.WriteU16(c.A2 + 194, (ushort)c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.A1 = (uint)(short)m.ReadU16(c.S2);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.V1 = c.V1 - c.A1;
            c.V0 = c.V0 - c.A0;
            c.V1 = c.V1 << 8;
            // width*256/height runs only for a non-zero height; the guard maps int.MinValue/-1 to
            // int.MinValue with remainder 0, where C# division would throw.
            if (c.V0 != 0) {
                { if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0U; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } }
            }
            c.V1 = c.LO;
            c.A0 = c.T1 + 40;
            c.A1 = m.ReadU32(c.SP + 896);
            c.V0 = 179;
            m.WriteU16(c.A2 + 200, (ushort)c.V0);
            // 4294967246 truncates to 0xFFCE, so +202 holds -50 as a signed halfword; +200, +204
            // and +206 get 179, 800 and 32767.
            c.V0 = 4294967246;
            m.WriteU16(c.A2 + 202, (ushort)c.V0);
            c.V0 = 800;
            m.WriteU16(c.A2 + 204, (ushort)c.V0);
            c.V0 = 32767;
            m.WriteU16(c.A2 + 206, (ushort)c.V0);
            // Width 320, height 240 gives 81920/240 = 341, halved to 170, so +196 gets -170 and
            // +198 gets 170.
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 = 0 - c.V1;
            m.WriteU16(c.A2 + 196, (ushort)c.V0);
            m.WriteU16(c.A2 + 198, (ushort)c.V1);
            c.RA = 2147601960;
            Dispatcher.Call(c, m, 2147592356);
            c.V0 = (uint)(short)m.ReadU16(c.S2);
            // The record is x0 at +808, y0 at +810, width at +812, height at +814; the writes are
            // out of order, but all four are set before the call.
            m.WriteU16(c.SP + 808, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.V1 = (uint)(short)m.ReadU16(c.S2);
            c.V0 = c.V0 - c.V1;
            m.WriteU16(c.SP + 812, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.A1 = c.SP + 808;
            m.WriteU16(c.SP + 810, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 6);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.A0 = m.ReadU32(c.SP + 896);
            c.V0 = c.V0 - c.V1;
            m.WriteU16(c.SP + 814, (ushort)c.V0);
            c.RA = 2147602028;
            Dispatcher.Call(c, m, 2148008780);
            c.T1 = m.ReadU32(c.SP + 832);
            c.T1 = c.T1 + 1;
            m.WriteU32(c.SP + 832, c.T1);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147596796);
        }
    }
}
