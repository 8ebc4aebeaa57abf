/*
 * These methods work on CPU registers held in the context and on emulated memory. They share a
 * table of 16-byte entries at 2147811328 + 6500, which ends at the first entry whose first word is
 * zero, and a flag-byte array at 2149357976 indexed by each entry's word at +12. func_80023610 and
 * func_80023CC4 walk the table, and the second counts the entries that pass func_80023598.
 * func_80023BE4 picks a case from an address table, and in one case it calls func_80023690 with
 * one entry. func_80023690 then issues dispatcher calls chosen by that entry's fields and flags.
 * Results return in V0.
 */
namespace Recompiled
{
	public static partial class GranTurismo2
	{
		/// <summary>
		/// Returns 0 or 1 in V0 for the index passed in A0. A negative index gives 1. Otherwise the
		/// result is 1 only if none of the ten 164-byte records in that index's block has a zero
		/// byte at offset 1. func_80023CC4 calls it with each table entry's word at +8.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023598(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.A2 = c.A0;
			// This is a signed test, so a negative index skips the scan entirely and reports 1.
			if ((int)(c.A2) >= 0)
			{
				c.A3 = 1u;
			}
			else
			{
				c.A3 = 1u;
				c.V0 = c.A3;
				return;
			}
			// A1 counts the ten records. A3 stays 1 unless a zero byte is found, and a later
			// nonzero byte never sets it back.
			c.A1 = 0u;
			c.V0 = 2149384192u;
			c.V0 = c.V0 - 26400u;
			// The shifts and adds through the next lines multiply the index by 1640: 3a, then 51a,
			// 204a, 205a and 1640a. For index 2 the block starts 3280 + 5144 = 8424 bytes past
			// 2149357792.
			c.V1 = c.A2 << 1;
			c.V1 = c.V1 + c.A2;
			c.A0 = c.V1 << 4;
			c.V1 = c.V1 + c.A0;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.A2;
			c.V1 = c.V1 << 3;
			c.V1 = c.V1 + 5144u;
			c.V1 = c.V1 + c.V0;
			while (true)
			{
				c.V0 = ((int)(c.A1) < 10) ? 1u : 0u;
				if (c.V0 == 0u)
				{
					break;
				}
				// The byte is sign-extended, but only zero versus nonzero matters here.
				c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
				if (c.V0 == 0u)
				{
					c.A3 = 0u;
				}
				c.V1 = c.V1 + 164u;
				c.A1 = c.A1 + 1u;
				RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			}
			c.V0 = c.A3;
		}
		
