/*
 * Five register-level routines share one CpuContext register file and one IMemory address space.
 * Each takes arguments in A0–A3, saves the S registers and RA it uses in a frame cut from SP, and
 * reaches other routines through Dispatcher.Call after setting RA to the return point.
 * entry_80014E6C walks a linked list and sends each node, with its 1-based position, to the
 * routine at 0x800146D8. That routine mixes record bytes, fixed-point factors and four 104-byte
 * sub-records into clamped 16-bit fields from +2724 on, then makes one final call on that block.
 * entry_80014B54 stores a table pointer at +100, the offset from which the pad reader takes its
 * 11-byte mapping tables, and the pad reader turns raw input words and 16-bit values into remapped
 * masks and scaled values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2

    {
        /// <summary>
        /// Takes A0 as the main record (kept in S2), A1 as a position value and A2 as a second
        /// record (kept in S5). Its only output is the fields it writes into the A0 record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800146D8(CpuContext c, IMemory m)
        {
            // Cuts an 80-byte frame: offsets 40..72 hold S0–S7 and RA, while SP+16 and SP+24 are
            // scratch areas passed to the callees below.
            c.SP = c.SP - 80u;
            m.WriteU32(c.SP + 48u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 60u, c.S5);
            m.WriteU32(c.SP + 72u, c.RA);
            m.WriteU32(c.SP + 68u, c.S7);
            m.WriteU32(c.SP + 64u, c.S6);
            m.WriteU32(c.SP + 56u, c.S4);
            m.WriteU32(c.SP + 52u, c.S3);
            m.WriteU32(c.SP + 44u, c.S1);
            m.WriteU32(c.SP + 40u, c.S0);
            // A nonzero byte at +2876 makes the value stored at +2736 zero instead of the word at
            // +2056; both branches set S5 = A2 the same way.
            c.V0 = (uint)m.ReadU8(c.S2 + 2876u);
            c.S6 = m.ReadU32(c.S2 + 2056u);
            if (c.V0 == 0)
            {
                c.S5 = c.A2;
            }
            else
            {
                c.S5 = c.A2;
                c.S6 = 0u;
            }

            // When the second record's byte at +268 equals the signed halfword at +12, +2725 gets
            // 1. Otherwise it gets A1 + 1, so A1 = 2 stores 3.
            c.V1 = (uint)m.ReadU8(c.S5 + 268u);
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 12u);
            if (c.V1 != c.V0)
            {
                c.V0 = c.A1 + 1u;
            }
            else
            {
                c.V0 = c.A1 + 1u;
                c.V0 = 1u;
            }

            c.A0 = c.SP + 16u;
            c.A1 = c.S2 + 2060u;
            m.WriteU8(c.S2 + 2725u, (byte)c.V0);
            m.WriteU16(c.S2 + 2736u, (ushort)c.S6);
            // The first callee fills the scratch at SP+16 from +2060. The next two calls both read
            // that scratch, with +236 and +244 of the second record, and their V0 results go to
            // +2738 and +2740.
            c.RA = 2147567428u;
            Dispatcher.Call(c, m, 2148012388u);
            c.A0 = c.SP + 16u;
            c.A1 = c.S5 + 236u;
            // S0 is loaded before the call because S registers survive calls, so +244 is still at
            // hand for the second lookup.
            c.S0 = c.S5 + 244u;
            c.RA = 2147567444u;
            Dispatcher.Call(c, m, 2148013312u);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            m.WriteU16(c.S2 + 2738u, (ushort)c.V0);
            c.RA = 2147567460u;
            Dispatcher.Call(c, m, 2148013312u);
            m.WriteU16(c.S2 + 2740u, (ushort)c.V0);
            // S7 becomes a fixed global base. Its word at +23848 (S3) is compared with the second
            // record's word at +252 (S4).
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.S7 = c.V0 + 4u;
            c.S3 = m.ReadU32(c.S7 + 23848u);
            c.S4 = m.ReadU32(c.S5 + 252u);
            c.V0 = (uint)((int)c.S3 >> 1);
            // The +2726 factor is computed only when S4 is below half of S3 (signed compare).
            // Otherwise it stays 4096, the value this method's >>12 scaling treats as one.
            c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 4096u;
            }
            else
            {
                c.V1 = 4096u;
                c.S0 = c.SP + 24u;
                c.A0 = c.S0;
                c.A1 = c.S2 + 2152u;
                c.RA = 2147567516u;
                Dispatcher.Call(c, m, 2148012388u);
                c.S1 = c.V0;
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.RA = 2147567532u;
                Dispatcher.Call(c, m, 2148013312u);
                // Products here are shifted right by 12, so S1 = 8192 and V0 = 2048 give 16777216
                // >> 12 = 4096.
                long dmult_b = (long)(int)c.S1 * (long)(int)c.V0;
                c.LO = (uint)dmult_b;
                c.HI = (uint)(dmult_b >> 32);
                c.A0 = c.SP + 16u;
                c.A1 = c.S5 + 228u;
                c.T8 = c.LO;
                c.S1 = (uint)((int)c.T8 >> 12);
                c.RA = 2147567556u;
                Dispatcher.Call(c, m, 2148013312u);
                long dmult_c = (long)(int)c.S4 * (long)(int)c.V0;
                c.LO = (uint)dmult_c;
                c.HI = (uint)(dmult_c >> 32);
                // The sum S3 + S1 goes out sign-extended, low word in A2 and high word in A3. S3 +
                // ((S4·V0) >> 12) goes out as a 64-bit value shifted left 12, low word in A0 and
                // high in A1. The callee's V0 becomes the +2726 value.
                c.V0 = c.S3 + c.S1;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 12);
                c.V0 = c.S3 + c.V0;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                // A1 takes the sign word shifted left 12 plus the top 12 bits of A0, and A0 keeps
                // its low 20 bits shifted up. Together they form value·4096; for example
                // 0x00100000 becomes A1 = 1, A0 = 0.
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                c.RA = 2147567612u;
                Dispatcher.Call(c, m, 2148032644u);
                c.V1 = c.V0;
            }

            // Sets defaults for the rest of the method. S3, the next +2736 value, is the earlier
            // S6 result; S1, S0 and S4 are the factors that later scale bytes +1923, +1924 and
            // +1925.
            c.S3 = c.S6;
            c.S1 = 8192u;
            c.S0 = 16384u;
            c.S4 = 4915u;
            m.WriteU16(c.S2 + 2726u, (ushort)c.V1);
            // S6 becomes the multiplier for the sub-record sums after the loop: 12288 when the
            // global byte at +24 is nonzero, else 4096.
            c.V0 = (uint)m.ReadU8(c.S7 + 24u);
            c.A0 = (uint)(0u < c.V0 ? 1 : 0);
            if (c.A0 == 0)
            {
                c.S6 = 4096u;
            }
            else
            {
                c.S6 = 4096u;
                c.S6 = 12288u;
            }

            // The overrides below run only when +12 again matches +268. A nonzero global byte at
            // +24 skips the call but not the check of the halfword at +24.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 12u);
            c.V0 = (uint)m.ReadU8(c.S5 + 268u);
            if (c.V1 != c.V0)
            {
                c.V0 = c.A0 ^ 1u;
            }
            else
            {
                c.V0 = c.A0 ^ 1u;
                if (c.V0 == 0)
                {
                    c.V0 = 2149384192u;
                }
                else
                {
                    c.V0 = 2149384192u;
                    // The call below happens only when the halfword at +1898 equals the global
                    // word read here.
                    c.V1 = (uint)(short)m.ReadU16(c.S2 + 1898u);
                    c.V0 = m.ReadU32(c.V0 - 31376u);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 1900u);
                        // The halfword at +1900 times 8 is capped at 4096, then <<14 >>12
                        // multiplies it by 4 and keeps the sign. For example 256 → 2048 → 8192,
                        // while 600 → 4800 → 4096 → 16384.
                        c.A3 = c.V0 << 3;
                        c.V0 = (uint)((int)c.A3 < 4096 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S2 + 2724u;
                        }
                        else
                        {
                            c.A0 = c.S2 + 2724u;
                            c.A3 = 4096u;
                        }

                        // The callee receives the +2724 block along with 5, 64 and that scaled
                        // value.
                        c.A1 = 5u;
                        c.A2 = 64u;
                        c.A3 = c.A3 << 14;
                        c.A3 = (uint)((int)c.A3 >> 12);
                        c.RA = 2147567756u;
                        Dispatcher.Call(c, m, 2147583840u);
                    }
                }

                // Only a halfword at +24 of 2 or 3 reaches the overrides, and in that case S6
                // always becomes 12288.
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 24u);
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)m.ReadU8(c.S5 + 267u);
                        if (c.V0 != 0)
                        {
                            c.S6 = 12288u;
                        }
                        else
                        {
                            // When the second record's byte at +267 is zero, +2726 is reset to
                            // 4096, +2738 and +2740 to 0, and S3 to 16384. The three factors
                            // become 12288, 6144 and 12288 if byte +266 is set, or 8601, 11059 and
                            // 8601 if not.
                            c.S6 = 12288u;
                            c.V0 = 4096u;
                            m.WriteU16(c.S2 + 2726u, (ushort)c.V0);
                            m.WriteU16(c.S2 + 2738u, (ushort)0);
                            m.WriteU16(c.S2 + 2740u, (ushort)0);
                            c.V0 = (uint)m.ReadU8(c.S5 + 266u);
                            if (c.V0 == 0)
                            {
                                c.S3 = 16384u;
                            }
                            else
                            {
                                c.S3 = 16384u;
                                c.S1 = c.S6;
                                c.S0 = 6144u;
                                c.S4 = c.S6;
                                goto L0;
                            }

                            c.S1 = 8601u;
                            c.S0 = 11059u;
                            c.S4 = c.S1;
                        }
                    }
                }
            }

            // Each factor times a byte, shifted right 7, goes to +2746 and +2748, and to +2750
            // further on. A byte of 128 returns the factor unchanged: 8192·128 >> 7 = 8192.
            L0:
            c.V0 = (uint)m.ReadU8(c.S2 + 1923u);
            long dmult_d = (long)(int)c.S1 * (long)(int)c.V0;
            c.LO = (uint)dmult_d;
            c.HI = (uint)(dmult_d >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)m.ReadU8(c.S2 + 1924u);
            long dmult_e = (long)(int)c.S0 * (long)(int)c.V0;
            c.LO = (uint)dmult_e;
            c.HI = (uint)(dmult_e >> 32);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 1904u);
            c.V0 = (uint)m.ReadU16(c.S2 + 1752u);
            // This store replaces the +2736 value written near the top.
            m.WriteU16(c.S2 + 2736u, (ushort)c.S3);
            m.WriteU16(c.S2 + 2728u, (ushort)c.V0);
            c.V0 = (uint)((int)c.T0 >> 7);
            m.WriteU16(c.S2 + 2746u, (ushort)c.V0);
            c.A0 = c.LO;
            c.V0 = (uint)((int)c.A0 >> 7);
            // +2758 gets four times the signed halfword at +1904, or 0 when that halfword is
            // negative.
            if ((int)c.V1 < 0)
            {
                m.WriteU16(c.S2 + 2748u, (ushort)c.V0);
            }
            else
            {
                m.WriteU16(c.S2 + 2748u, (ushort)c.V0);
                c.V0 = c.V1 << 2;
                m.WriteU16(c.S2 + 2758u, (ushort)c.V0);
                goto L1;
            }

            m.WriteU16(c.S2 + 2758u, (ushort)0);

            L1:
            c.V1 = 715784192u;
            c.V0 = (uint)m.ReadU16(c.S2 + 1906u);
            c.V1 = c.V1 | 43691u;
            c.V0 = c.V0 << 12;
            long dmult_f = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)dmult_f;
            c.HI = (uint)(dmult_f >> 32);
            // T1 and T5 collect the sum and count for kind 0; T2, T3 and A1 do so for kind 1; T4,
            // A2 and A3 for kind 5. T7 and T6 hold the kinds 1 and 5, and T0 counts four 104-byte
            // sub-records that start at +1184.
            c.T1 = 0u;
            c.T2 = c.T1;
            c.S0 = c.HI;
            c.V0 = (uint)m.ReadU8(c.S2 + 1925u);
            c.T4 = c.T1;
            long dmult_g = (long)(int)c.S4 * (long)(int)c.V0;
            c.LO = (uint)dmult_g;
            c.HI = (uint)(dmult_g >> 32);
            c.T5 = c.T1;
            c.A1 = c.T1;
            c.A3 = c.T1;
            c.T3 = c.T1;
            c.A2 = c.T1;
            c.T0 = c.T1;
            c.T7 = 1u;
            c.T6 = 5u;
            c.A0 = c.S2;
            c.V0 = (uint)((int)c.S0 >> 10);
            m.WriteU16(c.S2 + 2730u, (ushort)c.V0);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.S1 >> 7);
            m.WriteU16(c.S2 + 2750u, (ushort)c.V0);

            for (;;)
            {
                // Kind 1 adds bytes +1193 and +1195 to T2 and T3. Kind 0 adds +1193 to T1. Kind 5
                // adds +1193 to T4 and +1195 to A2. Any other kind only moves A0 on by 104.
                c.V1 = (uint)m.ReadU8(c.A0 + 1184u);
                if (c.V1 == c.T7)
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0)
                        {
                            goto L2;
                        }

                        c.A0 = c.A0 + 104u;
                        goto L5;
                    }
                    else
                    {
                        if (c.V1 == c.T6)
                        {
                            goto L3;
                        }

                        c.A0 = c.A0 + 104u;
                        goto L5;
                    }

                    L2:
                    c.V0 = (uint)m.ReadU8(c.A0 + 1193u);
                    c.T5 = c.T5 + 1u;
                    c.T1 = c.T1 + c.V0;
                    goto L4;
                }

                c.A1 = c.A1 + 1u;
                c.V0 = (uint)m.ReadU8(c.A0 + 1193u);
                c.V1 = (uint)m.ReadU8(c.A0 + 1195u);
                c.T2 = c.T2 + c.V0;
                c.T3 = c.T3 + c.V1;
                goto L4;

                L3:
                c.A3 = c.A3 + 1u;
                c.V0 = (uint)m.ReadU8(c.A0 + 1193u);
                c.V1 = (uint)m.ReadU8(c.A0 + 1195u);
                c.T4 = c.T4 + c.V0;
                c.A2 = c.A2 + c.V1;

                L4:
                c.A0 = c.A0 + 104u;

                L5:
                c.T0 = c.T0 + 1u;
                c.V0 = (uint)((int)c.T0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // Irq.Poll runs after each of the first three sub-records, not after the fourth.
                Irq.Poll(c, m);
            }

            // Sums are scaled by S6 with >>12. Two kind-0 records with bytes 64 and 32 give T1 =
            // 96 and 96·16 = 1536, which stays 1536 at S6 = 4096 and becomes 4608 at 12288. With
            // no records of a kind, its sums stay 0.
            if (c.T5 == 0)
            {
                c.V0 = c.T1 << 4;
            }
            else
            {
                c.V0 = c.T1 << 4;
                long dmult_h = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)dmult_h;
                c.HI = (uint)(dmult_h >> 32);
                c.T8 = c.LO;
                c.T1 = (uint)((int)c.T8 >> 12);
            }

            if (c.A1 == 0)
            {
                c.V0 = c.T2 << 6;
            }
            else
            {
                c.V0 = c.T2 << 6;
                long dmult_i = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)dmult_i;
                c.HI = (uint)(dmult_i >> 32);
                c.T0 = c.LO;
                // T3 becomes the mean of the +1195 bytes times 128. Bytes 100 and 50 over two
                // records give 19200 / 2 = 9600.
                c.V0 = c.T3 << 7;
                c.T2 = (uint)((int)c.T0 >> 12);
                if (c.A1 != 0)
                {
                    // This branch returns INT_MIN for the one input pair on which C# int division
                    // overflows.
                    if (c.V0 == 2147483648u && c.A1 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                    }
                }

                c.T3 = c.LO;
            }

            if (c.A3 == 0)
            {
                c.V0 = c.A2 << 7;
            }
            else
            {
                c.V0 = c.A2 << 7;
                if (c.A3 != 0)
                {
                    if (c.V0 == 2147483648u && c.A3 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }

                c.A2 = c.LO;
                c.V0 = c.T4 << 4;
                long dmult_j = (long)(int)c.V0 * (long)(int)c.S6;
                c.LO = (uint)dmult_j;
                c.HI = (uint)(dmult_j >> 32);
                c.T0 = c.LO;
                c.T4 = (uint)((int)c.T0 >> 12);
                // The shift-and-add chain multiplies the mean by 614 (9, then 153, 612, 614)
                // before >>12. A mean of 12800, a raw average of 100, becomes 1918.
                c.V0 = c.A2 << 3;
                c.V0 = c.V0 + c.A2;
                c.V1 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 + c.A2;
                c.A2 = (uint)((int)c.V0 >> 12);
            }

            // Results are capped before the 16-bit stores: T1, T2 and T4 at 16384, and T3 and A2
            // at 16383. Negative results are not raised.
            c.V1 = c.T1;
            c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 16384u;
            }

            m.WriteU16(c.S2 + 2752u, (ushort)c.V1);
            c.V1 = c.T2;
            c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 16384u;
            }

            m.WriteU16(c.S2 + 2754u, (ushort)c.V1);
            c.V1 = c.T3;
            c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 16383u;
            }

            m.WriteU16(c.S2 + 2732u, (ushort)c.V1);
            c.V1 = c.T4;
            c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 16384u;
            }

            m.WriteU16(c.S2 + 2756u, (ushort)c.V1);
            c.V1 = c.A2;
            c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = c.S2 + 2724u;
            }
            else
            {
                c.A0 = c.S2 + 2724u;
                c.V1 = 16383u;
            }

            m.WriteU16(c.S2 + 2734u, (ushort)c.V1);
            // The filled block at +2724 goes to one final call, and then the saved registers and
            // SP are restored.
            c.RA = 2147568424u;
            Dispatcher.Call(c, m, 2147582572u);
            c.RA = m.ReadU32(c.SP + 72u);
            c.S7 = m.ReadU32(c.SP + 68u);
            c.S6 = m.ReadU32(c.SP + 64u);
            c.S5 = m.ReadU32(c.SP + 60u);
            c.S4 = m.ReadU32(c.SP + 56u);
            c.S3 = m.ReadU32(c.SP + 52u);
            c.S2 = m.ReadU32(c.SP + 48u);
            c.S1 = m.ReadU32(c.SP + 44u);
            c.S0 = m.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Calls a routine with the caller's A0 and A1 and a fixed table address in A2. It then
        /// stores in A0's word +100 a pointer into a table of 82-byte entries: base + 82·A1 + 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80014B54(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            // A0 and A1 are kept in S1 and S0 so they survive the call.
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            c.A2 = 2148139008u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A2 = c.A2 + 28508u;
            c.RA = 2147568504u;
            Dispatcher.Call(c, m, 2148006584u);
            c.V1 = 2149384192u;
            c.V1 = c.V1 - 26400u;
            // The shifts build 82·S0 in steps of 5, 40, 41, then 82. For A1 = 2 the stored pointer
            // is base + 174.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + 10u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S1 + 100u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Reads one input record at A0. After a call on +12 and +104, it keeps a copy of bytes
        /// +72..+89 at +120..+137 and picks an 11-byte mapping table by the type byte at +2. It
        /// then builds remapped masks at +140..+152, an enable mask at +156 and scaled values from
        /// +158.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_read_one_pad_according_to_its_controller_type(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.S0 + 12u;
            c.A1 = c.S0 + 104u;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 44u, c.S7);
            m.WriteU32(c.SP + 40u, c.S6);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147568620u;
            Dispatcher.Call(c, m, 2148022680u);
            c.A0 = 0u;
            c.V0 = 5u;
            // The left/right word pairs copy four words from +72 to +120 without needing aligned
            // addresses, and the halfword at +88 follows to +136. The loop below therefore reads a
            // snapshot taken right after the call.
            c.S4 = m.ReadWordLeft(c.S4, c.S0 + 75u);
            c.S4 = m.ReadWordRight(c.S4, c.S0 + 72u);
            c.S5 = m.ReadWordLeft(c.S5, c.S0 + 79u);
            c.S5 = m.ReadWordRight(c.S5, c.S0 + 76u);
            c.S6 = m.ReadWordLeft(c.S6, c.S0 + 83u);
            c.S6 = m.ReadWordRight(c.S6, c.S0 + 80u);
            c.S7 = m.ReadWordLeft(c.S7, c.S0 + 87u);
            c.S7 = m.ReadWordRight(c.S7, c.S0 + 84u);
            m.WriteWordLeft(c.S0 + 123u, c.S4);
            m.WriteWordRight(c.S0 + 120u, c.S4);
            m.WriteWordLeft(c.S0 + 127u, c.S5);
            m.WriteWordRight(c.S0 + 124u, c.S5);
            m.WriteWordLeft(c.S0 + 131u, c.S6);
            m.WriteWordRight(c.S0 + 128u, c.S6);
            m.WriteWordLeft(c.S0 + 135u, c.S7);
            m.WriteWordRight(c.S0 + 132u, c.S7);
            c.S4 = (uint)(short)m.ReadU16(c.S0 + 88u);
            m.WriteU16(c.S0 + 136u, (ushort)c.S4);
            // Type 5 or 7 selects table 1, type 2 selects table 2, type 14 selects table 3, and
            // anything else selects table 0. The table offset is 11·index, computed as (3·index)·4
            // − index.
            c.V1 = (uint)m.ReadU8(c.S0 + 2u);
            c.A2 = m.ReadU32(c.S0 + 100u);
            if (c.V1 == c.V0)
            {
                c.A1 = c.V1;
            }
            else
            {
                c.A1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.A0 << 1;
                        goto L0;
                    }

                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    goto L3;
                }

                c.V0 = 7u;
                if (c.A1 == c.V0)
                {
                    c.V0 = 14u;
                }
                else
                {
                    c.V0 = 14u;
                    if (c.A1 == c.V0)
                    {
                        c.V0 = c.A0 << 1;
                        goto L1;
                    }

                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    goto L3;
                }
            }

            c.A0 = 1u;
            goto L2;

            L0:
            c.A0 = 2u;
            goto L2;

            L1:
            c.A0 = 3u;

            L2:
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;

            L3:
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.A0;
            // S3 is the word at +100, the offset entry_80014B54 writes, plus that table offset.
            // Type 14 gives +33.
            c.S3 = c.A2 + c.V0;
            // T1–T4 gather the four remapped masks. A2 is the table position 0..10, A3 is the byte
            // offset of its value slot past +156, T5 is the 127 used for inversion, and T9–T6 hold
            // the words at +104..+116.
            c.T1 = 0u;
            c.T2 = c.T1;
            c.T3 = c.T1;
            c.T4 = c.T1;
            c.A2 = c.T1;
            c.T0 = 1u;
            c.S2 = c.S0 + 120u;
            c.T5 = 127u;
            c.S1 = c.S0 + 156u;
            c.T9 = m.ReadU32(c.S0 + 104u);
            c.T8 = m.ReadU32(c.S0 + 108u);
            c.T7 = m.ReadU32(c.S0 + 112u);
            c.T6 = m.ReadU32(c.S0 + 116u);
            c.A3 = 2u;
            // The enable mask at +156 starts clear on each call. Value slots keep their old
            // contents for entries whose bit stays off.
            m.WriteU16(c.S0 + 156u, (ushort)0);

            for (;;)
            {
                c.V0 = (uint)((int)c.A2 < 11 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S3 + c.A2;
                    break;
                }

                c.V0 = c.S3 + c.A2;
                // Table bytes below 128 name a bit. If that bit is set in one of the four words,
                // bit A2 is set in the matching mask, so the table position decides the output
                // bit.
                c.A1 = (uint)m.ReadU8(c.V0);
                c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = c.T0 << ((int)c.A1 & 31);
                }
                else
                {
                    c.V1 = c.T0 << ((int)c.A1 & 31);
                    c.V0 = c.T9 & c.V1;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.T0 << ((int)c.A2 & 31);
                    }
                    else
                    {
                        c.A0 = c.T0 << ((int)c.A2 & 31);
                        c.T1 = c.T1 | c.A0;
                    }

                    c.V0 = c.T8 & c.V1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T7 & c.V1;
                    }
                    else
                    {
                        c.V0 = c.T7 & c.V1;
                        c.T2 = c.T2 | c.A0;
                    }

                    if (c.V0 == 0)
                    {
                        c.V0 = c.T6 & c.V1;
                    }
                    else
                    {
                        c.V0 = c.T6 & c.V1;
                        c.T3 = c.T3 | c.A0;
                    }

                    if (c.V0 == 0)
                    {
                        goto L6;
                    }

                    c.T4 = c.T4 | c.A0;
                    goto L6;
                }

                // Bytes 128 and up name an index, from their low 5 bits, into the bitmask at +120
                // and the 16-bit values from +122. Only when that bit is set does bit A2 get set
                // in +156 and a value get written to +158 + 2·A2.
                c.V0 = c.A1 & 31u;
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.S2;
                c.A0 = (uint)m.ReadU16(c.V1 + 2u);
                c.V1 = (uint)m.ReadU16(c.S0 + 120u);
                c.V0 = c.T0 << ((int)c.V0 & 31);
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0)
                {
                    c.V1 = c.T0 << ((int)c.A2 & 31);
                }
                else
                {
                    c.V1 = c.T0 << ((int)c.A2 & 31);
                    c.V0 = (uint)m.ReadU16(c.S0 + 156u);
                    c.V0 = c.V0 | c.V1;
                    m.WriteU16(c.S0 + 156u, (ushort)c.V0);
                    // Codes 128..159 store the value v raw; 160..191 store 127 − v; 192..223 store
                    // v − 128. Codes 224..255 use v − 128 when v ≥ 128 and 127 − v below that.
                    c.V0 = (uint)((int)c.A1 < 160 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.S1 + c.A3;
                    }
                    else
                    {
                        c.V0 = c.S1 + c.A3;
                        c.V0 = (uint)((int)c.A1 < 192 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)c.A1 < 224 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.A1 < 224 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                                goto L4;
                            }

                            c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                goto L4;
                            }
                        }

                        c.A0 = c.T5 - c.A0;
                        goto L5;

                        L4:
                        c.A0 = c.A0 - 128u;

                        // Transformed values are clamped to 0..127 and then doubled, so 0..254 is
                        // stored. With v = 200 and code 200 the result is 72 → 144; with v = 30
                        // and code 170 it is 97 → 194.
                        L5:
                        if ((int)c.A0 >= 0)
                        {
                            c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                            c.A0 = 0u;
                            c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                        }

                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 1;
                        }
                        else
                        {
                            c.V1 = c.A0 << 1;
                            c.A0 = 127u;
                            c.V1 = c.A0 << 1;
                        }

                        c.V0 = (uint)((int)c.A0 >> 7);
                        c.A0 = c.V1 | c.V0;
                        c.V0 = c.S1 + c.A3;
                    }

                    m.WriteU16(c.V0, (ushort)c.A0);
                }

                L6:
                c.A3 = c.A3 + 2u;
                c.A2 = c.A2 + 1u;
                Irq.Poll(c, m);
            }

            // The four remapped masks are stored at +140, +144, +148 and +152.
            m.WriteU32(c.S0 + 140u, c.T1);
            m.WriteU32(c.S0 + 144u, c.T2);
            m.WriteU32(c.S0 + 148u, c.T3);
            m.WriteU32(c.S0 + 152u, c.T4);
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
        /// Calls a routine on A0 with A1 = 0 and A2 = 23856. It then stores the caller's A1 byte at
        /// +24 and the V0 of a second call at +32; S0 and S1 carry A0 and A1 across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80014E28(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A2 = 23856u;
            c.RA = 2147569228u;
            Dispatcher.Call(c, m, 2148060720u);
            m.WriteU8(c.S0 + 24u, (byte)c.S1);
            c.RA = 2147569236u;
            Dispatcher.Call(c, m, 2147870564u);
            m.WriteU32(c.S0 + 32u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Walks a singly linked list whose head is the word at A0+17668 and whose nodes start with
        /// their next pointer, calling one routine per node. An empty list makes no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80014E6C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S1 = m.ReadU32(c.A0 + 17668u);
            if (c.S1 == 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.S0 = c.S0 + 1u;
                for (;;)
                {
                    // Each node is passed with A1 = its 1-based position and A2 = the caller's A1.
                    // The target 2147567320 is 0x800146D8, the address in entry_800146D8's name.
                    c.A0 = c.S1;
                    c.A1 = c.S0;
                    c.A2 = c.S2;
                    c.RA = 2147569320u;
                    Dispatcher.Call(c, m, 2147567320u);
                    c.S1 = m.ReadU32(c.S1);
                    // The loop ends when a node's first word is 0; that pointer is read after the
                    // call on the node.
                    if (c.S1 == 0)
                    {
                        break;
                    }

                    c.S0 = c.S0 + 1u;
                    Irq.Poll(c, m);
                }

                c.S0 = c.S0 + 1u;
            }

            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

    }
}
