/*
 * Five routines work on a CpuContext register set and an IMemory. Each takes its arguments in
 * A0–A2, keeps RA and the S registers it uses in a stack frame, and restores them before
 * returning. entry_800140A4 measures the offset between two records and stores an approximate
 * distance and a clamped quotient derived from it. It can also insert the first record into a
 * distance-sorted linked list, and unless an early exit applies it builds a block on the stack
 * that it passes, with the second record and the A2 flag, to a dispatched routine. entry_800145F4
 * picks a table entry from one of two record fields, dispatches with the record's region at +2724,
 * then clears the byte at +2876. The three short routines forward the +2724 region, or set that
 * byte to 1 or 0, before dispatching.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// entry_800140A4 keeps the record from A0 in S0, the second record from A1 in S4 and the A2
    /// flag in S5, saving RA and S0–S5 in a 192-byte frame. Every path ends at exit_branch_0, and
    /// the early exits skip the final dispatched call, so callers see only the fields written to S0
    /// up to that point.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800140A4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 192;
        m.WriteU32(c.SP + 160, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 176, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 180, c.S5);
        c.S5 = c.A2;
        c.A1 = c.S0 + unchecked((uint)2096);
        m.WriteU32(c.SP + 184, c.RA);
        m.WriteU32(c.SP + 172, c.S3);
        m.WriteU32(c.SP + 168, c.S2);
        m.WriteU32(c.SP + 164, c.S1);
        // The three signed words at S0+2096..2104 minus those at S4+184..192 give a difference
        // vector stored at S0+2060..2068. A1, A2 and A0 point at the three blocks, so the later
        // components are read and written at offsets 4 and 8.
        c.V0 = m.ReadU32(c.S0 + unchecked((uint)2096));
        c.V1 = m.ReadU32(c.S4 + 184);
        c.A2 = c.S4 + 184;
        c.V0 = c.V0 - c.V1;
        m.WriteU32(c.S0 + unchecked((uint)2060), c.V0);
        c.V0 = m.ReadU32(c.A1 + 4);
        c.V1 = m.ReadU32(c.A2 + 4);
        c.A0 = c.S0 + unchecked((uint)2060);
        c.V0 = c.V0 - c.V1;
        m.WriteU32(c.A0 + 4, c.V0);
        c.V1 = m.ReadU32(c.A1 + 8);
        c.V0 = m.ReadU32(c.A2 + 8);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.A0 + 8, c.V1);
        // The components are made absolute and sorted with three compare-and-swap steps, so that
        // A1 ends largest, A0 middle and V1 smallest. The comparisons are unsigned on the absolute
        // values.
        c.A1 = m.ReadU32(c.S0 + unchecked((uint)2060));
        c.V0 = m.ReadU32(c.A0 + 4);
        if ((int)c.A1 >= 0) {
            c.A0 = c.V0;
        }
        else {
            c.A0 = c.V0;
            c.A1 = 0 - c.A1;
        }
        if ((int)c.A0 < 0) {
            c.A0 = 0 - c.A0;
        }
        if ((int)c.V1 >= 0) {
            c.V0 = (c.A1 < c.A0 ? 1u : 0u);
        }
        else {
            c.V0 = (c.A1 < c.A0 ? 1u : 0u);
            c.V1 = 0 - c.V1;
        }
        if (c.V0 == 0) {
            c.V0 = c.A1;
        }
        else {
            c.V0 = c.A1;
            c.A1 = c.A0;
            c.A0 = c.V0;
        }
        c.V0 = (c.A1 < c.V1 ? 1u : 0u);
        if (c.V0 == 0) {
            c.V0 = c.A1;
        }
        else {
            c.V0 = c.A1;
            c.A1 = c.V1;
            c.V1 = c.V0;
        }
        c.V0 = (c.A0 < c.V1 ? 1u : 0u);
        if (c.V0 == 0) {
            c.V0 = c.A0;
        }
        else {
            c.V0 = c.A0;
            c.A0 = c.V1;
            c.V1 = c.V0;
        }
        // Approximate length = largest + middle/2 + smallest/4. Example: (3, -4, 0) gives
        // absolutes 3, 4, 0, sorted 4, 3, 0, and 4 + 1 + 0 = 5.
        c.V0 = c.A0 >> 1;
        c.V0 = c.A1 + c.V0;
        c.V1 = c.V1 >> 2;
        c.A1 = c.V0 + c.V1;
        // V1 holds the distance in 65536-unit steps for the divisor below; A2 is the default
        // numerator, 524288.
        c.V1 = (uint)((int)c.A1 >> 16);
        c.A2 = unchecked((uint)524288);
        // A3 becomes a fixed base address; the list head and several flag and status bytes below
        // are addressed from it.
        c.V0 = unchecked(2148204544) - unchecked((uint)27392);
        c.A3 = c.V0;
        // When the byte at base+28 is zero and the signed halfword at S0+24 is below 2, the
        // numerator becomes 65536|32768 = 98304 instead.
        c.V0 = m.ReadU8(c.A3 + 28);
        if (c.V0 != 0) {
            c.A0 = 0;
        }
        else {
            c.A0 = 0;
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 24);
            c.A0 = ((short)c.V0 < 2 ? 1u : 0u);
        }
        if (c.A0 != 0) {
            c.A2 = unchecked((uint)65536);
            c.A2 = c.A2 | unchecked((uint)32768);
        }
        // With S5 nonzero, a distance above 6488064|65535 = 6553599 leaves at once, after only the
        // difference vector has been stored.
        if (c.S5 == 0) {
            c.V0 = unchecked((uint)6488064);
        }
        else {
            c.V0 = unchecked((uint)6488064);
            c.V0 = c.V0 | unchecked((uint)65535);
            c.V0 = ((int)c.V0 < (int)c.A1 ? 1u : 0u);
            if (c.V0 != 0) {
                goto exit_branch_0;
            }
        }
        // LO gets numerator / ((distance >> 16) + 1) as a signed quotient. For example, distance
        // 196608 gives 3 + 1 = 4, and 524288 / 4 = 131072. The most-negative-by-minus-one case
        // returns the wrapped value so C# division cannot throw.
        c.V0 = c.V1 + 1;
        if (c.V0 != 0) {
            if (c.A2 == unchecked(2147483648) && c.V0 == unchecked(4294967295)) {
                c.LO = unchecked(2147483648);
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.A2 / (int)c.V0);
                c.HI = (uint)((int)c.A2 % (int)c.V0);
            }
        }
        // The distance is stored at S0+2052 on both paths. Only with S5 zero is S0 also linked
        // into the list whose head word sits at base+17672.
        if (c.S5 != 0) {
            m.WriteU32(c.S0 + unchecked((uint)2052), c.A1);
        }
        else {
            m.WriteU32(c.S0 + unchecked((uint)2052), c.A1);
            c.V1 = m.ReadU32(c.A3 + 17672);
            if (c.V1 == 0) {
                c.A0 = 0;
            }
            else {
                c.A0 = 0;
                // Walks the list through the next pointer at offset 0 while each node's key at
                // +2052 is not greater than the new distance. It leaves the last such node in A0
                // and the first larger node, or 0, in V1. Equal keys are passed over, so keys 10,
                // 20, 30 and distance 20 put the record between 20 and 30.
                while (true) {
                    c.V0 = m.ReadU32(c.V1 + 2052);
                    c.V0 = ((int)c.A1 < (int)c.V0 ? 1u : 0u);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A0 = c.V1;
                    c.V1 = m.ReadU32(c.V1);
                    if (c.V1 == 0) {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            // With no predecessor the record becomes the head: the constant minus 9720 equals
            // base+17672, the same word read above. Either way, S0's own next pointer is then set
            // to V1.
            if (c.A0 != 0) {
                c.V0 = unchecked(2148204544);
            }
            else {
                c.V0 = unchecked(2148204544);
                m.WriteU32(c.V0 - unchecked((uint)9720), c.S0);
                goto skip_0;
            }
            m.WriteU32(c.A0, c.S0);
            skip_0:
            m.WriteU32(c.S0, c.V1);
        }
        // The quotient is capped at 16384. Below 1024 it is forced to 0 when the halfword at S0+24
        // is below 2, and the result goes to S0+2056. Example: 131072 caps to 16384, and 900 with
        // that halfword at 1 becomes 0.
        c.V1 = c.LO;
        c.V0 = ((int)c.V1 < 16385 ? 1u : 0u);
        if (c.V0 != 0) {
            c.V0 = ((int)c.V1 < 1024 ? 1u : 0u);
        }
        else {
            c.V0 = ((int)c.V1 < 1024 ? 1u : 0u);
            c.V1 = unchecked((uint)16384);
            c.V0 = ((int)c.V1 < 1024 ? 1u : 0u);
        }
        if (c.V0 != 0) {
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 24);
            c.V0 = ((short)c.V0 < 2 ? 1u : 0u);
            if (c.V0 != 0) {
                c.V1 = 0;
            }
        }
        // A nonzero byte at S0+15 ends the method after that value is stored.
        c.V0 = m.ReadU8(c.S0 + 15);
        if (c.V0 != 0) {
            m.WriteU32(c.S0 + unchecked((uint)2056), c.V1);
        }
        else {
            m.WriteU32(c.S0 + unchecked((uint)2056), c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 12);
            c.V0 = m.ReadU8(c.S4 + 268);
            if (c.V1 != c.V0) {
                c.A0 = 0;
            }
            else {
                c.A0 = 0;
                c.V0 = m.ReadU8(c.S4 + 264);
                c.A0 = (0 < (int)c.V0 ? 1u : 0u);
            }
            // A match between the halfword at S0+12 and the byte at S4+268, together with a
            // positive byte at S4+264, also ends the method here.
            if (c.A0 != 0) {
                c.T2 = 1;
            }
            else {
                c.T2 = 1;
                c.A2 = 0;
                c.A3 = c.A2;
                c.T0 = c.A2;
                c.A1 = c.A2;
                c.T1 = 2;
                c.A0 = c.S0;
                // Counts the bytes at S0+1185 across four 104-byte entries: zeros in A2, ones in
                // A3 and twos in T0, while other values are skipped. A0 advances 104 on every path
                // before A1 counts the entry.
                while (true) {
                    c.V1 = m.ReadU8(c.A0 + 1185);
                    if (c.V1 == c.T2) {
                        c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                    }
                    else {
                        c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                        if (c.V0 != 0) {
                            if (c.V1 == 0) {
                                goto L_1;
                            }
                            c.A0 = c.A0 + 104;
                            goto skip_1;
                        }
                        if (c.V1 == c.T1) {
                            goto L_2;
                        }
                        c.A0 = c.A0 + 104;
                        goto skip_1;
                        L_1:
                        c.A2 = c.A2 + 1;
                        goto skip_0;
                    }
                    c.A3 = c.A3 + 1;
                    goto skip_0;
                    L_2:
                    c.T0 = c.T0 + 1;
                    skip_0:
                    c.A0 = c.A0 + 104;
                    skip_1:
                    c.A1 = c.A1 + 1;
                    c.V0 = ((int)c.A1 < 4 ? 1u : 0u);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = ((int)c.A2 < (int)c.A3 ? 1u : 0u);
                    Irq.Poll(c, m);
                }
                // S1 becomes the value (0, 1 or 2) with the highest count, and ties keep the lower
                // value because each test is a strict less-than. Example: counts 2, 2, 1 give 0,
                // while counts 1, 2, 1 give 1.
                c.V0 = ((int)c.A2 < (int)c.A3 ? 1u : 0u);
                if (c.V0 == 0) {
                    c.S1 = 0;
                }
                else {
                    c.S1 = 0;
                    c.S1 = 1;
                    c.V0 = ((int)c.A3 < (int)c.T0 ? 1u : 0u);
                    goto skip_2;
                }
                c.V0 = ((int)c.A2 < (int)c.T0 ? 1u : 0u);
                skip_2:
                if (c.V0 != 0) {
                    c.S1 = 2;
                }
                // S2 is 3 when S5 is set. Otherwise it is 1 if the halfword at S0+12 equals the
                // byte at S4+268, and 0 if not.
                if (c.S5 != 0) {
                    c.S2 = 3;
                }
                else {
                    c.S2 = 3;
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 12);
                    c.V1 = m.ReadU8(c.S4 + 268);
                    c.V0 = c.V0 ^ c.V1;
                    c.S2 = (c.V0 < 1 ? 1u : 0u);
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 24);
                    c.V0 = unchecked((uint)1);
                    // S1 and S2 can be overridden only when the halfword at S0+24 is exactly 1; S3
                    // keeps the stored distance for the range tests below.
                    if (c.V1 == c.V0) {
                        c.S3 = m.ReadU32(c.S0 + unchecked((uint)2052));
                        c.RA = unchecked(2147566460);
                        Dispatcher.Call(c, m, unchecked(2147558264));
                        // A zero result from the dispatched call takes the status byte through
                        // L_11; otherwise it is the byte at the constant minus 3534. Both routes
                        // arrive at L_6 with the status in V0.
                        if (c.V0 == 0) {
                            c.V0 = unchecked(2148204544);
                            goto L_11;
                        }
                        c.V0 = unchecked(2148204544);
                        c.V0 = m.ReadU8(c.V0 - unchecked((uint)3534));
                        L_6:
                        if (c.V0 == 0) {
                            c.V0 = unchecked(2149384192);
                            goto exit_branch_0;
                        }
                        c.V0 = unchecked(2149384192);
                        c.V1 = m.ReadU8(c.V0 - unchecked((uint)26219));
                        c.V0 = unchecked((uint)1);
                        if (c.V1 == c.V0) {
                            c.A0 = c.V1;
                        }
                        else {
                            c.A0 = c.V1;
                            c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                            if (c.V0 == 0) {
                                c.V0 = unchecked((uint)2);
                            }
                            else {
                                c.V0 = unchecked((uint)2);
                                if (c.V1 == 0) {
                                    goto L_7;
                                }
                                m.WriteU8(c.SP + 16, (byte)c.S2);
                                goto L_14;
                            }
                            if (c.A0 == c.V0) {
                                c.V0 = unchecked((uint)3);
                                goto L_9;
                            }
                            c.V0 = unchecked((uint)3);
                            if (c.A0 == c.V0) {
                                c.V0 = unchecked((uint)262144);
                                goto L_10;
                            }
                            c.V0 = unchecked((uint)262144);
                            m.WriteU8(c.SP + 16, (byte)c.S2);
                            goto L_14;
                            L_7:
                            c.RA = unchecked(2147566560);
                            Dispatcher.Call(c, m, unchecked(2147558264));
                            if (c.V0 != 0) {
                                goto exit_branch_0;
                            }
                        }
                        L_8:
                        c.S1 = 3;
                        goto L_12;
                        L_9:
                        c.V0 = unchecked((uint)131072);
                        L_10:
                        c.V0 = c.V0 | unchecked((uint)65535);
                        c.V0 = ((int)c.V0 < (int)c.S3 ? 1u : 0u);
                        if (c.V0 == 0) {
                            Irq.Poll(c, m);
                            goto L_8;
                        }
                        m.WriteU8(c.SP + 16, (byte)c.S2);
                        goto L_14;
                        // If the halfword at base+4+28 or the byte at base+4+24 is nonzero,
                        // control goes to L_13 with S1 and S2 unchanged. Otherwise the byte at
                        // base+4+23854 becomes the status tested at L_6.
                        L_11:
                        c.V0 = unchecked(2148204544);
                        c.V0 = c.V0 - unchecked((uint)27392);
                        c.V1 = c.V0 + 4;
                        c.V0 = (ushort)m.ReadU16(c.V1 + 28);
                        if (c.V0 != 0) {
                            goto L_13;
                        }
                        c.V0 = m.ReadU8(c.V1 + 24);
                        if (c.V0 != 0) {
                            goto L_13;
                        }
                        c.V0 = m.ReadU8(c.V1 + unchecked((uint)23854));
                        Irq.Poll(c, m);
                        goto L_6;
                        L_12:
                        c.S2 = 3;
                    }
                }
                // The block passed on starts at SP+16. Byte 16 holds S2, byte 17 holds S1, byte 18
                // holds whether the halfword at S0+1598 is nonzero, and byte 19 holds 1. It
                // continues with the word from S0+2168 at SP+28, eight words from S0+2076 at SP+32
                // and eight words from S0+2108 at SP+128.
                L_13:
                m.WriteU8(c.SP + 16, (byte)c.S2);
                L_14:
                m.WriteU8(c.SP + 17, (byte)c.S1);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1598);
                c.V1 = unchecked((uint)1);
                m.WriteU8(c.SP + 19, (byte)c.V1);
                c.V0 = (0u < c.V0 ? 1u : 0u);
                m.WriteU8(c.SP + 18, (byte)c.V0);
                c.V0 = m.ReadU32(c.S0 + 2168);
                c.V1 = unchecked((uint)1876492288);
                m.WriteU32(c.SP + 28, c.V0);
                c.T3 = m.ReadU32(c.S0 + unchecked((uint)2076));
                c.T4 = m.ReadU32(c.S0 + unchecked((uint)2080));
                c.T5 = m.ReadU32(c.S0 + unchecked((uint)2084));
                c.T6 = m.ReadU32(c.S0 + unchecked((uint)2088));
                m.WriteU32(c.SP + 32, c.T3);
                m.WriteU32(c.SP + 36, c.T4);
                m.WriteU32(c.SP + 40, c.T5);
                m.WriteU32(c.SP + 44, c.T6);
                c.T3 = m.ReadU32(c.S0 + unchecked((uint)2092));
                c.T4 = m.ReadU32(c.S0 + unchecked((uint)2096));
                c.T5 = m.ReadU32(c.S0 + unchecked((uint)2100));
                c.T6 = m.ReadU32(c.S0 + unchecked((uint)2104));
                m.WriteU32(c.SP + 48, c.T3);
                m.WriteU32(c.SP + 52, c.T4);
                m.WriteU32(c.SP + 56, c.T5);
                m.WriteU32(c.SP + 60, c.T6);
                c.T3 = m.ReadU32(c.S0 + unchecked((uint)2108));
                c.T4 = m.ReadU32(c.S0 + unchecked((uint)2112));
                c.T5 = m.ReadU32(c.S0 + unchecked((uint)2116));
                c.T6 = m.ReadU32(c.S0 + unchecked((uint)2120));
                m.WriteU32(c.SP + 128, c.T3);
                m.WriteU32(c.SP + 132, c.T4);
                m.WriteU32(c.SP + 136, c.T5);
                m.WriteU32(c.SP + 140, c.T6);
                c.T3 = m.ReadU32(c.S0 + unchecked((uint)2124));
                c.T4 = m.ReadU32(c.S0 + unchecked((uint)2128));
                c.T5 = m.ReadU32(c.S0 + unchecked((uint)2132));
                c.T6 = m.ReadU32(c.S0 + unchecked((uint)2136));
                m.WriteU32(c.SP + 144, c.T3);
                m.WriteU32(c.SP + 148, c.T4);
                m.WriteU32(c.SP + 152, c.T5);
                m.WriteU32(c.SP + 156, c.T6);
                // The word at S0+1668 is shifted left 12 and multiplied by the constant as a
                // signed 64-bit product. The high word is shifted right 18 and the input's sign (0
                // or -1) is subtracted, giving A0, which is then capped at 4096.
                c.V0 = m.ReadU32(c.S0 + unchecked((uint)1668));
                c.V1 = c.V1 | unchecked((uint)7557);
                c.V0 = c.V0 << 12;
                { long _mult53 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_mult53; c.HI = (uint)(_mult53 >> 32);};
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T3 = c.HI;
                c.V1 = (uint)((int)c.T3 >> 18);
                c.A0 = c.V1 - c.V0;
                c.V0 = ((int)c.A0 < 4096 ? 1u : 0u);
                if (c.V0 != 0) {
                    c.T0 = 0;
                }
                else {
                    c.T0 = 0;
                    c.A0 = unchecked((uint)4096);
                }
                c.A2 = c.SP + 16;
                c.T1 = c.S0;
                c.T2 = c.T1;
                // Byte SP+20 = (4096 - A0) * 3 >> 7. For example, A0 = 0 gives 96, A0 = 2048 gives
                // 48 and A0 = 4096 gives 0.
                c.V1 = unchecked((uint)4096);
                c.V1 = c.V1 - c.A0;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 >> 7;
                m.WriteU8(c.SP + 20, (byte)c.V0);
                c.V0 = unchecked((uint)32727);
                m.WriteU16(c.SP + 22, (ushort)c.V0);
                c.V0 = unchecked((uint)9);
                m.WriteU16(c.SP + 24, (ushort)c.V0);
                // Fills four 16-byte records at SP+64..SP+127, one for each entry i in T0. Each
                // starts with two words from S0+1988+16i. Then come halfwords: S0+1176+104i minus
                // 1024 for even i or plus 1024 for odd i; S0+916+2*(i>>1), negated for even i, so
                // entries 2 and 3 share S0+918; and S0+1196+104i.
                while (true) {
                    c.V0 = ((int)c.T0 < 4 ? 1u : 0u);
                    if (c.V0 == 0) {
                        c.V0 = (uint)((int)c.T0 >> 1);
                        break;
                    }
                    c.V0 = (uint)((int)c.T0 >> 1);
                    c.V0 = c.V0 << 1;
                    c.V0 = c.S0 + c.V0;
                    c.T4 = m.ReadU32(c.T2 + unchecked((uint)1988));
                    c.T5 = m.ReadU32(c.T2 + unchecked((uint)1992));
                    m.WriteU32(c.A2 + 48, c.T4);
                    m.WriteU32(c.A2 + 52, c.T5);
                    c.A0 = (uint)(short)m.ReadU16(c.V0 + unchecked((uint)916));
                    c.V0 = c.T0 & unchecked((uint)1);
                    c.V1 = (uint)(short)m.ReadU16(c.T1 + unchecked((uint)1176));
                    c.A3 = (uint)(short)m.ReadU16(c.T1 + unchecked((uint)1196));
                    if (c.V0 == 0) {
                        c.A1 = 0 - c.A0;
                    } else {
                        c.A1 = 0 - c.A0;
                        c.V0 = c.V1 + unchecked((uint)1024);
                        c.A1 = c.A0;
                        goto skip_3;
                    }
                    c.V0 = c.V1 - unchecked((uint)1024);
                    skip_3:
                    m.WriteU16(c.A2 + 56, (ushort)c.V0);
                    m.WriteU16(c.A2 + 58, (ushort)c.A1);
                    m.WriteU16(c.A2 + 60, (ushort)c.A3);
                    c.A2 = c.A2 + 16;
                    c.T1 = c.T1 + 104;
                    c.T2 = c.T2 + 16;
                    c.T0 = c.T0 + 1;
                    Irq.Poll(c, m);
                }
                // The second record, the block at SP+16 and the S5 flag go to the dispatched
                // routine as A0–A2.
                c.A0 = c.S4;
                c.A1 = c.SP + 16;
                c.A2 = c.S5;
                c.RA = unchecked(2147567056);
                Dispatcher.Call(c, m, unchecked(2147906628));
            }
        }
        // Every path joins here; RA and S0–S5 are reloaded from the frame and SP is raised by the
        // same 192 bytes.
        exit_branch_0:
        c.RA = m.ReadU32(c.SP + 184);
        c.S5 = m.ReadU32(c.SP + 180);
        c.S4 = m.ReadU32(c.SP + 176);
        c.S3 = m.ReadU32(c.SP + 172);
        c.S2 = m.ReadU32(c.SP + 168);
        c.S1 = m.ReadU32(c.SP + 164);
        c.S0 = m.ReadU32(c.SP + 160);
        c.SP = c.SP + 192;
    }
    
    /// <summary>
    /// entry_800145F4 keeps the record from A0 in S0 and dispatches with A0 = S0+2724, A1 = a table
    /// entry address and A2 = a mode. It clears the byte at S0+2876 only after that call returns. A
    /// signed halfword at S0+24 below 2 selects the table at the constant minus 8776 with A2 = 1.
    /// Otherwise it selects the table at the constant minus 8800 with A2 = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800145F4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 24);
        c.V0 = ((short)c.V0 < 2 ? 1u : 0u);
        c.V0 = c.V0 ^ unchecked((uint)1);
        if (c.V0 == 0) {
            c.A0 = c.S0 + unchecked((uint)2724);
        }
        else {
            c.A0 = c.S0 + unchecked((uint)2724);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 12);
            c.A2 = 0;
            c.A1 = unchecked(2149056512) - unchecked((uint)8800);
            // (V1 * 2 + V1) << 3 gives 24 times the halfword at S0+12, so a value of 2 is offset
            // 48.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            goto skip_0;
        }
        c.V1 = m.ReadU8(c.S0 + 16);
        c.A2 = unchecked((uint)1);
        c.A1 = unchecked(2149056512) - unchecked((uint)8776);
        // Shifting by A2 (1) doubles V1; adding V1 and shifting left 2 gives 12 times the byte at
        // S0+16, so a value of 2 is offset 24.
        c.V0 = c.V1 << ((int)c.A2 & 31);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        skip_0:
        c.A1 = c.V0 + c.A1;
        c.RA = unchecked(2147567200);
        Dispatcher.Call(c, m, unchecked(2147582264));
        m.WriteU8(c.S0 + unchecked((uint)2876), 0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// entry_80014674 advances A0 to the record's +2724 region, the same region entry_800145F4
    /// passes, and forwards to the dispatched routine with A1–A3 as received. Only RA is kept in
    /// its 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80014674(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = c.A0 + unchecked((uint)2724);
        c.RA = unchecked(2147567236);
        Dispatcher.Call(c, m, unchecked(2147583728));
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// entry_80014694 writes 1 to the byte at A0+2876 before dispatching with the record pointer
    /// unchanged, saving only RA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80014694(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        c.V0 = 1;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU8(c.A0 + unchecked((uint)2876), (byte)c.V0);
        c.RA = unchecked(2147567272);
        Dispatcher.Call(c, m, unchecked(2147567220));
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    
    /// <summary>
    /// entry_800146B8 writes 0 to the byte at A0+2876 before dispatching with the record pointer
    /// unchanged. It is the counterpart of entry_80014694's write of 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800146B8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU8(c.A0 + unchecked((uint)2876), 0);
        c.RA = unchecked(2147567304);
        Dispatcher.Call(c, m, unchecked(2147567092));
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
