/*
 * Prepares the record passed in A2, then draws into it from a pair of signed halfwords read
 * through A0, unless the halfword at A0+2 is -1. The pair yields a level S2 = 128 -
 * value*128/divisor. That level feeds 0x8006B548 for the main draw, and it also builds the packed
 * word for an optional pair of side draws. Stack argument nine picks one of two helper families:
 * one uses 0x8006B184 and the halfword at S5+14, the other uses 0x8006B384 and the halfwords at
 * S5+8 and S5+10. Every draw shares the local buffer at SP+32.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800492C4(CpuContext c, IMemory m) {
            // The 88-byte frame holds callee-saved registers at SP+48..SP+84, outgoing stack
            // arguments at SP+16..SP+28 and a local buffer at SP+32. Once the frame is in place,
            // the caller's fifth through tenth arguments sit at SP+104, SP+108, SP+112, SP+116,
            // SP+120 and SP+124.
            c.SP -= 88;
            m.WriteU32(c.SP + 68, c.S5);
            // S5 is the eighth argument, a pointer whose word at +16 and halfwords at +8, +10 and
            // +14 are read below.
            c.S5 = m.ReadU32(c.SP + 116);
            m.WriteU32(c.SP + 52, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 48, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 60, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 72, c.S6);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 80, c.FP);
            // Bit 0 of FP stays 1 only if the halfword at A0+2 is non-negative; the side draws
            // need it.
            c.FP = 1;
            m.WriteU32(c.SP + 64, c.S4);
            // S4 is the fifth argument, the base value passed as A2 to every draw helper; it may
            // first be shifted by half a helper's result.
            c.S4 = m.ReadU32(c.SP + 104);
            m.WriteU32(c.SP + 84, c.RA);
            m.WriteU32(c.SP + 76, c.S7);
            m.WriteU32(c.SP + 56, c.S2);
            c.A1 = m.ReadU32(c.S5 + 16);
            c.S7 = m.ReadU32(c.SP + 124);
            c.A0 = c.S3;
            c.RA = 0x8004931C;
            // Initializes the record in S3 with the word at S5+16; the original A1 is then stored
            // at S3+16.
            Dispatcher.Call(c, m, 0x8007DA80);
            m.WriteU32(c.S3 + 16, c.S0);
            // A value of -1 here skips all drawing and goes straight to the register restore.
            c.A2 = (uint)(int)(short)m.ReadU16(c.S1 + 2);
            c.V0 = 0xFFFFFFFF;
            if (c.A2 == c.V0) {
                c.S2 = c.A2;
            } else {
                c.S2 = c.A2;
                // Negative values are folded with bitwise NOT, so -3 becomes 2, and FP is cleared
                // so the side draws are skipped.
                if ((int)c.S2 < 0) {
                    c.S2 = ~(0 | c.S2);
                    c.FP = 0;
                }
                // A nonzero ninth argument selects 0x80068CA0, 0x8008D020, 0x8006B044 and
                // 0x8006B184; zero selects 0x80068734, 0x8006B360 and 0x8006B384. The same stack
                // word is re-read at each later choice.
                c.T0 = m.ReadU32(c.SP + 120);
                if (c.T0 == 0) {
                    c.A0 = c.SP + 32;
                } else {
                    c.A0 = c.SP + 32;
                    c.A1 = c.S6;
                    c.RA = 0x80049358;
                    Dispatcher.Call(c, m, 0x80068CA0);
                    c.A0 = c.SP + 32;
                    c.A1 = 0x801C0000;
                    c.A1 = c.A1 + 27783;
                    c.RA = 0x80049368;
                    Dispatcher.Call(c, m, 0x8008D020);
                    // When the tenth argument is zero, S4 keeps the fifth argument unchanged.
                    if (c.S7 == 0) {
                        c.A0 = c.S3;
                        goto L1;
                    }
                    c.A0 = c.S3;
                    c.A1 = c.SP + 32;
                    c.A2 = (uint)(int)(short)m.ReadU16(c.S5 + 14);
                    c.A3 = 0;
                    c.RA = 0x80049380;
                    Dispatcher.Call(c, m, 0x8006B044);
                    // The arithmetic shift halves the signed result, so 21 becomes 10 and -21
                    // becomes -11, before L0 adds it to S4.
                    c.V0 = (uint)((int)c.V0 >> 1);
                    goto L0;
                }
                c.A1 = c.S6;
                c.RA = 0x80049390;
                Dispatcher.Call(c, m, 0x80068734);
                if (c.S7 == 0) {
                    c.A0 = c.S3;
                    goto L1;
                }
                c.A0 = c.S3;
                c.A2 = (uint)(int)(short)m.ReadU16(c.S5 + 8);
                c.A3 = (uint)(int)(short)m.ReadU16(c.S5 + 10);
                c.A1 = c.SP + 32;
                m.WriteU32(c.SP + 16, 0);
                c.RA = 0x800493AC;
                Dispatcher.Call(c, m, 0x8006B360);
                c.V0 = (uint)((int)c.V0 >> 1);
                L0:;
                c.S4 += c.V0;
                L1:;
                // The divisor is the signed halfword at A0, and S2*128 is divided by it. The one
                // overflowing case, INT_MIN / -1, gives INT_MIN with remainder 0.
                c.A0 = (uint)(int)(short)m.ReadU16(c.S1);
                c.V1 = c.S2 << 7;
                if (c.A0 != 0) {
                    if (c.V1 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.A0);
                        c.HI = (uint)((int)c.V1 % (int)c.A0);
                    }
                }
                c.V1 = c.LO;
                c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 2);
                c.A1 = 0x80;
                // Compares the raw halfword at A0+2, before NOT folding, with the divisor. The
                // side draws run only when it is smaller and FP is still 1.
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0) {
                    // S2 becomes the level. For example, divisor 200 and value 50 give 6400/200 =
                    // 32, so the level is 128 - 32 = 96.
                    c.S2 = c.A1 - c.V1;
                } else {
                    c.S2 = c.A1 - c.V1;
                    c.V0 = c.FP & 1;
                    if (c.V0 == 0) {
                        c.A1 = 0xFF9F0000;
                    } else {
                        c.A1 = 0xFF9F0000;
                        c.A1 = c.A1 | 0xFFFF;
                        // Replicates the level into the three low bytes and puts 0x02 in the top
                        // byte. Level 96 (0x60) gives 0x02606060, stored at S3+20.
                        c.V0 = c.S2 << 8;
                        c.V0 = c.S2 | c.V0;
                        c.V1 = c.S2 << 16;
                        c.V0 = c.V0 | c.V1;
                        c.A0 = 2 << 24;
                        c.V1 = m.ReadU32(c.S3 + 12);
                        c.V0 = c.V0 | c.A0;
                        m.WriteU32(c.S3 + 20, c.V0);
                        c.V0 = 2 << 20;
                        // Clears bits 21-22 of the word at S3+12 and sets bit 21, leaving that
                        // two-bit field at 1.
                        c.V1 = c.V1 & c.A1;
                        c.V1 = c.V1 | c.V0;
                        m.WriteU32(c.S3 + 12, c.V1);
                        c.T0 = m.ReadU32(c.SP + 120);
                        if (c.T0 == 0) {
                            c.A0 = c.S3;
                        } else {
                            c.A0 = c.S3;
                            c.A1 = c.SP + 32;
                            // The side draws sit at S4 minus and plus half the level, so level 96
                            // gives S4-48 and S4+48. Both pass the sixth argument in A3 and put
                            // the halfword at S5+14 and -2 on the stack.
                            c.S1 = (uint)((int)c.S2 >> 1);
                            c.A2 = c.S4 - c.S1;
                            c.A3 = m.ReadU32(c.SP + 108);
                            c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 14);
                            c.S0 = 0xFFFFFFFE;
                            m.WriteU32(c.SP + 20, c.S0);
                            m.WriteU32(c.SP + 24, 0);
                            m.WriteU32(c.SP + 16, c.V0);
                            c.RA = 0x80049450;
                            Dispatcher.Call(c, m, 0x8006B184);
                            c.A0 = c.S3;
                            c.A1 = c.SP + 32;
                            c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 14);
                            c.A3 = m.ReadU32(c.SP + 108);
                            c.A2 = c.S4 + c.S1;
                            m.WriteU32(c.SP + 20, c.S0);
                            m.WriteU32(c.SP + 24, 0);
                            m.WriteU32(c.SP + 16, c.V0);
                            c.RA = 0x80049474;
                            Dispatcher.Call(c, m, 0x8006B184);
                            c.A0 = c.S5;
                            goto L2;
                        }
                        c.A1 = c.SP + 32;
                        c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 8);
                        c.A3 = m.ReadU32(c.SP + 108);
                        // This family uses a quarter of the level as the offset, so level 96 gives
                        // S4-24 and S4+24. The halfwords at S5+8 and S5+10 go on the stack.
                        c.S0 = (uint)((int)c.S2 >> 2);
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 10);
                        c.A2 = c.S4 - c.S0;
                        m.WriteU32(c.SP + 24, 0);
                        m.WriteU32(c.SP + 28, 0);
                        m.WriteU32(c.SP + 20, c.V0);
                        c.RA = 0x800494A8;
                        Dispatcher.Call(c, m, 0x8006B384);
                        c.A0 = c.S3;
                        c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 8);
                        c.A3 = m.ReadU32(c.SP + 108);
                        c.A1 = c.SP + 32;
                        m.WriteU32(c.SP + 16, c.V0);
                        c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 10);
                        c.A2 = c.S4 + c.S0;
                        m.WriteU32(c.SP + 24, 0);
                        m.WriteU32(c.SP + 28, 0);
                        m.WriteU32(c.SP + 20, c.V0);
                        c.RA = 0x800494D4;
                        Dispatcher.Call(c, m, 0x8006B384);
                    }
                }
                c.A0 = c.S5;
                L2:;
                // For the main draw, the level goes to 0x8006B548 with S5 and 0x80, and its result
                // replaces the word at S3+20.
                c.A1 = 0x80060000;
                c.A1 = c.A1 - 21672;
                c.A2 = c.S2;
                c.A3 = 0x80;
                c.RA = 0x800494EC;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = 0xFF9F0000;
                c.V1 = m.ReadU32(c.S3 + 12);
                c.A0 = c.A0 | 0xFFFF;
                m.WriteU32(c.S3 + 20, c.V0);
                c.V0 = m.ReadU32(c.SP + 112);
                c.V1 = c.V1 & c.A0;
                // Only the low two bits of the seventh argument go into bits 21-22 of S3+12, so a
                // value of 5 stores field value 1.
                c.V0 = c.V0 & 3;
                c.V0 = c.V0 << 21;
                c.V1 = c.V1 | c.V0;
                m.WriteU32(c.S3 + 12, c.V1);
                c.T0 = m.ReadU32(c.SP + 120);
                if (c.T0 == 0) {
                    c.A0 = c.S3;
                } else {
                    c.A0 = c.S3;
                    c.A1 = c.SP + 32;
                    c.A2 = c.S4;
                    c.A3 = m.ReadU32(c.SP + 108);
                    c.V1 = (uint)(int)(short)m.ReadU16(c.S5 + 14);
                    // The main draw happens at S4 itself; this family passes -3 where the side
                    // draws passed -2.
                    c.V0 = 0xFFFFFFFD;
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 24, 0);
                    m.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x80049548;
                    Dispatcher.Call(c, m, 0x8006B184);
                    goto L3;
                }
                c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 8);
                c.A3 = m.ReadU32(c.SP + 108);
                c.A1 = c.SP + 32;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 10);
                c.A2 = c.S4;
                m.WriteU32(c.SP + 24, 0);
                m.WriteU32(c.SP + 28, 0);
                m.WriteU32(c.SP + 20, c.V0);
                c.RA = 0x80049578;
                Dispatcher.Call(c, m, 0x8006B384);
            }
            L3:;
            // Restores the callee-saved registers and releases the 88-byte frame.
            c.RA = m.ReadU32(c.SP + 84);
            c.FP = m.ReadU32(c.SP + 80);
            c.S7 = m.ReadU32(c.SP + 76);
            c.S6 = m.ReadU32(c.SP + 72);
            c.S5 = m.ReadU32(c.SP + 68);
            c.S4 = m.ReadU32(c.SP + 64);
            c.S3 = m.ReadU32(c.SP + 60);
            c.S2 = m.ReadU32(c.SP + 56);
            c.S1 = m.ReadU32(c.SP + 52);
            c.S0 = m.ReadU32(c.SP + 48);
            c.SP += 88;
        }
    }
}
