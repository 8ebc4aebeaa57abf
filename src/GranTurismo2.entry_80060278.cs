using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Works like entry_80060238, but with the index at S4+6106, records at S4 + 5656 + index*16 and
/// identifier S4+117. The range uses record offsets 13 for lower and 14 for upper. It is written
/// only for an index above zero, returning 1; otherwise the routine returns S0. For example, index
/// 1 places the record at S4+5672, so the bytes read are S4+5685 and S4+5686.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80060278(CpuContext c, IMemory m) {
    /* 80060278  lh        $v1,6106($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6106);
    /* 8006027C  blez      $v1,0x80060298 (target=0x80060298)*/
    if ((int)c.V1 <= (int)0) {
      /* branch delay slot*/
      /* 80060280  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 80060280  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 80060284  lbu       $v0,117($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 117));
      /* 80060288  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8006028C  sll       $v0,$v1,0x4*/
      c.V0 = (uint)((int)(c.V1) << (int)(4));
      /* 80060290  addiu     $v0,$v0,0x1618 (5656)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(5656)));
      /* 80060294  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 80060298  lbu       $v1,14($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 14));
      /* 8006029C  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 800602A0  lbu       $v0,13($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 13));
      /* 800602A4  addiu     $s0,$zero,0x1 (1)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 800602A8  sh        $v0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V0));
      /* 800602AC  addu      $v0,$s0,$zero*/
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
