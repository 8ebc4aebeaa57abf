/*
 * Resumes a table-driven bit-stream decoder at the op byte S1 of the 8-byte table entry at S0,
 * with no pending input word to merge. Registers carry the state: A3 bit buffer, A2 fill counter,
 * T0/T2 input cursor and end, T1/T3 output cursor and end, A0 a guest-memory state block. S1 is
 * tested against T9, S2 and S3, which hold 17, 16 and 15 after any reload. These tests select a
 * subtable link, a literal byte, end of block, or a length followed by a T6/T5 distance lookup and
 * a back-copy from the output. Exhausted input or full output is handled by calling function
 * pointers in the A0 block and reloading from the block returned.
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
public static void entry_80084474(CpuContext c, IMemory m)
{
	// Ops of 17 or more are subtable links. S0 takes the entry's first word and V0 the low S1 - 16
	// bits of A3, so op 18 selects 2 bits with mask 3, and lookup continues at 0x800843DC.
	c.V0 = (c.S1 < c.T9) ? 1u : 0u;
	c.A1 = c.S1 - 16;
	if (c.V0 == 0)
	{
		c.S0 = m.ReadU32(c.S0);
		c.V0 = c.T8 << ((int)c.A1 & 31);
		c.V0 = c.V0 - 1;
		c.V0 = c.V0 & c.A3;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843DC);
		return;
	}

	// The halfword at entry offset 4 is the literal value or the length base, depending on the op.
	c.S4 = m.ReadU16(c.S0 + 4);
	c.V0 = c.T8 << ((int)c.S1 & 31);
	if (c.S1 == c.S2)
	{
		// A full output buffer triggers the save sequence, the A0+28 handler call and a full
		// register reload before the literal is written.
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
		// The literal is the low byte of the entry value, and decoding continues at 0x800843D4.
		m.WriteU8(c.T1, (byte)c.S4);
		c.T1 = c.T1 + 1;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843D4);
		return;
	}

	c.V0 = c.V0 - 1;
	// Op 15 skips to the epilogue. Smaller ops give extra bits, so length = base + (A3 & ((1 <<
	// S1) - 1)), e.g. base 3, op 3, bits 5 gives 8.
	if (c.S1 != c.S3)
	{
		c.V0 = c.V0 & c.A3;
		c.S4 = c.S4 + c.V0;
		c.A2 = c.A2 - c.S1;
		c.A3 = c.A3 >> ((int)c.S1 & 31);
		// A2 going negative means a 16-bit word must be merged. The counter is raised by 16 and
		// the word is placed at that bit position, e.g. -5 becomes 11.
		if ((int)c.A2 < 0)
		{
			c.A2 = c.A2 + 16;
			// The input end forces a call to the handler stored at A0+4 before the next halfword
			// can be read from T0.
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
		// T5 masks A3 to index the distance table at T6.
		c.V0 = c.T5 & c.A3;
		c.S0 = c.T6;

		while (true)
		{
			c.V0 = c.V0 << 3;
			c.S0 = c.S0 + c.V0;
			// Byte 6 of an entry is its code length in bits and byte 7 its op, which is re-tested
			// below to detect another subtable level.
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
			c.V0 = (c.S1 < c.T9) ? 1u : 0u;
			c.A1 = c.S1 - 16;
			if (c.V0 != 0) break;
			c.S0 = m.ReadU32(c.S0);
			c.V0 = c.T8 << ((int)c.A1 & 31);
			c.V0 = c.V0 - 1;
			c.V0 = c.V0 & c.A3;
			Irq.Poll(c, m);
		}

		// The distance base comes from offset 4 and its extra bits (masked by (1 << S1) - 1) go to
		// T4 before the bits are consumed.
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
		// S0 becomes the source address T1 - distance and S4 the source address one past the last
		// byte to copy. Length 5 at distance 1 repeats the previous byte five times.
		c.S0 = c.T1 - c.S0;
		c.S4 = c.S0 + c.S4;

		while (true)
		{
			c.S1 = m.ReadU8(c.S0);
			c.S0 = c.S0 + 1;
			// The output-end check runs for every copied byte, so a long copy can call the A0+28
			// handler several times.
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
			// T1 stays on the last byte written and is incremented once after the loop.
			if (c.S0 == c.S4) break;
			c.T1 = c.T1 + 1;
			Irq.Poll(c, m);
		}

		c.T1 = c.T1 + 1;
		// V1 masks A3 for the next literal/length lookup, resumed at 0x800843D8.
		c.V0 = c.V1 & c.A3;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x800843D8);
		return;
	}

	// End of block: the cursors, bit buffer and counter are written back to the A0 block. RA and
	// S0-S4 are restored from the stack frame, and SP is released by 40.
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
