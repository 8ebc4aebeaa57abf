/*
 * Resets state that func_8004FE40 and func_80050084 read. It sets a countdown of 12 at +0x14 of
 * the record at +0x1C8 and sets +0x684 to -1, so func_8004FE40 leaves that value alone. It copies
 * +0x4B8 into +0x5DE and copies seven words from 0x8005B238 into +0x520.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
	// Address: 0x8004FDC4
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004FDC4(CpuContext c, IMemory m)
	{
		c.V0 = 0x80230000;
		c.A1 = 0x80230000;
		c.V0 = m.ReadU32(c.V0 - 0x6F5C);
		c.V1 = m.ReadU32(c.A1 - 0x6F60);
		c.A0 = m.ReadU32(c.V0 + 0x1C8);
		c.V0 = 0xC;
		m.WriteU16(c.A0 + 0x14, (ushort)c.V0);
		c.A0 = (ushort)m.ReadU16(c.V1 + 0x4B8);
		c.V0 = 0xFFFFFFFF;
		m.WriteU16(c.V1 + 0x684, (ushort)c.V0);
		c.V0 = 0x80060000;
		m.WriteU16(c.V1 + 0x5DE, (ushort)c.A0);
		c.A0 = c.V1;
		c.T1 = c.V0 - 0x4DC8;
		c.A2 = m.ReadU32(c.T1);
		c.A3 = m.ReadU32(c.T1 + 4);
		c.T0 = m.ReadU32(c.T1 + 8);
		m.WriteU32(c.V1 + 0x520, c.A2);
		m.WriteU32(c.V1 + 0x524, c.A3);
		m.WriteU32(c.V1 + 0x528, c.T0);
		c.A2 = m.ReadU32(c.T1 + 12);
		c.A3 = m.ReadU32(c.T1 + 16);
		c.T0 = m.ReadU32(c.T1 + 20);
		m.WriteU32(c.V1 + 0x52C, c.A2);
		m.WriteU32(c.V1 + 0x530, c.A3);
		m.WriteU32(c.V1 + 0x534, c.T0);
		c.A2 = m.ReadU32(c.T1 + 24);
		m.WriteU32(c.V1 + 0x538, c.A2);
		// This store comes after the copy, so it zeroes the first halfword of the last copied
		// word.
		m.WriteU16(c.A0 + 0x538, 0x0);
	}
}
