using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Game-specific function bank. Contains one
/// [MethodImpl(NoInlining)] function per recompiled routine.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// The signed halfword at A0+0x30 picks the path. A value of -1 does nothing. A value of 0 or
    /// more runs five helper calls, then 0x8007DA44 with the signed byte at A0+0. A value of -2 or
    /// less fills a record twice for 0x80011A50, then calls 0x8007DA44 with A1 = 32. S2, S3 and S0
    /// keep A0, A1 and A2 across the calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013050(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x38
        c.SP = c.SP - 56u;
        // sw $s2, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.S2);
        // or $s2, $a0, $zero
        c.S2 = c.A0;
        // sw $s3, 0x2C($sp)
        m.WriteU32(c.SP + 44u, c.S3);
        // or $s3, $a1, $zero
        c.S3 = c.A1;
        // sw $s0, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S0);
        // sw $ra, 0x30($sp)
        m.WriteU32(c.SP + 48u, c.RA);
        // sw $s1, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S1);
        // lhu $a3, 0x30($s2)
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 48u);
        // addiu $v0, $zero, -0x1
        c.V0 = 4294967295u;
        // beq $a3, $v0
        if (c.A3 == c.V0)
        {
            // or $s0, $a2, $zero   [delay slot]
            c.S0 = c.A2;
        }
        else
        {
            // or $s0, $a2, $zero
            c.S0 = c.A2;
            // slt $v0, $a3, $v0
            c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
            // beq $v0, $zero
            if (c.V0 == 0u)
            {
                // nor $a3, $zero, $a3   [delay slot]
                c.A3 = ~(0u | c.A3);
            }
            else
            {
                // nor $a3, $zero, $a3
                c.A3 = ~(0u | c.A3);
                // addiu $v0, $zero, 0xF
                c.V0 = 15u;
                // lhu $v1, 0x6($s2)
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 6u);
                // subu $v0, $v0, $a3
                c.V0 = c.V0 - c.A3;
                // mult $v1, $v0
                {
                    // The signed 64-bit product is split the way mult does, with LO taking the low
                    // word and HI the high word. n here is ~A3, so a halfword of -5 gives n = 4
                    // and a factor of 15 − 4 = 11.
                    long _ru_r_134 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)_ru_r_134;
                    c.HI = (uint)(_ru_r_134 >> 32);
                }
                // mflo $v1
                c.V1 = c.LO;
                // lui $t1, 0x8888
                c.T1 = 2290614272u;
                // ori $t1, $t1, 0x8889
                c.T1 |= 34953u;
                // mult $v1, $t1
                {
                    // 0x88888889 is the signed divide-by-15 multiplier: HI plus the dividend,
                    // shifted right 3, minus the dividend's sign bit gives the quotient rounded
                    // toward zero. With n = 4 and the halfword at +6 equal to 30, the product is
                    // 330 and S1 becomes 330 / 15 = 22.
                    long _ru_r_143 = (long)(int)c.V1 * (long)(int)c.T1;
                    c.LO = (uint)_ru_r_143;
                    c.HI = (uint)(_ru_r_143 >> 32);
                }
                // lhu $t0, 0x8($s2)
                c.T0 = (uint)(short)m.ReadU16(c.S2 + 8u);
                // lb $v0, 0xC($s2)
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 12u);
                // mfhi $t2
                c.T2 = c.HI;
                // addu $t0, $t0, $v0
                c.T0 = c.T0 + c.V0;
                // sra $t0, $t0, 1
                c.T0 = (uint)((int)c.T0 >> 1);
                // mult $t0, $a3
                {
                    // T0 is the sum of the signed halfword at +8 and the signed byte at +0xC,
                    // halved with an arithmetic shift. It is scaled here by n.
                    long _ru_r_152 = (long)(int)c.T0 * (long)(int)c.A3;
                    c.LO = (uint)_ru_r_152;
                    c.HI = (uint)(_ru_r_152 >> 32);
                }
                // or $a0, $s3, $zero
                c.A0 = c.S3;
                // addiu $a1, $sp, 0x10
                c.A1 = c.SP + 16u;
                // mflo $a2
                c.A2 = c.LO;
                // lhu $v0, 0x2($s2)
                c.V0 = (uint)m.ReadU16(c.S2 + 2u);
                // addu $s1, $t2, $v1
                c.S1 = c.T2 + c.V1;
                // mult $a2, $t1
                {
                    // A3 becomes (T0 × n) / 15 using the same divide-by-15 sequence, rounded
                    // toward zero.
                    long _ru_r_165 = (long)(int)c.A2 * (long)(int)c.T1;
                    c.LO = (uint)_ru_r_165;
                    c.HI = (uint)(_ru_r_165 >> 32);
                }
                // sra $s1, $s1, 3
                c.S1 = (uint)((int)c.S1 >> 3);
                // sra $v1, $v1, 31
                c.V1 = (uint)((int)c.V1 >> 31);
                // subu $s1, $s1, $v1
                c.S1 = c.S1 - c.V1;
                // sra $t2, $s1, 1
                c.T2 = (uint)((int)c.S1 >> 1);
                // addu $v0, $v0, $t2
                c.V0 = c.V0 + c.T2;
                // sll $v1, $a3, 1
                c.V1 = c.A3 << 1;
                // addu $v1, $v1, $a3
                c.V1 = c.V1 + c.A3;
                // sh $v0, 0x10($sp)
                m.WriteU16(c.SP + 16u, (ushort)c.V0);
                // lhu $v0, 0x6($s2)
                c.V0 = (uint)m.ReadU16(c.S2 + 6u);
                // sll $v1, $v1, 6
                c.V1 = c.V1 << 6;
                // addu $v0, $v0, $s1
                c.V0 = c.V0 + c.S1;
                // mfhi $t3
                c.T3 = c.HI;
                // subu $v0, $v0, $t2
                c.V0 = c.V0 - c.T2;
                // sh $v0, 0x14($sp)
                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                // mult $v1, $t1
                {
                    // The multiplicand is n × 192, built as (n × 3) << 6, and S0 becomes that
                    // divided by 15. With n = 4 that is 768 / 15 = 51.
                    long _ru_r_184 = (long)(int)c.V1 * (long)(int)c.T1;
                    c.LO = (uint)_ru_r_184;
                    c.HI = (uint)(_ru_r_184 >> 32);
                }
                // addu $a3, $t3, $a2
                c.A3 = c.T3 + c.A2;
                // sra $a3, $a3, 3
                c.A3 = (uint)((int)c.A3 >> 3);
                // sra $a2, $a2, 31
                c.A2 = (uint)((int)c.A2 >> 31);
                // subu $a3, $a3, $a2
                c.A3 = c.A3 - c.A2;
                // lhu $a2, 0x4($s2)
                c.A2 = (uint)m.ReadU16(c.S2 + 4u);
                // sll $v0, $a3, 1
                c.V0 = c.A3 << 1;
                // sh $v0, 0x16($sp)
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                // sw $zero, 0x18($sp)
                m.WriteU32(c.SP + 24u, 0u);
                // addu $a2, $a2, $t0
                c.A2 = c.A2 + c.T0;
                // subu $a2, $a2, $a3
                c.A2 = c.A2 - c.A3;
                // sh $a2, 0x12($sp)
                m.WriteU16(c.SP + 18u, (ushort)c.A2);
                // mfhi $t1
                c.T1 = c.HI;
                // addu $s0, $t1, $v1
                c.S0 = c.T1 + c.V1;
                // sra $s0, $s0, 3
                c.S0 = (uint)((int)c.S0 >> 3);
                // sra $v1, $v1, 31
                c.V1 = (uint)((int)c.V1 >> 31);
                // subu $s0, $s0, $v1
                c.S0 = c.S0 - c.V1;
                // sw $s0, 0x1C($sp)
                m.WriteU32(c.SP + 28u, c.S0);
                // jal 0x80011A50
                c.RA = 2147561824u;
                // The record at SP+0x10 holds: +0x10 = u16(+2) + S1/2; +0x12 = u16(+4) + T0 − A3;
                // +0x14 = u16(+6) + S1 − S1/2; +0x16 = A3 × 2; +0x18 = 0; +0x1C = S0.
                Dispatcher.Call(c, m, 2147555920u);
                // or $a0, $s3, $zero
                c.A0 = c.S3;
                // lhu $v0, 0x2($s2)
                c.V0 = (uint)m.ReadU16(c.S2 + 2u);
                // addiu $a1, $sp, 0x10
                c.A1 = c.SP + 16u;
                // sw $s0, 0x18($sp)
                m.WriteU32(c.SP + 24u, c.S0);
                // sw $zero, 0x1C($sp)
                m.WriteU32(c.SP + 28u, 0u);
                // subu $v0, $v0, $s1
                c.V0 = c.V0 - c.S1;
                // sh $v0, 0x10($sp)
                m.WriteU16(c.SP + 16u, (ushort)c.V0);
                // jal 0x80011A50
                c.RA = 2147561856u;
                // Only the halfword at +0x10 and the words at +0x18 and +0x1C are rewritten, so
                // +0x12 to +0x16 keep whatever the buffer holds after the first call. The halfword
                // at +2 has S1 subtracted in place of S1 / 2 added, and S0 moves from +0x1C to
                // +0x18.
                Dispatcher.Call(c, m, 2147555920u);
                // or $a0, $s3, $zero
                c.A0 = c.S3;
                // addiu $a1, $zero, 0x20
                c.A1 = 32u;
                // A1 = 32 replaces the byte from A0+0 that the other path loads.
                goto L1_jump;
            }
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            // or $a1, $s3, $zero
            c.A1 = c.S3;
            // or $a2, $s0, $zero
            c.A2 = c.S0;
            // or $a3, $zero, $zero
            c.A3 = 0u;
            // jal 0x800124A0
            c.RA = 2147561888u;
            // This is the path for values of 0 or more. 0x800124A0 and 0x80012D38 are each called
            // twice, with A3 = 0 and then A3 = 1, on the same three arguments.
            Dispatcher.Call(c, m, 2147558560u);
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            // or $a1, $s3, $zero
            c.A1 = c.S3;
            // or $a2, $s0, $zero
            c.A2 = c.S0;
            // ori $a3, $zero, 1
            c.A3 = 1u;
            // jal 0x800124A0
            c.RA = 2147561908u;
            Dispatcher.Call(c, m, 2147558560u);
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            // or $a1, $s3, $zero
            c.A1 = c.S3;
            // or $a2, $s0, $zero
            c.A2 = c.S0;
            // jal 0x80012948
            c.RA = 2147561924u;
            Dispatcher.Call(c, m, 2147559752u);
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            // or $a1, $s3, $zero
            c.A1 = c.S3;
            // or $a2, $s0, $zero
            c.A2 = c.S0;
            // or $a3, $zero, $zero
            c.A3 = 0u;
            // jal 0x80012D38
            c.RA = 2147561944u;
            Dispatcher.Call(c, m, 2147560760u);
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            // or $a1, $s3, $zero
            c.A1 = c.S3;
            // or $a2, $s0, $zero
            c.A2 = c.S0;
            // ori $a3, $zero, 1
            c.A3 = 1u;
            // jal 0x80012D38
            c.RA = 2147561964u;
            Dispatcher.Call(c, m, 2147560760u);
            // lb $a1, 0x0($s2)
            c.A1 = (uint)(sbyte)m.ReadU8(c.S2);
            // or $a0, $s3, $zero
            c.A0 = c.S3;
