/*
 * Decodes a DEFLATE-style compressed stream in guest memory, working on a MIPS register context
 * and an emulated memory. A bit reader held in registers (S3 bit buffer, S1 bit count, S4 read
 * pointer, S5 input end) and an output cursor (S7 output pointer, FP output end) are copied into a
 * record at S0 before each guest call. They are reloaded afterwards, usually from the record
 * pointer the callee returns in V0. After skipping a fixed run of header bytes and an optional
 * zero-terminated field, the code reads blocks in a loop. Each block's header selects a stored
 * copy, a fixed code set or a transmitted code set. Tables are built through 0x80083E00 and block
 * bodies are decoded through 0x80084364, until a block whose first header bit is 1.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	/// <summary>
	/// Runs inside a 2664-byte stack frame that is already set up, with the saved registers at
	/// SP+2624 through SP+2660. On entry S6 holds a flag byte, which is spilled to SP+2576 and
	/// tested after the fixed header is skipped. Frame locals: SP+40 holds the transmitted code
	/// lengths, SP+1304 holds 288 fixed lengths and SP+2456 30 more, and SP+2580 to SP+2620 hold
	/// counters, masks and spilled registers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void entry_80084A44(CpuContext c, IMemory m)
	{
		m.WriteU32(c.SP + 2576, c.S6);
		// Skips six bytes. S2 counts down from 5, and the loop exits when it wraps to 0xFFFFFFFF.
		c.S2 = 5;
		c.S6 = c.S3 & 255;
		while (true)
		{
			// Consumes 8 bits. S1 is the number of buffered bits minus 16, so up to 16 bits can
			// always be peeked. When S1 goes negative, one halfword is appended. Example: S1 = 3
			// (19 bits), minus 8 gives -5; adding 16 makes 11, and the halfword is shifted left 11
			// and ORed above the 11 remaining bits, leaving 27 bits with S1 = 11.
			c.S1 = c.S1 - 8;
			if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 8; }
			else
			{
				c.S3 = c.S3 >> 8;
				// When the read pointer has reached the input end, the registers are saved to the
				// record and the routine whose address sits at record offset 4 is called to supply
				// more input. The read pointer is stored as the end value because the two are
				// equal. The reader is then reloaded from the returned record.
				if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
				else
				{
					c.S1 = c.S1 + 16u;
					c.V0 = m.ReadU32(c.S0 + 4u);
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S5);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					// RA carries the guest return address that the called routine expects.
					c.RA = 0x80084a8c;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
				}
				// The new halfword is ORed in above the bits still buffered, so bits already held
				// stay in the low part of S3.
				c.V0 = (uint)m.ReadU16(c.S4);
				c.S4 = c.S4 + 2u;
				c.V0 = c.V0 << ((int)c.S1 & 31);
				c.S3 = c.S3 | c.V0;
			}
			c.S2 = c.S2 - 1;
			c.T0 = 0xFFFFFFFF;
			if (c.S2 == c.T0) break;
			c.S6 = c.S3 & 255;
			Irq.Poll(c, m);
		}
		c.S6 = c.S3 & 255;
		c.T1 = m.ReadU32(c.SP + 2576);
		// Bit 3 (value 8) of the flag byte saved on entry selects skipping a further field, which
		// runs up to and including a zero byte.
		c.V0 = c.T1 & 8;
		if (c.V0 != 0)
		{
			while (true)
			{
				c.S1 = c.S1 - 8;
				if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 8; }
				else
				{
					c.S3 = c.S3 >> 8;
					if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
					else
					{
						c.S1 = c.S1 + 16u;
						c.V0 = m.ReadU32(c.S0 + 4u);
						c.A0 = c.S0;
						m.WriteU32(c.A0 + 12u, c.S5);
						m.WriteU32(c.A0 + 16u, c.S5);
						m.WriteU32(c.A0 + 20u, c.S3);
						m.WriteU32(c.A0 + 24u, c.S1);
						m.WriteU32(c.A0 + 36u, c.S7);
						m.WriteU32(c.A0 + 40u, c.FP);
						m.WriteU32(c.A0 + 72u, c.S6);
						c.RA = 0x80084b18;
						Dispatcher.Call(c, m, c.V0);
						c.S0 = c.V0;
						c.S4 = m.ReadU32(c.S0 + 12u);
						c.S5 = m.ReadU32(c.S0 + 16u);
						c.S3 = m.ReadU32(c.S0 + 20u);
						c.S1 = m.ReadU32(c.S0 + 24u);
						c.S7 = m.ReadU32(c.S0 + 36u);
						c.FP = m.ReadU32(c.S0 + 40u);
						// Reloading S6 from the record keeps the byte peeked before the refill,
						// which the zero test below still needs.
						c.S6 = m.ReadU32(c.S0 + 72u);
					}
					c.V0 = (uint)m.ReadU16(c.S4);
					c.S4 = c.S4 + 2u;
					c.V0 = c.V0 << ((int)c.S1 & 31);
					c.S3 = c.S3 | c.V0;
				}
				// S6 was peeked before its 8 bits were consumed, so the loop stops after consuming
				// the zero byte itself.
				if (c.S6 == 0) break;
				c.S6 = c.S3 & 255;
				Irq.Poll(c, m);
			}
			c.S6 = c.S3 & 255;
		}
		// SP+2604 keeps the address of the length buffer at SP+40 for the transmitted-code case.
		c.T0 = c.SP + 40u;
		m.WriteU32(c.SP + 2604, c.T0);
		// Start of the per-block loop. One bit is peeked and, once consumed, stored at SP+2584 as
		// the flag tested at the loop end.
		c.S6 = c.S3 & 1;
		while (true)
		{
			c.S1 = c.S1 - 1;
			if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 1; }
			else
			{
				c.S3 = c.S3 >> 1;
				if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
				else
				{
					c.S1 = c.S1 + 16u;
					c.V0 = m.ReadU32(c.S0 + 4u);
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S5);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					c.RA = 0x80084b98;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
					c.S6 = m.ReadU32(c.S0 + 72u);
				}
				c.V0 = (uint)m.ReadU16(c.S4);
				c.S4 = c.S4 + 2u;
				c.V0 = c.V0 << ((int)c.S1 & 31);
				c.S3 = c.S3 | c.V0;
			}
			m.WriteU32(c.SP + 2584u, c.S6);
			// Two bits choose the block kind: 0 is a stored copy, 1 uses fixed lengths, and 2
			// reads lengths from the stream. Value 3 matches none of the branches and falls
			// through to the loop-end test.
			c.S6 = c.S3 & 3;
			c.S1 = c.S1 - 2;
			if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 2; }
			else
			{
				c.S3 = c.S3 >> 2;
				if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
				else
				{
					c.S1 = c.S1 + 16u;
					c.V0 = m.ReadU32(c.S0 + 4u);
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S5);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					c.RA = 0x80084c0c;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
					c.S6 = m.ReadU32(c.S0 + 72u);
				}
				c.V0 = (uint)m.ReadU16(c.S4);
				c.S4 = c.S4 + 2u;
				c.V0 = c.V0 << ((int)c.S1 & 31);
				c.S3 = c.S3 | c.V0;
			}
			// Offset 0 of the record holds an optional hook. When it is nonzero, it is called with
			// the registers saved, this time with the real read pointer at offset 12 rather than
			// the end pointer, and it may return a different record.
			c.V0 = m.ReadU32(c.S0);
			if (c.V0 == 0) { c.S2 = c.S6; }
			else
			{
				c.S2 = c.S6;
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12u, c.S4);
				m.WriteU32(c.A0 + 16u, c.S5);
				m.WriteU32(c.A0 + 20u, c.S3);
				m.WriteU32(c.A0 + 24u, c.S1);
				m.WriteU32(c.A0 + 36u, c.S7);
				m.WriteU32(c.A0 + 40u, c.FP);
				m.WriteU32(c.A0 + 72u, c.S6);
				c.RA = 0x80084c70;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12u);
				c.S5 = m.ReadU32(c.S0 + 16u);
				c.S3 = m.ReadU32(c.S0 + 20u);
				c.S1 = m.ReadU32(c.S0 + 24u);
				c.S7 = m.ReadU32(c.S0 + 36u);
				c.FP = m.ReadU32(c.S0 + 40u);
				c.S6 = m.ReadU32(c.S0 + 72u);
			}
			c.V0 = 2u;
			if (c.S2 == c.V0)
			{
				// Counts for the transmitted case: 5 bits plus 257 go to SP+2600, 5 bits plus 1 go
				// to SP+2596, and 4 bits plus 4 give how many 3-bit lengths follow. Example:
				// fields 29, 29 and 15 give 286, 30 and 19.
				c.S6 = c.S3 & 31;
				c.S1 = c.S1 - 5;
				if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 5; }
				else
				{
					c.S3 = c.S3 >> 5;
					if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
					else
					{
						c.S1 = c.S1 + 16u;
						c.V0 = m.ReadU32(c.S0 + 4u);
						c.A0 = c.S0;
						m.WriteU32(c.A0 + 12u, c.S5);
						m.WriteU32(c.A0 + 16u, c.S5);
						m.WriteU32(c.A0 + 20u, c.S3);
						m.WriteU32(c.A0 + 24u, c.S1);
						m.WriteU32(c.A0 + 36u, c.S7);
						m.WriteU32(c.A0 + 40u, c.FP);
						m.WriteU32(c.A0 + 72u, c.S6);
						c.RA = 0x80084cdc;
						Dispatcher.Call(c, m, c.V0);
						c.S0 = c.V0;
						c.S4 = m.ReadU32(c.S0 + 12u);
						c.S5 = m.ReadU32(c.S0 + 16u);
						c.S3 = m.ReadU32(c.S0 + 20u);
						c.S1 = m.ReadU32(c.S0 + 24u);
						c.S7 = m.ReadU32(c.S0 + 36u);
						c.FP = m.ReadU32(c.S0 + 40u);
						c.S6 = m.ReadU32(c.S0 + 72u);
					}
					c.V0 = (uint)m.ReadU16(c.S4);
					c.S4 = c.S4 + 2u;
					c.V0 = c.V0 << ((int)c.S1 & 31);
					c.S3 = c.S3 | c.V0;
				}
				c.S6 = c.S6 + 257u;
				m.WriteU32(c.SP + 2600, c.S6);
				c.S6 = c.S3 & 31;
				c.S1 = c.S1 - 5;
				if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 5; }
				else
				{
					c.S3 = c.S3 >> 5;
					if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
					else
					{
						c.S1 = c.S1 + 16u;
						c.V0 = m.ReadU32(c.S0 + 4u);
						c.A0 = c.S0;
						m.WriteU32(c.A0 + 12u, c.S5);
						m.WriteU32(c.A0 + 16u, c.S5);
						m.WriteU32(c.A0 + 20u, c.S3);
						m.WriteU32(c.A0 + 24u, c.S1);
						m.WriteU32(c.A0 + 36u, c.S7);
						m.WriteU32(c.A0 + 40u, c.FP);
						m.WriteU32(c.A0 + 72u, c.S6);
						c.RA = 0x80084d54;
						Dispatcher.Call(c, m, c.V0);
						c.S0 = c.V0;
						c.S4 = m.ReadU32(c.S0 + 12u);
						c.S5 = m.ReadU32(c.S0 + 16u);
						c.S3 = m.ReadU32(c.S0 + 20u);
						c.S1 = m.ReadU32(c.S0 + 24u);
						c.S7 = m.ReadU32(c.S0 + 36u);
						c.FP = m.ReadU32(c.S0 + 40u);
						c.S6 = m.ReadU32(c.S0 + 72u);
					}
					c.V0 = (uint)m.ReadU16(c.S4);
					c.S4 = c.S4 + 2u;
					c.V0 = c.V0 << ((int)c.S1 & 31);
					c.S3 = c.S3 | c.V0;
				}
				c.S6 = c.S6 + 1u;
				m.WriteU32(c.SP + 2596, c.S6);
				c.S6 = c.S3 & 15;
				c.S1 = c.S1 - 4;
				if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 4; }
				else
				{
					c.S3 = c.S3 >> 4;
					if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
					else
					{
						c.S1 = c.S1 + 16u;
						c.V0 = m.ReadU32(c.S0 + 4u);
						c.A0 = c.S0;
						m.WriteU32(c.A0 + 12u, c.S5);
						m.WriteU32(c.A0 + 16u, c.S5);
						m.WriteU32(c.A0 + 20u, c.S3);
						m.WriteU32(c.A0 + 24u, c.S1);
						m.WriteU32(c.A0 + 36u, c.S7);
						m.WriteU32(c.A0 + 40u, c.FP);
						m.WriteU32(c.A0 + 72u, c.S6);
						c.RA = 0x80084dcc;
						Dispatcher.Call(c, m, c.V0);
						c.S0 = c.V0;
						c.S4 = m.ReadU32(c.S0 + 12u);
						c.S5 = m.ReadU32(c.S0 + 16u);
						c.S3 = m.ReadU32(c.S0 + 20u);
						c.S1 = m.ReadU32(c.S0 + 24u);
						c.S7 = m.ReadU32(c.S0 + 36u);
						c.FP = m.ReadU32(c.S0 + 40u);
						c.S6 = m.ReadU32(c.S0 + 72u);
					}
					c.V0 = (uint)m.ReadU16(c.S4);
					c.S4 = c.S4 + 2u;
					c.V0 = c.V0 << ((int)c.S1 & 31);
					c.S3 = c.S3 | c.V0;
				}
				// Field 52 of the record is reset from field 44 before each table build. S2 counts
				// the lengths stored so far.
				c.S2 = 0;
				c.V0 = m.ReadU32(c.S0 + 44u);
				c.A1 = c.S6 + 4u;
				// A count at or below zero jumps straight to zero-filling all 19 slots. Since the
				// count is a 4-bit field plus 4, it is always between 4 and 19.
				if ((int)c.A1 <= 0) { m.WriteU32(c.S0 + 52u, c.V0); goto BLOCK_2; }
				m.WriteU32(c.S0 + 52u, c.V0);
				// Each 3-bit length goes to the word at SP+40 plus four times the byte read from
				// the table at 0x800A0000+28856 at the current position, so lengths land in
				// permuted slots. Each store happens after the count test, before the next pass or
				// after the loop.
				while (true)
				{
					c.S6 = c.S3 & 7;
					c.S1 = c.S1 - 3;
					c.T1 = 0x800A0000;
					c.T1 = c.T1 + 28856u;
					c.V0 = c.S2 + c.T1;
					c.S3 = c.S3 >> 3;
					c.V0 = (uint)m.ReadU8(c.V0);
					c.T0 = m.ReadU32(c.SP + 2604);
					c.V0 = c.V0 << 2;
					if ((int)c.S1 >= 0) { c.V1 = c.T0 + c.V0; }
					else
					{
						c.V1 = c.T0 + c.V0;
						if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
						else
						{
							c.S1 = c.S1 + 16u;
							c.V0 = m.ReadU32(c.S0 + 4u);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 12u, c.S5);
							m.WriteU32(c.A0 + 16u, c.S5);
							m.WriteU32(c.A0 + 20u, c.S3);
							m.WriteU32(c.A0 + 24u, c.S1);
							m.WriteU32(c.A0 + 36u, c.S7);
							m.WriteU32(c.A0 + 40u, c.FP);
							m.WriteU32(c.A0 + 72u, c.S6);
							// V1 and A1 are not kept in the record, so they are spilled to SP+2608
							// and SP+2612 across the refill call.
							m.WriteU32(c.SP + 2608, c.V1);
							m.WriteU32(c.SP + 2612, c.A1);
							c.RA = 0x80084e74;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 12u);
							c.S5 = m.ReadU32(c.S0 + 16u);
							c.S3 = m.ReadU32(c.S0 + 20u);
							c.S1 = m.ReadU32(c.S0 + 24u);
							c.S7 = m.ReadU32(c.S0 + 36u);
							c.FP = m.ReadU32(c.S0 + 40u);
							c.S6 = m.ReadU32(c.S0 + 72u);
							c.A1 = m.ReadU32(c.SP + 2612);
							c.V1 = m.ReadU32(c.SP + 2608);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2u;
						c.V0 = c.V0 << ((int)c.S1 & 31);
						c.S3 = c.S3 | c.V0;
					}
					c.S2 = c.S2 + 1u;
					c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
					if (c.V0 == 0) break;
					m.WriteU32(c.V1, c.S6);
					Irq.Poll(c, m);
				}
				m.WriteU32(c.V1, c.S6);
				c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
				goto BLOCK_5;
			// Positions from the current count up to 18 are zeroed through the same permuted
			// table, so all 19 slots hold a value before the table is built.
			BLOCK_4:
				c.T1 = c.T1 + 28856u;
				c.V0 = c.S2 + c.T1;
				c.S2 = c.S2 + 1u;
				c.V0 = (uint)m.ReadU8(c.V0);
				c.T0 = m.ReadU32(c.SP + 2604);
				c.V0 = c.V0 << 2;
				c.V0 = c.T0 + c.V0;
				m.WriteU32(c.V0, 0);
			BLOCK_2:
				c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
			BLOCK_5:
				if (c.V0 != 0)
				{
					c.T1 = 0x800A0000;
					Irq.Poll(c, m);
					goto BLOCK_4;
				}
				// Builds the table for the 19 lengths. A0 is the record, A1 the lengths, and A2
				// and A3 are both 19. Stack words 16 and 20 are zero, words 24 and 28 point at
				// record fields 56 and 64, and word 32 is 7. After the call, field 56 is read as
				// the base of 8-byte entries and field 64 as the index width.
				c.T1 = 0x800A0000;
				c.A0 = c.S0;
				c.A1 = c.SP + 40u;
				c.A2 = 19u;
				c.A3 = c.A2;
				c.V0 = c.S0 + 56u;
				m.WriteU32(c.SP + 24, c.V0);
				c.V0 = c.S0 + 64u;
				m.WriteU32(c.SP + 28, c.V0);
				c.V0 = 7u;
				m.WriteU32(c.SP + 16, 0);
				m.WriteU32(c.SP + 20, 0);
				m.WriteU32(c.SP + 32, c.V0);
				c.RA = 0x80084f24;
				Dispatcher.Call(c, m, 0x80083E00);
				c.V0 = m.ReadU32(c.S0);
				if (c.V0 == 0) { c.A0 = c.S0; }
				else
				{
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S4);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					c.RA = 0x80084f54;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
					c.S6 = m.ReadU32(c.S0 + 72u);
				}
				// The total number of lengths to read is the sum of the two counts, kept at
				// SP+2592. SP+2588 gets a mask of the low field-64 bits; a width of 7 gives 1<<7
				// minus 1 = 127.
				c.A3 = 0;
				c.T1 = m.ReadU32(c.SP + 2600);
				c.T0 = m.ReadU32(c.SP + 2596);
				c.V0 = 1u;
				c.T1 = c.T1 + c.T0;
				m.WriteU32(c.SP + 2592, c.T1);
				c.V1 = m.ReadU32(c.S0 + 64);
				c.T0 = m.ReadU32(c.SP + 2592);
				c.V0 = c.V0 << ((int)c.V1 & 31);
				c.V0 = c.V0 - 1u;
				m.WriteU32(c.SP + 2588, c.V0);
				c.T1 = m.ReadU32(c.S0 + 56);
				c.S2 = c.A3;
				if ((int)c.T0 <= 0) { m.WriteU32(c.SP + 2580, c.T1); }
				else
				{
					m.WriteU32(c.SP + 2580, c.T1);
					c.A1 = m.ReadU32(c.SP + 2604);
					// Each pass indexes the table with the masked bit buffer. Entry byte 6 is the
					// number of bits to consume, and halfword 4 is the decoded value.
					while (true)
					{
						c.T1 = m.ReadU32(c.SP + 2588);
						c.T0 = m.ReadU32(c.SP + 2580);
						c.V0 = c.S3 & c.T1;
						c.V0 = c.V0 << 3;
						c.A2 = c.T0 + c.V0;
						c.V1 = (uint)m.ReadU8(c.A2 + 6);
						c.S1 = c.S1 - c.V1;
						if ((int)c.S1 >= 0) { c.S3 = c.S3 >> ((int)c.V1 & 31); }
						else
						{
							c.S3 = c.S3 >> ((int)c.V1 & 31);
							if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
							else
							{
								c.S1 = c.S1 + 16u;
								c.V0 = m.ReadU32(c.S0 + 4u);
								c.A0 = c.S0;
								m.WriteU32(c.A0 + 12u, c.S5);
								m.WriteU32(c.A0 + 16u, c.S5);
								m.WriteU32(c.A0 + 20u, c.S3);
								m.WriteU32(c.A0 + 24u, c.S1);
								m.WriteU32(c.A0 + 36u, c.S7);
								m.WriteU32(c.A0 + 40u, c.FP);
								m.WriteU32(c.A0 + 72u, c.S6);
								m.WriteU32(c.SP + 2612, c.A1);
								m.WriteU32(c.SP + 2616, c.A2);
								m.WriteU32(c.SP + 2620, c.A3);
								c.RA = 0x80085018;
								Dispatcher.Call(c, m, c.V0);
								c.S0 = c.V0;
								c.S4 = m.ReadU32(c.S0 + 12u);
								c.S5 = m.ReadU32(c.S0 + 16u);
								c.S3 = m.ReadU32(c.S0 + 20u);
								c.S1 = m.ReadU32(c.S0 + 24u);
								c.S7 = m.ReadU32(c.S0 + 36u);
								c.FP = m.ReadU32(c.S0 + 40u);
								c.S6 = m.ReadU32(c.S0 + 72u);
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
						// Values below 16 are written directly through A1, the write pointer. A3
						// remembers the last one for the repeat case.
						c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
						if (c.V0 == 0) { c.V0 = 0x10u; }
						else
						{
							c.V0 = 0x10u;
							c.A3 = c.V1;
							m.WriteU32(c.A1, c.V1);
							c.A1 = c.A1 + 4u;
							c.S2 = c.S2 + 1u;
							goto BLOCK_10;
						}
						// Value 16 reads 2 bits and repeats the previous length that many plus 3
						// times. V1 starts at the count plus 2 and the loop runs until V1 wraps
						// past zero, so a field of 1 gives 4 copies. A1 advances in step with S2
						// so the next direct write lands after the run.
						if (c.V1 != c.V0) { c.S6 = c.S3 & 3; }
						else
						{
							c.S6 = c.S3 & 3;
							c.S1 = c.S1 - 2;
							if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 2; }
							else
							{
								c.S3 = c.S3 >> 2;
								if (c.S4 != c.S5) { c.S1 = c.S1 + c.V0; }
								else
								{
									c.S1 = c.S1 + c.V0;
									c.V0 = m.ReadU32(c.S0 + 4u);
									c.A0 = c.S0;
									m.WriteU32(c.A0 + 12u, c.S5);
									m.WriteU32(c.A0 + 16u, c.S5);
									m.WriteU32(c.A0 + 20u, c.S3);
									m.WriteU32(c.A0 + 24u, c.S1);
									m.WriteU32(c.A0 + 36u, c.S7);
									m.WriteU32(c.A0 + 40u, c.FP);
									m.WriteU32(c.A0 + 72u, c.S6);
									m.WriteU32(c.SP + 2612, c.A1);
									m.WriteU32(c.SP + 2620, c.A3);
									c.RA = 0x800850c8;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0 + 12u);
									c.S5 = m.ReadU32(c.S0 + 16u);
									c.S3 = m.ReadU32(c.S0 + 20u);
									c.S1 = m.ReadU32(c.S0 + 24u);
									c.S7 = m.ReadU32(c.S0 + 36u);
									c.FP = m.ReadU32(c.S0 + 40u);
									c.S6 = m.ReadU32(c.S0 + 72u);
									c.A3 = m.ReadU32(c.SP + 2620);
									c.A1 = m.ReadU32(c.SP + 2612);
								}
								c.V0 = (uint)m.ReadU16(c.S4);
								c.S4 = c.S4 + 2u;
								c.V0 = c.V0 << ((int)c.S1 & 31);
								c.S3 = c.S3 | c.V0;
							}
							c.V1 = c.S6 + 2u;
							c.T1 = 0xFFFFFFFF;
							if (c.V1 == c.T1) { c.V0 = c.S2 << 2; goto BLOCK_10; }
							else
							{
								c.V0 = c.S2 << 2;
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP + 2604);
								c.V0 = c.V0 + c.T0;
								while (true)
								{
									m.WriteU32(c.V0, c.A3);
									c.V0 = c.V0 + 4u;
									c.A1 = c.A1 + 4u;
									c.V1 = c.V1 - 1u;
									if (c.V1 == c.A0) break;
									c.S2 = c.S2 + 1u;
									Irq.Poll(c, m);
								}
								c.S2 = c.S2 + 1u;
								goto BLOCK_10;
							}
						}
						c.V0 = 17;
						// Value 17 reads 3 bits and writes that many plus 3 zeros. Any other value
						// of 16 or more reads 7 bits and writes that many plus 11 zeros (V1 =
						// field + 10). Both paths leave A3 at 0, so a following 16 repeats zero.
						if (c.V1 != c.V0) { c.S6 = c.S3 & 127; }
						else
						{
							c.S6 = c.S3 & 127;
							c.S6 = c.S3 & 7;
							c.S1 = c.S1 - 3;
							if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 3; }
							else
							{
								c.S3 = c.S3 >> 3;
								if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
								else
								{
									c.S1 = c.S1 + 16u;
									c.V0 = m.ReadU32(c.S0 + 4u);
									c.A0 = c.S0;
									m.WriteU32(c.A0 + 12u, c.S5);
									m.WriteU32(c.A0 + 16u, c.S5);
									m.WriteU32(c.A0 + 20u, c.S3);
									m.WriteU32(c.A0 + 24u, c.S1);
									m.WriteU32(c.A0 + 36u, c.S7);
									m.WriteU32(c.A0 + 40u, c.FP);
									m.WriteU32(c.A0 + 72u, c.S6);
									m.WriteU32(c.SP + 2612, c.A1);
									c.RA = 0x80085190;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0 + 12u);
									c.S5 = m.ReadU32(c.S0 + 16u);
									c.S3 = m.ReadU32(c.S0 + 20u);
									c.S1 = m.ReadU32(c.S0 + 24u);
									c.S7 = m.ReadU32(c.S0 + 36u);
									c.FP = m.ReadU32(c.S0 + 40u);
									c.S6 = m.ReadU32(c.S0 + 72u);
									c.A1 = m.ReadU32(c.SP + 2612);
								}
								c.V0 = (uint)m.ReadU16(c.S4);
								c.S4 = c.S4 + 2u;
								c.V0 = c.V0 << ((int)c.S1 & 31);
								c.S3 = c.S3 | c.V0;
							}
							c.V1 = c.S6 + 2u;
							c.T1 = 0xFFFFFFFF;
							if (c.V1 == c.T1) { c.V0 = c.S2 << 2; goto BLOCK_8; }
							else
							{
								c.V0 = c.S2 << 2;
								c.A0 = c.T1;
								c.T0 = m.ReadU32(c.SP + 2604);
								c.V0 = c.V0 + c.T0;
								while (true)
								{
									m.WriteU32(c.V0, 0);
									c.V0 = c.V0 + 4u;
									c.A1 = c.A1 + 4u;
									c.V1 = c.V1 - 1u;
									if (c.V1 == c.A0) break;
									c.S2 = c.S2 + 1u;
									Irq.Poll(c, m);
								}
								c.S2 = c.S2 + 1u;
								c.A3 = 0;
								goto BLOCK_10;
							}
						}
						c.S1 = c.S1 - 7;
						if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 7; }
						else
						{
							c.S3 = c.S3 >> 7;
							if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
							else
							{
								c.S1 = c.S1 + 16u;
								c.V0 = m.ReadU32(c.S0 + 4u);
								c.A0 = c.S0;
								m.WriteU32(c.A0 + 12u, c.S5);
								m.WriteU32(c.A0 + 16u, c.S5);
								m.WriteU32(c.A0 + 20u, c.S3);
								m.WriteU32(c.A0 + 24u, c.S1);
								m.WriteU32(c.A0 + 36u, c.S7);
								m.WriteU32(c.A0 + 40u, c.FP);
								m.WriteU32(c.A0 + 72u, c.S6);
								m.WriteU32(c.SP + 2612, c.A1);
								c.RA = 0x80085244;
								Dispatcher.Call(c, m, c.V0);
								c.S0 = c.V0;
								c.S4 = m.ReadU32(c.S0 + 12u);
								c.S5 = m.ReadU32(c.S0 + 16u);
								c.S3 = m.ReadU32(c.S0 + 20u);
								c.S1 = m.ReadU32(c.S0 + 24u);
								c.S7 = m.ReadU32(c.S0 + 36u);
								c.FP = m.ReadU32(c.S0 + 40u);
								c.S6 = m.ReadU32(c.S0 + 72u);
								c.A1 = m.ReadU32(c.SP + 2612);
							}
							c.V0 = (uint)m.ReadU16(c.S4);
							c.S4 = c.S4 + 2u;
							c.V0 = c.V0 << ((int)c.S1 & 31);
							c.S3 = c.S3 | c.V0;
						}
						c.V1 = c.S6 + 10u;
						c.T1 = 0xFFFFFFFF;
						if (c.V1 == c.T1) { c.V0 = c.S2 << 2; }
						else
						{
							c.V0 = c.S2 << 2;
							c.A0 = c.T1;
							c.T0 = m.ReadU32(c.SP + 2604);
							c.V0 = c.V0 + c.T0;
							while (true)
							{
								m.WriteU32(c.V0, 0);
								c.V0 = c.V0 + 4u;
								c.A1 = c.A1 + 4u;
								c.V1 = c.V1 - 1u;
								if (c.V1 == c.A0) break;
								c.S2 = c.S2 + 1u;
								Irq.Poll(c, m);
							}
							c.S2 = c.S2 + 1u;
						}
					BLOCK_8:
						c.A3 = 0;
					// The length loop continues while S2 is below the combined count at SP+2592.
					BLOCK_10:
						c.T1 = m.ReadU32(c.SP + 2592);
						c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
						if (c.V0 == 0) break;
						Irq.Poll(c, m);
					}
				}
				c.V0 = m.ReadU32(c.S0);
				if (c.V0 == 0) { c.A0 = c.S0; }
				else
				{
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S4);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					c.RA = 0x800852f8;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
					c.S6 = m.ReadU32(c.S0 + 72u);
				}
				// Builds the main table from the first count of lengths at SP+40. A3 is 257, stack
				// words 16 and 20 point at 0x800A0000+28608 and +28672, the outputs go to record
				// fields 56 and 64, and the last stack word is 9.
				c.A0 = c.S0;
				c.A1 = c.SP + 40u;
				c.A2 = m.ReadU32(c.SP + 2600);
				c.V0 = m.ReadU32(c.S0 + 44);
				c.A3 = 257u;
				m.WriteU32(c.S0 + 52, c.V0);
				c.V0 = 0x800A0000;
				c.V0 = c.V0 + 28608u;
				m.WriteU32(c.SP + 16, c.V0);
				c.V0 = 0x800A0000;
				c.V0 = c.V0 + 28672u;
				m.WriteU32(c.SP + 20, c.V0);
				c.V0 = c.S0 + 56u;
				m.WriteU32(c.SP + 24, c.V0);
				c.V0 = c.S0 + 64u;
				m.WriteU32(c.SP + 28, c.V0);
				c.V0 = 9u;
				m.WriteU32(c.SP + 32, c.V0);
				c.RA = 0x80085364;
				Dispatcher.Call(c, m, 0x80083E00);
				c.V0 = m.ReadU32(c.S0);
				if (c.V0 == 0) { c.A0 = c.S0; }
				else
				{
					c.A0 = c.S0;
					m.WriteU32(c.A0 + 12u, c.S4);
					m.WriteU32(c.A0 + 16u, c.S5);
					m.WriteU32(c.A0 + 20u, c.S3);
					m.WriteU32(c.A0 + 24u, c.S1);
					m.WriteU32(c.A0 + 36u, c.S7);
					m.WriteU32(c.A0 + 40u, c.FP);
					m.WriteU32(c.A0 + 72u, c.S6);
					c.RA = 0x80085394;
					Dispatcher.Call(c, m, c.V0);
					c.S0 = c.V0;
					c.S4 = m.ReadU32(c.S0 + 12u);
					c.S5 = m.ReadU32(c.S0 + 16u);
					c.S3 = m.ReadU32(c.S0 + 20u);
					c.S1 = m.ReadU32(c.S0 + 24u);
					c.S7 = m.ReadU32(c.S0 + 36u);
					c.FP = m.ReadU32(c.S0 + 40u);
					c.S6 = m.ReadU32(c.S0 + 72u);
				}
				// Prepares the second table from the lengths that follow, starting at SP+40 plus
				// four times the first count. It uses the second count, A3 = 0, tables at +28736
				// and +28796, outputs in fields 60 and 68, and 6 as the last word. The call itself
				// is shared after the block-kind branches.
				c.A0 = c.S0;
				c.A3 = 0;
				c.V0 = 0x800A0000;
				c.V0 = c.V0 + 28736u;
				m.WriteU32(c.SP + 16, c.V0);
				c.V0 = 0x800A0000;
				c.T0 = m.ReadU32(c.SP + 2600);
				c.T1 = m.ReadU32(c.SP + 2604);
				c.A2 = m.ReadU32(c.SP + 2596);
				c.V0 = c.V0 + 28796u;
				m.WriteU32(c.SP + 20, c.V0);
				c.V0 = c.S0 + 60u;
				m.WriteU32(c.SP + 24, c.V0);
				c.V0 = c.S0 + 68u;
				m.WriteU32(c.SP + 28, c.V0);
				c.V0 = 6u;
				m.WriteU32(c.SP + 32, c.V0);
				c.A1 = c.T0 << 2;
				c.A1 = c.T1 + c.A1;
			}
			else
			{
				// Stored block: the low S1 & 7 bits are dropped to reach a byte boundary. The
				// buffered count is S1 + 16, which has the same remainder mod 8.
				if (c.S2 != 0) { c.V0 = 1u; }
				else
				{
					c.V0 = 1u;
					c.V0 = c.S1 & 7;
					c.S1 = c.S1 - c.V0;
					if ((int)c.S1 >= 0) { c.S3 = c.S3 >> ((int)c.V0 & 31); }
					else
					{
						c.S3 = c.S3 >> ((int)c.V0 & 31);
						if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
						else
						{
							c.S1 = c.S1 + 16u;
							c.V0 = m.ReadU32(c.S0 + 4u);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 12u, c.S5);
							m.WriteU32(c.A0 + 16u, c.S5);
							m.WriteU32(c.A0 + 20u, c.S3);
							m.WriteU32(c.A0 + 24u, c.S1);
							m.WriteU32(c.A0 + 36u, c.S7);
							m.WriteU32(c.A0 + 40u, c.FP);
							m.WriteU32(c.A0 + 72u, c.S6);
							c.RA = 0x8008544c;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 12u);
							c.S5 = m.ReadU32(c.S0 + 16u);
							c.S3 = m.ReadU32(c.S0 + 20u);
							c.S1 = m.ReadU32(c.S0 + 24u);
							c.S7 = m.ReadU32(c.S0 + 36u);
							c.FP = m.ReadU32(c.S0 + 40u);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2u;
						c.V0 = c.V0 << ((int)c.S1 & 31);
						c.S3 = c.S3 | c.V0;
					}
					// Two 16-bit fields follow. The first is the byte count, kept at SP+2592; the
					// second is consumed only.
					c.S6 = c.S3 & 65535u;
					c.S1 = c.S1 - 16;
					if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 16; }
					else
					{
						c.S3 = c.S3 >> 16;
						if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
						else
						{
							c.S1 = c.S1 + 16u;
							c.V0 = m.ReadU32(c.S0 + 4u);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 12u, c.S5);
							m.WriteU32(c.A0 + 16u, c.S5);
							m.WriteU32(c.A0 + 20u, c.S3);
							m.WriteU32(c.A0 + 24u, c.S1);
							m.WriteU32(c.A0 + 36u, c.S7);
							m.WriteU32(c.A0 + 40u, c.FP);
							m.WriteU32(c.A0 + 72u, c.S6);
							c.RA = 0x800854b8;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 12u);
							c.S5 = m.ReadU32(c.S0 + 16u);
							c.S3 = m.ReadU32(c.S0 + 20u);
							c.S1 = m.ReadU32(c.S0 + 24u);
							c.S7 = m.ReadU32(c.S0 + 36u);
							c.FP = m.ReadU32(c.S0 + 40u);
							c.S6 = m.ReadU32(c.S0 + 72u);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2u;
						c.V0 = c.V0 << ((int)c.S1 & 31);
						c.S3 = c.S3 | c.V0;
					}
					m.WriteU32(c.SP + 2592, c.S6);
					c.S6 = c.S3 & 65535u;
					c.S1 = c.S1 - 16;
					if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 16; }
					else
					{
						c.S3 = c.S3 >> 16;
						if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
						else
						{
							c.S1 = c.S1 + 16u;
							c.V0 = m.ReadU32(c.S0 + 4u);
							c.A0 = c.S0;
							m.WriteU32(c.A0 + 12u, c.S5);
							m.WriteU32(c.A0 + 16u, c.S5);
							m.WriteU32(c.A0 + 20u, c.S3);
							m.WriteU32(c.A0 + 24u, c.S1);
							m.WriteU32(c.A0 + 36u, c.S7);
							m.WriteU32(c.A0 + 40u, c.FP);
							m.WriteU32(c.A0 + 72u, c.S6);
							c.RA = 0x8008552c;
							Dispatcher.Call(c, m, c.V0);
							c.S0 = c.V0;
							c.S4 = m.ReadU32(c.S0 + 12u);
							c.S5 = m.ReadU32(c.S0 + 16u);
							c.S3 = m.ReadU32(c.S0 + 20u);
							c.S1 = m.ReadU32(c.S0 + 24u);
							c.S7 = m.ReadU32(c.S0 + 36u);
							c.FP = m.ReadU32(c.S0 + 40u);
							c.S6 = m.ReadU32(c.S0 + 72u);
						}
						c.V0 = (uint)m.ReadU16(c.S4);
						c.S4 = c.S4 + 2u;
						c.V0 = c.V0 << ((int)c.S1 & 31);
						c.S3 = c.S3 | c.V0;
					}
					// A count of 0 skips the copy. Otherwise the counter is stored minus one, and
					// the loop runs until it wraps to 0xFFFFFFFF, so a count of 3 makes passes at
					// 2, 1 and 0.
					c.T0 = m.ReadU32(c.SP + 2592);
					c.T1 = 0xFFFFFFFF;
					c.T0 = c.T0 - 1u;
					if (c.T0 == c.T1) { m.WriteU32(c.SP + 2592, c.T0); goto BLOCK_26; }
					else
					{
						m.WriteU32(c.SP + 2592, c.T0);
						c.S2 = c.T1;
						while (true)
						{
							// When the output pointer S7 reaches the output end FP, the routine at
							// record offset 28 is called with the output state saved. The pointer
							// and the end are then reloaded from the record.
							if (c.S7 != c.FP) { c.A0 = c.S0; }
							else
							{
								c.A0 = c.S0;
								c.V0 = m.ReadU32(c.S0 + 28);
								m.WriteU32(c.A0 + 12u, c.S4);
								m.WriteU32(c.A0 + 16u, c.S5);
								m.WriteU32(c.A0 + 20u, c.S3);
								m.WriteU32(c.A0 + 24u, c.S1);
								m.WriteU32(c.A0 + 36u, c.FP);
								m.WriteU32(c.A0 + 40u, c.FP);
								m.WriteU32(c.A0 + 72u, c.S6);
								c.RA = 0x800855a0;
								Dispatcher.Call(c, m, c.V0);
								c.S0 = c.V0;
								c.S4 = m.ReadU32(c.S0 + 12u);
								c.S5 = m.ReadU32(c.S0 + 16u);
								c.S3 = m.ReadU32(c.S0 + 20u);
								c.S1 = m.ReadU32(c.S0 + 24u);
								c.S7 = m.ReadU32(c.S0 + 36u);
								c.FP = m.ReadU32(c.S0 + 40u);
							}
							c.S6 = c.S3 & 255;
							c.S1 = c.S1 - 8;
							if ((int)c.S1 >= 0) { c.S3 = c.S3 >> 8; }
							else
							{
								c.S3 = c.S3 >> 8;
								if (c.S4 != c.S5) { c.S1 = c.S1 + 16u; }
								else
								{
									c.S1 = c.S1 + 16u;
									c.V0 = m.ReadU32(c.S0 + 4u);
									c.A0 = c.S0;
									m.WriteU32(c.A0 + 12u, c.S5);
									m.WriteU32(c.A0 + 16u, c.S5);
									m.WriteU32(c.A0 + 20u, c.S3);
									m.WriteU32(c.A0 + 24u, c.S1);
									m.WriteU32(c.A0 + 36u, c.S7);
									m.WriteU32(c.A0 + 40u, c.FP);
									m.WriteU32(c.A0 + 72u, c.S6);
									c.RA = 0x800855fc;
									Dispatcher.Call(c, m, c.V0);
									c.S0 = c.V0;
									c.S4 = m.ReadU32(c.S0 + 12u);
									c.S5 = m.ReadU32(c.S0 + 16u);
									c.S3 = m.ReadU32(c.S0 + 20u);
									c.S1 = m.ReadU32(c.S0 + 24u);
									c.S7 = m.ReadU32(c.S0 + 36u);
									c.FP = m.ReadU32(c.S0 + 40u);
									c.S6 = m.ReadU32(c.S0 + 72u);
								}
								c.V0 = (uint)m.ReadU16(c.S4);
								c.S4 = c.S4 + 2u;
								c.V0 = c.V0 << ((int)c.S1 & 31);
								c.S3 = c.S3 | c.V0;
							}
							// Each byte is taken 8 bits at a time through the bit reader, so bytes
							// already buffered are used before new input is read.
							m.WriteU8(c.S7, (byte)c.S6);
							c.T0 = m.ReadU32(c.SP + 2592);
							c.S7 = c.S7 + 1u;
							c.T0 = c.T0 - 1u;
							if (c.T0 == c.S2) break;
							m.WriteU32(c.SP + 2592, c.T0);
							Irq.Poll(c, m);
						}
						m.WriteU32(c.SP + 2592, c.T0);
						goto BLOCK_26;
					}
				}
				if (c.S2 != c.V0) { c.A0 = 8u; goto BLOCK_26; }
				else
				{
					// Fixed-length case. Lengths for 288 values are written at SP+1304: 0 to 143
					// get 8, 144 to 255 get 9, 256 to 279 get 7, and 280 to 287 get 8. Thirty
					// lengths of 5 go at SP+2456. This loop fills downward from SP+1876, which is
					// slot 143, while S2 counts 143 down to -1.
					c.A0 = 8u;
					c.S2 = 143;
					c.V0 = m.ReadU32(c.S0 + 44);
					c.V1 = c.SP + 1876u;
					m.WriteU32(c.S0 + 52, c.V0);
					while (true)
					{
						m.WriteU32(c.V1, c.A0);
						c.S2 = c.S2 - 1;
						if ((int)c.S2 < 0) break;
						c.V1 = c.V1 - 4u;
						Irq.Poll(c, m);
					}
					c.V1 = c.V1 - 4u;
					c.S2 = 144u;
					c.A0 = 9u;
					c.V1 = c.SP + 1880u;
					while (true)
					{
						m.WriteU32(c.V1, c.A0);
						c.S2 = c.S2 + 1u;
						c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
						if (c.V0 == 0) break;
						c.V1 = c.V1 + 4u;
						Irq.Poll(c, m);
					}
					c.V1 = c.V1 + 4u;
					// Entered with S2 = 256, so the range tests always run both fills. S2 only
					// selects each slot address, at SP+1304 plus four times S2.
					c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
					if (c.V0 == 0) { c.V0 = c.S2 << 2; }
					else
					{
						c.V0 = c.S2 << 2;
						c.A0 = 7u;
						c.V1 = c.SP + 1304u;
						c.V1 = c.V0 + c.V1;
						while (true)
						{
							m.WriteU32(c.V1, c.A0);
							c.S2 = c.S2 + 1u;
							c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
							if (c.V0 == 0) break;
							c.V1 = c.V1 + 4u;
							Irq.Poll(c, m);
						}
						c.V1 = c.V1 + 4u;
					}
					c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
					if (c.V0 == 0) { c.V1 = c.SP + 1304u; }
					else
					{
						c.V1 = c.SP + 1304u;
						c.A0 = 8u;
						c.V0 = c.S2 << 2;
						c.V1 = c.V0 + c.V1;
						while (true)
						{
							m.WriteU32(c.V1, c.A0);
							c.S2 = c.S2 + 1u;
							c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
							if (c.V0 == 0) break;
							c.V1 = c.V1 + 4u;
							Irq.Poll(c, m);
						}
						c.V1 = c.V1 + 4u;
					}
					// Writes 5 into the 30 words from SP+2572 down to SP+2456, as S2 counts 29
					// down to -1.
					c.V1 = 5u;
					c.S2 = 29;
					c.V0 = c.SP + 2572u;
					while (true)
					{
						m.WriteU32(c.V0, c.V1);
						c.S2 = c.S2 - 1;
						if ((int)c.S2 < 0) break;
						c.V0 = c.V0 - 4u;
						Irq.Poll(c, m);
					}
					c.V0 = c.V0 - 4u;
					// Builds the main table from all 288 fixed lengths with the same table and
					// output arguments as the transmitted case, but 7 as the last word. It then
					// sets the second table's arguments for the shared call: 30 lengths from
					// SP+2456 and 5 as the last word.
					c.A0 = c.S0;
					c.A1 = c.SP + 1304u;
					c.A2 = 288u;
					c.A3 = 257u;
					c.V0 = 0x800A0000;
					c.V0 = c.V0 + 28608u;
					m.WriteU32(c.SP + 16, c.V0);
					c.V0 = 0x800A0000;
					c.V0 = c.V0 + 28672u;
					m.WriteU32(c.SP + 20, c.V0);
					c.V0 = c.S0 + 56u;
					m.WriteU32(c.SP + 24, c.V0);
					c.V0 = c.S0 + 64u;
					m.WriteU32(c.SP + 28, c.V0);
					c.V0 = 7u;
					m.WriteU32(c.SP + 32, c.V0);
					c.RA = 0x8008574c;
					Dispatcher.Call(c, m, 0x80083E00);
					c.A0 = c.S0;
					c.A1 = c.SP + 2456u;
					c.A2 = 30u;
					c.A3 = 0;
					c.V0 = 0x800A0000;
					c.V0 = c.V0 + 28736u;
					m.WriteU32(c.SP + 16, c.V0);
					c.V0 = 0x800A0000;
					c.V0 = c.V0 + 28796u;
					m.WriteU32(c.SP + 20, c.V0);
					c.V0 = c.S0 + 60u;
					m.WriteU32(c.SP + 24, c.V0);
					c.V0 = c.S0 + 68u;
					m.WriteU32(c.SP + 28, c.V0);
					c.V0 = 5u;
					m.WriteU32(c.SP + 32, c.V0);
				}
			}
			// Builds the second table for both code-building cases.
			c.RA = 0x80085794u;
			Dispatcher.Call(c, m, 0x80083E00);
			c.V0 = m.ReadU32(c.S0);
			if (c.V0 == 0) { c.A0 = c.S0; }
			else
			{
				c.A0 = c.S0;
				m.WriteU32(c.A0 + 12u, c.S4);
				m.WriteU32(c.A0 + 16u, c.S5);
				m.WriteU32(c.A0 + 20u, c.S3);
				m.WriteU32(c.A0 + 24u, c.S1);
				m.WriteU32(c.A0 + 36u, c.S7);
				m.WriteU32(c.A0 + 40u, c.FP);
				m.WriteU32(c.A0 + 72u, c.S6);
				c.RA = 0x800857c4;
				Dispatcher.Call(c, m, c.V0);
				c.S0 = c.V0;
				c.S4 = m.ReadU32(c.S0 + 12u);
				c.S5 = m.ReadU32(c.S0 + 16u);
				c.S3 = m.ReadU32(c.S0 + 20u);
				c.S1 = m.ReadU32(c.S0 + 24u);
				c.S7 = m.ReadU32(c.S0 + 36u);
				c.FP = m.ReadU32(c.S0 + 40u);
			}
			// The bit reader and output state are written to the record before calling 0x80084364,
			// which decodes the block body with the tables. They are reloaded from the record at
			// S0 afterwards, without taking a new pointer from V0.
			c.A0 = c.S0;
			m.WriteU32(c.S0 + 36u, c.S7);
			m.WriteU32(c.S0 + 40u, c.FP);
			m.WriteU32(c.S0 + 12u, c.S4);
			m.WriteU32(c.S0 + 16u, c.S5);
			m.WriteU32(c.S0 + 20u, c.S3);
			m.WriteU32(c.S0 + 24u, c.S1);
			c.RA = 0x80085800u;
			Dispatcher.Call(c, m, 0x80084364);
			c.S7 = m.ReadU32(c.S0 + 36u);
			c.FP = m.ReadU32(c.S0 + 40u);
			c.S4 = m.ReadU32(c.S0 + 12u);
			c.S5 = m.ReadU32(c.S0 + 16u);
			c.S3 = m.ReadU32(c.S0 + 20u);
			c.S1 = m.ReadU32(c.S0 + 24u);
		BLOCK_26:
			c.T1 = m.ReadU32(c.SP + 2584);
			if (c.T1 != 0) break;
			c.S6 = c.S3 & 1;
			Irq.Poll(c, m);
		}
		// Restores the ten saved registers, including RA, and releases the 2664-byte frame. The
		// reader and output registers are replaced without first being written to the record, so
		// the record keeps whatever it last received.
		c.S6 = c.S3 & 1;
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
