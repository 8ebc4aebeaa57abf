/*
 * Walks lists reached through a global pointer table, the word at 0x801D0000-31384. A small index
 * n selects the list pointer at table+4n+8; that list's word 0 is an entry count, followed by
 * 40-byte entries with a threshold word at +20 and a coordinate pair at +4/+8. func_80036160
 * places a value between two consecutive thresholds and interpolates the pair. func_80036340 and
 * func_8003643C keep an object's current entry index in byte +1930, choosing the list by byte
 * +1929 and comparing the object's word +1540 against the thresholds; func_8003643C also yields a
 * 4096-based factor and a 0/1/2 status. The small helpers at the end choose another list index
 * from which table slots are non-zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Locates A2 in the list for index A0 and writes an interpolated coordinate pair to *A3 and
    /// through the pointer in the caller's fifth-argument stack slot, returning V0 = 1. It returns
    /// 0 and writes nothing when the value is below the first entry's +20 threshold or not below
    /// the last entry's.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036160(CpuContext c, IMemory m)
    {
        // A 40-byte frame holds S0-S4 at SP+16..32 and RA at SP+36; every exit goes through L5,
        // which restores them.
        c.SP -= 40;
        m.WriteU32(c.SP + 32, c.S4);
        // S4 keeps the first output pointer across the two calls at the end.
        c.S4 = c.A3;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.S0;
        m.WriteU32(c.SP + 28, c.S3);
        c.V1 = 0x800B_0000u; // lui   $v1,0x800B
        c.V1 -= 27392; //                      addiu $v1,$v1,-27392
        c.A1 = 46388;
        c.V0 = 0x801D_0000u; // lui   $v0,0x801D
        c.A0 <<= 2; //                        sll   $a0,$a0,2
        // Table slot A0*4, then +8, gives the list pointer for index A0.
        c.V0 = m.ReadU32(c.V0 - 31384u); //     lw    $v0,-31384($v0)
        c.V1 += c.A1; //                      addu  $v1,$v1,$a1
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.V0 += c.A0; //                      addu  $v0,$v0,$a0
        c.A0 = m.ReadU32(c.V0 + 8); //          lw    $a0,8($v0)
        c.V0 = m.ReadU32(c.V1 + 16); //         lw    $v0,16($v1)
        c.S1 = c.A0 + 4; //                     addiu $s1,$a0,4
        c.V1 = m.ReadU32(c.V0); //          lw    $v1,0($v0)
        c.A0 = m.ReadU32(c.A0); //            lw    $a0,0($a0)
        // Brings A2 into [period/2, period+period/2) for inputs within one period of the range.
        // With period 1000: 1200 becomes 200, then 1200; -100 becomes 900 and stays; 100 becomes
        // 1100; 700 stays.
        if ((int)c.A2 >= 0)
        {
            c.S3 = c.S0;
        }
        else
        {
            c.S3 = c.S0;
            c.A2 += c.V1; //                    addu  $a2,$a2,$v1
            goto L0;
        }
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0); // slt $v0,$a2,$v1
        if (c.V0 != 0)
        {
            // Adding the sign bit before the arithmetic shift halves toward zero, so a period of
            // 1001 gives 500.
            c.V0 = c.V1 >> 31; //          srl   $v0,$v1,31
            goto L1;
        }

        c.V0 = c.V1 >> 31;
        c.A2 -= c.V1;
        L0:
        c.V0 = c.V1 >> 31;
        L1:
        c.V0 = c.V1 + c.V0; //            addu  $v0,$v1,$v0
        c.V0 = (uint)((int)c.V0 >> 1); // sra   $v0,$v0,1
        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $v0,$a2,$v0
        if (c.V0 != 0)
        {
            c.A2 += c.V1;
        }
        // Below the first entry's threshold the method takes the V0 = 0 exit without writing the
        // outputs.
        c.V0 = m.ReadU32(c.S1 + 20);
        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $v0,$a2,$v0
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            // count*4+count, then *8, gives count*40; minus 20 gives the last entry's +20 word.
            // With count 6 that is S1+220, which is entry 5 at +20.
            c.V0 = c.A0 << 2; //        sll   $v0,$a0,2
            c.V0 += c.A0; //      addu  $v0,$v0,$a0
            c.V0 = c.V0 << 3; //      sll   $v0,$v0,3
            c.V0 += c.S1;
            c.V0 = m.ReadU32(c.V0 - 20);
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0); // slt $v0,$a2,$v0
            if (c.V0 != 0)
            {
                c.V0 = c.A0 - 1; //   addiu  $v0,$a0,-1
                goto L3;
            }

            c.V0 = c.A0 - 1; //   addiu  $v0,$a0,-1
            // At or past the last threshold the method also returns 0 through L5.
            c.V0 = 0;
            goto L5;

            // Builds the 64-bit pair A1:A0 = offset << 12, with A1 holding the sign bits and the
            // top 12 bits of the offset, and passes the segment length sign-extended in A2:A3. An
            // offset of 300 gives A0 = 1228800 and A1 = 0. The call's V0 becomes the weight S3
            // used at L4.
            L2:
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31); // sra  $a1,$v0,31
            c.V0 = c.V1 - c.T0; //     subu  $v0,$v1,$t0
            c.A2 = c.V0; //     addu  $a2,$v0,$zero
            c.A3 = (uint)((int)c.V0 >> 31); // sra  $a3,$v0,31
            c.A1 = c.A1 << 12; //    sll  $a1,$a1,12
            c.V0 = c.A0 >> 20; //     srl  $v0,$a0,20
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 12; // sll  $a0,$a0,12
            c.RA = 0x8003_6260u;
            Dispatcher.Call(c, m, 0x8008_6084u); //      jal  0x80086084
            c.S3 = c.V0; //     addu $s3,$v0,$zero

            goto L4;


            // With count-1 <= 0 the scan is skipped, so S2 = S0 = 0 and S3 = 0, and L4 reads entry
            // 0 twice with weight 0.
            L3:
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.A0 = c.V0; //          addu $a0,$v0,$zero
                c.A3 = 40; // li   $a3,0x28
                c.A1 = c.S1;
                // S2 = i and S0 = i+1; A1 walks entry i, and A3 stays at 40*(i+1) so that A3+S1 is
                // entry i+1. The loop stops at the first i with entry[i].+20 <= A2 <
                // entry[i+1].+20 and goes to L2.
                while (true)
                {
                    c.S2 = c.V1;
                    c.T0 = m.ReadU32(c.A1 + 20); //     lw   $t0,20($a1)
                    c.V0 = (uint)((int)c.A2 < (int)c.T0 ? 1 : 0); // slt  $v0,$a2,$t0
                    if (c.V0 != 0)
                    {
                        c.S0 = c.S2 + 1; //   addiu $s0,$s2,1
                    }
                    else
                    {
                        c.S0 = c.S2 + 1; //   addiu $s0,$s2,1
                        c.V0 = c.A3 + c.S1;
                        c.V1 = m.ReadU32(c.V0 + 20); //      lw   $v1,20($v0)
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0); // slt  $v0,$a2,$v1
                        if (c.V0 != 0)
                        {
                            c.V0 = c.A2 - c.T0;
                            Irq.Poll(c, m);
                            goto L2;
                        }

                        c.V0 = c.A2 - c.T0;
                    }
                    c.A3 += 40; // addiu    $a3,$a3,40
                    c.A1 += 40;  //    addiu        $a1,$a1,40
                    c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0); // slt  $v0,$s0,$a0
                    // Leaving here without a match gives S2 = count-2, S0 = count-1 and an
                    // unchanged S3 of 0, so the pair at L4 is entry count-2's.
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.V1 = c.S0;
                    Irq.Poll(c, m);
                }
                c.V1 = c.S0; //                   addu $v1,$s0,$zero

            }

            L4:
            c.V1 = c.S2 << 2; // sll  $v1,$s2,2
            c.V1 += c.S2; //      addu $v1,$v1,$s2
            c.V1 = c.V1 << 3; //      sll  $v1,$v1,3
            c.V1 += c.S1;
            c.V0 = c.S0 << 2; // sll  $v0,$s0,2
            c.V0 += c.S0; //      addu $v0,$v0,$s0
            c.V0 = c.V0 << 3; //      sll  $v0,$v0,3
            c.V0 += c.S1;

            c.A0 = c.S3; // addu $a0,$s3,$zero
            // S1 and S0 are overwritten only after their last use as addresses. The words at +4
            // and +8 are the pair's two components.
            c.S2 = m.ReadU32(c.V1 + 4); // lw   $s2,4($v1)
            c.A1 = m.ReadU32(c.V0 + 4); // lw   $a1,4($v0)
            c.S1 = m.ReadU32(c.V1 + 8); // lw   $s1,8($v1)
            c.S0 = m.ReadU32(c.V0 + 8); // lw   $s0,8($v0)
            c.A1 -= c.S2; // subu $a1,$a1,$s2
            c.RA = 0x8003_62FCu;
            // Called with the weight in A0 and the +4 difference in A1; its V0 plus entry S2's +4
            // word becomes the first output.
            Dispatcher.Call(c, m, 0x8007_5A5Cu);

            c.A0 = c.S3; //           addu $a0,$s3,$zero
            c.A1 = c.S0 - c.S1; //      subu $a1,$s0,$s1
            c.V0 += c.S2; //      addu $v0,$v0,$s2
            m.WriteU32(c.S4, c.V0); //    sw   $v0,0($s4)
            c.RA = 0x8003_6310u;
            // The same call on the +8 difference. SP+56 is the caller's SP+16, the fifth-argument
            // slot in the MIPS o32 convention, and it holds the second output pointer.
            Dispatcher.Call(c, m, 0x8007_5A5Cu);
            c.A0 = c.V0 + c.S1; //      addu $a0,$v0,$s1
            c.V1 = m.ReadU32(c.SP + 56); // lw   $v1,56($sp)
            c.V0 = 1; // li   $v0,0x1
            m.WriteU32(c.V1, c.A0); //    sw   $a0,0($v1)
        }
        L5:
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// For object A0, stores in byte +1930 the index of the first entry whose +20 word exceeds the
    /// object's word +1540, or the entry count when none does. It then reads the previous entry,
    /// wrapping to the last one, to set byte +1932 and word +1940, and finishes by calling
    /// 0x80035B68 with the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036340(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0; //             addu $s0,$a0,$zero
        c.V1 = 0x801D_0000u; // lui  $v1,0x801D
        c.T0 = c.S0; //            addu $t0,$s0,$zero
        m.WriteU32(c.SP + 20, c.RA);
        // Byte +1929 is the list index into the global pointer table.
        c.V0 = (uint)m.ReadU8(c.S0 + 1929); // lbu  $v0,1929($s0)
        c.V1 = m.ReadU32(c.V1 - 31384u);
        c.A1 = m.ReadU32(c.S0 + 1540); // lw   $a1,1540($s0)
        c.V0 = c.V0 << 2; //      sll  $v0,$v0,2
        c.V1 += c.V0; //      addu $v1,$v1,$v0
        c.V0 = m.ReadU32(c.V1 + 8); // lw   $v0,8($v1)
        c.V1 = 0; //      li   $v1,0x0
        c.A2 = m.ReadU32(c.V0); // lw   $a2,0($v0)
        c.A3 = c.V0 + 4; //         addiu $a3,$v0,4
        if ((int)c.A2 <= 0)
        {
            // The count is the default index. It is stored as a byte, so counts above 255 wrap.
            m.WriteU8(c.S0 + 1930, (byte)c.A2); // sb  $a2,1930($s0)
        }
        else
        {
            m.WriteU8(c.S0 + 1930, (byte)c.A2); // sb  $a2,1930($s0)
            c.A0 = c.A3; //        addu $a0,$a3,$zero
            while (true)
            {
                c.V0 = m.ReadU32(c.A0 + 20); // lw   $v0,20($a0)
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0); // slt   $v0,$a1,$v0
                // A match jumps to L1, which records the index i before continuing at L0.
                if (c.V0 != 0)
                {
                    goto L1;
                }
                c.V1 = c.V1 + 1; //     addiu $v1,$v1,1
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0); // slt $v0,$v1,$a2
                if (c.V0 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + 40; //    addiu $a0,$a0,40
                Irq.Poll(c, m);
            }

            c.A0 = c.A0 + 40; // addiu $a0,$a0,40
        }
        L0:
        c.V0 = (uint)m.ReadU8(c.S0 + 1930); // lbu  $v0,1930($s0)
        c.V0 = c.V0 + c.A2; //    addu $v0,$v0,$a2
        c.A1 = c.V0 - 1; //    addiu $a1,$v0,-1
        c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0); // slt  $v0,$a1,$a2
        if (c.V0 != 0)
        {
            c.V0 = c.A1 << 2; //        sll  $v0,$a1,2
        }
        else
        {
            c.V0 = c.A1 << 2; //        sll  $v0,$a1,2
            c.A1 = c.A1 - c.A2;
            while (true)
            {
                c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0); // slt  $v0,$a1,$a2
                if (c.V0 != 0)
                {
                    break;
                }
                c.A1 -= c.A2;
                Irq.Poll(c, m);
            }

            // Subtracting and then adding A2 leaves A1 unchanged.
            c.A1 = c.A1 - c.A2;
            c.A1 = c.A1 + c.A2; //      addu $a1,$a1,$a2
            c.V0 = c.A1 << 2; //        sll  $v0,$a1,2
        }
        // A1*40 plus the entries base; the entry's first byte becomes byte +1932.
        c.V0 = c.V0 + c.A1; //      addu $v0,$v0,$a1
        c.V0 = c.V0 << 3; //        sll  $v0,$v0,3
        c.V0 = c.V0 + c.A3;
        c.V0 = (uint)m.ReadU8(c.V0); // lbu  $v0,0($v0)
        m.WriteU8(c.S0 + 1932, (byte)c.V0); // sb   $v0,1932($s0)
        c.V0 = c.V0 & 255; //      andi $v0,$v0,0xff
        if (c.V0 != 0)
        {
            goto L2;
        }

        // When that byte is zero, word +1940 is copied from the object's word +836; T0 still holds
        // the object pointer here.
        c.V0 = m.ReadU32(c.T0 + 836); // lw   $v0,836($t0)
        m.WriteU32(c.S0 + 1940, c.V0); //  sw   $v0,1940($s0)
        goto L3;

        L1:
        m.WriteU8(c.S0 + 1930, (byte)c.V1);
        Irq.Poll(c, m);
        goto L0;

        L2:
        c.A0 = c.S0; //         addu  $a0,$s0,$zero
        c.RA = 0x8003_6420u;
        Dispatcher.Call(c, m, 0x8003_5948u); //                jal   0x80035948
        m.WriteU32(c.S0 + 1940, c.V0); // sw    $v0,1940($s0)

        L3:
        c.A0 = c.S0; // addu  $a0,$s0,$zero
        c.RA = 0x8003_642Cu;
        Dispatcher.Call(c, m, 0x8003_5B68u); // jal $func_80035B68
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Updates object A0's entry index, returns a factor in V0 (4096 by default, scaled by
    /// 4096ths), and writes a status of 0, 1 or 2 to *A2. List index 4 returns 4096 at once with
    /// status 0 and no state change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003643C(CpuContext c, IMemory m)
    {
        c.SP -= 48;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0; //                       addu  $s1,$a0,$zero
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2; //                       addu  $s4,$a2,$zero
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 40, c.RA);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        // The status starts at 0, so it stays 0 unless a later step stores 1 or 2.
        m.WriteU32(c.S4, 0); //               sw    $zero,0($s4)
        c.V1 = (uint)m.ReadU8(c.S1 + 1929); //      lbu   $v1,1929($s1)
        c.V0 = 4;
        if (c.V1 == c.V0)
        {
            // 4096 acts as the unit factor because the later products are shifted right by 12.
            c.S3 = 0x1000;
        }
        else
        {
            c.S3 = 0x1000;
            c.V1 = 0x801D_0000u; // lui   $v1,0x801D
            c.V0 = (uint)m.ReadU8(c.S1 + 1929);
            c.V1 = m.ReadU32(c.V1 - 31384u);
            c.V0 = c.V0 << 2; // sll   $v0,$v0,2
            c.V1 = c.V1 + c.V0;
            c.V0 = 0x800B_0000u; // lui   $v0,0x800B
            c.V0 -= 27392; // addiu $v0,-27392
            c.A0 = m.ReadU32(c.V1 + 8); // lw   $a0,8($v1)
            c.V1 = 46388; // li    $v1,46388
            c.V0 = c.V0 + c.V1;
            // Same period source as func_80036160.
            c.V0 = m.ReadU32(c.V0 + 16); // lw   $v0,16($v0)
            c.V1 = (uint)m.ReadU8(c.S1 + 1930); // lbu   $v1,1930($s1)
            c.S2 = c.A0 + 4; // addiu $s2,$a0,4
            c.A0 = m.ReadU32(c.A0); // lw   $a0,0($a0)
            c.A1 = m.ReadU32(c.V0); // lw   $a1,0($v0)
            // When the index sits at the count (past the end) and word +1540 is below half the
            // period, the index restarts at 0 and 0x80035B68 runs again. Otherwise the index stays
            // put.
            if (c.V1 != c.A0)
            {
                c.S0 = c.S1; //     addu  $s0,$s1,$zero
            }
            else
            {
                c.S0 = c.S1; //         addu  $s0,$s1,$zero
                c.V0 = c.A1 >> 31; //   srl   $v0,$a1,31
                c.V0 = c.A1 + c.V0; //  addu  $v0,$a1,$v0
                c.V1 = m.ReadU32(c.S1 + 1540); // lw    $v1,1540($s1)
                c.V0 = (uint)((int)c.V0 >> 1); //    sra   $v0,$v0,1
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0); //  slt   $v1,$v1,$v0
                if (c.V1 != 0)
                {
                    m.WriteU8(c.S1 + 1930, (byte)0); // sb    $0,1930($s1)
                    goto L0;
                }
            }
            c.A1 = (uint)m.ReadU8(c.S1 + 1930); // lbu   $a1,1930($s1)
            // The index advances by at most one entry per call: only when +1540 has reached
            // entry[index].+20, and then 0x80035B68 refreshes the derived fields.
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0); // slt  $v0,$a1,$a0
            if (c.V0 == 0)
            {
                c.V0 = c.A1 << 2;
                goto L1;
            }

            c.V0 = c.A1 << 2; // sll   $v0,$a1,2
            c.V0 = c.V0 + c.A1; // addu  $v0,$v0,$a1
            c.V0 = c.V0 << 3; // sll   $v0,$v0,3
            c.V0 = c.V0 + c.S2;
            c.V1 = m.ReadU32(c.S1 + 1540); // lw    $v1,1540($s1)
            c.V0 = m.ReadU32(c.V0 + 20); // lw    $v0,20($v0)
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0); // slt  $v1,$v1,$v0
            if (c.V1 != 0)
            {
                c.V1 = 0x801D_0000u;
                goto L2;
            }

            c.V1 = 0x801D_0000u;
            c.V0 = c.A1 + 1; // addiu $v0,$a1,1
            m.WriteU8(c.S1 + 1930, (byte)c.V0); // sb      $v0,1930($s1)
            L0:
            c.A0 = c.S1;
            c.RA = 0x8003_6528u;
            Dispatcher.Call(c, m, 0x8003_5B68u); // jal      $func_80035B68
            L1:
            c.V1 = 0x801D_0000u; // lui  $v1,0x801D
            L2:
            c.V0 = (uint)m.ReadU8(c.S0 + 29); // lbu  $v0,29($s0)
            c.V1 = c.V1 - 31088;
            c.A0 = c.V0 << 2; // sll  $a0,$v0,2
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3; // sll  $a0,$a0,3
            c.V0 = (uint)m.ReadU8(c.S1 + 1931); // lbu $v0,1931($s1)
            c.V0 = c.V0 - 3;
            // Unsigned (b-3) < 2 holds only for b = 3 or 4, because smaller b wrap to large
            // values. Those states skip to status 2.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0); // sltu $v0,$v0,2
            if (c.V0 != 0)
            {
                c.S5 = c.A0 + c.V1;
            }
            else
            {
                c.S5 = c.A0 + c.V1;
                // Only a non-zero byte +1932 with word +1940 below +1700 continues. The call
                // receives their sum and their difference (+1700 minus +1940).
                c.V0 = (uint)m.ReadU8(c.S1 + 1932); // lbu $v0,1932($s1)
                if (c.V0 == 0)
                {
                    goto L5;
                }
                c.A1 = m.ReadU32(c.S1 + 1700); // lw $a1,1700($s1)
                c.V1 = m.ReadU32(c.S1 + 1940); // lw $v1,1940($s1)
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.A1 + c.V1;
                    goto L5;
                }
                c.A0 = c.A1 + c.V1;
                c.A1 = c.A1 - c.V1;
                c.RA = 0x8003_6588u;
                Dispatcher.Call(c, m, 0x8007_5BF4u); // jal $func_80075BF4
                // When the global word at 0x80040000+28488 is zero, or bit 0x10 of byte +1933 is
                // set, A2 is half the signed halfword at +54. Otherwise A2 comes from the
                // four-term sum at L3.
                c.V1 = 0x8004_0000u;
                c.V1 = m.ReadU32(c.V1 + 28488);
                if (c.V1 == 0)
                {
                    c.A0 = c.V0;
                }
                else
                {
                    c.A0 = c.V0;
                    c.V0 = (uint)m.ReadU8(c.S1 + 1933);
                    c.V0 = c.V0 & 16;
                    if (c.V0 == 0)
                    {
                        c.A2 = 0;
                        goto L3;
                    }
                    c.A2 = 0;
                }
                c.V0 = (uint)m.ReadU16(c.S0 + 54); // lhu   $v0,54($s0)
                c.V0 = c.V0 << 16; // sll   $v0,$v0,16
                // (h<<16)>>17 sign-extends and halves, so 0xFFF0 (-16) gives -8.
                c.A2 = (uint)((int)c.V0 >> 17);
                goto L4;
                L3:
                c.A3 = c.A2;
                c.A1 = c.S1;
                // Adds halfwords at +1176, +1280, +1384 and +1488 (stride 104). The sum is
                // truncated to signed 16 bits, multiplied by the signed halfword at +54 and
                // shifted right by 15.
                while (true)
                {
                    c.V0 = (uint)m.ReadU16(c.A1 + 1176); // lhu   $v0,1176($a1)
                    c.A1 = c.A1 + 104;
                    c.A2 = c.A2 + 1;
                    c.V1 = c.A3 + c.V0;
                    c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A3 = c.V1;
                    Irq.Poll(c, m);
                }

                c.A3 = c.V1;
                c.V0 = c.V1 << 16;
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 54); // lh $v1,54($s0)
                c.V0 = (uint)((int)c.V0 >> 16);
                var a = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.T0 = c.LO;
                c.A2 = (uint)((int)c.T0 >> 15);
                L4:
                c.V1 = (uint)m.ReadU8(c.S1 + 1930); // lbu   $v1,1930($s1)
                c.V0 = c.V1 << 2; // sll   $v0,$v1,2
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3; // sll   $v0,$v0,3
                c.A3 = c.V0 + c.S2;
                // The signed byte at entry+18 indexes 2-byte halfwords from the object's +856; A2
                // becomes A2 times that, shifted right by 8.
                c.V0 = (uint)(sbyte)m.ReadU8(c.A3 + 18); // lb    $v0,18($a3)
                c.V0 = c.V0 << 1; // sll   $v0,$v0,1
                c.V0 = c.S0 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 856); // lh  $v0,856($v0)
                var b = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A1 = m.ReadU32(c.S0 + 1056); // lw   $a1,1056($s0)
                c.T0 = c.LO;
                c.A2 = (uint)((int)c.T0 >> 8); // sra   $a2,$t0,8
                // A1 ends as the larger of word +1056 and A2.
                c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = 0x8009_0000u;
                }
                else
                {
                    c.V1 = 0x8009_0000u;
                    c.A1 = c.A2; // addu   $a1,$a2,$zero
                }
                c.V0 = m.ReadU32(c.A3 + 28); // lw    $v0,28($a3)
                c.V1 = c.V1 + 12624;
                // The low 12 bits of entry+28 index a halfword table at 0x80090000+12624. A1
                // becomes (4096 - t) * A1 >> 12, so t = 1024 and A1 = 800 give 600.
                c.V0 = c.V0 & 4095; // andi  $v0,$v0,0xfff
                c.V0 = c.V0 << 1; // sll   $v0,$v0,1
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.V0); // lh    $v1,0($v0)
                c.V0 = 4096; // li    $v0,4096
                c.V0 = c.V0 - c.V1;
                var e = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.T0 = c.LO;
                c.A1 = (uint)((int)c.T0 >> 12); // sra $a1,$t0,12
                c.RA = 0x8003_6680u;
                // A0 still holds the earlier call's result, so the two results are combined here.
                Dispatcher.Call(c, m, 0x8007_5BF4u); // jal $func_80075BF4

                c.V1 = (uint)(short)m.ReadU16(c.S1 + 1898); // lh  $v1,1898($s1)
                if (c.V1 == 0)
                {
                    c.S0 = c.V0;
                }
                else
                {
                    c.S0 = c.V0;
                    // A non-zero halfword h at +1898 adds (h*5 << 14) >> 12, which is h*20 while
                    // no bits are lost; h = 3 adds 60.
                    c.V0 = c.V1 << 2; // sll $v0,$v1,2
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 14; // sll $v0,$v0,14
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.S0 = c.S0 + c.V0; // addu $s0,$s0,$v0
                }

                c.V1 = (uint)m.ReadU8(c.S1 + 1930); // lbu $v1,1930($s1)
                c.A0 = m.ReadU32(c.S1 + 1628); // lw  $a0,1628($s1)
                c.A1 = m.ReadU32(c.S1 + 1632); // lw  $a1,1632($s1)
                c.V0 = c.V1 << 2; // sll $v0,$v1,2
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3; // sll $v0,$v0,3
                c.V0 = c.V0 + c.S2;
                c.V1 = m.ReadU32(c.V0 + 4); // lw   $v1,4($v0)
                c.V0 = m.ReadU32(c.V0 + 8); // lw   $v0,8($v0)
                // The differences between entry[index]'s +4/+8 words and the object's +1628/+1632
                // words go to 0x8003C360, whose result S2 is compared with S0.
                c.A0 = c.V1 - c.A0; // subu $a0,$v1,$a0
                c.A1 = c.V0 - c.A1; // subu $a1,$v0,$a1
                c.RA = 0x8003_66D4u;
                Dispatcher.Call(c, m, 0x8003_C360u); // jal $func_8003C360
                c.S2 = c.V0;
                c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0); // slt  $v0,$s0,$s2
                if (c.V0 != 0)
                {
                    c.A1 = (uint)(short)m.ReadU16(c.S5); // lh $a1,0($s5)
                    // A record halfword of 4096 or less leaves the factor unchanged.
                    c.V0 = (uint)((int)c.A1 < 4097 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S0;
                        goto L5;
                    }
                    c.A0 = c.S0; // addu $a0,$s0,$zero
                    c.A1 = c.A1 - 4096; // addiu $a1,$a1,-4096
                    c.RA = 0x8003_6700u;
                    Dispatcher.Call(c, m, 0x8007_5BF4u); // jal $func_80075BF4
                    // 0x30000|8192 = 204800. When the gap S2-S0 is below A1+204800 the status
                    // becomes 1; when it is below A1 itself, S3 is replaced by 0x80075E90(gap, A1,
                    // 0).
                    c.V1 = 0x30000;
                    c.V1 = c.V1 | 8192;
                    c.A1 = c.V0; // addu  $a1,$v0,$zero
                    c.A0 = c.S2 - c.S0; // subu  $a0,$s2,$s0
                    c.V1 = c.A1 + c.V1;
                    c.V1 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0); // slt   $v1,$a0,$v1
                    if (c.V1 == 0)
                    {
                        c.V0 = 1; // li    $v0,0x1
                    }
                    else
                    {
                        c.V0 = 1; // li    $v0,0x1
                        m.WriteU32(c.S4, c.V0); // sw    $v0,0($s4)
                    }
                    c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt   $v0,$a0,$a1
                    if (c.V0 == 0)
                    {
                        goto L5;
                    }
                    c.A2 = 0; // addu  $a2,$zero,$zero
                    c.RA = 0x8003_6738u;
                    Dispatcher.Call(c, m, 0x8007_5E90u); // jal $func_80075E90
                    c.S3 = c.V0; // addu  $s3,$v0,$zero

                    goto L5;

                }
                // When S0 is not below S2, byte +1931 becomes 4 if it was non-zero and 3 if it was
                // zero, and the status becomes 2.
                c.V0 = (uint)m.ReadU8(c.S1 + 1931); // lbu $v0,1931($s1)
                if (c.V0 != 0)
                {
                    c.V0 = 4; // li   $v0,0x4
                }
                else
                {
                    c.V0 = 4; // li   $v0,0x4
                    c.V0 = 3; // li    $v0,0x3
                }
                m.WriteU8(c.S1 + 1931, (byte)c.V0); // sb  $v0,1931($s1)
            }
            c.V0 = 2;
            m.WriteU32(c.S4, c.V0); // sw    $v0,0($s4)
            L5:
            c.V1 = (uint)m.ReadU8(c.S1 + 1929); // lbu   $v1,1929($s1)
            c.V0 = 3;
            if (c.V1 == c.V0)
            {
                c.V0 = c.S3; // addu  $v0,$s3,$zero
                goto L6;
            }
            c.V0 = c.S3;
            c.V0 = (uint)(short)m.ReadU16(c.S5 + 38);
            long f = (long)(int)c.S3 * (long)(int)c.V0;
            c.LO = (uint)f;
            c.HI = (uint)(f >> 32);
            c.T0 = c.LO;
            c.S3 = (uint)((int)c.T0 >> 12); // sra $s3,$t0,12
        }
        c.V0 = c.S3; // addu $v0,$s3,$zero
        L6:
        c.RA = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 48;
    }

    /// <summary>
    /// Sets the object's list index byte +1929 to A1, then rebuilds byte +1930 and the derived
    /// fields through func_80036340; A0 passes through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800367AC(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        m.WriteU8(c.A0 + 1929, (byte)c.A1); // sb   $a1,1929($a0)
        c.RA = 0x8003_67BCu;
        Dispatcher.Call(c, m, 0x8003_6340u); // jal $func_80036340
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// For A0 of 1 or 6, returns 2 when the table slot read by list index 2 (offset 16) is
    /// non-zero. Every other case returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800367CC(CpuContext c, IMemory m)
    {
        c.V0 = 1;
        if (c.A0 == c.V0)
        {
            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
        }
        else
        {
            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
            c.V0 = 6; // li   $v0,0x6
            if (c.A0 != c.V0)
            {
                c.V0 = 0x801D_0000u; // lui  $v0,0x801D
                goto L0;
            }

            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
        }
        c.V0 = m.ReadU32(c.V0 - 31384u); // lw $v0,-31384($v0)
        c.V1 = m.ReadU32(c.V0 + 16); // lw   $v1,16($v0)
        if (c.V1 != 0)
        {
            c.V0 = 2; // li $v0,0x2
            return;
        }
        c.V0 = 2; // li   $v0,0x2
        L0: ;
        c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
    }

    /// <summary>
    /// For A0 of 2 or 6, returns 1 when the slot for list index 1 (offset 12) is non-zero. Every
    /// other case returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036808(CpuContext c, IMemory m)
    {
        c.V0 = 2;
        if (c.A0 == c.V0)
        {
            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
        }
        else
        {
            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
            c.V0 = 6; // li   $v0,0x6
            if (c.A0 != c.V0)
            {
                c.V0 = 0x801D_0000u; // lui  $v0,0x801D
                goto L0;
            }

            c.V0 = 0x801D_0000u; // lui  $v0,0x801D
        }
        c.V0 = m.ReadU32(c.V0 - 31384u); // lw $v0,-31384($v0)
        c.V1 = m.ReadU32(c.V0 + 12); // lw $v1,12($v0)
        if (c.V1 != 0)
        {
            c.V0 = 1; // li   $v0,0x1
            return;
        }
        c.V0 = 1; // li   $v0,0x1
        L0: ;
        c.V0 = 0xFFFFFFFF; // li   $v0,0xffffffff
    }

    /// <summary>
    /// S0 keeps A0 across the test call on A1 and A2. A non-zero result picks func_80036808 and a
    /// zero result picks func_800367CC, whose V0 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036844(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1; // addu  $a0,$a1,$zero
        m.WriteU32(c.SP + 20, c.RA);
        c.A1 = c.A2; // addu  $a1,$a2,$zero
        c.RA = 0x8003_6860u;
        Dispatcher.Call(c, m, 0x8003_60C8u); // jal $func_800360C8
        if (c.V0 != 0)
        {
            c.A0 = c.S0; // addu $a0,$s0,$zero
            c.RA = 0x8003_6870u;
            Dispatcher.Call(c, m, 0x8003_6808u); // jal       $func_80036808
        }
        else
        {
            c.A0 = c.S0; // addu $a0,$s0,$zero
            c.RA = 0x8003_6880u;
            Dispatcher.Call(c, m, 0x8003_67CCu); // jal      $func_800367CC
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same as func_80036844 with the two choices swapped for the test result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036890(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1; // addu  $a0,$a1,$zero
        m.WriteU32(c.SP + 20, c.RA);
        c.A1 = c.A2; // addu  $a1,$a2,$zero
        c.RA = 0x8003_68ACu;
        Dispatcher.Call(c, m, 0x8003_60C8u); // jal $func_800360C8
        if (c.V0 != 0)
        {
            c.A0 = c.S0; // addu $a0,$s0,$zero
            c.RA = 0x8003_68BCu;
            Dispatcher.Call(c, m, 0x8003_67CCu); // jal      $func_800367CC
        }
        else
        {
            c.A0 = c.S0; // addu $a0,$s0,$zero
            c.RA = 0x8003_68CCu;
            Dispatcher.Call(c, m, 0x8003_6808u); // jal      $func_80036808
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// A0 of 6 returns -1. Any other value calls 0x800358E0 with A0 set to 6 rather than the input,
    /// and returns its V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800368DC(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V0 = 6;
        if (c.A0 == c.V0)
        {
            m.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = c.V0;
            c.RA = 0x8003_68F4u;
            Dispatcher.Call(c, m, 0x8003_58E0u); // jal $func_800358E0
            goto L0;
        }

        c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
        L0:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns 3 when the slot for list index 3 (offset 20) is non-zero and A0 is not 3. Otherwise
    /// returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036910(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D_0000u; // lui $v0,0x801D
        c.V0 = m.ReadU32(c.V0 - 31384u); // lw $v0,-31384($v0)
        c.V0 = m.ReadU32(c.V0 + 20); // lw $v0,20($v0)
        if (c.V0 == 0)
        {
            c.V1 = 3; // li $v1,0x3
        }
        else
        {
            c.V1 = 3; // li   $v1,0x3
            if (c.A0 == c.V1)
            {
                c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
                return;
            }
            c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
            c.V0 = c.V1; // addu $v0,$v1,$zero
            return;
        }
        c.V0 = 0xFFFFFFFF; // li   $v0,0xffffffff
    }

    /// <summary>
    /// Returns 4 when the slot for list index 4 (offset 24) is non-zero and A0 is not 4. Otherwise
    /// returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036948(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D_0000u; // lui  $v0,0x801D
        c.V0 = m.ReadU32(c.V0 - 31384u); // lw   $v0,-31384($v0)
        c.V0 = m.ReadU32(c.V0 + 24); // lw   $v0,24($v0)
        if (c.V0 == 0)
        {
            c.V1 = 4;
        }
        else
        {
            c.V1 = 4; // li $v1,0x4
            if (c.A0 == c.V1)
            {
                c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
                return;
            }

            c.V0 = 0xFFFFFFFF; // li $v0,0xffffffff
            c.V0 = c.V1; // addu $v0,$v1,$zero
            return;
        }
        c.V0 = 0xFFFFFFFF; // li   $v0,0xffffffff
    }
}
