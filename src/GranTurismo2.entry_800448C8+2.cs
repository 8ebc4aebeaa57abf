/*
 * Register-level routines that work on a CpuContext and IMemory, taking arguments in A0 and A1 and
 * returning a result in V0. entry_800448C8 scans a count-prefixed table of 32-bit words in the
 * structure at A0 and returns the first index whose callee-computed value exceeds A1.
 * entry_800449C8 reads flags, a countdown byte and a signed word at offset 1700 of the structure
 * at A0, plus two signed bytes at A1. It returns -1, 0, 1, a call's result, or the byte at offset
 * 1560 moved up or down by one, and may change the countdown byte at 1564. entry_80044C34 runs the
 * slot-scan tail of entry_800449C8 inside the stack frame that method built. Every loop polls
 * interrupts once per pass.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the structure base in A0 and a signed value in A1. It returns 0 when A1 is negative
    /// and 1 when the count byte at A0+882 is below 3. Otherwise it returns the first index i from
    /// 1 to count-1 for which A1 is below the callee's result for entry i, or the count itself when
    /// no index qualifies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800448C8(CpuContext c, IMemory m)
    {
        // Builds a 40-byte frame: S0..S4 and RA go to SP+16..36 and are reloaded at L2, so every
        // exit must pass through L2.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        // S2 points at the block starting at A0+880. Its byte at offset 2 is the entry count,
        // which is read again on every loop test.
        c.S2 = c.A0 + 880u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // This is a signed test, so any A1 with the top bit set returns 0 without touching the
        // table.
        if ((int)c.S3 < 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            c.V0 = (uint)m.ReadU8(c.S2 + 2u);
            // Counts 0, 1 and 2 return 1 directly, so the scan only runs for counts of 3 or more.
            c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                goto L1;
            }
            c.V0 = 1u;
            goto L2;
            // Reached only from inside the loop on a match, and returns the current index.
            L0:
            c.V0 = c.S0;
            goto L2;
            L1:
            c.S0 = 1u;
            // S4 is the multiplier for the sequence below. Taking the HI word, adding the operand,
            // shifting right 5 and subtracting the sign bit gives signed division by 60, truncated
            // toward zero.
            c.S4 = 2290614272u;
            c.S4 = c.S4 | 34953u;
            // S1 steps one 32-bit word per index, so for index i the word read at S1+84 sits at
            // S2+84+4*i. This is the same slot entry_800449C8 reads.
            c.S1 = c.A0 + 884u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S2 + 2u);
                // The loop runs while signed S0 < count, covering indices 1 .. count-1.
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                // The dividend is the u16 at S2+38 plus 500, scaled by 4096. It is recomputed on
                // every pass.
                c.V1 = (uint)m.ReadU16(c.S2 + 38u);
                c.V1 = c.V1 + 500u;
                c.V1 = c.V1 << 12;
                // Worked example: a u16 of 100 gives 600<<12 = 2457600. The HI word plus 2457600,
                // shifted right 5, minus the sign bit, yields 2457600/60 = 40960.
                long a = (long)(int)c.V1 * (long)(int)c.S4;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                // A2:A3 holds the table word sign-extended to 64 bits, with the low word in A2.
                c.V0 = m.ReadU32(c.S1 + 84u);
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.V0 = c.T0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.V1;
                // A0:A1 holds the quotient shifted left 12 as a 64-bit value. A1 gets the sign
                // bits shifted up plus the quotient's top 12 bits, and A0 gets the shifted low
                // part.
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                // RA is loaded with a return address before dispatching to the routine at that
                // fixed address. Its V0 is then compared, signed, against the original A1 kept in
                // S3.
                c.RA = 2147764624u;
                Dispatcher.Call(c, m, 2148032644u);
                // A match (A1 below the result) leaves through L0 with the current index;
                // otherwise the index advances.
                c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.S1 = c.S1 + 4u;
                    Irq.Poll(c, m);
                    goto L0;
                }
                c.S1 = c.S1 + 4u;
                c.S0 = c.S0 + 1u;
                Irq.Poll(c, m);
            }

            // When the loop is exhausted, the result is the count byte, one past the last index
            // tested.
            c.V0 = (uint)m.ReadU8(c.S2 + 2u);
        }
        // Restores the saved registers and releases the 40-byte frame, leaving the result in V0.
        L2:
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Takes the structure base in A0 and a pointer to two signed input bytes in A1. It returns in
    /// V0 one of -1, 0, 1, a call's result, or the byte at A0+1560 (the index below) plus or minus
    /// one. The flags at 1934, 1926 and 1602 choose between fixed answers, the input path at L8 and
    /// the threshold path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800449C8(CpuContext c, IMemory m)
    {
        // Builds a 40-byte frame holding S0..S3 and RA. entry_80044C34 depends on this exact
        // layout, and on S1 and S3, when it restores from SP+16..32.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        // A nonzero u16 at 1934 short-circuits: index 1 returns -1 and any other index returns 1.
        c.V0 = (uint)m.ReadU16(c.S1 + 1934u);
        if (c.V0 == 0u)
        {
            c.V1 = 1u;
        }
        else
        {
            c.V1 = 1u;
            c.A0 = (uint)m.ReadU8(c.S1 + 1560u);
            if (c.A0 == c.V1)
            {
                c.V0 = uint.MaxValue;
                goto L10;
            }
            c.V0 = uint.MaxValue;
            c.V0 = 1u;
            goto L10;
        }
        // V1 becomes the byte at 1602 only when the byte at 1926 is zero; otherwise it is forced
        // to 0.
        c.V0 = (uint)m.ReadU8(c.S1 + 1926u);
        if (c.V0 != 0u)
        {
            c.V1 = 0u;
        }
        else
        {
            c.V1 = 0u;
            c.V1 = (uint)m.ReadU8(c.S1 + 1602u);
        }

        // A V1 of 0 takes the threshold path below, 1 goes to the input path at L8, and any other
        // value returns -1.
        if (c.V1 == 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = uint.MaxValue;
                goto L8;
            }
            c.V0 = uint.MaxValue;
            goto L10;
        }
        c.S3 = c.S1;
        c.V0 = (uint)m.ReadU8(c.S1 + 1564u);
        c.S0 = (uint)m.ReadU8(c.S1 + 1560u);
        // A nonzero countdown at 1564 is decremented in memory and the call returns -1, skipping
        // everything else until the countdown reaches zero.
        if (c.V0 == 0u)
        {
            c.S2 = c.S1 + 880u;
        }
        else
        {
            c.S2 = c.S1 + 880u;
            c.V0 = c.V0 - 1u;
            m.WriteU8(c.S1 + 1564u, (byte)c.V0);
            goto L9;
        }
        // A nonzero first input byte returns 0 when the index is nonzero and -1 when it is zero.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1);
        if (c.V0 != 0u)
        {
            if (c.S0 != 0u)
            {
                c.V0 = 0u;
                goto L10;
            }
            c.V0 = 0u;
            c.V0 = uint.MaxValue;
            goto L10;
        }
        // The signed word at 1700 is tested against fixed limits. A word of 1139 or more with
        // index 0 returns 1; with any other index the tests continue.
        c.V0 = m.ReadU32(c.S1 + 1700u);
        c.V0 = (uint)((int)c.V0 < 1139 ? 1 : 0);
        if (c.V0 == 0u)
        {
            if (c.S0 == 0u)
            {
                c.V0 = 1u;
                goto L10;
            }
            c.V0 = 1u;
        }
        // When the s16 at 1800 is nonzero, a word of 1138 or more goes to L0. A smaller word
        // returns -1 for index 1 and 1 for any other index.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1800u);
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU32(c.S1 + 1700u);
            c.V0 = (uint)((int)c.V0 < 1138 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                goto L0;
            }
            c.V0 = 1u;
            if (c.S0 != c.V0)
            {
                goto L10;
            }
            c.V0 = uint.MaxValue;
            goto L10;
        }
        // When the s16 at 1800 is zero, a word below -1138 sends index 0 to L1 and returns 0 for
        // any other index. Otherwise control falls into L0.
        c.V0 = m.ReadU32(c.S1 + 1700u);
        c.V0 = (uint)((int)c.V0 < -1138 ? 1 : 0);
        if (c.V0 != 0u)
        {
            if (c.S0 == 0u)
            {
                c.V0 = 0u;
                goto L1;
            }
            c.V0 = 0u;
            goto L10;
        }
        // Step-up test, run only for indices 1 .. count-1. It repeats the division-by-60 and call
        // sequence of entry_800448C8, but uses the u16 at A0+264 and table slot S0. If the
        // callee's result is below the word at 1700, it returns index+1.
        L0:
        if ((int)c.S0 > 0)
        {
            c.V0 = (uint)m.ReadU8(c.S2 + 2u);
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2290614272u;
            }
            else
            {
                c.V0 = 2290614272u;
                c.V1 = (uint)m.ReadU16(c.S3 + 264u);
                c.V0 = c.V0 | 34953u;
                c.V1 = c.V1 + 500u;
                c.V1 = c.V1 << 12;
                long a = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.V0 = c.S0 << 2;
                c.V0 = c.S2 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 84u);
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.V0 = c.T1 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.A1 = c.A1 << 12;
                c.V0 = c.A0 >> 20;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 12;
                c.RA = 2147765096u;
                Dispatcher.Call(c, m, 2148032644u);
                c.A0 = m.ReadU32(c.S1 + 1700u);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.S0 + 1u;
                    goto L10;
                }
                c.V0 = c.S0 + 1u;
            }
        }
        // The band check needs the byte at 1561 to equal 1 and a nonzero index; otherwise it
        // returns -1. A0 becomes the lower bound and A1 the upper bound, both compared later with
        // the s16 at 1708.
        L1:
        c.V1 = (uint)m.ReadU8(c.S1 + 1561u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = uint.MaxValue;
            goto L10;
        }
        c.V0 = uint.MaxValue;
        if (c.S0 == 0u)
        {
            goto L10;
        }
        // Index 1 uses a lower bound of -20000 and takes its upper bound from the u16 at S2+38,
        // skipping the bound table.
        if (c.S0 != c.V1)
        {
            c.A0 = 4294947296u;
        }
        else
        {
            c.A0 = 4294947296u;
            c.A1 = (uint)m.ReadU16(c.S2 + 38u);
            c.A3 = 0u;
            goto L2;
        }
        // For index 2 and up, the upper bound is the u16 at S2+38 when index < count, else 20000.
        // The lower bound is the u16 at S2+40+2*(index-2); for example, index 3 reads S2+42.
        c.V0 = (uint)m.ReadU8(c.S2 + 2u);
        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A1 = 20000u;
        }
        else
        {
            c.A1 = 20000u;
            c.A1 = (uint)m.ReadU16(c.S2 + 38u);
        }
        c.V0 = c.S0 - 2u;
        c.V0 = c.V0 << 1;
        c.V0 = c.S2 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1800u);
        c.A0 = (uint)m.ReadU16(c.V0 + 40u);
        // When the s16 at 1800 is 3073 or more, the lower bound drops by 500 but not below (u16 at
        // S2+36 + 500) masked to 16 bits. For example, a bound of 4000 with a u16 of 2500 gives
        // max(3500, 3000) = 3500.
        c.V1 = (uint)((int)c.V1 < 3073 ? 1 : 0);
        if (c.V1 != 0u)
        {
            c.A3 = 0u;
        }
        else
        {
            c.A3 = 0u;
            c.V0 = (uint)m.ReadU16(c.S2 + 36u);
            c.A0 = c.A0 - 500u;
            c.V0 = c.V0 + 500u;
            c.V1 = c.V0 & 65535u;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = c.V1;
            }
        }

        // The byte at S2 selects the enable flags: A3 for slots 0 and 1, A2 for slots 2 and 3. A3
        // is 0 on both paths into here, so values of 7 or more leave both flags 0.
        L2:
        c.V1 = (uint)m.ReadU8(c.S2);
        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A2 = c.A3;
        }
        else
        {
            c.A2 = c.A3;
            // Values 0..6 index a table of 32-bit code addresses, 4 bytes per entry, at the base
            // built from these two constants.
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 27868u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint b = c.V0;
            // Three entries are handled in place: the first sets A3=1 and A2=0, the second A3=0
            // and A2=1, the third both 1. Any other entry is dispatched, and this method returns
            // straight away without running its own epilogue.
            if (b != 2147765300u)
            {
                if (b != 2147765312u)
                {
                    if (b == 2147765320u)
                    {
                        goto L3;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            else
            {
                c.A3 = 1u;
                c.A2 = 0u;
                goto L5;
            }
            c.A3 = 0u;
            goto L4;
            L3:
            c.A3 = 1u;
            L4:
            c.A2 = 1u;
        }
        // An s16 at 1708 below the lower bound scans for the candidate index-1. One above the
        // upper bound scans for index+1. Inside the band, the result is -1.
        L5:
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1708u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = 0u;
            c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
            c.T0 = c.V0 - 1u;
            // Scans four 104-byte slots from the base. A disabled slot 0 or 1 is skipped, while a
            // disabled slot 2 or 3 ends the scan returning the candidate. A zero word at slot+1128
            // returns -1, as does a failed limit check. Passing all four returns the candidate.
            while (true)
            {
                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.T0;
                    goto L10;
                }
                c.V0 = c.T0;
                if (c.A3 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto L6;
                    }
                }
                if (c.A2 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T0;
                        goto L10;
                    }
                    c.V0 = c.T0;
                }
                c.V0 = m.ReadU32(c.A0 + 1128u);
                if (c.V0 == 0u)
                {
                    c.V1 = (uint)((int)c.A1 >> 1);
                    goto L9;
                }
                // The limit is chosen per pair of slots at offset (A1>>1)*216, with the multiply
                // built from shifts and subtractions. Slots 0 and 1 read base+510, slots 2 and 3
                // base+726. It returns -1 when that limit is below the slot's s16 at +1188.
                c.V1 = (uint)((int)c.A1 >> 1);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 510u);
                c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = uint.MaxValue;
                    goto L10;
                }
                c.V0 = uint.MaxValue;
                L6:
                c.A0 = c.A0 + 104u;
                c.A1 = c.A1 + 1u;
                Irq.Poll(c, m);
            }
        }
        // Not below the lower bound, so the upper bound decides between the step-up scan and
        // returning -1 through L9.
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
            goto L9;
        }
        c.A1 = 0u;
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        c.A0 = c.S1;
        c.T0 = c.V0 + 1u;
        // The same four-slot scan for the candidate index+1, with a different limit check.
        while (true)
        {
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.T0;
                goto L10;
            }
            c.V0 = c.T0;
            if (c.A3 != 0u)
            {
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L7;
                }
            }
            if (c.A2 != 0u)
            {
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.T0;
                    goto L10;
                }
                c.V0 = c.T0;
            }
            c.V0 = m.ReadU32(c.A0 + 1128u);
            if (c.V0 == 0u)
            {
                c.V1 = (uint)((int)c.A1 >> 1);
                goto L9;
            }
            c.V1 = (uint)((int)c.A1 >> 1);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 508u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1162u);
            // The limit is the s16 at slot+1162 times the negated pair value at +508, shifted
            // right 12, negated, then sign-truncated to 16 bits. For example, 2048 and 100 give
            // -204800>>12 = -50, so the limit is 50. The call returns -1 when the slot's s16 at
            // +1188 is below it.
            c.V0 = 0u - c.V0;
            long e = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u)
            {
                c.V0 = uint.MaxValue;
                goto L10;
            }
            c.V0 = uint.MaxValue;
            L7:
            c.A0 = c.A0 + 104u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c, m);
        }

        // Input path, taken when the byte at 1602 is 1. A nonzero first input byte gives the same
        // 0 or -1 answer as on the threshold path.
        L8:
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1);
        c.V1 = (uint)m.ReadU8(c.S1 + 1560u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            if (c.V1 != 0u)
            {
                c.V0 = 0u;
                goto L10;
            }
            c.V0 = 0u;
            c.V0 = uint.MaxValue;
            goto L10;
        }
        // For index 0 with a nonzero s16 at 1552, it calls the routine at that address with A0 =
        // base and A1 = the word at 1700. It returns that call's result if nonzero, else 1.
        if (c.V1 == 0u)
        {
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1552u);
            if (c.V0 != 0u)
            {
                c.A1 = m.ReadU32(c.S1 + 1700u);
                c.A0 = c.S1;
                c.RA = 2147765724u;
                Dispatcher.Call(c, m, 2147764424u);
                if (c.V0 != 0u)
                {
                    goto L10;
                }
                c.V0 = 1u;
                goto L10;
            }
        }
        // A nonzero countdown at 1564 is decremented and stored, and the call returns -1 while it
        // stays nonzero. When it reaches zero it is reset to 1 if the second input byte is
        // nonzero, and -1 is returned either way.
        c.V0 = (uint)m.ReadU8(c.S1 + 1564u);
        if (c.V0 == 0u)
        {
            // A zero countdown is not written back; V0 wraps to -1 and is replaced by the second
            // input byte below.
            c.V0 = c.V0 - 1u;
        }
        else
        {
            c.V0 = c.V0 - 1u;
            m.WriteU8(c.S1 + 1564u, (byte)c.V0);
            c.V0 = c.V0 & 255u;
            if (c.V0 != 0u)
            {
                c.V0 = uint.MaxValue;
                goto L10;
            }
            c.V0 = uint.MaxValue;
            c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 1u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                goto L9;
            }
            c.V0 = 1u;
            m.WriteU8(c.S1 + 1564u, (byte)c.V0);
            goto L9;
        }
        // With the countdown at zero, a positive second input byte steps up when the index is
        // below the count byte at 882 (the same byte as S2+2). This sets the countdown to 1 and
        // returns index+1.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 1u);
        if ((int)c.V0 > 0)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 882u);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V1 = (uint)m.ReadU8(c.S1 + 1560u);
                m.WriteU8(c.S1 + 1564u, (byte)c.V0);
                c.V0 = c.V1 + 1u;
                goto L10;
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 1u);
        }
        // A zero second input byte, or a positive one that could not step up, returns -1.
        if ((int)c.V0 >= 0)
        {
            c.V0 = uint.MaxValue;
            goto L10;
        }
        c.V0 = uint.MaxValue;
        // A negative second input byte steps down from index 2 or more, setting the countdown to 1
        // and returning index-1. For index 0 or 1 it ends at L9 with -1.
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.V1 = (uint)m.ReadU8(c.S1 + 1560u);
            m.WriteU8(c.S1 + 1564u, (byte)c.V0);
            c.V0 = c.V1 - 1u;
            goto L10;
        }
        // L9 forces a result of -1; L10 restores the frame with whatever V0 holds.
        L9:
        c.V0 = uint.MaxValue;
        L10:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs the L5 tail of entry_800449C8 with A3=1 and A2=0, so slots 0 and 1 are checked and a
    /// scan reaching slot 2 returns the candidate. The lower and upper bounds come in through A0
    /// and A1, and the base through S1 and S3. It allocates no frame, yet reloads RA and S0..S3
    /// from SP+16..32 and pops 40 bytes, so it must run inside the frame entry_800449C8 built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80044C34(CpuContext c, IMemory m)
    {
        c.A3 = 1u;
        c.A2 = 0u;
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 1708u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = 0u;
            c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
            c.T0 = c.V0 - 1u;
            // The step-down candidate is the index byte at 1560 minus one, returned when all
            // enabled slots pass.
            while (true)
            {
                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.T0;
                    goto L3;
                }
                c.V0 = c.T0;
                if (c.A3 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto L0;
                    }
                }
                if (c.A2 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T0;
                        goto L3;
                    }
                    c.V0 = c.T0;
                }
                c.V0 = m.ReadU32(c.A0 + 1128u);
                if (c.V0 == 0u)
                {
                    c.V1 = (uint)((int)c.A1 >> 1);
                    goto L2;
                }
                c.V1 = (uint)((int)c.A1 >> 1);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 510u);
                c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = uint.MaxValue;
                    goto L3;
                }
                c.V0 = uint.MaxValue;
                L0:
                c.A0 = c.A0 + 104u;
                c.A1 = c.A1 + 1u;
                Irq.Poll(c, m);
            }
        }
        // Compares the upper bound in A1 with V1, the s16 at 1708 read above.
        c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
            c.A0 = c.S1;
            // The step-up candidate is the index byte plus one.
            c.T0 = c.V0 + 1u;
            while (true)
            {
                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.T0;
                    goto L3;
                }
                c.V0 = c.T0;
                if (c.A3 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        goto L1;
                    }
                }
                if (c.A2 != 0u)
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T0;
                        goto L3;
                    }
                    c.V0 = c.T0;
                }
                // A zero word at slot+1128 breaks out to L2, which returns -1.
                c.V0 = m.ReadU32(c.A0 + 1128u);
                if (c.V0 == 0u)
                {
                    c.V1 = (uint)((int)c.A1 >> 1);
                    break;
                }
                c.V1 = (uint)((int)c.A1 >> 1);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S3 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 508u);
                c.V1 = (uint)(short)m.ReadU16(c.A0 + 1162u);
                c.V0 = 0u - c.V0;
                long a = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.V1 = (uint)(short)m.ReadU16(c.A0 + 1188u);
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V0 = 0u - c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 != 0u)
                {
                    c.V0 = uint.MaxValue;
                    goto L3;
                }
                c.V0 = uint.MaxValue;
                L1:
                c.A0 = c.A0 + 104u;
                c.A1 = c.A1 + 1u;
                Irq.Poll(c, m);
            }

        }
        // L2 forces -1; L3 is the shared exit that unwinds the caller-built frame.
        L2:
        c.V0 = uint.MaxValue;
        L3:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
