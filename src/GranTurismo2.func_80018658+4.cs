/*
 * Holds five routines that work on a CPU context and emulated memory, keeping register values in
 * memory and calling other routines through Dispatcher.Call by address. func_80018658 builds a
 * ten-step row of entries whose packed three-byte words blend toward 255 based on a signed level
 * halfword. The other four share one object that holds six 44-byte entries plus text buffers at
 * +88, +240 and +456. func_8001894C sets up the entries and marks the object inactive with -1 at
 * +588. func_80018A58 formats numbers into the entries, stores two maxima at +584 and +586, and
 * sets +588 to 0; func_80018E20 acts only while +588 is non-negative and then clears it, while
 * func_80018DFC resets +588 and each entry's +36 halfword.
 */
namespace Recompiled;

public static partial class GranTurismo2 {
	// ROM 0x80018658
	// rsp frame: 64, saved regs: FP RA S0 S1 S2 S3 S4 S5 S6 S7
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018658(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
		// The first argument is saved at SP+64 and the third at SP+72 because the argument
		// registers do not survive the dispatched calls. The fifth and sixth arguments are read
		// from SP+80 and SP+84, which lie in the caller's area just above this 64-byte frame.
		c.SP -= 64;
			m.WriteU32(c.SP + 52, c.S7);
			c.S7 = c.A1;
			m.WriteU32(c.SP + 40, c.S4);
			c.S4 = c.A3;
			m.WriteU32(c.SP + 64, c.A0);
			c.A0 += 4;
			m.WriteU32(c.SP + 36, c.S3);
			c.S3 = m.ReadU32(c.SP + 80);
			m.WriteU32(c.SP + 72, c.A2);
			c.V0 = c.A2 - 4;
			m.WriteU32(c.SP + 60, c.RA);
			m.WriteU32(c.SP + 56, c.FP);
			m.WriteU32(c.SP + 48, c.S6);
			m.WriteU32(c.SP + 44, c.S5);
			m.WriteU32(c.SP + 32, c.S2);
			m.WriteU32(c.SP + 28, c.S1);
			m.WriteU32(c.SP + 24, c.S0);
			// A0 was advanced by 4, so these stores land at original offsets +20 and +22: the
			// third argument minus 4, and the fourth argument. The call that follows gets the
			// advanced pointer, the unchanged second argument and the fifth argument.
			m.WriteU16(c.A0 + 16, (ushort)c.V0);
			m.WriteU16(c.A0 + 18, (ushort)c.S4);
			c.A2 = c.S3;
			c.RA = 2147583664;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590688);
			c.T1 = m.ReadU32(c.SP + 64);
			// This signed halfword at the object's start is the level. When it is negative, both
			// the block and the ten-step loop are skipped.
			c.V1 = (uint)(short)m.ReadU16(c.T1);
			if ((int)c.V1 >= 0) {
				c.T1 = m.ReadU32(c.SP + 84);
				// The block from here to the first dispatched call group runs only when the sixth
				// argument is negative.
				if ((int)c.T1 >= 0) {
					c.V0 = 8;
				} else {
				c.V0 = 8;
				// A0 = 8 - level, clamped at 0, is the blend step out of 8. For example, a level
				// of 3 gives 5, and a level of 9 gives -1, which is clamped to 0.
				c.A0 = c.V0 - c.V1;
				if ((int)c.A0 >= 0) {
					c.V0 = 144;
				} else {
				c.V0 = 144;
				c.A0 = 0;
				}
				// Each product is divided by 8 toward zero: 7 is added to negative products before
				// the arithmetic shift by 3.
				long _v1 = (long)(int)c.A0 * (long)(int)c.V0;
				c.LO = (uint)(_v1 & 0xFFFFFFFFL);
				c.HI = (uint)((_v1 >> 32) & 0xFFFFFFFFL);
				c.V1 = c.LO;
				if ((int)c.V1 >= 0) {
					c.V0 = 180;
				} else {
				c.V0 = 180;
				c.V1 += 7;
				}
				long _v2 = (long)(int)c.A0 * (long)(int)c.V0;
				c.LO = (uint)(_v2 & 0xFFFFFFFFL);
				c.HI = (uint)((_v2 >> 32) & 0xFFFFFFFFL);
				c.V0 = (uint)((int)c.V1 >> 3);
				c.A1 = c.LO;
				if ((int)c.A1 >= 0) {
					// The three values are 111+A0*144/8, 75+A0*180/8 and 45+A0*210/8. A0=0 gives
					// (111,75,45), A0=8 gives (255,255,255), and A0=4 gives (183,165,150).
					c.S2 = c.V0 + 111;
				} else {
				c.S2 = c.V0 + 111;
				c.A1 += 7;
				}
				c.V0 = 210;
				long _v3 = (long)(int)c.A0 * (long)(int)c.V0;
				c.LO = (uint)(_v3 & 0xFFFFFFFFL);
				c.HI = (uint)((_v3 >> 32) & 0xFFFFFFFFL);
				c.V0 = (uint)((int)c.A1 >> 3);
				c.V1 = c.LO;
				if ((int)c.V1 >= 0) {
					c.S1 = c.V0 + 75;
				} else {
				c.S1 = c.V0 + 75;
				c.V1 += 7;
				}
				c.V0 = (uint)((int)c.V1 >> 3);
				c.S0 = c.V0 + 45;
				c.A0 = c.S3;
				c.A1 = 2148728832;
				c.A1 -= 26560;
				c.RA = 2147583816;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336);
				// T0 is 0xFF9FFFFF, so the word at +12 has bits 21–22 cleared and then bit 21 set.
				c.T0 = 4288610304;
				c.T0 |= 65535;
				c.A0 = c.S3;
				c.A1 = 2148532224;
				c.A1 -= 31135;
				// The packed word is the first value, the second shifted by 8 and the third
				// shifted by 16, with 0x02000000 added. It is stored at +20 of the fifth-argument
				// object.
				c.V0 = c.S1 << 8;
				c.V0 = c.S2 | c.V0;
				c.V1 = c.S0 << 16;
				c.V0 = c.V0 | c.V1;
				c.A3 = 33554432;
				c.A2 = m.ReadU32(c.SP + 72);
				c.V0 = c.V0 | c.A3;
				m.WriteU32(c.A0 + 20, c.V0);
				c.V0 = 2097152;
				c.V1 = m.ReadU32(c.A0 + 12);
				c.A3 = c.S4;
				m.WriteU32(c.A0 + 16, c.S7);
				c.V1 = c.V1 & c.T0;
				c.V1 = c.V1 | c.V0;
				c.V0 = 1;
				m.WriteU32(c.A0 + 12, c.V1);
				// SP+16 is the fifth argument of the call below, and it is set to 1.
				m.WriteU32(c.SP + 16, c.V0);
				c.RA = 2147583908;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040);
				}
				// Loop state: S3 is the step index i from 0 to 9, FP is the blend target 255, S6
				// is the fourth argument minus 12, S5 is 24*i, and S4 starts at the third argument
				// and grows by 5 per step.
				c.S3 = 0;
				c.FP = 255;
				c.S6 = c.S4 - 12;
				c.S5 = c.S3;
				c.S4 = m.ReadU32(c.SP + 72);
				for (; ; ) {
					// The multiply-high by 0x66666667 with a shift by 2, minus the sign bit,
					// divides S5 by 10 toward zero. For example, i=3 gives 72/10 = 7.
					c.V0 = 1717960704;
					c.V0 |= 26215;
					long _v4 = (long)(int)c.S5 * (long)(int)c.V0;
					c.LO = (uint)(_v4 & 0xFFFFFFFFL);
					c.HI = (uint)((_v4 >> 32) & 0xFFFFFFFFL);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 2);
				c.T1 = m.ReadU32(c.SP + 64);
				c.V1 = (uint)((int)c.S5 >> 31);
				c.A0 = (uint)(short)m.ReadU16(c.T1);
				c.V0 -= c.V1;
				// A0 becomes level minus 24*i/10. In the non-negative path it is turned into 8
				// minus that value, clamped at 0, as in the block above.
				c.A0 -= c.V0;
				if ((int)c.A0 < 0) {
					c.V0 = 8;
				} else {
				c.V0 = 8;
				c.A0 = c.V0 - c.A0;
				if ((int)c.A0 >= 0) {
					c.V0 = (uint)(((int)c.S3 < 8) ? 1 : 0);
				} else {
				c.V0 = (uint)(((int)c.S3 < 8) ? 1 : 0);
				c.A0 = 0;
				}
				// Steps 0–7 use the base (222,111,16), and steps 8 and 9 use (242,11,11). The
				// first write of 222 in the second case is overwritten at once.
				if (c.V0 == 0) {
					c.S2 = 222;
					c.S2 = 242;
					c.S1 = 11;
					c.S0 = c.S1;
				} else {
				c.S2 = 222;
				c.S1 = 111;
				c.S0 = 16;
				}
				// Steps whose index is not below the sixth argument get base (0,0,0) and A0=0, so
				// all three packed values come out as 0.
				c.T1 = m.ReadU32(c.SP + 84);
				c.V0 = (uint)(((int)c.S3 < (int)c.T1) ? 1 : 0);
				if (c.V0 != 0) {
					c.V0 = c.FP - c.S2;
				} else {
				c.V0 = c.FP - c.S2;
				c.S2 = 0;
				c.S1 = c.S2;
				c.S0 = c.S2;
				c.A0 = c.S2;
				c.V0 = c.FP - c.S2;
				}
				// Each value is base+(255-base)*A0/8. For example, with level 5 at i=0, A0 is 3,
				// which gives 222+12=234, 111+54=165 and 16+89=105.
				long _v5 = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)(_v5 & 0xFFFFFFFFL);
				c.HI = (uint)((_v5 >> 32) & 0xFFFFFFFFL);
				c.V1 = c.LO;
				if ((int)c.V1 >= 0) {
					c.V0 = c.FP - c.S1;
				} else {
				c.V0 = c.FP - c.S1;
				c.V1 += 7;
				}
				long _v6 = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)(_v6 & 0xFFFFFFFFL);
				c.HI = (uint)((_v6 >> 32) & 0xFFFFFFFFL);
				c.V0 = (uint)((int)c.V1 >> 3);
				c.A1 = c.LO;
				if ((int)c.A1 >= 0) {
					c.S2 = c.S2 + c.V0;
				} else {
				c.S2 = c.S2 + c.V0;
				c.A1 += 7;
				}
				c.V0 = c.FP - c.S0;
				long _v7 = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)(_v7 & 0xFFFFFFFFL);
				c.HI = (uint)((_v7 >> 32) & 0xFFFFFFFFL);
				c.V0 = (uint)((int)c.A1 >> 3);
				c.A0 = c.LO;
				if ((int)c.A0 >= 0) {
					c.S1 = c.S1 + c.V0;
				} else {
				c.S1 = c.S1 + c.V0;
				c.A0 += 7;
				}
				c.V0 = (uint)((int)c.A0 >> 3);
				c.S0 = c.S0 + c.V0;
				c.A0 = c.S7;
				c.V1 = c.S1 << 8;
				c.V1 = c.S2 | c.V1;
				c.V0 = c.S0 << 16;
				c.V1 = c.V1 | c.V0;
				c.A1 = 33554432;
				c.A1 = c.V1 | c.A1;
				c.RA = 2147584176;
				// The call returns a pointer in V0. Its four halfwords are then set to the current
				// S4, the fourth argument minus 12, 4, and 12.
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684);
				c.A0 = c.S7;
				c.A1 = 32;
				c.T1 = 4;
				m.WriteU16(c.V0 + 4, (ushort)c.T1);
				c.T1 = 12;
				m.WriteU16(c.V0, (ushort)c.S4);
				m.WriteU16(c.V0 + 2, (ushort)c.S6);
				m.WriteU16(c.V0 + 6, (ushort)c.T1);
				c.RA = 2147584212;
				// The second entry in each step repeats the same four halfwords with the fixed
				// word 0x02081020. Its follow-up call is passed 0 instead of 32.
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276);
				}
				c.A0 = c.S7;
				c.A1 = 34078720;
				c.A1 = c.A1 | 4128;
				c.RA = 2147584228;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995684);
				c.A0 = c.S7;
				c.A1 = 0;
				c.T1 = 4;
				m.WriteU16(c.V0 + 4, (ushort)c.T1);
				c.T1 = 12;
				m.WriteU16(c.V0, (ushort)c.S4);
				m.WriteU16(c.V0 + 2, (ushort)c.S6);
				m.WriteU16(c.V0 + 6, (ushort)c.T1);
				c.RA = 2147584264;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276);
				// The loop runs exactly ten times. S4 moves by 5 between steps, and its final
				// increment after the loop has no effect because S4 is restored.
				c.S5 += 24;
				c.S3 += 1;
				c.V0 = (uint)(((int)c.S3 < 10) ? 1 : 0);
					if (c.V0 == 0) {
						break;
					}
					c.S4 += 5;
				RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
				}
				c.S4 += 5;
			}
