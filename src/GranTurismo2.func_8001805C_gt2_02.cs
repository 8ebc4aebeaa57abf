/*
 * Lays out one item whose style is the signed byte at offset 1 of the record in A0. Style 0 emits
 * a list of entries 60 units apart, style 1 a run of 16 segments, style 2 a 140-wide track with a
 * marker and two numbers, and style 3 one text with an optional number. Any other style emits
 * nothing. First it gets the item's value from 0x80017D74 and keeps it in S4. It then prepares the
 * work block at SP+32, which later helpers receive as A0, and emits the item's own text before
 * branching. Words copied from fixed globals into SP+192 or SP+196 are passed by address to
 * 0x8006B548, and its result feeds the emitting helpers.
 */
using RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Interrupts;
using global::RecompOne.Runtime.Memory;

namespace Recompiled
{
public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001805C_gt2_02(CpuContext c, IMemory m)
    {
	// Opens a 248-byte frame. S0–S7, FP and RA are saved at SP+208..244 and restored from the same
	// slots at the end. A1 and A3 are parked in the caller's slots at SP+252 and SP+260 so they
	// can be reread after calls overwrite the registers.
	c.SP = c.SP - 248;
	m.WriteU32(c.SP + 236, c.S7);
	c.S7 = c.A0;
	m.WriteU32(c.SP + 232, c.S6);
	c.S6 = c.A2;
	m.WriteU32(c.SP + 240, c.FP);
	// FP and S0 take the caller's fifth and sixth stack arguments, 16 and 20 bytes above the entry
	// stack pointer, so 264 and 268 once the frame is open. ptr_80018574 passes a shifted product
	// and a flag that is 1 only for the item matching its selection.
	c.FP = m.ReadU32(c.SP + 264);
	c.V0 = 2147811328;
	m.WriteU32(c.SP + 208, c.S0);
	c.S0 = m.ReadU32(c.SP + 268);
	c.V0 = m.ReadU32(c.V0 - 17200);
	m.WriteU32(c.SP + 244, c.RA);
	m.WriteU32(c.SP + 228, c.S5);
	m.WriteU32(c.SP + 224, c.S4);
	m.WriteU32(c.SP + 220, c.S3);
	m.WriteU32(c.SP + 216, c.S2);
	m.WriteU32(c.SP + 212, c.S1);
	m.WriteU32(c.SP + 252, c.A1);
	m.WriteU32(c.SP + 260, c.A3);
	// SP+192 starts as the global at base−17200. It is replaced by the one at base−17196 when the
	// sixth argument is nonzero.
	m.WriteU32(c.SP + 192, c.V0);
	c.RA = 0x800180B0u;
	// A0 is still the item record, so 0x80017D74 receives the item. Its result stays in S4 and is
	// compared with entry and segment indices below.
	Dispatcher.Call(c, m, 0x80017D74u);
	if (c.S0 == 0x0)
	{
		c.S4 = c.V0;
	}
	else
	{
		c.S4 = c.V0;
		c.V0 = 2147811328u;
		c.V0 = m.ReadU32(c.V0 - 17196u);
		m.WriteU32(c.SP + 192, c.V0);
	}
	c.A0 = c.SP + 32;
	c.A1 = 30;
	c.RA = 0x800180D4u;
	Dispatcher.Call(c, m, 0x8006AC68u);
	c.V1 = 4288610304u;
	c.V1 = c.V1 | 65535u;
	c.S1 = c.SP + 32;
	c.A0 = c.S1;
	c.A1 = 2149318656u;
	c.A1 = c.A1 - 27200;
	c.V0 = m.ReadU32(c.S1 + 12);
	c.T0 = m.ReadU32(c.SP + 252);
	// The mask clears bits 21 and 22 of the word at +12, and the OR sets bit 21. That two-bit
	// field ends as 01 whatever it held before.
	c.V0 = c.V0 & c.V1;
	c.V1 = 2097152u;
	c.V0 = c.V0 | c.V1;
	m.WriteU32(c.S1 + 16, c.T0);
	m.WriteU32(c.S1 + 12, c.V0);
	c.RA = 0x8001810Cu;
	Dispatcher.Call(c, m, 0x8007DA80u);
	c.A0 = 2147811328u;
	c.A0 = c.A0 - 17204;
	c.S5 = c.SP + 192;
	c.A1 = c.S5;
	c.A2 = c.FP;
	c.A3 = 128u;
	c.RA = 0x80018128u;
	// 0x8006B548 receives a fixed table address, a pointer to the chosen word, FP and 128. Its
	// result is stored at +20 of the block before the first emit.
	Dispatcher.Call(c, m, 0x8006B548u);
	c.A0 = c.S1;
	c.A3 = m.ReadU32(c.SP + 260);
	c.S3 = 1u;
	m.WriteU32(c.S1 + 20, c.V0);
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 6u);
	c.T0 = 4294967294u;
	m.WriteU32(c.SP + 16, c.S3);
	m.WriteU32(c.SP + 20, c.T0);
	m.WriteU32(c.SP + 24, 0u);
	c.A1 = m.ReadU32(c.S7 + 12);
	c.A2 = c.S6 + c.A2;
	c.RA = 0x80018158u;
	// Stack slots five to seven get 1, −2 and 0. The position is S6 plus the signed halfword at
	// item+6, and A1 is the pointer at item+12.
	Dispatcher.Call(c, m, 0x8006AF40u);
	// A style of 1 falls through to the segment loop. Styles 0, 2 and 3 jump to their labels. A
	// negative style or one above 3 reaches only the epilogue.
	c.S2 = (uint)(sbyte)m.ReadU8(c.S7 + 1u);
	if (c.S2 == c.S3)
	{
		c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
	}
	else
	{
		c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
		if (c.V0 != 0x0)
		{
			if (c.S2 == 0x0)
			{
				c.S0 = 0u;
				goto L_800182E8;
			}
			c.S0 = 0u;
			goto L_80018508;
		}
		c.V0 = 2u;
		if (c.S2 == c.V0)
		{
			c.V0 = 3u;
			goto L_80018328;
		}
		c.V0 = 3u;
		if (c.S2 == c.V0)
		{
			c.S0 = c.SP + 128;
			goto L_80018398;
		}
		c.S0 = c.SP + 128;
		goto L_80018508;
		// Style 0 runs one pass per entry while S0 is below the signed count at item+4, taking
		// entry pointers from the word array at item+16. The entry whose index equals S4 uses
		// base−17188 instead of base−17192, and S6 grows by 60 per entry. A count of 0 or less
		// emits nothing.
		L_800182E8:
		c.S2 = c.S1;
		c.S5 = 1u;
		c.S3 = 4294967294u;
		while (true)
		{
			c.V0 = (uint)(short)m.ReadU16(c.S7 + 4u);
			c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
			if (c.V0 == 0x0)
			{
				c.T0 = 2147811328u;
				goto L_80018508;
			}
			c.T0 = 2147811328u;
			c.V0 = m.ReadU32(c.T0 - 17192u);
			m.WriteU32(c.SP + 196, c.V0);
			c.V1 = m.ReadU32(c.S7 + 16);
			c.V0 = c.S0 << 2;
			c.V0 = c.V0 + c.V1;
			c.S1 = m.ReadU32(c.V0);
			if (c.S0 != c.S4)
			{
				c.T0 = 2147811328u;
			}
			else
			{
				c.T0 = 2147811328u;
				c.T0 = 2147811328u;
				c.V0 = m.ReadU32(c.T0 - 17188);
				m.WriteU32(c.SP + 196, c.V0);
				c.T0 = 2147811328u;
			}
			c.A0 = c.T0 - 17204;
			c.A1 = c.SP + 196;
			c.A2 = c.FP;
			c.A3 = 128u;
			c.RA = 0x80018208u;
			Dispatcher.Call(c, m, 0x8006B548u);
			c.A0 = c.S2;
			c.A3 = m.ReadU32(c.SP + 260);
			c.A1 = c.S1;
			// S2 still points at the SP+32 block, since S1 now holds the entry pointer, so the
			// result lands in the block's +20 field.
			m.WriteU32(c.S2 + 20, c.V0);
			c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
			c.S0 = c.S0 + 1u;
			m.WriteU32(c.SP + 16, c.S5);
			m.WriteU32(c.SP + 20, c.S3);
			m.WriteU32(c.SP + 24, 0u);
			c.A2 = c.S6 + c.A2;
			c.RA = 0x80018234u;
			Dispatcher.Call(c, m, 0x8006AF40u);
			c.S6 = c.S6 + 60u;
			Irq.Poll(c, m);
		}
	}
	// Style 1 emits sixteen segments. Segment i uses base−17176 when i·16 < S4 and base−17180
	// otherwise. With S4 = 40, segments 0–2 take the first word and 3–15 the second; with S4 ≤ 0,
	// all take the second.
	c.S0 = 0u;
	c.S5 = 2147811328u;
	c.T0 = m.ReadU32(c.SP + 260);
	c.S2 = 5u;
	c.S1 = 20u;
	c.S3 = c.T0 - 20u;
	while (true)
	{
		c.T0 = 2147811328u;
		c.V0 = m.ReadU32(c.T0 - 17176);
		m.WriteU32(c.SP + 192, c.V0);
		c.V0 = c.S0 << 4;
		c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
		if (c.V0 != 0x0)
		{
			c.A0 = c.S5 - 17204;
		}
		else
		{
			c.A0 = c.S5 - 17204;
			c.T0 = 2147811328u;
			c.V0 = m.ReadU32(c.T0 - 17180);
			m.WriteU32(c.SP + 192, c.V0);
		}
		c.A1 = c.SP + 192;
		c.A2 = c.FP;
		c.A3 = 128u;
		c.RA = 0x80018294u;
		Dispatcher.Call(c, m, 0x8006B548u);
		c.A0 = m.ReadU32(c.SP + 252);
		c.A1 = c.V0;
		c.RA = 0x800182A0u;
		// 0x8007D024 receives the saved second argument and the 0x8006B548 result, and returns a
		// pointer. Four halfwords are written through it: S6 plus item+8, fourth argument − 20, 5
		// and 20.
		Dispatcher.Call(c, m, 0x8007D024u);
		c.V1 = (uint)m.ReadU16(c.S7 + 8u);
		c.S0 = c.S0 + 1u;
		m.WriteU16(c.V0 + 2u, (ushort)c.S3);
		m.WriteU16(c.V0 + 4u, (ushort)c.S2);
		m.WriteU16(c.V0 + 6u, (ushort)c.S1);
		c.V1 = c.V1 + c.S6;
		m.WriteU16(c.V0, (ushort)c.V1);
		c.V0 = (uint)((int)c.S0 < 16 ? 1 : 0);
		if (c.V0 == 0x0)
		{
			break;
		}
		c.S6 = c.S6 + 6u;
		Irq.Poll(c, m);
	}
	// The last pass breaks before its 6-unit step, so the step is added here, and S6 ends 96
	// further on.
	c.S6 = c.S6 + 6u;
	goto L_80018508;
	L_80018328:
	c.V0 = 41418752u;
	c.V0 = c.V0 | 20528u;
	c.A0 = 2147811328u;
	c.A0 = c.A0 - 17204;
	c.A1 = c.S5;
	c.A2 = c.FP;
	c.A3 = 128u;
	m.WriteU32(c.SP + 192, c.V0);
	c.RA = 0x800182F4u;
	Dispatcher.Call(c, m, 0x8006B548u);
	c.A0 = m.ReadU32(c.SP + 252);
	c.A1 = c.V0;
	c.RA = 0x80018300u;
	Dispatcher.Call(c, m, 0x8007D024u);
	c.A0 = c.V0;
	// The first record gets S6 plus item+8, fourth argument − 10, a width of 140 and 4.
	c.V1 = (uint)m.ReadU16(c.S7 + 8u);
	c.V0 = 140u;
	m.WriteU16(c.A0 + 4u, (ushort)c.V0);
	c.T0 = m.ReadU32(c.SP + 260);
	c.V0 = c.T0 - 10u;
	m.WriteU16(c.A0 + 2u, (ushort)c.V0);
	c.V0 = 4u;
	c.V1 = c.V1 + c.S6;
	m.WriteU16(c.A0 + 6u, (ushort)c.V0);
	m.WriteU16(c.A0, (ushort)c.V1);
	c.A0 = (uint)(short)m.ReadU16(c.S7 + 2u);
	c.V0 = c.S4 - c.A0;
	c.V1 = c.V0 << 3;
	c.V1 = c.V1 + c.V0;
	c.V1 = c.V1 << 2;
	// V1 becomes 140·d, where d is S4 minus the signed minimum at item+2 (8d+d, ×4, −d, ×4).
	// Dividing by max − min, with the max at item+4, scales S4 onto 0..140. With min 0, max 10 and
	// S4 5, 700 / 10 = 70. When max equals min, no division runs and LO keeps its old value.
	c.V1 = c.V1 - c.V0;
	c.V0 = (uint)(short)m.ReadU16(c.S7 + 4u);
	c.V1 = c.V1 << 2;
	c.V0 = c.V0 - c.A0;
	if (c.V0 != 0x0)
	{
		// Gives INT_MIN / −1 a quotient of INT_MIN and a remainder of 0 instead of letting C#
		// throw an overflow.
		if (c.V1 == 2147483648u && c.V0 == unchecked((uint)-1))
		{
			c.LO = 2147483648u;
			c.HI = 0u;
		}
		else
		{
			c.LO = (uint)((int)c.V1 / (int)c.V0);
			c.HI = (uint)((int)c.V1 % (int)c.V0);
		}
	}
	c.V1 = c.LO;
	c.A1 = c.S5;
	c.A2 = c.FP;
	c.A3 = 128u;
	m.WriteU32(c.SP + 200, 0u);
	c.S0 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.V0 = 42991616u;
	c.V0 = c.V0 | 37008u;
	c.A0 = 2147811328u;
	c.A0 = c.A0 - 17204;
	c.S0 = c.S6 + c.S0;
	m.WriteU32(c.SP + 192, c.V0);
	c.S0 = c.S0 + c.V1;
	c.RA = 0x80018394u;
	Dispatcher.Call(c, m, 0x8006B548u);
	c.A0 = m.ReadU32(c.SP + 252);
	c.A1 = c.V0;
	c.RA = 0x800183A0u;
	Dispatcher.Call(c, m, 0x8007D024u);
	c.A0 = c.V0;
	// The marker sits at S6 + item+8 + scaled offset − 1 and fourth argument − 13. S2 is still the
	// style value 2 and goes in +4, with 10 at +6.
	c.S0 = c.S0 - 1u;
	m.WriteU16(c.A0, (ushort)c.S0);
	m.WriteU16(c.A0 + 4u, (ushort)c.S2);
	c.T0 = m.ReadU32(c.SP + 260);
	c.FP = 0u;
	c.V0 = c.T0 - 13u;
	m.WriteU16(c.A0 + 2u, (ushort)c.V0);
	c.V0 = 10u;
	// A nonnegative S4 puts 10·S4 in FP and leaves 0 at SP+200. A negative S4 leaves FP at 0 and
	// stores 10·|S4| at SP+200. So S4 = 3 gives 30 and 0, and S4 = −2 gives 0 and 20.
	if ((int)c.S4 >= 0)
	{
		m.WriteU16(c.A0 + 6u, (ushort)c.V0);
	}
	else
	{
		m.WriteU16(c.A0 + 6u, (ushort)c.V0);
		c.V1 = 0u - c.S4;
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 1;
		m.WriteU32(c.SP + 200, c.V0);
		goto L_80018490;
	}
	c.V0 = c.S4 << 2;
	c.V0 = c.V0 + c.S4;
	c.FP = c.V0 << 1;
	L_80018490:
	c.A0 = c.SP + 32;
	c.S0 = 2149318656u;
	c.S0 = c.S0 - 25427u;
	c.A1 = c.S0;
	c.T0 = m.ReadU32(c.SP + 260);
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.S2 = 1u;
	m.WriteU32(c.SP + 16, c.S2);
	c.S3 = c.T0 + 18u;
	c.A3 = c.S3;
	c.A2 = c.S6 + c.A2;
	c.A2 = c.A2 + 16u;
	c.RA = 0x80018424u;
	// Four calls emit at fourth argument + 18, at offsets 16, 56, 96 and 136 from S6 + item+8.
	// They take the text at S0, the SP+64 buffer built from S0+10 and FP, the text at S0+5, and
	// the buffer rebuilt from S0+10 and SP+200.
	Dispatcher.Call(c, m, 0x8006AE28u);
	c.S1 = c.SP + 64;
	c.A0 = c.S1;
	c.S5 = c.S0 + 10u;
	c.A1 = c.S5;
	c.A2 = c.FP;
	c.RA = 0x8001843Cu;
	Dispatcher.Call(c, m, 0x8008CF34u);
	c.A0 = c.SP + 32;
	c.A1 = c.S1;
	c.A3 = c.S3;
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.S4 = 4294967294u;
	m.WriteU32(c.SP + 16, c.S2);
	m.WriteU32(c.SP + 20, c.S4);
	m.WriteU32(c.SP + 24, 0u);
	c.A2 = c.S6 + c.A2;
	c.A2 = c.A2 + 56u;
	c.RA = 0x80018468u;
	Dispatcher.Call(c, m, 0x8006B184u);
	c.A0 = c.SP + 32;
	c.A1 = c.S0 + 5u;
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.A3 = c.S3;
	m.WriteU32(c.SP + 16, c.S2);
	c.A2 = c.S6 + c.A2;
	c.A2 = c.A2 + 96u;
	c.RA = 0x80018488u;
	Dispatcher.Call(c, m, 0x8006AE28u);
	c.A0 = c.S1;
	c.A2 = m.ReadU32(c.SP + 200);
	c.A1 = c.S5;
	c.RA = 0x80018498u;
	Dispatcher.Call(c, m, 0x8008CF34u);
	c.A0 = c.SP + 32;
	c.A1 = c.S1;
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.A3 = c.S3;
	m.WriteU32(c.SP + 16, c.S2);
	m.WriteU32(c.SP + 20, c.S4);
	m.WriteU32(c.SP + 24, 0u);
	c.A2 = c.S6 + c.A2;
	c.A2 = c.A2 + 136u;
	c.RA = 0x800184C0u;
	Dispatcher.Call(c, m, 0x8006B184u);
	goto L_80018508;
	// Style 3 has 0x8008CEDC fill the buffer at SP+128 from the fixed text at S2. 0x8008CF34 is
	// applied to that buffer with S2+9 and S4 only when S4 ≥ 2.
	L_80018398:
	c.A0 = c.S0;
	c.V0 = 2149318656u;
	c.S2 = c.V0 - 25815u;
	c.A1 = c.S2;
	c.RA = 0x800184DCu;
	Dispatcher.Call(c, m, 0x8008CEDCu);
	c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
	if (c.V0 != 0x0)
	{
		c.A0 = c.S0;
	}
	else
	{
		c.A0 = c.S0;
		c.A1 = c.S2 + 9u;
		c.A2 = c.S4;
		c.RA = 0x800184F4u;
		Dispatcher.Call(c, m, 0x8008CF34u);
	}
	c.A0 = 2147811328u;
	c.A0 = c.A0 - 17204;
	c.A1 = c.S5;
	c.A2 = c.FP;
	c.V0 = 2147811328u;
	c.V0 = m.ReadU32(c.V0 - 17176);
	c.A3 = 128u;
	m.WriteU32(c.SP + 192, c.V0);
	c.RA = 0x80018518u;
	Dispatcher.Call(c, m, 0x8006B548u);
	c.A0 = c.S1;
	c.A1 = c.S0;
	// A0 is the SP+32 block, so the value goes into its +20 field. S3 is still 1 from the first
	// emit and fills stack slot five.
	m.WriteU32(c.A0 + 20, c.V0);
	c.A2 = (uint)(short)m.ReadU16(c.S7 + 8u);
	c.A3 = m.ReadU32(c.SP + 260);
	c.T0 = 4294967294u;
	m.WriteU32(c.SP + 16, c.S3);
	m.WriteU32(c.SP + 20, c.T0);
	m.WriteU32(c.SP + 24, 0u);
	c.A2 = c.S6 + c.A2;
	c.RA = 0x80018544u;
	Dispatcher.Call(c, m, 0x8006AF40u);
	// Every style, including unknown ones, leaves through this restore of the saved registers and
	// the 248-byte frame.
	L_80018508:
	c.RA = m.ReadU32(c.SP + 244);
	c.FP = m.ReadU32(c.SP + 240);
	c.S7 = m.ReadU32(c.SP + 236);
	c.S6 = m.ReadU32(c.SP + 232);
	c.S5 = m.ReadU32(c.SP + 228);
	c.S4 = m.ReadU32(c.SP + 224);
	c.S3 = m.ReadU32(c.SP + 220);
	c.S2 = m.ReadU32(c.SP + 216);
	c.S1 = m.ReadU32(c.SP + 212);
	c.S0 = m.ReadU32(c.SP + 208);
	c.SP = c.SP + 248;
}
}
}
