/*
 * Runs validation, lookup and statistics routines against a shared CPU context and memory:
 * arguments arrive in A0–A3 and results leave in V0. Routines that use S registers or call others
 * save those and RA on the stack, then restore them before returning. A multi-stage check works on
 * a record addressed by S3 inside a 72-byte frame set up by its caller, writing a stage value to
 * the word at S2 and returning a negative code on the first failure. The rest read global tables,
 * turn counts into ratios scaled by 100 or 10000 using shifts and adds, search or count
 * fixed-stride records, and pack small fields. Every loop calls Irq.Poll once per pass.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Shared epilogue for the 72-byte frame: it reloads RA, FP and S7–S0 from SP+68 down to SP+32
    /// and pops the frame. It must run exactly once on each return path of the check chain, and
    /// only after V0 holds the result.
    /// </summary>
    private static void RestoreFrame_800199D0(CpuContext c, IMemory m)
    {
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
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800199C4(CpuContext c, IMemory m)
    {
        // Only S4 == 2 continues into the field checks; any other value returns -4 (4294967292
        // read as signed) through the shared epilogue.
        c.V0 = 2;
        if (c.S4 != c.V0)
        {
            c.V0 = 4294967292;
            RestoreFrame_800199D0(c, m);
            return;
        }
        c.V0 = 4294967292;
        entry_800199D0(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800199D0(CpuContext c, IMemory m)
    {
        // The halfword at S3+28 is copied to SP+22, and its bits 7–8 (mask 384) form a selector: 1
        // requires S5 nonzero, 2 requires S5 zero, and 0 or 3 skip the test; a failure returns -5.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V0 = c.V0 & 384;
        c.V1 = c.V0 >> 7;
        if (c.V1 == 1)
        {
            // Each stage stores its own value to the word at S2 before testing, so after an early
            // return that word shows the last stage reached.
            c.V0 = 2147483648;
            c.V0 = c.V0 | 38;
            m.WriteU32(c.S2, c.V0);
            if (c.S5 == 0)
            {
                c.V0 = 4294967291;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        else if (c.V1 == 2)
        {
            c.V0 = 2147483648;
            c.V0 = c.V0 | 39;
            m.WriteU32(c.S2, c.V0);
            if (c.S5 != 0)
            {
                c.V0 = 4294967291;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        c.V0 = 2147483648;
        c.V0 = c.V0 | 30;
        m.WriteU32(c.S2, c.V0);
        // Bits 9–10 (mask 1536) of the same halfword, saved again at SP+24, select the next rule:
        // 1 needs S6 zero, 2 needs S6 nonzero, 3 needs S0 nonzero, and 0 passes; failures return
        // -6. For example, 0x0400 gives selector 2.
        c.V0 = (uint)m.ReadU16(c.S3 + 28);
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 & 1536;
        c.V1 = c.V0 >> 9;
        if (c.V1 == 1)
        {
            c.V0 = 2147483648;
            c.V0 = c.V0 | 41;
            m.WriteU32(c.S2, c.V0);
            if (c.S6 != 0)
            {
                c.V0 = 4294967290;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        else if (c.V1 == 2)
        {
            c.V0 = 2147483648;
            c.V0 = c.V0 | 40;
            m.WriteU32(c.S2, c.V0);
            if (c.S6 == 0)
            {
                c.V0 = 4294967290;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        else if (c.V1 == 3)
        {
            c.V0 = 2147483648;
            c.V0 = c.V0 | 44;
            m.WriteU32(c.S2, c.V0);
            if (c.S0 == 0)
            {
                c.V0 = 4294967290;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        c.V0 = 2147483648;
        c.V0 = c.V0 | 43;
        m.WriteU32(c.S2, c.V0);
        // The halfword at S3+30 is sign-extended and compared signed with FP, failing with -7 only
        // when 0 < value < FP, so zero, negatives and values at or above FP pass. With FP = 100,
        // 50 fails while 0 and 100 pass.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 30);
        if ((int)c.V0 > 0 && (int)c.V0 < (int)c.FP)
        {
            c.V0 = 4294967289;
            RestoreFrame_800199D0(c, m);
            return;
        }
        c.V0 = 2147483648;
        c.V0 = c.V0 | 30;
        m.WriteU32(c.S2, c.V0);
        // The byte at S3+34 is a count and the halfword at S3+32 a start index into a word table;
        // one of the count entries from the start must equal S7, or the routine returns -8. A
        // count of zero skips the search and passes.
        c.V0 = (uint)m.ReadU8(c.S3 + 34);
        c.A0 = 0;
        if ((int)c.V0 > 0)
        {
            c.V1 = (uint)m.ReadU16(c.S3 + 32);
            c.A1 = c.V0;
            c.V0 = 2148270080;
            c.A2 = c.V0 - 32408;
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            bool found = false;
            while (c.V0 != 0)
            {
                // Each entry address is table + (start + i) * 4; A0 is incremented before the
                // match test, so it has already moved past the match when the loop breaks.
                c.V0 = c.V1 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = m.ReadU32(c.V0);
                c.A0 = c.A0 + 1;
                if (c.V0 == c.S7)
                {
                    found = true;
                    break;
                }
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                Irq.Poll(c, m);
            }
            if (!found)
            {
                c.V0 = c.V1 + c.A0;
                c.V0 = 4294967288;
                RestoreFrame_800199D0(c, m);
                return;
            }
        }
        // All stages passed, so the final stage value is stored and V0 = 1.
        c.V0 = 2147483648;
        c.V0 = c.V0 | 30;
        m.WriteU32(c.S2, c.V0);
        c.V0 = 1;
        RestoreFrame_800199D0(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019B88(CpuContext c, IMemory m)
    {
        // A1 is an output pointer kept in S0 across both calls, which is why S0 and RA are saved
        // in a 24-byte frame.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A1;
        c.RA = 2147589020;
        Dispatcher.Call(c, m, 2147586276);
        // The first call's result indexes a word table, and that word is stored through the output
        // pointer before any range test, so the result must already be a valid index.
        c.A0 = c.V0;
        c.V1 = 2147811328;
        c.V1 = c.V1 + 4452;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0);
        m.WriteU32(c.S0, c.V0);
        // Only results below 5 (signed) go on to the second call, which gets the index plus one
        // and must return exactly 1 (V0 ^ 1 == 0) for V0 = 1; otherwise V0 = -3. Results of 5 or
        // more return 1 at once.
        c.V0 = (uint)((int)c.A0 < 5 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.A0 + 1;
            c.RA = 2147589072;
            Dispatcher.Call(c, m, 2147586396);
            c.V1 = c.V0 ^ 1;
            if (c.V1 != 0)
                c.V0 = 4294967293;
            else
                c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_is_dirt_event(CpuContext c, IMemory m)
    {
        // Scans a table of 8-byte entries ending at a zero first word, passing each entry's first
        // word and the argument to a comparison routine. A zero result returns the entry's second
        // word; an empty table or no match returns 166.
        c.A1 = 2147811328;
        c.V0 = m.ReadU32(c.A1 + 4476);
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        bool found = false;
        if (c.V0 != 0)
        {
            c.S0 = c.A1 + 4476;
            while (true)
            {
                c.A1 = m.ReadU32(c.S0);
                c.A0 = c.S1;
                c.RA = 2147589152;
                Dispatcher.Call(c, m, 2148060928);
                if (c.V0 == 0)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    found = true;
                    break;
                }
                // The next entry's first word is read before polling, so the terminator ends the
                // loop without another comparison.
                c.S0 = c.S0 + 8;
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0) break;
                Irq.Poll(c, m);
            }
        }
        if (!found)
            c.V0 = 166;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C60(CpuContext c, IMemory m)
    {
        // Returns the word at 2149384192 - 26144; the routine below reads the word right after it.
        c.V0 = 2149384192;
        c.V0 = m.ReadU32(c.V0 - 26144);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C70(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192;
        c.V0 = m.ReadU32(c.V0 - 26140);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C80(CpuContext c, IMemory m)
    {
        // Divides the word returned by the routine at 2147589232 by the one from 2147589216,
        // scaled by 10000 and unsigned; a zero divisor returns 0.
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 20, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 2147589264;
        Dispatcher.Call(c, m, 2147589232);
        c.S0 = c.V0;
        c.RA = 2147589272;
        Dispatcher.Call(c, m, 2147589216);
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = 0;
        }
        else
        {
            // The numerator is first clamped to 429496, the largest value whose product with 10000
            // (4,294,960,000) still fits in 32 unsigned bits.
            c.V0 = 393216;
            c.V0 = c.V0 | 36280;
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S0 = 393216;
                c.S0 = c.S0 | 36280;
            }
            // The shifts and adds build S0 * 10000 through 5, 40, 39, 624 and 625 times. For
            // example, 3 and 4 give 30000 / 4 = 7500.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 4;
            if (c.V1 != 0) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
            c.V0 = c.LO;
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_win_rate(CpuContext c, IMemory m)
    {
        // Reads two counters from one base and returns the word at +80 times 100, divided unsigned
        // by the word at +84. Values of 7 and 20 give 700 / 20 = 35, and a zero divisor returns 0.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.V0 = c.V0 + 184;
        c.A0 = m.ReadU32(c.V0 + 84);
        c.V1 = m.ReadU32(c.V0 + 80);
        if (c.A0 != 0)
        {
            // The shifts and adds build 3, 24, 25, then 100 times V1.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            if (c.A0 != 0) { c.LO = c.V0 / c.A0; c.HI = c.V0 % c.A0; }
            c.V0 = c.LO;
        }
        else
        {
            c.V0 = 0;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_completion_percentage(CpuContext c, IMemory m)
    {
        // Counts the indices, from zero up to the word at 2147811328 + 4448, for which the routine
        // at 2147867536 (called with the fixed base in A0) returns exactly 1. The limit is reread
        // on every pass, so a change made by the callee moves the bound.
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.S0;
        c.V0 = 2149384192;
        c.A0 = 2147811328;
        c.V1 = m.ReadU32(c.A0 + 4448);
        c.V0 = c.V0 - 26400;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.V0 + 184;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        if ((int)c.V1 > 0)
        {
            c.S3 = 1;
            c.S2 = c.A0;
            c.A0 = c.S4;
            while (true)
            {
                c.A1 = c.S0;
                c.RA = 2147589512;
                Dispatcher.Call(c, m, 2147867536);
                if (c.V0 == c.S3)
                    c.S1 = c.S1 + 1;
                c.V0 = m.ReadU32(c.S2 + 4448);
                c.S0 = c.S0 + 1;
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) break;
                c.A0 = c.S4;
                Irq.Poll(c, m);
            }
            c.A0 = c.S4;
        }
        // The hit count times 10000, built by the same shift sequence, is divided signed by the
        // limit minus 29. With a limit of 129 and 50 hits, 500000 / 100 = 5000.
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.S1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.S1;
        c.V1 = 2147811328;
        c.V1 = m.ReadU32(c.V1 + 4448);
        c.V0 = c.V0 << 4;
        c.V1 = c.V1 - 29;
        if (c.V1 != 0)
        {
            // C# signed division throws on int.MinValue / -1, so that case is set by hand to
            // quotient 0x80000000 and remainder 0, matching a wrapped result.
            if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
            else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
        }
        c.V0 = c.LO;
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019DF8(CpuContext c, IMemory m)
    {
        // Copies the words at base+88 and base+92 to the addresses in A0 and A1.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.V0 = c.V0 + 184;
        c.V1 = m.ReadU32(c.V0 + 88);
        m.WriteU32(c.A0, c.V1);
        c.V0 = m.ReadU32(c.V0 + 92);
        m.WriteU32(c.A1, c.V0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019E1C(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192;
        // Returns the halfword at 2149384192 - 10924, sign-extended.
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 10924);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019E2C(CpuContext c, IMemory m)
    {
        // Walks a signed-halfword count of 164-byte records that start 4 bytes after the count,
        // summing the word at offset 144 of each. T0 is 0x5F50000 | 0xE100, which is 100,000,000.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.T3 = c.V0 + 15476;
        c.V1 = 0;
        c.T1 = c.V1;
        c.A3 = c.V1;
        c.T2 = (uint)(short)m.ReadU16(c.V0 + 15476);
        c.T0 = 99942400;
        c.T0 = c.T0 | 57600;
        c.A2 = 4;
        while (true)
        {
            c.V0 = (uint)((int)c.A3 < (int)c.T2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.T3 + c.A2;
                break;
            }
            c.V0 = c.T3 + c.A2;
            c.V0 = m.ReadU32(c.V0 + 144);
            c.V1 = c.V1 + c.V0;
            // When the running sum goes above 100,000,000, the carry count in T1 rises and one
            // unit is taken off, at most once per record. Values of 60,000,000 then 70,000,000
            // give 1 and 30,000,000, which are written to A0 and A1.
            c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.T1 = c.T1 + 1;
                c.V1 = c.V1 - c.T0;
            }
            c.A2 = c.A2 + 164;
            c.A3 = c.A3 + 1;
            Irq.Poll(c, m);
        }
        m.WriteU32(c.A0, c.T1);
        m.WriteU32(c.A1, c.V1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019E98(CpuContext c, IMemory m)
    {
        // Returns the index of the record whose halfword at offset 152, kept to its low 14 bits
        // (mask 16383), is largest. The strict test keeps the first record on ties, and no records
        // or all-zero values return -1.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        c.T1 = c.V0 + 15476;
        c.A3 = 4294967295;
        c.A2 = 0;
        c.A0 = c.A2;
        c.T0 = (uint)(short)m.ReadU16(c.V0 + 15476);
        c.A1 = 4;
        while (true)
        {
            c.V0 = (uint)((int)c.A0 < (int)c.T0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.T1 + c.A1;
                break;
            }
            c.V0 = c.T1 + c.A1;
            c.V0 = (uint)m.ReadU16(c.V0 + 152);
            c.V1 = c.V0 & 16383;
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A2 = c.V1;
                c.A3 = c.A0;
            }
            c.A1 = c.A1 + 164;
            c.A0 = c.A0 + 1;
            Irq.Poll(c, m);
        }
        c.V0 = c.A3;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019EF8(CpuContext c, IMemory m)
    {
        // Counts, over 6 groups of 10 records spaced 164 bytes apart (groups 1640 bytes apart, the
        // first at base + 5144), the records whose byte at offset 1 equals A0. The byte is
        // sign-extended before the unsigned compare, so a byte of 0xFF matches only A0 = -1 as
        // 4294967295.
        c.A2 = 0;
        c.T0 = c.A2;
        c.V0 = 2149384192;
        c.T1 = c.V0 - 26400;
        c.A3 = 5144;
        while (true)
        {
            c.V0 = (uint)((int)c.T0 < 6 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A1 = 0;
                break;
            }
            c.A1 = 0;
            c.V1 = c.A3 + c.T1;
            while (true)
            {
                c.V0 = (uint)((int)c.A1 < 10 ? 1 : 0);
                if (c.V0 == 0) break;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                if (c.V0 == c.A0)
                    c.A2 = c.A2 + 1;
                c.V1 = c.V1 + 164;
                c.A1 = c.A1 + 1;
                Irq.Poll(c, m);
            }
            c.A3 = c.A3 + 1640;
            c.T0 = c.T0 + 1;
            Irq.Poll(c, m);
        }
        c.V0 = c.A2;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019F5C(CpuContext c, IMemory m)
    {
        {
            // Squares A0 into LO as a signed 64-bit product; only its low 32 bits are used as the
            // divisor.
            long product = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }
        c.V1 = 35001;
        // The shifts and adds build A1 * 300000 through 9, 72, 73, 292, 293 and 9375 times.
        c.V0 = c.A1 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 - c.A1;
        c.A0 = c.LO;
        c.V0 = c.V0 << 5;
        // A positive square gives 300000 * A1 / A0² signed, and anything else gives 35001. For
        // example, A0 = 10 and A1 = 2 give 600000 / 100 = 6000, while A0 = 0 gives 35001.
        if ((int)c.A0 > 0)
        {
            if (c.A0 != 0)
            {
                if (c.V0 == 2147483648 && c.A0 == uint.MaxValue) { c.LO = 2147483648; c.HI = 0; }
                else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
            }
            c.V1 = c.LO;
        }
        c.V0 = c.V1;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019FA0(CpuContext c, IMemory m)
    {
        // Clamps A1 (unsigned) to 65534 and stores it as the halfword at A0+2, so 70000 stores
        // 65534.
        c.V0 = 65534;
        c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
        if (c.V0 != 0)
            c.A1 = 65534;
        m.WriteU16(c.A0 + 2, (ushort)c.A1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019FBC(CpuContext c, IMemory m)
    {
        // Rewrites the byte at A0+4 with bit 0 from A1, bits 1–3 from A2 and bit 4 from A3,
        // keeping the byte's other bits. Each mask clears only the next field, so argument bits
        // that land above bit 4 remain in the byte. Byte 0xFF with A1 = 0, A2 = 5 and A3 = 0
        // becomes 0xEA.
        c.A2 = c.A2 << 1;
        c.V0 = (uint)m.ReadU8(c.A0 + 4);
        c.A3 = c.A3 << 4;
        c.V0 = c.V0 & 254;
        c.V0 = c.V0 | c.A1;
        c.V0 = c.V0 & 241;
        c.V0 = c.V0 | c.A2;
        c.V0 = c.V0 & 239;
        c.V0 = c.V0 | c.A3;
        m.WriteU8(c.A0 + 4, (byte)c.V0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019FE8(CpuContext c, IMemory m)
    {
        // Loads a pointer from the word at 2148073472 + 10352, zeroes the halfword at A0+9000 and
        // copies that pointer's halfword at +22 into A0+9002.
        c.V0 = 2148073472;
        c.V0 = m.ReadU32(c.V0 + 10352);
        m.WriteU16(c.A0 + 9000, (ushort)0);
        c.V0 = (uint)m.ReadU16(c.V0 + 22);
        m.WriteU16(c.A0 + 9002, (ushort)c.V0);
    }
}
