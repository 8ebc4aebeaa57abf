/*
 * Works on a CpuContext register set and an IMemory under a MIPS-style convention: arguments
 * travel in A0–A3 with more at SP+16 and up, callee-saved registers are spilled to a stack frame
 * and restored on exit, and results come back in V0. Every method reaches its data through the
 * pointer word at 2149384192 − 28512, and all but func_80052144 also use the word at 2149384192 −
 * 28508 or the record at +456 of it. Halfword +20 of that record is a countdown: func_80051F54
 * sets it to 24, func_80051FC4 decrements it once per call and makes extra calls on the step from
 * 1 to 0, and func_80052170 clears it. func_80052170 also puts 0xFFFF in halfword +22, which turns
 * off a gated call in func_80051BF4. The sub-records at +760, +840, +908 and +1272 of the −28512
 * record are set up by func_80052170 and passed again by func_80051BF4, while the one at +1480 is
 * shared by three methods.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Builds a 104-byte frame, saves RA, FP and S0–S7, and makes a fixed chain of calls whose
        /// first argument is the −28512 record plus an offset and whose second is derived from the
        /// word at +8 of the record A0 points to. The flag halfword at offset 0 of the −28512
        /// record decides in two places whether a call is made once or twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051BF4(CpuContext c, IMemory mem) {
            c.SP -= 104;
            c.V0 = 2149384192; // Imm
            mem.WriteU32(c.SP + 72, c.S2);
            c.S2 = 2149384192; // Imm
            mem.WriteU32(c.SP + 92, c.S7);
            // S7 keeps the −28508 pointer for the whole method, and a copy at SP+48 is reloaded
            // for the last two calls.
            c.S7 = mem.ReadU32(c.V0 - 28508);
            // The −28512 pointer is read here once; later steps reread the same word through S2
            // before each call, so a change a callee makes to that word is picked up.
            c.V1 = mem.ReadU32(c.S2 - 28512);
            mem.WriteU32(c.SP + 100, c.RA);
            mem.WriteU32(c.SP + 96, c.FP);
            mem.WriteU32(c.SP + 88, c.S6);
            mem.WriteU32(c.SP + 84, c.S5);
            mem.WriteU32(c.SP + 80, c.S4);
            mem.WriteU32(c.SP + 76, c.S3);
            mem.WriteU32(c.SP + 68, c.S1);
            mem.WriteU32(c.SP + 64, c.S0);
            // S1 = S7 + 532 becomes the fifth argument (SP+16) of most calls below, and a copy at
            // SP+56 is reloaded for the last call to 2147782276.
            c.S1 = c.S7 + 532; // Imm
            mem.WriteU32(c.SP + 48, c.S7);
            mem.WriteU32(c.SP + 56, c.S1);
            // The +456 record pointer is kept at SP+52 for the sign test of its halfword +22 near
            // the end.
            c.T0 = mem.ReadU32(c.S7 + 456);
            mem.WriteU32(c.SP + 52, c.T0);
            c.V0 = ((uint)(short)(mem.ReadU16(c.V1)));
            // S0 comes from offset 8 of the record A0 points to; S0 + 8 and S0 + 4 are the other
            // second arguments used below.
            c.S0 = mem.ReadU32(c.A0 + 8);
            // S3 is 250 when the flag halfword is zero and 210 otherwise; it becomes the first
            // stacked argument of the 2147783364 calls, and S3 + 90 (340 or 300) is used by their
            // conditional repeats.
            if (c.V0 == 0) {
                c.S3 = 250; // Imm
            } else {
                c.S3 = 250; // Imm
                c.S3 = 210; // Imm
            }
            c.A0 = c.V1 + 692; // Imm
            c.A1 = c.S0;
            c.A2 = 176; // Imm
            c.A3 = 100; // Imm
            mem.WriteU32(c.SP + 16, c.S1);
            c.RA = 2147818612;
            Dispatcher.Call(c, mem, 2147781728);
            c.A1 = c.S0;
            // A0 is rebuilt from the global word after each call, because A0–A3 are not kept
            // across calls under this convention.
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A2 = c.S1;
            c.A0 = c.A0 + 1272; // Imm
            c.RA = 2147818632;
            Dispatcher.Call(c, mem, 2147935672);
            c.A1 = c.S0;
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A2 = c.S1;
            c.A0 = c.A0 + 1420; // Imm
            c.RA = 2147818652;
            Dispatcher.Call(c, mem, 2147933932);
            // S6 = S0 + 8 stays fixed and is the second argument of each 2147782276 call except
            // the last one, which gets the advanced S0.
            c.S6 = c.S0 + 8; // Imm
            c.A1 = c.S6;
            c.A2 = 40; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 136; // Imm
            mem.WriteU32(c.SP + 16, c.S1);
            c.A0 = c.A0 + 760; // Imm
            c.RA = 2147818684;
            Dispatcher.Call(c, mem, 2147782276);
            c.A1 = c.S0;
            c.A2 = 176; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 184; // Imm
            mem.WriteU32(c.SP + 16, c.S1);
            c.A0 = c.A0 + 840; // Imm
            c.RA = 2147818712;
            Dispatcher.Call(c, mem, 2147927516);
            // S0 is advanced by 4 and keeps that value to the end, so every later A1 = S0 means
            // the original S0 + 4.
            c.S0 = c.S0 + 4; // Imm
            c.A1 = c.S0;
            c.A2 = 96; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 136; // Imm
            c.A0 = c.A0 + 880; // Imm
            c.RA = 2147818740;
            Dispatcher.Call(c, mem, 2147925748);
            c.A0 = c.S0;
            c.A1 = 544; // Imm
            c.RA = 2147818752;
            // Each call to 2147925748 is followed by 2147998276 with the same S0 and 544 in A1;
            // this pair appears three times.
            Dispatcher.Call(c, mem, 2147998276);
            c.A1 = c.S6;
            c.A2 = 40; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 210; // Imm
            mem.WriteU32(c.SP + 16, c.S1);
            c.A0 = c.A0 + 908; // Imm
            c.RA = 2147818780;
            Dispatcher.Call(c, mem, 2147782276);
            c.A1 = c.S0;
            c.A2 = 116; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 226; // Imm
            c.A0 = c.A0 + 988; // Imm
            c.RA = 2147818804;
            Dispatcher.Call(c, mem, 2147925748);
            c.A0 = c.S0;
            c.A1 = 544; // Imm
            c.RA = 2147818816;
            Dispatcher.Call(c, mem, 2147998276);
            // FP and S5 hold the addresses 18752 and 18844 below 2147876864 in callee-saved
            // registers, so the conditional repeat can reuse them.
            c.V0 = 2147876864; // Imm
            c.FP = c.V0 - 18752; // Imm
            c.A0 = c.FP;
            c.A1 = c.S0;
            c.S4 = 242; // Imm
            c.V0 = 2147876864; // Imm
            c.V1 = mem.ReadU32(c.S2 - 28512);
            c.S5 = c.V0 - 18844; // Imm
            // Six stacked arguments at SP+16 to SP+36: S3, 242, 0, S5, 0, 0; A3 is the word at +8
            // of the −28512 record.
            mem.WriteU32(c.SP + 16, c.S3);
            mem.WriteU32(c.SP + 20, c.S4);
            mem.WriteU32(c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, c.S5);
            mem.WriteU32(c.SP + 32, 0);
            mem.WriteU32(c.SP + 36, 0);
            c.A3 = mem.ReadU32(c.V1 + 8);
            c.A2 = c.S1;
            c.RA = 2147818884;
            Dispatcher.Call(c, mem, 2147783364);
            c.V1 = mem.ReadU32(c.S2 - 28512);
            c.V0 = ((uint)(short)(mem.ReadU16(c.V1)));
            // T0 = S3 + 90 is stored at SP+60 on both paths, because the second conditional repeat
            // reloads it after later calls have overwritten T0.
            c.T0 = c.S3 + 90; // Imm
            // Only when the flag is nonzero is the call repeated, with S3 + 90 in place of S3 and
            // the word at +12 instead of +8.
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 60, c.T0);
            } else {
                mem.WriteU32(c.SP + 60, c.T0);
                c.A0 = c.FP;
                c.A1 = c.S0;
                mem.WriteU32(c.SP + 16, c.T0);
                mem.WriteU32(c.SP + 20, c.S4);
                mem.WriteU32(c.SP + 24, 0);
                mem.WriteU32(c.SP + 28, c.S5);
                mem.WriteU32(c.SP + 32, 0);
                mem.WriteU32(c.SP + 36, 0);
                c.A3 = mem.ReadU32(c.V1 + 12);
                c.A2 = c.S1;
                c.RA = 2147818952;
                Dispatcher.Call(c, mem, 2147783364);
            }
            c.A1 = c.S6;
            c.A2 = 40; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 257; // Imm
            mem.WriteU32(c.SP + 16, c.S1);
            c.A0 = c.A0 + 1016; // Imm
            c.RA = 2147818980;
            Dispatcher.Call(c, mem, 2147782276);
            c.A1 = c.S0;
            c.A2 = 116; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.A3 = 273; // Imm
            c.A0 = c.A0 + 1096; // Imm
            c.RA = 2147819004;
            Dispatcher.Call(c, mem, 2147925748);
            c.A0 = c.S0;
            c.A1 = 544; // Imm
            c.RA = 2147819016;
            Dispatcher.Call(c, mem, 2147998276);
            c.V0 = 2147876864; // Imm
            c.S4 = c.V0 - 18688; // Imm
            c.A0 = c.S4;
            c.V0 = mem.ReadU32(c.S2 - 28512);
            c.A1 = c.S0;
            // The old S3 is stored before S3 is replaced by 289, so this call still gets 250 or
            // 210 first and 289 second on the stack.
            mem.WriteU32(c.SP + 16, c.S3);
            c.S3 = 289; // Imm
            mem.WriteU32(c.SP + 20, c.S3);
            mem.WriteU32(c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, c.S5);
            mem.WriteU32(c.SP + 32, 0);
            mem.WriteU32(c.SP + 36, 0);
            // A3 is the word at +16 here; the conditional repeat below uses +20 together with the
            // saved S3 + 90 from SP+60.
            c.A3 = mem.ReadU32(c.V0 + 16);
            c.A2 = c.S1;
            c.RA = 2147819076;
            Dispatcher.Call(c, mem, 2147783364);
            c.V1 = mem.ReadU32(c.S2 - 28512);
            c.V0 = ((uint)(short)(mem.ReadU16(c.V1)));
            if (c.V0 == 0) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.T0 = mem.ReadU32(c.SP + 60);
                c.A1 = c.S0;
                mem.WriteU32(c.SP + 20, c.S3);
                mem.WriteU32(c.SP + 24, 0);
                mem.WriteU32(c.SP + 28, c.S5);
                mem.WriteU32(c.SP + 32, 0);
                mem.WriteU32(c.SP + 36, 0);
                mem.WriteU32(c.SP + 16, c.T0);
                c.A3 = mem.ReadU32(c.V1 + 20);
                c.A2 = c.S1;
                c.RA = 2147819144;
                Dispatcher.Call(c, mem, 2147783364);
            }
            // Unlike the earlier 2147782276 calls, this one passes S0 (original + 4) rather than
            // S6, and reloads its fifth argument from SP+56.
            c.A1 = c.S0;
            c.A2 = 40; // Imm
            c.A3 = 304; // Imm
            c.A0 = mem.ReadU32(c.S2 - 28512);
            c.T0 = mem.ReadU32(c.SP + 56);
            c.A0 = c.A0 + 1124; // Imm
            mem.WriteU32(c.SP + 16, c.T0);
            c.RA = 2147819176;
            Dispatcher.Call(c, mem, 2147782276);
            c.A0 = 2147876864; // Imm
            c.A0 = c.A0 - 18580; // Imm
            c.A1 = c.S6;
            c.RA = 2147819192;
            Dispatcher.Call(c, mem, 2147931404);
            c.T0 = mem.ReadU32(c.SP + 52);
            // func_80052170 writes 0xFFFF to this halfword, which reads as −1 and skips the call;
            // any value from 0 to 32767 lets it run.
            c.V0 = ((uint)(short)(mem.ReadU16(c.T0 + 22)));
            if (((int)(c.V0)) < 0) {
                c.A1 = c.S7 + 192; // Imm
            } else {
                c.A1 = c.S7 + 192; // Imm
                c.A3 = mem.ReadU32(c.S2 - 28512);
                c.A2 = c.S7 + 208; // Imm
                mem.WriteU32(c.SP + 16, 0);
                c.A0 = c.A3 + 148; // Imm
                c.A3 = c.A3 + 472; // Imm
                c.RA = 2147819240;
                // Call with A0 = record + 148, A1 = S7 + 192, A2 = S7 + 208, A3 = record + 472 and
                // a zero fifth argument.
                Dispatcher.Call(c, mem, 2147780436);
            }
            // Builds four halfwords in the frame: 0, 150, 352 and 300 at SP+40, 42, 44 and 46.
            c.A1 = c.SP + 40;
            c.T0 = mem.ReadU32(c.SP + 48);
            c.V0 = 150; // Imm
            mem.WriteU16(c.SP + 42, ((ushort)(c.V0)));
            c.V0 = 352; // Imm
            mem.WriteU16(c.SP + 44, ((ushort)(c.V0)));
            c.V0 = 300; // Imm
            mem.WriteU16(c.SP + 40, ((ushort)(0)));
            mem.WriteU16(c.SP + 46, ((ushort)(c.V0)));
            // The same four-halfword block is passed twice, first with S7 + 192 and then with S7 +
            // 208, the same two pointers the gated call received.
            c.A0 = c.T0 + 192; // Imm
            c.RA = 2147819284;
            Dispatcher.Call(c, mem, 2148008780);
            c.T0 = mem.ReadU32(c.SP + 48);
            c.A1 = c.SP + 40;
            c.A0 = c.T0 + 208; // Imm
            c.RA = 2147819300;
            Dispatcher.Call(c, mem, 2148008780);
            // Restores every saved register and pops the 104-byte frame, so RA again holds the
            // caller's return address.
            c.RA = mem.ReadU32(c.SP + 100);
            c.FP = mem.ReadU32(c.SP + 96);
            c.S7 = mem.ReadU32(c.SP + 92);
            c.S6 = mem.ReadU32(c.SP + 88);
            c.S5 = mem.ReadU32(c.SP + 84);
            c.S4 = mem.ReadU32(c.SP + 80);
            c.S3 = mem.ReadU32(c.SP + 76);
            c.S2 = mem.ReadU32(c.SP + 72);
            c.S1 = mem.ReadU32(c.SP + 68);
            c.S0 = mem.ReadU32(c.SP + 64);
            c.SP = c.SP + 104;
        }
        
        /// <summary>
        /// Sets the countdown, then passes the −28512 record + 1480 and a fixed address to
        /// 2147956040, and afterwards fills three fields of that sub-record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051F54(CpuContext c, IMemory mem) {
            c.SP -= 24;
            c.V0 = 2149384192; // Imm
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2149384192; // Imm
            c.A1 = 2147876864; // Imm
            c.V0 = mem.ReadU32(c.V0 - 28508);
            c.A0 = mem.ReadU32(c.S0 - 28512);
            c.A1 = c.A1 - 18952; // Imm
            mem.WriteU32(c.SP + 20, c.RA);
            c.V1 = mem.ReadU32(c.V0 + 456);
            c.V0 = 24; // Imm
            c.A0 = c.A0 + 1480; // Imm
            // This 24 is the counter func_80051FC4 decrements; its 24th call after this goes from
            // 1 to 0 and makes its one-time calls.
            mem.WriteU16(c.V1 + 20, ((ushort)(c.V0)));
            c.RA = 2147819404;
            Dispatcher.Call(c, mem, 2147956040);
            c.V0 = 2149384192; // Imm
            c.V0 = c.V0 - 26400; // Imm
            // The sub-record is reached again after the call, so word +36, halfword +30 and
            // halfword +32 hold these values even if 2147956040 wrote them.
            c.V1 = mem.ReadU32(c.S0 - 28512);
            c.V0 = c.V0 + 31887; // Imm
            c.V1 = c.V1 + 1480; // Imm
            mem.WriteU32(c.V1 + 36, c.V0);
            c.V0 = 11; // Imm
            mem.WriteU16(c.V1 + 30, ((ushort)(c.V0)));
            c.V0 = 256; // Imm
            mem.WriteU16(c.V1 + 32, ((ushort)(c.V0)));
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Returns 0 or 1 in V0: steps the +20 countdown, then polls 2147956512 with the −28512
        /// record + 1480 and the −28508 pointer + 424; only a poll result of 0 leads to the extra
        /// calls and a result of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051FC4(CpuContext c, IMemory mem) {
            c.V0 = 2149384192; // Imm
            c.V0 = mem.ReadU32(c.V0 - 28508);
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.A0 = mem.ReadU32(c.V0 + 456);
            c.S1 = c.V0 + 424; // Imm
            // V0 is the sign-extended counter for the > 0 test, and V1 is the same halfword
            // zero-extended for the arithmetic.
            c.V0 = ((uint)(short)(mem.ReadU16(c.A0 + 20)));
            c.V1 = (mem.ReadU16(c.A0 + 20));
            // A counter of zero or below is left unchanged, so the one-time calls happen only on
            // the step from 1 to 0.
            if (((int)(c.V0)) <= 0) {
                c.S2 = 0; // Imm
            } else {
                c.S2 = 0; // Imm
                // Adding 65535 and storing the low 16 bits subtracts 1, for example 24 becomes 23;
                // shifting left by 16 then tests whether those 16 bits are zero.
                c.V0 = c.V1 + 65535; // Imm
                mem.WriteU16(c.A0 + 20, ((ushort)(c.V0)));
                c.V0 = c.V0 << 16;
                if (c.V0 != 0) {
                    c.S0 = 2149384192; // Imm
                    goto L0;
                }
                c.S0 = 2149384192; // Imm
                c.A0 = mem.ReadU32(c.S0 - 28512);
                c.A0 = c.A0 + 1480; // Imm
                c.RA = 2147819544;
                // When the counter has just reached zero, the +1480 sub-record goes to 2147956300,
                // and the result of 2148061124 on its word +36, set by func_80051F54, is stored as
                // halfword +28.
                Dispatcher.Call(c, mem, 2147956300);
                c.S0 = mem.ReadU32(c.S0 - 28512);
                c.S0 = c.S0 + 1480; // Imm
                c.A0 = mem.ReadU32(c.S0 + 36);
                c.RA = 2147819568;
                Dispatcher.Call(c, mem, 2148061124);
                mem.WriteU16(c.S0 + 28, ((ushort)(c.V0)));
            }
            c.S0 = 2149384192; // Imm
            L0:
            c.A0 = mem.ReadU32(c.S0 - 28512);
            c.A1 = c.S1;
            c.A0 = c.A0 + 1480; // Imm
            c.RA = 2147819592;
            Dispatcher.Call(c, mem, 2147956512);
            // Poll result −1 (0xFFFFFFFF) calls 2147878976 with 0 and returns 0; any other nonzero
            // value returns 0 with no further calls; only 0 continues.
            c.V1 = c.V0;
            c.V0 = uint.MaxValue; // Imm
            if (c.V1 != c.V0) {
                if (((int)(c.V1)) < 0) {
                    c.V0 = c.S2;
                    goto L5;
                }
                c.V0 = c.S2;
                if (c.V1 != 0) goto L5;
            } else {
                c.A0 = 0; // Imm
                c.RA = 2147819640;
                Dispatcher.Call(c, mem, 2147878976);
                c.V0 = c.S2;
                goto L5;
            }
            c.A0 = 3; // Imm
            c.RA = 2147819656;
            Dispatcher.Call(c, mem, 2147878976);
            c.V0 = 2149384192; // Imm
            c.A2 = c.V0 - 26400; // Imm
            // A2 keeps the base 2149384192 − 26400 through the branches, so the chosen offset and
            // A2 + 31887 both build on it.
            c.V0 = 49020; // Imm
            c.V0 = c.A2 + c.V0;
            c.V1 = (mem.ReadU8(c.V0 + 10));
            c.V0 = 8; // Imm
            // The byte selects an entry: 7 gives offset 14984, 8 gives 15148 and 9 gives 15312,
            // each 164 bytes apart; any other value skips the 2147868732 call but still returns 1.
            if (c.V1 == c.V0) {
                c.V0 = (uint)(((int)(c.V1)) < 9 ? 1 : 0);
            } else {
                c.V0 = (uint)(((int)(c.V1)) < 9 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 7; // Imm
                } else {
                    c.V0 = 7; // Imm
                    if (c.V1 == c.V0) {
                        c.V0 = 2149384192; // Imm
                        goto L1;
                    }
                    c.V0 = 2149384192; // Imm
                    goto L4;
                }
                c.V0 = 9; // Imm
                if (c.V1 == c.V0) {
                    c.V0 = 2149384192; // Imm
                    goto L2;
                }
                c.V0 = 2149384192; // Imm
                goto L4;
                L1:
                c.V0 = mem.ReadU32(c.S0 - 28512);
                c.A0 = c.A2 + 14984; // Imm
                goto L3;
            }
            c.V0 = mem.ReadU32(c.S0 - 28512);
            c.A0 = c.A2 + 15148; // Imm
            goto L3;
            L2:
            c.V0 = mem.ReadU32(c.S0 - 28512);
            c.A0 = c.A2 + 15312; // Imm
            L3:
            c.A1 = ((uint)(short)(mem.ReadU16(c.V0 + 2)));
            c.A2 = c.A2 + 31887; // Imm
            c.RA = 2147819776;
            Dispatcher.Call(c, mem, 2147868732);
            c.V0 = 2149384192; // Imm
            L4:
            c.A0 = mem.ReadU32(c.V0 - 28512);
            // S2 holds the result 1 across the two calls that follow and is copied to V0 just
            // before the epilogue.
            c.S2 = 1; // Imm
            c.A0 = c.A0 + 1480; // Imm
            c.RA = 2147819796;
            Dispatcher.Call(c, mem, 2147956448);
            c.V0 = 2149384192; // Imm
            c.A1 = 2147876864; // Imm
            c.A0 = mem.ReadU32(c.V0 - 28508);
            c.A1 = c.A1 - 18420; // Imm
            c.RA = 2147819816;
            Dispatcher.Call(c, mem, 2147779492);
            c.V0 = c.S2;
            // Every path arrives with V0 already set, and the epilogue restores S0–S2 and RA
            // without touching V0.
            L5:
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Passes the word at offset 8 of the record in A0, with the −28512 record + 1480, to
        /// 2147957500; only RA is saved, since no S register is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052144(CpuContext c, IMemory mem) {
            c.V0 = 2149384192; // Imm
            c.V0 = mem.ReadU32(c.V0 - 28512);
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.A1 = mem.ReadU32(c.A0 + 8);
            c.A0 = c.V0 + 1480; // Imm
            c.RA = 2147819872;
            Dispatcher.Call(c, mem, 2147957500);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Clears halfwords +20 and +24 of the +456 record and sets its +22 to 0xFFFF. It then
        /// picks two values by the index at +2, copies two fixed 28-byte blocks into the −28512
        /// record, and ends with three more calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052170(CpuContext c, IMemory mem) {
            c.SP -= 40;
            c.A1 = 2147876864; // Imm
            c.A1 = c.A1 - 18932; // Imm
            mem.WriteU32(c.SP + 28, c.S3);
            // S3 defaults to 1441792 | 21188 = 1462980 (the bits do not overlap), the value kept
            // when the index is 10 or more.
            c.S3 = 1441792; // Imm
            c.V0 = 2149384192; // Imm
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2149384192; // Imm
            c.V0 = mem.ReadU32(c.V0 - 28508);
            c.A0 = mem.ReadU32(c.S0 - 28512);
            c.S3 = c.S3 | 21188; // Imm
            mem.WriteU32(c.SP + 24, c.S2);
            // S2 = 0xFFFFFFFF; only its low 16 bits, 0xFFFF, are stored into the halfword fields
            // below.
            c.S2 = uint.MaxValue; // Imm
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            c.V0 = mem.ReadU32(c.V0 + 456);
            c.S1 = ((uint)(short)(mem.ReadU16(c.A0 + 2)));
            c.A0 = c.A0 + 760; // Imm
            mem.WriteU16(c.V0 + 20, ((ushort)(0)));
            // 0xFFFF here makes func_80051BF4 read −1 and skip its 2147780436 call, and the zero
            // at +20 stops func_80051FC4 from counting down.
            mem.WriteU16(c.V0 + 22, ((ushort)(c.S2)));
            mem.WriteU16(c.V0 + 24, ((ushort)(0)));
            c.RA = 2147819976;
            Dispatcher.Call(c, mem, 2147781908);
            c.V0 = 2149318656; // Imm
            c.A2 = c.V0 + 31246; // Imm
            c.V0 = 2147876864; // Imm
            c.A1 = c.V0 - 18900; // Imm
            c.V0 = 225; // Imm
            mem.WriteU16(c.A1 + 12, ((ushort)(c.V0)));
            // The compare is unsigned, so a negative index sign-extended into S1 also counts as
            // out of range; only 0 to 9 use the tables.
            c.V0 = (uint)((c.S1 < 10) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2147876864; // Imm
            } else {
                c.V0 = 2147876864; // Imm
                c.V0 = c.V0 - 21668; // Imm
                // Index × 4 reads from two 10-entry word tables 40 bytes apart; for index 3 both
                // reads use offset 12, and halfword +12 becomes 200 instead of 225.
                c.V1 = c.S1 << 2;
                c.V0 = c.V1 + c.V0;
                c.A2 = mem.ReadU32(c.V0);
                c.V0 = 2147876864; // Imm
                c.V0 = c.V0 - 21628; // Imm
                c.V1 = c.V1 + c.V0;
                c.S3 = mem.ReadU32(c.V1);
                c.V0 = 200; // Imm
                mem.WriteU16(c.A1 + 12, ((ushort)(c.V0)));
            }
            c.A0 = mem.ReadU32(c.S0 - 28512);
            c.A0 = c.A0 + 840; // Imm
            c.RA = 2147820064;
            // A1 still holds the block at 2147876864 − 18900 from before the branch, and A2 is
            // either the default or the table word.
            Dispatcher.Call(c, mem, 2147927136);
            c.A1 = 2147876864; // Imm
            c.A1 = c.A1 - 18784; // Imm
            c.A2 = mem.ReadU32(c.S0 - 28512);
            c.V0 = 2147876864; // Imm
            c.V1 = c.A2;
            c.A0 = c.A2 + 908; // Imm
            mem.WriteU32(c.V1 + 860, c.S3);
            c.T3 = c.V0 - 18872; // Imm
            // Copies seven words from 2147876864 − 18872 into +880 to +907; halfword +904 lies in
            // the last copied word and is overwritten with 0xFFFF afterwards, so the copy must
            // come first.
            c.T0 = mem.ReadU32(c.T3);
            c.T1 = mem.ReadU32(c.T3 + 4);
            c.T2 = mem.ReadU32(c.T3 + 8);
            mem.WriteU32(c.V1 + 880, c.T0);
            mem.WriteU32(c.V1 + 884, c.T1);
            mem.WriteU32(c.V1 + 888, c.T2);
            c.T0 = mem.ReadU32(c.T3 + 12);
            c.T1 = mem.ReadU32(c.T3 + 16);
            c.T2 = mem.ReadU32(c.T3 + 20);
            mem.WriteU32(c.V1 + 892, c.T0);
            mem.WriteU32(c.V1 + 896, c.T1);
            mem.WriteU32(c.V1 + 900, c.T2);
            c.T0 = mem.ReadU32(c.T3 + 24);
            mem.WriteU32(c.V1 + 904, c.T0);
            c.V0 = 2149318656; // Imm
            c.V0 = c.V0 + 28686; // Imm
            mem.WriteU16(c.A2 + 904, ((ushort)(c.S2)));
            // Word +8 of the block at 2147876864 − 18784 is set before that block is passed with
            // the record + 908.
            mem.WriteU32(c.A1 + 8, c.V0);
            c.RA = 2147820176;
            Dispatcher.Call(c, mem, 2147781908);
            c.A1 = 2147876864; // Imm
            c.A1 = c.A1 - 19028; // Imm
            c.A2 = 0; // Imm
            c.A3 = mem.ReadU32(c.S0 - 28512);
            c.V0 = 2147876864; // Imm
            // This address is two bytes into the block func_80051BF4 passes in FP as A0.
            mem.WriteU16(c.V0 - 18750, ((ushort)(c.S2)));
            c.V0 = 2147876864; // Imm
            c.A0 = c.A3 + 1272; // Imm
            c.V1 = c.A3;
            c.T3 = c.V0 - 18748; // Imm
            // A second 28-byte copy, from 2147876864 − 18748 into +988 to +1015, again followed by
            // 0xFFFF at +1012 over the last word.
            c.T0 = mem.ReadU32(c.T3);
            c.T1 = mem.ReadU32(c.T3 + 4);
            c.T2 = mem.ReadU32(c.T3 + 8);
            mem.WriteU32(c.V1 + 988, c.T0);
            mem.WriteU32(c.V1 + 992, c.T1);
            mem.WriteU32(c.V1 + 996, c.T2);
            c.T0 = mem.ReadU32(c.T3 + 12);
            c.T1 = mem.ReadU32(c.T3 + 16);
            c.T2 = mem.ReadU32(c.T3 + 20);
            mem.WriteU32(c.V1 + 1000, c.T0);
            mem.WriteU32(c.V1 + 1004, c.T1);
            mem.WriteU32(c.V1 + 1008, c.T2);
            c.T0 = mem.ReadU32(c.T3 + 24);
            mem.WriteU32(c.V1 + 1012, c.T0);
            mem.WriteU16(c.A3 + 1012, ((ushort)(c.S2)));
            c.RA = 2147820284;
            Dispatcher.Call(c, mem, 2147934668);
            c.A0 = 0; // Imm
            c.RA = 2147820292;
            // Two final calls: 2147814220 with A0 = 0, then 2147814340 with the record + 472, the
            // pointer func_80051BF4 passes as A3 to its gated call.
            Dispatcher.Call(c, mem, 2147814220);
            c.A0 = mem.ReadU32(c.S0 - 28512);
            c.A0 = c.A0 + 472; // Imm
            c.RA = 2147820304;
            Dispatcher.Call(c, mem, 2147814340);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
    }
}
