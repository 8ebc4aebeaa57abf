using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {
    // func_8001D4F4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D4F4(CpuContext ctx, IMemory mem) {
        /* addiu $sp, $sp, 0xffb8    */ ctx.SP = (uint)(ctx.SP - 0x00000048);
        /* sw    $s1, 0x2c($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x0000002C), ctx.S1);
        /* addu  $s1, $zero, $a0     */ ctx.S1 = ctx.A0;
        /* sw    $s0, 0x28($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000028), ctx.S0);
        /* addu  $s0, $zero, $a1     */ ctx.S0 = ctx.A1;
        /* sw    $s5, 0x3c($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x0000003C), ctx.S5);
        /* addu  $s5, $zero, $a2     */ ctx.S5 = ctx.A2;
        /* sw    $s4, 0x38($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000038), ctx.S4);
        /* addu  $s4, $zero, $a3     */ ctx.S4 = ctx.A3;
        /* sw    $s3, 0x34($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000034), ctx.S3);
        /* sw    $ra, 0x40($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000040), ctx.RA);
        /* sw    $s2, 0x30($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000030), ctx.S2);
        /* sw    $s1, 0x10($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000010), ctx.S1);
        /* sw    $s0, 0x14($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000014), ctx.S0);
        /* lh    $v0, 0xa($s1)       */ ctx.V0 = (uint)(short)mem.ReadU16((uint)(ctx.S1 + 0x0000000A));
        /* lhu   $v1, 0xa($s1)       */ ctx.V1 = (uint)mem.ReadU16((uint)(ctx.S1 + 0x0000000A));
        // Steps the menu record at A0 once. The words at +4 and +0xc of A1 are tested as bit sets.
        // When A3 is zero, the 0xA00 test reads the word at A2+4 instead. The record and A1 are
        // stored at sp+0x10 and sp+0x14 as the block every callback gets. Returns -2 for no
        // action, -1 for a 0x500 bit, the index for a 0xA00 bit, and -3 after a move. A negative
        // +0xa skips input and returns -2.
        if ((int)ctx.V0 < 0) {
            /* addiu $s3, $zero, 0xfffe  */ ctx.S3 = 0xFFFFFFFE;
            /* slti  $v0, $v0, 0xffff    */ ctx.V0 = (uint)(((int)ctx.V0 < -1) ? 1 : 0);
            // Values below -1 go up by one per call, and -1 itself is never written over. The
            // record therefore stays at -1 until something else rewrites +0xa. Starting from -17
            // this takes 16 calls.
            if (ctx.V0 == 0x00000000) {
                /* addiu $v0, $v1, 0x1       */ ctx.V0 = (uint)(ctx.V1 + 0x00000001);
            } else {
                /* addiu $v0, $v1, 0x1       */ ctx.V0 = (uint)(ctx.V1 + 0x00000001);
                /* sh    $v0, 0xa($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000A), (ushort)ctx.V0);
            }
            /* addiu $v0, $zero, 0xfffe  */ ctx.V0 = 0xFFFFFFFE;
        } else {
            /* addiu $s3, $zero, 0xfffe  */ ctx.S3 = 0xFFFFFFFE;
            /* addiu $v0, $v1, 0x1       */ ctx.V0 = (uint)(ctx.V1 + 0x00000001);
            /* sh    $v0, 0xa($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000A), (ushort)ctx.V0);
            /* sll   $v0, $v0, 16        */ ctx.V0 = (uint)(ctx.V0 << 16);
            /* sra   $v0, $v0, 16        */ ctx.V0 = (uint)((int)ctx.V0 >> 16);
            /* slti  $v0, $v0, 0x39      */ ctx.V0 = (uint)(((int)ctx.V0 < 0x00000039) ? 1 : 0);
            // +0xa runs from 12 to 56 and wraps. 56+1 gives 57, which fails the test and is reset
            // to 12, so 0..11 are passed only once.
            if (ctx.V0 != 0x00000000) {
                /* addiu $v0, $zero, 0xc     */ ctx.V0 = 0x0000000C;
            } else {
                /* addiu $v0, $zero, 0xc     */ ctx.V0 = 0x0000000C;
                /* sh    $v0, 0xa($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000A), (ushort)ctx.V0);
            }
            /* lh    $v0, 0xc($s1)       */ ctx.V0 = (uint)(short)mem.ReadU16((uint)(ctx.S1 + 0x0000000C));
            /* lhu   $v1, 0xc($s1)       */ ctx.V1 = (uint)mem.ReadU16((uint)(ctx.S1 + 0x0000000C));
            // +0xc is a signed offset that moves one step toward zero per call. Positive values
            // are decremented here and negative ones are incremented below. A move sets it to +12
            // or -12, so it settles after 12 calls.
            if ((int)ctx.V0 <= 0) {
                /* addiu $v0, $v1, 0xffff    */ ctx.V0 = (uint)(ctx.V1 - 0x00000001);
            } else {
                /* addiu $v0, $v1, 0xffff    */ ctx.V0 = (uint)(ctx.V1 - 0x00000001);
                /* sh    $v0, 0xc($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000C), (ushort)ctx.V0);
            }
            /* lh    $v0, 0xc($s1)       */ ctx.V0 = (uint)(short)mem.ReadU16((uint)(ctx.S1 + 0x0000000C));
            /* lhu   $v1, 0xc($s1)       */ ctx.V1 = (uint)mem.ReadU16((uint)(ctx.S1 + 0x0000000C));
            // This test runs after the decrement, so a value that started positive is never pushed
            // back up in the same call.
            if ((int)ctx.V0 < 0) {
                /* addiu $v0, $v1, 0x1       */ ctx.V0 = (uint)(ctx.V1 + 0x00000001);
                /* sh    $v0, 0xc($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000C), (ushort)ctx.V0);
                /* lh    $v0, 0xc($s1)       */ ctx.V0 = (uint)(short)mem.ReadU16((uint)(ctx.S1 + 0x0000000C));
            }
            // V0 still holds the sign-extended +0xc. Once the offset reaches zero, byte +0xe is
            // set to -1. That stops the previous choice from being sent below and from being drawn
            // in func_8001D7C0.
            if (ctx.V0 != 0x00000000) {
                /* addiu $v0, $zero, 0xffff  */ ctx.V0 = 0xFFFFFFFF;
            } else {
                /* addiu $v0, $zero, 0xffff  */ ctx.V0 = 0xFFFFFFFF;
                /* sb    $v0, 0xe($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x0000000E), (byte)ctx.V0);
            }
            /* lb    $a2, 0xe($s1)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x0000000E));
            // While a move settles, the previous index in +0xe gets code 0 before the current
            // index in +0x9, so the current one is always handled last.
            if ((int)ctx.A2 < 0) {
                /* addu  $a0, $zero, $zero   */ ctx.A0 = 0x00000000;
            } else {
                /* addu  $a0, $zero, $zero   */ ctx.A0 = 0x00000000;
                /* lw    $v0, 0x14($s1)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S1 + 0x00000014));
                /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
                /* jalr  $v0                 */ ctx.RA = 0x8001D5D0;
                Dispatcher.Call(ctx, mem, ctx.V0);
            }
            /* addu  $a0, $zero, $zero   */ ctx.A0 = 0x00000000;
            /* lb    $a2, 0x9($s1)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000009));
            /* lw    $v0, 0x14($s1)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S1 + 0x00000014));
            /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
            /* jalr  $v0                 */ ctx.RA = 0x8001D5E8;
            // Code 0 is sent for the current index on every call that reaches here, whether or not
            // a previous index is pending.
            Dispatcher.Call(ctx, mem, ctx.V0);
            /* lb    $v0, 0x11($s1)      */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000011));
            // A nonzero byte +0x11 skips input once. It is cleared and the call returns -2.
            if (ctx.V0 != 0x00000000) {
                /* sltu  $v1, $zero, $s0     */ ctx.V1 = (uint)((0x00000000u < ctx.S0) ? 1 : 0);
                /* sb    $zero, 0x11($s1)    */ mem.WriteU8((uint)(ctx.S1 + 0x00000011), (byte)0);
                /* addiu $v0, $zero, 0xfffe  */ ctx.V0 = 0xFFFFFFFE;
            } else {
                /* sltu  $v1, $zero, $s0     */ ctx.V1 = (uint)((0x00000000u < ctx.S0) ? 1 : 0);
                /* lb    $v0, 0x10($s1)      */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000010));
                /* sltiu $v0, $v0, 0x1       */ ctx.V0 = (uint)((ctx.V0 < 0x00000001u) ? 1 : 0);
                /* and   $v1, $v1, $v0       */ ctx.V1 = (uint)(ctx.V1 & ctx.V0);
                // Input is read only when A1 is non-null and byte +0x10 is zero, otherwise -2 is
                // returned. Byte +0xf is cleared on every path from here and set again only when a
                // move is possible.
                if (ctx.V1 == 0x00000000) {
                    /* sb    $zero, 0xf($s1)     */ mem.WriteU8((uint)(ctx.S1 + 0x0000000F), (byte)0);
                    /* addu  $v0, $zero, $s3     */ ctx.V0 = ctx.S3;
                } else {
                    /* sb    $zero, 0xf($s1)     */ mem.WriteU8((uint)(ctx.S1 + 0x0000000F), (byte)0);
                    /* lw    $s2, 0x4($s0)       */ ctx.S2 = mem.ReadU32((uint)(ctx.S0 + 0x00000004));
                    /* andi  $v0, $s2, 0x500     */ ctx.V0 = (uint)(ctx.S2 & 0x00000500);
                    // The 0x500 bits take precedence over every other bit: -1 is returned with no
                    // callback.
                    if (ctx.V0 != 0x00000000) {
                        /* addiu $v0, $zero, 0xffff  */ ctx.V0 = 0xFFFFFFFF;
                    } else {
                        /* addiu $v0, $zero, 0xffff  */ ctx.V0 = 0xFFFFFFFF;
                        // With A3 nonzero, the A1 word already in S2 is tested. With A3 zero, A2
                        // must point at a readable word at +4.
                        if (ctx.S4 != 0x00000000) {
                            /* andi  $v0, $s2, 0xa00     */ ctx.V0 = (uint)(ctx.S2 & 0x00000A00);
                        } else {
                            /* andi  $v0, $s2, 0xa00     */ ctx.V0 = (uint)(ctx.S2 & 0x00000A00);
                            /* lw    $s2, 0x4($s5)       */ ctx.S2 = mem.ReadU32((uint)(ctx.S5 + 0x00000004));
                            /* andi  $v0, $s2, 0xa00     */ ctx.V0 = (uint)(ctx.S2 & 0x00000A00);
                        }
                        // Confirm sends code 3 with the current index, then returns +0x9 read
                        // again. A callback that rewrites +0x9 therefore changes the result.
                        if (ctx.V0 != 0x00000000) {
                            /* addiu $a0, $zero, 0x3     */ ctx.A0 = 0x00000003;
                            /* lb    $a2, 0x9($s1)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000009));
                            /* lw    $v0, 0x14($s1)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S1 + 0x00000014));
                            /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
                            /* jalr  $v0                 */ ctx.RA = 0x8001D660;
                            Dispatcher.Call(ctx, mem, ctx.V0);
                            /* lb    $v0, 0x9($s1)       */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000009));
                        } else {
                            /* addiu $a0, $zero, 0x3     */ ctx.A0 = 0x00000003;
                            /* lw    $a0, 0x4($s0)       */ ctx.A0 = mem.ReadU32((uint)(ctx.S0 + 0x00000004));
                            /* lw    $v1, 0xc($s0)       */ ctx.V1 = mem.ReadU32((uint)(ctx.S0 + 0x0000000C));
                            /* lb    $v0, 0x8($s1)       */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000008));
                            /* slti  $v0, $v0, 0x2       */ ctx.V0 = (uint)(((int)ctx.V0 < 0x00000002) ? 1 : 0);
                            // Words +4 and +0xc of A1 are ORed, so either can ask for a move. With
                            // fewer than two choices in byte +0x8, -2 is returned and +0xf stays
                            // 0.
                            if (ctx.V0 != 0x00000000) {
                                /* or    $s2, $a0, $v1       */ ctx.S2 = (uint)(ctx.A0 | ctx.V1);
                            } else {
                                /* or    $s2, $a0, $v1       */ ctx.S2 = (uint)(ctx.A0 | ctx.V1);
                                /* addiu $v0, $zero, 0x1     */ ctx.V0 = 0x00000001;
                                /* sb    $v0, 0xf($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x0000000F), (byte)ctx.V0);
                                /* andi  $v0, $s2, 0x4       */ ctx.V0 = (uint)(ctx.S2 & 0x00000004);
                                /* lb    $s0, 0x9($s1)       */ ctx.S0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000009));
                                // Bit 4 steps back and bit 8 steps forward. The two tests are
                                // independent, so with both bits set the index goes back and then
                                // forward again. It ends where it started, but the callback runs
                                // twice and +0xc is left at 12.
                                if (ctx.V0 == 0x00000000) {
                                    /* andi  $v0, $s2, 0x8       */ ctx.V0 = (uint)(ctx.S2 & 0x00000008);
                                } else {
                                    /* andi  $v0, $s2, 0x8       */ ctx.V0 = (uint)(ctx.S2 & 0x00000008);
                                    /* sb    $s0, 0xe($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x0000000E), (byte)ctx.S0);
                                    /* addiu $s0, $s0, 0xffff    */ ctx.S0 = (uint)(ctx.S0 - 0x00000001);
                                    // Below zero the index wraps to count-1, so with 5 choices
                                    // index 0 becomes 4. The offset of -12 written with it makes
                                    // func_8001D7C0 start the new choice at x minus half the
                                    // width, at level 0.
                                    if ((int)ctx.S0 >= 0) {
                                        /* addiu $s3, $zero, 0xfffd  */ ctx.S3 = 0xFFFFFFFD;
                                    } else {
                                        /* addiu $s3, $zero, 0xfffd  */ ctx.S3 = 0xFFFFFFFD;
                                        /* lb    $v0, 0x8($s1)       */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000008));
                                        /* addiu $s0, $v0, 0xffff    */ ctx.S0 = (uint)(ctx.V0 - 0x00000001);
                                    }
                                    /* addiu $a0, $zero, 0x4     */ ctx.A0 = 0x00000004;
                                    /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
                                    /* sll   $a2, $s0, 24        */ ctx.A2 = (uint)(ctx.S0 << 24);
                                    /* sra   $a2, $a2, 24        */ ctx.A2 = (uint)((int)ctx.A2 >> 24);
                                    /* lw    $v0, 0x14($s1)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S1 + 0x00000014));
                                    /* addiu $v1, $zero, 0xfff4  */ ctx.V1 = 0xFFFFFFF4;
                                    /* sh    $v1, 0xc($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000C), (ushort)ctx.V1);
                                    /* sb    $s0, 0x9($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x00000009), (byte)ctx.S0);
                                    /* jalr  $v0                 */ ctx.RA = 0x8001D6E0;
                                    // +0xc and +0x9 are written before the callback, so code 4
                                    // finds the new index already in the record.
                                    Dispatcher.Call(ctx, mem, ctx.V0);
                                    /* andi  $v0, $s2, 0x8       */ ctx.V0 = (uint)(ctx.S2 & 0x00000008);
                                }
                                // When both bits are set, byte +0xe gets the index left by the
                                // bit-4 step, not the index at entry.
                                if (ctx.V0 != 0x00000000) {
                                    /* addu  $v0, $zero, $s3     */ ctx.V0 = ctx.S3;
                                    /* lb    $v0, 0x8($s1)       */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S1 + 0x00000008));
                                    /* sb    $s0, 0xe($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x0000000E), (byte)ctx.S0);
                                    /* addiu $s0, $s0, 0x1       */ ctx.S0 = (uint)(ctx.S0 + 0x00000001);
                                    /* slt   $v0, $s0, $v0       */ ctx.V0 = (uint)(((int)ctx.S0 < (int)ctx.V0) ? 1 : 0);
                                    // At the count the index wraps to 0, so with 5 choices index 4
                                    // becomes 0. The offset here is +12, the mirror of the
                                    // backward move.
                                    if (ctx.V0 != 0x00000000) {
                                        /* addiu $s3, $zero, 0xfffd  */ ctx.S3 = 0xFFFFFFFD;
                                    } else {
                                        /* addiu $s3, $zero, 0xfffd  */ ctx.S3 = 0xFFFFFFFD;
                                        /* addu  $s0, $zero, $zero   */ ctx.S0 = 0x00000000;
                                    }
                                    /* addiu $a0, $zero, 0x4     */ ctx.A0 = 0x00000004;
                                    /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
                                    /* sll   $a2, $s0, 24        */ ctx.A2 = (uint)(ctx.S0 << 24);
                                    /* sra   $a2, $a2, 24        */ ctx.A2 = (uint)((int)ctx.A2 >> 24);
                                    /* lw    $v0, 0x14($s1)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S1 + 0x00000014));
                                    /* addiu $v1, $zero, 0xc     */ ctx.V1 = 0x0000000C;
                                    /* sh    $v1, 0xc($s1)       */ mem.WriteU16((uint)(ctx.S1 + 0x0000000C), (ushort)ctx.V1);
                                    /* sb    $s0, 0x9($s1)       */ mem.WriteU8((uint)(ctx.S1 + 0x00000009), (byte)ctx.S0);
                                    /* jalr  $v0                 */ ctx.RA = 0x8001D72C;
                                    Dispatcher.Call(ctx, mem, ctx.V0);
                                }
                            }
                            /* addu  $v0, $zero, $s3     */ ctx.V0 = ctx.S3;
                        }
                    }
                }
            }
        }
        /* lw    $ra, 0x40($sp)      */ ctx.RA = mem.ReadU32((uint)(ctx.SP + 0x00000040));
        /* lw    $s5, 0x3c($sp)      */ ctx.S5 = mem.ReadU32((uint)(ctx.SP + 0x0000003C));
        /* lw    $s4, 0x38($sp)      */ ctx.S4 = mem.ReadU32((uint)(ctx.SP + 0x00000038));
        /* lw    $s3, 0x34($sp)      */ ctx.S3 = mem.ReadU32((uint)(ctx.SP + 0x00000034));
        /* lw    $s2, 0x30($sp)      */ ctx.S2 = mem.ReadU32((uint)(ctx.SP + 0x00000030));
        /* lw    $s1, 0x2c($sp)      */ ctx.S1 = mem.ReadU32((uint)(ctx.SP + 0x0000002C));
        /* lw    $s0, 0x28($sp)      */ ctx.S0 = mem.ReadU32((uint)(ctx.SP + 0x00000028));
        /* addiu $sp, $sp, 0x48      */ ctx.SP = (uint)(ctx.SP + 0x00000048);
    }

    // func_8001D754
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D754(CpuContext ctx, IMemory mem) {
        /* lh    $a1, 0xa($a0)       */ ctx.A1 = (uint)(short)mem.ReadU16((uint)(ctx.A0 + 0x0000000A));
        /* slti  $v0, $a1, 0xffff    */ ctx.V0 = (uint)(((int)ctx.A1 < -1) ? 1 : 0);
        // Returns in V0 a level from 0 to 128, taken from the signed halfword at A0+0xa. Below -1
        // it is (-a-1)*8, so a=-17 gives 128 and a=-2 gives 8. For -1 and 0 it is 0. From 1 to 11
        // it is a*128/12 truncated, so a=11 gives 117. From 12 upward it is 128.
        if (ctx.V0 == 0x00000000) {
            /* addu  $v1, $zero, $zero   */ ctx.V1 = 0x00000000;
        } else {
            /* addu  $v1, $zero, $zero   */ ctx.V1 = 0x00000000;
            /* nor   $v0, $zero, $a1     */ ctx.V0 = ~(0x00000000u | ctx.A1);
            /* sll   $v0, $v0, 7         */ ctx.V0 = (uint)(ctx.V0 << 7);
            // ~a equals -a-1, and shifting left 7 then right 4 multiplies by 8. Adding 15 before
            // the shift makes a negative product round toward zero.
            if ((int)ctx.V0 >= 0) {
                /* sra   $v1, $v0, 4         */ ctx.V1 = (uint)((int)ctx.V0 >> 4);
            } else {
                /* sra   $v1, $v0, 4         */ ctx.V1 = (uint)((int)ctx.V0 >> 4);
                /* addiu $v0, $v0, 0xf       */ ctx.V0 = (uint)(ctx.V0 + 0x0000000F);
                /* sra   $v1, $v0, 4         */ ctx.V1 = (uint)((int)ctx.V0 >> 4);
            }
        }
        /* lh    $a0, 0xa($a0)       */ ctx.A0 = (uint)(short)mem.ReadU16((uint)(ctx.A0 + 0x0000000A));
        // The counter is read again here. For 0 and below, the result from the block above stands.
        if ((int)ctx.A0 <= 0) {
            /* slti  $v0, $a0, 0xc       */ ctx.V0 = (uint)(((int)ctx.A0 < 0x0000000C) ? 1 : 0);
        } else {
            /* slti  $v0, $a0, 0xc       */ ctx.V0 = (uint)(((int)ctx.A0 < 0x0000000C) ? 1 : 0);
            // Multiplying by 0x2AAAAAAB and keeping the high word divides by 6. The shift right by
            // 1 makes that a divide by 12, and subtracting the sign bit rounds toward zero. With
            // a=6 this gives 768/12 = 64.
            if (ctx.V0 == 0x00000000) {
                /* addiu $v1, $zero, 0x80    */ ctx.V1 = 0x00000080;
            } else {
                /* addiu $v1, $zero, 0x80    */ ctx.V1 = 0x00000080;
                /* lui   $v1, 0x2aaa         */ ctx.V1 = 0x2AAA0000;
                /* ori   $v1, $v1, 0xaaab    */ ctx.V1 = (uint)(ctx.V1 | 0x0000AAAB);
                /* sll   $v0, $a0, 7         */ ctx.V0 = (uint)(ctx.A0 << 7);
                /* mult  $v0, $v1            */ { long res = (long)(int)ctx.V0 * (long)(int)ctx.V1; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
                /* sra   $v0, $v0, 31        */ ctx.V0 = (uint)((int)ctx.V0 >> 31);
                /* mfhi  $a2                 */ ctx.A2 = ctx.HI;
                /* sra   $v1, $a2, 1         */ ctx.V1 = (uint)((int)ctx.A2 >> 1);
                /* subu  $v1, $v1, $v0       */ ctx.V1 = (uint)(ctx.V1 - ctx.V0);
            }
        }
        /* addu  $v0, $zero, $v1     */ ctx.V0 = ctx.V1;
    }

    // func_8001D7C0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D7C0(CpuContext ctx, IMemory mem) {
        /* addiu $sp, $sp, 0xff98    */ ctx.SP = (uint)(ctx.SP - 0x00000068);
        /* sw    $s3, 0x4c($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x0000004C), ctx.S3);
        /* addu  $s3, $zero, $a0     */ ctx.S3 = ctx.A0;
        /* sw    $ra, 0x60($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000060), ctx.RA);
        /* sw    $s7, 0x5c($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x0000005C), ctx.S7);
        /* sw    $s6, 0x58($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000058), ctx.S6);
        /* sw    $s5, 0x54($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000054), ctx.S5);
        /* sw    $s4, 0x50($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000050), ctx.S4);
        /* sw    $s2, 0x48($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000048), ctx.S2);
        /* sw    $s1, 0x44($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000044), ctx.S1);
        /* sw    $s0, 0x40($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000040), ctx.S0);
        /* lh    $s7, 0x0($s3)       */ ctx.S7 = (uint)(short)mem.ReadU16(ctx.S3);
        /* lh    $s5, 0x2($s3)       */ ctx.S5 = (uint)(short)mem.ReadU16((uint)(ctx.S3 + 0x00000002));
        /* addu  $s6, $zero, $a1     */ ctx.S6 = ctx.A1;
        /* sw    $s3, 0x20($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000020), ctx.S3);
        /* sw    $s6, 0x28($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000028), ctx.S6);
        /* sh    $s5, 0x2e($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x0000002E), (ushort)ctx.S5);
        /* lh    $v1, 0xa($s3)       */ ctx.V1 = (uint)(short)mem.ReadU16((uint)(ctx.S3 + 0x0000000A));
        // Draws the menu whose record is at A0 into A1. The argument block for the callback at
        // record +0x14 is built at sp+0x20: +0 holds the record, +8 holds A1, +0xc holds x, +0xe
        // holds y from record +2, and +0x10 holds the level. Every choice is drawn with code 1 and
        // this block.
        if ((int)ctx.V1 < 0) {
            /* addiu $s4, $v1, 0xfff4    */ ctx.S4 = (uint)(ctx.V1 - 0x0000000C);
            /* slti  $v0, $v1, 0xffff    */ ctx.V0 = (uint)(((int)ctx.V1 < -1) ? 1 : 0);
            // At -1 nothing is drawn. Below -1, only the current choice is drawn, at x, with the
            // level func_8001D754 gives, so a=-9 gives 64.
            if (ctx.V0 == 0x00000000) {
                /* nor   $v0, $zero, $v1     */ ctx.V0 = ~(0x00000000u | ctx.V1);
            } else {
                /* nor   $v0, $zero, $v1     */ ctx.V0 = ~(0x00000000u | ctx.V1);
                /* sll   $v0, $v0, 7         */ ctx.V0 = (uint)(ctx.V0 << 7);
                if ((int)ctx.V0 >= 0) {
                    /* sra   $s0, $v0, 4         */ ctx.S0 = (uint)((int)ctx.V0 >> 4);
                } else {
                    /* sra   $s0, $v0, 4         */ ctx.S0 = (uint)((int)ctx.V0 >> 4);
                    /* addiu $v0, $v0, 0xf       */ ctx.V0 = (uint)(ctx.V0 + 0x0000000F);
                    /* sra   $s0, $v0, 4         */ ctx.S0 = (uint)((int)ctx.V0 >> 4);
                }
                /* addiu $a0, $zero, 0x1     */ ctx.A0 = 0x00000001;
                /* sh    $s7, 0x2c($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x0000002C), (ushort)ctx.S7);
                /* sh    $s0, 0x30($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x00000030), (ushort)ctx.S0);
                /* lb    $a2, 0x9($s3)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S3 + 0x00000009));
                /* lw    $v0, 0x14($s3)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S3 + 0x00000014));
                /* addiu $a1, $sp, 0x20      */ ctx.A1 = (uint)(ctx.SP + 0x00000020);
                /* jalr  $v0                 */ ctx.RA = 0x8001D9DC;
                Dispatcher.Call(ctx, mem, ctx.V0);
            }
        } else {
            /* addiu $s4, $v1, 0xfff4    */ ctx.S4 = (uint)(ctx.V1 - 0x0000000C);
            if ((int)ctx.S4 >= 0) {
                /* lb    $v0, 0xf($s3)       */ ctx.V0 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S3 + 0x0000000F));
                /* andi  $v0, $v0, 0x1       */ ctx.V0 = (uint)(ctx.V0 & 0x00000001);
                // Bit 0 of byte +0xf is set by func_8001D4F4 only under these conditions: A1 was
                // non-null, +0x10 was zero, no 0x500 or 0xA00 bit was set, and there were at least
                // two choices.
                if (ctx.V0 == 0x00000000) {
                    /* addiu $s0, $sp, 0x38      */ ctx.S0 = (uint)(ctx.SP + 0x00000038);
                } else {
                    /* addiu $s0, $sp, 0x38      */ ctx.S0 = (uint)(ctx.SP + 0x00000038);
                    /* addu  $a0, $zero, $s0     */ ctx.A0 = ctx.S0;
                    /* addu  $a1, $zero, $s6     */ ctx.A1 = ctx.S6;
                    /* addu  $a3, $zero, $s5     */ ctx.A3 = ctx.S5;
                    /* addiu $v0, $zero, 0x6     */ ctx.V0 = 0x00000006;
                    /* lhu   $v1, 0x4($s3)       */ ctx.V1 = (uint)mem.ReadU16((uint)(ctx.S3 + 0x00000004));
                    /* addiu $s1, $zero, 0xa     */ ctx.S1 = 0x0000000A;
                    /* sw    $v0, 0x10($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000010), ctx.V0);
                    /* sw    $s1, 0x14($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000014), ctx.S1);
                    /* sw    $s4, 0x18($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000018), ctx.S4);
                    /* sll   $v1, $v1, 16        */ ctx.V1 = (uint)(ctx.V1 << 16);
                    /* sra   $v1, $v1, 17        */ ctx.V1 = (uint)((int)ctx.V1 >> 17);
                    /* addiu $s2, $v1, 0x8       */ ctx.S2 = (uint)(ctx.V1 + 0x00000008);
                    /* addu  $a2, $s7, $s2       */ ctx.A2 = (uint)(ctx.S7 + ctx.S2);
                    /* addu  $a2, $a2, $v0       */ ctx.A2 = (uint)(ctx.A2 + ctx.V0);
                    /* jal   0x8006ba48          */ ctx.RA = 0x8001D898;
                    // Both calls share scratch space at sp+0x38, the y value and 10, and take a-12
                    // (0..44) as the third stack argument. They mirror each other about x: the
                    // offset is half the signed width (arithmetic shift, so odd widths round down)
                    // plus 8, then ±6. The first stack argument is +6 on one side and -6 on the
                    // other. Width 40 gives x+34 and x-34.
                    Dispatcher.Call(ctx, mem, 0x8006BA48);
                    /* addu  $a0, $zero, $s0     */ ctx.A0 = ctx.S0;
                    /* addu  $a1, $zero, $s6     */ ctx.A1 = ctx.S6;
                    /* subu  $a2, $s7, $s2       */ ctx.A2 = (uint)(ctx.S7 - ctx.S2);
                    /* addiu $a2, $a2, 0xfffa    */ ctx.A2 = (uint)(ctx.A2 - 0x00000006);
                    /* addu  $a3, $zero, $s5     */ ctx.A3 = ctx.S5;
                    /* addiu $v0, $zero, 0xfffa  */ ctx.V0 = 0xFFFFFFFA;
                    /* sw    $v0, 0x10($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000010), ctx.V0);
                    /* sw    $s1, 0x14($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000014), ctx.S1);
                    /* sw    $s4, 0x18($sp)      */ mem.WriteU32((uint)(ctx.SP + 0x00000018), ctx.S4);
                    /* jal   0x8006ba48          */ ctx.RA = 0x8001D8C0;
                    Dispatcher.Call(ctx, mem, 0x8006BA48);
                    /* addu  $a0, $zero, $s6     */ ctx.A0 = ctx.S6;
                    /* addiu $a1, $zero, 0x20    */ ctx.A1 = 0x00000020;
                    /* jal   0x8007da44          */ ctx.RA = 0x8001D8CC;
                    Dispatcher.Call(ctx, mem, 0x8007DA44);
                }
            }
            /* lh    $a0, 0xa($s3)       */ ctx.A0 = (uint)(short)mem.ReadU16((uint)(ctx.S3 + 0x0000000A));
            /* slti  $v0, $a0, 0xc       */ ctx.V0 = (uint)(((int)ctx.A0 < 0x0000000C) ? 1 : 0);
            // This matches func_8001D754 for a >= 0: 128 from 12 upward, otherwise a*128/12, so
            // a=0 gives 0.
            if (ctx.V0 == 0x00000000) {
                /* addiu $s0, $zero, 0x80    */ ctx.S0 = 0x00000080;
            } else {
                /* addiu $s0, $zero, 0x80    */ ctx.S0 = 0x00000080;
                /* lui   $v1, 0x2aaa         */ ctx.V1 = 0x2AAA0000;
                /* ori   $v1, $v1, 0xaaab    */ ctx.V1 = (uint)(ctx.V1 | 0x0000AAAB);
                /* sll   $v0, $a0, 7         */ ctx.V0 = (uint)(ctx.A0 << 7);
                /* mult  $v0, $v1            */ { long res = (long)(int)ctx.V0 * (long)(int)ctx.V1; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
                /* sra   $v0, $v0, 31        */ ctx.V0 = (uint)((int)ctx.V0 >> 31);
                /* mfhi  $t0                 */ ctx.T0 = ctx.HI;
                /* sra   $v1, $t0, 1         */ ctx.V1 = (uint)((int)ctx.T0 >> 1);
                /* subu  $s0, $v1, $v0       */ ctx.S0 = (uint)(ctx.V1 - ctx.V0);
            }
            /* lh    $a2, 0x4($s3)       */ ctx.A2 = (uint)(short)mem.ReadU16((uint)(ctx.S3 + 0x00000004));
            /* lh    $v1, 0xc($s3)       */ ctx.V1 = (uint)(short)mem.ReadU16((uint)(ctx.S3 + 0x0000000C));
            /* mult  $a2, $v1            */ { long res = (long)(int)ctx.A2 * (long)(int)ctx.V1; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
            /* mflo  $v0                 */ ctx.V0 = ctx.LO;
            /* lui   $a0, 0x2aaa         */ ctx.A0 = 0x2AAA0000;
            /* ori   $a0, $a0, 0xaaab    */ ctx.A0 = (uint)(ctx.A0 | 0x0000AAAB);
            /* mult  $v0, $a0            */ { long res = (long)(int)ctx.V0 * (long)(int)ctx.A0; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
            /* addu  $a1, $zero, $v1     */ ctx.A1 = ctx.V1;
            /* subu  $a3, $zero, $a2     */ ctx.A3 = (uint)(0x00000000 - ctx.A2);
            /* sra   $v0, $v0, 31        */ ctx.V0 = (uint)((int)ctx.V0 >> 31);
            /* mfhi  $t1                 */ ctx.T1 = ctx.HI;
            /* sra   $v1, $t1, 1         */ ctx.V1 = (uint)((int)ctx.T1 >> 1);
            // S2 is width*offset/12, truncated, so width 40 and offset 6 give 20. After this
            // branch, A1 holds |offset| and A3 holds the width with the sign opposite to the
            // offset's (zero counts as positive).
            if ((int)ctx.A1 >= 0) {
                /* subu  $s2, $v1, $v0       */ ctx.S2 = (uint)(ctx.V1 - ctx.V0);
            } else {
                /* subu  $s2, $v1, $v0       */ ctx.S2 = (uint)(ctx.V1 - ctx.V0);
                /* subu  $a1, $zero, $a1     */ ctx.A1 = (uint)(0x00000000 - ctx.A1);
                /* addu  $a3, $zero, $a2     */ ctx.A3 = ctx.A2;
            }
            /* addiu $v0, $zero, 0xc     */ ctx.V0 = 0x0000000C;
            /* subu  $a1, $v0, $a1       */ ctx.A1 = (uint)(ctx.V0 - ctx.A1);
            /* mult  $s0, $a1            */ { long res = (long)(int)ctx.S0 * (long)(int)ctx.A1; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
            /* mflo  $v0                 */ ctx.V0 = ctx.LO;
            /* mult  $v0, $a0            */ { long res = (long)(int)ctx.V0 * (long)(int)ctx.A0; ctx.LO = (uint)res; ctx.HI = (uint)(res >> 32); }
            /* sra   $v0, $v0, 31        */ ctx.V0 = (uint)((int)ctx.V0 >> 31);
            /* mfhi  $v1                 */ ctx.V1 = ctx.HI;
            /* sra   $a0, $v1, 1         */ ctx.A0 = (uint)((int)ctx.V1 >> 1);
            /* lb    $v1, 0xe($s3)       */ ctx.V1 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S3 + 0x0000000E));
            // The level is scaled by (12-|offset|)/12. A fresh move (offset ±12) starts the
            // current choice at 0, and it reaches the full level once the offset settles. The
            // previous choice in byte +0xe is drawn at x+S2 plus A3 with level 128 minus that
            // scaled level. Width 40 and offset 12 put it at x with 128. Offset 6 puts it at x-20
            // with 64.
            if ((int)ctx.V1 < 0) {
                /* subu  $s0, $a0, $v0       */ ctx.S0 = (uint)(ctx.A0 - ctx.V0);
            } else {
                /* subu  $s0, $a0, $v0       */ ctx.S0 = (uint)(ctx.A0 - ctx.V0);
                /* addiu $a0, $zero, 0x1     */ ctx.A0 = 0x00000001;
                /* addu  $v0, $s7, $s2       */ ctx.V0 = (uint)(ctx.S7 + ctx.S2);
                /* addu  $v0, $v0, $a3       */ ctx.V0 = (uint)(ctx.V0 + ctx.A3);
                /* sh    $v0, 0x2c($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x0000002C), (ushort)ctx.V0);
                /* addiu $v0, $zero, 0x80    */ ctx.V0 = 0x00000080;
                /* subu  $v0, $v0, $s0       */ ctx.V0 = (uint)(ctx.V0 - ctx.S0);
                /* sh    $v0, 0x30($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x00000030), (ushort)ctx.V0);
                /* lb    $a2, 0xe($s3)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S3 + 0x0000000E));
                /* lw    $v0, 0x14($s3)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S3 + 0x00000014));
                /* addiu $a1, $sp, 0x20      */ ctx.A1 = (uint)(ctx.SP + 0x00000020);
                /* jalr  $v0                 */ ctx.RA = 0x8001D9AC;
                Dispatcher.Call(ctx, mem, ctx.V0);
            }
            /* addiu $a0, $zero, 0x1     */ ctx.A0 = 0x00000001;
            /* srl   $v0, $s2, 31        */ ctx.V0 = (uint)(ctx.S2 >> 31);
            /* addu  $v0, $s2, $v0       */ ctx.V0 = (uint)(ctx.S2 + ctx.V0);
            /* srav  $v0, $v0, $a0       */ ctx.V0 = (uint)((int)ctx.V0 >> ((int)ctx.A0 & 31));
            /* addu  $v0, $s7, $v0       */ ctx.V0 = (uint)(ctx.S7 + ctx.V0);
            /* sh    $v0, 0x2c($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x0000002C), (ushort)ctx.V0);
            /* sh    $s0, 0x30($sp)      */ mem.WriteU16((uint)(ctx.SP + 0x00000030), (ushort)ctx.S0);
            /* lb    $a2, 0x9($s3)       */ ctx.A2 = (uint)(sbyte)mem.ReadU8((uint)(ctx.S3 + 0x00000009));
            /* lw    $v0, 0x14($s3)      */ ctx.V0 = mem.ReadU32((uint)(ctx.S3 + 0x00000014));
            /* addiu $a1, $sp, 0x20      */ ctx.A1 = (uint)(ctx.SP + 0x00000020);
            /* jalr  $v0                 */ ctx.RA = 0x8001D9DC;
            // The current choice goes at x + S2/2. The added sign bit makes the halving round
            // toward zero, so S2=-40 gives x-20 and S2=40 gives x+20.
            Dispatcher.Call(ctx, mem, ctx.V0);
        }
        /* lw    $ra, 0x60($sp)      */ ctx.RA = mem.ReadU32((uint)(ctx.SP + 0x00000060));
        /* lw    $s7, 0x5c($sp)      */ ctx.S7 = mem.ReadU32((uint)(ctx.SP + 0x0000005C));
        /* lw    $s6, 0x58($sp)      */ ctx.S6 = mem.ReadU32((uint)(ctx.SP + 0x00000058));
        /* lw    $s5, 0x54($sp)      */ ctx.S5 = mem.ReadU32((uint)(ctx.SP + 0x00000054));
        /* lw    $s4, 0x50($sp)      */ ctx.S4 = mem.ReadU32((uint)(ctx.SP + 0x00000050));
        /* lw    $s3, 0x4c($sp)      */ ctx.S3 = mem.ReadU32((uint)(ctx.SP + 0x0000004C));
        /* lw    $s2, 0x48($sp)      */ ctx.S2 = mem.ReadU32((uint)(ctx.SP + 0x00000048));
        /* lw    $s1, 0x44($sp)      */ ctx.S1 = mem.ReadU32((uint)(ctx.SP + 0x00000044));
        /* lw    $s0, 0x40($sp)      */ ctx.S0 = mem.ReadU32((uint)(ctx.SP + 0x00000040));
        /* addiu $sp, $sp, 0x68      */ ctx.SP = (uint)(ctx.SP + 0x00000068);
    }

    // func_8001DA08
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DA08(CpuContext ctx, IMemory mem) {
        /* addiu $sp, $sp, 0xc2a0    */ ctx.SP = (uint)(ctx.SP - 0x00003D60);
        /* lui   $a0, 0x8002         */ ctx.A0 = 0x80020000;
        /* addiu $a0, $a0, 0x2d80    */ ctx.A0 = (uint)(ctx.A0 + 0x00002D80);
        /* sw    $ra, 0x3d58($sp)    */ mem.WriteU32((uint)(ctx.SP + 0x00003D58), ctx.RA);
        /* addiu $a1, $sp, 0x10      */ ctx.A1 = (uint)(ctx.SP + 0x00000010);
        /* jal   0x80082fac          */ ctx.RA = 0x8001DA20;
        // Fills a stack buffer at sp+0x10 through 0x80082FAC, passing 0x80022D80. It then copies
        // one 1961-byte record from that buffer to 0x801EF6B0. The unsigned byte at 0x801C98E0
        // picks the record. The buffer runs up to the saved RA at sp+0x3D58, which is 0x3D48 =
        // 15688 bytes, exactly 8 records.
        Dispatcher.Call(ctx, mem, 0x80082FAC);
        /* lui   $a0, 0x801f         */ ctx.A0 = 0x801F0000;
        /* lui   $v0, 0x801d         */ ctx.V0 = 0x801D0000;
        /* lbu   $v1, 0x98e0($v0)    */ ctx.V1 = (uint)mem.ReadU8((uint)(ctx.V0 - 0x00006720));
        /* addiu $a0, $a0, 0xf6b0    */ ctx.A0 = (uint)(ctx.A0 - 0x00000950);
        /* sll   $v0, $v1, 4         */ ctx.V0 = (uint)(ctx.V1 << 4);
        /* subu  $v0, $v0, $v1       */ ctx.V0 = (uint)(ctx.V0 - ctx.V1);
        /* sll   $v0, $v0, 2         */ ctx.V0 = (uint)(ctx.V0 << 2);
        /* addu  $v0, $v0, $v1       */ ctx.V0 = (uint)(ctx.V0 + ctx.V1);
        /* sll   $v0, $v0, 2         */ ctx.V0 = (uint)(ctx.V0 << 2);
        /* addu  $v0, $v0, $v1       */ ctx.V0 = (uint)(ctx.V0 + ctx.V1);
        /* sll   $v0, $v0, 3         */ ctx.V0 = (uint)(ctx.V0 << 3);
        /* addu  $v0, $v0, $v1       */ ctx.V0 = (uint)(ctx.V0 + ctx.V1);
        /* addiu $v1, $sp, 0x10      */ ctx.V1 = (uint)(ctx.SP + 0x00000010);
        /* addu  $v1, $v1, $v0       */ ctx.V1 = (uint)(ctx.V1 + ctx.V0);
        /* or    $v0, $v1, $a0       */ ctx.V0 = (uint)(ctx.V1 | ctx.A0);
        /* andi  $v0, $v0, 0x3       */ ctx.V0 = (uint)(ctx.V0 & 0x00000003);
        // The shifts and adds build index*1961 through 15, 61, 245, 1960 and 1961, so index 3
        // gives offset 5883. The word loop needs source and destination both 4-byte aligned. Since
        // 1961 is odd, index*1961 is a multiple of 4 only when the index is, so every other index
        // takes the left/right path.
        if (ctx.V0 == 0x00000000) {
            /* addiu $v0, $v1, 0x7a0     */ ctx.V0 = (uint)(ctx.V1 + 0x000007A0);
            // Copies 0x7A0 bytes as 122 chunks of 16. The end test comes before the destination
            // advances, so the advance after the loop keeps both pointers in step. The 9-byte tail
            // after the loop (two words and a byte) brings the total to 0x7A0 + 9 = 1961.
            while (true) {
                /* lw    $a2, 0x0($v1)       */ ctx.A2 = mem.ReadU32(ctx.V1);
                /* lw    $a3, 0x4($v1)       */ ctx.A3 = mem.ReadU32(ctx.V1 + 4);
                /* lw    $t0, 0x8($v1)       */ ctx.T0 = mem.ReadU32(ctx.V1 + 8);
                /* lw    $t1, 0xc($v1)       */ ctx.T1 = mem.ReadU32(ctx.V1 + 12);
                /* sw    $a2, 0x0($a0)       */ mem.WriteU32(ctx.A0, ctx.A2);
                /* sw    $a3, 0x4($a0)       */ mem.WriteU32(ctx.A0 + 4, ctx.A3);
                /* sw    $t0, 0x8($a0)       */ mem.WriteU32(ctx.A0 + 8, ctx.T0);
                /* sw    $t1, 0xc($a0)       */ mem.WriteU32(ctx.A0 + 12, ctx.T1);
                /* addiu $v1, $v1, 0x10      */ ctx.V1 = (uint)(ctx.V1 + 0x10);
                if (ctx.V1 == ctx.V0) {
                    break;
                }
                /* addiu $a0, $a0, 0x10      */ ctx.A0 = ctx.A0 + 16;
                // Runs after every chunk except the last, so 121 times per record.
                Irq.Poll(ctx, mem);
            }
            /* addiu $a0, $a0, 0x10      */ ctx.A0 = ctx.A0 + 16;
        } else {
            /* addiu $v0, $v1, 0x7a0     */ ctx.V0 = (uint)(ctx.V1 + 0x000007A0);
            // Same 122 chunks, but using left/right word halves, which works for any alignment of
            // either pointer. The tail after both loops always uses this form.
            while (true) {
                /* lwl   $a2, 0x3($v1)       */ ctx.A2 = mem.ReadWordLeft(ctx.A2, ctx.V1 + 3);
                /* lwr   $a2, 0x0($v1)       */ ctx.A2 = mem.ReadWordRight(ctx.A2, ctx.V1);
                /* lwl   $a3, 0x7($v1)       */ ctx.A3 = mem.ReadWordLeft(ctx.A3, ctx.V1 + 7);
                /* lwr   $a3, 0x4($v1)       */ ctx.A3 = mem.ReadWordRight(ctx.A3, ctx.V1 + 4);
                /* lwl   $t0, 0xb($v1)       */ ctx.T0 = mem.ReadWordLeft(ctx.T0, ctx.V1 + 11);
                /* lwr   $t0, 0x8($v1)       */ ctx.T0 = mem.ReadWordRight(ctx.T0, ctx.V1 + 8);
                /* lwl   $t1, 0xf($v1)       */ ctx.T1 = mem.ReadWordLeft(ctx.T1, ctx.V1 + 15);
                /* lwr   $t1, 0xc($v1)       */ ctx.T1 = mem.ReadWordRight(ctx.T1, ctx.V1 + 12);
                /* swl   $a2, 0x3($a0)       */ mem.WriteWordLeft(ctx.A0 + 3, ctx.A2);
                /* swr   $a2, 0x0($a0)       */ mem.WriteWordRight(ctx.A0, ctx.A2);
                /* swl   $a3, 0x7($a0)       */ mem.WriteWordLeft(ctx.A0 + 7, ctx.A3);
                /* swr   $a3, 0x4($a0)       */ mem.WriteWordRight(ctx.A0 + 4, ctx.A3);
                /* swl   $t0, 0xb($a0)       */ mem.WriteWordLeft(ctx.A0 + 11, ctx.T0);
                /* swr   $t0, 0x8($a0)       */ mem.WriteWordRight(ctx.A0 + 8, ctx.T0);
                /* swl   $t1, 0xf($a0)       */ mem.WriteWordLeft(ctx.A0 + 15, ctx.T1);
                /* swr   $t1, 0xc($a0)       */ mem.WriteWordRight(ctx.A0 + 12, ctx.T1);
                /* addiu $v1, $v1, 0x10      */ ctx.V1 = (uint)(ctx.V1 + 0x10);
                if (ctx.V1 == ctx.V0) {
                    break;
                }
                /* addiu $a0, $a0, 0x10      */ ctx.A0 = ctx.A0 + 16;
                Irq.Poll(ctx, mem);
            }
            /* addiu $a0, $a0, 0x10      */ ctx.A0 = ctx.A0 + 16;
        }
        /* lwl   $a2, 0x3($v1)       */ ctx.A2 = mem.ReadWordLeft(ctx.A2, ctx.V1 + 3);
        /* lwr   $a2, 0x0($v1)       */ ctx.A2 = mem.ReadWordRight(ctx.A2, ctx.V1);
        /* lwl   $a3, 0x7($v1)       */ ctx.A3 = mem.ReadWordLeft(ctx.A3, ctx.V1 + 7);
        /* lwr   $a3, 0x4($v1)       */ ctx.A3 = mem.ReadWordRight(ctx.A3, ctx.V1 + 4);
        /* lb    $t0, 0x8($v1)       */ ctx.T0 = (uint)(sbyte)mem.ReadU8(ctx.V1 + 8);
        /* swl   $a2, 0x3($a0)       */ mem.WriteWordLeft(ctx.A0 + 3, ctx.A2);
        /* swr   $a2, 0x0($a0)       */ mem.WriteWordRight(ctx.A0, ctx.A2);
        /* swl   $a3, 0x7($a0)       */ mem.WriteWordLeft(ctx.A0 + 7, ctx.A3);
        /* swr   $a3, 0x4($a0)       */ mem.WriteWordRight(ctx.A0 + 4, ctx.A3);
        /* sb    $t0, 0x8($a0)       */ mem.WriteU8(ctx.A0 + 8, (byte)ctx.T0);
        /* lw    $ra, 0x3d58($sp)    */ ctx.RA = mem.ReadU32((uint)(ctx.SP + 0x00003D58));
        /* addiu $sp, $sp, 0x3d60    */ ctx.SP = (uint)(ctx.SP + 0x00003D60);
    }

    // func_8001DB20
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DB20(CpuContext c, IMemory m) {
        /* lui   $v0, 0x800b         */ c.V0 = 0x800B0000;
        /* lw    $v0, 0x8d68($v0)    */ c.V0 = m.ReadU32(c.V0 - 0x00007298);
        /* addiu $sp, $sp, 0xffe8    */ c.SP = c.SP - 0x00000018;
        /* sw    $ra, 0x10($sp)      */ m.WriteU32(c.SP + 0x00000010, c.RA);
        /* lw    $v1, 0x1c4($v0)     */ c.V1 = m.ReadU32(c.V0 + 0x000001C4);
        /* addiu $v0, $zero, 0x14    */ c.V0 = (uint)(0 + 0x00000014);
        /* sw    $a0, 0x18($v1)      */ m.WriteU32(c.V1 + 0x00000018, c.A0);
        /* addiu $a0, $zero, 0x7     */ c.A0 = (uint)(0 + 0x00000007);
        /* sw    $v0, 0x14($v1)      */ m.WriteU32(c.V1 + 0x00000014, c.V0);
        /* jal   0x80012414          */ c.RA = 0x8001DB48;
        // Arms a countdown in the record found at +0x1C4 of the structure whose address is stored
        // at 0x800A8D68. A0 goes to +0x18 and 20 goes to +0x14, then 0x80012414 is called with 7.
        // The value at +0x18 decides what func_8001DB58 does when the count runs out.
        Dispatcher.Call(c, m, 0x80012414);
        /* lw    $ra, 0x10($sp)      */ c.RA = m.ReadU32(c.SP + 0x00000010);
        /* addiu $sp, $sp, 0x18      */ c.SP = c.SP + 0x00000018;
        return;
    }

    // func_8001DB58
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DB58(CpuContext c, IMemory m) {
        /* lui   $v0, 0x800b         */ c.V0 = 0x800B0000;
        /* lw    $a0, 0x8d68($v0)    */ c.A0 = m.ReadU32(c.V0 - 0x00007298);
        /* addiu $sp, $sp, 0xffe8    */ c.SP = c.SP - 0x00000018;
        /* sw    $ra, 0x10($sp)      */ m.WriteU32(c.SP + 0x00000010, c.RA);
        /* lw    $v1, 0x1c4($a0)     */ c.V1 = m.ReadU32(c.A0 + 0x000001C4);
        /* lw    $v0, 0x14($v1)      */ c.V0 = m.ReadU32(c.V1 + 0x00000014);
        // Counts +0x14 down by one per call and returns 0 until it reaches zero. A count at or
        // below zero is left unchanged and also returns 0. After 20 is set, the 20th call fires.
        if ((int)c.V0 <= 0) {
            /* addu  $a1, $zero, $zero   */ c.A1 = 0x00000000;
        } else {
            /* addu  $a1, $zero, $zero   */ c.A1 = 0x00000000;
            /* addiu $v0, $v0, 0xffff    */ c.V0 = c.V0 - 0x00000001;
            if (c.V0 != 0x00000000) {
                /* sw    $v0, 0x14($v1)      */ m.WriteU32(c.V1 + 0x00000014, c.V0);
            } else {
                /* sw    $v0, 0x14($v1)      */ m.WriteU32(c.V1 + 0x00000014, c.V0);
                /* lw    $v1, 0x18($v1)      */ c.V1 = m.ReadU32(c.V1 + 0x00000018);
                /* addiu $v0, $zero, 0x1     */ c.V0 = (uint)(0 + 0x00000001);
                // On firing, a stored +0x18 of exactly 1 returns 4 with no call. Any other value
                // calls 0x800122A0 with the structure pointer from 0x800A8D68 and 0x8004C548, then
                // returns 1. Later calls return 0 because the count stays at zero.
                if (c.V1 == c.V0) {
                    /* addiu $a1, $zero, 0x4     */ c.A1 = (uint)(0 + 0x00000004);
                } else {
                    /* addiu $a1, $zero, 0x4     */ c.A1 = (uint)(0 + 0x00000004);
                    /* lui   $a1, 0x8005         */ c.A1 = 0x80050000;
                    /* addiu $a1, $a1, 0xc548    */ c.A1 = c.A1 - 0x00003AB8;
                    /* jal   0x800122a0          */ c.RA = 0x8001DBA8;
                    Dispatcher.Call(c, m, 0x800122A0);
                    /* addiu $a1, $zero, 0x1     */ c.A1 = (uint)(0 + 0x00000001);
                }
            }
        }
        /* lw    $ra, 0x10($sp)      */ c.RA = m.ReadU32(c.SP + 0x00000010);
        /* addu  $v0, $zero, $a1     */ c.V0 = (uint)(0 + c.A1);
        /* addiu $sp, $sp, 0x18      */ c.SP = c.SP + 0x00000018;
    }

    // func_8001DBBC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DBBC(CpuContext c, IMemory m) {
    }

    // func_8001DBC4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DBC4(CpuContext c, IMemory m) {
        /* lui   $v0, 0x800b         */ c.V0 = 0x800B0000;
        /* lw    $v0, 0x8d68($v0)    */ c.V0 = m.ReadU32(c.V0 - 0x00007298);
        /* addiu $sp, $sp, 0xffe8    */ c.SP = c.SP - 0x00000018;
        /* sw    $ra, 0x10($sp)      */ m.WriteU32(c.SP + 0x00000010, c.RA);
        /* lw    $v1, 0x1c4($v0)     */ c.V1 = m.ReadU32(c.V0 + 0x000001C4);
        /* addiu $v0, $zero, 0x14    */ c.V0 = 20 + 0;
        /* sw    $v0, 0x14($v1)      */ m.WriteU32(c.V1 + 0x00000014, c.V0);
        /* jal   0x80012434          */ c.RA = 0x8001DBE4;
        // Sets the same count at +0x14 to 20 and leaves +0x18 untouched. 0x80012434 gets A0 as
        // passed in.
        Dispatcher.Call(c, m, 0x80012434);
        /* lw    $ra, 0x10($sp)      */ c.RA = m.ReadU32(c.SP + 0x00000010);
        /* addiu $sp, $sp, 0x18      */ c.SP = c.SP + 0x00000018;
        return;
    }

    // func_8001DBF4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DBF4(CpuContext c, IMemory m) {
        /* lui   $v0, 0x800b         */ c.V0 = 0x800B0000;
        /* lw    $v0, 0x8d68($v0)    */ c.V0 = m.ReadU32(c.V0 - 0x00007298);
        /* lw    $a0, 0x1c4($v0)     */ c.A0 = m.ReadU32(c.V0 + 0x000001C4);
        /* lw    $v1, 0x14($a0)      */ c.V1 = m.ReadU32(c.A0 + 0x00000014);
        // Counts the same +0x14 down and returns 4 on the call that reaches zero, otherwise 0. The
        // unsigned compare and shift turn the zero test into 0 or 4. A count at or below zero is
        // not written.
        if ((int)c.V1 <= 0) {
            /* addu  $v0, $zero, $zero   */ c.V0 = 0x00000000;
        } else {
            /* addu  $v0, $zero, $zero   */ c.V0 = 0x00000000;
            /* addiu $v0, $v1, 0xffff    */ c.V0 = c.V1 - 0x00000001;
            /* sw    $v0, 0x14($a0)      */ m.WriteU32(c.A0 + 0x00000014, c.V0);
            /* sltiu $v0, $v0, 0x1       */ c.V0 = (uint)((c.V0 < 0x00000001u) ? 1 : 0);
            /* sll   $v0, $v0, 2         */ c.V0 = (uint)(c.V0 << 2);
        }
    }

    // func_8001DC30
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DC30(CpuContext c, IMemory m) {
    }
}
