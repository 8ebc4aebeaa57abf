/*
 * Routines that work on emulated CPU registers held in CpuContext and on emulated memory reached
 * through IMemory. Each routine opens a stack frame, saves RA and any S registers it overwrites,
 * and restores them before returning. Work is handed to other routines through Dispatcher.Call,
 * with RA set to the return address first. The three record routines at the end share one set of
 * offsets: the halfwords at +20 and +64 are set to 0xFFFF by two of them and to 0 by the third,
 * and each passes record+68 to a callee. A larger routine lays out a row of rectangles from a
 * record and its descriptor, and a small one removes one byte from a zero-terminated string.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes a mode in A0 (kept in S0), a pointer in A1 to a word holding a record pointer, and a
    /// selector in A2. A1 and A2 are spilled to the caller's argument slots at SP+132 and SP+136
    /// and re-read from there later. Only mode 4 reaches the drawing work; any other mode only
    /// prepares the work block at SP+24 and returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_131(CpuContext c, IMemory m)
    {
        // The 128-byte frame keeps callee-saved registers at SP+88..SP+124 and locals at
        // SP+16..SP+84; SP+24 is a work block passed by address to several callees.
        c.SP -= 128u;
        m.WriteU32(c.SP + 124u, c.RA);
        m.WriteU32(c.SP + 120u, c.FP);
        m.WriteU32(c.SP + 116u, c.S7);
        m.WriteU32(c.SP + 112u, c.S6);
        m.WriteU32(c.SP + 108u, c.S5);
        m.WriteU32(c.SP + 104u, c.S4);
        m.WriteU32(c.SP + 100u, c.S3);
        m.WriteU32(c.SP + 96u, c.S2);
        m.WriteU32(c.SP + 92u, c.S1);
        m.WriteU32(c.SP + 88u, c.S0);
        m.WriteU32(c.SP + 132u, c.A1);
        m.WriteU32(c.SP + 136u, c.A2);
        // S1 is the record and S6 is the descriptor read from record+44; the descriptor supplies
        // byte sizes at +4..+6, halfwords at +8..+12 and +22, and the two selector bytes at +26
        // and +27.
        c.S1 = m.ReadU32(c.A1 + 0u);
        c.T0 = m.ReadU32(c.SP + 132u);
        c.S6 = m.ReadU32(c.S1 + 44u);
        // S3 (the record's signed halfword at +16) is a multiplier later; S7 (the word at +4) is
        // passed as A0 to most later calls.
        c.S3 = (uint)(short)m.ReadU16(c.T0 + 16u);
        c.S7 = m.ReadU32(c.T0 + 4u);
        c.A1 = (uint)(short)m.ReadU16(c.S6 + 8u);
        c.S2 = (uint)(sbyte)m.ReadU8(c.S6 + 4u);
        c.T0 = (uint)(sbyte)m.ReadU8(c.S6 + 6u);
        c.S0 = c.A0;
        // T0 is reused, so these signed bytes are parked on the stack: SP+80 is later added to the
        // cell width when stepping, and the low half of SP+84 becomes the fourth halfword of every
        // rectangle.
        m.WriteU32(c.SP + 80u, c.T0);
        c.T0 = (uint)(sbyte)m.ReadU8(c.S6 + 5u);
        c.A0 = c.SP + 24u;
        m.WriteU32(c.SP + 84u, c.T0);
        c.RA = 0x800730D8u;
        // The two calls prepare the work block at SP+24, first with the descriptor halfword at +8,
        // then with the descriptor word at +0.
        Dispatcher.Call(c, m, 0x8006AC68u);
        c.A1 = m.ReadU32(c.S6 + 0u);
        c.A0 = c.SP + 24u;
        c.RA = 0x800730E4u;
        Dispatcher.Call(c, m, 0x8007DA80u);
        // The mask 0xFF9FFFFF clears bits 21 and 22 of the block word at +12, then bit 21 is set,
        // so those two bits end up as 01 whatever they held.
        c.V1 = 0xFF9F0000u;
        c.A0 = c.SP + 24u;
        c.V0 = m.ReadU32(c.A0 + 12u);
        c.V1 = c.V1 | 0xFFFFu;
        m.WriteU32(c.A0 + 16u, c.S7);
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x200000u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.A0 + 12u, c.V0);
        c.V0 = 0x4u;
        if (c.S0 != c.V0)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            // ~value >> 31 is 1 when the record halfword at +38 is non-negative; OR-ing it with
            // (value < -1) makes the test fail only for -1, which skips all drawing. A0 keeps the
            // non-negative flag for the choice at the A0 == 0 test.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 38u);
            c.V1 = ~(0u | c.V0);
            c.A0 = c.V1 >> 31;
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            c.V0 = c.A0 | c.V0;
            if (c.V0 != 0)
            {
                // Computes (record+36 << 7) / record+20 as signed division. A zero divisor skips
                // the division and leaves LO unchanged. The INT_MIN / -1 case is set explicitly
                // because C# integer division would throw on it.
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 36u);
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 20u);
                c.V0 = c.V0 << 7;
                if (c.V1 != 0)
                {
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.A2 = c.LO;
                // The quotient times S3, shifted back down by 7. For example, +36 = 64 and +20 =
                // 128 give 8192 / 128 = 64; times S3 = 256 that is 16384 >> 7 = 128. Only LO is
                // used.
                long m1 = (long)(int)c.A2 * (long)(int)c.S3;
                c.LO = (uint)m1;
                c.HI = (uint)(m1 >> 32);
                c.V1 = c.LO;
                c.S1 = (uint)((int)c.V1 >> 7);
                // A non-positive scaled size draws nothing and falls through to the epilogue.
                if ((int)c.S1 <= 0)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    // V0 = (8·S1 + S1) >> 4, i.e. 9·S1/16; S1 = 128 gives 72. It is stored at
                    // SP+76 and later replicated into three bytes.
                    c.V0 = c.S1 << 3;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    // A flag of 0 (record+38 below -1) passes 0x80092334 as A0, otherwise
                    // 0x80092330. A2 still holds the quotient and goes in as the third argument.
                    if (c.A0 == 0)
                    {
                        m.WriteU32(c.SP + 76u, c.V0);
                        c.S0 = 0x80090000u;
                        c.S0 = c.S0 + 0x2334u;
                        c.A0 = c.S0;
                        c.A1 = 0x80090000u;
                        c.A1 = c.A1 + 0x232Cu;
                        c.A3 = 128u;
                        c.RA = 0x800731B4u;
                        Dispatcher.Call(c, m, 0x8006B548u);
                    }
                    else
                    {
                        m.WriteU32(c.SP + 76u, c.V0);
                        c.A0 = 0x80090000u;
                        c.A0 = c.A0 + 0x2330u;
                        c.A1 = 0x80090000u;
                        c.A1 = c.A1 + 0x232Cu;
                        c.A3 = 128u;
                        c.RA = 0x80073190u;
                        Dispatcher.Call(c, m, 0x8006B548u);
                        c.A0 = 0x80090000u;
                    }
                    c.A0 = 0x80090000u;
                    c.A0 = c.A0 + 0x2334u;
                    c.A1 = c.SP + 72u;
                    c.A2 = c.S3;
                    c.A3 = 128u;
                    // SP+72 first receives the previous call's result and is passed by address to
                    // the second call. That call's result then replaces it and is read back as A1
                    // for every 0x8007D024 call.
                    m.WriteU32(c.SP + 72u, c.V0);
                    c.RA = 0x800731D0u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                    m.WriteU32(c.SP + 72u, c.V0);
                    // SP+64 gets (S1 >> 1) | 0x2000000. SP+68 gets S1 copied into bits 0-7, 8-15
                    // and 16-23 plus 0x2000000, so S1 = 0x40 gives 0x02404040; an S1 above 255
                    // makes the copies overlap.
                    c.V0 = (uint)((int)c.S1 >> 1);
                    c.A0 = 0x2000000u;
                    c.V0 = c.V0 | c.A0;
                    m.WriteU32(c.SP + 64u, c.V0);
                    c.V0 = c.S1 << 8;
                    c.V0 = c.S1 | c.V0;
                    c.V1 = c.S1 << 16;
                    c.V0 = c.V0 | c.V1;
                    c.T0 = m.ReadU32(c.SP + 80u);
                    c.V0 = c.V0 | c.A0;
                    m.WriteU32(c.SP + 68u, c.V0);
                    // With pitch p = width S2 + SP+80, S3 = 8p and S4 = halfword +12 - 8p + p/2,
                    // the centre of the first of 16 slots spanning +12 ± 8p. For example, +12 =
                    // 160, S2 = 10 and SP+80 = 2 give p = 12 and S4 = 70. FP is halfword +14 minus
                    // half of SP+84.
                    c.V0 = c.S2 + c.T0;
                    c.T0 = m.ReadU32(c.SP + 132u);
                    c.S3 = c.V0 << 3;
                    c.V1 = (uint)(short)m.ReadU16(c.T0 + 12u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = c.V1 - c.S3;
                    c.S4 = c.V1 + c.V0;
                    c.V1 = (uint)(short)m.ReadU16(c.T0 + 14u);
                    c.T0 = m.ReadU32(c.SP + 84u);
                    c.V0 = (uint)((int)c.T0 >> 1);
                    c.FP = c.V1 - c.V0;
                    c.T0 = m.ReadU32(c.SP + 136u);
                    c.V0 = 0xCu;
                    // A selector of 12 takes the two-wide-cell path; any other selector draws 16
                    // slots.
                    if (c.T0 != c.V0)
                    {
                        // S1 is the SP+76 value copied into three bytes plus 0x2000000, and S3 is
                        // the base of a byte table at 0x8009226C.
                        c.S5 = 0u;
                        c.T0 = m.ReadU32(c.SP + 76u);
                        c.S0 = c.SP + 24u;
                        c.V0 = c.T0 << 8;
                        c.V0 = c.T0 | c.V0;
                        c.V1 = c.T0 << 16;
                        c.V0 = c.V0 | c.V1;
                        c.S1 = c.V0 | c.A0;
                        c.V0 = 0x80090000u;
                        c.S3 = c.V0 + 0x226Cu;
                        // S5 counts slots 0..15; V0 carries the S5 < 16 test, recomputed at the
                        // end of each pass.
                        c.V0 = (uint)((int)c.S5 < 16 ? 1 : 0);
                        while (true)
                        {
                            if (c.V0 == 0)
                            {
                                c.V0 = 1u;
                                break;
                            }
                            c.V0 = 1u;
                            // A slot gets the extra rectangle only when descriptor +26 equals the
                            // selector and descriptor +27 equals S5, both read as sign-extended
                            // bytes.
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S6 + 26u);
                            c.T0 = m.ReadU32(c.SP + 136u);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S6 + 27u);
                            c.V0 = c.T0 ^ c.V0;
                            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                            c.V1 = c.S5 ^ c.V1;
                            c.V1 = (uint)(c.V1 < 1 ? 1 : 0);
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0)
                            {
                                c.V1 = 0x88880000u;
                            }
                            else
                            {
                                c.V1 = 0x88880000u;
                                // Rectangle at SP+56: slot centre S4, FP, width S2, and the low
                                // half of SP+84.
                                c.T0 = (uint)m.ReadU16(c.SP + 84u);
                                m.WriteU16(c.SP + 56u, (ushort)c.S4);
                                m.WriteU16(c.SP + 58u, (ushort)c.FP);
                                m.WriteU16(c.SP + 60u, (ushort)c.S2);
                                m.WriteU16(c.SP + 62u, (ushort)c.T0);
                                // Multiplying by 0x88888889, taking HI, adding the dividend,
                                // shifting right by 5 and subtracting the sign bit divides
                                // (descriptor+22 << 7) by 60, truncating toward zero. For example,
                                // +22 = 30 gives 3840 / 60 = 64.
                                c.V0 = (uint)(short)m.ReadU16(c.S6 + 22u);
                                c.V1 = c.V1 | 0x8889u;
                                c.V0 = c.V0 << 7;
                                long m3 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)m3;
                                c.HI = (uint)(m3 >> 32);
                                c.A0 = c.S7;
                                c.A1 = c.SP + 56u;
                                c.T0 = c.HI;
                                c.A2 = c.T0 + c.V0;
                                c.A2 = (uint)((int)c.A2 >> 5);
                                c.V0 = (uint)((int)c.V0 >> 31);
                                c.A2 = c.A2 - c.V0;
                                c.RA = 0x80073464u;
                                Dispatcher.Call(c, m, 0x8006B814u);
                                c.A0 = c.S7;
                                c.A1 = 32u;
                                c.RA = 0x80073470u;
                                Dispatcher.Call(c, m, 0x8007DA44u);
                            }
                            c.A0 = c.S0;
                            c.T0 = m.ReadU32(c.SP + 136u);
                            c.A2 = c.S4;
                            // Block +20 is rewritten with the packed value on every pass before
                            // the block is passed to 0x8007DD3C.
                            m.WriteU32(c.S0 + 20u, c.S1);
                            c.A3 = (uint)(short)m.ReadU16(c.S6 + 10u);
                            // The table index is A2·16 + S5, a 16-byte row per selector value; 512
                            // is ORed into the byte read. S5 advances here, before the calls. A3
                            // is FP plus descriptor +10.
                            c.V0 = c.T0 << 4;
                            c.V0 = c.S5 + c.V0;
                            c.S5 = c.S5 + 1u;
                            c.V0 = c.V0 + c.S3;
                            c.A1 = (uint)m.ReadU8(c.V0);
                            c.A3 = c.FP + c.A3;
                            c.A1 = c.A1 | 512u;
                            c.RA = 0x800734A4u;
                            Dispatcher.Call(c, m, 0x8007DD3Cu);
                            c.A1 = m.ReadU32(c.SP + 72u);
                            c.A0 = c.S7;
                            c.RA = 0x800734B0u;
                            Dispatcher.Call(c, m, 0x8007D024u);
                            // 0x8007D024 returns an address that receives four halfwords: left
                            // edge S4 - S2/2, FP, S2 and the SP+84 half. S4 then moves to the next
                            // slot centre, e.g. 70 to 82.
                            c.A2 = c.V0;
                            c.V1 = (uint)((int)c.S2 >> 1);
                            c.V1 = c.S4 - c.V1;
                            c.A0 = c.S7;
                            c.T0 = m.ReadU32(c.SP + 80u);
                            c.A1 = 544u;
                            m.WriteU16(c.A2, (ushort)c.V1);
                            m.WriteU16(c.A2 + 2u, (ushort)c.FP);
                            m.WriteU16(c.A2 + 4u, (ushort)c.S2);
                            c.V0 = c.S2 + c.T0;
                            c.T0 = (uint)m.ReadU16(c.SP + 84u);
                            c.S4 = c.S4 + c.V0;
                            m.WriteU16(c.A2 + 6u, (ushort)c.T0);
                            c.RA = 0x800734E8u;
                            Dispatcher.Call(c, m, 0x8007DA44u);
                            c.V0 = (uint)((int)c.S5 < 16 ? 1 : 0);
                            // Interrupts are polled once per slot.
                            Irq.Poll(c, m);
                        }
                    }
                    else
                    {
                        c.S5 = 0u;
                        // S4 becomes the left edge of the first slot (centre minus S2/2). S5 = 8p
                        // - SP+80 is eight slots without the trailing gap; p = 12 with gap 2 gives
                        // 94.
                        c.V0 = (uint)((int)c.S2 >> 1);
                        c.S4 = c.S4 - c.V0;
                        c.T0 = m.ReadU32(c.SP + 80u);
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S6 + 26u);
                        c.S5 = c.S3 - c.T0;
                        c.T0 = m.ReadU32(c.SP + 136u);
                        // The extra rectangle is drawn only when descriptor +26 equals the
                        // selector.
                        if (c.V0 != c.T0)
                        {
                            c.S2 = c.SP + 24u;
                        }
                        else
                        {
                            c.S2 = c.SP + 24u;
                            c.T0 = (uint)m.ReadU16(c.SP + 84u);
                            // Its x defaults to S4 + S5 + gap + S5/2, the right cell's centre, and
                            // is replaced by S4 + S5/2 when descriptor +27 is below 8. With S4 =
                            // 65, S5 = 94 and gap 2 that is 208 or 112.
                            c.V0 = c.S4 + c.S5;
                            m.WriteU16(c.SP + 62u, (ushort)c.T0);
                            c.T0 = m.ReadU32(c.SP + 80u);
                            c.V1 = (uint)((int)c.S5 >> 1);
                            m.WriteU16(c.SP + 58u, (ushort)c.FP);
                            m.WriteU16(c.SP + 60u, (ushort)c.S5);
                            c.V0 = c.V0 + c.T0;
                            c.V0 = c.V0 + c.V1;
                            m.WriteU16(c.SP + 56u, (ushort)c.V0);
                            c.V0 = (uint)(sbyte)m.ReadU8(c.S6 + 27u);
                            c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S4 + c.V1;
                            }
                            else
                            {
                                c.V0 = c.S4 + c.V1;
                                m.WriteU16(c.SP + 56u, (ushort)c.V0);
                            }
                            // Same division by 60 and call pair as the 16-slot path.
                            c.V0 = 0x88880000u;
                            c.A2 = (uint)(short)m.ReadU16(c.S6 + 22u);
                            c.V0 = c.V0 | 0x8889u;
                            c.A2 = c.A2 << 7;
                            long m2 = (long)(int)c.A2 * (long)(int)c.V0;
                            c.LO = (uint)m2;
                            c.HI = (uint)(m2 >> 32);
                            c.A0 = c.S7;
                            c.A1 = c.SP + 56u;
                            c.T0 = c.HI;
                            c.V0 = c.T0 + c.A2;
                            c.V0 = (uint)((int)c.V0 >> 5);
                            c.A2 = (uint)((int)c.A2 >> 31);
                            c.A2 = c.V0 - c.A2;
                            c.RA = 0x800732D8u;
                            Dispatcher.Call(c, m, 0x8006B814u);
                            c.A0 = c.S7;
                            c.A1 = 32u;
                            c.RA = 0x800732E4u;
                            Dispatcher.Call(c, m, 0x8007DA44u);
                            c.S2 = c.SP + 24u;
                        }
                        c.A0 = c.S2;
                        // First wide cell: A1 is 0x801F0000 - 1049, A2 is its centre S4 + S5/2, A3
                        // is FP plus descriptor +10, and descriptor +12 goes in the stack argument
                        // slot at SP+16.
                        c.S1 = 0x801F0000u;
                        c.S1 = c.S1 - 1049u;
                        c.A1 = c.S1;
                        c.S3 = (uint)((int)c.S5 >> 1);
                        c.T0 = m.ReadU32(c.SP + 76u);
                        c.A2 = c.S4 + c.S3;
                        c.S0 = c.T0 << 8;
                        c.S0 = c.T0 | c.S0;
                        c.V0 = c.T0 << 16;
                        c.S0 = c.S0 | c.V0;
                        c.V0 = 0x2000000u;
                        c.S0 = c.S0 | c.V0;
                        m.WriteU32(c.S2 + 20u, c.S0);
                        c.A3 = (uint)(short)m.ReadU16(c.S6 + 10u);
                        c.V0 = (uint)(short)m.ReadU16(c.S6 + 12u);
                        c.A3 = c.FP + c.A3;
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 0x80073334u;
                        Dispatcher.Call(c, m, 0x8006ADB4u);
                        c.A1 = m.ReadU32(c.SP + 72u);
                        c.A0 = c.S7;
                        c.RA = 0x80073340u;
                        Dispatcher.Call(c, m, 0x8007D024u);
                        c.A2 = c.V0;
                        c.A0 = c.S7;
                        c.A1 = 544u;
                        // The address returned by 0x8007D024 receives left edge S4, FP, width S5
                        // and the SP+84 half.
                        m.WriteU16(c.A2, (ushort)c.S4);
                        m.WriteU16(c.A2 + 2u, (ushort)c.FP);
                        m.WriteU16(c.A2 + 4u, (ushort)c.S5);
                        c.T0 = (uint)m.ReadU16(c.SP + 84u);
                        m.WriteU16(c.A2 + 6u, (ushort)c.T0);
                        c.RA = 0x80073364u;
                        Dispatcher.Call(c, m, 0x8007DA44u);
                        c.T0 = m.ReadU32(c.SP + 132u);
                        c.A0 = c.S2;
                        // The second cell's left edge is the record halfword +12 itself, A1 is 3
                        // below the first cell's, and block +20 is rewritten with the same packed
                        // value.
                        c.S4 = (uint)(short)m.ReadU16(c.T0 + 12u);
                        c.A1 = c.S1 - 3u;
                        m.WriteU32(c.A0 + 20u, c.S0);
                        c.A3 = (uint)(short)m.ReadU16(c.S6 + 10u);
                        c.V0 = (uint)(short)m.ReadU16(c.S6 + 12u);
                        c.A2 = c.S4 + c.S3;
                        c.A3 = c.FP + c.A3;
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 0x80073390u;
                        Dispatcher.Call(c, m, 0x8006ADB4u);
                        c.A1 = m.ReadU32(c.SP + 72u);
                        c.A0 = c.S7;
                        c.RA = 0x8007339Cu;
                        Dispatcher.Call(c, m, 0x8007D024u);
                        c.A2 = c.V0;
                        c.A0 = c.S7;
                        c.A1 = 544u;
                        m.WriteU16(c.A2, (ushort)c.S4);
                        m.WriteU16(c.A2 + 2u, (ushort)c.FP);
                        m.WriteU16(c.A2 + 4u, (ushort)c.S5);
                        c.T0 = (uint)m.ReadU16(c.SP + 84u);
                        m.WriteU16(c.A2 + 6u, (ushort)c.T0);
                        c.RA = 0x800733C0u;
                        Dispatcher.Call(c, m, 0x8007DA44u);
                        c.V0 = 1u;
                    }
                }
            }
            else
            {
                c.V0 = 1u;
            }
        }
        c.RA = m.ReadU32(c.SP + 124u);
        c.FP = m.ReadU32(c.SP + 120u);
        c.S7 = m.ReadU32(c.SP + 116u);
        c.S6 = m.ReadU32(c.SP + 112u);
        c.S5 = m.ReadU32(c.SP + 108u);
        c.S4 = m.ReadU32(c.SP + 104u);
        c.S3 = m.ReadU32(c.SP + 100u);
        c.S2 = m.ReadU32(c.SP + 96u);
        c.S1 = m.ReadU32(c.SP + 92u);
        c.S0 = m.ReadU32(c.SP + 88u);
        c.SP = c.SP + 128u;
    }

    /// <summary>
    /// Removes the byte at offset A1 from the zero-terminated string at A0 by copying each later
    /// byte one place back, terminator included; "ABCD" with A1 = 1 becomes "ACD". The shift by 24
    /// tests only the copied low byte. A1 must index a byte before the terminator, since the loop
    /// stops only after copying a zero. A0 ends one past the moved terminator.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func510(CpuContext c, IMemory m)
    {
        c.A0 = c.A0 + c.A1;
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 1u);
            m.WriteU8(c.A0 + 0u, (byte)c.V0);
            c.V0 = c.V0 << 24;
            if (c.V0 == 0) break;
            c.A0 = c.A0 + 1u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 1u;
    }

    /// <summary>
    /// Initialises the record at A0 from a 20-byte source at A1 and two fixed blocks, then passes
    /// record+68 to 0x8006CDCC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_13(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A2 = c.A0;
        c.A3 = c.A2 + 68u;
        c.V0 = 0x80090000u;
        c.A0 = c.V0 + 0x2354u;
        c.T0 = c.A0 + 48u;
        c.V1 = 0xFFFFFFFFu;
        c.V0 = 0x80090000u;
        m.WriteU32(c.SP + 16u, c.RA);
        // The first 20 bytes are copied as five words, so both addresses must be word aligned.
        c.T1 = m.ReadU32(c.A1 + 0u);
        c.T2 = m.ReadU32(c.A1 + 4u);
        c.T3 = m.ReadU32(c.A1 + 8u);
        c.T4 = m.ReadU32(c.A1 + 12u);
        m.WriteU32(c.A2 + 0u, c.T1);
        m.WriteU32(c.A2 + 4u, c.T2);
        m.WriteU32(c.A2 + 8u, c.T3);
        m.WriteU32(c.A2 + 12u, c.T4);
        c.T1 = m.ReadU32(c.A1 + 16u);
        m.WriteU32(c.A2 + 16u, c.T1);
        // Halfword +20 starts as 0xFFFF, and +22, +24, +26..+29 start at zero.
        m.WriteU16(c.A2 + 20u, (ushort)c.V1);
        m.WriteU8(c.A2 + 27u, (byte)0);
        m.WriteU8(c.A2 + 26u, (byte)0);
        m.WriteU16(c.A2 + 28u, (ushort)0);
        m.WriteU16(c.A2 + 24u, (ushort)0);
        m.WriteU16(c.A2 + 22u, (ushort)0);
        // Copies 28 bytes from 0x80092338 into +40..+67, then overwrites halfword +64 with 0xFFFF.
        c.T4 = c.V0 + 0x2338u;
        c.T1 = m.ReadU32(c.T4 + 0u);
        c.T2 = m.ReadU32(c.T4 + 4u);
        c.T3 = m.ReadU32(c.T4 + 8u);
        m.WriteU32(c.A2 + 40u, c.T1);
        m.WriteU32(c.A2 + 44u, c.T2);
        m.WriteU32(c.A2 + 48u, c.T3);
        c.T1 = m.ReadU32(c.T4 + 12u);
        c.T2 = m.ReadU32(c.T4 + 16u);
        c.T3 = m.ReadU32(c.T4 + 20u);
        m.WriteU32(c.A2 + 52u, c.T1);
        m.WriteU32(c.A2 + 56u, c.T2);
        m.WriteU32(c.A2 + 60u, c.T3);
        c.T1 = m.ReadU32(c.T4 + 24u);
        m.WriteU32(c.A2 + 64u, c.T1);
        m.WriteU16(c.A2 + 64u, (ushort)c.V1);
        // Copies 48 bytes from 0x80092354 in three 16-byte chunks, stopping when A0 reaches T0;
        // the single word after the loop makes 52 bytes in +68..+119.
        while (true)
        {
            c.T1 = m.ReadU32(c.A0 + 0u);
            c.T2 = m.ReadU32(c.A0 + 4u);
            c.T3 = m.ReadU32(c.A0 + 8u);
            c.T4 = m.ReadU32(c.A0 + 12u);
            m.WriteU32(c.A3 + 0u, c.T1);
            m.WriteU32(c.A3 + 4u, c.T2);
            m.WriteU32(c.A3 + 8u, c.T3);
            m.WriteU32(c.A3 + 12u, c.T4);
            c.A0 = c.A0 + 16u;
            if (c.A0 == c.T0) break;
            c.A3 = c.A3 + 16u;
            Irq.Poll(c, m);
        }
        c.A3 = c.A3 + 16u;
        // 2147942400 is 0x80070000, so A1 becomes 0x8007306C.
        c.A1 = 2147942400u;
        c.T1 = m.ReadU32(c.A0 + 0u);
        m.WriteU32(c.A3 + 0u, c.T1);
        c.A0 = c.A2 + 68u;
        c.A1 = c.A1 + 0x306Cu;
        c.RA = 0x8007363Cu;
        Dispatcher.Call(c, m, 0x8006CDCCu);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Resets the counters of a record laid out with the same offsets as gt2_main_race_func16_13,
    /// fills fields inside the block at +68, then calls 0x8006CE70 with record+68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func10(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        // Halfword +32 is copied to +40. Byte +26 is zeroed before it is re-read, so halfword +74
        // receives 0.
        c.V0 = (uint)m.ReadU16(c.A0 + 32u);
        m.WriteU8(c.A0 + 26u, (byte)0);
        m.WriteU16(c.A0 + 40u, (ushort)c.V0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 26u);
        c.T0 = c.A0 + 68u;
        m.WriteU16(c.A0 + 20u, (ushort)0);
        m.WriteU8(c.A0 + 27u, (byte)0);
        m.WriteU16(c.A0 + 28u, (ushort)0);
        m.WriteU16(c.A0 + 24u, (ushort)0);
        m.WriteU16(c.A0 + 22u, (ushort)0);
        m.WriteU16(c.A0 + 64u, (ushort)0);
        m.WriteU16(c.T0 + 6u, (ushort)c.V0);
        // Each shift-left-24/shift-right-24 pair sign-extends a byte. +78 and +80 get signed bytes
        // +5 and +7, +84 gets halfword +14, and +86 gets halfword +16 + signed +5 - 8 (100 and 12
        // give 104), kept to 16 bits.
        c.A2 = (uint)m.ReadU8(c.A0 + 5u);
        c.A1 = (uint)m.ReadU8(c.A0 + 7u);
        c.V1 = (uint)m.ReadU8(c.A0 + 5u);
        c.A3 = (uint)m.ReadU16(c.A0 + 14u);
        c.V0 = (uint)m.ReadU16(c.A0 + 16u);
        c.A2 = c.A2 << 24;
        c.A2 = (uint)((int)c.A2 >> 24);
        c.A1 = c.A1 << 24;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.V1 = c.V1 << 24;
        c.V1 = (uint)((int)c.V1 >> 24);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 8u;
        m.WriteU16(c.A0 + 78u, (ushort)c.A2);
        m.WriteU16(c.A0 + 80u, (ushort)c.A1);
        m.WriteU16(c.A0 + 84u, (ushort)c.A3);
        m.WriteU16(c.A0 + 86u, (ushort)c.V0);
        c.A0 = c.T0;
        c.RA = 0x800736D0u;
        Dispatcher.Call(c, m, 0x8006CE70u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the bitwise complement of halfword +44 into +64 (0x0005 becomes 0xFFFA) and calls
    /// 0x8006CED8 with record+68. Halfword +20 is set to 0xFFFF only after the call, so the callee
    /// still sees its old value. S0 is saved because it carries the record across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func11(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V1 = c.S0 + 40u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)m.ReadU16(c.V1 + 4u);
        c.A0 = c.S0 + 68u;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24u, (ushort)c.V0);
        c.RA = 0x80073708u;
        Dispatcher.Call(c, m, 0x8006CED8u);
        c.V0 = 0xFFFFFFFFu;
        m.WriteU16(c.S0 + 20u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
