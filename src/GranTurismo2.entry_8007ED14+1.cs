/*
 * Runs one step of a state machine kept in the context registers. S3 from 1 to 7 picks a code
 * address from the table at 0x800905B8, and that step works on flag bytes and records under S1 and
 * on the buffer 0x50C bytes into the structure whose pointer sits at SP+0x48. A second table at
 * 0x800905D8, also indexed by S3, then picks one call that takes the byte at S1+603 as its first
 * argument. At the end S3, FP and S7 are written back under S1, and the saved registers are
 * reloaded from a 0x48-byte frame that the caller must already have built. entry_8007ED44 runs the
 * same code starting from the case_0 step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// S3 holds the current state, S7 a per-state counter and S5 an optional function address. The
    /// method pops 0x48 bytes of stack that it never pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007ED14(CpuContext c, IMemory m)
    {
        // Subtracting one and comparing unsigned maps S3 = 1..7 to slots 0..6. S3 = 0 wraps to
        // 0xFFFFFFFF, so it fails the test, as does any S3 above 7, and control falls to case_7.
        c.V1 = c.S3 - 1;
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0x00)
        {
            m.WriteU8(c.S1 + 611, 0x00);
        }
        else
        {
            m.WriteU8(c.S1 + 611, 0x00);
            // The slot address is 0x800905B8 + 4 * (S3 - 1); for S3 = 4 that is 0x800905C4.
            c.V0 = 0x80090000;
            c.V0 = c.V0 + 0x5B8;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8007ED44: goto case_0;
                case 0x8007ED54: goto case_1;
                case 0x8007EDB4: goto case_3;
                case 0x8007EE10: goto case_4;
                case 0x8007EE54: goto case_5;
                case 0x8007EEBC: goto case_7;
                default: break;
            }
            // Any other target runs through the dispatcher, and the method returns at once without
            // the write-back and register restore.
            Dispatcher.Call(c, m, c.V0);
            return;
            // S3 becomes 3 either way. A zero byte at S1+607 jumps straight to the second
            // dispatch; a nonzero one falls into case_1.
            case_0:
            c.V0 = (uint)m.ReadU8(c.S1 + 607);
            if (c.V0 == 0x00)
            {
                c.S3 = 0x00000003;
                goto L_8007F080;
            }
            else
            {
                c.S3 = 0x00000003;
            }
            // A nonzero S5 is called with A0 = 0 and the words at SP+0x18 and SP+0x1C. A nonzero
            // result becomes the new S3 and ends the step.
            case_1:
            if (c.S5 != 0x00)
            {
                c.A1 = m.ReadU32(c.SP + 0x00000018);
                c.A2 = m.ReadU32(c.SP + 0x0000001C);
                c.A0 = 0x00000000;
                c.RA = 0x8007ED6C;
                Dispatcher.Call(c, m, c.S5);
                c.S3 = c.V0;
                if (c.S3 != 0x00)
                {
                    goto L_8007F080;
                }
            }
            // FP becomes 0 when byte 606 is set and 3 when it is clear.
            c.V0 = (uint)m.ReadU8(c.S1 + 606);
            if (c.V0 != 0x00)
            {
                c.FP = 0x00000000;
                goto L_8007F004;
            }
            c.FP = 0x00000000;
            c.FP = 0x00000003;
            // Also reached from case_3. S4 is zeroed, and when byte 604 is clear, bit 0 of the
            // word at SP+0x10 is flipped.
            L_8007F004:
            c.V0 = (uint)m.ReadU8(c.S1 + 604);
            if (c.V0 != 0x00)
            {
                c.S4 = 0x00000000;
                goto L_8007F04C;
            }
            c.S4 = 0x00000000;
            c.T0 = m.ReadU32(c.SP + 0x00000010);
            c.T0 = c.T0 ^ 0x00000001;
            m.WriteU32(c.SP + 0x00000010, c.T0);
            // S3 takes S4, which is 0 here, so the range test at L_8007F080 fails and 0 is the
            // state byte saved at exit.
            L_8007F04C:
            c.S3 = c.S4;
            goto L_8007F080;
            // Calls 0x80082B78 on the buffer. Only a zero result leads to comparing the buffer's
            // first 16 bits with 0x434D.
            case_3:
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.A0 = c.A3 + 0x50C;
            c.RA = 0x8007EDC0;
            Dispatcher.Call(c, m, 0x80082B78);
            if (c.V0 != 0x00)
            {
                c.V0 = 0x0000434D;
            }
            else
            {
                c.V0 = 0x0000434D;
                c.T0 = m.ReadU32(c.SP + 0x00000048);
                c.V1 = (uint)m.ReadU16(c.T0 + 0x50C);
                if (c.V1 != c.V0)
                {
                    // On this path S3 is later set to 0 at L_8007F04C.
                    c.S3 = c.S3 + 0x00000001;
                }
                else
                {
                    // A match advances S3, restarts S7 at 0 and sets bytes 606/607/608 to 1/0/0.
                    c.S3 = c.S3 + 0x00000001;
                    c.S7 = 0x00000000;
                    c.V0 = 0x00000001;
                    m.WriteU8(c.S1 + 606, (byte)c.V0);
                    m.WriteU8(c.S1 + 607, 0x00);
                    m.WriteU8(c.S1 + 608, 0x00);
                    goto L_8007F080;
                }
            }
            // After a nonzero result or a mismatch, FP becomes 3 and the flags become 0/1/0.
            // Interrupts are polled before control jumps back to L_8007F004.
            c.FP = 0x00000003;
            c.V0 = 0x00000001;
            m.WriteU8(c.S1 + 606, 0x00);
            m.WriteU8(c.S1 + 607, (byte)c.V0);
            m.WriteU8(c.S1 + 608, 0x00);
            Irq.Poll(c, m);
            goto L_8007F004;
            // Each pass stores one word into a 20-entry array at S1+0x1EC, indexed by S7. The word
            // is the buffer's first 32 bits when 0x80082B78 returns 0, and 0 otherwise.
            case_4:
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.S0 = 0x00000000;
            c.A0 = c.A3 + 0x50C;
            c.RA = 0x8007EE20;
            Dispatcher.Call(c, m, 0x80082B78);
            if (c.V0 != 0x00)
            {
                c.V0 = c.S7 << 2;
            }
            else
            {
                c.V0 = c.S7 << 2;
                c.T0 = m.ReadU32(c.SP + 0x00000048);
                c.S0 = m.ReadU32(c.T0 + 0x50C);
            }
            // For S7 = 19 the slot is S1 + 0x1EC + 76 = S1 + 0x238. S7 then reaches 20 (0x14), is
            // reset to 0, and case_7 advances S3. Below 20, S3 does not change.
            c.V0 = c.S1 + c.V0;
            m.WriteU32(c.V0 + 0x000001EC, c.S0);
            c.S7 = c.S7 + 0x00000001;
            c.V0 = 0x00000014;
            if (c.S7 != c.V0)
            {
                goto L_8007F080;
            }
            c.S7 = 0x00000000;
            goto case_7;
            // Fills one 32-byte record per pass at S1 + 12 + 32 * S7. S7 is incremented before the
            // calls, so the calls receive the new count.
            case_5:
            c.V0 = c.S7 << 5;
            c.S7 = c.S7 + 0x00000001;
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.V0 = c.V0 + 0x0000000C;
            c.S0 = c.S1 + c.V0;
            c.S2 = c.S0;
            c.S6 = c.A3 + 0x50C;
            c.A0 = c.S6;
            c.RA = 0x8007EE78;
            Dispatcher.Call(c, m, 0x80082B78);
            // A zero result calls 0x800829D8 with the record, the new S7 and the buffer; otherwise
            // 0x8008299C gets only the record.
            if (c.V0 != 0x00)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S7;
                c.A2 = c.S6;
                c.RA = 0x8007EE8C;
                Dispatcher.Call(c, m, 0x800829D8);
                c.V0 = 0x0000000F;
                goto L_8007F018;
            }
            c.A0 = c.S2;
            c.RA = 0x8007EE9C;
            Dispatcher.Call(c, m, 0x8008299C);
            c.V0 = 0x0000000F;
            // At S7 = 15 the last record ends at S1 + 12 + 480 = S1 + 0x1EC, where case_4's array
            // starts. Until then S3 stays the same.
            L_8007F018:
            if (c.S7 != c.V0)
            {
                c.V0 = 0x00000001;
                goto L_8007F080;
            }
            // When done, byte 607 is set, 0x800826C8 is called with S1, and control polls
            // interrupts and loops back to case_1 with S7 left at 15.
            c.V0 = 0x00000001;
            m.WriteU8(c.S1 + 607, (byte)c.V0);
            c.A0 = c.S1;
            c.RA = 0x8007EEB4;
            Dispatcher.Call(c, m, 0x800826C8);
            Irq.Poll(c, m);
            goto case_1;
        }
        case_7:
        c.S3 = c.S3 + 0x00000001;
        // A nonzero word at SP+0x14 skips the second dispatch. Otherwise the same 1..7 test on S3
        // applies, with the byte at S1+603 loaded into S0.
        L_8007F080:
        c.T0 = m.ReadU32(c.SP + 0x00000014);
        if (c.T0 != 0x00)
        {
            c.V1 = c.S3 - 1;
            goto L_8007F354;
        }
        c.V1 = c.S3 - 1;
        c.S0 = (uint)m.ReadU8(c.S1 + 603);
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0x00)
        {
            c.V0 = 0x80090000;
        }
        else
        {
            c.V0 = 0x80090000;
            // The second table lies 0x20 bytes past the first. Unlisted targets go to the
            // dispatcher with an early return, as in the first table.
            c.V0 = c.V0 + 0x5D8;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8007EEFC: goto case_10;
                case 0x8007EF0C: goto case_11;
                case 0x8007EF1C: goto case_12;
                case 0x8007EF38: goto case_13;
                case 0x8007EF54: goto case_14;
                case 0x8007EF7C: goto case_15;
                case 0x8007EF9C: goto case_16;
                default: break;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            case_10:
            c.A0 = c.S0;
            c.RA = 0x8007EF04;
            Dispatcher.Call(c, m, 0x80086E38);
            goto L_8007EEB8;
            case_11:
            c.A0 = c.S0;
            c.RA = 0x8007EF14;
            Dispatcher.Call(c, m, 0x80086DF8);
            goto L_8007EEB8;
            // Cases 12 to 15 all call 0x80086E48 with S0. The second and third arguments are: 0
            // and the buffer; S7 + 16 and the buffer; the result of 0x8008264C(S1, S7 + 1) and the
            // buffer; or the words that the pointers at SP+0x18 and SP+0x1C point to. case_16
            // passes case_15's arguments to 0x80086E58.
            case_12:
            c.A0 = c.S0;
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = 0x00000000;
            c.A2 = c.A3 + 0x50C;
            c.RA = 0x8007EF30;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_13:
            c.A0 = c.S0;
            c.T0 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = c.S7 + 16;
            c.A2 = c.T0 + 0x50C;
            c.RA = 0x8007EF4C;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_14:
            c.A0 = c.S1;
            c.A1 = c.S7 + 1;
            c.RA = 0x8007EF60;
            Dispatcher.Call(c, m, 0x8008264C);
            c.A0 = c.S0;
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = c.V0;
            c.A2 = c.A3 + 0x50C;
            c.RA = 0x8007EF74;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_15:
            c.T0 = m.ReadU32(c.SP + 0x00000018);
            c.A3 = m.ReadU32(c.SP + 0x0000001C);
            c.A1 = m.ReadU32(c.T0);
            c.A2 = m.ReadU32(c.A3);
            c.A0 = c.S0;
            c.RA = 0x8007EF94;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_16:
            c.T0 = m.ReadU32(c.SP + 0x00000018);
            c.A3 = m.ReadU32(c.SP + 0x0000001C);
            c.A1 = m.ReadU32(c.T0);
            c.A2 = m.ReadU32(c.A3);
            c.A0 = c.S0;
            c.RA = 0x8007EFB4;
            Dispatcher.Call(c, m, 0x80086E58);
            // A nonzero result from whichever call ran clears S4.
            L_8007EEB8:
            if (c.V0 != 0x00)
            {
                c.S4 = 0x00000000;
            }
        }
        // The byte at SP+0x10 goes to offset 0x3A and S4 to offset 0x38 of the structure at
        // SP+0x48. S3 goes to byte 609, FP to byte 610 and S7 to the word at S1+4.
        L_8007F354:
        c.A3 = (uint)m.ReadU8(c.SP + 0x00000010);
        c.T0 = m.ReadU32(c.SP + 0x00000048);
        c.V0 = 0x00000001;
        m.WriteU8(c.T0 + 0x3A, (byte)c.A3);
        m.WriteU16(c.T0 + 0x38, (ushort)c.S4);
        m.WriteU8(c.S1 + 609, (byte)c.S3);
        m.WriteU8(c.S1 + 610, (byte)c.FP);
        // With FP equal to 1, bytes 605 and 611 keep their values; any other FP is copied to 605
        // and 611 is cleared.
        if (c.FP == c.V0)
        {
            m.WriteU32(c.S1 + 0x00000004, c.S7);
        }
        else
        {
            m.WriteU32(c.S1 + 0x00000004, c.S7);
            m.WriteU8(c.S1 + 605, (byte)c.FP);
            m.WriteU8(c.S1 + 611, 0x00);
        }
        // RA is reloaded but not jumped through; control leaves by the plain C# return.
        c.RA = m.ReadU32(c.SP + 0x00000044);
        c.FP = m.ReadU32(c.SP + 0x00000040);
        c.S7 = m.ReadU32(c.SP + 0x0000003C);
        c.S6 = m.ReadU32(c.SP + 0x00000038);
        c.S5 = m.ReadU32(c.SP + 0x00000034);
        c.S4 = m.ReadU32(c.SP + 0x00000030);
        c.S3 = m.ReadU32(c.SP + 0x0000002C);
        c.S2 = m.ReadU32(c.SP + 0x00000028);
        c.S1 = m.ReadU32(c.SP + 0x00000024);
        c.S0 = m.ReadU32(c.SP + 0x00000020);
        c.SP = c.SP + 0x00000048;
    }

    /// <summary>
    /// This is a separate entry at the address that case_0 stands for. It runs case_0, falls into
    /// case_1, then the second dispatch and write-back, without the first table or cases 3, 4, 5
    /// and 7. Like entry_8007ED14, it pops a frame it did not push.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007ED44(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU8(c.S1 + 607);
        if (c.V0 == 0x00)
        {
            c.S3 = 0x00000003;
            goto L_8007F080;
        }
        else
        {
            c.S3 = 0x00000003;
        }
        if (c.S5 != 0x00)
        {
            c.A1 = m.ReadU32(c.SP + 0x00000018);
            c.A2 = m.ReadU32(c.SP + 0x0000001C);
            c.A0 = 0x00000000;
            c.RA = 0x8007ED6C;
            Dispatcher.Call(c, m, c.S5);
            c.S3 = c.V0;
            if (c.S3 != 0x00)
            {
                goto L_8007F080;
            }
        }
        c.V0 = (uint)m.ReadU8(c.S1 + 606);
        if (c.V0 != 0x00)
        {
            c.FP = 0x00000000;
            goto L_8007F004;
        }
        c.FP = 0x00000000;
        c.FP = 0x00000003;
        L_8007F004:
        c.V0 = (uint)m.ReadU8(c.S1 + 604);
        if (c.V0 != 0x00)
        {
            c.S4 = 0x00000000;
            goto L_8007F04C;
        }
        c.S4 = 0x00000000;
        c.T0 = m.ReadU32(c.SP + 0x00000010);
        c.T0 = c.T0 ^ 0x00000001;
        m.WriteU32(c.SP + 0x00000010, c.T0);
        L_8007F04C:
        c.S3 = c.S4;
        L_8007F080:
        c.T0 = m.ReadU32(c.SP + 0x00000014);
        if (c.T0 != 0x00)
        {
            c.V1 = c.S3 - 1;
            goto L_8007F354;
        }
        c.V1 = c.S3 - 1;
        c.S0 = (uint)m.ReadU8(c.S1 + 603);
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0x00)
        {
            c.V0 = 0x80090000;
        }
        else
        {
            c.V0 = 0x80090000;
            c.V0 = c.V0 + 0x5D8;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 0x8007EEFC: goto case_10;
                case 0x8007EF0C: goto case_11;
                case 0x8007EF1C: goto case_12;
                case 0x8007EF38: goto case_13;
                case 0x8007EF54: goto case_14;
                case 0x8007EF7C: goto case_15;
                case 0x8007EF9C: goto case_16;
                default: break;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            case_10:
            c.A0 = c.S0;
            c.RA = 0x8007EF04;
            Dispatcher.Call(c, m, 0x80086E38);
            goto L_8007EEB8;
            case_11:
            c.A0 = c.S0;
            c.RA = 0x8007EF14;
            Dispatcher.Call(c, m, 0x80086DF8);
            goto L_8007EEB8;
            case_12:
            c.A0 = c.S0;
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = 0x00000000;
            c.A2 = c.A3 + 0x50C;
            c.RA = 0x8007EF30;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_13:
            c.A0 = c.S0;
            c.T0 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = c.S7 + 16;
            c.A2 = c.T0 + 0x50C;
            c.RA = 0x8007EF4C;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_14:
            c.A0 = c.S1;
            c.A1 = c.S7 + 1;
            c.RA = 0x8007EF60;
            Dispatcher.Call(c, m, 0x8008264C);
            c.A0 = c.S0;
            c.A3 = m.ReadU32(c.SP + 0x00000048);
            c.A1 = c.V0;
            c.A2 = c.A3 + 0x50C;
            c.RA = 0x8007EF74;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_15:
            c.T0 = m.ReadU32(c.SP + 0x00000018);
            c.A3 = m.ReadU32(c.SP + 0x0000001C);
            c.A1 = m.ReadU32(c.T0);
            c.A2 = m.ReadU32(c.A3);
            c.A0 = c.S0;
            c.RA = 0x8007EF94;
            Dispatcher.Call(c, m, 0x80086E48);
            goto L_8007EEB8;
            case_16:
            c.T0 = m.ReadU32(c.SP + 0x00000018);
            c.A3 = m.ReadU32(c.SP + 0x0000001C);
            c.A1 = m.ReadU32(c.T0);
            c.A2 = m.ReadU32(c.A3);
            c.A0 = c.S0;
            c.RA = 0x8007EFB4;
            Dispatcher.Call(c, m, 0x80086E58);
            L_8007EEB8:
            if (c.V0 != 0x00)
            {
                c.S4 = 0x00000000;
            }
        }
        L_8007F354:
        c.A3 = (uint)m.ReadU8(c.SP + 0x00000010);
        c.T0 = m.ReadU32(c.SP + 0x00000048);
        c.V0 = 0x00000001;
        m.WriteU8(c.T0 + 0x3A, (byte)c.A3);
        m.WriteU16(c.T0 + 0x38, (ushort)c.S4);
        m.WriteU8(c.S1 + 609, (byte)c.S3);
        m.WriteU8(c.S1 + 610, (byte)c.FP);
        if (c.FP == c.V0)
        {
            m.WriteU32(c.S1 + 0x00000004, c.S7);
        }
        else
        {
            m.WriteU32(c.S1 + 0x00000004, c.S7);
            m.WriteU8(c.S1 + 605, (byte)c.FP);
            m.WriteU8(c.S1 + 611, 0x00);
        }
        c.RA = m.ReadU32(c.SP + 0x00000044);
        c.FP = m.ReadU32(c.SP + 0x00000040);
        c.S7 = m.ReadU32(c.SP + 0x0000003C);
        c.S6 = m.ReadU32(c.SP + 0x00000038);
        c.S5 = m.ReadU32(c.SP + 0x00000034);
        c.S4 = m.ReadU32(c.SP + 0x00000030);
        c.S3 = m.ReadU32(c.SP + 0x0000002C);
        c.S2 = m.ReadU32(c.SP + 0x00000028);
        c.S1 = m.ReadU32(c.SP + 0x00000024);
        c.S0 = m.ReadU32(c.SP + 0x00000020);
        c.SP = c.SP + 0x00000048;
    }
}
