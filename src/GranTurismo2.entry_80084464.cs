/*
 * Continues a table-driven bit-stream decoder by first merging one pending 16-bit input word, with
 * all decoder state held in CPU registers. A3 is the bit buffer, A2 its fill counter, T0/T2 the
 * input cursor and end, T1/T3 the output cursor and end, and A0 a state block in guest memory. The
 * op byte S1 of the 8-byte table entry at S0 is compared with T9, S2 and S3 (17, 16 and 15, as
 * every reload resets them). Those cases link to a subtable, emit a literal byte, end the block,
 * or decode a length and distance and copy earlier output. Every path except end-of-block
 * tail-calls back in at 0x800843D4, 0x800843D8 or 0x800843DC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
namespace Recompiled;

public static partial class GranTurismo2
{

[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80084464(CpuContext c, IMemory m)
{
	// Completes a refill: the halfword at T0 is shifted left by A2 so it sits directly above the
	// bits still buffered in A3.
	c.V0 = m.ReadU16(c.T0); c.T0 = c.T0 + 2;
	c.V0 = c.V0 << ((int)c.A2 & 31);
	c.A3 = c.A3 | c.V0;
	// An op of 17 or more links to a subtable whose index width is S1 - 16. For example, S1 = 19
	// gives the mask (1 << 3) - 1 = 7 over A3.
	c.V0 = (c.S1 < c.T9) ? 1u : 0u;
	c.A1 = c.S1 - 16;
	if (c.V0 == 0)
	{
		// The entry's first word is the subtable pointer, and the masked bits in V0 are the index
		// used at 0x800843DC.
		c.S0 = m.ReadU32(c.S0);
		c.V0 = c.T8 << ((int)c.A1 & 31);
		c.V0 = c.V0 - 1;
		c.V0 = c.V0 & c.A3;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843DC);
		return;
	}

	// The 16-bit field at offset 4 is either the literal value or a length base. V0 = 1 << S1
	// becomes an extra-bit mask further down.
	c.S4 = m.ReadU16(c.S0 + 4);
	c.V0 = c.T8 << ((int)c.S1 & 31);
	if (c.S1 == c.S2)
	{
		// When the output cursor reaches its end, registers are stored into the A0 block with both
		// output slots set to the end. The handler whose address is at A0+28 is called, and all
		// state plus the constants 1, 15, 16 and 17 are reloaded from the block address it returns
		// in V0.
		if (c.T1 == c.T3)
		{
			c.V0 = m.ReadU32(c.A0 + 28);
			m.WriteU32(c.A0 + 12, c.T0);
			m.WriteU32(c.A0 + 16, c.T2);
			m.WriteU32(c.A0 + 20, c.A3);
			m.WriteU32(c.A0 + 24, c.A2);
			m.WriteU32(c.A0 + 36, c.T3);
			m.WriteU32(c.A0 + 40, c.T3);
			m.WriteU32(c.A0 + 72, c.T4);
			c.RA = 0x800844CC;
			Dispatcher.Call(c, m, c.V0);
			c.A0 = c.V0;
			c.T8 = 0x00000001;
			c.S3 = 0x0000000F;
			c.S2 = 0x00000010;
			c.T9 = 0x00000011;
			c.T0 = m.ReadU32(c.A0 + 12);
			c.T2 = m.ReadU32(c.A0 + 16);
			c.A3 = m.ReadU32(c.A0 + 20);
			c.A2 = m.ReadU32(c.A0 + 24);
			c.T1 = m.ReadU32(c.A0 + 36);
			c.T3 = m.ReadU32(c.A0 + 40);
			c.T4 = m.ReadU32(c.A0 + 72);
			c.T7 = m.ReadU32(c.A0 + 56);
			c.T6 = m.ReadU32(c.A0 + 60);
			c.V1 = m.ReadU32(c.A0 + 64);
			c.T5 = m.ReadU32(c.A0 + 68);
		}
		// Only the low byte of the entry value is stored as the literal.
		m.WriteU8(c.T1, (byte)c.S4);
		c.T1 = c.T1 + 1;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843D4);
		return;
	}

	c.V0 = c.V0 - 1;
	// An op equal to S3 falls through to the end-of-block epilogue. Any other op below 16 is a
	// count of extra bits added to the length base, so base 11 with S1 = 2 and low bits 3 gives
	// length 14.
	if (c.S1 != c.S3)
	{
		c.V0 = c.V0 & c.A3;
		c.S4 = c.S4 + c.V0;
		// Consuming n bits lowers A2 by n and shifts A3 right by n, and a negative A2 triggers a
		// refill. For example, A2 = 3 minus 7 is -4, plus 16 is 12, so the new halfword is shifted
		// left 12.
		c.A2 = c.A2 - c.S1;
		c.A3 = c.A3 >> ((int)c.S1 & 31);
		if ((int)c.A2 < 0)
		{
			c.A2 = c.A2 + 16;
			// When input is exhausted (T0 equals T2), the handler at A0+4 is called to supply more
			// before the halfword is read. It uses the same save-and-reload sequence as the output
			// case.
			if (c.T0 == c.T2)
			{
				c.V0 = m.ReadU32(c.A0 + 4);
				m.WriteU32(c.A0 + 12, c.T2);
				m.WriteU32(c.A0 + 16, c.T2);
				m.WriteU32(c.A0 + 20, c.A3);
				m.WriteU32(c.A0 + 24, c.A2);
				m.WriteU32(c.A0 + 36, c.T1);
				m.WriteU32(c.A0 + 40, c.T3);
				m.WriteU32(c.A0 + 72, c.T4);
				c.RA = 0x80084560;
				Dispatcher.Call(c, m, c.V0);
				c.A0 = c.V0;
				c.T8 = 0x00000001;
				c.S3 = 0x0000000F;
				c.S2 = 0x00000010;
				c.T9 = 0x00000011;
				c.T0 = m.ReadU32(c.A0 + 12);
				c.T2 = m.ReadU32(c.A0 + 16);
				c.A3 = m.ReadU32(c.A0 + 20);
				c.A2 = m.ReadU32(c.A0 + 24);
				c.T1 = m.ReadU32(c.A0 + 36);
				c.T3 = m.ReadU32(c.A0 + 40);
				c.T4 = m.ReadU32(c.A0 + 72);
				c.T7 = m.ReadU32(c.A0 + 56);
				c.T6 = m.ReadU32(c.A0 + 60);
				c.V1 = m.ReadU32(c.A0 + 64);
				c.T5 = m.ReadU32(c.A0 + 68);
			}
			c.V0 = m.ReadU16(c.T0);
			c.T0 = c.T0 + 2;
			c.V0 = c.V0 << ((int)c.A2 & 31);
			c.A3 = c.A3 | c.V0;
		}
		// The distance code is looked up in the table at T6, indexed by the low bits of A3
		// selected by mask T5.
		c.V0 = c.T5 & c.A3;
		c.S0 = c.T6;

		while (true)
		{
			// The index is scaled by 8 because entries are 8 bytes. Byte 6 is the number of bits
			// the code consumes and byte 7 is its op.
			c.V0 = c.V0 << 3;
			c.S0 = c.S0 + c.V0;
			c.A1 = m.ReadU8(c.S0 + 6);
			c.S1 = m.ReadU8(c.S0 + 7);
			c.A2 = c.A2 - c.A1;
			c.A3 = c.A3 >> ((int)c.A1 & 31);
			if ((int)c.A2 < 0)
			{
				c.A2 = c.A2 + 16;
				if (c.T0 == c.T2)
				{
					c.V0 = m.ReadU32(c.A0 + 4);
					m.WriteU32(c.A0 + 12, c.T2);
					m.WriteU32(c.A0 + 16, c.T2);
					m.WriteU32(c.A0 + 20, c.A3);
					m.WriteU32(c.A0 + 24, c.A2);
					m.WriteU32(c.A0 + 36, c.T1);
					m.WriteU32(c.A0 + 40, c.T3);
					m.WriteU32(c.A0 + 72, c.T4);
					c.RA = 0x80084600;
					Dispatcher.Call(c, m, c.V0);
					c.A0 = c.V0;
					c.T8 = 0x00000001;
					c.S3 = 0x0000000F;
					c.S2 = 0x00000010;
					c.T9 = 0x00000011;
					c.T0 = m.ReadU32(c.A0 + 12);
					c.T2 = m.ReadU32(c.A0 + 16);
					c.A3 = m.ReadU32(c.A0 + 20);
					c.A2 = m.ReadU32(c.A0 + 24);
					c.T1 = m.ReadU32(c.A0 + 36);
					c.T3 = m.ReadU32(c.A0 + 40);
					c.T4 = m.ReadU32(c.A0 + 72);
					c.T7 = m.ReadU32(c.A0 + 56);
					c.T6 = m.ReadU32(c.A0 + 60);
					c.V1 = m.ReadU32(c.A0 + 64);
					c.T5 = m.ReadU32(c.A0 + 68);
				}
				c.V0 = m.ReadU16(c.T0);
				c.T0 = c.T0 + 2;
				c.V0 = c.V0 << ((int)c.A2 & 31);
				c.A3 = c.A3 | c.V0;
			}
			// An op below 17 ends the subtable walk. Otherwise the entry's first word is followed
			// and the next S1 - 16 bits index it, with an interrupt poll on each pass.
			c.V0 = (c.S1 < c.T9) ? 1u : 0u;
			c.A1 = c.S1 - 16;
			if (c.V0 != 0) break;
			c.S0 = m.ReadU32(c.S0);
			c.V0 = c.T8 << ((int)c.A1 & 31);
			c.V0 = c.V0 - 1;
			c.V0 = c.V0 & c.A3;
			Irq.Poll(c, m);
		}

		// The distance is the base at offset 4 plus S1 extra bits kept in T4, which a refill in
		// between preserves through A0+72.
		c.S0 = m.ReadU16(c.S0 + 4);
		c.V0 = c.T8 << ((int)c.S1 & 31);
		c.V0 = c.V0 - 1;
		c.T4 = c.A3 & c.V0;
		c.A2 = c.A2 - c.S1;
		c.A3 = c.A3 >> ((int)c.S1 & 31);
		if ((int)c.A2 < 0)
		{
			c.A2 = c.A2 + 16;
			if (c.T0 == c.T2)
			{
				c.V0 = m.ReadU32(c.A0 + 4);
				m.WriteU32(c.A0 + 12, c.T2);
				m.WriteU32(c.A0 + 16, c.T2);
				m.WriteU32(c.A0 + 20, c.A3);
				m.WriteU32(c.A0 + 24, c.A2);
				m.WriteU32(c.A0 + 36, c.T1);
				m.WriteU32(c.A0 + 40, c.T3);
				m.WriteU32(c.A0 + 72, c.T4);
				c.RA = 0x800846B8;
				Dispatcher.Call(c, m, c.V0);
				c.A0 = c.V0;
				c.T8 = 0x00000001;
				c.S3 = 0x0000000F;
				c.S2 = 0x00000010;
				c.T9 = 0x00000011;
				c.T0 = m.ReadU32(c.A0 + 12);
				c.T2 = m.ReadU32(c.A0 + 16);
				c.A3 = m.ReadU32(c.A0 + 20);
				c.A2 = m.ReadU32(c.A0 + 24);
				c.T1 = m.ReadU32(c.A0 + 36);
				c.T3 = m.ReadU32(c.A0 + 40);
				c.T4 = m.ReadU32(c.A0 + 72);
				c.T7 = m.ReadU32(c.A0 + 56);
				c.T6 = m.ReadU32(c.A0 + 60);
				c.V1 = m.ReadU32(c.A0 + 64);
				c.T5 = m.ReadU32(c.A0 + 68);
			}
			c.V0 = m.ReadU16(c.T0);
			c.T0 = c.T0 + 2;
			c.V0 = c.V0 << ((int)c.A2 & 31);
			c.A3 = c.A3 | c.V0;
		}
		c.S0 = c.S0 + c.T4;
		// The source is the output cursor minus the distance, and S4 is the source address where
		// copying stops. T1 = 0x1000, distance 4 and length 6 give source 0xFFC and stop 0x1002; a
		// distance shorter than the length re-reads bytes written by this loop, repeating them.
		c.S0 = c.T1 - c.S0;
		c.S4 = c.S0 + c.S4;

		while (true)
		{
			c.S1 = m.ReadU8(c.S0);
			c.S0 = c.S0 + 1;
			// Before each byte is stored, a full output buffer goes to the A0+28 handler, so T1
			// can change mid-copy while the source pointer S0 does not.
			if (c.T1 == c.T3)
			{
				c.V0 = m.ReadU32(c.A0 + 28);
				m.WriteU32(c.A0 + 12, c.T0);
				m.WriteU32(c.A0 + 16, c.T2);
				m.WriteU32(c.A0 + 20, c.A3);
				m.WriteU32(c.A0 + 24, c.A2);
				m.WriteU32(c.A0 + 36, c.T3);
				m.WriteU32(c.A0 + 40, c.T3);
				m.WriteU32(c.A0 + 72, c.T4);
				c.RA = 0x80084744;
				Dispatcher.Call(c, m, c.V0);
				c.A0 = c.V0;
				c.T8 = 0x00000001;
				c.S3 = 0x0000000F;
				c.S2 = 0x00000010;
				c.T9 = 0x00000011;
				c.T0 = m.ReadU32(c.A0 + 12);
				c.T2 = m.ReadU32(c.A0 + 16);
				c.A3 = m.ReadU32(c.A0 + 20);
				c.A2 = m.ReadU32(c.A0 + 24);
				c.T1 = m.ReadU32(c.A0 + 36);
				c.T3 = m.ReadU32(c.A0 + 40);
				c.T4 = m.ReadU32(c.A0 + 72);
				c.T7 = m.ReadU32(c.A0 + 56);
				c.T6 = m.ReadU32(c.A0 + 60);
				c.V1 = m.ReadU32(c.A0 + 64);
				c.T5 = m.ReadU32(c.A0 + 68);
			}
			m.WriteU8(c.T1, (byte)c.S1);
			// The loop exits with T1 still on the last byte written, so T1 is advanced once after
			// the loop.
			if (c.S0 == c.S4) break;
			c.T1 = c.T1 + 1;
			Irq.Poll(c, m);
		}

		c.T1 = c.T1 + 1;
		// The next literal/length lookup index is A3 masked by V1, and decoding resumes at
		// 0x800843D8.
		c.V0 = c.V1 & c.A3;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843D8);
		return;
	}

	// At end of block the cursors and bit state are written back to the A0 block at the offsets
	// the handler paths use. S0-S4 and RA are then restored and the 40-byte stack frame is popped.
	m.WriteU32(c.A0 + 36, c.T1);
	m.WriteU32(c.A0 + 40, c.T3);
	m.WriteU32(c.A0 + 12, c.T0);
	m.WriteU32(c.A0 + 16, c.T2);
	m.WriteU32(c.A0 + 20, c.A3);
	m.WriteU32(c.A0 + 24, c.A2);
	c.RA = m.ReadU32(c.SP + 36);
	c.S4 = m.ReadU32(c.SP + 32);
	c.S3 = m.ReadU32(c.SP + 28);
	c.S2 = m.ReadU32(c.SP + 24);
	c.S1 = m.ReadU32(c.SP + 20);
	c.S0 = m.ReadU32(c.SP + 16);
	c.SP = c.SP + 40;
}
}
