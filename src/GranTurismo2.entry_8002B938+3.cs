/*
 * Draws rows of items and a layered overlay, with the layout chosen by a signed halfword counter,
 * and builds packed 2D points from a table of signed 16-bit values. entry_8002B938 compares the
 * counter behind the pointer at SP+200 with fixed thresholds to pick one of three row loops. A
 * mode byte then selects a layout: records are obtained from 0x8007D024, their packed argument
 * grows with the counter, and their four halfwords are filled. entry_8002BCF0 turns a table index
 * and two signed inputs into one point. entry_8002BD84 sweeps it across a range of indices to fill
 * a point array, and entry_8002BF14 applies it to four corners of a buffer from 0x8007E0B0. All
 * methods share the CpuContext registers and IMemory, and every call sets RA to its return point
 * before Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs inside a frame that is already set up: FP points at a record, SP+200 holds a pointer to
    /// the counter, SP+204 holds the first argument for every drawing call, and S3, S4 and S7 come
    /// from the caller. It ends by restoring the callee-saved registers from SP+160..196 and
    /// releasing a 200-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002B938(CpuContext c, IMemory m)
    {
        // Set once a row tier has been chosen, so the later tiers are not also tried.
        bool skipRows = false;
        c.V0 = (uint)(short)m.ReadU16(c.FP + 2);
        // V0 ends as 1 when the halfword at FP+2 is 2 or more; below 2 both upper tiers are
        // bypassed and only the third loop runs.
        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
        c.V0 = c.V0 ^ 1u;
        if (c.V0 != 0u)
        {
            c.T1 = m.ReadU32(c.SP + 200);
            c.V0 = (uint)(short)m.ReadU16(c.T1);
            c.V0 = ((int)c.V0 < 442) ? 1u : 0u;
            // Below 442 the first tier is skipped, and the counter is tested again against 316
            // through the pointer left in T1.
            if (c.V0 != 0u)
            {
                c.V0 = 2149318656u;
            }
            else
            {
                c.V0 = 2149318656u;
                c.V0 = c.V0 + 30918u;
                // The word at SP+156 is later passed to 0x8006ADB4; this tier and the next store
                // different offsets from the same base.
                m.WriteU32(c.SP + 156, c.V0);
                c.A0 = c.FP;
                c.S0 = c.SP + 128;
                c.A1 = c.S0;
                // Fills the per-row signed bytes at SP+128 from the FP record before the loop
                // reads them.
                c.RA = 0x8002B984; Dispatcher.Call(c, m, 0x8005E6B0); // jal 0x8005e6b0
                c.S1 = 0u;
                c.S5 = c.S0;
                c.S3 = c.SP + 32;
                c.S6 = 2147680256u;
                c.S0 = 442u;
                // Rows run while S1 < S4 (signed) and the counter has reached the row's start S0,
                // which begins at 442 and rises by 16 per row. Example: with counter 470 and S4 of
                // 4, row 0 gets A1 28 and row 1 gets A1 12; row 2 would start at 474, so the loop
                // ends after two rows.
                c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0u;
                while (true)
                {
                    if (c.V0 == 0u)
                    {
                        c.T1 = 2149384192u;
                        break;
                    }
                    c.T1 = 2149384192u;
                    // The counter is read from memory again on every pass rather than held in a
                    // register.
                    c.T1 = m.ReadU32(c.SP + 200);
                    c.V0 = (uint)(short)m.ReadU16(c.T1);
                    c.S2 = c.V0 - c.S0;
                    if ((int)c.S2 < 0)
                    {
                        c.A1 = c.S2;
                        break;
                    }
                    c.A1 = c.S2;
                    c.A2 = c.S1;
                    c.S0 = c.S0 + 16u;
                    c.V0 = c.S5 + c.S1;
                    // A3 is this row's byte from SP+128; it also indexes the FP record at offset
                    // 136 for the first stacked argument.
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.A0 = m.ReadU32(c.SP + 204);
                    c.V0 = c.FP + c.A3;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 136u);
                    c.V0 = m.ReadU32(c.S6 - 2544u);
                    c.S1 = c.S1 + 1u;
                    // Stack arguments for 0x8002AF8C: SP+16 is the record byte, SP+20 the scratch
                    // area at SP+32, and SP+24 a word from 0x80030000-2544.
                    m.WriteU32(c.SP + 20, c.S3);
                    m.WriteU32(c.SP + 24, c.V0);
                    m.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x8002B9F4; Dispatcher.Call(c, m, 0x8002AF8C); // jal 0x8002af8c
                    c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0u;
                    Irq.Poll(c, m);
                }
                // Set even when the loop drew no row, so reaching this tier always excludes the
                // later ones.
                skipRows = true;
            }
            if (!skipRows)
            {
                // A counter of 316..441 selects the second tier; below 316 control drops to the
                // third loop.
                c.V0 = (uint)(short)m.ReadU16(c.T1);
                c.V0 = ((int)c.V0 < 316) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 2149318656u;
                }
                else
                {
                    c.V0 = 2149318656u;
                    c.V0 = c.V0 + 30935u;
                    m.WriteU32(c.SP + 156, c.V0);
                    c.S1 = 0u;
                    c.S5 = c.SP + 128;
                    c.S3 = c.SP + 32;
                    c.S6 = 2147680256u;
                    c.S0 = 316u;
                    // Same loop as the first tier, but it starts at 316, reads record bytes at
                    // offset 142 and the word at 0x80030000-2540, and uses the bytes already at
                    // SP+128.
                    c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0u;
                    while (true)
                    {
                        if (c.V0 == 0u)
                        {
                            c.T1 = 2149384192u;
                            break;
                        }
                        c.T1 = 2149384192u;
                        c.T1 = m.ReadU32(c.SP + 200);
                        c.V0 = (uint)(short)m.ReadU16(c.T1);
                        c.S2 = c.V0 - c.S0;
                        if ((int)c.S2 < 0)
                        {
                            c.A1 = c.S2;
                            break;
                        }
                        c.A1 = c.S2;
                        c.A2 = c.S1;
                        c.S0 = c.S0 + 16u;
                        c.V0 = c.S5 + c.S1;
                        c.A3 = (uint)(sbyte)m.ReadU8(c.V0);
                        c.A0 = m.ReadU32(c.SP + 204);
                        c.V0 = c.FP + c.A3;
                        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 142u);
                        c.V0 = m.ReadU32(c.S6 - 2540u);
                        c.S1 = c.S1 + 1u;
                        m.WriteU32(c.SP + 20, c.S3);
                        m.WriteU32(c.SP + 24, c.V0);
                        m.WriteU32(c.SP + 16, c.V1);
                        c.RA = 0x8002BA88; Dispatcher.Call(c, m, 0x8002AF8C); // jal 0x8002af8c
                        c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0u;
                        Irq.Poll(c, m);
                    }
                    skipRows = true;
                }
            }
        }
        if (!skipRows)
        {
            // Third tier: when S4 is zero no row is drawn. Otherwise the loop runs at least once,
            // because the S1 < S4 test comes after the call.
            if (c.S4 == 0u)
            {
                c.S1 = 0u;
            }
            else
            {
                c.S1 = 0u;
                c.S6 = c.SP + 128;
                c.S5 = c.SP + 32;
                // Rows start at counter 190 and then every 16; the first row whose start is above
                // the counter ends the loop.
                c.S0 = 190u;
                while (true)
                {
                    c.T1 = m.ReadU32(c.SP + 200);
                    c.V0 = (uint)(short)m.ReadU16(c.T1);
                    c.S2 = c.V0 - c.S0;
                    if ((int)c.S2 < 0)
                    {
                        c.A1 = c.S2;
                        break;
                    }
                    c.A1 = c.S2;
                    c.A2 = c.S1;
                    c.S0 = c.S0 + 16u;
                    c.V0 = c.S6 + c.S1;
                    c.A0 = m.ReadU32(c.SP + 204);
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.S1 = c.S1 + 1u;
                    // Stack arguments for 0x8002ACE0 are S3, S7, the scratch area at SP+32, and a
                    // zero.
                    m.WriteU32(c.SP + 16, c.S3);
                    m.WriteU32(c.SP + 20, c.S7);
                    m.WriteU32(c.SP + 24, c.S5);
                    m.WriteU32(c.SP + 28, 0);
                    c.RA = 0x8002BAEC; Dispatcher.Call(c, m, 0x8002ACE0); // jal 0x8002ace0
                    c.V0 = ((int)c.S1 < (int)c.S4) ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    Irq.Poll(c, m);
                }
            }
        }
        c.T1 = 2149384192u;
        c.T1 = c.T1 + 0x585Cu;

        // The byte at 0x801D585C+0xA selects the layout: values 1 and 6..11 take the first branch,
        // while 0, 2..5 and 12 or more set narrowLayout.
        c.A1 = (uint)m.ReadU8(c.T1 + 0xa);
        c.V0 = 1u;
        bool narrowLayout = false;
        if (c.A1 != c.V0)
        {
            if (c.A1 == 0u)
            {
                c.V0 = ((int)c.A1 < 0xc) ? 1u : 0u;
                narrowLayout = true;
            }
            else
            {
                c.V0 = ((int)c.A1 < 0xc) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = ((int)c.A1 < 6) ? 1u : 0u;
                    narrowLayout = true;
                }
                else
                {
                    c.V0 = ((int)c.A1 < 6) ? 1u : 0u;
                    if (c.V0 != 0u) narrowLayout = true;
                }
            }
        }
        if (!narrowLayout)
        {
            c.T1 = m.ReadU32(c.SP + 200);
            c.V0 = (uint)(short)m.ReadU16(c.T1);
            // S2 is how far the counter is above 158. At or below zero nothing is requested, and
            // any value above 16 is clamped to 16.
            c.S2 = c.V0 - 0x9eu;
            if ((int)c.S2 <= 0)
            {
                c.V0 = ((int)c.S2 < 0x11) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S2 < 0x11) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.S2 << 1;
                }
                else
                {
                    c.V0 = c.S2 << 1;
                    c.S2 = 0x10u;
                    c.V0 = c.S2 << 1;
                }
                // V0 = 3*S2, and the packed argument repeats 6*S2 in bytes 0, 1 and 2, with 0x02
                // in byte 3. Example: S2 of 16 gives 0x02606060, and S2 of 1 gives 0x02060606.
                c.V0 = c.V0 + c.S2;
                c.V1 = c.V0 << 1;
                c.A1 = c.V0 << 9;
                c.A1 = c.V1 | c.A1;
                c.V0 = c.V0 << 17;
                c.A1 = c.A1 | c.V0;
                c.V0 = 0x2000000u;
                c.A0 = m.ReadU32(c.SP + 204);
                c.A1 = c.A1 | c.V0;
                // 0x8007D024 returns in V0 the address of a record whose four halfwords are filled
                // next with 0, 0, 0x140 and 0xF0.
                c.RA = 0x8002BB7C; Dispatcher.Call(c, m, 0x8007D024); // jal 0x8007d024
                c.V1 = c.V0;

                c.A1 = 0x40u;
                // A0 is reloaded from SP+204 because argument registers are not preserved across
                // calls.
                c.A0 = m.ReadU32(c.SP + 204);
                c.V0 = 0x140u;
                m.WriteU16(c.V1 + 0x4, (ushort)c.V0);
                c.V0 = 0xf0u;
                m.WriteU16(c.V1 + 0x0, (ushort)0);
                m.WriteU16(c.V1 + 0x2, (ushort)0);
                m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                c.RA = 0x8002BBA4; Dispatcher.Call(c, m, 0x8007DA44); // jal 0x8007da44
            }
        }
        else
        {
            c.T1 = m.ReadU32(c.SP + 200);
            c.V0 = (uint)(short)m.ReadU16(c.T1);
            c.S2 = c.V0 - 0x9eu;
            // Same clamp of S2 to 1..16, but each packed byte is 4*S2: S2 of 16 gives 0x02404040,
            // and S2 of 3 gives 0x020C0C0C.
            if ((int)c.S2 <= 0)
            {
                c.V0 = ((int)c.S2 < 0x11) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.S2 < 0x11) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V1 = c.S2 << 2;
                }
                else
                {
                    c.V1 = c.S2 << 2;
                    c.S2 = 0x10u;
                    c.V1 = c.S2 << 2;
                }
                c.A1 = c.S2 << 10;
                c.A1 = c.V1 | c.A1;
                c.V0 = c.S2 << 18;
                c.A1 = c.A1 | c.V0;
                c.V0 = 0x2000000u;
                c.A0 = m.ReadU32(c.SP + 204);
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8002BBF8; Dispatcher.Call(c, m, 0x8007D024); // jal 0x8007d024
                c.V1 = c.V0;

                c.A1 = 0x40u;
                c.A0 = m.ReadU32(c.SP + 204);
                c.V0 = 0x32u;
                // The record returned here is filled with 0, 0x32, 0x140 and 0xBE.
                m.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                c.V0 = 0x140u;
                m.WriteU16(c.V1 + 0x4, (ushort)c.V0);
                c.V0 = 0xbeu;
                m.WriteU16(c.V1 + 0x0, (ushort)0);
                m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                c.RA = 0x8002BC24; Dispatcher.Call(c, m, 0x8007DA44); // jal 0x8007da44
                // T1 is reloaded only on this path; when S2 was not positive, T1 still holds the
                // pointer read before the clamp.
                c.T1 = m.ReadU32(c.SP + 200);
            }
            c.V0 = (uint)(short)m.ReadU16(c.T1);
            // This step exists only in the narrow branch. It runs when the counter is 150 or more,
            // including counters at or below 158, where no packed request was made.
            c.V0 = ((int)c.V0 < 0x96) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A0 = m.ReadU32(c.SP + 204);
                c.A1 = 0x80u;
                c.RA = 0x8002BC4C; Dispatcher.Call(c, m, 0x8007D024); // jal 0x8007d024
                c.V1 = c.V0;

                c.A0 = c.SP + 32;
                c.A1 = 0x80090000u;
                c.A1 = c.A1 + 0x313cu;

                // S0 and S1 keep 0x140 and 0x30 in callee-saved registers, so the same values can
                // fill the last record after the intervening calls.
                c.S1 = 0x30u;
                c.S0 = 0x140u;
                c.V0 = 2u;
                m.WriteU16(c.V1 + 0, (ushort)0);
                m.WriteU16(c.V1 + 0x2, (ushort)c.S1);
                m.WriteU16(c.V1 + 0x4, (ushort)c.S0);
                m.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                // Called with the scratch area at SP+32 and the address 0x8009313C; afterwards the
                // word at SP+32+0x14 is set before the same area goes to 0x8006ADB4.
                c.RA = 0x8002BC7C; Dispatcher.Call(c, m, 0x8007DA80); // jal 0x8007da80
                c.V0 = 0xa0000u;
                c.V0 = c.V0 | 0x376fu;

                c.A0 = c.SP + 32;
                c.A2 = 0xa0u;
                // A1 is the word stored at SP+156 by the first or second tier; A2 0xA0, A3 0x2E
                // and a zero stack argument complete the call.
                c.A1 = m.ReadU32(c.SP + 156);
                c.A3 = 0x2eu;
                m.WriteU32(c.A0 + 0x14, c.V0);
                m.WriteU32(c.SP + 16, 0);
                c.RA = 0x8002BCA0; Dispatcher.Call(c, m, 0x8006ADB4); // jal 0x8006adb4
                c.A0 = m.ReadU32(c.SP + 204);
                c.A1 = 0u;
                c.RA = 0x8002BCAC; Dispatcher.Call(c, m, 0x8007D024); // jal 0x8007d024
                c.V1 = c.V0;

                m.WriteU16(c.V1 + 0, (ushort)0);
                m.WriteU16(c.V1 + 0x2, (ushort)0);
                m.WriteU16(c.V1 + 0x4, (ushort)c.S0);
                m.WriteU16(c.V1 + 0x6, (ushort)c.S1);
            }
        }
        c.RA = m.ReadU32(c.SP + 196);
        c.FP = m.ReadU32(c.SP + 192);
        c.S7 = m.ReadU32(c.SP + 188);
        c.S6 = m.ReadU32(c.SP + 184);
        c.S5 = m.ReadU32(c.SP + 180);
        c.S4 = m.ReadU32(c.SP + 176);
        c.S3 = m.ReadU32(c.SP + 172);
        c.S2 = m.ReadU32(c.SP + 168);
        c.S1 = m.ReadU32(c.SP + 164);
        c.S0 = m.ReadU32(c.SP + 160);
        c.SP = c.SP + 200u;
        return;
    }
    /// <summary>
    /// Writes one pair of signed halfwords at A0. It uses two signed 16-bit entries of the table at
    /// 0x80093150: p at index (A1 &amp; 0xFFF) + 0x400 and q at index A1 &amp; 0xFFF. The results
    /// are x = ((A2*p &gt;&gt; 12) - (A3*q &gt;&gt; 12) + 4) &gt;&gt; 4 and y = ((A3*p &gt;&gt; 12)
    /// + (A2*q &gt;&gt; 12) - 8) &gt;&gt; 4, with arithmetic shifts throughout. Example: p 4096, q
    /// 0, A2 641 and A3 0 give x 40 and y -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002BCF0(CpuContext c, IMemory m)
    {
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 0x3150u;

        // Masking keeps the index in 0..4095; the second entry lies 0x400 further on, so the table
        // needs at least 0x1400 halfwords.
        c.A1 = c.A1 & 0xfffu;
        c.V0 = c.A1 + 0x400u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.T0 = (uint)(short)m.ReadU16(c.V0);
        long product = (long)(int)c.A2 * (int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.A1 = c.A1 << 1;
        c.A1 = c.A1 + c.V1;
        // LO is copied out before the next multiply overwrites it; only the low 32 bits of each
        // signed product are kept.
        c.T1 = c.LO;
        c.V0 = (uint)(short)m.ReadU16(c.A1);
        product = (long)(int)c.A3 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.V1 = c.LO;
        product = (long)(int)c.A3 * (int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.A1 = c.LO;
        product = (long)(int)c.A2 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.V1 = (uint)((int)c.V1 >> 12);
        c.V0 = (uint)((int)c.T1 >> 12);
        c.V0 = c.V0 - c.V1;
        // The +4 here and the -8 below bias each sum before the final shift divides it by 16.
        c.V0 = c.V0 + 4u;
        c.V0 = (uint)((int)c.V0 >> 4);
        m.WriteU16(c.A0 + 0, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 12);
        c.A2 = c.LO;

        c.V1 = (uint)((int)c.A2 >> 12);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 8u;
        c.V0 = (uint)((int)c.V0 >> 4);
        m.WriteU16(c.A0 + 0x2, (ushort)c.V0);
        return;
    }
    /// <summary>
    /// Fills the block at A0+2176 with a header and a list of point pairs, and returns in V0 a
    /// count taken from the signed byte table at 0x80030000-0x798. The header holds A1, the
    /// halfwords from A0+962 and A0+308, and values derived from them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002BD84(CpuContext c, IMemory m)
    {
        // Saves RA, FP and S0..S7 in a 0x38-byte frame; all of them are restored before return.
        c.SP = c.SP - 0x38u;
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 48, c.FP);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = (uint)m.ReadU16(c.A0 + 962);

        c.S6 = c.A0 + 2176;
        m.WriteU16(c.S6 + 2, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A0 + 308);

        // The high half of a product with 0x10624DD3, shifted right by 6 and minus the sign bit,
        // divides by 1000 truncating toward zero. Adding 999 first makes non-negative values round
        // up. Example: 2500 becomes 3499, giving A1 of 3.
        c.A2 = 0x10620000u;
        m.WriteU16(c.S6 + 4, (ushort)c.V0);
        m.WriteU16(c.A0 + 2176, (ushort)c.A1);
        c.V1 = (uint)(short)m.ReadU16(c.S6 + 4);

        c.A2 = c.A2 | 0x4dd3u;
        c.V1 = c.V1 + 0x3e7u;
        long product = (long)(int)c.V1 * (int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.A0 = (uint)m.ReadU16(c.S6 + 2);
        c.S7 = 0u;
        c.A0 = c.A0 << 16;
        c.V0 = (uint)((int)c.A0 >> 16);
        c.T1 = c.HI;
        c.V1 = (uint)((int)c.V1 >> 31);
        c.A0 = (uint)((int)c.A0 >> 31);
        // The same constant, with the high half shifted right by 4 and the sign subtracted,
        // divides the halfword from S6+2 by 250 toward zero: 1000 gives 4.
        product = (long)(int)c.V0 * (int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.V0 = (uint)((int)c.T1 >> 6);
        c.A1 = c.V0 - c.V1;
        // S4 = 4*A1, and the shift-and-add chain makes V0 = 1000*A1: for A1 of 3, S4 is 12 and
        // S6+6 gets 3000.
        c.S4 = c.A1 << 2;
        c.V0 = c.A1 << 7;
        c.V0 = c.V0 - c.S4;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S4;
        c.V0 = c.V0 << 1;
        c.V1 = 0x80030000u;
        m.WriteU16(c.S6 + 6, (ushort)c.V0);
        m.WriteU16(c.S6 + 8, (ushort)c.S4);
        c.A2 = c.HI;

        c.V0 = (uint)((int)c.A2 >> 4);
        c.V0 = c.V0 - c.A0;
        m.WriteU16(c.S6 + 10, (ushort)c.V0);
        // S7 counts the leading non-negative table bytes below A1, stopping at the first byte that
        // is negative or not below A1. Example: bytes 0, 2, 5, -1 give 2 with A1 of 3, and 3 with
        // A1 of 10.
        c.V0 = (uint)(sbyte)m.ReadU8(c.V1 - 0x798u);

        c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.FP = 0x204u;
        }
        else
        {
            c.FP = 0x204u;
            c.V1 = c.V1 - 0x798u;
            while (true)
            {
                c.V0 = (uint)(sbyte)m.ReadU8(c.V1);
                if ((int)c.V0 < 0)
                {
                    c.S5 = 0u;
                    break;
                }
                c.S5 = 0u;
                c.V1 = c.V1 + 0x1u;

                c.V0 = (uint)(sbyte)m.ReadU8(c.V1);

                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.S7 = c.S7 + 1u;
                    break;
                }
                c.S7 = c.S7 + 1u;
                Irq.Poll(c, m);
            }
        }
        // The sweep runs S4+1 times, with S5 going from 0 to S4, and adds 0x96C to S2 on each
        // pass. The index S2/S4 + 0x4FA therefore goes from 0x4FA to 0x4FA+0x96C whatever the
        // count. Example: S4 of 12 gives 13 passes in steps of 201.
        c.S5 = 0u;
        c.S3 = 0xcu;
        c.S2 = c.S5;

        c.V0 = ((int)c.S4 < (int)c.S5) ? 1u : 0u;
        while (true)
        {
            if (c.V0 != 0u)
            {
                c.S1 = c.S6 + c.S3;
                break;
            }
            c.S1 = c.S6 + c.S3;
            if (c.S4 != 0u)
            {
                // Handling int.MinValue / -1 separately keeps C# from throwing OverflowException;
                // the result is the wrapped quotient with a zero remainder.
                if (c.S2 == 0x80000000u && c.S4 == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.S2 / (int)c.S4);
                    c.HI = (uint)((int)c.S2 % (int)c.S4);
                }
            }
            c.S0 = c.LO;

            c.A0 = c.S1;
            c.A2 = 0x281u;
            c.A3 = 0u;
            c.S3 = c.S3 + 0x8u;
            c.S2 = c.S2 + 0x96cu;

            c.S5 = c.S5 + 0x1u;
            c.S0 = c.S0 + 0x4fau;
            // The index is cut to a sign-extended 16-bit value; entry_8002BCF0 then masks it to 12
            // bits.
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.A1 = c.S0;
            // Each 8-byte slot from S6+12 gets two points: one with A2 0x281 and, at +4, one with
            // A2 0x204 held in FP, both with A3 zero.
            c.RA = 0x8002BEC4; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
            c.A0 = c.S1 + 0x4u;

            c.A1 = c.S0;
            c.A2 = c.FP;
            c.A3 = 0u;
            c.RA = 0x8002BED8; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
            c.V0 = ((int)c.S4 < (int)c.S5) ? 1u : 0u;
            Irq.Poll(c, m);
        }
        c.V0 = c.S7;

        c.RA = m.ReadU32(c.SP + 52);
        c.FP = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 0x38u;
        return;
    }
    /// <summary>
    /// Takes a buffer from 0x8007E0B0 and fills it from the words at A3. Word 0, with 0x38000000
    /// OR-ed in, goes to +0 and +0x10, and word 1 goes to +8 and +0x18. Four points built with
    /// index A1 go to +4, +0xC, +0x14 and +0x1C, from inputs (word 2, -word 4), (word 2, word 4),
    /// (word 3, -word 5) and (word 3, word 5). A2 is then added to each point as one 32-bit value,
    /// so a carry out of the low halfword reaches the high one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002BF14(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 0x28u;
        m.WriteU32(c.SP + 24, c.S2);
        // S2, S3 and S1 hold A1, A2 and A3 in callee-saved registers, so they survive this call
        // and the four point calls.
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A3;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8002BF3C; Dispatcher.Call(c, m, 0x8007E0B0); // jal 0x8007e0b0
        c.S0 = c.V0;

        c.A0 = c.S0 + 0x4u;
        c.V1 = 0x38000000u;
        // Only the low 16 bits of A1 are kept, sign-extended, as the table index.
        c.S2 = c.S2 << 16;
        c.V0 = m.ReadU32(c.S1);

        c.S2 = (uint)((int)c.S2 >> 16);
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S0 + 0x10, c.V0);
        m.WriteU32(c.S0 + 0, c.V0);
        c.V0 = m.ReadU32(c.S1 + 0x4);
        c.A1 = c.S2;
        m.WriteU32(c.S0 + 0x18, c.V0);
        m.WriteU32(c.S0 + 0x8, c.V0);
        c.A3 = m.ReadU32(c.S1 + 0x10);

        c.A2 = m.ReadU32(c.S1 + 0x8);
        c.A3 = 0u - c.A3;
        c.RA = 0x8002BF80; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
        c.A0 = c.S0 + 0xCu;

        c.A2 = m.ReadU32(c.S1 + 0x8);
        c.A3 = m.ReadU32(c.S1 + 0x10);
        c.A1 = c.S2;
        c.RA = 0x8002BF94; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
        c.A0 = c.S0 + 0x14u;

        c.A1 = c.S2;
        c.A3 = m.ReadU32(c.S1 + 0x14);
        c.A2 = m.ReadU32(c.S1 + 0xc);
        c.A3 = 0u - c.A3;
        c.RA = 0x8002BFAC; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
        c.A0 = c.S0 + 0x1cu;

        c.A2 = m.ReadU32(c.S1 + 0xc);
        c.A3 = m.ReadU32(c.S1 + 0x14);
        c.A1 = c.S2;
        c.RA = 0x8002BFC0; Dispatcher.Call(c, m, 0x8002BCF0); // jal 0x8002bcf0
        c.V0 = m.ReadU32(c.S0 + 0x4);

        c.V1 = m.ReadU32(c.S0 + 0xc);
        c.V0 = c.V0 + c.S3;
        m.WriteU32(c.S0 + 0x4, c.V0);
        c.V0 = m.ReadU32(c.S0 + 0x14);
        c.V1 = c.V1 + c.S3;
        m.WriteU32(c.S0 + 0xc, c.V1);
        c.V1 = m.ReadU32(c.S0 + 0x1c);
        c.V0 = c.V0 + c.S3;
        c.V1 = c.V1 + c.S3;
        m.WriteU32(c.S0 + 0x14, c.V0);
        m.WriteU32(c.S0 + 0x1c, c.V1);
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 0x28u;
        return;
    }
}
