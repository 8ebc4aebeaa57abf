/*
 * Builds entries from packed records, keeping all values in CpuContext registers and reading and
 * writing memory only through IMemory. func_80016410 takes a record pointer in A0 and a target in
 * A1. Depending on a signed index at record+16 and the record's flag bits, it either fills a stack
 * box and passes it to one callee twice, or requests entries from callee 2148013176 and fills each
 * with packed coordinates and copied words. func_80016A94 walks a string of two-byte codes, looks
 * each one up and sets corner points 12 units apart. func_800169B0, func_80016A10_gt2_02,
 * func_80016A48 and func_80016A94 do their work only while one global byte is zero. func_80016BD8
 * sets two global slots and then calls func_80016A48, which hands each slot to
 * func_80016A10_gt2_02.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
	/// <summary>
	/// Each exit goes through L5, which reloads S0–S7, FP and RA from this 88-byte frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016410(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 88u;
		m.WriteU32(c.SP + 60u, c.S3);
		c.S3 = c.A0;
		m.WriteU32(c.SP + 80u, c.FP);
		c.FP = c.A1;
		m.WriteU32(c.SP + 68u, c.S5);
		c.S5 = 1u;
		c.T0 = 0u;
		c.V1 = 4294967295u;
		m.WriteU32(c.SP + 84u, c.RA);
		m.WriteU32(c.SP + 76u, c.S7);
		m.WriteU32(c.SP + 72u, c.S6);
		m.WriteU32(c.SP + 64u, c.S4);
		m.WriteU32(c.SP + 56u, c.S2);
		m.WriteU32(c.SP + 52u, c.S1);
		m.WriteU32(c.SP + 48u, c.S0);
		// A2 is parked in the caller's argument area at SP+96 and is read again only in the
		// flag-bit-0 branch.
		m.WriteU32(c.SP + 96u, c.A2);
		// An index of -1 at record+16 means there is nothing to do, so control jumps straight to
		// the epilogue. S1 is the pointer at record+12; its halfwords +4 and +6 are read below as
		// a width and a height.
		c.V0 = (uint)(short)m.ReadU16(c.S3 + 16u);
		c.S1 = m.ReadU32(c.S3 + 12u);
		if (c.V0 == c.V1) {
			c.A3 = c.T0;
			goto L5;
		}
		c.A3 = c.T0;
		c.V0 = (uint)m.ReadU16(c.S1 + 4u);
		c.S4 = (uint)(short)m.ReadU16(c.S3 + 4u);
		c.V1 = (uint)m.ReadU8(c.S3);
		c.S6 = (uint)(short)m.ReadU16(c.S3 + 6u);
		// Shifting left 16 and then arithmetic right 17 sign-extends the halfword and halves it: a
		// width of 64 gives T2 = 32, and -10 gives -5.
		c.V0 = c.V0 << 16;
		c.T2 = (uint)((int)c.V0 >> 17);
		// Bits 5–6 of the record's first byte set the anchoring of the x at record+4: 32 moves x
		// right by half the width, 64 moves it left, and 0 or 96 leave it unchanged.
		c.V1 = c.V1 & 96u;
		c.V0 = 32u;
		if (c.V1 == c.V0) {
			c.V0 = 64u;
			c.S4 = c.S4 + c.T2;
		} else {
			c.V0 = 64u;
			if (c.V1 == c.V0) {
				c.S4 = c.S4 - c.T2;
			}
		}
		c.A1 = (uint)(short)m.ReadU16(c.S3 + 16u);
		if ((int)c.A1 >= 0) {
			c.V0 = ((int)c.A1 < 12) ? 1u : 0u;
		} else {
			c.V0 = ((int)c.A1 < 12) ? 1u : 0u;
			c.V0 = ((int)c.A1 < -1) ? 1u : 0u;
			if (c.V0 == 0) {
				c.A1 = c.A1 + 13u;
				goto L5;
			}
			// Adding 13 maps the index to a weight k, so -2 becomes 11 and -12 becomes 1. Each
			// product below is scaled by k.
			c.A1 = c.A1 + 13u;
			c.A2 = (uint)(short)m.ReadU16(c.S1 + 4u);
			long _result = (long)(int)c.A2 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result);
			c.HI = (uint)(((ulong)_result) >> 32);
			c.A2 = c.LO;
			// Every HI read here follows the same pattern: the signed product is multiplied by
			// this constant, HI is shifted right by one, and the sign word is subtracted. The
			// result is the product divided by 12, rounded toward zero. Example: width 64 and k 9
			// give 576, and S5 = 48.
			c.A3 = 715784192u;
			c.A3 = c.A3 | 43691u;
			long _result_1 = (long)(int)c.A2 * (long)(int)c.A3;
			c.LO = (uint)((ulong)_result_1);
			c.HI = (uint)(((ulong)_result_1) >> 32);
			c.T3 = c.HI;
			c.T1 = (uint)(short)m.ReadU16(c.S3 + 2u);
			long _result_2 = (long)(int)c.T1 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result_2);
			c.HI = (uint)(((ulong)_result_2) >> 32);
			c.V0 = m.ReadU32(c.S3 + 12u);
			c.V0 = (uint)m.ReadU16(c.V0 + 6u);
			c.T1 = c.LO;
			c.V0 = c.V0 << 16;
			c.S2 = (uint)((int)c.V0 >> 17);
			long _result_3 = (long)(int)c.S2 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result_3);
			c.HI = (uint)(((ulong)_result_3) >> 32);
			c.T0 = (uint)m.ReadU8(c.S3 + 8u);
			c.A0 = c.LO;
			c.V1 = 0u - c.T0;
			long _result_4 = (long)(int)c.V1 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result_4);
			c.HI = (uint)(((ulong)_result_4) >> 32);
			c.V1 = c.LO;
			long _result_5 = (long)(int)c.A0 * (long)(int)c.A3;
			c.LO = (uint)((ulong)_result_5);
			c.HI = (uint)(((ulong)_result_5) >> 32);
			c.T5 = c.HI;
			long _result_6 = (long)(int)c.V1 * (long)(int)c.A3;
			c.LO = (uint)((ulong)_result_6);
			c.HI = (uint)(((ulong)_result_6) >> 32);
			c.A1 = c.HI;
			c.A2 = (uint)((int)c.A2 >> 31);
			c.V0 = (uint)((int)c.T3 >> 1);
			long _result_7 = (long)(int)c.T1 * (long)(int)c.A3;
			c.LO = (uint)((ulong)_result_7);
			c.HI = (uint)(((ulong)_result_7) >> 32);
			c.S5 = c.V0 - c.A2;
			c.A0 = (uint)((int)c.A0 >> 31);
			c.V0 = (uint)((int)c.T5 >> 1);
			c.V0 = c.V0 - c.A0;
			c.A2 = c.S2 - c.V0;
			c.V1 = (uint)((int)c.V1 >> 31);
			c.V0 = (uint)((int)c.A1 >> 1);
			c.V0 = c.V0 - c.V1;
			c.T0 = c.T0 + c.V0;
			// S2 is twice the byte at record+8 minus that byte times k/12. With byte 120 and k 9:
			// 120 - 90 = 30, so S2 = 60.
			c.S2 = c.T0 << 1;
			c.T1 = (uint)((int)c.T1 >> 31);
			c.A3 = c.HI;
			c.V0 = (uint)((int)c.A3 >> 1);
			c.S1 = c.V0 - c.T1;
			// S2 is capped at 192 before it goes into the box.
			c.V0 = ((int)c.S2 < 193) ? 1u : 0u;
			if (c.V0 != 0) {
				c.A0 = c.FP;
			} else {
				c.A0 = c.FP;
				c.S2 = 192u;
			}
			// The halfwords at SP+16..22 hold a box, followed by two words. x is S4 - T2 + S5, y
			// is S6 - A2, width is 2*T2 + S1 - S5 and height is 2*A2, where S1 is now
			// (record+2)*k/12.
			c.A1 = c.SP + 16u;
			c.V0 = c.T2 << 1;
			c.V0 = c.V0 + c.S1;
			c.V0 = c.V0 - c.S5;
			m.WriteU16(c.SP + 20u, (ushort)c.V0);
			c.V0 = c.S6 - c.A2;
			m.WriteU16(c.SP + 18u, (ushort)c.V0);
			c.V0 = c.A2 << 1;
			c.S0 = c.S4 - c.T2;
			m.WriteU16(c.SP + 22u, (ushort)c.V0);
			c.V0 = c.S0 + c.S5;
			m.WriteU16(c.SP + 16u, (ushort)c.V0);
			// The first call receives 0 and then S2 in the two words; the second call swaps them.
			m.WriteU32(c.SP + 24u, 0u);
			m.WriteU32(c.SP + 28u, c.S2);
			c.RA = 2147575252u;
			Dispatcher.Call(c, m, 2147923484u);
			// The second call reuses the box but moves x to S4 - T2 - S1. Afterwards the shared
			// call at L17 runs with A1 = 32.
			c.A0 = c.FP;
			c.A1 = c.SP + 16u;
			c.S0 = c.S0 - c.S1;
			m.WriteU16(c.SP + 16u, (ushort)c.S0);
			m.WriteU32(c.SP + 24u, c.S2);
			m.WriteU32(c.SP + 28u, 0u);
			c.RA = 2147575280u;
			Dispatcher.Call(c, m, 2147923484u);
			c.A0 = c.FP;
			c.A1 = 32u;
			goto L17;
		}
		// For an index of 12 or more, only the byte at record+8 is kept and T0 stays 0, so the
		// gated entry pair is skipped. For 0..11, the byte is split into S2 = byte*k/12 and A3 =
		// byte - S2, S5 becomes (record+2)*(12-k)/12, and T0 is set to 1. Example: byte 120 and k
		// 3 give S2 = 30 and A3 = 90.
		c.S2 = (uint)m.ReadU8(c.S3 + 8u);
		if (c.V0 == 0) {
			long _result_8 = (long)(int)c.S2 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result_8);
			c.HI = (uint)(((ulong)_result_8) >> 32);
		} else {
			long _result_9 = (long)(int)c.S2 * (long)(int)c.A1;
			c.LO = (uint)((ulong)_result_9);
			c.HI = (uint)(((ulong)_result_9) >> 32);
			c.V1 = (uint)(short)m.ReadU16(c.S3 + 2u);
			c.A0 = c.LO;
			c.V0 = 12u;
			c.V0 = c.V0 - c.A1;
			long _result_10 = (long)(int)c.V1 * (long)(int)c.V0;
			c.LO = (uint)((ulong)_result_10);
			c.HI = (uint)(((ulong)_result_10) >> 32);
			c.V1 = c.LO;
			c.V0 = 715784192u;
			c.V0 = c.V0 | 43691u;
			long _result_11 = (long)(int)c.A0 * (long)(int)c.V0;
			c.LO = (uint)((ulong)_result_11);
			c.HI = (uint)(((ulong)_result_11) >> 32);
			c.A3 = c.HI;
			long _result_12 = (long)(int)c.V1 * (long)(int)c.V0;
			c.LO = (uint)((ulong)_result_12);
			c.HI = (uint)(((ulong)_result_12) >> 32);
			c.T0 = 1u;
			c.A1 = c.S2;
			c.A0 = (uint)((int)c.A0 >> 31);
			c.V0 = (uint)((int)c.A3 >> ((int)c.T0 & 31));
			c.S2 = c.V0 - c.A0;
			c.A3 = c.A1 - c.S2;
			c.V1 = (uint)((int)c.V1 >> 31);
			c.A2 = c.HI;
			c.V0 = (uint)((int)c.A2 >> ((int)c.T0 & 31));
			c.S5 = c.V0 - c.V1;
		}
		// The pair is also emitted only when flag bit 2 is set.
		c.V1 = (uint)m.ReadU8(c.S3);
		c.V0 = c.V1 & 4u;
		if (c.V0 == 0) {
			c.T0 = 0u;
		}
		// S2 is scaled by the signed halfword at record+18 over 128: byte 128 with scale 64 gives
		// T4 = 8192 and S2 = 64. The unshifted product is saved at SP+40 for the bit-0 branch.
		c.V0 = (uint)(short)m.ReadU16(c.S3 + 18u);
		long _result_13 = (long)(int)c.S2 * (long)(int)c.V0;
		c.LO = (uint)((ulong)_result_13);
		c.HI = (uint)(((ulong)_result_13) >> 32);
		// Flag bits 3–4, shifted left by two, land in bits 5–6. They are kept at SP+32 and later
		// ORed into the halfword from S1+8 for calls to 2147998276.
		c.V0 = c.V1 & 24u;
		c.S7 = c.V0 << 2;
		m.WriteU16(c.SP + 32u, (ushort)c.S7);
		c.T4 = c.LO;
		c.S2 = (uint)((int)c.T4 >> 7);
		if (c.T0 == 0) {
			m.WriteU32(c.SP + 40u, c.T4);
		} else {
			m.WriteU32(c.SP + 40u, c.T4);
			c.A0 = c.FP;
			// A3 is copied into the low three bytes and 33554432 is ORed on top. Callee 2148013176
			// takes this and returns the address of a three-word entry.
			c.S0 = c.A3 << 8;
			c.S0 = c.A3 | c.S0;
			c.V0 = c.A3 << 16;
			c.S0 = c.S0 | c.V0;
			c.V0 = 33554432u;
			c.S0 = c.S0 | c.V0;
			c.A1 = c.S0;
			c.RA = 2147575496u;
			Dispatcher.Call(c, m, 2148013176u);
			c.A2 = c.V0;
			// Each entry's first word holds x in its low half plus (y << 16), both shifted to the
			// top-left corner by half the width and height. The next two words are copied from S1
			// and S1+4. This entry is placed at S4 - S5, the next one at S4 + S5.
			c.A0 = c.S4 - c.S5;
			c.V1 = (uint)m.ReadU16(c.S1 + 4u);
			c.V0 = (uint)m.ReadU16(c.S1 + 6u);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 17);
			c.A0 = c.A0 - c.V1;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			c.V0 = c.S6 - c.V0;
			c.V0 = c.V0 << 16;
			c.A0 = c.A0 + c.V0;
			m.WriteU32(c.A2, c.A0);
			c.V0 = m.ReadU32(c.S1);
			c.A1 = c.S0;
			m.WriteU32(c.A2 + 4u, c.V0);
			c.V0 = m.ReadU32(c.S1 + 4u);
			c.A0 = c.FP;
			m.WriteU32(c.A2 + 8u, c.V0);
			c.RA = 2147575576u;
			Dispatcher.Call(c, m, 2148013176u);
			c.A2 = c.V0;
			c.A0 = c.S4 + c.S5;
			c.V1 = (uint)m.ReadU16(c.S1 + 4u);
			c.V0 = (uint)m.ReadU16(c.S1 + 6u);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 17);
			c.A0 = c.A0 - c.V1;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			c.V0 = c.S6 - c.V0;
			c.V0 = c.V0 << 16;
			c.A0 = c.A0 + c.V0;
			m.WriteU32(c.A2, c.A0);
			c.V0 = m.ReadU32(c.S1);
			m.WriteU32(c.A2 + 4u, c.V0);
			c.V0 = m.ReadU32(c.S1 + 4u);
			m.WriteU32(c.A2 + 8u, c.V0);
			c.A1 = (uint)m.ReadU16(c.S1 + 8u);
			c.A0 = c.FP;
			c.A1 = c.A1 | c.S7;
			c.RA = 2147575668u;
			Dispatcher.Call(c, m, 2147998276u);
		}
		c.V0 = (uint)m.ReadU8(c.S3);
		c.V0 = c.V0 & 2u;
		if (c.V0 == 0) {
			c.A0 = c.FP;
		} else {
			c.A0 = c.FP;
			c.A1 = c.S2 << 8;
			c.A1 = c.S2 | c.A1;
			c.V0 = c.S2 << 16;
			c.A1 = c.A1 | c.V0;
			c.V0 = 33554432u;
			c.A1 = c.A1 | c.V0;
			c.RA = 2147575716u;
			Dispatcher.Call(c, m, 2148013176u);
			c.A2 = c.V0;
			c.V1 = (uint)m.ReadU16(c.S1 + 4u);
			c.V0 = (uint)m.ReadU16(c.S1 + 6u);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 17);
			c.V1 = c.S4 - c.V1;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			c.V0 = c.S6 - c.V0;
			c.V0 = c.V0 << 16;
			c.V1 = c.V1 + c.V0;
			m.WriteU32(c.A2, c.V1);
			c.V0 = m.ReadU32(c.S1);
			m.WriteU32(c.A2 + 4u, c.V0);
			c.V0 = m.ReadU32(c.S1 + 4u);
			m.WriteU32(c.A2 + 8u, c.V0);
			c.A1 = (uint)m.ReadU16(c.S1 + 8u);
			c.A0 = c.FP;
			c.A1 = c.A1 | c.S7;
			c.RA = 2147575804u;
			Dispatcher.Call(c, m, 2147998276u);
			c.V0 = (uint)m.ReadU8(c.S3);
			c.V0 = c.V0 & 1u;
			if (c.V0 == 0) {
				goto L16;
			}
			// The caller's third argument decides the next step. If it is zero, the level drops to
			// T4 >> 8. Otherwise an entry with zero low bytes is emitted first and 2147998276 gets
			// S1+8 without the saved bits, while S2 stays at T4 >> 7.
			c.T4 = m.ReadU32(c.SP + 96u);
			if (c.T4 == 0) {
				c.A0 = c.FP;
				c.T4 = m.ReadU32(c.SP + 40u);
				c.S2 = (uint)((int)c.T4 >> 8);
			} else {
				c.A0 = c.FP;
				c.A1 = 33554432u;
				c.RA = 2147575848u;
				Dispatcher.Call(c, m, 2148013176u);
				c.A2 = c.V0;
				c.V1 = (uint)m.ReadU16(c.S1 + 4u);
				c.V0 = (uint)m.ReadU16(c.S1 + 6u);
				c.V1 = c.V1 << 16;
				c.V1 = (uint)((int)c.V1 >> 17);
				c.V1 = c.S4 - c.V1;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)c.V0 >> 17);
				c.V0 = c.S6 - c.V0;
				c.V0 = c.V0 << 16;
				c.V1 = c.V1 + c.V0;
				m.WriteU32(c.A2, c.V1);
				c.V0 = m.ReadU32(c.S1);
				m.WriteU32(c.A2 + 4u, c.V0);
				c.V0 = m.ReadU32(c.S1 + 4u);
				m.WriteU32(c.A2 + 8u, c.V0);
				c.A1 = (uint)m.ReadU16(c.S1 + 8u);
				c.A0 = c.FP;
				c.RA = 2147575932u;
				Dispatcher.Call(c, m, 2147998276u);
				c.A0 = c.FP;
			}
			c.A1 = c.S2 << 8;
			c.A1 = c.S2 | c.A1;
			c.V0 = c.S2 << 16;
			c.A1 = c.A1 | c.V0;
			c.V0 = 33554432u;
			c.A1 = c.A1 | c.V0;
			c.RA = 2147575980u;
			Dispatcher.Call(c, m, 2148013176u);
			c.A2 = c.V0;
			c.V1 = (uint)m.ReadU16(c.S1 + 4u);
			c.V0 = (uint)m.ReadU16(c.S1 + 6u);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 17);
			c.V1 = c.S4 - c.V1;
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			c.V0 = c.S6 - c.V0;
			c.V0 = c.V0 << 16;
			c.V1 = c.V1 + c.V0;
			m.WriteU32(c.A2, c.V1);
			c.V0 = m.ReadU32(c.S1);
			m.WriteU32(c.A2 + 4u, c.V0);
			c.V0 = m.ReadU32(c.S1 + 4u);
			m.WriteU32(c.A2 + 8u, c.V0);
			c.A1 = (uint)m.ReadU16(c.S1 + 8u);
			c.A0 = c.FP;
			// This call ORs the halfword with 64 instead of the saved bits. L16 then makes one
			// more call with the saved bits.
			c.A1 = c.A1 | 64u;
			c.RA = 2147576068u;
			Dispatcher.Call(c, m, 2147998276u);
			goto L16;
		}
		c.A1 = c.S2 << 8;
		c.A1 = c.S2 | c.A1;
		c.V0 = c.S2 << 16;
		c.A1 = c.A1 | c.V0;
		c.RA = 2147576096u;
		Dispatcher.Call(c, m, 2148013176u);
		c.A2 = c.V0;
		c.V1 = (uint)m.ReadU16(c.S1 + 4u);
		c.V0 = (uint)m.ReadU16(c.S1 + 6u);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 17);
		c.V1 = c.S4 - c.V1;
		c.V0 = c.V0 << 16;
		c.V0 = (uint)((int)c.V0 >> 17);
		c.V0 = c.S6 - c.V0;
		c.V0 = c.V0 << 16;
		c.V1 = c.V1 + c.V0;
		m.WriteU32(c.A2, c.V1);
		c.V0 = m.ReadU32(c.S1);
		m.WriteU32(c.A2 + 4u, c.V0);
		c.V0 = m.ReadU32(c.S1 + 4u);
		m.WriteU32(c.A2 + 8u, c.V0);
		// This is the shared tail: the halfword at S1+8 ORed with the bits from SP+32 goes to
		// 2147998276. The two-call path enters at L17 with its own A1.
		L16:
		c.A1 = (uint)m.ReadU16(c.S1 + 8u);
		c.T4 = (uint)m.ReadU16(c.SP + 32u);
		c.A0 = c.FP;
		c.A1 = c.A1 | c.T4;
		L17:
		c.RA = 2147576192u;
		Dispatcher.Call(c, m, 2147998276u);
		// Every path restores the caller's registers and stack pointer here, including the -1
		// early exit.
		L5:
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
		return;
	}

	/// <summary>
	/// If the global byte at 2149384192 - 26400 is zero, the global word at 2148204544 - 29344 is
	/// passed to callee 2148004212. It is then passed to callee 2147937496 twice, with two
	/// addresses 17 apart. If the byte is nonzero, only registers are saved and restored.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800169B0(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 32u;
		c.V1 = 2149384192u;
		c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
		c.V0 = 2148204544u;
		m.WriteU32(c.SP + 20u, c.S1);
		c.S1 = m.ReadU32(c.V0 - 29344u);
		m.WriteU32(c.SP + 24u, c.RA);
		if (c.V1 != 0) {
			m.WriteU32(c.SP + 16u, c.S0);
		} else {
			m.WriteU32(c.SP + 16u, c.S0);
			c.A0 = c.S1;
			c.RA = 2147576284u;
			Dispatcher.Call(c, m, 2148004212u);
			c.A0 = c.S1;
			// The base address is held in S0 so that the second address can still be formed after
			// the first call.
			c.S0 = 2149515264u;
			c.S0 = c.S0 - 1223u;
			c.A1 = c.S0;
			c.RA = 2147576304u;
			Dispatcher.Call(c, m, 2147937496u);
			c.A0 = c.S1;
			c.A1 = c.S0 + 17u;
			c.RA = 2147576316u;
			Dispatcher.Call(c, m, 2147937496u);
		}
		c.RA = m.ReadU32(c.SP + 24u);
		c.S1 = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 32u;
		return;
	}

	/// <summary>
	/// Moves the incoming A0 to A1 and calls 2147937496 with the same global word that
	/// func_800169B0 uses. The call is skipped when the global byte is nonzero.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016A10_gt2_02(CpuContext c, IMemory m)
	{
		c.A1 = c.A0;
		c.V0 = 2148204544u;
		c.V1 = 2149384192u;
		c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
		c.A0 = m.ReadU32(c.V0 - 29344u);
		c.SP = c.SP - 24u;
		if (c.V1 != 0) {
			m.WriteU32(c.SP + 16u, c.RA);
		} else {
			m.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147576376u;
			Dispatcher.Call(c, m, 2147937496u);
		}
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}

	/// <summary>
	/// If the global byte is zero, calls func_800169B0 (2147576240). It then calls
	/// func_80016A10_gt2_02 (2147576336) with the word at 2148204544 + 4636, then with the word at
	/// + 4640.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016A48(CpuContext c, IMemory m)
	{
		c.V0 = 2149384192u;
		c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
		c.SP = c.SP - 24u;
		if (c.V0 != 0) {
			m.WriteU32(c.SP + 16u, c.RA);
		} else {
			m.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147576420u;
			Dispatcher.Call(c, m, 2147576240u);
			c.V0 = 2148204544u;
			c.A0 = m.ReadU32(c.V0 + 4636u);
			c.RA = 2147576436u;
			Dispatcher.Call(c, m, 2147576336u);
			c.V0 = 2148204544u;
			c.A0 = m.ReadU32(c.V0 + 4640u);
			c.RA = 2147576452u;
			Dispatcher.Call(c, m, 2147576336u);
		}
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}

	/// <summary>
	/// A0 goes to the per-code and final calls, and A1 points at the codes. A2 and A3 give x and y,
	/// the fifth stack argument requests centring, and the sixth is ORed with 33554432 for each
	/// entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016A94(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 56u;
		m.WriteU32(c.SP + 32u, c.S4);
		c.S4 = c.A0;
		m.WriteU32(c.SP + 20u, c.S1);
		c.S1 = c.A2;
		m.WriteU32(c.SP + 28u, c.S3);
		c.S3 = c.A3;
		// The fifth and sixth arguments sit above this 56-byte frame, at SP+72 and SP+76.
		c.A2 = m.ReadU32(c.SP + 72u);
		c.V0 = 2149384192u;
		m.WriteU32(c.SP + 44u, c.S7);
		c.S7 = m.ReadU32(c.SP + 76u);
		c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
		c.V1 = 2148204544u;
		m.WriteU32(c.SP + 36u, c.S5);
		c.S5 = m.ReadU32(c.V1 - 29344u);
		c.A0 = 0u;
		m.WriteU32(c.SP + 48u, c.RA);
		m.WriteU32(c.SP + 40u, c.S6);
		m.WriteU32(c.SP + 24u, c.S2);
		if (c.V0 != 0) {
			m.WriteU32(c.SP + 16u, c.S0);
		} else {
			m.WriteU32(c.SP + 16u, c.S0);
			// Centring counts pairs by testing only the first byte of each and adds 12 per pair. x
			// then moves left by half the total: three codes give 36, so x shifts by 18.
			if (c.A2 == 0) {
				c.S0 = c.A1;
			} else {
				c.S0 = c.A1;
				c.V0 = (uint)m.ReadU8(c.A1);
				if (c.V0 == 0) {
					c.V1 = c.A1;
				} else {
					c.V1 = c.A1;
					while (true) {
						c.V1 = c.V1 + 2u;
						c.V0 = (uint)m.ReadU8(c.V1);
						if (c.V0 == 0) {
							break;
						}
						c.A0 = c.A0 + 12u;
						Irq.Poll(c, m);
					}
					c.A0 = c.A0 + 12u;
				}
				c.V0 = (uint)((int)c.A0 >> 1);
				c.S1 = c.S1 - c.V0;
				c.S0 = c.A1;
			}
			c.S6 = 33554432u;
			c.S2 = c.S3 + 31u;
			// The loop stops at a zero first byte. Each code is built as first byte << 8 | second
			// byte and looked up through 2148004236. A zero result skips that code, but x still
			// advances by 12.
			while (true) {
				c.V0 = (uint)m.ReadU8(c.S0);
				if (c.V0 == 0) {
					c.A0 = c.S5;
					break;
				}
				c.A0 = c.S5;
				c.A1 = c.V0;
				c.V0 = (uint)m.ReadU8(c.S0 + 1u);
				c.A1 = c.A1 << 8;
				c.A1 = c.A1 | c.V0;
				c.RA = 2147576652u;
				Dispatcher.Call(c, m, 2148004236u);
				if (c.V0 == 0) {
					c.A0 = c.V0;
				} else {
					c.A0 = c.V0;
					c.A1 = c.S4;
					c.A2 = c.S7 | c.S6;
					c.RA = 2147576672u;
					// The pointer from 2148003868 receives four corner points at +4, +12, +20 and
					// +28, spanning (x, y) to (x+15, y+31).
					Dispatcher.Call(c, m, 2148003868u);
					c.V1 = (uint)m.ReadU16(c.V0 + 18u);
					c.A0 = c.S1 + 15u;
					m.WriteU16(c.V0 + 4u, (ushort)c.S1);
					m.WriteU16(c.V0 + 6u, (ushort)c.S3);
					m.WriteU16(c.V0 + 12u, (ushort)c.A0);
					m.WriteU16(c.V0 + 14u, (ushort)c.S3);
					m.WriteU16(c.V0 + 20u, (ushort)c.S1);
					m.WriteU16(c.V0 + 22u, (ushort)c.S2);
					m.WriteU16(c.V0 + 28u, (ushort)c.A0);
					m.WriteU16(c.V0 + 30u, (ushort)c.S2);
					// In the halfword at +18, bits 5 and 6 are cleared and then bit 5 is set; the
					// other bits keep the returned value.
					c.V1 = c.V1 & 65439u;
					c.V1 = c.V1 | 32u;
					m.WriteU16(c.V0 + 18u, (ushort)c.V1);
				}
				c.S1 = c.S1 + 12u;
				c.S0 = c.S0 + 2u;
				Irq.Poll(c, m);
			}
			// After the last code, 2147998276 is called with A0 and 544.
			c.A0 = c.S4;
			c.A1 = 544u;
			c.RA = 2147576748u;
			Dispatcher.Call(c, m, 2147998276u);
		}
		c.RA = m.ReadU32(c.SP + 48u);
		c.S7 = m.ReadU32(c.SP + 44u);
		c.S6 = m.ReadU32(c.SP + 40u);
		c.S5 = m.ReadU32(c.SP + 36u);
		c.S4 = m.ReadU32(c.SP + 32u);
		c.S3 = m.ReadU32(c.SP + 28u);
		c.S2 = m.ReadU32(c.SP + 24u);
		c.S1 = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 56u;
		return;
	}

	/// <summary>
	/// Zeroes the global words at 2148204544 + 4624 and + 4632 and stores one address in both +
	/// 4636 and + 4640. It then calls func_80016A48 (2147576392), which reads those two slots, and
	/// finally calls 2147917880 with 2148204544 - 29168.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80016BD8(CpuContext c, IMemory m)
	{
		c.SP = c.SP - 24u;
		c.V0 = 2148204544u;
		m.WriteU32(c.V0 + 4624u, 0u);
		c.V0 = 2148204544u;
		c.V1 = 2148204544u;
		m.WriteU32(c.V0 + 4632u, 0u);
		c.V0 = 2147614720u;
		c.V0 = c.V0 + 11220u;
		m.WriteU32(c.V1 + 4636u, c.V0);
		c.V1 = 2148204544u;
		m.WriteU32(c.SP + 16u, c.RA);
		m.WriteU32(c.V1 + 4640u, c.V0);
		c.RA = 2147576844u;
		// The slots must be written before this call, because func_80016A48 passes each slot to
		// func_80016A10_gt2_02.
		Dispatcher.Call(c, m, 2147576392u);
		c.A0 = 2148204544u;
		c.A0 = c.A0 - 29168u;
		c.RA = 2147576856u;
		Dispatcher.Call(c, m, 2147917880u);
		c.RA = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
}