c.RA = m.ReadU32(c.SP + 60);
c.FP = m.ReadU32(c.SP + 56);
c.S7 = m.ReadU32(c.SP + 52);
c.S6 = m.ReadU32(c.SP + 48);
c.S5 = m.ReadU32(c.SP + 44);
c.S4 = m.ReadU32(c.SP + 40);
c.S3 = m.ReadU32(c.SP + 36);
c.S2 = m.ReadU32(c.SP + 32);
c.S1 = m.ReadU32(c.SP + 28);
c.S0 = m.ReadU32(c.SP + 24);
c.SP += 64;
	}

	// ROM 0x8001894C
	// rsp frame: 48, saved regs: RA S0 S1 S2 S3 S4 S5 S6
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001894C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
		c.SP -= 48;
			m.WriteU32(c.SP + 24, c.S2);
			c.S2 = c.A0;
			// The word written to the shared template's +20 before each init call varies for
			// entries 0, 152 and 368. The template keeps the last value written.
			c.V0 = 12582912;
			c.V0 |= 49344;
			m.WriteU32(c.SP + 20, c.S1);
			c.S1 = 2147811328;
			c.S1 -= 2408;
			c.A1 = c.S1;
			m.WriteU32(c.SP + 44, c.RA);
			m.WriteU32(c.SP + 40, c.S6);
			m.WriteU32(c.SP + 36, c.S5);
			m.WriteU32(c.SP + 32, c.S4);
			m.WriteU32(c.SP + 28, c.S3);
			m.WriteU32(c.SP + 16, c.S0);
			m.WriteU32(c.S1 + 20, c.V0);
			c.RA = 2147584400;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			// Entries 44, 196 and 412 are set up from a second template 28 bytes after the first.
			c.S4 = c.S2 + 44;
			c.A0 = c.S4;
			c.S3 = 2147811328;
			c.S3 -= 2380;
			c.A1 = c.S3;
			c.S0 = 2148532224;
			c.S0 -= 31123;
			// Each entry's +32 text pointer is written after its init call. Entries 0 and 44 get
			// S0, 152 and 196 get S0+13, and 368 and 412 get S0+43.
			m.WriteU32(c.S2 + 32, c.S0);
			c.RA = 2147584436;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			c.V0 = 4063232;
			c.V0 |= 36574;
			c.S5 = c.S2 + 152;
			c.A0 = c.S5;
			c.A1 = c.S1;
			m.WriteU32(c.S4 + 32, c.S0);
			m.WriteU32(c.S1 + 20, c.V0);
			c.RA = 2147584468;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			c.S6 = c.S2 + 196;
			c.A0 = c.S6;
			c.A1 = c.S3;
			c.S4 = c.S0 + 13;
			m.WriteU32(c.S5 + 32, c.S4);
			c.RA = 2147584492;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			c.V0 = 15728640;
			c.V0 |= 36412;
			c.S5 = c.S2 + 368;
			c.A0 = c.S5;
			c.A1 = c.S1;
			m.WriteU32(c.S6 + 32, c.S4);
			m.WriteU32(c.A1 + 20, c.V0);
			c.RA = 2147584524;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			c.S1 = c.S2 + 412;
			c.A0 = c.S1;
			c.A1 = c.S3;
			c.S0 += 43;
			m.WriteU32(c.S5 + 32, c.S0);
			c.RA = 2147584548;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590116);
			c.V0 = 4294967295;
			m.WriteU32(c.S1 + 32, c.S0);
			// Writing 0xFFFF makes the +588 halfword read as -1, so func_80018E20 does nothing
			// until func_80018A58 stores 0 there.
			m.WriteU16(c.S2 + 588, (ushort)c.V0);
			c.RA = m.ReadU32(c.SP + 44);
			c.S6 = m.ReadU32(c.SP + 40);
			c.S5 = m.ReadU32(c.SP + 36);
			c.S4 = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP += 48;
	}

	// ROM 0x80018A58
	// rsp frame: 48, saved regs: RA S0 S1 S2 S3 S4
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018A58(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
		c.SP -= 48;
			m.WriteU32(c.SP + 32, c.S2);
			c.S2 = c.A0;
			m.WriteU32(c.SP + 36, c.S3);
			c.S3 = c.A1;
			m.WriteU32(c.SP + 40, c.S4);
			c.S4 = c.A2;
			// Each call to this routine gets the entry in A0 and -1 in A1, after the entry's +32
			// text pointer has been stored.
			c.A1 = 4294967295;
			c.V0 = 2148532224;
			m.WriteU32(c.SP + 28, c.S1);
			c.S1 = c.V0 - 31123;
			m.WriteU32(c.SP + 44, c.RA);
			m.WriteU32(c.SP + 24, c.S0);
			m.WriteU32(c.S2 + 32, c.S1);
			c.RA = 2147584660;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			c.V1 = 1759182848;
			c.V0 = (uint)(short)m.ReadU16(c.S3 + 8);
			c.V1 = c.V1 | 35757;
			// The shift-and-add chain builds 22046*v. The multiply-high by 0x68DB8BAD with a shift
			// by 12 then divides by 10000 toward zero. For example, v=100 gives 220.
			c.A2 = c.V0 << 1;
			c.A2 = c.A2 + c.V0;
			c.A2 = c.A2 << 2;
			c.A2 = c.A2 - c.V0;
			c.A2 = c.A2 << 2;
			c.A2 = c.A2 - c.V0;
			c.A2 = c.A2 << 4;
			c.A2 = c.A2 + c.V0;
			c.A2 = c.A2 << 4;
			c.A2 = c.A2 - c.V0;
			c.A2 = c.A2 << 1;
			long _v1 = (long)(int)c.A2 * (long)(int)c.V1;
			c.LO = (uint)(_v1 & 0xFFFFFFFFL);
			c.HI = (uint)((_v1 >> 32) & 0xFFFFFFFFL);
			c.S0 = c.S2 + 88;
			c.A0 = c.S0;
			c.A1 = c.S1 + 8;
			c.A2 = (uint)((int)c.A2 >> 31);
			c.T1 = c.HI;
			// The formatted number is the halfword at A1+8 times 2.2046. The buffer at +88 has 64 bytes
			// before the entry at +152.
			c.V0 = (uint)((int)c.T1 >> 12);
			c.A2 = c.V0 - c.A2;
			c.RA = 2147584752;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980);
			c.A0 = c.S2 + 44;
			c.A1 = 4294967295;
			m.WriteU32(c.A0 + 32, c.S0);
			c.RA = 2147584768;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			c.A0 = c.S2 + 152;
			c.A1 = 4294967295;
			c.V0 = c.S1 + 13;
			m.WriteU32(c.A0 + 32, c.V0);
			c.RA = 2147584788;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			c.A3 = (uint)(short)m.ReadU16(c.S3 + 2);
			// Both paths compute v*1000, then divide by about 1014 using a multiply-high and a
			// shift by 7, so v=1014 gives 1000. The halfword at +2 only selects the format: S1+27
			// when it is nonzero, S1+38 when it is zero.
			if (c.A3 != 0) {
				c.V1 = 542113792;
				c.V0 = (uint)(short)m.ReadU16(c.S3);
				c.V1 = c.V1 | 51705;
				c.A2 = c.V0 << 5;
				c.A2 = c.A2 - c.V0;
				c.A2 = c.A2 << 2;
				c.A2 = c.A2 + c.V0;
				c.A2 = c.A2 << 3;
				long _v3 = (long)(int)c.A2 * (long)(int)c.V1;
				c.LO = (uint)(_v3 & 0xFFFFFFFFL);
				c.HI = (uint)((_v3 >> 32) & 0xFFFFFFFFL);
				c.A0 = c.S2 + 240;
				c.A1 = c.S1 + 27;
				c.A2 = (uint)((int)c.A2 >> 31);
				c.T1 = c.HI;
				c.V0 = (uint)((int)c.T1 >> 7);
				c.A2 = c.V0 - c.A2;
				c.RA = 2147584932;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980);
				c.A0 = c.S2 + 196;
			} else {
			c.V1 = 542113792;
			c.V0 = (uint)(short)m.ReadU16(c.S3);
			c.V1 = c.V1 | 51705;
			c.A2 = c.V0 << 5;
			c.A2 = c.A2 - c.V0;
			c.A2 = c.A2 << 2;
			c.A2 = c.A2 + c.V0;
			c.A2 = c.A2 << 3;
			long _v2 = (long)(int)c.A2 * (long)(int)c.V1;
			c.LO = (uint)(_v2 & 0xFFFFFFFFL);
			c.HI = (uint)((_v2 >> 32) & 0xFFFFFFFFL);
			c.A0 = c.S2 + 240;
			c.A1 = c.S1 + 38;
			c.A2 = (uint)((int)c.A2 >> 31);
			c.T1 = c.HI;
			c.V0 = (uint)((int)c.T1 >> 7);
			c.A2 = c.V0 - c.A2;
			c.RA = 2147584864;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980);
			c.A0 = c.S2 + 196;
			}
			c.A1 = 4294967295;
			c.V0 = c.S2 + 240;
			m.WriteU32(c.A0 + 32, c.V0);
			c.RA = 2147584952;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			c.A0 = c.S2 + 368;
			c.A1 = 4294967295;
			c.V0 = 2148532224;
			c.S0 = c.V0 - 31080;
			m.WriteU32(c.A0 + 32, c.S0);
			c.RA = 2147584976;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			// When the halfword at +4 is zero, entry 412's buffer gets fixed text with no numbers.
			// Otherwise the value is a*72329/10000, so a=10 gives 72.
			c.A1 = (uint)(short)m.ReadU16(c.S3 + 4);
			if (c.A1 != 0) {
				c.A0 = 1759182848;
				c.A0 = c.A0 | 35757;
				c.V0 = c.A1 << 3;
				c.V0 = c.V0 - c.A1;
				c.V0 = c.V0 << 4;
				c.V0 = c.V0 + c.A1;
				c.V1 = c.V0 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 4;
				c.V0 = c.V0 + c.A1;
				c.V0 = c.V0 << 3;
				c.V0 = c.V0 + c.A1;
				long _v4 = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)(_v4 & 0xFFFFFFFFL);
				c.HI = (uint)((_v4 >> 32) & 0xFFFFFFFFL);
				c.T0 = c.A1;
				c.A1 = (uint)(short)m.ReadU16(c.S3 + 6);
				c.T1 = c.HI;
				c.V1 = (uint)((int)c.T1 >> 12);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.T0 = c.V1 - c.V0;
				// The halfword at +6 selects the format. A negative value uses S0+35 and passes
				// its negation, a positive value uses S0+18 and passes it unchanged, and zero uses
				// a fixed format and passes the pointer S0-242. This extra argument goes on the
				// stack at SP+16.
				if ((int)c.A1 < 0) {
					c.A0 = 1717960704;
					c.A0 = c.A0 | 26215;
					long _v5 = (long)(int)c.T0 * (long)(int)c.A0;
					c.LO = (uint)(_v5 & 0xFFFFFFFFL);
					c.HI = (uint)((_v5 >> 32) & 0xFFFFFFFFL);
					c.V1 = (uint)((int)c.T0 >> 31);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 2);
					c.V0 = c.V0 - c.V1;
					// A3 becomes T0 minus 10*(T0/10), the last decimal digit. A2 becomes T0/10
					// through a second divide-by-10 on T0-A3. For example, 72 gives A2=7 and A3=2.
					c.A3 = c.V0 << 2;
					c.A3 = c.A3 + c.V0;
					c.A3 = c.A3 << 1;
					c.A3 = c.T0 - c.A3;
					c.A2 = c.T0 - c.A3;
					long _v6 = (long)(int)c.A2 * (long)(int)c.A0;
					c.LO = (uint)(_v6 & 0xFFFFFFFFL);
					c.HI = (uint)((_v6 >> 32) & 0xFFFFFFFFL);
					c.V0 = 0 - c.A1;
					m.WriteU32(c.SP + 16, c.V0);
					c.A0 = c.S2 + 456;
					c.A1 = c.S0 + 35;
					c.A2 = (uint)((int)c.A2 >> 31);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 2);
					c.A2 = c.V0 - c.A2;
				} else if (c.A1 != 0) {
					c.A0 = 1717960704;
					c.A0 = c.A0 | 26215;
					long _v15 = (long)(int)c.T0 * (long)(int)c.A0;
					c.LO = (uint)(_v15 & 0xFFFFFFFFL);
					c.HI = (uint)((_v15 >> 32) & 0xFFFFFFFFL);
					c.V1 = (uint)((int)c.T0 >> 31);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 2);
					c.V0 = c.V0 - c.V1;
					c.A3 = c.V0 << 2;
					c.A3 = c.A3 + c.V0;
					c.A3 = c.A3 << 1;
					c.A3 = c.T0 - c.A3;
					c.A2 = c.T0 - c.A3;
					long _v16 = (long)(int)c.A2 * (long)(int)c.A0;
					c.LO = (uint)(_v16 & 0xFFFFFFFFL);
					c.HI = (uint)((_v16 >> 32) & 0xFFFFFFFFL);
					m.WriteU32(c.SP + 16, c.A1);
					c.A1 = c.S0 + 18;
					c.A0 = c.S2 + 456;
					c.A2 = (uint)((int)c.A2 >> 31);
					c.T1 = c.HI;
					c.V0 = (uint)((int)c.T1 >> 2);
					c.A2 = c.V0 - c.A2;
				} else {
					c.A0 = 1717960704;
					c.V0 = 1717960704;
					c.V0 = c.V0 | 26215;
					long _v11 = (long)(int)c.T0 * (long)(int)c.V0;
					c.LO = (uint)(_v11 & 0xFFFFFFFFL);
					c.HI = (uint)((_v11 >> 32) & 0xFFFFFFFFL);
					c.V0 = c.S0 - 242;
					m.WriteU32(c.SP + 16, c.V0);
					c.A0 = c.S2 + 456;
					c.A1 = 2147614720;
					c.A1 += 28928;
					c.V0 = (uint)((int)c.T0 >> 31);
					c.T1 = c.HI;
					c.A2 = (uint)((int)c.T1 >> 2);
					c.A2 = c.A2 - c.V0;
					c.A3 = c.A2 << 2;
					c.A3 = c.A3 + c.A2;
					c.A3 = c.A3 << 1;
					c.A3 = c.T0 - c.A3;
				}
				c.S3 = c.S2 + 412;
				c.RA = 2147585320;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980);
			} else {
			c.A0 = 1759182848;
			c.A0 = c.S2 + 456;
			c.A1 = 2147614720;
			c.A1 += 28920;
			c.RA = 2147585008;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980);
			c.S3 = c.S2 + 412;
			}
			c.V0 = c.S2 + 456;
			m.WriteU32(c.S3 + 32, c.V0);
			c.A0 = c.S3;
			c.A1 = 4294967295;
			c.RA = 2147585340;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590388);
			c.A0 = c.S2;
			c.A1 = c.S4;
			c.RA = 2147585352;
			// Each call measures one entry using the third argument and returns a value in V0. S1
			// keeps the signed maximum over entries 0, 152 and 368, and S0 keeps it over entries
			// 44, 196 and 412.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.S1 = c.V0;
			c.A0 = c.S2 + 152;
			c.A1 = c.S4;
			c.RA = 2147585368;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.T0 = c.V0;
			c.V0 = (uint)(((int)c.S1 < (int)c.T0) ? 1 : 0);
			if (c.V0 == 0) {
				c.A0 = c.S2 + 368;
			} else {
			c.A0 = c.S2 + 368;
			c.S1 = c.T0;
			}
			c.A1 = c.S4;
			c.RA = 2147585396;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.T0 = c.V0;
			c.V0 = (uint)(((int)c.S1 < (int)c.T0) ? 1 : 0);
			if (c.V0 == 0) {
				c.A0 = c.S2 + 44;
			} else {
			c.A0 = c.S2 + 44;
			c.S1 = c.T0;
			}
			c.A1 = c.S4;
			c.RA = 2147585424;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.S0 = c.V0;
			c.A0 = c.S2 + 196;
			c.A1 = c.S4;
			c.RA = 2147585440;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.T0 = c.V0;
			c.V0 = (uint)(((int)c.S0 < (int)c.T0) ? 1 : 0);
			if (c.V0 == 0) {
				c.A0 = c.S3;
			} else {
			c.A0 = c.S3;
			c.S0 = c.T0;
			}
			c.A1 = c.S4;
			c.RA = 2147585468;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592684);
			c.T0 = c.V0;
			c.V0 = (uint)(((int)c.S0 < (int)c.T0) ? 1 : 0);
			if (c.V0 != 0) {
				c.S0 = c.T0;
			}
			// The two maxima are stored, and +588 is set to 0. Writing 0 there is what lets
			// func_80018E20 act on this object.
			m.WriteU16(c.S2 + 584, (ushort)c.S1);
			m.WriteU16(c.S2 + 586, (ushort)c.S0);
			m.WriteU16(c.S2 + 588, (ushort)0);
