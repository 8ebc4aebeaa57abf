/*
 * Low-level hardware and disc helpers that run on an emulated CpuContext. Arguments arrive in
 * A0–A3 and results leave in V0; calls to other routines go through Dispatcher.Call with RA preset
 * to the emulated return address, and callee-saved registers are spilled to a stack frame at SP in
 * IMemory. The DMA routines address a channel's registers as 0x1F801080 plus 16 per channel, and
 * the waiters for channels 0, 2 and 4 hand their channel number to the routine at 0x8007C32C, the
 * address entry_8007C32C is named for. The two position converters share byte lookup tables at
 * 0x80090000 plus an offset. Several routines work on one control block at 0x801F0510:
 * gt2_main_task03 fills it in, and the others pass it on or spin on its byte at offset 358.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

using System.Runtime.CompilerServices;




public static partial class GranTurismo2 {
  // gt2_main_task0b210202 — starts an SPU DMA transfer of A2 bytes (rounded
  // up to 64-byte blocks) between main RAM at A0 and SPU RAM at A1.
  // A3 != 0 selects the SPU-to-RAM direction.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task0b210202(CpuContext c, IMemory m) {
    // Rounds the byte count up to whole 64-byte blocks with an arithmetic shift: 100 bytes gives
    // (100+63)>>6 = 2, and 64 bytes gives 1.
    c.A2 = unchecked(c.A2 + 63);
    c.A2 = unchecked((uint)(((int)(c.A2)) >> (6)));
    // Inputs from -63 to 0 round to 0 and return before any hardware register is touched; only T2
    // is set on this path.
    if (c.A2 == 0) {
      c.T2 = 528482304u;
      return;
    }
    c.T2 = 528482304u;
    c.T2 = unchecked(c.T2 | (4224));
    c.T0 = 528482304u;
    c.T0 = unchecked(c.T0 | (7168));
    // The SPU RAM address is stored in 8-byte units, and with the later 16-bit store only bits 3
    // through 18 of A1 reach the register.
    c.A1 = unchecked((uint)(((int)(c.A1)) >> (3)));
    c.T5 = 16777216u;
    c.T5 = unchecked(c.T5 | (513));
    c.T4 = 528482304u;
    c.T4 = unchecked(c.T4 | (4116));
    c.V1 = 4043243520u;
    // Reads the 16-bit SPU word at 0x1F801DAA and clears bits 4 and 5 (mask 0xFFCF), so the mode
    // can be set fresh: 0x20 for RAM-to-SPU, 0x30 for SPU-to-RAM.
    c.V0 = (uint)(m.ReadU16(unchecked(c.T0 + (426))));
    c.V1 = unchecked(c.V1 | (65535));
    c.T3 = unchecked(c.V0 & (65487));
    // The 32-bit word at 0x1F801014 keeps every bit except 24 through 27 (mask 0xF0FFFFFF) and
    // gets bit 29 set; the SPU-to-RAM path also sets bit 25.
    c.V0 = m.ReadU32(c.T4);
    c.T1 = unchecked(c.T3 | (32));
    c.V0 = unchecked(c.V0 & c.V1);
    c.V1 = 536870912u;
    c.V1 = unchecked(c.V0 | c.V1);
    // The block-control word holds 16 in its low half and the rounded count plus one in its high
    // half, so 2 blocks gives 0x00030010.
    c.V0 = unchecked(c.A2 + (1));
    c.V0 = unchecked(c.V0 << ((int)(16)));
    if (c.A3 == 0) {
      c.A2 = unchecked(c.V0 | (16));
    }
    else {
      c.A2 = unchecked(c.V0 | (16));
      // The control word differs between directions only in bit 0: it is 0x01000201 for RAM-to-SPU
      // and 0x01000200 for SPU-to-RAM.
      c.T5 = 16777216u;
      c.T5 = unchecked(c.T5 | (512));
      c.V0 = 33554432u;
      c.V1 = unchecked(c.V1 | c.V0);
      c.T1 = unchecked(c.T3 | (48));
    }
    // The SPU registers are written first. The channel's control word, which carries bit 24 (the
    // busy bit the wait routines poll), is written last, so the address and block count are
    // already in place when that bit is raised.
    m.WriteU16(unchecked(c.T0 + (422)), ((ushort)(c.A1)));
    m.WriteU16(unchecked(c.T0 + (426)), ((ushort)(c.T1)));
    m.WriteU32(c.T4, c.V1);
    // T2+64, +68 and +72 are channel 4's address, block-control and control words under the
    // 16-byte-per-channel stride that entry_8007C32C uses.
    m.WriteU32(unchecked(c.T2 + (64)), c.A0);
    m.WriteU32(unchecked(c.T2 + (68)), c.A2);
    m.WriteU32(unchecked(c.T2 + (72)), c.T5);
  }

  // gt2_unknown_task2B — waits for DMA channel 0 to go idle.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_unknown_task2B(CpuContext c, IMemory m) {
    // A0 carries the channel number into the routine at 0x8007C32C, and interrupts are polled once
    // before it runs; the two routines below repeat this for channels 2 and 4.
    c.A0 = 0u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 2147992364u);
  }

  // gt2_main_task07021 — waits for DMA channel 2 to go idle.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task07021(CpuContext c, IMemory m) {
    c.A0 = 2u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 2147992364u);
  }

  // gt2_main_task0b210203 — waits for DMA channel 4 to go idle.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task0b210203(CpuContext c, IMemory m) {
    c.A0 = 4u;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 2147992364u);
  }

  // gt2_main_dma_mdec_func0 — waits for DMA channel 6 to go idle, polling
  // its CHCR busy bit (bit 24) until it clears or the poll budget runs out.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_dma_mdec_func0(CpuContext c, IMemory m) {
    // Repeats entry_8007C32C's loop with the channel fixed at 6, so the control word is read at
    // 0x1F801080 + 6*16 + 8 = 0x1F8010E8.
    c.A0 = 6u;
    c.V0 = 528482304u;
    c.V0 = unchecked(c.V0 | (4224));
    c.A0 = unchecked(c.A0 << ((int)(4)));
    c.A0 = unchecked(c.A0 + c.V0);
    // The poll budget is 0x2E0000 | 0xFB44 = 3,079,044 reads, and it is decremented on the idle
    // exit too, so V1 ends one lower.
    c.V1 = 3014656u;
    c.V1 = unchecked(c.V1 | (64324));
    c.A1 = 16777216u;
    while (true) {
      c.V0 = m.ReadU32(unchecked(c.A0 + (8)));
      c.V0 = unchecked(c.V0 & c.A1);
      if (c.V0 == 0) {
        c.V1 = unchecked(c.V1 - (1));
        return;
      }
      c.V1 = unchecked(c.V1 - (1));
      // Running out of budget leaves V1 = 0 and V0 = 0x01000000, whereas the idle exit leaves V0 =
      // 0, so a caller can tell the two exits apart by V0.
      if (c.V1 == 0) {
        break;
      }
      // Interrupts are polled only while the channel is still busy and budget remains, which lets
      // handlers run between reads.
      Irq.Poll(c, m);
    }
  }

  // entry_8007C32C — waits for DMA channel A0 to go idle, polling its
  // CHCR busy bit (bit 24) until it clears or the poll budget runs out.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void entry_8007C32C(CpuContext c, IMemory m) {
    c.V0 = 528482304u;
    c.V0 = unchecked(c.V0 | (4224));
    // A0 is replaced by the channel's register block: channel 2 gives 0x1F8010A0, with its control
    // word at +8. The exits match gt2_main_dma_mdec_func0, with V0 = 0 when idle and V0 =
    // 0x01000000 on timeout.
    c.A0 = unchecked(c.A0 << ((int)(4)));
    c.A0 = unchecked(c.A0 + c.V0);
    c.V1 = 3014656u;
    c.V1 = unchecked(c.V1 | (64324));
    c.A1 = 16777216u;
    while (true) {
      c.V0 = m.ReadU32(unchecked(c.A0 + (8)));
      c.V0 = unchecked(c.V0 & c.A1);
      if (c.V0 == 0) {
        c.V1 = unchecked(c.V1 - (1));
        return;
      }
      c.V1 = unchecked(c.V1 - (1));
      if (c.V1 == 0) {
        break;
      }
      Irq.Poll(c, m);
    }
  }

  // gt2_main_task0340 — converts the BCD minute/second/frame position at A0
  // into a sector number in V0.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task0340(CpuContext c, IMemory m) {
    // Each of the bytes at A0, A0+1 and A0+2 indexes a byte table at 0x80090924, and the looked-up
    // values, not the raw bytes, enter the arithmetic.
    c.V1 = 2148073472u;
    c.V1 = unchecked(c.V1 + (2340));
    c.V0 = (uint)(m.ReadU8(c.A0));
    c.A1 = (uint)(m.ReadU8(unchecked(c.A0 + (1))));
    c.A2 = (uint)(m.ReadU8(unchecked(c.A0 + (2))));
    c.V0 = unchecked(c.V0 + c.V1);
    c.A1 = unchecked(c.A1 + c.V1);
    c.A2 = unchecked(c.A2 + c.V1);
    c.A0 = (uint)(m.ReadU8(c.V0));
    c.V1 = (uint)(m.ReadU8(c.A1));
    // minutes*60 is formed as ((m<<4)-m)<<2, and then the seconds are added.
    c.V0 = unchecked(c.A0 << ((int)(4)));
    c.V0 = unchecked(c.V0 - c.A0);
    c.V0 = unchecked(c.V0 << ((int)(2)));
    c.V0 = unchecked(c.V0 + c.V1);
    // (x<<2)+x gives 5x and (5x<<4)-5x gives 75x, so the total is (minutes*60+seconds)*75+frames.
    c.V1 = unchecked(c.V0 << ((int)(2)));
    c.V1 = unchecked(c.V1 + c.V0);
    c.V0 = unchecked(c.V1 << ((int)(4)));
    c.A0 = (uint)(m.ReadU8(c.A2));
    c.V0 = unchecked(c.V0 - c.V1);
    c.V0 = unchecked(c.V0 + c.A0);
    // Subtracting 150 (2*75) maps the looked-up values 0, 2, 0 to sector 0; earlier positions give
    // negative results.
    c.V0 = unchecked(c.V0 - (150));
  }

  // gt2_switchtable_user00 — converts the sector number in A0 into a BCD
  // minute/second/frame position written to A1.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_switchtable_user00(CpuContext c, IMemory m) {
    c.V0 = c.A1;
    // Adding 150 undoes gt2_main_task0340's offset. Sector 0 becomes 150, which divides into 2
    // seconds and 0 frames, and then into 0 minutes and 2 seconds.
    c.A0 = unchecked(c.A0 + (150));
    c.A3 = 75u;
    if (c.A3 != 0) {
      /*OVERFLOW CHECK*/
      if (c.A0 == 2147483648u && c.A3 == uint.MaxValue) {
        c.LO = 2147483648u; c.HI = 0u;
      }
      else {
        // The division is signed, so sectors below -150 give negative quotients and remainders
        // before the 8-bit masks below.
        c.LO = unchecked((uint)(((int)(c.A0)) / ((int)(c.A3))));
        c.HI = unchecked((uint)(((int)(c.A0)) % ((int)(c.A3))));
      }
    }
    c.A0 = c.LO;
    c.V1 = c.HI;
    c.A3 = 60u;
    if (c.A3 != 0) {
      /*OVERFLOW CHECK*/
      if (c.A0 == 2147483648u && c.A3 == uint.MaxValue) {
        c.LO = 2147483648u; c.HI = 0u;
      }
      else {
        c.LO = unchecked((uint)(((int)(c.A0)) / ((int)(c.A3))));
        c.HI = unchecked((uint)(((int)(c.A0)) % ((int)(c.A3))));
      }
    }
    c.A2 = c.LO;
    c.A0 = c.HI;
    // Minutes, seconds and frames each index a byte table at 0x800909C0 after masking to 8 bits,
    // so 256 minutes or more wrap around.
    c.A1 = 2148073472u;
    c.A1 = unchecked(c.A1 + (2496));
    c.V1 = unchecked(c.V1 & (255));
    c.V1 = unchecked(c.V1 + c.A1);
    c.A0 = unchecked(c.A0 & (255));
    c.A0 = unchecked(c.A0 + c.A1);
    c.V1 = (uint)(m.ReadU8(c.V1));
    c.A2 = unchecked(c.A2 & (255));
    // Frames go to A1+2, seconds to A1+1 and minutes to A1+0, and V0 keeps the original A1 as the
    // return value.
    m.WriteU8(unchecked(c.V0 + (2)), ((byte)(c.V1)));
    c.V1 = (uint)(m.ReadU8(c.A0));
    c.A2 = unchecked(c.A2 + c.A1);
    m.WriteU8(unchecked(c.V0 + (1)), ((byte)(c.V1)));
    c.V1 = (uint)(m.ReadU8(c.A2));
    m.WriteU8(unchecked(c.V0 + (0)), ((byte)(c.V1)));
  }

  // gt2_main_task031_nop_zero — returns 0.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task031_nop_zero(CpuContext c, IMemory m) {
    c.V0 = 0u;
  }

  // gt2_main_task032_nop — does nothing.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task032_nop(CpuContext c, IMemory m) {
  }

  /// <summary>
  /// Fills in the control block at 0x801F0510. It first passes the block, 0 and 364 to 0x8008CE30,
  /// then stores two pointers and 0x30000 in header fields and sets the halfwords at offsets 24–30
  /// that gt2_main_task03_cdvol_setter reads. It then runs a chain of dispatched routines.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task03(CpuContext c, IMemory m) {
    c.A0 = 2149515264u;
    c.A0 = unchecked(c.A0 + (1296));
    // S0 and RA are saved in a 24-byte frame because every nested call overwrites RA, while S0
    // carries the block across those calls.
    c.SP = unchecked(c.SP - (24));
    m.WriteU32(unchecked(c.SP + (16)), c.S0);
    c.S0 = c.A0;
    c.A1 = 0u;
    m.WriteU32(unchecked(c.SP + (20)), c.RA);
    c.A2 = 364u;
    c.RA = 2147992672u;
    Dispatcher.Call(c, m, 2148060720u);
    c.A0 = c.S0;
    c.V0 = 2148007936u;
    c.V0 = unchecked(c.V0 - (12488));
    m.WriteU32(unchecked(c.S0 + (8)), c.V0);
    c.V0 = 196608u;
    m.WriteU32(unchecked(c.S0 + (12)), c.V0);
    c.V0 = 2148007936u;
    c.V0 = unchecked(c.V0 - (15316));
    m.WriteU32(unchecked(c.S0 + (44)), c.V0);
    c.V0 = 2148007936u;
    c.V0 = unchecked(c.V0 - (15308));
    m.WriteU32(unchecked(c.S0 + (20)), c.V0);
    // Offsets 24, 26 and 28 get 0x8000 and offset 30 gets 0. If gt2_main_task03_cdvol_setter is
    // given this block, its scale is 32768*0>>15 = 0 and both volume registers receive 0.
    c.V0 = 32768u;
    m.WriteU16(unchecked(c.S0 + (28)), ((ushort)(c.V0)));
    m.WriteU16(unchecked(c.S0 + (26)), ((ushort)(c.V0)));
    m.WriteU16(unchecked(c.S0 + (24)), ((ushort)(c.V0)));
    m.WriteU16(unchecked(c.S0 + (30)), ((ushort)(0)));
    c.RA = 2147992744u;
    Dispatcher.Call(c, m, 2147993228u);
    c.A0 = 2148007936u;
    c.A0 = unchecked(c.A0 - (13660));
    c.RA = 2147992756u;
    Dispatcher.Call(c, m, 2148049032u);
    c.A0 = 2148007936u;
    c.A0 = unchecked(c.A0 - (12812));
    c.RA = 2147992768u;
    Dispatcher.Call(c, m, 2148049064u);
    c.A0 = 2149515264u;
    c.A0 = unchecked(c.A0 + (1672));
    c.A1 = c.S0;
    c.RA = 2147992784u;
    // This call gets the block as its second argument. The final call passes the block with A1 =
    // 1, and gt2_unk_intovr_task0002 makes the same call with A1 = 2.
    Dispatcher.Call(c, m, 2148020272u);
    c.A0 = c.S0;
    c.A1 = 1u;
    c.RA = 2147992796u;
    Dispatcher.Call(c, m, 2147992824u);
    c.RA = m.ReadU32(unchecked(c.SP + (20)));
    c.S0 = m.ReadU32(unchecked(c.SP + (16)));
    c.SP = unchecked(c.SP + (24));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task2001110(CpuContext c, IMemory m) {
    // Moves the caller's argument to A1, puts the control block in A0 and continues in
    // gt2_callback_user0, whose V0 becomes this routine's result.
    c.A1 = c.A0;
    c.A0 = 2149515264u;
    c.A0 = unchecked(c.A0 + (1296));
    gt2_callback_user0(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_callback_user0(CpuContext c, IMemory m) {
    // The call to 0x80081CF8 with A0 = 0 brackets the work. Its result is kept in S0 and handed
    // back to the same routine at the end, after byte +357 is cleared and 0x8007C628 runs with the
    // block and the original A1.
    c.SP = unchecked(c.SP - (32));
    m.WriteU32(unchecked(c.SP + (16)), c.S0);
    c.S0 = c.A0;
    m.WriteU32(unchecked(c.SP + (20)), c.S1);
    c.S1 = c.A1;
    m.WriteU32(unchecked(c.SP + (24)), c.RA);
    c.A0 = 0u;
    c.RA = 2147992856u;
    Dispatcher.Call(c, m, 2148015352u);
    c.A0 = c.S0;
    m.WriteU8(unchecked(c.S0 + (357)), ((byte)(0)));
    c.S0 = c.V0;
    c.A1 = c.S1;
    c.RA = 2147992876u;
    Dispatcher.Call(c, m, 2147993128u);
    c.A0 = c.S0;
    // The result of 0x8007C628 moves into S0 so that it survives the closing call and can be
    // returned in V0.
    c.S0 = c.V0;
    c.RA = 2147992888u;
    Dispatcher.Call(c, m, 2148015352u);
    c.V0 = c.S0;
    c.RA = m.ReadU32(unchecked(c.SP + (24)));
    c.S1 = m.ReadU32(unchecked(c.SP + (20)));
    c.S0 = m.ReadU32(unchecked(c.SP + (16)));
    c.SP = unchecked(c.SP + (32));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task200112(CpuContext c, IMemory m) {
    // Spins with no timeout until byte +358 of the control block reads 0. Nothing else in the loop
    // writes that byte; only the interrupt poll each round gives handlers a chance to change it.
    c.A0 = 2149515264u;
    c.A0 = unchecked(c.A0 + (1296));
    while (true) {
      c.V0 = (uint)(m.ReadU8(unchecked(c.A0 + (358))));
      if (c.V0 == 0) {
        break;
      }
      Irq.Poll(c, m);
    }
  }

  /// <summary>
  /// Runs 0x8007C5F0 on the control block, then makes gt2_main_task03's closing call with A1 = 2.
  /// The block is held in S0 so that it is still available after the first call.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_unk_intovr_task0002(CpuContext c, IMemory m) {
    c.A0 = 2149515264u;
    c.A0 = unchecked(c.A0 + (1296));
    c.SP = unchecked(c.SP - (24));
    m.WriteU32(unchecked(c.SP + (16)), c.S0);
    m.WriteU32(unchecked(c.SP + (20)), c.RA);
    c.S0 = c.A0;
    c.RA = 2147992972u;
    Dispatcher.Call(c, m, 2147993072u);
    c.A0 = c.S0;
    c.A1 = 2u;
    c.RA = 2147992984u;
    Dispatcher.Call(c, m, 2147992824u);
    c.RA = m.ReadU32(unchecked(c.SP + (20)));
    c.S0 = m.ReadU32(unchecked(c.SP + (16)));
    c.SP = unchecked(c.SP + (24));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_unknown_task2A(CpuContext c, IMemory m) {
    c.SP = unchecked(c.SP - (32));
    // The byte pair sits at A0 + A1*2 + 146, so A1 = 3 reads bytes 152 and 153 into a 4-byte stack
    // buffer whose last two bytes are zeroed.
    c.A1 = unchecked(c.A1 << ((int)(1)));
    c.A1 = unchecked(c.A1 + (146));
    c.A0 = unchecked(c.A0 + c.A1);
    m.WriteU32(unchecked(c.SP + (24)), c.RA);
    c.V0 = (uint)(m.ReadU8(c.A0));
    m.WriteU8(unchecked(c.SP + (16)), ((byte)(c.V0)));
    c.V0 = (uint)(m.ReadU8(unchecked(c.A0 + (1))));
    // The buffer at SP+16 lives in this frame, so its address is only valid during the call to
    // 0x8007C36C that receives it.
    c.A0 = unchecked(c.SP + (16));
    m.WriteU8(unchecked(c.SP + (18)), ((byte)(0)));
    m.WriteU8(unchecked(c.SP + (19)), ((byte)(0)));
    m.WriteU8(unchecked(c.SP + (17)), ((byte)(c.V0)));
    c.RA = 2147993056u;
    Dispatcher.Call(c, m, 2147992428u);
    c.RA = m.ReadU32(unchecked(c.SP + (24)));
    c.SP = unchecked(c.SP + (32));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task2001100(CpuContext c, IMemory m) {
    // Uses the same bracket as gt2_callback_user0: the result of calling 0x80081CF8 with 0 is
    // passed back to it after words +104 and +76 of the A0 block are zeroed.
    c.SP = unchecked(c.SP - (24));
    m.WriteU32(unchecked(c.SP + (16)), c.S0);
    c.S0 = c.A0;
    m.WriteU32(unchecked(c.SP + (20)), c.RA);
    c.A0 = 0u;
    c.RA = 2147993096u;
    Dispatcher.Call(c, m, 2148015352u);
    c.A0 = c.V0;
    m.WriteU32(unchecked(c.S0 + (104)), 0u);
    m.WriteU32(unchecked(c.S0 + (76)), 0u);
    c.RA = 2147993112u;
    Dispatcher.Call(c, m, 2148015352u);
    c.RA = m.ReadU32(unchecked(c.SP + (20)));
    c.S0 = m.ReadU32(unchecked(c.SP + (16)));
    c.SP = unchecked(c.SP + (24));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_callback_unknown0(CpuContext c, IMemory m) {
    // A1 indexes a table of 32-bit words at 0x800903E4 with 4 bytes per entry, so A1 = 2 reads
    // 0x800903EC.
    c.SP = unchecked(c.SP - (24));
    c.V0 = 2148073472u;
    c.V0 = unchecked(c.V0 + (996));
    c.A1 = unchecked(c.A1 << ((int)(2)));
    c.A1 = unchecked(c.A1 + c.V0);
    c.V1 = 3u;
    m.WriteU32(unchecked(c.SP + (16)), c.RA);
    c.V0 = (uint)(m.ReadU8(unchecked(c.A0 + (358))));
    c.A1 = m.ReadU32(c.A1);
    // When byte +358 equals 3, the word is stored at +132 only if byte +351 is 0; the routine
    // returns 1 if it stored and 0 if not.
    if (c.V0 == c.V1) {
      c.A2 = 0u;
      c.V0 = (uint)(m.ReadU8(unchecked(c.A0 + (351))));
      if (c.V0 == 0) {
        m.WriteU32(unchecked(c.A0 + (132)), c.A1);
        c.A2 = 1u;
      }
    }
    else {
      // In any other state it passes A0 unchanged, the table word in A1 and A2 = 0 to 0x8007C744,
      // and returns 1 whatever that call leaves in V0.
      c.A2 = 0u;
      c.RA = 2147993180u;
      Dispatcher.Call(c, m, 2147993412u);
      c.A2 = 1u;
    }
    c.RA = m.ReadU32(unchecked(c.SP + (16)));
    c.V0 = c.A2;
    c.SP = unchecked(c.SP + (24));
  }

  // gt2_main_task03_cdvol_setter — scales the two volume words at A0+26 and
  // A0+28 by the product of A0+24 and A0+30 and writes them, clamped to
  // 16 bits, to the SPU CD-audio volume registers.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_main_task03_cdvol_setter(CpuContext c, IMemory m) {
    c.A1 = (uint)(m.ReadU16(unchecked(c.A0 + (24))));
    c.V0 = (uint)(m.ReadU16(unchecked(c.A0 + (30))));
    // The scale is (value24 * value30) >> 15 on zero-extended halfwords, so 0x8000 counts as
    // 32768. Only LO is used, so a product of 2^31 or more wraps negative: 65535*65535 becomes
    // -131071, giving a scale of -4.
    c.LO = unchecked((uint)(int)((long)(int)(c.A1) * (long)(int)(c.V0)));
    c.HI = unchecked((uint)((unchecked((ulong)((long)(int)(c.A1) * (long)(int)(c.V0))))>>32));
    c.V0 = c.LO;
    c.V1 = (uint)(m.ReadU16(unchecked(c.A0 + (26))));
    // Each channel is (value * scale) >> 15; a value of 32768 with a scale of 32768 gives 32768,
    // which the clamp below cuts to 32767.
    c.A1 = unchecked((uint)(((int)(c.V0)) >> ((int)(15))));
    c.LO = unchecked((uint)(int)((long)(int)(c.V1) * (long)(int)(c.A1)));
    c.HI = unchecked((uint)((unchecked((ulong)((long)(int)(c.V1) * (long)(int)(c.A1))))>>32));
    c.V0 = c.LO;
    c.A0 = (uint)(m.ReadU16(unchecked(c.A0 + (28))));
    c.LO = unchecked((uint)(int)((long)(int)(c.A0) * (long)(int)(c.A1)));
    c.HI = unchecked((uint)((unchecked((ulong)((long)(int)(c.A0) * (long)(int)(c.A1))))>>32));
    c.A2 = 528482304u;
    c.V1 = unchecked((uint)(((int)(c.V0)) >> ((int)(15))));
    c.A1 = c.LO;
    c.A0 = unchecked((uint)(((int)(c.A1)) >> ((int)(15))));
    c.A1 = 32767u;
    // Clamps each result to the signed 16-bit range: results above 32767 become 32767, and results
    // below -32768 become 0x8000, which the 16-bit store writes as -32768.
    c.V0 = unchecked((uint)((((int)(c.A1)) < ((int)(c.V1))) ? 1 : 0));
    if (c.V0 == 0) {
      c.A2 = unchecked(c.A2 | (7168));
    }
    else {
      c.A2 = unchecked(c.A2 | (7168));
      c.V1 = c.A1;
    }
    c.V0 = unchecked((uint)((((int)(c.V1)) < -32768) ? 1 : 0));
    if (c.V0 == 0) {
      c.V0 = unchecked((uint)((((int)(c.A1)) < ((int)(c.A0))) ? 1 : 0));
    }
    else {
      c.V0 = unchecked((uint)((((int)(c.A1)) < ((int)(c.A0))) ? 1 : 0));
      c.V1 = 32768u;
    }
    // The left result, from offset 26, goes to 0x1F801DB0, and the right result, from offset 28,
    // goes to 0x1F801DB2.
    if (c.V0 == 0) {
      m.WriteU16(unchecked(c.A2 + (432)), ((ushort)(c.V1)));
    }
    else {
      m.WriteU16(unchecked(c.A2 + (432)), ((ushort)(c.V1)));
      c.A0 = 32767u;
    }
    c.V0 = unchecked((uint)((((int)(c.A0)) < -32768) ? 1 : 0));
    if (c.V0 != 0) {
      c.A0 = 32768u;
    }
    m.WriteU16(unchecked(c.A2 + (434)), ((ushort)(c.A0)));
  }

  // gt2_switchtable_user01 — stores the new flag byte at A0+116; A0+352 is
  // set when bit 7 changed or was already set, and A0+353 gets A1 & 0x41.
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void gt2_switchtable_user01(CpuContext c, IMemory m) {
    // The old byte at +116 and the old flag at +352 are read before +116 is overwritten, because
    // bit 7 of old XOR new is what detects a change.
    c.V0 = /*[a0+116]*/unchecked((uint)(m.ReadU8(unchecked(c.A0 + unchecked((uint)(short)116)))));
    c.V1 = /*[a0+352]*/unchecked((uint)(m.ReadU8(unchecked(c.A0 + unchecked((uint)(short)352)))));
    m.WriteU8(unchecked(c.A0 + unchecked((uint)(short)116)), ((byte)(c.A1)));
    c.V0 = unchecked(c.V0 ^ c.A1);
    c.V0 = unchecked(c.V0 & 128u);
    // The flag becomes 1 on a bit-7 change, otherwise 1 if it was already nonzero, otherwise 0, so
    // once set it stays at 1. For old 0x80 and new 0x01, the XOR 0x81 has bit 7 set, so the flag
    // is 1 and +353 gets 0x01 & 0x41 = 0x01.
    if (c.V0 == 0) {
      c.V1 = unchecked((uint)((0u < c.V1) ? 1 : 0));
    }
    else {
      c.V1 = unchecked((uint)((0u < c.V1) ? 1 : 0));
      c.V1 = 1u;
    }
    c.V0 = unchecked(c.A1 & (65));
    m.WriteU8(unchecked(c.A0 + unchecked((uint)(short)352)), ((byte)(c.V1)));
    m.WriteU8(unchecked(c.A0 + unchecked((uint)(short)353)), ((byte)(c.V0)));
  }
}
