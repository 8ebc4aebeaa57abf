/*
 * Runs a guest routine on the emulated CPU that copies two memory regions, and each of the five
 * methods enters that same sequence at a later step so a dispatch can resume it partway through.
 * The full sequence calls the routine at 2147866576, then copies 49152 bytes from the address in
 * S0 to 2149463536. It then reads a word 20 bytes into that copy, rounds it down to a multiple of
 * 2048, and uses it as an offset to move 573440 bytes down onto 2148177872. Finally it calls the
 * routine at 2147549736 with A0 just past the moved data. Every copy runs in 16-byte blocks,
 * chooses whole-word or byte-merging access from the alignment of both pointers, and polls
 * interrupts between blocks. All state lives in the CpuContext registers and IMemory, so a later
 * entry point depends on the caller having set the registers that the skipped steps would have
 * produced.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
	/// <summary>
	/// Full entry: saves RA, makes the first call, then does both copies and the final call. S0
	/// must hold the first copy's source, and the frame slot at SP+16 must already hold the S0
	/// value that is restored on exit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_800102F8(CpuContext c, IMemory m) {
		// RA is kept in the frame because both Dispatcher.Call steps overwrite it; it is read back
		// just before returning.
		m.WriteU32(c.SP + 20u, c.RA);
		c.A1 = 0u;
		// RA is loaded with the return address before the call, as the guest call instruction
		// would, so the callee's return lands after this point.
		c.RA = 2147549956u;
		Dispatcher.Call(c, m, 2147866576u);
		c.V0 = 2149449728u;
		// Destination of the first copy: 2149449728 + 13808 = 2149463536.
		c.V1 = c.V0 + 13808u;
		// OR-ing source and destination and masking with 3 gives zero only when both are 4-byte
		// aligned; for example, an S0 ending in binary 10 gives 2, so the byte-merging path runs
		// instead.
		c.V0 = c.S0 | c.V1;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			// End marker is source + 49152, so the loop runs 49152 / 16 = 3072 blocks; because it
			// stops on equality, the length must stay a multiple of 16.
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				// All four words of a block are read into A3, T0, T1 and T2 before any is written.
				c.A3 = m.ReadU32(c.S0 + 0u);
				c.T0 = m.ReadU32(c.S0 + 4u);
				c.T1 = m.ReadU32(c.S0 + 8u);
				c.T2 = m.ReadU32(c.S0 + 12u);
				m.WriteU32(c.V1 + 0u, c.A3);
				m.WriteU32(c.V1 + 4u, c.T0);
				m.WriteU32(c.V1 + 8u, c.T1);
				m.WriteU32(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				// The end test comes before V1 advances, so on exit V1 still points at the last
				// block written.
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				// Lets pending interrupts run after every block except the last, so a long copy
				// does not hold them off.
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				// Each Left/Right pair fills one register from four bytes at any alignment; each
				// call merges only part of the bytes into the value passed in, so both calls of a
				// pair are needed for a full word.
				c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.S0);
				c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
				// Stores mirror the loads: each Left/Right pair writes all four bytes of a
				// register to a possibly unaligned destination.
				m.WriteWordLeft(c.V1 + 3u, c.A3);
				m.WriteWordRight(c.V1, c.A3);
				m.WriteWordLeft(c.V1 + 7u, c.T0);
				m.WriteWordRight(c.V1 + 4u, c.T0);
				m.WriteWordLeft(c.V1 + 11u, c.T1);
				m.WriteWordRight(c.V1 + 8u, c.T1);
				m.WriteWordLeft(c.V1 + 15u, c.T2);
				m.WriteWordRight(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.V1 = c.V1 + 16u;
		c.V0 = 2148204544u;
		c.V0 = c.V0 - 26672u;
		// Destination of the second copy: 2148204544 - 26672 = 2148177872, a multiple of 4.
		c.A0 = c.V0;
		c.V0 = 2149449728u;
		// The address 2149449728 + 13828 lies 20 bytes past the first copy's destination, so this
		// word is the one just copied from offset 20 of the S0 region.
		c.V0 = m.ReadU32(c.V0 + 13828u);
		c.V1 = 4294965248u;
		// Masking with 4294965248 clears the low 11 bits, rounding down to a multiple of 2048; for
		// example, 5000 becomes 4096.
		c.V0 = c.V0 & c.V1;
		// The source sits that offset above the destination. Reading forward block by block
		// therefore reads each byte before any later write can reach it, and an offset of 0 copies
		// the region onto itself.
		c.V1 = c.V0 + c.A0;
		c.V0 = c.V1 | c.A0;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			// Length is 524288 | 49152 = 573440 bytes, which is 35840 blocks of 16.
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.V1 + 0u);
				c.T0 = m.ReadU32(c.V1 + 4u);
				c.T1 = m.ReadU32(c.V1 + 8u);
				c.T2 = m.ReadU32(c.V1 + 12u);
				m.WriteU32(c.A0 + 0u, c.A3);
				m.WriteU32(c.A0 + 4u, c.T0);
				m.WriteU32(c.A0 + 8u, c.T1);
				m.WriteU32(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				// As in the first copy, A0 stops on the last destination block, not past it.
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.V1);
				c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
				m.WriteWordLeft(c.A0 + 3u, c.A3);
				m.WriteWordRight(c.A0, c.A3);
				m.WriteWordLeft(c.A0 + 7u, c.T0);
				m.WriteWordRight(c.A0 + 4u, c.T0);
				m.WriteWordLeft(c.A0 + 11u, c.T1);
				m.WriteWordRight(c.A0 + 8u, c.T1);
				m.WriteWordLeft(c.A0 + 15u, c.T2);
				m.WriteWordRight(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		}
		// A0 becomes one past the end of the moved data, 2148177872 + 573440 = 2148751312, and is
		// the pointer argument for the routine called next.
		c.A0 = c.A0 + 16u;
		c.RA = 2147550316u;
		Dispatcher.Call(c, m, 2147549736u);
		// Epilogue: RA and S0 come back from offsets 20 and 16 of the 24-byte frame, and then SP
		// moves up past it.
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	
	/// <summary>
	/// Same sequence but without storing RA, so the slot at SP+20 must already hold the return
	/// address when entry happens here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_800102FC(CpuContext c, IMemory m) {
		c.A1 = 0u;
		c.RA = 2147549956u;
		// Only A1 is set before this call; A0 and S0 are whatever the caller left, and S0 is then
		// used as the copy source.
		Dispatcher.Call(c, m, 2147866576u);
		c.V0 = 2149449728u;
		c.V1 = c.V0 + 13808u;
		c.V0 = c.S0 | c.V1;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.S0 + 0u);
				c.T0 = m.ReadU32(c.S0 + 4u);
				c.T1 = m.ReadU32(c.S0 + 8u);
				c.T2 = m.ReadU32(c.S0 + 12u);
				m.WriteU32(c.V1 + 0u, c.A3);
				m.WriteU32(c.V1 + 4u, c.T0);
				m.WriteU32(c.V1 + 8u, c.T1);
				m.WriteU32(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.S0);
				c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
				m.WriteWordLeft(c.V1 + 3u, c.A3);
				m.WriteWordRight(c.V1, c.A3);
				m.WriteWordLeft(c.V1 + 7u, c.T0);
				m.WriteWordRight(c.V1 + 4u, c.T0);
				m.WriteWordLeft(c.V1 + 11u, c.T1);
				m.WriteWordRight(c.V1 + 8u, c.T1);
				m.WriteWordLeft(c.V1 + 15u, c.T2);
				m.WriteWordRight(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.V1 = c.V1 + 16u;
		c.V0 = 2148204544u;
		c.V0 = c.V0 - 26672u;
		c.A0 = c.V0;
		c.V0 = 2149449728u;
		// The word read here depends on the first copy having just filled this area, so the two
		// copies cannot be reordered.
		c.V0 = m.ReadU32(c.V0 + 13828u);
		c.V1 = 4294965248u;
		c.V0 = c.V0 & c.V1;
		c.V1 = c.V0 + c.A0;
		c.V0 = c.V1 | c.A0;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.V1 + 0u);
				c.T0 = m.ReadU32(c.V1 + 4u);
				c.T1 = m.ReadU32(c.V1 + 8u);
				c.T2 = m.ReadU32(c.V1 + 12u);
				m.WriteU32(c.A0 + 0u, c.A3);
				m.WriteU32(c.A0 + 4u, c.T0);
				m.WriteU32(c.A0 + 8u, c.T1);
				m.WriteU32(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.V1);
				c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
				m.WriteWordLeft(c.A0 + 3u, c.A3);
				m.WriteWordRight(c.A0, c.A3);
				m.WriteWordLeft(c.A0 + 7u, c.T0);
				m.WriteWordRight(c.A0 + 4u, c.T0);
				m.WriteWordLeft(c.A0 + 11u, c.T1);
				m.WriteWordRight(c.A0 + 8u, c.T1);
				m.WriteWordLeft(c.A0 + 15u, c.T2);
				m.WriteWordRight(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.A0 = c.A0 + 16u;
		c.RA = 2147550316u;
		Dispatcher.Call(c, m, 2147549736u);
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	
	/// <summary>
	/// Skips the first call too and begins with A1 cleared, so S0 must already hold the first
	/// copy's source.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_80010300(CpuContext c, IMemory m) {
		c.A1 = 0u;
		c.V0 = 2149449728u;
		c.V1 = c.V0 + 13808u;
		c.V0 = c.S0 | c.V1;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			c.V0 = 49152u;
			// Example: S0 = 2148000000 gives an end marker of 2148049152, and the loop stops when
			// S0 reaches it.
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.S0 + 0u);
				c.T0 = m.ReadU32(c.S0 + 4u);
				c.T1 = m.ReadU32(c.S0 + 8u);
				c.T2 = m.ReadU32(c.S0 + 12u);
				m.WriteU32(c.V1 + 0u, c.A3);
				m.WriteU32(c.V1 + 4u, c.T0);
				m.WriteU32(c.V1 + 8u, c.T1);
				m.WriteU32(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.S0);
				c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
				m.WriteWordLeft(c.V1 + 3u, c.A3);
				m.WriteWordRight(c.V1, c.A3);
				m.WriteWordLeft(c.V1 + 7u, c.T0);
				m.WriteWordRight(c.V1 + 4u, c.T0);
				m.WriteWordLeft(c.V1 + 11u, c.T1);
				m.WriteWordRight(c.V1 + 8u, c.T1);
				m.WriteWordLeft(c.V1 + 15u, c.T2);
				m.WriteWordRight(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.V1 = c.V1 + 16u;
		c.V0 = 2148204544u;
		c.V0 = c.V0 - 26672u;
		c.A0 = c.V0;
		c.V0 = 2149449728u;
		// Same offset word as in the fuller entry points, taken from the data this method has just
		// copied.
		c.V0 = m.ReadU32(c.V0 + 13828u);
		c.V1 = 4294965248u;
		c.V0 = c.V0 & c.V1;
		c.V1 = c.V0 + c.A0;
		c.V0 = c.V1 | c.A0;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			// 524288 | 49152 is used rather than a sum; the bits do not overlap, so both give
			// 573440.
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.V1 + 0u);
				c.T0 = m.ReadU32(c.V1 + 4u);
				c.T1 = m.ReadU32(c.V1 + 8u);
				c.T2 = m.ReadU32(c.V1 + 12u);
				m.WriteU32(c.A0 + 0u, c.A3);
				m.WriteU32(c.A0 + 4u, c.T0);
				m.WriteU32(c.A0 + 8u, c.T1);
				m.WriteU32(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.V1);
				c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
				m.WriteWordLeft(c.A0 + 3u, c.A3);
				m.WriteWordRight(c.A0, c.A3);
				m.WriteWordLeft(c.A0 + 7u, c.T0);
				m.WriteWordRight(c.A0 + 4u, c.T0);
				m.WriteWordLeft(c.A0 + 11u, c.T1);
				m.WriteWordRight(c.A0 + 8u, c.T1);
				m.WriteWordLeft(c.A0 + 15u, c.T2);
				m.WriteWordRight(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.A0 = c.A0 + 16u;
		c.RA = 2147550316u;
		// Called with A0 = 2148751312 and with A1 still as set at entry, unless the earlier copies
		// changed it (they use only A0, V0, V1, S0, A3 and T0 to T2).
		Dispatcher.Call(c, m, 2147549736u);
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	
	/// <summary>
	/// Starts at the alignment branch. V0 must already hold (S0 | V1) &amp; 3 and V1 the first
	/// copy's destination, or the wrong access path or target is used.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_80010314(CpuContext c, IMemory m) {
		if (c.V0 == 0u) {
			c.V0 = 49152u;
			// S0 is still the source start here, so the end marker is computed from it exactly as
			// in the other entry points.
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.S0 + 0u);
				c.T0 = m.ReadU32(c.S0 + 4u);
				c.T1 = m.ReadU32(c.S0 + 8u);
				c.T2 = m.ReadU32(c.S0 + 12u);
				m.WriteU32(c.V1 + 0u, c.A3);
				m.WriteU32(c.V1 + 4u, c.T0);
				m.WriteU32(c.V1 + 8u, c.T1);
				m.WriteU32(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 49152u;
			c.V0 = c.S0 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.S0);
				c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
				m.WriteWordLeft(c.V1 + 3u, c.A3);
				m.WriteWordRight(c.V1, c.A3);
				m.WriteWordLeft(c.V1 + 7u, c.T0);
				m.WriteWordRight(c.V1 + 4u, c.T0);
				m.WriteWordLeft(c.V1 + 11u, c.T1);
				m.WriteWordRight(c.V1 + 8u, c.T1);
				m.WriteWordLeft(c.V1 + 15u, c.T2);
				m.WriteWordRight(c.V1 + 12u, c.T2);
				c.S0 = c.S0 + 16u;
				if (c.S0 == c.V0) break;
				c.V1 = c.V1 + 16u;
				Irq.Poll(c, m);
			}
		}
		// V1 is advanced past the last block but is then reloaded, so only A0, V0 and V1 as set
		// below feed the second copy.
		c.V1 = c.V1 + 16u;
		c.V0 = 2148204544u;
		c.V0 = c.V0 - 26672u;
		c.A0 = c.V0;
		c.V0 = 2149449728u;
		c.V0 = m.ReadU32(c.V0 + 13828u);
		c.V1 = 4294965248u;
		c.V0 = c.V0 & c.V1;
		c.V1 = c.V0 + c.A0;
		c.V0 = c.V1 | c.A0;
		c.V0 = c.V0 & 3u;
		// A0 is a multiple of 4 and the offset a multiple of 2048, so this mask tests their sum.
		if (c.V0 == 0u) {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.V1 + 0u);
				c.T0 = m.ReadU32(c.V1 + 4u);
				c.T1 = m.ReadU32(c.V1 + 8u);
				c.T2 = m.ReadU32(c.V1 + 12u);
				m.WriteU32(c.A0 + 0u, c.A3);
				m.WriteU32(c.A0 + 4u, c.T0);
				m.WriteU32(c.A0 + 8u, c.T1);
				m.WriteU32(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.V1);
				c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
				m.WriteWordLeft(c.A0 + 3u, c.A3);
				m.WriteWordRight(c.A0, c.A3);
				m.WriteWordLeft(c.A0 + 7u, c.T0);
				m.WriteWordRight(c.A0 + 4u, c.T0);
				m.WriteWordLeft(c.A0 + 11u, c.T1);
				m.WriteWordRight(c.A0 + 8u, c.T1);
				m.WriteWordLeft(c.A0 + 15u, c.T2);
				m.WriteWordRight(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.A0 = c.A0 + 16u;
		c.RA = 2147550316u;
		// After this call the method restores the caller's registers from the frame and returns;
		// nothing after the call reads A0.
		Dispatcher.Call(c, m, 2147549736u);
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	
	/// <summary>
	/// Starts inside the byte-merging path of the first copy, so it always uses Left/Right
	/// accesses. S0 and V1 must be set by the caller and need no particular alignment.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void entry_80010318(CpuContext c, IMemory m) {
		c.V0 = 49152u;
		c.V0 = c.S0 + c.V0;
		// The loop body runs at least once, so S0 must not already equal the end marker or the
		// copy runs on past it.
		while (true) {
			c.A3 = m.ReadWordLeft(c.A3, c.S0 + 3u);
			c.A3 = m.ReadWordRight(c.A3, c.S0);
			c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7u);
			c.T0 = m.ReadWordRight(c.T0, c.S0 + 4u);
			c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11u);
			c.T1 = m.ReadWordRight(c.T1, c.S0 + 8u);
			c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15u);
			c.T2 = m.ReadWordRight(c.T2, c.S0 + 12u);
			m.WriteWordLeft(c.V1 + 3u, c.A3);
			m.WriteWordRight(c.V1, c.A3);
			m.WriteWordLeft(c.V1 + 7u, c.T0);
			m.WriteWordRight(c.V1 + 4u, c.T0);
			m.WriteWordLeft(c.V1 + 11u, c.T1);
			m.WriteWordRight(c.V1 + 8u, c.T1);
			m.WriteWordLeft(c.V1 + 15u, c.T2);
			m.WriteWordRight(c.V1 + 12u, c.T2);
			c.S0 = c.S0 + 16u;
			if (c.S0 == c.V0) break;
			c.V1 = c.V1 + 16u;
			Irq.Poll(c, m);
		}
		c.V1 = c.V1 + 16u;
		c.V0 = 2148204544u;
		c.V0 = c.V0 - 26672u;
		c.A0 = c.V0;
		c.V0 = 2149449728u;
		// Reads the same offset word as the other entry points, from offset 20 of the region just
		// copied.
		c.V0 = m.ReadU32(c.V0 + 13828u);
		c.V1 = 4294965248u;
		c.V0 = c.V0 & c.V1;
		c.V1 = c.V0 + c.A0;
		c.V0 = c.V1 | c.A0;
		c.V0 = c.V0 & 3u;
		if (c.V0 == 0u) {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadU32(c.V1 + 0u);
				c.T0 = m.ReadU32(c.V1 + 4u);
				c.T1 = m.ReadU32(c.V1 + 8u);
				c.T2 = m.ReadU32(c.V1 + 12u);
				m.WriteU32(c.A0 + 0u, c.A3);
				m.WriteU32(c.A0 + 4u, c.T0);
				m.WriteU32(c.A0 + 8u, c.T1);
				m.WriteU32(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		} else {
			c.V0 = 524288u;
			c.V0 = c.V0 | 49152u;
			c.V0 = c.V1 + c.V0;
			while (true) {
				c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
				c.A3 = m.ReadWordRight(c.A3, c.V1);
				c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
				c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
				c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
				c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
				c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
				c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
				m.WriteWordLeft(c.A0 + 3u, c.A3);
				m.WriteWordRight(c.A0, c.A3);
				m.WriteWordLeft(c.A0 + 7u, c.T0);
				m.WriteWordRight(c.A0 + 4u, c.T0);
				m.WriteWordLeft(c.A0 + 11u, c.T1);
				m.WriteWordRight(c.A0 + 8u, c.T1);
				m.WriteWordLeft(c.A0 + 15u, c.T2);
				m.WriteWordRight(c.A0 + 12u, c.T2);
				c.V1 = c.V1 + 16u;
				if (c.V1 == c.V0) break;
				c.A0 = c.A0 + 16u;
				Irq.Poll(c, m);
			}
		}
		c.A0 = c.A0 + 16u;
		c.RA = 2147550316u;
		// The final call returns here, and the frame is popped even though this entry point never
		// pushed it.
		Dispatcher.Call(c, m, 2147549736u);
		c.RA = m.ReadU32(c.SP + 20u);
		c.S0 = m.ReadU32(c.SP + 16u);
		c.SP = c.SP + 24u;
		return;
	}
	
}
