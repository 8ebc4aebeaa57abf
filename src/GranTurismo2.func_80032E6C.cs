/*
 * Resets the structure in A0, first clearing and seeding fields of its four 0x68-byte records
 * beginning at 0x460, then many single flags, counters and words between 0x60A and 0x786. A few
 * values are derived rather than cleared: the flags at 0x61A and 0x61B and at 0x63C come from
 * small codes at 0x37A, 0x37B and 0x370, and byte 0x61C is a global word divided by 5. Midway it
 * calls func_80032AAC on the same structure, which clears a further set of fields in the same four
 * records.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032E6C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		// RA must be saved because the dispatcher call below overwrites it; A2 is a second copy of
		// the structure pointer.
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.A0;
		c.A2 = c.S0;
		c.V1 = 0u;
		c.A1 = 4096u;
		c.A0 = 0x460u;
		m.WriteU32(c.SP + 20, c.RA);
		while (true)
		{
			c.V0 = (c.V1 < 4u) ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.V0 = c.S0 + c.A0;
				break;
			}
			c.V0 = c.S0 + c.A0;
			c.A0 = c.A0 + 0x68;
			c.V1 = c.V1 + 0x1;
			m.WriteU16(c.V0 + 80, (ushort)0u);
			m.WriteU16(c.V0 + 82, (ushort)0u);
			m.WriteU32(c.V0 + 84, 0);
			m.WriteU32(c.V0 + 88, 0);
			m.WriteU32(c.V0 + 92, 0);
			m.WriteU32(c.V0 + 44, 0);
			m.WriteU32(c.V0 + 48, 0);
			m.WriteU32(c.V0 + 24, 0);
			m.WriteU16(c.V0 + 22, (ushort)0u);
			m.WriteU8(c.V0 + 99, (byte)0u);
			m.WriteU16(c.V0 + 42, (ushort)c.A1);
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.V1 = 0u;
		c.A3 = 1u;
		c.A1 = c.S0;
		while (true)
		{
			c.A0 = c.S0 + c.V1;
			c.V0 = c.A2 + c.V1;
			m.WriteU8(c.A0 + 0x61A, (byte)0u);
			// Subtracting 3 and comparing unsigned tests for 3 or 4 in one step: 5 gives 2 and
			// fails, and 2 wraps to 0xFFFFFFFF and fails. A match sets byte 0x61A + i to 1.
			c.V0 = (uint)m.ReadU8(c.V0 + 0x37A);
			c.V0 = c.V0 - 0x3;
			c.V0 = (c.V0 < 2u) ? 1u : 0u;
			if (c.V0 != 0u)
			{
				m.WriteU8(c.A0 + 0x61A, (byte)c.A3);
			}
			// Each pass also clears the word at 0x634 + 4*i.
			m.WriteU32(c.A1 + 0x634, 0);
			c.V1 = c.V1 + 0x1;
			c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
			if (c.V0 == 0u) break;
			c.A1 = c.A1 + 0x4;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.A1 = c.A1 + 0x4;
		m.WriteU8(c.S0 + 0x63C, (byte)0u);
		// The same test on byte 0x370 with base 4 means only the values 4 or 5 set byte 0x63C to
		// 1.
		c.V0 = (uint)m.ReadU8(c.A2 + 0x370);
		c.V0 = c.V0 - 0x4;
		c.V0 = (c.V0 < 2u) ? 1u : 0u;
		if (c.V0 == 0u)
		{
			c.V0 = 0x1u;
		}
		else
		{
			c.V0 = 0x1u;
			m.WriteU8(c.S0 + 0x63C, (byte)c.V0);
		}
		c.V1 = 0u;
		c.V0 = 0x1000u;
		m.WriteU16(c.S0 + 0x766, (ushort)c.V0);
		m.WriteU16(c.S0 + 0x60C, (ushort)0u);
		m.WriteU16(c.S0 + 0x70A, (ushort)0u);
		m.WriteU16(c.S0 + 0x70C, (ushort)0u);
		m.WriteU32(c.S0 + 0x64C, 0);
		m.WriteU16(c.S0 + 0x60E, (ushort)0u);
		m.WriteU16(c.S0 + 0x76A, (ushort)0u);
		m.WriteU16(c.S0 + 0x774, (ushort)0u);
		m.WriteU16(c.S0 + 0x776, (ushort)0u);
		c.V0 = c.S0 + c.V1;
		while (true)
		{
			m.WriteU8(c.V0 + 0x76C, (byte)0u);
			c.V1 = c.V1 + 0x1;
			c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
			if (c.V0 == 0u) break;
			c.V0 = c.S0 + c.V1;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.V0 = c.S0 + c.V1;
		c.A0 = 0u;
		c.V1 = c.S0;
		m.WriteU32(c.S0 + 0x628, 0);
		m.WriteU32(c.S0 + 0x62C, 0);
		m.WriteU32(c.S0 + 0x630, 0);
		m.WriteU8(c.S0 + 0x768, (byte)0u);
		m.WriteU16(c.S0 + 0x610, (ushort)0u);
		m.WriteU16(c.S0 + 0x708, (ushort)0u);
		m.WriteU16(c.S0 + 0x612, (ushort)0u);
		while (true)
		{
			// 0x4C0 is 0x460 + 0x60, so this clears the halfword at +0x60 of each of the four
			// records.
			m.WriteU16(c.V1 + 0x4C0, (ushort)0u);
			c.A0 = c.A0 + 0x1;
			c.V0 = (uint)(c.A0 < 4u ? 1 : 0);
			if (c.V0 == 0u) break;
			c.V1 = c.V1 + 0x68;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.V1 = c.V1 + 0x68;
		c.V0 = 0xFFFFFFFFu;
		m.WriteU16(c.S0 + 0x744, (ushort)c.V0);
		c.V0 = 0x1u;
		m.WriteU8(c.S0 + 0x618, (byte)c.V0);
		c.V0 = 0x80u;
		c.A0 = c.S0;
		m.WriteU8(c.S0 + 0x6FD, (byte)0u);
		m.WriteU8(c.S0 + 0x784, (byte)0u);
		m.WriteU8(c.S0 + 0x769, (byte)0u);
		m.WriteU16(c.S0 + 0x742, (ushort)0u);
		m.WriteU16(c.S0 + 0x61E, (ushort)0u);
		m.WriteU16(c.S0 + 0x622, (ushort)0u);
		m.WriteU16(c.S0 + 0x620, (ushort)0u);
		m.WriteU16(c.S0 + 0x746, (ushort)0u);
		m.WriteU32(c.S0 + 0x710, 0);
		m.WriteU32(c.S0 + 0x714, 0);
		m.WriteU8(c.S0 + 0x61D, (byte)0u);
		m.WriteU8(c.S0 + 0x6FA, (byte)0u);
		m.WriteU8(c.S0 + 0x6FB, (byte)0u);
		m.WriteU16(c.S0 + 0x6AE, (ushort)0u);
		m.WriteU16(c.S0 + 0x6F8, (ushort)0u);
		m.WriteU16(c.S0 + 0x6AC, (ushort)0u);
		m.WriteU8(c.S0 + 0x785, (byte)0u);
		m.WriteU16(c.S0 + 0x73E, (ushort)0u);
		m.WriteU16(c.S0 + 0x740, (ushort)0u);
		m.WriteU16(c.S0 + 0x738, (ushort)0u);
		m.WriteU8(c.S0 + 0x6B1, (byte)0u);
		m.WriteU8(c.S0 + 0x762, (byte)0u);
		m.WriteU8(c.S0 + 0x763, (byte)0u);
		m.WriteU16(c.S0 + 0x760, (ushort)0u);
		m.WriteU8(c.S0 + 0x757, (byte)c.V0);
		m.WriteU8(c.S0 + 0x758, (byte)c.V0);
		m.WriteU8(c.S0 + 0x759, (byte)0u);
		c.RA = 0x8003303Cu;
		// func_80032AAC receives the same structure in A0, and byte 0x786 is read only after it
		// returns.
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80032AACu);
		c.V0 = (uint)m.ReadU8(c.S0 + 0x786);
		m.WriteU32(c.S0 + 0x6A4, 0);
		m.WriteU32(c.S0 + 0x6A8, 0);
		m.WriteU8(c.S0 + 0x619, (byte)0u);
		m.WriteU16(c.S0 + 0x60A, (ushort)0u);
		m.WriteU32(c.S0 + 0x624, 0);
		m.WriteU16(c.S0 + 0x650, (ushort)0u);
		m.WriteU16(c.S0 + 0x652, (ushort)0u);
		m.WriteU8(c.S0 + 0x719, (byte)0u);
		m.WriteU8(c.S0 + 0x63D, (byte)0u);
		bool skipDivide = false;
		// Byte 0x61C is computed unless 0x786 is zero and 0x642 is nonzero, in which case it stays
		// 0.
		if (c.V0 != 0u)
		{
			m.WriteU8(c.S0 + 0x61C, (byte)0u);
		}
		else
		{
			m.WriteU8(c.S0 + 0x61C, (byte)0u);
			c.V0 = (uint)m.ReadU8(c.S0 + 0x642);
			skipDivide = c.V0 != 0u;
			c.V1 = 0u;
		}
		if (!skipDivide)
		{
			c.A0 = 0x66660000u;
			c.V0 = 0x801D0000u;
			c.V1 = m.ReadU32(c.V0 - 0x7A90u);
			c.A0 = c.A0 | 0x6667;
			// Multiplying by 0x66666667, shifting HI right by 1 and subtracting the sign mask
			// divides the signed global at 0x801C8570 by 5, rounding toward zero. For example, 23
			// gives HI 9, then 4; -23 gives HI -10, then -5, then -4. Only the low byte is stored.
			long product = (long)(int)c.V1 * (long)(int)c.A0;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.V1 = (uint)((int)c.V1 >> 31);
			c.T0 = c.HI;
			c.V0 = (uint)((int)c.T0 >> 1);
			c.V0 = c.V0 - c.V1;
			m.WriteU8(c.S0 + 0x61C, (byte)c.V0);
			// V1 is zeroed on both paths because the next loop counts with it.
			c.V1 = 0u;
		}
		c.A0 = c.S0;
		m.WriteU32(c.S0 + 0x71C, 0);
		m.WriteU32(c.S0 + 0x720, 0);
		m.WriteU32(c.S0 + 0x724, 0);
		m.WriteU32(c.S0 + 0x728, 0);
		m.WriteU16(c.S0 + 0x64A, (ushort)0u);
		m.WriteU16(c.S0 + 0x700, (ushort)0u);
		m.WriteU32(c.S0 + 0x72C, 0);
		m.WriteU32(c.S0 + 0x730, 0);
		m.WriteU32(c.S0 + 0x734, 0);
		while (true)
		{
			// This loop clears the halfwords at 0x654 and 0x656.
			m.WriteU16(c.A0 + 0x654, (ushort)0u);
			c.V1 = c.V1 + 0x1;
			c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
			if (c.V0 == 0u) break;
			c.A0 = c.A0 + 0x2;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.A0 = c.A0 + 0x2;
		c.V1 = 0u;
		c.A0 = c.S0;
		m.WriteU8(c.A0 + 0x63F, (byte)0u);
		m.WriteU8(c.A0 + 0x63E, (byte)0u);
		m.WriteU16(c.A0 + 0x640, (ushort)0u);
		while (true)
		{
			// This loop clears the words at 0x778 and 0x77C.
			m.WriteU32(c.A0 + 0x778, 0);
			c.V1 = c.V1 + 0x1;
			c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
			if (c.V0 == 0u) break;
			c.A0 = c.A0 + 0x4;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.A0 = c.A0 + 0x4;
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24u;
		return;
    }
}
