/*
 * Routines that work on a CpuContext register set and an IMemory byte space: arguments arrive in
 * A0–A3, results leave in V0, and callers' S registers and RA are saved in a frame taken from SP.
 * Calls go through Dispatcher.Call, with RA set beforehand to the return address. Several routines
 * share a record at 2149515264+1296, whose word +52 is copied to +84 as a count, word +80 is a
 * base, and halfword +92 is an index stepped in 2048-byte units. A group of globals just below
 * 2149384192 holds counter samples and a running total. Loops that wait on memory call Irq.Poll on
 * each pass, and the entry_ methods resume partway through a neighbour, using the registers and
 * frame it already set up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Builds a 16-row table once per record A1 and marks it done. Byte +14 of A1 is the done flag,
    /// so a second call only masks A0 and returns. Each source halfword is split into four nibbles,
    /// and each nibble picks a 16-bit entry from the table at 2148139008+10916 (T0). The row pair
    /// is V0 = t[n0]&lt;&lt;12 | t[n1] | t[n3]&lt;&lt;24 and V1 = t[n2]&lt;&lt;4 | t[n3]&gt;&gt;8.
    /// For 0x1234 that gives n0=4, n1=3, n2=2 and n3=1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func4A(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = (uint)m.ReadU16(c.S1 + 12u);
        c.V0 = (uint)m.ReadU8(c.S1 + 14u);
        if (c.V0 != 0)
        {
            c.A0 = c.A0 & 32639u;
        }
        else
        {
            c.A0 = c.A0 & 32639u;
            c.RA = 2148014996u;
            // Its V0 points at the 15 source halfwords read below; T2 = S0+30 stops the loop after
            // the fifteenth.
            Dispatcher.Call(c, m, 2148009244u);
            c.S0 = c.V0;
            c.A1 = (uint)m.ReadU16(c.S1 + 8u);
            c.A2 = (uint)m.ReadU16(c.S1 + 10u);
            c.A0 = c.S2;
            c.RA = 2148015016u;
            // Returns the first destination row in V3's place (A3). Rows are then spaced by the
            // signed halfword at A0+32 times 8 bytes (T1).
            Dispatcher.Call(c, m, 2148004564u);
            c.A3 = c.V0;
            c.T2 = c.S0 + 30u;
            c.V1 = 2148139008u;
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 32u);
            c.T0 = c.V1 + 10916u;
            c.T1 = c.V0 << 3;
            while (true)
            {
                c.V1 = (uint)m.ReadU16(c.S0);
                c.S0 = c.S0 + 2u;
                c.V0 = c.V1 & 15;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.T0;
                c.A0 = c.V1 >> 3;
                c.A0 = c.A0 & 30;
                c.A0 = c.A0 + c.T0;
                c.A2 = c.V1 >> 7;
                c.A2 = c.A2 & 30;
                c.A2 = c.A2 + c.T0;
                c.V1 = c.V1 >> 12;
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 + c.T0;
                c.V0 = (uint)m.ReadU16(c.V0);
                c.A0 = (uint)m.ReadU16(c.A0);
                c.A1 = (uint)m.ReadU16(c.V1);
                c.V1 = (uint)m.ReadU16(c.A2);
                c.V0 = c.V0 << 12;
                c.V0 = c.V0 | c.A0;
                c.A0 = c.A1 << 24;
                c.V0 = c.V0 | c.A0;
                c.V1 = c.V1 << 4;
                c.A1 = c.A1 >> 8;
                c.V1 = c.V1 | c.A1;
                m.WriteU32(c.A3 + 0, c.V0);
                m.WriteU32(c.A3 + 4u, c.V1);
                if (c.S0 == c.T2)
                {
                    break;
                }

                // Only advances when another row follows, so the terminator below needs its own
                // step.
                c.A3 = c.A3 + c.T1;
                Irq.Poll(c, m);
            }

            c.A3 = c.A3 + c.T1;
            c.V0 = 1u;
            // A zero pair after the 15 rows ends the table, making 16 rows in all.
            m.WriteU32(c.A3 + 0, 0u);
            m.WriteU32(c.A3 + 4u, 0u);
            // Sets the flag so later calls skip the build.
            m.WriteU8(c.S1 + 14u, (byte)c.V0);
        }

        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Calls 2147993072 with the shared record in A0. It then copies the record's word +52 to +84,
    /// which later routines use as the wrap count for the index at +92. S0 keeps the record pointer
    /// because the call may change A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task200110(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296;
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2148015224u;
        Dispatcher.Call(c, m, 2147993072u);
        c.V0 = m.ReadU32(c.S0 + 52u);
        m.WriteU32(c.S0 + 84u, c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Returns 1 when byte +358 of the shared record is nonzero. Otherwise it returns 2 when byte
    /// +359 is nonzero, and 0 when both are zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task200113(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        c.V1 = c.V0 + 1296;
        c.V0 = (uint)m.ReadU8(c.V1 + 358u);
        if (c.V0 == 0)
        {
            c.V0 = (uint)m.ReadU8(c.V1 + 359u);
            c.V0 = (uint)(0 < c.V0 ? 1 : 0);
            c.V0 = c.V0 << 1;
            return;
        }

        c.V0 = 1u;
    }
    /// <summary>
    /// Hands out the block whose address is held in the global at 2149384192-27668. It puts 12 in
    /// the block's byte +3 and word-left-links the block and A0+2 to each other. It then moves the
    /// global on by 52 bytes. For example, if the global holds P, it leaves with P+52 and returns
    /// P+4 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task1D(CpuContext c, IMemory m)
    {
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 2u);
        c.A2 = 2149384192u;
        c.V0 = m.ReadU32(c.A2 - 27668u);
        c.V1 = 12u;
        m.WriteU8(c.V0 + 3u, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2u, c.A1);
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2u, c.V1);
        c.V1 = c.V0 + 52;
        c.V0 = c.V0 + 4;
        m.WriteU32(c.A2 - 27668u, c.V1);
    }
    /// <summary>
    /// Returns 0 if the check at 2148056524 reports nonzero; otherwise it adjusts the counter at
    /// 2148073472+23236 and returns 4294967295. With A0 zero, the counter goes up by one, and the
    /// call at -14056 runs only on the 0→1 step. With A0 nonzero, it goes down by one, and the call
    /// at -14008 runs only when it reaches 0. For example, counter 3 with A0 nonzero becomes 2 and
    /// makes no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task020_callback_checker(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2148015372u;
        Dispatcher.Call(c, m, 2148056524u);
        if (c.V0 != 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            c.A2 = 2148073472u;
            c.V1 = m.ReadU32(c.A2 + 23236);
            c.A0 = 1u;
            c.V0 = 2148073472u;
            if (c.S0 == 0)
            {
                c.A1 = c.V0 - 14056u;
            }
            else
            {
                c.A1 = c.V0 - 14056u;
                c.V0 = 2148073472u;
                c.A1 = c.V0 - 14008u;
                c.V1 = c.V1 - 1u;
                c.A0 = 0u;
            }

            // Here V1 is the pre-increment value (A0 path zero) or already decremented (nonzero
            // path), so V1 == 0 marks the edge.
            c.V0 = c.V1 + c.A0;
            if (c.V1 != 0)
            {
                m.WriteU32(c.A2 + 23236u, c.V0);
            }
            else
            {
                m.WriteU32(c.A2 + 23236u, c.V0);
                c.RA = 2148015440u;
                Dispatcher.Call(c, m, c.A1);
            }

            c.V0 = 4294967295u;
        }

        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Samples two 16-bit counters and adds the second counter's corrected delta to the total at
    /// 2149384192-27356. The previous samples sit at -27364 and -27362, and the first delta is
    /// stored at -27360.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_14_00(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.A2 = c.V0 - 27364u;
        c.A1 = 528482304u;
        c.A1 = c.A1 | 4368u;
        c.A3 = 528482304u;
        c.A3 = c.A3 | 4384u;
        while (true)
        {
            // Reads repeat until two back-to-back reads agree, so a value caught mid-change is
            // never used.
            c.V0 = (uint)m.ReadU16(c.A1 + 0);
            c.V1 = (uint)m.ReadU16(c.A1 + 0);
            c.A0 = c.V0 & 65535;
            if (c.A0 == c.V1)
            {
                break;
            }

            Irq.Poll(c, m);
        }

        c.V1 = (uint)m.ReadU16(c.A2 + 0);
        m.WriteU16(c.A2 + 0, (ushort)c.A0);
        c.V0 = (uint)m.ReadU16(c.A3 + 0);
        c.T0 = (uint)m.ReadU16(c.A2 + 2u);
        c.A1 = c.V0 & 65535;
        c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            m.WriteU16(c.A2 + 2u, (ushort)c.A1);
        }
        else
        {
            m.WriteU16(c.A2 + 2u, (ushort)c.A1);
            c.V0 = 65535u;
            // Wrap fix: when the new sample is below the old one, 65535 is added before
            // subtracting. For example, old 65530 and new 4 give 9.
            c.A0 = c.A0 + c.V0;
        }

        c.A0 = c.A0 - c.V1;
        m.WriteU16(c.A2 + 4u, (ushort)c.A0);
        // This shift-and-add chain multiplies by 41339, and the >>16 keeps the high half, so V1 ≈
        // 0.63 × delta. For example, a delta of 1000 gives V1 = 630.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 - c.A0;
        c.V1 = c.V0 << 6;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A0;
        c.V1 = c.V0 >> 16;
        // The window is V1±2152, with the lower bound floored at 0. For delta 1000, that is
        // 0..2782.
        c.V0 = (uint)(c.V1 < 2153 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A2 = 0u;
        }
        else
        {
            c.A2 = 0u;
            c.A2 = c.V1 - 2152;
        }

        c.V0 = (uint)(c.A1 < c.T0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A3 = c.V1 + 2152;
        }
        else
        {
            c.A3 = c.V1 + 2152;
            c.V0 = 65535u;
            c.A1 = c.A1 + c.V0;
        }

        c.A0 = c.A1 - c.T0;
        c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = 65535u;
        }
        else
        {
            c.V1 = 65535u;
            c.A0 = c.A0 + c.V1;
            // Adds 65535 until the second delta reaches the lower bound. The add and subtract of
            // V1 after the loop cancel out.
            while (true)
            {
                c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + c.V1;
                Irq.Poll(c, m);
            }

            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 - c.V1;
        }

        c.V0 = (uint)(c.A3 < c.A0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A1 = 65534u;
        }
        else
        {
            c.A1 = 65534u;
            // V1 = 0xFFFF0001, so each add takes 65535 away. This repeats while A0 is above both
            // 65534 and the upper bound A3.
            c.V1 = 4294901760u;
            c.V1 = c.V1 | 1u;
            c.V0 = (uint)(c.A1 < c.A0 ? 1 : 0);
            while (true)
            {
                if (c.V0 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + c.V1;
                c.V0 = (uint)(c.A3 < c.A0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }

                c.V0 = (uint)(c.A1 < c.A0 ? 1 : 0);
                Irq.Poll(c, m);
            }

            c.V0 = (uint)(c.A1 < c.A0 ? 1 : 0);
        }

        c.V1 = 2149384192u;
        c.V0 = m.ReadU32(c.V1 - 27356u);
        c.V0 = c.V0 + c.A0;
        m.WriteU32(c.V1 - 27356u, c.V0);
    }
    /// <summary>
    /// Calls 2148015460, keeps its V0 at 2149384192-27352 as a baseline, and copies the halfword at
    /// -27360 into the word at -27348. The two routines below measure from these baselines.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_14_0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2148015748u;
        Dispatcher.Call(c, m, 2148015460u);
        c.V1 = 2149384192u;
        m.WriteU32(c.V1 - 27352u, c.V0);
        c.V1 = 2149384192u;
        c.A0 = (uint)m.ReadU16(c.V1 - 27360u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.V1 = 2149384192u;
        m.WriteU32(c.V1 - 27348u, c.A0);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Calls 2148015460 and returns its V0 minus the baseline that the previous routine saved at
    /// -27352.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_funcC0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2148015800u;
        Dispatcher.Call(c, m, 2148015460u);
        c.V1 = 2149384192u;
        c.V1 = m.ReadU32(c.V1 - 27352u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.V0 = c.V0 - c.V1;
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Returns how far the halfword at -27360 has moved past the baseline word at -27348. A
    /// negative signed difference is wrapped by adding 65535; for example, baseline 65530 and
    /// current 4 give 9.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sysinit_task00_dma_vsync10(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V1 = (uint)m.ReadU16(c.V0 - 27360u);
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 27348u);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 65535u;
        }
        else
        {
            c.V0 = 65535u;
            c.V1 = c.V1 + c.V0;
        }

        c.V0 = c.V1 - c.A0;
    }
    /// <summary>
    /// Captures the running total at -27356 before calling 2148015460, then returns the called
    /// routine's V0 minus that earlier total.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func14_00_caller0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 - 27356u);
        m.WriteU32(c.SP + 20u, c.RA);
        c.RA = 2148015896u;
        Dispatcher.Call(c, m, 2148015460u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.V0 = c.V0 - c.S0;
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Writes (A1&lt;&lt;10) | A0 | 83886080 to the word at (528482304|6160)+4. For example, A0=3
    /// and A1=2 give 83886080+2048+3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func_12_0(CpuContext c, IMemory m)
    {
        c.V1 = 528482304u;
        c.V1 = c.V1 | 6160u;
        c.A1 = c.A1 << 10;
        c.V0 = 83886080u;
        c.A0 = c.A0 | c.V0;
        c.A1 = c.A1 | c.A0;
        m.WriteU32(c.V1 + 4u, c.A1);
    }
    /// <summary>
    /// Calls 2147992812 with A0 = 7 over and over until it returns nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task200111(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        while (true)
        {
            c.A0 = 7u;
            c.RA = 2148015964u;
            Dispatcher.Call(c, m, 2147992812u);
            if (c.V0 != 0)
            {
                break;
            }

            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Calls 2147993072 with the shared record, then clears the halfwords at record+90, +92 and +94
    /// (64 plus 26, 28 and 30).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unk_intovr_task0000(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296;
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2148016016u;
        Dispatcher.Call(c, m, 2147993072u);
        c.S0 = c.S0 + 64;
        m.WriteU16(c.S0 + 26u, (ushort)0);
        m.WriteU16(c.S0 + 28u, (ushort)0);
        m.WriteU16(c.S0 + 30u, (ushort)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Adds A1 to the halfword at A0+90, truncated to 16 bits, between two calls to 2148015352. The
    /// first call gets 0, and its result is passed back as the argument of the second.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_task700100(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = 0u;
        c.RA = 2148016080u;
        Dispatcher.Call(c, m, 2148015352u);
        c.V1 = (uint)m.ReadU16(c.S0 + 90u);
        c.A0 = c.V0;
        c.V1 = c.V1 + c.S1;
        m.WriteU16(c.S0 + 90u, (ushort)c.V1);
        c.RA = 2148016100u;
        Dispatcher.Call(c, m, 2148015352u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Returns the word at record+80 plus the index at +92 times 2048. For example, index 3 gives
    /// base+6144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task1E(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296;
        c.V0 = (uint)m.ReadU16(c.A0 + 92u);
        c.V1 = m.ReadU32(c.A0 + 80u);
        c.V0 = c.V0 << 11;
        c.V0 = c.V1 + c.V0;
    }
    /// <summary>
    /// Does the same sum as the previous routine, but on the record the caller passes in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80082000(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.A0 + 92u);
        c.V1 = m.ReadU32(c.A0 + 80u);
        c.V0 = c.V0 << 11;
        c.V0 = c.V1 + c.V0;
    }
    /// <summary>
    /// Steps the index at +92 and wraps it to 0 when it equals the count at +84. For a count of 4,
    /// it runs 0,1,2,3,0. It then calls 2148016048 with the record in A0 and A1 all ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_task70010(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296;
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)m.ReadU16(c.A0 + 92u);
        c.V1 = m.ReadU32(c.A0 + 84u);
        c.V0 = c.V0 + 1u;
        if (c.V0 != c.V1)
        {
            m.WriteU16(c.A0 + 92u, (ushort)c.V0);
        }
        else
        {
            m.WriteU16(c.A0 + 92u, (ushort)c.V0);
            m.WriteU16(c.A0 + 92u, (ushort)0);
        }

        c.A1 = 4294967295u;
        c.RA = 2148016196u;
        Dispatcher.Call(c, m, 2148016048u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Repeats a pass between the paired 2148015352 calls until the halfword read from +90 is
    /// nonzero, then calls 2148016128 with the record. Within a pass, if +90 differs from +84 and
    /// byte +358 is zero, it calls 2147992824 with the record and A1 = 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unk_intovr_task0001(CpuContext c, IMemory m)
    {
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296;
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        while (true)
        {
            c.A0 = 0u;
            c.RA = 2148016252u;
            Dispatcher.Call(c, m, 2148015352u);
            c.S2 = c.V0;
            c.A0 = (uint)m.ReadU8(c.S1 + 358u);
            c.A1 = (uint)m.ReadU16(c.S1 + 90u);
            c.A2 = m.ReadU32(c.S1 + 84u);
            c.V1 = m.ReadU32(c.S1 + 96u);
            c.V1 = m.ReadU32(c.S1 + 72u);
            // S0 keeps the +90 value across the calls because it is the loop's exit test.
            c.S0 = c.A1;
            if (c.S0 == c.A2)
            {
                c.A0 = c.A0 & 255;
            }
            else
            {
                c.A0 = c.A0 & 255;
                if (c.A0 != 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = 8u;
                    c.RA = 2148016304u;
                    Dispatcher.Call(c, m, 2147992824u);
                }
            }

            c.A0 = c.S2;
            c.RA = 2148016312u;
            Dispatcher.Call(c, m, 2148015352u);
            if (c.S0 != 0)
            {
                break;
            }

            Irq.Poll(c, m);
        }

        c.A0 = c.S1;
        c.RA = 2148016328u;
        Dispatcher.Call(c, m, 2148016128u);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Resumes the previous routine's loop after its first bracket call. It needs S1 as the record,
    /// S2 as that call's result, and the caller's 32-byte frame already on SP. When S0 is zero, it
    /// polls and goes back through 2148016244 instead of restoring registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80082080(CpuContext c, IMemory m)
    {
        c.A0 = (uint)m.ReadU8(c.S1 + 358u);
        c.A1 = (uint)m.ReadU16(c.S1 + 90u);
        c.A2 = m.ReadU32(c.S1 + 84u);
        c.V1 = m.ReadU32(c.S1 + 96u);
        c.V1 = m.ReadU32(c.S1 + 72u);
        c.S0 = c.A1;
        if (c.S0 == c.A2)
        {
            c.A0 = c.A0 & 255;
        }
        else
        {
            c.A0 = c.A0 & 255;
            if (c.A0 != 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = 8u;
                c.RA = 2148016304u;
                Dispatcher.Call(c, m, 2147992824u);
            }
        }

        c.A0 = c.S2;
        c.RA = 2148016312u;
        Dispatcher.Call(c, m, 2148015352u);
        if (c.S0 == 0)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148016244u);
            return;
        }

        c.A0 = c.S1;
        c.RA = 2148016328u;
        Dispatcher.Call(c, m, 2148016128u);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Returns SP minus (global at 2148204544-29360 plus global at -29356), meaning how far SP sits
    /// above the end of that region. When the result is negative, it calls 2148065268 four times:
    /// A0 points at four consecutive addresses from 2148073472+2196, and A1 holds the shortfall,
    /// the base, the end and SP in turn. For example, base 1000, size 200 and SP 1100 give -100 and
    /// a first A1 of 100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_task7000_error(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        c.V0 = 2148204544u;
        c.V1 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 29360u);
        c.V0 = m.ReadU32(c.V1 - 29356u);
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S3 = c.SP;
        c.S2 = c.S1 + c.V0;
        c.S0 = c.S3 - c.S2;
        if ((int)c.S0 >= 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 2196;
            c.A1 = 0u - c.S0;
            c.RA = 2148016428u;
            Dispatcher.Call(c, m, 2148065268u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 2224;
            c.A1 = c.S1;
            c.RA = 2148016444u;
            Dispatcher.Call(c, m, 2148065268u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 2244;
            c.A1 = c.S2;
            c.RA = 2148016460u;
            Dispatcher.Call(c, m, 2148065268u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 2264;
            c.A1 = c.S3;
            c.RA = 2148016476u;
            Dispatcher.Call(c, m, 2148065268u);
            c.V0 = c.S0;
        }

        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Fills the shared record: byte +33 = 128; words +36 and +40 = A2 and A3, +44 =
    /// 2148007936+12004, +48 = A0 and +52 = A1 (the value later copied to +84 as the count). It
    /// then clears the halfwords at +58, +60 and +62.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unk_intovr_task000_setter0(CpuContext c, IMemory m)
    {
        c.V0 = 128u;
        c.V1 = 2149515264u;
        c.V1 = c.V1 + 1296;
        m.WriteU8(c.V1 + 33u, (byte)c.V0);
        c.V0 = 2148007936u;
        c.V0 = c.V0 + 12004;
        m.WriteU32(c.V1 + 36u, c.A2);
        m.WriteU32(c.V1 + 40u, c.A3);
        m.WriteU32(c.V1 + 44u, c.V0);
        m.WriteU32(c.V1 + 48u, c.A0);
        m.WriteU32(c.V1 + 52u, c.A1);
        c.V1 = c.V1 + 32;
        m.WriteU16(c.V1 + 26u, (ushort)0);
        m.WriteU16(c.V1 + 28u, (ushort)0);
        m.WriteU16(c.V1 + 30u, (ushort)0);
    }
    /// <summary>
    /// Performs the same stores as the previous routine, but takes the record address in V1 and the
    /// +33 byte in V0 from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80082188(CpuContext c, IMemory m)
    {
        m.WriteU8(c.V1 + 33u, (byte)c.V0);
        c.V0 = 2148007936u;
        c.V0 = c.V0 + 12004;
        m.WriteU32(c.V1 + 36u, c.A2);
        m.WriteU32(c.V1 + 40u, c.A3);
        m.WriteU32(c.V1 + 44u, c.V0);
        m.WriteU32(c.V1 + 48u, c.A0);
        m.WriteU32(c.V1 + 52u, c.A1);
        c.V1 = c.V1 + 32;
        m.WriteU16(c.V1 + 26u, (ushort)0);
        m.WriteU16(c.V1 + 28u, (ushort)0);
        m.WriteU16(c.V1 + 30u, (ushort)0);
    }
    /// <summary>
    /// Reads the word at (528482304|6160)+4 until bit 67108864 is set. It allows at most 3078980
    /// reads (3014656|64324), and on running out it calls 2148007476 once and stops.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task07020(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = 528482304u;
        c.A0 = c.A0 | 6160u;
        c.V1 = 3014656u;
        c.V1 = c.V1 | 64324u;
        c.A1 = 67108864u;
        while (true)
        {
            c.V0 = m.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 & c.A1;
            if (c.V0 != 0)
            {
                c.V1 = c.V1 - 1u;
                break;
            }

            c.V1 = c.V1 - 1u;
            if (c.V1 == 0)
            {
                c.RA = 2148016636u;
                Dispatcher.Call(c, m, 2148007476u);
                break;
            }

            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
