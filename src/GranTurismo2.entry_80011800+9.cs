/*
 * Builds per-record data for a chosen run of table records, then fills empty slots in a second
 * table. gt2_ovr0_task0b03_carlogo_loader opens a 32-byte stack frame and asks a dispatched
 * routine for a pointer. The u16 at offset 4 of that pointer indexes a table of 32-byte entries;
 * the loader skips a run of entries whose flag bits equal 1, then walks 64-byte records until one
 * has bit 7 set at offset 38, passing each through up to two dispatched calls. The entry_ methods
 * resume that same sequence at later points and depend on registers and the 32-byte saved-register
 * frame already being as the loader leaves them there. entry_80011800 and entry_80011804 instead
 * unwind a 40-byte frame holding S0 to S4. All shared state lives in CpuContext registers and in
 * memory reached through IMemory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;


namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Restores RA and S0 through S4 from SP+16 to SP+36 and releases a 40-byte frame, so SP must
    /// point at a frame laid out that way; every other register keeps its value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011800(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Same unwind as entry_80011800 but RA is not reloaded, so the caller must already hold the
    /// return address it wants in RA; S0 to S4 still come from SP+16 to SP+32, and SP moves up by
    /// 40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011804(CpuContext c, IMemory m)
    {
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Saves RA and S0 to S2, finds a start entry, processes a chain of records from there, then
    /// fills zero slots in a second table with the first record's u16 at offset 4. Its results are
    /// the memory writes made here and by the dispatched calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_task0b03_carlogo_loader(CpuContext c, IMemory m)
    {
        // The four saves below go to SP+16 to SP+28 and are read back from the same slots at the
        // end, so this layout must match the restore block here and in every entry_ method that
        // finishes this routine.
        c.SP = c.SP - 32;
        // A0 is a fixed address built from two constants and A1 is zero; these are the arguments
        // to the first dispatched call.
        c.A0 = 2147549184;
        c.A0 = c.A0 + 7628;
        c.A1 = (uint)(0);
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // RA is loaded with a continuation address before each Dispatcher.Call, so the callee sees
        // a return address for this point; the host call still comes back to the next line.
        c.RA = 2147555396;
        Dispatcher.Call(c, m, 2147549412);
        // After the call, V0 is used as a pointer whose u16 at offset 4 is an index, and V1
        // becomes the fixed base of a table of 32-byte entries.
        c.V1 = 2148204544;
        c.V0 = (uint)m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 26672;
        // Shifting by 5 multiplies the index by 32, the entry size; for example, index 3 gives
        // offset 96 from the base.
        c.V0 = (uint)(c.V0 << 5);
        c.S0 = (uint)(c.V0 + c.V1);
        // Only the low two bits of byte 6 matter. A value of 1 starts a forward scan; 0, 2 or 3
        // keep this entry as the start.
        c.V0 = (uint)m.ReadU8(c.S0 + 6);
        c.V1 = (uint)(1);
        c.V0 = (uint)(c.V0 & 3);
        if (c.V0 != c.V1) {
            // S2 records the start entry. Both paths leave S0 equal to S2, and the record loop
            // sets S1 = S2 + 38, so every offset on S1 also addresses the current S0 record.
            c.S2 = c.S0;
        } else {
            c.S2 = c.S0;
            c.S0 = c.S0 + 32;
            // Scans forward in 32-byte steps past consecutive entries whose low two bits are 1 and
            // stops at the first entry that differs. With entries flagged 1, 1, 2, it stops on the
            // third. The only way out is finding such an entry.
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 + 6);
                c.V0 = (uint)(c.V0 & 3);
                if (c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            // These two steps cancel, so S0 stays on the entry that ended the scan, and S2 is set
            // to it.
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S2 = c.S0;
        }
        // S1 starts 38 bytes into the start record. On every pass, S1-26 is S0+12, S1-34 is S0+4
        // and S1 itself is S0+38, because S0 and S1 both advance by 64.
        c.S1 = c.S2 + 38;
        while (true)
        {
            // The first dispatched call gets the address of byte 7 in the current record; its V0
            // result is moved into A0 as the argument for the second call.
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            // The byte at S0+12 decides whether the second call runs. Only 112 and 113 set skip;
            // any value below 112, or 114 and up, runs the call. For example, 113 is below 114 but
            // not below 112, so skip is true, while 114 takes the first branch, where skip stays
            // false.
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                // The second call receives the first call's result. A non-zero V0 is used as a
                // pointer, and the record's u16 at S0+4 is copied to offset 6 there; a zero result
                // writes nothing.
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            // Bit 7 of the byte at S0+38 marks the last record. The loop ends only when it finds
            // that bit, so a record with it set must follow somewhere; S1 still moves 64 on the
            // way out.
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            // Records here are 64 bytes apart, twice the 32-byte stride the scan above uses.
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            // Interrupts are polled once per pass in each loop of this routine, including the scan
            // and the fill loop below.
            Irq.Poll(c, m);
        }
        // Reads a signed 16-bit count from a fixed address. The (short) cast makes stored values
        // of 32768 and up negative, so they skip the fill, as does zero. A2 holds the start
        // record's u16 at offset 4, which is the fill value.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            // Walks count 8-byte entries from a fixed base and writes A2 only where the entry's
            // u16 at offset 6 is zero, so occupied slots keep their values. With a count of 3, it
            // checks base+6, base+14 and base+22.
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                // A0 is the index and A1 the count; the signed compare ends the loop once A0
                // reaches the count, after exactly count entries.
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        // Restores the registers saved at entry from the same slots and releases the 32-byte
        // frame.
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Resumes the loader at the index multiply. V0 must hold the entry index and V1 the table
    /// base. SP must already point at the loader's 32-byte frame with RA and S0 to S2 saved,
    /// because the tail restores them and pops 32 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011850(CpuContext c, IMemory m)
    {
        // Index times 32 plus base gives the entry address; index 2 yields base+64.
        c.V0 = (uint)(c.V0 << 5);
        c.S0 = (uint)(c.V0 + c.V1);
        // Same flag test as the loader: low two bits equal to 1 start the forward scan.
        c.V0 = (uint)m.ReadU8(c.S0 + 6);
        c.V1 = (uint)(1);
        c.V0 = (uint)(c.V0 & 3);
        if (c.V0 != c.V1) {
            c.S2 = c.S0;
        } else {
            c.S2 = c.S0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 + 6);
                c.V0 = (uint)(c.V0 & 3);
                if (c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S2 = c.S0;
        }
        // From here to the end, the steps match the loader body: run the record chain from S2,
        // then fill zero slots in the second table.
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        // A count of zero or less leaves the second table untouched.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Enters with S0 already on the indexed 32-byte entry. It redoes the flag test, so V0 and V1
    /// need no setup, but the loader's 32-byte frame must be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011858(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU8(c.S0 + 6);
        c.V1 = (uint)(1);
        c.V0 = (uint)(c.V0 & 3);
        if (c.V0 != c.V1) {
            c.S2 = c.S0;
        } else {
            c.S2 = c.S0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 + 6);
                c.V0 = (uint)(c.V0 & 3);
                if (c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S2 = c.S0;
        }
        // S1 tracks S0+38 throughout, because S2 equals S0 here on both paths.
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                // A zero result from this call leaves the target untouched.
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Starts at the flag comparison, so V0 must already hold the low two bits of byte 6 of the
    /// entry at S0. The scan then passes over entries whose low bits equal whatever V1 holds, so V1
    /// must be set to the value being matched, 1 in the loader.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011864(CpuContext c, IMemory m)
    {
        if (c.V0 != c.V1) {
            c.S2 = c.S0;
        } else {
            c.S2 = c.S0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0 + 6);
                c.V0 = (uint)(c.V0 & 3);
                if (c.V0 != c.V1) {
                    break;
                }
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            // The add and subtract leave S0 where the scan stopped.
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S2 = c.S0;
        }
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        // The fill value comes from the start record at S2+4 and is read before the count is
        // checked.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Begins inside the equal-flags path: it sets S2 and starts scanning at S0+32 without testing
    /// the entry at S0, so it assumes that entry's low bits already matched V1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011868(CpuContext c, IMemory m)
    {
        c.S2 = c.S0;
        c.S0 = c.S0 + 32;
        // Stops at the first 32-byte entry whose low two bits differ from V1, polling interrupts
        // on each step.
        while (true)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 6);
            c.V0 = (uint)(c.V0 & 3);
            if (c.V0 != c.V1) {
                break;
            }
            c.S0 = c.S0 + 32;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 32;
        c.S0 = c.S0 - 32;
        c.S2 = c.S0;
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        // Fill loop as in the loader: only zero u16 slots at offset 6 of each 8-byte entry take
        // A2.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Picks up at the scan's exit test, with V0 holding the low bits of the entry at S0 and V1 the
    /// value being matched. While they are equal, it advances one entry, polls, calls a fixed
    /// dispatched address and returns as soon as that call does, with no restores on that path.
    /// Otherwise it finishes the routine itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001187C(CpuContext c, IMemory m)
    {
        if (c.V0 == c.V1) {
            c.S0 = c.S0 + 32;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147555440);
            return;
        }
        // On a mismatch, S0 stays on the stopping entry and becomes the start record S2.
        c.S0 = c.S0 + 32;
        c.S0 = c.S0 - 32;
        c.S2 = c.S0;
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        // The second-table fill and the unwind follow, matching the loader's tail.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Enters just after the scan, with S0 on the chosen start entry and the loader's frame live;
    /// the first two steps leave S0 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011880(CpuContext c, IMemory m)
    {
        c.S0 = c.S0 + 32;
        c.S0 = c.S0 - 32;
        c.S2 = c.S0;
        c.S1 = c.S2 + 38;
        while (true)
        {
            // Each record pass makes the first call on S0+7, makes the second call or not
            // depending on the byte at S0+12, then tests the end marker at S0+38.
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Enters at the record chain with S0 as the start record. S2 is copied from it, so the fill
    /// value later comes from S0+4 of that first record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011888(CpuContext c, IMemory m)
    {
        c.S2 = c.S0;
        c.S1 = c.S2 + 38;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 2147555480;
            Dispatcher.Call(c, m, 2147879204);
            c.V1 = (uint)m.ReadU8(c.S1 - 26);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V1 < 114 ? 1 : 0);
            bool skip = false;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 112 ? 1 : 0);
                skip = c.V0 == 0;
            }
            if (!skip) {
                c.RA = 2147555516;
                Dispatcher.Call(c, m, 2147866960);
                c.V1 = c.V0;
                if (c.V1 != 0) {
                    c.V0 = (uint)m.ReadU16(c.S1 - 34);
                    m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                }
            }
            c.V0 = (uint)m.ReadU8(c.S1);
            c.V0 = (uint)(c.V0 & 128);
            if (c.V0 != 0) {
                c.S1 = c.S1 + 64;
                break;
            }
            c.S1 = c.S1 + 64;
            c.S0 = c.S0 + 64;
            Irq.Poll(c, m);
        }
        // Count and fill value are read only after the chain finishes, so any change the
        // dispatched calls make to the count or to S2+4 is seen here.
        c.V0 = 2149384192;
        c.V0 = (uint)(short)m.ReadU16(c.V0 - 27704);
        c.A2 = (uint)m.ReadU16(c.S2 + 4);
        if ((int)c.V0 <= 0) {
            c.A0 = (uint)(0);
        } else {
            c.A0 = (uint)(0);
            c.A1 = c.V0;
            c.V0 = 2149449728;
            c.V1 = c.V0 - 2608;
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.V1 + 6);
                if (c.V0 == 0) {
                    m.WriteU16(c.V1 + 6, (ushort)(c.A2));
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 8;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8;
        }
        // Unwinds the 32-byte frame set up by the loader, which must already exist whenever this
        // entry is used.
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
