/*
 * Passes the caller's registers unchanged to 0x80072E7C, keeping RA in a 24-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x8005019C
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005019C(CpuContext c, IMemory m)
	{
		c.SP -= 24;
		m.WriteU32(c.SP + 16, c.RA);
		c.RA = 0x800501AC;
		Dispatcher.Call(c, m, 0x80072E7C);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP += 24;
		return;
	}
}
