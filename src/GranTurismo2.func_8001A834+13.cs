/*
 * Keeps small records in emulated memory and acts on them. One record holds two selections that
 * step through 0..10 under input bits, a counter and a countdown. Another holds five signed words
 * that are clamped against each other. Other routines lay out strings of two-byte codes, or fill a
 * local block and pass it through a series of calls. Arguments arrive in A0–A3, and from the fifth
 * onward at the caller's SP+16; results, where there are any, come back in V0. Routines that call
 * out save RA and the S registers they use in their own stack frame and restore them before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Sets both selections at offsets 0 and 2 to 10 and the countdown at offset 6 to 4. Offset 4
    /// is left as it is, and V0 ends as 4. A countdown of 4 makes func_8001A860 ignore its A1
    /// source for its next four calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A834(CpuContext c, IMemory m) {
        c.V0 = 10;
        m.WriteU16(c.A0 + 2, (ushort)c.V0);
        m.WriteU16(c.A0 + 0, (ushort)c.V0);
        c.V0 = 4;
        m.WriteU16(c.A0 + 6, (ushort)c.V0);
    }
    /// <summary>
    /// Writes 0xFFFF (-1 when read signed) to offsets 0, 2 and 6. A countdown of -1 is not
    /// positive, so func_8001A860 neither decrements it nor suppresses its source.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A84C(CpuContext c, IMemory m) {
        c.V0 = 0xFFFF_FFFF;
        m.WriteU16(c.A0 + 2, (ushort)c.V0);
        m.WriteU16(c.A0 + 0, (ushort)c.V0);
        m.WriteU16(c.A0 + 6, (ushort)c.V0);
    }
    /// <summary>
    /// Per-call update of the record at A0, with an optional source pointer in A1. V0 returns 0
    /// when either call to 0x80019D5C yields 2, and 0xFFFFFFFF otherwise. When the source is zero
    /// or suppressed, those calls are skipped and the result is 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A860(CpuContext c, IMemory m) {
        c.SP -= 48;
        c.V0 = 0x800B_0000;
        m.WriteU32((c.SP + 36), c.S5);
        // The base pointer loaded from 0x800B0000-29336 is kept in S5; the offsets 220, 320, 420
        // and 436 below are taken from it.
        c.S5 = m.ReadU32(c.V0 - 29336);
        m.WriteU32((c.SP + 16), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 24), c.S2);
        c.S2 = c.A1;
        m.WriteU32((c.SP + 32), c.S4);
        // S4 and S6 default to 1, neither 2 nor 0. When the lookups are skipped, this avoids both
        // the zero result and both stepping blocks.
        c.S4 = 1;
        m.WriteU32((c.SP + 40), c.S6);
        m.WriteU32((c.SP + 44), c.RA);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 20), c.S1);
        // Offset 6 is read twice: sign-extended for the test and raw for the decrement. While it
        // is positive, the source in S2 is forced to zero and the count drops by one.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 6);
        c.V1 = m.ReadU16(c.S0 + 6);
        if ((int)c.V0 <= 0) {
            c.S6 = c.S4;
        } else {
            c.S6 = c.S4;
            c.S2 = 0;
            c.V0 = c.V1 - 1;
            m.WriteU16(c.S0 + 6, (ushort)c.V0);
        }
        // Offset 4 is incremented, sign-extended and reset to 0 once it reaches 45, so it cycles
        // through 0..44 (44 → 45 → 0).
        c.V0 = m.ReadU16(c.S0 + 4);
        c.V0 = c.V0 + 1;
        m.WriteU16(c.S0 + 4, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 45 ? 1u : 0u);
        if (c.V0 != 0) {
            c.V0 = 0x800B_0000;
        } else {
            c.V0 = 0x800B_0000;
            m.WriteU16(c.S0 + 4, (ushort)0);
        }
        // The addresses 0x800B0000+5080 and +5104 are kept in S3 and S1 because S registers
        // survive the calls that follow.
        c.S3 = c.V0 + 5080;
        c.A0 = c.S3;
        c.A1 = c.S5 + 220;
        c.A2 = 0;
        c.RA = 0x8001_A8F0;
        Dispatcher.Call(c, m, 0x8001_9388);
        c.V0 = 0x800B_0000;
        c.S1 = c.V0 + 5104;
        c.A0 = c.S1;
        c.A1 = c.S5 + 320;
        c.A2 = 1;
        c.RA = 0x8001_A908;
        Dispatcher.Call(c, m, 0x8001_9388);
        // The two lookups run only with a nonzero source. Each receives the current signed
        // selection from offset 0 or 2, and its result replaces the default in S4 or S6.
        if (c.S2 == 0) {
            c.A0 = c.S3;
        } else {
            c.A0 = c.S3;
            c.A2 = (uint)(short)m.ReadU16(c.S0);
            c.A1 = c.S5 + 420;
            c.RA = 0x8001_A91C;
            Dispatcher.Call(c, m, 0x8001_9D5C);
            c.S4 = c.V0;
            c.A0 = c.S1;
            c.A2 = (uint)(short)m.ReadU16(c.S0 + 2);
            c.A1 = c.S5 + 436;
            c.RA = 0x8001_A930;
            Dispatcher.Call(c, m, 0x8001_9D5C);
            c.S6 = c.V0;
        }
        c.A0 = c.S3;
        c.A1 = 0;
        c.RA = 0x8001_A940;
        Dispatcher.Call(c, m, 0x8001_9498);
        c.A0 = c.S1;
        c.A1 = 1;
        c.RA = 0x8001_A94C;
        Dispatcher.Call(c, m, 0x8001_9498);
        // XOR followed by an unsigned compare against 1 tests for equality. If S4 or S6 equals 2,
        // all stepping is skipped and V0 = 0 becomes the result.
        c.V1 = c.S4 ^ 2;
        c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
        c.V0 = c.S6 ^ 2;
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.V1 = c.V1 | c.V0;
        if (c.V1 != 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            // On an unsigned S2, 0 < S2 just means S2 is nonzero. The first selection steps only
            // when the source exists and S4 is 0.
            c.V0 = (uint)(0 < c.S2 ? 1 : 0);
            c.V1 = (uint)(c.S4 < 1u ? 1 : 0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V0 = (uint)(0 < c.S2 ? 1 : 0);
            } else {
                c.V0 = (uint)(0 < c.S2 ? 1 : 0);
                // The words at source+4 and +12 are ORed, so a bit set in either counts. Bit 0
                // steps down and bit 1 steps up, wrapping within 0..10: 0 with bit 0 gives -1 →
                // 10, and 10 with bit 1 gives 11 → 0. With both bits the steps cancel, e.g. 5 → 4
                // → 5.
                c.V1 = m.ReadU32(c.S2 + 4);
                c.V0 = m.ReadU32(c.S2 + 12);
                c.A0 = (uint)(short)m.ReadU16(c.S0);
                c.V1 = c.V1 | c.V0;
                c.V0 = c.V1 & 1;
                if (c.V0 == 0) {
                    c.V0 = c.V1 & 2;
                } else {
                    c.V0 = c.V1 & 2;
                    c.A0 = c.A0 - 1;
                    if ((int)c.A0 < 0) {
                        c.A0 = 10;
                    }
                }
                if (c.V0 != 0) {
                    c.A0 = c.A0 + 1;
                    c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = 0;
                    }
                }
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                // Only a changed selection is stored and followed by a call to 0x80060840 with A0
                // = 6. Afterward V0 is set again to S2 != 0 for the next test.
                if (c.A0 == c.V0) {
                    c.V0 = (uint)(0 < c.S2 ? 1 : 0);
                } else {
                    c.V0 = (uint)(0 < c.S2 ? 1 : 0);
                    m.WriteU16(c.S0, (ushort)c.A0);
                    c.A0 = 6;
                    c.RA = 0x8001_A9E0;
                    Dispatcher.Call(c, m, 0x8006_0840);
                    c.V0 = (uint)(0 < c.S2 ? 1 : 0);
                }
            }
            // The selection at offset 2 steps by the same rules when S2 is nonzero and S6 is 0.
            // Its bits are read from the words at S5+436+4 and +12.
            c.V1 = (uint)(c.S6 < 1u ? 1 : 0);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V0 = c.S5 + 436;
            } else {
                c.V0 = c.S5 + 436;
                c.V1 = m.ReadU32(c.V0 + 4);
                c.V0 = m.ReadU32(c.V0 + 12);
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 2);
                c.V1 = c.V1 | c.V0;
                c.V0 = c.V1 & 1;
                if (c.V0 == 0) {
                    c.V0 = c.V1 & 2;
                } else {
                    c.V0 = c.V1 & 2;
                    c.A0 = c.A0 - 1;
                    if ((int)c.A0 < 0) {
                        c.A0 = 10;
                    }
                }
                if (c.V0 != 0) {
                    c.A0 = c.A0 + 1;
                    c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = 0;
                    }
                }
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 2);
                if (c.A0 == c.V0) {
                    c.V0 = 0xFFFF_FFFF;
                } else {
                    c.V0 = 0xFFFF_FFFF;
                    m.WriteU16(c.S0 + 2, (ushort)c.A0);
                    c.A0 = 6;
                    c.RA = 0x8001_AA58;
                    Dispatcher.Call(c, m, 0x8006_0840);
                }
            }
            // Every path through this branch returns 0xFFFFFFFF; the restores below leave V0
            // untouched.
            c.V0 = 0xFFFF_FFFF;
        }
        c.RA = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Calls 0x8001A624 with the arguments shifted down: the caller's A1–A3 become A0–A2. The
    /// caller's fifth argument (SP+56 inside this 40-byte frame) becomes A3. The signed halfwords
    /// at A0+0, +2 and +4 go out as the fifth to seventh arguments at SP+16, +20 and +24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AA84(CpuContext c, IMemory m) {
        c.SP -= 40;
        m.WriteU32((c.SP + 32), c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0);
        m.WriteU32((c.SP + 16), c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
        m.WriteU32((c.SP + 20), c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 4);
        c.A0 = c.A1;
        c.A1 = c.A2;
        c.A2 = c.A3;
        m.WriteU32((c.SP + 24), c.V0);
        c.A3 = m.ReadU32(c.SP + 56);
        c.RA = 0x8001_AAC4;
        Dispatcher.Call(c, m, 0x8001_A624);
        c.RA = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Calls 0x8007F174 only when the byte at 0x801D0000-26400 is zero. Its argument is the word at
    /// 0x800B0000-29344, which is loaded before the test on either path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AAD4(CpuContext c, IMemory m) {
        c.V0 = 0x800B_0000;
        c.V1 = 0x801D_0000;
        c.V1 = (uint)m.ReadU8(c.V1 - 26400);
        c.A0 = m.ReadU32(c.V0 - 29344);
        c.SP -= 24;
        if (c.V1 != 0) {
            m.WriteU32((c.SP + 16), c.RA);
        } else {
            m.WriteU32((c.SP + 16), c.RA);
            c.RA = 0x8001_AAF8;
            Dispatcher.Call(c, m, 0x8007_F174);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Uses the same flag test as func_8001AAD4. On zero it calls 0x8006ECD8 with that word in A0
    /// and the caller's A0 moved to A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AB08(CpuContext c, IMemory m) {
        c.A1 = c.A0;
        c.V0 = 0x800B_0000;
        c.V1 = 0x801D_0000;
        c.V1 = (uint)m.ReadU8(c.V1 - 26400);
        c.A0 = m.ReadU32(c.V0 - 29344);
        c.SP -= 24;
        if (c.V1 != 0) {
            m.WriteU32((c.SP + 16), c.RA);
        } else {
            m.WriteU32((c.SP + 16), c.RA);
            c.RA = 0x8001_AB30;
            Dispatcher.Call(c, m, 0x8006_ECD8);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Lays out a string of two-byte codes at A1, ended by a zero first byte. It starts at x = A2,
    /// y = A3 and advances x by 12 per code. A0 is passed on to 0x8007F01C. Nothing happens when
    /// the byte at 0x801D0000-26400 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AB40(CpuContext c, IMemory m) {
        c.SP -= 56;
        m.WriteU32((c.SP + 44), c.S7);
        c.S7 = c.A0;
        m.WriteU32((c.SP + 20), c.S1);
        c.S1 = c.A2;
        m.WriteU32((c.SP + 28), c.S3);
        c.S3 = c.A3;
        // SP+72 and SP+76 are the caller's fifth and sixth arguments. A nonzero fifth centers the
        // string on x. The sixth is ORed with 0x02000000 to form the third argument of 0x8007F01C.
        c.A2 = m.ReadU32(c.SP + 72);
        c.V0 = 0x801D_0000;
        m.WriteU32((c.SP + 40), c.S6);
        c.S6 = m.ReadU32(c.SP + 76);
        c.V0 = (uint)m.ReadU8(c.V0 - 26400);
        c.V1 = 0x800B_0000;
        m.WriteU32((c.SP + 32), c.S4);
        c.S4 = m.ReadU32(c.V1 - 29344);
        c.A0 = 0;
        m.WriteU32((c.SP + 48), c.RA);
        m.WriteU32((c.SP + 36), c.S5);
        m.WriteU32((c.SP + 24), c.S2);
        if (c.V0 != 0) {
            m.WriteU32((c.SP + 16), c.S0);
        } else {
            m.WriteU32((c.SP + 16), c.S0);
            if (c.A2 == 0) {
                c.S0 = c.A1;
            } else {
                c.S0 = c.A1;
                // Measures the width at 12 per code: the loop adds 12 for each code after the
                // first, and the final add counts the first. Three codes give 36, so x moves left
                // by 36 >> 1 = 18. An empty string leaves x unchanged.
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
                c.S1 = c.S1 - c.V0;
                c.S0 = c.A1;
            }
            c.S5 = 0x0200_0000;
            c.S2 = c.S3 + 31;
            while (true) {
                // Each code is built big-endian as (b0 << 8) | b1 and passed to 0x8007F18C along
                // with the word in S4. A zero result skips the write-out, but x still advances by
                // 12.
                c.V0 = (uint)m.ReadU8(c.S0);
                if (c.V0 == 0) {
                    c.A0 = c.S4;
                    break;
                }
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.V0 = (uint)m.ReadU8(c.S0 + 1);
                c.A1 = c.A1 << 8;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001_ABF8;
                Dispatcher.Call(c, m, 0x8007_F18C);
                if (c.V0 == 0) {
                    c.A0 = c.V0;
                } else {
                    c.A0 = c.V0;
                    c.A1 = c.S7;
                    c.A2 = c.S6 | c.S5;
                    c.RA = 0x8001_AC0C;
                    Dispatcher.Call(c, m, 0x8007_F01C);
                    // The pointer returned by 0x8007F01C receives four coordinate pairs at offsets
                    // 4, 12, 20 and 28: (x, y), (x+15, y), (x, y+31) and (x+15, y+31). For
                    // example, x=100, y=50 spans 100..115 by 50..81.
                    c.V1 = (uint)m.ReadU16(c.V0 + 18);
                    c.A0 = c.S1 + 15;
                    m.WriteU16(c.V0 + 4, (ushort)c.S1);
                    m.WriteU16(c.V0 + 6, (ushort)c.S3);
                    m.WriteU16(c.V0 + 12, (ushort)c.A0);
                    m.WriteU16(c.V0 + 14, (ushort)c.S3);
                    m.WriteU16(c.V0 + 20, (ushort)c.S1);
                    m.WriteU16(c.V0 + 22, (ushort)c.S2);
                    m.WriteU16(c.V0 + 28, (ushort)c.A0);
                    m.WriteU16(c.V0 + 30, (ushort)c.S2);
                    // The mask 65439 (0xFF9F) clears bits 5 and 6 of the halfword at offset 18,
                    // and OR 32 then sets bit 5. The two-bit field ends as 01 and the other bits
                    // are kept.
                    c.V1 = c.V1 & 65439;
                    c.V1 = c.V1 | 32;
                    m.WriteU16(c.V0 + 18, (ushort)c.V1);
                }
                c.S1 = c.S1 + 12;
                c.S0 = c.S0 + 2;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }
    /// <summary>
    /// When the flag byte is zero, calls func_8001AAD4 and then func_8001AB08 with the word at
    /// 0x800B0000+5128. Both routines test the flag again themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AC78(CpuContext c, IMemory m) {
        c.V0 = 0x801D_0000;
        c.V0 = (uint)m.ReadU8(c.V0 - 26400);
        c.SP -= 24;
        if (c.V0 != 0) {
            m.WriteU32((c.SP + 16), c.RA);
        } else {
            m.WriteU32((c.SP + 16), c.RA);
            c.RA = 0x8001_AC94;
            Dispatcher.Call(c, m, 0x8001_AAD4);
            c.V0 = 0x800B_0000;
            c.A0 = m.ReadU32(c.V0 + 5128);
            c.RA = 0x8001_ACA4;
            Dispatcher.Call(c, m, 0x8001_AB08);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Clamps five signed words at A0, called [0], [4], [8], [12] and [16] here by their offsets.
    /// [0] is always written back; the other words are written only when they change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ACB4(CpuContext c, IMemory m) {
        // [0] is first forced into 64..192, then raised to at least [16] and lowered to at most
        // [12]. The [12] cap comes last, so it wins if [16] exceeds [12]; func_8001ADFC keeps [12]
        // >= [16].
        c.V1 = m.ReadU32(c.A0);
        c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.V1 < 193 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < 193 ? 1 : 0);
            c.V1 = 64;
            c.V0 = (uint)((int)c.V1 < 193 ? 1 : 0);
        }
        if (c.V0 == 0) {
            c.V1 = 192;
        }
        c.A1 = m.ReadU32(c.A0 + 16);
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.A1;
        }
        c.A1 = m.ReadU32(c.A0 + 12);
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.A1;
        }
        c.V0 = m.ReadU32(c.A0 + 4);
        c.A1 = m.ReadU32(c.A0 + 16);
        c.A2 = c.V1;
        m.WriteU32(c.A0 + 0, c.V1);
        // [4] is limited so that [0] - [4] >= [16] and [0] + [4] <= [12], then floored at 0.
        // Example: [0]=100, [16]=20, [12]=160, [4]=90. Since 100-90=10 is below 20, [4] becomes
        // 80. Since 100+80=180 exceeds 160, [4] becomes 60.
        c.V1 = c.V1 - c.V0;
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 - c.A1;
        } else {
            c.V1 = c.A2 - c.A1;
            m.WriteU32(c.A0 + 4, c.V1);
        }
        c.A2 = m.ReadU32(c.A0 + 0);
        c.V0 = m.ReadU32(c.A0 + 4);
        c.A1 = m.ReadU32(c.A0 + 12);
        c.V1 = c.A2 + c.V0;
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A1 - c.A2;
        } else {
            c.V1 = c.A1 - c.A2;
            m.WriteU32(c.A0 + 4, c.V1);
        }
        c.V0 = m.ReadU32(c.A0 + 4);
        if ((int)c.V0 < 0) {
            m.WriteU32(c.A0 + 4, 0);
        }
        // [8] is capped at the final [4] and floored at 0; 70 with [4]=60 becomes 60.
        c.V1 = m.ReadU32(c.A0 + 4);
        c.V0 = m.ReadU32(c.A0 + 8);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            m.WriteU32(c.A0 + 8, c.V1);
        }
        c.V0 = m.ReadU32(c.A0 + 8);
        if ((int)c.V0 < 0) {
            m.WriteU32(c.A0 + 8, 0);
        }
    }
    /// <summary>
    /// Stores A1 in [8], then reruns func_8001ACB4 so every constraint holds again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AD9C(CpuContext c, IMemory m) {
        c.SP -= 24;
        m.WriteU32((c.SP + 16), c.RA);
        m.WriteU32(c.A0 + 8, c.A1);
        c.RA = 0x8001_ADAC;
        Dispatcher.Call(c, m, 0x8001_ACB4);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Stores A1 in [4], then re-clamps through func_8001ACB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ADBC(CpuContext c, IMemory m) {
        c.SP -= 24;
        m.WriteU32((c.SP + 16), c.RA);
        m.WriteU32(c.A0 + 4, c.A1);
        c.RA = 0x8001_ADCC;
        Dispatcher.Call(c, m, 0x8001_ACB4);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Stores A1 in [0], then re-clamps through func_8001ACB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ADDC(CpuContext c, IMemory m) {
        c.SP -= 24;
        m.WriteU32((c.SP + 16), c.RA);
        m.WriteU32(c.A0 + 0, c.A1);
        c.RA = 0x8001_ADEC;
        Dispatcher.Call(c, m, 0x8001_ACB4);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Puts the larger of A1 and A2 (signed) in [12] and the smaller in [16], then re-clamps.
    /// A1=20, A2=160 gives [12]=160, [16]=20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001ADFC(CpuContext c, IMemory m) {
        c.SP -= 24;
        c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0) {
            m.WriteU32((c.SP + 16), c.RA);
        } else {
            m.WriteU32((c.SP + 16), c.RA);
            c.V0 = c.A1;
            c.A1 = c.A2;
            c.A2 = c.V0;
        }
        m.WriteU32(c.A0 + 12, c.A1);
        m.WriteU32(c.A0 + 16, c.A2);
        c.RA = 0x8001_AE24;
        Dispatcher.Call(c, m, 0x8001_ACB4);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Fills a 32-byte local block at SP+24 by calling 0x8006AC68 with 30, then stores A1 at
    /// block+16. Two rounds follow: 0x8007DA80 with a fixed address, then 0x8006B548, then
    /// 0x8006AC90 or 0x8006AE28. Those last calls take A2-118 or A2+110 as third argument and A3+44
    /// as fourth.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AE34(CpuContext c, IMemory m) {
        c.SP -= 88;
        m.WriteU32((c.SP + 76), c.S5);
        c.S5 = m.ReadU32(c.SP + 104);
        c.V0 = m.ReadU32(c.SP + 112);
        m.WriteU32((c.SP + 60), c.S1);
        c.S1 = c.A1;
        m.WriteU32((c.SP + 80), c.S6);
        c.S6 = c.A2;
        m.WriteU32((c.SP + 68), c.S3);
        c.S3 = c.A3;
        m.WriteU32((c.SP + 72), c.S4);
        c.S4 = 128;
        m.WriteU32((c.SP + 84), c.RA);
        m.WriteU32((c.SP + 64), c.S2);
        // The sign of the seventh argument (SP+112 here) picks the fourth argument to 0x8006B548:
        // 128 if negative, else 384.
        if ((int)c.V0 < 0) {
            m.WriteU32((c.SP + 56), c.S0);
        } else {
            m.WriteU32((c.SP + 56), c.S0);
            c.S4 = 384;
        }
        c.A0 = c.SP + 24;
        c.A1 = 30;
        c.RA = 0x8001_AE84;
        Dispatcher.Call(c, m, 0x8006_AC68);
        // 0xFF9F0000 | 0xFFFF gives 0xFF9FFFFF, which clears bits 21 and 22 of block word +12.
        // ORing 0x00200000 sets bit 21, leaving that field at 01.
        c.V1 = 0xFF9F_0000;
        c.V1 = c.V1 | 65535;
        c.S0 = c.SP + 24;
        c.A0 = c.S0;
        c.A1 = 0x801C_0000;
        c.V0 = m.ReadU32(c.S0 + 12);
        c.A1 = c.A1 - 27104;
        m.WriteU32(c.S0 + 16, c.S1);
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x0020_0000;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S0 + 12, c.V0);
        c.RA = 0x8001_AEB8;
        Dispatcher.Call(c, m, 0x8007_DA80);
        c.S1 = 0x8005_0000;
        c.S1 = c.S1 - 15588;
        c.A0 = c.S1;
        c.A1 = 0x8005_0000;
        c.A1 = c.A1 - 15544;
        c.A2 = c.S5;
        c.A3 = c.S4;
        c.RA = 0x8001_AED8;
        Dispatcher.Call(c, m, 0x8006_B548);
        c.A0 = c.S0;
        c.A2 = c.S6 - 118;
        c.S3 = c.S3 + 44;
        c.A3 = c.S3;
        c.A1 = m.ReadU32(c.SP + 108);
        c.S2 = 1;
        // Each 0x8006B548 result is stored at block+20 before the next call reads the block. The
        // outgoing fifth argument at SP+16 is 1 for both final calls.
        m.WriteU32(c.S0 + 20, c.V0);
        m.WriteU32((c.SP + 16), c.S2);
        c.RA = 0x8001_AEFC;
        Dispatcher.Call(c, m, 0x8006_AC90);
        c.A0 = c.S0;
        c.A1 = 0x801C_0000;
        c.A1 = c.A1 - 27200;
        c.RA = 0x8001_AF0C;
        Dispatcher.Call(c, m, 0x8007_DA80);
        c.A0 = c.S1;
        c.A1 = 0x8005_0000;
        c.A1 = c.A1 - 15552;
        c.A2 = c.S5;
        c.A3 = c.S4;
        c.RA = 0x8001_AF24;
        Dispatcher.Call(c, m, 0x8006_B548);
        c.A0 = c.S0;
        c.A1 = 0x801C_0000;
        c.A1 = c.A1 - 24046;
        c.A2 = c.S6 + 110;
        c.A3 = c.S3;
        m.WriteU32(c.A0 + 20, c.V0);
        m.WriteU32((c.SP + 16), c.S2);
        c.RA = 0x8001_AF44;
        Dispatcher.Call(c, m, 0x8006_AE28);
        c.RA = m.ReadU32(c.SP + 84);
        c.S6 = m.ReadU32(c.SP + 80);
        c.S5 = m.ReadU32(c.SP + 76);
        c.S4 = m.ReadU32(c.SP + 72);
        c.S3 = m.ReadU32(c.SP + 68);
        c.S2 = m.ReadU32(c.SP + 64);
        c.S1 = m.ReadU32(c.SP + 60);
        c.S0 = m.ReadU32(c.SP + 56);
        c.SP = c.SP + 88;
    }
}
