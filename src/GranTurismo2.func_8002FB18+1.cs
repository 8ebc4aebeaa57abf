/*
 * Updates fields of the record whose address arrives in A0, using an input record (A1), a two-byte
 * output (A2) and a table index (A3). func_8002FB18 first derives a signed upper and lower bound
 * at +1804/+1802. It then moves a position value at +1548 toward a target taken from the input,
 * and ramps three 0–4096 levels at +1552, +1554 and +1556 using input fields and per-index step
 * tables. Its last step passes the same record, input and output to routines chosen by the byte at
 * +882. func_80030308 stores two bytes at +1892/+1893. All data passes through CpuContext
 * registers and the IMemory view.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using Recompiled;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Arguments: A0 is the record base, kept in S2 and S5; A1 is the input record, kept in S4,
        /// whose halfword at offset 0 holds mode bits 1, 2, 4 and 8; A2 is the two-byte output,
        /// kept in S6; A3 is an index into halfword step tables, kept in S7 and doubled for
        /// addressing. S0–S7 and RA are restored before returning, but V0, A0–A3 and HI/LO are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002FB18(CpuContext c, IMemory m)
        {
            // Reserves a 56-byte frame; offsets 16 to 48 hold the saved S0–S7 and RA, which are
            // read back at L14.
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 44u, c.S7);
            c.S7 = c.A3;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.S2;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // Averages the signed halfwords at +1200 and +1304, rounding toward zero: adding the
            // sign bit before the arithmetic shift makes a sum of -3 give -1, not -2.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 1200u);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 1304u);
            c.A0 = m.ReadU32(c.S2 + 1700u);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)(c.V0 >> 31);
            c.V0 = (uint)(c.V0 + c.V1);
            c.S1 = (uint)((int)c.V0 >> 1);
            // Makes the word at +1700 non-negative; both branches keep the average in S0 as well
            // as S1.
            if ((int)c.A0 >= 0)
            {
                c.S0 = c.S1;
            }
            else
            {
                c.S0 = c.S1;
                c.A0 = (uint)(0u - c.A0);
            }
            // This shift-and-add chain multiplies |word +1700| by 461 (7a, 29a, 115a, 461a), and
            // the shift by 12 then scales the product, e.g. 8192 gives 922.
            c.V0 = (uint)(c.A0 << 3);
            c.V0 = (uint)(c.V0 - c.A0);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 - c.A0);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            c.A1 = (uint)((int)c.V0 >> 12);
            // Caps values above 32767 so the later truncation to 16 bits cannot flip the sign.
            c.V0 = 32767u;
            c.V0 = (uint)(((int)c.V0 < (int)c.A1) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = 32767u;
            }
            // Calls the routine at 2147735624 with A0 = record +60 and the scaled value as a
            // signed halfword; its V0 result becomes A1.
            c.A0 = c.S2 + 60u;
            c.A1 = (uint)(c.A1 << 16);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2147679172u;
            Dispatcher.Call(c, m, 2147735624u);
            // A0 becomes the smaller of the sign-extended call result and the signed halfword at
            // +96, while A1 keeps the full result for the bound writes below.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 96u);
            c.A1 = c.V0;
            c.V0 = (uint)(c.A1 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.A0 = c.A1;
            }
            // The bounds come from the average only when the raw signed word at +1700 exceeds
            // 34139 and the average lies outside ±A0; in every other case control reaches the
            // symmetric case below.
            c.V1 = m.ReadU32(c.S2 + 1700u);
            c.V0 = 34139u;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.A0 << 16);
            }
            else
            {
                c.V0 = (uint)(c.A0 << 16);
                c.A0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(0u - c.A0);
                c.V1 = (uint)(c.S1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(c.S0 << 16);
                    goto L0;
                }
                c.V0 = (uint)(c.S0 << 16);
                c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(c.S0 << 16);
                    goto L0;
                }
                c.V0 = (uint)(c.S0 << 16);
            }
            // Symmetric case: +1804 = call result, +1802 = its negation, and +1792 = 0, a value
            // the division at L6 skips.
            c.V0 = (uint)(0u - c.A1);
            m.WriteU16(c.S2 + 1804u, (System.UInt16)(c.A1));
            m.WriteU16(c.S2 + 1802u, (System.UInt16)(c.V0));
            m.WriteU16(c.S2 + 1792u, (System.UInt16)(0u));
            goto L1;
            // Asymmetric case keyed on the sign of the average. If positive, the upper bound is
            // the average capped at the signed halfword at +58 of the same record, the lower bound
            // is -result, and +1792 copies the upper bound. If negative, the upper bound is the
            // result, the lower bound is the average floored at -(+58), and +1792 copies the lower
            // bound. An average of exactly zero, reachable only when A0 is negative, writes
            // nothing and keeps the previous values.
            L0:
            c.V1 = (uint)((int)c.V0 >> 16);
            if ((int)c.V1 > 0)
            {
                m.WriteU16(c.S2 + 1804u, (System.UInt16)(c.S0));
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 58u);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                c.V1 = (uint)m.ReadU16(c.S5 + 58u);
                if (c.V0 != 0u)
                {
                    m.WriteU16(c.S2 + 1804u, (System.UInt16)(c.V1));
                }
                c.V1 = (uint)m.ReadU16(c.S2 + 1804u);
                c.V0 = (uint)(0u - c.A1);
                m.WriteU16(c.S2 + 1802u, (System.UInt16)(c.V0));
                m.WriteU16(c.S2 + 1792u, (System.UInt16)(c.V1));
            }
            else if ((int)c.V1 < 0)
            {
                m.WriteU16(c.S2 + 1804u, (System.UInt16)(c.A1));
                m.WriteU16(c.S2 + 1802u, (System.UInt16)(c.S0));
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 58u);
                c.V0 = (uint)(0u - c.V0);
                c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                c.V1 = (uint)m.ReadU16(c.S5 + 58u);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)(0u - c.V1);
                }
                else
                {
                    c.V0 = (uint)(0u - c.V1);
                    m.WriteU16(c.S2 + 1802u, (System.UInt16)(c.V0));
                }
                c.V0 = (uint)m.ReadU16(c.S2 + 1802u);
                m.WriteU16(c.S2 + 1792u, (System.UInt16)(c.V0));
            }
            // Bit 1 of the input flags picks the path. Clear means the position at +1548 chases a
            // target through a rate term at +1550. Set means it steps toward a scaled target by a
            // fixed amount, in the code after this block.
            L1:
            c.V1 = (uint)m.ReadU16(c.S4);
            c.V0 = (uint)(c.V1 & 1u);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(c.V1 & 8u);
            }
            else
            {
                c.V0 = (uint)(c.V1 & 8u);
                // The target S3 is the upper bound +1804 for a positive signed input at +2, the
                // lower bound +1802 for a negative one, and 0 for zero.
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 2u);
                if ((int)c.V0 > 0)
                {
                    c.S3 = (uint)m.ReadU16(c.S2 + 1804u);
                    c.V0 = 2147745792u;
                }
                else
                {
                    if ((int)c.V0 >= 0)
                    {
                        c.S3 = 0u;
                    }
                    else
                    {
                        c.S3 = 0u;
                        c.S3 = (uint)m.ReadU16(c.S2 + 1802u);
                    }
                    c.V0 = 2147745792u;
                }
                c.S1 = (uint)(c.S3 << 16);
                c.S1 = (uint)((int)c.S1 >> 16);
                // Builds S0 from calls to the routine at 2147965292, each given a signed value and
                // one of the consecutive words at 2147745792+28476, +28480 and +28484. The first
                // call gets the error (target minus +1548), the second subtracts a term for the
                // rate +1550, and the third, only when the target is zero, subtracts a term for
                // +1548.
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                c.A1 = m.ReadU32(c.V0 + 28476u);
                c.A0 = (uint)(c.S1 - c.A0);
                c.RA = 2147679496u;
                Dispatcher.Call(c, m, 2147965292u);
                c.V1 = 2147745792u;
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 1550u);
                c.A1 = m.ReadU32(c.V1 + 28480u);
                c.S0 = c.V0;
                c.RA = 2147679516u;
                Dispatcher.Call(c, m, 2147965292u);
                if (c.S1 != 0u)
                {
                    c.S0 = (uint)(c.S0 - c.V0);
                }
                else
                {
                    c.S0 = (uint)(c.S0 - c.V0);
                    c.V0 = 2147745792u;
                    c.A0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                    c.A1 = m.ReadU32(c.V0 + 28484u);
                    c.RA = 2147679544u;
                    Dispatcher.Call(c, m, 2147965292u);
                    c.S0 = (uint)(c.S0 - c.V0);
                }
                // The sum goes, with the global word at 528482304, to the routine at 2147965324,
                // and the result is added into the rate at +1550.
                c.A1 = 528482304u;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.S0;
                c.RA = 2147679564u;
                Dispatcher.Call(c, m, 2147965324u);
                c.V1 = (uint)m.ReadU16(c.S2 + 1550u);
                c.V1 = (uint)(c.V1 + c.V0);
                m.WriteU16(c.S2 + 1550u, (System.UInt16)(c.V1));
                // The rate is clamped to ±(signed halfword at +98) only in A0 for the next call;
                // the stored +1550 keeps the unclamped sum.
                c.V1 = (uint)(c.V1 << 16);
                c.A1 = (uint)(short)m.ReadU16(c.S5 + 98u);
                c.A0 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)(((int)c.A1 < (int)c.A0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = (uint)(0u - c.A1);
                }
                else
                {
                    c.V1 = (uint)(0u - c.A1);
                    c.A0 = c.A1;
                    goto L2;
                }
                c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.V1;
                }
                L2:
                c.A1 = 528482304u;
                c.A1 = m.ReadU32(c.A1);
                c.RA = 2147679644u;
                Dispatcher.Call(c, m, 2147965324u);
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                c.A0 = (uint)(c.V1 + c.V0);
                // These checks send control to L3, which snaps the position to the target and
                // zeroes the rate, when the candidate passes the target. That happens when a
                // positive target is exceeded, a negative target is undershot, a rise from below
                // reaches or crosses it, or a fall from above reaches or crosses it. Otherwise L5
                // stores the candidate. Example: current 100, target 150, candidate 160 stores
                // 150.
                c.V0 = (uint)(c.S3 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto L3;
                    }
                }
                c.V0 = (uint)(c.S3 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto L3;
                    }
                }
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                c.V1 = (uint)(c.S3 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        goto L3;
                    }
                }
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                c.V1 = (uint)(c.S3 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                    goto L5;
                }
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L5;
                }
                L3:
                m.WriteU16(c.S2 + 1548u, (System.UInt16)(c.S3));
                m.WriteU16(c.S2 + 1550u, (System.UInt16)(0u));
                goto L6;
            }
            // With bit 1 set, bit 8 chooses how the signed input at +2 is shaped into A1, keeping
            // its sign. If bit 8 is set, |input| goes with the table at 2147745792+28068 to the
            // routine at 2147735624; if clear, A1 = input²>>12, so ±2048 gives ±1024.
            if (c.V0 != 0u)
            {
                c.A1 = (uint)(short)m.ReadU16(c.S4 + 2u);
                if ((int)c.A1 >= 0)
                {
                    c.A0 = 2147745792u;
                }
                else
                {
                    c.A0 = 2147745792u;
                    c.A1 = (uint)(0u - c.A1);
                }
                c.A0 = c.A0 + 28068u;
                c.A1 = (uint)(c.A1 << 16);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.RA = 2147679824u;
                Dispatcher.Call(c, m, 2147735624u);
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)(short)m.ReadU16(c.S4 + 2u);
                if ((int)c.V1 >= 0)
                {
                    c.A1 = (uint)((int)c.V0 >> 16);
                }
                else
                {
                    c.A1 = (uint)((int)c.V0 >> 16);
                    c.A1 = (uint)(0u - c.A1);
                }
            }
            else
            {
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 2u);
                long a = (long)((int)c.V0 * (long)(int)c.V0);
                c.LO = (uint)(a);
                c.HI = (uint)(a >> 32);
                c.T0 = c.LO;
                if ((int)c.V0 >= 0)
                {
                    c.A1 = (uint)((int)c.T0 >> 12);
                }
                else
                {
                    c.A1 = (uint)((int)c.T0 >> 12);
                    c.A1 = (uint)(0u - c.A1);
                }
            }
            // The target A2 scales the shaped input by the bound on its side, in 4096ths: by +1804
            // when the input is non-negative, and as the negated product with +1802 when it is
            // negative. With +1804 = 3000 and A1 = 1024, A2 = 750.
            if ((int)c.A1 >= 0)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1804u);
                long b = (long)((int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)(b);
                c.HI = (uint)(b >> 32);
                c.T0 = c.LO;
                c.A2 = (uint)(c.T0 >> 12);
            }
            else
            {
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1802u);
                long d = (long)((int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)(d);
                c.HI = (uint)(d >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 12);
                c.A2 = (uint)(0u - c.V0);
            }
            // The step size is the global word at 528482304 times 1479 (3v, 23v, 185v, 1479v),
            // shifted right by 16; for example 100 gives 147900 >> 16 = 2.
            c.V1 = 528482304u;
            c.V1 = m.ReadU32(c.V1);
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 - c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 - c.V1);
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)(c.A2 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            // Moves the signed position at +1548 one step toward the target without passing it.
            // Below the target it adds the step and clamps to the target, above it subtracts and
            // clamps, and when equal the value is stored unchanged.
            c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                c.A0 = (uint)(c.A0 + c.A1);
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                goto L4;
            }
            if (c.V0 == 0u)
            {
                goto L5;
            }
            c.A0 = (uint)(c.A0 - c.A1);
            c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            L4:
            if (c.V0 != 0u)
            {
                c.A0 = c.V1;
            }
            L5:
            m.WriteU16(c.S2 + 1548u, (System.UInt16)(c.A0));
            L6:
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 1792u);
            if (c.V1 != 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 1548u);
                c.V0 = (uint)(c.V0 << 12);
                if (c.V1 != 0u)
                {
                    // Handles the one 32-bit signed quotient that overflows, int.MinValue / -1,
                    // which throws in C#; LO gets int.MinValue and HI gets 0 instead.
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                m.WriteU16(c.S2 + 1792u, (System.UInt16)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = (uint)(((int)c.V0 < 4097) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.V0 < 4097) ? 1 : 0);
                    m.WriteU16(c.S2 + 1792u, (System.UInt16)(0u));
                    goto L7;
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 4096u;
                }
                else
                {
                    c.V0 = 4096u;
                    m.WriteU16(c.S2 + 1792u, (System.UInt16)(c.V0));
                }
            }
            L7:
            c.V0 = (uint)m.ReadU8(c.S2 + 1926u);
            if (c.V0 != 0u)
            {
                c.A3 = 0u;
            }
            else
            {
                c.A3 = 0u;
                c.A3 = (uint)m.ReadU8(c.S2 + 1602u);
            }
            // When bit 2 of the flags is clear, the level at +1552 is ramped; when set, the level
            // is written directly in the block after this one.
            c.V0 = (uint)m.ReadU16(c.S4);
            c.V0 = (uint)(c.V0 & 2u);
            if (c.V0 != 0u)
            {
                c.V1 = (uint)(c.S7 << 1);
            }
            else
            {
                c.V1 = (uint)(c.S7 << 1);
                // Reads per-index halfwords addressed by S7*2: the fall amount from
                // 2147745792+28084, negated into A0, and the rise amount from +28080, held in V1.
                c.V0 = 2147745792u;
                c.V0 = c.V0 + 28084u;
                c.V0 = (uint)(c.V1 + c.V0);
                c.V0 = (uint)m.ReadU16(c.V0);
                c.A0 = (uint)(0u - c.V0);
                c.V0 = 2147745792u;
                c.V0 = c.V0 + 28080u;
                c.V1 = (uint)(c.V1 + c.V0);
                // When input byte +9 is nonzero and the halfword at +1934 is zero, the level rises
                // and output byte 0 is set to 1. Otherwise output byte 0 is 0, and the level rises
                // if input halfword +6 is nonzero and falls if it is zero.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 9u);
                c.V1 = (uint)m.ReadU16(c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)m.ReadU16(c.S2 + 1934u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        m.WriteU8(c.S6, (System.Byte)(c.V0));
                        goto L8;
                    }
                }
                m.WriteU8(c.S6, (System.Byte)(0u));
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 6u);
                if (c.V0 == 0u)
                {
                    goto L9;
                }
                L8:
                c.A0 = c.V1;
                L9:
                c.V0 = (uint)m.ReadU16(c.S2 + 1552u);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V1 = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                c.A0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.A0 < 4097) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = 4096u;
                }
                else if ((int)c.A0 < 0)
                {
                    c.V1 = 0u;
                }
                m.WriteU16(c.S2 + 1552u, (System.UInt16)(c.V1));
                goto L11;
            }
            // Direct mode stores 4096 and sets output byte 0 to 1 when input byte +9 is nonzero;
            // otherwise it stores input halfword +6 and sets output byte 0 to 0. The halfword at
            // +1934 is not consulted here.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 9u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                m.WriteU8(c.S6, (System.Byte)(c.V0));
                c.V0 = 4096u;
                goto L10;
            }
            m.WriteU8(c.S6, (System.Byte)(0u));
            c.V0 = (uint)m.ReadU16(c.S4 + 6u);
            L10:
            m.WriteU16(c.S2 + 1552u, (System.UInt16)(c.V0));
            // A nonzero level v is remapped to (7v >> 3) + 512, so 4096 stays 4096 and 1024
            // becomes 1408, while 0 stays 0.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 1552u);
            if (c.V1 == 0u)
            {
                c.V0 = (uint)(c.V1 << 3);
            }
            else
            {
                c.V0 = (uint)(c.V1 << 3);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = c.V0 + 512u;
                m.WriteU16(c.S2 + 1552u, (System.UInt16)(c.V0));
            }
            L11:
            c.V0 = (uint)m.ReadU16(c.S4);
            c.V0 = (uint)(c.V0 & 4u);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S4 + 4u);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147745792u;
                }
                else
                {
                    c.V0 = 2147745792u;
                    c.V0 = c.V0 + 28088u;
                    c.V1 = (uint)(c.S7 << 1);
                    c.V1 = (uint)(c.V1 + c.V0);
                    c.V0 = (uint)m.ReadU16(c.S2 + 1554u);
                    c.V1 = (uint)m.ReadU16(c.V1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    m.WriteU16(c.S2 + 1554u, (System.UInt16)(c.V0));
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(((int)c.V0 < 4097) ? 1 : 0);
                    // If the sum is within the limit, the value already written stands.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4096u;
                        goto L12;
                    }
                    c.V0 = 4096u;
                    m.WriteU16(c.S2 + 1554u, (System.UInt16)(c.V0));
                    goto L12;
                }
                c.V0 = 2147745792u;
                c.V0 = c.V0 + 28092u;
                c.V1 = (uint)(c.S7 << 1);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (uint)m.ReadU16(c.S2 + 1554u);
                c.V1 = (uint)m.ReadU16(c.V1);
                c.V0 = (uint)(c.V0 - c.V1);
                m.WriteU16(c.S2 + 1554u, (System.UInt16)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                if ((int)c.V0 < 0)
                {
                    m.WriteU16(c.S2 + 1554u, (System.UInt16)(0u));
                }
            }
            else
            {
                c.V0 = (uint)m.ReadU16(c.S4 + 4u);
                m.WriteU16(c.S2 + 1554u, (System.UInt16)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                if (c.V1 == 0u)
                {
                    c.V0 = (uint)(c.V1 << 3);
                }
                else
                {
                    c.V0 = (uint)(c.V1 << 3);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V0 = c.V0 + 512u;
                    m.WriteU16(c.S2 + 1554u, (System.UInt16)(c.V0));
                }
            }
            L12:
            c.V0 = (uint)m.ReadU16(c.S2 + 1934u);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)m.ReadU8(c.S4 + 8u);
                m.WriteU8(c.S6 + 1u, (System.Byte)(c.V0));
            }
            else
            {
                m.WriteU8(c.S6 + 1u, (System.Byte)(0u));
            }
            // The level at +1556 has only the ramp form: it rises by table +28096 (cap 4096) while
            // signed input byte +10 is nonzero and falls by table +28100 (floor 0) otherwise.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 10u);
            if (c.V0 == 0u)
            {
                c.V0 = 2147745792u;
            }
            else
            {
                c.V0 = 2147745792u;
                c.V0 = c.V0 + 28096u;
                c.V1 = (uint)(c.S7 << 1);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (uint)m.ReadU16(c.S2 + 1556u);
                c.V1 = (uint)m.ReadU16(c.V1);
                c.V0 = (uint)(c.V0 + c.V1);
                m.WriteU16(c.S2 + 1556u, (System.UInt16)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.V0 < 4097) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 4096u;
                    goto L13;
                }
                c.V0 = 4096u;
                m.WriteU16(c.S2 + 1556u, (System.UInt16)(c.V0));
                goto L13;
            }
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 28100u;
            c.V1 = (uint)(c.S7 << 1);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = (uint)m.ReadU16(c.S2 + 1556u);
            c.V1 = (uint)m.ReadU16(c.V1);
            c.V0 = (uint)(c.V0 - c.V1);
            m.WriteU16(c.S2 + 1556u, (System.UInt16)(c.V0));
            c.V0 = (uint)(c.V0 << 16);
            if ((int)c.V0 < 0)
            {
                m.WriteU16(c.S2 + 1556u, (System.UInt16)(0u));
            }
            L13:
            c.V1 = (uint)m.ReadU8(c.S2 + 882u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A0 = c.S2;
                c.RA = 2147680784u;
                Dispatcher.Call(c, m, 2147678668u);
                c.A0 = c.S2;
                c.A1 = c.S4;
                c.A2 = c.S6;
                c.RA = 2147680800u;
                Dispatcher.Call(c, m, 2147678816u);
                goto L14;
            }
            c.A1 = c.S4;
            c.A2 = c.S6;
            c.RA = 2147680820u;
            Dispatcher.Call(c, m, 2147678508u);
            // +882 is read again after the call; only when it is 2 is the level at +1552 topped up
            // and output byte 0 possibly set.
            c.V1 = (uint)m.ReadU8(c.S2 + 882u);
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                // When the byte at +1560 is zero, the word at +1700 is negated first; a value
                // below -1138 after that step skips all further changes.
                c.V0 = (uint)m.ReadU8(c.S2 + 1560u);
                c.V1 = m.ReadU32(c.S2 + 1700u);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.V1 < -1138) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.V1 < -1138) ? 1 : 0);
                    c.V1 = (uint)(0u - c.V1);
                    c.V0 = (uint)(((int)c.V1 < -1138) ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 11380u;
                }
                else
                {
                    c.V0 = 11380u;
                    // Only a positive difference 11380 - value adds to +1552.
                    c.V1 = (uint)(c.V0 - c.V1);
                    if ((int)c.V1 <= 0)
                    {
                        c.V0 = 193200128u;
                    }
                    else
                    {
                        // The multiply-high by 193200128|35659, the shift by 10 and the sign
                        // subtraction together divide (difference << 12) by 22760, truncating
                        // toward zero. A value of 0 gives 46612480 / 22760 = 2048. The sum with
                        // +1552 is capped at 4096 but not floored.
                        c.V0 = 193200128u;
                        c.V0 = (uint)(c.V0 | 35659u);
                        c.V1 = (uint)(c.V1 << 12);
                        long f = (long)((int)c.V1 * (long)(int)c.V0);
                        c.LO = (uint)(f);
                        c.HI = (uint)(f >> 32);
                        c.A0 = (uint)(short)m.ReadU16(c.S2 + 1552u);
                        c.V1 = (uint)((int)c.V1 >> 31);
                        c.T0 = c.HI;
                        c.V0 = (uint)((int)c.T0 >> 10);
                        c.V0 = (uint)(c.V0 - c.V1);
                        c.V1 = (uint)(c.A0 + c.V0);
                        c.V0 = (uint)(((int)c.V1 < 4097) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V1 = 4096u;
                        }
                        m.WriteU16(c.S2 + 1552u, (System.UInt16)(c.V1));
                    }
                    // Output byte 0 becomes 1 when input halfword +6, input byte +9 and the byte
                    // at +1560 are all zero; otherwise it keeps the value written earlier.
                    c.V0 = (uint)(short)m.ReadU16(c.S4 + 6u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 9u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)m.ReadU8(c.S2 + 1560u);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 1u;
                            }
                            else
                            {
                                c.V0 = 1u;
                                m.WriteU8(c.S6, (System.Byte)(c.V0));
                            }
                        }
                    }
                }
            }
            L14:
            c.RA = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Stores A1 into the byte at A0+1892 and A2 into A0+1893. A zero A2 leaves both bytes
        /// untouched when the +1893 byte is already nonzero, while a nonzero A2 always overwrites
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80030308(CpuContext c, IMemory m)
        {
            if (c.A2 == 0u)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 1893u);
                if (c.V0 != 0u)
                {
                    goto L0;
                }
            }
            m.WriteU8(c.A0 + 1892u, (System.Byte)(c.A1));
            m.WriteU8(c.A0 + 1893u, (System.Byte)(c.A2));
            L0: ;
        }
    }
}
