/*
 * Two guest routines that share one CpuContext and IMemory, and keep their values in guest
 * registers and on a guest stack instead of C# locals and parameters. func_80056810 takes a record
 * pointer in A0 and an output object in A1. It derives scale values from the record, then loops
 * over a window of four or five indices, filling buffers returned by one routine and handing them
 * to another. It then makes a series of calls with fixed arguments, and a last call whose
 * arguments depend on the record's signed byte at offset 4. Every callee is reached by address
 * through Dispatcher.Call, with RA set first to the guest return address. func_80056FE0 stores A0
 * into a global word and leaves A0+0x2CC4 in V0.
 */
#nullable disable
#pragma warning disable 0162, 0219, 0414
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Uses a 0x90-byte frame. S0-S7, FP and RA are saved at 0x68-0x8C, outgoing arguments past
        /// the fourth go at 0x10-0x20, and locals lie between 0x28 and 0x64. A1 is spilled to
        /// SP+0x94, in the caller's argument area. The locals are: 0x4C = signed record byte 5;
        /// 0x50 = a table word picked by that byte; 0x54 and 0x58 = two special loop indices, -1
        /// when unused; 0x5C = record halfword 0; 0x60 and 0x64 = values derived below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056810(CpuContext c, IMemory m)
        {
            // The epilogue adds 0x90 back, so a change to the frame size must update both ends and
            // every offset in between.
            c.SP = c.SP - 0x90;
            m.WriteU32(c.SP + 0x84, c.S7);
            // The record pointer moves to S7 because S registers survive the dispatcher calls,
            // while A0 is reused for each call's arguments.
            c.S7 = c.A0;
            m.WriteU32(c.SP + 0x8C, c.RA);
            m.WriteU32(c.SP + 0x88, c.FP);
            m.WriteU32(c.SP + 0x80, c.S6);
            m.WriteU32(c.SP + 0x7C, c.S5);
            m.WriteU32(c.SP + 0x78, c.S4);
            m.WriteU32(c.SP + 0x74, c.S3);
            m.WriteU32(c.SP + 0x70, c.S2);
            m.WriteU32(c.SP + 0x6C, c.S1);
            m.WriteU32(c.SP + 0x68, c.S0);
            m.WriteU32(c.SP + 0x94, c.A1);
            // Computes V0 = halfword12*10 - 0x1C with shifts: (v<<2)+v = 5v, then <<1 = 10v.
            // Example: halfword12=3 and halfword2=100 give S6 = 100+30-28 = 102. S6 later steps by
            // 0x3C per loop row and is packed into the upper halfword of each output word.
            c.V1 = (uint)(short)m.ReadU16(c.S7 + 12U);
            c.T1 = (uint)(sbyte)m.ReadU8(c.S7 + 5U);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V1 = (uint)(short)m.ReadU16(c.S7 + 2U);
            c.V0 = c.V0 - 0x1CU;
            // Byte 5 is parked at SP+0x4C because T1 is overwritten right away; later steps reload
            // it from there.
            m.WriteU32(c.SP + 0x4C, c.T1);
            c.S6 = c.V1 + c.V0;
            // S3 is the base of a word table at 0x80120000-0x2EC0. It is indexed here by byte 5
            // (times 4) to fill SP+0x50, and later by the loop index.
            c.V0 = 0x80120000U;
            c.S3 = c.V0 - 0x2EC0;
            c.V0 = c.T1 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = m.ReadU32(c.V0);
            // The first call receives the local block at SP+0x28 and the value 6. Later calls that
            // take SP+0x28 work on the same block.
            c.A0 = c.SP + 0x28;
            m.WriteU32(c.SP + 0x50, c.V0);
            c.T1 = (uint)(short)m.ReadU16(c.S7);
            c.A1 = 6U;
            m.WriteU32(c.SP + 0x5C, c.T1);
            c.RA = 0x80056894;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC68);
            // arg1 is written into offset 0x10 of the block before 0x8007DA80 is called with the
            // fixed global 0x801D0000-0x6EE0.
            c.S0 = c.SP + 0x28;
            c.A0 = c.S0;
            c.A1 = 0x801D0000U;
            c.T1 = m.ReadU32(c.SP + 0x94);
            c.A1 = c.A1 - 0x6EE0;
            m.WriteU32(c.S0 + 0x10, c.T1);
            c.RA = 0x800568B0;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
            // The mask 0xFF9FFFFF clears bits 21 and 22 of the block word at 0xC, and 0x200000
            // then sets bit 21, so those two bits always end as binary 01. The same sequence
            // recurs after later 0x8007DA80 calls.
            c.V1 = 0xFF9F0000U;
            c.V1 = c.V1 | 0xFFFFU;
            c.V0 = m.ReadU32(c.S0 + 0xC);
            c.A0 = 0x2AAA0000U;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x200000U;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 0xC, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S7 + 12U);
            c.A0 = c.A0 | 0xAAABU;
            c.V0 = c.V0 << 7;
            // Both special indices start at -1. The loop only does work for indices of 0 or more,
            // so no row matches them unless a branch below sets them.
            c.T1 = 0xFFFFFFFFU;
            m.WriteU32(c.SP + 0x54, c.T1);
            m.WriteU32(c.SP + 0x58, c.T1);
            c.T1 = m.ReadU32(c.SP + 0x4C);
            long a = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.S1 = c.T1 - 1U;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.S2 = c.T1 - c.V0;
            // Both branches set S4 to 4; the negative branch also negates S2, so S2 ends as the
            // absolute value, e.g. 64 for either sign.
            if ((int)c.S2 >= 0)
            {
                c.S4 = 4U;
            }
            else
            {
                c.S4 = 4U;
                c.S2 = 0U - c.S2;
            }

            // SP+0x60 = 128 - S2, e.g. 128-64 = 64. It becomes A2 for 0x8006B548 below, alongside
            // A3 = 0x80.
            c.V0 = 0x80U;
            c.V0 = c.V0 - c.S2;
            c.S0 = c.S7 + 0x224;
            c.A0 = c.S0;
            m.WriteU32(c.SP + 0x60, c.V0);
            c.RA = 0x80056928;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEB4);
            c.A0 = c.S7 + 0x240;
            c.A1 = c.S7 + 0x244;
            c.A2 = m.ReadU32(c.SP + 0x60);
            c.A3 = 0x80U;
            m.WriteU32(c.SP + 0x64, c.V0);
            c.RA = 0x80056940;
            // 0x8006B548 receives record+0x240, record+0x244, 128-S2 and 0x80; its result is
            // stored at record+0x22C.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
            m.WriteU32(c.S7 + 0x22C, c.V0);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x18);
            c.V0 = ~(0U | c.V1);
            c.V0 = c.V0 >> 31;
            c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
            c.V0 = c.V0 | c.V1;
            if (c.V0 != 0U)
            {
                // FP takes a fresh result from 0x8006BEB4. SP+0x60 and S2 are then scaled by
                // FP/128 using an arithmetic shift by 7: FP=128 leaves 64 as 64, and FP=64 halves
                // it to 32.
                c.A0 = c.S0;
                c.RA = 0x8005696C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEB4);
                c.T1 = m.ReadU32(c.SP + 0x60);
                c.FP = c.V0;
                long b = (long)(int)c.FP * (long)(int)c.T1;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = c.LO;
                long e = (long)(int)c.FP * (long)(int)c.S2;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V1 = (uint)((int)c.V1 >> 7);
                m.WriteU32(c.SP + 0x60, c.V1);
                c.V1 = (uint)(short)m.ReadU16(c.S7 + 12U);
                c.V0 = c.LO;
                // Sets the index window from the sign of halfword12, and the two ifs are mutually
                // exclusive. Negative: rows byte5-1..byte5+3, with SP+0x54 as the first row and
                // SP+0x58 as the last. Positive: rows byte5-2..byte5+2, S6 moved back 0x3C,
                // SP+0x54 = last row, SP+0x58 = first row. Zero: rows byte5-1..byte5+2 with no
                // special rows. Example: byte5=3 and positive gives rows 1 to 5.
                if ((int)c.V1 >= 0)
                {
                    c.S2 = (uint)((int)c.V0 >> 7);
                }
                else
                {
                    c.S2 = (uint)((int)c.V0 >> 7);
                    c.T1 = m.ReadU32(c.SP + 0x4C);
                    c.S4 = 5U;
                    m.WriteU32(c.SP + 0x54, c.S1);
                    c.T1 = c.T1 + 3U;
                    m.WriteU32(c.SP + 0x58, c.T1);
                }

                if ((int)c.V1 > 0)
                {
                    c.S6 = c.S6 - 0x3CU;
                    c.T1 = m.ReadU32(c.SP + 0x4C);
                    c.S4 = c.S4 + 1U;
                    c.S1 = c.T1 - 2U;
                    c.T1 = c.T1 + 2U;
                    m.WriteU32(c.SP + 0x54, c.T1);
                    m.WriteU32(c.SP + 0x58, c.S1);
                }

                // S4 becomes the exclusive end index. S3 advances to the table slot of the first
                // row. S5 = arg1+4 is the object passed to 0x80081478 and 0x8007DA44 on each row.
                c.S4 = c.S4 + c.S1;
                c.S0 = c.S1;
                c.T1 = m.ReadU32(c.SP + 0x94);
                c.V0 = c.S0 << 2;
                c.S3 = c.V0 + c.S3;
                c.S5 = c.T1 + 0x4U;
                while (true)
                {
                    // The loop ends when S0 reaches S4. A row does work only when ~S0>>31 is 1 (S0
                    // >= 0) and S0 < halfword8. Other rows only advance the counters.
                    c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V1 = ~(0U | c.S0);
                        break;
                    }

                    c.V1 = ~(0U | c.S0);
                    c.V0 = (uint)(short)m.ReadU16(c.S7 + 8U);
                    c.V1 = c.V1 >> 31;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 == 0U)
                    {
                        c.T1 = 0x80120000U;
                    }
                    else
                    {
                        c.T1 = 0x80120000U;
                        // The row's table word points to an object whose signed byte at 0xC
                        // selects a 12-byte entry in the table at 0x80120000-0x47D0. The factor 12
                        // is built as ((v<<1)+v)<<2, and S1 points at the chosen entry.
                        c.V0 = m.ReadU32(c.S3);
                        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0xC);
                        c.T1 = c.T1 - 0x47D0;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.S1 = c.V0 + c.T1;
                        // Chooses the level in A2. It is FP by default, SP+0x60 when the row
                        // equals SP+0x54, and S2 when the row equals SP+0x58; that check runs
                        // second, so it wins if both match. Rows other than record byte 5 are then
                        // quartered by an arithmetic shift of 2.
                        c.T1 = m.ReadU32(c.SP + 0x54);
                        if (c.S0 != c.T1)
                        {
                            c.A2 = c.FP;
                        }
                        else
                        {
                            c.A2 = c.FP;
                            c.A2 = m.ReadU32(c.SP + 0x60);
                        }

                        c.T1 = m.ReadU32(c.SP + 0x58);
                        if (c.S0 == c.T1)
                        {
                            c.A2 = c.S2;
                        }

                        c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 5U);
                        if (c.S0 == c.V0)
                        {
                            c.A0 = c.S5;
                        }
                        else
                        {
                            c.A0 = c.S5;
                            c.A2 = (uint)((int)c.A2 >> 2);
                        }

                        // Repeats A2 into bytes 0-2 when A2 fits in a byte, e.g. 0x40 becomes
                        // 0x404040. A larger A2 would overlap the neighbouring bytes.
                        c.A1 = c.A2 << 8;
                        c.A1 = c.A2 | c.A1;
                        c.V0 = c.A2 << 16;
                        c.A1 = c.A1 | c.V0;
                        c.RA = 0x80056A84;
                        // 0x80081478 receives arg1+4 and that repeated word. The returned V0 is
                        // used as the address where three words are written below.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081478);
                        // Low halfword = halfword0 - (w/2 - 0x2A), high halfword = S6 - h/2, where
                        // w and h are the signed halfwords at entry+4 and entry+6, halved by <<16
                        // then arithmetic >>17. Example: halfword0=100, w=40 gives 122; S6=102,
                        // h=30 gives 87. Because the two halves are added rather than ORed, a
                        // negative low part borrows from the high half.
                        c.A0 = (uint)m.ReadU16(c.S1 + 0x4);
                        c.V1 = (uint)m.ReadU16(c.S1 + 0x6);
                        c.T1 = m.ReadU32(c.SP + 0x5C);
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 17);
                        c.A0 = c.A0 - 0x2AU;
                        c.A0 = c.T1 - c.A0;
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.V1 = c.S6 - c.V1;
                        c.V1 = c.V1 << 16;
                        c.A0 = c.A0 + c.V1;
                        m.WriteU32(c.V0, c.A0);
                        // Entry words 0 and 4 are copied to result+4 and result+8. Entry halfword
                        // 8 with bit 0x20 set then goes to 0x8007DA44 together with arg1+4.
                        c.V1 = m.ReadU32(c.S1);
                        m.WriteU32(c.V0 + 0x4, c.V1);
                        c.V1 = m.ReadU32(c.S1 + 0x4);
                        m.WriteU32(c.V0 + 0x8, c.V1);
                        c.A1 = (uint)m.ReadU16(c.S1 + 0x8);
                        c.A0 = c.S5;
                        c.A1 = c.A1 | 0x20;
                        c.RA = 0x80056AE0;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                    }

                    // These step on every iteration, including skipped rows, so S6 and S3 stay
                    // aligned with S0. Irq.Poll lets pending interrupts run between rows.
                    c.S6 = c.S6 + 0x3C;
                    c.S3 = c.S3 + 4;
                    c.S0 = c.S0 + 1;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                // Runs only when record byte 4 is 0 or 1 and the global word at 0x801D0000-0x6F1C
                // is nonzero. It resets the block bits, reruns 0x8007DA80 with the 0x6EE0 global,
                // stores 0x02503C28 at block+0x14, then calls 0x8006AE28 and 0x8006BA48 with fixed
                // values.
                c.V1 = (uint)(sbyte)m.ReadU8(c.S7 + 4U);
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = 0x801D0000U;
                    }
                    else
                    {
                        c.V0 = 0x801D0000U;
                        c.V0 = m.ReadU32(c.V0 - 0x6F1C);
                        if (c.V0 == 0U)
                        {
                            c.V1 = 0xFF9F0000U;
                        }
                        else
                        {
                            c.V1 = 0xFF9F0000U;
                            c.V1 = c.V1 | 0xFFFFU;
                            c.S0 = c.SP + 0x28;
                            c.A0 = c.S0;
                            c.A1 = 0x801D0000U;
                            c.V0 = m.ReadU32(c.S0 + 0xC);
                            c.A1 = c.A1 - 0x6EE0;
                            c.V0 = c.V0 & c.V1;
                            c.V1 = 0x200000U;
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.S0 + 0xC, c.V0);
                            c.RA = 0x80056B48;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
                            c.V0 = 0x02500000U;
                            c.V0 = c.V0 | 0x3C28U;
                            c.A0 = c.S0;
                            c.A1 = 0x801D0000U;
                            c.A1 = c.A1 - 0x7C02;
                            c.A2 = 0x14CU;
                            c.A3 = 0x68U;
                            m.WriteU32(c.A0 + 0x14, c.V0);
                            // Arguments beyond the fourth go on the stack at SP+0x10, 0x14 and
                            // 0x18, so here they are 0, and below 5, 10 and record halfword 14.
                            m.WriteU32(c.SP + 0x10, 0U);
                            c.RA = 0x80056B70;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AE28);
                            c.V0 = 5U;
                            c.A0 = c.SP + 0x48;
                            c.A2 = 0x14FU;
                            c.A1 = m.ReadU32(c.SP + 0x94);
                            m.WriteU32(c.SP + 0x10, c.V0);
                            c.V0 = 0xAU;
                            m.WriteU32(c.SP + 0x14, c.V0);
                            c.V0 = (uint)(short)m.ReadU16(c.S7 + 14U);
                            c.A3 = 0x5FU;
                            m.WriteU32(c.SP + 0x18, c.V0);
                            c.RA = 0x80056B9C;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BA48);
                        }
                    }
                }

                // S0 = SP+0x64 * 96 / 128, i.e. three quarters of it, built as ((t<<1)+t)<<5.
                // Adding 0x7F before the shift rounds negatives toward zero: 128 gives 96, and -5
                // gives -480+127 = -353, then -3.
                c.T1 = m.ReadU32(c.SP + 0x64);
                // S6 is reloaded as plain record halfword 2, without the loop offsets; the
                // remaining positions are S6 plus fixed constants.
                c.S6 = (uint)(short)m.ReadU16(c.S7 + 2U);
                c.V0 = c.T1 << 1;
                c.V0 = c.V0 + c.T1;
                c.V0 = c.V0 << 5;
                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.SP + 0x28;
                }
                else
                {
                    c.A0 = c.SP + 0x28;
                    c.V0 = c.V0 + 0x7FU;
                }

                c.A1 = 0x801D0000U;
                c.A1 = c.A1 - 0x6EB0;
                c.S0 = (uint)((int)c.V0 >> 7);
                c.RA = 0x80056BCC;
                // After 0x8007DA80 with the 0x6EB0 global, block+0x14 gets S0 repeated into three
                // bytes with 0x02000000 set, e.g. S0=96 gives 0x02606060.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
                c.T0 = 0xFF9F0000U;
                c.T0 = c.T0 | 0xFFFFU;
                c.A0 = c.SP + 0x28;
                c.A3 = c.S6 + 0x1EU;
                c.V0 = c.S0 << 8;
                c.V0 = c.S0 | c.V0;
                c.V1 = c.S0 << 16;
                c.V0 = c.V0 | c.V1;
                c.A1 = 0x2000000U;
                c.T1 = m.ReadU32(c.SP + 0x5C);
                c.V0 = c.V0 | c.A1;
                m.WriteU32(c.A0 + 0x14, c.V0);
                c.V0 = 0x200000U;
                c.V1 = m.ReadU32(c.A0 + 0xC);
                c.S1 = c.T1 + 0x44;
                c.V1 = c.V1 & c.T0;
                c.V1 = c.V1 | c.V0;
                m.WriteU32(c.A0 + 0xC, c.V1);
                // 0x8006AC90 receives the block, the first word of the SP+0x50 object, S1 =
                // halfword0+0x44, S6+0x1E and a stack argument of 1.
                c.T1 = m.ReadU32(c.SP + 0x50);
                c.A2 = c.S1;
                c.A1 = m.ReadU32(c.T1);
                c.V0 = 1U;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.RA = 0x80056C2C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006AC90);
                // Only when the byte at 0x801D0000-0x6720 is zero and the word at 0x6F1C is
                // nonzero, 0x800498B0 is called. It receives arg1+4, the second word of the
                // SP+0x50 object, S1, S6+0x26, and on the stack S0, the global word at
                // 0x80120000-0x3B60, and 0.
                c.V0 = 0x801D0000U;
                c.V0 = (uint)m.ReadU8(c.V0 - 0x6720);
                if (c.V0 != 0U)
                {
                    c.V0 = 0x801D0000U;
                }
                else
                {
                    c.V0 = 0x801D0000U;
                    c.V0 = m.ReadU32(c.V0 - 0x6F1C);
                    if (c.V0 == 0U)
                    {
                        c.A2 = c.S1;
                    }
                    else
                    {
                        c.A2 = c.S1;
                        c.T1 = m.ReadU32(c.SP + 0x94);
                        c.V0 = 0x80120000U;
                        c.A0 = c.T1 + 0x4U;
                        c.T1 = m.ReadU32(c.SP + 0x50);
                        c.V0 = m.ReadU32(c.V0 - 0x3B60);
                        c.A1 = m.ReadU32(c.T1 + 0x4);
                        c.A3 = c.S6 + 0x26U;
                        m.WriteU32(c.SP + 0x10, c.S0);
                        m.WriteU32(c.SP + 0x18, 0U);
                        m.WriteU32(c.SP + 0x14, c.V0);
                        c.RA = 0x80056C7C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800498B0);
                    }
                }

                // 0x8007D024(arg1+4, 0) returns an address. Four halfwords are written there
                // (halfword0+0x1A, S6+4, 0x20, 0x38) before 0x8007DA44 gets arg1+4 and 0x200. S0
                // keeps arg1+4 because A0 is rebuilt for each call.
                c.T1 = m.ReadU32(c.SP + 0x94);
                c.A1 = 0U;
                c.S0 = c.T1 + 0x4U;
                c.A0 = c.S0;
                c.RA = 0x80056C90;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007D024);
                c.A0 = c.S0;
                c.T1 = m.ReadU32(c.SP + 0x5C);
                c.A1 = 0x200U;
                c.V1 = c.T1 + 0x1AU;
                m.WriteU16(c.V0, (ushort)c.V1);
                c.V1 = c.S6 + 0x4U;
                m.WriteU16(c.V0 + 0x2, (ushort)c.V1);
                c.V1 = 0x20U;
                m.WriteU16(c.V0 + 0x4, (ushort)c.V1);
                c.V1 = 0x38U;
                m.WriteU16(c.V0 + 0x6, (ushort)c.V1);
                c.RA = 0x80056CC0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                // 0x8006BEF4 runs on record+0x224 with arg1+4, halfword0 and S6, and 0x8007DA44
                // then repeats with 0x200.
                c.A0 = c.S7 + 0x224;
                c.A1 = c.S0;
                c.A2 = m.ReadU32(c.SP + 0x5C);
                c.A3 = c.S6;
                c.RA = 0x80056CD4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4);
                c.A0 = c.S0;
                c.A1 = 0x200U;
                c.RA = 0x80056CE0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                // S1 and S0 hold two global objects at 0x80120000-0x2EAC and -0x2E78, and S1 is
                // read again in case 2. These calls take arg1 itself, not arg1+4, and 0x8007DA44
                // then gets 0x220.
                c.V0 = 0x80120000U;
                c.S1 = c.V0 - 0x2EAC;
                c.A1 = m.ReadU32(c.SP + 0x94);
                c.A0 = c.S1;
                c.RA = 0x80056CF4;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006D50C);
                c.V0 = 0x80120000U;
                c.S0 = c.V0 - 0x2E78;
                c.A0 = c.S0;
                c.A2 = 0U;
                c.A1 = m.ReadU32(c.SP + 0x94);
                c.A3 = 0xBEU;
                c.RA = 0x80056D10;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4);
                c.A0 = m.ReadU32(c.SP + 0x94);
                c.A1 = 0x220U;
                c.RA = 0x80056D1C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
                // Skipped when the signed halfword at 0x18 of the -0x2E78 object is negative.
                // Otherwise that object's 0x8006BEB4 value goes through 0x8006B548 with two more
                // globals and 0x80, and the result becomes block+0x14 for 0x8006ADB4. That call's
                // A1 is the first word of the object whose pointer sits at SP+0x50 object +
                // byte6*8 + 0x10.
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x18);
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.SP + 0x28;
                }
                else
                {
                    c.A0 = c.SP + 0x28;
                    c.A1 = 0x801D0000U;
                    c.A1 = c.A1 - 0x6EB0;
                    c.RA = 0x80056D38;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
                    c.A0 = c.S0;
                    c.RA = 0x80056D40;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEB4);
                    c.A0 = 0x80120000U;
                    c.A0 = c.A0 - 0x3B94;
                    c.A1 = 0x80120000U;
                    c.A1 = c.A1 - 0x3B64;
                    c.A2 = c.V0;
                    c.A3 = 0x80U;
                    c.RA = 0x80056D5C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
                    c.A0 = c.SP + 0x28;
                    c.A2 = 0xB0U;
                    m.WriteU32(c.A0 + 0x14, c.V0);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 6U);
                    c.T1 = m.ReadU32(c.SP + 0x50);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 0x10);
                    c.A3 = 0xD8U;
                    c.A1 = m.ReadU32(c.V0);
                    c.V0 = 1U;
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.RA = 0x80056D90;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
                }

                c.S0 = 1U;
                c.V1 = (uint)(sbyte)m.ReadU8(c.S7 + 4U);
                c.S3 = (uint)(short)m.ReadU16(c.S7 + 0x10U);
                if (c.V1 == c.S0)
                {
                    c.S2 = 0xFFFFFFFFU;
                }
                else
                {
                    c.S2 = 0xFFFFFFFFU;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = 2U;
                    }
                    else
                    {
                        c.V0 = 2U;
                        if (c.V1 == 0U)
                        {
                            c.V1 = 0xC0000U;
                            goto L_80056F60;
                        }

                        c.V1 = 0xC0000U;
                        c.V1 = c.V1 | 0x5397U;
                        goto L_800570A4;
                    }

                    if (c.V1 == c.V0)
                    {
                        c.V1 = 0xC0000U;
                        goto L_80056F3C;
                    }

                    c.V1 = 0xC0000U;
                    c.V1 = c.V1 | 0x5397U;
                    goto L_800570A4;
                    // Case 0 calls 0x8006B988 (A0 = SP+0x49) once if byte5 > 0, with A3 = S6+2 and
                    // stack 6, -10. It calls it once more if byte5 < halfword8-1, with A3 =
                    // S6+0x3E and stack 6, 10. Both calls use A2 = halfword0+0x2A and halfword 14.
                    // With halfword8=5, byte5=0 makes only the second call and byte5=4 only the
                    // first.
                    L_80056F60:
                    c.T1 = m.ReadU32(c.SP + 0x4C);
                    if ((int)c.T1 <= 0)
                    {
                        c.A0 = c.SP + 0x49;
                    }
                    else
                    {
                        c.A0 = c.SP + 0x49;
                        c.A3 = c.S6 + 0x2U;
                        c.A1 = m.ReadU32(c.SP + 0x94);
                        c.A2 = (uint)(short)m.ReadU16(c.S7);
                        c.V0 = 6U;
                        m.WriteU32(c.SP + 0x10, c.V0);
                        c.V0 = 0xFFFFFFF6U;
                        m.WriteU32(c.SP + 0x14, c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.S7 + 14U);
                        c.A2 = c.A2 + 0x2AU;
                        m.WriteU32(c.SP + 0x18, c.V0);
                        c.RA = 0x80056E0C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B988);
                    }

                    c.V0 = (uint)(short)m.ReadU16(c.S7 + 8U);
                    c.T1 = m.ReadU32(c.SP + 0x4C);
                    c.V0 = c.V0 - 0x1U;
                    c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.A0 = c.SP + 0x49;
                        goto L_80057040;
                    }

                    c.A0 = c.SP + 0x49;
                    c.A3 = c.S6 + 0x3EU;
                    c.A1 = m.ReadU32(c.SP + 0x94);
                    c.A2 = (uint)(short)m.ReadU16(c.S7);
                    c.V0 = 6U;
                    m.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = 0xAU;
                    m.WriteU32(c.SP + 0x14, c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.S7 + 14U);
                    c.A2 = c.A2 + 0x2AU;
                    m.WriteU32(c.SP + 0x18, c.V0);
                    c.RA = 0x80056E50;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B988);
                    c.V1 = 0xC0000U;
                    goto L_8005704C;
                }

                // Case 1 goes straight to the final call when the word at 0x6F1C is zero.
                // Otherwise the byte at 0x6720 picks the 0x800498B0 path at L_80056FFC (zero) or
                // the 0x8006ADB4 path at L_80056FF8 (nonzero).
                c.V0 = 0x801D0000U;
                c.V0 = m.ReadU32(c.V0 - 0x6F1C);
                c.S2 = (uint)(sbyte)m.ReadU8(c.S7 + 6U);
                if (c.V0 == 0U)
                {
                    c.V0 = 0x801D0000U;
                    goto L_80057040;
                }

                c.V0 = 0x801D0000U;
                c.V0 = (uint)m.ReadU8(c.V0 - 0x6720);
                if (c.V0 == 0U)
                {
                    c.A0 = c.SP + 0x28;
                    goto L_80056FFC;
                }

                c.A0 = c.SP + 0x28;
                c.A1 = 0x801D0000U;
                goto L_80056FF8;
                // Case 2 computes q = (halfword 0x24 << 7) / halfword 0x14 of the S1 object. When
                // the divisor is zero, LO keeps its previous value. int.MinValue / -1 is set to
                // 0x80000000 directly, because C# division would throw OverflowException there.
                L_80056F3C:
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 0x24);
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x14);
                c.V1 = c.V1 << 7;
                if (c.V0 != 0U)
                {
                    if (c.V1 == 0x80000000U && c.V0 == 0xFFFFFFFFU)
                    {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }

                // Builds 100q with shifts: (q<<1)+q = 3q, <<3 = 24q, +q = 25q, <<2 = 100q. It is
                // rounded toward zero by /128 and subtracted from SP+0x64; q=64 gives 6400>>7 =
                // 50.
                c.V1 = c.LO;
                c.S2 = (uint)(sbyte)m.ReadU8(c.S7 + 6U);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.V0 + 0x7FU;
                }

                c.T1 = m.ReadU32(c.SP + 0x64);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.T1 = c.T1 - c.V0;
                c.V0 = 0x801D0000U;
                c.V0 = m.ReadU32(c.V0 - 0x6F1C);
                // S3 = 8 replaces halfword 0x10 as the final call's third stack argument. The same
                // two global tests as in case 1 then pick the path.
                c.S3 = 8U;
                if (c.V0 == 0U)
                {
                    m.WriteU32(c.SP + 0x64, c.T1);
                    goto L_80057040;
                }

                m.WriteU32(c.SP + 0x64, c.T1);
                c.V0 = 0x801D0000U;
                c.V0 = (uint)m.ReadU8(c.V0 - 0x6720);
                if (c.V0 != 0U)
                {
                    c.A0 = c.SP + 0x28;
                    goto L95005F;
                }

                c.A0 = c.SP + 0x28;
                // Calls 0x800498B0 with arg1 (not arg1+4), the global word at 0x801D0000-0x6F14,
                // 0xB0 and 0x1A4, and on the stack 0x80, 0x02808080 and S0, which is still 1.
                L_80056FFC:
                c.V0 = 0x2800000U;
                c.V0 = c.V0 | 0x8080U;
                c.A2 = 0xB0U;
                c.A3 = 0x1A4U;
                c.V1 = 0x801D0000U;
                c.A0 = m.ReadU32(c.SP + 0x94);
                c.A1 = m.ReadU32(c.V1 - 0x6F14);
                c.V1 = 0x80U;
                m.WriteU32(c.SP + 0x10, c.V1);
                m.WriteU32(c.SP + 0x14, c.V0);
                m.WriteU32(c.SP + 0x18, c.S0);
                c.RA = 0x80056F20;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800498B0);
                c.V1 = 0xC0000U;
                goto L_8005704C;
                
                // Sets only the upper half of A1; L_80056FF8 completes it to 0x801D0000-0x6EB0.
                L95005F:
                c.A1 = 0x801D0000U;
                // Reloads the block through 0x8007DA80, stores 0x02808080 at block+0x14, and calls
                // 0x8006ADB4 with word 0x6F14, 0xB0, 0x1BC and stack 1 before falling into the
                // final call.
                L_80056FF8:
                c.A1 = c.A1 - 0x6EB0;
                c.RA = 0x80056F34;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA80);
                c.V1 = 0x2800000U;
                c.V1 = c.V1 | 0x8080U;
                c.A0 = c.SP + 0x28;
                c.A2 = 0xB0U;
                c.V0 = 0x801D0000U;
                c.A1 = m.ReadU32(c.V0 - 0x6F14);
                c.A3 = 0x1BCU;
                m.WriteU32(c.A0 + 0x14, c.V1);
                m.WriteU32(c.SP + 0x10, c.S0);
                c.RA = 0x80056F5C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006ADB4);
                L_80057040:
                c.V1 = 0xC0000U;
                L_8005704C:
                c.V1 = c.V1 | 0x5397U;
                // The final call to 0x80055840 takes A0 = the SP+0x50 pointer, A1 = arg1, A2 = S2
                // and A3 = halfword0+0x48. Its stack arguments are S6+0x64, the SP+0x64 value, S3,
                // (0x800A9500 + V1) rounded down to a multiple of 4, and record+0x92.
                L_800570A4:
                c.A2 = c.S2;
                c.A3 = (uint)(short)m.ReadU16(c.S7);
                c.V0 = c.S6 + 0x64U;
                m.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = 0x800B0000U;
                c.V0 = c.V0 - 0x6B00;
                c.V0 = c.V0 + c.V1;
                c.V1 = 0xFFFFFFFCU;
                c.A0 = m.ReadU32(c.SP + 0x50);
                c.A1 = m.ReadU32(c.SP + 0x94);
                c.T1 = m.ReadU32(c.SP + 0x64);
                c.V0 = c.V0 & c.V1;
                m.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = c.S7 + 0x92;
                m.WriteU32(c.SP + 0x18, c.S3);
                m.WriteU32(c.SP + 0x20, c.V0);
                c.A3 = c.A3 + 0x48;
                m.WriteU32(c.SP + 0x14, c.T1);
                c.RA = 0x80056FB0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80055840);
            }

            // Restores every register saved in the prologue from the same offsets. SP is raised
            // last so the loads still address this frame.
            c.RA = m.ReadU32(c.SP + 0x8C);
            c.FP = m.ReadU32(c.SP + 0x88);
            c.S7 = m.ReadU32(c.SP + 0x84);
            c.S6 = m.ReadU32(c.SP + 0x80);
            c.S5 = m.ReadU32(c.SP + 0x7C);
            c.S4 = m.ReadU32(c.SP + 0x78);
            c.S3 = m.ReadU32(c.SP + 0x74);
            c.S2 = m.ReadU32(c.SP + 0x70);
            c.S1 = m.ReadU32(c.SP + 0x6C);
            c.S0 = m.ReadU32(c.SP + 0x68);
            c.SP = c.SP + 0x90;
        }

        /// <summary>
        /// Writes A0 to the global at 0x801D0000-0x6F10 and leaves A0+0x2CC4 in V0, without a stack
        /// frame or saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056FE0(CpuContext c, IMemory m)
        {
            c.V0 = 0x801D0000U;
            m.WriteU32(c.V0 - 0x6F10, c.A0);
            c.V0 = c.A0 + 0x2CC4U;
        }
    }
}
