/*
 * Copies two 34-byte runs in guest memory, then releases a 40-byte stack frame and leaves all ones
 * in V0. The first run moves S0+156..S0+189 to the buffer at A1. The second moves S2+34..S2+67
 * down to S2+0..S2+33. Each run copies two 16-byte blocks, then its last two bytes one at a time.
 * The block loop uses whole words when both source and destination are 4-byte aligned, and
 * left/right partial-word pairs otherwise. entry_80010FDC runs from the start; the other entry
 * points resume partway through, relying on V1, V0, A1 and any of A3/T0/T1/T2 already loaded, and
 * pass unfinished loops to the dispatcher.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
public static partial class GranTurismo2
{
/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80010FDC(CpuContext c, IMemory m)
{
	// V1 is the source cursor and A1 the destination. OR-ing them and masking with 3 tests the low
	// two bits of both at once: with V1=0x109C and A1=0x2000 the result is 0 and the whole-word
	// loop runs; with A1=0x2002 it is 2 and the partial-word loop runs.
	c.V1 = c.S0 + 156u;
	c.V0 = c.V1 | c.A1;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		// The end is always 32 bytes past the start, so the loop runs exactly two blocks and V1
		// lands exactly on V0.
		c.V0 = c.S0 + 188u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A1, c.A3);
			m.WriteU32(c.A1 + 4u, c.T0);
			m.WriteU32(c.A1 + 8u, c.T1);
			m.WriteU32(c.A1 + 12u, c.T2);
			// The exit test comes before A1 advances, so after the final block A1 still points at
			// that block's start. Irq.Poll therefore runs only between blocks, never after the
			// last one.
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A1 = c.A1 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.S0 + 188u;
		while (true)
		{
			// Each Left/Right pair at offsets +3 and +0 assembles one 32-bit word from a source
			// address that need not be aligned, merging into the register's current value. The
			// matching write pairs below store it to a destination that need not be aligned
			// either.
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A1 + 3u, c.A3);
			m.WriteWordRight(c.A1, c.A3);
			m.WriteWordLeft(c.A1 + 7u, c.T0);
			m.WriteWordRight(c.A1 + 4u, c.T0);
			m.WriteWordLeft(c.A1 + 11u, c.T1);
			m.WriteWordRight(c.A1 + 8u, c.T1);
			m.WriteWordLeft(c.A1 + 15u, c.T2);
			m.WriteWordRight(c.A1 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A1 = c.A1 + 16u;
			Irq.Poll(c, m);
		}
	}
	// This brings A1 to destination start + 32. With S0=0x1000 the loop left V1 at 0x10BC, so the
	// bytes at 0x10BC and 0x10BD go to A1 and A1+1, completing 34 bytes.
	c.A1 = c.A1 + 16u;
	// The sign extension from the sbyte cast is dropped again by the (byte) cast on write, so each
	// byte is copied unchanged.
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	// The second run copies within one buffer, from 34 bytes above S2 down to S2. Each block is
	// fully read before it is written, and the gap exceeds 16. So the forward order never reads a
	// byte it already overwrote: block one reads S2+34..49 and writes S2..15, block two reads
	// S2+50..65 and writes S2+16..31.
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		// As in the first run, the end lies 32 bytes past the source start, giving two blocks.
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		// The same alignment split applies here, tested on S2+34 and S2 together.
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	// A0 becomes S2+32, so the final bytes at S2+66 and S2+67 land at S2+32 and S2+33.
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	// The result is 0xFFFFFFFF, which reads as -1 when treated as signed.
	c.V0 = uint.MaxValue;
	// RA and S3..S0 come back from the slots at SP+32 down to SP+16 before the 40-byte frame is
	// released. S1 is restored too, although nothing here changes it.
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}

/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80010FFC(CpuContext c, IMemory m)
{
	// This entry resumes inside an unaligned block of the first run. A3 must already be complete
	// and T0 must hold its left part, so only T0's right part is read here. V1, V0 and A1 must be
	// set as in the full routine.
	c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
	c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
	c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
	c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
	c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
	m.WriteWordLeft(c.A1 + 3u, c.A3);
	m.WriteWordRight(c.A1, c.A3);
	m.WriteWordLeft(c.A1 + 7u, c.T0);
	m.WriteWordRight(c.A1 + 4u, c.T0);
	m.WriteWordLeft(c.A1 + 11u, c.T1);
	m.WriteWordRight(c.A1 + 8u, c.T1);
	m.WriteWordLeft(c.A1 + 15u, c.T2);
	m.WriteWordRight(c.A1 + 12u, c.T2);
	c.V1 = c.V1 + 16u;
	// If another block remains, A1 advances and interrupts are polled just as in the loop. The
	// copy then continues through the dispatcher at 0x80010FF0, and this method returns without
	// running the tail or the epilogue itself.
	if (c.V1 != c.V0)
	{
		c.A1 = c.A1 + 16u;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x80010FF0u);
		return;
	}
	// On the last block the code falls through to the same tail as entry_80010FDC: the trailing
	// bytes, the second run, the result, and the frame release.
	c.A1 = c.A1 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	// The trailing bytes and epilogue match the full routine, so any change there must be mirrored
	// in every entry point.
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	c.V0 = uint.MaxValue;
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}

/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80011000(CpuContext c, IMemory m)
{
	// This entry expects A3 and T0 already complete, so the block resumes with T1.
	c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
	c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
	c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
	c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
	m.WriteWordLeft(c.A1 + 3u, c.A3);
	m.WriteWordRight(c.A1, c.A3);
	m.WriteWordLeft(c.A1 + 7u, c.T0);
	m.WriteWordRight(c.A1 + 4u, c.T0);
	m.WriteWordLeft(c.A1 + 11u, c.T1);
	m.WriteWordRight(c.A1 + 8u, c.T1);
	m.WriteWordLeft(c.A1 + 15u, c.T2);
	m.WriteWordRight(c.A1 + 12u, c.T2);
	c.V1 = c.V1 + 16u;
	// Same hand-off as entry_80010FFC: a remaining block goes to 0x80010FF0, and the last block
	// falls through to the tail.
	if (c.V1 != c.V0)
	{
		c.A1 = c.A1 + 16u;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x80010FF0u);
		return;
	}
	c.A1 = c.A1 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	// The second run starts here unchanged, reading S2 fresh rather than relying on any register
	// left by the resumed block.
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	// The copy ends at S2+33 as before.
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	c.V0 = uint.MaxValue;
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}

/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80011004(CpuContext c, IMemory m)
{
	// T1's left part must already be loaded, so only its right half is read before T2 is filled.
	c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
	c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
	c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
	m.WriteWordLeft(c.A1 + 3u, c.A3);
	m.WriteWordRight(c.A1, c.A3);
	m.WriteWordLeft(c.A1 + 7u, c.T0);
	m.WriteWordRight(c.A1 + 4u, c.T0);
	m.WriteWordLeft(c.A1 + 11u, c.T1);
	m.WriteWordRight(c.A1 + 8u, c.T1);
	m.WriteWordLeft(c.A1 + 15u, c.T2);
	m.WriteWordRight(c.A1 + 12u, c.T2);
	c.V1 = c.V1 + 16u;
	if (c.V1 != c.V0)
	{
		c.A1 = c.A1 + 16u;
		Irq.Poll(c, m);
		// Control returns here once the dispatched code finishes; nothing after the return runs on
		// this path.
		Dispatcher.Call(c, m, 0x80010FF0u);
		return;
	}
	c.A1 = c.A1 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	c.V0 = uint.MaxValue;
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}

/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80011038(CpuContext c, IMemory m)
{
	// This entry begins after the first run's block loops. V1 must already point at the two
	// trailing source bytes, and A1 at the final block's start, for the +16 to reach the right
	// destination.
	c.A1 = c.A1 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	// From here on, the second run, the result and the frame release are identical to the other
	// entry points.
	if (c.V0 == 0u)
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	c.V0 = uint.MaxValue;
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}

/// <param name="c">CPU Context</param>
/// <param name="m">Memory Handler</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80011058(CpuContext c, IMemory m)
{
	// This entry resumes inside the whole-word loop after the block's first word was stored. T0,
	// T1 and T2 must already hold the other three words, and this code stores them.
	m.WriteU32(c.A1 + 4u, c.T0);
	m.WriteU32(c.A1 + 8u, c.T1);
	m.WriteU32(c.A1 + 12u, c.T2);
	c.V1 = c.V1 + 16u;
	// A remaining block continues through the dispatcher at 0x80011044, not 0x80010FF0, because
	// this entry sits in the whole-word loop.
	if (c.V1 != c.V0)
	{
		c.A1 = c.A1 + 16u;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 0x80011044u);
		return;
	}
	c.A1 = c.A1 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A1, (byte)c.A3);
	m.WriteU8(c.A1 + 1u, (byte)c.T0);
	// After the last block the code joins the common tail, copying the 34 bytes at S2+34 down to
	// S2.
	c.A0 = c.S2;
	c.V1 = c.A0 + 34u;
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u)
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadU32(c.V1);
			c.T0 = m.ReadU32(c.V1 + 4u);
			c.T1 = m.ReadU32(c.V1 + 8u);
			c.T2 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A3);
			m.WriteU32(c.A0 + 4u, c.T0);
			m.WriteU32(c.A0 + 8u, c.T1);
			m.WriteU32(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	else
	{
		c.V0 = c.A0 + 66u;
		while (true)
		{
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.V1);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A3);
			m.WriteWordRight(c.A0, c.A3);
			m.WriteWordLeft(c.A0 + 7u, c.T0);
			m.WriteWordRight(c.A0 + 4u, c.T0);
			m.WriteWordLeft(c.A0 + 11u, c.T1);
			m.WriteWordRight(c.A0 + 8u, c.T1);
			m.WriteWordLeft(c.A0 + 15u, c.T2);
			m.WriteWordRight(c.A0 + 12u, c.T2);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0)
				break;
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
	}
	c.A0 = c.A0 + 16u;
	c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
	c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
	m.WriteU8(c.A0, (byte)c.A3);
	m.WriteU8(c.A0 + 1u, (byte)c.T0);
	// As in every entry point, V0 is set to all ones only after both runs have finished.
	c.V0 = uint.MaxValue;
	c.RA = m.ReadU32(c.SP + 32u);
	c.S3 = m.ReadU32(c.SP + 28u);
	c.S2 = m.ReadU32(c.SP + 24u);
	c.S1 = m.ReadU32(c.SP + 20u);
	c.S0 = m.ReadU32(c.SP + 16u);
	c.SP = c.SP + 40u;
}
}
}
