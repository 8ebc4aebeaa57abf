using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Static routines that take the CPU register file and memory. Results come back in V0, and
/// registers that must survive a call are kept in the stack frame.
/// </summary>
public static partial class GranTurismo2
{
    // Function 'FUN_80019690'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019690(CpuContext c, IMemory m)
    {
        // Returns 5 in V0 and leaves the same value in A0. SP rises by 8 with no matching drop
        // here, so the caller's stack depth changes across the call.
        c.A0 = 5u; // 5
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_80019698'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019698(CpuContext c, IMemory m)
    {
        // Same shape as entry_80019690, returning 4. SP also rises by 8.
        c.A0 = 4u; // 4
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_800196a0'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196A0(CpuContext c, IMemory m)
    {
        // Same shape, returning 3.
        c.A0 = 3u; // 3
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_800196a8'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196A8(CpuContext c, IMemory m)
    {
        // Same shape, returning 2.
        c.A0 = 2u; // 2
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_800196b0'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196B0(CpuContext c, IMemory m)
    {
        // Same shape, returning 1.
        c.A0 = 1u; // 1
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_800196b8'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196B8(CpuContext c, IMemory m)
    {
        // Same shape, returning 0.
        c.A0 = 0u; // 0
        c.V0 = c.A0; // move $v0, $a0
        c.SP = c.SP + 8u; // addiu $sp, $sp, 8
    }

    // Function 'FUN_800196c8'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196C8(CpuContext c, IMemory m)
    {
        // Block at 800196C8
        c.V0 = c.A0 << 3; // sll $v0, $a0, 3
        // With the shift above, V0 = (A0 * 8 + A0) * 4 = A0 * 36, so each record in this table is
        // 36 bytes wide. Index 3 lands 108 bytes in.
        c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        // The table base is 0x800B0000 + 24200. The entry_8001973C checks index the same table.
        c.V1 = 2148204544u; // lui $v1, 32779
        c.V1 = c.V1 + 24200u; // addiu $v1, $v1, 24200
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        // Reads the signed 16-bit field at offset 30, sign-extended so negative values keep their
        // sign. entry_8001973C treats this field as an upper limit.
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 30u); // lh $v0, 30($v0)
    }

    // Function 'FUN_800196ec'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800196EC(CpuContext c, IMemory m)
    {
        // Block at 800196EC
        c.V0 = c.A0 << 3; // sll $v0, $a0, 3
        c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V1 = 2148204544u; // lui $v1, 32779
        c.V1 = c.V1 + 24200u; // addiu $v1, $v1, 24200
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        // A1 picks a 32-bit word from an array that starts 4 bytes into the record. For A0 = 2 and
        // A1 = 1 the address is base + 72 + 4 + 4, which is base + 80. A1 is not range-checked.
        c.A1 = c.A1 << 2; // sll $a1, $a1, 2
        c.V0 = c.V0 + c.A1; // addu $v0, $v0, $a1
        c.V0 = m.ReadU32(c.V0 + 4u); // lw $v0, 4($v0)
    }

    // Function 'FUN_80019718'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80019718(CpuContext c, IMemory m)
    {
        // Block at 80019718
        c.V0 = c.A0 << 3; // sll $v0, $a0, 3
        c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V1 = 2148204544u; // lui $v1, 32779
        c.V1 = c.V1 + 24200u; // addiu $v1, $v1, 24200
        c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
        // Returns the first word of the 36-byte record at index A0.
        c.V0 = m.ReadU32(c.V0); // lw $v0, 0($v0)
    }

    // Function 'FUN_8001973c'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001973C(CpuContext c, IMemory m)
    {
        // Block at 8001973C
        c.SP = c.SP - 72u; // addiu $sp, $sp, -72
        // Checks whether the entry in A0 may enter under the event's rules. A1 points at a word
        // that receives a reason code, 0x80000000 | code, as each rule is reached, so a failure
        // leaves the code of the failing rule. On success it returns 1 in V0, otherwise a negative
        // status from -1 to -10. The frame is 72 bytes, and S0-S7, FP and RA are saved at offsets
        // 32-68.
        m.WriteU32(c.SP + 32u, c.S0); // sw $s0, 32($sp)
        c.S0 = c.A0; // move $s0, $a0
        m.WriteU32(c.SP + 40u, c.S2); // sw $s2, 40($sp)
        c.S2 = c.A1; // move $s2, $a1
        // V1 carries the 0x80000000 flag that every reason code has. The first code stored is 2.
        c.V1 = 2147483648u; // lui $v1, 32768
        c.V0 = 2149384192u; // lui $v0, 32797
        c.V0 = c.V0 - 26400u; // addiu $v0, $v0, -26400
        m.WriteU32(c.SP + 48u, c.S4); // sw $s4, 48($sp)
        // S4 points 15476 past the base. The signed index read 16408 beyond that picks which
        // 164-byte record is used below.
        c.S4 = c.V0 + 15476u; // addiu $s4, $v0, 15476
        m.WriteU32(c.SP + 68u, c.RA); // sw $ra, 68($sp)
        m.WriteU32(c.SP + 64u, c.FP); // sw $fp, 64($sp)
        m.WriteU32(c.SP + 60u, c.S7); // sw $s7, 60($sp)
        m.WriteU32(c.SP + 56u, c.S6); // sw $s6, 56($sp)
        m.WriteU32(c.SP + 52u, c.S5); // sw $s5, 52($sp)
        m.WriteU32(c.SP + 44u, c.S3); // sw $s3, 44($sp)
        m.WriteU32(c.SP + 36u, c.S1); // sw $s1, 36($sp)
        c.S1 = (uint)(short)m.ReadU16(c.S4 + 16408u); // lh $s1, 16408($s4)
        c.V1 = c.V1 | 2u; // ori $v1, $v1, 2
        m.WriteU32(c.S2, c.V1); // sw $v1, 0($s2)
        // A negative index selects no record, so the check fails at once with -1 and leaves reason
        // 2.
        if ((int)c.S1 >= 0) goto loc_800197D8;
        c.V0 = uint.MaxValue; // li $v0, -1 (0xFFFFFFFF)
        goto loc_80019A68;
    loc_800197D8:
        c.A0 = c.S0; // move $a0, $s0
        // If the call at 0x800183EC returns nonzero, reason 47 is set and the call at 0x8001847C
        // must return exactly 1. Any other value fails with -9. A zero result skips both.
        c.RA = 2147588000u; // jal 0x800183EC
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582956u);
        if (c.V0 != 0u) goto loc_800197F8;
        c.V0 = 2147483648u; // lui $v0, 32768
        goto loc_80019820;
    loc_800197F8:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 47u; // ori $v0, $v0, 47
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.RA = 2147588020u; // jal 0x8001847C
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147583100u);
        // The XOR with 1 is zero only when the result was exactly 1.
        c.V0 = c.V0 ^ 1u; // xori $v0, $v0, 1
        if (c.V0 == 0u) goto loc_80019818;
        c.V0 = 4294967287u; // li $v0, -9 (0xFFFFFFF7)
        goto loc_80019A68;
    loc_80019818:
        c.V0 = 4294967287u; // li $v0, -9 (0xFFFFFFF7)
    loc_80019820:
        c.A0 = c.S0; // move $a0, $s0
        // This follows the same pattern: a nonzero result from 0x8001859C sets reason 48, and then
        // 0x8001850C must return exactly 1 or the check fails with -10.
        c.RA = 2147588040u; // jal 0x8001859C
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147583388u);
        if (c.V0 != 0u) goto loc_80019848;
        c.V0 = 2147483648u; // lui $v0, 32768
        goto loc_80019870;
    loc_80019848:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 48u; // ori $v0, $v0, 48
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.RA = 2147588060u; // jal 0x8001850C
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147583244u);
        c.V0 = c.V0 ^ 1u; // xori $v0, $v0, 1
        if (c.V0 == 0u) goto loc_80019868;
        c.V0 = 4294967286u; // li $v0, -10 (0xFFFFFFF6)
        goto loc_80019A68;
    loc_80019868:
        c.V0 = 4294967286u; // li $v0, -10 (0xFFFFFFF6)
    loc_80019870:
        c.A0 = c.S0; // move $a0, $s0
        // The call at 0x800188B0 yields the row index into the 36-byte table that entry_800196C8
        // also reads. S3 points at that row for every rule below.
        c.RA = 2147588080u; // jal 0x800188B0
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147584176u);
        c.V1 = c.V0 << 3; // sll $v1, $v0, 3
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.V1 = c.V1 << 2; // sll $v1, $v1, 2
        c.V0 = 2148204544u; // lui $v0, 32779
        c.V0 = c.V0 + 24200u; // addiu $v0, $v0, 24200
        c.S3 = c.V1 + c.V0; // addu $s3, $v1, $v0
        // S0 = S4 + 164 * S1 + 4, since ((S1 * 5) * 8 + S1) * 4 = 164 * S1. For S1 = 2 this gives
        // S4 + 332.
        c.S0 = c.S1 << 2; // sll $s0, $s1, 2
        c.S0 = c.S0 + c.S1; // addu $s0, $s0, $s1
        c.S0 = c.S0 << 3; // sll $s0, $s0, 3
        c.S0 = c.S0 + c.S1; // addu $s0, $s0, $s1
        c.S0 = c.S0 << 2; // sll $s0, $s0, 2
        c.S0 = c.S0 + 4u; // addiu $s0, $s0, 4
        c.S0 = c.S4 + c.S0; // addu $s0, $s4, $s0
        c.V0 = (uint)m.ReadU16(c.S0 + 152u); // lhu $v0, 152($s0)
        c.V1 = (uint)m.ReadU16(c.S0 + 148u); // lhu $v1, 148($s0)
        // S7 keeps the record's first word, which the last rule looks up in an id list.
        c.S7 = m.ReadU32(c.S0); // lw $s7, 0($s0)
        // FP keeps the low 14 bits of the halfword at +152, a range of 0 to 16383, and is later
        // compared with the row's limit at +30. S4 is reused for the top 3 bits of the halfword at
        // +148, a range of 0 to 7.
        c.FP = c.V0 & 16383u; // andi $fp, $v0, 16383
        c.S4 = c.V1 >> 13; // srl $s4, $v1, 13
        c.RA = 2147588156u; // jal 0x800191C4
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147586500u);
        // S1 = 6 minus the result of 0x800191C4, and the level rules below compare S1 with bounds
        // 1 to 6. A result of 4 gives S1 = 2, which passes the > 0 and >= 2 rules and fails the >=
        // 3 rule.
        c.V1 = 6u; // li $v1, 6
        c.S1 = c.V1 - c.V0; // subu $s1, $v1, $v0
        c.RA = 2147588168u; // jal 0x800175B0
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147579312u);
        c.S6 = c.V0; // move $s6, $v0
        c.RA = 2147588176u; // jal 0x800175A0
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147579296u);
        c.S5 = c.V0; // move $s5, $v0
        c.RA = 2147588184u; // jal 0x800175C0
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147579328u);
        // A0 takes the record pointer before S0 is overwritten with the result of 0x800175C0. The
        // call at 0x8005E874 receives it with A1 = 45.
        c.A0 = c.S0; // move $a0, $s0
        c.S0 = c.V0; // move $s0, $v0
        c.A1 = 45u; // li $a1, 45
        c.RA = 2147588200u; // jal 0x8005E874
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870836u);
        c.A0 = c.V0; // move $a0, $v0
        c.V1 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v1, 28($s3)
        c.V0 = 1u; // li $v0, 1
        m.WriteU16(c.SP + 16u, (ushort)c.V1); // sh $v1, 16($sp)
        // Flag bit 0: when it is set, the result of 0x8005E874 must be nonzero, otherwise reason
        // 37 is set and the check returns -2.
        c.V1 = c.V1 & 1u; // andi $v1, $v1, 1
        if (c.V1 != c.V0) goto loc_80019ADC;
        if (c.A0 == 0u) goto loc_80019AAC;
        c.V0 = 2147483648u; // lui $v0, 32768
        goto loc_80019ADC;
    loc_80019AAC:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 37u; // ori $v0, $v0, 37
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = 4294967294u; // li $v0, -2 (0xFFFFFFFE)
        goto loc_80019A68;
    loc_80019ADC:
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 18u, (ushort)c.V0); // sh $v0, 18($sp)
        // Bits 1-3 give a value from 0 to 7. A value of 7 skips the rule, and 0 to 6 index a table
        // of jump targets at 0x80020000 + 14804, one word each.
        c.V0 = c.V0 & 14u; // andi $v0, $v0, 14
        c.V1 = c.V0 >> 1; // srl $v1, $v0, 1
        c.V0 = (uint)(c.V1 < 7u ? 1 : 0); // sltiu $v0, $v1, 7
        uint jumpTarget;
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147614720u; // lui $v0, 32770
        c.V0 = c.V0 + 14804u; // addiu $v0, $v0, 14804
        c.V1 = c.V1 << 2; // sll $v1, $v1, 2
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.V0 = m.ReadU32(c.V1); // lw $v0, 0($v1)
        jumpTarget = c.V0;
        // A target that is not among these labels is passed to the dispatcher, and this method
        // returns right after without going through the shared exit below.
        if (jumpTarget <= 2147588348u)
        {
            if (jumpTarget == 2147588312u) goto loc_80019B2C;
            if (jumpTarget == 2147588328u) goto loc_80019B48;
            if (jumpTarget == 2147588348u) goto loc_80019B68;
        }
        else if (jumpTarget <= 2147588388u)
        {
            if (jumpTarget == 2147588368u) goto loc_80019B7C;
            if (jumpTarget == 2147588388u) goto loc_80019B98;
        }
        else
        {
            if (jumpTarget == 2147588408u) goto loc_80019BAC;
            if (jumpTarget == 2147588436u) goto loc_80019BD8;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
    loc_80019B2C:
        if ((int)c.S1 > 0) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 19u; // ori $v0, $v0, 19
    loc_80019B3C:
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = 4294967293u; // li $v0, -3 (0xFFFFFFFD)
        goto loc_80019A68;
    loc_80019B48:
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0); // slti $v0, $s1, 2
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 18u; // ori $v0, $v0, 18
        goto loc_80019B3C;
    loc_80019B68:
        c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0); // slti $v0, $s1, 3
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 20u; // ori $v0, $v0, 20
        goto loc_80019B3C;
    loc_80019B7C:
        c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); // slti $v0, $s1, 4
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 22u; // ori $v0, $v0, 22
        goto loc_80019B3C;
    loc_80019B98:
        c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0); // slti $v0, $s1, 5
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 21u; // ori $v0, $v0, 21
        goto loc_80019B3C;
    loc_80019BAC:
        c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0); // slti $v0, $s1, 6
        if (c.V0 == 0u) goto loc_80019BD8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 23u; // ori $v0, $v0, 23
        goto loc_80019B3C;
    loc_80019BD8:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 35u; // ori $v0, $v0, 35
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
        c.V0 = c.V0 & 112u; // andi $v0, $v0, 112
        c.V1 = c.V0 >> 4; // srl $v1, $v0, 4
        c.V0 = (uint)(c.V1 < 6u ? 1 : 0); // sltiu $v0, $v1, 6
        if (c.V0 == 0u) goto loc_80019CE0;
        c.V0 = 2147614720u; // lui $v0, 32770
        c.V0 = c.V0 + 14836u; // addiu $v0, $v0, 14836
        c.V1 = c.V1 << 2; // sll $v1, $v1, 2
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.V0 = m.ReadU32(c.V1); // lw $v0, 0($v1)
        jumpTarget = c.V0;
        if (jumpTarget <= 2147588532u)
        {
            if (jumpTarget == 2147588508u) goto loc_80019CC4;
            if (jumpTarget == 2147588516u) goto loc_80019C34;
            if (jumpTarget == 2147588532u) goto loc_80019CB0;
        } else {
            if (jumpTarget == 2147588540u) goto loc_80019CD0;
            if (jumpTarget == 2147588548u) goto loc_80019CBC;
            if (jumpTarget == 2147588560u) goto loc_80019CE0;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
    loc_80019CC4:
        c.V0 = 1u; // li $v0, 1
        goto loc_80019CE4;
    loc_80019C34:
        if (c.S4 != 0u) goto loc_80019C40;
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_80019CE0;
    loc_80019C40:
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_80019A68;
    loc_80019CB0:
        c.V0 = 3u; // li $v0, 3
        goto loc_80019CE4;
    loc_80019CD0:
        c.V0 = 4u; // li $v0, 4
        goto loc_80019CE4;
    loc_80019CBC:
        c.V0 = 2u; // li $v0, 2
    loc_80019CE4:
        if (c.S4 == c.V0) goto loc_80019CF0;
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_80019A68;
    loc_80019CF0:
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
    loc_80019CE0:
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 22u, (ushort)c.V0); // sh $v0, 22($sp)
        // Bits 7-8: a value of 1 needs S5 nonzero (reason 38), and 2 needs S5 zero (reason 39).
        // Values 0 and 3 pass with reason 30. A failure returns -5.
        c.V0 = c.V0 & 384u; // andi $v0, $v0, 384
        c.V1 = c.V0 >> 7; // srl $v1, $v0, 7
        c.V0 = 1u; // li $v0, 1
        if (c.V1 == c.V0) goto loc_80019D00;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); // slti $v0, $v1, 2
        if (c.V0 != 0u) goto loc_80019D48;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = 2u; // li $v0, 2
        if (c.V1 == c.V0) goto loc_80019D2C;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        goto loc_80019D80;
    loc_80019D00:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 38u; // ori $v0, $v0, 38
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S5 != 0u) goto loc_80019D48;
        c.V0 = 4294967291u; // li $v0, -5 (0xFFFFFFFB)
        goto loc_80019A68;
    loc_80019D2C:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 39u; // ori $v0, $v0, 39
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S5 == 0u) goto loc_80019D48;
        c.V0 = 4294967291u; // li $v0, -5 (0xFFFFFFFB)
        goto loc_80019A68;
    loc_80019D48:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
    loc_80019D80:
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 24u, (ushort)c.V0); // sh $v0, 24($sp)
        // Bits 9-10: a value of 1 needs S6 zero (reason 41), 2 needs S6 nonzero (reason 40), and 3
        // needs S0 nonzero (reason 44). A value of 0 passes with reason 43. A failure returns -6.
        c.V0 = c.V0 & 1536u; // andi $v0, $v0, 1536
        c.V1 = c.V0 >> 9; // srl $v1, $v0, 9
        c.V0 = 1u; // li $v0, 1
        if (c.V1 == c.V0) goto loc_80019D92;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); // slti $v0, $v1, 2
        if (c.V0 != 0u) goto loc_80019DBC;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = 2u; // li $v0, 2
        if (c.V1 == c.V0) goto loc_80019DA0;
        c.V0 = 3u; // li $v0, 3
        if (c.V1 == c.V0) goto loc_80019DB8;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 43u; // ori $v0, $v0, 43
        goto loc_80019E44;
    loc_80019D92:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 41u; // ori $v0, $v0, 41
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S6 == 0u) goto loc_80019DBC;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019DA0:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 40u; // ori $v0, $v0, 40
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S6 != 0u) goto loc_80019DBC;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019DB8:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 44u; // ori $v0, $v0, 44
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S0 != 0u) goto loc_80019DBC;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019DBC:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 43u; // ori $v0, $v0, 43
    loc_80019E44:
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        // The row's signed limit at +30 applies only when it is positive, and the check fails with
        // -7 when the limit is below FP. A limit of 300 with FP at 320 fails, while a limit of 0
        // or below never does.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30u); // lh $v0, 30($s3)
        if ((int)c.V0 <= 0) goto loc_80019E58;
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0); // slt $v0, $v0, $fp
        if (c.V0 == 0u) goto loc_80019E58;
        c.V0 = 4294967289u; // li $v0, -7 (0xFFFFFFF9)
        goto loc_80019A68;
    loc_80019E58:
        c.V0 = 4294967289u; // li $v0, -7 (0xFFFFFFF9)
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        // Byte +34 counts the allowed ids, and halfword +32 is the first of them in a word list at
        // 0x800C0000 - 32408. A count of 0 accepts any record. Otherwise S7 must match one of
        // list[start] through list[start + count - 1], or the check returns -8 with reason 30.
        c.V0 = (uint)m.ReadU8(c.S3 + 34u); // lbu $v0, 34($s3)
        c.A0 = 0u; // move $a0, $zero
        if ((int)c.V0 <= 0) goto loc_80019E9C;
        c.V1 = (uint)m.ReadU16(c.S3 + 32u); // lhu $v1, 32($s3)
        c.A1 = c.V0; // move $a1, $v0
        c.V0 = 2148270080u; // lui $v0, 32780
        c.A2 = c.V0 - 32408u; // addiu $a2, $v0, -32408
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt $v0, $a0, $a1
    loc_80019EAC:
        if (c.V0 == 0u) goto loc_80019ED0;
        c.V0 = c.V1 + c.A0; // addu $v0, $v1, $a0
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V0 = c.V0 + c.A2; // addu $v0, $v0, $a2
        c.V0 = m.ReadU32(c.V0); // lw $v0, 0($v0)
        if (c.V0 == c.S7) goto loc_80019E98;
        c.A0 = c.A0 + 1u; // addiu $a0, $a0, 1
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt $v0, $a0, $a1
        // Interrupts are polled once on each pass of the scan.
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80019EAC;
    loc_80019ED0:
        c.V0 = 4294967288u; // li $v0, -8 (0xFFFFFFF8)
        goto loc_80019A68;
    loc_80019E98:
        c.A0 = c.A0 + 1u; // addiu $a0, $a0, 1
    loc_80019E9C:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        // All rules passed, so reason 30 stays and the result is 1.
        c.V0 = 1u; // li $v0, 1
    loc_80019A68:
        c.RA = m.ReadU32(c.SP + 68u); // lw $ra, 68($sp)
        c.FP = m.ReadU32(c.SP + 64u); // lw $fp, 64($sp)
        c.S7 = m.ReadU32(c.SP + 60u); // lw $s7, 60($sp)
        c.S6 = m.ReadU32(c.SP + 56u); // lw $s6, 56($sp)
        c.S5 = m.ReadU32(c.SP + 52u); // lw $s5, 52($sp)
        c.S4 = m.ReadU32(c.SP + 48u); // lw $s4, 48($sp)
        c.S3 = m.ReadU32(c.SP + 44u); // lw $s3, 44($sp)
        c.S2 = m.ReadU32(c.SP + 40u); // lw $s2, 40($sp)
        c.S1 = m.ReadU32(c.SP + 36u); // lw $s1, 36($sp)
        c.S0 = m.ReadU32(c.SP + 32u); // lw $s0, 32($sp)
        c.SP = c.SP + 72u; // addiu $sp, $sp, 72
    }

    // Function 'FUN_800198d8'
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800198D8(CpuContext c, IMemory m)
    {
        // Block at 800198D8
        if ((int)c.S1 > 0) goto loc_800198E8;
        // This starts inside the checks of entry_8001973C. It expects S0-S7, FP and the 72-byte
        // frame to be set up as they are there, and its exit restores registers from that frame.
        // From the S1 > 0 rule onward, its steps, reason codes and statuses match that method.
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 19u; // ori $v0, $v0, 19
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = 4294967293u; // li $v0, -3 (0xFFFFFFFD)
        goto loc_80019A68;
    loc_800198E8:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 35u; // ori $v0, $v0, 35
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
        c.V0 = c.V0 & 112u; // andi $v0, $v0, 112
        c.V1 = c.V0 >> 4; // srl $v1, $v0, 4
        c.V0 = (uint)(c.V1 < 6u ? 1 : 0); // sltiu $v0, $v1, 6
        if (c.V0 == 0u) goto loc_800199E8;
        c.V0 = 2147614720u; // lui $v0, 32770
        c.V0 = c.V0 + 14836u; // addiu $v0, $v0, 14836
        c.V1 = c.V1 << 2; // sll $v1, $v1, 2
        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
        c.V0 = m.ReadU32(c.V1); // lw $v0, 0($v1)
        uint jumpTarget = c.V0;
        if (jumpTarget <= 2147588532u)
        {
            if (jumpTarget == 2147588508u) goto loc_800199CC;
            if (jumpTarget == 2147588516u) goto loc_8001993C;
            if (jumpTarget == 2147588532u) goto loc_800199B8;
        } else {
            if (jumpTarget == 2147588540u) goto loc_800199D8;
            if (jumpTarget == 2147588548u) goto loc_800199C4;
            if (jumpTarget == 2147588560u) goto loc_800199E8;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;
    loc_800199CC:
        c.V0 = 1u; // li $v0, 1
        goto loc_800199EC;
    loc_8001993C:
        if (c.S4 != 0u) goto loc_80019948;
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_800199E8;
    loc_80019948:
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_80019A68;
    loc_800199B8:
        c.V0 = 3u; // li $v0, 3
        goto loc_800199EC;
    loc_800199D8:
        c.V0 = 4u; // li $v0, 4
        goto loc_800199EC;
    loc_800199C4:
        c.V0 = 2u; // li $v0, 2
    loc_800199EC:
        if (c.S4 == c.V0) goto loc_800199F4;
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
        goto loc_80019A68;
    loc_800199F4:
        c.V0 = 4294967292u; // li $v0, -4 (0xFFFFFFFC)
    loc_800199E8:
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 22u, (ushort)c.V0); // sh $v0, 22($sp)
        c.V0 = c.V0 & 384u; // andi $v0, $v0, 384
        c.V1 = c.V0 >> 7; // srl $v1, $v0, 7
        c.V0 = 1u; // li $v0, 1
        if (c.V1 == c.V0) goto loc_80019A08;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); // slti $v0, $v1, 2
        if (c.V0 != 0u) goto loc_80019A50;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = 2u; // li $v0, 2
        if (c.V1 == c.V0) goto loc_80019A34;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        goto loc_80019A88;
    loc_80019A08:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 38u; // ori $v0, $v0, 38
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S5 != 0u) goto loc_80019A50;
        c.V0 = 4294967291u; // li $v0, -5 (0xFFFFFFFB)
        goto loc_80019A68;
    loc_80019A34:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 39u; // ori $v0, $v0, 39
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S5 == 0u) goto loc_80019A50;
        c.V0 = 4294967291u; // li $v0, -5 (0xFFFFFFFB)
        goto loc_80019A68;
    loc_80019A50:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
    loc_80019A88:
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)m.ReadU16(c.S3 + 28u); // lhu $v0, 28($s3)
        m.WriteU16(c.SP + 24u, (ushort)c.V0); // sh $v0, 24($sp)
        c.V0 = c.V0 & 1536u; // andi $v0, $v0, 1536
        c.V1 = c.V0 >> 9; // srl $v1, $v0, 9
        c.V0 = 1u; // li $v0, 1
        if (c.V1 == c.V0) goto loc_80019A9C;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); // slti $v0, $v1, 2
        if (c.V0 != 0u) goto loc_80019AC4;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = 2u; // li $v0, 2
        if (c.V1 == c.V0) goto loc_80019AA8;
        c.V0 = 3u; // li $v0, 3
        if (c.V1 == c.V0) goto loc_80019AC0;
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 43u; // ori $v0, $v0, 43
        goto loc_80019B4C;
    loc_80019A9C:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 41u; // ori $v0, $v0, 41
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S6 == 0u) goto loc_80019AC4;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019AA8:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 40u; // ori $v0, $v0, 40
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S6 != 0u) goto loc_80019AC4;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019AC0:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 44u; // ori $v0, $v0, 44
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        if (c.S0 != 0u) goto loc_80019AC4;
        c.V0 = 4294967290u; // li $v0, -6 (0xFFFFFFFA)
        goto loc_80019A68;
    loc_80019AC4:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 43u; // ori $v0, $v0, 43
    loc_80019B4C:
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30u); // lh $v0, 30($s3)
        if ((int)c.V0 <= 0) goto loc_80019B60;
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0); // slt $v0, $v0, $fp
        if (c.V0 == 0u) goto loc_80019B60;
        c.V0 = 4294967289u; // li $v0, -7 (0xFFFFFFF9)
        goto loc_80019A68;
    loc_80019B60:
        c.V0 = 4294967289u; // li $v0, -7 (0xFFFFFFF9)
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = (uint)m.ReadU8(c.S3 + 34u); // lbu $v0, 34($s3)
        c.A0 = 0u; // move $a0, $zero
        if ((int)c.V0 <= 0) goto loc_80019BD4;
        c.V1 = (uint)m.ReadU16(c.S3 + 32u); // lhu $v1, 32($s3)
        c.A1 = c.V0; // move $a1, $v0
        c.V0 = 2148270080u; // lui $v0, 32780
        c.A2 = c.V0 - 32408u; // addiu $a2, $v0, -32408
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt $v0, $a0, $a1
    loc_80019BA8:
        if (c.V0 == 0u) goto loc_80019BB8;
        c.V0 = c.V1 + c.A0; // addu $v0, $v1, $a0
        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
        c.V0 = c.V0 + c.A2; // addu $v0, $v0, $a2
        c.V0 = m.ReadU32(c.V0); // lw $v0, 0($v0)
        if (c.V0 == c.S7) goto loc_80019BD0;
        c.A0 = c.A0 + 1u; // addiu $a0, $a0, 1
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt $v0, $a0, $a1
        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        goto loc_80019BA8;
    loc_80019BB8:
        c.V0 = 4294967288u; // li $v0, -8 (0xFFFFFFF8)
        goto loc_80019A68;
    loc_80019BD0:
        c.A0 = c.A0 + 1u; // addiu $a0, $a0, 1
    loc_80019BD4:
        c.V0 = 2147483648u; // lui $v0, 32768
        c.V0 = c.V0 | 30u; // ori $v0, $v0, 30
        m.WriteU32(c.S2, c.V0); // sw $v0, 0($s2)
        c.V0 = 1u; // li $v0, 1
    loc_80019A68:
        c.RA = m.ReadU32(c.SP + 68u); // lw $ra, 68($sp)
        c.FP = m.ReadU32(c.SP + 64u); // lw $fp, 64($sp)
        c.S7 = m.ReadU32(c.SP + 60u); // lw $s7, 60($sp)
        c.S6 = m.ReadU32(c.SP + 56u); // lw $s6, 56($sp)
        c.S5 = m.ReadU32(c.SP + 52u); // lw $s5, 52($sp)
        c.S4 = m.ReadU32(c.SP + 48u); // lw $s4, 48($sp)
        c.S3 = m.ReadU32(c.SP + 44u); // lw $s3, 44($sp)
        c.S2 = m.ReadU32(c.SP + 40u); // lw $s2, 40($sp)
        c.S1 = m.ReadU32(c.SP + 36u); // lw $s1, 36($sp)
        c.S0 = m.ReadU32(c.SP + 32u); // lw $s0, 32($sp)
        c.SP = c.SP + 72u; // addiu $sp, $sp, 72
    }

}
