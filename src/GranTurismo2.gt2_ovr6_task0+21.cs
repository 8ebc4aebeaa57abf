/*
 * Routines that drive guest CPU state held in CpuContext over an IMemory address space, treating
 * SP, RA, S0, S1, A0 to A2, V0 and V1 as registers. Most routines lower SP to reserve a frame and
 * store RA and any S registers they reuse. They pass arguments in A registers, set RA to the
 * address to resume at, and hand control to another address through Dispatcher.Call. Afterwards
 * they reload the saved words and raise SP by the same amount, leaving any result in V0. The
 * entry_ methods start partway through the steps of gt2_ovr0_task0a_ovr_func0 and rely on
 * registers and a 32-byte frame already set up as that method would leave them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
	public static partial class GranTurismo2
	{
		/// <summary>
		/// Takes an object pointer in A0. S1 keeps the pointer and S0 keeps the address 232 bytes
		/// into it; both are saved in the frame first so they can be put back for the caller. The
		/// first two calls get the inner address and the last call gets the object itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task0(CpuContext c, IMemory m)
		{
			// The 32-byte frame holds saved S0 at +16, S1 at +20 and RA at +24.
			c.SP = c.SP - 32U;
			m.WriteU32(c.SP + 20U, c.S1);
			c.S1 = c.A0;
			m.WriteU32(c.SP + 16U, c.S0);
			c.S0 = c.S1 + 232U;
			m.WriteU32(c.SP + 24U, c.RA);
			c.A0 = c.S0;
			c.RA = 2147553968U;
			Dispatcher.Call(c, m, 2147549776U);

			// A0 is set again because the first call may leave anything in it, while S0 carries
			// the inner address across the call.
			c.A0 = c.S0;
			c.RA = 2147553976U;
			Dispatcher.Call(c, m, 2147549288U);

			c.A0 = c.S1;
			c.RA = 2147553984U;
			Dispatcher.Call(c, m, 2148011076U);

			// The saved words are read back before SP rises by 32, since each read is addressed
			// from SP.
			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Calling any of the four nop methods changes no register and no memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_nop0(CpuContext c, IMemory m)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_nop1(CpuContext c, IMemory m)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_nop2(CpuContext c, IMemory m)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_nop3(CpuContext c, IMemory m)
		{
		}

		/// <summary>
		/// Passes the address 232 bytes into the object in A0 to one call, and always reports 1 in
		/// V0 whatever that call returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task2(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 24U;
			m.WriteU32(c.SP + 16U, c.RA);
			c.A0 = c.A0 + 232U;
			c.RA = 2147554052U;
			Dispatcher.Call(c, m, 2147549832U);

			c.RA = m.ReadU32(c.SP + 16U);
			c.V0 = 1U;
			c.SP = c.SP + 24U;
			return;
		}

		/// <summary>
		/// Adds one to the 32-bit counter at offset 320 of the object in A0, with no frame and no
		/// call; unless built with overflow checking, a value of uint.MaxValue wraps to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task6(CpuContext c, IMemory m)
		{
			c.V0 = m.ReadU32(c.A0 + 320U);
			c.V0 = c.V0 + 1U;
			m.WriteU32(c.A0 + 320U, c.V0);
			return;
		}

		/// <summary>
		/// Builds a record in a 344-byte stack buffer at SP+16 and passes it through a fixed
		/// sequence of calls. gt2_ovr6_task30 and gt2_ovr6_task31 follow the same sequence and
		/// differ only in their constants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task10(CpuContext c, IMemory m)
		{
			// The 368 bytes hold the buffer from SP+16 to SP+359, saved S0 at +360 and RA at +364;
			// buffer offset 340 (SP+356) is the last word before the saved S0.
			c.SP = c.SP - 368U;
			c.A0 = c.SP + 16U;
			c.A1 = 24U;
			c.A2 = 1U;
			m.WriteU32(c.SP + 364U, c.RA);
			m.WriteU32(c.SP + 360U, c.S0);
			c.RA = 2147554116U;
			Dispatcher.Call(c, m, 2147552868U);

			c.RA = 2147554124U;
			Dispatcher.Call(c, m, 2147552680U);

			// uint.MaxValue puts all 32 bits set in A0, which reads as -1 to any routine that
			// treats it as signed.
			c.A0 = uint.MaxValue;
			c.RA = 2147554132U;
			Dispatcher.Call(c, m, 2147996220U);

			c.A0 = 49U;
			c.RA = 2147554140U;
			Dispatcher.Call(c, m, 2147995888U);

			c.A0 = 2U;
			c.RA = 2147554148U;
			Dispatcher.Call(c, m, 2147996220U);

			// S0 holds the buffer address from here on so it can be passed again after the next
			// two calls. Offsets 340, 336 and 24 are written after the earlier calls, so any
			// values those calls left in the same words are replaced.
			c.S0 = c.SP + 16U;
			c.A0 = c.S0;
			c.V0 = 24U;
			m.WriteU32(c.S0 + 340U, c.V0);
			c.V0 = 2U;
			m.WriteU32(c.S0 + 336U, 0);
			m.WriteU32(c.S0 + 24U, c.V0);
			c.RA = 2147554180U;
			Dispatcher.Call(c, m, 2148021224U);

			c.RA = 2147554188U;
			Dispatcher.Call(c, m, 2147552632U);

			// The final call gets the buffer again with 2 in A1; because the buffer lives in this
			// frame, every use of it must happen before SP is raised.
			c.A0 = c.S0;
			c.A1 = 2U;
			c.RA = 2147554200U;
			Dispatcher.Call(c, m, 2147553068U);

			c.RA = m.ReadU32(c.SP + 364U);
			c.S0 = m.ReadU32(c.SP + 360U);
			c.SP = c.SP + 368U;
			return;
		}

		/// <summary>
		/// Same sequence as gt2_ovr6_task10, but with 26 and 0 for the first call, 19 for the
		/// middle call, and buffer words 340 = 8, 24 = 4 and 336 = 0, plus an extra 224 = 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task30(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 368U;
			c.A0 = c.SP + 16U;
			c.A1 = 26U;
			c.A2 = 0U;
			m.WriteU32(c.SP + 364U, c.RA);
			m.WriteU32(c.SP + 360U, c.S0);
			c.RA = 2147554244U;
			Dispatcher.Call(c, m, 2147552868U);

			c.RA = 2147554252U;
			Dispatcher.Call(c, m, 2147552680U);

			c.A0 = uint.MaxValue;
			c.RA = 2147554260U;
			Dispatcher.Call(c, m, 2147996220U);

			c.A0 = 19U;
			c.RA = 2147554268U;
			Dispatcher.Call(c, m, 2147995888U);

			c.A0 = 2U;
			c.RA = 2147554276U;
			Dispatcher.Call(c, m, 2147996220U);

			c.S0 = c.SP + 16U;
			c.A0 = c.S0;
			c.V0 = 8U;
			m.WriteU32(c.S0 + 340U, c.V0);
			c.V0 = 4U;
			m.WriteU32(c.S0 + 24U, c.V0);
			// V0 is loaded with 1 before offset 336 is cleared, but the clear writes a literal 0,
			// so 224 receives 1 and 336 receives 0.
			c.V0 = 1U;
			m.WriteU32(c.S0 + 336U, 0);
			m.WriteU32(c.S0 + 224U, c.V0);
			c.RA = 2147554316U;
			Dispatcher.Call(c, m, 2148021224U);

			c.RA = 2147554324U;
			Dispatcher.Call(c, m, 2147552632U);

			c.A0 = c.S0;
			c.A1 = 2U;
			c.RA = 2147554336U;
			Dispatcher.Call(c, m, 2147553068U);

			c.RA = m.ReadU32(c.SP + 364U);
			c.S0 = m.ReadU32(c.SP + 360U);
			c.SP = c.SP + 368U;
			return;
		}

		/// <summary>
		/// Same sequence as gt2_ovr6_task30, except 25 for the first call, 51 for the middle call
		/// and 12 at buffer offset 340.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task31(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 368U;
			c.A0 = c.SP + 16U;
			c.A1 = 25U;
			c.A2 = 0U;
			m.WriteU32(c.SP + 364U, c.RA);
			m.WriteU32(c.SP + 360U, c.S0);
			c.RA = 2147554380U;
			Dispatcher.Call(c, m, 2147552868U);

			c.RA = 2147554388U;
			Dispatcher.Call(c, m, 2147552680U);

			c.A0 = uint.MaxValue;
			c.RA = 2147554396U;
			Dispatcher.Call(c, m, 2147996220U);

			c.A0 = 51U;
			c.RA = 2147554404U;
			Dispatcher.Call(c, m, 2147995888U);

			c.A0 = 2U;
			c.RA = 2147554412U;
			Dispatcher.Call(c, m, 2147996220U);

			c.S0 = c.SP + 16U;
			c.A0 = c.S0;
			c.V0 = 12U;
			m.WriteU32(c.S0 + 340U, c.V0);
			c.V0 = 4U;
			m.WriteU32(c.S0 + 24U, c.V0);
			c.V0 = 1U;
			m.WriteU32(c.S0 + 336U, 0);
			m.WriteU32(c.S0 + 224U, c.V0);
			c.RA = 2147554452U;
			Dispatcher.Call(c, m, 2148021224U);

			c.RA = 2147554460U;
			Dispatcher.Call(c, m, 2147552632U);

			c.A0 = c.S0;
			c.A1 = 2U;
			c.RA = 2147554472U;
			Dispatcher.Call(c, m, 2147553068U);

			c.RA = m.ReadU32(c.SP + 364U);
			c.S0 = m.ReadU32(c.SP + 360U);
			c.SP = c.SP + 368U;
			return;
		}

		/// <summary>
		/// Runs the routine at one fixed address with no arguments set, then calls another with A0
		/// = 1. The 24-byte frame holds only RA, at +16, so the return address survives both calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_entrypoint0(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 24U;
			m.WriteU32(c.SP + 16U, c.RA);
			c.RA = 2147554504U;
			Dispatcher.Call(c, m, 2147554088U);

			c.A0 = 1U;
			c.RA = 2147554512U;
			Dispatcher.Call(c, m, 2147867196U);

			c.RA = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 24U;
			return;
		}

		/// <summary>
		/// Sets A0 to 1, then tears down a 24-byte frame it did not build by reloading RA from
		/// SP+16 and raising SP by 24. A caller must have left RA there with SP lowered by 24, the
		/// layout gt2_ovr6_entrypoint0 uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_800114CC_gt2_06(CpuContext c, IMemory m)
		{
			c.A0 = 1U;

			c.RA = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 24U;
			return;
		}

		/// <summary>
		/// Chooses a target on A0: nonzero calls one address and zero calls the other. Both paths
		/// then call the same routine with A0 = 1, as gt2_ovr6_entrypoint0 does after its first
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_exit_to_menu(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 24U;
			if (c.A0 != 0)
			{
				// RA is saved inside each branch so the save comes before that branch's call; the
				// shared restore at the end reads it back from SP+16.
				m.WriteU32(c.SP + 16U, c.RA);
				c.RA = 2147554564U;
				Dispatcher.Call(c, m, 2147554352U);
			}
			else
			{
				m.WriteU32(c.SP + 16U, c.RA);
				c.RA = 2147554548U;
				Dispatcher.Call(c, m, 2147554216U);
			}

			c.A0 = 1U;
			c.RA = 2147554572U;
			Dispatcher.Call(c, m, 2147867196U);

			c.RA = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 24U;
			return;
		}

		/// <summary>
		/// Returns in V0 the fixed address 2149042656 (2149056512 minus 13856). Two setup calls run
		/// first only when the word stored there reads 0; a nonzero word skips them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr6_task4(CpuContext c, IMemory m)
		{
			c.V0 = 2149056512U;
			c.V1 = m.ReadU32(c.V0 - 13856U);
			c.SP = c.SP - 24U;
			m.WriteU32(c.SP + 16U, c.S0);
			// S0 keeps that address across the calls, since it is both the first argument of the
			// second call and the return value.
			c.S0 = c.V0 - 13856U;
			if (c.V1 != 0)
			{
				m.WriteU32(c.SP + 20U, c.RA);
			}
			else
			{
				m.WriteU32(c.SP + 20U, c.RA);
				c.RA = 2147554624U;
				Dispatcher.Call(c, m, 2148011676U);

				// A1 = 0x800115BC and A2 = 0x801F0CF0 after adding the low halves.
				c.A1 = 2147549184U;
				c.A2 = 2149515264U;
				c.A0 = c.S0;
				c.A1 = c.A1 + 5564U;
				c.A2 = c.A2 + 3312U;
				c.RA = 2147554648U;
				Dispatcher.Call(c, m, 2148031292U);
			}

			c.V0 = c.S0;
			c.RA = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 24U;
			return;
		}

		/// <summary>
		/// Fills a record whose address arrives in A0 and stays in S1. It reads two unaligned
		/// 32-bit values from the block its first call returns in V0, storing the first minus a
		/// global base at S1+0 and the second at S1+4. It also saves both raw values into two
		/// globals, then passes data to one of two destinations depending on a further call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void gt2_ovr0_task0a_ovr_func0(CpuContext c, IMemory m)
		{
			c.SP = c.SP - 32U;
			m.WriteU32(c.SP + 20U, c.S1);
			c.S1 = c.A0;
			c.A0 = 2147549184U;
			c.A0 = c.A0 + 7472U;
			m.WriteU32(c.SP + 24U, c.RA);
			m.WriteU32(c.SP + 16U, c.S0);
			// A0 = 2147549184 + 7472 = 2147556656 is the only argument; the record pointer must
			// already be in S1, because the call's result in V0 is used right after.
			c.RA = 2147549216U;
			Dispatcher.Call(c, m, 2147554412U);

			// The left read at V0+5 and the right read at V0+2 together assemble the four bytes
			// starting at V0+2 into V1 with no alignment needed. The pair at +13 and +10 below
			// does the same for V0+10.
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 5U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 2U);
			c.A0 = 2149384192U;
			// The base word sits at 2149384192 - 27672 = 2149356520 and stays in A1 for the sum
			// below.
			c.A1 = m.ReadU32(c.A0 - 27672U);
			c.V1 = c.V1 - c.A1;
			m.WriteU32(c.S1 + 0U, c.V1);
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 13U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			// S0 = base + (raw - base) gives back the raw first value: raw 4096 with base 1024
			// stores 3072 at S1+0 and puts 4096 in S0.
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			// The raw first value goes to 2149356496 and the second value to 2149356512; the
			// second value is also the only argument of the next call.
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			// A nonzero result is kept at S1+8 and becomes the first argument, with S0 second and
			// the value from S1+4 third. A zero result is stored too, and the call instead gets
			// S1+12, S0 and 48.
			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			// S1+8 is reread because the call may change the A registers. Only when it is nonzero
			// does a final call run with S1+12, the stored pointer and 48; the zero branch just
			// sets A0 and returns.
			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts right after the first call of gt2_ovr0_task0a_ovr_func0 and saves S0 at SP+16
		/// itself. It needs the 32-byte frame in place with S1 saved at +20 and RA at +24, S1
		/// holding the record, and V0 the block that call returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8001001C(CpuContext c, IMemory m)
		{
			m.WriteU32(c.SP + 16U, c.S0);
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 5U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 2U);
			c.A0 = 2149384192U;
			c.A1 = m.ReadU32(c.A0 - 27672U);
			c.V1 = c.V1 - c.A1;
			m.WriteU32(c.S1 + 0U, c.V1);
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 13U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts at the right-half read of the first value, so V1 must already hold the left half
		/// merged from V0+5, with frame, saves, S1 and V0 as for entry_8001001C.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80010024(CpuContext c, IMemory m)
		{
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 2U);
			c.A0 = 2149384192U;
			c.A1 = m.ReadU32(c.A0 - 27672U);
			c.V1 = c.V1 - c.A1;
			m.WriteU32(c.S1 + 0U, c.V1);
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 13U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts at the subtraction, so V1 must hold the raw first value and A1 the base word read
		/// from 2149356520.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80010034(CpuContext c, IMemory m)
		{
			c.V1 = c.V1 - c.A1;
			m.WriteU32(c.S1 + 0U, c.V1);
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 13U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts at the second unaligned read, after S1+0 is written; A1 must still hold the base
		/// so S0 can be rebuilt from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8001003C(CpuContext c, IMemory m)
		{
			c.V1 = m.ReadWordLeft(c.V1, c.V0 + 13U);
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Like entry_8001003C, but only the right half at V0+10 is read here, so V1 must already
		/// carry the left half from V0+13.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80010040(CpuContext c, IMemory m)
		{
			c.V1 = m.ReadWordRight(c.V1, c.V0 + 10U);
			c.V0 = m.ReadU32(c.S1 + 0U);
			c.A0 = c.V1;
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts by storing V1 as the second value at S1+4; V0 must hold the word from S1+0 and A1
		/// the base, since S0 is summed from them next.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8001004C(CpuContext c, IMemory m)
		{
			m.WriteU32(c.S1 + 4U, c.V1);
			c.S0 = c.A1 + c.V0;
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}

		/// <summary>
		/// Starts at the first global store, which is addressed as V0 - 27696, so V0 must already
		/// be 2149384192, S0 the raw first value and V1 the second value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80010058(CpuContext c, IMemory m)
		{
			m.WriteU32(c.V0 - 27696U, c.S0);
			c.V0 = 2149384192U;
			m.WriteU32(c.V0 - 27680U, c.V1);
			c.RA = 2147549288U;
			Dispatcher.Call(c, m, 2148061392U);

			if (c.V0 != 0)
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.V0;
				c.A2 = m.ReadU32(c.S1 + 4U);
				c.A1 = c.S0;
			}
			else
			{
				m.WriteU32(c.S1 + 8U, c.V0);
				c.A0 = c.S1 + 12U;
				c.A1 = c.S0;
				c.A2 = 48U;
			}
			c.RA = 2147549332U;
			Dispatcher.Call(c, m, 2147986292U);

			c.A1 = m.ReadU32(c.S1 + 8U);
			if (c.A1 == 0)
			{
				c.A0 = c.S1 + 12U;
			}
			else
			{
				c.A0 = c.S1 + 12U;
				c.A2 = 48U;
				c.RA = 2147549356U;
				Dispatcher.Call(c, m, 2148061152U);
			}

			// Like every entry_ method here, this pops a 32-byte frame it did not push, restoring
			// RA, S1 and S0 from +24, +20 and +16.
			c.RA = m.ReadU32(c.SP + 24U);
			c.S1 = m.ReadU32(c.SP + 20U);
			c.S0 = m.ReadU32(c.SP + 16U);
			c.SP = c.SP + 32U;
			return;
		}
	}
}
