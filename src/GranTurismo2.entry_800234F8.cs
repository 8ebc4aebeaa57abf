/*
 * Transforms an object's vertices through the GTE into 16-byte records on the stack, then walks
 * eight face lists and turns each face that passes the culling tests into a packet. Packets are
 * written at the pointer kept at base+104 (base meaning the constant 528482304), and each is
 * linked into a table slot chosen from the face's depth. Lists one to four either write a packet
 * directly or hand the face to another routine. Lists five to eight can instead split a face
 * recursively on a stack of 96-byte frames at base+232 and emit the pieces. Everything the lists
 * share sits at fixed offsets from base: the record buffer address, the packet pointer and its
 * limit, the slot table, the working vertex slots and the saved split state. The vertex pass has
 * to run first, because every list looks up its vertices through the buffer address it publishes.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
/// <summary>
/// Takes the object pointer in A0 and keeps it in S6 for the whole run. Object word +0 is the
/// vertex array and word +44 its count. Words +4 to +32 point to eight face lists, whose counts are
/// the halfwords +48 to +62. On return S0 to S7, RA and SP are restored. The results are the
/// packets and links left in memory and the final packet pointer stored at base+104.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_800234F8(CpuContext c, IMemory m) {
	// The 8264-byte frame holds the record buffer from SP+32 up to SP+8224, with the saved
	// registers above it. Those 8192 bytes hold 512 records of 16 bytes, which is exactly what the
	// 9-bit vertex indices decoded by the lists can address.
	c.SP = c.SP - 8264u;
	m.WriteU32(c.SP + 8248u, c.S6);
	c.S6 = c.A0;
	m.WriteU32(c.SP + 8256u, c.RA);
	m.WriteU32(c.SP + 8252u, c.S7);
	m.WriteU32(c.SP + 8244u, c.S5);
	m.WriteU32(c.SP + 8240u, c.S4);
	m.WriteU32(c.SP + 8236u, c.S3);
	m.WriteU32(c.SP + 8232u, c.S2);
	m.WriteU32(c.SP + 8228u, c.S1);
	m.WriteU32(c.SP + 8224u, c.S0);
	// A zero vertex count skips the vertex pass and all eight lists and goes straight to the
	// register restore at the end.
	c.V0 = m.ReadU32(c.S6 + 44u);
	if (c.V0 == 0u) {
		c.A3 = c.SP + 16u;
	} else {
		// A3 walks the record buffer 16 bytes per pass, starting one record early at SP+16. Each
		// record is stored one pass after its results are read, so the first pass writes a record
		// at SP+16 from the registers as they stood on entry, and real records begin at SP+32.
		c.A3 = c.SP + 16u;
		c.T2 = m.ReadU32(c.S6);
		c.V0 = c.SP + 32u;
		c.At = 528482304u;
		// Publishes the buffer at base+112 as SP+32, past that first record. Every list turns a
		// vertex index into a record address by adding 16 times the index to this word.
		m.WriteU32(c.At + 112u, c.V0);
		c.V0 = m.ReadU32(c.S6 + 44u);
		// S1 = 1 is the bound for flag bit 0. A record gets bit 0 when its register 11 value,
		// taken as signed, is below 1, so zero or any negative value sets it.
		c.S1 = 1u;
		c.V0 = c.V0 << 3;
		c.V0 = c.T2 + c.V0;
		// S0 is the array end plus one extra 8-byte entry, so the loop makes count+1 passes. For 3
		// vertices at T2 = 1000, S0 = 1032, and T2 becomes 1008, 1016, 1024 and finally 1032,
		// where the loop breaks on the fourth pass.
		c.S0 = c.V0 + 8u;
		// Primes the pipeline: the two words of vertex 0 go into GTE data registers 0 and 1 and
		// the first command starts. T5 already holds the second word of vertex 1, ready for the
		// next load.
		Gte.LoadWord(0, m.ReadU32(c.T2));
		Gte.LoadWord(1, m.ReadU32(c.T2 + 4u));
		c.T5 = m.ReadU32(c.T2 + 12u);
		Gte.Execute(1243086849u);
		while (true) {
			// Fills the record at A3 for the vertex whose results were read in the previous pass.
			// Halfwords +0, +2 and +6 hold the register 9, 10 and 11 values, +4 the flag halfword,
			// word +8 the register 14 result, and word +12 the OR of the three magnitudes. Each
			// branch pair stores the same value either way and differs only in negating for the
			// magnitude or setting a flag bit.
			if ((int)c.T0 >= 0) {
				m.WriteU16(c.A3, (ushort)c.T0);
			} else {
				m.WriteU16(c.A3, (ushort)c.T0);
				c.T0 = 0u - c.T0;
			}
			// Flag bits 1 and 2 (values 2 and 4) come from the signs of the second command's
			// register 9 and 10 results. Bits 3 and 4 (values 8 and 16) come from the third
			// command's, and bit 5 (value 32) from the sign of control register 31 after the first
			// command. Bit 0 was set at the end of the previous pass.
			if ((int)c.V1 >= 0) {
				c.V0 = c.T0;
			} else {
				c.V0 = c.T0;
				c.A1 = c.A1 | 2u;
			}
			if ((int)c.T1 >= 0) {
				m.WriteU16(c.A3 + 2u, (ushort)c.T1);
			} else {
				m.WriteU16(c.A3 + 2u, (ushort)c.T1);
				c.T1 = 0u - c.T1;
			}
			if ((int)c.T4 >= 0) {
				c.V0 = c.V0 | c.T1;
			} else {
				c.V0 = c.V0 | c.T1;
				c.A1 = c.A1 | 4u;
			}
			if ((int)c.A2 >= 0) {
				m.WriteU16(c.A3 + 6u, (ushort)c.A2);
			} else {
				m.WriteU16(c.A3 + 6u, (ushort)c.A2);
				c.A2 = 0u - c.A2;
			}
			if ((int)c.A0 >= 0) {
				c.V0 = c.V0 | c.A2;
			} else {
				c.V0 = c.V0 | c.A2;
				c.A1 = c.A1 | 8u;
			}
			if ((int)c.T3 >= 0) {
				// Word +12 is |a| | |b| | |c| of the three values; for 5, -3 and 12 it is 5 | 3 |
				// 12 = 15. The split lists later OR these over a face and turn the result into a
				// shift count.
				m.WriteU32(c.A3 + 12u, c.V0);
			} else {
				m.WriteU32(c.A3 + 12u, c.V0);
				c.A1 = c.A1 | 16u;
			}
			if ((int)c.T7 >= 0) {
				// Word +8 takes the register 14 result. The lists load these words into GTE
				// registers 12 to 15 for their per-face command and copy them into packets.
				m.WriteU32(c.A3 + 8u, c.T6);
			} else {
				m.WriteU32(c.A3 + 8u, c.T6);
				c.A1 = c.A1 | 32u;
			}
			// Reads the first command's results for the current vertex: registers 9 to 11, control
			// register 31 for flag bit 5, and register 14 for word +8.
			c.T0 = Gte.Read(9);
			c.T1 = Gte.Read(10);
			c.A2 = Gte.Read(11);
			c.T7 = Gte.ReadControl(31);
			c.T6 = Gte.Read(14);
			// Starts the second command on the state the first left behind. The word then written
			// to register 2 packs the register 9 value's low half with the register 10 value in
			// the high half, and register 3 gets the register 11 value. Both feed the third
			// command started below.
			Gte.Execute(1246486546u);
			c.V0 = c.T0 & 65535u;
			c.A0 = m.ReadU32(c.T2 + 8u);
			c.V1 = c.T1 << 16;
			c.V0 = c.V0 | c.V1;
			Gte.Write(2, c.V0);
			Gte.Write(3, c.A2);
			c.V1 = Gte.Read(9);
			c.T4 = Gte.Read(10);
			Gte.Execute(1246552082u);
			// Stores the finished flag halfword of the record filled at the top of this pass; its
			// bits were ORed onto A1 there.
			m.WriteU16(c.A3 + 4u, (ushort)c.A1);
			// Loads the next vertex's two words into data registers 0 and 1. T2 advances one
			// 8-byte entry and A3 one 16-byte record, and T5 prefetches the second word of the
			// entry after that.
			Gte.Write(0, c.A0);
			Gte.Write(1, c.T5);
			c.T2 = c.T2 + 8u;
			c.A3 = c.A3 + 16u;
			c.T5 = m.ReadU32(c.T2 + 12u);
			c.A0 = Gte.Read(9);
			c.T3 = Gte.Read(10);
			// Starts the first command for the next vertex before the end test. On the final pass
			// this processes the entry just past the array, and its results are never stored.
			Gte.Execute(1243086849u);
			if (c.T2 == c.S0) {
				break;
			}
			// Flag bit 0 for the vertex just read, set when its register 11 value is below S1 = 1.
			c.A1 = (uint)((int)c.A2 < (int)c.S1 ? 1 : 0);
			Irq.Poll(c, m);
		}
		c.A1 = (uint)((int)c.A2 < (int)c.S1 ? 1 : 0);
		// Sets GTE controls 1, 3, 5, 6 and 7 to zero and controls 0, 2 and 4 to 4096. The
		// back-face tests below borrow controls 0 to 4 and write these same values back when they
		// finish.
		Gte.WriteControl(5, 0u);
		Gte.WriteControl(6, 0u);
		Gte.WriteControl(7, 0u);
		c.At = 4096u;
		Gte.WriteControl(0, c.At);
		Gte.WriteControl(1, 0u);
		Gte.WriteControl(2, c.At);
		Gte.WriteControl(3, 0u);
		Gte.WriteControl(4, c.At);
		// List 1 holds 12-byte triangle entries at object word +4, with the count in halfword +48.
		// Word +0 packs three 9-bit vertex indices plus flag bits 27, 28 and 31, and word +8 is
		// passed to the GTE. A zero count skips the list.
		c.V1 = (uint)m.ReadU16(c.S6 + 48u);
		c.S1 = m.ReadU32(c.S6 + 4u);
		if (c.V1 == 0u) {
			c.S0 = 528482304u;
		} else {
			c.S0 = 528482304u;
			// T4 caches the packet pointer from base+104 for the whole list. It is written back at
			// the end of the list and before each hand-off.
			c.T4 = m.ReadU32(c.S0 + 104u);
			// S2 is the end address: count times 12, computed as ((n << 1) + n) << 2, so 5 entries
			// span 60 bytes.
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.S2 = c.S1 + c.V0;
			while (true) {
				// Each 9-bit index times 16 gives a record offset. Bits 0-8 come via << 4, bits
				// 9-17 via >> 5 and bits 18-26 via >> 14, each masked with 8176. For a word of
				// 0x00040C03 the offsets are 48, 96 and 16 bytes past the buffer at base+112.
				c.V0 = m.ReadU32(c.S0 + 112u);
				c.T6 = m.ReadU32(c.S1);
				c.T5 = m.ReadU32(c.S1 + 4u);
				c.A3 = c.T6 << 4;
				c.A3 = c.A3 & 8176u;
				c.A3 = c.A3 + c.V0;
				c.A2 = (uint)((int)c.T6 >> 5);
				c.A2 = c.A2 & 8176u;
				c.A2 = c.A2 + c.V0;
				c.A1 = (uint)((int)c.T6 >> 14);
				c.A1 = c.A1 & 8176u;
				c.A1 = c.A1 + c.V0;
				c.T0 = m.ReadU32(c.A3 + 4u);
				c.T1 = m.ReadU32(c.A2 + 4u);
				c.T2 = m.ReadU32(c.A1 + 4u);
				// Keeps the three record addresses at base+232, +236 and +240. The hand-off path
				// reads them back after the GTE registers have been reused.
				m.WriteU32(c.S0 + 232u, c.A3);
				m.WriteU32(c.S0 + 236u, c.A2);
				m.WriteU32(c.S0 + 240u, c.A1);
				// Fills working slots at base+168, +184 and +200, 16 bytes each. The unaligned
				// store puts the upper half of the record's +4 word (its +6 value) at slot +4, and
				// the byte store puts the flag byte at slot +15. Slot +0 is filled further down.
				m.WriteWordLeft(c.S0 + 173u, c.T0);
				m.WriteU8(c.S0 + 183u, (byte)c.T0);
				m.WriteWordLeft(c.S0 + 189u, c.T1);
				m.WriteU8(c.S0 + 199u, (byte)c.T1);
				m.WriteWordLeft(c.S0 + 205u, c.T2);
				m.WriteU8(c.S0 + 215u, (byte)c.T2);
				// Drops the face when all three records share any of flag bits 0 to 4.
				c.V0 = c.T0 & c.T1;
				c.V0 = c.V0 & c.T2;
				c.V0 = c.V0 & 31u;
				if (c.V0 == 0u) {
					c.V1 = m.ReadU32(c.A3 + 8u);
					c.A0 = m.ReadU32(c.A2 + 8u);
					c.V0 = m.ReadU32(c.A1 + 8u);
					// Loads the records' +8 words so that the first vertex goes to GTE register
					// 12, the third to 13 and the second to 14. The command that follows leaves a
					// register 24 result that decides whether the face is kept.
					Gte.Write(12, c.V1);
					Gte.Write(13, c.V0);
					Gte.Write(14, c.A0);
					// T7 gathers the flags of all three vertices. Its bit 5, kept in T5 below,
					// marks a face that touches flag bit 5 and steers it to the hand-off path.
					c.T7 = c.T0 | c.T1;
					c.T7 = c.T7 | c.T2;
					Gte.Execute(1262485510u);
					// Slot table row: the word at base+100 plus bits 27-28 of the face word times
					// 64, obtained by shifting right 21 and masking with 192.
					c.T3 = m.ReadU32(c.S0 + 100u);
					c.V0 = c.T6 >> 21;
					c.V0 = c.V0 & 192u;
					c.T3 = c.T3 + c.V0;
					c.V0 = m.ReadU32(c.S0 + 932u);
					c.V0 = 134217728u;
					c.V0 = c.T5 & c.V0;
					c.V1 = Gte.Read(24);
					// A0 is 0 when T5 has bit 5 and 0xFFFFFFE0 when it does not. The AND below
					// therefore keeps the sign bit only for faces without bit 5.
					c.T5 = c.T7 & 32u;
					c.A0 = c.T5 - 32u;
					c.V0 = c.V1 | c.T5;
					// For a face without bit 5, a zero register 24 result drops it. A negative
					// result drops it only when bit 31 of the face word is also set. A face with
					// bit 5 passes both tests.
					if (c.V0 != 0u) {
						c.V0 = c.V1 & c.T6;
						c.V0 = c.V0 & c.A0;
						if ((int)c.V0 >= 0) {
							// Depth is the largest of the three +4 words compared as signed
							// values, shifted right 19 so only the upper bits of the +6 halfword
							// count, then right again by the halfword at base+154. For a largest
							// +6 value of 8000 and a shift of 1: (8000 << 16) >> 19 = 1000, then
							// >> 1 = 500, times 4 = 2000 bytes into the row.
							c.V1 = (uint)m.ReadU16(c.S0 + 154u);
							c.At = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.T0;
							} else {
								c.V0 = c.T0;
								c.V0 = c.T1;
							}
							c.At = (uint)((int)c.V0 < (int)c.T2 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = (uint)((int)c.V0 >> 19);
							} else {
								c.V0 = (uint)((int)c.V0 >> 19);
								c.V0 = (uint)((int)c.T2 >> 19);
							}
							c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
							// Depths of 4096 or more clamp to byte offset 16380, the last of 4096
							// word slots in a row.
							c.T1 = (uint)((int)c.V0 < 4096 ? 1 : 0);
							if (c.T1 != 0u) {
								c.V0 = c.V0 << 2;
							} else {
								c.V0 = c.V0 << 2;
								c.V0 = 16380u;
							}
							// T1 is the slot address chosen for this face.
							c.T1 = c.T3 + c.V0;
							c.V0 = 0u;
							// Clears register 8 and passes the entry's word +8 in register 6 to a
							// command. Its register 22 result becomes the packet's second word.
							c.V1 = m.ReadU32(c.S1 + 8u);
							Gte.Write(8, c.V0);
							Gte.Write(6, c.V1);
							Gte.Execute(1249378320u);
							// Copies each record's first word into slot +0, completing the three
							// working slots.
							c.V0 = m.ReadU32(c.A3);
							c.V1 = m.ReadU32(c.A2);
							c.A0 = m.ReadU32(c.A1);
							m.WriteU32(c.S0 + 168u, c.V0);
							m.WriteU32(c.S0 + 184u, c.V1);
							m.WriteU32(c.S0 + 200u, c.A0);
							if (c.T5 == 0u) {
								c.V0 = c.T7 & 63u;
							} else {
								c.V0 = c.T7 & 63u;
								// Runs only for a face with bit 5 whose word has bit 31 set. The
								// second slot's three halfwords go into controls 0, 2 and 4, and
								// the third slot's into registers 9, 10 and 11. The command's
								// registers 25 to 27 are then multiplied with the first slot's
								// halfwords and summed.
								if ((int)c.T6 < 0) {
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 184u);
									c.A3 = (uint)(short)m.ReadU16(c.S0 + 186u);
									Gte.WriteControl(0, c.V1);
									c.T0 = (uint)(short)m.ReadU16(c.S0 + 188u);
									Gte.WriteControl(2, c.A3);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 200u);
									Gte.WriteControl(4, c.T0);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 202u);
									Gte.Write(9, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 204u);
									Gte.Write(10, c.V1);
									Gte.Write(11, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 168u);
									c.A1 = (uint)(short)m.ReadU16(c.S0 + 170u);
									Gte.Execute(1265631244u);
									c.A2 = (uint)(short)m.ReadU16(c.S0 + 172u);
									c.V1 = Gte.Read(25);
									c.A3 = Gte.Read(26);
									// Each product is formed in 64 bits as a HI:LO pair. The low
									// words are added with an explicit carry (sum below the addend
									// means a carry) into the high words, so V1 ends as the high
									// word of the full 64-bit sum and carries its sign.
									long product1 = (long)(int)c.V0 * (long)(int)c.V1;
									c.LO = (uint)product1;
									c.HI = (uint)(product1 >> 32);
									c.A0 = c.LO;
									c.V1 = c.HI;
									c.T0 = Gte.Read(27);
									c.V0 = 4096u;
									long product2 = (long)(int)c.A1 * (long)(int)c.A3;
									c.LO = (uint)product2;
									c.HI = (uint)(product2 >> 32);
									Gte.WriteControl(0, c.V0);
									Gte.WriteControl(2, c.V0);
									Gte.WriteControl(4, c.V0);
									c.V0 = c.LO;
									c.A1 = c.HI;
									c.A0 = c.A0 + c.V0;
									c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
									long product3 = (long)(int)c.A2 * (long)(int)c.T0;
									c.LO = (uint)product3;
									c.HI = (uint)(product3 >> 32);
									c.V1 = c.V1 + c.A1;
									c.V1 = c.V1 + c.V0;
									c.V0 = c.LO;
									c.A1 = c.HI;
									c.A0 = c.A0 + c.V0;
									c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
									c.V1 = c.V1 + c.A1;
									c.V1 = c.V1 + c.V0;
									// A non-negative sum skips the face; controls 0, 2 and 4 have
									// already been set back to 4096.
									if ((int)c.V1 >= 0) {
										c.V0 = c.T7 & 63u;
										goto NextList1;
									}
									c.V0 = c.T7 & 63u;
								}
							}
							// If any flag bit from 0 to 5 is set on any vertex, the face goes to
							// the routine called below, with base in A0 and vertex count 3 in A1.
							// Otherwise the packet is written here directly.
							if (c.V0 != 0u) {
								// Before the call, stores the packet pointer to base+104, the slot
								// address at +156 and the register 22 word at +160. Each record's
								// +12 halfword goes to slot +6, and registers 12, 13 and 14 go to
								// slot +8 of the first, third and second slots, the order in which
								// they were loaded.
								m.WriteU32(c.S0 + 104u, c.T4);
								m.WriteU32(c.S0 + 156u, c.T1);
								m.WriteU32(c.S0 + 160u, Gte.StoreWord(22));
								c.A3 = m.ReadU32(c.S0 + 232u);
								c.A2 = m.ReadU32(c.S0 + 236u);
								c.A1 = m.ReadU32(c.S0 + 240u);
								c.V0 = (uint)(short)m.ReadU16(c.A3 + 12u);
								c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
								m.WriteU16(c.S0 + 174u, (ushort)c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.A1 + 12u);
								m.WriteU16(c.S0 + 190u, (ushort)c.V1);
								m.WriteU16(c.S0 + 206u, (ushort)c.V0);
								m.WriteU32(c.S0 + 176u, Gte.StoreWord(12));
								m.WriteU32(c.S0 + 208u, Gte.StoreWord(13));
								m.WriteU32(c.S0 + 192u, Gte.StoreWord(14));
								c.A0 = c.S0;
								c.A1 = 3u;
								c.RA = 2147629260u;
								Dispatcher.Call(c, m, 2148013440u);
								// Reads the packet pointer back from base+104 instead of reusing
								// T4, so the value left there after the call is the one carried
								// forward. Once it is no longer below the limit at base+108, list
								// 1 ends and the code jumps to list 2.
								c.T4 = m.ReadU32(c.S0 + 104u);
								c.V1 = m.ReadU32(c.S0 + 108u);
								c.V0 = (uint)(c.T4 < c.V1 ? 1 : 0);
								if (c.V0 != 0u) {
									goto NextList1;
								}
								m.WriteU32(c.S0 + 104u, c.T4);
								goto List1Done;
							}
							// Direct path: a 20-byte packet with 4 in the header's top byte. The
							// header's low 24 bits take the slot's old 24-bit link (unaligned load
							// at slot+2, then >> 8). The slot's low 24 bits then get the packet
							// address (T4 << 8 stored unaligned at slot+2), putting the packet at
							// the front of that slot's chain.
							c.V1 = m.ReadU32(c.S0 + 108u);
							c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
							m.WriteU32(c.T4 + 4u, Gte.StoreWord(22));
							// A1 records whether the pointer was already past the limit at
							// base+108 before this packet. If it was, the packet is still written
							// and the list stops after it.
							c.A1 = (uint)(c.V1 < c.T4 ? 1 : 0);
							// Packet body: +4 holds the register 22 word, and +8, +12 and +16 hold
							// registers 12, 14 and 13, which puts the three vertices in entry
							// order.
							m.WriteU32(c.T4 + 8u, Gte.StoreWord(12));
							m.WriteU32(c.T4 + 16u, Gte.StoreWord(13));
							m.WriteU32(c.T4 + 12u, Gte.StoreWord(14));
							c.V1 = 67108864u;
							c.A0 = c.T4 << 8;
							c.V0 = c.V0 >> 8;
							c.V0 = c.V0 | c.V1;
							m.WriteU32(c.T4, c.V0);
							c.T4 = c.T4 + 20u;
							if (c.A1 != 0u) {
								m.WriteWordLeft(c.T1 + 2u, c.A0);
								break;
							}
							m.WriteWordLeft(c.T1 + 2u, c.A0);
						}
					}
				}
				NextList1: ;
				// Moves to the next 12-byte entry; the loop ends when S1 reaches S2.
				c.S1 = c.S1 + 12u;
				if (c.S1 == c.S2) {
					break;
				}
				Irq.Poll(c, m);
			}
			// Saves the advanced packet pointer so the next list continues from it.
			m.WriteU32(c.S0 + 104u, c.T4);
		}
		List1Done: ;
		// List 2 holds 12-byte quad entries at object word +8, with the count in halfword +50.
		// Word +0 carries three vertex indices as in list 1, and the fourth index is bits 0-8 of
		// word +4.
		c.V1 = (uint)m.ReadU16(c.S6 + 50u);
		c.S3 = m.ReadU32(c.S6 + 8u);
		if (c.V1 == 0u) {
			c.S0 = 528482304u;
		} else {
			c.S0 = 528482304u;
			// Word +0 of each entry is read one entry ahead through base+944. It is primed here
			// with the first entry, and each pass takes it from there and stores the next entry's
			// word +0 (S3+12). base+940 holds the end address because every register is busy
			// inside the loop.
			c.T8 = m.ReadU32(c.S0 + 104u);
			c.A1 = m.ReadU32(c.S3);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.S3 + c.V0;
			m.WriteU32(c.S0 + 944u, c.A1);
			m.WriteU32(c.S0 + 940u, c.V0);
			while (true) {
				c.A0 = m.ReadU32(c.S0 + 112u);
				c.S1 = m.ReadU32(c.S0 + 944u);
				c.A1 = m.ReadU32(c.S3 + 12u);
				c.T2 = c.S1 << 4;
				c.T2 = c.T2 & 8176u;
				c.T2 = c.T2 + c.A0;
				m.WriteU32(c.S0 + 232u, c.T2);
				c.T3 = (uint)((int)c.S1 >> 5);
				c.S2 = m.ReadU32(c.S3 + 4u);
				m.WriteU32(c.S0 + 944u, c.A1);
				c.T3 = c.T3 & 8176u;
				c.T3 = c.T3 + c.A0;
				m.WriteU32(c.S0 + 236u, c.T3);
				c.T4 = (uint)((int)c.S1 >> 14);
				c.V1 = m.ReadU32(c.T2 + 4u);
				c.T4 = c.T4 & 8176u;
				c.T4 = c.T4 + c.A0;
				m.WriteU32(c.S0 + 240u, c.T4);
				// The fourth record address comes from word +4's low 9 bits and is kept at
				// base+244 next to the other three.
				c.T5 = c.S2 << 4;
				c.T5 = c.T5 & 8176u;
				c.V0 = m.ReadU32(c.T3 + 4u);
				m.WriteWordLeft(c.S0 + 173u, c.V1);
				m.WriteU8(c.S0 + 183u, (byte)c.V1);
				c.T5 = c.T5 + c.A0;
				m.WriteU32(c.S0 + 244u, c.T5);
				c.A0 = c.S1 >> 21;
				c.T1 = m.ReadU32(c.T4 + 4u);
				m.WriteWordLeft(c.S0 + 189u, c.V0);
				m.WriteU8(c.S0 + 199u, (byte)c.V0);
				c.A1 = c.V1 & c.V0;
				c.A2 = c.V1 | c.V0;
				c.A0 = c.A0 & 192u;
				c.T6 = m.ReadU32(c.T5 + 4u);
				m.WriteWordLeft(c.S0 + 205u, c.T1);
				m.WriteU8(c.S0 + 215u, (byte)c.T1);
				c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				if (c.At == 0u) {
					c.A3 = c.V1;
				} else {
					c.A3 = c.V1;
					c.A3 = c.V0;
				}
				c.T7 = m.ReadU32(c.S0 + 100u);
				c.T0 = m.ReadU32(c.S3 + 8u);
				// The fourth working slot at base+216 gets its +4 value and flag byte the same way
				// as the first three.
				m.WriteWordLeft(c.S0 + 221u, c.T6);
				m.WriteU8(c.S0 + 231u, (byte)c.T6);
				c.V0 = c.T1 & c.T6;
				c.V1 = c.T1 | c.T6;
				c.T7 = c.T7 + c.A0;
				c.T9 = m.ReadU32(c.T2 + 8u);
				Gte.Write(6, c.T0);
				// Drops the face when all four records share any of flag bits 0 to 4. S5 keeps the
				// OR of all four flag words for the bit 5 and hand-off tests.
				c.V0 = c.A1 & c.V0;
				c.V0 = c.V0 & 31u;
				if (c.V0 != 0u) {
					c.S5 = c.A2 | c.V1;
				} else {
					c.S5 = c.A2 | c.V1;
					c.S4 = m.ReadU32(c.T3 + 8u);
					Gte.Write(14, c.T9);
					c.V0 = 134217728u;
					// Depth uses the largest of the four +4 words, found pairwise (the first two,
					// then the third, then the fourth), with the same shifts, clamp at 16380 and
					// row offset as list 1.
					c.At = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
					if (c.At == 0u) {
						c.V0 = c.S2 & c.V0;
					} else {
						c.V0 = c.S2 & c.V0;
						c.A3 = c.T1;
					}
					c.At = (uint)((int)c.A3 < (int)c.T6 ? 1 : 0);
					c.V1 = (uint)m.ReadU16(c.S0 + 154u);
					c.V0 = m.ReadU32(c.S0 + 932u);
					c.A1 = m.ReadU32(c.T4 + 8u);
					Gte.Write(12, c.S4);
					m.WriteU32(c.S0 + 192u, c.S4);
					if (c.At == 0u) {
						c.A3 = (uint)((int)c.A3 >> 19);
					} else {
						c.A3 = (uint)((int)c.A3 >> 19);
						c.A3 = (uint)((int)c.T6 >> 19);
					}
					c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
					c.A0 = m.ReadU32(c.T5 + 8u);
					Gte.Write(13, c.A1);
					c.T6 = (uint)((int)c.A3 < 4096 ? 1 : 0);
					if (c.T6 != 0u) {
						c.A3 = c.A3 << 2;
					} else {
						c.A3 = c.A3 << 2;
						c.A3 = 16380u;
					}
					// The first command takes the first vertex's word in register 14, the second's
					// in 12 and the third's in 13, giving r1 in register 24. After the fourth
					// vertex's word goes into register 15, a second run gives r2. r1 is negated,
					// and T1 = -r1 - 1 is negative exactly when r1 >= 0.
					Gte.Execute(1262485510u);
					c.S2 = m.ReadU32(c.T2);
					c.T6 = c.T7 + c.A3;
					c.V1 = 0u;
					c.V0 = Gte.Read(24);
					Gte.Write(15, c.A0);
					c.V0 = 0u - c.V0;
					c.T1 = c.V0 - 1u;
					Gte.Execute(1262485510u);
					c.T2 = m.ReadU32(c.T3);
					// Register 8 is cleared here, and the entry's word +8 went to register 6
					// earlier, for the command whose register 22 result fills the packet.
					Gte.Write(8, c.V1);
					m.WriteU32(c.S0 + 176u, c.T9);
					m.WriteU32(c.S0 + 208u, c.A1);
					m.WriteU32(c.S0 + 224u, c.A0);
					c.V1 = Gte.Read(24);
					c.A3 = m.ReadU32(c.T4);
					Gte.Execute(1249378320u);
					c.V0 = c.V0 | c.V1;
					c.A0 = c.S5 & 32u;
					c.V0 = c.V0 | c.A0;
					c.A1 = c.A0 - 32u;
					c.A2 = m.ReadU32(c.T5);
					// Without bit 5, the face is dropped when -r1 | r2 is zero, that is when both
					// results are zero. V1 becomes r2 - 1, which is negative when r2 <= 0.
					if (c.V0 == 0u) {
						c.V1 = c.V1 - 1u;
					} else {
						c.V1 = c.V1 - 1u;
						c.T0 = Gte.Read(22);
						// The face is dropped when -r1 - 1, r2 - 1, the face word and A1 all have
						// the sign bit set. That means no bit 5, face bit 31 set, r1 >= 0 and r2
						// <= 0.
						c.V0 = c.T1 & c.V1;
						c.V0 = c.V0 & c.S1;
						c.V0 = c.V0 & c.A1;
						if ((int)c.V0 >= 0) {
							// Fills slot +0 of all four slots from each record's first word.
							m.WriteU32(c.S0 + 168u, c.S2);
							m.WriteU32(c.S0 + 184u, c.T2);
							m.WriteU32(c.S0 + 200u, c.A3);
							m.WriteU32(c.S0 + 216u, c.A2);
							if (c.A0 == 0u) {
								c.V0 = c.S5 & 63u;
							} else {
								c.V0 = c.S5 & 63u;
								// Runs for a face with bit 31 when bit 5 is present. The first
								// command's register 25 to 27 outputs are each cut into bits 24
								// and up, bits 12-23 and bits 0-11. The pieces are packed two per
								// control register into controls 0 to 4, so later commands can
								// work at full 32-bit width.
								if ((int)c.S1 < 0) {
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 186u);
									Gte.WriteControl(0, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 188u);
									Gte.WriteControl(2, c.V1);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 216u);
									Gte.WriteControl(4, c.V0);
									c.A0 = (uint)(short)m.ReadU16(c.S0 + 218u);
									Gte.Write(9, c.V1);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 220u);
									Gte.Write(10, c.A0);
									Gte.Write(11, c.V0);
									Gte.LoadWord(0, m.ReadU32(c.S0 + 168u));
									Gte.LoadWord(1, m.ReadU32(c.S0 + 172u));
									Gte.Execute(1265631244u);
									Gte.LoadWord(2, m.ReadU32(c.S0 + 200u));
									Gte.LoadWord(3, m.ReadU32(c.S0 + 204u));
									c.V0 = Gte.Read(25);
									c.V1 = Gte.Read(26);
									c.A0 = Gte.Read(27);
									c.A2 = (uint)((int)c.V0 >> 24);
									c.A2 = c.A2 & 65535u;
									c.A1 = (uint)((int)c.V1 >> 24);
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(0, c.A2);
									c.A2 = (uint)((int)c.A0 >> 24);
									c.A2 = c.A2 & 65535u;
									c.A1 = (uint)((int)c.V0 >> 12);
									c.A1 = c.A1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(1, c.A2);
									c.A2 = (uint)((int)c.V1 >> 12);
									c.A2 = c.A2 & 4095u;
									c.A1 = (uint)((int)c.A0 >> 12);
									c.A1 = c.A1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(2, c.A2);
									c.A2 = c.V0 & 4095u;
									c.A1 = c.V1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(3, c.A2);
									c.A2 = c.A0 & 4095u;
									Gte.WriteControl(4, c.A2);
									// Two more commands apply those pieces. Each result is rebuilt
									// as r25 + ((r26 + (r27 >> 12)) >> 12), giving s1 from the
									// first and s2 from the second, and s2 is negated.
									Gte.Execute(1245732882u);
									c.A0 = Gte.Read(27);
									c.V0 = Gte.Read(26);
									c.A1 = Gte.Read(25);
									Gte.Execute(1245765650u);
									c.A0 = (uint)((int)c.A0 >> 12);
									c.V0 = c.V0 + c.A0;
									c.V0 = (uint)((int)c.V0 >> 12);
									c.V1 = c.A1 + c.V0;
									c.A0 = Gte.Read(27);
									c.V0 = Gte.Read(26);
									c.A1 = Gte.Read(25);
									c.A0 = (uint)((int)c.A0 >> 12);
									c.V0 = c.V0 + c.A0;
									c.V0 = (uint)((int)c.V0 >> 12);
									c.V0 = c.A1 + c.V0;
									c.V0 = 0u - c.V0;
									c.At = 4096u;
									Gte.WriteControl(0, c.At);
									Gte.WriteControl(1, 0u);
									Gte.WriteControl(2, c.At);
									Gte.WriteControl(3, 0u);
									Gte.WriteControl(4, c.At);
									// Controls 0 to 4 are restored first. The face is then skipped
									// when s1 | -s2 is non-negative, which happens when s1 >= 0
									// and s2 <= 0.
									c.V1 = c.V1 | c.V0;
									if ((int)c.V1 >= 0) {
										c.V0 = c.S5 & 63u;
										goto NextList2;
									}
									c.V0 = c.S5 & 63u;
								}
							}
							// Any flag bit on any of the four vertices hands the face to the same
							// routine as list 1, with A1 = 4. The slot +8 words were already
							// stored from the records above, so only the pointer, slot, register
							// 22 word and +12 halfwords are saved here.
							if (c.V0 != 0u) {
								m.WriteU32(c.S0 + 104u, c.T8);
								m.WriteU32(c.S0 + 156u, c.T6);
								m.WriteU32(c.S0 + 160u, Gte.StoreWord(22));
								c.T2 = m.ReadU32(c.S0 + 232u);
								c.T3 = m.ReadU32(c.S0 + 236u);
								c.T4 = m.ReadU32(c.S0 + 240u);
								c.T5 = m.ReadU32(c.S0 + 244u);
								c.V0 = (uint)(short)m.ReadU16(c.T2 + 12u);
								c.V1 = (uint)(short)m.ReadU16(c.T3 + 12u);
								m.WriteU16(c.S0 + 174u, (ushort)c.V0);
								c.A0 = (uint)(short)m.ReadU16(c.T4 + 12u);
								m.WriteU16(c.S0 + 190u, (ushort)c.V1);
								c.V0 = (uint)(short)m.ReadU16(c.T5 + 12u);
								m.WriteU16(c.S0 + 206u, (ushort)c.A0);
								m.WriteU16(c.S0 + 222u, (ushort)c.V0);
								c.A0 = c.S0;
								c.A1 = 4u;
								c.RA = 2147630240u;
								Dispatcher.Call(c, m, 2148013440u);
								c.T8 = m.ReadU32(c.S0 + 104u);
								c.V1 = m.ReadU32(c.S0 + 108u);
								c.V0 = (uint)(c.T8 < c.V1 ? 1 : 0);
								if (c.V0 != 0u) {
									goto NextList2;
								}
								m.WriteU32(c.S0 + 104u, c.T8);
								goto List2Done;
							}
							// Direct path: a 24-byte packet with 5 in the header's top byte,
							// linked into the slot as in list 1. +4 holds register 22, +8 register
							// 13, +12 the second record's +8 word, +16 register 14 and +20
							// register 12.
							c.V1 = m.ReadU32(c.S0 + 108u);
							c.V0 = m.ReadWordLeft(c.V0, c.T6 + 2u);
							m.WriteU32(c.T8 + 4u, Gte.StoreWord(22));
							c.A0 = (uint)(c.V1 < c.T8 ? 1 : 0);
							c.V1 = 83886080u;
							m.WriteU32(c.T8 + 20u, Gte.StoreWord(12));
							m.WriteU32(c.T8 + 8u, Gte.StoreWord(13));
							c.V0 = c.V0 >> 8;
							m.WriteU32(c.T8 + 12u, c.S4);
							c.V0 = c.V0 | c.V1;
							m.WriteU32(c.T8 + 16u, Gte.StoreWord(14));
							c.V1 = c.T8 << 8;
							m.WriteU32(c.T8, c.V0);
							c.T8 = c.T8 + 24u;
							if (c.A0 != 0u) {
								m.WriteWordLeft(c.T6 + 2u, c.V1);
								break;
							}
							m.WriteWordLeft(c.T6 + 2u, c.V1);
						}
					}
				}
				NextList2: ;
				// Entries are 12 bytes, and the end address is reread from base+940 because its
				// register was reused.
				c.V0 = m.ReadU32(c.S0 + 940u);
				c.S3 = c.S3 + 12u;
				if (c.S3 == c.V0) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.S0 + 104u, c.T8);
		}
		List2Done: ;
		// List 3 holds 20-byte triangle entries at object word +12, with the count in halfword
		// +52. Words +8, +12 and +16 of an entry go to GTE registers 20, 21 and 22, and word +8
		// also goes to register 6.
		c.V1 = (uint)m.ReadU16(c.S6 + 52u);
		c.S1 = m.ReadU32(c.S6 + 12u);
		if (c.V1 == 0u) {
			c.S0 = 528482304u;
		} else {
			c.S0 = 528482304u;
			c.T3 = m.ReadU32(c.S0 + 104u);
			// The end is count times 20, computed as ((n << 2) + n) << 2.
			c.V0 = c.V1 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.S2 = c.S1 + c.V0;
			while (true) {
				c.V0 = m.ReadU32(c.S0 + 112u);
				c.T6 = m.ReadU32(c.S1);
				c.T5 = m.ReadU32(c.S1 + 4u);
				c.T0 = c.T6 << 4;
				c.T0 = c.T0 & 8176u;
				c.T0 = c.T0 + c.V0;
				c.A3 = (uint)((int)c.T6 >> 5);
				c.A3 = c.A3 & 8176u;
				c.A3 = c.A3 + c.V0;
				c.A2 = (uint)((int)c.T6 >> 14);
				c.A2 = c.A2 & 8176u;
				c.A2 = c.A2 + c.V0;
				c.A1 = m.ReadU32(c.T0 + 4u);
				c.T1 = m.ReadU32(c.A3 + 4u);
				c.T2 = m.ReadU32(c.A2 + 4u);
				m.WriteU32(c.S0 + 232u, c.T0);
				m.WriteU32(c.S0 + 236u, c.A3);
				m.WriteU32(c.S0 + 240u, c.A2);
				m.WriteWordLeft(c.S0 + 173u, c.A1);
				m.WriteU8(c.S0 + 183u, (byte)c.A1);
				m.WriteWordLeft(c.S0 + 189u, c.T1);
				m.WriteU8(c.S0 + 199u, (byte)c.T1);
				m.WriteWordLeft(c.S0 + 205u, c.T2);
				m.WriteU8(c.S0 + 215u, (byte)c.T2);
				c.V0 = c.A1 & c.T1;
				c.V0 = c.V0 & c.T2;
				c.V0 = c.V0 & 31u;
				if (c.V0 == 0u) {
					c.V1 = m.ReadU32(c.T0 + 8u);
					c.A0 = m.ReadU32(c.A3 + 8u);
					c.V0 = m.ReadU32(c.A2 + 8u);
					Gte.Write(12, c.V1);
					Gte.Write(13, c.V0);
					Gte.Write(14, c.A0);
					c.T7 = c.A1 | c.T1;
					c.T7 = c.T7 | c.T2;
					Gte.Execute(1262485510u);
					c.T4 = m.ReadU32(c.S0 + 100u);
					c.V0 = c.T6 >> 21;
					c.V0 = c.V0 & 192u;
					c.T4 = c.T4 + c.V0;
					c.V0 = m.ReadU32(c.S0 + 932u);
					c.V0 = 134217728u;
					c.V0 = c.T5 & c.V0;
					c.V1 = Gte.Read(24);
					c.T5 = c.T7 & 32u;
					c.A0 = c.T5 - 32u;
					c.V0 = c.V1 | c.T5;
					if (c.V0 != 0u) {
						c.V0 = c.V1 & c.T6;
						c.V0 = c.V0 & c.A0;
						if ((int)c.V0 >= 0) {
							c.V1 = (uint)m.ReadU16(c.S0 + 154u);
							c.At = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.A1;
							} else {
								c.V0 = c.A1;
								c.V0 = c.T1;
							}
							c.At = (uint)((int)c.V0 < (int)c.T2 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = (uint)((int)c.V0 >> 19);
							} else {
								c.V0 = (uint)((int)c.V0 >> 19);
								c.V0 = (uint)((int)c.T2 >> 19);
							}
							c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
							c.T1 = (uint)((int)c.V0 < 4096 ? 1 : 0);
							if (c.T1 != 0u) {
								c.V0 = c.V0 << 2;
							} else {
								c.V0 = c.V0 << 2;
								c.V0 = 16380u;
							}
							c.T1 = c.T4 + c.V0;
							c.V0 = 0u;
							c.A1 = m.ReadU32(c.S1 + 8u);
							c.V1 = m.ReadU32(c.S1 + 12u);
							c.A0 = m.ReadU32(c.S1 + 16u);
							Gte.Write(8, c.V0);
							Gte.Write(6, c.A1);
							Gte.Write(20, c.A1);
							Gte.Write(21, c.V1);
							Gte.Write(22, c.A0);
							// The command leaves three words in registers 20 to 22. They go to
							// packet +4, +12 and +20 here, or to base+160 and slot +12 of each
							// slot for the hand-off.
							Gte.Execute(1257766954u);
							c.A1 = Gte.Read(22);
							c.V0 = m.ReadU32(c.T0);
							c.V1 = m.ReadU32(c.A3);
							c.A0 = m.ReadU32(c.A2);
							m.WriteU32(c.S0 + 168u, c.V0);
							m.WriteU32(c.S0 + 184u, c.V1);
							m.WriteU32(c.S0 + 200u, c.A0);
							if (c.T5 == 0u) {
								c.V0 = c.T7 & 63u;
							} else {
								c.V0 = c.T7 & 63u;
								if ((int)c.T6 < 0) {
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 184u);
									c.A3 = (uint)(short)m.ReadU16(c.S0 + 186u);
									Gte.WriteControl(0, c.V1);
									c.T0 = (uint)(short)m.ReadU16(c.S0 + 188u);
									Gte.WriteControl(2, c.A3);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 200u);
									Gte.WriteControl(4, c.T0);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 202u);
									Gte.Write(9, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 204u);
									Gte.Write(10, c.V1);
									Gte.Write(11, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 168u);
									c.A1 = (uint)(short)m.ReadU16(c.S0 + 170u);
									Gte.Execute(1265631244u);
									c.A2 = (uint)(short)m.ReadU16(c.S0 + 172u);
									c.V1 = Gte.Read(25);
									c.A3 = Gte.Read(26);
									long product1 = (long)(int)c.V0 * (long)(int)c.V1;
									c.LO = (uint)product1;
									c.HI = (uint)(product1 >> 32);
									c.A0 = c.LO;
									c.V1 = c.HI;
									c.T0 = Gte.Read(27);
									c.V0 = 4096u;
									long product2 = (long)(int)c.A1 * (long)(int)c.A3;
									c.LO = (uint)product2;
									c.HI = (uint)(product2 >> 32);
									Gte.WriteControl(0, c.V0);
									Gte.WriteControl(2, c.V0);
									Gte.WriteControl(4, c.V0);
									c.V0 = c.LO;
									c.A1 = c.HI;
									c.A0 = c.A0 + c.V0;
									c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
									long product3 = (long)(int)c.A2 * (long)(int)c.T0;
									c.LO = (uint)product3;
									c.HI = (uint)(product3 >> 32);
									c.V1 = c.V1 + c.A1;
									c.V1 = c.V1 + c.V0;
									c.V0 = c.LO;
									c.A1 = c.HI;
									c.A0 = c.A0 + c.V0;
									c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
									c.V1 = c.V1 + c.A1;
									c.V1 = c.V1 + c.V0;
									if ((int)c.V1 >= 0) {
										c.V0 = c.T7 & 63u;
										goto NextList3;
									}
									c.V0 = c.T7 & 63u;
								}
							}
							// Hands the face off with A1 = 3 to a different routine than lists 1
							// and 2. Register 20 goes to both base+160 and the first slot's +12,
							// and registers 21 and 22 go to the second and third slots' +12.
							if (c.V0 != 0u) {
								m.WriteU32(c.S0 + 104u, c.T3);
								m.WriteU32(c.S0 + 156u, c.T1);
								m.WriteU32(c.S0 + 160u, Gte.StoreWord(20));
								m.WriteU32(c.S0 + 180u, Gte.StoreWord(20));
								m.WriteU32(c.S0 + 196u, Gte.StoreWord(21));
								m.WriteU32(c.S0 + 212u, Gte.StoreWord(22));
								c.T0 = m.ReadU32(c.S0 + 232u);
								c.A3 = m.ReadU32(c.S0 + 236u);
								c.A2 = m.ReadU32(c.S0 + 240u);
								c.V0 = (uint)(short)m.ReadU16(c.T0 + 12u);
								c.V1 = (uint)(short)m.ReadU16(c.A3 + 12u);
								m.WriteU16(c.S0 + 174u, (ushort)c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.A2 + 12u);
								m.WriteU16(c.S0 + 190u, (ushort)c.V1);
								m.WriteU16(c.S0 + 206u, (ushort)c.V0);
								m.WriteU32(c.S0 + 176u, Gte.StoreWord(12));
								m.WriteU32(c.S0 + 208u, Gte.StoreWord(13));
								m.WriteU32(c.S0 + 192u, Gte.StoreWord(14));
								c.A0 = c.S0;
								c.A1 = 3u;
								c.RA = 2147631024u;
								Dispatcher.Call(c, m, 2147990736u);
								c.T3 = m.ReadU32(c.S0 + 104u);
								c.V1 = m.ReadU32(c.S0 + 108u);
								c.V0 = (uint)(c.T3 < c.V1 ? 1 : 0);
								if (c.V0 != 0u) {
									goto NextList3;
								}
								m.WriteU32(c.S0 + 104u, c.T3);
								goto List3Done;
							}
							// Direct path: a 28-byte packet with 6 in the header's top byte.
							// Registers 20, 21 and 22 go to +4, +12 and +20, and registers 12, 14
							// and 13 to +8, +16 and +24, so each vertex's two words sit next to
							// each other.
							c.V1 = m.ReadU32(c.S0 + 108u);
							c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
							m.WriteU32(c.T3 + 4u, Gte.StoreWord(20));
							m.WriteU32(c.T3 + 12u, Gte.StoreWord(21));
							m.WriteU32(c.T3 + 20u, Gte.StoreWord(22));
							c.A1 = (uint)(c.V1 < c.T3 ? 1 : 0);
							m.WriteU32(c.T3 + 8u, Gte.StoreWord(12));
							m.WriteU32(c.T3 + 24u, Gte.StoreWord(13));
							m.WriteU32(c.T3 + 16u, Gte.StoreWord(14));
							c.V1 = 100663296u;
							c.A0 = c.T3 << 8;
							c.V0 = c.V0 >> 8;
							c.V0 = c.V0 | c.V1;
							m.WriteU32(c.T3, c.V0);
							// Advances by the 28-byte packet size; the overflow rule is the same
							// as in the other lists.
							c.T3 = c.T3 + 28u;
							if (c.A1 != 0u) {
								m.WriteWordLeft(c.T1 + 2u, c.A0);
								break;
							}
							m.WriteWordLeft(c.T1 + 2u, c.A0);
						}
					}
				}
				NextList3: ;
				c.S1 = c.S1 + 20u;
				if (c.S1 == c.S2) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.S0 + 104u, c.T3);
		}
		List3Done: ;
		// List 4 holds 24-byte quad entries at object word +16, with the count in halfword +54. It
		// works like list 2, except that words +12, +16 and +20 feed GTE registers 20 to 22 and
		// the next entry's word +0 is prefetched from +24.
		c.V1 = (uint)m.ReadU16(c.S6 + 54u);
		c.S2 = m.ReadU32(c.S6 + 16u);
		if (c.V1 == 0u) {
			c.S0 = 528482304u;
		} else {
			c.S0 = 528482304u;
			c.T6 = m.ReadU32(c.S0 + 104u);
			c.A1 = m.ReadU32(c.S2);
			// The end is count times 24, computed as ((n << 1) + n) << 3.
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 3;
			c.V0 = c.S2 + c.V0;
			m.WriteU32(c.S0 + 944u, c.A1);
			m.WriteU32(c.S0 + 940u, c.V0);
			while (true) {
				c.A0 = m.ReadU32(c.S0 + 112u);
				c.S1 = m.ReadU32(c.S0 + 944u);
				c.A1 = m.ReadU32(c.S2 + 24u);
				c.T1 = c.S1 << 4;
				c.T1 = c.T1 & 8176u;
				c.T1 = c.T1 + c.A0;
				m.WriteU32(c.S0 + 232u, c.T1);
				c.T4 = (uint)((int)c.S1 >> 5);
				c.S3 = m.ReadU32(c.S2 + 4u);
				m.WriteU32(c.S0 + 944u, c.A1);
				c.T4 = c.T4 & 8176u;
				c.T4 = c.T4 + c.A0;
				m.WriteU32(c.S0 + 236u, c.T4);
				c.T5 = (uint)((int)c.S1 >> 14);
				c.V1 = m.ReadU32(c.T1 + 4u);
				c.T5 = c.T5 & 8176u;
				c.T5 = c.T5 + c.A0;
				m.WriteU32(c.S0 + 240u, c.T5);
				c.T3 = c.S3 << 4;
				c.T3 = c.T3 & 8176u;
				c.V0 = m.ReadU32(c.T4 + 4u);
				m.WriteWordLeft(c.S0 + 173u, c.V1);
				m.WriteU8(c.S0 + 183u, (byte)c.V1);
				c.T3 = c.T3 + c.A0;
				m.WriteU32(c.S0 + 244u, c.T3);
				c.A0 = c.S1 >> 21;
				c.T0 = m.ReadU32(c.T5 + 4u);
				m.WriteWordLeft(c.S0 + 189u, c.V0);
				m.WriteU8(c.S0 + 199u, (byte)c.V0);
				c.A1 = c.V1 & c.V0;
				c.A2 = c.V1 | c.V0;
				c.A0 = c.A0 & 192u;
				c.T2 = m.ReadU32(c.T3 + 4u);
				m.WriteWordLeft(c.S0 + 205u, c.T0);
				m.WriteU8(c.S0 + 215u, (byte)c.T0);
				c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				if (c.At == 0u) {
					c.A3 = c.V1;
				} else {
					c.A3 = c.V1;
					c.A3 = c.V0;
				}
				c.T7 = m.ReadU32(c.S0 + 100u);
				c.T8 = m.ReadU32(c.S2 + 8u);
				m.WriteWordLeft(c.S0 + 221u, c.T2);
				m.WriteU8(c.S0 + 231u, (byte)c.T2);
				c.V0 = c.T0 & c.T2;
				c.V1 = c.T0 | c.T2;
				c.T7 = c.T7 + c.A0;
				c.T9 = m.ReadU32(c.T1 + 8u);
				Gte.Write(6, c.T8);
				c.V0 = c.A1 & c.V0;
				c.V0 = c.V0 & 31u;
				if (c.V0 != 0u) {
					c.S5 = c.A2 | c.V1;
				} else {
					c.S5 = c.A2 | c.V1;
					c.S4 = m.ReadU32(c.T4 + 8u);
					Gte.Write(14, c.T9);
					c.V0 = 134217728u;
					c.At = (uint)((int)c.A3 < (int)c.T0 ? 1 : 0);
					if (c.At == 0u) {
						c.V0 = c.S3 & c.V0;
					} else {
						c.V0 = c.S3 & c.V0;
						c.A3 = c.T0;
					}
					c.At = (uint)((int)c.A3 < (int)c.T2 ? 1 : 0);
					c.V1 = (uint)m.ReadU16(c.S0 + 154u);
					c.V0 = m.ReadU32(c.S0 + 932u);
					c.A1 = m.ReadU32(c.T5 + 8u);
					Gte.Write(12, c.S4);
					m.WriteU32(c.S0 + 192u, c.S4);
					if (c.At == 0u) {
						c.A3 = (uint)((int)c.A3 >> 19);
					} else {
						c.A3 = (uint)((int)c.A3 >> 19);
						c.A3 = (uint)((int)c.T2 >> 19);
					}
					c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
					c.A0 = m.ReadU32(c.T3 + 8u);
					Gte.Write(13, c.A1);
					c.T2 = (uint)((int)c.A3 < 4096 ? 1 : 0);
					if (c.T2 != 0u) {
						c.A3 = c.A3 << 2;
					} else {
						c.A3 = c.A3 << 2;
						c.A3 = 16380u;
					}
					Gte.Execute(1262485510u);
					c.S3 = m.ReadU32(c.T1);
					c.T2 = c.T7 + c.A3;
					c.V1 = 0u;
					c.V0 = Gte.Read(24);
					Gte.Write(15, c.A0);
					c.V0 = 0u - c.V0;
					c.T1 = c.V0 - 1u;
					Gte.Execute(1262485510u);
					c.T0 = m.ReadU32(c.S2 + 12u);
					Gte.Write(8, c.V1);
					m.WriteU32(c.S0 + 176u, c.T9);
					m.WriteU32(c.S0 + 208u, c.A1);
					m.WriteU32(c.S0 + 224u, c.A0);
					c.V1 = Gte.Read(24);
					c.A2 = m.ReadU32(c.S2 + 16u);
					Gte.Execute(1249378320u);
					c.V0 = c.V0 | c.V1;
					c.A0 = c.S5 & 32u;
					c.V0 = c.V0 | c.A0;
					c.A3 = c.A0 - 32u;
					c.A1 = m.ReadU32(c.S2 + 20u);
					if (c.V0 == 0u) {
						c.V1 = c.V1 - 1u;
					} else {
						c.V1 = c.V1 - 1u;
						// T8 keeps the register 22 result of the earlier command before registers
						// 20 to 22 are reloaded from the entry for the next command.
						c.T8 = Gte.Read(22);
						Gte.Write(20, c.T0);
						Gte.Write(21, c.A2);
						c.A2 = m.ReadU32(c.T4);
						Gte.Write(22, c.A1);
						c.V0 = c.T1 & c.V1;
						c.V0 = c.V0 & c.S1;
						Gte.Execute(1257766954u);
						c.V0 = c.V0 & c.A3;
						c.V1 = m.ReadU32(c.T5);
						if ((int)c.V0 >= 0) {
							c.V0 = m.ReadU32(c.T3);
							m.WriteU32(c.S0 + 168u, c.S3);
							m.WriteU32(c.S0 + 184u, c.A2);
							m.WriteU32(c.S0 + 200u, c.V1);
							m.WriteU32(c.S0 + 216u, c.V0);
							if (c.A0 == 0u) {
								c.V0 = c.S5 & 63u;
							} else {
								c.V0 = c.S5 & 63u;
								if ((int)c.S1 < 0) {
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 186u);
									Gte.WriteControl(0, c.V0);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 188u);
									Gte.WriteControl(2, c.V1);
									c.V1 = (uint)(short)m.ReadU16(c.S0 + 216u);
									Gte.WriteControl(4, c.V0);
									c.A0 = (uint)(short)m.ReadU16(c.S0 + 218u);
									Gte.Write(9, c.V1);
									c.V0 = (uint)(short)m.ReadU16(c.S0 + 220u);
									Gte.Write(10, c.A0);
									Gte.Write(11, c.V0);
									Gte.LoadWord(0, m.ReadU32(c.S0 + 168u));
									Gte.LoadWord(1, m.ReadU32(c.S0 + 172u));
									Gte.Execute(1265631244u);
									Gte.LoadWord(2, m.ReadU32(c.S0 + 200u));
									Gte.LoadWord(3, m.ReadU32(c.S0 + 204u));
									c.V0 = Gte.Read(25);
									c.V1 = Gte.Read(26);
									c.A0 = Gte.Read(27);
									c.A2 = (uint)((int)c.V0 >> 24);
									c.A2 = c.A2 & 65535u;
									c.A1 = (uint)((int)c.V1 >> 24);
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(0, c.A2);
									c.A2 = (uint)((int)c.A0 >> 24);
									c.A2 = c.A2 & 65535u;
									c.A1 = (uint)((int)c.V0 >> 12);
									c.A1 = c.A1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(1, c.A2);
									c.A2 = (uint)((int)c.V1 >> 12);
									c.A2 = c.A2 & 4095u;
									c.A1 = (uint)((int)c.A0 >> 12);
									c.A1 = c.A1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(2, c.A2);
									c.A2 = c.V0 & 4095u;
									c.A1 = c.V1 & 4095u;
									c.A1 = c.A1 << 16;
									c.A2 = c.A2 | c.A1;
									Gte.WriteControl(3, c.A2);
									c.A2 = c.A0 & 4095u;
									Gte.WriteControl(4, c.A2);
									Gte.Execute(1245732882u);
									c.A0 = Gte.Read(27);
									c.V0 = Gte.Read(26);
									c.A1 = Gte.Read(25);
									Gte.Execute(1245765650u);
									c.A0 = (uint)((int)c.A0 >> 12);
									c.V0 = c.V0 + c.A0;
									c.V0 = (uint)((int)c.V0 >> 12);
									c.V1 = c.A1 + c.V0;
									c.A0 = Gte.Read(27);
									c.V0 = Gte.Read(26);
									c.A1 = Gte.Read(25);
									c.A0 = (uint)((int)c.A0 >> 12);
									c.V0 = c.V0 + c.A0;
									c.V0 = (uint)((int)c.V0 >> 12);
									c.V0 = c.A1 + c.V0;
									c.V0 = 0u - c.V0;
									c.At = 4096u;
									Gte.WriteControl(0, c.At);
									Gte.WriteControl(1, 0u);
									Gte.WriteControl(2, c.At);
									Gte.WriteControl(3, 0u);
									Gte.WriteControl(4, c.At);
									c.V1 = c.V1 | c.V0;
									if ((int)c.V1 >= 0) {
										c.V0 = c.S5 & 63u;
										goto NextList4;
									}
									c.V0 = c.S5 & 63u;
								}
							}
							// Hands the face off with A1 = 4. base+160 and the first slot's +12
							// get T8, and the other three slots' +12 get registers 20, 21 and 22.
							if (c.V0 != 0u) {
								m.WriteU32(c.S0 + 104u, c.T6);
								m.WriteU32(c.S0 + 156u, c.T2);
								m.WriteU32(c.S0 + 160u, c.T8);
								m.WriteU32(c.S0 + 180u, c.T8);
								m.WriteU32(c.S0 + 196u, Gte.StoreWord(20));
								m.WriteU32(c.S0 + 212u, Gte.StoreWord(21));
								m.WriteU32(c.S0 + 228u, Gte.StoreWord(22));
								c.T1 = m.ReadU32(c.S0 + 232u);
								c.T4 = m.ReadU32(c.S0 + 236u);
								c.T5 = m.ReadU32(c.S0 + 240u);
								c.T3 = m.ReadU32(c.S0 + 244u);
								c.V0 = (uint)(short)m.ReadU16(c.T1 + 12u);
								c.V1 = (uint)(short)m.ReadU16(c.T4 + 12u);
								m.WriteU16(c.S0 + 174u, (ushort)c.V0);
								c.A0 = (uint)(short)m.ReadU16(c.T5 + 12u);
								m.WriteU16(c.S0 + 190u, (ushort)c.V1);
								c.V0 = (uint)(short)m.ReadU16(c.T3 + 12u);
								m.WriteU16(c.S0 + 206u, (ushort)c.A0);
								m.WriteU16(c.S0 + 222u, (ushort)c.V0);
								c.A0 = c.S0;
								c.A1 = 4u;
								c.RA = 2147632056u;
								Dispatcher.Call(c, m, 2147990736u);
								c.T6 = m.ReadU32(c.S0 + 104u);
								c.V0 = m.ReadU32(c.S0 + 108u);
								c.V0 = (uint)(c.T6 < c.V0 ? 1 : 0);
								if (c.V0 != 0u) {
									goto NextList4;
								}
								m.WriteU32(c.S0 + 104u, c.T6);
								goto List4Done;
							}
							// Direct path: a 36-byte packet with 8 in the header's top byte. T8
							// goes to +4, registers 20, 22 and 21 to +12, +20 and +28, registers
							// 13 and 12 to +8 and +32, the second record's word to +16 and
							// register 14 to +24.
							c.V0 = m.ReadU32(c.S0 + 108u);
							c.V1 = m.ReadWordLeft(c.V1, c.T2 + 2u);
							m.WriteU32(c.T6 + 4u, c.T8);
							c.A0 = (uint)(c.V0 < c.T6 ? 1 : 0);
							m.WriteU32(c.T6 + 12u, Gte.StoreWord(20));
							m.WriteU32(c.T6 + 28u, Gte.StoreWord(21));
							m.WriteU32(c.T6 + 20u, Gte.StoreWord(22));
							c.V0 = 134217728u;
							m.WriteU32(c.T6 + 32u, Gte.StoreWord(12));
							m.WriteU32(c.T6 + 8u, Gte.StoreWord(13));
							c.V1 = c.V1 >> 8;
							m.WriteU32(c.T6 + 16u, c.S4);
							c.V1 = c.V1 | c.V0;
							m.WriteU32(c.T6 + 24u, Gte.StoreWord(14));
							c.V0 = c.T6 << 8;
							m.WriteU32(c.T6, c.V1);
							c.T6 = c.T6 + 36u;
							if (c.A0 != 0u) {
								m.WriteWordLeft(c.T2 + 2u, c.V0);
								break;
							}
							m.WriteWordLeft(c.T2 + 2u, c.V0);
						}
					}
				}
				NextList4: ;
				c.V0 = m.ReadU32(c.S0 + 940u);
				c.S2 = c.S2 + 24u;
				if (c.S2 == c.V0) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.S0 + 104u, c.T6);
		}
		List4Done: ;
		// List 5 holds 12-byte triangle entries at object word +20, with the count in halfword
		// +56. Unlike list 1, a face here is split into smaller triangles when it fails the size
		// test or touches flag bit 5.
		c.V1 = (uint)m.ReadU16(c.S6 + 56u);
		c.S0 = m.ReadU32(c.S6 + 20u);
		if (c.V1 == 0u) {
			c.T4 = 528482304u;
		} else {
			c.T4 = 528482304u;
			// Copies the halfword at base+920 into base+916, the bound used for child triangles.
			// List 7 does the same, while lists 6 and 8 take it from base+924.
			c.V0 = (uint)m.ReadU16(c.T4 + 920u);
			m.WriteU16(c.T4 + 916u, (ushort)c.V0);
			c.T3 = m.ReadU32(c.T4 + 104u);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.S3 = c.S0 + c.V0;
			while (true) {
				c.V0 = m.ReadU32(c.T4 + 112u);
				c.T7 = m.ReadU32(c.S0);
				c.S1 = m.ReadU32(c.S0 + 4u);
				c.A3 = c.T7 << 4;
				c.A3 = c.A3 & 8176u;
				c.A3 = c.A3 + c.V0;
				c.A2 = (uint)((int)c.T7 >> 5);
				c.A2 = c.A2 & 8176u;
				c.A2 = c.A2 + c.V0;
				c.A1 = (uint)((int)c.T7 >> 14);
				c.A1 = c.A1 & 8176u;
				c.A1 = c.A1 + c.V0;
				c.T0 = m.ReadU32(c.A3 + 4u);
				c.T1 = m.ReadU32(c.A2 + 4u);
				c.T2 = m.ReadU32(c.A1 + 4u);
				m.WriteU32(c.T4 + 232u, c.A3);
				m.WriteU32(c.T4 + 236u, c.A2);
				m.WriteU32(c.T4 + 240u, c.A1);
				m.WriteWordLeft(c.T4 + 173u, c.T0);
				m.WriteU8(c.T4 + 183u, (byte)c.T0);
				m.WriteWordLeft(c.T4 + 189u, c.T1);
				m.WriteU8(c.T4 + 199u, (byte)c.T1);
				m.WriteWordLeft(c.T4 + 205u, c.T2);
				m.WriteU8(c.T4 + 215u, (byte)c.T2);
				c.V0 = c.T0 & c.T1;
				c.V0 = c.V0 & c.T2;
				c.V0 = c.V0 & 31u;
				if (c.V0 == 0u) {
					c.V1 = m.ReadU32(c.A3 + 8u);
					c.A0 = m.ReadU32(c.A2 + 8u);
					c.V0 = m.ReadU32(c.A1 + 8u);
					Gte.Write(12, c.V1);
					Gte.Write(13, c.V0);
					Gte.Write(14, c.A0);
					c.V1 = c.T0 | c.T1;
					c.V1 = c.V1 | c.T2;
					Gte.Execute(1262485510u);
					c.A0 = m.ReadU32(c.T4 + 100u);
					c.V0 = c.T7 >> 21;
					c.V0 = c.V0 & 192u;
					c.A0 = c.A0 + c.V0;
					c.V0 = m.ReadU32(c.T4 + 932u);
					c.V0 = 134217728u;
					c.V0 = c.S1 & c.V0;
					c.T5 = Gte.Read(24);
					c.T6 = c.V1 & 32u;
					c.V1 = c.T6 - 32u;
					c.V0 = c.T5 | c.T6;
					if (c.V0 != 0u) {
						c.V0 = c.T5 & c.T7;
						c.V0 = c.V0 & c.V1;
						if ((int)c.V0 >= 0) {
							c.V1 = (uint)m.ReadU16(c.T4 + 154u);
							c.At = (uint)((int)c.T0 < (int)c.T1 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.T0;
							} else {
								c.V0 = c.T0;
								c.V0 = c.T1;
							}
							c.At = (uint)((int)c.V0 < (int)c.T2 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = (uint)((int)c.V0 >> 19);
							} else {
								c.V0 = (uint)((int)c.V0 >> 19);
								c.V0 = (uint)((int)c.T2 >> 19);
							}
							c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
							c.T1 = (uint)((int)c.V0 < 4096 ? 1 : 0);
							if (c.T1 != 0u) {
								c.V0 = c.V0 << 2;
							} else {
								c.V0 = c.V0 << 2;
								c.V0 = 16380u;
							}
							c.T1 = c.A0 + c.V0;
							c.V0 = 0u;
							c.V1 = m.ReadU32(c.S0 + 8u);
							Gte.Write(8, c.V0);
							Gte.Write(6, c.V1);
							Gte.Execute(1249378320u);
							// Looks up a 32-byte entry in the table at base+928, indexed by bits
							// 9-22 of word +4 (shifted right 4 and masked with 458752 | 65504 =
							// 524256). The first 16-byte half is used when its +12 halfword is
							// below the register 24 result as unsigned values; otherwise the
							// second half is used. With a +12 value of 100, a result of 250 picks
							// the first half and 50 picks the second.
							c.A0 = m.ReadU32(c.T4 + 928u);
							c.V1 = 458752u;
							c.V1 = c.V1 | 65504u;
							c.V0 = (uint)((int)c.S1 >> 4);
							c.V0 = c.V0 & c.V1;
							c.V0 = c.V0 + c.A0;
							c.V1 = (uint)m.ReadU16(c.V0 + 12u);
							c.At = (uint)(c.V1 < c.T5 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.V0 + 16u;
							}
							// The chosen half supplies three words: T2, S1 and S2. Their low
							// halves end up in slot +6 and in the packets.
							c.T2 = m.ReadU32(c.V0);
							c.S1 = m.ReadU32(c.V0 + 4u);
							c.S2 = m.ReadU32(c.V0 + 8u);
							c.V0 = m.ReadU32(c.A3);
							c.V1 = m.ReadU32(c.A2);
							c.A0 = m.ReadU32(c.A1);
							m.WriteU32(c.T4 + 168u, c.V0);
							m.WriteU32(c.T4 + 184u, c.V1);
							// A face without bit 5 on any vertex goes to the near test. A face
							// with bit 5 is always split, after the back-face test when bit 31 is
							// set.
							if (c.T6 == 0u) {
								m.WriteU32(c.T4 + 200u, c.A0);
								goto List5Near;
							}
							m.WriteU32(c.T4 + 200u, c.A0);
							if ((int)c.T7 < 0) {
								c.V1 = (uint)(short)m.ReadU16(c.T4 + 184u);
								c.A3 = (uint)(short)m.ReadU16(c.T4 + 186u);
								Gte.WriteControl(0, c.V1);
								c.T0 = (uint)(short)m.ReadU16(c.T4 + 188u);
								Gte.WriteControl(2, c.A3);
								c.V0 = (uint)(short)m.ReadU16(c.T4 + 200u);
								Gte.WriteControl(4, c.T0);
								c.V1 = (uint)(short)m.ReadU16(c.T4 + 202u);
								Gte.Write(9, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T4 + 204u);
								Gte.Write(10, c.V1);
								Gte.Write(11, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T4 + 168u);
								c.A1 = (uint)(short)m.ReadU16(c.T4 + 170u);
								Gte.Execute(1265631244u);
								c.A2 = (uint)(short)m.ReadU16(c.T4 + 172u);
								c.V1 = Gte.Read(25);
								c.A3 = Gte.Read(26);
								long product1 = (long)(int)c.V0 * (long)(int)c.V1;
								c.LO = (uint)product1;
								c.HI = (uint)(product1 >> 32);
								c.A0 = c.LO;
								c.V1 = c.HI;
								c.T0 = Gte.Read(27);
								c.V0 = 4096u;
								long product2 = (long)(int)c.A1 * (long)(int)c.A3;
								c.LO = (uint)product2;
								c.HI = (uint)(product2 >> 32);
								Gte.WriteControl(0, c.V0);
								Gte.WriteControl(2, c.V0);
								Gte.WriteControl(4, c.V0);
								c.V0 = c.LO;
								c.A1 = c.HI;
								c.A0 = c.A0 + c.V0;
								c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
								long product3 = (long)(int)c.A2 * (long)(int)c.T0;
								c.LO = (uint)product3;
								c.HI = (uint)(product3 >> 32);
								c.V1 = c.V1 + c.A1;
								c.V1 = c.V1 + c.V0;
								c.V0 = c.LO;
								c.A1 = c.HI;
								c.A0 = c.A0 + c.V0;
								c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
								c.V1 = c.V1 + c.A1;
								c.V1 = c.V1 + c.V0;
								if ((int)c.V1 >= 0) {
									goto NextList5;
								}
							}
							// ORs the three records' +12 magnitude halfwords, writes the result to
							// GTE register 30, and takes register 31 minus 17 as a shift. A shift
							// of zero or less leaves the slots unchanged.
							c.A3 = m.ReadU32(c.T4 + 232u);
							c.A2 = m.ReadU32(c.T4 + 236u);
							c.A1 = m.ReadU32(c.T4 + 240u);
							c.V0 = (uint)(short)m.ReadU16(c.A3 + 12u);
							c.V1 = (uint)(short)m.ReadU16(c.A2 + 12u);
							c.A0 = (uint)(short)m.ReadU16(c.A1 + 12u);
							c.A1 = c.V0 | c.V1;
							c.A1 = c.A1 | c.A0;
							Gte.Write(30, c.A1);
							c.A1 = Gte.Read(31);
							c.A1 = c.A1 - 17u;
							if ((int)c.A1 <= 0) {
								goto List5Subdivide;
							}
							// Shifts the three halfwords of every slot left by that amount before
							// splitting. With a shift of 3, a value of 100 becomes 800.
							c.V0 = (uint)(short)m.ReadU16(c.T4 + 168u);
							c.V1 = (uint)(short)m.ReadU16(c.T4 + 170u);
							c.A0 = (uint)(short)m.ReadU16(c.T4 + 172u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T4 + 168u, (ushort)c.V0);
							m.WriteU16(c.T4 + 170u, (ushort)c.V1);
							m.WriteU16(c.T4 + 172u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T4 + 184u);
							c.V1 = (uint)(short)m.ReadU16(c.T4 + 186u);
							c.A0 = (uint)(short)m.ReadU16(c.T4 + 188u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T4 + 184u, (ushort)c.V0);
							m.WriteU16(c.T4 + 186u, (ushort)c.V1);
							m.WriteU16(c.T4 + 188u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T4 + 200u);
							c.V1 = (uint)(short)m.ReadU16(c.T4 + 202u);
							c.A0 = (uint)(short)m.ReadU16(c.T4 + 204u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T4 + 200u, (ushort)c.V0);
							m.WriteU16(c.T4 + 202u, (ushort)c.V1);
							m.WriteU16(c.T4 + 204u, (ushort)c.A0);
							goto List5Subdivide;
							// Descent target: stores the child index A2 in byte +28 of the current
							// frame, moves to the next 96-byte frame, and writes the child's three
							// slot addresses into it before splitting again.
							List5Push: ;
							m.WriteU8(c.T2 + 28u, (byte)c.A2);
							c.T2 = c.T2 + 96u;
							m.WriteU32(c.T2, c.T3);
							m.WriteU32(c.T2 + 4u, c.T1);
							m.WriteU32(c.T2 + 8u, c.A3);
							goto List5Split;
							// Near test: the face is emitted unsplit when base+920 minus |r| is
							// not negative, where r is the register 24 result. With a limit of
							// 300, r = -200 leaves 100 and is emitted, while r = 400 leaves -100
							// and is split.
							List5Near: ;
							c.V0 = m.ReadU32(c.T4 + 920u);
							if ((int)c.T5 >= 0) {
								c.V1 = c.V0 - c.T5;
							} else {
								c.V1 = c.V0 - c.T5;
								c.V1 = c.V0 + c.T5;
							}
							if ((int)c.V1 >= 0) {
								goto List5Emit;
							}
							// Split setup: saves the packet pointer, the entry address (+936), the
							// slot address (+156) and the register 22 word (+160). The table
							// words' high halves go to base+164 (bytes 164-165 from T2, 166-167
							// from S1), their low halves to slot +6, and registers 12 to 14 to
							// slot +8.
							List5Subdivide: ;
							m.WriteU32(c.T4 + 104u, c.T3);
							m.WriteU32(c.T4 + 936u, c.S0);
							m.WriteU32(c.T4 + 156u, c.T1);
							m.WriteU32(c.T4 + 160u, Gte.StoreWord(22));
							m.WriteU32(c.T4 + 164u, c.S1);
							m.WriteWordLeft(c.T4 + 165u, c.T2);
							m.WriteU16(c.T4 + 174u, (ushort)c.T2);
							m.WriteU16(c.T4 + 190u, (ushort)c.S1);
							m.WriteU16(c.T4 + 206u, (ushort)c.S2);
							m.WriteU32(c.T4 + 176u, Gte.StoreWord(12));
							m.WriteU32(c.T4 + 208u, Gte.StoreWord(13));
							m.WriteU32(c.T4 + 192u, Gte.StoreWord(14));
							// Writes the slot addresses base+168, +184 and +200 into the first
							// frame at base+232 to +240. Each slot with flag bit 5 is re-run
							// through the GTE from its +0 and +4 words, with register 14 stored at
							// slot +8. Bit 5 is cleared only when control register 31 then reads
							// non-negative.
							c.A2 = 528482304u;
							c.A2 = c.A2 | 168u;
							c.T5 = 528482304u;
							c.A3 = m.ReadU32(c.T5 + 104u);
							c.T2 = c.T5;
							c.T2 = c.T2 | 232u;
							c.A1 = c.T5;
							c.A1 = c.A1 | 232u;
							c.T0 = c.T5;
							c.T0 = c.T0 | 244u;
							c.V1 = c.T5;
							c.V1 = c.V1 | 183u;
							while (true) {
								c.A0 = (uint)m.ReadU8(c.V1);
								m.WriteU32(c.A1, c.A2);
								c.V0 = c.A0 & 32u;
								if (c.V0 == 0u) {
									c.A1 = c.A1 + 4u;
								} else {
									c.A1 = c.A1 + 4u;
									Gte.LoadWord(0, m.ReadU32(c.A2));
									Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
									Gte.Execute(1243086849u);
									c.V0 = Gte.ReadControl(31);
									m.WriteU32(c.V1 - 7u, Gte.StoreWord(14));
									if ((int)c.V0 < 0) {
										c.A0 = c.A0 & 31u;
									} else {
										c.A0 = c.A0 & 31u;
										m.WriteU8(c.V1, (byte)c.A0);
									}
								}
								c.V1 = c.V1 + 16u;
								if (c.A1 == c.T0) {
									break;
								}
								c.A2 = c.A2 + 16u;
								Irq.Poll(c, m);
							}
							c.A2 = c.A2 + 16u;
							// Records the packet pointer at base+904, where the split rolls back
							// to, and at +908, the last child written. The word at base+912 gets
							// the pointer's low 24 bits with 7 in its top byte.
							m.WriteU32(c.T5 + 904u, c.A3);
							m.WriteU32(c.T5 + 908u, c.A3);
							c.A3 = c.A3 << 8;
							m.WriteWordLeft(c.T5 + 914u, c.A3);
							c.S7 = 7u;
							m.WriteU8(c.T5 + 915u, (byte)c.S7);
							// Split: for the frame at T2, writes midpoint slots at T2+16, +32 and
							// +48 for edges 0-1, 1-2 and 2-0. Each halfword is (a + b) >> 1 with
							// an arithmetic shift, so -3 and 4 give 0 and -5 and 2 give -2.
							List5Split: ;
							c.T1 = c.T2 + 16u;
							c.A2 = m.ReadU32(c.T2);
							c.A3 = m.ReadU32(c.T2 + 4u);
							c.T0 = m.ReadU32(c.T2 + 8u);
							c.A1 = (uint)(short)m.ReadU16(c.A2);
							c.V1 = (uint)(short)m.ReadU16(c.A3);
							c.A0 = (uint)(short)m.ReadU16(c.T0);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T2 + 16u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 16u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 32u, (ushort)c.V0);
							c.A1 = (uint)(short)m.ReadU16(c.A2 + 2u);
							c.V1 = (uint)(short)m.ReadU16(c.A3 + 2u);
							c.A0 = (uint)(short)m.ReadU16(c.T0 + 2u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 2u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 18u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 34u, (ushort)c.V0);
							c.A1 = (uint)(short)m.ReadU16(c.A2 + 4u);
							c.V1 = (uint)(short)m.ReadU16(c.A3 + 4u);
							c.A0 = (uint)(short)m.ReadU16(c.T0 + 4u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 4u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 20u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 36u, (ushort)c.V0);
							// Starts the command for the first midpoint while the byte pairs at +6
							// and +7 are averaged the same way.
							Gte.LoadWord(0, m.ReadU32(c.T1));
							Gte.LoadWord(1, m.ReadU32(c.T1 + 4u));
							c.T3 = c.T1 + 48u;
							Gte.Execute(1243086849u);
							c.A1 = (uint)m.ReadU8(c.A2 + 6u);
							c.V1 = (uint)m.ReadU8(c.A3 + 6u);
							c.A0 = (uint)m.ReadU8(c.T0 + 6u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 6u, (byte)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 22u, (byte)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 38u, (byte)c.V0);
							c.A1 = (uint)m.ReadU8(c.A2 + 7u);
							c.V1 = (uint)m.ReadU8(c.A3 + 7u);
							c.A0 = (uint)m.ReadU8(c.T0 + 7u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 7u, (byte)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 23u, (byte)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 39u, (byte)c.V0);
							// Flag bounds: the halfword at base+98 bounds register 11, and base+94
							// and +96 bound the stored halfwords at slot +8 and +10. A3 and V1
							// hold the latter two minus 1.
							c.T0 = (uint)m.ReadU16(c.T5 + 98u);
							c.V0 = (uint)m.ReadU16(c.T5 + 94u);
							c.V1 = (uint)m.ReadU16(c.T5 + 96u);
							c.A3 = c.V0 - 1u;
							c.V1 = c.V1 - 1u;
							// Pipelined over the three midpoints. Each pass stores the previous
							// command's register 14 at slot +8, starts the next slot's command,
							// and builds a flag byte. Bit 0 is set when register 11 is below
							// base+98, bits 1 and 3 when the +8 or +10 halfword is negative, bits
							// 2 and 4 when it is at or above its bound, and bit 5 when control 31
							// is negative. The last pass loads a slot past the midpoints without
							// using it.
							while (true) {
								c.A2 = Gte.ReadControl(31);
								Gte.LoadWord(0, m.ReadU32(c.T1 + 16u));
								Gte.LoadWord(1, m.ReadU32(c.T1 + 20u));
								m.WriteU32(c.T1 + 8u, Gte.StoreWord(14));
								c.V0 = Gte.Read(11);
								Gte.Execute(1243086849u);
								c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
								c.V0 = (uint)(short)m.ReadU16(c.T1 + 8u);
								c.A1 = (uint)(short)m.ReadU16(c.T1 + 10u);
								if ((int)c.V0 < 0) {
									c.A0 = c.A0 | 2u;
								}
								c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
								c.V0 = c.V0 << 2;
								if ((int)c.A1 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 8u;
								}
								c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
								c.V0 = c.V0 << 4;
								if ((int)c.A2 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 32u;
								}
								c.T1 = c.T1 + 16u;
								if (c.T1 == c.T3) {
									break;
								}
								m.WriteU8(c.T1 - 1u, (byte)c.A0);
								Irq.Poll(c, m);
							}
							// Stores the third midpoint's flag byte, left pending when the loop
							// exited.
							m.WriteU8(c.T1 - 1u, (byte)c.A0);
							// Edge packets, with T1 counting 2, 1 and 0: a packet made from an
							// edge's two corners and its midpoint. It is skipped when any of the
							// three has flag bit 5 and kept only when its register 24 result is
							// nonzero. Words +12, +20 and +28 combine each vertex's slot +6
							// halfword with the high halves saved at base+164, and +4 holds
							// base+160's word.
							c.A1 = m.ReadU32(c.T5 + 104u);
							c.S1 = m.ReadU32(c.T5 + 160u);
							c.T7 = m.ReadWordLeft(c.T7, c.T5 + 165u);
							c.T6 = m.ReadU32(c.T5 + 164u);
							c.S0 = 2030043136u;
							c.T1 = 2u;
							c.T3 = c.T2 + 8u;
							while (true) {
								if (c.T1 != 0u) {
									c.V1 = c.T1 - 1u;
								} else {
									c.V1 = c.T1 - 1u;
									c.V1 = 2u;
								}
								c.V0 = c.V1 << 4;
								c.V0 = c.V0 + 16u;
								c.T0 = c.T2 + c.V0;
								c.V0 = c.V1 << 2;
								c.V0 = c.T2 + c.V0;
								c.A2 = m.ReadU32(c.T3);
								c.A3 = m.ReadU32(c.V0);
								c.V1 = (uint)m.ReadU8(c.T0 + 15u);
								c.V0 = (uint)m.ReadU8(c.A2 + 15u);
								c.A0 = (uint)m.ReadU8(c.A3 + 15u);
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								if (c.V0 != 0u) {
									c.V1 = c.A1 + 32u;
								} else {
									c.V1 = c.A1 + 32u;
									Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
									m.WriteU32(c.A1 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A1 + 16u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.T7 = m.ReadWordRight(c.T7, c.A2 + 6u);
									c.T6 = m.ReadWordRight(c.T6, c.T0 + 6u);
									m.WriteU32(c.A1 + 12u, c.T7);
									c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
									m.WriteU32(c.A1 + 20u, c.T6);
									// The header is the address just past this 32-byte packet
									// minus the constant in S0. Kept packets are therefore chained
									// back to back, and base+908 is moved to the last one.
									c.V1 = c.V1 - c.S0;
									m.WriteU32(c.A1 + 28u, c.V0);
									m.WriteU32(c.A1, c.V1);
									c.V0 = Gte.Read(24);
									m.WriteU32(c.A1 + 24u, Gte.StoreWord(14));
									if (c.V0 == 0u) {
										m.WriteU32(c.A1 + 4u, c.S1);
									} else {
										m.WriteU32(c.A1 + 4u, c.S1);
										m.WriteU32(c.T5 + 908u, c.A1);
										c.A1 = c.A1 + 32u;
									}
								}
								c.T3 = c.T3 - 4u;
								c.T1 = c.T1 - 1u;
								if ((int)c.T1 < 0) {
									break;
								}
								m.WriteU32(c.T5 + 104u, c.A1);
								Irq.Poll(c, m);
							}
							m.WriteU32(c.T5 + 104u, c.A1);
							// If the pointer ran past the limit at base+108, it is reset to
							// base+904, which drops everything this split wrote, and the code
							// skips to the restore step.
							c.V1 = m.ReadU32(c.T5 + 104u);
							c.V0 = m.ReadU32(c.T5 + 108u);
							c.A0 = m.ReadU32(c.T5 + 904u);
							c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
							if (c.V0 == 0u) {
								c.A2 = 3u;
							} else {
								c.A2 = 3u;
								m.WriteU32(c.T5 + 104u, c.A0);
								goto List5Restore;
							}
							c.V0 = 3u;
							// Child selection runs A2 from 3 down to 0. Child 3 is the middle
							// triangle of the three midpoints. Child k below 3 uses corner k, the
							// midpoint of edge k to k+1, and the midpoint before it, which is edge
							// 2-0 when k is 0.
							List5Child: ;
							if (c.A2 != c.V0) {
								c.V0 = c.A2 << 2;
							} else {
								c.V0 = c.A2 << 2;
								c.T3 = c.T2 + 16u;
								c.T1 = c.T2 + 32u;
								c.A3 = c.T2 + 48u;
								goto List5Test;
							}
							c.V0 = c.T2 + c.V0;
							c.T3 = m.ReadU32(c.V0);
							c.V0 = c.A2 << 4;
							c.V0 = c.V0 + 16u;
							c.T1 = c.T2 + c.V0;
							if (c.A2 == 0u) {
								c.V1 = c.T2 + 16u;
							} else {
								c.V1 = c.T2 + 16u;
								c.V0 = c.A2 - 1u;
								c.V0 = c.V0 << 4;
								c.V0 = c.V1 + c.V0;
								goto List5ThirdVertex;
							}
							c.V0 = c.T2 + 48u;
							List5ThirdVertex: ;
							c.A3 = c.V0;
							List5Test: ;
							// A child whose three slots share any of flag bits 0-4 is dropped by
							// falling through to the pop step.
							c.A1 = (uint)m.ReadU8(c.T3 + 15u);
							c.V1 = (uint)m.ReadU8(c.T1 + 15u);
							c.A0 = (uint)m.ReadU8(c.A3 + 15u);
							c.V0 = c.A1 & c.V1;
							c.V0 = c.V0 & c.A0;
							c.V0 = c.V0 & 31u;
							if (c.V0 != 0u) {
								c.V0 = c.A1 | c.V1;
							} else {
								c.V0 = c.A1 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								// Bit 5 on any vertex of the child forces another split. Otherwise
								// a 32-byte child packet is built at the packet pointer and kept
								// when |r| of its register 24 result does not exceed base+916.
								if (c.V0 != 0u) {
									c.V0 = c.T5 + 808u;
								} else {
									c.V0 = c.T5 + 808u;
									c.A0 = m.ReadU32(c.T5 + 104u);
									Gte.LoadWord(12, m.ReadU32(c.T3 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
									m.WriteU32(c.A0 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A0 + 16u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.T6 = m.ReadU32(c.T5 + 160u);
									c.V0 = c.A0 + 32u;
									c.V1 = 2030043136u;
									c.V0 = c.V0 - c.V1;
									m.WriteU32(c.A0, c.V0);
									c.T0 = (uint)m.ReadU16(c.T5 + 916u);
									c.A1 = m.ReadWordLeft(c.A1, c.T5 + 165u);
									c.A1 = m.ReadWordRight(c.A1, c.T3 + 6u);
									c.V0 = Gte.Read(24);
									c.V1 = m.ReadU32(c.T5 + 164u);
									// With a base+916 value of 64, r = -40 keeps the child and r =
									// 90 sends it on to be split.
									if ((int)c.V0 >= 0) {
										m.WriteU32(c.A0 + 24u, Gte.StoreWord(14));
									} else {
										m.WriteU32(c.A0 + 24u, Gte.StoreWord(14));
										c.V0 = 0u - c.V0;
									}
									c.V0 = (uint)(c.T0 < c.V0 ? 1 : 0);
									m.WriteU32(c.A0 + 4u, c.T6);
									// Keeps the child: marks it at base+908 as the last packet
									// written, advances the pointer by 32, and steps A2 past the
									// pop decrement.
									if (c.V0 != 0u) {
										c.V0 = c.T5 + 808u;
									} else {
										c.V0 = c.T5 + 808u;
										c.V1 = m.ReadWordRight(c.V1, c.T1 + 6u);
										m.WriteU32(c.A0 + 12u, c.A1);
										c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
										m.WriteU32(c.A0 + 20u, c.V1);
										m.WriteU32(c.A0 + 28u, c.V0);
										m.WriteU32(c.T5 + 908u, c.A0);
										c.A0 = c.A0 + 32u;
										m.WriteU32(c.T5 + 104u, c.A0);
										c.A2 = c.A2 - 1u;
										goto List5NextChild;
									}
								}
								// A child that needs splitting is pushed unless the current frame
								// is the deepest one at base+808. Frames are 96 bytes from
								// base+232, so there are seven levels, and a child that would need
								// an eighth is dropped.
								if (c.T2 != c.V0) {
									Irq.Poll(c, m);
									goto List5Push;
								}
							}
							// Pop step: once A2 falls below 0, the code returns to the parent
							// frame and resumes at the child index saved in its byte +28 (T2-68),
							// minus one.
							List5Pop: ;
							c.A2 = c.A2 - 1u;
							List5NextChild: ;
							if ((int)c.A2 >= 0) {
								c.V0 = 3u;
								Irq.Poll(c, m);
								goto List5Child;
							}
							c.V0 = 3u;
							c.V0 = c.T5 + 232u;
							if (c.T2 != c.V0) {
								c.A2 = (uint)m.ReadU8(c.T2 - 68u);
								c.T2 = c.T2 - 96u;
								Irq.Poll(c, m);
								goto List5Pop;
							}
							// After the whole split, a pointer past the limit rolls back to
							// base+904. Otherwise, if anything was written, the run of children is
							// spliced into the slot at base+156 as one chain: the slot points at
							// the first child, and the last child at base+908 takes the slot's old
							// link.
							c.A2 = m.ReadU32(c.T5 + 104u);
							c.V0 = m.ReadU32(c.T5 + 108u);
							c.V1 = m.ReadU32(c.T5 + 904u);
							c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
							if (c.V0 != 0u) {
								m.WriteU32(c.T5 + 104u, c.V1);
							} else {
								c.A0 = m.ReadU32(c.T5 + 156u);
								if (c.A2 == c.V1) {
									c.A1 = c.V1 << 8;
								} else {
									c.A1 = c.V1 << 8;
									c.V1 = m.ReadU32(c.T5 + 908u);
									c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
									m.WriteWordLeft(c.A0 + 2u, c.A1);
									m.WriteWordLeft(c.V1 + 2u, c.V0);
								}
							}
							// Reloads the packet pointer and the entry address from base+936,
							// since the split reused T3 and S0. Reaching the limit ends list 5.
							List5Restore: ;
							c.T3 = m.ReadU32(c.T4 + 104u);
							c.V1 = m.ReadU32(c.T4 + 108u);
							c.S0 = m.ReadU32(c.T4 + 936u);
							c.V0 = (uint)(c.T3 < c.V1 ? 1 : 0);
							if (c.V0 != 0u) {
								goto NextList5;
							}
							m.WriteU32(c.T4 + 104u, c.T3);
							goto List5Done;
							// Unsplit emit: a 32-byte packet with 7 in the header's top byte,
							// linked into the slot as in list 1. Register 22 goes to +4, registers
							// 12, 14 and 13 to +8, +16 and +24, and the table words T2, S1 and S2
							// to +12, +20 and +28.
							List5Emit: ;
							c.V1 = m.ReadU32(c.T4 + 108u);
							c.V0 = m.ReadWordLeft(c.V0, c.T1 + 2u);
							m.WriteU32(c.T3 + 4u, Gte.StoreWord(22));
							m.WriteU32(c.T3 + 12u, c.T2);
							m.WriteU32(c.T3 + 20u, c.S1);
							m.WriteU32(c.T3 + 28u, c.S2);
							c.A1 = (uint)(c.V1 < c.T3 ? 1 : 0);
							m.WriteU32(c.T3 + 8u, Gte.StoreWord(12));
							m.WriteU32(c.T3 + 24u, Gte.StoreWord(13));
							m.WriteU32(c.T3 + 16u, Gte.StoreWord(14));
							c.V1 = 117440512u;
							c.A0 = c.T3 << 8;
							c.V0 = c.V0 >> 8;
							c.V0 = c.V0 | c.V1;
							m.WriteU32(c.T3, c.V0);
							c.T3 = c.T3 + 32u;
							if (c.A1 != 0u) {
								m.WriteWordLeft(c.T1 + 2u, c.A0);
								break;
							}
							m.WriteWordLeft(c.T1 + 2u, c.A0);
						}
					}
				}
				// Moves to the next 12-byte entry of list 5.
				NextList5: ;
				c.S0 = c.S0 + 12u;
				if (c.S0 == c.S3) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.T4 + 104u, c.T3);
		}
		List5Done: ;
		// List 6 holds 12-byte quad entries at object word +24, with the count in halfword +58.
		// They are decoded like list 2, with the same prefetch through base+944 and +940, and
		// split into four quads when needed.
		c.V1 = (uint)m.ReadU16(c.S6 + 58u);
		c.T9 = m.ReadU32(c.S6 + 24u);
		if (c.V1 == 0u) {
			c.T6 = 528482304u;
		} else {
			c.T6 = 528482304u;
			c.V0 = (uint)m.ReadU16(c.T6 + 924u);
			m.WriteU16(c.T6 + 916u, (ushort)c.V0);
			c.S0 = m.ReadU32(c.T6 + 104u);
			c.A1 = m.ReadU32(c.T9);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.V0 = c.T9 + c.V0;
			m.WriteU32(c.T6 + 944u, c.A1);
			m.WriteU32(c.T6 + 940u, c.V0);
			while (true) {
				c.A0 = m.ReadU32(c.T6 + 112u);
				c.S1 = m.ReadU32(c.T6 + 944u);
				c.A1 = m.ReadU32(c.T9 + 12u);
				c.T2 = c.S1 << 4;
				c.T2 = c.T2 & 8176u;
				c.T2 = c.T2 + c.A0;
				m.WriteU32(c.T6 + 232u, c.T2);
				c.T3 = (uint)((int)c.S1 >> 5);
				c.S4 = m.ReadU32(c.T9 + 4u);
				m.WriteU32(c.T6 + 944u, c.A1);
				c.T3 = c.T3 & 8176u;
				c.T3 = c.T3 + c.A0;
				m.WriteU32(c.T6 + 236u, c.T3);
				c.T4 = (uint)((int)c.S1 >> 14);
				c.V1 = m.ReadU32(c.T2 + 4u);
				c.T4 = c.T4 & 8176u;
				c.T4 = c.T4 + c.A0;
				m.WriteU32(c.T6 + 240u, c.T4);
				c.T5 = c.S4 << 4;
				c.T5 = c.T5 & 8176u;
				c.V0 = m.ReadU32(c.T3 + 4u);
				m.WriteWordLeft(c.T6 + 173u, c.V1);
				m.WriteU8(c.T6 + 183u, (byte)c.V1);
				c.T5 = c.T5 + c.A0;
				m.WriteU32(c.T6 + 244u, c.T5);
				c.A0 = c.S1 >> 21;
				c.T1 = m.ReadU32(c.T4 + 4u);
				m.WriteWordLeft(c.T6 + 189u, c.V0);
				m.WriteU8(c.T6 + 199u, (byte)c.V0);
				c.A1 = c.V1 & c.V0;
				c.A2 = c.V1 | c.V0;
				c.A0 = c.A0 & 192u;
				c.T7 = m.ReadU32(c.T5 + 4u);
				m.WriteWordLeft(c.T6 + 205u, c.T1);
				m.WriteU8(c.T6 + 215u, (byte)c.T1);
				c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				if (c.At == 0u) {
					c.A3 = c.V1;
				} else {
					c.A3 = c.V1;
					c.A3 = c.V0;
				}
				c.T8 = m.ReadU32(c.T6 + 100u);
				c.T0 = m.ReadU32(c.T9 + 8u);
				m.WriteWordLeft(c.T6 + 221u, c.T7);
				m.WriteU8(c.T6 + 231u, (byte)c.T7);
				c.V0 = c.T1 & c.T7;
				c.V1 = c.T1 | c.T7;
				c.T8 = c.T8 + c.A0;
				c.S2 = m.ReadU32(c.T2 + 8u);
				Gte.Write(6, c.T0);
				c.V0 = c.A1 & c.V0;
				c.V0 = c.V0 & 31u;
				if (c.V0 != 0u) {
					c.T0 = c.A2 | c.V1;
				} else {
					c.T0 = c.A2 | c.V1;
					c.A1 = m.ReadU32(c.T3 + 8u);
					Gte.Write(14, c.S2);
					c.V0 = 134217728u;
					c.At = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
					if (c.At == 0u) {
						c.V0 = c.S4 & c.V0;
					} else {
						c.V0 = c.S4 & c.V0;
						c.A3 = c.T1;
					}
					c.At = (uint)((int)c.A3 < (int)c.T7 ? 1 : 0);
					c.V1 = (uint)m.ReadU16(c.T6 + 154u);
					c.V0 = m.ReadU32(c.T6 + 932u);
					c.A0 = m.ReadU32(c.T4 + 8u);
					Gte.Write(12, c.A1);
					m.WriteU32(c.T6 + 192u, c.A1);
					if (c.At == 0u) {
						c.A3 = (uint)((int)c.A3 >> 19);
					} else {
						c.A3 = (uint)((int)c.A3 >> 19);
						c.A3 = (uint)((int)c.T7 >> 19);
					}
					c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
					c.V1 = m.ReadU32(c.T5 + 8u);
					Gte.Write(13, c.A0);
					c.S5 = (uint)((int)c.A3 < 4096 ? 1 : 0);
					if (c.S5 != 0u) {
						c.A3 = c.A3 << 2;
					} else {
						c.A3 = c.A3 << 2;
						c.A3 = 16380u;
					}
					Gte.Execute(1262485510u);
					c.S3 = m.ReadU32(c.T2);
					c.S5 = c.T8 + c.A3;
					c.V0 = 0u;
					c.A1 = Gte.Read(24);
					Gte.Write(15, c.V1);
					c.A1 = 0u - c.A1;
					c.T1 = c.A1 - 1u;
					Gte.Execute(1262485510u);
					c.T7 = m.ReadU32(c.T3);
					Gte.Write(8, c.V0);
					m.WriteU32(c.T6 + 176u, c.S2);
					m.WriteU32(c.T6 + 208u, c.A0);
					m.WriteU32(c.T6 + 224u, c.V1);
					c.A2 = Gte.Read(24);
					c.T3 = m.ReadU32(c.T4);
					Gte.Execute(1249378320u);
					c.V0 = c.A1 | c.A2;
					c.A3 = c.T0 & 32u;
					c.V0 = c.V0 | c.A3;
					c.A0 = c.A3 - 32u;
					c.T2 = m.ReadU32(c.T5);
					if (c.V0 == 0u) {
						c.V1 = c.A2 - 1u;
					} else {
						c.V1 = c.A2 - 1u;
						c.T0 = Gte.Read(22);
						c.V0 = c.T1 & c.V1;
						c.V0 = c.V0 & c.S1;
						c.V0 = c.V0 & c.A0;
						// Table lookup as in list 5, but the value compared with the +12 halfword
						// is |r2 - r1| from the two register 24 results (A1 holds -r1). A negative
						// V0 skips the whole block, which is the face drop.
						c.A0 = m.ReadU32(c.T6 + 928u);
						c.V1 = 458752u;
						if ((int)c.V0 < 0) {
							c.V1 = c.V1 | 65504u;
						} else {
							c.V1 = c.V1 | 65504u;
							c.V0 = (uint)((int)c.S4 >> 4);
							c.V0 = c.V0 & c.V1;
							c.V0 = c.V0 + c.A0;
							c.A0 = (uint)m.ReadU16(c.V0 + 12u);
							m.WriteU32(c.T6 + 168u, c.S3);
							m.WriteU32(c.T6 + 184u, c.T7);
							m.WriteU32(c.T6 + 200u, c.T3);
							c.V1 = c.A1 + c.A2;
							if ((int)c.V1 >= 0) {
								m.WriteU32(c.T6 + 216u, c.T2);
							} else {
								m.WriteU32(c.T6 + 216u, c.T2);
								c.V1 = 0u - c.V1;
							}
							c.At = (uint)(c.A0 < c.V1 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.V0 + 16u;
							}
							c.T1 = m.ReadU32(c.V0);
							c.T7 = m.ReadU32(c.V0 + 4u);
							c.T0 = m.ReadU32(c.V0 + 8u);
							// Without bit 5, the face goes to the near test on the same |r2 - r1|.
							if (c.A3 == 0u) {
								goto List6Near;
							}
							// The quad back-face test from list 2, applied only to faces with bit
							// 31 and bit 5.
							if ((int)c.S1 < 0) {
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
								c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
								Gte.WriteControl(0, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 188u);
								Gte.WriteControl(2, c.V1);
								c.V1 = (uint)(short)m.ReadU16(c.T6 + 216u);
								Gte.WriteControl(4, c.V0);
								c.A0 = (uint)(short)m.ReadU16(c.T6 + 218u);
								Gte.Write(9, c.V1);
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 220u);
								Gte.Write(10, c.A0);
								Gte.Write(11, c.V0);
								Gte.LoadWord(0, m.ReadU32(c.T6 + 168u));
								Gte.LoadWord(1, m.ReadU32(c.T6 + 172u));
								Gte.Execute(1265631244u);
								Gte.LoadWord(2, m.ReadU32(c.T6 + 200u));
								Gte.LoadWord(3, m.ReadU32(c.T6 + 204u));
								c.V0 = Gte.Read(25);
								c.V1 = Gte.Read(26);
								c.A0 = Gte.Read(27);
								c.A2 = (uint)((int)c.V0 >> 24);
								c.A2 = c.A2 & 65535u;
								c.A1 = (uint)((int)c.V1 >> 24);
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(0, c.A2);
								c.A2 = (uint)((int)c.A0 >> 24);
								c.A2 = c.A2 & 65535u;
								c.A1 = (uint)((int)c.V0 >> 12);
								c.A1 = c.A1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(1, c.A2);
								c.A2 = (uint)((int)c.V1 >> 12);
								c.A2 = c.A2 & 4095u;
								c.A1 = (uint)((int)c.A0 >> 12);
								c.A1 = c.A1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(2, c.A2);
								c.A2 = c.V0 & 4095u;
								c.A1 = c.V1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(3, c.A2);
								c.A2 = c.A0 & 4095u;
								Gte.WriteControl(4, c.A2);
								Gte.Execute(1245732882u);
								c.A0 = Gte.Read(27);
								c.V0 = Gte.Read(26);
								c.A1 = Gte.Read(25);
								Gte.Execute(1245765650u);
								c.A0 = (uint)((int)c.A0 >> 12);
								c.V0 = c.V0 + c.A0;
								c.V0 = (uint)((int)c.V0 >> 12);
								c.V1 = c.A1 + c.V0;
								c.A0 = Gte.Read(27);
								c.V0 = Gte.Read(26);
								c.A1 = Gte.Read(25);
								c.A0 = (uint)((int)c.A0 >> 12);
								c.V0 = c.V0 + c.A0;
								c.V0 = (uint)((int)c.V0 >> 12);
								c.V0 = c.A1 + c.V0;
								c.V0 = 0u - c.V0;
								c.At = 4096u;
								Gte.WriteControl(0, c.At);
								Gte.WriteControl(1, 0u);
								Gte.WriteControl(2, c.At);
								Gte.WriteControl(3, 0u);
								Gte.WriteControl(4, c.At);
								c.V1 = c.V1 | c.V0;
								if ((int)c.V1 >= 0) {
									goto NextList6;
								}
							}
							// The shift comes from the four records' +12 halfwords, as in list 5,
							// and is applied to all four slots.
							c.T2 = m.ReadU32(c.T6 + 232u);
							c.T3 = m.ReadU32(c.T6 + 236u);
							c.T4 = m.ReadU32(c.T6 + 240u);
							c.T5 = m.ReadU32(c.T6 + 244u);
							c.A1 = (uint)(short)m.ReadU16(c.T2 + 12u);
							c.V1 = (uint)(short)m.ReadU16(c.T3 + 12u);
							c.A0 = (uint)(short)m.ReadU16(c.T4 + 12u);
							c.V0 = (uint)(short)m.ReadU16(c.T5 + 12u);
							c.V1 = c.A1 | c.V1;
							c.V0 = c.A0 | c.V0;
							c.A1 = c.V1 | c.V0;
							Gte.Write(30, c.A1);
							c.A1 = Gte.Read(31);
							c.A1 = c.A1 - 17u;
							if ((int)c.A1 <= 0) {
								goto List6Subdivide;
							}
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 168u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 170u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 172u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 168u, (ushort)c.V0);
							m.WriteU16(c.T6 + 170u, (ushort)c.V1);
							m.WriteU16(c.T6 + 172u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 188u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 184u, (ushort)c.V0);
							m.WriteU16(c.T6 + 186u, (ushort)c.V1);
							m.WriteU16(c.T6 + 188u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 200u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 202u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 204u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 200u, (ushort)c.V0);
							m.WriteU16(c.T6 + 202u, (ushort)c.V1);
							m.WriteU16(c.T6 + 204u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 216u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 218u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 220u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 216u, (ushort)c.V0);
							m.WriteU16(c.T6 + 218u, (ushort)c.V1);
							m.WriteU16(c.T6 + 220u, (ushort)c.A0);
							goto List6Subdivide;
							// Descent target for list 6: writes the child's four slot addresses
							// into the new frame in the order corner, next midpoint, center,
							// previous midpoint.
							List6Push: ;
							m.WriteU32(c.T5, c.T1);
							m.WriteU32(c.T5 + 4u, c.T2);
							m.WriteU32(c.T5 + 8u, c.T3);
							m.WriteU32(c.T5 + 12u, c.T0);
							goto List6Split;
							// The face is emitted unsplit when |r2 - r1| is not above base+924,
							// for example 120 against a bound of 150.
							List6Near: ;
							c.V0 = m.ReadU32(c.T6 + 924u);
							c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
							if (c.V0 == 0u) {
								goto List6Emit;
							}
							// Split setup works as in list 5 with a fourth slot. The third table
							// word supplies the third slot's +6 halfword and, from its high half,
							// the fourth slot's. The first loop covers four slots because its end
							// T0 is base+248, and byte 915 gets 9.
							List6Subdivide: ;
							m.WriteU32(c.T6 + 104u, c.S0);
							m.WriteU32(c.T6 + 936u, c.T9);
							m.WriteU32(c.T6 + 156u, c.S5);
							m.WriteU32(c.T6 + 160u, Gte.StoreWord(22));
							m.WriteU32(c.T6 + 164u, c.T7);
							m.WriteWordLeft(c.T6 + 165u, c.T1);
							c.V0 = c.T0 >> 16;
							m.WriteU16(c.T6 + 174u, (ushort)c.T1);
							m.WriteU16(c.T6 + 190u, (ushort)c.T7);
							m.WriteU16(c.T6 + 206u, (ushort)c.T0);
							m.WriteU16(c.T6 + 222u, (ushort)c.V0);
							c.A2 = 528482304u;
							c.A2 = c.A2 | 168u;
							c.T7 = 528482304u;
							c.A3 = m.ReadU32(c.T7 + 104u);
							c.T5 = c.T7;
							c.T5 = c.T5 | 232u;
							c.A1 = c.T7;
							c.A1 = c.A1 | 232u;
							c.T0 = c.T7;
							c.T0 = c.T0 | 248u;
							c.V1 = c.T7;
							c.V1 = c.V1 | 183u;
							while (true) {
								c.A0 = (uint)m.ReadU8(c.V1);
								m.WriteU32(c.A1, c.A2);
								c.V0 = c.A0 & 32u;
								if (c.V0 == 0u) {
									c.A1 = c.A1 + 4u;
								} else {
									c.A1 = c.A1 + 4u;
									Gte.LoadWord(0, m.ReadU32(c.A2));
									Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
									Gte.Execute(1243086849u);
									c.V0 = Gte.ReadControl(31);
									m.WriteU32(c.V1 - 7u, Gte.StoreWord(14));
									if ((int)c.V0 < 0) {
										c.A0 = c.A0 & 31u;
									} else {
										c.A0 = c.A0 & 31u;
										m.WriteU8(c.V1, (byte)c.A0);
									}
								}
								c.V1 = c.V1 + 16u;
								if (c.A1 == c.T0) {
									break;
								}
								c.A2 = c.A2 + 16u;
								Irq.Poll(c, m);
							}
							c.A2 = c.A2 + 16u;
							m.WriteU32(c.T7 + 904u, c.A3);
							m.WriteU32(c.T7 + 908u, c.A3);
							c.A3 = c.A3 << 8;
							m.WriteWordLeft(c.T7 + 914u, c.A3);
							c.S7 = 9u;
							m.WriteU8(c.T7 + 915u, (byte)c.S7);
							// Quad split: midpoints of edges 0-1, 1-2, 2-3 and 3-0 go to T5+32,
							// +48, +64 and +80, and the center to T5+16 with each halfword (a + b
							// + c + d) >> 2. Corners 10, 20, 30 and 40 give a center of 25.
							List6Split: ;
							c.T4 = c.T5 + 16u;
							c.T0 = m.ReadU32(c.T5);
							c.T1 = m.ReadU32(c.T5 + 4u);
							c.T2 = m.ReadU32(c.T5 + 8u);
							c.T3 = m.ReadU32(c.T5 + 12u);
							c.A2 = (uint)(short)m.ReadU16(c.T0);
							c.V1 = (uint)(short)m.ReadU16(c.T1);
							c.A1 = (uint)(short)m.ReadU16(c.T2);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 16u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 32u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 48u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 64u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T5 + 16u, (ushort)c.V0);
							c.A2 = (uint)(short)m.ReadU16(c.T0 + 2u);
							c.V1 = (uint)(short)m.ReadU16(c.T1 + 2u);
							c.A1 = (uint)(short)m.ReadU16(c.T2 + 2u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 18u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3 + 2u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 34u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 50u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 66u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T4 + 2u, (ushort)c.V0);
							c.A2 = (uint)(short)m.ReadU16(c.T0 + 4u);
							c.V1 = (uint)(short)m.ReadU16(c.T1 + 4u);
							c.A1 = (uint)(short)m.ReadU16(c.T2 + 4u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 20u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3 + 4u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 36u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 52u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 68u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T4 + 4u, (ushort)c.V0);
							Gte.LoadWord(0, m.ReadU32(c.T4));
							Gte.LoadWord(1, m.ReadU32(c.T4 + 4u));
							// Runs the center and the four midpoints, five slots from T5+16,
							// through the same pipelined flag loop as list 5.
							c.S0 = c.T4 + 80u;
							Gte.Execute(1243086849u);
							c.A2 = (uint)m.ReadU8(c.T0 + 6u);
							c.V1 = (uint)m.ReadU8(c.T1 + 6u);
							c.A1 = (uint)m.ReadU8(c.T2 + 6u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU8(c.T4 + 22u, (byte)c.V0);
							c.A0 = (uint)m.ReadU8(c.T3 + 6u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 38u, (byte)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU8(c.T4 + 54u, (byte)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 70u, (byte)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU8(c.T4 + 6u, (byte)c.V0);
							c.A2 = (uint)m.ReadU8(c.T0 + 7u);
							c.V1 = (uint)m.ReadU8(c.T1 + 7u);
							c.A1 = (uint)m.ReadU8(c.T2 + 7u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU8(c.T4 + 23u, (byte)c.V0);
							c.A0 = (uint)m.ReadU8(c.T3 + 7u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 39u, (byte)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU8(c.T4 + 55u, (byte)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 71u, (byte)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU8(c.T4 + 7u, (byte)c.V0);
							c.T0 = (uint)m.ReadU16(c.T7 + 98u);
							c.V0 = (uint)m.ReadU16(c.T7 + 94u);
							c.V1 = (uint)m.ReadU16(c.T7 + 96u);
							c.A3 = c.V0 - 1u;
							c.V1 = c.V1 - 1u;
							while (true) {
								c.A2 = Gte.ReadControl(31);
								Gte.LoadWord(0, m.ReadU32(c.T4 + 16u));
								Gte.LoadWord(1, m.ReadU32(c.T4 + 20u));
								m.WriteU32(c.T4 + 8u, Gte.StoreWord(14));
								c.V0 = Gte.Read(11);
								Gte.Execute(1243086849u);
								c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
								c.V0 = (uint)(short)m.ReadU16(c.T4 + 8u);
								c.A1 = (uint)(short)m.ReadU16(c.T4 + 10u);
								if ((int)c.V0 < 0) {
									c.A0 = c.A0 | 2u;
								}
								c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
								c.V0 = c.V0 << 2;
								if ((int)c.A1 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 8u;
								}
								c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
								c.V0 = c.V0 << 4;
								if ((int)c.A2 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 32u;
								}
								c.T4 = c.T4 + 16u;
								if (c.T4 == c.S0) {
									break;
								}
								m.WriteU8(c.T4 - 1u, (byte)c.A0);
								Irq.Poll(c, m);
							}
							m.WriteU8(c.T4 - 1u, (byte)c.A0);
							c.A1 = m.ReadU32(c.T7 + 104u);
							c.S0 = m.ReadU32(c.T7 + 160u);
							c.T4 = m.ReadWordLeft(c.T4, c.T7 + 165u);
							c.T3 = m.ReadU32(c.T7 + 164u);
							// Four edge packets, with T1 counting 3 to 0, each built from edge
							// (T1-1, T1) and its midpoint as in list 5. +4 holds base+160's word
							// plus the constant 4160749568.
							c.S1 = 2030043136u;
							c.V0 = 4160749568u;
							c.S0 = c.S0 + c.V0;
							c.T1 = 3u;
							c.T2 = c.T5 + 12u;
							c.V1 = c.T1 - 1u;
							while (true) {
								c.V1 = c.V1 & 3u;
								c.V0 = c.V1 << 4;
								c.V0 = c.V0 + 32u;
								c.T0 = c.T5 + c.V0;
								c.V1 = c.V1 << 2;
								c.V1 = c.T5 + c.V1;
								c.A2 = m.ReadU32(c.T2);
								c.A3 = m.ReadU32(c.V1);
								c.V1 = (uint)m.ReadU8(c.T0 + 15u);
								c.V0 = (uint)m.ReadU8(c.A2 + 15u);
								c.A0 = (uint)m.ReadU8(c.A3 + 15u);
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								if (c.V0 != 0u) {
									c.V1 = c.A1 + 32u;
								} else {
									c.V1 = c.A1 + 32u;
									Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
									m.WriteU32(c.A1 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A1 + 16u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.T4 = m.ReadWordRight(c.T4, c.A2 + 6u);
									c.T3 = m.ReadWordRight(c.T3, c.T0 + 6u);
									m.WriteU32(c.A1 + 12u, c.T4);
									c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
									m.WriteU32(c.A1 + 20u, c.T3);
									c.V1 = c.V1 - c.S1;
									m.WriteU32(c.A1 + 28u, c.V0);
									m.WriteU32(c.A1, c.V1);
									c.V0 = Gte.Read(24);
									m.WriteU32(c.A1 + 24u, Gte.StoreWord(14));
									if (c.V0 == 0u) {
										m.WriteU32(c.A1 + 4u, c.S0);
									} else {
										m.WriteU32(c.A1 + 4u, c.S0);
										m.WriteU32(c.T7 + 908u, c.A1);
										c.A1 = c.A1 + 32u;
									}
								}
								c.T2 = c.T2 - 4u;
								c.T1 = c.T1 - 1u;
								m.WriteU32(c.T7 + 104u, c.A1);
								if ((int)c.T1 < 0) {
									break;
								}
								c.V1 = c.T1 - 1u;
								Irq.Poll(c, m);
							}
							c.V1 = c.T1 - 1u;
							c.V1 = m.ReadU32(c.T7 + 104u);
							c.V0 = m.ReadU32(c.T7 + 108u);
							c.A0 = m.ReadU32(c.T7 + 904u);
							c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
							if (c.V0 == 0u) {
								c.A3 = 3u;
							} else {
								c.A3 = 3u;
								m.WriteU32(c.T7 + 104u, c.A0);
								goto List6Restore;
							}
							c.V0 = c.A3 - 1u;
							// Child A3, from 3 to 0, is the quad of corner A3, the midpoint of
							// edge A3 to A3+1, the center, and the midpoint of edge A3-1 to A3,
							// with the index wrapped by & 3.
							List6Child: ;
							c.A0 = c.V0 & 3u;
							c.V1 = c.A3 << 2;
							c.V1 = c.T5 + c.V1;
							c.V0 = c.A3 << 4;
							c.V0 = c.V0 + 32u;
							c.T2 = c.T5 + c.V0;
							c.T3 = c.T5 + 16u;
							c.V0 = c.A0 << 4;
							c.V0 = c.V0 + 32u;
							c.T0 = c.T5 + c.V0;
							c.T1 = m.ReadU32(c.V1);
							c.A1 = (uint)m.ReadU8(c.T2 + 15u);
							c.V1 = (uint)m.ReadU8(c.T3 + 15u);
							c.A2 = (uint)m.ReadU8(c.T1 + 15u);
							c.A0 = (uint)m.ReadU8(c.T0 + 15u);
							c.V0 = c.A2 & c.A1;
							c.V0 = c.V0 & c.V1;
							c.V0 = c.V0 & c.A0;
							c.V0 = c.V0 & 31u;
							if (c.V0 != 0u) {
								c.V0 = c.A2 | c.A1;
							} else {
								c.V0 = c.A2 | c.A1;
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								if (c.V0 != 0u) {
									c.V0 = c.T7 + 808u;
								} else {
									c.V0 = c.T7 + 808u;
									// A 40-byte child packet is built and kept when |r1 - r2| does
									// not exceed base+916. r1 and r2 are the register 24 results
									// before and after register 12 is reloaded with the fourth
									// vertex's word.
									c.A2 = m.ReadU32(c.T7 + 104u);
									Gte.LoadWord(12, m.ReadU32(c.T2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.T3 + 8u));
									m.WriteU32(c.A2 + 16u, Gte.StoreWord(12));
									m.WriteU32(c.A2 + 8u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.V1 = m.ReadU32(c.T7 + 160u);
									c.V0 = c.A2 + 40u;
									c.A0 = 1996488704u;
									c.V0 = c.V0 - c.A0;
									m.WriteU32(c.A2, c.V0);
									m.WriteU32(c.A2 + 4u, c.V1);
									c.T4 = (uint)m.ReadU16(c.T7 + 916u);
									c.A1 = Gte.Read(24);
									Gte.LoadWord(12, m.ReadU32(c.T0 + 8u));
									c.V0 = m.ReadWordLeft(c.V0, c.T7 + 165u);
									c.V1 = m.ReadU32(c.T7 + 164u);
									Gte.Execute(1262485510u);
									c.V0 = m.ReadWordRight(c.V0, c.T1 + 6u);
									c.V1 = m.ReadWordRight(c.V1, c.T2 + 6u);
									m.WriteU32(c.A2 + 12u, c.V0);
									c.A0 = m.ReadWordRight(c.A0, c.T3 + 6u);
									m.WriteU32(c.A2 + 20u, c.V1);
									c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
									m.WriteU32(c.A2 + 36u, c.A0);
									m.WriteU32(c.A2 + 28u, c.V0);
									c.V0 = Gte.Read(24);
									m.WriteU32(c.A2 + 24u, Gte.StoreWord(12));
									c.V0 = c.A1 - c.V0;
									if ((int)c.V0 >= 0) {
										m.WriteU32(c.A2 + 32u, Gte.StoreWord(14));
									} else {
										m.WriteU32(c.A2 + 32u, Gte.StoreWord(14));
										c.V0 = 0u - c.V0;
									}
									c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
									if (c.V0 != 0u) {
										c.V0 = c.T7 + 808u;
									} else {
										c.V0 = c.T7 + 808u;
										m.WriteU32(c.T7 + 908u, c.A2);
										c.A2 = c.A2 + 40u;
										m.WriteU32(c.T7 + 104u, c.A2);
										c.A3 = c.A3 - 1u;
										goto List6NextChild;
									}
								}
								// At the deepest frame the child is dropped. Otherwise A3 is saved
								// at byte +28; an even A3 takes the corner-first push, and an odd
								// A3 stores the same four slots rotated by one, starting at the
								// previous midpoint.
								if (c.T5 == c.V0) {
									c.A0 = c.A3 & 1u;
								} else {
									c.A0 = c.A3 & 1u;
									m.WriteU8(c.T5 + 28u, (byte)c.A3);
									if (c.A0 == 0u) {
										c.T5 = c.T5 + 96u;
										Irq.Poll(c, m);
										goto List6Push;
									}
									c.T5 = c.T5 + 96u;
									m.WriteU32(c.T5, c.T0);
									m.WriteU32(c.T5 + 4u, c.T1);
									m.WriteU32(c.T5 + 8u, c.T2);
									m.WriteU32(c.T5 + 12u, c.T3);
									Irq.Poll(c, m);
									goto List6Split;
								}
							}
							List6Pop: ;
							c.A3 = c.A3 - 1u;
							List6NextChild: ;
							if ((int)c.A3 >= 0) {
								c.V0 = c.A3 - 1u;
								Irq.Poll(c, m);
								goto List6Child;
							}
							c.V0 = c.A3 - 1u;
							// Pop step: restores the parent's child index from its byte +28
							// (T5-68).
							c.V0 = c.T7 + 232u;
							if (c.T5 != c.V0) {
								c.A3 = (uint)m.ReadU8(c.T5 - 68u);
								c.T5 = c.T5 - 96u;
								Irq.Poll(c, m);
								goto List6Pop;
							}
							c.A2 = m.ReadU32(c.T7 + 104u);
							c.V0 = m.ReadU32(c.T7 + 108u);
							c.V1 = m.ReadU32(c.T7 + 904u);
							c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
							if (c.V0 != 0u) {
								m.WriteU32(c.T7 + 104u, c.V1);
							} else {
								c.A0 = m.ReadU32(c.T7 + 156u);
								if (c.A2 == c.V1) {
									c.A1 = c.V1 << 8;
								} else {
									c.A1 = c.V1 << 8;
									c.V1 = m.ReadU32(c.T7 + 908u);
									c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
									m.WriteWordLeft(c.A0 + 2u, c.A1);
									m.WriteWordLeft(c.V1 + 2u, c.V0);
								}
							}
							List6Restore: ;
							c.S0 = m.ReadU32(c.T6 + 104u);
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.T9 = m.ReadU32(c.T6 + 936u);
							c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
							if (c.V0 != 0u) {
								goto NextList6;
							}
							m.WriteU32(c.T6 + 104u, c.S0);
							goto List6Done;
							// Unsplit emit: a 40-byte packet with 9 in the header's top byte. The
							// table words go to +12, +20 and +36, with the third word's high half
							// also in bytes +28-29 through the unaligned store. Registers 12, 13
							// and 14 go to +32, +8 and +24, and the second record's +8 word to
							// +16.
							List6Emit: ;
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.V1 = m.ReadWordLeft(c.V1, c.S5 + 2u);
							m.WriteU32(c.S0 + 4u, Gte.StoreWord(22));
							c.A0 = (uint)(c.V0 < c.S0 ? 1 : 0);
							m.WriteU32(c.S0 + 12u, c.T1);
							m.WriteU32(c.S0 + 20u, c.T7);
							m.WriteU32(c.S0 + 36u, c.T0);
							m.WriteWordLeft(c.S0 + 29u, c.T0);
							c.V0 = 150994944u;
							m.WriteU32(c.S0 + 32u, Gte.StoreWord(12));
							c.A1 = m.ReadU32(c.T6 + 192u);
							m.WriteU32(c.S0 + 8u, Gte.StoreWord(13));
							c.V1 = c.V1 >> 8;
							m.WriteU32(c.S0 + 16u, c.A1);
							c.V1 = c.V1 | c.V0;
							m.WriteU32(c.S0 + 24u, Gte.StoreWord(14));
							c.V0 = c.S0 << 8;
							m.WriteU32(c.S0, c.V1);
							c.S0 = c.S0 + 40u;
							if (c.A0 != 0u) {
								m.WriteWordLeft(c.S5 + 2u, c.V0);
								break;
							}
							m.WriteWordLeft(c.S5 + 2u, c.V0);
						}
					}
				}
				// Moves to the next 12-byte entry; the end address is kept at base+940.
				NextList6: ;
				c.V0 = m.ReadU32(c.T6 + 940u);
				c.T9 = c.T9 + 12u;
				if (c.T9 == c.V0) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.T6 + 104u, c.S0);
		}
		List6Done: ;
		// List 7 holds 20-byte triangle entries at object word +28, with the count in halfword
		// +60. It uses list 5's splitting with list 3's three-word GTE input, and its packets are
		// 40 bytes and also carry each vertex's slot +12 word.
		c.V1 = (uint)m.ReadU16(c.S6 + 60u);
		c.S0 = m.ReadU32(c.S6 + 28u);
		if (c.V1 == 0u) {
			c.T5 = 528482304u;
		} else {
			c.T5 = 528482304u;
			c.V0 = (uint)m.ReadU16(c.T5 + 920u);
			m.WriteU16(c.T5 + 916u, (ushort)c.V0);
			c.T2 = m.ReadU32(c.T5 + 104u);
			c.V0 = c.V1 << 2;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 2;
			c.S4 = c.S0 + c.V0;
			while (true) {
				c.V0 = m.ReadU32(c.T5 + 112u);
				c.T6 = m.ReadU32(c.S0);
				c.S1 = m.ReadU32(c.S0 + 4u);
				c.T0 = c.T6 << 4;
				c.T0 = c.T0 & 8176u;
				c.T0 = c.T0 + c.V0;
				c.A3 = (uint)((int)c.T6 >> 5);
				c.A3 = c.A3 & 8176u;
				c.A3 = c.A3 + c.V0;
				c.A1 = (uint)((int)c.T6 >> 14);
				c.A1 = c.A1 & 8176u;
				c.A1 = c.A1 + c.V0;
				c.A2 = m.ReadU32(c.T0 + 4u);
				c.T1 = m.ReadU32(c.A3 + 4u);
				c.T3 = m.ReadU32(c.A1 + 4u);
				m.WriteU32(c.T5 + 232u, c.T0);
				m.WriteU32(c.T5 + 236u, c.A3);
				m.WriteU32(c.T5 + 240u, c.A1);
				m.WriteWordLeft(c.T5 + 173u, c.A2);
				m.WriteU8(c.T5 + 183u, (byte)c.A2);
				m.WriteWordLeft(c.T5 + 189u, c.T1);
				m.WriteU8(c.T5 + 199u, (byte)c.T1);
				m.WriteWordLeft(c.T5 + 205u, c.T3);
				m.WriteU8(c.T5 + 215u, (byte)c.T3);
				c.V0 = c.A2 & c.T1;
				c.V0 = c.V0 & c.T3;
				c.V0 = c.V0 & 31u;
				if (c.V0 == 0u) {
					c.V1 = m.ReadU32(c.T0 + 8u);
					c.A0 = m.ReadU32(c.A3 + 8u);
					c.V0 = m.ReadU32(c.A1 + 8u);
					Gte.Write(12, c.V1);
					Gte.Write(13, c.V0);
					Gte.Write(14, c.A0);
					c.V1 = c.A2 | c.T1;
					c.V1 = c.V1 | c.T3;
					Gte.Execute(1262485510u);
					c.A0 = m.ReadU32(c.T5 + 100u);
					c.V0 = c.T6 >> 21;
					c.V0 = c.V0 & 192u;
					c.A0 = c.A0 + c.V0;
					c.V0 = m.ReadU32(c.T5 + 932u);
					c.V0 = 134217728u;
					c.V0 = c.S1 & c.V0;
					c.T4 = Gte.Read(24);
					c.T7 = c.V1 & 32u;
					c.V1 = c.T7 - 32u;
					c.V0 = c.T4 | c.T7;
					if (c.V0 != 0u) {
						c.V0 = c.T4 & c.T6;
						c.V0 = c.V0 & c.V1;
						if ((int)c.V0 >= 0) {
							c.V1 = (uint)m.ReadU16(c.T5 + 154u);
							c.At = (uint)((int)c.A2 < (int)c.T1 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.A2;
							} else {
								c.V0 = c.A2;
								c.V0 = c.T1;
							}
							c.At = (uint)((int)c.V0 < (int)c.T3 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = (uint)((int)c.V0 >> 19);
							} else {
								c.V0 = (uint)((int)c.V0 >> 19);
								c.V0 = (uint)((int)c.T3 >> 19);
							}
							c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
							c.T3 = (uint)((int)c.V0 < 4096 ? 1 : 0);
							if (c.T3 != 0u) {
								c.V0 = c.V0 << 2;
							} else {
								c.V0 = c.V0 << 2;
								c.V0 = 16380u;
							}
							c.T3 = c.A0 + c.V0;
							c.V0 = 0u;
							c.T1 = m.ReadU32(c.S0 + 8u);
							c.A0 = m.ReadU32(c.S0 + 12u);
							c.V1 = m.ReadU32(c.S0 + 16u);
							Gte.Write(8, c.V0);
							Gte.Write(6, c.T1);
							Gte.Write(20, c.T1);
							Gte.Write(21, c.A0);
							Gte.Write(22, c.V1);
							Gte.Execute(1257766954u);
							c.A0 = m.ReadU32(c.T5 + 928u);
							c.V1 = 458752u;
							c.V1 = c.V1 | 65504u;
							c.V0 = (uint)((int)c.S1 >> 4);
							c.V0 = c.V0 & c.V1;
							c.V0 = c.V0 + c.A0;
							c.V1 = (uint)m.ReadU16(c.V0 + 12u);
							c.At = (uint)(c.V1 < c.T4 ? 1 : 0);
							if (c.At == 0u) {
								c.V0 = c.V0 + 16u;
							}
							// T1 keeps the register 22 result, the first of the three words saved
							// for the split or the packet.
							c.T1 = Gte.Read(22);
							c.S1 = m.ReadU32(c.V0);
							c.S2 = m.ReadU32(c.V0 + 4u);
							c.S3 = m.ReadU32(c.V0 + 8u);
							c.V0 = m.ReadU32(c.T0);
							c.V1 = m.ReadU32(c.A3);
							c.A0 = m.ReadU32(c.A1);
							m.WriteU32(c.T5 + 168u, c.V0);
							m.WriteU32(c.T5 + 184u, c.V1);
							if (c.T7 == 0u) {
								m.WriteU32(c.T5 + 200u, c.A0);
								goto List7Near;
							}
							m.WriteU32(c.T5 + 200u, c.A0);
							if ((int)c.T6 < 0) {
								c.V1 = (uint)(short)m.ReadU16(c.T5 + 184u);
								c.A3 = (uint)(short)m.ReadU16(c.T5 + 186u);
								Gte.WriteControl(0, c.V1);
								c.T0 = (uint)(short)m.ReadU16(c.T5 + 188u);
								Gte.WriteControl(2, c.A3);
								c.V0 = (uint)(short)m.ReadU16(c.T5 + 200u);
								Gte.WriteControl(4, c.T0);
								c.V1 = (uint)(short)m.ReadU16(c.T5 + 202u);
								Gte.Write(9, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T5 + 204u);
								Gte.Write(10, c.V1);
								Gte.Write(11, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T5 + 168u);
								c.A1 = (uint)(short)m.ReadU16(c.T5 + 170u);
								Gte.Execute(1265631244u);
								c.A2 = (uint)(short)m.ReadU16(c.T5 + 172u);
								c.V1 = Gte.Read(25);
								c.A3 = Gte.Read(26);
								long product1 = (long)(int)c.V0 * (long)(int)c.V1;
								c.LO = (uint)product1;
								c.HI = (uint)(product1 >> 32);
								c.A0 = c.LO;
								c.V1 = c.HI;
								c.T0 = Gte.Read(27);
								c.V0 = 4096u;
								long product2 = (long)(int)c.A1 * (long)(int)c.A3;
								c.LO = (uint)product2;
								c.HI = (uint)(product2 >> 32);
								Gte.WriteControl(0, c.V0);
								Gte.WriteControl(2, c.V0);
								Gte.WriteControl(4, c.V0);
								c.V0 = c.LO;
								c.A1 = c.HI;
								c.A0 = c.A0 + c.V0;
								c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
								long product3 = (long)(int)c.A2 * (long)(int)c.T0;
								c.LO = (uint)product3;
								c.HI = (uint)(product3 >> 32);
								c.V1 = c.V1 + c.A1;
								c.V1 = c.V1 + c.V0;
								c.V0 = c.LO;
								c.A1 = c.HI;
								c.A0 = c.A0 + c.V0;
								c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
								c.V1 = c.V1 + c.A1;
								c.V1 = c.V1 + c.V0;
								if ((int)c.V1 >= 0) {
									goto NextList7;
								}
							}
							c.T0 = m.ReadU32(c.T5 + 232u);
							c.A3 = m.ReadU32(c.T5 + 236u);
							c.A1 = m.ReadU32(c.T5 + 240u);
							c.V0 = (uint)(short)m.ReadU16(c.T0 + 12u);
							c.V1 = (uint)(short)m.ReadU16(c.A3 + 12u);
							c.A0 = (uint)(short)m.ReadU16(c.A1 + 12u);
							c.A1 = c.V0 | c.V1;
							c.A1 = c.A1 | c.A0;
							Gte.Write(30, c.A1);
							c.A1 = Gte.Read(31);
							c.A1 = c.A1 - 17u;
							if ((int)c.A1 <= 0) {
								goto List7Subdivide;
							}
							c.V0 = (uint)(short)m.ReadU16(c.T5 + 168u);
							c.V1 = (uint)(short)m.ReadU16(c.T5 + 170u);
							c.A0 = (uint)(short)m.ReadU16(c.T5 + 172u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T5 + 168u, (ushort)c.V0);
							m.WriteU16(c.T5 + 170u, (ushort)c.V1);
							m.WriteU16(c.T5 + 172u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T5 + 184u);
							c.V1 = (uint)(short)m.ReadU16(c.T5 + 186u);
							c.A0 = (uint)(short)m.ReadU16(c.T5 + 188u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T5 + 184u, (ushort)c.V0);
							m.WriteU16(c.T5 + 186u, (ushort)c.V1);
							m.WriteU16(c.T5 + 188u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T5 + 200u);
							c.V1 = (uint)(short)m.ReadU16(c.T5 + 202u);
							c.A0 = (uint)(short)m.ReadU16(c.T5 + 204u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T5 + 200u, (ushort)c.V0);
							m.WriteU16(c.T5 + 202u, (ushort)c.V1);
							m.WriteU16(c.T5 + 204u, (ushort)c.A0);
							goto List7Subdivide;
							// Descent target for list 7: the child index goes into the top two
							// bits of byte +31, which is the flag byte of the frame's first
							// midpoint and whose flags use only bits 0-5. The three slots then go
							// into the next frame.
							List7Push: ;
							c.V1 = (uint)m.ReadU8(c.T2 + 31u);
							c.V1 = c.V1 & 63u;
							c.V1 = c.V1 | c.V0;
							m.WriteU8(c.T2 + 31u, (byte)c.V1);
							c.T2 = c.T2 + 96u;
							m.WriteU32(c.T2, c.T3);
							m.WriteU32(c.T2 + 4u, c.T1);
							m.WriteU32(c.T2 + 8u, c.T0);
							goto List7Split;
							List7Near: ;
							c.V0 = m.ReadU32(c.T5 + 920u);
							if ((int)c.T4 >= 0) {
								c.V1 = c.V0 - c.T4;
							} else {
								c.V1 = c.V0 - c.T4;
								c.V1 = c.V0 + c.T4;
							}
							if ((int)c.V1 >= 0) {
								goto List7Emit;
							}
							// Split setup: the low 24 bits of T1 and of registers 20 and 21 are
							// stored unaligned into bytes +12 to +14 of the three slots, leaving
							// each flag byte at +15 untouched, and byte 915 gets 9.
							List7Subdivide: ;
							m.WriteU32(c.T5 + 104u, c.T2);
							m.WriteU32(c.T5 + 936u, c.S0);
							m.WriteU32(c.T5 + 156u, c.T3);
							m.WriteU32(c.T5 + 160u, c.T1);
							m.WriteU32(c.T5 + 164u, c.S2);
							m.WriteWordLeft(c.T5 + 165u, c.S1);
							c.A0 = Gte.Read(20);
							c.T1 = c.T1 << 8;
							m.WriteWordLeft(c.T5 + 182u, c.T1);
							c.V1 = Gte.Read(21);
							c.A0 = c.A0 << 8;
							m.WriteWordLeft(c.T5 + 198u, c.A0);
							c.V1 = c.V1 << 8;
							m.WriteWordLeft(c.T5 + 214u, c.V1);
							m.WriteU16(c.T5 + 174u, (ushort)c.S1);
							m.WriteU16(c.T5 + 190u, (ushort)c.S2);
							m.WriteU16(c.T5 + 206u, (ushort)c.S3);
							m.WriteU32(c.T5 + 176u, Gte.StoreWord(12));
							m.WriteU32(c.T5 + 208u, Gte.StoreWord(13));
							m.WriteU32(c.T5 + 192u, Gte.StoreWord(14));
							c.A2 = 528482304u;
							c.A2 = c.A2 | 168u;
							c.T6 = 528482304u;
							c.A3 = m.ReadU32(c.T6 + 104u);
							c.T2 = c.T6;
							c.T2 = c.T2 | 232u;
							c.A1 = c.T6;
							c.A1 = c.A1 | 232u;
							c.T0 = c.T6;
							c.T0 = c.T0 | 244u;
							c.V1 = c.T6;
							c.V1 = c.V1 | 183u;
							while (true) {
								c.A0 = (uint)m.ReadU8(c.V1);
								m.WriteU32(c.A1, c.A2);
								c.V0 = c.A0 & 32u;
								if (c.V0 == 0u) {
									c.A1 = c.A1 + 4u;
								} else {
									c.A1 = c.A1 + 4u;
									Gte.LoadWord(0, m.ReadU32(c.A2));
									Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
									Gte.Execute(1243086849u);
									c.V0 = Gte.ReadControl(31);
									m.WriteU32(c.V1 - 7u, Gte.StoreWord(14));
									if ((int)c.V0 < 0) {
										c.A0 = c.A0 & 31u;
									} else {
										c.A0 = c.A0 & 31u;
										m.WriteU8(c.V1, (byte)c.A0);
									}
								}
								c.V1 = c.V1 + 16u;
								if (c.A1 == c.T0) {
									break;
								}
								c.A2 = c.A2 + 16u;
								Irq.Poll(c, m);
							}
							c.A2 = c.A2 + 16u;
							m.WriteU32(c.T6 + 904u, c.A3);
							m.WriteU32(c.T6 + 908u, c.A3);
							c.A3 = c.A3 << 8;
							m.WriteWordLeft(c.T6 + 914u, c.A3);
							c.S7 = 9u;
							m.WriteU8(c.T6 + 915u, (byte)c.S7);
							List7Split: ;
							c.T1 = c.T2 + 16u;
							c.A2 = m.ReadU32(c.T2);
							c.A3 = m.ReadU32(c.T2 + 4u);
							c.T0 = m.ReadU32(c.T2 + 8u);
							c.A1 = (uint)(short)m.ReadU16(c.A2);
							c.V1 = (uint)(short)m.ReadU16(c.A3);
							c.A0 = (uint)(short)m.ReadU16(c.T0);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T2 + 16u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 16u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 32u, (ushort)c.V0);
							c.A1 = (uint)(short)m.ReadU16(c.A2 + 2u);
							c.V1 = (uint)(short)m.ReadU16(c.A3 + 2u);
							c.A0 = (uint)(short)m.ReadU16(c.T0 + 2u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 2u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 18u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 34u, (ushort)c.V0);
							c.A1 = (uint)(short)m.ReadU16(c.A2 + 4u);
							c.V1 = (uint)(short)m.ReadU16(c.A3 + 4u);
							c.A0 = (uint)(short)m.ReadU16(c.T0 + 4u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 4u, (ushort)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 20u, (ushort)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T1 + 36u, (ushort)c.V0);
							// Averages the +12 words of each edge's two ends byte by byte. Masking
							// with 16646144 | 65278 clears bit 0 of the low three bytes and the
							// whole top byte, so the masked sum shifted right 1 holds (a >> 1) +
							// (b >> 1) in each byte without carries crossing between bytes. Bytes
							// 200 and 100 give 150, and 201 and 99 give 149.
							c.A1 = m.ReadU32(c.A2 + 12u);
							c.V1 = m.ReadU32(c.A3 + 12u);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.A1 = c.A1 & c.At;
							c.A0 = m.ReadU32(c.T0 + 12u);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.V1 = c.V1 & c.At;
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T1 + 12u, c.V0);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.A0 = c.A0 & c.At;
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T1 + 28u, c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T1 + 44u, c.V0);
							Gte.LoadWord(0, m.ReadU32(c.T1));
							Gte.LoadWord(1, m.ReadU32(c.T1 + 4u));
							c.T3 = c.T1 + 48u;
							Gte.Execute(1243086849u);
							c.A1 = (uint)m.ReadU8(c.A2 + 6u);
							c.V1 = (uint)m.ReadU8(c.A3 + 6u);
							c.A0 = (uint)m.ReadU8(c.T0 + 6u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 6u, (byte)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 22u, (byte)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 38u, (byte)c.V0);
							c.A1 = (uint)m.ReadU8(c.A2 + 7u);
							c.V1 = (uint)m.ReadU8(c.A3 + 7u);
							c.A0 = (uint)m.ReadU8(c.T0 + 7u);
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 7u, (byte)c.V0);
							c.V0 = c.V1 + c.A0;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 23u, (byte)c.V0);
							c.V0 = c.A0 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T1 + 39u, (byte)c.V0);
							c.T0 = (uint)m.ReadU16(c.T6 + 98u);
							c.V0 = (uint)m.ReadU16(c.T6 + 94u);
							c.V1 = (uint)m.ReadU16(c.T6 + 96u);
							c.A3 = c.V0 - 1u;
							c.V1 = c.V1 - 1u;
							while (true) {
								c.A2 = Gte.ReadControl(31);
								Gte.LoadWord(0, m.ReadU32(c.T1 + 16u));
								Gte.LoadWord(1, m.ReadU32(c.T1 + 20u));
								m.WriteU32(c.T1 + 8u, Gte.StoreWord(14));
								c.V0 = Gte.Read(11);
								Gte.Execute(1243086849u);
								c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
								c.V0 = (uint)(short)m.ReadU16(c.T1 + 8u);
								c.A1 = (uint)(short)m.ReadU16(c.T1 + 10u);
								if ((int)c.V0 < 0) {
									c.A0 = c.A0 | 2u;
								}
								c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
								c.V0 = c.V0 << 2;
								if ((int)c.A1 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 8u;
								}
								c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
								c.V0 = c.V0 << 4;
								if ((int)c.A2 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 32u;
								}
								c.T1 = c.T1 + 16u;
								if (c.T1 == c.T3) {
									break;
								}
								m.WriteU8(c.T1 - 1u, (byte)c.A0);
								Irq.Poll(c, m);
							}
							m.WriteU8(c.T1 - 1u, (byte)c.A0);
							c.A1 = m.ReadU32(c.T6 + 104u);
							// S1 is the byte at base+163, which is written into byte +7 of each
							// kept edge packet.
							c.S1 = (uint)m.ReadU8(c.T6 + 163u);
							c.T7 = m.ReadWordLeft(c.T7, c.T6 + 165u);
							c.T4 = m.ReadU32(c.T6 + 164u);
							c.S0 = 1996488704u;
							c.T1 = 2u;
							c.T3 = c.T2 + 8u;
							while (true) {
								if (c.T1 != 0u) {
									c.V1 = c.T1 - 1u;
								} else {
									c.V1 = c.T1 - 1u;
									c.V1 = 2u;
								}
								c.V0 = c.V1 << 4;
								c.V0 = c.V0 + 16u;
								c.T0 = c.T2 + c.V0;
								c.V0 = c.V1 << 2;
								c.V0 = c.T2 + c.V0;
								c.A2 = m.ReadU32(c.T3);
								c.A3 = m.ReadU32(c.V0);
								c.V1 = (uint)m.ReadU8(c.T0 + 15u);
								c.V0 = (uint)m.ReadU8(c.A2 + 15u);
								c.A0 = (uint)m.ReadU8(c.A3 + 15u);
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								// Edge packets of 40 bytes, built as in list 5 with the header
								// relative to S0. When kept they also get each vertex's slot +12
								// word at +4, +16 and +28, with byte +7 overwritten by base+163.
								if (c.V0 != 0u) {
									c.V1 = c.A1 + 40u;
								} else {
									c.V1 = c.A1 + 40u;
									Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
									m.WriteU32(c.A1 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A1 + 20u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.T7 = m.ReadWordRight(c.T7, c.A2 + 6u);
									c.T4 = m.ReadWordRight(c.T4, c.T0 + 6u);
									m.WriteU32(c.A1 + 12u, c.T7);
									c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
									m.WriteU32(c.A1 + 24u, c.T4);
									c.V1 = c.V1 - c.S0;
									m.WriteU32(c.A1 + 36u, c.V0);
									m.WriteU32(c.A1, c.V1);
									c.V0 = Gte.Read(24);
									c.A0 = m.ReadU32(c.A2 + 12u);
									if (c.V0 == 0u) {
										m.WriteU32(c.A1 + 32u, Gte.StoreWord(14));
									} else {
										m.WriteU32(c.A1 + 32u, Gte.StoreWord(14));
										c.V1 = m.ReadU32(c.T0 + 12u);
										m.WriteU32(c.A1 + 4u, c.A0);
										c.V0 = m.ReadU32(c.A3 + 12u);
										m.WriteU32(c.A1 + 16u, c.V1);
										m.WriteU32(c.A1 + 28u, c.V0);
										m.WriteU8(c.A1 + 7u, (byte)c.S1);
										m.WriteU32(c.T6 + 908u, c.A1);
										c.A1 = c.A1 + 40u;
									}
								}
								c.T3 = c.T3 - 4u;
								c.T1 = c.T1 - 1u;
								if ((int)c.T1 < 0) {
									break;
								}
								m.WriteU32(c.T6 + 104u, c.A1);
								Irq.Poll(c, m);
							}
							m.WriteU32(c.T6 + 104u, c.A1);
							c.V1 = m.ReadU32(c.T6 + 104u);
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.A0 = m.ReadU32(c.T6 + 904u);
							c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
							if (c.V0 == 0u) {
								c.A3 = 3u;
							} else {
								c.A3 = 3u;
								m.WriteU32(c.T6 + 104u, c.A0);
								goto List7Restore;
							}
							c.V0 = 3u;
							// Child selection as in list 5, with the third vertex in T0.
							List7Child: ;
							if (c.A3 != c.V0) {
								c.V0 = c.A3 << 2;
							} else {
								c.V0 = c.A3 << 2;
								c.T3 = c.T2 + 16u;
								c.T1 = c.T2 + 32u;
								c.T0 = c.T2 + 48u;
								goto List7Test;
							}
							c.V0 = c.T2 + c.V0;
							c.T3 = m.ReadU32(c.V0);
							c.V0 = c.A3 << 4;
							c.V0 = c.V0 + 16u;
							c.T1 = c.T2 + c.V0;
							if (c.A3 == 0u) {
								c.V1 = c.T2 + 16u;
							} else {
								c.V1 = c.T2 + 16u;
								c.V0 = c.A3 - 1u;
								c.V0 = c.V0 << 4;
								c.V0 = c.V1 + c.V0;
								goto List7ThirdVertex;
							}
							c.V0 = c.T2 + 48u;
							List7ThirdVertex: ;
							c.T0 = c.V0;
							List7Test: ;
							c.A1 = (uint)m.ReadU8(c.T3 + 15u);
							c.V1 = (uint)m.ReadU8(c.T1 + 15u);
							c.A0 = (uint)m.ReadU8(c.T0 + 15u);
							c.V0 = c.A1 & c.V1;
							c.V0 = c.V0 & c.A0;
							c.V0 = c.V0 & 31u;
							if (c.V0 != 0u) {
								c.V0 = c.A1 | c.V1;
							} else {
								c.V0 = c.A1 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								// Child packet of 40 bytes: split further when |r| exceeds
								// base+916. Otherwise the slot +12 words go to +4, +16 and +28,
								// byte +7 gets base+163, and the packet is kept.
								if (c.V0 != 0u) {
									c.V0 = c.T6 + 808u;
								} else {
									c.V0 = c.T6 + 808u;
									c.A0 = m.ReadU32(c.T6 + 104u);
									Gte.LoadWord(12, m.ReadU32(c.T3 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.T0 + 8u));
									m.WriteU32(c.A0 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A0 + 20u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.A2 = c.A0 + 40u;
									c.V1 = 1996488704u;
									c.T4 = (uint)m.ReadU16(c.T6 + 916u);
									c.V0 = m.ReadWordLeft(c.V0, c.T6 + 165u);
									c.V0 = m.ReadWordRight(c.V0, c.T3 + 6u);
									c.A1 = m.ReadU32(c.T6 + 164u);
									c.A1 = m.ReadWordRight(c.A1, c.T1 + 6u);
									m.WriteU32(c.A0 + 12u, c.V0);
									c.V0 = Gte.Read(24);
									m.WriteU32(c.A0 + 32u, Gte.StoreWord(14));
									if ((int)c.V0 >= 0) {
										c.A2 = c.A2 - c.V1;
									} else {
										c.A2 = c.A2 - c.V1;
										c.V0 = 0u - c.V0;
									}
									c.V0 = (uint)(c.T4 < c.V0 ? 1 : 0);
									m.WriteU32(c.A0, c.A2);
									if (c.V0 != 0u) {
										c.V0 = c.T6 + 808u;
									} else {
										c.V0 = c.T6 + 808u;
										c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
										m.WriteU32(c.A0 + 24u, c.A1);
										c.V1 = m.ReadU32(c.T3 + 12u);
										m.WriteU32(c.A0 + 36u, c.V0);
										c.V0 = m.ReadU32(c.T1 + 12u);
										m.WriteU32(c.A0 + 4u, c.V1);
										c.V1 = m.ReadU32(c.T0 + 12u);
										m.WriteU32(c.A0 + 16u, c.V0);
										c.V0 = (uint)m.ReadU8(c.T6 + 163u);
										m.WriteU32(c.A0 + 28u, c.V1);
										m.WriteU8(c.A0 + 7u, (byte)c.V0);
										m.WriteU32(c.T6 + 908u, c.A0);
										c.A0 = c.A0 + 40u;
										m.WriteU32(c.T6 + 104u, c.A0);
										c.A3 = c.A3 - 1u;
										goto List7NextChild;
									}
								}
								// Pushes unless at the deepest frame. V0 = A3 << 6 places the
								// child index in the top two bits that the descent target stores.
								if (c.T2 != c.V0) {
									c.V0 = c.A3 << 6;
									Irq.Poll(c, m);
									goto List7Push;
								}
								c.V0 = c.A3 << 6;
							}
							List7Pop: ;
							c.A3 = c.A3 - 1u;
							List7NextChild: ;
							if ((int)c.A3 >= 0) {
								c.V0 = 3u;
								Irq.Poll(c, m);
								goto List7Child;
							}
							c.V0 = 3u;
							c.V0 = c.T6 + 232u;
							if (c.T2 != c.V0) {
								// Pop step: reads the parent's byte +31 (T2-65) and shifts it
								// right 6 to recover the child index.
								c.A3 = (uint)m.ReadU8(c.T2 - 65u);
								c.T2 = c.T2 - 96u;
								c.A3 = c.A3 >> 6;
								Irq.Poll(c, m);
								goto List7Pop;
							}
							c.A2 = m.ReadU32(c.T6 + 104u);
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.V1 = m.ReadU32(c.T6 + 904u);
							c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
							if (c.V0 != 0u) {
								m.WriteU32(c.T6 + 104u, c.V1);
							} else {
								c.A0 = m.ReadU32(c.T6 + 156u);
								if (c.A2 == c.V1) {
									c.A1 = c.V1 << 8;
								} else {
									c.A1 = c.V1 << 8;
									c.V1 = m.ReadU32(c.T6 + 908u);
									c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
									m.WriteWordLeft(c.A0 + 2u, c.A1);
									m.WriteWordLeft(c.V1 + 2u, c.V0);
								}
							}
							List7Restore: ;
							c.T2 = m.ReadU32(c.T5 + 104u);
							c.V0 = m.ReadU32(c.T5 + 108u);
							c.S0 = m.ReadU32(c.T5 + 936u);
							c.V0 = (uint)(c.T2 < c.V0 ? 1 : 0);
							if (c.V0 != 0u) {
								goto NextList7;
							}
							m.WriteU32(c.T5 + 104u, c.T2);
							goto List7Done;
							// Unsplit emit: 40 bytes with 9 in the header's top byte. Registers
							// 20, 21 and 22 go to +4, +16 and +28, the table words to +12, +24 and
							// +36, and registers 12, 14 and 13 to +8, +20 and +32.
							List7Emit: ;
							c.V0 = m.ReadU32(c.T5 + 108u);
							c.V1 = m.ReadWordLeft(c.V1, c.T3 + 2u);
							m.WriteU32(c.T2 + 4u, Gte.StoreWord(20));
							m.WriteU32(c.T2 + 16u, Gte.StoreWord(21));
							m.WriteU32(c.T2 + 28u, Gte.StoreWord(22));
							m.WriteU32(c.T2 + 12u, c.S1);
							m.WriteU32(c.T2 + 24u, c.S2);
							m.WriteU32(c.T2 + 36u, c.S3);
							c.A1 = (uint)(c.V0 < c.T2 ? 1 : 0);
							m.WriteU32(c.T2 + 8u, Gte.StoreWord(12));
							m.WriteU32(c.T2 + 32u, Gte.StoreWord(13));
							m.WriteU32(c.T2 + 20u, Gte.StoreWord(14));
							c.V0 = 150994944u;
							c.A0 = c.T2 << 8;
							c.V1 = c.V1 >> 8;
							c.V1 = c.V1 | c.V0;
							m.WriteU32(c.T2, c.V1);
							c.T2 = c.T2 + 40u;
							if (c.A1 != 0u) {
								m.WriteWordLeft(c.T3 + 2u, c.A0);
								break;
							}
							m.WriteWordLeft(c.T3 + 2u, c.A0);
						}
					}
				}
				// Moves to the next 20-byte entry; S4 is the end address.
				NextList7: ;
				c.S0 = c.S0 + 20u;
				if (c.S0 == c.S4) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.T5 + 104u, c.T2);
		}
		List7Done: ;
		// List 8 holds 24-byte quad entries at object word +32, with the count in halfword +62. It
		// uses list 6's splitting with list 4's three-word GTE input, and its packets are 52
		// bytes.
		c.A0 = (uint)m.ReadU16(c.S6 + 62u);
		c.S2 = m.ReadU32(c.S6 + 32u);
		if (c.A0 == 0u) {
			c.T6 = 528482304u;
		} else {
			c.T6 = 528482304u;
			c.V0 = (uint)m.ReadU16(c.T6 + 924u);
			m.WriteU16(c.T6 + 916u, (ushort)c.V0);
			c.T7 = m.ReadU32(c.T6 + 104u);
			c.V1 = m.ReadU32(c.S2);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 3;
			c.V0 = c.S2 + c.V0;
			m.WriteU32(c.T6 + 944u, c.V1);
			m.WriteU32(c.T6 + 940u, c.V0);
			while (true) {
				c.A0 = m.ReadU32(c.T6 + 112u);
				c.T8 = m.ReadU32(c.T6 + 944u);
				c.V1 = m.ReadU32(c.S2 + 24u);
				c.T1 = c.T8 << 4;
				c.T1 = c.T1 & 8176u;
				c.T1 = c.T1 + c.A0;
				m.WriteU32(c.T6 + 232u, c.T1);
				c.T3 = (uint)((int)c.T8 >> 5);
				c.S3 = m.ReadU32(c.S2 + 4u);
				m.WriteU32(c.T6 + 944u, c.V1);
				c.T3 = c.T3 & 8176u;
				c.T3 = c.T3 + c.A0;
				m.WriteU32(c.T6 + 236u, c.T3);
				c.T4 = (uint)((int)c.T8 >> 14);
				c.V1 = m.ReadU32(c.T1 + 4u);
				c.T4 = c.T4 & 8176u;
				c.T4 = c.T4 + c.A0;
				m.WriteU32(c.T6 + 240u, c.T4);
				c.T5 = c.S3 << 4;
				c.T5 = c.T5 & 8176u;
				c.V0 = m.ReadU32(c.T3 + 4u);
				m.WriteWordLeft(c.T6 + 173u, c.V1);
				m.WriteU8(c.T6 + 183u, (byte)c.V1);
				c.T5 = c.T5 + c.A0;
				m.WriteU32(c.T6 + 244u, c.T5);
				c.A0 = c.T8 >> 21;
				c.T0 = m.ReadU32(c.T4 + 4u);
				m.WriteWordLeft(c.T6 + 189u, c.V0);
				m.WriteU8(c.T6 + 199u, (byte)c.V0);
				c.A1 = c.V1 & c.V0;
				c.A2 = c.V1 | c.V0;
				c.A0 = c.A0 & 192u;
				c.T2 = m.ReadU32(c.T5 + 4u);
				m.WriteWordLeft(c.T6 + 205u, c.T0);
				m.WriteU8(c.T6 + 215u, (byte)c.T0);
				c.At = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
				if (c.At == 0u) {
					c.A3 = c.V1;
				} else {
					c.A3 = c.V1;
					c.A3 = c.V0;
				}
				c.S0 = m.ReadU32(c.T6 + 100u);
				c.S1 = m.ReadU32(c.S2 + 8u);
				m.WriteWordLeft(c.T6 + 221u, c.T2);
				m.WriteU8(c.T6 + 231u, (byte)c.T2);
				c.V0 = c.T0 & c.T2;
				c.V1 = c.T0 | c.T2;
				c.S0 = c.S0 + c.A0;
				c.T9 = m.ReadU32(c.T1 + 8u);
				Gte.Write(6, c.S1);
				c.V0 = c.A1 & c.V0;
				c.V0 = c.V0 & 31u;
				if (c.V0 != 0u) {
					c.A2 = c.A2 | c.V1;
				} else {
					c.A2 = c.A2 | c.V1;
					c.A1 = m.ReadU32(c.T3 + 8u);
					Gte.Write(14, c.T9);
					c.V0 = 134217728u;
					c.At = (uint)((int)c.A3 < (int)c.T0 ? 1 : 0);
					if (c.At == 0u) {
						c.V0 = c.S3 & c.V0;
					} else {
						c.V0 = c.S3 & c.V0;
						c.A3 = c.T0;
					}
					c.At = (uint)((int)c.A3 < (int)c.T2 ? 1 : 0);
					c.V1 = (uint)m.ReadU16(c.T6 + 154u);
					c.V0 = m.ReadU32(c.T6 + 932u);
					c.A0 = m.ReadU32(c.T4 + 8u);
					Gte.Write(12, c.A1);
					m.WriteU32(c.T6 + 192u, c.A1);
					if (c.At == 0u) {
						c.A3 = (uint)((int)c.A3 >> 19);
					} else {
						c.A3 = (uint)((int)c.A3 >> 19);
						c.A3 = (uint)((int)c.T2 >> 19);
					}
					c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
					c.V1 = m.ReadU32(c.T5 + 8u);
					Gte.Write(13, c.A0);
					c.S5 = (uint)((int)c.A3 < 4096 ? 1 : 0);
					if (c.S5 != 0u) {
						c.A3 = c.A3 << 2;
					} else {
						c.A3 = c.A3 << 2;
						c.A3 = 16380u;
					}
					Gte.Execute(1262485510u);
					c.S4 = m.ReadU32(c.T1);
					c.S5 = c.S0 + c.A3;
					c.V0 = 0u;
					c.A3 = Gte.Read(24);
					Gte.Write(15, c.V1);
					c.A3 = 0u - c.A3;
					c.S0 = c.A3 - 1u;
					Gte.Execute(1262485510u);
					c.A1 = m.ReadU32(c.S2 + 12u);
					Gte.Write(8, c.V0);
					m.WriteU32(c.T6 + 176u, c.T9);
					m.WriteU32(c.T6 + 208u, c.A0);
					m.WriteU32(c.T6 + 224u, c.V1);
					c.T0 = Gte.Read(24);
					c.A0 = m.ReadU32(c.S2 + 16u);
					Gte.Execute(1249378320u);
					c.V0 = c.A3 | c.T0;
					c.T2 = c.A2 & 32u;
					c.V0 = c.V0 | c.T2;
					c.T1 = c.T2 - 32u;
					c.V1 = m.ReadU32(c.S2 + 20u);
					if (c.V0 == 0u) {
						c.A2 = c.T0 - 1u;
					} else {
						c.A2 = c.T0 - 1u;
						c.S1 = Gte.Read(22);
						Gte.Write(20, c.A1);
						Gte.Write(21, c.A0);
						c.T3 = m.ReadU32(c.T3);
						Gte.Write(22, c.V1);
						c.V0 = c.S0 & c.A2;
						c.V0 = c.V0 & c.T8;
						Gte.Execute(1257766954u);
						c.V0 = c.V0 & c.T1;
						// Table lookup on |r2 - r1| as in list 6, where A3 holds -r1 and T0 holds
						// r2.
						c.A1 = m.ReadU32(c.T6 + 928u);
						c.A2 = m.ReadU32(c.T4);
						c.A0 = 458752u;
						if ((int)c.V0 < 0) {
							c.A0 = c.A0 | 65504u;
						} else {
							c.A0 = c.A0 | 65504u;
							c.V1 = (uint)((int)c.S3 >> 4);
							c.V1 = c.V1 & c.A0;
							c.V1 = c.V1 + c.A1;
							c.V0 = m.ReadU32(c.T5);
							c.A1 = (uint)m.ReadU16(c.V1 + 12u);
							m.WriteU32(c.T6 + 168u, c.S4);
							m.WriteU32(c.T6 + 184u, c.T3);
							m.WriteU32(c.T6 + 200u, c.A2);
							c.A0 = c.A3 + c.T0;
							if ((int)c.A0 >= 0) {
								m.WriteU32(c.T6 + 216u, c.V0);
							} else {
								m.WriteU32(c.T6 + 216u, c.V0);
								c.A0 = 0u - c.A0;
							}
							c.At = (uint)(c.A1 < c.A0 ? 1 : 0);
							if (c.At == 0u) {
								c.V1 = c.V1 + 16u;
							}
							c.T0 = m.ReadU32(c.V1);
							c.S0 = m.ReadU32(c.V1 + 4u);
							c.A3 = m.ReadU32(c.V1 + 8u);
							// Without bit 5, the near test compares the same value with base+924.
							if (c.T2 == 0u) {
								goto List8Near;
							}
							if ((int)c.T8 < 0) {
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
								c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
								Gte.WriteControl(0, c.V0);
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 188u);
								Gte.WriteControl(2, c.V1);
								c.V1 = (uint)(short)m.ReadU16(c.T6 + 216u);
								Gte.WriteControl(4, c.V0);
								c.A0 = (uint)(short)m.ReadU16(c.T6 + 218u);
								Gte.Write(9, c.V1);
								c.V0 = (uint)(short)m.ReadU16(c.T6 + 220u);
								Gte.Write(10, c.A0);
								Gte.Write(11, c.V0);
								Gte.LoadWord(0, m.ReadU32(c.T6 + 168u));
								Gte.LoadWord(1, m.ReadU32(c.T6 + 172u));
								Gte.Execute(1265631244u);
								Gte.LoadWord(2, m.ReadU32(c.T6 + 200u));
								Gte.LoadWord(3, m.ReadU32(c.T6 + 204u));
								c.V0 = Gte.Read(25);
								c.V1 = Gte.Read(26);
								c.A0 = Gte.Read(27);
								c.A2 = (uint)((int)c.V0 >> 24);
								c.A2 = c.A2 & 65535u;
								c.A1 = (uint)((int)c.V1 >> 24);
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(0, c.A2);
								c.A2 = (uint)((int)c.A0 >> 24);
								c.A2 = c.A2 & 65535u;
								c.A1 = (uint)((int)c.V0 >> 12);
								c.A1 = c.A1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(1, c.A2);
								c.A2 = (uint)((int)c.V1 >> 12);
								c.A2 = c.A2 & 4095u;
								c.A1 = (uint)((int)c.A0 >> 12);
								c.A1 = c.A1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(2, c.A2);
								c.A2 = c.V0 & 4095u;
								c.A1 = c.V1 & 4095u;
								c.A1 = c.A1 << 16;
								c.A2 = c.A2 | c.A1;
								Gte.WriteControl(3, c.A2);
								c.A2 = c.A0 & 4095u;
								Gte.WriteControl(4, c.A2);
								Gte.Execute(1245732882u);
								c.A0 = Gte.Read(27);
								c.V0 = Gte.Read(26);
								c.A1 = Gte.Read(25);
								Gte.Execute(1245765650u);
								c.A0 = (uint)((int)c.A0 >> 12);
								c.V0 = c.V0 + c.A0;
								c.V0 = (uint)((int)c.V0 >> 12);
								c.V1 = c.A1 + c.V0;
								c.A0 = Gte.Read(27);
								c.V0 = Gte.Read(26);
								c.A1 = Gte.Read(25);
								c.A0 = (uint)((int)c.A0 >> 12);
								c.V0 = c.V0 + c.A0;
								c.V0 = (uint)((int)c.V0 >> 12);
								c.V0 = c.A1 + c.V0;
								c.V0 = 0u - c.V0;
								c.At = 4096u;
								Gte.WriteControl(0, c.At);
								Gte.WriteControl(1, 0u);
								Gte.WriteControl(2, c.At);
								Gte.WriteControl(3, 0u);
								Gte.WriteControl(4, c.At);
								c.V1 = c.V1 | c.V0;
								if ((int)c.V1 >= 0) {
									goto NextList8;
								}
							}
							c.T1 = m.ReadU32(c.T6 + 232u);
							c.T3 = m.ReadU32(c.T6 + 236u);
							c.T4 = m.ReadU32(c.T6 + 240u);
							c.T5 = m.ReadU32(c.T6 + 244u);
							c.A1 = (uint)(short)m.ReadU16(c.T1 + 12u);
							c.V1 = (uint)(short)m.ReadU16(c.T3 + 12u);
							c.A0 = (uint)(short)m.ReadU16(c.T4 + 12u);
							c.V0 = (uint)(short)m.ReadU16(c.T5 + 12u);
							c.V1 = c.A1 | c.V1;
							c.V0 = c.A0 | c.V0;
							c.A1 = c.V1 | c.V0;
							Gte.Write(30, c.A1);
							c.A1 = Gte.Read(31);
							c.A1 = c.A1 - 17u;
							if ((int)c.A1 <= 0) {
								goto List8Subdivide;
							}
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 168u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 170u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 172u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 168u, (ushort)c.V0);
							m.WriteU16(c.T6 + 170u, (ushort)c.V1);
							m.WriteU16(c.T6 + 172u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 184u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 186u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 188u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 184u, (ushort)c.V0);
							m.WriteU16(c.T6 + 186u, (ushort)c.V1);
							m.WriteU16(c.T6 + 188u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 200u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 202u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 204u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 200u, (ushort)c.V0);
							m.WriteU16(c.T6 + 202u, (ushort)c.V1);
							m.WriteU16(c.T6 + 204u, (ushort)c.A0);
							c.V0 = (uint)(short)m.ReadU16(c.T6 + 216u);
							c.V1 = (uint)(short)m.ReadU16(c.T6 + 218u);
							c.A0 = (uint)(short)m.ReadU16(c.T6 + 220u);
							c.V0 = c.V0 << ((int)c.A1 & 31);
							c.V1 = c.V1 << ((int)c.A1 & 31);
							c.A0 = c.A0 << ((int)c.A1 & 31);
							m.WriteU16(c.T6 + 216u, (ushort)c.V0);
							m.WriteU16(c.T6 + 218u, (ushort)c.V1);
							m.WriteU16(c.T6 + 220u, (ushort)c.A0);
							goto List8Subdivide;
							List8Push: ;
							m.WriteU32(c.T5, c.T1);
							m.WriteU32(c.T5 + 4u, c.T2);
							m.WriteU32(c.T5 + 8u, c.T3);
							m.WriteU32(c.T5 + 12u, c.T0);
							goto List8Split;
							List8Near: ;
							c.V0 = m.ReadU32(c.T6 + 924u);
							c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
							if (c.V0 == 0u) {
								goto List8Emit;
							}
							// Split setup: S1, the first command's register 22 word, goes to
							// base+160 and the first slot's +12. Registers 20 to 22 go to the
							// other three slots' +12, the table words to base+164 and slot +6, and
							// byte 915 gets 12.
							List8Subdivide: ;
							m.WriteU32(c.T6 + 104u, c.T7);
							m.WriteU32(c.T6 + 936u, c.S2);
							m.WriteU32(c.T6 + 156u, c.S5);
							m.WriteU32(c.T6 + 160u, c.S1);
							c.A1 = Gte.Read(20);
							c.S1 = c.S1 << 8;
							m.WriteWordLeft(c.T6 + 182u, c.S1);
							c.A0 = Gte.Read(21);
							c.A1 = c.A1 << 8;
							m.WriteWordLeft(c.T6 + 198u, c.A1);
							c.V1 = Gte.Read(22);
							c.A0 = c.A0 << 8;
							m.WriteWordLeft(c.T6 + 214u, c.A0);
							c.V1 = c.V1 << 8;
							m.WriteWordLeft(c.T6 + 230u, c.V1);
							m.WriteU32(c.T6 + 164u, c.S0);
							m.WriteWordLeft(c.T6 + 165u, c.T0);
							c.V0 = c.A3 >> 16;
							m.WriteU16(c.T6 + 174u, (ushort)c.T0);
							m.WriteU16(c.T6 + 190u, (ushort)c.S0);
							m.WriteU16(c.T6 + 206u, (ushort)c.A3);
							m.WriteU16(c.T6 + 222u, (ushort)c.V0);
							c.A2 = 528482304u;
							c.A2 = c.A2 | 168u;
							c.T7 = 528482304u;
							c.A3 = m.ReadU32(c.T7 + 104u);
							c.T5 = c.T7;
							c.T5 = c.T5 | 232u;
							c.A1 = c.T7;
							c.A1 = c.A1 | 232u;
							c.T0 = c.T7;
							c.T0 = c.T0 | 248u;
							c.V1 = c.T7;
							c.V1 = c.V1 | 183u;
							while (true) {
								c.A0 = (uint)m.ReadU8(c.V1);
								m.WriteU32(c.A1, c.A2);
								c.V0 = c.A0 & 32u;
								if (c.V0 == 0u) {
									c.A1 = c.A1 + 4u;
								} else {
									c.A1 = c.A1 + 4u;
									Gte.LoadWord(0, m.ReadU32(c.A2));
									Gte.LoadWord(1, m.ReadU32(c.V1 - 11u));
									Gte.Execute(1243086849u);
									c.V0 = Gte.ReadControl(31);
									m.WriteU32(c.V1 - 7u, Gte.StoreWord(14));
									if ((int)c.V0 < 0) {
										c.A0 = c.A0 & 31u;
									} else {
										c.A0 = c.A0 & 31u;
										m.WriteU8(c.V1, (byte)c.A0);
									}
								}
								c.V1 = c.V1 + 16u;
								if (c.A1 == c.T0) {
									break;
								}
								c.A2 = c.A2 + 16u;
								Irq.Poll(c, m);
							}
							c.A2 = c.A2 + 16u;
							m.WriteU32(c.T7 + 904u, c.A3);
							m.WriteU32(c.T7 + 908u, c.A3);
							c.A3 = c.A3 << 8;
							m.WriteWordLeft(c.T7 + 914u, c.A3);
							c.S7 = 12u;
							m.WriteU8(c.T7 + 915u, (byte)c.S7);
							List8Split: ;
							c.T4 = c.T5 + 16u;
							c.T0 = m.ReadU32(c.T5);
							c.T1 = m.ReadU32(c.T5 + 4u);
							c.T2 = m.ReadU32(c.T5 + 8u);
							c.T3 = m.ReadU32(c.T5 + 12u);
							c.A2 = (uint)(short)m.ReadU16(c.T0);
							c.V1 = (uint)(short)m.ReadU16(c.T1);
							c.A1 = (uint)(short)m.ReadU16(c.T2);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 16u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 32u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 48u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 64u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T5 + 16u, (ushort)c.V0);
							c.A2 = (uint)(short)m.ReadU16(c.T0 + 2u);
							c.V1 = (uint)(short)m.ReadU16(c.T1 + 2u);
							c.A1 = (uint)(short)m.ReadU16(c.T2 + 2u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 18u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3 + 2u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 34u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 50u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 66u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T4 + 2u, (ushort)c.V0);
							c.A2 = (uint)(short)m.ReadU16(c.T0 + 4u);
							c.V1 = (uint)(short)m.ReadU16(c.T1 + 4u);
							c.A1 = (uint)(short)m.ReadU16(c.T2 + 4u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU16(c.T4 + 20u, (ushort)c.V0);
							c.A0 = (uint)(short)m.ReadU16(c.T3 + 4u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 36u, (ushort)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU16(c.T4 + 52u, (ushort)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU16(c.T4 + 68u, (ushort)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU16(c.T4 + 4u, (ushort)c.V0);
							// Byte-wise averages of the four corners' +12 words give the
							// midpoints' +12 words, using the same mask as list 7. The center's
							// word is the average of the 0-1 and 2-3 edge averages.
							c.A2 = m.ReadU32(c.T0 + 12u);
							c.V0 = m.ReadU32(c.T1 + 12u);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.A2 = c.A2 & c.At;
							c.V1 = m.ReadU32(c.T2 + 12u);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.V0 = c.V0 & c.At;
							c.A1 = c.A2 + c.V0;
							c.A1 = (uint)((int)c.A1 >> 1);
							m.WriteU32(c.T4 + 28u, c.A1);
							c.A0 = m.ReadU32(c.T3 + 12u);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.V1 = c.V1 & c.At;
							c.V0 = c.V0 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T4 + 44u, c.V0);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.A0 = c.A0 & c.At;
							c.V1 = c.V1 + c.A0;
							c.V1 = (uint)((int)c.V1 >> 1);
							m.WriteU32(c.T4 + 60u, c.V1);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.A1 = c.A1 & c.At;
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T4 + 76u, c.V0);
							c.At = 16646144u;
							c.At = c.At | 65278u;
							c.V1 = c.V1 & c.At;
							c.V0 = c.A1 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU32(c.T4 + 12u, c.V0);
							Gte.LoadWord(0, m.ReadU32(c.T4));
							Gte.LoadWord(1, m.ReadU32(c.T4 + 4u));
							c.S0 = c.T4 + 80u;
							Gte.Execute(1243086849u);
							c.A2 = (uint)m.ReadU8(c.T0 + 6u);
							c.V1 = (uint)m.ReadU8(c.T1 + 6u);
							c.A1 = (uint)m.ReadU8(c.T2 + 6u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU8(c.T4 + 22u, (byte)c.V0);
							c.A0 = (uint)m.ReadU8(c.T3 + 6u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 38u, (byte)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU8(c.T4 + 54u, (byte)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 70u, (byte)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU8(c.T4 + 6u, (byte)c.V0);
							c.A2 = (uint)m.ReadU8(c.T0 + 7u);
							c.V1 = (uint)m.ReadU8(c.T1 + 7u);
							c.A1 = (uint)m.ReadU8(c.T2 + 7u);
							c.A3 = c.A2 + c.V1;
							c.V0 = (uint)((int)c.A3 >> 1);
							m.WriteU8(c.T4 + 23u, (byte)c.V0);
							c.A0 = (uint)m.ReadU8(c.T3 + 7u);
							c.V0 = c.V1 + c.A1;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 39u, (byte)c.V0);
							c.V1 = c.A1 + c.A0;
							c.V0 = (uint)((int)c.V1 >> 1);
							m.WriteU8(c.T4 + 55u, (byte)c.V0);
							c.V0 = c.A0 + c.A2;
							c.V0 = (uint)((int)c.V0 >> 1);
							m.WriteU8(c.T4 + 71u, (byte)c.V0);
							c.V0 = c.A3 + c.V1;
							c.V0 = (uint)((int)c.V0 >> 2);
							m.WriteU8(c.T4 + 7u, (byte)c.V0);
							c.T0 = (uint)m.ReadU16(c.T7 + 98u);
							c.V0 = (uint)m.ReadU16(c.T7 + 94u);
							c.V1 = (uint)m.ReadU16(c.T7 + 96u);
							c.A3 = c.V0 - 1u;
							c.V1 = c.V1 - 1u;
							while (true) {
								c.A2 = Gte.ReadControl(31);
								Gte.LoadWord(0, m.ReadU32(c.T4 + 16u));
								Gte.LoadWord(1, m.ReadU32(c.T4 + 20u));
								m.WriteU32(c.T4 + 8u, Gte.StoreWord(14));
								c.V0 = Gte.Read(11);
								Gte.Execute(1243086849u);
								c.A0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
								c.V0 = (uint)(short)m.ReadU16(c.T4 + 8u);
								c.A1 = (uint)(short)m.ReadU16(c.T4 + 10u);
								if ((int)c.V0 < 0) {
									c.A0 = c.A0 | 2u;
								}
								c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
								c.V0 = c.V0 << 2;
								if ((int)c.A1 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 8u;
								}
								c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
								c.V0 = c.V0 << 4;
								if ((int)c.A2 >= 0) {
									c.A0 = c.A0 | c.V0;
								} else {
									c.A0 = c.A0 | c.V0;
									c.A0 = c.A0 | 32u;
								}
								c.T4 = c.T4 + 16u;
								if (c.T4 == c.S0) {
									break;
								}
								m.WriteU8(c.T4 - 1u, (byte)c.A0);
								Irq.Poll(c, m);
							}
							m.WriteU8(c.T4 - 1u, (byte)c.A0);
							c.A1 = m.ReadU32(c.T7 + 104u);
							// S0 is the byte at base+163 minus 8, written as byte +7 of each kept
							// edge packet.
							c.S0 = (uint)m.ReadU8(c.T7 + 163u);
							c.T4 = m.ReadWordLeft(c.T4, c.T7 + 165u);
							c.T3 = m.ReadU32(c.T7 + 164u);
							c.S1 = 1996488704u;
							c.S0 = c.S0 - 8u;
							c.T1 = 3u;
							c.T2 = c.T5 + 12u;
							c.V1 = c.T1 - 1u;
							while (true) {
								c.V1 = c.V1 & 3u;
								c.V0 = c.V1 << 4;
								c.V0 = c.V0 + 32u;
								c.T0 = c.T5 + c.V0;
								c.V1 = c.V1 << 2;
								c.V1 = c.T5 + c.V1;
								c.A2 = m.ReadU32(c.T2);
								c.A3 = m.ReadU32(c.V1);
								c.V1 = (uint)m.ReadU8(c.T0 + 15u);
								c.V0 = (uint)m.ReadU8(c.A2 + 15u);
								c.A0 = (uint)m.ReadU8(c.A3 + 15u);
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								c.V0 = c.V0 & 32u;
								if (c.V0 != 0u) {
									c.V1 = c.A1 + 40u;
								} else {
									c.V1 = c.A1 + 40u;
									Gte.LoadWord(12, m.ReadU32(c.A2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T0 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.A3 + 8u));
									m.WriteU32(c.A1 + 8u, Gte.StoreWord(12));
									m.WriteU32(c.A1 + 20u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.T4 = m.ReadWordRight(c.T4, c.A2 + 6u);
									c.T3 = m.ReadWordRight(c.T3, c.T0 + 6u);
									m.WriteU32(c.A1 + 12u, c.T4);
									c.V0 = m.ReadWordRight(c.V0, c.A3 + 6u);
									m.WriteU32(c.A1 + 24u, c.T3);
									c.V1 = c.V1 - c.S1;
									m.WriteU32(c.A1 + 36u, c.V0);
									m.WriteU32(c.A1, c.V1);
									c.V0 = Gte.Read(24);
									c.A0 = m.ReadU32(c.A2 + 12u);
									if (c.V0 == 0u) {
										m.WriteU32(c.A1 + 32u, Gte.StoreWord(14));
									} else {
										m.WriteU32(c.A1 + 32u, Gte.StoreWord(14));
										c.V1 = m.ReadU32(c.T0 + 12u);
										m.WriteU32(c.A1 + 4u, c.A0);
										c.V0 = m.ReadU32(c.A3 + 12u);
										m.WriteU32(c.A1 + 16u, c.V1);
										m.WriteU32(c.A1 + 28u, c.V0);
										m.WriteU8(c.A1 + 7u, (byte)c.S0);
										m.WriteU32(c.T7 + 908u, c.A1);
										c.A1 = c.A1 + 40u;
									}
								}
								c.T2 = c.T2 - 4u;
								c.T1 = c.T1 - 1u;
								m.WriteU32(c.T7 + 104u, c.A1);
								if ((int)c.T1 < 0) {
									break;
								}
								c.V1 = c.T1 - 1u;
								Irq.Poll(c, m);
							}
							c.V1 = c.T1 - 1u;
							c.V1 = m.ReadU32(c.T7 + 104u);
							c.V0 = m.ReadU32(c.T7 + 108u);
							c.A0 = m.ReadU32(c.T7 + 904u);
							c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
							if (c.V0 == 0u) {
								c.A3 = 3u;
							} else {
								c.A3 = 3u;
								m.WriteU32(c.T7 + 104u, c.A0);
								goto List8Restore;
							}
							c.V0 = c.A3 - 1u;
							List8Child: ;
							c.A0 = c.V0 & 3u;
							c.V1 = c.A3 << 2;
							c.V1 = c.T5 + c.V1;
							c.V0 = c.A3 << 4;
							c.V0 = c.V0 + 32u;
							c.T2 = c.T5 + c.V0;
							c.T3 = c.T5 + 16u;
							c.V0 = c.A0 << 4;
							c.V0 = c.V0 + 32u;
							c.T0 = c.T5 + c.V0;
							c.T1 = m.ReadU32(c.V1);
							c.A1 = (uint)m.ReadU8(c.T2 + 15u);
							c.V1 = (uint)m.ReadU8(c.T3 + 15u);
							c.A2 = (uint)m.ReadU8(c.T1 + 15u);
							c.A0 = (uint)m.ReadU8(c.T0 + 15u);
							c.V0 = c.A2 & c.A1;
							c.V0 = c.V0 & c.V1;
							c.V0 = c.V0 & c.A0;
							c.V0 = c.V0 & 31u;
							if (c.V0 != 0u) {
								c.V0 = c.A2 | c.A1;
							} else {
								c.V0 = c.A2 | c.A1;
								c.V0 = c.V0 | c.V1;
								c.V0 = c.V0 | c.A0;
								// Child packet of 52 bytes, kept when |r1 - r2| does not exceed
								// base+916. It also carries all four slots' +12 words and base+163
								// in byte +7.
								c.V0 = c.V0 & 32u;
								if (c.V0 != 0u) {
									c.V0 = c.T7 + 808u;
								} else {
									c.V0 = c.T7 + 808u;
									c.A2 = m.ReadU32(c.T7 + 104u);
									Gte.LoadWord(12, m.ReadU32(c.T2 + 8u));
									Gte.LoadWord(13, m.ReadU32(c.T1 + 8u));
									Gte.LoadWord(14, m.ReadU32(c.T3 + 8u));
									m.WriteU32(c.A2 + 20u, Gte.StoreWord(12));
									m.WriteU32(c.A2 + 8u, Gte.StoreWord(13));
									Gte.Execute(1262485510u);
									c.V0 = m.ReadU32(c.T1 + 12u);
									c.V1 = m.ReadU32(c.T2 + 12u);
									m.WriteU32(c.A2 + 4u, c.V0);
									c.A0 = m.ReadU32(c.T3 + 12u);
									m.WriteU32(c.A2 + 16u, c.V1);
									c.V0 = m.ReadU32(c.T0 + 12u);
									m.WriteU32(c.A2 + 40u, c.A0);
									m.WriteU32(c.A2 + 28u, c.V0);
									c.A1 = Gte.Read(24);
									Gte.LoadWord(12, m.ReadU32(c.T0 + 8u));
									c.V0 = m.ReadWordLeft(c.V0, c.T7 + 165u);
									c.V1 = m.ReadU32(c.T7 + 164u);
									Gte.Execute(1262485510u);
									c.V0 = m.ReadWordRight(c.V0, c.T1 + 6u);
									c.V1 = m.ReadWordRight(c.V1, c.T2 + 6u);
									m.WriteU32(c.A2 + 12u, c.V0);
									c.A0 = m.ReadWordRight(c.A0, c.T3 + 6u);
									m.WriteU32(c.A2 + 24u, c.V1);
									c.V0 = m.ReadWordRight(c.V0, c.T0 + 6u);
									m.WriteU32(c.A2 + 48u, c.A0);
									m.WriteU32(c.A2 + 36u, c.V0);
									c.V0 = Gte.Read(24);
									c.V1 = (uint)m.ReadU16(c.T7 + 916u);
									c.V0 = c.A1 - c.V0;
									if ((int)c.V0 >= 0) {
										m.WriteU32(c.A2 + 32u, Gte.StoreWord(12));
									} else {
										m.WriteU32(c.A2 + 32u, Gte.StoreWord(12));
										c.V0 = 0u - c.V0;
									}
									c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
									m.WriteU32(c.A2 + 44u, Gte.StoreWord(14));
									if (c.V0 != 0u) {
										c.V0 = c.T7 + 808u;
									} else {
										c.V0 = c.T7 + 808u;
										c.V1 = (uint)m.ReadU8(c.T7 + 163u);
										c.V0 = c.A2 + 52u;
										c.A0 = 1946157056u;
										c.V0 = c.V0 - c.A0;
										m.WriteU32(c.A2, c.V0);
										m.WriteU8(c.A2 + 7u, (byte)c.V1);
										m.WriteU32(c.T7 + 908u, c.A2);
										c.A2 = c.A2 + 52u;
										m.WriteU32(c.T7 + 104u, c.A2);
										c.A3 = c.A3 - 1u;
										goto List8NextChild;
									}
								}
								// At the deepest frame the child is dropped. Otherwise the child
								// index goes into the top bits of byte +31; the corner-first order
								// is used when the whole byte is zero, and the order rotated to
								// start at the previous midpoint is used otherwise.
								if (c.T5 == c.V0) {
									c.V0 = c.A3 << 6;
								} else {
									c.V0 = c.A3 << 6;
									c.A0 = (uint)m.ReadU8(c.T5 + 31u);
									c.V1 = c.A0 & 63u;
									c.A0 = c.V1 | c.V0;
									m.WriteU8(c.T5 + 31u, (byte)c.A0);
									if (c.A0 == 0u) {
										c.T5 = c.T5 + 96u;
										Irq.Poll(c, m);
										goto List8Push;
									}
									c.T5 = c.T5 + 96u;
									m.WriteU32(c.T5, c.T0);
									m.WriteU32(c.T5 + 4u, c.T1);
									m.WriteU32(c.T5 + 8u, c.T2);
									m.WriteU32(c.T5 + 12u, c.T3);
									Irq.Poll(c, m);
									goto List8Split;
								}
							}
							List8Pop: ;
							c.A3 = c.A3 - 1u;
							List8NextChild: ;
							if ((int)c.A3 >= 0) {
								c.V0 = c.A3 - 1u;
								Irq.Poll(c, m);
								goto List8Child;
							}
							c.V0 = c.A3 - 1u;
							c.V0 = c.T7 + 232u;
							if (c.T5 != c.V0) {
								// Pop step: recovers the parent's child index from the top two
								// bits of its byte +31.
								c.A3 = (uint)m.ReadU8(c.T5 - 65u);
								c.T5 = c.T5 - 96u;
								c.A3 = c.A3 >> 6;
								Irq.Poll(c, m);
								goto List8Pop;
							}
							c.A2 = m.ReadU32(c.T7 + 104u);
							c.V0 = m.ReadU32(c.T7 + 108u);
							c.V1 = m.ReadU32(c.T7 + 904u);
							c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
							if (c.V0 != 0u) {
								m.WriteU32(c.T7 + 104u, c.V1);
							} else {
								c.A0 = m.ReadU32(c.T7 + 156u);
								if (c.A2 == c.V1) {
									c.A1 = c.V1 << 8;
								} else {
									c.A1 = c.V1 << 8;
									c.V1 = m.ReadU32(c.T7 + 908u);
									c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
									m.WriteWordLeft(c.A0 + 2u, c.A1);
									m.WriteWordLeft(c.V1 + 2u, c.V0);
								}
							}
							List8Restore: ;
							c.T7 = m.ReadU32(c.T6 + 104u);
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.S2 = m.ReadU32(c.T6 + 936u);
							c.V0 = (uint)(c.T7 < c.V0 ? 1 : 0);
							if (c.V0 != 0u) {
								goto NextList8;
							}
							m.WriteU32(c.T6 + 104u, c.T7);
							goto Epilogue;
							// Unsplit emit: 52 bytes with 12 in the header's top byte. The table
							// words go to +12, +24 and +48, with bytes +36-37 from the third
							// word's high half. Registers 20 to 22 go to +16, +40 and +28,
							// registers 12 to 14 to +44, +8 and +32, S1 to +4, and the second
							// record's +8 word to +20.
							List8Emit: ;
							c.V0 = m.ReadU32(c.T6 + 108u);
							c.V1 = m.ReadWordLeft(c.V1, c.S5 + 2u);
							m.WriteU32(c.T7 + 4u, c.S1);
							c.A0 = (uint)(c.V0 < c.T7 ? 1 : 0);
							m.WriteU32(c.T7 + 12u, c.T0);
							m.WriteU32(c.T7 + 24u, c.S0);
							m.WriteU32(c.T7 + 48u, c.A3);
							m.WriteWordLeft(c.T7 + 37u, c.A3);
							m.WriteU32(c.T7 + 16u, Gte.StoreWord(20));
							m.WriteU32(c.T7 + 40u, Gte.StoreWord(21));
							m.WriteU32(c.T7 + 28u, Gte.StoreWord(22));
							c.V0 = 201326592u;
							m.WriteU32(c.T7 + 44u, Gte.StoreWord(12));
							c.A1 = m.ReadU32(c.T6 + 192u);
							m.WriteU32(c.T7 + 8u, Gte.StoreWord(13));
							c.V1 = c.V1 >> 8;
							m.WriteU32(c.T7 + 20u, c.A1);
							c.V1 = c.V1 | c.V0;
							m.WriteU32(c.T7 + 32u, Gte.StoreWord(14));
							c.V0 = c.T7 << 8;
							m.WriteU32(c.T7, c.V1);
							c.T7 = c.T7 + 52u;
							if (c.A0 != 0u) {
								m.WriteWordLeft(c.S5 + 2u, c.V0);
								break;
							}
							m.WriteWordLeft(c.S5 + 2u, c.V0);
						}
					}
				}
				// Moves to the next 24-byte entry; the end address is kept at base+940.
				NextList8: ;
				c.V0 = m.ReadU32(c.T6 + 940u);
				c.S2 = c.S2 + 24u;
				if (c.S2 == c.V0) {
					break;
				}
				Irq.Poll(c, m);
			}
			m.WriteU32(c.T6 + 104u, c.T7);
		}
	}
	// Restores the saved registers and releases the 8264-byte frame. This is reached after the
	// last list, straight from list 8 when its limit is hit, or at once when the vertex count is
	// zero.
	Epilogue: ;
	c.RA = m.ReadU32(c.SP + 8256u);
	c.S7 = m.ReadU32(c.SP + 8252u);
	c.S6 = m.ReadU32(c.SP + 8248u);
	c.S5 = m.ReadU32(c.SP + 8244u);
	c.S4 = m.ReadU32(c.SP + 8240u);
	c.S3 = m.ReadU32(c.SP + 8236u);
	c.S2 = m.ReadU32(c.SP + 8232u);
	c.S1 = m.ReadU32(c.SP + 8228u);
	c.S0 = m.ReadU32(c.SP + 8224u);
	c.SP = c.SP + 8264u;
}
}
