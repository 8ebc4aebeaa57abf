/*
 * Four entry points share one run of checks on a record addressed by S3. Each check writes a
 * status word to the word at S2, and each entry returns a signed result code in V0. An entry first
 * needs S4 to hold its own value (1, 0, 3 or 4) and returns -4 otherwise. It then decodes two
 * 2-bit fields of the halfword at S3+28, compares the signed halfword at S3+30 with FP, and
 * searches a word table for S7. The first failing step returns -5, -6, -9 or -8, and full success
 * returns 1. Every path ends in one epilogue that reloads registers from the 72-byte frame at SP
 * and pops it, so each entry must be reached with that frame in place.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry that proceeds only when S4 equals 1. Apart from -4, every result leaves in [S2] the
    /// last status word written before the method stopped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001999C(CpuContext c, IMemory m)
    {
        // Any S4 other than 1 skips every check and returns -4 (0xFFFFFFFC) without writing [S2].
        c.V0 = 0x0001u;
        if (c.S4 != c.V0)
        {
            // V0 gets the same value on both sides of the test, so the failure code is loaded
            // whichever way the branch goes.
            c.V0 = 0xFFFFFFFCu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFCu;
        // Bits 7-8 of the halfword at S3+28 select the first mode; the raw halfword is also stored
        // at SP+22 in the frame.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V0 = c.V0 & 0x180u;
        // Masking before the shift keeps the result in 0..3, so the arithmetic shift never
        // sign-extends; e.g. 0x0180 gives 3 and 0x0080 gives 1.
        c.V1 = (uint)(((int)c.V0) >> 7);
        c.V0 = 0x0001u;
        // Mode 1 falls through to store 0x80000026. Mode 0, the only value below 2 left, jumps to
        // store 0x8000001E. Mode 2 goes to L_FirstMode2, and mode 3 stores 0x8000001E directly.
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrFirstDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_FirstMode2;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x1Eu;
            goto L_StoreFirst;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x26u;
        // Mode 1 continues only when S5 is nonzero; otherwise [S2] keeps 0x80000026 and the method
        // returns -5 (0xFFFFFFFB).
        if (c.S5 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_FirstDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFBu;
        goto L_80019F34;
        // Mode 2 is the reverse of mode 1: it stores 0x80000027 and continues only when S5 is
        // zero, returning -5 when S5 is nonzero.
        L_FirstMode2:
        c.V0 = c.V0 | 0x27u;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S5 != 0)
        {
            c.V0 = 0xFFFFFFFBu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFBu;
        // Every path that passes the first field meets here and writes 0x8000001E to [S2] before
        // the second field is read.
        L_FirstDefault:
        c.V0 = 0x80000000u;
        L_OrFirstDefault:
        c.V0 = c.V0 | 0x1Eu;
        L_StoreFirst:
        m.WriteU32(c.S2 + 0, c.V0);
        // The halfword is read again and saved at SP+24; bits 9-10 give the second mode in 0..3,
        // e.g. 0x0400 gives 2.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 & 0x600u;
        c.V1 = (uint)(((int)c.V0) >> 9);
        c.V0 = 0x0001u;
        // Dispatch mirrors the first field: 1 stores 0x80000029, 0 stores 0x8000002B, 2 goes to
        // L_SecondMode2 and 3 goes to L_SecondMode3.
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrSecondDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                // V0 is loaded with 3 on both sides, so the next comparison tests for mode 3;
                // L_SecondMode2 reloads V0 itself.
                c.V0 = 0x0003u;
                goto L_SecondMode2;
            }
            c.V0 = 0x0003u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_SecondMode3;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x2Bu;
            goto L_StoreSecond;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x29u;
        // Mode 1 continues only when S6 is zero; a nonzero S6 leaves [S2] at 0x80000029 and
        // returns -6 (0xFFFFFFFA).
        if (c.S6 == 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        // Mode 2 stores 0x80000028 and needs S6 nonzero to continue, the opposite of the mode 1
        // test.
        L_SecondMode2:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x28u;
        if (c.S6 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        // Mode 3 stores 0x8000002C and tests S0 instead: zero returns -6, nonzero continues. V0
        // still holds 0x80000000 from the branch that jumped here.
        L_SecondMode3:
        c.V0 = c.V0 | 0x2Cu;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S0 == 0)
        {
            c.V0 = 0xFFFFFFFAu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFAu;
        // A passing second field ends with [S2] set to 0x8000002B.
        L_SecondDefault:
        c.V0 = 0x80000000u;
        L_OrSecondDefault:
        c.V0 = c.V0 | 0x2Bu;
        L_StoreSecond:
        m.WriteU32(c.S2 + 0, c.V0);
        // The halfword at S3+30 is sign-extended and compared, signed, with FP. Only a positive
        // value below FP fails, returning -9 (0xFFFFFFF7). With FP 10, 5 fails, while 12, 0 and -3
        // pass.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30);
        if ((int)c.V0 <= 0)
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFFFF7u;
                goto L_80019F34;
            }
            c.V0 = 0xFFFFFFF7u;
        }
        // Passing the range check sets [S2] back to 0x8000001E.
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        // The byte at S3+34 is an entry count. Zero skips the search and falls through to L_Found,
        // so an empty list counts as success.
        c.V0 = (uint)m.ReadU8(c.S3 + 34);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            // The halfword at S3+32 is the first index into a table of 32-bit words whose base is
            // 0x800C0000 - 32408 = 0x800B8168.
            c.V1 = (uint)m.ReadU16(c.S3 + 32);
            c.A1 = c.V0;
            c.V0 = 0x800C0000u;
            c.A2 = c.V0 - 32408;
            c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
            while (true)
            {
                // Once A0 reaches the count, no entry matched; the loop exits and the method
                // returns -8 (0xFFFFFFF8) with [S2] still 0x8000001E.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + c.A0;
                    break;
                }

                // Each entry is read from base + (start + A0) * 4; e.g. start 10 and A0 2 read
                // 0x800B8168 + 48. A0 is incremented before leaving on a match, so it ends one
                // past the matching position.
                c.V0 = c.V1 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0 + 0);
                if (c.V0 == c.S7)
                {
                    c.A0 = c.A0 + 1u;
                    goto L_Found;
                }
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
                // Irq.Poll runs once for each entry that did not match, so the interrupt runtime
                // is polled between reads during a long scan.
                Irq.Poll(c, m);
            }
            c.V0 = 0xFFFFFFF8u;
            goto L_80019F34;
        }
        // On success [S2] is written 0x8000001E once more and V0 becomes 1; an empty list also
        // arrives here with A0 at 0.
        L_Found:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0x0001u;
        // Common exit for every result. It reloads RA, FP and S7 down to S0 from offsets 68 down
        // to 32 and releases the frame by adding 72 to SP. V0 is not touched here, so the code
        // chosen above is what the caller sees.
        L_80019F34:
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Runs the same checks as entry_8001999C, but proceeds only when S4 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800199A4(CpuContext c, IMemory m)
    {
        // Unlike the other entries, this test is on zero itself: S4 == 0 proceeds and any other
        // value exits with -4.
        if (c.S4 == 0)
        {
            c.V0 = 0xFFFFFFFCu;
        }
        else
        {
            c.V0 = 0xFFFFFFFCu;
            goto L_80019F34;
        }
        // From here the steps match entry_8001999C: the same reads of S3, the same status words in
        // [S2] and the same result codes.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V0 = c.V0 & 0x180u;
        c.V1 = (uint)(((int)c.V0) >> 7);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrFirstDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_FirstMode2;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x1Eu;
            goto L_StoreFirst;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x26u;
        // In first-field mode 1, a zero S5 stops with -5 and [S2] left at 0x80000026.
        if (c.S5 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_FirstDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFBu;
        goto L_80019F34;
        L_FirstMode2:
        c.V0 = c.V0 | 0x27u;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S5 != 0)
        {
            c.V0 = 0xFFFFFFFBu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFBu;
        L_FirstDefault:
        c.V0 = 0x80000000u;
        L_OrFirstDefault:
        c.V0 = c.V0 | 0x1Eu;
        L_StoreFirst:
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 & 0x600u;
        c.V1 = (uint)(((int)c.V0) >> 9);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrSecondDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x0003u;
                goto L_SecondMode2;
            }
            c.V0 = 0x0003u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_SecondMode3;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x2Bu;
            goto L_StoreSecond;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x29u;
        // Second-field mode 1 stops with -6 when S6 is nonzero; mode 2 stops when S6 is zero, and
        // mode 3 when S0 is zero.
        if (c.S6 == 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode2:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x28u;
        if (c.S6 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode3:
        c.V0 = c.V0 | 0x2Cu;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S0 == 0)
        {
            c.V0 = 0xFFFFFFFAu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFAu;
        L_SecondDefault:
        c.V0 = 0x80000000u;
        L_OrSecondDefault:
        c.V0 = c.V0 | 0x2Bu;
        L_StoreSecond:
        m.WriteU32(c.S2 + 0, c.V0);
        // Only a positive signed value at S3+30 below FP fails here, with -9.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30);
        if ((int)c.V0 <= 0)
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFFFF7u;
                goto L_80019F34;
            }
            c.V0 = 0xFFFFFFF7u;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU8(c.S3 + 34);
        // A zero count at S3+34 skips the table search and succeeds.
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.V1 = (uint)m.ReadU16(c.S3 + 32);
            c.A1 = c.V0;
            c.V0 = 0x800C0000u;
            c.A2 = c.V0 - 32408;
            c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
            while (true)
            {
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + c.A0;
                    break;
                }

                // Entries are read from 0x800B8168 + (start + A0) * 4 until one equals S7 or the
                // count runs out, which returns -8.
                c.V0 = c.V1 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0 + 0);
                if (c.V0 == c.S7)
                {
                    c.A0 = c.A0 + 1u;
                    goto L_Found;
                }
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
                Irq.Poll(c, m);
            }
            c.V0 = 0xFFFFFFF8u;
            goto L_80019F34;
        }
        L_Found:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0x0001u;
        // Shared epilogue: restores the saved registers and pops the 72-byte frame, leaving the
        // result in V0.
        L_80019F34:
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Runs the same checks as entry_8001999C, but proceeds only when S4 equals 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800199B4(CpuContext c, IMemory m)
    {
        // Any S4 other than 3 returns -4 before anything is read from S3 or written to [S2].
        c.V0 = 0x0003u;
        if (c.S4 != c.V0)
        {
            c.V0 = 0xFFFFFFFCu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFCu;
        // The halfword at S3+28 supplies both mode fields: bits 7-8 here and bits 9-10 further
        // down.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V0 = c.V0 & 0x180u;
        c.V1 = (uint)(((int)c.V0) >> 7);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrFirstDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_FirstMode2;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x1Eu;
            goto L_StoreFirst;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x26u;
        // In first-field mode 1, a zero S5 returns -5 with [S2] at 0x80000026; mode 2 returns -5
        // when S5 is nonzero.
        if (c.S5 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_FirstDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFBu;
        goto L_80019F34;
        L_FirstMode2:
        c.V0 = c.V0 | 0x27u;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S5 != 0)
        {
            c.V0 = 0xFFFFFFFBu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFBu;
        L_FirstDefault:
        c.V0 = 0x80000000u;
        L_OrFirstDefault:
        c.V0 = c.V0 | 0x1Eu;
        L_StoreFirst:
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 & 0x600u;
        c.V1 = (uint)(((int)c.V0) >> 9);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrSecondDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x0003u;
                goto L_SecondMode2;
            }
            c.V0 = 0x0003u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_SecondMode3;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x2Bu;
            goto L_StoreSecond;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x29u;
        // In second-field mode 1, a nonzero S6 returns -6 with [S2] at 0x80000029.
        if (c.S6 == 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode2:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x28u;
        if (c.S6 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode3:
        c.V0 = c.V0 | 0x2Cu;
        m.WriteU32(c.S2 + 0, c.V0);
        // Mode 3 of the second field depends on S0, not S6.
        if (c.S0 == 0)
        {
            c.V0 = 0xFFFFFFFAu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFAu;
        L_SecondDefault:
        c.V0 = 0x80000000u;
        L_OrSecondDefault:
        c.V0 = c.V0 | 0x2Bu;
        L_StoreSecond:
        m.WriteU32(c.S2 + 0, c.V0);
        // Compared with FP as signed values: a value between 1 and FP-1 returns -9.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30);
        if ((int)c.V0 <= 0)
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFFFF7u;
                goto L_80019F34;
            }
            c.V0 = 0xFFFFFFF7u;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU8(c.S3 + 34);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.V1 = (uint)m.ReadU16(c.S3 + 32);
            c.A1 = c.V0;
            c.V0 = 0x800C0000u;
            // Table base 0x800B8168; the search compares each word with S7.
            c.A2 = c.V0 - 32408;
            c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
            while (true)
            {
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + c.A0;
                    break;
                }

                c.V0 = c.V1 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0 + 0);
                if (c.V0 == c.S7)
                {
                    c.A0 = c.A0 + 1u;
                    goto L_Found;
                }
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
                Irq.Poll(c, m);
            }
            c.V0 = 0xFFFFFFF8u;
            goto L_80019F34;
        }
        L_Found:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0x0001u;
        // Shared epilogue: reloads the callee-saved registers and RA, then adds 72 to SP.
        L_80019F34:
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Runs the same checks as entry_8001999C, but proceeds only when S4 equals 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800199BC(CpuContext c, IMemory m)
    {
        // Any S4 other than 4 returns -4 without touching [S2].
        c.V0 = 0x0004u;
        if (c.S4 != c.V0)
        {
            c.V0 = 0xFFFFFFFCu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFCu;
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V0 = c.V0 & 0x180u;
        c.V1 = (uint)(((int)c.V0) >> 7);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrFirstDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_FirstMode2;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x1Eu;
            goto L_StoreFirst;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x26u;
        // In first-field mode 1, S5 must be nonzero to go on; otherwise the result is -5.
        if (c.S5 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_FirstDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFBu;
        goto L_80019F34;
        L_FirstMode2:
        c.V0 = c.V0 | 0x27u;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S5 != 0)
        {
            c.V0 = 0xFFFFFFFBu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFBu;
        L_FirstDefault:
        c.V0 = 0x80000000u;
        L_OrFirstDefault:
        c.V0 = c.V0 | 0x1Eu;
        L_StoreFirst:
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 & 0x600u;
        c.V1 = (uint)(((int)c.V0) >> 9);
        c.V0 = 0x0001u;
        if (c.V1 == c.V0)
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0x80000000u;
                goto L_OrSecondDefault;
            }
            c.V0 = 0x80000000u;
            c.V0 = 0x0002u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x0003u;
                goto L_SecondMode2;
            }
            c.V0 = 0x0003u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80000000u;
                goto L_SecondMode3;
            }
            c.V0 = 0x80000000u;
            c.V0 = c.V0 | 0x2Bu;
            goto L_StoreSecond;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x29u;
        // In second-field mode 1, S6 must be zero to go on; otherwise the result is -6.
        if (c.S6 == 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode2:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x28u;
        if (c.S6 != 0)
        {
            m.WriteU32(c.S2 + 0, c.V0);
            goto L_SecondDefault;
        }
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0xFFFFFFFAu;
        goto L_80019F34;
        L_SecondMode3:
        c.V0 = c.V0 | 0x2Cu;
        m.WriteU32(c.S2 + 0, c.V0);
        if (c.S0 == 0)
        {
            c.V0 = 0xFFFFFFFAu;
            goto L_80019F34;
        }
        c.V0 = 0xFFFFFFFAu;
        L_SecondDefault:
        c.V0 = 0x80000000u;
        L_OrSecondDefault:
        c.V0 = c.V0 | 0x2Bu;
        L_StoreSecond:
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30);
        // A zero or negative value at S3+30 always passes; a positive one passes only when it is
        // at least FP.
        if ((int)c.V0 <= 0)
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFFFF7u;
                goto L_80019F34;
            }
            c.V0 = 0xFFFFFFF7u;
        }
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = (uint)m.ReadU8(c.S3 + 34);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.V1 = (uint)m.ReadU16(c.S3 + 32);
            c.A1 = c.V0;
            c.V0 = 0x800C0000u;
            // The table starts at 0x800C0000 - 32408 = 0x800B8168, indexed from the halfword at
            // S3+32.
            c.A2 = c.V0 - 32408;
            c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
            while (true)
            {
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + c.A0;
                    break;
                }

                c.V0 = c.V1 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0 + 0);
                // A word equal to S7 ends the search with success; running past the count from
                // S3+34 returns -8.
                if (c.V0 == c.S7)
                {
                    c.A0 = c.A0 + 1u;
                    goto L_Found;
                }
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < (int)c.A1) ? 1u : 0u);
                Irq.Poll(c, m);
            }
            c.V0 = 0xFFFFFFF8u;
            goto L_80019F34;
        }
        L_Found:
        c.V0 = 0x80000000u;
        c.V0 = c.V0 | 0x1Eu;
        m.WriteU32(c.S2 + 0, c.V0);
        c.V0 = 0x0001u;
        // Shared epilogue: restores RA, FP and S7 down to S0 from the frame and pops its 72 bytes,
        // leaving the result in V0.
        L_80019F34:
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }
}