// Both paths arrive with A0 = S3 and differ only in A1.
L1_jump: ;    // jal 0x8007DA44
            c.RA = 2147561980u;
            Dispatcher.Call(c, m, 2147998276u);
        }
        // lw $ra, 0x30($sp)
        c.RA = m.ReadU32(c.SP + 48u);
        // lw $s3, 0x2C($sp)
        c.S3 = m.ReadU32(c.SP + 44u);
        // lw $s2, 0x28($sp)
        c.S2 = m.ReadU32(c.SP + 40u);
        // lw $s1, 0x24($sp)
        c.S1 = m.ReadU32(c.SP + 36u);
        // lw $s0, 0x20($sp)
        c.S0 = m.ReadU32(c.SP + 32u);
        // jr $ra
        // addiu $sp, $sp, 0x38
        c.SP = c.SP + 56u;
        return;
    }
    /// <summary>
    /// This builds an index array at A1 (FP) by binary insertion. Entry i sits at A0 + i × 164, and
    /// its key comes from 0x80060AE8 applied to the word at +0x90. Afterwards FP[0..count) holds
    /// the entry indices ordered by 0x8008CF00.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013218(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x38
        c.SP = c.SP - 56u;
        // sw $s7, 0x2C($sp)
        m.WriteU32(c.SP + 44u, c.S7);
        // or $s7, $a0, $zero
        c.S7 = c.A0;
        // sw $fp, 0x30($sp)
        m.WriteU32(c.SP + 48u, c.FP);
        // or $fp, $a1, $zero
        c.FP = c.A1;
        // sw $s2, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S2);
        // or $s2, $zero, $zero
        c.S2 = 0u;
        // sw $s4, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S4);
        // or $s4, $s2, $zero
        c.S4 = c.S2;
        // sw $s6, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.S6);
        // or $s6, $s2, $zero
        c.S6 = c.S2;
        // sw $ra, 0x34($sp)
        m.WriteU32(c.SP + 52u, c.RA);
        // sw $s5, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S5);
        // sw $s3, 0x1C($sp)
        m.WriteU32(c.SP + 28u, c.S3);
        // sw $s1, 0x14($sp)
        m.WriteU32(c.SP + 20u, c.S1);
        // sw $s0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // The count is re-read each pass as a signed halfword at S7, so a count of 0 or less runs
        // no passes. S4 is the entry index, S6 is S4 × 164, and S2 equals the number already
        // inserted.
        while (true)
        {
            // lhu $v0, 0x0($s7)
            c.V0 = (uint)(short)m.ReadU16(c.S7);
            // slt $v0, $s4, $v0
            c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
            // beq $v0, $zero
            if (c.V0 == 0u)
            {
                // addu $v0, $s6, $s7   [delay slot]
                c.V0 = c.S6 + c.S7;
                break;
            }
            // addu $v0, $s6, $s7
            c.V0 = c.S6 + c.S7;
            // lw $a0, 0x90($v0)
            c.A0 = m.ReadU32(c.V0 + 144u);
            // or $s1, $zero, $zero
            c.S1 = 0u;
            // or $s3, $s2, $zero
            c.S3 = c.S2;
            // or $s0, $s2, $zero
            c.S0 = c.S2;
            // jal 0x80060AE8
            c.RA = 2147562112u;
            // The new entry's key is computed once and kept in S5 across every probe.
            Dispatcher.Call(c, m, 2147879656u);
            // blez $s2
            if ((int)c.S2 <= 0)
            {
                // or $s5, $v0, $zero   [delay slot]
                c.S5 = c.V0;
            }
            else
            {
                // or $s5, $v0, $zero
                c.S5 = c.V0;
                // This is a search over FP[0..S2) with S1 as low and S3 as high. It is skipped
                // when S2 is 0, so the first entry goes in at position 0.
                while (true)
                {
                    // addu $v0, $s3, $s1
                    c.V0 = c.S3 + c.S1;
                    while (true)
                    {
                        // sra $s0, $v0, 1
                        c.S0 = (uint)((int)c.V0 >> 1);
                        // sll $v0, $s0, 1
                        c.V0 = c.S0 << 1;
                        // addu $v0, $v0, $fp
                        c.V0 = c.V0 + c.FP;
                        // lhu $v1, 0x0($v0)
                        c.V1 = (uint)(short)m.ReadU16(c.V0);
                        // sll $v0, $v1, 2
                        c.V0 = c.V1 << 2;
                        // addu $v0, $v0, $v1
                        c.V0 = c.V0 + c.V1;
                        // sll $v0, $v0, 3
                        c.V0 = c.V0 << 3;
                        // addu $v0, $v0, $v1
                        c.V0 = c.V0 + c.V1;
                        // sll $v0, $v0, 2
                        c.V0 = c.V0 << 2;
                        // addu $v0, $v0, $s7
                        c.V0 = c.V0 + c.S7;
                        // lw $a0, 0x90($v0)
                        c.A0 = m.ReadU32(c.V0 + 144u);
                        // jal 0x80060AE8
                        c.RA = 2147562180u;
                        // The probed entry's address is FP[mid] × 164, built as ((v × 5) × 8 + v)
                        // × 4. For example, v = 3 gives 492.
                        Dispatcher.Call(c, m, 2147879656u);
                        // or $a0, $s5, $zero
                        c.A0 = c.S5;
                        // or $a1, $v0, $zero
                        c.A1 = c.V0;
                        // jal 0x8008CF00
                        c.RA = 2147562192u;
                        // The sign of this result steers the search. A result of 0 or more raises
                        // low to mid, and a negative result lowers high to mid.
                        Dispatcher.Call(c, m, 2148060928u);
                        // bgez $v0
                        if ((int)c.V0 >= 0)
                        {
                            break;
                        }
                        // beq $s1, $s0
                        if (c.S1 == c.S0)
                        {
                            // or $s3, $s0, $zero   [delay slot]
                            c.S3 = c.S0;
                            // Low equals mid and the result is negative, so the new index goes in
                            // at mid, ahead of the probed entry.
                            goto L2_jump;
                        }
                        // or $s3, $s0, $zero
                        c.S3 = c.S0;
                        // addu $v0, $s3, $s1
                        c.V0 = c.S3 + c.S1;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    // beq $s1, $s0
                    if (c.S1 == c.S0)
                    {
                        // Low equals mid and the result is at least 0, so the insert point is high
                        // (S3). An entry comparing equal (result 0) is passed over, so ties stay
                        // in arrival order.
                        break;
                    }
                    // or $s1, $s0, $zero
                    c.S1 = c.S0;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // or $s1, $s0, $zero
                c.S1 = c.S0;
                // or $s0, $s3, $zero
                c.S0 = c.S3;
            }
L2_jump: ;    // slt $v0, $s0, $s2
            // A shift is needed only when the insert point lies below the current count.
            c.V0 = ((int)c.S0 < (int)c.S2) ? 1u : 0u;
            // beq $v0, $zero
            if (c.V0 == 0u)
            {
                // or $a0, $s2, $zero   [delay slot]
                c.A0 = c.S2;
            }
            else
            {
                // or $a0, $s2, $zero
                c.A0 = c.S2;
                // sll $v0, $s2, 1
                c.V0 = c.S2 << 1;
                // addu $v1, $v0, $fp
                c.V1 = c.V0 + c.FP;
                // The copy runs from the top down so no element is overwritten before it has
                // moved. With S2 = 3 and S0 = 1, FP[3] takes FP[2], then FP[2] takes FP[1], and
                // FP[1] then receives the new index.
                while (true)
                {
                    // lhu $v0, -0x2($v1)
                    c.V0 = (uint)m.ReadU16(c.V1 - 2u);
                    // addiu $a0, $a0, -0x1
                    c.A0 = c.A0 - 1u;
                    // sh $v0, 0x0($v1)
                    m.WriteU16(c.V1, (ushort)c.V0);
                    // slt $v0, $s0, $a0
                    c.V0 = ((int)c.S0 < (int)c.A0) ? 1u : 0u;
                    // beq $v0, $zero
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // addiu $v1, $v1, -0x2
                    c.V1 = c.V1 + 4294967294u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // addiu $v1, $v1, -0x2
                c.V1 = c.V1 + 4294967294u;
            }
            // sll $v0, $s0, 1
            c.V0 = c.S0 << 1;
            // addu $v0, $v0, $fp
            c.V0 = c.V0 + c.FP;
            // sh $s4, 0x0($v0)
            m.WriteU16(c.V0, (ushort)c.S4);
            // addiu $s2, $s2, 0x1
            c.S2 = c.S2 + 1u;
            // addiu $s6, $s6, 0xA4
            c.S6 = c.S6 + 164u;
            // addiu $s4, $s4, 0x1
            c.S4 = c.S4 + 1u;
            // S6 advances by the 164-byte stride in step with S4.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // lw $ra, 0x34($sp)
        c.RA = m.ReadU32(c.SP + 52u);
        // lw $fp, 0x30($sp)
        c.FP = m.ReadU32(c.SP + 48u);
        // lw $s7, 0x2C($sp)
        c.S7 = m.ReadU32(c.SP + 44u);
        // lw $s6, 0x28($sp)
        c.S6 = m.ReadU32(c.SP + 40u);
        // lw $s5, 0x24($sp)
        c.S5 = m.ReadU32(c.SP + 36u);
        // lw $s4, 0x20($sp)
        c.S4 = m.ReadU32(c.SP + 32u);
        // lw $s3, 0x1C($sp)
        c.S3 = m.ReadU32(c.SP + 28u);
        // lw $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 24u);
        // lw $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 20u);
        // lw $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // jr $ra
        // addiu $sp, $sp, 0x38
        c.SP = c.SP + 56u;
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001336C(CpuContext c, IMemory m)
    {
        // lui $v0, 0x8008
        c.V0 = 2148007936u;
        // addiu $v0, $v0, -0xB58
        c.V0 = c.V0 + 4294964392u;
        // jr $ra
        return;
    }
    /// <summary>
    /// This writes A1 at A0+0, A2 at A0+4, then 33 words (132 bytes) from A3 starting at A0+8, so
    /// the destination spans 140 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013378(CpuContext c, IMemory m)
    {
        // addiu $v0, $a0, 0x8
        c.V0 = c.A0 + 8u;
        // addiu $v1, $a3, 0x80
        c.V1 = c.A3 + 128u;
        // sw $a1, 0x0($a0)
        m.WriteU32(c.A0, c.A1);
        // sw $a2, 0x4($a0)
        m.WriteU32(c.A0 + 4u, c.A2);
        while (true)
        {
            // lw $t0, 0x0($a3)
            c.T0 = m.ReadU32(c.A3);
            // lw $t1, 0x4($a3)
            c.T1 = m.ReadU32(c.A3 + 4u);
            // lw $t2, 0x8($a3)
            c.T2 = m.ReadU32(c.A3 + 8u);
            // lw $t3, 0xC($a3)
            c.T3 = m.ReadU32(c.A3 + 12u);
            // sw $t0, 0x0($v0)
            m.WriteU32(c.V0, c.T0);
            // sw $t1, 0x4($v0)
            m.WriteU32(c.V0 + 4u, c.T1);
            // sw $t2, 0x8($v0)
            m.WriteU32(c.V0 + 8u, c.T2);
            // sw $t3, 0xC($v0)
            m.WriteU32(c.V0 + 12u, c.T3);
            // addiu $a3, $a3, 0x10
            c.A3 = c.A3 + 16u;
            // beq $a3, $v1
            if (c.A3 == c.V1)
            {
                // The exit test is equality, and since 128 is a multiple of 16, A3 always lands
                // exactly on A3 + 0x80.
                break;
            }
            // addiu $v0, $v0, 0x10
            c.V0 = c.V0 + 16u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // addiu $v0, $v0, 0x10   [delay slot]
        c.V0 = c.V0 + 16u;
        // lw $t0, 0x0($a3)
        c.T0 = m.ReadU32(c.A3);
        // jr $ra
        // sw $t0, 0x0($v0)
        m.WriteU32(c.V0, c.T0);
        // The 33rd word, from source + 0x80, lands at A0 + 0x88.
        return;
    }
    /// <summary>
    /// This adds a slot to the list at A0. The capacity is 100 slots of 164 bytes starting at +4,
    /// so a count of 3 puts the new slot at A0 + 496. It returns 1 when added, and 0 when full with
    /// nothing written. A1, A2 and A3 reach 0x80013378 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800133C0(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x18
        c.SP = c.SP - 24u;
        // sw $s0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // or $s0, $a0, $zero
        c.S0 = c.A0;
        // sw $ra, 0x14($sp)
        m.WriteU32(c.SP + 20u, c.RA);
        // lhu $v1, 0x0($s0)
        c.V1 = (uint)(short)m.ReadU16(c.S0);
        // slti $v0, $v1, 0x64
        c.V0 = ((int)c.V1 < 100) ? 1u : 0u;
        // beq $v0, $zero
        if (c.V0 == 0u)
        {
            // sll $a0, $v1, 2   [delay slot]
            c.A0 = c.V1 << 2;
        }
        else
        {
            // sll $a0, $v1, 2
            c.A0 = c.V1 << 2;
            // addu $a0, $a0, $v1
            c.A0 = c.A0 + c.V1;
            // sll $a0, $a0, 3
            c.A0 = c.A0 << 3;
            // addu $a0, $a0, $v1
            c.A0 = c.A0 + c.V1;
            // sll $a0, $a0, 2
            c.A0 = c.A0 << 2;
            // addiu $a0, $a0, 0x4
            c.A0 = c.A0 + 4u;
            // addu $a0, $s0, $a0
            c.A0 = c.S0 + c.A0;
            // jal 0x80013378
            c.RA = 2147562496u;
            Dispatcher.Call(c, m, 2147562360u);
            // lhu $v1, 0x0($s0)
            c.V1 = (uint)m.ReadU16(c.S0);
            // addiu $v0, $zero, 0x1
            c.V0 = 1u;
            // addu $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            // sh $v1, 0x0($s0)
            m.WriteU16(c.S0, (ushort)c.V1);
            // V0 still holds the 1 used for the increment, and that is the return value.
            goto L1_done;
        }
        // addiu $v0, $zero, 0x0
        c.V0 = 0u;
L1_done: ;    // lw $ra, 0x14($sp)
        c.RA = m.ReadU32(c.SP + 20u);
        // lw $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // jr $ra
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// This does nothing when the halfword at 0x801C98E0 + 0x3C74 is nonzero. Otherwise the source
    /// is the word at 0x80092E6C plus 0x100, or the word at 0x80092870 plus 0x10 when the word at
    /// 0x80092878 equals 2. Then, for S2 = 1 to 101, items are added to one list, and for S2 &lt; 4
    /// a second item goes to the list at FP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013428(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0xC8
        c.SP = c.SP - 200u;
        // lui $v0, 0x801D
        c.V0 = 2149384192u;
        // addiu $v0, $v0, -0x6720
        c.V0 = c.V0 - 26400u;
        // sw $ra, 0xC4($sp)
        m.WriteU32(c.SP + 196u, c.RA);
        // sw $fp, 0xC0($sp)
        m.WriteU32(c.SP + 192u, c.FP);
        // sw $s7, 0xBC($sp)
        m.WriteU32(c.SP + 188u, c.S7);
        // sw $s6, 0xB8($sp)
        m.WriteU32(c.SP + 184u, c.S6);
        // sw $s5, 0xB4($sp)
        m.WriteU32(c.SP + 180u, c.S5);
        // sw $s4, 0xB0($sp)
        m.WriteU32(c.SP + 176u, c.S4);
        // sw $s3, 0xAC($sp)
        m.WriteU32(c.SP + 172u, c.S3);
        // sw $s2, 0xA8($sp)
        m.WriteU32(c.SP + 168u, c.S2);
        // sw $s1, 0xA4($sp)
        m.WriteU32(c.SP + 164u, c.S1);
        // sw $s0, 0xA0($sp)
        m.WriteU32(c.SP + 160u, c.S0);
        // lhu $v1, 0x3C74($v0)
        c.V1 = (uint)(short)m.ReadU16(c.V0 + 15476u);
        // bne $v1, $zero
        if (c.V1 != 0u)
        {
            // addiu $fp, $v0, 0x7C9C   [delay slot]
            c.FP = c.V0 + 31900u;
        }
        else
        {
            // addiu $fp, $v0, 0x7C9C
            c.FP = c.V0 + 31900u;
            // lui $a0, 0x8009
            c.A0 = 2148073472u;
            // lui $v0, 0x8009
            c.V0 = 2148073472u;
            // addiu $v1, $zero, 0x2
            c.V1 = 2u;
            // lw $v0, 0x2878($v0)
            c.V0 = m.ReadU32(c.V0 + 10360u);
            // lw $a0, 0x2E6C($a0)
            c.A0 = m.ReadU32(c.A0 + 11884u);
            // bne $v0, $v1
            if (c.V0 != c.V1)
            {
                // addiu $a0, $a0, 0x100   [delay slot]
                c.A0 = c.A0 + 256u;
            }
            else
            {
                // addiu $a0, $a0, 0x100
                c.A0 = c.A0 + 256u;
                // lui $v0, 0x8009
                c.V0 = 2148073472u;
                // lw $v0, 0x2870($v0)
                c.V0 = m.ReadU32(c.V0 + 10352u);
                // addiu $a0, $v0, 0x10
                c.A0 = c.V0 + 16u;
            }
            // or $s4, $a0, $zero
            c.S4 = c.A0;
            // lhu $s7, 0x6($s4)
            c.S7 = (uint)m.ReadU16(c.S4 + 6u);
            // ori $s2, $zero, 0x1
            c.S2 = 1u;
            // addiu $s6, $sp, 0x98
            c.S6 = c.SP + 152u;
            // addiu $s5, $sp, 0x9C
            c.S5 = c.SP + 156u;
            // The loop exits once S2 reaches 102, so 101 passes are made.
            while (true)
            {
                // slti $v0, $s2, 0x66
                c.V0 = ((int)c.S2 < 102) ? 1u : 0u;
                // beq $v0, $zero
                if (c.V0 == 0u)
                {
                    // or $a0, $s4, $zero   [delay slot]
                    c.A0 = c.S4;
                    break;
                }
                // or $a0, $s4, $zero
                c.A0 = c.S4;
                // div $s2, $s7
                if (c.S7 != 0u)
                {
                    // C# throws OverflowException for int.MinValue / -1, so that case is answered
                    // directly with LO = 0x80000000 and HI = 0.
                    if (c.S2 == 2147483648u && c.S7 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        // A zero divisor writes neither LO nor HI, so the mfhi below returns
                        // whatever HI the previous multiply or divide left.
                        c.LO = (uint)((int)c.S2 / (int)c.S7);
                        c.HI = (uint)((int)c.S2 % (int)c.S7);
                    }
                }
                // mfhi $a1
                c.A1 = c.HI;
                // addiu $s3, $a1, 0x1
                c.S3 = c.A1 + 1u;
                // jal 0x80078038
                c.RA = 2147562696u;
                // A1 is S2 modulo the halfword at source+6. With that halfword at 40 and S2 = 45,
                // A1 = 5 and S3 = 6, which is kept for 0x800768C0.
                Dispatcher.Call(c, m, 2147975224u);
                // lw $s1, 0x0($v0)
                c.S1 = m.ReadU32(c.V0);
                // or $a1, $s6, $zero
                c.A1 = c.S6;
                // or $a2, $s5, $zero
                c.A2 = c.S5;
                // or $a0, $s1, $zero
                c.A0 = c.S1;
                // jal 0x80060BEC
                c.RA = 2147562716u;
                // A1 and A2 carry SP+0x98 and SP+0x9C. The word at SP+0x9C is read back afterwards
                // as a byte-table base, indexed by S2 % S0.
                Dispatcher.Call(c, m, 2147879916u);
                // or $s0, $v0, $zero
                c.S0 = c.V0;
                // or $a0, $s1, $zero
                c.A0 = c.S1;
                // jal 0x80060AE8
                c.RA = 2147562728u;
                // An item is added only when this call returns nonzero and S0 is at least 1.
                Dispatcher.Call(c, m, 2147879656u);
                // sltiu $v0, $v0, 1
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                // slti $v1, $s0, 1
                c.V1 = ((int)c.S0 < 1) ? 1u : 0u;
                // or $v0, $v0, $v1
                c.V0 = c.V0 | c.V1;
                // bne $v0, $zero
                if (c.V0 != 0u)
                {
                    // slti $v0, $s2, 0x4   [delay slot]
                    c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                }
                else
                {
                    // slti $v0, $s2, 0x4
                    c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                    // div $s2, $s0
                    if (c.S0 != 0u)
                    {
                        // S0 is at least 1 here because the test above skips values below 1, so
                        // the zero-divisor guard is never taken on this path.
                        if (c.S2 == 2147483648u && c.S0 == uint.MaxValue)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.S2 / (int)c.S0);
                            c.HI = (uint)((int)c.S2 % (int)c.S0);
                        }
                    }
                    // mfhi $v1
                    c.V1 = c.HI;
                    // lw $v0, 0x9C($sp)
                    c.V0 = m.ReadU32(c.SP + 156u);
                    // addu $v0, $v0, $v1
                    c.V0 = c.V0 + c.V1;
                    // lbu $s0, 0x0($v0)
                    c.S0 = (uint)m.ReadU8(c.V0);
                    // or $a0, $s3, $zero
                    c.A0 = c.S3;
                    // jal 0x800768C0
                    c.RA = 2147562780u;
                    Dispatcher.Call(c, m, 2147969216u);
                    // or $a0, $v0, $zero
                    c.A0 = c.V0;
                    // addiu $a1, $sp, 0x10
                    c.A1 = c.SP + 16u;
                    // jal 0x80076FC0
                    c.RA = 2147562792u;
                    // SP+0x10 is handed on as A3 and 132 bytes are copied from it, ending at
                    // SP+0x94, just below the words at SP+0x98 and SP+0x9C.
                    Dispatcher.Call(c, m, 2147971008u);
                    // lui $a0, 0x801D
                    c.A0 = 2149384192u;
                    // addiu $a0, $a0, -0x2AAC
                    c.A0 = c.A0 - 10924u;
                    // or $a1, $s1, $zero
                    c.A1 = c.S1;
                    // addiu $a3, $sp, 0x10
                    c.A3 = c.SP + 16u;
                    // sll $a2, $s0, 24
                    c.A2 = c.S0 << 24;
                    // sra $a2, $a2, 24
                    c.A2 = (uint)((int)c.A2 >> 24);
                    // jal 0x800133C0
                    c.RA = 2147562820u;
                    // A2 is the table byte sign-extended by the shift pair, so 0xF0 arrives as
                    // -16. The calls clobber V0, so the S2 < 4 test is recomputed after the call.
                    Dispatcher.Call(c, m, 2147562432u);
                    // slti $v0, $s2, 0x4
                    c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                }
                // beq $v0, $zero
                if (c.V0 == 0u)
                {
                    // lui $v0, 0x38E3   [delay slot]
                    c.V0 = 954400768u;
                }
                else
                {
                    // lui $v0, 0x38E3
                    c.V0 = 954400768u;
                    // ori $v0, $v0, 0x8E39
                    c.V0 = c.V0 | 36409u;
                    // mult $s2, $v0
                    {
                        // 0x38E38E39 is the divide-by-18 multiplier: HI shifted right 2, minus the
                        // sign, gives S2 / 18. Since S2 < 4, S2 % 18 is S2 itself, so S3 becomes
                        // 17, 16 and 15 for S2 = 1, 2 and 3, and A1 is one less.
                        long _ru_r_1024 = (long)(int)c.S2 * (long)(int)c.V0;
                        c.LO = (uint)_ru_r_1024;
                        c.HI = (uint)(_ru_r_1024 >> 32);
                    }
                    // or $a0, $s4, $zero
                    c.A0 = c.S4;
                    // sra $v0, $s2, 31
                    c.V0 = (uint)((int)c.S2 >> 31);
                    // mfhi $t0
                    c.T0 = c.HI;
                    // sra $v1, $t0, 2
                    c.V1 = (uint)((int)c.T0 >> 2);
                    // subu $v1, $v1, $v0
                    c.V1 = c.V1 - c.V0;
                    // sll $v0, $v1, 3
                    c.V0 = c.V1 << 3;
                    // addu $v0, $v0, $v1
                    c.V0 = c.V0 + c.V1;
                    // sll $v0, $v0, 1
                    c.V0 = c.V0 << 1;
                    // subu $v0, $s2, $v0
                    c.V0 = c.S2 - c.V0;
                    // ori $v1, $zero, 0x12
                    c.V1 = 18u;
                    // subu $s3, $v1, $v0
                    c.S3 = c.V1 - c.V0;
                    // addiu $a1, $s3, -0x1
                    c.A1 = c.S3 - 1u;
                    // jal 0x80078038
                    c.RA = 2147562892u;
                    Dispatcher.Call(c, m, 2147975224u);
                    // lw $s1, 0x0($v0)
                    c.S1 = m.ReadU32(c.V0);
                    // or $a1, $s6, $zero
                    c.A1 = c.S6;
                    // or $a2, $s5, $zero
                    c.A2 = c.S5;
                    // or $a0, $s1, $zero
                    c.A0 = c.S1;
                    // jal 0x80060BEC
                    c.RA = 2147562912u;
                    Dispatcher.Call(c, m, 2147879916u);
                    // or $s0, $v0, $zero
                    c.S0 = c.V0;
                    // or $a0, $s1, $zero
                    c.A0 = c.S1;
                    // jal 0x80060AE8
                    c.RA = 2147562924u;
                    Dispatcher.Call(c, m, 2147879656u);
                    // sltiu $v0, $v0, 1
                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    // slti $v1, $s0, 1
                    c.V1 = ((int)c.S0 < 1) ? 1u : 0u;
                    // or $v0, $v0, $v1
                    c.V0 = c.V0 | c.V1;
                    // bne $v0, $zero
                    if (c.V0 == 0u)
                    {
                        // div $s2, $s0
                        if (c.S0 != 0u)
                        {
                            if (c.S2 == 2147483648u && c.S0 == uint.MaxValue)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.S2 / (int)c.S0);
                                c.HI = (uint)((int)c.S2 % (int)c.S0);
                            }
                        }
                        // mfhi $v1
                        c.V1 = c.HI;
                        // lw $v0, 0x9C($sp)
                        c.V0 = m.ReadU32(c.SP + 156u);
                        // addu $v0, $v0, $v1
                        c.V0 = c.V0 + c.V1;
                        // lbu $s0, 0x0($v0)
                        c.S0 = (uint)m.ReadU8(c.V0);
                        // or $a0, $s3, $zero
                        c.A0 = c.S3;
                        // jal 0x800768C0
                        c.RA = 2147562976u;
                        Dispatcher.Call(c, m, 2147969216u);
                        // or $a0, $v0, $zero
                        c.A0 = c.V0;
                        // addiu $a1, $sp, 0x10
                        c.A1 = c.SP + 16u;
                        // jal 0x80076FC0
                        c.RA = 2147562988u;
                        Dispatcher.Call(c, m, 2147971008u);
                        // or $a0, $fp, $zero
                        c.A0 = c.FP;
                        // or $a1, $s1, $zero
                        c.A1 = c.S1;
                        // addiu $a3, $sp, 0x10
                        c.A3 = c.SP + 16u;
                        // sll $a2, $s0, 24
                        c.A2 = c.S0 << 24;
                        // sra $a2, $a2, 24
                        c.A2 = (uint)((int)c.A2 >> 24);
                        // jal 0x800133C0
                        c.RA = 2147563012u;
                        // This is the same sequence as the first add, but the target is the list
                        // at FP.
                        Dispatcher.Call(c, m, 2147562432u);
                    }
                }
                // addiu $s2, $s2, 0x1
                c.S2 = c.S2 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        // lw $ra, 0xC4($sp)
        c.RA = m.ReadU32(c.SP + 196u);
        // lw $fp, 0xC0($sp)
        c.FP = m.ReadU32(c.SP + 192u);
        // lw $s7, 0xBC($sp)
        c.S7 = m.ReadU32(c.SP + 188u);
        // lw $s6, 0xB8($sp)
        c.S6 = m.ReadU32(c.SP + 184u);
        // lw $s5, 0xB4($sp)
        c.S5 = m.ReadU32(c.SP + 180u);
        // lw $s4, 0xB0($sp)
        c.S4 = m.ReadU32(c.SP + 176u);
        // lw $s3, 0xAC($sp)
        c.S3 = m.ReadU32(c.SP + 172u);
        // lw $s2, 0xA8($sp)
        c.S2 = m.ReadU32(c.SP + 168u);
        // lw $s1, 0xA4($sp)
        c.S1 = m.ReadU32(c.SP + 164u);
        // lw $s0, 0xA0($sp)
        c.S0 = m.ReadU32(c.SP + 160u);
        // jr $ra
        // addiu $sp, $sp, 0xC8
        c.SP = c.SP + 200u;
        return;
    }
    /// <summary>
    /// This calls 0x8005D8A0 with A0 and A1 swapped, then calls 0x8005D768 with the original A1,
    /// which S0 keeps across the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001363C(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x18
        c.SP = c.SP - 24u;
        // or $v0, $a0, $zero
        c.V0 = c.A0;
        // sw $s0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // or $s0, $a1, $zero
        c.S0 = c.A1;
        // or $a0, $s0, $zero
        c.A0 = c.S0;
        // sw $ra, 0x14($sp)
        m.WriteU32(c.SP + 20u, c.RA);
        // jal 0x8005D8A0
        // or $a1, $v0, $zero   [delay slot]
        c.A1 = c.V0;
        c.RA = 2147563100u;
        Dispatcher.Call(c, m, 2147866784u);
        // jal 0x8005D768
        // or $a0, $s0, $zero   [delay slot]
        c.A0 = c.S0;
        c.RA = 2147563108u;
        Dispatcher.Call(c, m, 2147866472u);
        // lw $ra, 0x14($sp)
        c.RA = m.ReadU32(c.SP + 20u);
        // lw $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // jr $ra
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24u;
        return;
    }
    /// <summary>
    /// When bit 3 of the word at A0+4 is set, the word at A0+8 is added as an offset to A0+8. The
    /// rectangle at SP+0x10 has x = (A1 &amp; 15) × 64, y = 256 when bit 4 of A1 is set and 0
    /// otherwise, and width and height from base+8 and base+0xA. For example, A1 = 0x13 gives x =
    /// 192 and y = 256.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013674(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x20
        c.SP = c.SP - 32u;
        // or $v1, $a0, $zero
        c.V1 = c.A0;
        // sw $ra, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.RA);
        // lw $v0, 0x4($v1)
        c.V0 = m.ReadU32(c.V1 + 4u);
        // srl $v0, $v0, 3
        c.V0 = c.V0 >> 3;
        // andi $v0, $v0, 0x1
        c.V0 = c.V0 & 1u;
        // beq $v0, $zero
        if (c.V0 == 0u)
        {
            // addiu $a0, $v1, 0x8   [delay slot]
            c.A0 = c.V1 + 8u;
        }
        else
        {
            // addiu $a0, $v1, 0x8
            c.A0 = c.V1 + 8u;
            // lw $v0, 0x8($v1)
            c.V0 = m.ReadU32(c.V1 + 8u);
            // addu $a0, $a0, $v0
            c.A0 = c.A0 + c.V0;
        }
        // andi $v0, $a1, 0xF
        c.V0 = c.A1 & 15u;
        // sll $v0, $v0, 6
        c.V0 = c.V0 << 6;
        // sh $v0, 0x10($sp)
        m.WriteU16(c.SP + 16u, (ushort)c.V0);
        // andi $v0, $a1, 0x10
        c.V0 = c.A1 & 16u;
        // sll $v0, $v0, 4
        c.V0 = c.V0 << 4;
        // sh $v0, 0x12($sp)
        m.WriteU16(c.SP + 18u, (ushort)c.V0);
        // lhu $v0, 0x8($a0)
        c.V0 = (uint)m.ReadU16(c.A0 + 8u);
        // sh $v0, 0x14($sp)
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        // lhu $v0, 0xA($a0)
        c.V0 = (uint)m.ReadU16(c.A0 + 10u);
        // addiu $a1, $sp, 0x10
        c.A1 = c.SP + 16u;
        // jal 0x8007BBD4
        // sh $v0, 0x16($sp)   [delay slot]
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 2147563224u;
        Dispatcher.Call(c, m, 2147990484u);
        // jal 0x8007AF30
        c.RA = 2147563232u;
        // This routine sets no argument registers for this call.
        Dispatcher.Call(c, m, 2147987248u);
        // lw $ra, 0x18($sp)
        c.RA = m.ReadU32(c.SP + 24u);
        // jr $ra
        // addiu $sp, $sp, 0x20
        c.SP = c.SP + 32u;
        return;
    }
    /// <summary>
    /// The zero is stored in the delay slot, so it happens before the return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136F0(CpuContext c, IMemory m)
    {
        // jr $ra
        // sh $zero, 0x0($a0)
        m.WriteU16(c.A0, (ushort)0);
        return;
    }
    /// <summary>
    /// This is a state machine on the signed halfword at A0. It returns 0 only when state 0 finds
    /// the byte at A1+0x226 already set, and 1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136F8(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x38
        c.SP = c.SP - 56u;
        // sw $s1, 0x1C($sp)
        m.WriteU32(c.SP + 28u, c.S1);
        // or $s1, $a0, $zero
        c.S1 = c.A0;
        // sw $s3, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S3);
        // or $s3, $a1, $zero
        c.S3 = c.A1;
        // addiu $a0, $zero, 0xC
        c.A0 = 12u;
        // sw $s5, 0x2C($sp)
        m.WriteU32(c.SP + 44u, c.S5);
        // addiu $s5, $s3, 0x224
        c.S5 = c.S3 + 548u;
        // lui $v0, 0x8013
        c.V0 = 2148728832u;
        // sw $s6, 0x30($sp)
        m.WriteU32(c.SP + 48u, c.S6);
        // addiu $s6, $v0, -0x67A0
        c.S6 = c.V0 - 26528u;
        // sw $ra, 0x34($sp)
        m.WriteU32(c.SP + 52u, c.RA);
        // sw $s4, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.S4);
        // sw $s2, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S2);
        // sw $s0, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S0);
        // jal 0x8005D718
        c.RA = 2147563320u;
        Dispatcher.Call(c, m, 2147866392u);
        // addiu $a0, $zero, 0xC
        c.A0 = 12u;
        // lui $v1, 0x801D
        c.V1 = 2149384192u;
        // lw $v1, -0x6C18($v1)
        c.V1 = m.ReadU32(c.V1 - 27672u);
        // ori $s2, $zero, 0x1
        c.S2 = 1u;
        // addu $s4, $v1, $v0
        c.S4 = c.V1 + c.V0;
        // jal 0x8005D768
        c.RA = 2147563344u;
        // Both calls receive 12. This result stays in A3 for 0x80015840 and 0x80015960, because no
        // call runs in between.
        Dispatcher.Call(c, m, 2147866472u);
        // lhu $s0, 0x0($s1)
        c.S0 = (uint)(short)m.ReadU16(c.S1);
        // beq $s0, $s2
        if (c.S0 == c.S2)
        {
            // or $a3, $v0, $zero   [delay slot]
            c.A3 = c.V0;
        }
        else
        {
            // or $a3, $v0, $zero
            c.A3 = c.V0;
            // slti $v0, $s0, 0x2
            c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
            // beq $v0, $zero
            if (c.V0 == 0u)
            {
                // ori $v0, $zero, 0x2   [delay slot]
                c.V0 = 2u;
            }
            else
            {
                // ori $v0, $zero, 0x2
                c.V0 = 2u;
                // beq $s0, $zero
                if (c.S0 == 0u)
                {
                    // or $v0, $s2, $zero   [delay slot]
                    c.V0 = c.S2;
                    goto L1_done;
                }
                // or $v0, $s2, $zero
                c.V0 = c.S2;
                // Negative states return 1 without doing anything.
                goto L6_done;
            }
            // beq $s0, $v0
            if (c.S0 == c.V0)
            {
                // or $v0, $s2, $zero   [delay slot]
                c.V0 = c.S2;
                goto L2_done;
            }
            // or $v0, $s2, $zero
            c.V0 = c.S2;
            goto L6_done;
L1_done: ;    // lb $v0, 0x226($s3)
            // Any nonzero flag value refuses the step.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 550u);
            // bne $v0, $zero
            if (c.V0 != 0u)
            {
                // Clearing S2 makes L5 return 0, and the state stays at 0.
                c.S2 = 0u;
                goto L5_done;
            }
            // sb $s2, 0x226($s3)
            m.WriteU8(c.S3 + 550u, (byte)c.S2);
            // lhu $v0, 0x0($s1)
            c.V0 = (uint)m.ReadU16(c.S1);
            // addiu $v0, $v0, 0x1
            c.V0 = c.V0 + 1u;
            // sh $v0, 0x0($s1)
            m.WriteU16(c.S1, (ushort)c.V0);
        }
        // or $a0, $s5, $zero
        c.A0 = c.S5;
        // or $a1, $s6, $zero
        c.A1 = c.S6;
        // or $a2, $s4, $zero
        c.A2 = c.S4;
        // jal 0x80015840
        c.RA = 2147563464u;
        // State 1 lands here, and so does state 0 in the same call once it has set the flag and
        // advanced.
        Dispatcher.Call(c, m, 2147571776u);
        // beq $v0, $zero
        if (c.V0 == 0u)
        {
            // or $v0, $s2, $zero   [delay slot]
            c.V0 = c.S2;
            // A zero result leaves the state at 1.
            goto L6_done;
        }
        // or $v0, $s2, $zero
        c.V0 = c.S2;
        goto L4_done;
