/*
 * Contains three routines. func_80049780 initializes a block at A0 from A1 and A2, deriving scaled
 * halfwords by signed division done with multiply-high constants. func_80049874 steps the 14-bit
 * counter at +174 and conditionally adds 32768 to the word at +168, both fields the initializer
 * seeds. func_800498B0 walks a zero-terminated run of two-byte codes, looks each one up through
 * 0x8007F18C, and for every hit fills a record of four x/y pairs returned by 0x8007F01C; it ends
 * with a call to 0x8007DA44.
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
        public static void func_80049780(CpuContext c, IMemory m) {
            c.T1 = c.A2;
            c.A2 = 0x00A20000;
            c.A2 = c.A2 | 0xA2A2;
            c.A3 = 0x51EB0000;
            c.A3 = c.A3 | 0x851F;
            c.T0 = 0x66660000;
            c.T0 = c.T0 | 0x6667;
            // V1 = A2*62, computed as (A2*32 - A2)*2.
            c.V1 = c.T1 << 5;
            c.V1 = c.V1 - c.T1;
            c.V1 = c.V1 << 1;
            // Multiplying by 0x51EB851F, keeping the high word, shifting right 5 and subtracting
            // the sign bit divides by 100, truncating toward zero. For A2=100, 6200 gives 62,
            // which is kept in T1.
            long product1 = (long)(int)c.V1 * (long)(int)c.A3;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.V0 = 0x00000001;
            m.WriteU8(c.A0 + 212, (byte)c.V0);
            m.WriteU8(c.A0 + 213, (byte)c.V0);
            c.V0 = 0x0000005E;
            m.WriteU16(c.A0 + 172, (ushort)c.V0);
            c.V0 = 5376;
            c.V1 = (uint)((int)c.V1 >> 31);
            m.WriteU16(c.A0 + 196, (ushort)c.A1);
            // A1 is halved with an arithmetic shift. For A1=320, +196 gets 320, +202 gets 160 and
            // +200 gets -160.
            c.A1 = (uint)((int)c.A1 >> 1);
            // +174 starts at 5376; func_80049874 steps this counter by 16 modulo 16384.
            m.WriteU16(c.A0 + 174, (ushort)c.V0);
            m.WriteU16(c.A0 + 198, (ushort)c.T1);
            c.T3 = c.HI;
            c.V0 = (uint)((int)c.T3 >> 5);
            c.T1 = c.V0 - c.V1;
            // V1 = T1*80, computed as (T1*4 + T1)*16. The same divide-by-100 sequence then fills
            // +204, so T1=62 gives 4960/100 = 49.
            c.V1 = c.T1 << 2;
            c.V1 = c.V1 + c.T1;
            c.V1 = c.V1 << 4;
            long product2 = (long)(int)c.V1 * (long)(int)c.A3;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            m.WriteU32(c.A0 + 216, c.A2);
            m.WriteU16(c.A0 + 176, (ushort)0);
            m.WriteU32(c.A0 + 180, 0);
            m.WriteU32(c.A0 + 184, 0);
            m.WriteU32(c.A0 + 188, 0);
            m.WriteU32(c.A0 + 164, 0);
            m.WriteU32(c.A0 + 160, 0);
            m.WriteU16(c.A0 + 192, (ushort)0);
            m.WriteU16(c.A0 + 194, (ushort)0);
            m.WriteU16(c.A0 + 202, (ushort)c.A1);
            m.WriteU32(c.A0, 0);
            c.A2 = c.HI;
            c.V0 = 0x000B0000;
            // +168 starts at 0x000B0000; func_80049874 may add 32768 to this word.
            m.WriteU32(c.A0 + 168, c.V0);
            // Multiplying T1 by 0x66666667 and shifting the high word right by 1 divides by 5. The
            // result is negated into +206, so T1=62 gives -12.
            c.LO = (uint)((long)(int)c.T1 * (long)(int)c.T0);
            c.HI = (uint)((long)(int)c.T1 * (long)(int)c.T0 >> 32);
            c.V0 = 0 - c.A1;
            m.WriteU16(c.A0 + 200, (ushort)c.V0);
            c.V0 = 0x00000190;
            m.WriteU16(c.A0 + 208, (ushort)c.V0);
            c.V0 = 32767;
            c.V1 = (uint)((int)c.V1 >> 31);
            m.WriteU16(c.A0 + 210, (ushort)c.V0);
            c.V0 = (uint)((int)c.A2 >> 5);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint)((int)c.T1 >> 31);
            m.WriteU16(c.A0 + 204, (ushort)c.V0);
            c.A3 = c.HI;
            c.V0 = (uint)((int)c.A3 >> 1);
            c.V0 = c.V0 - c.V1;
            c.V0 = 0 - c.V0;
            m.WriteU16(c.A0 + 206, (ushort)c.V0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80049874(CpuContext c, IMemory m) {
            // Adds 16 to the halfword at +174 and masks it to 14 bits, so 16380 wraps to 12.
            c.V0 = (uint)m.ReadU16(c.A0 + 174);
            c.V0 = c.V0 + 16;
            c.V0 = c.V0 & 16383;
            m.WriteU16(c.A0 + 174, (ushort)c.V0);
            c.V0 = 64400;
            // 32768 is added to the word at +168 only when A1 exceeds 64400 as a signed value. V1
            // holds 32768 on both return paths.
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 32768;
                return;
            }
            c.V1 = 32768;
            c.V0 = m.ReadU32(c.A0 + 168);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A0 + 168, c.V0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800498B0(CpuContext c, IMemory m) {
            // The 64-byte frame leaves the fifth, sixth and seventh arguments at SP+80, SP+84 and
            // SP+88. The fifth goes to 0x8006B548 for each code, the sixth's stack address becomes
            // that call's A1, and a nonzero seventh requests centering.
            c.SP -= 64;
            c.V0 = m.ReadU32(c.SP + 84);
            m.WriteU32(c.SP + 44, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 40, c.S4);
            c.S4 = c.A3;
            m.WriteU32(c.SP + 52, c.S7);
            c.S7 = m.ReadU32(c.SP + 80);
            c.A2 = m.ReadU32(c.SP + 88);
            c.V0 = 0x02000000;
            // The local word at SP+16, 0x02000000, is passed as A0 to 0x8006B548 for every code.
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 0x801D0000;
            // A nonzero byte at this global skips the whole routine, including the final call to
            // 0x8007DA44.
            c.V0 = (uint)m.ReadU8(c.V0 - 26400);
            c.V1 = 0x801D0000;
            m.WriteU32(c.SP + 48, c.S6);
            // S6 is passed as A0 to 0x8007F18C for every lookup.
            c.S6 = m.ReadU32(c.V1 - 28504);
            c.A0 = 0;
            m.WriteU32(c.SP + 56, c.RA);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 28, c.S1);
            if (c.V0 != 0) {
                m.WriteU32(c.SP + 24, c.S0);
            } else {
                m.WriteU32(c.SP + 24, c.S0);
                // Centering counts 12 per two-byte unit, stopping at a zero first byte, and
                // subtracts half the total from S2. Three units give 36, which reduces S2 by 18.
                if (c.A2 == 0) {
                    c.S1 = c.A1;
                } else {
                    c.S1 = c.A1;
                    c.V0 = (uint)m.ReadU8(c.A1);
                    if (c.V0 == 0) {
                        c.V1 = c.A1;
                    } else {
                        c.V1 = c.A1;
                        while (true) {
                            c.V1 = c.V1 + 2;
                            c.V0 = (uint)m.ReadU8(c.V1);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A0 = c.A0 + 12;
                            Irq.Poll(c, m);
                        }
                        c.A0 = c.A0 + 12;
                    }
                    c.V0 = (uint)((int)c.A0 >> 1);
                    c.S2 = c.S2 - c.V0;
                    c.S1 = c.A1;
                }
                // Each code spans S2..S2+15 by S4..S4+31 in the corner pairs written below, while
                // S2 advances only 12 per code.
                c.S3 = c.S4 + 31;
                while (true) {
                    c.V0 = (uint)m.ReadU8(c.S1);
                    if (c.V0 == 0) {
                        c.A0 = c.S6;
                        break;
                    }
                    c.A0 = c.S6;
                    c.A1 = c.V0;
                    c.V0 = (uint)m.ReadU8(c.S1 + 1);
                    // The two bytes form a 16-bit code with the first byte high.
                    c.A1 = c.A1 << 8;
                    c.A1 = c.A1 | c.V0;
                    c.RA = 0x80049970;
                    Dispatcher.Call(c, m, 0x8007F18C);
                    c.S0 = c.V0;
                    // A zero result from 0x8007F18C skips the fill, but the position still
                    // advances.
                    if (c.S0 == 0) {
                        c.A0 = c.SP + 16;
                    } else {
                        c.A0 = c.SP + 16;
                        c.A1 = c.SP + 84;
                        c.A2 = c.S7;
                        c.A3 = 0x80;
                        c.RA = 0x8004998C;
                        Dispatcher.Call(c, m, 0x8006B548);
                        c.A0 = c.S0;
                        c.A1 = c.S5;
                        c.A2 = c.V0;
                        c.RA = 0x8004999C;
                        // 0x8007F01C returns the record to fill; the x/y pairs go to +4, +12, +20
                        // and +28 as the four corners.
                        Dispatcher.Call(c, m, 0x8007F01C);
                        c.V1 = (uint)m.ReadU16(c.V0 + 18);
                        c.A0 = c.S2 + 15;
                        m.WriteU16(c.V0 + 4, (ushort)c.S2);
                        m.WriteU16(c.V0 + 6, (ushort)c.S4);
                        m.WriteU16(c.V0 + 12, (ushort)c.A0);
                        m.WriteU16(c.V0 + 14, (ushort)c.S4);
                        m.WriteU16(c.V0 + 20, (ushort)c.S2);
                        m.WriteU16(c.V0 + 22, (ushort)c.S3);
                        m.WriteU16(c.V0 + 28, (ushort)c.A0);
                        m.WriteU16(c.V0 + 30, (ushort)c.S3);
                        // Clears bits 5-6 of the halfword at +18 and sets bit 5, leaving that
                        // two-bit field at 1.
                        c.V1 = c.V1 & 65439;
                        c.V1 = c.V1 | 32;
                        m.WriteU16(c.V0 + 18, (ushort)c.V1);
                    }
                    c.S2 = c.S2 + 12;
                    c.S1 = c.S1 + 2;
                    Irq.Poll(c, m);
                }
                c.A0 = c.S5;
                c.A1 = 576;
                c.RA = 0x800499E8;
                // After the loop, 0x8007DA44 is called with the original A0 and 576.
                Dispatcher.Call(c, m, 0x8007DA44);
            }
            c.RA = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP += 64;
        }
    }
}
