/*
 * Routines that work on shared data in emulated memory around 0x801C98E0 (0x801D0000 - 0x6720) and
 * 0x800B0000. Two loops pass each 20-byte record of a counted list to 0x8005E0D0. Two setup
 * routines fill a three-word block at 0x8004C3E8 and start a step, and two pollers branch on what
 * that step returns; the poller's result-2 path runs a batch of follow-up calls. The remaining
 * routines format an unsigned value with comma grouping, lay out a string of two-byte codes as 16
 * by 32 glyph boxes, and test or deduct a per-entry word against the word at 0x801D1568. Arguments
 * and results travel in CpuContext registers, and callee-saved registers are kept on the emulated
 * stack and restored before return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Walks a list returned by 0x80020D64. Its first byte is a signed count n, and n records
        /// of 20 bytes follow from offset 4. Each record address goes to 0x8005E0D0 in order, with
        /// A0 = 0x801CD40C and A2 = 0. A count of zero or less makes no calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E408(CpuContext c, IMemory m) {

        // Reserves 40 bytes and saves RA and S0-S3 there, because S0-S3 carry the loop state
        // across calls that may overwrite every argument register.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // RA is set to the guest return address before each dispatch, as a jal would leave it.
        c.RA = 0x8001E424u;
        Dispatcher.Call(c, m, 0x80020D64u);
        c.S2 = c.V0;
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 - 0x6720;
        c.S3 = c.V0 + 0x3B2C;
        c.S1 = 0x0u;
        c.S0 = 0x4u;
        while (true) {
            // The count is reread on every pass, so the callee can change it. With a count of 3,
            // the calls get record offsets 4, 24 and 44.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2);
            c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0x0u) {
                c.A0 = c.S3;
                break;
            }
            c.A0 = c.S3;
            c.A1 = c.S2 + c.S0;
            c.A2 = 0x0u;
            c.RA = 0x8001E45Cu;
            Dispatcher.Call(c, m, 0x8005E0D0u);
            c.S0 = c.S0 + 20u;
            c.S1 = c.S1 + 1;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Same walk as func_8001E408, but over the list from 0x80020D90, with A0 = 0x801CD4B0 and
        /// A2 = 1 for each record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E484(CpuContext c, IMemory m) {

        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x8001E4A0u;
        Dispatcher.Call(c, m, 0x80020D90u);
        c.S2 = c.V0;
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 - 0x6720;
        c.S3 = c.V0 + 0x3BD0;
        c.S1 = 0x0u;
        c.S0 = 0x4u;
        while (true) {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S2);
            c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0x0u) {
                c.A0 = c.S3;
                break;
            }
            c.A0 = c.S3;
            c.A1 = c.S2 + c.S0;
            c.A2 = 0x1u;
            c.RA = 0x8001E4D8u;
            Dispatcher.Call(c, m, 0x8005E0D0u);
            c.S0 = c.S0 + 20u;
            c.S1 = c.S1 + 1;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Fills a three-word block at 0x8004C3E8. It then calls 0x80020788 with A0 still pointing
        /// at that block, followed by 0x80020828 with A0 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E500(CpuContext c, IMemory m) {

        c.SP = c.SP - 24u;
        c.A2 = 0x80050000u;
        c.A0 = c.A2 - 0x3C18;
        c.V1 = 0x800B0000u;
        c.A1 = 0x800B0000u;
        c.V0 = 0x800B0000u;
        // Word 0 copies the value at 0x800A8D6C and word 1 the value at 0x800A8D60. Word 2 gets
        // the address 0x800A8D64 itself, not its contents.
        c.V1 = m.ReadU32(c.V1 - 0x7294);
        c.A1 = m.ReadU32(c.A1 - 0x72A0);
        c.V0 = c.V0 - 0x729C;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A0 + 8u, c.V0);
        m.WriteU32(c.A2 - 0x3C18, c.V1);
        m.WriteU32(c.A0 + 4u, c.A1);
        c.RA = 0x8001E538u;
        Dispatcher.Call(c, m, 0x80020788u);
        c.A0 = 0x1u;
        c.RA = 0x8001E540u;
        Dispatcher.Call(c, m, 0x80020828u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Polls a step through 0x80020868 and returns 2 in V0 when the step reports 1, and 0
        /// otherwise. A nonzero A0 passes the word at 0x800A8D68 plus 0x1A4 to the step; a zero A0
        /// passes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E550(CpuContext c, IMemory m) {

        c.V0 = 0x800B0000u;
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x0u;
        m.WriteU32(c.SP + 20u, c.RA);
        // Both branches add 0x1A4, but the zero branch then replaces the sum with S0, which is 0
        // here.
        if (c.A0 != 0x0u) {
            c.V0 = c.V0 + 0x1A4;
        } else {
            c.V0 = c.V0 + 0x1A4;
            c.V0 = c.S0;
        }
        c.A0 = c.V0;
        c.RA = 0x8001E57Cu;
        Dispatcher.Call(c, m, 0x80020868u);
        c.V1 = c.V0;
        c.V0 = 0x1u;
        // A result of 1 falls past the else block to the A0 = 4 call and the return value 2. The
        // comparison written on this path is overwritten and has no effect.
        if (c.V1 == c.V0) {
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
        } else {
            // Results of 0 or below, and results above 2, leave with V0 = 0 and make no further
            // calls.
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (c.V0 != 0x0u) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            c.V0 = 0x2u;
            if (c.V1 != c.V0) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            // Result 2 calls 0x80060840 with A0 = 3, then five routines in a fixed order, ending
            // with the two record walks above, and returns 0.
            c.A0 = 0x3u;
            c.RA = 0x8001E5A8u;
            Dispatcher.Call(c, m, 0x80060840u);
            c.RA = 0x8001E5B0u;
            Dispatcher.Call(c, m, 0x8001E014u);
            c.RA = 0x8001E5B8u;
            Dispatcher.Call(c, m, 0x8001E284u);
            c.RA = 0x8001E5C0u;
            Dispatcher.Call(c, m, 0x8001E38Cu);
            c.RA = 0x8001E5C8u;
            Dispatcher.Call(c, m, 0x8001E408u);
            c.RA = 0x8001E5D0u;
            Dispatcher.Call(c, m, 0x8001E484u);
            c.V0 = c.S0;
            goto L0;
        }
        // Reached only when the step returned 1.
        c.A0 = 0x4u;
        c.RA = 0x8001E5E0u;
        Dispatcher.Call(c, m, 0x80060840u);
        c.S0 = 0x2u;
        c.V0 = c.S0;
        L0:
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes the word at A0 + 8, plus 16, to 0x80020A3C. A0 is dereferenced without a check,
        /// so it has to address readable memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E5F8(CpuContext c, IMemory m) {

        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = m.ReadU32(c.A0 + 8u);
        c.A0 = c.A0 + 16u;
        c.RA = 0x8001E60Cu;
        Dispatcher.Call(c, m, 0x80020A3Cu);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Checks the eight bytes at A0 + 11100. Only if all of them are nonzero, each of the ten
        /// 164-byte entries at 0x801CCD00 whose byte at offset 1 is zero gets that byte set to 1.
        /// The same test on the eight bytes at A0 + 11108 then gates the same marking of the ten
        /// entries at 0x801CC698. That second table ends exactly where the first begins (10 × 164 =
        /// 0x668).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E61C(CpuContext c, IMemory m) {

        // A1 starts at 1 and any zero byte clears it. The loop has no early exit, so all eight
        // bytes are always read.
        c.A1 = 0x1u;
        c.V1 = 0x0u;
        c.V0 = c.A0 + c.V1;
        while (true) {
            c.V0 = (uint)m.ReadU8(c.V0 + 11100u);
            if (c.V0 == 0x0u) {
                c.A1 = 0x0u;
            }
            c.V1 = c.V1 + 1u;
            c.V0 = (c.V1 < 8u) ? 1u : 0u;
            if (c.V0 == 0x0u) {
                break;
            }
            c.V0 = c.A0 + c.V1;
            Irq.Poll(c, m);
        }
        c.V0 = c.A0 + c.V1;
        // A single zero among the first eight bytes ends the routine before the second check is
        // made.
        if (c.A1 == 0x0u) {
            c.A1 = 0x0u;
            return;
        }
        c.A1 = 0x0u;
        c.A2 = 0x1u;
        c.V0 = 0x801D0000u;
        c.V1 = c.V0 - 0x3300;
        while (true) {
            c.V0 = (uint)((int)c.A1 < 10 ? 1 : 0);
            if (c.V0 == 0x0u) {
                break;
            }
            // The byte is read as signed, but only zero triggers the write. Entries that are
            // already nonzero, negative ones included, are left unchanged.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            if (c.V0 == 0x0u) {
                m.WriteU8(c.V1 + 1u, (byte)c.A2);
            }
            c.V1 = c.V1 + 164u;
            c.A1 = c.A1 + 1;
            Irq.Poll(c, m);
        }
        c.A1 = 0x1u;
        c.V1 = 0x0u;
        c.V0 = c.A0 + c.V1;
        while (true) {
            c.V0 = (uint)m.ReadU8(c.V0 + 11108u);
            if (c.V0 == 0x0u) {
                c.A1 = 0x0u;
            }
            c.V1 = c.V1 + 1u;
            c.V0 = (c.V1 < 8u) ? 1u : 0u;
            if (c.V0 == 0x0u) {
                break;
            }
            c.V0 = c.A0 + c.V1;
            Irq.Poll(c, m);
        }
        c.V0 = c.A0 + c.V1;
        if (c.A1 == 0x0u) {
            c.A0 = 0x0u;
            return;
        }
        c.A0 = 0x0u;
        c.A1 = 0x1u;
        c.V0 = 0x801D0000u;
        c.V1 = c.V0 - 0x3968;
        while (true) {
            c.V0 = (uint)((int)c.A0 < 10 ? 1 : 0);
            if (c.V0 == 0x0u) {
                break;
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            if (c.V0 == 0x0u) {
                m.WriteU8(c.V1 + 1u, (byte)c.A1);
            }
            c.V1 = c.V1 + 164u;
            c.A0 = c.A0 + 1;
            Irq.Poll(c, m);
        }
        }

        /// <summary>
        /// Same as func_8001E500, except that the second call gets A0 = 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E704(CpuContext c, IMemory m) {

        c.SP = c.SP - 24u;
        c.A2 = 0x80050000u;
        c.A0 = c.A2 - 0x3C18;
        c.V1 = 0x800B0000u;
        c.A1 = 0x800B0000u;
        c.V0 = 0x800B0000u;
        c.V1 = m.ReadU32(c.V1 - 0x7294);
        c.A1 = m.ReadU32(c.A1 - 0x72A0);
        c.V0 = c.V0 - 0x729C;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A0 + 8u, c.V0);
        m.WriteU32(c.A2 - 0x3C18, c.V1);
        m.WriteU32(c.A0 + 4u, c.A1);
        c.RA = 0x8001E73Cu;
        Dispatcher.Call(c, m, 0x80020788u);
        c.A0 = 0x2u;
        c.RA = 0x8001E744u;
        Dispatcher.Call(c, m, 0x80020828u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Same polling as func_8001E550. On step result 2 it calls 0x80060840 with A0 = 3, then
        /// passes the pointer returned by 0x80020DBC to func_8001E61C in place of the five-call
        /// batch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E754(CpuContext c, IMemory m) {

        c.V0 = 0x800B0000u;
        c.V0 = m.ReadU32(c.V0 - 0x7298);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x0u;
        m.WriteU32(c.SP + 20u, c.RA);
        if (c.A0 != 0x0u) {
            c.V0 = c.V0 + 0x1A4;
        } else {
            c.V0 = c.V0 + 0x1A4;
            c.V0 = c.S0;
        }
        c.A0 = c.V0;
        c.RA = 0x8001E780u;
        Dispatcher.Call(c, m, 0x80020868u);
        c.V1 = c.V0;
        c.V0 = 0x1u;
        if (c.V1 == c.V0) {
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
        } else {
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (c.V0 != 0x0u) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            c.V0 = 0x2u;
            if (c.V1 != c.V0) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            c.A0 = 0x3u;
            c.RA = 0x8001E7ACu;
            Dispatcher.Call(c, m, 0x80060840u);
            c.RA = 0x8001E7B4u;
            Dispatcher.Call(c, m, 0x80020DBCu);
            c.A0 = c.V0;
            c.RA = 0x8001E7BCu;
            Dispatcher.Call(c, m, 0x8001E61Cu);
            c.V0 = c.S0;
            goto L0;
        }
        c.A0 = 0x4u;
        c.RA = 0x8001E7CCu;
        Dispatcher.Call(c, m, 0x80060840u);
        c.S0 = 0x2u;
        c.V0 = c.S0;
        L0:
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Identical in effect to func_8001E5F8: the word at A0 + 8, plus 16, goes to 0x80020A3C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E7E4(CpuContext c, IMemory m) {

        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = m.ReadU32(c.A0 + 8u);
        c.A0 = c.A0 + 16u;
        c.RA = 0x8001E7F8u;
        Dispatcher.Call(c, m, 0x80020A3Cu);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Writes the value in A1, read as unsigned, to the buffer at A0 as NUL-terminated decimal
        /// text, with a comma before each group of three digits; zero is written as "0". Digits are
        /// first gathered without leading zeros in the 64-byte stack frame, then copied out with
        /// separators. For example, 1234567 becomes "1,234,567" and 123456 becomes "123,456".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E808(CpuContext c, IMemory m) {

        c.SP = c.SP - 64u;
        // The place value starts at 0x989680 (10,000,000) and is divided by 10 on each pass until
        // it reaches 1.
        c.A3 = 0x980000u;
        c.A3 = c.A3 | 0x9680;
        if (c.A1 != 0x0u) {
            c.T1 = 0x0u;
        } else {
            c.T1 = 0x0u;
            c.V0 = 0x30u;
            m.WriteU8(c.A0, (byte)c.V0);
            m.WriteU8(c.A0 + 1u, (byte)0);
            goto L2;
        }
        c.T0 = 0x0u;
        c.T3 = 0x1u;
        c.T2 = 0x66660000u;
        c.T2 = c.T2 | 0x6667;
        while (true) {
            if (c.A3 != 0x0u) {
                // An unsigned divide gives the digit at the current place; the remainder left in
                // HI is not used.
                c.LO = c.A1 / c.A3;
                c.HI = c.A1 % c.A3;
            }
            c.A2 = c.LO;
            c.V0 = (uint)(0u < c.A2 ? 1 : 0);
            c.V0 = c.V0 | c.T1;
            // T1 records that a nonzero digit has been seen, so zeros are stored only after the
            // first significant digit. For 1005 the leading places are skipped, then '1', '0', '0'
            // and '5' are stored.
            if (c.V0 == 0x0u) {
                long __tmp_mult_0 = ((long)(int)c.A2 * (long)(int)c.A3);
                c.LO = (uint)__tmp_mult_0;
                c.HI = (uint)(__tmp_mult_0 >> 32);
            } else {
                long __tmp_mult_1 = ((long)(int)c.A2 * (long)(int)c.A3);
                c.LO = (uint)__tmp_mult_1;
                c.HI = (uint)(__tmp_mult_1 >> 32);
                c.V1 = c.SP + c.T0;
                c.V0 = c.A2 + 48u;
                m.WriteU8(c.V1, (byte)c.V0);
                c.T1 = 0x1u;
                c.T0 = c.T0 + c.T1;
                c.T4 = c.LO;
                // Subtracting digit × place leaves only the lower places for the next pass.
                c.A1 = c.A1 - c.T4;
            }
            if (c.A3 == c.T3) {
                long __tmp_mult_2 = ((long)(int)c.A3 * (long)(int)c.T2);
                c.LO = (uint)__tmp_mult_2;
                c.HI = (uint)(__tmp_mult_2 >> 32);
                break;
            }
            // This is a signed divide by 10: take the high word of place × 0x66666667, shift it
            // right by 2 and subtract the sign bit. For example, 1,000,000 gives 100,000.
            long __tmp_mult_3 = ((long)(int)c.A3 * (long)(int)c.T2);
            c.LO = (uint)__tmp_mult_3;
            c.HI = (uint)(__tmp_mult_3 >> 32);
            c.V0 = (uint)((int)c.A3 >> 31);
            c.T4 = c.HI;
            c.V1 = (uint)((int)c.T4 >> 2);
            c.A3 = c.V1 - c.V0;
            Irq.Poll(c, m);
        }
        // T0 is the digit count, and T0 mod 3 is computed as T0 - 3 × (T0 / 3), using 0x55555556
        // for the divide. A remainder of 0 means the leading group is full, so V1 becomes the size
        // of the first group: 7 digits give 1, 6 digits give 3.
        c.V0 = 0x55550000u;
        c.V0 = c.V0 | 0x5556;
        {
            long __tmp_mult_4 = ((long)(int)c.T0 * (long)(int)c.V0);
            c.LO = (uint)__tmp_mult_4;
            c.HI = (uint)(__tmp_mult_4 >> 32);
        }
        c.V0 = c.SP + c.T0;
        m.WriteU8(c.V0, (byte)0);
        c.V0 = (uint)((int)c.T0 >> 31);
        c.T4 = c.HI;
        c.V1 = c.T4 - c.V0;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.T0 - c.V0;
        if (c.V1 == 0x0u) {
            c.V1 = 0x3u;
        }
        // The first digit is copied before the loop. V0 holds the next buffered character, and
        // whether it is zero decides if the loop runs at all.
        c.V0 = (uint)m.ReadU8(c.SP);
        m.WriteU8(c.A0, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.SP + 1u);
        c.T0 = 0x0u;
        goto L1;
        L0:
        c.V1 = c.V1 - 1u;
        if (c.V1 != 0x0u) {
            c.V0 = 0x2Cu;
        } else {
            c.V0 = 0x2Cu;
            m.WriteU8(c.A0, (byte)c.V0);
            c.A0 = c.A0 + 1u;
            c.V1 = 0x3u;
        }
        c.T0 = c.T0 + 1u;
        c.V0 = c.SP + c.T0;
        c.V0 = (uint)m.ReadU8(c.V0);
        m.WriteU8(c.A0, (byte)c.V0);
        c.V0 = c.T0 + c.SP;
        // Looks one character ahead, so the loop stops at the terminator without writing a
        // trailing comma.
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 1u);
        L1:
        if (c.V0 != 0x0u) {
            c.A0 = c.A0 + 1u;
            Irq.Poll(c, m);
            goto L0;
        }
        // A0 points at the last digit written, so the NUL goes directly after it.
        c.A0 = c.A0 + 1u;
        m.WriteU8(c.A0, (byte)0);
        L2:
        c.SP = c.SP + 64u;
        }

        /// <summary>
        /// When the byte at 0x801C98E0 is zero, calls 0x8007F174 with the word at 0x800A8D60. It
        /// then calls 0x8006ECD8 four times with that word and the addresses 0x801B9E70 + 0, 20, 48
        /// and 79. When the byte is nonzero, nothing is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E928(CpuContext c, IMemory m) {

        c.SP = c.SP - 32u;
        c.V1 = 0x801D0000u;
        c.V1 = (uint)m.ReadU8(c.V1 - 0x6720);
        c.V0 = 0x800B0000u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 0x72A0);
        m.WriteU32(c.SP + 24u, c.RA);
        if (c.V1 != 0x0u) {
            m.WriteU32(c.SP + 16u, c.S0);
        } else {
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = c.S1;
            c.RA = 0x8001E954u;
            Dispatcher.Call(c, m, 0x8007F174u);
            // S1 and S0 are callee-saved, so the same first argument and base address survive each
            // call.
            c.A0 = c.S1;
            c.S0 = 0x801C0000u;
            c.S0 = c.S0 - 0x6190;
            c.A1 = c.S0;
            c.RA = 0x8001E968u;
            Dispatcher.Call(c, m, 0x8006ECD8u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 20u;
            c.RA = 0x8001E974u;
            Dispatcher.Call(c, m, 0x8006ECD8u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 48u;
            c.RA = 0x8001E980u;
            Dispatcher.Call(c, m, 0x8006ECD8u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 79u;
            c.RA = 0x8001E98Cu;
            Dispatcher.Call(c, m, 0x8006ECD8u);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Lays out a string of two-byte codes. A1 is the string, A2 the x position and A3 the y
        /// position. A0 is handed on as the second argument of 0x8007F01C. A fifth stack argument
        /// asks for centering, and a sixth is OR'd with 0x2000000. Nothing happens when the byte at
        /// 0x801C98E0 is nonzero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001E9A0(CpuContext c, IMemory m) {

        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A3;
        // Offsets 72 and 76 past the new 56-byte frame are the caller's slots 16 and 20, which
        // hold the fifth and sixth arguments.
        c.A2 = m.ReadU32(c.SP + 72u);
        c.V0 = 0x801D0000u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = m.ReadU32(c.SP + 76u);
        c.V0 = (uint)m.ReadU8(c.V0 - 0x6720);
        c.V1 = 0x800B0000u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = m.ReadU32(c.V1 - 0x72A0);
        c.A0 = 0x0u;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 24u, c.S2);
        if (c.V0 != 0x0u) {
            m.WriteU32(c.SP + 16u, c.S0);
        } else {
            m.WriteU32(c.SP + 16u, c.S0);
            // For centering, the width is 12 per code, counted by the nonzero first byte of each
            // pair. Three codes give a width of 36, so x moves left by 18.
            if (c.A2 == 0x0u) {
                c.S0 = c.A1;
            } else {
                c.S0 = c.A1;
                c.V0 = (uint)m.ReadU8(c.A1);
                if (c.V0 == 0x0u) {
                    c.V1 = c.A1;
                } else {
                    c.V1 = c.A1;
                    while (true) {
                        c.V1 = c.V1 + 2u;
                        c.V0 = (uint)m.ReadU8(c.V1);
                        if (c.V0 == 0x0u) {
                            break;
                        }
                        c.A0 = c.A0 + 12u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 12u;
                }
                c.V0 = (uint)((int)c.A0 >> 1);
                c.S1 = c.S1 - c.V0;
                c.S0 = c.A1;
            }
            c.S5 = 0x2000000u;
            c.S2 = c.S3 + 31u;
            while (true) {
                // Each code is read high byte first, so bytes 0x12 0x34 give 0x1234.
                c.V0 = (uint)m.ReadU8(c.S0);
                if (c.V0 == 0x0u) {
                    c.A0 = c.S4;
                    break;
                }
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.V0 = (uint)m.ReadU8(c.S0 + 1u);
                c.A1 = c.A1 << 8;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001EA58u;
                Dispatcher.Call(c, m, 0x8007F18Cu);
                // When 0x8007F18C returns zero, this code is skipped, but x and the string pointer
                // still advance.
                if (c.V0 == 0x0u) {
                    c.A0 = c.V0;
                } else {
                    c.A0 = c.V0;
                    c.A1 = c.S7;
                    c.A2 = c.S6 | c.S5;
                    c.RA = 0x8001EA6Cu;
                    Dispatcher.Call(c, m, 0x8007F01Cu);
                    // Sets the four corner coordinates of the returned block at 8-byte steps: (x,
                    // y), (x+15, y), (x, y+31) and (x+15, y+31), which is a 16 by 32 box.
                    c.V1 = (uint)m.ReadU16(c.V0 + 18u);
                    c.A0 = c.S1 + 15u;
                    m.WriteU16(c.V0 + 4u, (ushort)c.S1);
                    m.WriteU16(c.V0 + 6u, (ushort)c.S3);
                    m.WriteU16(c.V0 + 12u, (ushort)c.A0);
                    m.WriteU16(c.V0 + 14u, (ushort)c.S3);
                    m.WriteU16(c.V0 + 20u, (ushort)c.S1);
                    m.WriteU16(c.V0 + 22u, (ushort)c.S2);
                    m.WriteU16(c.V0 + 28u, (ushort)c.A0);
                    m.WriteU16(c.V0 + 30u, (ushort)c.S2);
                    // Clears bits 5 and 6 of the halfword at +18, then sets bit 5, leaving its
                    // other bits unchanged.
                    c.V1 = c.V1 & 0xFF9Fu;
                    c.V1 = c.V1 | 0x20u;
                    m.WriteU16(c.V0 + 18u, (ushort)c.V1);
                }
                // Advances 12 units per code, which is less than the 16-unit box width, so
                // neighbouring boxes overlap by 4.
                c.S1 = c.S1 + 12u;
                c.S0 = c.S0 + 2u;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Returns 1 in V0 when the signed halfword at 0x801CD554 is 100 or more. Otherwise it
        /// returns 2 if the word at 0x801D1568 is signed-less than the word at offset 0x94 of entry
        /// A0, and 0 if not. The entries are 164 bytes each, in the table returned by 0x80020CB4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001EAD8(CpuContext c, IMemory m) {

        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x801D0000u;
        c.S0 = c.S0 - 0x6720;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        c.RA = 0x8001EAFCu;
        Dispatcher.Call(c, m, 0x80020CB4u);
        c.A0 = 0x1u;
        c.S2 = c.S0 + 0x3C74;
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x3C74);
        c.V1 = ((int)c.V1 < 100) ? 1u : 0u;
        if (c.V1 == 0x0u) {
            c.A1 = c.V0;
        } else {
            c.A1 = c.V0;
            // Computes A0 × 164 with shifts and adds, as ((A0 × 5) × 8 + A0) × 4; for example,
            // entry 2 lands 328 bytes in.
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            c.V1 = m.ReadU32(c.V0 + 0x94);
            c.V0 = m.ReadU32(c.S2 + 0x4014);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // A0 is still 1 here, so the 0 or 1 comparison result is doubled to 0 or 2.
            c.A0 = c.V0 << (int)(c.A0 & 0x1F);
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A0;
        c.SP = c.SP + 32u;
        }

        /// <summary>
        /// For entry A0 of the table from 0x80020CB4, passes 0x801CD554 and the entry address plus
        /// 4 to 0x8005E7F0. It then subtracts the entry's word at offset 0x94 from the word at
        /// 0x801D1568, as plain 32-bit arithmetic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001EB60(CpuContext c, IMemory m) {

        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x801D0000u;
        c.S0 = c.S0 - 0x6720;
        m.WriteU32(c.SP + 24u, c.RA);
        c.S0 = c.S0 + 0x3C74;
        c.RA = 0x8001EB84u;
        Dispatcher.Call(c, m, 0x80020CB4u);
        c.V1 = c.S1 << 2;
        c.V1 = c.V1 + c.S1;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.S1;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + 4u;
        c.S1 = c.V0 + c.V1;
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x8001EBACu;
        Dispatcher.Call(c, m, 0x8005E7F0u);
        // S1 + 0x90 is entry offset 0x94, the same field func_8001EAD8 compares against. The total
        // is read only after the call, because the callee was given its base address.
        c.V0 = m.ReadU32(c.S0 + 0x4014);
        c.V1 = m.ReadU32(c.S1 + 0x90);
        c.V0 = c.V0 - c.V1;
        m.WriteU32(c.S0 + 0x4014, c.V0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        }
    }
}
