/*
 * Four routines work on two global records, reached through the pointer words at 0x801D0000-28512
 * and 0x801D0000-28508, and on a sub-record at offset 456 of the second. Each one pushes a frame
 * onto SP in IMemory and saves RA and the S registers it uses. It passes arguments in A0–A3 and at
 * SP+16, calls other routines by address through Dispatcher.Call, then restores everything and
 * pops the frame. func_800587BC sets the sub-record's halfwords at +20, +22 and +24 to 16, -1 and
 * 0, and primes several blocks. func_800589BC counts +20 down once per call, steps a two-state
 * machine held in +24, and returns 1 in V0 whenever it dispatches 0x800483A4. func_800585C0 and
 * func_80058D20 pass the word at offset 8 of their A0 record through a shared set of calls, and
 * only make the 0x80048754 call once +22 is non-negative.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Below, G1 means the word at 0x801D0000-28512 and G2 the word at 0x801D0000-28508. Both
        /// are read from memory again after calls instead of being held in a register, so a change
        /// made by a called routine is picked up. The routine sets no result of its own in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800585C0(CpuContext c, IMemory m)
        {
            // Opens a 64-byte frame. SP+16 is the fifth-argument slot for calls, SP+24..31 holds
            // four scratch halfwords, and SP+32..56 holds the saved registers.
            c.SP -= 64;
            m.WriteU32(c.SP + 32, c.S0);
            // S0 keeps the high half 0x801D0000 so that G1 can be read again at S0-28512 after
            // each call.
            c.S0 = 0x801D0000;
            c.V0 = m.ReadU32(c.S0 - 28512);
            m.WriteU32(c.SP + 56, c.RA);
            m.WriteU32(c.SP + 52, c.S5);
            m.WriteU32(c.SP + 48, c.S4);
            m.WriteU32(c.SP + 44, c.S3);
            m.WriteU32(c.SP + 40, c.S2);
            m.WriteU32(c.SP + 36, c.S1);
            // S3 holds the word at A0+8 for the whole routine, because A0 is reused for call
            // arguments straight away.
            c.S3 = m.ReadU32(c.A0 + 8);
            c.A0 = c.V0 + 1156;
            c.V0 = 0x801D0000;
            // S2 = G2. S1 = G2+532 and S5 = the word at G2+456 stay live across every call below.
            c.S2 = m.ReadU32(c.V0 - 28508);
            c.A1 = c.S3;
            c.S1 = c.S2 + 532;
            c.S5 = m.ReadU32(c.S2 + 456);
            c.A2 = c.S1;
            c.RA = 0x8005860C;
            // First call, with (G1+1156, S3, G2+532).
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
            c.A1 = c.S3;
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.A2 = c.S1;
            c.A0 += 1304;
            c.RA = 0x80058620;
            // Same routine with the same A1 and A2, this time on the block at G1+1304.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
            c.V0 = 0x80060000;
            c.V1 = c.V0 - 11644;
            // Signed halfword at offset 38 of the record at 0x80060000-11644. A negative value
            // skips both the division and the byte==10 block.
            c.V0 = unchecked((uint)(short)m.ReadU16(c.V1 + 38));
            if ((int)(c.V0) < 0)
            {
                // A1 is set to S3 on both paths because the other path overwrites A1 with 10 for
                // the comparison.
                c.A1 = c.S3;
            }
            else
            {
                c.A1 = c.S3;
                c.V0 = 0x801D0000;
                // S4 is the base 0x801D0000-26400. The byte compared with 10 is at S4+49020+10,
                // the same byte func_800587BC tests against 7 and 8.
                c.S4 = c.V0 - 26400;
                c.V0 = 49020;
                c.V0 = c.S4 + c.V0;
                c.A1 = 10;
                // The quotient is (signed halfword at +36 × 128) / signed halfword at +20; for
                // example 3 and 4 give 384 / 4 = 96. A 16-bit value shifted left by 7 stays within
                // ±2^22, so the shift cannot wrap.
                c.A0 = unchecked((uint)(short)m.ReadU16(c.V1 + 36));
                c.V1 = unchecked((uint)(short)m.ReadU16(c.V1 + 20));
                c.V0 = m.ReadU8(c.V0 + 10);
                c.A0 <<= 7;
                // With a zero divisor LO is not written, so S0 takes whatever LO already held.
                if (c.V1 != 0)
                {
                    // INT_MIN / -1 is pinned to quotient 0x80000000 and remainder 0, because the
                    // C# division would throw an OverflowException on it.
                    if (c.A0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = unchecked((uint)((int)c.A0 / (int)c.V1)); c.HI = unchecked((uint)((int)c.A0 % (int)c.V1)); }
                }
                c.S0 = c.LO;
                // The block at G2+532 is rebuilt only when that byte is exactly 10.
                if (c.V0 == c.A1)
                {
                    c.A0 = c.S1;
                    c.A1 = 6;
                    c.RA = 0x80058678;
                    // Called with (G2+532, 6).
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68);
                    c.A0 = c.S1;
                    c.A1 = 0x801D0000;
                    c.A1 -= 28384;
                    // S3 is stored at G2+532+16 between the two calls, so the second call sees it.
                    m.WriteU32(c.S1 + 16, c.S3);
                    c.RA = 0x8005868C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
                    // The mask 0xFF9FFFFF clears bits 21 and 22 of the word at G2+532+12, and
                    // 0x00200000 then sets bit 21. That two-bit field ends as binary 01, and every
                    // other bit keeps its value.
                    c.V1 = 0xFF9F0000;
                    c.V1 |= 0xFFFF;
                    c.A0 = 0x80060000;
                    c.A0 -= 11768;
                    c.A1 = 0x80060000;
                    c.A1 -= 11468;
                    c.A2 = c.S0;
                    c.V0 = m.ReadU32(c.S1 + 12);
                    c.A3 = 128;
                    c.V0 &= c.V1;
                    c.V1 = 0x00200000;
                    c.V0 |= c.V1;
                    m.WriteU32(c.S1 + 12, c.V0);
                    c.RA = 0x800586C4;
                    // Takes the two addresses in A0 and A1, the quotient in A2 and 128 in A3. Its
                    // V0 result is stored at G2+532+20.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
                    c.A0 = c.S1;
                    c.A2 = 160;
                    m.WriteU32(c.S1 + 20, c.V0);
                    c.V0 = 1;
                    c.V1 = 0x80060000;
                    // The constant 1 goes into the stack argument slot at SP+16 for the next call.
                    m.WriteU32(c.SP + 16, c.V0);
                    // A1 is a word from the table at 0x80060000-11484, indexed by the byte at
                    // S4+181 times 4. For example, index 2 reads the word at table+8.
                    c.V0 = m.ReadU8(c.S4 + 181);
                    c.V1 -= 11484;
                    c.V0 <<= 2;
                    c.V0 += c.V1;
                    c.A1 = m.ReadU32(c.V0);
                    c.A3 = 388;
                    c.RA = 0x800586F8;
                    // Called with (G2+532, table word, 160, 388, stack 1).
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                }
                c.A1 = c.S3;
            }
            c.A2 = 176;
            // S0 may hold the quotient, so the 0x801D0000 base is loaded again before G1 is read.
            c.S0 = 0x801D0000;
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.A3 = 104;
            // The fifth argument, G2+532, goes in SP+16. A1 is still S3 from either branch.
            m.WriteU32(c.SP + 16, c.S1);
            c.A0 += 1088;
            c.RA = 0x80058718;
            // Called with (G1+1088, S3, 176, 104, G2+532). func_80058D20 makes the same call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048C60);
            c.A0 = 0x80060000;
            c.A0 -= 11644;
            c.A1 = c.S3;
            c.RA = 0x80058728;
            // Called with the record at 0x80060000-11644 and S3; its halfwords at +20, +36 and +38
            // were read above.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006D50C);
            // A0 ends as 1 only if the signed halfword at (G2+456)+22 is non-negative and the byte
            // at G2+577 is non-zero. A negative halfword leaves A0 at 0 whatever the byte holds.
            // func_800587BC stores -1 there, and func_800589BC writes 0 when its countdown ends
            // and -1 again whenever it returns 1.
            c.A0 = 0;
            c.V0 = m.ReadU8(c.S2 + 577);
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S5 + 22));
            if ((int)(c.V1) < 0)
            {
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
            }
            else
            {
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                c.A0 = c.V0 & 1;
            }
            if (c.A0 == 0)
            {
                c.A2 = c.S2 + 208;
            }
            else
            {
                c.A2 = c.S2 + 208;
                c.A1 = c.S2 + 192;
                c.A3 = m.ReadU32(c.S0 - 28512);
                m.WriteU32(c.SP + 16, 0);
                c.A0 = c.A3 + 544;
                c.A3 += 868;
                c.RA = 0x80058764;
                // Called with (G1+544, G2+192, G2+208, G1+868, stack 0). The G1+544 and G1+868
                // blocks are the ones func_800587BC fills when the byte at G2+577 is set.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048754);
            }
            c.A0 = c.S2 + 192;
            c.A1 = c.SP + 24;
            c.V0 = 124;
            // Builds the halfwords 124, 160, 200, 200 at SP+24..31. Their address is passed to the
            // same routine, first for G2+192 and then for G2+208, and the block is not rewritten
            // between the two calls.
            m.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            c.V0 = 160;
            m.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            c.V0 = 200;
            m.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            m.WriteU16(c.SP + 30, unchecked((ushort)c.V0));
            c.RA = 0x8005878C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034C);
            c.A0 = c.S2 + 208;
            c.A1 = c.SP + 24;
            c.RA = 0x80058798;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034C);
            // Restores every saved register and pops the 64-byte frame. RA has to be restored
            // because each call above overwrote it.
            c.RA = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP += 64;
        }

        /// <summary>
        /// Resets the state that func_800589BC steps and primes several blocks. A0 is a flag kept
        /// in S1 until it is no longer needed. A zero flag also clears the global byte at
        /// 0x801D0000-28428, so the later test on that byte reads 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800587BC(CpuContext c, IMemory m)
        {
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.A1 = 0x80060000;
            c.A1 -= 21472;
            c.A2 = 0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x801D0000;
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.V0 = 0x801D0000;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = m.ReadU32(c.V0 - 28508);
            c.V0 = 16;
            m.WriteU32(c.SP + 28, c.RA);
            c.V1 = m.ReadU32(c.S2 + 456);
            c.A0 += 1156;
            // Initial values for the record at G2+456: +20 = 16 (the countdown), +22 = -1 (stored
            // as 0xFFFF) and +24 = 0 (the state in func_800589BC).
            m.WriteU16(c.V1 + 20, unchecked((ushort)c.V0));
            c.V0 = 0xFFFFFFFF;
            m.WriteU16(c.V1 + 22, unchecked((ushort)c.V0));
            m.WriteU16(c.V1 + 24, 0);
            c.RA = 0x80058810;
            // Called with (G1+1156, 0x80060000-21472, 0).
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E1CC);
            c.V1 = m.ReadU32(c.S0 - 28512);
            c.V0 = 176;
            // After the call, G1+1156 and G1+1158 are set to 176 and 410.
            m.WriteU16(c.V1 + 1156, unchecked((ushort)c.V0));
            c.V0 = 410;
            if (c.S1 != 0)
            {
                m.WriteU16(c.V1 + 1158, unchecked((ushort)c.V0));
            }
            else
            {
                m.WriteU16(c.V1 + 1158, unchecked((ushort)c.V0));
                c.V0 = 0x801D0000;
                // Flag zero clears the byte at 0x801D0000-28428; func_800589BC sets this byte to 1
                // on one of its paths.
                m.WriteU8(c.V0 - 28428, 0);
            }
            c.A1 = 0;
            c.V0 = 0x80060000;
            c.A0 = c.V0 - 11592;
            c.V0 = 0x801D0000;
            // T = 0x80060000-11592 is a table of 8-byte entries, which func_800589BC indexes by
            // result × 8. The bytes at T+4 and T+36 are cleared first.
            m.WriteU8(c.A0 + 4, 0);
            m.WriteU8(c.A0 + 36, 0);
            // T+4 and T+36 become 1 only when the signed byte at 0x801D0000-28428 is zero and the
            // byte at G2+576 is non-zero. If the global byte is non-zero, A1 stays 0.
            c.V1 = m.ReadU8(c.S2 + 576);
            c.V0 = unchecked((uint)(sbyte)m.ReadU8(c.V0 - 28428));
            if (c.V0 != 0)
            {
                c.V1 = (c.A1 < c.V1) ? 1u : 0u;
            }
            else
            {
                c.V1 = (c.A1 < c.V1) ? 1u : 0u;
                c.A1 = c.V1 & 1;
            }
            if (c.A1 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                m.WriteU8(c.A0 + 4, unchecked((byte)c.V0));
                m.WriteU8(c.A0 + 36, unchecked((byte)c.V0));
            }
            c.V0 = 0x801C0000;
            c.V1 = c.V0 + 28823;
            // T+8 gets 0x801C0000+28823, or that value minus 569 when the byte at G2+576 is
            // non-zero.
            m.WriteU32(c.A0 + 8, c.V1);
            c.V0 = m.ReadU8(c.S2 + 576);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 569;
            }
            else
            {
                c.V0 = c.V1 - 569;
                m.WriteU32(c.A0 + 8, c.V0);
            }
            // Both paths call the same routine with (P = 0x80060000-11536, 0x80050000+31344, 0).
            // With a non-zero flag, the signed halfword at P+6 is saved in S1 before the call and
            // written back after it, so the call cannot change it.
            if (c.S1 == 0)
            {
                c.S0 = 0x80060000;
                c.A0 = 0x80060000;
                c.A0 -= 11536;
                c.A1 = 0x80050000;
                c.A1 += 31344;
                c.A2 = 0;
                c.RA = 0x800588D4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CDCC);
            }
            else
            {
                c.S0 = 0x80060000;
                c.S0 -= 11536;
                c.A0 = c.S0;
                c.A1 = 0x80050000;
                c.A1 += 31344;
                c.S1 = unchecked((uint)(short)m.ReadU16(c.S0 + 6));
                c.A2 = 0;
                c.RA = 0x800588B4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CDCC);
                m.WriteU16(c.S0 + 6, unchecked((ushort)c.S1));
            }
            c.V0 = m.ReadU8(c.S2 + 577);
            // The G1+544 block and the call on G1+868 happen only when the byte at G2+577 is set.
            // The same byte gates those blocks in the other routines.
            if (c.V0 == 0)
            {
                c.S0 = 0x801D0000;
            }
            else
            {
                c.S0 = 0x801D0000;
                c.A1 = 0x000A0000;
                c.A0 = m.ReadU32(c.S0 - 28512);
                c.V0 = 64;
                c.V1 = c.A0 + 544;
                // Fills the block at G1+544: byte +9 = 64, byte +8 = 1, halfword +0 = 32727,
                // halfword +2 = 9, and word +4 is copied from 0x800B0000-24832.
                m.WriteU8(c.V1 + 9, unchecked((byte)c.V0));
                c.V0 = 1;
                m.WriteU8(c.V1 + 8, unchecked((byte)c.V0));
                c.V0 = 32727;
                m.WriteU16(c.A0 + 544, unchecked((ushort)c.V0));
                c.V0 = 9;
                m.WriteU16(c.V1 + 2, unchecked((ushort)c.V0));
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 24832);
                c.A0 += 556;
                m.WriteU32(c.V1 + 4, c.V0);
                c.RA = 0x80058924;
                // Called with (G1+556, 0x000A0000), then the next call takes (G1+868, 200, 200).
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C274);
                c.A1 = 200;
                c.A0 = m.ReadU32(c.S0 - 28512);
                c.A2 = c.A1;
                c.A0 += 868;
                c.RA = 0x80058938;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80049780);
            }
            c.V0 = 0x801D0000;
            c.V0 -= 26400;
            c.V1 = 49020;
            c.V0 += c.V1;
            // Chooses A1 from the byte at 0x801D0000-26400+49020+10: 7 gives 0x801F0000-498, 8
            // gives 0x801F0000-488, and any other value gives 0x801F0000-477.
            c.V1 = m.ReadU8(c.V0 + 10);
            c.V0 = 7;
            if (c.V1 == c.V0)
            {
                c.V0 = 8;
                c.V0 = 0x801F0000;
                c.A1 = c.V0 - 498;
            }
            else
            {
                c.V0 = 8;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x801F0000;
                    c.A1 = c.V0 - 488;
                }
                else
                {
                    c.V0 = 0x801F0000;
                    c.A1 = c.V0 - 477;
                }
            }
            c.S0 = 0x801D0000;
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.A2 = c.S2 + 532;
            c.A0 += 1088;
            c.RA = 0x80058990;
            // Called with (G1+1088, chosen address, G2+532).
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048BD8);
            c.V0 = m.ReadU32(c.S0 - 28512);
            c.A1 = 0xFFFFFFFF;
            c.A0 = c.V0 + 1116;
            // Clears the halfword at G1+1112, then calls with (G1+1116, -1).
            m.WriteU16(c.V0 + 1112, 0);
            c.RA = 0x800589A4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C4B0);
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Runs one step of a countdown and of a two-state machine kept in the record at G2+456. A
        /// non-zero A0 passes G2+424 to the state calls, and zero passes 0. V0 returns 1 when
        /// 0x800483A4 was dispatched and 0 otherwise. S6 is set on exactly the same paths, so the
        /// closing block runs only when the result is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800589BC(CpuContext c, IMemory m)
        {
            c.SP -= 56;
            c.V0 = 0x801D0000;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = m.ReadU32(c.V0 - 28508);
            m.WriteU32(c.SP + 44, c.S7);
            c.S7 = c.A0;
            m.WriteU32(c.SP + 32, c.S4);
            // S4 (the result) and S6 (the closing-block flag) both start at 0.
            c.S4 = 0;
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.S4;
            m.WriteU32(c.SP + 48, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            c.S5 = m.ReadU32(c.S1 + 456);
            // The countdown at +20 is read signed for the test and unsigned for the decrement.
            // Only positive values count down. After func_800587BC stores 16, the sixteenth call
            // brings it to 0 and runs the one-off block; later calls skip it while the value stays
            // 0.
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S5 + 20));
            c.V1 = m.ReadU16(c.S5 + 20);
            if ((int)(c.V0) <= 0)
            {
                c.S3 = c.S1 + 424;
            }
            else
            {
                c.S3 = c.S1 + 424;
                c.V0 = c.V1 - 1;
                m.WriteU16(c.S5 + 20, unchecked((ushort)c.V0));
                // Shifting left by 16 tests only the low halfword, which is the part that was
                // stored.
                c.V0 <<= 16;
                if (c.V0 == 0)
                {
                    c.S0 = 0x80060000;
                    c.S0 -= 11536;
                    c.A0 = c.S0;
                    c.RA = 0x80058A34;
                    // One-off block: calls with P, sets halfword P+28 to -1, and clears +22 so the
                    // other routines may start their 0x80048754 call.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CE70);
                    c.V0 = 0xFFFFFFFF;
                    m.WriteU16(c.S0 + 28, unchecked((ushort)c.V0));
                    m.WriteU16(c.S5 + 22, 0);
                }
            }
            c.S2 = 0x801D0000;
            // S0 = G1 is used again after the call, so this relies on the callee keeping S0, as
            // each routine here does by saving and restoring it.
            c.S0 = m.ReadU32(c.S2 - 28512);
            c.A0 = c.S0 + 1088;
            c.RA = 0x80058A50;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BE64);
            c.A0 = c.S0 + 1116;
            c.RA = 0x80058A58;
            // The calls on G1+1088 and G1+1116 run on every call, whatever the state.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C580);
            c.V0 = m.ReadU8(c.S1 + 577);
            if (c.V0 != 0)
            {
                c.A0 = m.ReadU32(c.S2 - 28512);
                c.A1 = m.ReadU32(c.S1 + 564);
                c.A0 += 868;
                c.RA = 0x80058A78;
                // Called with (G1+868, word at G2+564), only when the byte at G2+577 is set.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80049874);
            }
            if (c.S7 == 0)
            {
                // S3 becomes the second argument for the state calls: G2+424, or 0 when A0 was 0.
                c.S3 = 0;
            }
            // Only states 0 and 1 are handled. Any other value in +24 falls through with the
            // result 0.
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S5 + 24));
            c.V0 = 1;
            if (c.V1 == 0)
            {
                c.A0 = m.ReadU32(c.S2 - 28512);
                c.A1 = 0;
                c.A0 += 1156;
                c.RA = 0x80058B38;
                // State 0 calls with (G1+1156, 0) and then with (P, S3). The V0 result of the
                // second call selects the branch below.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E43C);
                c.A0 = 0x80060000;
                c.A0 -= 11536;
                c.A1 = c.S3;
                c.RA = 0x80058B48;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CFC4);
                c.A1 = c.V0;
                c.V0 = 0xFFFFFFFD;
                // A result of -3 calls 0x80060840 with 6, -2 does nothing, and -4 or -1 call it
                // with 0. None of these set the result.
                if (c.A1 == c.V0)
                {
                    c.V0 = ((int)(c.A1) < -2) ? 1u : 0u;
                    c.A0 = 6;
                    c.RA = 0x80058B94;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                }
                else if (c.A1 == 0xFFFFFFFE)
                {
                    c.V0 = 0xFFFFFFFF;
                }
                else if (c.A1 == 0xFFFFFFFC || c.A1 == 0xFFFFFFFF)
                {
                    c.V0 = 0x80060000;
                    c.A0 = 0;
                    c.RA = 0x80058BA4;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                }
                else
                {
                    c.V0 = 0x80060000;
                    c.V0 -= 11592;
                    // Any other result r indexes T: the signed byte at T + r×8 + 5 picks the
                    // action. For example, r = 2 reads T+21.
                    c.V1 = c.A1 << 3;
                    c.V1 += c.V0;
                    c.S0 = unchecked((uint)(sbyte)m.ReadU8(c.V1 + 5));
                    bool skipTail = false;
                    // Byte -3 sets the global byte at 0x801D0000-28428 to 1, which func_800587BC
                    // reads for T+4 and T+36. It then calls 0x800483A4 with (G2,
                    // 0x80060000-11840).
                    if (c.S0 == 0xFFFFFFFD)
                    {
                        c.A1 = 0x80060000;
                        c.A1 -= 11840;
                        c.S4 = 1;
                        c.V0 = 0x801D0000;
                        c.V1 = 0x801D0000;
                        c.A0 = m.ReadU32(c.V0 - 28508);
                        c.V0 = c.S4;
                        m.WriteU8(c.V1 - 28428, unchecked((byte)c.V0));
                        c.RA = 0x80058C6C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4);
                    }
                    else
                    {
                        bool flagClear = false;
                        // Byte 1 moves to state 1 only if bit 3 of the word at
                        // 0x801D0000-26400+49020+1416 is clear. For example, 0x08 has the bit set
                        // and falls to the generic path, while 0x07 does not.
                        if (c.S0 == 1)
                        {
                            c.V0 = 0x801D0000;
                            c.S2 = c.V0 - 26400;
                            c.V0 = 49020;
                            c.V0 = c.S2 + c.V0;
                            c.V0 = m.ReadU32(c.V0 + 1416);
                            c.V0 >>= 3;
                            c.V0 &= 1;
                            flagClear = c.V0 == 0;
                        }
                        if (flagClear)
                        {
                            // The move to state 1 calls 0x80060840 with 1 and stores at G1+1281
                            // whether the byte at 0x801D0000-26400+31886 is non-zero, as 0 or 1.
                            // It then calls with G1+1156 and stores 1 in both the state halfword
                            // and G2+124. This path skips the closing block and returns 0.
                            c.A0 = 1;
                            c.RA = 0x80058C1C;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                            c.A0 = 0x801D0000;
                            c.V0 = m.ReadU8(c.S2 + 31886);
                            c.V1 = m.ReadU32(c.A0 - 28512);
                            c.V0 = (0u < c.V0) ? 1u : 0u;
                            m.WriteU8(c.V1 + 1281, unchecked((byte)c.V0));
                            c.A0 = m.ReadU32(c.A0 - 28512);
                            c.A0 += 1156;
                            c.RA = 0x80058C3C;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E388);
                            m.WriteU16(c.S5 + 24, unchecked((ushort)c.S0));
                            m.WriteU8(c.S1 + 124, unchecked((byte)c.S0));
                            skipTail = true;
                        }
                        else
                        {
                            // Otherwise 0x800483A4 is called with G2 and an address chosen by the
                            // byte. Bytes -2 and -4 each have their own address; any other byte is
                            // first stored at G2+124 and uses 0x80060000-20944.
                            c.A0 = c.S1;
                            if (c.S0 == 0xFFFFFFFE)
                            {
                                c.A1 = 0x80060000;
                                c.A1 -= 19172;
                            }
                            else if (c.S0 == 0xFFFFFFFC)
                            {
                                c.A1 = 0x80060000;
                                c.A1 -= 11340;
                            }
                            else
                            {
                                m.WriteU8(c.S1 + 124, unchecked((byte)c.S0));
                                c.A1 = 0x80060000;
                                c.A1 -= 20944;
                            }
                            c.S4 = 1;
                            c.RA = 0x80058CA8;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4);
                        }
                    }
                    if (!skipTail)
                    {
                        // Shared tail for the byte -3 path and the generic path: calls 0x80060840
                        // with 3 and arms the closing block.
                        c.A0 = 3;
                        c.RA = 0x80058CB0;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                        c.S6 = 1;
                    }
                }
            }
            else if (c.V1 == c.V0)
            {
                // State 1 makes the same two calls in reverse order, with 0 going to the P call
                // and S3 to the G1+1156 call. The V0 result r of the second call decides what
                // follows.
                c.A0 = 0x80060000;
                c.A0 -= 11536;
                c.A1 = 0;
                c.RA = 0x80058AAC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CFC4);
                c.A0 = m.ReadU32(c.S2 - 28512);
                c.A1 = c.S3;
                c.A0 += 1156;
                c.RA = 0x80058ABC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E43C);
                c.A1 = c.V0;
                // An r below -3, or of 0 and above, is stored. An r of -3 or -2 does nothing, and
                // -1 calls 0x80060840 with 2 and drops back to state 0. For example, r = 4 and r =
                // -5 are stored, while r = -2 is ignored.
                c.V0 = ((int)(c.A1) < -3) ? 1u : 0u;
                bool store = false;
                if (c.V0 != 0)
                {
                    c.V0 = ((int)(c.A1) < -1) ? 1u : 0u;
                    store = true;
                }
                else
                {
                    c.V0 = ((int)(c.A1) < -1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xFFFFFFFF;
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFF;
                        if (c.A1 != c.V0)
                        {
                            store = true;
                        }
                        else
                        {
                            c.A0 = 2;
                            c.RA = 0x80058AE4;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                            m.WriteU16(c.S5 + 24, 0);
                        }
                    }
                }
                if (store)
                {
                    c.A0 = 3;
                    c.V0 = 0x801D0000;
                    c.V0 -= 26400;
                    c.V1 = 49112;
                    c.V1 = c.V0 + c.V1;
                    // The low byte of r goes to 0x801D0000-26400+49112+143 and to
                    // 0x801D0000-26400+31886, the byte that state 0 turns into the 0/1 flag at
                    // G1+1281. The code then calls 0x80060840 with 3 and 0x800483A4 with (G2,
                    // 0x80060000-20944), and the routine returns 1.
                    m.WriteU8(c.V1 + 143, unchecked((byte)c.A1));
                    m.WriteU8(c.V0 + 31886, unchecked((byte)c.A1));
                    c.RA = 0x80058B0C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840);
                    c.S6 = 1;
                    c.A0 = c.S1;
                    c.A1 = 0x80060000;
                    c.A1 -= 20944;
                    c.RA = 0x80058B20;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800483A4);
                    c.S4 = c.S6;
                }
            }
            if (c.S6 == 0)
            {
                c.A0 = 0x80060000;
            }
            else
            {
                c.A0 = 0x80060000;
                c.A0 -= 11536;
                c.RA = 0x80058CC4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CED8);
                c.V0 = 0x801D0000;
                c.A0 = m.ReadU32(c.V0 - 28512);
                c.V1 = c.A0 + 1088;
                c.V0 = m.ReadU16(c.V1 + 4);
                c.A0 += 1116;
                // The closing block first calls with P. The halfword at G1+1088+24 then becomes
                // the bitwise complement of the one at G1+1088+4 (for example, 0x00FF gives
                // 0xFF00). Next it calls with G1+1116, and +22 goes back to -1, which again holds
                // off the 0x80048754 call in the other routines.
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24, unchecked((ushort)c.V0));
                c.RA = 0x80058CE8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C548);
                c.V0 = 0xFFFFFFFF;
                m.WriteU16(c.S5 + 22, unchecked((ushort)c.V0));
            }
            // The result is copied from S4 into V0 before S4 is restored.
            c.V0 = c.S4;
            c.RA = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 56;
        }

        /// <summary>
        /// Runs a shorter form of func_800585C0 on the word at A0+8. It makes one call on G1+1156
        /// instead of two and has no division or byte==10 block. It also passes P =
        /// 0x80060000-11536 to 0x8006D50C instead of 0x80060000-11644. Here S3 is G2, S2 is the
        /// record at G2+456, and S1 is G2+532.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058D20(CpuContext c, IMemory m)
        {
            c.SP -= 56;
            m.WriteU32(c.SP + 48, c.S4);
            c.S4 = 0x801D0000;
            c.V0 = m.ReadU32(c.S4 - 28512);
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 44, c.S3);
            m.WriteU32(c.SP + 40, c.S2);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            // S0 holds the word from A0+8 up to the 0x8006D50C call, then is reused as a copy of
            // G2.
            c.S0 = m.ReadU32(c.A0 + 8);
            c.A0 = c.V0 + 1156;
            c.V0 = 0x801D0000;
            c.S3 = m.ReadU32(c.V0 - 28508);
            c.A1 = c.S0;
            c.S1 = c.S3 + 532;
            c.S2 = m.ReadU32(c.S3 + 456);
            c.A2 = c.S1;
            c.RA = 0x80058D68;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006E5B8);
            c.A1 = c.S0;
            c.A2 = 176;
            c.A0 = m.ReadU32(c.S4 - 28512);
            c.A3 = 104;
            // Same call as in func_800585C0: (G1+1088, word, 176, 104), with G2+532 in SP+16.
            m.WriteU32(c.SP + 16, c.S1);
            c.A0 += 1088;
            c.RA = 0x80058D84;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048C60);
            c.A0 = 0x80060000;
            c.A0 -= 11536;
            c.A1 = c.S0;
            c.RA = 0x80058D94;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006D50C);
            // Same gate as in func_800585C0: the 0x80048754 call runs only when (G2+456)+22 is
            // non-negative and the byte at G2+577 is non-zero.
            c.A0 = 0;
            c.S0 = c.S3;
            c.V0 = m.ReadU8(c.S3 + 577);
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S2 + 22));
            if ((int)(c.V1) < 0)
            {
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
            }
            else
            {
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                c.A0 = c.V0 & 1;
            }
            if (c.A0 == 0)
            {
                c.A2 = c.S3 + 208;
            }
            else
            {
                c.A2 = c.S3 + 208;
                c.A1 = c.S3 + 192;
                c.A3 = m.ReadU32(c.S4 - 28512);
                m.WriteU32(c.SP + 16, 0);
                c.A0 = c.A3 + 544;
                c.A3 += 868;
                c.RA = 0x80058DD4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048754);
            }
            // The same halfwords, 124, 160, 200, 200, are passed for G2+192 and then for G2+208.
            c.A0 = c.S0 + 192;
            c.A1 = c.SP + 24;
            c.V0 = 124;
            m.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            c.V0 = 160;
            m.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            c.V0 = 200;
            m.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            m.WriteU16(c.SP + 30, unchecked((ushort)c.V0));
            c.RA = 0x80058DFC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034C);
            c.A0 = c.S0 + 208;
            c.A1 = c.SP + 24;
            c.RA = 0x80058E08;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008034C);
            // Restores the saved registers and pops the 56-byte frame.
            c.RA = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP += 56;
        }
    }
}
