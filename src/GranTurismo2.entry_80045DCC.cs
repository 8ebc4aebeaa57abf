/*
 * Runs one pass of a per-entry loop over a CpuContext register file and IMemory. It derives a
 * value from the record at S5 according to the mode byte at S5+0. The flag byte at S1+0x63C and
 * the frame word at SP+0x24 then pick one of three update paths, and these adjust the word pair at
 * S1+0x634/0x638 and the output words at S6+0x74/0x78. Helpers are reached only through
 * Dispatcher.Call, with arguments in A0-A3 and the result read back from V0, while frame words at
 * SP+0x10..0x34 carry state between steps. The pass ends by advancing its cursors and counter and
 * continuing at 0x80045B28.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class GranTurismo2
{
    /// <summary>
    /// Expects S1, S3, S5, S6 and the frame words to be set on entry. Nothing is returned directly:
    /// all results go to memory, then to the tail call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80045DCC(CpuContext c, IMemory m)
    {
        // Mode 6 and mode 4 derive A0 from the halfword at S5+4, and every other mode calls
        // 0x800459A8. S0 starts at 0 so paths that bypass the S0 assignment further down still see
        // zero.
        c.V1 = m.ReadU8(c.S5 + 0);
        c.V0 = 6;
        c.S0 = 0;
        if (c.V1 != c.V0) goto L_80045DE4;
        // The halfword is sign-extended, so 0xFFFE becomes -2 before it goes to 0x80075A5C with S3
        // as the second argument.
        c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
        c.A1 = c.S3;
        c.RA = 0x80045DE8;
        Dispatcher.Call(c, m, 0x80075A5C);

        c.A0 = c.V0;
        goto L_80045E94;
        L_80045DE4:
        c.V0 = 4;
        // A0 = S1 is the first argument for 0x800459A8 in the remaining modes; mode 4 overwrites
        // it straight away.
        c.A0 = c.S1;
        if (c.V1 != c.V0) goto L_80045E34;
        c.A0 = (uint)(short)m.ReadU16(c.S5 + 4);
        c.V0 = 0x1000;
        // A halfword of 0x1000, a non-positive S3, or 0x100 at S1+0x618 each yield the sentinel
        // instead of a call to 0x80075BF4.
        if (c.A0 == c.V0) goto L_80045E40;
        c.V0 = 0x100;
        if ((int)(c.S3) <= 0) goto L_80045E40;
        c.V1 = m.ReadU16(c.S1 + 0x618);
        if (c.V1 != c.V0) goto L_80045E4C;
        L_80045E40:
        c.A0 = 0x7FFF0000;
        c.A0 = c.A0 | 0xFFFF;
        goto L_80045E94;
        L_80045E4C:
        c.A1 = c.S3;
        c.RA = 0x80045E38;
        Dispatcher.Call(c, m, 0x80075BF4);

        c.A0 = c.V0;
        goto L_80045E94;
        L_80045E34:
        c.A2 = m.ReadU32(c.SP + 0x10);
        c.A3 = m.ReadU32(c.SP + 0x14);
        c.A1 = c.S3;
        c.RA = 0x80045E50;
        Dispatcher.Call(c, m, 0x800459A8);

        c.A0 = c.V0;
        c.V0 = 0x7FFF0000;
        c.V0 = c.V0 | 0xFFFF;
        // A sentinel result is passed on unchanged; any other result goes through 0x80075BF4 and
        // is then halved.
        if (c.A0 == c.V0) goto L_80045E94;
        c.A1 = c.S3;
        c.RA = 0x80045E6C;
        Dispatcher.Call(c, m, 0x80075BF4);

        // Adding the sign bit before the arithmetic shift gives signed division by 2 rounding
        // toward zero: -5 becomes (-5+1)>>1 = -2, and 5 becomes 2. The same idiom recurs wherever
        // a value is halved below.
        c.V1 = c.V0 >> 0x1F;
        c.V1 = c.V1 + c.V0;
        c.A0 = (uint)((int)c.V1 >> 1);
        L_80045E94:
        c.V0 = m.ReadU8(c.S1 + 0x63C);
        if (c.V0 == 0) goto L_80045EF4;
        c.V0 = 0x7FFF0000;
        c.V0 = c.V0 | 0xFFFF;
        c.T2 = 3;
        if (c.A0 != c.V0) goto L_80045EC0;
        m.WriteU32(c.SP + 0x24, c.T2);
        goto L_80045EF0;
        L_80045EC0:
        c.V0 = m.ReadU32(c.SP + 0x10);
        c.V1 = m.ReadU32(c.SP + 0x14);
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 - c.S3;
        // Absolute value of the gap. Example: SP10=100, SP14=30, S3=90 gives -20, made 20. A limit
        // of 16 then clears the flag, while a limit of 20 keeps it and stores state 3.
        if ((int)(c.V1) >= 0) goto L_80045EE8;
        c.V1 = 0 - c.V1;
        L_80045EE8:
        c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x6);
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        c.T1 = 3;
        if (c.V0 == 0) goto L_80045EEC;
        // Clearing the flag makes the re-read below fall into the S0 path, so this pass goes on as
        // if the flag had not been set.
        m.WriteU8(c.S1 + 0x63C, 0);
        goto L_80045EF0;
        L_80045EEC:
        m.WriteU32(c.SP + 0x24, c.T1);
        L_80045EF0:
        c.V0 = m.ReadU8(c.S1 + 0x63C);
        if (c.V0 != 0) goto L_80045F40;
        L_80045EF4:
        c.V0 = 0x7FFF0000;
        c.V0 = c.V0 | 0xFFFF;
        // S0 takes A0 unless A0 is the sentinel. In that case S0 becomes the halfword at S5+6,
        // negated when S1+0x638 - S1+0x634 is negative.
        c.S0 = c.A0;
        if (c.A0 != c.V0) goto L_80045F30;
        c.V0 = m.ReadU32(c.S1 + 0x638);
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.A0 = (uint)(short)m.ReadU16(c.S5 + 0x6);
        c.V0 = c.V0 - c.V1;
        c.S0 = c.A0;
        if ((int)(c.V0) >= 0) goto L_80045F30;
        c.A0 = 0 - c.A0;
        c.S0 = c.A0;
        L_80045F30:
        c.T2 = 1;
        // Any non-zero S0 selects state 1. A zero S0 leaves SP+0x24 holding whatever the frame
        // already had.
        if (c.S0 == 0) goto L_80045F40;
        m.WriteU32(c.SP + 0x24, c.T2);
        L_80045F40:
        c.T1 = m.ReadU32(c.SP + 0x24);
        // Any non-zero state ORs 4 into both bytes S1+0x4C3 and S1+0x52B, keeping their other
        // bits.
        if (c.T1 == 0) goto L_80045F74;
        c.V0 = m.ReadU8(c.S1 + 0x4C3);
        c.V1 = m.ReadU8(c.S1 + 0x52B);
        c.V0 = c.V0 | 4;
        c.V1 = c.V1 | 4;
        m.WriteU8(c.S1 + 0x4C3, (byte)c.V0);
        m.WriteU8(c.S1 + 0x52B, (byte)c.V1);
        L_80045F74:
        c.A0 = m.ReadU8(c.S5 + 0x2);
        c.T2 = 1;
        c.T0 = 0;
        if (c.A0 == c.T2) goto L_80045FDC;
        c.V0 = m.ReadU8(c.S1 + 0x619);
        if (c.V0 != c.T2) goto L_80045FDC;
        c.V0 = m.ReadU8(c.S1 + 0x618);
        // Byte S1+0x618 indexes the words at S5+0x34. The product with the signed halfword S5+8
        // keeps its low 32 bits and is shifted right 12, so 4096 acts as 1.0: 2048 * 8192 =
        // 16777216, >>12 = 4096.
        c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x8);
        c.V0 = c.V0 << 2;
        c.V0 = c.S5 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 0x34);
        {long __mult = ((long)(int)(c.V1)) * ((long)(int)(c.V0));c.LO = (uint)__mult;c.HI = (uint)(__mult >> 32);}
        c.V0 = 2;
        c.T1 = c.LO;
        c.T0 = (uint)((int)(c.T1) >> 12);
        // When byte S5+2 is 2, T0 is scaled again by the word at S6+0x8C in the same 12-bit fixed
        // point.
        if (c.A0 != c.V0) goto L_80045FDC;
        c.V0 = m.ReadU32(c.S6 + 0x8C);
        {long __mult = ((long)(int)(c.V0)) * ((long)(int)(c.T0));c.LO = (uint)__mult;c.HI = (uint)(__mult >> 32);}
        c.T1 = c.LO;
        c.T0 = (uint)((int)(c.T1) >> 12);
        L_80045FDC:
        c.T2 = m.ReadU32(c.SP + 0x24);
        c.V0 = 3;
        // State 3 recomputes the value from the frame words, adds it into S1+0x634, copies the
        // result to 0x638 and sets both S6 outputs to S3/2.
        if (c.T2 != c.V0) goto L_80046140;
        c.V0 = m.ReadU32(c.SP + 0x10);
        c.V1 = m.ReadU32(c.SP + 0x14);
        // A1:A0 gets (S3 + SP10 + SP14) sign-extended to 64 bits and shifted left 16 across the
        // pair. A3:A2 gets (S5+0x90 + S5+0x94 + T0) sign-extended. The V0 of 0x80086084 then goes
        // with the word at 0x1F800000 to 0x80075A94.
        c.V0 = c.S3 + c.V0;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = (uint)((int)(c.V0) >> 31);
        c.V0 = m.ReadU32(c.S5 + 0x90);
        c.V1 = m.ReadU32(c.S5 + 0x94);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.T0;
        c.A2 = c.V0;
        c.A3 = (uint)((int)(c.V0) >> 31);
        c.A1 = c.A1 << 16;
        c.V0 = c.A0 >> 16;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 16;
        c.RA = 0x80046008;
        Dispatcher.Call(c, m, 0x80086084);

        c.A0 = 0x1F800000;
        c.A0 = m.ReadU32(c.A0 + 0x0);
        c.A1 = c.V0;
        c.RA = 0x80046018;
        Dispatcher.Call(c, m, 0x80075A94);

        c.S0 = c.V0;
        // S0 is added directly only when the byte at 0x801D585C+10 equals the state (3 here), the
        // mode is 5 and the signed halfword S1+0x612 is at least 0xC01. Otherwise the increment is
        // the halved sum of the previous S0 kept at S1+0x4DE and the new S0.
        c.T1 = 0x801D0000;
        c.T1 = c.T1 + 0x585C;
        c.V0 = m.ReadU8(c.T1 + 10);
        c.T2 = m.ReadU32(c.SP + 0x24);
        // S2 keeps the value before the update so 0x80075BF4 can compare new against old.
        c.S2 = m.ReadU32(c.S1 + 0x634);
        if (c.V0 != c.T2) goto L_80046078;
        c.V0 = 5;
        c.V1 = m.ReadU8(c.S5 + 0x0);
        if (c.V1 != c.V0) goto L_80046078;
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x612);
        c.V0 = (uint)(((int)c.V0 < 0xC01) ? 1 : 0);
        if (c.V0 != 0) goto L_80046078;
        c.V0 = c.S2 + c.S0;
        m.WriteU32(c.S1 + 0x634, c.V0);
        goto L_800460B4;
        L_80046078:
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x4DE);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 0x1F;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.S1 + 0x634, c.V1);
        L_800460B4:
        c.V0 = m.ReadU32(c.S6 + 0x4);
        c.V1 = m.ReadU32(c.S6 + 0x20);
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S6 + 0x3C);
        c.A0 = m.ReadU32(c.S6 + 0x58);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A0;
        if (c.V0 == 0) goto L_800460E0;
        c.A0 = m.ReadU32(c.S1 + 0x634);
        c.A1 = c.S2;
        c.RA = 0x800460BC;
        Dispatcher.Call(c, m, 0x80075BF4);

        // A negative result from 0x80075BF4(new, old), or an old value of zero, resets both
        // S1+0x634 and S0 to 0.
        if ((int)(c.V0) >= 0 && c.S2 != 0) goto L_800460E0;
        m.WriteU32(c.S1 + 0x634, 0);
        c.S0 = 0;
        L_800460E0:
        c.V0 = m.ReadU32(c.S1 + 0x634);
        // S0 goes into both halfwords 0x5AE and 0x4DE, which the later averaging steps read back.
        m.WriteU16(c.S1 + 0x5AE, (ushort)c.S0);
        m.WriteU16(c.S1 + 0x4DE, (ushort)c.S0);
        m.WriteU32(c.S1 + 0x638, c.V0);
        c.V0 = c.S3 >> 0x1F;
        c.V0 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        goto L_80046254;
        L_80046140:
        c.V0 = 2;
        c.T1 = m.ReadU32(c.SP + 0x24);
        if (c.T1 != c.V0) goto L_80046260;
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.V0 = m.ReadU32(c.S1 + 0x638);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 >> 0x1F;
        c.V1 = c.V1 + c.V0;
        c.S2 = (uint)((int)c.V1 >> 1);
        c.V0 = m.ReadU32(c.SP + 0x10);
        c.V1 = m.ReadU32(c.SP + 0x14);
        c.V0 = c.S3 + c.V0;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 0x1F);
        c.V0 = m.ReadU32(c.S5 + 0x90);
        c.V1 = m.ReadU32(c.S5 + 0x94);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.T0;
        c.A2 = c.V0;
        c.A3 = (uint)((int)c.V0 >> 0x1F);
        c.A1 = c.A1 << 0x10;
        c.V0 = c.A0 >> 0x10;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 0x10;
        c.RA = 0x80046168;
        Dispatcher.Call(c, m, 0x80086084);

        c.A1 = 0x1F800000;
        c.A1 = m.ReadU32(c.A1 + 0x0);
        c.A0 = c.V0;
        c.RA = 0x80046178;
        // Here the result goes in A0 and the word at 0x1F800000 in A1, the reverse of the state 3
        // call.
        Dispatcher.Call(c, m, 0x80075A94);

        c.S0 = c.V0;
        // S4 holds the mean from before the update, for the check below.
        c.S4 = c.S2;
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x4DE);
        c.A0 = m.ReadU32(c.S6 + 0x20);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 0x1F;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S2 = c.S2 + c.V0;
        c.V1 = m.ReadU32(c.S6 + 0x4);
        c.V0 = m.ReadU32(c.S6 + 0x3C);
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32(c.S6 + 0x58);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + c.A0;
        if (c.V1 == 0) goto L_800461E0;
        c.A0 = c.S2;
        c.A1 = c.S4;
        c.RA = 0x800461C8;
        Dispatcher.Call(c, m, 0x80075BF4);

        if ((int)(c.V0) >= 0 && c.S4 != 0) goto L_800461E0;
        c.S2 = 0;
        c.S0 = c.S2;
        L_800461E0:
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 0x374);
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.V0 = m.ReadU32(c.S1 + 0x638);
        m.WriteU16(c.S1 + 0x4DE, (ushort)c.S0);
        c.S0 = c.V1 - c.V0;
        c.A1 = c.S0;
        c.RA = 0x800461FC;
        Dispatcher.Call(c, m, 0x80075A5C);

        // A2 = 0xFFFFFFFC is -4 as a signed value. A0 is SP10 - SP14 minus the 0x80075A5C result,
        // and A1 is the word at S5+0x98.
        c.A2 = 0xFFFFFFFC;
        c.A0 = m.ReadU32(c.SP + 0x10);
        c.V1 = m.ReadU32(c.SP + 0x14);
        c.A1 = m.ReadU32(c.S5 + 0x98);
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 - c.V0;
        c.RA = 0x80046218;
        Dispatcher.Call(c, m, 0x80075B04);

        c.A1 = 0x1F800000;
        c.A1 = m.ReadU32(c.A1 + 0x0);
        c.A0 = c.V0;
        c.RA = 0x80046228;
        Dispatcher.Call(c, m, 0x80075A94);

        c.A0 = c.V0;
        // New half-difference = old half-difference plus the halved sum of halfword S1+0x5AE and
        // the latest result.
        c.V0 = c.S0 >> 0x1F;
        c.V0 = c.S0 + c.V0;
        c.S0 = (uint)((int)c.V0 >> 1);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x5AE);
        c.A1 = c.S0;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V0 >> 0x1F;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S0 = c.S0 + c.V0;
        {long __mult = ((long)(int)(c.A1)) * ((long)(int)(c.S0));c.LO = (uint)__mult;c.HI = (uint)(__mult >> 32);}
        c.T1 = c.LO;
        c.V0 = c.S2 + c.S0;
        if ((int)(c.T1) >= 0) goto L_80046240;
        c.S0 = 0;
        c.A0 = 0 - c.A1;
        c.V0 = c.S2 + c.S0;
        L_80046240:
        m.WriteU32(c.S1 + 0x634, c.V0);
        c.V0 = c.S2 - c.S0;
        m.WriteU32(c.S1 + 0x638, c.V0);
        c.V0 = c.S3 >> 0x1F;
        c.V0 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.S1 + 0x5AE, (ushort)c.A0);
        L_80046254:
        m.WriteU32(c.S6 + 0x74, c.V0);
        m.WriteU32(c.S6 + 0x78, c.V0);
        goto L_80046580;
        L_80046260:
        c.V1 = m.ReadU8(c.S5 + 0x0);
        c.V0 = (uint)((c.V1 < 0x7) ? 1 : 0);
        m.WriteU32(c.SP + 0x28, 0);
        if (c.V0 == 0) goto L_8004636C;
        c.V0 = 0x80040000;
        c.V0 = c.V0 + 0x6D3C;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
        case 0x800462CC: goto L_800462CC;
        case 0x800462E8: goto L_800462E8;
        case 0x80046324: goto L_80046324;
        case 0x80046344: goto L_80046344;
        case 0x8004636C: goto L_8004636C;
        default: break;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
        L_800462CC:
        c.V0 = m.ReadU32(c.S5 + 0x90);
        m.WriteU32(c.SP + 0x1C, 0);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 0x18, c.V0);
        m.WriteU32(c.S6 + 0x74, c.S3);
        m.WriteU32(c.S6 + 0x78, 0);
        goto L_8004636C;
        L_800462E8:
        c.V0 = m.ReadU32(c.S5 + 0x90);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = m.ReadU32(c.S5 + 0x94);
        m.WriteU32(c.SP + 0x1C, c.V0);
        // This split gives S6+0x74 S3 minus the 0x80075A5C result of (halfword S1+0x374, 0x634 -
        // 0x638), and S6+0x78 the result itself.
        c.V0 = m.ReadU32(c.S1 + 0x634);
        c.A1 = m.ReadU32(c.S1 + 0x638);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 0x374);
        c.A1 = c.V0 - c.A1;
        c.RA = 0x80046318;
        Dispatcher.Call(c, m, 0x80075A5C);

        c.V1 = c.S3 - c.V0;
        m.WriteU32(c.S6 + 0x74, c.V1);
        goto L_80046360;
        L_80046324:
        m.WriteU32(c.SP + 0x18, 0);
        c.V0 = m.ReadU32(c.S5 + 0x94);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 0x1C, c.V0);
        m.WriteU32(c.S6 + 0x74, 0);
        m.WriteU32(c.S6 + 0x78, c.S3);
        goto L_8004636C;
        L_80046344:
        c.V0 = m.ReadU32(c.S5 + 0x90);
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = m.ReadU32(c.S5 + 0x94);
        c.V0 = c.V0 + c.T0;
        m.WriteU32(c.SP + 0x1C, c.V0);
        // This split uses S0 from the earlier steps, which is 0 when the flag path skipped its
        // assignment.
        c.V0 = c.S3 - c.S0;
        m.WriteU32(c.S6 + 0x74, c.S0);
        L_80046360:
        m.WriteU32(c.S6 + 0x78, c.V0);
        L_8004636C:
        c.T2 = m.ReadU32(c.SP + 0x24);
        c.T1 = 1;
        c.S3 = 0;
        if (c.T2 != c.T1) goto L_80046390;
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.V0 = m.ReadU32(c.S1 + 0x638);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.SP + 0x28, c.V1);
        L_80046390:
        c.T2 = m.ReadU32(c.SP + 0x30);
        c.S2 = c.S1;
        c.FP = c.T2;
        m.WriteU32(c.SP + 0x2C, c.T2);
        L_800463A0:
        c.V0 = (uint)(((int)c.S3 < 0x2) ? 1 : 0);
        if (c.V0 == 0) goto L_800464F8;
        // A slot is processed only when byte S5+0xA+S3 is non-zero. S7 keeps its old word for the
        // check below.
        c.V0 = c.S5 + c.S3;
        c.V0 = m.ReadU8(c.V0 + 0xA);
        c.S0 = 0;
        if (c.V0 == 0) goto L_800464E0;
        c.V1 = c.S3 << 2;
        c.V0 = c.SP + c.V1;
        c.V0 = m.ReadU32(c.V0 + 0x18);
        c.S7 = m.ReadU32(c.S2 + 0x634);
        c.S4 = c.S3 << 1;
        // A zero target word leaves S0 at 0. Otherwise the same 64-bit shift-by-16 call pair as in
        // state 3 runs on the word at FP+0x1F800000+0x74 plus SP+0x10+4*S3.
        if (c.V0 == 0) goto L_80046428;
        c.A2 = c.V0;
        c.A3 = (uint)((int)(c.V0) >> 0x1F);
        c.T1 = 0x1F800000;
        c.V0 = c.FP + c.T1;
        c.V1 = c.SP + c.V1;
        c.V0 = m.ReadU32(c.V0 + 0x74);
        c.V1 = m.ReadU32(c.V1 + 0x10);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = (uint)((int)(c.V0) >> 0x1F);
        c.A1 = c.A1 << 0x10;
        c.V0 = c.A0 >> 0x10;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 0x10;
        c.RA = 0x80046414;
        Dispatcher.Call(c, m, 0x80086084);

        c.A1 = 0x1F800000;
        c.A1 = m.ReadU32(c.A1 + 0x0);
        c.A0 = c.V0;
        c.RA = 0x80046424;
        Dispatcher.Call(c, m, 0x80075A94);

        c.S0 = c.V0;
        L_80046428:
        c.A0 = c.S4 + 1;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.S1 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x476);
        c.T1 = 0x1F800000;
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 0x1F;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S2 + 0x634);
        c.V0 = (uint)((int)c.V0 >> 1);
        c.A1 = c.V1 + c.V0;
        // 56*S3 and 56*S3+28 select two words at offset 4, 28 bytes apart, in the block at
        // SP+0x2C+0x1F800000. A zero sum skips the check.
        c.V1 = c.S3 << 4;
        c.V1 = c.V1 - c.S4;
        c.V1 = c.V1 << 2;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 - c.A0;
        m.WriteU32(c.S2 + 0x634, c.A1);
        c.T2 = m.ReadU32(c.SP + 0x2C);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.T2;
        c.V1 = c.V1 + c.T1;
        c.V0 = c.V0 + c.T2;
        c.V0 = c.V0 + c.T1;
        c.V1 = m.ReadU32(c.V1 + 0x4);
        c.V0 = m.ReadU32(c.V0 + 0x4);
        c.V1 = c.V1 + c.V0;
        c.A0 = c.A1;
        if (c.V1 == 0) goto L_800464C8;
        c.A1 = c.S7;
        c.RA = 0x800464B4;
        Dispatcher.Call(c, m, 0x80075BF4);

        // A negative result, or a previous slot value of zero, resets the slot word and S0.
        if ((int)(c.V0) < 0) goto L_800464BC;
        c.V1 = c.S4 + 1;
        if (c.S7 != 0) goto L_800464CC;
        L_800464BC:
        m.WriteU32(c.S2 + 0x634, 0);
        c.S0 = 0;
        L_800464C8:
        c.V1 = c.S4 + 1;
        L_800464CC:
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.S1 + c.V0;
        // S0 is stored back into the slot halfword, 0x4DE or 0x5AE.
        m.WriteU16(c.V0 + 0x476, (ushort)c.S0);
        L_800464E0:
        c.FP = c.FP + 4;
        c.S2 = c.S2 + 4;
        c.S3 = c.S3 + 1;
        Irq.Poll(c, m);
        goto L_800463A0;
        L_800464F8:
        c.V0 = c.S5 + c.S3;
        c.T2 = m.ReadU32(c.SP + 0x24);
        c.T1 = 1;
        // In state 1, the other slot takes slot S5+3's word when the difference crosses zero:
        // positive to zero or below, or negative to zero or above. A starting difference of zero
        // never triggers. Example: 12 before and -4 after triggers.
        if (c.T2 != c.T1) goto L_80046580;
        c.V1 = m.ReadU32(c.S1 + 0x634);
        c.V0 = m.ReadU32(c.S1 + 0x638);
        c.T2 = m.ReadU32(c.SP + 0x28);
        c.V1 = c.V1 - c.V0;
        if ((int)(c.T2) <= 0) goto L_80046510;
        if ((int)(c.V1) <= 0) goto L_80046524;
        L_80046510:
        c.T1 = m.ReadU32(c.SP + 0x28);
        if ((int)(c.T1) >= 0 || (int)(c.V1) < 0) goto L_80046580;
        L_80046524:
        c.V0 = m.ReadU8(c.S5 + 0x3);
        c.T2 = 1;
        c.V1 = c.T2 - c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 0x634);
        c.V1 = c.S1 + c.V1;
        m.WriteU32(c.V1 + 0x634, c.V0);
        // Unsigned (mode - 4) < 2 is true only for modes 4 and 5, since smaller modes wrap to
        // large values. Only those modes set the flag at S1+0x63C.
        c.V0 = m.ReadU8(c.S5 + 0x0);
        c.V0 = c.V0 - 0x4;
        c.V0 = (uint)((c.V0 < 0x2) ? 1 : 0);
        c.T1 = c.T2;
        if (c.V0 == 0) goto L_80046580;
        m.WriteU8(c.S1 + 0x63C, (byte)c.T1);
        L_80046580:
        c.S6 = c.S6 + 144;
        c.T2 = m.ReadU32(c.SP + 0x30);
        c.T1 = m.ReadU32(c.SP + 0x34);
        c.T2 = c.T2 + 144;
        m.WriteU32(c.SP + 0x30, c.T2);
        c.T2 = m.ReadU32(c.SP + 0x20);
        c.T1 = c.T1 + 0xB40;
        m.WriteU32(c.SP + 0x34, c.T1);
        c.T2 = c.T2 + 1;
        m.WriteU32(c.SP + 0x20, c.T2);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80045B28);
    }
}
