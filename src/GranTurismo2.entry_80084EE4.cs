/*
 * Decodes a run of variable-length codes from a bit stream of 16-bit halfwords into a table of
 * 32-bit entries, then builds three lookup tables from those entries through 0x80083E00 and hands
 * off to 0x80084364. Bit-reader state lives in registers: S3 is the bit buffer, S1 the bit count,
 * S4 the read pointer and S5 the end pointer. These are copied into the structure at S0, at
 * offsets 12 to 40 and 72, whenever called code may need them. Two callbacks stored in that
 * structure can run mid-decode: the word at offset 0 is checked after each table build, and the
 * word at offset 4 is called when S4 reaches S5; both return the structure pointer to continue
 * with. The method runs inside a 2664-byte frame set up before it, reads counts and an output
 * pointer from fixed frame slots, and restores the saved registers on exit.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Entered with S2 counting entries already read; fewer than 19 sends control back to
    /// 0x80084EC4, otherwise the first table is built and the main decode loop runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084EE4(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		c.V0 = unchecked((uint)((((int)(c.S2)) < ((int)19))?1:0));
		if (unchecked((int)(c.V0))!=0)
		{
			c.T1 = 2148139008u;
			// Irq.Poll is called at each loop back-edge and before each tail jump, so pending
			// interrupts are polled during long decodes.
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 0x80084EC4);
			return;
		}
		c.T1 = 2148139008u;
		// First build takes 19 values from SP+40, with both A2 and A3 set to 19. It passes zeros
		// in the first two stack argument slots, S0+56 and S0+64 as output slots and 7 as the last
		// argument. The decode loop later reads S0+56 as the table base and S0+64 as its index
		// width.
		c.A0 = c.S0;
		c.A1 = c.SP+40u;
		c.A2 = 19u;
		c.A3 = c.A2;
		c.V0 = c.S0+56;
		m.WriteU32(c.SP+24, c.V0);
		c.V0 = c.S0+64;
		m.WriteU32(c.SP+28, c.V0);
		c.V0 = 7u;
		m.WriteU32(c.SP+16, 0u);
		m.WriteU32(c.SP+20, 0u);
		m.WriteU32(c.SP+32, c.V0);
		c.RA = 0x80084F24u;
		Dispatcher.Call(c, m, 0x80083E00u);
        // A nonzero word at offset 0 is called with the structure in A0. The reader registers are
        // flushed first and reloaded from the pointer it returns, because that call may replace
        // the structure or its contents.
        c.V0 = m.ReadU32(c.S0+0);
		c.A0 = c.S0;
		if (c.V0!=0)
		{
			m.WriteU32(c.A0+12, c.S4);
			m.WriteU32(c.A0+16, c.S5);
			m.WriteU32(c.A0+20, c.S3);
			m.WriteU32(c.A0+24, c.S1);
			m.WriteU32(c.A0+36, c.S7);
			m.WriteU32(c.A0+40, c.FP);
			m.WriteU32(c.A0+72, c.S6);
			c.RA = 0x80084F54u;
			Dispatcher.Call(c, m, c.V0);
			c.S0 = c.V0;
			c.S4 = m.ReadU32(c.S0+12);
			c.S5 = m.ReadU32(c.S0+16);
			c.S3 = m.ReadU32(c.S0+20);
			c.S1 = m.ReadU32(c.S0+24);
			c.S7 = m.ReadU32(c.S0+36);
			c.FP = m.ReadU32(c.S0+40);
			c.S6 = m.ReadU32(c.S0+72);
		}
		// Sets up the loop. The total entry count is the frame words at SP+2600 plus SP+2596, kept
		// at SP+2592. The index mask is (1 << width) - 1 with the width from S0+64, so a width of
		// 7 gives 127. A3 is the last literal value, starting at 0, and S2 counts the entries
		// written.
		c.A3 = 0u;
		c.T1 = m.ReadU32(c.SP+2600);
		c.T0 = m.ReadU32(c.SP+2596);
		c.V0 = 1u;
		c.T1 = c.T1+c.T0;
		m.WriteU32(c.SP+2592, c.T1);
		c.V1 = m.ReadU32(c.S0+64);
		c.T0 = m.ReadU32(c.SP+2592);
		c.V0 = c.V0<<((int)((c.V1)&31));
		c.V0 = unchecked(c.V0-1u);
		m.WriteU32(c.SP+2588, c.V0);
		c.T1 = m.ReadU32(c.S0+56);
		c.S2 = c.A3;
		m.WriteU32(c.SP+2580, c.T1);
		// A total of zero or less skips decoding entirely.
		if (unchecked((int)(c.T0)>0))
		{
			c.A1 = m.ReadU32(c.SP+2604);
			while (true)
			{
				// Table entries are 8 bytes each. The masked low bits of S3 pick an entry, its
				// byte at offset 6 is how many bits the code took, and its halfword at offset 4 is
				// the decoded symbol.
				c.T1 = m.ReadU32(c.SP+2588);
				c.T0 = m.ReadU32(c.SP+2580);
				c.V0 = c.S3&c.T1;
				c.V0 = c.V0<<3;
				c.A2 = c.T0+c.V0;
				c.V1 = (uint)(m.ReadU8(c.A2+6));
				c.S1 = unchecked(c.S1-c.V1);
				c.S3 = c.S3>>((int)((c.V1)&31));
				// A negative count means the buffer ran short, so 16 is added back and the next
				// halfword is ORed in at that bit position. For example, 3 bits left minus a 5-bit
				// code gives -2, which becomes 14, so the halfword lands at bit 14.
				if (unchecked((int)(c.S1)<0))
				{
					c.S1 = unchecked(c.S1+16u);
					// At the end of the input, the callback at offset 4 runs with the state
					// flushed and S5 stored as both read and end pointer. A1, A2 and A3 are parked
					// in frame slots across the call because the loop still needs them.
					if (c.S4==c.S5)
					{
						c.V0 = m.ReadU32(c.S0+4);
						c.A0 = c.S0;
						m.WriteU32(c.A0+12, c.S5);
						m.WriteU32(c.A0+16, c.S5);
						m.WriteU32(c.A0+20, c.S3);
						m.WriteU32(c.A0+24, c.S1);
						m.WriteU32(c.A0+36, c.S7);
						m.WriteU32(c.A0+40, c.FP);
						m.WriteU32(c.A0+72, c.S6);
						m.WriteU32(c.SP+2612, c.A1);
						m.WriteU32(c.SP+2616, c.A2);
						m.WriteU32(c.SP+2620, c.A3);
						c.RA = 0x80085018u;
						Dispatcher.Call(c, m, c.V0);
						c.S0 = c.V0;
						c.S4 = m.ReadU32(c.S0+12);
						c.S5 = m.ReadU32(c.S0+16);
						c.S3 = m.ReadU32(c.S0+20);
						c.S1 = m.ReadU32(c.S0+24);
						c.S7 = m.ReadU32(c.S0+36);
						c.FP = m.ReadU32(c.S0+40);
						c.S6 = m.ReadU32(c.S0+72);
						c.A3 = m.ReadU32(c.SP+2620);
						c.A2 = m.ReadU32(c.SP+2616);
						c.A1 = m.ReadU32(c.SP+2612);
					}
					c.V0 = (uint)(m.ReadU16(c.S4+0));
					c.S4 = unchecked(c.S4+2u);
					c.V0 = c.V0<<((int)((c.S1)&31));
					c.S3 = c.S3|c.V0;
				}
				// Symbols below 16 become the next entry directly and are kept in A3 so a later 16
				// can repeat them.
				c.V1 = (uint)(m.ReadU16(c.A2+4));
				c.V0 = unchecked((uint)((((int)(c.V1)) < ((int)16))?1:0));
				if (unchecked((int)(c.V0))!=0)
				{
					c.V0 = 16u;
					c.A3 = c.V1;
					m.WriteU32(c.A1+0, c.V1);
					c.A1 = unchecked(c.A1+4u);
					c.S2 = unchecked(c.S2+1u);
				}
				else
				{
					c.V0 = 16u;
					// Symbol 16 reads 2 extra bits and repeats A3. V1 starts at extra+2 and the
					// loop exits once it wraps to all ones, so it writes extra+3 entries, 3 to 6.
					// Writes go to the pointer at SP+2604 plus S2 times 4, and S2 grows by one per
					// write.
					c.S6 = c.S3&3u;
					if (unchecked((int)(c.V1)==(int)(c.V0)))
					{
						c.S1 = unchecked(c.S1-2u);
						c.S3 = c.S3>>2;
						if (unchecked((int)(c.S1)<0))
						{
							c.S1 = unchecked(c.S1+16u);
							if (c.S4==c.S5)
							{
								c.V0 = m.ReadU32(c.S0+4);
								c.A0 = c.S0;
								m.WriteU32(c.A0+12, c.S5);
								m.WriteU32(c.A0+16, c.S5);
								m.WriteU32(c.A0+20, c.S3);
								m.WriteU32(c.A0+24, c.S1);
								m.WriteU32(c.A0+36, c.S7);
								m.WriteU32(c.A0+40, c.FP);
								m.WriteU32(c.A0+72, c.S6);
								m.WriteU32(c.SP+2612, c.A1);
								m.WriteU32(c.SP+2620, c.A3);
								c.RA = 0x800850C8u;
								Dispatcher.Call(c, m, c.V0);
								c.S0 = c.V0;
								c.S4 = m.ReadU32(c.S0+12);
								c.S5 = m.ReadU32(c.S0+16);
								c.S3 = m.ReadU32(c.S0+20);
								c.S1 = m.ReadU32(c.S0+24);
								c.S7 = m.ReadU32(c.S0+36);
								c.FP = m.ReadU32(c.S0+40);
								c.S6 = m.ReadU32(c.S0+72);
								c.A3 = m.ReadU32(c.SP+2620);
								c.A1 = m.ReadU32(c.SP+2612);
							}
							c.V0 = (uint)(m.ReadU16(c.S4+0));
							c.S4 = unchecked(c.S4+2u);
							c.V0 = c.V0<<((int)((c.S1)&31));
							c.S3 = c.S3|c.V0;
						}
						c.V1 = unchecked(c.S6+2u);
						c.T1 = 0xFFFFFFFFu;
						c.V0 = c.S2<<2;
						if (c.V1 != c.T1)
						{
							c.A0 = c.T1;
							c.T0 = m.ReadU32(c.SP+2604);
							c.V0 = c.V0+c.T0;
							while (true)
							{
								m.WriteU32(c.V0+0, c.A3);
								c.V0 = unchecked(c.V0+4u);
								c.A1 = unchecked(c.A1+4u);
								c.V1 = unchecked(c.V1-1u);
								if (c.V1 == c.A0) break;
								c.S2 = unchecked(c.S2+1u);
								Irq.Poll(c, m);
							}
							c.S2 = unchecked(c.S2+1u);
						}
					}
					else
					{
						// Symbol 17 reads 3 extra bits and writes extra+3 zeros, 3 to 10. The 127
						// mask taken first is only kept for the symbols handled in the else
						// branch.
						c.V0 = 17u;
						c.S6 = c.S3&127u;
						if (unchecked((int)(c.V1)==(int)(c.V0)))
						{
							c.S6 = c.S3&7u;
							c.S1 = unchecked(c.S1-3u);
							c.S3 = c.S3>>3;
							if (unchecked((int)(c.S1)<0))
							{
								c.S1 = unchecked(c.S1+16u);
								if (c.S4==c.S5)
								{
									c.V0 = m.ReadU32(c.S0+4);
									c.A0 = c.S0;
									m.WriteU32(c.A0+12, c.S5);
									m.WriteU32(c.A0+16, c.S5);
									m.WriteU32(c.A0+20, c.S3);
									m.WriteU32(c.A0+24, c.S1);
									m.WriteU32(c.A0+36, c.S7);
									m.WriteU32(c.A0+40, c.FP);
									m.WriteU32(c.A0+72, c.S6);
									m.WriteU32(c.SP+2612, c.A1);
									c.RA = 0x80085190u;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0+12);
									c.S5 = m.ReadU32(c.S0+16);
									c.S3 = m.ReadU32(c.S0+20);
									c.S1 = m.ReadU32(c.S0+24);
									c.S7 = m.ReadU32(c.S0+36);
									c.FP = m.ReadU32(c.S0+40);
									c.S6 = m.ReadU32(c.S0+72);
									c.A1 = m.ReadU32(c.SP+2612);
								}
								c.V0 = (uint)(m.ReadU16(c.S4+0));
								c.S4 = unchecked(c.S4+2u);
								c.V0 = c.V0<<((int)((c.S1)&31));
								c.S3 = c.S3|c.V0;
							}
							c.V1 = unchecked(c.S6+2u);
							c.T1 = 0xFFFFFFFFu;
							c.V0 = c.S2<<2;
							if (c.V1 != c.T1)
							{
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP+2604);
								c.V0 = c.V0+c.T0;
								while (true)
								{
									m.WriteU32(c.V0+0, 0u);
									c.V0 = unchecked(c.V0+4u);
									c.A1 = unchecked(c.A1+4u);
									c.V1 = unchecked(c.V1-1u);
									if (c.V1 == c.A0) break;
									c.S2 = unchecked(c.S2+1u);
									Irq.Poll(c, m);
								}
								c.S2 = unchecked(c.S2+1u);
							}
							// After a zero run A3 is reset, so a following 16 repeats zero.
							c.A3 = 0u;
						}
						else
						{
							// Symbols above 17 read 7 extra bits and write extra+11 zeros, 11 to
							// 138. For example, extra 5 gives V1 = 15 and therefore 16 writes.
							c.S1 = unchecked(c.S1-7u);
							c.S3 = c.S3>>7;
							if (unchecked((int)(c.S1)<0))
							{
								c.S1 = unchecked(c.S1+16u);
								if (c.S4==c.S5)
								{
									c.V0 = m.ReadU32(c.S0+4);
									c.A0 = c.S0;
									m.WriteU32(c.A0+12, c.S5);
									m.WriteU32(c.A0+16, c.S5);
									m.WriteU32(c.A0+20, c.S3);
									m.WriteU32(c.A0+24, c.S1);
									m.WriteU32(c.A0+36, c.S7);
									m.WriteU32(c.A0+40, c.FP);
									m.WriteU32(c.A0+72, c.S6);
									m.WriteU32(c.SP+2612, c.A1);
									c.RA = 0x80085244u;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0+12);
									c.S5 = m.ReadU32(c.S0+16);
									c.S3 = m.ReadU32(c.S0+20);
									c.S1 = m.ReadU32(c.S0+24);
									c.S7 = m.ReadU32(c.S0+36);
									c.FP = m.ReadU32(c.S0+40);
									c.S6 = m.ReadU32(c.S0+72);
									c.A1 = m.ReadU32(c.SP+2612);
								}
								c.V0 = (uint)(m.ReadU16(c.S4+0));
								c.S4 = unchecked(c.S4+2u);
								c.V0 = c.V0<<((int)((c.S1)&31));
								c.S3 = c.S3|c.V0;
							}
							c.V1 = unchecked(c.S6+10u);
							c.T1 = 0xFFFFFFFFu;
							c.V0 = c.S2<<2;
							if (c.V1 != c.T1)
							{
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP+2604);
								c.V0 = c.V0+c.T0;
								while (true)
								{
									m.WriteU32(c.V0+0, 0u);
									c.V0 = unchecked(c.V0+4u);
									c.A1 = unchecked(c.A1+4u);
									c.V1 = unchecked(c.V1-1u);
									if (c.V1 == c.A0) break;
									c.S2 = unchecked(c.S2+1u);
									Irq.Poll(c, m);
								}
								c.S2 = unchecked(c.S2+1u);
							}
							c.A3 = 0u;
						}
					}
				}
				// Decoding stops once S2 is no longer below the total at SP+2592.
				c.T1 = m.ReadU32(c.SP+2592);
				c.V0 = unchecked((uint)((((int)(c.S2)) < ((int)(c.T1)))?1:0));
				if (unchecked((int)(c.V0))==0) break;
				Irq.Poll(c, m);
			}
		}
		c.V0 = m.ReadU32(c.S0+0);
		c.A0 = c.S0;
		if (c.V0!=0)
		{
			m.WriteU32(c.A0+12, c.S4);
			m.WriteU32(c.A0+16, c.S5);
			m.WriteU32(c.A0+20, c.S3);
			m.WriteU32(c.A0+24, c.S1);
			m.WriteU32(c.A0+36, c.S7);
			m.WriteU32(c.A0+40, c.FP);
			m.WriteU32(c.A0+72, c.S6);
			c.RA = 0x800852F8u;
			Dispatcher.Call(c, m, c.V0);
			c.S0 = c.V0;
			c.S4 = m.ReadU32(c.S0+12);
			c.S5 = m.ReadU32(c.S0+16);
			c.S3 = m.ReadU32(c.S0+20);
			c.S1 = m.ReadU32(c.S0+24);
			c.S7 = m.ReadU32(c.S0+36);
			c.FP = m.ReadU32(c.S0+40);
			c.S6 = m.ReadU32(c.S0+72);
		}
		// Second build takes the first SP+2600 entries with A3 = 257. The stack slots hold two
		// addresses at fixed offsets from 0x800A0000, the same S0+56 and S0+64 outputs, and 9 as
		// the last argument. The word at S0+44 is copied to S0+52 just before the call.
		c.A0 = c.S0;
		c.A1 = c.SP+40u;
		c.A2 = m.ReadU32(c.SP+2600);
		c.V0 = m.ReadU32(c.S0+44);
		c.A3 = 257u;
		m.WriteU32(c.S0+52, c.V0);
		c.V0 = 2148139008u;
		c.V0 = c.V0+28608;
		m.WriteU32(c.SP+16, c.V0);
		c.V0 = 2148139008u;
		c.V0 = c.V0+28672;
		m.WriteU32(c.SP+20, c.V0);
		c.V0 = c.S0+56;
		m.WriteU32(c.SP+24, c.V0);
		c.V0 = c.S0+64;
		m.WriteU32(c.SP+28, c.V0);
		c.V0 = 9u;
		m.WriteU32(c.SP+32, c.V0);
		c.RA = 0x80085364u;
		Dispatcher.Call(c, m, 0x80083E00u);
        c.V0 = m.ReadU32(c.S0+0);
		c.A0 = c.S0;
		if (c.V0!=0)
		{
			m.WriteU32(c.A0+12, c.S4);
			m.WriteU32(c.A0+16, c.S5);
			m.WriteU32(c.A0+20, c.S3);
			m.WriteU32(c.A0+24, c.S1);
			m.WriteU32(c.A0+36, c.S7);
			m.WriteU32(c.A0+40, c.FP);
			m.WriteU32(c.A0+72, c.S6);
			c.RA = 0x80085394u;
			Dispatcher.Call(c, m, c.V0);
			c.S0 = c.V0;
			c.S4 = m.ReadU32(c.S0+12);
			c.S5 = m.ReadU32(c.S0+16);
			c.S3 = m.ReadU32(c.S0+20);
			c.S1 = m.ReadU32(c.S0+24);
			c.S7 = m.ReadU32(c.S0+36);
			c.FP = m.ReadU32(c.S0+40);
			c.S6 = m.ReadU32(c.S0+72);
		}
		// Third build takes the SP+2596 entries that follow the first group, starting at the base
		// plus SP+2600 times 4, with A3 = 0. It passes two more fixed addresses, outputs at S0+60
		// and S0+68, and 6 as the last argument.
		c.A0 = c.S0;
		c.A3 = 0u;
		c.V0 = 2148139008u;
		c.V0 = c.V0+28736;
		m.WriteU32(c.SP+16, c.V0);
		c.V0 = 2148139008u;
		c.T0 = m.ReadU32(c.SP+2600);
		c.T1 = m.ReadU32(c.SP+2604);
		c.A2 = m.ReadU32(c.SP+2596);
		c.V0 = c.V0+28796;
		m.WriteU32(c.SP+20, c.V0);
		c.V0 = c.S0+60;
		m.WriteU32(c.SP+24, c.V0);
		c.V0 = c.S0+68;
		m.WriteU32(c.SP+28, c.V0);
		c.V0 = 6u;
		m.WriteU32(c.SP+32, c.V0);
		c.A1 = c.T0<<2;
		c.A1 = c.T1+c.A1;
		c.RA = 0x80085794u;
		Dispatcher.Call(c, m, 0x80083E00u);
        c.V0 = m.ReadU32(c.S0+0);
		c.A0 = c.S0;
		// This reload leaves S6 as it was; S6 is set again from S3 below.
		if (c.V0!=0)
		{
			m.WriteU32(c.A0+12, c.S4);
			m.WriteU32(c.A0+16, c.S5);
			m.WriteU32(c.A0+20, c.S3);
			m.WriteU32(c.A0+24, c.S1);
			m.WriteU32(c.A0+36, c.S7);
			m.WriteU32(c.A0+40, c.FP);
			m.WriteU32(c.A0+72, c.S6);
			c.RA = 0x800857C4u;
			Dispatcher.Call(c, m, c.V0);
			c.S0 = c.V0;
			c.S4 = m.ReadU32(c.S0+12);
			c.S5 = m.ReadU32(c.S0+16);
			c.S3 = m.ReadU32(c.S0+20);
			c.S1 = m.ReadU32(c.S0+24);
			c.S7 = m.ReadU32(c.S0+36);
			c.FP = m.ReadU32(c.S0+40);
		}
		// The reader state is flushed before 0x80084364 and reloaded after it, because that
		// routine works on the structure's copy.
		c.A0 = c.S0;
		m.WriteU32(c.S0+36, c.S7);
		m.WriteU32(c.S0+40, c.FP);
		m.WriteU32(c.S0+12, c.S4);
		m.WriteU32(c.S0+16, c.S5);
		m.WriteU32(c.S0+20, c.S3);
		m.WriteU32(c.S0+24, c.S1);
		c.RA = 0x80085800u;
		Dispatcher.Call(c, m, 0x80084364u);
		c.S7 = m.ReadU32(c.S0+36);
		c.FP = m.ReadU32(c.S0+40);
		c.S4 = m.ReadU32(c.S0+12);
		c.S5 = m.ReadU32(c.S0+16);
		c.S3 = m.ReadU32(c.S0+20);
		c.S1 = m.ReadU32(c.S0+24);
		// A zero in frame slot SP+2584 jumps on to 0x80084B5C with S6 holding the lowest buffered
		// bit. Otherwise the saved registers are restored and the 2664-byte frame is released.
		c.T1 = m.ReadU32(c.SP+2584);
		if (c.T1==0)
		{
			c.S6 = c.S3&1u;
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 0x80084B5C);
			return;
		}
		c.S6 = c.S3&1u;
		c.RA = m.ReadU32(c.SP+2660);
		c.FP = m.ReadU32(c.SP+2656);
		c.S7 = m.ReadU32(c.SP+2652);
		c.S6 = m.ReadU32(c.SP+2648);
		c.S5 = m.ReadU32(c.SP+2644);
		c.S4 = m.ReadU32(c.SP+2640);
		c.S3 = m.ReadU32(c.SP+2636);
		c.S2 = m.ReadU32(c.SP+2632);
		c.S1 = m.ReadU32(c.SP+2628);
		c.S0 = m.ReadU32(c.SP+2624);
		c.SP = unchecked(c.SP+2664);
	}
}
