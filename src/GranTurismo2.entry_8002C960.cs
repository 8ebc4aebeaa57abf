/*
 * Computes several numeric values and passes them, with S5/S6-relative offsets, to a set of
 * dispatched routines, on a stack frame it neither allocates nor fills. The first part calls
 * routine 2147921040 twice, keeps the larger result and uses it to fill a fixed halfword block
 * that is submitted twice. Rows of numbers are then produced by converting a value into the buffer
 * at SP+64 (routine 2147911476) and passing it to routine 2147922932, with S4 moving down 9 per
 * row. Finally a jump table indexed by S7 either writes a digit string as 12-byte records or
 * transfers control. The saved registers at SP+152..188 are restored before SP is raised by 192.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;
public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002C960(CpuContext c, IMemory m) {
        // Both calls to 2147921040 share the argument layout A0=SP+32, A1=address, A2/A3=offsets,
        // plus a fifth argument in the stack slot SP+16. Setting RA before each Dispatcher.Call
        // gives the callee the return address it would see on the original processor.
        c.A0 = c.SP + 32;
        c.S0 = (2149318656);
        c.S0 = c.S0 + 27735;
        c.A1 = c.S0;
        c.S1 = c.S5 + 4;
        c.A2 = c.S1;
        c.A3 = c.S6 + 38;
        m.WriteU32(c.SP + 16, (0));
        c.RA = (2147666308);
        Dispatcher.Call(c, m, 2147921040);
        c.S2 = c.V0;
        c.A0 = c.SP + 32;
        c.A1 = c.S0 + 13;
        c.A2 = c.S1;
        c.A3 = c.S6 + 64;
        m.WriteU32(c.SP + 16, (0));
        c.RA = (2147666336);
        Dispatcher.Call(c, m, 2147921040);
        c.S0 = c.V0;
        // Signed compare, so S2 ends up as the larger of the two results. For example, results 40
        // and 52 leave S2=52.
        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = (2147680256);
        } else {
            c.V1 = (2147680256);
            c.S2 = c.S0;
        }
        // Fills three halfwords of a fixed block: +0 is S5+2, +4 is the larger result plus 5 (57
        // in the example above) and +2 is S6+33. The block is submitted, then only +2 is changed
        // to S6+59 and the block is submitted again.
        c.S0 = c.V1 - 1824;
        c.A1 = c.S0;
        c.A0 = m.ReadU32(c.SP + 192);
        c.V0 = c.S5 + 2;
        m.WriteU16(c.V1 - 1824, (ushort)c.V0);
        c.V0 = c.S2 + 5;
        m.WriteU16(c.S0 + 4, (ushort)c.V0);
        c.V0 = c.S6 + 33;
        m.WriteU16(c.S0 + 2, (ushort)c.V0);
        c.RA = (2147666396);
        Dispatcher.Call(c, m, 2147923836);
        c.A1 = c.S0;
        c.A0 = m.ReadU32(c.SP + 192);
        c.V0 = c.S6 + 59;
        m.WriteU16(c.A1 + 2, (ushort)c.V0);
        c.RA = (2147666416);
        Dispatcher.Call(c, m, 2147923836);
        // Multiplying by 0xAAAAAAAB, keeping HI and shifting right by 1 is unsigned division by 3.
        // For example, a word of 30 gives A2=10.
        c.V0 = (2147745792);
        c.V1 = m.ReadU32(c.V0 + 28516);
        c.V0 = (2863267840);
        c.V0 = c.V0 | 43691;
        ulong product1 = (ulong)c.V1 * (ulong)c.V0;
        c.LO = (uint)product1;
        c.HI = (uint)(product1 >> 32);
        c.T0 = c.HI;
        c.A2 = c.T0 >> 1;
        c.T0 = m.ReadU32(c.SP + 140);
        // When the word at SP+140 is zero, the value is this quotient plus a term from the low
        // nibble of a fixed byte. When it is nonzero, the value is the word at offset 248 of the
        // structure that SP+136 points to.
        if (c.T0 == 0) {
            c.S0 = c.SP + 64;
            c.A0 = (2443313152);
            c.V0 = (2147680256);
            c.V1 = (uint)m.ReadU8(c.V0 - 1948);
            c.A0 = c.A0 | 46021;
            c.V1 = c.V1 & 15;
            // The shifts build 1000×nibble (31x, then 124x, 125x, 1000x). The 0x91A2B3C5 multiply
            // with HI+n, >>9 and sign correction is signed division by 900, so the term is
            // trunc(10×nibble/9). A nibble of 9 gives 9000/900=10, and 3 gives 3.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            long product2 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T0 = c.HI;
            c.V1 = c.T0 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 9);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 - c.V0;
            c.A2 = c.A2 + c.V1;
            c.A0 = c.S0;
        } else {
            c.S0 = c.SP + 64;
            c.T0 = m.ReadU32(c.SP + 136);
            c.A2 = m.ReadU32(c.T0 + 248);
            c.A0 = c.S0;
        }
        // Routine 2147911476 takes the buffer at SP+64 and the value. The buffer is then passed to
        // routine 2147922932 with extra stack arguments 7, 5, 0, 2 in SP+16..28. The later output
        // calls reuse this same pattern.
        c.A1 = c.A2;
        c.RA = (2147666560);
        Dispatcher.Call(c, m, 2147911476);
        c.A0 = c.SP + 32;
        c.A1 = c.S0;
        c.A2 = c.S5 + 70;
        c.A3 = c.S6 + 49;
        c.V0 = 7;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 5;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = 2;
        m.WriteU32(c.SP + 24, (0));
        m.WriteU32(c.SP + 28, c.V0);
        c.RA = (2147666608);
        Dispatcher.Call(c, m, 2147922932);
        c.V0 = (2148204544);
        c.T0 = m.ReadU32(c.SP + 136);
        c.V0 = (uint)m.ReadU8(c.V0 - 27364);
        // S3 is a signed halfword count read from offset 4 of the structure at SP+136.
        c.S3 = (uint)(short)m.ReadU16(c.T0 + 4);
        // When the fixed flag byte is zero, a window of entries ending just before index S3 is
        // listed. Otherwise a single value is taken from routine 2147869560.
        if (c.V0 == 0) {
            c.T0 = m.ReadU32(c.SP + 140);
            // The start index is S3-(FP-1), or one lower when SP+140 is nonzero. For example,
            // S3=10 and FP=4 start at 7 (or 6), so 3 (or 4) entries are listed.
            if (c.T0 == 0) {
                c.V1 = c.FP - 1;
                c.V0 = c.S3 - c.V1;
            } else {
                c.V1 = c.FP - 1;
                c.V0 = c.S3 - 1;
                c.V0 = c.V0 - c.V1;
            }
            c.S2 = c.V0;
            c.S1 = c.SP + 64;
            // After this point FP holds 2. It serves both as the shift count below and as the
            // fourth stack argument in the loop.
            c.FP = 2;
            c.V0 = c.S2 << ((int)c.FP & 31);
            c.V0 = c.V0 + c.S2;
            c.V0 = c.V0 << ((int)c.FP & 31);
            // Entries are 20 bytes long and each begins with an 8-byte offset, so S0=20×S2+8. For
            // S2=7 that is 148.
            c.S0 = c.V0 + 8;
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)c.S3 ? 1 : 0);
                if (c.V0 == 0) break;
                // A negative start index skips output for that entry, but S0 and S2 still advance,
                // so the entry offsets stay aligned with the index.
                if ((int)c.S2 >= 0) {
                    c.T0 = m.ReadU32(c.SP + 136);
                    c.V0 = c.T0 + c.S0;
                    c.A1 = m.ReadU32(c.V0);
                    c.A0 = c.S1;
                    c.RA = (2147666944);
                    Dispatcher.Call(c, m, 2147911476);
                    c.A0 = c.SP + 32;
                    c.A1 = c.S1;
                    c.A2 = c.S5 + 70;
                    c.A3 = c.S4;
                    c.T0 = 7;
                    m.WriteU32(c.SP + 16, c.T0);
                    c.T0 = 5;
                    m.WriteU32(c.SP + 20, c.T0);
                    m.WriteU32(c.SP + 24, (0));
                    m.WriteU32(c.SP + 28, c.FP);
                    c.RA = (2147666988);
                    Dispatcher.Call(c, m, 2147922932);
                    // S4 moves down 9 only for entries that produced output.
                    c.S4 = c.S4 + 9;
                }
                c.S0 = c.S0 + 20;
                c.S2 = c.S2 + 1;
                // Polling once per iteration lets pending interrupts be serviced while the loop
                // runs.
                Irq.Poll(c, m);
            }
        } else {
            c.T0 = m.ReadU32(c.SP + 196);
            c.A0 = c.T0 + 44;
            c.RA = (2147667016);
            Dispatcher.Call(c, m, 2147733988);
            c.A0 = m.ReadU32(c.SP + 136);
            // The result of routine 2147733988, called on offset 44 of the SP+196 structure, minus
            // one, serves as the index or argument passed with the SP+136 structure to routine
            // 2147869560.
            c.A1 = c.V0 - 1;
            c.RA = (2147667028);
            Dispatcher.Call(c, m, 2147869560);
            c.S0 = c.SP + 64;
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.RA = (2147667044);
            Dispatcher.Call(c, m, 2147911476);
            c.A0 = c.SP + 32;
            c.A1 = c.S0;
            c.S3 = c.S5 + 70;
            c.A2 = c.S3;
            c.A3 = c.S4;
            // S0, S1, S2 and S3 are loaded with values that survive the calls, so the three
            // following calls can reuse them as the stack arguments 7, 5, 2 and the x offset
            // S5+70.
            c.S2 = 7;
            c.S1 = 5;
            c.S0 = 2;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, (0));
            m.WriteU32(c.SP + 28, c.S0);
            c.RA = (2147667096);
            Dispatcher.Call(c, m, 2147922932);
            c.A0 = c.SP + 32;
            c.A1 = (2147680256);
            c.A1 = c.A1 - 3464;
            // The x offset is S5+70 minus the value returned by the previous call to 2147922932.
            // The fixed address in A1 is placed relative to the value just output.
            c.V0 = c.V0 - 70;
            c.A2 = c.S5 - c.V0;
            c.A3 = c.S4;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, (0));
            m.WriteU32(c.SP + 28, c.S0);
            c.RA = (2147667140);
            Dispatcher.Call(c, m, 2147922932);
            c.A0 = c.SP + 32;
            c.A1 = (2147680256);
            c.A1 = c.A1 - 3460;
            c.A2 = c.S3;
            c.A3 = c.S4;
            m.WriteU32(c.SP + 16, (0));
            c.RA = (2147667168);
            Dispatcher.Call(c, m, 2147921040);
            c.S4 = c.S4 + 9;
        }
        c.T0 = m.ReadU32(c.SP + 140);
        if (c.T0 != 0) {
            c.V0 = (uint)(c.S7 < 12 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.S7 < 12 ? 1 : 0);
            c.V0 = (2147745792);
            c.V1 = m.ReadU32(c.V0 + 28516);
            c.V0 = (2863267840);
            c.V0 = c.V0 | 43691;
            ulong product3 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.A0 = (2443313152);
            c.V0 = (2147680256);
            c.V1 = (uint)m.ReadU8(c.V0 - 1948);
            c.A0 = c.A0 | 46021;
            c.V1 = c.V1 & 15;
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.A2 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            long product4 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            // This repeats the earlier calculation and subtracts the word at offset 1964 of the
            // SP+196 structure. The result is (word/3 − that field) + trunc(10×nibble/9), and it
            // is then converted and output like the other rows.
            c.T0 = m.ReadU32(c.SP + 196);
            c.S0 = c.SP + 64;
            c.A1 = m.ReadU32(c.T0 + 1964);
            c.A0 = c.S0;
            c.V1 = c.A2 >> 1;
            c.A2 = c.V1 - c.A1;
            c.T1 = c.HI;
            c.A1 = c.T1 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 9);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A2 + c.A1;
            c.RA = (2147667308);
            Dispatcher.Call(c, m, 2147911476);
            c.A0 = c.SP + 32;
            c.A1 = c.S0;
            c.A2 = c.S5 + 70;
            c.A3 = c.S4;
            c.V0 = 7;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 5;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = 2;
            m.WriteU32(c.SP + 24, (0));
            m.WriteU32(c.SP + 28, c.V0);
            c.RA = (2147667356);
            Dispatcher.Call(c, m, 2147922932);
            c.V0 = (uint)(c.S7 < 12 ? 1 : 0);
        }
        if (c.V0 == 0) {
            c.V0 = (2147680256);
        } else {
            c.V0 = (2147680256);
            c.V0 = c.V0 - 3400;
            // The unsigned bound check above also rejects negative S7. Each 4-byte table entry is
            // read as a target: one value runs the digit output below, another ends at the
            // restore, and anything else is dispatched.
            c.V1 = c.S7 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 2147667396:
                    c.A0 = c.SP + 32;
                    c.A1 = (2149318656);
                    c.A1 = c.A1 + 27728;
                    c.A2 = c.S5 + 4;
                    c.A3 = c.S6 + 8;
                    m.WriteU32(c.SP + 16, (0));
                    c.RA = (2147667424);
                    Dispatcher.Call(c, m, 2147921040);
                    c.A0 = c.SP + 32;
                    c.A1 = (2148073472);
                    c.A1 = c.A1 + 12592;
                    c.RA = (2147667440);
                    Dispatcher.Call(c, m, 2147998336);
                    c.T0 = m.ReadU32(c.SP + 196);
                    // A2 = min(max(halfword, 1), word at SP+144). For example, a halfword of 0
                    // with a limit of 5 gives 1, and 8 with a limit of 5 gives 5.
                    c.A2 = (uint)(short)m.ReadU16(c.T0 + 1588);
                    if ((int)c.A2 <= 0) {
                        c.A2 = 1;
                    }
                    c.T0 = m.ReadU32(c.SP + 144);
                    c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.S1 = c.SP + 64;
                    } else {
                        c.S1 = c.SP + 64;
                        c.A2 = c.T0;
                    }
                    bool formatted;
                    // The formatted path is taken only for S7 equal to 1, 6 or 10. The other S7
                    // values reaching here use the divide-by-ten path with V0=0x66666667.
                    c.V0 = 6;
                    if (c.S7 == c.V0) {
                        c.S5 = c.S5 + 12;
                        formatted = true;
                    } else {
                        c.S5 = c.S5 + 12;
                        c.V0 = (uint)((int)c.S7 < 7 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            c.V0 = 10;
                            if (c.S7 != c.V0) {
                                c.V0 = (1717960704);
                                c.V0 = c.V0 | 26215;
                                formatted = false;
                            } else {
                                c.V0 = (1717960704);
                                formatted = true;
                            }
                        } else {
                            c.V0 = 1;
                            if (c.S7 == c.V0) {
                                c.V0 = (1717960704);
                                formatted = true;
                            } else {
                                c.V0 = (1717960704);
                                c.V0 = c.V0 | 26215;
                                formatted = false;
                            }
                        }
                    }
                    if (formatted) {
                        // A2 is capped at 999, so the digit string written into the SP+128 buffer
                        // is at most three characters long.
                        c.V0 = (uint)((int)c.A2 < 1000 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.SP + 128;
                        } else {
                            c.S3 = c.SP + 128;
                            c.A2 = 999;
                        }
                        c.A0 = c.S3;
                        c.A1 = (2147680256);
                        c.A1 = c.A1 - 3456;
                        c.RA = (2147667576);
                        Dispatcher.Call(c, m, 2148060980);
                        // The result of this call is used as the number of characters read back
                        // from the SP+128 buffer. Each character has 48 ('0') subtracted, turning
                        // ASCII digits into values 0-9 stored from SP+64.
                        c.A0 = c.S3;
                        c.RA = (2147667584);
                        Dispatcher.Call(c, m, 2148061124);
                        c.S0 = c.V0;
                        if ((int)c.S0 <= 0) {
                            c.S2 = (0);
                        } else {
                            c.S2 = (0);
                            c.A0 = c.S3;
                            while (true) {
                                c.V0 = c.A0 + c.S2;
                                c.V0 = (uint)m.ReadU8(c.V0);
                                c.S2 = c.S2 + 1;
                                c.V0 = c.V0 - 48;
                                m.WriteU8(c.S1, (byte)c.V0);
                                c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                                if (c.V0 == 0) break;
                                c.S1 = c.S1 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S1 = c.S1 + 1;
                        }
                        // This right-aligns the number in four 8-unit slots: S5 advances by
                        // (4−length)×8, so a length of 3 adds 8. A length of 0 or less writes
                        // nothing and adds 32.
                        c.V0 = 4;
                        c.V0 = c.V0 - c.S0;
                        c.V0 = c.V0 << 3;
                        c.S5 = c.S5 + c.V0;
                    } else {
                        // The signed multiply by 0x66666667, with HI>>2 minus the sign, divides by
                        // 10. A2=47 gives a tens digit of 4 and a ones digit of 47−40=7.
                        long product5 = (long)(int)c.A2 * (long)(int)c.V0;
                        c.LO = (uint)product5;
                        c.HI = (uint)(product5 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 31);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 2);
                        c.S0 = c.V1 - c.V0;
                        // A zero tens digit is not stored, but S5 still advances by one 8-unit
                        // slot so the remaining digits keep their position.
                        if (c.S0 != 0) {
                            m.WriteU8(c.S1, (byte)c.S0);
                            c.S1 = c.S1 + 1;
                        } else {
                            c.S5 = c.S5 + 8;
                        }
                        c.V0 = (1717960704);
                        c.T0 = m.ReadU32(c.SP + 144);
                        c.V0 = c.V0 | 26215;
                        long product6 = (long)(int)c.T0 * (long)(int)c.V0;
                        c.LO = (uint)product6;
                        c.HI = (uint)(product6 >> 32);
                        c.V0 = c.S0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.A2 - c.V0;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.S1 = c.S1 + 1;
                        // The byte 11 is placed between the two numbers. The second number, from
                        // SP+144, is split into tens and ones the same way, again dropping a zero
                        // tens digit, though without a position shift.
                        c.V0 = 11;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 2);
                        c.T0 = m.ReadU32(c.SP + 144);
                        c.V0 = (uint)((int)c.T0 >> 31);
                        c.S0 = c.V1 - c.V0;
                        if (c.S0 == 0) {
                            c.S1 = c.S1 + 1;
                        } else {
                            c.S1 = c.S1 + 1;
                            m.WriteU8(c.S1, (byte)c.S0);
                            c.S1 = c.S1 + 1;
                        }
                        c.V0 = c.S0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.T0 = m.ReadU32(c.SP + 144);
                        c.V0 = c.V0 << 1;
                        c.V0 = c.T0 - c.V0;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.S1 = c.S1 + 1;
                    }
                    // A byte of 255 ends the list, because the reading loop stops at the first
                    // byte that is negative when read signed.
                    c.V0 = uint.MaxValue;
                    m.WriteU8(c.S1, (byte)c.V0);
                    c.S0 = (uint)(sbyte)m.ReadU8(c.SP + 64);
                    if ((int)c.S0 < 0) {
                        c.S1 = c.SP + 65;
                    } else {
                        c.S1 = c.SP + 65;
                        c.V0 = (2147680256);
                        c.S2 = c.V0 - 2292;
                        c.S4 = c.S2 + 2;
                        c.S3 = c.S2 - 4;
                        // Each byte indexes 12-byte entries at a fixed table. Routine 2148013176
                        // returns a pointer to a 12-byte destination, which receives three words:
                        // a packed position, then the entry's word at −4 and its word at 0. S5
                        // advances 8 per byte.
                        while (true) {
                            c.A1 = (2621440);
                            c.A0 = m.ReadU32(c.SP + 192);
                            c.A1 = c.A1 | 16504;
                            c.RA = (2147667872);
                            Dispatcher.Call(c, m, 2148013176);
                            c.A0 = c.S0 << 1;
                            c.A0 = c.A0 + c.S0;
                            c.A0 = c.A0 << 2;
                            c.V1 = c.A0 + c.S2;
                            c.A2 = c.V0;
                            c.V0 = c.A0 + c.S4;
                            c.A0 = c.A0 + c.S3;
                            c.V1 = (uint)m.ReadU16(c.V1);
                            c.V0 = (uint)m.ReadU16(c.V0);
                            // The first word holds x in its low 16 bits, S5 minus half the entry's
                            // signed halfword at +0. Its high 16 bits hold y, S6 minus (half the
                            // halfword at +2, less 19).
                            c.V1 = c.V1 << 16;
                            c.V1 = (uint)((int)c.V1 >> 17);
                            c.V1 = c.S5 - c.V1;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            c.V0 = c.V0 - 19;
                            c.V0 = c.S6 - c.V0;
                            c.V0 = c.V0 << 16;
                            c.V1 = c.V1 + c.V0;
                            m.WriteU32(c.A2, c.V1);
                            c.V0 = m.ReadU32(c.A0);
                            m.WriteU32(c.A2 + 4, c.V0);
                            c.V0 = m.ReadU32(c.A0 + 4);
                            c.S5 = c.S5 + 8;
                            m.WriteU32(c.A2 + 8, c.V0);
                            c.S0 = (uint)(sbyte)m.ReadU8(c.S1);
                            if ((int)c.S0 < 0) break;
                            c.S1 = c.S1 + 1;
                            Irq.Poll(c, m);
                        }
                        c.S1 = c.S1 + 1;
                    }
                    c.V0 = (2147680256);
                    // A halfword from a fixed address is passed with the SP+192 value to routine
                    // 2147998276 once the whole string has been written.
                    c.A1 = (uint)m.ReadU16(c.V0 - 2288);
                    c.A0 = m.ReadU32(c.SP + 192);
                    c.RA = (2147668008);
                    Dispatcher.Call(c, m, 2147998276);
                    break;
                case 2147668008:
                    break;
                default:
                    // The table value is treated as a code address and dispatched. The method then
                    // returns at once, without the register restore below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // The register restore is placed after the table branch so that the no-output case, and
        // every path where S7 is 12 or more, still restores the saved registers and releases the
        // 192-byte frame.
        c.RA = m.ReadU32(c.SP + 188);
        c.FP = m.ReadU32(c.SP + 184);
        c.S7 = m.ReadU32(c.SP + 180);
        c.S6 = m.ReadU32(c.SP + 176);
        c.S5 = m.ReadU32(c.SP + 172);
        c.S4 = m.ReadU32(c.SP + 168);
        c.S3 = m.ReadU32(c.SP + 164);
        c.S2 = m.ReadU32(c.SP + 160);
        c.S1 = m.ReadU32(c.SP + 156);
        c.S0 = m.ReadU32(c.SP + 152);
        c.SP = c.SP + 192;
    }
}
