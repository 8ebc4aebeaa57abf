using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Builds a variable-length list for the record at S4 + 4632 + index*36, where the index is the
/// signed halfword at S4+6076; the chain is (index*8 + index)*4, so index 3 gives S4+4740. Indices
/// below 3 write nothing and return S0. Otherwise it calls 0x8005E99C with S4 and three stack
/// buffers at SP+16, SP+32 and SP+48. The loop then reads lower bounds from SP+32 and upper bounds
/// from SP+48.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80060058(CpuContext c, IMemory m) {
    /* 80060058  lh        $v1,6076($s4)*/
    c.V1 = (uint)(short)m.ReadU16(c.S4 + 6076);
    /* 80060060  slti      $v0,$v1,3*/
    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
    /* 80060064  bne       $v0,$zero,0x8006016c (target=0x8006016C)*/
    if (c.V0 != 0) {
      /* branch delay slot*/
      /* 80060068  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
    } else {
      /* branch delay slot*/
      /* 80060068  addu      $v0,$s0,$zero*/
      c.V0 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* 8006006C  addu      $a0,$s4,$zero*/
      c.A0 = (uint)((int)(c.S4) + (int)(c.ZERO));
      /* 80060070  sll       $v0,$v1,0x3*/
      c.V0 = (uint)((int)(c.V1) << (int)(3));
      /* 80060074  addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* 80060078  sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* 8006007C  addiu     $v0,$v0,0x1218 (4632)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(4632)));
      /* 80060080  addu      $s6,$s4,$v0*/
      c.S6 = (uint)((int)(c.S4) + (int)(c.V0));
      /* 80060084  addiu     $s1,$sp,32*/
      c.S1 = (uint)((int)(c.SP) + (int)(32));
      /* 80060088  addiu     $s0,$sp,48*/
      c.S0 = (uint)((int)(c.SP) + (int)(48));
      /* 8006008C  addiu     $a1,$sp,16*/
      c.A1 = (uint)((int)(c.SP) + (int)(16));
      /* 80060090  addu      $a2,$s1,$zero*/
      c.A2 = (uint)((int)(c.S1) + (int)(c.ZERO));
      /* 80060094  jal       0x8005e99c*/
      /* 80060098  addu      $a3,$s0,$zero*/
      c.A3 = (uint)((int)(c.S0) + (int)(c.ZERO));
      
      /* jal */ c.RA = 2147877020; Dispatcher.Call(c, m, 2147871132);
      /* addu      $s3,$zero,$zero*/
      c.S3 = 0;
      /* addu      $s5,$s0,$zero*/
      c.S5 = (uint)((int)(c.S0) + (int)(c.ZERO));
      /* addiu     $s0,$s2,2*/
      c.S0 = (uint)((int)(c.S2) + (int)(2));
      // Entry k starts at 1, so halfword slot 0 of each buffer is skipped, and takes its value at
      // offset 0 from the halfword at S4+60+2k. The limit comes from calling 0x8005F834 again on
      // every pass, so each pass compares against that call's current result. A result of n writes
      // n entries.
      while (true) {
        /* jal       0x8005f834*/
        /* addu      $a0,$s4,$zero*/
        c.A0 = (uint)((int)(c.S4) + (int)(c.ZERO));
        /* jal */ c.RA = 2147877040; Dispatcher.Call(c, m, 2147874868);
        /* slt       $v0,$s3,$v0*/
        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
        /* beq       $v0,$zero*/
        if (c.V0 == 0) {
          /* branch delay slot*/
          /* addiu     $a0,$s3,1*/
          c.A0 = (uint)((int)(c.S3) + (int)(1));
          // With a result of zero or less, no looped entry is written and the trailing entry alone
          // goes into the first slot.
          break;
        }
        /* branch delay slot*/
        /* addiu     $a0,$s3,1*/
        c.A0 = (uint)((int)(c.S3) + (int)(1));
        /* sll       $v1,$a0,0x1*/
        c.V1 = (uint)((int)(c.A0) << (int)(1));
        /* addu      $v0,$s4,$v1*/
        c.V0 = (uint)((int)(c.S4) + (int)(c.V1));
        /* lhu       $v0,60($v0)*/
        c.V0 = (uint)(m.ReadU16(c.V0 + 60));
        /* sh        $v0,0($s2)*/
        m.WriteU16(c.S2 + 0, (ushort)(c.V0));
        /* addu      $v0,$s5,$v1*/
        c.V0 = (uint)((int)(c.S5) + (int)(c.V1));
        /* lhu       $v0,0($v0)*/
        c.V0 = (uint)(m.ReadU16(c.V0 + 0));
        /* addu      $v1,$s1,$v1*/
        c.V1 = (uint)((int)(c.S1) + (int)(c.V1));
        /* sh        $v0,2($s0)*/
        m.WriteU16(c.S0 + 2, (ushort)(c.V0));
        /* lhu       $v0,0($v1)*/
        c.V0 = (uint)(m.ReadU16(c.V1 + 0));
        /* sh        $v0,0($s0)*/
        m.WriteU16(c.S0 + 0, (ushort)(c.V0));
        /* lh        $v0,2($s0)*/
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 2);
        /* lh        $v1,0($s2)*/
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 0);
        /* slt       $v0,$v0,$v1*/
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        /* lhu       $v1,0($s2)*/
        c.V1 = (uint)(m.ReadU16(c.S2 + 0));
        // This is a signed comparison: if the upper bound is below the value at offset 0, the
        // upper bound is raised to that value. For example, value 90 with range 20..80 becomes
        // 20..90.
        if (c.V0 != 0) {
          /* sh        $v1,2($s0)*/
          m.WriteU16(c.S0 + 2, (ushort)(c.V1));
        }
        /* lh        $v0,0($s2)*/
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 0);
        /* lh        $v1,0($s0)*/
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 0);
        /* slt       $v0,$v0,$v1*/
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        /* lhu       $v1,0($s2)*/
        c.V1 = (uint)(m.ReadU16(c.S2 + 0));
        // Likewise, a lower bound above the value is lowered to it. After both checks, lower <=
        // value <= upper always holds.
        if (c.V0 != 0) {
          /* sh        $v1,0($s0)*/
          m.WriteU16(c.S0 + 0, (ushort)(c.V1));
        }
        /* addiu     $s0,$s0,8*/
        c.S0 = (uint)((int)(c.S0) + (int)(8));
        /* addiu     $s2,$s2,8*/
        c.S2 = (uint)((int)(c.S2) + (int)(8));
        /* addu      $s3,$a0,$zero*/
        c.S3 = c.A0;
        // Services pending interrupts once per entry. S2 and the S2+2 cursor each advance 8 bytes,
        // so the trailing entry lands right after the last looped one.
        Irq.Poll(c, m);
      }
      /* lhu       $v0,76($s4)*/
      c.V0 = (uint)(m.ReadU16(c.S4 + 76));
      /* sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* lhu       $v0,28($s6)*/
      c.V0 = (uint)(m.ReadU16(c.S6 + 28));
      /* sh        $v0,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V0));
      /* lhu       $v0,30($s6)*/
      c.V0 = (uint)(m.ReadU16(c.S6 + 30));
      /* addu      $a0,$s4,$zero*/
      c.A0 = (uint)((int)(c.S4) + (int)(c.ZERO));
      /* sh        $v0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.V0));
      /* jal       0x8005f834*/
      /* jal */ c.RA = 2147877220; Dispatcher.Call(c, m, 2147874868);
      /* addiu     $s0,$v0,1*/
      c.S0 = (uint)((int)(c.V0) + (int)(1));
      /* addu      $v0,$s0,$zero*/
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
    // Returns the result of a fresh 0x8005F834 call plus one for the trailing entry, so a result
    // of 0 returns 1. The trailing entry takes its identifier from S4+76, its lower bound from
    // record offset 30 and its upper bound from offset 28.
    return;
  }
}
