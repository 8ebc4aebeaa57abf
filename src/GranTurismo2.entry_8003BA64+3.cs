/*
 * The methods run MIPS-style routines on a shared CpuContext register set and an IMemory address
 * space, passing arguments and results in registers such as A0 and V0. Other routines are reached
 * through Dispatcher.Call by address. entry_8003BA64 turns byte records into four 40-byte entries
 * of scaled halfwords and words. It then scales those entries by per-entry percentages, fills
 * seven global words only when several byte comparisons hold, and writes six pairs of halfwords
 * capped at 4096. entry_8003C12C picks arguments through a 13-entry jump table and then runs a
 * fixed call chain that includes entry_8003BA64. entry_8003C180 and entry_8003C184 resume that
 * chain partway, inside the stack frame entry_8003C12C has already built.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Dispatch = RecompOne.Runtime.Dispatch;
using Interrupts = RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static unsafe partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003BA64(CpuContext c, IMemory m) {
		// Opens a 96-byte frame that saves RA and S0–S7 at SP+56..88. The dispatched callees may
		// overwrite these registers, and the saved copies are restored before returning.
		c.SP = c.SP - 96u;
		m.WriteU32(c.SP + 88u, c.RA);
		m.WriteU32(c.SP + 84u, c.S7);
		m.WriteU32(c.SP + 80u, c.S6);
		m.WriteU32(c.SP + 76u, c.S5);
		m.WriteU32(c.SP + 72u, c.S4);
		m.WriteU32(c.SP + 68u, c.S3);
		m.WriteU32(c.SP + 64u, c.S2);
		m.WriteU32(c.SP + 60u, c.S1);
		m.WriteU32(c.SP + 56u, c.S0);
		// Each Dispatcher.Call is preceded by loading RA with the address of the instruction after
		// the call, as the callee expects.
		c.RA = 0x8003BA90;
		Dispatch.Dispatcher.Call(c, m, 0x8003B7B8);
		// Loop setup: S3 counts entries, S5 points at a table of 16-byte source records, S1 at the
		// first 40-byte destination entry, and S2 and S4 hold multipliers.
		c.S3 = (uint)0x0;
		c.V0 = 0x800B0000;
		c.S6 = c.V0 - 27388;
		c.V0 = 0x80040000;
		c.S5 = c.V0 + 28252;
		// Taking HI of a product with S2 (0x51EB851F) and shifting right by 5 divides a
		// nonnegative value by 100. Doing the same with S4 (0x66666667) and a shift of 2 divides
		// by 10.
		c.S2 = (uint)0x51EB0000;
		c.S2 = c.S2 | 34079;
		c.S4 = (uint)0x66660000;
		c.S4 = c.S4 | 26215;
		c.V0 = 0x801D0000;
		c.S1 = c.V0 - 31088;
		// loop
		while(true) {
			// Runs for S3 = 0..3. On exit V0 holds 0x801D0000, which the second loop uses to form
			// its base.
			c.V0 = (uint)( (int)c.S3 < (int)(uint)0x4 ? 1 : 0 );
			if(c.V0 == 0) {
				c.V0 = 0x801D0000;
				break;
			}
			c.V0 = 0x801D0000;
			// The same byte is read on every pass and handed to 0x80060E94. The routine's result
			// is treated as a pointer whose halfword at +8 is tested for bit value 4.
			c.A0 = (uint)m.ReadU8((uint)(int)c.S6 + 23852);
			c.S0 = c.S3;
			c.RA = 0x8003BAD4;
			Dispatch.Dispatcher.Call(c, m, 0x80060E94);
			c.V0 = (uint)m.ReadU16((uint)(int)c.V0 + 8);
			c.V0 = c.V0 & 4;
			// When the bit is clear, record S3 is used (offset S3*16). When it is set, record 4
			// (offset 64) is used for every entry, and the shift of S3 is overwritten.
			if(c.V0 == 0) {
				c.S0 = c.S0 << 4;
			} else {
				c.S0 = c.S0 << 4;
				c.S0 = 0x4;
				c.S0 = c.S0 << 4;
			}
			c.S0 = c.S0 + c.S5;
			// Record byte 3 times 4096, divided by 100, goes to entry+8. For example, 50 gives
			// 204800, then 2048.
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 3);
			c.V0 = c.V0 << 12;
			long a = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)a;
			c.HI = (uint)((ulong)a >> 32);
			c.A0 = (uint)0x1000;
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 8, (ushort)c.V0);
			// Bytes 7 and 8 are moved into the upper halfword and stored as full words at entry+16
			// and entry+20.
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 7);
			c.V0 = c.V0 << 16;
			m.WriteU32((uint)(int)c.S1 + 16, c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 8);
			c.V0 = c.V0 << 16;
			m.WriteU32((uint)(int)c.S1 + 20, c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 6);
			// The shift-add chain computes byte6 * 2276 (9, 72, 71, 568, 569, 2276). For example,
			// 2 gives 4552. It is passed as A1, with A0 = 0x1000 from earlier and A2 = 0, and the
			// call's V0 is stored at entry+14.
			c.A2 = (uint)0x0;
			c.A1 = c.V0 << 3;
			c.A1 = c.A1 + c.V0;
			c.A1 = c.A1 << 3;
			c.A1 = c.A1 - c.V0;
			c.A1 = c.A1 << 3;
			c.A1 = c.A1 + c.V0;
			c.A1 = c.A1 << 2;
			c.RA = 0x8003BB5C;
			Dispatch.Dispatcher.Call(c, m, 0x80075E90);
			// V1 becomes 0x64000 = 409600 = 100 * 4096, so entry+0 = 409600 / byte0. For example,
			// 100 gives 4096 and 200 gives 2048.
			c.V1 = (uint)0x60000;
			m.WriteU16((uint)(int)c.S1 + 14, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 0);
			c.V1 = c.V1 | 16384;
			// A zero byte0 skips the division, so LO keeps whatever the last multiply or call left
			// in it.
			if(c.V0 != 0) {
				// Guards the single int quotient that would throw OverflowException in C#, and
				// gives fixed LO and HI values instead.
				if(c.V1 == 0x80000000 && c.V0 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.V1 / (int)c.V0 );
					c.HI = (uint)( (int)c.V1 % (int)c.V0 );
				}
			}
			c.V1 = c.LO;
			m.WriteU16((uint)(int)c.S1 + 0, (ushort)c.V1);
			// Byte 1 gets the same ×4096/100 scaling into entry+2.
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 1);
			c.V0 = c.V0 << 12;
			long b = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)b;
			c.HI = (uint)((ulong)b >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 2, (ushort)c.V0);
			// (byte2 - 100) * 1138 is built by shift-add and stored as a word at entry+4. For
			// example, 110 gives 11380 and 90 gives -11380 through unsigned wraparound.
			c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 2);
			c.V1 = c.V1 - 100;
			c.V0 = c.V1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 1;
			m.WriteU32((uint)(int)c.S1 + 4, c.V0);
			// Bytes 4, 5, 14, 9, 10 and 12 each get ×4096/100 into the halfwords at +10, +12, +36,
			// +24, +26 and +30.
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 4);
			c.V0 = c.V0 << 12;
			long e = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)e;
			c.HI = (uint)((ulong)e >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 10, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 5);
			c.V0 = c.V0 << 12;
			long f = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)f;
			c.HI = (uint)((ulong)f >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 12, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 14);
			c.V0 = c.V0 << 12;
			long g = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)g;
			c.HI = (uint)((ulong)g >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 36, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 9);
			c.V0 = c.V0 << 12;
			long h = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)h;
			c.HI = (uint)((ulong)h >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 24, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 10);
			c.V0 = c.V0 << 12;
			long i = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)i;
			c.HI = (uint)((ulong)i >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 26, (ushort)c.V0);
			// Byte 11 uses S4 and a shift of 2, so it is ×4096/10 into +28. For example, 5 gives
			// 2048.
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 11);
			c.V0 = c.V0 << 12;
			long p = (long)(int)c.V0 * (long)(int)c.S4;
			c.LO = (uint)p;
			c.HI = (uint)((ulong)p >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 2 );
			m.WriteU16((uint)(int)c.S1 + 28, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 12);
			c.V0 = c.V0 << 12;
			long r = (long)(int)c.V0 * (long)(int)c.S2;
			c.LO = (uint)r;
			c.HI = (uint)((ulong)r >> 32);
			c.V1 = c.HI;
			c.V0 = (uint)( (int)c.V1 >> 5 );
			m.WriteU16((uint)(int)c.S1 + 30, (ushort)c.V0);
			// Byte 13 is ×4096/10 and stored as a word at +32. Subtracting V1>>31 adds one for
			// negative products, so quotients round toward zero; for byte inputs that term is 0.
			c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 13);
			c.V1 = c.V1 << 12;
			long s = (long)(int)c.V1 * (long)(int)c.S4;
			c.LO = (uint)s;
			c.HI = (uint)((ulong)s >> 32);
			c.S3 = c.S3 + 1;
			c.V1 = (uint)( (int)c.V1 >> 31 );
			c.A3 = c.HI;
			c.V0 = (uint)( (int)c.A3 >> 2 );
			c.V0 = c.V0 - c.V1;
			m.WriteU32((uint)(int)c.S1 + 32, c.V0);
			// Advances to the next 40-byte entry.
			c.S1 = c.S1 + 40;
			// Gives the runtime's interrupt polling a turn on each pass of the loop.
			Interrupts.Irq.Poll(c, m);
		}
		// A second pass over the same four entries. A3 = 0x801D0000 - 26464 comes from the V0 left
		// by the first loop, and A1 restarts at entry 0.
		c.S3 = (uint)0x0;
		c.A3 = c.V0 - 26464;
		c.A2 = (uint)0x51EB0000;
		c.A2 = c.A2 | 34079;
		c.V0 = 0x801D0000;
		c.A1 = c.V0 - 31088;
		// loop
		while(true) {
			c.V0 = (uint)( (int)c.S3 < (int)(uint)0x4 ? 1 : 0 );
			if(c.V0 == 0) {
				c.A0 = c.S3 + c.A3;
				break;
			}
			c.A0 = c.S3 + c.A3;
			// Byte base+12+S3 is clamped to 1..100: zero and anything above 100 become 100. For
			// example, 0 gives 100, 150 gives 100, and 75 stays 75.
			c.V1 = (uint)m.ReadU8(c.A0 + 12);
			if(c.V1 != 0) {
				c.V0 = (uint)( (int)c.V1 < (int)101 ? 1 : 0 );
			} else {
				c.V0 = (uint)( (int)c.V1 < (int)101 ? 1 : 0 );
				c.V1 = (uint)0x64;
				c.V0 = (uint)( (int)c.V1 < (int)101 ? 1 : 0 );
			}
			if(c.V0 != 0) {
				c.V1 = c.V1 << 12;
			} else {
				c.V1 = c.V1 << 12;
				c.V1 = (uint)0x64;
				c.V1 = c.V1 << 12;
			}
			// The clamped value times 4096, divided by 100, goes to entry+38. For example, 75
			// gives 3072.
			long v = (long)(int)c.V1 * (long)(int)c.A2;
			c.LO = (uint)v;
			c.HI = (uint)((ulong)v >> 32);
			c.V1 = (uint)( (int)c.V1 >> 31 );
			c.T7 = c.HI;
			c.V0 = (uint)( (int)c.T7 >> 5 );
			c.V0 = c.V0 - c.V1;
			m.WriteU16(c.A1 + 38, (ushort)c.V0);
			// Byte base+16+S3 gets the same clamp, so the divisor below is never zero.
			c.A0 = (uint)m.ReadU8(c.A0 + 16);
			if(c.A0 != 0) {
				c.V0 = (uint)( (int)c.A0 < (int)101 ? 1 : 0 );
			} else {
				c.V0 = (uint)( (int)c.A0 < (int)101 ? 1 : 0 );
				c.A0 = (uint)0x64;
				c.V0 = (uint)( (int)c.A0 < (int)101 ? 1 : 0 );
			}
			if(c.V0 == 0) {
				c.A0 = (uint)0x64;
			}
			// entry+0 is read as a signed halfword, multiplied by 100 through shift-add (3, 24,
			// 25, 100), then divided by the clamped byte. For example, 4096 with 80 gives 5120,
			// and 100 leaves the value unchanged.
			c.V1 = (uint)(int)(short)m.ReadU16(c.A1 + 0);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			if(c.A0 != 0) {
				if(c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.V0 / (int)c.A0 );
					c.HI = (uint)( (int)c.V0 % (int)c.A0 );
				}
			}
			c.V0 = c.LO;
			c.S3 = c.S3 + 1;
			m.WriteU16(c.A1 + 0, (ushort)c.V0);
			c.A1 = c.A1 + 40;
			Interrupts.Irq.Poll(c, m);
		}
		// Seven words at 0x80040000+28488..28512 are cleared first. When any test below fails,
		// they therefore read as zero instead of keeping older values.
		c.S1 = 0x80040000;
		c.S5 = 0x80040000;
		c.S6 = 0x80040000;
		c.S2 = 0x80040000;
		c.S7 = 0x80040000;
		c.S3 = 0x80040000;
		c.V0 = 0x801D0000;
		c.S0 = c.V0 - 26464;
		m.WriteU32((uint)(int)c.S1 + 28488, (uint)0x0);
		m.WriteU32((uint)(int)c.S5 + 28492, (uint)0x0);
		m.WriteU32((uint)(int)c.S6 + 28496, (uint)0x0);
		m.WriteU32((uint)(int)c.S2 + 28500, (uint)0x0);
		m.WriteU32((uint)(int)c.S7 + 28504, (uint)0x0);
		m.WriteU32((uint)(int)c.S3 + 28508, (uint)0x0);
		// Byte 29 of the record at 0x801D0000 - 26464 must be nonzero, or the whole fill is
		// skipped.
		c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 29);
		c.S4 = 0x80040000;
		if(c.V0 == 0) {
			m.WriteU32((uint)(int)c.S4 + 28512, (uint)0x0);
		} else {
			m.WriteU32((uint)(int)c.S4 + 28512, (uint)0x0);
			c.V0 = 0x800B0000;
			// The byte at 0x800B0000 - 3536 selects a pointer through 0x80060E94. The fill
			// continues only when bit value 4 of the halfword at its +8 is clear.
			c.A0 = (uint)m.ReadU8((uint)(int)c.V0 - 3536);
			c.RA = 0x8003BDC8;
			Dispatch.Dispatcher.Call(c, m, 0x80060E94);
			c.V0 = (uint)m.ReadU16((uint)(int)c.V0 + 8);
			c.V0 = c.V0 & 4;
			if(c.V0 == 0) {
				// Requires byte34 < byte29, byte35 < byte30 and byte31 < byte30, all as signed
				// compares. The third test reuses byte30, which is still in V1.
				c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 34);
				c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 29);
				c.V0 = (uint)( (int)c.V0 < (int)c.V1 ? 1 : 0 );
				if(c.V0 != 0) {
					c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 35);
					c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 30);
					c.V0 = (uint)( (int)c.V0 < (int)c.V1 ? 1 : 0 );
					if(c.V0 != 0) {
						c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 31);
						c.V0 = (uint)( (int)c.V0 < (int)c.V1 ? 1 : 0 );
						if(c.V0 == 0) {
							c.A3 = (uint)0x51EB0000;
						} else {
							// Results: 28488 = byte29*10000, 28492 = byte30*4096/100, 28496 =
							// (100-byte31)*4096/100, 28500 = -byte32*10000, 28504 =
							// byte33*4096/100, 28508 = byte34*10000, 28512 = byte35*4096/100. For
							// example, byte29 = 3 gives 30000.
							c.A3 = (uint)0x51EB0000;
							c.A2 = (uint)m.ReadU8((uint)(int)c.S0 + 30);
							c.A3 = c.A3 | 34079;
							c.A2 = c.A2 << 12;
							long x = (long)(int)c.A2 * (long)(int)c.A3;
							c.LO = (uint)x;
							c.HI = (uint)((ulong)x >> 32);
							c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 29);
							c.A0 = (uint)0x64;
							// ×10000 by shift-add: 5, 40, 39, 624, 625, 10000.
							c.V0 = c.V1 << 2;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 3;
							c.V0 = c.V0 - c.V1;
							c.V0 = c.V0 << 4;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 4;
							m.WriteU32((uint)(int)c.S1 + 28488, c.V0);
							c.V0 = (uint)m.ReadU8((uint)(int)c.S0 + 31);
							c.T2 = c.HI;
							// 100 - byte31 is negative when byte31 > 100. The later subtraction of
							// A0>>31 rounds toward zero, so 110 gives -40960/100 = -409.
							c.A0 = c.A0 - c.V0;
							c.A0 = c.A0 << 12;
							long @as = (long)(int)c.A0 * (long)(int)c.A3;
							c.LO = (uint)@as;
							c.HI = (uint)((ulong)@as >> 32);
							c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 32);
							c.A1 = (uint)m.ReadU8((uint)(int)c.S0 + 33);
							c.V1 = (uint)0x0 - c.V1;
							c.V0 = c.V1 << 2;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 3;
							c.V0 = c.V0 - c.V1;
							c.V0 = c.V0 << 4;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 4;
							c.T1 = c.HI;
							c.A1 = c.A1 << 12;
							m.WriteU32((uint)(int)c.S2 + 28500, c.V0);
							long at = (long)(int)c.A1 * (long)(int)c.A3;
							c.LO = (uint)at;
							c.HI = (uint)((ulong)at >> 32);
							c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 34);
							c.A2 = (uint)( (int)c.A2 >> 31 );
							c.V0 = c.V1 << 2;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 3;
							c.V0 = c.V0 - c.V1;
							c.V0 = c.V0 << 4;
							c.V0 = c.V0 + c.V1;
							c.V0 = c.V0 << 4;
							m.WriteU32((uint)(int)c.S3 + 28508, c.V0);
							c.V1 = (uint)m.ReadU8((uint)(int)c.S0 + 35);
							c.T0 = c.HI;
							c.V1 = c.V1 << 12;
							c.V0 = (uint)( (int)c.T2 >> 5 );
							long by = (long)(int)c.V1 * (long)(int)c.A3;
							c.LO = (uint)by;
							c.HI = (uint)((ulong)by >> 32);
							c.V0 = c.V0 - c.A2;
							c.A0 = (uint)( (int)c.A0 >> 31 );
							m.WriteU32((uint)(int)c.S5 + 28492, c.V0);
							c.V0 = (uint)( (int)c.T1 >> 5 );
							c.V0 = c.V0 - c.A0;
							c.A1 = (uint)( (int)c.A1 >> 31 );
							m.WriteU32((uint)(int)c.S6 + 28496, c.V0);
							c.V0 = (uint)( (int)c.T0 >> 5 );
							c.V0 = c.V0 - c.A1;
							c.V1 = (uint)( (int)c.V1 >> 31 );
							m.WriteU32((uint)(int)c.S7 + 28504, c.V0);
							c.A3 = c.HI;
							c.V0 = (uint)( (int)c.A3 >> 5 );
							c.V0 = c.V0 - c.V1;
							m.WriteU32((uint)(int)c.S4 + 28512, c.V0);
						}
					}
				}
			}
		}
		// Final loop setup: A3 is a word multiplier read from 0x801D0000 - 31376, A0 is 409600,
		// and T4 is the cap 4096. A1, A2 and T0–T3 point at six halfword slots at 28080..28100,
		// spaced 4 bytes apart.
		c.S3 = (uint)0x0;
		c.T6 = 0x80040000;
		c.T5 = c.T6 + 28372;
		c.V0 = 0x801D0000;
		c.A3 = m.ReadU32(c.V0 - 31376);
		c.A0 = (uint)0x60000;
		c.A0 = c.A0 | 16384;
		c.T4 = (uint)0x1000;
		c.V0 = 0x80040000;
		c.T3 = c.V0 + 28100;
		c.V0 = 0x80040000;
		c.T2 = c.V0 + 28096;
		c.V0 = 0x80040000;
		c.T1 = c.V0 + 28092;
		c.V0 = 0x80040000;
		c.T0 = c.V0 + 28088;
		c.V0 = 0x80040000;
		c.A2 = c.V0 + 28084;
		c.V0 = 0x80040000;
		c.A1 = c.V0 + 28080;
		// loop
		while(true) {
			// Two passes. Each slot pointer moves 2 bytes per pass, so halfwords +0 and +2 of each
			// slot are written.
			c.V0 = (uint)( (int)c.S3 < (int)(uint)0x2 ? 1 : 0 );
			if(c.V0 == 0) {
				break;
			}
			// T6 and T5 never advance, so both passes read the same six bytes at 28372..28377 and
			// compute the same values.
			c.V0 = (uint)m.ReadU8(c.T6 + 28372);
			// The divisor is the low word of byte*A3. If the product is zero, the division is
			// skipped and LO already holds 0, so the slot gets 0. For example, a product of 100
			// gives 4096 and 200 gives 2048.
			long @do = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)@do;
			c.HI = (uint)((ulong)@do >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.A1 + 0, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8(c.T5 + 1);
			long id = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)id;
			c.HI = (uint)((ulong)id >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.A2 + 0, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8(c.T5 + 2);
			long @if = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)@if;
			c.HI = (uint)((ulong)@if >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.T0 + 0, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8(c.T5 + 3);
			long @in = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)@in;
			c.HI = (uint)((ulong)@in >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.T1 + 0, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8(c.T5 + 4);
			long @is = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)@is;
			c.HI = (uint)((ulong)@is >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.T2 + 0, (ushort)c.V0);
			c.V0 = (uint)m.ReadU8(c.T5 + 5);
			long ms = (long)(int)c.V0 * (long)(int)c.A3;
			c.LO = (uint)ms;
			c.HI = (uint)((ulong)ms >> 32);
			c.V1 = c.LO;
			if(c.V1 != 0) {
				if(c.A0 == 0x80000000 && c.V1 == uint.MaxValue)
				{
					c.LO = 0x80000000;
					c.HI = (uint)0x0;
				} else
				{
					c.LO = (uint)( (int)c.A0 / (int)c.V1 );
					c.HI = (uint)( (int)c.A0 % (int)c.V1 );
				}
			}
			c.V0 = c.LO;
			m.WriteU16(c.T3 + 0, (ushort)c.V0);
			// Each stored value, read back as a signed halfword, is replaced by 4096 when it is
			// 4097 or more. For example, a product of 50 gives 8192, which becomes 4096.
			c.V0 = (uint)(int)(short)m.ReadU16(c.A1 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.A1 + 0, (ushort)c.T4);
			}
			c.V0 = (uint)(int)(short)m.ReadU16(c.A2 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.A2 + 0, (ushort)c.T4);
			}
			c.V0 = (uint)(int)(short)m.ReadU16(c.T0 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.T0 + 0, (ushort)c.T4);
			}
			c.V0 = (uint)(int)(short)m.ReadU16(c.T1 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.T1 + 0, (ushort)c.T4);
			}
			c.V0 = (uint)(int)(short)m.ReadU16(c.T2 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.T2 + 0, (ushort)c.T4);
			}
			c.V0 = (uint)(int)(short)m.ReadU16(c.T3 + 0);
			c.V0 = (uint)( (int)c.V0 < (int)4097 ? 1 : 0 );
			if(c.V0 == 0) {
				m.WriteU16(c.T3 + 0, (ushort)c.T4);
			}
			c.T3 = c.T3 + 2;
			c.T2 = c.T2 + 2;
			c.T1 = c.T1 + 2;
			c.T0 = c.T0 + 2;
			c.A2 = c.A2 + 2;
			c.A1 = c.A1 + 2;
			c.S3 = c.S3 + 1;
			Interrupts.Irq.Poll(c, m);
		}
		// Restores RA and S0–S7 from the frame and pops its 96 bytes.
		c.RA = m.ReadU32(c.SP + 88);
		c.S7 = m.ReadU32(c.SP + 84);
		c.S6 = m.ReadU32(c.SP + 80);
		c.S5 = m.ReadU32(c.SP + 76);
		c.S4 = m.ReadU32(c.SP + 72);
		c.S3 = m.ReadU32(c.SP + 68);
		c.S2 = m.ReadU32(c.SP + 64);
		c.S1 = m.ReadU32(c.SP + 60);
		c.S0 = m.ReadU32(c.SP + 56);
		c.SP = c.SP + 96;
    }

    /// <summary>
    /// Builds a 24-byte frame with RA at SP+20 and S0 at SP+16. It then uses a selector byte to
    /// choose A0 and S0 through a jump table and runs a fixed call chain. The entry_8003C180 and
    /// entry_8003C184 bodies reuse this frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003C12C(CpuContext c, IMemory m) {
		c.SP = c.SP - 24u;
		c.A0 = (uint)0x0;
		c.V0 = 0x801D0000;
		c.V0 = c.V0 - 26400;
		// The selector is the byte at +10 of 0x801D0000 - 26400 + 0xBF7C.
		c.V1 = (uint)0xBF7C;
		c.V0 = c.V0 + c.V1;
		m.WriteU32(c.SP + 20, c.RA);
		m.WriteU32(c.SP + 16, c.S0);
		c.V1 = (uint)m.ReadU8(c.V0 + 10);
		// An unsigned compare, so any value of 13 or more skips the table and leaves A0 = 0 and S0
		// = 0.
		c.V0 = (uint)( c.V1 < 13 ? 1 : 0 );
		if(c.V0 == 0) {
			c.S0 = c.A0;
		} else {
			c.S0 = c.A0;
			// A table of 13 words at 0x80040000+27740 is indexed by selector*4. For example,
			// selector 2 reads the word at +8.
			c.V0 = 0x80040000;
			c.V0 = c.V0 + 27740;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = m.ReadU32(c.V1);
			// Known target addresses set A0 and S0 here. Any other target is dispatched directly,
			// and this method returns without popping the frame or restoring RA and S0, so that
			// target must do it.
			switch(c.V0) {
				// S0 = -1 makes the nonnegative test below skip 0x8003B69C.
				case 0x8003C180:
					c.A0 = (uint)0x1;
					c.S0 = 0xFFFFFFFF;
					break;
				case 0x8003C184:
					c.S0 = 0xFFFFFFFF;
					break;
				// The sign-extended byte 7 goes to 0x8003B73C, whose V0 becomes A0 for 0x80041E4C.
				// The zero-extended byte 3 becomes S0, which is never negative, so 0x8003B69C
				// always runs in this case.
				case 0x8003C18C:
					c.S0 = 0x801D0000;
					c.S0 = c.S0 - 26400;
					c.V0 = (uint)0xBF7C;
					c.S0 = c.S0 + c.V0;
					c.A0 = (uint)(int)(sbyte)m.ReadU8(c.S0 + 7);
					c.RA = 0x8003C1A8;
					Dispatch.Dispatcher.Call(c, m, 0x8003B73C);
					c.A0 = c.V0;
					c.S0 = (uint)m.ReadU8(c.S0 + 3);
					break;
				// Continues with the A0 = 0 and S0 = 0 set above.
				case 0x8003C1B0:
					break;
				default:
					Dispatch.Dispatcher.Call(c, m, c.V0);
					return;
			}
		}
		c.RA = 0x8003C1B8;
		Dispatch.Dispatcher.Call(c, m, 0x80041E4C);
		// Signed test: S0 = -1 skips the call, and any value from 0 upward is passed as A0.
		if((int)c.S0 >= 0) {
			c.A0 = c.S0;
			c.RA = 0x8003C1C8;
			Dispatch.Dispatcher.Call(c, m, 0x8003B69C);
		}
		// Passes A0 = 1 to 0x8003BA64, the entry_8003BA64 routine, and then runs the remaining
		// fixed calls.
		c.A0 = (uint)0x1;
		c.RA = 0x8003C1D0;
		Dispatch.Dispatcher.Call(c, m, 0x8003BA64);
		c.RA = 0x8003C1D8;
		Dispatch.Dispatcher.Call(c, m, 0x8003C3F4);
		c.RA = 0x8003C1E0;
		// 0x80012410 runs only when 0x80012378 returns a nonzero V0.
		Dispatch.Dispatcher.Call(c, m, 0x80012378);
		if(c.V0 != 0) {
			c.RA = 0x8003C1F0;
			Dispatch.Dispatcher.Call(c, m, 0x80012410);
		}
		// Restores RA and S0 from the frame and pops its 24 bytes.
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes the entry_8003C12C chain at a jump-table target, without a prologue. It relies on
    /// the 24-byte frame already holding RA at SP+20 and S0 at SP+16. It sets A0 = 1 and S0 = -1,
    /// so 0x8003B69C is skipped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003C180(CpuContext c, IMemory m) {
		c.A0 = (uint)0x1;
		c.S0 = 0xFFFFFFFF;
		c.RA = 0x8003C1B8;
		Dispatch.Dispatcher.Call(c, m, 0x80041E4C);
		if((int)c.S0 >= 0) {
			c.A0 = c.S0;
			c.RA = 0x8003C1C8;
			Dispatch.Dispatcher.Call(c, m, 0x8003B69C);
		}
		c.A0 = (uint)0x1;
		c.RA = 0x8003C1D0;
		Dispatch.Dispatcher.Call(c, m, 0x8003BA64);
		c.RA = 0x8003C1D8;
		Dispatch.Dispatcher.Call(c, m, 0x8003C3F4);
		c.RA = 0x8003C1E0;
		Dispatch.Dispatcher.Call(c, m, 0x80012378);
		if(c.V0 != 0) {
			c.RA = 0x8003C1F0;
			Dispatch.Dispatcher.Call(c, m, 0x80012410);
		}
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same resumed chain, setting only S0 = -1, so 0x8003B69C is skipped. A0 is whatever the
    /// caller left; entry_8003C12C leaves 0 there before its table lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003C184(CpuContext c, IMemory m) {
		c.S0 = 0xFFFFFFFF;
		c.RA = 0x8003C1B8;
		Dispatch.Dispatcher.Call(c, m, 0x80041E4C);
		if((int)c.S0 >= 0) {
			c.A0 = c.S0;
			c.RA = 0x8003C1C8;
			Dispatch.Dispatcher.Call(c, m, 0x8003B69C);
		}
		c.A0 = (uint)0x1;
		c.RA = 0x8003C1D0;
		Dispatch.Dispatcher.Call(c, m, 0x8003BA64);
		c.RA = 0x8003C1D8;
		Dispatch.Dispatcher.Call(c, m, 0x8003C3F4);
		c.RA = 0x8003C1E0;
		Dispatch.Dispatcher.Call(c, m, 0x80012378);
		if(c.V0 != 0) {
			c.RA = 0x8003C1F0;
			Dispatch.Dispatcher.Call(c, m, 0x80012410);
		}
		c.RA = m.ReadU32(c.SP + 20);
		c.S0 = m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
    }
}
