using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Uses the index at S4+6102 and 28-byte records at S4 + 5456 + index*28; the chain is (index*8 -
/// index)*4, so index 2 gives S4+5512. Above zero it always writes two entries. The first has
/// identifier S4+82 with lower/upper from record offsets 16/17; the second has identifier S4+83
/// with 19/20.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_800601B8(CpuContext c, IMemory m) {
    /* 800601B8  lh        $v1,6102($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6102);
    /* 800601BC  blez      $v1,0x800601d4 (target=0x800601D4)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 800601C0  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 800601C0  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 800601C4  lbu       $v0,82($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 82));
      /* 800601C8  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 800601CC  sll       $v0,$v1,0x3*/
      c.V0 = (uint)((int)(c.V1) << (int)(3));
      /* 800601D0  subu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
      /* 800601D4  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 800601D8  addiu     $v0,$v0,0x1550 (5456)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(5456)));
      /* 800601DC  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 800601E0  lbu       $v1,17($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 17));
      /* 800601E4  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 800601E8  lbu       $v1,16($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 16));
      /* 800601EC  lh        $a0,4($s2)*/
      c.A0 = (uint)(short)m.ReadU16(c.S2 + 4);
      /* 800601F0  sh        $v1,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V1));
      /* 800601F4  lbu       $v1,83($s4)*/
      c.V1 = (uint)(m.ReadU8(c.S4 + 83));
      /* 800601F8  sh        $v1,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V1));
      /* 800601FC  lbu       $v1,20($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 20));
      /* 80060200  sh        $v1,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V1));
      /* 80060204  lbu       $v1,19($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 19));
      /* 80060208  lh        $v0,2($s2)*/
      c.V0 = (uint)(short)m.ReadU16(c.S2 + 2);
      /* 8006020C  slt       $v0,$v0,$a0*/
      c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
      /* 80060210  beq       $v0,$zero,0x8006021c (target=0x8006021C)*/
      if (c.V0 == 0) {
        /* branch delay slot*/
        /* 80060214  sh        $v1,10($s2)*/
        m.WriteU16(c.S2 + 10, (ushort)(c.V1));
      } else {
        /* branch delay slot*/
        /* 80060214  sh        $v1,10($s2)*/
        m.WriteU16(c.S2 + 10, (ushort)(c.V1));
        /* 80060218  addiu     $s0,$zero,0x2 (2)*/
        c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      }
      /* 8006021C  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    }
    /* 80060220  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 80060224  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 80060228  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 8006022C  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 80060230  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 80060234  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 80060238  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 8006023C  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 80060240  jr        $ra*/
    /* 80060244  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    // The count becomes 2 only when the first entry's lower bound is below its upper bound,
    // compared as signed halfwords read back from the output table. Otherwise V0 is S0 as on
    // entry, even though both entries were written. For example, bytes 5 and 5 leave S0 in place,
    // while 3 and 9 give 2.
    return;
  }
}
