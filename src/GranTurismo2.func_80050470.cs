/*
 * Reads the word at +8 of the record in A0 and passes that word plus 0x10 to 0x80072B78.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x80050470
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80050470(CpuContext c, IMemory m)
	{
		c.SP -= 24;
		m.WriteU32(c.SP + 16, c.RA);
		c.A0 = m.ReadU32(c.A0 + 0x8);
		c.A0 += 0x10;
		c.RA = 0x80050484;
		Dispatcher.Call(c, m, 0x80072B78);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP += 24;
		return;
	}
}
