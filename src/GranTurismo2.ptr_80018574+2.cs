/*
 * Handles one item for the code in A0, with A1 pointing at a record and A2 giving the item's index
 * in the 20-byte table at owner+44. Code 4 passes the item to 0x8001805C with a value derived from
 * a scaled product, via func_800186BC. Code 3 turns flag bits into steps for the item matching the
 * signed halfword at owner+6. Every other code does nothing. All paths share the 32-byte frame
 * opened here and return 1 in V0.
 */
using RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Interrupts;
using global::RecompOne.Runtime.Memory;

namespace Recompiled
{
public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ptr_80018574(CpuContext c, IMemory m)
    {
	c.SP = c.SP - 32;
	c.T0 = c.A2;
	m.WriteU32(c.SP + 28, c.RA);
	m.WriteU32(c.SP + 24, c.S0);
	c.A2 = m.ReadU32(c.A1);
	c.T1 = c.A0;
	c.A0 = m.ReadU32(c.A2 + 48);
	c.V0 = (uint)(short)m.ReadU16(c.A1 + 16u);
	c.V1 = m.ReadU32(c.A0);
	// The product is the signed halfword at record+16 times the first word of the block at
	// owner+48. T5 is that product shifted right by 7, so 256 × 100 = 25600 gives 200.
	long product = (long)(int)c.V0 * (long)(int)c.V1;
	c.LO = (uint)product;
	c.HI = (uint)(product >> 32);
	c.A3 = (uint)(short)m.ReadU16(c.A1 + 14u);
	c.T2 = m.ReadU32(c.A1 + 4u);
	c.T3 = (uint)(short)m.ReadU16(c.A1 + 12u);
	c.A1 = m.ReadU32(c.A1 + 8u);
	c.V0 = c.T0 << 2;
	c.V0 = c.V0 + c.T0;
	c.V1 = m.ReadU32(c.A2 + 44);
	c.V0 = c.V0 << 2;
	// T6 is the table at owner+44 plus index·20, built as (4i+i)·4.
	c.T6 = c.V1 + c.V0;
	c.V0 = 4u;
	c.V1 = (uint)(short)m.ReadU16(c.A2 + 6u);
	c.T4 = c.LO;
	if (c.T1 == c.V0)
	{
		c.T5 = (uint)((int)c.T4 >> 7);
	}
	else
	{
		c.T5 = (uint)((int)c.T4 >> 7);
		// Any code other than 3 or 4 goes straight to the exit at 0x800186D0, as does code 3 when
		// the index differs from owner+6 or record+8 is null.
		c.V0 = (uint)((int)c.T1 < 5 ? 1 : 0);
		if (c.V0 == 0x0)
		{
			c.V0 = 3u;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		c.V0 = 3u;
		if (c.T1 != c.V0)
		{
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		if (c.T0 != c.V1)
		{
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		if (c.A1 == 0x0)
		{
			c.S0 = 0u;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		c.S0 = 0u;
		// Bits 4 and 8 of words +4 and +12 ORed together set S0 to −1 or +1, with bit 8 winning.
		// Bits 16 and 4096 of word +0 set A2 the same way.
		c.V1 = m.ReadU32(c.A1 + 4u);
		c.V0 = m.ReadU32(c.A1 + 12u);
		c.V1 = c.V1 | c.V0;
		c.V0 = c.V1 & 4u;
		if (c.V0 == 0x0)
		{
			c.A2 = c.S0;
		}
		else
		{
			c.A2 = c.S0;
			c.S0 = unchecked((uint)-1);
		}
		c.V0 = c.V1 & 8u;
		if (c.V0 != 0x0)
		{
			c.S0 = 1u;
		}
		c.V1 = m.ReadU32(c.A1);
		c.V0 = c.V1 & 16u;
		if (c.V0 == 0x0)
		{
			c.V0 = c.V1 & 4096u;
		}
		else
		{
			c.V0 = c.V1 & 4096u;
			c.A2 = unchecked((uint)-1);
		}
		if (c.V0 == 0x0)
		{
			c.V0 = (uint)(0u < c.S0 ? 1 : 0);
		}
		else
		{
			c.V0 = (uint)(0u < c.S0 ? 1 : 0);
			c.A2 = 1u;
		}
		// These comparisons are unsigned, so −1 counts as set. Only when S0 and A2 are both zero
		// is 0x80017F2C skipped.
		c.V1 = (uint)(0u < c.A2 ? 1 : 0);
		c.V0 = c.V0 | c.V1;
		if (c.V0 == 0x0)
		{
			c.A0 = c.T6;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		c.A0 = c.T6;
		c.A1 = c.S0;
		c.RA = 0x80018668u;
		// If 0x80017F2C, given the item, S0 and A2, returns nonzero while S0 is nonzero,
		// 0x80060840 is then called with 5.
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017F2Cu);
		if (c.V0 == 0x0)
		{
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		if (c.S0 == 0x0)
		{
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
			return;
		}
		c.A0 = 5u;
		c.RA = 0x80018680u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060840u);
		RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800186D0u);
		return;
	}
	c.V0 = c.T0 << 1;
	c.V0 = c.A0 + c.V0;
	c.V0 = (uint)(short)m.ReadU16(c.V0 + 4u);
	c.T0 = c.T0 ^ c.V1;
	c.A3 = c.A3 + c.V0;
	// For code 4, A3 gains the signed halfword at byte 2i+4 of the owner+48 block. A selection
	// exists when owner+6 is nonnegative, and T0 is 0 only for the selected item. Any other item
	// then gets T5 from a shift by 8, half the shift-by-7 value.
	c.V0 = ~(0u | c.V1);
	c.V0 = c.V0 >> 31;
	c.V1 = (uint)(0u < c.T0 ? 1 : 0);
	c.V0 = c.V0 & c.V1;
	if (c.V0 == 0x0)
	{
		c.A0 = c.T6;
	}
	else
	{
		c.A0 = c.T6;
		c.T5 = (uint)((int)c.T4 >> 8);
	}
	c.A1 = c.T2;
	func_800186BC(c, m);
}

/// <summary>
/// Continues ptr_80018574 inside its frame using T0, T3, T5, A0, A1 and A3 as set there. Slot five
/// gets T5 and slot six gets 1 when T0 is 0; 0x8001805C reads these as its fifth and sixth
/// arguments.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800186BC(CpuContext c, IMemory m)
{
	c.A2 = c.T3;
	c.V0 = (uint)(c.T0 < 1u ? 1 : 0);
	m.WriteU32(c.SP + 16, c.T5);
	m.WriteU32(c.SP + 20, c.V0);
	c.RA = 0x800186D0u;
	RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001805Cu);
	c.RA = m.ReadU32(c.SP + 28);
	c.S0 = m.ReadU32(c.SP + 24);
	c.V0 = 1u;
	c.SP = c.SP + 32;
}

/// <summary>
/// Exit for the early paths: restores RA and S0 from ptr_80018574's frame, returns 1 in V0 and
/// releases 32 bytes.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void ptr_800186D0(CpuContext c, IMemory m)
{
	c.RA = m.ReadU32(c.SP + 28);
	c.S0 = m.ReadU32(c.SP + 24);
	c.V0 = 1u;
	c.SP = c.SP + 32;
}
}
}
