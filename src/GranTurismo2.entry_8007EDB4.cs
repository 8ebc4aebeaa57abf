/*
 * Runs, as its own entry, the step that checks the buffer 0x50C bytes into the structure at
 * SP+0x48, followed by the same second dispatch and write-back as entry_8007ED14. When 0x80082B78
 * returns zero and the buffer begins with the 16-bit value 0x434D, S3 advances, S7 restarts and
 * the table at 0x800905D8 is used. Otherwise the flags are reset and control leaves through the
 * dispatcher to 0x8007ED8C.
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
    /// The caller's 0x48-byte frame must be live, because the method reads SP+0x10 through SP+0x48
    /// and pops that frame on the normal path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007EDB4(CpuContext c, IMemory m)
    {
        c.A3 = m.ReadU32(c.SP + 0x00000048);
        c.A0 = c.A3 + 0x50C;
        c.RA = 0x8007EDC0;
        Dispatcher.Call(c, m, 0x80082B78);
        // A nonzero result skips the comparison and takes the reset path below, as a mismatch
        // does.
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
                c.S3 = c.S3 + 0x00000001;
            }
            else
            {
                // On a match, S3 moves to the next state, S7 restarts at 0, and bytes 606, 607 and
                // 608 become 1, 0 and 0 before the second dispatch.
                c.S3 = c.S3 + 0x00000001;
                c.S7 = 0x00000000;
                c.V0 = 0x00000001;
                m.WriteU8(c.S1 + 606, (byte)c.V0);
                m.WriteU8(c.S1 + 607, 0x00);
                m.WriteU8(c.S1 + 608, 0x00);
                goto L_8007F080;
            }
        }
        // Reset path: FP becomes 3 and bytes 606/607/608 become 0/1/0. After an interrupt poll,
        // control continues at 0x8007ED8C through the dispatcher. The method then returns with no
        // write-back or register restore of its own, and S3 keeps any increment from a mismatch.
        c.FP = 0x00000003;
        c.V0 = 0x00000001;
        m.WriteU8(c.S1 + 606, 0x00);
        m.WriteU8(c.S1 + 607, (byte)c.V0);
        m.WriteU8(c.S1 + 608, 0x00);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x8007ED8C);
        return;
        // A nonzero word at SP+0x14 skips the second dispatch. Otherwise S3 from 1 to 7 selects a
        // call from the table at 0x800905D8, with the byte at S1+603 as its first argument.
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
            // Unlisted table targets go to the dispatcher and end the method before the
            // write-back.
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
            // A nonzero result from whichever call ran clears S4 before S4 is stored.
            L_8007EEB8:
            if (c.V0 != 0x00)
            {
                c.S4 = 0x00000000;
            }
        }
        // Stores the byte at SP+0x10 and S4 into the structure, and S3, FP and S7 under S1. FP
        // values other than 1 also update byte 605 and clear byte 611. The method then restores
        // the saved registers and pops the frame.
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
