/*
 * Routines on two kinds of structures, using MIPS-style registers: arguments arrive in A0–A3,
 * results leave in V0, and the S registers and RA are saved in a stack frame and restored on exit.
 * The first group works on a table at A0 of 6-byte records, with signed halfwords at offsets 9000
 * and 9002 and a halfword index array at 9004 kept in ascending order of each record's halfword at
 * offset 2. entry_8001A000 appends a record. entry_8001A0FC inserts one record index into the
 * sorted array, and entry_8001A1B4 rebuilds the array with it. entry_8001A24C copies a filtered
 * window of that order into a buffer. The second group reads an object through its flag byte at
 * 28, selection byte at 17 and entry pointer at 36, and the last routine fills a small record at a
 * returned address; loops call Irq.Poll before repeating.
 */
using System.Numerics;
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
    /// Appends one record to the table in A0 and returns 0 in V0. If the halfword at offset 9000 is
    /// not below the one at 9002, it returns 1 and changes nothing. The new record sits at base +
    /// index*6. A chain of calls fills it, passing results through buffers at SP+16, SP+152 and
    /// SP+600 in the 736-byte frame. The counter at 9000 is raised only after all of those calls
    /// return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A000(CpuContext c, IMemory m)
    {
        c.SP -= 736u;
        m.WriteU32(c.SP + 728u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 732u, c.RA);
        m.WriteU32(c.SP + 724u, c.S1);
        m.WriteU32(c.SP + 720u, c.S0);
        c.V1 = (uint)(short)m.ReadU16(c.S2 + 9000u);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
        c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
        if (c.V0 == 0u)
        {
            // A0 doubles as the return value, copied to V0 on exit.
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            // The first call gets index+1, e.g. 1 when the table is empty.
            c.A0 = c.V1 + c.A0;
            // S1 = base + index*6, computed as ((i*2)+i)*2; index 3 gives base+18.
            c.S1 = c.V1 << 1;
            c.S1 = c.S1 + c.V1;
            c.S1 = c.S1 << 1;
            c.S1 = c.S2 + c.S1;
            c.RA = 0x8001A048;
            Dispatcher.Call(c, m, 0x800768C0);
            c.A0 = c.V0;
            c.A1 = c.SP + 16;
            c.RA = 0x8001A054;
            Dispatcher.Call(c, m, 0x80076F5C);
            c.A0 = c.SP + 16;
            c.S0 = c.SP + 152;
            c.A1 = c.S0;
            c.RA = 0x8001A064;
            Dispatcher.Call(c, m, 0x800771AC);
            c.A0 = c.S0;
            c.A1 = c.SP + 600;
            c.RA = 0x8001A070;
            Dispatcher.Call(c, m, 0x80075930);
            c.A1 = (uint)m.ReadU16(c.SP + 44u);
            c.A0 = 5u;
            c.RA = 0x8001A07C;
            Dispatcher.Call(c, m, 0x80076F2C);
            // The halfword at SP+600 is zero-extended, so (x*0x66666667)>>34 equals x/10 rounded
            // down. For example, 250 gives HI 100, and 100>>2 is 25, stored as the record's first
            // byte.
            c.A0 = 0x66660000;
            c.V1 = (uint)m.ReadU16(c.SP + 600u);
            c.A0 = c.A0 | 0x6667;
            long a = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)((ulong)a >> 32);
            // V0 here is the result of the call made with A0=5. Its byte at offset 14 becomes a
            // 0/1 flag in S0, passed later as the second argument.
            c.S0 = (uint)m.ReadU8(c.V0 + 14u);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 2);
            m.WriteU8(c.S1, (byte)c.V0);
            c.A0 = (uint)m.ReadU16(c.SP + 600u);
            c.A1 = (uint)(short)m.ReadU16(c.SP + 242u);
            c.S0 = (uint)(0u < c.S0 ? 1 : 0);
            c.RA = 0x8001A0AC;
            Dispatcher.Call(c, m, 0x80019F5C);
            c.A0 = c.S1;
            c.A1 = c.V0;
            c.RA = 0x8001A0B8;
            Dispatcher.Call(c, m, 0x80019FA0);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.A3 = (uint)m.ReadU8(c.SP + 100u);
            c.A2 = (uint)m.ReadU8(c.SP + 290u);
            // A3 becomes 1 only when the byte at SP+100 is zero.
            c.A3 = (uint)(c.A3 < 1u ? 1 : 0);
            c.RA = 0x8001A0D0;
            Dispatcher.Call(c, m, 0x80019FBC);
            // The counter is reloaded from memory and raised as a halfword, and A0 = 0 becomes the
            // success result.
            c.V0 = (uint)m.ReadU16(c.S2 + 9000u);
            c.A0 = 0u;
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.S2 + 9000u, (ushort)c.V0);
        }

        c.RA = m.ReadU32(c.SP + 732u);
        c.S2 = m.ReadU32(c.SP + 728u);
        c.S1 = m.ReadU32(c.SP + 724u);
        c.S0 = m.ReadU32(c.SP + 720u);
        c.V0 = c.A0;
        c.SP += 736u;
    }

    /// <summary>
    /// Inserts record number A1 into the index array at base+9004, whose first A2 entries are taken
    /// as sorted by the referenced records' halfword at offset 2. A binary search finds the slot,
    /// later entries shift one place right, and A1 goes into the gap.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A0FC(CpuContext c, IMemory m)
    {
        c.T0 = 0u;
        c.A3 = c.A2;
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        // Keys are zero-extended halfwords compared signed, which gives an unsigned 16-bit order.
        c.T2 = (uint)m.ReadU16(c.V0 + 2u);
        // With no sorted entries, A3 already equals A2, so the shift loop is skipped and the index
        // lands in slot A2.
        if ((int)c.A3 <= 0)
        {
            c.T1 = c.A2;
            goto L1;
        }

        c.T1 = c.A2;
        // T0 is the low bound, T1 the high bound, and A3 the midpoint (T0+T1)>>1.
        while (true)
        {
            c.V0 = c.T0 + c.T1;
            while (true)
            {
                c.A3 = (uint)((int)c.V0 >> 1);
                c.V0 = c.A3 << 1;
                c.V0 = c.A0 + c.V0;
                c.V1 = (uint)(short)m.ReadU16(c.V0 + 9004u);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)m.ReadU16(c.V0 + 2u);
                c.V0 = (uint)(((int)c.T2 < (int)c.V0) ? 1 : 0);
                // A key not below the midpoint's key moves the search right, so equal keys insert
                // after existing ones.
                if (c.V0 == 0u)
                {
                    break;
                }

                // A midpoint equal to the low bound means the range is at most one wide; since the
                // key is smaller, the slot is the midpoint.
                if (c.T0 == c.A3)
                {
                    c.T1 = c.A3;
                    goto L1;
                }

                c.T1 = c.A3;
                c.V0 = c.T0 + c.T1;
                Irq.Poll(c, m);
            }

            // Same narrow range, but the key is not smaller, so the slot becomes the high bound.
            if (c.T0 == c.A3)
            {
                break;
            }

            c.T0 = c.A3;
            Irq.Poll(c, m);
        }

        // Example with keys 10,20,30 and new key 25: mid 1 moves low to 1, mid 2 moves high to 2,
        // and mid 1 then equals low, so the slot is 2.
        c.T0 = c.A3;
        c.A3 = c.T1;
        goto L1;
        L0:
        c.V0 = c.A2 - 1u;
        c.A2 = c.V0;
        c.V0 = c.A2 << 1;
        c.V0 = c.A0 + c.V0;
        c.V0 = (uint)m.ReadU16(c.V0 + 9004u);
        c.V1 = c.A0 + c.V1;
        m.WriteU16(c.V1 + 9004u, (ushort)c.V0);
        L1:
        c.V0 = (uint)(((int)c.A3 < (int)c.A2) ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V1 = c.A2 << 1;
            Irq.Poll(c, m);
            goto L0;
        }

        c.V1 = c.A2 << 1;
        c.V0 = c.A3 << 1;
        c.V0 = c.A0 + c.V0;
        // The new record index fills the freed slot.
        m.WriteU16(c.V0 + 9004u, (ushort)c.A1);
    }

    /// <summary>
    /// Rebuilds the index array for the table in A0. First every slot below the signed count at
    /// offset 9002 is set to 0xFFFF. Then records 0, 1, 2 and so on are inserted through
    /// entry_8001A0FC, each call passing the number already inserted as the sorted length. A count
    /// of zero or less writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A1B4(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        c.A0 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
        if ((int)c.V0 <= 0)
        {
            c.S1 = c.A0;
        }
        else
        {
            c.S1 = c.A0;
            c.A1 = 0xFFFFFFFFu;
            c.V1 = c.S2;
            while (true)
            {
                // V1 steps two bytes per slot while A0 counts the slots.
                m.WriteU16(c.V1 + 9004u, (ushort)c.A1);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
                c.A0 = c.A0 + 1u;
                c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.V1 = c.V1 + 2u;
                Irq.Poll(c, m);
            }

            c.V1 = c.V1 + 2u;
            // The count is reloaded so the next test decides whether the insertion pass runs.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
        }

        if ((int)c.V0 <= 0)
        {
            c.S0 = 0u;
        }
        else
        {
            c.S0 = 0u;
            while (true)
            {
                // S1 tracks S0, so record S0 is inserted into the first S0 entries, which are
                // already sorted.
                c.A0 = c.S2;
                c.A1 = c.S0;
                c.A2 = c.S1;
                c.RA = 0x8001A220;
                Dispatcher.Call(c, m, 0x8001A0FC);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S1 = c.S1 + 1u;
                Irq.Poll(c, m);
            }

            c.S1 = c.S1 + 1u;
        }

        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Fills the buffer at A2 with a 32-bit count, then halfword record indices from offset 4. At
    /// most A3 minus the stack argument read at SP+56 are written. The search key comes from
    /// entry_80019F5C, given the two signed halfwords at A1. The scan starts where record keys
    /// first exceed it, moved back by the stack argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A24C(CpuContext c, IMemory m)
    {
        c.SP -= 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A2;
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        c.A0 = (uint)(short)m.ReadU16(c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 2u);
        c.S3 = m.ReadU32(c.SP + 56u);
        c.S1 = c.A3;
        c.RA = 0x8001A288;
        Dispatcher.Call(c, m, 0x80019F5C);
        c.A2 = c.V0;
        // S1 is the most entries to write.
        c.S1 = c.S1 - c.S3;
        c.A3 = 0u;
        c.A0 = c.S2;
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 4u);
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 9002u);
        // T1 is 1 for any non-zero byte, negative ones included, because the sign-extended value
        // is compared unsigned. When T1 is set, records whose byte at offset 4 has bit 0 set are
        // copied; when clear, only those with bit 0 clear.
        c.T1 = c.A3 < c.V0 ? 1u : 0u;
        while (true)
        {
            // Linear scan for the first position whose record key exceeds the computed key; if
            // none does, A3 ends at the count.
            c.V0 = (uint)(((int)c.A3 < (int)c.A1) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.V0 = (uint)(short)m.ReadU16(c.A0 + 9004u);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.S2;
            c.V0 = (uint)m.ReadU16(c.V1 + 2u);
            c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = c.A0 + 2u;
                break;
            }

            c.A0 = c.A0 + 2u;
            c.A3 = c.A3 + 1u;
            Irq.Poll(c, m);
        }

        // Start = position minus the stack argument, clamped to 0 and count-1. With count 10 and
        // argument 3, position 9 gives 6 and position 2 gives 0.
        c.A3 = c.A3 - c.S3;
        if ((int)c.A3 < 0)
        {
            c.A3 = 0u;
        }

        c.V1 = (uint)(short)m.ReadU16(c.S2 + 9002u);
        c.V0 = (uint)(((int)c.A3 < (int)c.V1) ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A3 = c.V1 - 1u;
        }

        // The first pass walks backward from the start toward 0; T0 addresses the array slot and
        // A1 the next output slot.
        c.A2 = c.A3;
        c.V0 = c.A2 << 1;
        c.T0 = c.V0 + c.S2;
        c.A1 = c.S4;
        while (true)
        {
            if ((int)c.A2 < 0)
            {
                c.V0 = c.A3 << 1;
                break;
            }

            c.V0 = c.A3 << 1;
            c.V1 = (uint)(short)m.ReadU16(c.T0 + 9004u);
            if (c.T1 != 0u)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = (uint)m.ReadU8(c.V0 + 4u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                    goto L1;
                }

                c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                m.WriteU16(c.A1 + 4u, (ushort)c.V1);
                goto L0;
            }

            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S2;
            c.V0 = (uint)m.ReadU8(c.V0 + 4u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                goto L1;
            }

            c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
            m.WriteU16(c.A1 + 4u, (ushort)c.V1);
            L0:
            c.A1 = c.A1 + 2u;
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
            L1:
            if (c.V0 == 0u)
            {
                c.T0 = c.T0 - 2u;
                goto L4;
            }

            c.T0 = c.T0 - 2u;
            c.A2 = c.A2 - 1u;
            Irq.Poll(c, m);
        }

        // Reached only after the backward pass goes below 0. V0 still holds start*2, so the
        // forward pass begins at the start position, and A1 becomes the next free output slot.
        c.A2 = c.A3;
        c.A3 = c.V0 + c.S2;
        c.V0 = c.A0 << 1;
        c.A1 = c.V0 + c.S4;
        while (true)
        {
            // The forward pass stops at the array's end or when the buffer is full.
            c.V0 = (uint)(short)m.ReadU16(c.S2 + 9002u);
            c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.V1 = (uint)(short)m.ReadU16(c.A3 + 9004u);
            if (c.T1 != 0u)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = (uint)m.ReadU8(c.V0 + 4u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                    goto L3;
                }

                c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                m.WriteU16(c.A1 + 4u, (ushort)c.V1);
                goto L2;
            }

            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S2;
            c.V0 = (uint)m.ReadU8(c.V0 + 4u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
                goto L3;
            }

            c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
            m.WriteU16(c.A1 + 4u, (ushort)c.V1);
            L2:
            c.A1 = c.A1 + 2u;
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(((int)c.A0 < (int)c.S1) ? 1 : 0);
            L3:
            if (c.V0 == 0u)
            {
                c.A3 = c.A3 + 2u;
                break;
            }

            c.A3 = c.A3 + 2u;
            c.A2 = c.A2 + 1u;
            Irq.Poll(c, m);
        }

        L4:
        m.WriteU32(c.S4, c.A0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    /// <summary>
    /// Returns a signed byte in V0: 0x2D when the object's byte at offset 28 is zero. Otherwise it
    /// returns the entry at the signed index in byte 17 of a table. entry_80060BEC writes the
    /// table's address to SP+20, given the object's word at offset 12; the value it leaves at SP+16
    /// is not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A454(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 28u);
        if (c.V0 == 0u)
        {
            c.V1 = 0x2Du;
        }
        else
        {
            c.V1 = 0x2Du;
            c.A1 = c.SP + 16u;
            c.A0 = m.ReadU32(c.S0 + 12u);
            c.A2 = c.SP + 20u;
            c.RA = 0x8001A484;
            Dispatcher.Call(c, m, 0x80060BEC);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S0 + 17u);
            c.V0 = m.ReadU32(c.SP + 20u);
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(sbyte)m.ReadU8(c.V0);
        }

        c.RA = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.V0 = c.V1;
        c.SP += 32u;
    }

    /// <summary>
    /// A zero halfword is written to the buffer in A1 first, so the buffer stays empty when the
    /// object's byte at offset 28 is zero. Otherwise entry_800223C4 gets the buffer, the word at
    /// offset 12 and the byte returned by entry_8001A454.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A4AC(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU16(c.S1, (ushort)0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 28u);
        if (c.V0 != 0u)
        {
            c.RA = 0x8001A4E0;
            // A0 still holds the object, since it was only copied into S0.
            Dispatcher.Call(c, m, 0x8001A454);
            c.A0 = c.S1;
            c.A1 = m.ReadU32(c.S0 + 12u);
            c.A2 = c.V0;
            c.RA = 0x8001A4F0;
            Dispatcher.Call(c, m, 0x800223C4);
        }

        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Returns the halfword at the address in the object's word at offset 36, or 0xFFFFFFFF when
    /// byte 28 is zero; entry_8001A530 uses it as the entry count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A504(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 28u);
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU32(c.A0 + 36u);
            c.V0 = (uint)m.ReadU16(c.V0);
            return;
        }

        c.V0 = 0xFFFFFFFFu;
    }

    /// <summary>
    /// Moves the selection byte at offset 17 by the signed step in A1, wrapping into 0..count-1
    /// with the count from entry_8001A504. It then sets byte 356 to 1, and does nothing when byte
    /// 28 is zero. The count must be positive, or the wrap loops may not end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A530(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 24u, c.RA);
        c.S0 = c.A1;
        c.RA = 0x8001A54C;
        Dispatcher.Call(c, m, 0x8001A504);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 28u);
        if (c.V1 == 0u)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 17u);
            // Example: count 5, selection 3, step 4 gives 7; subtracting 5 gives 2.
            c.S0 = c.S0 + c.V0;
            if ((int)c.S0 >= 0)
            {
                c.V0 = (uint)(((int)c.S0 < (int)c.A0) ? 1 : 0);
                goto L1;
            }

            c.V0 = (uint)(((int)c.S0 < (int)c.A0) ? 1 : 0);
            // Negative sums get the count added until non-negative: selection 1 with step -5 gives
            // -4, then 1.
            c.S0 = c.S0 + c.A0;
            while (true)
            {
                if ((int)c.S0 >= 0)
                {
                    break;
                }

                c.S0 = c.S0 + c.A0;
                Irq.Poll(c, m);
            }

            // This addition and subtraction cancel, leaving S0 unchanged, as do the pair after the
            // range test.
            c.S0 = c.S0 + c.A0;
            c.S0 = c.S0 - c.A0;
            c.V0 = (uint)(((int)c.S0 < (int)c.A0) ? 1 : 0);
            goto L1;
            L0:
            c.V0 = (uint)(((int)c.S0 < (int)c.A0) ? 1 : 0);
            L1:
            if (c.V0 == 0u)
            {
                c.S0 = c.S0 - c.A0;
                Irq.Poll(c, m);
                goto L0;
            }

            c.S0 = c.S0 - c.A0;
            c.S0 = c.S0 + c.A0;
            c.V0 = 1u;
            // Byte 356 set to 1 is cleared by entry_8001A624 after it reapplies the selection.
            m.WriteU8(c.S1 + 17u, (byte)c.S0);
            m.WriteU8(c.S1 + 356u, (byte)c.V0);
        }

        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Selects entry A1 of the object in A0 when byte 28 is non-zero, storing A1 in byte 17. The
    /// entry's address goes to entry_80067960 along with the 512-byte buffer at SP+16 and two
    /// zeros. entry_80067824 then gets that buffer, the signed byte at offset 16, and zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A5B8(CpuContext c, IMemory m)
    {
        c.SP -= 536u;
        m.WriteU32(c.SP + 528u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 532u, c.RA);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 28u);
        if (c.V0 == 0u)
        {
            c.V1 = c.A1;
        }
        else
        {
            c.V1 = c.A1;
            c.A0 = c.SP + 16u;
            c.A2 = 0u;
            // Entry address = word at offset 36 + index*576 + 32, via ((i<<3)+i)<<6; index 2 gives
            // offset 1184.
            c.A1 = c.V1 << 3;
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 << 6;
            c.A1 = c.A1 + 32u;
            c.V0 = m.ReadU32(c.S0 + 36u);
            c.A3 = c.A2;
            m.WriteU8(c.S0 + 17u, (byte)c.V1);
            c.A1 = c.V0 + c.A1;
            c.RA = 0x8001A604;
            Dispatcher.Call(c, m, 0x80067960);
            c.A0 = c.SP + 16u;
            c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 16u);
            c.A2 = 0u;
            c.RA = 0x8001A614;
            Dispatcher.Call(c, m, 0x80067824);
        }

        c.RA = m.ReadU32(c.SP + 532u);
        c.S0 = m.ReadU32(c.SP + 528u);
        c.SP += 536u;
    }

    /// <summary>
    /// Reapplies the selection in byte 17 through entry_8001A5B8, then clears byte 356, which
    /// entry_8001A530 sets to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A624(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A1 = (uint)(sbyte)m.ReadU8(c.S0 + 17u);
        c.RA = 0x8001A640;
        Dispatcher.Call(c, m, 0x8001A5B8);
        m.WriteU8(c.S0 + 356u, (byte)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Calls entry_80081478 with A1 and the constant built in A1, then fills a record at the
    /// address it leaves in V0. The record holds a position centred on A2/A3, sized from the
    /// halfwords at offsets 24 and 26 of the structure in A0. Finally it calls entry_8007DA44 with
    /// the same A1 pointer and 9.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001A654(CpuContext c, IMemory m)
    {
        c.SP -= 40u;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A3;
        c.A0 = c.S4;
        c.A1 = 0x800000u;
        c.A1 = c.A1 | 0x8080u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)m.ReadU16(c.V0 + 24u);
        c.S1 = (uint)m.ReadU16(c.V0 + 26u);
        // Shifting the halfwords into the top of the word lets the arithmetic shifts below
        // sign-extend them; >>17 also halves them.
        c.S0 = c.S0 << 16;
        c.S1 = c.S1 << 16;
        c.RA = 0x8001A6A0;
        Dispatcher.Call(c, m, 0x80081478);
        c.A0 = c.S4;
        c.A1 = 9u;
        c.V1 = (uint)((int)c.S0 >> 17);
        // Position minus half the size: width 64 at x 100 gives an edge of 68.
        c.S2 = c.S2 - c.V1;
        c.V1 = (uint)((int)c.S1 >> 17);
        c.S3 = c.S3 - c.V1;
        c.V1 = 0x2924u;
        // V0 is the result of entry_80081478, not the structure first passed in A0; all fields
        // below are written relative to it.
        m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        c.V1 = 0xA5u;
        c.S0 = (uint)((int)c.S0 >> 16);
        c.S1 = (uint)((int)c.S1 >> 16);
        m.WriteU16(c.V0 + 0u, (ushort)c.S2);
        m.WriteU16(c.V0 + 2u, (ushort)c.S3);
        m.WriteU8(c.V0 + 4u, (byte)0);
        m.WriteU8(c.V0 + 5u, (byte)c.V1);
        m.WriteU16(c.V0 + 8u, (ushort)c.S0);
        m.WriteU16(c.V0 + 10u, (ushort)c.S1);
        c.RA = 0x8001A6E8;
        Dispatcher.Call(c, m, 0x8007DA44);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }
}
