/*
 * Three mode-driven handlers that share one state block, reached through the pointer word stored
 * at 0x801D0000 - 0x6B54, and run on an emulated CPU context and memory. Each takes a mode in A0
 * and returns its result in V0: mode 0 does a setup step, mode 1 polls state and picks a numeric
 * result, and other modes return -1, except that gt2_main_func8 also handles mode 2. Before each
 * call to 0x8006EF50 the code stores two computed addresses at block offsets 0x28 and 0x2C. Each
 * method saves the callee-saved registers it uses and RA on the emulated stack and restores them
 * at its exit label, so callers see them preserved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Mode 0 returns 9 when the selected record byte is below 3, and otherwise writes a setup
        /// and returns -1. Mode 1 returns 3, 2, 10 or -1, chosen by the table entry and the signed
        /// counter at block+0x852.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func0(CpuContext c, IMemory m) {
            c.SP -= 0x20;
            // The 0x20-byte frame holds S0, S1 and RA, which are reloaded at L2.
            m.WriteU32(c.SP + 0x14, c.S1);
            c.V0 = 0x801D_0000;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x6B54);
            c.V0 = 1;
            m.WriteU32(c.SP + 0x18, c.RA);
            // A1 is loaded before the mode test so the mode-1 path can compare it later.
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x852);
            if (c.A0 == c.V0) {
                // -1 is loaded into S1 on both paths, so it is the default result.
                c.S1 = 0xFFFF_FFFFu;
            } else {
                c.S1 = 0xFFFF_FFFFu;
                // This is a signed compare, so negative modes and modes 2 and up leave with -1.
                c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.S1;
                    goto L2;
                }
                c.V0 = c.S1;
                if (c.A0 != 0) {
                    c.A0 = 0x801F_0000;
                    goto L2;
                }
                c.A0 = 0x801F_0000;
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x10);
                c.A0 = c.A0 + 0x6E0;
                // Multiplies the signed index by 612 (9, then 9 + 144 = 153, then times 4) to step
                // through the table at 0x801F06E0. For example, index 2 lands 1224 bytes in.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.A0 = (uint)(m.ReadU8(c.V0 + 0x29E));
                // The byte is zero-extended, so only 0, 1 and 2 take the early return of 9, which
                // touches nothing else.
                c.V0 = ((int)c.A0 < 3) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 0x8009_0000;
                } else {
                    c.V0 = 0x8009_0000;
                    c.S1 = 9;
                    goto L1;
                }
                // For byte values 3 and above, the halfwords at 0x80091FC8 and 0x80091FCA get 3,
                // 0x80091FCC gets the byte, and 0x80091FE0 is cleared to 0.
                c.V0 = c.V0 + 0x1FC4;
                c.V1 = 3;
                m.WriteU16(c.V0 + 6, (ushort)c.V1);
                m.WriteU16(c.V0 + 8, (ushort)c.A0);
                m.WriteU16(c.V0 + 4, (ushort)c.V1);
                m.WriteU16(c.V0 + 0x1C, 0);
                c.V0 = 0x801F_0000;
                c.V0 -= 0x935;
                m.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = 0x8009_0000;
                c.V0 -= 0x538;
                m.WriteU32(c.S0 + 0x2C, c.V0);
                // RA is set to the return address the emulated callee expects before each
                // Dispatcher.Call.
                c.RA = 0x8006F344;
                Dispatcher.Call(c, m, 0x8006EF50);
                c.V0 = c.S1;
                goto L2;
            }
            // Mode 1 reads the halfword at (word at block+0xC) + 2 * (signed halfword at
            // block+0x10). With index 3, that is base+6.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x10);
            c.V1 = m.ReadU32(c.S0 + 0xC);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            // A nonzero entry writes 0xFFFF to the same 0x80091FE0 halfword that mode 0 clears,
            // and returns 3 without looking at the counter.
            if (c.V0 == 0) {
                c.V0 = 0x8009_0000;
            } else {
                c.V0 = 0x8009_0000;
                m.WriteU16(c.V0 + 0x1FE0, (ushort)c.S1);
                c.S1 = 3;
                goto L1;
            }
            // With a zero entry, the counter decides. Values below -3, or 0 and up, reach L0. The
            // values -3 and -2 return -1. Exactly -1 calls 0x80060840 with A0 = 2 and returns 2.
            c.V0 = ((int)c.A1 < -3) ? 1u : 0u;
            if (c.V0 != 0) {
                c.A0 = c.S0 + 0x938;
            } else {
                // A0 is set here as well because the non-negative case jumps to L0, which passes
                // block+0x938 to 0x8006911C.
                c.A0 = c.S0 + 0x938;
                c.V0 = ((int)c.A1 < -1) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = c.S1;
                    goto L2;
                }
                c.V0 = c.S1;
                if (c.A1 != c.S1) {
                    c.V0 = 0x8009_0000;
                    goto L0;
                }
                c.V0 = 0x8009_0000;
                m.WriteU16(c.V0 + 0x1FE0, (ushort)c.S1);
                c.A0 = 2;
                c.RA = 0x8006F3A4;
                Dispatcher.Call(c, m, 0x80060840);
                c.S1 = 2;
                goto L1;
            }
            c.V0 = 0x8009_0000;
            L0:
            c.V1 = 0xFFFF_FFFFu;
            m.WriteU16(c.V0 + 0x1FE0, (ushort)c.V1);
            c.RA = 0x8006F3BC;
            Dispatcher.Call(c, m, 0x8006911C);
            c.S1 = 0xA;
            c.V0 = 0xC;
            m.WriteU16(c.S0 + 0x12, (ushort)c.V0);
            L1:
            c.V0 = c.S1;
            L2:
            c.RA = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// Mode 0 calls 0x800697AC and then either arms block+0x24 and returns 1, or initialises
        /// the record at block+0x858 and returns -1. Mode 1 branches on the result of 0x8007D7CC.
        /// Mode 2 calls 0x8006C174 on block+0x858 and returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_func8(CpuContext c, IMemory m) {
            c.SP -= 0x20;
            m.WriteU32(c.SP + 0x14, c.S1);
            // S1 keeps the mode across calls, and S2 carries the result, starting at -1.
            c.S1 = c.A0;
            m.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = 0xFFFF_FFFFu;
            c.V0 = 0x801D_0000;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = m.ReadU32(c.V0 - 0x6B54);
            c.V0 = 1;
            if (c.S1 == c.V0) {
                m.WriteU32(c.SP + 0x1C, c.RA);
            } else {
                m.WriteU32(c.SP + 0x1C, c.RA);
                c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 2;
                } else {
                    c.V0 = 2;
                    if (c.S1 == 0) {
                        c.V0 = c.S2;
                        goto L0;
                    }
                    c.V0 = c.S2;
                    goto L10;
                }
                if (c.S1 == c.V0) {
                    c.V0 = c.S2;
                    goto L8;
                }
                c.V0 = c.S2;
                goto L10;
                L0:
                c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x10);
                c.A0 = c.S0 + 0x938;
                c.RA = 0x8006F444;
                Dispatcher.Call(c, m, 0x800697AC);
                if (c.V0 == 0) {
                    c.V0 = 0x801F_0000;
                } else {
                    c.V0 = 0x801F_0000;
                    c.V0 -= 0x741;
                    goto L7;
                }
                // On a zero result, the record at block+0x858 gets 0x0090500C at offset 0xC and
                // 0x150C at offset 0x10 before 0x8006C04C runs on it.
                c.V1 = 0x90_0000;
                c.V1 |= 0x500C;
                c.A0 = c.S0 + 0x858;
                c.V0 = 0x150C;
                m.WriteU32(c.A0 + 0x10, c.V0);
                m.WriteU32(c.A0 + 0xC, c.V1);
                c.RA = 0x8006F470;
                Dispatcher.Call(c, m, 0x8006C04C);
                c.V0 = 0x801F_0000;
                c.V0 -= 0x7DC;
                m.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = 0x8009_0000;
                c.V0 -= 0x538;
                m.WriteU32(c.S0 + 0x2C, c.V0);
                c.RA = 0x8006F48C;
                Dispatcher.Call(c, m, 0x8006EF50);
                c.V0 = c.S2;
                goto L10;
            }
            // In mode 1, a result of 1 from 0x8007D7CC calls 0x8006C074 with block+0x858 and the
            // word at 0x801F06D8, then returns -1. Any other nonzero result goes to L6.
            c.RA = 0x8006F49C;
            Dispatcher.Call(c, m, 0x8007D7CC);
            if (c.V0 != 0) {
                if (c.V0 != c.S1) {
                    c.V0 = 0x801F_0000;
                    goto L6;
                }
                c.V0 = 0x801F_0000;
                c.V0 = 0x801F_0000;
                c.A1 = m.ReadU32(c.V0 + 0x6D8);
                c.A0 = c.S0 + 0x858;
                c.RA = 0x8006F4BC;
                Dispatcher.Call(c, m, 0x8006C074);
                c.V0 = c.S2;
                goto L10;
            }
            // On zero, the signed halfword at block+0 selects the result: 0 gives 10, 1 gives 0x12
            // or 0x14, 2 gives 0x17 or 0x18, 3 gives 0x1A or 0x14, and any other value keeps -1.
            // Each of these paths writes 0xFFFF to block+0x88C.
            c.V1 = (uint)(short)m.ReadU16(c.S0);
            if (c.V1 == c.S1) {
                m.WriteU16(c.S0 + 0x88C, (ushort)c.S2);
            } else {
                m.WriteU16(c.S0 + 0x88C, (ushort)c.S2);
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 2;
                } else {
                    c.V0 = 2;
                    if (c.V1 != 0) {
                        goto L5;
                    }
                    goto L1;
                }
                if (c.V1 == c.V0) {
                    c.V0 = 3;
                    goto L2;
                }
                c.V0 = 3;
                if (c.V1 != c.V0) {
                    goto L5;
                }
                goto L3;
                L1:
                m.WriteU16(c.S0 + 0x12, (ushort)c.S1);
                c.S2 = 0xA;
                goto L5;
                L2:
                c.V0 = (uint)(sbyte)(m.ReadU8(c.S0 + 0xB38));
                c.S2 = 0x17;
                m.WriteU16(c.S0 + 0x12, (ushort)c.S1);
                if (c.V0 != 0) {
                    m.WriteU16(c.S0 + 0x932, (ushort)0);
                    goto L5;
                }
                m.WriteU16(c.S0 + 0x932, (ushort)0);
                c.V0 = 0x801F_0000;
                c.V0 -= 0x5DE;
                m.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = 0x8009_0000;
                c.V0 -= 0x538;
                m.WriteU32(c.S0 + 0x2C, c.V0);
                c.RA = 0x8006F544;
                Dispatcher.Call(c, m, 0x8006EF50);
                c.S2 = 0x18;
                goto L5;
            }
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S0 + 0xB38));
            c.S2 = 0x12;
            goto L4;
            L3:
            c.V0 = (uint)(sbyte)(m.ReadU8(c.S0 + 0xB38));
            c.S2 = 0x1A;
            L4:
            if (c.V0 != 0) {
                c.V0 = 0x801F_0000;
            } else {
                c.V0 = 0x801F_0000;
                c.V0 -= 0x5DE;
                m.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = 0x8009_0000;
                c.V0 -= 0x538;
                m.WriteU32(c.S0 + 0x2C, c.V0);
                c.RA = 0x8006F580;
                Dispatcher.Call(c, m, 0x8006EF50);
                c.S2 = 0x14;
            }
            L5:
            c.A0 = c.S0 + 0x938;
            c.RA = 0x8006F58C;
            Dispatcher.Call(c, m, 0x800691DC);
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0) {
                c.V0 = 0x801F_0000;
                goto L9;
            }
            c.V0 = 0x801F_0000;
            c.V0 -= 0x584;
            goto L7;
            L6:
            c.V0 -= 0x741;
            m.WriteU16(c.S0 + 0x88C, (ushort)c.S2);
            L7:
            m.WriteU32(c.S0 + 0x24, c.V0);
            c.RA = 0x8006F5B0;
            Dispatcher.Call(c, m, 0x8006EFA0);
            c.S2 = 1;
            goto L9;
            L8:
            c.A0 = c.S0 + 0x858;
            c.RA = 0x8006F5C0;
            Dispatcher.Call(c, m, 0x8006C174);
            L9:
            c.V0 = c.S2;
            L10:
            c.RA = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// Mode 0 prepares the sub-block at +0x640 through 0x8006E388, sets its byte at +0x7D to 1,
        /// stores two addresses, calls 0x8006EF50 and returns -1. Mode 1 uses the table entry and
        /// the signed halfword at block+0x6D4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_funcF(CpuContext c, IMemory m) {
            c.SP -= 0x28;
            c.V0 = 0x801D_0000;
            m.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = m.ReadU32(c.V0 - 0x6B54);
            m.WriteU32(c.SP + 0x18, c.S2);
            m.WriteU32(c.SP + 0x1C, c.S3);
            // S3 holds 1, which serves both for the mode test and as the flag byte written in mode
            // 0.
            c.S3 = 1;
            m.WriteU32(c.SP + 0x20, c.RA);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 0x6D4);
            if (c.A0 == c.S3) {
                c.S2 = 0xFFFF_FFFFu;
            } else {
                c.S2 = 0xFFFF_FFFFu;
                c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.S2;
                    goto L1;
                }
                c.V0 = c.S2;
                if (c.A0 != 0) {
                    c.S0 = c.S1 + 0x640;
                    goto L1;
                }
                c.S0 = c.S1 + 0x640;
                c.A0 = c.S0;
                c.RA = 0x8006F628;
                Dispatcher.Call(c, m, 0x8006E388);
                c.V0 = 0x801F_0000;
                c.V0 -= 0x282;
                m.WriteU8(c.S0 + 0x7D, (byte)c.S3);
                m.WriteU32(c.S1 + 0x28, c.V0);
                // The second stored address is the first plus 0x24.
                c.V0 = c.V0 + 0x24;
                m.WriteU32(c.S1 + 0x2C, c.V0);
                c.RA = 0x8006F644;
                Dispatcher.Call(c, m, 0x8006EF50);
                c.V0 = c.S2;
                goto L1;
            }
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x10);
            c.V1 = m.ReadU32(c.S1 + 0xC);
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            // A nonzero table entry calls 0x8006E3FC with block+0x640 and returns 3.
            if (c.V0 != 0) {
                c.A0 = c.S1 + 0x640;
                c.RA = 0x8006F674;
                Dispatcher.Call(c, m, 0x8006E3FC);
                c.S2 = 3;
            } else if (c.A1 != 0) {
                if ((int)c.A1 <= 0) {
                    if (c.A1 == c.S2) {
                        c.V0 = c.S2;
                        goto L0;
                    }
                    c.V0 = c.S2;
                    goto L1;
                }
                if (c.A1 != c.A0) {
                    c.V0 = c.S2;
                    goto L1;
                }
                c.V0 = c.S2;
                L0:
                c.A0 = 1;
                c.RA = 0x8006F6AC;
                Dispatcher.Call(c, m, 0x80060840);
                c.V0 = 1;
                m.WriteU16(c.S1 + 0x12, (ushort)c.V0);
                c.S2 = 0xA;
            } else {
                c.A0 = 1;
                c.RA = 0x8006F6C4;
                Dispatcher.Call(c, m, 0x80060840);
                c.S2 = 2;
            }
            c.V0 = c.S2;
            L1:
            c.RA = m.ReadU32(c.SP + 0x20);
            c.S3 = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x28;
        }

    }
}