c.RA = m.ReadU32(c.SP + 44);
c.S4 = m.ReadU32(c.SP + 40);
c.S3 = m.ReadU32(c.SP + 36);
c.S2 = m.ReadU32(c.SP + 32);
c.S1 = m.ReadU32(c.SP + 28);
c.S0 = m.ReadU32(c.SP + 24);
c.SP += 48;
	}

	// ROM 0x80018DFC
	// rsp frame: 0, saved regs: (none)
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018DFC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
		// -1 is written to the +36 halfword of all six entries (entries at 0, 44, 152, 196, 368
		// and 412) and to the +588 halfword.
		c.V0 = 4294967295;
			m.WriteU16(c.A0 + 36, (ushort)c.V0);
			m.WriteU16(c.A0 + 80, (ushort)c.V0);
			m.WriteU16(c.A0 + 188, (ushort)c.V0);
			m.WriteU16(c.A0 + 232, (ushort)c.V0);
			m.WriteU16(c.A0 + 404, (ushort)c.V0);
			m.WriteU16(c.A0 + 448, (ushort)c.V0);
			m.WriteU16(c.A0 + 588, (ushort)c.V0);
	}

	// ROM 0x80018E20
	// rsp frame: 24, saved regs: RA S0
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80018E20(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
		c.SP -= 24;
			m.WriteU32(c.SP + 16, c.S0);
			c.S0 = c.A0;
			m.WriteU32(c.SP + 20, c.RA);
			// Nothing happens while +588 is negative. The first call receives the unchanged object
			// pointer, so it acts on entry 0.
			c.V0 = (uint)(short)m.ReadU16(c.S0 + 588);
			if ((int)c.V0 >= 0) {
				c.RA = 2147585608;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				c.A0 = c.S0 + 44;
				c.RA = 2147585616;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				c.A0 = c.S0 + 152;
				c.RA = 2147585624;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				c.A0 = c.S0 + 196;
				c.RA = 2147585632;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				c.A0 = c.S0 + 368;
				c.RA = 2147585640;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				c.A0 = c.S0 + 412;
				c.RA = 2147585648;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147590540);
				// Resetting +588 to -1 makes repeat calls do nothing until func_80018A58 sets it
				// to 0 again.
				c.V0 = 4294967295;
				m.WriteU16(c.S0 + 588, (ushort)c.V0);
			}
c.RA = m.ReadU32(c.SP + 20);
c.S0 = m.ReadU32(c.SP + 16);
c.SP += 24;
	}
}
