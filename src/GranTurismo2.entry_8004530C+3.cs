/*
 * Four routines read and update fields of 2880-byte records passed by base address in A0, working
 * through the CpuContext registers and IMemory. Each routine builds its own stack frame, saves the
 * callee-saved registers it uses, and restores them before exit. entry_8004530C and entry_800459A8
 * leave their result in V0, and helper routines are reached through Dispatcher.Call by address.
 * func_80045688 and func_800457B0 loop over A1 consecutive records and share a table at fixed
 * address 528482304: its first word is rewritten per record, and it holds four 28-byte entries per
 * record, 144 bytes apart. func_80045688 sets each entry's +12 word, and func_800457B0 adjusts
 * those same words in pairs, so its changes last only if it runs after func_80045688.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Keeps the record base in S3 and S5 = S3 + 880 for the whole routine. It builds two terms, S7
    /// and FP, updates the accumulator word at +1572, the halfword at +1566, bytes 1879–1881 and
    /// halfword 1862, and leaves S7 - FP in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8004530C(CpuContext c, IMemory m)
    {
        // 64-byte frame: RA, FP and S0–S7 are saved at offsets 24–60 and restored in mirror order
        // at exit. The slots at 16 and 20 later hold a 64-bit product.
        c.SP = c.SP - 64;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = unchecked(c.S3 + 880);
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 56, c.FP);
        m.WriteU32(c.SP + 52, c.S7);
        m.WriteU32(c.SP + 48, c.S6);
        m.WriteU32(c.SP + 40, c.S4);
        m.WriteU32(c.SP + 32, c.S2);
        m.WriteU32(c.SP + 28, c.S1);
        m.WriteU32(c.SP + 24, c.S0);
        // Two byte-sized indexes, each scaled by 4 to address words. The byte at record+883 (S5+3)
        // selects from the word array at record+1588, and the byte at record+1560 selects from the
        // word array at record+932 (S5+52).
        c.V1 = (uint)(m.ReadU8(c.S5 + 3));
        c.V0 = (uint)(m.ReadU8(c.S3 + 1560));
        c.V1 = c.V1 << 2;
        c.V1 = c.S3 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.S5 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 52);
        c.A0 = m.ReadU32(c.V1 + 1588);
        // A1 = V0 * 652, arithmetic-shifted right 12, built as 5, 41, 164, 163 then 652 times V0.
        // For example, V0 = 4096 gives A1 = 652. The signed shift keeps negative products
        // negative.
        c.A1 = c.V0 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        {
            var __val = c.A1;
            var __shamt = 12 & 31;
            var __s = (int)__val;
            c.A1 = (uint)(__s >> __shamt);
        };
        c.RA = 0x80045384;
        // RA is set before every dispatched call, and each call's result comes back in V0.
        Dispatcher.Call(c, m, 0x80075A5C);
        c.V1 = (uint)(m.ReadU8(c.S3 + 1560));
        // S4 takes the call result, negated when the byte at +1560 is zero. Its sign later decides
        // the work at the end, and it must exceed 34133 for the extra S7 term.
        if (c.V1 != 0)
        {
            c.S4 = c.V0;
        }
        else
        {
            c.S4 = c.V0;
            c.S4 = 0 - c.S4;
        }
        c.A0 = (uint)(short)(m.ReadU16(c.S3 + 1800));
        c.A1 = 1176;
        c.RA = 0x800453A4;
        Dispatcher.Call(c, m, 0x80075BF4);
        c.A0 = 1649213440;
        c.A0 = c.A0 | 55613;
        // V1 = S4 * 784, built as 3, 48, 49 then 784 times S4.
        c.V1 = c.S4 << 1;
        c.V1 = c.V1 + c.S4;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 + c.S4;
        c.V1 = c.V1 << 4;
        {
            var __mul = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)__mul;
            c.HI = (uint)(__mul >> 32);
        };
        c.S7 = c.V0;
        {
            var __val = c.V1;
            var __shamt = 31 & 31;
            var __s = (int)__val;
            c.V1 = (uint)(__s >> __shamt);
        };
        c.T0 = c.HI;
        {
            var __val = c.T0;
            var __shamt = 17 & 31;
            var __s = (int)__val;
            c.V0 = (uint)(__s >> __shamt);
        };
        c.FP = c.V0 - c.V1;
        // S6 is the halfword at +1800 only when the byte at +1560 is exactly 1, otherwise 0. A
        // zero S6 forces S1 to zero at L_80045988.
        c.V1 = (uint)(m.ReadU8(c.S3 + 1560));
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            c.S6 = (uint)(short)(m.ReadU16(c.S3 + 1800));
        }
        // S1 is piecewise in the signed word at +1700. Below 3414 it is 0. From 3414 to 11379 it
        // is 68266 (65536|2730). From 11380 to 147940 it is interpolated, and above 147940 it is
        // derived from the halfword at record+918 alone.
        c.A0 = m.ReadU32(c.S3 + 1700);
        c.V0 = (uint)(((int)c.A0 < 3414) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S1 = 0;
        }
        else
        {
            c.S1 = 0;
            c.V0 = (uint)(((int)c.A0 < 11380) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S1 = 65536;
            }
            else
            {
                c.S1 = 65536;
                c.S1 = c.S1 | 2730;
                goto L_80045988;
            }
            // 131072|16868 = 147940, compared signed against the word at +1700.
            c.V0 = 131072;
            c.V0 = c.V0 | 16868;
            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 2290614272;
            }
            else
            {
                c.V1 = 2290614272;
                // The halfword at record+918 is shifted left 12 and scaled by the high word of a
                // constant multiply, plus the dividend, shifted right 5, minus the sign bit. This
                // is the same round-toward-zero pattern as above.
                c.V0 = (uint)(m.ReadU16(c.S5 + 38));
                c.V1 = c.V1 | 34953;
                c.V0 = c.V0 << 12;
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)__mul;
                    c.HI = (uint)(__mul >> 32);
                };
                c.T0 = c.HI;
                c.V1 = c.T0 + c.V0;
                {
                    var __val = c.V1;
                    var __shamt = 5 & 31;
                    var __s = (int)__val;
                    c.V1 = (uint)(__s >> __shamt);
                };
                {
                    var __val = c.V0;
                    var __shamt = 31 & 31;
                    var __s = (int)__val;
                    c.V0 = (uint)(__s >> __shamt);
                };
                c.S1 = c.V1 - c.V0;
                goto L_80045988;
            }
            // Middle band: (halfword - 1000) << 12 is scaled the same way, then multiplied as a
            // full 64-bit product by (word - 11380). For example, a word of exactly 11380 gives a
            // zero product.
            c.V0 = (uint)(m.ReadU16(c.S5 + 38));
            c.V1 = c.V1 | 34953;
            c.V0 = c.V0 - 1000;
            c.V0 = c.V0 << 12;
            {
                var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)__mul;
                c.HI = (uint)(__mul >> 32);
            };
            c.A0 = c.A0 - 11380;
            c.T2 = c.HI;
            c.V1 = c.T2 + c.V0;
            {
                var __val = c.V1;
                var __shamt = 5 & 31;
                var __s = (int)__val;
                c.V1 = (uint)(__s >> __shamt);
            };
            {
                var __val = c.V0;
                var __shamt = 31 & 31;
                var __s = (int)__val;
                c.V0 = (uint)(__s >> __shamt);
            };
            c.V1 = c.V1 - c.V0;
            {
                var __mul = (long)(int)c.A0 * (long)(int)c.V1;
                c.LO = (uint)__mul;
                c.HI = (uint)(__mul >> 32);
            };
            c.A3 = 0;
            c.A2 = 131072;
            c.A2 = c.A2 | 5488;
            c.T1 = c.HI;
            c.T0 = c.LO;
            // The 64-bit product is stored at SP+16/SP+20 and passed with its low half in A0 and
            // high half in A1. A2 holds 136560 (131072|5488) and A3 holds 0. The helper's V0 plus
            // 68266 becomes S1.
            m.WriteU32(c.SP + 16, c.T0);
            m.WriteU32(c.SP + 20, c.T1);
            c.A0 = c.T0;
            c.A1 = c.T1;
            c.RA = 0x800454A8;
            Dispatcher.Call(c, m, 0x80086084);
            c.A0 = 65536;
            c.A0 = c.A0 | 2730;
            c.S1 = c.V0 + c.A0;
        }
        L_80045988:
        {
            // S1 = low 32 bits of S6 * S1, arithmetic-shifted right 12. For example, S6 = 4096
            // leaves S1 unchanged and S6 = 0 gives 0.
            var __mul = (long)(int)c.S6 * (long)(int)c.S1;
            c.LO = (uint)__mul;
            c.HI = (uint)(__mul >> 32);
        };
        c.V0 = 65536;
        c.V0 = c.V0 | 2662;
        c.T0 = c.LO;
        {
            var __val = c.T0;
            var __shamt = 12 & 31;
            var __s = (int)__val;
            c.S1 = (uint)(__s >> __shamt);
        };
        // S1 survives only when strictly above 68198 (65536|2662); otherwise it becomes zero. The
        // flat 68266 band therefore survives when S6 is 4096.
        c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S1 = 0;
        }
        // The helper gets (S1 minus the accumulator at +1572) and 245. Its result is clamped into
        // S0.
        c.A0 = m.ReadU32(c.S3 + 1572);
        c.A1 = 245;
        c.A0 = c.S1 - c.A0;
        c.RA = 0x800454E8;
        Dispatcher.Call(c, m, 0x80075BF4);
        c.S0 = c.V0;
        // Clamps S0 to 0..4096: 4097 or more becomes 4096, negative becomes 0.
        c.V0 = (uint)(((int)c.S0 < 4097) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S0 = 4096;
        }
        else if ((int)c.S0 < 0)
        {
            c.S0 = 0;
        }
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.RA = 0x80045518;
        Dispatcher.Call(c, m, 0x8003533C);
        c.S2 = c.V0;
        m.WriteU16(c.S3 + 1566, (ushort)c.S0);
        c.A1 = m.ReadU32(c.S5 + 156);
        c.A0 = c.S2;
        c.RA = 0x8004552C;
        Dispatcher.Call(c, m, 0x80075A5C);
        // Reads the word at fixed address 528482304, the same word that func_80045688 and
        // func_800457B0 overwrite per record. Its value therefore depends on which of those ran
        // last.
        c.A0 = 528482304;
        c.A0 = m.ReadU32(c.A0);
        c.A1 = c.V0;
        c.RA = 0x8004553C;
        Dispatcher.Call(c, m, 0x80075A94);
        // The accumulator at +1572 grows by the helper result. When S1 is zero and the new value
        // is at most 34132, it is halved, rounding toward zero by adding the sign bit first. For
        // example, -3 gives -1 and 1001 gives 500.
        c.V1 = m.ReadU32(c.S3 + 1572);
        c.V1 = c.V1 + c.V0;
        if (c.S1 != 0)
        {
            m.WriteU32(c.S3 + 1572, c.V1);
        }
        else
        {
            m.WriteU32(c.S3 + 1572, c.V1);
            c.V0 = 34132;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 65536;
                goto L_80045AE8;
            }
            c.V0 = 65536;
            c.V0 = c.V1 >> 31;
            c.V0 = c.V1 + c.V0;
            {
                var __val = c.V0;
                var __shamt = 1 & 31;
                var __s = (int)__val;
                c.V0 = (uint)(__s >> __shamt);
            };
            m.WriteU32(c.S3 + 1572, c.V0);
        }
        c.V0 = 65536;
        L_80045AE8:
        c.V1 = m.ReadU32(c.S3 + 1572);
        c.V0 = c.V0 | 2730;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        // The extra S7 term is added only when the accumulator exceeds 68266 and S4 exceeds 34133.
        if (c.V0 == 0)
        {
            c.V0 = 34133;
        }
        else
        {
            c.V0 = 34133;
            c.V0 = (uint)(((int)c.V0 < (int)c.S4) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.S6;
            }
            else
            {
                c.A0 = c.S6;
                // The helper gets S6 and (word at +1808 minus S2). Its result times the
                // accumulator (low 32 bits) is divided by S4, truncating toward zero, and the
                // quotient is added to S7.
                c.A1 = m.ReadU32(c.S3 + 1808);
                c.A1 = c.A1 - c.S2;
                c.RA = 0x800455A0;
                Dispatcher.Call(c, m, 0x80075BF4);
                c.V1 = m.ReadU32(c.S3 + 1572);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)__mul;
                    c.HI = (uint)(__mul >> 32);
                };
                c.T2 = c.LO;
                if (c.S4 != 0)
                {
                    // The explicit guards keep the division from throwing: in C#, int.MinValue /
                    // -1 would throw OverflowException and a zero divisor would throw
                    // DivideByZeroException.
                    if (c.T2 == 0x80000000 && c.S4 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.T2 / (int)c.S4);
                        c.HI = (uint)((int)c.T2 % (int)c.S4);
                    }
                }
                c.V0 = c.LO;
                c.S7 = c.S7 + c.V0;
            }
        }
        c.A1 = 0;
        c.A0 = m.ReadU32(c.S3 + 1572);
        // Below 6827 in the accumulator, bytes 1879 and 1880 are both zero.
        c.V0 = (uint)(((int)c.A0 < 6827) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A1;
        }
        else
        {
            c.V1 = c.A1;
            c.V0 = 257687552;
            c.V0 = c.V0 | 11115;
            // A1 comes from the accumulator << 6 times a constant, taking the high word shifted
            // right 14, minus the sign bit.
            c.A0 = c.A0 << 6;
            {
                var __mul = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)__mul;
                c.HI = (uint)(__mul >> 32);
            };
            c.V1 = (uint)(short)(m.ReadU16(c.S3 + 1566));
            {
                var __val = c.A0;
                var __shamt = 31 & 31;
                var __s = (int)__val;
                c.A0 = (uint)(__s >> __shamt);
            };
            // V1 = (3 * halfword at +1566 + 4096) >> 7. With the clamped range 0..4096 this gives
            // 32..128, for example 4096 gives 128, so it fits the byte stored at +1880.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 4096;
            {
                var __val = c.V0;
                var __shamt = 7 & 31;
                var __s = (int)__val;
                c.V1 = (uint)(__s >> __shamt);
            };
            c.T0 = c.HI;
            {
                var __val = c.T0;
                var __shamt = 14 & 31;
                var __s = (int)__val;
                c.V0 = (uint)(__s >> __shamt);
            };
            c.A1 = c.V0 - c.A0;
        }
        c.V0 = (uint)(short)(m.ReadU16(c.S3 + 1546));
        m.WriteU8(c.S3 + 1880, (byte)c.V1);
        m.WriteU8(c.S3 + 1879, (byte)c.A1);
        // Byte 1881 and halfword 1862 start cleared. They are set only when both the halfwords at
        // +1546 and +1554 are nonzero.
        m.WriteU8(c.S3 + 1881, (byte)0);
        if (c.V0 == 0)
        {
            m.WriteU16(c.S3 + 1862, (ushort)0);
        }
        else
        {
            m.WriteU16(c.S3 + 1862, (ushort)0);
            c.V0 = (uint)(short)(m.ReadU16(c.S3 + 1554));
            if (c.V0 == 0)
            {
                c.V0 = 64;
            }
            else
            {
                c.V0 = 64;
                // Byte 1881 becomes 64 whatever S4's sign. S4 is made non-negative so the helper
                // gets |S4| and 60, and its result goes to halfword 1862.
                if ((int)c.S4 >= 0)
                {
                    m.WriteU8(c.S3 + 1881, (byte)c.V0);
                }
                else
                {
                    m.WriteU8(c.S3 + 1881, (byte)c.V0);
                    c.S4 = 0 - c.S4;
                }
                c.A0 = c.S4;
                c.A1 = 60;
                c.RA = 0x80045650;
                Dispatcher.Call(c, m, 0x80075BF4);
                m.WriteU16(c.S3 + 1862, (ushort)c.V0);
            }
        }
        // V0 = S7 - FP is the result. The restores below touch only RA, FP, S0–S7 and SP, so V0
        // reaches the caller.
        c.V0 = c.S7 - c.FP;
        c.RA = m.ReadU32(c.SP + 60);
        c.FP = m.ReadU32(c.SP + 56);
        c.S7 = m.ReadU32(c.SP + 52);
        c.S6 = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }
    /// <summary>
    /// A0 is the first record and A1 the record count; the loop runs zero times when the signed
    /// count is 0 or less. For each record it writes one halfword to the fixed word, then sets the
    /// +12 word of four 28-byte table entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045688(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 40, c.S6);
        c.S6 = 0;
        m.WriteU32(c.SP + 48, c.FP);
        c.FP = 528482304;
        m.WriteU32(c.SP + 36, c.S5);
        c.S5 = 4;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // A1 is spilled into the caller's area at SP+60 (old SP+4) because A1 is reused as a call
        // argument. The bound is re-read on every outer pass.
        m.WriteU32(c.SP + 60, c.A1);
        while (true)
        {
            c.A2 = m.ReadU32(c.SP + 60);
            c.V0 = (uint)(((int)c.S6 < (int)c.A2) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S7 = c.S3 + 924;
                break;
            }
            c.S7 = c.S3 + 924;
            c.S1 = 0;
            // FP is the fixed base and S5 starts at 4, growing 144 per record. Record i's entries
            // therefore start at base + 4 + 144*i.
            c.S0 = c.S5 + c.FP;
            c.S4 = c.S3 + 44;
            // S4 + 1790 = record+1834; its sign-extended halfword is written as a full word to the
            // fixed address.
            c.V0 = (uint)(short)(m.ReadU16(c.S4 + 1790));
            c.S2 = 1120;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            while (true)
            {
                c.V0 = (uint)(((int)c.S1 < 4) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S1;
                    {
                        var __val = c.V0;
                        var __shamt = 1 & 31;
                        var __s = (int)__val;
                        c.V0 = (uint)(__s >> __shamt);
                    };
                    break;
                }
                // (S1 >> 1) * 2 plus S7 + 116 selects the halfword at record+1040 for entries 0
                // and 1, and at record+1042 for entries 2 and 3.
                c.V0 = c.S1;
                {
                    var __val = c.V0;
                    var __shamt = 1 & 31;
                    var __s = (int)__val;
                    c.V0 = (uint)(__s >> __shamt);
                };
                c.V0 = c.V0 << 1;
                c.V0 = c.S7 + c.V0;
                // The helper gets that halfword and the sum of the entry's words at +4 and +8. The
                // negated result goes to the entry's +12.
                c.V1 = m.ReadU32(c.S0 + 4);
                c.A1 = m.ReadU32(c.S0 + 8);
                c.A0 = (uint)(short)(m.ReadU16(c.V0 + 116));
                c.A1 = c.V1 + c.A1;
                c.RA = 0x80045720;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.V1 = 0 - c.V0;
                // S4 + S2 + 24 = record + 1188 + 104*S1. When that word is positive, the entry's
                // +0 word is subtracted from the negated result; when negative, it is added; when
                // zero, the negated result stays.
                c.V0 = c.S4 + c.S2;
                m.WriteU32(c.S0 + 12, c.V1);
                c.V0 = m.ReadU32(c.V0 + 24);
                if (c.V0 != 0)
                {
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = m.ReadU32(c.S0);
                        c.V0 = c.V1 - c.V0;
                    }
                    else
                    {
                        c.V0 = m.ReadU32(c.S0);
                        c.V0 = c.V1 + c.V0;
                    }
                    m.WriteU32(c.S0 + 12, c.V0);
                }
                // Next entry is 28 bytes on, and the per-entry record word is 104 bytes on.
                c.S0 = c.S0 + 28;
                c.S2 = c.S2 + 104;
                c.S1 = c.S1 + 1;
                Irq.Poll(c, m);
            }
            // Next record: the entry group is 144 bytes on, and the record is 2880 bytes on.
            c.S5 = c.S5 + 144;
            c.S3 = c.S3 + 2880;
            c.S6 = c.S6 + 1;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 52);
        c.FP = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }
    /// <summary>
    /// Adjusts the +12 words that func_80045688 wrote, working on entry pairs (0,1) and (2,3) of
    /// each of A1 records starting at A0. It makes no calls, so RA is neither saved nor restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800457B0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 16, c.S4);
        c.S4 = 0;
        m.WriteU32(c.SP + 20, c.S5);
        c.S5 = 528482304;
        m.WriteU32(c.SP + 12, c.S3);
        c.S3 = 4;
        m.WriteU32(c.SP, c.S0);
        c.S0 = c.S5;
        c.A1 = c.A0;
        m.WriteU32(c.SP + 28, c.S7);
        m.WriteU32(c.SP + 8, c.S2);
        m.WriteU32(c.SP + 4, c.S1);
        while (true)
        {
            c.V0 = (uint)(((int)c.S4 < (int)c.S6) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.T5 = 0;
                break;
            }
            c.T5 = 0;
            // Per-pair pointers, each stepping per pair. T9/T2 point to the first entry and T1 =
            // S2 + A0 to the second, both stepping 56. T7 and T8 step 208 to reach record words,
            // and T6 steps 4 to reach the word at record+936.
            c.A0 = 28;
            c.S2 = c.S3 + c.S5;
            c.T9 = c.S2;
            c.T8 = 1224;
            c.T7 = 1120;
            c.T4 = c.A1 + 44;
            c.S1 = c.A1 + 924;
            c.V0 = (uint)(short)(m.ReadU16(c.T4 + 1790));
            c.T6 = c.S1;
            m.WriteU32(c.S5, c.V0);
            while (true)
            {
                c.V0 = (uint)(((int)c.T5 < 2) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 + c.T5;
                    break;
                }
                c.V0 = c.S1 + c.T5;
                // The byte at record+934+pair is read unsigned, so it is never negative. Only
                // values 6 and 7 continue; any other value skips the pair.
                c.V1 = (uint)(m.ReadU8(c.V0 + 10));
                if ((int)c.V1 < 0)
                {
                    c.V0 = (uint)(((int)c.V1 < 6) ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.V1 < 6) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(((int)c.V1 < 8) ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(((int)c.V1 < 8) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            // T4 + 1700 = record+1744; its signed word must be at least 11380.
                            c.V0 = m.ReadU32(c.T4 + 1700);
                            c.V0 = (uint)(((int)c.V0 < 11380) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                // A2 = (halfword at base + 144*(i+1)) * (word at
                                // record+936+4*pair), low 32 bits, arithmetic-shifted right 12. A
                                // zero A2 skips the pair.
                                c.V1 = (uint)(short)(m.ReadU16(c.S0 + 144));
                                c.V0 = m.ReadU32(c.T6 + 12);
                                {
                                    var __mul = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)__mul;
                                    c.HI = (uint)(__mul >> 32);
                                };
                                c.S7 = c.LO;
                                {
                                    var __val = c.S7;
                                    var __shamt = 12 & 31;
                                    var __s = (int)__val;
                                    c.A2 = (uint)(__s >> __shamt);
                                };
                                if (c.A2 == 0)
                                {
                                    c.V0 = c.T4 + c.T7;
                                }
                                else
                                {
                                    // A3 is the average of the words at record+1188+208*pair and
                                    // record+1292+208*pair, rounding toward zero. For example, 10
                                    // and -3 give 3.
                                    c.V0 = c.T4 + c.T7;
                                    c.T3 = c.T4 + c.T8;
                                    c.T2 = c.T9;
                                    c.V0 = m.ReadU32(c.V0 + 24);
                                    c.V1 = m.ReadU32(c.T3 + 24);
                                    c.T1 = c.S2 + c.A0;
                                    c.V0 = c.V0 + c.V1;
                                    c.V1 = c.V0 >> 31;
                                    c.V0 = c.V0 + c.V1;
                                    {
                                        var __val = c.V0;
                                        var __shamt = 1 & 31;
                                        var __s = (int)__val;
                                        c.A3 = (uint)(__s >> __shamt);
                                    };
                                    // The halfword at record+1592 adjusts A3 by an eighth, with
                                    // A3/8 rounding toward zero via +7. Positive adds the eighth
                                    // and negative subtracts it, for example A3 = 80 gives 90 or
                                    // 70; zero leaves A3 unchanged.
                                    c.V1 = (uint)(short)(m.ReadU16(c.T4 + 1548));
                                    if ((int)c.A3 >= 0)
                                    {
                                        c.V0 = c.A3;
                                    }
                                    else
                                    {
                                        c.V0 = c.A3;
                                        c.V0 = c.A3 + 7;
                                    }
                                    if ((int)c.V1 <= 0)
                                    {
                                        {
                                            var __val = c.V0;
                                            var __shamt = 3 & 31;
                                            var __s = (int)__val;
                                            c.V0 = (uint)(__s >> __shamt);
                                        };
                                    }
                                    else
                                    {
                                        {
                                            var __val = c.V0;
                                            var __shamt = 3 & 31;
                                            var __s = (int)__val;
                                            c.V0 = (uint)(__s >> __shamt);
                                        };
                                        c.A3 = c.A3 + c.V0;
                                        goto L_800459CC;
                                    }
                                    if ((int)c.V1 >= 0)
                                    {
                                        c.V1 = c.A2 << 3;
                                        goto L_800459DC;
                                    }
                                    // With V1 = 8*A2, the code forms 7*A2 and 9*A2 and divides
                                    // each by 16 toward zero (adding 15 when negative). For
                                    // example, A2 = 4096 gives T0 = 1792 and V1 = 2304.
                                    c.V1 = c.A2 << 3;
                                    c.A3 = c.A3 - c.V0;
                                    L_800459CC:
                                    c.V1 = c.A2 << 3;
                                    L_800459DC:
                                    c.V0 = c.V1 - c.A2;
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = c.V0 + 15;
                                    }
                                    c.V1 = c.V1 + c.A2;
                                    if ((int)c.V1 >= 0)
                                    {
                                        {
                                            var __val = c.V0;
                                            var __shamt = 4 & 31;
                                            var __s = (int)__val;
                                            c.T0 = (uint)(__s >> __shamt);
                                        };
                                    }
                                    else
                                    {
                                        {
                                            var __val = c.V0;
                                            var __shamt = 4 & 31;
                                            var __s = (int)__val;
                                            c.T0 = (uint)(__s >> __shamt);
                                        };
                                        c.V1 = c.V1 + 15;
                                    }
                                    // If the second word is below A3, the second entry's +12 gains
                                    // T0 and the first entry's loses V1. If it is above A3, the
                                    // roles swap. If they are equal, nothing changes.
                                    c.A2 = m.ReadU32(c.T3 + 24);
                                    c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        {
                                            var __val = c.V1;
                                            var __shamt = 4 & 31;
                                            var __s = (int)__val;
                                            c.V1 = (uint)(__s >> __shamt);
                                        };
                                    }
                                    else
                                    {
                                        {
                                            var __val = c.V1;
                                            var __shamt = 4 & 31;
                                            var __s = (int)__val;
                                            c.V1 = (uint)(__s >> __shamt);
                                        };
                                        c.V0 = m.ReadU32(c.T1 + 12);
                                        c.V0 = c.V0 + c.T0;
                                        m.WriteU32(c.T1 + 12, c.V0);
                                        c.V0 = m.ReadU32(c.T2 + 12);
                                        c.V0 = c.V0 - c.V1;
                                        goto L_80045A38;
                                    }
                                    c.V0 = (uint)(((int)c.A3 < (int)c.A2) ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        goto L_800458BC;
                                    }
                                    c.V0 = m.ReadU32(c.T1 + 12);
                                    c.V0 = c.V0 - c.V1;
                                    m.WriteU32(c.T1 + 12, c.V0);
                                    c.V0 = m.ReadU32(c.T2 + 12);
                                    c.V0 = c.V0 + c.T0;
                                    L_80045A38:
                                    m.WriteU32(c.T2 + 12, c.V0);
                                }
                            }
                        }
                    }
                }
                // Steps to the next pair of entries and record fields.
                L_800458BC:
                c.A0 = c.A0 + 56;
                c.T9 = c.T9 + 56;
                c.T8 = c.T8 + 208;
                c.T7 = c.T7 + 208;
                c.T6 = c.T6 + 4;
                c.T5 = c.T5 + 1;
                Irq.Poll(c, m);
            }
            // Next record: table pointers move 144 bytes and the record moves 2880 bytes.
            c.S3 = c.S3 + 144;
            c.S0 = c.S0 + 144;
            c.A1 = c.A1 + 2880;
            c.S4 = c.S4 + 1;
            Irq.Poll(c, m);
        }
        c.S7 = m.ReadU32(c.SP + 28);
        c.S6 = m.ReadU32(c.SP + 24);
        c.S5 = m.ReadU32(c.SP + 20);
        c.S4 = m.ReadU32(c.SP + 16);
        c.S3 = m.ReadU32(c.SP + 12);
        c.S2 = m.ReadU32(c.SP + 8);
        c.S1 = m.ReadU32(c.SP + 4);
        c.S0 = m.ReadU32(c.SP);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// A0 is the record; A1 and A3 are signed inputs. V0 ends as int.MaxValue (2147418112|65535) or
    /// as a value from two chained helper calls, capped at 4096 when the halfword at +886 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800459A8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        // S1 comes from |halfword at +1610|. Up to 1024 it is 4096; from 1025 to 4095 it is 5120 -
        // |x|, for example 2048 gives 3072; 4096 or more gives 1024.
        c.A0 = (uint)(short)(m.ReadU16(c.S0 + 1610));
        if ((int)c.A0 >= 0)
        {
            c.V0 = (uint)(((int)c.A0 < 1025) ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)(((int)c.A0 < 1025) ? 1 : 0);
            c.A0 = 0 - c.A0;
            c.V0 = (uint)(((int)c.A0 < 1025) ? 1 : 0);
        }
        if (c.V0 != 0)
        {
            c.S1 = 4096;
        }
        else
        {
            c.S1 = 4096;
            c.V0 = (uint)(((int)c.A0 < 4096) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 5120;
            }
            else
            {
                c.V0 = 5120;
                c.S1 = 1024;
                goto L_80045AB0;
            }
            c.S1 = c.V0 - c.A0;
        }
        L_80045AB0:
        c.V0 = (uint)(short)(m.ReadU16(c.S0 + 886));
        if (c.V0 == 0)
        {
            c.V0 = 256;
        }
        else
        {
            c.V0 = 256;
            // The 16-bit value at +1560 equal to 256 yields int.MaxValue. The next branch reads
            // byte +1561 on its own.
            c.V1 = (uint)(m.ReadU16(c.S0 + 1560));
            if (c.V1 == c.V0)
            {
                c.V0 = 2147418112;
            }
            else
            {
                c.V0 = 2147418112;
                c.V1 = (uint)(m.ReadU8(c.S0 + 1561));
                // Byte 1561 zero gives int.MaxValue. If nonzero, an S1 other than 4096 computes, a
                // byte value of 2 gives the maximum, and a halfword at +1554 above 3072 gives the
                // maximum.
                if (c.V1 != 0)
                {
                    c.V0 = 4096;
                    if (c.S1 != c.V0)
                    {
                        c.V0 = 2;
                        goto L_80045B84;
                    }
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2147418112;
                    }
                    else
                    {
                        c.V0 = 2147418112;
                        c.V0 = (uint)(short)(m.ReadU16(c.S0 + 1554));
                        c.V0 = (uint)(((int)c.V0 < 3073) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2147418112;
                        }
                        else
                        {
                            c.V0 = 2147418112;
                            // With the halfword at +1554 at most 3072, int.MaxValue results when
                            // A1 and A1+A3 are both positive or both negative. Otherwise the
                            // routine computes; for example, A1 = 5 and A3 = -8 give a sum of -3,
                            // so it computes.
                            if ((int)c.A1 <= 0)
                            {
                                c.V0 = c.A1 + c.A3;
                            }
                            else
                            {
                                c.V0 = c.A1 + c.A3;
                                if ((int)c.V0 > 0)
                                {
                                    c.V0 = 2147418112;
                                    goto L_80045B24;
                                }
                                c.V0 = 2147418112;
                            }
                            if ((int)c.A1 >= 0)
                            {
                                c.V0 = c.A1 + c.A3;
                                goto L_80045B84;
                            }
                            c.V0 = c.A1 + c.A3;
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = 2147418112;
                                goto L_80045B84;
                            }
                            c.V0 = 2147418112;
                        }
                    }
                }
            }
            L_80045B24:
            c.V0 = c.V0 | 65535;
            goto L_80045BE0;
        }
        L_80045B84:
        c.V1 = m.ReadU32(c.S0 + 1588);
        c.V0 = m.ReadU32(c.S0 + 1592);
        c.A1 = c.V0 - c.V1;
        if ((int)c.A1 < 0)
        {
            c.A1 = 0 - c.A1;
        }
        c.A0 = (uint)(short)(m.ReadU16(c.S0 + 884));
        c.RA = 0x80045A9C;
        Dispatcher.Call(c, m, 0x80075BF4);
        c.A0 = c.S1;
        c.A1 = c.V0;
        c.RA = 0x80045AA8;
        Dispatcher.Call(c, m, 0x80075BF4);
        c.A1 = c.V0;
        // Below 4096 the result is kept. Otherwise it is 4096 when the halfword at +886 is zero,
        // else int.MaxValue.
        c.V0 = (uint)(((int)c.A1 < 4096) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A1;
        }
        else
        {
            c.V0 = c.A1;
            c.V0 = (uint)(short)(m.ReadU16(c.S0 + 886));
            if (c.V0 == 0)
            {
                c.A1 = 4096;
            }
            else
            {
                c.A1 = 4096;
                c.A1 = 2147418112;
                c.A1 = c.A1 | 65535;
            }
            c.V0 = c.A1;
        }
        L_80045BE0:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
