/*
 * Picks the argument for 0x800728F0 as func_800501BC does, and on a result of 1 reads the word at
 * 0x802290C4. If it is zero, 0x80060840 is called with 4 and 2 is returned. Otherwise 0x800483A4
 * and then 0x80060840 with 3 are called, returning 1, and other results return 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x800503D8
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800503D8(CpuContext c, IMemory m)
	{
		c.V0 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F5C);
		c.SP -= 32;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = 0x0;
		m.WriteU32(c.SP + 24, c.RA);
		m.WriteU32(c.SP + 20, c.S1);
		c.V1 = c.V0 + 0x1A8;
		if (c.A0 != 0)
		{
			c.S1 = c.V0;
		}
		else
		{
			c.S1 = c.V0;
			c.V1 = c.S0;
		}
		c.A0 = c.V1;
		c.RA = 0x8005040C;
		Dispatcher.Call(c, m, 0x800728F0);
		c.V1 = c.V0;
		if (c.V1 == 0)
		{
			c.V0 = 0x1;
		}
		else
		{
			c.V0 = 0x1;
			if (c.V1 == c.V0)
			{
				c.V0 = c.S0;
				c.V0 = 0x80230000;
				c.A1 = m.ReadU32(c.V0 - 0x6F3C);
				if (c.A1 == 0)
				{
					c.A0 = 0x4;
					c.RA = 0x8005043C;
					Dispatcher.Call(c, m, 0x80060840);
					c.S0 = 0x2;
				}
				else
				{
					// A1 still holds the word just read, so it reaches 0x800483A4 as the second
					// argument after the structure address.
					c.A0 = c.S1;
					c.RA = 0x8005044C;
					Dispatcher.Call(c, m, 0x800483A4);
					c.A0 = 0x3;
					c.RA = 0x80050454;
					Dispatcher.Call(c, m, 0x80060840);
					c.S0 = 0x1;
				}
			}
		}
		c.V0 = c.S0;
		c.RA = m.ReadU32(c.SP + 24);
		c.S1 = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP += 32;
		return;
	}
}
