/*
 * Decodes a list of per-symbol values from a bit stream through a lookup table, expands run codes
 * into repeats or zeros, then passes the list in two slices to the routine at 0x80083E00 to build
 * further tables. Bit-reader state lives in a structure pointed to by S0 and is cached in
 * registers S1, S3 to S7 and FP. Before any call that may run other code, the cache is written
 * back to the structure, and afterwards it is reloaded from the structure pointer returned in V0.
 * The stack frame is already in place on entry and is popped only on the non-tail-call exit.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084F54(CpuContext c, IMemory m)
    {
        // V0 carries the state-structure pointer on entry: +0xC is the input cursor, +0x10 the
        // input end, +0x14 the bit buffer, +0x18 the bit counter, and +0x24, +0x28 and +0x48 are
        // carried along unchanged here.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 0XC);
        c.S5 = m.ReadU32(c.S0 + 0X10);
        c.S3 = m.ReadU32(c.S0 + 0X14);
        c.S1 = m.ReadU32(c.S0 + 0X18);
        c.S7 = m.ReadU32(c.S0 + 0X24);
        c.FP = m.ReadU32(c.S0 + 0X28);
        c.S6 = m.ReadU32(c.S0 + 0X48);
        // A3 holds the last plain value emitted, which a symbol-16 run repeats; it starts at zero.
        c.A3 = 0U;
        c.T1 = m.ReadU32(c.SP + 0XA28);
        c.T0 = m.ReadU32(c.SP + 0XA24);
        c.V0 = 0X1U;
        // The total number of entries to decode is the sum of the two counts at SP+0xA28 and
        // SP+0xA24; for example, 260 and 20 give a loop bound of 280.
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 0XA20, c.T1);
        c.V1 = m.ReadU32(c.S0 + 0X40);
        c.T0 = m.ReadU32(c.SP + 0XA20);
        // Builds the index mask from the table's bit width at +0x40; a width of 9 gives (1<<9)-1 =
        // 0x1FF.
        c.V0 = (uint)((c.V0 << ((int)(c.V1 & 31))) & 0xFFFFFFFFu);
        c.V0 = (uint)((int)(c.V0 - 1U));
        m.WriteU32(c.SP + 0XA1C, c.V0);
        c.T1 = m.ReadU32(c.S0 + 0X38);
        c.S2 = c.A3;
        m.WriteU32(c.SP + 0XA14, c.T1);

        // With a total of zero or less, nothing is decoded, but both table-building calls still
        // run.
        if ((int)c.T0 > 0)
        {
            // A1 is the output write cursor, starting at the array base stored at SP+0xA2C; S2
            // counts the entries written so far.
            c.A1 = m.ReadU32(c.SP + 0XA2C);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 0XA1C);
                c.T0 = m.ReadU32(c.SP + 0XA14);
                // Each table entry is 8 bytes, so the low bits of the buffer are scaled by 8 to
                // address it; buffer bits 0x1F3 under mask 0x1FF select table+0xF98.
                c.V0 = (c.S3 & c.T1);
                c.V0 = c.V0 << 3;
                c.A2 = (uint)(c.T0 + c.V0);
                // Byte +6 of the entry is the number of bits the code uses; those bits are removed
                // from the counter and shifted out of the buffer.
                c.V1 = (uint)(m.ReadU8(c.A2 + 0X6));
                c.S1 = (uint)(c.S1 - c.V1);
                c.S3 = (uint)((c.S3 >> ((int)(c.V1 & 31))) & 0xFFFFFFFFu);
                // A negative counter means the buffer needs another 16-bit halfword; adding 16
                // turns, for example, -2 into 14.
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 0X10U;
                    // When the cursor has reached the end pointer, all cached state and the live
                    // A1 to A3 are saved, and the refill routine at struct+4 is called; it returns
                    // the structure pointer in V0, from which everything is reloaded.
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 0X4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0XC, c.S5);
                        m.WriteU32(c.A0 + 0X10, c.S5);
                        m.WriteU32(c.A0 + 0X14, c.S3);
                        m.WriteU32(c.A0 + 0X18, c.S1);
                        m.WriteU32(c.A0 + 0X24, c.S7);
                        m.WriteU32(c.A0 + 0X28, c.FP);
                        m.WriteU32(c.A0 + 0X48, c.S6);
                        m.WriteU32(c.SP + 0XA34, c.A1);
                        m.WriteU32(c.SP + 0XA38, c.A2);
                        m.WriteU32(c.SP + 0XA3C, c.A3);
                        c.RA = 0X80085018U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0XC);
                        c.S5 = m.ReadU32(c.S0 + 0X10);
                        c.S3 = m.ReadU32(c.S0 + 0X14);
                        c.S1 = m.ReadU32(c.S0 + 0X18);
                        c.S7 = m.ReadU32(c.S0 + 0X24);
                        c.FP = m.ReadU32(c.S0 + 0X28);
                        c.S6 = m.ReadU32(c.S0 + 0X48);
                        c.A3 = m.ReadU32(c.SP + 0XA3C);
                        c.A2 = m.ReadU32(c.SP + 0XA38);
                        c.A1 = m.ReadU32(c.SP + 0XA34);
                    }
                    // The next little-endian halfword is ORed into the buffer at bit position S1,
                    // so that it lands above the bits still held.
                    c.V0 = (uint)(m.ReadU16(c.S4 + 0X0));
                    c.S4 = c.S4 + 0X2U;
                    c.V0 = (uint)((c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFFu);
                    c.S3 = (c.S3 | c.V0);
                }

                // The halfword at entry +4 is the decoded symbol: values below 16 are stored
                // directly, 16 repeats the previous value, and 17 or above emits zeros.
                c.V1 = (uint)(m.ReadU16(c.A2 + 0X4));
                c.V0 = (uint)(((int)(c.V1) < 0X10) ? 1 : 0);
                c.V0 = 0X10U;
                if (c.V1 < 0X10U)
                {
                    // A plain value is stored as a 32-bit word and remembered in A3 for any later
                    // repeat.
                    c.A3 = c.V1;
                    m.WriteU32(c.A1 + 0, c.V1);
                    c.A1 = c.A1 + 0X4U;
                    c.S2 = c.S2 + 0X1U;
                }
                else if (c.V1 == c.V0)
                {
                    // Symbol 16 reads 2 extra bits into S6, with the same refill steps as the main
                    // read.
                    c.S6 = (uint)(c.S3 & 0X3U);
                    c.S1 = c.S1 - 0X2U;
                    c.S3 = (uint)((c.S3 >> 2) & 0xFFFFFFFFu);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = (uint)(c.S1 + c.V0);
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 0X4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0XC, c.S5);
                            m.WriteU32(c.A0 + 0X10, c.S5);
                            m.WriteU32(c.A0 + 0X14, c.S3);
                            m.WriteU32(c.A0 + 0X18, c.S1);
                            m.WriteU32(c.A0 + 0X24, c.S7);
                            m.WriteU32(c.A0 + 0X28, c.FP);
                            m.WriteU32(c.A0 + 0X48, c.S6);
                            m.WriteU32(c.SP + 0XA34, c.A1);
                            m.WriteU32(c.SP + 0XA3C, c.A3);
                            c.RA = 0X800850C8U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0XC);
                            c.S5 = m.ReadU32(c.S0 + 0X10);
                            c.S3 = m.ReadU32(c.S0 + 0X14);
                            c.S1 = m.ReadU32(c.S0 + 0X18);
                            c.S7 = m.ReadU32(c.S0 + 0X24);
                            c.FP = m.ReadU32(c.S0 + 0X28);
                            c.S6 = m.ReadU32(c.S0 + 0X48);
                            c.A3 = m.ReadU32(c.SP + 0XA3C);
                            c.A1 = m.ReadU32(c.SP + 0XA34);
                        }
                        c.V0 = (uint)(m.ReadU16(c.S4 + 0X0));
                        c.S4 = c.S4 + 0X2U;
                        c.V0 = (uint)((c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFFu);
                        c.S3 = (c.S3 | c.V0);
                    }
                    // The loop below writes V1+1 entries, so 2 bits of 0 to 3 give runs of 3 to 6
                    // copies of A3. Since V1 is at least 2, the -1 test always passes.
                    c.V1 = c.S6 + 0X2U;
                    c.T1 = 0XFFFFFFFFU;
                    c.V0 = c.S2 << 2;
                    if (c.V1 != c.T1)
                    {
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(c.SP + 0XA2C);
                        c.V0 = (uint)(c.V0 + c.T0);
                        // The writes are addressed from the base plus S2*4 rather than from A1,
                        // but A1 is advanced in step so that later plain values follow the run.
                        while (true)
                        {
                            m.WriteU32(c.V0 + 0, c.A3);
                            c.V0 = c.V0 + 0X4U;
                            c.A1 = c.A1 + 0X4U;
                            c.V1 = c.V1 - 0X1U;
                            // The loop stops once V1 has been decremented past zero to 0xFFFFFFFF.
                            // S2 is bumped inside the loop for every entry but the last, and once
                            // more after it.
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            c.S2 = c.S2 + 0X1U;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        c.S2 = c.S2 + 0X1U;
                    }
                }
                else
                {
                    // Symbols 17 and above produce runs of zeros. 17 reads 3 bits, and 18 or any
                    // larger symbol reads 7 bits.
                    c.S6 = (uint)(c.S3 & 0X3U);
                    c.V0 = 0X11U;
                    if (c.V1 == c.V0)
                    {
                        c.S6 = (uint)(c.S3 & 0X7FU);
                        c.S6 = (uint)(c.S3 & 0X7U);
                        c.S1 = c.S1 - 0X3U;
                        c.S3 = (uint)((c.S3 >> 3) & 0xFFFFFFFFu);
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 0X10U;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 0X4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0XC, c.S5);
                                m.WriteU32(c.A0 + 0X10, c.S5);
                                m.WriteU32(c.A0 + 0X14, c.S3);
                                m.WriteU32(c.A0 + 0X18, c.S1);
                                m.WriteU32(c.A0 + 0X24, c.S7);
                                m.WriteU32(c.A0 + 0X28, c.FP);
                                m.WriteU32(c.A0 + 0X48, c.S6);
                                m.WriteU32(c.SP + 0XA34, c.A1);
                                c.RA = 0X80085190U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0XC);
                                c.S5 = m.ReadU32(c.S0 + 0X10);
                                c.S3 = m.ReadU32(c.S0 + 0X14);
                                c.S1 = m.ReadU32(c.S0 + 0X18);
                                c.S7 = m.ReadU32(c.S0 + 0X24);
                                c.FP = m.ReadU32(c.S0 + 0X28);
                                c.S6 = m.ReadU32(c.S0 + 0X48);
                                c.A1 = m.ReadU32(c.SP + 0XA34);
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4 + 0X0));
                            c.S4 = c.S4 + 0X2U;
                            c.V0 = (uint)((c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFFu);
                            c.S3 = (c.S3 | c.V0);
                        }
                        c.V1 = c.S6 + 0X2U;
                    }
                    else
                    {
                        // For symbols above 17, V1 = bits+10, so 7 bits of 0 to 127 give runs of
                        // 11 to 138 zeros.
                        c.S6 = (uint)(c.S3 & 0X7FU);
                        c.S1 = c.S1 - 0X7U;
                        c.S3 = (uint)((c.S3 >> 7) & 0xFFFFFFFFu);
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 0X10U;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 0X4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0XC, c.S5);
                                m.WriteU32(c.A0 + 0X10, c.S5);
                                m.WriteU32(c.A0 + 0X14, c.S3);
                                m.WriteU32(c.A0 + 0X18, c.S1);
                                m.WriteU32(c.A0 + 0X24, c.S7);
                                m.WriteU32(c.A0 + 0X28, c.FP);
                                m.WriteU32(c.A0 + 0X48, c.S6);
                                m.WriteU32(c.SP + 0XA34, c.A1);
                                c.RA = 0X80085244U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0XC);
                                c.S5 = m.ReadU32(c.S0 + 0X10);
                                c.S3 = m.ReadU32(c.S0 + 0X14);
                                c.S1 = m.ReadU32(c.S0 + 0X18);
                                c.S7 = m.ReadU32(c.S0 + 0X24);
                                c.FP = m.ReadU32(c.S0 + 0X28);
                                c.S6 = m.ReadU32(c.S0 + 0X48);
                                c.A1 = m.ReadU32(c.SP + 0XA34);
                            }
                            c.V0 = (uint)(m.ReadU16(c.S4 + 0X0));
                            c.S4 = c.S4 + 0X2U;
                            c.V0 = (uint)((c.V0 << ((int)(c.S1 & 31))) & 0xFFFFFFFFu);
                            c.S3 = (c.S3 | c.V0);
                        }
                        c.V1 = c.S6 + 0XAU;
                    }

                    // This zero-filling loop has the same shape as the repeat loop, writing V1+1
                    // words of 0 from index S2.
                    c.T1 = 0XFFFFFFFFU;
                    c.V0 = c.S2 << 2;
                    if (c.V1 != c.T1)
                    {
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(c.SP + 0XA2C);
                        c.V0 = (uint)(c.V0 + c.T0);
                        while (true)
                        {
                            m.WriteU32(c.V0 + 0, 0U);
                            c.V0 = c.V0 + 0X4U;
                            c.A1 = c.A1 + 0X4U;
                            c.V1 = c.V1 - 0X1U;
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            c.S2 = c.S2 + 0X1U;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        c.S2 = c.S2 + 0X1U;
                    }
                    // After a zero run, the value that a later symbol 16 would repeat becomes 0.
                    c.A3 = 0X0U;
                }

                // The bound is checked only after a whole symbol, so a run can take S2 past the
                // total before the loop ends.
                c.T1 = m.ReadU32(c.SP + 0XA20);
                c.V0 = (uint)((int)(c.S2) < (int)(c.T1) ? 1 : 0);
                if (c.V0 == 0U)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }

        // A nonzero pointer at struct+0 is called as a hook, with the cached state written back
        // first and reloaded from the returned structure pointer afterwards. The same step comes
        // after each table build.
        c.V0 = m.ReadU32(c.S0 + 0X0);
        c.A0 = c.S0;
        if (c.V0 != 0U)
        {
            m.WriteU32(c.A0 + 0XC, c.S4);
            m.WriteU32(c.A0 + 0X10, c.S5);
            m.WriteU32(c.A0 + 0X14, c.S3);
            m.WriteU32(c.A0 + 0X18, c.S1);
            m.WriteU32(c.A0 + 0X24, c.S7);
            m.WriteU32(c.A0 + 0X28, c.FP);
            m.WriteU32(c.A0 + 0X48, c.S6);
            c.RA = 0X800852F8U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0XC);
            c.S5 = m.ReadU32(c.S0 + 0X10);
            c.S3 = m.ReadU32(c.S0 + 0X14);
            c.S1 = m.ReadU32(c.S0 + 0X18);
            c.S7 = m.ReadU32(c.S0 + 0X24);
            c.FP = m.ReadU32(c.S0 + 0X28);
            c.S6 = m.ReadU32(c.S0 + 0X48);
        }

        // First table build: A0 is the structure, A1 the stack buffer at SP+0x28, and A2 the first
        // count. A3 and the five stack arguments at SP+0x10 to SP+0x20 are 0x101, two fixed
        // addresses, the addresses of struct+0x38 and struct+0x40, and 9.
        c.A0 = c.S0;
        c.A1 = c.SP + 0X28U;
        c.A2 = m.ReadU32(c.SP + 0XA28);
        c.V0 = m.ReadU32(c.S0 + 0X2C);
        c.A3 = 0X101U;
        // struct+0x2C is copied to struct+0x34 before the first build.
        m.WriteU32(c.S0 + 0X34, c.V0);
        c.V0 = 0X800A0000U;
        c.V0 = c.V0 + 0X6FC0U;
        m.WriteU32(c.SP + 0X10, c.V0);
        c.V0 = 0X800A0000U;
        c.V0 = c.V0 + 0X7000U;
        m.WriteU32(c.SP + 0X14, c.V0);
        c.V0 = c.S0 + 0X38U;
        m.WriteU32(c.SP + 0X18, c.V0);
        c.V0 = c.S0 + 0X40U;
        m.WriteU32(c.SP + 0X1C, c.V0);
        c.V0 = 0X9U;
        m.WriteU32(c.SP + 0X20, c.V0);
        c.RA = 0X80085364U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0X80083E00U));

        c.V0 = m.ReadU32(c.S0 + 0X0);
        c.A0 = c.S0;
        if (c.V0 != 0U)
        {
            m.WriteU32(c.A0 + 0XC, c.S4);
            m.WriteU32(c.A0 + 0X10, c.S5);
            m.WriteU32(c.A0 + 0X14, c.S3);
            m.WriteU32(c.A0 + 0X18, c.S1);
            m.WriteU32(c.A0 + 0X24, c.S7);
            m.WriteU32(c.A0 + 0X28, c.FP);
            m.WriteU32(c.A0 + 0X48, c.S6);
            c.RA = 0X80085394U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0XC);
            c.S5 = m.ReadU32(c.S0 + 0X10);
            c.S3 = m.ReadU32(c.S0 + 0X14);
            c.S1 = m.ReadU32(c.S0 + 0X18);
            c.S7 = m.ReadU32(c.S0 + 0X24);
            c.FP = m.ReadU32(c.S0 + 0X28);
            c.S6 = m.ReadU32(c.S0 + 0X48);
        }

        c.A0 = c.S0;
        c.A3 = 0X0U;
        c.V0 = 0X800A0000U;
        c.V0 = c.V0 + 0X7040U;
        m.WriteU32(c.SP + 0X10, c.V0);
        c.V0 = 0X800A0000U;
        c.T0 = m.ReadU32(c.SP + 0XA28);
        c.T1 = m.ReadU32(c.SP + 0XA2C);
        c.A2 = m.ReadU32(c.SP + 0XA24);
        c.V0 = c.V0 + 0X707CU;
        m.WriteU32(c.SP + 0X14, c.V0);
        c.V0 = c.S0 + 0X3CU;
        m.WriteU32(c.SP + 0X18, c.V0);
        c.V0 = c.S0 + 0X44U;
        m.WriteU32(c.SP + 0X1C, c.V0);
        c.V0 = 0X6U;
        m.WriteU32(c.SP + 0X20, c.V0);
        // The second build starts at entry number A28, i.e. the output base plus the first count
        // times 4, and covers A24 entries. It takes A3 = 0, and its stack arguments use
        // struct+0x3C, struct+0x44 and 6.
        c.A1 = c.T0 << 2;
        c.A1 = (uint)(c.T1 + c.A1);
        c.RA = 0X80085794U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0X80083E00U));

        c.V0 = m.ReadU32(c.S0 + 0X0);
        c.A0 = c.S0;
        if (c.V0 != 0U)
        {
            m.WriteU32(c.A0 + 0XC, c.S4);
            m.WriteU32(c.A0 + 0X10, c.S5);
            m.WriteU32(c.A0 + 0X14, c.S3);
            m.WriteU32(c.A0 + 0X18, c.S1);
            m.WriteU32(c.A0 + 0X24, c.S7);
            m.WriteU32(c.A0 + 0X28, c.FP);
            m.WriteU32(c.A0 + 0X48, c.S6);
            c.RA = 0X800857C4U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0XC);
            c.S5 = m.ReadU32(c.S0 + 0X10);
            c.S3 = m.ReadU32(c.S0 + 0X14);
            c.S1 = m.ReadU32(c.S0 + 0X18);
            c.S7 = m.ReadU32(c.S0 + 0X24);
            // This reload does not restore S6 from +0x48, unlike the earlier ones.
            c.FP = m.ReadU32(c.S0 + 0X28);
        }

        // Only the cursor, end, buffer, counter, +0x24 and +0x28 are written back before the
        // routine at 0x80084364, and they are reloaded from the same S0 afterwards.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 0X24, c.S7);
        m.WriteU32(c.S0 + 0X28, c.FP);
        m.WriteU32(c.S0 + 0XC, c.S4);
        m.WriteU32(c.S0 + 0X10, c.S5);
        m.WriteU32(c.S0 + 0X14, c.S3);
        m.WriteU32(c.S0 + 0X18, c.S1);
        c.RA = 0X80085800U; RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0X80084364U));
        c.S7 = m.ReadU32(c.S0 + 0X24);
        c.FP = m.ReadU32(c.S0 + 0X28);
        c.S4 = m.ReadU32(c.S0 + 0XC);
        c.S5 = m.ReadU32(c.S0 + 0X10);
        c.S3 = m.ReadU32(c.S0 + 0X14);
        c.S1 = m.ReadU32(c.S0 + 0X18);
        // The word at SP+0xA18 picks the exit: zero continues into 0x80084B5C with the frame still
        // live, and nonzero returns to the caller.
        c.T1 = m.ReadU32(c.SP + 0XA18);

        if (c.T1 == 0U)
        {
            c.S6 = (uint)(c.S3 & 0X1U);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            // After this call, nothing else in this method runs.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (0X80084B5CU));
            return;
        }

        c.S6 = (uint)(c.S3 & 0X1U);
        c.RA = m.ReadU32(c.SP + 0XA64);
        c.FP = m.ReadU32(c.SP + 0XA60);
        c.S7 = m.ReadU32(c.SP + 0XA5C);
        c.S6 = m.ReadU32(c.SP + 0XA58);
        c.S5 = m.ReadU32(c.SP + 0XA54);
        c.S4 = m.ReadU32(c.SP + 0XA50);
        c.S3 = m.ReadU32(c.SP + 0XA4C);
        c.S2 = m.ReadU32(c.SP + 0XA48);
        c.S1 = m.ReadU32(c.SP + 0XA44);
        c.S0 = m.ReadU32(c.SP + 0XA40);
        // Pops the 0xA68-byte frame that was set up before this entry point.
        c.SP = c.SP + 0XA68U;
    }

}
