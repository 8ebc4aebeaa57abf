using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Writes two signed entries only when the index at S4+6064 is 3 or more; smaller or negative
/// indices write nothing and leave V0 equal to S0. Every byte read has 128 subtracted, including
/// the identifiers at S4+94 and S4+95. Each field therefore lies in -128..127 and is stored as a
/// 16-bit two's complement value: a byte of 100 becomes -28, written as 0xFFE4, and a byte of 200
/// becomes 72. Bounds come from offsets 15/16 and 17/18 of the stride-76 record at S4+2440; index 3
/// places that record at S4+2668.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8005FF14(CpuContext c, IMemory m) {
    /* 8005FF14  lh        $a0,6064($s4)*/
    c.A0 = (uint)(short)m.ReadU16(c.S4 + 6064);
    /* 8005FF1C  slti      $v0,$a0,3*/
    c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
    /* 8005FF20  bne       $v0,$zero,0x8005ffa0 (target=0x8005FFA0)*/
    if (c.V0 != 0) {
      /* branch delay slot*/
      /* 8005FF24  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 8005FF24  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 8005FF28  sll       $v1,$a0,0x2*/
      c.V1 = (uint)((int)(c.A0) << (int)(2));
      /* 8005FF2C  addu      $v1,$v1,$a0*/
      c.V1 = (uint)((int)(c.V1) + (int)(c.A0));
      /* 8005FF30  sll       $v1,$v1,0x2*/
      c.V1 = (uint)((int)(c.V1) << (int)(2));
      /* 8005FF34  subu      $v1,$v1,$a0*/
      c.V1 = (uint)((int)(c.V1) - (int)(c.A0));
      /* 8005FF38  sll       $v1,$v1,0x2*/
      c.V1 = (uint)((int)(c.V1) << (int)(2));
      /* 8005FF3C  addiu     $v1,$v1,0x988 (2440)*/
      c.V1 = (uint)((int)(c.V1) + (int)((int)(short)(2440)));
      /* 8005FF40  lbu       $v0,94($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 94));
      /* 8005FF44  addu      $v1,$s4,$v1*/
      c.V1 = (uint)((int)(c.S4) + (int)(c.V1));
      /* 8005FF48  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF4C  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8005FF50  lbu       $v0,16($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 16));
      /* 8005FF54  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF58  sh        $v0,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V0));
      /* 8005FF5C  lbu       $v0,15($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 15));
      /* 8005FF60  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF64  sh        $v0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V0));
      /* 8005FF68  lbu       $v0,95($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 95));
      /* 8005FF6C  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF70  sh        $v0,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V0));
      /* 8005FF74  lbu       $v0,18($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 18));
      /* 8005FF78  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF7C  sh        $v0,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V0));
      /* 8005FF80  lbu       $v0,17($v1)*/
      c.V0 = (uint)(m.ReadU8(c.V1 + 17));
      /* 8005FF84  addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* 8005FF88  addiu     $v0,$v0,-128 (-128)*/
      c.V0 = (uint)((int)c.V0 + (int)((int)(short)-128));
      /* 8005FF8C  sh        $v0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.V0));
      /* 8005FF90  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    }
    /* 8005FF94  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 8005FF98  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 8005FF9C  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 8005FFA0  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 8005FFA4  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 8005FFA8  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 8005FFAC  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 8005FFB0  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 8005FFB4  jr        $ra*/
    /* 8005FFB8  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    // Returns 2 when the entries were written. The 96-byte frame pop must stay last, because the
    // reloads above address the stack through SP.
    return;
  }
}
