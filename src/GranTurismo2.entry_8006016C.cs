using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Writes a single entry from the same 36-byte-stride table at S4+4632 that entry_80060058 uses,
/// with the same threshold. The index at S4+6076 must be 3 or more; otherwise nothing is written
/// and S0 is returned. The identifier is S4+78, the lower bound record offset 34 and the upper
/// bound offset 35, and the routine returns 1. For example, index 5 gives record S4+4812, so the
/// range bytes are S4+4846 and S4+4847.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8006016C(CpuContext c, IMemory m) {
    /* 8006016C  lh        $v1,6076($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6076);
    /* 80060174  slti      $v0,$v1,3*/
    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
    /* 80060178  bne       $v0,$zero,0x800601b0 (target=0x800601B0)*/
    if (c.V0 != 0) {
      /* branch delay slot*/
      /* 8006017C  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 8006017C  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 80060180  lbu       $v0,78($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 78));
      /* 80060184  sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* 80060188  sll       $v0,$v1,0x3*/
      c.V0 = (uint)((int)(c.V1) << (int)(3));
      /* 8006018C  addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* 80060190  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 80060194  addiu     $v0,$v0,0x1218 (4632)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(4632)));
      /* 80060198  addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 8006019C  lbu       $v1,35($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 35));
      /* 800601A0  sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* 800601A4  lbu       $v0,34($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 34));
      /* 800601A8  addiu     $s0,$zero,0x1 (1)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (1)));
      /* 800601AC  sh        $v0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V0));
      /* 800601B0  addu      $v0,$s0,$zero*/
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
