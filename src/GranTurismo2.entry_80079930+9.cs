/*
 * Decodes fields from a byte stream and keeps fixed-layout records and a node list in emulated
 * memory up to date, working only through CpuContext registers and IMemory. The four entry_
 * methods each read one field from the stream at S0. Each then reads a 7-bits-per-byte length,
 * adds it to the word at S1, and steps S1 and S2 by 40 until 16 records are done or the sum is no
 * longer positive, continuing through Dispatcher targets. The gt2_ methods set things up once
 * behind the flag words at 2148073472+11912 and +11916, then walk a linked list headed at
 * 2149515264+560 and a 25-entry, 28-byte table at 2149515264+584, recomputing values only when
 * cached copies change. gt2_main_task0210 does nothing until both flags have been set by
 * gt2_main_spu_mainvol_reset and gt2_main_task00.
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
    /// Copies one stream byte into offset 13 of the current 40-byte record at S1, then reads a
    /// length and advances the record. S0 is the stream cursor, S1 and S2 step through memory in
    /// parallel 40-byte strides, and S4 counts records.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80079930(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S0);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.S1 + 13, (byte)c.V0);
        // A length follows. If its first byte has bit 7 clear, that byte is the whole value, so a
        // single 5 yields 5.
        c.A2 = m.ReadU8(c.S0);
        c.V0 = c.A2 & 128;
        if (c.V0 == 0)
        {
            c.S0 = c.S0 + 1;
        }
        else
        {
            // Otherwise the low 7 bits start the value, and each further byte shifts it left by 7
            // and adds its own low 7 bits, stopping after the first byte with bit 7 clear; bytes
            // 129, 0 give 1, then 1<<7 + 0 = 128.
            c.S0 = c.S0 + 1;
            c.A2 = c.A2 & 127;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0);
                c.S0 = c.S0 + 1;
                // A0 and V1 are computed before the continuation test so that the last byte's bits
                // can still be added after the loop exits.
                c.A0 = c.A2 << 7;
                c.V1 = c.V0 & 127;
                c.V0 = c.V0 & 128;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A0 + c.V1;
                Irq.Poll(c, m);
            }
            c.A2 = c.A0 + c.V1;
        }
        // The decoded length is added to the record's first word. The signed test treats zero, or
        // a sum that wraps past 2^31, as not positive.
        c.V0 = m.ReadU32(c.S1);
        c.V0 = c.V0 + c.A2;
        if ((int)c.V0 > 0)
        {
            // On a positive sum, the updated word is stored and the stream position just past the
            // length is written through S2.
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = c.S4 + 1;
            c.S1 = c.S1 + 40;
            // S4 counts handled records. While it is below 16, both pointers step by 40 bytes and
            // control continues at dispatch target 2147981192.
            c.V0 = (uint)((int)c.S4 < 16 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 40;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192);
            }
            else
            {
                c.S2 = c.S2 + 40;
                // At 16 records, the saved RA and S0 through S6 are reloaded from SP+24 through
                // SP+52 and the 56-byte frame is released.
                c.RA = m.ReadU32(c.SP + 52);
                c.S6 = m.ReadU32(c.SP + 48);
                c.S5 = m.ReadU32(c.SP + 44);
                c.S4 = m.ReadU32(c.SP + 40);
                c.S3 = m.ReadU32(c.SP + 36);
                c.S2 = m.ReadU32(c.SP + 32);
                c.S1 = m.ReadU32(c.SP + 28);
                c.S0 = m.ReadU32(c.SP + 24);
                c.SP = c.SP + 56;
            }
        }
        else
        {
            // A sum that is not positive is still written back, but S4, S1 and S2 stay unchanged
            // and control goes to target 2147981232 instead.
            m.WriteU32(c.S1, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147981232);
        }
    }

    /// <summary>
    /// Looks up a halfword in the table at S5, indexed by one stream byte, and stores it at record
    /// offset 4 with a scaled copy at offset 6. It then runs the same length and record-advance
    /// steps as entry_80079930.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80079940(CpuContext c, IMemory m)
    {
        // The index byte is doubled because table entries are two bytes wide, so index 3 reads the
        // halfword at S5+6.
        c.V0 = m.ReadU8(c.S0);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S5;
        c.V0 = m.ReadU16(c.V0);
        m.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.V1 = m.ReadU16(c.S3 + 6);
        c.V0 = c.V0 & 65535;
        // The table value times the halfword at S3+6 is shifted right 14 arithmetically, so 16384
        // at S3+6 leaves the value unchanged: 8192*16384 = 134217728, and >>14 gives 8192. Only
        // the low 16 bits are stored.
        long product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S0 = c.S0 + 1;
        c.T0 = c.LO;
        c.V0 = (uint)((int)c.T0 >> 14);
        m.WriteU16(c.S1 + 6, (ushort)c.V0);
        // Length decoding is the same as in entry_80079930; the cursor has already moved past the
        // index byte.
        c.A2 = m.ReadU8(c.S0);
        c.V0 = c.A2 & 128;
        if (c.V0 == 0)
        {
            c.S0 = c.S0 + 1;
        }
        else
        {
            c.S0 = c.S0 + 1;
            c.A2 = c.A2 & 127;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0);
                c.S0 = c.S0 + 1;
                c.A0 = c.A2 << 7;
                c.V1 = c.V0 & 127;
                c.V0 = c.V0 & 128;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A0 + c.V1;
                Irq.Poll(c, m);
            }
            c.A2 = c.A0 + c.V1;
        }
        c.V0 = m.ReadU32(c.S1);
        c.V0 = c.V0 + c.A2;
        // Uses the same accumulation, 16-record limit and frame release as entry_80079930.
        if ((int)c.V0 > 0)
        {
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = c.S4 + 1;
            c.S1 = c.S1 + 40;
            c.V0 = (uint)((int)c.S4 < 16 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 40;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192);
            }
            else
            {
                c.S2 = c.S2 + 40;
                c.RA = m.ReadU32(c.SP + 52);
                c.S6 = m.ReadU32(c.SP + 48);
                c.S5 = m.ReadU32(c.SP + 44);
                c.S4 = m.ReadU32(c.SP + 40);
                c.S3 = m.ReadU32(c.SP + 36);
                c.S2 = m.ReadU32(c.SP + 32);
                c.S1 = m.ReadU32(c.SP + 28);
                c.S0 = m.ReadU32(c.SP + 24);
                c.SP = c.SP + 56;
            }
        }
        else
        {
            m.WriteU32(c.S1, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147981232);
        }
    }

    /// <summary>
    /// Same as entry_80079930, except the stream byte goes to offset 12 of the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007997C(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S0);
        c.S0 = c.S0 + 1;
        m.WriteU8(c.S1 + 12, (byte)c.V0);
        c.A2 = m.ReadU8(c.S0);
        c.V0 = c.A2 & 128;
        if (c.V0 == 0)
        {
            c.S0 = c.S0 + 1;
        }
        else
        {
            c.S0 = c.S0 + 1;
            c.A2 = c.A2 & 127;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0);
                c.S0 = c.S0 + 1;
                c.A0 = c.A2 << 7;
                c.V1 = c.V0 & 127;
                c.V0 = c.V0 & 128;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A0 + c.V1;
                Irq.Poll(c, m);
            }
            c.A2 = c.A0 + c.V1;
        }
        c.V0 = m.ReadU32(c.S1);
        c.V0 = c.V0 + c.A2;
        if ((int)c.V0 > 0)
        {
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = c.S4 + 1;
            c.S1 = c.S1 + 40;
            c.V0 = (uint)((int)c.S4 < 16 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 40;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192);
            }
            else
            {
                c.S2 = c.S2 + 40;
                c.RA = m.ReadU32(c.SP + 52);
                c.S6 = m.ReadU32(c.SP + 48);
                c.S5 = m.ReadU32(c.SP + 44);
                c.S4 = m.ReadU32(c.SP + 40);
                c.S3 = m.ReadU32(c.SP + 36);
                c.S2 = m.ReadU32(c.SP + 32);
                c.S1 = m.ReadU32(c.SP + 28);
                c.S0 = m.ReadU32(c.SP + 24);
                c.SP = c.SP + 56;
            }
        }
        else
        {
            m.WriteU32(c.S1, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147981232);
        }
    }

    /// <summary>
    /// Reads a three-byte big-endian value and stores it as a word at S3+8, through S3 rather than
    /// the S1 record pointer. It then runs the shared length and record logic.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8007998C(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S0);
        c.V1 = m.ReadU8(c.S0 + 1);
        c.A0 = m.ReadU8(c.S0 + 2);
        c.S0 = c.S0 + 3;
        // The first byte lands in bits 16 to 23, the second in 8 to 15 and the third in 0 to 7, so
        // bytes 1, 2, 3 combine to 65536+512+3 = 66051.
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 << 8;
        c.V0 = c.V0 | c.V1;
        c.V0 = c.V0 | c.A0;
        m.WriteU32(c.S3 + 8, c.V0);
        c.A2 = m.ReadU8(c.S0);
        c.V0 = c.A2 & 128;
        if (c.V0 == 0)
        {
            c.S0 = c.S0 + 1;
        }
        else
        {
            c.S0 = c.S0 + 1;
            c.A2 = c.A2 & 127;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0);
                c.S0 = c.S0 + 1;
                c.A0 = c.A2 << 7;
                c.V1 = c.V0 & 127;
                c.V0 = c.V0 & 128;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A0 + c.V1;
                Irq.Poll(c, m);
            }
            c.A2 = c.A0 + c.V1;
        }
        c.V0 = m.ReadU32(c.S1);
        c.V0 = c.V0 + c.A2;
        if ((int)c.V0 > 0)
        {
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = c.S4 + 1;
            c.S1 = c.S1 + 40;
            c.V0 = (uint)((int)c.S4 < 16 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 40;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192);
            }
            else
            {
                c.S2 = c.S2 + 40;
                c.RA = m.ReadU32(c.SP + 52);
                c.S6 = m.ReadU32(c.SP + 48);
                c.S5 = m.ReadU32(c.SP + 44);
                c.S4 = m.ReadU32(c.SP + 40);
                c.S3 = m.ReadU32(c.SP + 36);
                c.S2 = m.ReadU32(c.SP + 32);
                c.S1 = m.ReadU32(c.SP + 28);
                c.S0 = m.ReadU32(c.SP + 24);
                c.SP = c.SP + 56;
            }
        }
        else
        {
            m.WriteU32(c.S1, c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147981232);
        }
    }

    /// <summary>
    /// Does work only when both flag words at 2148073472+11912 and +11916 are non-zero. It then
    /// updates every node of the list headed at 2149515264+560, applies a block-level adjustment,
    /// and ends with a call to 2147982180; RA, S1 and S0 are saved in a 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0210(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472;
        c.V0 = m.ReadU32(c.V0 + 11912);
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = 2148073472;
            c.V0 = m.ReadU32(c.V0 + 11916);
            if (c.V0 == 0)
            {
                c.V0 = 2149515264;
            }
            else
            {
                c.V0 = 2149515264;
                // S0 walks the list: the word at offset 0 of the head block is the first node,
                // each node's offset 0 links to the next, and zero ends the walk.
                c.S0 = m.ReadU32(c.V0 + 560);
                if (c.S0 != 0)
                {
                    while (true)
                    {
                        // When offset 12 is positive, offset 20 becomes the number of subtractions
                        // of offset 8 needed to bring offset 12 to zero or below. With 100 and 30
                        // the steps give 70, 40, 10, -20, so offset 20 = 4 and offset 12 = -20.
                        c.V0 = m.ReadU32(c.S0 + 12);
                        if ((int)c.V0 <= 0)
                        {
                            // If offset 12 is zero or negative, the count is simply cleared.
                            m.WriteU32(c.S0 + 20, 0);
                        }
                        else
                        {
                            m.WriteU32(c.S0 + 20, 0);
                            c.A0 = m.ReadU32(c.S0 + 8);
                            while (true)
                            {
                                c.V0 = m.ReadU32(c.S0 + 20);
                                c.V1 = m.ReadU32(c.S0 + 12);
                                c.V0 = c.V0 + 1;
                                c.V1 = c.V1 - c.A0;
                                m.WriteU32(c.S0 + 20, c.V0);
                                if ((int)c.V1 <= 0)
                                {
                                    break;
                                }
                                m.WriteU32(c.S0 + 12, c.V1);
                                Irq.Poll(c, m);
                            }
                            m.WriteU32(c.S0 + 12, c.V1);
                        }
                        // Offset 16 is then added back to the remainder, for example -20 + 50 =
                        // 30.
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V1 = m.ReadU32(c.S0 + 16);
                        c.A0 = c.S0;
                        c.V0 = c.V0 + c.V1;
                        m.WriteU32(c.S0 + 12, c.V0);
                        // Each node is passed in A0 to target 2147981124. RA is loaded beforehand
                        // with the address just after the call site.
                        c.RA = 2147982016;
                        Dispatcher.Call(c, m, 2147981124);
                        // A non-zero halfword at offset 28 is passed by address to 2147985512. Its
                        // V0 result is added to the halfword at offset 4, and then the node goes
                        // to 2147984460.
                        c.V0 = m.ReadU16(c.S0 + 28);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S0 + 28;
                            c.RA = 2147982040;
                            Dispatcher.Call(c, m, 2147985512);
                            c.V1 = m.ReadU16(c.S0 + 4);
                            c.A0 = c.S0;
                            c.V1 = c.V1 + c.V0;
                            m.WriteU16(c.S0 + 4, (ushort)c.V1);
                            c.RA = 2147982060;
                            Dispatcher.Call(c, m, 2147984460);
                        }
                        c.S0 = m.ReadU32(c.S0);
                        if (c.S0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                // After the walk, S1 points at the head block itself. Its halfword at offset 12
                // plays the same role as a node's offset 28, and the result is added to offset 6.
                c.S0 = 2149515264;
                c.S1 = c.S0 + 560;
                c.V0 = m.ReadU16(c.S1 + 12);
                if (c.V0 != 0)
                {
                    c.A0 = c.S1 + 12;
                    c.RA = 2147982108;
                    Dispatcher.Call(c, m, 2147985512);
                    c.V1 = m.ReadU16(c.S1 + 6);
                    c.S0 = m.ReadU32(c.S0 + 560);
                    c.V1 = c.V1 + c.V0;
                    // The sum is written back even when the list is empty, but 2147984460 is
                    // called for each node only when the list has nodes.
                    if (c.S0 != 0)
                    {
                        m.WriteU16(c.S1 + 6, (ushort)c.V1);
                        while (true)
                        {
                            c.A0 = c.S0;
                            c.RA = 2147982136;
                            Dispatcher.Call(c, m, 2147984460);
                            c.S0 = m.ReadU32(c.S0);
                            if (c.S0 == 0)
                            {
                                break;
                            }
                            Irq.Poll(c, m);
                        }
                    }
                    else
                    {
                        m.WriteU16(c.S1 + 6, (ushort)c.V1);
                    }
                }
                // Reached whenever both flags are set, even if the head halfword at offset 12 was
                // zero.
                c.RA = 2147982160;
                Dispatcher.Call(c, m, 2147982180);
            }
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Visits the 25 records of 28 bytes starting at 2149515264+584 and skips any whose byte at
    /// offset 27 is negative. For the rest, it recomputes two derived settings only when their
    /// inputs differ from copies cached in the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task02103(CpuContext c, IMemory m)
    {
        long product;
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = 0;
        c.V0 = 2149515264;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.V0 + 584;
        c.V0 = 2148073472;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.V0 + 184;
        m.WriteU32(c.SP + 40, c.S4);
        // S4 addresses scratch space at SP+16, below the saved registers. Target 2147983728
        // receives it, and then it is passed to 2147985096.
        c.S4 = c.SP + 16;
        m.WriteU32(c.SP + 24, c.S0);
        // S0 points at record+26 and S1 at record+27, so the negative offsets map to record
        // fields: S0-22 is +4, -18 is +8, -14 is +12, -10 is +16, -6 is +20, -4 is +22, -2 is +24,
        // and -1 is +25.
        c.S0 = c.S2 + 26;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.S2 + 27;
        m.WriteU32(c.SP + 48, c.RA);
        while (true)
        {
            // Offset 27 is read signed. gt2_main_task00 sets it to 255, which reads as -1 here, so
            // those records are skipped.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 1);
            if ((int)c.V0 >= 0)
            {
                c.V0 = m.ReadU32(c.S2);
                // With a zero word at offset 0, the record's offset-27 address goes to targets
                // 2147985192 and 2147985272, and nothing else is updated.
                if (c.V0 == 0)
                {
                    c.A0 = c.S1;
                    c.RA = 2147982284;
                    Dispatcher.Call(c, m, 2147985192);
                    c.A0 = c.S1;
                    c.RA = 2147982292;
                    Dispatcher.Call(c, m, 2147985272);
                }
                else
                {
                    // A positive countdown at offset 16 is reduced by the word at offset 20 of the
                    // structure referenced at offset 0. Once it reaches zero or below, it is
                    // stored and 2147985192 is also called.
                    c.V1 = m.ReadU32(c.S0 - 10);
                    if ((int)c.V1 > 0)
                    {
                        c.V0 = m.ReadU32(c.V0 + 20);
                        c.V0 = c.V1 - c.V0;
                        if ((int)c.V0 > 0)
                        {
                            m.WriteU32(c.S0 - 10, c.V0);
                        }
                        else
                        {
                            m.WriteU32(c.S0 - 10, c.V0);
                            c.A0 = c.S1;
                            c.RA = 2147982344;
                            Dispatcher.Call(c, m, 2147985192);
                        }
                    }
                    // The signed halfword at offset 12 of the structure at record+4 is compared
                    // with the copy at record+22; only a difference triggers the recomputation.
                    c.V0 = m.ReadU32(c.S0 - 22);
                    c.V1 = (uint)(short)m.ReadU16(c.V0 + 12);
                    c.V0 = (uint)(short)m.ReadU16(c.S0 - 4);
                    if (c.V1 != c.V0)
                    {
                        c.A1 = m.ReadU32(c.S0 - 14);
                        // A positive value selects byte 15 of the structure at record+12; zero or
                        // a negative value selects byte 14.
                        if ((int)c.V1 > 0)
                        {
                            c.A0 = m.ReadU8(c.A1 + 15);
                        }
                        else
                        {
                            c.A0 = m.ReadU8(c.A1 + 14);
                        }
                        c.V0 = m.ReadU32(c.S0 - 22);
                        c.V0 = (uint)(short)m.ReadU16(c.V0 + 12);
                        // That byte times the signed value, shifted right 5, is added to the byte
                        // at record+24 shifted left 8. For example, byte 64 and value 10 give
                        // 640>>5 = 20, and a record byte of 2 adds 512, for 532.
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = m.ReadU8(c.S0 - 2);
                        c.A1 = m.ReadU16(c.A1 + 4);
                        c.V0 = c.V0 << 8;
                        c.A3 = c.LO;
                        c.A0 = (uint)((int)c.A3 >> 5);
                        c.A0 = c.V0 + c.A0;
                        c.RA = 2147982448;
                        // The result of 2147984684, cut to 16 bits, is passed to 2147985000 along
                        // with the offset-27 address. Afterwards, the cache at record+22 is
                        // refreshed.
                        Dispatcher.Call(c, m, 2147984684);
                        c.A0 = c.S1;
                        c.A1 = c.V0 & 65535;
                        c.RA = 2147982460;
                        Dispatcher.Call(c, m, 2147985000);
                        c.V0 = m.ReadU32(c.S0 - 22);
                        c.V0 = m.ReadU16(c.V0 + 12);
                        m.WriteU16(c.S0 - 4, (ushort)c.V0);
                    }
                    c.A2 = m.ReadU32(c.S0 - 22);
                    c.V0 = m.ReadU16(c.S0 - 6);
                    c.V1 = m.ReadU16(c.A2 + 10);
                    // The second setting is recomputed unless both the halfword at offset 10 and
                    // the byte at offset 16 of the record+4 structure match their copies at
                    // record+20 and record+26.
                    bool unchanged = false;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = m.ReadU8(c.A2 + 16);
                        c.V0 = m.ReadU8(c.S0);
                        unchanged = c.V1 == c.V0;
                    }
                    if (!unchanged)
                    {
                        c.A1 = m.ReadU32(c.S0 - 18);
                        c.V1 = m.ReadU16(c.A2 + 10);
                        c.V0 = (uint)(short)m.ReadU16(c.A1 + 2);
                        // Three successive products, each shifted right 14, scale the offset-10
                        // halfword. The factors are the signed halfword at offset 2 of the
                        // record+8 structure, the table entry at 2148073472+184 indexed by the
                        // byte at record+25, and the signed halfword at offset 2 of the record+12
                        // structure; if all three are 16384, the value passes through unchanged.
                        product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = m.ReadU8(c.S0 - 1);
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S5;
                        c.A3 = c.LO;
                        c.V1 = m.ReadU16(c.V0);
                        c.V0 = (uint)((int)c.A3 >> 14);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = m.ReadU32(c.S0 - 14);
                        c.A3 = c.LO;
                        c.V1 = (uint)(short)m.ReadU16(c.A0 + 2);
                        c.V0 = (uint)((int)c.A3 >> 14);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = m.ReadU8(c.A0 + 9);
                        c.V1 = m.ReadU8(c.A2 + 16);
                        c.A0 = m.ReadU8(c.A1 + 1);
                        // A2 is the sum of three bytes minus 128, clamped to 0..127. For example,
                        // 10+20+30-128 = -68 becomes 0, 150+100+10-128 = 132 becomes 127, and 52
                        // is kept.
                        c.V0 = c.V0 + c.V1;
                        c.A2 = c.V0 + c.A0;
                        c.A2 = c.A2 - 128;
                        c.A3 = c.LO;
                        if ((int)c.A2 < 0)
                        {
                            // Every branch squares the scaled value into LO. After the shift by 14
                            // below, 8192 becomes 8192*8192 >> 14 = 4096.
                            c.A1 = (uint)((int)c.A3 >> 14);
                            c.A2 = 0;
                            product = (long)(int)c.A1 * (long)(int)c.A1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        else
                        {
                            c.A1 = (uint)((int)c.A3 >> 14);
                            c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                product = (long)(int)c.A1 * (long)(int)c.A1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            else
                            {
                                product = (long)(int)c.A1 * (long)(int)c.A1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.A2 = 127;
                                product = (long)(int)c.A1 * (long)(int)c.A1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                        }
                        // The squared value in A1 and the clamped A2 go to 2147983728 with the
                        // scratch pointer. The scratch pointer and the offset-27 address then go
                        // to 2147985096.
                        c.A0 = c.S4;
                        c.A3 = c.LO;
                        c.A1 = (uint)((int)c.A3 >> 14);
                        c.RA = 2147982676;
                        Dispatcher.Call(c, m, 2147983728);
                        c.A0 = c.S1;
                        c.A1 = c.S4;
                        c.RA = 2147982688;
                        Dispatcher.Call(c, m, 2147985096);
                        // Both caches are refreshed, so later visits skip this work until the
                        // source halfword or byte changes.
                        c.V0 = m.ReadU32(c.S0 - 22);
                        c.V1 = m.ReadU32(c.S0 - 22);
                        c.V0 = m.ReadU16(c.V0 + 10);
                        m.WriteU16(c.S0 - 6, (ushort)c.V0);
                        c.V0 = m.ReadU8(c.V1 + 16);
                        m.WriteU8(c.S0, (byte)c.V0);
                    }
                }
            }
            // The loop ends after 25 records. S2 advances after the exit test as well, so it stays
            // in step with S0 and S1.
            c.S3 = c.S3 + 1;
            c.S0 = c.S0 + 28;
            c.S1 = c.S1 + 28;
            c.V0 = (uint)((int)c.S3 < 25 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = c.S2 + 28;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 28;
        // Restores the six saved registers and releases the 56-byte frame.
        c.RA = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Runs once, guarded by the word at 2148073472+11912. While that word is zero, it writes 16383
    /// to two halfwords and calls 2148060720 with the block at 2149515264-416, 0 and 968. It then
    /// stores 23 in the block's first byte, calls 2147982892 with 60, and sets the flag to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_spu_mainvol_reset(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2148073472;
        c.V0 = m.ReadU32(c.S1 + 11912);
        m.WriteU32(c.SP + 24, c.RA);
        if (c.V0 != 0)
        {
            m.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 16, c.S0);
            c.V1 = 528482304;
            c.V1 = c.V1 | 7168;
            c.S0 = 2149515264;
            c.A0 = c.S0 - 416;
            c.V0 = 16383;
            c.A1 = 0;
            c.A2 = 968;
            // V1 is assembled from two constants, and the same 16383 is written to the halfwords
            // at V1+384 and V1+386.
            m.WriteU16(c.V1 + 384, (ushort)c.V0);
            m.WriteU16(c.V1 + 386, (ushort)c.V0);
            c.RA = 2147982848;
            Dispatcher.Call(c, m, 2148060720);
            c.A0 = 60;
            c.V0 = 23;
            m.WriteU8(c.S0 - 416, (byte)c.V0);
            c.RA = 2147982864;
            Dispatcher.Call(c, m, 2147982892);
            // The flag is set last, so later calls skip every step. gt2_main_task0210 also
            // requires this flag.
            c.V0 = 1;
            m.WriteU32(c.S1 + 11912, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Stores A0 as a halfword at offset 4 of the block at 2149515264-416. At offset 6 it stores a
    /// quotient of A0*256, computed with a signed multiply-high by a constant rather than a divide.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_spu_mainvol_reset_task0(CpuContext c, IMemory m)
    {
        c.V0 = 2290614272;
        c.V0 = c.V0 | 34953;
        // Example with A0 = 60: V1 = 15360, and the high word of 15360 times the signed constant
        // is -7168. Adding V1 gives 8192, and shifting right 5 gives 256.
        c.V1 = c.A0 << 8;
        long product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A1 = 2149515264;
        c.A1 = c.A1 - 416;
        m.WriteU16(c.A1 + 4, (ushort)c.A0);
        c.A2 = c.HI;
        c.V0 = c.A2 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 5);
        // V1>>31 is -1 for negative inputs, so subtracting it adds 1 and rounds those quotients
        // toward zero; for non-negative inputs it is 0.
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        m.WriteU16(c.A1 + 6, (ushort)c.V0);
    }

    /// <summary>
    /// Runs once, guarded by the word at 2148073472+11916. It calls 2148060720 with the block at
    /// 2149515264+560, 0 and 724, empties the list head, and sets offset 6 to 16383 and offset 8 to
    /// 0. It then marks all 25 table records, calls 2147983084 with 60, and sets the flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task00(CpuContext c, IMemory m)
    {
        c.V0 = 2148073472;
        c.V0 = m.ReadU32(c.V0 + 11916);
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        if (c.V0 != 0)
        {
            m.WriteU32(c.SP + 16, c.S0);
        }
        else
        {
            m.WriteU32(c.SP + 16, c.S0);
            c.S1 = 2149515264;
            c.S0 = c.S1 + 560;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = 724;
            c.RA = 2147983000;
            Dispatcher.Call(c, m, 2148060720);
            c.A0 = c.S0 + 24;
            c.A1 = uint.MaxValue;
            c.V1 = 24;
            c.V0 = 16383;
            // A zero head word leaves gt2_main_task0210 with an empty list to walk until nodes are
            // linked in.
            m.WriteU32(c.S1 + 560, 0);
            m.WriteU16(c.S0 + 6, (ushort)c.V0);
            m.WriteU8(c.S0 + 8, 0);
            // A0 starts at 2149515264+584, and V1 counts from 24 down to 0. Offset 27 of each of
            // the 25 records gets the low byte of uint.MaxValue, 255, which gt2_main_task02103
            // reads as -1 and skips.
            while (true)
            {
                m.WriteU8(c.A0 + 27, (byte)c.A1);
                c.V1 = c.V1 - 1;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.A0 = c.A0 + 28;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 28;
            c.A0 = 60;
            c.RA = 2147983052;
            Dispatcher.Call(c, m, 2147983084);
            c.V1 = 2148073472;
            c.V0 = 1;
            m.WriteU32(c.V1 + 11916, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Stores the low 16 bits of A0 at offset 4 of the block at 2149515264+560, next to the list
    /// head word at offset 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task01_setter(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264;
        m.WriteU16(c.V0 + 564, (ushort)c.A0);
    }
}
