/*
 * Runs one selector-driven step of a larger routine and updates two per-object records, all
 * through a CpuContext register set, an IMemory address space and Dispatcher.Call. func_80052D84
 * first calls the routine at 2147822772 to get a table of 16-byte entries. It then fills a local
 * block at SP+32 and branches on its first argument through a jump table held in memory. The
 * handled cases leave 0 or 1 in S7, which becomes the return value in V0; some cases also write
 * groups of halfwords into buffers returned by called routines. func_800534B4 and func_8005350C
 * each store their second argument into a byte of the record in A0, call the same lookup routine,
 * and pass one word of the looked-up data on to another routine.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80052D84(CpuContext c, IMemory m)
        {
            // Sets up a 144-byte frame. SP+104..SP+140 hold the saved registers, SP+16..SP+24
            // carry stack arguments for calls, SP+32 is a local block at least 24 bytes long, and
            // SP+64..SP+96 are locals. The three arguments move into callee-saved registers: A0
            // into S1 (case selector), A1 into S4 (record pointer) and A2 into FP.
            c.SP = c.SP - 144;
            m.WriteU32(c.SP + 108, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 120, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 136, c.FP);
            c.FP = c.A2;
            c.V1 = 786432;
            c.V1 = c.V1 | 21399;
            c.V0 = 2149384192;
            c.A0 = unchecked((uint)(short)(m.ReadU16(c.V0 - 28472)));
            c.V0 = 2148204544;
            c.V0 = c.V0 - 27392;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967292;
            m.WriteU32(c.SP + 140, c.RA);
            m.WriteU32(c.SP + 132, c.S7);
            m.WriteU32(c.SP + 128, c.S6);
            m.WriteU32(c.SP + 124, c.S5);
            m.WriteU32(c.SP + 116, c.S3);
            m.WriteU32(c.SP + 112, c.S2);
            m.WriteU32(c.SP + 104, c.S0);
            // S3 is the first word of the record at S4. The word at offset 44 of that object is
            // kept at SP+80 for the limit checks and for reading the value stored at SP+92.
            c.S3 = m.ReadU32(c.S4 + 0);
            c.V0 = c.V0 & c.V1;
            m.WriteU32(c.SP + 76, c.V0);
            c.T0 = m.ReadU32(c.S3 + 44);
            // S7 holds the result and starts at 0, so any path that never sets it returns 0.
            c.S7 = 0;
            m.WriteU32(c.SP + 80, c.T0);
            c.RA = 2147823096;
            Dispatcher.Call(c, m, 2147822772);
            c.A0 = c.SP + 32;
            // S0 keeps the table base returned by the lookup. Entries are 16 bytes apart, and the
            // halfword global at -28470 selects one entry (its shift left by 4 gives the byte
            // offset).
            c.S0 = c.V0;
            c.V1 = 2149384192;
            c.A2 = m.ReadU32(c.S0 + 8);
            c.V0 = unchecked((uint)(short)(m.ReadU16(c.S4 + 12)));
            c.V1 = unchecked((uint)(short)(m.ReadU16(c.V1 - 28470)));
            // S5 is the halfword at record offset 12 minus 48. It is the base from which most
            // halfwords written later are computed.
            c.S5 = c.V0 - 48;
            c.V1 = c.V1 << 4;
            c.V1 = c.S0 + c.V1;
            // (FP<<1)+FP, shifted left by 2, gives FP*12. For FP=3 that is 36, so SP+84 points at
            // the fourth 12-byte element after the word read from entry offset 24.
            c.V0 = c.FP << 1;
            c.V0 = c.V0 + c.FP;
            c.V0 = c.V0 << 2;
            m.WriteU32(c.SP + 64, c.A2);
            c.V1 = m.ReadU32(c.V1 + 24);
            c.A2 = unchecked((uint)(short)(m.ReadU16(c.S4 + 14)));
            c.V1 = c.V1 + c.V0;
            // Halfword at record offset 14 plus 8. It is passed as A2 to the next call and also
            // kept at SP+88 as a second coordinate base.
            c.A2 = c.A2 + 8;
            m.WriteU32(c.SP + 84, c.V1);
            m.WriteU32(c.SP + 88, c.A2);
            c.S6 = m.ReadU32(c.S4 + 4);
            c.A1 = 6;
            c.RA = 2147823184;
            // The routine receives the local block at SP+32 and A1 = 6.
            Dispatcher.Call(c, m, 2147921000);
            // The mask 4288610304|65535 clears bits 21 and 22 of the word at SP+44. The OR with
            // 2097152 then sets bit 21 again, so that two-bit field ends up as binary 01. S6 is
            // stored at SP+48.
            c.V1 = 4288610304;
            c.V1 = c.V1 | 65535;
            c.A0 = c.SP + 32;
            c.A1 = 2149384192;
            c.V0 = m.ReadU32(c.A0 + 12);
            c.A1 = c.A1 - 28384;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A0 + 16, c.S6);
            m.WriteU32(c.A0 + 12, c.V0);
            c.RA = 2147823232;
            // The SP+32 block and the global at -28384 are passed together. The same pair is
            // passed again at label L_6.
            Dispatcher.Call(c, m, 2147998336);
            // The comparison is unsigned, so a negative selector counts as a huge value. Any
            // selector of 9 or more skips the jump table and returns 0.
            c.V0 = c.S1 < 9 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = 2147876864;
            }
            else
            {
                // The jump table starts at 2147876864-22140 with 4 bytes per entry. Selector 2
                // reads the word at table offset 8.
                c.V0 = 2147876864;
                c.V0 = c.V0 - 22140;
                c.V1 = c.S1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0);
                switch (c.V0)
                {
                    case 2147823272: goto L_0;
                    case 2147823300: goto L_1;
                    case 2147823652: goto L_4;
                    case 2147824768: goto L_7;
                }
                // An entry that is not one of the four targets handled here is passed to the
                // dispatcher, and the method returns at once. The restore sequence at label L_8
                // does not run on this path.
                Dispatcher.Call(c, m, c.V0); return;
            L_0:
                c.T0 = m.ReadU32(c.SP + 84);
                c.A0 = m.ReadU32(c.T0 + 4);
                c.RA = 2147823292;
                Dispatcher.Call(c, m, 2147821744);
                c.V0 = c.S7;
                goto L_8;
            L_1:
                c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 38)));
                if ((int)c.V0 < 0)
                {
                    c.S7 = 0;
                    goto L_7;
                }
                c.S7 = 0;
                c.V0 = 2149384192;
                c.V0 = unchecked((uint)(short)(m.ReadU16(c.V0 - 28470)));
                c.A2 = c.FP;
                c.V0 = c.V0 << 4;
                c.V0 = c.S0 + c.V0;
                // S3 is overwritten with the halfword at entry offset 28. The later test at label
                // L_3 applies to this value, not to the object pointer.
                c.S3 = unchecked((uint)(short)(m.ReadU16(c.V0 + 28)));
                c.A0 = m.ReadU32(c.SP + 76);
                c.A1 = c.S3;
                c.RA = 2147823352;
                Dispatcher.Call(c, m, 2147872332);
                // ~V0 >> 31 is 1 exactly when the call result, read as signed, is zero or
                // positive. For example, 0 gives 1 and -1 gives 0.
                c.V0 = ~(0U | c.V0);
                // When FP is zero or negative, the check against the routine at 2147870836 is
                // skipped and S7 keeps the sign test result.
                if ((int)c.FP <= 0)
                {
                    c.S7 = c.V0 >> 31;
                }
                else
                {
                    c.S7 = c.V0 >> 31;
                    c.V0 = 2149384192;
                    c.A0 = c.V0 - 26400;
                    c.V0 = 49020;
                    c.V0 = c.A0 + c.V0;
                    c.V1 = unchecked((uint)(short)(m.ReadU16(c.V0 + 1410)));
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.V0 + 1412)));
                    // A nonzero halfword at +1410 selects base offset 31900; zero selects 15476.
                    // The halfword at +1412 is an element index into that base.
                    if (c.V1 != 0)
                    {
                        c.A2 = c.A0 + 31900;
                    }
                    else
                    {
                        c.A2 = c.A0 + 31900;
                        c.A2 = c.A0 + 15476;
                    }
                    // The shifts and adds compute index*164: 4v, then 5v, then 40v, then 41v, then
                    // 164v. For index 2 the address is base+332+4 = base+336.
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 3;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.T0 = m.ReadU32(c.SP + 84);
                    c.A0 = c.A0 + 4;
                    c.A1 = unchecked((uint)(short)(m.ReadU16(c.T0 + 8)));
                    c.A0 = c.A2 + c.A0;
                    c.RA = 2147823440;
                    Dispatcher.Call(c, m, 2147870836);
                    // Only a return of exactly 1 keeps S7. Any other value clears it.
                    c.V0 = c.V0 ^ 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = 2149384192;
                        goto L_2;
                    }
                    c.V0 = 2149384192;
                    c.S7 = 0;
                }
                c.V0 = 2149384192;
            L_2:
                c.V0 = c.V0 - 26400;
                c.V1 = 49020;
                c.V0 = c.V0 + c.V1;
                // S2 takes the halfword at +1414. When S2 is zero or negative, the limit check
                // below is skipped.
                c.V0 = unchecked((uint)(short)(m.ReadU16(c.V0 + 1414)));
                if ((int)c.V0 <= 0)
                {
                    c.S2 = c.V0;
                }
                else
                {
                    c.S2 = c.V0;
                    c.V0 = 2149384192;
                    // Bit 0 of the signed byte at -28468 must be set for the limit check to run.
                    c.V0 = unchecked((uint)(sbyte)(m.ReadU8(c.V0 - 28468)));
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S3 - 3;
                        goto L_3;
                    }
                    c.V0 = c.S3 - 3;
                    c.T0 = m.ReadU32(c.SP + 80);
                    // The routine at 2147842600 is called twice with A0 = word at SP+80 plus 56
                    // and A1 = FP+1. A0 and A1 are set again from S1 and S0 before the second
                    // call. S7 is cleared if the first result is negative, or if the second result
                    // is greater than S2 (signed comparison).
                    c.S0 = c.FP + 1;
                    c.A1 = c.S0;
                    c.S1 = c.T0 + 56;
                    c.A0 = c.S1;
                    c.RA = 2147823536;
                    Dispatcher.Call(c, m, 2147842600);
                    if ((int)c.V0 >= 0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.S7 = 0;
                    }
                    c.A1 = c.S0;
                    c.RA = 2147823556;
                    Dispatcher.Call(c, m, 2147842600);
                    c.V0 = (int)c.S2 < (int)c.V0 ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S3 - 3;
                        goto L_3;
                    }
                    c.V0 = c.S3 - 3;
                    c.S7 = 0;
                }
                c.V0 = c.S3 - 3;
            L_3:
                c.V0 = c.V0 < 2 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    c.V0 = 2149384192;
                    goto L_7;
                }
                c.V0 = 2149384192;
                c.V0 = c.V0 - 26400;
                c.V1 = 49020;
                c.V0 = c.V0 + c.V1;
                // When S3 is 3 or 4, the result survives only if bit 0 of the word at +1416 and
                // the test FP == 7 disagree. Bit set with FP ≠ 7 keeps S7, and bit clear with FP
                // == 7 keeps S7. The other two combinations return 0.
                c.V0 = m.ReadU32(c.V0 + 1416);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.V0 = 7;
                }
                else
                {
                    c.V0 = 7;
                    if (c.FP != c.V0)
                    {
                        c.V0 = c.S7;
                        goto L_8;
                    }
                    c.V0 = c.S7;
                    c.S7 = 0;
                    goto L_7;
                }
                if (c.FP == c.V0)
                {
                    c.V0 = c.S7;
                    goto L_8;
                }
                c.V0 = c.S7;
                c.S7 = 0;
                goto L_7;
            L_4:
                c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 38)));
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.SP + 32;
                }
                else
                {
                    c.A0 = c.SP + 32;
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 6)));
                    // The extra call runs only when FP equals the halfword at object offset 6 and
                    // the global word at -28464 is nonzero. If either test fails, control goes to
                    // label L_6 with A1 still holding the global base.
                    if (c.FP != c.V0)
                    {
                        c.A1 = 2149384192;
                        goto L_6;
                    }
                    c.A1 = 2149384192;
                    c.V0 = 2149384192;
                    c.V0 = m.ReadU32(c.V0 - 28464);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2149384192;
                        goto L_6;
                    }
                    c.V0 = 2149384192;
                    c.V0 = m.ReadU8(c.V0 - 26400);
                    // The byte at -26400 selects between two calls. When it is zero, one call
                    // passes S6 with stack arguments. When it is nonzero, the SP+32 block is
                    // updated and passed.
                    if (c.V0 != 0)
                    {
                        c.A2 = 176;
                    }
                    else
                    {
                        c.A2 = 176;
                        c.V1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 36)));
                        c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 20)));
                        // The quotient is the halfword at offset 36 times 128, divided by the
                        // halfword at offset 20. For example, 50*128/100 = 64. When the divisor is
                        // zero, the division is skipped and LO keeps whatever it held before.
                        c.V1 = c.V1 << 7;
                        if (c.V0 != 0)
                        {
                            // Dividing int.MinValue by -1 would throw OverflowException in C#, so
                            // that case sets LO to 2147483648 and HI to 0 directly.
                            if (c.V1 == 2147483648 && c.V0 == 4294967295) {
                                c.LO = 2147483648;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.V1 = c.LO;
                        c.A0 = c.S6;
                        c.T0 = m.ReadU32(c.SP + 84);
                        c.A1 = m.ReadU32(c.T0 + 4);
                        c.V0 = 1;
                        // Register arguments are S6, the element word at offset 4, 176 and 420.
                        // The stack slots SP+16, SP+20 and SP+24 carry the quotient, the global
                        // word at -18060, and 1.
                        m.WriteU32(c.SP + 24, c.V0);
                        c.V0 = 2147876864;
                        c.V0 = m.ReadU32(c.V0 - 18060);
                        c.A3 = 420;
                        m.WriteU32(c.SP + 20, c.V0);
                        m.WriteU32(c.SP + 16, c.V1);
                        c.RA = 2147823788;
                        Dispatcher.Call(c, m, 2147784880);
                        c.A0 = c.SP + 32;
                        goto L_5;
                    }
                    c.A1 = 2149384192;
                    c.A1 = c.A1 - 28336;
                    c.RA = 2147823808;
                    // This path first passes the SP+32 block with a different global, at -28336,
                    // instead of the one at -28384.
                    Dispatcher.Call(c, m, 2147998336);
                    c.A2 = unchecked((uint)(short)(m.ReadU16(c.S3 + 36)));
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 20)));
                    c.A2 = c.A2 << 7;
                    if (c.V0 != 0)
                    {
                        if (c.A2 == 2147483648 && c.V0 == 4294967295) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.A2 / (int)c.V0);
                            c.HI = (uint)((int)c.A2 % (int)c.V0);
                        }
                    }
                    c.A2 = c.LO;
                    c.A0 = 2147876864;
                    c.A0 = c.A0 - 18084;
                    c.A1 = 2147876864;
                    c.A1 = c.A1 - 18064;
                    c.A3 = 128;
                    c.RA = 2147823852;
                    // The routine at 2147923272 takes two addresses, an amount and a second
                    // constant (here the quotient and 128). Its result is stored at offset 20 of
                    // the SP+32 block before that block is passed on with 176, 444 and a stack
                    // argument of 1.
                    Dispatcher.Call(c, m, 2147923272);
                    c.A0 = c.SP + 32;
                    c.A2 = 176;
                    m.WriteU32(c.A0 + 20, c.V0);
                    c.T0 = m.ReadU32(c.SP + 84);
                    c.A3 = 444;
                    c.A1 = m.ReadU32(c.T0 + 4);
                    c.V0 = 1;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.RA = 2147823888;
                    Dispatcher.Call(c, m, 2147921332);
                    c.A0 = c.SP + 32;
                }
            L_5:
                c.A1 = 2149384192;
            L_6:
                c.A1 = c.A1 - 28384;
                c.RA = 2147823904;
                Dispatcher.Call(c, m, 2147998336);
                // V0 is nonzero for every halfword value except -1: values of zero or more set the
                // first term, and values below -1 set the second. A value of exactly -1 returns S7
                // without drawing.
                c.V1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 38)));
                c.V0 = ~(0U | c.V1);
                c.V0 = c.V0 >> 31;
                c.V1 = (int)c.V1 < -1 ? 1U : 0U;
                c.V0 = c.V0 | c.V1;
                if (c.V0 == 0)
                {
                    c.V0 = c.S7;
                    goto L_8;
                }
                c.V0 = c.S7;
                c.V0 = unchecked((uint)(short)(m.ReadU16(c.S3 + 36)));
                c.V1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 20)));
                c.V0 = c.V0 << 7;
                if (c.V1 != 0)
                {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // S2 is the same offset-36 times 128, divided by offset-20 quotient. A result of
                // zero or less skips the rest and returns S7.
                c.S2 = c.LO;
                if ((int)c.S2 <= 0)
                {
                    c.S1 = 2149384192;
                }
                else
                {
                    c.S1 = 2149384192;
                    c.A0 = m.ReadU32(c.SP + 76);
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.S1 - 28470)));
                    c.T0 = m.ReadU32(c.SP + 80);
                    c.V0 = c.V0 << 4;
                    c.V0 = c.S0 + c.V0;
                    c.A1 = unchecked((uint)(short)(m.ReadU16(c.V0 + 28)));
                    c.T0 = unchecked((uint)(short)(m.ReadU16(c.T0 + 16)));
                    c.A2 = c.FP;
                    m.WriteU32(c.SP + 92, c.T0);
                    c.RA = 2147824004;
                    Dispatcher.Call(c, m, 2147872332);
                    c.V1 = 2147876864;
                    c.V1 = m.ReadU32(c.V1 - 18064);
                    // SP+96 receives 1 when the second call to 2147872332 returns zero or more,
                    // the same test used in case L_1. SP+72 starts from the global word at -18064.
                    c.V0 = ~(0U | c.V0);
                    m.WriteU32(c.SP + 72, c.V1);
                    c.V1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 38)));
                    c.V0 = c.V0 >> 31;
                    if ((int)c.V1 < 0)
                    {
                        m.WriteU32(c.SP + 96, c.V0);
                    }
                    else
                    {
                        m.WriteU32(c.SP + 96, c.V0);
                        // S5 becomes S5+128-S2. With S2 = 128 there is no shift; with S2 = 96, S5
                        // grows by 32.
                        c.V0 = c.S2 - 128;
                        c.S5 = c.S5 - c.V0;
                    }
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.S4 + 18)));
                    // This block runs only when the halfword at record offset 18 is zero.
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S6;
                    }
                    else
                    {
                        c.A0 = c.S6;
                        // A1 holds S2 in each of its low three bytes, plus bit 25. For example, S2
                        // = 64 gives 33554432+64*65793. A value above 255 spills into the
                        // neighbouring bytes.
                        c.A1 = c.S2 << 8;
                        c.A1 = c.S2 | c.A1;
                        c.V0 = c.S2 << 16;
                        c.A1 = c.A1 | c.V0;
                        c.V0 = 33554432;
                        c.A1 = c.A1 | c.V0;
                        c.V0 = 2147876864;
                        c.V1 = unchecked((uint)(short)(m.ReadU16(c.S1 - 28470)));
                        c.V0 = c.V0 - 18252;
                        c.V1 = c.V1 << 4;
                        c.V1 = c.S0 + c.V1;
                        c.V1 = unchecked((uint)(sbyte)(m.ReadU8(c.V1 + 30)));
                        c.S1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 18)));
                        // S0 points at a 12-byte element: the base at -18252 plus 12 times the
                        // signed byte at entry offset 30. A byte of -1 selects the element just
                        // before the base.
                        c.S0 = c.V1 << 1;
                        c.S0 = c.S0 + c.V1;
                        c.S0 = c.S0 << 2;
                        c.S0 = c.S0 + c.V0;
                        c.RA = 2147824132;
                        Dispatcher.Call(c, m, 2148013176);
                        // The first word of the returned buffer packs S5-44 into the low half and
                        // the halfword at object offset 18 into the high half. For example, S1 =
                        // 100 and S5 = 200 give low 156 and high 100.
                        c.V1 = c.S1 << 16;
                        c.V1 = c.V1 - 44;
                        c.V1 = c.S5 + c.V1;
                        m.WriteU32(c.V0 + 0, c.V1);
                        c.V1 = m.ReadU32(c.S0 + 0);
                        // The next two words are copied from the 12-byte element at S0. Its
                        // halfword at offset 8, ORed with 544, becomes the next call's argument.
                        m.WriteU32(c.V0 + 4, c.V1);
                        c.V1 = m.ReadU32(c.S0 + 4);
                        m.WriteU32(c.V0 + 8, c.V1);
                        c.A1 = unchecked((uint)(m.ReadU16(c.S0 + 8)));
                        c.A0 = c.S6;
                        c.A1 = c.A1 | 544;
                        c.RA = 2147824188;
                        Dispatcher.Call(c, m, 2147998276);
                        c.A0 = 2147876864;
                        c.A0 = c.A0 - 18084;
                        c.A1 = c.SP + 64;
                        c.A2 = c.S2;
                        c.A3 = 256;
                        c.RA = 2147824212;
                        Dispatcher.Call(c, m, 2147923272);
                        c.A0 = c.S6;
                        c.A1 = c.V0;
                        c.RA = 2147824224;
                        Dispatcher.Call(c, m, 2148001592);
                        c.V1 = c.V0;
                        c.A0 = c.S6;
                        c.A1 = 544;
                        c.V0 = c.S5 - 45;
                        // Writes five halfword pairs at +4..+22: (S5-45, S1-1), (S5-6, S1-1),
                        // (S5-6, S1+66), (S5-45, S1+66), then (S5-45, S1-1) again. The last pair
                        // repeats the first.
                        m.WriteU16(c.V1 + 20, (ushort)c.V0);
                        m.WriteU16(c.V1 + 16, (ushort)c.V0);
                        m.WriteU16(c.V1 + 4, (ushort)c.V0);
                        c.V0 = c.S5 - 6;
                        m.WriteU16(c.V1 + 12, (ushort)c.V0);
                        m.WriteU16(c.V1 + 8, (ushort)c.V0);
                        c.V0 = c.S1 - 1;
                        c.S1 = c.S1 + 66;
                        m.WriteU16(c.V1 + 22, (ushort)c.V0);
                        m.WriteU16(c.V1 + 10, (ushort)c.V0);
                        m.WriteU16(c.V1 + 6, (ushort)c.V0);
                        m.WriteU16(c.V1 + 18, (ushort)c.S1);
                        m.WriteU16(c.V1 + 14, (ushort)c.S1);
                        c.RA = 2147824296;
                        Dispatcher.Call(c, m, 2147998276);
                    }
                    c.V0 = unchecked((uint)(short)(m.ReadU16(c.S4 + 16)));
                    {
                        // The product's high word is ignored. S2 becomes (S2 * halfword at record
                        // offset 16) >> 7 as an arithmetic shift. For example, 96*64 = 6144, and
                        // 6144 >> 7 = 48.
                        long t = unchecked((long)(int)c.S2 * (int)c.V0);
                        c.LO = (uint)t;
                        c.HI = (uint)(t >> 32);
                    }
                    c.V0 = unchecked((uint)(sbyte)(m.ReadU8(c.S4 + 20)));
                    c.T0 = c.LO;
                    // A zero byte at record offset 20 replaces SP+72 with the word at -18072. A
                    // zero flag at SP+96 then replaces SP+72 with the word at -18076, so the later
                    // write wins when both apply.
                    if (c.V0 != 0)
                    {
                        c.S2 = (uint)((int)c.T0 >> 7);
                    }
                    else
                    {
                        c.S2 = (uint)((int)c.T0 >> 7);
                        c.V0 = 2147876864;
                        c.V0 = m.ReadU32(c.V0 - 18072);
                        m.WriteU32(c.SP + 72, c.V0);
                    }
                    c.T0 = m.ReadU32(c.SP + 96);
                    if (c.T0 != 0)
                    {
                        c.V0 = 2147876864;
                    }
                    else
                    {
                        c.V0 = 2147876864;
                        c.V0 = 2147876864;
                        c.V0 = m.ReadU32(c.V0 - 18076);
                        m.WriteU32(c.SP + 72, c.V0);
                        c.V0 = 2147876864;
                    }
                    // S4 and S1 are reused from here on. The record pointer in S4 is not read
                    // again after this point.
                    c.S4 = c.V0 - 18084;
                    c.A0 = c.S4;
                    c.S1 = c.SP + 64;
                    c.A1 = c.S1;
                    c.A2 = c.S2;
                    c.A3 = 768;
                    c.RA = 2147824404;
                    Dispatcher.Call(c, m, 2147923272);
                    c.A0 = c.S4;
                    c.A1 = c.S1;
                    c.A2 = c.S2;
                    c.A3 = 384;
                    m.WriteU32(c.SP + 68, c.V0);
                    c.RA = 2147824428;
                    Dispatcher.Call(c, m, 2147923272);
                    c.V1 = unchecked((uint)(short)(m.ReadU16(c.S3 + 6)));
                    if (c.FP != c.V1)
                    {
                        c.S3 = c.V0;
                    }
                    else
                    {
                        c.S3 = c.V0;
                        c.T0 = m.ReadU32(c.SP + 92);
                        c.V0 = 24;
                        // S0 = 24 minus the SP+92 value, clamped at 0. A value of 10 gives 14; a
                        // value of 30 gives -6, which becomes 0.
                        c.S0 = c.V0 - c.T0;
                        if ((int)c.S0 < 0)
                        {
                            c.S0 = 0;
                        }
                        c.A0 = c.S4;
                        c.A1 = c.S1;
                        c.A2 = c.S2;
                        c.A3 = 384;
                        c.RA = 2147824488;
                        // Replaces SP+68 with a fresh 384 result. That value is then combined,
                        // through its address SP+68, with the word at -18068, using S0 out of 24.
                        Dispatcher.Call(c, m, 2147923272);
                        c.A0 = c.SP + 68;
                        c.A1 = 2147876864;
                        c.A1 = c.A1 - 18068;
                        c.A2 = c.S0;
                        c.A3 = 24;
                        m.WriteU32(c.SP + 68, c.V0);
                        c.RA = 2147824516;
                        Dispatcher.Call(c, m, 2147923272);
                        m.WriteU32(c.SP + 68, c.V0);
                    }
                    c.A0 = 2147876864;
                    c.A0 = c.A0 - 18084;
                    c.A1 = c.SP + 72;
                    c.A2 = c.S2;
                    c.A3 = 128;
                    c.RA = 2147824544;
                    Dispatcher.Call(c, m, 2147923272);
                    // The 128 result goes to offset 20 of the SP+32 block. The block is then
                    // passed with element word 0, S5+4, the SP+88 value and a stack argument of 1.
                    c.A3 = m.ReadU32(c.SP + 88);
                    c.A0 = c.SP + 32;
                    m.WriteU32(c.A0 + 20, c.V0);
                    c.T0 = m.ReadU32(c.SP + 84);
                    c.A2 = c.S5 + 4;
                    c.A1 = m.ReadU32(c.T0 + 0);
                    c.V0 = 1;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.RA = 2147824580;
                    Dispatcher.Call(c, m, 2147921040);
                    c.A1 = m.ReadU32(c.SP + 68);
                    c.A0 = c.S6;
                    c.RA = 2147824592;
                    Dispatcher.Call(c, m, 2147995684);
                    // The buffer created from the SP+68 value receives four halfwords: S5+2, the
                    // SP+88 value minus 20, 93 and 23.
                    c.V1 = c.V0;
                    c.A0 = c.S6;
                    c.V0 = c.S5 + 2;
                    m.WriteU16(c.V1 + 0, (ushort)c.V0);
                    c.T0 = m.ReadU32(c.SP + 88);
                    c.A1 = c.S3;
                    c.V0 = c.T0 - 20;
                    m.WriteU16(c.V1 + 2, (ushort)c.V0);
                    c.V0 = 93;
                    m.WriteU16(c.V1 + 4, (ushort)c.V0);
                    c.V0 = 23;
                    m.WriteU16(c.V1 + 6, (ushort)c.V0);
                    c.RA = 2147824644;
                    Dispatcher.Call(c, m, 2148001592);
                    c.V1 = c.V0;
                    c.A0 = c.S6;
                    c.V0 = c.S5 + 96;
                    m.WriteU16(c.V1 + 20, (ushort)c.S5);
                    m.WriteU16(c.V1 + 16, (ushort)c.S5);
                    m.WriteU16(c.V1 + 4, (ushort)c.S5);
                    m.WriteU16(c.V1 + 12, (ushort)c.V0);
                    m.WriteU16(c.V1 + 8, (ushort)c.V0);
                    c.T0 = m.ReadU32(c.SP + 88);
                    c.A1 = 544;
                    c.S0 = c.T0 - 22;
                    m.WriteU16(c.V1 + 22, (ushort)c.S0);
                    m.WriteU16(c.V1 + 10, (ushort)c.S0);
                    m.WriteU16(c.V1 + 6, (ushort)c.S0);
                    c.V0 = c.T0 + 4;
                    m.WriteU16(c.V1 + 18, (ushort)c.V0);
                    m.WriteU16(c.V1 + 14, (ushort)c.V0);
                    c.RA = 2147824716;
                    Dispatcher.Call(c, m, 2147998276);
                    c.A0 = c.S6;
                    c.A1 = 33554432;
                    c.RA = 2147824728;
                    Dispatcher.Call(c, m, 2147995684);
                    // This buffer, created with bit 25 as its argument, receives S5, T-22, 96 and
                    // 26. These are the same corner and spans as the outline above.
                    c.V1 = c.V0;
                    c.A0 = c.S6;
                    c.A1 = 512;
                    c.V0 = 96;
                    m.WriteU16(c.V1 + 4, (ushort)c.V0);
                    c.V0 = 26;
                    m.WriteU16(c.V1 + 0, (ushort)c.S5);
                    m.WriteU16(c.V1 + 2, (ushort)c.S0);
                    m.WriteU16(c.V1 + 6, (ushort)c.V0);
                    c.RA = 2147824768;
                    Dispatcher.Call(c, m, 2147998276);
                }
            }
        L_7:
            c.V0 = c.S7;
        L_8:
            c.RA = m.ReadU32(c.SP + 140);
            c.FP = m.ReadU32(c.SP + 136);
            c.S7 = m.ReadU32(c.SP + 132);
            c.S6 = m.ReadU32(c.SP + 128);
            c.S5 = m.ReadU32(c.SP + 124);
            c.S4 = m.ReadU32(c.SP + 120);
            c.S3 = m.ReadU32(c.SP + 116);
            c.S2 = m.ReadU32(c.SP + 112);
            c.S1 = m.ReadU32(c.SP + 108);
            c.S0 = m.ReadU32(c.SP + 104);
            c.SP = c.SP + 144;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800534B4(CpuContext c, IMemory m)
        {
            // Uses a 32-byte frame that saves S0, S1 and RA. A0 is a record pointer kept in S0,
            // and A1 is the lookup argument kept in S1.
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 24, c.RA);
            c.A0 = c.S1;
            c.RA = 2147824852;
            // The same lookup routine used by func_80052D84 is called, but here A1 is its argument
            // instead of a global. The returned pointer stays in V0 and is read below.
            Dispatcher.Call(c, m, 2147822772);
            // The old word at record offset 52 moves to offset 48 before offset 52 is overwritten
            // with the looked-up word at offset 8. The order matters: reversing it would lose the
            // previous value.
            c.V1 = m.ReadU32(c.S0 + 52);
            m.WriteU32(c.S0 + 48, c.V1);
            c.V1 = m.ReadU32(c.V0 + 8);
            // Only the low byte of A1 is stored, at record offset 5.
            m.WriteU8(c.S0 + 5, (byte)c.S1);
            m.WriteU32(c.S0 + 52, c.V1);
            // The looked-up word at offset 4 is passed to 2147821624, and the method returns
            // whatever that call leaves.
            c.A0 = m.ReadU32(c.V0 + 4);
            c.RA = 2147824888;
            Dispatcher.Call(c, m, 2147821624);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005350C(CpuContext c, IMemory m)
        {
            // Uses a 24-byte frame. A0 is copied to V1, which is used only before the call, and A1
            // is kept in S0 for the index.
            c.SP = c.SP - 24;
            c.V1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            c.V0 = 2149384192;
            m.WriteU32(c.SP + 20, c.RA);
            // Stores the low byte of A1 at record offset 6 and clears the halfword at offset 16.
            m.WriteU8(c.V1 + 6, (byte)c.S0);
            // The argument is the same global halfword that func_80052D84 passes to the lookup.
            c.A0 = unchecked((uint)(short)(m.ReadU16(c.V0 - 28472)));
            m.WriteU16(c.V1 + 16, (ushort)0);
            c.RA = 2147824948;
            Dispatcher.Call(c, m, 2147822772);
            // The full A1 value, not just its byte, times 16 selects an entry, and the word at
            // entry offset 20 is read. For A1 = 3 that is table offset 68. The word goes to
            // 2147821744, the routine case L_0 also calls.
            c.S0 = c.S0 << 4;
            c.V0 = c.V0 + c.S0;
            c.A0 = m.ReadU32(c.V0 + 20);
            c.RA = 2147824968;
            Dispatcher.Call(c, m, 2147821744);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
