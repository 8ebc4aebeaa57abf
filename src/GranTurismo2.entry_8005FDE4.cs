using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Writes two 8-byte entries for the record picked by the signed index at S4+6064 and returns 2 in
/// V0. An index of zero or less writes nothing and returns S0 as it was on entry. Each entry holds
/// an identifier, a lower bound fixed at 1, and an upper bound. The record lies at S4 + 2440 +
/// index*76, because the shift-add chain computes ((index*5*4) - index)*4. For example, index 2
/// gives S4+2592, so the upper bounds come from S4+2631 and S4+2645.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8005FDE4(CpuContext c, IMemory m) {
    /* 8005FDE4  lh        $v1,6064($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064);
    /* 8005FDE8  blez      $v1,0x8005fe38 (target=0x8005FE38)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 8005FDEC  addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
    } else {
      /* branch delay slot*/
      /* 8005FDEC  addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 8005FDF0  lbu       $v0,100($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 100));
      /* 8005FDF4  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8005FDF8  sll       $v0,$v1,0x2*/
      c.V0 = (uint)((int)(c.V1) << (int)(2));
      /* 8005FDFC  addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* 8005FE00  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FE04  subu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
      /* 8005FE08  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FE0C  addiu     $v0,$v0,0x988 (2440)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(2440)));
      /* 8005FE10  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 8005FE14  lbu       $v1,39($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 39));
      /* 8005FE18  sh        $a0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.A0));
      /* 8005FE1C  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 8005FE20  lbu       $v1,104($s4)*/
      c.V1 = (uint)(m.ReadU8(c.S4 + 104));
      /* 8005FE24  sh        $v1,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V1));
      /* 8005FE28  lbu       $v0,53($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 53));
      /* 8005FE2C  addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* 8005FE30  sh        $a0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.A0));
      /* 8005FE34  sh        $v0,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V0));
    }
    /* 8005FE38  addu      $v0,$s0,$zero*/
    c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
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
    // V0 is copied from S0 before the reloads, which then restore S0 through RA and pop the
    // 96-byte frame. Swapping that order would return the caller's saved S0 instead of the count.
    return;
  }
}
