/*
 * Updates a pair of words at S1+1588 and S1+1592, their companion halfwords at S1+1246 and
 * S1+1454, and the output words at S6+116 and S6+120, using dispatched helper calls and
 * stack-frame slots as locals. A first phase picks a base value into S3 from the bytes at S5+2,
 * S1+1560 and S1+1561, then scales it by a word from the table at S5+52. The byte at S5 then goes
 * through two jump tables that choose a mode kept at SP+36, and the mode routes control to one of
 * three update paths. Apart from jump-table entries that match none of the listed targets, which
 * are called and end the method, every path finishes by advancing its step pointers and counter
 * and handing control to the code at 0x80045B28.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80045B98(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Sets bit 3 in two bytes 104 apart, which is one record stride as computed at 725.
            // Bit 2 is set the same way at 326.
            c.V0 = (uint)m.ReadU8(c.S1 + 1427u);
            c.V1 = (uint)m.ReadU8(c.S1 + 1531u);
            c.V0 = c.V0 | 8u;
            c.V1 = c.V1 | 8u;
            m.WriteU8(c.S1 + 1427u, (byte)c.V0);
            m.WriteU8(c.S1 + 1531u, (byte)c.V1);
            // The byte at S5+2 chooses how S3 is found: 1 asks the helper at 0x8004530C, and other
            // values do work only when the byte at S1+1561 is nonzero, asking 0x80045138 for 2 or
            // 0x800353DC with the signed halfword at S1+1800 for anything else.
            c.V1 = (uint)m.ReadU8(c.S5 + 2u);
            c.T2 = 1u;
            if (c.V1 == c.T2)
            {
                c.A0 = c.S1;
                c.RA = 0x80045C34u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8004530Cu);
                // The helper result is kept only when the byte at S1+1561 is nonzero; otherwise S3
                // is cleared.
                c.V1 = (uint)m.ReadU8(c.S1 + 1561u);
                if (c.V1 != 0u)
                {
                    c.S3 = c.V0;
                }
                else
                {
                    c.S3 = c.V0;
                    c.S3 = 0;
                }
            }
            else
            {
                // When the byte at S1+1561 is zero nothing is computed here, and S3 keeps the
                // value it held on entry.
                c.V0 = (uint)m.ReadU8(c.S1 + 1561u);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S1;
                        c.RA = 0x80045C6Cu;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80045138u);
                        c.S0 = c.V0;
                    }
                    else
                    {
                        c.A1 = (uint)(int)(short)m.ReadU16(c.S1 + 1800u);
                        c.A0 = c.S1;
                        c.RA = 0x80045C80u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800353DCu);
                        c.S0 = c.V0;
                    }
                    // The byte at S1+1561 then picks S3: 1 takes the helper result and skips the
                    // rest of this block, and 3 takes the signed halfword at S5+132. For other
                    // values, a positive result is combined through 0x80075BF4 with the difference
                    // of S6+124 and S6+128 after 0x800392D8, and a zero or negative result takes
                    // the signed halfword at S5+134.
                    c.V1 = (uint)m.ReadU8(c.S1 + 1561u);
                    c.T1 = 1u;
                    if (c.V1 != c.T1)
                    {
                        c.V0 = 3u;
                    }
                    else
                    {
                        c.V0 = 3u;
                        c.S3 = c.S0;
                        goto L0;
                    }
                    if (c.V1 == c.V0)
                    {
                        c.S3 = (uint)(int)(short)m.ReadU16(c.S5 + 132u);
                    }
                    else if ((int)c.S0 > 0)
                    {
                        c.V0 = m.ReadU32(c.S6 + 124u);
                        c.A0 = m.ReadU32(c.S6 + 128u);
                        c.A0 = c.V0 - c.A0;
                        c.RA = 0x80045CC8u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800392D8u);
                        c.A0 = c.V0;
                        c.A1 = c.S0;
                        c.RA = 0x80045CD4u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                        c.S3 = c.V0;
                    }
                    else
                    {
                        c.S3 = (uint)(int)(short)m.ReadU16(c.S5 + 134u);
                    }
                    c.V0 = m.ReadU32(c.S6 + 124u);
                    c.V1 = m.ReadU32(c.S6 + 128u);
                    // This signed comparison flips S3 when the word at S6+124 is below the one at
                    // S6+128, so 10 against 25 turns an S3 of 7 into -7.
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.S3 = 0u - c.S3;
                    }
                    // The gap between the helper result and S3 goes with the word at S5+156 to
                    // 0x80075A5C, then with the word at 0x1F800000 to 0x80075A94, and the outcome
                    // is added to the running word at S1+1572.
                    c.A1 = m.ReadU32(c.S5 + 156u);
                    c.A0 = c.S0 - c.S3;
                    c.RA = 0x80045D08u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A5Cu);
                    c.A0 = 0x1F800000u;
                    c.A0 = m.ReadU32(c.A0);
                    c.A1 = c.V0;
                    c.RA = 0x80045D18u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A94u);
                    c.V1 = m.ReadU32(c.S1 + 1572u);
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32(c.S1 + 1572u, c.V1);
                }
            }
            // A zero byte at S1+1560 negates S3. The byte then indexes four-byte words from S5+52,
            // so a byte of 2 reads S5+60, and 0x80075A5C combines that word with S3 into the new
            // S3.
            L0:
            c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
            if (c.V0 != 0u)
            {
                c.V0 = c.V0 << 2;
            }
            else
            {
                c.V0 = c.V0 << 2;
                c.S3 = 0u - c.S3;
                c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
                c.V0 = c.V0 << 2;
            }
            c.V0 = c.S5 + c.V0;
            c.A1 = m.ReadU32(c.V0 + 52u);
            c.A0 = c.S3;
            c.RA = 0x80045D58u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A5Cu);
            // SP+16 holds the sum of the S6 words at 16 and 44, and SP+20 the sum of those at 72
            // and 100. Later steps use both their sum and their difference.
            c.V1 = m.ReadU32(c.S6 + 16u);
            c.A0 = m.ReadU32(c.S6 + 44u);
            c.V1 = c.V1 + c.A0;
            m.WriteU32(c.SP + 16u, c.V1);
            c.V1 = m.ReadU32(c.S6 + 72u);
            c.A0 = m.ReadU32(c.S6 + 100u);
            // SP+36 selects the later path. A value of 3 leads to the branch at 380, 2 to the
            // branch at 471, anything else to L11. A nonzero value also sets bit 2 in the bytes at
            // 1219 and 1323 at L7.
            m.WriteU32(c.SP + 36u, 0u);
            c.V1 = c.V1 + c.A0;
            m.WriteU32(c.SP + 20u, c.V1);
            // The byte at S5 is the kind read by both jump tables. Kinds 7 and above skip this
            // table, leave the mode at zero and go to the scaling step with S0 cleared.
            c.V1 = (uint)m.ReadU8(c.S5);
            c.S3 = c.V0;
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                // The kind indexes four-byte entries of the table at 0x80046D1C, so kind 2 reads
                // the word at 0x80046D24.
                c.V0 = 0x80040000u;
                c.V0 = c.V0 + 0x6D1Cu;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 0x80045DB4u: goto L1;
                    case 0x80045DC0u: goto L2;
                    case 0x80045DCCu: goto L3;
                    case 0x80045F50u: goto L8;
                    default:
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // This target stores mode 1 and the next one stores mode 2. Neither runs the
                // checks below.
                L1:
                c.T2 = 1u;
                m.WriteU32(c.SP + 36u, c.T2);
                goto L8;
                L2:
                c.T1 = 2u;
                m.WriteU32(c.SP + 36u, c.T1);
                goto L8;
                // A0 collects a candidate value here, with 0x7FFFFFFF used as a marker for none.
                // Kind 6 combines the signed halfword at S5+4 with S3 through 0x80075A5C.
                L3:
                c.V1 = (uint)m.ReadU8(c.S5);
                c.V0 = 6u;
                if (c.V1 != c.V0)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.A0 = (uint)(int)(short)m.ReadU16(c.S5 + 4u);
                    c.A1 = c.S3;
                    c.RA = 0x80045DE8u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A5Cu);
                    c.A0 = c.V0;
                    goto L5;
                }
                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    // For kind 4 the signed halfword at S5+4 is used. A halfword of 4096, an S3 of
                    // zero or below, or a halfword of 256 read at S1+1560 all give the marker;
                    // otherwise 0x80075BF4 combines the halfword with S3.
                    c.A0 = (uint)(int)(short)m.ReadU16(c.S5 + 4u);
                    c.V0 = 4096u;
                    if (c.A0 != c.V0)
                    {
                        if ((int)c.S3 <= 0)
                        {
                            c.V0 = 256u;
                        }
                        else
                        {
                            c.V0 = 256u;
                            c.V1 = (uint)m.ReadU16(c.S1 + 1560u);
                            if (c.V1 != c.V0) goto L4;
                        }
                    }
                    c.A0 = 0x7FFF0000u;
                    c.A0 = c.A0 | 0xFFFFu;
                    goto L5;
                    L4:
                    c.A1 = c.S3;
                    c.RA = 0x80045E38u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                    c.A0 = c.V0;
                    goto L5;
                }
                // Other kinds call 0x800459A8 with S1, S3 and the SP+16 and SP+20 sums. A result
                // other than the marker goes through 0x80075BF4 with S3 and is then halved.
                c.A2 = m.ReadU32(c.SP + 16u);
                c.A3 = m.ReadU32(c.SP + 20u);
                c.A1 = c.S3;
                c.RA = 0x80045E50u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800459A8u);
                c.A0 = c.V0;
                c.V0 = 0x7FFF0000u;
                c.V0 = c.V0 | 0xFFFFu;
                if (c.A0 != c.V0)
                {
                    c.A1 = c.S3;
                    c.RA = 0x80045E6Cu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                    // Adding the sign bit before the arithmetic shift rounds toward zero, so -7
                    // becomes -3 and 7 becomes 3. The same idiom is used for every halving below.
                    c.V1 = c.V0 >> 31;
                    c.V1 = c.V1 + c.V0;
                    c.A0 = (uint)((int)c.V1 >> 1);
                }
                L5:
                c.V0 = (uint)m.ReadU8(c.S1 + 1596u);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x7FFF0000u;
                }
                else
                {
                    c.V0 = 0x7FFF0000u;
                    c.V0 = c.V0 | 0xFFFFu;
                    if (c.A0 != c.V0)
                    {
                        c.T2 = 3u;
                    }
                    else
                    {
                        c.T2 = 3u;
                        m.WriteU32(c.SP + 36u, c.T2);
                        goto L6;
                    }
                    c.V0 = m.ReadU32(c.SP + 16u);
                    c.V1 = m.ReadU32(c.SP + 20u);
                    c.V0 = c.V0 - c.V1;
                    c.V1 = c.V0 - c.S3;
                    if ((int)c.V1 < 0)
                    {
                        c.V1 = 0u - c.V1;
                    }
                    c.V0 = (uint)(int)(short)m.ReadU16(c.S5 + 6u);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.T1 = 3u;
                    }
                    else
                    {
                        c.T1 = 3u;
                        m.WriteU8(c.S1 + 1596u, (byte)0);
                        goto L6;
                    }
                    m.WriteU32(c.SP + 36u, c.T1);
                    // Only a cleared latch falls through to choose S0. A latch that is still set
                    // goes straight to the bit update in mode 3.
                    L6:
                    c.V0 = (uint)m.ReadU8(c.S1 + 1596u);
                    if (c.V0 != 0u) goto L7;
                }
                // With the latch clear, S0 takes the candidate value. For the marker it takes the
                // signed halfword at S5+6 instead, negated when the word at S1+1592 minus the one
                // at S1+1588 is negative. Any nonzero S0 sets mode 1.
                c.V0 = 0x7FFF0000u;
                c.V0 = c.V0 | 0xFFFFu;
                if (c.A0 != c.V0)
                {
                    c.S0 = c.A0;
                }
                else
                {
                    c.S0 = c.A0;
                    c.V0 = m.ReadU32(c.S1 + 1592u);
                    c.V1 = m.ReadU32(c.S1 + 1588u);
                    c.A0 = (uint)(int)(short)m.ReadU16(c.S5 + 6u);
                    c.V0 = c.V0 - c.V1;
                    if ((int)c.V0 >= 0)
                    {
                        c.S0 = c.A0;
                    }
                    else
                    {
                        c.S0 = c.A0;
                        c.A0 = 0u - c.A0;
                        c.S0 = c.A0;
                    }
                }
                if (c.S0 == 0u)
                {
                    c.T2 = 1u;
                }
                else
                {
                    c.T2 = 1u;
                    m.WriteU32(c.SP + 36u, c.T2);
                }
                L7:
                c.T1 = m.ReadU32(c.SP + 36u);
                if (c.T1 != 0u)
                {
                    c.V0 = (uint)m.ReadU8(c.S1 + 1219u);
                    c.V1 = (uint)m.ReadU8(c.S1 + 1323u);
                    c.V0 = c.V0 | 4u;
                    c.V1 = c.V1 | 4u;
                    m.WriteU8(c.S1 + 1219u, (byte)c.V0);
                    m.WriteU8(c.S1 + 1323u, (byte)c.V1);
                }
            }
            // T0 is an offset added later to the S5+144 or S5+148 side. It stays zero when the
            // byte at S5+2 is 1, or when the byte at S1+1561 is not 1.
            L8:
            c.A0 = (uint)m.ReadU8(c.S5 + 2u);
            c.T2 = 1u;
            long product;
            if (c.A0 == c.T2)
            {
                c.T0 = 0u;
            }
            else
            {
                c.T0 = 0u;
                c.V0 = (uint)m.ReadU8(c.S1 + 1561u);
                if (c.V0 == c.T2)
                {
                    c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
                    // The signed halfword at S5+8 is multiplied by the table word chosen by the
                    // byte at S1+1560, and the product is shifted right 12, so 4096 scales by one;
                    // 2048 times 8192 gives 4096.
                    c.V1 = (uint)(int)(short)m.ReadU16(c.S5 + 8u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S5 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 52u);
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = 2u;
                    c.T1 = c.LO;
                    if (c.A0 != c.V0)
                    {
                        c.T0 = (uint)((int)c.T1 >> 12);
                    }
                    else
                    {
                        c.T0 = (uint)((int)c.T1 >> 12);
                        // When the byte at S5+2 is 2, the offset is scaled again by the word at
                        // S6+140 in the same way. Only the low 32 bits of each product are kept.
                        c.V0 = m.ReadU32(c.S6 + 140u);
                        product = (long)(int)c.V0 * (long)(int)c.T0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T1 = c.LO;
                        c.T0 = (uint)((int)c.T1 >> 12);
                    }
                }
            }
            c.T2 = m.ReadU32(c.SP + 36u);
            c.V0 = 3u;
            if (c.T2 != c.V0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                // Mode 3 builds two 64-bit operands for 0x80086084. A1:A0 is the sign-extended sum
                // of S3, SP+16 and SP+20 shifted left 16. A3:A2 is the sign-extended sum of the
                // words at S5+144 and S5+148 plus T0.
                c.V0 = m.ReadU32(c.SP + 16u);
                c.V1 = m.ReadU32(c.SP + 20u);
                c.V0 = c.S3 + c.V0;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = m.ReadU32(c.S5 + 144u);
                c.V1 = m.ReadU32(c.S5 + 148u);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.T0;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                // A1 takes the sign word shifted 16, joined with the top half of A0, and then A0
                // itself is shifted 16. A sum of 3 gives 0 and 0x30000; a sum of -1 gives
                // 0xFFFFFFFF and 0xFFFF0000.
                c.A1 = c.A1 << 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 16;
                c.RA = 0x80046008u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086084u);
                // The result is combined with the word at 0x1F800000 by 0x80075A94, and S0 becomes
                // the change for the word at S1+1588. S2 keeps that word's old value for the
                // checks below.
                c.A0 = 0x1F800000u;
                c.A0 = m.ReadU32(c.A0);
                c.A1 = c.V0;
                c.RA = 0x80046018u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A94u);
                c.S0 = c.V0;
                // The byte at 0x801D585C+10 is compared with mode 3. When it matches, the kind is
                // 5 and the signed halfword at S1+1554 is 3073 or more, S0 is added whole.
                // Otherwise the average of S0 and the halfword at S1+1246 is added, so 100 and 41
                // add 70.
                c.T1 = 0x801D0000u;
                c.T1 = c.T1 + 0x585Cu;
                c.V0 = (uint)m.ReadU8(c.T1 + 10u);
                c.T2 = m.ReadU32(c.SP + 36u);
                c.S2 = m.ReadU32(c.S1 + 1588u);
                if (c.V0 != c.T2)
                {
                    c.V0 = 5u;
                }
                else
                {
                    c.V0 = 5u;
                    c.V1 = (uint)m.ReadU8(c.S5);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 1554u);
                        c.V0 = (uint)((int)c.V0 < 3073 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.S2 + c.S0;
                        }
                        else
                        {
                            c.V0 = c.S2 + c.S0;
                            m.WriteU32(c.S1 + 1588u, c.V0);
                            goto L9;
                        }
                    }
                }
                c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 1246u);
                c.V0 = c.V0 + c.S0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S1 + 1588u, c.V1);
                L9:
                c.V0 = m.ReadU32(c.S6 + 4u);
                c.V1 = m.ReadU32(c.S6 + 32u);
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.S6 + 60u);
                c.A0 = m.ReadU32(c.S6 + 88u);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                if (c.V0 != 0u)
                {
                    c.A0 = m.ReadU32(c.S1 + 1588u);
                    c.A1 = c.S2;
                    c.RA = 0x800460BCu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                    if ((int)c.V0 < 0 || c.S2 == 0u)
                    {
                        m.WriteU32(c.S1 + 1588u, 0u);
                        c.S0 = 0u;
                    }
                }
                // Both halfwords at S1+1454 and S1+1246 take S0, and S1+1592 copies S1+1588, so
                // the pair leaves this path equal. Both output words get S3 halved.
                c.V0 = m.ReadU32(c.S1 + 1588u);
                m.WriteU16(c.S1 + 1454u, (ushort)c.S0);
                m.WriteU16(c.S1 + 1246u, (ushort)c.S0);
                m.WriteU32(c.S1 + 1592u, c.V0);
                c.V0 = c.S3 >> 31;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                goto L10;
            }
            c.T1 = m.ReadU32(c.SP + 36u);
            if (c.T1 != c.V0) goto L11;
            // Mode 2 treats S1+1588 and S1+1592 as a midpoint and a spread. S2 starts as their
            // average, so 100 and 60 give 80.
            c.V1 = m.ReadU32(c.S1 + 1588u);
            c.V0 = m.ReadU32(c.S1 + 1592u);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 >> 31;
            c.V1 = c.V1 + c.V0;
            c.S2 = (uint)((int)c.V1 >> 1);
            c.V0 = m.ReadU32(c.SP + 16u);
            c.V1 = m.ReadU32(c.SP + 20u);
            c.V0 = c.S3 + c.V0;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31);
            c.V0 = m.ReadU32(c.S5 + 144u);
            c.V1 = m.ReadU32(c.S5 + 148u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.T0;
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 << 16;
            c.V0 = c.A0 >> 16;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 16;
            c.RA = 0x80046168u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086084u);
            c.A1 = 0x1F800000u;
            c.A1 = m.ReadU32(c.A1);
            c.A0 = c.V0;
            c.RA = 0x80046178u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A94u);
            // S4 keeps the starting midpoint. S2 then moves by the average of the scaled S0 and
            // the halfword at S1+1246.
            c.S0 = c.V0;
            c.S4 = c.S2;
            c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 1246u);
            c.A0 = m.ReadU32(c.S6 + 32u);
            c.V0 = c.V0 + c.S0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.S2 = c.S2 + c.V0;
            c.V1 = m.ReadU32(c.S6 + 4u);
            c.V0 = m.ReadU32(c.S6 + 60u);
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.S6 + 88u);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 + c.A0;
            // A nonzero sum of the S6 words at 4, 32, 60 and 88 runs the same check as in mode 3,
            // this time on the midpoint. A negative result, or a zero starting midpoint, clears
            // both the midpoint and S0.
            if (c.V1 != 0u)
            {
                c.A0 = c.S2;
                c.A1 = c.S4;
                c.RA = 0x800461C8u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                if ((int)c.V0 < 0 || c.S4 == 0u)
                {
                    c.S2 = 0u;
                    c.S0 = c.S2;
                }
            }
            // The signed halfword at S1+884 goes with the pair's difference to 0x80075A5C. That
            // result is subtracted from SP+16 minus SP+20 and passed with S5+152 and -4 to
            // 0x80075B04, then with the word at 0x1F800000 to 0x80075A94.
            c.A0 = (uint)(int)(short)m.ReadU16(c.S1 + 884u);
            c.V1 = m.ReadU32(c.S1 + 1588u);
            c.V0 = m.ReadU32(c.S1 + 1592u);
            m.WriteU16(c.S1 + 1246u, (ushort)c.S0);
            c.S0 = c.V1 - c.V0;
            c.A1 = c.S0;
            c.RA = 0x800461FCu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A5Cu);
            c.A2 = 0xFFFFFFFCu;
            c.A0 = m.ReadU32(c.SP + 16u);
            c.V1 = m.ReadU32(c.SP + 20u);
            c.A1 = m.ReadU32(c.S5 + 152u);
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 - c.V0;
            c.RA = 0x80046218u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075B04u);
            c.A1 = 0x1F800000u;
            c.A1 = m.ReadU32(c.A1);
            c.A0 = c.V0;
            c.RA = 0x80046228u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A94u);
            c.A0 = c.V0;
            // S0 becomes half the difference plus the average of that result and the halfword at
            // S1+1454. If the low 32 bits of half the difference times S0 are negative, the signs
            // disagree, so S0 is cleared and A0 becomes the negated half difference.
            c.V0 = c.S0 >> 31;
            c.V0 = c.S0 + c.V0;
            c.S0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)(int)(short)m.ReadU16(c.S1 + 1454u);
            c.A1 = c.S0;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.S0 = c.S0 + c.V0;
            product = (long)(int)c.A1 * (long)(int)c.S0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T1 = c.LO;
            if ((int)c.T1 >= 0)
            {
                c.V0 = c.S2 + c.S0;
            }
            else
            {
                c.V0 = c.S2 + c.S0;
                c.S0 = 0u;
                c.A0 = 0u - c.A1;
                c.V0 = c.S2 + c.S0;
            }
            // The pair is rebuilt around the midpoint, with S2 + S0 and S2 - S0, so a midpoint of
            // 80 and a spread of 20 give 100 and 60. The halfword at S1+1454 keeps A0.
            m.WriteU32(c.S1 + 1588u, c.V0);
            c.V0 = c.S2 - c.S0;
            m.WriteU32(c.S1 + 1592u, c.V0);
            c.V0 = c.S3 >> 31;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            m.WriteU16(c.S1 + 1454u, (ushort)c.A0);
            L10:
            m.WriteU32(c.S6 + 116u, c.V0);
            m.WriteU32(c.S6 + 120u, c.V0);
            goto L20;
            // Modes 0 and 1 fill the per-index inputs at SP+24 and SP+28 that the loop reads, and
            // split S3 between the output words. The table at 0x80046D3C is indexed by kind the
            // same way as the first table.
            L11:
            c.V1 = (uint)m.ReadU8(c.S5);
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            if (c.V0 == 0u)
            {
                m.WriteU32(c.SP + 40u, 0u);
            }
            else
            {
                m.WriteU32(c.SP + 40u, 0u);
                c.V0 = 0x80040000u;
                c.V0 = c.V0 + 0x6D3Cu;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 0x800462CCu: goto L12;
                    case 0x800462E8u: goto L13;
                    case 0x80046324u: goto L14;
                    case 0x80046344u: goto L15;
                    case 0x8004636Cu: goto L17;
                    default:
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // This target uses only the S5+144 side plus T0 and puts all of S3 in the first
                // output.
                L12:
                c.V0 = m.ReadU32(c.S5 + 144u);
                m.WriteU32(c.SP + 28u, 0u);
                c.V0 = c.V0 + c.T0;
                m.WriteU32(c.SP + 24u, c.V0);
                m.WriteU32(c.S6 + 116u, c.S3);
                m.WriteU32(c.S6 + 120u, 0u);
                goto L17;
                // Both sides are used here. 0x80075A5C scales the pair's difference by the
                // halfword at S1+884; the first output gets S3 minus that result and the second
                // output gets the result itself.
                L13:
                c.V0 = m.ReadU32(c.S5 + 144u);
                c.V0 = c.V0 + c.T0;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = m.ReadU32(c.S5 + 148u);
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = m.ReadU32(c.S1 + 1588u);
                c.A1 = m.ReadU32(c.S1 + 1592u);
                c.A0 = (uint)(int)(short)m.ReadU16(c.S1 + 884u);
                c.A1 = c.V0 - c.A1;
                c.RA = 0x80046318u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A5Cu);
                c.V1 = c.S3 - c.V0;
                m.WriteU32(c.S6 + 116u, c.V1);
                goto L16;
                // Mirrors the first target: only the S5+148 side plus T0 is used, and S3 goes
                // wholly to the second output.
                L14:
                m.WriteU32(c.SP + 24u, 0u);
                c.V0 = m.ReadU32(c.S5 + 148u);
                c.V0 = c.V0 + c.T0;
                m.WriteU32(c.SP + 28u, c.V0);
                m.WriteU32(c.S6 + 116u, 0u);
                m.WriteU32(c.S6 + 120u, c.S3);
                goto L17;
                // T0 is added on the S5+148 side. S0 as it stands fills the first output, and the
                // rest of S3 fills the second.
                L15:
                c.V0 = m.ReadU32(c.S5 + 144u);
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = m.ReadU32(c.S5 + 148u);
                c.V0 = c.V0 + c.T0;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = c.S3 - c.S0;
                m.WriteU32(c.S6 + 116u, c.S0);
                L16:
                m.WriteU32(c.S6 + 120u, c.V0);
            }
            // In mode 1 the pair's difference from before the loop is saved at SP+40, so a change
            // of sign can be detected afterwards.
            L17:
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 != c.T1)
            {
                c.S3 = 0u;
            }
            else
            {
                c.S3 = 0u;
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.V1 = c.V1 - c.V0;
                m.WriteU32(c.SP + 40u, c.V1);
            }
            // The loop runs for index 0 and 1. S2 steps through S1 by four, so its +1588 slot is
            // first the word at S1+1588 and then the one at S1+1592; FP and the copy at SP+44
            // start from the word at SP+48.
            c.T2 = m.ReadU32(c.SP + 48u);
            c.S2 = c.S1;
            c.FP = c.T2;
            m.WriteU32(c.SP + 44u, c.T2);
            while (true)
            {
                c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S5 + c.S3;
                    break;
                }
                c.V0 = c.S5 + c.S3;
                // An index is skipped when its byte at S5+10 onward is zero. S7 keeps the word's
                // old value for the check below.
                c.V0 = (uint)m.ReadU8(c.V0 + 10u);
                if (c.V0 == 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.V1 = c.S3 << 2;
                    c.V0 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 24u);
                    c.S7 = m.ReadU32(c.S2 + 1588u);
                    // A nonzero input at SP+24 or SP+28 drives the same 64-bit scaling as the mode
                    // 3 path. Its shifted operand is the word at 0x1F800000+FP+116 plus SP+16 or
                    // SP+20. A zero input leaves S0 at zero.
                    if (c.V0 == 0u)
                    {
                        c.S4 = c.S3 << 1;
                    }
                    else
                    {
                        c.S4 = c.S3 << 1;
                        c.A2 = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 31);
                        c.T1 = 0x1F800000u;
                        c.V0 = c.FP + c.T1;
                        c.V1 = c.SP + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 116u);
                        c.V1 = m.ReadU32(c.V1 + 16u);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A1 = c.A1 << 16;
                        c.V0 = c.A0 >> 16;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 16;
                        c.RA = 0x80046414u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086084u);
                        c.A1 = 0x1F800000u;
                        c.A1 = m.ReadU32(c.A1);
                        c.A0 = c.V0;
                        c.RA = 0x80046424u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075A94u);
                        c.S0 = c.V0;
                    }
                    // A0 is 2i+1, and the shifts form A0 times 13, then times 8, which is 104 per
                    // record. Index 0 reaches the halfword at S1+1246 and index 1 the one at
                    // S1+1454.
                    c.A0 = c.S4 + 1u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 1142u);
                    c.T1 = 0x1F800000u;
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S2 + 1588u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    // The word gains the average of that halfword and S0, as on the mode 3 path.
                    c.A1 = c.V1 + c.V0;
                    // The offsets 56i and 28(2i+1), plus 4, reach the scratch words at 4 and 32
                    // for index 0 and at 60 and 88 for index 1, relative to 0x1F800000 plus the
                    // word at SP+44.
                    c.V1 = c.S3 << 4;
                    c.V1 = c.V1 - c.S4;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    m.WriteU32(c.S2 + 1588u, c.A1);
                    c.T2 = m.ReadU32(c.SP + 44u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.T2;
                    c.V1 = c.V1 + c.T1;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = m.ReadU32(c.V1 + 4u);
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V1 = c.V1 + c.V0;
                    // If those two words sum to a nonzero value, 0x80075BF4 is called with the new
                    // word and S7. A negative result, or an S7 of zero, clears both the word and
                    // S0.
                    if (c.V1 == 0u)
                    {
                        c.A0 = c.A1;
                    }
                    else
                    {
                        c.A0 = c.A1;
                        c.A1 = c.S7;
                        c.RA = 0x800464B4u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80075BF4u);
                        if ((int)c.V0 >= 0)
                        {
                            if (c.S7 != 0u)
                            {
                                c.V1 = c.S4 + 1u;
                                goto L18;
                            }
                            c.V1 = c.S4 + 1u;
                        }
                        m.WriteU32(c.S2 + 1588u, 0u);
                        c.S0 = 0u;
                    }
                    c.V1 = c.S4 + 1u;
                    // The halfword for this index is rewritten with S0, using the same 104-byte
                    // stride.
                    L18:
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    m.WriteU16(c.V0 + 1142u, (ushort)c.S0);
                }
                c.FP = c.FP + 4u;
                c.S2 = c.S2 + 4u;
                c.S3 = c.S3 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // In mode 1, a change of sign in the pair's difference across the loop copies one word
            // over the other. Examples are 5 before and -3 after, or -2 before and 0 after; a
            // difference of zero before never triggers it.
            c.T2 = m.ReadU32(c.SP + 36u);
            c.T1 = 1u;
            if (c.T2 == c.T1)
            {
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.T2 = m.ReadU32(c.SP + 40u);
                if ((int)c.T2 <= 0)
                {
                    c.V1 = c.V1 - c.V0;
                }
                else
                {
                    c.V1 = c.V1 - c.V0;
                    if ((int)c.V1 <= 0) goto L19;
                }
                c.T1 = m.ReadU32(c.SP + 40u);
                if ((int)c.T1 >= 0 || (int)c.V1 < 0) goto L20;
                L19:
                c.V0 = (uint)m.ReadU8(c.S5 + 3u);
                c.T2 = 1u;
                c.V1 = c.T2 - c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 << 2;
                c.V0 = c.S1 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 1588u);
                c.V1 = c.S1 + c.V1;
                m.WriteU32(c.V1 + 1588u, c.V0);
                c.V0 = (uint)m.ReadU8(c.S5);
                c.V0 = c.V0 - 4u;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.T1 = c.T2;
                }
                else
                {
                    c.T1 = c.T2;
                    m.WriteU8(c.S1 + 1596u, (byte)c.T1);
                }
            }
            // S6 and the word at SP+48 advance by 144, the word at SP+52 by 2880 and the counter
            // at SP+32 by one, before interrupts are polled and control passes on.
            L20:
            c.S6 = c.S6 + 144u;
            c.T2 = m.ReadU32(c.SP + 48u);
            c.T1 = m.ReadU32(c.SP + 52u);
            c.T2 = c.T2 + 144u;
            m.WriteU32(c.SP + 48u, c.T2);
            c.T2 = m.ReadU32(c.SP + 32u);
            c.T1 = c.T1 + 2880u;
            m.WriteU32(c.SP + 52u, c.T1);
            c.T2 = c.T2 + 1u;
            m.WriteU32(c.SP + 32u, c.T2);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80045B28u);
        }
    }
}
