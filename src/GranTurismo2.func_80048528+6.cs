/*
 * Prepares an object's state through a chain of routines reached by Dispatcher.Call, with
 * arguments in A0–A3, extra arguments in stack slots, and saved registers restored before each
 * method returns. func_80048754 builds a working buffer from the object's fields and a small
 * parameter record from its first argument. Its fifth argument then decides whether 0x80067444 or
 * func_80048528 receives them. func_80048528 copies 104 bytes of the object to a fixed block at
 * 0x1F800000, packs the record's fields into that block and runs several further calls.
 * func_800489A0 steps a signed halfword at offset 6 up to 12, and func_80048B50 skips its work
 * while that halfword is negative; otherwise it hands it on to func_800489D8, which fills 48-byte
 * entries in steps of 32. func_80048BD8 and func_80048C60 both work on the part at offset 28 of
 * their first argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
	public static partial class GranTurismo2
	{
		/// <summary>
		/// Expects A0 to point at an object and A1 at a parameter record. From func_80048754, A0 is
		/// that routine's S2+4 and A1 is its stack record at SP+80, whose +16 area is the buffer at
		/// SP+96. S0–S3 and RA are kept in a 64-byte frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80048528(CpuContext c, IMemory m) // RAM: 0x80048528
		{
			c.SP = c.SP - 64u;
			m.WriteU32(c.SP + 52u, c.S3);
			c.S3 = c.A0;
			m.WriteU32(c.SP + 40u, c.S0);
			c.S0 = c.A1;
			m.WriteU32(c.SP + 44u, c.S1);
			c.S1 = 0x1F800000u;
			c.V1 = c.S1;
			// V0 walks the source from A0+8 and V1 the destination from 0x1F800000. The loop ends
			// only when V0 equals A0+104 exactly, so it runs six times and moves 96 bytes.
			c.V0 = c.S3 + 8u;
			c.A0 = c.S3 + 104u;
			m.WriteU32(c.SP + 56u, c.RA);
			m.WriteU32(c.SP + 48u, c.S2);
			while (true) { // Loop 0
				c.T1 = m.ReadU32(c.V0);
				c.T2 = m.ReadU32(c.V0 + 4u);
				c.T3 = m.ReadU32(c.V0 + 8u);
				c.T4 = m.ReadU32(c.V0 + 12u);
				m.WriteU32(c.V1, c.T1);
				m.WriteU32(c.V1 + 4u, c.T2);
				m.WriteU32(c.V1 + 8u, c.T3);
				m.WriteU32(c.V1 + 12u, c.T4);
				c.V0 = c.V0 + 16u;
				if (c.V0 == c.A0)
				{
					break; // Loop 0 exit
				}
				// The destination advances only after the exit test, so on leaving the loop V1
				// still points at the last chunk written (base+80).
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			} // Loop 0 loop

			// Finishes the copy with the 8 bytes at A0+104..111, placed in base+96..103, for 104
			// bytes in all.
			c.V1 = c.V1 + 16u;
			c.T1 = m.ReadU32(c.V0);
			c.T2 = m.ReadU32(c.V0 + 4u);
			m.WriteU32(c.V1, c.T1);
			m.WriteU32(c.V1 + 4u, c.T2);
			// From func_80048754 the record bytes at +1 and +2 are always 0, so on that path the
			// words stored at base+924 and base+928 are 0.
			c.A3 = m.ReadU32(c.S0 + 12u);
			c.V0 = (uint)(m.ReadU8(c.S0 + 1u));
			c.V1 = (uint)(m.ReadU8(c.S0 + 2u));
			c.A0 = (uint)(m.ReadU8(c.S0 + 4u));
			c.A2 = (uint)(m.ReadU16(c.S0 + 6u));
			c.A1 = (uint)(m.ReadU16(c.S0 + 8u));
			m.WriteU8(c.S1 + 920u, 0);
			c.V0 = c.V0 << 24;
			c.V1 = c.V1 << 16;
			m.WriteU32(c.S1 + 928u, c.V1);
			// The byte from +4 is repeated in three byte lanes: 0x40 gives 0x404040, which becomes
			// 0x26404040 at base+932 and 0x2E404040 at base+936.
			c.V1 = c.A0 << 8;
			c.V1 = c.A0 | c.V1;
			m.WriteU32(c.S1 + 924u, c.V0);
			c.V0 = c.A0 << 16;
			c.V1 = c.V1 | c.V0;
			c.V0 = 0x26000000u;
			c.V0 = c.V1 | c.V0;
			m.WriteU32(c.S1 + 932u, c.V0);
			c.V0 = 0x2E000000u;
			c.V1 = c.V1 | c.V0;
			c.A1 = c.A1 | 0x20u;
			// S2 keeps the record's word at +12 plus 2152; the pointer at S2+8 is fetched after
			// the next two calls.
			c.S2 = c.A3 + 2152u;
			m.WriteU32(c.S1 + 936u, c.V1);
			m.WriteU16(c.S1 + 940u, (ushort)(c.A2));
			// Both branches store the +8 halfword with bit 0x20 set. Only the byte at base+921
			// differs: 0 when the +4 byte is zero, 0xFF otherwise.
			if (c.A0 == 0u)
			{
				m.WriteU16(c.S1 + 942u, (ushort)(c.A1));
				m.WriteU8(c.S1 + 921u, 0);
			}
			else
			{
				m.WriteU16(c.S1 + 942u, (ushort)(c.A1));
				c.V0 = uint.MaxValue;
				m.WriteU8(c.S1 + 921u, (byte)(c.V0));
			}

			c.A0 = c.S1;
			// S0 moves to the record's +16 area and stays there, so the next two calls receive the
			// same pointer.
			c.S0 = c.S0 + 16u;
			c.A1 = c.S0;
			c.RA = 0x8004861C;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B008);
			c.A0 = c.SP + 16u;
			c.A1 = c.S3 + 124u;
			c.A2 = c.S0;
			c.RA = 0x8004862C;
			// The nine halfwords at SP+16..33 whose address goes in A0 here are rescaled below and
			// later passed to 0x80063EF4.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B994);
			// S0 now becomes the pointer stored at S2+8. Its halfwords at +78 and +76 are passed
			// in that order, together with 12.
			c.S0 = m.ReadU32(c.S2 + 8u);
			c.A0 = c.S1;
			c.A1 = (uint)(m.ReadU16(c.S0 + 78u));
			c.A2 = (uint)(m.ReadU16(c.S0 + 76u));
			c.A3 = 12u;
			c.RA = 0x80048644;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B8A0);
			c.A0 = c.S1;
			c.A1 = c.S0 + 60u;
			c.V0 = m.ReadU32(c.S0 + 20u);
			// S2 is reused to hold 0x801D0000 so the global at 0x801D0000-27668 can be written
			// back at the end. The block receives that global at +104, the neighbouring word minus
			// 8192 at +108, and the words S0+20 and S0+24 at +112 and +116.
			c.S2 = 0x801D0000u;
			m.WriteU32(c.S1 + 112u, c.V0);
			c.T0 = m.ReadU32(c.S0 + 24u);
			c.V0 = m.ReadU32(c.S2 - 27668u);
			c.A2 = c.S0 + 68u;
			m.WriteU32(c.S1 + 104u, c.V0);
			c.V0 = 0x801D0000u;
			c.V0 = m.ReadU32(c.V0 - 27664u);
			// Each halfword is sign-extended and shifted right by 3 arithmetically, so it is
			// divided by 8 rounding down: 256 gives 32 and -9 gives -2. The ones at SP+22, +24 and
			// +26 are also negated, so 256 there becomes -32.
			c.V1 = (uint)(m.ReadU16(c.SP + 16u));
			c.V0 = c.V0 - 8192u;
			c.V1 = c.V1 << 16;
			m.WriteU32(c.S1 + 108u, c.V0);
			c.V0 = (uint)(m.ReadU16(c.SP + 18u));
			c.V1 = (uint)((int)c.V1 >> 19);
			m.WriteU16(c.SP + 16u, (ushort)(c.V1));
			c.V1 = (uint)(m.ReadU16(c.SP + 20u));
			c.A3 = (uint)(m.ReadU16(c.SP + 30u));
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 19);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 19);
			m.WriteU16(c.SP + 18u, (ushort)(c.V0));
			c.V0 = (uint)(m.ReadU16(c.SP + 22u));
			c.A3 = c.A3 << 16;
			m.WriteU16(c.SP + 20u, (ushort)(c.V1));
			c.V1 = (uint)(m.ReadU16(c.SP + 24u));
			c.A3 = (uint)((int)c.A3 >> 19);
			m.WriteU16(c.SP + 30u, (ushort)(c.A3));
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 19);
			c.V0 = 0u - c.V0;
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 19);
			m.WriteU16(c.SP + 22u, (ushort)(c.V0));
			c.V0 = (uint)(m.ReadU16(c.SP + 26u));
			c.V1 = 0u - c.V1;
			m.WriteU16(c.SP + 24u, (ushort)(c.V1));
			c.V1 = (uint)(m.ReadU16(c.SP + 28u));
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 19);
			c.V0 = 0u - c.V0;
			c.V1 = c.V1 << 16;
			m.WriteU16(c.SP + 26u, (ushort)(c.V0));
			c.V0 = (uint)(m.ReadU16(c.SP + 32u));
			c.V1 = (uint)((int)c.V1 >> 19);
			m.WriteU16(c.SP + 28u, (ushort)(c.V1));
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 19);
			m.WriteU16(c.SP + 32u, (ushort)(c.V0));
			m.WriteU32(c.S1 + 116u, c.T0);
			c.RA = 0x8004871C;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B8F8);
			// Only the low five bits of the result are tested. 0x80063EF4 runs only when all five
			// are zero: 0x20 triggers it and 0x21 does not.
			c.V0 = c.V0 & 0x1Fu;
			if (c.V0 != 0u)
			{
				c.A0 = c.S0;
			}
			else
			{
				c.A0 = c.S0;
				c.A1 = c.SP + 16u;
				c.RA = 0x80048730;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80063EF4);
			}

			// The word at base+104 came from the global, so copying it back keeps any change the
			// calls made there. The store uses S2 before the next line restores S2, so that order
			// must stay.
			c.V0 = m.ReadU32(c.S1 + 104u);
			c.RA = m.ReadU32(c.SP + 56u);
			c.S3 = m.ReadU32(c.SP + 52u);
			c.S1 = m.ReadU32(c.SP + 44u);
			c.S0 = m.ReadU32(c.SP + 40u);
			m.WriteU32(c.S2 - 27668u, c.V0);
			c.S2 = m.ReadU32(c.SP + 48u);
			c.SP = c.SP + 64u;
		}

		/// <summary>
		/// Takes A0 as a source record, A1 as an object whose word at +8 is passed along, and A3 as
		/// the object to update. A fifth argument, read from the caller's stack at SP+272, picks
		/// the final call. The 256-byte frame holds a buffer at SP+32, a three-word vector at SP+64
		/// and a parameter record at SP+80.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80048754(CpuContext c, IMemory m) // RAM: 0x80048754
		{
			c.SP = c.SP - 256u;
			m.WriteU32(c.SP + 240u, c.S4);
			c.S4 = c.A0;
			m.WriteU32(c.SP + 244u, c.S5);
			c.S5 = c.A1;
			m.WriteU32(c.SP + 232u, c.S2);
			c.S2 = c.A3;
			m.WriteU32(c.SP + 228u, c.S1);
			c.S1 = m.ReadU32(c.SP + 272u);
			c.A0 = c.SP + 32u;
			m.WriteU32(c.SP + 248u, c.RA);
			m.WriteU32(c.SP + 236u, c.S3);
			m.WriteU32(c.SP + 224u, c.S0);
			c.RA = 0x8004878C;
			// The SP+32 buffer is reset first. It then gets three calls, each taking a negated
			// signed halfword from +174, +172 and +176 in that order, and finally the three words
			// at +160..168 through 0x8007B050.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007AF60);
			c.A1 = (uint)((short)(m.ReadU16(c.S2 + 174u)));
			c.A0 = c.SP + 32u;
			c.A1 = 0u - c.A1;
			c.RA = 0x8004879C;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B14C);
			c.A1 = (uint)((short)(m.ReadU16(c.S2 + 172u)));
			c.A0 = c.SP + 32u;
			c.A1 = 0u - c.A1;
			c.RA = 0x800487AC;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B0C4);
			c.A1 = (uint)((short)(m.ReadU16(c.S2 + 176u)));
			c.A0 = c.SP + 32u;
			c.A1 = 0u - c.A1;
			c.RA = 0x800487BC;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B1D4);
			c.S0 = c.SP + 32u;
			c.A0 = c.S0;
			c.V0 = m.ReadU32(c.S2 + 160u);
			c.V1 = m.ReadU32(c.S2 + 164u);
			c.A2 = m.ReadU32(c.S2 + 168u);
			c.A1 = c.SP + 64u;
			m.WriteU32(c.SP + 64u, c.V0);
			m.WriteU32(c.SP + 68u, c.V1);
			m.WriteU32(c.SP + 72u, c.A2);
			c.RA = 0x800487E4;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B050);
			c.V0 = (uint)((short)(m.ReadU16(c.S2 + 192u)));
			c.V1 = (uint)((short)(m.ReadU16(c.S2 + 194u)));
			c.A1 = (uint)((short)(m.ReadU16(c.S2 + 196u)));
			c.A2 = (uint)((short)(m.ReadU16(c.S2 + 198u)));
			// Copies the four halfwords at +192..198 into +4..10 (S3 = S2+4). The six at +200..210
			// go to 0x8007B320 as A1–A3 plus three stack words at SP+16..24.
			c.S3 = c.S2 + 4u;
			m.WriteU16(c.S2 + 4u, (ushort)(c.V0));
			m.WriteU16(c.S3 + 2u, (ushort)(c.V1));
			m.WriteU16(c.S3 + 4u, (ushort)(c.A1));
			m.WriteU16(c.S3 + 6u, (ushort)(c.A2));
			c.V0 = (uint)((short)(m.ReadU16(c.S2 + 206u)));
			c.A1 = (uint)((short)(m.ReadU16(c.S2 + 200u)));
			c.A2 = (uint)((short)(m.ReadU16(c.S2 + 202u)));
			c.A3 = (uint)((short)(m.ReadU16(c.S2 + 204u)));
			m.WriteU32(c.SP + 16u, c.V0);
			c.V0 = (uint)((short)(m.ReadU16(c.S2 + 208u)));
			m.WriteU32(c.SP + 20u, c.V0);
			c.V0 = (uint)((short)(m.ReadU16(c.S2 + 210u)));
			c.A0 = c.S3;
			m.WriteU32(c.SP + 24u, c.V0);
			c.RA = 0x80048838;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B320);
			c.A0 = c.S3;
			c.A1 = c.S0;
			c.A2 = m.ReadU32(c.S5 + 8u);
			c.A3 = 16u;
			c.RA = 0x8004884C;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B374);
			// Builds the record read by func_80048528: bytes 1,0,0,1 at +0..3, the source's byte
			// +9 at +4, its halfwords +0 and +2 at +6 and +8, its word +4 at +12, and a buffer at
			// +16 (SP+96).
			c.V0 = 1u;
			m.WriteU8(c.SP + 80u, (byte)(c.V0));
			m.WriteU8(c.SP + 81u, 0);
			m.WriteU8(c.SP + 82u, 0);
			m.WriteU8(c.SP + 83u, (byte)(c.V0));
			c.V0 = m.ReadU32(c.S4 + 4u);
			m.WriteU32(c.SP + 92u, c.V0);
			c.V0 = (uint)(m.ReadU16(c.S4));
			m.WriteU16(c.SP + 86u, (ushort)(c.V0));
			c.V0 = (uint)(m.ReadU16(c.S4 + 2u));
			c.S0 = c.SP + 96u;
			m.WriteU16(c.SP + 88u, (ushort)(c.V0));
			c.V0 = (uint)(m.ReadU8(c.S4 + 9u));
			c.A0 = c.S0;
			m.WriteU8(c.SP + 84u, (byte)(c.V0));
			c.RA = 0x80048894;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007AF60);
			c.A0 = m.ReadU32(c.SP + 92u);
			c.RA = 0x800488A0;
			// The value returned for the record's +12 word becomes the middle of the vector (0,
			// V0, 0), which is applied to the SP+96 buffer.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80061544);
			c.A0 = c.S0;
			c.A1 = c.SP + 64u;
			m.WriteU32(c.SP + 64u, 0u);
			m.WriteU32(c.SP + 68u, c.V0);
			m.WriteU32(c.SP + 72u, 0u);
			c.RA = 0x800488B8;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B050);
			c.S0 = c.SP + 80u;
			c.A0 = c.S0;
			c.RA = 0x800488C4;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80061490);
			c.A0 = c.SP + 192u;
			c.RA = 0x800488CC;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007AF60);
			// A zero fifth argument selects 0x80067444 with A2 = 0; any other value selects
			// func_80048528. Both receive the object at S2+4 and the record at SP+80.
			if (c.S1 == 0u)
			{
				c.A0 = c.S3;
				c.A1 = c.S0;
				c.A2 = 0u;
				c.RA = 0x800488F0;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80067444);
			}
			else
			{
				c.A0 = c.S3;
				c.A1 = c.S0;
				c.RA = 0x800488DC;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80048528);
			}

			// A second pass runs only when the signed byte at +212 is nonzero. It repeats the
			// buffer setup with just the +172 call and the +160 vector.
			c.V0 = (uint)((sbyte)(m.ReadU8(c.S2 + 212u)));
			if (c.V0 != 0u)
			{
				c.A0 = c.SP + 32u;
				c.RA = 0x80048908;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007AF60);
				c.A1 = (uint)((short)(m.ReadU16(c.S2 + 172u)));
				c.A0 = c.SP + 32u;
				c.A1 = 0u - c.A1;
				c.RA = 0x80048918;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B0C4);
				c.S1 = c.SP + 32u;
				c.A0 = c.S1;
				c.V0 = m.ReadU32(c.S2 + 160u);
				c.V1 = m.ReadU32(c.S2 + 164u);
				c.A2 = m.ReadU32(c.S2 + 168u);
				c.A1 = c.SP + 64u;
				m.WriteU32(c.SP + 64u, c.V0);
				m.WriteU32(c.SP + 68u, c.V1);
				m.WriteU32(c.SP + 72u, c.A2);
				c.RA = 0x80048940;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B050);
				c.S0 = c.S2 + 4u;
				c.A0 = c.S0;
				c.A1 = c.S1;
				c.A2 = m.ReadU32(c.S5 + 8u);
				c.A3 = 16u;
				c.RA = 0x80048958;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007B374);
				c.A0 = c.S4 + 12u;
				c.A2 = c.S0;
				c.A1 = m.ReadU32(c.S5 + 8u);
				// A3 becomes 1 when the byte at +213 is nonzero, negative values included because
				// the compare is unsigned, and 0 otherwise. The word at +216 goes in the
				// fifth-argument slot.
				c.A3 = (uint)((sbyte)(m.ReadU8(c.S2 + 213u)));
				c.V0 = m.ReadU32(c.S2 + 216u);
				c.A1 = c.A1 + 160u;
				c.A3 = (0u < c.A3 ? 1u : 0u);
				m.WriteU32(c.SP + 16u, c.V0);
				c.RA = 0x8004897C;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C31C);
			}

			c.RA = m.ReadU32(c.SP + 248u);
			c.S5 = m.ReadU32(c.SP + 244u);
			c.S4 = m.ReadU32(c.SP + 240u);
			c.S3 = m.ReadU32(c.SP + 236u);
			c.S2 = m.ReadU32(c.SP + 232u);
			c.S1 = m.ReadU32(c.SP + 228u);
			c.S0 = m.ReadU32(c.SP + 224u);
			c.SP = c.SP + 256u;
		}

		/// <summary>
		/// Adds one to the signed halfword at A0+6 and caps it at 12, but leaves -1 alone. For
		/// example 5 becomes 6, and 12 becomes 13, which is cut back to 12. V0 ends as 0x10000 on
		/// the -1 path and as 12 on the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800489A0(CpuContext c, IMemory m) // RAM: 0x800489A0
		{
			c.V1 = uint.MaxValue;
			c.V0 = (uint)((short)(m.ReadU16(c.A0 + 6u)));
			c.A1 = (uint)(m.ReadU16(c.A0 + 6u));
			if (c.V0 == c.V1)
			{
				c.V0 = c.A1 + 1u;
				return;
			}

			c.V0 = c.A1 + 1u;
			m.WriteU16(c.A0 + 6u, (ushort)(c.V0));
			c.V0 = c.V0 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = (uint)((int)c.V0 < 12 ? 1 : 0);
			if (c.V0 != 0u)
			{
				c.V0 = 12u;
				return;
			}

			c.V0 = 12u;
			m.WriteU16(c.A0 + 6u, (ushort)(c.V0));
		}

		/// <summary>
		/// Reads a fifth argument slot at SP+72, whose address goes to 0x8006B548 as A1. A0 is kept
		/// in the caller's home slot at SP+56 and passed to 0x80081CC8 on each pass, and the
		/// 48-byte entry it returns is filled as two 24-byte halves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800489D8(CpuContext c, IMemory m) // RAM: 0x800489D8
		{
			c.SP = c.SP - 56u;
			c.V0 = m.ReadU32(c.SP + 72u);
			m.WriteU32(c.SP + 20u, c.S1);
			c.S1 = c.A1;
			m.WriteU32(c.SP + 48u, c.FP);
			c.FP = c.A2;
			m.WriteU32(c.SP + 24u, c.S2);
			// S2 is A3 halved arithmetically and raised to 1 when that result is zero or negative.
			c.S2 = (uint)((int)c.A3 >> 1);
			m.WriteU32(c.SP + 52u, c.RA);
			m.WriteU32(c.SP + 44u, c.S7);
			m.WriteU32(c.SP + 40u, c.S6);
			m.WriteU32(c.SP + 36u, c.S5);
			m.WriteU32(c.SP + 32u, c.S4);
			m.WriteU32(c.SP + 28u, c.S3);
			m.WriteU32(c.SP + 16u, c.S0);
			if ((int)c.S2 > 0)
			{
				m.WriteU32(c.SP + 56u, c.A0);
			}
			else
			{
				m.WriteU32(c.SP + 56u, c.A0);
				c.S2 = 1u;
			}

			// A negative A3 skips the loop entirely. Otherwise A3 drops by 32 per pass until it
			// goes negative, so A3 = 70 runs three passes (70, 38, 6).
			if ((int)c.A3 < 0)
			{
				c.S5 = c.SP + 72u;
			}
			else
			{
				c.S5 = c.SP + 72u;
				c.S4 = c.FP + 32u;
				c.S7 = 1u;
				c.S6 = 33u;
				while (true) { // Loop 0
					c.V0 = c.A3 << 7;
					if (c.S2 != 0u)
					{
						if (c.V0 == 0x80000000u && c.S2 == uint.MaxValue)
						{
							c.LO = 0x80000000u;
							c.HI = 0u;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.S2);
							c.HI = (uint)((int)c.V0 % (int)c.S2);
						}
					}
					c.V1 = c.LO;
					c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
					if (c.V0 != 0u)
					{
						c.S3 = c.A3 - 32u;
					}
					else
					{
						c.S3 = c.A3 - 32u;
						c.V1 = 128u;
					}
					c.V0 = c.S3 << 7;
					if (c.S2 != 0u)
					{
						if (c.V0 == 0x80000000u && c.S2 == uint.MaxValue)
						{
							c.LO = 0x80000000u;
							c.HI = 0u;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.S2);
							c.HI = (uint)((int)c.V0 % (int)c.S2);
						}
					}
					c.V1 = c.LO;
					c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
					c.A0 = m.ReadU32(c.SP + 56u);
					c.V1 = 128u;
					c.RA = 0x80048A6C;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081CC8);
					// 0x8006B548 is called twice with the same arguments: the table at
					// 0x80060000-21672, the SP+72 slot, 0xC0 and 0xC0. The first result, ORed with
					// 0x3E000000, heads both halves; the second goes to +12 and +36.
					c.A0 = 0x80060000u;
					c.A0 = c.A0 - 21672u;
					c.A1 = c.S5;
					c.A2 = 0xC0u;
					c.A3 = c.A2;
					c.S0 = c.V0;
					c.RA = 0x80048A88;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
					c.A0 = 0x80060000u;
					c.A0 = c.A0 - 21672u;
					c.A1 = c.S5;
					c.A2 = 0xC0u;
					c.A3 = c.A2;
					c.V1 = 0x3E000000u;
					c.V0 = c.V0 | c.V1;
					m.WriteU32(c.S0 + 24u, c.V0);
					m.WriteU32(c.S0, c.V0);
					c.RA = 0x80048AB0;
					RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
					// The halves share A1 at +4/+28, A1+32 at +16/+40, FP at +6/+18 and FP+32 at
					// +30/+42. S1 then moves on by 32 for the next pass.
					c.V1 = c.S1 + 32u;
					m.WriteU16(c.S0 + 28u, (ushort)(c.S1));
					m.WriteU16(c.S0 + 4u, (ushort)(c.S1));
					c.S1 = c.V1;
					c.A3 = c.S3;
					c.T0 = 0x80u;
					m.WriteU8(c.S0 + 32u, (byte)(c.T0));
					m.WriteU8(c.S0 + 8u, (byte)(c.T0));
					c.T0 = 0xA0u;
					m.WriteU32(c.S0 + 36u, c.V0);
					m.WriteU32(c.S0 + 12u, c.V0);
					c.V0 = 0x16u;
					m.WriteU16(c.S0 + 10u, (ushort)(c.V0));
					c.V0 = 0x5u;
					m.WriteU16(c.S0 + 40u, (ushort)(c.S1));
					m.WriteU16(c.S0 + 16u, (ushort)(c.S1));
					m.WriteU16(c.S0 + 18u, (ushort)(c.FP));
					m.WriteU16(c.S0 + 6u, (ushort)(c.FP));
					m.WriteU16(c.S0 + 42u, (ushort)(c.S4));
					m.WriteU16(c.S0 + 30u, (ushort)(c.S4));
					m.WriteU8(c.S0 + 44u, (byte)(c.T0));
					m.WriteU8(c.S0 + 20u, (byte)(c.T0));
					m.WriteU8(c.S0 + 21u, (byte)(c.S7));
					m.WriteU8(c.S0 + 9u, (byte)(c.S7));
					m.WriteU8(c.S0 + 45u, (byte)(c.S6));
					m.WriteU8(c.S0 + 33u, (byte)(c.S6));
					// The halfword 5 at +22 is written on both the continue and exit paths, so the
					// last entry gets it too.
					if ((int)c.A3 < 0)
					{
						break; // Loop 0 exit
					}
					m.WriteU16(c.S0 + 22u, (ushort)(c.V0));
					Irq.Poll(c, m);
				} // Loop 0 loop
				m.WriteU16(c.S0 + 22u, (ushort)(c.V0));
			}

			c.RA = m.ReadU32(c.SP + 52u);
			c.FP = m.ReadU32(c.SP + 48u);
			c.S7 = m.ReadU32(c.SP + 44u);
			c.S6 = m.ReadU32(c.SP + 40u);
			c.S5 = m.ReadU32(c.SP + 36u);
			c.S4 = m.ReadU32(c.SP + 32u);
			c.S3 = m.ReadU32(c.SP + 28u);
			c.S2 = m.ReadU32(c.SP + 24u);
			c.S1 = m.ReadU32(c.SP + 20u);
			c.S0 = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 56u;
		}

		/// <summary>
		/// Does nothing when the signed halfword at A0+6 is negative, such as the -1 that
		/// func_800489A0 leaves untouched. Otherwise it passes A0, that halfword and 12 to
		/// 0x8006B548 and puts the result in the fifth-argument slot at SP+16. It then calls
		/// func_800489D8 with its own A1–A3 and the halfword at A0+4 as the count, followed by
		/// 0x8007DA44 on A1 with 0x225.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80048B50(CpuContext c, IMemory m) // RAM: 0x80048B50
		{
			c.SP = c.SP - 48u;
			m.WriteU32(c.SP + 24u, c.S0);
			c.S0 = c.A0;
			m.WriteU32(c.SP + 32u, c.S2);
			c.S2 = c.A1;
			m.WriteU32(c.SP + 28u, c.S1);
			c.S1 = c.A2;
			m.WriteU32(c.SP + 40u, c.RA);
			m.WriteU32(c.SP + 36u, c.S3);
			c.A2 = (uint)((short)(m.ReadU16(c.S0 + 6u)));
			if ((int)c.A2 < 0)
			{
				c.S3 = c.A3;
			}
			else
			{
				c.S3 = c.A3;
				c.A0 = 0x80060000u;
				c.A0 = c.A0 - 21672u;
				c.A1 = c.S0;
				c.A3 = 12u;
				c.RA = 0x80048BC8;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006B548);
				c.A0 = c.S2;
				c.A1 = c.S1;
				c.A3 = (uint)((short)(m.ReadU16(c.S0 + 4u)));
				c.A2 = c.S3;
				m.WriteU32(c.SP + 16u, c.V0);
				c.RA = 0x80048BE0;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800489D8);
				c.A0 = c.S2;
				c.A1 = 0x225u;
				c.RA = 0x80048BEC;
				RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
			}

			c.RA = m.ReadU32(c.SP + 40u);
			c.S3 = m.ReadU32(c.SP + 36u);
			c.S2 = m.ReadU32(c.SP + 32u);
			c.S1 = m.ReadU32(c.SP + 28u);
			c.S0 = m.ReadU32(c.SP + 24u);
			c.SP = c.SP + 48u;
		}

		/// <summary>
		/// Sets up A0+28 through 0x8006C460 with a fixed address and the caller's A1. It then
		/// copies seven words from the template at 0x80060000-21588 into +0..27, ending where that
		/// part starts, and overrides the halfword at +0 with 0x100 and the one at +24 with -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80048BD8(CpuContext c, IMemory m) // RAM: 0x80048BD8
		{
			c.SP = c.SP - 24u;
			m.WriteU32(c.SP + 16u, c.S0);
			c.S0 = c.A0;
			c.A2 = c.A1;
			c.A1 = 0x80060000u;
			c.A0 = c.S0 + 28u;
			m.WriteU32(c.SP + 20u, c.RA);
			c.A1 = c.A1 - 21560u;
			c.RA = 0x80048C2C;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C460);
			c.V0 = 0x80060000u;
			c.T1 = c.V0 - 21588u;
			c.V1 = m.ReadU32(c.T1);
			c.A3 = m.ReadU32(c.T1 + 4u);
			c.T0 = m.ReadU32(c.T1 + 8u);
			m.WriteU32(c.S0, c.V1);
			m.WriteU32(c.S0 + 4u, c.A3);
			m.WriteU32(c.S0 + 8u, c.T0);
			c.V1 = m.ReadU32(c.T1 + 12u);
			c.A3 = m.ReadU32(c.T1 + 16u);
			c.T0 = m.ReadU32(c.T1 + 20u);
			m.WriteU32(c.S0 + 12u, c.V1);
			m.WriteU32(c.S0 + 16u, c.A3);
			m.WriteU32(c.S0 + 20u, c.T0);
			c.V1 = m.ReadU32(c.T1 + 24u);
			m.WriteU32(c.S0 + 24u, c.V1);
			c.V0 = 0x100u;
			m.WriteU16(c.S0, (ushort)(c.V0));
			c.V0 = uint.MaxValue;
			m.WriteU16(c.S0 + 24u, (ushort)(c.V0));
			c.RA = m.ReadU32(c.SP + 20u);
			c.S0 = m.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}

		/// <summary>
		/// Measures A0+28 with 0x8006CD04 and the fifth argument. It then calls 0x8006C5DC at A2
		/// minus half that result and at A3+8, so a result of 40 with A2 = 160 starts at 140.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80048C60(CpuContext c, IMemory m) // RAM: 0x80048C60
		{
			c.SP = c.SP - 56u;
			m.WriteU32(c.SP + 36u, c.S3);
			c.S3 = c.A0;
			m.WriteU32(c.SP + 28u, c.S1);
			c.S1 = c.A1;
			m.WriteU32(c.SP + 40u, c.S4);
			c.S4 = c.A2;
			m.WriteU32(c.SP + 44u, c.S5);
			c.S5 = c.A3;
			m.WriteU32(c.SP + 24u, c.S0);
			c.S0 = c.S3 + 28u;
			m.WriteU32(c.SP + 32u, c.S2);
			c.S2 = m.ReadU32(c.SP + 72u);
			c.A0 = c.S0;
			m.WriteU32(c.SP + 48u, c.RA);
			c.A1 = c.S2;
			c.RA = 0x80048CD4;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006CD04);
			c.A0 = c.S0;
			c.A1 = c.S1;
			c.V0 = (uint)((int)c.V0 >> 1);
			c.A2 = c.S4 - c.V0;
			c.A3 = c.S5 + 8u;
			m.WriteU32(c.SP + 16u, c.S2);
			c.RA = 0x80048CF0;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006C5DC);
			c.A0 = c.S3;
			c.S1 = c.S1 + 4u;
			c.A1 = c.S1;
			// The last call gets A1+4, A2-128, and A3 minus half the signed halfword at A0+2 (48
			// gives 24). 0x8007DA44 then gets the same A1+4 with 0x220.
			c.A3 = (uint)(m.ReadU16(c.A0 + 2u));
			c.A2 = c.S4 - 128u;
			c.A3 = c.A3 << 16;
			c.A3 = (uint)((int)c.A3 >> 17);
			c.A3 = c.S5 - c.A3;
			c.RA = 0x80048D14;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8006BEF4);
			c.A0 = c.S1;
			c.A1 = 0x220u;
			c.RA = 0x80048D20;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007DA44);
			c.RA = m.ReadU32(c.SP + 48u);
			c.S5 = m.ReadU32(c.SP + 44u);
			c.S4 = m.ReadU32(c.SP + 40u);
			c.S3 = m.ReadU32(c.SP + 36u);
			c.S2 = m.ReadU32(c.SP + 32u);
			c.S1 = m.ReadU32(c.SP + 28u);
			c.S0 = m.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}

	}
}
