/*
 * Runs one update pass over A1 records that start at A0 and lie 2880 bytes apart, pairing each
 * record with a 144-byte block that starts at a fixed base address and moves in step with it. For
 * each record it sets bit flags from a type byte and computes a signed value, S3, through helper
 * routines reached by Dispatcher.Call. It then picks a state code from 0 to 3. States 2 and 3
 * rewrite the record words at 1588 and 1592 directly, while states 0 and 1 update them slot by
 * slot in a two-pass inner loop. All values that pass between steps live in registers or in the
 * 96-byte stack frame, and Irq.Poll runs after every record and every inner slot.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes A0 as the address of the first record and A1 as a signed record count. All other
        /// inputs are read from memory relative to those records and the fixed base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80045AE8(CpuContext c, IMemory m)
        {
            // Opens a 96-byte frame and saves RA, FP and S0–S7 at 56–92 so the epilogue can
            // restore them. The caller's A1 is stored at SP+100, just above the frame, where the
            // loop test rereads it on every pass.
            c.SP = c.SP - 96;
            m.WriteU32(c.SP + 80, c.S6);
            // S6 starts at the fixed base and moves 144 bytes per record, so S6+n addresses the
            // current record's block. The word at the base itself is also read directly, as one
            // shared value, at several points.
            c.S6 = 528482304;
            m.WriteU32(c.SP + 92, c.RA);
            m.WriteU32(c.SP + 88, c.FP);
            m.WriteU32(c.SP + 84, c.S7);
            m.WriteU32(c.SP + 76, c.S5);
            m.WriteU32(c.SP + 72, c.S4);
            m.WriteU32(c.SP + 68, c.S3);
            m.WriteU32(c.SP + 64, c.S2);
            m.WriteU32(c.SP + 60, c.S1);
            m.WriteU32(c.SP + 56, c.S0);
            m.WriteU32(c.SP + 100, c.A1);
            // Frame slots that persist across records: SP+32 is the record counter, SP+48 is the
            // current block's byte offset from the base, and SP+52 is the current record address.
            // SP+16 through SP+44 are scratch slots that are refilled for each record.
            m.WriteU32(c.SP + 32, 0);
            m.WriteU32(c.SP + 48, 0);
            m.WriteU32(c.SP + 52, c.A0);
            while (true)
            {
                // The compare is signed, so a zero or negative A1 skips the loop entirely and the
                // method only saves and restores registers.
                c.T1 = m.ReadU32(c.SP + 32);
                c.T2 = m.ReadU32(c.SP + 100);
                c.V0 = (((int)c.T1 < (int)c.T2) ? 1u : 0u);
                {
                    uint _t = c.V0;
                    if (_t == 0)
                    {
                        c.S3 = 0;
                        break;
                    } // loop_exit
                }

                c.S3 = 0;
                // S1 = record+44 and S5 = record+924 are the bases for every later record access.
                // S5 holds a type byte at 0, a mode byte at 2, a slot-select byte at 3 and
                // per-slot enable bytes at 10 and 11.
                c.T1 = m.ReadU32(c.SP + 52);
                c.S1 = c.T1 + 44;
                // The signed halfword at S1+1790 overwrites the word at the fixed base for each
                // record. The helper at 2147965588 later receives that word as one of its two
                // arguments.
                c.V0 = (uint)unchecked((short)m.ReadU16(c.S1 + 1790));
                c.At = 528482304;
                m.WriteU32(c.At, c.V0);
                // Flags are set only when the byte at S1+1561 is nonzero and the type byte is
                // below 7. In every other case no flag bits change.
                c.V0 = m.ReadU8(c.S1 + 1561);
                if (c.V0 == 0)
                {
                    c.S5 = c.T1 + 924;
                }
                else
                {
                    c.S5 = c.T1 + 924;
                    c.V1 = m.ReadU8(c.T1 + 924);
                    // The compare is unsigned, so type values from 7 to 255 skip the table.
                    c.V0 = ((c.V1 < 7) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2147745792;
                    }
                    else
                    {
                        // Reads a 4-byte entry from a table at a fixed address plus 27900, indexed
                        // by type×4 (type 3, for example, reads offset 12), and matches it against
                        // four known code addresses.
                        c.V0 = 2147745792;
                        c.V0 = c.V0 + 27900;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = m.ReadU32(c.V1);
                        switch (c.V0)
                        {
                            case 2147769240:
                                goto L_80045C30;
                            case 2147769252:
                                goto L_80045B40;
                            case 2147769280:
                                goto L_80045BE4;
                            case 2147769324:
                                goto L_80045AC4;
                            // Any other table entry is passed to Dispatcher.Call as a code
                            // address, and this method then returns at once without running its
                            // epilogue.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }

                        // Sets bit 8 on the bytes at S1+1427 and S1+1531 through the shared tail
                        // at L_80045CA4.
                        L_80045C30:
                        c.V0 = m.ReadU8(c.S1 + 1427);
                        goto L_80045CA4;
                        // Sets bit 8 on the bytes at S1+1219 and S1+1323 and leaves 1427 and 1531
                        // unchanged.
                        L_80045B40:
                        c.V0 = m.ReadU8(c.S1 + 1219);
                        c.V1 = m.ReadU8(c.S1 + 1323);
                        c.V0 = c.V0 | 8;
                        c.V1 = c.V1 | 8;
                        m.WriteU8(c.S1 + 1219, (byte)c.V0);
                        m.WriteU8(c.S1 + 1323, (byte)c.V1);
                        goto L_80045CCC;
                        // Sets bit 8 on 1219 and 1323 and bit 4 on 1427 and 1531. It jumps past
                        // the tail, which would OR in 8 instead of 4.
                        L_80045BE4:
                        c.V0 = m.ReadU8(c.S1 + 1219);
                        c.V1 = m.ReadU8(c.S1 + 1323);
                        c.V0 = c.V0 | 8;
                        m.WriteU8(c.S1 + 1219, (byte)c.V0);
                        c.V0 = m.ReadU8(c.S1 + 1427);
                        c.V1 = c.V1 | 8;
                        m.WriteU8(c.S1 + 1323, (byte)c.V1);
                        c.V1 = m.ReadU8(c.S1 + 1531);
                        c.V0 = c.V0 | 4;
                        c.V1 = c.V1 | 4;
                        goto L_80045CC8;
                        // Sets bit 4 on 1219 and 1323, then falls into L_80045CA4 so that 1427 and
                        // 1531 get bit 8.
                        L_80045AC4:
                        c.V0 = m.ReadU8(c.S1 + 1219);
                        c.V1 = m.ReadU8(c.S1 + 1323);
                        c.V0 = c.V0 | 4;
                        m.WriteU8(c.S1 + 1219, (byte)c.V0);
                        c.V0 = m.ReadU8(c.S1 + 1427);
                        c.V1 = c.V1 | 4;
                        m.WriteU8(c.S1 + 1323, (byte)c.V1);
                        L_80045CA4:
                        c.V1 = m.ReadU8(c.S1 + 1531);
                        c.V0 = c.V0 | 8;
                        c.V1 = c.V1 | 8;
                        // Shared store for the 1427/1531 byte pair; every branch that reaches it
                        // leaves the new byte values in V0 and V1.
                        L_80045CC8:
                        m.WriteU8(c.S1 + 1427, (byte)c.V0);
                        m.WriteU8(c.S1 + 1531, (byte)c.V1);
                    }
                }

                L_80045CCC:
                c.V1 = m.ReadU8(c.S5 + 2);
                c.T2 = 1;
                if (c.V1 == c.T2)
                {
                    c.A0 = c.S1;
                    c.RA = 2147769396;
                    Dispatcher.Call(c, m, 2147767052);
                    // In mode 1 the helper result is kept only when byte 1561 is nonzero;
                    // otherwise S3 is forced to 0.
                    c.V1 = m.ReadU8(c.S1 + 1561);
                    if (c.V1 != 0)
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
                    // In other modes nothing is computed while byte 1561 is zero, so S3 keeps the
                    // 0 set at the top of the iteration.
                    c.V0 = m.ReadU8(c.S1 + 1561);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        // Mode 2 calls the helper at 2147766584. Any other mode calls 2147701724
                        // with the signed halfword at S1+1800 as the second argument. Either
                        // result becomes S0.
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S1;
                            c.RA = 2147769452;
                            Dispatcher.Call(c, m, 2147766584);
                            c.S0 = c.V0;
                        }
                        else
                        {
                            c.A1 = (uint)unchecked((short)m.ReadU16(c.S1 + 1800));
                            c.A0 = c.S1;
                            c.RA = 2147769472;
                            Dispatcher.Call(c, m, 2147701724);
                            c.S0 = c.V0;
                        }

                        // When byte 1561 equals 1, S0 becomes S3 directly. This jumps past both
                        // the sign correction and the accumulation into word 1572.
                        c.V1 = m.ReadU8(c.S1 + 1561);
                        c.T1 = 1;
                        if (c.V1 != c.T1)
                        {
                            c.V0 = 3;
                        }
                        else
                        {
                            c.V0 = 3;
                            c.S3 = c.S0;
                            goto L_80045F20;
                        }

                        // When byte 1561 equals 3, S3 comes from the signed halfword at S5+132.
                        // When S0 is zero or negative, it comes from S5+134 instead.
                        if (c.V1 == c.V0)
                        {
                            c.S3 = (uint)unchecked((short)m.ReadU16(c.S5 + 132));
                            goto L_80045F18;
                        }

                        if ((int)c.S0 <= 0)
                        {
                            c.S3 = (uint)unchecked((short)m.ReadU16(c.S5 + 134));
                            goto L_80045F18;
                        }

                        // Otherwise S3 comes from two chained helpers. The first receives block
                        // word 124 minus block word 128, and the second receives that result
                        // together with S0.
                        c.V0 = m.ReadU32(c.S6 + 124);
                        c.A0 = m.ReadU32(c.S6 + 128);
                        c.A0 = c.V0 - c.A0;
                        c.RA = 2147769544;
                        Dispatcher.Call(c, m, 2147717848);
                        c.A0 = c.V0;
                        c.A1 = c.S0;
                        c.RA = 2147769556;
                        Dispatcher.Call(c, m, 2147965940);
                        c.S3 = c.V0;
                        L_80045F18:
                        c.V0 = m.ReadU32(c.S6 + 124);
                        c.V1 = m.ReadU32(c.S6 + 128);
                        c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            c.S3 = 0 - c.S3;
                        }

                        // S0 − S3 goes through the helper at 2147965532 with word S5+156, then
                        // through 2147965588 with the shared base word. The result is added to the
                        // running word at S1+1572.
                        c.A1 = m.ReadU32(c.S5 + 156);
                        c.A0 = c.S0 - c.S3;
                        c.RA = 2147769608;
                        Dispatcher.Call(c, m, 2147965532);
                        c.A0 = 528482304;
                        c.A0 = m.ReadU32(c.A0);
                        c.A1 = c.V0;
                        c.RA = 2147769624;
                        Dispatcher.Call(c, m, 2147965588);
                        c.V1 = m.ReadU32(c.S1 + 1572);
                        c.V1 = c.V1 + c.V0;
                        m.WriteU32(c.S1 + 1572, c.V1);
                    }
                }

                L_80045F20:
                c.V0 = m.ReadU8(c.S1 + 1560);
                if (c.V0 != 0)
                {
                    c.V0 = c.V0 << 2;
                }
                else
                {
                    c.V0 = c.V0 << 2;
                    c.S3 = 0 - c.S3;
                    c.V0 = m.ReadU8(c.S1 + 1560);
                    c.V0 = c.V0 << 2;
                }

                // The word at S5+52+4×byte1560 is the second argument to the helper at 2147965532,
                // which is applied to S3. The result becomes the new S3 at the next assignment.
                c.V0 = c.S5 + c.V0;
                c.A1 = m.ReadU32(c.V0 + 52);
                c.A0 = c.S3;
                c.RA = 2147769688;
                Dispatcher.Call(c, m, 2147965532);
                // SP+16 caches the sum of block words 16 and 44, and SP+20 the sum of words 72 and
                // 100. Several states reuse them, and the slot loop uses them as the slot 0 and
                // slot 1 terms.
                c.V1 = m.ReadU32(c.S6 + 16);
                c.A0 = m.ReadU32(c.S6 + 44);
                c.V1 = c.V1 + c.A0;
                m.WriteU32(c.SP + 16, c.V1);
                c.V1 = m.ReadU32(c.S6 + 72);
                c.A0 = m.ReadU32(c.S6 + 100);
                // SP+36 holds this record's state code, 0 to 3, and is reset to 0 on every
                // iteration.
                m.WriteU32(c.SP + 36, 0);
                c.V1 = c.V1 + c.A0;
                m.WriteU32(c.SP + 20, c.V1);
                c.V1 = m.ReadU8(c.S5);
                c.S3 = c.V0;
                // A second type table, at the fixed address plus 27932, decides how the state is
                // set. Types 7 and above keep state 0 with S0 = 0.
                c.V0 = ((c.V1 < 7) ? 1u : 0u);
                if (c.V0 == 0)
                {
                    c.S0 = 0;
                }
                else
                {
                    c.S0 = 0;
                    c.V0 = 2147745792;
                    c.V0 = c.V0 + 27932;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    switch (c.V0)
                    {
                        case 2147769780:
                            goto L_8004610C;
                        case 2147769792:
                            goto L_80046100;
                        case 2147769804:
                            goto L_800460B0;
                        case 2147770192:
                            goto L_800460F8;
                        // Unknown entries go to Dispatcher.Call, and the method returns without
                        // restoring registers, as with the first table.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }

                    // These two targets set state 1 or state 2 directly and skip the rest of the
                    // state logic. The 2147770192 target changes nothing.
                    L_8004610C:
                    c.T2 = 1;
                    m.WriteU32(c.SP + 36, c.T2);
                    goto L_800460F8;
                    L_80046100:
                    c.T1 = 2;
                    m.WriteU32(c.SP + 36, c.T1);
                    goto L_800460F8;
                    // This target serves several types and tests the type byte again to choose how
                    // A0 is formed. A0 ends up holding either a computed value or 0x7FFFFFFF,
                    // which later steps test for.
                    L_800460B0:
                    c.V1 = m.ReadU8(c.S5);
                    c.V0 = 6;
                    // For type 6, A0 is the helper at 2147965532 applied to the signed halfword at
                    // S5+4 and to S3.
                    if (c.V1 != c.V0)
                    {
                        c.S0 = 0;
                    }
                    else
                    {
                        c.S0 = 0;
                        c.A0 = (uint)unchecked((short)m.ReadU16(c.S5 + 4));
                        c.A1 = c.S3;
                        c.RA = 2147769832;
                        Dispatcher.Call(c, m, 2147965532);
                        c.A0 = c.V0;
                        goto L_800460D4;
                    }

                    c.V0 = 4;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        // For type 4, A0 becomes 0x7FFFFFFF when the S5+4 halfword is 4096, when
                        // S3 is zero or negative, or when the halfword at S1+1560 is 256.
                        // Otherwise the helper at 2147965940 is called with that S5+4 halfword and
                        // S3.
                        c.A0 = c.S1;
                        c.A0 = (uint)unchecked((short)m.ReadU16(c.S5 + 4));
                        c.V0 = 4096;
                        if (c.A0 != c.V0)
                        {
                            if ((int)c.S3 <= 0)
                            {
                                c.V0 = 256;
                            }
                            else
                            {
                                c.V0 = 256;
                                c.V1 = (uint)unchecked((short)m.ReadU16(c.S1 + 1560));
                                if (c.V1 != c.V0)
                                {
                                    goto L_80046098;
                                }
                            }
                        }

                        c.A0 = 2147418112;
                        c.A0 = c.A0 | 65535;
                        goto L_800460D4;
                        L_80046098:
                        c.A1 = c.S3;
                        c.RA = 2147769912;
                        Dispatcher.Call(c, m, 2147965940);
                        c.A0 = c.V0;
                        goto L_800460D4;
                    }

                    // Other types reaching this target call 2147768744 with S1, S3 and the two
                    // cached sums. If the result is not 0x7FFFFFFF, it goes through 2147965940
                    // with S3 and is then halved.
                    c.A2 = m.ReadU32(c.SP + 16);
                    c.A3 = m.ReadU32(c.SP + 20);
                    c.A1 = c.S3;
                    c.RA = 2147769936;
                    Dispatcher.Call(c, m, 2147768744);
                    c.A0 = c.V0;
                    c.V0 = 2147418112;
                    c.V0 = c.V0 | 65535;
                    if (c.A0 != c.V0)
                    {
                        c.A1 = c.S3;
                        c.RA = 2147769964;
                        Dispatcher.Call(c, m, 2147965940);
                        // Adding the sign bit before the arithmetic shift halves toward zero: −7
                        // becomes −6 and then −3, while 7 becomes 3. Every division by 2 further
                        // down uses this same pattern.
                        c.V1 = c.V0 >> 31;
                        c.V1 = c.V1 + c.V0;
                        c.A0 = (uint)((int)c.V1 >> 1);
                    }

                    L_800460D4:
                    c.V0 = m.ReadU8(c.S1 + 1596);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2147418112;
                    }
                    else
                    {
                        c.V0 = 2147418112;
                        c.V0 = c.V0 | 65535;
                        if (c.A0 != c.V0)
                        {
                            c.T2 = 3;
                        }
                        else
                        {
                            c.T2 = 3;
                            m.WriteU32(c.SP + 36, c.T2);
                            goto L_80046150;
                        }

                        c.V0 = m.ReadU32(c.SP + 16);
                        c.V1 = m.ReadU32(c.SP + 20);
                        c.V0 = c.V0 - c.V1;
                        c.V1 = c.V0 - c.S3;
                        // Example: SP16 = 500, SP20 = 200 and S3 = 100 give a distance of 200. A
                        // limit of 150 clears the latch and leaves state 0, while a limit of 200
                        // or more gives state 3.
                        if ((int)c.V1 < 0)
                        {
                            c.V1 = 0 - c.V1;
                        }

                        c.V0 = (uint)unchecked((short)m.ReadU16(c.S5 + 6));
                        c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
                        if (c.V0 == 0)
                        {
                            c.T1 = 3;
                        }
                        else
                        {
                            c.T1 = 3;
                            m.WriteU8(c.S1 + 1596, (byte)0);
                            goto L_80046150;
                        }

                        m.WriteU32(c.SP + 36, c.T1);
                    }

                    L_80046150:
                    c.V0 = m.ReadU8(c.S1 + 1596);
                    if (c.V0 != 0)
                    {
                        goto L_800460F4;
                    }

                    // With the latch clear, S0 is A0 unless A0 is 0x7FFFFFFF. In that case S0 is
                    // the S5+6 halfword, negated when word 1592 minus word 1588 is negative. Any
                    // nonzero S0 sets state 1.
                    c.V0 = 2147418112;
                    c.V0 = c.V0 | 65535;
                    if (c.A0 != c.V0)
                    {
                        c.S0 = c.A0;
                    }
                    else
                    {
                        c.S0 = c.A0;
                        c.V0 = m.ReadU32(c.S1 + 1592);
                        c.V1 = m.ReadU32(c.S1 + 1588);
                        c.A0 = (uint)unchecked((short)m.ReadU16(c.S5 + 6));
                        c.V0 = c.V0 - c.V1;
                        if ((int)c.V0 >= 0)
                        {
                            c.S0 = c.A0;
                        }
                        else
                        {
                            c.S0 = c.A0;
                            c.A0 = 0 - c.A0;
                            c.S0 = c.A0;
                        }
                    }

                    if (c.S0 == 0)
                    {
                        c.T2 = 1;
                    }
                    else
                    {
                        c.T2 = 1;
                        m.WriteU32(c.SP + 36, c.T2);
                    }

                    L_800460F4:
                    c.T1 = m.ReadU32(c.SP + 36);
                    if (c.T1 == 0)
                    {
                        goto L_800460F8;
                    }

                    c.V0 = m.ReadU8(c.S1 + 1219);
                    c.V1 = m.ReadU8(c.S1 + 1323);
                    c.V0 = c.V0 | 4;
                    c.V1 = c.V1 | 4;
                    m.WriteU8(c.S1 + 1219, (byte)c.V0);
                    m.WriteU8(c.S1 + 1323, (byte)c.V1);
                }

                L_800460F8:
                c.A0 = m.ReadU8(c.S5 + 2);
                c.T2 = 1;
                if (c.A0 == c.T2)
                {
                    c.T0 = 0;
                }
                else
                {
                    c.T0 = 0;
                    c.V0 = m.ReadU8(c.S1 + 1561);
                    if (c.V0 == c.T2)
                    {
                        c.V0 = m.ReadU8(c.S1 + 1560);
                        // T0 is the S5+8 halfword times the same S5+52+4×byte1560 word, shifted
                        // right by 12, using only the low 32 bits of the product. For example,
                        // 8192 × 4096 = 33554432, which shifts down to 8192.
                        c.V1 = (uint)unchecked((short)m.ReadU16(c.S5 + 8));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.S5 + c.V0;
                        c.V0 = m.ReadU32(c.V0 + 52);
                        {
                            var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32);
                        } ;
                        c.V0 = 2;
                        c.T1 = c.LO;
                        // In mode 2, T0 is scaled again by block word 140 with the same shift of
                        // 12, so a word of 4096 leaves T0 unchanged.
                        if (c.A0 != c.V0)
                        {
                            c.T0 = (uint)((int)c.T1 >> 12);
                        }
                        else
                        {
                            c.T0 = (uint)((int)c.T1 >> 12);
                            c.V0 = m.ReadU32(c.S6 + 140);
                            {
                                var p = (long)(int)c.V0 * (long)(int)c.T0; c.LO = (uint)p; c.HI = (uint)(p >> 32);
                            } ;
                            c.T1 = c.LO;
                            c.T0 = (uint)((int)c.T1 >> 12);
                        }
                    }
                }

                // State 3 path. It ends by writing half of S3 to block words 116 and 120 and skips
                // the slot loop.
                c.T2 = m.ReadU32(c.SP + 36);
                c.V0 = 3;
                if (c.T2 != c.V0)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    // Builds S3 + SP16 + SP20 as a 64-bit value shifted left 16 bits in A1:A0, and
                    // S5+144 + S5+148 + T0 sign-extended into A2:A3, for the helper at 2148032644.
                    // A value of 3 becomes A1 = 0, A0 = 196608.
                    c.V0 = m.ReadU32(c.SP + 16);
                    c.V1 = m.ReadU32(c.SP + 20);
                    c.V0 = c.S3 + c.V0;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 31);
                    c.V0 = m.ReadU32(c.S5 + 144);
                    c.V1 = m.ReadU32(c.S5 + 148);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.T0;
                    c.A2 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 31);
                    c.A1 = c.A1 << 16;
                    c.V0 = c.A0 >> 16;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 16;
                    c.RA = 2147770376;
                    Dispatcher.Call(c, m, 2148032644);
                    // That result and the shared base word go to 2147965588 to give S0, while S2
                    // keeps the old word 1588 for the check further down.
                    c.A0 = 528482304;
                    c.A0 = m.ReadU32(c.A0);
                    c.A1 = c.V0;
                    c.RA = 2147770392;
                    Dispatcher.Call(c, m, 2147965588);
                    c.S0 = c.V0;
                    // S0 is added to word 1588 in full only when the byte 10 bytes past a fixed
                    // address equals the state, the type is 5 and the halfword at S1+1554 is 3073
                    // or more. All other cases add the rounded average of S0 and halfword 1246;
                    // for example, 100 and 51 add 75.
                    c.T1 = 2149384192;
                    c.T1 = c.T1 + 22620;
                    c.V0 = m.ReadU8(c.T1 + 10);
                    c.T2 = m.ReadU32(c.SP + 36);
                    c.S2 = m.ReadU32(c.S1 + 1588);
                    if (c.V0 != c.T2)
                    {
                        c.V0 = 5;
                    }
                    else
                    {
                        c.V0 = 5;
                        c.V1 = m.ReadU8(c.S5);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)unchecked((short)m.ReadU16(c.S1 + 1554));
                            c.V0 = (((int)c.V0 < 3073) ? 1u : 0u);
                            if (c.V0 != 0)
                            {
                                c.V0 = c.S2 + c.S0;
                            }
                            else
                            {
                                c.V0 = c.S2 + c.S0;
                                m.WriteU32(c.S1 + 1588, c.V0);
                                goto L_80046268;
                            }
                        }
                    }

                    c.V0 = (uint)unchecked((short)m.ReadU16(c.S1 + 1246));
                    c.V0 = c.V0 + c.S0;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S1 + 1588);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = c.V1 + c.V0;
                    m.WriteU32(c.S1 + 1588, c.V1);
                    L_80046268:
                    c.V0 = m.ReadU32(c.S6 + 4);
                    c.V1 = m.ReadU32(c.S6 + 32);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = m.ReadU32(c.S6 + 60);
                    c.A0 = m.ReadU32(c.S6 + 88);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    if (c.V0 != 0)
                    {
                        c.A0 = m.ReadU32(c.S1 + 1588);
                        c.A1 = c.S2;
                        c.RA = 2147770556;
                        Dispatcher.Call(c, m, 2147965940);
                        if ((int)c.V0 < 0 || c.S2 == 0)
                        {
                            m.WriteU32(c.S1 + 1588, 0);
                            c.S0 = 0;
                        }
                    }

                    // Stores S0 into halfwords 1454 and 1246 and copies word 1588 into 1592, so
                    // the two slots leave state 3 equal.
                    c.V0 = m.ReadU32(c.S1 + 1588);
                    m.WriteU16(c.S1 + 1454, (ushort)c.S0);
                    m.WriteU16(c.S1 + 1246, (ushort)c.S0);
                    m.WriteU32(c.S1 + 1592, c.V0);
                    // V0 is S3 halved toward zero; the shared store at L_80046730 writes it to
                    // block words 116 and 120.
                    c.V0 = c.S3 >> 31;
                    c.V0 = c.S3 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    goto L_80046730;
                }

                // State 2. S2 is the rounded average of words 1588 and 1592; for example, 1000 and
                // 951 give 975.
                c.T1 = m.ReadU32(c.SP + 36);
                if (c.T1 != c.V0)
                {
                    goto L_800465E8;
                }

                c.V1 = m.ReadU32(c.S1 + 1588);
                c.V0 = m.ReadU32(c.S1 + 1592);
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 >> 31;
                c.V1 = c.V1 + c.V0;
                c.S2 = (uint)((int)c.V1 >> 1);
                // S0 comes from the same 64-bit helper pair as in state 3, except that the shared
                // base word is passed to 2147965588 as the second argument rather than the first.
                c.V0 = m.ReadU32(c.SP + 16);
                c.V1 = m.ReadU32(c.SP + 20);
                c.V0 = c.S3 + c.V0;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = m.ReadU32(c.S5 + 144);
                c.V1 = m.ReadU32(c.S5 + 148);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.T0;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 << 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 16;
                c.RA = 2147770728;
                Dispatcher.Call(c, m, 2148032644);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 2147770744;
                Dispatcher.Call(c, m, 2147965588);
                c.S0 = c.V0;
                // S4 keeps the average. S2 then grows by the rounded average of S0 and halfword
                // 1246, and both are reset to 0 by the same block-word test used in state 3.
                c.S4 = c.S2;
                c.V0 = (uint)unchecked((short)m.ReadU16(c.S1 + 1246));
                c.A0 = m.ReadU32(c.S6 + 32);
                c.V0 = c.V0 + c.S0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.S2 = c.S2 + c.V0;
                c.V1 = m.ReadU32(c.S6 + 4);
                c.V0 = m.ReadU32(c.S6 + 60);
                c.V1 = c.V1 + c.A0;
                c.A0 = m.ReadU32(c.S6 + 88);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 + c.A0;
                if (c.V1 != 0)
                {
                    c.A0 = c.S2;
                    c.A1 = c.S4;
                    c.RA = 2147770824;
                    Dispatcher.Call(c, m, 2147965940);
                    if ((int)c.V0 < 0 || c.S4 == 0)
                    {
                        c.S2 = 0;
                        c.S0 = c.S2;
                    }
                }

                // S0 becomes word 1588 minus word 1592. That difference goes to 2147965532 with
                // halfword 884. SP16 − SP20 minus the result then goes to 2147965700 with word
                // S5+152 and A2 = −4, and that result goes to 2147965588 with the base word.
                c.A0 = (uint)unchecked((short)m.ReadU16(c.S1 + 884));
                c.V1 = m.ReadU32(c.S1 + 1588);
                c.V0 = m.ReadU32(c.S1 + 1592);
                m.WriteU16(c.S1 + 1246, (ushort)c.S0);
                c.S0 = c.V1 - c.V0;
                c.A1 = c.S0;
                c.RA = 2147770876;
                Dispatcher.Call(c, m, 2147965532);
                c.A2 = 4294967292;
                c.A0 = m.ReadU32(c.SP + 16);
                c.V1 = m.ReadU32(c.SP + 20);
                c.A1 = m.ReadU32(c.S5 + 152);
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 - c.V0;
                c.RA = 2147770904;
                Dispatcher.Call(c, m, 2147965700);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 2147770920;
                Dispatcher.Call(c, m, 2147965588);
                c.A0 = c.V0;
                // S0 becomes half the old difference plus the rounded average of halfword 1454 and
                // the last helper result.
                c.V0 = c.S0 >> 31;
                c.V0 = c.S0 + c.V0;
                c.S0 = (uint)((int)c.V0 >> 1);
                c.V0 = (uint)unchecked((short)m.ReadU16(c.S1 + 1454));
                c.A1 = c.S0;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.S0 = c.S0 + c.V0;
                {
                    // If the signed low 32 bits of (half the old difference × new S0) are
                    // negative, the two values have opposite signs. S0 is then zeroed, and
                    // halfword 1454 gets the negated half difference instead of the helper result.
                    var p = (long)(int)c.A1 * (long)(int)c.S0; c.LO = (uint)p; c.HI = (uint)(p >> 32);
                } ;
                c.T1 = c.LO;
                if ((int)c.T1 >= 0)
                {
                    c.V0 = c.S2 + c.S0;
                }
                else
                {
                    c.V0 = c.S2 + c.S0;
                    c.S0 = 0;
                    c.A0 = 0 - c.A1;
                    c.V0 = c.S2 + c.S0;
                }

                // Words 1588 and 1592 become S2 + S0 and S2 − S0. With S2 = 1000 and S0 = 50 they
                // are 1050 and 950, so their average stays S2.
                m.WriteU32(c.S1 + 1588, c.V0);
                c.V0 = c.S2 - c.S0;
                m.WriteU32(c.S1 + 1592, c.V0);
                c.V0 = c.S3 >> 31;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                m.WriteU16(c.S1 + 1454, (ushort)c.A0);
                // Both block words 116 and 120 receive V0. States 2 and 3 then jump to the end of
                // the iteration, past the slot loop.
                L_80046730:
                m.WriteU32(c.S6 + 116, c.V0);
                m.WriteU32(c.S6 + 120, c.V0);
                goto L_80046898;
                L_800465E8:
                c.V1 = m.ReadU8(c.S5);
                c.V0 = ((c.V1 < 7) ? 1u : 0u);
                if (c.V0 == 0)
                {
                    m.WriteU32(c.SP + 40, 0);
                }
                else
                {
                    m.WriteU32(c.SP + 40, 0);
                    c.V0 = 2147745792;
                    c.V0 = c.V0 + 27964;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    switch (c.V0)
                    {
                        case 2147771084:
                            goto L_80046684;
                        case 2147771112:
                            goto L_80046694;
                        case 2147771172:
                            goto L_800466AC;
                        case 2147771204:
                            goto L_80046804;
                        case 2147771244:
                            goto L_80046844;
                        // Unknown entries in this table also go to Dispatcher.Call, and the method
                        // returns immediately.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }

                    // Slot 0 only: SP+24 = S5+144 + T0 and SP+28 = 0; block word 116 gets S3 and
                    // word 120 gets 0.
                    L_80046684:
                    c.V0 = m.ReadU32(c.S5 + 144);
                    m.WriteU32(c.SP + 28, 0);
                    c.V0 = c.V0 + c.T0;
                    m.WriteU32(c.SP + 24, c.V0);
                    m.WriteU32(c.S6 + 116, c.S3);
                    m.WriteU32(c.S6 + 120, 0);
                    goto L_80046844;
                    // Both slots: SP+24 = S5+144 + T0 and SP+28 = S5+148. S3 is split using the
                    // helper result on halfword 884 and word 1588 − 1592: word 116 gets S3 minus
                    // that result, and word 120 gets the result itself.
                    L_80046694:
                    c.V0 = m.ReadU32(c.S5 + 144);
                    c.V0 = c.V0 + c.T0;
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = m.ReadU32(c.S5 + 148);
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = m.ReadU32(c.S1 + 1588);
                    c.A1 = m.ReadU32(c.S1 + 1592);
                    c.A0 = (uint)unchecked((short)m.ReadU16(c.S1 + 884));
                    c.A1 = c.V0 - c.A1;
                    c.RA = 2147771160;
                    Dispatcher.Call(c, m, 2147965532);
                    c.V1 = c.S3 - c.V0;
                    m.WriteU32(c.S6 + 116, c.V1);
                    goto L_80046830;
                    // Slot 1 only: SP+24 = 0 and SP+28 = S5+148 + T0; block word 116 gets 0 and
                    // word 120 gets S3.
                    L_800466AC:
                    m.WriteU32(c.SP + 24, 0);
                    c.V0 = m.ReadU32(c.S5 + 148);
                    c.V0 = c.V0 + c.T0;
                    m.WriteU32(c.SP + 28, c.V0);
                    m.WriteU32(c.S6 + 116, 0);
                    m.WriteU32(c.S6 + 120, c.S3);
                    goto L_80046844;
                    // Both slots, with T0 added only to slot 1. S3 is split as S0 into word 116
                    // and S3 − S0 into word 120, using whatever S0 still holds from the state
                    // logic.
                    L_80046804:
                    c.V0 = m.ReadU32(c.S5 + 144);
                    m.WriteU32(c.SP + 24, c.V0);
                    c.V0 = m.ReadU32(c.S5 + 148);
                    c.V0 = c.V0 + c.T0;
                    m.WriteU32(c.SP + 28, c.V0);
                    c.V0 = c.S3 - c.S0;
                    m.WriteU32(c.S6 + 116, c.S0);
                    L_80046830:
                    m.WriteU32(c.S6 + 120, c.V0);
                }

                L_80046844:
                c.T2 = m.ReadU32(c.SP + 36);
                c.T1 = 1;
                if (c.T2 != c.T1)
                {
                    c.S3 = 0;
                }
                else
                {
                    c.S3 = 0;
                    c.V1 = m.ReadU32(c.S1 + 1588);
                    c.V0 = m.ReadU32(c.S1 + 1592);
                    c.V1 = c.V1 - c.V0;
                    m.WriteU32(c.SP + 40, c.V1);
                }

                // The slot loop runs with j = 0 and 1 held in S3. FP and S2 advance by 4 per slot,
                // so slot j uses block word 116+4j, SP+16+4j, SP+24+4j and record word 1588+4j.
                c.T2 = m.ReadU32(c.SP + 48);
                c.S2 = c.S1;
                c.FP = c.T2;
                m.WriteU32(c.SP + 44, c.T2);
                while (true)
                {
                    c.V0 = (((int)c.S3 < 2) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S5 + c.S3;
                        break;
                    }

                    // A slot whose enable byte at S5+10+j is zero is left untouched.
                    c.V0 = c.S5 + c.S3;
                    c.V0 = m.ReadU8(c.V0 + 10);
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                    }
                    else
                    {
                        c.S0 = 0;
                        c.V1 = c.S3 << 2;
                        c.V0 = c.SP + c.V1;
                        c.V0 = m.ReadU32(c.V0 + 24);
                        c.S7 = m.ReadU32(c.S2 + 1588);
                        // If the slot's SP+24+4j input is nonzero, S0 comes from the 64-bit helper
                        // applied to (block word 116+4j + SP+16+4j) shifted left 16 and that
                        // input, then from 2147965588 with the base word. Otherwise S0 stays 0. S7
                        // keeps the old record word.
                        if (c.V0 == 0)
                        {
                            c.S4 = c.S3 << 1;
                        }
                        else
                        {
                            c.S4 = c.S3 << 1;
                            c.A2 = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 31);
                            c.T1 = 528482304;
                            c.V0 = c.FP + c.T1;
                            c.V1 = c.SP + c.V1;
                            c.V0 = m.ReadU32(c.V0 + 116);
                            c.V1 = m.ReadU32(c.V1 + 16);
                            c.V0 = c.V0 + c.V1;
                            c.A0 = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 31);
                            c.A1 = c.A1 << 16;
                            c.V0 = c.A0 >> 16;
                            c.A1 = c.A1 | c.V0;
                            c.A0 = c.A0 << 16;
                            c.RA = 2147771412;
                            Dispatcher.Call(c, m, 2148032644);
                            c.A1 = 528482304;
                            c.A1 = m.ReadU32(c.A1);
                            c.A0 = c.V0;
                            c.RA = 2147771428;
                            Dispatcher.Call(c, m, 2147965588);
                            c.S0 = c.V0;
                        }

                        // The shifts compute 104 × (2j+1): for j = 0 this is ((2+1)×4+1)×8 = 104,
                        // giving halfword 1246, and for j = 1 it is 312, giving halfword 1454.
                        c.A0 = c.S4 + 1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S1 + c.V0;
                        c.V0 = (uint)unchecked((short)m.ReadU16(c.V0 + 1142));
                        c.T1 = 528482304;
                        c.V0 = c.V0 + c.S0;
                        c.V1 = c.V0 >> 31;
                        c.V0 = c.V0 + c.V1;
                        // Word 1588+4j grows by the rounded average of that halfword and S0.
                        c.V1 = m.ReadU32(c.S2 + 1588);
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.A1 = c.V1 + c.V0;
                        // V1 = 56j and V0 = 28(2j+1), relative to the block offset saved at SP+44.
                        // This selects block words 4 and 32 for slot 0, and 60 and 88 for slot 1.
                        c.V1 = c.S3 << 4;
                        c.V1 = c.V1 - c.S4;
                        c.V1 = c.V1 << 2;
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 - c.A0;
                        m.WriteU32(c.S2 + 1588, c.A1);
                        c.T2 = m.ReadU32(c.SP + 44);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.T2;
                        c.V1 = c.V1 + c.T1;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = c.V0 + c.T1;
                        c.V1 = m.ReadU32(c.V1 + 4);
                        c.V0 = m.ReadU32(c.V0 + 4);
                        c.V1 = c.V1 + c.V0;
                        // When that pair sums to a nonzero value, the helper at 2147965940
                        // receives the new and old word. A negative result, or an old value of 0,
                        // resets both the word and S0 to 0.
                        if (c.V1 == 0)
                        {
                            c.A0 = c.A1;
                        }
                        else
                        {
                            c.A0 = c.A1;
                            c.A1 = c.S7;
                            c.RA = 2147771572;
                            Dispatcher.Call(c, m, 2147965940);
                            if ((int)c.V0 >= 0)
                            {
                                if (c.S7 != 0)
                                {
                                    c.V1 = c.S4 + 1;
                                    goto L_800470A4;
                                }

                                c.V1 = c.S4 + 1;
                            }

                            m.WriteU32(c.S2 + 1588, 0);
                            c.S0 = 0;
                        }

                        c.V1 = c.S4 + 1;
                        // Every enabled slot writes S0 back to its halfword, 1246 or 1454, whether
                        // it arrives here by jump or by falling through.
                        L_800470A4:
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S1 + c.V0;
                        m.WriteU16(c.V0 + 1142, (ushort)c.S0);
                    }

                    c.FP = c.FP + 4;
                    c.S2 = c.S2 + 4;
                    c.S3 = c.S3 + 1;
                    Irq.Poll(c, m);
                }

                c.T2 = m.ReadU32(c.SP + 36);
                c.T1 = 1;
                // State 1 only. A sign change in word 1588 − word 1592 relative to SP+40 triggers
                // a sync: positive to zero or negative, or negative to zero or positive. A
                // starting value of 0 never triggers it.
                if (c.T2 == c.T1)
                {
                    c.V1 = m.ReadU32(c.S1 + 1588);
                    c.V0 = m.ReadU32(c.S1 + 1592);
                    c.T2 = m.ReadU32(c.SP + 40);
                    if ((int)c.T2 <= 0)
                    {
                        c.V1 = c.V1 - c.V0;
                    }
                    else
                    {
                        c.V1 = c.V1 - c.V0;
                        if ((int)c.V1 <= 0)
                        {
                            goto L_800470EC;
                        }
                    }

                    c.T1 = m.ReadU32(c.SP + 40);
                    if ((int)c.T1 >= 0 || (int)c.V1 < 0)
                    {
                        goto L_80046898;
                    }

                    L_800470EC:
                    c.V0 = m.ReadU8(c.S5 + 3);
                    c.T2 = 1;
                    c.V1 = c.T2 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 1588);
                    c.V1 = c.S1 + c.V1;
                    m.WriteU32(c.V1 + 1588, c.V0);
                    c.V0 = m.ReadU8(c.S5);
                    c.V0 = c.V0 - 4;
                    c.V0 = ((c.V0 < 2) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        c.T1 = c.T2;
                    }
                    else
                    {
                        c.T1 = c.T2;
                        m.WriteU8(c.S1 + 1596, (byte)c.T1);
                    }
                }

                L_80046898:
                c.S6 = c.S6 + 144;
                c.T2 = m.ReadU32(c.SP + 48);
                c.T1 = m.ReadU32(c.SP + 52);
                c.T2 = c.T2 + 144;
                m.WriteU32(c.SP + 48, c.T2);
                c.T2 = m.ReadU32(c.SP + 32);
                c.T1 = c.T1 + 2880;
                m.WriteU32(c.SP + 52, c.T1);
                c.T2 = c.T2 + 1;
                m.WriteU32(c.SP + 32, c.T2);
                Irq.Poll(c, m);
            } // loop

            // Restores the saved registers in reverse of the prologue and releases the 96-byte
            // frame.
            c.RA = m.ReadU32(c.SP + 92);
            c.FP = m.ReadU32(c.SP + 88);
            c.S7 = m.ReadU32(c.SP + 84);
            c.S6 = m.ReadU32(c.SP + 80);
            c.S5 = m.ReadU32(c.SP + 76);
            c.S4 = m.ReadU32(c.SP + 72);
            c.S3 = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP = c.SP + 96;
            return;
        }
    }

}
