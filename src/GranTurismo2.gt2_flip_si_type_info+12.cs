using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    // ----- util reimplementations -----

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_flip_si_type_info(CpuContext c, IMemory m)
    {
        // Sets up the descriptor word at 0x80120D30 on first use and always returns its address in
        // V0. The two setup calls run only when that word reads zero.
        c.V0 = 0x80120000u; // 2149515264 (4b)
        c.V1 = m.ReadU32(c.V0 + 0xd30); // lw $v1, 0x0d30($v0)
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        // S0 is saved because it carries the descriptor address across both calls; it is restored
        // before returning.
        m.WriteU32(c.SP + 0x10, c.S0); // sw $s0, 0x0010($sp)
        c.S0 = unchecked(c.V0 + 0xd30);
        m.WriteU32(c.SP + 0x14, c.RA); // sw $ra, 0x0014($sp)
        if (c.V1 == 0)
        {
            // RA is overwritten before every dispatched call, so the caller's RA is spilled at
            // SP+0x14 and reloaded below.
            c.RA = 0x80085EFCu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085F74u);
            c.A1 = 0x80090000u; // lui $a1, 0x8009
            c.A2 = 0x80120000u; // lui $a2, 0x8012
            c.A0 = c.S0; // addu $a0, $s0, $zero
            c.A1 = unchecked(c.A1 + 0xaa0); // addiu $a1, $a1, 0xaa0
            // A2 becomes 0x80120D20, the same word that gt2_flip_user_type_info checks and
            // returns.
            c.A2 = unchecked(c.A2 + 0xd20); // addiu $a2, $a2, 0xd20
            c.RA = 0x80085F14u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085B3Cu);
        }

        c.V0 = c.S0; // addu $v0, $s0, $zero
        c.RA = m.ReadU32(c.SP + 0x14); // lw $ra, 0x0014($sp)
        c.S0 = m.ReadU32(c.SP + 0x10); // lw $s0, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18); // addiu $sp, 0x0018
        return; // jr $ra
    }

    /// <summary>
    /// Forwards to 0x80085AC8 with A0–A3 untouched; the frame exists only to keep the caller's RA
    /// across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete1(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10, c.RA); // sw $ra, 0x0010($sp)
        c.RA = 0x80085F38u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085AC8u);

        c.RA = m.ReadU32(c.SP + 0x10); // lw $ra, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18); // addiu $sp, 0x0018
        return; // jr $ra
    }

    /// <summary>
    /// Returns the object address from A0 in V0 and stores A1 in the object's first word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task29(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 0x10u); // addiu $sp, -0x10
        c.V0 = c.A0; // addu $v0, $a0, $zero
        c.V1 = 0x80090000u; // lui $v1, 0x8009
        c.V1 = unchecked(c.V1 + 0xA7Cu); // addiu $v1, $v1, 0xa7c
        m.WriteU32(c.V0 + 0x4u, c.V1); // sw $v1, 0x0004($v0)
        c.V1 = 0x80090000u; // lui $v1, 0x8009
        c.V1 = unchecked(c.V1 + 0xA64u); // addiu $v1, $v1, 0xa64
        m.WriteU32(c.V0 + 0x0u, c.A1); // sw $a1, 0x0000($v0)
        m.WriteU32(c.V0 + 0x4u, c.V1); // sw $v1, 0x0004($v0)
        c.SP = unchecked(c.SP + 0x10); // addiu $sp, 0x0010
        return; // jr $ra
    }

    /// <summary>
    /// Same set-up-on-first-use pattern as gt2_flip_si_type_info, for the word at 0x80120D20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_flip_user_type_info(CpuContext c, IMemory m)
    {
        c.V0 = 0x80120000u; // 2149515264 (4b)
        c.V1 = m.ReadU32(c.V0 + 0xd20u); // lw $v1, 0x0d20($v0)

        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10u, c.S0); // sw $s0, 0x0010($sp)
        c.S0 = unchecked(c.V0 + 0xd20); // addiu $s0, $v0, 0xd20
        m.WriteU32(c.SP + 0x14u, c.RA); // sw $ra, 0x0014($sp)
        if (c.V1 == 0)
        {
            c.RA = 0x80085F98u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086020u);

            c.A1 = 0x80090000u; // lui $a1, 0x8009
            c.A2 = 0x80100000u; // lui $a2, 0x8010
            c.A0 = c.S0; // addu $a0, $s0, $zero
            c.A1 = unchecked(c.A1 + 0xAB4u); // addiu $a1, $a1, 0xab4
            // 0x80100000 - 0x6BF8 = 0x800F9408, the word that gt2_flip_type_info checks and
            // returns.
            c.A2 = unchecked(c.A2 - 0x6BF8u); // addiu $a2, $a2, -0x6bf8
            c.RA = 0x80085FB0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085B3Cu);
        }

        c.V0 = c.S0; // addu $v0, $s0, $zero
        c.RA = m.ReadU32(c.SP + 0x14u); // lw $ra, 0x0014($sp)
        c.S0 = m.ReadU32(c.SP + 0x10u); // lw $s0, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18); // addiu $sp, 0x0018
        return; // JR $RA;
    }

    /// <summary>
    /// Same forwarding wrapper as gt2_sdk_builtin_vec_delete1; only the return address differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete2(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10u, c.RA); // sw $ra, 0x0010($sp)
        c.RA = 0x80085FD4u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085AC8u);

        c.RA = m.ReadU32(c.SP + 0x10u); // lw $ra, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18u); // addiu $sp, 0x0018
        return; // jr $ra
    }

    /// <summary>
    /// The XOR is zero only when A0 and A1 are equal, so V0 is 1 for any difference and 0
    /// otherwise. For example 5 and 7 give 5^7 = 2, hence 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_compare_2neq1(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(c.A1 ^ c.A0)); // xor $v0, $a1, $a0
        c.V0 = (uint)(0u < c.V0 ? 1 : 0); // sltu $v0, $zero, $v0

        return; // jr $ra
    }

    /// <summary>
    /// The inverse of gt2_main_compare_2neq1: V0 is 1 only when the XOR is zero, so 5 and 5 give 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_compare_2eq1(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(c.A1 ^ c.A0)); // xor $v0, $a1, $a0
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);

        return; // jr $ra
    }

    /// <summary>
    /// Returns the first word of the object at A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_return_arb_ptr0(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.A0 + 0x0u); // lw $v0, 0x0000($a0)
    }

    /// <summary>
    /// Writes 0x80090A7C at A0+4, then A1 at A0+0, and returns A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_set_arb_ptr_from_int0(CpuContext c, IMemory m)
    {
        c.V0 = c.A0; // addu $v0, $a0, $zero
        c.V1 = 0x80090000u; // lui $v1, 0x8009
        c.V1 = unchecked(c.V1 + 0xa7cu); // addiu $v1, $v1, 0xa7c
        m.WriteU32(c.V0 + 0x0000004u, c.V1); // sw $v1, 0x0004($v0)
        m.WriteU32(c.V0 + 0x0000000u, c.A1); // sw $a1, 0x0000($v0)

        return; // jr $ra
    }

    /// <summary>
    /// Sets up the word at 0x800F9408 on first use with one call, passing the slot address and
    /// 0x80090AC8. The slot address is returned in V0 either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_flip_type_info(CpuContext c, IMemory m)
    {
        c.V0 = 0x80100000u; // lui $v0, 0x8010
        c.V1 = m.ReadU32(c.V0 - 0x6BF8); // lw $v1, -0x6bf8($v0)
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10, c.S0); // sw $s0, 0x0010($sp)
        c.S0 = unchecked(c.V0 - 0x6BF8); // addiu $s0, $v0, -0x6bf8
        m.WriteU32(c.SP + 0x14, c.RA); // sw $ra, 0x0014($sp)
        if (c.V1 == 0)
        {
            c.A1 = 0x80090000u; // lui $a1, 0x8009
            c.A0 = c.S0; // addu $a0, $s0, $zero
            c.A1 = unchecked(c.A1 + 0xac8u); // addiu $a1, $a1, 0xac8
            c.RA = 0x8008604Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085B78u);
        }

        c.V0 = c.S0; // addu $v0, $s0, $zero
        c.RA = m.ReadU32(c.SP + 0x14); // lw $ra, 0x0014($sp)
        c.S0 = m.ReadU32(c.SP + 0x10); // lw $s0, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18); // addiu $sp, 0x0018
        return; // jr $ra
    }

    /// <summary>
    /// A zero pointer does nothing; any other A0 is passed unchanged to 0x8008DE24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __builtin_delete(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10u, c.RA); // sw $ra, 0x0010($sp)
        if (c.A0 != 0)
        {
            c.RA = 0x80086074u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008DE24u);
        }

        c.RA = m.ReadU32(c.SP + 0x10); // lw $ra, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18); // addiu $sp, 0x0018
        return; // jr $ra
    }

    /// <summary>
    /// Signed 64-bit division of A1:A0 by A3:A2, high word first. The quotient comes back in V1:V0
    /// and no remainder is returned. Magnitudes are divided unsigned, and the sign is applied at
    /// the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func4000(CpuContext c, IMemory m)
    {
        // signed 64-bit division of $a1:$a0 by $a3:$a2, quotient in $v1:$v0
        c.T8 = 0; // addu $t8, $zero, $zero
        // Takes the absolute value as a 64-bit two's complement negation: low = -lo, and high =
        // -hi minus a borrow when lo is nonzero. For example -1 (FFFFFFFF:FFFFFFFF) becomes
        // 00000000:00000001. The minimum value 80000000:00000000 maps to itself, and the unsigned
        // steps below read it as 2^63.
        if ((int)c.A1 < 0)
        {
            // T8 holds the sign of the result: all-ones means the quotient is negated at the end.
            c.T8 = 0xffffffffu; // addiu $t8, $zero, -1
            c.T0 = unchecked(0u - c.A0); // subu $t0, $zero, $a0
            c.V1 = unchecked(0u - c.A1); // subu $v1, $zero, $a1
            c.V0 = (uint)(0u < c.T0 ? 1 : 0); // sltu $v0, $zero, $t0
            c.T1 = unchecked(c.V1 - c.V0); // subu $t1, $v1, $v0
            c.A0 = c.T0; // addu $a0, $t0, $zero
            c.A1 = c.T1; // addu $a1, $t1, $zero
        }

        c.T1 = c.A2; // addu $t1, $a2, $zero
        if ((int)c.A3 < 0)
        {
            // T8 is flipped rather than set, so the quotient is negative only when exactly one
            // operand is negative. So -7/2 gives -3 and -7/-2 gives 3, truncating toward zero.
            c.T8 = ~(0u | c.T8); // nor $t8, $zero, $t8
            c.T2 = unchecked(0u - c.A2); // subu $t2, $zero, $a2
            c.V1 = unchecked(0u - c.A3); // subu $v1, $zero, $a3
            c.V0 = (uint)(0u < c.T2 ? 1 : 0); // sltu $v0, $zero, $t2
            c.T3 = unchecked(c.V1 - c.V0); // subu $t3, $v1, $v0
            c.A2 = c.T2; // addu $a2, $t2, $zero
            c.A3 = c.T3; // addu $a3, $t3, $zero
            c.T1 = c.A2; // addu $t1, $a2, $zero
        }

        // From here the divisor is T0:T1 and the dividend is A0:T3 (high:low); the dividend low
        // word moves to T3.
        c.T0 = c.A3; // addu $t0, $a3, $zero
        c.T3 = c.A0; // addu $t3, $a0, $zero
        c.A0 = c.A1; // addu $a0, $a1, $zero
        if (c.T0 == 0)
        {
            // divisor fits in 32 bits
            c.V0 = unchecked((uint)(c.A0 < c.T1 ? 1 : 0)); // sltu $v0, $a0, $t1
            // A high dividend word below the divisor means the quotient fits in 32 bits, so its
            // high word T2 ends as zero.
            if (c.V0 != 0)
            {
                // high dividend word below divisor: one quotient word
                c.V0 = 0xFFFFu;
                c.V0 = unchecked((uint)(c.V0 < c.T1 ? 1 : 0)); // sltu $v0, $v0, $t1
                c.V1 = c.A2; // addu $v1, $a2, $zero
                // Coarse shift from the divisor size: 0 below 0x100, 8 up to 0xFFFF, 16 up to
                // 0xFFFFFF, 24 above. The table byte at 0x80090AD4, indexed by the divisor shifted
                // right by that amount, is added to the coarse shift and subtracted from 32 to
                // give the left shift in A2.
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(c.T1 < 0x100 ? 1 : 0)); // sltiu $v0, $t1, 0x100
                    c.V0 = unchecked(c.V0 ^ 0x1u); // xori $v0, $v0, 0x1
                    c.T0 = c.V0 << 3; // sll $t0, $v0, 3
                }
                else
                {
                    c.V0 = 0xFF0000u; // lui $v0, 0xff
                    c.V0 = unchecked(c.V0 | 0xffffu); // ori $v0, $v0, 0xffff
                    c.V0 = unchecked((uint)(c.V0 < c.T1 ? 1 : 0)); // sltu $v0, $v0, $t1
                    c.T0 = c.V0 != 0 ? 0x18u : 0x10u;
                }

                c.V0 = 0x80090000u; // lui $v0, 0x8009
                c.V0 = unchecked(c.V0 + 0xAD4u); // addiu $v0, $v0, 0xad4
                c.V1 = c.V1 >> (int)(c.T0 & 31); // srl $v1, $v1, $t0
                c.V1 = unchecked(c.V1 + c.V0); // addu $v1, $v1, $v0
                c.V0 = (uint) m.ReadU8(c.V1 + 0x0u); // lbu $v0, 0x0000($v1)
                c.A1 = 32u; // addiu $a1, $zero, 0x20
                c.V0 = unchecked(c.V0 + c.T0); // addu $v0, $v0, $t0
                c.A2 = unchecked(c.A1 - c.V0); // subu $a2, $a1, $v0
                c.V1 = c.A0 << (int)(c.A2 & 31); // sll $v1, $a0, $a2
                // A nonzero shift moves the divisor and the whole dividend left together. Bits
                // leaving the low word enter the high word, so the quotient does not change.
                if (c.A2 != 0)
                {
                    c.T1 = c.T1 << (int)(c.A2 & 31); // sll $t1, $t1, $a2
                    c.V0 = unchecked(c.A1 - c.A2); // subu $v0, $a1, $a2
                    c.V0 = c.T3 >> (int)(c.V0 & 31); // srl $v0, $t3, $v0
                    c.A0 = c.V1 | c.V0; // or $a0, $v1, $v0
                    c.T3 = c.T3 << (int)(c.A2 & 31); // sll $t3, $t3, $a2
                }

                // Each 32-bit quotient word is built as two 16-bit digits, each estimated by
                // dividing by the divisor's upper half.
                c.A2 = c.T1 >> 16; // srl $a2, $t1, 16
                if (c.A2 != 0)
                {
                    c.LO = unchecked(c.A0 / c.A2); // divu $a0, $a2
                    c.HI = unchecked(c.A0 % c.A2); // divu $a0, $a2
                }
                else
                {
                    // A zero upper half goes to Bios.Break instead of dividing.
                    Bios.Break(c, m); // break 0x1c00
                }
                c.A3 = c.LO; // mflo $a3
                c.V1 = c.HI; // mfhi $v1
                c.T0 = c.T1 & 0xFFFFu; // andi $t0, $t1, 0xffff
                long upperProduct = (long)(int)c.A3 * (long)(int)c.T0; // multu $a3, $t0
                c.LO = (uint)upperProduct;
                c.HI = (uint)(upperProduct >> 32);
                c.V0 = c.T3 >> 16; // srl $v0, $t3, 16
                c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.A1 = c.LO; // mflo $a1
                c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                // An estimated digit can be too big. While the partial remainder is below the
                // digit times the divisor's lower half, the digit is decremented and the divisor
                // added back, at most twice.
                if (c.V0 != 0)
                {
                    c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                    c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                    c.A3 = unchecked(c.A3 - 1); // addiu $a3, $a3, -1
                    // A carry out of the add-back (sum below T1) means the remainder is already
                    // large enough, so the second correction is skipped.
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                        if (c.V0 != 0)
                        {
                            c.A3 = unchecked(c.A3 - 1); // addiu $a3, $a3, -1
                            c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                        }
                    }
                }

                c.V1 = unchecked(c.V1 - c.A1); // subu $v1, $v1, $a1
                if (c.A2 != 0)
                {
                    c.LO = unchecked(c.V1 / c.A2); // divu $v1, $a2
                    c.HI = unchecked(c.V1 % c.A2); // divu $v1, $a2
                }
                else
                {
                    Bios.Break(c, m); // break 0x1c00
                }
                c.A0 = c.LO; // mflo $a0
                c.V1 = c.HI; // mfhi $v1
                long lowerProduct = (long)(int)c.A0 * (long)(int)c.T0; // multu $a0, $t0
                c.LO = (uint)lowerProduct;
                c.HI = (uint)(lowerProduct >> 32);
                c.V0 = c.T3 & 0xFFFFu; // andi $v0, $t3, 0xffff
                c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.A1 = c.LO; // mflo $a1
                c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                // Here the add-back is done before the test because only the digit is used
                // afterwards; V1 is overwritten before it is read again.
                c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                if (c.V0 != 0)
                {
                    c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                    c.A0 = unchecked(c.A0 - 1); // addiu $a0, $a0, -1
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                        if (c.V0 != 0)
                        {
                            c.A0 = unchecked(c.A0 - 1); // addiu $a0, $a0, -1
                        }
                    }
                }
                // Low quotient word = (upper digit << 16) | lower digit.
                c.V0 = c.A3 << 16; // sll $v0, $a3, 16
                c.A2 = c.V0 | c.A0; // or $a2, $v0, $a0
                c.T2 = 0u; // addu $t2, $zero, $zero
            }
            else
            {
                // high dividend word at or above divisor: two quotient words
                c.V0 = 0xFFFFu;
                c.V0 = unchecked((uint)(c.V0 < c.T1 ? 1 : 0)); // sltu $v0, $v0, $t1
                // A zero divisor arrives here with T0 also zero, so the 1 / T0 step goes to
                // Bios.Break.
                if (c.T1 == 0)
                {
                    c.V0 = 1u; // addiu $v0, $zero, 1
                    if (c.T0 != 0)
                    {
                        c.LO = unchecked(c.V0 / c.T0);
                        c.HI = unchecked(c.V0 % c.T0);
                    }
                    else
                    {
                        Bios.Break(c, m); // break 0x1c00
                    }
                    c.T1 = c.LO; // mflo $t1
                    c.V0 = 0xFFFFu;
                    c.V0 = unchecked((uint)(c.V0 < c.T1 ? 1 : 0)); // sltu $v0, $v0, $t1
                }

                c.V1 = c.T1; // addu $v1, $t1, $zero
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(c.T1 < 0x100 ? 1 : 0)); // sltiu $v0, $t1, 0x100
                    c.V0 = unchecked(c.V0 ^ 0x1u); // xori $v0, $v0, 0x1
                    c.A2 = c.V0 << 3; // sll $a2, $v0, 3
                }
                else
                {
                    c.V0 = 0xFF0000u; // lui $v0, 0xff
                    c.V0 = unchecked(c.V0 | 0xffffu); // ori $v0, $v0, 0xffff
                    c.V0 = unchecked((uint)(c.V0 < c.T1 ? 1 : 0)); // sltu $v0, $v0, $t1
                    c.A2 = c.V0 != 0 ? 0x18u : 0x10u;
                }

                c.V0 = 0x80090000u; // lui $v0, 0x8009
                c.V0 = unchecked(c.V0 + 0xAD4u); // addiu $v0, $v0, 0xad4
                c.V1 = c.V1 >> (int)(c.A2 & 31); // srl $v1, $v1, $a2
                c.V1 = unchecked(c.V1 + c.V0); // addu $v1, $v1, $v0
                c.V0 = (uint) m.ReadU8(c.V1 + 0x0u); // lbu $v0, 0x0000($v1)
                c.V1 = 32u; // addiu $v1, $zero, 0x20
                c.V0 = unchecked(c.V0 + c.A2); // addu $v0, $v0, $a2
                c.A2 = unchecked(c.V1 - c.V0); // subu $a2, $v1, $v0
                c.A1 = unchecked(c.V1 - c.A2); // subu $a1, $v1, $a2
                // With no shift, the high quotient word is taken as 1 and the divisor is
                // subtracted once from the high dividend word.
                if (c.A2 == 0)
                {
                    c.A0 = unchecked(c.A0 - c.T1); // subu $a0, $a0, $t1
                    c.T2 = 1u; // addiu $t2, $zero, 1
                }
                else
                {
                    // With a shift, the high-word bits pushed out form A3. A3 is divided first to
                    // give the high quotient word T2, with its digits in T0 and A2. Its remainder
                    // in A0 then leads the low-word division below.
                    c.T1 = c.T1 << (int)(c.A2 & 31); // sll $t1, $t1, $a2
                    c.A3 = c.A0 >> (int)(c.A1 & 31); // srl $a3, $a0, $a1
                    c.V1 = c.A0 << (int)(c.A2 & 31); // sll $v1, $a0, $a2
                    c.V0 = c.T3 >> (int)(c.A1 & 31); // srl $v0, $t3, $a1
                    c.A0 = c.V1 | c.V0; // or $a0, $v1, $v0
                    c.T3 = c.T3 << (int)(c.A2 & 31); // sll $t3, $t3, $a2
                    c.A2 = c.T1 >> 16; // srl $a2, $t1, 16
                    if (c.A2 != 0)
                    {
                        c.LO = unchecked(c.A3 / c.A2); // divu $a3, $a2
                        c.HI = unchecked(c.A3 % c.A2); // divu $a3, $a2
                    }
                    else
                    {
                        Bios.Break(c, m); // break 0x1c00
                    }
                    c.T0 = c.LO; // mflo $t0
                    c.V1 = c.HI; // mfhi $v1
                    c.A1 = c.T1 & 0xFFFFu; // andi $a1, $t1, 0xffff
                    long highUpperProduct = (long)(int)c.T0 * (long)(int)c.A1; // multu $t0, $a1
                    c.LO = (uint)highUpperProduct;
                    c.HI = (uint)(highUpperProduct >> 32);
                    c.V0 = c.A0 >> 16; // srl $v0, $a0, 16
                    c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                    c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                    c.A3 = c.LO; // mflo $a3
                    c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                    if (c.V0 != 0)
                    {
                        c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                        c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                        c.T0 = unchecked(c.T0 - 1); // addiu $t0, $t0, -1
                        if (c.V0 == 0)
                        {
                            c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                            if (c.V0 != 0)
                            {
                                c.T0 = unchecked(c.T0 - 1); // addiu $t0, $t0, -1
                                c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                            }
                        }
                    }

                    c.V1 = unchecked(c.V1 - c.A3); // subu $v1, $v1, $a3
                    if (c.A2 != 0)
                    {
                        c.LO = unchecked(c.V1 / c.A2); // divu $v1, $a2
                        c.HI = unchecked(c.V1 % c.A2); // divu $v1, $a2
                    }
                    else
                    {
                        Bios.Break(c, m); // break 0x1c00
                    }
                    c.A2 = c.LO; // mflo $a2
                    c.V1 = c.HI; // mfhi $v1
                    long highLowerProduct = (long)(int)c.A2 * (long)(int)c.A1; // multu $a2, $a1
                    c.LO = (uint)highLowerProduct;
                    c.HI = (uint)(highLowerProduct >> 32);
                    c.V0 = c.A0 & 0xFFFFu; // andi $v0, $a0, 0xffff
                    c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                    c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                    c.A3 = c.LO; // mflo $a3
                    c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                    if (c.V0 != 0)
                    {
                        c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                        c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                        c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                        if (c.V0 == 0)
                        {
                            c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                            if (c.V0 != 0)
                            {
                                c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                                c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                            }
                        }
                    }
                    c.V0 = c.T0 << 16; // sll $v0, $t0, 16
                    c.T2 = c.V0 | c.A2; // or $t2, $v0, $a2
                    c.A0 = unchecked(c.V1 - c.A3); // subu $a0, $v1, $a3
                }

                // Same two-digit step as the narrower case, giving the low quotient word from
                // remainder A0 and the dividend low bits in T3.
                c.A2 = c.T1 >> 16; // srl $a2, $t1, 16
                if (c.A2 != 0)
                {
                    c.LO = unchecked(c.A0 / c.A2); // divu $a0, $a2
                    c.HI = unchecked(c.A0 % c.A2); // divu $a0, $a2
                }
                else
                {
                    Bios.Break(c, m); // break 0x1c00
                }
                c.A3 = c.LO; // mflo $a3
                c.V1 = c.HI; // mfhi $v1
                c.T0 = c.T1 & 0xFFFFu; // andi $t0, $t1, 0xffff
                long upperProduct = (long)(int)c.A3 * (long)(int)c.T0; // multu $a3, $t0
                c.LO = (uint)upperProduct;
                c.HI = (uint)(upperProduct >> 32);
                c.V0 = c.T3 >> 16; // srl $v0, $t3, 16
                c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.A1 = c.LO; // mflo $a1
                c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                if (c.V0 != 0)
                {
                    c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                    c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                    c.A3 = unchecked(c.A3 - 1); // addiu $a3, $a3, -1
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                        if (c.V0 != 0)
                        {
                            c.A3 = unchecked(c.A3 - 1); // addiu $a3, $a3, -1
                            c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                        }
                    }
                }

                c.V1 = unchecked(c.V1 - c.A1); // subu $v1, $v1, $a1
                if (c.A2 != 0)
                {
                    c.LO = unchecked(c.V1 / c.A2); // divu $v1, $a2
                    c.HI = unchecked(c.V1 % c.A2); // divu $v1, $a2
                }
                else
                {
                    Bios.Break(c, m); // break 0x1c00
                }
                c.A0 = c.LO; // mflo $a0
                c.V1 = c.HI; // mfhi $v1
                long lowerProduct = (long)(int)c.A0 * (long)(int)c.T0; // multu $a0, $t0
                c.LO = (uint)lowerProduct;
                c.HI = (uint)(lowerProduct >> 32);
                c.V0 = c.T3 & 0xFFFFu; // andi $v0, $t3, 0xffff
                c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.A1 = c.LO; // mflo $a1
                c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                c.V1 = unchecked(c.V1 + c.T1); // addu $v1, $v1, $t1
                if (c.V0 != 0)
                {
                    c.V0 = unchecked((uint)(c.V1 < c.T1 ? 1 : 0)); // sltu $v0, $v1, $t1
                    c.A0 = unchecked(c.A0 - 1); // addiu $a0, $a0, -1
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked((uint)(c.V1 < c.A1 ? 1 : 0)); // sltu $v0, $v1, $a1
                        if (c.V0 != 0)
                        {
                            c.A0 = unchecked(c.A0 - 1); // addiu $a0, $a0, -1
                        }
                    }
                }
                c.V0 = c.A3 << 16; // sll $v0, $a3, 16
                c.A2 = c.V0 | c.A0; // or $a2, $v0, $a0
            }
        }
        else
        {
            // divisor wider than 32 bits
            c.V0 = unchecked((uint)(c.A0 < c.T0 ? 1 : 0)); // sltu $v0, $a0, $t0
            // A dividend high word below the divisor high word means the dividend is smaller than
            // the divisor, so the quotient is 0.
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFu;
                c.A2 = 0u; // addu $a2, $zero, $zero
            }
            else
            {
                c.V0 = 0xFFFFu;
                c.V0 = unchecked((uint)(c.V0 < c.T0 ? 1 : 0)); // sltu $v0, $v0, $t0
                c.V1 = c.T0; // addu $v1, $t0, $zero
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(c.T0 < 0x100 ? 1 : 0)); // sltiu $v0, $t0, 0x100
                    c.V0 = unchecked(c.V0 ^ 0x1u); // xori $v0, $v0, 0x1
                    c.A2 = c.V0 << 3; // sll $a2, $v0, 3
                }
                else
                {
                    c.V0 = 0xFF0000u; // lui $v0, 0xff
                    c.V0 = unchecked(c.V0 | 0xffffu); // ori $v0, $v0, 0xffff
                    c.V0 = unchecked((uint)(c.V0 < c.T0 ? 1 : 0)); // sltu $v0, $v0, $t0
                    c.A2 = c.V0 != 0 ? 0x18u : 0x10u;
                }

                c.V0 = 0x80090000u; // lui $v0, 0x8009
                c.V0 = unchecked(c.V0 + 0xAD4u); // addiu $v0, $v0, 0xad4
                c.V1 = c.V1 >> (int)(c.A2 & 31); // srl $v1, $v1, $a2
                c.V1 = unchecked(c.V1 + c.V0); // addu $v1, $v1, $v0
                c.V0 = (uint) m.ReadU8(c.V1 + 0x0u); // lbu $v0, 0x0000($v1)
                c.V1 = 32u; // addiu $v1, $zero, 0x20
                c.V0 = unchecked(c.V0 + c.A2); // addu $v0, $v0, $a2
                c.A2 = unchecked(c.V1 - c.V0); // subu $a2, $v1, $v0
                c.A1 = unchecked(c.V1 - c.A2); // subu $a1, $v1, $a2
                // At this point the dividend high word is at least the divisor high word. With no
                // shift the quotient is 1, except when the high words are equal and the dividend
                // low word is below the divisor low word; then it is 0.
                if (c.A2 == 0)
                {
                    c.V0 = unchecked((uint)(c.T0 < c.A0 ? 1 : 0)); // sltu $v0, $t0, $a0
                    c.A2 = 1u; // addiu $a2, $zero, 1
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked((uint)(c.T3 < c.T1 ? 1 : 0)); // sltu $v0, $t3, $t1
                        if (c.V0 != 0)
                        {
                            c.A2 = 0u; // addu $a2, $zero, $zero
                        }
                    }
                }
                else
                {
                    // Normalises the divisor and the dividend, keeping the dividend's overflow
                    // bits in A3. This lets the divisor's top 32 bits in T0 estimate a single
                    // quotient word.
                    c.V1 = c.T0 << (int)(c.A2 & 31); // sll $v1, $t0, $a2
                    c.V0 = c.T1 >> (int)(c.A1 & 31); // srl $v0, $t1, $a1
                    c.T0 = c.V1 | c.V0; // or $t0, $v1, $v0
                    c.T1 = c.T1 << (int)(c.A2 & 31); // sll $t1, $t1, $a2
                    c.A3 = c.A0 >> (int)(c.A1 & 31); // srl $a3, $a0, $a1
                    c.V1 = c.A0 << (int)(c.A2 & 31); // sll $v1, $a0, $a2
                    c.V0 = c.T3 >> (int)(c.A1 & 31); // srl $v0, $t3, $a1
                    c.A0 = c.V1 | c.V0; // or $a0, $v1, $v0
                    c.T3 = c.T3 << (int)(c.A2 & 31); // sll $t3, $t3, $a2
                    c.A2 = c.T0 >> 16; // srl $a2, $t0, 16
                    if (c.A2 != 0)
                    {
                        c.LO = unchecked(c.A3 / c.A2); // divu $a3, $a2
                        c.HI = unchecked(c.A3 % c.A2); // divu $a3, $a2
                    }
                    else
                    {
                        Bios.Break(c, m); // break 0x1c00
                    }
                    c.T2 = c.LO; // mflo $t2
                    c.V1 = c.HI; // mfhi $v1
                    c.A1 = c.T0 & 0xFFFFu; // andi $a1, $t0, 0xffff
                    long upperProduct = (long)(int)c.T2 * (long)(int)c.A1; // multu $t2, $a1
                    c.LO = (uint)upperProduct;
                    c.HI = (uint)(upperProduct >> 32);
                    c.V0 = c.A0 >> 16; // srl $v0, $a0, 16
                    c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                    c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                    c.A3 = c.LO; // mflo $a3
                    c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                    if (c.V0 != 0)
                    {
                        c.V1 = unchecked(c.V1 + c.T0); // addu $v1, $v1, $t0
                        c.V0 = unchecked((uint)(c.V1 < c.T0 ? 1 : 0)); // sltu $v0, $v1, $t0
                        c.T2 = unchecked(c.T2 - 1); // addiu $t2, $t2, -1
                        if (c.V0 == 0)
                        {
                            c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                            if (c.V0 != 0)
                            {
                                c.T2 = unchecked(c.T2 - 1); // addiu $t2, $t2, -1
                                c.V1 = unchecked(c.V1 + c.T0); // addu $v1, $v1, $t0
                            }
                        }
                    }

                    c.V1 = unchecked(c.V1 - c.A3); // subu $v1, $v1, $a3
                    if (c.A2 != 0)
                    {
                        c.LO = unchecked(c.V1 / c.A2); // divu $v1, $a2
                        c.HI = unchecked(c.V1 % c.A2); // divu $v1, $a2
                    }
                    else
                    {
                        Bios.Break(c, m); // break 0x1c00
                    }
                    c.A2 = c.LO; // mflo $a2
                    c.V1 = c.HI; // mfhi $v1
                    long lowerProduct = (long)(int)c.A2 * (long)(int)c.A1; // multu $a2, $a1
                    c.LO = (uint)lowerProduct;
                    c.HI = (uint)(lowerProduct >> 32);
                    c.V0 = c.A0 & 0xFFFFu; // andi $v0, $a0, 0xffff
                    c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                    c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                    c.A3 = c.LO; // mflo $a3
                    c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                    if (c.V0 != 0)
                    {
                        c.V1 = unchecked(c.V1 + c.T0); // addu $v1, $v1, $t0
                        c.V0 = unchecked((uint)(c.V1 < c.T0 ? 1 : 0)); // sltu $v0, $v1, $t0
                        c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                        if (c.V0 == 0)
                        {
                            c.V0 = unchecked((uint)(c.V1 < c.A3 ? 1 : 0)); // sltu $v0, $v1, $a3
                            if (c.V0 != 0)
                            {
                                c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                                c.V1 = unchecked(c.V1 + c.T0); // addu $v1, $v1, $t0
                            }
                        }
                    }
                    c.V0 = c.T2 << 16; // sll $v0, $t2, 16
                    c.A2 = c.V0 | c.A2; // or $a2, $v0, $a2
                    c.A0 = unchecked(c.V1 - c.A3); // subu $a0, $v1, $a3

                    // The estimate used only the divisor's top 32 bits. Multiplying it by the
                    // normalised low word T1 and comparing the 64-bit product with the remainder
                    // A0:T3 catches an estimate that is one too high, which is then decremented.
                    ulong fullProduct = (ulong)c.A2 * (ulong)c.T1; // multu $a2, $t1
                    c.LO = (uint)fullProduct;
                    c.HI = (uint)(fullProduct >> 32);
                    c.V1 = c.HI; // mfhi $v1
                    c.V0 = unchecked((uint)(c.A0 < c.V1 ? 1 : 0)); // sltu $v0, $a0, $v1
                    c.T0 = c.LO; // mflo $t0
                    if (c.V0 == 0)
                    {
                        if (c.V1 == c.A0)
                        {
                            c.V0 = unchecked((uint)(c.T3 < c.T0 ? 1 : 0)); // sltu $v0, $t3, $t0
                            if (c.V0 != 0)
                            {
                                c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                            }
                        }
                    }
                    else
                    {
                        c.A2 = unchecked(c.A2 - 1); // addiu $a2, $a2, -1
                    }
                }
            }
            // A divisor wider than 32 bits gives a quotient of at most 32 bits, so the high word
            // is zero.
            c.T2 = 0u; // addu $t2, $zero, $zero
        }

        // The unsigned quotient is T2:A2 (high:low) and goes out as V1:V0.
        c.T6 = c.A2; // addu $t6, $a2, $zero
        c.T7 = c.T2; // addu $t7, $t2, $zero
        c.V0 = c.T6; // addu $v0, $t6, $zero
        c.V1 = c.T7; // addu $v1, $t7, $zero
        // A non-negative result returns here. For -2^63 / -1 the signs cancel, and the unsigned
        // quotient 2^63 comes back as the bit pattern of -2^63.
        if (c.T8 == 0)
        {
            return; // jr $ra
        }

        // Negates V1:V0 with the same borrow rule used for the operands.
        c.T4 = unchecked(0u - c.V0); // subu $t4, $zero, $v0
        c.V1 = unchecked(0u - c.V1); // subu $v1, $zero, $v1
        c.V0 = unchecked((uint)(0u < c.T4 ? 1 : 0)); // sltu $v0, $zero, $t4
        c.T5 = unchecked(c.V1 - c.V0); // subu $t5, $v1, $v0
        c.V0 = c.T4; // addu $v0, $t4, $zero
        c.V1 = c.T5; // addu $v1, $t5, $zero
    }

    /// <summary>
    /// S0 keeps A0 because the optional first call may change A0. 0x8008BC78 runs only when A0 is
    /// zero, and 0x80086918 always runs with the original A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTReset(CpuContext c, IMemory m) {
        c.SP = unchecked(c.SP - 0x18u); // addiu $sp, -0x18
        m.WriteU32(c.SP + 0x10u, c.S0); // sw $s0, 0x0010($sp)
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14u, c.RA); // sw $ra, 0x0014($sp)
        if (c.S0 == 0)
        {
            c.RA = 0x80086674u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008BC78u);
        }

        c.A0 = c.S0;
        c.RA = 0x8008667Cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086918u);

        c.RA = m.ReadU32(c.SP + 0x14u); // lw $ra, 0x0014($sp)
        c.S0 = m.ReadU32(c.SP + 0x10u); // lw $s0, 0x0010($sp)
        c.SP = unchecked(c.SP + 0x18u); // addiu $sp, 0x0018
        return; // jr $ra
    }
}
