/*
 * Reads a list of 3-bit code lengths from a bit stream that is refilled 16 bits at a time, builds
 * a 19-entry lookup table from them, and then uses that table to decode a longer list of lengths
 * in which symbols 16 and up encode runs. Two more tables are then built from that list by calling
 * 0x80083E00. S3 holds the bit buffer and S1 its fill count, and S4 walks the input until it
 * reaches S5, where the callback at offset 4 of the state block in S0 supplies more data. Every
 * such call, including a non-zero pointer at offset 0 after a table build, follows one protocol:
 * live registers are written into the state block, the call returns a state block pointer in V0,
 * and the registers are reloaded from it. Spilled locals live in the 0xA68-byte frame at SP and
 * are kept there across these calls.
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
		/// Expects S0, S1, S3, S4, S5 and S6 to be live and the 0xA68-byte frame to be in place on
		/// entry, because it reads spilled values from that frame and releases it on the way out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80084DEC(CpuContext c, IMemory m)
		{
			// Completes a pending refill: the next halfword is merged into the bit buffer above
			// the S1 bits already held, and the input pointer advances by one halfword.
			c.V0 = (uint)m.ReadU16(c.S4);
			c.S4 = c.S4 + 2;
			c.V0 = c.V0 << (int)(c.S1 & 0x1F);
			c.S3 = c.S3 | c.V0;
			c.S2 = 0;
			c.V0 = m.ReadU32(c.S0 + 0x2C);
			// The number of 3-bit lengths to read is S6 + 4. For example, S6 = 10 reads 14
			// lengths, and the remaining 5 of the 19 slots are cleared by the loop further down.
			c.A1 = c.S6 + 4;
			if (((int)(c.A1)) <= 0)
			{
				m.WriteU32(c.S0 + 0x34, c.V0);
				// Nothing was read, so S2 is 0 and the test is true, which makes the clearing loop
				// zero all 19 slots.
				c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
			}
			else
			{
				m.WriteU32(c.S0 + 0x34, c.V0);
				while (true)
				{
					// Takes 3 bits as a length and drops them from the buffer. The slot it goes
					// into is chosen by the byte table at 0x800A70B8 indexed by S2, scaled by 4
					// and added to the array pointer kept at SP+0xA2C.
					c.S6 = c.S3 & 0x7;
					c.S1 = c.S1 - 3;
					c.T1 = 0x800A0000;
					c.T1 = c.T1 + 0x70B8;
					c.V0 = c.S2 + c.T1;
					c.S3 = c.S3 >> 3;
					c.V0 = (uint)m.ReadU8(c.V0);
					c.T0 = m.ReadU32(c.SP + 0xA2C);
					c.V0 = c.V0 << 2;
					c.V1 = c.T0 + c.V0;
					if (((int)(c.S1)) < 0)
					{
						// The buffer ran short, so S1 gets 16 more bits. If the input is used up,
						// the state is saved and the callback at offset 4 is called before the
						// halfword is read.
						c.S1 = c.S1 + 16;
						if (c.S4 == c.S5)
						{
							c.V0 = m.ReadU32(c.S0 + 0x4);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 0xC, c.S5);
							m.WriteU32(c.A0 + 0x10, c.S5);
							m.WriteU32(c.A0 + 0x14, c.S3);
							m.WriteU32(c.A0 + 0x18, c.S1);
							m.WriteU32(c.A0 + 0x24, c.S7);
							m.WriteU32(c.A0 + 0x28, c.FP);
							m.WriteU32(c.A0 + 0x48, c.S6);
							// V1, the slot address just computed, and A1, the count, are not saved
							// in the state block, so they are spilled to the frame and reloaded
							// after the callback.
							m.WriteU32(c.SP + 0xA30, c.V1);
							m.WriteU32(c.SP + 0xA34, c.A1);
							c.RA = 0x80084E74;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 0xC);
							c.S5 = m.ReadU32(c.S0 + 0x10);
							c.S3 = m.ReadU32(c.S0 + 0x14);
							c.S1 = m.ReadU32(c.S0 + 0x18);
							c.S7 = m.ReadU32(c.S0 + 0x24);
							c.FP = m.ReadU32(c.S0 + 0x28);
							c.S6 = m.ReadU32(c.S0 + 0x48);
							c.A1 = m.ReadU32(c.SP + 0xA34);
							c.V1 = m.ReadU32(c.SP + 0xA30);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2;
						c.V0 = c.V0 << (int)(c.S1 & 0x1F);
						c.S3 = c.S3 | c.V0;
					}
					c.S2 = c.S2 + 1;
					c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
					if (c.V0 == 0U)
					{
						break;
					}
					// Stores the length for the iteration that has just passed the bound check. V1
					// was computed before S2 was incremented, so the final store, placed after the
					// loop exits, fills the last slot.
					m.WriteU32(c.V1, c.S6);
					Irq.Poll(c, m);
				}

				m.WriteU32(c.V1, c.S6);
				c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
			}

			// Zeroes every slot from S2 up to 18 through the same byte table, so all 19 lengths
			// are defined before the table is built.
			while (c.V0 != 0U)
			{
				c.T1 = 0x800A0000;
				Irq.Poll(c, m);
				c.T1 = c.T1 + 0x70B8;
				c.V0 = c.S2 + c.T1;
				c.S2 = c.S2 + 1;
				c.V0 = (uint)m.ReadU8(c.V0);
				c.T0 = m.ReadU32(c.SP + 0xA2C);
				c.V0 = c.V0 << 2;
				c.V0 = c.T0 + c.V0;
				m.WriteU32(c.V0, 0U);
				c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
			}

			// Builds the 19-entry table from the lengths at SP+40, with a width argument of 7. Its
			// results are read back from S0+0x38 and S0+0x40, the two addresses passed at SP+0x18
			// and SP+0x1C.
			c.T1 = 0x800A0000;
			c.A0 = c.S0;
			c.A1 = c.SP + 40;
			c.A2 = 19;
			c.A3 = c.A2;
			c.V0 = c.S0 + 56;
			m.WriteU32(c.SP + 0x18, c.V0);
			c.V0 = c.S0 + 64;
			m.WriteU32(c.SP + 0x1C, c.V0);
			c.V0 = 7;
			m.WriteU32(c.SP + 0x10, 0U);
			m.WriteU32(c.SP + 0x14, 0U);
			m.WriteU32(c.SP + 0x20, c.V0);
			c.RA = 0x80084F24;
			Dispatcher.Call(c, m, 0x80083E00);
			c.V0 = m.ReadU32(c.S0);
			c.A0 = c.S0;
			// A non-zero word at offset 0 of the state block after the build is called with the
			// full register state saved, and its return value becomes the new state block.
			if (c.V0 != 0U)
			{
				m.WriteU32(c.A0 + 0xC, c.S4);
				m.WriteU32(c.A0 + 0x10, c.S5);
				m.WriteU32(c.A0 + 0x14, c.S3);
				m.WriteU32(c.A0 + 0x18, c.S1);
				m.WriteU32(c.A0 + 0x24, c.S7);
				m.WriteU32(c.A0 + 0x28, c.FP);
				m.WriteU32(c.A0 + 0x48, c.S6);
				c.RA = 0x80084F54;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 0xC);
				c.S5 = m.ReadU32(c.S0 + 0x10);
				c.S3 = m.ReadU32(c.S0 + 0x14);
				c.S1 = m.ReadU32(c.S0 + 0x18);
				c.S7 = m.ReadU32(c.S0 + 0x24);
				c.FP = m.ReadU32(c.S0 + 0x28);
				c.S6 = m.ReadU32(c.S0 + 0x48);
			}

			// A3 holds the previous length for repeat symbols and starts at 0. The loop decodes
			// until S2 reaches the sum of the counts at SP+0xA28 and SP+0xA24, which is kept at
			// SP+0xA20.
			c.A3 = 0;
			c.T1 = m.ReadU32(c.SP + 0xA28);
			c.T0 = m.ReadU32(c.SP + 0xA24);
			c.V0 = 1;
			c.T1 = c.T1 + c.T0;
			m.WriteU32(c.SP + 0xA20, c.T1);
			c.V1 = m.ReadU32(c.S0 + 0x40);
			c.T0 = m.ReadU32(c.SP + 0xA20);
			// Mask for table lookups. For example, a width of 7 at S0+0x40 gives (1 << 7) - 1 =
			// 0x7F.
			c.V0 = c.V0 << (int)(c.V1 & 0x1F);
			c.V0 = c.V0 - 1;
			m.WriteU32(c.SP + 0xA1C, c.V0);
			c.T1 = m.ReadU32(c.S0 + 0x38);
			c.S2 = c.A3;
			m.WriteU32(c.SP + 0xA14, c.T1);
			if (((int)(c.T0)) > 0)
			{
				c.A1 = m.ReadU32(c.SP + 0xA2C);
				while (true)
				{
					c.T1 = m.ReadU32(c.SP + 0xA1C);
					c.T0 = m.ReadU32(c.SP + 0xA14);
					// Each table entry is 8 bytes. The byte at +6 gives how many bits to consume,
					// and the halfword at +4 is the decoded symbol.
					c.V0 = c.S3 & c.T1;
					c.V0 = c.V0 << 3;
					c.A2 = c.T0 + c.V0;
					c.V1 = (uint)m.ReadU8(c.A2 + 6);
					c.S1 = c.S1 - c.V1;
					c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
					if (((int)(c.S1)) < 0)
					{
						c.S1 = c.S1 + 16;
						if (c.S4 == c.S5)
						{
							c.V0 = m.ReadU32(c.S0 + 0x4);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 0xC, c.S5);
							m.WriteU32(c.A0 + 0x10, c.S5);
							m.WriteU32(c.A0 + 0x14, c.S3);
							m.WriteU32(c.A0 + 0x18, c.S1);
							m.WriteU32(c.A0 + 0x24, c.S7);
							m.WriteU32(c.A0 + 0x28, c.FP);
							m.WriteU32(c.A0 + 0x48, c.S6);
							m.WriteU32(c.SP + 0xA34, c.A1);
							// A2 points at the current table entry and must survive the callback,
							// because the symbol at +4 is read after the refill.
							m.WriteU32(c.SP + 0xA38, c.A2);
							m.WriteU32(c.SP + 0xA3C, c.A3);
							c.RA = 0x80085018;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 0xC);
							c.S5 = m.ReadU32(c.S0 + 0x10);
							c.S3 = m.ReadU32(c.S0 + 0x14);
							c.S1 = m.ReadU32(c.S0 + 0x18);
							c.S7 = m.ReadU32(c.S0 + 0x24);
							c.FP = m.ReadU32(c.S0 + 0x28);
							c.S6 = m.ReadU32(c.S0 + 0x48);
							c.A3 = m.ReadU32(c.SP + 0xA3C);
							c.A2 = m.ReadU32(c.SP + 0xA38);
							c.A1 = m.ReadU32(c.SP + 0xA34);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2;
						c.V0 = c.V0 << (int)(c.S1 & 0x1F);
						c.S3 = c.S3 | c.V0;
					}
					c.V1 = (uint)m.ReadU16(c.A2 + 4);
					// Symbols below 16 are literal lengths. Each one is stored in the next slot
					// through A1 and remembered in A3 for later repeats.
					c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
					if (c.V0 != 0U)
					{
						c.V0 = 16;
						c.A3 = c.V1;
						m.WriteU32(c.A1, c.V1);
						c.A1 = c.A1 + 4;
						c.S2 = c.S2 + 1;
					}
					else
					{
						c.V0 = 16;
						if (c.V1 == c.V0)
						{
							// Symbol 16 repeats the previous length A3. Two extra bits give a
							// count of S6 + 3, so 3 to 6 entries.
							c.S6 = c.S3 & 0x3;
							c.S1 = c.S1 - 2;
							c.S3 = c.S3 >> 2;
							if (((int)(c.S1)) < 0)
							{
								c.S1 = c.S1 + c.V0;
								if (c.S4 == c.S5)
								{
									c.V0 = m.ReadU32(c.S0 + 0x4);
									c.A0 = c.S0;
									m.WriteU32(c.A0 + 0xC, c.S5);
									m.WriteU32(c.A0 + 0x10, c.S5);
									m.WriteU32(c.A0 + 0x14, c.S3);
									m.WriteU32(c.A0 + 0x18, c.S1);
									m.WriteU32(c.A0 + 0x24, c.S7);
									m.WriteU32(c.A0 + 0x28, c.FP);
									m.WriteU32(c.A0 + 0x48, c.S6);
									m.WriteU32(c.SP + 0xA34, c.A1);
									m.WriteU32(c.SP + 0xA3C, c.A3);
									c.RA = 0x800850C8;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0 + 0xC);
									c.S5 = m.ReadU32(c.S0 + 0x10);
									c.S3 = m.ReadU32(c.S0 + 0x14);
									c.S1 = m.ReadU32(c.S0 + 0x18);
									c.S7 = m.ReadU32(c.S0 + 0x24);
									c.FP = m.ReadU32(c.S0 + 0x28);
									c.S6 = m.ReadU32(c.S0 + 0x48);
									c.A3 = m.ReadU32(c.SP + 0xA3C);
									c.A1 = m.ReadU32(c.SP + 0xA34);
								}
								c.V0 = (uint)m.ReadU16(c.S4);
								c.S4 = c.S4 + 2;
								c.V0 = c.V0 << (int)(c.S1 & 0x1F);
								c.S3 = c.S3 | c.V0;
							}
							// The loop counts V1 down from S6 + 2 and stops when it wraps to
							// 0xFFFFFFFF, so it writes S6 + 3 entries. For example, S6 = 1 gives
							// V1 = 3, 2, 1, 0, which is four stores. S2 advances once per store,
							// including the step after the loop. Stores go through S2 * 4 from the
							// array base, while A1 is advanced alongside to stay in step.
							c.V1 = c.S6 + 2;
							c.T1 = 0xFFFFFFFF;
							c.V0 = c.S2 << 2;
							if (c.V1 != c.T1)
							{
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP + 0xA2C);
								c.V0 = c.V0 + c.T0;
								while (true)
								{
									m.WriteU32(c.V0, c.A3);
									c.V0 = c.V0 + 4;
									c.A1 = c.A1 + 4;
									c.V1 = c.V1 - 1;
									if (c.V1 == c.A0)
									{
										break;
									}
									c.S2 = c.S2 + 1;
									Irq.Poll(c, m);
								}

								c.S2 = c.S2 + 1;
							}
						}
						else
						{
							c.S6 = c.S3 & 0x3;
							c.V0 = 17;
							if (c.V1 == c.V0)
							{
								c.S6 = c.S3 & 0x7F;
								// Symbol 17 writes a run of zeros whose count is 3 extra bits plus
								// 3, so 3 to 10 entries.
								c.S6 = c.S3 & 0x7;
								c.S1 = c.S1 - 3;
								c.S3 = c.S3 >> 3;
								if (((int)(c.S1)) < 0)
								{
									c.S1 = c.S1 + 16;
									if (c.S4 == c.S5)
									{
										c.V0 = m.ReadU32(c.S0 + 0x4);
										c.A0 = c.S0;
										m.WriteU32(c.A0 + 0xC, c.S5);
										m.WriteU32(c.A0 + 0x10, c.S5);
										m.WriteU32(c.A0 + 0x14, c.S3);
										m.WriteU32(c.A0 + 0x18, c.S1);
										m.WriteU32(c.A0 + 0x24, c.S7);
										m.WriteU32(c.A0 + 0x28, c.FP);
										m.WriteU32(c.A0 + 0x48, c.S6);
										m.WriteU32(c.SP + 0xA34, c.A1);
										c.RA = 0x80085190;
										Dispatcher.Call(c, m, c.V0);
										c.S0 = c.V0;
										c.S4 = m.ReadU32(c.S0 + 0xC);
										c.S5 = m.ReadU32(c.S0 + 0x10);
										c.S3 = m.ReadU32(c.S0 + 0x14);
										c.S1 = m.ReadU32(c.S0 + 0x18);
										c.S7 = m.ReadU32(c.S0 + 0x24);
										c.FP = m.ReadU32(c.S0 + 0x28);
										c.S6 = m.ReadU32(c.S0 + 0x48);
										c.A1 = m.ReadU32(c.SP + 0xA34);
									}
									c.V0 = (uint)m.ReadU16(c.S4);
									c.S4 = c.S4 + 2;
									c.V0 = c.V0 << (int)(c.S1 & 0x1F);
									c.S3 = c.S3 | c.V0;
								}
								c.V1 = c.S6 + 2;
								c.T1 = 0xFFFFFFFF;
								c.V0 = c.S2 << 2;
								if (c.V1 != c.T1)
								{
									c.A0 = c.T1;
									c.T0 = m.ReadU32(c.SP + 0xA2C);
									c.V0 = c.V0 + c.T0;
									while (true)
									{
										m.WriteU32(c.V0, 0U);
										c.V0 = c.V0 + 4;
										c.A1 = c.A1 + 4;
										c.V1 = c.V1 - 1;
										if (c.V1 == c.A0)
										{
											break;
										}
										c.S2 = c.S2 + 1;
										Irq.Poll(c, m);
									}

									c.S2 = c.S2 + 1;
								}
								// After a zero run, the previous length becomes 0, so a later
								// symbol 16 repeats zeros.
								c.A3 = 0;
							}
							else
							{
								// Any other symbol writes a run of zeros whose count is 7 extra
								// bits plus 11. For example, S6 = 127 gives 138 zeros.
								c.S6 = c.S3 & 0x7F;
								c.S1 = c.S1 - 7;
								c.S3 = c.S3 >> 7;
								if (((int)(c.S1)) < 0)
								{
									c.S1 = c.S1 + 16;
									if (c.S4 == c.S5)
									{
										c.V0 = m.ReadU32(c.S0 + 0x4);
										c.A0 = c.S0;
										m.WriteU32(c.A0 + 0xC, c.S5);
										m.WriteU32(c.A0 + 0x10, c.S5);
										m.WriteU32(c.A0 + 0x14, c.S3);
										m.WriteU32(c.A0 + 0x18, c.S1);
										m.WriteU32(c.A0 + 0x24, c.S7);
										m.WriteU32(c.A0 + 0x28, c.FP);
										m.WriteU32(c.A0 + 0x48, c.S6);
										m.WriteU32(c.SP + 0xA34, c.A1);
										c.RA = 0x80085244;
										Dispatcher.Call(c, m, c.V0);
										c.S0 = c.V0;
										c.S4 = m.ReadU32(c.S0 + 0xC);
										c.S5 = m.ReadU32(c.S0 + 0x10);
										c.S3 = m.ReadU32(c.S0 + 0x14);
										c.S1 = m.ReadU32(c.S0 + 0x18);
										c.S7 = m.ReadU32(c.S0 + 0x24);
										c.FP = m.ReadU32(c.S0 + 0x28);
										c.S6 = m.ReadU32(c.S0 + 0x48);
										c.A1 = m.ReadU32(c.SP + 0xA34);
									}
									c.V0 = (uint)m.ReadU16(c.S4);
									c.S4 = c.S4 + 2;
									c.V0 = c.V0 << (int)(c.S1 & 0x1F);
									c.S3 = c.S3 | c.V0;
								}
								c.V1 = c.S6 + 10;
								c.T1 = 0xFFFFFFFF;
								c.V0 = c.S2 << 2;
								if (c.V1 != c.T1)
								{
									c.A0 = c.T1;
									c.T0 = m.ReadU32(c.SP + 0xA2C);
									c.V0 = c.V0 + c.T0;
									while (true)
									{
										m.WriteU32(c.V0, 0U);
										c.V0 = c.V0 + 4;
										c.A1 = c.A1 + 4;
										c.V1 = c.V1 - 1;
										if (c.V1 == c.A0)
										{
											break;
										}
										c.S2 = c.S2 + 1;
										Irq.Poll(c, m);
									}

									c.S2 = c.S2 + 1;
								}
								c.A3 = 0;
							}
						}
					}

					c.T1 = m.ReadU32(c.SP + 0xA20);
					// Decoding continues while S2 is below the total at SP+0xA20.
					c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
					if (c.V0 == 0U)
					{
						break;
					}
					Irq.Poll(c, m);
				}
			}

			c.V0 = m.ReadU32(c.S0);
			c.A0 = c.S0;
			if (c.V0 != 0U)
			{
				m.WriteU32(c.A0 + 0xC, c.S4);
				m.WriteU32(c.A0 + 0x10, c.S5);
				m.WriteU32(c.A0 + 0x14, c.S3);
				m.WriteU32(c.A0 + 0x18, c.S1);
				m.WriteU32(c.A0 + 0x24, c.S7);
				m.WriteU32(c.A0 + 0x28, c.FP);
				m.WriteU32(c.A0 + 0x48, c.S6);
				c.RA = 0x800852F8;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 0xC);
				c.S5 = m.ReadU32(c.S0 + 0x10);
				c.S3 = m.ReadU32(c.S0 + 0x14);
				c.S1 = m.ReadU32(c.S0 + 0x18);
				c.S7 = m.ReadU32(c.S0 + 0x24);
				c.FP = m.ReadU32(c.S0 + 0x28);
				c.S6 = m.ReadU32(c.S0 + 0x48);
			}

			// Builds the second table from the first SP+0xA28 lengths at SP+40, with the value
			// 0x101, two fixed tables at 0x800A6FC0 and 0x800A7000, and a width argument of 9. As
			// before, the results go to S0+0x38 and S0+0x40.
			c.A0 = c.S0;
			c.A1 = c.SP + 40;
			c.A2 = m.ReadU32(c.SP + 0xA28);
			c.V0 = m.ReadU32(c.S0 + 0x2C);
			c.A3 = 0x101;
			m.WriteU32(c.S0 + 0x34, c.V0);
			c.V0 = 0x800A0000;
			c.V0 = c.V0 + 0x6FC0;
			m.WriteU32(c.SP + 0x10, c.V0);
			c.V0 = 0x800A0000;
			c.V0 = c.V0 + 0x7000;
			m.WriteU32(c.SP + 0x14, c.V0);
			c.V0 = c.S0 + 56;
			m.WriteU32(c.SP + 0x18, c.V0);
			c.V0 = c.S0 + 64;
			m.WriteU32(c.SP + 0x1C, c.V0);
			c.V0 = 9;
			m.WriteU32(c.SP + 0x20, c.V0);
			c.RA = 0x80085364;
			Dispatcher.Call(c, m, 0x80083E00);
			c.V0 = m.ReadU32(c.S0);
			c.A0 = c.S0;
			if (c.V0 != 0U)
			{
				m.WriteU32(c.A0 + 0xC, c.S4);
				m.WriteU32(c.A0 + 0x10, c.S5);
				m.WriteU32(c.A0 + 0x14, c.S3);
				m.WriteU32(c.A0 + 0x18, c.S1);
				m.WriteU32(c.A0 + 0x24, c.S7);
				m.WriteU32(c.A0 + 0x28, c.FP);
				m.WriteU32(c.A0 + 0x48, c.S6);
				c.RA = 0x80085394;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 0xC);
				c.S5 = m.ReadU32(c.S0 + 0x10);
				c.S3 = m.ReadU32(c.S0 + 0x14);
				c.S1 = m.ReadU32(c.S0 + 0x18);
				c.S7 = m.ReadU32(c.S0 + 0x24);
				c.FP = m.ReadU32(c.S0 + 0x28);
				c.S6 = m.ReadU32(c.S0 + 0x48);
			}

			// Builds the third table from the SP+0xA24 lengths that begin SP+0xA28 words past the
			// array pointer at SP+0xA2C, with tables at 0x800A7040 and 0x800A707C and a width
			// argument of 6. Its results go to S0+0x3C and S0+0x44.
			c.A0 = c.S0;
			c.A3 = 0;
			c.V0 = 0x800A0000;
			c.V0 = c.V0 + 0x7040;
			m.WriteU32(c.SP + 0x10, c.V0);
			c.V0 = 0x800A0000;
			c.T0 = m.ReadU32(c.SP + 0xA28);
			c.T1 = m.ReadU32(c.SP + 0xA2C);
			c.A2 = m.ReadU32(c.SP + 0xA24);
			c.V0 = c.V0 + 0x707C;
			m.WriteU32(c.SP + 0x14, c.V0);
			c.V0 = c.S0 + 60;
			m.WriteU32(c.SP + 0x18, c.V0);
			c.V0 = c.S0 + 68;
			m.WriteU32(c.SP + 0x1C, c.V0);
			c.V0 = 6;
			m.WriteU32(c.SP + 0x20, c.V0);
			c.A1 = c.T0 << 2;
			c.A1 = c.T1 + c.A1;
			c.RA = 0x80085794;
			Dispatcher.Call(c, m, 0x80083E00);
			c.V0 = m.ReadU32(c.S0);
			c.A0 = c.S0;
			if (c.V0 != 0U)
			{
				m.WriteU32(c.A0 + 0xC, c.S4);
				m.WriteU32(c.A0 + 0x10, c.S5);
				m.WriteU32(c.A0 + 0x14, c.S3);
				m.WriteU32(c.A0 + 0x18, c.S1);
				m.WriteU32(c.A0 + 0x24, c.S7);
				m.WriteU32(c.A0 + 0x28, c.FP);
				m.WriteU32(c.A0 + 0x48, c.S6);
				c.RA = 0x800857C4;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 0xC);
				c.S5 = m.ReadU32(c.S0 + 0x10);
				c.S3 = m.ReadU32(c.S0 + 0x14);
				c.S1 = m.ReadU32(c.S0 + 0x18);
				c.S7 = m.ReadU32(c.S0 + 0x24);
				c.FP = m.ReadU32(c.S0 + 0x28);
			}

			// The bit-reader state is written to the state block before calling 0x80084364 and
			// reloaded afterwards, because that call works on the copy in memory.
			c.A0 = c.S0;
			m.WriteU32(c.S0 + 0x24, c.S7);
			m.WriteU32(c.S0 + 0x28, c.FP);
			m.WriteU32(c.S0 + 0xC, c.S4);
			m.WriteU32(c.S0 + 0x10, c.S5);
			m.WriteU32(c.S0 + 0x14, c.S3);
			m.WriteU32(c.S0 + 0x18, c.S1);
			c.RA = 0x80085800;
			Dispatcher.Call(c, m, 0x80084364);
			c.S7 = m.ReadU32(c.S0 + 0x24);
			c.FP = m.ReadU32(c.S0 + 0x28);
			c.S4 = m.ReadU32(c.S0 + 0xC);
			c.S5 = m.ReadU32(c.S0 + 0x10);
			c.S3 = m.ReadU32(c.S0 + 0x14);
			c.S1 = m.ReadU32(c.S0 + 0x18);
			c.T1 = m.ReadU32(c.SP + 0xA18);
			// When the word at SP+0xA18 is zero, control continues at 0x80084B5C without setting a
			// return address. Otherwise the saved registers are restored and the 0xA68-byte frame
			// is released.
			if (c.T1 == 0U)
			{
				c.S6 = c.S3 & 0x1;
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 0x80084B5C);
				return;
			}

			c.S6 = c.S3 & 0x1;
			c.RA = m.ReadU32(c.SP + 0xA64);
			c.FP = m.ReadU32(c.SP + 0xA60);
			c.S7 = m.ReadU32(c.SP + 0xA5C);
			c.S6 = m.ReadU32(c.SP + 0xA58);
			c.S5 = m.ReadU32(c.SP + 0xA54);
			c.S4 = m.ReadU32(c.SP + 0xA50);
			c.S3 = m.ReadU32(c.SP + 0xA4C);
			c.S2 = m.ReadU32(c.SP + 0xA48);
			c.S1 = m.ReadU32(c.SP + 0xA44);
			c.S0 = m.ReadU32(c.SP + 0xA40);
			c.SP = c.SP + 0xA68;
		}
	}
}
