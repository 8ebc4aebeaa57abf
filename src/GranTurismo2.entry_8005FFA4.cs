using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Requires the index at S4+6064 to be at least 3, the same threshold as entry_8005FF14, while
/// other routines on this table accept any index above zero. It writes two entries with identifiers
/// from S4+108 and S4+109, a lower bound fixed at 1, and upper bounds from offsets 67 and 71 of the
/// record at S4 + 2440 + index*76. It returns 2, or S0 unchanged when the index is below 3. For
/// example, index 4 gives record S4+2744, so the upper bounds are the bytes at S4+2811 and S4+2815.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8005FFA4(CpuContext c, IMemory m) {
    /* 8005FFA4  lh        $v1,6064($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064);
    /* 8005FFAC  slti      $v0,$v1,3*/
    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
    /* 8005FFB0  bne       $v0,$zero,0x800600c4 (target=0x800600C4)*/
    if (c.V0 != 0) {
      /* branch delay slot*/
      /* 8005FFB4  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 8005FFB4  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 8005FFB8  lbu       $v0,108($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 108));
      /* 8005FFBC  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 8005FFC0  sll       $v0,$v1,0x2*/
      c.V0 = (uint)((int)(c.V1) << (int)(2));
      /* 8005FFC4  addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* 8005FFC8  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FFCC  subu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
      /* 8005FFD0  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8005FFD4  addiu     $v0,$v0,0x988 (2440)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(2440)));
      /* 8005FFD8  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 8005FFDC  lbu       $v1,67($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 67));
      /* 8005FFE0  addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 8005FFE4  sh        $a0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.A0));
      /* 8005FFE8  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 8005FFEC  lbu       $v1,109($s4)*/
      c.V1 = (uint)(m.ReadU8(c.S4 + 109));
      /* 8005FFF0  sh        $v1,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V1));
      /* 8005FFF4  lbu       $v0,71($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 71));
      /* 8005FFF8  addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* 8005FFFC  sh        $a0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.A0));
      /* 80060000  sh        $v0,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V0));
      /* 80060004  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    }
    /* 80060008  lw        $ra,92($sp)*/
    c.RA = m.ReadU32(c.SP + 92);
    /* 8006000C  lw        $s6,88($sp)*/
    c.S6 = m.ReadU32(c.SP + 88);
    /* 80060010  lw        $s5,84($sp)*/
    c.S5 = m.ReadU32(c.SP + 84);
    /* 80060014  lw        $s4,80($sp)*/
    c.S4 = m.ReadU32(c.SP + 80);
    /* 80060018  lw        $s3,76($sp)*/
    c.S3 = m.ReadU32(c.SP + 76);
    /* 8006001C  lw        $s2,72($sp)*/
    c.S2 = m.ReadU32(c.SP + 72);
    /* 80060020  lw        $s1,68($sp)*/
    c.S1 = m.ReadU32(c.SP + 68);
    /* 80060024  lw        $s0,64($sp)*/
    c.S0 = m.ReadU32(c.SP + 64);
    /* 80060028  jr        $ra*/
    /* 8006002C  addiu     $sp,$sp,96*/
    c.SP = (uint)((int)(c.SP) + (int)(96));
    return;
  }
}
