/*
 * Produces drawing output for the record passed in A0, using the object passed as the fifth
 * argument on the caller's stack and the A2/A3 position arguments. Flag bits in the record can
 * first move A2 left by an amount returned from 0x8006CD04. If the signed count at record+34 is -2
 * or lower, the code fills two stack parameter blocks and passes each to 0x8006B6E4. If the count
 * is zero or positive, it loops over a byte string at record+28. Each step interpolates a colour,
 * emits the byte through 0x8007DD3C and advances A2 by a per-byte amount, while further flag bits
 * add extra draws or output blocks. Every callee-saved register it uses is kept in a 112-byte
 * frame and restored on exit.
 */
using Recompiled;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class GranTurismo2 {


        // Symbol: gt2_main_shared_arcaderace_func12_1
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func12_1(CpuContext c, IMemory m) {
            // Reserves a 112-byte frame. Callee-saved registers go at offsets 72 to 108, and A1 to
            // A3 are spilled into the caller's argument area at SP+116 to SP+124. Later code reads
            // and updates the position arguments through those slots rather than through
            // registers.
            c.SP = c.SP - 112;
            m.WriteU32(c.SP + 84, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 108, c.RA);
            m.WriteU32(c.SP + 104, c.FP);
            m.WriteU32(c.SP + 100, c.S7);
            m.WriteU32(c.SP + 96, c.S6);
            m.WriteU32(c.SP + 92, c.S5);
            m.WriteU32(c.SP + 88, c.S4);
            m.WriteU32(c.SP + 80, c.S2);
            m.WriteU32(c.SP + 76, c.S1);
            m.WriteU32(c.SP + 72, c.S0);
            m.WriteU32(c.SP + 116, c.A1);
            m.WriteU32(c.SP + 120, c.A2);
            m.WriteU32(c.SP + 124, c.A3);
            // Locals: SP+40 holds the string pointer from record+28 and moves forward once per
            // loop step. SP+32 gets short record+34 times byte record+0, a remaining-step count
            // that is decremented each step. SP+36 caches the flag halfword from record+12.
            c.T2 = m.ReadU32(c.S3 + 28);
            m.WriteU32(c.SP + 40, c.T2);
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 34);
            c.V0 = (uint)m.ReadU8(c.S3 + 0);
            Multiply(c, c.V1, c.V0);
            // The fifth argument sits just above this frame at SP+128. It stays in S7 and is the
            // first argument to most calls below.
            c.S7 = m.ReadU32(c.SP + 128);
            c.A1 = m.ReadU32(c.S3 + 16);
            c.T2 = c.LO;
            m.WriteU32(c.SP + 32, c.T2);
            c.T3 = (uint)m.ReadU16(c.S3 + 12);
            c.A0 = c.S7;
            m.WriteU32(c.SP + 36, c.T3);
            c.RA = 0x8006C654;
            // RA is set to the following address before each dispatched call. This first call
            // receives the object and the word at record+16.
            Dispatcher.Call(c, m, 0x8007DA80);
            c.T2 = m.ReadU32(c.SP + 36);
            c.V0 = 0x80;
            // Flag bits 0x180 decide how far A2 is pulled left by the result of 0x8006CD04. A
            // value of 0x80 subtracts half of it and 0x100 subtracts all of it, while 0 or 0x180
            // leave A2 alone. With a result of 60, 0x80 moves A2 left by 30.
            c.V1 = c.T2 & 0x180;
            if (c.V1 == c.V0) {
                c.V0 = 0x100;
                c.A0 = c.S3;
                c.A1 = c.S7;
                c.RA = 0x8006C698;
                Dispatcher.Call(c, m, 0x8006CD04);
                c.T2 = m.ReadU32(c.SP + 120);
                // The arithmetic shift halves the signed result and rounds down, so -7 becomes -4.
                c.V0 = (uint)((int)c.V0 >> 1);
                c.T2 = c.T2 - c.V0;
                m.WriteU32(c.SP + 120, c.T2);
            } else {
                c.V0 = 0x100;
                c.A0 = c.S3;
                if (c.V1 == c.V0) {
                    c.A1 = c.S7;
                    c.RA = 0x8006C678;
                    Dispatcher.Call(c, m, 0x8006CD04);
                    c.T3 = m.ReadU32(c.SP + 120);
                    c.T3 = c.T3 - c.V0;
                    m.WriteU32(c.SP + 120, c.T3);
                }
            }
            // SP+48 becomes 2 when byte 28 of the object is nonzero and 1 otherwise. The string
            // loop copies it into each block it gets from 0x8007D024.
            c.V0 = (uint)m.ReadU8(c.S7 + 28);
            c.T3 = 1;
            m.WriteU32(c.SP + 48, c.T3);
            if (c.V0 != 0) {
                c.T2 = 2;
                m.WriteU32(c.SP + 48, c.T2);
            }
            // V0 is set only when the count is -2 or lower. A count of -1 therefore draws nothing,
            // and a zero or positive count takes the string loop.
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 34);
            c.V0 = (uint)((int)c.V1 < (int)-1 ? 1 : 0);
            if ((int)c.V1 < 0) {
                c.A0 = c.S3;
                if (c.V0 != 0) {
                    // S0 is short record+2 plus 1 plus the count, so record+2 = 4 and a count of
                    // -3 give 2. The result S2 of 0x8006CD04 is then scaled by S0 over record+2
                    // into S4, so 40 * 2 / 4 = 20.
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 2);
                    c.A1 = c.S7;
                    c.V0 = c.V0 + 1;
                    c.S0 = c.V0 + c.V1;
                    c.RA = 0x8006C6EC;
                    Dispatcher.Call(c, m, 0x8006CD04);
                    c.S2 = c.V0;
                    Multiply(c, c.S2, c.S0);
                    c.T0 = c.LO;
                    c.V1 = (uint)(short)m.ReadU16(c.S3 + 2);
                    Divide(c, c.T0, c.V1);
                    c.S4 = c.LO;
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 4);
                    Multiply(c, c.V0, c.S0);
                    // Moving byte record+11 to the top and back with an arithmetic shift of 25
                    // sign-extends it and halves it. For example, 0xF6 (-10) gives -5 and 7 gives
                    // 3. This result replaces the 1 or 2 held in SP+48.
                    c.V0 = (uint)m.ReadU8(c.S3 + 11);
                    c.A1 = c.LO;
                    c.V0 = c.V0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 25);
                    Multiply(c, c.V0, c.S0);
                    m.WriteU32(c.SP + 48, c.V0);
                    c.A0 = c.LO;
                    c.V0 = (uint)m.ReadU8(c.S3 + 20);
                    // V1 now holds short record+2, so S0 becomes record+2 minus the earlier S0 (4
                    // - 2 = 2 above). The three colour bytes at record+20 to record+22 are each
                    // scaled by this S0 over record+2.
                    c.S0 = c.V1 - c.S0;
                    Multiply(c, c.V0, c.S0);
                    c.T0 = c.LO;
                    Divide(c, c.T0, c.V1);
                    c.S6 = c.LO;
                    c.V0 = (uint)m.ReadU8(c.S3 + 21);
                    Multiply(c, c.V0, c.S0);
                    c.T0 = c.LO;
                    Divide(c, c.T0, c.V1);
                    c.S5 = c.LO;
                    c.V0 = (uint)m.ReadU8(c.S3 + 22);
                    Multiply(c, c.V0, c.S0);
                    c.T0 = c.LO;
                    Divide(c, c.T0, c.V1);
                    c.S1 = c.LO;
                    Divide(c, c.A0, c.V1);
                    c.A2 = c.LO;
                    Divide(c, c.A1, c.V1);
                    c.T2 = c.LO;
                    // Fills a parameter block at SP+16. Halfword +16 is A2 + S4, +18 is A3 minus
                    // SP+48 minus T1, +20 is T2 + S2 - S4 and +22 is 2 * T1, where T1 is SP+48
                    // minus the scaled record+11 term. Word +24 is zero and word +28 holds the
                    // packed colour S6 | S5<<8 | S1<<16.
                    c.T3 = m.ReadU32(c.SP + 120);
                    m.WriteU32(c.SP + 24, 0);
                    c.A1 = c.SP + 16;
                    c.A0 = m.ReadU32(c.SP + 116);
                    c.V0 = c.T3 + c.S4;
                    m.WriteU16(c.SP + 16, (ushort)c.V0);
                    c.V0 = c.S5 << 8;
                    c.V0 = c.S6 | c.V0;
                    c.V1 = c.S1 << 16;
                    m.WriteU32(c.SP + 52, c.T2);
                    c.T2 = m.ReadU32(c.SP + 48);
                    c.T3 = m.ReadU32(c.SP + 52);
                    c.V0 = c.V0 | c.V1;
                    m.WriteU32(c.SP + 56, c.V0);
                    c.T1 = c.T2 - c.A2;
                    c.V0 = c.T3 + c.S2;
                    c.T3 = m.ReadU32(c.SP + 124);
                    c.V0 = c.V0 - c.S4;
                    m.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.V0 = c.T3 - c.T2;
                    c.T2 = m.ReadU32(c.SP + 56);
                    c.V0 = c.V0 - c.T1;
                    m.WriteU16(c.SP + 18, (ushort)c.V0);
                    c.V0 = c.T1 << 1;
                    m.WriteU16(c.SP + 22, (ushort)c.V0);
                    m.WriteU32(c.SP + 28, c.T2);
                    c.RA = 0x8006C81C;
                    // 0x8006B6E4 receives the A1 argument and the address of the block.
                    Dispatcher.Call(c, m, 0x8006B6E4);
                    // The second block keeps +18, +20 and +22 from the first. It sets +16 to A2
                    // minus the T2 value saved in SP+52, moves the colour to +24 and clears +28.
                    c.T3 = m.ReadU32(c.SP + 120);
                    c.T2 = m.ReadU32(c.SP + 52);
                    c.A0 = m.ReadU32(c.SP + 116);
                    c.V0 = c.T3 - c.T2;
                    c.T3 = m.ReadU32(c.SP + 56);
                    c.A1 = c.SP + 16;
                    m.WriteU32(c.SP + 28, 0);
                    m.WriteU16(c.SP + 16, (ushort)c.V0);
                    m.WriteU32(c.SP + 24, c.T3);
                    c.RA = 0x8006C844;
                    Dispatcher.Call(c, m, 0x8006B6E4);
                    c.A0 = m.ReadU32(c.SP + 116);
                    c.A1 = 0x20;
                    c.RA = 0x8006C850;
                    // Finishes by passing the A1 argument and 0x20 to 0x8007DA44.
                    Dispatcher.Call(c, m, 0x8007DA44);
                }
            } else {
                // Sets up the string loop. SP+52 holds byte 8 of the object, the advance used for
                // spaces and digits, and SP+44 holds the step index starting at 0. SP+60 ends up
                // as flag bit 0x20 moved to bit 25, and SP+64 as the low two flag bits moved to
                // bits 21 and 22.
                c.T2 = (uint)m.ReadU8(c.S7 + 0x8);
                c.T3 = m.ReadU32(c.SP + 36);
                m.WriteU32(c.SP + 44, 0);
                c.V0 = c.T3 >> 4;
                c.V0 = c.V0 & 0x2;
                m.WriteU32(c.SP + 52, c.T2);
                c.T2 = c.V0;
                c.T2 = c.T2 << 24;
                m.WriteU32(c.SP + 60, c.V0);
                c.V0 = c.T3 & 0x3;
                c.V0 = c.V0 << 21;
                m.WriteU32(c.SP + 60, c.T2);
                m.WriteU32(c.SP + 64, c.V0);
                while (true) {
                    // The loop continues while the step index is below short record+0x26, and each
                    // pass consumes one byte of the string.
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 0x26);
                    c.T3 = m.ReadU32(c.SP + 44);
                    c.V0 = (uint)((int)c.T3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.T2 = m.ReadU32(c.SP + 36);
                    c.A1 = (uint)(short)m.ReadU16(c.S3 + 0x22);
                    c.A0 = (uint)(short)m.ReadU16(c.S3 + 0x24);
                    // S4 records flag 0x40, which asks for the extra pair of scaled draws later in
                    // the step.
                    c.S4 = c.T2 >> 6;
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                    c.S4 = c.S4 & 1;
                    // When short record+0x22 is below record+0x24, S0 and T1 are the remaining
                    // count divided by byte record+0. A zero byte leaves LO at whatever the last
                    // Multiply or Divide put there.
                    if (c.V0 != 0) {
                        c.V0 = (uint)m.ReadU8(c.S3);
                        c.T2 = m.ReadU32(c.SP + 32);
                        Divide(c, c.T2, c.V0);
                        c.S0 = c.LO;
                        c.T1 = c.S0;
                    } else {
                        // In the other case the count is forced to 1, so this is the final step.
                        // S0 takes record+2, T1 takes record+8 and the extra draws are off. With
                        // flag 0x8, both become (record+0x22 - record+0x24) minus the step index
                        // divided by byte record+1.
                        c.T3 = 1;
                        c.V0 = c.T2 & 0x8;
                        m.WriteU32(c.SP + 32, c.T3);
                        c.S0 = (uint)(short)m.ReadU16(c.S3 + 0x2);
                        c.T1 = (uint)(short)m.ReadU16(c.S3 + 0x8);
                        c.S4 = 0;
                        if (c.V0 != 0) {
                            c.V0 = (uint)m.ReadU8(c.S3 + 1);
                            c.T2 = m.ReadU32(c.SP + 44);
                            Divide(c, c.T2, c.V0);
                            c.V0 = c.LO;
                            c.V1 = c.A1 - c.A0;
                            c.S0 = c.V1 - c.V0;
                            c.T1 = c.S0;
                        }
                    }
                    c.T3 = m.ReadU32(c.SP + 32);
                    // Stops once the remaining count is zero or negative, before anything is drawn
                    // for that step.
                    if ((int)c.T3 <= 0) break;
                    // Clamps S0 to the limit in record+2. A value above the limit takes the limit
                    // and cancels the extra draws, and a negative value also takes the limit. S0
                    // then becomes the distance from the limit, so a limit of 16 and an S0 of 10
                    // give 6.
                    c.A0 = (uint)(short)m.ReadU16(c.S3 + 0x2);
                    c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S4 = 0;
                        c.S0 = c.A0;
                    }
                    if ((int)c.S0 < 0) {
                        c.S0 = c.A0;
                    }
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 0x22);
                    c.V1 = (uint)(short)m.ReadU16(c.S3 + 0x24);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.S0 = c.A0 - c.S0;
                    // T1 over S1 is the interpolation ratio. In the first mode it is S0 over
                    // record+2. Otherwise T1 is clamped to record+8 and subtracted from it, with
                    // record+8 as the divisor.
                    if (c.V0 != 0) {
                        c.T1 = c.S0;
                        c.S1 = c.A0;
                    } else {
                        c.V1 = (uint)(short)m.ReadU16(c.S3 + 0x8);
                        c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.T1 = c.V1;
                        }
                        if ((int)c.T1 >= 0) {
                            c.T1 = c.V1 - c.T1;
                        } else {
                            c.T1 = c.V1 - c.T1;
                            c.T1 = c.V1;
                            c.T1 = c.V1 - c.T1;
                        }
                        c.S1 = c.V1;
                    }
                    // Each of the three channels runs from the byte at record+0x14 to +0x16 toward
                    // record+0x18 to +0x1A by T1/S1, then is scaled by byte record+0x20 over 256.
                    // For example, start 0, end 200 and ratio 1/4 give 50, and a scale of 128
                    // turns that into 25. The results are packed low byte first into SP+56.
                    c.A3 = (uint)m.ReadU8(c.S3 + 0x14);
                    c.V0 = (uint)m.ReadU8(c.S3 + 0x18);
                    c.V0 = c.V0 - c.A3;
                    Multiply(c, c.V0, c.T1);
                    c.V1 = c.LO;
                    Divide(c, c.V1, c.S1);
                    c.T0 = c.LO;
                    c.A1 = (uint)m.ReadU8(c.S3 + 0x15);
                    c.V0 = (uint)m.ReadU8(c.S3 + 0x19);
                    c.V0 = c.V0 - c.A1;
                    Multiply(c, c.V0, c.T1);
                    c.V1 = c.LO;
                    Divide(c, c.V1, c.S1);
                    c.A2 = c.LO;
                    c.A0 = (uint)m.ReadU8(c.S3 + 0x16);
                    c.V0 = (uint)m.ReadU8(c.S3 + 0x1A);
                    c.V0 = c.V0 - c.A0;
                    Multiply(c, c.V0, c.T1);
                    c.V1 = c.LO;
                    Divide(c, c.V1, c.S1);
                    c.V1 = c.LO;
                    c.V0 = (uint)m.ReadU8(c.S3 + 0x20);
                    c.S6 = c.A3 + c.T0;
                    Multiply(c, c.S6, c.V0);
                    c.A3 = c.LO;
                    c.S5 = c.A1 + c.A2;
                    Multiply(c, c.S5, c.V0);
                    c.A1 = c.LO;
                    c.S1 = c.A0 + c.V1;
                    Multiply(c, c.S1, c.V0);
                    c.T2 = m.ReadU32(c.SP + 40);
                    c.S6 = (uint)((int)c.A3 >> 8);
                    c.S5 = (uint)((int)c.A1 >> 8);
                    c.V0 = c.S5 << 8;
                    c.V0 = c.S6 | c.V0;
                    c.V1 = c.LO;
                    c.S1 = (uint)((int)c.V1 >> 8);
                    c.V1 = c.S1 << 16;
                    c.V0 = c.V0 | c.V1;
                    m.WriteU32(c.SP + 56, c.V0);
                    // S2 is the current byte sign-extended and FP is the same byte unsigned. The
                    // byte 0x20 (ASCII space) is not drawn; it only advances by the object's byte
                    // 8 plus signed byte record+10.
                    c.V0 = 0x20;
                    c.S2 = (uint)(sbyte)m.ReadU8(c.T2);
                    c.FP = (uint)m.ReadU8(c.T2);
                    c.A0 = 0xff9f0000;
                    if (c.S2 == c.V0) {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 10);
                        c.T3 = m.ReadU32(c.SP + 52);
                        c.S2 = c.T3 + c.V0;
                    } else {
                        // Before drawing, the object gets the A1 argument plus 4 at +0x10 and the
                        // packed colour with the bit-25 flag at +0x14. Its word at +0xc has bits
                        // 21 and 22 replaced by the low two flag bits.
                        c.T2 = m.ReadU32(c.SP + 116);
                        c.A0 = c.A0 | 0xffff;
                        c.V0 = c.T2 + 0x4;
                        m.WriteU32(c.S7 + 0x10, c.V0);
                        c.T3 = m.ReadU32(c.SP + 56);
                        c.T2 = m.ReadU32(c.SP + 60);
                        c.V1 = m.ReadU32(c.S7 + 0xc);
                        c.V0 = c.T3 | c.T2;
                        m.WriteU32(c.S7 + 0x14, c.V0);
                        c.T3 = m.ReadU32(c.SP + 64);
                        c.V1 = c.V1 & c.A0;
                        c.V1 = c.V1 | c.T3;
                        m.WriteU32(c.S7 + 0xc, c.V1);
                        c.T2 = m.ReadU32(c.SP + 36);
                        c.V0 = c.T2 & 0x10;
                        c.A0 = c.S7;
                        // Flag 0x10 draws the byte with 0x100 set in A1 at A2/A3 and advances by
                        // the object's byte 8.
                        if (c.V0 != 0) {
                            c.A1 = c.S2 & 0xff;
                            c.A2 = m.ReadU32(c.SP + 120);
                            c.A3 = m.ReadU32(c.SP + 124);
                            c.A1 = c.A1 | 0x100;
                            c.RA = 0x8006CAE8;
                            Dispatcher.Call(c, m, 0x8007DD3C);
                            c.S2 = m.ReadU32(c.SP + 52);
                        } else {
                            // Bytes '0' to '9' are detected as the unsigned byte minus 0x30 being
                            // below 10. They are drawn with 0x200 set and moved right by half of
                            // the advance plus record+10, so 8 + 2 gives 5. They advance by the
                            // object's byte 8.
                            c.V0 = c.FP - 0x30;
                            c.V0 = c.V0 & 0xff;
                            c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                            c.A1 = c.S2 & 0xff;
                            if (c.V0 != 0) {
                                c.A1 = c.A1 | 0x200;
                                c.A3 = m.ReadU32(c.SP + 124);
                                c.A2 = (uint)(sbyte)m.ReadU8(c.S3 + 10);
                                c.S2 = m.ReadU32(c.SP + 52);
                                c.T3 = m.ReadU32(c.SP + 120);
                                c.A2 = c.S2 + c.A2;
                                c.A2 = (uint)((int)c.A2 >> 1);
                                c.A2 = c.T3 + c.A2;
                                c.RA = 0x8006CB2C;
                                Dispatcher.Call(c, m, 0x8007DD3C);
                            } else {
                                // Any other byte is drawn at A2/A3. Its advance comes from
                                // 0x8007DC78, which receives this byte and the next signed byte of
                                // the string.
                                c.A0 = c.S7;
                                c.A2 = m.ReadU32(c.SP + 120);
                                c.A3 = m.ReadU32(c.SP + 124);
                                c.A1 = c.S2 & 0xff;
                                c.RA = 0x8006CB48;
                                Dispatcher.Call(c, m, 0x8007DD3C);
                                c.T2 = m.ReadU32(c.SP + 40);
                                c.A0 = c.S7;
                                c.A2 = (uint)(sbyte)m.ReadU8(c.T2 + 0x1);
                                c.A1 = c.S2;
                                c.RA = 0x8006CB5C;
                                Dispatcher.Call(c, m, 0x8007DC78);
                                c.S2 = c.V0;
                            }
                        }
                        // Signed byte record+10 is added to the advance of every drawn byte.
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 10);
                        c.S2 = c.S2 + c.V0;
                        // The extra draws scale the three channels and record+4 by S0 over
                        // record+2, so a channel of 200 with S0 6 and limit 16 gives 75. They set
                        // bits 21 and 22 to 01 and bit 25 in the colour word. The byte is then
                        // drawn twice, S4 to the left and S4 to the right of A2.
                        if (c.S4 != 0) {
                            Multiply(c, c.S6, c.S0);
                            c.V1 = c.LO;
                            c.V0 = (uint)(short)m.ReadU16(c.S3 + 2);
                            Divide(c, c.V1, c.V0);
                            c.T1 = c.LO;
                            Multiply(c, c.S5, c.S0);
                            c.V1 = c.LO;
                            Divide(c, c.V1, c.V0);
                            c.A2 = c.LO;
                            Multiply(c, c.S1, c.S0);
                            c.V1 = c.LO;
                            Divide(c, c.V1, c.V0);
                            c.T0 = c.LO;
                            c.V1 = (uint)(short)m.ReadU16(c.S3 + 4);
                            Multiply(c, c.V1, c.S0);
                            c.V1 = c.LO;
                            Divide(c, c.V1, c.V0);
                            c.S4 = c.LO;
                            c.A0 = c.S7;
                            c.A3 = m.ReadU32(c.SP + 124);
                            c.T2 = m.ReadU32(c.SP + 116);
                            c.T3 = 0x2000000;
                            m.WriteU32(c.S7 + 0x10, c.T2);
                            c.S0 = c.FP & 0xff;
                            c.V0 = 0xff9f0000;
                            c.V1 = m.ReadU32(c.S7 + 0xc);
                            c.V0 = c.V0 | 0xffff;
                            c.V1 = c.V1 & c.V0;
                            c.V0 = 0x200000;
                            c.V1 = c.V1 | c.V0;
                            m.WriteU32(c.S7 + 0xc, c.V1);
                            c.A2 = c.A2 << 8;
                            c.A2 = c.T1 | c.A2;
                            c.T0 = c.T0 << 16;
                            c.A2 = c.A2 | c.T0;
                            c.A2 = c.A2 | c.T3;
                            m.WriteU32(c.S7 + 0x14, c.A2);
                            c.T2 = m.ReadU32(c.SP + 120);
                            c.A1 = c.S0;
                            c.A2 = c.T2 - c.S4;
                            c.RA = 0x8006CC40;
                            Dispatcher.Call(c, m, 0x8007DD3C);
                            c.A0 = c.S7;
                            c.A1 = c.S0;
                            c.T3 = m.ReadU32(c.SP + 120);
                            c.A3 = m.ReadU32(c.SP + 124);
                            c.A2 = c.T3 + c.S4;
                            c.RA = 0x8006CC58;
                            Dispatcher.Call(c, m, 0x8007DD3C);
                        }
                    }
                    // Flag 0x4 passes the A1 argument and twice the packed colour to 0x8007D024.
                    // The low halves of A2, A3, the advance and SP+48 are stored at offsets 0, 2,
                    // 4 and 6 of the returned address.
                    c.T2 = m.ReadU32(c.SP + 36);
                    c.V0 = c.T2 & 0x4;
                    if (c.V0 != 0) {
                        c.T3 = m.ReadU32(c.SP + 56);
                        c.A0 = m.ReadU32(c.SP + 116);
                        c.A1 = c.T3 << 1;
                        c.RA = 0x8006CC7C;
                        Dispatcher.Call(c, m, 0x8007D024);
                        c.T2 = (uint)m.ReadU16(c.SP + 120);
                        m.WriteU16(c.V0, (ushort)c.T2);
                        c.T3 = (uint)m.ReadU16(c.SP + 124);
                        m.WriteU16(c.V0 + 4, (ushort)c.S2);
                        m.WriteU16(c.V0 + 2, (ushort)c.T3);
                        c.T2 = (uint)m.ReadU16(c.SP + 48);
                        m.WriteU16(c.V0 + 6, (ushort)c.T2);
                    }
                    // Moves the string pointer forward by one and A2 by the advance, counts the
                    // remaining steps down and the index up, then polls pending interrupts once
                    // per step.
                    c.T3 = m.ReadU32(c.SP + 40);
                    c.T2 = m.ReadU32(c.SP + 120);
                    c.T3 = c.T3 + 0x1;
                    m.WriteU32(c.SP + 40, c.T3);
                    c.T3 = m.ReadU32(c.SP + 32);
                    c.T2 = c.T2 + c.S2;
                    m.WriteU32(c.SP + 120, c.T2);
                    c.T2 = m.ReadU32(c.SP + 44);
                    c.T3 = c.T3 - 0x1;
                    c.T2 = c.T2 + 0x1;
                    m.WriteU32(c.SP + 32, c.T3);
                    m.WriteU32(c.SP + 44, c.T2);
                    Irq.Poll(c, m);
                }
            }
            // Restores the callee-saved registers and the return address, then pops the frame.
            c.RA = m.ReadU32(c.SP + 108);
            c.FP = m.ReadU32(c.SP + 104);
            c.S7 = m.ReadU32(c.SP + 100);
            c.S6 = m.ReadU32(c.SP + 96);
            c.S5 = m.ReadU32(c.SP + 92);
            c.S4 = m.ReadU32(c.SP + 88);
            c.S3 = m.ReadU32(c.SP + 84);
            c.S2 = m.ReadU32(c.SP + 80);
            c.S1 = m.ReadU32(c.SP + 76);
            c.S0 = m.ReadU32(c.SP + 72);
            c.SP = c.SP + 112;

            // Signed 32 by 32 multiply into HI:LO. For example, -3 * 5 gives LO 0xFFFFFFF1 and HI
            // 0xFFFFFFFF.
            static void Multiply(CpuContext cpu, uint left, uint right) {
                var product = (long)(int)left * (long)(int)right;
                cpu.LO = (uint)product;
                cpu.HI = (uint)(product >> 32);
            }

            // Signed divide with the quotient in LO and the remainder in HI. A zero divisor leaves
            // both unchanged. 0x80000000 divided by -1 gives LO 0x80000000 and HI 0, a case that
            // C# integer division would reject with an exception.
            static void Divide(CpuContext cpu, uint dividend, uint divisor) {
                if (divisor == 0) return;
                if (dividend == 0x80000000 && divisor == 0xFFFFFFFF) {
                    cpu.LO = 0x80000000;
                    cpu.HI = 0;
                    return;
                }
                cpu.LO = (uint)((int)dividend / (int)divisor);
                cpu.HI = (uint)((int)dividend % (int)divisor);
            }
        }
    }
}
