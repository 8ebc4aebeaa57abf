using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Selector A1 picks rows i = 2*(A1-10) and i+1 from three fixed tables. These are 4-byte offsets
/// at 0x800915A0, 12-byte rows at 0x800915B8 (words at +4 and +8), and halfwords at 0x80091600. For
/// example, A1 = 11 uses rows 2 and 3, starting with the offset word at 0x800915A8. Identifiers are
/// the bytes at S4 plus the first table's word. Lower and upper bounds are bytes at the record S4 +
/// 5696 + 32*index (index at S4+6108) plus the second table's words. The third table's halfword
/// goes to entry offset 6.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_800602BC(CpuContext c, IMemory m) {
    /* 800602BC  addiu     $v0,$a1,-10 (-10)*/
    c.V0 = (uint)((int)c.A1 + (int)((int)(short)-10));
    /* 800602C4  sll       $t0,$v0,0x1*/
    c.T0 = (uint)((int)(c.V0) << (int)(1));
    /* 800602C8  addu      $s0,$zero,$zero*/
    c.S0 = (uint)((int)(c.ZERO) + (int)(c.ZERO));
    /* 800602CC  addu      $a2,$zero,$zero*/
    c.A2 = (uint)((int)(c.ZERO) + (int)(c.ZERO));
    /* 800602D0  lui       $v0,0x8009*/
    c.V0 = unchecked((uint)((int)(((int)(short)(32777))) << 16));
    /* 800602D4  addiu     $t3,$v0,0x15a0 (5536)*/
    c.T3 = (uint)((int)(c.V0) + (int)((int)(short)(5536)));
    /* 800602D8  lui       $v0,0x8009*/
    c.V0 = unchecked((uint)((int)(((int)(short)(32777))) << 16));
    /* 800602DC  addiu     $t2,$v0,0x15b8 (5560)*/
    c.T2 = (uint)((int)(c.V0) + (int)((int)(short)(5560)));
    /* 800602E0  lui       $v0,0x8009*/
    c.V0 = unchecked((uint)((int)(((int)(short)(32777))) << 16));
    /* 800602E4  addiu     $t1,$v0,0x1600 (5632)*/
    c.T1 = (uint)((int)(c.V0) + (int)((int)(short)(5632)));
    /* 800602E8  lh        $v0,6108($s4)*/
    c.V0 = (uint)(short)m.ReadU16(c.S4 + 6108);
    /* 800602EC  addiu     $a1,$s2,2*/
    c.A1 = (uint)((int)(c.S2) + (int)(2));
    /* 800602F0  sll       $v0,$v0,0x5*/
    c.V0 = (uint)((int)(c.V0) << (int)(5));
    /* 800602F4  addiu     $v0,$v0,0x1640 (5696)*/
    c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(5696)));
    /* 800602F8  addu      $a3,$s4,$v0*/
    c.A3 = (uint)((int)(c.S4) + (int)(c.V0));
    // Each pass fills all four halfwords of the current slot, but advances the output and the
    // count only when lower < upper as signed values. A rejected pair stays in the slot and is
    // overwritten by the next pass.
    while (true) {
      /* addu      $v1,$a2,$t0*/
      c.V1 = (uint)((int)(c.A2) + (int)(c.T0));
      /* sll       $v0,$v1,0x2*/
      c.V0 = (uint)((int)(c.V1) << (int)(2));
      /* addu      $v0,$v0,$t3*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.T3));
      /* sll       $a0,$v1,0x1*/
      c.A0 = (uint)((int)(c.V1) << (int)(1));
      /* addu      $v1,$a0,$v1*/
      c.V1 = (uint)((int)(c.A0) + (int)(c.V1));
      /* lw        $v0,0($v0)*/
      c.V0 = m.ReadU32(c.V0);
      /* sll       $v1,$v1,0x2*/
      c.V1 = (uint)((int)(c.V1) << (int)(2));
      /* addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* lbu       $v0,0($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0));
      /* addu      $v1,$v1,$t2*/
      c.V1 = (uint)((int)(c.V1) + (int)(c.T2));
      /* sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* lw        $v0,8($v1)*/
      c.V0 = m.ReadU32(c.V1 + 8);
      /* addu      $v0,$a3,$v0*/
      c.V0 = (uint)((int)(c.A3) + (int)(c.V0));
      /* lbu       $v0,0($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0));
      /* sh        $v0,2($a1)*/
      m.WriteU16(c.A1 + 2, (ushort)(c.V0));
      /* lw        $v0,4($v1)*/
      c.V0 = m.ReadU32(c.V1 + 4);
      /* addu      $v0,$a3,$v0*/
      c.V0 = (uint)((int)(c.A3) + (int)(c.V0));
      /* lbu       $v0,0($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0));
      /* addu      $a0,$a0,$t1*/
      c.A0 = (uint)((int)(c.A0) + (int)(c.T1));
      /* sh        $v0,0($a1)*/
      m.WriteU16(c.A1 + 0, (ushort)(c.V0));
      /* lhu       $v1,0($a0)*/
      c.V1 = (uint)(m.ReadU16(c.A0 + 0));
      /* lh        $a0,2($a1)*/
      c.A0 = (uint)(short)m.ReadU16(c.A1 + 2);
      /* lh        $v0,0($a1)*/
      c.V0 = (uint)(short)m.ReadU16(c.A1 + 0);
      /* slt       $v0,$v0,$a0*/
      c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
      /* beq       $v0,$zero*/
      if (c.V0 == 0) {
        /* branch delay slot*/
        /* sh        $v1,4($a1)*/
        m.WriteU16(c.A1 + 4, (ushort)(c.V1));
      } else {
        /* branch delay slot*/
        /* sh        $v1,4($a1)*/
        m.WriteU16(c.A1 + 4, (ushort)(c.V1));
        /* addiu     $a1,$a1,8*/
        c.A1 = (uint)((int)(c.A1) + (int)(8));
        /* addiu     $s2,$s2,8*/
        c.S2 = (uint)((int)(c.S2) + (int)(8));
        /* addiu     $s0,$s0,1*/
        c.S0 = unchecked((uint)((int)c.S0 + (int)((int)(short)(1))));
      }
      /* addiu     $a2,$a2,1*/
      c.A2 = unchecked((uint)((int)c.A2 + (int)((int)(short)(1))));
      /* slti      $v0,$a2,2*/
      c.V0 = (uint)((int)c.A2 < (int)2 ? 1 : 0);
      /* bne       $v0,$zero*/
      if (c.V0 == 0) {
        // There are exactly two passes, with A2 = 0 and A2 = 1.
        break;
      }
      // Services pending interrupts between passes.
      Irq.Poll(c, m);
    }
    /* blez      $s0*/
    if ((int)c.S0 <= (int)0) {
      /* branch delay slot*/
      /* addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* addiu     $s0,$zero,-1 (-1)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (int)((int)(short)-1)));
      /* addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    }
    /* lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* jr        $ra*/
    /* addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    // Returns the number of accepted entries, 1 or 2. When neither pair had lower below upper it
    // returns -1 rather than 0.
    return;
  }
}
