/*
 * Runs a small state machine and its drawing on an emulated MIPS CpuContext and IMemory. The
 * machine lives in words at 0x800B1210 (state), 0x800B1214 (countdown), 0x800B1218 (step index),
 * and 0x800B121C and 0x800B1220 (two pointers). func_80016C28 advances it one step per call and
 * returns 4 in V0 when the last countdown ends. func_80016F6C reads the same state and pointers to
 * draw, routing through 0x80016A94 or 0x8006ADB4 according to the byte at 0x801C98E0.
 * func_80017370 passes func_8001721C's own address to 0x8006CDCC, and zeroes the halfword at
 * 0x8004B864 that func_8001721C scales. Each routine saves RA and the S registers it uses in its
 * own stack frame, passes extra arguments at SP+16 and SP+20, and reaches other routines through
 * Dispatcher.Call.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Vram: 0x80016C28
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016C28(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Uses a 32-byte frame. S1, S0 and RA are saved here and restored in the epilogue, so S1
        // can hold the result without changing the caller's S1.
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.V1 = 0x800B0000u;
        c.V0 = 0x800B0000u;
        c.A0 = 0x800B0000u;
        // The step index at 0x800B1218 is doubled and added to 0x800A8D64 to pick a halfword
        // entry. For example, index 3 reads the halfword at 0x800A8D6A.
        c.V0 = m.ReadU32(c.V0 + 4632);
        c.A1 = m.ReadU32(c.A0 + 4624);
        c.V1 = c.V1 - 29340;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = 0x800B0000u;
        c.V1 = m.ReadU32(c.V1 - 29336);
        c.A0 = (uint)(short)m.ReadU16(c.V0 + 0);
        // A2 is the word at 0x800A8D68 plus 420. Only L_80016ED4 uses it, testing mask 0xF00 of
        // the word at A2+4.
        c.A2 = c.V1 + 420;
        // The state is compared unsigned, so any value of 11 or more skips the table and returns
        // 0.
        c.V1 = c.A1 < 11u ? 1u : 0;
        if (c.V1 == 0) {
            c.S1 = 0;
        } else {
            c.S1 = 0;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 11228;
            // Each state selects a 4-byte entry of the table at 0x80022BDC. For example, state 2
            // reads 0x80022BE4.
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0);
            switch (c.V0) {
                case 0x80016C94u: goto L_80016C94;
                case 0x80016D08u: goto L_80016D08;
                case 0x80016D88u: goto L_80016D88;
                case 0x80016DF4u: goto L_80016DF4;
                case 0x80016E88u: goto L_80016E88;
                case 0x80016ED4u: goto L_80016ED4;
                case 0x80016F0Cu: goto L_80016F0C;
                case 0x80016F1Cu: goto L_80016F1C;
                case 0x80016F38u: goto L_80016F38;
            }
            // An entry that matches no handler address is run through the dispatcher. The method
            // then returns at once, skipping the epilogue below.
            Dispatcher.Call(c, m, c.V0);
            return;
            L_80016C94:
            if (c.A0 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                if (c.A0 == c.V0) {
                    c.A1 = 0x800B0000u;
                    goto L_Done;
                }
                c.A1 = 0x800B0000u;
                c.A0 = 0x800B0000u;
                goto L_AdvanceStep;
            }
            c.S0 = 0x800B0000u;
            c.A1 = m.ReadU32(c.S0 + 4632);
            c.A0 = 0x800B0000u;
            c.A0 = c.A0 - 29168;
            c.RA = 0x80016CC0;
            // A nonzero result sets state 2. Zero sets state 1 and advances the step index, e.g.
            // from 3 to 4.
            Dispatcher.Call(c, m, 0x8006A0D4);
            if (c.V0 == 0) {
                c.V1 = 0x800B0000u;
            } else {
                c.V1 = 0x800B0000u;
                c.V0 = 2;
                m.WriteU32(c.V1 + 4624, c.V0);
                goto L_Done;
            }
            c.V0 = 0x800B0000u;
            c.V1 = m.ReadU32(c.S0 + 4632);
            c.A0 = 1u;
            m.WriteU32(c.V0 + 4624, c.A0);
            c.V1 = c.V1 + c.A0;
            m.WriteU32(c.S0 + 4632, c.V1);
            goto L_Done;
            L_AdvanceStep:
            c.V0 = m.ReadU32(c.A0 + 4632);
            c.V1 = 1u;
            m.WriteU32(c.A1 + 4624, c.V1);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A0 + 4632, c.V0);
            goto L_Done;
            L_80016D08:
            if (c.A0 != 0) {
                c.V1 = 0x800B0000u;
                goto L_SetState7;
            }
            c.V1 = 0x800B0000u;
            c.V0 = 0x800B0000u;
            c.S0 = c.V0 - 29168;
            c.A0 = c.S0;
            c.V0 = 0x800B0000u;
            c.A1 = m.ReadU32(c.V0 + 4632);
            c.A2 = c.S0;
            c.RA = 0x80016D2C;
            // 0x8006A1B4 receives the block at 0x800A8E10 twice plus the step index. A nonzero
            // result also leads to state 7.
            Dispatcher.Call(c, m, 0x8006A1B4);
            if (c.V0 == 0) {
                c.V1 = 0x800B0000u;
            } else {
                c.V1 = 0x800B0000u;
                c.V0 = 7;
                m.WriteU32(c.V1 + 4624, c.V0);
                goto L_Done;
            }
            c.V1 = 0x800B0000u;
            c.V0 = 0x801F0000u;
            c.V0 = c.V0 - 1899;
            // These two stored pointers are the ones func_80016F6C later passes to 0x80016A94.
            // 0x80016A48 is called right after both are set.
            m.WriteU32(c.V1 + 4636, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = c.V0 - 337;
            m.WriteU32(c.V1 + 4640, c.V0);
            c.RA = 0x80016D60;
            Dispatcher.Call(c, m, 0x80016A48);
            c.A0 = c.S0;
            c.RA = 0x80016D68;
            Dispatcher.Call(c, m, 0x8006A12C);
            c.A0 = 0x80050000u;
            c.A0 = c.A0 - 18388;
            // The result of 0x8006A12C is kept at offset 16 of the block at 0x8004B82C. The same
            // block is later passed to 0x8006C074 and 0x8006C174.
            m.WriteU32(c.A0 + 16, c.V0);
            c.RA = 0x80016D78;
            Dispatcher.Call(c, m, 0x8006C04C);
            c.V1 = 0x800B0000u;
            L_SetState3:
            c.V0 = 3;
            m.WriteU32(c.V1 + 4624, c.V0);
            goto L_Done;
            L_80016D88:
            c.RA = 0x80016D90;
            // A result of 0 sets the halfword at 0x8004B860 to 0xFFFF and moves to state 4. A
            // result of 1 calls 0x8006C074 and returns 0 with the state unchanged, so the poll
            // repeats next call. Any other result also sets the halfword, then moves to state 7.
            Dispatcher.Call(c, m, 0x8007D7CC);
            c.V1 = c.V0;
            if (c.V1 == 0) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.V1 = 0x80050000u;
                    goto L_ResetCursor;
                }
                c.V1 = 0x80050000u;
                c.V0 = 0x801F0000u;
                c.A1 = m.ReadU32(c.V0 + 1752);
                c.A0 = 0x80050000u;
                c.A0 = c.A0 - 18388;
                c.RA = 0x80016DB8;
                Dispatcher.Call(c, m, 0x8006C074);
                c.V0 = c.S1;
                goto L_Epilogue;
            }
            c.V1 = 0x80050000u;
            c.V0 = 0xFFFFFFFFu;
            m.WriteU16(c.V1 - 18336, (ushort)c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 4;
            m.WriteU32(c.V1 + 4624, c.V0);
            goto L_Done;
            L_ResetCursor:
            c.V0 = 0xFFFFFFFFu;
            m.WriteU16(c.V1 - 18336, (ushort)c.V0);
            c.V1 = 0x800B0000u;
            L_SetState7:
            c.V0 = 7;
            m.WriteU32(c.V1 + 4624, c.V0);
            goto L_Done;
            L_80016DF4:
            c.V0 = 0x800B0000u;
            c.S0 = c.V0 - 29168;
            c.A0 = c.S0;
            c.A1 = c.S0;
            c.RA = 0x80016E08;
            // A nonzero result calls 0x8006A278, loads a countdown of 180 (0xB4) and enters state
            // 5. Zero loads 240 (0xF0) and enters state 6. Both paths set the first pointer to
            // 0x80022BD4 and differ in the second pointer.
            Dispatcher.Call(c, m, 0x8006A314);
            if (c.V0 == 0) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                c.A1 = c.A0;
                c.RA = 0x80016E18;
                Dispatcher.Call(c, m, 0x8006A278);
                c.V1 = 0x800B0000u;
                c.V0 = 0xB4;
                m.WriteU32(c.V1 + 4628, c.V0);
                c.V1 = 0x800B0000u;
                c.V0 = 5;
                m.WriteU32(c.V1 + 4624, c.V0);
                c.V1 = 0x800B0000u;
                c.V0 = 0x80020000u;
                c.V0 = c.V0 + 11220;
                m.WriteU32(c.V1 + 4636, c.V0);
                c.V1 = 0x800B0000u;
                c.V0 = 0x801F0000u;
                c.V0 = c.V0 - 1880;
                // Joins the shared tail, which stores V0 as the second pointer and calls
                // 0x80016A48.
                goto L_StoreMessage;
            }
            c.V1 = 0x800B0000u;
            c.V0 = 0xF0;
            m.WriteU32(c.V1 + 4628, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 6;
            m.WriteU32(c.V1 + 4624, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 11220;
            m.WriteU32(c.V1 + 4636, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 0x801F0000u;
            c.V0 = c.V0 - 1601;
            goto L_StoreMessage;
            L_80016E88:
            c.A0 = 0;
            c.RA = 0x80016E90;
            Dispatcher.Call(c, m, 0x80060840);
            c.V1 = 0x800B0000u;
            c.V0 = 0xF0;
            m.WriteU32(c.V1 + 4628, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 8;
            m.WriteU32(c.V1 + 4624, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 11220;
            m.WriteU32(c.V1 + 4636, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 0x801F0000u;
            c.V0 = c.V0 - 1857;
            L_StoreMessage:
            m.WriteU32(c.V1 + 4640, c.V0);
            c.RA = 0x80016ECC;
            Dispatcher.Call(c, m, 0x80016A48);
            c.V0 = c.S1;
            goto L_Epilogue;
            L_80016ED4:
            c.S0 = 0x800B0000u;
            c.V0 = m.ReadU32(c.S0 + 4628);
            // Each call decrements the countdown at 0x800B1214. If any bit of mask 0xF00 in the
            // word at A2+4 is set, the count is forced to 0 and 0x80060840 is called with 1.
            c.V1 = m.ReadU32(c.A2 + 4);
            // The decrement is unsigned, so a count already at 0 with no mask bits set becomes
            // 0xFFFFFFFF.
            c.V0 = c.V0 - 1;
            c.V1 = c.V1 & 3840;
            if (c.V1 == 0) {
                m.WriteU32(c.S0 + 4628, c.V0);
            } else {
                m.WriteU32(c.S0 + 4628, c.V0);
                m.WriteU32(c.S0 + 4628, 0);
                c.A0 = 1;
                c.RA = 0x80016EFC;
                Dispatcher.Call(c, m, 0x80060840);
            }
            c.V0 = m.ReadU32(c.S0 + 4628);
            // While the count is nonzero the method returns 0. At zero, control falls into
            // L_80016F0C and sets state 9.
            if (c.V0 != 0) {
                c.V0 = c.S1;
                goto L_Epilogue;
            }
            c.V0 = c.S1;
            L_80016F0C:
            c.V1 = 0x800B0000u;
            c.V0 = 9;
            m.WriteU32(c.V1 + 4624, c.V0);
            goto L_Done;
            L_80016F1C:
            c.V1 = 0x800B0000u;
            // Loads a countdown of 6 and enters state 10.
            c.V0 = 6;
            m.WriteU32(c.V1 + 4628, c.V0);
            c.V1 = 0x800B0000u;
            c.V0 = 10;
            m.WriteU32(c.V1 + 4624, c.V0);
            goto L_Done;
            L_80016F38:
            c.V1 = 0x800B0000u;
            // Starting from 6, the sixth call brings the word to 0 and sets S1 to 4, which is
            // returned. The state is left as is, so a further call would wrap the count to
            // 0xFFFFFFFF.
            c.V0 = m.ReadU32(c.V1 + 4628);
            c.V0 = c.V0 - 1;
            if (c.V0 != 0) {
                m.WriteU32(c.V1 + 4628, c.V0);
            } else {
                m.WriteU32(c.V1 + 4628, c.V0);
                c.S1 = 4;
            }
        }
        L_Done:
        c.V0 = c.S1;
        L_Epilogue:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
    /// <summary>
    /// Vram: 0x80016F6C
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016F6C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Uses an 80-byte frame. SP+16 and SP+20 serve as the fifth and sixth outgoing arguments,
        // SP+24 holds a local block, and S0–S3 plus RA are saved above it.
        c.SP -= 80;
        m.WriteU32(c.SP + 60, c.S1);
        c.S1 = 0x600000;
        c.S1 = c.S1 | 0x4610;
        m.WriteU32(c.SP + 64, c.S2);
        c.S2 = 0;
        m.WriteU32(c.SP + 72, c.RA);
        m.WriteU32(c.SP + 68, c.S3);
        m.WriteU32(c.SP + 56, c.S0);
        // S3 is the word at offset 8 of the block in A0. It is the first argument of every
        // 0x80016A94 call, of 0x8007DA44 and of 0x8006C174.
        c.S3 = m.ReadU32(c.A0 + 8);
        c.A0 = c.SP + 24;
        // 0x8006AC68 fills the local block with A1 = 30. Offsets 16 and 20 are then overwritten
        // with S3 and 0x604610 before 0x8007DA80 receives the block with 0x801B9620.
        c.A1 = 0x1E;
        c.RA = 0x80016FA0;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.S0 = c.SP + 24;
        c.A0 = c.S0;
        c.A1 = 0x801C0000u;
        c.A1 = c.A1 - 27104;
        m.WriteU32(c.S0 + 20, c.S1);
        m.WriteU32(c.S0 + 16, c.S3);
        c.RA = 0x80016FBC;
        Dispatcher.Call(c, m, 0x8007DA80);
        c.V0 = 0x800B0000u;
        c.V1 = m.ReadU32(c.V0 + 4624);
        c.V0 = 5;
        // State 5 goes to the block after this if/else, 3 to L_Case3, 6 to L_Case6 and 8 to
        // L_Case8. Every other state jumps to L_Footer with S2 still 0, so nothing more is drawn.
        if (c.V1 == c.V0) {
            c.V0 = (int)c.V1 < 6 ? 1u : 0;
        } else {
            c.V0 = (int)c.V1 < 6 ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 3;
            } else {
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = 0x801D0000u;
                    goto L_Case3;
                }
                c.V0 = 0x801D0000u;
                goto L_Footer;
            }
            c.V0 = 6;
            if (c.V1 == c.V0) {
                c.V0 = 8;
                goto L_Case6;
            }
            c.V0 = 8;
            if (c.V1 == c.V0) {
                c.S1 = 0x20A0000u;
                goto L_Case8;
            }
            c.S1 = 0x20A0000u;
            goto L_Footer;
            L_Case3:
            c.V0 = m.ReadU8(c.V0 - 26400);
            if (c.V0 != 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                // 0x26E5A50 fills the sixth argument slot for both 0x80016A94 calls on this path.
                c.S1 = 0x26E0000u;
                c.S1 = c.S1 | 0x5A50;
                c.A0 = c.S3;
                c.A2 = 0xB0;
                c.A3 = 0xD0;
                c.V0 = 0x800B0000u;
                c.A1 = m.ReadU32(c.V0 + 4636);
                c.S0 = 1;
                m.WriteU32(c.SP + 16, c.S0);
                m.WriteU32(c.SP + 20, c.S1);
                c.RA = 0x80017040;
                Dispatcher.Call(c, m, 0x80016A94);
                c.A0 = c.S3;
                c.A2 = 0xB0;
                c.V0 = 0x800B0000u;
                c.A1 = m.ReadU32(c.V0 + 4640);
                c.A3 = 0xF0;
                m.WriteU32(c.SP + 16, c.S0);
                m.WriteU32(c.SP + 20, c.S1);
                c.RA = 0x80017060;
                Dispatcher.Call(c, m, 0x80016A94);
                c.A0 = c.S3;
                c.A1 = 0x220;
                c.RA = 0x8001706C;
                // Only the state-3 sprite route calls 0x8007DA44 with 0x220. Both state-3 routes
                // then pass S3 to 0x8006C174 together with the block at 0x8004B82C.
                Dispatcher.Call(c, m, 0x8007DA44);
                c.A0 = 0x80050000u;
                goto L_Case3Queue;
            }
            m.WriteU32(c.SP + 16, c.V0);
            c.A0 = c.S0;
            c.A1 = 0x801C0000u;
            c.A1 = c.A1 - 26316;
            c.A2 = 0xB0;
            c.A3 = 0xF0;
            c.RA = 0x80017090;
            Dispatcher.Call(c, m, 0x8006ADB4);
            c.A0 = 0x80050000u;
            L_Case3Queue:
            c.A0 = c.A0 - 18388;
            c.A1 = c.S3;
            c.RA = 0x800170A0;
            Dispatcher.Call(c, m, 0x8006C174);
            // S2 = 1 records that something was drawn, which enables the extra item at L_Footer.
            c.S2 = 1;
            goto L_Footer;
        }
        // State 5 uses the same two routes as state 3, without the 0x8007DA44 and 0x8006C174
        // calls, and prints 0x801B9956 on the nonzero route.
        c.V0 = 0x801D0000u;
        c.V0 = m.ReadU8(c.V0 - 26400);
        if (c.V0 != 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.S1 = 0x26E0000u;
            c.S1 = c.S1 | 0x5A50;
            goto L_DrawSprites;
        }
        m.WriteU32(c.SP + 16, c.V0);
        c.A0 = c.S0;
        c.A1 = 0x801C0000u;
        c.A1 = c.A1 - 26282;
        c.A2 = 0xB0;
        c.A3 = 0xF0;
        goto L_PrintText;
        L_Case8:
        c.V0 = 0x801D0000u;
        c.V0 = m.ReadU8(c.V0 - 26400);
        if (c.V0 == 0) {
            c.S1 = c.S1 | 0x50F0;
            goto L_DrawSprites;
        }
        c.S1 = c.S1 | 0x50F0;
        c.A0 = c.S0;
        c.A1 = 0x801C0000u;
        c.A1 = c.A1 - 26255;
        goto L_SetTextColor;
        L_Case6:
        c.S1 = 0x20A0000u;
        c.V0 = 0x801D0000u;
        c.V0 = m.ReadU8(c.V0 - 26400);
        if (c.V0 != 0) {
            c.S1 = c.S1 | 0x50F0;
            goto L_Case6Text;
        }
        c.S1 = c.S1 | 0x50F0;
        // Shared sprite route for states 5, 6 and 8. S1 must already hold the sixth argument
        // chosen by the state.
        L_DrawSprites:
        c.A0 = c.S3;
        c.A2 = 0xB0;
        c.A3 = 0xD0;
        c.V0 = 0x800B0000u;
        c.A1 = m.ReadU32(c.V0 + 4636);
        c.S0 = 1;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 0x80017144;
        Dispatcher.Call(c, m, 0x80016A94);
        c.A0 = c.S3;
        c.A2 = 0xB0;
        c.V0 = 0x800B0000u;
        c.A1 = m.ReadU32(c.V0 + 4640);
        c.A3 = 0xF0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 0x80017164;
        Dispatcher.Call(c, m, 0x80016A94);
        c.S2 = 1;
        goto L_Footer;
        L_Case6Text:
        c.A0 = c.S0;
        c.A1 = 0x801C0000u;
        c.A1 = c.A1 - 26227;
        L_SetTextColor:
        c.A2 = 0xB0;
        c.A3 = 0xF0;
        c.V0 = 1;
        // Replaces offset 20 of the local block (0x604610 from entry) before printing. States 6
        // and 8 reach this, while state 5 enters at L_PrintText and keeps 0x604610.
        m.WriteU32(c.A0 + 20, c.S1);
        m.WriteU32(c.SP + 16, c.V0);
        L_PrintText:
        c.S2 = 1;
        c.RA = 0x80017194;
        Dispatcher.Call(c, m, 0x8006ADB4);
        L_Footer:
        if (c.S2 == 0) {
            c.S1 = 0x26E0000u;
        } else {
            c.S1 = 0x26E0000u;
            c.V0 = 0x801F0000u;
            c.A1 = c.V0 - 1223;
            c.V0 = 0x800B0000u;
            c.V0 = m.ReadU32(c.V0 + 4632);
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.S1 = c.S1 | 0x6460;
            } else {
                c.S1 = c.S1 | 0x6460;
                c.A1 = c.A1 + 0x11;
            }
            c.V0 = 0x801D0000u;
            c.V0 = m.ReadU8(c.V0 - 26400);
            if (c.V0 != 0) {
                c.A0 = c.SP + 24;
            } else {
                c.A0 = c.SP + 24;
                // A0 was preset to the local block for the print route; the sprite route replaces
                // it with S3.
                c.A0 = c.S3;
                c.A2 = 0xB0;
                c.A3 = 0x94;
                // V1 still holds 1 from the step-index compare and is passed as the fifth
                // argument.
                m.WriteU32(c.SP + 16, c.V1);
                m.WriteU32(c.SP + 20, c.S1);
                c.RA = 0x800171E8;
                Dispatcher.Call(c, m, 0x80016A94);
                goto L_Return;
            }
            m.WriteU32(c.SP + 16, c.V1);
            c.A2 = 0xB0;
            c.A3 = 0xB4;
            c.RA = 0x80017200;
            Dispatcher.Call(c, m, 0x8006ADB4);
        }
        L_Return:
        c.RA = m.ReadU32(c.SP + 72);
        c.S3 = m.ReadU32(c.SP + 68);
        c.S2 = m.ReadU32(c.SP + 64);
        c.S1 = m.ReadU32(c.SP + 60);
        c.S0 = m.ReadU32(c.SP + 56);
        c.SP = c.SP + 80;
        return;
    }
    /// <summary>
    /// Vram: 0x8001721C
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001721C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // A0 selects a case through the 9-entry table at 0x80022C0C. A1 points to a record whose
        // words at 0 and 4 and signed halfwords at 12 and 14 are loaded first. V0 returns 1 only
        // for L_80017348, and 0 otherwise.
        c.SP -= 40;
        m.WriteU32(c.SP + 24, c.S2);
        c.V0 = c.A0 < 9u ? 1u : 0;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.T0 = m.ReadU32(c.A1 + 0);
        c.S1 = m.ReadU32(c.A1 + 4);
        // S3 and S4 are sign-extended, so negative offsets stay negative in the position math.
        c.S3 = (uint)(short)m.ReadU16(c.A1 + 12);
        c.S4 = (uint)(short)m.ReadU16(c.A1 + 14);
        if (c.V0 == 0) {
            c.S2 = 0;
        } else {
            c.S2 = 0;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 11276;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0);
            switch (c.V0) {
                case 0x80017274u: goto L_80017274;
                case 0x80017348u: goto L_80017348;
                case 0x8001734Cu: goto L_Done;
            }
            // Unknown table targets are run through the dispatcher and the method returns without
            // its epilogue.
            Dispatcher.Call(c, m, c.V0);
            return;
            L_80017274:
            c.V1 = 0x66660000u;
            c.V0 = 0x80050000u;
            // Scales the signed halfword at 0x8004B864 by 128, then divides by 20. The division
            // takes HI of x*0x66666667, shifts it right by 3 and subtracts the sign of x to round
            // toward zero. For example, 10 becomes 1280, then 64, and -10 becomes -64.
            c.A0 = (uint)(short)m.ReadU16(c.V0 - 18332);
            c.V1 = c.V1 | 0x6667;
            c.A0 = c.A0 << 7;
            c.LO = (uint)((long)(int)c.A0 * (int)c.V1); c.HI = (uint)(((long)(int)c.A0 * (int)c.V1) >> 32);
            c.V0 = 0x80050000u;
            c.V0 = c.V0 - 18268;
            // A2 indexes the halfword table at 0x8004B8A4, and that value times 12 picks an entry
            // at 0x8004B868. For example, a value of 2 gives 0x8004B880.
            c.V1 = c.A2 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 0);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x80050000u;
            c.V0 = c.V0 - 18328;
            c.T1 = c.HI;
            c.A1 = (uint)((int)c.T1 >> 3);
            c.A3 = c.A1 - c.A0;
            c.A0 = (uint)(short)m.ReadU16(c.T0 + 6);
            // When A2 differs from the halfword at offset 6 of the record's first word, the scaled
            // value is halved, e.g. 64 to 32.
            if (c.A2 == c.A0) {
                c.S0 = c.V1 + c.V0;
            } else {
                c.S0 = c.V1 + c.V0;
                c.A3 = (uint)((int)c.A3 >> 1);
            }
            c.A0 = c.S1;
            // For values up to 255, the value is copied into bytes 0, 1 and 2, so 32 becomes
            // 0x202020, passed to 0x80081478 with S1.
            c.A1 = c.A3 << 8;
            c.A1 = c.A3 | c.A1;
            c.V0 = c.A3 << 16;
            c.A1 = c.A1 | c.V0;
            c.RA = 0x800172F0;
            Dispatcher.Call(c, m, 0x80081478);
            // The result in V0 receives the record's halfwords at 12 and 14, each minus half of
            // the entry's signed halfwords at +4 and +6 (floor via <<16 then >>17). These are
            // packed as low and high halves; e.g. 160 and 32 give 144 in the low half.
            c.A0 = (ushort)m.ReadU16(c.S0 + 4);
            c.V1 = (ushort)m.ReadU16(c.S0 + 6);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 17);
            c.A0 = c.S3 - c.A0;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V1 = c.S4 - c.V1;
            c.V1 = c.V1 << 16;
            c.A0 = c.A0 + c.V1;
            m.WriteU32(c.V0 + 0, c.A0);
            // Copies the entry's first 8 bytes into the two words after the packed position.
            c.V1 = m.ReadU32(c.S0 + 0);
            m.WriteU32(c.V0 + 4, c.V1);
            c.V1 = m.ReadU32(c.S0 + 4);
            m.WriteU32(c.V0 + 8, c.V1);
            // The entry's unsigned halfword at +8 goes to 0x8007DA44 together with S1.
            c.A1 = (ushort)m.ReadU16(c.S0 + 8);
            c.A0 = c.S1;
            c.RA = 0x80017340;
            Dispatcher.Call(c, m, 0x8007DA44);
            c.V0 = c.S2;
            goto L_Epilogue;
            L_80017348:
            c.S2 = 1;
        }
        L_Done:
        c.V0 = c.S2;
        L_Epilogue:
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }
    /// <summary>
    /// Vram: 0x80017370
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017370(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP -= 24;
        c.V0 = 0x80050000u;
        m.WriteU32(c.SP + 16, c.S0);
        // A1 = 0x8001721C is the address of func_8001721C. It is passed to 0x8006CDCC with the
        // block at 0x8004B8CC and A2 = 0, and 0x8006CE70 then receives the same block.
        c.S0 = c.V0 - 18228;
        c.A0 = c.S0;
        c.A1 = 0x80010000u;
        c.A1 = c.A1 + 29212;
        m.WriteU32(c.SP + 20, c.RA);
        c.A2 = 0;
        c.RA = 0x80017398;
        Dispatcher.Call(c, m, 0x8006CDCC);
        c.A0 = c.S0;
        c.RA = 0x800173A0;
        Dispatcher.Call(c, m, 0x8006CE70);
        c.V0 = 0x801D0000u;
        // ReadU8 yields 0–255, and any value of 7 or more is replaced by 0, leaving an index in
        // 0–6.
        c.A0 = m.ReadU8(c.V0 - 26400);
        if ((int)c.A0 >= 0) {
            c.V0 = (int)c.A0 < 7 ? 1u : 0;
        } else {
            c.V0 = (int)c.A0 < 7 ? 1u : 0;
            c.A0 = 0;
            c.V0 = (int)c.A0 < 7 ? 1u : 0;
        }
        if (c.V0 != 0) {
            c.V0 = 0x80050000u;
        } else {
            c.V0 = 0x80050000u;
            c.A0 = 0;
        }
        c.V1 = 0x80050000u;
        c.V1 = c.V1 - 18244;
        // Clears the halfword func_8001721C scales, so it computes 0 until something else writes
        // it.
        m.WriteU16(c.V0 - 18332, (ushort)0);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.V1;
        // Copies the halfword at 0x8004B8BC + 2*index into offset 6 of the block. For example,
        // index 3 reads 0x8004B8C2.
        c.V1 = (uint)(short)m.ReadU16(c.V0 + 0);
        m.WriteU16(c.S0 + 6, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.V0 = 0x800B0000u;
        // Also clears the halfword at 0x800B1224, which sits just after the words shared by
        // func_80016C28 and func_80016F6C.
        m.WriteU16(c.V0 + 4644, (ushort)0);
        c.SP = c.SP + 24;
        return;
    }
}
