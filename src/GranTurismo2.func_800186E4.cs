/*
 * Runs one of four modes chosen by A0 over a record whose address arrives in A1. A2 selects an
 * entry in five-way jump tables read from memory. The prologue saves registers in a 96-byte frame,
 * copies the record's fields into S0, S2, S7, S4, FP and S5, and prepares a local block at SP+24
 * through two dispatched calls. Mode 0 calls a per-entry routine and, by its result, updates two
 * flag bytes behind S0 and five shared records; mode 1 issues a chain of dispatched calls from the
 * record's values; mode 3 sets both flags to 1 and runs an entry step; mode 4 inverts or clears
 * fields of the shared records. Modes 2, above 4 or negative only return, and every path that
 * reaches L_0 restores the registers and returns 0 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Takes the mode in A0, the record address in A1 and the entry index in A2. Every
    /// Dispatcher.Call below is preceded by setting RA to the address just after that call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800186E4(CpuContext c, IMemory m) {
            // Frame layout: saved registers at SP+56 through SP+92, the local block from SP+24,
            // and SP+16 written before calls that need a value beyond A0 to A3.
            c.SP -= 96;
            m.WriteU32(c.SP + 80U, c.S6);
            // The mode is kept in S6 because A0 is reused at once as the local block pointer.
            c.S6 = c.A0;
            c.V0 = c.A1;
            c.A0 = c.SP + 24;
            m.WriteU32(c.SP + 92U, c.RA);
            m.WriteU32(c.SP + 88U, c.FP);
            m.WriteU32(c.SP + 84U, c.S7);
            m.WriteU32(c.SP + 76U, c.S5);
            m.WriteU32(c.SP + 72U, c.S4);
            m.WriteU32(c.SP + 68U, c.S3);
            m.WriteU32(c.SP + 64U, c.S2);
            m.WriteU32(c.SP + 60U, c.S1);
            m.WriteU32(c.SP + 56U, c.S0);
            // A2 is stored 8 bytes above this frame and reread into T0 whenever it is needed,
            // because dispatched calls may change A2.
            m.WriteU32(c.SP + 104U, c.A2);
            // Record layout: word 4 to S2, word 8 to S7, sign-extended halfwords 12, 14 and 16 to
            // S4, FP and S5 (0xFFF0 becomes -16), and word 0 to S0, whose target's bytes 9, 14, 16
            // and 17 are used later.
            c.S2 = m.ReadU32(c.V0 + 4U);
            c.S7 = m.ReadU32(c.V0 + 8U);
            c.S4 = (uint)(short)m.ReadU16(c.V0 + 12U);
            c.FP = (uint)(short)m.ReadU16(c.V0 + 14U);
            c.S5 = (uint)(short)m.ReadU16(c.V0 + 16U);
            c.S0 = m.ReadU32(c.V0);
            // First call prepares the local block at SP+24 with 30 as its second argument.
            c.A1 = 30U;
            c.RA = 0x80018740;
            Dispatcher.Call(c, m, 0x8006AC68);
            // Builds the mask 0xFF9FFFFF. The AND clears bits 21 and 22 of the block's word at
            // offset 12, and the OR of 2097152 sets bit 21, so those two bits end as binary 01.
            c.V1 = 4288610304U;
            c.V1 |= 65535U;
            c.S1 = c.SP + 24;
            c.A0 = c.S1;
            c.A1 = 2149318656U;
            c.V0 = m.ReadU32(c.S1 + 12U);
            c.A1 -= 27152U;
            c.V0 &= c.V1;
            c.V1 = 2097152U;
            c.V0 |= c.V1;
            // S7 is stored at block offset 16 before the second call, which receives the block in
            // A0 and a fixed address in A1.
            m.WriteU32(c.S1 + 16U, c.S7);
            m.WriteU32(c.S1 + 12U, c.V0);
            c.RA = 0x80018774;
            Dispatcher.Call(c, m, 0x8007DA80);
            // The sign-extended byte at S0+9 is compared with A2; on a mismatch S2 is zeroed, so
            // later calls receive 0 as their second argument. S3 is 1 either way and serves as the
            // constant for the mode test and flag writes.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 9U);
            c.T0 = m.ReadU32(c.SP + 104U);
            if (c.V0 == c.T0) {
                c.S3 = 1U;
            } else {
                c.S3 = 1U;
                c.S2 = 0U;
            }
            uint sw_value;
            // Mode routing: 1 goes to the block after this if, 0 to L_2, 3 falls into the code
            // below, 4 to L_8. Any other value, such as 2, 5 or -1 (signed less than 2 but
            // nonzero), ends at L_0.
            if (c.S6 == c.S3) {
                c.V0 = ((int)c.S6 < 2 ? 1U : 0U);
            } else {
                c.V0 = ((int)c.S6 < 2 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 3U;
                } else {
                    c.V0 = 3U;
                    if (c.S6 != 0U) {
                        goto L_0;
                    }
                    goto L_2;
                }
                if (c.S6 == c.V0) {
                    c.V0 = 4U;
                } else {
                    c.V0 = 4U;
                    if (c.S6 != c.V0) {
                        goto L_0;
                    }
                    goto L_8;
                }
                // Mode 3 sets both flag bytes to 1 before the entry step runs.
                m.WriteU8(c.S0 + 16U, (byte)c.S3);
                m.WriteU8(c.S0 + 17U, (byte)c.S3);
                c.T0 = m.ReadU32(c.SP + 104U);
                // The unsigned compare also rejects negative A2. For A2 = 2 the table word read is
                // 8 bytes past base+11484, and the chain below maps it to L_5.
                c.V0 = (c.T0 < 5U ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 2147614720U;
                    goto L_0;
                }
                c.V0 = 2147614720U;
                c.V0 += 11484U;
                c.V1 = c.T0 << 2;
                c.V1 += c.V0;
                c.V0 = m.ReadU32(c.V1);
                sw_value = c.V0;
                if (sw_value == 0x800187FC) {
                    goto L_3;
                }
                if (sw_value == 0x80018808) {
                    goto L_4;
                }
                if (sw_value == 0x80018814) {
                    goto L_5;
                }
                if (sw_value == 0x80018828) {
                    goto L_6;
                }
                if (sw_value == 0x80018848) {
                    goto L_7;
                }
                // A table word matching none of the five targets is passed to Dispatcher.Call as a
                // jump target, and this method returns without the restore at L_0.
                Dispatcher.Call(c, m, c.V0);
                return;

            // L_3 and L_4 clear the halfwords that mode 0 sets to 0xFFFF in L_23 and L_34.
            L_3:
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16926U, (ushort)0);
                goto L_9;

            L_4:
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16614U, (ushort)0);
                goto L_9;

            L_5:
                c.A0 = 2148204544U;
                c.A0 += 4816U;
                c.RA = 0x80018820;
                Dispatcher.Call(c, m, 0x8001A834);
                goto L_9;

            // In L_6 and L_7, XOR with 1 leaves zero only when the call returned exactly 1. That
            // case goes to L_9; any other result goes to L_10.
            L_6:
                c.A0 = 2148204544U;
                c.A0 += 4824U;
                c.RA = 0x80018834;
                Dispatcher.Call(c, m, 0x8001C690);
                c.V0 ^= 1U;
                if (c.V0 != 0U) {
                    goto L_10;
                }
                goto L_9;

            L_7:
                c.A0 = 2148204544U;
                c.A0 += 4952U;
                c.RA = 0x80018854;
                Dispatcher.Call(c, m, 0x8001C690);
                c.V0 ^= 1U;
                if (c.V0 == 0U) {
                    goto L_9;
                }

            // L_10 passes 0 instead of 1 to the same routine and lowers the flag at S0+16 that
            // mode 3 raised, leaving S0+17 at 1.
            L_10:
                c.A0 = 0U;
                c.RA = 0x80018868;
                Dispatcher.Call(c, m, 0x80060840);
                c.V0 = 1U;
                m.WriteU8(c.S0 + 16U, (byte)0);
                m.WriteU8(c.S0 + 17U, (byte)c.V0);
                goto L_0;

            // Common end for mode 3 entries: the routine is called with 1 and the flags stay at 1.
            L_9:
                c.A0 = 1U;
                c.RA = 0x80018880;
                Dispatcher.Call(c, m, 0x80060840);
                goto L_0;

            // Mode 4 indexes its table at base+11508 with the byte at S0+14. Out-of-range values
            // skip straight to L_15.
            L_8:
                c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 14U);
                c.V0 = (c.V1 < 5U ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 2147614720U;
                } else {
                    c.V0 = 2147614720U;
                    c.V0 += 11508U;
                    c.V1 = c.V1 << 2;
                    c.V1 += c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    sw_value = c.V0;
                    if (sw_value == 0x800188B8) {
                        goto L_11;
                    }
                    if (sw_value == 0x800188E0) {
                        goto L_12;
                    }
                    if (sw_value == 0x8001890C) {
                        goto L_13;
                    }
                    if (sw_value == 0x80018918) {
                        goto L_14;
                    }
                    if (sw_value == 0x80018928) {
                        goto L_15;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;

                // The three records at -16844, -16816 and -16788 lie 28 bytes apart. Each gets the
                // complement of its halfword at +4 stored at +24; 0x0005 becomes 0xFFFA. L_11
                // handles the first and joins L_16 for the other two.
                L_11:
                    c.V1 = 2147811328U;
                    c.V1 -= 16844U;
                    c.A0 = 2147811328U;
                    c.A0 -= 16816U;
                    c.A1 = 2147811328U;
                    c.V0 = (uint)(ushort)m.ReadU16(c.V1 + 4U);
                    c.A1 -= 16788U;
                    // NOR with 0 is a plain bitwise complement, and only the low 16 bits are
                    // written.
                    c.V0 = ~(0U | c.V0);
                    m.WriteU16(c.V1 + 24U, (ushort)c.V0);
                    goto L_16;

                // L_12 applies the same complement to only the two records at -16532 and -16504.
                L_12:
                    c.A0 = 2147811328U;
                    c.A0 -= 16532U;
                    c.A1 = 2147811328U;
                    c.A1 -= 16504U;

                L_16:
                    c.V0 = (uint)(ushort)m.ReadU16(c.A0 + 4U);
                    c.V1 = (uint)(ushort)m.ReadU16(c.A1 + 4U);
                    c.V0 = ~(0U | c.V0);
                    c.V1 = ~(0U | c.V1);
                    m.WriteU16(c.A0 + 24U, (ushort)c.V0);
                    m.WriteU16(c.A1 + 24U, (ushort)c.V1);
                    goto L_15;

                // L_13 and L_14 pick one of two objects 128 bytes apart, at +4824 and +4952, and
                // pass it to the same routine.
                L_13:
                    c.A0 = 2148204544U;
                    c.A0 += 4824U;
                    goto L_17;

                L_14:
                    c.A0 = 2148204544U;
                    c.A0 += 4952U;

                L_17:
                    c.RA = 0x80018928;
                    Dispatcher.Call(c, m, 0x8001C648);
                }

            // Second step for modes 3 and 4, indexed by the byte at S0+9 into the table at
            // base+11532. Out-of-range values and the fifth entry both end at L_0.
            L_15:
                c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 9U);
                c.V0 = (c.V1 < 5U ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 2147614720U;
                    goto L_0;
                }
                c.V0 = 2147614720U;
                c.V0 += 11532U;
                c.V1 = c.V1 << 2;
                c.V1 += c.V0;
                c.V0 = m.ReadU32(c.V1);
                sw_value = c.V0;
                if (sw_value == 0x80018958) {
                    goto L_18;
                }
                if (sw_value == 0x80018974) {
                    goto L_19;
                }
                if (sw_value == 0x80018988) {
                    goto L_20;
                }
                if (sw_value == 0x8001899C) {
                    goto L_21;
                }
                if (sw_value == 0x80018EC8) {
                    goto L_0;
                }
                Dispatcher.Call(c, m, c.V0);
                return;

            // Clears the +24 halfwords of the three records that L_11 fills (-16844+24 = -16820),
            // while L_19 clears those of the two L_12 records.
            L_18:
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16820U, (ushort)0);
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16792U, (ushort)0);
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16764U, (ushort)0);
                goto L_0;

            L_19:
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16508U, (ushort)0);
                c.V0 = 2147811328U;
                m.WriteU16(c.V0 - 16480U, (ushort)0);
                goto L_0;

            // L_20 and L_21 call the same routine on the object at +4824 or +4952.
            L_20:
                c.A0 = 2148204544U;
                c.A0 += 4824U;
                c.RA = 0x80018994;
                Dispatcher.Call(c, m, 0x8001C610);
                goto L_0;

            L_21:
                c.A0 = 2148204544U;
                c.A0 += 4952U;
                c.RA = 0x800189A8;
                Dispatcher.Call(c, m, 0x8001C610);
                goto L_0;

            // Mode 0 also zeroes S2 when the flag at S0+16 is clear. An out-of-range A2 goes to
            // L_28, which only runs the five-record calls.
            L_2:
                c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 16U);
                if (c.V0 == 0U) {
                    c.S2 = 0U;
                }
                c.T0 = m.ReadU32(c.SP + 104U);
                c.V0 = (c.T0 < 5U ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 2147614720U;
                } else {
                    c.V0 = 2147614720U;
                    c.V0 += 11556U;
                    c.V1 = c.T0 << 2;
                    c.V1 += c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    sw_value = c.V0;
                    if (sw_value == 0x800189F4) {
                        goto L_23;
                    }
                    if (sw_value == 0x80018A3C) {
                        goto L_24;
                    }
                    if (sw_value == 0x80018A94) {
                        goto L_25;
                    }
                    if (sw_value == 0x80018AD8) {
                        goto L_26;
                    }
                    if (sw_value == 0x80018AF4) {
                        goto L_27;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;

                // Results of the routine: -2 goes to L_28 with flags untouched; -3 goes to L_30,
                // passing 6. Anything else, such as 0 (not -2 and not below -1), passes 1, sets
                // the halfword at -16926 to 0xFFFF and sets the flags to 0 and 1.
                L_23:
                    c.A0 = 2147811328U;
                    c.A0 -= 16932U;
                    c.A1 = c.S2;
                    c.RA = 0x80018A04;
                    Dispatcher.Call(c, m, 0x8006CFC4);
                    c.V1 = c.V0;
                    c.V0 = 4294967294U;
                    if (c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < -1 ? 1U : 0U);
                        goto L_28;
                    }
                    c.V0 = ((int)c.V1 < -1 ? 1U : 0U);
                    if (c.V0 == 0U) {
                        c.V0 = 4294967293U;
                    } else {
                        c.V0 = 4294967293U;
                        if (c.V1 == c.V0) {
                            goto L_30;
                        }
                    }
                    c.A0 = 1U;
                    c.RA = 0x80018A2C;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.V0 = 2147811328U;
                    c.V1 = uint.MaxValue;
                    m.WriteU16(c.V0 - 16926U, (ushort)c.V1);
                    goto L_29;

                // Same result handling for the record at -16620 and the halfword at -16614, with
                // -3 falling through into L_30.
                L_24:
                    c.A0 = 2147811328U;
                    c.A0 -= 16620U;
                    c.A1 = c.S2;
                    c.RA = 0x80018A4C;
                    Dispatcher.Call(c, m, 0x8006CFC4);
                    c.V1 = c.V0;
                    c.V0 = 4294967294U;
                    if (c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < -1 ? 1U : 0U);
                        goto L_28;
                    }
                    c.V0 = ((int)c.V1 < -1 ? 1U : 0U);
                    if (c.V0 == 0U) {
                        c.V0 = 4294967293U;
                        goto L_34;
                    }
                    c.V0 = 4294967293U;
                    if (c.V1 != c.V0) {
                        goto L_34;
                    }

                // After passing 6, L_30 loads the base into A0 and skips the flag update.
                L_30:
                    c.A0 = 6U;
                    c.RA = 0x80018A74;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.A0 = 2147811328U;
                    goto L_31;

                L_34:
                    c.A0 = 1U;
                    c.RA = 0x80018A84;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.V0 = 2147811328U;
                    c.V1 = uint.MaxValue;
                    m.WriteU16(c.V0 - 16614U, (ushort)c.V1);
                    goto L_29;

                // L_25 calls with the object at +4816 and S2. A result of -1 or any nonzero value
                // goes to L_31 without flag changes. A result of 0 passes 1, calls a follow-up
                // routine on the same object, then sets the flags.
                L_25:
                    c.V0 = 2148204544U;
                    c.S1 = c.V0 + 4816U;
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x80018AA8;
                    Dispatcher.Call(c, m, 0x8001A860);
                    c.V1 = c.V0;
                    c.V0 = uint.MaxValue;
                    if (c.V1 == c.V0) {
                        c.A0 = 2147811328U;
                        goto L_31;
                    }
                    c.A0 = 2147811328U;
                    if (c.V1 != 0U) {
                        goto L_31;
                    }
                    c.A0 = 1U;
                    c.RA = 0x80018AC8;
                    Dispatcher.Call(c, m, 0x80060840);
                    c.A0 = c.S1;
                    c.RA = 0x80018AD0;
                    Dispatcher.Call(c, m, 0x8001A84C);
                    c.V0 = 1U;
                    goto L_32;

                // L_26 and L_27 select the object at +4824 or +4952 in S1 and share L_33.
                L_26:
                    c.V0 = 2148204544U;
                    c.S1 = c.V0 + 4824U;
                    goto L_33;

                // Reached only from the negative branch below: -2 goes to L_36, running the
                // follow-up without passing 1. Any other negative goes to L_31.
                L_35:
                    if (c.V1 == c.V0) {
                        c.A0 = 2147811328U;
                        goto L_36;
                    }
                    c.A0 = 2147811328U;
                    goto L_31;

                L_27:
                    c.V0 = 2148204544U;
                    c.S1 = c.V0 + 4952U;

                // Result handling: -1 and positive values go to L_31, other negatives to L_35. A
                // result of 0 passes 1 and then runs the follow-up at L_36.
                L_33:
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x80018B08;
                    Dispatcher.Call(c, m, 0x8001C7B8);
                    c.V1 = c.V0;
                    c.V0 = uint.MaxValue;
                    if (c.V1 == c.V0) {
                        c.A0 = 2147811328U;
                        goto L_31;
                    }
                    c.A0 = 2147811328U;
                    if ((int)c.V1 < 0) {
                        c.V0 = 4294967294U;
                        // The interrupt poll runs here, before the jump to L_35.
                        Irq.Poll(c, m);
                        goto L_35;
                    }
                    c.V0 = 4294967294U;
                    if (c.V1 != 0U) {
                        goto L_31;
                    }
                    c.A0 = 1U;
                    c.RA = 0x80018B30;
                    Dispatcher.Call(c, m, 0x80060840);

                L_36:
                    c.A0 = c.S1;
                    c.RA = 0x80018B38;
                    Dispatcher.Call(c, m, 0x8001C684);

                // L_29 sets V0 to 1 so that L_32 stores flag bytes 0 and 1.
                L_29:
                    c.V0 = 1U;

                L_32:
                    m.WriteU8(c.S0 + 16U, (byte)0);
                    m.WriteU8(c.S0 + 17U, (byte)c.V0);
                }

            // L_28 loads the base; L_31 expects A0 to hold it already. Then the same routine runs
            // on all five records in order: -16844, -16816, -16788, -16532, -16504.
            L_28:
                c.A0 = 2147811328U;

            L_31:
                c.A0 -= 16844U;
                c.RA = 0x80018B50;
                Dispatcher.Call(c, m, 0x8006BE64);
                c.A0 = 2147811328U;
                c.A0 -= 16816U;
                c.RA = 0x80018B5C;
                Dispatcher.Call(c, m, 0x8006BE64);
                c.A0 = 2147811328U;
                c.A0 -= 16788U;
                c.RA = 0x80018B68;
                Dispatcher.Call(c, m, 0x8006BE64);
                c.A0 = 2147811328U;
                c.A0 -= 16532U;
                c.RA = 0x80018B74;
                Dispatcher.Call(c, m, 0x8006BE64);
                c.A0 = 2147811328U;
                c.A0 -= 16504U;
                c.RA = 0x80018B80;
                Dispatcher.Call(c, m, 0x8006BE64);
                goto L_0;
            }
            // Mode 1: A3 is 128 when the flag at S0+16 is clear, else 512.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 16U);
            if (c.V0 == 0U) {
                c.A3 = 128U;
            } else {
                c.A3 = 128U;
                c.A3 = 512U;
            }
            c.A0 = 2147811328U;
            c.A0 -= 17204U;
            c.A1 = 2147811328U;
            c.A1 -= 17184U;
            c.A2 = c.S5;
            c.RA = 0x80018BB4;
            // The result goes to offset 20 of the local block; S1 still holds SP+24 from the
            // prologue.
            Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S1;
            c.A2 = c.S4;
            m.WriteU32(c.A0 + 20U, c.V0);
            c.V0 = 2147811328U;
            // The word at base-16476 plus 4 times A2 becomes A1. S0 is overwritten with A2 times 4
            // and reused as the switch offset, so S0 no longer points to the flag bytes after
            // this.
            c.T0 = m.ReadU32(c.SP + 104U);
            c.V0 -= 16476U;
            // Zero is written to SP+16 alongside the four register arguments for this call.
            m.WriteU32(c.SP + 16U, 0U);
            c.S0 = c.T0 << 2;
            c.V0 = c.S0 + c.V0;
            c.A1 = m.ReadU32(c.V0);
            c.A3 = c.FP + 20U;
            c.RA = 0x80018BE4;
            Dispatcher.Call(c, m, 0x8006ADB4);
            c.T0 = m.ReadU32(c.SP + 104U);
            c.V0 = (c.T0 < 5U ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V0 = 2147614720U;
            } else {
                c.V0 = 2147614720U;
                c.V0 += 11580U;
                c.V0 = c.S0 + c.V0;
                c.V0 = m.ReadU32(c.V0);
                sw_value = c.V0;
                if (sw_value == 0x80018C10) {
                    goto L_37;
                }
                if (sw_value == 0x80018D64) {
                    goto L_38;
                }
                if (sw_value == 0x80018E78) {
                    goto L_39;
                }
                if (sw_value == 0x80018E9C) {
                    goto L_40;
                }
                if (sw_value == 0x80018EAC) {
                    goto L_41;
                }
                Dispatcher.Call(c, m, c.V0);
                return;

            // L_37 stores FP+46 at +18 and S4 at +16 of the record at -16932, and S5 as the word
            // at -16880. It then calls a routine with that record and S7 before drawing three
            // rows.
            L_37:
                c.A0 = 2147811328U;
                c.A0 -= 16932U;
                c.A1 = c.S7;
                c.V0 = c.FP + 46U;
                m.WriteU16(c.A0 + 18U, (ushort)c.V0);
                c.V0 = 2147811328U;
                m.WriteU16(c.A0 + 16U, (ushort)c.S4);
                m.WriteU32(c.V0 - 16880U, c.S5);
                c.RA = 0x80018C34;
                Dispatcher.Call(c, m, 0x8006D50C);
                c.A0 = c.SP + 24;
                c.A1 = 2149318656U;
                c.A1 -= 27104U;
                c.RA = 0x80018C44;
                Dispatcher.Call(c, m, 0x8007DA80);
                // S3, S2 and S0 are reloaded with constants, so their earlier values are gone. S0
                // is the value passed with offsets 0, 18 and 25 for the three rows.
                c.S3 = 2147811328U;
                c.S3 -= 17204U;
                c.A0 = c.S3;
                c.S2 = 2147811328U;
                c.S2 -= 17172U;
                c.A1 = c.S2;
                c.A2 = c.S5;
                c.A3 = 128U;
                c.RA = 0x80018C68;
                Dispatcher.Call(c, m, 0x8006B548);
                c.S1 = c.SP + 24;
                c.A0 = c.S1;
                c.S0 = 2149318656U;
                c.S0 -= 25921U;
                c.A1 = c.S0;
                // S6 is derived before S4 is reduced by 148; with S4 = 200, S6 = 58 and S4 = 52.
                // Each row then uses S6, S4 and FP plus a row-specific offset.
                c.S6 = c.S4 - 142U;
                c.A2 = c.S6;
                c.A3 = c.FP + 58U;
                m.WriteU32(c.S1 + 20U, c.V0);
                // SP+16 is set to 1 before each of these calls.
                c.T0 = 1U;
                m.WriteU32(c.SP + 16U, c.T0);
                c.RA = 0x80018C98;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = 2147811328U;
                c.A0 -= 16844U;
                c.A1 = c.S7;
                c.S4 = c.S4 - 148U;
                c.A2 = c.S4;
                c.A3 = c.FP + 33U;
                c.RA = 0x80018CB4;
                Dispatcher.Call(c, m, 0x8006BEF4);
                // Each row ends with a call taking S7 and 544.
                c.A0 = c.S7;
                c.A1 = 544U;
                c.RA = 0x80018CC0;
                Dispatcher.Call(c, m, 0x8007DA44);
                c.A0 = c.S3;
                c.A1 = c.S2;
                c.A2 = c.S5;
                c.A3 = 128U;
                c.RA = 0x80018CD4;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S1;
                c.A1 = c.S0 + 18U;
                c.A2 = c.S6;
                c.A3 = c.FP + 210U;
                m.WriteU32(c.S1 + 20U, c.V0);
                c.T0 = 1U;
                m.WriteU32(c.SP + 16U, c.T0);
                c.RA = 0x80018CF4;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = 2147811328U;
                c.A0 -= 16816U;
                c.A1 = c.S7;
                c.A2 = c.S4;
                c.A3 = c.FP + 185U;
                c.RA = 0x80018D0C;
                Dispatcher.Call(c, m, 0x8006BEF4);
                c.A0 = c.S7;
                c.A1 = 544U;
                c.RA = 0x80018D18;
                Dispatcher.Call(c, m, 0x8007DA44);
                c.A0 = c.S3;
                c.A1 = c.S2;
                c.A2 = c.S5;
                c.A3 = 128U;
                c.RA = 0x80018D2C;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S1;
                c.A1 = c.S0 + 25U;
                c.A2 = c.S6;
                c.A3 = c.FP + 290U;
                m.WriteU32(c.A0 + 20U, c.V0);
                c.T0 = 1U;
                m.WriteU32(c.SP + 16U, c.T0);
                c.RA = 0x80018D4C;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = 2147811328U;
                c.A0 -= 16788U;
                c.A1 = c.S7;
                c.A2 = c.S4;
                c.A3 = c.FP + 265U;
                goto L_42;

            // L_38 repeats the pattern with the record at -16620 and two rows: offsets 0 and 15,
            // FP+58 and FP+138, and the records at -16532 and -16504.
            L_38:
                c.A0 = 2147811328U;
                c.A0 -= 16620U;
                c.A1 = c.S7;
                c.V0 = c.FP + 46U;
                m.WriteU16(c.A0 + 18U, (ushort)c.V0);
                c.V0 = 2147811328U;
                m.WriteU16(c.A0 + 16U, (ushort)c.S4);
                m.WriteU32(c.V0 - 16568U, c.S5);
                c.RA = 0x80018D88;
                Dispatcher.Call(c, m, 0x8006D50C);
                c.A0 = c.SP + 24;
                c.A1 = 2149318656U;
                c.A1 -= 27104U;
                c.RA = 0x80018D98;
                Dispatcher.Call(c, m, 0x8007DA80);
                c.S2 = 2147811328U;
                c.S2 -= 17204U;
                c.A0 = c.S2;
                c.S1 = 2147811328U;
                c.S1 -= 17172U;
                c.A1 = c.S1;
                c.A2 = c.S5;
                c.A3 = 128U;
                c.RA = 0x80018DBC;
                Dispatcher.Call(c, m, 0x8006B548);
                c.S3 = c.SP + 24;
                c.A0 = c.S3;
                c.S0 = 2149318656U;
                c.S0 -= 25850U;
                c.A1 = c.S0;
                c.S6 = c.S4 - 142U;
                c.A2 = c.S6;
                c.A3 = c.FP + 58U;
                m.WriteU32(c.S3 + 20U, c.V0);
                c.T0 = 1U;
                m.WriteU32(c.SP + 16U, c.T0);
                c.RA = 0x80018DEC;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = 2147811328U;
                c.A0 -= 16532U;
                c.A1 = c.S7;
                c.S4 = c.S4 - 148U;
                c.A2 = c.S4;
                c.A3 = c.FP + 33U;
                c.RA = 0x80018E08;
                Dispatcher.Call(c, m, 0x8006BEF4);
                c.A0 = c.S7;
                c.A1 = 544U;
                c.RA = 0x80018E14;
                Dispatcher.Call(c, m, 0x8007DA44);
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.A2 = c.S5;
                c.A3 = 128U;
                c.RA = 0x80018E28;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S3;
                c.A1 = c.S0 + 15U;
                c.A2 = c.S6;
                c.A3 = c.FP + 138U;
                m.WriteU32(c.S3 + 20U, c.V0);
                c.T0 = 1U;
                m.WriteU32(c.SP + 16U, c.T0);
                c.RA = 0x80018E48;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.A0 = 2147811328U;
                c.A0 -= 16504U;
                c.A1 = c.S7;
                c.A2 = c.S4;
                c.A3 = c.FP + 113U;

            // L_42 finishes the last row for both L_37 and L_38.
            L_42:
                c.RA = 0x80018E64;
                Dispatcher.Call(c, m, 0x8006BEF4);
                c.A0 = c.S7;
                c.A1 = 544U;
                c.RA = 0x80018E70;
                Dispatcher.Call(c, m, 0x8007DA44);
                goto L_0;

            // L_39 puts S5 in SP+16 and calls with the object at +4816, S7, S4 and FP+64.
            L_39:
                m.WriteU32(c.SP + 16U, c.S5);
                c.A0 = 2148204544U;
                c.A0 += 4816U;
                c.A1 = c.S7;
                c.A2 = c.S4;
                c.A3 = c.FP + 64U;
                c.RA = 0x80018E94;
                Dispatcher.Call(c, m, 0x8001AA84);
                goto L_0;

            // L_40 and L_41 use the objects at +4824 and +4952 with FP+46 and a shared routine.
            L_40:
                m.WriteU32(c.SP + 16U, c.S5);
                c.A0 = 2148204544U;
                c.A0 += 4824U;
                goto L_43;

            L_41:
                m.WriteU32(c.SP + 16U, c.S5);
                c.A0 = 2148204544U;
                c.A0 += 4952U;

            L_43:
                c.A1 = c.S7;
                c.A2 = c.S4;
                c.A3 = c.FP + 46U;
                c.RA = 0x80018EC8;
                Dispatcher.Call(c, m, 0x8001CE28);
            }
    // L_0 restores every saved register and the stack pointer, and V0 is 0 on every path that
    // reaches here.
    L_0:
        c.RA = m.ReadU32(c.SP + 92U);
        c.FP = m.ReadU32(c.SP + 88U);
        c.S7 = m.ReadU32(c.SP + 84U);
        c.S6 = m.ReadU32(c.SP + 80U);
        c.S5 = m.ReadU32(c.SP + 76U);
        c.S4 = m.ReadU32(c.SP + 72U);
        c.S3 = m.ReadU32(c.SP + 68U);
        c.S2 = m.ReadU32(c.SP + 64U);
        c.S1 = m.ReadU32(c.SP + 60U);
        c.S0 = m.ReadU32(c.SP + 56U);
        c.V0 = 0U;
        c.SP += 96;
    }
}
