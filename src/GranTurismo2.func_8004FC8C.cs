/*
 * Finds a record from indices A0 and A1 inside the block at 0x8022D8E0 and calls 0x8004CCF8. It
 * then builds a six-word table on the stack. Each of five 20-byte entries whose first word is not
 * 0xFFFFFFFF is passed with that table to 0x800495A8, and the number of entries passed is saved.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x8004FC8C
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004FC8C(CpuContext c, IMemory m)
	{
		c.SP -= 72;
		m.WriteU32(c.SP + 52, c.S3);
		c.S3 = 0x0;
		c.A2 = 0x80230000;
		c.A2 -= 0x6720;
		// S4 is 0x8022D8E0 + 0x1418 + A0*1640 + A1*164, built from shifts and adds. For example,
		// A0=1 and A1=2 give 1640+328 = 1968 bytes past 0x8022ECF8.
		c.V1 = c.A0 << 1;
		c.V1 += c.A0;
		c.V0 = c.V1 << 4;
		c.V1 += c.V0;
		c.V1 <<= 2;
		c.V1 += c.A0;
		c.V1 <<= 3;
		c.V1 += 0x1418;
		c.V1 += c.A2;
		c.V0 = c.A1 << 2;
		c.V0 += c.A1;
		c.V0 <<= 3;
		c.V0 += c.A1;
		c.V0 <<= 2;
		m.WriteU32(c.SP + 56, c.S4);
		c.S4 = c.V1 + c.V0;
		m.WriteU32(c.SP + 64, c.RA);
		m.WriteU32(c.SP + 60, c.S5);
		m.WriteU32(c.SP + 48, c.S2);
		m.WriteU32(c.SP + 44, c.S1);
		m.WriteU32(c.SP + 40, c.S0);
		c.RA = 0x8004FCF8;
		Dispatcher.Call(c, m, 0x8004CCF8);
		c.V0 = 0x2000000;
		c.V0 |= 0x4650;
		c.V1 = 0x1;
		c.A1 = 0x2500000;
		c.A1 |= 0x5050;
		c.A0 = c.SP + 20;
		m.WriteU32(c.SP + 16, c.V0);
		// V1 runs from 1 to 5, so exactly four stores fill SP+20 to SP+32. V1=5 then places the
		// final word at SP+36.
		while (true)
		{
			m.WriteU32(c.A0, c.A1);
			c.V1 += 0x1;
			c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
			if (c.V0 == 0)
			{
				break;
			}
			c.A0 += 0x4;
			Irq.Poll(c, m);
		}
		c.A0 += 0x4;
		c.V0 = 0x2000000;
		c.V0 |= 0x3060;
		c.V1 <<= 2;
		c.V1 = c.SP + c.V1;
		m.WriteU32(c.V1 + 16, c.V0);
		c.S2 = 0x0;
		c.S5 = 0x80230000;
		c.S1 = 0x53C;
		c.S0 = 0x4;
		// The five passes test the words at S4+4, +24, +44, +64 and +84. S1 moves the first
		// argument up by 0x20 each pass, starting at 0x53C.
		while (true)
		{
			c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.A2 = c.S4 + c.S0;
				break;
			}
			c.A2 = c.S4 + c.S0;
			c.V0 = m.ReadU32(c.A2);
			c.V0 = ~(0x0 | c.V0);
			if (c.V0 == 0)
			{
				c.A1 = 0xFFFFFFFF;
			}
			else
			{
				c.A1 = 0xFFFFFFFF;
				c.A0 = m.ReadU32(c.S5 - 0x6F60);
				c.S3 += 0x1;
				c.A3 = c.SP + 16;
				c.A0 += c.S1;
				c.RA = 0x8004FD80;
				Dispatcher.Call(c, m, 0x800495A8);
			}
			c.S1 += 0x20;
			c.S0 += 0x14;
			c.S2 += 0x1;
			Irq.Poll(c, m);
		}
		c.V0 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F60);
		// The count, 0 to 5, goes to halfword +0x5DC of the structure whose address is stored at
		// 0x802290A0.
		m.WriteU16(c.V0 + 0x5DC, (ushort)c.S3);
		c.RA = m.ReadU32(c.SP + 64);
		c.S5 = m.ReadU32(c.SP + 60);
		c.S4 = m.ReadU32(c.SP + 56);
		c.S3 = m.ReadU32(c.SP + 52);
		c.S2 = m.ReadU32(c.SP + 48);
		c.S1 = m.ReadU32(c.SP + 44);
		c.S0 = m.ReadU32(c.SP + 40);
		c.SP += 72;
		return;
	}
}
