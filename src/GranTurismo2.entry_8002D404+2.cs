/*
 * Runs three entry points that each make a series of dispatched calls, passing S3 or S5 as the
 * third argument and S4 plus a fixed offset as the fourth. entry_8002D404 and entry_8002D420 never
 * lower SP. They depend on a 104-byte frame laid out by the code that ran before them, with saved
 * registers at SP+64 through SP+100, and they depend on S2, S3 and S4 already being set. They
 * restore those registers and pop the frame at the end. entry_8002D420 does a table lookup and
 * three numbered calls, then runs the same tail as entry_8002D404. entry_8002D664 allocates its
 * own 120-byte frame and handles up to three sections of a record at A1+2176, one for each
 * positive halfword counter.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {

	/// <summary>
	/// Clears S5 and S6 and sets FP to 1, so the S5 and S6 blocks below take their empty path and
	/// the FP block runs. S3, S4 and the word at SP+104 must already hold the caller's values.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8002D404(CpuContext c, IMemory m) {
		c.S5 = 0;
		c.S6 = c.S5;
		c.FP = 1;
		// S7 is built from 2149384192 - 26400 + 15152 and, in this method, is read only as A1 of
		// the FP-gated call at the end.
		c.V0 = 2149384192u;
		c.V0 = c.V0 - 26400;
		c.S7 = c.V0 + 15152;
		c.A0 = c.SP + 24;
		c.V0 = 2149318656u;
		c.S2 = c.V0 + 27762;
		c.A1 = c.S2;
		c.A2 = c.S3;
		c.A3 = c.S4 + 20;
		// Zero goes into the fifth-argument slot at SP+16 before this call.
		m.WriteU32((c.SP + 16), 0);
		c.RA = 2147669340u;
		Dispatcher.Call(c, m, 2147921448u);
		// The returned value V1 fills three halfwords of the record at S0: offset 0 gets S3 - V1 -
		// 2, offset 4 gets V1 + 5 and offset 2 gets S4 + 15. For S3 = 200 and V1 = 40 that gives
		// 158 and 45. The record then goes to 2147923836 as A1, with the word at SP+104 as A0.
		c.V1 = c.V0;
		c.S1 = 2147680256u;
		c.S0 = c.S1 - 1824;
		c.A1 = c.S0;
		c.V0 = c.S3 - c.V1;
		c.A0 = m.ReadU32((c.SP + 104));
		c.V0 = c.V0 - 2;
		// S1 - 1824 is the same address as S0, so this writes offset 0 of the record.
		m.WriteU16((c.S1 - 1824u), (ushort)c.V0);
		c.V0 = c.V1 + 5;
		m.WriteU16((c.S0 + 4u), (ushort)c.V0);
		c.V0 = c.S4 + 15;
		m.WriteU16((c.S0 + 2u), (ushort)c.V0);
		c.RA = 2147669392u;
		Dispatcher.Call(c, m, 2147923836u);
		// When S5 is nonzero, repeats the call pair with S2+7 and S4+58 and rewrites the same
		// record, using the new returned value and S4+53.
		if (c.S5 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.A1 = c.S2 + 7;
			c.A2 = c.S3;
			c.A3 = c.S4 + 58;
			m.WriteU32((c.SP + 16), 0);
			c.RA = 2147669420u;
			Dispatcher.Call(c, m, 2147921448u);
			c.V1 = c.V0;
			c.A1 = c.S0;
			c.V0 = c.S3 - c.V1;
			c.A0 = m.ReadU32((c.SP + 104));
			c.V0 = c.V0 - 2;
			m.WriteU16((c.S1 - 1824u), (ushort)c.V0);
			c.V0 = c.V1 + 5;
			m.WriteU16((c.A1 + 4u), (ushort)c.V0);
			c.V0 = c.S4 + 53;
			m.WriteU16((c.A1 + 2u), (ushort)c.V0);
			c.RA = 2147669464u;
			Dispatcher.Call(c, m, 2147923836u);
		}
		// When S6 is nonzero, passes the word loaded from 2148204544 - 27356 with S4+32.
		if (c.S6 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.V0 = 2148204544u;
			c.A1 = m.ReadU32((c.V0 - 27356u));
			c.A2 = c.S3;
			c.A3 = c.S4 + 32;
			c.RA = 2147669492u;
			Dispatcher.Call(c, m, 2147668056u);
		}
		if (c.S5 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.T0 = 2149384192u;
			c.T0 = c.T0 + 24200;
			c.A1 = c.T0 + 208;
			c.A2 = c.S3;
			c.A3 = c.S4 + 70;
			c.RA = 2147669524u;
			Dispatcher.Call(c, m, 2147668056u);
		}
		// FP gates the last call, which takes S7 and copies the word at SP+56 into its
		// fifth-argument slot.
		if (c.FP == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.A1 = c.S7;
			c.A2 = c.S3;
			c.T0 = m.ReadU32((c.SP + 56));
			c.A3 = c.S4 + 32;
			m.WriteU32((c.SP + 16), c.T0);
			c.RA = 2147669556u;
			Dispatcher.Call(c, m, 2147668492u);
		}
		// These slots belong to the frame set up before entry, so SP must still point at it.
		// Adding 104 releases it.
		c.RA = m.ReadU32((c.SP + 100));
		c.FP = m.ReadU32((c.SP + 96));
		c.S7 = m.ReadU32((c.SP + 92));
		c.S6 = m.ReadU32((c.SP + 88));
		c.S5 = m.ReadU32((c.SP + 84));
		c.S4 = m.ReadU32((c.SP + 80));
		c.S3 = m.ReadU32((c.SP + 76));
		c.S2 = m.ReadU32((c.SP + 72));
		c.S1 = m.ReadU32((c.SP + 68));
		c.S0 = m.ReadU32((c.SP + 64));
		c.SP = c.SP + 104;
	}

	/// <summary>
	/// Clears S5 and S6, makes a table-entry call, a call using a pointer returned by 2147975948,
	/// and three numbered item calls, then continues with the tail shared with entry_8002D404. FP
	/// and S7 are not set here, so the caller's FP decides whether the S7 call runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8002D420(CpuContext c, IMemory m) {
		c.S6 = 0;
		c.S5 = c.S6;
		c.A0 = c.SP + 24;
		c.A2 = c.S3;
		c.A3 = c.S4 + 32;
		c.S0 = 2149384192u;
		c.V1 = (uint)m.ReadU8((c.S2 + 11u));
		c.S0 = c.S0 - 26400;
		// The shifts and adds multiply without a multiply instruction: A1 = base + 1640 *
		// byte[S2+11] + 164 * byte[S2+12] + 5148. For bytes 2 and 3 the entry lies 3280 + 492 +
		// 5148 = 8920 bytes past the base in S0.
		c.A1 = c.V1 << 1;
		c.A1 = c.A1 + c.V1;
		c.V0 = c.A1 << 4;
		c.A1 = c.A1 + c.V0;
		c.A1 = c.A1 << 2;
		c.A1 = c.A1 + c.V1;
		c.A1 = c.A1 << 3;
		c.A1 = c.A1 + 5144;
		c.V1 = (uint)m.ReadU8((c.S2 + 12u));
		c.A1 = c.A1 + c.S0;
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 3;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 2;
		c.A1 = c.A1 + c.V0;
		c.A1 = c.A1 + 4;
		c.RA = 2147669128u;
		Dispatcher.Call(c, m, 2147668056u);
		// A0 is the word at 2148073472 + 11884 and A1 is the base plus 49036. Adding 68 to the
		// result gives S0, the pointer used by the next three rounds.
		c.V0 = 2148073472u;
		c.A1 = 49036u;
		c.A0 = m.ReadU32((c.V0 + 11884u));
		c.A1 = c.S0 + c.A1;
		c.RA = 2147669148u;
		Dispatcher.Call(c, m, 2147975948u);
		c.S0 = c.V0 + 68;
		// Each round asks 2147735480 for item 1, 2 or 3 of S0 and hands the result to 2147668268.
		// The fourth argument advances by 9 per round (S4+58, +67, +76), the word at SP+104 is the
		// fifth argument and a different packed constant is the sixth.
		c.A0 = c.S0;
		c.A1 = 1;
		c.RA = 2147669164u;
		Dispatcher.Call(c, m, 2147735480u);
		c.V1 = 6553600u;
		c.V1 = c.V1 | 49376u;
		c.A0 = c.SP + 24;
		c.A1 = c.V0;
		c.A2 = c.S3;
		c.T0 = m.ReadU32((c.SP + 104));
		c.A3 = c.S4 + 58;
		m.WriteU32((c.SP + 20), c.V1);
		m.WriteU32((c.SP + 16), c.T0);
		c.RA = 2147669204u;
		Dispatcher.Call(c, m, 2147668268u);
		c.A0 = c.S0;
		c.A1 = 2;
		c.RA = 2147669216u;
		Dispatcher.Call(c, m, 2147735480u);
		c.V1 = 14680064u;
		c.V1 = c.V1 | 49264u;
		c.A0 = c.SP + 24;
		c.A1 = c.V0;
		c.A2 = c.S3;
		c.T0 = m.ReadU32((c.SP + 104));
		c.A3 = c.S4 + 67;
		m.WriteU32((c.SP + 20), c.V1);
		m.WriteU32((c.SP + 16), c.T0);
		c.RA = 2147669256u;
		Dispatcher.Call(c, m, 2147668268u);
		c.A0 = c.S0;
		c.A1 = 3;
		c.RA = 2147669268u;
		Dispatcher.Call(c, m, 2147735480u);
		c.V1 = 1048576u;
		c.V1 = c.V1 | 20640u;
		c.A0 = c.SP + 24;
		c.A1 = c.V0;
		c.A2 = c.S3;
		c.T0 = m.ReadU32((c.SP + 104));
		c.A3 = c.S4 + 76;
		m.WriteU32((c.SP + 20), c.V1);
		m.WriteU32((c.SP + 16), c.T0);
		c.RA = 2147669308u;
		Dispatcher.Call(c, m, 2147668268u);
		c.A0 = c.SP + 24;
		c.V0 = 2149318656u;
		// S2 is reset here, so the tail and its optional S2+7 call use the same addresses as in
		// entry_8002D404.
		c.S2 = c.V0 + 27762;
		c.A1 = c.S2;
		c.A2 = c.S3;
		c.A3 = c.S4 + 20;
		m.WriteU32((c.SP + 16), 0);
		c.RA = 2147669340u;
		Dispatcher.Call(c, m, 2147921448u);
		c.V1 = c.V0;
		c.S1 = 2147680256u;
		c.S0 = c.S1 - 1824;
		c.A1 = c.S0;
		c.V0 = c.S3 - c.V1;
		c.A0 = m.ReadU32((c.SP + 104));
		c.V0 = c.V0 - 2;
		m.WriteU16((c.S1 - 1824u), (ushort)c.V0);
		c.V0 = c.V1 + 5;
		m.WriteU16((c.S0 + 4u), (ushort)c.V0);
		c.V0 = c.S4 + 15;
		m.WriteU16((c.S0 + 2u), (ushort)c.V0);
		c.RA = 2147669392u;
		Dispatcher.Call(c, m, 2147923836u);
		if (c.S5 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.A1 = c.S2 + 7;
			c.A2 = c.S3;
			c.A3 = c.S4 + 58;
			m.WriteU32((c.SP + 16), 0);
			c.RA = 2147669420u;
			Dispatcher.Call(c, m, 2147921448u);
			c.V1 = c.V0;
			c.A1 = c.S0;
			c.V0 = c.S3 - c.V1;
			c.A0 = m.ReadU32((c.SP + 104));
			c.V0 = c.V0 - 2;
			m.WriteU16((c.S1 - 1824u), (ushort)c.V0);
			c.V0 = c.V1 + 5;
			m.WriteU16((c.A1 + 4u), (ushort)c.V0);
			c.V0 = c.S4 + 53;
			m.WriteU16((c.A1 + 2u), (ushort)c.V0);
			c.RA = 2147669464u;
			Dispatcher.Call(c, m, 2147923836u);
		}
		if (c.S6 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.V0 = 2148204544u;
			c.A1 = m.ReadU32((c.V0 - 27356u));
			c.A2 = c.S3;
			c.A3 = c.S4 + 32;
			c.RA = 2147669492u;
			Dispatcher.Call(c, m, 2147668056u);
		}
		if (c.S5 == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.T0 = 2149384192u;
			c.T0 = c.T0 + 24200;
			c.A1 = c.T0 + 208;
			c.A2 = c.S3;
			c.A3 = c.S4 + 70;
			c.RA = 2147669524u;
			Dispatcher.Call(c, m, 2147668056u);
		}
		// In this entry FP is whatever the caller left, so the S7 call may or may not run.
		if (c.FP == 0) {
			c.A0 = c.SP + 24;
		} else {

			c.A0 = c.SP + 24;
			c.A1 = c.S7;
			c.A2 = c.S3;
			c.T0 = m.ReadU32((c.SP + 56));
			c.A3 = c.S4 + 32;
			m.WriteU32((c.SP + 16), c.T0);
			c.RA = 2147669556u;
			Dispatcher.Call(c, m, 2147668492u);
		}
		c.RA = m.ReadU32((c.SP + 100));
		c.FP = m.ReadU32((c.SP + 96));
		c.S7 = m.ReadU32((c.SP + 92));
		c.S6 = m.ReadU32((c.SP + 88));
		c.S5 = m.ReadU32((c.SP + 84));
		c.S4 = m.ReadU32((c.SP + 80));
		c.S3 = m.ReadU32((c.SP + 76));
		c.S2 = m.ReadU32((c.SP + 72));
		c.S1 = m.ReadU32((c.SP + 68));
		c.S0 = m.ReadU32((c.SP + 64));
		c.SP = c.SP + 104;
	}

	/// <summary>
	/// Stores A0 at descriptor offset 16 (SP+48) and reads the record through S2 = A1 + 2176. A2
	/// and A3 are kept in S5 and S4 as the base third and fourth arguments of later calls. S3 is 1
	/// only when the signed byte at record offset 524 is 1 to 127.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void entry_8002D664(CpuContext c, IMemory m) {
		c.SP = c.SP - 120;
		m.WriteU32((c.SP + 88), c.S0);
		c.S0 = c.A0;
		c.A0 = c.SP + 32;
		m.WriteU32((c.SP + 96), c.S2);
		c.S2 = c.A1 + 2176;
		c.A1 = 4294967295u;
		m.WriteU32((c.SP + 108), c.S5);
		c.S5 = c.A2;
		m.WriteU32((c.SP + 112), c.RA);
		m.WriteU32((c.SP + 104), c.S4);
		m.WriteU32((c.SP + 100), c.S3);
		m.WriteU32((c.SP + 92), c.S1);
		c.V0 = (uint)(sbyte)m.ReadU8((c.S2 + 524u));
		c.S4 = c.A3;
		c.S3 = (uint)((0u < c.V0) ? 1 : 0);
		c.RA = 2147669672u;
		// 2147921000 fills the descriptor at SP+32 with A1 = -1. Masking its word at +12 with
		// 0xFF9FFFFF then clears bits 21 and 22, and the OR sets bit 21.
		Dispatcher.Call(c, m, 2147921000u);
		c.V1 = 4288610304u;
		c.S1 = c.SP + 32;
		c.V0 = m.ReadU32((c.S1 + 12));
		c.V1 = c.V1 | 65535;
		m.WriteU32((c.S1 + 16), c.S0);
		c.V0 = c.V0 & c.V1;
		c.V1 = 2097152u;
		c.V0 = c.V0 | c.V1;
		m.WriteU32((c.S1 + 12), c.V0);
		// Section one runs only when the signed halfword at 528 is positive. The SP+80 word comes
		// from unsigned comparisons of the words at 540 and 544: 540 above 544 picks one constant,
		// 540 below 544 another, and equality keeps the default. A set S3 overrides all three.
		c.A1 = (uint)(short)m.ReadU16((c.S2 + 528u));
		if ((int)c.A1 <= 0) {
			c.V0 = 6291456u;
		} else {

			c.V0 = 6291456u;
			c.V0 = c.V0 | 24672;
			c.V1 = m.ReadU32((c.S2 + 544u));
			c.A0 = m.ReadU32((c.S2 + 540u));
			c.S0 = 0;
			c.V1 = (uint)((c.V1 < c.A0) ? 1 : 0);
			if (c.V1 == 0) {
				m.WriteU32((c.SP + 80), c.V0);
			} else {

				m.WriteU32((c.SP + 80), c.V0);
				c.V0 = 3014656u;
				c.V0 = c.V0 | 24592;
				m.WriteU32((c.SP + 80), c.V0);
			}
			c.V1 = m.ReadU32((c.S2 + 544u));
			c.V0 = m.ReadU32((c.S2 + 540u));
			c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = 393216u;
			} else {

				c.V0 = 393216u;
				c.V0 = c.V0 | 4192;
				m.WriteU32((c.SP + 80), c.V0);
			}
			if (c.S3 == 0) {
				c.V0 = 655360u;
			} else {

				c.V0 = 655360u;
				c.V0 = c.V0 | 7760;
				m.WriteU32((c.SP + 80), c.V0);
			}
			// For counts 1 to 30, the multiply by 0x88888889, the add, the shift by 4 and the sign
			// correction divide (30 - count) * 128 by 30, truncating. Count 15 gives 1920 / 30 =
			// 64, count 1 gives 3712 / 30 = 123 and count 30 gives 0. Bit 25 of SP+80 is also set.
			// Counts of 31 or more leave S0 at 0 and the bit clear.
			c.V0 = (uint)(((int)c.A1 < 31) ? 1 : 0);
			if (c.V0 == 0) {
				c.V1 = 2290614272u;
			} else {

				c.V1 = 2290614272u;
				c.V1 = c.V1 | 34953;
				c.V0 = 30;
				c.V0 = c.V0 - c.A1;
				c.V0 = c.V0 << 7;
				{
					long __p = (long)(int)c.V0 * (long)(int)c.V1;
					c.LO = (uint)__p;
					c.HI = (uint)(__p >> 32);
				}
				c.V1 = m.ReadU32((c.SP + 80));
				c.A0 = 33554432u;
				c.V1 = c.V1 | c.A0;
				m.WriteU32((c.SP + 80), c.V1);
				c.T0 = c.HI;
				c.V1 = c.T0;
				c.V1 = c.V1 + c.V0;
				c.V1 = (uint)((int)c.V1 >> 4);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.S0 = c.V1 - c.V0;
			}
			c.V1 = m.ReadU32((c.S2 + 540u));
			c.V0 = 4294967295u;
			// A word of -1 at 540 skips the output. Otherwise 2147923272 turns SP+80, the scale S0
			// and 128 into descriptor offset 20, and the words at 540 and 544 go into SP+64 for
			// 2147923100, which receives S4-16 and stack arguments 7, 5, 0, 2.
			if (c.V1 == c.V0) {
				c.A0 = c.S1;
			} else {

				c.A0 = c.S1;
				c.A1 = 2148073472u;
				c.A1 = c.A1 + 12580;
				c.RA = 2147669908u;
				Dispatcher.Call(c, m, 2147998336u);
				c.A0 = c.SP + 80;
				c.A1 = 2147680256u;
				c.A1 = c.A1 - 1808;
				c.A2 = c.S0;
				c.A3 = 128;
				c.RA = 2147669932u;
				Dispatcher.Call(c, m, 2147923272u);
				c.S0 = c.SP + 64;
				m.WriteU32((c.S1 + 20), c.V0);
				c.A1 = m.ReadU32((c.S2 + 540u));
				c.A2 = m.ReadU32((c.S2 + 544u));
				c.A0 = c.S0;
				c.RA = 2147669956u;
				Dispatcher.Call(c, m, 2147912452u);
				c.A0 = c.S1;
				c.A1 = c.S0;
				c.A2 = c.S5;
				c.A3 = c.S4 - 16;
				c.V0 = 7;
				m.WriteU32((c.SP + 16), c.V0);
				c.V0 = 5;
				m.WriteU32((c.SP + 20), c.V0);
				m.WriteU32((c.SP + 24), 0);
				c.V0 = 2;
				m.WriteU32((c.SP + 28), c.V0);
				c.RA = 2147670004u;
				Dispatcher.Call(c, m, 2147923100u);
			}
		}
		// Section two, gated by the halfword at 526, follows the same scale rule, and S3 overrides
		// SP+80 only. SP+84 serves only the optional call on the word at 536; it is replaced by
		// its bit-25 form rather than OR-ed.
		c.A1 = (uint)(short)m.ReadU16((c.S2 + 526u));
		if ((int)c.A1 <= 0) {
			c.S0 = 0;
		} else {

			c.S0 = 0;
			c.V1 = 1966080u;
			c.V1 = c.V1 | 23160;
			c.V0 = 2621440u;
			c.V0 = c.V0 | 23160;
			m.WriteU32((c.SP + 80), c.V1);
			if (c.S3 == 0) {
				m.WriteU32((c.SP + 84), c.V0);
			} else {

				m.WriteU32((c.SP + 84), c.V0);
				c.V0 = 655360u;
				c.V0 = c.V0 | 7760;
				m.WriteU32((c.SP + 80), c.V0);
			}
			c.V0 = (uint)(((int)c.A1 < 31) ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = 2290614272u;
			} else {

				c.V0 = 2290614272u;
				c.V0 = c.V0 | 34953;
				c.V1 = 30;
				c.V1 = c.V1 - c.A1;
				c.V1 = c.V1 << 7;
				{
					long __p = (long)(int)c.V1 * (long)(int)c.V0;
					c.LO = (uint)__p;
					c.HI = (uint)(__p >> 32);
				}
				c.V0 = 36175872u;
				c.V0 = c.V0 | 23160;
				m.WriteU32((c.SP + 84), c.V0);
				c.V0 = m.ReadU32((c.SP + 80));
				c.A0 = 33554432u;
				c.V0 = c.V0 | c.A0;
				m.WriteU32((c.SP + 80), c.V0);
				c.T0 = c.HI;
				c.V0 = c.T0;
				c.V0 = c.V0 + c.V1;
				c.V0 = (uint)((int)c.V0 >> 4);
				c.V1 = (uint)((int)c.V1 >> 31);
				c.S0 = c.V0 - c.V1;
			}
			c.V0 = m.ReadU32((c.S2 + 536u));
			// A nonzero word at 536 is passed to 2147921332 with S4-26 and fifth argument 1. Its
			// descriptor offset 20 is built from SP+84.
			if (c.V0 != 0) {
				c.A0 = c.SP + 32;
				c.A1 = 2148073472u;
				c.A1 = c.A1 + 12580;
				c.RA = 2147670172u;
				Dispatcher.Call(c, m, 2147998336u);
				c.A0 = c.SP + 84;
				c.A1 = 2147680256u;
				c.A1 = c.A1 - 1808;
				c.A2 = c.S0;
				c.A3 = 128;
				c.RA = 2147670196u;
				Dispatcher.Call(c, m, 2147923272u);
				c.A0 = c.SP + 32;
				c.A2 = c.S5;
				m.WriteU32((c.A0 + 20), c.V0);
				c.V0 = 1;
				m.WriteU32((c.SP + 16), c.V0);
				c.A1 = m.ReadU32((c.S2 + 536u));
				c.A3 = c.S4 - 26;
				c.RA = 2147670228u;
				Dispatcher.Call(c, m, 2147921332u);
			}
			// Once the counter is positive this always runs. SP+80 sets descriptor offset 20, the
			// word at 532 goes through 2147911476 into SP+64, and 2147923100 gets S4 and stack
			// arguments 8, 6, 0, 0.
			c.A0 = c.SP + 32;
			c.A1 = 2148073472u;
			c.A1 = c.A1 + 12592;
			c.RA = 2147670244u;
			Dispatcher.Call(c, m, 2147998336u);
			c.A0 = c.SP + 80;
			c.A1 = 2147680256u;
			c.A1 = c.A1 - 1808;
			c.A2 = c.S0;
			c.A3 = 128;
			c.RA = 2147670268u;
			Dispatcher.Call(c, m, 2147923272u);
			c.S1 = c.SP + 32;
			c.S0 = c.SP + 64;
			m.WriteU32((c.S1 + 20), c.V0);
			c.A1 = m.ReadU32((c.S2 + 532u));
			c.A0 = c.S0;
			c.RA = 2147670292u;
			Dispatcher.Call(c, m, 2147911476u);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.A2 = c.S5;
			c.A3 = c.S4;
			c.V0 = 8;
			m.WriteU32((c.SP + 16), c.V0);
			c.V0 = 6;
			m.WriteU32((c.SP + 20), c.V0);
			m.WriteU32((c.SP + 24), 0);
			m.WriteU32((c.SP + 28), 0);
			c.RA = 2147670336u;
			Dispatcher.Call(c, m, 2147923100u);
			// A set S3 adds a call on the fixed address 2149318656 + 30563 at S4+16.
			if (c.S3 == 0) {
				c.A0 = c.S1;
			} else {

				c.A0 = c.S1;
				m.WriteU32((c.SP + 16), 0);
				c.A1 = 2149318656u;
				c.A1 = c.A1 + 30563;
				c.A2 = c.S5;
				c.A3 = c.S4 + 16;
				c.RA = 2147670368u;
				Dispatcher.Call(c, m, 2147921332u);
			}
		}
		// Section three, gated by the halfword at 530, passes the address 2149318656 + 30584, or
		// 21 bytes further when the signed byte at 525 equals 2, at S4+32. The SP+80 word is fixed
		// and gains bit 25 for counts 1 to 30.
		c.A1 = (uint)(short)m.ReadU16((c.S2 + 530u));
		if ((int)c.A1 <= 0) {
			c.V0 = 2149318656u;
		} else {

			c.V0 = 2149318656u;
			c.S1 = c.V0 + 30584;
			c.V1 = (uint)(sbyte)m.ReadU8((c.S2 + 525u));
			c.V0 = 2;
			if (c.V1 != c.V0) {
				c.V0 = 655360u;
			} else {

				c.V0 = 655360u;
				c.S1 = c.S1 + 21;
			}
			c.V0 = c.V0 | 7760;
			m.WriteU32((c.SP + 80), c.V0);
			c.V0 = (uint)(((int)c.A1 < 31) ? 1 : 0);
			if (c.V0 == 0) {
				c.S0 = 0;
			} else {

				c.S0 = 0;
				c.V1 = 2290614272u;
				c.V1 = c.V1 | 34953;
				c.V0 = 30;
				c.V0 = c.V0 - c.A1;
				c.V0 = c.V0 << 7;
				{
					long __p = (long)(int)c.V0 * (long)(int)c.V1;
					c.LO = (uint)__p;
					c.HI = (uint)(__p >> 32);
				}
				c.V1 = 34209792u;
				c.V1 = c.V1 | 7760;
				m.WriteU32((c.SP + 80), c.V1);
				c.T0 = c.HI;
				c.V1 = c.T0;
				c.V1 = c.V1 + c.V0;
				c.V1 = (uint)((int)c.V1 >> 4);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.S0 = c.V1 - c.V0;
			}
			c.A0 = c.SP + 32;
			c.A1 = 2148073472u;
			c.A1 = c.A1 + 12592;
			c.RA = 2147670500u;
			Dispatcher.Call(c, m, 2147998336u);
			c.A0 = c.SP + 80;
			c.A1 = 2147680256u;
			c.A1 = c.A1 - 1808;
			c.A2 = c.S0;
			c.A3 = 128;
			c.RA = 2147670524u;
			Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.SP + 32;
			c.A1 = c.S1;
			c.A2 = c.S5;
			c.A3 = c.S4 + 32;
			m.WriteU32((c.A0 + 20), c.V0);
			m.WriteU32((c.SP + 16), 0);
			c.RA = 2147670552u;
			Dispatcher.Call(c, m, 2147921332u);
		}
		// Restores RA and S0 through S5 from the prologue slots and releases the 120-byte frame.
		c.RA = m.ReadU32((c.SP + 112));
		c.S5 = m.ReadU32((c.SP + 108));
		c.S4 = m.ReadU32((c.SP + 104));
		c.S3 = m.ReadU32((c.SP + 100));
		c.S2 = m.ReadU32((c.SP + 96));
		c.S1 = m.ReadU32((c.SP + 92));
		c.S0 = m.ReadU32((c.SP + 88));
		c.SP = c.SP + 120;
	}
}
}
