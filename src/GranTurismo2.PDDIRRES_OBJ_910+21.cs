/*
 * These static routines read and change a shared CpuContext register set and an IMemory address
 * space. Arguments come in A0–A3 and the result goes in V0. S0–S7, FP and RA are saved in a stack
 * frame taken from SP. Several routines are split in two: the first half builds the frame, and a
 * separate tail method (PDDIRRES_OBJ_920, PDDIRRES_OBJ_A00, EVENT_OBJ_80, EVENT_OBJ_BC,
 * S_016_OBJ_38C) reloads the saved registers and pops SP, so each tail must only run on a frame of
 * the matching size and layout. Outside code is reached through Dispatcher.Call with a numeric
 * target, with RA first set to the resume address when execution continues afterwards; Irq.Poll
 * runs before each tail jump and before every loop repeats.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
	/// <summary>
	/// Adds V0 to the byte at S0+70, wrapping in 8 bits (250 plus 10 stores 4). It then falls into
	/// the frame teardown, so the caller must already have S0 at SP+16 and RA at SP+20 in a 24-byte
	/// frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PDDIRRES_OBJ_910(CpuContext c, IMemory m)
	{
		c.V1 = m.ReadU8(c.S0 + 70u);
		c.V1 = c.V1 + c.V0;
		m.WriteU8(c.S0 + 70u, (byte)c.V1);
		PDDIRRES_OBJ_920(c, m);
	}

	/// <summary>
	/// Reloads RA and S0 from a 24-byte frame and releases it, leaving V0 as it was.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PDDIRRES_OBJ_920(CpuContext c, IMemory m)
	{
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Takes an object pointer in A0 and keeps it in S0 for the whole routine. The word at +76 is
	/// always incremented. The byte at +70 picks the path: 0 goes straight to the end-marker step,
	/// 1 counts retries in +74 up to 11, and any other value counts the same way but may call a
	/// function pointer once the count is used up.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void _dirFailAuto(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.S0);
		c.S0 = c.A0;
		m.WriteU32(c.SP + 20u, c.RA);
		c.V0 = m.ReadU32(c.S0 + 76u);
		c.V1 = m.ReadU8(c.S0 + 70u);
		c.V0 = c.V0 + 1u;
		// Mode 0 skips all retry counting.
		if (c.V1 == 0u)
		{
			m.WriteU32(c.S0 + 76u, c.V0);
		}
		else
		{
			m.WriteU32(c.S0 + 76u, c.V0);
			c.V0 = 1u;
			bool exhausted = false;
			if (c.V1 == c.V0)
			{
				c.V1 = m.ReadU8(c.S0 + 74u);
				// Counts 0 to 10 are still below the limit, so for example a stored 10 becomes 11
				// and the routine returns; a stored 11 means the count is used up.
				c.V0 = (c.V1 < 11u) ? 1u : 0u;
				if (c.V0 != 0u)
				{
					c.V0 = c.V1 + 1u;
				}
				else
				{
					// In mode 1, reaching the limit sets +73 to 2 and +70 to 255, then leaves
					// without touching +74 or the buffer at +48.
					c.V0 = c.V1 + 1u;
					c.V0 = 2u;
					m.WriteU8(c.S0 + 73u, (byte)c.V0);
					c.V0 = 255u;
					m.WriteU8(c.S0 + 70u, (byte)c.V0);
					Irq.Poll(c, m);
					Dispatcher.Call(c, m, 2148048600u);
					return;
				}
			}
			else
			{
				c.V1 = m.ReadU8(c.S0 + 74u);
				c.V0 = (c.V1 < 11u) ? 1u : 0u;
				// In modes other than 0 and 1, the same limit is checked, but a used-up count
				// falls through to the code below instead of returning.
				exhausted = c.V0 == 0u;
				c.V0 = c.V1 + 1u;
			}
			if (!exhausted)
			{
				m.WriteU8(c.S0 + 74u, (byte)c.V0);
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 2148048600u);
				return;
			}
			// A nonzero +73 means the function stored in the word at 2148139008+30368 is called
			// with the object in A0. Either way, control continues to the end-marker check.
			c.V0 = m.ReadU8(c.S0 + 73u);
			if (c.V0 != 0u)
			{
				c.V0 = 2148139008u;
				c.V0 = m.ReadU32(c.V0 + 30368u);
				c.A0 = c.S0;
				c.RA = 2148048544u;
				Dispatcher.Call(c, m, c.V0);
			}
		}
		// If the byte addressed by the pointer at +60 is 243, the routine leaves with V1 set to
		// 255 and does not change the buffer.
		c.V0 = m.ReadU32(c.S0 + 60u);
		c.V1 = m.ReadU8(c.V0);
		c.V0 = 243u;
		if (c.V1 == c.V0)
		{
			c.V1 = 255u;
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 2148048600u);
			return;
		}
		c.V1 = 255u;
		// Otherwise it writes 255 then 0 into the first two bytes of the buffer at +48, clears
		// bytes +232 and +53, and tears down the frame.
		c.V0 = m.ReadU32(c.S0 + 48u);
		m.WriteU8(c.V0, (byte)c.V1);
		c.V0 = m.ReadU32(c.S0 + 48u);
		m.WriteU8(c.V0 + 1u, (byte)0);
		m.WriteU8(c.S0 + 232u, (byte)0);
		m.WriteU8(c.S0 + 53u, (byte)0);
		PDDIRRES_OBJ_A00(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PDDIRRES_OBJ_A00(CpuContext c, IMemory m)
	{
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Returns 0 only when the halfword at A0+230 is nonzero and the byte at +70 is 255; every
	/// other case returns 1. For example, +230=5 with +70=255 gives 0, and +230=0 gives 1 whatever
	/// +70 holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PDDIRRES_OBJ_A10(CpuContext c, IMemory m)
	{
		c.V0 = m.ReadU16(c.A0 + 230u);
		if (c.V0 == 0u)
		{
			c.V0 = 255u;
		}
		else
		{
			c.V0 = 255u;
			c.V1 = m.ReadU8(c.A0 + 70u);
			if (c.V1 == c.V0)
			{
				c.V0 = 0u;
				return;
			}
			c.V0 = 0u;
		}
		c.V0 = 1u;
	}

	/// <summary>
	/// Saves only RA. It turns the result of 2148050056 into a flag: a returned 0 gives 1, and any
	/// other value gives 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CdGetSector(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.RA);
		c.RA = 2148048680u;
		Dispatcher.Call(c, m, 2148050056u);
		c.RA = m.ReadU32(c.SP + 16u);
		c.V0 = (c.V0 < 1u) ? 1u : 0u;
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Tries the call to 2148048840 up to five times, with S0 counting 4, 3, 2, 1, 0 and stopping
	/// when it wraps to uint.MaxValue.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CdInit(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.S0);
		c.S0 = 4u;
		m.WriteU32(c.SP + 20u, c.RA);
		while (true)
		{
			c.RA = 2148048720u;
			Dispatcher.Call(c, m, 2148048840u);
			c.V1 = 1u;
			if (c.V0 != c.V1)
			{
				c.V0 = 1u;
			}
			else
			{
				c.V0 = 1u;
				// On a result of 1, three addresses are stored: 2148073472 minus 24572, minus
				// 24532 and minus 24492. They go into the words at 2148139008+30732, +30736 and
				// +30548, and the word at +30552 is zeroed. The routine then jumps to 2148048824
				// with V0=1 and the frame still live.
				c.V1 = 2148073472u;
				c.V1 = c.V1 - 24572u;
				c.At = 2148139008u;
				m.WriteU32(c.At + 30732u, c.V1);
				c.V1 = 2148073472u;
				c.V1 = c.V1 - 24532u;
				c.At = 2148139008u;
				m.WriteU32(c.At + 30736u, c.V1);
				c.V1 = 2148073472u;
				c.V1 = c.V1 - 24492u;
				c.At = 2148139008u;
				m.WriteU32(c.At + 30548u, c.V1);
				c.At = 2148139008u;
				m.WriteU32(c.At + 30552u, 0u);
				Irq.Poll(c, m);
				Dispatcher.Call(c, m, 2148048824u);
				return;
			}
			c.S0 = c.S0 - 1u;
			c.V0 = uint.MaxValue;
			if (c.S0 == c.V0)
			{
				break;
			}
			Irq.Poll(c, m);
		}
		// After five failures, it passes 2148073472+3140 to 2148065268 and returns 0.
		c.A0 = 2148073472u;
		c.A0 = c.A0 + 3140u;
		c.RA = 2148048820u;
		Dispatcher.Call(c, m, 2148065268u);
		c.V0 = 0u;
		EVENT_OBJ_80(c, m);
	}

	/// <summary>
	/// Reloads RA and S0 from CdInit's 24-byte frame and releases it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_80(CpuContext c, IMemory m)
	{
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// If 2148054744 returns 0, the result of 2148054428 is turned into a flag (1 when it returned
	/// 0) and control jumps to 2148048884. Otherwise the routine returns 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_90(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.RA);
		c.RA = 2148048856u;
		Dispatcher.Call(c, m, 2148054744u);
		if (c.V0 == 0u)
		{
			c.RA = 2148048872u;
			Dispatcher.Call(c, m, 2148054428u);
			c.V0 = (c.V0 < 1u) ? 1u : 0u;
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 2148048884u);
			return;
		}
		c.V0 = 0u;
		EVENT_OBJ_BC(c, m);
	}

	/// <summary>
	/// Reloads only RA, matching EVENT_OBJ_90's frame, which never saves S0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_BC(CpuContext c, IMemory m)
	{
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Calls 2148060264 with A0 = 4026531840|3 and A1 = 32, and returns that routine's V0
	/// unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_CC(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.RA);
		c.A0 = 4026531840u;
		c.A0 = c.A0 | 3u;
		c.A1 = 32u;
		c.RA = 2148048924u;
		Dispatcher.Call(c, m, 2148060264u);
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Same call as EVENT_OBJ_CC but with A1 = 64.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_F4(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.RA);
		c.A0 = 4026531840u;
		c.A0 = c.A0 | 3u;
		c.A1 = 64u;
		c.RA = 2148048964u;
		Dispatcher.Call(c, m, 2148060264u);
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Identical to EVENT_OBJ_F4 except for the resume address placed in RA.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EVENT_OBJ_11C(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		m.WriteU32(c.SP + 16u, c.RA);
		c.A0 = 4026531840u;
		c.A0 = c.A0 | 3u;
		c.A1 = 64u;
		c.RA = 2148049004u;
		Dispatcher.Call(c, m, 2148060264u);
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
	}

	/// <summary>
	/// Swaps A0 into the word at 2148139008+30732 and returns the old value in V0. The CdControl
	/// routines zero and restore this same word around each attempt.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void gt2_main_cdread_callback(CpuContext c, IMemory m)
	{
		c.V0 = 2148139008u;
		c.V0 = m.ReadU32(c.V0 + 30732u);
		c.At = 2148139008u;
		m.WriteU32(c.At + 30732u, c.A0);
	}

	/// <summary>
	/// Swaps A0 into the word at 2148139008+30736 and returns the old value, the slot CdInit fills.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void gt2_sdk_cd_func0(CpuContext c, IMemory m)
	{
		c.V0 = 2148139008u;
		c.V0 = m.ReadU32(c.V0 + 30736u);
		c.At = 2148139008u;
		m.WriteU32(c.At + 30736u, c.A0);
	}

	/// <summary>
	/// Sends the command in the low byte of A0, with A1 and A2 passed through, by calling
	/// 2148053044. S0 starts at 3, so there are at most four attempts. S6 points at the entry for
	/// this command in the word table at 2148139008+30564, four bytes per command.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CdControl(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 56u;
		m.WriteU32(c.SP + 20u, c.S1);
		c.S1 = c.A1;
		m.WriteU32(c.SP + 24u, c.S2);
		c.S2 = c.A2;
		m.WriteU32(c.SP + 32u, c.S4);
		c.S4 = c.A0;
		m.WriteU32(c.SP + 16u, c.S0);
		c.S0 = 3u;
		m.WriteU32(c.SP + 28u, c.S3);
		c.S3 = c.S4 & 255u;
		c.V1 = 2148139008u;
		c.V1 = c.V1 + 30564u;
		m.WriteU32(c.SP + 36u, c.S5);
		c.S5 = 2148139008u;
		c.S5 = m.ReadU32(c.S5 + 30732u);
		c.V0 = c.S3 << 2;
		m.WriteU32(c.SP + 40u, c.S6);
		c.S6 = c.V0 + c.V1;
		m.WriteU32(c.SP + 44u, c.S7);
		c.S7 = 0u;
		m.WriteU32(c.SP + 48u, c.FP);
		c.FP = uint.MaxValue;
		m.WriteU32(c.SP + 52u, c.RA);
		bool succeeded = false;
		while (true)
		{
			c.At = 2148139008u;
			m.WriteU32(c.At + 30732u, 0u);
			c.T0 = 1u;
			if (c.S3 != c.T0)
			{
				c.V0 = 2148139008u;
				c.V0 = m.ReadU8(c.V0 + 30744u);
				c.V0 = c.V0 & 16u;
				if (c.V0 == 0u)
				{
					c.A0 = 1u;
				}
				else
				{
					c.A0 = 1u;
					c.A1 = 0u;
					c.A2 = 0u;
					c.A3 = 0u;
					c.RA = 2148049252u;
					Dispatcher.Call(c, m, 2148053044u);
				}
			}
			bool retry = false;
			// When A1 is nonzero and this command's table entry is nonzero, a call with A0=2 runs
			// first. A nonzero result skips the main call for this attempt and leaves the word at
			// +30732 at zero.
			if (c.S1 != 0u)
			{
				c.V0 = m.ReadU32(c.S6);
				if (c.V0 == 0u)
				{
					c.A0 = 2u;
				}
				else
				{
					c.A0 = 2u;
					c.A1 = c.S1;
					c.A2 = c.S2;
					c.A3 = 0u;
					c.RA = 2148049292u;
					Dispatcher.Call(c, m, 2148053044u);
					if (c.V0 != 0u)
					{
						retry = true;
					}
				}
			}
			if (!retry)
			{
				// The saved word is put back before the main call. A zero result returns 1.
				c.At = 2148139008u;
				m.WriteU32(c.At + 30732u, c.S5);
				c.A0 = c.S4 & 255u;
				c.A1 = c.S1;
				c.A2 = c.S2;
				c.A3 = 0u;
				c.RA = 2148049328u;
				Dispatcher.Call(c, m, 2148053044u);
				if (c.V0 == 0u)
				{
					c.V0 = c.S7 + 1u;
					succeeded = true;
					break;
				}
				c.V0 = c.S7 + 1u;
			}
			c.S0 = c.S0 - 1u;
			if (c.S0 == c.FP)
			{
				break;
			}
			Irq.Poll(c, m);
		}
		// After four failures, the saved word is restored and V0 becomes uint.MaxValue+1, which
		// wraps to 0.
		if (!succeeded)
		{
			c.At = 2148139008u;
			m.WriteU32(c.At + 30732u, c.S5);
			c.S7 = uint.MaxValue;
			c.V0 = c.S7 + 1u;
		}
		c.RA = m.ReadU32(c.SP + 52u);
		c.FP = m.ReadU32(c.SP + 48u);
		c.S7 = m.ReadU32(c.SP + 44u);
		c.S6 = m.ReadU32(c.SP + 40u);
		c.S5 = m.ReadU32(c.SP + 36u);
		c.S4 = m.ReadU32(c.SP + 32u);
		c.S3 = m.ReadU32(c.SP + 28u);
		c.S2 = m.ReadU32(c.SP + 24u);
		c.S1 = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 56u;
	}

	/// <summary>
	/// Works like CdControl but never uses the caller's A2: both calls pass 0 in A2, and the main
	/// call passes 1 in A3. It also returns 1 on success and 0 after four failures.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CdControlF(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 56u;
		m.WriteU32(c.SP + 20u, c.S1);
		c.S1 = c.A1;
		m.WriteU32(c.SP + 28u, c.S3);
		c.S3 = c.A0;
		m.WriteU32(c.SP + 16u, c.S0);
		c.S0 = 3u;
		m.WriteU32(c.SP + 48u, c.FP);
		c.FP = 1u;
		m.WriteU32(c.SP + 24u, c.S2);
		c.S2 = c.S3 & 255u;
		c.V1 = 2148139008u;
		c.V1 = c.V1 + 30564u;
		m.WriteU32(c.SP + 32u, c.S4);
		c.S4 = 2148139008u;
		c.S4 = m.ReadU32(c.S4 + 30732u);
		c.V0 = c.S2 << 2;
		m.WriteU32(c.SP + 36u, c.S5);
		c.S5 = c.V0 + c.V1;
		m.WriteU32(c.SP + 40u, c.S6);
		c.S6 = 0u;
		m.WriteU32(c.SP + 44u, c.S7);
		c.S7 = uint.MaxValue;
		m.WriteU32(c.SP + 52u, c.RA);
		bool succeeded = false;
		while (true)
		{
			c.At = 2148139008u;
			if (c.S2 == c.FP)
			{
				m.WriteU32(c.At + 30732u, 0u);
			}
			else
			{
				m.WriteU32(c.At + 30732u, 0u);
				c.V0 = 2148139008u;
				c.V0 = m.ReadU8(c.V0 + 30744u);
				c.V0 = c.V0 & 16u;
				if (c.V0 == 0u)
				{
					c.A0 = 1u;
				}
				else
				{
					c.A0 = 1u;
					c.A1 = 0u;
					c.A2 = 0u;
					c.A3 = 0u;
					c.RA = 2148049560u;
					Dispatcher.Call(c, m, 2148053044u);
				}
			}
			bool retry = false;
			if (c.S1 != 0u)
			{
				c.V0 = m.ReadU32(c.S5);
				if (c.V0 == 0u)
				{
					c.A0 = 2u;
				}
				else
				{
					c.A0 = 2u;
					c.A1 = c.S1;
					c.A2 = 0u;
					c.A3 = 0u;
					c.RA = 2148049600u;
					Dispatcher.Call(c, m, 2148053044u);
					if (c.V0 != 0u)
					{
						retry = true;
					}
				}
			}
			if (!retry)
			{
				c.At = 2148139008u;
				m.WriteU32(c.At + 30732u, c.S4);
				c.A0 = c.S3 & 255u;
				c.A1 = c.S1;
				c.A2 = 0u;
				c.A3 = 1u;
				c.RA = 2148049636u;
				Dispatcher.Call(c, m, 2148053044u);
				if (c.V0 == 0u)
				{
					c.V0 = c.S6 + 1u;
					succeeded = true;
					break;
				}
				c.V0 = c.S6 + 1u;
			}
			c.S0 = c.S0 - 1u;
			if (c.S0 == c.S7)
			{
				break;
			}
			Irq.Poll(c, m);
		}
		if (!succeeded)
		{
			c.At = 2148139008u;
			m.WriteU32(c.At + 30732u, c.S4);
			c.S6 = uint.MaxValue;
			c.V0 = c.S6 + 1u;
		}
		c.RA = m.ReadU32(c.SP + 52u);
		c.FP = m.ReadU32(c.SP + 48u);
		c.S7 = m.ReadU32(c.SP + 44u);
		c.S6 = m.ReadU32(c.SP + 40u);
		c.S5 = m.ReadU32(c.SP + 36u);
		c.S4 = m.ReadU32(c.SP + 32u);
		c.S3 = m.ReadU32(c.SP + 28u);
		c.S2 = m.ReadU32(c.SP + 24u);
		c.S1 = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 56u;
	}

	/// <summary>
	/// Works like CdControl, but inside the loop V0 holds 0 on success and uint.MaxValue on
	/// failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CdControlB(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 56u;
		m.WriteU32(c.SP + 20u, c.S1);
		c.S1 = c.A1;
		m.WriteU32(c.SP + 24u, c.S2);
		c.S2 = c.A2;
		m.WriteU32(c.SP + 32u, c.S4);
		c.S4 = c.A0;
		m.WriteU32(c.SP + 16u, c.S0);
		c.S0 = 3u;
		m.WriteU32(c.SP + 48u, c.FP);
		c.FP = 1u;
		m.WriteU32(c.SP + 28u, c.S3);
		c.S3 = c.S4 & 255u;
		c.V1 = 2148139008u;
		c.V1 = c.V1 + 30564u;
		m.WriteU32(c.SP + 36u, c.S5);
		c.S5 = 2148139008u;
		c.S5 = m.ReadU32(c.S5 + 30732u);
		c.V0 = c.S3 << 2;
		m.WriteU32(c.SP + 40u, c.S6);
		c.S6 = c.V0 + c.V1;
		m.WriteU32(c.SP + 44u, c.S7);
		c.S7 = uint.MaxValue;
		m.WriteU32(c.SP + 52u, c.RA);
		bool succeeded = false;
		while (true)
		{
			c.At = 2148139008u;
			if (c.S3 == c.FP)
			{
				m.WriteU32(c.At + 30732u, 0u);
			}
			else
			{
				m.WriteU32(c.At + 30732u, 0u);
				c.V0 = 2148139008u;
				c.V0 = m.ReadU8(c.V0 + 30744u);
				c.V0 = c.V0 & 16u;
				if (c.V0 == 0u)
				{
					c.A0 = 1u;
				}
				else
				{
					c.A0 = 1u;
					c.A1 = 0u;
					c.A2 = 0u;
					c.A3 = 0u;
					c.RA = 2148049868u;
					Dispatcher.Call(c, m, 2148053044u);
				}
			}
			bool retry = false;
			if (c.S1 != 0u)
			{
				c.V0 = m.ReadU32(c.S6);
				if (c.V0 == 0u)
				{
					c.A0 = 2u;
				}
				else
				{
					c.A0 = 2u;
					c.A1 = c.S1;
					c.A2 = c.S2;
					c.A3 = 0u;
					c.RA = 2148049908u;
					Dispatcher.Call(c, m, 2148053044u);
					if (c.V0 != 0u)
					{
						retry = true;
					}
				}
			}
			if (!retry)
			{
				c.At = 2148139008u;
				m.WriteU32(c.At + 30732u, c.S5);
				c.A0 = c.S4 & 255u;
				c.A1 = c.S1;
				c.A2 = c.S2;
				c.A3 = 0u;
				c.RA = 2148049944u;
				Dispatcher.Call(c, m, 2148053044u);
				if (c.V0 == 0u)
				{
					c.V0 = 0u;
					succeeded = true;
					break;
				}
				c.V0 = 0u;
			}
			c.S0 = c.S0 - 1u;
			if (c.S0 == c.S7)
			{
				break;
			}
			c.V0 = uint.MaxValue;
			Irq.Poll(c, m);
		}
		if (!succeeded)
		{
			c.V0 = uint.MaxValue;
			c.At = 2148139008u;
			m.WriteU32(c.At + 30732u, c.S5);
		}
		// On failure it returns 0 through S_016_OBJ_38C. On success it goes on to the check below
		// with the frame still allocated.
		if (c.V0 != 0u)
		{
			c.A0 = 0u;
		}
		else
		{
			c.A0 = 0u;
			c.A1 = c.S2;
			c.RA = 2148049988u;
			Dispatcher.Call(c, m, 2148051692u);
			// Tests whether 2148051692, called with A0=0 and A1 = the caller's A2, returned
			// exactly 2. A result of 2 gives 2^2=0, then 1, while 3 gives 1, then 0. Control then
			// jumps to 2148050004.
			c.V0 = c.V0 ^ 2u;
			c.V0 = (c.V0 < 1u) ? 1u : 0u;
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 2148050004u);
			return;
		}
		c.V0 = 0u;
		S_016_OBJ_38C(c, m);
	}

	/// <summary>
	/// Reloads the ten registers saved by the CdControl routines from their 56-byte frame and pops
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void S_016_OBJ_38C(CpuContext c, IMemory m)
	{
		c.RA = m.ReadU32(c.SP + 52u);
		c.FP = m.ReadU32(c.SP + 48u);
		c.S7 = m.ReadU32(c.SP + 44u);
		c.S6 = m.ReadU32(c.SP + 40u);
		c.S5 = m.ReadU32(c.SP + 36u);
		c.S4 = m.ReadU32(c.SP + 32u);
		c.S3 = m.ReadU32(c.SP + 28u);
		c.S2 = m.ReadU32(c.SP + 24u);
		c.S1 = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 56u;
	}

	/// <summary>
	/// Writes a fixed setup sequence through pointers read from the table at 2148139008+30692 to
	/// +30720. It then busy-waits on the targets, so every table entry must hold a valid address.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CD_getsector(CpuContext c, IMemory m)
	{
		c.V0 = 2148139008u;
		c.V0 = m.ReadU32(c.V0 + 30692u);
		c.A2 = 131072u;
		m.WriteU8(c.V0, (byte)0);
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30696u);
		c.V0 = 128u;
		m.WriteU8(c.V1, (byte)c.V0);
		c.V0 = 2148139008u;
		c.V0 = m.ReadU32(c.V0 + 30704u);
		// 131072|2371 stores 133443. A1 is written with bit 65536 added, so A1=512 stores 66048.
		c.A2 = c.A2 | 2371u;
		m.WriteU32(c.V0, c.A2);
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30700u);
		c.V0 = 4899u;
		m.WriteU32(c.V1, c.V0);
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30708u);
		c.V0 = m.ReadU32(c.V1);
		c.V0 = c.V0 | 32768u;
		m.WriteU32(c.V1, c.V0);
		c.V0 = 2148139008u;
		c.V0 = m.ReadU32(c.V0 + 30716u);
		m.WriteU32(c.V0, c.A0);
		c.V0 = 65536u;
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30720u);
		c.A1 = c.A1 | c.V0;
		m.WriteU32(c.V1, c.A1);
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30692u);
		// Spins, polling interrupts, until bit 64 appears in the byte at the +30692 target.
		while (true)
		{
			c.V0 = m.ReadU8(c.V1);
			c.V0 = c.V0 & 64u;
			if (c.V0 != 0u)
			{
				break;
			}
			c.V0 = 285212672u;
			Irq.Poll(c, m);
		}
		c.V0 = 285212672u;
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30712u);
		m.WriteU32(c.V1, c.V0);
		c.A0 = 2148139008u;
		c.A0 = m.ReadU32(c.A0 + 30712u);
		c.V0 = m.ReadU32(c.A0);
		c.V1 = 16777216u;
		c.V0 = c.V0 & c.V1;
		// If bit 16777216 is already clear after the write, the second wait is skipped. Otherwise
		// the routine spins until that bit clears.
		if (c.V0 == 0u)
		{
			c.V1 = c.A0;
		}
		else
		{
			c.V1 = c.A0;
			c.A0 = 16777216u;
			while (true)
			{
				c.V0 = m.ReadU32(c.V1);
				c.V0 = c.V0 & c.A0;
				if (c.V0 == 0u)
				{
					break;
				}
				Irq.Poll(c, m);
			}
		}
		// Finishes by writing 4901 to the +30700 target and returning 0.
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 30700u);
		c.V0 = 4901u;
		m.WriteU32(c.V1, c.V0);
		c.V0 = 0u;
	}

	/// <summary>
	/// Builds a 48-byte frame saving RA, S1 and S0, and writes 1 to the byte at the pointer in
	/// +31440. It keeps the low three bits of the byte at the pointer in +31444 at SP+16, then
	/// jumps with S1=0 and the frame still live. A value of 0 goes to 2148051668, and 1 to 7 go to
	/// 2148050412.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BIOS_1_OBJ_0(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 48u;
		c.V1 = 2148139008u;
		c.V1 = m.ReadU32(c.V1 + 31440u);
		c.V0 = 1u;
		m.WriteU32(c.SP + 40u, c.RA);
		m.WriteU32(c.SP + 36u, c.S1);
		m.WriteU32(c.SP + 32u, c.S0);
		m.WriteU8(c.V1, (byte)c.V0);
		c.A0 = 2148139008u;
		c.A0 = m.ReadU32(c.A0 + 31444u);
		c.V0 = m.ReadU8(c.A0);
		c.V0 = c.V0 & 7u;
		m.WriteU8(c.SP + 16u, (byte)c.V0);
		c.V0 = m.ReadU8(c.SP + 16u);
		if (c.V0 == 0u)
		{
			c.S1 = 0u;
			Irq.Poll(c, m);
			Dispatcher.Call(c, m, 2148051668u);
			return;
		}
		c.S1 = 0u;
		Irq.Poll(c, m);
		Dispatcher.Call(c, m, 2148050412u);
	}

	/// <summary>
	/// Repeats the three-bit read into SP+16 using the pointer already in A0, then continues in
	/// BIOS_1_OBJ_64. The caller must provide a frame with room at SP+16.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void entry_8008A5DC(CpuContext c, IMemory m)
	{
		c.V0 = m.ReadU8(c.A0);
		c.V0 = c.V0 & 7u;
		m.WriteU8(c.SP + 16u, (byte)c.V0);
		BIOS_1_OBJ_64(c, m);
	}

}
