/*
 * Walks a list of records and, for each one, outputs its contents through routines whose first
 * argument is usually the object passed in A1. A counter kept in the stack frame runs from zero
 * while it stays below a global count. For each index a dispatched call returns the record: its
 * four signed halfwords give the bounds used for every position, and its word at offset 8 holds
 * flag bits plus, in its low 16 bits, a case number. When flag bit 27 is set, bits 19 to 23 (and
 * case 207) first add optional sprites or text. Then the case number, if below 209, picks a
 * handler address from a word table, and that address is matched against the handler labels below.
 * Most handlers take a value from a getter, from the state block at the first argument plus 40 or
 * from fixed global data, format it and output it at a position taken from the bounds; all of them
 * rejoin at the counter increment, which also polls interrupts.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class GranTurismo2 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void gt2_ovr5_get_stat_widget_display_value(CpuContext c, IMemory m) {
		// Reserves an 880-byte frame. SP+16 to SP+36 carry the extra stack arguments of the output
		// calls, SP+40 up to SP+552 is a 512-byte scratch buffer, and SP+552 up to SP+808 is the
		// 256-byte buffer held in S7. SP+808 to SP+831 hold a rectangle and out-values, SP+832 and
		// SP+836 hold the loop counter and the state pointer, and SP+840 to SP+876 keep the saved
		// registers.
		c.SP = c.SP - 880u;
		m.WriteU32(c.SP + 860u, c.S5);
		// S5 keeps the second argument for the whole call, in a saved register so it survives
		// every dispatched call. It is the first argument of nearly every output call and of the
		// block-obtaining calls below.
		c.S5 = c.A1;
		m.WriteU32(c.SP + 864u, c.S6);
		// S6 is built from two halves and never changes afterwards. Output calls receive it in the
		// stack slot at SP+16 unless a case stores its own constant there first.
		c.S6 = 7208960u;
		c.S6 = c.S6 | 28270u;
		m.WriteU32(c.SP + 868u, c.S7);
		// S7 points at the 256-byte buffer at SP+552 that the formatting calls fill and the text
		// output calls read.
		c.S7 = c.SP + 552u;
		// The first argument goes into its home slot at SP+880, just above the frame, so later
		// cases can reload it. The fourth argument is kept at SP+892, and a fifth argument passed
		// on the stack is read from SP+896.
		m.WriteU32(c.SP + 880u, c.A0);
		c.T1 = c.A0 + 40u;
		m.WriteU32(c.SP + 876u, c.RA);
		m.WriteU32(c.SP + 872u, c.FP);
		m.WriteU32(c.SP + 856u, c.S4);
		m.WriteU32(c.SP + 852u, c.S3);
		m.WriteU32(c.SP + 848u, c.S2);
		m.WriteU32(c.SP + 844u, c.S1);
		m.WriteU32(c.SP + 840u, c.S0);
		m.WriteU32(c.SP + 892u, c.A3);
		// The loop counter starts at zero. SP+836 caches the first argument plus 40, the state
		// block whose words at offsets 916 to 968 several cases read.
		m.WriteU32(c.SP + 832u, 0u);
		m.WriteU32(c.SP + 836u, c.T1);
		while (true) {
			// The count is reloaded from global memory and compared signed on every pass. A count
			// of zero or below skips the loop, and a count changed by a called routine takes
			// effect at the next test.
			c.V0 = 2148204544u;
			c.V0 = m.ReadU32(c.V0 - 29324u);
			c.T1 = m.ReadU32(c.SP + 832u);
			c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
			if (c.V0 == 0u) {
				break;
			}
			// Fetches the record for the current index, and S2 keeps its address for the rest of
			// the iteration. Its halfwords at 0 and 4 are used as left and right edges and those
			// at 2 and 6 as top and bottom, since widths and midpoints are formed from those
			// pairs.
			c.A0 = c.T1;
			c.RA = 2147596832u;
			Dispatcher.Call(c, m, 2147620296u);
			c.S2 = c.V0;
			c.V0 = m.ReadU32(c.S2 + 8u);
			c.A3 = uint.MaxValue;
			c.A2 = 2147483648u;
			// S3 takes the case number from the low 16 bits of the flags word.
			c.S3 = c.V0 & 65535u;
			c.A0 = c.V0;
			c.A1 = 0u;
			// V0 becomes flag bit 27, which gates the whole overlay block; bits 19 to 23 and case
			// 207 are examined only when it is set.
			c.V0 = c.V0 >> 27;
			c.V0 = c.V0 & 1u;
			// Masking with 2147483648 isolates bit 31 of the flags, and the AND of A1 with zero
			// always yields zero, so S4 ends up 1 exactly when bit 31 is set. S4 then travels in
			// the stack slot at SP+20 of most output calls.
			c.A0 = c.A0 & c.A2;
			c.A1 = c.A1 & c.A3;
			c.A0 = c.A1 | c.A0;
			if (c.V0 == 0u) {
				c.S4 = (uint)(0u < c.A0 ? 1 : 0);
			} else {
				c.S4 = (uint)(0u < c.A0 ? 1 : 0);
				// FP receives the result of the call on the record address plus 12. It is the
				// argument of several queries below, so nothing may overwrite it before the bit 20
				// block has run.
				c.A0 = c.S2 + 12u;
				c.RA = 2147596896u;
				Dispatcher.Call(c, m, 2147584176u);
				c.FP = c.V0;
				c.V0 = 207u;
				// Case 207 gets an extra line: a value derived from FP is written into the SP+40
				// buffer and output at the right edge and bottom.
				if (c.S3 == c.V0) {
					c.A0 = c.FP;
					c.RA = 2147596920u;
					Dispatcher.Call(c, m, 2147587864u);
					c.A0 = c.SP + 40u;
					c.A1 = c.V0;
					c.RA = 2147596932u;
					Dispatcher.Call(c, m, 2147613916u);
					c.A0 = c.S5;
					c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
					c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.SP + 40u;
					m.WriteU32(c.SP + 16u, c.S6);
					m.WriteU32(c.SP + 20u, c.S4);
					c.RA = 2147596960u;
					Dispatcher.Call(c, m, 2147613736u);
				}
				// Bit 19 asks the query at 2147867536 about FP, against a structure 184 bytes into
				// a fixed global area.
				c.V0 = m.ReadU32(c.S2 + 8u);
				c.V0 = c.V0 >> 19;
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					c.T1 = 2149384192u;
				} else {
					c.T1 = 2149384192u;
					c.T1 = c.T1 - 26400u;
					c.A0 = c.T1 + 184u;
					c.A1 = c.FP;
					c.RA = 2147597000u;
					Dispatcher.Call(c, m, 2147867536u);
					c.A2 = c.V0;
					// A result of zero outputs nothing. Results 1 to 3 choose a sprite, and any
					// other nonzero result, negative or 4 and up, falls through to the text path
					// below.
					if (c.A2 != 0u) {
						if ((int)c.A2 < 0) {
							c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
						} else {
							c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
							if (c.V0 == 0u) {
								c.V1 = 4u;
							} else {
								c.V1 = 4u;
								// Sprite entries are 12 bytes long and the index is 4 minus the
								// result. A result of 1 selects entry 3 at offset 36; a result of
								// 3 selects entry 1 at offset 12.
								c.V1 = c.V1 - c.A2;
								c.V0 = c.V1 << 1;
								c.V0 = c.V0 + c.V1;
								c.V0 = c.V0 << 2;
								c.T1 = 2147811328u;
								c.T1 = c.T1 + 2424u;
								c.S1 = c.V0 + c.T1;
								c.A0 = c.S5;
								// Obtains a block from 2148013176 using S5 and a fixed constant.
								// The returned address in A2 receives three words: a packed
								// position and two words copied from the table entry.
								c.A1 = 8388608u;
								c.A1 = c.A1 | 32896u;
								c.RA = 2147597072u;
								Dispatcher.Call(c, m, 2148013176u);
								c.A2 = c.V0;
								c.A1 = (uint)(short)m.ReadU16(c.S2);
								c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
								c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
								c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
								// The position is the midpoint of left and right, and of top and
								// bottom, each minus half of the entry's signed halfword at +4 or
								// +6; shifting left 16 and then arithmetically right 17
								// sign-extends and halves in one step. Y is stored in the high 16
								// bits and x in the low 16 bits. Example: bounds 100..140 and
								// 20..40 with halfwords 16 and 8 give x 112 and y 26, stored as
								// 26*65536+112.
								c.A1 = c.A1 + c.V1;
								c.A1 = (uint)((int)c.A1 >> 1);
								c.A0 = c.A0 + c.V0;
								c.A0 = (uint)((int)c.A0 >> 1);
								c.V1 = (uint)m.ReadU16(c.S1 + 4u);
								c.V0 = (uint)m.ReadU16(c.S1 + 6u);
								c.V1 = c.V1 << 16;
								c.V1 = (uint)((int)c.V1 >> 17);
								c.A1 = c.A1 - c.V1;
								c.V0 = c.V0 << 16;
								c.V0 = (uint)((int)c.V0 >> 17);
								c.A0 = c.A0 - c.V0;
								c.A0 = c.A0 << 16;
								c.A1 = c.A1 + c.A0;
								m.WriteU32(c.A2, c.A1);
								c.V0 = m.ReadU32(c.S1);
								m.WriteU32(c.A2 + 4u, c.V0);
								c.V0 = m.ReadU32(c.S1 + 4u);
								m.WriteU32(c.A2 + 8u, c.V0);
								// The entry's halfword at +8 goes with S5 to 2147998276 after the
								// block is filled. The goto then skips the text path.
								c.A1 = (uint)m.ReadU16(c.S1 + 8u);
								c.A0 = c.S5;
								c.RA = 2147597188u;
								Dispatcher.Call(c, m, 2147998276u);
								goto AfterFlag19;
							}
						}
						// Text path: the query result still in A2 is formatted into S7 and output
						// at the centre x minus 4 and the centre y plus 4.
						c.A0 = c.S7;
						c.A1 = 2147614720u;
						c.A1 = c.A1 + 15612u;
						c.RA = 2147597212u;
						Dispatcher.Call(c, m, 2148060980u);
						c.A0 = c.S5;
						c.A2 = (uint)(short)m.ReadU16(c.S2);
						c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
						c.A3 = (uint)(short)m.ReadU16(c.S2 + 2u);
						c.V1 = (uint)(short)m.ReadU16(c.S2 + 6u);
						c.A1 = c.S7;
						m.WriteU32(c.SP + 16u, c.S6);
						m.WriteU32(c.SP + 20u, c.S4);
						c.A2 = c.A2 + c.V0;
						c.A2 = (uint)((int)c.A2 >> 1);
						c.A2 = c.A2 - 4u;
						c.A3 = c.A3 + c.V1;
						c.A3 = (uint)((int)c.A3 >> 1);
						c.A3 = c.A3 + 4u;
						c.RA = 2147597272u;
						Dispatcher.Call(c, m, 2147613796u);
					}
				}
			AfterFlag19:
				c.V0 = m.ReadU32(c.S2 + 8u);
				// Bit 23 repeats the same query. Here 0 outputs nothing, exactly 1 selects the
				// single sprite entry at base plus 2652, and any other value is formatted as text
				// at the left edge and bottom.
				c.V0 = c.V0 >> 23;
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					c.T1 = 2149384192u;
				} else {
					c.T1 = 2149384192u;
					c.T1 = c.T1 - 26400u;
					c.A0 = c.T1 + 184u;
					c.A1 = c.FP;
					c.RA = 2147597312u;
					Dispatcher.Call(c, m, 2147867536u);
					c.A2 = c.V0;
					if (c.A2 == 0u) {
						c.V0 = 1u;
					} else {
						c.V0 = 1u;
						if (c.A2 != c.V0) {
							c.A0 = c.S7;
						} else {
							c.A0 = c.S7;
							c.S0 = 2147811328u;
							c.S1 = c.S0 + 2652u;
							c.A0 = c.S5;
							c.A1 = 8388608u;
							c.A1 = c.A1 | 32896u;
							c.RA = 2147597356u;
							Dispatcher.Call(c, m, 2148013176u);
							c.A2 = c.V0;
							c.A1 = (uint)(short)m.ReadU16(c.S2);
							c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
							c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
							c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
							c.A1 = c.A1 + c.V1;
							c.A1 = (uint)((int)c.A1 >> 1);
							c.A0 = c.A0 + c.V0;
							c.A0 = (uint)((int)c.A0 >> 1);
							c.V1 = (uint)m.ReadU16(c.S1 + 4u);
							c.V0 = (uint)m.ReadU16(c.S1 + 6u);
							c.V1 = c.V1 << 16;
							c.V1 = (uint)((int)c.V1 >> 17);
							// This sprite is offset from the centred placement. Adding 2 to the
							// subtracted half-width moves it 2 further left, and taking 6 from the
							// subtracted half-height moves it 6 further down.
							c.V1 = c.V1 + 2u;
							c.A1 = c.A1 - c.V1;
							c.V0 = c.V0 << 16;
							c.V0 = (uint)((int)c.V0 >> 17);
							c.V0 = c.V0 - 6u;
							c.A0 = c.A0 - c.V0;
							c.A0 = c.A0 << 16;
							c.A1 = c.A1 + c.A0;
							m.WriteU32(c.A2, c.A1);
							// S0 plus 2652 is the same address as S1, so this copies the entry's
							// first word just as the other sprite paths do.
							c.V0 = m.ReadU32(c.S0 + 2652u);
							m.WriteU32(c.A2 + 4u, c.V0);
							c.V0 = m.ReadU32(c.S1 + 4u);
							m.WriteU32(c.A2 + 8u, c.V0);
							c.A1 = (uint)m.ReadU16(c.S1 + 8u);
							c.A0 = c.S5;
							c.RA = 2147597480u;
							Dispatcher.Call(c, m, 2147998276u);
							goto AfterFlag23;
						}
						// A2 still holds the query result, which becomes the value formatted into
						// S7.
						c.A1 = 2147614720u;
						c.A1 = c.A1 + 15612u;
						c.RA = 2147597500u;
						Dispatcher.Call(c, m, 2148060980u);
						c.A0 = c.S5;
						c.A2 = (uint)(short)m.ReadU16(c.S2);
						c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
						c.A1 = c.S7;
						m.WriteU32(c.SP + 16u, c.S6);
						m.WriteU32(c.SP + 20u, c.S4);
						c.RA = 2147597528u;
						Dispatcher.Call(c, m, 2147613796u);
					}
				}
			AfterFlag23:
				c.V0 = m.ReadU32(c.S2 + 8u);
				// Bit 22: the byte at record offset 75, minus 1, must be non-negative, so a zero
				// byte skips the block. Otherwise the call on FP runs with that byte minus 1 left
				// in A1, its result is written into SP+40, and the text is output at the right
				// edge and bottom.
				c.V0 = c.V0 >> 22;
				c.V0 = c.V0 & 1u;
				if (c.V0 != 0u) {
					c.V0 = (uint)m.ReadU8(c.S2 + 75u);
					c.A1 = c.V0 - 1u;
					if ((int)c.A1 >= 0) {
						c.A0 = c.FP;
						c.RA = 2147597580u;
						Dispatcher.Call(c, m, 2147587820u);
						c.A0 = c.SP + 40u;
						c.A1 = c.V0;
						c.RA = 2147597592u;
						Dispatcher.Call(c, m, 2147613916u);
						c.A0 = c.S5;
						c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
						c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
						c.A1 = c.SP + 40u;
						m.WriteU32(c.SP + 16u, c.S6);
						m.WriteU32(c.SP + 20u, c.S4);
						c.RA = 2147597620u;
						Dispatcher.Call(c, m, 2147613736u);
					}
				}
				// Bit 21: the FP-derived value S0 is fetched first, then S7 is filled from the
				// global data at S1 by 2148060892. When S0 is positive, the buffer is passed again
				// with the address 6 bytes before S1 and a scaled S0. When S0 is zero or negative,
				// S7 keeps what the first call left there.
				c.V0 = m.ReadU32(c.S2 + 8u);
				c.V0 = c.V0 >> 21;
				c.V0 = c.V0 & 1u;
				if (c.V0 != 0u) {
					c.A0 = c.FP;
					c.RA = 2147597652u;
					Dispatcher.Call(c, m, 2147587784u);
					c.A0 = c.S7;
					c.V1 = 2149318656u;
					c.S1 = c.V1 + 12514u;
					c.A1 = c.S1;
					c.S0 = c.V0;
					c.RA = 2147597676u;
					Dispatcher.Call(c, m, 2148060892u);
					if ((int)c.S0 <= 0) {
						c.V0 = 542113792u;
					} else {
						c.V0 = 542113792u;
						c.V0 = c.V0 | 51705u;
						// A2 = S0*1000, built as ((S0*31)*4 + S0)*8; for example S0 = 3 gives 93,
						// 375 and then 3000. The signed 64-bit product with the constant, high
						// word shifted right 7, minus A2's sign bit, is a signed division that
						// truncates toward zero.
						c.A2 = c.S0 << 5;
						c.A2 = c.A2 - c.S0;
						c.A2 = c.A2 << 2;
						c.A2 = c.A2 + c.S0;
						c.A2 = c.A2 << 3;
						long product1 = (long)(int)c.A2 * (long)(int)c.V0;
						c.LO = (uint)product1;
						c.HI = (uint)(product1 >> 32);
						c.A0 = c.S7;
						c.A1 = c.S1 - 6u;
						c.A2 = (uint)((int)c.A2 >> 31);
						c.T1 = c.HI;
						c.V0 = (uint)((int)c.T1 >> 7);
						c.A2 = c.V0 - c.A2;
						c.RA = 2147597740u;
						Dispatcher.Call(c, m, 2148060980u);
					}
					// Output for this block is at the left edge and bottom, with S6 and S4 as
					// stack arguments.
					c.A0 = c.S5;
					c.A2 = (uint)(short)m.ReadU16(c.S2);
					c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.S7;
					m.WriteU32(c.SP + 16u, c.S6);
					m.WriteU32(c.SP + 20u, c.S4);
					c.RA = 2147597768u;
					Dispatcher.Call(c, m, 2147613796u);
				}
				// Bit 20: when it is clear, control jumps straight to the table test with V0
				// already holding the S3 < 209 result.
				c.V0 = m.ReadU32(c.S2 + 8u);
				c.V0 = c.V0 >> 20;
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					c.V0 = (uint)(c.S3 < 209u ? 1 : 0);
					goto CheckTableRange;
				}
				c.V0 = (uint)(c.S3 < 209u ? 1 : 0);
				c.A0 = c.FP;
				c.RA = 2147597800u;
				Dispatcher.Call(c, m, 2147587636u);
				// The query result plus 1 indexes 12-byte sprite entries at base plus 2556. A
				// result of -1 selects entry 0, results below -1 output nothing, and a result of 2
				// gives index 3 at offset 36.
				c.V0 = c.V0 + 1u;
				if ((int)c.V0 < 0) {
					c.V1 = c.V0 << 1;
				} else {
					c.V1 = c.V0 << 1;
					c.V1 = c.V1 + c.V0;
					c.V1 = c.V1 << 2;
					c.V0 = 2147811328u;
					c.V0 = c.V0 + 2556u;
					c.S1 = c.V1 + c.V0;
					c.A0 = c.S5;
					c.A1 = 8388608u;
					c.A1 = c.A1 | 32896u;
					c.RA = 2147597848u;
					Dispatcher.Call(c, m, 2148013176u);
					c.A2 = c.V0;
					c.A1 = (uint)(short)m.ReadU16(c.S2);
					c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
					c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
					c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.A1 + c.V1;
					c.A1 = (uint)((int)c.A1 >> 1);
					c.A0 = c.A0 + c.V0;
					c.A0 = (uint)((int)c.A0 >> 1);
					c.V1 = (uint)m.ReadU16(c.S1 + 4u);
					c.V0 = (uint)m.ReadU16(c.S1 + 6u);
					c.V1 = c.V1 << 16;
					c.V1 = (uint)((int)c.V1 >> 17);
					c.A1 = c.A1 - c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)c.V0 >> 17);
					c.A0 = c.A0 - c.V0;
					c.A0 = c.A0 << 16;
					c.A1 = c.A1 + c.A0;
					m.WriteU32(c.A2, c.A1);
					c.V0 = m.ReadU32(c.S1);
					m.WriteU32(c.A2 + 4u, c.V0);
					c.V0 = m.ReadU32(c.S1 + 4u);
					m.WriteU32(c.A2 + 8u, c.V0);
					c.A1 = (uint)m.ReadU16(c.S1 + 8u);
					c.A0 = c.S5;
					c.RA = 2147597964u;
					Dispatcher.Call(c, m, 2147998276u);
				}
			}
			// Reached both when bit 27 is clear and after the overlay block, so the table dispatch
			// runs in either case.
			c.V0 = (uint)(c.S3 < 209u ? 1 : 0);
		// Case numbers 209 and above take the empty branch and continue to the counter increment.
		CheckTableRange:
			if (c.V0 == 0u) {
				c.V0 = 2147614720u;
			} else {
				// Reads the handler address from a table of 4-byte words indexed by the case
				// number; case 10, for example, reads the word 40 bytes past the table start. The
				// address is then matched through a nested chain of range comparisons.
				c.V0 = 2147614720u;
				c.V0 = c.V0 + 15636u;
				c.V1 = c.S3 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = m.ReadU32(c.V1);
				uint jumpTarget = c.V0;
				if (jumpTarget <= 2147599636u) {
					if (jumpTarget <= 2147598864u) {
						if (jumpTarget <= 2147598352u) {
							if (jumpTarget <= 2147598284u) {
								if (jumpTarget == 2147598004u) {
									goto L_8001BEB4;
								}
								if (jumpTarget == 2147598200u) {
									goto L_8001BF78;
								}
								if (jumpTarget == 2147598284u) {
									goto L_8001BFCC;
								}
							} else {
								if (jumpTarget == 2147598320u) {
									goto L_8001BFF0;
								}
								if (jumpTarget == 2147598336u) {
									goto L_8001C000;
								}
								if (jumpTarget == 2147598352u) {
									goto L_8001C010;
								}
							}
						} else if (jumpTarget <= 2147598536u) {
							if (jumpTarget == 2147598436u) {
								goto L_8001C064;
							}
							if (jumpTarget == 2147598520u) {
								goto L_8001C0B8;
							}
							if (jumpTarget == 2147598536u) {
								goto L_8001C0C8;
							}
						} else {
							if (jumpTarget == 2147598572u) {
								goto L_8001C0EC;
							}
							if (jumpTarget == 2147598652u) {
								goto L_8001C13C;
							}
							if (jumpTarget == 2147598864u) {
								goto L_8001C210;
							}
						}
					} else if (jumpTarget <= 2147599380u) {
						if (jumpTarget <= 2147599196u) {
							if (jumpTarget == 2147598992u) {
								goto L_8001C290;
							}
							if (jumpTarget == 2147599148u) {
								goto L_8001C32C;
							}
							if (jumpTarget == 2147599196u) {
								goto L_8001C35C;
							}
						} else {
							if (jumpTarget == 2147599292u) {
								goto L_8001C3BC;
							}
							if (jumpTarget == 2147599336u) {
								goto L_8001C3E8;
							}
							if (jumpTarget == 2147599380u) {
								goto L_8001C414;
							}
						}
					} else if (jumpTarget <= 2147599468u) {
						if (jumpTarget == 2147599408u) {
							goto L_8001C430;
						}
						if (jumpTarget == 2147599436u) {
							goto L_8001C44C;
						}
						if (jumpTarget == 2147599468u) {
							goto L_8001C46C;
						}
					} else if (jumpTarget <= 2147599540u) {
						if (jumpTarget == 2147599492u) {
							goto L_8001C484;
						}
						if (jumpTarget == 2147599540u) {
							goto L_8001C4B4;
						}
					} else {
						if (jumpTarget == 2147599588u) {
							goto L_8001C4E4;
						}
						if (jumpTarget == 2147599636u) {
							goto L_8001C514;
						}
					}
				} else if (jumpTarget <= 2147601232u) {
					if (jumpTarget <= 2147600528u) {
						if (jumpTarget <= 2147599948u) {
							if (jumpTarget == 2147599756u) {
								goto L_8001C58C;
							}
							if (jumpTarget == 2147599888u) {
								goto L_8001C610;
							}
							if (jumpTarget == 2147599948u) {
								goto L_8001C64C;
							}
						} else {
							if (jumpTarget == 2147600044u) {
								goto L_8001C6AC;
							}
							if (jumpTarget == 2147600256u) {
								goto L_8001C780;
							}
							if (jumpTarget == 2147600528u) {
								goto L_8001C890;
							}
						}
					} else if (jumpTarget <= 2147600784u) {
						if (jumpTarget == 2147600616u) {
							goto L_8001C8E8;
						}
						if (jumpTarget == 2147600664u) {
							goto L_8001C918;
						}
						if (jumpTarget == 2147600784u) {
							goto L_8001C990;
						}
					} else if (jumpTarget <= 2147600988u) {
						if (jumpTarget == 2147600880u) {
							goto L_8001C9F0;
						}
						if (jumpTarget == 2147600988u) {
							goto L_8001CA5C;
						}
					} else {
						if (jumpTarget == 2147601132u) {
							goto L_8001CAEC;
						}
						if (jumpTarget == 2147601232u) {
							goto L_8001CB50;
						}
					}
				} else if (jumpTarget <= 2147601816u) {
					if (jumpTarget <= 2147601676u) {
						if (jumpTarget == 2147601348u) {
							goto L_8001CBC4;
						}
						if (jumpTarget == 2147601452u) {
							goto L_8001CC2C;
						}
						if (jumpTarget == 2147601676u) {
							goto L_8001CD0C;
						}
					} else {
						if (jumpTarget == 2147601732u) {
							goto L_8001CD44;
						}
						if (jumpTarget == 2147601764u) {
							goto L_8001CD64;
						}
						if (jumpTarget == 2147601816u) {
							goto L_8001CD98;
						}
					}
				} else if (jumpTarget <= 2147602108u) {
					if (jumpTarget == 2147602036u) {
						goto L_8001CE74;
					}
					if (jumpTarget == 2147602072u) {
						goto L_8001CE98;
					}
					if (jumpTarget == 2147602108u) {
						goto L_8001CEBC;
					}
				} else if (jumpTarget <= 2147602180u) {
					if (jumpTarget == 2147602144u) {
						goto L_8001CEE0;
					}
					if (jumpTarget == 2147602180u) {
						goto L_8001CF04;
					}
				} else {
					if (jumpTarget == 2147602216u) {
						goto L_8001CF28;
					}
					if (jumpTarget == 2147602428u) {
						goto L_8001CFFC;
					}
				}
				Dispatcher.Call(c, m, c.V0);
				return;
			// This handler requires flag bit 18. Byte 74 of the record chooses the query argument,
			// 0 giving 1 and 1 giving 0. Any other byte leaves V1 at zero, so nothing is output.
			L_8001BEB4:
				c.V0 = m.ReadU32(c.S2 + 8u);
				c.V0 = c.V0 >> 18;
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					goto L_8001CFFC;
				}
				c.A0 = (uint)m.ReadU8(c.S2 + 74u);
				if (c.A0 == 0u) {
					c.V1 = 0u;
				} else {
					c.V1 = 0u;
					c.V0 = 1u;
					if (c.A0 == c.V0) {
						c.A0 = 0u;
						goto CallFlag18Query;
					}
					c.A0 = 0u;
					goto CheckFlag18Result;
				}
				c.A0 = 1u;
			CallFlag18Query:
				c.RA = 2147598076u;
				Dispatcher.Call(c, m, 2147586396u);
				c.V1 = c.V0;
			CheckFlag18Result:
				if (c.V1 == 0u) {
					c.S0 = 2147811328u;
					goto L_8001CFFC;
				}
				c.S0 = 2147811328u;
				c.S1 = c.S0 + 2640u;
				c.A0 = c.S5;
				c.A1 = 8388608u;
				c.A1 = c.A1 | 32896u;
				c.RA = 2147598108u;
				Dispatcher.Call(c, m, 2148013176u);
				c.A2 = c.V0;
				c.A1 = (uint)(short)m.ReadU16(c.S2);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.A1 + c.V1;
				c.A1 = (uint)((int)c.A1 >> 1);
				c.A0 = c.A0 + c.V0;
				c.A0 = (uint)((int)c.A0 >> 1);
				c.V1 = (uint)m.ReadU16(c.S1 + 4u);
				c.V0 = (uint)m.ReadU16(c.S1 + 6u);
				c.V1 = c.V1 << 16;
				c.V1 = (uint)((int)c.V1 >> 17);
				c.A1 = c.A1 - c.V1;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				c.A0 = c.A0 - c.V0;
				c.A0 = c.A0 << 16;
				c.A1 = c.A1 + c.A0;
				m.WriteU32(c.A2, c.A1);
				c.V0 = m.ReadU32(c.S0 + 2640u);
				m.WriteU32(c.A2 + 4u, c.V0);
				goto FinishSprite;
			L_8001BF78:
				c.RA = 2147598208u;
				Dispatcher.Call(c, m, 2147589432u);
				// Splits the getter result into a quotient and remainder by 100. The quotient is
				// the constant multiply's high word shifted right 5, sign-corrected. A3 is the
				// value minus quotient*100, with quotient*100 built as ((q*3)*8 + q)*4. Example:
				// 1234 gives A2 = 12 and A3 = 34; -250 gives -2 and -50.
				c.V1 = 1374355456u;
				c.V1 = c.V1 | 34079u;
				long product2 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)product2;
				c.HI = (uint)(product2 >> 32);
				c.A0 = c.S7;
				c.A1 = 2147614720u;
				c.A1 = c.A1 + 15616u;
				c.V1 = (uint)((int)c.V0 >> 31);
				c.T1 = c.HI;
				c.A2 = (uint)((int)c.T1 >> 5);
				c.A2 = c.A2 - c.V1;
				c.A3 = c.A2 << 1;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 3;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 2;
				c.A3 = c.V0 - c.A3;
				c.RA = 2147598276u;
				Dispatcher.Call(c, m, 2148060980u);
				// Both parts are formatted into S7 with the data at +15616 and output at the right
				// edge and bottom through DrawText.
				c.A0 = c.S5;
				goto DrawText;
			L_8001BFCC:
				c.A0 = c.SP + 816u;
				// The getter writes two words through the pointers SP+816 and SP+820. Both are
				// read back and passed, with the SP+40 buffer, to 2147614220, and the buffer is
				// then output through DrawBuffer at the right edge and bottom.
				c.A1 = c.SP + 820u;
				c.RA = 2147598296u;
				Dispatcher.Call(c, m, 2147589624u);
				c.A1 = m.ReadU32(c.SP + 816u);
				c.A2 = m.ReadU32(c.SP + 820u);
				c.A0 = c.SP + 40u;
				c.RA = 2147598312u;
				Dispatcher.Call(c, m, 2147614220u);
				c.A0 = c.S5;
				goto DrawBuffer;
			L_8001BFF0:
				c.RA = 2147598328u;
				// The getter result goes to FormatNumber, which formats V0 into S7 with the data
				// at +15612 and outputs it at the right edge and bottom; the next case works the
				// same way.
				Dispatcher.Call(c, m, 2147589216u);
				c.A0 = c.S7;
				goto FormatNumber;
			L_8001C000:
				c.RA = 2147598344u;
				Dispatcher.Call(c, m, 2147589232u);
				c.A0 = c.S7;
				goto FormatNumber;
			L_8001C010:
				c.RA = 2147598360u;
				Dispatcher.Call(c, m, 2147589248u);
				// Same split into quotient and remainder by 100 as the earlier case, applied to
				// this getter's result; the following case repeats it for a third getter.
				c.V1 = 1374355456u;
				c.V1 = c.V1 | 34079u;
				long product3 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)product3;
				c.HI = (uint)(product3 >> 32);
				c.A0 = c.S7;
				c.A1 = 2147614720u;
				c.A1 = c.A1 + 15616u;
				c.V1 = (uint)((int)c.V0 >> 31);
				c.T1 = c.HI;
				c.A2 = (uint)((int)c.T1 >> 5);
				c.A2 = c.A2 - c.V1;
				c.A3 = c.A2 << 1;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 3;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 2;
				c.A3 = c.V0 - c.A3;
				c.RA = 2147598428u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				goto DrawText;
			L_8001C064:
				c.RA = 2147598444u;
				Dispatcher.Call(c, m, 2147589364u);
				c.V1 = 1374355456u;
				c.V1 = c.V1 | 34079u;
				long product4 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)product4;
				c.HI = (uint)(product4 >> 32);
				c.A0 = c.S7;
				c.A1 = 2147614720u;
				c.A1 = c.A1 + 15616u;
				c.V1 = (uint)((int)c.V0 >> 31);
				c.T1 = c.HI;
				c.A2 = (uint)((int)c.T1 >> 5);
				c.A2 = c.A2 - c.V1;
				c.A3 = c.A2 << 1;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 3;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 2;
				c.A3 = c.V0 - c.A3;
				c.RA = 2147598512u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				goto DrawText;
			L_8001C0B8:
				c.RA = 2147598528u;
				Dispatcher.Call(c, m, 2147589660u);
				c.A0 = c.S7;
				goto FormatNumber;
			L_8001C0C8:
				c.A0 = c.SP + 824u;
				// Same two-value path as the case that uses SP+816, but with its own out-slots at
				// SP+824 and SP+828.
				c.A1 = c.SP + 828u;
				c.RA = 2147598548u;
				Dispatcher.Call(c, m, 2147589676u);
				c.A1 = m.ReadU32(c.SP + 824u);
				c.A2 = m.ReadU32(c.SP + 828u);
				c.A0 = c.SP + 40u;
				c.RA = 2147598564u;
				Dispatcher.Call(c, m, 2147614220u);
				c.A0 = c.S5;
				goto DrawBuffer;
			L_8001C0EC:
				c.T1 = 2149384192u;
				// Runs only when the signed byte at global offset 15312 is positive. The words at
				// 15320 and 15316 next to it supply the value written into SP+40 and the second
				// item kept in S1.
				c.T1 = c.T1 - 26400u;
				c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 15312u);
				if ((int)c.V0 <= 0) {
					goto L_8001CFFC;
				}
				c.A1 = m.ReadU32(c.T1 + 15320u);
				c.S1 = m.ReadU32(c.T1 + 15316u);
				// S0 keeps the right edge so that DrawValueSuffix can place the second item
				// relative to it.
				c.S0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = c.SP + 40u;
				c.RA = 2147598616u;
				Dispatcher.Call(c, m, 2147614804u);
				c.A0 = c.S5;
				c.A1 = c.SP + 40u;
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A2 = c.S0;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147598644u;
				Dispatcher.Call(c, m, 2147613736u);
				c.A0 = c.S5;
				goto DrawValueSuffix;
			// S3 is reused here for the right edge. The next iteration reloads it from the next
			// record's flags, and nothing later in this iteration reads the case number.
			L_8001C13C:
				c.S3 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.RA = 2147598664u;
				Dispatcher.Call(c, m, 2147589784u);
				// A negative index outputs nothing. Entries in this global table are 164 bytes,
				// reached at index*164 + 4, built as ((i*5)*8 + i)*4 + 4; index 2 gives 332.
				if ((int)c.V0 < 0) {
					c.V1 = 542113792u;
					goto L_8001CFFC;
				}
				c.V1 = 542113792u;
				c.S0 = c.V0 << 2;
				c.S0 = c.S0 + c.V0;
				c.S0 = c.S0 << 3;
				c.S0 = c.S0 + c.V0;
				c.S0 = c.S0 << 2;
				c.S0 = c.S0 + 4u;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 10924u;
				c.S0 = c.S0 + c.T1;
				c.V0 = (uint)m.ReadU16(c.S0 + 152u);
				c.V1 = c.V1 | 51705u;
				// Only bits 0 to 13 of the entry's halfword at +152 are scaled by 1000 and divided
				// by the reciprocal multiply. Bit 15 is passed separately at SP+24 of the second
				// call, and bit 14 is used by neither.
				c.V0 = c.V0 & 16383u;
				c.A1 = c.V0 << 5;
				c.A1 = c.A1 - c.V0;
				c.A1 = c.A1 << 2;
				c.A1 = c.A1 + c.V0;
				c.A1 = c.A1 << 3;
				long product5 = (long)(int)c.A1 * (long)(int)c.V1;
				c.LO = (uint)product5;
				c.HI = (uint)(product5 >> 32);
				c.A0 = c.SP + 40u;
				c.S1 = m.ReadU32(c.S0);
				c.A1 = (uint)((int)c.A1 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A1 = c.V0 - c.A1;
				c.RA = 2147598772u;
				Dispatcher.Call(c, m, 2147614668u);
				c.A0 = c.S5;
				c.A1 = c.SP + 40u;
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A2 = c.S3;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147598800u;
				Dispatcher.Call(c, m, 2147613736u);
				// As in DrawValueSuffix, the second item (the entry's first word) sits left of the
				// first by the returned value plus 12, but with bit 15 rather than 0 at SP+24.
				c.A0 = c.S5;
				c.A1 = c.S1;
				c.V0 = c.V0 + 12u;
				c.A2 = c.S3 - c.V0;
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.V1 = (uint)m.ReadU16(c.S0 + 152u);
				c.V0 = 1u;
				m.WriteU32(c.SP + 16u, c.S4);
				m.WriteU32(c.SP + 20u, c.V0);
				m.WriteU32(c.SP + 28u, c.V0);
				m.WriteU32(c.SP + 32u, c.S6);
				c.V1 = c.V1 >> 15;
				m.WriteU32(c.SP + 24u, c.V1);
				c.RA = 2147598856u;
				Dispatcher.Call(c, m, 2147596312u);
				goto L_8001CFFC;
			L_8001C210:
				c.T1 = 2149384192u;
				// Same pattern as the case at global offset 15312, using offsets 14984, 14992 and
				// 14988, another formatter into S7 and the text output call; it then shares
				// DrawValueSuffix.
				c.T1 = c.T1 - 26400u;
				c.V0 = (uint)(sbyte)m.ReadU8(c.T1 + 14984u);
				if ((int)c.V0 <= 0) {
					goto L_8001CFFC;
				}
				c.A1 = m.ReadU32(c.T1 + 14992u);
				c.S1 = m.ReadU32(c.T1 + 14988u);
				c.S0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = c.S7;
				c.RA = 2147598908u;
				Dispatcher.Call(c, m, 2147911476u);
				c.A0 = c.S5;
				c.A1 = c.S7;
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A2 = c.S0;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147598936u;
				Dispatcher.Call(c, m, 2147613856u);
				c.A0 = c.S5;
			DrawValueSuffix:
				c.A1 = c.S1;
				// The previous output call's return value plus 12 is subtracted from the right
				// edge, so the second item sits to the left of the first; right edge 200 and a
				// return of 40 give x = 148. The stack arguments are S4, 1, 0, 1 and S6 at SP+16
				// to SP+32.
				c.V0 = c.V0 + 12u;
				c.A2 = c.S0 - c.V0;
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.V0 = 1u;
				m.WriteU32(c.SP + 16u, c.S4);
				m.WriteU32(c.SP + 20u, c.V0);
				m.WriteU32(c.SP + 24u, 0u);
				m.WriteU32(c.SP + 28u, c.V0);
				m.WriteU32(c.SP + 32u, c.S6);
				c.RA = 2147598984u;
				Dispatcher.Call(c, m, 2147596312u);
				goto L_8001CFFC;
			L_8001C290:
				c.V0 = 201u;
				// Remaps four case numbers before the getter call: 200 becomes 4, 201 becomes 3,
				// 202 becomes 2 and 203 becomes 1. Any other case number is passed unchanged.
				if (c.S3 == c.V0) {
					c.V0 = (uint)((int)c.S3 < 202 ? 1 : 0);
				} else {
					c.V0 = (uint)((int)c.S3 < 202 ? 1 : 0);
					if (c.V0 == 0u) {
						c.V0 = 200u;
					} else {
						c.V0 = 200u;
						if (c.S3 != c.V0) {
							goto FormatIndex;
						}
						goto SetIndex4;
					}
					c.V0 = 202u;
					if (c.S3 == c.V0) {
						c.V0 = 203u;
						goto SetIndex2;
					}
					c.V0 = 203u;
					if (c.S3 != c.V0) {
						goto FormatIndex;
					}
					goto SetIndex1;
				SetIndex4:
					c.S3 = 4u;
					goto FormatIndex;
				}
				c.S3 = 3u;
				goto FormatIndex;
			SetIndex2:
				c.S3 = 2u;
				goto FormatIndex;
			SetIndex1:
				c.S3 = 1u;
			FormatIndex:
				c.A0 = c.S3;
				c.RA = 2147599092u;
				Dispatcher.Call(c, m, 2147589880u);
				c.A0 = c.S7;
			// Shared tail: V0 is formatted with the data at +15612, and DrawText then outputs S7
			// at the right edge and bottom with S6 and S4 on the stack.
			FormatNumber:
				c.A1 = 2147614720u;
				c.A1 = c.A1 + 15612u;
				c.A2 = c.V0;
				c.RA = 2147599112u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
			DrawText:
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147599140u;
				Dispatcher.Call(c, m, 2147613856u);
				goto L_8001CFFC;
			L_8001C32C:
				c.RA = 2147599156u;
				Dispatcher.Call(c, m, 2147586500u);
				c.A0 = c.V0;
				// Results below 6 (compared signed) select a 12-byte sprite entry at base plus
				// 2484; results of 6 and above output nothing.
				c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0);
				if (c.V0 == 0u) {
					c.V1 = c.A0 << 1;
					goto L_8001CFFC;
				}
				c.V1 = c.A0 << 1;
				c.V1 = c.V1 + c.A0;
				c.V1 = c.V1 << 2;
				c.V0 = 2147811328u;
				c.V0 = c.V0 + 2484u;
				c.S1 = c.V1 + c.V0;
				goto PrepareSprite;
			L_8001C35C:
				c.RA = 2147599204u;
				// When the getter returns less than 2 (signed), a block obtained from 2147995684
				// with S5 and 0 receives the record's left, top, width and height as halfwords.
				// Bounds 10, 20, 110, 70 give 10, 20, 100, 50.
				Dispatcher.Call(c, m, 2147579088u);
				c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
				if (c.V0 == 0u) {
					c.A0 = c.S5;
					goto L_8001CFFC;
				}
				c.A0 = c.S5;
				c.A1 = 0u;
				c.RA = 2147599224u;
				Dispatcher.Call(c, m, 2147995684u);
				c.V1 = (uint)(short)m.ReadU16(c.S2);
				m.WriteU16(c.V0, (ushort)c.V1);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 2u);
				m.WriteU16(c.V0 + 2u, (ushort)c.V1);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = (uint)(short)m.ReadU16(c.S2);
				c.V1 = c.V1 - c.A0;
				m.WriteU16(c.V0 + 4u, (ushort)c.V1);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.V1 = c.V1 - c.A0;
				m.WriteU16(c.V0 + 6u, (ushort)c.V1);
				goto L_8001CFFC;
			L_8001C3BC:
				c.S0 = 2148204544u;
				// Sets up the global object 29344 below the base with 256 and 176, then passes it
				// with S5 to a second routine. The next case does the same for the object 8 bytes
				// later, with 156 and another pair of routines.
				c.S0 = c.S0 - 29344u;
				c.A0 = c.S0;
				c.A1 = 256u;
				c.A2 = 176u;
				c.RA = 2147599316u;
				Dispatcher.Call(c, m, 2147615960u);
				c.A0 = c.S0;
				c.A1 = c.S5;
				c.RA = 2147599328u;
				Dispatcher.Call(c, m, 2147616396u);
				goto L_8001CFFC;
			L_8001C3E8:
				c.S0 = 2148204544u;
				c.S0 = c.S0 - 29336u;
				c.A0 = c.S0;
				c.A1 = 256u;
				c.A2 = 156u;
				c.RA = 2147599360u;
				Dispatcher.Call(c, m, 2147617272u);
				c.A0 = c.S0;
				c.A1 = c.S5;
				c.RA = 2147599372u;
				Dispatcher.Call(c, m, 2147617648u);
				goto L_8001CFFC;
			L_8001C414:
				c.T1 = 2149384192u;
				// A fixed global word is written into SP+40 by 2147614992 and output through
				// DrawBuffer; the next case does the same with the word at global offset 16404.
				c.T1 = c.T1 - 26216u;
				c.A1 = m.ReadU32(c.T1 + 64u);
				c.A0 = c.SP + 40u;
				c.RA = 2147599400u;
				Dispatcher.Call(c, m, 2147614992u);
				c.A0 = c.S5;
				goto DrawBuffer;
			L_8001C430:
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 10924u;
				c.A1 = m.ReadU32(c.T1 + 16404u);
				c.A0 = c.SP + 40u;
				c.RA = 2147599428u;
				Dispatcher.Call(c, m, 2147613916u);
				c.A0 = c.S5;
				goto DrawBuffer;
			L_8001C44C:
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A1 = m.ReadU32(c.T1 + 956u);
				c.A0 = c.SP + 40u;
				// The state word at 956 is shifted right by 2 unsigned, dividing it by 4 before
				// conversion; 1000 becomes 250.
				c.A1 = c.A1 >> 2;
				c.RA = 2147599460u;
				Dispatcher.Call(c, m, 2147613916u);
				c.A0 = c.S5;
				goto DrawBuffer;
			L_8001C46C:
				c.A0 = c.S5;
				// Passes S5 with the fixed pair 32 and 160 to a single routine and outputs nothing
				// else.
				c.A1 = 32u;
				c.A2 = 160u;
				c.RA = 2147599484u;
				Dispatcher.Call(c, m, 2147578648u);
				goto L_8001CFFC;
			L_8001C484:
				c.A0 = c.S7;
				// Three cases read state words 920, 924 and 928. They share the format data 12570
				// above 2149318656 and output at the left edge and bottom through
				// StoreFlagAndDraw.
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A1 = 2149318656u;
				c.A2 = m.ReadU32(c.T1 + 920u);
				c.A1 = c.A1 + 12570u;
				c.RA = 2147599516u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C4B4:
				c.A0 = c.S7;
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A1 = 2149318656u;
				c.A2 = m.ReadU32(c.T1 + 924u);
				c.A1 = c.A1 + 12570u;
				c.RA = 2147599564u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C4E4:
				c.A0 = c.S7;
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A1 = 2149318656u;
				c.A2 = m.ReadU32(c.T1 + 928u);
				c.A1 = c.A1 + 12570u;
				c.RA = 2147599612u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C514:
				c.T1 = m.ReadU32(c.SP + 836u);
				c.V1 = 1759182848u;
				c.V0 = m.ReadU32(c.T1 + 932u);
				c.V1 = c.V1 | 35757u;
				// Scales state word 932 by 22046, built as ((((v*3*4 - v)*4 - v)*16 + v)*16 -
				// v)*2; for v = 1 the steps give 3, 12, 11, 44, 43, 688, 689, 11024, 11023 and
				// 22046. The result is then divided via the reciprocal multiply, with the high
				// word shifted right 12.
				c.A2 = c.V0 << 1;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 4;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 4;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 1;
				long product6 = (long)(int)c.A2 * (long)(int)c.V1;
				c.LO = (uint)product6;
				c.HI = (uint)(product6 >> 32);
				c.A0 = c.S7;
				c.A1 = 2149515264u;
				c.A1 = c.A1 - 2367u;
				c.A2 = (uint)((int)c.A2 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 12);
				c.A2 = c.V0 - c.A2;
				c.RA = 2147599732u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C58C:
				c.T1 = m.ReadU32(c.SP + 836u);
				// State word 936 that is zero or negative is formatted with the data at +15624
				// instead.
				c.V1 = m.ReadU32(c.T1 + 936u);
				if ((int)c.V1 > 0) {
					c.A2 = c.V1;
				} else {
					c.A2 = c.V1;
					c.A0 = c.SP + 552u;
					c.A1 = 2147614720u;
					c.A1 = c.A1 + 15624u;
					c.RA = 2147599796u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					goto DrawFormatted37;
				}
				// For a positive value, bits 13 to 15 become A3. If any of them is set, the value
				// with those bits cleared (mask 0xFFFF1FFF) is formatted together with A3 using
				// the data at 12608; otherwise the whole value is formatted with the data at
				// 12575. Example: 0x2005 gives A3 = 1 and A2 = 5.
				c.V0 = c.V1 & 57344u;
				c.A3 = (uint)((int)c.V0 >> 13);
				if (c.A3 == 0u) {
					c.A0 = c.SP + 552u;
				} else {
					c.A0 = c.SP + 552u;
					c.A2 = 4294901760u;
					c.A2 = c.A2 | 8191u;
					c.A1 = 2149318656u;
					c.A1 = c.A1 + 12608u;
					c.A2 = c.V1 & c.A2;
					c.RA = 2147599844u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					goto DrawFormatted37;
				}
				c.A1 = 2149318656u;
				c.A1 = c.A1 + 12575u;
				c.RA = 2147599864u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
			DrawFormatted37:
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 552u;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C610:
				c.V0 = 2147811328u;
				// State word 940 indexes a table of 4-byte words at base plus 4704, so 3 reads
				// offset 12. The selected word goes straight to the output call at the left edge
				// and bottom.
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.V1 = m.ReadU32(c.T1 + 940u);
				c.V0 = c.V0 + 4704u;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.A1 = m.ReadU32(c.V1);
				c.A0 = c.S5;
				c.RA = 2147599940u;
				Dispatcher.Call(c, m, 2147613796u);
				goto L_8001CFFC;
			L_8001C64C:
				c.A0 = m.ReadU32(c.SP + 836u);
				// Two values derived from the state block share one line: the first at the left
				// edge, the second further right by the first call's return value plus 12.
				c.RA = 2147599960u;
				Dispatcher.Call(c, m, 2147594936u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.V0;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147599988u;
				Dispatcher.Call(c, m, 2147613676u);
				c.A0 = m.ReadU32(c.SP + 836u);
				c.S0 = c.V0;
				c.RA = 2147600000u;
				Dispatcher.Call(c, m, 2147595064u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.V0;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.A2 = c.A2 + c.S0;
				c.A2 = c.A2 + 12u;
				c.RA = 2147600036u;
				Dispatcher.Call(c, m, 2147613676u);
				goto L_8001CFFC;
			L_8001C6AC:
				c.T1 = m.ReadU32(c.SP + 836u);
				// State words 960 and 964. If 960 is not positive, the data at +15624 is used.
				// Otherwise 960 is scaled by 1000 and divided, then formatted with the data at
				// 12525 together with 964 in A3 when 964 is positive, or with the data at 12603
				// alone when it is not.
				c.V1 = m.ReadU32(c.T1 + 960u);
				c.V0 = m.ReadU32(c.T1 + 964u);
				c.A0 = c.V1;
				if ((int)c.V1 > 0) {
					c.A3 = c.V0;
				} else {
					c.A3 = c.V0;
					c.A0 = c.SP + 552u;
					c.A1 = 2147614720u;
					c.A1 = c.A1 + 15624u;
					c.RA = 2147600088u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					goto DrawFormatted41;
				}
				long product7;
				if ((int)c.V0 > 0) {
					c.V0 = 542113792u;
				} else {
					c.V0 = 542113792u;
					c.V0 = c.V0 | 51705u;
					c.A2 = c.V1 << 5;
					c.A2 = c.A2 - c.V1;
					c.A2 = c.A2 << 2;
					c.A2 = c.A2 + c.V1;
					c.A2 = c.A2 << 3;
					product7 = (long)(int)c.A2 * (long)(int)c.V0;
					c.LO = (uint)product7;
					c.HI = (uint)(product7 >> 32);
					c.A0 = c.SP + 552u;
					c.A1 = 2149318656u;
					c.A1 = c.A1 + 12603u;
					c.A2 = (uint)((int)c.A2 >> 31);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 7);
					c.A2 = c.V0 - c.A2;
					c.RA = 2147600164u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					goto DrawFormatted41;
				}
				c.V0 = c.V0 | 51705u;
				c.A2 = c.A0 << 5;
				c.A2 = c.A2 - c.A0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 + c.A0;
				c.A2 = c.A2 << 3;
				long product8 = (long)(int)c.A2 * (long)(int)c.V0;
				c.LO = (uint)product8;
				c.HI = (uint)(product8 >> 32);
				c.A0 = c.SP + 552u;
				c.A1 = 2149318656u;
				c.A1 = c.A1 + 12525u;
				c.A2 = (uint)((int)c.A2 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A2 = c.V0 - c.A2;
				c.RA = 2147600232u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
			DrawFormatted41:
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 552u;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C780:
				c.T1 = m.ReadU32(c.SP + 880u);
				// Reloads the first argument and adds 40, which is the same address as the copy at
				// SP+836. S0 holds it until the output call's return value replaces it.
				c.S0 = c.T1 + 40u;
				c.T0 = m.ReadU32(c.S0 + 968u);
				if ((int)c.T0 > 0) {
					c.A0 = 1759182848u;
				} else {
					c.A0 = 1759182848u;
					c.A0 = c.S7;
					c.A1 = 2147614720u;
					c.A1 = c.A1 + 15624u;
					c.RA = 2147600300u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					c.A2 = (uint)(short)m.ReadU16(c.S2);
					c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.S7;
					m.WriteU32(c.SP + 16u, c.S6);
					goto StoreFlagAndDraw;
				}
				// State word 968 is scaled by 72329 through shifts and divided via the reciprocal
				// multiply (high word shifted right 12). A second reciprocal multiply (high word
				// shifted right 2) then splits the result into quotient A2 and remainder A3 by 10,
				// since A3 = T0 - (q*5)*2. A result of 1234 gives 123 and 4.
				c.A0 = c.A0 | 35757u;
				c.V0 = c.T0 << 3;
				c.V0 = c.V0 - c.T0;
				c.V0 = c.V0 << 4;
				c.V0 = c.V0 + c.T0;
				c.V1 = c.V0 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 4;
				c.V0 = c.V0 + c.T0;
				c.V0 = c.V0 << 3;
				c.V0 = c.V0 + c.T0;
				long product9 = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)product9;
				c.HI = (uint)(product9 >> 32);
				c.A0 = 1717960704u;
				c.A0 = c.A0 | 26215u;
				c.V0 = (uint)((int)c.V0 >> 31);
				c.T1 = c.HI;
				c.V1 = (uint)((int)c.T1 >> 12);
				c.T0 = c.V1 - c.V0;
				long product10 = (long)(int)c.T0 * (long)(int)c.A0;
				c.LO = (uint)product10;
				c.HI = (uint)(product10 >> 32);
				c.A1 = 2149318656u;
				c.A1 = c.A1 + 12538u;
				c.A0 = c.S7;
				c.V0 = (uint)((int)c.T0 >> 31);
				c.T1 = c.HI;
				c.A2 = (uint)((int)c.T1 >> 2);
				c.A2 = c.A2 - c.V0;
				c.A3 = c.A2 << 2;
				c.A3 = c.A3 + c.A2;
				c.A3 = c.A3 << 1;
				c.A3 = c.T0 - c.A3;
				c.RA = 2147600448u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147600476u;
				Dispatcher.Call(c, m, 2147613796u);
				// The first output call's return value moves to S0, and the second item is output
				// at the left edge plus S0, with no extra gap.
				c.A0 = c.S0;
				c.S0 = c.V0;
				c.RA = 2147600488u;
				Dispatcher.Call(c, m, 2147595128u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.V0;
				m.WriteU32(c.SP + 16u, c.S6);
				m.WriteU32(c.SP + 20u, c.S4);
				c.A2 = c.A2 + c.S0;
				c.RA = 2147600520u;
				Dispatcher.Call(c, m, 2147613676u);
				goto L_8001CFFC;
			L_8001C890:
				c.T1 = m.ReadU32(c.SP + 836u);
				// Signed halfword at state offset 916: positive values are formatted with the data
				// at +15632 and all others with the data at +15624.
				c.V0 = (uint)(short)m.ReadU16(c.T1 + 916u);
				if ((int)c.V0 > 0) {
					c.A2 = c.V0;
				} else {
					c.A2 = c.V0;
					c.A0 = c.SP + 552u;
					c.A1 = 2147614720u;
					c.A1 = c.A1 + 15624u;
					c.RA = 2147600568u;
					Dispatcher.Call(c, m, 2148060980u);
					c.A0 = c.S5;
					goto DrawFormatted44;
				}
				c.A0 = c.SP + 552u;
				c.A1 = 2147614720u;
				c.A1 = c.A1 + 15632u;
				c.RA = 2147600592u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
			DrawFormatted44:
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 552u;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C8E8:
				c.A0 = c.S5;
				// Sprite chosen by state word 940 from 12-byte entries at base plus 2364. A0 and
				// A1 are set here, so the jump lands on AllocSprite and bypasses PrepareSprite.
				c.T1 = m.ReadU32(c.SP + 836u);
				c.A1 = 8388608u;
				c.V0 = m.ReadU32(c.T1 + 940u);
				c.A1 = c.A1 | 32896u;
				c.V1 = c.V0 << 1;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.V0 = 2147811328u;
				c.V0 = c.V0 + 2364u;
				c.S1 = c.V1 + c.V0;
				goto AllocSprite;
			L_8001C918:
				c.T1 = m.ReadU32(c.SP + 836u);
				// Identical computation to the earlier case for state word 932.
				c.V1 = 1759182848u;
				c.V0 = m.ReadU32(c.T1 + 932u);
				c.V1 = c.V1 | 35757u;
				c.A2 = c.V0 << 1;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 4;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 4;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 1;
				long product11 = (long)(int)c.A2 * (long)(int)c.V1;
				c.LO = (uint)product11;
				c.HI = (uint)(product11 >> 32);
				c.A0 = c.S7;
				c.A1 = 2149515264u;
				c.A1 = c.A1 - 2367u;
				c.A2 = (uint)((int)c.A2 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 12);
				c.A2 = c.V0 - c.A2;
				c.RA = 2147600760u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C990:
				c.T1 = m.ReadU32(c.SP + 836u);
				// State word 960 is scaled by 1000 and divided, then formatted with the data 2362
				// below 2149515264.
				c.V1 = 542113792u;
				c.V0 = m.ReadU32(c.T1 + 960u);
				c.V1 = c.V1 | 51705u;
				c.A2 = c.V0 << 5;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 3;
				long product12 = (long)(int)c.A2 * (long)(int)c.V1;
				c.LO = (uint)product12;
				c.HI = (uint)(product12 >> 32);
				c.A0 = c.S7;
				c.A1 = 2149515264u;
				c.A1 = c.A1 - 2362u;
				c.A2 = (uint)((int)c.A2 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A2 = c.V0 - c.A2;
				c.RA = 2147600856u;
				Dispatcher.Call(c, m, 2148060980u);
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.S7;
				m.WriteU32(c.SP + 16u, c.S6);
				goto StoreFlagAndDraw;
			L_8001C9F0:
				c.T1 = 2149384192u;
				// The signed halfword at global offset 16408 selects a 164-byte entry in the same
				// way as the entry-table case, and a negative value outputs nothing. The entry's
				// first word is output at the left edge and bottom with stack arguments S4, 0, bit
				// 15 of its halfword at +152, 0 and S6.
				c.T1 = c.T1 - 10924u;
				c.V1 = (uint)(short)m.ReadU16(c.T1 + 16408u);
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				if ((int)c.V1 < 0) {
					c.V0 = c.V1 << 2;
					goto L_8001CFFC;
				}
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + 4u;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 10924u;
				c.V0 = c.V0 + c.T1;
				c.A1 = m.ReadU32(c.V0);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.V0 = (uint)m.ReadU16(c.V0 + 152u);
				c.A0 = c.S5;
				m.WriteU32(c.SP + 16u, c.S4);
				m.WriteU32(c.SP + 20u, 0u);
				m.WriteU32(c.SP + 28u, 0u);
				m.WriteU32(c.SP + 32u, c.S6);
				c.V0 = c.V0 >> 15;
				m.WriteU32(c.SP + 24u, c.V0);
				c.RA = 2147600980u;
				Dispatcher.Call(c, m, 2147596312u);
				goto L_8001CFFC;
			L_8001CA5C:
				c.T1 = 2149318656u;
				// The global word 32 past the block at 12416 above 2149318656 decides the path.
				// Negative values output the data at +15624 directly at the left edge and bottom.
				// Others are scaled by 1000, divided, written into SP+40 and output at the right
				// edge and bottom. Both paths store the same fixed constant at SP+16 in place of
				// S6.
				c.T1 = c.T1 + 12416u;
				c.V0 = m.ReadU32(c.T1 + 32u);
				if ((int)c.V0 >= 0) {
					c.V1 = c.V0;
				} else {
					c.V1 = c.V0;
					c.V0 = 1310720u;
					c.V0 = c.V0 | 23160u;
					c.A0 = c.S5;
					c.A1 = 2147614720u;
					c.A2 = (uint)(short)m.ReadU16(c.S2);
					c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.A1 + 15624u;
					goto StoreColor;
				}
				c.V0 = 542113792u;
				c.V0 = c.V0 | 51705u;
				c.A1 = c.V1 << 5;
				c.A1 = c.A1 - c.V1;
				c.A1 = c.A1 << 2;
				c.A1 = c.A1 + c.V1;
				c.A1 = c.A1 << 3;
				long product13 = (long)(int)c.A1 * (long)(int)c.V0;
				c.LO = (uint)product13;
				c.HI = (uint)(product13 >> 32);
				c.A0 = c.SP + 40u;
				c.A1 = (uint)((int)c.A1 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A1 = c.V0 - c.A1;
				c.RA = 2147601100u;
				Dispatcher.Call(c, m, 2147614668u);
				c.V0 = 1310720u;
				c.V0 = c.V0 | 23160u;
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 40u;
				m.WriteU32(c.SP + 16u, c.V0);
				goto StoreFlagAndDrawBuffer;
			L_8001CAEC:
				c.V1 = 542113792u;
				// Same scaled-value path using the word at offset 28, without the negative check.
				c.T1 = 2149318656u;
				c.T1 = c.T1 + 12416u;
				c.V0 = m.ReadU32(c.T1 + 28u);
				c.V1 = c.V1 | 51705u;
				c.A1 = c.V0 << 5;
				c.A1 = c.A1 - c.V0;
				c.A1 = c.A1 << 2;
				c.A1 = c.A1 + c.V0;
				c.A1 = c.A1 << 3;
				long product14 = (long)(int)c.A1 * (long)(int)c.V1;
				c.LO = (uint)product14;
				c.HI = (uint)(product14 >> 32);
				c.A0 = c.SP + 40u;
				c.A1 = (uint)((int)c.A1 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A1 = c.V0 - c.A1;
				c.RA = 2147601200u;
				Dispatcher.Call(c, m, 2147614668u);
				c.V0 = 1310720u;
				c.V0 = c.V0 | 23160u;
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 40u;
				m.WriteU32(c.SP + 16u, c.V0);
				goto StoreFlagAndDrawBuffer;
			L_8001CB50:
				c.T1 = 2149318656u;
				c.V0 = (uint)m.ReadU16(c.T1 + 12416u);
				// Subtracting 3 and comparing unsigned against 2 lets only the values 3 and 4
				// through, because 0 to 2 wrap around to large numbers; 5 gives 2 and fails.
				c.V0 = c.V0 - 3u;
				c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
				if (c.V0 == 0u) {
					c.T1 = c.T1 + 12416u;
					goto L_8001CFFC;
				}
				c.T1 = c.T1 + 12416u;
				c.A0 = m.ReadU32(c.T1 + 24u);
				c.RA = 2147601272u;
				Dispatcher.Call(c, m, 2147582904u);
				c.S1 = c.V0;
				// S0 is the horizontal midpoint, and half of the second call's result is
				// subtracted from it to centre the item. Bounds 100..200 and a result of 40 give x
				// = 130.
				c.S0 = (uint)(short)m.ReadU16(c.S2);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = c.S1;
				c.S0 = c.S0 + c.V0;
				c.S0 = (uint)((int)c.S0 >> 1);
				c.RA = 2147601300u;
				Dispatcher.Call(c, m, 2147612364u);
				c.V1 = 6553600u;
				c.V1 = c.V1 | 25700u;
				c.A0 = c.S5;
				c.A1 = c.S1;
				c.V0 = (uint)((int)c.V0 >> 1);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A2 = c.S0 - c.V0;
				m.WriteU32(c.SP + 16u, c.V1);
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147601340u;
				Dispatcher.Call(c, m, 2147613676u);
				goto L_8001CFFC;
			L_8001CBC4:
				c.V0 = m.ReadU32(c.S2 + 8u);
				// Requires flag bit 29 to be clear: the shift, XOR with 1 and mask give 1 only
				// when that bit is 0.
				c.V0 = c.V0 >> 29;
				c.V0 = c.V0 ^ 1u;
				c.V0 = c.V0 & 1u;
				if (c.V0 == 0u) {
					goto L_8001CFFC;
				}
				c.A0 = m.ReadU32(c.S2 + 16u);
				c.RA = 2147601388u;
				Dispatcher.Call(c, m, 2147579860u);
				c.A0 = c.SP + 40u;
				c.A1 = c.V0;
				c.RA = 2147601400u;
				Dispatcher.Call(c, m, 2147613916u);
				c.V0 = 41943040u;
				c.V0 = c.V0 | 32896u;
				c.A0 = c.S5;
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 40u;
				m.WriteU32(c.SP + 16u, c.V0);
				m.WriteU32(c.SP + 20u, c.S4);
				// Output 80 left of the right edge and 20 below the bottom, with a fixed constant
				// at SP+16.
				c.A2 = c.A2 - 80u;
				c.A3 = c.A3 + 20u;
				c.RA = 2147601444u;
				Dispatcher.Call(c, m, 2147613736u);
				goto L_8001CFFC;
			L_8001CC2C:
				c.T1 = 2149318656u;
				// Branches on the signed halfword at 12416. Value 1 always outputs word 48 through
				// DrawBuffer, and 5 does so only when word 48 is positive. Any other value outputs
				// the fixed text at 12496 when word 36 is nonzero, else word 48 when it is
				// non-negative, else the fixed text at 12480. Each fixed-text path stores its own
				// constant at SP+16.
				c.V1 = (uint)(short)m.ReadU16(c.T1 + 12416u);
				c.V0 = c.V1 ^ 1u;
				if (c.V0 != 0u) {
					c.V0 = c.V1 ^ 5u;
				} else {
					c.V0 = c.V1 ^ 5u;
					c.T1 = c.T1 + 12416u;
					c.A1 = m.ReadU32(c.T1 + 48u);
					c.A0 = c.SP + 40u;
					c.RA = 2147601492u;
					Dispatcher.Call(c, m, 2147613916u);
					c.A0 = c.S5;
					goto DrawBuffer;
				}
				if (c.V0 != 0u) {
					c.T1 = 2149318656u;
				} else {
					c.T1 = 2149318656u;
					c.T1 = c.T1 + 12416u;
					c.A1 = m.ReadU32(c.T1 + 48u);
					if ((int)c.A1 <= 0) {
						goto L_8001CFFC;
					}
					c.A0 = c.SP + 40u;
					c.RA = 2147601536u;
					Dispatcher.Call(c, m, 2147613916u);
					c.A0 = c.S5;
					goto DrawBuffer;
				}
				c.T1 = c.T1 + 12416u;
				c.V0 = m.ReadU32(c.T1 + 36u);
				if (c.V0 == 0u) {
					c.V0 = 15728640u;
				} else {
					c.V0 = 15728640u;
					c.V0 = c.V0 | 20520u;
					c.A0 = c.S5;
					c.A1 = 2149318656u;
					c.A2 = (uint)(short)m.ReadU16(c.S2);
					c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
					c.A1 = c.A1 + 12496u;
					goto StoreColor;
				}
				c.T1 = 2149318656u;
				c.T1 = c.T1 + 12416u;
				c.A1 = m.ReadU32(c.T1 + 48u);
				if ((int)c.A1 < 0) {
					c.V0 = 2621440u;
				} else {
					c.V0 = 2621440u;
					c.A0 = c.SP + 40u;
					c.RA = 2147601624u;
					Dispatcher.Call(c, m, 2147613916u);
					c.A0 = c.S5;
					goto DrawBuffer;
				}
				c.V0 = c.V0 | 20720u;
				c.A0 = c.S5;
				c.A1 = 2149318656u;
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.A1 + 12480u;
			// Shared tails: StoreColor puts the case's constant at SP+16, and StoreFlagAndDraw
			// adds S4 at SP+20 and calls the text output routine with A0 to A3 as the case set
			// them.
			StoreColor:
				m.WriteU32(c.SP + 16u, c.V0);
			StoreFlagAndDraw:
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147601668u;
				Dispatcher.Call(c, m, 2147613796u);
				goto L_8001CFFC;
			L_8001CD0C:
				c.T1 = m.ReadU32(c.SP + 880u);
				// Calls 2147591764 with the state block, the fourth argument saved at SP+892 and
				// the record centre; nothing else is output.
				c.A2 = (uint)(short)m.ReadU16(c.S2);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A1 = m.ReadU32(c.SP + 892u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.A0 = c.T1 + 40u;
				c.A2 = c.A2 + c.V0;
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A2 = (uint)((int)c.A2 >> 1);
				c.A3 = c.A3 + c.V0;
				c.A3 = (uint)((int)c.A3 >> 1);
				c.RA = 2147601724u;
				Dispatcher.Call(c, m, 2147591764u);
				goto L_8001CFFC;
			L_8001CD44:
				c.T1 = m.ReadU32(c.SP + 880u);
				// Same kind of call to 2147591944, using the right edge and top as coordinates.
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.A1 = m.ReadU32(c.SP + 892u);
				c.A0 = c.T1 + 40u;
				c.RA = 2147601756u;
				Dispatcher.Call(c, m, 2147591944u);
				goto L_8001CFFC;
			L_8001CD64:
				c.T1 = m.ReadU32(c.SP + 880u);
				// The state block is converted into SP+40, and the buffer is sent through
				// DrawBuffer with the saved fourth argument in A0 instead of S5.
				c.A1 = c.SP + 40u;
				c.A0 = c.T1 + 40u;
				c.RA = 2147601780u;
				Dispatcher.Call(c, m, 2147591340u);
				c.A0 = m.ReadU32(c.SP + 892u);
			// Shared buffer tail: outputs SP+40 at the right edge and bottom with S6 and S4.
			// StoreFlagAndDrawBuffer is entered by cases that stored their own SP+16 value.
			DrawBuffer:
				c.A2 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A3 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.SP + 40u;
				m.WriteU32(c.SP + 16u, c.S6);
			StoreFlagAndDrawBuffer:
				m.WriteU32(c.SP + 20u, c.S4);
				c.RA = 2147601808u;
				Dispatcher.Call(c, m, 2147613736u);
				goto L_8001CFFC;
			L_8001CD98:
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				// Fills a parameter block at the first argument plus 1144. It receives zero
				// offsets and the record's width and height, then width over height with 8
				// fraction bits, halved and stored as a negative and positive pair, then four
				// fixed halfwords.
				c.A0 = (uint)(short)m.ReadU16(c.S2);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.T1 = m.ReadU32(c.SP + 880u);
				c.A1 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.A2 = c.T1 + 1144u;
				c.V0 = c.V0 - c.A0;
				c.V1 = c.V1 - c.A1;
				m.WriteU16(c.A2 + 188u, (ushort)0);
				m.WriteU16(c.A2 + 190u, (ushort)0);
				m.WriteU16(c.A2 + 192u, (ushort)c.V0);
				m.WriteU16(c.A2 + 194u, (ushort)c.V1);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A1 = (uint)(short)m.ReadU16(c.S2);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.V1 = c.V1 - c.A1;
				c.V0 = c.V0 - c.A0;
				c.V1 = c.V1 << 8;
				// Width 100 and height 50 give 25600 / 50 = 512, which is stored as -256 and 256
				// at +196 and +198. With a height of zero the division is skipped and V1 takes
				// whatever LO already held. The minimum value divided by -1 yields LO =
				// 2147483648.
				if (c.V0 != 0u) {
					if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
						c.LO = 2147483648u;
						c.HI = 0u;
					} else {
						c.LO = (uint)((int)c.V1 / (int)c.V0);
						c.HI = (uint)((int)c.V1 % (int)c.V0);
					}
				}
				c.V1 = c.LO;
				c.A0 = c.T1 + 40u;
				c.A1 = m.ReadU32(c.SP + 896u);
				c.V0 = 179u;
				m.WriteU16(c.A2 + 200u, (ushort)c.V0);
				// 4294967246 truncated to a halfword is -50.
				c.V0 = 4294967246u;
				m.WriteU16(c.A2 + 202u, (ushort)c.V0);
				c.V0 = 800u;
				m.WriteU16(c.A2 + 204u, (ushort)c.V0);
				c.V0 = 32767u;
				m.WriteU16(c.A2 + 206u, (ushort)c.V0);
				c.V1 = (uint)((int)c.V1 >> 1);
				c.V0 = 0u - c.V1;
				m.WriteU16(c.A2 + 196u, (ushort)c.V0);
				m.WriteU16(c.A2 + 198u, (ushort)c.V1);
				// Passes the state block and the fifth argument from SP+896 to 2147592356. It then
				// builds left, top, width and height at SP+808 and passes that rectangle with the
				// same argument to 2148008780.
				c.RA = 2147601960u;
				Dispatcher.Call(c, m, 2147592356u);
				c.V0 = (uint)(short)m.ReadU16(c.S2);
				m.WriteU16(c.SP + 808u, (ushort)c.V0);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.V1 = (uint)(short)m.ReadU16(c.S2);
				c.V0 = c.V0 - c.V1;
				m.WriteU16(c.SP + 812u, (ushort)c.V0);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.A1 = c.SP + 808u;
				m.WriteU16(c.SP + 810u, (ushort)c.V0);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.A0 = m.ReadU32(c.SP + 896u);
				c.V0 = c.V0 - c.V1;
				m.WriteU16(c.SP + 814u, (ushort)c.V0);
				c.RA = 2147602028u;
				Dispatcher.Call(c, m, 2148008780u);
				goto L_8001CFFC;
			L_8001CE74:
				c.V0 = c.S3 - 94u;
				// Six cases map a range of case numbers to a 164-byte entry in one of six global
				// tables. They subtract the range start (94, 105, 83, 116, 127 or 138), multiply
				// by 164 and add the table base; consecutive bases differ by 1640. Case 96 here
				// gives offset 328.
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 13056u;
				goto LookupEntry;
			L_8001CE98:
				c.V0 = c.S3 - 105u;
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 14696u;
				goto LookupEntry;
			L_8001CEBC:
				c.V0 = c.S3 - 83u;
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 16336u;
				goto LookupEntry;
			L_8001CEE0:
				c.V0 = c.S3 - 116u;
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 17976u;
				goto LookupEntry;
			L_8001CF04:
				c.V0 = c.S3 - 127u;
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 19616u;
				goto LookupEntry;
			L_8001CF28:
				c.V0 = c.S3 - 138u;
				c.V1 = c.V0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 3;
				c.V1 = c.V1 + c.V0;
				c.V1 = c.V1 << 2;
				c.T1 = 2149384192u;
				c.T1 = c.T1 - 21256u;
			LookupEntry:
				c.V1 = c.V1 + c.T1;
				// The entry's signed byte at +1, minus 1, indexes the 12-byte sprite table at base
				// plus 2424 that the bit 19 path also uses. A byte of 0 or below outputs nothing.
				c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
				c.V1 = c.V0 - 1u;
				if ((int)c.V1 < 0) {
					c.V0 = c.V1 << 1;
					goto L_8001CFFC;
				}
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 2;
				c.T1 = 2147811328u;
				c.T1 = c.T1 + 2424u;
				c.S1 = c.V0 + c.T1;
			// Shared sprite tail: sets S5 and the fixed constant, obtains the block, writes the
			// packed centred position and the entry's words at +0 and +4, then passes the halfword
			// at +8 to 2147998276.
			PrepareSprite:
				c.A0 = c.S5;
				c.A1 = 8388608u;
				c.A1 = c.A1 | 32896u;
			AllocSprite:
				c.RA = 2147602312u;
				Dispatcher.Call(c, m, 2148013176u);
				c.A2 = c.V0;
				c.A1 = (uint)(short)m.ReadU16(c.S2);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 4u);
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 2u);
				c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
				c.A1 = c.A1 + c.V1;
				c.A1 = (uint)((int)c.A1 >> 1);
				c.A0 = c.A0 + c.V0;
				c.A0 = (uint)((int)c.A0 >> 1);
				c.V1 = (uint)m.ReadU16(c.S1 + 4u);
				c.V0 = (uint)m.ReadU16(c.S1 + 6u);
				c.V1 = c.V1 << 16;
				c.V1 = (uint)((int)c.V1 >> 17);
				c.A1 = c.A1 - c.V1;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				c.A0 = c.A0 - c.V0;
				c.A0 = c.A0 << 16;
				c.A1 = c.A1 + c.A0;
				m.WriteU32(c.A2, c.A1);
				c.V0 = m.ReadU32(c.S1);
				m.WriteU32(c.A2 + 4u, c.V0);
			// FinishSprite is also entered from the bit 18 case, which has already written the
			// first two words, so only the word at +4 and the final call remain.
			FinishSprite:
				c.V0 = m.ReadU32(c.S1 + 4u);
				m.WriteU32(c.A2 + 8u, c.V0);
				c.A1 = (uint)m.ReadU16(c.S1 + 8u);
				c.A0 = c.S5;
				c.RA = 2147602428u;
				Dispatcher.Call(c, m, 2147998276u);
			}
		// Every handled case, and any case number of 209 or more, ends here. The counter in the
		// frame is incremented and interrupts are polled once per record.
		L_8001CFFC:
			c.T1 = m.ReadU32(c.SP + 832u);
			c.T1 = c.T1 + 1u;
			m.WriteU32(c.SP + 832u, c.T1);
			Irq.Poll(c, m);
		}
		c.T1 = m.ReadU32(c.SP + 880u);
		// After the loop, if the signed byte at the first argument is nonzero and bit 9 of a
		// global word is set, a block obtained for S5 plus 12 receives 0, 0, 512 and 504 as
		// halfwords. Otherwise nothing more is output.
		c.V0 = (uint)(sbyte)m.ReadU8(c.T1);
		if (c.V0 == 0u) {
			c.V0 = 2148204544u;
		} else {
			c.V0 = 2148204544u;
			c.V0 = m.ReadU32(c.V0 - 29320u);
			c.V0 = c.V0 >> 9;
			c.V0 = c.V0 & 1u;
			if (c.V0 == 0u) {
				c.A0 = c.S5 + 12u;
			} else {
				c.A0 = c.S5 + 12u;
				c.A1 = 0u;
				c.RA = 2147602504u;
				Dispatcher.Call(c, m, 2147995684u);
				c.V1 = 512u;
				m.WriteU16(c.V0 + 4u, (ushort)c.V1);
				c.V1 = 504u;
				m.WriteU16(c.V0 + 2u, (ushort)0);
				m.WriteU16(c.V0, (ushort)0);
				m.WriteU16(c.V0 + 6u, (ushort)c.V1);
			}
		}
		// Restores the registers saved in the prologue and releases the 880-byte frame.
		c.RA = m.ReadU32(c.SP + 876u);
		c.FP = m.ReadU32(c.SP + 872u);
		c.S7 = m.ReadU32(c.SP + 868u);
		c.S6 = m.ReadU32(c.SP + 864u);
		c.S5 = m.ReadU32(c.SP + 860u);
		c.S4 = m.ReadU32(c.SP + 856u);
		c.S3 = m.ReadU32(c.SP + 852u);
		c.S2 = m.ReadU32(c.SP + 848u);
		c.S1 = m.ReadU32(c.SP + 844u);
		c.S0 = m.ReadU32(c.SP + 840u);
		c.SP = c.SP + 880u;
	}

}
