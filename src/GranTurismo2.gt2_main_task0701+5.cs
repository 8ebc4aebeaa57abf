/*
 * Each routine works on a CpuContext register set and an IMemory image: arguments arrive in A0–A2,
 * results leave in V0, and the callee-saved S registers and RA are spilled to a stack frame cut
 * from SP and restored before return. gt2_main_task0701 writes a four-halfword record and command
 * words to one fixed address, moves data word by word in the direction A2 selects, and hands any
 * 16-word blocks to three other fixed registers. The three small helpers derive pointers into a
 * block from offset 8 and bit 3 of its word at +4, and pass them to the routine at 2147990484.
 * gt2_main_shared_race_func4_gte builds a linked ring of 36-byte nodes from 16-byte source
 * entries, clips it against every plane whose code bit any node sets, and emits what survives as
 * 36- and 28-byte records.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {

    /// <summary>
    /// A0 points to four signed halfwords, A1 is the data buffer, and A2 selects direction: zero
    /// writes buffer words to the port at A0, nonzero reads port words into the buffer. V0 returns
    /// the number of 16-word blocks handed to the block registers, or 0 when the word loop covered
    /// everything.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0701(CpuContext c, IMemory m) {
  c.SP = c.SP - 40u;
  m.WriteU32(c.SP + 16u, c.S0);
  c.S0 = c.A0;
  m.WriteU32(c.SP + 28u, c.S3);
  c.S3 = c.A1;
  m.WriteU32(c.SP + 32u, c.S4);
  c.S4 = c.A2;
  m.WriteU32(c.SP + 24u, c.S2);
  c.S2 = 1u;
  m.WriteU32(c.SP + 20u, c.S1);
  // The byte at base+1700 is set to 1 here and cleared on exit; the byte at +1701 is set after the
  // call and cleared only when no blocks remain, so it stays 1 after return while blocks are
  // pending.
  c.S1 = 2149515264u;
  m.WriteU8(c.S1 + 1700u, (byte)c.S2);
  m.WriteU32(c.SP + 36u, c.RA);
  c.S1 = c.S1 + 1700u;
  // RA is set to the address just after the call so the callee returns here; the caller's RA was
  // saved at SP+36 just before.
  c.RA = 2147990188u;
  Dispatcher.Call(c, m, 2147987248u);
  c.A3 = 528482304u;
  c.A3 = c.A3 | 4224u;
  c.A0 = 528482304u;
  c.A0 = c.A0 | 6160u;
  // Defaults for A2 == 0: A2 is the command word, T3 the value later written to port+4, and T2 the
  // value for the third block register; the nonzero branch substitutes another set.
  c.A2 = 2684354560u;
  c.T3 = 67108864u;
  c.T3 = c.T3 | 2u;
  c.T2 = 16777216u;
  c.T2 = c.T2 | 513u;
  m.WriteU8(c.S1 + 1u, (byte)c.S2);
  // The halfwords are sign-extended, and the first two are packed as (second << 16) | first, so a
  // negative first value fills the upper half with ones.
  c.T1 = (uint)(short)m.ReadU16(c.S0);
  c.T0 = (uint)(short)m.ReadU16(c.S0 + 2u);
  c.A1 = (uint)(short)m.ReadU16(c.S0 + 4u);
  c.V1 = (uint)(short)m.ReadU16(c.S0 + 6u);
  if(c.S4 == 0u) {
    // LO gets the product of the third and fourth halfwords; both branches compute it before the
    // port writes.
    long m64 = ((long)((int)c.A1) * (long)((int)c.V1));
    c.LO = (uint)((ulong)m64);
    c.HI = (uint)(((ulong)m64) >> 32);
  } else {
    long m64 = ((long)((int)c.A1) * (long)((int)c.V1));
    c.LO = (uint)((ulong)m64);
    c.HI = (uint)(((ulong)m64) >> 32);
    c.A2 = 3221225472u;
    c.T3 = 67108864u;
    c.T3 = c.T3 | 3u;
    c.T2 = 16777216u;
    c.T2 = c.T2 | 512u;
  }
  // Two fixed values go to port+4 and port+0 first, then the command word and the two packed
  // halfword pairs follow at port+0 in that order.
  c.V0 = 67108864u;
  m.WriteU32(c.A0 + 4u, c.V0);
  c.V0 = 16777216u;
  m.WriteU32(c.A0 + 0u, c.V0);
  c.V0 = c.T0 << 16;
  c.V0 = c.T1 | c.V0;
  m.WriteU32(c.A0 + 0u, c.A2);
  m.WriteU32(c.A0 + 0u, c.V0);
  c.V0 = c.V1 << 16;
  c.V0 = c.A1 | c.V0;
  m.WriteU32(c.A0 + 0u, c.V0);
  c.T4 = c.LO;
  // With P the product, words = (P+1)>>1, leftover = words & 15, blocks = (P+1)>>5. For example
  // 10×3 gives P=30, 15 words, 15 leftover, 0 blocks; 16×4 gives P=64, 32 words, 0 leftover, 2
  // blocks.
  c.V0 = c.T4 + 1u;
  c.A2 = (uint)(((int)c.V0) >> 1);
  c.V1 = c.A2 & 15u;
  if(c.V1 == 0u) {
    c.A2 = (uint)(((int)c.V0) >> 5);
  } else {
    c.A2 = (uint)(((int)c.V0) >> 5);
    // Reading: each port word is stored at A1, and S3 ends just past the last stored word, where
    // the block part continues.
    if(c.S4 != 0u) {
      c.A1 = c.S3;
      while(true) {
        c.V0 = m.ReadU32(c.A0 + 0u);
        c.V1 = c.V1 - 1u;
        m.WriteU32(c.A1 + 0u, c.V0);
        if(c.V1 == 0u) break;
        c.A1 = c.A1 + 4u;
        Irq.Poll(c, m);
      }
      c.A1 = c.A1 + 4u;
      c.S3 = c.A1;
    } else {
      // Writing: the next buffer word is loaded before the count check, so the last one leaves the
      // loop unsent and is written after it.
      c.A1 = c.S3;
      while(true) {
        c.V0 = m.ReadU32(c.A1 + 0u);
        c.A1 = c.A1 + 4u;
        c.V1 = c.V1 - 1u;
        if(c.V1 == 0u) break;
        m.WriteU32(c.A0 + 0u, c.V0);
        Irq.Poll(c, m);
      }
      m.WriteU32(c.A0 + 0u, c.V0);
      c.S3 = c.A1;
    }
  }
  // With no full blocks only the +1701 flag is cleared; otherwise the blocks go to the registers
  // at A3+32..+40 and the flag stays set.
  if(c.A2 == 0u) {
    c.V0 = c.A2 << 16;
    c.V0 = 2149515264u;
    m.WriteU8(c.V0 + 1701u, (byte)0);
  } else {
    c.V0 = c.A2 << 16;
    // Block count in the upper 16 bits, 16 words per block in the lower bits; 2 blocks gives
    // 131088.
    c.V1 = c.V0 | 16u;
    m.WriteU32(c.A0 + 4u, c.T3);
    m.WriteU32(c.A3 + 32u, c.S3);
    m.WriteU32(c.A3 + 36u, c.V1);
    m.WriteU32(c.A3 + 40u, c.T2);
  }
  c.RA = m.ReadU32(c.SP + 36u);
  c.S4 = m.ReadU32(c.SP + 32u);
  c.S3 = m.ReadU32(c.SP + 28u);
  c.S2 = m.ReadU32(c.SP + 24u);
  c.S1 = m.ReadU32(c.SP + 20u);
  c.S0 = m.ReadU32(c.SP + 16u);
  c.V0 = 2149515264u;
  m.WriteU8(c.V0 + 1700u, (byte)0);
  c.V0 = c.A2;
  c.SP = c.SP + 40u;
}

    /// <summary>
    /// A0 becomes the caller's A1, or S0+4 when A1 is 0; A1 is always S0+12 and A2 is 0. After the
    /// second call V0 is S0 plus the word at S0+0, e.g. S0=4096 with that word 520 gives 4616.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0761(CpuContext c, IMemory m) {
  c.SP = c.SP - 24u;
  m.WriteU32(c.SP + 16u, c.S0);
  c.S0 = c.A0;
  c.A0 = c.A1;
  if(c.A0 != 0u) {
    m.WriteU32(c.SP + 20u, c.RA);
  } else {
    m.WriteU32(c.SP + 20u, c.RA);
    c.A0 = c.S0 + 4u;
  }
  c.A1 = c.S0 + 12u;
  c.A2 = 0u;
  c.RA = 2147990524u;
  Dispatcher.Call(c, m, 2147990128u);
  c.RA = 2147990532u;
  Dispatcher.Call(c, m, 2147987248u);
  c.V0 = m.ReadU32(c.S0 + 0u);
  c.RA = m.ReadU32(c.SP + 20u);
  c.V0 = c.S0 + c.V0;
  c.S0 = m.ReadU32(c.SP + 16u);
  c.SP = c.SP + 24u;
}

    /// <summary>
    /// When bit 3 of the word at A0+4 is clear, V0 is A0+8 and no call is made; when set, the
    /// routine at 2147990484 gets A0+8 with the caller's A1 and A2 unchanged, and V0 is what that
    /// routine leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0760(CpuContext c, IMemory m) {
  c.SP = c.SP - 24u;
  m.WriteU32(c.SP + 16u, c.RA);
  c.V0 = m.ReadU32(c.A0 + 4u);
  c.V0 = c.V0 >> 3;
  c.V0 = c.V0 & 1u;
  c.V0 = c.V0 ^ 1u;
  if(c.V0 != 0u) {
    c.V0 = c.A0 + 8u;
  } else {
    c.V0 = c.A0 + 8u;
    c.A0 = c.A0 + 8u;
    c.RA = 2147990600u;
    Dispatcher.Call(c, m, 2147990484u);
  }
  c.RA = m.ReadU32(c.SP + 16u);
  c.SP = c.SP + 24u;
}

    /// <summary>
    /// Same bit-3 test, but the call always happens: clear uses A0+8, set also adds the word at
    /// A0+8 as a byte offset, e.g. A0=8192 with word 64 gives 8264.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegtrace_func5(CpuContext c, IMemory m) {
  c.SP = c.SP - 24u;
  c.V1 = c.A0;
  m.WriteU32(c.SP + 16u, c.RA);
  c.V0 = m.ReadU32(c.V1 + 4u);
  c.V0 = c.V0 >> 3;
  c.V0 = c.V0 & 1u;
  if(c.V0 == 0u) {
    c.A0 = c.V1 + 8u;
  } else {
    c.A0 = c.V1 + 8u;
    c.V0 = m.ReadU32(c.V1 + 8u);
    c.A0 = c.A0 + c.V0;
  }
  c.RA = 2147990672u;
  Dispatcher.Call(c, m, 2147990484u);
  c.RA = m.ReadU32(c.SP + 16u);
  c.SP = c.SP + 24u;
}

    /// <summary>
    /// The routine at 2147990556 gets A0, A1 and A2 as passed; its V0 becomes A0 for 2147990484,
    /// and the caller's A2, kept in S0 across the first call, becomes A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task076(CpuContext c, IMemory m) {
  c.SP = c.SP - 24u;
  m.WriteU32(c.SP + 16u, c.S0);
  m.WriteU32(c.SP + 20u, c.RA);
  c.S0 = c.A2;
  c.RA = 2147990708u;
  Dispatcher.Call(c, m, 2147990556u);
  c.A0 = c.V0;
  c.A1 = c.S0;
  c.RA = 2147990720u;
  Dispatcher.Call(c, m, 2147990484u);
  c.RA = m.ReadU32(c.SP + 20u);
  c.S0 = m.ReadU32(c.SP + 16u);
  c.SP = c.SP + 24u;
}

    /// <summary>
    /// A0 is the object block, A1 the node count. Nodes hold three scaled halfwords at +0, words at
    /// +8 and +12, prev at +16, next at +20, a code at +24 and five signed plane values at
    /// +26..+34. A0+736 holds the ring head, A0+740 the free-list head, A0+700 a sentinel node;
    /// A0+98, +104, +156 and +160 feed the plane values and output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_race_func4_gte(CpuContext c, IMemory m) {
  c.SP = c.SP - 16u;
  m.WriteU32(c.SP + 8u, c.S2);
  m.WriteU32(c.SP + 4u, c.S1);
  m.WriteU32(c.SP + 0u, c.S0);
  // T5 = A0+232 + A1*36 via ((A1<<3)+A1)<<2; A1=4 ends at A0+376.
  c.T6 = c.A0 + 168u;
  c.T0 = c.A0 + 232u;
  c.V0 = c.A1 << 3;
  c.V0 = c.V0 + c.A1;
  c.V0 = c.V0 << 2;
  c.T5 = c.T0 + c.V0;
  // S1 collects the OR of all node codes and T7 their AND, which starts from all ones.
  c.S1 = 0u;
  c.T7 = 4294967295u;
  c.T2 = c.A0 + 172u;
  c.S0 = (uint)(m.ReadU16(c.A0 + 98u));
  c.A2 = c.A0 + 216u;
  m.WriteU32(c.A0 + 736u, c.T0);
  while(true) {
    // A2 trails T0 by 16 bytes, so A2+24 and A2+28 are node+8 and node+12.
    c.V0 = m.ReadU32(c.T2 + 4u);
    m.WriteU32(c.A2 + 24u, c.V0);
    c.V0 = m.ReadU32(c.T2 + 8u);
    m.WriteU32(c.A2 + 28u, c.V0);
    // T2 runs 4 bytes ahead of T6, so the components come from source +0, +2 and +4; the halfword
    // at source+6 goes to GTE register 30.
    c.A1 = (uint)(m.ReadU16(c.T6));
    c.A3 = (uint)(m.ReadU16(c.T2 - 2u));
    c.T1 = (uint)(m.ReadU16(c.T2));
    c.A1 = (uint)((int)(short)c.A1);
    c.A3 = (uint)((int)(short)c.A3);
    c.T1 = (uint)((int)(short)c.T1);
    c.V0 = (uint)(m.ReadU16(c.T2 + 2u));
    c.V0 = (uint)((int)(short)c.V0);
    Gte.Write(30, c.V0);
    Gte.LoadWord(0, m.ReadU32(c.T6));
    Gte.LoadWord(1, m.ReadU32(c.T2));
    c.V0 = Gte.Read(31);
    Gte.Execute(1243086849u);
    // With r read from GTE register 31, s = 19 - r. Negative s shifts all three components left by
    // -s, otherwise arithmetically right by s: r=16 gives s=3 and turns 800 into 100, while r=22
    // shifts left by 3.
    c.V1 = 19u;
    c.V0 = c.V1 - c.V0;
    if((int)c.V0 < 0) {
      c.V1 = 0u - c.V0;
      c.A1 = c.A1 << ((int)c.V1 & 31);
      c.A3 = c.A3 << ((int)c.V1 & 31);
      c.T1 = c.T1 << ((int)c.V1 & 31);
    } else {
      c.V1 = 0u - c.V0;
      c.A1 = (uint)((int)c.A1 >> ((int)c.V0 & 31));
      c.A3 = (uint)((int)c.A3 >> ((int)c.V0 & 31));
      c.T1 = (uint)((int)c.T1 >> ((int)c.V0 & 31));
    }
    m.WriteU16(c.T0 + 0u, (ushort)(c.A1));
    m.WriteU16(c.A2 + 18u, (ushort)(c.A3));
    m.WriteU16(c.A2 + 20u, (ushort)(c.T1));
    Gte.LoadWord(0, m.ReadU32(c.T0));
    Gte.LoadWord(1, m.ReadU32(c.A2 + 20u));
    // Control register 31 is sampled before the next Execute, so its sign reflects the operation
    // above; only when negative does register 14 overwrite the word copied to node+8.
    c.A1 = Gte.ReadControl(31);
    Gte.Execute(1243086849u);
    if((int)c.A1 < 0) {
      m.WriteU32(c.A2 + 24u, Gte.StoreWord(14));
    }
    Gte.Execute(1246388242u);
    c.V1 = Gte.Read(9);
    c.A3 = Gte.Read(10);
    Gte.Execute(1246519314u);
    c.T3 = Gte.Read(9);
    c.T4 = Gte.Read(10);
    // Bit 0 is set when the third component minus the A0+98 value is negative, and bits 1–4 when
    // the four GTE readbacks are negative; the values go to node+26..+34 and the code to node+24.
    c.V0 = c.T1 - c.S0;
    c.A1 = c.V0 >> 31;
    m.WriteU16(c.A2 + 42u, (ushort)(c.V0));
    if((int)c.V1 >= 0) {
      m.WriteU16(c.A2 + 44u, (ushort)(c.V1));
    } else {
      m.WriteU16(c.A2 + 44u, (ushort)(c.V1));
      c.A1 = c.A1 | 2u;
    }
    if((int)c.A3 >= 0) {
      m.WriteU16(c.A2 + 46u, (ushort)(c.A3));
    } else {
      m.WriteU16(c.A2 + 46u, (ushort)(c.A3));
      c.A1 = c.A1 | 4u;
    }
    if((int)c.T3 >= 0) {
      m.WriteU16(c.A2 + 48u, (ushort)(c.T3));
    } else {
      m.WriteU16(c.A2 + 48u, (ushort)(c.T3));
      c.A1 = c.A1 | 8u;
    }
    if((int)c.T4 >= 0) {
      m.WriteU16(c.A2 + 50u, (ushort)(c.T4));
    } else {
      m.WriteU16(c.A2 + 50u, (ushort)(c.T4));
      c.A1 = c.A1 | 16u;
    }
    m.WriteU16(c.A2 + 40u, (ushort)(c.A1));
    // The next node's +16 gets this node, and unless this node is the last, its +20 gets the next
    // node through A2+0 after A2 advances.
    m.WriteU32(c.A2 + 68u, c.T0);
    c.A2 = c.A2 + 36u;
    c.T0 = c.T0 + 36u;
    c.S1 = c.S1 | c.A1;
    c.T7 = c.T7 & c.A1;
    c.T2 = c.T2 + 16u;
    c.T6 = c.T6 + 16u;
    if(c.T0 == c.T5) break;
    m.WriteU32(c.A2 + 0u, c.T0);
    Irq.Poll(c, m);
  }
  m.WriteU32(c.A2 + 0u, c.T0);
  // A nonzero AND means every node shares a code bit; A0+740 is set and nothing is emitted.
  if(c.T7 != 0u) {
    m.WriteU32(c.A0 + 740u, c.T5);
  } else {
    m.WriteU32(c.A0 + 740u, c.T5);
    // Otherwise the used nodes are closed into a ring: the head's prev is the last node and the
    // last node's next is the head.
    c.T5 = c.T5 - 36u;
    c.V1 = m.ReadU32(c.A0 + 736u);
    c.V0 = c.T0 - 16u;
    m.WriteU32(c.V1 + 16u, c.T5);
    m.WriteU32(c.T5 + 20u, c.V1);
    // Spare nodes from T5 to the sentinel at A0+700 are linked into a free list starting at
    // A0+740, with both ends pointing at the sentinel. The stop test is T0 == A0+700 exactly, so
    // on this path A1 must leave at least one slot below it.
    c.T5 = c.A0 + 700u;
    while(true) {
      m.WriteU32(c.V0 + 68u, c.T0);
      c.V0 = c.V0 + 36u;
      c.T0 = c.T0 + 36u;
      if(c.T0 == c.T5) break;
      m.WriteU32(c.V0 + 0u, c.T0);
      Irq.Poll(c, m);
    }
    m.WriteU32(c.V0 + 0u, c.T0);
    c.V1 = m.ReadU32(c.A0 + 740u);
    m.WriteU32(c.V1 + 16u, c.T5);
    m.WriteU32(c.T5 + 20u, c.V1);
    // One pass per set bit of S1, lowest first: T9 is the bit index, T8 its mask, and S0 = 2*T9
    // selects that plane's value at node+26+S0. Visited bits are removed from S1.
    c.T9 = 0u;
    bool allPlanesDone = false;
    while(true) {
      if(c.S1 == 0u) {
        c.V0 = 1u;
        allPlanesDone = true;
        break;
      }
      c.V0 = 1u;
      c.T8 = c.V0 << ((int)c.T9 & 31);
      c.V0 = c.S1 & c.T8;
      if(c.V0 == 0u) {
        c.S1 = c.S1 - c.V0;
      } else {
        c.S1 = c.S1 - c.V0;
        // Each pass walks the ring from the head until back at S2, building a new ring: T3 is its
        // tail, T6 its node count, and A0+736 is rewritten to its first node.
        c.A1 = m.ReadU32(c.A0 + 736u);
        c.T3 = 0u;
        c.T6 = c.T3;
        c.S0 = c.T9 << 1;
        c.S2 = c.A1;
        while(true) {
          c.T7 = m.ReadU32(c.A1 + 20u);
          c.V1 = (uint)(m.ReadU16(c.A1 + 24u));
          c.V0 = (uint)(m.ReadU16(c.T7 + 24u));
          c.V1 = c.V1 & c.T8;
          c.V0 = c.V0 & c.T8;
          if(c.V1 != 0u) {
            c.V0 = c.V1 ^ c.V0;
          } else {
            c.V0 = c.V1 ^ c.V0;
            m.WriteU32(c.A1 + 16u, c.T3);
            if(c.T3 != 0u) {
              c.A2 = c.T3 + 20u;
            } else {
              c.A2 = c.T3 + 20u;
              c.A2 = c.A0 + 736u;
            }
            m.WriteU32(c.A2 + 0u, c.A1);
            c.T3 = c.A1;
            c.T6 = c.T6 + 1u;
          }
          // Differing bits mean the edge to the next node crosses the plane; T1 is the endpoint
          // with the bit clear and T2 the other, in either walk order.
          if(c.V0 == 0u) {
            c.T1 = c.A1;
          } else {
            c.T1 = c.A1;
            if(c.V1 == 0u) {
              c.T2 = c.T7;
            } else {
              c.T2 = c.T7;
              c.T1 = c.T7;
              c.T2 = c.A1;
            }
            c.V0 = c.T1 + c.S0;
            c.V1 = c.T2 + c.S0;
            c.V0 = (uint)((int)(short)m.ReadU16(c.V0 + 26u));
            c.V1 = (uint)((int)(short)m.ReadU16(c.V1 + 26u));
            // t = (d_in << 12) / (d_in - d_out), with 4096 as one; d_in=100, d_out=-300 gives
            // 409600/400 = 1024. A zero difference skips the division and LO keeps its earlier
            // value, and int.MinValue / -1, which would throw in C#, is set directly.
            c.V1 = c.V0 - c.V1;
            c.V0 = c.V0 << 12;
            if(c.V1 != 0u) {
              if(c.V0 == 2147483648u && c.V1 == 4294967295u) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)(((int)c.V0) / ((int)c.V1));
                c.HI = (uint)(((int)c.V0) % ((int)c.V1));
              }
            }
            c.T4 = c.LO;
            // A new node is popped from the free list at A0+740 and appended after T3; T5 = 4096 -
            // t weights T1's data and t weights T2's.
            c.T0 = m.ReadU32(c.A0 + 740u);
            c.T6 = c.T6 + 1u;
            c.V0 = m.ReadU32(c.T0 + 20u);
            c.A2 = c.T3 + 20u;
            m.WriteU32(c.A0 + 740u, c.V0);
            c.V0 = 4096u;
            m.WriteU32(c.T0 + 16u, c.T3);
            if(c.T3 != 0u) {
              c.T5 = c.V0 - c.T4;
            } else {
              c.T5 = c.V0 - c.T4;
              c.A2 = c.A0 + 736u;
            }
            c.T3 = c.T0;
            m.WriteU32(c.A2 + 0u, c.T0);
            c.A1 = (uint)(m.ReadU16(c.T1));
            c.A2 = (uint)(m.ReadU16(c.T1 + 2u));
            c.A3 = (uint)(m.ReadU16(c.T1 + 4u));
            c.A1 = (uint)((int)(short)c.A1);
            c.A2 = (uint)((int)(short)c.A2);
            c.A3 = (uint)((int)(short)c.A3);
            // The two GTE operations blend T1's and T2's components with those weights; registers
            // 25–27 are then rescaled by the same 19-minus-register-31 rule, using the OR of their
            // absolute values.
            Gte.Write(8, c.T5);
            Gte.Write(9, c.A1);
            Gte.Write(10, c.A2);
            Gte.Write(11, c.A3);
            Gte.Execute(1267728445u);
            c.A1 = (uint)(m.ReadU16(c.T2));
            c.A2 = (uint)(m.ReadU16(c.T2 + 2u));
            c.A3 = (uint)(m.ReadU16(c.T2 + 4u));
            c.A1 = (uint)((int)(short)c.A1);
            c.A2 = (uint)((int)(short)c.A2);
            c.A3 = (uint)((int)(short)c.A3);
            c.V0 = Gte.ReadControl(31);
            Gte.Write(8, c.T4);
            Gte.Write(9, c.A1);
            Gte.Write(10, c.A2);
            Gte.Write(11, c.A3);
            Gte.Execute(1268777022u);
            c.A1 = Gte.Read(25);
            c.A2 = Gte.Read(26);
            c.A3 = Gte.Read(27);
            if((int)c.A1 >= 0) {
              c.V1 = c.A1;
            } else {
              c.V1 = c.A1;
              c.V1 = 0u - c.A1;
            }
            if((int)c.A2 >= 0) {
              c.V0 = c.A2;
            } else {
              c.V0 = c.A2;
              c.V0 = 0u - c.A2;
            }
            c.V1 = c.V1 | c.V0;
            if((int)c.A3 >= 0) {
              c.V0 = c.A3;
            } else {
              c.V0 = c.A3;
              c.V0 = 0u - c.A3;
            }
            c.V1 = c.V1 | c.V0;
            Gte.Write(30, c.V1);
            c.V1 = Gte.Read(31);
            c.V0 = 19u;
            c.V1 = c.V0 - c.V1;
            if((int)c.V1 < 0) {
              c.V0 = 0u - c.V1;
              c.A1 = c.A1 << ((int)c.V0 & 31);
              c.A2 = c.A2 << ((int)c.V0 & 31);
              c.A3 = c.A3 << ((int)c.V0 & 31);
            } else {
              c.V0 = 0u - c.V1;
              c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));
              c.A2 = (uint)((int)c.A2 >> ((int)c.V1 & 31));
              c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
            }
            m.WriteU16(c.T0 + 0u, (ushort)(c.A1));
            m.WriteU16(c.T0 + 2u, (ushort)(c.A2));
            m.WriteU16(c.T0 + 4u, (ushort)(c.A3));
            // The bytes at +12..+14 are blended the same way and read back from registers 9–11.
            c.V1 = (uint)(m.ReadU8(c.T1 + 12u));
            c.A1 = (uint)(m.ReadU8(c.T1 + 13u));
            c.A2 = (uint)(m.ReadU8(c.T1 + 14u));
            Gte.Write(8, c.T5);
            Gte.Write(9, c.V1);
            Gte.Write(10, c.A1);
            Gte.Write(11, c.A2);
            Gte.Execute(1268252733u);
            c.V1 = (uint)(m.ReadU8(c.T2 + 12u));
            c.A1 = (uint)(m.ReadU8(c.T2 + 13u));
            c.A2 = (uint)(m.ReadU8(c.T2 + 14u));
            c.V0 = Gte.ReadControl(31);
            Gte.Write(8, c.T4);
            Gte.Write(9, c.V1);
            Gte.Write(10, c.A1);
            Gte.Write(11, c.A2);
            Gte.Execute(1269301310u);
            c.V1 = Gte.Read(9);
            c.A1 = Gte.Read(10);
            c.A2 = Gte.Read(11);
            m.WriteU8(c.T0 + 12u, (byte)(c.V1));
            m.WriteU8(c.T0 + 13u, (byte)(c.A1));
            m.WriteU8(c.T0 + 14u, (byte)(c.A2));
            // The new node is refreshed as in the first loop, except that register 14 is stored to
            // +8 unconditionally.
            Gte.LoadWord(0, m.ReadU32(c.T0 + 0u));
            Gte.LoadWord(1, m.ReadU32(c.T0 + 4u));
            Gte.Execute(1243086849u);
            m.WriteU32(c.T0 + 8u, Gte.StoreWord(14));
            Gte.Execute(1246388242u);
            c.V1 = Gte.Read(9);
            c.A2 = Gte.Read(10);
            Gte.Execute(1246519314u);
            c.T1 = Gte.Read(9);
            c.T2 = Gte.Read(10);
            c.V0 = (uint)(m.ReadU16(c.A0 + 98u));
            m.WriteU16(c.T0 + 28u, (ushort)(c.V1));
            c.V0 = c.A3 - c.V0;
            c.A1 = c.V0 >> 31;
            if((int)c.V1 >= 0) {
              m.WriteU16(c.T0 + 26u, (ushort)(c.V0));
            } else {
              m.WriteU16(c.T0 + 26u, (ushort)(c.V0));
              c.A1 = c.A1 | 2u;
            }
            if((int)c.A2 >= 0) {
              m.WriteU16(c.T0 + 30u, (ushort)(c.A2));
            } else {
              m.WriteU16(c.T0 + 30u, (ushort)(c.A2));
              c.A1 = c.A1 | 4u;
            }
            if((int)c.T1 >= 0) {
              m.WriteU16(c.T0 + 32u, (ushort)(c.T1));
            } else {
              m.WriteU16(c.T0 + 32u, (ushort)(c.T1));
              c.A1 = c.A1 | 8u;
            }
            if((int)c.T2 >= 0) {
              m.WriteU16(c.T0 + 34u, (ushort)(c.T2));
            } else {
              m.WriteU16(c.T0 + 34u, (ushort)(c.T2));
              c.A1 = c.A1 | 16u;
            }
            m.WriteU16(c.T0 + 24u, (ushort)(c.A1));
          }
          // T7 was read before any relinking, so the walk follows the old ring.
          c.A1 = c.T7;
          if(c.A1 == c.S2) break;
          Irq.Poll(c, m);
        }
        // The new ring is closed through A0+736. If no node was kept or fewer than three remain,
        // the plane loop ends with allPlanesDone false and nothing is emitted.
        c.A1 = m.ReadU32(c.A0 + 736u);
        if(c.T3 == 0u) {
          m.WriteU32(c.T3 + 20u, c.A1);
          break;
        }
        m.WriteU32(c.T3 + 20u, c.A1);
        c.V0 = (uint)((int)c.T6 < 3 ? 1 : 0);
        if(c.V0 != 0u) {
          m.WriteU32(c.A1 + 16u, c.T3);
          break;
        }
        m.WriteU32(c.A1 + 16u, c.T3);
      }
      c.T9 = c.T9 + 1u;
      Irq.Poll(c, m);
    }
    if(allPlanesDone) {
      // The mask 4160749567 clears bit 27 of the word at A0+160: T4 keeps it clear and T3 has it
      // set, and each keeps only its top byte. A0+104 is the output cursor.
      c.V1 = 4160684032u;
      c.V1 = c.V1 | 65535u;
      c.T1 = m.ReadU32(c.A0 + 736u);
      c.A1 = m.ReadU32(c.A0 + 104u);
      c.V0 = m.ReadU32(c.A0 + 160u);
      c.T2 = c.A1;
      c.T4 = c.V0 & c.V1;
      c.V0 = 134217728u;
      c.T3 = c.T4 | c.V0;
      c.T4 = c.T4 >> 24;
      c.T3 = c.T3 >> 24;
      // T1 is the head, A3 walks forward through +20, A2 and T0 walk backward through +16; a
      // two-node ring (A3 == A2) emits nothing.
      c.A2 = m.ReadU32(c.T1 + 16u);
      c.A3 = m.ReadU32(c.T1 + 20u);
      c.T0 = m.ReadU32(c.A2 + 16u);
      if(c.A3 == c.A2) {
        c.V1 = c.A1;
      } else {
        c.V1 = c.A1;
        c.T6 = 100663296u;
        c.T5 = 2281701376u;
        c.T5 = c.T5 | 36u;
        // Each step emits a 36-byte record of T1, A2, A3, T0 (first word A1 + 2281701412, code T3
        // at +7); when three nodes remain (A3 == T0) a 28-byte record with first word 100663296
        // and code T4 ends it. Ring h,a,b,c,d gives (h,d,a,c) then (a,c,b); four nodes give one
        // record.
        while(true) {
          if(c.A3 != c.T0) {
            c.A1 = c.T2;
          } else {
            c.A1 = c.T2;
            m.WriteU32(c.V1 + 0u, c.T6);
            c.V0 = m.ReadU32(c.T1 + 8u);
            m.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 8u);
            m.WriteU32(c.V1 + 16u, c.V0);
            c.V0 = m.ReadU32(c.A3 + 8u);
            m.WriteU32(c.V1 + 24u, c.V0);
            c.V0 = m.ReadU32(c.T1 + 12u);
            m.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.A2 + 12u);
            m.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = m.ReadU32(c.A3 + 12u);
            m.WriteU8(c.V1 + 7u, (byte)(c.T4));
            m.WriteU32(c.V1 + 20u, c.V0);
            c.V1 = c.V1 + 28u;
            break;
          }
          c.V0 = c.A1 + c.T5;
          m.WriteU32(c.A1 + 0u, c.V0);
          c.V0 = m.ReadU32(c.T1 + 8u);
          m.WriteU32(c.A1 + 8u, c.V0);
          c.V0 = m.ReadU32(c.A2 + 8u);
          m.WriteU32(c.A1 + 16u, c.V0);
          c.V0 = m.ReadU32(c.A3 + 8u);
          m.WriteU32(c.A1 + 24u, c.V0);
          c.V0 = m.ReadU32(c.T0 + 8u);
          m.WriteU32(c.A1 + 32u, c.V0);
          c.V0 = m.ReadU32(c.T1 + 12u);
          c.T2 = c.A1 + 36u;
          m.WriteU32(c.A1 + 4u, c.V0);
          c.V0 = m.ReadU32(c.A2 + 12u);
          m.WriteU32(c.A1 + 12u, c.V0);
          c.V0 = m.ReadU32(c.A3 + 12u);
          c.T1 = c.A3;
          m.WriteU32(c.A1 + 20u, c.V0);
          c.V0 = m.ReadU32(c.T0 + 12u);
          c.A2 = c.T0;
          m.WriteU8(c.A1 + 7u, (byte)(c.T3));
          m.WriteU32(c.A1 + 28u, c.V0);
          c.A3 = m.ReadU32(c.A3 + 20u);
          c.T0 = m.ReadU32(c.A2 + 16u);
          if(c.A3 == c.A2) {
            c.V1 = c.T2;
            break;
          }
          c.V1 = c.T2;
          Irq.Poll(c, m);
        }
      }
      // A0+104 moves past the new records. The partial-word pair at offset 2 moves the link held
      // in the word at [A0+156] into the last record at A1, and puts the first record's address,
      // shifted left by 8, in its place.
      c.V0 = m.ReadU32(c.A0 + 104u);
      m.WriteU32(c.A0 + 104u, c.V1);
      c.V1 = m.ReadU32(c.A0 + 156u);
      c.V0 = c.V0 << 8;
      c.A0 = m.ReadWordLeft(c.A0, c.V1 + 2u);
      m.WriteWordLeft(c.V1 + 2u, c.V0);
      m.WriteWordLeft(c.A1 + 2u, c.A0);
    }
  }
  c.S2 = m.ReadU32(c.SP + 8u);
  c.S1 = m.ReadU32(c.SP + 4u);
  c.S0 = m.ReadU32(c.SP + 0u);
  c.SP = c.SP + 16u;
}
}
}
