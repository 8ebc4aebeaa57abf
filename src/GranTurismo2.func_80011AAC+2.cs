using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
	/// <summary>
	/// Takes the distance in T0, the entry count in A1 and the table in S1, and writes three words
	/// to S2. Expects a 48-byte frame with saved registers at SP+24..44.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011AAC(CpuContext c, IMemory m)
	{
		// Zero distance, or fewer than two entries, copies the point at S1+8..16 to S2 and skips
		// the walk.
		if (c.T0 == 0u) /* BEQ */
		{
			c.V0 = ((int)c.A1 < 2) ? 1u : 0u; /* SLTI */
		}
		else
		{
		c.V0 = ((int)c.A1 < 2) ? 1u : 0u; /* SLTI */
		if (c.V0 == 0u) /* BEQ */
		{
		c.V0 = 2148204544u; /* LUI */
		goto L_8001128C;
		}
		c.V0 = 2148204544u; /* LUI */
		}
		c.S3 = m.ReadU32(c.S1 + 8u); /* LW */
		c.S4 = m.ReadU32(c.S1 + 12u); /* LW */
		c.T8 = m.ReadU32(c.S1 + 16u); /* LW */
		m.WriteU32(c.S2, c.S3); /* SW */
		m.WriteU32(c.S2 + 4u, c.S4); /* SW */
		m.WriteU32(c.S2 + 8u, c.T8); /* SW */
		goto L_80011AAC;
	L_8001128C:
		c.V0 = m.ReadU32(c.V0 - 29332u); /* LW */
		// These mirror the hardware multiplier: each leaves the product's halves in LO and HI for
		// the MFLO/MFHI lines to read.
		long mult(uint a, uint b) { long r = (long)(int)a * (int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); return r; }
		ulong multu(uint a, uint b) { ulong r = (ulong)a * b; c.LO = (uint)r; c.HI = (uint)(r >> 32); return r; }
		// Scales the distance by the word at 0x800A8D6C and drops 12 fraction bits of the 64-bit
		// product, keeping only the low word. Example: distance 0x3000 and factor 0x2000 give
		// 0x6000.
		mult(c.T0, c.V0); /* MULT */
		c.S0 = 0u; /* ADDU */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		c.V0 = c.T8 >> 12; /* SRL */
		c.A0 = c.T9 << 20; /* SLL */
		c.V0 = c.V0 | c.A0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 12); /* SRA */
		if (c.A1 == 0u) /* BEQ */
		{
			c.V1 = c.V0; /* ADDU */
		}
		else
		{
		c.V1 = c.V0; /* ADDU */
		c.A0 = c.S1; /* ADDU */
		do
		{
		// Subtracts each entry's length from the scaled distance until the remainder is below the
		// current length. The compare is signed, so a negative distance stops at entry 0 and later
		// clamps to t = 0.
		c.T0 = m.ReadU32(c.A0 + 4u); /* LW */
		c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u; /* SLT */
		if (c.V0 != 0u) /* BNE */
		{
			goto L_80011600;
		}
		c.V1 = c.V1 - c.T0; /* SUBU */
		c.S0 = c.S0 + 1u; /* ADDIU */
		// If every length is used up, S0 ends equal to the count, and that index addresses the
		// entry read below.
		c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u; /* SLT */
		if (c.V0 == 0u) /* BEQ */
		{
			break;
		}
		c.A0 = c.A0 + 56u; /* ADDIU */
		// Interrupts are polled on each pass of the walk.
		Irq.Poll(c, m); 		}
		while (true);

		c.A0 = c.A0 + 56u; /* ADDIU */
		}
	L_80011600:
		if (c.T0 == 0u) /* BEQ */
		{
			c.A0 = c.V1; /* ADDU */
		}
		else
		{
		c.A0 = c.V1; /* ADDU */
		// Builds the sign-extended 64-bit value remainder << 12 in A1:A0 and the sign-extended
		// length in A3:A2 for the call at 0x80086084. Example: remainder 0x00123456 gives A1 = 0x1
		// and A0 = 0x23456000.
		c.A1 = (uint)((int)c.V1 >> 31); /* SRA */
		c.A2 = c.T0; /* ADDU */
		c.A3 = (uint)((int)c.T0 >> 31); /* SRA */
		c.A1 = c.A1 << 12; /* SLL */
		c.V0 = c.A0 >> 20; /* SRL */
		c.A1 = c.A1 | c.V0; /* OR */
		c.A0 = c.A0 << 12; /* SLL */
		// Return address 0x80011B5C for the dispatched call.
		c.RA = 2147556188u; /* LUI */
		Dispatcher.Call(c, m, 2148032644u); /* JAL */
		c.T1 = c.V0; /* ADDU */
		goto L_80011628;
		}
		c.T1 = 0u; /* ADDU */
	L_80011628:
		if ((int)c.T1 >= 0) /* BGEZ */
		{
			c.V0 = ((int)c.T1 < 4096) ? 1u : 0u; /* SLTI */
		}
		else
		{
		c.V0 = ((int)c.T1 < 4096) ? 1u : 0u; /* SLTI */
		c.T1 = 0u; /* ADDU */
		goto L_8001163C;
		}
		// On the 4096 path the shifted value is overwritten, and 4096 is widened at L_8001163C
		// instead.
		if (c.V0 != 0u) /* BNE */
		{
			c.T1 = c.T1 << 12; /* SLL */
			goto L_80011640;
		}
		c.T1 = c.T1 << 12; /* SLL */
		c.T1 = 4096u; /* ORI */
	L_8001163C:
		c.T1 = c.T1 << 12; /* SLL */
	L_80011640:
		mult(c.T1, c.T1); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.T4 = c.T8 >> 24; /* SRL */
		c.V0 = c.T9 << 8; /* SLL */
		c.T4 = c.T4 | c.V0; /* OR */
		c.T5 = (uint)((int)c.T9 >> 24); /* SRA */
		mult(c.T4, c.T1); /* MULT */
		// Entry address is S1 + 56*S0 + 4. Shifting left 3, subtracting S0 and shifting again
		// gives 7*8 = 56 bytes per entry, so S0 = 2 gives S1 + 116. Offsets below are relative to
		// it: +4..+12 hold the entry's base point and +16 its scale.
		c.T0 = c.S0 << 3; /* SLL */
		c.T0 = c.T0 - c.S0; /* SUBU */
		c.T0 = c.T0 << 3; /* SLL */
		c.T0 = c.T0 + 4u; /* ADDIU */
		c.T0 = c.S1 + c.T0; /* ADDU */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.T6 = c.T8 >> 24; /* SRL */
		c.V0 = c.T9 << 8; /* SLL */
		c.T6 = c.T6 | c.V0; /* OR */
		c.T7 = (uint)((int)c.T9 >> 24); /* SRA */
		// The x offset is (scale * (c3*t^3 + c2*t^2 + c1*t)) >> 24, with each term already shifted
		// right 24. Coefficients sit at +20/+24/+28 for x, +32/+36/+40 for y and +44/+48/+52 for
		// z.
		c.V0 = m.ReadU32(c.T0 + 20u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 24u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 28u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		// The index in S0 is no longer needed once T0 is formed, so S0 is reused for the carry. It
		// is restored from the frame on return.
		c.S0 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		// Adds two 64-bit terms as 32-bit halves. SLTU gives 1 when the low word wrapped, and that
		// carry goes into the high word. The linear term is added the same way below.
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.S0 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.S0; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.S0 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T2 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T2; /* ADDU */
		// Multiplies the 64-bit sum by the scale word, taken as unsigned with a zero upper half
		// (A3 = 0), so the third product adds nothing. Only the low 64 bits are kept, then shifted
		// right 24 and added to the base coordinate.
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T2 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T2; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 4u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2, c.A0); /* SW */
		c.V0 = m.ReadU32(c.T0 + 32u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 36u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 40u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		c.S0 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.S0 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.S0; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.S0 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T2 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T2; /* ADDU */
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T2 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T2; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 8u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2 + 4u, c.A0); /* SW */
		c.V0 = m.ReadU32(c.T0 + 44u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 48u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 52u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		// T1 (t) is reused as scratch only after its last multiply above.
		c.T1 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.T1; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T1 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T1; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.T1 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.T1; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T1 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T1; /* ADDU */
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T1 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T1; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 12u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2 + 8u, c.A0); /* SW */

		// Both paths end here: RA and S0-S4 are restored from the 48-byte frame and the frame is
		// popped.
		L_80011AAC:
		c.RA = m.ReadU32(c.SP + 44u); /* LW */
		c.S4 = m.ReadU32(c.SP + 40u); /* LW */
		c.S3 = m.ReadU32(c.SP + 36u); /* LW */
		c.S2 = m.ReadU32(c.SP + 32u); /* LW */
		c.S1 = m.ReadU32(c.SP + 28u); /* LW */
		c.S0 = m.ReadU32(c.SP + 24u); /* LW */
		c.SP = c.SP + 48u; /* ADDIU */
		return;
	}

	/// <summary>
	/// Copy-only entry: writes the first point (S1+8..16) to S2 and unwinds the same 48-byte frame.
	/// S1, S2 and the frame must already be set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011ABC(CpuContext c, IMemory m)
	{
		c.S3 = m.ReadU32(c.S1 + 8u); /* LW */
		c.S4 = m.ReadU32(c.S1 + 12u); /* LW */
		c.T8 = m.ReadU32(c.S1 + 16u); /* LW */
		m.WriteU32(c.S2, c.S3); /* SW */
		m.WriteU32(c.S2 + 4u, c.S4); /* SW */
		m.WriteU32(c.S2 + 8u, c.T8); /* SW */
		c.RA = m.ReadU32(c.SP + 44u); /* LW */
		c.S4 = m.ReadU32(c.SP + 40u); /* LW */
		c.S3 = m.ReadU32(c.SP + 36u); /* LW */
		c.S2 = m.ReadU32(c.SP + 32u); /* LW */
		c.S1 = m.ReadU32(c.SP + 28u); /* LW */
		c.S0 = m.ReadU32(c.SP + 24u); /* LW */
		c.SP = c.SP + 48u; /* ADDIU */
		return;
	}

	/// <summary>
	/// Curve-path entry: V0 must already hold 0x800B0000, because the factor is read at V0 - 29332.
	/// T0, A1, S1, S2 and the frame are as in func_80011AAC.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80011AD8(CpuContext c, IMemory m)
	{
		c.V0 = m.ReadU32(c.V0 - 29332u); /* LW */
		long mult(uint a, uint b) { long r = (long)(int)a * (int)b; c.LO = (uint)r; c.HI = (uint)(r >> 32); return r; }
		ulong multu(uint a, uint b) { ulong r = (ulong)a * b; c.LO = (uint)r; c.HI = (uint)(r >> 32); return r; }
		mult(c.T0, c.V0); /* MULT */
		c.S0 = 0u; /* ADDU */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		c.V0 = c.T8 >> 12; /* SRL */
		c.A0 = c.T9 << 20; /* SLL */
		c.V0 = c.V0 | c.A0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 12); /* SRA */
		if (c.A1 == 0u) /* BEQ */
		{
			c.V1 = c.V0; /* ADDU */
		}
		else
		{
		c.V1 = c.V0; /* ADDU */
		c.A0 = c.S1; /* ADDU */
		do
		{
		c.T0 = m.ReadU32(c.A0 + 4u); /* LW */
		c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u; /* SLT */
		if (c.V0 != 0u) /* BNE */
		{
			goto L_80011B94;
		}
		c.V1 = c.V1 - c.T0; /* SUBU */
		c.S0 = c.S0 + 1u; /* ADDIU */
		c.V0 = ((int)c.S0 < (int)c.A1) ? 1u : 0u; /* SLT */
		if (c.V0 == 0u) /* BEQ */
		{
			break;
		}
		c.A0 = c.A0 + 56u; /* ADDIU */
		Irq.Poll(c, m); 		}
		while (true);

		c.A0 = c.A0 + 56u; /* ADDIU */
		}
	L_80011B94:
		if (c.T0 == 0u) /* BEQ */
		{
			c.A0 = c.V1; /* ADDU */
		}
		else
		{
		c.A0 = c.V1; /* ADDU */
		c.A1 = (uint)((int)c.V1 >> 31); /* SRA */
		c.A2 = c.T0; /* ADDU */
		c.A3 = (uint)((int)c.T0 >> 31); /* SRA */
		c.A1 = c.A1 << 12; /* SLL */
		c.V0 = c.A0 >> 20; /* SRL */
		c.A1 = c.A1 | c.V0; /* OR */
		c.A0 = c.A0 << 12; /* SLL */
		c.RA = 2147556188u; /* LUI */
		Dispatcher.Call(c, m, 2148032644u); /* JAL */
		c.T1 = c.V0; /* ADDU */
		goto L_80011BBC;
		}
		c.T1 = 0u; /* ADDU */
	L_80011BBC:
		if ((int)c.T1 >= 0) /* BGEZ */
		{
			c.V0 = ((int)c.T1 < 4096) ? 1u : 0u; /* SLTI */
		}
		else
		{
		c.V0 = ((int)c.T1 < 4096) ? 1u : 0u; /* SLTI */
		c.T1 = 0u; /* ADDU */
		goto L_80011BD0;
		}
		if (c.V0 != 0u) /* BNE */
		{
			c.T1 = c.T1 << 12; /* SLL */
			goto L_80011BD4;
		}
		c.T1 = c.T1 << 12; /* SLL */
		c.T1 = 4096u; /* ORI */
	L_80011BD0:
		c.T1 = c.T1 << 12; /* SLL */
	L_80011BD4:
		mult(c.T1, c.T1); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.T4 = c.T8 >> 24; /* SRL */
		c.V0 = c.T9 << 8; /* SLL */
		c.T4 = c.T4 | c.V0; /* OR */
		c.T5 = (uint)((int)c.T9 >> 24); /* SRA */
		mult(c.T4, c.T1); /* MULT */
		c.T0 = c.S0 << 3; /* SLL */
		c.T0 = c.T0 - c.S0; /* SUBU */
		c.T0 = c.T0 << 3; /* SLL */
		c.T0 = c.T0 + 4u; /* ADDIU */
		c.T0 = c.S1 + c.T0; /* ADDU */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.T6 = c.T8 >> 24; /* SRL */
		c.V0 = c.T9 << 8; /* SLL */
		c.T6 = c.T6 | c.V0; /* OR */
		c.T7 = (uint)((int)c.T9 >> 24); /* SRA */
		c.V0 = m.ReadU32(c.T0 + 20u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 24u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 28u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		c.S0 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.S0 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.S0; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.S0 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T2 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T2; /* ADDU */
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T2 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T2; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 4u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2, c.A0); /* SW */
		c.V0 = m.ReadU32(c.T0 + 32u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 36u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 40u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		c.S0 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.S0 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.S0; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.S0 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.S0; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T2 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T2; /* ADDU */
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T2 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T2; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 8u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2 + 4u, c.A0); /* SW */
		c.V0 = m.ReadU32(c.T0 + 44u); /* LW */
		mult(c.V0, c.T6); /* MULT */
		c.A1 = c.HI; /* MFHI */
		c.A0 = c.LO; /* MFLO */
		c.V0 = m.ReadU32(c.T0 + 48u); /* LW */
		mult(c.V0, c.T4); /* MULT */
		c.T9 = c.HI; /* MFHI */
		c.T8 = c.LO; /* MFLO */
		m.WriteU32(c.SP + 16u, c.T8); /* SW */
		m.WriteU32(c.SP + 20u, c.T9); /* SW */
		c.V0 = m.ReadU32(c.T0 + 52u); /* LW */
		mult(c.V0, c.T1); /* MULT */
		c.A2 = m.ReadU32(c.T0 + 16u); /* LW */
		c.A3 = 0u; /* ADDU */
		c.A0 = c.A0 >> 24; /* SRL */
		c.V0 = c.A1 << 8; /* SLL */
		c.A0 = c.A0 | c.V0; /* OR */
		c.A1 = (uint)((int)c.A1 >> 24); /* SRA */
		c.V0 = c.T8 >> 24; /* SRL */
		c.T1 = c.T9 << 8; /* SLL */
		c.V0 = c.V0 | c.T1; /* OR */
		c.V1 = (uint)((int)c.T9 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T1 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T1; /* ADDU */
		c.T3 = c.HI; /* MFHI */
		c.T2 = c.LO; /* MFLO */
		c.V0 = c.T2 >> 24; /* SRL */
		c.T1 = c.T3 << 8; /* SLL */
		c.V0 = c.V0 | c.T1; /* OR */
		c.V1 = (uint)((int)c.T3 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		c.T1 = (c.A0 < c.V0) ? 1u : 0u; /* SLTU */
		c.A1 = c.A1 + c.V1; /* ADDU */
		c.A1 = c.A1 + c.T1; /* ADDU */
		multu(c.A2, c.A0); /* MULTU */
		c.V1 = c.HI; /* MFHI */
		c.V0 = c.LO; /* MFLO */
		mult(c.A2, c.A1); /* MULT */
		c.T1 = c.LO; /* MFLO */
		mult(c.A0, c.A3); /* MULT */
		c.V1 = c.V1 + c.T1; /* ADDU */
		c.A0 = c.LO; /* MFLO */
		c.V1 = c.V1 + c.A0; /* ADDU */
		c.A0 = m.ReadU32(c.T0 + 12u); /* LW */
		c.V0 = c.V0 >> 24; /* SRL */
		c.A1 = c.V1 << 8; /* SLL */
		c.V0 = c.V0 | c.A1; /* OR */
		c.V1 = (uint)((int)c.V1 >> 24); /* SRA */
		c.A0 = c.A0 + c.V0; /* ADDU */
		m.WriteU32(c.S2 + 8u, c.A0); /* SW */
		c.RA = m.ReadU32(c.SP + 44u); /* LW */
		c.S4 = m.ReadU32(c.SP + 40u); /* LW */
		c.S3 = m.ReadU32(c.SP + 36u); /* LW */
		c.S2 = m.ReadU32(c.SP + 32u); /* LW */
		c.S1 = m.ReadU32(c.SP + 28u); /* LW */
		c.S0 = m.ReadU32(c.SP + 24u); /* LW */
		c.SP = c.SP + 48u; /* ADDIU */
		return;
	}
}
