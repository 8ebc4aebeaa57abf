/*
 * Works on a CpuContext register set and an IMemory address space: arguments arrive in A0–A3 and
 * stack slots, results leave in V0, and other routines are reached through Dispatcher.Call by
 * absolute address. The three loop methods step a 16-bit counter at S0 while a pass counter
 * starting at 3 stays positive, polling interrupts between passes and ending early when a masked
 * word has none of the bits of 2560 set. After the loop they clamp the counter to a limit and
 * return 1 in V0 if it was within it, or 0 after clamping. func_8002AAF0 returns 0 or 1 from a
 * byte at a fixed base and a halfword at A0; the last three methods read that same base. The
 * remaining methods build a stack frame, fill a structure and make a fixed series of dispatched
 * calls whose arguments come from clamped and scaled inputs.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002A880(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A0 counts the remaining passes; starting at 3, at most three passes run, fewer if
            // the bit test below ends the loop.
            c.A0 = 3u; // a0 = 3

            while (true) {
                // The counter is read unsigned for the increment, so 65535 wraps to 0 when written
                // back.
                c.V0 = (uint)(ushort)m.ReadU16(c.S0);
                c.V1 = m.ReadU32(c.S2);
                c.V0 = c.V0 + 1;
                m.WriteU16(c.S0, (ushort)(c.V0));
                // Only the bits of 2560 in the word at S2 matter: if any is set the loop keeps
                // counting down, if none is set A0 becomes 0 and this pass is the last. Either way
                // the counter has already advanced once on this pass.
                c.V0 = c.V1 & 2560u;
                if (c.V0 != 0u) {
                    c.A0 = c.A0 - 1u;
                } else {
                    c.A0 = c.A0 - 1u;
                    c.A0 = 0u;
                }
                // Signed test, so a pass count of 0 ends the loop before Irq.Poll; polling happens
                // only between passes, never after the last one.
                if ((int)c.A0 <= 0) break;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            // The counter is re-read as signed, so values from 32768 up count as negative and pass
            // the limit test. Example: 196 with the bit test failing on the first pass becomes
            // 197, is below 199, and V0 is 1; 198 with bits set on all three passes becomes 201,
            // is rewritten as 198, and V0 is 0.
            c.V0 = (uint)(short)m.ReadU16(c.S0);
            c.V0 = ((int)c.V0 < 199) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 198u;
                c.V0 = 1u;
            } else {
                c.V0 = 198u;
                m.WriteU16(c.S0, (ushort)(c.V0));
                c.V0 = 0u;
            }

            // Restores RA and S0–S3 from the 40-byte frame at SP and releases it, so that frame
            // must already hold them at these offsets on entry.
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002A8C8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // S1 is the pass counter here, and V1 holds 229, the value at which the counter is
            // held.
            c.S1 = 3u; // s1 = 3
            c.V1 = 229u; // v1 = 229

            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.S0);
                c.A0 = (uint)(ushort)m.ReadU16(c.S0);
                // Away from 229 the counter advances once per pass and the bit test on the word at
                // S2 decides whether another pass follows, as in entry_8002A880.
                if (c.V0 != c.V1) {
                    c.V0 = c.A0 + 1u;
                    c.V1 = m.ReadU32(c.S2);
                    m.WriteU16(c.S0, (ushort)(c.V0));
                    c.V0 = c.V1 & 2560u;
                    if (c.V0 != 0u) {
                        c.S1 = c.S1 - 1u;
                    } else {
                        c.S1 = c.S1 - 1u;
                        c.S1 = 0u;
                    }
                } else {
                    // At 229 the counter does not advance by itself: only when the word at S2 + 4
                    // has a bit of 2560 set is 2147878976 called with A0 = 1, after which the
                    // counter moves to 230. Either way S1 becomes 0, so this pass is the last.
                    c.V0 = c.A0 + 1u;
                    c.V1 = m.ReadU32(c.S2 + 4);
                    c.V0 = c.V1 & 2560u;
                    if (c.V0 == 0u) {
                        c.S1 = 0u;
                    } else {
                        c.S1 = 0u; // s1 = 0
                        c.A0 = 1u; // a0 = 1
                        c.RA = 2147657980u; // ra = 2147657980
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                        // The counter is read again after the call rather than reusing A0, so any
                        // change the dispatched routine made to it is picked up.
                        c.V0 = (uint)(ushort)m.ReadU16(c.S0);
                        c.V0 = c.V0 + 1u;
                        m.WriteU16(c.S0, (ushort)(c.V0));
                    }
                }
                if ((int)c.S1 <= 0) break;
                // V1 was overwritten by the word read from S2 or S2 + 4, so 229 is reloaded before
                // the next comparison.
                c.V1 = 229u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            c.V1 = 229u; // v1 = 229
            // Same limit rule with 230: values below 231 give V0 = 1; a larger value such as 240
            // is written back as 230 and gives V0 = 0.
            c.V0 = (uint)(short)m.ReadU16(c.S0);
            c.V0 = (uint)((int)c.V0 < 231 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 230u; // v0 = 230
                c.V0 = 1u; // v0 = 1
            } else {
                c.V0 = 230u; // v0 = 230
                m.WriteU16(c.S0, (ushort)(c.V0));
                c.V0 = 0u; // v0 = 0
            }

            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002A94C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // S1 is the pass counter; each pass classifies the counter at S0 before stepping it.
            c.S1 = 3u; // s1 = 3

            while (true) {
                bool checkHold;
                bool callFirst = false;
                // 315, 441 and 567 are hold values treated like 229 in entry_8002A8C8; 158 is
                // stepped normally but first triggers a call; every other value is just stepped.
                // Values below 316 are split from larger ones first.
                c.V1 = (uint)(short)m.ReadU16(c.S0);
                c.V0 = 315u;
                if (c.V1 == c.V0) {
                    c.V0 = ((int)c.V1 < 316) ? 1u : 0u;
                    checkHold = true;
                } else {
                    c.V0 = ((int)c.V1 < 316) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 158u;
                        c.V0 = 441u;
                        if (c.V1 == c.V0) {
                            c.V0 = 567u;
                            checkHold = true;
                        } else {
                            c.V0 = 567u;
                            checkHold = c.V1 == c.V0;
                        }
                    } else {
                        c.V0 = 158u;
                        checkHold = false;
                        callFirst = c.V1 == c.V0;
                    }
                }

                // Hold path: the counter moves only when the word at S2 + 4 has a bit of 2560 set,
                // and then after a call to 2147878976 with A0 = 1; S1 is zeroed in both cases, so
                // the loop ends.
                if (checkHold) {
                    c.V1 = m.ReadU32(c.S2 + 4);
                    c.V0 = c.V1 & 2560u;
                    if (c.V0 == 0u) {
                        c.S1 = 0u;
                    } else {
                        c.S1 = 0u; // s1 = 0
                        c.A0 = 1u; // a0 = 1
                        c.RA = 2147658152u; // ra = 2147658152
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                        c.V0 = (uint)(ushort)m.ReadU16(c.S0);
                        c.V0 = c.V0 + 1u;
                        m.WriteU16(c.S0, (ushort)(c.V0));
                    }
                } else {
                    // At 158 the routine at 2147656612 runs with A0 = S0 + 2, the halfword after
                    // the counter, before the counter is re-read and stepped.
                    if (callFirst) {
                        c.A0 = c.S0 + 2; // a0 = s0 + 2
                        c.RA = 2147658180u; // ra = 2147658180
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147656612u);
                    }
                    c.V0 = (uint)(ushort)m.ReadU16(c.S0);
                    c.V1 = m.ReadU32(c.S2);
                    c.V0 = c.V0 + 1u;
                    m.WriteU16(c.S0, (ushort)(c.V0));
                    c.V0 = c.V1 & 2560u;
                    if (c.V0 != 0u) {
                        c.S1 = c.S1 - 1u;
                    } else {
                        c.S1 = c.S1 - 1u;
                        c.S1 = 0u;
                    }
                }

                // Runs on every pass, whichever path was taken, and comes before the exit test, so
                // it also runs on the final pass.
                c.A0 = c.S0 + 2; // a0 = s0 + 2
                c.RA = 2147658220u; // ra = 2147658220
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147656620u);
                if ((int)c.S1 <= 0) break;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            // The limit depends on the signed halfword at S3 + 2: below 2 it is 315, otherwise
            // 568. The XOR inverts the less-than flag, so V0 is 0 when the 315 limit applies.
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 2);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
            if (c.V0 == 0u) {
                c.V1 = 315u;
            } else {
                c.V1 = 315u;
                c.V1 = 568u;
            }
            c.V0 = (uint)(short)m.ReadU16(c.S0);
            // V0 ends as 1 when the counter is at or below the limit. Example: the halfword at S3
            // + 2 is 1 and the counter is 317, so 315 < 317, the counter is rewritten as 315 and
            // V0 is 0; a counter of exactly 315 returns 1 unchanged.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 0u;
                c.V0 = 1u;
            } else {
                c.V0 = 0u;
                m.WriteU16(c.S0, (ushort)(c.V1));
            }

            // Same 40-byte frame release as the other two loop methods.
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002AAF0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Forms 2149384192 - 26400 + 49020 = 2149406812, the base entry_8002ACE0 builds as
            // 2149384192 + 22620 and entry_8002AF8C keeps in S7, and reads the byte 10 bytes into
            // it.
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)m.ReadU8(c.V0 + 10);
            // A1 is the result, defaulting to 1; V0 is set from it at the end, and A2 is left
            // holding the byte.
            c.A1 = 1u;
            c.V0 = 3u;
            if (c.V1 == c.V0) {
                c.A2 = c.V1;
            } else {
                bool checkSpeed;
                c.A2 = c.V1;
                // Tracing the branches, bytes 1, 3, 6 and 10 return 1 with no further check; every
                // other byte value falls through to the halfword test below.
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 6u;
                    if (c.A2 == c.V0) {
                        c.V0 = 10u;
                        checkSpeed = false;
                    } else {
                        c.V0 = 10u;
                        checkSpeed = c.A2 != c.V0;
                    }
                } else {
                    c.V0 = 6u;
                    checkSpeed = c.V1 != c.A1;
                }

                if (checkSpeed) {
                    // The halfword at A0 is compared as signed: 150 or more gives 0, and anything
                    // below, including values from 32768 upward, keeps 1.
                    c.V0 = (uint)(short)m.ReadU16(c.A0);
                    c.V0 = (uint)((int)c.V0 < 150 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A1 = 0u;
                    }
                }
            }

            c.V0 = c.A1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002AB60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reserves an 80-byte frame, saves RA and S0–S3, and keeps A0 in S2 and A1 in S0.
            c.SP = c.SP - 80;
            m.WriteU32(c.SP + 64, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 56, c.S0);
            c.S0 = c.A1;
            c.V0 = (uint)((int)c.S0 < 150 ? 1 : 0);
            m.WriteU32(c.SP + 72, c.RA);
            m.WriteU32(c.SP + 68, c.S3);
            // A1 values of 150 or more (signed) skip all work: the frame is still built and
            // released, but no calls are made.
            if (c.V0 == 0u) {
                m.WriteU32(c.SP + 60, c.S1);
            } else {
                m.WriteU32(c.SP + 60, c.S1);
                // The structure at SP + 24 is set up by 2147921000 with A1 = -1. S3 = 2149318656 +
                // 27801 is the A1 of every call to 2147921332 below.
                c.A0 = c.SP + 24;
                c.A1 = uint.MaxValue;
                c.V0 = 2149318656u;
                c.S3 = c.V0 + 27801;
                c.RA = 2147658652u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
                c.S1 = c.SP + 24;
                c.A0 = c.S1;
                c.A1 = 2148073472u;
                c.A1 = c.A1 + 12604;
                // The caller's A0 is stored 16 bytes into the structure before 2147998336 is
                // called with the structure and 2148073472 + 12604.
                m.WriteU32(c.S1 + 16, c.S2);
                c.RA = 2147658676u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
                // The word at offset 12 is masked with 0xFF9FFFFF and ORed with 0x200000, so bits
                // 21 and 22 end up 01 whatever they were. S2 starts as 0xA376E, the value the
                // final call uses when A1 is below 80.
                c.V1 = 4288610304u;
                c.V1 = c.V1 | 65535u;
                c.S2 = 655360u;
                c.S2 = c.S2 | 14190u;
                c.V0 = m.ReadU32(c.S1 + 12);
                c.A2 = c.S0 - 80;
                c.V0 = c.V0 & c.V1;
                c.V1 = 2097152u;
                c.V0 = c.V0 | c.V1;
                // A2 = A1 - 80 selects one of three cases: below 80, 80 to 91, or 92 to 149.
                if ((int)c.A2 < 0) {
                    m.WriteU32(c.S1 + 12, c.V0);
                } else {
                    m.WriteU32(c.S1 + 12, c.V0);
                    c.V0 = ((int)c.A2 < 12) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.A0 = 2147680256u;
                        // k = A1 - 92 is clamped to 0..12. The clamp at 0 has no effect here
                        // because A1 is at least 92; A1 = 110 gives k = 18, which is clamped to
                        // 12.
                        c.A2 = c.S0 - 92;
                        if ((int)c.A2 >= 0) {
                            c.V0 = ((int)c.A2 < 13) ? 1u : 0u;
                        } else {
                            c.V0 = ((int)c.A2 < 13) ? 1u : 0u;
                            c.A2 = 0u;
                            c.V0 = ((int)c.A2 < 13) ? 1u : 0u;
                        }
                        if (c.V0 != 0u) {
                            c.A0 = 715784192u;
                        } else {
                            c.A0 = 715784192u;
                            c.A2 = 12u;
                        }
                        c.A0 = c.A0 | 43691u;
                        // From k, the byte 144 - 12k is repeated in the three low bytes with 0x02
                        // on top. The offset d = 8k / 12, rounded down, comes from multiplying by
                        // 0x2AAAAAAB (HI is the value divided by 6), halving and subtracting the
                        // sign bit. Example: k = 3 gives byte 108 and d = 2; k = 12 gives byte 0
                        // and d = 8.
                        c.V1 = c.A2 << 1;
                        c.V1 = c.V1 + c.A2;
                        c.V1 = c.V1 << 2;
                        c.V0 = 144u;
                        c.V0 = c.V0 - c.V1;
                        c.A2 = c.A2 << 3;
                        c.V1 = c.V0 << 8;
                        long a = (long)(int)c.A2 * (long)(int)c.A0;
                        c.LO = (uint)a; c.HI = (uint)(a >> 32);
                        c.V1 = c.V0 | c.V1;
                        c.V0 = c.V0 << 16;
                        c.V1 = c.V1 | c.V0;
                        c.V0 = 33554432u;
                        c.S2 = c.V1 | c.V0;
                        c.A0 = c.S1;
                        c.A1 = c.S3;
                        c.A3 = 130u;
                        c.A2 = (uint)((int)c.A2 >> 31);
                        // The packed value goes to offset 20, and the fifth-argument slot at SP +
                        // 16 is zeroed before each call to 2147921332.
                        m.WriteU32(c.S1 + 20, c.S2);
                        m.WriteU32(c.SP + 16, 0u);
                        c.T0 = c.HI;
                        c.S0 = (uint)((int)c.T0 >> 1);
                        c.S0 = c.S0 - c.A2;
                        c.A2 = 160u;
                        c.A2 = c.A2 - c.S0;
                        c.RA = 2147658896u;
                        // Two calls at A2 = 160 - d and 160 + d, with A3 = 130, come before the
                        // centred call made after the branches.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);
                        c.A0 = c.S1;
                        c.A1 = c.S3;
                        c.A2 = c.S0 + 160;
                        c.A3 = 130u;
                        m.WriteU32(c.SP + 16, 0u);
                        c.RA = 2147658920u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);
                    } else {
                        // For A1 from 80 to 91, the value for offset 20 comes from 2147923272
                        // instead, given two fixed addresses, A2 = A1 - 80 (0 to 11) and A3 = 12.
                        c.A0 = 2147680256u;
                        c.A0 = c.A0 - 2552;
                        c.A1 = 2147680256u;
                        c.A1 = c.A1 - 2548;
                        c.A3 = 12u;
                        c.RA = 2147658752u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
                        c.S2 = c.V0;
                    }
                }
                // Every A1 below 150 ends with this call at A2 = 160, A3 = 130, after the S2 from
                // whichever case ran is stored at offset 20.
                c.A0 = c.SP + 24;
                c.A1 = c.S3;
                c.A2 = 160u;
                c.A3 = 130u;
                m.WriteU32(c.A0 + 20, c.S2);
                m.WriteU32(c.SP + 16, 0u);
                c.RA = 2147658948u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);
            }

            c.RA = m.ReadU32(c.SP + 72);
            c.S3 = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP = c.SP + 80;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002ACE0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reserves 152 bytes and saves RA, FP and S0–S7. A0 goes to the caller's slot at SP +
            // 152, A1 to S4, A2 to S7 and A3 to S2; the fifth to eighth arguments are read from SP
            // + 168, 172, 176 and 180.
            c.SP = c.SP - 152;
            m.WriteU32(c.SP + 128, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 140, c.S7);
            c.S7 = c.A2;
            m.WriteU32(c.SP + 120, c.S2);
            c.S2 = c.A3;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400;
            m.WriteU32(c.SP + 144, c.FP);
            // FP holds 8, the cap for A1: S4 becomes 8 - min(A1, 8) under a signed compare. So A1
            // = 5 gives 3, A1 = 12 gives 0, and a negative A1 gives more than 8.
            c.FP = 8u;
            m.WriteU32(c.SP + 124, c.S3);
            c.S3 = m.ReadU32(c.SP + 176);
            c.V0 = ((int)c.FP < (int)c.S4) ? 1u : 0u;
            m.WriteU32(c.SP + 148, c.RA);
            m.WriteU32(c.SP + 136, c.S6);
            m.WriteU32(c.SP + 132, c.S5);
            m.WriteU32(c.SP + 116, c.S1);
            m.WriteU32(c.SP + 112, c.S0);
            if (c.V0 == 0u) {
                m.WriteU32(c.SP + 152, c.A0);
            } else {
                m.WriteU32(c.SP + 152, c.A0);
                c.S4 = c.FP;
            }
            c.S4 = c.FP - c.S4;
            // S3, the seventh argument, is the structure the following calls fill. It is first
            // passed with 2148073472 + 12592 to 2147998336, the routine entry_8002AB60 also calls.
            c.A0 = c.S3;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12592;
            // Layout values from A2 (S7): S6 = 4·S7 + 18 and S0 = 24·S7; for example, S7 = 2 gives
            // 26 and 48.
            c.V0 = c.S7 << 2;
            c.S6 = c.V0 + 18;
            c.S0 = c.S7 << 1;
            c.S0 = c.S0 + c.S7;
            c.S0 = c.S0 << 3;
            c.RA = 2147659104u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
            c.T0 = 4288610304u;
            c.T0 = c.T0 | 65535u;
            c.V1 = 33554432u;
            c.V1 = c.V1 | 18032u;
            c.A0 = c.S3;
            c.A1 = c.SP + 32;
            c.A2 = c.S6;
            // SP + 32 becomes a one-character, zero-terminated string whose byte is S7 + 49, the
            // ASCII digit '1' when S7 is 0.
            c.V0 = c.S7 + 49;
            m.WriteU8(c.SP + 32, (byte)c.V0);
            m.WriteU8(c.SP + 33, (byte)0);
            // Offset 20 gets 0x2004670, and bits 21 and 22 of offset 12 are set to 01 as in
            // entry_8002AB60. The string then goes to 2147921040 with A2 = S6, A3 = 24·S7 + 81 and
            // 1 in the fifth slot.
            c.V0 = m.ReadU32(c.S3 + 12);
            c.A3 = c.S0 + 81;
            m.WriteU32(c.S3 + 20, c.V1);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.T0;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S3 + 12, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147659184u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            // Offset 20 becomes 0x606060 for the next call; S5 = 24·S7 + 74 is kept for three
            // later calls.
            c.V0 = 6291456u;
            c.V0 = c.V0 | 24672u;
            c.S5 = c.S0 + 74;
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 27392;
            // A3 (S2) selects two entries: A0 steps 2880 bytes per unit from 2148177152, and V1
            // steps 208 bytes per unit from the base 2149406812 plus 92. S1 = A0 + 392 is then
            // read at offsets 1588, 1832 and 1964.
            c.V1 = c.S2 << 1;
            c.V1 = c.V1 + c.S2;
            m.WriteU32(c.S3 + 20, c.V0);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 6;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S2;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + 92;
            c.T1 = 2149384192u;
            c.T1 = c.T1 + 22620;
            c.V1 = c.V1 + c.T1;
            // Only when both the eighth argument and A3 are 0 is offset 20 replaced with 0x70543A
            // before the next call; otherwise it keeps 0x606060.
            c.T1 = m.ReadU32(c.SP + 180);
            if (c.T1 != 0u) {
                c.S1 = c.A0 + 392;
                c.A0 = c.S3;
            } else {
                c.S1 = c.A0 + 392;
                if (c.S2 != 0u) {
                    c.A0 = c.S3;
                } else {
                    c.A0 = c.S3;
                    c.V0 = 7340032u;
                    c.V0 = c.V0 | 21562u;
                    m.WriteU32(c.S3 + 20, c.V0);
                    c.A0 = c.S3;
                }
            }

            // Passes the address 144 bytes further into the selected 208-byte entry, with A2 = S6
            // + 13, A3 = S5 + 7 and -1 in the fifth slot.
            c.A1 = c.V1 + 144;
            c.A2 = c.S6 + 13;
            c.A3 = c.S5 + 7;
            c.V0 = uint.MaxValue;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147659324u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            // Compares the word at S1 + 1964 with the sixth argument; when they match, only
            // 2147911476 runs on the string buffer with that word.
            c.S0 = m.ReadU32(c.S1 + 1964);
            c.T1 = m.ReadU32(c.SP + 172);
            if (c.T1 != c.S0) {
                // Otherwise the buffer is filled through 2148060892 from 2149318656 + 27818, kept
                // in S2 so that S2 + 19 and S2 + 10 can be passed below. If the byte at S1 + 1832
                // is non-zero, 2147912452 is also called with the sixth argument and the stored
                // word.
                c.A0 = c.SP + 32;
                c.V0 = 2149318656u;
                c.S2 = c.V0 + 27818;
                c.A1 = c.S2;
                c.RA = 2147659376u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
                c.V0 = (uint)m.ReadU8(c.S1 + 1832);
                if (c.V0 == 0u) {
                    c.A0 = c.SP + 32;
                } else {
                    c.A0 = c.SP + 32;
                    c.A1 = m.ReadU32(c.SP + 172);
                    c.A2 = c.S0;
                    c.RA = 2147659404u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147912452u);
                }
                // S0 = fifth argument minus the signed halfword at S1 + 1588, compared unsigned. A
                // difference of 0 or 1 adds nothing. Any other value, including a negative one
                // that wraps, calls 2148060980 with S2 + 19 and S0 - 1, and exactly 2 adds a
                // second call with S2 + 10.
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 1588);
                c.V1 = m.ReadU32(c.SP + 168);
                c.S0 = c.V1 - c.V0;
                c.V0 = (uint)(c.S0 < 2u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.S3;
                } else {
                    c.A0 = c.S3;
                    c.A0 = c.SP + 32;
                    c.A1 = c.S2 + 19;
                    c.A2 = c.S0 - 1u;
                    c.RA = 2147659448u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
                    c.V0 = 2u;
                    if (c.S0 != c.V0) {
                        c.A0 = c.S3;
                    } else {
                        c.A0 = c.S3;
                        c.A0 = c.SP + 32;
                        c.A1 = c.S2 + 10;
                        c.RA = 2147659472u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
                        c.A0 = c.S3;
                    }
                }
            } else {
                c.A0 = c.SP + 32;
                c.A1 = c.S0;
                c.RA = 2147659352u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147911476u);
                c.A0 = c.S3;
            }

            // Every branch leaves A0 = S3. The buffer goes to 2147922932 at A2 = 4·S7 + 280, A3 =
            // S5 + 7, with 7, 6, 1 and 0 in the four stack slots.
            c.A1 = c.SP + 32;
            c.S0 = c.S7 << 2;
            c.A2 = c.S0 + 280;
            c.A3 = c.S5 + 7;
            c.V0 = 7u;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 6u;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 24, c.V0);
            m.WriteU32(c.SP + 28, 0u);
            c.RA = 2147659524u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147922932u);
            c.A0 = 2147680256u;
            c.A0 = c.A0 - 2540;
            c.A1 = 2147680256u;
            c.A1 = c.A1 - 2536;
            c.A2 = c.S4;
            c.A3 = c.FP;
            // Halfwords at SP + 100..106 hold 4·S7 + 172, S5, 304 and 22. They follow the word at
            // SP + 96, which receives the result of 2147923272, called with two fixed addresses,
            // A2 = S4 and A3 = 8.
            c.V0 = 304u;
            m.WriteU16(c.SP + 104, (ushort)c.V0);
            c.V0 = 22u;
            c.S0 = c.S0 + 172;
            m.WriteU16(c.SP + 106, (ushort)c.V0);
            m.WriteU16(c.SP + 100, (ushort)c.S0);
            m.WriteU16(c.SP + 102, (ushort)c.S5);
            c.RA = 2147659580u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
            // The 12-byte block at SP + 96 is passed with 32 to 2147910652. The first argument is
            // reloaded from SP + 152 because A0 has been reused since entry; it is then passed
            // with 0 to 2147998276.
            c.A1 = c.SP + 96;
            c.A0 = m.ReadU32(c.SP + 152);
            c.A2 = 32u;
            m.WriteU32(c.SP + 96, c.V0);
            c.RA = 2147659600u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147910652u);
            c.A0 = m.ReadU32(c.SP + 152);
            c.A1 = 0u;
            c.RA = 2147659612u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
            // Restores the ten saved registers and releases the 152-byte frame.
            c.RA = m.ReadU32(c.SP + 148);
            c.FP = m.ReadU32(c.SP + 144);
            c.S7 = m.ReadU32(c.SP + 140);
            c.S6 = m.ReadU32(c.SP + 136);
            c.S5 = m.ReadU32(c.SP + 132);
            c.S4 = m.ReadU32(c.SP + 128);
            c.S3 = m.ReadU32(c.SP + 124);
            c.S2 = m.ReadU32(c.SP + 120);
            c.S1 = m.ReadU32(c.SP + 116);
            c.S0 = m.ReadU32(c.SP + 112);
            c.SP = c.SP + 152;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002AF8C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reserves 144 bytes and saves RA, FP and S0–S7. A0 is kept in FP, A1 in S3, A2 in S2
            // and A3 in S5; the fifth argument is at SP + 160, the sixth (read into S1) at SP +
            // 164, and the seventh slot is at SP + 168.
            c.SP = c.SP - 144;
            m.WriteU32(c.SP + 136, c.FP);
            c.FP = c.A0;
            m.WriteU32(c.SP + 116, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 112, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 124, c.S5);
            c.S5 = c.A3;
            c.V0 = m.ReadU32(c.SP + 168);
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020u;
            m.WriteU32(c.SP + 132, c.S7);
            // S7 is the same base 2149406812 that func_8002AAF0 and entry_8002ACE0 use.
            c.S7 = c.V0 + c.V1;
            c.V1 = 8u;
            m.WriteU32(c.SP + 108, c.S1);
            c.S1 = m.ReadU32(c.SP + 164);
            // Same clamp as entry_8002ACE0: S3 = 8 - min(A1, 8), with a signed compare.
            c.V0 = (uint)((int)c.V1 < (int)c.S3 ? 1 : 0);
            m.WriteU32(c.SP + 140, c.RA);
            m.WriteU32(c.SP + 128, c.S6);
            m.WriteU32(c.SP + 120, c.S4);
            if (c.V0 == 0u) {
                m.WriteU32(c.SP + 104, c.S0);
            } else {
                m.WriteU32(c.SP + 104, c.S0);
                c.S3 = c.V1;
            }
            c.S3 = c.V1 - c.S3;
            c.A0 = c.S1;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12592;
            // S4 = 4·A2 and S0 = 24·A2. The structure in S1 is prepared with 2148073472 + 12592,
            // as S3 is in entry_8002ACE0.
            c.S4 = c.S2 << 2;
            c.S0 = c.S2 << 1;
            c.S0 = c.S0 + c.S2;
            c.S0 = c.S0 << 3;
            c.RA = 2147659796u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
            c.T0 = 4288610304u;
            c.T0 = c.T0 | 65535u;
            c.V1 = 33554432u;
            c.V1 = c.V1 | 18032u;
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            c.A2 = c.S4 + 18;
            // The digit string at SP + 24 and the first call to 2147921040 match entry_8002ACE0;
            // S2 is now reused to hold 24·A2 + 81, the A3 of the next three calls.
            c.V0 = c.S2 + 49;
            c.S2 = c.S0 + 81;
            m.WriteU8(c.SP + 24, (byte)c.V0);
            m.WriteU8(c.SP + 25, (byte)0);
            c.V0 = m.ReadU32(c.S1 + 12);
            c.A3 = c.S2;
            m.WriteU32(c.S1 + 20, c.V1);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.T0;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S1 + 12, c.V0);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147659880u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            c.V0 = 6291456u;
            c.V0 = c.V0 | 24672u;
            c.S6 = c.S0 + 74;
            m.WriteU32(c.S1 + 20, c.V0);
            // A1 steps 208 bytes per unit of A3 from the base plus 92. Offset 20 becomes 0x70543A
            // whenever A3 is 0; unlike in entry_8002ACE0, no other argument can prevent that.
            c.V0 = c.S5 << 1;
            c.V0 = c.V0 + c.S5;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S5;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + 92;
            if (c.S5 != 0u) {
                c.A1 = c.V0 + c.S7;
            } else {
                c.A1 = c.V0 + c.S7;
                c.V0 = 7340032u;
                c.V0 = c.V0 | 21562u;
                m.WriteU32(c.S1 + 20, c.V0);
            }
            c.A0 = c.S1;
            c.A1 = c.A1 + 144;
            c.A2 = c.S4 + 31;
            c.A3 = c.S2;
            // S0 keeps -1 for the fifth slot of this call and of the call to 2147921448.
            c.S0 = uint.MaxValue;
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 2147659968u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
            // The string buffer is overwritten through 2148060980 with 2149318656 + 30909 and the
            // fifth argument, then passed to 2147921448 at A2 = 4·A2 + 280.
            c.A0 = c.SP + 24;
            c.A1 = 2149318656u;
            c.A2 = m.ReadU32(c.SP + 160);
            c.A1 = c.A1 + 30909;
            c.RA = 2147659988u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            c.A2 = c.S4 + 280;
            c.A3 = c.S2;
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 2147660012u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921448u);
            // Unlike entry_8002ACE0, the first argument to 2147923272 is SP + 168, the address of
            // the seventh-argument slot, with A2 = S3 and A3 = 8. Its result and the halfwords at
            // SP + 92..98 (4·A2 + 172, S6, 304, 22) form the 12-byte block passed with 32 to
            // 2147910652 for FP.
            c.A0 = c.SP + 168;
            c.A1 = 2147680256u;
            c.A1 = c.A1 - 2536;
            c.A2 = c.S3;
            c.A3 = 8u;
            c.V0 = 304u;
            m.WriteU16(c.SP + 96, (ushort)c.V0);
            c.V0 = 22u;
            m.WriteU16(c.SP + 98, (ushort)c.V0);
            c.V0 = c.S4 + 172;
            m.WriteU16(c.SP + 92, (ushort)c.V0);
            m.WriteU16(c.SP + 94, (ushort)c.S6);
            c.RA = 2147660064u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.FP;
            c.A1 = c.SP + 88;
            c.A2 = 32u;
            m.WriteU32(c.SP + 88, c.V0);
            c.RA = 2147660084u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147910652u);
            // Ends by calling 2147998276 with FP and 0, as entry_8002ACE0 does, then restores the
            // ten saved registers and releases the 144 bytes.
            c.A0 = c.FP;
            c.A1 = 0u;
            c.RA = 2147660096u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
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
    }
}
