/*
 * Works on a CPU context and memory image: each method takes its arguments from context registers,
 * keeps locals in a frame carved from SP, and leaves results in V0 or in memory. The largest
 * routine clears two accumulator words in each 2880-byte record of an array, then, for each
 * ordered pair of eligible records, tests up to four table slots against the first record's
 * bounds. When a slot passes, it turns the pair's position difference into a clamped score and
 * adds equal and opposite amounts to the two records' accumulators. The smaller routines return a
 * code of 0, 1 or 2 chosen through a byte-indexed jump table, and three standalone entry points
 * repeat that table's inline cases on a caller's frame. Calls to other routines go through the
 * dispatcher by address, with RA set first, and every loop polls interrupts on its backward jump.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800412D4(CpuContext c, IMemory mem) {
            // The frame is 168 bytes: RA, FP and S0..S7 sit at 128..164, with locals below them.
            // Both arguments are spilled just above the frame so they survive the many calls: the
            // record array base goes to SP+168 and the record count to SP+172.
            c.SP = c.SP - 168u;
            mem.WriteU32(c.SP + 164u, c.RA);
            mem.WriteU32(c.SP + 160u, c.FP);
            mem.WriteU32(c.SP + 156u, c.S7);
            mem.WriteU32(c.SP + 152u, c.S6);
            mem.WriteU32(c.SP + 148u, c.S5);
            mem.WriteU32(c.SP + 144u, c.S4);
            mem.WriteU32(c.SP + 140u, c.S3);
            mem.WriteU32(c.SP + 136u, c.S2);
            mem.WriteU32(c.SP + 132u, c.S1);
            mem.WriteU32(c.SP + 128u, c.S0);
            mem.WriteU32(c.SP + 168u, c.A0);
            mem.WriteU32(c.SP + 172u, c.A1);
            // SP+80 is the outer index i, used by both passes.
            mem.WriteU32(c.SP + 80u, 0u);
L_800412EC:
            c.T8 = mem.ReadU32(c.SP + 80u);
            c.T9 = mem.ReadU32(c.SP + 172u);
            // The compare is signed, so a count of zero or less skips both passes, because the
            // second pass makes the same test.
            c.V0 = (uint)(((int)c.T8 < (int)c.T9) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = 1u;
                goto L_80041358;
            }
            c.V1 = 1u;
            // The inner loop runs twice (V1 = 1, then 0), zeroing record+1960 and then
            // record+1956; these are the accumulators the pair pass later adjusts.
            c.V0 = c.A0 + 48u;
L_80041300:
            mem.WriteU32(c.V0 + 1912u, 0u);
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 >= (int)0) {
                c.V0 = c.V0 - 4u;
                // Interrupts are polled on each backward jump so long loops still service them.
                Irq.Poll(c, mem);
                goto L_80041300;
            }
            c.V0 = c.V0 - 4u;
            c.T8 = mem.ReadU32(c.SP + 80u);
            // A0 steps by the 2880-byte stride while the base at SP+168 stays intact for the
            // second pass.
            c.A0 = c.A0 + 2880u;
            c.T8 = c.T8 + 1u;
            mem.WriteU32(c.SP + 80u, c.T8);
            Irq.Poll(c, mem);
            goto L_800412EC;
L_80041358:
            c.T8 = mem.ReadU32(c.SP + 168u);
            c.T9 = c.SP + 56u;
            mem.WriteU32(c.SP + 80u, 0u);
            mem.WriteU32(c.SP + 104u, c.T9);
            mem.WriteU32(c.SP + 116u, 0u);
            mem.WriteU32(c.SP + 120u, c.T8);
L_8004137C:
            c.T9 = mem.ReadU32(c.SP + 80u);
            c.T8 = mem.ReadU32(c.SP + 172u);
            c.V0 = (uint)(((int)c.T9 < (int)c.T8) ? 1 : 0);
            if (c.V0 == 0u) goto L_80041974;
            c.T9 = mem.ReadU32(c.SP + 120u);
            // SP+88 keeps record_i+44, the base that later field offsets of i are taken from.
            c.V1 = mem.ReadU32(c.T9 + 44u);
            c.T8 = c.T9 + 44u;
            // V1*16 - V1 gives 15*V1, and adding 15 before the arithmetic shift by 4 makes the
            // divide by 16 truncate toward zero. Example: 64 gives 960>>4 = 60, while -16 gives
            // (-240+15)>>4 = -15.
            c.V0 = c.V1 << 4;
            c.A0 = c.V0 - c.V1;
            if ((int)c.A0 >= (int)0) {
                mem.WriteU32(c.SP + 88u, c.T8);
            } else {
            mem.WriteU32(c.SP + 88u, c.T8);
            c.A0 = c.A0 + 15u;
            }
            c.T9 = mem.ReadU32(c.SP + 88u);
            c.V1 = mem.ReadU32(c.T9 + 4u);
            c.A0 = (uint)((int)c.A0 >> 4);
            c.V0 = c.V1 << 4;
            c.A1 = c.V0 - c.V1;
            if ((int)c.A1 >= (int)0) {
                mem.WriteU32(c.SP + 92u, c.A0);
            } else {
            mem.WriteU32(c.SP + 92u, c.A0);
            c.A1 = c.A1 + 15u;
            }
            c.T8 = mem.ReadU32(c.SP + 88u);
            c.V1 = (uint)(int)(short)mem.ReadU16(c.T8 + 8u);
            c.A1 = (uint)((int)c.A1 >> 4);
            c.V0 = c.V1 << 4;
            c.A0 = c.V0 - c.V1;
            if ((int)c.A0 >= (int)0) {
                mem.WriteU32(c.SP + 96u, c.A1);
            } else {
            mem.WriteU32(c.SP + 96u, c.A1);
            c.A0 = c.A0 + 31u;
            }
            // SP+92 and SP+96 now hold 15/16 of the words at record_i+44 and +48. The halfword at
            // +52 is sign-extended and scaled by 15/32 (bias 31, shift 5) into FP, the bound for
            // the first component.
            c.T9 = mem.ReadU32(c.SP + 88u);
            c.V0 = (uint)mem.ReadU8(c.T9 + 1118u);
            c.FP = (uint)((int)c.A0 >> 5);
            // A record whose byte at +1162 is nonzero, or whose byte at +1973 equals 4, is skipped
            // as i; the same test screens each j.
            if (c.V0 != 0u) goto L_800415B0;
            c.V1 = (uint)mem.ReadU8(c.T9 + 1929u);
            c.V0 = 4u;
            if (c.V1 == c.V0) goto L_800415B0;
            c.T8 = mem.ReadU32(c.SP + 168u);
            // The inner index j (SP+84), the table offset SP+112 and the record_j pointer (SP+108)
            // restart for each i.
            mem.WriteU32(c.SP + 84u, 0u);
            mem.WriteU32(c.SP + 112u, 0u);
            mem.WriteU32(c.SP + 108u, c.T8);
L_8004144C:
            c.T9 = mem.ReadU32(c.SP + 84u);
            c.T8 = mem.ReadU32(c.SP + 172u);
            c.V0 = (uint)(((int)c.T9 < (int)c.T8) ? 1 : 0);
            if (c.V0 == 0u) goto L_800415B0;
            c.T8 = mem.ReadU32(c.SP + 80u);
            // A record is never paired with itself. This jump also bypasses the +80 step, so
            // SP+112 counts only the values of j that differ from i.
            if (c.T8 == c.T9) goto L_8004195C;
            c.T9 = mem.ReadU32(c.SP + 108u);
            c.T9 = c.T9 + 44u;
            mem.WriteU32(c.SP + 100u, c.T9);
            c.V0 = (uint)mem.ReadU8(c.T9 + 1118u);
            // An ineligible j still moves SP+112 on, by leaving through L_80041938.
            if (c.V0 != 0u) {
                c.V0 = 4u;
                goto L_80041938;
            }
            c.V0 = 4u;
            c.V1 = (uint)mem.ReadU8(c.T9 + 1929u);
            c.T3 = 0u;
            if (c.V1 == c.V0) goto L_80041938;
            c.T3 = 0u;
            c.T2 = c.T3;
            // S0 = 15 marks an empty slot, and T7 = -FP and T6 = -SP96 are the negative bounds. T0
            // and T1 walk arrays at SP+24 and SP+40, and A1 walks the flags. The global word g
            // read below places the column: byte tests use g + 20k and word reads use 4g + 20k.
            c.S0 = 15u;
            c.T7 = 0u - c.FP;
            c.T1 = c.SP + 40u;
            c.V0 = 2149384192u;
            c.T0 = c.SP + 24u;
            c.T5 = mem.ReadU32(c.SP + 112u);
            c.T4 = mem.ReadU32(c.SP + 116u);
            c.T8 = mem.ReadU32(c.SP + 96u);
            c.A1 = mem.ReadU32(c.SP + 104u);
            c.V0 = mem.ReadU32(c.V0 - 31224u);
            c.T6 = 0u - c.T8;
            c.A3 = c.V0 << 2;
            c.A2 = c.V0;
L_8004151C:
            c.V0 = (uint)(((int)c.T2 < 4) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A2 + c.T5;
                goto L_SlotsChecked;
            }
            c.V0 = c.A2 + c.T5;
            c.V0 = c.V0 + c.T4;
            c.T9 = 2149384192u;
            c.T9 = c.T9 - 30912u;
            c.V0 = c.V0 + c.T9;
            // Each flag is cleared before the tests, so failing slots read as 0 in the later
            // loops.
            mem.WriteU32(c.A1, 0u);
            c.V0 = (uint)mem.ReadU8(c.V0);
            if (c.V0 == c.S0) {
                c.V0 = c.A3 + c.T5;
                goto L_80041590;
            }
            c.V0 = c.A3 + c.T5;
            c.V0 = c.V0 + c.T4;
            c.T8 = 2149384192u;
            c.T8 = c.T8 - 30912u;
            c.V1 = c.V0 + c.T8;
            c.A0 = mem.ReadU32(c.V1 + 4u);
            // A slot passes only if -FP < word+4 < FP and -SP96 < word+12 < SP92, all strict and
            // signed. When it does, both words are kept in SP+24[k] and SP+40[k], its flag becomes
            // 1, and T3 notes that some slot passed.
            c.V0 = (uint)(((int)c.A0 < (int)c.FP) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)(((int)c.T7 < (int)c.A0) ? 1 : 0);
                goto L_80041590;
            }
            c.V0 = (uint)(((int)c.T7 < (int)c.A0) ? 1 : 0);
            if (c.V0 == 0u) goto L_80041590;
            c.V1 = mem.ReadU32(c.V1 + 12u);
            c.T9 = mem.ReadU32(c.SP + 92u);
            c.V0 = (uint)(((int)c.V1 < (int)c.T9) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)(((int)c.T6 < (int)c.V1) ? 1 : 0);
                goto L_80041590;
            }
            c.V0 = (uint)(((int)c.T6 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u) goto L_80041590;
            c.T3 = 1u;
            mem.WriteU32(c.T0, c.A0);
            mem.WriteU32(c.T1, c.V1);
            mem.WriteU32(c.A1, c.T3);
L_80041590:
            c.A1 = c.A1 + 4u;
            c.T1 = c.T1 + 4u;
            c.T0 = c.T0 + 4u;
            c.A3 = c.A3 + 20u;
            c.A2 = c.A2 + 20u;
            c.T2 = c.T2 + 1u;
            Irq.Poll(c, mem);
            goto L_8004151C;
L_SlotsChecked:
            if (c.T3 == 0u) {
                c.A2 = 2148073472u;
                goto L_80041938;
            }
            c.A2 = 2148073472u;
            c.A2 = c.A2 + 12624u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 14672u;
            c.T8 = mem.ReadU32(c.SP + 100u);
            c.T9 = mem.ReadU32(c.SP + 88u);
            c.S3 = mem.ReadU32(c.T8 + 1628u);
            c.V0 = mem.ReadU32(c.T9 + 1628u);
            c.S1 = mem.ReadU32(c.T8 + 1632u);
            c.A0 = mem.ReadU32(c.T9 + 1632u);
            // S3 and S1 are j's words at +1672 and +1676 minus i's: the offset from i to j.
            c.S3 = c.S3 - c.V0;
            c.A1 = c.S3;
            c.V0 = (uint)mem.ReadU16(c.T9 + 1608u);
            c.S1 = c.S1 - c.A0;
            // The halfword at record_i+1652 is masked to 0..4095 and doubled to index two 16-bit
            // tables. The +14672 entry gives S7 raw and S2 sign-extended, and the +12624 entry
            // gives S6 and S0.
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 1;
            c.A2 = c.V0 + c.A2;
            c.V0 = c.V0 + c.V1;
            c.S7 = (uint)mem.ReadU16(c.V0);
            c.S2 = (uint)(int)(short)mem.ReadU16(c.V0);
            c.S6 = (uint)mem.ReadU16(c.A2);
            c.S0 = (uint)(int)(short)mem.ReadU16(c.A2);
            c.A3 = c.S1;
            // The stack argument at SP+16 is zeroed for both calls, which take (S2, dx, S0, dy)
            // and then (-S0, dx, S2, dy). Their results are the components S3 and S1.
            mem.WriteU32(c.SP + 16u, 0u);
            c.A0 = c.S2;
            c.A2 = c.S0;
            c.RA = 2147751368u;
            Dispatcher.Call(c, mem, 2147966712u);
            c.A0 = 0u - c.S0;
            c.A1 = c.S3;
            c.A2 = c.S2;
            c.A3 = c.S1;
            c.S3 = c.V0;
            mem.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147751396u;
            Dispatcher.Call(c, mem, 2147966712u);
            c.A0 = c.S3;
            c.S1 = c.V0;
            // |S3| << 12 divided by FP gives the first component as a 4096-scaled ratio to its
            // bound. Example: S3 = -30 and FP = 60 give 122880/60 = 2048.
            if ((int)c.S3 < (int)0) {
                c.A0 = 0u - c.S3;
            }
            c.V0 = c.A0 << 12;
            if (c.FP != 0u) {
                // MinValue divided by -1 is written out so the C# division cannot throw, yielding
                // quotient MinValue and remainder 0.
                if (c.V0 == 2147483648u && c.FP == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.FP);
                    c.HI = (uint)((int)c.V0 % (int)c.FP);
                }
            }
            c.A0 = c.LO;
            // The second component's magnitude is scaled by the bound on its own side: SP+92 when
            // S1 >= 0, SP+96 when it is negative.
            if ((int)c.S1 >= (int)0) {
                c.V0 = c.S1 << 12;
                c.T8 = mem.ReadU32(c.SP + 92u);
            } else {
                c.V0 = 0u - c.S1;
                c.T8 = mem.ReadU32(c.SP + 96u);
                c.V0 = c.V0 << 12;
            }
            if (c.T8 != 0u) {
                if (c.V0 == 2147483648u && c.T8 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.T8);
                    c.HI = (uint)((int)c.V0 % (int)c.T8);
                }
            }
            c.V1 = c.LO;
            c.S4 = 0u;
            // S4 is the best score so far and S2 the direction code, with -1 meaning none. A
            // strictly smaller second ratio selects the first-component loop; ties select the
            // second.
            c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
            c.S2 = uint.MaxValue;
            if (c.V0 == 0u) goto L_VerticalSetup;
            c.S5 = c.S4;
            c.S0 = c.SP + 24u;
            c.S1 = mem.ReadU32(c.SP + 104u);
L_LateralLoop:
            c.V0 = (uint)(((int)c.S5 < 4) ? 1 : 0);
            if (c.V0 == 0u) goto L_ChooseDirection;
            c.V0 = mem.ReadU32(c.S1);
            if (c.V0 == 0u) goto L_LateralNext;
            // For each flagged slot the call gets A0 = FP + stored when S3 <= 0 or FP - stored
            // otherwise, A1 = 2*FP and A2 = 0.
            c.A1 = c.FP << 1;
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = 0u;
            if ((int)c.S3 <= (int)0) {
                c.A0 = c.FP + c.A0;
            } else {
                c.A0 = c.FP - c.A0;
            }
            c.RA = 2147751564u;
            Dispatcher.Call(c, mem, 2147966608u);
            c.V1 = c.V0;
            // Only a strictly larger result replaces the best, so the earlier slot keeps a tie.
            // The direction is 3 when S3 > 0, otherwise 2.
            c.V0 = (uint)(((int)c.S4 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0u) {
                c.S4 = c.V1;
                c.S2 = 2u;
                if ((int)c.S3 > (int)0) {
                    c.S2 = 3u;
                }
            }
L_LateralNext:
            c.S0 = c.S0 + 4u;
            c.S1 = c.S1 + 4u;
            c.S5 = c.S5 + 1u;
            Irq.Poll(c, mem);
            goto L_LateralLoop;
L_VerticalSetup:
            c.S5 = 0u;
            c.S0 = c.SP + 40u;
            c.S3 = mem.ReadU32(c.SP + 104u);
L_VerticalLoop:
            c.V0 = (uint)(((int)c.S5 < 4) ? 1 : 0);
            if (c.V0 == 0u) goto L_ChooseDirection;
            c.V0 = mem.ReadU32(c.S3);
            if (c.V0 == 0u) goto L_VerticalNext;
            c.A2 = 0u;
            c.T9 = mem.ReadU32(c.SP + 92u);
            c.T8 = mem.ReadU32(c.SP + 96u);
            c.A0 = mem.ReadU32(c.S0);
            // The second component follows the same scheme with span SP92+SP96 and A0 = SP96 +
            // stored when S1 <= 0, else SP92 - stored. The direction is 1 when S1 <= 0, else 0.
            c.A1 = c.T9 + c.T8;
            if ((int)c.S1 <= (int)0) {
                c.A0 = c.T8 + c.A0;
            } else {
                c.A0 = c.T9 - c.A0;
            }
            c.RA = 2147751712u;
            Dispatcher.Call(c, mem, 2147966608u);
            c.V1 = c.V0;
            c.V0 = (uint)(((int)c.S4 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0u) {
                c.S4 = c.V1;
                c.S2 = (uint)(((int)c.S1 < 1) ? 1 : 0);
            }
L_VerticalNext:
            c.S0 = c.S0 + 4u;
            c.S3 = c.S3 + 4u;
            c.S5 = c.S5 + 1u;
            Irq.Poll(c, mem);
            goto L_VerticalLoop;
L_ChooseDirection:
            if (c.S4 == 0u) {
                c.V0 = 1u;
                goto L_80041938;
            }
            c.V0 = 1u;
            // With t1 = S6 and t2 = S7 sign-extended, the direction picks the pair stored at SP+72
            // and SP+76: 0 gives (-t1, t2), 1 gives (t1, -t2), 2 gives (-t2, -t1) and 3 gives (t2,
            // t1).
            if (c.S2 == c.V0) {
                c.V0 = c.S6 << 16;
                goto L_Dir1;
            }
            c.V0 = c.S6 << 16;
            c.V0 = (uint)(((int)c.S2 < 2) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.S6 << 16;
                if (c.S2 == 0u) goto L_Dir0;
                c.S4 = c.S4 + 2048u;
                goto L_ClampForce;
            }
            c.V0 = 2u;
            if (c.S2 == c.V0) {
                c.V0 = 3u;
                goto L_Dir2;
            }
            c.V0 = 3u;
            if (c.S2 == c.V0) {
                c.V0 = c.S7 << 16;
                goto L_Dir3;
            }
            c.V0 = c.S7 << 16;
            c.S4 = c.S4 + 2048u;
            goto L_ClampForce;
L_Dir0:
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = 0u - c.V0;
            mem.WriteU32(c.SP + 72u, c.V0);
            c.V0 = c.S7 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            goto L_StoreSecond;
L_Dir1:
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 72u, c.V0);
            c.V0 = c.S7 << 16;
            goto L_NegateSecond;
L_Dir3:
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 72u, c.V0);
            c.V0 = c.S6 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            goto L_StoreSecond;
L_Dir2:
            c.V0 = c.S7 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = 0u - c.V0;
            mem.WriteU32(c.SP + 72u, c.V0);
            c.V0 = c.S6 << 16;
L_NegateSecond:
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = 0u - c.V0;
L_StoreSecond:
            mem.WriteU32(c.SP + 76u, c.V0);
            // The score is offset by 2048 and capped at 4096. Example: 1 becomes 2049, while 3000
            // becomes 5048 and is cut to 4096.
            c.S4 = c.S4 + 2048u;
L_ClampForce:
            c.V0 = (uint)(((int)c.S4 < 4097) ? 1 : 0);
            if (c.V0 == 0u) {
                c.S4 = 4096u;
            }
            // The call's result, from the capped score and a fixed second argument, becomes the
            // scale S4 used for both pair values.
            c.A0 = c.S4;
            c.A1 = 262144u;
            c.A1 = c.A1 | 51457u;
            c.RA = 2147751952u;
            Dispatcher.Call(c, mem, 2147965940u);
            c.S4 = c.V0;
            c.S3 = 0u;
            c.S2 = c.SP + 72u;
            c.S1 = mem.ReadU32(c.SP + 88u);
            c.S0 = mem.ReadU32(c.SP + 100u);
L_ApplyLoop:
            c.V0 = (uint)(((int)c.S3 < 2) ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = c.S4;
                goto L_80041938;
            }
            c.A1 = c.S4;
            // Each pair value is combined with S4 by the call. The result is added to j's
            // accumulator (+1956, then +1960) and subtracted from i's, so the two records' sum is
            // unchanged.
            c.A0 = mem.ReadU32(c.S2);
            c.S2 = c.S2 + 4u;
            c.RA = 2147751996u;
            Dispatcher.Call(c, mem, 2147965532u);
            c.V1 = mem.ReadU32(c.S0 + 1912u);
            c.S3 = c.S3 + 1u;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 1912u, c.V1);
            c.V1 = mem.ReadU32(c.S1 + 1912u);
            c.S0 = c.S0 + 4u;
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.S1 + 1912u, c.V1);
            c.S1 = c.S1 + 4u;
            Irq.Poll(c, mem);
            goto L_ApplyLoop;
L_80041938:
            c.T9 = mem.ReadU32(c.SP + 112u);
            c.T9 = c.T9 + 80u;
            mem.WriteU32(c.SP + 112u, c.T9);
L_8004195C:
            c.T8 = mem.ReadU32(c.SP + 108u);
            c.T9 = mem.ReadU32(c.SP + 84u);
            c.T8 = c.T8 + 2880u;
            c.T9 = c.T9 + 1u;
            mem.WriteU32(c.SP + 108u, c.T8);
            mem.WriteU32(c.SP + 84u, c.T9);
            Irq.Poll(c, mem);
            goto L_8004144C;
L_800415B0:
            c.T8 = mem.ReadU32(c.SP + 116u);
            c.T9 = mem.ReadU32(c.SP + 120u);
            c.T8 = c.T8 + 400u;
            mem.WriteU32(c.SP + 116u, c.T8);
            c.T8 = mem.ReadU32(c.SP + 80u);
            c.T9 = c.T9 + 2880u;
            mem.WriteU32(c.SP + 120u, c.T9);
            c.T8 = c.T8 + 1u;
            mem.WriteU32(c.SP + 80u, c.T8);
            Irq.Poll(c, mem);
            goto L_8004137C;
L_80041974:
            c.RA = mem.ReadU32(c.SP + 164u);
            c.FP = mem.ReadU32(c.SP + 160u);
            c.S7 = mem.ReadU32(c.SP + 156u);
            c.S6 = mem.ReadU32(c.SP + 152u);
            c.S5 = mem.ReadU32(c.SP + 148u);
            c.S4 = mem.ReadU32(c.SP + 144u);
            c.S3 = mem.ReadU32(c.SP + 140u);
            c.S2 = mem.ReadU32(c.SP + 136u);
            c.S1 = mem.ReadU32(c.SP + 132u);
            c.S0 = mem.ReadU32(c.SP + 128u);
            c.SP = c.SP + 168u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800418E8(CpuContext c, IMemory mem) {
            // The frame is 24 bytes, with RA at SP+20 and S0 at SP+16. S0 carries the result code
            // and is 0 unless a case sets it.
            c.SP = c.SP - 24u;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V1 = (uint)mem.ReadU8(c.V0 + 10u);
            // An unsigned byte of 13 or more at offset 10 of a global block returns 0 without
            // using the table.
            c.V0 = (uint)((c.V1 < 13u) ? 1 : 0);
            if (c.V0 == 0u) {
                c.S0 = 0u;
                goto L_800419D4;
            }
            c.S0 = 0u;
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 27812u;
            // The byte indexes a table of word addresses, and four of those addresses are handled
            // inline. Any other entry goes through the dispatcher, and this method returns right
            // after, leaving the frame's epilogue to that target.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            uint target = c.V0;
            if (target <= 2147752256u) {
                if (target == 2147752248u) goto L_80041938;
                if (target == 2147752256u) goto L_80041940;
            } else {
                if (target == 2147752316u) goto L_8004197C;
                if (target == 2147752404u) goto L_800419D4;
            }
            Dispatcher.Call(c, mem, c.V0);
            return;
L_80041938:
            c.S0 = 1u;
            goto L_800419D4;
L_80041940:
            c.V0 = 2148204544u;
            // The call takes a global byte as its argument. If the halfword at offset 8 of the
            // returned pointer has bit value 4 set, the code stays 0.
            c.A0 = (uint)mem.ReadU8(c.V0 - 3536u);
            c.RA = 2147752272u;
            Dispatcher.Call(c, mem, 2147880596u);
            c.V0 = (uint)mem.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) goto L_800419D4;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            // Otherwise code 2 needs byte 4 of the global block to equal 1.
            c.V1 = (uint)mem.ReadU8(c.V0 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0) goto L_800419D4;
            c.S0 = 2u;
            goto L_800419D4;
L_8004197C:
            c.V0 = 2148204544u;
            c.A0 = (uint)mem.ReadU8(c.V0 - 3536u);
            c.RA = 2147752332u;
            Dispatcher.Call(c, mem, 2147880596u);
            c.V0 = (uint)mem.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) goto L_800419D4;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.A0 = c.V0 + c.V1;
            // Here code 2 needs byte 9 to differ from 1 and byte 1 to equal 1.
            c.V0 = (uint)mem.ReadU8(c.A0 + 9u);
            c.V1 = 1u;
            if (c.V0 == c.V1) goto L_800419D4;
            c.V0 = (uint)mem.ReadU8(c.A0 + 1u);
            if (c.V0 != c.V1) goto L_800419D4;
            c.S0 = 2u;
L_800419D4:
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80041938(CpuContext c, IMemory mem) {
            // Sets code 1 and then restores RA and S0 from SP+20 and SP+16 and pops 24 bytes, so
            // it must be entered with such a frame already in place.
            c.S0 = 1u;
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80041940(CpuContext c, IMemory mem) {
            // Runs the same test as the matching inline case on the caller's 24-byte frame. S0 is
            // never set to 0 here, so a failed check returns whatever S0 held on entry.
            c.V0 = 2148204544u;
            c.A0 = (uint)mem.ReadU8(c.V0 - 3536u);
            c.RA = 2147752272u;
            Dispatcher.Call(c, mem, 2147880596u);
            c.V0 = (uint)mem.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) goto L_800419D4;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)mem.ReadU8(c.V0 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0) goto L_800419D4;
            c.S0 = 2u;
L_800419D4:
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8004197C(CpuContext c, IMemory mem) {
            // Repeats the third inline case on the caller's frame, and likewise returns the
            // incoming S0 when the checks fail.
            c.V0 = 2148204544u;
            c.A0 = (uint)mem.ReadU8(c.V0 - 3536u);
            c.RA = 2147752332u;
            Dispatcher.Call(c, mem, 2147880596u);
            c.V0 = (uint)mem.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) goto L_800419D4;
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.A0 = c.V0 + c.V1;
            c.V0 = (uint)mem.ReadU8(c.A0 + 9u);
            c.V1 = 1u;
            if (c.V0 == c.V1) goto L_800419D4;
            c.V0 = (uint)mem.ReadU8(c.A0 + 1u);
            if (c.V0 != c.V1) goto L_800419D4;
            c.S0 = 2u;
L_800419D4:
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800419E8(CpuContext c, IMemory mem) {
            // Uses its own 24-byte frame with RA at SP+16. S0 is untouched, so the result is V0
            // alone.
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            // A nonzero signed byte at A0+1117, or a nonzero byte at A0+1926, returns 0 without
            // calling anything.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 1117u);
            if (c.V0 != 0u) {
                c.V0 = 0u;
                goto L_80041A00;
            }
            c.V0 = (uint)mem.ReadU8(c.A0 + 1926u);
            if (c.V0 != 0u) {
                c.V0 = 0u;
                goto L_80041A00;
            }
            c.V0 = 0u;
            c.RA = 2147752472u;
            // Otherwise the V0 left by the dispatched call is returned unchanged.
            Dispatcher.Call(c, mem, 2147752168u);
            goto L_80041A00;
L_80041A00:
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
