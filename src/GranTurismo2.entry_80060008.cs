using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Reads a different index, the signed halfword at S4+6068, and a table of 16-byte records at S4 +
/// 2792 + index*16. Above zero it writes two entries and returns 2: identifiers S4+80 and S4+81,
/// lower bound 1, and upper bounds at record offsets 9 and 13. Otherwise it returns S0. The shift
/// in the delay slot runs on both paths but does not affect the result on the empty one. For
/// example, index 3 gives record S4+2840.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80060008(CpuContext c, IMemory m) {
    /* 80060008  lh        $v1,6068($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6068);
    /* 8006000C  blez      $v1,0x8006004c (target=0x8006004C)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 80060010  sll       $v1,$v1,0x4*/
      c.V1 = (uint)((int)(c.V1) << (int)(4));
    } else {
      /* branch delay slot*/
      /* 80060010  sll       $v1,$v1,0x4*/
      c.V1 = (uint)((int)(c.V1) << (int)(4));
      /* 80060014  addiu     $v1,$v1,0xae8 (2792)*/
      c.V1 = (uint)((int)(c.V1) + (int)((int)(short)(2792)));
      /* 80060018  lbu       $v0,80($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 80));
      /* 8006001C  addu      $v1,$s4,$v1*/
      c.V1 = (uint)((int)(c.S4) + (int)(c.V1));
      /* 80060020  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 80060024  lbu       $v0,9($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 9));
      /* 80060028  addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 8006002C  sh        $a0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.A0));
      /* 80060030  sh        $v0,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V0));
      /* 80060034  lbu       $v0,81($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 81));
      /* 80060038  sh        $v0,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V0));
      /* 8006003C  lbu       $v0,13($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 13));
      /* 80060040  addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* 80060044  sh        $a0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.A0));
      /* 80060048  sh        $v0,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V0));
    }
    /* 8006004C  addu      $v0,$s0,$zero*/
    c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    /* 80060050  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 80060054  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 80060058  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 8006005C  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 80060060  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 80060064  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 80060068  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 8006006C  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 80060070  jr        $ra*/
    /* 80060074  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    return;
  }
}
