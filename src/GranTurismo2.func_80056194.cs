/*
 * Runs one step of a three-state routine for the object in A0, using the record in A1, whose flag
 * words sit at +4 and +12, and returns a negative status code in V0. The signed state byte at
 * object offset 4 picks the branch. State 0 moves an index byte at +5, state 1 either moves the
 * index byte at +6 or builds a list of 24-byte entries from +164, and state 2 waits on 0x8006CFC4
 * and then copies part of those entries into 8-byte records at +18. The counters at +12, +14 and
 * +16 are stepped on every call before the state branch. The globals at 0x801D0000-28452 and
 * -28448 hold the selected table slot and the built entry count, so state 2 relies on values left
 * there by state 0 and by state 1's build.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056194(CpuContext c, IMemory m) {
            // Prologue: reserves an 80-byte frame and saves S0 to S7, FP and RA in slots SP+40 to
            // SP+76, which the epilogue reads back in the same layout.
            c.SP = c.SP - 80;
            m.WriteU32(c.SP + 52, c.S3);
            // S3 keeps the object pointer for the whole method. S0 keeps the A1 pointer until the
            // state branches reuse it as an index or a name pointer.
            c.S3 = c.A0;
            m.WriteU32(c.SP + 40, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 60, c.S5);
            // S5 is the status to return and defaults to -1. Only paths that report another code
            // overwrite it.
            c.S5 = 4294967295u;
            c.V1 = 786432u;
            c.V1 = c.V1 | 21399;
            c.A0 = c.S3 + 548;
            m.WriteU32(c.SP + 48, c.S2);
            c.S2 = 2149384192;
            c.V0 = 2148204544;
            c.V0 = c.V0 - 27392;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967292;
            m.WriteU32(c.SP + 64, c.S6);
            // The sum is masked with 0xFFFFFFFC, so S6 is rounded down to a multiple of 4. It
            // becomes the first argument of 0x80060410, 0x8005FC9C and 0x8005F9DC.
            c.S6 = c.V0 & c.V1;
            m.WriteU32(c.SP + 76, c.RA);
            m.WriteU32(c.SP + 72, c.FP);
            m.WriteU32(c.SP + 68, c.S7);
            m.WriteU32(c.SP + 56, c.S4);
            m.WriteU32(c.SP + 44, c.S1);
            // The A2 argument is parked in the global word at 0x801D0000-28444. The cancel exits
            // of states 0 and 1 zero it again.
            m.WriteU32(c.S2 - 28444, c.A2);
            c.RA = 0x800561F8;
            Dispatcher.Call(c, m, 0x8006BE64);
            // Moves the signed halfword at +12 one step toward zero: a negative value is raised by
            // one and stored, a positive value is lowered by one and stored, and zero stays. For
            // example, -3 becomes -2 and 5 becomes 4.
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 12);
            c.V1 = m.ReadU16(c.S3 + 12);
            if ((int)c.V0 < 0) {
                c.V0 = c.V1 + 1;
                m.WriteU16(c.S3 + 12, (ushort)c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.S3 + 12);
                c.V1 = m.ReadU16(c.S3 + 12);
            }
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                m.WriteU16(c.S3 + 12, (ushort)c.V0);
            }
            // The halfword at +16 cycles through 0..60. It is incremented and reset to 0 when it
            // reaches 61, so a stored 60 turns into 0.
            c.V0 = m.ReadU16(c.S3 + 16);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S3 + 16, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 61) ? 1u : 0;
            if (c.V0 == 0) {
                m.WriteU16(c.S3 + 16, (ushort)0);
            }
            // The same wrap applies to +14 with a limit of 46, so it cycles through 0..45.
            c.V0 = m.ReadU16(c.S3 + 14);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S3 + 14, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 46) ? 1u : 0;
            if (c.V0 != 0) {
                c.V0 = 2147876864;
            } else {
                c.V0 = 2147876864;
                m.WriteU16(c.S3 + 14, (ushort)0);
            }
            // S1 still holds 0x80060000-11896 when state 2 sees a -1 result, and that path writes
            // through it.
            c.S1 = c.V0 - 11896;
            c.A0 = c.S1;
            c.RA = 0x80056280;
            Dispatcher.Call(c, m, 0x8006BE64);
            // A negative signed halfword at +10 skips every state: 0x8006CFC4 runs on the block at
            // 0x80060000-11948 with A1 = 0, and -1 is returned.
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 10);
            if ((int)c.V0 >= 0) {
                c.S4 = 1;
            } else {
                c.S4 = 1;
                c.A0 = 2147876864;
                c.A0 = c.A0 - 11948;
                c.A1 = 0;
                c.RA = 0x800562A0;
                Dispatcher.Call(c, m, 0x8006CFC4);
                c.V0 = 4294967295u;
                goto epilogue;
            }
            // The signed state byte dispatches as follows: 1 goes to stateOne, 0 to stateZero and
            // 2 to stateTwo. Any other value, negatives included, returns -1 without reading the
            // A1 record.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S3 + 4);
            if (c.V1 == c.S4) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0;
                goto stateOne;
            }
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                if (c.V1 == 0) {
                    c.V0 = c.S5;
                    goto stateZero;
                }
                c.V0 = c.S5;
                goto epilogue;
            }
            if (c.V1 == c.V0) {
                c.V0 = c.S5;
                goto stateTwo;
            }
            c.V0 = c.S5;
            goto epilogue;
        // State 0 first calls 0x8006CFC4 with A1 = 0. A null record pointer then ends the call
        // with -1.
        stateZero:
            c.A0 = 2147876864;
            c.A0 = c.A0 - 11948;
            c.A1 = 0;
            c.RA = 0x800562F0;
            Dispatcher.Call(c, m, 0x8006CFC4);
            if (c.S0 == 0) {
                c.V0 = c.S5;
                goto epilogue;
            }
            c.V0 = c.S5;
            // The flag bits are tested in priority order. Bit 0x1000 cancels with -8 even when
            // others are set. Next, 0x500 returns -4 and clears the A2 global, and 0xA08 switches
            // to state 1 and returns -5.
            c.S1 = m.ReadU32(c.S0 + 4);
            c.V0 = c.S1 & 4096;
            if (c.V0 != 0) {
                c.V0 = c.S1 & 1280;
                goto cancelRequest;
            }
            c.V0 = c.S1 & 1280;
            if (c.V0 == 0) {
                c.V0 = c.S1 & 2568;
            } else {
                c.V0 = c.S1 & 2568;
                c.S5 = 4294967292u;
                m.WriteU32(c.S2 - 28444, 0);
                goto returnStatus;
            }
            if (c.V0 == 0) {
                c.A0 = c.S3;
            } else {
                // Entering state 1: the signed index byte at +5 is stored in the global halfword
                // at 0x801D0000-28452, which later selects a pointer in the table at
                // 0x80060000-11968. Then +4 becomes 1 and 0x8005613C is called with the object and
                // A1 = 0.
                c.A0 = c.S3;
                c.S5 = 4294967291u;
                c.A1 = 0;
                c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 5);
                c.V0 = 2149384192;
                m.WriteU16(c.V0 - 28452, (ushort)c.V1);
                m.WriteU8(c.A0 + 4, (byte)c.S4);
                c.RA = 0x80056344;
                Dispatcher.Call(c, m, 0x8005613C);
                c.V0 = c.S5;
                goto epilogue;
            }
            // The word at record+12 is ORed into the flags, so bits 1 and 2 may come from either
            // word. S0 becomes the current signed index from +5.
            c.V0 = m.ReadU32(c.S0 + 12);
            c.S0 = (uint)(sbyte)m.ReadU8(c.S3 + 5);
            c.S1 = c.S1 | c.V0;
            c.V0 = c.S1 & 1;
            // Bit 1 lowers the index, clamped at 0. If the index really changed, +12 is set to -6
            // (stored as 0xFFFA), which the step at the top counts back to zero over six calls.
            if (c.V0 == 0) {
                c.V1 = c.S0;
            } else {
                c.V1 = c.S0;
                c.S0 = c.S0 - 1;
                if ((int)c.S0 < 0) {
                    c.S0 = 0;
                }
                if (c.S0 == c.V1) {
                    c.V0 = 4294967290u;
                } else {
                    c.V0 = 4294967290u;
                    m.WriteU16(c.S3 + 12, (ushort)c.V0);
                }
            }
            // Bit 2 raises the index, clamped to one less than the signed count at +8. With count
            // 4 and index 3 it stays 3 and the method returns -1 at once. Otherwise +12 is set to
            // 6.
            c.V0 = c.S1 & 2;
            if (c.V0 != 0) {
                c.V1 = (uint)(short)m.ReadU16(c.S3 + 8);
                c.S0 = c.S0 + 1;
                c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    c.S0 = c.V1 - 1;
                }
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 5);
                if (c.S0 == c.V0) {
                    c.V0 = 6;
                    goto returnStatus;
                }
                c.V0 = 6;
                m.WriteU16(c.S3 + 12, (ushort)c.V0);
            }
            // An unchanged index returns -1. A changed one is passed with the object to
            // 0x80056000, and -2 is returned.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 5);
            if (c.S0 == c.V0) {
                c.A0 = c.S3;
                goto returnStatus;
            }
            c.A0 = c.S3;
            c.A1 = c.S0;
            c.RA = 0x800563D0;
            Dispatcher.Call(c, m, 0x80056000);
        // Shared exit that returns -2, reached after 0x80056000 in state 0 and when state 2 gets
        // -3.
        setMinusTwo:
            c.S5 = 4294967294u;
            goto returnStatus;
        // State 1 starts with the same guard as state 0: 0x8006CFC4 with A1 = 0, then -1 if the
        // record pointer is null.
        stateOne:
            c.A0 = 2147876864;
            c.A0 = c.A0 - 11948;
            c.A1 = 0;
            c.RA = 0x800563E8;
            Dispatcher.Call(c, m, 0x8006CFC4);
            if (c.S0 == 0) {
                c.V0 = c.S5;
                goto epilogue;
            }
            c.V0 = c.S5;
            c.S1 = m.ReadU32(c.S0 + 4);
            // Bit 0x1000 takes priority here too and goes to the shared cancel exit.
            c.V0 = c.S1 & 4096;
            if (c.V0 == 0) {
                c.V0 = c.S1 & 1284;
                goto checkSelectFlags;
            }
            c.V0 = c.S1 & 1284;
        // Shared by states 0 and 1: returns -8 and zeroes the global word loaded from A2 on entry.
        cancelRequest:
            c.S5 = 4294967288u;
            m.WriteU32(c.S2 - 28444, 0);
            goto returnStatus;
        // Any of bits 0x504 sends the object back to state 0 (+4 = 0) and returns -6.
        checkSelectFlags:
            if (c.V0 == 0) {
                c.V0 = 65536;
            } else {
                c.V0 = 65536;
                c.S5 = 4294967290u;
                m.WriteU8(c.S3 + 4, (byte)0);
                goto returnStatus;
            }
            // Bit 0x10000 passes the signed halfword at +20 of the selected entry to 0x80060410
            // with S6 and returns -1. The entry is the pointer at 0x80060000-11968 + 4 × the
            // global selector, plus 8 × the signed byte at +6. For example, selector 2 and index 3
            // read the pointer at 0x80060000-11960 and add 24.
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.V1 = 2149384192;
            } else {
                c.V1 = 2149384192;
                c.V0 = 2147876864;
                c.V1 = (uint)(short)m.ReadU16(c.V1 - 28452);
                c.V0 = c.V0 - 11968;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
                c.V1 = m.ReadU32(c.V1);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.A1 = (uint)(short)m.ReadU16(c.V1 + 20);
                c.A0 = c.S6;
                c.RA = 0x80056460;
                Dispatcher.Call(c, m, 0x80060410);
                c.V0 = c.S5;
                goto epilogue;
            }
            // Bits 0xA00 build the list. The selected entry gives a kind at +20, kept in S2, and a
            // block pointer at +16, kept at SP+24. Then 0x8005FC9C(S6, kind, S3+18) returns the
            // item count in S4. A count of 0 or less returns -7 with the state unchanged.
            c.V0 = c.S1 & 2560;
            if (c.V0 == 0) {
                c.V0 = 2147876864;
            } else {
                c.V0 = 2147876864;
                c.S0 = c.V0 - 22048;
                c.A0 = c.S6;
                c.A2 = c.S3 + 18;
                c.V1 = 2149384192;
                c.V0 = 2147876864;
                c.V0 = c.V0 - 11968;
                c.V1 = (uint)(short)m.ReadU16(c.V1 - 28452);
                c.S5 = 4294967289u;
                // SP+28 holds the byte published after the loop. It stays 0 unless a kind-8 item
                // copies the +6 index into it.
                m.WriteU32(c.SP + 28, 0);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
                c.V1 = m.ReadU32(c.V1);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.S2 = (uint)(short)m.ReadU16(c.V1 + 20);
                c.V1 = m.ReadU32(c.V1 + 16);
                c.A1 = c.S2;
                m.WriteU32(c.SP + 24, c.V1);
                c.RA = 0x800564C4;
                Dispatcher.Call(c, m, 0x8005FC9C);
                c.S4 = c.V0;
                if ((int)c.S4 <= 0) {
                    c.S1 = 0;
                    goto returnStatus;
                }
                // Loop registers: S1 counts items. S7 steps through the 24-byte entries from +164,
                // and FP through the 8-byte records from +18. S6 steps by 8 from S3, so S6+24 is
                // offset 6 of the current record. S5 steps through a word table at
                // 0x80060000-15196.
                c.S1 = 0;
                c.T0 = 2149318656;
                c.FP = 18;
                c.S7 = 164;
                c.S6 = c.S3;
                c.V0 = 2147876864;
                c.S5 = c.V0 - 15196;
                c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0;
                // Each pass picks a name pointer S0 from the kind in S2 and then calls 0x80054CD4
                // for one item.
                while (true) {
                    if (c.V0 == 0) {
                        c.V0 = 9;
                        break;
                    }
                    // Kind 9 uses 0x80060000-22048. Kinds below 8 and kinds of 13 or more use
                    // 0x801C0000+30196 for the first item and +30206 after it. Kind 8 goes to
                    // pickEntryName, and kinds 10 to 12 go to lookupKind.
                    c.V0 = 9;
                    if (c.S2 == c.V0) {
                        c.V0 = ((int)c.S2 < 10) ? 1u : 0;
                    } else {
                        c.V0 = ((int)c.S2 < 10) ? 1u : 0;
                        if (c.V0 == 0) {
                            c.V0 = 8;
                        } else {
                            c.V0 = 8;
                            if (c.S2 == c.V0) {
                                c.S0 = c.T0 + 30196;
                                goto pickEntryName;
                            }
                            c.S0 = c.T0 + 30196;
                            goto checkFirst;
                        }
                        c.V0 = ((int)c.S2 < 13) ? 1u : 0;
                        if (c.V0 != 0) {
                            goto lookupKind;
                        }
                        goto defaultName;
                    // Kind 8 takes the current S5 table word, except on the last item, which uses
                    // 0x801C0000+28492. With 3 items, items 0 and 1 use the first two table words.
                    // The +6 index byte is also saved at SP+28.
                    pickEntryName:
                        c.S0 = m.ReadU32(c.S5);
                        c.V0 = c.S4 - 1;
                        if (c.S1 != c.V0) {
                            c.V0 = 2149318656;
                        } else {
                            c.V0 = 2149318656;
                            c.S0 = c.V0 + 28492;
                        }
                        c.T1 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
                        m.WriteU32(c.SP + 28, c.T1);
                        goto setArgs;
                    }
                    c.V0 = 2147876864;
                    c.S0 = c.V0 - 22048;
                    goto setArgs;
                // Kinds 10 to 12 read offset 6 of the current record. The compare is unsigned, so
                // 6 or more, negatives included, keeps S0 from the previous item, or
                // 0x80060000-22048 on the first. Below 6 it indexes the word table at
                // 0x80060000-21812: 0x80056584 picks +30196 and 0x8005658C picks +30206.
                lookupKind:
                    c.V1 = (uint)(short)m.ReadU16(c.S6 + 24);
                    c.V0 = (c.V1 < 6) ? 1u : 0;
                    if (c.V0 == 0) {
                        c.V0 = c.V1 << 2;
                        goto setArgs;
                    }
                    c.V0 = c.V1 << 2;
                    c.T2 = 2147876864;
                    c.T2 = c.T2 - 21812;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = m.ReadU32(c.V0);
                    uint switchV = c.V0;
                    if (switchV != 0x80056584) {
                        if (switchV != 0x8005658C) {
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    } else {
                        c.S0 = c.T0 + 30196;
                        goto setArgs;
                    }
                    c.V0 = 2149318656;
                    goto altName;
                defaultName:
                    c.S0 = c.T0 + 30196;
                // Only the first item (S1 = 0) keeps the +30196 name. Later items switch to
                // +30206.
                checkFirst:
                    if ((int)c.S1 <= 0) {
                        c.A0 = c.S3 + c.S7;
                        goto callAdd;
                    }
                    c.A0 = c.S3 + c.S7;
                altName:
                    c.S0 = 2149318656;
                    c.S0 = c.S0 + 30206;
                setArgs:
                    c.A0 = c.S3 + c.S7;
                // Arguments to 0x80054CD4: A0 = S3+164+24i, A1 = the name, A2 = the word at +8 of
                // the SP+24 block, and A3 = the low 4 bits of its byte at +13. A fifth argument at
                // SP+16 is S3+18+8i; for i = 2 these are S3+212 and S3+34. T0 is kept at SP+32
                // because callees need not preserve temporaries.
                callAdd:
                    c.A1 = c.S0;
                    c.V0 = c.S3 + c.FP;
                    c.FP = c.FP + 8;
                    c.S7 = c.S7 + 24;
                    c.T3 = m.ReadU32(c.SP + 24);
                    c.S6 = c.S6 + 8;
                    c.A3 = m.ReadU8(c.T3 + 13);
                    c.S5 = c.S5 + 4;
                    m.WriteU32(c.SP + 16, c.V0);
                    c.A2 = m.ReadU32(c.T3 + 8);
                    c.S1 = c.S1 + 1;
                    m.WriteU32(c.SP + 32, c.T0);
                    c.A3 = c.A3 & 15;
                    c.RA = 0x800565E4;
                    Dispatcher.Call(c, m, 0x80054CD4);
                    c.T0 = m.ReadU32(c.SP + 32);
                    c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0;
                    Irq.Poll(c, m);
                }
                // Publishes the list: the count goes to the global at 0x801D0000-28448 for state 2
                // and to the halfword at 0x80060000-11948, and the SP+28 byte goes to that block's
                // +6. Then +4 becomes 2, 0x8006CE70 runs on the block, the halfword at
                // 0x80060000-11872 is cleared and -5 is returned.
                c.S5 = 4294967291u;
                c.V1 = 2147876864;
                c.A0 = c.V1 - 11948;
                c.V0 = 2149384192;
                m.WriteU16(c.V0 - 28448, (ushort)c.S4);
                c.V0 = 2;
                m.WriteU8(c.S3 + 4, (byte)c.V0);
                c.T4 = m.ReadU16(c.SP + 28);
                m.WriteU16(c.V1 - 11948, (ushort)c.S4);
                m.WriteU16(c.A0 + 6, (ushort)c.T4);
                c.RA = 0x8005661C;
                Dispatcher.Call(c, m, 0x8006CE70);
                c.V0 = 2147876864;
                m.WriteU16(c.V0 - 11872, (ushort)0);
                goto returnStatus;
            }
            // With none of those bits set, state 1 moves the index byte at +6 much as state 0
            // moves +5, with record+12 ORed into the flags.
            c.V0 = m.ReadU32(c.S0 + 12);
            c.S0 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
            c.S1 = c.S1 | c.V0;
            c.V0 = c.S1 & 1;
            if (c.V0 == 0) {
                c.V0 = 2149384192;
            } else {
                c.V0 = 2149384192;
                // Bit 1 lowers the index, clamped at 0. Both paths reach clampIndex with the two
                // table base addresses in V0 and V1.
                c.S0 = c.S0 - 1;
                if ((int)c.S0 >= 0) {
                    c.V1 = 2147876864;
                    goto clampIndex;
                }
                c.V1 = 2147876864;
                c.S0 = 0;
                c.V0 = 2149384192;
            }
            c.V1 = 2147876864;
        clampIndex:
            c.V0 = (uint)(short)m.ReadU16(c.V0 - 28452);
            c.V1 = c.V1 - 11968;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = m.ReadU32(c.V0);
            c.RA = 0x80056674;
            Dispatcher.Call(c, m, 0x80055808);
            c.V1 = c.V0;
            c.V0 = c.S1 & 2;
            if (c.V0 != 0) {
                c.S0 = c.S0 + 1;
                c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    c.S0 = c.V1 - 1;
                }
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
            // An unchanged index returns -1. Otherwise 0x8005613C gets the object and the new
            // index, and -2 is returned.
            if (c.S0 == c.V0) {
                c.A0 = c.S3;
                goto returnStatus;
            }
            c.A0 = c.S3;
            c.A1 = c.S0;
            c.RA = 0x800566B0;
            Dispatcher.Call(c, m, 0x8005613C);
            c.S5 = 4294967294u;
            goto returnStatus;
        // State 2 passes the A1 value itself to 0x8006CFC4 on the -11948 block and branches on the
        // result: -1 returns to state 1 with -6, -3 returns -2, and any other value runs
        // finishLoad.
        stateTwo:
            c.V0 = 2147876864;
            c.S2 = c.V0 - 11948;
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.RA = 0x800566CC;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.V1 = c.V0;
            c.V0 = 4294967294u;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < -1) ? 1u : 0;
            } else {
                c.V0 = ((int)c.V1 < -1) ? 1u : 0;
                if (c.V0 == 0) {
                    c.V0 = 4294967293u;
                } else {
                    c.V0 = 4294967293u;
                    if (c.V1 == c.V0) {
                        c.A2 = 0;
                        Irq.Poll(c, m);
                        goto setMinusTwo;
                    }
                    c.A2 = 0;
                    c.V1 = 2149384192;
                    goto finishLoad;
                }
                if (c.V1 != c.S5) {
                    c.A2 = 0;
                } else {
                    // On -1, +16 is cleared and the -11896 block gets the bitwise complement of
                    // its +4 halfword at +24 (NOR with zero). Then 0x8006CED8 runs on the -11948
                    // block and the state byte becomes 1.
                    c.A2 = 0;
                    c.A0 = c.S2;
                    m.WriteU16(c.S3 + 16, (ushort)0);
                    c.V0 = m.ReadU16(c.S1 + 4);
                    c.S5 = 4294967290u;
                    c.V0 = ~(0u | c.V0);
                    m.WriteU16(c.S1 + 24, (ushort)c.V0);
                    c.RA = 0x80056718;
                    Dispatcher.Call(c, m, 0x8006CED8);
                    m.WriteU8(c.S3 + 4, (byte)c.S4);
                    goto returnStatus;
                }
                c.V1 = 2149384192;
            // Recomputes the kind at +20 of the selected entry, as state 1's build did, and reads
            // the count that build stored at 0x801D0000-28448.
            finishLoad:
                c.V0 = 2147876864;
                c.V0 = c.V0 - 11968;
                c.V1 = (uint)(short)m.ReadU16(c.V1 - 28452);
                c.A3 = 2149384192;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 6);
                c.V1 = m.ReadU32(c.V1);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.A3 - 28448);
                c.A1 = (uint)(short)m.ReadU16(c.V1 + 20);
                if ((int)c.V0 <= 0) {
                    c.A0 = c.S3;
                } else {
                    // Copies 8 bytes per item from offset 10 of each 24-byte entry (S3+174+24i) to
                    // the record at S3+18+8i, the count being reread each pass. Each left/right
                    // pair moves one possibly unaligned word, like MIPS lwl/lwr and swl/swr. With
                    // count 2, S3+174..181 goes to S3+18..25 and S3+198..205 to S3+26..33.
                    c.A0 = c.S3;
                    c.V1 = c.S3;
                    while (true) {
                        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 177);
                        c.T1 = m.ReadWordRight(c.T1, c.A0 + 174);
                        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 181);
                        c.T2 = m.ReadWordRight(c.T2, c.A0 + 178);
                        m.WriteWordLeft(c.V1 + 21, c.T1);
                        m.WriteWordRight(c.V1 + 18, c.T1);
                        m.WriteWordLeft(c.V1 + 25, c.T2);
                        m.WriteWordRight(c.V1 + 22, c.T2);
                        c.A0 = c.A0 + 24;
                        c.V0 = (uint)(short)m.ReadU16(c.A3 - 28448);
                        c.A2 = c.A2 + 1;
                        c.V0 = ((int)c.A2 < (int)c.V0) ? 1u : 0;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V1 = c.V1 + 8;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 8;
                }
                // 0x8005F9DC gets S6, the kind, the records at S3+18 and the count. Then the same
                // cleanup as the -1 path runs (clear +16, complement into the -11896 block,
                // 0x8006CED8), the state byte becomes 1 and -6 is returned.
                c.A0 = c.S6;
                c.A2 = c.S3 + 18;
                c.V0 = 2149384192;
                c.A3 = (uint)(short)m.ReadU16(c.V0 - 28448);
                c.S5 = 4294967290u;
                c.RA = 0x800567B0;
                Dispatcher.Call(c, m, 0x8005F9DC);
                c.V1 = 2147876864;
                c.V1 = c.V1 - 11896;
                c.A0 = 2147876864;
                m.WriteU16(c.S3 + 16, (ushort)0);
                c.V0 = m.ReadU16(c.V1 + 4);
                c.A0 = c.A0 - 11948;
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24, (ushort)c.V0);
                c.RA = 0x800567D4;
                Dispatcher.Call(c, m, 0x8006CED8);
                c.V0 = 1;
                m.WriteU8(c.S3 + 4, (byte)c.V0);
            }
        // Labelled exits come here so V0 takes S5. The early -1 exits jump straight to epilogue
        // with V0 already set.
        returnStatus:
            c.V0 = c.S5;
        epilogue:
            c.RA = m.ReadU32(c.SP + 76);
            c.FP = m.ReadU32(c.SP + 72);
            c.S7 = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }
    }
}
