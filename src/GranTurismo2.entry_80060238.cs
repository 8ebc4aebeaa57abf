using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Writes one entry from 16-byte records at S4 + 5616 + index*16, where the index is the signed
/// halfword at S4+6104, and only when that index is above zero; otherwise S0 is returned. The
/// identifier is S4+116, the lower bound record offset 12 and the upper bound offset 13, and the
/// routine returns 1. For example, index 2 gives S4+5648, so the range bytes are S4+5660 and
/// S4+5661.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80060238(CpuContext c, IMemory m) {
    /* 80060238  lh        $v1,6104($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6104);
    /* 8006023C  blez      $v1,0x80060258 (target=0x80060258)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 80060240  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 80060240  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 80060244  lbu       $v0,116($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 116));
      /* 80060248  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8006024C  sll       $v0,$v1,0x4*/
      c.V0 = (uint)((int)(c.V1) << (int)(4));
      /* 80060250  addiu     $v0,$v0,0x15f0 (5616)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(5616)));
      /* 80060254  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 80060258  lbu       $v1,13($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 13));
      /* 8006025C  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 80060260  lbu       $v0,12($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 12));
      /* 80060264  addiu     $s0,$zero,0x1 (1)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 80060268  sh        $v0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V0));
      /* 8006026C  addu      $v0,$s0,$zero*/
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
    return;
  }
}
