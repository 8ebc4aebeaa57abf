/*
 * Manages a record with two slots, each made of sub-objects at fixed offsets: one routine sets up
 * both slots, two run a further set of routines on the current slot's sub-objects when its flag
 * byte is set, one switches slots, and one places a six-element grid. The current slot index is a
 * signed byte at base+3198, and the per-slot flags are bytes at base+3196 and base+3197;
 * func_80019064 zeroes these and the other slot routines read them. Each routine follows the MIPS
 * convention on CpuContext: arguments in A0-A3, a fifth one on the caller's stack at SP+16,
 * callee-saved registers spilled to a frame and reloaded, and RA set to the return address before
 * each Dispatcher.Call. func_800194C0 is a standalone clamped linear interpolation.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled {
	public static partial class GranTurismo2 {
		/// <summary>
		/// Calls the routine at 2147590596 once on each of six sub-objects of the record in A0, at
		/// offsets 0, 44, 152, 196, 368 and 412. These are the same six that func_80018ED4
		/// positions. S0 keeps the base across the calls because A0 is not preserved by a callee.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80018E88(CpuContext c, IMemory m) {
			c.SP = c.SP - 24;
			m.WriteU32(c.SP + 16, c.S0);
			m.WriteU32(c.SP + 20, c.RA);
			c.S0 = c.A0;
			// This first call gets A0 unchanged, so the sub-object at offset 0 is the record
			// itself.
			c.RA = 2147585692u; Dispatcher.Call(c, m, 2147590596);
			c.A0 = c.S0 + 44;
			c.RA = 2147585700u; Dispatcher.Call(c, m, 2147590596);
			c.A0 = c.S0 + 152;
			c.RA = 2147585708u; Dispatcher.Call(c, m, 2147590596);
			c.A0 = c.S0 + 196;
			c.RA = 2147585716u; Dispatcher.Call(c, m, 2147590596);
			c.A0 = c.S0 + 368;
			c.RA = 2147585724u; Dispatcher.Call(c, m, 2147590596);
			c.A0 = c.S0 + 412;
			c.RA = 2147585732u; Dispatcher.Call(c, m, 2147590596);
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}
		
		/// <summary>
		/// Positions six sub-objects of the record in A0 as two columns by three rows, writing x at
		/// +16 and y at +18 of each and then calling 2147590688 with A1 and the stacked fifth
		/// argument. Unless the halfword at +588 is negative, it then fills two four-halfword
		/// records returned by 2148005876.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80018ED4(CpuContext c, IMemory m) {
			c.SP = c.SP - 56;
			m.WriteU32(c.SP + 36, c.S5);
			c.S5 = c.A0;
			m.WriteU32(c.SP + 40, c.S6);
			c.S6 = c.A1;
			m.WriteU32(c.SP + 48, c.RA);
			m.WriteU32(c.SP + 44, c.S7);
			m.WriteU32(c.SP + 32, c.S4);
			m.WriteU32(c.SP + 28, c.S3);
			m.WriteU32(c.SP + 24, c.S2);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			// The halfword at +586 is read sign-extended here and unsigned later on; both give the
			// same stored results because only the low 16 bits are written.
			c.V0 = (uint)((int)(short)m.ReadU16(c.S5 + 586));
			c.S7 = c.A3;
			m.WriteU16(c.S5 + 18, (ushort)(c.S7));
			// This is the fifth argument: it is at the caller's SP+16, which is SP+72 after this
			// 56-byte frame.
			c.S1 = m.ReadU32(c.SP + 72);
			// The columns are x = S4-3 and x = S4+2, where S4 = A2 - hw586. Example: A2=100 and
			// hw586=20 give S4=80, so the columns are at 77 and 82.
			c.S4 = c.A2 - c.V0;
			c.A2 = c.S1;
			c.S2 = c.S4 - 3;
			m.WriteU16(c.S5 + 16, (ushort)(c.S2));
			// A0 and A1 still hold the incoming arguments, so this call works on the record
			// itself, whose x and y were just written.
			c.RA = 2147585832u; Dispatcher.Call(c, m, 2147590688);
			c.A0 = c.S5 + 44;
			c.A1 = c.S6;
			c.A2 = c.S1;
			c.S3 = c.S4 + 2;
			m.WriteU16(c.A0 + 16, (ushort)(c.S3));
			m.WriteU16(c.A0 + 18, (ushort)(c.S7));
			c.RA = 2147585860u; Dispatcher.Call(c, m, 2147590688);
			c.A0 = c.S5 + 152;
			c.A1 = c.S6;
			c.A2 = c.S1;
			// The rows are 16 apart: A3, A3+16 for offsets 152/196, and A3+32 for offsets 368/412.
			c.S0 = c.S7 + 16;
			m.WriteU16(c.A0 + 16, (ushort)(c.S2));
			m.WriteU16(c.A0 + 18, (ushort)(c.S0));
			c.RA = 2147585888u; Dispatcher.Call(c, m, 2147590688);
			c.A0 = c.S5 + 196;
			c.A1 = c.S6;
			c.A2 = c.S1;
			m.WriteU16(c.A0 + 16, (ushort)(c.S3));
			m.WriteU16(c.A0 + 18, (ushort)(c.S0));
			c.RA = 2147585912u; Dispatcher.Call(c, m, 2147590688);
			c.A0 = c.S5 + 368;
			c.A1 = c.S6;
			c.A2 = c.S1;
			c.S0 = c.S7 + 32;
			m.WriteU16(c.A0 + 16, (ushort)(c.S2));
			m.WriteU16(c.A0 + 18, (ushort)(c.S0));
			c.RA = 2147585940u; Dispatcher.Call(c, m, 2147590688);
			c.A0 = c.S5 + 412;
			c.A1 = c.S6;
			c.A2 = c.S1;
			m.WriteU16(c.A0 + 16, (ushort)(c.S3));
			m.WriteU16(c.A0 + 18, (ushort)(c.S0));
			c.RA = 2147585964u; Dispatcher.Call(c, m, 2147590688);
			c.V0 = (uint)((int)(short)m.ReadU16(c.S5 + 588));
			// A negative halfword at +588 skips both extra records.
			if ((int)c.V0 < 0) {
				c.A0 = c.S6;
			} else {
				c.A0 = c.S6;
				c.A1 = 4063232u;
				c.A1 = c.A1 | 15934;
				// V0 comes back as a pointer and becomes A2. A0 and A1 are reloaded because they
				// must hold the same values for the second call.
				c.RA = 2147585992u; Dispatcher.Call(c, m, 2148005876);
				c.A2 = c.V0;
				c.A0 = c.S6;
				c.A1 = 4063232u;
				c.V0 = (uint)(m.ReadU16(c.S5 + 584));
				c.A1 = c.A1 | 15934;
				c.V0 = c.S4 - c.V0;
				c.V0 = c.V0 - 5;
				// Each returned record gets left = S4 - hw584 - 5 at +0, right = hw586 + S4 + 4 at
				// +4, and one y at both +2 and +6. With S4=80, hw584=10 and hw586=20, left is 65
				// and right is 104. Here y is A3-15; in the second record it is A3+36.
				m.WriteU16(c.A2, (ushort)(c.V0));
				c.V0 = (uint)(m.ReadU16(c.S5 + 586));
				c.V1 = c.S7 - 15;
				m.WriteU16(c.A2 + 6, (ushort)(c.V1));
				m.WriteU16(c.A2 + 2, (ushort)(c.V1));
				c.V0 = c.V0 + c.S4;
				c.V0 = c.V0 + 4;
				m.WriteU16(c.A2 + 4, (ushort)(c.V0));
				c.RA = 2147586056u; Dispatcher.Call(c, m, 2148005876);
				c.V1 = (uint)(m.ReadU16(c.S5 + 584));
				c.A2 = c.V0;
				c.V1 = c.S4 - c.V1;
				c.V1 = c.V1 - 5;
				m.WriteU16(c.A2, (ushort)(c.V1));
				c.V0 = (uint)(m.ReadU16(c.S5 + 586));
				c.V1 = c.S7 + 36;
				m.WriteU16(c.A2 + 6, (ushort)(c.V1));
				m.WriteU16(c.A2 + 2, (ushort)(c.V1));
				c.V0 = c.V0 + c.S4;
				c.V0 = c.V0 + 4;
				m.WriteU16(c.A2 + 4, (ushort)(c.V0));
			}
			c.RA = m.ReadU32(c.SP + 48);
			c.S7 = m.ReadU32(c.SP + 44);
			c.S6 = m.ReadU32(c.SP + 40);
			c.S5 = m.ReadU32(c.SP + 36);
			c.S4 = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 56;
		}
		
		/// <summary>
		/// Sets up both slots of the record in A0. Pass i (0, then 1) clears flag byte 3196+i and
		/// initialises the slot's sub-objects at base+44i, +88+24i, +136+68i, +280+156i (three
		/// parts 52 apart), +1776+134i and +592+592i. func_80019210_gt2_03 and func_8001934C
		/// recompute these same offsets from the index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80019064(CpuContext c, IMemory m) {
			c.SP = c.SP - 72;
			m.WriteU32(c.SP + 36, c.S1);
			c.S1 = c.A0;
			m.WriteU32(c.SP + 52, c.S5);
			c.S5 = 0;
			// The running offsets are kept in three stack slots and in registers. Slot 16 holds
			// 592+592i, slot 20 holds 1776+134i, and slot 24/T0 holds 280+156i. FP, S7, S6, S4, S3
			// and S2 step by 68, 24, 24, 160, 68 and 44 each pass.
			c.T0 = 592;
			m.WriteU32(c.SP + 16, c.T0);
			c.T0 = 1776;
			m.WriteU32(c.SP + 20, c.T0);
			c.T0 = 280;
			m.WriteU32(c.SP + 48, c.S4);
			c.S4 = c.S5;
			m.WriteU32(c.SP + 64, c.FP);
			c.FP = 136;
			m.WriteU32(c.SP + 44, c.S3);
			c.S3 = c.S5;
			m.WriteU32(c.SP + 60, c.S7);
			c.S7 = 88;
			m.WriteU32(c.SP + 56, c.S6);
			c.S6 = c.S5;
			m.WriteU32(c.SP + 40, c.S2);
			c.S2 = c.S1;
			m.WriteU32(c.SP + 68, c.RA);
			m.WriteU32(c.SP + 32, c.S0);
			while (true) {
				c.V0 = (uint)((int)(c.S5) < (int)(2) ? 1 : 0);
				if (c.V0 == 0) {
					m.WriteU32(c.SP + 24, c.T0);
					break;
				}
				m.WriteU32(c.SP + 24, c.T0);
				c.A0 = c.S2;
				c.A1 = 2147811328u;
				c.A1 = c.A1 - 2508;
				c.V0 = c.S1 + c.S5;
				m.WriteU8(c.V0 + 3196, (byte)(0));
				c.RA = 2147586280u; Dispatcher.Call(c, m, 2147590116);
				c.A0 = c.S1 + c.S7;
				c.A1 = 2147811328u;
				c.A1 = c.A1 - 2480;
				c.T0 = 2147614720u;
				c.T0 = c.T0 + 28936;
				// After its init call, word +32 of the 44-byte sub-object gets a fixed address.
				m.WriteU32(c.S2 + 32, c.T0);
				c.RA = 2147586308u; Dispatcher.Call(c, m, 2147598616);
				c.V0 = c.S6 + c.S1;
				c.A0 = c.S1 + c.FP;
				c.A1 = 2147811328u;
				c.A1 = c.A1 - 2468;
				c.T0 = 2147745792u;
				c.T0 = c.T0 + 21728;
				m.WriteU32(c.V0 + 104, c.T0);
				c.RA = 2147586340u; Dispatcher.Call(c, m, 2147557856);
				// Words +176 and +180 of the 68-byte entry at base+68i are set to point to
				// base+2556+160i and base+2876+160i.
				c.A3 = c.S3 + c.S1;
				c.A2 = c.S4 + c.S1;
				c.A2 = c.A2 + 2556;
				c.V1 = c.A3;
				c.V0 = c.S4 + c.S1;
				c.V0 = c.V0 + 2876;
				c.T0 = m.ReadU32(c.SP + 24);
				c.A1 = 2148532224u;
				c.A1 = c.A1 - 31180;
				m.WriteU32(c.A3 + 176, c.A2);
				m.WriteU32(c.V1 + 180, c.V0);
				c.S0 = c.S1 + c.T0;
				c.A0 = c.S0;
				// The three parts of the 156-byte entry, at +0, +52 and +104, go through one
				// routine. Their A1 values are a fixed address plus 0, 19 and 30.
				c.RA = 2147586396u; Dispatcher.Call(c, m, 2147583304);
				c.A0 = c.S0 + 52;
				c.T0 = 2148532224u;
				c.T0 = c.T0 - 31180;
				c.A1 = c.T0 + 19;
				c.RA = 2147586416u; Dispatcher.Call(c, m, 2147583304);
				c.A0 = c.S0 + 104;
				c.T0 = 2148532224u;
				c.T0 = c.T0 - 31180;
				c.A1 = c.T0 + 30;
				c.RA = 2147586436u; Dispatcher.Call(c, m, 2147583304);
				c.T0 = m.ReadU32(c.SP + 20);
				c.A0 = c.S1 + c.T0;
				c.RA = 2147586448u; Dispatcher.Call(c, m, 2147582540);
				c.T0 = m.ReadU32(c.SP + 16);
				c.A0 = c.S1 + c.T0;
				c.RA = 2147586460u; Dispatcher.Call(c, m, 2147584332);
				c.S4 = c.S4 + 160;
				c.FP = c.FP + 68;
				c.S3 = c.S3 + 68;
				c.S7 = c.S7 + 24;
				c.T0 = m.ReadU32(c.SP + 16);
				c.S6 = c.S6 + 24;
				c.T0 = c.T0 + 592;
				m.WriteU32(c.SP + 16, c.T0);
				c.T0 = m.ReadU32(c.SP + 20);
				c.S2 = c.S2 + 44;
				c.T0 = c.T0 + 134;
				m.WriteU32(c.SP + 20, c.T0);
				c.T0 = m.ReadU32(c.SP + 24);
				c.S5 = c.S5 + 1;
				c.T0 = c.T0 + 156;
				// Interrupts are polled once per pass.
				Irq.Poll(c, m);
			}
			// The current slot index starts at 0.
			m.WriteU8(c.S1 + 3198, (byte)(0));
			c.RA = m.ReadU32(c.SP + 68);
			c.FP = m.ReadU32(c.SP + 64);
			c.S7 = m.ReadU32(c.SP + 60);
			c.S6 = m.ReadU32(c.SP + 56);
			c.S5 = m.ReadU32(c.SP + 52);
			c.S4 = m.ReadU32(c.SP + 48);
			c.S3 = m.ReadU32(c.SP + 44);
			c.S2 = m.ReadU32(c.SP + 40);
			c.S1 = m.ReadU32(c.SP + 36);
			c.S0 = m.ReadU32(c.SP + 32);
			c.SP = c.SP + 72;
		}
		
		/// <summary>
		/// Reads the current index i, sign-extended from byte 3198. If flag byte 3196+i is nonzero,
		/// it runs a second set of routines on slot i's sub-objects; otherwise it returns without
		/// any calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80019210_gt2_03(CpuContext c, IMemory m) {
			c.SP = c.SP - 40;
			m.WriteU32(c.SP + 28, c.S3);
			c.S3 = c.A0;
			m.WriteU32(c.SP + 32, c.RA);
			m.WriteU32(c.SP + 24, c.S2);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			c.S2 = (uint)((int)(sbyte)(m.ReadU8(c.S3 + 3198)));
			c.V0 = c.S3 + c.S2;
			c.V0 = (uint)((int)(sbyte)(m.ReadU8(c.V0 + 3196)));
			if (c.V0 == 0) {
				c.S0 = c.S2 << 1;
			} else {
				c.S0 = c.S2 << 1;
				c.S0 = c.S0 + c.S2;
				// Shift-and-add builds the offsets: ((3i<<2)-i)<<2 = 44i, 3i<<3 = 24i, 17i<<2 =
				// 68i, ((5i<<3)-i)<<2 = 156i, (68i-i)<<1 = 134i and ((9i<<2)+i)<<4 = 592i. For i=1
				// the calls get base+44, +112, +204, +436/+488/+540, +1910 and +1184.
				c.A0 = c.S0 << 2;
				c.A0 = c.A0 - c.S2;
				c.A0 = c.A0 << 2;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147586656u; Dispatcher.Call(c, m, 2147590540);
				c.S0 = c.S0 << 3;
				c.S0 = c.S0 + 88;
				c.A0 = c.S3 + c.S0;
				c.RA = 2147586672u; Dispatcher.Call(c, m, 2147598788);
				c.S1 = c.S2 << 4;
				c.S1 = c.S1 + c.S2;
				c.S1 = c.S1 << 2;
				c.A0 = c.S1 + 136;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147586696u; Dispatcher.Call(c, m, 2147558124);
				c.S0 = c.S2 << 2;
				c.S0 = c.S0 + c.S2;
				c.S0 = c.S0 << 3;
				c.S0 = c.S0 - c.S2;
				c.S0 = c.S0 << 2;
				c.S0 = c.S0 + 280;
				c.S0 = c.S3 + c.S0;
				c.A0 = c.S0;
				c.RA = 2147586732u; Dispatcher.Call(c, m, 2147583432);
				c.A0 = c.S0 + 52;
				c.RA = 2147586740u; Dispatcher.Call(c, m, 2147583432);
				c.A0 = c.S0 + 104;
				c.RA = 2147586748u; Dispatcher.Call(c, m, 2147583432);
				c.S1 = c.S1 - c.S2;
				c.S1 = c.S1 << 1;
				c.S1 = c.S1 + 1776;
				c.A0 = c.S3 + c.S1;
				c.RA = 2147586768u; Dispatcher.Call(c, m, 2147582624);
				c.A0 = c.S2 << 3;
				c.A0 = c.A0 + c.S2;
				c.A0 = c.A0 << 2;
				c.A0 = c.A0 + c.S2;
				c.A0 = c.A0 << 4;
				c.A0 = c.A0 + 592;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147586800u; Dispatcher.Call(c, m, 2147585568);
			}
			c.RA = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 40;
		}
		
		/// <summary>
		/// Forwards to 2147582708 with A0 = base+1776+134i for the current slot i, while A1-A3 pass
		/// through untouched. For i=1 that is base+1910.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8001930C(CpuContext c, IMemory m) {
			c.SP = c.SP - 24;
			m.WriteU32(c.SP + 16, c.RA);
			c.V1 = (uint)((int)(sbyte)(m.ReadU8(c.A0 + 3198)));
			c.V0 = c.V1 << 4;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 << 1;
			c.V0 = c.V0 + 1776;
			c.A0 = c.A0 + c.V0;
			c.RA = 2147586876u; Dispatcher.Call(c, m, 2147582708);
			c.RA = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 24;
		}
		
		/// <summary>
		/// Switches slots. It does the same flagged work as func_80019210_gt2_03 and also clears
		/// that flag. It then advances the index at 3198 and sets two halfwords of the new slot to
		/// 0xFFFF. Finally it calls 2147585532 on the new slot's 592-byte entry and clears the new
		/// slot's flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_8001934C(CpuContext c, IMemory m) {
			c.SP = c.SP - 40;
			m.WriteU32(c.SP + 28, c.S3);
			c.S3 = c.A0;
			m.WriteU32(c.SP + 36, c.RA);
			m.WriteU32(c.SP + 32, c.S4);
			m.WriteU32(c.SP + 24, c.S2);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			c.S2 = (uint)((int)(sbyte)(m.ReadU8(c.S3 + 3198)));
			c.S4 = c.S3 + c.S2;
			c.V0 = (uint)((int)(sbyte)(m.ReadU8(c.S4 + 3196)));
			if (c.V0 == 0) {
				c.S0 = c.S2 << 1;
			} else {
				c.S0 = c.S2 << 1;
				c.S0 = c.S0 + c.S2;
				c.A0 = c.S0 << 2;
				c.A0 = c.A0 - c.S2;
				c.A0 = c.A0 << 2;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147586976u; Dispatcher.Call(c, m, 2147590540);
				c.S0 = c.S0 << 3;
				c.S0 = c.S0 + 88;
				c.A0 = c.S3 + c.S0;
				c.RA = 2147586992u; Dispatcher.Call(c, m, 2147598788);
				c.S1 = c.S2 << 4;
				c.S1 = c.S1 + c.S2;
				c.S1 = c.S1 << 2;
				c.A0 = c.S1 + 136;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147587016u; Dispatcher.Call(c, m, 2147558124);
				c.S0 = c.S2 << 2;
				c.S0 = c.S0 + c.S2;
				c.S0 = c.S0 << 3;
				c.S0 = c.S0 - c.S2;
				c.S0 = c.S0 << 2;
				c.S0 = c.S0 + 280;
				c.S0 = c.S3 + c.S0;
				c.A0 = c.S0;
				c.RA = 2147587052u; Dispatcher.Call(c, m, 2147583432);
				c.A0 = c.S0 + 52;
				c.RA = 2147587060u; Dispatcher.Call(c, m, 2147583432);
				c.A0 = c.S0 + 104;
				c.RA = 2147587068u; Dispatcher.Call(c, m, 2147583432);
				c.S1 = c.S1 - c.S2;
				c.S1 = c.S1 << 1;
				c.S1 = c.S1 + 1776;
				c.A0 = c.S3 + c.S1;
				c.RA = 2147587088u; Dispatcher.Call(c, m, 2147582624);
				c.A0 = c.S2 << 3;
				c.A0 = c.A0 + c.S2;
				c.A0 = c.A0 << 2;
				c.A0 = c.A0 + c.S2;
				c.A0 = c.A0 << 4;
				c.A0 = c.A0 + 592;
				c.A0 = c.S3 + c.A0;
				c.RA = 2147587120u; Dispatcher.Call(c, m, 2147585568);
				m.WriteU8(c.S4 + 3196, (byte)(0));
			}
			// Index 0 becomes 1; index 1 becomes 2, which fails the signed < 2 test and is reset
			// to 0.
			c.S2 = c.S2 + 1;
			c.V0 = (uint)((int)(c.S2) < (int)(2) ? 1 : 0);
			if (c.V0 != 0) {
				c.V0 = c.S2 << 1;
			} else {
				c.V0 = c.S2 << 1;
				c.S2 = 0;
				c.V0 = c.S2 << 1;
			}
			// For the new index j, this gives A1 = base+24j, A0 = base+592+592j and V0 = base+44j.
			// Example: for j=0, the halfwords at base+36 and base+108 get 0xFFFF.
			c.V0 = c.V0 + c.S2;
			c.A1 = c.V0 << 3;
			c.A1 = c.A1 + c.S3;
			c.A0 = c.S2 << 3;
			c.A0 = c.A0 + c.S2;
			c.A0 = c.A0 << 2;
			c.A0 = c.A0 + c.S2;
			c.A0 = c.A0 << 4;
			c.A0 = c.A0 + 592;
			c.A0 = c.S3 + c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.S2;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.S3;
			c.V1 = 4294967295u;
			// The index is stored before the call, so anything the call reads from byte 3198
			// already sees the new slot.
			m.WriteU8(c.S3 + 3198, (byte)(c.S2));
			m.WriteU16(c.V0 + 36, (ushort)(c.V1));
			m.WriteU16(c.A1 + 108, (ushort)(c.V1));
			c.RA = 2147587224u; Dispatcher.Call(c, m, 2147585532);
			c.V0 = c.S3 + c.S2;
			m.WriteU8(c.V0 + 3196, (byte)(0));
			c.RA = m.ReadU32(c.SP + 36);
			c.S4 = m.ReadU32(c.SP + 32);
			c.S3 = m.ReadU32(c.SP + 28);
			c.S2 = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP = c.SP + 40;
		}
		
		/// <summary>
		/// Clamped linear interpolation with no stack frame. The inputs are A0 = x, A1 = x0, A2 =
		/// x1, A3 = y0, and y1 from the caller's stack at SP+16. All comparisons are signed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800194C0(CpuContext c, IMemory m) {
			c.V1 = m.ReadU32(c.SP + 16);
			// A negative x0 returns -1 at once, before x is compared with anything.
			if ((int)(c.A1) >= 0) {
				c.V0 = (uint)((int)(c.A1) < (int)(c.A0) ? 1 : 0);
			} else {
				c.V0 = (uint)((int)(c.A1) < (int)(c.A0) ? 1 : 0);
				c.V0 = 4294967295u;
				return;
			}
			// When x <= x0 the function returns y0.
			if (c.V0 != 0) {
				c.V0 = (uint)((int)(c.A0) < (int)(c.A2) ? 1 : 0);
			} else {
				c.V0 = (uint)((int)(c.A0) < (int)(c.A2) ? 1 : 0);
				c.V0 = c.A3;
				return;
			}
			if (c.V0 == 0) {
				c.V0 = c.A0 - c.A1;
			} else {
				// Between the endpoints the result is y0 + (y1-y0)*(x-x0)/(x1-x0), using only the
				// low 32 bits of the product and a truncating division. Example: x0=10, x1=20,
				// y0=100, y1=200 and x=15 give 100*5/10 = 50, so the result is 150.
				c.V0 = c.A0 - c.A1;
				c.V1 = c.V1 - c.A3;
				var a = (long)(int)c.V1 * (long)(int)c.V0;
				c.LO = (uint)(a);
				c.HI = (uint)(a >> 32);
				c.V1 = c.LO;
				c.V0 = c.A2 - c.A1;
				// The zero-divisor and INT_MIN/-1 checks follow the processor's divide rules. In
				// this branch, 0 <= x0 < x < x1 keeps the divisor at 2 or more.
				if (c.V0 != 0) {
					if (c.V1 == 2147483648u && c.V0 == 0xFFFFFFFFu) {
						c.LO = 2147483648u;
						c.HI = 0;
					} else {
						c.LO = (uint)((int)(c.V1) / (int)(c.V0));
						c.HI = (uint)((int)(c.V1) % (int)(c.V0));
					}
				}
				c.V0 = c.LO;
				c.V0 = c.A3 + c.V0;
				return;
			}
			// Reached when x >= x1; the function returns y1.
			c.V0 = c.V1;
		}
	}
}
