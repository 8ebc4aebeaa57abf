/*
 * Decodes one code from a bit stream using lookup tables, then copies a run of earlier output
 * bytes forward. All decoder state lives in a structure addressed by A0: input pointer and end at
 * offsets 12 and 16, bit buffer and bit count at 20 and 24, output pointer and end at 36 and 40,
 * and tables and masks at 56 through 72. The three methods run the same body from different
 * starting points, so the later entries expect registers already loaded. When input runs out or
 * output fills, the state is written back, a routine whose address sits at offset 4 or 28 is
 * called, and all registers are reloaded from the structure pointer it returns in V0. Every path
 * ends by continuing at one fixed routine address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;
namespace Recompiled {
public static partial class GranTurismo2 {
/// <summary>
/// Full entry: takes the state pointer from V0 and loads every working register from the structure
/// before decoding.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_80084560(CpuContext c, IMemory m) {
  c.A0 = c.V0;
  // T8 = 1 is the base for low-bit masks built as (1 << n) - 1. T9 = 17 is the threshold that
  // separates final table entries from links to subtables. S3 and S2 are set here and after each
  // callback, but this code never reads them.
  c.T8 = 1u;
  c.S3 = 15u;
  c.S2 = 16u;
  c.T9 = 17u;
  c.T0 = m.ReadU32(c.A0 + 12u);
  c.T2 = m.ReadU32(c.A0 + 16u);
  c.A3 = m.ReadU32(c.A0 + 20u);
  c.A2 = m.ReadU32(c.A0 + 24u);
  c.T1 = m.ReadU32(c.A0 + 36u);
  c.T3 = m.ReadU32(c.A0 + 40u);
  c.T4 = m.ReadU32(c.A0 + 72u);
  c.T7 = m.ReadU32(c.A0 + 56u);
  c.T6 = m.ReadU32(c.A0 + 60u);
  c.V1 = m.ReadU32(c.A0 + 64u);
  c.T5 = m.ReadU32(c.A0 + 68u);
  // Tops up the bit buffer: the next 16-bit input unit is ORed in just above the A2 bits already
  // held, and the input pointer advances by two bytes.
  c.V0 = (uint)m.ReadU16(c.T0);
  c.T0 = c.T0 + 2u;
  c.V0 = c.V0 << ((int)c.A2 & 31);
  c.A3 = c.A3 | c.V0;
  // The buffer's low bits, selected by the mask at offset 68, index the first-level table whose
  // base is at offset 60.
  c.V0 = c.T5 & c.A3;
  c.S0 = c.T6;
  while (true) {
    // Table entries are 8 bytes long, so index 3 lands at table + 24. Byte 6 of an entry is the
    // number of bits the code used, and byte 7 is its kind or extra-bit count.
    c.V0 = c.V0 << 3;
    c.S0 = c.S0 + c.V0;
    c.A1 = (uint)m.ReadU8(c.S0 + 6u);
    c.S1 = (uint)m.ReadU8(c.S0 + 7u);
    // Drops the code's bits from the buffer. A negative count means a refill is needed: 5 held
    // bits minus a 7-bit code gives -2, and adding 16 gives 14, so the next halfword is ORed in
    // starting at bit 14.
    c.A2 = c.A2 - c.A1;
    if ((int)c.A2 >= 0) {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
    } else {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
      // While the input pointer differs from the input end in T2, the refill reads directly. At
      // the end, the state is saved and the input routine is called first.
      if (c.T0 != c.T2) {
        c.A2 = c.A2 + 16u;
      } else {
        c.A2 = c.A2 + 16u;
        // Saves every working register to the structure. The input pointer equals the end here, so
        // T2 fills both slots. The code then sets the return address, calls the routine at offset
        // 4, and takes its V0 result as the new state pointer.
        c.V0 = m.ReadU32(c.A0 + 4u);
        m.WriteU32(c.A0 + 12u, c.T2);
        m.WriteU32(c.A0 + 16u, c.T2);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.A2);
        m.WriteU32(c.A0 + 36u, c.T1);
        m.WriteU32(c.A0 + 40u, c.T3);
        m.WriteU32(c.A0 + 72u, c.T4);
        c.RA = 2148025856u;
        Dispatcher.Call(c, m, c.V0);
        // Every register is reloaded because the callback may have replaced the pointers and
        // buffer. The refill that follows reads from the reloaded T0 at the stored count.
        c.A0 = c.V0;
        c.T8 = 1u;
        c.S3 = 15u;
        c.S2 = 16u;
        c.T9 = 17u;
        c.T0 = m.ReadU32(c.A0 + 12u);
        c.T2 = m.ReadU32(c.A0 + 16u);
        c.A3 = m.ReadU32(c.A0 + 20u);
        c.A2 = m.ReadU32(c.A0 + 24u);
        c.T1 = m.ReadU32(c.A0 + 36u);
        c.T3 = m.ReadU32(c.A0 + 40u);
        c.T4 = m.ReadU32(c.A0 + 72u);
        c.T7 = m.ReadU32(c.A0 + 56u);
        c.T6 = m.ReadU32(c.A0 + 60u);
        c.V1 = m.ReadU32(c.A0 + 64u);
        c.T5 = m.ReadU32(c.A0 + 68u);
      }
      c.V0 = (uint)m.ReadU16(c.T0);
      c.T0 = c.T0 + 2u;
      c.V0 = c.V0 << ((int)c.A2 & 31);
      c.A3 = c.A3 | c.V0;
    }
    // Byte 7 values below 17 end the lookup. A larger value links to a subtable: the entry's first
    // word is the subtable's address, and the value minus 16 is its index width. For example, 20
    // selects 4 bits, giving an index of A3 & 15.
    c.V0 = c.S1 < c.T9 ? 1u : 0u;
    if (c.V0 != 0u) {
      c.A1 = c.S1 - 16u;
      break;
    }
    c.A1 = c.S1 - 16u;
    c.S0 = m.ReadU32(c.S0);
    c.V0 = c.T8 << ((int)c.A1 & 31);
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 & c.A3;
    Irq.Poll(c, m);
  }
  // The final entry's halfword at offset 4 is a base value, and S1 is the number of extra bits
  // that follow. Those low bits of the buffer go into T4; for example, S1 = 5 masks with 31.
  c.S0 = (uint)m.ReadU16(c.S0 + 4u);
  c.V0 = c.T8 << ((int)c.S1 & 31);
  c.V0 = c.V0 - 1u;
  c.T4 = c.A3 & c.V0;
  // The extra bits are consumed under the same refill rule as the code bits.
  c.A2 = c.A2 - c.S1;
  if ((int)c.A2 >= 0) {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
  } else {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
    if (c.T0 != c.T2) {
      c.A2 = c.A2 + 16u;
    } else {
      c.A2 = c.A2 + 16u;
      c.V0 = m.ReadU32(c.A0 + 4u);
      m.WriteU32(c.A0 + 12u, c.T2);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T1);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026040u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    c.V0 = (uint)m.ReadU16(c.T0);
    c.T0 = c.T0 + 2u;
    c.V0 = c.V0 << ((int)c.A2 & 31);
    c.A3 = c.A3 | c.V0;
  }
  // Base plus extra bits is a distance back from the output pointer. S4, which the caller must
  // preset to the run length, becomes the source end. Example: with output at 1000, base 3 and
  // extra 2 give source 995; a length of 4 ends at 999, so bytes 995 through 998 go to 1000
  // through 1003.
  c.S0 = c.S0 + c.T4;
  c.S0 = c.T1 - c.S0;
  c.S4 = c.S0 + c.S4;
  while (true) {
    // The source byte is read into S1 before the full-output check, and that same value is stored
    // after any flush.
    c.S1 = (uint)m.ReadU8(c.S0);
    // When the output pointer reaches the output end, the state is saved with T3 in both output
    // slots. The routine at offset 28 is then called before the byte is stored.
    if (c.T1 != c.T3) {
      c.S0 = c.S0 + 1u;
    } else {
      c.S0 = c.S0 + 1u;
      c.V0 = m.ReadU32(c.A0 + 28u);
      m.WriteU32(c.A0 + 12u, c.T0);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T3);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026180u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    m.WriteU8(c.T1, (byte)c.S1);
    // The source pointer has already advanced, so the loop stops right after the last byte is
    // written. The output pointer therefore still points at that last byte.
    if (c.S0 == c.S4) {
      break;
    }
    c.T1 = c.T1 + 1u;
    Irq.Poll(c, m);
  }
  // Moves T1 just past the run and puts the next first-level index, the buffer masked by the value
  // at offset 64, in V0 for the routine that follows.
  c.T1 = c.T1 + 1u;
  c.V0 = c.V1 & c.A3;
  Irq.Poll(c, m);
  // Continues at a fixed routine address with all decoder state still held in registers.
  Dispatcher.Call(c, m, 2148025304u);
}
/// <summary>
/// Entry that begins with a buffer refill. A0 and every working register, including T5, T6 and S4,
/// must already hold what the full entry would load; from here on the body matches it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800845A0(CpuContext c, IMemory m) {
  c.V0 = (uint)m.ReadU16(c.T0);
  c.T0 = c.T0 + 2u;
  c.V0 = c.V0 << ((int)c.A2 & 31);
  c.A3 = c.A3 | c.V0;
  c.V0 = c.T5 & c.A3;
  c.S0 = c.T6;
  while (true) {
    // Same 8-byte entry walk: bits consumed come from byte 6 and the kind from byte 7, with
    // subtable links for values of 17 or more.
    c.V0 = c.V0 << 3;
    c.S0 = c.S0 + c.V0;
    c.A1 = (uint)m.ReadU8(c.S0 + 6u);
    c.S1 = (uint)m.ReadU8(c.S0 + 7u);
    c.A2 = c.A2 - c.A1;
    if ((int)c.A2 >= 0) {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
    } else {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
      if (c.T0 != c.T2) {
        c.A2 = c.A2 + 16u;
      } else {
        c.A2 = c.A2 + 16u;
        // When input is exhausted, the state is saved and the offset-4 routine is called, exactly
        // as in the full entry.
        c.V0 = m.ReadU32(c.A0 + 4u);
        m.WriteU32(c.A0 + 12u, c.T2);
        m.WriteU32(c.A0 + 16u, c.T2);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.A2);
        m.WriteU32(c.A0 + 36u, c.T1);
        m.WriteU32(c.A0 + 40u, c.T3);
        m.WriteU32(c.A0 + 72u, c.T4);
        c.RA = 2148025856u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        c.T8 = 1u;
        c.S3 = 15u;
        c.S2 = 16u;
        c.T9 = 17u;
        c.T0 = m.ReadU32(c.A0 + 12u);
        c.T2 = m.ReadU32(c.A0 + 16u);
        c.A3 = m.ReadU32(c.A0 + 20u);
        c.A2 = m.ReadU32(c.A0 + 24u);
        c.T1 = m.ReadU32(c.A0 + 36u);
        c.T3 = m.ReadU32(c.A0 + 40u);
        c.T4 = m.ReadU32(c.A0 + 72u);
        c.T7 = m.ReadU32(c.A0 + 56u);
        c.T6 = m.ReadU32(c.A0 + 60u);
        c.V1 = m.ReadU32(c.A0 + 64u);
        c.T5 = m.ReadU32(c.A0 + 68u);
      }
      c.V0 = (uint)m.ReadU16(c.T0);
      c.T0 = c.T0 + 2u;
      c.V0 = c.V0 << ((int)c.A2 & 31);
      c.A3 = c.A3 | c.V0;
    }
    c.V0 = c.S1 < c.T9 ? 1u : 0u;
    if (c.V0 != 0u) {
      c.A1 = c.S1 - 16u;
      break;
    }
    c.A1 = c.S1 - 16u;
    c.S0 = m.ReadU32(c.S0);
    c.V0 = c.T8 << ((int)c.A1 & 31);
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 & c.A3;
    Irq.Poll(c, m);
  }
  // The base halfword plus S1 extra bits gives the back-reference distance.
  c.S0 = (uint)m.ReadU16(c.S0 + 4u);
  c.V0 = c.T8 << ((int)c.S1 & 31);
  c.V0 = c.V0 - 1u;
  c.T4 = c.A3 & c.V0;
  c.A2 = c.A2 - c.S1;
  if ((int)c.A2 >= 0) {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
  } else {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
    if (c.T0 != c.T2) {
      c.A2 = c.A2 + 16u;
    } else {
      c.A2 = c.A2 + 16u;
      c.V0 = m.ReadU32(c.A0 + 4u);
      m.WriteU32(c.A0 + 12u, c.T2);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T1);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026040u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    c.V0 = (uint)m.ReadU16(c.T0);
    c.T0 = c.T0 + 2u;
    c.V0 = c.V0 << ((int)c.A2 & 31);
    c.A3 = c.A3 | c.V0;
  }
  // The source is the output pointer minus the distance, and the end is the source plus the run
  // length preset in S4.
  c.S0 = c.S0 + c.T4;
  c.S0 = c.T1 - c.S0;
  c.S4 = c.S0 + c.S4;
  while (true) {
    c.S1 = (uint)m.ReadU8(c.S0);
    if (c.T1 != c.T3) {
      c.S0 = c.S0 + 1u;
    } else {
      c.S0 = c.S0 + 1u;
      // Full output triggers the offset-28 routine before the pending byte is stored.
      c.V0 = m.ReadU32(c.A0 + 28u);
      m.WriteU32(c.A0 + 12u, c.T0);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T3);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026180u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    m.WriteU8(c.T1, (byte)c.S1);
    if (c.S0 == c.S4) {
      break;
    }
    c.T1 = c.T1 + 1u;
    Irq.Poll(c, m);
  }
  // Advances past the run and leaves the next index in V0 before continuing.
  c.T1 = c.T1 + 1u;
  c.V0 = c.V1 & c.A3;
  Irq.Poll(c, m);
  Dispatcher.Call(c, m, 2148025304u);
}
/// <summary>
/// Entry that starts directly at the first-level lookup. The bit buffer A3 must already hold the
/// bits to index with, and the remaining state must already be in registers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void entry_800845B0(CpuContext c, IMemory m) {
  c.V0 = c.T5 & c.A3;
  c.S0 = c.T6;
  while (true) {
    // Walks the 8-byte table entries, following subtable links until byte 7 drops below 17.
    c.V0 = c.V0 << 3;
    c.S0 = c.S0 + c.V0;
    c.A1 = (uint)m.ReadU8(c.S0 + 6u);
    c.S1 = (uint)m.ReadU8(c.S0 + 7u);
    c.A2 = c.A2 - c.A1;
    if ((int)c.A2 >= 0) {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
    } else {
      c.A3 = c.A3 >> ((int)c.A1 & 31);
      if (c.T0 != c.T2) {
        c.A2 = c.A2 + 16u;
      } else {
        c.A2 = c.A2 + 16u;
        // On input exhaustion, the state is saved, the offset-4 routine is called, and everything
        // is reloaded from its result.
        c.V0 = m.ReadU32(c.A0 + 4u);
        m.WriteU32(c.A0 + 12u, c.T2);
        m.WriteU32(c.A0 + 16u, c.T2);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.A2);
        m.WriteU32(c.A0 + 36u, c.T1);
        m.WriteU32(c.A0 + 40u, c.T3);
        m.WriteU32(c.A0 + 72u, c.T4);
        c.RA = 2148025856u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        c.T8 = 1u;
        c.S3 = 15u;
        c.S2 = 16u;
        c.T9 = 17u;
        c.T0 = m.ReadU32(c.A0 + 12u);
        c.T2 = m.ReadU32(c.A0 + 16u);
        c.A3 = m.ReadU32(c.A0 + 20u);
        c.A2 = m.ReadU32(c.A0 + 24u);
        c.T1 = m.ReadU32(c.A0 + 36u);
        c.T3 = m.ReadU32(c.A0 + 40u);
        c.T4 = m.ReadU32(c.A0 + 72u);
        c.T7 = m.ReadU32(c.A0 + 56u);
        c.T6 = m.ReadU32(c.A0 + 60u);
        c.V1 = m.ReadU32(c.A0 + 64u);
        c.T5 = m.ReadU32(c.A0 + 68u);
      }
      c.V0 = (uint)m.ReadU16(c.T0);
      c.T0 = c.T0 + 2u;
      c.V0 = c.V0 << ((int)c.A2 & 31);
      c.A3 = c.A3 | c.V0;
    }
    c.V0 = c.S1 < c.T9 ? 1u : 0u;
    if (c.V0 != 0u) {
      c.A1 = c.S1 - 16u;
      break;
    }
    c.A1 = c.S1 - 16u;
    c.S0 = m.ReadU32(c.S0);
    c.V0 = c.T8 << ((int)c.A1 & 31);
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 & c.A3;
    Irq.Poll(c, m);
  }
  // Takes the base and S1 extra bits that form the copy distance.
  c.S0 = (uint)m.ReadU16(c.S0 + 4u);
  c.V0 = c.T8 << ((int)c.S1 & 31);
  c.V0 = c.V0 - 1u;
  c.T4 = c.A3 & c.V0;
  c.A2 = c.A2 - c.S1;
  if ((int)c.A2 >= 0) {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
  } else {
    c.A3 = c.A3 >> ((int)c.S1 & 31);
    if (c.T0 != c.T2) {
      c.A2 = c.A2 + 16u;
    } else {
      c.A2 = c.A2 + 16u;
      c.V0 = m.ReadU32(c.A0 + 4u);
      m.WriteU32(c.A0 + 12u, c.T2);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T1);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026040u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    c.V0 = (uint)m.ReadU16(c.T0);
    c.T0 = c.T0 + 2u;
    c.V0 = c.V0 << ((int)c.A2 & 31);
    c.A3 = c.A3 | c.V0;
  }
  // Converts the distance into a source pointer, and the S4 length into the source end.
  c.S0 = c.S0 + c.T4;
  c.S0 = c.T1 - c.S0;
  c.S4 = c.S0 + c.S4;
  while (true) {
    c.S1 = (uint)m.ReadU8(c.S0);
    if (c.T1 != c.T3) {
      c.S0 = c.S0 + 1u;
    } else {
      c.S0 = c.S0 + 1u;
      // Full output is handled by the offset-28 routine before the byte is written.
      c.V0 = m.ReadU32(c.A0 + 28u);
      m.WriteU32(c.A0 + 12u, c.T0);
      m.WriteU32(c.A0 + 16u, c.T2);
      m.WriteU32(c.A0 + 20u, c.A3);
      m.WriteU32(c.A0 + 24u, c.A2);
      m.WriteU32(c.A0 + 36u, c.T3);
      m.WriteU32(c.A0 + 40u, c.T3);
      m.WriteU32(c.A0 + 72u, c.T4);
      c.RA = 2148026180u;
      Dispatcher.Call(c, m, c.V0);
      c.A0 = c.V0;
      c.T8 = 1u;
      c.S3 = 15u;
      c.S2 = 16u;
      c.T9 = 17u;
      c.T0 = m.ReadU32(c.A0 + 12u);
      c.T2 = m.ReadU32(c.A0 + 16u);
      c.A3 = m.ReadU32(c.A0 + 20u);
      c.A2 = m.ReadU32(c.A0 + 24u);
      c.T1 = m.ReadU32(c.A0 + 36u);
      c.T3 = m.ReadU32(c.A0 + 40u);
      c.T4 = m.ReadU32(c.A0 + 72u);
      c.T7 = m.ReadU32(c.A0 + 56u);
      c.T6 = m.ReadU32(c.A0 + 60u);
      c.V1 = m.ReadU32(c.A0 + 64u);
      c.T5 = m.ReadU32(c.A0 + 68u);
    }
    m.WriteU8(c.T1, (byte)c.S1);
    if (c.S0 == c.S4) {
      break;
    }
    c.T1 = c.T1 + 1u;
    Irq.Poll(c, m);
  }
  // Leaves T1 past the copied run and V0 holding the next table index.
  c.T1 = c.T1 + 1u;
  c.V0 = c.V1 & c.A3;
  Irq.Poll(c, m);
  Dispatcher.Call(c, m, 2148025304u);
}
}
}
