/*
 * Methods here run against a MIPS-style register file c and memory m. Arguments arrive in A0–A3,
 * with a fifth on the caller's stack at SP+16, and results leave in V0. Any method that calls out
 * first saves RA and any S registers it uses in its own stack frame, and reloads them before
 * returning. Dispatcher.Call transfers control to another routine by address after RA is loaded
 * with the return address, and Irq.Poll inside every loop lets pending interrupts run. The methods
 * share fixed memory: a halfword at 0x800A9520 that gates entry_8003CE3C and entry_8003D168, a
 * counter word at 0x80046F64 that entry_8003D168 advances and entry_8003D138 tests, a mode byte at
 * 0x801C98A2, and a count word at 0x800B4A58 read by entry_8003CF94, entry_8003D314 and
 * entry_8003D3C0.
 */
using System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Interrupts;
using global::RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Recomputes a value for the object in A0 and stores it at +0x604. It feeds a called
        /// routine the object's words at +0x65C, +0x664 and +0x660, each scaled by 16, plus its
        /// word at +0x600. Unless the halfword at 0x800A9520 is non-zero, it then makes follow-up
        /// calls that get both the old and the new +0x604 value. Bit 0 of the byte at +0x78D
        /// records whether the first follow-up call returned 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003CE3C(CpuContext c, IMemory m) {
            // The 56-byte frame holds the three-word vector at SP+16..SP+27, passed by pointer,
            // and the saved S0–S3 and RA at SP+32..SP+48.
            c.SP -= 56;
            m.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 32, c.S0);
            c.S0 = 0x800B0000u;
            m.WriteU32(c.SP + 48, c.RA);
            m.WriteU32(c.SP + 44, c.S3);
            // The vector order is +0x65C, +0x664, +0x660; entry_8003D498 builds its vectors for
            // the same target in the same order.
            c.V0 = m.ReadU32(c.S1 + 0x65C);
            // The old +0x604 value is kept in S3 because +0x604 is overwritten after the call and
            // both values are passed later.
            c.S3 = m.ReadU32(c.S1 + 0x604);
            c.V0 = c.V0 << 4;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.S1 + 0x664);
            // 0x800B0000 - 0x6B00 gives 0x800A9500, the base of the block whose halfword at +0x20
            // is tested after the call.
            c.S0 = c.S0 - 0x6B00;
            c.V0 = c.V0 << 4;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = m.ReadU32(c.S1 + 0x660);
            c.A0 = c.S0;
            c.V0 = c.V0 << 4;
            m.WriteU32(c.SP + 24, c.V0);
            c.A1 = m.ReadU32(c.S1 + 0x600);
            c.A2 = c.SP + 16;
            c.RA = 0x8003CE9C;
            Dispatcher.Call(c, m, 2147650668u);
            // The store happens before the flag test, so +0x604 is refreshed even when every
            // follow-up call is skipped.
            m.WriteU32(c.S1 + 0x604, c.V0);
            c.V0 = m.ReadU16(c.S0 + 0x20);
            // A non-zero halfword skips all follow-up calls; only the saved registers are
            // restored.
            if (c.V0 != 0) {
                c.A0 = c.S1;
            } else {
                c.A0 = c.S1;
                c.A1 = c.S3;
                c.A2 = c.S2;
                c.RA = 0x8003CEBC;
                // Called with the object, the old +0x604 value and the caller's A1. Only a result
                // of exactly 1 takes the threshold path below.
                Dispatcher.Call(c, m, 2147731212u);
                c.V1 = 1u;
                bool callUpdate;
                if (c.V0 != c.V1) {
                    // Any result other than 1 clears bit 0 of +0x78D and goes straight to the
                    // update call with A1 = 0 and A2 = 0.
                    c.A0 = c.S1;
                    c.A1 = 0u;
                    c.V0 = m.ReadU8(c.S1 + 0x78D);
                    c.A2 = c.A1;
                    c.V0 = c.V0 & 254u;
                    m.WriteU8(c.S1 + 0x78D, (byte)c.V0);
                    callUpdate = true;
                } else {
                    c.A0 = c.S1;
                    c.A0 = m.ReadU32(c.S1 + 0x6A4);
                    c.V0 = m.ReadU8(c.S1 + 0x78D);
                    c.A1 = c.A0;
                    c.V0 = c.V0 | c.V1;
                    m.WriteU8(c.S1 + 0x78D, (byte)c.V0);
                    c.RA = 0x8003CEE0;
                    // Called twice, once with the word at +0x6A4 and once with +0x6A8, each passed
                    // in both A0 and A1; the two results are summed in S0.
                    Dispatcher.Call(c, m, 2147965940u);
                    c.A0 = m.ReadU32(c.S1 + 0x6A8);
                    c.S0 = c.V0;
                    c.A1 = c.A0;
                    c.RA = 0x8003CEF0;
                    Dispatcher.Call(c, m, 2147965940u);
                    c.S0 = c.S0 + c.V0;
                    // The sum, compared signed, picks one of three bands. Below 2845 runs the
                    // update with A1 = 0, 2845 through 7904 runs no update, and 7905 or more may
                    // run it with A1 = 1. For example, a sum of 3000 skips the update, while 9000
                    // runs it only if the byte checks below pass.
                    c.V0 = ((int)c.S0 < (int)7905) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = ((int)c.S0 < (int)2845) ? 1u : 0u;
                        c.A0 = c.S1;
                        if (c.V0 == 0) {
                            callUpdate = false;
                        } else {
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            callUpdate = true;
                        }
                    } else {
                        c.V0 = ((int)c.S0 < (int)2845) ? 1u : 0u;
                        c.V0 = m.ReadU8(c.S1 + 0x63D);
                        c.A0 = c.S1;
                        callUpdate = false;
                        // The A1 = 1 update needs the byte at +0x63D to be zero, the signed byte
                        // at +0x45D to differ from 2, and the byte at +0x78E to be zero. Failing
                        // any one of these skips the update.
                        if (c.V0 == 0) {
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 0x45D);
                            c.V0 = 2u;
                            if (c.V1 != c.V0) {
                                c.V0 = m.ReadU8(c.S1 + 0x78E);
                                c.A1 = 1u;
                                if (c.V0 == 0) {
                                    c.A2 = 0u;
                                    callUpdate = true;
                                }
                            }
                        }
                    }
                }
                // A0 holds the object on every path reaching here, so both the update and the
                // closing call act on it.
                if (callUpdate) {
                    c.RA = 0x8003CF68;
                    Dispatcher.Call(c, m, 2147681032u);
                    c.A0 = c.S1;
                }
                // Reads +0x604 again, which now holds the value stored after the first call, and
                // passes the old value from S3 alongside it.
                c.A1 = m.ReadU32(c.A0 + 0x604);
                c.A2 = c.S3;
                c.RA = 0x8003CF78;
                Dispatcher.Call(c, m, 2147708068u);
            }
            c.RA = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Works on the object array based at A0 in two passes. It first calls one routine per
        /// index listed in the signed-byte list at 0x801C8578, with A1 giving how many indices to
        /// read. It then steps per-row byte counters toward their targets, calling another routine
        /// once per step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003CF94(CpuContext c, IMemory m) {
            c.SP -= 72;
            m.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 44, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 40, c.S2);
            c.S2 = 0;
            c.V0 = 2149384192u;
            m.WriteU32(c.SP + 32, c.S0);
            // 0x801D0000 - 31368 = 0x801C8578, the start of the index list read by the first loop.
            c.S0 = c.V0 - 31368u;
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 64, c.FP);
            m.WriteU32(c.SP + 60, c.S7);
            m.WriteU32(c.SP + 56, c.S6);
            m.WriteU32(c.SP + 52, c.S5);
            m.WriteU32(c.SP + 48, c.S4);
            // This is a signed test, so a count of zero or below skips the first loop entirely.
            c.V0 = ((int)c.S2 < (int)c.S3) ? 1u: 0u;
            while (true) {
                if (c.V0 == 0) {
                    c.V0 = c.S2 + c.S0;
                    break;
                }
                c.V0 = c.S2 + c.S0;
                c.A1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                c.S2 = c.S2 + 1u;
                // The shifts compute index * 2880: (i*3)*15 = i*45, then << 6 gives i*2880. Index
                // 2, for instance, addresses S1 + 5760 + 44, so entries are 2880 bytes apart and
                // the passed field sits at offset 44.
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.A0 = c.V0 << 4;
                c.A0 = c.A0 - c.V0;
                c.A0 = c.A0 << 6;
                c.A0 = c.S1 + c.A0;
                c.A0 = c.A0 + 44u;
                c.RA = 0x8003D008;
                Dispatcher.Call(c, m, 2147733052u);
                c.V0 = ((int)c.S2 < (int)c.S3) ? 1u : 0u;
                Irq.Poll(c, m);
            }
            // In the second pass, S4 walks current-step bytes from 0x801C85EC and S3 walks target
            // bytes from 0x801C85E8. T0 and A3 walk rows of six words from 0x801C8580, and FP
            // walks rows of six bytes from 0x801C85F0.
            c.S2 = 0;
            c.V0 = 2149384192u;
            c.S4 = c.V0 - 31252u;
            c.V0 = 2149384192u;
            c.S3 = c.V0 - 31256u;
            c.V0 = 2149384192u;
            c.T0 = c.V0 - 31360u;
            c.A3 = c.T0;
            c.A2 = c.S2;
            c.FP = c.S2;
            while (true) {
                c.T1 = 2148204544u;
                c.T1 = c.T1 + 18996u;
                // The row limit is the word at 0x800B4A58 plus one, compared signed, so a stored
                // value of 3 processes rows 0 through 3.
                c.V0 = m.ReadU32(c.T1 + 0x24);
                c.V0 = c.V0 + 1u;
                c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V1 = (uint)(sbyte)m.ReadU8(c.S4 + 0x0);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 0x0);
                // Rows whose current and target bytes already match are left untouched.
                if (c.V1 == c.V0) {
                    c.S0 = c.V1;
                } else {
                    c.S0 = c.V1;
                    c.S7 = c.S3;
                    c.S6 = c.FP;
                    c.S5 = c.A3;
                    c.V0 = c.S0 << 2;
                    c.S1 = c.V0 + c.A2;
                    // Steps S0 from the current value up to but not including the target. When the
                    // current value is already above the target no step runs, but the target is
                    // still copied afterwards.
                    while (true) {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 0x0);
                        c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = c.S0 + c.S6;
                            break;
                        }
                        c.V0 = c.S0 + c.S6;
                        c.T1 = 2149384192u;
                        c.T1 = c.T1 - 31248u;
                        c.V0 = c.V0 + c.T1;
                        c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + 0x0);
                        // Step 0 makes no call. Every other step j passes the row's j-th byte and
                        // the row's j-th word minus its first word. For example, row 1 stepping
                        // from 1 to 3 calls twice, with the words at T0+28 and T0+32 each minus
                        // the word at T0+24.
                        if (c.S0 == 0) {
                            c.V0 = c.S1 + c.T0;
                        } else {
                            c.V0 = c.S1 + c.T0;
                            c.V0 = m.ReadU32(c.V0 + 0x0);
                            c.A1 = m.ReadU32(c.S5 + 0x0);
                            // A2, A3 and T0 are temporaries the callee may overwrite, so they are
                            // parked in the frame's outgoing-argument area and reloaded after the
                            // call.
                            m.WriteU32(c.SP + 0x10, c.A2);
                            m.WriteU32(c.SP + 0x14, c.A3);
                            m.WriteU32(c.SP + 0x18, c.T0);
                            c.A1 = c.V0 - c.A1;
                            c.RA = 0x8003D0C8;
                            Dispatcher.Call(c, m, 2147571140u);
                            c.T0 = m.ReadU32(c.SP + 0x18);
                            c.A3 = m.ReadU32(c.SP + 0x14);
                            c.A2 = m.ReadU32(c.SP + 0x10);
                        }
                        c.S1 = c.S1 + 4u;
                        c.S0 = c.S0 + 1u;
                        Irq.Poll(c, m);
                    }
                    // Copies the target into the current byte, so the next call sees this row as
                    // settled.
                    c.V0 = m.ReadU8(c.S3 + 0x0);
                    m.WriteU8(c.S4 + 0x0, (byte)c.V0);
                }
                c.S4 = c.S4 + 1u;
                c.S3 = c.S3 + 1u;
                // Each row advances 24 bytes in the six-word tables and 6 bytes in the six-byte
                // table.
                c.A3 = c.A3 + 24u;
                c.A2 = c.A2 + 24u;
                c.FP = c.FP + 6u;
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 68);
            c.FP = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72u;
        }

        /// <summary>
        /// Returns 1 in V0 only when the byte at 0x80046F69 is non-zero and the word at 0x80046F64
        /// is above the constant built in V0, compared unsigned; otherwise it returns 0. That word
        /// is the one entry_8003D168 advances by 50 or 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D138(CpuContext c, IMemory m) {
            c.V0 = 2147745792u;
            c.V0 = m.ReadU8(c.V0 + 0x6F69);
            if (c.V0 == 0) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.V0 = 21561344u;
                c.V1 = 2147745792u;
                c.V1 = m.ReadU32(c.V1 + 0x6F64);
                c.V0 = c.V0 | 38656u;
                c.V1 = (uint)(c.V0 < c.V1 ? 1u : 0u);
            }
            c.V0 = c.V1;
        }

        /// <summary>
        /// Adds 100 to the word at 0x80046F64, or 50 when the byte at 0x801D5864 equals 1. Two
        /// checks return early without adding: a non-zero halfword at 0x800A9520, or the byte at
        /// 0x801D5866 equal to 6 while the signed halfword at 0x800A9CBC is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D168(CpuContext c, IMemory m) {
            c.V0 = 2148204544u;
            c.A2 = c.V0 - 0x6B00u;
            c.V0 = m.ReadU16(c.A2 + 32);
            if (c.V0 != 0) {
                c.V0 = 2149384192u;
                return;
            }
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            // 0x801D0000 - 26400 + 49020 gives 0x801D585C, the base whose bytes at +8 and +0xA are
            // tested.
            c.A1 = c.V0 + c.V1;
            c.V1 = m.ReadU8(c.A1 + 0xA);
            c.V0 = 6u;
            if (c.V1 != c.V0) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.V0 = (uint)(short)m.ReadU16(c.A2 + 1980);
                // The unsigned compare with 1 yields 1 only when the sign-extended halfword is
                // exactly zero.
                c.A0 = (uint)(c.V0 < 1u ? 1u : 0u);
            }
            if (c.A0 != 0) {
                c.A0 = 2147745792u;
                return;
            }
            c.A0 = 2147745792u;
            c.V1 = m.ReadU8(c.A1 + 0x8);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A2 = c.A0 + 0x6F64u;
                c.V0 = m.ReadU32(c.A0 + 0x6F64);
                c.V0 = c.V0 + 100u;
            } else {
                c.A2 = c.A0 + 0x6F64u;
                c.V0 = m.ReadU32(c.A0 + 0x6F64);
                c.V0 = c.V0 + 50u;
            }
            m.WriteU32(c.A2 + 0x0, c.V0);
        }

        /// <summary>
        /// Returns the signed halfword at +0x608 of the object in A0. It returns 1 instead when
        /// that value is zero or negative, or when the byte at 0x801D5866 is 3 and the byte at
        /// 0x801C98A2 is 5. For example, -4 gives 1, and 7 gives 7 unless both bytes match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D1E4(CpuContext c, IMemory m) {
            c.A0 = (uint)(short)m.ReadU16(c.A0 + 0x608);
            if ((int)c.A0 <= 0) {
                c.V0 = 2149384192u;
                c.A0 = 1u;
            } else {
                c.V0 = 2149384192u;
                c.V0 = c.V0 - 26400u;
                c.V1 = 49020u;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU8(c.V0 + 0xA);
                c.V0 = 3u;
                if (c.V1 != c.V0) {
                    c.V0 = 2149384192u;
                } else {
                    c.V0 = 2149384192u;
                    c.V1 = m.ReadU8(c.V0 - 0x675E);
                    c.V0 = 5u;
                    if (c.V1 == c.V0) {
                        c.A0 = 1u;
                    }
                }
            }
            c.V0 = c.A0;
        }

        /// <summary>
        /// Zeroes the object's bytes +0x751 and +0x756 and stores a fixed word at +0x75C. Fields
        /// +0x756 and +0x75C are the ones entry_8003D244 and entry_8003D2A0 pass on, and the ones
        /// entry_8003D314 and entry_8003D3C0 set on their direct path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D22C(CpuContext c, IMemory m) {
            c.V0 = 359989248u;
            c.V0 = c.V0 | 10751u;
            m.WriteU8(c.A0 + 0x751, (byte)0);
            m.WriteU8(c.A0 + 0x756, (byte)0);
            m.WriteU32(c.A0 + 0x75C, c.V0);
        }

        /// <summary>
        /// Sets byte +0x751 of the object in A0 to 2, calls a routine with the object and 6, then
        /// sets byte +0x6FC to 1. It then calls another routine with the byte at +0x45C, the mode
        /// byte at 0x801C98A2, byte +0x756 and word +0x75C, plus the halfword at +0x6F8 as a fifth
        /// stack argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D244(CpuContext c, IMemory m) {
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            c.A1 = 6u;
            c.V0 = 2u;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU8(c.A0 + 0x751, (byte)c.V0);
            c.RA = 0x8003D264;
            Dispatcher.Call(c, m, 2147707264u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 0x6FC, (byte)c.V0);
            c.V0 = 2149384192u;
            c.A1 = m.ReadU8(c.V0 - 0x675E);
            c.V0 = m.ReadU16(c.S0 + 0x6F8);
            c.A0 = m.ReadU8(c.S0 + 1116);
            c.A2 = m.ReadU8(c.S0 + 0x756);
            // The fifth argument goes at SP+16, the slot past the four register arguments in this
            // frame.
            m.WriteU32(c.SP + 16, c.V0);
            c.A3 = m.ReadU32(c.S0 + 0x75C);
            c.RA = 0x8003D290;
            Dispatcher.Call(c, m, 2147571436u);
            c.RA = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Runs the same sequence as entry_8003D244, but writes 1 to +0x751 and passes 5 instead of
        /// 6 to the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D2A0(CpuContext c, IMemory m) {
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            c.V0 = 1u;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU8(c.A0 + 0x751, (byte)c.V0);
            c.V0 = 2149384192u;
            c.V1 = m.ReadU8(c.V0 - 0x675E);
            c.V0 = 5u;
            // A0 already holds the object, so the first call gets the same arguments whichever way
            // this test goes.
            if (c.V1 != c.V0) {
                c.A0 = c.S0;
            }
            c.A1 = 5u;
            c.RA = 0x8003D2D8;
            Dispatcher.Call(c, m, 2147707264u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 0x6FC, (byte)c.V0);
            c.V0 = 2149384192u;
            c.A1 = m.ReadU8(c.V0 - 0x675E);
            c.V0 = m.ReadU16(c.S0 + 0x6F8);
            c.A0 = m.ReadU8(c.S0 + 1116);
            c.A2 = m.ReadU8(c.S0 + 0x756);
            m.WriteU32(c.SP + 16, c.V0);
            c.A3 = m.ReadU32(c.S0 + 0x75C);
            c.RA = 0x8003D304;
            Dispatcher.Call(c, m, 2147571436u);
            c.RA = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Chooses between two calls for the object in A0, using A1, A2, A3 and a fifth stack
        /// argument. The direct path needs the mode byte at 0x801C98A2 to be 3 and A3 to equal the
        /// count word at 0x800B4A58 minus one. It then sets +0x756 to 1, stores the fifth argument
        /// at +0x75C and makes the direct call; otherwise it computes a combined index and makes
        /// the other call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D314(CpuContext c, IMemory m) {
            c.SP -= 24;
            c.T0 = c.A0;
            c.A0 = c.A1;
            c.T1 = c.A2;
            c.V0 = 2149384192u;
            c.V0 = m.ReadU8(c.V0 - 0x675E);
            // With a 24-byte frame, the caller's fifth-argument slot SP+16 is now SP+40.
            c.A2 = m.ReadU32(c.SP + 40);
            c.V1 = 3u;
            bool handled = false;
            if (c.V0 != c.V1) {
                m.WriteU32(c.SP + 16, c.RA);
                c.V0 = 2148204544u;
            } else {
                m.WriteU32(c.SP + 16, c.RA);
                c.V0 = 2148204544u;
                // 0x800B0000 - 27392 + 46388 = 0x800B4A34, so +36 reads the count word at
                // 0x800B4A58 that also bounds the rows in entry_8003CF94.
                c.V0 = c.V0 - 27392u;
                c.V1 = 46388u;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 36);
                c.V0 = c.V0 - 1u;
                if (c.A3 != c.V0) {
                    c.V0 = 2148204544u;
                } else {
                    c.V0 = 2148204544u;
                    c.A0 = c.T0;
                    c.V0 = 1u;
                    m.WriteU8(c.A0 + 0x756, (byte)c.V0);
                    m.WriteU32(c.A0 + 0x75C, c.A2);
                    c.RA = 0x8003D374;
                    Dispatcher.Call(c, m, 2147734176u);
                    handled = true;
                }
            }
            if (!handled) {
                c.V0 = c.V0 - 27392u;
                c.V1 = 46388u;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 36);
                c.V1 = c.T1 - 1u;
                c.V0 = c.V0 + 1u;
                // Index = (A2 - 1) * (count + 1) + A3, taken from the low word of a signed
                // multiply; A2 = 2, count 3 and A3 = 1 give 1*4 + 1 = 5. It is passed with the
                // original A1 in A0, the fifth argument in A2 and the object's byte +0x6FA in A3.
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.LO;
                c.A1 = c.T2 + c.A3;
                c.A3 = m.ReadU8(c.T0 + 0x6FA);
                c.RA = 0x8003D3B0;
                Dispatcher.Call(c, m, 2147570960u);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Counterpart of entry_8003D314 keyed on different inputs. The direct path needs the byte
        /// at 0x801C98A2 to be 5 and the byte at 0x801C98A1 to equal A2, and then stores A3 at
        /// +0x75C. Otherwise it calls with A1 in A0, A2 * (count + 1) - 1 in A1, the original A3 in
        /// A2 and byte +0x6FA in A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D3C0(CpuContext c, IMemory m) {
            c.SP -= 24;
            c.T0 = c.A0;
            c.T1 = c.A3;
            c.V0 = 2149384192u;
            // 0x801D0000 - 26464 = 0x801C98A0, so +2 is the same mode byte other methods read at
            // 0x801C98A2.
            c.A3 = c.V0 - 26464u;
            m.WriteU32(c.SP + 16, c.RA);
            c.V1 = m.ReadU8(c.A3 + 0x2);
            c.V0 = 5u;
            bool handled = false;
            if (c.V1 != c.V0) {
                c.A0 = c.A1;
                c.V0 = 2148204544u;
            } else {
                c.A0 = c.A1;
                c.V0 = m.ReadU8(c.A3 + 0x1);
                if (c.V0 != c.A2) {
                    c.V0 = 2148204544u;
                } else {
                    c.V0 = 2148204544u;
                    c.A0 = c.T0;
                    c.V0 = 1u;
                    m.WriteU8(c.A0 + 0x756, (byte)c.V0);
                    m.WriteU32(c.A0 + 0x75C, c.T1);
                    c.RA = 0x8003D40C;
                    Dispatcher.Call(c, m, 2147734176u);
                    handled = true;
                }
            }
            if (!handled) {
                c.V0 = c.V0 - 27392u;
                c.V1 = 46388u;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 36);
                c.V0 = c.V0 + 1u;
                // For example, A2 = 2 with a count word of 3 gives 2 * 4 - 1 = 7.
                long product = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A3 = m.ReadU8(c.T0 + 0x6FA);
                c.A2 = c.T1;
                c.T2 = c.LO;
                c.A1 = c.T2 - 1u;
                c.RA = 0x8003D448;
                Dispatcher.Call(c, m, 2147570960u);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns in V0 how many of four entries, spaced 104 bytes apart from A0, have their byte
        /// at +0x474 at 2 or above, so the result is 0 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D458(CpuContext c, IMemory m) {
            c.V1 = 0u;
            c.A1 = c.V1;
            while (true) {
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.V0 = m.ReadU8(c.A0 + 0x474);
                // This is an unsigned test, so only the values 0 and 1 go uncounted.
                c.V0 = (uint)(c.V0 < 2u ? 1u : 0u);
                if (c.V0 == 0) {
                    c.A1 = c.A1 + 1u;
                }
                c.A0 = c.A0 + 104u;
                c.V1 = c.V1 + 1u;
                Irq.Poll(c, m);
            }
            c.V0 = c.A1;
        }

        /// <summary>
        /// Calls the same routine entry_8003CE3C uses at four points, writing the smallest result
        /// to the word at A1 and the largest to the word at A2. Each point is the object's +0x65C,
        /// +0x664 and +0x660 words plus signed halfword offsets from one of four 104-byte entries.
        /// Results above seven-eighths of a period word are reduced by that period first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003D498(CpuContext c, IMemory m) {
            c.SP -= 72;
            m.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 64, c.FP);
            c.FP = c.A1;
            m.WriteU32(c.SP + 52, c.S5);
            // The minimum starts at 0x7FFFFFFF and the maximum at 0x80000001, so results beat them
            // on the first comparisons.
            c.S5 = 2147418112u;
            c.S5 = c.S5 | 65535u;
            c.A0 = 2148204544u;
            c.V0 = c.A0 - 27392u;
            c.V1 = 46388u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 60, c.S7);
            m.WriteU32(c.SP + 56, c.S6);
            m.WriteU32(c.SP + 48, c.S4);
            m.WriteU32(c.SP + 44, c.S3);
            m.WriteU32(c.SP + 36, c.S1);
            m.WriteU32(c.SP + 32, c.S0);
            // A2 is parked in the caller's argument slot because the argument registers are reused
            // by the calls in the loop.
            m.WriteU32(c.SP + 80, c.A2);
            c.V0 = m.ReadU32(c.V0 + 0x10);
            c.S4 = 2147483648u;
            // The period is read through the pointer stored at 0x800B4A44.
            c.S3 = m.ReadU32(c.V0 + 0x0);
            c.S4 = c.S4 | 1u;
            if ((int)c.S3 >= 0) {
                c.V1 = c.S3;
            } else {
                c.V1 = c.S3;
                // Adding 7 before the arithmetic shift makes negative periods divide toward zero;
                // the shift and multiply then give (period / 8) * 7. A period of 800 gives a limit
                // of 700, and -10 gives -7.
                c.V1 = c.S3 + 7u;
            }
            c.V1 = (uint)((int)c.V1 >> 3);
            c.V0 = c.V1 << 3;
            c.S6 = c.V0 - c.V1;
            c.S1 = 0u;
            c.S7 = c.A0;
            c.S0 = c.S2;
            while (true) {
                c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.A0 = c.S7 - 27392u;
                    break;
                }
                c.A0 = c.S7 - 27392u;
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x484);
                c.V0 = m.ReadU32(c.S2 + 0x65C);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.SP + 16, c.V0);
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x488);
                c.V0 = m.ReadU32(c.S2 + 0x664);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.SP + 20, c.V0);
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x486);
                c.V0 = m.ReadU32(c.S2 + 0x660);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.SP + 24, c.V0);
                c.A1 = m.ReadU32(c.S2 + 0x600);
                c.A2 = c.SP + 16u;
                c.RA = 0x8003D57C;
                Dispatcher.Call(c, m, 2147650668u);
                c.V1 = c.V0;
                // A result above the limit has the period subtracted: with a period of 800, 750
                // becomes -50 while 300 stays 300.
                c.V0 = ((int)c.S6 < (int)c.V1) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = ((int)c.V1 < (int)c.S5) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < (int)c.S5) ? 1u : 0u;
                    c.V1 = c.V1 - c.S3;
                    c.V0 = ((int)c.V1 < (int)c.S5) ? 1u : 0u;
                }
                if (c.V0 == 0) {
                    c.V0 = ((int)c.S4 < (int)c.V1) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.S4 < (int)c.V1) ? 1u : 0u;
                    c.S5 = c.V1;
                }
                if (c.V0 != 0) {
                    c.S4 = c.V1;
                }
                c.S0 = c.S0 + 104u;
                c.S1 = c.S1 + 1u;
                Irq.Poll(c, m);
            }
            m.WriteU32(c.FP + 0x0, c.S5);
            c.A3 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.A3 + 0x0, c.S4);
            c.RA = m.ReadU32(c.SP + 68);
            c.FP = m.ReadU32(c.SP + 64);
            c.S7 = m.ReadU32(c.SP + 60);
            c.S6 = m.ReadU32(c.SP + 56);
            c.S5 = m.ReadU32(c.SP + 52);
            c.S4 = m.ReadU32(c.SP + 48);
            c.S3 = m.ReadU32(c.SP + 44);
            c.S2 = m.ReadU32(c.SP + 40);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S0 = m.ReadU32(c.SP + 32);
            c.SP = c.SP + 72u;
        }
    }
}
