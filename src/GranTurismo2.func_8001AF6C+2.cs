/*
 * Three routines that run on an emulated CPU context and memory. func_8001B2C0 fills a stack block
 * with positions taken from a five-word record and its stack arguments, and writes framing
 * entries. Then, depending on its ninth argument, it calls func_8001AF6C and writes further
 * four-halfword entries through the routines at 0x8006B548 and 0x8007D024. func_8001AF6C lays out
 * a header item and two groups of three rows at offsets from its third and fourth arguments, with
 * a mode argument choosing which row gets 128 rather than 384. func_8001B7F8 clamps a pair of
 * signed words in place. Every routine spills the callee-saved registers it uses, calls other
 * routines through Dispatcher.Call with RA set to the return address, and restores those registers
 * before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Takes a pointer to at least three words in A0, a value in A1 that ends up in the local
        /// block, base offsets in A2 and A3, and three caller-stack arguments. After the 176-byte
        /// frame is allocated, those arguments sit at SP+192 (fifth), SP+196 (sixth, the mode) and
        /// SP+200 (seventh).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AF6C(CpuContext c, IMemory m) {
            c.SP = c.SP - 176u;
            m.WriteU32(c.SP + 140u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 152u, c.S4);
            c.S4 = c.A2;
            m.WriteU32(c.SP + 160u, c.S6);
            c.S6 = c.A3;
            // The mode decides which of three rows gets 128 instead of 384. Below 0, all three get
            // 128. Mode 0 picks the row using S5, 1 the row using SP+128, and 2 the row using
            // SP+132. Above 2, all stay at 384.
            c.V1 = m.ReadU32(c.SP + 196u);
            c.T0 = 128u;
            m.WriteU32(c.SP + 156u, c.S5);
            c.S5 = c.T0;
            m.WriteU32(c.SP + 172u, c.RA);
            m.WriteU32(c.SP + 168u, c.FP);
            m.WriteU32(c.SP + 164u, c.S7);
            m.WriteU32(c.SP + 148u, c.S3);
            m.WriteU32(c.SP + 144u, c.S2);
            m.WriteU32(c.SP + 136u, c.S0);
            // A0 is spilled into the caller's argument slot so the record pointer can be reloaded
            // after calls that may overwrite argument and temporary registers.
            m.WriteU32(c.SP + 176u, c.A0);
            // SP+128, SP+132 and S5 all start at 128; a negative mode leaves them that way.
            m.WriteU32(c.SP + 132u, c.T0);
            if ((int)c.V1 < 0) {
                m.WriteU32(c.SP + 128u, c.T0);
            } else {
                // For a non-negative mode, all three first become 384, and then one may be
                // lowered.
                m.WriteU32(c.SP + 128u, c.T0);
                c.T0 = 384u;
                c.S5 = c.T0;
                c.V0 = 1u;
                m.WriteU32(c.SP + 132u, c.T0);
                if (c.V1 == c.V0) {
                    m.WriteU32(c.SP + 128u, c.T0);
                } else {
                    m.WriteU32(c.SP + 128u, c.T0);
                    // Mode 0 is the only non-negative value below 2 that is not 1, so the V1 == 0
                    // test below sends it to L_8001B0D0.
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 2u;
                    } else {
                        c.V0 = 2u;
                        if (c.V1 == 0u) {
                            c.A0 = c.SP + 32u;
                            goto L_8001B0D0;
                        }
                        c.A0 = c.SP + 32u;
                        goto L_8001B090;
                    }
                    // Mode 2 jumps to L_8001B09C, which lowers SP+132 to 128; any mode above 2
                    // keeps all three at 384.
                    if (c.V1 == c.V0) {
                        c.A0 = c.SP + 32u;
                        goto L_8001B09C;
                    }
                    c.A0 = c.SP + 32u;
                    goto L_8001B090;
                L_8001B0D0:
                    c.S5 = 128u;
                    goto L_8001B098;
                }
                // Reached only from mode 1, since every path through the other branch ends in a
                // goto. This puts 128 back into SP+128, while SP+132 and S5 stay 384.
                c.T0 = 128u;
                m.WriteU32(c.SP + 128u, c.T0);
                goto L_8001B098;
            L_8001B09C:
                c.T0 = 128u;
                m.WriteU32(c.SP + 132u, c.T0);
            }
        L_8001B098:
            c.A0 = c.SP + 32u;
        // A0 is SP+32 on every path here: a local block that the following calls fill in and take
        // as their first argument.
        L_8001B090:
            c.A1 = 30u;
            c.RA = 0x8001B02Cu;
            Dispatcher.Call(c, m, 0x8006AC68u);
            // Builds the mask 0xFF9FFFFF, which clears bits 21 and 22. The OR with 0x200000 then
            // sets bit 21, so those two bits end as 01 whatever they held before.
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535u;
            c.S0 = c.SP + 32u;
            c.A0 = c.S0;
            c.A1 = 2149318656u;
            c.V0 = m.ReadU32(c.S0 + 12u);
            c.A1 = c.A1 - 27104u;
            // The second argument, kept in S1 since entry, goes to block+16 before S1 is reused
            // for an address.
            m.WriteU32(c.S0 + 16u, c.S1);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 12u, c.V0);
            c.RA = 0x8001B060u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 15544u;
            // The fifth argument is reloaded from the stack before each 0x8006B548 call, because
            // argument registers are not kept across calls.
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = 128u;
            c.RA = 0x8001B07Cu;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            // The header item goes at third argument minus 118 and fourth argument plus 44, with
            // the seventh argument in A1 and 1 in the SP+16 stack slot.
            c.A2 = c.S4 - 118u;
            c.A1 = m.ReadU32(c.SP + 200u);
            c.A3 = c.S6 + 44u;
            // The value returned by 0x8006B548 is placed at block+20 before each call that takes
            // the block.
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            c.RA = 0x8001B09Cu;
            Dispatcher.Call(c, m, 0x8006AC90u);
            c.A0 = c.S0;
            c.A1 = 2149318656u;
            c.A1 = c.A1 - 27200u;
            c.RA = 0x8001B0ACu;
            Dispatcher.Call(c, m, 0x8007DA80u);
            // First group: FP = third argument + 72 and S6 = fourth argument + 30. Rows step by
            // 20, so S7 = S6 + 20 and S3 = S6 + 40 are kept for the second group.
            c.FP = c.S4 + 72u;
            c.S6 = c.S6 + 30u;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.S2 = 2147811328u;
            c.S2 = c.S2 - 15552u;
            c.A1 = c.S2;
            c.A2 = m.ReadU32(c.SP + 192u);
            // Row 1 passes S5 as A3; rows 2 and 3 pass the SP+128 and SP+132 values set by the
            // mode.
            c.A3 = c.S5;
            c.RA = 0x8001B0D4u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            c.S1 = 2149318656u;
            c.S1 = c.S1 - 24066u;
            c.A1 = c.S1;
            c.A2 = c.FP;
            c.A3 = c.S6;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            c.RA = 0x8001B0FCu;
            Dispatcher.Call(c, m, 0x8006AE28u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = m.ReadU32(c.SP + 128u);
            c.A1 = c.S2;
            c.RA = 0x8001B114u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            // Row 2 uses 7 bytes past the row 1 address in S1, and row 3 uses 12 bytes past it.
            c.A1 = c.S1 + 7u;
            c.A2 = c.FP;
            c.S7 = c.S6 + 20u;
            c.A3 = c.S7;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            c.RA = 0x8001B138u;
            Dispatcher.Call(c, m, 0x8006AE28u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = m.ReadU32(c.SP + 132u);
            c.A1 = c.S2;
            c.RA = 0x8001B150u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            c.A1 = c.S1 + 12u;
            c.A2 = c.FP;
            c.S3 = c.S6 + 40u;
            c.A3 = c.S3;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            c.RA = 0x8001B174u;
            Dispatcher.Call(c, m, 0x8006AE28u);
            // Second group: the column moves to third argument + 110, read before S4 is reused. S4
            // is then set to a local buffer at SP+64, which lies below the SP+128 slot.
            c.FP = c.S4 + 110u;
            c.S4 = c.SP + 64u;
            c.A0 = c.S4;
            c.S2 = 2147614720u;
            c.T0 = m.ReadU32(c.SP + 176u);
            c.S2 = c.S2 + 11644u;
            // The first word of the A0 record, minus 128, goes to 0x8008CF34 with the buffer and
            // S2; for example, a word of 300 passes 172.
            c.A2 = m.ReadU32(c.T0);
            c.A1 = c.S2;
            c.A2 = c.A2 - 128u;
            c.RA = 0x8001B19Cu;
            Dispatcher.Call(c, m, 0x8008CF34u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.S1 = 2147811328u;
            c.S1 = c.S1 - 15548u;
            c.A1 = c.S1;
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = c.S5;
            c.RA = 0x8001B1BCu;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.A2 = c.FP;
            c.A3 = c.S6;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            // S6 is overwritten with 0xFFFFFFFE (-2) only after S7 and S3 were derived from it.
            // This call and the two later 0x8006B184 calls use it as their SP+20 stack argument.
            c.S6 = 4294967294u;
            m.WriteU32(c.SP + 16u, c.T0);
            // 0x8006B184 receives three stack arguments: 1, -2 and 0.
            m.WriteU32(c.SP + 20u, c.S6);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 0x8001B1E8u;
            Dispatcher.Call(c, m, 0x8006B184u);
            c.T0 = m.ReadU32(c.SP + 176u);
            c.A0 = c.S4;
            // Rows 2 and 3 pass the record's second and third words unchanged; only the first word
            // had 128 subtracted.
            c.A2 = m.ReadU32(c.T0 + 4u);
            c.A1 = c.S2;
            c.RA = 0x8001B1FCu;
            Dispatcher.Call(c, m, 0x8008CF34u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = m.ReadU32(c.SP + 128u);
            c.A1 = c.S1;
            c.RA = 0x8001B214u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.A2 = c.FP;
            c.A3 = c.S7;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            m.WriteU32(c.SP + 20u, c.S6);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 0x8001B23Cu;
            Dispatcher.Call(c, m, 0x8006B184u);
            c.T0 = m.ReadU32(c.SP + 176u);
            c.A0 = c.S4;
            c.A2 = m.ReadU32(c.T0 + 8u);
            c.A1 = c.S2;
            c.RA = 0x8001B250u;
            Dispatcher.Call(c, m, 0x8008CF34u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A2 = m.ReadU32(c.SP + 192u);
            c.A3 = m.ReadU32(c.SP + 132u);
            c.A1 = c.S1;
            c.RA = 0x8001B268u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.A2 = c.FP;
            c.A3 = c.S3;
            // Same slot as block+20, since A0 equals S0 here.
            m.WriteU32(c.A0 + 20u, c.V0);
            c.T0 = 1u;
            m.WriteU32(c.SP + 16u, c.T0);
            m.WriteU32(c.SP + 20u, c.S6);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 0x8001B290u;
            Dispatcher.Call(c, m, 0x8006B184u);
            // Restores RA and the saved registers from the frame, then releases the 176 bytes.
            c.RA = m.ReadU32(c.SP + 172u);
            c.FP = m.ReadU32(c.SP + 168u);
            c.S7 = m.ReadU32(c.SP + 164u);
            c.S6 = m.ReadU32(c.SP + 160u);
            c.S5 = m.ReadU32(c.SP + 156u);
            c.S4 = m.ReadU32(c.SP + 152u);
            c.S3 = m.ReadU32(c.SP + 148u);
            c.S2 = m.ReadU32(c.SP + 144u);
            c.S1 = m.ReadU32(c.SP + 140u);
            c.S0 = m.ReadU32(c.SP + 136u);
            c.SP = c.SP + 176u;
            return;
        }
        /// <summary>
        /// Takes a five-word record pointer in A0, a value in A1 (kept in S4) that is the first
        /// argument to 0x8007E780, 0x8007DA44 and 0x8007D024, a value in A2 forwarded to
        /// func_8001AF6C, and a base in A3. It also reads caller-stack arguments at SP+136 to
        /// SP+160 once the 120-byte frame exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B2C0(CpuContext c, IMemory m) {
            c.SP = c.SP - 120u;
            m.WriteU32(c.SP + 100u, c.S5);
            c.S5 = c.A0;
            m.WriteU32(c.SP + 96u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 112u, c.FP);
            c.FP = c.A3;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            m.WriteU32(c.SP + 80u, c.S0);
            c.S0 = 2147811328u;
            c.S0 = c.S0 - 15576u;
            m.WriteU32(c.SP + 108u, c.S7);
            // S7 and S6 are the fifth and sixth arguments. S6 is the third argument to every
            // 0x8006B548 call here.
            c.S7 = m.ReadU32(c.SP + 136u);
            c.A1 = c.S0;
            m.WriteU32(c.SP + 104u, c.S6);
            c.S6 = m.ReadU32(c.SP + 140u);
            c.A3 = 128u;
            m.WriteU32(c.SP + 116u, c.RA);
            m.WriteU32(c.SP + 92u, c.S3);
            m.WriteU32(c.SP + 88u, c.S2);
            m.WriteU32(c.SP + 84u, c.S1);
            // A2 is parked in the caller's slot at SP+128 and later reloaded as func_8001AF6C's
            // seventh argument.
            m.WriteU32(c.SP + 128u, c.A2);
            c.V1 = m.ReadU32(c.S5);
            c.T0 = m.ReadU32(c.S5 + 8u);
            c.T1 = m.ReadU32(c.S5 + 4u);
            c.T2 = m.ReadU32(c.S5 + 12u);
            c.T3 = m.ReadU32(c.S5 + 16u);
            // Four halfwords at SP+32..38 (FP - 129, S7 - 7, 258, 14) form the record passed to
            // the first 0x8007E780 call.
            c.V0 = c.FP - 129u;
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = 258u;
            m.WriteU16(c.SP + 36u, (ushort)c.V0);
            c.V0 = 14u;
            c.T4 = m.ReadU32(c.SP + 144u);
            // S2 = FP - 128 is the base that all later positions are relative to. S3 = S7 - 6
            // becomes the second halfword of every entry written below.
            c.S2 = c.FP - 128u;
            m.WriteU16(c.SP + 38u, (ushort)c.V0);
            c.A2 = c.S6;
            c.V0 = c.S7 - 7u;
            c.S3 = c.S7 - 6u;
            // Fills SP+44..72 with S2 plus, in order: the seventh argument, rec[0], rec[0]+rec[2],
            // rec[0]-rec[2], rec[0]+rec[1], rec[0]-rec[1], rec[3] and rec[4], where rec[i] is word
            // i at S5. With S2 = 72 and rec = {100, 30, 20, 200, 50}, SP+48..72 hold 172, 192,
            // 152, 202, 142, 272, 122.
            c.T4 = c.S2 + c.T4;
            c.T5 = c.S2 + c.V1;
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = c.V1 + c.T0;
            c.V0 = c.S2 + c.V0;
            c.T0 = c.V1 - c.T0;
            c.T0 = c.S2 + c.T0;
            m.WriteU32(c.SP + 52u, c.V0);
            c.V0 = c.V1 + c.T1;
            c.V0 = c.S2 + c.V0;
            c.V1 = c.V1 - c.T1;
            c.V1 = c.S2 + c.V1;
            c.T2 = c.S2 + c.T2;
            c.T3 = c.S2 + c.T3;
            m.WriteU32(c.SP + 44u, c.T4);
            m.WriteU32(c.SP + 48u, c.T5);
            m.WriteU32(c.SP + 56u, c.T0);
            m.WriteU32(c.SP + 60u, c.V0);
            m.WriteU32(c.SP + 64u, c.V1);
            m.WriteU32(c.SP + 68u, c.T2);
            m.WriteU32(c.SP + 72u, c.T3);
            c.RA = 0x8001B3B4u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S4;
            c.A1 = c.V0;
            c.S1 = c.SP + 32u;
            c.A2 = c.S1;
            c.RA = 0x8001B3C8u;
            Dispatcher.Call(c, m, 0x8007E780u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 15588u;
            c.A1 = c.S0;
            c.A2 = c.S6;
            c.A3 = 128u;
            // The second call rewrites the block one unit larger on each side: FP - 130, S7 - 8,
            // 260, 16.
            c.V0 = c.FP - 130u;
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.V0 = 260u;
            m.WriteU16(c.SP + 36u, (ushort)c.V0);
            c.V0 = c.S7 - 8u;
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            c.V0 = 16u;
            m.WriteU16(c.SP + 38u, (ushort)c.V0);
            c.RA = 0x8001B400u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S4;
            c.A1 = c.V0;
            c.A2 = c.S1;
            c.RA = 0x8001B410u;
            Dispatcher.Call(c, m, 0x8007E780u);
            c.A0 = c.S4;
            c.A1 = 32u;
            c.RA = 0x8001B41Cu;
            // Calls 0x8007DA44 with S4 and 32; the routine ends with the same call using 0.
            Dispatcher.Call(c, m, 0x8007DA44u);
            // The ninth argument picks the path. Negative goes straight to the final entry. 0 and
            // 1 call func_8001AF6C and write the rec-based entries. 2 writes up to two entries
            // from the tenth and eleventh arguments. Any other value goes to the final entry.
            c.T4 = m.ReadU32(c.SP + 152u);
            if ((int)c.T4 < 0) {
                c.V0 = (uint)((int)c.T4 < 2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.T4 < 2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.S5;
                } else {
                    c.A0 = c.S5;
                    c.V0 = 2u;
                    if (c.T4 != c.V0) {
                        c.A0 = 2147811328u;
                        goto L_8001B604;
                    }
                    c.A0 = 2147811328u;
                    // Mode 2: a non-negative tenth argument writes an entry at S2 plus that
                    // argument, with third halfword 1 and fourth 12; the eleventh argument is
                    // handled the same way.
                    c.T5 = m.ReadU32(c.SP + 156u);
                    if ((int)c.T5 < 0) {
                        c.S0 = c.S2 + c.T5;
                    } else {
                        c.S0 = c.S2 + c.T5;
                        c.A0 = 2147811328u;
                        c.A0 = c.A0 - 15584u;
                        c.A1 = 2147811328u;
                        c.A1 = c.A1 - 15556u;
                        c.A2 = c.S6;
                        c.A3 = 128u;
                        c.RA = 0x8001B46Cu;
                        Dispatcher.Call(c, m, 0x8006B548u);
                        c.A0 = c.S4;
                        c.A1 = c.V0;
                        c.RA = 0x8001B478u;
                        // 0x8007D024 returns in V0 an address where four halfwords are written: a
                        // position, S3, then two size values.
                        Dispatcher.Call(c, m, 0x8007D024u);
                        c.V1 = c.V0;
                        c.V0 = 1u;
                        m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                        c.V0 = 12u;
                        m.WriteU16(c.V1, (ushort)c.S0);
                        m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                        m.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    }
                    c.T4 = m.ReadU32(c.SP + 160u);
                    if ((int)c.T4 < 0) {
                        c.S0 = c.S2 + c.T4;
                        goto L_8001B610;
                    }
                    c.S0 = c.S2 + c.T4;
                    c.A0 = 2147811328u;
                    c.A0 = c.A0 - 15584u;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 - 15556u;
                    c.A2 = c.S6;
                    c.A3 = 128u;
                    c.RA = 0x8001B4C0u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                    c.A0 = c.S4;
                    c.A1 = c.V0;
                    c.RA = 0x8001B4CCu;
                    Dispatcher.Call(c, m, 0x8007D024u);
                    c.V1 = c.V0;
                    c.V0 = 1u;
                    m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                    c.V0 = 12u;
                    m.WriteU16(c.V1, (ushort)c.S0);
                    m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                    m.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    goto L_8001B610;
                }
                // Modes 0 and 1: func_8001AF6C gets the record pointer, S4, FP and S7 in
                // registers. Its stack arguments are S6, the eighth argument as its mode, and the
                // saved A2.
                c.A1 = c.S4;
                c.A2 = c.FP;
                c.V0 = m.ReadU32(c.SP + 148u);
                c.T5 = m.ReadU32(c.SP + 128u);
                c.A3 = c.S7;
                m.WriteU32(c.SP + 16u, c.S6);
                m.WriteU32(c.SP + 20u, c.V0);
                m.WriteU32(c.SP + 24u, c.T5);
                c.RA = 0x8001B510u;
                Dispatcher.Call(c, m, 0x8001AF6Cu);
                // If the seventh argument is non-negative, an entry at its position (SP+44) is
                // written. Then 0x8006B988 is called with SP+40, S4, that value, S7 - 22, and
                // stack arguments 3, 14 and 0.
                c.T4 = m.ReadU32(c.SP + 144u);
                if ((int)c.T4 < 0) {
                    c.A0 = 2147811328u;
                } else {
                    c.A0 = 2147811328u;
                    c.A0 = c.A0 - 15584u;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 - 15556u;
                    c.A2 = c.S6;
                    c.A3 = 128u;
                    c.RA = 0x8001B538u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                    c.A0 = c.S4;
                    c.A1 = c.V0;
                    c.RA = 0x8001B544u;
                    Dispatcher.Call(c, m, 0x8007D024u);
                    c.V1 = c.V0;
                    c.A0 = c.SP + 40u;
                    c.A1 = c.S4;
                    c.A3 = c.S7 - 22u;
                    c.A2 = m.ReadU32(c.SP + 44u);
                    c.V0 = 1u;
                    m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                    c.V0 = 12u;
                    m.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    c.V0 = 3u;
                    m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                    // Only the low 16 bits of the SP+44 value fit the halfword.
                    m.WriteU16(c.V1, (ushort)c.A2);
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 14u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.RA = 0x8001B588u;
                    Dispatcher.Call(c, m, 0x8006B988u);
                }
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 15584u;
                c.A1 = 2147811328u;
                c.A1 = c.A1 - 15560u;
                c.A2 = c.S6;
                c.A3 = 128u;
                c.RA = 0x8001B5A4u;
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.RA = 0x8001B5B0u;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 15588u;
                c.A1 = 2147811328u;
                c.A1 = c.A1 - 15572u;
                c.A2 = c.S6;
                c.A3 = 128u;
                // Next entry starts at S2 + rec[0], with third halfword 1 and fourth 6.
                c.T5 = (uint)m.ReadU16(c.SP + 48u);
                c.V0 = 1u;
                m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.V0 = 6u;
                m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                m.WriteU16(c.V1 + 6u, (ushort)c.V0);
                m.WriteU16(c.V1, (ushort)c.T5);
                c.RA = 0x8001B5ECu;
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.RA = 0x8001B5F8u;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 15588u;
                c.S0 = 2147811328u;
                c.S0 = c.S0 - 15568u;
                c.A1 = c.S0;
                c.A2 = c.S6;
                c.A3 = 128u;
                c.T4 = (uint)m.ReadU16(c.SP + 56u);
                m.WriteU16(c.V1, (ushort)c.T4);
                c.T5 = m.ReadU32(c.SP + 52u);
                c.T4 = m.ReadU32(c.SP + 56u);
                c.S1 = 12u;
                m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                m.WriteU16(c.V1 + 6u, (ushort)c.S1);
                // This entry starts at S2 + rec[0] - rec[2]. Its third halfword is (SP+52) -
                // (SP+56) = 2*rec[2]; in the example, 192 - 152 = 40.
                c.V0 = c.T5 - c.T4;
                m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.RA = 0x8001B644u;
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.RA = 0x8001B650u;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 15588u;
                c.A1 = c.S0;
                c.A2 = c.S6;
                c.T5 = (uint)m.ReadU16(c.SP + 52u);
                m.WriteU16(c.V1, (ushort)c.T5);
                c.T4 = m.ReadU32(c.SP + 60u);
                c.T5 = m.ReadU32(c.SP + 52u);
                c.A3 = 128u;
                // Third halfword is (SP+60) - (SP+52) = rec[1] - rec[2]; in the example, 202 - 192
                // = 10.
                c.V0 = c.T4 - c.T5;
                m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                m.WriteU16(c.V1 + 6u, (ushort)c.S1);
                c.RA = 0x8001B690u;
                Dispatcher.Call(c, m, 0x8006B548u);
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.RA = 0x8001B69Cu;
                Dispatcher.Call(c, m, 0x8007D024u);
                c.V1 = c.V0;
                c.T4 = (uint)m.ReadU16(c.SP + 64u);
                m.WriteU16(c.V1, (ushort)c.T4);
                c.T5 = m.ReadU32(c.SP + 56u);
                c.T4 = m.ReadU32(c.SP + 64u);
                // Again rec[1] - rec[2], as (SP+56) - (SP+64); in the example, 152 - 142 = 10.
                c.V0 = c.T5 - c.T4;
                m.WriteU16(c.V1 + 4u, (ushort)c.V0);
                m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                m.WriteU16(c.V1 + 6u, (ushort)c.S1);
                // Mode 0 moves on to the final entry here; mode 1 adds up to two more entries
                // first.
                c.T5 = m.ReadU32(c.SP + 152u);
                c.V0 = 1u;
                if (c.T5 != c.V0) {
                    c.A0 = 2147811328u;
                    goto L_8001B604;
                }
                c.A0 = 2147811328u;
                c.T4 = m.ReadU32(c.SP + 68u);
                c.V0 = 256u;
                // S0 = 256 - rec[3]. An entry from S2 + rec[3] with that span is written only when
                // S0 is positive; rec[3] = 200 gives 56, while rec[3] >= 256 writes nothing.
                c.V1 = c.T4 - c.S2;
                c.S0 = c.V0 - c.V1;
                if ((int)c.S0 <= 0) {
                    c.A2 = c.S6;
                } else {
                    c.A2 = c.S6;
                    c.A0 = 2147811328u;
                    c.A0 = c.A0 - 15588u;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 - 15564u;
                    c.A3 = 128u;
                    c.RA = 0x8001B708u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                    c.A0 = c.S4;
                    c.A1 = c.V0;
                    c.RA = 0x8001B714u;
                    Dispatcher.Call(c, m, 0x8007D024u);
                    c.V1 = c.V0;
                    c.T5 = (uint)m.ReadU16(c.SP + 68u);
                    m.WriteU16(c.V1 + 4u, (ushort)c.S0);
                    m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                    m.WriteU16(c.V1 + 6u, (ushort)c.S1);
                    m.WriteU16(c.V1, (ushort)c.T5);
                }
                c.T4 = m.ReadU32(c.SP + 72u);
                // S0 = rec[4]; when it is positive, an entry starts at S2 with that span, which is
                // 50 in the example.
                c.S0 = c.T4 - c.S2;
                if ((int)c.S0 <= 0) {
                    c.A2 = c.S6;
                } else {
                    c.A2 = c.S6;
                    c.A0 = 2147811328u;
                    c.A0 = c.A0 - 15588u;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 - 15564u;
                    c.A3 = 128u;
                    c.RA = 0x8001B758u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                    c.A0 = c.S4;
                    c.A1 = c.V0;
                    c.RA = 0x8001B764u;
                    Dispatcher.Call(c, m, 0x8007D024u);
                    c.V1 = c.V0;
                    m.WriteU16(c.V1, (ushort)c.S2);
                    m.WriteU16(c.V1 + 4u, (ushort)c.S0);
                    m.WriteU16(c.V1 + 2u, (ushort)c.S3);
                    m.WriteU16(c.V1 + 6u, (ushort)c.S1);
                }
            }
        // L_8001B610 loads the upper part of A0 for paths that arrive without it. Paths jumping
        // straight to L_8001B604 already set it, so every path computes the same address.
        L_8001B610:
            c.A0 = 2147811328u;
        L_8001B604:
            c.A0 = c.A0 - 15588u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 15580u;
            c.A2 = c.S6;
            c.A3 = 128u;
            c.RA = 0x8001B794u;
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = c.S4;
            c.A1 = c.V0;
            c.RA = 0x8001B7A0u;
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = c.V0;
            c.A0 = c.S4;
            c.A1 = 0u;
            c.V0 = 256u;
            // The final entry at S2, S3, with third halfword 256 and fourth 12, is written on
            // every path.
            m.WriteU16(c.V1 + 4u, (ushort)c.V0);
            c.V0 = 12u;
            m.WriteU16(c.V1, (ushort)c.S2);
            m.WriteU16(c.V1 + 2u, (ushort)c.S3);
            m.WriteU16(c.V1 + 6u, (ushort)c.V0);
            c.RA = 0x8001B7C8u;
            // This closing call with S4 and 0 pairs with the earlier call using 32.
            Dispatcher.Call(c, m, 0x8007DA44u);
            c.RA = m.ReadU32(c.SP + 116u);
            c.FP = m.ReadU32(c.SP + 112u);
            c.S7 = m.ReadU32(c.SP + 108u);
            c.S6 = m.ReadU32(c.SP + 104u);
            c.S5 = m.ReadU32(c.SP + 100u);
            c.S4 = m.ReadU32(c.SP + 96u);
            c.S3 = m.ReadU32(c.SP + 92u);
            c.S2 = m.ReadU32(c.SP + 88u);
            c.S1 = m.ReadU32(c.SP + 84u);
            c.S0 = m.ReadU32(c.SP + 80u);
            c.SP = c.SP + 120u;
            return;
        }
        /// <summary>
        /// Clamps two words in place using signed comparisons. The word at A0 goes to the range
        /// 2..255, then the word at A0+4 goes to 1..(first - 1), using the already clamped first
        /// word. {300, 400} becomes {255, 254} and {0, -5} becomes {2, 1}; V0 is 1 on return on
        /// every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B7F8(CpuContext c, IMemory m) {
            c.V0 = m.ReadU32(c.A0);
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 255u;
            } else {
                c.V0 = 255u;
                m.WriteU32(c.A0, c.V0);
            }
            c.V0 = m.ReadU32(c.A0);
            // A first word with its top bit set reads as negative, passes the 256 test, and is
            // raised to 2 here.
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                m.WriteU32(c.A0, c.V0);
            }
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V1 = m.ReadU32(c.A0);
            // The second word must be below the first; if it is not, it is set to first - 1.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 1u;
            } else {
                c.V0 = c.V1 - 1u;
                m.WriteU32(c.A0 + 4u, c.V0);
            }
            c.V0 = m.ReadU32(c.A0 + 4u);
            // A non-positive second word becomes 1, which still stays below a first word of at
            // least 2.
            if ((int)c.V0 > 0) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                m.WriteU32(c.A0 + 4u, c.V0);
            }
return;
        }
    }
}
