/*
 * Two entry points share one routine body, and three small helpers follow, all working on
 * CpuContext registers and IMemory. entry_80046720 and entry_80046824 each get an amount from the
 * routine at 2147965940. They move that amount between the words at +12 of the S3 and S0 records,
 * in the direction given by the sign of S2. A selector byte then picks one of three updates: a
 * two-pass smoothing of 104-byte records at S7+1120, a reset of the words at +1144, or a split of
 * a computed offset across two 208-byte records. Both entries then advance the same registers and
 * stack slots by fixed strides and hand control to 2147772068. func_80046B58 runs four routines in
 * order, and func_80046FB0 builds a small stack block for another routine.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Works entirely on state set up by the caller: S0, S3, S4, S5, S7 and FP hold record
    /// pointers, S2 holds a signed direction, and SP+16 through SP+72 hold further pointers and
    /// counters. No stack frame is pushed or popped here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80046720(CpuContext c, IMemory m)
    {
        // Indexes a table at the fixed base 528482304 by the sum of two stack words; the signed
        // word at +116 of that entry chooses the call's arguments.
        c.T0 = m.ReadU32((c.SP + 52u));
        c.A3 = m.ReadU32((c.SP + 72u));
        c.V0 = (c.T0 + c.A3);
        c.T0 = 528482304u;
        c.V0 = (c.V0 + c.T0);
        c.A1 = m.ReadU32((c.V0 + 116u));
        // A non-negative value is passed unchanged, paired with the word at S5+20. A negative one
        // is negated and paired with a word from the record at SP+28 plus SP+52.
        if ((((int)c.A1) >= 0))
        {
            c.A0 = m.ReadU32((c.S5 + 20u));
        }
        else
        {
            c.A3 = m.ReadU32((c.SP + 28u));
            c.T0 = m.ReadU32((c.SP + 52u));
            c.V0 = (c.A3 + c.T0);
            c.A0 = m.ReadU32((c.V0 + 28u));
            c.A1 = (0u - c.A1);
        }
        c.RA = 2147772276u;
        Dispatcher.Call(c, m, 2147965940u);
        // The result is raised to at least the signed word at S5+12: a result of 5 with a floor of
        // 8 makes A2 equal to 8.
        c.A2 = c.V0;
        c.A1 = m.ReadU32((c.S5 + 12u));
        c.V0 = ((((int)c.A2) < ((int)c.A1)) ? 1u : 0u);
        if ((c.V0 != 0u))
        {
            c.A2 = c.A1;
        }
        // A nonzero flag byte at FP+1562 (one byte per step, since FP advances by 1 each pass)
        // asks whether the gap between the S3 and S0 words at +12 lies within twice A2.
        c.V0 = m.ReadU8((c.FP + 1562u));
        if ((c.V0 != 0u))
        {
            c.V0 = m.ReadU32((c.S3 + 12u));
            c.V1 = m.ReadU32((c.S0 + 12u));
            c.A0 = (c.V0 - c.V1);
            // Example: A2 = 10 gives the band -20..20. A gap of 15 sets S6 to 1 and skips the
            // transfer. A gap of 25 or -25 clears the flag and goes on to the transfer.
            c.V1 = (c.A2 << 1);
            c.V0 = ((((int)c.V1) < ((int)c.A0)) ? 1u : 0u);
            if ((c.V0 != 0u))
            {
                c.V0 = (0u - c.V1);
            }
            else
            {
                c.V0 = (0u - c.V1);
                c.V0 = ((((int)c.A0) < ((int)c.V0)) ? 1u : 0u);
                if ((c.V0 == 0u))
                {
                    goto L_80046800;
                }
            }
            // Outside the band the flag is cleared; only the split path below, for selector 3 or
            // 4, sets it again.
            m.WriteU8((c.FP + 1562u), (byte)0);
            goto L_800468D0;
        L_80046800:
            c.S6 = 1u;
            goto L_80046828;
        }
        else
        {
            goto L_800468D0;
        }
    // Moves A2 between the two +12 words. A positive S2 takes it from S3 and adds it to S0, a
    // negative S2 does the reverse, and zero leaves both unchanged.
    L_800468D0:
        if ((((int)c.S2) <= 0))
        {
            if ((((int)c.S2) >= 0))
            {
                goto L_80046828;
            }
            c.V0 = m.ReadU32((c.S3 + 12u));
            c.V0 = (c.V0 + c.A2);
            m.WriteU32((c.S3 + 12u), c.V0);
            c.V0 = m.ReadU32((c.S0 + 12u));
            c.V0 = (c.V0 - c.A2);
            goto L_8004681C;
        }
        else
        {
            c.V0 = m.ReadU32((c.S3 + 12u));
            c.V0 = (c.V0 - c.A2);
            m.WriteU32((c.S3 + 12u), c.V0);
            c.V0 = m.ReadU32((c.S0 + 12u));
            c.V0 = (c.V0 + c.A2);
        }
    L_8004681C:
        m.WriteU32((c.S0 + 12u), c.V0);
    L_80046828:
        c.A3 = m.ReadU32((c.SP + 28u));
        c.T0 = m.ReadU32((c.SP + 32u));
        c.V0 = (c.A3 + c.T0);
        c.S1 = m.ReadU8((c.V0 + 10u));
        if ((c.S6 != 0u))
        {
            c.S1 = 1u;
        }
        if ((c.S1 == 0u))
        {
            c.V0 = 1u;
            goto L_80046850;
        }
        c.V0 = 1u;
        if ((c.S1 == c.V0))
        {
            // A2 ends as -3 on these two paths and as -4 on the loop path; nothing in this method
            // reads it afterwards.
            c.A2 = 4294967293u;
            goto L_80046AA0;
        }
        c.A2 = 4294967293u;
        goto L_80046B10;
    L_80046850:
        c.S2 = 0u;
        c.S6 = c.S5;
        c.S1 = m.ReadU32((c.SP + 40u));
        while (true)
        {
            // Exactly two passes, with S2 = 0 and 1, each updating one 104-byte record.
            c.V0 = ((((int)c.S2) < 2) ? 1u : 0u);
            if ((c.V0 == 0u))
            {
                c.A2 = 4294967292u;
                goto L_80046A30;
            }
            c.A2 = 4294967292u;
            c.V0 = m.ReadU32(c.S1);
            c.A3 = m.ReadU32((c.SP + 60u));
            c.A1 = m.ReadU32((c.S6 + 136u));
            // The record address is S7 + 1120 + 104 * (word at SP+60 + S2); the shifts build 104
            // as ((2+1)*4+1)*8. Example: an index of 3 gives S7 + 1432.
            c.V1 = (c.A3 + c.S2);
            c.A0 = m.ReadU32((c.V0 + 12u));
            c.V0 = (c.V1 << 1);
            c.V0 = (c.V0 + c.V1);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.V1);
            c.V0 = (c.V0 << 3);
            c.V0 = (c.V0 + 1120u);
            c.S0 = (c.S7 + c.V0);
            // The routine at 2147965700 gets the word at +12 of the listed object and the word at
            // S6+136. Its result goes, with the word at the fixed address 528482304, into the
            // routine at 2147965588.
            c.RA = 2147772708u;
            Dispatcher.Call(c, m, 2147965700u);
            c.A0 = 528482304u;
            c.A0 = m.ReadU32(c.A0);
            c.A1 = c.V0;
            c.RA = 2147772724u;
            Dispatcher.Call(c, m, 2147965588u);
            c.A1 = c.V0;
            // Averages the new result with the old signed halfword at +22, rounding toward zero:
            // adding the sign bit before the arithmetic shift turns -7 into -3, not -4.
            c.V1 = (uint)(short)m.ReadU16((c.S0 + 22u));
            c.A0 = m.ReadU32((c.S0 + 24u));
            c.V1 = (c.A1 + c.V1);
            c.V0 = (c.V1 >> 31);
            c.V1 = (c.V1 + c.V0);
            c.V0 = m.ReadU32(c.S1);
            c.V1 = (uint)(((int)c.V1 >> 1));
            c.V0 = m.ReadU32(c.V0);
            // If the listed object's first word is zero, the average is simply added to the word
            // at +24. Otherwise the sum must not cross zero: a positive word going negative, a
            // negative word going positive, or a zero word sets both the sum and the stored
            // halfword to 0.
            if ((c.V0 == 0u))
            {
                c.V1 = (c.A0 + c.V1);
                goto L_80046A1C;
            }
            else
            {
                c.V1 = (c.A0 + c.V1);
                if ((((int)c.A0) > 0))
                {
                    if ((((int)c.V1) >= 0))
                    {
                        goto L_80046A1C;
                    }
                    c.V1 = 0u;
                    goto L_80046A18;
                }
                else
                {
                    if ((((int)c.A0) < 0) && (((int)c.V1) <= 0))
                    {
                        goto L_80046A1C;
                    }
                    c.V1 = 0u;
                }
            L_80046A18:
                c.A1 = c.V1;
            }
        L_80046A1C:
            c.S1 = (c.S1 + 4u);
            c.S2 = (c.S2 + 1u);
            // Offset +22 keeps the raw result of 2147965588 (or 0 when clamped), not the average;
            // +24 keeps the running sum.
            m.WriteU16((c.S0 + 22u), (ushort)(c.A1));
            m.WriteU32((c.S0 + 24u), c.V1);
            // Interrupts are polled once per pass.
            Irq.Poll(c, m);
            continue;
        }
    L_80046AA0:
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = m.ReadU32((c.SP + 48u));
        c.A0 = (uint)(short)m.ReadU16((c.T0 + 116u));
        c.A1 = m.ReadU32((c.A3 + 1588u));
        c.RA = 2147772864u;
        Dispatcher.Call(c, m, 2147965532u);
        c.T0 = m.ReadU32((c.SP + 44u));
        c.V1 = (c.S7 + c.T0);
        m.WriteU32((c.V1 + 1144u), c.V0);
        m.WriteU32((c.S4 + 1144u), c.V0);
        m.WriteU16((c.S4 + 1142u), (ushort)0);
        goto L_80046A30;
    L_80046B10:
        c.V0 = m.ReadU32((c.SP + 16u));
        c.V1 = m.ReadU32((c.SP + 20u));
        c.V0 = m.ReadU32((c.V0 + 12u));
        c.A0 = m.ReadU32((c.V1 + 12u));
        c.A1 = m.ReadU32((c.S5 + 136u));
        c.A0 = (c.V0 - c.A0);
        c.RA = 2147772920u;
        Dispatcher.Call(c, m, 2147965700u);
        c.A1 = 528482304u;
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 2147772936u;
        Dispatcher.Call(c, m, 2147965588u);
        c.A0 = c.V0;
        // S0 = S2/2 + (old S4+1142 halfword + new result)/2, each half rounded toward zero.
        // Example: S2 = 6, old 10 and new 4 give 3 + 7 = 10.
        c.V1 = (c.S2 >> 31);
        c.V1 = (c.S2 + c.V1);
        c.V0 = (uint)(short)m.ReadU16((c.S4 + 1142u));
        c.S0 = (uint)(((int)c.V1 >> 1));
        c.V0 = (c.V0 + c.A0);
        c.V1 = (c.V0 >> 31);
        c.V0 = (c.V0 + c.V1);
        c.V0 = (uint)(((int)c.V0 >> 1));
        c.S0 = (c.S0 + c.V0);
        {
            // Only the low 32 bits of S2*S0 are tested. A negative product sets S0 and the stored
            // halfword to 0; if the selector is also 3 or 4 (S1 - 3 below 2 unsigned), the step's
            // flag byte at FP+1562 is set.
            long a = (long)(int)c.S2 * (long)(int)c.S0;
            c.LO = (uint)(a & 0xFFFFFFFF);
            c.HI = (uint)((a >> 32) & 0xFFFFFFFF);
        }
        c.A3 = c.LO;
        if ((((int)c.A3) >= 0))
        {
            c.V0 = (c.S1 - 3u);
        }
        else
        {
            c.V0 = (c.S1 - 3u);
            c.S0 = 0u;
            c.V0 = ((c.V0 < 2u) ? 1u : 0u);
            if ((c.V0 == 0u))
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.V0 = 1u;
                m.WriteU8((c.FP + 1562u), (byte)(c.V0));
            }
        }
        // Offset +1142 receives the new result when the product is non-negative, or 0 when it was
        // zeroed.
        m.WriteU16((c.S4 + 1142u), (ushort)(c.A0));
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = m.ReadU32((c.SP + 48u));
        c.A0 = (uint)(short)m.ReadU16((c.T0 + 116u));
        c.A1 = m.ReadU32((c.A3 + 1588u));
        c.RA = 2147773044u;
        Dispatcher.Call(c, m, 2147965532u);
        // The base from 2147965532 is split around S0: base + S0 goes to the S4 record and base -
        // S0 to the S7+(SP+44) record. Example: base 100 and S0 = 10 give 110 and 90.
        c.V1 = (c.V0 + c.S0);
        m.WriteU32((c.S4 + 1144u), c.V1);
        c.T0 = m.ReadU32((c.SP + 44u));
        c.V0 = (c.V0 - c.S0);
        c.V1 = (c.S7 + c.T0);
        m.WriteU32((c.V1 + 1144u), c.V0);
    L_80046A30:
        c.S4 = (c.S4 + 208u);
        c.FP = (c.FP + 1u);
        c.S5 = (c.S5 + 4u);
        c.S3 = (c.S3 + 56u);
        c.A3 = m.ReadU32((c.SP + 44u));
        c.T0 = m.ReadU32((c.SP + 48u));
        c.A3 = (c.A3 + 208u);
        m.WriteU32((c.SP + 44u), c.A3);
        c.A3 = m.ReadU32((c.SP + 52u));
        c.T0 = (c.T0 + 4u);
        m.WriteU32((c.SP + 48u), c.T0);
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = (c.A3 + 4u);
        m.WriteU32((c.SP + 52u), c.A3);
        c.A3 = m.ReadU32((c.SP + 60u));
        c.T0 = (c.T0 + 2u);
        m.WriteU32((c.SP + 56u), c.T0);
        c.T0 = m.ReadU32((c.SP + 64u));
        c.A3 = (c.A3 + 2u);
        m.WriteU32((c.SP + 60u), c.A3);
        c.A3 = m.ReadU32((c.SP + 32u));
        c.T0 = (c.T0 + 56u);
        m.WriteU32((c.SP + 64u), c.T0);
        c.A3 = (c.A3 + 1u);
        m.WriteU32((c.SP + 32u), c.A3);
        // After a final poll, control passes to 2147772068 through the dispatcher, and this method
        // returns when that call does.
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147772068u);
        return;
    }
    /// <summary>
    /// Second entry into the same body. It skips the flag test and gets the transfer amount from
    /// two chained calls to 2147965940. The first call takes S2 as both arguments; the second takes
    /// the word at S5+20 and the first result capped by the S5+12 word. S6 is not set here, so its
    /// incoming value still decides whether the selector is forced to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80046824(CpuContext c, IMemory m)
    {
        c.A0 = c.S2;
        c.A1 = c.S2;
        c.RA = 2147772464u;
        Dispatcher.Call(c, m, 2147965940u);
        // Here the S5+12 word is an upper bound: a result of 12 with a cap of 8 gives 8, the
        // opposite of the floor in entry_80046720.
        c.V1 = m.ReadU32((c.S5 + 12u));
        c.A1 = c.V0;
        c.V0 = ((((int)c.V1) < ((int)c.A1)) ? 1u : 0u);
        if ((c.V0 != 0u))
        {
            c.A1 = c.V1;
        }
        c.A0 = m.ReadU32((c.S5 + 20u));
        c.RA = 2147772500u;
        Dispatcher.Call(c, m, 2147965940u);
        // The second call's result is the amount moved between the S3 and S0 +12 words, chosen by
        // the sign of S2.
        if ((((int)c.S2) <= 0))
        {
            c.V1 = c.V0;
            if ((((int)c.S2) >= 0))
            {
                goto L_80046828;
            }
            c.V0 = m.ReadU32((c.S3 + 12u));
            c.V0 = (c.V0 + c.V1);
            m.WriteU32((c.S3 + 12u), c.V0);
            c.V0 = m.ReadU32((c.S0 + 12u));
            c.V0 = (c.V0 - c.V1);
            goto L_8004681C;
        }
        else
        {
            c.V1 = c.V0;
            c.V0 = m.ReadU32((c.S3 + 12u));
            c.V0 = (c.V0 - c.V1);
            m.WriteU32((c.S3 + 12u), c.V0);
            c.V0 = m.ReadU32((c.S0 + 12u));
            c.V0 = (c.V0 + c.V1);
        }
    L_8004681C:
        m.WriteU32((c.S0 + 12u), c.V0);
    L_80046828:
        c.A3 = m.ReadU32((c.SP + 28u));
        c.T0 = m.ReadU32((c.SP + 32u));
        c.V0 = (c.A3 + c.T0);
        // Same three-way selection as in entry_80046720, with S6 forcing the reset path.
        c.S1 = m.ReadU8((c.V0 + 10u));
        if ((c.S6 != 0u))
        {
            c.S1 = 1u;
        }
        if ((c.S1 == 0u))
        {
            c.V0 = 1u;
            goto L_80046850;
        }
        c.V0 = 1u;
        if ((c.S1 == c.V0))
        {
            c.A2 = 4294967293u;
            goto L_80046AA0;
        }
        c.A2 = 4294967293u;
        goto L_80046B10;
    L_80046850:
        c.S2 = 0u;
        c.S6 = c.S5;
        c.S1 = m.ReadU32((c.SP + 40u));
        while (true)
        {
            // Same two passes over 104-byte records at S7 + 1120 + 104 * index.
            c.V0 = ((((int)c.S2) < 2) ? 1u : 0u);
            if ((c.V0 == 0u))
            {
                c.A2 = 4294967292u;
                goto L_80046A30;
            }
            c.A2 = 4294967292u;
            c.V0 = m.ReadU32(c.S1);
            c.A3 = m.ReadU32((c.SP + 60u));
            c.A1 = m.ReadU32((c.S6 + 136u));
            c.V1 = (c.A3 + c.S2);
            c.A0 = m.ReadU32((c.V0 + 12u));
            c.V0 = (c.V1 << 1);
            c.V0 = (c.V0 + c.V1);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.V1);
            c.V0 = (c.V0 << 3);
            c.V0 = (c.V0 + 1120u);
            c.S0 = (c.S7 + c.V0);
            c.RA = 2147772708u;
            Dispatcher.Call(c, m, 2147965700u);
            c.A0 = 528482304u;
            c.A0 = m.ReadU32(c.A0);
            c.A1 = c.V0;
            c.RA = 2147772724u;
            Dispatcher.Call(c, m, 2147965588u);
            c.A1 = c.V0;
            // Same zero-rounding average and the same clamp that keeps the +24 word from crossing
            // zero.
            c.V1 = (uint)(short)m.ReadU16((c.S0 + 22u));
            c.A0 = m.ReadU32((c.S0 + 24u));
            c.V1 = (c.A1 + c.V1);
            c.V0 = (c.V1 >> 31);
            c.V1 = (c.V1 + c.V0);
            c.V0 = m.ReadU32(c.S1);
            c.V1 = (uint)(((int)c.V1 >> 1));
            c.V0 = m.ReadU32(c.V0);
            if ((c.V0 == 0u))
            {
                c.V1 = (c.A0 + c.V1);
                goto L_80046A1C;
            }
            else
            {
                c.V1 = (c.A0 + c.V1);
                if ((((int)c.A0) > 0))
                {
                    if ((((int)c.V1) >= 0))
                    {
                        goto L_80046A1C;
                    }
                    c.V1 = 0u;
                    goto L_80046A18;
                }
                else
                {
                    if ((((int)c.A0) < 0) && (((int)c.V1) <= 0))
                    {
                        goto L_80046A1C;
                    }
                    c.V1 = 0u;
                }
            L_80046A18:
                c.A1 = c.V1;
            }
        L_80046A1C:
            c.S1 = (c.S1 + 4u);
            c.S2 = (c.S2 + 1u);
            m.WriteU16((c.S0 + 22u), (ushort)(c.A1));
            m.WriteU32((c.S0 + 24u), c.V1);
            Irq.Poll(c, m);
            continue;
        }
    L_80046AA0:
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = m.ReadU32((c.SP + 48u));
        c.A0 = (uint)(short)m.ReadU16((c.T0 + 116u));
        c.A1 = m.ReadU32((c.A3 + 1588u));
        c.RA = 2147772864u;
        Dispatcher.Call(c, m, 2147965532u);
        c.T0 = m.ReadU32((c.SP + 44u));
        c.V1 = (c.S7 + c.T0);
        m.WriteU32((c.V1 + 1144u), c.V0);
        m.WriteU32((c.S4 + 1144u), c.V0);
        m.WriteU16((c.S4 + 1142u), (ushort)0);
        goto L_80046A30;
    L_80046B10:
        c.V0 = m.ReadU32((c.SP + 16u));
        c.V1 = m.ReadU32((c.SP + 20u));
        c.V0 = m.ReadU32((c.V0 + 12u));
        c.A0 = m.ReadU32((c.V1 + 12u));
        c.A1 = m.ReadU32((c.S5 + 136u));
        c.A0 = (c.V0 - c.A0);
        c.RA = 2147772920u;
        Dispatcher.Call(c, m, 2147965700u);
        c.A1 = 528482304u;
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 2147772936u;
        Dispatcher.Call(c, m, 2147965588u);
        c.A0 = c.V0;
        c.V1 = (c.S2 >> 31);
        c.V1 = (c.S2 + c.V1);
        // Same split computation: S0 combines half of S2 with the averaged offset, and is zeroed
        // when its product with S2 is negative.
        c.V0 = (uint)(short)m.ReadU16((c.S4 + 1142u));
        c.S0 = (uint)(((int)c.V1 >> 1));
        c.V0 = (c.V0 + c.A0);
        c.V1 = (c.V0 >> 31);
        c.V0 = (c.V0 + c.V1);
        c.V0 = (uint)(((int)c.V0 >> 1));
        c.S0 = (c.S0 + c.V0);
        {
            long a = (long)(int)c.S2 * (long)(int)c.S0;
            c.LO = (uint)(a & 0xFFFFFFFF);
            c.HI = (uint)((a >> 32) & 0xFFFFFFFF);
        }
        c.A3 = c.LO;
        if ((((int)c.A3) >= 0))
        {
            c.V0 = (c.S1 - 3u);
        }
        else
        {
            c.V0 = (c.S1 - 3u);
            c.S0 = 0u;
            c.V0 = ((c.V0 < 2u) ? 1u : 0u);
            if ((c.V0 == 0u))
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.V0 = 1u;
                m.WriteU8((c.FP + 1562u), (byte)(c.V0));
            }
        }
        m.WriteU16((c.S4 + 1142u), (ushort)(c.A0));
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = m.ReadU32((c.SP + 48u));
        c.A0 = (uint)(short)m.ReadU16((c.T0 + 116u));
        c.A1 = m.ReadU32((c.A3 + 1588u));
        c.RA = 2147773044u;
        Dispatcher.Call(c, m, 2147965532u);
        // The base from 2147965532 is again written as base + S0 and base - S0 to the two records.
        c.V1 = (c.V0 + c.S0);
        m.WriteU32((c.S4 + 1144u), c.V1);
        c.T0 = m.ReadU32((c.SP + 44u));
        c.V0 = (c.V0 - c.S0);
        c.V1 = (c.S7 + c.T0);
        m.WriteU32((c.V1 + 1144u), c.V0);
    L_80046A30:
        c.S4 = (c.S4 + 208u);
        c.FP = (c.FP + 1u);
        c.S5 = (c.S5 + 4u);
        c.S3 = (c.S3 + 56u);
        c.A3 = m.ReadU32((c.SP + 44u));
        c.T0 = m.ReadU32((c.SP + 48u));
        c.A3 = (c.A3 + 208u);
        m.WriteU32((c.SP + 44u), c.A3);
        c.A3 = m.ReadU32((c.SP + 52u));
        c.T0 = (c.T0 + 4u);
        m.WriteU32((c.SP + 48u), c.T0);
        c.T0 = m.ReadU32((c.SP + 56u));
        c.A3 = (c.A3 + 4u);
        m.WriteU32((c.SP + 52u), c.A3);
        c.A3 = m.ReadU32((c.SP + 60u));
        c.T0 = (c.T0 + 2u);
        m.WriteU32((c.SP + 56u), c.T0);
        c.T0 = m.ReadU32((c.SP + 64u));
        c.A3 = (c.A3 + 2u);
        m.WriteU32((c.SP + 60u), c.A3);
        c.A3 = m.ReadU32((c.SP + 32u));
        c.T0 = (c.T0 + 56u);
        m.WriteU32((c.SP + 64u), c.T0);
        c.A3 = (c.A3 + 1u);
        m.WriteU32((c.SP + 32u), c.A3);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147772068u);
        return;
    }
    /// <summary>
    /// Runs four routines in fixed order, each with the caller's A0 and A1. The arguments are kept
    /// in S0 and S1, whose old values are saved with RA in a 32-byte frame because callees may
    /// overwrite the argument registers. The frame is restored before returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80046B58(CpuContext c, IMemory m)
    {
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 20u), c.S1);
        m.WriteU32((c.SP + 24u), c.RA);
        c.S1 = c.A1;
        c.RA = 2147773300u;
        Dispatcher.Call(c, m, 2147767944u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147773312u;
        Dispatcher.Call(c, m, 2147768240u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147773324u;
        Dispatcher.Call(c, m, 2147769064u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147773336u;
        Dispatcher.Call(c, m, 2147771872u);
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
        return;
    }
    /// <summary>
    /// Copies the third argument A2 into T0, then calls the dispatcher with target 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80046F38(CpuContext c, IMemory m)
    {
        c.T0 = c.A2;
        Dispatcher.Call(c, m, 0u);
        return;
    }
    /// <summary>
    /// Builds a four-halfword block at SP+16 and passes its address as A1, with a data pointer as
    /// A0, to the routine at 2147990484.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80046FB0(CpuContext c, IMemory m)
    {
        c.SP = (c.SP - 32u);
        c.V1 = c.A0;
        m.WriteU32((c.SP + 24u), c.RA);
        // Bit 3 of the word at +4 decides where the data starts. Clear means +8; set means +8 plus
        // the word stored at +8, skipping a block whose size is stored at its start.
        c.V0 = m.ReadU32((c.V1 + 4u));
        c.V0 = (c.V0 >> 3);
        c.V0 = (c.V0 & 1u);
        if ((c.V0 == 0u))
        {
            c.A0 = (c.V1 + 8u);
        }
        else
        {
            c.A0 = (c.V1 + 8u);
            c.V0 = m.ReadU32((c.V1 + 8u));
            c.A0 = (c.A0 + c.V0);
        }
        // The first two halfwords encode A1: its low four bits times 64, and its bit 4 times 16.
        // Example: A1 = 19 gives 192 and 256.
        c.V0 = (c.A1 & 15u);
        c.V0 = (c.V0 << 6);
        m.WriteU16((c.SP + 16u), (ushort)(c.V0));
        c.V0 = (c.A1 & 16u);
        c.V0 = (c.V0 << 4);
        m.WriteU16((c.SP + 18u), (ushort)(c.V0));
        // The last two halfwords are copied from +8 and +10 of the chosen data start.
        c.V0 = m.ReadU16((c.A0 + 8u));
        m.WriteU16((c.SP + 20u), (ushort)(c.V0));
        c.V0 = m.ReadU16((c.A0 + 10u));
        c.A1 = (c.SP + 16u);
        m.WriteU16((c.SP + 22u), (ushort)(c.V0));
        c.RA = 2147774484u;
        Dispatcher.Call(c, m, 2147990484u);
        c.RA = m.ReadU32((c.SP + 24u));
        c.SP = (c.SP + 32u);
        return;
    }
}
