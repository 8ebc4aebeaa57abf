/*
 * Lays out and registers drawing work for a zero-terminated string of two-byte codes, and provides
 * a set of handlers that each take a phase number in A0. Every function reads the same context
 * block, whose address is the word at 0x800F0000+14824, and several are skipped while the byte at
 * 0x801D0000-26400 is nonzero. The phase handlers return a code in V0 and give -1 for any phase
 * other than 0 or 1 except where a branch chooses another code. Most phase-0 paths store two words
 * at block offsets 40 and 44 and then call func_80024640, which forwards them to 0x800244C4. The
 * halfword at block offset 16 is shared: func_80024C0C writes it, and func_800246D4 and
 * func_800247EC read it.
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
    /// Draws the string at A1 starting at x=A2, y=A3, passing A0 through to 0x8007F01C for every
    /// code. Two stack arguments come from the caller's frame: a nonzero first one centres the
    /// string on A2, and the second is ORed with 0x2000000 and passed along as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024504(CpuContext c, IMemory m)
    {
        // The 56-byte frame holds S0–S7 and RA at SP+16..48. The caller's stack arguments at its
        // SP+16 and SP+20 are therefore read here at SP+72 and SP+76.
        c.SP -= 56;
        m.WriteU32(c.SP + 44, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A3;
        c.V0 = 0x800F0000;
        c.A2 = m.ReadU32(c.SP + 72);
        c.V1 = 0x801D0000;
        m.WriteU32(c.SP + 40, c.S6);
        c.S6 = m.ReadU32(c.SP + 76);
        // S4 is loaded from offset 8 of the shared block and is passed as the table argument to
        // every 0x8007F18C lookup.
        c.V0 = m.ReadU32(c.V0 + 14824);
        c.V1 = m.ReadU8(c.V1 - 26400);
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        c.S4 = m.ReadU32(c.V0 + 8);
        c.A0 = 0;
        // When the flag byte is nonzero, the whole body is skipped and only the saved registers
        // are restored.
        if (c.V1 == 0) {
            c.S0 = c.A1;
            // Centring counts 12 per code, checking only each code's first byte. For three codes,
            // bytes 0, 2 and 4 are nonzero and byte 6 is zero, so the loop leaves A0 at 24 and the
            // line after it makes it 36.
            if (c.A2 != 0) {
                c.V0 = m.ReadU8(c.A1);
                c.V1 = c.A1;
                if (c.V0 != 0) {
                    while (true) {
                        c.V1 += 2;
                        c.V0 = m.ReadU8(c.V1);
                        if (c.V0 == 0) break;
                        c.A0 += 12;
                        Irq.Poll(c, m);
                    }
                    c.A0 += 12;
                }
                // The arithmetic shift halves the width, so a 36-wide string moves the start x
                // left by 18.
                c.V0 = (uint)((int)c.A0 >> 1);
                c.S1 -= c.V0;
                c.S0 = c.A1;
            }
            c.S5 = 0x2000000;
            c.S2 = c.S3 + 31;
            // Stops at the first code whose high byte is zero; a low byte of zero does not end the
            // string.
            while (true) {
                c.V0 = m.ReadU8(c.S0);
                c.A0 = c.S4;
                if (c.V0 == 0) break;
                // Each code is built big-endian from its byte pair; for example, bytes 0x12 and
                // 0x34 give 0x1234.
                c.A1 = c.V0;
                c.V0 = m.ReadU8(c.S0 + 1);
                c.A1 <<= 8;
                c.A1 |= c.V0;
                c.RA = 0x800245C0;
                Dispatcher.Call(c, m, 0x8007F18C);
                c.A0 = c.V0;
                // A zero lookup result skips the drawing call, but x still advances below, leaving
                // a gap.
                if (c.V0 != 0) {
                    c.A1 = c.S7;
                    c.A2 = c.S6 | c.S5;
                    c.RA = 0x800245D4;
                    Dispatcher.Call(c, m, 0x8007F01C);
                    // V0 is the record returned by 0x8007F01C. The eight halfwords written are
                    // four corner points 15 apart in x and 31 apart in y. With x=100 and y=50 they
                    // are (100,50), (115,50), (100,81) and (115,81).
                    c.V1 = m.ReadU16(c.V0 + 18);
                    c.A0 = c.S1 + 15;
                    m.WriteU16(c.V0 + 4, (ushort)c.S1);
                    m.WriteU16(c.V0 + 6, (ushort)c.S3);
                    m.WriteU16(c.V0 + 12, (ushort)c.A0);
                    m.WriteU16(c.V0 + 14, (ushort)c.S3);
                    m.WriteU16(c.V0 + 20, (ushort)c.S1);
                    m.WriteU16(c.V0 + 22, (ushort)c.S2);
                    m.WriteU16(c.V0 + 28, (ushort)c.A0);
                    m.WriteU16(c.V0 + 30, (ushort)c.S2);
                    // Clears bits 5 and 6 of the halfword at offset 18 and sets bit 5, keeping the
                    // other bits read back from the record.
                    c.V1 &= 0xFF9F;
                    c.V1 |= 0x20;
                    m.WriteU16(c.V0 + 18, (ushort)c.V1);
                }
                // The 12-unit step is the same width used for centring, so adjacent 16-wide corner
                // spans overlap by 4.
                c.S1 += 12;
                c.S0 += 2;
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
        c.SP += 56;
    }

    /// <summary>
    /// Unless the flag byte is set, calls 0x8002445C and then passes the block words at offsets 40
    /// and 44, in that order, to 0x800244C4. Callers must store both words before calling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024640(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU8(c.V1 - 26400);
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.V0 + 14824);
        m.WriteU32(c.SP + 20, c.RA);
        if (c.V1 == 0) {
            c.RA = 0x80024668;
            Dispatcher.Call(c, m, 0x8002445C);
            // S0 is callee-saved, so the block pointer is still valid after the first call.
            c.A0 = m.ReadU32(c.S0 + 40);
            c.RA = 0x80024674;
            Dispatcher.Call(c, m, 0x800244C4);
            c.A0 = m.ReadU32(c.S0 + 44);
            c.RA = 0x80024680;
            Dispatcher.Call(c, m, 0x800244C4);
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Does the same as func_80024640, but forwards only the word at offset 36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024690(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU8(c.V1 - 26400);
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.V0 + 14824);
        m.WriteU32(c.SP + 20, c.RA);
        if (c.V1 == 0) {
            c.RA = 0x800246B8;
            Dispatcher.Call(c, m, 0x8002445C);
            c.A0 = m.ReadU32(c.S0 + 36);
            c.RA = 0x800246C4;
            Dispatcher.Call(c, m, 0x800244C4);
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Phase handler. Phase 0 resets the sub-block at offset 688 and sets its two forwarded words.
    /// Phase 1 picks a result from the table entry selected by offset 16 and from the signed
    /// halfword at offset 836.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800246D4(CpuContext c, IMemory m)
    {
        c.SP -= 40;
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = 1;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        // A1 is read before the phase test and is used only by the phase-1 branches.
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 836);
        if (c.A0 == c.S3) {
            c.S2 = 0xFFFFFFFF;
            // Indexes the halfword table whose address is at offset 12 by the signed index at
            // offset 16; for example, index 3 reads the table base plus 6.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 16);
            c.V1 = m.ReadU32(c.S1 + 12);
            c.V0 <<= 1;
            c.V1 += c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            // A nonzero table entry takes priority over the value at 836 and returns 3.
            if (c.V0 != 0) {
                c.A0 = c.S1 + 688;
                c.RA = 0x80024770;
                Dispatcher.Call(c, m, 0x8006E3FC);
                c.S2 = 3;
                c.V0 = c.S2;
            } else if (c.A1 == 0) {
                c.A0 = 1;
                c.RA = 0x800247B8;
                Dispatcher.Call(c, m, 0x80060840);
                c.S2 = 7;
                c.V0 = c.S2;
            } else if ((int)c.A1 <= 0) {
                c.V0 = c.S2;
                if (c.A1 == c.S2) {
                    c.A0 = 2;
                    c.S2 = 2;
                    c.RA = 0x800247CC;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.V0 = c.S2;
                }
            } else {
                c.V0 = c.S2;
                // A0 still holds 1 here, so only a value of 1 at 836 returns 2; larger positive
                // values return -1.
                if (c.A1 == c.A0) {
                    c.A0 = 1;
                    c.S2 = 2;
                    c.RA = 0x800247CC;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.V0 = c.S2;
                }
            }
        } else {
            c.S2 = 0xFFFFFFFF;
            // Negative phases also land in the "less than 2" path, but only exactly 0 does any
            // work.
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S0 = c.S1 + 688;
                if (c.A0 == 0) {
                    c.A0 = c.S0;
                    c.RA = 0x80024720;
                    Dispatcher.Call(c, m, 0x8006E388);
                    c.V0 = 0x801F0000;
                    c.V0 = c.V0 - 1920;
                    // Sets the byte at offset 125 of the sub-block after 0x8006E388 has processed
                    // that sub-block.
                    m.WriteU8(c.S0 + 125, (byte)c.S3);
                    // Offsets 40 and 44 must be written before func_80024640 runs, because it
                    // reads them.
                    m.WriteU32(c.S1 + 40, c.V0);
                    c.V0 = 0x80020000;
                    c.V0 = c.V0 + 29804;
                    m.WriteU32(c.S1 + 44, c.V0);
                    c.RA = 0x80024740;
                    Dispatcher.Call(c, m, 0x80024640);
                    c.V0 = c.S2;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Phase handler working on the block word at offset 896 and the sub-block at offset 840. The
    /// showMessage flag joins three branches that store an address at offset 36, pass it on through
    /// func_80024690, and return 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247EC(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0xFFFFFFFF;
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.V0 + 14824);
        c.V0 = 1;
        m.WriteU32(c.SP + 28, c.RA);
        bool showMessage = false;
        if (c.S1 == c.V0) {
            c.RA = 0x800248B0;
            // The three-way result of 0x8007D7CC chooses the path: 0, 1, or any other value.
            Dispatcher.Call(c, m, 0x8007D7CC);
            if (c.V0 == 0) {
                c.A0 = m.ReadU32(c.S0 + 896);
                // Writes 0xFFFF to the halfword at offset 892 before 0x8006A314 is tried.
                m.WriteU16(c.S0 + 892, (ushort)c.S2);
                c.A1 = c.A0;
                c.RA = 0x800248E8;
                Dispatcher.Call(c, m, 0x8006A314);
                // S2 is set to 8 before the test. The nonzero path returns 8, while the
                // showMessage path replaces it with 1.
                c.S2 = 8;
                if (c.V0 == 0) {
                    c.V0 = 0x801F0000;
                    c.V0 = c.V0 - 1601;
                    showMessage = true;
                } else {
                    c.A0 = m.ReadU32(c.S0 + 896);
                    c.A1 = c.A0;
                    c.RA = 0x800248FC;
                    Dispatcher.Call(c, m, 0x8006A2B4);
                    c.V0 = c.S2;
                }
            } else if (c.V0 != c.S1) {
                c.V0 = 0x801F0000;
                c.V0 = c.V0 - 1857;
                m.WriteU16(c.S0 + 892, (ushort)c.S2);
                showMessage = true;
            } else {
                // A result of 1 passes the word at 0x801F0000+1752 to 0x8006C074 and returns -1.
                c.V0 = 0x801F0000;
                c.A1 = m.ReadU32(c.V0 + 1752);
                c.A0 = c.S0 + 840;
                c.RA = 0x800248D0;
                Dispatcher.Call(c, m, 0x8006C074);
                c.V0 = c.S2;
            }
        } else {
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2;
                // Phase 2 calls 0x8006C174 on the sub-block at 840 and returns -1, like the other
                // phases of 2 or more.
                if (c.S1 == c.V0) {
                    c.V0 = c.S2;
                    c.A0 = c.S0 + 840;
                    c.RA = 0x80024930;
                    Dispatcher.Call(c, m, 0x8006C174);
                }
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                if (c.S1 == 0) {
                    c.A0 = m.ReadU32(c.S0 + 896);
                    c.A1 = (uint)(short)m.ReadU16(c.S0 + 16);
                    c.A2 = c.A0;
                    c.RA = 0x80024854;
                    // Passes the signed halfword at offset 16 together with the word at offset
                    // 896; a nonzero result takes the showMessage path and returns 1.
                    Dispatcher.Call(c, m, 0x8006A1B4);
                    if (c.V0 != 0) {
                        c.V0 = 0x801F0000;
                        c.V0 = c.V0 - 1857;
                        showMessage = true;
                    } else {
                        c.V0 = 0x801F0000;
                        c.A0 = m.ReadU32(c.S0 + 896);
                        c.RA = 0x80024870;
                        Dispatcher.Call(c, m, 0x8006A12C);
                        c.V1 = 0x900000;
                        c.V1 = c.V1 | 20492;
                        c.A0 = c.S0 + 840;
                        // The result of 0x8006A12C and a constant are stored at offsets 16 and 12
                        // of the sub-block before 0x8006C04C processes it.
                        m.WriteU32(c.A0 + 16, c.V0);
                        m.WriteU32(c.A0 + 12, c.V1);
                        c.RA = 0x80024888;
                        Dispatcher.Call(c, m, 0x8006C04C);
                        c.V0 = 0x801F0000;
                        c.V0 = c.V0 - 1899;
                        m.WriteU32(c.S0 + 40, c.V0);
                        // The word at offset 44 is computed as the word at offset 40 minus 337.
                        c.V0 = c.V0 - 337;
                        m.WriteU32(c.S0 + 44, c.V0);
                        c.RA = 0x800248A0;
                        Dispatcher.Call(c, m, 0x80024640);
                        c.V0 = c.S2;
                    }
                }
            }
        }
        // The selected address is stored at offset 36 first, because func_80024690 reads it from
        // there.
        if (showMessage) {
            m.WriteU32(c.S0 + 36, c.V0);
            c.RA = 0x80024920;
            Dispatcher.Call(c, m, 0x80024690);
            c.S2 = 1;
            c.V0 = c.S2;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Phase handler driven by the signed halfword at offset 684. In phase 0 it resets the
    /// sub-block at 536 and picks the word for offset 40 from a value returned by 0x8006A2E4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002494C(CpuContext c, IMemory m)
    {
        c.SP -= 40;
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = 1;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 684);
        if (c.A0 == c.S3) {
            c.S2 = 0xFFFFFFFF;
            // Phase-1 results: 0 calls 0x80060840 with 1 and returns 2; -1 or 1 returns 10;
            // anything else returns -1.
            if (c.V0 == 0) {
                c.A0 = 1;
                c.RA = 0x80024A1C;
                Dispatcher.Call(c, m, 0x80060840);
                c.S2 = 2;
            } else if ((int)c.V0 <= 0) {
                if (c.V0 == c.S2) c.S2 = 10;
            } else if (c.V0 == c.A0) {
                c.S2 = 10;
            }
            c.V0 = c.S2;
        } else {
            c.S2 = 0xFFFFFFFF;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S0 = c.S1 + 536;
                if (c.A0 == 0) {
                    c.A0 = c.S0;
                    c.RA = 0x80024998;
                    Dispatcher.Call(c, m, 0x8006E388);
                    m.WriteU8(c.S0 + 125, (byte)c.S3);
                    c.A0 = m.ReadU32(c.S1 + 896);
                    c.A1 = c.A0;
                    c.RA = 0x800249A8;
                    Dispatcher.Call(c, m, 0x8006A2E4);
                    // V0 from 0x8006A2E4 is used as an address. A signed halfword there above zero
                    // selects one address; zero or below selects the other.
                    c.V0 = (uint)(short)m.ReadU16(c.V0);
                    if ((int)c.V0 <= 0) {
                        c.V0 = 0x80100000;
                        c.V0 = c.V0 - 30818;
                    } else {
                        c.V0 = 0x801F0000;
                        c.V0 = c.V0 - 1880;
                    }
                    m.WriteU32(c.S1 + 40, c.V0);
                    c.V0 = 0x80020000;
                    c.V0 = c.V0 + 29804;
                    m.WriteU32(c.S1 + 44, c.V0);
                    c.RA = 0x800249DC;
                    Dispatcher.Call(c, m, 0x80024640);
                    c.V0 = c.S2;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Countdown on the halfword at block offset 50. Phase 0 sets it to 24, and each phase-1 call
    /// decrements it, returning 2 once it goes below zero. Starting from 24, calls 1 to 24 return
    /// -1 and the 25th returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024A40(CpuContext c, IMemory m)
    {
        c.V0 = 0x800F0000;
        c.V1 = m.ReadU32(c.V0 + 14824);
        c.V0 = 1;
        c.A1 = 0xFFFFFFFF;
        if (c.A0 == c.V0) {
            c.V0 = m.ReadU16(c.V1 + 50);
            c.V0 -= 1;
            m.WriteU16(c.V1 + 50, (ushort)c.V0);
            // Shifting by 16 moves bit 15 of the new value into the sign bit, so 0 decremented to
            // 0xFFFF tests as negative.
            c.V0 <<= 16;
            if ((int)(c.V0) < 0) c.A1 = 2;
        } else {
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 24;
                if (c.A0 == 0) m.WriteU16(c.V1 + 50, (ushort)c.V0);
            }
        }
        c.V0 = c.A1;
    }

    /// <summary>
    /// Phase handler built around the signed halfword at offset 228, with the caller's A1 kept in
    /// S3. Phase 2 prepares a record on the stack at SP+24 and draws the word at offset 36, either
    /// through 0x8006ADB4 or through func_80024504.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024A98(CpuContext c, IMemory m)
    {
        c.SP -= 80;
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 60, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824);
        m.WriteU32(c.SP + 68, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 64, c.S2);
        m.WriteU32(c.SP + 56, c.S0);
        c.S0 = 1;
        m.WriteU32(c.SP + 72, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 228);
        // The same result rules as func_8002494C apply, using the halfword at offset 228 in place
        // of the one at 684.
        if (c.A0 == c.S0) {
            c.S2 = 0xFFFFFFFF;
            if (c.V0 == 0) {
                c.A0 = 1;
                c.RA = 0x80024B64;
                Dispatcher.Call(c, m, 0x80060840);
                c.S2 = 2;
            } else if ((int)c.V0 <= 0) {
                if (c.V0 == c.S2) c.S2 = 10;
            } else if (c.V0 == c.S0) {
                c.S2 = 10;
            }
            c.V0 = c.S2;
        } else {
            c.S2 = 0xFFFFFFFF;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2;
                if (c.A0 == c.V0) {
                    c.V0 = c.S2;
                    c.A1 = (uint)(short)m.ReadU16(c.S1 + 48);
                    // SP+24 is a local record filled by 0x8006AC68 from the halfword at offset 48.
                    // 0x8007DA80 then combines it with the data at 0x800F0000+14848.
                    c.A0 = c.SP + 24;
                    c.RA = 0x80024B78;
                    Dispatcher.Call(c, m, 0x8006AC68);
                    c.A0 = c.SP + 24;
                    c.A1 = 0x800F0000;
                    c.A1 = c.A1 + 14848;
                    c.RA = 0x80024B88;
                    Dispatcher.Call(c, m, 0x8007DA80);
                    c.V1 = 0x6F0000;
                    c.V1 = c.V1 | 28527;
                    c.V0 = 0x801D0000;
                    c.V0 = m.ReadU8(c.V0 - 26400);
                    c.A0 = c.SP + 24;
                    // Sets three fields of the local record, including the caller's A1 at record
                    // offset 16.
                    m.WriteU8(c.A0 + 28, (byte)c.S0);
                    m.WriteU32(c.A0 + 16, c.S3);
                    m.WriteU32(c.A0 + 20, c.V1);
                    // The flag byte selects the drawing call. func_80024504 itself does nothing
                    // while this byte is set, so it is only reached when the byte is zero.
                    if (c.V0 != 0) {
                        c.A2 = 176;
                        m.WriteU32(c.SP + 16, c.S0);
                        c.A1 = m.ReadU32(c.S1 + 36);
                        c.A3 = 250;
                        c.RA = 0x80024BEC;
                        Dispatcher.Call(c, m, 0x8006ADB4);
                    } else {
                        c.V0 = 0x600000;
                        c.V0 = c.V0 | 24672;
                        c.A0 = c.S3;
                        c.A2 = 176;
                        // SP+16 and SP+20 become func_80024504's SP+72 and SP+76. The 1 turns
                        // centring on, so the string is centred on x=176 at y=234.
                        m.WriteU32(c.SP + 16, c.S0);
                        m.WriteU32(c.SP + 20, c.V0);
                        c.A1 = m.ReadU32(c.S1 + 36);
                        c.A3 = 234;
                        c.RA = 0x80024BD0;
                        Dispatcher.Call(c, m, 0x80024504);
                    }
                }
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                // Phase 0 calls 0x80060840 with 0, resets the sub-block at 80, clears its byte at
                // 125, and stores the same address at both offsets 40 and 44.
                if (c.A0 == 0) {
                    c.A0 = 0;
                    c.RA = 0x80024B00;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.S0 = c.S1 + 80;
                    c.A0 = c.S0;
                    c.RA = 0x80024B0C;
                    Dispatcher.Call(c, m, 0x8006E388);
                    c.V0 = 0x80020000;
                    c.V0 = c.V0 + 29804;
                    m.WriteU8(c.S0 + 125, (byte)0);
                    m.WriteU32(c.S1 + 40, c.V0);
                    m.WriteU32(c.S1 + 44, c.V0);
                    c.RA = 0x80024B24;
                    Dispatcher.Call(c, m, 0x80024640);
                    c.V0 = c.S2;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 72);
        c.S3 = m.ReadU32(c.SP + 68);
        c.S2 = m.ReadU32(c.SP + 64);
        c.S1 = m.ReadU32(c.SP + 60);
        c.S0 = m.ReadU32(c.SP + 56);
        c.SP += 80;
    }

    /// <summary>
    /// Phase handler driven by the signed halfword at offset 380. In phase 1, a value of 0 or 1 is
    /// copied into offset 16, which other handlers later read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024C0C(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.V0 = 0x800F0000;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824);
        c.V0 = 1;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = (uint)(short)m.ReadU16(c.S1 + 380);
        if (c.A0 == c.V0) {
            c.S2 = 0xFFFFFFFF;
            // Value -1 returns 10. Values 0 and 1 call 0x80060840 with 1, store the value, and
            // return 3. Values below -1 or above 1 return -1.
            c.V0 = (uint)((int)c.S0 < -1 ? 1 : 0);
            if (c.S0 == c.S2) {
                c.S2 = 10;
            } else if (c.V0 == 0) {
                c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = 1;
                    c.RA = 0x80024CC4;
                    Dispatcher.Call(c, m, 0x80060840);
                    m.WriteU16(c.S1 + 16, (ushort)c.S0);
                    c.S2 = 3;
                }
            }
            c.V0 = c.S2;
        } else {
            c.S2 = 0xFFFFFFFF;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.V1 = c.S1 + 52;
                if (c.A0 == 0) {
                    // If the halfword at offset 76 is not negative, it is replaced by the bitwise
                    // NOT of the halfword at 56. The result is always negative; for example, 3
                    // becomes 0xFFFC, which is -4.
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 24);
                    if ((int)(c.V0) >= 0) {
                        c.V0 = m.ReadU16(c.V1 + 4);
                        c.V0 = ~(0 | c.V0);
                        m.WriteU16(c.V1 + 24, (ushort)c.V0);
                    }
                    // Resets the sub-block at offset 232, then sets offsets 40 and 44 for
                    // func_80024640.
                    c.A0 = c.S1 + 232;
                    c.RA = 0x80024C74;
                    Dispatcher.Call(c, m, 0x8006E388);
                    c.V0 = 0x801F0000;
                    c.V0 = c.V0 - 2295;
                    m.WriteU32(c.S1 + 40, c.V0);
                    c.V0 = 0x80020000;
                    c.V0 = c.V0 + 29804;
                    m.WriteU32(c.S1 + 44, c.V0);
                    c.RA = 0x80024C90;
                    Dispatcher.Call(c, m, 0x80024640);
                    c.V0 = c.S2;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }
}
