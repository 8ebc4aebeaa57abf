using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// Menu state handlers. Each reads its state block through the pointer word at 0x801C94AC, takes a
/// phase in A0 and returns the next state in V0, with -1 as the default result. Callee-saved
/// registers go to the emulated stack on entry and come back only at the final exit label, so every
/// path must end there.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// Phase 0 sets up the block at S1+0x3E0 and returns -1. Phase 1 decides from the halfword at
    /// S1+0x474. Negative phases and phases of 2 or more return -1 without touching memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_1A(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x28
        c.SP = c.SP - 40u;
        // 0x801D0000. The load below adds -0x6B54, which reaches the pointer word at 0x801C94AC.
        c.V0 = 2149384192u;
        // sw $s1, 0x14($sp)
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        // sw $s2, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S2);
        // sw $s3, 0x1c($sp)
        m.WriteU32(c.SP + 28u, c.S3);
        // addiu $s3, $zero, 0x1
        c.S3 = 1u;
        // sw $ra, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.RA);
        // sw $s0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.S0);
        // lh $v0, 0x474($s1)
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1140u);
        // Both arms set S2 = -1 because the MIPS delay-slot instruction runs whether or not the
        // branch is taken. S2 then supplies the -1 results below.
        if (c.A0 == c.S3)
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
        }
        else
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
            // slti $v0, $a0, 0x2
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            // A phase of 2 or more returns -1.
            if (c.V0 == 0u)
            {
                // addu $v0, $zero, $s2
                c.V0 = c.S2;
                goto L_80015658;
            }
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
            // A negative phase also returns -1. S0 is set but never used on that path.
            if (c.A0 != 0u)
            {
                // addiu $s0, $s1, 0x3e0
                c.S0 = c.S1 + 992u;
                goto L_80015658;
            }
            // addiu $s0, $s1, 0x3e0
            c.S0 = c.S1 + 992u;
            // move $a0, $s0
            c.A0 = c.S0;
            // This is the return address the jal would have left in RA. It is set before every
            // dispatched call, because the callee may save it.
            c.RA = 2147944420u;
            Dispatcher.Call(c, m, 0x8006E388u);
            // 0x801F0000 - 0x6E5 = 0x801EF91B, which is stored at S1+0x28.
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1765u;
            // sb $s3, 0x7d($s0)
            m.WriteU8(c.S0 + 125u, (byte)c.S3);
            // sw $v0, 0x28($s1)
            m.WriteU32(c.S1 + 40u, c.V0);
            // 0x80090000 - 0x538 = 0x8008FAC8, the same value the other handlers store at +0x2C.
            c.V0 = 2148073472u;
            // addiu $v0, $v0, -0x538
            c.V0 = c.V0 - 1336u;
            // sw $v0, 0x2c($s1)
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147944452u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
            goto L_80015658;
        }
        // Phase 1 uses the signed halfword loaded before the phase test. A value of 0 calls
        // 0x80060840 with 1 and returns 2. Values 1 and -1 return 39. Any other value returns -1.
        if (c.V0 != 0u)
        {
            if ((int)c.V0 <= 0)
            {
                if (c.V0 == c.S2)
                {
                    c.V0 = c.S2;
                    goto L_80015630;
                }
                // addu $v0, $zero, $s2
                c.V0 = c.S2;
                goto L_80015658;
            }
            // A0 is 1 here, so the only positive value that matches is exactly 1.
            if (c.V0 != c.A0)
            {
                // addu $v0, $zero, $s2
                c.V0 = c.S2;
                goto L_80015658;
            }
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
        L_80015630:
            c.S2 = 39u;
        }
        else
        {
            // addiu $a0, $zero, 0x1
            c.A0 = 1u;
            c.RA = 2147944516u;
            Dispatcher.Call(c, m, 0x80060840u);
            // addiu $s2, $zero, 0x2
            c.S2 = 2u;
        }
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
    L_80015658:
        // lw $ra, 0x20($sp)
        c.RA = m.ReadU32(c.SP + 32u);
        // lw $s3, 0x1c($sp)
        c.S3 = m.ReadU32(c.SP + 28u);
        // lw $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 24u);
        // lw $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 20u);
        // lw $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu $sp, $sp, 0x28
        c.SP = c.SP + 40u;
        // jr $ra
        return;
    }

    /// <summary>
    /// List screen over S2 items, where S2 is the signed byte at S1+0xB38. Phase 0 builds one
    /// 4-byte entry per item. Phase 1 acts on the result halfword at S1+0x854. Phase 2 passes the
    /// caller's A1 to 0x8006EE08.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func3(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x30
        c.SP = c.SP - 48u;
        // addu $a3, $zero, $a1
        c.A3 = c.A1;
        // sw $s3, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S3);
        c.V0 = 2149384192u;
        // sw $s1, 0x1c($sp)
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        // addiu $a2, $zero, 0x1
        c.A2 = 1u;
        // sw $ra, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // sw $s2, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S2);
        // sw $s0, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S0);
        // lh $s0, 0x854($s1)
        c.S0 = (uint)(short)m.ReadU16(c.S1 + 2132u);
        // lb $s2, 0xb38($s1)
        c.S2 = (uint)(sbyte)m.ReadU8(c.S1 + 2872u);
        // Phase 1 and phase 0 take their own paths. Phase 2 goes to L_80015A08. Any other phase
        // returns -1.
        if (c.A0 == c.A2)
        {
            // addiu $s3, $zero, -0x1
            c.S3 = uint.MaxValue;
        }
        else
        {
            // addiu $s3, $zero, -0x1
            c.S3 = uint.MaxValue;
            // slti $v0, $a0, 0x2
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
            }
            else
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
                if (c.A0 == 0u)
                {
                    c.V0 = c.S3;
                    goto L_800159A8;
                }
                c.V0 = c.S3;
                goto L_80015A78;
            }
            if (c.A0 == c.V0)
            {
                c.V0 = c.S3;
                goto L_80015A08;
            }
            c.V0 = c.S3;
            goto L_80015A78;
        L_800159A8:
            c.V0 = 2148073472u;
            // addiu $v0, $v0, -0x538
            c.V0 = c.V0 - 1336u;
            // sw $v0, 0x28($s1)
            m.WriteU32(c.S1 + 40u, c.V0);
            // sw $v0, 0x2c($s1)
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147944672u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // move $s0, $zero
            c.S0 = 0u;
            c.RA = 2147944680u;
            Dispatcher.Call(c, m, 0x8006EFE4u);
            // The item count goes to 0x80091FE4 and a zero goes to 0x80091FEA, both before
            // 0x8006CE70 is called with A0 = 0x80091FE4. A negative count is written as its 16-bit
            // two's complement (-1 becomes 0xFFFF), while the loop runs zero times.
            c.V0 = 2148073472u;
            c.A0 = c.V0 + 8164u;
            m.WriteU16(c.V0 + 8164u, (ushort)c.S2);
            m.WriteU16(c.A0 + 6u, (ushort)0);
            c.RA = 2147944700u;
            Dispatcher.Call(c, m, 0x8006CE70u);
            // addiu $a0, $zero, 0x7
            c.A0 = 7u;
            c.RA = 2147944708u;
            Dispatcher.Call(c, m, 0x80060840u);
            while (true)
            {
                // The comparison is signed, so a count of zero or less builds no entries and polls
                // no interrupts.
                c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    // addiu $a0, $s1, 0x938
                    c.A0 = c.S1 + 2360u;
                    goto L_80015A58;
                }
                // addiu $a0, $s1, 0x938
                c.A0 = c.S1 + 2360u;
                // addu $a1, $zero, $s0
                c.A1 = c.S0;
                c.RA = 2147944728u;
                Dispatcher.Call(c, m, 0x8006932Cu);
                // sll $v1, $s0, 0x2
                c.V1 = c.S0 << 2;
                c.A0 = c.V1 + c.S1;
                c.A1 = c.A0;
                c.A2 = c.A0;
                c.V1 = c.A0;
                m.WriteU8(c.A0 + 2192u, (byte)c.S0);
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.A1 + 2193u, (byte)0);
                m.WriteU8(c.A2 + 2194u, (byte)c.V0);
                m.WriteU8(c.V1 + 2195u, (byte)c.V0);
                Irq.Poll(c, m);
            }
        }
        // Phase 1 first reads the halfword at (word at S1+0x0C) + 2 × (signed halfword at
        // S1+0x10); an index of 5 reads base+10. If that halfword is nonzero, the result is
        // ignored, 0x8006CED8 runs and 3 is returned.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        if (c.V0 == 0u)
        {
            c.A0 = 2148073472u;
        }
        else
        {
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.RA = 2147944812u;
            Dispatcher.Call(c, m, 0x8006CED8u);
            // addiu $s3, $zero, 0x3
            c.S3 = 3u;
            goto L_80015A58;
        }
        // addiu $v0, $zero, -0x3
        c.V0 = 4294967293u;
        // The result halfword S0 is handled as follows. -3 calls 0x80060840 with 6, -4 calls it
        // with 0, and -2 does nothing; all three return -1. -1 returns 2. Any value of 0 or more,
        // or -5 or less, is taken as the chosen position and returns 19.
        if (c.S0 == c.V0)
        {
            // slti $v0, $s0, -0x2
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        }
        else
        {
            // slti $v0, $s0, -0x2
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addiu $v0, $zero, -0x4
                c.V0 = 4294967292u;
            }
            else
            {
                // addiu $v0, $zero, -0x4
                c.V0 = 4294967292u;
                if (c.S0 != c.V0)
                {
                    goto L_80015A68;
                }
                goto L_80015A90;
            }
            // addiu $v0, $zero, -0x2
            c.V0 = 4294967294u;
            if (c.S0 == c.V0)
            {
                // addiu $v0, $zero, -0x1
                c.V0 = uint.MaxValue;
                goto L_80015A58;
            }
            // addiu $v0, $zero, -0x1
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0)
            {
                c.A0 = 2148073472u;
                goto L_80015A68;
            }
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.RA = 2147944884u;
            Dispatcher.Call(c, m, 0x8006CED8u);
            // addiu $a0, $zero, 0x2
            c.A0 = 2u;
            c.RA = 2147944892u;
            Dispatcher.Call(c, m, 0x80060840u);
            // addiu $s3, $zero, 0x2
            c.S3 = 2u;
            goto L_80015A58;
        }
        // addiu $a0, $zero, 0x6
        c.A0 = 6u;
        c.RA = 2147944908u;
        Dispatcher.Call(c, m, 0x80060840u);
        c.V0 = c.S3;
        goto L_80015A78;
    L_80015A90:
        c.A0 = 0u;
        c.RA = 2147944924u;
        Dispatcher.Call(c, m, 0x80060840u);
        c.V0 = c.S3;
        goto L_80015A78;
    L_80015A68:
        // addiu $a0, $zero, 0x1
        c.A0 = 1u;
        c.RA = 2147944940u;
        Dispatcher.Call(c, m, 0x80060840u);
        // The position is stored unchanged because phase 0 made entry i hold index i.
        m.WriteU16(c.S1 + 2352u, (ushort)c.S0);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 8164u;
        c.RA = 2147944956u;
        Dispatcher.Call(c, m, 0x8006CED8u);
        // addiu $s3, $zero, 0x13
        c.S3 = 19u;
        goto L_80015A58;
    L_80015A08:
        c.V0 = 2148073472u;
        // The halfword at 0x80091FEA, zeroed in phase 0, selects an entry. That entry's fourth
        // byte chooses A1 = 0x801EFDB7 when nonzero, or 13 bytes further when zero.
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 8170u);
        c.V1 = 2149515264u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 2195u);
        if (c.V0 != 0u)
        {
            c.A1 = c.V1 - 585u;
        }
        else
        {
            c.A1 = c.V1 - 585u;
            c.A1 = c.A1 + 13u;
        }
        // 0x800000 | 0x8080 = 0x00808080, which is passed as the sixth argument at SP+0x14.
        c.V0 = 8388608u;
        c.V0 = c.V0 | 32896u;
        // move $a0, $a3
        c.A0 = c.A3;
        // This is the fifth argument, placed after the 16-byte o32 home area. On this path A2 is
        // still 1 from the start of the method.
        m.WriteU32(c.SP + 16u, c.A2);
        c.A2 = 176u;
        c.A3 = 420u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147945036u;
        Dispatcher.Call(c, m, 0x8006EE08u);
    L_80015A58:
        c.V0 = c.S3;
    L_80015A78:
        // lw $ra, 0x28($sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // lw $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // lw $s1, 0x1c($sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // lw $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        // jr $ra
        return;
    }

    /// <summary>
    /// Detail screen for the item whose index is the signed halfword at S0+0x930. Phase 0 returns 1
    /// if 0x800697E8 reports nonzero, otherwise -1. Phase 1 returns 40, 1 or -1. Phase 2 calls
    /// 0x8006C174 on S0+0x858 and returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func2(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x30
        c.SP = c.SP - 48u;
        // sw $s2, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S2);
        // or $s2, $a0, $zero
        c.S2 = c.A0;
        // sw $s3, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S3);
        c.V0 = 2149384192u;
        // sw $s0, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476u);
        // addiu $v0, $zero, 0x1
        c.V0 = 1u;
        // sw $ra, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // sw $s1, 0x1c($sp)
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = (uint)(short)m.ReadU16(c.S0 + 2352u);
        if (c.S2 == c.V0)
        {
            // addiu $s3, $zero, -0x1
            c.S3 = uint.MaxValue;
        }
        else
        {
            // addiu $s3, $zero, -0x1
            c.S3 = uint.MaxValue;
            // slti $v0, $s2, 0x2
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
            }
            else
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
                if (c.S2 == 0u)
                {
                    c.V0 = c.S3;
                    goto L_8001587C;
                }
                c.V0 = c.S3;
                goto L_80015878;
            }
            if (c.S2 == c.V0)
            {
                c.V0 = c.S3;
                goto L_800158C4;
            }
            c.V0 = c.S3;
            goto L_80015878;
        L_8001587C:
            // addiu $s2, $s0, 0x938
            c.S2 = c.S0 + 2360u;
            // or $a0, $s2, $zero
            c.A0 = c.S2;
            c.A2 = c.S1;
            c.V0 = c.S0 + 7968u;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
            // addiu $a3, $s0, 0x26a4
            c.A3 = c.S0 + 9892u;
            // The fifth argument is S0+0x1F20.
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147945196u;
            Dispatcher.Call(c, m, 0x800697E8u);
            if (c.V0 == 0u)
            {
                c.V0 = 2149515264u;
            }
            else
            {
                c.V0 = 2149515264u;
                c.V0 = c.V0 - 1857u;
                goto L_800158B0;
            }
            // 0x500000 | 0x782C = 0x0050782C, which is stored at S0+0x864.
            c.V1 = 5242880u;
            c.V1 = c.V1 | 30764u;
            // This computes S1*92 from shifts as ((3*S1 << 3) - S1) << 2; S1 = 2 gives 184. The
            // stride and base match the scan in gt2_main_func_1B (S0+0x938+0x988 + 92*i), so this
            // reads word +0x54 of record S1.
            c.V0 = c.S1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.V0 = m.ReadU32(c.V0 + 2524u);
            c.A0 = c.S0 + 2136u;
            m.WriteU32(c.A0 + 12u, c.V1);
            // addiu $v1, $zero, -0x80
            c.V1 = 4294967168u;
            // addiu $v0, $v0, 0x7f
            c.V0 = c.V0 + 127u;
            // and $v0, $v0, $v1
            c.V0 = c.V0 & c.V1;
            // The value is rounded up to a multiple of 128: 300 becomes 384, and 256 stays 256.
            m.WriteU32(c.A0 + 16u, c.V0);
            c.RA = 2147945276u;
            Dispatcher.Call(c, m, 0x8006C04Cu);
            // 0x801F0000 - 0x76B = 0x801EF895 is stored at +0x28. The value 0x151 lower,
            // 0x801EF744, is stored at +0x2C.
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1899u;
            // sw $v0, 0x28($s0)
            m.WriteU32(c.S0 + 40u, c.V0);
            // addiu $v0, $v0, -0x151
            c.V0 = c.V0 - 337u;
            // sw $v0, 0x2c($s0)
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147945300u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // addu $v0, $zero, $s3
            c.V0 = c.S3;
            goto L_80015878;
        }
        c.RA = 2147945316u;
        Dispatcher.Call(c, m, 0x8007D7CCu);
        // A result of 0 continues below. A result of 1, equal to the phase held in S2, calls
        // 0x8006C074 and returns -1. Any other result stores -1 at S0+0x88C and returns 1.
        if (c.V0 == 0u)
        {
            c.A0 = c.S0 + 2360u;
        }
        else
        {
            c.A0 = c.S0 + 2360u;
            if (c.V0 != c.S2)
            {
                c.V0 = 2149515264u;
                goto L_800158E4;
            }
            c.V0 = 2149515264u;
            c.V0 = 2149515264u;
            // This is the word at 0x801F06D8.
            c.A1 = m.ReadU32(c.V0 + 1752u);
            c.A0 = c.S0 + 2136u;
            c.RA = 2147945348u;
            Dispatcher.Call(c, m, 0x8006C074u);
            // addu $v0, $zero, $s3
            c.V0 = c.S3;
            goto L_80015878;
        }
        c.A1 = c.S1;
        // S0+0x88C is reset to -1 before 0x800692DC runs. The halfword at S0+0x4C becomes the
        // bitwise complement of the one at S0+0x38, so 0x0001 becomes 0xFFFE.
        c.V1 = c.S0 + 52u;
        // addiu $s1, $s0, 0x26a4
        c.S1 = c.S0 + 9892u;
        // sh $s3, 0x8ac($s0)
        m.WriteU16(c.S0 + 2188u, (ushort)c.S3);
        // lhu $v0, 0x4($v1)
        c.V0 = (uint)m.ReadU16(c.V1 + 4u);
        // or $a2, $s1, $zero
        c.A2 = c.S1;
        // nor $v0, $zero, $v0
        c.V0 = ~(0u | c.V0);
        // sh $v0, 0x18($v1)
        m.WriteU16(c.V1 + 24u, (ushort)c.V0);
        c.RA = 2147945392u;
        Dispatcher.Call(c, m, 0x800692DCu);
        // On nonzero, 0x80069AC4 is called with (S0+0x26A4, 0) and 40 is returned. On zero,
        // 0x801EFA7C is stored and 1 is returned.
        if (c.V0 == 0u)
        {
            // or $a0, $s1, $zero
            c.A0 = c.S1;
        }
        else
        {
            // or $a0, $s1, $zero
            c.A0 = c.S1;
            // addu $a1, $zero, $zero
            c.A1 = 0u;
            c.RA = 2147945408u;
            Dispatcher.Call(c, m, 0x80069AC4u);
            // addiu $s3, $zero, 0x28
            c.S3 = 40u;
            goto L_80015870;
        }
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 1412u;
        goto L_800158B0;
    L_800158E4:
        c.V0 = c.V0 - 1857u;
        m.WriteU16(c.S0 + 2188u, (ushort)c.S3);
    // Every path that returns 1 stores the pointer in V0 at S0+0x24 before calling 0x8006EFA0.
    L_800158B0:
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147945444u;
        Dispatcher.Call(c, m, 0x8006EFA0u);
        // addiu $s3, $zero, 0x1
        c.S3 = 1u;
        goto L_80015870;
    L_800158C4:
        c.A0 = c.S0 + 2136u;
        c.RA = 2147945460u;
        Dispatcher.Call(c, m, 0x8006C174u);
    L_80015870:
        c.V0 = c.S3;
    L_80015878:
        // lw $ra, 0x28($sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // lw $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // lw $s1, 0x1c($sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // lw $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        // jr $ra
        return;
    }

    /// <summary>
    /// Filtered list. Phase 0 keeps only records whose byte +0x42 is 1 and whose word +0x44 equals
    /// the word at 0x801D589C. Phase 1 maps the chosen position back to a record index. Phase 2 and
    /// above return -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_1B(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x30
        c.SP = c.SP - 48u;
        c.V0 = 2149384192u;
        // sw $s2, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S2);
        // 0x801D0000 - 0x6720 + 0xBF7C = 0x801D585C. S4 reads offset +0x40 from it, at 0x801D589C.
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        // sw $s0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476u);
        c.V0 = 49020u;
        c.V1 = c.V1 + c.V0;
        // addiu $v0, $zero, 0x1
        c.V0 = 1u;
        // sw $ra, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // sw $s5, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S5);
        // sw $s4, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S4);
        // sw $s3, 0x1c($sp)
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S4 = m.ReadU32(c.V1 + 64u);
        // addiu $s3, $s0, 0x938
        c.S3 = c.S0 + 2360u;
        // lh $s1, 0x854($s0)
        c.S1 = (uint)(short)m.ReadU16(c.S0 + 2132u);
        // lb $s5, 0x200($s3)
        c.S5 = (uint)(sbyte)m.ReadU8(c.S3 + 512u);
        if (c.A0 == c.V0)
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
        }
        else
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
            // slti $v0, $a0, 0x2
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addu $v0, $zero, $s2
                c.V0 = c.S2;
                goto L_80015E4C;
            }
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
            if (c.A0 != 0u)
            {
                goto L_80015E4C;
            }
            c.V0 = 2148073472u;
            // addiu $v0, $v0, -0x538
            c.V0 = c.V0 - 1336u;
            // sw $v0, 0x28($s0)
            m.WriteU32(c.S0 + 40u, c.V0);
            // sw $v0, 0x2c($s0)
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147945616u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // move $a2, $zero
            c.A2 = 0u;
            // move $a1, $a2
            c.A1 = c.A2;
            // or $t0, $s3, $zero
            c.T0 = c.S3;
            // addiu $t1, $zero, 0x1
            c.T1 = 1u;
            // Record i starts at S3 + 0x988 + 92*i. A3 carries that offset, A1 the record index
            // and A2 the number of records kept so far.
            c.A3 = 2440u;
            while (true)
            {
                // slt $v0, $a1, $s5
                c.V0 = (uint)((int)c.A1 < (int)c.S5 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    // addu $v0, $t0, $a3
                    c.V0 = c.T0 + c.A3;
                    break;
                }
                // addu $v0, $t0, $a3
                c.V0 = c.T0 + c.A3;
                c.V1 = (uint)m.ReadU8(c.V0 + 66u);
                // lw $v0, 0x44($v0)
                c.V0 = m.ReadU32(c.V0 + 68u);
                // xori $v1, $v1, 0x1
                c.V1 = c.V1 ^ 1u;
                // sltiu $v1, $v1, 0x1
                c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
                // xor $v0, $v0, $s4
                c.V0 = c.V0 ^ c.S4;
                // sltiu $v0, $v0, 0x1
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                // and $v1, $v1, $v0
                c.V1 = c.V1 & c.V0;
                // A kept record gets entry A2 = [A1, 0, 1]. The entries stay packed, so a position
                // can differ from its record index.
                if (c.V1 == 0u)
                {
                    // sll $v0, $a2, 0x2
                    c.V0 = c.A2 << 2;
                }
                else
                {
                    // sll $v0, $a2, 0x2
                    c.V0 = c.A2 << 2;
                    // addu $v1, $v0, $s0
                    c.V1 = c.V0 + c.S0;
                    c.A0 = c.V1;
                    c.V0 = c.V1;
                    // addiu $a2, $a2, 0x1
                    c.A2 = c.A2 + 1u;
                    m.WriteU8(c.V1 + 2192u, (byte)c.A1);
                    m.WriteU8(c.A0 + 2193u, (byte)0);
                    m.WriteU8(c.V0 + 2194u, (byte)c.T1);
                }
                // addiu $a3, $a3, 0x5c
                c.A3 = c.A3 + 92u;
                // addiu $a1, $a1, 0x1
                c.A1 = c.A1 + 1u;
                Irq.Poll(c, m);
            }
            // If no record was kept, pointers are stored at +0x28/+0x2C and 20 is returned instead
            // of a list being set up.
            if ((int)c.A2 <= 0)
            {
                c.V0 = 2148073472u;
            }
            else
            {
                c.V0 = 2148073472u;
                c.A0 = c.V0 + 8164u;
                m.WriteU16(c.V0 + 8164u, (ushort)c.A2);
                m.WriteU16(c.A0 + 6u, (ushort)0);
                c.RA = 2147945748u;
                Dispatcher.Call(c, m, 0x8006CE70u);
                c.A0 = 7u;
                c.RA = 2147945756u;
                Dispatcher.Call(c, m, 0x80060840u);
                c.S2 = uint.MaxValue;
                goto L_80015B98;
            }
            // 0x801F0000 - 0x56D = 0x801EFA93.
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1389u;
            m.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = 2148073472u;
            c.V0 = c.V0 - 1336u;
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147945792u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // addiu $s2, $zero, 0x14
            c.S2 = 20u;
            goto L_80015B98;
        }
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        if (c.V0 == 0u)
        {
            c.A0 = 2148073472u;
        }
        else
        {
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.RA = 2147945840u;
            Dispatcher.Call(c, m, 0x8006CED8u);
            // addiu $s2, $zero, 0x3
            c.S2 = 3u;
            goto L_80015B98;
        }
        // addiu $v0, $zero, -0x3
        c.V0 = 4294967293u;
        if (c.S1 == c.V0)
        {
            // slti $v0, $s1, -0x2
            c.V0 = (uint)((int)c.S1 < -2 ? 1 : 0);
        }
        else
        {
            // slti $v0, $s1, -0x2
            c.V0 = (uint)((int)c.S1 < -2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addiu $v0, $zero, -0x4
                c.V0 = 4294967292u;
            }
            else
            {
                // addiu $v0, $zero, -0x4
                c.V0 = 4294967292u;
                if (c.S1 != c.V0)
                {
                    goto L_80015BA8;
                }
                goto L_80015BCC;
            }
            // addiu $v0, $zero, -0x2
            c.V0 = 4294967294u;
            if (c.S1 == c.V0)
            {
                // or $v0, $s2, $zero
                c.V0 = c.S2;
                goto L_80015E4C;
            }
            // or $v0, $s2, $zero
            c.V0 = c.S2;
            // S2 is still -1, so this is the test for a result of -1.
            if (c.S1 != c.S2)
            {
                c.A0 = 2148073472u;
                goto L_80015BA8;
            }
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 8164u;
            c.RA = 2147945912u;
            Dispatcher.Call(c, m, 0x8006CED8u);
            // addiu $a0, $zero, 0x2
            c.A0 = 2u;
            c.RA = 2147945920u;
            Dispatcher.Call(c, m, 0x80060840u);
            // addiu $s2, $zero, 0x2
            c.S2 = 2u;
            goto L_80015B98;
        }
        // addiu $a0, $zero, 0x6
        c.A0 = 6u;
        c.RA = 2147945936u;
        Dispatcher.Call(c, m, 0x80060840u);
        c.V0 = c.S2;
        goto L_80015E4C;
    L_80015BCC:
        c.A0 = 0u;
        c.RA = 2147945952u;
        Dispatcher.Call(c, m, 0x80060840u);
        c.V0 = c.S2;
        goto L_80015E4C;
    L_80015BA8:
        // addiu $a0, $zero, 0x1
        c.A0 = 1u;
        c.RA = 2147945968u;
        Dispatcher.Call(c, m, 0x80060840u);
        // sll $v0, $s1, 0x2
        c.V0 = c.S1 << 2;
        // addu $v0, $v0, $s0
        c.V0 = c.V0 + c.S0;
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 8164u;
        // Byte 0 of entry S1 turns the position back into a record index; for example, position 1
        // holding record 4 stores 4. The sign-extended read holds because indices stay below the
        // signed-byte count.
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 2192u);
        // addiu $s2, $zero, 0x1b
        c.S2 = 27u;
        m.WriteU16(c.S0 + 2352u, (ushort)c.V0);
        c.RA = 2147946000u;
        Dispatcher.Call(c, m, 0x8006CED8u);
    L_80015B98:
        // addu $v0, $zero, $s2
        c.V0 = c.S2;
    L_80015E4C:
        // lw $ra, 0x28($sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw $s5, 0x24($sp)
        c.S5 = m.ReadU32(c.SP + 36u);
        // lw $s4, 0x20($sp)
        c.S4 = m.ReadU32(c.SP + 32u);
        // lw $s3, 0x1c($sp)
        c.S3 = m.ReadU32(c.SP + 28u);
        // lw $s2, 0x18($sp)
        c.S2 = m.ReadU32(c.SP + 24u);
        // lw $s1, 0x14($sp)
        c.S1 = m.ReadU32(c.SP + 20u);
        // lw $s0, 0x10($sp)
        c.S0 = m.ReadU32(c.SP + 16u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        // jr $ra
        return;
    }

    /// <summary>
    /// Same steps as gt2_main_func2, but with different results. Phase 0 returns 15 when 0x800697E8
    /// reports nonzero. In phase 1, a nonzero 0x800692DC result leads to a call to 0x80069D58 on
    /// S0+0x26A4 and a return of 28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func9(CpuContext c, IMemory m)
    {
        // addiu $sp, $sp, -0x30
        c.SP = c.SP - 48u;
        // sw $s3, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S3);
        // or $s3, $a0, $zero
        c.S3 = c.A0;
        // sw $s2, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S2);
        c.V0 = 2149384192u;
        // sw $s0, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27476u);
        // addiu $v0, $zero, 0x1
        c.V0 = 1u;
        // sw $ra, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.RA);
        // sw $s1, 0x1c($sp)
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = (uint)(short)m.ReadU16(c.S0 + 2352u);
        if (c.S3 == c.V0)
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
        }
        else
        {
            // addiu $s2, $zero, -0x1
            c.S2 = uint.MaxValue;
            // slti $v0, $s3, 0x2
            c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
            }
            else
            {
                // addiu $v0, $zero, 0x2
                c.V0 = 2u;
                if (c.S3 == 0u)
                {
                    c.V0 = c.S2;
                    goto L_80015EAC;
                }
                c.V0 = c.S2;
                goto L_80016074;
            }
            if (c.S3 == c.V0)
            {
                c.V0 = c.S2;
                goto L_800160E4;
            }
            c.V0 = c.S2;
            goto L_80016074;
        L_80015EAC:
            // addiu $s3, $s0, 0x938
            c.S3 = c.S0 + 2360u;
            // or $a0, $s3, $zero
            c.A0 = c.S3;
            c.A2 = c.S1;
            c.V0 = c.S0 + 7968u;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
            // addiu $a3, $s0, 0x26a4
            c.A3 = c.S0 + 9892u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147946168u;
            Dispatcher.Call(c, m, 0x800697E8u);
            if (c.V0 == 0u)
            {
                c.V0 = 2149515264u;
            }
            else
            {
                c.V0 = 2149515264u;
                c.V0 = c.V0 - 1857u;
                m.WriteU32(c.S0 + 36u, c.V0);
                c.RA = 2147946188u;
                Dispatcher.Call(c, m, 0x8006EFA0u);
                // addiu $s2, $zero, 0xf
                c.S2 = 15u;
                goto L_8001606C;
            }
            c.V1 = 5242880u;
            c.V1 = c.V1 | 30764u;
            // S1*92 again; S1 = 1 gives 92.
            c.V0 = c.S1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = m.ReadU32(c.V0 + 2524u);
            c.A0 = c.S0 + 2136u;
            m.WriteU32(c.A0 + 12u, c.V1);
            c.V1 = 4294967168u;
            c.V0 = c.V0 + 127u;
            c.V0 = c.V0 & c.V1;
            m.WriteU32(c.A0 + 16u, c.V0);
            c.RA = 2147946260u;
            Dispatcher.Call(c, m, 0x8006C04Cu);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1899u;
            // sw $v0, 0x28($s0)
            m.WriteU32(c.S0 + 40u, c.V0);
            // addiu $v0, $v0, -0x151
            c.V0 = c.V0 - 337u;
            // sw $v0, 0x2c($s0)
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147946284u;
            Dispatcher.Call(c, m, 0x8006EF50u);
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
            goto L_80016074;
        }
        c.RA = 2147946300u;
        Dispatcher.Call(c, m, 0x8007D7CCu);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0 + 2360u;
        }
        else
        {
            c.A0 = c.S0 + 2360u;
            if (c.V0 != c.S3)
            {
                c.V0 = 2149515264u;
                goto L_8001612C;
            }
            c.V0 = 2149515264u;
            c.V0 = 2149515264u;
            c.A1 = m.ReadU32(c.V0 + 1752u);
            c.A0 = c.S0 + 2136u;
            c.RA = 2147946332u;
            Dispatcher.Call(c, m, 0x8006C074u);
            // addu $v0, $zero, $s2
            c.V0 = c.S2;
            goto L_80016074;
        }
        c.A1 = c.S1;
        c.V1 = c.S0 + 52u;
        // addiu $s1, $s0, 0x26a4
        c.S1 = c.S0 + 9892u;
        // sh $s2, 0x8ac($s0)
        m.WriteU16(c.S0 + 2188u, (ushort)c.S2);
        // lhu $v0, 0x4($v1)
        c.V0 = (uint)m.ReadU16(c.V1 + 4u);
        // or $a2, $s1, $zero
        c.A2 = c.S1;
        // nor $v0, $zero, $v0
        c.V0 = ~(0u | c.V0);
        // sh $v0, 0x18($v1)
        m.WriteU16(c.V1 + 24u, (ushort)c.V0);
        c.RA = 2147946376u;
        Dispatcher.Call(c, m, 0x800692DCu);
        if (c.V0 == 0u)
        {
            c.V0 = 2149515264u;
        }
        else
        {
            c.V0 = 2149515264u;
            // or $a0, $s1, $zero
            c.A0 = c.S1;
            c.RA = 2147946392u;
            Dispatcher.Call(c, m, 0x80069D58u);
            // S3 still holds the phase, 1, and that is the byte written. 0x801D0000 - 0x6B20 =
            // 0x801C94E0.
            c.V0 = 2149384192u;
            m.WriteU8(c.V0 - 27424u, (byte)c.S3);
            // addiu $s2, $zero, 0x1c
            c.S2 = 28u;
            goto L_8001606C;
        }
        // 0x801F0000 - 0x584 = 0x801EFA7C, which is stored at S0+0x24 before 1 is returned.
        c.V0 = c.V0 - 1412u;
        goto L_80016110;
    L_8001612C:
        c.V0 = c.V0 - 1857u;
        m.WriteU16(c.S0 + 2188u, (ushort)c.S2);
    L_80016110:
        // sw $v0, 0x24($s0)
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147946432u;
        Dispatcher.Call(c, m, 0x8006EFA0u);
        // addiu $s2, $zero, 0x1
        c.S2 = 1u;
        goto L_8001606C;
    L_800160E4:
        c.A0 = c.S0 + 2136u;
        c.RA = 2147946448u;
        Dispatcher.Call(c, m, 0x8006C174u);
    L_8001606C:
        c.V0 = c.S2;
    L_80016074:
        // lw $ra, 0x28($sp)
        c.RA = m.ReadU32(c.SP + 40u);
        // lw $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // lw $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // lw $s1, 0x1c($sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // lw $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        // jr $ra
        return;
    }
}
