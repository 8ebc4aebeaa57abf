/*
 * Emits a block of formatted entries through routines reached by Dispatcher.Call, passing
 * arguments in A0–A3 and in stack slots from SP+16 to SP+28. S5 and S6 are the base horizontal and
 * vertical offsets, and S4 is a row cursor that grows by 9 for each row emitted. A byte flag
 * chooses between a loop over a window of five or six records from the table at the address held
 * in SP+136, and a single entry that is looked up and emitted. When S7 is below 12, an address
 * table picks the next step: one case builds a byte string of small indices and writes a 12-byte
 * block for each index, one case goes straight to the exit, and any other entry is dispatched and
 * the method returns at once. The exit path reloads RA, FP and S0–S7 from the frame and pops 192
 * bytes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002CAB8(CpuContext c, IMemory m) {
    uint _t;
    // S4 starts 50 below the lowered S6 and serves as the row cursor. FP = 6 is used only to size
    // the window below, before it is reset to 2.
    c.S6 = c.S6 - 18u;
    c.S4 = c.S6 + 50u;
    c.FP = 6u;
    c.A0 = c.SP + 32u;
    c.A1 = 2149318656u;
    c.A1 = c.A1 + 27748u;
    c.A2 = c.S5 + 4u;
    c.A3 = c.S6 + 38u;
    // The fifth argument slot is set to zero for this call.
    m.WriteU32(c.SP + 16u, 0u);
    c.RA = 2147666656u;
    Dispatcher.Call(c, m, 2147921040u);
    // Fills three halfwords at 2147680256−1824: S5+2 at +0, S6+33 at +2, and the previous call's
    // V0 plus 5 at +4.
    c.A2 = 2147680256u;
    c.A1 = c.A2 - 1824u;
    c.V1 = c.S5 + 2u;
    _t = m.ReadU32(c.SP + 192u);
    c.A0 = _t;
    c.V0 = c.V0 + 5u;
    m.WriteU16(c.A2 - 1824u, (ushort)c.V1);
    m.WriteU16(c.A1 + 4u, (ushort)c.V0);
    c.V0 = c.S6 + 33u;
    m.WriteU16(c.A1 + 2u, (ushort)c.V0);
    c.RA = 2147666696u;
    Dispatcher.Call(c, m, 2147923836u);
    c.V0 = 2148204544u;
    c.T0 = m.ReadU32(c.SP + 136u);
    c.V0 = (uint)m.ReadU8(c.V0 - 27364u);
    // S3 is the signed record count, read from the halfword at offset 4 of the record whose
    // address is held in SP+136.
    c.S3 = (uint)(short)m.ReadU16(c.T0 + 4u);
    // A zero flag byte selects the windowed loop; any other value emits one looked-up entry.
    if (c.V0 == 0u) {
        c.T0 = m.ReadU32(c.SP + 140u);
        // The first index is S3−5, or S3−6 when SP+140 is nonzero. For example, with S3 = 8 and
        // SP+140 = 0, indices 3 to 7 are visited, which is five rows.
        if (c.T0 == 0u) {
            c.V1 = c.FP - 1u;
            c.V0 = c.S3 - c.V1;
        } else {
            c.V1 = c.FP - 1u;
            c.V0 = c.S3 - 1u;
            c.V0 = c.V0 - c.V1;
        }
        c.S2 = c.V0;
        c.S1 = c.SP + 64u;
        // FP is reset only after the start index has been computed from FP = 6. From here on, 2 is
        // both the shift amount and the last stack argument.
        c.FP = 2u;
        // Computes S0 = S2·20 + 8 as ((S2<<2)+S2)<<2 + 8, which is the byte offset of the word in
        // 20-byte records. For S2 = 3 this gives 68.
        c.V0 = c.S2 << (int)(c.FP & 31);
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << (int)(c.FP & 31);
        c.S0 = c.V0 + 8u;
        while (true) {
            c.V0 = (uint)((int)c.S2 < (int)c.S3 ? 1 : 0);
            if (c.V0 == 0u) break;
            // Negative indices, which occur when S3 is below the window size, are skipped, but S0
            // still advances so the offsets stay aligned.
            if ((int)c.S2 >= 0) {
                c.T0 = m.ReadU32(c.SP + 136u);
                c.V0 = c.T0 + c.S0;
                c.A1 = m.ReadU32(c.V0);
                c.A0 = c.S1;
                c.RA = 2147666944u;
                Dispatcher.Call(c, m, 2147911476u);
                c.A0 = c.SP + 32u;
                c.A1 = c.S1;
                c.A2 = c.S5 + 70u;
                c.A3 = c.S4;
                c.T0 = 7u;
                m.WriteU32(c.SP + 16u, c.T0);
                c.T0 = 5u;
                m.WriteU32(c.SP + 20u, c.T0);
                m.WriteU32(c.SP + 24u, 0u);
                m.WriteU32(c.SP + 28u, c.FP);
                c.RA = 2147666988u;
                Dispatcher.Call(c, m, 2147922932u);
                // S4 moves down only for rows that are actually emitted.
                c.S4 = c.S4 + 9u;
            }
            c.S0 = c.S0 + 20u;
            c.S2 = c.S2 + 1u;
            // Lets pending interrupts run once per iteration.
            Irq.Poll(c, m);
        }
    } else {
        // Passes the result of the routine at 2147733988, minus one, as an index to 2147869560
        // together with the table base.
        c.T0 = m.ReadU32(c.SP + 196u);
        c.A0 = c.T0 + 44u;
        c.RA = 2147667016u;
        Dispatcher.Call(c, m, 2147733988u);
        c.A0 = m.ReadU32(c.SP + 136u);
        c.A1 = c.V0 - 1u;
        c.RA = 2147667028u;
        Dispatcher.Call(c, m, 2147869560u);
        c.S0 = c.SP + 64u;
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.RA = 2147667044u;
        Dispatcher.Call(c, m, 2147911476u);
        c.A0 = c.SP + 32u;
        c.A1 = c.S0;
        c.S3 = c.S5 + 70u;
        c.A2 = c.S3;
        c.A3 = c.S4;
        // The trailing arguments 7, 5 and 2 are kept in S2, S1 and S0 so the second call with the
        // same arguments can reuse them.
        c.S2 = 7u;
        c.S1 = 5u;
        c.S0 = 2u;
        m.WriteU32(c.SP + 16u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, c.S0);
        c.RA = 2147667096u;
        Dispatcher.Call(c, m, 2147922932u);
        c.A0 = c.SP + 32u;
        c.A1 = 2147680256u;
        c.A1 = c.A1 - 3464u;
        // Places the next string at A2 = S5 + 70 − V0, where V0 is returned by the previous call.
        // For V0 = 100, A2 is S5 − 30.
        c.V0 = c.V0 - 70u;
        c.A2 = c.S5 - c.V0;
        c.A3 = c.S4;
        m.WriteU32(c.SP + 16u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, c.S0);
        c.RA = 2147667140u;
        Dispatcher.Call(c, m, 2147922932u);
        c.A0 = c.SP + 32u;
        c.A1 = 2147680256u;
        c.A1 = c.A1 - 3460u;
        c.A2 = c.S3;
        c.A3 = c.S4;
        m.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147667168u;
        Dispatcher.Call(c, m, 2147921040u);
        c.S4 = c.S4 + 9u;
    }
    // A nonzero SP+140 skips the derived value and goes straight to the S7 check.
    c.T0 = m.ReadU32(c.SP + 140u);
    if (c.T0 != 0u) {
        c.V0 = (uint)(c.S7 < 12u ? 1 : 0);
    } else {
        c.V0 = (uint)(c.S7 < 12u ? 1 : 0);
        c.V0 = 2147745792u;
        c.V1 = m.ReadU32(c.V0 + 28516u);
        c.V0 = 2863267840u;
        c.V0 = c.V0 | 43691u;
        ulong _q_cd_4 = (ulong)c.V1 * (ulong)c.V0;
        c.LO = (uint)_q_cd_4;
        c.HI = (uint)(_q_cd_4 >> 32);
        c.A0 = 2443313152u;
        c.V0 = 2147680256u;
        // Computes 1000·n from the low nibble n as ((n·31)·4 + n)·8. For n = 3 this is 3000.
        c.V1 = (uint)m.ReadU8(c.V0 - 1948u);
        c.A0 = c.A0 | 46021u;
        c.V1 = c.V1 & 15u;
        c.V0 = c.V1 << 5;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.A2 = c.HI;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        long _p_cd_6 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)_p_cd_6;
        c.HI = (uint)(_p_cd_6 >> 32);
        c.T0 = m.ReadU32(c.SP + 196u);
        c.S0 = c.SP + 64u;
        c.A1 = m.ReadU32(c.T0 + 1964u);
        c.A0 = c.S0;
        c.V1 = c.A2 >> 1;
        c.A2 = c.V1 - c.A1;
        c.T1 = c.HI;
        c.A1 = c.T1 + c.V0;
        c.A1 = (uint)((int)c.A1 >> 9);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A1 = c.A1 - c.V0;
        // A1 = (word / 3) − word at [SP+196]+1964 + the quotient from above.
        c.A1 = c.A2 + c.A1;
        c.RA = 2147667308u;
        Dispatcher.Call(c, m, 2147911476u);
        c.A0 = c.SP + 32u;
        c.A1 = c.S0;
        c.A2 = c.S5 + 70u;
        c.A3 = c.S4;
        c.V0 = 7u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 5u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 2u;
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, c.V0);
        c.RA = 2147667356u;
        Dispatcher.Call(c, m, 2147922932u);
        // The compare is repeated because the calls overwrite V0.
        c.V0 = (uint)(c.S7 < 12u ? 1 : 0);
    }
    // The compare is unsigned, so a negative S7 also takes the zero branch.
    if (c.V0 == 0u) {
        c.V0 = 2147680256u;
    } else {
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 3400u;
        // Reads a 4-byte entry indexed by S7 from the table at 2147680256−3400. Two target
        // addresses are handled inline, and any other is dispatched as the rest of the method.
        c.V1 = c.S7 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        uint _sw_cd_re0 = c.V0;
        if (_sw_cd_re0 != 2147667396u) {
            // Entry 2147668008 does no work and goes to the exit.
            if (_sw_cd_re0 != 2147668008u) {
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        } else {
            c.A0 = c.SP + 32u;
            c.A1 = 2149318656u;
            c.A1 = c.A1 + 27728u;
            c.A2 = c.S5 + 4u;
            c.A3 = c.S6 + 8u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147667424u;
            Dispatcher.Call(c, m, 2147921040u);
            c.A0 = c.SP + 32u;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12592u;
            c.RA = 2147667440u;
            Dispatcher.Call(c, m, 2147998336u);
            c.T0 = m.ReadU32(c.SP + 196u);
            // A2 = min(word at SP+144, max(1, halfword)), using signed compares. A halfword of 0
            // with SP+144 = 5 gives 1; a halfword of 9 with SP+144 = 5 gives 5.
            c.A2 = (uint)(short)m.ReadU16(c.T0 + 1588u);
            if ((int)c.A2 <= 0) {
                c.A2 = 1u;
            }
            c.T0 = m.ReadU32(c.SP + 144u);
            c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S1 = c.SP + 64u;
            } else {
                c.S1 = c.SP + 64u;
                c.A2 = c.T0;
            }
            bool _digits;
            c.V0 = 6u;
            // The digit-string path runs when S7 is 1, 6 or 10. Other values take the two-number
            // path, with V0 preloaded to 0x66666667 for it.
            if (c.S7 == c.V0) {
                c.S5 = c.S5 + 12u;
                _digits = true;
            } else {
                c.S5 = c.S5 + 12u;
                c.V0 = (uint)((int)c.S7 < 7 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    c.V0 = 10u;
                    _digits = c.S7 == c.V0;
                    c.V0 = 1717960704u;
                } else {
                    c.V0 = 1u;
                    _digits = c.S7 == c.V0;
                    c.V0 = 1717960704u;
                }
                if (!_digits) {
                    c.V0 = c.V0 | 26215u;
                }
            }
            if (_digits) {
                // Clamping to 999 keeps the value to at most three characters.
                c.V0 = (uint)((int)c.A2 < 1000 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S3 = c.SP + 128u;
                } else {
                    c.S3 = c.SP + 128u;
                    c.A2 = 999u;
                }
                c.A0 = c.S3;
                c.A1 = 2147680256u;
                c.A1 = c.A1 - 3456u;
                c.RA = 2147667576u;
                // The routine at 2148060980 fills SP+128 from the format at 2147680256−3456 and
                // A2. The routine at 2148061124 then returns its byte count in S0.
                Dispatcher.Call(c, m, 2148060980u);
                c.A0 = c.S3;
                c.RA = 2147667584u;
                Dispatcher.Call(c, m, 2148061124u);
                c.S0 = c.V0;
                if ((int)c.S0 <= 0) {
                    c.S2 = 0u;
                } else {
                    c.S2 = 0u;
                    c.A0 = c.S3;
                    // Copies each byte minus 48 into SP+64, so '7' becomes 7.
                    while (true) {
                        c.V0 = c.A0 + c.S2;
                        c.V0 = (uint)m.ReadU8(c.V0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = c.V0 - 48u;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                        if (c.V0 == 0u) break;
                        c.S1 = c.S1 + 1u;
                        Irq.Poll(c, m);
                    }
                    // S1 ends one byte past the last byte written. With a count of 0 nothing is
                    // written.
                    c.S1 = c.S1 + 1u;
                }
                // S5 += (4 − len)·8 right-aligns the digits; a length of 2 moves S5 by 16.
                c.V0 = 4u;
                c.V0 = c.V0 - c.S0;
                c.V0 = c.V0 << 3;
                c.S5 = c.S5 + c.V0;
            } else {
                // Signed division by 10 via multiply-high and a shift right of 2, minus the sign
                // bit. 57 gives 5.
                long _p_cd_9 = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)_p_cd_9;
                c.HI = (uint)(_p_cd_9 >> 32);
                c.V0 = (uint)((int)c.A2 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 2);
                c.S0 = c.V1 - c.V0;
                // A zero tens digit is not written; S5 moves 8 instead so the ones digit keeps its
                // place.
                if (c.S0 != 0u) {
                    m.WriteU8(c.S1, (byte)c.S0);
                    c.S1 = c.S1 + 1u;
                } else {
                    c.S5 = c.S5 + 8u;
                }
                c.V0 = 1717960704u;
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = c.V0 | 26215u;
                long _p_cd_10 = (long)(int)c.T0 * (long)(int)c.V0;
                c.LO = (uint)_p_cd_10;
                c.HI = (uint)(_p_cd_10 >> 32);
                c.V0 = c.S0 << 2;
                c.V0 = c.V0 + c.S0;
                c.V0 = c.V0 << 1;
                // The ones digit is A2 − 10·tens, so 57 − 50 = 7.
                c.V0 = c.A2 - c.V0;
                m.WriteU8(c.S1, (byte)c.V0);
                c.S1 = c.S1 + 1u;
                // Byte 11 separates the two numbers.
                c.V0 = 11u;
                m.WriteU8(c.S1, (byte)c.V0);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 2);
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = (uint)((int)c.T0 >> 31);
                c.S0 = c.V1 - c.V0;
                // A zero tens digit of the second number is also dropped, but without an S5 shift.
                // A2 = 7 with SP+144 = 12 gives the bytes 7, 11, 1, 2, with S5 advanced by 8.
                if (c.S0 == 0u) {
                    c.S1 = c.S1 + 1u;
                } else {
                    c.S1 = c.S1 + 1u;
                    m.WriteU8(c.S1, (byte)c.S0);
                    c.S1 = c.S1 + 1u;
                }
                c.V0 = c.S0 << 2;
                c.V0 = c.V0 + c.S0;
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = c.V0 << 1;
                c.V0 = c.T0 - c.V0;
                m.WriteU8(c.S1, (byte)c.V0);
                c.S1 = c.S1 + 1u;
            }
            // 0xFF terminates the string; it reads back as signed −1 and stops the loop.
            c.V0 = uint.MaxValue;
            m.WriteU8(c.S1, (byte)c.V0);
            // If the first byte is negative, no blocks are written.
            c.S0 = (uint)(sbyte)m.ReadU8(c.SP + 64u);
            if ((int)c.S0 < 0) {
                c.S1 = c.SP + 65u;
            } else {
                c.S1 = c.SP + 65u;
                c.V0 = 2147680256u;
                // Each index selects a 12-byte table entry. Halfwords are read at +0 and +2 from
                // S2, and words at S2−4 and S2.
                c.S2 = c.V0 - 2292u;
                c.S4 = c.S2 + 2u;
                c.S3 = c.S2 - 4u;
                while (true) {
                    c.A1 = 2621440u;
                    c.A0 = m.ReadU32(c.SP + 192u);
                    c.A1 = c.A1 | 16504u;
                    c.RA = 2147667872u;
                    // The routine returns in V0 the address of a 12-byte block, which the
                    // following lines fill.
                    Dispatcher.Call(c, m, 2148013176u);
                    c.A0 = c.S0 << 1;
                    c.A0 = c.A0 + c.S0;
                    c.A0 = c.A0 << 2;
                    c.V1 = c.A0 + c.S2;
                    c.A2 = c.V0;
                    c.V0 = c.A0 + c.S4;
                    c.A0 = c.A0 + c.S3;
                    c.V1 = (uint)m.ReadU16(c.V1);
                    c.V0 = (uint)m.ReadU16(c.V0);
                    // Each halfword is sign-extended and halved by <<16 then an arithmetic >>17.
                    // The low half gets S5 − h0/2 and the high half gets S6 − (h1/2 − 19); for S5
                    // = 100 and h0 = 8 the low half is 96.
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.V1 = c.S5 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V0 = c.V0 - 19u;
                    c.V0 = c.S6 - c.V0;
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32(c.A2, c.V1);
                    c.V0 = m.ReadU32(c.A0);
                    m.WriteU32(c.A2 + 4u, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    // Every block advances S5 by a fixed 8, whatever its width.
                    c.S5 = c.S5 + 8u;
                    m.WriteU32(c.A2 + 8u, c.V0);
                    c.S0 = (uint)(sbyte)m.ReadU8(c.S1);
                    if ((int)c.S0 < 0) break;
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            c.V0 = 2147680256u;
            // Finishes by calling 2147998276 with the word at SP+192 and the halfword at
            // 2147680256−2288.
            c.A1 = (uint)m.ReadU16(c.V0 - 2288u);
            c.A0 = m.ReadU32(c.SP + 192u);
            c.RA = 2147668008u;
            Dispatcher.Call(c, m, 2147998276u);
        }
    }
    // These offsets must match where RA, FP and S0–S7 were stored in the 192-byte frame.
    c.RA = m.ReadU32(c.SP + 188u);
    c.FP = m.ReadU32(c.SP + 184u);
    c.S7 = m.ReadU32(c.SP + 180u);
    c.S6 = m.ReadU32(c.SP + 176u);
    c.S5 = m.ReadU32(c.SP + 172u);
    c.S4 = m.ReadU32(c.SP + 168u);
    c.S3 = m.ReadU32(c.SP + 164u);
    c.S2 = m.ReadU32(c.SP + 160u);
    c.S1 = m.ReadU32(c.SP + 156u);
    c.S0 = m.ReadU32(c.SP + 152u);
    c.SP = c.SP + 192u;
    }
}
