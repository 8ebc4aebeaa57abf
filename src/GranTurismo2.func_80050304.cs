/*
 * Picks the argument for 0x800728F0 as func_800501BC does. A result of 1 also calls 0x80072F8C; if
 * that returns nonzero, bytes at 0x802395AA and 0x8002F4B1 are set. It then calls 0x80060840 with
 * 4 and returns 2, and other results return 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x80050304
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80050304(CpuContext c, IMemory m)
	{
		c.V0 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F5C);
		c.SP -= 32;
		m.WriteU32(c.SP + 20, c.S1);
		c.S1 = 0x0;
		m.WriteU32(c.SP + 24, c.RA);
		m.WriteU32(c.SP + 16, c.S0);
		if (c.A0 != 0)
		{
			c.V0 += 0x1A8;
		}
		else
		{
			c.V0 += 0x1A8;
			c.V0 = c.S1;
		}
		c.A0 = c.V0;
		c.RA = 0x80050334;
		Dispatcher.Call(c, m, 0x800728F0);
		c.S0 = c.V0;
		if (c.S0 == 0)
		{
			c.V0 = 0x1;
		}
		else
		{
			c.V0 = 0x1;
			if (c.S0 == c.V0)
			{
				c.V0 = c.S1;
				c.RA = 0x80050350;
				Dispatcher.Call(c, m, 0x80072F8C);
				if (c.V0 == 0)
				{
					c.V0 = 0x80230000;
				}
				else
				{
					c.V0 = 0x80230000;
					c.V0 -= 0x6720;
					c.V1 = 0xBCC4;
					c.V0 += c.V1;
					// S0 still holds the result 1 here, so both stores write the byte 1.
					m.WriteU8(c.V0 + 0x6, (byte)c.S0);
					c.V0 = 0x80030000;
					m.WriteU8(c.V0 - 0xB4F, (byte)c.S0);
				}
				c.A0 = 0x4;
				c.RA = 0x80050378;
				Dispatcher.Call(c, m, 0x80060840);
				c.S1 = 0x2;
			}
		}
		c.V0 = c.S1;
		c.RA = m.ReadU32(c.SP + 24);
		c.S1 = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP += 32;
		return;
	}
}
