/*
 * Decodes a run of variable-length codes from a bit buffer, refilled 16 bits at a time, into an
 * array of words. It then passes parts of that array to the table builder at 0x80083E00 three
 * times and continues into later decoding code. The state block in S0 holds the input pointer
 * (+12), input end (+16), bit buffer (+20) and bit count (+24), plus words at +36, +40 and +72.
 * These live in registers while the code works; they are written back before every indirect call
 * and reloaded from the block pointer that call returns in V0. A nonzero word at +0 is called
 * between stages, and the word at +4 is called when input runs out. Frame slots from SP+2580
 * upward carry counts, the output array pointer and the decode table between steps, so the steps
 * must run in the order shown.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
		/// <summary>
		/// Entered with the state block pointer in V0 and a running index in S2. It first finishes
		/// one pending refill, then either jumps back to 0x80084E10 or zero-fills the remaining
		/// slots and builds the tables.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80084E74(CpuContext c, IMemory m)
		{
			c.S0 = c.V0;
			c.S4 = m.ReadU32(c.S0 + 12);
			c.S5 = m.ReadU32(c.S0 + 16);
			c.S3 = m.ReadU32(c.S0 + 20);
			c.S1 = m.ReadU32(c.S0 + 24);
			c.S7 = m.ReadU32(c.S0 + 36);
			c.FP = m.ReadU32(c.S0 + 40);
			c.S6 = m.ReadU32(c.S0 + 72);
			c.A1 = m.ReadU32(c.SP + 2612);
			c.V1 = m.ReadU32(c.SP + 2608);
			// Refill: one halfword from the input is shifted up by the current bit count and ORed
			// above the bits still held, and the input pointer advances by 2. Example: with 5 bits
			// held, the halfword lands at bits 5 to 20.
			c.V0 = (uint)m.ReadU16(c.S4);
			c.S4 = c.S4 + 2u;
			c.V0 = c.V0 << ((int)c.S1 & 31);
			c.S3 = c.S3 | c.V0;
			c.S2 = c.S2 + 0x1u;
			// While the index stays below the limit saved at SP+2612, control goes to 0x80084E10
			// as a tail call and this method returns at once, skipping every later step.
			c.V0 = (uint)((int)(c.S2) < (int)(c.A1) ? 1 : 0);
			if(c.V0 != 0u) {
				m.WriteU32(c.V1, c.S6);
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 0x80084E10u);
				return;
			}
			// S6 is stored through the pointer saved at SP+2608 on both paths.
			m.WriteU32(c.V1, c.S6);
			// Slots from the current index up to 18 are cleared. Each index is looked up in the
			// byte table at T1, scaled by 4 and used as a word offset into the array whose base is
			// at SP+2604. If the index is already 19 or more, nothing is written.
			c.V0 = (uint)((int)(c.S2) < (int)(0x00000013u) ? 1 : 0);
			while (c.V0 != 0u) {
				c.T1 = 0x800A0000u;
				Irq.Poll(c, m);
				c.T1 = c.T1 + 28856;
				c.V0 = c.S2 + c.T1;
				c.S2 = c.S2 + 0x1u;
				c.V0 = (uint)m.ReadU8(c.V0);
				c.T0 = m.ReadU32(c.SP + 2604);
				c.V0 = c.V0 << 2;
				c.V0 = c.T0 + c.V0;
				m.WriteU32(c.V0, 0u);
				c.V0 = (uint)((int)(c.S2) < (int)(0x00000013u) ? 1 : 0);
			}
			// First table build: the array at SP+40 with 19 entries. Stack words SP+16 to SP+32
			// hold call arguments five to nine: two zeros, the output slots S0+56 and S0+64, and
			// 7.
			c.T1 = 0x800A0000u;
			c.A0 = c.S0;
			c.A1 = c.SP + 40u;
			c.A2 = 0x00000013u;
			c.A3 = c.A2;
			c.V0 = c.S0 + 56u;
			m.WriteU32(c.SP + 24u, c.V0);
			c.V0 = c.S0 + 64u;
			m.WriteU32(c.SP + 28u, c.V0);
			c.V0 = 0x00000007u;
			m.WriteU32(c.SP + 16u, 0u);
			m.WriteU32(c.SP + 20u, 0u);
			m.WriteU32(c.SP + 32u, c.V0);
			// RA gets the guest address the callee returns to.
			c.RA = 0x80084F24u;
			Dispatcher.Call(c, m, 0x80083E00u);
			// Between stages, a nonzero word at +0 of the block is called with the block in A0.
			// The register copies are spilled first and reloaded from the pointer it returns,
			// which becomes the new S0.
			c.V0 = m.ReadU32(c.S0);
			if(c.V0 == 0u) {
				c.A0 = c.S0;
			}
			else {
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12, c.S4);
				m.WriteU32(c.A0 + 16, c.S5);
				m.WriteU32(c.A0 + 20, c.S3);
				m.WriteU32(c.A0 + 24, c.S1);
				m.WriteU32(c.A0 + 36, c.S7);
				m.WriteU32(c.A0 + 40, c.FP);
				m.WriteU32(c.A0 + 72, c.S6);
				c.RA = 0x80084F54u;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12);
				c.S5 = m.ReadU32(c.S0 + 16);
				c.S3 = m.ReadU32(c.S0 + 20);
				c.S1 = m.ReadU32(c.S0 + 24);
				c.S7 = m.ReadU32(c.S0 + 36);
				c.FP = m.ReadU32(c.S0 + 40);
				c.S6 = m.ReadU32(c.S0 + 72);
			}
			c.A3 = 0x00000000u;
			c.T1 = m.ReadU32(c.SP + 2600);
			c.T0 = m.ReadU32(c.SP + 2596);
			c.V0 = 0x00000001u;
			// The total number of values to decode is the sum of the counts at SP+2600 and
			// SP+2596, kept at SP+2592.
			c.T1 = c.T1 + c.T0;
			m.WriteU32(c.SP + 2592, c.T1);
			c.V1 = m.ReadU32(c.S0 + 64);
			c.T0 = m.ReadU32(c.SP + 2592);
			// The lookup mask is (1 << bits) - 1, with bits read from S0+64; for example, 7 gives
			// 0x7F. The mask and the table base at S0+56 were filled by the first build.
			c.V0 = c.V0 << ((int)c.V1 & 31);
			c.V0 = c.V0 - 0x00000001u;
			m.WriteU32(c.SP + 2588, c.V0);
			c.T1 = m.ReadU32(c.S0 + 56);
			c.S2 = c.A3;
			// When the total is zero or less, the decode loop is skipped. Either way, S2 restarts
			// at 0 as the output index, and A3, the last value written, starts at 0.
			if((int)(c.T0) <= (int)(0u)) {
				m.WriteU32(c.SP + 2580, c.T1);
			}
			else {
				m.WriteU32(c.SP + 2580, c.T1);
				c.A1 = m.ReadU32(c.SP + 2604);
				while (true) {
					c.T1 = m.ReadU32(c.SP + 2588);
					c.T0 = m.ReadU32(c.SP + 2580);
					// Table entries are 8 bytes each. The low bits of the buffer select an entry;
					// its byte at +6 is the number of bits the code uses, and its halfword at +4
					// is the decoded value.
					c.V0 = c.S3 & c.T1;
					c.V0 = c.V0 << 3;
					c.A2 = c.T0 + c.V0;
					c.V1 = (uint)m.ReadU8(c.A2 + 6);
					// The code's bits are dropped from the buffer. If the count goes negative, 16
					// is added and one halfword is merged in at the new count. Example: with 3
					// bits held, a 5-bit code gives -2, then 14, so the new halfword sits at bit
					// 14.
					c.S1 = c.S1 - c.V1;
					if((int)(c.S1) >= 0) {
						c.S3 = c.S3 >> ((int)c.V1 & 31);
					}
					else {
						c.S3 = c.S3 >> ((int)c.V1 & 31);
						// The refill callback at +4 is called first only when the input pointer
						// has reached the end in S5; both +12 and +16 are set to that end. A1, A2
						// and A3 are kept in frame slots across the call and reloaded after it.
						if(c.S4 != c.S5) {
							c.S1 = c.S1 + 0x00000010u;
						}
						else {
							c.S1 = c.S1 + 0x00000010u;
							c.V0 = m.ReadU32(c.S0 + 4);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 12, c.S5);
							m.WriteU32(c.A0 + 16, c.S5);
							m.WriteU32(c.A0 + 20, c.S3);
							m.WriteU32(c.A0 + 24, c.S1);
							m.WriteU32(c.A0 + 36, c.S7);
							m.WriteU32(c.A0 + 40, c.FP);
							m.WriteU32(c.A0 + 72, c.S6);
							m.WriteU32(c.SP + 2612, c.A1);
							m.WriteU32(c.SP + 2616, c.A2);
							m.WriteU32(c.SP + 2620, c.A3);
							c.RA = 0x80085018u;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 12);
							c.S5 = m.ReadU32(c.S0 + 16);
							c.S3 = m.ReadU32(c.S0 + 20);
							c.S1 = m.ReadU32(c.S0 + 24);
							c.S7 = m.ReadU32(c.S0 + 36);
							c.FP = m.ReadU32(c.S0 + 40);
							c.S6 = m.ReadU32(c.S0 + 72);
							c.A3 = m.ReadU32(c.SP + 2620);
							c.A2 = m.ReadU32(c.SP + 2616);
							c.A1 = m.ReadU32(c.SP + 2612);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2u;
						c.V0 = c.V0 << ((int)c.S1 & 31);
						c.S3 = c.S3 | c.V0;
					}
					c.V1 = (uint)m.ReadU16(c.A2 + 4);
					// Values below 16 are written straight to the output through A1 and remembered
					// in A3 for a later repeat.
					c.V0 = (uint)((int)(c.V1) < (int)(0x00000010u) ? 1 : 0);
					if(c.V0 != 0u) {
						c.V0 = 0x00000010u;
						c.A3 = c.V1;
						m.WriteU32(c.A1, c.V1);
						c.A1 = c.A1 + 4u;
						c.S2 = c.S2 + 0x1u;
					}
					else {
						c.V0 = 0x00000010u;
						// Value 16 reads 2 more bits and repeats A3 that many plus 3 times; for
						// example, bits 01 give 4 copies. The loop starts with V1 = extra + 2 and
						// stops after the write that takes it to -1.
						c.S6 = c.S3 & 0x00000003u;
						if(c.V1 == c.V0) {
							c.S1 = c.S1 - 0x00000002u;
							if((int)(c.S1) >= 0) {
								c.S3 = c.S3 >> 2;
							}
							else {
								c.S3 = c.S3 >> 2;
								if(c.S4 != c.S5) {
									c.S1 = c.S1 + c.V0;
								}
								else {
									c.S1 = c.S1 + c.V0;
									c.V0 = m.ReadU32(c.S0 + 4);
									c.A0 = c.S0;
									m.WriteU32(c.A0 + 12, c.S5);
									m.WriteU32(c.A0 + 16, c.S5);
									m.WriteU32(c.A0 + 20, c.S3);
									m.WriteU32(c.A0 + 24, c.S1);
									m.WriteU32(c.A0 + 36, c.S7);
									m.WriteU32(c.A0 + 40, c.FP);
									m.WriteU32(c.A0 + 72, c.S6);
									m.WriteU32(c.SP + 2612, c.A1);
									m.WriteU32(c.SP + 2620, c.A3);
									c.RA = 0x800850C8u;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0 + 12);
									c.S5 = m.ReadU32(c.S0 + 16);
									c.S3 = m.ReadU32(c.S0 + 20);
									c.S1 = m.ReadU32(c.S0 + 24);
									c.S7 = m.ReadU32(c.S0 + 36);
									c.FP = m.ReadU32(c.S0 + 40);
									c.S6 = m.ReadU32(c.S0 + 72);
									c.A3 = m.ReadU32(c.SP + 2620);
									c.A1 = m.ReadU32(c.SP + 2612);
								}
								c.V0 = (uint)m.ReadU16(c.S4);
								c.S4 = c.S4 + 2u;
								c.V0 = c.V0 << ((int)c.S1 & 31);
								c.S3 = c.S3 | c.V0;
							}
							c.V1 = c.S6 + 0x00000002u;
							c.T1 = 0xFFFFFFFFu;
							if(c.V1 == c.T1) {
								c.V0 = c.S2 << 2;
							}
							else {
								c.V0 = c.S2 << 2;
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP + 2604);
								c.V0 = c.V0 + c.T0;
								// Run writes go to base + S2 * 4, using the array pointer at
								// SP+2604, while A1 advances in step. S2 gains one per write, the
								// last after the loop exits.
								while (true) {
									m.WriteU32(c.V0, c.A3);
									c.V0 = c.V0 + 4u;
									c.A1 = c.A1 + 4u;
									c.V1 = c.V1 - 0x00000001u;
									if(c.V1 == c.A0) {
										break;
									}
									c.S2 = c.S2 + 0x1u;
									Irq.Poll(c, m);
								}
								c.S2 = c.S2 + 0x1u;
							}
						}
						else {
							c.V0 = 0x00000011u;
							// Value 17 reads 3 bits and writes that many plus 3 zeros. Any other
							// value of 16 or more reads 7 bits and writes that many plus 11 zeros;
							// for example, 7 zero bits give 11 zeros.
							c.S6 = c.S3 & 0x0000007Fu;
							if(c.V1 == c.V0) {
								c.S6 = c.S3 & 0x00000007u;
								c.S1 = c.S1 - 0x00000003u;
								if((int)(c.S1) >= 0) {
									c.S3 = c.S3 >> 3;
								}
								else {
									c.S3 = c.S3 >> 3;
									if(c.S4 != c.S5) {
										c.S1 = c.S1 + 0x00000010u;
									}
									else {
										c.S1 = c.S1 + 0x00000010u;
										c.V0 = m.ReadU32(c.S0 + 4);
										c.A0 = c.S0;
										m.WriteU32(c.A0 + 12, c.S5);
										m.WriteU32(c.A0 + 16, c.S5);
										m.WriteU32(c.A0 + 20, c.S3);
										m.WriteU32(c.A0 + 24, c.S1);
										m.WriteU32(c.A0 + 36, c.S7);
										m.WriteU32(c.A0 + 40, c.FP);
										m.WriteU32(c.A0 + 72, c.S6);
										m.WriteU32(c.SP + 2612, c.A1);
										c.RA = 0x80085190u;
										Dispatcher.Call(c, m, c.V0);
										c.S0 = c.V0;
										c.S4 = m.ReadU32(c.S0 + 12);
										c.S5 = m.ReadU32(c.S0 + 16);
										c.S3 = m.ReadU32(c.S0 + 20);
										c.S1 = m.ReadU32(c.S0 + 24);
										c.S7 = m.ReadU32(c.S0 + 36);
										c.FP = m.ReadU32(c.S0 + 40);
										c.S6 = m.ReadU32(c.S0 + 72);
										c.A1 = m.ReadU32(c.SP + 2612);
									}
									c.V0 = (uint)m.ReadU16(c.S4);
									c.S4 = c.S4 + 2u;
									c.V0 = c.V0 << ((int)c.S1 & 31);
									c.S3 = c.S3 | c.V0;
								}
								c.V1 = c.S6 + 0x00000002u;
								c.T1 = 0xFFFFFFFFu;
								if(c.V1 == c.T1) {
									c.V0 = c.S2 << 2;
								}
								else {
									c.V0 = c.S2 << 2;
									c.A0 = c.T1;
									c.T0 = m.ReadU32(c.SP + 2604);
									c.V0 = c.V0 + c.T0;
									while (true) {
										m.WriteU32(c.V0, 0u);
										c.V0 = c.V0 + 4u;
										c.A1 = c.A1 + 4u;
										c.V1 = c.V1 - 0x00000001u;
										if(c.V1 == c.A0) {
											break;
										}
										c.S2 = c.S2 + 0x1u;
										Irq.Poll(c, m);
									}
									c.S2 = c.S2 + 0x1u;
								}
							}
							else {
								c.S1 = c.S1 - 0x00000007u;
								if((int)(c.S1) >= 0) {
									c.S3 = c.S3 >> 7;
								}
								else {
									c.S3 = c.S3 >> 7;
									if(c.S4 != c.S5) {
										c.S1 = c.S1 + 0x00000010u;
									}
									else {
										c.S1 = c.S1 + 0x00000010u;
										c.V0 = m.ReadU32(c.S0 + 4);
										c.A0 = c.S0;
										m.WriteU32(c.A0 + 12, c.S5);
										m.WriteU32(c.A0 + 16, c.S5);
										m.WriteU32(c.A0 + 20, c.S3);
										m.WriteU32(c.A0 + 24, c.S1);
										m.WriteU32(c.A0 + 36, c.S7);
										m.WriteU32(c.A0 + 40, c.FP);
										m.WriteU32(c.A0 + 72, c.S6);
										m.WriteU32(c.SP + 2612, c.A1);
										c.RA = 0x80085244u;
										Dispatcher.Call(c, m, c.V0);
										c.S0 = c.V0;
										c.S4 = m.ReadU32(c.S0 + 12);
										c.S5 = m.ReadU32(c.S0 + 16);
										c.S3 = m.ReadU32(c.S0 + 20);
										c.S1 = m.ReadU32(c.S0 + 24);
										c.S7 = m.ReadU32(c.S0 + 36);
										c.FP = m.ReadU32(c.S0 + 40);
										c.S6 = m.ReadU32(c.S0 + 72);
										c.A1 = m.ReadU32(c.SP + 2612);
									}
									c.V0 = (uint)m.ReadU16(c.S4);
									c.S4 = c.S4 + 2u;
									c.V0 = c.V0 << ((int)c.S1 & 31);
									c.S3 = c.S3 | c.V0;
								}
								c.V1 = c.S6 + 0x0000000Au;
								c.T1 = 0xFFFFFFFFu;
								if(c.V1 == c.T1) {
									c.V0 = c.S2 << 2;
								}
								else {
									c.V0 = c.S2 << 2;
									c.A0 = c.T1;
									c.T0 = m.ReadU32(c.SP + 2604);
									c.V0 = c.V0 + c.T0;
									while (true) {
										m.WriteU32(c.V0, 0u);
										c.V0 = c.V0 + 4u;
										c.A1 = c.A1 + 4u;
										c.V1 = c.V1 - 0x00000001u;
										if(c.V1 == c.A0) {
											break;
										}
										c.S2 = c.S2 + 0x1u;
										Irq.Poll(c, m);
									}
									c.S2 = c.S2 + 0x1u;
								}
							}
							// After either zero run the repeat value becomes 0, so a following 16
							// repeats zeros.
							c.A3 = 0x00000000u;
						}
					}
					// The loop ends once S2 reaches the total at SP+2592; pending interrupts are
					// polled on each further pass.
					c.T1 = m.ReadU32(c.SP + 2592);
					c.V0 = (uint)((int)(c.S2) < (int)(c.T1) ? 1 : 0);
					if(c.V0 == 0u) {
						break;
					}
					Irq.Poll(c, m);
				}
			}
			c.V0 = m.ReadU32(c.S0);
			if(c.V0 == 0u) {
				c.A0 = c.S0;
			}
			else {
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12, c.S4);
				m.WriteU32(c.A0 + 16, c.S5);
				m.WriteU32(c.A0 + 20, c.S3);
				m.WriteU32(c.A0 + 24, c.S1);
				m.WriteU32(c.A0 + 36, c.S7);
				m.WriteU32(c.A0 + 40, c.FP);
				m.WriteU32(c.A0 + 72, c.S6);
				c.RA = 0x800852F8u;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12);
				c.S5 = m.ReadU32(c.S0 + 16);
				c.S3 = m.ReadU32(c.S0 + 20);
				c.S1 = m.ReadU32(c.S0 + 24);
				c.S7 = m.ReadU32(c.S0 + 36);
				c.FP = m.ReadU32(c.S0 + 40);
				c.S6 = m.ReadU32(c.S0 + 72);
			}
			// The second build uses the first SP+2600 entries of the array at SP+40 with 257 in
			// A3, two fixed tables as extra pointers, outputs into S0+56 and S0+64, and 9. The
			// word at S0+44 is first copied to S0+52.
			c.A0 = c.S0;
			c.A1 = c.SP + 40u;
			c.A2 = m.ReadU32(c.SP + 2600);
			c.V0 = m.ReadU32(c.S0 + 44);
			c.A3 = 0x00000101u;
			m.WriteU32(c.S0 + 52, c.V0);
			c.V0 = 0x800A0000u;
			c.V0 = c.V0 + 28608u;
			m.WriteU32(c.SP + 16u, c.V0);
			c.V0 = 0x800A0000u;
			c.V0 = c.V0 + 28672u;
			m.WriteU32(c.SP + 20u, c.V0);
			c.V0 = c.S0 + 56u;
			m.WriteU32(c.SP + 24u, c.V0);
			c.V0 = c.S0 + 64u;
			m.WriteU32(c.SP + 28u, c.V0);
			c.V0 = 0x00000009u;
			m.WriteU32(c.SP + 32u, c.V0);
			c.RA = 0x80085364u;
			Dispatcher.Call(c, m, 0x80083E00u);
			c.V0 = m.ReadU32(c.S0);
			if(c.V0 == 0u) {
				c.A0 = c.S0;
			}
			else {
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12, c.S4);
				m.WriteU32(c.A0 + 16, c.S5);
				m.WriteU32(c.A0 + 20, c.S3);
				m.WriteU32(c.A0 + 24, c.S1);
				m.WriteU32(c.A0 + 36, c.S7);
				m.WriteU32(c.A0 + 40, c.FP);
				m.WriteU32(c.A0 + 72, c.S6);
				c.RA = 0x80085394u;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12);
				c.S5 = m.ReadU32(c.S0 + 16);
				c.S3 = m.ReadU32(c.S0 + 20);
				c.S1 = m.ReadU32(c.S0 + 24);
				c.S7 = m.ReadU32(c.S0 + 36);
				c.FP = m.ReadU32(c.S0 + 40);
				c.S6 = m.ReadU32(c.S0 + 72);
			}
			// The third build takes the SP+2596 entries that follow the first SP+2600 (base +
			// count * 4, from SP+2604), with A3 = 0, two other fixed tables, outputs into S0+60
			// and S0+68, and 6.
			c.A0 = c.S0;
			c.A3 = 0x00000000u;
			c.V0 = 0x800A0000u;
			c.V0 = c.V0 + 28736u;
			m.WriteU32(c.SP + 16u, c.V0);
			c.V0 = 0x800A0000u;
			c.T0 = m.ReadU32(c.SP + 2600);
			c.T1 = m.ReadU32(c.SP + 2604);
			c.A2 = m.ReadU32(c.SP + 2596);
			c.V0 = c.V0 + 28796u;
			m.WriteU32(c.SP + 20u, c.V0);
			c.V0 = c.S0 + 60u;
			m.WriteU32(c.SP + 24u, c.V0);
			c.V0 = c.S0 + 68u;
			m.WriteU32(c.SP + 28u, c.V0);
			c.V0 = 0x00000006u;
			m.WriteU32(c.SP + 32u, c.V0);
			c.A1 = c.T0 << 2;
			c.A1 = c.T1 + c.A1;
			c.RA = 0x80085794u;
			Dispatcher.Call(c, m, 0x80083E00u);
			// This callback path does not reload S6; S6 is set again below before it is used.
			c.V0 = m.ReadU32(c.S0);
			if(c.V0 == 0u) {
				c.A0 = c.S0;
			}
			else {
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12, c.S4);
				m.WriteU32(c.A0 + 16, c.S5);
				m.WriteU32(c.A0 + 20, c.S3);
				m.WriteU32(c.A0 + 24, c.S1);
				m.WriteU32(c.A0 + 36, c.S7);
				m.WriteU32(c.A0 + 40, c.FP);
				m.WriteU32(c.A0 + 72, c.S6);
				c.RA = 0x800857C4u;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12);
				c.S5 = m.ReadU32(c.S0 + 16);
				c.S3 = m.ReadU32(c.S0 + 20);
				c.S1 = m.ReadU32(c.S0 + 24);
				c.S7 = m.ReadU32(c.S0 + 36);
				c.FP = m.ReadU32(c.S0 + 40);
			}
			// The working copies, except S6, go back to the block before the call to 0x80084364
			// and are reloaded after it, since that callee reads the block rather than the
			// registers.
			c.A0 = c.S0;
			m.WriteU32(c.S0 + 36, c.S7);
			m.WriteU32(c.S0 + 40, c.FP);
			m.WriteU32(c.S0 + 12, c.S4);
			m.WriteU32(c.S0 + 16, c.S5);
			m.WriteU32(c.S0 + 20, c.S3);
			m.WriteU32(c.S0 + 24, c.S1);
			c.RA = 0x80085800u;
			Dispatcher.Call(c, m, 0x80084364u);
			c.S7 = m.ReadU32(c.S0 + 36);
			c.FP = m.ReadU32(c.S0 + 40);
			c.S4 = m.ReadU32(c.S0 + 12);
			c.S5 = m.ReadU32(c.S0 + 16);
			c.S3 = m.ReadU32(c.S0 + 20);
			c.S1 = m.ReadU32(c.S0 + 24);
			// A zero at SP+2584 continues at 0x80084B5C with S6 set to the buffer's low bit.
			// Otherwise the saved registers are restored from SP+2624 to SP+2660 and the 2664-byte
			// frame is popped, returning to the caller through RA.
			c.T1 = m.ReadU32(c.SP + 2584);
			if(c.T1 == 0u) {
				c.S6 = c.S3 & 0x00000001u;
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 0x80084B5Cu);
				return;
			}
			c.S6 = c.S3 & 0x00000001u;
			c.RA = m.ReadU32(c.SP + 2660);
			c.FP = m.ReadU32(c.SP + 2656);
			c.S7 = m.ReadU32(c.SP + 2652);
			c.S6 = m.ReadU32(c.SP + 2648);
			c.S5 = m.ReadU32(c.SP + 2644);
			c.S4 = m.ReadU32(c.SP + 2640);
			c.S3 = m.ReadU32(c.SP + 2636);
			c.S2 = m.ReadU32(c.SP + 2632);
			c.S1 = m.ReadU32(c.SP + 2628);
			c.S0 = m.ReadU32(c.SP + 2624);
			c.SP = c.SP + 2664;
		}
    }
}
