/*
 * Each routine works on records in emulated memory through the CPU register context. Arguments and
 * results travel in the A and V registers. Saved registers and RA are spilled to a frame carved
 * from SP and restored before return. Other routines are reached through Dispatcher.Call once RA
 * holds the return address. Several routines copy a caller's record to the stack, negate fields,
 * pass the copy to a dispatched routine along with the word stored 46388+16 bytes past A0, and
 * then undo the negation; entry_80028900 packs its arguments into such a record and hands it to
 * entry_80028830.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2 {
    /// <summary>
    /// Copies the three words at A2 into a frame-local vector and negates the third word of the
    /// copy. It then dispatches with A0 replaced by the word at A0+46388+16 and A2 pointing at the
    /// copy. A1 passes through unchanged, V0 is whatever the callee leaves, and the caller's vector
    /// is not written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800287DC(CpuContext c, IMemory m) {
	c.SP = c.SP - 40u;
	m.WriteU32(c.SP + 32u, c.RA);
	c.V1 = m.ReadU32(c.A2);
	c.A3 = m.ReadU32(c.A2 + 4u);
	c.T0 = m.ReadU32(c.A2 + 8u);
	m.WriteU32(c.SP + 16u, c.V1);
	m.WriteU32(c.SP + 20u, c.A3);
	m.WriteU32(c.SP + 24u, c.T0);
	c.V0 = m.ReadU32(c.SP + 24u);
	// Negation is two's complement on the unsigned register, so 5 becomes 0xFFFFFFFB and
	// 0x80000000 stays as it is.
	c.V0 = 0u - c.V0;
	m.WriteU32(c.SP + 24u, c.V0);
	c.V0 = 46388u;
	c.A0 = c.A0 + c.V0;
	c.A0 = m.ReadU32(c.A0 + 16u);
	c.A2 = c.SP + 16u;
	c.RA = 2147649568u;
	Dispatcher.Call(c, m, 2147648404u);
	c.RA = m.ReadU32(c.SP + 32u);
	c.SP = c.SP + 40u;
	return;
    }
    /// <summary>
    /// Updates the six-word record at A1 in place by making two dispatched calls on a stack copy.
    /// The word at offset 16 is negated for the calls and negated again before the copy-back. The
    /// 16-bit field at offset 4 is replaced by the low half of the first call's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028830(CpuContext c, IMemory m) {
	c.SP = c.SP - 56u;
	m.WriteU32(c.SP + 44u, c.S1);
	// The record address is kept in S1, whose caller value is saved first, because the calls
	// overwrite A1 and the write-back still needs the address.
	c.S1 = c.A1;
	m.WriteU32(c.SP + 48u, c.RA);
	m.WriteU32(c.SP + 40u, c.S0);
	c.V1 = m.ReadU32(c.S1);
	c.A3 = m.ReadU32(c.S1 + 4u);
	c.T0 = m.ReadU32(c.S1 + 8u);
	c.T1 = m.ReadU32(c.S1 + 12u);
	m.WriteU32(c.SP + 16u, c.V1);
	m.WriteU32(c.SP + 20u, c.A3);
	m.WriteU32(c.SP + 24u, c.T0);
	m.WriteU32(c.SP + 28u, c.T1);
	c.V1 = m.ReadU32(c.S1 + 16u);
	c.A3 = m.ReadU32(c.S1 + 20u);
	m.WriteU32(c.SP + 32u, c.V1);
	m.WriteU32(c.SP + 36u, c.A3);
	c.V0 = m.ReadU32(c.SP + 32u);
	// The first call gets this 16-bit field in A1 and the copy from offset 8 onward in A2.
	c.A1 = (uint)m.ReadU16(c.SP + 20u);
	c.V0 = 0u - c.V0;
	m.WriteU32(c.SP + 32u, c.V0);
	c.V0 = 46388u;
	// S0 keeps the adjusted base so the table word can be reloaded for the second call, since the
	// first call may have changed A0.
	c.S0 = c.A0 + c.V0;
	c.A0 = m.ReadU32(c.S0 + 16u);
	c.A2 = c.SP + 24u;
	c.RA = 2147649688u;
	Dispatcher.Call(c, m, 2147648404u);
	// Only the low 16 bits of the result are kept, both as the second call's A1 and as the new
	// halfword in the copy.
	c.A1 = c.V0 & 65535u;
	m.WriteU16(c.SP + 20u, (ushort)(c.V0 >> 0));
	c.A0 = m.ReadU32(c.S0 + 16u);
	c.A2 = c.SP + 16u;
	c.RA = 2147649708u;
	Dispatcher.Call(c, m, 2147648624u);
	// Undoes the earlier negation; if a callee wrote this slot, the written value comes back
	// negated.
	c.V0 = m.ReadU32(c.SP + 32u);
	c.V0 = 0u - c.V0;
	m.WriteU32(c.SP + 32u, c.V0);
	c.V1 = m.ReadU32(c.SP + 16u);
	c.A3 = m.ReadU32(c.SP + 20u);
	c.T0 = m.ReadU32(c.SP + 24u);
	c.T1 = m.ReadU32(c.SP + 28u);
	// The whole 24-byte copy, including anything the callees changed, overwrites the caller's
	// record.
	m.WriteU32(c.S1, c.V1);
	m.WriteU32(c.S1 + 4u, c.A3);
	m.WriteU32(c.S1 + 8u, c.T0);
	m.WriteU32(c.S1 + 12u, c.T1);
	c.V1 = m.ReadU32(c.SP + 32u);
	c.A3 = m.ReadU32(c.SP + 36u);
	m.WriteU32(c.S1 + 16u, c.V1);
	m.WriteU32(c.S1 + 20u, c.A3);
	c.RA = m.ReadU32(c.SP + 48u);
	c.S1 = m.ReadU32(c.SP + 44u);
	c.S0 = m.ReadU32(c.SP + 40u);
	c.SP = c.SP + 56u;
	return;
    }
    /// <summary>
    /// Builds a record from three arguments and the 16-bit value at the fifth argument's pointer,
    /// then runs entry_80028830 on it. It stores the updated 16-bit value back through the pointer
    /// and returns a scaled-down word in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028900(CpuContext c, IMemory m) {
	c.SP = c.SP - 48u;
	// A1, A2 and A3 are multiplied by 16. A3 goes to record offset 12 and A2 to offset 16, so
	// these two are stored in the opposite order to the arguments.
	c.A1 = c.A1 << 4;
	m.WriteU32(c.SP + 40u, c.S0);
	// The fifth argument lies 16 bytes above the caller's SP, which is 64 bytes past the new SP
	// after the 48-byte frame.
	c.S0 = m.ReadU32(c.SP + 64u);
	c.A3 = c.A3 << 4;
	m.WriteU32(c.SP + 44u, c.RA);
	c.V0 = (uint)m.ReadU16(c.S0);
	c.A2 = c.A2 << 4;
	m.WriteU32(c.SP + 24u, c.A1);
	c.A1 = c.SP + 16u;
	m.WriteU32(c.SP + 28u, c.A3);
	m.WriteU32(c.SP + 32u, c.A2);
	m.WriteU16(c.SP + 20u, (ushort)(c.V0 >> 0));
	c.RA = 2147649848u;
	Dispatcher.Call(c, m, 2147649584u);
	c.V0 = (uint)m.ReadU16(c.SP + 20u);
	c.V1 = 2147418112u;
	// The halfword is zero-extended and stored as a full 32-bit word, so all four bytes at the
	// pointer are written.
	m.WriteU32(c.S0, c.V0);
	c.V0 = m.ReadU32(c.SP + 36u);
	// This forms 0x7FFFFFFF. That value is returned unchanged; any other value is divided by 16
	// with an arithmetic shift that rounds down, so 160 gives 10 and -40 gives -3.
	c.V1 = c.V1 | 65535u;
	if (c.V0 != c.V1) {
		c.V0 = (uint)((int)c.V0 >> (int)4u);
	}
	c.RA = m.ReadU32(c.SP + 44u);
	c.S0 = m.ReadU32(c.SP + 40u);
	c.SP = c.SP + 48u;
	return;
    }
    /// <summary>
    /// Works on a stack copy of the 176-byte block at A2, made of four 44-byte entries, and writes
    /// the copy back at the end. Starting from node A1 of the table reached through A0, it follows
    /// the links at offsets 4 and 8 for at most eight steps. It passes each node with the copy to
    /// one dispatched routine and keeps a running distance for each direction.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028968(CpuContext c, IMemory m) {
	c.SP = c.SP - 224u;
	c.T0 = c.A1;
	m.WriteU32(c.SP + 216u, c.S6);
	c.S6 = c.A2;
	c.V1 = c.SP + 16u;
	c.V0 = c.S6;
	c.A1 = c.S6 + 176u;
	m.WriteU32(c.SP + 220u, c.RA);
	m.WriteU32(c.SP + 212u, c.S5);
	m.WriteU32(c.SP + 208u, c.S4);
	m.WriteU32(c.SP + 204u, c.S3);
	m.WriteU32(c.SP + 200u, c.S2);
	m.WriteU32(c.SP + 196u, c.S1);
	m.WriteU32(c.SP + 192u, c.S0);
	while (true) {
		c.T1 = m.ReadU32(c.V0);
		c.T2 = m.ReadU32(c.V0 + 4u);
		c.T3 = m.ReadU32(c.V0 + 8u);
		c.T4 = m.ReadU32(c.V0 + 12u);
		m.WriteU32(c.V1, c.T1);
		m.WriteU32(c.V1 + 4u, c.T2);
		m.WriteU32(c.V1 + 8u, c.T3);
		m.WriteU32(c.V1 + 12u, c.T4);
		c.V0 = c.V0 + 16u;
		if (c.V0 == c.A1) {
			break;
		}
		c.V1 = c.V1 + 16u;
		// Polls interrupts on every pass that continues, so long loops still let the interrupt
		// layer run.
		Irq.Poll(c, m);
	}
	c.V1 = c.V1 + 16u;
	c.A2 = 0u;
	c.A3 = 4096u;
	c.A1 = c.SP + 16u;
	// For each of the four entries, negates the words at offsets 4 and 16 and sets offset 24 to
	// 4096. The negations are undone after the walk; the 4096 is not.
	while (true) {
		c.V0 = m.ReadU32(c.A1 + 4u);
		c.V1 = m.ReadU32(c.A1 + 16u);
		c.A2 = c.A2 + 1u;
		m.WriteU32(c.A1 + 24u, c.A3);
		c.V0 = 0u - c.V0;
		c.V1 = 0u - c.V1;
		m.WriteU32(c.A1 + 4u, c.V0);
		m.WriteU32(c.A1 + 16u, c.V1);
		c.V0 = ((int)c.A2 < (int)4) ? 1u : 0u;
		if (c.V0 == 0u) {
			break;
		}
		c.A1 = c.A1 + 44u;
		Irq.Poll(c, m);
	}
	c.A1 = c.A1 + 44u;
	c.A1 = c.SP + 16u;
	c.S4 = 0u;
	c.S3 = c.S4;
	c.S2 = c.S4;
	// S5 becomes 0xFFFFF. A direction stops stepping once its sum exceeds this limit under a
	// signed compare made before the step.
	c.S5 = 983040u;
	c.V0 = 46388u;
	c.V0 = c.A0 + c.V0;
	c.V0 = m.ReadU32(c.V0 + 16u);
	// The index is scaled by 4 to select a table word, and the node address is read 12 bytes past
	// it.
	c.V1 = c.T0 << 2;
	c.V0 = c.V0 + c.V1;
	c.S0 = m.ReadU32(c.V0 + 12u);
	c.S5 = c.S5 | 65535u;
	c.A0 = c.S0;
	c.RA = 2147650108u;
	Dispatcher.Call(c, m, 2147647428u);
	c.S1 = m.ReadU32(c.S0 + 4u);
	c.S0 = m.ReadU32(c.S0 + 8u);
	while (true) {
		// S2 caps the walk at eight passes. V1 stays 1 only when both directions were skipped,
		// which ends the walk early.
		c.V0 = ((int)c.S2 < (int)8) ? 1u : 0u;
		if (c.V0 == 0u) {
			c.V0 = ((int)c.S5 < (int)c.S4) ? 1u : 0u;
			break;
		}
		c.V0 = ((int)c.S5 < (int)c.S4) ? 1u : 0u;
		if (c.V0 != 0u) {
			c.V1 = 1u;
		} else {
			c.V1 = 1u;
			c.A0 = c.S1;
			c.A1 = c.SP + 16u;
			c.RA = 2147650148u;
			Dispatcher.Call(c, m, 2147647428u);
			// After the node is processed, S1 moves along its offset-4 link. The gap between the
			// old and new node is measured from the words at offsets 24, 28 and 32.
			c.T0 = c.S1;
			c.S1 = m.ReadU32(c.T0 + 4u);
			c.V0 = m.ReadU32(c.T0 + 24u);
			c.V1 = m.ReadU32(c.S1 + 24u);
			c.A3 = c.V1 - c.V0;
			c.V0 = c.S1 + 24u;
			c.V1 = c.T0 + 24u;
			c.A2 = m.ReadU32(c.V0 + 4u);
			c.A0 = m.ReadU32(c.V1 + 4u);
			c.A1 = m.ReadU32(c.V0 + 8u);
			c.V0 = m.ReadU32(c.V1 + 8u);
			c.A2 = c.A2 - c.A0;
			if ((int)c.A3 >= (int)0) {
				c.V0 = c.A1 - c.V0;
			} else {
				c.V0 = c.A1 - c.V0;
				c.A3 = 0u - c.A3;
			}
			if ((int)c.A2 >= (int)0) {
				c.V1 = c.V0;
			} else {
				c.V1 = c.V0;
				c.A2 = 0u - c.A2;
			}
			if ((int)c.V1 >= (int)0) {
				c.V0 = (c.A3 < c.A2) ? 1u : 0u;
			} else {
				c.V0 = (c.A3 < c.A2) ? 1u : 0u;
				c.V1 = 0u - c.V1;
			}
			// These three compare-and-swap steps sort the absolute differences so that A3 is the
			// largest and V1 the smallest.
			if (c.V0 == 0u) {
				c.V0 = c.A3;
			} else {
				c.V0 = c.A3;
				c.A3 = c.A2;
				c.A2 = c.V0;
			}
			c.V0 = (c.A3 < c.V1) ? 1u : 0u;
			if (c.V0 == 0u) {
				c.V0 = c.A3;
			} else {
				c.V0 = c.A3;
				c.A3 = c.V1;
				c.V1 = c.V0;
			}
			c.V0 = (c.A2 < c.V1) ? 1u : 0u;
			if (c.V0 == 0u) {
				c.V0 = c.A2;
			} else {
				c.V0 = c.A2;
				c.A2 = c.V1;
				c.V1 = c.V0;
			}
			// Estimates length as largest + middle/2 + smallest/4 without a square root. For
			// example, differences of 30, -100 and 8 sort to 100, 30 and 8, giving 100+15+2 = 117.
			c.V0 = c.A2 >> 1;
			c.V0 = c.A3 + c.V0;
			c.V1 = c.V1 >> 2;
			c.V0 = c.V0 + c.V1;
			c.S4 = c.S4 + c.V0;
			c.V1 = 0u;
		}
		// Does the same for the other direction: S0 is processed, then replaced by its offset-8
		// link, and the gap goes into S3.
		c.V0 = ((int)c.S5 < (int)c.S3) ? 1u : 0u;
		if (c.V0 != 0u) {
			c.A0 = c.S0;
		} else {
			c.A0 = c.S0;
			c.A1 = c.SP + 16u;
			c.RA = 2147650336u;
			Dispatcher.Call(c, m, 2147647428u);
			c.T0 = m.ReadU32(c.S0 + 8u);
			c.V1 = m.ReadU32(c.S0 + 24u);
			c.V0 = m.ReadU32(c.T0 + 24u);
			c.A3 = c.V1 - c.V0;
			c.V0 = c.S0 + 24u;
			c.V1 = c.T0 + 24u;
			c.A2 = m.ReadU32(c.V0 + 4u);
			c.A0 = m.ReadU32(c.V1 + 4u);
			c.A1 = m.ReadU32(c.V0 + 8u);
			c.V0 = m.ReadU32(c.V1 + 8u);
			c.A2 = c.A2 - c.A0;
			if ((int)c.A3 >= (int)0) {
				c.V0 = c.A1 - c.V0;
			} else {
				c.V0 = c.A1 - c.V0;
				c.A3 = 0u - c.A3;
			}
			if ((int)c.A2 >= (int)0) {
				c.V1 = c.V0;
			} else {
				c.V1 = c.V0;
				c.A2 = 0u - c.A2;
			}
			if ((int)c.V1 >= (int)0) {
				c.V0 = (c.A3 < c.A2) ? 1u : 0u;
			} else {
				c.V0 = (c.A3 < c.A2) ? 1u : 0u;
				c.V1 = 0u - c.V1;
			}
			if (c.V0 == 0u) {
				c.V0 = c.A3;
			} else {
				c.V0 = c.A3;
				c.A3 = c.A2;
				c.A2 = c.V0;
			}
			c.V0 = (c.A3 < c.V1) ? 1u : 0u;
			if (c.V0 == 0u) {
				c.V0 = c.A3;
			} else {
				c.V0 = c.A3;
				c.A3 = c.V1;
				c.V1 = c.V0;
			}
			c.V0 = (c.A2 < c.V1) ? 1u : 0u;
			if (c.V0 == 0u) {
				c.V0 = c.A2;
			} else {
				c.V0 = c.A2;
				c.A2 = c.V1;
				c.V1 = c.V0;
			}
			c.V0 = c.A2 >> 1;
			c.V0 = c.A3 + c.V0;
			c.V1 = c.V1 >> 2;
			c.V0 = c.V0 + c.V1;
			c.S3 = c.S3 + c.V0;
			c.S0 = c.T0;
			c.V1 = 0u;
		}
		if (c.V1 != 0u) {
			c.S2 = c.S2 + 1u;
			break;
		}
		c.S2 = c.S2 + 1u;
		Irq.Poll(c, m);
	}
	c.A1 = 0u;
	c.A0 = c.SP + 16u;
	// Undoes the negation at offsets 4 and 16 and also negates the 16-bit field at offset 30,
	// which the first pass left alone.
	while (true) {
		c.A1 = c.A1 + 1u;
		c.V0 = m.ReadU32(c.A0 + 4u);
		c.V1 = (uint)m.ReadU16(c.A0 + 30u);
		c.V0 = 0u - c.V0;
		m.WriteU32(c.A0 + 4u, c.V0);
		c.V0 = m.ReadU32(c.A0 + 16u);
		c.V1 = 0u - c.V1;
		m.WriteU16(c.A0 + 30u, (ushort)(c.V1 >> 0));
		c.V0 = 0u - c.V0;
		m.WriteU32(c.A0 + 16u, c.V0);
		c.V0 = ((int)c.A1 < (int)4) ? 1u : 0u;
		if (c.V0 == 0u) {
			break;
		}
		c.A0 = c.A0 + 44u;
		Irq.Poll(c, m);
	}
	c.A0 = c.A0 + 44u;
	c.A2 = c.S6;
	c.V0 = c.SP + 16u;
	c.V1 = c.SP + 192u;
	// The caller's block changes only here, when all 176 bytes are copied back.
	while (true) {
		c.T1 = m.ReadU32(c.V0);
		c.T2 = m.ReadU32(c.V0 + 4u);
		c.T3 = m.ReadU32(c.V0 + 8u);
		c.T4 = m.ReadU32(c.V0 + 12u);
		m.WriteU32(c.A2, c.T1);
		m.WriteU32(c.A2 + 4u, c.T2);
		m.WriteU32(c.A2 + 8u, c.T3);
		m.WriteU32(c.A2 + 12u, c.T4);
		c.V0 = c.V0 + 16u;
		if (c.V0 == c.V1) {
			break;
		}
		c.A2 = c.A2 + 16u;
		Irq.Poll(c, m);
	}
	c.A2 = c.A2 + 16u;
	c.RA = m.ReadU32(c.SP + 220u);
	c.S6 = m.ReadU32(c.SP + 216u);
	c.S5 = m.ReadU32(c.SP + 212u);
	c.S4 = m.ReadU32(c.SP + 208u);
	c.S3 = m.ReadU32(c.SP + 204u);
	c.S2 = m.ReadU32(c.SP + 200u);
	c.S1 = m.ReadU32(c.SP + 196u);
	c.S0 = m.ReadU32(c.SP + 192u);
	c.SP = c.SP + 224u;
	return;
    }
    /// <summary>
    /// Behaves like entry_800287DC and differs only in the dispatch target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028C6C(CpuContext c, IMemory m) {
	c.SP = c.SP - 40u;
	m.WriteU32(c.SP + 32u, c.RA);
	c.V1 = m.ReadU32(c.A2);
	c.A3 = m.ReadU32(c.A2 + 4u);
	c.T0 = m.ReadU32(c.A2 + 8u);
	m.WriteU32(c.SP + 16u, c.V1);
	m.WriteU32(c.SP + 20u, c.A3);
	m.WriteU32(c.SP + 24u, c.T0);
	c.V0 = m.ReadU32(c.SP + 24u);
	c.V0 = 0u - c.V0;
	m.WriteU32(c.SP + 24u, c.V0);
	c.V0 = 46388u;
	c.A0 = c.A0 + c.V0;
	c.A0 = m.ReadU32(c.A0 + 16u);
	c.A2 = c.SP + 16u;
	c.RA = 2147650736u;
	Dispatcher.Call(c, m, 2147648904u);
	c.RA = m.ReadU32(c.SP + 32u);
	c.SP = c.SP + 40u;
	return;
    }
    /// <summary>
    /// Reserves a 51392-byte frame and passes its buffer at SP+16, together with 8, to a dispatched
    /// routine. It then copies one 6421-byte record from that buffer to a fixed address, choosing
    /// the record by a byte read from another fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80028CC0(CpuContext c, IMemory m) {
	c.T4 = 51392u;
	c.SP = c.SP - c.T4;
	c.T5 = c.T4 + c.SP;
	c.A0 = 8u;
	// T5 holds the frame top, and RA is saved 8 bytes below it.
	m.WriteU32(c.T5 - 8u, c.RA);
	c.A1 = c.SP + 16u;
	c.RA = 2147650780u;
	Dispatcher.Call(c, m, 2147866784u);
	c.A0 = 2149318656u;
	c.V0 = 2149384192u;
	c.V1 = (uint)m.ReadU8(c.V0 - 26400u);
	c.A0 = c.A0 + 27728u;
	// The shift-and-add chain multiplies the byte by 6421, passing through 3, 25, 401 and 1605
	// times the byte. For example, index 2 selects buffer offset 12842.
	c.V0 = c.V1 << 1;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 3;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 4;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 + c.V1;
	c.V1 = c.SP + 16u;
	c.V1 = c.V1 + c.V0;
	// When source and destination are both 4-byte aligned, plain word accesses are used; otherwise
	// left/right partial-word pairs handle any alignment.
	c.V0 = c.V1 | c.A0;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u) {
		// Either path copies 6416 bytes as 401 chunks of 16; the last 5 bytes follow after the
		// branch.
		c.V0 = c.V1 + 6416u;
		while (true) {
			c.A2 = m.ReadU32(c.V1);
			c.A3 = m.ReadU32(c.V1 + 4u);
			c.T0 = m.ReadU32(c.V1 + 8u);
			c.T1 = m.ReadU32(c.V1 + 12u);
			m.WriteU32(c.A0, c.A2);
			m.WriteU32(c.A0 + 4u, c.A3);
			m.WriteU32(c.A0 + 8u, c.T0);
			m.WriteU32(c.A0 + 12u, c.T1);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0) {
				break;
			}
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
		c.A0 = c.A0 + 16u;
		// T4 is set again because the dispatched call may have changed it, and the frame release
		// needs it.
		c.T4 = 51392u;
	} else {
		c.V0 = c.V1 + 6416u;
		while (true) {
			c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
			c.A2 = m.ReadWordRight(c.A2, c.V1 + 0u);
			c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
			c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
			c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
			c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
			c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
			c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
			m.WriteWordLeft(c.A0 + 3u, c.A2);
			m.WriteWordRight(c.A0 + 0u, c.A2);
			m.WriteWordLeft(c.A0 + 7u, c.A3);
			m.WriteWordRight(c.A0 + 4u, c.A3);
			m.WriteWordLeft(c.A0 + 11u, c.T0);
			m.WriteWordRight(c.A0 + 8u, c.T0);
			m.WriteWordLeft(c.A0 + 15u, c.T1);
			m.WriteWordRight(c.A0 + 12u, c.T1);
			c.V1 = c.V1 + 16u;
			if (c.V1 == c.V0) {
				break;
			}
			c.A0 = c.A0 + 16u;
			Irq.Poll(c, m);
		}
		c.A0 = c.A0 + 16u;
		c.T4 = 51392u;
	}
	c.T5 = c.T4 + c.SP;
	// The tail copies one more word and a single byte, which brings the total to 6421.
	c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
	c.A2 = m.ReadWordRight(c.A2, c.V1 + 0u);
	c.A3 = (uint)((sbyte)m.ReadU8(c.V1 + 4u));
	m.WriteWordLeft(c.A0 + 3u, c.A2);
	m.WriteWordRight(c.A0 + 0u, c.A2);
	m.WriteU8(c.A0 + 4u, (byte)(c.A3 >> 0));
	c.RA = m.ReadU32(c.T5 - 8u);
	c.SP = c.SP + c.T4;
	return;
    }
}
