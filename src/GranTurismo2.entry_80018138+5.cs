/*
 * Keeps a per-object block of state addressed through A0, plus one routine guarded by a flag byte
 * and one that fills a table of 12-byte entries. Each method works on the shared CpuContext
 * registers and IMemory. Each saves the RA and S registers it uses in a stack frame and restores
 * them before returning, and reaches other routines through Dispatcher.Call with RA set to the
 * return address. entry_80018138 stores a mode byte at offset 0 and prepares the slots at +36, +76
 * and +116..+140. entry_8001826C recomputes values from the object's fields and pushes them into
 * those same slots, and entry_800186F0 calls a routine on each slot, choosing the +36/+76 ones by
 * the same mode byte.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the object in A0, a source pointer in A1 and a mode in A2. The mode's low byte,
        /// stored at offset 0, steers which of the +36 and +76 slots are touched here and in
        /// entry_8001826C and entry_800186F0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80018138(CpuContext c, IMemory m)
        {
            c.SP -= 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            // Only the low byte of A2 is kept, both in memory and in V1 for the mode test below.
            m.WriteU8(c.S2, (byte)(c.A2));
            c.V1 = c.A2 & 255;
            // Clears the halfword at +12 and the bytes at +148 and +149 before any slot is set up.
            m.WriteU16(c.S2 + 12, (ushort)(0));
            m.WriteU8(c.S2 + 149, (byte)(0));
            m.WriteU8(c.S2 + 148, (byte)(0));
            // Mode 0 sets up both +36 and +76 from the words at A1+0 and A1+12, then runs
            // 0x80018100 on each. Mode 1 sets up only +76, from A1+0, and any other mode leaves
            // both untouched.
            if (c.V1 == 0)
            {
                c.S1 = c.S2 + 36;
                c.A0 = c.S1;
                c.A2 = 0;
                c.A1 = m.ReadU32(c.S3 + 0);
                c.A3 = c.A2;
                c.RA = 0x8001819C;
                Dispatcher.Call(c, m, 0x80078F10);
                c.S0 = c.S2 + 76;
                c.A0 = c.S0;
                c.A2 = 0;
                c.A1 = m.ReadU32(c.S3 + 12);
                c.A3 = c.A2;
                c.RA = 0x800181B4;
                Dispatcher.Call(c, m, 0x80078F10);
                c.A0 = c.S1;
                c.RA = 0x800181BC;
                Dispatcher.Call(c, m, 0x80018100);
                c.A0 = c.S0;
                c.RA = 0x800181C4;
                Dispatcher.Call(c, m, 0x80018100);
                c.S1 = 0x80180000;
            }
            else
            {
                c.V0 = 1;
                c.S1 = 0x80180000;
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S2 + 76;
                    c.A1 = m.ReadU32(c.S3 + 0);
                    c.A2 = 0;
                    c.A3 = c.A2;
                    c.RA = 0x800181E0;
                    Dispatcher.Call(c, m, 0x80078F10);
                    c.S1 = 0x80180000;
                }
            }
            // From here every mode runs the same four steps. Byte n of the table at
            // 0x80030000-2776 (n = 0..3) goes to 0x800788E4 with the fixed base in S1, and its V0
            // result is handed to 0x80078598 for the slot at +116 + 8n.
            c.S1 = c.S1 - 10092;
            c.A0 = c.S1;
            // S0 keeps the table address so the next three bytes are read at S0+1..+3; S0 and S1
            // are relied on to hold their values across the calls.
            c.S0 = 0x80030000;
            c.A1 = m.ReadU8(c.S0 - 2776);
            c.S0 = c.S0 - 2776;
            c.RA = 0x800181FC;
            Dispatcher.Call(c, m, 0x800788E4);
            c.A0 = c.S2 + 116;
            c.A1 = c.V0;
            c.RA = 0x80018208;
            Dispatcher.Call(c, m, 0x80078598);
            c.A1 = m.ReadU8(c.S0 + 1);
            c.A0 = c.S1;
            c.RA = 0x80018214;
            Dispatcher.Call(c, m, 0x800788E4);
            c.A0 = c.S2 + 124;
            c.A1 = c.V0;
            c.RA = 0x80018220;
            Dispatcher.Call(c, m, 0x80078598);
            c.A1 = m.ReadU8(c.S0 + 2);
            c.A0 = c.S1;
            c.RA = 0x8001822C;
            Dispatcher.Call(c, m, 0x800788E4);
            c.A0 = c.S2 + 132;
            c.A1 = c.V0;
            c.RA = 0x80018238;
            Dispatcher.Call(c, m, 0x80078598);
            c.A1 = m.ReadU8(c.S0 + 3);
            c.A0 = c.S1;
            c.RA = 0x80018244;
            Dispatcher.Call(c, m, 0x800788E4);
            c.A0 = c.S2 + 140;
            c.A1 = c.V0;
            c.RA = 0x80018250;
            Dispatcher.Call(c, m, 0x80078598);
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

		/// <summary>
		/// Update routine for an object laid out as in entry_80018138. It derives a 0..127 level
		/// from +16 and scales the two values returned by 0x8007A170 by a global byte, then writes
		/// the results into the +44..+90 fields and the four slots at +116..+140.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_8001826C(CpuContext c, IMemory m)
		{
			c.SP -= 64;
			m.WriteU32(c.SP + 36, c.S1);
			c.S1 = c.A0;
			m.WriteU32(c.SP + 32, c.S0);
			// S0 points at a local 4-byte buffer in this frame; 0x8007A170 fills two signed
			// halfwords there, which are read back below.
			c.S0 = c.SP + 24;
			c.A0 = c.S0;
			m.WriteU32(c.SP + 60, c.RA);
			m.WriteU32(c.SP + 56, c.S6);
			m.WriteU32(c.SP + 52, c.S5);
			m.WriteU32(c.SP + 48, c.S4);
			m.WriteU32(c.SP + 44, c.S3);
			m.WriteU32(c.SP + 40, c.S2);
			// Fields +16, +12 and +2 are read as signed halfwords; S5 (from +2) is reused later in
			// the fifth argument of the slot calls.
			c.S4 = (uint)(short)m.ReadU16(c.S1 + 16);
			c.S6 = (uint)(short)m.ReadU16(c.S1 + 12);
			c.S5 = (uint)(short)m.ReadU16(c.S1 + 2);
			// S4 = ((v + 4096) >> 1) * 127 >> 12, which maps v in -4096..4096 to 0..127. For
			// example, v = 0 gives 2048*127 = 260096, >> 12 = 63, and v = 4096 gives 127.
			c.V0 = c.S4 + 4096;
			c.S4 = (uint)((int)c.V0 >> 1);
			c.V0 = c.S4 << 7;
			c.V0 = c.V0 - c.S4;
			c.S4 = (uint)((int)c.V0 >> 12);
			c.A1 = c.S6;
			c.V0 = m.ReadU16(c.S1 + 4);
			c.A2 = c.S4;
			// +2 is copied to +46 and +86 and +4 to +44 and +84, so both halves get the same
			// values.
			m.WriteU16(c.S1 + 46, (ushort)(c.S5));
			m.WriteU16(c.S1 + 86, (ushort)(c.S5));
			m.WriteU16(c.S1 + 44, (ushort)(c.V0));
			m.WriteU16(c.S1 + 84, (ushort)(c.V0));
			c.RA = 0x800182DC;
			Dispatcher.Call(c, m, 0x8007A170);
			c.V0 = 0x801D0000;
			c.S3 = (uint)(short)m.ReadU16(c.SP + 24);
			// Both buffer halfwords are multiplied by the global byte at 0x801D0000-26220.
			c.V1 = m.ReadU8(c.V0 - 26220);
			var m1 = (long)((int)c.V1) * (long)((int)c.S3);
			c.LO = (uint)m1;
			c.HI = (uint)(m1 >> 32);
			c.V0 = m.ReadU16(c.S0 + 2);
			c.A0 = c.LO;
			c.V0 = c.V0 << 16;
			c.S2 = (uint)((int)c.V0 >> 16);
			var m2 = (long)((int)c.V1) * (long)((int)c.S2);
			c.LO = (uint)m2;
			c.HI = (uint)(m2 >> 32);
			c.V1 = c.LO;
			// The steps that follow form a signed divide by 255 rounding toward zero: multiply by
			// 0x80808081, keep HI, add the dividend, shift right by 7 and subtract the sign bit.
			// For example, byte 255 times 1000 = 255000 gives 1000.
			c.V0 = 0x80800000;
			c.V0 = c.V0 | 32897;
			var m3 = (long)((int)c.A0) * (long)((int)c.V0);
			c.LO = (uint)m3;
			c.HI = (uint)(m3 >> 32);
			c.T0 = c.HI;
			var m4 = (long)((int)c.V1) * (long)((int)c.V0);
			c.LO = (uint)m4;
			c.HI = (uint)(m4 >> 32);
			c.V0 = c.T0 + c.A0;
			c.V0 = (uint)((int)c.V0 >> 7);
			c.A0 = (uint)((int)c.A0 >> 31);
			c.S3 = c.V0 - c.A0;
			c.A1 = c.HI;
			c.V0 = c.A1 + c.V1;
			c.V0 = (uint)((int)c.V0 >> 7);
			c.V1 = (uint)((int)c.V1 >> 31);
			c.S2 = c.V0 - c.V1;
			c.V1 = c.S3;
			// Each quotient is capped at 16383 from above only, and negative values pass through
			// unchanged. S3 takes the capped first value, and S2 gets the capped second just
			// below.
			c.V0 = (uint)(((int)c.V1 < 16384) ? 1 : 0);
			if (c.V0 != 0)
			{
				c.S3 = c.V1;
			}
			else
			{
				c.S3 = c.V1;
				c.V1 = 16383;
				c.S3 = c.V1;
			}
			c.V1 = c.S2;
			c.V0 = (uint)(((int)c.V1 < 16384) ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V1 = 16383;
			}
			// Fields +22 and +24 are scaled by both capped values with a 14-bit shift: +48 =
			// S3*v22>>14, +50 = S2*v22>>14, +88 = S3*v24>>14, +90 = S2*v24>>14. With S3 = 16383
			// the result is just under v.
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 22);
			var m5 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m5;
			c.HI = (uint)(m5 >> 32);
			c.A1 = c.LO;
			c.S2 = c.V1;
			var m6 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m6;
			c.HI = (uint)(m6 >> 32);
			c.T0 = c.LO;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 24);
			var m7 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m7;
			c.HI = (uint)(m7 >> 32);
			c.V1 = c.LO;
			var m8 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m8;
			c.HI = (uint)(m8 >> 32);
			c.V0 = (uint)((int)c.A1 >> 14);
			m.WriteU16(c.S1 + 48, (ushort)(c.V0));
			c.V0 = (uint)((int)c.T0 >> 14);
			m.WriteU16(c.S1 + 50, (ushort)(c.V0));
			c.V0 = (uint)((int)c.V1 >> 14);
			c.V1 = m.ReadU8(c.S1 + 0);
			m.WriteU16(c.S1 + 88, (ushort)(c.V0));
			c.A0 = c.LO;
			c.V0 = (uint)((int)c.A0 >> 14);
			m.WriteU16(c.S1 + 90, (ushort)(c.V0));
			c.V0 = 1;
			// Mode 1 further scales +88 and +90 by 3276/4096, using 64-bit arithmetic held in
			// low/high register pairs.
			if (c.V1 == c.V0)
			{
				c.A0 = m.ReadU16(c.S1 + 88);
				c.A0 = c.A0 << 16;
				c.V0 = (uint)((int)c.A0 >> 16);
				c.V1 = (uint)((int)c.A0 >> 31);
				c.A0 = m.ReadU16(c.S1 + 90);
				c.A0 = c.A0 << 16;
				c.A2 = (uint)((int)c.A0 >> 16);
				c.A3 = (uint)((int)c.A0 >> 31);
				// Builds 3x, then 13x (4*3x + x), then 819x (64*13x - 13x), then 3276x, carrying
				// between the low and high words. The final >>12 across the pair gives 3276x >>
				// 12, so x = 4096 gives 3276.
				c.A1 = c.V1 << 1;
				c.T0 = c.V0 >> 31;
				c.A1 = c.A1 | c.T0;
				c.A0 = c.V0 << 1;
				c.A0 = c.A0 + c.V0;
				c.T0 = (uint)((c.A0 < c.V0) ? 1 : 0);
				c.A1 = c.A1 + c.V1;
				c.A1 = c.A1 + c.T0;
				c.A1 = c.A1 << 2;
				c.T0 = c.A0 >> 30;
				c.A1 = c.A1 | c.T0;
				c.A0 = c.A0 << 2;
				c.A0 = c.A0 + c.V0;
				c.T0 = (uint)((c.A0 < c.V0) ? 1 : 0);
				c.A1 = c.A1 + c.V1;
				c.A1 = c.A1 + c.T0;
				c.V1 = c.A1 << 6;
				c.T0 = c.A0 >> 26;
				c.V1 = c.V1 | c.T0;
				c.V0 = c.A0 << 6;
				c.T0 = (uint)((c.V0 < c.A0) ? 1 : 0);
				c.V0 = c.V0 - c.A0;
				c.V1 = c.V1 - c.A1;
				c.V1 = c.V1 - c.T0;
				c.V1 = c.V1 << 2;
				c.A0 = c.V0 >> 30;
				c.V1 = c.V1 | c.A0;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 >> 12;
				c.A0 = c.V1 << 20;
				c.V0 = c.V0 | c.A0;
				c.V1 = (uint)((int)c.V1 >> 12);
				m.WriteU16(c.S1 + 88, (ushort)(c.V0));
				c.A1 = c.A3 << 1;
				c.V0 = c.A2 >> 31;
				c.A1 = c.A1 | c.V0;
				c.A0 = c.A2 << 1;
				c.A0 = c.A0 + c.A2;
				c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
				c.A1 = c.A1 + c.A3;
				c.A1 = c.A1 + c.V0;
				c.A1 = c.A1 << 2;
				c.V0 = c.A0 >> 30;
				c.A1 = c.A1 | c.V0;
				c.A0 = c.A0 << 2;
				c.A0 = c.A0 + c.A2;
				c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
				c.A1 = c.A1 + c.A3;
				c.A1 = c.A1 + c.V0;
				c.V1 = c.A1 << 6;
				c.A2 = c.A0 >> 26;
				c.V1 = c.V1 | c.A2;
				c.V0 = c.A0 << 6;
				c.A2 = (uint)((c.V0 < c.A0) ? 1 : 0);
				c.V0 = c.V0 - c.A0;
				c.V1 = c.V1 - c.A1;
				c.V1 = c.V1 - c.A2;
				c.V1 = c.V1 << 2;
				c.A0 = c.V0 >> 30;
				c.V1 = c.V1 | c.A0;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 >> 12;
				c.A0 = c.V1 << 20;
				c.V0 = c.V0 | c.A0;
				c.V1 = (uint)((int)c.V1 >> 12);
				m.WriteU16(c.S1 + 90, (ushort)(c.V0));
			}
			// S0 = byte +1 times 6 (x*3, then *2), a base value offset by 0..4 in the calls below.
			// For example, 2 gives 12, so +36 gets 12 and +76 gets 13.
			c.V0 = m.ReadU8(c.S1 + 1);
			c.A0 = c.S1 + 36;
			c.S0 = c.V0 << 1;
			c.S0 = c.S0 + c.V0;
			c.S0 = c.S0 << 1;
			// S0 is even, so masking with 254 still keeps its whole low byte; the +76 slot gets
			// the next value, also cut to 8 bits.
			c.A1 = c.S0 & 254;
			c.RA = 0x80018530;
			Dispatcher.Call(c, m, 0x80078FF8);
			c.A0 = c.S1 + 76;
			c.A1 = (c.S0 + 1) & 0xFF;
			c.RA = 0x80018540;
			Dispatcher.Call(c, m, 0x80078FF8);
			// Each of the four slot calls passes S3 and S2 scaled by the slot's own halfword (+26,
			// +28, +30, +32) with a 14-bit shift in A1 and A2. It also passes an S0-based value in
			// A3 and a fifth argument in the stack slot at SP+16.
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 26);
			var m9 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m9;
			c.HI = (uint)(m9 >> 32);
			c.V1 = c.LO;
			var m10 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m10;
			c.HI = (uint)(m10 >> 32);
			c.A2 = c.LO;
			// The fifth argument here is S5 (field +2) scaled by +6 with a 12-bit shift. The +124
			// call passes S5 unscaled, and the +132 and +140 calls scale it by +8 and +10.
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 6);
			var m11 = (long)((int)c.S5) * (long)((int)c.V0);
			c.LO = (uint)m11;
			c.HI = (uint)(m11 >> 32);
			c.A0 = c.S1 + 116;
			c.A3 = c.S0 + 2;
			c.A1 = (uint)((int)c.V1 >> 14);
			c.A2 = (uint)((int)c.A2 >> 14);
			c.V0 = c.LO;
			c.V0 = (uint)((int)c.V0 >> 12);
			m.WriteU32(c.SP + 16, c.V0);
			c.RA = 0x8001858C;
			Dispatcher.Call(c, m, 0x800785A8);
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 28);
			var m12 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m12;
			c.HI = (uint)(m12 >> 32);
			c.V1 = c.LO;
			var m13 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m13;
			c.HI = (uint)(m13 >> 32);
			c.A0 = c.S1 + 124;
			c.A3 = c.S0 + 4;
			m.WriteU32(c.SP + 16, c.S5);
			c.A1 = (uint)((int)c.V1 >> 14);
			c.V0 = c.LO;
			c.A2 = (uint)((int)c.V0 >> 14);
			c.RA = 0x800185C4;
			Dispatcher.Call(c, m, 0x800785A8);
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 30);
			var m14 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m14;
			c.HI = (uint)(m14 >> 32);
			c.V1 = c.LO;
			var m15 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m15;
			c.HI = (uint)(m15 >> 32);
			c.A2 = c.LO;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 8);
			var m16 = (long)((int)c.S5) * (long)((int)c.V0);
			c.LO = (uint)m16;
			c.HI = (uint)(m16 >> 32);
			c.A0 = c.S1 + 132;
			// S0 is advanced by 3 and kept, so the +132 and +140 calls both get base+3. With base
			// 12 the four A3 values are 14, 16, 15 and 15.
			c.S0 = c.S0 + 3;
			c.A3 = c.S0;
			c.A1 = (uint)((int)c.V1 >> 14);
			c.A2 = (uint)((int)c.A2 >> 14);
			c.V0 = c.LO;
			c.V0 = (uint)((int)c.V0 >> 12);
			m.WriteU32(c.SP + 16, c.V0);
			c.RA = 0x80018614;
			Dispatcher.Call(c, m, 0x800785A8);
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 32);
			var m17 = (long)((int)c.S3) * (long)((int)c.V0);
			c.LO = (uint)m17;
			c.HI = (uint)(m17 >> 32);
			c.V1 = c.LO;
			var m18 = (long)((int)c.S2) * (long)((int)c.V0);
			c.LO = (uint)m18;
			c.HI = (uint)(m18 >> 32);
			c.A2 = c.LO;
			c.V0 = (uint)(short)m.ReadU16(c.S1 + 10);
			var m19 = (long)((int)c.S5) * (long)((int)c.V0);
			c.LO = (uint)m19;
			c.HI = (uint)(m19 >> 32);
			c.A0 = c.S1 + 140;
			c.A3 = c.S0;
			c.A1 = (uint)((int)c.V1 >> 14);
			c.A2 = (uint)((int)c.A2 >> 14);
			c.V0 = c.LO;
			c.V0 = (uint)((int)c.V0 >> 12);
			m.WriteU32(c.SP + 16, c.V0);
			c.RA = 0x80018660;
			Dispatcher.Call(c, m, 0x800785A8);
			// In mode 0, a nonzero halfword +34 is scaled by S6 (field +12) >> 14 and passed to
			// entry_80018760 with A1 = 4 and A2 = S4; a zero value skips the call.
			c.V0 = m.ReadU8(c.S1 + 0);
			if (c.V0 == 0)
			{
				c.A3 = (uint)(short)m.ReadU16(c.S1 + 34);
				if (c.A3 == 0)
				{
					var m20 = (long)((int)c.A3) * (long)((int)c.S6);
					c.LO = (uint)m20;
					c.HI = (uint)(m20 >> 32);
				}
				else
				{
					var m21 = (long)((int)c.A3) * (long)((int)c.S6);
					c.LO = (uint)m21;
					c.HI = (uint)(m21 >> 32);
					c.A0 = c.S1;
					c.A1 = 4;
					c.A2 = c.S4;
					c.T1 = c.LO;
					c.A3 = (uint)((int)c.T1 >> 14);
					c.RA = 0x80018698;
					Dispatcher.Call(c, m, 0x80018760);
				}
			}
			// 0x80078C88 runs on +36 in mode 0 and on +76 in modes 0 and 1, matching the slots
			// entry_80018138 set up for each mode.
			c.V1 = m.ReadU8(c.S1 + 0);
			c.V0 = 1;
			bool fromFirst = c.V1 == 0;
			if (fromFirst || c.V1 == c.V0)
			{
				if (fromFirst)
				{
					c.A0 = c.S1 + 36;
					c.RA = 0x800186C0;
					Dispatcher.Call(c, m, 0x80078C88);
				}
				c.A0 = c.S1 + 76;
				c.RA = 0x800186C8;
				Dispatcher.Call(c, m, 0x80078C88);
			}
			c.RA = m.ReadU32(c.SP + 60);
			c.S6 = m.ReadU32(c.SP + 56);
			c.S5 = m.ReadU32(c.SP + 52);
			c.S4 = m.ReadU32(c.SP + 48);
			c.S3 = m.ReadU32(c.SP + 44);
			c.S2 = m.ReadU32(c.SP + 40);
			c.S1 = m.ReadU32(c.SP + 36);
			c.S0 = m.ReadU32(c.SP + 32);
			c.SP += 64;
		}

		/// <summary>
		/// Runs 0x80078F74 on the +36 and +76 slots under the same mode rules as the setup, then
		/// runs 0x80078760 on each of the four slots at +116..+140 whatever the mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_800186F0(CpuContext c, IMemory m)
		{
			c.SP -= 24;
			m.WriteU32(c.SP + 16, c.S0);
			c.S0 = c.A0;
			m.WriteU32(c.SP + 20, c.RA);
			c.V1 = m.ReadU8(c.S0 + 0);
			c.V0 = 1;
			bool fromFirst = c.V1 == 0;
			if (fromFirst || c.V1 == c.V0)
			{
				if (fromFirst)
				{
					c.A0 = c.S0 + 36;
					c.RA = 0x80018728;
					Dispatcher.Call(c, m, 0x80078F74);
				}
				c.A0 = c.S0 + 76;
				c.RA = 0x80018730;
				Dispatcher.Call(c, m, 0x80078F74);
			}
			c.A0 = c.S0 + 116;
			c.RA = 0x80018738;
			Dispatcher.Call(c, m, 0x80078760);
			c.A0 = c.S0 + 124;
			c.RA = 0x80018740;
			Dispatcher.Call(c, m, 0x80078760);
			c.A0 = c.S0 + 132;
			c.RA = 0x80018748;
			Dispatcher.Call(c, m, 0x80078760);
			c.A0 = c.S0 + 140;
			c.RA = 0x80018750;
			Dispatcher.Call(c, m, 0x80078760);
			c.RA = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP += 24;
		}

		/// <summary>
		/// Looks up byte A1 of the table used by entry_80018138 and calls 0x80078900 with the fixed
		/// base in A0 and that byte in A1. A2 and A3 pass through unchanged, and the object's byte
		/// +1 times 6 goes in the stack slot. With A1 = 4 it reads the entry after the four used at
		/// setup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_80018760(CpuContext c, IMemory m)
		{
			c.SP -= 32;
			m.WriteU32(c.SP + 24, c.RA);
			c.V0 = m.ReadU8(c.A0 + 1);
			c.A0 = 0x80180000;
			c.A0 = c.A0 - 10092;
			c.V1 = c.V0 << 1;
			c.V1 = c.V1 + c.V0;
			c.V0 = 0x80030000;
			c.V0 = c.V0 - 2776;
			c.A1 = c.A1 + c.V0;
			c.A1 = m.ReadU8(c.A1);
			c.V1 = c.V1 << 1;
			m.WriteU32(c.SP + 16, c.V1);
			c.RA = 0x80018798;
			Dispatcher.Call(c, m, 0x80078900);
			c.RA = m.ReadU32(c.SP + 24);
			c.SP += 32;
		}

		/// <summary>
		/// Does its work only while the byte at A0 + 0x118000 + 22274 is zero, setting it to 1
		/// first, so repeated calls do nothing once it is nonzero. The work is two calls on
		/// addresses inside the A0 block: 0x80078790 with two of them and 1280, then 0x800787CC
		/// with the first of them, the caller's A1, 0 and 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void entry_800187A8(CpuContext c, IMemory m)
		{
			c.SP -= 32;
			c.A2 = c.A0;
			c.V0 = 0x110000;
			c.V0 = c.V0 | 32768;
			c.V1 = c.A2 + c.V0;
			m.WriteU32(c.SP + 24, c.RA);
			m.WriteU32(c.SP + 20, c.S1);
			m.WriteU32(c.SP + 16, c.S0);
			c.V0 = m.ReadU8(c.V1 + 22274);
			c.S1 = c.A1;
			if (c.V0 == 0)
			{
				c.V0 = 1;
				m.WriteU8(c.V1 + 22274, (byte)(c.V0));
				c.S0 = 0xD0000;
				// The offsets 0xD0000|17300 and 0xD0000|17312 differ by 12, so the two addresses
				// passed to 0x80078790 are 12 bytes apart.
				c.S0 = c.S0 | 17300;
				c.A1 = 0xD0000;
				c.A1 = c.A1 | 17312;
				c.S0 = c.A2 + c.S0;
				c.A0 = c.S0;
				c.A1 = c.A2 + c.A1;
				c.A2 = 1280;
				c.RA = 0x80018804;
				Dispatcher.Call(c, m, 0x80078790);
				c.A0 = c.S0;
				c.A1 = c.S1;
				c.A2 = 0;
				c.A3 = 1;
				c.RA = 0x80018818;
				Dispatcher.Call(c, m, 0x800787CC);
			}
			c.RA = m.ReadU32(c.SP + 24);
			c.S1 = m.ReadU32(c.SP + 20);
			c.S0 = m.ReadU32(c.SP + 16);
			c.SP += 32;
		}

        /// <summary>
        /// Fills consecutive 12-byte entries starting at A0 + (0xD0000|18592) through 0x80078840,
        /// two per record for S5 records, padding with 192 and 193 when S5 is 1. The whole fill
        /// runs between a call to 0x80078960 and a call to 0x80078950.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_race_setup_one_viewport_per_human_player(CpuContext c, IMemory m)
        {
            c.SP -= 64;
            m.WriteU32(c.SP + 48, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 32, c.S2);
            c.S2 = 0;
            c.A0 = 0xD0000;
            c.A0 = c.A0 | 18640;
            c.A0 = c.S6 + c.A0;
            c.A1 = 1024;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            c.RA = 0x80018874;
            // Called first with A1 = 1024 on A0 + (0xD0000|18640). The word read from
            // 0x80090000+11892 is saved at SP+16 and handed to 0x80078950 at the end.
            Dispatcher.Call(c, m, 0x80078960);
            c.A0 = 0x80090000;
            c.V0 = 0x801D0000;
            c.V0 = c.V0 - 26400;
            c.V1 = 49020;
            c.V1 = c.V0 + c.V1;
            c.V0 = m.ReadU8(c.V1 + 10);
            c.A0 = m.ReadU32(c.A0 + 11892);
            c.S5 = 1;
            // S5, the record count, is 2 when byte +10 of the structure at 0x801D0000-26400+49020
            // is zero, and 1 otherwise.
            if (c.V0 == 0)
            {
                c.S5 = 2;
            }
            c.V0 = 0x801E0000;
            c.S7 = m.ReadU16(c.V0 + 12398);
            m.WriteU32(c.SP + 16, c.A0);
            c.S4 = 0;
            c.FP = c.V1;
            // Records start 92 bytes into that structure and lie 208 bytes apart. S1 walks the
            // entry offsets in steps of 12, and S2 counts entries written, two per record.
            c.S3 = 92;
            c.S1 = 0xD0000;
            c.S1 = c.S1 | 18592;
            c.V0 = (uint)(((int)c.S4 < (int)c.S5) ? 1 : 0);
            while (c.V0 != 0)
            {
                c.S0 = c.S3 + c.FP;
                c.S2 = c.S2 + 1;
                c.S2 = c.S2 + 1;
                c.S3 = c.S3 + 208;
                c.A0 = m.ReadU16(c.S0 + 126);
                c.S4 = c.S4 + 1;
                c.RA = 0x800188E0;
                // The V0 result of 0x80060DE0 on the record's halfword +126 is multiplied by 9
                // (x*8 + x) and added to halfword S7 and the record's byte +128. The two entries
                // get that sum and the sum plus 1, each with A2 = 1 and A3 = 0; for example,
                // result 2, S7 = 100 and byte 3 give 121 and 122.
                Dispatcher.Call(c, m, 0x80060DE0);
                c.A0 = c.S6 + c.S1;
                c.S1 = c.S1 + 12;
                c.A1 = c.V0 << 3;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.S7 + c.A1;
                c.A2 = 1;
                c.V0 = m.ReadU8(c.S0 + 128);
                c.A3 = 0;
                c.A1 = c.A1 + c.V0;
                c.S0 = c.A1 + c.A2;
                c.RA = 0x8001890C;
                Dispatcher.Call(c, m, 0x80078840);
                c.A0 = c.S6 + c.S1;
                c.S1 = c.S1 + 12;
                c.A1 = c.S0;
                c.A2 = 1;
                c.A3 = 0;
                c.RA = 0x80018924;
                Dispatcher.Call(c, m, 0x80078840);
                c.V0 = (uint)(((int)c.S4 < (int)c.S5) ? 1 : 0);
                // Irq.Poll is called once per pass.
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S0 = c.S3 + c.FP;
            // With one record, entries 2 and 3 (at base + S2*12, built as (S2*3) << 2) get 192 and
            // 193 with A2 = A3 = 1. Four entries are therefore filled whether S5 is 1 or 2.
            c.V0 = (uint)(((int)c.S5 < 2) ? 1 : 0);
            c.S0 = 0xD0000;
            if (c.V0 != 0)
            {
                c.S0 = c.S0 | 18592;
                c.A0 = c.S2 << 1;
                c.A0 = c.A0 + c.S2;
                c.S2 = c.S2 + 1;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S0;
                c.A0 = c.S6 + c.A0;
                c.A1 = 192;
                c.A2 = 1;
                c.A3 = c.A2;
                c.RA = 0x80018964;
                Dispatcher.Call(c, m, 0x80078840);
                c.A0 = c.S2 << 1;
                c.A0 = c.A0 + c.S2;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S0;
                c.A0 = c.S6 + c.A0;
                c.A1 = 193;
                c.A2 = 1;
                c.A3 = c.A2;
                c.RA = 0x80018988;
                Dispatcher.Call(c, m, 0x80078840);
            }
            c.A0 = m.ReadU32(c.SP + 16);
            c.RA = 0x80018994;
            Dispatcher.Call(c, m, 0x80078950);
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
    }
}
