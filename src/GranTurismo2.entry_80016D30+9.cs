/*
 * Drives a set of sequencing routines that run against a register file (CpuContext) and memory
 * (IMemory): arguments arrive in A0–A2 and results leave in V0. Most routines work on an object
 * whose address arrives in A0 and is held in S0. They issue a request through 0x800472D4 on the
 * slot at offset 908, or set the byte at offset 907, and then call 0x800833E8 on slot 908 or 772
 * until it reports 0 or 1, calling Poll between tries. A shared block at 0x801D0000-26400+49020
 * has a mode byte at offset 10 that selects which requests run; entry_8001710C writes that byte.
 * Flag bytes 1488 and 1489 on the object are tested, acted on and cleared, and entry_80016D30 sets
 * 1489 for entry_80017200 to consume.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts.Irq;

namespace Recompiled {

    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016D30(CpuContext c, IMemory m) {
            // Builds a 24-byte frame with S0 and RA at SP+16 and SP+20, restored at the end. S0
            // keeps the object pointer across the many calls, each of which may overwrite A0.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP+20, c.RA);
            // Both flag bytes start at zero. Byte 907 is raised to 1 further down, before the
            // second wait on slot 772.
            m.WriteU8(c.S0+759, (Byte)0);
            m.WriteU8(c.S0+907, (Byte)0);
            // Wait loop. 0x800833E8 returns a status in V0, and only 0 or 1 ends the loop (signed
            // less than 2 and not negative). A status of 2 or -1 makes it call Poll and ask again.
            while (true) {
                c.A0 = c.S0+772;
                c.RA = 0x80016D50;
                Call(c, m, 0x800833E8);
                c.V1 = c.V0;
                c.V0 = (uint)((int)c.V1<2?1:0);
                if (c.V0 != 0) {
                    if ((int)c.V1 >= 0) break;
                    c.V0 = 0x801F0000;
                }
                Poll(c, m);
            }

            c.V0 = 0x801F0000;
            // Reads the signed byte just below 0x801F0000. A value of 0 or 2 skips every request,
            // flag 907 and the second wait, and returns with V0 = 7.
            c.V1 = (uint)(SByte)m.ReadU8(c.V0-2575);
            c.V0 = 2;
            if (c.V1 == 0 || c.V1 == c.V0) {
                c.V0 = 7;
            } else {
                c.V0 = 0x801D0000;
                // A1 keeps the shared base (0x801D0000-26400) for later offset reads. A0 becomes 1
                // when the signed halfword at base+50600 is positive and 0 otherwise; later it
                // gates optional requests.
                c.A1 = c.V0-26400;
                c.V0 = 50600;
                c.V0 = c.A1+c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0);
                c.A0 = (uint)(0<(int)c.V0?1:0);
                c.V0 = 49020;
                c.V0 = c.A1+c.V0;
                // Reads the mode byte at base+49020+10, unsigned 0–255. Mode 3 takes the branch
                // below, 4 and 0 set waitForLoad and 6 sets startDemo. Every other value issues no
                // request but still does the flag-907 wait.
                c.V1 = (Byte)m.ReadU8(c.V0+10);
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1<4?1:0);
                    // Passes 1 to 0x8004DF34 whenever byte 1488 is nonzero, because the comparison
                    // is unsigned. One request (0x80060000-19452) is then issued on slot 908 and
                    // awaited, and 1488 is cleared.
                    c.A0 = (uint)(SByte)m.ReadU8(c.S0+1488);
                    c.A0 = (uint)(0<c.A0?1:0);
                    c.RA = 0x80016EDC;
                    Call(c, m, 0x8004DF34);
                    c.A0 = c.S0+908;
                    c.A1 = 0x80060000;
                    c.A1 = c.A1-19452;
                    c.RA = 0x80016EEC;
                    Call(c, m, 0x800472D4);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 0x80016EF4;
                        Call(c, m, 0x800833E8);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1<2?1:0);
                        if (c.V0 != 0 && (int)c.V1 >= 0) break;
                        Poll(c, m);
                    }
                    m.WriteU8(c.S0+1488, (Byte)0);
                } else {
                    c.V0 = (uint)((int)c.V1<4?1:0);
                    bool waitForLoad = false;
                    bool startDemo = false;
                    // For mode 4 and above, 4 picks waitForLoad with A0 taken from the base+50600
                    // test alone and 6 picks startDemo. Modes 5 and 7 upward pick neither.
                    if (c.V0 == 0) {
                        c.V0 = 4;
                        if (c.V1 == c.V0) {
                            c.V0 = 6;
                            waitForLoad = true;
                        } else {
                            c.V0 = 6;
                            if (c.V1 == c.V0) {
                                c.V0 = 1;
                                startDemo = true;
                            }
                        }
                    } else {
                        c.V0 = 4;
                        // Below 3, only mode 0 selects waitForLoad. A0 becomes 1 if either signed
                        // halfword (base+50600 or base+0x10AC0) is positive, and modes 1 and 2
                        // select nothing. Example: halfwords 0 and 5 give A0 = 0|1 = 1.
                        if (c.V1 == 0) {
                            c.V0 = 1;
                            c.V0 = 0x10000;
                            c.V0 = c.V0|2752;
                            c.V0 = c.A1+c.V0;
                            c.V0 = (uint)(short)m.ReadU16(c.V0);
                            c.V0 = (uint)(0<(int)c.V0?1:0);
                            c.A0 |= c.V0;
                            c.A0 = (uint)(0<c.A0?1:0);
                            waitForLoad = true;
                        }
                    }

                    // When flag 1488 is set, an extra request (0x80060000-18528) is issued and
                    // awaited only if A0 is 1, and 1488 is cleared either way. The request at
                    // 0x80060000-20980 then always runs, so with 1488 zero it is the only one.
                    if (waitForLoad) {
                        c.V0 = (uint)(SByte)m.ReadU8(c.S0+1488);
                        if (c.V0 != 0) {
                            if (c.A0 != 0) {
                                c.A0 = c.S0+908;
                                c.A1 = 0x80060000;
                                c.A1 = c.A1-18528;
                                c.RA = 0x80016E28;
                                Call(c, m, 0x800472D4);
                                while (true) {
                                    c.A0 = c.S0+908;
                                    c.RA = 0x80016E30;
                                    Call(c, m, 0x800833E8);
                                    c.V1 = c.V0;
                                    c.V0 = (uint)((int)c.V1<2?1:0);
                                    if (c.V0 != 0 && (int)c.V1 >= 0) break;
                                    Poll(c, m);
                                }
                            }
                            m.WriteU8(c.S0+1488, (Byte)0);
                        }
                        c.A0 = c.S0+908;
                        c.A1 = 0x80060000;
                        c.A1 = c.A1-20980;
                        c.RA = 0x80016E5C;
                        Call(c, m, 0x800472D4);
                        while (true) {
                            c.A0 = c.S0+908;
                            c.RA = 0x80016E64;
                            Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (uint)((int)c.V1<2?1:0);
                            if (c.V0 != 0) {
                                if ((int)c.V1 >= 0) break;
                                c.V0 = 1;
                            }
                            Poll(c, m);
                        }
                    } else if (startDemo) {
                        // Passes flag 1488 as 0 or 1 to 0x8004A718, awaits one request and clears
                        // 1488. It then stores the low byte of 0x8004A738's V0 in flag 1489, which
                        // entry_80017200's cases later read and clear.
                        c.A0 = (uint)(SByte)m.ReadU8(c.S0+1488);
                        c.A0 = (uint)(0<c.A0?1:0);
                        c.RA = 0x80016E90;
                        Call(c, m, 0x8004A718);
                        c.A0 = c.S0+908;
                        c.A1 = 0x80060000;
                        c.A1 = c.A1-20324;
                        c.RA = 0x80016EA0;
                        Call(c, m, 0x800472D4);
                        while (true) {
                            c.A0 = c.S0+908;
                            c.RA = 0x80016EA8;
                            Call(c, m, 0x800833E8);
                            c.V1 = c.V0;
                            c.V0 = (uint)((int)c.V1<2?1:0);
                            if (c.V0 != 0 && (int)c.V1 >= 0) break;
                            Poll(c, m);
                        }
                        m.WriteU8(c.S0+1488, (Byte)0);
                        c.RA = 0x80016EC8;
                        Call(c, m, 0x8004A738);
                        m.WriteU8(c.S0+1489, (Byte)c.V0);
                    }
                }

                // Every path except the early one ends here: flag 907 is set to 1 and slot 772 is
                // waited on as at the start.
                c.V0 = 1;
                m.WriteU8(c.S0+907, (Byte)c.V0);
                while (true) {
                    c.A0 = c.S0+772;
                    c.RA = 0x80016F20;
                    Call(c, m, 0x800833E8);
                    c.V1 = c.V0;
                    c.V0 = (uint)((int)c.V1<2?1:0);
                    if (c.V0 != 0) {
                        if ((int)c.V1 >= 0) break;
                        c.V0 = 1;
                    }
                    Poll(c, m);
                }

                c.V0 = 1;
                // Maps signed byte 1032 to the return code. A value of 1 gives 5 and 0 gives 11; 2
                // upward or any negative value gives 7.
                c.A0 = (uint)(SByte)m.ReadU8(c.S0+1032);
                if (c.A0 == c.V0) {
                    c.V1 = c.A0;
                    c.V0 = 5;
                } else {
                    c.V1 = c.A0;
                    c.V0 = (uint)((int)c.A0<2?1:0);
                    if (c.V0 == 0) {
                        c.V0 = 7;
                    } else {
                        c.V0 = 7;
                        if (c.A0 == 0) {
                            c.V0 = 11;
                        }
                    }
                }
            }

            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80016F80(CpuContext c, IMemory m) {
            // Leaf that only puts 6 in V0; it touches no frame, memory or other register.
            c.V0 = 6;
        }

        /// <summary>
        /// Runs three calls on a local buffer when the shared mode byte is 0, 3, 4 or 6, then maps
        /// the signed byte at 0x801F0000-2574 to V0. The buffer starts at SP+16 in a 1520-byte
        /// frame, covering the 1496 bytes below the RA saved at SP+1512. It goes as A0 to
        /// 0x80016B78, 0x80015F48 and 0x80016BD8 in that order, the last with A1 = 2. S0 is never
        /// used, so only RA is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_construct_run_teardown_then_pick_next_overlay(CpuContext c, IMemory m) {
            c.SP = c.SP - 1520;
            c.V0 = 0x801D0000;
            c.V0 = c.V0-26400;
            c.V1 = 49020;
            c.V0 = c.V0+c.V1;
            m.WriteU32(c.SP+1512, c.RA);
            c.V1 = (Byte)m.ReadU8(c.V0+10);
            c.A1 = c.A0;
            // Splits on the mode. At 5 and above only 6 runs the calls, 3 and 4 always run them,
            // and below 3 only 0 does. Example: mode 2 lands in the below-3 branch with V1 ≠ 0, so
            // no calls.
            c.V0 = (uint)((int)c.V1<5?1:0);
            bool runRace;
            if (c.V0 == 0) {
                c.A0 = c.V1;
                c.V0 = 6;
                runRace = c.A0 == c.V0;
                c.V0 = 0x801F0000;
            } else {
                c.A0 = c.V1;
                c.V0 = (uint)((int)c.V1<3?1:0);
                if (c.V0 == 0) {
                    runRace = true;
                } else {
                    runRace = c.V1 == 0;
                    c.V0 = 0x801F0000;
                }
            }

            if (runRace) {
                c.A0 = c.SP+16;
                c.RA = 0x80016FE4;
                Call(c, m, 0x80016B78);
                c.A0 = c.SP+16;
                c.RA = 0x80016FEC;
                Call(c, m, 0x80015F48);
                c.A0 = c.SP+16;
                c.A1 = 2;
                c.RA = 0x80016FF8;
                Call(c, m, 0x80016BD8);
                c.V0 = 0x801F0000;
            }

            // This byte sits next to the one entry_80016D30 checks at 0x801F0000-2575. A value of
            // 1 returns 2 and 3 returns 4. For any other value A0 is returned unchanged: the mode
            // byte if the calls were skipped, or whatever the callees left in A0. Example: mode 2
            // with byte 0 returns 2.
            c.V1 = (uint)(SByte)m.ReadU8(c.V0-2574);
            c.A0 = 1;
            c.V0 = (uint)((int)c.V1<2?1:0);
            if (c.V1 == c.A0) {
                c.A0 = 2;
            } else if (c.V0 != 0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                if (c.V1 != c.V0) {
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        c.A0 = 4;
                    }
                } else {
                    c.V0 = 3;
                }
            }

            c.RA = m.ReadU32(c.SP+1512);
            c.V0 = c.A0;
            c.SP = c.SP + 1520;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017048(CpuContext c, IMemory m) {
            // Returns the address of the word at 0x801C0000+27664 in V0. When that word is zero,
            // it first calls 0x80016328, then 0x80085B3C with A0 = the word's address and fixed
            // addresses in A1 and A2. When the word is nonzero, both calls are skipped. S0 holds
            // the address across the calls and is restored from the frame afterward.
            c.V0 = 0x801C0000;
            c.V1 = m.ReadU32(c.V0+27664);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.V0+27664;
            m.WriteU32(c.SP+20, c.RA);
            if (c.V1 == 0) {
                c.RA = 0x8001706C;
                Call(c, m, 0x80016328);
                c.A1 = 0x80030000;
                c.A2 = 0x800B0000;
                c.A0 = c.S0;
                c.A1 = c.A1-4032;
                c.A2 = c.A2-29344;
                c.RA = 0x80017084;
                Call(c, m, 0x80085B3C);
            }

            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017098(CpuContext c, IMemory m) {
            // Saves three bytes of the shared block into the object's halfwords, then overrides
            // them. Byte 15 goes to 1490 and becomes 100, byte 90 goes to 1492 and becomes 1, and
            // byte 13 goes to 1494 and becomes 0. entry_8001710C copies them back.
            c.V0 = 0x801D0000;
            c.V0 = c.V0-26400;
            c.V1 = 49020;
            c.A2 = c.V0+c.V1;
            c.V0 = (Byte)m.ReadU8(c.A2+15);
            m.WriteU16(c.A0+1490, (ushort)c.V0);
            c.V0 = (Byte)m.ReadU8(c.A2+90);
            c.A1 = 1;
            m.WriteU16(c.A0+1492, (ushort)c.V0);
            c.V0 = (Byte)m.ReadU8(c.A2+13);
            c.V1 = 300;
            m.WriteU16(c.A0+1494, (ushort)c.V0);
            c.V0 = 100;
            m.WriteU8(c.A2+15, (Byte)c.V0);
            c.V0 = c.A1;
            m.WriteU8(c.A2+13, (Byte)0);
            m.WriteU8(c.A2+90, (Byte)c.V0);
            // The loop bound is the saved byte-90 count, re-read from halfword 1492, and the index
            // starts at 1 so record 0 is left alone. Each pass zeroes byte 140 of a 208-byte
            // record starting at block+300. Example: a count of 3 clears block+440 and block+648
            // and returns V0 = block+716. A count of 0 or 1 clears nothing.
            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.A0+1492);
                c.V0 = (uint)((int)c.A1<(int)c.V0?1:0);
                if (c.V0 == 0) {
                    c.V0 = c.A2+c.V1;
                    return;
                }
                c.V0 = c.A2+c.V1;
                m.WriteU8(c.V0+140, (Byte)0);
                c.V1 = c.V1+208;
                c.A1 = c.A1+1;
                Poll(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001710C(CpuContext c, IMemory m) {
            // Restores bytes 13, 90 and 15 of the shared block from halfwords 1494, 1492 and 1490.
            // It also stores A1 as halfword 1496 and the low byte of A2 as the mode byte at offset
            // 10. entry_80016D30, entry_80017200 and
            // gt2_ovr1_race_construct_run_teardown_then_pick_next_overlay all branch on that mode
            // byte.
            c.V0 = 0x801D0000;
            c.V0 = c.V0-26400;
            c.V1 = 49020;
            c.A3 = c.V0+c.V1;
            m.WriteU16(c.A0+1496, (ushort)c.A1);
            m.WriteU8(c.A3+10, (Byte)c.A2);
            c.V0 = (uint)(short)m.ReadU16(c.A0+1494);
            c.A1 = 0;
            m.WriteU8(c.A3+13, (Byte)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.A0+1492);
            c.A2 = 1;
            m.WriteU8(c.A3+90, (Byte)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.A0+1490);
            c.V1 = 92;
            m.WriteU8(c.A3+15, (Byte)c.V0);
            // Using the restored count, sets byte 140 to 1 in every record from index 0, starting
            // at block+92+140 = block+232. Example: a count of 3 writes block+232, +440 and +648
            // and leaves V0 = block+716. Unlike entry_80017098's loop, record 0 is included here.
            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.A0+1492);
                c.V0 = (uint)((int)c.A1<(int)c.V0?1:0);
                if (c.V0 == 0) {
                    c.V0 = c.A3+c.V1;
                    return;
                }
                c.V0 = c.A3+c.V1;
                m.WriteU8(c.V0+140, (Byte)c.A2);
                c.V1 = c.V1+208;
                c.A1 = c.A1+1;
                Poll(c, m);
            }
        }

        /// <summary>
        /// Clears flag 907 on the object in A0, then waits on slot 772 until 0x800833E8 reports 0
        /// or 1, as entry_80016D30 does at its start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017174_gt2_01(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP+20, c.RA);
            m.WriteU8(c.S0+907, (Byte)0);
            while (true) {
                c.A0 = c.S0+772;
                c.RA = 0x80017190;
                Call(c, m, 0x800833E8);
                c.V1 = c.V0;
                c.V0 = (uint)((int)c.V1<2?1:0);
                if (c.V0 != 0 && (int)c.V1 >= 0) break;
                Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Same wait as entry_80017174_gt2_01, but sets flag 907 to 1 first, matching the closing
        /// step of entry_80016D30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800171B8(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            m.WriteU32(c.SP+16, c.S0);
            c.S0 = c.A0;
            c.V0 = 1;
            m.WriteU32(c.SP+20, c.RA);
            m.WriteU8(c.S0+907, (Byte)c.V0);
            while (true) {
                c.A0 = c.S0+772;
                c.RA = 0x800171D8;
                Call(c, m, 0x800833E8);
                c.V1 = c.V0;
                c.V0 = (uint)((int)c.V1<2?1:0);
                if (c.V0 != 0 && (int)c.V1 >= 0) break;
                Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017200(CpuContext c, IMemory m) {
            c.SP = c.SP - 24;
            c.V0 = 0x801D0000;
            c.V0 = c.V0-26400;
            c.V1 = 49020;
            c.V0 = c.V0+c.V1;
            m.WriteU32(c.SP+20, c.RA);
            m.WriteU32(c.SP+16, c.S0);
            c.V0 = (Byte)m.ReadU8(c.V0+10);
            // Subtracts 1 from the mode and compares it unsigned against 11, so only modes 1–11
            // reach the table. Mode 0 wraps to 0xFFFFFFFF and, like 12 and above, goes straight to
            // the epilogue. The table at 0x80030000-4008 holds one 4-byte address per mode; mode 3
            // reads table+8, and the switch takes the case whose address matches.
            c.V1 = c.V0-1;
            c.V0 = (uint)(c.V1<11?1:0);
            c.S0 = c.A0;
            if (c.V0 != 0) {
                c.V0 = 0x80030000;
                c.V0 = c.V0-4008;
                c.V1 = c.V1<<2;
                c.V1 = c.V1+c.V0;
                c.V0 = m.ReadU32(c.V1+0);
                switch (c.V0) {
                // Issues the request at 0x80060000-11448 on slot 908 and waits for status 0 or 1.
                case 0x80017254:
                    c.A0 = c.S0+908;
                    c.A1 = 0x80060000;
                    c.A1 = c.A1-11448;
                    c.RA = 0x80017264;
                    Call(c, m, 0x800472D4);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 0x8001726C;
                        Call(c, m, 0x800833E8);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1<2?1:0);
                        if (c.V0 != 0 && (int)c.V1 >= 0) break;
                        Poll(c, m);
                    }
                    break;

                // If flag 1489 is set and the incoming A1 is nonzero, issues 0x80060000-18528,
                // then a second request chosen by the signed halfword at base+50452+2. Below 2 it
                // uses -10920, otherwise -11064, and each request is awaited. 1489 is cleared even
                // when A1 was zero, and the -20980 request follows on every path.
                case 0x8001728C:
                    c.V0 = (uint)(SByte)m.ReadU8(c.S0+1489);
                    if (c.V0 == 0) {
                        c.A0 = c.S0+908;
                    } else {
                        c.A0 = c.S0+908;
                        if (c.A1 != 0) {
                            c.A1 = 0x80060000;
                            c.A1 = c.A1-18528;
                            c.RA = 0x800172B0;
                            Call(c, m, 0x800472D4);
                            while (true) {
                                c.A0 = c.S0+908;
                                c.RA = 0x800172B8;
                                Call(c, m, 0x800833E8);
                                c.V1 = c.V0;
                                c.V0 = (uint)((int)c.V1<2?1:0);
                                if (c.V0 != 0) {
                                    if ((int)c.V1 >= 0) break;
                                    c.V0 = 0x801D0000;
                                }
                                Poll(c, m);
                            }
                            c.V0 = 0x801D0000;
                            c.V0 = c.V0-26400;
                            c.V1 = 50452;
                            c.V0 = c.V0+c.V1;
                            c.V0 = (uint)(short)m.ReadU16(c.V0+2);
                            c.V0 = (uint)((int)c.V0<2?1:0);
                            if (c.V0 != 0) {
                                c.A1 = 0x80060000;
                                c.A0 = c.S0+908;
                                c.A1 = c.A1-10920;
                            } else {
                                c.A1 = 0x80060000;
                                c.A0 = c.S0+908;
                                c.A1 = c.A1-11064;
                            }
                            c.RA = 0x80017310;
                            Call(c, m, 0x800472D4);
                            while (true) {
                                c.A0 = c.S0+908;
                                c.RA = 0x80017318;
                                Call(c, m, 0x800833E8);
                                c.V1 = c.V0;
                                c.V0 = (uint)((int)c.V1<2?1:0);
                                if (c.V0 != 0 && (int)c.V1 >= 0) break;
                                Poll(c, m);
                            }
                        }
                        m.WriteU8(c.S0+1489, (Byte)0);
                        c.A0 = c.S0+908;
                    }
                    c.A1 = 0x80060000;
                    c.A1 = c.A1-20980;
                    c.RA = 0x80017344;
                    Call(c, m, 0x800472D4);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 0x8001734C;
                        Call(c, m, 0x800833E8);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1<2?1:0);
                        if (c.V0 != 0 && (int)c.V1 >= 0) break;
                        Poll(c, m);
                    }
                    break;

                // Same sequence as mode 3 in entry_80016D30 (0x8004DF34, then the -19452 request),
                // but gated and cleared through flag 1489 rather than 1488.
                case 0x8001736C:
                    c.A0 = (uint)(SByte)m.ReadU8(c.S0+1489);
                    c.A0 = (uint)(0<c.A0?1:0);
                    c.RA = 0x80017378;
                    Call(c, m, 0x8004DF34);
                    c.A0 = c.S0+908;
                    c.A1 = 0x80060000;
                    c.A1 = c.A1-19452;
                    c.RA = 0x80017388;
                    Call(c, m, 0x800472D4);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 0x80017390;
                        Call(c, m, 0x800833E8);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1<2?1:0);
                        if (c.V0 != 0 && (int)c.V1 >= 0) break;
                        Poll(c, m);
                    }
                    m.WriteU8(c.S0+1489, (Byte)0);
                    break;

                // Like the 0x8001728C case without the second request. It issues -18528 only when
                // flag 1489 and A1 are both nonzero, clears 1489, then issues the -11448 request.
                case 0x800173B0:
                    c.V0 = (uint)(SByte)m.ReadU8(c.S0+1489);
                    if (c.V0 == 0) {
                        c.A0 = c.S0+908;
                    } else {
                        c.A0 = c.S0+908;
                        if (c.A1 != 0) {
                            c.A1 = 0x80060000;
                            c.A1 = c.A1-18528;
                            c.RA = 0x800173D4;
                            Call(c, m, 0x800472D4);
                            while (true) {
                                c.A0 = c.S0+908;
                                c.RA = 0x800173DC;
                                Call(c, m, 0x800833E8);
                                c.V1 = c.V0;
                                c.V0 = (uint)((int)c.V1<2?1:0);
                                if (c.V0 != 0 && (int)c.V1 >= 0) break;
                                Poll(c, m);
                            }
                        }
                        m.WriteU8(c.S0+1489, (Byte)0);
                        c.A0 = c.S0+908;
                    }
                    c.A1 = 0x80060000;
                    c.A1 = c.A1-11448;
                    c.RA = 0x80017408;
                    Call(c, m, 0x800472D4);
                    while (true) {
                        c.A0 = c.S0+908;
                        c.RA = 0x80017410;
                        Call(c, m, 0x800833E8);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1<2?1:0);
                        if (c.V0 != 0 && (int)c.V1 >= 0) break;
                        Poll(c, m);
                    }
                    break;

                // Issues nothing and falls through to the epilogue.
                case 0x80017428:
                    break;

                // Any other table word is called as an address, and this method returns right
                // after. The RA/S0 restore and SP release below do not run on this path.
                default:
                    Call(c, m, c.V0);
                    return;
                }
            }

            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs the body of the 0x80017254 case, then a 24-byte epilogue. It saves nothing itself,
        /// so S0 must already hold the object and SP+16/SP+20 must hold the caller's S0 and RA, as
        /// entry_80017200's prologue lays them out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80017254(CpuContext c, IMemory m) {
            c.A0 = c.S0+908;
            c.A1 = 0x80060000;
            c.A1 = c.A1-11448;
            c.RA = 0x80017264;
            Call(c, m, 0x800472D4);
            while (true) {
                c.A0 = c.S0+908;
                c.RA = 0x8001726C;
                Call(c, m, 0x800833E8);
                c.V1 = c.V0;
                c.V0 = (uint)((int)c.V1<2?1:0);
                if (c.V0 != 0 && (int)c.V1 >= 0) break;
                Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP+20);
            c.S0 = m.ReadU32(c.SP+16);
            c.SP = c.SP + 24;
        }
    }
}
