/*
 * A per-call update that takes a word in A0. It advances a wrapping counter, runs a countdown and
 * steps a level at +0x684, then passes the block at +0x520 to 0x8006BE64. The words at +0x1AC and
 * +0x1B4 of the structure at 0x802290A4 are read only when A0 bit 0 is set and the countdown was
 * already zero or below on entry. Bit 4 steps the index at +0x5DE down and bit 8 steps it up,
 * wrapping within 0 to 9 and refreshing through func_8004FC8C. Returns 2 when a 0xF00 bit is set,
 * otherwise 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x8004FE40
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004FE40(CpuContext c, IMemory m)
	{
		c.SP -= 48;
		m.WriteU32(c.SP + 40, c.S6);
		c.S6 = c.A0;
		m.WriteU32(c.SP + 36, c.S5);
		c.S5 = 0x0;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = 0x1;
		c.V0 = 0x80230000;
		c.V1 = 0x80230000;
		c.V1 -= 0x6720;
		c.A0 = m.ReadU32(c.V0 - 0x6F5C);
		c.V0 = 0xBF7C;
		c.V1 += c.V0;
		m.WriteU32(c.SP + 44, c.RA);
		m.WriteU32(c.SP + 32, c.S4);
		m.WriteU32(c.SP + 28, c.S3);
		m.WriteU32(c.SP + 24, c.S2);
		m.WriteU32(c.SP + 20, c.S1);
		c.S1 = m.ReadU32(c.A0 + 0x1C8);
		// This byte is the same one func_80050084 passes to 0x8004CB6C, and it is the A0 given to
		// func_8004FC8C.
		c.S4 = (byte)m.ReadU8(c.V1 + 0xB);
		c.V0 = (ushort)m.ReadU16(c.S1 + 0x16);
		// The halfword at +0x16 cycles from 0 to 45. It is incremented and reset to 0 once the
		// sign-extended value reaches 46.
		c.V0 += c.S0;
		m.WriteU16(c.S1 + 0x16, (ushort)c.V0);
		c.V0 <<= 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = (uint)((int)c.V0 < 46 ? 1 : 0);
		if (c.V0 != 0)
		{
			c.S3 = c.A0 + 0x1A8;
		}
		else
		{
			c.S3 = c.A0 + 0x1A8;
			m.WriteU16(c.S1 + 0x16, (ushort)0x0);
		}
		// A positive countdown is decremented and S0 is cleared, so the A0 bits are skipped in
		// this call even when the count reaches zero. Reaching zero resets +0x684 to 0 and calls
		// func_8004FC8C with the index. The halfword +0x18 always gets the low half of A0.
		c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x14);
		c.V1 = (ushort)m.ReadU16(c.S1 + 0x14);
		if ((int)c.V0 <= 0)
		{
			m.WriteU16(c.S1 + 0x18, (ushort)c.S6);
		}
		else
		{
			m.WriteU16(c.S1 + 0x18, (ushort)c.S6);
			c.V0 = c.V1 - 0x1;
			m.WriteU16(c.S1 + 0x14, (ushort)c.V0);
			c.V0 <<= 16;
			if (c.V0 != 0)
			{
				c.S0 = 0x0;
			}
			else
			{
				c.S0 = 0x0;
				c.V0 = 0x80230000;
				c.V0 = m.ReadU32(c.V0 - 0x6F60);
				c.A1 = (uint)(short)m.ReadU16(c.V0 + 0x5DE);
				c.A0 = c.S4;
				m.WriteU16(c.V0 + 0x684, (ushort)0x0);
				c.RA = 0x8004FEF8;
				Dispatcher.Call(c, m, 0x8004FC8C);
				c.S0 = 0x0;
			}
		}
		c.V0 = 0x80230000;
		c.A0 = m.ReadU32(c.V0 - 0x6F60);
		c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x684);
		c.V1 = (ushort)m.ReadU16(c.A0 + 0x684);
		// A negative level is left as it is. Otherwise it rises by one per call and is capped at
		// 128, so 128 becomes 129 and is rewritten as 128.
		if ((int)c.V0 < 0)
		{
			c.V0 = c.V1 + 0x1;
		}
		else
		{
			c.V0 = c.V1 + 0x1;
			m.WriteU16(c.A0 + 0x684, (ushort)c.V0);
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V0 = 0x80;
				m.WriteU16(c.A0 + 0x684, (ushort)c.V0);
			}
		}
		c.S2 = 0x80230000;
		c.A0 = m.ReadU32(c.S2 - 0x6F60);
		c.A0 += 0x520;
		c.RA = 0x8004FF48;
		Dispatcher.Call(c, m, 0x8006BE64);
		c.V0 = c.S6 & c.S0;
		if (c.V0 == 0)
		{
			c.V0 = c.S5;
		}
		else
		{
			c.V0 = c.S5;
			c.V0 = m.ReadU32(c.S3 + 0x4);
			c.V1 = m.ReadU32(c.S3 + 0xC);
			c.S0 = c.V0 | c.V1;
			// Bit 4 decrements +0x5DE and wraps -1 to 9. With bits 4 and 8 both set, the index
			// goes down and then up, ending unchanged after two refreshes.
			c.V0 = c.S0 & 0x4;
			if (c.V0 == 0)
			{
				c.V0 = c.S0 & 0x8;
			}
			else
			{
				c.V0 = c.S0 & 0x8;
				c.A0 = 0x7;
				c.RA = 0x8004FF78;
				Dispatcher.Call(c, m, 0x80060840);
				c.V1 = m.ReadU32(c.S2 - 0x6F60);
				c.V0 = (ushort)m.ReadU16(c.V1 + 0x5DE);
				m.WriteU16(c.V1 + 0x684, (ushort)0x0);
				c.V0 -= 0x1;
				m.WriteU16(c.V1 + 0x5DE, (ushort)c.V0);
				c.V0 <<= 16;
				if ((int)c.V0 >= 0)
				{
					c.V0 = 0x9;
				}
				else
				{
					c.V0 = 0x9;
					m.WriteU16(c.V1 + 0x5DE, (ushort)c.V0);
				}
				c.V0 = m.ReadU32(c.S2 - 0x6F60);
				c.A1 = (uint)(short)m.ReadU16(c.V0 + 0x5DE);
				c.A0 = c.S4;
				c.RA = 0x8004FFB4;
				Dispatcher.Call(c, m, 0x8004FC8C);
				// The test for bit 8 is redone because V0 does not survive the calls above.
				c.V0 = c.S0 & 0x8;
			}
			// Bit 8 increments +0x5DE and wraps 10 to 0. Each step also resets the level at +0x684
			// to 0.
			if (c.V0 != 0)
			{
				c.A0 = 0x7;
				c.RA = 0x8004FFC8;
				Dispatcher.Call(c, m, 0x80060840);
				c.A0 = 0x80230000;
				c.V1 = m.ReadU32(c.A0 - 0x6F60);
				c.V0 = (ushort)m.ReadU16(c.V1 + 0x5DE);
				m.WriteU16(c.V1 + 0x684, (ushort)0x0);
				c.V0 += 0x1;
				m.WriteU16(c.V1 + 0x5DE, (ushort)c.V0);
				c.V0 <<= 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
				if (c.V0 == 0)
				{
					m.WriteU16(c.V1 + 0x5DE, (ushort)0x0);
				}
				c.V0 = m.ReadU32(c.A0 - 0x6F60);
				c.A1 = (uint)(short)m.ReadU16(c.V0 + 0x5DE);
				c.A0 = c.S4;
				c.RA = 0x80050010;
				Dispatcher.Call(c, m, 0x8004FC8C);
			}
			// Only the word at +0x1AC is tested here. A hit clears +0x18, sets +0x684 back to -1
			// and writes the complement of halfword +0x524 to +0x538.
			c.S0 = m.ReadU32(c.S3 + 0x4);
			c.V0 = c.S0 & 0xF00;
			if (c.V0 == 0)
			{
				c.A0 = 0x3;
			}
			else
			{
				c.A0 = 0x3;
				c.S0 = 0x80230000;
				c.V1 = m.ReadU32(c.S0 - 0x6F60);
				c.V0 = 0xFFFFFFFF;
				m.WriteU16(c.S1 + 0x18, (ushort)0x0);
				m.WriteU16(c.V1 + 0x684, (ushort)c.V0);
				c.RA = 0x8005003C;
				Dispatcher.Call(c, m, 0x80060840);
				c.V1 = m.ReadU32(c.S0 - 0x6F60);
				c.V1 += 0x520;
				c.V0 = (ushort)m.ReadU16(c.V1 + 0x4);
				c.S5 = 0x2;
				c.V0 = ~(0x0 | c.V0);
				m.WriteU16(c.V1 + 0x18, (ushort)c.V0);
			}
			c.V0 = c.S5;
		}
		c.RA = m.ReadU32(c.SP + 44);
		c.S6 = m.ReadU32(c.SP + 40);
		c.S5 = m.ReadU32(c.SP + 36);
		c.S4 = m.ReadU32(c.SP + 32);
		c.S3 = m.ReadU32(c.SP + 28);
		c.S2 = m.ReadU32(c.SP + 24);
		c.S1 = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP += 48;
		return;
	}
}
