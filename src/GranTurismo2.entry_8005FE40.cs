using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;
    
public  static  partial class GranTurismo2 {

/// <summary>
/// Same layout and 76-byte record stride as entry_8005FDE4, but the gate is the result of the call
/// to 0x8005F800 with A0 = S4, not the sign of the index. A zero result writes nothing and returns
/// S0; any other result writes two entries and returns 2. The index at S4+6064 is read only after
/// that call returns. Identifiers come from S4+102 and S4+106, upper bounds from record offsets 46
/// and 60, and lower bounds are 1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_8005FE40(CpuContext c, IMemory m) {
    /* 8005FE40  jal       0x8005f800*/
    /* 8005FE44  addu      $a0,$s4,$zero*/
    c.A0 = (uint)((int)(c.S4) + (int)(c.ZERO));
    
    /* jal */ c.RA = 2147876424; Dispatcher.Call(c, m, 2147874816);
    /* 8005FE48  beq       $v0,$zero*/
    if (c.V0 == 0) {
      /* branch delay slot*/
      /* addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
    } else {
      /* branch delay slot*/
      /* addiu     $a0,$zero,0x1 (1)*/
      c.A0 = unchecked((uint)((int)c.ZERO + (1)));
      /* lbu       $v0,102($s4)*/
      c.V0 = (uint)(m.ReadU8(c.S4 + 102));
      /* lh        $v1,6064($s4)*/
      c.V1 = (uint)(short)m.ReadU16(c.S4 + 6064);
      /* sh        $v0,0($s2)*/
      m.WriteU16(c.S2 + 0, (ushort)(c.V0));
      /* sll       $v0,$v1,0x2*/
      c.V0 = (uint)((int)(c.V1) << (int)(2));
      /* addu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
      /* sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* subu      $v0,$v0,$v1*/
      c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
      /* sll       $v0,$v0,0x2*/
      c.V0 = (uint)((int)(c.V0) << (int)(2));
      /* addiu     $v0,$v0,0x988 (2440)*/
      c.V0 = (uint)((int)(c.V0) + (int)((int)(short)(2440)));
      /* addu      $v0,$s4,$v0*/
      c.V0 = (uint)((int)(c.S4) + (int)(c.V0));
      /* lbu       $v1,46($v0)*/
      c.V1 = (uint)(m.ReadU8(c.V0 + 46));
      /* sh        $a0,2($s2)*/
      m.WriteU16(c.S2 + 2, (ushort)(c.A0));
      /* sh        $v1,4($s2)*/
      m.WriteU16(c.S2 + 4, (ushort)(c.V1));
      /* lbu       $v1,106($s4)*/
      c.V1 = (uint)(m.ReadU8(c.S4 + 106));
      /* sh        $v1,8($s2)*/
      m.WriteU16(c.S2 + 8, (ushort)(c.V1));
      /* lbu       $v0,60($v0)*/
      c.V0 = (uint)(m.ReadU8(c.V0 + 60));
      /* addiu     $s0,$zero,0x2 (2)*/
      c.S0 = unchecked((uint)((int)c.ZERO + (2)));
      /* sh        $a0,10($s2)*/
      m.WriteU16(c.S2 + 10, (ushort)(c.A0));
      /* sh        $v0,12($s2)*/
      m.WriteU16(c.S2 + 12, (ushort)(c.V0));
    }
    /* addu      $v0,$s0,$zero*/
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
    // The count is placed in V0 before S0 is reloaded. The reloads unwind the shared 96-byte frame
    // whose saved registers sit at SP+64..92.
    return;
  }
}
