/*
 * Four entry points that each resume a shared routine at a different point, working on the
 * emulated registers in CpuContext and on memory through IMemory. Each one picks a state code in
 * FP and a selector in S3, usually with an optional callback held in S5. A selector from 1 to 7
 * indexes a word table, and the word found there chooses one of several helper calls on the byte
 * at S1+603. Every path that is not handed off to Dispatcher then runs the same tail. The tail
 * stores the results into the record pointed to by the stack word at SP+72 and into the block at
 * S1. It then restores the saved registers and releases the 72-byte stack frame.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
	public static partial class GranTurismo2
	{
		/// <summary>
		/// Sets S3 to 1 before the shared tail. If S3 is already nonzero, it skips every write and
		/// only restores the saved registers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8007EC08(CpuContext c, IMemory m)
		{
			if (c.S3 != 0)
			{
				c.S3 = 1;
			}
			else
			{
				c.S3 = 1;
				// A nonzero stack word at SP+20 skips the table stage, and the tail stores go
				// ahead with S4 unchanged.
				c.T0 = m.ReadU32(c.SP + 20);
				if (c.T0 != 0)
				{
					c.V1 = c.S3 - 1;
				}
				else
				{
					c.V1 = c.S3 - 1;
					c.S0 = (uint)m.ReadU8(c.S1 + 603);
					// V1 is unsigned, so a selector of 0 wraps to 4294967295 and fails the `< 7`
					// test. Only selectors 1 to 7 reach the table. Here S3 is 1, so V1 is 0.
					c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
					if (c.V0 == 0)
					{
						c.V0 = 2148073472;
					}
					else
					{
						c.V0 = 2148073472;
						c.V0 = c.V0 + 1496;
						// Entries are 4 bytes wide. For example, S3 = 3 gives V1 = 2, which reads
						// the word at 2148073472 + 1496 + 8.
						c.V1 = c.V1 << 2;
						c.V1 = c.V1 + c.V0;
						c.V0 = m.ReadU32(c.V1);
						// Known table words jump to the local helper sequences. Any other word is
						// treated as a code address and handed to Dispatcher.
						switch (c.V0)
						{
							case 2148003612:
								goto L_8007EC5C;
							case 2148003640:
								goto L_8007EC78;
							case 2148003596:
								goto L_8007EC44;
							case 2148003668:
								goto L_8007ECA8;
							case 2148003708:
								goto L_8007ECBC;
							case 2148003740:
								goto L_8007ECD4;
							case 2148003580:
								goto L_8007EC2C;
						}
						
						// This path returns without the tail stores or the register restore.
						Dispatcher.Call(c, m, c.V0);
						return;
						L_8007EC2C:
						c.A0 = c.S0;
						c.RA = 2148003588;
						Dispatcher.Call(c, m, 2148036152);
						goto L_8007ECEC;
						L_8007EC44:
						c.A0 = c.S0;
						c.RA = 2148003604;
						Dispatcher.Call(c, m, 2148036088);
						goto L_8007ECEC;
						L_8007EC5C:
						c.A0 = c.S0;
						c.A3 = m.ReadU32(c.SP + 72);
						c.A1 = 0;
						// A2 points 1292 bytes into the record addressed by the stack word at
						// SP+72, which lies just above this 72-byte frame.
						c.A2 = c.A3 + 1292;
						c.RA = 2148003632;
						Dispatcher.Call(c, m, 2148036168);
						goto L_8007ECEC;
						L_8007EC78:
						c.A0 = c.S0;
						c.T0 = m.ReadU32(c.SP + 72);
						c.A1 = c.S7 + 16;
						c.A2 = c.T0 + 1292;
						c.RA = 2148003660;
						Dispatcher.Call(c, m, 2148036168);
						goto L_8007ECEC;
						L_8007ECA8:
						c.A0 = c.S1;
						c.A1 = c.S7 + 1;
						c.RA = 2148003680;
						// Two-step case: the first call receives S1 and S7 + 1, and its V0 result
						// becomes A1 for the call at 2148036168.
						Dispatcher.Call(c, m, 2148017740);
						c.A0 = c.S0;
						c.A3 = m.ReadU32(c.SP + 72);
						c.A1 = c.V0;
						c.A2 = c.A3 + 1292;
						c.RA = 2148003700;
						Dispatcher.Call(c, m, 2148036168);
						goto L_8007ECEC;
						L_8007ECBC:
						c.T0 = m.ReadU32(c.SP + 24);
						c.A3 = m.ReadU32(c.SP + 28);
						c.A1 = m.ReadU32(c.T0);
						c.A2 = m.ReadU32(c.A3);
						c.A0 = c.S0;
						c.RA = 2148003732;
						Dispatcher.Call(c, m, 2148036168);
						goto L_8007ECEC;
						L_8007ECD4:
						c.T0 = m.ReadU32(c.SP + 24);
						c.A3 = m.ReadU32(c.SP + 28);
						c.A1 = m.ReadU32(c.T0);
						c.A2 = m.ReadU32(c.A3);
						c.A0 = c.S0;
						c.RA = 2148003764;
						// Same arguments as the case above, but sent to the helper at 2148036184.
						Dispatcher.Call(c, m, 2148036184);
						// A nonzero helper result clears S4, which the tail stores as the halfword
						// at record offset 56.
						L_8007ECEC:
						if (c.V0 != 0)
						{
							c.S4 = 0;
						}
					}
				}
				// Bits 0 to 7 of the stack word at SP+16 go to record offset 58.
				c.A3 = (uint)m.ReadU8(c.SP + 16);
				c.T0 = m.ReadU32(c.SP + 72);
				c.V0 = 1;
				m.WriteU8(c.T0 + 58, (byte)c.A3);
				m.WriteU16(c.T0 + 56, (ushort)c.S4);
				// The block at S1 receives the selector at +609, the state code at +610 and S7 at
				// +4.
				m.WriteU8(c.S1 + 609, (byte)c.S3);
				m.WriteU8(c.S1 + 610, (byte)c.FP);
				// A state code of 1 leaves +605 and the counter at +611 unchanged. Any other code
				// records itself at +605 and resets the counter to 0.
				if (c.FP == c.V0)
				{
					m.WriteU32(c.S1 + 4, c.S7);
				}
				else
				{
					m.WriteU32(c.S1 + 4, c.S7);
					m.WriteU8(c.S1 + 605, (byte)c.FP);
					m.WriteU8(c.S1 + 611, (byte)0);
				}
			}
			// Every read here is relative to the current SP, so SP can only be moved after the
			// last restore.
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
			c.SP = c.SP + 72;
		}

		/// <summary>
		/// Counts retries in the byte at S1+611. The stored value wraps at 256, and the old value
		/// stays in S0. For example, an old count of 1 stores 2 and still passes the `&lt; 2` test.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8007EC18(CpuContext c, IMemory m)
		{
			c.V0 = (uint)m.ReadU8(c.S1 + 611);
			c.S0 = c.V0 & 255;
			c.V0 = c.V0 + 1;
			m.WriteU8(c.S1 + 611, (byte)c.V0);
			// While the old count is below 2, FP becomes 1 and S3 keeps the value it had on entry.
			c.V0 = (uint)(c.S0 < 2 ? 1 : 0);
			if (c.V0 != 0)
			{
				c.S4 = 0;
			}
			else
			{
				// Otherwise FP is 5. If S5 is nonzero it is called as a function address with A0 =
				// 5 and the two stack words at SP+24 and SP+28.
				if (c.S5 == 0)
				{
					c.FP = 5;
					goto L_8007EC60;
				}
				c.FP = 5;
				c.A1 = m.ReadU32(c.SP + 24);
				c.A2 = m.ReadU32(c.SP + 28);
				c.A0 = c.FP;
				c.RA = 2148002904;
				Dispatcher.Call(c, m, c.S5);
				// A nonzero callback result becomes the selector, with FP = 1. A zero result, or
				// no callback, falls through to the reset at L_8007EC60.
				c.S3 = c.V0;
				if (c.S3 == 0)
				{
					goto L_8007EC60;
				}
			}
			c.FP = 1;
			goto L_8007EC68;
			L_8007EC60:
			c.V0 = (uint)m.ReadU8(c.S1 + 604);
			if (c.V0 != 0)
			{
				c.S4 = 0;
			}
			else
			{
				c.S4 = 0;
				c.T0 = m.ReadU32(c.SP + 16);
				c.T0 = c.T0 ^ 1;
				m.WriteU32(c.SP + 16, c.T0);
			}
			// Both S4 and S3 end as 0. With a zero selector the table stage is skipped, so FP
			// stays 5.
			c.S3 = c.S4;
			L_8007EC68:
			c.T0 = m.ReadU32(c.SP + 20);
			if (c.T0 != 0)
			{
				c.V1 = c.S3 - 1;
			}
			else
			{
				c.V1 = c.S3 - 1;
				c.S0 = (uint)m.ReadU8(c.S1 + 603);
				c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
				if (c.V0 == 0)
				{
					c.V0 = 2148073472;
				}
				else
				{
					c.V0 = 2148073472;
					c.V0 = c.V0 + 1496;
					c.V1 = c.V1 << 2;
					c.V1 = c.V1 + c.V0;
					c.V0 = m.ReadU32(c.V1);
					switch (c.V0)
					{
						case 2148003596:
							goto L_8007ECF4;
						case 2148003580:
							goto L_8007ECDC;
						case 2148003612:
							goto L_8007ED0C;
						case 2148003640:
							goto L_8007ED5C;
						case 2148003668:
							goto L_8007ED80;
						case 2148003708:
							goto L_8007EDD4;
						case 2148003740:
							goto L_8007EDEC;
					}
					
					Dispatcher.Call(c, m, c.V0);
					return;
					L_8007ECDC:
					c.A0 = c.S0;
					c.RA = 2148003588;
					Dispatcher.Call(c, m, 2148036152);
					goto L_8007EE04;
					L_8007ECF4:
					c.A0 = c.S0;
					c.RA = 2148003604;
					Dispatcher.Call(c, m, 2148036088);
					goto L_8007EE04;
					L_8007ED0C:
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = 0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003632;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED5C:
					c.A0 = c.S0;
					c.T0 = m.ReadU32(c.SP + 72);
					c.A1 = c.S7 + 16;
					c.A2 = c.T0 + 1292;
					c.RA = 2148003660;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED80:
					c.A0 = c.S1;
					c.A1 = c.S7 + 1;
					c.RA = 2148003680;
					Dispatcher.Call(c, m, 2148017740);
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = c.V0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003700;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDD4:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003732;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDEC:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003764;
					Dispatcher.Call(c, m, 2148036184);
					L_8007EE04:
					if (c.V0 != 0)
					{
						c.S4 = 0;
					}
				}
			}
			// Same tail as in entry_8007EC08. FP is 1 or 5 here, and a code of 5 resets the
			// counter at S1+611.
			c.A3 = (uint)m.ReadU8(c.SP + 16);
			c.T0 = m.ReadU32(c.SP + 72);
			c.V0 = 1;
			m.WriteU8(c.T0 + 58, (byte)c.A3);
			m.WriteU16(c.T0 + 56, (ushort)c.S4);
			m.WriteU8(c.S1 + 609, (byte)c.S3);
			m.WriteU8(c.S1 + 610, (byte)c.FP);
			if (c.FP == c.V0)
			{
				m.WriteU32(c.S1 + 4, c.S7);
			}
			else
			{
				m.WriteU32(c.S1 + 4, c.S7);
				m.WriteU8(c.S1 + 605, (byte)c.FP);
				m.WriteU8(c.S1 + 611, (byte)0);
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
			c.SP = c.SP + 72;
		}
		
		/// <summary>
		/// Uses the same counter as entry_8007EC18, but when the old count is below 2 it hands
		/// control to the code at 2148002916 instead of finishing the routine here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8007EC6C(CpuContext c, IMemory m)
		{
			c.V0 = (uint)m.ReadU8(c.S1 + 611);
			c.S0 = c.V0 & 255;
			c.V0 = c.V0 + 1;
			m.WriteU8(c.S1 + 611, (byte)c.V0);
			c.V0 = (uint)(c.S0 < 2 ? 1 : 0);
			if (c.V0 != 0)
			{
				c.S4 = 0;
				// Irq.Poll runs before the hand-off, and this method's tail and register restore
				// are skipped.
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 2148002916);
				return;
			}
			c.S4 = 0;
			if (c.S5 == 0)
			{
				c.FP = 4;
			}
			else
			{
				// The state code is 4, and the callback receives it in A0. The callback's result
				// is not used as the selector.
				c.FP = 4;
				c.A1 = m.ReadU32(c.SP + 24);
				c.A2 = m.ReadU32(c.SP + 28);
				c.A0 = c.FP;
				c.RA = 2148002980;
				Dispatcher.Call(c, m, c.S5);
			}
			c.V0 = (uint)m.ReadU8(c.S1 + 604);
			if (c.V0 != 0)
			{
				c.S4 = 0;
			}
			else
			{
				c.S4 = 0;
				c.T0 = m.ReadU32(c.SP + 16);
				c.T0 = c.T0 ^ 1;
				m.WriteU32(c.SP + 16, c.T0);
			}
			// The selector is always 0 at this point, after the same S1+604 check and bit flip as
			// in entry_8007EC18.
			c.S3 = c.S4;
			c.T0 = m.ReadU32(c.SP + 20);
			if (c.T0 != 0)
			{
				c.V1 = c.S3 - 1;
			}
			else
			{
				c.V1 = c.S3 - 1;
				c.S0 = (uint)m.ReadU8(c.S1 + 603);
				c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
				if (c.V0 == 0)
				{
					c.V0 = 2148073472;
				}
				else
				{
					c.V0 = 2148073472;
					c.V0 = c.V0 + 1496;
					c.V1 = c.V1 << 2;
					c.V1 = c.V1 + c.V0;
					c.V0 = m.ReadU32(c.V1);
					switch (c.V0)
					{
						case 2148003612:
							goto L_8007ED0C;
						case 2148003640:
							goto L_8007ED5C;
						case 2148003596:
							goto L_8007ECF4;
						case 2148003668:
							goto L_8007ED80;
						case 2148003708:
							goto L_8007EDD4;
						case 2148003740:
							goto L_8007EDEC;
						case 2148003580:
							goto L_8007ECDC;
					}
					
					Dispatcher.Call(c, m, c.V0);
					return;
					L_8007ECDC:
					c.A0 = c.S0;
					c.RA = 2148003588;
					Dispatcher.Call(c, m, 2148036152);
					goto L_8007EE04;
					L_8007ECF4:
					c.A0 = c.S0;
					c.RA = 2148003604;
					Dispatcher.Call(c, m, 2148036088);
					goto L_8007EE04;
					L_8007ED0C:
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = 0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003632;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED5C:
					c.A0 = c.S0;
					c.T0 = m.ReadU32(c.SP + 72);
					c.A1 = c.S7 + 16;
					c.A2 = c.T0 + 1292;
					c.RA = 2148003660;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED80:
					c.A0 = c.S1;
					c.A1 = c.S7 + 1;
					c.RA = 2148003680;
					Dispatcher.Call(c, m, 2148017740);
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = c.V0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003700;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDD4:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003732;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDEC:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003764;
					Dispatcher.Call(c, m, 2148036184);
					L_8007EE04:
					if (c.V0 != 0)
					{
						c.S4 = 0;
					}
				}
			}
			c.A3 = (uint)m.ReadU8(c.SP + 16);
			c.T0 = m.ReadU32(c.SP + 72);
			c.V0 = 1;
			m.WriteU8(c.T0 + 58, (byte)c.A3);
			m.WriteU16(c.T0 + 56, (ushort)c.S4);
			m.WriteU8(c.S1 + 609, (byte)c.S3);
			m.WriteU8(c.S1 + 610, (byte)c.FP);
			if (c.FP == c.V0)
			{
				m.WriteU32(c.S1 + 4, c.S7);
			}
			else
			{
				m.WriteU32(c.S1 + 4, c.S7);
				m.WriteU8(c.S1 + 605, (byte)c.FP);
				m.WriteU8(c.S1 + 611, (byte)0);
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
			c.SP = c.SP + 72;
		}

		/// <summary>
		/// Chooses the next step from S3: values 6 and 7 are retried through a helper, and every
		/// other value takes state code 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8007ECAC(CpuContext c, IMemory m)
		{
			c.V0 = (uint)(c.S3 < 8 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.FP = 2;
			}
			else
			{
				c.FP = 2;
				// S3 below 6 or above 7 goes straight to the callback with FP = 2.
				c.V0 = (uint)(c.S3 < 6 ? 1 : 0);
				if (c.V0 == 0)
				{
					// For selector 6 or 7 with a count at S1+611 of 2 or more, the retry is
					// skipped. A3 is not used again on that path.
					c.S0 = (uint)m.ReadU8(c.S1 + 611);
					c.V0 = (uint)(c.S0 < c.FP ? 1 : 0);
					if (c.V0 == 0)
					{
						c.A3 = 1;
					}
					else
					{
						c.A3 = 1;
						c.A0 = (uint)m.ReadU8(c.S1 + 603);
						// The skip flag at SP+20 is set before the helper call, so whatever code
						// resumes next bypasses the table stage.
						m.WriteU32(c.SP + 20, c.A3);
						c.RA = 2148003044;
						Dispatcher.Call(c, m, 2148036088);
						// A zero result hands off to 2148002916 without storing the count. A
						// nonzero result stores count + 1 and resumes at 2148002872. For example,
						// a count of 0 becomes 1.
						if (c.V0 == 0)
						{
							c.V0 = c.S0 + 1;
							Irq.Poll(c, m);
							Dispatcher.Call(c, m, 2148002916);
							return;
						}
						c.V0 = c.S0 + 1;
						m.WriteU8(c.S1 + 611, (byte)c.V0);
						Irq.Poll(c, m);
						Dispatcher.Call(c, m, 2148002872);
						return;
					}
				}
			}
			if (c.S5 == 0)
			{
				c.S3 = 2;
			}
			else
			{
				// The selector is forced to 2 both before and after the optional callback, so the
				// callback cannot change it.
				c.S3 = 2;
				c.A1 = m.ReadU32(c.SP + 24);
				c.A2 = m.ReadU32(c.SP + 28);
				c.A0 = c.FP;
				c.RA = 2148003084;
				Dispatcher.Call(c, m, c.S5);
				c.S3 = 2;
			}
			c.T0 = m.ReadU32(c.SP + 20);
			if (c.T0 != 0)
			{
				c.V1 = c.S3 - 1;
			}
			else
			{
				// With the selector at 2, V1 is 1, and the table stage reads the second entry, at
				// 2148073472 + 1496 + 4.
				c.V1 = c.S3 - 1;
				c.S0 = (uint)m.ReadU8(c.S1 + 603);
				c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
				if (c.V0 == 0)
				{
					c.V0 = 2148073472;
				}
				else
				{
					c.V0 = 2148073472;
					c.V0 = c.V0 + 1496;
					c.V1 = c.V1 << 2;
					c.V1 = c.V1 + c.V0;
					c.V0 = m.ReadU32(c.V1);
					switch (c.V0)
					{
						case 2148003612:
							goto L_8007ED0C;
						case 2148003640:
							goto L_8007ED5C;
						case 2148003668:
							goto L_8007ED80;
						case 2148003596:
							goto L_8007ECF4;
						case 2148003708:
							goto L_8007EDD4;
						case 2148003740:
							goto L_8007EDEC;
						case 2148003580:
							goto L_8007ECDC;
					}
					
					Dispatcher.Call(c, m, c.V0);
					return;
					L_8007ECDC:
					c.A0 = c.S0;
					c.RA = 2148003588;
					Dispatcher.Call(c, m, 2148036152);
					goto L_8007EE04;
					L_8007ECF4:
					c.A0 = c.S0;
					c.RA = 2148003604;
					Dispatcher.Call(c, m, 2148036088);
					goto L_8007EE04;
					L_8007ED0C:
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = 0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003632;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED5C:
					c.A0 = c.S0;
					c.T0 = m.ReadU32(c.SP + 72);
					c.A1 = c.S7 + 16;
					c.A2 = c.T0 + 1292;
					c.RA = 2148003660;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007ED80:
					c.A0 = c.S1;
					c.A1 = c.S7 + 1;
					c.RA = 2148003680;
					Dispatcher.Call(c, m, 2148017740);
					c.A0 = c.S0;
					c.A3 = m.ReadU32(c.SP + 72);
					c.A1 = c.V0;
					c.A2 = c.A3 + 1292;
					c.RA = 2148003700;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDD4:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003732;
					Dispatcher.Call(c, m, 2148036168);
					goto L_8007EE04;
					L_8007EDEC:
					c.T0 = m.ReadU32(c.SP + 24);
					c.A3 = m.ReadU32(c.SP + 28);
					c.A1 = m.ReadU32(c.T0);
					c.A2 = m.ReadU32(c.A3);
					c.A0 = c.S0;
					c.RA = 2148003764;
					Dispatcher.Call(c, m, 2148036184);
					L_8007EE04:
					if (c.V0 != 0)
					{
						c.S4 = 0;
					}
				}
			}
			// FP is 2 here, so the tail also writes 2 to S1+605 and resets the counter at S1+611.
			c.A3 = (uint)m.ReadU8(c.SP + 16);
			c.T0 = m.ReadU32(c.SP + 72);
			c.V0 = 1;
			m.WriteU8(c.T0 + 58, (byte)c.A3);
			m.WriteU16(c.T0 + 56, (ushort)c.S4);
			m.WriteU8(c.S1 + 609, (byte)c.S3);
			m.WriteU8(c.S1 + 610, (byte)c.FP);
			if (c.FP == c.V0)
			{
				m.WriteU32(c.S1 + 4, c.S7);
			}
			else
			{
				m.WriteU32(c.S1 + 4, c.S7);
				m.WriteU8(c.S1 + 605, (byte)c.FP);
				m.WriteU8(c.S1 + 611, (byte)0);
			}
			// Restores the registers and releases the 72-byte frame. The stack word at SP+72 is
			// not touched.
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
			c.SP = c.SP + 72;
		}
	}
}