		/// <summary>
		/// Returns 1 in V0 when every entry with a non-negative index at +12 has bit 1 or bit 2 set
		/// in its flag byte. It returns 0 at the first entry that has neither bit. Entries with a
		/// negative index are skipped, and an empty table yields 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023610(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.V0 = 2147811328u;
			c.A0 = c.V0 + 6500u;
			c.V0 = 2149384192u;
			c.V0 = c.V0 - 26400u;
			// A1 = 2149357792 + 184 = 2149357976, the same flag-byte array that func_80023690
			// reads at 2149384192 - 26216.
			c.A1 = c.V0 + 184u;
			while (true)
			{
				c.V0 = m.ReadU32(c.A0);
				if (c.V0 == 0u)
				{
					break;
				}
				c.V0 = m.ReadU32(c.A0 + 12u);
				if ((int)(c.V0) < 0)
				{
					c.V0 = c.A1 + c.V0;
				}
				else
				{
					c.V0 = c.A1 + c.V0;
					c.V0 = (uint)m.ReadU8(c.V0);
					// Example: flag byte 6 has both bits set, so the entry passes. Byte 1 or byte
					// 8 has neither bit, so the scan ends with 0.
					c.V1 = c.V0 >> 2;
					c.V1 = c.V1 & 1u;
					c.V0 = c.V0 >> 1;
					c.V0 = c.V0 & 1u;
					c.V1 = c.V1 | c.V0;
					if (c.V1 != 0u)
					{
						c.A0 = c.A0 + 16u;
						RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
						continue;
					}
					c.A0 = c.A0 + 16u;
					c.V0 = 0u;
					return;
				}
				c.A0 = c.A0 + 16u;
				RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			}
			c.V0 = 1u;
		}
		
		/// <summary>
		/// Returns 1 in V0 if the byte at 2149384192 - 25867 is nonzero, else 0. The unsigned
		/// compare treats every value from 1 to 255 alike.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023680(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.V0 = 2149384192u;
			c.V0 = (uint)m.ReadU8(c.V0 - 25867u);
			c.V0 = (0u < c.V0) ? 1u : 0u;
		}
		
		/// <summary>
		/// Takes a table entry in A0, a pointer in A1 whose word at +452 names a target object, and
		/// values in A2 and A3. The caller's stack words at SP+16 and SP+20 become S4 and S2, and
		/// func_80023BE4 supplies all of these. The method updates that object, then makes
		/// dispatcher calls chosen by the entry's bytes at +4, +5 and +6, its word at +8, and the
		/// flag byte at its +12 index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023690(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.SP = c.SP - 88u;
			m.WriteU32(c.SP + 60u, c.S3);
			// S3 starts at -1, meaning no flag bit has been chosen. The non-negative branch may
			// set it to 0, 1 or 2.
			c.S3 = uint.MaxValue;
			m.WriteU32(c.SP + 76u, c.S7);
			c.S7 = c.A2;
			m.WriteU32(c.SP + 68u, c.S5);
			c.S5 = c.A3;
			m.WriteU32(c.SP + 84u, c.RA);
			m.WriteU32(c.SP + 80u, c.FP);
			m.WriteU32(c.SP + 72u, c.S6);
			m.WriteU32(c.SP + 64u, c.S4);
			m.WriteU32(c.SP + 56u, c.S2);
			m.WriteU32(c.SP + 52u, c.S1);
			m.WriteU32(c.SP + 48u, c.S0);
			// The entry pointer goes into the caller's argument slot and is reloaded from SP+88
			// after calls, because A0 and T0 are not kept across them.
			m.WriteU32(c.SP + 88u, c.A0);
			c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 4u);
			c.S2 = m.ReadU32(c.SP + 108u);
			c.S0 = m.ReadU32(c.A1 + 452u);
			c.S4 = m.ReadU32(c.SP + 104u);
			c.S6 = m.ReadU32(c.A0 + 12u);
			// FP is 1 only when the signed byte at +4 is positive. Raw values of 128 to 255 count
			// as negative and give 0.
			c.FP = (0u < c.V0) ? 1u : 0u;
			c.A0 = c.S0;
			c.A1 = 2148663296u;
			c.A1 = c.A1 + 14352u;
			c.RA = 2147628788u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
			// V1 becomes 4288610304 | 65535. ANDing with it clears bits 21 and 22 of the word at
			// S0+12, and the OR below sets bit 21 again.
			c.V1 = 4288610304u;
			c.V1 = c.V1 | 65535u;
			c.V0 = 2147811328u;
			c.S1 = c.V0 + 9912u;
			c.A0 = c.S1;
			c.A1 = 2147811328u;
			c.A1 = c.A1 + 9920u;
			c.A2 = c.S2;
			c.V0 = m.ReadU32(c.S0 + 12u);
			c.A3 = 128u;
			m.WriteU32(c.S0 + 16u, c.S7);
			c.V0 = c.V0 & c.V1;
			c.V1 = 2097152u;
			c.V0 = c.V0 | c.V1;
			m.WriteU32(c.S0 + 12u, c.V0);
			c.RA = 2147628852u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S0;
			c.A2 = c.S5 - 72u;
			c.T0 = m.ReadU32(c.SP + 88u);
			c.A3 = c.S4 + 8u;
			m.WriteU32(c.A0 + 20u, c.V0);
			c.A1 = m.ReadU32(c.T0);
			c.V0 = 1u;
			// The word at SP+16 is the fifth argument to the call at 2147923272 + 2147921040's
			// target, fixed at 1.
			m.WriteU32(c.SP + 16u, c.V0);
			c.RA = 2147628888u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);
			c.V0 = 2147811328u;
			c.A0 = c.V0 + 9948u;
			c.T0 = m.ReadU32(c.SP + 88u);
			// The word at base+24 is a default. When the entry's word at +8 is non-negative, it is
			// replaced by the word at base + 4 × that value, so a value of 3 reads base+12.
			c.V0 = m.ReadU32(c.A0 + 24u);
			c.V1 = m.ReadU32(c.T0 + 8u);
			if ((int)(c.V1) < 0)
			{
				m.WriteU32(c.SP + 40u, c.V0);
			}
			else
			{
				m.WriteU32(c.SP + 40u, c.V0);
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.A0;
				c.V0 = m.ReadU32(c.V0);
				m.WriteU32(c.SP + 40u, c.V0);
			}
			c.A0 = c.S1;
			c.S0 = c.SP + 40u;
			c.A1 = c.S0;
			c.A2 = c.S2;
			c.A3 = 512u;
			c.V0 = c.S5 - 154u;
			// Writes four halfwords at SP+24: S5 - 154, S4 - 12, 26 and 24. Together with the
			// results stored at SP+32 and SP+36 they form the 16-byte block passed to the call at
			// 2147923836.
			m.WriteU16(c.SP + 24u, (ushort)c.V0);
			c.V0 = c.S4 - 12u;
			m.WriteU16(c.SP + 26u, (ushort)c.V0);
			c.V0 = 26u;
			m.WriteU16(c.SP + 28u, (ushort)c.V0);
			c.V0 = 24u;
			m.WriteU16(c.SP + 30u, (ushort)c.V0);
			c.RA = 2147628996u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.A2 = c.S2;
			c.A3 = 128u;
			m.WriteU32(c.SP + 32u, c.V0);
			c.RA = 2147629020u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
			c.A0 = c.S7;
			c.A1 = c.SP + 24u;
			m.WriteU32(c.SP + 36u, c.V0);
			c.RA = 2147629036u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923836u);
			c.A0 = c.S7;
			c.A1 = 544u;
			c.RA = 2147629048u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
			c.T0 = m.ReadU32(c.SP + 88u);
			c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 6u);
			c.V1 = 0u;
			// V1 ends as 1 only when S6 is non-negative and the byte at +6 is positive. A negative
			// S6 leaves V1 at 0, so the following block is skipped.
			if ((int)(c.S6) < 0)
			{
				c.V0 = (c.V1 < c.V0) ? 1u : 0u;
			}
			else
			{
				c.V0 = (c.V1 < c.V0) ? 1u : 0u;
				c.V1 = c.V0 & 1u;
			}
			if (c.V1 == 0u)
			{
				c.V0 = 2147811328u;
			}
			else
			{
				c.V0 = 2147811328u;
				c.S0 = c.V0 + 9916u;
				c.A0 = c.S0;
				c.A1 = 2147811328u;
				c.A1 = c.A1 + 9940u;
				c.A2 = c.S2;
				c.A3 = 128u;
				c.RA = 2147629112u;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
				c.T0 = 2149384192u;
				c.T0 = c.T0 - 26216u;
				m.WriteU32(c.SP + 40u, c.V0);
				// This is the same flag byte func_80023610 tests. If bit 1 or bit 2 is set, the
				// first lookup result is replaced by the one for 9944.
				c.V0 = c.S6 + c.T0;
				c.V0 = (uint)m.ReadU8(c.V0);
				c.V1 = c.V0 >> 1;
				c.V1 = c.V1 & 1u;
				c.V0 = c.V0 >> 2;
				c.V0 = c.V0 & 1u;
				c.V1 = c.V1 | c.V0;
				if (c.V1 == 0u)
				{
					c.A1 = 2147811328u;
				}
				else
				{
					c.A1 = 2147811328u;
					c.A0 = c.S0;
					c.A1 = c.A1 + 9944u;
					c.A2 = c.S2;
					c.A3 = 128u;
					c.RA = 2147629184u;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
					m.WriteU32(c.SP + 40u, c.V0);
				}
				c.S0 = 2147811328u;
				c.S1 = c.S0 + 9900u;
				c.A1 = m.ReadU32(c.SP + 40u);
				c.A0 = c.S7;
				c.RA = 2147629208u;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
				// Fills three words at the returned pointer: a packed position, then the 12-byte
				// entry's words at S1 and S1+4. The low half is S5 - (w/2 - 144) and the high half
				// is S4 - h/2, where w and h are the signed halfwords at S1+4 and S1+6, halved by
				// the arithmetic shift. Example: w = 40 and S5 = 100 give 100 - (20 - 144) = 224.
				c.A0 = c.V0;
				c.V1 = (uint)m.ReadU16(c.S1 + 4u);
				c.V0 = (uint)m.ReadU16(c.S1 + 6u);
				c.V1 = c.V1 << 16;
				c.V1 = (uint)((int)(c.V1) >> 17);
				c.V1 = c.V1 - 144u;
				c.V1 = c.S5 - c.V1;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)(c.V0) >> 17);
				c.V0 = c.S4 - c.V0;
				c.V0 = c.V0 << 16;
				c.V1 = c.V1 + c.V0;
				m.WriteU32(c.A0, c.V1);
				// S0 + 9900 equals S1, so this reads the entry's first word.
				c.V0 = m.ReadU32(c.S0 + 9900u);
				m.WriteU32(c.A0 + 4u, c.V0);
				c.V0 = m.ReadU32(c.S1 + 4u);
				m.WriteU32(c.A0 + 8u, c.V0);
				c.A1 = (uint)m.ReadU16(c.S1 + 8u);
				c.A0 = c.S7;
				c.RA = 2147629296u;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
			}
			if ((int)(c.S6) < 0)
			{
				c.T0 = 2149384192u;
				c.V0 = 2147811328u;
				if (c.FP == 0u)
				{
					c.S1 = c.V0 + 9792u;
				}
				else
				{
					c.S1 = c.V0 + 9792u;
					c.S0 = 2147811328u;
					c.S1 = c.S0 + 9888u;
					c.A0 = c.S7;
					// A1 = S2 | S2 << 8 | S2 << 16. For S2 = 5 this gives 5 + 1280 + 327680 =
					// 328965.
					c.A1 = c.S2 << 8;
					c.A1 = c.S2 | c.A1;
					c.V0 = c.S2 << 16;
					c.A1 = c.A1 | c.V0;
					c.RA = 2147629720u;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
					c.A0 = c.V0;
					c.V1 = (uint)m.ReadU16(c.S1 + 4u);
					c.V0 = (uint)m.ReadU16(c.S1 + 6u);
					c.V1 = c.V1 << 16;
					c.V1 = (uint)((int)(c.V1) >> 17);
					// Uses the same packing as above, except 93 is added to the half-width instead
					// of 144 being subtracted.
					c.V1 = c.V1 + 93u;
					c.V1 = c.S5 - c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)(c.V0) >> 17);
					c.V0 = c.S4 - c.V0;
					c.V0 = c.V0 << 16;
					c.V1 = c.V1 + c.V0;
					m.WriteU32(c.A0, c.V1);
					c.V0 = m.ReadU32(c.S0 + 9888u);
					m.WriteU32(c.A0 + 4u, c.V0);
					c.V0 = m.ReadU32(c.S1 + 4u);
					m.WriteU32(c.A0 + 8u, c.V0);
					c.A1 = (uint)m.ReadU16(c.S1 + 8u);
					c.A0 = c.S7;
					c.RA = 2147629808u;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
					c.V0 = 2147811328u;
					c.S1 = c.V0 + 9804u;
				}
			}
			else
			{
				c.T0 = 2149384192u;
				c.T0 = c.T0 - 26216u;
				c.V0 = c.T0 + c.S6;
				c.A0 = (uint)m.ReadU8(c.V0);
				c.V1 = c.A0 & 255u;
				c.V0 = c.V1 >> 2;
				c.V0 = c.V0 & 1u;
				// The bits are tested in priority order: bit 2 gives S3 = 2, else bit 1 gives 1,
				// else bit 0 gives 0. If none is set, S3 stays -1. Example: flags 5 give 2, and
				// flags 3 give 1.
				if (c.V0 != 0u)
				{
					c.V0 = c.V1 >> 1;
					c.S3 = 2u;
				}
				else
				{
					c.V0 = c.V1 >> 1;
					c.V0 = c.V0 & 1u;
					if (c.V0 != 0u)
					{
						c.V0 = c.A0 & 1u;
						c.S3 = 1u;
					}
					else
					{
						c.V0 = c.A0 & 1u;
						if (c.V0 != 0u)
						{
							c.S3 = 0u;
						}
					}
				}
				// When S3 is -1 no call is made. Otherwise S1 = base + 9852 + 12 × S3, so S3 = 1
				// selects 9864.
				if ((int)(c.S3) < 0)
				{
					c.V1 = c.S3 << 1;
				}
				else
				{
					c.V1 = c.S3 << 1;
					c.V1 = c.V1 + c.S3;
					c.V1 = c.V1 << 2;
					c.V0 = 2147811328u;
					c.V0 = c.V0 + 9852u;
					c.S1 = c.V1 + c.V0;
					c.A0 = c.S7;
					c.A1 = c.S2 << 8;
					c.A1 = c.S2 | c.A1;
					c.V0 = c.S2 << 16;
					c.A1 = c.A1 | c.V0;
					c.RA = 2147629432u;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
					c.A0 = c.V0;
					c.V1 = (uint)m.ReadU16(c.S1 + 4u);
					c.V0 = (uint)m.ReadU16(c.S1 + 6u);
					c.V1 = c.V1 << 16;
					c.V1 = (uint)((int)(c.V1) >> 17);
					c.V1 = c.V1 + 108u;
					c.V1 = c.S5 - c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)(c.V0) >> 17);
					c.V0 = c.S4 - c.V0;
					c.V0 = c.V0 << 16;
					c.V1 = c.V1 + c.V0;
					m.WriteU32(c.A0, c.V1);
					c.V0 = m.ReadU32(c.S1);
					m.WriteU32(c.A0 + 4u, c.V0);
					c.V0 = m.ReadU32(c.S1 + 4u);
					m.WriteU32(c.A0 + 8u, c.V0);
					c.A1 = (uint)m.ReadU16(c.S1 + 8u);
					c.A0 = c.S7;
					c.RA = 2147629520u;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
				}
				c.V0 = 2147811328u;
				// S1 defaults to 9768. A set FP moves it to 9780, and only with S3 = 2 does the
				// 9888 entry also get emitted.
				if (c.FP == 0u)
				{
					c.S1 = c.V0 + 9768u;
				}
				else
				{
					c.S1 = c.V0 + 9768u;
					c.V0 = 2u;
					if (c.S3 != c.V0)
					{
						c.V0 = 2147811328u;
					}
					else
					{
						c.V0 = 2147811328u;
						c.S0 = 2147811328u;
						c.S1 = c.S0 + 9888u;
						c.A0 = c.S7;
						c.A1 = c.S2 << 8;
						c.A1 = c.S2 | c.A1;
						c.V0 = c.S2 << 16;
						c.A1 = c.A1 | c.V0;
						c.RA = 2147629576u;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
						c.A0 = c.V0;
						c.V1 = (uint)m.ReadU16(c.S1 + 4u);
						c.V0 = (uint)m.ReadU16(c.S1 + 6u);
						c.V1 = c.V1 << 16;
						c.V1 = (uint)((int)(c.V1) >> 17);
						c.V1 = c.V1 + 93u;
						c.V1 = c.S5 - c.V1;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 17);
						c.V0 = c.S4 - c.V0;
						c.V0 = c.V0 << 16;
						c.V1 = c.V1 + c.V0;
						m.WriteU32(c.A0, c.V1);
						c.V0 = m.ReadU32(c.S0 + 9888u);
						m.WriteU32(c.A0 + 4u, c.V0);
						c.V0 = m.ReadU32(c.S1 + 4u);
						m.WriteU32(c.A0 + 8u, c.V0);
						c.A1 = (uint)m.ReadU16(c.S1 + 8u);
						c.A0 = c.S7;
						c.RA = 2147629664u;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
						c.V0 = 2147811328u;
					}
					c.S1 = c.V0 + 9780u;
				}
			}
			// The final lookup uses 9928, or 9932 when the signed byte at entry +5 is nonzero. The
			// packed record is built from the S1 chosen above, with no extra offset.
			c.V0 = 2147811328u;
			c.S0 = c.V0 + 9916u;
			c.A0 = c.S0;
			c.A1 = 2147811328u;
			c.A1 = c.A1 + 9928u;
			c.A2 = c.S2;
			c.A3 = 128u;
			c.RA = 2147629848u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
			c.T0 = m.ReadU32(c.SP + 88u);
			m.WriteU32(c.SP + 40u, c.V0);
			c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 5u);
			if (c.V0 == 0u)
			{
				c.A2 = c.S2;
			}
			else
			{
				c.A2 = c.S2;
				c.A0 = c.S0;
				c.A1 = 2147811328u;
				c.A1 = c.A1 + 9932u;
				c.A3 = 128u;
				c.RA = 2147629892u;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
				m.WriteU32(c.SP + 40u, c.V0);
			}
			c.A1 = m.ReadU32(c.SP + 40u);
			c.A0 = c.S7;
			c.RA = 2147629908u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
			c.A0 = c.V0;
			c.V1 = (uint)m.ReadU16(c.S1 + 4u);
			c.V0 = (uint)m.ReadU16(c.S1 + 6u);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)(c.V1) >> 17);
			c.V1 = c.S5 - c.V1;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)(c.V0) >> 17);
			c.V0 = c.S4 - c.V0;
			c.V0 = c.V0 << 16;
			c.V1 = c.V1 + c.V0;
			m.WriteU32(c.A0, c.V1);
			c.V0 = m.ReadU32(c.S1);
			m.WriteU32(c.A0 + 4u, c.V0);
			c.V0 = m.ReadU32(c.S1 + 4u);
			m.WriteU32(c.A0 + 8u, c.V0);
			c.A1 = (uint)m.ReadU16(c.S1 + 8u);
			c.A0 = c.S7;
			c.RA = 2147629992u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
			c.A0 = c.S7;
			// Makes a last call with 32, then restores the saved registers and SP, reversing the
			// prologue.
			c.A1 = 32u;
			c.RA = 2147630004u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
			c.RA = m.ReadU32(c.SP + 84u);
			c.FP = m.ReadU32(c.SP + 80u);
			c.S7 = m.ReadU32(c.SP + 76u);
			c.S6 = m.ReadU32(c.SP + 72u);
			c.S5 = m.ReadU32(c.SP + 68u);
			c.S4 = m.ReadU32(c.SP + 64u);
			c.S3 = m.ReadU32(c.SP + 60u);
			c.S2 = m.ReadU32(c.SP + 56u);
			c.S1 = m.ReadU32(c.SP + 52u);
			c.S0 = m.ReadU32(c.SP + 48u);
			c.SP = c.SP + 88u;
		}
		
		/// <summary>
		/// Dispatches on A0 through a nine-slot address table at 2147614720 + 29764 and returns the
		/// result in V0. An A0 of 9 or more gives 0, and so do negative values, because they are
		/// read as unsigned. Slot address 2147630252 gives 1 and 2147630256 gives 0. 2147630136 may
		/// call func_80023690 (address 2147628688) and then gives 0. Any other address is called
		/// through the dispatcher, and the method returns at once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023BE4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.SP = c.SP - 32u;
			// T3 keeps the caller's A2, which is the index that picks the 16-byte entry.
			c.T3 = c.A2;
			m.WriteU32(c.SP + 24u, c.S0);
			m.WriteU32(c.SP + 28u, c.RA);
			c.V0 = m.ReadU32(c.A1 + 4u);
			c.T0 = m.ReadU32(c.A1);
			c.A3 = (uint)(short)m.ReadU16(c.A1 + 12u);
			c.T1 = (uint)(short)m.ReadU16(c.A1 + 14u);
			// A2 becomes the word at A1+4 plus 4, and A3 the signed halfword at A1+12. Both pass
			// unchanged as func_80023690's third and fourth arguments.
			c.A2 = c.V0 + 4u;
			c.V0 = (c.A0 < 9u) ? 1u : 0u;
			c.T2 = m.ReadU32(c.T0 + 44u);
			if (c.V0 == 0u)
			{
				c.S0 = 0u;
				c.V0 = c.S0;
			}
			else
			{
				c.S0 = 0u;
				c.V0 = 2147614720u;
				c.V0 = c.V0 + 29764u;
				c.V1 = c.A0 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = m.ReadU32(c.V1);
				uint jumpTarget = c.V0;
				if (jumpTarget == 2147630136u)
				{
					c.V0 = (uint)(short)m.ReadU16(c.T0 + 36u);
					c.V1 = (uint)(short)m.ReadU16(c.T0 + 20u);
					// The quotient is (halfword at T0+36 × 128) / halfword at T0+20. The special
					// case yields the dividend for the most negative int divided by -1, a division
					// that would throw in C#.
					c.V0 = c.V0 << 7;
					if (c.V1 != 0u)
					{
						if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
						{
							c.LO = 2147483648u;
							c.HI = 0u;
						}
						else
						{
							c.LO = (uint)((int)(c.V0) / (int)(c.V1));
							c.HI = (uint)((int)(c.V0) % (int)(c.V1));
						}
					}
					c.V0 = c.LO;
					c.V1 = (uint)(short)m.ReadU16(c.A1 + 16u);
					long product = (long)(int)c.V0 * (long)(int)c.V1;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V1 = c.LO;
					// The product with the halfword at A1+16 is shifted right by 7, which undoes
					// the × 128. Example: 10 × 128 / 4 = 320, then × 3 = 960, and 960 >> 7 = 7.
					c.A0 = (uint)((int)c.V1 >> 7);
					if ((int)(c.A0) <= 0)
					{
						c.V0 = c.S0;
					}
					else
					{
						c.V0 = c.S0;
						c.V1 = (uint)(short)m.ReadU16(c.T0 + 38u);
						// V0 is 1 when the halfword at T0+38 is non-negative, and V1 is 1 when it
						// is below -1. The call is therefore skipped only when the halfword is
						// exactly -1.
						c.V0 = ~(0u | c.V1);
						c.V0 = c.V0 >> 31;
						c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
						c.V0 = c.V0 | c.V1;
						if (c.V0 == 0u)
						{
							c.V0 = c.T3 << 4;
							c.V0 = c.S0;
						}
						else
						{
							c.V0 = c.T3 << 4;
							// The stack words at SP+16 and SP+20 become func_80023690's fifth and
							// sixth arguments: T1 and the scaled value.
							m.WriteU32(c.SP + 20u, c.A0);
							c.A0 = 2147811328u;
							c.A0 = c.A0 + 6500u;
							// The entry address is the table base + 16 × T3, so T3 = 2 gives
							// 2147811328 + 6532.
							c.A0 = c.V0 + c.A0;
							c.A1 = c.T2;
							m.WriteU32(c.SP + 16u, c.T1);
							c.RA = 2147630244u;
							RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147628688u);
							c.V0 = c.S0;
						}
					}
				}
				else if (jumpTarget == 2147630252u)
				{
					c.S0 = 1u;
					c.V0 = c.S0;
				}
				else if (jumpTarget == 2147630256u)
				{
					c.V0 = c.S0;
				}
				else
				{
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
					return;
				}
			}
			c.RA = m.ReadU32(c.SP + 28u);
			c.S0 = m.ReadU32(c.SP + 24u);
			c.SP = c.SP + 32u;
		}
		
		/// <summary>
		/// Counts the leading table entries for which func_80023598 (address 2147628440) returns 1
		/// when given the entry's word at +8. Counting stops at the first 0 or at the terminating
		/// entry, so results of 1, 1, 0 give a count of 2. The count is stored as a halfword at
		/// 2147811328 + 9976 and at 2148466688 + 14772. The second address lies 60 bytes into the
		/// block passed to the call at 2147933368.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80023CC4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			c.SP = c.SP - 32u;
			m.WriteU32(c.SP + 24u, c.S2);
			c.S2 = c.A0;
			c.V0 = 2147811328u;
			m.WriteU32(c.SP + 16u, c.S0);
			c.S0 = c.V0 + 6500u;
			c.A0 = 2148466688u;
			c.A0 = c.A0 + 14712u;
			c.A1 = 2147811328u;
			c.A1 = c.A1 + 10028u;
			m.WriteU32(c.SP + 20u, c.S1);
			c.S1 = 0u;
			m.WriteU32(c.SP + 28u, c.RA);
			c.V1 = m.ReadU32(c.S2 + 456u);
			c.V0 = 24u;
			// Writes 24 into the word at +20 of the object whose pointer is at A0+456, before the
			// first call.
			m.WriteU32(c.V1 + 20u, c.V0);
			c.RA = 2147630344u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147933368u);
			while (true)
			{
				c.V0 = m.ReadU32(c.S0);
				if (c.V0 == 0u)
				{
					c.V0 = 2147811328u;
					break;
				}
				c.V0 = 2147811328u;
				c.A0 = m.ReadU32(c.S0 + 8u);
				c.RA = 2147630372u;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147628440u);
				// The check returns only 0 or 1, so XOR with 1 is nonzero exactly when it returned
				// 0.
				c.V0 = c.V0 ^ 1u;
				if (c.V0 != 0u)
				{
					c.S0 = c.S0 + 16u;
					c.V0 = 2147811328u;
					break;
				}
				c.S0 = c.S0 + 16u;
				c.S1 = c.S1 + 1u;
				RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
			}
			c.A0 = c.V0 + 9976u;
			c.A1 = 2147614720u;
			c.A1 = c.A1 + 15332u;
			c.A2 = c.S2;
			m.WriteU16(c.V0 + 9976u, (ushort)c.S1);
			c.RA = 2147630420u;
			// Passes the count's address, a constant address, and the original A0 kept in S2.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548u);
			c.RA = m.ReadU32(c.SP + 28u);
			c.S2 = m.ReadU32(c.SP + 24u);
			c.V0 = 2148466688u;
			m.WriteU16(c.V0 + 14772u, (ushort)c.S1);
			c.S1 = m.ReadU32(c.SP + 20u);
			c.S0 = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}
	}
}