L2_done: ;    // or $a0, $s5, $zero
        c.A0 = c.S5;
        // addiu $a1, $sp, 0x10
        c.A1 = c.SP + 16u;
        // jal 0x80015960
        c.RA = 2147563492u;
        // This is state 2, and the result is compared with S0, which is 2.
        Dispatcher.Call(c, m, 2147572064u);
        // beq $v0, $zero
        if (c.V0 != 0u)
        {
            // bne $v0, $s0
            if (c.V0 == c.S0)
            {
                // or $v0, $s2, $zero   [delay slot]
                c.V0 = c.S2;
                goto L3_done;
            }
            // or $v0, $s2, $zero
            c.V0 = c.S2;
            goto L6_done;
        }
        // sh $s2, 0x0($s1)
        m.WriteU16(c.S1, (ushort)c.S2);
        // A zero result sends the state back to 1.
        goto L5_done;
// The flag is cleared only when state 2 sees a result of 2.
L3_done: ;    // sb $zero, 0x226($s3)
        m.WriteU8(c.S3 + 550u, (byte)0);
// The state advance is shared by a state 1 success and a state 2 completion.
L4_done: ;    // lhu $v0, 0x0($s1)
        c.V0 = (uint)m.ReadU16(c.S1);
        // addiu $v0, $v0, 0x1
        c.V0 = c.V0 + 1u;
        // sh $v0, 0x0($s1)
        m.WriteU16(c.S1, (ushort)c.V0);
L5_done: ;    // or $v0, $s2, $zero
        c.V0 = c.S2;
L6_done: ;    // lw $ra, 0x34($sp)
        c.RA = m.ReadU32(c.SP + 52u);
        // lw $s6, 0x30($sp)
        c.S6 = m.ReadU32(c.SP + 48u);
        // lw $s5, 0x2C($sp)
        c.S5 = m.ReadU32(c.SP + 44u);
        // lw $s4, 0x28($sp)
        c.S4 = m.ReadU32(c.SP + 40u);
        // lw $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // lw $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // lw $s1, 0x1C($sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // lw $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // jr $ra
        // addiu $sp, $sp, 0x38
        c.SP = c.SP + 56u;
        return;
    }
}
