/*
 * Passes the caller's registers unchanged to 0x80072F54, keeping RA in a 24-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x800502E4
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800502E4(CpuContext c, IMemory m)
	{
		c.SP -= 24;
		m.WriteU32(c.SP + 16, c.RA);
		c.RA = 0x800502F4;
		Dispatcher.Call(c, m, 0x80072F54);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP += 24;
		return;
	}
}
