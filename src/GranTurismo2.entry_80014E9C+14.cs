/*
 * Methods that work on a shared CpuContext register set and an IMemory address space. Arguments
 * arrive in A0–A3 and sometimes a stack slot, results go back in V0, and other routines are
 * reached only through Dispatcher.Call by address. Several methods act on one object whose address
 * is passed in A0: entry_80014EC4 and entry_8001516C fill its fields, entry_80014F50 and
 * entry_80015228 advance its state on each call and return 1 or 0, and entry_80014F94 and
 * entry_80015358 write a four-halfword record. entry_80015098 records two arguments and copies
 * masked table fields into a fixed block, and entry_80015228 later passes that block on. Three
 * methods guard fixed word slots and return their addresses.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
	/// <summary>
	/// Stores a fixed word at the address in A0, then calls one routine with A0 unchanged.
	/// entry_80015144 does the same two steps with a different word.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80014E9C(CpuContext c, IMemory m)
	{
		// Every frame here works the same way: SP drops, RA and any S registers used are saved in
		// the frame, and they are reloaded before SP is restored, so the caller sees them
		// unchanged. The constant put in RA before each Dispatcher.Call is the return address
		// given to the callee.
		c.SP = c.SP - 24;
		c.V0 = 2147614720;
		c.V0 = c.V0 + 11356;
		m.WriteU32(c.SP + 16, c.RA);
		m.WriteU32(c.A0, c.V0);
		c.RA = 2147569332;
		Dispatcher.Call(c, m, 2148007624);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Fills fields of the object at A0 through five calls, each given an address derived from the
	/// object. S0 holds the object address so A0 can be rebuilt from it after each call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80014EC4(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 32;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.A0;
		m.WriteU32(c.SP + 24, c.RA);
		m.WriteU32(c.SP + 20, c.S1);
		c.RA = 2147569372;
		Dispatcher.Call(c, m, 2148010416);
		c.A0 = c.S0;
		c.A1 = 38;
		c.RA = 2147569384;
		Dispatcher.Call(c, m, 2148007792);
		c.A0 = c.S0 + 88;
		c.V0 = 2147811328;
		c.A1 = m.ReadU32(c.V0 + 2288);
		c.A2 = 65536;
		c.RA = 2147569404;
		Dispatcher.Call(c, m, 2148009108);
		c.S1 = c.S0 + 56;
		c.A0 = c.S1;
		c.A1 = 2148270080;
		c.A1 = c.A1 + 7440;
		c.A2 = 9024;
		c.RA = 2147569428;
		Dispatcher.Call(c, m, 2148008072);
		c.A0 = c.S1;
		c.V0 = 32;
		// Halfwords 0 and 32 go to offsets 112 and 114 before the next two calls, and the second
		// of those calls receives the address of offset 112.
		m.WriteU16(c.S0 + 112, (ushort)0);
		m.WriteU16(c.S0 + 114, (ushort)c.V0);
		c.RA = 2147569448;
		Dispatcher.Call(c, m, 2148008192);
		c.A0 = c.S1;
		c.A1 = c.S0 + 112;
		c.RA = 2147569460;
		Dispatcher.Call(c, m, 2148008116);
		c.V0 = 12;
		// Counter read by entry_80014F50: starting from 12, that method returns 1 on twelve calls
		// and 0 on the thirteenth.
		m.WriteU16(c.S0 + 128, (ushort)c.V0);
		c.RA = m.ReadU32(c.SP + 24);
		c.S0 = m.ReadU32(c.SP + 16);
		c.S1 = m.ReadU32(c.SP + 20);
		c.SP = c.SP + 32;
		return;
	}

	/// <summary>
	/// Calls one routine with the object, then decrements the signed 16-bit counter at offset 128
	/// and returns 1 in V0 if the new value is zero or above, else 0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80014F50(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.A0;
		m.WriteU32(c.SP + 20, c.RA);
		c.RA = 2147569508;
		Dispatcher.Call(c, m, 2148011164);
		c.V1 = (uint)m.ReadU16(c.S0 + 128);
		c.V1 = c.V1 - 1;
		// Shifting left and then arithmetically right by 16 sign-extends the decremented value;
		// inverting it and taking bit 31 gives 1 when that value is non-negative. Example: counter
		// 1 becomes 0, ~0 has bit 31 set, so the result is 1; counter 0 becomes -1, ~(-1) is 0, so
		// the result is 0.
		c.V0 = c.V1 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = ~(c.V0);
		// Only the low 16 bits are stored, so the field keeps falling through negative values and
		// the result stays 0 until it reaches -32768; the next decrement wraps it to 32767.
		m.WriteU16(c.S0 + 128, (ushort)c.V1);
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.V0 = c.V0 >> 31;
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// After one call with the object, gets an address from the routine at 2147995684 using the
	/// word at offset 120 and an OR-built constant. It writes halfwords 0, 0, 512 and 480 at
	/// offsets 0, 2, 4 and 6 of the address returned in V0, then calls again with the same word and
	/// 64.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80014F94(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.A0;
		m.WriteU32(c.SP + 20, c.RA);
		c.RA = 2147569576;
		Dispatcher.Call(c, m, 2148011268);
		c.A1 = 35651584;
		// A0 is reloaded from offset 120 after the first call, so that call's effect on A0 does
		// not matter.
		c.A0 = m.ReadU32(c.S0 + 120);
		c.A1 = c.A1 | 8224;
		c.RA = 2147569592;
		Dispatcher.Call(c, m, 2147995684);
		c.V1 = 512;
		m.WriteU16(c.V0 + 4, (ushort)c.V1);
		c.V1 = 480;
		m.WriteU16(c.V0, (ushort)0);
		m.WriteU16(c.V0 + 2, (ushort)0);
		m.WriteU16(c.V0 + 6, (ushort)c.V1);
		c.A0 = m.ReadU32(c.S0 + 120);
		c.A1 = 64;
		c.RA = 2147569628;
		Dispatcher.Call(c, m, 2147998276);
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Returns in V0 the address of a fixed word slot. If the slot's word is nonzero, nothing else
	/// happens; otherwise two calls run first, the first with A0 as the caller left it, the second
	/// with the slot address and two fixed addresses.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80014FEC(CpuContext c, IMemory m)
	{
		c.V0 = 2149318656;
		c.V1 = m.ReadU32(c.V0 + 12368);
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.V0 + 12368;
		// Nothing in this method writes the slot, so a zero word leads to the two calls on every
		// entry.
		if (c.V1 != 0)
		{
			m.WriteU32(c.SP + 20, c.RA);
			c.V0 = c.S0;
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
			return;
		}
		m.WriteU32(c.SP + 20, c.RA);
		c.RA = 2147569680;
		Dispatcher.Call(c, m, 2148007992);
		c.A1 = 2147614720;
		c.A2 = 2149515264;
		c.A0 = c.S0;
		c.A1 = c.A1 + 11496;
		c.A2 = c.A2 + 3296;
		c.RA = 2147569704;
		Dispatcher.Call(c, m, 2148031292);
		c.V0 = c.S0;
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Same pattern as entry_80014FEC for the slot 16 bytes further on, with 11512 instead of 11496
	/// added to the second argument's base.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8001503C_gt2_05(CpuContext c, IMemory m)
	{
		c.V0 = 2149318656;
		c.V1 = m.ReadU32(c.V0 + 12384);
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.V0 + 12384;
		if (c.V1 != 0)
		{
			m.WriteU32(c.SP + 20, c.RA);
			c.V0 = c.S0;
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
			return;
		}
		m.WriteU32(c.SP + 20, c.RA);
		c.RA = 2147569760;
		Dispatcher.Call(c, m, 2148007992);
		c.A1 = 2147614720;
		c.A2 = 2149515264;
		c.A0 = c.S0;
		c.A1 = c.A1 + 11512;
		c.A2 = c.A2 + 3296;
		c.RA = 2147569784;
		Dispatcher.Call(c, m, 2148031292);
		c.V0 = c.S0;
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Only loads a fixed address into V0. It lies 8 bytes past the block entry_80015098 fills, and
	/// entry_80015228 passes it as its third argument.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8001508C(CpuContext c, IMemory m)
	{
		c.V0 = 2148204544;
		c.V0 = c.V0 + 17384;
	}

	/// <summary>
	/// Records A0 and A1 and copies two masked fields of a table entry into a fixed block. When the
	/// table's signed 16-bit index is negative it only sets V0 and returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80015098(CpuContext c, IMemory m)
	{
		c.V0 = 2149384192;
		c.V0 = c.V0 - 26400;
		c.A2 = c.V0 + 15476;
		c.V1 = (uint)(short)m.ReadU16(c.A2 + 16408);
		if ((int)c.V1 < 0)
		{
			c.V0 = 2148204544;
			return;
		}
		c.V0 = 2148204544;
		// The low halves of A0 and A1 go to offsets 17548 and 17550, which entry_80015228 reads
		// back as signed arguments.
		m.WriteU16(c.V0 + 17548, (ushort)c.A0);
		// Multiplies the index by 164 using shifts and adds. For index 2 the steps give 8, 10, 80,
		// 82 and 328, and +4 makes 332, the entry's offset from A2.
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 3;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + 4;
		c.V0 = c.V0 + c.A2;
		c.A0 = (uint)m.ReadU16(c.V0 + 152);
		c.V1 = 2148204544;
		m.WriteU16(c.V1 + 17550, (ushort)c.A1);
		c.V1 = 2148204544;
		// Keeps the low 14 bits of the halfword at entry offset 152 for the block's first halfword
		// and the low 13 bits of offset 148 for its second, and clears the byte at block offset 4.
		c.A0 = c.A0 & 16383;
		m.WriteU16(c.V1 + 17376, (ushort)c.A0);
		c.V0 = (uint)m.ReadU16(c.V0 + 148);
		c.V1 = c.V1 + 17376;
		m.WriteU8(c.V1 + 4, (byte)0);
		c.V0 = c.V0 & 8191;
		m.WriteU16(c.V1 + 2, (ushort)c.V0);
	}

	/// <summary>
	/// Calls one routine with the object in A0, then stores at offset 0 the same word
	/// entry_80015144 writes, and sets the byte at offset 33 to 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80015108(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		m.WriteU32(c.SP + 20, c.RA);
		c.S0 = c.A0;
		c.RA = 2147569948;
		Dispatcher.Call(c, m, 2148007564);
		c.V0 = c.S0;
		c.V1 = 2147614720;
		c.V1 = c.V1 + 11524;
		m.WriteU32(c.V0, c.V1);
		c.V1 = 1;
		m.WriteU8(c.V0 + 33, (byte)c.V1);
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80015144(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		c.V0 = 2147614720;
		c.V0 = c.V0 + 11524;
		m.WriteU32(c.SP + 16, c.RA);
		m.WriteU32(c.A0, c.V0);
		c.RA = 2147570012;
		Dispatcher.Call(c, m, 2148007624);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Same field setup as entry_80014EC4 but with constants 100 and 35840 and halfwords 0 and 16
	/// at offsets 116 and 118. It then calls a routine on a shared aligned block, copies that
	/// block's signed halfword at 9002 into a fixed word, makes one more call, and sets offset 112
	/// to 0, the starting state for entry_80015228.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8001516C(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 32;
		m.WriteU32(c.SP + 20, c.S1);
		c.S1 = c.A0;
		m.WriteU32(c.SP + 24, c.RA);
		m.WriteU32(c.SP + 16, c.S0);
		c.RA = 2147570052;
		Dispatcher.Call(c, m, 2148010416);
		c.A0 = c.S1;
		c.A1 = 100;
		c.RA = 2147570064;
		Dispatcher.Call(c, m, 2148007792);
		c.A0 = c.S1 + 88;
		c.A1 = 2149187584;
		c.A1 = c.A1 + 20560;
		c.A2 = 35840;
		c.RA = 2147570084;
		Dispatcher.Call(c, m, 2148009108);
		c.S0 = c.S1 + 56;
		c.A0 = c.S0;
		c.A1 = 2148270080;
		c.A1 = c.A1 + 7440;
		c.A2 = 9024;
		c.RA = 2147570108;
		Dispatcher.Call(c, m, 2148008072);
		c.A0 = c.S0;
		c.V0 = 16;
		m.WriteU16(c.S1 + 116, (ushort)0);
		m.WriteU16(c.S1 + 118, (ushort)c.V0);
		c.RA = 2147570128;
		Dispatcher.Call(c, m, 2148008192);
		c.A0 = c.S0;
		c.A1 = c.S1 + 116;
		c.RA = 2147570140;
		Dispatcher.Call(c, m, 2148008116);
		c.S0 = 2149384192;
		c.S0 = c.S0 - 26400;
		c.V0 = 50880;
		c.S0 = c.S0 + c.V0;
		c.V0 = 4294967292;
		// Clearing the low two bits rounds the block address down to a multiple of 4;
		// entry_80015228 rebuilds the same address whenever it needs it.
		c.S0 = c.S0 & c.V0;
		c.A0 = c.S0;
		c.RA = 2147570172;
		Dispatcher.Call(c, m, 2147590120);
		c.A0 = 2147811328;
		c.V0 = (uint)(short)m.ReadU16(c.S0 + 9002);
		c.A0 = c.A0 + 2680;
		// The value goes 16 bytes into the fixed record whose address is then passed to the next
		// call.
		m.WriteU32(c.A0 + 16, c.V0);
		c.RA = 2147570192;
		Dispatcher.Call(c, m, 2147926092);
		m.WriteU16(c.S1 + 112, (ushort)0);
		c.RA = m.ReadU32(c.SP + 24);
		c.S1 = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 32;
		return;
	}

	/// <summary>
	/// Advances the state kept as a signed halfword at offset 112. In state 0 it calls a routine on
	/// the aligned block, moves to state 1 only if that call returns nonzero, and then, in either
	/// case, passes the block's halfword at 9002 minus the one at 9000 to another call. State 1
	/// makes one call and moves to state 2. State 2 calls with the fixed block and the values
	/// entry_80015098 recorded and stays in state 2. Other values make no calls. V0 is 0 only in
	/// state 2, else 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80015228(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 40;
		m.WriteU32(c.SP + 24, c.S0);
		m.WriteU32(c.SP + 28, c.S1);
		c.S1 = c.A0;
		m.WriteU32(c.SP + 32, c.RA);
		c.RA = 2147570240;
		Dispatcher.Call(c, m, 2148011164);
		c.V0 = 1;
		c.V1 = (uint)(short)m.ReadU16(c.S1 + 112);
		if (c.V1 == c.V0)
		{
			c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
			c.A0 = 2149384192;
			c.A0 = c.A0 - 26400;
			c.V0 = 50880;
			c.A0 = c.A0 + c.V0;
			c.V0 = 4294967292;
			c.A0 = c.A0 & c.V0;
			c.RA = 2147570408;
			Dispatcher.Call(c, m, 2147590580);
			c.V0 = (uint)m.ReadU16(c.S1 + 112);
			c.V0 = c.V0 + 1;
			m.WriteU16(c.S1 + 112, (ushort)c.V0);
			c.V0 = 1;
		}
		else
		{
			c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V0 = 2;
				if (c.V1 == c.V0)
				{
					c.A0 = 2149384192;
					c.A0 = c.A0 - 26400;
					c.V0 = 50880;
					c.A0 = c.A0 + c.V0;
					c.V0 = 4294967292;
					c.A0 = c.A0 & c.V0;
					c.A1 = 2148204544;
					c.V0 = 2148204544;
					c.A1 = c.A1 + 17376;
					c.V0 = (uint)(short)m.ReadU16(c.V0 + 17550);
					c.A2 = 2148204544;
					// The fifth argument, the value at offset 17550, goes in the stack slot at
					// SP+16, while A3 carries the value at 17548.
					m.WriteU32(c.SP + 16, c.V0);
					c.V0 = 2148204544;
					c.A3 = (uint)(short)m.ReadU16(c.V0 + 17548);
					c.A2 = c.A2 + 17384;
					c.RA = 2147570488;
					Dispatcher.Call(c, m, 2147590732);
					c.V0 = 0;
				}
				else
				{
					c.A0 = 2149384192;
					c.V0 = 1;
				}
			}
			else
			{
				c.V0 = 2;
				if (c.V1 == 0)
				{
					c.V0 = 1;
					c.V0 = 2149384192;
					c.V0 = c.V0 - 26400;
					c.V1 = 50880;
					c.V0 = c.V0 + c.V1;
					c.V1 = 4294967292;
					c.S0 = c.V0 & c.V1;
					c.A0 = c.S0;
					c.RA = 2147570328;
					Dispatcher.Call(c, m, 2147590144);
					if (c.V0 == 0)
					{
						c.A0 = 2147811328;
					}
					else
					{
						c.A0 = 2147811328;
						c.V0 = (uint)m.ReadU16(c.S1 + 112);
						c.V0 = c.V0 + 1;
						m.WriteU16(c.S1 + 112, (ushort)c.V0);
					}
					// Both halfwords are read after the state update either way. For example, 30
					// at 9002 and 10 at 9000 pass 20 in A1.
					c.V0 = (uint)(short)m.ReadU16(c.S0 + 9002);
					c.A1 = (uint)(short)m.ReadU16(c.S0 + 9000);
					c.A0 = c.A0 + 2680;
					c.A1 = c.V0 - c.A1;
					c.RA = 2147570372;
					Dispatcher.Call(c, m, 2147926132);
					c.V0 = 1;
				}
				else
				{
					c.V0 = 1;
				}
			}
		}
		c.RA = m.ReadU32(c.SP + 32);
		c.S1 = m.ReadU32(c.SP + 28);
		c.S0 = m.ReadU32(c.SP + 24);
		c.SP = c.SP + 40;
		return;
	}

	/// <summary>
	/// Reads the word at offset 124 before the first call, because the object address is not used
	/// after it. That word is passed to the last two calls, and the same four halfwords as in
	/// entry_80014F94 are written at the address the last call returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_80015358(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		m.WriteU32(c.SP + 20, c.RA);
		c.S0 = m.ReadU32(c.A0 + 124);
		c.RA = 2147570544;
		Dispatcher.Call(c, m, 2148011268);
		c.A0 = 2147811328;
		c.A0 = c.A0 + 2680;
		c.A1 = c.S0;
		c.RA = 2147570560;
		Dispatcher.Call(c, m, 2147926388);
		c.A0 = c.S0;
		c.A1 = 0;
		c.RA = 2147570572;
		Dispatcher.Call(c, m, 2147995684);
		c.V1 = 512;
		m.WriteU16(c.V0 + 4, (ushort)c.V1);
		c.V1 = 480;
		m.WriteU16(c.V0, (ushort)0);
		m.WriteU16(c.V0 + 2, (ushort)0);
		m.WriteU16(c.V0 + 6, (ushort)c.V1);
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Same slot pattern as entry_80014FEC, for the slot 32 bytes after it and with 11592 added to
	/// the second argument's base.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_800153B4(CpuContext c, IMemory m)
	{
		c.V0 = 2149318656;
		c.V1 = m.ReadU32(c.V0 + 12400);
		c.SP = c.SP - 24;
		m.WriteU32(c.SP + 16, c.S0);
		c.S0 = c.V0 + 12400;
		if (c.V1 != 0)
		{
			m.WriteU32(c.SP + 20, c.RA);
			c.V0 = c.S0;
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
			return;
		}
		m.WriteU32(c.SP + 20, c.RA);
		c.RA = 2147570648;
		Dispatcher.Call(c, m, 2148007992);
		c.A1 = 2147614720;
		c.A2 = 2149515264;
		c.A0 = c.S0;
		c.A1 = c.A1 + 11592;
		c.A2 = c.A2 + 3296;
		c.RA = 2147570672;
		Dispatcher.Call(c, m, 2148031292);
		c.V0 = c.S0;
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}

	/// <summary>
	/// Calls one routine with the caller's A0 unchanged, all 32 bits of A1 set and A2 equal to
	/// 6120. V0 is left as that call returns it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void gt2_ovr5_memset_caller0(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24;
		c.A1 = 4294967295;
		m.WriteU32(c.SP + 16, c.RA);
		c.A2 = 6120;
		c.RA = 2147570712;
		Dispatcher.Call(c, m, 2148060720);
		c.RA = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}
}
