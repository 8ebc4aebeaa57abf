/*
 * Sets up or refreshes the state of the object passed in A0 (held in S4 throughout), in one of two
 * ways chosen by A1. With nonzero A1 it fills two slots, at S4+572 and S4+616, from a signed
 * selector per slot and then re-runs a fixed set of calls on blocks near 2148466688. With zero A1
 * it clears that object's fields and the shared six-byte records at 2148466688+14696, builds
 * linked records, sets bit 7 of several flag bytes by testing halfwords in two 16424-byte entries,
 * registers S4 with four calls, and fills two 100-entry index tables. Both paths share one stack
 * frame and the same register save and restore.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
	public static partial class GranTurismo2 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002071C(CpuContext c, IMemory m) {
			// Prologue: S0..S4 go at SP+16..32 and RA at SP+36. The epilogue at L_80020B7C reads
			// them back from the same offsets, so both must change together.
			c.SP -= 40;
			m.WriteU32(c.SP + 32, c.S4);
			c.S4 = c.A0;
			m.WriteU32(c.SP + 36, c.RA);
			m.WriteU32(c.SP + 28, c.S3);
			m.WriteU32(c.SP + 24, c.S2);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			// V1 (and A0) take the word at S4+456. Both paths write into the record it points to.
			c.V1 = m.ReadU32(c.S4 + 456);
			c.A0 = c.V1;
			// A1 == 0 takes the clearing path at L_800208A4. Any nonzero value takes the
			// slot-filling path.
			if (c.A1 == 0) {
				goto L_800208A4;
			}
			c.S2 = c.S4 + 572;
			c.A0 = c.S2;
			// Fields +24 and +28 of the S4+456 record become 24 and 32 here. The zero path sets
			// them to 24 and -1 instead.
			c.V0 = 24;
			m.WriteU32(c.V1 + 24, c.V0);
			c.V0 = 32;
			m.WriteU32(c.V1 + 28, c.V0);
			c.RA = 2147616612;
			Dispatcher.Call(c, m, 2147577504);
			c.V0 = 2149318656;
			c.V0 += 13136;
			// Signed selector for slot one, from the halfword at 2149318656+13136+160. A negative
			// value means no table entry, so the values are computed by calls instead.
			c.A2 = (uint)(short)m.ReadU16(c.V0 + 160);
			c.V1 = 2148466688;
			if ((int)(c.A2) >= 0) {
				goto L_800206BC;
			}
			c.V0 = c.V1 + 14696;
			c.S1 = (uint)(sbyte)m.ReadU8(c.V0 + 1);
			c.V0 = 2148466688;
			c.S0 = (uint)(short)m.ReadU16(c.V0 + 6626);
			c.V0 = 7;
			// Marks record 0 at 2148466688+14696 with 7 for the computed case. The table case
			// writes 3, and the zero path writes 0.
			m.WriteU8(c.V1 + 14696, (byte)c.V0);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.RA = 2147616672;
			// The first call's V0 is kept in S0 and later becomes A1. The second call's V0 feeds
			// the third call, whose V0 becomes A2.
			Dispatcher.Call(c, m, 2147603196);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.S0 = c.V0;
			c.RA = 2147616688;
			Dispatcher.Call(c, m, 2147603236);
			c.A0 = c.V0;
			c.RA = 2147616696;
			Dispatcher.Call(c, m, 2147879204);
			c.A0 = c.S2;
			c.A1 = c.S0;
			c.A2 = c.V0;
			goto L_800206F0;
			// A non-negative selector indexes a two-level table; the halfword at +164 is the
			// second index.
			L_800206BC:
			c.A0 = c.S2;
			c.S0 = (uint)(short)m.ReadU16(c.V0 + 164);
			c.V0 = 3;
			m.WriteU8(c.V1 + 14696, (byte)c.V0);
			c.V0 = 2149384192;
			c.V0 -= 26400;
			// The shift-and-add chain computes 16424*A2 for the first index and 164*S0 for the
			// second. For example, A2=1 and S0=2 give base+15476+16424+328, and the word at +144
			// of that address is read.
			c.V1 = c.A2 << 9;
			c.V1 += c.A2;
			c.V1 <<= 2;
			c.V1 += c.A2;
			c.V1 <<= 3;
			c.V1 += 15476;
			c.V1 += c.V0;
			c.V0 = c.S0 << 2;
			c.V0 += c.S0;
			c.V0 <<= 3;
			c.V0 += c.S0;
			c.V0 <<= 2;
			c.V0 += c.V1;
			c.A2 = m.ReadU32(c.V0 + 144);
			// In the table case A1 is -1 and A2 is the looked-up word.
			c.A1 = 0xFFFFFFFF;
			L_800206F0:
			c.S2 = c.S4 + 616;
			c.RA = 2147616804;
			Dispatcher.Call(c, m, 2147577576);
			c.A0 = c.S2;
			c.RA = 2147616812;
			Dispatcher.Call(c, m, 2147577504);
			c.V0 = 2149318656;
			c.V0 += 13136;
			// Same procedure for slot two (S4+616): selector at +162, second index at +166. It
			// uses record bytes +6 and +7 and the halfword at +6670 in place of +0, +1 and +6626.
			c.A2 = (uint)(short)m.ReadU16(c.V0 + 162);
			c.V1 = 2148466688;
			if ((int)(c.A2) >= 0) {
				goto L_800207B0;
			}
			c.V1 = 2148466688;
			c.V1 += 14696;
			c.V0 = 2148466688;
			c.S1 = (uint)(sbyte)m.ReadU8(c.V1 + 7);
			c.S0 = (uint)(short)m.ReadU16(c.V0 + 6670);
			c.V0 = 7;
			m.WriteU8(c.V1 + 6, (byte)c.V0);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.RA = 2147616876;
			Dispatcher.Call(c, m, 2147603196);
			c.A0 = c.S1;
			c.A1 = c.S0;
			c.S0 = c.V0;
			c.RA = 2147616892;
			Dispatcher.Call(c, m, 2147603236);
			c.A0 = c.V0;
			c.RA = 2147616900;
			Dispatcher.Call(c, m, 2147879204);
			c.A0 = c.S2;
			c.A1 = c.S0;
			c.A2 = c.V0;
			goto L_800207E4;
			L_800207B0:
			c.A0 = c.S2;
			c.S0 = (uint)(short)m.ReadU16(c.V0 + 166);
			c.V0 = 3;
			m.WriteU8(c.V1 + 14702, (byte)c.V0);
			c.V0 = 2149384192;
			c.V0 -= 26400;
			c.V1 = c.A2 << 9;
			c.V1 += c.A2;
			c.V1 <<= 2;
			c.V1 += c.A2;
			c.V1 <<= 3;
			c.V1 += 15476;
			c.V1 += c.V0;
			c.V0 = c.S0 << 2;
			c.V0 += c.S0;
			c.V0 <<= 3;
			c.V0 += c.S0;
			c.V0 <<= 2;
			c.V0 += c.V1;
			c.A2 = m.ReadU32(c.V0 + 144);
			c.A1 = 0xFFFFFFFF;
			L_800207E4:
			c.S0 = 2148466688;
			c.RA = 2147617008;
			Dispatcher.Call(c, m, 2147577576);
			c.S0 += 6008;
			c.A0 = c.S0;
			c.A1 = 0xFFFFFFFF;
			c.RA = 2147617024;
			Dispatcher.Call(c, m, 2147590388);
			c.A0 = c.S0 + 44;
			c.A1 = 0xFFFFFFFF;
			c.RA = 2147617036;
			Dispatcher.Call(c, m, 2147590388);
			c.S0 = 2148466688;
			c.S0 += 5952;
			c.A0 = c.S0;
			c.RA = 2147617052;
			Dispatcher.Call(c, m, 2147557144);
			c.A0 = c.S0 + 28;
			c.RA = 2147617060;
			Dispatcher.Call(c, m, 2147557144);
			c.S0 = 2148466688;
			c.S0 += 6528;
			c.A0 = c.S0;
			c.A1 = 0xFFFFFFFF;
			c.RA = 2147617080;
			Dispatcher.Call(c, m, 2147590388);
			c.A0 = c.S0 + 44;
			c.A1 = 0xFFFFFFFF;
			c.RA = 2147617092;
			Dispatcher.Call(c, m, 2147590388);
			c.V0 = 2147811328;
			// Clears the halfword at 2147811328-522, which the zero path also clears, then skips
			// straight to the epilogue.
			m.WriteU16(c.V0 - 522, (ushort)0);
			goto L_80020B7C;
			L_800208A4:
			c.V1 = 24;
			c.V0 = 0xFFFFFFFF;
			m.WriteU32(c.A0 + 28, c.V0);
			c.V0 = 2148466688;
			m.WriteU32(c.A0 + 20, c.V1);
			m.WriteU32(c.A0 + 24, c.V1);
			// Resets both six-byte records at base+14696 (bytes 0,1,3 and 6,7,9 to zero; halfwords
			// +4 and +10 to 24). Record offsets must match those used in the nonzero path.
			m.WriteU8(c.V0 + 14696, (byte)0);
			c.V0 += 14696;
			m.WriteU8(c.V0 + 6, (byte)0);
			m.WriteU8(c.V0 + 1, (byte)0);
			m.WriteU8(c.V0 + 7, (byte)0);
			m.WriteU8(c.V0 + 3, (byte)0);
			m.WriteU8(c.V0 + 9, (byte)0);
			m.WriteU16(c.V0 + 4, (ushort)c.V1);
			m.WriteU16(c.V0 + 10, (ushort)c.V1);
			c.A0 = m.ReadU32(c.S4 + 552);
			c.S1 = 2148466688;
			c.RA = 2147617176;
			Dispatcher.Call(c, m, 2147576336);
			c.S1 += 6008;
			c.A0 = c.S1;
			c.S0 = 2147811328;
			c.S0 -= 480;
			c.A1 = c.S0;
			c.V0 = 2147811328;
			m.WriteU16(c.V0 - 522, (ushort)0);
			c.RA = 2147617208;
			Dispatcher.Call(c, m, 2147590116);
			c.S3 = c.S1 + 44;
			c.A0 = c.S3;
			c.A1 = c.S0;
			c.S2 = 2148532224;
			c.S2 -= 31027;
			// Each block's +32 word is given an address. For the second block of each pair it is
			// 12 past the first block's value. The later pair uses a value 211 lower than this
			// one.
			m.WriteU32(c.S1 + 32, c.S2);
			c.RA = 2147617236;
			Dispatcher.Call(c, m, 2147590116);
			c.S0 = 2148466688;
			c.S0 += 5952;
			c.A0 = c.S0;
			c.A1 = 2147811328;
			c.A1 -= 520;
			c.V0 = (uint)m.ReadU16(c.S3 + 12);
			c.V1 = c.S2 + 12;
			m.WriteU32(c.S3 + 32, c.V1);
			// Sets bit 8 of the halfword at +12 of the second block, keeping its other bits.
			c.V0 |= 256;
			m.WriteU16(c.S3 + 12, (ushort)c.V0);
			c.RA = 2147617280;
			Dispatcher.Call(c, m, 2147557052);
			c.A0 = c.S0 + 28;
			c.A1 = 2147811328;
			c.A1 -= 500;
			c.RA = 2147617296;
			Dispatcher.Call(c, m, 2147557052);
			c.S1 = 2148466688;
			c.S1 += 6528;
			c.A0 = c.S1;
			c.S0 = 2147811328;
			c.S0 -= 16;
			c.A1 = c.S0;
			c.RA = 2147617324;
			Dispatcher.Call(c, m, 2147590116);
			c.S3 = c.S1 + 44;
			c.A0 = c.S3;
			c.A1 = c.S0;
			c.S2 -= 211;
			m.WriteU32(c.S1 + 32, c.S2);
			c.RA = 2147617348;
			Dispatcher.Call(c, m, 2147590116);
			c.V0 = 2148466688;
			// Layout choice: the halfword at base+14676 equal to 4 gives one fixed record setup.
			// Otherwise a call's result picks tag 6 or 5 with different addresses.
			c.V1 = (uint)(short)m.ReadU16(c.V0 + 14676);
			c.V0 = 4;
			m.WriteU32(c.S3 + 32, c.S2);
			if (c.V1 != c.V0) {
				goto L_80020A04;
			}
			c.A1 = 2147811328;
			c.V1 = c.A1 - 80;
			c.V0 = 2147811328;
			c.A3 = c.V0 - 320;
			c.V0 = 2147811328;
			c.A2 = c.V0 - 140;
			m.WriteU32(c.V1 + 12, c.A3);
			m.WriteU32(c.V1 + 44, c.A2);
			// Flag bytes keep bits 0–6. Bit 7 is set only when the tested halfword is zero:
			// T0+15476 for entry 0, T0+31900 for entry 1. The two are 16424 apart, the same stride
			// as the table index above.
			c.A0 = (uint)m.ReadU8(c.A3 + 20);
			c.V0 = 3;
			m.WriteU8(c.A1 - 80, (byte)c.V0);
			m.WriteU8(c.V1 + 32, (byte)c.V0);
			c.V0 = 2149384192;
			c.T0 = c.V0 - 26400;
			c.A0 &= 127;
			m.WriteU8(c.A3 + 20, (byte)c.A0);
			c.V0 = (uint)m.ReadU8(c.A2 + 20);
			c.V1 = (uint)(short)m.ReadU16(c.T0 + 15476);
			c.A1 = c.V0 & 127;
			m.WriteU8(c.A2 + 20, (byte)c.A1);
			if (c.V1 != 0) {
				goto L_80020908;
			}
			c.V0 = c.A0 | 128;
			m.WriteU8(c.A3 + 20, (byte)c.V0);
			c.V0 = c.A1 | 128;
			m.WriteU8(c.A2 + 20, (byte)c.V0);
			L_80020908:
			c.V0 = (uint)m.ReadU8(c.A3 + 40);
			c.A1 = c.V0 & 127;
			m.WriteU8(c.A3 + 40, (byte)c.A1);
			c.V0 = (uint)m.ReadU8(c.A2 + 40);
			c.V1 = (uint)(short)m.ReadU16(c.T0 + 31900);
			c.A0 = c.V0 & 127;
			m.WriteU8(c.A2 + 40, (byte)c.A0);
			if (c.V1 != 0) {
				goto L_80020938;
			}
			c.V0 = c.A1 | 128;
			m.WriteU8(c.A3 + 40, (byte)c.V0);
			c.V0 = c.A0 | 128;
			m.WriteU8(c.A2 + 40, (byte)c.V0);
			goto L_80020938;
			L_80020A04:
			c.RA = 2147617532;
			Dispatcher.Call(c, m, 2147603800);
			c.V1 = 2147811328;
			// A nonzero result selects tag 6 and the -440/-260 addresses; zero selects tag 5 and
			// -420/-240. Both tags are written to bytes +0 and +32 of the record at 2147811328-80.
			if (c.V0 == 0) {
				goto L_80020A34;
			}
			c.A0 = 6;
			m.WriteU8(c.V1 - 80, (byte)c.A0);
			c.V1 -= 80;
			c.V0 = 2147811328;
			c.V0 -= 440;
			m.WriteU32(c.V1 + 12, c.V0);
			c.V0 = 2147811328;
			c.V0 -= 260;
			goto L_80020A6C;
			L_80020A34:
			c.A0 = 5;
			m.WriteU8(c.V1 - 80, (byte)c.A0);
			c.V1 -= 80;
			c.V0 = 2147811328;
			c.V0 -= 420;
			m.WriteU32(c.V1 + 12, c.V0);
			c.V0 = 2147811328;
			c.V0 -= 240;
			L_80020A6C:
			m.WriteU8(c.V1 + 32, (byte)c.A0);
			m.WriteU32(c.V1 + 44, c.V0);
			c.A0 = 2147811328;
			c.A1 = 2147811328;
			c.T0 = c.A0 - 360;
			// Same bit-7 rule applied to the bytes at -360 and -180 and then to their +20 bytes,
			// so four flags follow the two entry halfwords.
			c.V0 = (uint)m.ReadU8(c.A0 - 360);
			c.V1 = (uint)m.ReadU8(c.A1 - 180);
			c.A2 = c.V0 & 127;
			c.V1 &= 127;
			c.V0 = 2149384192;
			c.T1 = c.V0 - 26400;
			m.WriteU8(c.A0 - 360, (byte)c.A2);
			m.WriteU8(c.A1 - 180, (byte)c.V1);
			c.V0 = (uint)(short)m.ReadU16(c.T1 + 15476);
			if (c.V0 != 0) {
				goto L_80020B50;
			}
			c.A3 = c.A1 - 180;
			c.V0 = c.A2 | 128;
			m.WriteU8(c.A0 - 360, (byte)c.V0);
			c.V0 = c.V1 | 128;
			m.WriteU8(c.A1 - 180, (byte)c.V0);
			goto L_80020B64;
			L_80020B50:
			c.A3 = c.A1 - 180;
			L_80020B64:
			c.V0 = (uint)m.ReadU8(c.T0 + 20);
			c.A1 = c.V0 & 127;
			m.WriteU8(c.T0 + 20, (byte)c.A1);
			c.V0 = (uint)m.ReadU8(c.A3 + 20);
			c.V1 = (uint)(short)m.ReadU16(c.T1 + 31900);
			c.A0 = c.V0 & 127;
			m.WriteU8(c.A3 + 20, (byte)c.A0);
			if (c.V1 != 0) {
				goto L_80020B98;
			}
			c.V0 = c.A1 | 128;
			m.WriteU8(c.T0 + 20, (byte)c.V0);
			c.V0 = c.A0 | 128;
			m.WriteU8(c.A3 + 20, (byte)c.V0);
			L_80020B98:
			L_80020938:
			c.S0 = 2147811328;
			c.S0 -= 80;
			c.A0 = c.S0;
			c.RA = 2147617760;
			Dispatcher.Call(c, m, 2147595996);
			c.A0 = c.S0 + 32;
			c.RA = 2147617768;
			Dispatcher.Call(c, m, 2147595996);
			c.S0 = 2148466688;
			c.S0 += 6616;
			c.A0 = c.S0;
			c.A1 = 2147811328;
			c.A1 += 12;
			c.A2 = 0;
			c.V0 = 2147614720;
			c.V0 += 1332;
			// Before each call, its A1 record gets a code-range value at +8 and the object pointer
			// S4 at +12.
			m.WriteU32(c.A1 + 8, c.V0);
			m.WriteU32(c.A1 + 12, c.S4);
			c.RA = 2147617812;
			Dispatcher.Call(c, m, 2147600300);
			c.A0 = c.S0 + 44;
			c.A1 = 2147811328;
			c.A1 += 28;
			c.A2 = 0;
			c.V0 = 2147614720;
			c.V0 += 1384;
			m.WriteU32(c.A1 + 8, c.V0);
			m.WriteU32(c.A1 + 12, c.S4);
			c.RA = 2147617848;
			Dispatcher.Call(c, m, 2147600300);
			// The words at S4+552 and S4+556 are each passed with S4 as A1.
			c.A0 = m.ReadU32(c.S4 + 552);
			c.A1 = c.S4;
			c.RA = 2147617860;
			Dispatcher.Call(c, m, 2147575272);
			c.A0 = m.ReadU32(c.S4 + 556);
			c.A1 = c.S4;
			c.RA = 2147617872;
			Dispatcher.Call(c, m, 2147575272);
			c.S0 = 2148466688;
			c.S0 += 6704;
			c.A0 = c.S0;
			c.RA = 2147617888;
			Dispatcher.Call(c, m, 2147615116);
			c.A0 = c.S0 + 220;
			c.RA = 2147617896;
			Dispatcher.Call(c, m, 2147615116);
			// Both slots are passed once more to the call used to prepare them.
			c.A0 = c.S4 + 572;
			c.RA = 2147617904;
			Dispatcher.Call(c, m, 2147577504);
			c.A0 = c.S4 + 616;
			c.RA = 2147617912;
			Dispatcher.Call(c, m, 2147577504);
			c.S0 = 2148466688;
			c.S0 += 7144;
			c.A0 = c.S0;
			c.RA = 2147617928;
			Dispatcher.Call(c, m, 2147586148);
			c.A0 = c.S0 + 3200;
			c.RA = 2147617936;
			Dispatcher.Call(c, m, 2147586148);
			c.S0 = 2148466688;
			c.S0 += 13544;
			c.A0 = c.S0;
			c.A1 = 2147811328;
			c.A1 -= 652;
			c.RA = 2147617960;
			Dispatcher.Call(c, m, 2147592884);
			c.A0 = c.S0 + 152;
			c.A1 = 2147811328;
			c.A1 += 84;
			c.RA = 2147617976;
			Dispatcher.Call(c, m, 2147592884);
			c.S0 = 2148466688;
			c.S0 += 13848;
			c.A0 = c.S0;
			c.A1 = 2147811328;
			c.A1 -= 628;
			c.RA = 2147618000;
			Dispatcher.Call(c, m, 2147592884);
			c.A0 = c.S0 + 152;
			c.A1 = 2147811328;
			c.A1 += 116;
			c.RA = 2147618016;
			Dispatcher.Call(c, m, 2147592884);
			c.V1 = 2147811328;
			c.S0 = c.V1 + 148;
			c.A0 = c.S0;
			c.A1 = 2147614720;
			c.A1 += 1436;
			c.S1 = 2149384192;
			c.S1 -= 26400;
			// Four records 52 bytes apart get their first halfword from entry 0 or entry 1 in
			// alternation. Each is then passed with its own code-range value, 96 apart, and with
			// S4.
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 15476);
			c.A2 = c.S4;
			m.WriteU16(c.V1 + 148, (ushort)c.V0);
			c.RA = 2147618060;
			Dispatcher.Call(c, m, 2147929548);
			c.A0 = c.S0 + 52;
			c.A1 = 2147614720;
			c.A1 += 1532;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 31900);
			c.A2 = c.S4;
			m.WriteU16(c.S0 + 52, (ushort)c.V0);
			c.RA = 2147618088;
			Dispatcher.Call(c, m, 2147929548);
			c.A0 = c.S0 + 104;
			c.A1 = 2147614720;
			c.A1 += 1628;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 15476);
			c.A2 = c.S4;
			m.WriteU16(c.S0 + 104, (ushort)c.V0);
			c.RA = 2147618116;
			Dispatcher.Call(c, m, 2147929548);
			c.A0 = c.S0 + 156;
			c.A1 = 2147614720;
			c.A1 += 1724;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 31900);
			c.A2 = c.S4;
			m.WriteU16(c.S0 + 156, (ushort)c.V0);
			c.RA = 2147618144;
			Dispatcher.Call(c, m, 2147929548);
			// Fills two 100-entry halfword tables, 200 bytes apart, with their own indices 0..99.
			c.A0 = 0;
			c.V0 = 2148466688;
			c.V1 = c.V0 + 14152;
			L_80020BC0:
			m.WriteU16(c.V1, (ushort)c.A0);
			m.WriteU16(c.V1 + 200, (ushort)c.A0);
			c.A0 += 1;
			// The loop ends once A0 reaches 100, so the last write uses index 99.
			c.V0 = (uint)((int)c.A0 < 100 ? 1 : 0);
			if (c.V0 == 0) {
				goto L_80020BF4;
			}
			c.V1 += 2;
			// Pending interrupts are polled on every iteration except the last.
			Irq.Poll(c, m);
			goto L_80020BC0;
			L_80020BF4:
			c.V1 += 2;
			L_80020B7C:
			c.RA = m.ReadU32(c.SP + 36);
			c.S4 = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP += 40;
		}
	}
}
