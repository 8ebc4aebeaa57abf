/*
 * Calls 0x800728F0 with address +0x1A8 of the structure at 0x802290A4 when A0 is nonzero, or with
 * 0 when A0 is zero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x800501BC
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800501BC(CpuContext c, IMemory m)
	{
		c.V0 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F5C);
		c.SP -= 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = 0x0;
		m.WriteU32(c.SP + 20, c.RA);
		if (c.A0 != 0)
		{
			c.V0 += 0x1A8;
		}
		else
		{
			c.V0 += 0x1A8;
			c.V0 = c.S0;
		}
		c.A0 = c.V0;
		c.RA = 0x800501E8;
		Dispatcher.Call(c, m, 0x800728F0);
		c.V1 = c.V0;
		if (c.V1 == 0)
		{
			c.V0 = 0x1;
		}
		else
		{
			c.V0 = 0x1;
			// Only a result of 1 calls 0x80060840 with 4 and returns 2. A result of 0, or any
			// other value, returns 0.
			if (c.V1 == c.V0)
			{
				c.V0 = c.S0;
				c.A0 = 0x4;
				c.RA = 0x80050204;
				Dispatcher.Call(c, m, 0x80060840);
				c.S0 = 0x2;
			}
		}
		c.V0 = c.S0;
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP += 24;
		return;
	}
}
