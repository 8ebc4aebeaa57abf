/*
 * Walks tables of fixed-size records in memory, calls a routine at a fixed address for each
 * record, writes each result into a contiguous output array and stores the number of records
 * handled as a 16-bit value at a fixed address. There are two walks. One starts at A0 with 32-byte
 * records and stops at a flag bit. The other first picks a starting record from a 32-byte table by
 * an index read through a call's result, then walks 288-byte records. Most methods are alternate
 * entry points into these same sequences: each starts at a later step and relies on the registers
 * and stack slots the skipped steps would have set. Most end by restoring RA, S2, S1 and S0 from a
 * 32-byte frame at SP and raising SP by 32, and every loop calls Irq.Poll on each back edge.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using CpuContext = RecompOne.Runtime.Context.CpuContext;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Walks 32-byte records starting at the A0 it is given, calling 0x80011570 with A0 = record +
    /// 7 and storing each 32-bit result in consecutive words from 0x801E30F0. The walk stops after
    /// the record whose byte at offset 6 has bit 7 set, so at least one record is always handled.
    /// Example: if the third record is flagged, three words are written and S2 ends at 3. The count
    /// is then written to 0x801C93B4 and the frame is popped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800119B4(CpuContext c, IMemory m)
    {
        // S2 counts handled records, including the flagged last one.
        c.S2 = 0u;
        // S0 points at offset 7 of the current record, so the S0 - 1 read below reaches offset 6.
        c.S0 = c.A0 + 7;
        c.V0 = 0x801E0000u;
        // 0x801E0000 + 0x30F0 = 0x801E30F0, the start of the word-sized output array. V0 is only
        // scratch here.
        c.S1 = c.V0 + 0x30F0u;
        while (true)
        {
            c.A0 = c.S0;
            // RA is loaded with the resume address before the dispatched call, as with every call
            // in this file.
            c.RA = 0x800119CCu;
            Dispatcher.Call(c, m, 0x80011570u);
            // V0 holds the called routine's result. It is stored before the end test, so the
            // flagged last record's result is kept too.
            m.WriteU32(c.S1, c.V0);
            c.S1 += 4;
            c.V0 = m.ReadU8(c.S0 - 1);
            // Bit 7 of byte 6 marks the last record. The test reads the record just handled, not
            // the next one.
            c.V0 &= 128;
            if (c.V0 != 0)
            {
                c.S2 += 1;
                break;
            }
            c.S2 += 1;
            c.S0 += 32;
            // Polling on each back edge gives pending interrupts a chance to be handled during a
            // long walk.
            Irq.Poll(c, m);
        }

        // The epilogue reloads RA, S2, S1 and S0 from SP+28, +24, +20 and +16 and raises SP by 32.
        // The prologue that set up this frame must have saved them there.
        c.RA = m.ReadU32(c.SP + 28);
        c.V0 = 0x801D0000u;
        // 0x801D0000 - 27724 = 0x801C93B4. Only the low 16 bits of the count are kept, so a count
        // of 65536 would be stored as 0.
        m.WriteU16(c.V0 - 27724, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Resumes the walk with the routine's result already in V0 and with S0, S1 and S2 already set.
    /// It does not call 0x80011570 for the current record; it only stores V0 and runs the end test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800119C8(CpuContext c, IMemory m)
    {
        c.A0 = c.S0;
        m.WriteU32(c.S1, c.V0);
        c.S1 += 4;
        c.V0 = m.ReadU8(c.S0 - 1);
        c.V0 &= 128;
        if (c.V0 != 0)
        {
            c.S2 += 1;
        }
        else
        {
            c.S2 += 1;
            c.S0 += 32;
            Irq.Poll(c, m);
            // Not the last record: the loop continues through the code at 0x800119C4 with the
            // advanced S0, S1 and S2.
            Dispatcher.Call(c, m, 0x800119C4u);
            // Returning at once means this method skips the count store and register restore below
            // on this path.
            return;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27724, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Enters after the result store. No word is written for the current record, yet S1 still
    /// advances by 4, so that slot keeps whatever it held.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800119D0(CpuContext c, IMemory m)
    {
        c.S1 += 4;
        c.V0 = m.ReadU8(c.S0 - 1);
        c.V0 &= 128;
        if (c.V0 != 0)
        {
            c.S2 += 1;
        }
        else
        {
            c.S2 += 1;
            c.S0 += 32;
            Irq.Poll(c, m);
            // Same continuation as in entry_800119C8: the loop goes on at 0x800119C4 and this
            // method then returns without running its epilogue.
            Dispatcher.Call(c, m, 0x800119C4u);
            return;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27724, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Runs only the end of the teardown. S1 and S0 are restored and SP raised by 32, while S2 and
    /// RA are left as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A00(CpuContext c, IMemory m)
    {
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Restores only S0 from its slot and pops the 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A04(CpuContext c, IMemory m)
    {
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Calls 0x800100E4 and reads the 16-bit index at offset 4 of the returned pointer, selecting a
    /// 32-byte record in the table at 0x800A97D0. It skips a run of records whose byte 6 has low
    /// bits equal to 1, then walks 288-byte records from there. For each record it stores a 16-bit
    /// result from 0x80011670 into an array at 0x801DF340, and finally writes the record count to
    /// 0x801C93BC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_task0b05_enginedata_loader(CpuContext c, IMemory m)
    {
        // Reserves the 32-byte frame whose slots SP+16 to SP+28 hold S0, S1, S2 and RA until the
        // epilogue reloads them.
        c.SP -= 32u;
        c.A0 = 0x80010000u;
        // 0x80010000 + 7652 = 0x80011DE4, passed in A0 together with A1 = 0 to the call below.
        c.A0 += 7652u;
        c.A1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // 2147555892 is 0x80011A34, and the call target 2147549412 is 0x800100E4.
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        // The call's V0 is used as a pointer, and the 16-bit value at V0 + 4 is the record index.
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        // 0x800B0000 - 26672 = 0x800A97D0, the base of the 32-byte record table.
        c.V1 = c.V1 - 26672u;
        // Shifting by 5 multiplies the index by 32. Example: index 5 gives 0x800A97D0 + 160 =
        // 0x800A9870.
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        // If byte 6 & 3 of the chosen record equals 1, A0 moves to the first later record where it
        // does not. Otherwise the chosen record is used as is. The skip loop has no upper bound,
        // so the table must contain a record that ends the run.
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // These two steps cancel out, leaving A0 on the first non-matching record.
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        // This compare is unsigned on a byte. A byte 7 of 57 starts the walk, while 58 or more
        // (for example 200) skips it and leaves the count at 0.
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            // S0 again points at offset 7 of the current record, and S1 = 0x801E0000 - 3264 =
            // 0x801DF340, the 16-bit output array.
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                // 2147556000 is 0x80011AA0, and the call target 2147554928 is 0x80011670.
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                // Only the low 16 bits of each result are stored, and entries are 2 bytes apart.
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                // S0 + 255 is record offset 262 (7 + 255). Bit 7 there marks the last record,
                // which is still counted.
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                // The next record is 288 bytes on, and its byte 7 must also be below 58, or the
                // walk stops without counting it. Example: the first record has byte 7 = 10 and a
                // clear flag, and the second has byte 7 = 60, so the count is 1.
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        // 0x801D0000 - 27716 = 0x801C93BC, eight bytes above the count address used by
        // entry_800119B4.
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// The same sequence as the loader, but without lowering SP. The caller must already have
    /// reserved the 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A14(CpuContext c, IMemory m)
    {
        c.A0 = 0x80010000u;
        c.A0 += 7652u;
        c.A1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.V1 = c.V1 - 26672u;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Also skips loading A0, so whatever A0 holds on entry is passed to 0x800100E4 along with A1 =
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A1C(CpuContext c, IMemory m)
    {
        c.A1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.V1 = c.V1 - 26672u;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Both A0 and A1 are passed to 0x800100E4 exactly as they are on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A20(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.V1 = c.V1 - 26672u;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// RA is not saved, yet the epilogue reloads RA from SP+28, so that slot must already hold the
    /// return address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A24(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.V1 = c.V1 - 26672u;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Only S0 is saved. The RA, S2 and S1 slots must already be filled, because the epilogue
    /// reloads all four.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A2C(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147555892u;
        Dispatcher.Call(c, m, 2147549412u);
        c.V1 = 0x800B0000u;
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.V1 = c.V1 - 26672u;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Starts after the call and the table-base load. V0 must hold the record index and V1 the
    /// table base (0x800A97D0 on the full path), and the frame slots must already hold the saved
    /// registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A40(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = (uint)m.ReadU8(c.A0 + 6u);
        c.V1 = 1u;
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// V0 must hold byte 6 of the record at A0, and V1 the value it is compared with (1 on the full
    /// path).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A50(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 & 3u;
        if (c.V0 == c.V1)
        {
            c.A0 = c.A0 + 32u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 6u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 32u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 32u;
            c.A0 = c.A0 - 32u;
        }
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Enters inside the skip branch, treating the record at A0 as already matched. The loop
    /// compares against V1 whatever it holds, which is 1 on the full path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011A58(CpuContext c, IMemory m)
    {
        c.A0 = c.A0 + 32u;
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.A0 + 6u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != c.V1)
            {
                break;
            }
            c.A0 = c.A0 + 32u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 32u;
        // These cancel, leaving A0 on the first record whose byte 6 & 3 differs from V1.
        c.A0 = c.A0 - 32u;
        c.V0 = (uint)m.ReadU8(c.A0 + 7u);
        c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S0 = c.A0 + 7u;
            c.V0 = 0x801E0000u;
            c.S1 = c.V0 - 3264u;
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 2147556000u;
                Dispatcher.Call(c, m, 2147554928u);
                m.WriteU16(c.S1, (ushort)c.V0);
                c.S1 = c.S1 + 2u;
                c.V0 = (uint)m.ReadU8(c.S0 + 255u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 288u;
                c.V0 = (uint)m.ReadU8(c.S0);
                c.V0 = (uint)(c.V0 < 58u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.V0 = 0x801D0000u;
        // Writes the count to 0x801C93BC as in the loader. It is 0 when the first record's byte 7
        // is 58 or more.
        m.WriteU16(c.V0 - 27716u, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
}
