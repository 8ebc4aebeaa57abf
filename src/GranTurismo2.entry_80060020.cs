using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Second entry point into the body of entry_80060008, starting at its 0x80060020 step. It expects
/// V0 to hold the first identifier and V1 the record offset from S4 (index*16 + 2792), as the
/// preceding instructions there set them. No index check is made, so it always writes both entries
/// and returns 2.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80060020(CpuContext c, IMemory m) {
    /* 80060020  addu      $v1,$s4,$v1*/
    c.V1 = (uint)((int)(c.S4) + (int)(c.V1));
    /* 80060024  sh        $v0,0($s2)*/
    m.WriteU16(c.S2 + 0, (ushort)(c.V0));
    /* 80060028  lbu       $v0,9($v1)*/
    c.V0 = (uint)(m.ReadU8(c.V1 + 9));
    /* 8006002C  addiu     $a0,$zero,0x1 (1)*/
    c.A0 = unchecked((uint)((int)c.ZERO + (1)));
    /* 80060030  sh        $a0,2($s2)*/
    m.WriteU16(c.S2 + 2, (ushort)(c.A0));
    /* 80060034  sh        $v0,4($s2)*/
    m.WriteU16(c.S2 + 4, (ushort)(c.V0));
    /* 80060038  lbu       $v0,81($s4)*/
    c.V0 = (uint)(m.ReadU8(c.S4 + 81));
    /* 8006003C  sh        $v0,8($s2)*/
    m.WriteU16(c.S2 + 8, (ushort)(c.V0));
    /* 80060040  lbu       $v0,13($v1)*/
    c.V0 = (uint)(m.ReadU8(c.V1 + 13));
    /* 80060044  addiu     $s0,$zero,0x2 (2)*/
    c.S0 = unchecked((uint)((int)c.ZERO + (2)));
    /* 80060048  sh        $a0,10($s2)*/
    m.WriteU16(c.S2 + 10, (ushort)(c.A0));
    /* 8006004C  sh        $v0,12($s2)*/
    m.WriteU16(c.S2 + 12, (ushort)(c.V0));
    /* 80060050  addu      $v0,$s0,$zero*/
    c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    /* 80060054  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 80060058  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 8006005C  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 80060060  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 80060064  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 80060068  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 8006006C  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 80060070  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 80060074  jr        $ra*/
    /* 80060078  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    return;
  }
}
