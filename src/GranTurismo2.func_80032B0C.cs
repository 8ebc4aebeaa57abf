/*
 * Sets up the structure at A0 from A1, which is kept at +0x600, A2, A3 and two stack arguments,
 * then fills fields of its four 0x68-byte records at 0x460. Calls to 0x80028900 and 0x80028C6C
 * produce a base value and the word at +0x604, and the halfwords at 0x644 to 0x648 go with the
 * blocks at 0x668, 0x670 and 0x678 to 0x80044EA4, then to 0x8004335C. Each record is then probed
 * through 0x80028830, and a second pass copies per-pair table values into the records. After
 * several helper calls the 0x80044EA4 and 0x8004335C pair runs again with an adjusted 0x644.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032B0C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
		// The 112-byte frame saves RA, FP and S0 to S7, and the caller's fifth and sixth arguments
		// are read at SP+128 and SP+132, which are the caller's SP+16 and SP+20.
		c.SP = c.SP - 112u;
		m.WriteU32(c.SP + 92, c.S5);
		c.S5 = c.A0;
		m.WriteU32(c.SP + 80, c.S2);
		c.S2 = 0x800B0000u;
		c.S2 = c.S2 - 0x6B00u;
		c.A0 = c.S2;
		m.WriteU32(c.SP + 72, c.S0);
		c.S0 = c.A2;
		m.WriteU32(c.SP + 108, c.RA);
		m.WriteU32(c.SP + 104, c.FP);
		m.WriteU32(c.SP + 100, c.S7);
		m.WriteU32(c.SP + 96, c.S6);
		m.WriteU32(c.SP + 88, c.S4);
		m.WriteU32(c.SP + 84, c.S3);
		m.WriteU32(c.SP + 76, c.S1);
		m.WriteU32(c.S5 + 0x600, c.A1);
		c.A1 = c.S0;
		c.S1 = c.A3;
		c.A2 = c.S1;
		c.A3 = 0x60000u;
		c.A3 = c.A3 | 0x4000;
		c.V0 = c.S5 + 0x600;
		c.S3 = m.ReadU32(c.SP + 128);
		c.S4 = m.ReadU32(c.SP + 132);
		c.S7 = c.S5;
		m.WriteU32(c.SP + 16, c.V0);
		c.RA = 0x80032B7Cu;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80028900u);
		c.S6 = 0u;
		m.WriteU32(c.SP + 64, 0);
		c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x22);
		c.FP = 0x460u;
		m.WriteU32(c.S5 + 0x65C, c.S0);
		m.WriteU32(c.S5 + 0x660, c.S1);
		m.WriteU16(c.S5 + 0x644, (ushort)0u);
		m.WriteU16(c.S5 + 0x646, (ushort)0u);
		// 0x80081AF0 gets the negated fifth argument and the sixth, and its result becomes the
		// halfword at +0x648.
		c.A0 = 0u - c.S3;
		c.A1 = c.S4;
		// From here S3 holds the 0x80028900 result, and +0x664 is that result plus the signed
		// halfword at +0x22.
		c.S3 = c.V0;
		c.V1 = c.S3 + c.V1;
		m.WriteU32(c.S5 + 0x664, c.V1);
		c.RA = 0x80032BB4u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081AF0u);
		c.A0 = c.S2;
		// The vector passed to 0x80028C6C is A2, the 0x80028900 result and A3, each shifted left
		// by 4; its result goes to +0x604.
		c.S0 = c.S0 << 4;
		m.WriteU16(c.S5 + 0x648, (ushort)c.V0);
		c.V0 = c.S3 << 4;
		c.S1 = c.S1 << 4;
		m.WriteU32(c.SP + 24, c.S0);
		m.WriteU32(c.SP + 28, c.V0);
		m.WriteU32(c.SP + 32, c.S1);
		c.A1 = m.ReadU32(c.S5 + 0x600);
		c.A2 = c.SP + 24;
		c.RA = 0x80032BE0u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80028C6Cu);
		c.A0 = c.S5 + 0x668;
		c.A3 = (uint)(short)m.ReadU16(c.S5 + 0x644);
		c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x646);
		c.A1 = c.S5 + 0x670;
		m.WriteU32(c.S5 + 0x604, c.V0);
		m.WriteU32(c.SP + 16, c.V1);
		c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x648);
		c.A2 = c.S5 + 0x678;
		m.WriteU32(c.SP + 20, c.V0);
		c.RA = 0x80032C08u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80044EA4u);
		c.A0 = c.S5;
		c.RA = 0x80032C10u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8004335Cu);
		while (true)
		{
			c.V0 = ((int)c.S6 < 4) ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.S0 = c.S5 + c.FP;
				break;
			}
			c.S0 = c.S5 + c.FP;
			// The probe vector at SP+48 is the words at 0x65C, 0x664 and 0x660 plus this record's
			// signed halfwords at +0x24, +0x28 and +0x26, each times 16; for example, 100 plus -4
			// gives 96 << 4 = 1536.
			c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x24);
			c.V0 = m.ReadU32(c.S5 + 0x65C);
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 4;
			m.WriteU32(c.SP + 48, c.V0);
			c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x28);
			c.V0 = m.ReadU32(c.S5 + 0x664);
			c.A0 = 0x800B0000u;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 4;
			m.WriteU32(c.SP + 52, c.V0);
			c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x26);
			c.V0 = m.ReadU32(c.S5 + 0x660);
			c.A0 = c.A0 - 0x6B00u;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 4;
			m.WriteU32(c.SP + 56, c.V0);
			c.V0 = (uint)m.ReadU16(c.S5 + 0x600);
			c.A1 = c.SP + 40;
			m.WriteU16(c.SP + 44, (ushort)c.V0);
			c.RA = 0x80032C74u;
			// Only the bytes at SP+40 to SP+42 and the word at SP+60 are read back after this
			// call.
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80028830u);
			c.V0 = 0x7FFF0000u;
			c.V1 = m.ReadU32(c.SP + 60);
			c.V0 = c.V0 | 0xFFFF;
			// A word of 0x7FFFFFFF at SP+60 makes the record fall back to the 0x80028900 result
			// plus its own +0x28 offset, with +0x4 holding that times 16 and bytes +0x14 and +0x15
			// cleared.
			if (c.V1 == c.V0)
			{
				c.V0 = (uint)((int)c.V1 >> 4);
				c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x28);
				m.WriteU8(c.S0 + 0x14, (byte)0u);
				m.WriteU8(c.S0 + 0x15, (byte)0u);
				c.V0 = c.S3 + c.V0;
				m.WriteU32(c.S0 + 0x0, c.V0);
				c.V0 = c.V0 << 4;
				m.WriteU32(c.S0 + 0x4, c.V0);
			}
			else
			{
				// Otherwise +0x4 keeps the returned word and +0x0 holds its arithmetic shift right
				// by 4, so 1600 gives 100 and -24 gives -2.
				c.V0 = (uint)((int)c.V1 >> 4);
				m.WriteU32(c.S0 + 0x0, c.V0);
				m.WriteU32(c.S0 + 0x4, c.V1);
				c.V0 = (uint)m.ReadU8(c.SP + 40);
				m.WriteU8(c.S0 + 0x14, (byte)c.V0);
				c.V0 = (uint)m.ReadU8(c.SP + 41);
				m.WriteU8(c.S0 + 0x15, (byte)c.V0);
				c.V0 = (uint)m.ReadU8(c.SP + 42);
				c.T0 = m.ReadU32(c.SP + 64);
				// Bit 1 of the byte at SP+42 adds 2 to the count at SP+64, so after four records
				// the count is 0 to 8.
				c.V0 = c.V0 & 0x2;
				c.T0 = c.T0 + c.V0;
				m.WriteU32(c.SP + 64, c.T0);
			}
			c.FP = c.FP + 0x68;
			c.S6 = c.S6 + 0x1;
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.T0 = m.ReadU32(c.SP + 64);
		bool setFlag = false;
		// 0x80041AB8 runs only if some record had that bit, and bit 0x10 of byte 0x78D is set only
		// when it returns nonzero; it is cleared on every other path.
		if (c.T0 != 0u)
		{
			c.RA = 0x80032D00u;
			RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80041AB8u);
			setFlag = c.V0 != 0u;
		}
		c.V0 = (uint)m.ReadU8(c.S5 + 0x78D);
		if (setFlag)
		{
			c.V0 = c.V0 | 0x10;
		}
		else
		{
			c.V0 = c.V0 & 0xEF;
		}
		m.WriteU8(c.S5 + 0x78D, (byte)c.V0);
		c.S6 = 0u;
		c.A2 = 0x460u;
		while (true)
		{
			c.V0 = ((int)c.S6 < 4) ? 1u : 0u;
			if (c.V0 == 0u)
			{
				c.A1 = c.S5 + c.A2;
				break;
			}
			c.A1 = c.S5 + c.A2;
			// Records 0 and 1 use pair index 0 and records 2 and 3 use pair index 1.
			c.A0 = (uint)((int)c.S6 >> 1);
			c.V0 = c.A0 << 2;
			c.V0 = c.S7 + c.V0;
			c.V1 = m.ReadU32(c.V0 + 0x434);
			c.A2 = c.A2 + 0x68;
			// Adding the sign bit before the shift halves the word at 0x434 + 4*pair rounding
			// toward zero, so -7 gives -3, not -4.
			c.V0 = c.V1 >> 31;
			c.V1 = c.V1 + c.V0;
			// These shifts and adds compute pair * 52, the stride of the table read at 0x136 and
			// 0x15E.
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.S7 + c.V0;
			c.A0 = (uint)(short)m.ReadU16(c.V0 + 0x15E);
			c.V1 = (uint)((int)c.V1 >> 1);
			c.V1 = c.V1 + c.A0;
			m.WriteU32(c.A1 + 0x8, c.V1);
			m.WriteU32(c.A1 + 0x34, c.V1);
			c.V0 = (uint)m.ReadU16(c.V0 + 0x136);
			c.S6 = c.S6 + 0x1;
			m.WriteU16(c.A1 + 0x10, (ushort)c.V0);
			RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
		}
		c.A0 = c.S5;
		c.V0 = 0x1u;
		m.WriteU8(c.S5 + 0x6B3, (byte)c.V0);
		c.RA = 0x80032DA0u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80041AE8u);
		c.A0 = c.S5;
		c.RA = 0x80032DA8u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80041C78u);
		c.A0 = c.S5;
		c.RA = 0x80032DB0u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8003E7ECu);
		c.V0 = (uint)m.ReadU16(c.S5 + 0x6F4);
		c.V1 = (uint)m.ReadU16(c.S5 + 0x6F6);
		m.WriteU16(c.S5 + 0x644, (ushort)c.V0);
		m.WriteU16(c.S5 + 0x646, (ushort)c.V1);
		// This second 0x80081AF0 call takes the difference of the signed halfwords at +0x24 and
		// +0x26 of the structure itself, not of a record, along with its halfword at +0x10.
		c.V0 = (uint)(short)m.ReadU16(c.S7 + 0x24);
		c.A0 = (uint)(short)m.ReadU16(c.S7 + 0x26);
		c.A1 = (uint)(short)m.ReadU16(c.S7 + 0x10);
		c.A0 = c.V0 - c.A0;
		c.RA = 0x80032DD4u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80081AF0u);
		c.A0 = c.S5 + 0x668;
		c.A1 = c.S5 + 0x670;
		c.A2 = c.S5 + 0x678;
		c.A3 = (uint)m.ReadU16(c.S5 + 0x644);
		c.V1 = (uint)(short)m.ReadU16(c.S5 + 0x646);
		// The result is added to 0x644, and the shift pair sign-extends the 16-bit sum for A3, so
		// 0x7FFF + 1 is passed as -32768.
		c.A3 = c.A3 + c.V0;
		m.WriteU16(c.S5 + 0x644, (ushort)c.A3);
		c.A3 = c.A3 << 16;
		m.WriteU32(c.SP + 16, c.V1);
		c.V0 = (uint)(short)m.ReadU16(c.S5 + 0x648);
		c.A3 = (uint)((int)c.A3 >> 16);
		m.WriteU32(c.SP + 20, c.V0);
		c.RA = 0x80032E08u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80044EA4u);
		c.A0 = c.S5;
		c.RA = 0x80032E10u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8004335Cu);
		c.RA = m.ReadU32(c.SP + 108);
		c.FP = m.ReadU32(c.SP + 104);
		c.S7 = m.ReadU32(c.SP + 100);
		c.S6 = m.ReadU32(c.SP + 96);
		c.S5 = m.ReadU32(c.SP + 92);
		c.S4 = m.ReadU32(c.SP + 88);
		c.S3 = m.ReadU32(c.SP + 84);
		c.S2 = m.ReadU32(c.SP + 80);
		c.S1 = m.ReadU32(c.SP + 76);
		c.S0 = m.ReadU32(c.SP + 72);
		c.V0 = 0u;
		c.SP = c.SP + 112u;
		return;
    }
}
