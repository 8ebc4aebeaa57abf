/*
 * Builds a packed table of 8-byte entries from a chain of records in emulated memory. It starts
 * from a 32-byte record chosen by a halfword index and skips past records whose flag byte at
 * offset 6 has low bits equal to 1. It then walks 128-byte steps, calling the routine at
 * 0x80060924 on each record's offset 7 and storing that result with the record's halfword at
 * offset 4, until a record has bit 7 set at offset 102. The count is stored as a halfword, and the
 * slot after the last entry gets the last halfword plus 4. The later entry_ methods run the same
 * sequence from later instruction addresses, each expecting the registers its skipped steps would
 * have set, and several hand control back through Dispatcher.Call instead of looping locally.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Full routine. It expects V0 to point at a structure whose halfword at offset 4 is a record
    /// index, and SP to address a 40-byte frame. Only S0 is saved here, yet RA and S0–S4 are all
    /// reloaded from that frame at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011738(CpuContext c, IMemory m)
    {
        m.WriteU32((c.SP + 16), c.S0);
        // Record base is 0x800b0000 - 0x6830 = 0x800A97D0, so index 5 selects the record at
        // 0x800A97D0 + 5*32 = 0x800A9870.
        c.V1 = 0x800b0000;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 0x6830;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        // Only the low two bits of the flag byte matter. V1 holds the 1 they are compared against
        // and stays 1 through the skip loop.
        c.V0 = c.V0 & 3;
        if (c.V0 != c.V1)
        {
            c.S3 = 0;
        }
        else
        {
            // Skip loop: the first record matched, so step to the next and keep stepping while its
            // low bits are also 1. S0 ends on the first record after the start whose bits differ.
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if (c.V0 != c.V1)
                    break;
                c.S0 = c.S0 + 32;
                // Irq.Poll runs once per skipped record, so a long run of matching records still
                // reaches the interrupt poll.
                Irq.Poll(c, m);
            }
            // The +32 and -32 cancel, leaving S0 where the skip loop stopped.
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        // S2 tracks offset 102 of the current record, where bit 7 marks the last record, so S0 and
        // S2 must advance together.
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        // S4 = 0x801E0000 - 2608 = 0x801DF5D0 is the output table base, and S1 is the write cursor
        // at 8 bytes per entry.
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            // RA names entry_8001179C, the point where the split entry points resume the loop
            // after this call.
            c.RA = 0x8001179c;
            // The routine gets the address of record offset 7 in A0 and leaves its result in V0,
            // which becomes the entry's first word.
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            // S2 - 98 is record offset 4. Each entry is the word result, then this halfword at +4,
            // then a zero halfword at +6.
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            // The terminator is tested after the entry is written, so the last record also
            // produces an entry. The loop runs at least once, leaving S3 at least 1.
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            // Output advances 8 bytes per pass but input advances 128, unlike the 32-byte stride
            // of the skip loop.
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        // The entry count is stored as a halfword at 0x801D0000 - 27704 = 0x801D93C8.
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        // Shifting left 16 and then arithmetic right 16 sign-extends the low half of the count; a
        // count of 3 stays 3.
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // V1 = count*8 addresses the slot after the last entry, and V0 becomes (count-1)*8, the
        // last entry. With 3 entries and a last halfword of 100, the halfword at S4+24+4 becomes
        // 104, while that slot's word and its +6 halfword are left unchanged.
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        // Epilogue: reload RA and S0–S4 from the frame and pop its 40 bytes.
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Entry one instruction in. It sets only the upper half of the record base in V1 and continues
    /// in entry_80011740, which subtracts 0x6830. S0 is not saved on this path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001173C(CpuContext c, IMemory m)
    {
        c.V1 = 0x800b0000;
        entry_80011740(c, m);
    }

    /// <summary>
    /// Begins at the index load. It expects V1 = 0x800b0000 and V0 to be the structure pointer,
    /// then follows the full routine's remaining steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011740(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 - 0x6830;
        c.V0 = c.V0 << 5;
        c.S0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if (c.V0 != c.V1)
        {
            c.S3 = 0;
        }
        else
        {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if (c.V0 != c.V1)
                    break;
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 0x8001179c;
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Begins at the flag test, so S0 must already hold the first record's address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011750(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S0 + 6);
        c.V1 = 1;
        c.V0 = c.V0 & 3;
        if (c.V0 != c.V1)
        {
            c.S3 = 0;
        }
        else
        {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if (c.V0 != c.V1)
                    break;
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 0x8001179c;
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Expects V0 to hold the masked low bits of the first record and V1 = 1. The same equality
    /// then decides whether the skip loop runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001175C(CpuContext c, IMemory m)
    {
        if (c.V0 != c.V1)
        {
            c.S3 = 0;
        }
        else
        {
            c.S3 = 0;
            c.S0 = c.S0 + 32;
            while (true)
            {
                c.V0 = m.ReadU8(c.S0 + 6);
                c.V0 = c.V0 & 3;
                if (c.V0 != c.V1)
                    break;
                c.S0 = c.S0 + 32;
                Irq.Poll(c, m);
            }
            c.S0 = c.S0 + 32;
            c.S0 = c.S0 - 32;
            c.S3 = 0;
        }
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 0x8001179c;
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Loads the flag byte of the record at S0 and continues in func_80011770 with it in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011768(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S0 + 6);
        func_80011770(c, m);
    }

    /// <summary>
    /// One pass of the skip loop. If the masked bits in V0 equal V1, S0 steps 32 bytes and control
    /// returns through the dispatcher to 0x80011768, which reloads the flag, so the loop repeats
    /// through the dispatcher rather than locally. Otherwise control falls into the emit loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001176C(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 & 3;
        if (c.V0 == c.V1)
        {
            c.S0 = c.S0 + 32;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011768);
            return;
        }
        c.S0 = c.S0 + 32;
        c.S0 = c.S0 - 32;
        c.S3 = 0;
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 0x8001179c;
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Begins after the skip loop with S0 on the first record to emit, then runs the emit loop and
    /// the count and tail update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011778(CpuContext c, IMemory m)
    {
        c.S0 = c.S0 + 32;
        c.S0 = c.S0 - 32;
        c.S3 = 0;
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        while (true)
        {
            c.A0 = c.S0 + 7;
            c.RA = 0x8001179c;
            Dispatcher.Call(c, m, 0x80060924);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU16(c.S2 - 98);
            c.S3 += 1;
            m.WriteU16(c.S1 + 6, 0);
            m.WriteU16(c.S1 + 4, (ushort)c.V0);
            c.V0 = m.ReadU8(c.S2);
            c.V0 &= 128u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 8;
                break;
            }
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Only sets up the count and cursors and makes the first call. It ends right after the call,
    /// leaving the result to be stored by entry_8001179C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011780(CpuContext c, IMemory m)
    {
        c.S3 = 0;
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        c.A0 = c.S0 + 7;
        c.RA = 0x8001179c;
        Dispatcher.Call(c, m, 0x80060924);
    }

    /// <summary>
    /// Like entry_80011780 but leaves S3 as it finds it, so the count must already be cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011784(CpuContext c, IMemory m)
    {
        c.S2 = c.S0 + 102;
        c.V0 = 0x801e0000;
        c.S4 = c.V0 - 2608;
        c.S1 = c.S4;
        c.A0 = c.S0 + 7;
        c.RA = 0x8001179c;
        Dispatcher.Call(c, m, 0x80060924);
    }

    /// <summary>
    /// Starts one emit pass by calling the routine on the record at S0 and then ends.
    /// entry_800117C4 and the other resume points re-enter here for each later record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011794(CpuContext c, IMemory m)
    {
        c.A0 = c.S0 + 7;
        c.RA = 0x8001179c;
        Dispatcher.Call(c, m, 0x80060924);
    }

    /// <summary>
    /// Resumes after the call with its result in V0 and writes the entry. On a non-final record it
    /// advances and re-enters 0x80011794 for the next call; otherwise it finishes the count and
    /// tail update and the epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001179C(CpuContext c, IMemory m)
    {
        m.WriteU32(c.S1, c.V0);
        c.V0 = m.ReadU16(c.S2 - 98);
        c.S3 += 1;
        m.WriteU16(c.S1 + 6, 0);
        m.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.V0 = m.ReadU8(c.S2);
        c.V0 &= 128u;
        if (c.V0 != 0)
        {
            c.S1 = c.S1 + 8;
        }
        else
        {
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011794);
            return;
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Resumes with V0 already holding the record's halfword and the word at S1 already written,
    /// then counts the entry and fills its remaining fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117A4(CpuContext c, IMemory m)
    {
        c.S3 += 1;
        m.WriteU16(c.S1 + 6, 0);
        m.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.V0 = m.ReadU8(c.S2);
        c.V0 &= 128u;
        if (c.V0 != 0)
        {
            c.S1 = c.S1 + 8;
        }
        else
        {
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011794);
            return;
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Expects S3 to be counted already, and writes only the halfword at S1+4, leaving +6 as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117AC(CpuContext c, IMemory m)
    {
        m.WriteU16(c.S1 + 4, (ushort)c.V0);
        c.V0 = m.ReadU8(c.S2);
        c.V0 &= 128u;
        if (c.V0 != 0)
        {
            c.S1 = c.S1 + 8;
        }
        else
        {
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011794);
            return;
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Begins at the terminator test on the byte at S2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117B0(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S2);
        c.V0 &= 128u;
        if (c.V0 != 0)
        {
            c.S1 = c.S1 + 8;
        }
        else
        {
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011794);
            return;
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Expects V0 to hold the already-loaded byte from offset 102; only bit 7 is tested.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117B4(CpuContext c, IMemory m)
    {
        c.V0 &= 128u;
        if (c.V0 != 0)
        {
            c.S1 = c.S1 + 8;
        }
        else
        {
            c.S1 = c.S1 + 8;
            c.S2 = c.S2 + 128;
            c.S0 = c.S0 + 128;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80011794);
            return;
        }
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Advances the input cursors without moving S1, so S1 must already point at the next free
    /// slot. It then re-enters the call at 0x80011794.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117C4(CpuContext c, IMemory m)
    {
        c.S2 = c.S2 + 128;
        c.S0 = c.S0 + 128;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011794);
    }

    /// <summary>
    /// Stores the count and sets the tail halfword as the full routine does, but hands off to
    /// 0x80011800 instead of running the epilogue here. If S3 is 0 on entry, the tail value is read
    /// from S4 - 4, just before the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800117D0(CpuContext c, IMemory m)
    {
        c.V0 = 0x801d0000;
        m.WriteU16(c.V0 - 27704, (ushort)c.S3);
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 3;
        c.V0 -= 1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = m.ReadU16(c.V0 + 4);
        c.V1 = c.V1 + c.S4;
        c.V0 += 4;
        m.WriteU16(c.V1 + 4, (ushort)c.V0);
        Dispatcher.Call(c, m, 0x80011800);
    }
}
