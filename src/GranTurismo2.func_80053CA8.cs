/*
 * Processes the record whose address arrives in A0 (kept in S5 throughout) together with the
 * pointer in A1, which is spilled to SP+0x164 and passed to most helper calls. After saving the
 * callee-saved registers in a 0x160-byte frame, it looks up an entry for the record's current
 * index (the signed byte at +5) and runs several optional stages, each gated by flag bytes,
 * halfwords or globals. The central stage walks a window of indices around the current one,
 * stepping FP by 60 per row and shading each row from a value derived from the signed halfword at
 * +10. A switch on the mode byte at +4 picks the arguments for the final call to 0x800529C0, and
 * the epilogue restores every saved register and SP.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public unsafe static partial class GranTurismo2 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80053CA8(CpuContext c, IMemory m) {
		// The frame keeps locals in the SP+0x118..0x134 slots. SP+0x124 starts at 4 and later
		// becomes the loop's end index, while SP+0x128 and SP+0x12C start at -1 so that no row
		// index matches them unless the +10 halfword is nonzero.
		c.SP -= 0x160;
		m.WriteU32(c.SP + 0x14C, c.S5);
		c.S5 = c.A0;
		c.T1 = (uint)4;
		m.WriteU32(c.SP + 0x124, c.T1);
		c.T1 = 0xFFFFFFFF;
		m.WriteU32(c.SP + 0x15C, c.RA);
		m.WriteU32(c.SP + 0x158, c.FP);
		m.WriteU32(c.SP + 0x154, c.S7);
		m.WriteU32(c.SP + 0x150, c.S6);
		m.WriteU32(c.SP + 0x148, c.S4);
		m.WriteU32(c.SP + 0x144, c.S3);
		m.WriteU32(c.SP + 0x140, c.S2);
		m.WriteU32(c.SP + 0x13C, c.S1);
		m.WriteU32(c.SP + 0x138, c.S0);
		// A1 goes to the caller's argument area just above this frame. Every later use of the
		// second argument reloads it from SP+0x164, because A1 is overwritten by each call.
		m.WriteU32(c.SP + 0x164, c.A1);
		m.WriteU32(c.SP + 0x128, c.T1);
		c.T1 = (uint)(sbyte)m.ReadU8(c.S5 + 5);
		m.WriteU32(c.SP + 0x11C, c.T1);
		c.A0 = m.ReadU32(c.SP + 0x11C);
		c.T1 = 0xFFFFFFFF;
		m.WriteU32(c.SP + 0x12C, c.T1);
		c.RA = 0x80053D08;
		Dispatcher.Call(c, m, 0x80052CB4);
		c.A0 = c.SP + 0x20;
		c.A2 = (uint)(short)m.ReadU16(c.S5 + 0xA);
		c.A1 = (uint)6;
		// Computes FP = [+2] + 10*[+10] - 28, using shifts for the times-10. For example, [+10]=3
		// and [+2]=100 give 100 + 30 - 28 = 102. FP is the vertical position of the first row in
		// the loop below.
		c.V1 = c.A2 << 2;
		c.V1 = c.V1 + c.A2;
		c.V1 = c.V1 << 1;
		c.A2 = (uint)(short)m.ReadU16(c.S5 + 2);
		c.V1 = c.V1 - 0x1C;
		m.WriteU32(c.SP + 0x120, c.V0);
		c.T1 = (uint)(short)m.ReadU16(c.S5);
		c.FP = c.A2 + c.V1;
		m.WriteU32(c.SP + 0x130, c.T1);
		c.RA = 0x80053D3C;
		Dispatcher.Call(c, m, 0x8006AC68);
		// 0xFF9FFFFF clears bits 21-22 of the word at SP+0x2C, and OR-ing 0x200000 sets bit 21, so
		// that two-bit field becomes 01 while the other bits keep their values.
		c.V1 = 0xFF9F0000;
		c.V1 = c.V1 | 65535;
		c.V0 = 0x80060000;
		c.S0 = c.V0 - 15344;
		c.A0 = c.S0;
		c.A2 = (uint)0;
		c.S4 = c.SP + 32;
		c.A3 = (uint)210;
		c.V0 = m.ReadU32(c.S4 + 12);
		c.A1 = m.ReadU32(c.SP + 0x164);
		c.V0 = c.V0 & c.V1;
		c.V1 = (uint)0x200000;
		c.V0 = c.V0 | c.V1;
		m.WriteU32(c.S4 + 16, c.A1);
		m.WriteU32(c.S4 + 12, c.V0);
		c.RA = 0x80053D7C;
		Dispatcher.Call(c, m, 0x8006BEF4);
		c.A0 = m.ReadU32(c.SP + 0x164);
		c.A1 = (uint)544;
		c.RA = 0x80053D88;
		Dispatcher.Call(c, m, 0x8007DA44);
		c.V0 = 0x80060000;
		c.S6 = c.V0 - 15396;
		c.A1 = m.ReadU32(c.SP + 0x164);
		c.A0 = c.S6;
		c.RA = 0x80053D9C;
		Dispatcher.Call(c, m, 0x8006D50C);
		// This block runs only when the signed halfword at offset 24 of the fixed structure in S0
		// is non-negative. S7 is set to 1 beforehand because it is reused as a stacked argument.
		c.V0 = (uint)(short)m.ReadU16(c.S0 + 24);
		c.S7 = 1;
		if ((int)c.V0 >= 0) {
			c.A0 = c.S0;
			c.RA = 0x80053DB4;
			Dispatcher.Call(c, m, 0x8006BEB4);
			c.A0 = c.S4;
			c.A1 = 0x801D0000;
			c.A1 = c.A1 - 28336;
			m.WriteU32(c.SP + 0x134, c.V0);
			c.RA = 0x80053DC8;
			Dispatcher.Call(c, m, 0x8007DA80);
			c.A0 = 0x80060000;
			c.A0 = c.A0 - 18084;
			c.A1 = 0x80060000;
			c.A1 = c.A1 - 18064;
			c.A2 = m.ReadU32(c.SP + 0x134);
			c.A3 = (uint)128;
			c.RA = 0x80053DE4;
			Dispatcher.Call(c, m, 0x8006B548);
			c.A0 = c.S4;
			c.V1 = 0x801D0000;
			// A global halfword times 16 indexes 16-byte entries in the table returned for the
			// current index, and the word at entry offset 16 is used. For example, halfword 2
			// reads [SP+0x120] + 48.
			c.V1 = (uint)(short)m.ReadU16(c.V1 - 28470);
			c.A2 = (uint)176;
			m.WriteU32(c.S4 + 20, c.V0);
			c.T1 = m.ReadU32(c.SP + 0x120);
			c.V1 = c.V1 << 4;
			c.V1 = c.T1 + c.V1;
			c.A1 = m.ReadU32(c.V1 + 16);
			c.A3 = (uint)236;
			m.WriteU32(c.SP + 16, c.S7);
			c.RA = 0x80053E14;
			Dispatcher.Call(c, m, 0x8006ADB4);
		}
		// S2 points at S5+56. Its byte at +10 gates a pair of 0x80057910/0x80057954 lookups, and
		// each result goes to 0x800745B0 with A3 = 0 and then 1 and a stacked value of 48.
		c.S2 = c.S5 + 56;
		c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 10);
		c.A0 = c.S2;
		if (c.V0 != 0) {
			c.A1 = (uint)0;
			c.RA = 0x80053E30;
			Dispatcher.Call(c, m, 0x80057910);
			c.S0 = 0x80060000;
			c.S0 = c.S0 - 15316;
			c.A0 = c.S0;
			c.A2 = c.V0;
			c.A3 = (uint)0;
			c.A1 = m.ReadU32(c.SP + 0x164);
			c.S1 = (uint)48;
			m.WriteU32(c.SP + 16, c.S1);
			c.RA = 0x80053E54;
			Dispatcher.Call(c, m, 0x800745B0);
			c.A0 = c.S2;
			c.A1 = (uint)0;
			c.RA = 0x80053E60;
			Dispatcher.Call(c, m, 0x80057954);
			c.A0 = c.S0;
			c.A2 = c.V0;
			c.A1 = m.ReadU32(c.SP + 0x164);
			c.A3 = (uint)1;
			m.WriteU32(c.SP + 16, c.S1);
			c.RA = 0x80053E78;
			Dispatcher.Call(c, m, 0x800745B0);
		}
		c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 4);
		c.V0 = (uint)2;
		c.A0 = 0x80060000;
		if (c.V1 == c.V0) {
			// Mode 2 only. S3 = [S6+6] + 1 selects a later byte in the S2 flag array. When that
			// byte is nonzero, the same lookup pair runs for index S3 with stacked value 128 and
			// fills the buffer at SP+64.
			c.V0 = (uint)(short)m.ReadU16(c.S6 + 6);
			c.S3 = c.V0 + 1;
			c.V0 = c.S2 + c.S3;
			c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 10);
			if (c.V0 != 0) {
				c.A0 = c.S2;
				c.A1 = c.S3;
				c.RA = 0x80053EB4;
				Dispatcher.Call(c, m, 0x80057910);
				c.S0 = 0x80060000;
				c.S0 = c.S0 - 15316;
				c.A0 = c.S0;
				c.A2 = c.V0;
				c.A3 = (uint)0;
				c.A1 = m.ReadU32(c.SP + 0x164);
				c.S1 = (uint)128;
				m.WriteU32(c.SP + 16, c.S1);
				c.RA = 0x80053ED8;
				Dispatcher.Call(c, m, 0x800745B0);
				c.A0 = c.S2;
				c.A1 = c.S3;
				c.RA = 0x80053EE4;
				Dispatcher.Call(c, m, 0x80057954);
				c.A0 = c.S0;
				c.A2 = c.V0;
				c.A1 = m.ReadU32(c.SP + 0x164);
				c.A3 = (uint)1;
				m.WriteU32(c.SP + 16, c.S1);
				c.RA = 0x80053EFC;
				Dispatcher.Call(c, m, 0x800745B0);
				c.A0 = c.S2;
				c.A1 = c.SP + 64;
				c.A2 = c.S3;
				c.RA = 0x80053F0C;
				Dispatcher.Call(c, m, 0x80057998);
				c.A0 = c.S4;
				c.A1 = 0x801D0000;
				c.A1 = c.A1 - 28400;
				c.RA = 0x80053F1C;
				Dispatcher.Call(c, m, 0x8007DA80);
				c.A2 = (uint)(short)m.ReadU16(c.S6 + 36);
				c.V0 = (uint)(short)m.ReadU16(c.S6 + 20);
				// Computes [S6+36]*128 / [S6+20]. The INT_MIN/-1 case yields 0x80000000 instead of
				// trapping. A zero divisor leaves LO and HI untouched, so A2 then takes whatever
				// LO already held.
				c.A2 = c.A2 << 7;
				if (c.V0 != 0) {
					if (c.A2 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint)((int)c.A2 / (int)c.V0);
						c.HI = (uint)((int)c.A2 % (int)c.V0);
					}
				}
				c.A2 = c.LO;
				c.A0 = 0x80060000;
				c.A0 = c.A0 - 18084;
				c.A1 = 0x80060000;
				c.A1 = c.A1 - 18056;
				c.A3 = c.S1;
				c.RA = 0x80053F48;
				Dispatcher.Call(c, m, 0x8006B548);
				c.S1 = c.SP + 88;
				c.A0 = c.S1;
				c.S0 = 0x801C0000;
				c.S0 = c.S0 + 29050;
				// These halfwords lie at offsets 12 and 14 of the SP+64 buffer that 0x80057998
				// filled. Together with the fixed address in S0, they are passed to 0x8008CF34,
				// which writes into SP+88.
				c.A2 = (uint)m.ReadU16(c.SP + 0x4C);
				c.A3 = (uint)m.ReadU16(c.SP + 0x4E);
				c.A1 = c.S0;
				m.WriteU32(c.S4 + 20, c.V0);
				c.RA = 0x80053F6C;
				Dispatcher.Call(c, m, 0x8008CF34);
				c.A0 = c.S4;
				c.A1 = c.S1;
				c.A2 = (uint)120;
				c.T1 = m.ReadU32(c.SP + 0x12C);
				c.A3 = (uint)390;
				m.WriteU32(c.SP + 16, c.S7);
				m.WriteU32(c.SP + 24, 0);
				m.WriteU32(c.SP + 20, c.T1);
				c.RA = 0x80053F90;
				Dispatcher.Call(c, m, 0x8006AF40);
				c.A3 = (uint)m.ReadU16(c.SP + 0x50);
				// Multiplying by 0xCCCCCCCD and shifting HI right by 3 divides the halfword by 10,
				// and A3 minus 10 times the quotient gives the remainder. For example, 47 gives
				// A2=4 and A3=7.
				c.V0 = 0xCCCC0000;
				c.V0 = c.V0 | 52429;
				ulong unsignedProduct = (ulong)c.A3 * c.V0;
				c.LO = (uint)unsignedProduct;
				c.HI = (uint)(unsignedProduct >> 32);
				c.A0 = c.S1;
				c.V0 = (uint)m.ReadU16(c.SP + 0x52);
				c.A1 = c.S0 + 11;
				m.WriteU32(c.SP + 16, c.V0);
				c.V1 = c.HI;
				c.V1 = c.V1 >> 3;
				c.A2 = c.V1 & 65535;
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 1;
				c.A3 = c.A3 - c.V0;
				c.A3 = c.A3 & 65535;
				c.RA = 0x80053FD4;
				Dispatcher.Call(c, m, 0x8008CF34);
				c.A0 = c.S4;
				c.A1 = c.S1;
				c.A2 = (uint)120;
				c.T1 = m.ReadU32(c.SP + 0x12C);
				c.A3 = (uint)410;
				m.WriteU32(c.SP + 16, c.S7);
				m.WriteU32(c.SP + 24, 0);
				m.WriteU32(c.SP + 20, c.T1);
				c.RA = 0x80053FF8;
				Dispatcher.Call(c, m, 0x8006AF40);
				c.A0 = 0x80060000;
			}
		}
		c.A1 = m.ReadU32(c.SP + 0x164);
		c.A0 = c.A0 - 15316;
		c.RA = 0x80054008;
		Dispatcher.Call(c, m, 0x800747D0);
		// Signed multiply by 0x2AAAAAAB, taking HI and subtracting the sign bit of the product,
		// gives ([+10]*128)/6 truncated toward zero. S3 is its absolute value and S7 = 128 - S3.
		// For example, [+10]=3 gives 384/6 = 64, so S3=64 and S7=64.
		c.V1 = (uint)0x2AAA0000;
		c.V0 = (uint)(short)m.ReadU16(c.S5 + 10);
		c.V1 = c.V1 | 43691;
		c.V0 = c.V0 << 7;
		long scaleProduct = (long)(int)c.V0 * (int)c.V1;
		c.LO = (uint)scaleProduct;
		c.HI = (uint)(scaleProduct >> 32);
		c.T1 = m.ReadU32(c.SP + 0x11C);
		// S1 = index - 1 is the default first row of the window.
		c.S1 = c.T1 - 1;
		c.V0 = (uint)((int)c.V0 >> 31);
		c.T1 = c.HI;
		c.S3 = c.T1 - c.V0;
		c.V0 = (uint)128;
		if ((int)c.S3 < 0) {
			c.S3 = 0 - c.S3;
		}
		c.S7 = c.V0 - c.S3;
		c.S0 = c.S5 + 20;
		c.A0 = c.S0;
		c.RA = 0x80054050;
		Dispatcher.Call(c, m, 0x8006BEB4);
		c.A0 = c.S5 + 48;
		c.A1 = c.S5 + 52;
		c.A2 = c.S7;
		c.A3 = (uint)128;
		m.WriteU32(c.SP + 0x134, c.V0);
		c.RA = 0x80054068;
		Dispatcher.Call(c, m, 0x8006B548);
		m.WriteU32(c.S5 + 28, c.V0);
		c.V1 = (uint)(short)m.ReadU16(c.S0 + 24);
		// V0 becomes (V1 >= 0) | (V1 < -1), so the block is skipped only when the halfword at
		// S0+24 is exactly -1.
		c.V0 = ~(0u | c.V1);
		c.V0 = c.V0 >> 31;
		c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
		c.V0 = c.V0 | c.V1;
		if (c.V0 != 0) {
			c.A0 = c.S0;
			c.RA = 0x80054094;
			Dispatcher.Call(c, m, 0x8006BEB4);
			c.S6 = c.V0;
			// S7 and S3 are rescaled by S6/128 using arithmetic shifts. For example, S6=128 leaves
			// 64 unchanged, while S6=64 turns it into 32.
			long leftProduct = (long)(int)c.S6 * (int)c.S7;
			c.LO = (uint)leftProduct;
			c.HI = (uint)(leftProduct >> 32);
			c.V1 = c.LO;
			long rightProduct = (long)(int)c.S6 * (int)c.S3;
			c.LO = (uint)rightProduct;
			c.HI = (uint)(rightProduct >> 32);
			c.S7 = (uint)((int)c.V1 >> 7);
			c.V1 = (uint)(short)m.ReadU16(c.S5 + 10);
			c.V0 = c.LO;
			c.S3 = (uint)((int)c.V0 >> 7);
			// When [+10] is negative, the window gets an extra row at the end: SP+0x12C = index+3
			// and SP+0x128 = the first row (index-1). When [+10] is positive, the window starts
			// one row earlier at index-2: SP+0x12C becomes that first row, SP+0x128 = index+2, and
			// FP moves back 60 to keep the row positions aligned.
			if ((int)c.V1 < 0) {
				c.T1 = m.ReadU32(c.SP + 0x11C);
				c.T1 = c.T1 + 3;
				m.WriteU32(c.SP + 0x12C, c.T1);
				c.T1 = m.ReadU32(c.SP + 0x124);
				m.WriteU32(c.SP + 0x128, c.S1);
				c.T1 = c.T1 + 1;
				m.WriteU32(c.SP + 0x124, c.T1);
			}
			if ((int)c.V1 > 0) {
				c.T1 = m.ReadU32(c.SP + 0x11C);
				c.S1 = c.T1 - 2;
				c.T1 = c.T1 + 2;
				m.WriteU32(c.SP + 0x128, c.T1);
				c.T1 = m.ReadU32(c.SP + 0x124);
				c.FP = c.FP - 60;
				m.WriteU32(c.SP + 0x12C, c.S1);
				c.T1 = c.T1 + 1;
				m.WriteU32(c.SP + 0x124, c.T1);
			}
			// The end bound is the row count (4, or 5 after either adjustment) plus the start. For
			// example, index 3 with [+10] negative gives start 2 and end 7, so rows 2..6 are
			// processed.
			c.T1 = m.ReadU32(c.SP + 0x124);
			c.T1 = c.T1 + c.S1;
			m.WriteU32(c.SP + 0x124, c.T1);
			c.T1 = m.ReadU32(c.SP + 0x164);
			c.S4 = c.T1 + 4;
			while (true) {
				c.T1 = m.ReadU32(c.SP + 0x124);
				c.V0 = (uint)((int)c.S1 < (int)c.T1 ? 1 : 0);
				c.V1 = ~(0u | c.S1);
				if (c.V0 == 0) { break; }
				// A row is processed only if 0 <= S1 < the signed halfword at +8. Out-of-range
				// rows are skipped but still advance FP and S1.
				c.V0 = (uint)(short)m.ReadU16(c.S5 + 8);
				c.V1 = c.V1 >> 31;
				c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
				c.V1 = c.V1 & c.V0;
				if (c.V1 != 0) {
					c.A0 = c.S1;
					c.RA = 0x80054160;
					Dispatcher.Call(c, m, 0x80052CB4);
					// The signed byte at +12 of the row's entry selects a 12-byte record
					// (index*3*4) in a fixed table, and S2 points at it.
					c.T1 = 0x80060000;
					c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 12);
					c.T1 = c.T1 - 18384;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 2;
					c.S2 = c.V0 + c.T1;
					c.T1 = m.ReadU32(c.SP + 0x128);
					// The shade starts at S6. The row in SP+0x128 uses S7 and the row in SP+0x12C
					// uses S3, with S3 winning if both match. Any row other than the current index
					// is then divided by 4 using an arithmetic shift.
					c.S0 = c.S6;
					if (c.S1 == c.T1) {
						c.S0 = c.S7;
					}
					c.T1 = m.ReadU32(c.SP + 0x12C);
					if (c.S1 == c.T1) {
						c.S0 = c.S3;
					}
					c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 5);
					c.A0 = c.S4;
					if (c.S1 != c.V0) {
						c.S0 = (uint)((int)c.S0 >> 2);
					}
					// The shade is copied into bytes 0, 1 and 2 of A1. For example, 0x80 becomes
					// 0x808080.
					c.A1 = c.S0 << 8;
					c.A1 = c.S0 | c.A1;
					c.V0 = c.S0 << 16;
					c.A1 = c.A1 | c.V0;
					c.RA = 0x800541CC;
					Dispatcher.Call(c, m, 0x80081478);
					// The halfwords at +4 and +6 are halved with sign. The packed word holds x =
					// [SP+0x130] - (w/2 - 42) in its low half and y = FP - h/2 in its high half,
					// and it is stored at the address 0x80081478 returned, followed by the
					// record's two words.
					c.A0 = (uint)m.ReadU16(c.S2 + 4);
					c.V1 = (uint)m.ReadU16(c.S2 + 6);
					c.T1 = m.ReadU32(c.SP + 0x130);
					c.A0 = c.A0 << 16;
					c.A0 = (uint)((int)c.A0 >> 17);
					c.A0 = c.A0 - 42;
					c.A0 = c.T1 - c.A0;
					c.V1 = c.V1 << 16;
					c.V1 = (uint)((int)c.V1 >> 17);
					c.V1 = c.FP - c.V1;
					c.V1 = c.V1 << 16;
					c.A0 = c.A0 + c.V1;
					m.WriteU32(c.V0, c.A0);
					c.V1 = m.ReadU32(c.S2);
					m.WriteU32(c.V0 + 4, c.V1);
					c.V1 = m.ReadU32(c.S2 + 4);
					m.WriteU32(c.V0 + 8, c.V1);
					c.A1 = (uint)m.ReadU16(c.S2 + 8);
					c.A0 = c.S4;
					c.A1 = c.A1 | 32;
					c.RA = 0x80054228;
					Dispatcher.Call(c, m, 0x8007DA44);
				}
				c.FP = c.FP + 60;
				c.S1 = c.S1 + 1;
				Irq.Poll(c, m);
			}
			// This runs only for modes 0 and 1, and only when the global word is nonzero. The
			// field at SP+0x2C gets the same bit-21 setting as before, and the value returned by
			// 0x8006AE28 is subtracted from 329 to form A2 for 0x8006B8E8.
			c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 4);
			c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
			if (c.V0 != 0) {
				c.V0 = 0x801D0000;
				if ((int)c.V1 >= 0) {
					c.V0 = m.ReadU32(c.V0 - 28464);
					c.V1 = 0xFF9F0000;
					if (c.V0 != 0) {
						c.V1 = c.V1 | 65535;
						c.S0 = c.SP + 32;
						c.A0 = c.S0;
						c.A1 = 0x801D0000;
						c.V0 = m.ReadU32(c.S0 + 12);
						c.A1 = c.A1 - 28384;
						c.V0 = c.V0 & c.V1;
						c.V1 = (uint)0x200000;
						c.V0 = c.V0 | c.V1;
						m.WriteU32(c.S0 + 12, c.V0);
						c.RA = 0x8005428C;
						Dispatcher.Call(c, m, 0x8007DA80);
						c.V0 = (uint)0x02500000;
						c.V0 = c.V0 | 15400;
						c.A0 = c.S0;
						c.A1 = 0x801D0000;
						c.A1 = c.A1 - 31770;
						c.A2 = (uint)332;
						c.A3 = (uint)104;
						m.WriteU32(c.A0 + 20, c.V0);
						m.WriteU32(c.SP + 16, 0);
						c.RA = 0x800542B4;
						Dispatcher.Call(c, m, 0x8006AE28);
						c.A0 = c.SP + 0x118;
						c.A2 = (uint)329;
						c.A2 = c.A2 - c.V0;
						c.A1 = m.ReadU32(c.SP + 0x164);
						c.V0 = 0xFFFFFFFB;
						m.WriteU32(c.SP + 16, c.V0);
						c.V0 = (uint)10;
						m.WriteU32(c.SP + 20, c.V0);
						c.V0 = (uint)(short)m.ReadU16(c.S5 + 12);
						c.A3 = (uint)95;
						m.WriteU32(c.SP + 24, c.V0);
						c.RA = 0x800542E4;
						Dispatcher.Call(c, m, 0x8006B8E8);
					}
				}
			}
			// S0 = [SP+0x134]*96/128, rounded toward zero (127 is added first when negative). For
			// example, 128 gives 96. S0 is then replicated into three bytes and OR-ed with
			// 0x2000000 for the word at SP+0x34.
			c.T1 = m.ReadU32(c.SP + 0x134);
			c.FP = (uint)(short)m.ReadU16(c.S5 + 2);
			c.V0 = c.T1 << 1;
			c.V0 = c.V0 + c.T1;
			c.V0 = c.V0 << 5;
			c.A0 = c.SP + 32;
			if ((int)c.V0 < 0) {
				c.V0 = c.V0 + 127;
			}
			c.A1 = 0x801D0000;
			c.A1 = c.A1 - 28336;
			c.S0 = (uint)((int)c.V0 >> 7);
			c.RA = 0x80054314;
			Dispatcher.Call(c, m, 0x8007DA80);
			c.T0 = 0xFF9F0000;
			c.T0 = c.T0 | 65535;
			c.A0 = c.SP + 32;
			c.A3 = c.FP + 30;
			c.V0 = c.S0 << 8;
			c.V0 = c.S0 | c.V0;
			c.V1 = c.S0 << 16;
			c.V0 = c.V0 | c.V1;
			c.A1 = (uint)33554432;
			c.T1 = m.ReadU32(c.SP + 0x130);
			c.V0 = c.V0 | c.A1;
			m.WriteU32(c.A0 + 20, c.V0);
			c.V0 = (uint)2097152;
			c.V1 = m.ReadU32(c.A0 + 12);
			c.S1 = c.T1 + 68;
			c.V1 = c.V1 & c.T0;
			c.V1 = c.V1 | c.V0;
			m.WriteU32(c.A0 + 12, c.V1);
			c.T1 = m.ReadU32(c.SP + 0x120);
			c.A2 = c.S1;
			c.A1 = m.ReadU32(c.T1);
			c.V0 = (uint)1;
			m.WriteU32(c.SP + 16, c.V0);
			c.RA = 0x80054374;
			Dispatcher.Call(c, m, 0x8006AC90);
			c.V0 = 0x801D0000;
			// 0x800498B0 is called only when the global byte is zero and the global word is
			// nonzero. The else branch's V0 is replaced by the return value of 0x8007D024 before
			// it is used.
			c.V0 = (uint)m.ReadU8(c.V0 - 26400);
			if (c.V0 == 0) {
				c.V0 = 0x801D0000;
				c.V0 = m.ReadU32(c.V0 - 28464);
				c.A2 = c.S1;
				if (c.V0 != 0) {
					c.T1 = m.ReadU32(c.SP + 0x164);
					c.V0 = 0x80060000;
					c.A0 = c.T1 + 4;
					c.T1 = m.ReadU32(c.SP + 0x120);
					c.V0 = m.ReadU32(c.V0 - 18060);
					c.A1 = m.ReadU32(c.T1 + 4);
					c.A3 = c.FP + 38;
					m.WriteU32(c.SP + 16, c.S0);
					m.WriteU32(c.SP + 24, 0);
					m.WriteU32(c.SP + 20, c.V0);
					c.RA = 0x800543C4;
					Dispatcher.Call(c, m, 0x800498B0);
				}
			} else {
				c.V0 = 0x801D0000;
			}
			c.T1 = m.ReadU32(c.SP + 0x164);
			c.A1 = (uint)0;
			c.S0 = c.T1 + 4;
			c.A0 = c.S0;
			c.RA = 0x800543D8;
			// The returned address receives four halfwords: x = [SP+0x130]+26, y = [+2]+4, then 32
			// and 56. 0x8007DA44 with 512 is called before and after 0x8006BEF4.
			Dispatcher.Call(c, m, 0x8007D024);
			c.A0 = c.S0;
			c.A1 = (uint)512;
			c.T1 = m.ReadU32(c.SP + 0x130);
			c.S1 = 0xFFFFFFFF;
			c.V1 = c.T1 + 26;
			m.WriteU16(c.V0, (ushort)c.V1);
			c.A2 = (uint)m.ReadU16(c.S5 + 2);
			c.V1 = (uint)32;
			m.WriteU16(c.V0 + 4, (ushort)c.V1);
			c.V1 = (uint)56;
			m.WriteU16(c.V0 + 6, (ushort)c.V1);
			c.A2 = c.A2 + 4;
			m.WriteU16(c.V0 + 2, (ushort)c.A2);
			c.RA = 0x80054410;
			Dispatcher.Call(c, m, 0x8007DA44);
			c.A0 = c.S5 + 20;
			c.A3 = (uint)(short)m.ReadU16(c.S5 + 2);
			c.A2 = m.ReadU32(c.SP + 0x130);
			c.A1 = c.S0;
			c.RA = 0x80054424;
			Dispatcher.Call(c, m, 0x8006BEF4);
			c.A0 = c.S0;
			c.A1 = (uint)512;
			c.RA = 0x80054430;
			Dispatcher.Call(c, m, 0x8007DA44);
			// By default S1 = -1 and S0 = the signed halfword at +16. Each case may replace them,
			// and other mode values keep these defaults.
			c.S2 = (uint)1;
			c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 4);
			c.S0 = (uint)(short)m.ReadU16(c.S5 + 16);
			switch ((int)c.V1) {
				case 1:
					c.V0 = 0x801D0000;
					c.V0 = m.ReadU32(c.V0 - 28464);
					c.S1 = (uint)(sbyte)m.ReadU8(c.S5 + 6);
					if (c.V0 == 0) { break; }
					c.V0 = 0x801D0000;
					c.V0 = (uint)m.ReadU8(c.V0 - 26400);
					c.A0 = c.SP + 32;
					if (c.V0 == 0) {
						c.V0 = (uint)0x02780000;
						c.V0 = c.V0 | 25660;
						c.A2 = (uint)176;
						c.A3 = (uint)420;
						c.V1 = 0x801D0000;
						c.A0 = m.ReadU32(c.SP + 0x164);
						c.A1 = m.ReadU32(c.V1 - 28456);
						c.V1 = (uint)128;
						m.WriteU32(c.SP + 0x10, c.V1);
						m.WriteU32(c.SP + 0x14, c.V0);
						m.WriteU32(c.SP + 0x18, c.S2);
						c.RA = 0x80054550;
						Dispatcher.Call(c, m, 0x800498B0);
					} else {
						c.A1 = 0x801D0000;
						c.A1 = c.A1 - 28336;
						c.RA = 0x80054564;
						Dispatcher.Call(c, m, 0x8007DA80);
						c.V1 = (uint)0x02780000;
						c.V1 = c.V1 | 20490;
						c.A0 = c.SP + 32;
						c.A2 = (uint)176;
						c.V0 = 0x801D0000;
						c.A1 = m.ReadU32(c.V0 - 28456);
						c.A3 = (uint)444;
						m.WriteU32(c.A0 + 20, c.V1);
						m.WriteU32(c.SP + 16, c.S2);
						c.RA = 0x8005458C;
						Dispatcher.Call(c, m, 0x8006ADB4);
					}
					break;
				case 0:
					// In mode 0, the first call is made only when an index lies before the current
					// one (index > 0), at y+2 with stacked -10. The second is made only when the
					// index is below [+8]-1, at y+62 with stacked 10.
					c.T1 = m.ReadU32(c.SP + 0x11C);
					c.A0 = c.SP + 0x119;
					if ((int)c.T1 > 0) {
						c.A1 = m.ReadU32(c.SP + 0x164);
						c.A2 = (uint)(short)m.ReadU16(c.S5);
						c.A3 = (uint)(short)m.ReadU16(c.S5 + 2);
						c.V0 = (uint)6;
						m.WriteU32(c.SP + 16, c.V0);
						c.V0 = 0xFFFFFFF6;
						m.WriteU32(c.SP + 20, c.V0);
						c.V0 = (uint)(short)m.ReadU16(c.S5 + 12);
						c.A2 = c.A2 + 42;
						c.A3 = c.A3 + 2;
						m.WriteU32(c.SP + 24, c.V0);
						c.RA = 0x800544AC;
						Dispatcher.Call(c, m, 0x8006B828);
					}
					c.V0 = (uint)(short)m.ReadU16(c.S5 + 8);
					c.T1 = m.ReadU32(c.SP + 0x11C);
					c.V0 = c.V0 - 1;
					c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
					c.A0 = c.SP + 0x119;
					if (c.V0 != 0) {
						c.A1 = m.ReadU32(c.SP + 0x164);
						c.A2 = (uint)(short)m.ReadU16(c.S5);
						c.A3 = (uint)(short)m.ReadU16(c.S5 + 2);
						c.V0 = (uint)6;
						m.WriteU32(c.SP + 16, c.V0);
						c.V0 = (uint)10;
						m.WriteU32(c.SP + 20, c.V0);
						c.V0 = (uint)(short)m.ReadU16(c.S5 + 12);
						c.A2 = c.A2 + 42;
						c.A3 = c.A3 + 62;
						m.WriteU32(c.SP + 24, c.V0);
						c.RA = 0x800544F4;
						Dispatcher.Call(c, m, 0x8006B828);
					}
					break;
				case 2:
					c.V0 = 0x801D0000;
					c.V0 = c.V0 - 26400;
					c.V1 = (uint)49020;
					c.V0 = c.V0 + c.V1;
					c.V1 = (uint)(short)m.ReadU16(c.V0 + 1414);
					c.V0 = (uint)0x20500000;
					if ((int)c.V1 > 0) {
						c.V0 = c.V0 | 51705;
						// Computes A2 = 1000*V1 using shifts ((31*4+1)*8). The reciprocal multiply
						// by 0x2050C9F9 with HI>>7 and sign correction then divides it by about
						// 1014.
						c.A2 = c.V1 << 5;
						c.A2 = c.A2 - c.V1;
						c.A2 = c.A2 << 2;
						c.A2 = c.A2 + c.V1;
						c.A2 = c.A2 << 3;
						long countProduct = (long)(int)c.A2 * (int)c.V0;
						c.LO = (uint)countProduct;
						c.HI = (uint)(countProduct >> 32);
						c.S0 = c.SP + 152;
						c.A0 = c.S0;
						c.A1 = 0x801D0000;
						c.A1 = c.A1 - 31678;
						c.A2 = (uint)((int)c.A2 >> 31);
						c.T1 = c.HI;
						c.V0 = (uint)((int)c.T1 >> 7);
						c.A2 = c.V0 - c.A2;
						c.RA = 0x800545F4;
						Dispatcher.Call(c, m, 0x8008CF34);
						c.A0 = c.SP + 32;
						c.A1 = 0x801D0000;
						c.A1 = c.A1 - 28384;
						c.RA = 0x80054604;
						Dispatcher.Call(c, m, 0x8007DA80);
						c.A0 = 0x80060000;
						c.A0 = c.A0 - 18084;
						c.A1 = 0x80060000;
						c.A1 = c.A1 - 18052;
						c.A2 = m.ReadU32(c.SP + 0x134);
						c.A3 = (uint)128;
						c.RA = 0x80054620;
						Dispatcher.Call(c, m, 0x8006B548);
						c.A0 = c.SP + 32;
						c.A1 = c.S0;
						c.A2 = (uint)320;
						c.A3 = (uint)202;
						m.WriteU32(c.A0 + 20, c.V0);
						c.V0 = 0xFFFFFFFD;
						m.WriteU32(c.SP + 16, c.S2);
						m.WriteU32(c.SP + 20, c.V0);
						m.WriteU32(c.SP + 24, 0);
						c.RA = 0x80054648;
						Dispatcher.Call(c, m, 0x8006B184);
					}
					c.V0 = 0x80060000;
					c.V0 = c.V0 - 15396;
					// Repeats the earlier [S6+36]*128/[S6+20] division. The quotient times 100
					// (via 3, 24 and 25 times, then shift) is divided by 128, rounding toward
					// zero, and subtracted from SP+0x134. S0 is set to 8.
					c.V1 = (uint)(short)m.ReadU16(c.V0 + 36);
					c.V0 = (uint)(short)m.ReadU16(c.V0 + 20);
					c.V1 = c.V1 << 7;
					if (c.V0 != 0) {
						if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
							c.LO = 0x80000000;
							c.HI = 0;
						} else {
							c.LO = (uint)((int)c.V1 / (int)c.V0);
							c.HI = (uint)((int)c.V1 % (int)c.V0);
						}
					}
					c.V1 = c.LO;
					c.S1 = (uint)(sbyte)m.ReadU8(c.S5 + 6);
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 2;
					if ((int)c.V0 < 0) {
						c.V0 = c.V0 + 127;
					}
					c.V0 = (uint)((int)c.V0 >> 7);
					c.T1 = m.ReadU32(c.SP + 0x134);
					c.S0 = (uint)8;
					c.T1 = c.T1 - c.V0;
					m.WriteU32(c.SP + 0x134, c.T1);
					break;
			}
			// The sum is masked with ~3 to round it down to a multiple of 4 before it is passed as
			// the fourth stacked argument.
			c.V1 = (uint)0x000C0000;
			c.V1 = c.V1 | 21399;
			c.A2 = c.S1;
			c.V0 = 0x800B0000;
			c.V0 = c.V0 - 27392;
			c.V0 = c.V0 + c.V1;
			c.V1 = 0xFFFFFFFC;
			// A0 is the entry that 0x80052CB4 returned at the start for the current index. The
			// stacked arguments are y+100, the possibly reduced SP+0x134 value, S0, and the
			// aligned address.
			c.A0 = m.ReadU32(c.SP + 0x120);
			c.A1 = m.ReadU32(c.SP + 0x164);
			c.A3 = (uint)(short)m.ReadU16(c.S5);
			c.T0 = (uint)(short)m.ReadU16(c.S5 + 2);
			c.T1 = m.ReadU32(c.SP + 0x134);
			c.V0 = c.V0 & c.V1;
			m.WriteU32(c.SP + 0x18, c.S0);
			m.WriteU32(c.SP + 0x1C, c.V0);
			c.A3 = c.A3 + 72;
			c.T0 = c.T0 + 100;
			m.WriteU32(c.SP + 0x14, c.T1);
			m.WriteU32(c.SP + 0x10, c.T0);
			c.RA = 0x800546EC;
			Dispatcher.Call(c, m, 0x800529C0);
		}
		// The saved registers are restored from the same offsets they were stored at, and SP is
		// restored last because every reload is addressed through it.
		c.RA = m.ReadU32(c.SP + 0x15C);
		c.FP = m.ReadU32(c.SP + 0x158);
		c.S7 = m.ReadU32(c.SP + 0x154);
		c.S6 = m.ReadU32(c.SP + 0x150);
		c.S5 = m.ReadU32(c.SP + 0x14C);
		c.S4 = m.ReadU32(c.SP + 0x148);
		c.S3 = m.ReadU32(c.SP + 0x144);
		c.S2 = m.ReadU32(c.SP + 0x140);
		c.S1 = m.ReadU32(c.SP + 0x13C);
		c.S0 = m.ReadU32(c.SP + 0x138);
		c.SP += 0x160;
		return;
	}
}
