/*
 * Two routines share one record addressed by A0. func_80012368 derives stepped values from the
 * signed halfwords at offsets 32, 34 and 36 and stores them at offsets 50 through 64.
 * func_800124A0 reads those values back and emits a sequence of entries. Its A3 argument picks
 * which set it uses: zero selects halfwords 50/52/54 and bytes 20-22, and nonzero selects 56/58/60
 * and bytes 24-26. Its loop runs once per step, computes a position and a packed three-byte value,
 * fills each buffer returned by the call at 2147995684, and makes extra calls for some steps and
 * for the last.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80012368(CpuContext c, IMemory m) {
	// A3 keeps the record pointer because A0 is reused below as a multiplier constant.
	c.A3 = c.A0;
	c.V1 = (uint)(short)m.ReadU16(c.A3 + 34u);
	// Values up to 300 use a step of 20; 301 and above use 50.
	c.V0 = (uint)((int)c.V1 < 301 ? 1 : 0);
	if (c.V0 != 0u) {
		c.A2 = 20u;
	} else {
		c.A2 = 20u;
		c.A2 = 50u;
	}
	// Multiplying by this constant, taking HI, shifting right by 2 and subtracting the sign bit
	// divides a signed value by 10, truncating toward zero.
	c.A0 = 1717960704u;
	c.A0 = c.A0 | 26215u;
	// V0 becomes 11 times the offset-34 halfword (twice, plus once, times four, minus once), so
	// with the divide by 10 below it is scaled by 1.1.
	c.V0 = c.V1 << 1;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 - c.V1;
	long a = (long)(int)c.V0 * (long)(int)c.A0;
	c.LO = (uint)a;
	c.HI = (uint)(a >> 32);
	c.V0 = (uint)((int)c.V0 >> 31);
	c.V1 = c.HI;
	c.V1 = (uint)((int)c.V1 >> 2);
	c.V1 = c.V1 - c.V0;
	if (c.A2 != 0u) {
		if (c.V1 == 2147483648u && c.A2 == uint.MaxValue) {
			c.LO = 2147483648u; c.HI = 0u;
		} else {
			c.LO = (uint)((int)c.V1 / (int)c.A2);
			c.HI = (uint)((int)c.V1 % (int)c.A2);
		}
	}
	// Example: 300 gives 3300, then 330 after dividing by 10, 16 after dividing by 20, 17 after
	// adding one, and 340 after multiplying back by 20.
	c.V1 = c.LO;
	c.V1 = c.V1 + 1u;
	long b = (long)(int)c.V1 * (long)(int)c.A2;
	c.LO = (uint)b;
	c.HI = (uint)(b >> 32);
	c.A1 = (uint)(short)m.ReadU16(c.A3 + 36u);
	// Offset 54 receives the step, 52 the step count and 50 count times step; func_800124A0 reads
	// these when its A3 argument is zero.
	m.WriteU16(c.A3 + 54u, (ushort)c.A2);
	m.WriteU16(c.A3 + 52u, (ushort)c.V1);
	c.V0 = c.LO;
	m.WriteU16(c.A3 + 50u, (ushort)c.V0);
	// The offset-36 halfword selects a step of 2 below 401 and 5 otherwise.
	c.V0 = (uint)((int)c.A1 < 401 ? 1 : 0);
	if (c.V0 != 0u) {
		c.A2 = 2u;
	} else {
		c.A2 = 2u;
		c.A2 = 5u;
	}
	// V0 is 12 times that halfword, divided by 10; the quotient is then multiplied by 11 and
	// divided by 10 again.
	c.V0 = c.A1 << 1;
	c.V0 = c.V0 + c.A1;
	c.V0 = c.V0 << 2;
	long c0 = (long)(int)c.V0 * (long)(int)c.A0;
	c.LO = (uint)c0;
	c.HI = (uint)(c0 >> 32);
	c.V0 = (uint)((int)c.V0 >> 31);
	c.V1 = c.HI;
	c.V1 = (uint)((int)c.V1 >> 2);
	c.V1 = c.V1 - c.V0;
	c.V0 = c.V1 << 1;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 - c.V1;
	long c1 = (long)(int)c.V0 * (long)(int)c.A0;
	c.LO = (uint)c1;
	c.HI = (uint)(c1 >> 32);
	c.V0 = (uint)((int)c.V0 >> 31);
	c.V1 = c.HI;
	c.A0 = (uint)((int)c.V1 >> 2);
	c.A0 = c.A0 - c.V0;
	// The divisor is ten times the step, so 20 or 50. Example: 400 gives 4800, 480, 5280, 528, and
	// 528 / 20 = 26.
	c.V0 = c.A2 << 2;
	c.V0 = c.V0 + c.A2;
	c.V0 = c.V0 << 1;
	if (c.V0 != 0u) {
		if (c.A0 == 2147483648u && c.V0 == uint.MaxValue) {
			c.LO = 2147483648u; c.HI = 0u;
		} else {
			c.LO = (uint)((int)c.A0 / (int)c.V0);
			c.HI = (uint)((int)c.A0 % (int)c.V0);
		}
	}
	c.A0 = c.LO;
	// This constant, with HI shifted right by 12 and the sign subtracted, divides 11 times the
	// offset-32 halfword by 10000, truncated.
	c.A1 = 1759182848u;
	c.V1 = (uint)(short)m.ReadU16(c.A3 + 32u);
	c.A1 = c.A1 | 35757u;
	c.V0 = c.V1 << 1;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 - c.V1;
	long c2 = (long)(int)c.V0 * (long)(int)c.A1;
	c.LO = (uint)c2;
	c.HI = (uint)(c2 >> 32);
	c.A1 = c.HI;
	// Offset 58 gets the quotient plus one, 60 the step, and 56 their product (27 * 2 = 54 in the
	// example above).
	c.V1 = c.A0 + 1u;
	long c3 = (long)(int)c.V1 * (long)(int)c.A2;
	c.LO = (uint)c3;
	c.HI = (uint)(c3 >> 32);
	m.WriteU16(c.A3 + 60u, (ushort)c.A2);
	c.V0 = (uint)((int)c.V0 >> 31);
	m.WriteU16(c.A3 + 58u, (ushort)c.V1);
	// Offset 62 receives the offset-32 result plus one and offset 64 four times that; 1000 gives
	// 11000, then 1, so 2 and 8 are stored.
	c.V1 = (uint)((int)c.A1 >> 12);
	c.V1 = c.V1 - c.V0;
	c.V1 = c.V1 + 1u;
	c.V0 = c.V1 << 2;
	m.WriteU16(c.A3 + 62u, (ushort)c.V1);
	m.WriteU16(c.A3 + 64u, (ushort)c.V0);
	c.T1 = c.LO;
	m.WriteU16(c.A3 + 56u, (ushort)c.T1);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800124A0(CpuContext c, IMemory m) {
	// Saves RA, FP and S0-S7 in a 384-byte frame and spills A1-A3 to SP+388, +392 and +396 so they
	// survive the calls below.
	c.SP = c.SP - 384u;
	m.WriteU32(c.SP + 360u, c.S4);
	c.S4 = c.A0;
	m.WriteU32(c.SP + 380u, c.RA);
	m.WriteU32(c.SP + 376u, c.FP);
	m.WriteU32(c.SP + 372u, c.S7);
	m.WriteU32(c.SP + 368u, c.S6);
	m.WriteU32(c.SP + 364u, c.S5);
	m.WriteU32(c.SP + 356u, c.S3);
	m.WriteU32(c.SP + 352u, c.S2);
	m.WriteU32(c.SP + 348u, c.S1);
	m.WriteU32(c.SP + 344u, c.S0);
	m.WriteU32(c.SP + 388u, c.A1);
	m.WriteU32(c.SP + 392u, c.A2);
	m.WriteU32(c.SP + 396u, c.A3);
	// SP+296 holds the offset-8 halfword in both modes; the loop scales and divides it.
	c.T3 = (uint)(short)m.ReadU16(c.S4 + 8u);
	// The nonzero branch sets the start S5 to offset 2 plus offset 6 minus 2. The two branches
	// store addresses three apart at SP+328, which only the last-step calls use.
	if (c.A3 == 0u) {
		m.WriteU32(c.SP + 296u, c.T3);
		c.V0 = 2148532224u;
		c.V0 = c.V0 - 31325u;
		m.WriteU32(c.SP + 328u, c.V0);
		c.T3 = (uint)m.ReadU8(c.S4 + 20u);
		m.WriteU32(c.SP + 300u, c.T3);
		c.T4 = (uint)m.ReadU8(c.S4 + 21u);
		m.WriteU32(c.SP + 304u, c.T4);
		c.T3 = (uint)m.ReadU8(c.S4 + 22u);
		m.WriteU32(c.SP + 308u, c.T3);
		c.T4 = (uint)(short)m.ReadU16(c.S4 + 54u);
		c.S7 = (uint)(short)m.ReadU16(c.S4 + 52u);
		m.WriteU32(c.SP + 288u, c.T4);
		c.T3 = (uint)(short)m.ReadU16(c.S4 + 50u);
		m.WriteU32(c.SP + 292u, c.T3);
		c.S5 = (uint)(short)m.ReadU16(c.S4 + 2u);
	} else {
		m.WriteU32(c.SP + 296u, c.T3);
		c.V0 = 2148532224u;
		c.V0 = c.V0 - 31322u;
		m.WriteU32(c.SP + 328u, c.V0);
		c.T4 = (uint)m.ReadU8(c.S4 + 24u);
		m.WriteU32(c.SP + 300u, c.T4);
		c.T3 = (uint)m.ReadU8(c.S4 + 25u);
		m.WriteU32(c.SP + 304u, c.T3);
		c.T4 = (uint)m.ReadU8(c.S4 + 26u);
		m.WriteU32(c.SP + 308u, c.T4);
		c.T3 = (uint)(short)m.ReadU16(c.S4 + 60u);
		c.S7 = (uint)(short)m.ReadU16(c.S4 + 58u);
		m.WriteU32(c.SP + 288u, c.T3);
		c.V0 = (uint)(short)m.ReadU16(c.S4 + 2u);
		c.V1 = (uint)(short)m.ReadU16(c.S4 + 6u);
		c.T4 = (uint)(short)m.ReadU16(c.S4 + 56u);
		c.V0 = c.V0 + c.V1;
		c.S5 = c.V0 - 2u;
		m.WriteU32(c.SP + 292u, c.T4);
	}
	c.V1 = (uint)(short)m.ReadU16(c.S4 + 4u);
	c.V0 = (uint)m.ReadU8(c.S4 + 12u);
	c.A0 = m.ReadU32(c.SP + 392u);
	c.T4 = m.ReadU32(c.SP + 388u);
	// Shifting left 24 and then arithmetic right 25 reads the offset-12 byte as signed and halves
	// it, rounding down. SP+324 is offset 4 plus that half.
	c.V0 = c.V0 << 24;
	c.V0 = (uint)((int)c.V0 >> 25);
	// The first argument goes to offset 16 of the second-argument block before that block and the
	// record's offset-16 word are passed to 2147998336.
	m.WriteU32(c.A0 + 16u, c.T4);
	c.A1 = m.ReadU32(c.S4 + 16u);
	c.V1 = c.V1 + c.V0;
	m.WriteU32(c.SP + 324u, c.V1);
	c.RA = 2147558840u;
	Dispatcher.Call(c, m, 2147998336u);
	c.T3 = m.ReadU32(c.SP + 296u);
	// A1 becomes the offset-8 value divided by the step count S7.
	if (c.S7 != 0u) {
		if (c.T3 == 2147483648u && c.S7 == uint.MaxValue) {
			c.LO = 2147483648u; c.HI = 0u;
		} else {
			c.LO = (uint)((int)c.T3 / (int)c.S7);
			c.HI = (uint)((int)c.T3 % (int)c.S7);
		}
	}
	c.A1 = c.LO;
	// Mask 0xFF9FFFFF clears bits 21-22 of the block's offset-12 word, then the low two bits of
	// the record's first byte fill them.
	c.A0 = 4288610304u;
	c.T4 = m.ReadU32(c.SP + 392u);
	c.A0 = c.A0 | 65535u;
	c.V1 = m.ReadU32(c.T4 + 12u);
	c.V0 = (uint)(sbyte)m.ReadU8(c.S4);
	c.V1 = c.V1 & c.A0;
	c.V0 = c.V0 & 3u;
	c.V0 = c.V0 << 21;
	c.V1 = c.V1 | c.V0;
	m.WriteU32(c.T4 + 12u, c.V1);
	// SP+316 is that share minus 2, forced to 1 when zero or negative. 100 over 5 steps gives 18,
	// and 10 over 5 gives 1.
	c.A1 = c.A1 - 2u;
	if ((int)c.A1 > 0) {
		m.WriteU32(c.SP + 316u, c.A1);
	} else {
		m.WriteU32(c.SP + 316u, c.A1);
		c.T3 = 1u;
		m.WriteU32(c.SP + 316u, c.T3);
	}
	// S6 counts steps from 1. SP+340 accumulates step size times S6. SP+320 starts at offset 4
	// plus offset 8, the bound extra entries must stay below.
	c.S6 = 1u;
	// This constant divides by 15 through multiply-high, adding the operand, shifting by 3 and a
	// sign correction. For 150, HI is -70, -70 + 150 = 80, and 80 >> 3 = 10.
	c.T4 = 2290614272u;
	c.T4 = c.T4 | 34953u;
	m.WriteU32(c.SP + 332u, c.T4);
	c.T4 = m.ReadU32(c.SP + 308u);
	c.T3 = 255u;
	c.T3 = c.T3 - c.T4;
	m.WriteU32(c.SP + 336u, c.T3);
	c.V0 = (uint)(short)m.ReadU16(c.S4 + 4u);
	c.T4 = m.ReadU32(c.SP + 296u);
	c.T3 = m.ReadU32(c.SP + 288u);
	c.V0 = c.V0 + c.T4;
	m.WriteU32(c.SP + 340u, c.T3);
	m.WriteU32(c.SP + 320u, c.V0);
	// Ends after S7 steps, or earlier once S2 passes the offset-48 halfword.
	while (true) {
		c.V0 = (uint)((int)c.S7 < (int)c.S6 ? 1 : 0);
		if (c.V0 != 0u) {
			break;
		}
		c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 1u);
		long l0 = (long)(int)c.V0 * (long)(int)c.S6;
		c.LO = (uint)l0;
		c.HI = (uint)(l0 >> 32);
		c.V1 = c.LO;
		if (c.S7 != 0u) {
			if (c.V1 == 2147483648u && c.S7 == uint.MaxValue) {
				c.LO = 2147483648u; c.HI = 0u;
			} else {
				c.LO = (uint)((int)c.V1 / (int)c.S7);
				c.HI = (uint)((int)c.V1 % (int)c.S7);
			}
		}
		c.S2 = c.LO;
		// S2 is the signed offset-1 byte times S6 over S7. S0 is 15 minus the distance to offset
		// 48, clamped at 0, so it is 15 exactly at that position.
		c.V0 = (uint)(short)m.ReadU16(c.S4 + 48u);
		c.A2 = c.V0 - c.S2;
		if ((int)c.A2 < 0) {
			c.V0 = 15u;
			break;
		}
		c.V0 = 15u;
		c.S0 = c.V0 - c.A2;
		if ((int)c.S0 < 0) {
			c.S0 = 0u;
		}
		// T1 is the offset-8 value times the accumulator over the total at SP+292; it is
		// subtracted from the start position.
		c.T3 = m.ReadU32(c.SP + 296u);
		c.T4 = m.ReadU32(c.SP + 340u);
		long l1 = (long)(int)c.T3 * (long)(int)c.T4;
		c.LO = (uint)l1;
		c.HI = (uint)(l1 >> 32);
		c.V1 = c.LO;
		c.T3 = m.ReadU32(c.SP + 292u);
		if (c.T3 != 0u) {
			if (c.V1 == 2147483648u && c.T3 == uint.MaxValue) {
				c.LO = 2147483648u; c.HI = 0u;
			} else {
				c.LO = (uint)((int)c.V1 / (int)c.T3);
				c.HI = (uint)((int)c.V1 % (int)c.T3);
			}
		}
		c.T1 = c.LO;
		// Each of the three bytes moves toward 255 by (255 - byte) * S0 / 15: unchanged when S0 is
		// 0, and 255 when S0 is 15.
		c.T3 = m.ReadU32(c.SP + 300u);
		c.T4 = 255u;
		c.V1 = c.T4 - c.T3;
		long l2 = (long)(int)c.V1 * (long)(int)c.S0;
		c.LO = (uint)l2;
		c.HI = (uint)(l2 >> 32);
		c.V1 = c.LO;
		c.T3 = m.ReadU32(c.SP + 332u);
		long l3 = (long)(int)c.V1 * (long)(int)c.T3;
		c.LO = (uint)l3;
		c.HI = (uint)(l3 >> 32);
		c.T3 = m.ReadU32(c.SP + 304u);
		c.T5 = c.HI;
		c.A1 = c.T4 - c.T3;
		long l4 = (long)(int)c.A1 * (long)(int)c.S0;
		c.LO = (uint)l4;
		c.HI = (uint)(l4 >> 32);
		c.A1 = c.LO;
		c.T3 = m.ReadU32(c.SP + 336u);
		long l5 = (long)(int)c.T3 * (long)(int)c.S0;
		c.LO = (uint)l5;
		c.HI = (uint)(l5 >> 32);
		c.T0 = c.LO;
		c.T3 = m.ReadU32(c.SP + 332u);
		long l6 = (long)(int)c.A1 * (long)(int)c.T3;
		c.LO = (uint)l6;
		c.HI = (uint)(l6 >> 32);
		c.A0 = m.ReadU32(c.SP + 388u);
		c.T4 = m.ReadU32(c.SP + 304u);
		c.V0 = c.T5 + c.V1;
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V1 = (uint)((int)c.V1 >> 31);
		c.V0 = c.V0 - c.V1;
		c.A2 = c.HI;
		c.A3 = c.A2 + c.A1;
		c.A3 = (uint)((int)c.A3 >> 3);
		long l7 = (long)(int)c.T0 * (long)(int)c.T3;
		c.LO = (uint)l7;
		c.HI = (uint)(l7 >> 32);
		c.A1 = (uint)((int)c.A1 >> 31);
		c.A3 = c.A3 - c.A1;
		c.A3 = c.T4 + c.A3;
		c.T3 = m.ReadU32(c.SP + 300u);
		// FP packs the results into bits 0-7, 8-15 and 16-23 with bit 25 set. SP+312 holds the
		// same lanes halved, also with bit 25.
		c.T4 = 33554432u;
		c.S1 = c.T3 + c.V0;
		c.V0 = c.A3 << 8;
		c.V0 = c.S1 | c.V0;
		c.A3 = (uint)((int)c.A3 >> 1);
		c.A3 = c.A3 << 8;
		c.T3 = m.ReadU32(c.SP + 308u);
		c.T2 = c.HI;
		c.A2 = c.T2 + c.T0;
		c.A2 = (uint)((int)c.A2 >> 3);
		c.T0 = (uint)((int)c.T0 >> 31);
		c.A2 = c.A2 - c.T0;
		c.A2 = c.T3 + c.A2;
		c.V1 = c.A2 << 16;
		c.V0 = c.V0 | c.V1;
		c.FP = c.V0 | c.T4;
		c.A1 = c.FP;
		c.V1 = (uint)((int)c.S1 >> 1);
		c.V1 = c.V1 | c.A3;
		c.A2 = (uint)((int)c.A2 >> 1);
		c.A2 = c.A2 << 16;
		c.V1 = c.V1 | c.A2;
		c.T3 = c.T4;
		c.V0 = (uint)(short)m.ReadU16(c.S4 + 4u);
		c.T4 = m.ReadU32(c.SP + 296u);
		c.T3 = c.V1 | c.T3;
		m.WriteU32(c.SP + 312u, c.T3);
		c.V0 = c.V0 + c.T4;
		c.S3 = c.V0 - c.T1;
		c.RA = 2147559348u;
		// The returned pointer receives S5, S3 (offset 4 + offset 8 - T1), 2 and the clamped
		// share.
		Dispatcher.Call(c, m, 2147995684u);
		c.T3 = 2u;
		m.WriteU16(c.V0, (ushort)c.S5);
		m.WriteU16(c.V0 + 2u, (ushort)c.S3);
		m.WriteU16(c.V0 + 4u, (ushort)c.T3);
		c.T4 = (uint)m.ReadU16(c.SP + 316u);
		m.WriteU16(c.V0 + 6u, (ushort)c.T4);
		// With b the signed offset-12 byte, S2 = S3 + floor(b/2). The block runs only when S2 is
		// below SP+320 and above SP+324 + b + floor(b/4).
		c.V1 = (uint)m.ReadU8(c.S4 + 12u);
		c.T3 = m.ReadU32(c.SP + 320u);
		c.T4 = m.ReadU32(c.SP + 324u);
		c.V1 = c.V1 << 24;
		c.S0 = (uint)((int)c.V1 >> 24);
		c.V0 = (uint)((int)c.V1 >> 25);
		c.S2 = c.S3 + c.V0;
		c.A0 = (uint)((int)c.S2 < (int)c.T3 ? 1 : 0);
		c.V0 = c.T4 + c.S0;
		c.V1 = (uint)((int)c.V1 >> 26);
		c.V0 = c.V0 + c.V1;
		c.V0 = (uint)((int)c.V0 < (int)c.S2 ? 1 : 0);
		c.A0 = c.A0 & c.V0;
		if (c.A0 != 0u) {
			c.A1 = m.ReadU32(c.SP + 340u);
			c.A0 = c.SP + 32u;
			c.RA = 2147559448u;
			// Fills the buffer at SP+32 from the accumulator. With A3 zero, A2 = S5 -
			// (2147921988's result + 4) and S1 = S5 - 2; otherwise A2 = S5 + 4 and S1 = S5 + 2.
			Dispatcher.Call(c, m, 2147556272u);
			c.T3 = m.ReadU32(c.SP + 396u);
			if (c.T3 == 0u) {
				c.A2 = c.S5 + 4u;
				c.A0 = m.ReadU32(c.SP + 392u);
				c.A1 = c.SP + 32u;
				c.A2 = 1u;
				c.A3 = 0u;
				c.RA = 2147559492u;
				Dispatcher.Call(c, m, 2147921988u);
				c.V0 = c.V0 + 4u;
				c.A2 = c.S5 - c.V0;
				c.S1 = c.S5 - 2u;
			} else {
				c.A2 = c.S5 + 4u;
				c.S1 = c.S5 + 2u;
			}
			// For 2147921728, offset 20 of the block takes the halved packed value, stack slots
			// 16, 20 and 24 carry 1, the signed offset-11 byte and 0, and A3 is S2.
			c.A0 = m.ReadU32(c.SP + 392u);
			c.T4 = m.ReadU32(c.SP + 312u);
			c.A1 = c.SP + 32u;
			m.WriteU32(c.A0 + 20u, c.T4);
			c.T3 = 1u;
			m.WriteU32(c.SP + 16u, c.T3);
			c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 11u);
			c.A3 = c.S2;
			m.WriteU32(c.SP + 24u, 0u);
			m.WriteU32(c.SP + 20u, c.V0);
			c.RA = 2147559548u;
			Dispatcher.Call(c, m, 2147921728u);
			c.A0 = m.ReadU32(c.SP + 388u);
			c.A1 = c.FP;
			c.RA = 2147559560u;
			// A second buffer from 2147995684, using FP, gets S1, S3, 2 and 1.
			Dispatcher.Call(c, m, 2147995684u);
			c.T4 = 2u;
			c.T3 = 1u;
			m.WriteU16(c.V0, (ushort)c.S1);
			m.WriteU16(c.V0 + 2u, (ushort)c.S3);
			m.WriteU16(c.V0 + 4u, (ushort)c.T4);
			m.WriteU16(c.V0 + 6u, (ushort)c.T3);
			// The next bound becomes S2 - b - signed offset-10 byte, so the next extra entry must
			// sit lower by more than that gap.
			c.V1 = (uint)(sbyte)m.ReadU8(c.S4 + 10u);
			c.V0 = c.S2 - c.S0;
			c.V0 = c.V0 - c.V1;
			m.WriteU32(c.SP + 320u, c.V0);
		}
		// On the last step only, 2147921040 gets the SP+328 address and SP+324. A2 is S5 + 3 with
		// A3 nonzero, or otherwise S5 - (2147921212's result + 2).
		if (c.S6 == c.S7) {
			c.T4 = m.ReadU32(c.SP + 396u);
			if (c.T4 != 0u) {
				c.A2 = c.S5 + 3u;
			} else {
				c.A2 = c.S5 + 3u;
				c.A0 = m.ReadU32(c.SP + 392u);
				c.A1 = m.ReadU32(c.SP + 328u);
				c.A2 = 1u;
				c.RA = 2147559640u;
				Dispatcher.Call(c, m, 2147921212u);
				c.V0 = c.V0 + 2u;
				c.A2 = c.S5 - c.V0;
			}
			c.A0 = m.ReadU32(c.SP + 392u);
			c.T3 = m.ReadU32(c.SP + 312u);
			c.A1 = m.ReadU32(c.SP + 328u);
			c.A3 = m.ReadU32(c.SP + 324u);
			m.WriteU32(c.A0 + 20u, c.T3);
			c.T4 = 1u;
			m.WriteU32(c.SP + 16u, c.T4);
			c.RA = 2147559680u;
			Dispatcher.Call(c, m, 2147921040u);
		}
		// Advances the accumulator by one step and S6 by one, then polls interrupts once per pass.
		c.T3 = m.ReadU32(c.SP + 340u);
		c.T4 = m.ReadU32(c.SP + 288u);
		c.S6 = c.S6 + 1u;
		c.T3 = c.T3 + c.T4;
		m.WriteU32(c.SP + 340u, c.T3);
		Irq.Poll(c, m);
	}
	// Both loop exits restore the saved registers and release the frame.
	c.RA = m.ReadU32(c.SP + 380u);
	c.FP = m.ReadU32(c.SP + 376u);
	c.S7 = m.ReadU32(c.SP + 372u);
	c.S6 = m.ReadU32(c.SP + 368u);
	c.S5 = m.ReadU32(c.SP + 364u);
	c.S4 = m.ReadU32(c.SP + 360u);
	c.S3 = m.ReadU32(c.SP + 356u);
	c.S2 = m.ReadU32(c.SP + 352u);
	c.S1 = m.ReadU32(c.SP + 348u);
	c.S0 = m.ReadU32(c.SP + 344u);
	c.SP = c.SP + 384u;
}
}
}
