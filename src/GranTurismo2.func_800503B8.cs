/*
 * Calls 0x80072F9C with A0 cleared to 0 and the caller's other registers unchanged, keeping RA in
 * a 24-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x800503B8
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800503B8(CpuContext c, IMemory m)
	{
		c.SP -= 24;
		m.WriteU32(c.SP + 16, c.RA);
		c.A0 = 0x0;
		c.RA = 0x800503C8;
		Dispatcher.Call(c, m, 0x80072F9C);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP += 24;
		return;
	}
}
