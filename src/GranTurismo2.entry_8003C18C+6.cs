/*
 * Register-level routines that share one CpuContext and IMemory: arguments arrive in A0–A3,
 * results leave in V0, and every call goes through Dispatcher.Call after RA is loaded. Routines
 * that make calls restore RA and any S registers they use from a stack frame before returning.
 * entry_8003C360 and entry_8003C398 need no calls; they are integer estimates of 2D and 3D vector
 * length. entry_8003C3F4 resets four per-slot tables at fixed addresses and two flag bytes, and
 * entry_8003C520 then records keys into a slot's six-word row: a larger value restarts the row,
 * and an equal value inserts the key in ascending order. The remaining routines read bytes from
 * fixed records and pass them through chains of calls, with entry_8003C250 choosing its chain from
 * a halfword field.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
	public static partial class GranTurismo2 {
		/// <summary>
		/// Reads two bytes of a global record, at offset 7 (sign-extended) and offset 3, and feeds
		/// the first through a call whose V0 becomes the next call's argument. It then passes the
		/// offset-3 byte on, makes two more calls, and makes a final call only when the last one
		/// returns nonzero. It pops a 24-byte frame it does not push, so on entry SP+16 must hold
		/// the caller's S0 and SP+20 its RA.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C18C(CpuContext c, IMemory m) {
			c.S0 = 2149384192;
			c.S0 = c.S0 - 26400;
			c.V0 = 49020;
			c.S0 = c.S0 + c.V0;
			c.A0 = (uint)(sbyte)m.ReadU8(c.S0 + 7);
			// RA gets the address the call returns to, as a jump-and-link would, before every
			// Dispatcher.Call.
			c.RA = 2147729832;
			Dispatcher.Call(c, m, 2147727164);
			c.A0 = c.V0;
			// The byte's address is taken from S0 before S0 is overwritten; S0 is a preserved
			// register, so the byte survives the next call.
			c.S0 = (uint)m.ReadU8(c.S0 + 3);
			c.RA = 2147729848;
			Dispatcher.Call(c, m, 2147753548);
			if ((int)c.S0 >= 0) {
				c.A0 = c.S0;
				c.RA = 2147729864;
				Dispatcher.Call(c, m, 2147727004);
			}
			c.A0 = 1;
			c.RA = 2147729872;
			Dispatcher.Call(c, m, 2147727972);
			c.RA = 2147729880;
			Dispatcher.Call(c, m, 2147730420);
			c.RA = 2147729888;
			// entry_8003C3F4 tests the same call; here a nonzero V0 adds one more call.
			Dispatcher.Call(c, m, 2147558264);
			if (c.V0 != 0) {
				c.RA = 2147729904;
				Dispatcher.Call(c, m, 2147558416);
			}
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}
		
		/// <summary>
		/// Saves S0, S1 and RA in a 32-byte frame and loads a byte from a fixed global base, plus a
		/// pointer 392 bytes past that base. After one call with no arguments set, it passes the
		/// pointer and byte as A0/A1 to two calls in turn. A0/A1 are reloaded from S0/S1 before the
		/// second call because the first may overwrite them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C200(CpuContext c, IMemory m) {
			c.SP = c.SP - 32;
			c.V0 = 2148204544;
			c.V0 = c.V0 - 27392;
			m.WriteU32(c.SP + 16, c.S0);
			m.WriteU32(c.SP + 24, c.RA);
			m.WriteU32(c.SP + 20, c.S1);
			c.S1 = (uint)m.ReadU8(c.V0 + 23857);
			c.S0 = c.V0 + 392;
			c.RA = 2147729956;
			Dispatcher.Call(c, m, 2147745420);
			c.A0 = c.S0;
			c.A1 = c.S1;
			c.RA = 2147729968;
			Dispatcher.Call(c, m, 2147755648);
			c.A0 = c.S0;
			c.A1 = c.S1;
			c.RA = 2147729980;
			Dispatcher.Call(c, m, 2147755368);
			c.RA = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 32;
		}
		
		/// <summary>
		/// Keeps an output pointer from A0 in S3 and a source from A1 in S2. It first calls a
		/// routine with the output pointer, 0 and 12, then branches on the signed halfword at
		/// source+24. Values 2 and 3 each pass source and output to their own routine, and 1 runs
		/// the record check below. Any other value returns after the first call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C250(CpuContext c, IMemory m) {
			c.SP = c.SP - 40;
			m.WriteU32(c.SP + 28, c.S3);
			c.S3 = c.A0;
			m.WriteU32(c.SP + 24, c.S2);
			c.S2 = c.A1;
			c.A1 = 0;
			c.A2 = 12;
			m.WriteU32(c.SP + 32, c.RA);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			c.RA = 2147730044;
			Dispatcher.Call(c, m, 2148060720);
			c.S0 = (uint)(short)m.ReadU16(c.S2 + 24);
			c.V0 = 2;
			if (c.S0 == c.V0) {
				c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
			} else {
				c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = 1;
				} else {
					c.V0 = 1;
					if (c.S0 != c.V0) goto L3;
					goto L1;
				}
				c.V0 = 3;
				if (c.S0 == c.V0) {
					c.A0 = c.S2;
					goto L0;
				}
				c.A0 = c.S2;
				goto L3;
			}
			c.A0 = c.S2;
			c.A1 = c.S3;
			c.RA = 2147730116;
			Dispatcher.Call(c, m, 2147565296);
			goto L3;
		L0:
			c.A1 = c.S3;
			c.RA = 2147730132;
			Dispatcher.Call(c, m, 2147565616);
			goto L3;
		// Case 1: a call returns a record pointer, kept in S1. If the record's byte at +1 is 1,
		// the record is used directly. Otherwise a byte of 3 at +0, or a nonzero result from a
		// check on the output, repeats the 0/12 call on the output and returns; a zero result
		// falls through to use the record.
		L1:
			c.RA = 2147730148;
			Dispatcher.Call(c, m, 2147558240);
			c.S1 = c.V0;
			c.V0 = (uint)m.ReadU8(c.S1 + 1);
			if (c.V0 == c.S0) {
				c.V0 = 3;
			} else {
				c.V0 = 3;
				c.V1 = (uint)m.ReadU8(c.S1);
				if (c.V1 == c.V0) {
					c.A0 = c.S3;
				} else {
					c.A0 = c.S3;
					c.RA = 2147730192;
					Dispatcher.Call(c, m, 2147558700);
					if (c.V0 == 0) {
						c.A0 = c.S3;
						goto L2;
					}
					c.A0 = c.S3;
				}
				c.A1 = 0;
				c.A2 = 12;
				c.RA = 2147730212;
				Dispatcher.Call(c, m, 2148060720);
				goto L3;
			}
		// Using the record bumps its halfword at +2 (a 16-bit store, so 65535 wraps to 0), then
		// passes source and output to the last routine.
		L2:
			c.A0 = c.S2;
			c.V0 = (uint)m.ReadU16(c.S1 + 2);
			c.A1 = c.S3;
			c.V0 = c.V0 + 1;
			m.WriteU16(c.S1 + 2, (ushort)c.V0);
			c.RA = 2147730244;
			Dispatcher.Call(c, m, 2147565684);
		L3:
			c.RA = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 40;
		}
		
		/// <summary>
		/// Returns in V0 max(|a|,|b|) + min(|a|,|b|)/2 for a = A0 and b = A1, computed as the sum
		/// minus half the smaller value. Example: a = -3, b = 4 gives 7 - (3 &gt;&gt; 1) = 6,
		/// against a true length of 5. Negating int.MinValue wraps back to itself, so that input
		/// stays negative.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C360(CpuContext c, IMemory m) {
			if ((int)c.A0 < 0) {
				c.A0 = 0 - c.A0;
			}
			if ((int)c.A1 >= 0) {
				c.A2 = c.A1;
			} else {
				c.A2 = c.A1;
				c.A1 = 0 - c.A1;
				c.A2 = c.A1;
			}
			// A2 ends as the smaller magnitude; on a tie it keeps |b|, which gives the same
			// result.
			c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
			if (c.V0 == 0) {
				c.V1 = c.A0 + c.A1;
			} else {
				c.V1 = c.A0 + c.A1;
				c.A2 = c.A0;
			}
			c.V0 = (uint)((int)c.A2 >> 1);
			c.V0 = c.V1 - c.V0;
		}
		
		/// <summary>
		/// Takes the absolute values of A0, A1 and A2, uses two conditional swaps to move the
		/// largest into A0, and returns largest + (sum of the other two) &gt;&gt; 2. Example: 4, 4,
		/// -4 gives 4 + (8 &gt;&gt; 2) = 6, against about 6.93; 10, 0, 0 gives exactly 10.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C398(CpuContext c, IMemory m) {
			if ((int)c.A0 < 0) {
				c.A0 = 0 - c.A0;
			}
			if ((int)c.A1 < 0) {
				c.A1 = 0 - c.A1;
			}
			if ((int)c.A2 >= 0) {
				c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
			} else {
				c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
				c.A2 = 0 - c.A2;
			}
			// After this swap A0 >= A1, so the next comparison only has to test A2.
			if (c.V0 == 0) {
				c.V0 = c.A0;
			} else {
				c.V0 = c.A0;
				c.A0 = c.A1;
				c.A1 = c.V0;
			}
			c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
			if (c.V0 != 0) {
				c.V0 = c.A0;
				c.A0 = c.A2;
				c.A2 = c.V0;
			}
			c.V0 = c.A1 + c.A2;
			c.V0 = (uint)((int)c.V0 >> 2);
			c.V0 = c.A0 + c.V0;
		}
		
		/// <summary>
		/// Resets the four-slot tables that entry_8003C520 fills, then clears two global flag bytes
		/// and sets each one from a condition.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C3F4(CpuContext c, IMemory m) {
			c.SP = c.SP - 24;
			c.V0 = 2147745792;
			c.A1 = 0;
			m.WriteU32(c.V0 + 28516, 0);
			c.V0 = 2149384192;
			c.T1 = c.V0 - 31360;
			// This constant is stored into all six words of each slot's 24-byte row.
			c.T0 = 359989248;
			c.T0 = c.T0 | 10751;
			c.V0 = 2149384192;
			c.T3 = c.V0 - 31256;
			c.V0 = 2149384192;
			c.T2 = c.V0 - 31252;
			c.V0 = 2149384192;
			c.A3 = c.V0 - 31264;
			c.A2 = c.A1;
			m.WriteU32(c.SP + 20, c.RA);
			m.WriteU32(c.SP + 16, c.S0);
			while (true) {
				c.A0 = 0;
				c.V1 = c.A2;
				while (true) {
					c.V0 = c.V1 + c.T1;
					m.WriteU32(c.V0, c.T0);
					c.A0 = c.A0 + 1;
					c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0);
					if (c.V0 == 0) break;
					c.V1 = c.V1 + 4;
					Irq.Poll(c, m);
				}
				c.V1 = c.V1 + 4;
				// Each slot's signed halfword becomes -1 (0xFFFF), so any later value of 0 or more
				// counts as larger.
				c.V0 = 4294967295;
				m.WriteU16(c.A3, (ushort)c.V0);
				c.A3 = c.A3 + 2;
				c.A2 = c.A2 + 24;
				c.V0 = c.A1 + c.T3;
				c.V1 = c.A1 + c.T2;
				c.A1 = c.A1 + 1;
				m.WriteU8(c.V0, 0);
				c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
				// The loop exits before the fourth slot's byte at base-31252 is cleared, so that
				// store is repeated after the loop.
				if (c.V0 == 0) break;
				m.WriteU8(c.V1, 0);
				Irq.Poll(c, m);
			}
			m.WriteU8(c.V1, 0);
			c.S0 = 2147745792;
			m.WriteU8(c.S0 + 28520, 0);
			c.RA = 2147730576;
			// The first flag byte becomes 1 only when this call returns nonzero.
			Dispatcher.Call(c, m, 2147558264);
			if (c.V0 == 0) {
				c.V0 = 1;
			} else {
				c.V0 = 1;
				m.WriteU8(c.S0 + 28520, (byte)c.V0);
			}
			c.V0 = 2147745792;
			m.WriteU8(c.V0 + 28521, 0);
			c.V0 = 2149384192;
			c.V0 = c.V0 - 26400;
			c.V1 = 49020;
			c.V0 = c.V0 + c.V1;
			// The second flag byte is set to 1 only when the record byte at offset 10 is 2, 4 or
			// 12 and the byte at offset 15 is 99; every other path leaves it 0.
			c.V1 = (uint)m.ReadU8(c.V0 + 10);
			c.V0 = 4;
			if (c.V1 == c.V0) {
				c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
			} else {
				c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = 2;
				} else {
					c.V0 = 2;
					if (c.V1 == c.V0) {
						c.V0 = 2149384192;
						goto L0;
					}
					c.V0 = 2149384192;
					goto L1;
				}
				c.V0 = 12;
				if (c.V1 != c.V0) goto L1;
			}
			c.V0 = 2149384192;
		L0:
			c.V0 = c.V0 - 26400;
			c.V1 = 49020;
			c.V0 = c.V0 + c.V1;
			c.V1 = (uint)m.ReadU8(c.V0 + 15);
			c.V0 = 99;
			if (c.V1 != c.V0) {
				c.V1 = 2147745792;
			} else {
				c.V1 = 2147745792;
				c.V0 = 1;
				m.WriteU8(c.V1 + 28521, (byte)c.V0);
			}
		L1:
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}
		
		/// <summary>
		/// Records key A3, and a byte taken from the word at the caller's SP+20, into slot A2,
		/// comparing signed value A1 with the slot's stored halfword. A larger value replaces the
		/// halfword, sets the count to 1 and the start byte to 0, and makes the key entry 0. An
		/// equal value inserts the key. A smaller value calls another routine instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void entry_8003C520(CpuContext c, IMemory m) {
			c.SP = c.SP - 24;
			c.T0 = c.A1;
			c.V0 = 2149384192;
			c.V0 = c.V0 - 31264;
			// 2*slot indexes the halfword array, 3*slot*8 gives the row offset and 3*slot*2 gives
			// the slot's six-byte group at base-31248. Example: slot 2 gives row offset 48 and
			// byte group 12.
			c.A0 = c.A2 << 1;
			c.V1 = c.A0 + c.V0;
			m.WriteU32(c.SP + 16, c.RA);
			c.A1 = (uint)(short)m.ReadU16(c.V1);
			c.T4 = m.ReadU32(c.SP + 44);
			c.V0 = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = 2149384192;
			} else {
				c.V0 = 2149384192;
				c.V0 = c.V0 - 31256;
				c.V0 = c.A2 + c.V0;
				m.WriteU16(c.V1, (ushort)c.T0);
				c.V1 = 1;
				m.WriteU8(c.V0, (byte)c.V1);
				c.V0 = 2149384192;
				c.V0 = c.V0 - 31252;
				c.V0 = c.A2 + c.V0;
				c.V1 = 2149384192;
				c.V1 = c.V1 - 31360;
				c.A0 = c.A0 + c.A2;
				m.WriteU8(c.V0, 0);
				c.V0 = c.A0 << 3;
				c.V0 = c.V0 + c.V1;
				m.WriteU32(c.V0, c.A3);
				c.V0 = 2149384192;
				c.V0 = c.V0 - 31248;
				c.A0 = c.A0 << 1;
				c.A0 = c.A0 + c.V0;
				m.WriteU8(c.A0, (byte)c.T4);
				goto L2;
			}
			if (c.T0 != c.A1) {
				c.V1 = 2149384192;
			} else {
				c.V1 = 2149384192;
				c.V1 = c.V1 - 31256;
				c.V1 = c.A2 + c.V1;
				c.V0 = 2149384192;
				c.V0 = c.V0 - 31252;
				c.V0 = c.A2 + c.V0;
				c.V1 = (uint)(sbyte)m.ReadU8(c.V1);
				c.T0 = (uint)(sbyte)m.ReadU8(c.V0);
				// When the slot's count equals its start byte, the key goes at index count with no
				// search.
				if (c.V1 != c.T0) {
					c.T1 = c.V1;
				} else {
					c.T1 = c.V1;
					c.T1 = c.T0;
					goto L1;
				}
				c.V0 = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
				if (c.V0 == 0) {
					c.A1 = c.T1;
				} else {
					c.A1 = c.T1;
					c.V0 = 2149384192;
					c.T3 = c.V0 - 31360;
					c.V0 = c.A0 + c.A2;
					c.T2 = c.V0 << 3;
					c.A0 = c.T0;
					// Scans down from the count while the key is below the word before it (an
					// unsigned compare), stopping at the start byte, so the key lands after any
					// equal keys. Example: words 5, 9, key 7 and start 0 give index 1.
					while (true) {
						c.V1 = c.A1 - 1;
						c.V0 = c.V1 << 2;
						c.V0 = c.V0 + c.T2;
						c.V0 = c.V0 + c.T3;
						c.V0 = m.ReadU32(c.V0);
						c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
						if (c.V0 == 0) {
							c.V0 = 2149384192;
							goto L0;
						}
						c.V0 = 2149384192;
						c.T1 = c.V1;
						c.V0 = (uint)((int)c.A0 < (int)c.T1 ? 1 : 0);
						if (c.V0 == 0) break;
						c.A1 = c.T1;
						Irq.Poll(c, m);
					}
					c.A1 = c.T1;
				}
				c.V0 = 2149384192;
			L0:
				c.V0 = c.V0 - 31256;
				c.V0 = c.A2 + c.V0;
				c.A1 = (uint)(sbyte)m.ReadU8(c.V0);
				c.V0 = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = 2149384192;
				} else {
					c.V0 = 2149384192;
					c.T0 = c.V0 - 31360;
					c.V0 = c.A2 << 1;
					c.V0 = c.V0 + c.A2;
					c.A0 = c.V0 << 3;
					c.V1 = c.A1 << 2;
					// Moves the words from the insertion index to count-1 up one place, working
					// from the top so that none is overwritten before it is copied; the bytes at
					// base-31248 are not moved.
					while (true) {
						c.V0 = c.A1 - 1;
						c.A1 = c.V0;
						c.V1 = c.V1 + c.A0;
						c.V0 = c.A1 << 2;
						c.V0 = c.V0 + c.A0;
						c.V0 = c.V0 + c.T0;
						c.V0 = m.ReadU32(c.V0);
						c.V1 = c.V1 + c.T0;
						m.WriteU32(c.V1, c.V0);
						c.V0 = (uint)((int)c.T1 < (int)c.A1 ? 1 : 0);
						if (c.V0 == 0) break;
						c.V1 = c.A1 << 2;
						Irq.Poll(c, m);
					}
					c.V1 = c.A1 << 2;
				}
			// Stores the key and the byte at the chosen index, then increments the slot's count
			// byte (a byte store, so 255 wraps to 0).
			L1:
				c.A1 = 2149384192;
				c.A1 = c.A1 - 31360;
				c.V1 = c.T1 << 2;
				c.V0 = c.A2 << 1;
				c.V0 = c.V0 + c.A2;
				c.A0 = c.V0 << 3;
				c.V1 = c.V1 + c.A0;
				c.V1 = c.V1 + c.A1;
				m.WriteU32(c.V1, c.A3);
				c.V1 = 2149384192;
				c.V1 = c.V1 - 31248;
				c.V0 = c.V0 << 1;
				c.V0 = c.T1 + c.V0;
				c.V0 = c.V0 + c.V1;
				c.V1 = 2149384192;
				c.V1 = c.V1 - 31256;
				c.V1 = c.A2 + c.V1;
				m.WriteU8(c.V0, (byte)c.T4);
				c.V0 = (uint)m.ReadU8(c.V1);
				c.V0 = c.V0 + 1;
				m.WriteU8(c.V1, (byte)c.V0);
				goto L2;
			}
			// When the stored value is greater, the difference goes in A1 (e.g. 10 - 7 = 3) and
			// the byte argument in A0.
			c.A0 = c.T4;
			c.A1 = c.A1 - c.T0;
			c.RA = 2147731196;
			Dispatcher.Call(c, m, 2147571376);
		L2:
			c.RA = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}
	}
}
