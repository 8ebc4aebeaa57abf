/*
 * Takes a record in A0 and passes its word at +8 to each callee. A non-negative level at +0x684
 * leads to calls to 0x8006BEB4 on +0x520 and to 0x8004FB30 with that level. When the halfword
 * +0x18 stored by func_8004FE40 is nonzero, 0x8004CE94 and 0x8004CFC0 are called as well. It then
 * always calls 0x8006BEB4, 0x8004CB6C, 0x8006BEF4 and 0x8007DA44, the last two with that word plus
 * 8.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x80050084
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80050084(CpuContext c, IMemory m)
	{
		c.SP -= 48;
		c.V0 = 0x80230000;
		m.WriteU32(c.SP + 36, c.S1);
		c.S1 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F5C);
		c.V1 = m.ReadU32(c.S1 - 0x6F60);
		m.WriteU32(c.SP + 44, c.RA);
		m.WriteU32(c.SP + 40, c.S2);
		m.WriteU32(c.SP + 32, c.S0);
		c.S2 = m.ReadU32(c.V0 + 0x1C8);
		c.V0 = (uint)(short)m.ReadU16(c.V1 + 0x684);
		c.S0 = m.ReadU32(c.A0 + 0x8);
		if ((int)c.V0 >= 0)
		{
			c.A0 = c.V1 + 0x520;
			c.RA = 0x800500C4;
			Dispatcher.Call(c, m, 0x8006BEB4);
			c.A0 = c.S0;
			c.V0 = m.ReadU32(c.S1 - 0x6F60);
			c.A1 = 0x10;
			c.A3 = (uint)(short)m.ReadU16(c.V0 + 0x684);
			c.A2 = 0xB0;
			c.RA = 0x800500DC;
			Dispatcher.Call(c, m, 0x8004FB30);
			c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x18);
			if (c.V0 == 0)
			{
				c.A2 = 0x68;
			}
			else
			{
				c.A2 = 0x68;
				c.A0 = c.S0;
				c.A1 = 0x6C;
				c.A3 = 0x80;
				c.RA = 0x800500FC;
				Dispatcher.Call(c, m, 0x8004CE94);
				c.A0 = c.S0;
				c.A1 = 0x5E;
				c.A2 = 0x80;
				c.A3 = c.A2;
				c.RA = 0x80050110;
				Dispatcher.Call(c, m, 0x8004CFC0);
			}
			c.S1 = 0x80230000;
		}
		c.A0 = m.ReadU32(c.S1 - 0x6F60);
		c.A0 += 0x520;
		c.RA = 0x80050120;
		Dispatcher.Call(c, m, 0x8006BEB4);
		c.V1 = m.ReadU32(c.S1 - 0x6F60);
		c.A0 = c.S0;
		c.V1 = (uint)(short)m.ReadU16(c.V1 + 0x5DE);
		c.A1 = 0x14;
		// Under the MIPS calling convention, SP+16, SP+20 and SP+24 carry the fifth to seventh
		// arguments of 0x8004CB6C. They are the index at +0x5DE, the result of 0x8006BEB4 and the
		// 0 to 45 counter at +0x16.
		m.WriteU32(c.SP + 20, c.V0);
		c.V0 = 0x80230000;
		c.V0 -= 0x6720;
		m.WriteU32(c.SP + 16, c.V1);
		c.V1 = 0xBF7C;
		c.V0 += c.V1;
		c.A3 = (byte)m.ReadU8(c.V0 + 0xB);
		c.V0 = (uint)(short)m.ReadU16(c.S2 + 0x16);
		c.A2 = 0x82;
		m.WriteU32(c.SP + 24, c.V0);
		c.RA = 0x8005015C;
		Dispatcher.Call(c, m, 0x8004CB6C);
		c.S0 += 0x8;
		c.A1 = c.S0;
		c.A2 = 0x0;
		c.A0 = m.ReadU32(c.S1 - 0x6F60);
		c.A3 = 0x66;
		c.A0 += 0x520;
		c.RA = 0x80050178;
		Dispatcher.Call(c, m, 0x8006BEF4);
		c.A0 = c.S0;
		c.A1 = 0x220;
		c.RA = 0x80050184;
		Dispatcher.Call(c, m, 0x8007DA44);
		c.RA = m.ReadU32(c.SP + 44);
		c.S2 = m.ReadU32(c.SP + 40);
		c.S1 = m.ReadU32(c.SP + 36);
		c.S0 = m.ReadU32(c.SP + 32);
		c.SP += 48;
		return;
	}
}
