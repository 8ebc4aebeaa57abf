using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Refills first: the next 16-bit word at S4 is shifted up by S1 and merged into S3, then the
    /// same clearing as the other entries runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800851B4(CpuContext c, IMemory m)
    {
        // [800851b4] lhu $v0, 0x0($s4)
        c.V0 = m.ReadU16(c.S4);
        // [800851b8] addiu $s4, $s4, 0x2
        c.S4 = c.S4 + 2u;
        // [800851bc] sllv $v0, $v0, $s1
        c.V0 = c.V0 << ((int)c.S1 & 0x1F);
        // [800851c0] or $s3, $s3, $v0
        c.S3 = c.S3 | c.V0;
        // [800851c4] addiu $v1, $s6, 0x2
        c.V1 = c.S6 + 2u;
        // [800851c8] addiu $t1, $zero, -0x1
        c.T1 = unchecked((uint)(-1));
        // [800851cc] beq $v1, $t1, 0x80085200
        if (c.V1 == c.T1) {
            // [800851d0] sll $v0, $s2, 2
            c.V0 = c.S2 << 2;
        } else {
            // [800851d0] sll $v0, $s2, 2
            c.V0 = c.S2 << 2;
            // [800851d4] addiu $a0, $t1, 0x0
            c.A0 = c.T1;
            // [800851d8] lw $t0, 0xA24($sp)
            c.T0 = m.ReadU32(c.SP + 2604u);
            // [800851dc] addu $v0, $v0, $t0
            c.V0 = c.V0 + c.T0;
            // Writes S6+3 zero words from entry S2 of the table based at SP+2604, moving S2 past
            // them; S6 = 0 clears three. A start of -1 is skipped, since it would stop only after
            // wrapping.
            do
            {
                // [800851e4] sw $zero, 0x0($v0)
                m.WriteU32(c.V0, 0u);
                // [800851e8] addiu $v0, $v0, 0x4
                c.V0 = c.V0 + 4u;
                // [800851ec] addiu $a1, $a1, 0x4
                c.A1 = c.A1 + 4u;
                // [800851f0] addiu $v1, $v1, -0x1
                c.V1 = c.V1 - 1u;
                // [800851f4] bne $v1, $a0, 0x800851E4
                if (c.V1 == c.A0) {
                    break;
                }
                // [800851f8] addiu $s2, $s2, 0x1
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }         while (true);
            // [800851fc] addiu $s2, $s2, 0x1
            c.S2 = c.S2 + 1u;
        }
        // [80085200] addiu $a3, $zero, 0x0
        c.A3 = 0u;
        FinishCodeLengthClear(c, m);
    }
}
