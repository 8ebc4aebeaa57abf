using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Recompiled from 0x800347C4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800347C4(CpuContext c, IMemory m)
        {
            // Prologue
            c.SP = c.SP - 88u;
            // Takes the spec record in A0 (kept in S5), the output record in A1 (kept in S4), a
            // record in A2 (kept in S6) and a value in A3 (kept in FP). Every callee-saved
            // register used is stored in this 88-byte frame and reloaded from the same offset at
            // the end, so save and restore offsets must stay paired.
            m.WriteU32(c.SP + 68u, c.S5); // sw $s5, 0x44($sp)
            c.S5 = c.A0; // move $s5, $a0
            m.WriteU32(c.SP + 64u, c.S4); // sw $s4, 0x40($sp)
            c.S4 = c.A1; // move $s4, $a1
            m.WriteU32(c.SP + 72u, c.S6); // sw $s6, 0x48($sp)
            c.S6 = c.A2; // move $s6, $a2
            m.WriteU32(c.SP + 80u, c.FP); // sw $fp, 0x50($sp)
            c.FP = c.A3; // move $fp, $a3
            // Under the MIPS convention the fifth argument of 0x80076070 sits at SP+16, here
            // output+6. A2 and A3 carry output+3 and output+4.
            c.V0 = c.S4 + 6u; // addiu $v0, $s4, 6
            c.A2 = c.S4 + 3u; // addiu $a2, $s4, 3
            c.A3 = c.S4 + 4u; // addiu $a3, $s4, 4
            m.WriteU32(c.SP + 84u, c.RA); // sw $ra, 0x54($sp)
            m.WriteU32(c.SP + 76u, c.S7); // sw $s7, 0x4C($sp)
            m.WriteU32(c.SP + 60u, c.S3); // sw $s3, 0x3C($sp)
            m.WriteU32(c.SP + 56u, c.S2); // sw $s2, 0x38($sp)
            m.WriteU32(c.SP + 52u, c.S1); // sw $s1, 0x34($sp)
            m.WriteU32(c.SP + 48u, c.S0); // sw $s0, 0x30($sp)
            m.WriteU32(c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
            // RA gets the return address a real jal would leave, before each dispatched call.
            c.RA = 0x80034814; // jal 0x80076070
            Dispatcher.Call(c, m, 0x80076070); // guest PC literal
            c.A1 = 0u; // move $a1, $zero
            c.V0 = 0x80040000u; // lui $v0, 0x8004
            // A3 points at an 8-entry table of signed bytes at 0x80046DCC, used to turn a raw
            // selector into its index.
            c.A3 = c.V0 + 28108u; // addiu $a3, $v0, 0x6DCC
            // Runs for slots 0 and 1. Each signed byte at spec+0x184+i is searched for in the
            // table. A match stores the table index (0 to 7) at output+0xA+i; otherwise the raw
            // byte is stored unchanged. With duplicate table entries, the first match wins.
            while (true)
            {
                c.V0 = c.A1 < 2u ? 1u : 0u; // sltiu $v0, $a1, 2
                if (c.V0 == 0) { c.V0 = c.S5 + c.A1; break; } // beq $v0, $zero
                c.V0 = c.S5 + c.A1; // addu $v0, $s5, $a1
                c.A2 = (uint)unchecked((sbyte)m.ReadU8(c.V0 + 388u)); // lb $a2, 0x184($v0)
                c.V1 = 0u; // move $v1, $zero
                c.A0 = c.A2; // move $a0, $a2
                c.V0 = (uint)(c.V1 + c.A3); // addu $v0, $v1, $a3
                bool matched = false;
                while (true)
                {
                    c.V0 = (uint)unchecked((sbyte)m.ReadU8(c.V0)); // lb $v0, 0x0($v0)
                    if (c.V0 == c.A2) { matched = true; break; } // beq $v0, $a2
                    c.V1 = c.V1 + 1; // addiu $v1, $v1, 0x1
                    c.V0 = c.V1 < 8u ? 1u : 0u; // sltiu $v0, $v1, 8
                    if (c.V0 == 0) break; // beq $v0, $zero
                    c.V0 = c.V1 + c.A3; // addu $v0, $v1, $a3
                    // Each backward branch polls, so a loop does not hold off interrupt delivery
                    // for its whole run.
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
                if (matched)
                {
                    c.A0 = c.V1; // move $a0, $v1
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
                else
                {
                    c.V0 = c.V1 + c.A3; // addu $v0, $v1, $a3
                }
                c.V0 = (uint)(c.S4 + c.A1); // addu $v0, $s4, $a1
                m.WriteU8(c.V0 + 10u, unchecked((byte)c.A0)); // sb $a0, 0xA($v0)
                c.A1 = c.A1 + 1; // addiu $a1, $a1, 0x1
                Irq.Poll(c, m); // check if interrupt should be delivered
            }
            // The mode byte at output+0 fixes the two slot selectors at +0xA and +0xB. Mode 1
            // forces +0xB to 0 and turns a zero +0xA into 2; mode 0 does the reverse. Modes 2 to 6
            // turn either zero into 2. Mode 7 and up leaves both alone.
            c.V1 = (uint)m.ReadU8(c.S4 + 0u); // lbu $v1, 0x0($s4)
            c.V0 = 1u; // li $v0, 1
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)m.ReadU8(c.S4 + 10u); // lbu $v0, 0xA($s4)
                if (c.V0 == 0) m.WriteU8(c.S4 + 10u, (byte)2); // sb $v0, 0xA($s4)
                c.V0 = (uint)m.ReadU8(c.S4 + 11u); // lbu $v0, 0xB($s4)
                if (c.V0 != 0) m.WriteU8(c.S4 + 11u, (byte)0); // sb $zero, 0xB($s4)
                c.S3 = 0u; // move $s3, $zero
            }
            else if (c.V1 == 0u)
            {
                c.S3 = 0u; // move $s3, $zero
                c.V0 = (uint)m.ReadU8(c.S4 + 10u); // lbu $v0, 0xA($s4)
                if (c.V0 != 0) m.WriteU8(c.S4 + 10u, (byte)0); // sb $zero, 0xA($s4)
                c.V0 = (uint)m.ReadU8(c.S4 + 11u); // lbu $v0, 0xB($s4)
                if (c.V0 == 0) m.WriteU8(c.S4 + 11u, (byte)2); // sb $v0, 0xB($s4)
            }
            else if (c.V1 < 7u)
            {
                c.S3 = 0u; // move $s3, $zero
                c.V0 = (uint)m.ReadU8(c.S4 + 10u); // lbu $v0, 0xA($s4)
                if (c.V0 == 0) m.WriteU8(c.S4 + 10u, (byte)2); // sb $v0, 0xA($s4)
                c.V0 = (uint)m.ReadU8(c.S4 + 11u); // lbu $v0, 0xB($s4)
                if (c.V0 == 0) m.WriteU8(c.S4 + 11u, (byte)2); // sb $v0, 0xB($s4)
            }
            else
            {
                c.S3 = 0u; // move $s3, $zero
            }
            c.V0 = 0x80040000u; // lui $v0, 0x8004
            // S7 points at an 8-word table of code addresses at 0x80046BE4, indexed by the
            // selector. S2 holds 0x51EB851F; its product's high word shifted right by 5 divides by
            // 100.
            c.S7 = c.V0 + 27620u; // addiu $s7, $v0, 0x6BE4
            c.S2 = 0x51EB0000u; // lui $s2, 0x51EB
            c.S2 = c.S2 | 34079u; // ori $s2, $s2, 0x851F
            c.S1 = c.S5; // move $s1, $s5
            c.S0 = c.S4; // move $s0, $s4
            // For slot i in 0..1 (S0 steps the output by 4, S1 the spec by 1), the selector picks
            // one of the handlers below, which fill +0xC, +0x14 and +0x1C for that slot. A
            // selector of 8 or more skips the table and leaves those three words as they were.
            while (true)
            {
                c.V0 = c.S3 < 2u ? 1u : 0u; // sltiu $v0, $s3, 2
                if (c.V0 == 0) { c.V0 = (uint)(c.S4 + c.S3); break; } // beq $v0, $zero
                c.V0 = (uint)(c.S4 + c.S3); // addu $v0, $s4, $s3
                c.V1 = (uint)m.ReadU8(c.V0 + 10u); // lbu $v1, 0xA($v0)
                c.V0 = c.V1 < 8u ? 1u : 0u; // sltiu $v0, $v1, 8
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2; // sll $v0, $v1, 2
                }
                else
                {
                    c.V0 = c.V1 << 2; // sll $v0, $v1, 2
                    c.V0 = c.V0 + c.S7; // addu $v0, $s7, $v0
                    c.V0 = m.ReadU32(c.V0); // lw $v0, 0x0($v0)
                    bool applyRates = false;
                    switch (c.V0)
                    {
                        // This handler zeroes all three words of the slot.
                        case 2147699048u: // 0x80034968
                            m.WriteU32(c.S0 + 12u, 0u); // sw $zero, 0xC($s0)
                            m.WriteU32(c.S0 + 20u, 0u); // sw $zero, 0x14($s0)
                            m.WriteU32(c.S0 + 28u, 0u); // sw $zero, 0x1C($s0)
                            break;
                        case 2147699064u: // 0x80034978
                            // Forms x*160564 by shifts and subtracts (7x, 224x, 223x, 669x,
                            // 10035x, 40140x, 40141x, 160564x), then divides by 4096, about 39.2
                            // per unit. Example: x=100 gives 16,056,400/4096 = 3920. The largest
                            // byte, 255, gives 40,943,820, well below 2^31.
                            c.A0 = (uint)m.ReadU8(c.S1 + 390u); // lbu $a0, 0x186($s1)
                            c.V0 = c.A0 << 3; // sll $v0, $a0, 3
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V0 = c.V0 << 5; // sll $v0, $v0, 5
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V1 = c.V0 << 2; // sll $v1, $v0, 2
                            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                            c.V0 = c.V1 << 4; // sll $v0, $v1, 4
                            c.V0 = (uint)(c.V0 - c.V1); // subu $v0, $v0, $v1
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            // Adding 4095 to a negative value before the arithmetic shift makes it
                            // round toward zero, like signed division by 4096. With a byte input
                            // the value is never negative, so this never fires here.
                            if ((int)c.V0 < 0) c.V0 = c.V0 + 4095u; // bgez + sll slot
                            c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
                            m.WriteU32(c.S0 + 12u, c.V0); // sw $v0, 0xC($s0)
                            applyRates = true;
                            break;
                        case 2147699140u: // 0x800349C4
                            c.A0 = (uint)m.ReadU8(c.S1 + 390u); // lbu $a0, 0x186($s1)
                            c.A0 = c.A0 << 12; // sll $a0, $a0, 12
                            c.A1 = c.A0; // move $a1, $a0
                            // Passes spec byte 0x186 times 4096 as both arguments of 0x80075A5C
                            // and stores its result in +0xC.
                            c.RA = 0x800349D8; // jal 0x80075A5C
                            Dispatcher.Call(c, m, 2147965532); // guest PC literal
                            // 0x66666667 times x with the high word shifted right by 14 divides by
                            // 40960. Subtracting the sign word rounds a negative quotient toward
                            // zero. Example: spec byte 0x188 = 100 gives 16,056,400/40960 = 392.
                            // This case clears +0x1C itself and skips the shared rate step.
                            c.A1 = 0x66660000u; // lui $a1, 0x6666
                            m.WriteU32(c.S0 + 12u, c.V0); // sw $v0, 0xC($s0)
                            c.A0 = (uint)m.ReadU8(c.S1 + 392u); // lbu $a0, 0x188($s1)
                            c.A1 = c.A1 | 26215u; // ori $a1, $a1, 0x6667
                            c.V0 = c.A0 << 3; // sll $v0, $a0, 3
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V0 = c.V0 << 5; // sll $v0, $v0, 5
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V1 = c.V0 << 2; // sll $v1, $v0, 2
                            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                            c.V0 = c.V1 << 4; // sll $v0, $v1, 4
                            c.V0 = (uint)(c.V0 - c.V1); // subu $v0, $v0, $v1
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            long mult33 = (int)c.V0 * (long)(int)c.A1; // mult $v0, $a1
                            c.LO = (uint)mult33; c.HI = (uint)(mult33 >> 32);
                            m.WriteU32(c.S0 + 28u, 0u); // sw $zero, 0x1C($s0)
                            c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
                            c.T1 = c.HI; // mfhi $t1
                            c.V1 = (uint)((int)c.T1 >> 14); // sra $v1, $t1, 14
                            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                            m.WriteU32(c.S0 + 20u, c.V1); // sw $v1, 0x14($s0)
                            break;
                        // Same computation as the 0x80034978 case; both then go on to the shared
                        // rate step.
                        case 2147699252u: // 0x80034A34
                            c.A0 = (uint)m.ReadU8(c.S1 + 390u); // lbu $a0, 0x186($s1)
                            c.V0 = c.A0 << 3; // sll $v0, $a0, 3
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V0 = c.V0 << 5; // sll $v0, $v0, 5
                            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
                            c.V1 = c.V0 << 2; // sll $v1, $v0, 2
                            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                            c.V0 = c.V1 << 4; // sll $v0, $v1, 4
                            c.V0 = (uint)(c.V0 - c.V1); // subu $v0, $v0, $v1
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            if ((int)c.V0 < 0) c.V0 = c.V0 + 4095u; // bgez + sll slot
                            c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
                            m.WriteU32(c.S0 + 12u, c.V0); // sw $v0, 0xC($s0)
                            applyRates = true;
                            break;
                        case 2147699328u: // 0x80034A80
                            // Spec byte 0x186 times 4096, divided by 100: a value of 100 gives
                            // 409,600/100 = 4096.
                            c.V0 = (uint)m.ReadU8(c.S1 + 390u); // lbu $v0, 0x186($s1)
                            c.V0 = c.V0 << 12; // sll $v0, $v0, 12
                            long mult34 = (int)c.V0 * (long)(int)c.S2; // mult $v0, $s2
                            c.LO = (uint)mult34; c.HI = (uint)(mult34 >> 32);
                            c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
                            c.T1 = c.HI; // mfhi $t1
                            c.V1 = (uint)((int)c.T1 >> 5); // sra $v1, $t1, 5
                            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                            m.WriteU32(c.S0 + 12u, c.V1); // sw $v1, 0xC($s0)
                            applyRates = true;
                            break;
                        default: Dispatcher.Call(c, m, c.V0); return; // UNHANDLED jr
                    }
                    // Shared rate step: spec bytes 0x188 and 0x18A, each times 4096 and divided by
                    // 100, go to +0x14 and +0x1C. Example: byte 50 gives 204,800/100 = 2048.
                    if (applyRates)
                    {
                        c.V0 = (uint)m.ReadU8(c.S1 + 392u); // lbu $v0, 0x188($s1)
                        c.V0 = c.V0 << 12; // sll $v0, $v0, 12
                        long mult36 = (int)c.V0 * (long)(int)c.S2; // mult $v0, $s2
                        c.LO = (uint)mult36; c.HI = (uint)(mult36 >> 32);
                        c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
                        c.T1 = c.HI; // mfhi $t1
                        c.V1 = (uint)((int)c.T1 >> 5); // sra $v1, $t1, 5
                        c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                        m.WriteU32(c.S0 + 20u, c.V1); // sw $v1, 0x14($s0)
                        c.V0 = (uint)m.ReadU8(c.S1 + 394u); // lbu $v0, 0x18A($s1)
                        c.V0 = c.V0 << 12; // sll $v0, $v0, 12
                        long mult38 = (int)c.V0 * (long)(int)c.S2; // mult $v0, $s2
                        c.LO = (uint)mult38; c.HI = (uint)(mult38 >> 32);
                        c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
                        c.T1 = c.HI; // mfhi $t1
                        c.V1 = (uint)((int)c.T1 >> 5); // sra $v1, $t1, 5
                        c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                        m.WriteU32(c.S0 + 28u, c.V1); // sw $v1, 0x1C($s0)
                    }
                }
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
                c.S3 = c.S3 + 1; // addiu $s3, $s3, 0x1
                Irq.Poll(c, m); // check if interrupt should be delivered
            }
            // Calls 0x80034740 with the spec record and the fourth argument. Spec byte 0x2A is
            // then copied to output+2 and serves as the count N for the tables below.
            c.A0 = c.S5; // move $a0, $s5
            c.A1 = c.FP; // move $a1, $fp
            c.RA = 0x80034B08; // jal 0x80034740
            Dispatcher.Call(c, m, 2147698496); // guest PC literal
            c.V0 = (uint)m.ReadU8(c.S5 + 42u); // lbu $v0, 0x2A($s5)
            c.S1 = 0u; // move $s1, $zero
            m.WriteU8(c.S4 + 2u, unchecked((byte)c.V0)); // sb $v0, 0x2($s4)
            c.V1 = c.V0 & 255u; // andi $v1, $v0, 0xFF
            c.V0 = c.V1 < c.S1 ? 1u : 0u; // slt $v0, $v1, $s1
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
            }
            else
            {
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                while ((c.V1 < c.S1 ? 1u : 0u) == 0)
                {
                    c.S1 = c.S1 + 1;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
            }
            c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
            c.S1 = 0u; // move $s1, $zero
            // The byte at output+2 is never negative, so this guard always passes and the loop
            // runs N+1 times (i = 0..N).
            c.V0 = c.V0 < c.S1 ? 1u : 0u; // slt $v0, $v0, $s1
            if (c.V0 == 0)
            {
                c.S2 = c.S5; // move $s2, $s5
                c.S0 = c.S4; // move $s0, $s4
                while (true)
                {
                    // Builds the 64-bit product of the signed halfword at spec+0x18+2i and the
                    // signed halfword at spec+0x28 times 4096. The low words are multiplied
                    // unsigned and both cross terms are added into the high word. 32 bits are not
                    // enough: 2500 * 300 * 4096 = 3,072,000,000, which already exceeds 2^31.
                    c.A0 = (uint)m.ReadU16(c.S2 + 24u); // lhu $a0, 0x18($s2)
                    c.A0 = c.A0 << 16; // sll $a0, $a0, 16
                    c.A2 = (uint)((int)c.A0 >> 16); // sra $a2, $a0, 16
                    c.A3 = (uint)((int)c.A0 >> 31); // sra $a3, $a0, 31
                    c.A0 = (uint)m.ReadU16(c.S5 + 40u); // lhu $a0, 0x28($s5)
                    c.A0 = c.A0 << 16; // sll $a0, $a0, 16
                    c.V0 = (uint)((int)c.A0 >> 16); // sra $v0, $a0, 16
                    c.V1 = (uint)((int)c.A0 >> 31); // sra $v1, $a0, 31
                    c.V1 = c.V1 << 12; // sll $v1, $v1, 12
                    c.A0 = c.V0 >> 20; // srl $a0, $v0, 20
                    c.V1 = c.V1 | c.A0; // or $v1, $v1, $a0
                    c.V0 = c.V0 << 12; // sll $v0, $v0, 12
                    ulong mult57 = (ulong)c.A2 * (ulong)c.V0; // multu $a2, $v0
                    c.LO = (uint)mult57; c.HI = (uint)(mult57 >> 32);
                    c.A1 = c.HI; // mfhi $a1
                    c.A0 = c.LO; // mflo $a0
                    long mult59 = (int)c.A2 * (long)(int)c.V1; // mult $a2, $v1
                    c.LO = (uint)mult59; c.HI = (uint)(mult59 >> 32);
                    c.T0 = c.LO; // mflo $t0
                    long mult61 = (int)c.V0 * (long)(int)c.A3; // mult $v0, $a3
                    c.LO = (uint)mult61; c.HI = (uint)(mult61 >> 32);
                    c.S2 = c.S2 + 2; // addiu $s2, $s2, 0x2
                    c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                    c.A3 = 0u; // move $a3, $zero
                    // The 64-bit product goes to 0x80086084 with the low word in A0 and the high
                    // word in A1, and 1,000,000 as a 64-bit value in A2/A3. The result is stored
                    // at output+0x34+4i.
                    c.A2 = 0x000F0000u; // lui $a2, 0xF
                    c.A2 = c.A2 | 16960u; // ori $a2, $a2, 0x4240
                    c.A1 = (uint)(c.A1 + c.T0); // addu $a1, $a1, $t0
                    c.V0 = c.LO; // mflo $v0
                    c.A1 = (uint)(c.A1 + c.V0); // addu $a1, $a1, $v0
                    c.RA = 0x80034BD0; // jal 0x80086084
                    Dispatcher.Call(c, m, 2148032644); // guest PC literal
                    m.WriteU32(c.S0 + 52u, c.V0); // sw $v0, 0x34($s0)
                    c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
                    c.V0 = c.V0 < c.S1 ? 1u : 0u; // slt $v0, $v0, $s1
                    if (c.V0 != 0) break; // bne $v0, $zero
                    c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
                c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
            }
            c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
            c.S1 = c.V0 + 1; // addiu $s1, $v0, 0x1
            c.V0 = c.S1 < 8u ? 1u : 0u; // slti $v0, $s1, 8
            if (c.V0 == 0)
            {
                c.A0 = c.S5; // move $a0, $s5
            }
            else
            {
                c.A0 = c.S5; // move $a0, $s5
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                while ((int)c.S1 < 8)
                {
                    c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                c.S1 = c.S1 - 1;
                c.A0 = c.S5; // move $a0, $s5
            }
            c.A1 = 0u; // move $a1, $zero
            // Two calls to 0x80075FAC, for index 0 and index 1. Each gets the spec record and
            // three output pointers (+0x74/+0x7C/+0x80, then +0x76/+0x7E/+0x82), the third at
            // SP+16.
            c.A2 = c.S4 + 116u; // addiu $a2, $s4, 0x74
            c.A3 = c.S4 + 124u; // addiu $a3, $s4, 0x7C
            c.V0 = c.S4 + 128u; // addiu $v0, $s4, 0x80
            m.WriteU32(c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
            c.RA = 0x80034C30; // jal 0x80075FAC
            Dispatcher.Call(c, m, 2147966892); // guest PC literal
            c.A0 = c.S5; // move $a0, $s5
            c.A1 = 1u; // li $a1, 1
            c.A2 = c.S4 + 118u; // addiu $a2, $s4, 0x76
            c.A3 = c.S4 + 126u; // addiu $a3, $s4, 0x7E
            c.V0 = c.S4 + 130u; // addiu $v0, $s4, 0x82
            m.WriteU32(c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
            c.RA = 0x80034C4C; // jal 0x80075FAC
            Dispatcher.Call(c, m, 2147966892); // guest PC literal
            // +0x78 and +0x7A get 16,777,216 (4096*4096) divided by the signed halfwords at +0x74
            // and +0x76. A zero divisor leaves the old value in place. The quotient is cut to 16
            // bits: 2048 gives 8192, but 256 gives 65536 and stores 0.
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 116u); // lh $v1, 0x74($s4)
            c.V0 = 0x01000000u; // lui $v0, 0x100
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                c.V0 = c.LO; // mflo $v0
                m.WriteU16(c.S4 + 120u, unchecked((ushort)c.V0)); // sh $v0, 0x78($s4)
            }
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 118u); // lh $v1, 0x76($s4)
            c.V0 = 0x01000000u; // lui $v0, 0x100
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                c.V0 = c.LO; // mflo $v0
                m.WriteU16(c.S4 + 122u, unchecked((ushort)c.V0)); // sh $v0, 0x7A($s4)
            }
            c.S3 = 0u; // move $s3, $zero
            // The scratch pair at SP+24/SP+28 holds spec bytes 0x64 and 0x65 and is read again by
            // the later per-slot loop.
            c.S1 = c.SP + 24u; // addiu $s1, $sp, 0x18
            c.V0 = (uint)m.ReadU8(c.S5 + 100u); // lbu $v0, 0x64($s5)
            c.S2 = c.S4; // move $s2, $s4
            m.WriteU32(c.SP + 24u, c.V0); // sw $v0, 0x18($sp)
            c.V0 = (uint)m.ReadU8(c.S5 + 101u); // lbu $v0, 0x65($s5)
            c.S0 = c.S4; // move $s0, $s4
            m.WriteU32(c.SP + 28u, c.V0); // sw $v0, 0x1C($sp)
            // For each of the two entries with a nonzero scratch value v, +0x88+4i gets
            // 0x80075E90(halfword +0x74+2i, v*16, 0). Halfword +0xA0+2i gets 0x80075A5C(v,
            // 0x80075A5C(h, h)), where h is the halfword at +0x78+2i. A zero v leaves both outputs
            // untouched. S2 steps by 4 for words and S0 by 2 for halfwords.
            while (true)
            {
                c.A1 = m.ReadU32(c.S1); // lw $a1, 0x0($s1)
                if (c.A1 != 0)
                {
                    c.A1 = c.A1 << 4; // sll $a1, $a1, 4
                    c.A0 = (uint)(short)m.ReadU16(c.S0 + 116u); // lh $a0, 0x74($s0)
                    c.A2 = 0u; // move $a2, $zero
                    c.RA = 0x80034CC4; // jal 0x80075E90
                    Dispatcher.Call(c, m, 2147966608); // guest PC literal
                    m.WriteU32(c.S2 + 136u, c.V0); // sw $v0, 0x88($s2)
                    c.A0 = (uint)(short)m.ReadU16(c.S0 + 120u); // lh $a0, 0x78($s0)
                    c.A1 = c.A0; // move $a1, $a0
                    c.RA = 0x80034CD4; // jal 0x80075A5C
                    Dispatcher.Call(c, m, 2147965532); // guest PC literal
                    c.A0 = m.ReadU32(c.S1); // lw $a0, 0x0($s1)
                    c.A1 = c.V0; // move $a1, $v0
                    c.RA = 0x80034CE0; // jal 0x80075A5C
                    Dispatcher.Call(c, m, 2147965532); // guest PC literal
                    m.WriteU16(c.S0 + 160u, unchecked((ushort)c.V0)); // sh $v0, 0xA0($s0)
                }
                c.S1 = c.S1 + 4; // addiu $s1, $s1, 0x4
                c.S2 = c.S2 + 4; // addiu $s2, $s2, 0x4
                c.S3 = c.S3 + 1; // addiu $s3, $s3, 0x1
                c.V0 = c.S3 < 2u ? 1u : 0u; // slti $v0, $s3, 2
                if (c.V0 == 0) break; // beq $v0, $zero
                c.S0 = c.S0 + 2; // addiu $s0, $s0, 0x2
                Irq.Poll(c, m); // check if interrupt should be delivered
            }
            c.S0 = c.S0 + 2; // addiu $s0, $s0, 0x2
            c.V0 = (uint)m.ReadU8(c.S5 + 43u); // lbu $v0, 0x2B($s5)
            c.V1 = 0x51EB0000u; // lui $v1, 0x51EB
            // The block is skipped when spec byte 0x2B is zero, so the divisor below is always 4
            // to 1020. +8 gets b*64/100 (b=50 gives 32). +0x9C gets 267,059,200/(4b) (b=50 gives
            // 1,335,296).
            if (c.V0 != 0)
            {
                c.V1 = c.V1 | 34079u; // ori $v1, $v1, 0x851F
                c.V0 = c.V0 << 6; // sll $v0, $v0, 6
                long mult35 = (int)c.V0 * (long)(int)c.V1; // mult $v0, $v1
                c.LO = (uint)mult35; c.HI = (uint)(mult35 >> 32);
                c.T0 = c.HI; // mfhi $t0
                c.V0 = (uint)((int)c.T0 >> 5); // sra $v0, $t0, 5
                m.WriteU16(c.S4 + 8u, unchecked((ushort)c.V0)); // sh $v0, 0x8($s4)
                c.V0 = (uint)m.ReadU8(c.S5 + 43u); // lbu $v0, 0x2B($s5)
                c.V1 = 0x0FEB0000u; // lui $v1, 0xFEB
                c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000u && c.V0 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                }
                c.V1 = c.LO; // mflo $v1
                m.WriteU32(c.S4 + 156u, c.V1); // sw $v1, 0x9C($s4)
            }
            c.A1 = 0u; // move $a1, $zero
            // 0x10624DD3 with the high word shifted right by 6 divides by 1000.
            c.T0 = 0x10620000u; // lui $t0, 0x1062
            c.T0 = c.T0 | 19923u; // ori $t0, $t0, 0x4DD3
            c.A3 = c.S4; // move $a3, $s4
            c.A0 = c.SP + 32u; // addiu $a0, $sp, 0x20
            c.A2 = c.SP + 24u; // addiu $a2, $sp, 0x18
            // For i = 0..1, computes (spec byte 0x182+i times 16) times the signed halfword
            // spec+0x28. Only the low 32 bits are kept. That is divided by 1000, then scratch
            // value i times 32 is added. The result is written to SP+32+4i and to output+0x90+4i.
            // Example: byte 20, halfword 300 and scratch 10 give 320*300/1000 + 320 = 416.
            while (true)
            {
                c.V0 = (uint)(c.S5 + c.A1); // addu $v0, $s5, $a1
                c.V0 = (uint)m.ReadU8(c.V0 + 386u); // lbu $v0, 0x182($v0)
                c.V0 = c.V0 << 4; // sll $v0, $v0, 4
                m.WriteU32(c.A0, c.V0); // sw $v0, 0x0($a0)
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 40u); // lh $v1, 0x28($s5)
                long mult46 = (int)c.V0 * (long)(int)c.V1; // mult $v0, $v1
                c.LO = (uint)mult46; c.HI = (uint)(mult46 >> 32);
                c.V0 = c.LO; // mflo $v0
                long mult48 = (int)c.V0 * (long)(int)c.T0; // mult $v0, $t0
                c.LO = (uint)mult48; c.HI = (uint)(mult48 >> 32);
                c.A1 = c.A1 + 1; // addiu $a1, $a1, 0x1
                c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
                c.T2 = c.HI; // mfhi $t2
                c.V1 = (uint)((int)c.T2 >> 6); // sra $v1, $t2, 6
                c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                m.WriteU32(c.A0, c.V1); // sw $v1, 0x0($a0)
                c.V0 = m.ReadU32(c.A2); // lw $v0, 0x0($a2)
                c.A2 = c.A2 + 4; // addiu $a2, $a2, 0x4
                c.V0 = c.V0 << 5; // sll $v0, $v0, 5
                c.V1 = (uint)(c.V1 + c.V0); // addu $v1, $v1, $v0
                m.WriteU32(c.A0, c.V1); // sw $v1, 0x0($a0)
                m.WriteU32(c.A3 + 144u, c.V1); // sw $v1, 0x90($a3)
                c.A3 = c.A3 + 4; // addiu $a3, $a3, 0x4
                c.V0 = c.A1 < 2u ? 1u : 0u; // sltiu $v0, $a1, 2
                if (c.V0 == 0) break; // beq $v0, $zero
                c.A0 = c.A0 + 4; // addiu $a0, $a0, 0x4
                Irq.Poll(c, m); // check if interrupt should be delivered
            }
            c.A0 = c.A0 + 4; // addiu $a0, $a0, 0x4
            // Output+0x98 gets 0x80075E90(0x1000, sum of the two values above, 0). S2 is cleared
            // to start the running maximum.
            c.A0 = 0x00001000u; // li $a0, 0x1000
            c.A2 = 0u; // move $a2, $zero
            c.V0 = m.ReadU32(c.SP + 32u); // lw $v0, 0x20($sp)
            c.A1 = m.ReadU32(c.SP + 36u); // lw $a1, 0x24($sp)
            c.S2 = c.A2; // move $s2, $a2
            c.A1 = (uint)(c.V0 + c.A1); // addu $a1, $v0, $a1
            c.RA = 0x80034DE0; // jal 0x80075E90
            Dispatcher.Call(c, m, 2147966608); // guest PC literal
            m.WriteU32(c.S4 + 152u, c.V0); // sw $v0, 0x98($s4)
            // Output+0x24 = spec byte 0x5D times 10, built as (4x+x)*2; 65 gives 650.
            c.V1 = (uint)m.ReadU8(c.S5 + 93u); // lbu $v1, 0x5D($s5)
            c.S1 = 0u; // move $s1, $zero
            c.V0 = c.V1 << 2; // sll $v0, $v1, 2
            c.V0 = (uint)(c.V0 + c.V1); // addu $v0, $v0, $v1
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            m.WriteU16(c.S4 + 36u, unchecked((ushort)c.V0)); // sh $v0, 0x24($s4)
            // Output+0x26 = spec byte 0x31 times 100, built as ((2x+x)*8+x)*4; 80 gives 8000.
            c.V1 = (uint)m.ReadU8(c.S5 + 49u); // lbu $v1, 0x31($s5)
            c.S0 = c.S6; // move $s0, $s6
            c.V0 = c.V1 << 1; // sll $v0, $v1, 1
            c.V0 = (uint)(c.V0 + c.V1); // addu $v0, $v0, $v1
            c.V0 = c.V0 << 3; // sll $v0, $v0, 3
            c.V0 = (uint)(c.V0 + c.V1); // addu $v0, $v0, $v1
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            m.WriteU16(c.S4 + 38u, unchecked((ushort)c.V0)); // sh $v0, 0x26($s4)
            // Runs for i while i is below the signed halfword count at the start of the S6 record,
            // passing that record and its word at +0xC+4i to 0x80075D2C. S2 keeps the largest
            // signed result and starts from 0. A count of zero or less, or only negative results,
            // leaves it at 0.
            while (true)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S6); // lh $v0, 0x0($s6)
                c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0); // slt $v0, $s1, $v0
                if (c.V0 == 0) { c.V1 = 0x66660000u; break; } // beq $v0, $zero
                c.V1 = 0x66660000u; // lui $v1, 0x6666
                c.A1 = m.ReadU32(c.S0 + 12u); // lw $a1, 0xC($s0)
                c.A0 = c.S6; // move $a0, $s6
                c.RA = 0x80034E3C; // jal 0x80075D2C
                Dispatcher.Call(c, m, 2147966252); // guest PC literal
                c.V1 = c.V0; // move $v1, $v0
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0); // slt $v0, $s2, $v1
                if (c.V0 != 0) c.S2 = c.V1; // move $s2, $v1
                c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
                c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                Irq.Poll(c, m); // check if interrupt should be delivered
            }
            // Output+0x86 = max * 15 / 10, rounded toward zero; for example, 200 gives 300.
            // 0x66666667 with the high word shifted right by 2 divides by 10.
            c.V1 = c.V1 | 26215u; // ori $v1, $v1, 0x6667
            c.V0 = c.S2 << 4; // sll $v0, $s2, 4
            c.V0 = (uint)(c.V0 - c.S2); // subu $v0, $v0, $s2
            long mult67 = (int)c.V0 * (long)(int)c.V1; // mult $v0, $v1
            c.LO = (uint)mult67; c.HI = (uint)(mult67 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31); // sra $v0, $v0, 31
            c.T1 = c.HI; // mfhi $t1
            c.V1 = (uint)((int)c.T1 >> 2); // sra $v1, $t1, 2
            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
            m.WriteU16(c.S4 + 134u, unchecked((ushort)c.V1)); // sh $v1, 0x86($s4)
            // Output+0x84 = spec byte 0x8B * 160564 / 4096, as in the slot handlers (100 gives
            // 3920). This step also clears S1 for the next loop.
            c.A0 = (uint)m.ReadU8(c.S5 + 139u); // lbu $a0, 0x8B($s5)
            c.V0 = c.A0 << 3; // sll $v0, $a0, 3
            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
            c.V0 = c.V0 << 5; // sll $v0, $v0, 5
            c.V0 = (uint)(c.V0 - c.A0); // subu $v0, $v0, $a0
            c.V1 = c.V0 << 2; // sll $v1, $v0, 2
            c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
            c.V0 = c.V1 << 4; // sll $v0, $v1, 4
            c.V0 = (uint)(c.V0 - c.V1); // subu $v0, $v0, $v1
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
            c.V1 = c.V0 << 2; // sll $v1, $v0, 2
            if ((int)c.V1 >= 0) c.S1 = 0u; else { c.S1 = 0u; c.V1 = c.V1 + 4095u; } // bltz idiom (slt + delay $s1=0)
            c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
            c.V1 = (uint)((int)c.V1 >> 12); // sra $v1, $v1, 12
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0); // slt $v0, $v0, $s1
            m.WriteU16(c.S4 + 132u, unchecked((ushort)c.V1)); // sh $v1, 0x84($s4)
            if (c.V0 == 0)
            {
                c.S0 = c.S4; // move $s0, $s4
                // Runs N+1 times, like the earlier table loop. The byte at output+3 selects the
                // halfword at +0x74+2*index, which is multiplied by 25736 (built as 3, 24, 25,
                // 200, 201, 3216, 3217, 25736 times h) and shifted right by 12, about 6.283 per
                // unit. Example: h=4096 gives 25736. This shift has no sign fix, so a negative
                // result rounds down. The result and table word +0x34+4i go to 0x80075E90, whose
                // return is stored at +0x54+4i.
                while (true)
                {
                    c.A2 = 0u; // move $a2, $zero
                    c.V0 = (uint)m.ReadU8(c.S4 + 3u); // lbu $v0, 0x3($s4)
                    c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                    c.V0 = c.V0 << 1; // sll $v0, $v0, 1
                    c.V0 = (uint)(c.S4 + c.V0); // addu $v0, $s4, $v0
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 116u); // lh $v0, 0x74($v0)
                    c.A0 = m.ReadU32(c.S0 + 52u); // lw $a0, 0x34($s0)
                    c.A1 = c.V0 << 1; // sll $a1, $v0, 1
                    c.A1 = (uint)(c.A1 + c.V0); // addu $a1, $a1, $v0
                    c.A1 = c.A1 << 3; // sll $a1, $a1, 3
                    c.A1 = (uint)(c.A1 + c.V0); // addu $a1, $a1, $v0
                    c.A1 = c.A1 << 3; // sll $a1, $a1, 3
                    c.A1 = (uint)(c.A1 + c.V0); // addu $a1, $a1, $v0
                    c.A1 = c.A1 << 4; // sll $a1, $a1, 4
                    c.A1 = (uint)(c.A1 + c.V0); // addu $a1, $a1, $v0
                    c.A1 = c.A1 << 3; // sll $a1, $a1, 3
                    c.A1 = (uint)((int)c.A1 >> 12); // sra $a1, $a1, 12
                    c.RA = 0x80034F20; // jal 0x80075E90
                    Dispatcher.Call(c, m, 2147966608); // guest PC literal
                    m.WriteU32(c.S0 + 84u, c.V0); // sw $v0, 0x54($s0)
                    c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
                    c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0); // slt $v0, $v0, $s1
                    if (c.V0 != 0) break; // bne $v0, $zero
                    c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
                c.S0 = c.S0 + 4; // addiu $s0, $s0, 0x4
            }
            c.A0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $a0, 0x2($s4)
            c.V0 = 2u; // li $v0, 2
            // When N is 2, +0x3C gets signed halfword spec+0x1C times 4096 divided by signed
            // halfword spec+0x1A. +0x24 is then overwritten with the halfword at S6+0x8E.
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 28u); // lh $v0, 0x1C($s5)
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 26u); // lh $v1, 0x1A($s5)
                c.V0 = c.V0 << 12; // sll $v0, $v0, 12
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                }
                c.V0 = c.LO; // mflo $v0
                c.V1 = c.A0; // move $v1, $a0
                m.WriteU32(c.S4 + 60u, c.V0); // sw $v0, 0x3C($s4)
                c.V0 = (uint)m.ReadU16(c.S6 + 142u); // lhu $v0, 0x8E($s6)
                m.WriteU16(c.S4 + 36u, unchecked((ushort)c.V0)); // sh $v0, 0x24($s4)
            }
            else
            {
                // Otherwise +0x24 is raised to at least the S6 halfword +0x8E plus 500: against
                // 6000, a value of 6300 becomes 6500 while 6600 stays. The compare is signed on
                // the zero-extended halfwords.
                c.V0 = (uint)m.ReadU16(c.S4 + 36u); // lhu $v0, 0x24($s4)
                c.V1 = (uint)m.ReadU16(c.S6 + 142u); // lhu $v1, 0x8E($s6)
                c.V0 = c.V0 - 500; // addiu $v0, $v0, -0x1F4
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + 500; // addiu $v0, $v1, 0x1F4
                }
                else
                {
                    c.V0 = c.V1 + 500; // addiu $v0, $v1, 0x1F4
                    m.WriteU16(c.S4 + 36u, unchecked((ushort)c.V0)); // sh $v0, 0x24($s4)
                }
            }
            c.V1 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v1, 0x2($s4)
            c.V0 = 2u; // li $v0, 2
            // With N equal to 2, A3 ends as the index of the first strictly largest positive word
            // among S6+0x4C+4i. If no word is above 0, A3 stays at count-1. Output+0x28 = spec
            // byte 0x34+index times 100.
            if (c.V1 == c.V0)
            {
                c.S1 = 1u; // li $s1, 1
                c.A2 = 0u; // move $a2, $zero
                c.V0 = (uint)(short)m.ReadU16(c.S6 + 0u); // lh $v0, 0x0($s6)
                c.A1 = c.A2; // move $a1, $a2
                if ((int)c.V0 <= 0)
                {
                    c.A3 = c.V0 - 1u; // addiu $a3, $v0, -1
                }
                else
                {
                    c.A3 = c.V0 - 1u; // addiu $a3, $v0, -1
                    c.T0 = c.V0; // move $t0, $v0
                    c.A0 = c.S6; // move $a0, $s6
                    while (true)
                    {
                        c.V1 = m.ReadU32(c.A0 + 76u); // lw $v1, 0x4C($a0)
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0); // slt $v0, $a2, $v1
                        if (c.V0 != 0)
                        {
                            c.A2 = c.V1; // move $a2, $v1
                            c.A3 = c.A1; // move $a3, $a1
                        }
                        c.A1 = c.A1 + 1; // addiu $a1, $a1, 0x1
                        c.V0 = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0); // slt $v0, $a1, $t0
                        if (c.V0 == 0) break; // beq $v0, $zero
                        c.A0 = c.A0 + 4; // addiu $a0, $a0, 0x4
                        Irq.Poll(c, m); // check if interrupt should be delivered
                    }
                    c.A0 = c.A0 + 4; // addiu $a0, $a0, 0x4
                }
                c.V0 = (uint)(c.S5 + c.A3); // addu $v0, $s5, $a3
                c.V1 = (uint)m.ReadU8(c.V0 + 52u); // lbu $v1, 0x34($v0)
                c.V0 = c.V1 << 1; // sll $v0, $v1, 1
                c.V0 = (uint)(c.V0 + c.V1); // addu $v0, $v0, $v1
                c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                c.V0 = (uint)(c.V0 + c.V1); // addu $v0, $v0, $v1
                c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                m.WriteU16(c.S4 + 40u, unchecked((ushort)c.V0)); // sh $v0, 0x28($s4)
            }
            else
            {
                // S5 and S6 are reused as loop registers from here on, so they no longer hold the
                // argument pointers until the restore at the end.
                c.S1 = 1u; // li $s1, 1
                c.S6 = 0x88880000u; // lui $s6, 0x8888
                c.S6 = c.S6 | 34953u; // ori $s6, $s6, 0x8889
                c.S2 = 0u; // move $s2, $zero
                c.S5 = c.S4 + 4u; // addiu $s5, $s4, 0x4
                c.S3 = 8u; // li $s3, 8
                // For i = 1..N-1, A = (output+0x26 * 4096)/60 via 0x88888889 (high word plus the
                // value, shifted right by 5). B = 0x80075E90(table word i+1, table word i, 0). The
                // result r = 0x80075A5C(A, B) * 60 / 4096. Halfword +0x28+2(i-1) gets r-500 when r
                // exceeds +0x24 plus 1000, otherwise +0x24 plus 500. Example: with +0x24 at 6000,
                // r=8000 stores 7500 and r=6800 stores 6500. Words i and i+1 stay within the N+1
                // entries filled earlier. An N of 0 or 1 writes nothing.
                while (true)
                {
                    c.V0 = (uint)m.ReadU8(c.S4 + 2u); // lbu $v0, 0x2($s4)
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0); // slt $v0, $s1, $v0
                    if (c.V0 == 0) { c.A2 = 0u; break; } // beq $v0, $zero
                    c.A2 = 0u; // move $a2, $zero
                    c.V1 = (uint)m.ReadU16(c.S4 + 38u); // lhu $v1, 0x26($s4)
                    c.V1 = c.V1 << 12; // sll $v1, $v1, 12
                    long mult121 = (int)c.V1 * (long)(int)c.S6; // mult $v1, $s6
                    c.LO = (uint)mult121; c.HI = (uint)(mult121 >> 32);
                    c.V0 = (uint)(c.S4 + c.S3); // addu $v0, $s4, $s3
                    c.A0 = m.ReadU32(c.V0 + 52u); // lw $a0, 0x34($v0)
                    c.A1 = m.ReadU32(c.S5 + 52u); // lw $a1, 0x34($s5)
                    c.T1 = c.HI; // mfhi $t1
                    c.S0 = (uint)(c.T1 + c.V1); // addu $s0, $t1, $v1
                    c.S0 = (uint)((int)c.S0 >> 5); // sra $s0, $s0, 5
                    c.V1 = (uint)((int)c.V1 >> 31); // sra $v1, $v1, 31
                    c.S0 = (uint)(c.S0 - c.V1); // subu $s0, $s0, $v1
                    c.RA = 0x8003506C; // jal 0x80075E90
                    Dispatcher.Call(c, m, 2147966608); // guest PC literal
                    c.A0 = c.S0; // move $a0, $s0
                    c.A1 = c.V0; // move $a1, $v0
                    c.RA = 0x80035078; // jal 0x80075A5C
                    Dispatcher.Call(c, m, 2147965532); // guest PC literal
                    c.V1 = c.V0 << 4; // sll $v1, $v0, 4
                    c.V1 = (uint)(c.V1 - c.V0); // subu $v1, $v1, $v0
                    c.V0 = c.V1 << 2; // sll $v0, $v1, 2
                    if ((int)c.V0 < 0) c.V0 = c.V0 + 4095u; // bgez + sll
                    c.A1 = (uint)m.ReadU16(c.S4 + 36u); // lhu $a1, 0x24($s4)
                    c.A0 = (uint)((int)c.V0 >> 12); // sra $a0, $v0, 12
                    c.V0 = c.A1 + 1000u; // addiu $v0, $a1, 0x3E8
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0); // slt $v0, $v0, $a0
                    if (c.V0 == 0)
                    {
                        c.V1 = (uint)(c.S4 + c.S2); // addu $v1, $s4, $s2
                        c.V0 = c.A1 + 500u; // addiu $v0, $a1, 0x1F4
                    }
                    else
                    {
                        c.V1 = (uint)(c.S4 + c.S2); // addu $v1, $s4, $s2
                        c.V0 = c.A0 - 500; // addiu $v0, $a0, -0x1F4
                    }
                    m.WriteU16(c.V1 + 40u, unchecked((ushort)c.V0)); // sh $v0, 0x28($v1)
                    c.S2 = c.S2 + 2; // addiu $s2, $s2, 0x2
                    c.S5 = c.S5 + 4; // addiu $s5, $s5, 0x4
                    c.S3 = c.S3 + 4; // addiu $s3, $s3, 0x4
                    c.S1 = c.S1 + 1; // addiu $s1, $s1, 0x1
                    Irq.Poll(c, m); // check if interrupt should be delivered
                }
            }
            // Reloads the callee-saved registers from the slots the prologue wrote.
            c.RA = m.ReadU32(c.SP + 84u); // lw $ra, 0x54($sp)
            c.FP = m.ReadU32(c.SP + 80u); // lw $fp, 0x50($sp)
            c.S7 = m.ReadU32(c.SP + 76u); // lw $s7, 0x4C($sp)
            c.S6 = m.ReadU32(c.SP + 72u); // lw $s6, 0x48($sp)
            c.S5 = m.ReadU32(c.SP + 68u); // lw $s5, 0x44($sp)
            c.S4 = m.ReadU32(c.SP + 64u); // lw $s4, 0x40($sp)
            c.S3 = m.ReadU32(c.SP + 60u); // lw $s3, 0x3C($sp)
            c.S2 = m.ReadU32(c.SP + 56u); // lw $s2, 0x38($sp)
            c.S1 = m.ReadU32(c.SP + 52u); // lw $s1, 0x34($sp)
            c.S0 = m.ReadU32(c.SP + 48u); // lw $s0, 0x30($sp)
            c.SP = c.SP + 88u;
        }
    }
}
