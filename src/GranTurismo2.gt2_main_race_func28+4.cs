/*
 * Five routines that work on a shared register context and memory, passing arguments in A0–A3 (a
 * fifth at SP+16), returning in V0, and restoring every callee-saved register they spill before
 * returning. Two routines walk a record whose 16-bit fields at fixed offsets drive dispatched
 * calls, with the first of them emitting four-halfword entries that join consecutive points.
 * Another resamples three parallel 16-bit tables into two 80-entry output tables at steps of 250,
 * one computes a clamped linear interpolation, and the last finds a 72-byte record by key. Each
 * loop polls interrupts once per pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func28(CpuContext c, IMemory m) {
        // A 72-byte frame holds S0–S7, FP and RA, and A1 is parked at SP+76 because A1 is reused
        // for every call. S7 and FP start at 0 and act as the previous point's pair.
        c.SP = c.SP - 72u;
        m.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 60u, c.S7);
        c.S7 = 0u;
        m.WriteU32(c.SP + 64u, c.FP);
        c.FP = c.S7;
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 52u, c.S5);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        m.WriteU32(c.SP + 76u, c.A1);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 38u);
        c.T0 = (uint)(short)m.ReadU16(c.S3 + 8u);
        c.S6 = c.S7;
        // The whole body runs only when the 16-bit field at +38 is non-negative. Otherwise only
        // the registers are restored.
        if ((int)c.V0 < 0) {
            m.WriteU32(c.SP + 28u, c.T0);
        } else {
            m.WriteU32(c.SP + 28u, c.T0);
            // A nonzero A3 selects the field at +46 times ten as the divisor and the word at +24
            // as the base. For example, 7 becomes 35 after the shift-add and 70 after the final
            // shift. Zero A3 selects the field at +40 and the word at +20.
            if (c.A3 != 0u) {
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 46u);
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.S3 + 24u);
                c.V1 = c.V1 << 1;
                m.WriteU32(c.SP + 24u, c.V1);
            } else {
                c.T0 = (uint)(short)m.ReadU16(c.S3 + 40u);
                m.WriteU32(c.SP + 24u, c.T0);
                c.V0 = m.ReadU32(c.S3 + 20u);
            }
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 54u);
            c.V1 = (uint)m.ReadU16(c.S3 + 54u);
            // The count n is the field at +54. When n is zero or negative, the loop is skipped and
            // only the closing call runs.
            if ((int)c.V0 <= 0) {
                c.S1 = 0u;
            } else {
                c.S1 = 0u;
                // In the loop, S1 is the index i, S5 steps through the A2 array two bytes per
                // entry, and S4 tracks 250*i.
                c.S5 = c.A2;
                c.S4 = c.S1;
                while (true) {
                    c.V0 = (uint)(short)m.ReadU16(c.S3);
                    // t is the field at +38 minus (field at +0 * i / n). With a field of 100, n=4
                    // and i=2 the quotient is 50, so a field of 60 at +38 gives t=10.
                    long _m0 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)_m0;
                    c.HI = (uint)(_m0 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V0 != 0u) {
                        // If the divisor is zero, LO keeps the undivided product. Dividing
                        // 0x80000000 by -1 yields 0x80000000. The later divisions use the same
                        // guard.
                        if (c.T2 == 0x80000000u && c.V0 == 0xffffffffu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.T2 / (int)c.V0);
                            c.HI = (uint)((int)c.T2 % (int)c.V0);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = (uint)(short)m.ReadU16(c.S3 + 38u);
                    c.V1 = c.V1 - c.V0;
                    // A negative t leaves the loop early, but control still reaches the closing
                    // call.
                    if ((int)c.V1 < 0) {
                        c.V0 = 8u;
                        goto L_0x819C5D70;
                    }
                    c.V0 = 8u;
                    // A2 is 8 minus t, floored at zero. So t=5 gives 3, and t=10 gives 0.
                    c.A2 = c.V0 - c.V1;
                    if ((int)c.A2 >= 0) {
                        c.A0 = c.SP + 16u;
                    } else {
                        c.A0 = c.SP + 16u;
                        c.A2 = 0u;
                    }
                    c.A1 = 2148073472u;
                    c.A1 = c.A1 + 9096u;
                    c.A3 = 8u;
                    c.RA = 2147960492u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = 2148073472u;
                    c.A0 = c.A0 + 9100u;
                    c.A1 = c.SP + 20u;
                    // SP+88 is the caller's SP+16, which holds this routine's fifth argument.
                    c.A2 = m.ReadU32(c.SP + 88u);
                    c.A3 = 128u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.RA = 2147960520u;
                    Dispatcher.Call(c, m, 2147923272u);
                    // Points are emitted only while 250*i is not greater than the field at +32.
                    // Later points still advance the index.
                    c.V1 = (uint)(short)m.ReadU16(c.S3 + 32u);
                    c.A2 = c.V0;
                    c.V1 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
                    if (c.V1 != 0u) {
                        m.WriteU32(c.SP + 20u, c.A2);
                    } else {
                        m.WriteU32(c.SP + 20u, c.A2);
                        // The new pair is computed as follows. The first value is the field at +2
                        // plus (field at +6 * i / n). The second is the field at +4 plus the field
                        // at +8, minus (field at +8 * A2[i] / divisor at SP+24). The old pair
                        // moves to S2 and S0 first.
                        c.V0 = (uint)(short)m.ReadU16(c.S3 + 6u);
                        long _m1 = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)_m1;
                        c.HI = (uint)(_m1 >> 32);
                        c.V1 = c.LO;
                        c.A0 = (uint)(short)m.ReadU16(c.S3 + 54u);
                        if (c.A0 != 0u) {
                            if (c.V1 == 0x80000000u && c.A0 == 0xffffffffu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.A0);
                                c.HI = (uint)((int)c.V1 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.T0 = m.ReadU32(c.SP + 28u);
                        c.V0 = (uint)(short)m.ReadU16(c.S5);
                        long _m2 = (long)(int)c.T0 * (long)(int)c.V0;
                        c.LO = (uint)_m2;
                        c.HI = (uint)(_m2 >> 32);
                        c.V1 = c.LO;
                        c.T0 = m.ReadU32(c.SP + 24u);
                        if (c.T0 != 0u) {
                            if (c.V1 == 0x80000000u && c.T0 == 0xffffffffu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.T0);
                                c.HI = (uint)((int)c.V1 % (int)c.T0);
                            }
                        }
                        c.A1 = c.LO;
                        c.S2 = c.FP;
                        // S6 becomes 1 when A2[i] is non-negative, and V1 holds the previous flag.
                        // An entry is written only for i>0 when both consecutive values are
                        // non-negative.
                        c.V0 = ~(0u | c.V0);
                        c.V1 = c.S6;
                        c.S6 = c.V0 >> 31;
                        c.V0 = (uint)(short)m.ReadU16(c.S3 + 2u);
                        c.T0 = m.ReadU32(c.SP + 28u);
                        c.FP = c.V0 + c.A0;
                        c.V0 = (uint)(short)m.ReadU16(c.S3 + 4u);
                        c.S0 = c.S7;
                        c.V0 = c.V0 + c.T0;
                        if ((int)c.S1 <= 0) {
                            c.S7 = c.V0 - c.A1;
                        } else {
                            c.S7 = c.V0 - c.A1;
                            c.V0 = c.S6 & c.V1;
                            if (c.V0 != 0u) {
                                c.A0 = m.ReadU32(c.SP + 76u);
                                c.A1 = c.A2;
                                c.RA = 2147960680u;
                                // The call receives the parked A1 and the second call's result.
                                // The address it returns gets the previous pair at +0/+2 and the
                                // current pair at +4/+6.
                                Dispatcher.Call(c, m, 2148005876u);
                                m.WriteU16(c.V0, (ushort)c.S2);
                                m.WriteU16(c.V0 + 4u, (ushort)c.FP);
                                m.WriteU16(c.V0 + 2u, (ushort)c.S0);
                                m.WriteU16(c.V0 + 6u, (ushort)c.S7);
                            }
                        }
                    }
                    c.S5 = c.S5 + 2u;
                    c.S1 = c.S1 + 1u;
                    // The count at +54 is re-read on every pass, so the loop bound follows the
                    // record.
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 54u);
                    c.V1 = (uint)m.ReadU16(c.S3 + 54u);
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S4 = c.S4 + 250u;
                    Irq.Poll(c, m);
                }
                c.S4 = c.S4 + 250u;
            }
        L_0x819C5D70:
            c.A0 = m.ReadU32(c.SP + 76u);
            c.A1 = 32u;
            c.RA = 2147960736u;
            Dispatcher.Call(c, m, 2147998276u);
        }
        c.RA = m.ReadU32(c.SP + 68u);
        c.FP = m.ReadU32(c.SP + 64u);
        c.S7 = m.ReadU32(c.SP + 60u);
        c.S6 = m.ReadU32(c.SP + 56u);
        c.S5 = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// This routine acts only when the field at +38 is non-negative. Values of -1 and below fall
    /// through to the restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func25(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, c.RA);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
        c.V0 = 0xffffffffu;
        if (c.V1 == c.V0) {
            c.S1 = c.A1;
        } else {
            c.S1 = c.A1;
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                // The first call reuses the caller's A0, A1 and A3 with A2=0, and the second uses
                // A2=1. A0 and A1 are reloaded from S0 and S1 because calls may overwrite them.
                c.A2 = 0u;
                c.RA = 2147960840u;
                Dispatcher.Call(c, m, 2147958492u);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.A2 = 1u;
                c.RA = 2147960856u;
                Dispatcher.Call(c, m, 2147958492u);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2147960868u;
                Dispatcher.Call(c, m, 2147959412u);
                c.A0 = c.S1;
                c.A1 = 32u;
                c.RA = 2147960880u;
                Dispatcher.Call(c, m, 2147998276u);
            }
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// This routine interpolates between (A1, A3) and (A2, fifth argument) at the position A0,
    /// clamping outside that span. For example, A0=150, A1=100, A2=200, A3=10 and a fifth argument
    /// of 30 gives 10 + 20*50/100 = 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_linear_interpolation(CpuContext c, IMemory m) {
        // There is no frame, so the fifth argument is read from the caller's outgoing slot at
        // SP+16.
        c.V1 = m.ReadU32(c.SP + 16u);
        // A negative lower bound A1 returns -1 without any other check.
        if ((int)c.A1 >= 0) {
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
            c.V0 = 0xffffffffu;
            return;
        }
        // When A0 ≤ A1 the result is A3. When A0 ≥ A2 the result is the fifth argument.
        if (c.V0 != 0u) {
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
            c.V0 = c.A3;
            return;
        }
        if (c.V0 == 0u) {
            c.V0 = c.A0 - c.A1;
        } else {
            // Here A1 < A0 < A2, so the divisor A2 − A1 is positive. Only the low 32 bits of the
            // product are divided.
            c.V0 = c.A0 - c.A1;
            c.V1 = c.V1 - c.A3;
            long _m0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)_m0;
            c.HI = (uint)(_m0 >> 32);
            c.V1 = c.LO;
            c.V0 = c.A2 - c.A1;
            if (c.V0 != 0u) {
                if (c.V1 == 0x80000000u && c.V0 == 0xffffffffu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V0 = c.A3 + c.V0;
            return;
        }
        c.V0 = c.V1;
    }

    /// <summary>
    /// This routine resamples three tables of n 16-bit values into two 80-entry halfword arrays,
    /// whose pointers are the fifth and sixth arguments. The sample positions are 0, 250, 500 and
    /// so on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func26(CpuContext c, IMemory m) {
        c.SP = c.SP - 848u;
        c.T3 = c.A1;
        m.WriteU32(c.SP + 812u, c.S1);
        c.S1 = 0u;
        c.V0 = 0xffffffffu;
        c.T4 = c.A0;
        m.WriteU32(c.SP + 844u, c.RA);
        m.WriteU32(c.SP + 840u, c.FP);
        m.WriteU32(c.SP + 836u, c.S7);
        m.WriteU32(c.SP + 832u, c.S6);
        m.WriteU32(c.SP + 828u, c.S5);
        m.WriteU32(c.SP + 824u, c.S4);
        m.WriteU32(c.SP + 820u, c.S3);
        m.WriteU32(c.SP + 816u, c.S2);
        m.WriteU32(c.SP + 808u, c.S0);
        // n is kept in the caller's first argument slot at SP+848 and re-read on each pass. It is
        // later raised to n+1.
        m.WriteU32(c.SP + 848u, c.A0);
        // Index 0 of each 64-word table at SP+24, SP+280 and SP+536 is set to -1. This value
        // serves as the lower bound for the first segment.
        m.WriteU32(c.SP + 536u, c.V0);
        m.WriteU32(c.SP + 280u, c.V0);
        if ((int)c.T4 <= 0) {
            m.WriteU32(c.SP + 24u, c.V0);
        } else {
            m.WriteU32(c.SP + 24u, c.V0);
            c.T2 = c.SP + 24u;
            c.T1 = c.SP + 280u;
            c.T0 = c.SP + 536u;
            c.V0 = c.S1 + 1u;
            while (true) {
                // Entry i of the A1, A2 and A3 arrays is sign-extended into word i+1 of the
                // matching table.
                c.A0 = c.S1 << 1;
                c.S1 = c.V0;
                c.A1 = c.S1 << 2;
                c.V0 = c.A0 + c.T3;
                c.V1 = (uint)(short)m.ReadU16(c.V0);
                c.V0 = c.T2 + c.A1;
                m.WriteU32(c.V0, c.V1);
                c.V0 = c.A0 + c.A2;
                c.V1 = (uint)(short)m.ReadU16(c.V0);
                c.V0 = c.T1 + c.A1;
                c.A0 = c.A0 + c.A3;
                m.WriteU32(c.V0, c.V1);
                c.V0 = (uint)(short)m.ReadU16(c.A0);
                c.A1 = c.T0 + c.A1;
                m.WriteU32(c.A1, c.V0);
                c.T4 = m.ReadU32(c.SP + 848u);
                c.V0 = (uint)((int)c.S1 < (int)c.T4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = c.S1 + 1u;
                Irq.Poll(c, m);
            }
            c.V0 = c.S1 + 1u;
        }
        // S1 is n here, or 0 when n ≤ 0. A -1 is therefore written at word n+1 of each table.
        c.S6 = 1u;
        c.A0 = c.S1 + c.S6;
        c.S1 = 0u;
        c.V0 = c.SP + 24u;
        m.WriteU32(c.SP + 800u, c.V0);
        c.V0 = c.SP + 280u;
        m.WriteU32(c.SP + 792u, c.V0);
        c.V0 = c.SP + 536u;
        c.S4 = c.S1;
        c.A0 = c.A0 << 2;
        c.T4 = m.ReadU32(c.SP + 848u);
        // S7 is loaded from the fifth argument and FP from the sixth. They point to the two output
        // arrays.
        c.FP = m.ReadU32(c.SP + 868u);
        c.S7 = m.ReadU32(c.SP + 864u);
        c.T4 = c.T4 + 1u;
        m.WriteU32(c.SP + 848u, c.T4);
        c.T4 = m.ReadU32(c.SP + 800u);
        c.V1 = 0xffffffffu;
        m.WriteU32(c.SP + 796u, c.V0);
        c.V0 = c.T4 + c.A0;
        m.WriteU32(c.V0, c.V1);
        c.T4 = m.ReadU32(c.SP + 792u);
        c.S3 = c.S1;
        c.V0 = c.T4 + c.A0;
        m.WriteU32(c.V0, c.V1);
        c.T4 = m.ReadU32(c.SP + 796u);
        c.S5 = c.SP + 28u;
        c.A0 = c.T4 + c.A0;
        m.WriteU32(c.A0, c.V1);
        c.V1 = c.S5;
        // S6 is the segment index, S3 is the byte offset of word S6−1, and S5 points to
        // first-table word S6. The segment advances while first[S6] < the position. With first =
        // [-1, 300, 800] and position 500, the walk stops at S6=2, whose bounds are 300 and 800.
        while (true) {
            c.V0 = m.ReadU32(c.V1);
            c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S2 = c.S6 << 2;
            } else {
                c.S2 = c.S6 << 2;
                c.S3 = c.S3 + 4u;
                c.T4 = m.ReadU32(c.SP + 848u);
                c.S6 = c.S6 + 1u;
                c.V0 = (uint)((int)c.S6 < (int)c.T4 ? 1 : 0);
                // Running past the stored n+1 ends sampling and jumps to the padding loop.
                if (c.V0 == 0u) {
                    c.S5 = c.V1 + 4u;
                    goto L_0x819C61AC;
                }
                c.S5 = c.V1 + 4u;
                c.V0 = (uint)((int)c.S1 < 79 ? 1 : 0);
                goto L_0x819C6078;
            }
            c.T4 = m.ReadU32(c.SP + 792u);
            c.A0 = c.S4;
            c.V0 = c.T4 + c.S2;
            c.T4 = m.ReadU32(c.SP + 800u);
            c.V0 = m.ReadU32(c.V0);
            c.S0 = c.T4 + c.S3;
            m.WriteU32(c.SP + 16u, c.V0);
            c.A1 = m.ReadU32(c.S0);
            c.T4 = m.ReadU32(c.SP + 792u);
            c.A2 = m.ReadU32(c.S5);
            c.V0 = c.T4 + c.S3;
            c.A3 = m.ReadU32(c.V0);
            c.S1 = c.S1 + 1u;
            c.RA = 2147961388u;
            // Each sample makes two calls. A0 is the position, and A1/A2 are first[S6−1] and
            // first[S6]. A3 and the SP+16 slot carry the second table's values, then the third
            // table's. The low 16 bits of each result go to S7 and FP.
            Dispatcher.Call(c, m, 2147960900u);
            m.WriteU16(c.S7, (ushort)c.V0);
            c.T4 = m.ReadU32(c.SP + 796u);
            c.A0 = c.S4;
            c.V0 = c.T4 + c.S2;
            c.V0 = m.ReadU32(c.V0);
            c.S7 = c.S7 + 2u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.T4 + c.S3;
            c.A1 = m.ReadU32(c.S0);
            c.A2 = m.ReadU32(c.S5);
            c.A3 = m.ReadU32(c.V0);
            c.S4 = c.S4 + 250u;
            c.RA = 2147961440u;
            Dispatcher.Call(c, m, 2147960900u);
            m.WriteU16(c.FP, (ushort)c.V0);
            c.FP = c.FP + 2u;
            // Sampling stops after 79 outputs.
            c.V0 = (uint)((int)c.S1 < 79 ? 1 : 0);
        L_0x819C6078:
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.S5;
            Irq.Poll(c, m);
        }
        c.V1 = c.S5;
    L_0x819C61AC:
        c.V0 = (uint)((int)c.S1 < 80 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = c.S1 << 1;
        } else {
            c.V0 = c.S1 << 1;
            c.T4 = m.ReadU32(c.SP + 868u);
            c.A0 = c.V0 + c.T4;
            c.T4 = m.ReadU32(c.SP + 864u);
            c.A1 = 0xffffffffu;
            c.V1 = c.V0 + c.T4;
            while (true) {
                m.WriteU16(c.V1, (ushort)c.A1);
                m.WriteU16(c.A0, (ushort)c.A1);
                c.A0 = c.A0 + 2u;
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)((int)c.S1 < 80 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 2u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 2u;
        }
        c.RA = m.ReadU32(c.SP + 844u);
        c.FP = m.ReadU32(c.SP + 840u);
        c.S7 = m.ReadU32(c.SP + 836u);
        c.S6 = m.ReadU32(c.SP + 832u);
        c.S5 = m.ReadU32(c.SP + 828u);
        c.S4 = m.ReadU32(c.SP + 824u);
        c.S3 = m.ReadU32(c.SP + 820u);
        c.S2 = m.ReadU32(c.SP + 816u);
        c.S1 = m.ReadU32(c.SP + 812u);
        c.S0 = m.ReadU32(c.SP + 808u);
        c.SP = c.SP + 848u;
    }

    /// <summary>
    /// This routine scans a count-prefixed list of 72-byte records for a key equal to A1. Record
    /// i's key is the word at A0+4+72i, and on a match the result is A0+8+72i. For example, a match
    /// at i=1 compares A0+76 and returns A0+80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func27(CpuContext c, IMemory m) {
        c.V0 = (uint)(short)m.ReadU16(c.A0);
        if ((int)c.V0 <= 0) {
            c.V1 = 0u;
        } else {
            c.V1 = 0u;
            c.T0 = c.V0;
            c.A3 = 4u;
            c.A2 = c.A0;
            while (true) {
                c.V0 = m.ReadU32(c.A2 + 4u);
                if (c.V0 != c.A1) {
                    c.V1 = c.V1 + 1u;
                } else {
                    c.V1 = c.V1 + 1u;
                    c.V0 = c.A0 + c.A3;
                    c.V0 = c.V0 + 4u;
                    return;
                }
                c.A3 = c.A3 + 72u;
                c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A2 = c.A2 + 72u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 72u;
        }
        // A count of zero or less, or no match, returns this fixed address.
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1220u;
    }
}
