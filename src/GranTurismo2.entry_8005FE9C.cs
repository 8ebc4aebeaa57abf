using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Writes two entries from the stride-76 record at S4 + 2440 + index*76, with the index at S4+6064,
/// only when the index is above zero; otherwise nothing is written and V0 keeps S0. Unlike its
/// neighbours, this routine takes both bounds from the record. Entry one has identifier S4+90,
/// lower from offset 9 and upper from offset 10; entry two has identifier S4+91, lower from 12 and
/// upper from 13. For example, index 1 gives record S4+2516, so bytes S4+2525 and S4+2526 form the
/// first range.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8005FE9C(CpuContext c, IMemory m) {
    /* 8005FE9C  lh        $v1,6064($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064);
    /* 8005FEA0  blez      $v1,0x8005ff14 (target=0x8005FF14)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 8005FEA4  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 8005FEA4  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 8005FEA8  lbu       $v0,90($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 90));
      /* 8005FEAC  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8005FEB0  sll       $v0,$v1,0x2*/
      c.V0 = (uint)((int)(c.V1) << (int)(2));
      /* 8005FEB4  addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* 8005FEB8  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FEBC  subu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
      /* 8005FEC0  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FEC4  addiu     $v0,$v0,0x988 (2440)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(2440)));
      /* 8005FEC8  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 8005FECC  lbu       $v1,10($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 10));
      /* 8005FED0  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 8005FED4  lbu       $v1,9($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 9));
      /* 8005FED8  sh        $v1,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V1));
      /* 8005FEDC  lbu       $v1,91($s4)*/
      c.V1 = (uint)(m.ReadU8(c.S4 + 91));
      /* 8005FEE0  sh        $v1,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V1));
      /* 8005FEE4  lbu       $v1,13($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 13));
      /* 8005FEE8  sh        $v1,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V1));
      /* 8005FEEC  lbu       $v0,12($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 12));
      /* 8005FEF0  addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* 8005FEF4  sh        $v0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.V0));
      /* 8005FEF8  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    }
    /* 8005FEFC  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 8005FF00  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 8005FF04  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 8005FF08  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 8005FF0C  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 8005FF10  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 8005FF14  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 8005FF18  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 8005FF1C  jr        $ra*/
    /* 8005FF20  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    // The count is set in V0 inside the branch, before S0 is reloaded from the stack, and is 2
    // whenever the entries were written.
    return;
  }
}
