/*
 * Handles input for an on-screen text entry, draws that entry, and manages a pair of race
 * counters. The first routine takes the entry object in A0 and an optional pointer to flag words
 * in A1. It ticks several halfword counters, then uses the flags to move a cursor over a 16-column
 * character grid, to insert or remove bytes in the text buffer, or to switch rows, and leaves a
 * status of -3, -2, -1 or 0 in V0. The drawing routine reads the same fields: the clamped counter
 * at +20, the buffer at +36, the cursor at +28 and the wrapping counter at +24. The race routines
 * share a halfword at +38 and its bound at +56, and func22_0 derives rounded step values from +32,
 * +34 and +36.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry object layout as used here: +20 halfword counter, +22 and +24 wrapping counters, +26
    /// row and +27 column as signed bytes, +28 cursor, +30 and +32 limits, +36 buffer pointer, +68
    /// a sub-object. Saves S0 to S4 and RA in a 72-byte frame, and every exit restores them at L5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func51(CpuContext c, IMemory m) {
      c.SP = c.SP - 72u;
      m.WriteU32(c.SP + 48u, c.S0);
      c.S0 = c.A0;
      m.WriteU32(c.SP + 56u, c.S2);
      c.S2 = c.A1;
      m.WriteU32(c.SP + 60u, c.S3);
      // S3 holds the value returned at L3, L4 and the early exits: -2 unless a branch replaces it
      // with -1, 0 or -3.
      c.S3 = 4294967294u;
      m.WriteU32(c.SP + 64u, c.S4);
      c.S4 = c.S0 + 68u;
      c.A0 = c.S4;
      m.WriteU32(c.SP + 68u, c.RA);
      m.WriteU32(c.SP + 52u, c.S1);
      c.RA = 2147956564u;
      Dispatcher.Call(c, m, 2147930052u);
      c.A0 = c.S0 + 40u;
      c.RA = 2147956572u;
      Dispatcher.Call(c, m, 2147925604u);
      // A negative +20 is a start-up delay. Values below -1 count up by one per call, -1 stays
      // put, and -2 is returned without reading any input.
      c.V0 = (uint)(short)m.ReadU16(c.S0 + 20u);
      c.V1 = (uint)m.ReadU16(c.S0 + 20u);
      if ((int)(c.V0) >= 0) {
	c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
      } else {
	c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
	if (c.V0 == 0) {
	  c.V0 = c.V1 + 1;
	} else {
	  c.V0 = c.V1 + 1;
	  m.WriteU16(c.S0 + 20u, (ushort)c.V0);
	}
	c.V0 = 4294967294u;
	goto L5;
      }
      // Fills the local block at SP+16 from the word at offset 0 of the entry; the insert path
      // passes this block to its measuring call.
      c.A1 = m.ReadU32(c.S0);
      c.A0 = c.SP + 16u;
      c.RA = 2147956620u;
      Dispatcher.Call(c, m, 2147998336u);
      // +20 counts up and sticks at 12, so once the delay ends it runs 0..12 and stays there.
      c.V0 = (uint)m.ReadU16(c.S0 + 20u);
      c.V0 = c.V0 + 1;
      m.WriteU16(c.S0 + 20u, (ushort)c.V0);
      c.V0 = c.V0 << 16;
      c.V0 = (uint)((int)(c.V0) >> 16);
      c.V0 = (uint)((int)(c.V0) < 13 ? 1 : 0);
      if (c.V0 != 0) {
	c.V0 = 12u;
      } else {
	c.V0 = 12u;
	m.WriteU16(c.S0 + 20u, (ushort)c.V0);
      }
      // +22 counts 0..60 and wraps: when it is incremented to 61 it is reset to 0.
      c.V0 = (uint)m.ReadU16(c.S0 + 22u);
      c.V0 = c.V0 + 1;
      m.WriteU16(c.S0 + 22u, (ushort)c.V0);
      c.V0 = c.V0 << 16;
      c.V0 = (uint)((int)(c.V0) >> 16);
      c.V0 = (uint)((int)(c.V0) < 61 ? 1 : 0);
      if (c.V0 == 0) {
	m.WriteU16(c.S0 + 22u, (ushort)0);
      }
      // +24 counts 0..40 and wraps to 0 at 41; the drawing routine passes it to its last draw
      // call.
      c.V0 = (uint)m.ReadU16(c.S0 + 24u);
      c.V0 = c.V0 + 1;
      m.WriteU16(c.S0 + 24u, (ushort)c.V0);
      c.V0 = c.V0 << 16;
      c.V0 = (uint)((int)(c.V0) >> 16);
      c.V0 = (uint)((int)(c.V0) < 41 ? 1 : 0);
      if (c.V0 == 0) {
	m.WriteU16(c.S0 + 24u, (ushort)0);
      }
      // With no flag pointer only the counters tick and -2 is returned.
      if (c.S2 == 0u) {
	c.V0 = c.S3;
      } else {
	c.V0 = c.S3;
	c.S1 = m.ReadU32(c.S2 + 4u);
	c.A1 = m.ReadU32(c.S2 + 12u);
	c.V1 = c.S1;
	// The 0x500 test uses both flag words ORed together (+4 and +12), but S1 is restored to the +4
	// word alone for the 0xA00 and 0x10000 tests that follow.
	c.S1 = c.S1 | c.A1;
	c.V0 = c.S1 & 1280u;
	if (c.V0 == 0) {
	  c.S1 = c.V1;
	} else {
	  c.S1 = c.V1;
	  // Removal: with the cursor at 0 only call 2147878976 with 0 is made. Otherwise that call is
	  // made with 2, the cursor is decremented, and 2147956004 receives the buffer and the new
	  // cursor.
	  c.V0 = (uint)(short)m.ReadU16(c.S0 + 28u);
	  if ((int)(c.V0) <= 0L) goto L0;
	  c.A0 = 2u;
	  c.RA = 2147956800u;
	  Dispatcher.Call(c, m, 2147878976u);
	  c.V0 = (uint)m.ReadU16(c.S0 + 28u);
	  c.A0 = m.ReadU32(c.S0 + 36u);
	  c.V0 = c.V0 - 1;
	  c.A1 = c.V0 << 16;
	  c.A1 = (uint)((int)(c.A1) >> 16);
	  m.WriteU16(c.S0 + 28u, (ushort)c.V0);
	  c.RA = 2147956828u;
	  Dispatcher.Call(c, m, 2147956004u);
	  c.V0 = c.S3;
	  goto L5;
	}
	c.V0 = c.S1 & 2560u;
	if (c.V0 == 0) {
	  c.V0 = 12u;
	  goto L2;
	}
	c.V0 = 12u;
	// Row 12 works as a confirm row. Column 8 or more returns 0 and any lower column returns -1,
	// both without touching the buffer.
	c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 26u);
	if (c.V1 == c.V0) {
	  c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 27u);
	  c.V0 = (uint)((int)(c.V0) < 8 ? 1 : 0);
	  if (c.V0 == 0) {
	    c.S3 = 0u;
	    goto L4;
	  }
	  c.S3 = 0u;
	  c.S3 = uint.MaxValue;
	  goto L4;
	}
	// The buffer pointer goes to 2148061124, and its V0 result is compared with the limit at +30.
	// At or above that limit, code 2 is sent and -2 is returned with no insertion.
	c.A0 = m.ReadU32(c.S0 + 36u);
	c.RA = 2147956904u;
	Dispatcher.Call(c, m, 2148061124u);
	c.V1 = (uint)(short)m.ReadU16(c.S0 + 30u);
	c.V1 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
	if (c.V1 != 0) {
	  c.A0 = c.V0;
	} else {
	  c.A0 = c.V0;
	  c.A0 = 2u;
	  c.RA = 2147956932u;
	  Dispatcher.Call(c, m, 2147878976u);
	  c.V0 = c.S3;
	  goto L5;
	}
	// Shifts bytes from index V0 down to the cursor up by one, moving the byte at index V0 as
	// well. Example: V0=5, cursor 2 copies indices 5,4,3,2 to 6,5,4,3, which opens a gap at index
	// 2.
	c.V1 = m.ReadU32(c.S0 + 36u);
	c.V0 = (uint)(short)m.ReadU16(c.S0 + 28u);
	c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
	if (c.V0 != 0) {
	  c.V1 = c.V1 + c.A0;
	} else {
	  c.V1 = c.V1 + c.A0;
	  while(true) {
	    c.V0 = m.ReadU8(c.V1);
	    c.A0 = c.A0 - 1;
	    m.WriteU8(c.V1 + 1u, (byte)c.V0);
	    c.V0 = (uint)(short)m.ReadU16(c.S0 + 28u);
	    c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
	    if (c.V0 != 0) break;
	    c.V1 = c.V1 - 1;
	    Irq.Poll(c, m);
	  }
	  c.V1 = c.V1 - 1;
	}
	// The inserted byte comes from a byte table at a fixed address, indexed by row*16+column. Row
	// 1, column 3 reads entry 19. It is written at the cursor.
	c.A0 = 2148073472u;
	c.A0 = c.A0 + 8812u;
	c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 26u);
	c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 27u);
	c.V0 = c.V0 << 4;
	c.V1 = c.V1 + c.V0;
	c.V1 = c.V1 + c.A0;
	c.A0 = (uint)(short)m.ReadU16(c.S0 + 28u);
	c.V0 = m.ReadU32(c.S0 + 36u);
	c.V1 = m.ReadU8(c.V1);
	c.V0 = c.V0 + c.A0;
	m.WriteU8(c.V0, (byte)c.V1);
	// Measures the buffer using the local block and +12. If the result is below the width limit at
	// +32, L1 keeps the insertion and advances the cursor. Otherwise 2147956004 is called at the
	// cursor, as on the removal path, before falling into L0.
	c.A1 = m.ReadU32(c.S0 + 36u);
	c.A2 = (uint)(short)m.ReadU16(c.S0 + 12u);
	c.A0 = c.SP + 16u;
	c.RA = 2147957060u;
	Dispatcher.Call(c, m, 2147921212u);
	c.V1 = (uint)(short)m.ReadU16(c.S0 + 32u);
	c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
	if (c.V0 != 0) {
	  goto L1;
	}
	c.A0 = m.ReadU32(c.S0 + 36u);
	c.A1 = (uint)(short)m.ReadU16(c.S0 + 28u);
	c.RA = 2147957096u;
	Dispatcher.Call(c, m, 2147956004u);
      L0:	c.A0 = 0u;
	c.RA = 2147957104u;
	Dispatcher.Call(c, m, 2147878976u);
	c.V0 = c.S3;
	goto L5;
      L1:	  c.A0 = 1u;
	c.RA = 2147957120u;
	Dispatcher.Call(c, m, 2147878976u);
	c.V0 = (uint)m.ReadU16(c.S0 + 28u);
	c.V0 = c.V0 + 1;
	m.WriteU16(c.S0 + 28u, (ushort)c.V0);
	goto L4;
      // Bit 0x10000 of the +4 word jumps straight to row 12, column 8. It passes 12 to 2147931136
      // with the sub-object at +68 and returns -3 after code 5.
      L2:	  c.V0 = 65536u;
	c.V0 = c.S1 & c.V0;
	if (c.V0 == 0) {
	  c.A0 = c.S4;
	} else {
	  c.A0 = c.S4;
	  c.A1 = 12u;
	  c.V0 = c.A1;
	  m.WriteU8(c.S0 + 26u, (byte)c.V0);
	  c.RA = 2147957172u;
	  Dispatcher.Call(c, m, 2147931136u);
	  c.A0 = 5u;
	  c.V0 = 8u;
	  m.WriteU8(c.S0 + 27u, (byte)c.V0);
	  goto L3;
	}
	// From here on, both flag words count for the cursor and grid bits.
	c.S1 = c.S1 | c.A1;
	// Bit 0x10 moves the cursor left and clamps it at 0. Bit 0x1000 moves it right and clamps it
	// to the value 2148061124 returns for the buffer, so the cursor stays within 0..V0.
	c.V0 = c.S1 & 16u;
	if (c.V0 == 0) {
	  c.V0 = c.S1 & 4096u;
	} else {
	  c.V0 = c.S1 & 4096u;
	  c.V0 = (uint)m.ReadU16(c.S0 + 28u);
	  c.V0 = c.V0 - 1;
	  m.WriteU16(c.S0 + 28u, (ushort)c.V0);
	  c.V0 = c.V0 << 16;
	  if ((int)(c.V0) >= 0) {
	    c.V0 = c.S1 & 4096u;
	  } else {
	    c.V0 = c.S1 & 4096u;
	    m.WriteU16(c.S0 + 28u, (ushort)0);
	  }
	}
	if (c.V0 != 0) {
	  c.V0 = (uint)m.ReadU16(c.S0 + 28u);
	  c.A0 = m.ReadU32(c.S0 + 36u);
	  c.V0 = c.V0 + 1;
	  m.WriteU16(c.S0 + 28u, (ushort)c.V0);
	  c.RA = 2147957264u;
	  Dispatcher.Call(c, m, 2148061124u);
	  c.V1 = (uint)(short)m.ReadU16(c.S0 + 28u);
	  c.V1 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
	  if (c.V1 != 0) {
	    m.WriteU16(c.S0 + 28u, (ushort)c.V0);
	  }
	}
	// The row is reloaded from the low byte of the halfword at +74 on every call that reaches this
	// point.
	c.V0 = (uint)(short)m.ReadU16(c.S0 + 74u);
	m.WriteU8(c.S0 + 26u, (byte)c.V0);
	// Bit 4 moves the column left with wrap from -1 to 15. On row 12 the column is then forced to
	// 7 whether or not it wrapped.
	c.V0 = c.S1 & 4u;
	if (c.V0 == 0) {
	  c.V0 = c.S1 & 8u;
	} else {
	  c.V0 = c.S1 & 8u;
	  c.V0 = (uint)m.ReadU8(c.S0 + 27u);
	  c.V0 = c.V0 - 1;
	  m.WriteU8(c.S0 + 27u, (byte)c.V0);
	  c.V0 = c.V0 << 24;
	  if ((int)(c.V0) >= 0) {
	    c.V0 = 15u;
	  } else {
	    c.V0 = 15u;
	    m.WriteU8(c.S0 + 27u, (byte)c.V0);
	  }
	  c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 26u);
	  c.V0 = 12u;
	  if (c.V1 != c.V0) {
	    c.V0 = c.S1 & 8u;
	  } else {
	    c.V0 = c.S1 & 8u;
	    c.V0 = 7u;
	    m.WriteU8(c.S0 + 27u, (byte)c.V0);
	    c.V0 = c.S1 & 8u;
	  }
	}
	// Bit 8 moves the column right with wrap from 16 to 0. On row 12 the column is then forced to
	// 8.
	if (c.V0 == 0) {
	  c.V0 = c.S1 & 4127u;
	} else {
	  c.V0 = c.S1 & 4127u;
	  c.V0 = (uint)m.ReadU8(c.S0 + 27u);
	  c.V0 = c.V0 + 1;
	  m.WriteU8(c.S0 + 27u, (byte)c.V0);
	  c.V0 = c.V0 << 24;
	  c.V0 = (uint)((int)(c.V0) >> 24);
	  c.V0 = (uint)((int)(c.V0) < 16 ? 1 : 0);
	  if (c.V0 == 0) {
	    m.WriteU8(c.S0 + 27u, (byte)0);
	  }
	  c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 26u);
	  c.V0 = 12u;
	  if (c.V1 != c.V0) {
	    c.V0 = c.S1 & 4127u;
	  } else {
	    c.V0 = c.S1 & 4127u;
	    c.V0 = 8u;
	    m.WriteU8(c.S0 + 27u, (byte)c.V0);
	    c.V0 = c.S1 & 4127u;
	  }
	}
	// 4127 is 0x101F, so any of bits 0 to 4 or 0x1000 sends code 5 and returns -3; with none of
	// them -2 is returned.
	if (c.V0 == 0) {
	  c.A0 = 5u;
	  goto L4;
	}
	c.A0 = 5u;
      L3:	c.S3 = 4294967293u;
	c.RA = 2147957464u;
	Dispatcher.Call(c, m, 2147878976u);
      L4:	c.V0 = c.S3;
      }
      L5: 	c.RA = m.ReadU32(c.SP + 68u);
      c.S4 = m.ReadU32(c.SP + 64u);
      c.S3 = m.ReadU32(c.SP + 60u);
      c.S2 = m.ReadU32(c.SP + 56u);
      c.S1 = m.ReadU32(c.SP + 52u);
      c.S0 = m.ReadU32(c.SP + 48u);
      c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Draws the entry held in A0 using the context in A1. Nothing is drawn while +20 is -1; other
    /// negative values are first replaced by their bitwise complement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func45(CpuContext c, IMemory m) {
      c.SP = c.SP - 104;
      m.WriteU32(c.SP + 92u, c.S5);
      c.S5 = c.A0;
      m.WriteU32(c.SP + 96u, c.S6);
      c.S6 = c.A1;
      c.A0 = c.S5 + 68u;
      m.WriteU32(c.SP + 100u, c.RA);
      m.WriteU32(c.SP + 88u, c.S4);
      m.WriteU32(c.SP + 84u, c.S3);
      m.WriteU32(c.SP + 80u, c.S2);
      m.WriteU32(c.SP + 76u, c.S1);
      m.WriteU32(c.SP + 72u, c.S0);
      c.RA = 2147957552u;
      Dispatcher.Call(c, m, 2147931404u);
      c.A2 = (uint)(short)m.ReadU16(c.S5 + 20u);
      c.V0 = 4294967295u;
      if (c.A2 == c.V0) {
	c.S4 = c.A2;
      } else {
	c.S4 = c.A2;
	if ((int)(c.S4) >= 0) {
	  c.V1 = 715784192u;
	} else {
	  c.V1 = 715784192u;
	  c.S4 = ~(0 | c.S4);
	}
	// 0x2AAAAAAB multiplies by one sixth in HI, and the shift halves that again, so S4 = 80*s/12
	// truncated. With s clamped to 0..12, s=12 gives 80 and s=3 gives 20.
	c.V1 = c.V1 | 43691u;
	c.V0 = c.S4 << 2;
	c.V0 = c.V0 + c.S4;
	c.V0 = c.V0 << 4;
	long product = (long)((int)(c.V0)) * ((int)(c.V1));
	c.LO = (uint)product;
	c.HI = (uint)(product >> 32);
	c.A0 = c.SP + 32u;
	c.S2 = 4288610304u;
	c.S2 = c.S2 | 65535;
	c.V0 = (uint)((int)(c.V0) >> 31);
	c.A1 = (uint)(short)m.ReadU16(c.S5 + 8u);
	c.V1 = (uint)m.ReadU16(c.S5 + 32u);
	// S3, the left x, is +14 minus half of the width limit at +32, which centres the field.
	c.S3 = (uint)(short)m.ReadU16(c.S5 + 14u);
	c.V1 = c.V1 << 16;
	c.V1 = (uint)((int)(c.V1) >> 17);
	c.S3 = c.S3 - c.V1;
	c.T0 = c.HI;
	c.A2 = (uint)((int)(c.T0) >> 1);
	c.S4 = c.A2 - c.V0;
	c.RA = 2147957656u;
	Dispatcher.Call(c, m, 2147921000u);
	c.A1 = m.ReadU32(c.S5);
	c.A0 = c.SP + 32u;
	c.RA = 2147957668u;
	Dispatcher.Call(c, m, 2147998336u);
	c.S1 = c.SP + 32u;
	// Packs S4/2 in the low byte, S4 in the next two bytes and 0x02 in the top byte into one word.
	// This word is written at offset 20 of the local block before both draws.
	c.S0 = (uint)((int)(c.S4) >> 1);
	c.V0 = c.S4 << 8;
	c.S0 = c.S0 | c.V0;
	c.V0 = c.S4 << 16;
	c.S0 = c.S0 | c.V0;
	c.V1 = 33554432u;
	c.S0 = c.S0 | c.V1;
	c.V0 = m.ReadU32(c.S1 + 12u);
	c.V1 = 2097152u;
	m.WriteU32(c.S1 + 16u, c.S6);
	m.WriteU32(c.S1 + 20u, c.S0);
	// Mask 0xFF9FFFFF clears bits 21 and 22 of the word at offset 12. The two draws that follow
	// run with that field set to 1 and then to 2.
	c.V0 = c.V0 & c.S2;
	c.V0 = c.V0 | c.V1;
	m.WriteU32(c.S1 + 12u, c.V0);
	c.A3 = (uint)(short)m.ReadU16(c.S5 + 16u);
	c.V0 = (uint)(short)m.ReadU16(c.S5 + 12u);
	c.A0 = c.S1;
	m.WriteU32(c.SP + 16u, c.V0);
	c.A1 = m.ReadU32(c.S5 + 36u);
	c.A2 = c.S3;
	c.RA = 2147957756u;
	Dispatcher.Call(c, m, 2147921040u);
	c.V0 = m.ReadU32(c.S1 + 12u);
	c.V1 = 4194304u;
	m.WriteU32(c.S1 + 20u, c.S0);
	c.V0 = c.V0 & c.S2;
	c.V0 = c.V0 | c.V1;
	m.WriteU32(c.S1 + 12u, c.V0);
	c.A3 = (uint)(short)m.ReadU16(c.S5 + 16u);
	c.V0 = (uint)(short)m.ReadU16(c.S5 + 12u);
	c.A0 = c.S1;
	m.WriteU32(c.SP + 16u, c.V0);
	c.A1 = m.ReadU32(c.S5 + 36u);
	c.A2 = c.S3;
	c.RA = 2147957808u;
	Dispatcher.Call(c, m, 2147921040u);
	c.A0 = c.S5 + 40u;
	c.A1 = c.S6;
	c.A3 = (uint)(short)m.ReadU16(c.S5 + 16u);
	c.A2 = c.S3;
	c.A3 = c.A3 - 6u;
	c.RA = 2147957832u;
	Dispatcher.Call(c, m, 2147925748u);
	c.A0 = c.S6;
	c.A1 = 544u;
	c.RA = 2147957844u;
	Dispatcher.Call(c, m, 2147998276u);
	// The byte at the cursor is zeroed only for the measuring call and then restored. The measured
	// value therefore covers the text before the cursor, and it is added to S3 as the x for the
	// final draw.
	c.V0 = (uint)(short)m.ReadU16(c.S5 + 28u);
	c.S0 = m.ReadU32(c.S5 + 36u);
	c.S0 = c.S0 + c.V0;
	c.S2 = m.ReadU8(c.S0);
	m.WriteU8(c.S0, (byte)0);
	c.A1 = m.ReadU32(c.S5 + 36u);
	c.A2 = (uint)(short)m.ReadU16(c.S5 + 12u);
	c.A0 = c.S1;
	c.RA = 2147957884u;
	Dispatcher.Call(c, m, 2147921212u);
	c.A0 = c.SP + 64u;
	c.A1 = c.S6;
	c.A2 = c.S3 + c.V0;
	m.WriteU8(c.S0, (byte)c.S2);
	c.A3 = (uint)(short)m.ReadU16(c.S5 + 16u);
	c.V0 = 4u;
	m.WriteU32(c.SP + 16u, c.V0);
	c.V0 = 4294967289u;
	m.WriteU32(c.SP + 20u, c.V0);
	c.V0 = (uint)(short)m.ReadU16(c.S5 + 24u);
	c.A3 = c.A3 + 10u;
	m.WriteU32(c.SP + 24u, c.V0);
	c.RA = 2147957936u;
	Dispatcher.Call(c, m, 2147924360u);
	c.A0 = c.S6;
	c.A1 = 32u;
	c.RA = 2147957948u;
	Dispatcher.Call(c, m, 2147998276u);
      }
      c.RA = m.ReadU32(c.SP + 100u);
      c.S6 = m.ReadU32(c.SP + 96u);
      c.S5 = m.ReadU32(c.SP + 92u);
      c.S4 = m.ReadU32(c.SP + 88u);
      c.S3 = m.ReadU32(c.SP + 84u);
      c.S2 = m.ReadU32(c.SP + 80u);
      c.S1 = m.ReadU32(c.SP + 76u);
      c.S0 = m.ReadU32(c.SP + 72u);
      c.SP = c.SP + 104u;
    }

    /// <summary>
    /// Sets +38 to -1, which func24 leaves unchanged, and sets the bound +56 to the halfword at
    /// offset 0 plus 68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func21(CpuContext c, IMemory m) {
      c.V0 = (uint)m.ReadU16(c.A0);
      c.V1 = 4294967295u;
      m.WriteU16(c.A0 + 38u, (ushort)c.V1);
      c.V0 = c.V0 + 68u;
      m.WriteU16(c.A0 + 56u, (ushort)c.V0);
    }

    /// <summary>
    /// Same as func21 except that it first calls 2147958180 on the object and starts +38 at 0 so
    /// that func24 advances it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func22(CpuContext c, IMemory m) {
      c.SP = c.SP - 24;
      m.WriteU32(c.SP + 16u, c.S0);
      m.WriteU32(c.SP + 20u, c.RA);
      c.S0 = c.A0;
      c.RA = 2147958032u;
      Dispatcher.Call(c, m, 2147958180u);
      c.V0 = (uint)m.ReadU16(c.S0);
      m.WriteU16(c.S0 + 38u, (ushort)0);
      c.V0 = c.V0 + 68u;
      m.WriteU16(c.S0 + 56u, (ushort)c.V0);
      c.RA = m.ReadU32(c.SP + 20u);
      c.S0 = m.ReadU32(c.SP + 16u);
      c.SP = c.SP + 24u;
    }

    /// <summary>
    /// A running (non-negative) +38 is set to -16; an already negative value is left as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func23(CpuContext c, IMemory m) {
      c.V0 = (uint)(short)m.ReadU16(c.A0 + 38u);
      if ((int)(c.V0) < 0) {
	c.V0 = 4294967280u;
      } else {
	c.V0 = 4294967280u;
	m.WriteU16(c.A0 + 38u, (ushort)c.V0);
      }
    }

    /// <summary>
    /// While +38 is below -1 it counts up toward -1 and stops there. From 0 upward it counts, and
    /// on passing +56 it restarts at the offset-0 halfword plus 8. With a base of 0 it runs 0..68
    /// and then resets to 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func24(CpuContext c, IMemory m) {
      c.V0 = (uint)(short)m.ReadU16(c.A0 + 38u);
      c.V1 = (uint)m.ReadU16(c.A0 + 38u);
      if ((int)(c.V0) >= 0) {
	c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
      } else {
	c.V0 = (uint)((int)(c.V0) < -1 ? 1 : 0);
	if (c.V0 == 0) {
	  c.V0 = c.V1 + 1;
	} else {
	  c.V0 = c.V1 + 1;
	  m.WriteU16(c.A0 + 38u, (ushort)c.V0);
	}
	return;
      }
      c.V0 = c.V1 + 1;
      m.WriteU16(c.A0 + 38u, (ushort)c.V0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)(short)m.ReadU16(c.A0 + 56u);
      c.V0 = (uint)((int)(c.V0) >> 16);
      c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
      if (c.V1 != 0) {
	c.V0 = (uint)m.ReadU16(c.A0);
	c.V0 = c.V0 + 8u;
	m.WriteU16(c.A0 + 38u, (ushort)c.V0);
      }
    }

    /// <summary>
    /// From +34 (v) it stores in +40 the first multiple of a step that exceeds 110% of v. The step
    /// is 20 below 301 and 50 otherwise, and it goes in +44, with the multiplier in +42. Example:
    /// v=250 gives 275/20=13, so +42=14 and +40=280.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func22_0(CpuContext c, IMemory m) {
      c.A3 = c.A0;
      c.V1 = (uint)(short)m.ReadU16(c.A3 + 34u);
      c.V0 = (uint)((int)(c.V1) < 301 ? 1 : 0);
      if (c.V0 != 0) {
	c.A2 = 20u;
      } else {
	c.A2 = 20u;
	c.A2 = 50u;
      }
      // 0x66666667 with a shift of 2 divides by 10, and the shift-add sequence forms 11*v, so V1 =
      // 11*v/10 truncated toward zero.
      c.A0 = 1717960704u;
      c.A0 = c.A0 | 26215u;
      c.V0 = c.V1 << 1;
      c.V0 = c.V0 + c.V1;
      c.V0 = c.V0 << 2;
      c.V0 = c.V0 - c.V1;
      long product1 = (long)((int)(c.V0)) * ((int)(c.A0));
      c.LO = (uint)product1;
      c.HI = (uint)(product1 >> 32);
      c.V0 = (uint)((int)(c.V0) >> 31);
      c.V1 = c.HI;
      c.V1 = (uint)((int)(c.V1) >> 2);
      c.V1 = c.V1 - c.V0;
      // The guard leaves LO and HI unchanged for a zero divisor and pins the overflow case. The
      // divisor here is 20 or 50, so the division always runs.
      if (c.A2 != 0) {
	if (c.V1 == 2147483648u && c.A2 == 4294967295u) {
	  c.LO = 2147483648u;
	  c.HI = 0;
	} else {
	  c.LO = (uint)((int)(c.V1) / (int)(c.A2));
	  c.HI = (uint)((int)(c.V1) % (int)(c.A2));
	}
      }
      c.V1 = c.LO;
      c.V1 = c.V1 + 1;
      long product2 = (long)((int)(c.V1)) * ((int)(c.A2));
      c.LO = (uint)product2;
      c.HI = (uint)(product2 >> 32);
      c.A1 = (uint)(short)m.ReadU16(c.A3 + 36u);
      m.WriteU16(c.A3 + 44u, (ushort)c.A2);
      m.WriteU16(c.A3 + 42u, (ushort)c.V1);
      c.V0 = c.LO;
      m.WriteU16(c.A3 + 40u, (ushort)c.V0);
      // From +36 (a), computes 11*(12a/10)/10 and divides it by ten times a step of 2 (below 401)
      // or 5. Example: a=300 gives 396/20=19, so +48=20, +50=2 and +46=40.
      c.V0 = (uint)((int)(c.A1) < 401 ? 1 : 0);
      if (c.V0 != 0) {
	c.A2 = 2u;
      } else {
	c.A2 = 2u;
	c.A2 = 5u;
      }
      c.V0 = c.A1 << 1;
      c.V0 = c.V0 + c.A1;
      c.V0 = c.V0 << 2;
      long product3 = (long)((int)(c.V0)) * ((int)(c.A0));
      c.LO = (uint)product3;
      c.HI = (uint)(product3 >> 32);
      c.V0 = (uint)((int)(c.V0) >> 31);
      c.V1 = c.HI;
      c.V1 = (uint)((int)(c.V1) >> 2);
      c.V1 = c.V1 - c.V0;
      c.V0 = c.V1 << 1;
      c.V0 = c.V0 + c.V1;
      c.V0 = c.V0 << 2;
      c.V0 = c.V0 - c.V1;
      long product4 = (long)((int)(c.V0)) * ((int)(c.A0));
      c.LO = (uint)product4;
      c.HI = (uint)(product4 >> 32);
      c.V0 = (uint)((int)(c.V0) >> 31);
      c.V1 = c.HI;
      c.A0 = (uint)((int)(c.V1) >> 2);
      c.A0 = c.A0 - c.V0;
      c.V0 = c.A2 << 2;
      c.V0 = c.V0 + c.A2;
      c.V0 = c.V0 << 1;
      if (c.V0 != 0) {
	if (c.A0 == 2147483648u && c.V0 == 4294967295u) {
	  c.LO = 2147483648u;
	  c.HI = 0;
	} else {
	  c.LO = (uint)((int)(c.A0) / (int)(c.V0));
	  c.HI = (uint)((int)(c.A0) % (int)(c.V0));
	}
      }
      c.A0 = c.LO;
      // 0x68DB8BAD with a shift of 12 divides by 10000. With w from +32, +52 gets 11*w/10000+1 and
      // +54 gets four times that; for example, w=5000 gives 6 and 24.
      c.A1 = 1759182848u;
      c.V1 = (uint)(short)m.ReadU16(c.A3 + 32u);
      c.A1 = c.A1 | 35757u;
      c.V0 = c.V1 << 1;
      c.V0 = c.V0 + c.V1;
      c.V0 = c.V0 << 2;
      c.V0 = c.V0 - c.V1;
      long product5 = (long)((int)(c.V0)) * ((int)(c.A1));
      c.LO = (uint)product5;
      c.HI = (uint)(product5 >> 32);
      c.A1 = c.HI;
      c.V1 = c.A0 + 1;
      long product6 = (long)((int)(c.V1)) * ((int)(c.A2));
      c.LO = (uint)product6;
      c.HI = (uint)(product6 >> 32);
      m.WriteU16(c.A3 + 50u, (ushort)c.A2);
      c.V0 = (uint)((int)(c.V0) >> 31);
      m.WriteU16(c.A3 + 48u, (ushort)c.V1);
      c.V1 = (uint)((int)(c.A1) >> 12);
      c.V1 = c.V1 - c.V0;
      c.V1 = c.V1 + 1;
      c.V0 = c.V1 << 2;
      m.WriteU16(c.A3 + 52u, (ushort)c.V1);
      m.WriteU16(c.A3 + 54u, (ushort)c.V0);
      c.T1 = c.LO;
      m.WriteU16(c.A3 + 46u, (ushort)c.T1);
    }
}
