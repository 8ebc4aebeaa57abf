/*
 * Fills and starts a work block, then checks on it later, using emulated registers (CpuContext)
 * and memory (IMemory). gt2_main_arcade_func6 fills the block passed in A3, records the block and
 * A2 in two globals, and calls a routine at a fixed address with a buffer near those globals. When
 * that call returns zero, it moves SP into the block and calls a second routine.
 * gt2_main_arcade_func7 reads the recorded block back and repeats the first call. The entry_ and
 * setjmp_resume_ methods resume these two partway through. gt2_main_arcadevideo_func0 is a
 * separate LZ-style decoder.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_func6(CpuContext c, IMemory m) {
        // Opens a 24-byte frame. The block pointer is kept at SP+36, in the caller's argument
        // area, and RA at SP+16; every resume entry below reads both back from these fixed
        // offsets.
        c.SP = c.SP - 24;
        c.V0 = 2149384192;
        m.WriteU32(c.SP + 36, c.A3);
        // Publishes the block pointer globally; gt2_main_arcade_func7 reads it back from this same
        // address and skips its work when it is zero.
        m.WriteU32(c.V0 - 27344, c.A3);
        c.V0 = 2149384192;
        m.WriteU32(c.V0 - 27340, c.A2);
        c.V0 = 2148007936;
        c.V0 = c.V0 + 15164;
        c.T0 = c.A3;
        m.WriteU32(c.SP + 16, c.RA);
        // Block layout: +8 and +12 get A0, +16 gets A0 - 1, +0 and +28 get two fixed addresses,
        // and +4 is cleared.
        m.WriteU32(c.T0 + 8, c.A0);
        m.WriteU32(c.T0 + 12, c.A0);
        c.A0 = c.A0 - 1;
        m.WriteU32(c.T0, c.V0);
        c.V0 = 2148007936;
        c.V0 = c.V0 + 15228;
        c.V1 = c.T0 + 80;
        m.WriteU32(c.T0 + 4, 0);
        if (c.V0 == 0) {
            m.WriteU32(c.T0 + 16, c.A0);
        } else {
            m.WriteU32(c.T0 + 16, c.A0);
            // A2 of zero is swapped for all ones, so +40 becomes A1 - 1 through wraparound. For
            // example, A1 = 100 and A2 = 0 gives 99, while A2 = 20 gives 120. The global written
            // above keeps the A2 that was passed in.
            if (c.A2 != 0) {
                c.A0 = 2149384192;
                goto L0;
            }
            c.A0 = 2149384192;
        }
        c.A2 = uint.MaxValue;
        c.A0 = 2149384192;
        L0:
        c.T0 = m.ReadU32(c.SP + 36);
        c.A0 = c.A0 - 27288;
        m.WriteU32(c.T0 + 28, c.V0);
        c.V0 = c.A1 + c.A2;
        m.WriteU32(c.T0 + 40, c.V0);
        // +44 and +48 mark a 12288-byte region that starts 80 bytes into the block. For example, a
        // block at 5000 stores 5080 and 17368.
        c.V0 = c.V1 + 12288;
        m.WriteU32(c.T0 + 32, c.A1);
        m.WriteU32(c.T0 + 36, c.A1);
        m.WriteU32(c.T0 + 44, c.V1);
        m.WriteU32(c.T0 + 48, c.V0);
        c.RA = 2148023392;
        // The result in V0 picks the return value. Zero runs the stack-switch path below and
        // returns 0, one returns 0 directly, and any other value returns 1.
        Dispatcher.Call(c, m, 2147986776);
        c.V1 = c.V0;
        if (c.V1 != 0) {
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L1;
            }
        } else {
            // The block must still be at SP+36 here. SP is moved to block + 16380, and the
            // previous SP is handed over in V1 before the second routine is called.
            c.T0 = m.ReadU32(c.SP + 36);
            c.V0 = c.T0 + 16380;
            c.V1 = c.SP;
            c.SP = c.V0;
            c.RA = 2148023448;
            Dispatcher.Call(c, m, 2148023052);
        }
        c.V0 = 0;
        L1:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083C2C(CpuContext c, IMemory m) {
        c.A2 = uint.MaxValue;
        c.A0 = 2149384192;
        c.T0 = m.ReadU32(c.SP + 36);
        c.A0 = c.A0 - 27288;
        m.WriteU32(c.T0 + 28, c.V0);
        c.V0 = c.A1 + c.A2;
        m.WriteU32(c.T0 + 40, c.V0);
        c.V0 = c.V1 + 12288;
        m.WriteU32(c.T0 + 32, c.A1);
        m.WriteU32(c.T0 + 36, c.A1);
        m.WriteU32(c.T0 + 44, c.V1);
        m.WriteU32(c.T0 + 48, c.V0);
        c.RA = 2148023392;
        Dispatcher.Call(c, m, 2147986776);
        c.V1 = c.V0;
        if (c.V1 != 0) {
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L0;
            }
        } else {
            c.T0 = m.ReadU32(c.SP + 36);
            c.V0 = c.T0 + 16380;
            c.V1 = c.SP;
            c.SP = c.V0;
            c.RA = 2148023448;
            Dispatcher.Call(c, m, 2148023052);
        }
        c.V0 = 0;
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083C34(CpuContext c, IMemory m) {
        c.T0 = m.ReadU32(c.SP + 36);
        c.A0 = c.A0 - 27288;
        m.WriteU32(c.T0 + 28, c.V0);
        c.V0 = c.A1 + c.A2;
        m.WriteU32(c.T0 + 40, c.V0);
        c.V0 = c.V1 + 12288;
        m.WriteU32(c.T0 + 32, c.A1);
        m.WriteU32(c.T0 + 36, c.A1);
        m.WriteU32(c.T0 + 44, c.V1);
        m.WriteU32(c.T0 + 48, c.V0);
        c.RA = 2148023392;
        Dispatcher.Call(c, m, 2147986776);
        c.V1 = c.V0;
        if (c.V1 != 0) {
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L0;
            }
        } else {
            c.T0 = m.ReadU32(c.SP + 36);
            c.V0 = c.T0 + 16380;
            c.V1 = c.SP;
            c.SP = c.V0;
            c.RA = 2148023448;
            Dispatcher.Call(c, m, 2148023052);
        }
        c.V0 = 0;
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setjmp_resume_80083C60(CpuContext c, IMemory m) {
        c.V1 = c.V0;
        if (c.V1 != 0) {
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L0;
            }
        } else {
            c.T0 = m.ReadU32(c.SP + 36);
            c.V0 = c.T0 + 16380;
            c.V1 = c.SP;
            c.SP = c.V0;
            c.RA = 2148023448;
            Dispatcher.Call(c, m, 2148023052);
        }
        c.V0 = 0;
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083C80(CpuContext c, IMemory m) {
        c.T0 = m.ReadU32(c.SP + 36);
        c.V0 = c.T0 + 16380;
        c.V1 = c.SP;
        c.SP = c.V0;
        c.RA = 2148023448;
        Dispatcher.Call(c, m, 2148023052);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083C98(CpuContext c, IMemory m) {
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083C9C(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_func7(CpuContext c, IMemory m) {
        c.V0 = 2149384192;
        c.V0 = m.ReadU32(c.V0 - 27344);
        c.SP = c.SP - 24;
        if (c.V0 == 0) {
            m.WriteU32(c.SP + 16, c.RA);
        } else {
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = 2149384192;
            c.A0 = c.A0 - 27288;
            c.RA = 2148023500;
            Dispatcher.Call(c, m, 2147986776);
            c.V1 = c.V0;
            if (c.V1 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                if (c.V1 == c.V0) {
                    c.V0 = 0;
                    goto L0;
                }
                // The second store wins, so V0 is 1 here.
                c.V0 = 0;
                c.V0 = 1;
                goto L0;
            }
            c.A0 = 2149384192;
            c.A0 = c.A0 - 27336;
            c.A1 = 1;
            c.RA = 2148023544;
            Dispatcher.Call(c, m, 2147986832);
        }
        c.V0 = 1;
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setjmp_resume_80083CCC(CpuContext c, IMemory m) {
        c.V1 = c.V0;
        if (c.V1 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = 0;
                goto L0;
            }
            c.V0 = 0;
            c.V0 = 1;
            goto L0;
        }
        c.A0 = 2149384192;
        c.A0 = c.A0 - 27336;
        c.A1 = 1;
        c.RA = 2148023544;
        Dispatcher.Call(c, m, 2147986832);
        c.V0 = 1;
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083CE8(CpuContext c, IMemory m) {
        c.A0 = 2149384192;
        c.A0 = c.A0 - 27336;
        c.A1 = 1;
        c.RA = 2148023544;
        Dispatcher.Call(c, m, 2147986832);
        c.V0 = 1;
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083CF8(CpuContext c, IMemory m) {
        c.V0 = 1;
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80083CFC(CpuContext c, IMemory m) {
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcadevideo_func0(CpuContext c, IMemory m) {
        c.T2 = c.A0;
        c.T3 = 0;
        if ((int)c.A2 <= 0) {
            c.T4 = c.T3;
        } else {
            c.T4 = c.T3;
            while (true) {
                if (c.T4 != 0) {
                    c.T3 = (uint)((int)c.T3 >> 1);
                } else {
                    c.T3 = (uint)((int)c.T3 >> 1);
                    c.T3 = m.ReadU8(c.A1);
                    c.A1 = c.A1 + 1;
                }
                // For a literal, only the low byte, which is the source byte at A1, is used.
                c.V1 = m.ReadWordRight(c.V1, c.A1);
                c.V0 = c.T3 & 1;
                if (c.V0 != 0) {
                    c.A1 = c.A1 + 1;
                } else {
                    c.A1 = c.A1 + 1;
                    m.WriteU8(c.T2, (byte)c.V1);
                    c.T2 = c.T2 + 1;
                    c.A2 = c.A2 - 1;
                    goto L0;
                }
                // Together with the earlier right-side load, this forms the four source bytes
                // starting at the token.
                c.V1 = m.ReadWordLeft(c.V1, c.A1 + 2);
                c.A1 = c.A1 + 1;
                // The first byte plus 3 is the copy length. The second byte's low 7 bits form the
                // offset. When its top bit is set, a third byte is added as the low 8 bits of a
                // 15-bit offset. For example, bytes 5 and 2 copy 8 bytes from 3 back, and 129 with
                // 16 gives an offset of 272, a distance of 273, and consumes 3 bytes.
                c.T0 = c.V1 & 255;
                c.A3 = c.V1 >> 8;
                c.V0 = c.A3 & 128;
                if (c.V0 == 0) {
                    c.A3 = c.A3 & 127;
                } else {
                    c.A3 = c.A3 & 127;
                    c.A3 = c.A3 << 8;
                    c.V0 = c.V1 >> 16;
                    c.V0 = c.V0 & 255;
                    c.A3 = c.A3 | c.V0;
                    c.A1 = c.A1 + 1;
                }
                c.T0 = c.T0 + 3;
                // The length is cut to the remaining count. If 5 bytes remain and the length is 8,
                // A2 goes to -3 and the copy shrinks to 5.
                c.A2 = c.A2 - c.T0;
                if ((int)c.A2 >= 0) {
                    c.A3 = c.A3 + 1;
                } else {
                    c.A3 = c.A3 + 1;
                    c.T0 = c.T0 + c.A2;
                }
                c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                // Distances under 4 overlap the bytes being written, so they are copied one byte
                // at a time to repeat the pattern. A distance of 3 with a length of 8 repeats the
                // last 3 bytes.
                if (c.V0 != 0) {
                    c.T1 = c.T2 - c.A3;
                } else {
                    c.T1 = c.T2 - c.A3;
                    c.V0 = (uint)((int)c.T0 < 4 ? 1 : 0);
                    if (c.V0 == 0) {
                        while (true) {
                            // Copies four unaligned bytes per pass while at least 4 remain. Any
                            // leftover goes to the byte loop below.
                            c.V1 = m.ReadWordRight(c.V1, c.T1);
                            c.V1 = m.ReadWordLeft(c.V1, c.T1 + 3);
                            c.T0 = c.T0 - 4;
                            m.WriteWordRight(c.T2, c.V1);
                            m.WriteWordLeft(c.T2 + 3, c.V1);
                            c.T1 = c.T1 + 4;
                            c.V0 = (uint)((int)c.T0 < 4 ? 1 : 0);
                            if (c.V0 != 0) {
                                break;
                            }
                            c.T2 = c.T2 + 4;
                            Irq.Poll(c, m);
                        }
                        c.T2 = c.T2 + 4;
                    }
                }
                if (c.T0 == 0) {
                    c.V0 = c.T4 + 1;
                    goto L1;
                }
                c.V0 = c.T4 + 1;
                while (true) {
                    c.T0 = c.T0 - 1;
                    c.V0 = m.ReadU8(c.T1);
                    c.T1 = c.T1 + 1;
                    m.WriteU8(c.T2, (byte)c.V0);
                    if (c.T0 == 0) {
                        break;
                    }
                    c.T2 = c.T2 + 1;
                    Irq.Poll(c, m);
                }
                c.T2 = c.T2 + 1;
                L0:
                c.V0 = c.T4 + 1;
                L1:
                if ((int)c.A2 <= 0) {
                    break;
                }
                c.T4 = c.V0 & 7;
                // Irq.Poll is called on every pass of each loop here.
                Irq.Poll(c, m);
            }
            c.T4 = c.V0 & 7;
        }
        c.V0 = c.A0;
    }
}
