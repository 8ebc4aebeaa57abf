/*
 * Two methods of the partial class that update, in pairs, words and halfwords of records reached
 * through registers and through the area at the fixed address 528482304. Index 0 and 1 step inside
 * each record, and the outer record stride is 2880 bytes. func_800465E0 saves its callee-saved
 * registers and loops over A1 records starting at A0. For each pair it picks a case from a
 * selector byte through a table of code addresses, either moving two words at offset 12 or
 * recomputing the pair of words at offset 1144. entry_80046344 works on a stack frame it finds
 * already filled, adjusts the words at offset 1588, watches the sign of their difference and hands
 * control to the dispatcher at 0x80045B28. Helpers are reached only through Dispatcher.Call, and
 * Irq.Poll runs after every loop pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Reads stack slots SP+16, +20, +32, +36, +48 and +52 without writing them first, so they must
    /// hold values on entry, as must S0, S1, S3, S5, S6 and T0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80046344(CpuContext c, IMemory m)
    {
        // Two words from S5+144 and S5+148 (the second plus T0) are parked at SP+24 and SP+28; the
        // loop picks one per index as SP+24+4*S3.
        c.V0 = m.ReadU32(c.S5 + 144);
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = m.ReadU32(c.S5 + 148);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 28, c.V0);
        // S0 and the span S3 - S0 go into the S6 record at 116 and 120 before S3 is reused as the
        // loop index.
        c.V0 = c.S3 - c.S0;
        m.WriteU32(c.S6 + 116, c.S0);
        m.WriteU32(c.S6 + 120, c.V0);
        // When the flag at SP+36 equals 1, word[S1+1588] - word[S1+1592] is saved at SP+40 so the
        // check after the loop can compare its sign with the updated difference; S3 is zeroed on
        // both paths.
        c.T2 = m.ReadU32(c.SP + 36);
        c.T1 = 1;
        if (c.T2 != c.T1) {
            c.S3 = 0;
        }
        else {
            c.S3 = 0;
            c.V1 = m.ReadU32(c.S1 + 1588);
            c.V0 = m.ReadU32(c.S1 + 1592);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.SP + 40, c.V1);
        }
        // S2 walks the words at S1+1588 and S1+1592 with stride 4, and FP walks the value from
        // SP+48 with the same stride so FP+528482304+116 gives one word per index; SP+44 keeps the
        // unmoved start.
        c.T2 = m.ReadU32(c.SP + 48);
        c.S2 = c.S1;
        c.FP = c.T2;
        m.WriteU32(c.SP + 44, c.T2);
        // Runs for S3 = 0 and 1; an index whose byte at S5+10+S3 is zero makes no writes.
        while (true) {
            c.V0 = ((int)c.S3 < 2) ? 1U : 0U;
            if (c.V0 == 0) { c.V0 = c.S5 + c.S3; break; }
            c.V0 = c.S5 + c.S3;
            c.V0 = m.ReadU8(c.V0 + 10);
            if (c.V0 == 0) {
                c.S0 = 0;
            }
            else {
                c.S0 = 0;
                // V1 = 4*S3 indexes both the parked words at SP+24 and the words at SP+16; the old
                // word at S2+1588 is kept in S7 for the check below.
                c.V1 = c.S3 << 2;
                c.V0 = c.SP + c.V1;
                c.V0 = m.ReadU32(c.V0 + 24);
                c.S7 = m.ReadU32(c.S2 + 1588);
                if (c.V0 == 0) {
                    c.S4 = c.S3 << 1;
                }
                else {
                    // The helper at 0x80086084 gets the parked word sign-extended to 64 bits in
                    // A2:A3 and, in A0:A1, (word[FP+528482304+116] + word[SP+16+4*S3])
                    // sign-extended and shifted left by 16, built by moving the top 16 bits of A0
                    // into A1. Its result and the word at 528482304 go to 0x80075A94, whose result
                    // becomes S0.
                    c.S4 = c.S3 << 1;
                    c.A2 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 31);
                    c.T1 = 528482304;
                    c.V0 = c.FP + c.T1;
                    c.V1 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 116);
                    c.V1 = m.ReadU32(c.V1 + 16);
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 31);
                    c.A1 = c.A1 << 16;
                    c.V0 = c.A0 >> 16;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 16;
                    c.RA = 0x80046414;
                    Dispatcher.Call(c, m, 0x80086084);
                    c.A1 = 528482304;
                    c.A1 = m.ReadU32(c.A1);
                    c.A0 = c.V0;
                    c.RA = 0x80046424;
                    Dispatcher.Call(c, m, 0x80075A94);
                    c.S0 = c.V0;
                }
                // A0 = 2*S3+1 and the shifts give 104*A0: 2A0+A0 = 3A0, shifted by 2 is 12A0, plus
                // A0 is 13A0, shifted by 3 is 104A0; for S3 = 1, A0 = 3 gives 312, so the halfword
                // is read at S1+312+1142.
                c.A0 = c.S4 + 1;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                // The signed halfword plus S0 is halved; adding the sign bit before the arithmetic
                // shift rounds toward zero, so -3 becomes -1, not -2.
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142);
                c.T1 = 528482304;
                c.V0 = c.V0 + c.S0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                // The halved value is added to the word at S2+1588 and written back before the
                // check below, which may reset it to 0.
                c.V1 = m.ReadU32(c.S2 + 1588);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.A1 = c.V1 + c.V0;
                // V1 = (16*S3 - 2*S3)*4 = 56*S3 and V0 = (8*A0 - A0)*4 = 28*(2*S3+1), so with
                // SP+44 and 528482304 they address two words 28 bytes apart; for S3 = 1 the
                // offsets are 56 and 84.
                c.V1 = c.S3 << 4;
                c.V1 = c.V1 - c.S4;
                c.V1 = c.V1 << 2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                m.WriteU32(c.S2 + 1588, c.A1);
                c.T2 = m.ReadU32(c.SP + 44);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.T2;
                c.V1 = c.V1 + c.T1;
                c.V0 = c.V0 + c.T2;
                c.V0 = c.V0 + c.T1;
                c.V1 = m.ReadU32(c.V1 + 4);
                c.V0 = m.ReadU32(c.V0 + 4);
                c.V1 = c.V1 + c.V0;
                // When those two words sum to zero, the new 1588 word stands and the halfword
                // below gets S0 unchanged.
                if (c.V1 == 0) {
                    c.A0 = c.A1;
                }
                else {
                    c.A0 = c.A1;
                    c.A1 = c.S7;
                    c.RA = 0x800464B4;
                    // The helper at 0x80075BF4 gets the new word and the old one in S7; the 1588
                    // word is kept only when the result is non-negative and the old word is
                    // nonzero, otherwise it and S0 are cleared to 0.
                    Dispatcher.Call(c, m, 0x80075BF4);
                    if ((int)c.V0 >= 0) {
                        if (c.S7 != 0) {
                            c.V1 = c.S4 + 1;
                            goto L_80046458;
                        }
                        c.V1 = c.S4 + 1;
                    }
                    m.WriteU32(c.S2 + 1588, 0);
                    c.S0 = 0;
                }
                c.V1 = c.S4 + 1;
                L_80046458:
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                // The halfword read above at S1+104*(2*S3+1)+1142 gets S0, which is 0 when the
                // parked word was zero or the reset ran.
                m.WriteU16(c.V0 + 1142, (ushort)c.S0);
            }
            c.FP = c.FP + 4;
            c.S2 = c.S2 + 4;
            c.S3 = c.S3 + 1;
            Irq.Poll(c, m);
            continue;
        }
        // With the flag still 1, the new difference is compared with the one saved at SP+40; the
        // block runs only when the sign crossed: old > 0 and new <= 0, or old < 0 and new >= 0. An
        // old value of 0 never triggers it.
        c.T2 = m.ReadU32(c.SP + 36);
        c.T1 = 1;
        if (c.T2 == c.T1) {
            c.V1 = m.ReadU32(c.S1 + 1588);
            c.V0 = m.ReadU32(c.S1 + 1592);
            c.T2 = m.ReadU32(c.SP + 40);
            if ((int)c.T2 <= 0) {
                c.V1 = c.V1 - c.V0;
            }
            else {
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 <= 0) goto L_800464E8;
            }
            c.T1 = m.ReadU32(c.SP + 40);
            if ((int)c.T1 >= 0 || (int)c.V1 < 0) goto L_800465D0;
            L_800464E8:
            c.V0 = m.ReadU8(c.S5 + 3);
            c.T2 = 1;
            c.V1 = c.T2 - c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 1588);
            c.V1 = c.S1 + c.V1;
            m.WriteU32(c.V1 + 1588, c.V0);
            // The unsigned test (byte - 4) < 2 holds only when the byte at S5 is 4 or 5; then the
            // byte at S1+1596 is set to 1.
            c.V0 = m.ReadU8(c.S5);
            c.V0 = c.V0 - 4;
            c.V0 = (c.V0 < 2) ? 1U : 0U;
            if (c.V0 == 0) {
                c.T1 = c.T2;
            }
            else {
                c.T1 = c.T2;
                m.WriteU8(c.S1 + 1596, (byte)c.T1);
            }
        }
        L_800465D0:
        c.S6 = c.S6 + 144;
        c.T2 = m.ReadU32(c.SP + 48);
        c.T1 = m.ReadU32(c.SP + 52);
        c.T2 = c.T2 + 144;
        m.WriteU32(c.SP + 48, c.T2);
        c.T2 = m.ReadU32(c.SP + 32);
        c.T1 = c.T1 + 2880;
        m.WriteU32(c.SP + 52, c.T1);
        c.T2 = c.T2 + 1;
        m.WriteU32(c.SP + 32, c.T2);
        Irq.Poll(c, m);
        // Control continues at 0x80045B28 through the dispatcher without setting RA, with the
        // registers and stack slots left here.
        Dispatcher.Call(c, m, 0x80045B28);
    }

    /// <summary>
    /// A0 is the first record address and A1 the signed record count; a count of zero or less skips
    /// the loop and only restores registers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800465E0(CpuContext c, IMemory m)
    {
        // Builds a 120-byte frame: callee-saved registers go to SP+80..116 and A1 to SP+124; SP+40
        // holds the address SP+16, a two-word list later filled with the slot pointers S3 and S0;
        // SP+68 and SP+72 start at 4 and 0.
        c.SP = c.SP - 120;
        c.A3 = c.SP + 16;
        c.T0 = 4;
        m.WriteU32(c.SP + 116, c.RA);
        m.WriteU32(c.SP + 112, c.FP);
        m.WriteU32(c.SP + 108, c.S7);
        m.WriteU32(c.SP + 104, c.S6);
        m.WriteU32(c.SP + 100, c.S5);
        m.WriteU32(c.SP + 96, c.S4);
        m.WriteU32(c.SP + 92, c.S3);
        m.WriteU32(c.SP + 88, c.S2);
        m.WriteU32(c.SP + 84, c.S1);
        m.WriteU32(c.SP + 80, c.S0);
        m.WriteU32(c.SP + 124, c.A1);
        m.WriteU32(c.SP + 24, 0);
        m.WriteU32(c.SP + 40, c.A3);
        m.WriteU32(c.SP + 68, c.T0);
        m.WriteU32(c.SP + 72, 0);
        m.WriteU32(c.SP + 76, c.A0);
        // Outer loop: SP+24 counts up to the count at SP+124, and SP+76 holds the record base.
        while (true) {
            c.A3 = m.ReadU32(c.SP + 24);
            c.T0 = m.ReadU32(c.SP + 124);
            c.V0 = ((int)c.A3 < (int)c.T0) ? 1U : 0U;
            if (c.V0 == 0) { c.A3 = 104; break; }
            c.A3 = 104;
            // Per record, the inner counter SP+32 and offsets SP+52 and SP+60 restart at 0 and
            // SP+44 at 104; S7 = base+44 and S5 = base+924 anchor the fields, and S3 = 528482304 +
            // SP+68 is the first 56-byte slot.
            c.T0 = m.ReadU32(c.SP + 76);
            m.WriteU32(c.SP + 32, 0);
            m.WriteU32(c.SP + 44, c.A3);
            m.WriteU32(c.SP + 52, 0);
            m.WriteU32(c.SP + 60, 0);
            c.S7 = c.T0 + 44;
            c.A3 = c.T0 + 924;
            c.T0 = c.A3;
            m.WriteU32(c.SP + 48, c.S7);
            c.S4 = c.S7;
            c.S5 = c.T0;
            m.WriteU32(c.SP + 56, c.T0);
            c.T0 = m.ReadU32(c.SP + 68);
            c.FP = c.S4;
            m.WriteU32(c.SP + 28, c.A3);
            c.A3 = 28;
            m.WriteU32(c.SP + 64, c.A3);
            c.A3 = 528482304;
            c.A3 = c.T0 + c.A3;
            m.WriteU32(c.SP + 36, c.A3);
            // The signed halfword at S7+1790 is stored as a word at 528482304, which the
            // 0x80075A94 calls below read back.
            c.V0 = m.ReadU16(c.S7 + 1790);
            c.V0 = (uint)(short)c.V0;
            c.S3 = c.A3;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            // Pair loop for i = 0 and 1: S4 = S7+208*i and S7+SP+44 = S7+104+208*i are two entries
            // 104 bytes apart, S3 and S0 = S3+28 are two slots whose words at 12 get moved, and
            // the selector byte is at base+924+10+i.
            while (true) {
                c.T0 = m.ReadU32(c.SP + 32);
                c.V0 = ((int)c.T0 < 2) ? 1U : 0U;
                if (c.V0 == 0) break;
                c.A3 = m.ReadU32(c.SP + 36);
                c.T0 = m.ReadU32(c.SP + 64);
                m.WriteU32(c.SP + 16, c.S3);
                c.V0 = c.A3 + c.T0;
                c.A3 = m.ReadU32(c.SP + 44);
                c.T0 = m.ReadU32(c.SP + 28);
                // SP+16 and SP+20 get S3 and S0 so the list at SP+40 can walk them.
                c.S0 = c.V0;
                m.WriteU32(c.SP + 20, c.V0);
                c.A0 = m.ReadU32(c.S4 + 1144);
                c.V0 = c.S7 + c.A3;
                c.A3 = m.ReadU32(c.SP + 32);
                c.V0 = m.ReadU32(c.V0 + 1144);
                c.V1 = c.T0 + c.A3;
                c.V1 = m.ReadU8(c.V1 + 10);
                // S2 is the signed gap between the two entries' words at 1144; its sign sets the
                // direction of the moves below.
                c.S2 = c.A0 - c.V0;
                c.V0 = (c.V1 < 8) ? 1U : 0U;
                uint ld_t_1;
                if (c.V0 == 0) {
                    c.S6 = 0;
                }
                else {
                    // Selector bytes below 8 jump through the table at 2147745792+0x6D5C indexed
                    // by 4*byte; the four known targets are local labels, and any other address
                    // goes to the dispatcher, after which this method returns at once. Bytes of 8
                    // or more reach the second dispatch with S6 = 0.
                    c.S6 = 0;
                    c.V0 = 2147745792;
                    c.V0 = c.V0 + 0x6D5C;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    ld_t_1 = c.V0;
                    if (ld_t_1 <= 0x800467D4) {
                        if (ld_t_1 == 0x80046720) goto L_80046720;
                        if (ld_t_1 == 0x800467D4) goto L_800467D4;
                    }
                    else {
                        if (ld_t_1 == 0x80046824) goto L_80046824;
                        if (ld_t_1 == 0x800468A0) goto L_800468A0;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    // A1 is the word at 528482304+116+SP+52+SP+72; when negative it is negated and
                    // the word at base+924+28+SP+52 is used, else the word at S5+20. The
                    // 0x80075BF4 result is raised to at least the word at S5+12.
                    L_80046720:
                    c.T0 = m.ReadU32(c.SP + 52);
                    c.A3 = m.ReadU32(c.SP + 72);
                    c.V0 = c.T0 + c.A3;
                    c.T0 = 528482304;
                    c.V0 = c.V0 + c.T0;
                    c.A1 = m.ReadU32(c.V0 + 116);
                    if ((int)c.A1 >= 0) {
                        c.A0 = m.ReadU32(c.S5 + 20);
                    }
                    else {
                        c.A3 = m.ReadU32(c.SP + 28);
                        c.T0 = m.ReadU32(c.SP + 52);
                        c.V0 = c.A3 + c.T0;
                        c.A0 = m.ReadU32(c.V0 + 28);
                        c.A1 = 0 - c.A1;
                    }
                    c.RA = 0x80046774;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    c.A2 = c.V0;
                    c.A1 = m.ReadU32(c.S5 + 12);
                    c.V0 = ((int)c.A2 < (int)c.A1) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.A2 = c.A1;
                    }
                    // If the byte at FP+1562 is set, the gap d = word[S3+12] - word[S0+12] is
                    // checked: when -2*A2 <= d <= 2*A2 the case ends with S6 = 1, forcing selector
                    // 1 below; otherwise the byte is cleared and the move runs. For A2 = 5, d = 8
                    // ends the case and d = 11 clears it.
                    c.V0 = m.ReadU8(c.FP + 1562);
                    if (c.V0 == 0) goto L_800461E4;
                    c.V0 = m.ReadU32(c.S3 + 12);
                    c.V1 = m.ReadU32(c.S0 + 12);
                    c.A0 = c.V0 - c.V1;
                    c.V1 = c.A2 << 1;
                    c.V0 = ((int)c.V1 < (int)c.A0) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.V0 = 0 - c.V1;
                    }
                    else {
                        c.V0 = 0 - c.V1;
                        c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                        if (c.V0 == 0) {
                            goto L_800467D4;
                        }
                    }
                    m.WriteU8(c.FP + 1562, 0);
                    goto L_800461E4;
                    L_800467D4:
                    c.S6 = 1;
                    goto L_800468A0;
                    // Moves by A2: for S2 > 0 the S3 word drops and the S0 word rises, for S2 < 0
                    // the reverse, and for S2 = 0 neither changes.
                    L_800461E4:
                    if ((int)c.S2 > 0) {
                        c.V0 = m.ReadU32(c.S3 + 12);
                        c.V0 = c.V0 - c.A2;
                        m.WriteU32(c.S3 + 12, c.V0);
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V0 = c.V0 + c.A2;
                        goto L_800464A4;
                    }
                    if ((int)c.S2 >= 0) goto L_800468A0;
                    c.V0 = m.ReadU32(c.S3 + 12);
                    c.V0 = c.V0 + c.A2;
                    m.WriteU32(c.S3 + 12, c.V0);
                    c.V0 = m.ReadU32(c.S0 + 12);
                    c.V0 = c.V0 - c.A2;
                    goto L_800464A4;
                    // The helper gets S2 twice, its result is capped at the word at S5+12, then it
                    // is called again with the word at S5+20; that result is the step, applied
                    // with the same sign rule.
                    L_80046824:
                    c.A0 = c.S2;
                    c.A1 = c.S2;
                    c.RA = 0x80046830;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    c.V1 = m.ReadU32(c.S5 + 12);
                    c.A1 = c.V0;
                    c.V0 = ((int)c.V1 < (int)c.A1) ? 1U : 0U;
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.A0 = m.ReadU32(c.S5 + 20);
                    c.RA = 0x80046854;
                    Dispatcher.Call(c, m, 0x80075BF4);
                    if ((int)c.S2 <= 0) {
                        c.V1 = c.V0;
                    }
                    else {
                        c.V1 = c.V0;
                        c.V0 = m.ReadU32(c.S3 + 12);
                        c.V0 = c.V0 - c.V1;
                        m.WriteU32(c.S3 + 12, c.V0);
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V0 = c.V0 + c.V1;
                        goto L_800464A4;
                    }
                    if ((int)c.S2 >= 0) goto L_800468A0;
                    c.V0 = m.ReadU32(c.S3 + 12);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.S3 + 12, c.V0);
                    c.V0 = m.ReadU32(c.S0 + 12);
                    c.V0 = c.V0 - c.V1;
                    L_800464A4:
                    m.WriteU32(c.S0 + 12, c.V0);
                }
                // Second dispatch on the same selector, or 1 when S6 was set: 0 runs the loop over
                // both slots, 1 resets the pair from 0x80075A5C, and any other value recomputes
                // the pair from the gap.
                L_800468A0:
                c.A3 = m.ReadU32(c.SP + 28);
                c.T0 = m.ReadU32(c.SP + 32);
                c.V0 = c.A3 + c.T0;
                c.S1 = m.ReadU8(c.V0 + 10);
                if (c.S6 != 0) {
                    c.S1 = 1;
                }
                if (c.S1 == 0) {
                    c.V0 = 1;
                }
                else {
                    c.V0 = 1;
                    if (c.S1 == c.V0) {
                        c.A2 = 0xFFFFFFFD;
                        goto L_800465C4;
                    }
                    c.A2 = 0xFFFFFFFD;
                    goto L_800469DC;
                }
                // For j = 0 and 1, S1 walks the pointer list at SP+16, and S0 = S7 + 104*(SP+60 +
                // j) + 1120 is the matching entry; for i = 1, SP+60 = 2, so j = 1 gives 104*3+1120
                // = 1432.
                c.S2 = 0;
                c.S6 = c.S5;
                c.S1 = m.ReadU32(c.SP + 40);
                while (true) {
                    c.V0 = ((int)c.S2 < 2) ? 1U : 0U;
                    if (c.V0 == 0) { c.A2 = 0xFFFFFFFC; goto L_800465D0; }
                    c.A2 = 0xFFFFFFFC;
                    c.V0 = m.ReadU32(c.S1);
                    c.A3 = m.ReadU32(c.SP + 60);
                    c.A1 = m.ReadU32(c.S6 + 136);
                    c.V1 = c.A3 + c.S2;
                    c.A0 = m.ReadU32(c.V0 + 12);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + 1120;
                    c.S0 = c.S7 + c.V0;
                    c.RA = 0x80046924;
                    // The slot word at 12 and the word at S6+136 go through 0x80075B04, then, with
                    // the word at 528482304, through 0x80075A94; the result is averaged with the
                    // halfword at S0+22, rounding toward zero, and added to the word at S0+24.
                    Dispatcher.Call(c, m, 0x80075B04);
                    c.A0 = 528482304;
                    c.A0 = m.ReadU32(c.A0);
                    c.A1 = c.V0;
                    c.RA = 0x80046934;
                    Dispatcher.Call(c, m, 0x80075A94);
                    c.A1 = c.V0;
                    c.V1 = m.ReadU16(c.S0 + 22);
                    c.V1 = (uint)(short)c.V1;
                    c.A0 = m.ReadU32(c.S0 + 24);
                    c.V1 = c.A1 + c.V1;
                    c.V0 = c.V1 >> 31;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.S1);
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.V0 = m.ReadU32(c.V0);
                    // When the slot's first word is nonzero, a positive old S0+24 word with a
                    // negative sum, an old word of 0, or a negative old word with a positive sum
                    // sets both the new word and the stored halfword to 0.
                    if (c.V0 == 0) {
                        c.V1 = c.A0 + c.V1;
                    }
                    else {
                        c.V1 = c.A0 + c.V1;
                        if ((int)c.A0 > 0) {
                            if ((int)c.V1 >= 0) goto L_800465AC;
                            c.V1 = 0;
                        }
                        else {
                            if ((int)c.A0 < 0 && (int)c.V1 <= 0) goto L_800465AC;
                            c.V1 = 0;
                        }
                        c.A1 = c.V1;
                    }
                    L_800465AC:
                    c.S1 = c.S1 + 4;
                    c.S2 = c.S2 + 1;
                    // The halfword at S0+22 keeps the unaveraged result in A1, not the sum written
                    // at S0+24.
                    m.WriteU16(c.S0 + 22, (ushort)c.A1);
                    m.WriteU32(c.S0 + 24, c.V1);
                    Irq.Poll(c, m);
                }
                // Selector 1: both entries' words at 1144 get one value from 0x80075A5C, called
                // with the signed halfword at base+924+116+2*i and the word at S7+4*i+1588, and
                // the halfword at S4+1142 is cleared.
                L_800465C4:
                c.T0 = m.ReadU32(c.SP + 56);
                c.A3 = m.ReadU32(c.SP + 48);
                c.A0 = m.ReadU16(c.T0 + 116);
                c.A0 = (uint)(short)c.A0;
                c.A1 = m.ReadU32(c.A3 + 1588);
                c.RA = 0x800469C0;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.T0 = m.ReadU32(c.SP + 44);
                c.V1 = c.S7 + c.T0;
                m.WriteU32(c.V1 + 1144, c.V0);
                m.WriteU32(c.S4 + 1144, c.V0);
                m.WriteU16(c.S4 + 1142, 0);
                goto L_800465D0;
                // The slot gap word[S3+12] - word[S0+12] goes through 0x80075B04 with the word at
                // S5+136, then 0x80075A94; half of S2 plus the average of that result and the
                // halfword at S4+1142 becomes S0, each half rounded toward zero. For S2 = 7,
                // result 4 and halfword 2: 3 + 3 = 6.
                L_800469DC:
                c.V0 = m.ReadU32(c.SP + 16);
                c.V1 = m.ReadU32(c.SP + 20);
                c.V0 = m.ReadU32(c.V0 + 12);
                c.A0 = m.ReadU32(c.V1 + 12);
                c.A1 = m.ReadU32(c.S5 + 136);
                c.A0 = c.V0 - c.A0;
                c.RA = 0x800469F8;
                Dispatcher.Call(c, m, 0x80075B04);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 0x80046A08;
                Dispatcher.Call(c, m, 0x80075A94);
                c.A0 = c.V0;
                c.V1 = c.S2 >> 31;
                c.V1 = c.S2 + c.V1;
                c.V0 = m.ReadU16(c.S4 + 1142);
                c.S0 = (uint)((int)c.V1 >> 1);
                c.V0 = (uint)(short)c.V0;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.S0 = c.S0 + c.V0;
                // The 64-bit product S2*S0 is used here only as a sign test on its low word: a
                // negative value zeroes S0, and for selector 3 or 4 also sets the byte at FP+1562
                // read by the first case.
                long mult2 = (long)((int)c.S2) * (long)((int)c.S0);
                c.LO = (uint)mult2;
                c.HI = (uint)(mult2 >> 32);
                c.A3 = c.LO;
                if ((int)c.A3 >= 0) {
                    c.V0 = c.S1 - 3;
                }
                else {
                    c.V0 = c.S1 - 3;
                    c.S0 = 0;
                    c.V0 = (c.V0 < 2) ? 1U : 0U;
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                    }
                    else {
                        c.A0 = c.S0;
                        c.V0 = 1;
                        m.WriteU8(c.FP + 1562, (byte)c.V0);
                    }
                }
                m.WriteU16(c.S4 + 1142, (ushort)c.A0);
                c.T0 = m.ReadU32(c.SP + 56);
                c.A3 = m.ReadU32(c.SP + 48);
                c.A0 = m.ReadU16(c.T0 + 116);
                c.A0 = (uint)(short)c.A0;
                c.A1 = m.ReadU32(c.A3 + 1588);
                c.RA = 0x80046A74;
                Dispatcher.Call(c, m, 0x80075A5C);
                // Entry S4 gets the helper value + S0 and the partner entry value - S0, so their
                // gap is 2*S0.
                c.V1 = c.V0 + c.S0;
                m.WriteU32(c.S4 + 1144, c.V1);
                c.T0 = m.ReadU32(c.SP + 44);
                c.V0 = c.V0 - c.S0;
                c.V1 = c.S7 + c.T0;
                m.WriteU32(c.V1 + 1144, c.V0);
                // Advances the pair cursors: entries by 208, FP by 1, S5, SP+48 and SP+52 by 4,
                // SP+56 and SP+60 by 2, S3 and SP+64 by 56.
                L_800465D0:
                c.S4 = c.S4 + 208;
                c.FP = c.FP + 1;
                c.S5 = c.S5 + 4;
                c.S3 = c.S3 + 56;
                c.A3 = m.ReadU32(c.SP + 44);
                c.T0 = m.ReadU32(c.SP + 48);
                c.A3 = c.A3 + 208;
                m.WriteU32(c.SP + 44, c.A3);
                c.A3 = m.ReadU32(c.SP + 52);
                c.T0 = c.T0 + 4;
                m.WriteU32(c.SP + 48, c.T0);
                c.T0 = m.ReadU32(c.SP + 56);
                c.A3 = c.A3 + 4;
                m.WriteU32(c.SP + 52, c.A3);
                c.A3 = m.ReadU32(c.SP + 60);
                c.T0 = c.T0 + 2;
                m.WriteU32(c.SP + 56, c.T0);
                c.T0 = m.ReadU32(c.SP + 64);
                c.A3 = c.A3 + 2;
                m.WriteU32(c.SP + 60, c.A3);
                c.A3 = m.ReadU32(c.SP + 32);
                c.T0 = c.T0 + 56;
                m.WriteU32(c.SP + 64, c.T0);
                c.A3 = c.A3 + 1;
                m.WriteU32(c.SP + 32, c.A3);
                Irq.Poll(c, m);
            }
            // Outer step: SP+68 and SP+72 grow by 144 and the record base at SP+76 by 2880.
            c.T0 = m.ReadU32(c.SP + 68);
            c.A3 = m.ReadU32(c.SP + 72);
            c.T0 = c.T0 + 144;
            m.WriteU32(c.SP + 68, c.T0);
            c.T0 = m.ReadU32(c.SP + 76);
            c.A3 = c.A3 + 144;
            m.WriteU32(c.SP + 72, c.A3);
            c.A3 = m.ReadU32(c.SP + 24);
            c.T0 = c.T0 + 2880;
            c.A3 = c.A3 + 1;
            m.WriteU32(c.SP + 76, c.T0);
            m.WriteU32(c.SP + 24, c.A3);
            Irq.Poll(c, m);
        }
        // Restores the saved registers and releases the 120-byte frame.
        c.RA = m.ReadU32(c.SP + 116);
        c.FP = m.ReadU32(c.SP + 112);
        c.S7 = m.ReadU32(c.SP + 108);
        c.S6 = m.ReadU32(c.SP + 104);
        c.S5 = m.ReadU32(c.SP + 100);
        c.S4 = m.ReadU32(c.SP + 96);
        c.S3 = m.ReadU32(c.SP + 92);
        c.S2 = m.ReadU32(c.SP + 88);
        c.S1 = m.ReadU32(c.SP + 84);
        c.S0 = m.ReadU32(c.SP + 80);
        c.SP = c.SP + 120;
    }
}
