/*
 * These routines act on a CPU context `c` and memory `m`. `entry_8001B6F0` sorts the record at A0
 * and leaves a result in V0: flag bits in the word at offset 8 decide some cases directly, and
 * otherwise the low 16 bits index a 188-entry word table whose entry picks one of four endings or
 * is called through the dispatcher. `entry_8001B790`, `entry_8001B7AC`, `entry_8001B800` and
 * `entry_8001B804` repeat those endings and close the same 24-byte frame (RA at SP+20, S0 at
 * SP+16), so they must be entered with that frame still pushed. The last method places up to three
 * items along the position in A2, calling out once per item and moving the position by each
 * returned amount, leftward or rightward depending on its sixth argument.
 */
namespace Recompiled {
    public static partial class GranTurismo2 {
        // Promoted function: entry_8001B6F0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001B6F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Opens a 24-byte frame saving RA and S0. Every exit path below, including the four
            // `entry_` methods, undoes exactly this frame.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // V1 keeps the whole flags word, so later steps test single bits with an arithmetic
            // shift followed by `& 1`.
            c.V1 = m.ReadU32(c.A0 + 8);
            c.V0 = (uint)((int)c.V1 >> 27);
            c.V0 = c.V0 & 1;
            // When bit 27 is clear, the flag checks are skipped and the table lookup below
            // decides, with S0 starting at zero.
            if (c.V0 == 0) {
                c.S0 = (uint)0;
            }
            else {
                c.S0 = (uint)0;
                // With bit 27 set, the result is 0 if any of bits 19, 23, 22 or 21 is set, and
                // otherwise the inverse of bit 20. For example, 0x08000000 returns 1 and
                // 0x08100000 returns 0.
                c.V0 = (uint)((int)c.V1 >> 19);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_8001B808;
                }
                c.V0 = c.S0;
                c.V0 = (uint)((int)c.V1 >> 23);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = (uint)0;
                    goto L_8001B808;
                }
                c.V0 = (uint)0;
                c.V0 = (uint)((int)c.V1 >> 22);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 >> 21);
                    goto L_8001B810;
                }
                c.V0 = (uint)((int)c.V1 >> 21);
                L_8001B814:
                c.V0 = (uint)0;
                goto L_8001B808;
                L_8001B810:
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = (uint)((int)c.V1 >> 20);
                    // When bit 21 is set, an interrupt poll runs before returning 0.
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    goto L_8001B814;
                }
                c.V0 = (uint)((int)c.V1 >> 20);
                c.V0 = c.V0 & 1;
                // Reached only when bits 19 to 23 are all clear, so bit 20 alone sets the result.
                c.V0 = (uint)(c.V0 ^ 1);
                goto L_8001B808;
            }
            // Only the low 16 bits serve as the table index. After masking, the value is never
            // negative, so the signed test below acts as an unsigned range check.
            c.V1 = c.V1 & 65535;
            c.V0 = (uint)((int)c.V1 < 188 ? 1 : 0);
            if (c.V0 == 0) {
                // An index of 188 or more skips the table and ends at the common tail, which
                // returns S0, still zero.
                c.V0 = (uint)(2147483648u | 131072u);
            }
            else {
                c.V0 = (uint)(2147483648u | 131072u);
                c.V0 = c.V0 + 14860;
                // Each table entry is one 32-bit word, so the index is multiplied by 4.
                c.V1 = (uint)(c.V1 << 2);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = m.ReadU32(c.V1 + 0);
                uint _enh_target = c.V0;
                // Four known entry values jump to the matching local ending.
                switch (_enh_target) {
                    case 2147596176u: goto L_8001B790;
                    case 2147596204u: goto L_8001B7AC;
                    case 2147596288u: goto L_8001B800;
                    case 2147596292u: goto L_8001B804;
                }
                // Any other entry is called with the 24-byte frame still pushed, so that target is
                // left to close the frame.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                L_8001B790:
                c.RA = 2147596184;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147579088);
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                    goto L_8001B808;
                }
                c.V0 = c.S0;
                c.V0 = (uint)1;
                goto L_8001B808;
                L_8001B7AC:
                c.V0 = m.ReadU32(c.A0 + 8);
                c.V0 = (uint)((int)c.V0 >> 18);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) {
                    c.V0 = (uint)1;
                    goto L_8001B808;
                }
                c.V0 = (uint)1;
                // The byte at A0+74 picks the argument for the next call: 0 passes 1, 1 passes 0,
                // and any other value skips the call and returns 0.
                c.A0 = (uint)m.ReadU8(c.A0 + 74);
                if (c.A0 != 0) {
                    if (c.A0 == c.V0) {
                        c.V0 = c.S0;
                        goto L_8001B7E4;
                    }
                    c.V0 = c.S0;
                    goto L_8001B808;
                }
                c.A0 = (uint)1;
                goto L_8001B7E8;
                L_8001B7E4:
                c.A0 = 0u;
                L_8001B7E8:
                c.RA = 2147596280;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147586396);
                // The called routine's V0 becomes the result through S0.
                c.S0 = c.V0;
                goto L_8001B804;
                // This table ending always returns 1, and the `L_8001B804` ending returns S0,
                // which is zero on the table path.
                L_8001B800:
                c.S0 = (uint)1;
            }
            L_8001B804:
            c.V0 = c.S0;
            L_8001B808:
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        // Promoted function: entry_8001B790
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001B790(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Same ending as the first table case in `entry_8001B6F0`. It assumes the caller has
            // already pushed the 24-byte frame and set S0.
            c.RA = 2147596184;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147579088);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.S0;
            }
            else {
                c.V0 = c.S0;
                c.V0 = (uint)1;
            }
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        // Promoted function: entry_8001B7AC
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001B7AC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Same ending as the second table case, reading the flags word and byte at A0 and
            // returning 1, 0 or the called routine's result.
            c.V0 = m.ReadU32(c.A0 + 8);
            c.V0 = (uint)((int)c.V0 >> 18);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                c.V0 = (uint)1;
            }
            else {
                c.V0 = (uint)1;
                c.A0 = (uint)m.ReadU8(c.A0 + 74);
                if (c.A0 != 0) {
                    if (c.A0 == c.V0) {
                        c.V0 = c.S0;
                        goto L_8001B7E4;
                    }
                    c.V0 = c.S0;
                    goto L_8001B80C;
                }
                c.A0 = (uint)1;
                goto L_8001B830;
                L_8001B7E4:
                c.A0 = 0u;
                L_8001B830:
                c.RA = 2147596280;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147586396);
                c.S0 = c.V0;
                c.V0 = c.S0;
            }
            L_8001B80C:
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        // Promoted function: entry_8001B800
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001B800(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Always returns 1 in V0 and closes the 24-byte frame.
            c.S0 = (uint)1;
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        // Promoted function: entry_8001B804
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001B804(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Returns S0 as it is and closes the 24-byte frame.
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        // Promoted function: gt2_ovr5_get_display_name_for_current_car
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_get_display_name_for_current_car(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The 64-byte frame saves S0 to S7, FP and RA. Arguments five to nine are read from
            // the caller's area at SP+80 through SP+96: the fifth goes to S6, the sixth to S1, the
            // seventh to FP, the ninth to S4, and the eighth is read again from SP+92 when it is
            // needed.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 48, c.S6);
            c.S6 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.SP + 28, c.S1);
            c.S1 = m.ReadU32(c.SP + 84);
            m.WriteU32(c.SP + 56, c.FP);
            c.FP = m.ReadU32(c.SP + 88);
            m.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 40, c.S4);
            c.S4 = m.ReadU32(c.SP + 96);
            c.A0 = c.S0;
            m.WriteU32(c.SP + 44, c.S5);
            c.S5 = c.A3;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 52, c.S7);
            // A1 is passed to two lookups. The first result is kept in S7 and the second in S0,
            // and the two become the main item and the optional extra item.
            c.RA = 2147596396;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582632);
            c.A0 = c.S0;
            c.S7 = c.V0;
            c.RA = 2147596408;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582716);
            // A nonzero sixth argument lays out the items right to left with the routine at
            // 2147613736. Zero lays them out left to right with the routine at 2147613676.
            if (c.S1 == 0) {
                c.S0 = c.V0;
            }
            else {
                c.S0 = c.V0;
                c.T0 = m.ReadU32(c.SP + 92);
                if (c.T0 == 0) {
                    c.A0 = c.S3;
                }
                else {
                    c.A0 = c.S3;
                    c.A1 = c.S0;
                    c.A2 = c.S2;
                    c.A3 = c.S5;
                    // The stack slots at SP+16 and SP+20 pass the ninth and fifth arguments as the
                    // callee's fifth and sixth arguments, and every item call repeats this.
                    m.WriteU32(c.SP + 16, c.S4);
                    m.WriteU32(c.SP + 20, c.S6);
                    c.RA = 2147596456;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613736);
                    // Moving leftward, the extra item takes its returned amount plus an 8-unit
                    // gap. For example, with A2 at 200, a return of 40 places the main item at
                    // 152. If the main item returns 30, the seventh-argument item goes at 122.
                    c.V0 = c.V0 + 8;
                    c.S2 = c.S2 - c.V0;
                }
                c.A0 = c.S3;
                c.A1 = c.S7;
                c.A2 = c.S2;
                c.A3 = c.S5;
                m.WriteU32(c.SP + 16, c.S4);
                m.WriteU32(c.SP + 20, c.S6);
                c.RA = 2147596492;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613736);
                if (c.FP == 0) {
                    c.S2 = c.S2 - c.V0;
                    goto L_8001B87C;
                }
                c.S2 = c.S2 - c.V0;
                // With a nonzero seventh argument, the item obtained by calling 2147582604 with 1
                // is placed last, at the leftmost position.
                c.A0 = 1;
                c.RA = 2147596508;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582604);
                c.A0 = c.S3;
                c.A1 = c.V0;
                c.A2 = c.S2;
                c.A3 = c.S5;
                m.WriteU32(c.SP + 16, c.S4);
                m.WriteU32(c.SP + 20, c.S6);
                c.RA = 2147596536;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613736);
                goto L_8001B87C;
            }
            // Moving rightward, the seventh-argument item comes first, and its returned amount
            // advances the position.
            if (c.FP == 0) {
                c.A0 = c.S3;
            }
            else {
                c.A0 = c.S3;
                c.A0 = 1;
                c.RA = 2147596560;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582604);
                c.A0 = c.S3;
                c.A1 = c.V0;
                c.A2 = c.S2;
                c.A3 = c.S5;
                m.WriteU32(c.SP + 16, c.S4);
                m.WriteU32(c.SP + 20, c.S6);
                c.RA = 2147596588;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613676);
                c.S2 = c.S2 + c.V0;
                c.A0 = c.S3;
            }
            c.A1 = c.S7;
            c.A2 = c.S2;
            c.A3 = c.S5;
            m.WriteU32(c.SP + 16, c.S4);
            m.WriteU32(c.SP + 20, c.S6);
            c.RA = 2147596620;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613676);
            // The main item's return plus an 8-unit gap positions the extra item. For example,
            // starting at 10 with returns of 20 and 40, the main item is at 30 and the extra item
            // at 78.
            c.V1 = c.S2 + 8;
            c.T0 = m.ReadU32(c.SP + 92);
            if (c.T0 == 0) {
                c.S2 = c.V1 + c.V0;
            }
            else {
                c.S2 = (uint)(c.V1 + c.V0);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S2;
                c.A3 = c.S5;
                m.WriteU32(c.SP + 16, c.S4);
                m.WriteU32(c.SP + 20, c.S6);
                c.RA = 2147596668;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613676);
            }
            L_8001B87C:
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
    }
}
